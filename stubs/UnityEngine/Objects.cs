// Stand-in for Unity's UnityEngine (the host engine, which can't be had here): scene objects and the
// components the game's scripts call, with only the members they use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies a GameObject with its children and components into the scene, pointing
		/// references inside the copied hierarchy at the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Engine.Copy((GameObject)original, null, map);
			foreach (var value in map.Values)
				if (value is Component component && !(value is Transform))
					for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
						foreach (var field in type.GetFields(Engine.Members))
							if (field.GetValue(component) is Object target && map.TryGetValue(target, out var mapped))
								field.SetValue(component, mapped);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Report("made " + copy.name);
			return copy;
		}

		/// <summary>Takes the object and its children out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			var go = (GameObject)obj;
			go.MarkDestroyed();
			Engine.Report("destroyed " + go.name);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public readonly Transform transform;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new GameObject joins the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found) return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>The first active scene object with the tag.</summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.Scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (var child in transform.children) child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	/// <summary>Position and turn, relative to a parent, so that a child moves and turns with it.</summary>
	public sealed class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The first enabled Camera on an active object tagged MainCamera that is not being
		/// destroyed.</summary>
		public static Camera main
		{
			get
			{
				var go = Engine.Scene.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && !o.destroyed
					&& o.GetComponent<Camera>() != null && o.GetComponent<Camera>().enabled);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public static Camera mainCamera { get { return main; } }
	}

	public class Collider : Component { }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	/// <summary>Reported, not animated: the name last played shows at the end of the frame.</summary>
	public sealed class Animation : Behaviour
	{
		internal string playing, shown;

		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation) { playing = animation; }
	}

	/// <summary>Reported, not heard: each Play shows with its clip and volume.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		float startedAt;

		public void Play()
		{
			playing = true;
			startedAt = Engine.AudioTime;
			Engine.Played.Add(this);
		}

		public void Stop() { playing = false; }

		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Engine.AudioTime - startedAt < clip.length); }
		}
	}

	/// <summary>A named blank placeholder of the given length in seconds.</summary>
	public sealed class AudioClip : Object
	{
		public float length;
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}
}
