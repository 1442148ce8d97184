/*
 * Holds the player's key and key-card flags set by PlayerRayCast.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour 
{
	public static bool isHaveKey;
	public static string nameKey;
	
	public bool haveKey1;
	public bool haveKey2;
	public bool haveKey3;
	
	public bool keyCard1;
	public bool keyCard2;
}
