/*
 * Lets the player toggle a door while standing in this trigger: entering shows a "Press E" prompt,
 * and each E press plays the open or close clip and animation in turn.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour {

	private bool drawGUI;
	
	public GameObject theDoor;
	public AudioClip openDoorAudio;
	public AudioClip closeDoorAudio;
	
	private bool doorisClosed = true;
	
	void Update () {
		if(drawGUI == true){
			if(Input.GetKeyDown(KeyCode.E)){
				changeDoorState();
			}
		}
	}
	
	void OnTriggerEnter(Collider theCollider){
		if(theCollider.tag == "Player"){
			drawGUI = true;
		}
	}
	
	void OnTriggerExit(){
		drawGUI= false;
	}
	
	void OnGUI(){
		if(drawGUI == true){
			// The label starts 51 pixels left of 55% of the width, at 60% of the height; on
			// 1920x1080 that is x=1005, y=648.
			GUI.Label(new Rect(Screen.width * 0.55f - 51, Screen.height * 0.6f, 225, 22), "Press E");
		}
	}
	
	/// <summary>
	/// doorisClosed starts true, so the first press opens the door; the flag flips on every press,
	/// so the next press reverses it.
	/// </summary>
	void changeDoorState(){
		if(doorisClosed == true){
			AudioSource.PlayClipAtPoint(openDoorAudio, transform.position);
			theDoor.animation.Play("openDoorAnim");
			doorisClosed = false;
		}else if(doorisClosed == false){
			AudioSource.PlayClipAtPoint(closeDoorAudio, transform.position);
			theDoor.animation.Play("closeDoorAnim");
			doorisClosed = true;
		}
	}
}
