/*
 * Runs the ending on scene start: breathing plays, after 7 seconds the jump-scare image and sound
 * appear, and 2.5 seconds later the end image and ending clip replace them. Update counts the
 * timers down and sets the display flags; OnGUI draws from those flags, and the PlayOnce guards
 * keep each clip to one play. Escape returns to the main menu at any time.
 */
using UnityEngine;

public class EndGameScript : MonoBehaviour {

	public Texture jumpScare;
	public Texture endTexture;
	
	public AudioClip breathing, jumpScareSound, ending;
	
	private bool timeStart = false;
	private bool timeEnd = false;
	private bool displayJumpScare = false;
	private bool jumpScarePlayOnce = false;
	private bool EndingPlayOnce = false;
	
	private float timer1 = 7f;
	private float timer2 = 2.5f;

	void Start () {
		timeStart = true;
		AudioSource.PlayClipAtPoint(breathing, transform.position);
	}
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("MainMenu");}
		
		if(timeStart == true){
			timer1 -= Time.deltaTime;
			if(timer1 <= 0){
				displayJumpScare = true;
				timeEnd = true;
			}
		}
		
		// This block must follow the first: once both timers are spent, the first block still sets
		// displayJumpScare true on every frame, and this one clears it again.
		if(timeEnd == true){
			timer2 -= Time.deltaTime;
			if(timer2 <= 0){
				displayJumpScare = false;
			}
		}
	}
	
	void OnGUI(){
		if(displayJumpScare == true){
			playJumpScare();
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), jumpScare);
			
		}
		
		if(displayJumpScare == false && timeEnd == true){
			playEnding();
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), endTexture);
			
		}
	}
	
	void playJumpScare(){
		if(jumpScarePlayOnce != true){
			AudioSource.PlayClipAtPoint(jumpScareSound, transform.position);
			jumpScarePlayOnce = true;
		}
	}
	
	void playEnding(){
		if(EndingPlayOnce != true){
			AudioSource.PlayClipAtPoint(ending, transform.position);
			EndingPlayOnce = true;
		}
	}
}
