/*
 * Quits the application when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	void OnTriggerEnter(Collider theCollider){
		if(theCollider.tag == "Player"){
			Application.Quit();
		}
	}
}
