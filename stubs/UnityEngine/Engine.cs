// Stand-in for the Unity engine: its frame loop, the engine's own side (no Unity API). The host
// builds the levels, says what is held and where the pointer is, and steps one frame at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		/// <summary>
		/// Where all that the stand-in reports goes, each line after the time of its frame.
		/// </summary>
		public static TextWriter Out = Console.Out;
		public static Action<string> BuildLevel;
		public static string level;
		public static bool quit;
		public static Vector3 pointer;

		internal static Vector3 pointerBefore;
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static string levelToLoad;

		static float time;
		static List<string> drawn = new List<string>();
		static string shown;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// A new run, at the named level.
		/// </summary>
		public static void Start(string name){
			time = 0;
			quit = false;
			shown = "";
			held.Clear();
			pointer = pointerBefore = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			Load(name);
		}

		public static GameObject Find(string name){
			return objects.Find(o => o.name == name);
		}

		/// <summary>
		/// One frame: Start for new scripts, Update, trigger messages, OnGUI; then destroys and a
		/// level load take effect.
		/// </summary>
		public static void Step(float seconds, IEnumerable<KeyCode> keys){
			heldBefore = held;
			held = new HashSet<KeyCode>(keys);
			Time.deltaTime = seconds;
			time += seconds;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(GameObject o in objects){
				foreach(Component c in o.components){
					if(c is MonoBehaviour){ scripts.Add((MonoBehaviour)c); }
				}
			}
			foreach(MonoBehaviour s in scripts){
				if(!s.started){
					s.started = true;
					Send(s, "Start", null);
				}
			}
			foreach(MonoBehaviour s in scripts){ Send(s, "Update", null); }
			Triggers();
			drawn.Clear();
			foreach(MonoBehaviour s in scripts){ Send(s, "OnGUI", null); }
			string screen = string.Join(" | ", drawn);
			if(screen != shown){
				shown = screen;
				Report("screen: " + (screen == "" ? "(nothing)" : screen));
			}
			foreach(Object o in doomed){ Remove(o); }
			doomed.Clear();
			pointerBefore = pointer;
			if(levelToLoad != null){ Load(levelToLoad); }
		}

		internal static void Report(string line){
			Out.WriteLine(FormattableString.Invariant($"{time,6:0.00}  {line}"));
		}

		internal static void Draw(string item){
			drawn.Add(item);
		}

		static void Load(string name){
			objects.Clear();
			doomed.Clear();
			touching.Clear();
			levelToLoad = null;
			level = name;
			BuildLevel(name);
		}

		static void Remove(Object o){
			o.destroyed = true;
			if(o is GameObject){
				objects.Remove((GameObject)o);
				Report("destroyed " + o.name);
			}else if(o is Component){
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
				Report("destroyed " + c.GetType().Name + " of " + c.gameObject.name);
			}
		}

		/// <summary>
		/// OnTriggerEnter when two boxes, one a trigger, start to overlap; OnTriggerExit when they
		/// stop.
		/// </summary>
		static void Triggers(){
			List<Collider> colliders = new List<Collider>();
			foreach(GameObject o in objects){
				Collider c = o.GetComponent<Collider>();
				if(c != null){ colliders.Add(c); }
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < colliders.Count; i++){
				for(int j = i + 1; j < colliders.Count; j++){
					Collider a = colliders[i], b = colliders[j];
					if((a.isTrigger || b.isTrigger) && a.Overlaps(b)){
						now.Add((a, b));
						if(!touching.Contains((a, b))){
							Tell(a, b, "OnTriggerEnter");
							Tell(b, a, "OnTriggerEnter");
						}
					}
				}
			}
			foreach((Collider a, Collider b) in touching){
				if(!now.Contains((a, b))){
					Tell(a, b, "OnTriggerExit");
					Tell(b, a, "OnTriggerExit");
				}
			}
			touching = now;
		}

		static void Tell(Collider a, Collider b, string message){
			foreach(Component c in a.gameObject.components){
				if(c is MonoBehaviour){ Send((MonoBehaviour)c, message, b); }
			}
		}

		/// <summary>
		/// Calls the script's method of that name, public or private, as Unity finds it; what it
		/// throws is printed and the frame goes on.
		/// </summary>
		static void Send(MonoBehaviour script, string message, Collider other){
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null){ return; }
			try{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { other });
			}catch(TargetInvocationException e){
				Report(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + script.GetType().Name + "." + message + " ()");
			}
		}
	}
}
