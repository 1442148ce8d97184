/*
 * Loads Scene1 when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class StartGame : MonoBehaviour 
{
	void OnTriggerEnter(Collider theCollider)
	{
		if(theCollider.tag == "Player")
		{
			Application.LoadLevel("Scene1");
		}
	}
}
