// Stand-in for Unity's own part (the host engine, which can't be had here): the frame loop that Unity
// runs for the scripts, the input a driver sets for a frame, and reports in place of the renderer and
// the sound device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of one frame; Time.deltaTime is this times Time.timeScale.</summary>
		public const float Step = 0.02f;
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static readonly List<GameObject> Scene = new List<GameObject>();
		/// <summary>Sounds, animations, objects made or destroyed, scene loads and log lines, as they happen.</summary>
		public static readonly List<string> Reports = new List<string>();
		/// <summary>The GUI labels, textures and buttons of the last frame.</summary>
		public static readonly List<string> Drawn = new List<string>();
		/// <summary>Builds a scene by its index, for Application.LoadLevel.</summary>
		public static Action<int> BuildScene;

		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		public static bool MouseHeld, MouseUp, QuitRequested;
		public static (float x, float y)? Click;

		internal static int? LevelToLoad;
		internal static float AudioTime;
		internal static readonly List<AudioSource> Played = new List<AudioSource>();
		static readonly List<(GameObject target, string message, object argument)> queued = new List<(GameObject, string, object)>();

		/// <summary>Takes a prefab out of the scene, children included.</summary>
		public static void MakePrefab(GameObject prefab)
		{
			Scene.Remove(prefab);
			foreach (var child in prefab.transform.children) MakePrefab(child.gameObject);
		}

		/// <summary>Queues a mouse or trigger message for the scripts on target in the next frame.</summary>
		public static void Send(GameObject target, string message, object argument = null)
		{
			queued.Add((target, message, argument));
		}

		public static void Load(int level)
		{
			Scene.Clear();
			BuildScene(level);
			Report("load scene " + level);
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			if (!AudioListener.pause) AudioTime += Step;
			StartNew();
			var events = queued.ToArray();
			queued.Clear();
			foreach (var (target, message, argument) in events)
				if (target.activeInHierarchy)
					foreach (var script in target.components.OfType<MonoBehaviour>().ToArray()) Call(script, message, argument);
			StartNew();
			foreach (var script in Running()) Call(script, "Update", null);
			Drawn.Clear();
			foreach (var script in Running()) Call(script, "OnGUI", null);
			foreach (var go in Scene.ToArray())
			{
				if (go.destroyed) Scene.Remove(go);
				else if (go.activeInHierarchy)
					foreach (var animation in go.components.OfType<Animation>())
						if (animation.playing != animation.shown)
						{
							animation.shown = animation.playing;
							Report("animation " + animation.playing + " on " + go.name);
						}
			}
			if (LevelToLoad.HasValue)
			{
				var level = LevelToLoad.Value;
				LevelToLoad = null;
				Load(level);
			}
			KeysDown.Clear();
			MouseUp = false;
			Click = null;
		}

		/// <summary>The active objects that have a Renderer, with its colour.</summary>
		public static IEnumerable<string> Seen()
		{
			return Scene.Where(go => go.activeInHierarchy && go.GetComponent<Renderer>() != null)
				.Select(go => go.name + " " + go.GetComponent<Renderer>().material.color);
		}

		public static void Report(string line) { Reports.Add(line); }

		internal static string Text(float value) { return (value + 0f).ToString("0.##", CultureInfo.InvariantCulture); }

		internal static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(parent == null ? source.name + "(Clone)" : source.name)
				{ tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				var copy = component.Copy();
				copy.gameObject = go;
				if (copy is MonoBehaviour script) script.started = false;
				go.components.Add(copy);
				map[component] = copy;
			}
			foreach (var child in source.transform.children.ToArray()) Copy(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>The scene's scripts as they are now; objects made while these run wait for the next pass.</summary>
		static MonoBehaviour[] Scripts()
		{
			return Scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Live(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Scripts().Where(script => script.started && Live(script));
		}

		/// <summary>Start, once, for every enabled script on an active object that has not started.</summary>
		static void StartNew()
		{
			foreach (var script in Scripts())
				if (!script.started && Live(script))
				{
					script.started = true;
					Call(script, "Start", null);
				}
		}

		/// <summary>Calls a message by name, like Unity, private methods included.</summary>
		static void Call(MonoBehaviour script, string message, object argument)
		{
			var method = script.GetType().GetMethod(message, Members & ~BindingFlags.DeclaredOnly);
			if (method == null) return;
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			finally
			{
				foreach (var source in Played)
					Report("sound " + (source.clip == null ? "none" : source.clip.name) + " " + Text(source.volume) + " on " + source.gameObject.name
						+ (AudioListener.pause ? " (paused)" : AudioListener.volume == 0 ? " (muted)" : ""));
				Played.Clear();
			}
		}
	}
}
