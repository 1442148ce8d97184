/*
 * Once Keys sets jsGUI and startTimer, plays the jump-scare clip once and destroys the tyrant
 * object.
 */
using UnityEngine;

public class JUMPSCARE : MonoBehaviour {

	public bool jsGUI = false;
	public bool startTimer = false;
	public GameObject tyrant;
	public AudioClip jumpScareAudio;
	
	private float timer = 1.3f;
	
	private bool playedOnce = false;
	
	
	void Update () {
		
		// The timer runs only from 1.3 to below 1, about 0.3 seconds; after that both flags clear.
		if(startTimer == true && timer >= 1){
			timer -= Time.deltaTime;
		}else{
			startTimer = false;
			jsGUI = false;
		}
		
		if(jsGUI == true){
			if(playedOnce != true){
				AudioSource.PlayClipAtPoint(jumpScareAudio, transform.position);
				playedOnce = true;
			}
			Destroy(tyrant);
			
		}
		   
	}
}
