/*
 * Holds one door's settings (which of three doors, whether a key is needed, whether it is open)
 * and plays the open, close or locked clip at this object's position on request.
 */
using UnityEngine;

public class DoorLock : MonoBehaviour {

	public GameObject theDoor;
	public AudioClip openDoorAudio;
	public AudioClip closeDoorAudio;
	public AudioClip lockDoorAudio;
	public bool keyRequired;
	public doors doorType;
	public bool isDoorOpen = false;
	public enum doors  {door1, door2, door3}
	
	public void PlayOpenDoor(){
		AudioSource.PlayClipAtPoint(openDoorAudio, transform.position);
	}
	
	public void PlayCloseDoor(){
		AudioSource.PlayClipAtPoint(closeDoorAudio, transform.position);
	}
	
	public void PlayLockedDoor(){
		AudioSource.PlayClipAtPoint(lockDoorAudio, transform.position);
	}
	
}
