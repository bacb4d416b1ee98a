// Scene 0 as Unity loads it: the objects, components and inspector values that the scripts expect,
// made in code. Textures, skins and audio clips are named blank placeholders.
using UnityEngine;

public static class Scene0
{
	/// <summary>The first ball prefab, for a ball the commands drop before any throw.</summary>
	public static GameObject BallPrefab;

	/// <summary>
	/// Ignores level, so any index that Application.LoadLevel asks for rebuilds this same scene;
	/// Engine.Load clears the scene before calling this.
	/// </summary>
	public static void Build(int level)
	{
		// Made before PlayerCamera, so Camera.main, which takes the first match in scene order,
		// returns this camera while it is active and enabled.
		var menuCamera = Make("MenuCamera", "MainCamera", null);
		menuCamera.AddComponent<Camera>();
		var sounds = menuCamera.AddComponent<SoundManager>();
		sounds.channelCount = 2;
		sounds.clips = Clips("click", "volver");

		var hud = Make("HUD", "Hud", null);
		var hudScript = Placeholders(hud.AddComponent<HUD>());
		hudScript.scoreboard = Make("scoreboard", null, null);
		hudScript.scoreboard.AddComponent<Score>().hud = hud;
		hudScript.saha1 = Court("saha1", true);
		hudScript.saha2 = Court("saha2", false);
		hudScript.saha3 = Court("saha3", false);

		// The two-point zone, shared by both hoops.
		var zone = Make("zone", null, null);
		zone.AddComponent<Collider>();
		zone.AddComponent<Limitation>();
		Hoop(1, new Vector3(49.5f, 5, -18.1f), hud, hudScript.scoreboard, zone);
		Hoop(2, new Vector3(49.5f, 5, 40), hud, hudScript.scoreboard, zone);
		var ballReturn = Make("BallReturn", null, null);
		ballReturn.AddComponent<Collider>();
		ballReturn.AddComponent<PickUpBall>().hud = hud;

		var player = Make("Player", "Player", null);
		player.AddComponent<CharacterMotor>();
		Look(player);
		var eyes = Make("PlayerCamera", "MainCamera", player);
		eyes.transform.localPosition = new Vector3(0, 0.9f, 0);
		eyes.AddComponent<Camera>();
		Look(eyes);
		var handsG = Make("handsG", null, eyes);
		var hands = Make("hands", null, handsG);
		hands.AddComponent<Animation>();
		hands.AddComponent<Renderer>();
		var shoot = eyes.AddComponent<Shoot>();
		shoot.channelCount = 6;
		shoot.clips = Clips("music", "bounce", "yeah", "countdown", "bell", "cheer", "last10sec");
		// Ball(1) is also kept as BallPrefab, the ball that Commands.Ball falls back on while no
		// object tagged Ball is in the scene.
		shoot.ballGo = BallPrefab = Ball(1);
		shoot.ballGo2 = Ball(2);
		shoot.ballGo3 = Ball(3);
		shoot.ballGo4 = Ball(4);
		shoot.handsG = handsG;
		shoot.hands = hands;
		Placeholders(eyes.AddComponent<Options>()).player = player;
		// Takes the player and its children (PlayerCamera, handsG, hands) out of the scene, so
		// their scripts neither start nor update until a copy is instantiated. In such a copy,
		// Options.player points at the copied player, while the ball fields still point at the
		// prefabs.
		Prefab(player);

		var menu = Make("menuEntero", null, null);
		menu.AddComponent<Animation>();
		var content = Make("contentMenu", null, null);
		var locks = new[] { Make("kilitlisaha1", null, menu), Make("kilitlisaha2", null, menu) };
		foreach (var courtLock in locks) courtLock.AddComponent<Renderer>();
		string[] names = { "QuickMatch", "Back", "InstructionsBack", "Instructions", "Tournament", "Quit",
			"Arcade", "TimeAttack", "Court1", "acsaha1", "acsaha2" };
		// Paired with names by index: codes up to 13 make a button gray and the rest white, so
		// Instructions (1), Arcade (2) and TimeAttack (3) show gray in the seen line.
		int[] codes = { 20, 22, 23, 1, 41, 21, 2, 3, 44, 46, 47 };
		var buttons = new TeamSelection[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			var button = Make(names[i], null, menu);
			button.AddComponent<Renderer>().material.color = codes[i] <= 13 ? Color.gray : Color.white;
			button.AddComponent<Collider>();
			buttons[i] = Placeholders(button.AddComponent<TeamSelection>());
			buttons[i].escudo = codes[i];
			buttons[i].hud = hud;
			buttons[i].player = player;
			buttons[i].menuEntero = menu;
			buttons[i].contentMenu = content;
			buttons[i].kilitlisaha1 = locks[0];
			buttons[i].kilitlisaha2 = locks[1];
		}
		// A second pass, because acsaha2 (index 10) is made only after the earlier buttons; every
		// button, including the two court buttons, gets both.
		foreach (var button in buttons)
		{
			button.acsaha1 = buttons[9].gameObject;
			button.acsaha2 = buttons[10].gameObject;
		}
		// Courts 2 and 3 start locked; TeamSelection.Start opens them from the saved genelscore.
		buttons[9].gameObject.SetActive(false);
		buttons[10].gameObject.SetActive(false);
	}

	static GameObject Make(string name, string tag, GameObject parent)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		Engine.MakePrefab(go);
		return go;
	}

	static GameObject Court(string name, bool active)
	{
		var court = Make(name, null, null);
		court.AddComponent<Renderer>();
		court.SetActive(active);
		return court;
	}

	static void Hoop(int n, Vector3 position, GameObject hud, GameObject scoreboard, GameObject zone)
	{
		// Name and tag are both Aro1 or Aro2; Top and Net are its children, and the hoop command
		// sends OnTriggerEnter to Top before Net.
		var hoop = Make("Aro" + n, "Aro" + n, null);
		hoop.transform.position = position;
		var top = Make("Aro" + n + "Top", null, hoop);
		top.AddComponent<Collider>();
		top.AddComponent<TriggerScore>().intTrigger = 0;
		var net = Make("Aro" + n + "Net", null, hoop);
		net.AddComponent<Collider>();
		net.AddComponent<AudioSource>();
		var trigger = net.AddComponent<TriggerScore>();
		trigger.intTrigger = 1;
		trigger.netAudio = Clips("net")[0];
		trigger.scoreboard = scoreboard;
		trigger.hud = hud;
		trigger.entraGo = top;
		trigger.limit = zone;
	}

	static GameObject Ball(int n)
	{
		// The ball is a prefab outside the scene; copies keep its tag and layer, and Commands.Ball
		// finds the last thrown ball by that tag.
		var ball = Prefab(Make("Ball" + n, "Ball", null));
		ball.layer = 10;
		ball.AddComponent<Collider>();
		return ball;
	}

	static void Look(GameObject go)
	{
		var look = go.AddComponent<MouseLook>();
		look.sensitivityX = 5;
		look.sensitivityY = 5;
	}

	static AudioClip[] Clips(params string[] names)
	{
		var clips = new AudioClip[names.Length];
		// A length of 0.5 keeps AudioSource.isPlaying true for 25 frames of 0.02 seconds of audio
		// time, which does not advance while the listener is paused.
		for (int i = 0; i < names.Length; i++) clips[i] = new AudioClip { name = names[i], length = 0.5f };
		return clips;
	}

	/// <summary>Gives each texture and skin field a blank placeholder named after the field.</summary>
	static T Placeholders<T>(T script) where T : MonoBehaviour
	{
		// GetFields() without flags lists only public fields, inherited ones included, so a
		// private Texture2D or GUISkin field stays null; GUI.DrawTexture and GUI.Label report each
		// placeholder by its field's name.
		foreach (var field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(GUISkin)) field.SetValue(script, new GUISkin { name = field.Name });
		}
		return script;
	}
}
