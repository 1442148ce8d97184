/*
 * Marks a key card as card 1 or 2 and plays its pickup clip here.
 */
using UnityEngine;

public class keyCardScript : MonoBehaviour 
{
	public KeyNumber typeOfKey;
	public AudioClip getKeyCardAudio;
	
	public enum KeyNumber
	{
		keyCard1,
		keyCard2,
	}
	
	public void audioPlayGetKeyCard() 
	{
		AudioSource.PlayClipAtPoint (getKeyCardAudio, transform.position);
	}
}
