/*
 * Shows three end-of-demo labels while End is true; Escape quits and R loads MainMenu.
 */
using UnityEngine;

public class EndScript : MonoBehaviour {

	/// <summary>
	/// Static and starting true, so one value is shared by every instance and kept across scene
	/// loads; EndGame sets it before loading Scene2.
	/// </summary>
	public static bool End = true;

	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){Application.Quit();}
		if(Input.GetKeyDown(KeyCode.R)){Application.LoadLevel("MainMenu");}
	}
	
	void OnGUI(){
		if(End == true){
			GUI.Label(new Rect(Screen.width * 0.5f -51, Screen.height * 0.4f, 150, 22), "THE END! :D");
			GUI.Label(new Rect(Screen.width * 0.48f -51, Screen.height * 0.5f, 300, 22), "Thank you for Playing the Demo version!");
			GUI.Label(new Rect(Screen.width * 0.45f -51, Screen.height * 0.6f, 300, 22), "Press Esc to Exit. Press R to restart.");
		}
	}
}
