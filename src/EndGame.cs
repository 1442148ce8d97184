/*
 * On the player's first entry into this trigger, sets the shared EndScript.End flag and loads
 * Scene2; isTriggered blocks repeat entries.
 */
using UnityEngine;

public class EndGame : MonoBehaviour {

	private bool isTriggered = false;
	
	void OnTriggerEnter(Collider theCollider){
		if(theCollider.tag == "Player" && !isTriggered){
			isTriggered = true;
			EndScript.End = true;
			Application.LoadLevel("Scene2");
		}
	}

}
