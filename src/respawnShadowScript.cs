/*
 * On the first entry by a Player-tagged collider, spawns one ShadowObject at shadowLocation's
 * position and rotation; later entries do nothing.
 */
using UnityEngine;

public class respawnShadowScript : MonoBehaviour 
{
	public GameObject ShadowObject;
	public Transform shadowLocation;
	
	bool triggered;
	
	void OnTriggerEnter(Collider theCollider)
	{
		if(theCollider.tag == "Player")
		{
			if(triggered == false)
			{
				Instantiate(ShadowObject, shadowLocation.transform.position, shadowLocation.transform.rotation);
				triggered = true;
			}
		}
	}
}
