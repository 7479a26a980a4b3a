/*
 * Runs the game's scripts without the Unity editor. BuildScene fills Engine.scene with the
 * objects, prefabs and fields the scripts look up. Main then drives Engine.Frame by hand: it feeds
 * mouse presses, sends the contact messages physics would send, and prints the text meshes. Press
 * and Release each run exactly one frame, because Engine.Frame clears the button flags they set
 * when that frame ends. BuildScene must run before any frame, and it clears the scene first, so
 * calling it again starts over, as the tests do.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the host's part of Unity: builds the scene the scripts expect and plays a round through
/// them, as a player would.
/// </summary>
public static class Program
{
	/// <summary>
	/// Builds the scene, with the fields the Unity editor would fill.
	/// </summary>
	public static void BuildScene()
	{
		// Each new GameObject adds itself to Engine.scene. Without this clear, a second build
		// would leave older objects in the list, and GameObject.Find would return those first.
		Engine.scene.Clear();
		// With orthographicSize 5 on the 480 by 800 screen, ScreenToWorldPoint maps the view to x
		// from -3 to 3 and y from -5 to 5 around this camera. For example, screen y 160 gives (0.4
		// - 1) * 5 = -3.
		Camera mainCam = Add("Main Camera", null, 0, 0).AddComponent<Camera>();
		mainCam.transform.position = new Vector3(0, 0, -10);

		// Prefab objects are inactive, so Engine.Frame runs none of their scripts and Find skips
		// them. Instantiate makes an active copy named with "(Clone)" and unstarted scripts.
		GameObject prefabBala = Prefab("bala");
		prefabBala.AddComponent<SpriteRenderer>();
		// The plant is built by hand without Rigidbody2D or Collider2D, but it is kept inactive
		// like the other prefabs.
		GameObject prefabPlanta = new GameObject("planta");
		prefabPlanta.AddComponent<SpriteRenderer>();
		prefabPlanta.SetActive(false);
		seed prefabSeed = Prefab("seed").AddComponent<seed>();
		prefabSeed.plantaToSpawn = prefabPlanta;
		// The sprites are blank; their names only tell them apart in tests and output.
		prefabSeed.p1Sprite = new Sprite { name = "p1" };
		prefabSeed.p2Sprite = new Sprite { name = "p2" };
		prefabSeed.p3Sprite = new Sprite { name = "p3" };
		prefabSeed.p4Sprite = new Sprite { name = "p4" };
		prefabSeed.p5Sprite = new Sprite { name = "p5" };
		prefabSeed.p6Sprite = new Sprite { name = "p6" };
		prefabSeed.p7Sprite = new Sprite { name = "p7" };

		// The round's root starts at x 100, well outside the view's -3 to 3. Its children's
		// positions are relative to it, so the character sits at world (100, 2.72) until the root
		// moves.
		Transform game = Add("main", null, 100, 0).transform;
		main round = game.gameObject.AddComponent<main>();
		round.mainCam = mainCam;
		round.corazonToSpawn = Prefab("corazon");
		round.corazonToSpawn.AddComponent<corazon>();
		round.minaToSpawn = Prefab("mina");
		round.minaToSpawn.AddComponent<mina>();
		round.bubleToSpawn = Prefab("buble");
		round.bubleToSpawn.AddComponent<buble>();
		round.seedToSpawn = prefabSeed.gameObject;
		Transform character = Add("target", game, 0, 2.72f).transform;
		character.localScale = new Vector3(0.5f, 0.5f, 1);
		character.gameObject.AddComponent<Rigidbody2D>();
		character.gameObject.AddComponent<Collider2D>();
		character.gameObject.AddComponent<target>();
		// The shell starts with x scale 0; the tests read 1 as a floating bubble and 0 as popped.
		Add("buble", character, 0, 0).AddComponent<bubleDot>().transform.localScale = new Vector3(0, 1, 1);
		foreach (string part in new string[] { "face", "bocaFeliz", "bocaSorpresa", "bocaTriste" })
		{
			Add(part, character, 0, 0).AddComponent<Animation>();
		}
		Add("chispas", character, 0, 0).AddComponent<ParticleSystem>();
		Add("score", game, 0, 4).AddComponent<TextMesh>();
		Add("fondo", game, 0, 0).AddComponent<SpriteRenderer>();
		Add("nubes1", game, 0, 20).AddComponent<nubes>();
		// nubes2 gets no script of its own, unlike nubes1.
		Add("nubes2", game, 0, 40);
		Transform meteor = Add("meteorito", game, 0, 0).transform;
		meteor.gameObject.AddComponent<meteorito>().mainCam = mainCam;
		Add("estela", meteor, -2.13f, 0);
		GameObject rock = Add("meteoro", meteor, 0, 0);
		rock.AddComponent<meteoro>();
		rock.AddComponent<Collider2D>();
		Add("explosion", meteor, 0, 0).AddComponent<ParticleSystem>();
		bala launcher = Add("lanzador", game, 0, 0).AddComponent<bala>();
		launcher.mainCam = mainCam;
		launcher.balaToSpawn = prefabBala;

		Transform screen = Add("menu", null, 0, 0).transform;
		menu start = screen.gameObject.AddComponent<menu>();
		start.mainCam = mainCam;
		start.botonStyle = new GUIStyle();
		start.tituloStyle = new GUIStyle();
		start.descripStyle = new GUIStyle();
		start.hsStyle = new GUIStyle();
		Add("hs_span", screen, 0, 1).AddComponent<TextMesh>();
		Add("cs_span", screen, 0, 0).AddComponent<TextMesh>();
		GameObject info = Add("info", screen, 0, 3);
		info.AddComponent<TextMesh>();
		info.AddComponent<Animation>();
		GameObject icon = Add("iconMusic", screen, 2, -4);
		music toggle = icon.AddComponent<music>();
		toggle.musicSprite = new Sprite { name = "music" };
		toggle.noMusicSprite = new Sprite { name = "noMusic" };
		icon.AddComponent<SpriteRenderer>().sprite = toggle.musicSprite;
		creditos credits = Add("botonCreditos", screen, -2, -4).AddComponent<creditos>();
		credits.mainCam = mainCam;
		credits.botonStyle = new GUIStyle();
		// The credits root is an empty object at x 100, outside the view; the tests check that it
		// moves to 0 and back.
		Add("creditos", null, 100, 0);

		// The walls only get their collider here; the tests expect their centre and size to be set
		// once frames run.
		round.topWall = Add("topWall", null, 0, 0).AddComponent<BoxCollider2D>();
		round.topWall.gameObject.AddComponent<topWall>();
		round.bottomWall = Add("bottomWall", null, 0, 0).AddComponent<BoxCollider2D>();
		round.bottomWall.gameObject.AddComponent<bottomWall>().mainCam = mainCam;
		round.leftWall = Add("leftWall", null, 0, 0).AddComponent<BoxCollider2D>();
		round.rightWall = Add("rightWall", null, 0, 0).AddComponent<BoxCollider2D>();
		// Each sound is a separate object named "sound_" plus the key, found by that name; the
		// stub's Play only sets isPlaying.
		foreach (string sound in new string[] { "boton", "fondo", "hs", "perder", "lansar", "buble", "pop", "crecer", "encojer", "planta", "golpea", "pared" })
		{
			Add("sound_" + sound, null, 0, 0).AddComponent<AudioSource>();
		}
		// The background music is playing before the first frame runs.
		GameObject.Find("sound_fondo").audio.Play();
	}

	/// <summary>
	/// A frame in which the left button goes down at a screen point.
	/// </summary>
	public static void Press(float x, float y)
	{
		// Screen coordinates count up from the bottom; GUI.Button flips y itself.
		Input.mousePosition = new Vector3(x, y, 0);
		Input.leftButtonDown = true;
		Engine.Frame();
	}

	/// <summary>
	/// A frame in which the left button comes up at a screen point.
	/// </summary>
	public static void Release(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.leftButtonUp = true;
		Engine.Frame();
	}

	/// <summary>
	/// A count of zero or less runs no frame.
	/// </summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Throws a NullReferenceException when no active object has that name or it has no TextMesh.
	/// </summary>
	static string Text(string name)
	{
		return ((TextMesh)GameObject.Find(name).GetComponent(typeof(TextMesh))).text;
	}

	static void Main()
	{
		// The first frame runs Start on every script that is active at that point.
		BuildScene();
		Engine.Frame();
		Console.WriteLine(Text("hs_span"));
		// The Start button sits at the centre of the screen's width, 28% of its height from the
		// bottom.
		Press(Screen.width / 2, 0.28f * Screen.height);
		// A GUI button fires only in the frame where the button comes up over it, so this Release
		// frame is the one that counts.
		Release(Screen.width / 2, 0.28f * Screen.height);
		int frames = 0;
		// Keeps running frames until the round starts (ten frames in the tests), with no upper
		// limit.
		while (!main.partidaActiva)
		{
			Engine.Frame();
			frames++;
		}
		Console.WriteLine("Start: the round is on " + frames + " frames later");
		GameObject character = GameObject.Find("target");
		for (int shot = 1; shot <= 3; shot++)
		{
			// Dragged up 2 world units, from below the character towards it.
			Press(Screen.width / 2, 160);
			// Screen y 160 and 320 map to world y -3 and -1.
			Release(Screen.width / 2, 320);
			// Find returns the first active match in scene order. The bottom-wall message below
			// destroys each bullet, which removes it from the scene, so the next shot's Find gets
			// the new bullet.
			GameObject bullet = GameObject.Find("bala(Clone)");
			Vector2 velocity = bullet.rigidbody2D.velocity;
			Console.WriteLine("Shot {0} at ({1:0.##}, {2:0.##}) moving ({3:0.##}, {4:0.##})", shot, bullet.transform.position.x, bullet.transform.position.y, velocity.x, velocity.y);
			// Stands in for the physics contact: every script on the character gets the bullet as
			// the other body.
			character.SendMessage("OnCollisionEnter2D", new Collision2D(bullet));
			GameObject.Find("bottomWall").SendMessage("OnTriggerEnter2D", bullet.GetComponent(typeof(Collider2D)));
			// The score's text is refreshed during a frame, so it is read only after this one.
			Engine.Frame();
			Console.WriteLine("Hit: score " + Text("score"));
		}
		Frames(500);
		Console.Write("After 500 frames " + main.listaObjetos.length + " spawned:");
		for (int i = 0; i < main.listaObjetos.length; i++)
		{
			// The UnityScript Array holds objects, so each item needs a cast.
			GameObject spawned = (GameObject)main.listaObjetos[i];
			Console.Write(" {0} at ({1:0.##}, {2:0.##})", spawned.name, spawned.transform.position.x, spawned.transform.position.y);
		}
		Console.WriteLine();
		// Puts the character below the view before the bottom wall is told of it, as a real fall
		// would.
		character.transform.position = new Vector3(0, -7, 0);
		GameObject.Find("bottomWall").SendMessage("OnTriggerEnter2D", character.GetComponent(typeof(Collider2D)));
		Console.WriteLine("The character falls into the bottom wall");
		Console.WriteLine(Text("cs_span"));
		Console.WriteLine(Text("hs_span"));
		Console.WriteLine(Text("info"));
	}

	/// <summary>
	/// The parent is set first, which keeps the new object at the world origin. The local position
	/// is then taken relative to that parent, so x and y are offsets from it.
	/// </summary>
	static GameObject Add(string name, Transform parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Rigidbody2D>();
		go.AddComponent<Collider2D>();
		go.SetActive(false);
		return go;
	}
}
