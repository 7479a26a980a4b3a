// Stand-in for the Unity engine: its scene of GameObjects and their components, and the frame
// loop that the host calls. Not Unity; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.layer = source.layer;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
				{
					((MonoBehaviour)clone).started = false;
				}
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject)
			{
				Engine.scene.Remove((GameObject)obj);
			}
		}
	}

	public class GameObject : Object
	{
		public int layer;
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Rigidbody2D rigidbody2D { get { return (Rigidbody2D)GetComponent(typeof(Rigidbody2D)); } }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.scene)
			{
				if (go.activeSelf && go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method, private ones too, on each of the object's scripts, with the value
		// when the method takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					behaviour.Send(methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public ParticleSystem particleSystem { get { return (ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem)); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Send(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
			}
		}
	}

	// A child's position follows its parent's; rotation and scale are its own.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}

	// The engine's loop, which the host runs a frame at a time.
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();

		// Start for each script not yet started, then Update, then OnGUI, over the objects live and
		// active as the frame begins; the mouse button's down and up last this one frame.
		public static void Frame()
		{
			GameObject[] live = scene.ToArray();
			foreach (GameObject go in live)
			{
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (go && go.activeSelf && behaviour != null && !behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start", null);
					}
				}
			}
			foreach (string message in new string[] { "Update", "OnGUI" })
			{
				foreach (GameObject go in live)
				{
					if (go && go.activeSelf)
					{
						go.SendMessage(message);
					}
				}
			}
			Input.leftButtonDown = false;
			Input.leftButtonUp = false;
		}
	}
}
