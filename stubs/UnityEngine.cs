// A stand-in for the Unity engine: no physics, rendering or real sound (the console is its speaker).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2 (float x, float y) {
	public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
}

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + new Vector3 (-b.x, -b.y, -b.z);
}

public class Object {
	public string name;
	/// <summary>
	/// Removes the object at once, unlike Unity, which destroys it after the current frame.
	/// </summary>
	public static void Destroy (GameObject obj) => GameObject.scene.Remove (obj);
	public static void DontDestroyOnLoad (GameObject obj) => obj.kept = true;
	public static T FindObjectOfType<T> () => GameObject.scene.SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
	public static implicit operator bool (Object o) => o is Component c ? c.gameObject : o is GameObject g ? GameObject.scene.Contains (g) : o != null;
}

public class GameObject : Object {
	public static List<GameObject> scene = new ();
	internal List<Component> components = new ();
	internal bool kept;
	public string tag;
	public Transform transform = new ();
	public GameObject (string name) { this.name = name; scene.Add (this); }
	public T AddComponent<T> () where T : Component, new () {
		T c = new T { gameObject = this };
		components.Add (c);
		c.Receive ("Awake");
		return c;
	}
	public void SendMessage (string methodName, object value = null) => components.ForEach (c => c.Receive (methodName, value));
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D> ();
	public AudioSource audio => GetComponent<AudioSource> ();
	public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();
	internal void Receive (string methodName, object value = null) {
		MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
	}
}

public class MonoBehaviour : Component {
	public static void print (object message) => Debug.Log (message);
}

public class Transform { public Vector3 position; }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class SpriteRenderer : Component { public Sprite sprite; }
public class Sprite : Object { }
public class AudioClip : Object { }
public class Collision2D { }
public class Collider2D { }

public class AudioSource : Component {
	public AudioClip clip;
	/// <summary>
	/// Never goes back to false here, unlike Unity, where it turns false when the clip ends.
	/// </summary>
	public bool isPlaying;
	public void Play () { isPlaying = true; Debug.Log ("Playing " + clip.name); }
	public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Debug.Log ("Playing " + clip.name + " at " + position);
}

public static class Input {
	public static Vector3 mousePosition;
	public static int buttonDown = -1;
	/// <summary>
	/// True on every call while buttonDown matches, unlike Unity, which reports a press for one
	/// frame only.
	/// </summary>
	public static bool GetMouseButtonDown (int button) => button == buttonDown;
}

public static class Screen { public static int width = 800; }
public static class Mathf { public static float Clamp (float value, float min, float max) => System.Math.Clamp (value, min, max); }
public static class Random { public static float Range (float min, float max) => min + System.Random.Shared.NextSingle () * (max - min); }
public static class Debug { public static void Log (object message) => System.Console.WriteLine (message); }

public static class Application {
	public static string[] levels;
	public static int loadedLevel;
	public static bool quitRequested;
	public static void LoadLevel (string name) => LoadLevel (System.Array.IndexOf (levels, name));
	public static void LoadLevel (int index) {
		loadedLevel = index;
		Debug.Log ("Loaded level " + levels [index]);
		// Takes effect at once here, whereas Unity loads the level after the current frame.
		GameObject.scene.RemoveAll (g => !g.kept);
	}
	public static void Quit () => quitRequested = true;
}
