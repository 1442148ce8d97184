using UnityEngine;

public class Dead : MonoBehaviour {
	
	public Texture aTexture;
	public Texture bTexture;
	public AudioClip screamSound;
	public AudioClip breathSound;
	public GameObject Tyrant;
	private bool guiDisplay = false;
	private float timer = 3f;
	private bool timerStart = false;
	private bool isCollide = false;
	
	/// <summary>
	/// After the 3-second timer runs out, the breathing overlay is cleared and the death texture
	/// shows from then on; the scream plays once, as it first shows.
	/// </summary>
	void Update () {

		if(timerStart == true){
			timer -= Time.deltaTime;
			if(timer <= 0){
				if(guiDisplay == false){
					AudioSource.PlayClipAtPoint(screamSound,transform.position);
				}
				guiDisplay = true;
				isCollide = false;
			}
		}
	}
	
	/// <summary>
	/// Collider tags are case-sensitive, so "Tyrant" here differs from "tyrantJumpscare".
	/// </summary>
	void OnTriggerEnter(Collider theCollider){
		if(theCollider.tag == "Tyrant"){
			isCollide = true;
			timerStart = true;
			AudioSource.PlayClipAtPoint(breathSound,transform.position);
			Tyrant.animation.Stop();
			Debug.Log("Collided!");}
	}
	
	/// <summary>
	/// Draws the overlays only: OnGUI runs on every GUI pass, so their clips play where each
	/// overlay starts.
	/// </summary>
	void OnGUI(){
		if(guiDisplay == true){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), aTexture);
		}
		
		if(isCollide == true){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bTexture);
		}
	}
}
