using UnityEngine;

/// <summary>
/// Locks the cursor at scene start.
/// </summary>
public class ScreenCursorLock : MonoBehaviour 
{
	void Start() 
	{
		//turn cursor off at start of game				
		Screen.lockCursor = true;
	}
}
