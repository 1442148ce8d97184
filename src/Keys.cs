/*
 * Marks a key with its type and plays the pickup clip on request. For the last key it also starts
 * the JUMPSCARE on the object tagged tyrantJumpscare.
 */
using UnityEngine;

public class Keys : MonoBehaviour {

	public AudioClip getKeyAudio;
	public KeyNumber typeOfKey;
	public enum KeyNumber  {key1, key2, key3}
	
	public bool lastKey;
	
	private GameObject tyrant;
	
	void Start () {
		tyrant = GameObject.FindWithTag("tyrantJumpscare");
	}
	
	public void audioPlayGetKey(){
		AudioSource.PlayClipAtPoint(getKeyAudio, transform.position);
		if(lastKey == true){
			tyrant.GetComponent<JUMPSCARE>().jsGUI = true;
			tyrant.GetComponent<JUMPSCARE>().startTimer = true;
		}
	}
	
	
}
