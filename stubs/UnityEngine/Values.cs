// Stand-in for Unity's UnityEngine (the host engine, which can't be had here): values, GUI and the
// static services the game's scripts call, with only the members they use.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return (float)Math.Sqrt(Dot(d, d)); }
		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString() { return "(" + Engine.Text(x) + ", " + Engine.Text(y) + ", " + Engine.Text(z) + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>A turn of angle degrees about axis.</summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var half = angle * Math.PI / 360;
			var unit = axis * (float)(Math.Sin(half) / Math.Sqrt(Vector3.Dot(axis, axis)));
			return new Quaternion(unit.x, unit.y, unit.z, (float)Math.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }

		/// <summary>
		/// Green, gray and white print by name, and other colours as four numbers with up to two
		/// decimals; Unity prints every colour as RGBA with three decimals.
		/// </summary>
		public override string ToString()
		{
			if (Equals(green)) return "green";
			if (Equals(gray)) return "gray";
			if (Equals(white)) return "white";
			return "(" + Engine.Text(r) + ", " + Engine.Text(g) + ", " + Engine.Text(b) + ", " + Engine.Text(a) + ")";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

		public override string ToString()
		{
			return "(" + Engine.Text(x) + ", " + Engine.Text(y) + ", " + Engine.Text(width) + ", " + Engine.Text(height) + ")";
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>min included, max left out; with min above max, a value above max up to min.</summary>
		public static int Range(int min, int max)
		{
			if (min <= max) return min == max ? min : source.Next(min, max);
			return max + 1 + source.Next(min - max);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>The event OnGUI runs for: the stand-in calls OnGUI once a frame, to repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public enum EventType { Repaint }

	public enum KeyCode { Escape = 27, O = 111, T = 116 }

	/// <summary>Reads the input the driver set for this frame.</summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.KeysDown.Contains(key); }
		/// <summary>
		/// Any button other than 0 reads as not held here, unlike Unity, which also reads the right
		/// and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.MouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.MouseUp; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return values.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		/// <summary>Clears the scene and has it built again at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.LevelToLoad = index; }

		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Report("quit");
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log " + message); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768, unlike Unity, which reports the actual window size.
		/// </summary>
		public static int width = 1024, height = 768;
		public static bool showCursor = true, lockCursor;
	}

	public class Texture : Object { }

	/// <summary>A named blank placeholder.</summary>
	public class Texture2D : Texture { }

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		/// <summary>
		/// Each read gives a fresh style that carries only the skin's name, so GUI.Label reports
		/// the skin's name; Unity returns the style stored in the skin.
		/// </summary>
		public GUIStyle label { get { return new GUIStyle { name = name }; } }
		public GUIStyle button { get { return new GUIStyle { name = name }; } }
	}

	/// <summary>Reported, not drawn: each call shows in the frame's list; a button is pressed when
	/// its rect holds the frame's click point.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Drawn.Add("label \"" + text + "\" " + style.name + " " + position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Drawn.Add("texture " + image.name + " " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Drawn.Add("button \"" + text + "\" " + position);
			return Engine.Click.HasValue && position.Contains(Engine.Click.Value.x, Engine.Click.Value.y);
		}
	}
}
