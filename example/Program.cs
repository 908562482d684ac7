// The start: plays the engine's part for the scripts in src/. It builds the objects that a scene
// would hold, with the values a scene would set, makes the engine's calls and prints one line a job.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program {
	public static GameObject Obj(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// For each name, reads the sprite name at spriteId in that object's tk2dSprite collection and
	/// joins the results with spaces. For example, two lives give "guante_con guante_con
	/// guante_sin".
	/// </summary>
	public static string Shown(params string[] names) {
		List<string> shown = new List<string>();
		foreach (string name in names) {
			tk2dSprite sprite = GameObject.Find(name).GetComponent<tk2dSprite>();
			shown.Add(sprite.spriteNames[sprite.spriteId]);
		}
		return string.Join(" ", shown);
	}

	// The HUD: each sprite's collection holds the digits, the red digits and the gloves.
	public static PointsControl Hud() {
		// Indexes 0 to 9 are the digits, 10 to 19 the red digits "0_R" to "9_R", and 20 and 21 the
		// two gloves, so GetSpriteIdByName("4_R") gives 14.
		List<string> spriteNames = new List<string>();
		for (int i = 0; i < 10; i++) spriteNames.Add(i.ToString());
		for (int i = 0; i < 10; i++) spriteNames.Add(i + "_R");
		spriteNames.Add("guante_con");
		spriteNames.Add("guante_sin");
		// All ten sprites get the same list object, not copies of it.
		foreach (string name in new[] { "vides1", "vides2", "vides3", "uniPunts", "decPunts", "centPunts", "minDecTemps", "minUniTemps", "secDecTemps", "secUniTemps" })
			Obj(name).AddComponent<tk2dSprite>().spriteNames = spriteNames;
		// The sprites are built first, and then Start is called by hand, as the engine would call
		// it.
		PointsControl points = Obj("Main").AddComponent<PointsControl>();
		points.Start();
		return points;
	}

	public static controlladorsBoles Ball() {
		GameObject ball = Obj("pilota");
		ball.AddComponent<Collider>();
		// Job9 expects this velocity to stay until a hole lets the ball drop. After that it
		// becomes (0, -1, 0).
		ball.AddComponent<Rigidbody>().velocity = new Vector3(4, -1, 0);
		controlladorsBoles bola = ball.AddComponent<controlladorsBoles>();
		bola.Start();
		return bola;
	}

	// The character selection screen, between two other menu screens, with its buttons.
	public static MenuController Menu() {
		MenuController menu = Obj("Controller").AddComponent<MenuController>();
		menu.pantalles = new[] { Obj("pantallaInici"), Obj("pantallaPersos"), Obj("pantallaJoc") };
		// Screen 1 is current and the only active one.
		menu.pantallaActual = 1;
		menu.pantalles[0].SetActive(false);
		menu.pantalles[2].SetActive(false);
		persoSelector selector = Obj("perso").AddComponent<persoSelector>();
		GameObject pivot = Obj("PivotSelected");
		foreach (string name in new[] { "perso1", "perso2", "perso3", "perso4", "atras_pantalla", "continuar_pantalla" })
			Obj(name, name.StartsWith("perso") ? pivot : null).AddComponent<ClickSimplePersos>();
		selector.Start();
		return menu;
	}

	// Rows of lights and of signs, each from a placeholder under the level's container.
	public static void Lights(GameObject container) {
		posaLlums llums = Obj("llumsPlaceholder", container).AddComponent<posaLlums>();
		llums.transform.position = new Vector3(10, 5, 0);
		llums.prefab1 = Obj("llum");
		llums.nomFutur = "filaLlums";
		llums.numLLums = 4;
		llums.separacioLLums = 3;
		// Job4 expects five lights under filaLlums, at x 0, 3, 6, -3 and -6, with the row at (10,
		// 5, 0) and the placeholder gone.
		llums.Start();
	}

	public static void Signs(GameObject container) {
		posaCartells cartells = Obj("cartellsPlaceholder", container).AddComponent<posaCartells>();
		cartells.transform.position = new Vector3(0, 20, 1);
		cartells.prefab1 = Obj("cartellA");
		cartells.prefab2 = Obj("cartellB");
		cartells.nomFutur = "filaCartells";
		cartells.numLLums = 4;
		cartells.separacioLLums = 2;
		// Job5 expects this row 13 lower, at (0, 7, 1), with signs at x 0, 2, 4, -2 and -4.
		cartells.Start();
	}

	public static List<Transform> Children(Transform parent) {
		List<Transform> children = new List<Transform>();
		// Copies the direct children into a new list in parenting order, so later reparenting does
		// not change the result.
		foreach (Transform child in parent) children.Add(child);
		return children;
	}

	static string Row(string name) {
		GameObject group = GameObject.Find(name);
		List<string> row = Children(group.transform).ConvertAll(child => child.name + " " + child.position);
		return "at " + group.transform.position + ": " + string.Join(", ", row);
	}

	public static void Main() {
		PointsControl points = Hud();
		points.gestioVides(2);
		Console.WriteLine("1 HUD lives (2): " + Shown("vides1", "vides2", "vides3"));
		// The offset is taken while Time.time is still 0, so 754 s reads as 12 min 34 s, shown as
		// 1 2 3 4.
		points.setDecalatge();
		Time.time = 754;
		points.gestioTemps();
		Console.WriteLine("2 HUD time (754 s): " + Shown("minDecTemps", "minUniTemps", "secDecTemps", "secUniTemps") + ", getTemps " + points.getTemps());
		// 457 shows as 4_R 5_R 7_R.
		points.gestioPunts(457);
		Console.WriteLine("3 HUD points (457): " + Shown("centPunts", "decPunts", "uniPunts"));

		GameObject level = Obj("nivell");
		Lights(level);
		Console.WriteLine("4 Light row " + Row("filaLlums"));

		Signs(level);
		Console.WriteLine("5 Sign row " + Row("filaCartells"));

		posaDummies dummies = Obj("dummiesPlaceholder", level).AddComponent<posaDummies>();
		dummies.prefab1 = Obj("dummy");
		dummies.prefab3 = Obj("paret");
		dummies.Start();
		Console.WriteLine("6 Dummies " + Row("contenidorPiles"));

		// With isNight true when Start runs, text1 gets the Diffuse shader, as Job7 expects at
		// night.
		Obj("GameManager").AddComponent<gameControl>().isNight = true;
		posaTextures textures = Obj("textures").AddComponent<posaTextures>();
		textures.text1 = new Material();
		textures.Start();
		Console.WriteLine("7 Night and day (night): text1 shader " + textures.text1.shader.name);

		rotateObj rotate = Obj("rotador").AddComponent<rotateObj>();
		rotate.Yvel = 2;
		rotate.Zvel = 5;
		rotate.Start();
		// Job8 shows one speed step per Update. With Xvel 0, three frames give (0, 6, 15).
		for (int frame = 0; frame < 3; frame++) rotate.Update();
		Console.WriteLine("8 Rotating object after 3 frames: eulerAngles " + rotate.transform.eulerAngles);

		// A ball rolls over ladder holes until one lets it drop, then leaves a platform's trigger.
		controlladorsBoles bola = Ball();
		GameObject ball = bola.gameObject;
		Collider hole = Obj("foratEscala").AddComponent<Collider>();
		int holes = 0;
		// Counts the hole triggers it takes before the ball's collider turns into a trigger.
		while (!ball.collider.isTrigger) {
			holes++;
			bola.OnTriggerEnter(hole);
		}
		string dropped = "trigger after " + holes + " holes, velocity " + ball.rigidbody.velocity;
		GameObject platform = Obj("plataforma_01");
		platform.tag = "plataformes";
		// Only a plataformes tag turns the trigger off again, as Job9 checks.
		bola.OnTriggerExit(platform.AddComponent<Collider>());
		Console.WriteLine("9 Ball down a ladder: " + dropped + "; out of the platform, trigger " + ball.collider.isTrigger);

		GameObject destroyer = Obj("controlladorDestroy");
		destroyer.transform.position = new Vector3(-20, -10, 0);
		Collision landing = new Collision { transform = Obj("plataforma_00").transform };
		Time.time = 0;
		bola.OnCollisionEnter(landing);
		// The tween starts at t = 0, and each step moves time on half a second and runs one frame.
		// The tween removes itself at t = 2, but the loop has already added 0.5 by then, which the
		// next line takes back.
		for (Time.time = 0.5f; ball.GetComponent<iTween>() != null; Time.time += 0.5f) ball.GetComponent<iTween>().Update();
		string arrived = "at " + ball.transform.position + " when t = " + (Time.time - 0.5f);
		ball.transform.position = new Vector3();
		Time.time = 0;
		// The second run goes from the origin. One frame at t = 1 leaves the ball halfway, at
		// (-10, -5, 0), and pararBola stops it there, so "moving" prints False.
		bola.OnCollisionEnter(landing);
		Time.time = 1;
		ball.GetComponent<iTween>().Update();
		bola.pararBola();
		Console.WriteLine("10 Ball to the destroyer: " + arrived + "; again, stopped halfway at " + ball.transform.position + ", moving " + (ball.GetComponent<iTween>() != null));

		// Entering the destroyer's trigger removes the ball from the scene, so Find gives null.
		bola.OnTriggerEnter(destroyer.AddComponent<Collider>());
		Console.WriteLine("11 Ball destroyed: still in the scene " + (GameObject.Find("pilota") != null));

		MenuController menu = Menu();
		GameObject pivot = GameObject.Find("PivotSelected");
		// Only perso3 grows to 1.25, while the other three stay at 1.
		GameObject.Find("perso3").GetComponent<ClickSimplePersos>().OnMouseDown();
		List<string> scales = Children(pivot.transform).ConvertAll(child => child.name + " " + child.localScale.x);
		// continuar moves to pantallaJoc and stores the pick, which Job12 expects to be 2 for
		// perso3. atras then returns to pantallaPersos.
		GameObject.Find("continuar_pantalla").GetComponent<ClickSimplePersos>().OnMouseDown();
		string next = menu.pantalles[menu.pantallaActual].name;
		GameObject.Find("atras_pantalla").GetComponent<ClickSimplePersos>().OnMouseDown();
		Console.WriteLine("12 Character selection: " + string.Join(", ", scales) + "; continuar: screen " + next + ", pick " + menu.numPersoEscollit + "; atras: screen " + menu.pantalles[menu.pantallaActual].name);
	}
}
