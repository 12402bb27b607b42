// Stand-in for the game engine, not the engine: its value types, assets, plain components and
// static services, with only the members that src/ and the example use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Texture : Object { }
	public class Font : Object { }
	public class Mesh : Object { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		/// <summary>Set by Play, so the host can see that it was called.</summary>
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Light : Component
	{
		public float intensity = 1;
		public float shadowStrength = 1;
	}

	public class Camera : Component
	{
		public DepthTextureMode depthTextureMode;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class Collider : Component { }

	/// <summary>Mass 1 and no collisions; Engine.Step moves its object by its velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
		}
	}

	public enum ForceMode { Force, Impulse }
	public enum DepthTextureMode { None, Depth }
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	[AttributeUsage(AttributeTargets.Class)]
	public class SelectionBaseAttribute : Attribute { }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return f < 0 ? -f : f;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		/// <summary>Set by the host, as the keys and the device's tilt would.</summary>
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	/// <summary>A key-value store in memory; a missing key reads as 0.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) ? (float)v : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		/// <summary>Set by the host: builds the named scene's objects.</summary>
		public static Action<string> buildScene;
		public static bool quitCalled;

		/// <summary>Ends the current scene's objects and has the host build the named one.</summary>
		public static void LoadLevel(string name)
		{
			Engine.Clear();
			loadedLevelName = name;
			if (buildScene != null)
				buildScene(name);
		}

		public static void Quit()
		{
			quitCalled = true;
		}
	}
}
