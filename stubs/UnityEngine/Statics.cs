// Stand-in for the Unity engine: the screen, input, time and application calls of the game's
// scripts. The screen is not rebuilt: GUI calls record what the frame's OnGUI drew.
using System;

namespace UnityEngine {

	public class GUIContent {
		public string text;
		public Texture image;
	}

	public class GUISkin {
		public Font font;
	}

	public static class GUI {

		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image){ Engine.Draw("[" + image.name + "]"); }
		public static void Label(Rect position, string text){ Engine.Draw(text); }
		public static void Box(Rect position, string text){ Engine.Draw(text); }

		public static bool Button(Rect position, GUIContent content){
			Engine.Draw("[" + content.image.name + "] " + content.text);
			return false;
		}
	}

	public static class Screen {

		static bool locked;

		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }

		public static bool lockCursor {
			get { return locked; }
			set {
				if(value != locked){
					locked = value;
					Engine.Report(value ? "cursor locked" : "cursor unlocked");
				}
			}
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { A, D, E, N, R, S, W, Y, Space, Escape, F1, F2, F3, Mouse0, Mouse1, Mouse2 }

	public static class Input {

		public static Vector3 mousePosition { get { return Engine.pointer; } }

		public static bool GetKey(KeyCode key){ return Engine.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key){ return Engine.held.Contains(key) && !Engine.heldBefore.Contains(key); }
		public static bool GetMouseButton(int button){ return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button){ return GetKeyDown(KeyCode.Mouse0 + button); }

		/// <summary>
		/// "Mouse X" or "Mouse Y": the pointer's movement this frame, a tenth of a unit a pixel.
		/// </summary>
		public static float GetAxis(string axisName){
			Vector3 moved = (Engine.pointer - Engine.pointerBefore) * 0.1f;
			return axisName == "Mouse X" ? moved.x : moved.y;
		}
	}

	public static class Application {

		/// <summary>
		/// The level is built at the end of the frame, when every object of this one is gone.
		/// </summary>
		public static void LoadLevel(string name){
			Engine.Report("load level " + name);
			Engine.levelToLoad = name;
		}

		public static void Quit(){
			Engine.Report("quit");
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message){ Engine.Report("log " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color){}
	}

	public class UnityException : Exception {}
}
