/*
 * Counts down from 8 seconds while drawing the loading image, and loads Scene1 once less than 1
 * second remains, about 7 seconds in.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public Texture loadingTexture;
	public GameObject player;
	
	private float loadTime = 8f;

	void Start () {
	
	}
	

	void Update () {
		loadTime -= Time.deltaTime;
	}
	
	void OnGUI(){
		if(loadTime >= 1){
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), loadingTexture);
		}else{Application.LoadLevel("Scene1");}
	}
}
