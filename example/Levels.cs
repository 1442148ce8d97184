// The levels that the scripts load, as the example host builds them in place of Unity's scenes:
// the objects and inspector values their scripts need. Every asset is a blank placeholder named for
// what it is.
using System;
using UnityEngine;

public static class Levels {

	/// <summary>
	/// Engine.Load calls this after clearing the object list, so each case builds a whole level
	/// from nothing. Objects and components are made in the order written, which is also the order
	/// the Engine sends their scripts Start, Update and OnGUI. A name with no case throws, and Load
	/// does not catch it.
	/// </summary>
	public static void Build(string level){
		switch(level){
		case "MainMenu":
			Thing("menu").AddComponent<MainMenuGUI>();
			break;
		case "Controls":
			Thing("controls").AddComponent<Controls>().controlsTexture = Art("controlsTexture");
			break;
		case "Credits":
			Thing("credits").AddComponent<Credits>().creditsTexture = Art("creditsTexture");
			break;
		case "Loading":
			Thing("loading").AddComponent<Loading>().loadingTexture = Art("loadingTexture");
			break;
		case "Loading2":
			Thing("loading").AddComponent<Loading2>().loadingTexture = Art("loadingTexture");
			break;
		case "Scene1":
			Scene1();
			break;
		case "Scene2":
			Scene2();
			break;
		case "End2":
			End2Final end2 = Thing("end2").AddComponent<End2Final>();
			end2.end = true;
			end2.EndWithJumpScare = true;
			break;
		case "End":
			EndGameScript end = Thing("end").AddComponent<EndGameScript>();
			end.jumpScare = Art("jumpScareTexture");
			end.endTexture = Art("endingTexture");
			end.breathing = Sound("breathing");
			end.jumpScareSound = Sound("jumpScareScream");
			end.ending = Sound("endingMusic");
			break;
		case "EndNoJumpScare":
			EndNoJumpScareSCRIPT quiet = Thing("end").AddComponent<EndNoJumpScareSCRIPT>();
			quiet.endTexture = Art("endingTexture");
			quiet.breathing = Sound("breathing");
			quiet.ending = Sound("endingMusic");
			break;
		default:
			throw new ArgumentException("no level named " + level);
		}
	}

	/// <summary>
	/// Eleven usable things share one ring around the player's start, one every 30 degrees from 30
	/// to 330 (see Usable), and the trigger boxes stand in a row at z 20. The tyrant is made first
	/// so that Rig can hand it to Dead and the jump scare can hold it.
	/// </summary>
	static void Scene1(){
		GameObject tyrant = Thing("tyrant", 0, 30);
		Rig(tyrant);
		for(int i = 0; i < 3; i++){
			Keys key = Usable("key" + (i + 1), "keys", 30 + 30 * i).AddComponent<Keys>();
			// The cast turns i into the enum value numbered 0, 1 or 2, so key1 gets value 0.
			key.typeOfKey = (Keys.KeyNumber)i;
			key.getKeyAudio = Sound("keyPickUp");
		}
		for(int i = 0; i < 3; i++){
			GameObject door = Usable("door" + (i + 1), "doors", 120 + 30 * i);
			door.AddComponent<Animation>();
			DoorLock doorLock = door.AddComponent<DoorLock>();
			doorLock.theDoor = door;
			doorLock.doorType = (DoorLock.doors)i;
			// door1 (i 0) opens without a key; door2 and door3 need one.
			doorLock.keyRequired = i > 0;
			doorLock.openDoorAudio = Sound("doorOpen");
			doorLock.closeDoorAudio = Sound("doorClose");
			doorLock.lockDoorAudio = Sound("doorLocked");
		}
		for(int i = 0; i < 2; i++){
			GameObject cabinetDoor = Usable("cabinetDoor" + (i + 1), "cabinetDoors", 210 + 30 * i);
			cabinetDoor.AddComponent<Animation>();
			CabinetScript cabinet = cabinetDoor.AddComponent<CabinetScript>();
			cabinet.theCabinetDoor = cabinetDoor;
			cabinet.openCabinetDoorAudio = Sound("cabinetOpen");
			cabinet.closeCabinetDoorAudio = Sound("cabinetClose");
			GameObject drawer = Usable("drawer" + (i + 1), "drawer", 270 + 30 * i);
			drawer.AddComponent<Animation>();
			TableDrawerScript table = drawer.AddComponent<TableDrawerScript>();
			table.theDrawer = drawer;
			table.drawerOpenAudio = Sound("drawerOpen");
			table.drawerCloseAudio = Sound("drawerClose");
		}
		// The photo has no script here: its texture goes on the material that Renderer makes for
		// itself.
		Usable("photo", "Objects", 330).AddComponent<Renderer>().material.mainTexture = Art("photoTexture");
		// This shares the tyrant's spot at (0, 30) but has no collider, so rays and trigger checks
		// pass it by.
		JUMPSCARE jumpScare = Thing("jumpScare", 0, 30, "tyrantJumpscare").AddComponent<JUMPSCARE>();
		jumpScare.tyrant = tyrant;
		jumpScare.jumpScareAudio = Sound("tyrantRoar");

		// This door stands one unit past its trigger at (10, 20) and has no collider, so going to
		// the trigger puts the player in the trigger's box only.
		GameObject triggerDoor = Thing("triggerDoor", 10, 21);
		triggerDoor.AddComponent<Animation>();
		DoorScript doorScript = Trigger("doorTrigger", 10).AddComponent<DoorScript>();
		doorScript.theDoor = triggerDoor;
		doorScript.openDoorAudio = Sound("doorOpen");
		doorScript.closeDoorAudio = Sound("doorClose");
		JUMPSCARE_NO_TYRANT scare = Trigger("scareTrigger", 20).AddComponent<JUMPSCARE_NO_TYRANT>();
		scare.aTexture = Art("scareTexture");
		scare.jumpScareAudio = Sound("scareScream");
		scare.isPointLight = true;
		scare.PoinLightObject = Thing("pointLight", 20, 22);
		scare.PoinLightObject.AddComponent<Light>();
		Trigger("soundTrigger", 30).AddComponent<scareSounds>().scareAudio = Sound("whisper");
		respawnShadowScript shadow = Trigger("shadowTrigger", 40).AddComponent<respawnShadowScript>();
		// The shadow starts at z -50, clear of the player and every trigger; shadowSpot has no
		// components beyond its Transform and only gives a place.
		shadow.ShadowObject = Thing("shadow", 0, -50);
		shadow.shadowLocation = Thing("shadowSpot", 40, 24).transform;
		Trigger("endTrigger", 50).AddComponent<EndGame>();
	}

	/// <summary>
	/// The tyrant starts 15 units behind the player's start, who faces +z. The rail stands ahead,
	/// and cards, gate radios and speakers sit on the same ring as in Scene1.
	/// </summary>
	static void Scene2(){
		GameObject tyrant = Thing("tyrant", 0, -15, "Tyrant");
		// This is a trigger box, so if it comes to overlap the player's box, which is not a
		// trigger, the Engine's pair check sends trigger messages.
		tyrant.AddComponent<Collider>().isTrigger = true;
		tyrant.AddComponent<Animation>();
		tyrant.AddComponent<Tyrant_SCRIPT>().Tyrant = tyrant;
		Rig(tyrant);
		GameObject rail = Thing("rail", 0, 10);
		rail.AddComponent<Animation>();
		rail.AddComponent<RailUp>().openGateSound = Sound("gateOpen");
		for(int i = 0; i < 2; i++){
			keyCardScript keyCard = Usable("keyCard" + (i + 1), "keyCards", 30 + 30 * i).AddComponent<keyCardScript>();
			keyCard.typeOfKey = (keyCardScript.KeyNumber)i;
			keyCard.getKeyCardAudio = Sound("keyCardPickUp");
			RadioGateScript gate = Usable("gateRadio" + (i + 1), "RadioGate", 90 + 30 * i).AddComponent<RadioGateScript>();
			gate.theRail = rail;
			// Each gate radio sets one of the two flags (gateRadio1 isRadioGate1, gateRadio2
			// isRadioGate2), and both hold the same rail.
			gate.isRadioGate1 = i == 0;
			gate.isRadioGate2 = i == 1;
			gate.buttonPushAudioClip = Sound("radioButton");
			gate.keyRequired = Sound("keyCardRequired");
			RadioSpeaker radio = Usable(i == 0 ? "radio" : "activeRadio", "radioSpeaker", 150 + 60 * i).AddComponent<RadioSpeaker>();
			radio.activeRadio = i == 1;
			radio.buttonPushAudioClip = Sound("radioButton");
			radio.radioSound1 = Sound("radioVoice");
		}
		Thing("theEnd").AddComponent<EndScript>();
		Trigger("startTrigger", 10).AddComponent<StartGame>();
		Trigger("exitTrigger", 20).AddComponent<Exit>();
	}

	/// <summary>
	/// The player and, at its eye, the main camera; tyrant is the level's tyrant.
	/// </summary>
	static void Rig(GameObject tyrant){
		// The player and camera both start at the origin with no rotation, facing +z. Host finds
		// them by these two tags and moves both together.
		GameObject player = Thing("player", 0, 0, "Player");
		// This is a default 1-unit box around the origin. Camera rays start inside it, and
		// Physics.Raycast skips a box the ray starts in, so it never blocks a look.
		player.AddComponent<Collider>();
		player.AddComponent<PlayerScript>();
		player.AddComponent<MouseLook>();
		Flashlight flashlight = player.AddComponent<Flashlight>();
		flashlight.switchAudio = Sound("flashlightSwitch");
		flashlight.FL1 = Thing("FL1");
		flashlight.FL1.AddComponent<Light>();
		flashlight.FL2 = Thing("FL2");
		flashlight.FL2.AddComponent<Light>();
		flashlight.GreenOrb = Art("greenOrb");
		flashlight.RedOrb = Art("redOrb");
		player.AddComponent<AudioSource>();
		player.AddComponent<Footsteps>().footstepSound = Sound("footsteps");
		Dead dead = player.AddComponent<Dead>();
		dead.aTexture = Art("deathTexture");
		dead.bTexture = Art("breathTexture");
		dead.screamSound = Sound("deathScream");
		dead.breathSound = Sound("breath");
		dead.Tyrant = tyrant;

		GameObject camera = Thing("camera", 0, 0, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<MouseLook>();
		PlayerRayCast rayCast = camera.AddComponent<PlayerRayCast>();
		// A Usable box begins 1.75 from the origin (2 less half of 0.5), so a reach of 3 covers
		// every one from the start, while triggers over 20 units away stay out.
		rayCast.distanceToSee = 3;
		rayCast.useGuiTexture = Art("useTexture");
		rayCast.menuTexture = Art("pauseMenuTexture");
		rayCast.f = new Font { name = "font" };
		camera.AddComponent<pickUpObject>();
		camera.AddComponent<ScreenCursorLock>();
	}

	/// <summary>
	/// Something to use: within reach of where the player starts, in its own direction.
	/// </summary>
	static GameObject Usable(string name, string tag, float degrees){
		// Degrees count from +z toward +x on a circle of radius 2: 30 gives about (1.0, 0, 1.7),
		// and 90 gives (2, 0, 0). Neighbours 30 degrees apart lie about 1.04 apart, more than the
		// 0.5 width of their boxes.
		double angle = degrees * Math.PI / 180;
		GameObject usable = Thing(name, (float)(2 * Math.Sin(angle)), (float)(2 * Math.Cos(angle)), tag);
		usable.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		return usable;
	}

	/// <summary>
	/// A trigger box, out of reach until the player goes to it.
	/// </summary>
	static GameObject Trigger(string name, float x){
		// Triggers 10 apart in x with 1-unit boxes never overlap one another, and none reaches the
		// player at the origin.
		GameObject trigger = Thing(name, x, 20);
		trigger.AddComponent<Collider>().isTrigger = true;
		return trigger;
	}

	/// <summary>
	/// Every object is made here. The GameObject constructor adds the Transform and lists the
	/// object with the Engine, so build order is also the order in which Find and FindWithTag
	/// search. y is always 0.
	/// </summary>
	static GameObject Thing(string name, float x = 0, float z = 0, string tag = "Untagged"){
		GameObject thing = new GameObject(name);
		thing.tag = tag;
		thing.transform.position = new Vector3(x, 0, z);
		return thing;
	}

	/// <summary>
	/// Each call makes a new object, so two calls with one name give two distinct textures.
	/// </summary>
	static Texture2D Art(string name){ return new Texture2D { name = name }; }

	static AudioClip Sound(string name){ return new AudioClip { name = name }; }
}
