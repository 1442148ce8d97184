/*
 * Counts 3 seconds down; below 1, each frame moves Tyrant 0.1 along z and plays run.
 */
using UnityEngine;


public class Tyrant_SCRIPT : MonoBehaviour
{
	public GameObject Tyrant;
	float timer = 3.0f;
	
	void Start ()
	{

	}
	
	void Update ()
	{
		timer -= Time.deltaTime;
		
		if (timer < 1) 
		{
			Tyrant.transform.position = new Vector3 (Tyrant.transform.position.x, Tyrant.transform.position.y, Tyrant.transform.position.z + 0.1f);
			Tyrant.animation.Play ("run");
		}
	}
}
