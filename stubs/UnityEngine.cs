// Stand-in for the Unity engine, which is not here: called members and the frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion { public static Quaternion identity; }

public static class Time { public static float time, deltaTime; }

public static class Random
{
	public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class PlayerPrefs
{
	static readonly Dictionary<string, int> ints = new();
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public class Object
{
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		// Unity names the clone with "(Clone)" appended; this stub keeps the original name.
		var clone = new GameObject(original.name);
		clone.components = original.components.Select(c => c.CloneTo(clone)).ToList();
		clone.transform.position = position;
		GameObject.scene.Add(clone);
		return clone;
	}

	public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;
}

public class GameObject : Object
{
	public static List<GameObject> scene = new();
	public string name;
	internal List<Component> components = new();
	internal float? destroyAt;
	bool started;

	public GameObject(string name) { this.name = name; AddComponent<Transform>(); }
	public Transform transform => GetComponent<Transform>();
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => scene.Find(o => o.name == name);
	/// <summary>
	/// With no delay, Destroy makes == null true at once here, whereas Unity keeps the object alive
	/// until the current frame ends.
	/// </summary>
	public static bool operator ==(GameObject a, GameObject b) => ReferenceEquals(a?.destroyAt <= Time.time ? null : a, b?.destroyAt <= Time.time ? null : b);
	public static bool operator !=(GameObject a, GameObject b) => !(a == b);

	public void SendMessage(string methodName, params object[] value)
	{
		// A method that no component has is skipped silently, whereas Unity's SendMessage logs an
		// error by default.
		foreach (var c in components)
			c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
	}

	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (var o in scene.ToList())
		{
			if (!o.started) o.SendMessage("Start");
			o.started = true;
			o.SendMessage("Update");
		}
		scene.RemoveAll(o => o.destroyAt <= Time.time);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	internal Component CloneTo(GameObject o) { var c = (Component)MemberwiseClone(); c.gameObject = o; return c; }
}

public class Transform : Component
{
	public Vector3 position;
	public Transform parent;
	public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
	public void Translate(Vector3 translation) => Translate(translation.x, translation.y, translation.z);
}

public class MonoBehaviour : Component { }

public class Collider : Component { }
