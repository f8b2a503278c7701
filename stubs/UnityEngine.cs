// A stand-in for the Unity engine: the members that the scripts, the example and the tests use.
using System;
using System.Collections.Generic;

namespace UnityEngine {
public struct Vector3 {
	public float x, y, z;
	public static Vector3 up = new Vector3 (0, 1, 0);
	public static Vector3 forward = new Vector3 (0, 0, 1);
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator * (Vector3 v, float d) => new Vector3 (v.x * d, v.y * d, v.z * d);
	public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
}

public class GameObject {
	public static List<GameObject> all = new List<GameObject> ();
	public string name;
	public bool activeSelf = true;
	public Transform transform;
	List<Component> components = new List<Component> ();

	public GameObject (string name) {
		this.name = name;
		all.Add (this);
		transform = AddComponent<Transform> ();
	}
	public static GameObject Find (string name) => all.Find (g => g.activeSelf && g.name == name);
	public AudioSource audio => GetComponent<AudioSource> ();
	public void SetActive (bool value) { activeSelf = value; }
	public T AddComponent<T> () where T : Component, new () => (T)Add (new T ());
	public T GetComponent<T> () where T : Component => components.Find (c => c is T) as T;
	internal Component Add (Component c) { c.gameObject = this; components.Add (c); return c; }
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
}

public class MonoBehaviour : Component {
	public static void print (object message) { Console.WriteLine (message); }
	public static T Instantiate<T> (T original, Vector3 position, Vector3 rotation) where T : Component {
		GameObject g = new GameObject (original.name + "(Clone)");
		g.transform.position = position;
		g.transform.rotation = rotation;
		// Unity copies the whole original with every component and field value; this stub gives
		// the clone only a fresh, default-valued instance of the original's type beside its
		// Transform.
		return (T)g.Add ((Component)Activator.CreateInstance (original.GetType ()));
	}
}

public class Transform : Component {
	// Euler angles in degrees, applied about z, x, then y.
	public Vector3 position, rotation, localScale = new Vector3 (1, 1, 1);
	public Vector3 TransformDirection (Vector3 v) {
		Turn (ref v.x, ref v.y, rotation.z);
		Turn (ref v.y, ref v.z, rotation.x);
		Turn (ref v.z, ref v.x, rotation.y);
		return v;
	}
	static void Turn (ref float a, ref float b, float degrees) {
		double r = degrees * Math.PI / 180, c = Math.Cos (r), s = Math.Sin (r), a0 = a;
		a = (float)(a0 * c - b * s);
		b = (float)(a0 * s + b * c);
	}
	public void Rotate (Vector3 e) { rotation.x += e.x; rotation.y += e.y; rotation.z += e.z; }
}

public class Rigidbody : Component { public Vector3 velocity; }

/// <summary>
/// isPlaying stays true after Play, while Unity's drops back when the clip ends.
/// </summary>
public class AudioSource : Component { public bool isPlaying; public void Play () { isPlaying = true; } }

public class Collider : Component {}

public struct RaycastHit { public Collider collider; }

/// <summary>
/// Set by hand here; Unity's is read-only and advanced by the engine.
/// </summary>
public static class Time { public static float time; }

public static class Physics {
	// The nearest active Collider (radius 0.5 ball) that the ray (d of length 1) enters from outside within maxDistance.
	public static bool Raycast (Vector3 o, Vector3 d, out RaycastHit hit, float maxDistance) {
		hit = new RaycastHit ();
		foreach (GameObject g in GameObject.all) {
			Vector3 p = g.transform.position;
			double x = o.x - p.x, y = o.y - p.y, z = o.z - p.z;
			double b = x * d.x + y * d.y + z * d.z, m = x * x + y * y + z * z - 0.25;
			double t = -b - Math.Sqrt (b * b - m);
			if (g.GetComponent<Collider> () is Collider c && g.activeSelf && m > 0 && t >= 0 && t <= maxDistance) {
				maxDistance = (float)t;
				hit.collider = c;
			}
		}
		return hit.collider != null;
	}
}
}
