/*
 * Tests the scripts in the scene that Program.BuildScene builds. xUnit makes a new instance for
 * each test, so the constructor resets every static the scripts share and then rebuilds the scene.
 * Each test drives Engine.Frame directly or through Program.Press and Release. It sends the
 * messages physics would send through Touch and Enter, then checks components, statics and the
 * PlayerPrefs file. The scripts' Start runs on the first frame, which is why several tests begin
 * with Engine.Frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the scripts in the scene the example builds, as a player and the engine would. The
/// scripts share static state, so the tests of this one class run one at a time, each from the
/// statics a fresh start has.
/// </summary>
public class GameTests
{
	// The Start and Back buttons' centre on the 480 by 800 screen.
	const float ButtonX = 240;
	/// <summary>
	/// 224 is 0.28 of 800, as in Program.Main; GUI.Button turns it into 576 measured from the top
	/// before testing the button's rectangle.
	/// </summary>
	const float ButtonY = 224;

	public GameTests()
	{
		main.cntScore = 0;
		main.partidaActiva = false;
		main.fPartidaActiva = false;
		main.cntCorazon = 500;
		main.cntMina = 500;
		main.cntBuble = 100;
		main.cntSeed = 400;
		// Setting length to 0 empties the list of objects left by the test before.
		main.listaObjetos.length = 0;
		main.listaPlantas.length = 0;
		menu.guiOpenMenu = true;
		creditos.guiOpenCreditos = false;
		target.cntC = 0;
		target.cntF = 0;
		target.cntI = 0;
		target.cntM = 0;
		target.cntO = 60;
		target.ojosAbiertos = false;
		meteorito.activo = false;
		meteorito.ladoDer = false;
		nubes.volver = true;
		// The rebuild comes after the statics are reset and clears the scene, so no object from an
		// earlier test is left.
		Program.BuildScene();
	}

	/// <summary>
	/// Destroy removes a GameObject from the scene, so Find returns null for it, as it does for an
	/// inactive one.
	/// </summary>
	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static T Get<T>(string name) where T : Component
	{
		return (T)Find(name).GetComponent(typeof(T));
	}

	static main Round()
	{
		return Get<main>("main");
	}

	static GameObject Spawn(GameObject prefab, float x, float y)
	{
		// The clone is active, and its scripts get Start on the next frame.
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), new Quaternion(0, 0, 0, 1));
	}

	// The physics engine's contact between two bodies, handed to the first.
	static void Touch(GameObject receiver, GameObject other)
	{
		// Only the receiver's scripts get the message; the other object is not told.
		receiver.SendMessage("OnCollisionEnter2D", new Collision2D(other));
	}

	static void Enter(GameObject trigger, GameObject other)
	{
		// If the other object has no Collider2D, null is what gets sent.
		trigger.SendMessage("OnTriggerEnter2D", other.GetComponent(typeof(Collider2D)));
	}

	static void Near(float expected, float actual)
	{
		// Compares after rounding both values to three decimal places.
		Assert.Equal(expected, actual, 3);
	}

	[Fact]
	public void LoadShowsTheStoredBestScore()
	{
		// Clears the stored values and rewrites the file, so no best score from another test or
		// run remains.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("hs", 7);
		Engine.Frame();
		// This start-up text has no space after the colon, unlike the end-of-round texts checked
		// further down.
		Assert.Equal("Best Score:7", Get<TextMesh>("hs_span").text);
	}

	[Fact]
	public void StartResetsTheRoundWhichBeginsTenFramesLater()
	{
		GameObject character = Find("target");
		// State is dirtied before Start so the test can see that the button resets all of it.
		character.transform.localPosition = new Vector3(1, -3, 0);
		character.rigidbody2D.velocity = new Vector2(2, -4);
		GameObject bubble = Spawn(Round().bubleToSpawn, 0, -7);
		main.listaObjetos.push(bubble);
		main.cntCorazon = 3;
		main.cntMina = 3;
		main.cntBuble = 3;
		main.cntSeed = 3;
		// Runs Start once so the menu is in place before the button frames.
		Engine.Frame();
		Program.Press(ButtonX, ButtonY);
		Program.Release(ButtonX, ButtonY);
		Assert.Equal(100, Find("menu").transform.position.x);
		Assert.Equal(0, Find("main").transform.position.x);
		Assert.False(menu.guiOpenMenu);
		Near(2.72f, character.transform.localPosition.y);
		Assert.Equal(0, character.transform.localPosition.x);
		Assert.Equal(0, character.rigidbody2D.velocity.magnitude);
		// Uses the implicit bool, which is false once Destroy has marked the bubble.
		Assert.False(bubble);
		Assert.Equal(0, main.listaObjetos.length);
		Assert.Equal(new int[] { 500, 500, 100, 400 }, new int[] { main.cntCorazon, main.cntMina, main.cntBuble, main.cntSeed });
		Assert.True(Find("sound_boton").audio.isPlaying);
		// The round is still off after the release frame plus nine more; it turns on in the tenth.
		Program.Frames(9);
		Assert.False(main.partidaActiva);
		Engine.Frame();
		Assert.True(main.partidaActiva);
	}

	[Fact]
	public void CreditsOpenOnAClickAndBackReturnsToTheMenu()
	{
		Engine.Frame();
		// Engine.Frame never calls OnMouseDown, so the click is sent directly.
		Find("botonCreditos").SendMessage("OnMouseDown");
		Assert.Equal(0, Find("creditos").transform.position.x);
		Assert.Equal(100, Find("menu").transform.position.x);
		Assert.False(menu.guiOpenMenu);
		// The Back button uses the same screen spot as Start.
		Program.Press(ButtonX, ButtonY);
		Program.Release(ButtonX, ButtonY);
		Assert.Equal(0, Find("menu").transform.position.x);
		Assert.Equal(100, Find("creditos").transform.position.x);
		Assert.True(menu.guiOpenMenu);
		Assert.True(Find("sound_boton").audio.isPlaying);
		Assert.Equal(100, Find("main").transform.position.x);
	}

	[Fact]
	public void MusicIconTogglesTheBackgroundMusic()
	{
		music toggle = Get<music>("iconMusic");
		// The music has been playing since BuildScene, so the first click stops it and the second
		// starts it again.
		Find("iconMusic").SendMessage("OnMouseDown");
		Assert.False(Find("sound_fondo").audio.isPlaying);
		Assert.Same(toggle.noMusicSprite, Get<SpriteRenderer>("iconMusic").sprite);
		Find("iconMusic").SendMessage("OnMouseDown");
		Assert.True(Find("sound_fondo").audio.isPlaying);
		Assert.Same(toggle.musicSprite, Get<SpriteRenderer>("iconMusic").sprite);
	}

	[Fact]
	public void WallsFollowTheCameraAndTheScoreIsShown()
	{
		main.cntScore = 12;
		Engine.Frame();
		// The view runs from -3 to 3 across and -5 to 5 up.
		Near(5.5f, Round().topWall.center.y);
		Near(-7, Round().bottomWall.center.y);
		Near(-3.5f, Round().leftWall.center.x);
		Near(3.5f, Round().rightWall.center.x);
		Near(9, Round().topWall.size.x);
		Assert.Equal("12", Get<TextMesh>("score").text);
	}

	[Fact]
	public void TimersThatRunOutSpawnTheirPowerUps()
	{
		main.partidaActiva = true;
		// A timer of 1 runs out in the next frame, so all four power-ups spawn at once, in list
		// order.
		main.cntCorazon = 1;
		main.cntMina = 1;
		main.cntBuble = 1;
		main.cntSeed = 1;
		Engine.Frame();
		Assert.Equal(4, main.listaObjetos.length);
		string[] names = { "corazon(Clone)", "mina(Clone)", "buble(Clone)", "seed(Clone)" };
		// Hearts and bubbles come from below the view at -7; mines and seeds come from above it at
		// 7.
		float[] heights = { -7, 7, -7, 7 };
		for (int i = 0; i < 4; i++)
		{
			GameObject spawned = (GameObject)main.listaObjetos[i];
			Assert.Equal(names[i], spawned.name);
			Near(heights[i], spawned.transform.position.y);
			Assert.InRange(spawned.transform.position.x, -2, 2);
			// Layer 8 is what the stub's NameToLayer returns for "powerUps".
			Assert.Equal(8, spawned.layer);
		}
		// Each timer restarts within its own range.
		Assert.InRange(main.cntCorazon, 100, 399);
		Assert.InRange(main.cntMina, 100, 599);
		Assert.InRange(main.cntBuble, 100, 199);
		Assert.InRange(main.cntSeed, 100, 699);
	}

	[Fact]
	public void ADragLaunchesAShotOnlyDuringARound()
	{
		Program.Press(240, 160);
		Program.Release(240, 320);
		// Find gives null, which the implicit bool turns into false, so no bullet exists outside a
		// round.
		Assert.False(Find("bala(Clone)"));
		main.partidaActiva = true;
		// From world y -3 to -1: two units up gives 1000, over one step of 0.02 s.
		Program.Press(240, 160);
		Program.Release(240, 320);
		GameObject shot = Find("bala(Clone)");
		// The bullet appears at the point where the button came up.
		Near(-1, shot.transform.position.y);
		Near(0, shot.rigidbody2D.velocity.x);
		// The stub's AddForce turns the force of 1000 into a velocity of 1000 * 0.02 = 20.
		Near(20, shot.rigidbody2D.velocity.y);
		Assert.True(Find("sound_lansar").audio.isPlaying);
	}

	[Fact]
	public void HitsScoreRecolourTheSkyAndSetTheMeteorGoing()
	{
		// One bullet serves for every hit, so only the count of hits changes.
		GameObject shot = Spawn(Get<bala>("lanzador").balaToSpawn, 0, 0);
		for (int hit = 1; hit <= 9; hit++)
		{
			Touch(Find("target"), shot);
		}
		// Nine hits leave the sky white; the tenth recolours it, emitting 50 sparks in all by
		// then.
		Assert.Equal(1f, Get<SpriteRenderer>("fondo").color.r);
		Touch(Find("target"), shot);
		Assert.NotEqual(new Color(1, 1, 1, 1), Get<SpriteRenderer>("fondo").color);
		Assert.Equal(10, main.cntScore);
		Assert.Equal(50, Get<ParticleSystem>("chispas").emitted);
		for (int hit = 11; hit <= 30; hit++)
		{
			// The meteor stays parked through the 29th hit and starts with the 30th.
			Assert.False(meteorito.activo);
			Touch(Find("target"), shot);
		}
		Assert.True(meteorito.activo);
		Assert.False(Find("sound_pared").audio.isPlaying);
		// Touching a wall plays the wall sound.
		Touch(Find("target"), Find("leftWall"));
		Assert.True(Find("sound_pared").audio.isPlaying);
	}

	[Fact]
	public void EyesCloseAndAFallenCharacterComesBack()
	{
		Engine.Frame();
		target.ojosAbiertos = true;
		// With the eyes open and their counter at 2, the first frame only counts down; the second
		// plays closeEyes.
		target.cntO = 2;
		Engine.Frame();
		Assert.Null(Get<Animation>("face").playing);
		Engine.Frame();
		Assert.Equal("closeEyes", Get<Animation>("face").playing);
		Assert.False(target.ojosAbiertos);
		GameObject character = Find("target");
		// Far below the view, the next frame puts the character back at local y 0. It zeroes the
		// fall but keeps the sideways speed of 3.
		character.transform.localPosition = new Vector3(1, -41, 0);
		character.rigidbody2D.velocity = new Vector2(3, -5);
		Engine.Frame();
		Assert.Equal(0, character.transform.localPosition.y);
		Assert.Equal(new Vector2(3, 0), character.rigidbody2D.velocity);
	}

	[Fact]
	public void AHeartGrowsTheCharacterAndLeavesAtTheTop()
	{
		GameObject heart = Spawn(Round().corazonToSpawn, 0, 0);
		Touch(heart, Find("target"));
		// Starting from 0.5, a heart adds 0.1 on each axis and is destroyed.
		Near(0.6f, Find("target").transform.localScale.x);
		Near(0.6f, Find("target").transform.localScale.y);
		Assert.False(heart);
		Assert.True(Find("sound_crecer").audio.isPlaying);
		GameObject high = Spawn(Round().corazonToSpawn, 0, 7.1f);
		GameObject low = Spawn(Round().corazonToSpawn, 0, 6.9f);
		// One frame destroys a heart above 7 but keeps one at 6.9; the top wall destroys the one
		// it touches.
		Engine.Frame();
		Assert.False(high);
		Assert.True(low);
		Touch(Find("topWall"), low);
		Assert.False(low);
	}

	[Fact]
	public void AMineShrinksTheCharacterAndPopsTheShell()
	{
		GameObject mine = Spawn(Round().minaToSpawn, 0, 0);
		Touch(mine, Find("target"));
		// Starting from 0.5, a mine takes off 0.1 on each axis.
		Near(0.4f, Find("target").transform.localScale.x);
		Near(0.4f, Find("target").transform.localScale.y);
		Assert.False(mine);
		Find("buble").transform.localScale = new Vector3(1, 1, 1);
		// A shell scaled to 1 with gravity -0.01 is the floating state; a mine touching the shell
		// ends it.
		Find("target").rigidbody2D.gravityScale = -0.01f;
		Touch(Spawn(Round().minaToSpawn, 0, 0), Find("buble"));
		Assert.Equal(1, Find("target").rigidbody2D.gravityScale);
		Assert.Equal(0, Find("buble").transform.localScale.x);
	}

	[Fact]
	public void ABubbleFloatsTheCharacterUntilAMineOrTheMeteorPopsIt()
	{
		GameObject bubble = Spawn(Round().bubleToSpawn, 0, 0);
		Touch(bubble, Find("target"));
		// A bubble sets gravity to -0.01, shows the shell and is destroyed.
		Assert.Equal(-0.01f, Find("target").rigidbody2D.gravityScale);
		Assert.Equal(1, Find("buble").transform.localScale.x);
		Assert.False(bubble);
		foreach (GameObject popper in new GameObject[] { Spawn(Round().minaToSpawn, 0, 0), Find("meteoro") })
		{
			Find("target").rigidbody2D.gravityScale = -0.01f;
			Find("buble").transform.localScale = new Vector3(1, 1, 1);
			// The shell pops on a trigger entry too, from a mine or from the meteor's rock.
			Enter(Find("buble"), popper);
			Assert.Equal(1, Find("target").rigidbody2D.gravityScale);
			Assert.Equal(0, Find("buble").transform.localScale.x);
		}
		GameObject loose = Spawn(Round().bubleToSpawn, 0, 0);
		// A free bubble that touches a mine is destroyed.
		Touch(loose, Spawn(Round().minaToSpawn, 0, 0));
		Assert.False(loose);
	}

	[Fact]
	public void ASeedGrowsAPlantOnTheCharacter()
	{
		seed prefab = (seed)Round().seedToSpawn.GetComponent(typeof(seed));
		GameObject grain = Spawn(Round().seedToSpawn, 0, 0);
		Touch(grain, Find("target"));
		GameObject plant = Find("planta(Clone)");
		Assert.Same(Find("target").transform, plant.transform.parent);
		// The plant is parented to the character, at its position, with a 0.4 scale and one of the
		// seven sprites.
		Assert.Equal(Find("target").transform.position, plant.transform.position);
		Near(0.4f, plant.transform.localScale.x);
		Near(0.4f, plant.transform.localScale.y);
		Sprite[] sprites = { prefab.p1Sprite, prefab.p2Sprite, prefab.p3Sprite, prefab.p4Sprite, prefab.p5Sprite, prefab.p6Sprite, prefab.p7Sprite };
		Assert.Contains(((SpriteRenderer)plant.GetComponent(typeof(SpriteRenderer))).sprite, sprites);
		// The plant is first in both lists, because Spawn does not add the seed itself to any
		// list.
		Assert.Same(plant, main.listaObjetos[0]);
		Assert.Same(plant, main.listaPlantas[0]);
		Assert.False(grain);
	}

	[Fact]
	public void TheMeteorCrossesParksAndHitsTheCharacter()
	{
		Engine.Frame();
		Transform meteor = Find("meteorito").transform;
		Vector3 start = meteor.position;
		meteorito.activo = true;
		Engine.Frame();
		// Each frame of an active pass moves the meteor 0.01 right and 0.005 down.
		Near(start.x + 0.01f, meteor.position.x);
		Near(start.y - 0.005f, meteor.position.y);
		// The right edge is at 3, so a pass parks once past 7.
		meteor.position = new Vector3(6.985f, 0, 0);
		// From 6.985 the next position is 6.995, so the pass goes on. The frame after reaches
		// 7.005, past 7, so it parks and records that it is on the right.
		Engine.Frame();
		Assert.True(meteorito.activo);
		Engine.Frame();
		Assert.False(meteorito.activo);
		Assert.True(meteorito.ladoDer);
		meteorito.activo = true;
		Engine.Frame();
		// Restarted from the right, it moves 0.01 back towards the left.
		Near(6.995f, meteor.position.x);

		GameObject plant = Spawn(((seed)Round().seedToSpawn.GetComponent(typeof(seed))).plantaToSpawn, 0, 0);
		main.listaPlantas.push(plant);
		GameObject character = Find("target");
		// An offset of (3, 4) is 5 units from the meteor. The expected velocity (2.4, 3.2) is that
		// direction, (0.6, 0.8), times 4.
		character.transform.position = meteor.position + new Vector3(3, 4, 0);
		Touch(Find("meteoro"), character);
		Near(2.4f, character.rigidbody2D.velocity.x);
		Near(3.2f, character.rigidbody2D.velocity.y);
		// A meteor hit takes 0.2 off the 0.5 scale and destroys every plant on the list.
		Near(0.3f, character.transform.localScale.x);
		Near(0.3f, character.transform.localScale.y);
		Assert.Equal("bocaFeliz", Get<Animation>("bocaTriste").playing);
		Assert.False(plant);
		Assert.Equal(0, main.listaPlantas.length);
	}

	[Fact]
	public void CloudsScrollDuringARoundAndWrap()
	{
		Engine.Frame();
		// The clouds stay still until a round is on. During a round both layers drop 0.03 a frame.
		Assert.Equal(20, Find("nubes1").transform.position.y);
		main.partidaActiva = true;
		Engine.Frame();
		Near(19.97f, Find("nubes1").transform.position.y);
		Near(39.97f, Find("nubes2").transform.position.y);
		// From -19.98 one more drop passes -20, and that layer jumps back to 20.
		Find("nubes1").transform.position = new Vector3(100, -19.98f, 0);
		Engine.Frame();
		Assert.Equal(20, Find("nubes1").transform.position.y);
		Find("nubes2").transform.position = new Vector3(100, -19.98f, 0);
		Engine.Frame();
		Assert.Equal(20, Find("nubes2").transform.position.y);
	}

	[Fact]
	public void FallingInEndsTheRoundWithANewBest()
	{
		PlayerPrefs.DeleteAll();
		// A stored best of 4 against a score of 5 makes a new best, which is saved to the file.
		PlayerPrefs.SetInt("hs", 4);
		main.cntScore = 5;
		main.partidaActiva = true;
		target.cntC = 3;
		// Sets the on-screen layout a running round has, so the swap back to the menu can be
		// checked.
		Find("main").transform.position = new Vector3(0, 0, 0);
		Find("menu").transform.position = new Vector3(100, 0, 0);
		menu.guiOpenMenu = false;
		GameObject character = Find("target");
		character.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		character.rigidbody2D.velocity = new Vector2(1, -9);
		Enter(Find("bottomWall"), character);
		Assert.Equal("New Best Score: 5", Get<TextMesh>("hs_span").text);
		Assert.Equal("Your Score: 5", Get<TextMesh>("cs_span").text);
		Assert.Equal(5, PlayerPrefs.GetInt("hs"));
		Assert.Contains("hs=5", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt")));
		Assert.True(Find("sound_hs").audio.isPlaying);
		Near(2.72f, character.transform.localPosition.y);
		Assert.Equal(new Vector3(0.5f, 0.5f, 1), character.transform.localScale);
		Assert.Equal(0, character.rigidbody2D.velocity.magnitude);
		Assert.Equal(0, main.cntScore);
		Assert.Equal(0, target.cntC);
		Assert.False(main.partidaActiva);
		Assert.Equal(100, Find("main").transform.position.x);
		Assert.Equal(0, Find("menu").transform.position.x);
		Assert.True(menu.guiOpenMenu);
		Assert.False(string.IsNullOrEmpty(Get<TextMesh>("info").text));
		foreach (GameObject prefab in new GameObject[] { Get<bala>("lanzador").balaToSpawn, Round().minaToSpawn, Round().seedToSpawn })
		{
			// The bottom wall also destroys bullets, mines and seeds that fall into it.
			GameObject fallen = Spawn(prefab, 0, -7);
			Enter(Find("bottomWall"), fallen);
			Assert.False(fallen);
		}
	}

	[Fact]
	public void TyingTheBestKeepsItAndPlaysTheLosingSound()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("hs", 5);
		// A score equal to the stored best is not a new one: the text keeps "Best Score", and the
		// losing sound plays instead.
		main.cntScore = 5;
		Enter(Find("bottomWall"), Find("target"));
		Assert.Equal("Best Score: 5", Get<TextMesh>("hs_span").text);
		Assert.True(Find("sound_perder").audio.isPlaying);
		Assert.False(Find("sound_hs").audio.isPlaying);
	}

	[Fact]
	public void ALongDragLaunchesAtTheCap()
	{
		main.partidaActiva = true;
		// From world y -3 to 1: four units, capped at 1500.
		Program.Press(240, 160);
		// Screen y 480 maps to world y 1, a drag of four units. The capped force of 1500 gives
		// 1500 * 0.02 = 30.
		Program.Release(240, 480);
		Near(30, Find("bala(Clone)").rigidbody2D.velocity.magnitude);
	}

	[Fact]
	public void SizeChangesStopAtTheirLimits()
	{
		Transform character = Find("target").transform;
		// At a scale of 2 a heart no longer grows the character, but it is still used up and still
		// plays the sound.
		character.localScale = new Vector3(2, 2, 1);
		GameObject heart = Spawn(Round().corazonToSpawn, 0, 0);
		Touch(heart, character.gameObject);
		Assert.Equal(2, character.localScale.x);
		Assert.False(heart);
		Assert.True(Find("sound_crecer").audio.isPlaying);
		// At 0.05 a mine no longer shrinks it, and at 0.2 the meteor no longer does.
		character.localScale = new Vector3(0.05f, 0.05f, 1);
		Touch(Spawn(Round().minaToSpawn, 0, 0), character.gameObject);
		Assert.Equal(0.05f, character.localScale.x);
		character.localScale = new Vector3(0.2f, 0.2f, 1);
		Touch(Find("meteoro"), character.gameObject);
		Assert.Equal(0.2f, character.localScale.x);
	}
}
