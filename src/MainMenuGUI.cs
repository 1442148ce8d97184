/*
 * Unlocks the cursor on start and offers public methods that load the Loading, Controls or Credits
 * scene or quit the application.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour {
	
	void Start () {
		Screen.lockCursor = false;
	}

    public void NewGame()
    {
        Application.LoadLevel("Loading");
    }


    public void Controls()
    {
        Application.LoadLevel("Controls");
    }

	
	public void Credits(){
		Application.LoadLevel("Credits");
	}

    public void ExitGame()
    {
        Debug.Log("Game is exiting...");
        Application.Quit();
    }
}
