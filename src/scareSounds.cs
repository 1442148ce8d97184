/*
 * Plays scareAudio here the first time a Player-tagged collider enters, then ignores later
 * entries.
 */
using UnityEngine;

public class scareSounds : MonoBehaviour 
{
	public AudioClip scareAudio;
	
	bool triggered;
	
	void OnTriggerEnter(Collider theCollider)
	{
		if(theCollider.tag == "Player")
		{
			if(triggered == false)
			{
				AudioSource.PlayClipAtPoint(scareAudio, transform.position);
				triggered = true;
			}
		}
	}
}
