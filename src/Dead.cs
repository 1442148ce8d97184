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
	/// shows from then on.
	/// </summary>
	void Update () {

		if(timerStart == true){
			timer -= Time.deltaTime;
			if(timer <= 0){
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
			Tyrant.animation.Stop();
			Debug.Log("Collided!");}
	}
	
	/// <summary>
	/// PlayClipAtPoint runs on every OnGUI pass while a flag holds, so the clips stack up rather
	/// than playing once.
	/// </summary>
	void OnGUI(){
		if(guiDisplay == true){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), aTexture);
			AudioSource.PlayClipAtPoint(screamSound,transform.position);
		}
		
		if(isCollide == true){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bTexture);
			AudioSource.PlayClipAtPoint(breathSound,transform.position);
		}
	}
}
