/*
 * Counts down from 5 seconds while drawing the loading image, and loads Scene2 once less than 1
 * second remains, about 4 seconds in.
 */
using UnityEngine;

public class Loading2 : MonoBehaviour {

	public Texture loadingTexture;
	public GameObject player;
	
	private float loadTime = 5f;

	void Start () {
	
	}
	

	void Update () {
		loadTime -= Time.deltaTime;
	}
	
	void OnGUI(){
		if(loadTime >= 1){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), loadingTexture);
		}else{Application.LoadLevel("Scene2");}
	}
}
