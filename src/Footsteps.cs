/*
 * Sets the attached audio source's volume to 1 while W, A, S or D is held and to 0 otherwise,
 * Space included.
 */
using UnityEngine;

public class Footsteps : MonoBehaviour {

	public AudioClip footstepSound;

	void Start () {
		audio.volume = 0;
	}
	
	void Update () {

		if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D)){
			audio.volume = 1;
		}else if(Input.GetKey(KeyCode.Space)){
			audio.volume = 0;
		}
		else{audio.volume = 0;}
			
		
		
	}
}
