/*
 * Drives two lights from a battery. A left click toggles them; the battery drains 1 per second
 * while they are on and refills 20 per second while they are off. The lights get range 15 when lit
 * and 0 otherwise, and the GUI shows a ready or charging status.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour {
	
	public AudioClip switchAudio;
	public GameObject FL1;
	public GameObject FL2;

	public float batteryLife = 100f;
	public float maxBatteryLife = 100f;
	
	public Texture2D GreenOrb;
	public Texture2D RedOrb;
	
	private bool isOn = false;
	private bool isCharging = false;
	private GUIContent content = new GUIContent();
	private GUIContent content2 = new GUIContent();
	
	void Start () {
		content.text = "Flashlight Status: Ready!";
		content.image = GreenOrb;
		content2.text = "Flashlight Status: Charging...";
		content2.image = RedOrb;
	}
	
	void Update () {
		switchOnOff();
		
		if(isOn == true){
			// Draining stops once the battery drops just below zero. Below 1 the lights go dark
			// and isOn clears, so switching on needs at least 1 again.
			if(batteryLife >= 0.0f){
				batteryLife -= Time.deltaTime;}
			if(batteryLife >= 1f){
				FL1.light.range = 15f;
				FL2.light.range = 15f;
			}else{
				FL1.light.range = 0f;
				FL2.light.range = 0f;
				Debug.Log("Battery Dead");
				isOn = false;
			}
			
		}else if (isOn == false){
			FL1.light.range = 0f;
			FL2.light.range = 0f;
			// Charging continues while the battery is at or below the max, so it can pass it
			// slightly; for example, 99.9 plus one 0.02-second frame gives 100.3.
			if(batteryLife <= (maxBatteryLife)){
				isCharging = true;
				batteryLife += Time.deltaTime * 20f;
			}else{
				isCharging = false;
			}
		}
	}
	
	void switchOnOff(){
		
		if(Input.GetMouseButtonDown(0)){
			if(batteryLife >= 1f){
			if(isOn == false){
				// While charging, a click only plays the switch sound. Charging holds until the
				// battery passes the max, so the light cannot be turned back on until the battery
				// is full.
				if(isCharging == false){
					AudioSource.PlayClipAtPoint(switchAudio, transform.position);
					isOn = true;
					Debug.Log("FLASHLIGHT ON");
				}else{AudioSource.PlayClipAtPoint(switchAudio, transform.position);}
			
			}else if(isOn == true){
					AudioSource.PlayClipAtPoint(switchAudio, transform.position);
					Debug.Log("FLASHLIGHT OFF");
					isOn = false;
				}
			}else{
				AudioSource.PlayClipAtPoint(switchAudio, transform.position);
				Debug.Log("No battery");
			}
				
		}
	}
	
	void OnGUI(){
		
		if(isCharging == true){
			GUI.Button (new Rect (Screen.width * 0.037f -51, Screen.height * 0.93f, 200, 30), content2);
		}else if(isCharging == false){
			GUI.Button (new Rect (Screen.width * 0.03f -51, Screen.height * 0.93f, 200, 30), content);
		}
	}
}
