// The host, not part of the game: it does the engine's part (the scenes "Menu" and "Level1" and
// the prefabs, built in code with blank art) and the player's part (typed commands, one a line).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The screen printed last, so Run prints a screen only when it differs from the one before.
	/// </summary>
	static string shown;

	public static void Main () {
		Build ();
		Engine.Load ("Menu");
		// With 0 seconds, frames is 0, so this runs one frame, or two if that frame loads a level.
		// The menu's scripts start and its first screen is printed.
		Run ("wait 0");
		string line;
		while (!Application.quitting && (line = Console.ReadLine ()) != null) Run (line);
	}

	// A command runs two frames (wait: as many as its seconds take), and one more where the last
	// loads a level; a click, typed text or a press acts in the first, and the screen printed is
	// the last frame's.
	public static void Run (string command) {
		// Words are split on single spaces, so a double space gives an empty word. An empty line
		// matches no case and just runs two frames.
		string[] word = command.Trim ().Split (' ');
		string rest = string.Join (" ", word.Skip (1));
		GameObject player = GameObject.FindWithTag ("Player");
		int frames = 2;
		switch (word [0]) {
		case "click":
			Engine.click = rest;
			break;
		case "type":
			Engine.typed = rest;
			break;
		case "fire":
			Engine.press = true;
			break;
		case "goto":
			// goto x z moves the player on the ground plane and keeps its height, so "goto 5 -10"
			// puts it at (5, y, -10).
			if (player) player.transform.position = new Vector3 (Number (word [1]), player.transform.position.y, Number (word [2]));
			break;
		case "look":
			// look yaw pitch: the first number turns about y and the second tilts about x, with no
			// roll, on whatever object is tagged MainCamera.
			if (Camera.main) Camera.main.transform.rotation = Quaternion.Euler (Number (word [2]), Number (word [1]), 0);
			break;
		case "wait":
			// Seconds over the fixed 0.02 s step, so "wait 1.5" gives 75 frames: the first Frame
			// call runs one, and the loop runs the other 74.
			frames = (int)Math.Round (Number (word [1]) / Time.deltaTime);
			break;
		case "show":
			Engine.Print ("== scene");
			// Only roots are listed here, and Show walks their children. No frame runs and no
			// screen is printed.
			foreach (GameObject g in Engine.scene.Where (g => g.transform.parent == null)) Show (g, "");
			return;
		}
		bool loaded = Engine.Frame ();
		// A button that matched the click clears Engine.click, so text still pending after the
		// first frame named no button on screen.
		if (Engine.click != null) Engine.Print ("no button: " + Engine.click);
		Engine.click = Engine.typed = null;
		// The loop goes on after a frame that loaded a level, so the new scene always gets a frame
		// to start its scripts and draw its GUI. It stops as soon as the game quits.
		for (int i = 1; (i < frames || loaded) && !Application.quitting; i++) loaded = Engine.Frame ();
		// Newlines inside a GUI entry are escaped, so each entry takes one output line.
		string screen = string.Join ("\n", Engine.screen.Select (s => s.Replace ("\n", "\\n")));
		if (screen != shown && !Application.quitting) Engine.Print ("== screen\n" + screen);
		shown = screen;
	}

	/// <summary>
	/// Invariant culture, so decimals use a point, as in "2.5", whatever the machine's locale.
	/// </summary>
	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	static void Show (GameObject g, string indent) {
		Engine.Print (indent + g.name + (g.tag == "Untagged" ? " " : " [" + g.tag + "] ") + g.transform.position);
		foreach (Transform child in g.transform.children) Show (child.gameObject, indent + "  ");
	}

	// The prefabs and assets are made before any scene is loaded, so they stay out of the scenes.
	public static void Build () {
		// These two are handed to prefabs and to the Level1 scene directly rather than stored
		// under a Resources path.
		GameObject impact = new GameObject ("Impact"), coin = new GameObject ("Coin");
		coin.AddComponent<JetonScript> ();
		// The names match the Menu's character textures. An image button shows and matches its
		// texture's name, so "click PacMan" presses that picture.
		foreach (string name in new[] { "PacMan", "PacGirl", "PacPunk" }) Resources.prefabs ["Prefab/" + name] = Player (name, impact);
		var grid = new GameObject ("Grid_of_jetons");
		foreach (Vector3 at in new[] { new Vector3 (-5, 0, -10), new Vector3 (5, 0, -10), new Vector3 (0, 0, 10) })
			Child (grid, "Jeton", at).AddComponent<JetonScript> ();
		Resources.prefabs ["Prefab/Grid_of_jetons"] = grid;
		foreach (string colour in new[] { "rouge", "rose", "orange", "bleu" }) Resources.prefabs ["Prefab/Ghost_" + colour] = Ghost ("Ghost_" + colour);
		var arrow = new GameObject ("Arrow");
		arrow.AddComponent<Renderer> ();
		arrow.AddComponent<ArrowScript> ();
		Resources.prefabs ["Prefab/Arrow"] = arrow;
		var gift = new GameObject ("Mystery_gift");
		gift.AddComponent<Mystery_gift> ();
		Resources.prefabs ["Prefab/Mystery_gift"] = gift;
		var bullet = new GameObject ("Bullet");
		Box (bullet, 0.2f, 0.2f, 0.2f);
		bullet.AddComponent<BulletScript> ();
		Resources.prefabs ["Prefab/Bullet"] = bullet;
		// Engine.Load runs these after making a fresh scene list, so every object they create
		// joins that scene. Level1 keeps the coin prefab through the closure.
		Application.scenes ["Menu"] = Menu;
		Application.scenes ["Level1"] = () => Level1 (coin);
	}

	static GameObject Player (string name, GameObject impact) {
		var player = new GameObject (name) { tag = "Player" };
		Box (player, 1, 2, 1);
		// Tagged MainCamera, so Camera.main and the look command find it. As a child it follows
		// the player's position but not its rotation.
		GameObject eye = Child (player, "Camera", new Vector3 (0, 0.8f, 0));
		eye.tag = "MainCamera";
		eye.AddComponent<Camera> ().depth = 1;
		eye.AddComponent<AudioSource> ();
		var shoot = eye.AddComponent<RayCastShoot> ();
		shoot.Effect = impact;
		shoot.ShootEffect = Child (eye, "Flash", new Vector3 (0, 0, 0.5f));
		shoot.fire = new AudioClip { name = "fire" };
		shoot.recul = 5;
		shoot.speedrecul = 10;
		eye.AddComponent<Fire_bullet> ();
		return player;
	}

	static GameObject Ghost (string name) {
		var ghost = new GameObject (name) { tag = "Bot" };
		Box (ghost, 1, 2, 1);
		ghost.AddComponent<MineBotAI> ();
		ghost.AddComponent<ennemyHealth> ();
		ghost.AddComponent<UnityReferenceHelper> ();
		GameObject control = Child (ghost, "GhostControl", new Vector3 ());
		control.AddComponent<GhostControl> ();
		GameObject view = Child (control, "View", new Vector3 ());
		view.AddComponent<Ghostview> ();
		view.AddComponent<Renderer> ();
		return ghost;
	}

	static void Menu () {
		var game = new GameObject ("Game").AddComponent<PacManGame> ();
		game.character1_png = new Texture2D { name = "PacGirl" };
		game.character2_png = new Texture2D { name = "PacMan" };
		game.character3_png = new Texture2D { name = "PacPunk" };
		game.GUILoose = new GUISkin ();
		game.GUIHighScore = new GUISkin ();
		game.gameObject.AddComponent<HighScore> ().Skin = new GUISkin ();
	}

	static void Level1 (GameObject coin) {
		var level = new GameObject ("Level");
		level.AddComponent<Instanciate_Player> ();
		level.AddComponent<Instanciate_ennemies> ();
		level.AddComponent<Instantiate_Mystery_gift> ();
		level.AddComponent<Lives_PacMan> ();
		level.AddComponent<GUI_score> ().pacMan_lives_texture = new Texture2D { name = "life" };
		level.AddComponent<AudioSource> ();
		level.AddComponent<ScoreScript> ().clip = new AudioClip { name = "coin" };
		level.AddComponent<PowerUP> ();
		level.AddComponent<ArrowGenerator> ();
		level.AddComponent<CoinGenerator> ().Coin = coin;
		level.AddComponent<Gun_Sights_GUI> ().viseur_texture = new Texture2D { name = "sight" };
		new GameObject ("EnnemyManager");
		var radar = new GameObject ("Radar");
		radar.AddComponent<RadarScript> ();
		Child (radar, "Radar Range", new Vector3 ()).transform.localScale = new Vector3 (3.5f, 1, 3.5f);
		Child (radar, "TargetCenter", new Vector3 ());
		Child (radar, "ArrowManager", new Vector3 ());
		// This camera has no tag, so Camera.main stays the player's eye even though this one has
		// the greater depth.
		new GameObject ("Map camera").AddComponent<Camera> ().depth = 2;
		// side mirrors the arena: walls at x = ±22 and z = ±24. For side 1 a teleporter stands at
		// x = 21 and its destination at x = -19, near the opposite wall, and the reverse for side
		// -1.
		foreach (int side in new[] { -1, 1 }) {
			Box (Child (null, "Wall", new Vector3 (22 * side, 1, 0)), 2, 4, 50).gameObject.tag = "Wall";
			Box (Child (null, "Wall", new Vector3 (0, 1, 24 * side)), 46, 4, 2).gameObject.tag = "Wall";
			// The destination has no box, so it gets no trigger messages.
			var destination = Child (null, "Destination", new Vector3 (-19 * side, 1, 0)).AddComponent<Teleporter> ();
			GameObject teleporter = Child (null, "Teleporter", new Vector3 (21 * side, 1, 0));
			Box (teleporter, 1, 2, 4);
			teleporter.AddComponent<Teleporter> ().destination = destination;
		}
	}

	static GameObject Child (GameObject parent, string name, Vector3 at) {
		var child = new GameObject (name);
		// The parent is set before localPosition, so at is an offset from the parent. A null
		// parent leaves a root at that world position.
		if (parent) child.transform.parent = parent.transform;
		child.transform.localPosition = at;
		return child;
	}

	/// <summary>
	/// Returning the box lets callers chain on to its gameObject, as the wall code does.
	/// </summary>
	static Collider Box (GameObject g, float x, float y, float z) {
		var box = g.AddComponent<Collider> ();
		box.size = new Vector3 (x, y, z);
		return box;
	}
}
