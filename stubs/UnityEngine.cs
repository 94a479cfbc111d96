// Stand-in for the Unity engine: the members the scripts call, and a frame loop.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;
	public static implicit operator bool(Object o) => o != null;

	/// <summary>
	/// Unlike Unity, the clone keeps the original's name without (Clone) and starts active whatever
	/// the original's state. It copies only that object's components, not its children.
	/// </summary>
	public static T Instantiate<T>(T original) where T : Component {
		var copy = new GameObject(original.gameObject.name);
		copy.components = original.gameObject.components.Select(c => { var clone = (Component)c.MemberwiseClone(); clone.gameObject = copy; return clone; }).ToList();
		return copy.GetComponent<T>();
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = [];
	public List<Component> components = [];
	public bool active = true;
	bool started;

	public GameObject(string name) { this.name = name; scene.Add(this); AddComponent<Transform>(); }
	public Transform transform => GetComponent<Transform>();
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);
	public void SendMessage(string methodName, params object[] args) {
		foreach (var b in components.OfType<MonoBehaviour>())
			b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
	}

	// Unity calls Main, then Start, before the scripts' first Update.
	public static void Frame(float deltaTime, KeyCode? key) {
		Time.deltaTime = deltaTime;
		Input.key = key;
		foreach (var g in scene.Where(g => g.active).ToArray()) {
			if (!g.started) { g.started = true; g.SendMessage("Main"); g.SendMessage("Start"); }
			// Update also reaches disabled behaviours here, which Unity skips.
			g.SendMessage("Update");
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Animation animation => GetComponent<Animation>();
	public Light light => GetComponent<Light>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	/// <summary>
	/// Inactive children are included here, while Unity's default leaves them out.
	/// </summary>
	public T[] GetComponentsInChildren<T>() => [.. gameObject.components.OfType<T>(), .. GameObject.scene.Where(g => g.transform.parent == transform).SelectMany(g => g.transform.GetComponentsInChildren<T>())];
}
public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.Identity;
	public Transform parent;
	public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
	public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(Angles.Rad(y), Angles.Rad(x), Angles.Rad(z));
	public void LookAt(Vector3 point) => rotation = Quaternion.LookRotation(point - position);
	public void RotateAround(Vector3 point, Vector3 axis, float angle) {
		var turn = Quaternion.CreateFromAxisAngle(axis, Angles.Rad(angle));
		position = point + Vector3.Transform(position - point, turn);
		rotation = turn * rotation;
	}
}

// Unity's Vector3 and Quaternion members; angles in degrees.
public static class Angles {
	internal static float Rad(float degrees) => degrees * MathF.PI / 180;

	extension(Vector3 v) {
		public float x => v.X;
		public float z => v.Z;
		public Vector3 normalized => Vector3.Normalize(v);
		public static Vector3 up => Vector3.UnitY;
		public static Vector3 Exclude(Vector3 excludeThis, Vector3 vector) => vector - excludeThis * Vector3.Dot(vector, excludeThis);
	}

	extension(Quaternion) {
		public static Quaternion LookRotation(Vector3 forward) => Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.X, forward.Z), -MathF.Asin(forward.Y / forward.Length()), 0);
		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta) {
			float angle = 2 * MathF.Acos(MathF.Min(MathF.Abs(Quaternion.Dot(from, to)), 1));
			return angle == 0 ? to : Quaternion.Slerp(from, to, MathF.Min(1, Rad(maxDegreesDelta) / angle));
		}
	}
}

public enum KeyCode { C, F, H, X, Z }
public static class Input {
	internal static KeyCode? key;
	public static bool GetKeyDown(KeyCode k) => key == k;
}
public static class Time { public static float deltaTime; }
public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	/// <summary>
	/// This stub never returns max, while Unity's float Range can return it.
	/// </summary>
	public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public enum Color { white, green, red }
public class Texture : Object { }
public class Light : Behaviour { public Color color; public Texture cookie; public float intensity = 1; }
public enum QueueMode { CompleteOthers }
public class Animation : Behaviour {
	public string playing, queued;
	public void CrossFade(string animation) => playing = animation;
	public void PlayQueued(string animation, QueueMode queue) => queued = animation;
	public void Stop() => playing = queued = null;
}
/// <summary>
/// Speed starts at 0 here, while Unity's Animator starts at 1.
/// </summary>
public class Animator : Behaviour { public float speed; }
public class AudioSource : Behaviour { }
public class ParticleSystem : Component { }
public class Rigidbody : Component { public bool isKinematic; }
public class Collider : Component { }
public class Collision { public ContactPoint[] contacts; public Collider collider; }
public struct ContactPoint { public Vector3 point, normal; }
/// <summary>
/// The type is ignored here: Unity adds the required component on AddComponent, but this stub adds
/// nothing.
/// </summary>
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
