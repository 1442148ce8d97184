/*
 * Plays the gate sound once per gate: each frame Update checks the static flags set by
 * RadioGateScript and, per instance, plays the clip the first time each one is true.
 */
using UnityEngine;

public class RailUp : MonoBehaviour 
{
	public AudioClip openGateSound;
	
	public float radioSoundVol = 0.5f;
	
	public static bool openGate1;
	public static bool openGate2;
	
	bool openGatePlayedOnce1;
	bool openGatePlayedOnce2;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
		if(openGatePlayedOnce1 == false)
		{
			if(openGate1 == true)
			{
				AudioSource.PlayClipAtPoint(openGateSound, transform.position, radioSoundVol);
				
				openGatePlayedOnce1 = true;
			}
		}
		
		if(openGatePlayedOnce2 == false)
		{
			if(openGate2 == true)
			{
				AudioSource.PlayClipAtPoint(openGateSound, transform.position, radioSoundVol);
				
				openGatePlayedOnce2 = true;
			}
		}
	}
}
