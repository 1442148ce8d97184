/*
 * Runs the player's look-and-use interaction. Each frame Update casts a ray forward up to
 * distanceToSee and shows a Press E prompt when the hit has an interactive tag. On an E press it
 * dispatches by tag to pick up keys and key cards, toggle doors, cabinets and drawers, trigger
 * radios and gates, or open a full-screen texture view. Update sets flags and timers that OnGUI
 * reads to draw messages, the prompt, the object view, the F3 menu and the sensitivity readout.
 * The helper methods read the hit field, so they only work after a successful raycast in the same
 * Update.
 */
using UnityEngine;

public class PlayerRayCast : MonoBehaviour 
{
	/// <summary>
	/// Ray length in world units; anything farther gives no prompt and cannot be used.
	/// </summary>
	public float distanceToSee;
	/// <summary>
	/// Last raycast result, shared with the pickup and door helpers, which read its collider
	/// instead of taking it as a parameter.
	/// </summary>
	private RaycastHit hit;
	
	public Texture2D useGuiTexture;
	public Texture menuTexture;
	
	/// <summary>
	/// Tags that show the Press E prompt; Update compares against all eight entries by index, so
	/// adding a tag here also needs a comparison there.
	/// </summary>
	string[] interactiveObjects = new string[] {"keys", "doors", "cabinetDoors", "radioSpeaker", "drawer", "Objects", "keyCards", "RadioGate"};
	
	/// <summary>
	/// Drops by 0.05 per frame, not per second: from 5.0 the readout shows for about 80 frames
	/// (until below 1.0), stays hidden about 20 more, then OnGUI resets it.
	/// </summary>
	float sensitivityDisTimer = 5.0f;
	/// <summary>
	/// Seconds a pickup or Key Required message stays up; a new message during the countdown does
	/// not restart it.
	/// </summary>
	float guiDisplayTimer = 4.0f;
	float soundTimer = 4.0f;
	
	/// <summary>
	/// drawGUI gates the timed messages, doorGUI, keyGUI and keyCardGUI pick which ones OnGUI
	/// draws, and all four clear together when guiDisplayTimer runs out.
	/// </summary>
	bool drawGUI;
	bool keyGUI;
	bool keyCardGUI;
	bool doorGUI;
	bool useGUI;
	bool objectDisplay;
	bool menuDisplay;
	bool sensitivityDisplay;
	/// <summary>
	/// Set by OnGUI while the readout shows, so that Update counts sensitivityDisTimer down.
	/// </summary>
	bool sensitivityDisTimerbool;
	
	Texture objectTexture;
	
	/// <summary>
	/// True during the 4-second cooldown after a radio speaker sound; a press meanwhile only plays
	/// the button click.
	/// </summary>
	bool radioPlayed;
	
	/// <summary>
	/// Set by RadioGateScript when a gate opens; once both are true, pressing E on a RadioGate only
	/// plays the click.
	/// </summary>
	public static bool radioGate1Played;
	public static bool radioGate2Played;
	
	GameObject player;
	GameObject maincam;
	GameObject spawn;
	
	/// <summary>
	/// Name of the last picked-up key or key card, copied before the object is destroyed so the
	/// message can still show it.
	/// </summary>
	string currentKeyPickUp;
	string currentKeyCardPickUp;
	string hitTag;
	
	public Font f;

	void Start()
	{
		// Update's sensitivity keys and key checks use player and maincam, so objects with these
		// tags must exist when Start runs.
		Screen.lockCursor = true;
		player = GameObject.FindWithTag("Player");
		maincam = GameObject.FindWithTag("MainCamera");
	}
	
	void Update()
	{
		if(sensitivityDisTimerbool == true)
		{
			sensitivityDisTimer -= 0.05f;
		}
		
		if(drawGUI == true)
		{
			guiDisplayTimer -= Time.deltaTime;
			
			if(guiDisplayTimer <= 0)
			{
				drawGUI = false;
				doorGUI = false;
				keyGUI = false;
				keyCardGUI = false;
				
				guiDisplayTimer = 4.0f;
			}
		}
		
		// After 4 seconds of game time radioPlayed clears, so the next press plays the radio sound
		// again.
		if(radioPlayed == true)
		{
			soundTimer -= Time.deltaTime;
			
			if(soundTimer <= 0)
			{	
				radioPlayed = false;
				soundTimer = 4.0f;
			}
		}
		
		// Closing the inspected object happens before the raycast; objectClosed keeps the same E
		// press from reopening it in this frame when the ray still hits the object.
		bool objectClosed = false;
		if (Input.GetKeyDown (KeyCode.E))
		{
			if (objectDisplay == true)
			{
				objectDisplay = false;
				objectClosed = true;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.F3))
		{
			menuDisplay = true;
		}
		
		// F1 lowers both sensitivities only while both are at least 2, so from whole numbers they
		// stop at 1; F2 raises them only while both are at most 15, so they stop at 16. Either key
		// restarts the readout at 5.0 even when nothing changed.
		if (Input.GetKeyDown(KeyCode.F1))
		{
			if(player.GetComponent<MouseLook>().sensitivityX >= 2 && maincam.GetComponent<MouseLook>().sensitivityY >= 2)
			{
				player.GetComponent<MouseLook>().sensitivityX -= 1.0f;
				maincam.GetComponent<MouseLook>().sensitivityY -= 1.0f;
			}
			
			sensitivityDisplay = true;
			sensitivityDisTimer = 5.0f;
		}
		else if(Input.GetKeyDown(KeyCode.F2))
		{
			if(player.GetComponent<MouseLook>().sensitivityX <= 15 && maincam.GetComponent<MouseLook>().sensitivityY <= 15)
			{
				player.GetComponent<MouseLook>().sensitivityX += 1.0f;
				maincam.GetComponent<MouseLook>().sensitivityY += 1.0f;
			}
			
			sensitivityDisplay = true;
			sensitivityDisTimer = 5.0f;
		}
		
		// Draws the ray for debugging; gameplay does not depend on it.
		Debug.DrawRay(transform.position, transform.forward * distanceToSee, Color.magenta);
		
		// All E actions below happen only when the ray hits something within distanceToSee; a miss
		// clears the prompt in the else branch.
		if(Physics.Raycast (transform.position, transform.forward, out hit, distanceToSee))
		{
			hitTag = hit.collider.tag;
			
			if(hitTag == interactiveObjects[0] || hitTag == interactiveObjects[1] || hitTag == interactiveObjects[2] || hitTag == interactiveObjects[3] || hitTag == interactiveObjects[4] || hitTag == interactiveObjects[5] || hitTag == interactiveObjects[6] || hitTag == interactiveObjects[7])
			{
				useGUI = true;
			}
			else
			{
				useGUI = false;
			}
			
			if (Input.GetKeyDown (KeyCode.E))
			{
				// Key cards set the PlayerScript flag and the static flag RadioGateScript checks.
				// Destroy takes effect at the end of the frame, so the second GetComponent check
				// on the same card still works.
				if (hit.collider.tag == "keyCards")
				{
					if (hit.collider.gameObject.GetComponent<keyCardScript> ().typeOfKey == keyCardScript.KeyNumber.keyCard1)
					{
						player.GetComponent<PlayerScript>().keyCard1 = true;
						RadioGateScript.isPlayerHaveKeyCard1 = true;
						
						keyCardPickUpFunction(true);
					}
					
					if (hit.collider.gameObject.GetComponent<keyCardScript> ().typeOfKey == keyCardScript.KeyNumber.keyCard2)
					{
						player.GetComponent<PlayerScript>().keyCard2 = true;
						RadioGateScript.isPlayerHaveKeyCard2 = true;
						
						keyCardPickUpFunction(true);
					}
				}
				
				// Each key type sets its own PlayerScript flag; key 3 also marks lastKey on its
				// component before it is destroyed.
				if (hit.collider.tag == "keys") 
				{
					if (hit.collider.gameObject.GetComponent<Keys> ().typeOfKey == Keys.KeyNumber.key1) 
					{
						player.GetComponent<PlayerScript>().haveKey1 = true;
						
						keyPickUpFunction(true);
					}
					
					if (hit.collider.gameObject.GetComponent<Keys> ().typeOfKey == Keys.KeyNumber.key2) 
					{
						player.GetComponent<PlayerScript>().haveKey2 = true;
						
						keyPickUpFunction(true);
					}
					
					if (hit.collider.gameObject.GetComponent<Keys> ().typeOfKey == Keys.KeyNumber.key3) 
					{
						player.GetComponent<PlayerScript>().haveKey3 = true;
						hit.collider.gameObject.GetComponent<Keys> ().lastKey = true;
						
						keyPickUpFunction(true);
					}
				}
				
				// door1 needs key 1, door2 key 2, door3 key 3. A locked door without its key shows
				// Key Required and plays the locked sound; a door with keyRequired false always
				// toggles.
				if (hit.collider.tag == "doors") 
				{
					if (hit.collider.gameObject.GetComponent<DoorLock> ().doorType == DoorLock.doors.door1) 
					{
						if(hit.collider.gameObject.GetComponent<DoorLock>().keyRequired == true)
						{
							if (player.GetComponent<PlayerScript>().haveKey1 == true) 
							{
								openCloseDoorFunction(true);
							} 
							else
							{
								drawGUI = true;
								doorGUI = true;
								hit.collider.gameObject.GetComponent<DoorLock>().PlayLockedDoor();
							}
						}
						else
						{
							openCloseDoorFunction(true);
						}
					}
					
					if (hit.collider.gameObject.GetComponent<DoorLock> ().doorType == DoorLock.doors.door2) 
					{
						if(hit.collider.gameObject.GetComponent<DoorLock>().keyRequired == true)
						{
							if (player.GetComponent<PlayerScript>().haveKey2 == true) 
							{
								openCloseDoorFunction(true);
							} 
							else
							{
								drawGUI = true;
								doorGUI = true;
								
								hit.collider.gameObject.GetComponent<DoorLock>().PlayLockedDoor();
							}
						}
						else
						{
							openCloseDoorFunction(true);
						}
					}
					
					if (hit.collider.gameObject.GetComponent<DoorLock> ().doorType == DoorLock.doors.door3)
					{
						if(hit.collider.gameObject.GetComponent<DoorLock>().keyRequired == true)
						{
							if (player.GetComponent<PlayerScript>().haveKey3 == true) 
							{
								// Door 3 with key 3 does not open; it loads the Loading2 scene
								// instead.
								Application.LoadLevel("Loading2");
							} 
							else
							{
								drawGUI = true;
								doorGUI = true;
								hit.collider.gameObject.GetComponent<DoorLock>().PlayLockedDoor();
							}
						
						}
						else
						{
							openCloseDoorFunction(true);
						}
					}
				}
				
				// Cabinet doors are told apart by GameObject name, each toggling its own
				// CabinetScript flag with matching animation and sound; any other name does
				// nothing.
				if (hit.collider.tag == "cabinetDoors") 
				{
					if (hit.collider.gameObject.name == "cabinetDoor1") 
					{
						if (hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen1 == false) 
						{
							hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen1 = true;
							hit.collider.gameObject.animation.Play ("openCabinetDoor1");
							hit.collider.gameObject.GetComponent<CabinetScript> ().PlayOpenDoor();
						}
						else if (hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen1 == true) 
						{
							hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen1 = false;
							hit.collider.gameObject.animation.Play ("closeCabinetDoor1");
							hit.collider.gameObject.GetComponent<CabinetScript> ().PlayCloseDoor();
						}
					}
					
					if (hit.collider.gameObject.name == "cabinetDoor2") 
					{
						if (hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen2 == false) 
						{
							hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen2 = true;
							hit.collider.gameObject.animation.Play ("openCabinetDoor2");
							hit.collider.gameObject.GetComponent<CabinetScript> ().PlayOpenDoor();
						}
						else if (hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen2 == true) 
						{
							hit.collider.gameObject.GetComponent<CabinetScript> ().isCabinetDoorOpen2 = false;
							hit.collider.gameObject.animation.Play ("closeCabinetDoor2");
							hit.collider.gameObject.GetComponent<CabinetScript> ().PlayCloseDoor();
						}
					}
				}
				
				// The click plays on every press, the radio sound at most once per 4 seconds; a
				// RadioSpeaker with activeRadio set also loads End2.
				if (hit.collider.tag == "radioSpeaker") 
				{
					hit.collider.gameObject.GetComponent<RadioSpeaker>().buttonPushAudio();
					
					if(radioPlayed == false)
					{
						radioPlayed = true;
						
						hit.collider.gameObject.GetComponent<RadioSpeaker>().radioSoundFunction();
					}
				}
				
				// Called until both gates are recorded as played; radioSoundFunction itself
				// decides whether to open a gate or play the key-required clip.
				if (hit.collider.tag == "RadioGate")
				{
					hit.collider.gameObject.GetComponent<RadioGateScript>().buttonPushAudio();
					
					if(radioGate1Played == false)
					{
						hit.collider.gameObject.GetComponent<RadioGateScript>().radioSoundFunction();
					}
					else if(radioGate2Played == false)
					{
						hit.collider.gameObject.GetComponent<RadioGateScript>().radioSoundFunction();
					}
				}
				
				if (hit.collider.tag == "drawer") 
				{
					Debug.Log("Touching drawer");
					// Drawers work like cabinet doors: matched by name, each toggles its own
					// TableDrawerScript flag.
					if (hit.collider.gameObject.name == "drawer1") 
					{
						if (hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer1Open == false) 
						{
							hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer1Open = true;
							hit.collider.gameObject.animation.Play ("openDrawer");
							hit.collider.gameObject.GetComponent<TableDrawerScript>().PlayDrawerOpenAudio();
						} 
						else if (hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer1Open == true) 
						{
							hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer1Open = false;
							hit.collider.gameObject.animation.Play ("closeDrawer");
							hit.collider.gameObject.GetComponent<TableDrawerScript>().PlayDrawerCloseAudio();
						}
					}

					if (hit.collider.gameObject.name == "drawer2") 
					{
						if (hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer2Open == false) 
						{
							hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer2Open = true;
							hit.collider.gameObject.animation.Play ("openDrawer2");
							hit.collider.gameObject.GetComponent<TableDrawerScript>().PlayDrawerOpenAudio();
						} 
						else if (hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer2Open == true) 
						{
							hit.collider.gameObject.GetComponent<TableDrawerScript>().isDrawer2Open = false;
							hit.collider.gameObject.animation.Play ("closeDrawer2");
							hit.collider.gameObject.GetComponent<TableDrawerScript>().PlayDrawerCloseAudio();
						}
					}
				}
				
				if (hit.collider.tag == "Objects") 
				{
					// Takes the object's main texture for the full-screen inspect view; it is
					// ignored while a view is already open or was closed by this press.
					if (objectDisplay == false && objectClosed == false) 
					{
						objectTexture = hit.collider.gameObject.renderer.material.mainTexture;
						objectDisplay = true;
					}
				}
			}
		}
		else
		{
			useGUI = false;
		}
	}
	
	/// <summary>
	/// On a 1920x1080 screen the Key Required label starts at x = 1017.6 - 51 = 966.6, y = 432.
	/// </summary>
	void OnGUI()
	{	
		GUI.skin.font = f;
		
		if(drawGUI == true && doorGUI == true)
		{
			GUI.Label(new Rect(Screen.width * 0.53f - 51, Screen.height * 0.4f, 225, 22), "Key Required");
		}
		
		if(drawGUI == true && keyGUI == true)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - 51, Screen.height * 0.6f, 210, 22), "Picked up a " + currentKeyPickUp);
		}
		
		if(drawGUI == true && keyCardGUI == true)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - 51, Screen.height * 0.6f, 210, 22), "Picked up a " + currentKeyCardPickUp);
		}
		
		if (useGUI == true) 
		{
			// The 50x50 icon's top-left corner sits at screen centre.
			GUI.DrawTexture(new Rect((Screen.width * 0.5f ), (Screen.height * 0.5f) , 50, 50), useGuiTexture); 
			GUI.Label(new Rect(Screen.width * 0.55f - 51, Screen.height * 0.6f, 225, 22), "Press E");
		}
		
		if (objectDisplay == true) 
		{
			// Fills the middle half of the screen: on 1920x1080, 960x540 starting at (480, 270).
			GUI.DrawTexture (new Rect (Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), objectTexture);
			GUI.Label(new Rect(Screen.width * 0.5f - 51, Screen.height * 0.8f, 225, 22), "Press E Again");
		}
		
		if(menuDisplay == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), menuTexture);
			
			// Y and N/Escape are polled inside OnGUI while the menu shows; Update keeps handling
			// gameplay input behind it.
			if(Input.GetKeyDown(KeyCode.Y))
			{
				Application.LoadLevel("MainMenu");
			}
			
			if(Input.GetKeyDown(KeyCode.N) || Input.GetKeyDown(KeyCode.Escape))
			{
				menuDisplay = false;
			}
		}
		
		// Setting sensitivityDisTimerbool starts Update's countdown; at 0 or below the display and
		// countdown stop and the timer resets to 5.0.
		if(sensitivityDisplay == true)
		{
			sensitivityDisTimerbool = true;
			
			if(sensitivityDisTimer >= 1.0f)
			{
				GUI.Label(new Rect(Screen.width * 0.5f - 51, Screen.height * 0.6f, 225, 22), "Mouse = " + player.GetComponent<MouseLook>().sensitivityX);
			}
			else if(sensitivityDisTimer <= 0)
			{
				sensitivityDisplay = false;
				sensitivityDisTimerbool = false;
				
				sensitivityDisTimer = 5.0f;
			}
		}
	}
	
	/// <summary>
	/// Reads the hit field, so it must run after this frame's raycast hit a Keys object; it acts
	/// only when its argument is true.
	/// </summary>
	void keyPickUpFunction(bool displayMe)
	{
		if (displayMe == true) 
		{
			currentKeyPickUp = hit.collider.gameObject.name;
			hit.collider.gameObject.GetComponent<Keys> ().audioPlayGetKey ();
			
			drawGUI = true;
			keyGUI = true;
			
			Destroy (hit.collider.gameObject);
			
			displayMe = false;
		}
	}
	
	void keyCardPickUpFunction(bool displayMe2)
	{
		if (displayMe2 == true) 
		{
			currentKeyCardPickUp = hit.collider.gameObject.name;
			hit.collider.gameObject.GetComponent<keyCardScript> ().audioPlayGetKeyCard ();
			
			drawGUI = true;
			keyCardGUI = true;
			
			Destroy (hit.collider.gameObject);
			
			displayMe2 = false;
		}
	}
	
	/// <summary>
	/// Branches only on isDoorOpen: a closed door plays openDoorAnim and its open sound, an open
	/// one closeDoorAnim and its close sound.
	/// </summary>
	void openCloseDoorFunction(bool displayMe)
	{
		if (hit.collider.gameObject.GetComponent<DoorLock> ().isDoorOpen == false) 
		{
			hit.collider.gameObject.GetComponent<DoorLock> ().isDoorOpen = true;
			hit.collider.gameObject.animation.Play ("openDoorAnim");
			hit.collider.gameObject.GetComponent<DoorLock> ().PlayOpenDoor ();
			
			displayMe = false;
		} 
		else if (hit.collider.gameObject.GetComponent<DoorLock> ().isDoorOpen == true) 
		{
			hit.collider.gameObject.GetComponent<DoorLock> ().isDoorOpen = false;
			hit.collider.gameObject.animation.Play ("closeDoorAnim");
			hit.collider.gameObject.GetComponent<DoorLock> ().PlayCloseDoor ();
			
			displayMe = false;
		}
	}
}
