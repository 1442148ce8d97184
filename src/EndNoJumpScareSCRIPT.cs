/*
 * Plays breathing on scene start, then after 5 seconds draws the end image on every GUI pass and
 * plays the ending clip once, guarded by EndingPlayOnce. Escape loads the main menu at any time.
 */
using UnityEngine;

public class EndNoJumpScareSCRIPT : MonoBehaviour {

	public Texture endTexture;
	
	public AudioClip breathing, ending;
	
	private bool timeStart = false;
	private bool timeEnd = false;
	private bool EndingPlayOnce = false;
	
	private float timer1 = 5f;

	// Use this for initialization
	void Start () {
		timeStart = true;
		AudioSource.PlayClipAtPoint(breathing, transform.position);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("MainMenu");}
		
		if(timeStart == true){
			timer1 -= Time.deltaTime;
			if(timer1 <= 0){
				timeEnd = true;
			}
		}
	}
	
	void OnGUI(){
		
		// timeEnd is never reset, so the image stays up from then on.
		if(timeEnd == true){
			playEnding();
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), endTexture);
			
		}
	}
	
	void playEnding(){
		if(EndingPlayOnce != true){
			AudioSource.PlayClipAtPoint(ending, transform.position);
			EndingPlayOnce = true;
		}
	}
}
