/*
 * Fills the screen with the controls image on every GUI pass; pressing Escape loads the MainMenu
 * scene.
 */
using UnityEngine;

public class Controls : MonoBehaviour {

	public Texture controlsTexture;

	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), controlsTexture);
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("MainMenu");}
	}
}
