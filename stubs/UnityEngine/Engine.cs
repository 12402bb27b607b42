// Stand-in for the game engine, not the engine: the scene's objects and components, the calls the
// engine makes to scripts (Awake, Start, FixedUpdate, Update, coroutines) and a plain physics step.
// The host builds the scenes and advances frames with Engine.Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}

		/// <summary>Takes a GameObject, with its children, out of the scene at once.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			go.transform.parent = null;
			Engine.objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
		}

		/// <summary>Copies a GameObject with its children and their components' field values, moved so
		/// that the copy stands at position; the copy's scripts wake in the next frame.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject go = (GameObject)(Object)original;
			GameObject copy = go.Copy(null, position - go.transform.position);
			copy.name = go.name + "(Clone)";
			return (T)(Object)copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>Calls methodName on every script of this object, as the engine does for
		/// OnTriggerEnter.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				script.Call(methodName, value);
		}

		internal GameObject Copy(Transform parent, Vector3 offset)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.position = transform.position + offset;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.parent = parent;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)component.Clone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.stage = 0;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform, offset);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>Position is in world space and is not carried to the children.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		internal List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Rotate(float x, float y, float z)
		{
			eulerAngles = eulerAngles + new Vector3(x, y, z);
		}

		public void Rotate(Vector3 angles)
		{
			Rotate(angles.x, angles.y, angles.z);
		}

		/// <summary>Moves along relativeTo's axes: its rotation about z, then x, then y.</summary>
		public void Translate(float x, float y, float z, Transform relativeTo)
		{
			Vector3 r = relativeTo.eulerAngles * (float)(System.Math.PI / 180);
			float cz = (float)System.Math.Cos(r.z), sz = (float)System.Math.Sin(r.z);
			float cx = (float)System.Math.Cos(r.x), sx = (float)System.Math.Sin(r.x);
			float cy = (float)System.Math.Cos(r.y), sy = (float)System.Math.Sin(r.y);
			float ax = x * cz - y * sz, ay = x * sz + y * cz;
			float by = ay * cx - z * sx, bz = ay * sx + z * cx;
			position = position + new Vector3(ax * cy + bz * sy, by, bz * cy - ax * sy);
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>0 until Awake, 1 until Start, then 2.</summary>
		internal int stage;

		/// <summary>Runs the named IEnumerator method at once up to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Run(this, (IEnumerator)Call(methodName, null));
		}

		internal object Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>The host's side of the stand-in: the live objects and the frame step.</summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static float time;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
				routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
				return false;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		/// <summary>Ends every object of the scene and its coroutines.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			routines.Clear();
		}

		/// <summary>Advances one frame of the given seconds: Awake for scripts new to the scene, then
		/// Start, then (while time runs) FixedUpdate and the physics step, Update, and the coroutines
		/// that are due.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Each("Awake", 0);
			Each("Start", 1);
			if (Time.deltaTime > 0)
			{
				Each("FixedUpdate", 2);
				foreach (Rigidbody body in objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
					body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			Each("Update", 2);
			foreach (Routine routine in routines.ToArray())
			{
				GameObject owner = routine.owner.gameObject;
				if (owner.destroyed || !owner.activeSelf || (time >= routine.resumeAt && !Advance(routine)))
					routines.Remove(routine);
			}
		}

		static void Each(string method, int stage)
		{
			foreach (MonoBehaviour script in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
			{
				if (script.stage != stage || script.gameObject.destroyed || !script.gameObject.activeSelf)
					continue;
				if (stage < 2)
					script.stage++;
				script.Call(method, null);
			}
		}
	}
}
