/*
 * On the player's first entry into this trigger, plays the jump-scare clip, shows a full-screen
 * image and, if isPointLight is set, destroys a point light object. The image clears once the
 * timer falls below 1.
 */
using UnityEngine;

public class JUMPSCARE_NO_TYRANT : MonoBehaviour {

	private bool triggered = false;
	
	private bool jsGUI = false;
	private bool startTimer = false;
	public Texture aTexture;
	public bool isPointLight = false;
	public GameObject PoinLightObject;
	public AudioClip jumpScareAudio;

	private float timer = 1.2f;
	
	void Update () {
		
		// Starting from 1.2, the image lasts about 0.2 seconds.
		if(startTimer == true && timer >= 1){
			timer -= Time.deltaTime;
		}else{
			startTimer = false;
			jsGUI = false;
		}
		   
	}
	
	void OnTriggerEnter(Collider theCollider){
		if(theCollider.tag == "Player" && triggered != true){
			AudioSource.PlayClipAtPoint(jumpScareAudio, transform.position);
			jsGUI = true;
			startTimer = true;
			triggered = true;
			if(isPointLight == true){
				Destroy(PoinLightObject);
			}
		}
			
	}
	
	void OnGUI(){
		
		if(jsGUI == true){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), aTexture);
		}
	}
}
