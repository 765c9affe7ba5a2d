// A plain stand-in for the Unity engine, written from the scripts' and the start's calls.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	public static GameObject Instantiate(GameObject original, Vector3 position = default, Quaternion rotation = default){
		var copy = new GameObject(original.name){ tag = original.tag };
		copy.transform.position = position;
		foreach(var c in original.components)
			copy.Add((Component)c.MemberwiseClone());
		return copy;
	}
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	public List<Component> components = new();
	public Transform transform = new();
	public string tag;
	public bool activeSelf = true;

	public GameObject(string name){
		this.name = name;
		scene.Add(this);
	}

	public void SetActive(bool value) => activeSelf = value;
	/// <summary>
	/// Unlike Unity, which finds only active objects, this also returns inactive ones, matching
	/// only the last path segment.
	/// </summary>
	public static GameObject Find(string path) => scene.Find(o => o.name == path.Split('/')[^1]);
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Searches only this object, while Unity also searches its children.
	/// </summary>
	public T GetComponentInChildren<T>() => GetComponent<T>();

	public T AddComponent<T>() where T : Component, new() => Add(new T());

	internal T Add<T>(T c) where T : Component {
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	/// <summary>
	/// A message with no receiver is silently dropped here; Unity by default logs an error.
	/// </summary>
	public void SendMessage(string method, object value = null){
		foreach(var c in components){
			var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(c, m.GetParameters().Length > 0 ? new[]{ value } : null);
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
}

public class MonoBehaviour : Component {
	public static void print(object message) => Console.Error.WriteLine(message);
}

public class Collider : Component {}

public class Transform {
	public Vector3 position, localScale = Vector3.One, forward = Vector3.UnitZ;
	public Quaternion rotation;
	public Transform parent;
	public Vector3 InverseTransformPoint(Vector3 point) => point - position;
}

public class Camera : Component {
	public static Camera main;
	public float fieldOfView = 60;
	public Ray ScreenPointToRay(Vector3 point) => new Ray(ScreenToWorldPoint(point), transform.forward);
	public Vector3 WorldToScreenPoint(Vector3 point) => point - transform.position;
	public Vector3 ScreenToWorldPoint(Vector3 point) => point + transform.position;
}

public record struct Ray(Vector3 origin, Vector3 direction);

public record struct RaycastHit(Collider collider);

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance){
		hit = default;
		foreach(var o in GameObject.scene){
			float along = Vector3.Dot(o.transform.position - ray.origin, ray.direction);
			if(o.activeSelf && along > 0 && along <= distance && Vector3.Distance(ray.origin + ray.direction * along, o.transform.position) <= 0.5f && o.GetComponent<Collider>() is Collider c){
				hit.collider = c;
				distance = along;
			}
		}
		return hit.collider != null;
	}
}

public static class Vector3Unity {
	extension(Vector3){
		public static Vector3 one => Vector3.One;
		public static float Angle(Vector3 a, Vector3 b) => MathF.Acos(Math.Clamp(Vector3.Dot(Vector3.Normalize(a), Vector3.Normalize(b)), -1, 1)) * 180 / MathF.PI;
	}
}

public struct Quaternion {}

public static class Time {
	public static float time, timeScale = 1;
}

public static class Mathf {
	public static int FloorToInt(float f) => (int)MathF.Floor(f);
}

public static class Input {
	public static bool click;
	public static Vector3 mousePosition;
	public static bool GetMouseButtonDown(int button) => click && button == 0;
}

public static class Screen {
	public static bool lockCursor;
}

public static class Application {
	public static object loadedLevel;
	/// <summary>
	/// Only records the level, which Unity would load; the scene is left as is.
	/// </summary>
	public static void LoadLevel(string name) => loadedLevel = name;
	public static void LoadLevel(int index) => loadedLevel = index;
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}
