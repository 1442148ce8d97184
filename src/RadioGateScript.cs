/*
 * Opens gate rails from a radio button. PlayerRayCast calls buttonPushAudio on every press and
 * radioSoundFunction while a gate is still unplayed. For each gate this object is flagged as, it
 * opens the gate or, when keyCardRequired is set and the matching key-card flag is false, plays
 * the key-required clip. The rail animation and RailUp flag happen only on this instance's first
 * opening, but the gate is reported played to PlayerRayCast each time.
 */
using UnityEngine;

public class RadioGateScript : MonoBehaviour 
{
	public AudioClip buttonPushAudioClip;
	public AudioClip keyRequired;
	
	public GameObject theRail;
	
	public bool isRadioGate1;
	public bool isRadioGate2;
	
	public float radioSoundVol = 0.5f;
	
	/// <summary>
	/// Set by PlayerRayCast on pickup and shared by every instance, so any gate sees a card picked
	/// up anywhere.
	/// </summary>
	public static bool isPlayerHaveKeyCard1;
	public static bool isPlayerHaveKeyCard2;
	
	bool openGate1Once;
	bool openGate2Once;
	
	public bool keyCardRequired = true;
	
	public void buttonPushAudio() 
	{
		AudioSource.PlayClipAtPoint (buttonPushAudioClip, transform.position);
	}
	
	public void radioSoundFunction() 
	{
		if (keyCardRequired == true) 
		{
			if (isPlayerHaveKeyCard1 == true && isRadioGate1 == true) 
			{
				Debug.Log ("OPENING GATE...");
				
				if (openGate1Once == false) 
				{
					openGate1Once = true;
					theRail.animation.Play ("RailUp1");
					RailUp.openGate1 = true;
				}
				
				PlayerRayCast.radioGate1Played = true;
			} 
			else if (isRadioGate1 == true && isPlayerHaveKeyCard1 == false) 
			{
				Debug.Log ("KEYCARD REQUIRED...");
				AudioSource.PlayClipAtPoint(keyRequired, transform.position, radioSoundVol);
			}

			if (isPlayerHaveKeyCard2 == true && isRadioGate2 == true) 
			{
				Debug.Log ("OPENING GATE...");
				
				if (openGate2Once == false) 
				{
					openGate2Once = true;
					
					theRail.animation.Play ("RailUp2");
					RailUp.openGate2 = true;
				}
				
				PlayerRayCast.radioGate2Played = true;
			} 
			else if (isRadioGate2 == true && isPlayerHaveKeyCard2 == false)
			{
				Debug.Log ("KEYCARD REQUIRED...");
				AudioSource.PlayClipAtPoint(keyRequired, transform.position, radioSoundVol);
			}
		}
		else if(keyCardRequired == false)
		{
			Debug.Log ("OPENING GATE...");

			if(isRadioGate1 == true)
			{
				Debug.Log ("OPENING GATE...");
				
				if (openGate1Once == false) 
				{
					openGate1Once = true;
					theRail.animation.Play ("RailUp1");
					RailUp.openGate1 = true;
				}
				
				PlayerRayCast.radioGate1Played = true;
			}

			if(isRadioGate2 == true)
			{
				Debug.Log ("OPENING GATE...");
				
				if (openGate2Once == false) 
				{
					openGate2Once = true;
					
					theRail.animation.Play ("RailUp2");
					RailUp.openGate2 = true;
				}
				
				PlayerRayCast.radioGate2Played = true;
			}
		}
	}
}
