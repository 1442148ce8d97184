// The example host: it does Unity's part for the game's scripts, on the engine's stand-in in
// stubs/UnityEngine. It builds the levels they load, steps frames of 1/60 s and reads typed input,
// one line a frame; all that happens comes from the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host {

	const int FramesPerSecond = 60;

	public static void Main(string[] args){
		Start(args.Length > 0 ? args[0] : "MainMenu");
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null){
			Line(line);
		}
	}

	public static void Start(string level){
		Engine.BuildLevel = Levels.Build;
		Engine.Start(level);
	}

	/// <summary>
	/// One typed line: the keys held in its frame, and the commands wait, look, go, mouse and click.
	/// </summary>
	public static void Line(string line){
		List<KeyCode> keys = new List<KeyCode>();
		List<Action> moves = new List<Action>();
		int frames = 1;
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try{
			for(int i = 0; i < words.Length; i++){
				if(words[i] == "wait"){
					frames = (int)Math.Round(float.Parse(words[++i], CultureInfo.InvariantCulture) * FramesPerSecond);
				}else if(words[i] == "look"){
					GameObject target = Find(words[++i]);
					moves.Add(() => Look(target));
				}else if(words[i] == "go"){
					GameObject target = Find(words[++i]);
					moves.Add(() => Go(target));
				}else if(words[i] == "mouse"){
					Vector3 point = new Vector3(float.Parse(words[++i], CultureInfo.InvariantCulture), float.Parse(words[++i], CultureInfo.InvariantCulture), 0);
					moves.Add(() => Engine.pointer = point);
				}else if(words[i] == "click"){
					// As Unity's UI button calls the menu's method of that name.
					MainMenuGUI menu = Find("menu").GetComponent<MainMenuGUI>();
					System.Reflection.MethodInfo button = typeof(MainMenuGUI).GetMethod(words[++i]) ?? throw new ArgumentException();
					moves.Add(() => button.Invoke(menu, null));
				}else{
					keys.Add(Enum.Parse<KeyCode>(words[i]));
				}
			}
		}catch(Exception){
			Engine.Out.WriteLine("can't read: " + line);
			return;
		}
		foreach(Action move in moves){ move(); }
		for(int n = 0; n < frames && !Engine.quit; n++){
			Engine.Step(1f / FramesPerSecond, keys);
		}
	}

	static GameObject Find(string name){
		return Engine.Find(name) ?? throw new ArgumentException();
	}

	/// <summary>
	/// The mouse's part: the camera turns to face the target.
	/// </summary>
	static void Look(GameObject target){
		Transform camera = GameObject.FindWithTag("MainCamera").transform;
		Vector3 d = target.transform.position - camera.position;
		double up = Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)), around = Math.Atan2(d.x, d.z);
		camera.rotation = Quaternion.Euler((float)(-up * 180 / Math.PI), (float)(around * 180 / Math.PI), 0);
	}

	/// <summary>
	/// Walking, which the character controller does in Unity: the player and its camera move onto
	/// the target.
	/// </summary>
	static void Go(GameObject target){
		GameObject.FindWithTag("Player").transform.position = target.transform.position;
		GameObject.FindWithTag("MainCamera").transform.position = target.transform.position;
	}
}
