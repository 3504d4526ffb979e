// A plain stand-in for the Unity engine, which is not here: it draws nothing, runs no physics and no frame loop.
// Whoever plays Unity's part (examples/Drive, the tests) calls Start, Update and OnPress itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public bool active => gameObject.activeSelf;

		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
	}

	public class GameObject
	{
		static List<GameObject> made = new List<GameObject>();

		List<Component> components = new List<Component>();

		public string tag;

		public bool activeSelf = true;

		public GameObject(string tag)
		{
			// Unlike Unity, where this string is the object's name and the tag stays Untagged,
			// here it becomes the tag.
			this.tag = tag;
			made.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// Returns the newest match and counts inactive objects, while Unity searches only active
		/// ones.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => made.FindLast(o => o.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => made.FindAll(o => o.tag == tag).ToArray();
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 zero => new Vector3();

		public float sqrMagnitude => x * x + y * y + z * z;

		public void Normalize()
		{
			float length = MathF.Sqrt(sqrMagnitude);
			x /= length;
			y /= length;
			z /= length;
		}

		public static Vector3 operator *(Vector3 v, float f) => new Vector3 { x = v.x * f, y = v.y * f, z = v.z * f };
	}

	public static class Mathf
	{
		public static float Round(float f) => MathF.Round(f);
	}
}
