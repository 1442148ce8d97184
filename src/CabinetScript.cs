/*
 * Keeps a reference to a cabinet door, two open flags and two clips, and plays the open or close
 * clip at this object's position when asked.
 */
using UnityEngine;

public class CabinetScript : MonoBehaviour {

	public GameObject theCabinetDoor;
	public AudioClip openCabinetDoorAudio;
	public AudioClip closeCabinetDoorAudio;
	public bool isCabinetDoorOpen1 = false;
	public bool isCabinetDoorOpen2 = false;

	public void PlayOpenDoor(){
		AudioSource.PlayClipAtPoint(openCabinetDoorAudio, transform.position);
	}
	
	public void PlayCloseDoor(){
		AudioSource.PlayClipAtPoint(closeCabinetDoorAudio, transform.position);
	}
	
	
}
