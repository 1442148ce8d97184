// Stand-in for the Unity engine: the value types the game's scripts call, and ray casts against
// the level's box colliders.
using System;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub, unlike Unity, which throws for an
		/// index outside 0 to 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length > 0 ? this * (1 / length) : this;
			}
		}

		public static Vector3 Cross(Vector3 a, Vector3 b){
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a){ return a * d; }

		public override string ToString(){
			return FormattableString.Invariant($"({x:0.0}, {y:0.0}, {z:0.0})");
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w){
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>
		/// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z){
			return About(new Vector3(0, 1, 0), y) * About(new Vector3(1, 0, 0), x) * About(new Vector3(0, 0, 1), z);
		}

		static Quaternion About(Vector3 axis, float degrees){
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b){
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v){
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public struct Ray {

		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction){
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public struct Rect {
		/// <summary>
		/// The stub keeps none of its arguments, unlike Unity's Rect, which stores position and
		/// size.
		/// </summary>
		public Rect(float x, float y, float width, float height){}
	}

	public struct Color {
		/// <summary>
		/// This gives a Color with no fields here, unlike Unity, whose magenta has full red, blue
		/// and alpha.
		/// </summary>
		public static Color magenta { get { return new Color(); } }
	}

	public static class Physics {

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo){
			return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>
		/// The nearest collider that the ray enters within maxDistance; a ray that starts inside
		/// a box does not hit that box.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance){
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			foreach(GameObject o in Engine.objects){
				Collider c = o.GetComponent<Collider>();
				if(c == null){ continue; }
				float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
				for(int i = 0; i < 3; i++){
					float low = c.transform.position[i] - c.size[i] / 2 - origin[i];
					float high = low + c.size[i];
					if(direction[i] == 0){
						if(low > 0 || high < 0){ leave = -1; }
						continue;
					}
					enter = Math.Max(enter, Math.Min(low / direction[i], high / direction[i]));
					leave = Math.Min(leave, Math.Max(low / direction[i], high / direction[i]));
				}
				if(enter > 0 && enter <= leave && enter <= maxDistance && (hitInfo.collider == null || enter < hitInfo.distance)){
					hitInfo.collider = c;
					hitInfo.distance = enter;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
