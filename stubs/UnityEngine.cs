// A plain stand-in for the Unity engine: only the members that the scripts and their host call. No renderer:
// GUI prints to the console, the first button a click lies in takes it. No level geometry: a ray meets nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Object {
	/// <summary>
	/// Only null counts as false here, while Unity also gives false for a destroyed object.
	/// </summary>
	public static implicit operator bool(Object o) => o is not null;
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	private List<Component> components = new();
	public Transform transform;

	public GameObject() {
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public Component AddComponent(Type type) {
		Component c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

	public void SendMessage(string methodName, object value = null) {
		foreach (Component c in components) {
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
}

public class MonoBehaviour : Component {}
public class Collider : Component {}
public class GUISkin : Object {}
public class Texture2D : Object {}

public class Camera : Component {
	/// <summary>
	/// Returns the first camera in scene order, whatever its tag, whereas Unity's Camera.main wants
	/// the MainCamera tag.
	/// </summary>
	public static Camera main => GameObject.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;

	public void Rotate(Vector3 eulers) {
		float d = MathF.PI / 180;
		rotation.q *= N.Quaternion.CreateFromYawPitchRoll(eulers.y * d, eulers.x * d, eulers.z * d);
	}

	public Vector3 TransformDirection(Vector3 direction) {
		N.Vector3 v = N.Vector3.Transform(new N.Vector3(direction.x, direction.y, direction.z), rotation.q);
		return new Vector3(v.X, v.Y, v.Z);
	}
}

public enum ForceMode { VelocityChange }

public class Rigidbody : Component {
	public bool useGravity = true, isKinematic;
	public Vector3 velocity, angularVelocity;
	public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

	public void WakeUp() {}
	public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	public void AddTorque(Vector3 torque, ForceMode mode) => angularVelocity += torque;
}

public struct RaycastHit {
	public float distance;
}

public static class Physics {
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = default;
		return false;
	}

	/// <summary>
	/// Only gravity and velocity are integrated here: no collisions, drag or mass, and
	/// angularVelocity never turns the body, unlike Unity's physics.
	/// </summary>
	public static void Simulate(float step) {
		foreach (GameObject g in GameObject.scene) {
			Rigidbody body = g.GetComponent<Rigidbody>();
			if (!body || body.isKinematic) continue;
			if (body.useGravity) body.velocity.y -= 9.81f * step;
			body.transform.position += body.velocity * step;
		}
	}
}

public record struct Vector3(float x, float y, float z) {
	public static Vector3 zero => default;
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 right => new(1, 0, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion {
	internal N.Quaternion q;

	public static Quaternion identity => new() { q = N.Quaternion.Identity };
	public override string ToString() => $"({q.X:F4}, {q.Y:F4}, {q.Z:F4}, {q.W:F4})";
}

public record struct Rect(float x, float y, float width, float height);

public class GUIStyleState {
	public Texture2D background;
}

public class GUIStyle {
	public GUIStyleState normal = new();

	/// <summary>
	/// The style name is ignored, while Unity looks the name up in the current skin.
	/// </summary>
	public static implicit operator GUIStyle(string styleName) => new();
}

public static class GUI {
	public static GUISkin skin;

	public static bool Button(Rect r, string text) {
		Console.WriteLine($"[{text}] {r}");
		bool pressed = Input.click is { } c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		if (pressed) Input.click = null;
		return pressed;
	}

	public static void Label(Rect position, string text, GUIStyle style) {
		if (text != "") Console.WriteLine($"{text} {position}");
	}
}

public enum KeyCode { Escape }

public static class Input {
	public static Dictionary<string, float> axes = new();
	public static KeyCode? keyDown;
	public static Vector3? click;

	public static void ResetInputAxes() {
		axes.Clear();
		keyDown = null;
		click = null;
	}

	public static bool GetKeyDown(KeyCode key) => keyDown == key;
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
}

public enum RuntimePlatform { WindowsPlayer, WindowsWebPlayer, OSXWebPlayer }

public static class Application {
	public static RuntimePlatform platform;
	public static string loadedLevelName;
	public static bool quitCalled;

	/// <summary>
	/// Only records the name, so the caller must rebuild the scene, while Unity loads the scene
	/// itself.
	/// </summary>
	public static void LoadLevel(string name) => loadedLevelName = name;
	public static void Quit() => quitCalled = true;
}

public static class Screen {
	public static int width = 1024, height = 768;
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}
