/*
 * Once end is set, loads the End scene each frame if EndWithJumpScare is set, otherwise
 * EndNoJumpScare if that flag is; the first flag wins.
 */
using UnityEngine;

public class End2Final : MonoBehaviour {

	public bool end = false;
	public bool EndWithJumpScare = false;
	public bool EndNoJumpScare = false;

	void Start () {
	
	}
	

	void Update () {
		if(end == true){
			if(EndWithJumpScare == true){
				Application.LoadLevel("End");
			}else if(EndNoJumpScare == true){
				Application.LoadLevel("EndNoJumpScare");
			}
		}
	}
}
