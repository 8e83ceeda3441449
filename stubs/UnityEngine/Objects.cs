// Stand-in for the Unity engine, not the real engine: the objects and components the game's scripts
// call, each doing what the scripts rely on. Host.cs runs them frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A clone of the object with copies of its components; its scripts run from the next frame.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in source.components.Skip(1))
				clone.components.Add(component.CopyTo(clone));
			return clone;
		}

		/// <summary>The object leaves the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.destroyed.Add((GameObject)obj);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Host.objects.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GameObject gameObject { get { return this; } }

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		/// <summary>Adds a component by its class name, as the scripts add "AudioSource".</summary>
		public Component AddComponent(string className)
		{
			return Attach((Component)Activator.CreateInstance(typeof(Component).Assembly.GetType("UnityEngine." + className)));
		}

		/// <summary>Calls the named method on each of the object's scripts.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				Host.Call(script, methodName, value);
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if (copy is MonoBehaviour script)
				script.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Declares the messages src/gamelab.cs overrides. The host calls every message by its name through
	/// reflection, so scripts that hide these with their own methods get called as well.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public virtual void Start() { }
		public virtual void Update() { }
		public virtual void OnGUI() { }
		public virtual void Main() { }
		public virtual void OnCollisionEnter(Collision col) { }
		public virtual void OnTriggerEnter(Collider col) { }

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>A child's position is its parent's position plus its localPosition.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>The other side of a contact.</summary>
	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Texture : Object { }

	public class Sprite : Object { }

	public class GUISkin : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (clip != null)
				Host.Played.Add(clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip == null)
				throw new ArgumentNullException(nameof(clip));
			Host.Played.Add(clip.name);
		}
	}
}
