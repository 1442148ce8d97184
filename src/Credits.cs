/*
 * Fills the screen with the credits image on every GUI pass; pressing Escape loads the MainMenu
 * scene.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

	public Texture creditsTexture;
	
	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), creditsTexture);
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("MainMenu");}
	}
}
