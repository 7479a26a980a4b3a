/*
 * Draws a Start button while guiOpenMenu is true, with font sizes and button rectangle scaled to
 * screen height. A click sets up a new round by writing shared static state on main, target,
 * meteorito and nubes and by directly moving or resetting named scene objects: the main and menu
 * groups, target, meteorite and trail, bubble and clouds. It then destroys everything tracked in
 * main.listaObjetos. Clearing guiOpenMenu hides the button, so the setup runs once per opening of
 * the menu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour
{
	public Camera mainCam;
	public GUISkin theSkin;
	public GUIStyle botonStyle;
	public GUIStyle tituloStyle;
	public GUIStyle descripStyle;
	public GUIStyle hsStyle;
	/// <summary>
	/// Static, so every menu instance and other scripts share one flag; it starts true so the
	/// button shows on load.
	/// </summary>
	[NonSerialized]
	public static bool guiOpenMenu = true;
	
	void OnGUI ()
	{
		GUI.skin = theSkin;
		// Sizes follow screen height. At 720 px tall: title 75, description 36, button 64, after
		// truncation to int.
		tituloStyle.fontSize = (int)(0.105f * Screen.height);
		descripStyle.fontSize = (int)(0.05f * Screen.height);
		botonStyle.fontSize = (int)(0.09f * Screen.height);
		// GUI.Button draws and reports a click in one call; the && skips drawing once the menu is
		// closed. The rectangle is 0.26H wide and 0.10H tall, centred on x. At 1280x720 it is
		// 187.2 by 72 at x 546.4, y 482.4.
		if (guiOpenMenu && GUI.Button(new Rect(0.5f * Screen.width - 0.26f * Screen.height / 2, 0.67f * Screen.height, 0.26f * Screen.height, 0.10f * Screen.height), "Start", botonStyle)) {
			int i = 0;
			// Transform.position returns a copy, so each change is made on a local and assigned
			// back.
			Vector3 mainPos = GameObject.Find("main").transform.position;
			mainPos.x = 0;
			GameObject.Find("main").transform.position = mainPos;
			Vector3 menuPos = GameObject.Find("menu").transform.position;
			menuPos.x = 100;
			GameObject.Find("menu").transform.position = menuPos;
			// Clearing the flag stops the button from being drawn, so this block cannot run again
			// until the flag is set true.
			menu.guiOpenMenu = false;
			main.fPartidaActiva = true;
			// nubes.Update scrolls the clouds only while volver is set and main.partidaActiva
			// holds.
			nubes.volver = true;
			// Puts target back at local (0, 2.72), clears the rotation's z component and stops all
			// linear and angular motion.
			Vector3 targetPos = GameObject.Find("target").transform.localPosition;
			targetPos.y = 2.72f;
			GameObject.Find("target").transform.localPosition = targetPos;
			targetPos = GameObject.Find("target").transform.localPosition;
			targetPos.x = 0;
			GameObject.Find("target").transform.localPosition = targetPos;
			Quaternion targetRot = GameObject.Find("target").transform.rotation;
			targetRot.z = 0;
			GameObject.Find("target").transform.rotation = targetRot;
			GameObject.Find("target").rigidbody2D.angularVelocity = (float)0;
			Vector2 targetVel = GameObject.Find("target").rigidbody2D.velocity;
			targetVel.y = 0;
			GameObject.Find("target").rigidbody2D.velocity = targetVel;
			targetVel = GameObject.Find("target").rigidbody2D.velocity;
			targetVel.x = 0;
			GameObject.Find("target").rigidbody2D.velocity = targetVel;
			// cntC drives the background colour change every 10 hits in target, so the new round
			// counts from zero.
			target.cntC = 0;
			GameObject.Find("info").animation.Stop();
			// GameObject.Find returns a single match, so at most one heart clone and one mine
			// clone are removed per click.
			if (GameObject.Find("corazon(Clone)"))
			{
				UnityEngine.Object.Destroy(GameObject.Find("corazon(Clone)").gameObject);
			}
			if (GameObject.Find("mina(Clone)"))
			{
				UnityEngine.Object.Destroy(GameObject.Find("mina(Clone)").gameObject);
			}
			main.cntCorazon = 500;
			main.cntMina = 500;
			main.cntBuble = 100;
			main.cntSeed = 400;
			// Meteorite stays idle until target sets activo after 30 hits, and its next pass moves
			// rightward, the ladoDer false branch.
			meteorito.activo = false;
			meteorito.ladoDer = false;
			// Trail and meteorite position copy meteorito.Start and its left-exit reset. The x is
			// the negated right-edge x minus 2: if the right edge is at 5, x becomes -7.
			Quaternion estelaRot = GameObject.Find("estela").transform.rotation;
			estelaRot.z = 0;
			GameObject.Find("estela").transform.rotation = estelaRot;
			Vector3 estelaPos = GameObject.Find("estela").transform.localPosition;
			estelaPos.x = -2.130f;
			GameObject.Find("estela").transform.localPosition = estelaPos;
			Vector3 meteoritoPos = GameObject.Find("meteorito").transform.position;
			meteoritoPos.x = -mainCam.ScreenToWorldPoint(new Vector3(Screen.width, (float)0, (float)0)).x - 2;
			GameObject.Find("meteorito").transform.position = meteoritoPos;
			meteoritoPos = GameObject.Find("meteorito").transform.position;
			meteoritoPos.y = mainCam.ScreenToWorldPoint(new Vector3((float)0, Screen.height, (float)0)).y - 1;
			GameObject.Find("meteorito").transform.position = meteoritoPos;
			Vector3 meteoroPos = GameObject.Find("meteoro").transform.localPosition;
			meteoroPos.x = 0;
			GameObject.Find("meteoro").transform.localPosition = meteoroPos;
			meteoroPos = GameObject.Find("meteoro").transform.localPosition;
			meteoroPos.y = 0;
			GameObject.Find("meteoro").transform.localPosition = meteoroPos;
			// Undoes a mirrored meteorite so it faces its default direction again.
			if (GameObject.Find("meteorito").transform.localScale.x == -(float)1)
			{
				Vector3 meteoritoScale = GameObject.Find("meteorito").transform.localScale;
				meteoritoScale.x = 1;
				GameObject.Find("meteorito").transform.localScale = meteoritoScale;
			}
			(GameObject.Find("target").GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).gravityScale = (float)1;
			Vector3 bubleScale = GameObject.Find("buble").transform.localScale;
			bubleScale.x = 0;
			GameObject.Find("buble").transform.localScale = bubleScale;
			// Clouds are stacked at 20 and 40, inside the -20 to 20 wrap range nubes uses.
			Vector3 nubes1Pos = GameObject.Find("nubes1").transform.position;
			nubes1Pos.y = 20;
			GameObject.Find("nubes1").transform.position = nubes1Pos;
			Vector3 nubes2Pos = GameObject.Find("nubes2").transform.position;
			nubes2Pos.y = 40;
			GameObject.Find("nubes2").transform.position = nubes2Pos;
			GameObject.Find("sound_boton").audio.Play();
			if (main.listaObjetos.length > 0)
			{
				while (i < main.listaObjetos.length)
				{
					// Entries that test false are skipped, so only entries passing ToBool reach
					// Destroy.
					if (RuntimeServices.ToBool(main.listaObjetos[i]))
					{
						UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce((object)main.listaObjetos[i], typeof(UnityEngine.Object)));
					}
					i++;
				}
				// Only listaObjetos is emptied here; listaPlantas is emptied in meteoro.
				main.listaObjetos.length = 0;
			}
		}
	}
}
