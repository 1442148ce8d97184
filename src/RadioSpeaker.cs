/*
 * Plays button and radio clips at this object's position for PlayerRayCast; with activeRadio set,
 * playing the radio also loads the End2 scene.
 */
using UnityEngine;

public class RadioSpeaker : MonoBehaviour 
{
	public AudioClip buttonPushAudioClip;
	public AudioClip radioSound1;
	
	public bool activeRadio = false;
	
	public float radioSoundVol = 0.5f;

	public void buttonPushAudio() 
	{
		AudioSource.PlayClipAtPoint (buttonPushAudioClip, transform.position);
	}

	public void radioSoundFunction() 
	{
		AudioSource.PlayClipAtPoint(radioSound1, transform.position, radioSoundVol);

		if(activeRadio == true)
		{
			Application.LoadLevel("End2");
		}
	}
}
