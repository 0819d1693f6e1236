// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
// Transform keeps a position and a heading; Rotate turns about the vertical axis only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute {}

	public class Object
	{
		/// <summary>
		/// Only null gives false here; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) => o is not null;
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		// Calls the named method, private ones included, on each component that has one.
		public void SendMessage (string methodName, object value = null)
		{
			// A message that no component handles passes silently here; Unity by default logs an
			// error.
			foreach (var c in components) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {}

	public class Transform
	{
		public Vector3 position;
		float heading;

		// Moves along the object's own heading.
		public void Translate (Vector3 v)
		{
			double r = heading * Math.PI / 180, sin = Math.Sin (r), cos = Math.Cos (r);
			position = new Vector3 (position.x + (float)(v.x * cos + v.z * sin), position.y + v.y, position.z + (float)(v.z * cos - v.x * sin));
		}
		public void Rotate (float x, float y, float z) => heading += y;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static float Distance (Vector3 a, Vector3 b) => MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Vector4 operator * (Vector4 a, float d) => new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d);
	}

	public static class Mathf
	{
		public static float Repeat (float t, float length) => t - MathF.Floor (t / length) * length;
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		/// <summary>
		/// Never 1 here, since NextDouble excludes it; Unity's value can be 1.
		/// </summary>
		public static float value => (float)random.NextDouble ();
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Application
	{
		// The level asked for this frame, -1 when none.
		public static int levelToLoad = -1;
		/// <summary>
		/// Only records the index; Unity loads the level.
		/// </summary>
		public static void LoadLevel (int index) => levelToLoad = index;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint {}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class Material : Object
	{
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4> ();
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public Vector4 GetVector (string name) => vectors.GetValueOrDefault (name);
		public float GetFloat (string name) => floats.GetValueOrDefault (name);
		public void SetVector (string name, Vector4 value) => vectors [name] = value;
		public void SetFloat (string name, float value) => floats [name] = value;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
