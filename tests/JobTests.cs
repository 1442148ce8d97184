/*
 * Drives the game as a player would, through Host.Start and Host.Line, and checks the lines the
 * engine reported. Play resets the static state that outlives a level load, sends Engine.Out into
 * a fresh StringWriter and starts the level. Then feeds more lines into the same run and returns
 * the whole log so far, not only the new part. Lines, At and LastScreen pick reported lines by
 * substring, read their time, or take the last screen line. Engine and script flags are static, so
 * every test begins with Play.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, each started as a player starts it: a level as the example
/// builds it, and typed lines as the example reads them.
/// </summary>
public class JobTests {

	/// <summary>
	/// Play sets this, and the engine writes to it until the next Play; Then reads it back.
	/// </summary>
	StringWriter log;

	/// <summary>
	/// A fresh run at the level (static fields as at the game's start), then the typed lines.
	/// </summary>
	string Play(string level, params string[] lines){
		// Output goes nowhere while the cursor is reset, so a "cursor unlocked" report left from
		// the previous run never opens the new log.
		Engine.Out = TextWriter.Null;
		Screen.lockCursor = false;
		// A level load clears only the Engine's objects, so these statics would carry one test's
		// cards, gates and rail into the next.
		PlayerRayCast.radioGate1Played = PlayerRayCast.radioGate2Played = false;
		RadioGateScript.isPlayerHaveKeyCard1 = RadioGateScript.isPlayerHaveKeyCard2 = false;
		RailUp.openGate1 = RailUp.openGate2 = false;
		// LevelTriggers sets this false and expects the end trigger to make it true again.
		EndScript.End = true;
		Engine.Out = log = new StringWriter();
		Host.Start(level);
		return Then(lines);
	}

	string Then(params string[] lines){
		// Each line is one frame or more. A key also held in the line before counts as held, not
		// pressed, since GetKeyDown compares with the previous frame, hence the empty lines
		// between two presses of E.
		foreach(string line in lines){ Host.Line(line); }
		return log.ToString();
	}

	static T Get<T>(string name) where T : Component {
		return Engine.Find(name).GetComponent<T>();
	}

	static string[] Lines(string output, string text){
		// The text may appear anywhere in a line, so "clip breath" would also match "clip
		// breathing".
		return output.Split('\n').Where(line => line.Contains(text)).ToArray();
	}

	/// <summary>
	/// The time of the first reported line holding text.
	/// </summary>
	static float At(string output, string text){
		// Report pads the time to six characters and adds two spaces, so "  2.00  tyrant plays
		// run" trims to a first word of 2.00. This throws if no line holds the text.
		return float.Parse(Lines(output, text)[0].Trim().Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
	}

	static string LastScreen(string output){
		// The engine reports the screen only when it changes, so the last such line is what is
		// shown now.
		return Lines(output, "screen: ").Last();
	}

	[Fact]
	public void MainMenuButtons(){
		foreach(string button in new[] { "NewGame", "Controls", "Credits" }){
			// The click runs the menu's method before the one frame this line steps, and that
			// frame ends by loading any level the method asked for.
			Play("MainMenu", "click " + button);
			Assert.Equal(button == "NewGame" ? "Loading" : button, Engine.level);
		}
		Play("MainMenu", "click ExitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ControlsAndCreditsScreens(){
		foreach(string level in new[] { "Controls", "Credits" }){
			// The empty line steps one frame before Escape; the Escape frame ends with the menu
			// loaded.
			string output = Play(level, "", "Escape");
			Assert.Contains("screen: [" + level.ToLower() + "Texture]", output);
			Assert.Equal("MainMenu", Engine.level);
		}
	}

	[Fact]
	public void LoadingScreens(){
		string output = Play("Loading", "wait 8");
		Assert.Contains("screen: [loadingTexture]", output);
		// "wait 8" steps 480 frames; the load must come about 7 s in, within three frames either
		// way.
		Assert.InRange(At(output, "load level Scene1"), 6.95, 7.05);
		output = Play("Loading2", "wait 5");
		Assert.InRange(At(output, "load level Scene2"), 3.95, 4.05);
	}

	[Fact]
	public void UsePrompt(){
		Assert.Contains("[useTexture] | Press E", LastScreen(Play("Scene1", "look key1")));
		// The tyrant stands 30 units away with no collider, so the look ray hits nothing in reach.
		Assert.DoesNotContain("Press E", LastScreen(Then("look tyrant")));
	}

	[Fact]
	public void KeysAndTheTyrantJumpScare(){
		string output = Play("Scene1", "look key1", "E", "wait 3.9");
		Assert.True(Get<PlayerScript>("player").haveKey1);
		Assert.Contains("clip keyPickUp", output);
		Assert.Contains("destroyed key1", output);
		Assert.Contains("Picked up a key1", LastScreen(output));
		// The pickup notice must be gone 0.2 s after the 3.9 s wait.
		Assert.DoesNotContain("Picked up", LastScreen(Then("wait 0.2")));
		Then("look key2", "E", "look key3", "E", "wait 1");
		Assert.True(Get<PlayerScript>("player").haveKey2);
		Assert.True(Get<PlayerScript>("player").haveKey3);
		// An empty call returns the whole log, so Single counts the roar over the entire run.
		output = Then();
		Assert.Contains("Picked up a key3", output);
		Assert.Single(Lines(output, "clip tyrantRoar"));
		Assert.Contains("destroyed tyrant", output);
	}

	[Fact]
	public void Doors(){
		string output = Play("Scene1", "look door1", "E", "", "E");
		Assert.Contains("door1 plays openDoorAnim", output);
		Assert.Contains("clip doorOpen", output);
		Assert.Contains("door1 plays closeDoorAnim", output);
		Assert.Contains("clip doorClose", output);
		output = Then("look door2", "E");
		Assert.Contains("Key Required", LastScreen(output));
		Assert.Contains("clip doorLocked", output);
		Assert.False(Get<DoorLock>("door2").isDoorOpen);
		Then("look key2", "E", "look door2", "E");
		Assert.True(Get<DoorLock>("door2").isDoorOpen);
		// The whole log is counted: one locked sound from door2 earlier and one from door3 now.
		Assert.Equal(2, Lines(Then("look door3", "E"), "clip doorLocked").Length);
		Then("look key3", "E", "look door3", "E");
		Assert.Equal("Loading2", Engine.level);
	}

	[Fact]
	public void CabinetDoorsAndDrawers(){
		Play("Scene1");
		foreach((string name, string animation) in new[] { ("cabinetDoor1", "CabinetDoor1"), ("cabinetDoor2", "CabinetDoor2"), ("drawer1", "Drawer"), ("drawer2", "Drawer2") }){
			// Each pair of presses opens and then closes one piece.
			string output = Then("look " + name, "E", "", "E");
			Assert.Contains(name + " plays open" + animation, output);
			Assert.Contains(name + " plays close" + animation, output);
		}
		// Two of each kind were used, so each clip plays twice over the run.
		string sounds = Then();
		foreach(string clip in new[] { "cabinetOpen", "cabinetClose", "drawerOpen", "drawerClose" }){
			Assert.Equal(2, Lines(sounds, "clip " + clip).Length);
		}
	}

	[Fact]
	public void InspectAnObject(){
		Assert.Contains("[photoTexture] | Press E Again", LastScreen(Play("Scene1", "look photo", "E")));
		// The press that closes the view does not open it again while the ray still hits the object.
		Assert.DoesNotContain("photoTexture", LastScreen(Then("", "E")));
		Assert.Contains("Press E Again", LastScreen(Then("", "E")));
		Assert.DoesNotContain("photoTexture", LastScreen(Then("look tyrant", "E")));
	}

	[Fact]
	public void KeyCardsAndGateRadios(){
		// gateRadio1 needs a key card, so the first use plays the refusal and raises no rail.
		string output = Play("Scene2", "look gateRadio1", "E");
		Assert.Contains("clip keyCardRequired", output);
		Assert.DoesNotContain("RailUp1", output);
		output = Then("look keyCard1", "E", "look gateRadio1", "E");
		Assert.Contains("Picked up a keyCard1", output);
		Assert.True(Get<PlayerScript>("player").keyCard1);
		// The clip has run its course: a second use must not raise the rail again.
		Get<Animation>("rail").Stop();
		output = Then("", "E", "look keyCard2", "E", "look gateRadio2", "E", "wait 0.5");
		Assert.True(Get<PlayerScript>("player").keyCard2);
		Assert.Single(Lines(output, "rail plays RailUp1"));
		Assert.Single(Lines(output, "rail plays RailUp2"));
		Assert.Equal(2, Lines(output, "clip gateOpen").Length);
	}

	[Fact]
	public void GateRadioWithoutCardRequirement(){
		Play("Scene2");
		// This is set after the build and before any frame runs Start.
		Get<RadioGateScript>("gateRadio2").keyCardRequired = false;
		string output = Then("look gateRadio2", "E", "");
		Assert.Contains("rail plays RailUp2", output);
		Assert.Contains("clip gateOpen", output);
	}

	[Fact]
	public void UseTheRadioSpeaker(){
		// The voice clip plays once over three presses, the last 3.9 s after the second. A fourth
		// press 0.2 s later brings the count to two.
		Assert.Single(Lines(Play("Scene2", "look radio", "E", "", "E", "wait 3.9", "E"), "clip radioVoice"));
		string output = Then("wait 0.2", "E");
		Assert.Equal(4, Lines(output, "clip radioButton").Length);
		Assert.Equal(2, Lines(output, "clip radioVoice").Length);
		Assert.DoesNotContain("load level", output);
		// The active radio sits at 210 degrees; using it loads End2.
		Play("Scene2", "look activeRadio", "E");
		Assert.Equal("End2", Engine.level);
	}

	[Fact]
	public void PauseMenu(){
		Assert.Contains("[pauseMenuTexture]", LastScreen(Play("Scene1", "F3")));
		// The key closes it after the frame's OnGUI has drawn it.
		Assert.DoesNotContain("pauseMenuTexture", LastScreen(Then("N", "")));
		Assert.Contains("[pauseMenuTexture]", LastScreen(Then("F3")));
		Assert.DoesNotContain("pauseMenuTexture", LastScreen(Then("Escape", "")));
		Then("F3", "Y");
		Assert.Equal("MainMenu", Engine.level);
	}

	[Fact]
	public void MouseSensitivity(){
		// F2 raises the sensitivity by one, from 5 to 6, on both MouseLook components.
		string output = Play("Scene1", "F2");
		MouseLook look = Get<MouseLook>("player");
		Assert.Equal(6, look.sensitivityX);
		Assert.Equal(6, Get<MouseLook>("camera").sensitivityY);
		Assert.Contains("Mouse = 6", LastScreen(output));
		// Ten pixels up is one unit of Mouse Y: the camera looks up by the sensitivity, in degrees.
		Then("mouse 512 394");
		// The pointer starts at the screen centre (512, 384), so y 394 is ten pixels up. Mouse Y
		// is 1, times sensitivity 6, which turns the camera by -6 degrees about x, so forward.y is
		// sin 6 degrees.
		Assert.Equal(Math.Sin(6 * Math.PI / 180), Get<Camera>("camera").transform.forward.y, 3);
		Assert.DoesNotContain("Mouse =", LastScreen(Then("wait 2")));
		look.sensitivityX = 15;
		// From 15, F2 still adds one; from 2, F1 still takes one away.
		Then("F2", "", "F2");
		Assert.Equal(16, look.sensitivityX);
		look.sensitivityX = 2;
		Then("F1", "", "F1");
		Assert.Equal(1, look.sensitivityX);
	}

	[Fact]
	public void SwitchAndChargeTheFlashlight(){
		// One frame of 0.1 s first, then a click turns the flashlight on with a light range of 15.
		Play("Scene1", "wait 0.1", "Mouse0");
		Flashlight flashlight = Get<Flashlight>("player");
		Assert.Equal(15, Get<Light>("FL1").range);
		float before = flashlight.batteryLife;
		Then("wait 1");
		// A one-second wait is 60 frames and drains about one unit of battery.
		Assert.InRange(before - flashlight.batteryLife, 0.98, 1.02);
		Assert.Contains("log FLASHLIGHT OFF", Then("", "Mouse0"));
		Assert.Equal(0, Get<Light>("FL1").range);
		Then("wait 0.1", "Mouse0");
		flashlight.batteryLife = 1.1f;
		Assert.Contains("log Battery Dead", Then("wait 0.2"));
		Assert.Equal(0, Get<Light>("FL2").range);
		before = flashlight.batteryLife;
		// Charging adds about 20 units in that one second.
		Assert.Contains("Charging...", LastScreen(Then("wait 1")));
		Assert.InRange(flashlight.batteryLife - before, 19.9, 20.1);
		// A click while charging leaves it off.
		Then("", "Mouse0");
		Assert.Equal(0, Get<Light>("FL1").range);
		Assert.Equal(2, Lines(Then(), "log FLASHLIGHT ON").Length);
		Assert.Contains("Ready!", LastScreen(Then("wait 5")));
	}

	[Fact]
	public void FootstepVolume(){
		// The volume setter reports only changes, so this list shows each switch; the starting
		// volume of 1 is never reported.
		string output = Play("Scene1", "W", "", "D", "Space");
		Assert.Equal(new[] { "0", "1", "0", "1", "0" }, Lines(output, "player volume").Select(line => line.Split(' ').Last()));
	}

	[Fact]
	public void TriggerDoor(){
		// Go puts the player inside the trigger box, so that line's own frame sends
		// OnTriggerEnter.
		string output = Play("Scene1", "go doorTrigger", "E", "", "E");
		Assert.Contains("Press E", LastScreen(output));
		Assert.Contains("triggerDoor plays openDoorAnim", output);
		Assert.Contains("triggerDoor plays closeDoorAnim", output);
		Assert.Contains("clip doorOpen", output);
		Assert.Contains("clip doorClose", output);
		// Going to the tyrant's spot leaves the box, and that frame sends OnTriggerExit.
		Assert.DoesNotContain("Press E", LastScreen(Then("go tyrant")));
	}

	[Fact]
	public void TriggerScares(){
		Assert.Contains("[scareTexture]", LastScreen(Play("Scene1", "go scareTrigger", "wait 0.15")));
		Assert.DoesNotContain("scareTexture", LastScreen(Then("wait 0.1")));
		// Going from one trigger straight to the next leaves the first and enters the second in
		// one frame; each is entered twice in all.
		string output = Then("go soundTrigger", "go shadowTrigger", "go scareTrigger", "go soundTrigger", "go shadowTrigger");
		Assert.Single(Lines(output, "clip scareScream"));
		Assert.Single(Lines(output, "destroyed pointLight"));
		Assert.Single(Lines(output, "clip whisper"));
		// Vector3 prints with one decimal, so the spot (40, 0, 24) reads as below.
		Assert.Single(Lines(output, "spawned shadow at (40.0, 0.0, 24.0)"));
	}

	[Fact]
	public void TyrantChaseAndDeath(){
		string output = Play("Scene2", "wait 8");
		Assert.InRange(At(output, "tyrant plays run"), 1.95, 2.05);
		float touch = At(output, "[breathTexture]");
		// The breath screen and the animation stop come in the same frame, and death follows 3 s
		// later.
		Assert.Equal(touch, At(output, "tyrant stops its animation"));
		Assert.InRange(At(output, "[deathTexture]") - touch, 2.95, 3.05);
		Assert.Single(Lines(output, "clip breath"));
		Assert.Single(Lines(output, "clip deathScream"));
		Assert.DoesNotContain("breathTexture", LastScreen(output));
	}

	[Fact]
	public void LevelTriggers(){
		Play("Scene1");
		EndScript.End = false;
		Then("go endTrigger");
		Assert.True(EndScript.End);
		Assert.Equal("Scene2", Engine.level);
		Then("go startTrigger");
		Assert.Equal("Scene1", Engine.level);
		Play("Scene2", "go exitTrigger");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Endings(){
		// End2 has no player, and its timings are measured from the breathing clip.
		string output = Play("End2", "wait 10");
		float breathing = At(output, "clip breathing");
		float scare = At(output, "[jumpScareTexture]");
		Assert.InRange(scare - breathing, 6.95, 7.05);
		Assert.Single(Lines(output, "clip jumpScareScream"));
		Assert.InRange(At(output, "[endingTexture]") - scare, 2.45, 2.55);
		Assert.Single(Lines(output, "clip endingMusic"));
		Then("Escape");
		Assert.Equal("MainMenu", Engine.level);

		Play("End2");
		// Both flags change before the first frame runs.
		Get<End2Final>("end2").EndWithJumpScare = false;
		Get<End2Final>("end2").EndNoJumpScare = true;
		output = Then("wait 6", "Escape");
		Assert.InRange(At(output, "[endingTexture]") - At(output, "clip breathing"), 4.95, 5.05);
		Assert.DoesNotContain("jumpScare", output);
		Assert.Equal("MainMenu", Engine.level);

		Assert.Contains("THE END! :D", LastScreen(Play("Scene2", "R")));
		Assert.Equal("MainMenu", Engine.level);
		Play("Scene2", "Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void DragAnObject(){
		Play("Scene1", "Mouse0");
		// Send prints what a script throws instead of failing the frame, so the test looks for the
		// exception in the log.
		Assert.DoesNotContain("NullReferenceException", Then(""));
		Then("look photo");
		Transform camera = Get<Transform>("camera");
		RaycastHit hit;
		Assert.True(Physics.Raycast(camera.position, camera.forward, out hit));
		// Mouse0 is held across two frames: the first presses it, and the second holds it while
		// the pointer moves.
		Then("Mouse0", "Mouse0 mouse 600 384");
		Vector3 first = Get<Transform>("photo").position;
		// While dragged, the photo keeps the distance at which the camera ray first hit it.
		Assert.Equal(hit.distance, Distance(first, camera.position), 3);
		Then("Mouse0 mouse 700 300");
		Assert.Equal(hit.distance, Distance(Get<Transform>("photo").position, camera.position), 3);
		Assert.NotEqual(first.x, Get<Transform>("photo").position.x, 2);
	}

	static float Distance(Vector3 a, Vector3 b){
		Vector3 d = a - b;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void CursorLock(){
		// One frame runs before the check, so the scripts' Start and Update have had their turn.
		Play("Scene1", "");
		Assert.True(Screen.lockCursor);
		Then("F3", "Y", "");
		Assert.False(Screen.lockCursor);
	}
}
