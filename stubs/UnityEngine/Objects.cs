// Stand-in for the Unity engine: the objects and components that the game's scripts call, and
// nothing more. Animation, sound and light are not rebuilt: they report what they are told.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		/// <summary>
		/// The object leaves the level at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj){
			if(obj != null && !obj.destroyed && !Engine.doomed.Contains(obj)){
				Engine.doomed.Add(obj);
			}
		}

		/// <summary>
		/// A new object in the level with the original's name, tag and components (their field
		/// values copied); its scripts get Start in their first frame.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.components.Clear();
			foreach(Component c in source.components){
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				k.started = false;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Report("spawned " + copy.name + " at " + position);
			return copy;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component c in components){
				if(c is T){ return (T)c; }
			}
			return null;
		}

		public static GameObject FindWithTag(string tag){
			return Engine.objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void Rotate(float xAngle, float yAngle, float zAngle){
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	/// <summary>
	/// A box of size centred on its object.
	/// </summary>
	public class Collider : Component {

		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other){
			Vector3 d = transform.position - other.transform.position;
			for(int i = 0; i < 3; i++){
				if(Math.Abs(d[i]) * 2 >= size[i] + other.size[i]){ return false; }
			}
			return true;
		}
	}

	public class Animation : Component {

		string playing;

		public void Play(string animation){
			if(animation != playing){
				playing = animation;
				Engine.Report(gameObject.name + " plays " + animation);
			}
		}

		public void Stop(){
			playing = null;
			Engine.Report(gameObject.name + " stops its animation");
		}
	}

	public class AudioSource : Component {

		float currentVolume = 1;

		public float volume {
			get { return currentVolume; }
			set {
				if(value != currentVolume){
					currentVolume = value;
					Engine.Report(gameObject.name + " volume " + value);
				}
			}
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position){
			Engine.Report("clip " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume){
			PlayClipAtPoint(clip, position);
		}
	}

	public class Light : Component {
		public float range;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Camera : Component {

		/// <summary>
		/// A ray from the camera through the screen point, with a 60-degree vertical view; the
		/// screen's centre is straight ahead.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position){
			float perPixel = (float)Math.Tan(Math.PI / 6) * 2 / Screen.height;
			Vector3 local = new Vector3((position.x - Screen.width / 2f) * perPixel, (position.y - Screen.height / 2f) * perPixel, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class AudioClip : Object {}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class Font : Object {}
}
