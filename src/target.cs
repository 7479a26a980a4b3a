/*
 * Drives target. Update returns it to local y 0 after a fall below -40 and closes the eyes 60
 * frames after they were last opened. Bullet clone hits raise the score and step shared counters.
 * These trigger a random background colour every 10 hits, the happy mouth every 5 and the
 * meteorite every 30. Wall hits play a sound.
 */
using System;
using UnityEngine;

[System.Serializable]
public class target : MonoBehaviour
{
	/// <summary>
	/// Static so menu, meteoro, mina and seed can read or reset them without a reference.
	/// </summary>
	[NonSerialized]
	public static int cntC;
	[NonSerialized]
	public static int cntM;
	[NonSerialized]
	public static int cntF;
	[NonSerialized]
	public static int cntI;
	/// <summary>
	/// Frames left before the eyes close; reset to 60 on each open.
	/// </summary>
	[NonSerialized]
	public static int cntO = 60;
	[NonSerialized]
	public static bool ojosAbiertos;
	void Update ()
	{
		// Only y and vertical speed are reset; x and horizontal speed carry over.
		if (base.transform.localPosition.y < -40)
		{
			Vector3 localPos = base.transform.localPosition;
			localPos.y = 0;
			base.transform.localPosition = localPos;
			Vector2 velocity = base.rigidbody2D.velocity;
			velocity.y = 0;
			base.rigidbody2D.velocity = velocity;
		}
		if (target.ojosAbiertos)
		{
			target.cntO--;
			// Counts only while eyes are open: 60 frames, one second at 60 per second.
			if (target.cntO == 0)
			{
				GameObject.Find("face").animation.Play("closeEyes");
				target.ojosAbiertos = false;
				target.cntO = 60;
			}
		}
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "bala(Clone)")
		{
			main.cntScore++;
			GameObject.Find("chispas").transform.particleSystem.Emit(5);
			target.cntC++;
			target.cntF++;
			target.cntI++;
			target.cntM++;
			// Each counter returns to 0 at its threshold, so the 10th, 20th and later hits
			// recolour; menu also zeroes cntC at round start.
			if (target.cntC == 10)
			{
				float x = UnityEngine.Random.Range((float)0, (float)1);
				float y = UnityEngine.Random.Range((float)0, (float)1);
				float z = UnityEngine.Random.Range((float)0, (float)1);
				(GameObject.Find("fondo").GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color(x, y, z, (float)1);
				target.cntC = 0;
			}
			if (target.cntF == 5)
			{
				if (!GameObject.Find("bocaSorpresa").animation.isPlaying)
				{
					if (!GameObject.Find("bocaTriste").animation.isPlaying)
					{
						GameObject.Find("bocaFeliz").animation.Play("bocaFeliz");
					}
				}
				target.cntF = 0;
			}
			if (target.cntM == 30)
			{
				meteorito.activo = true;
				target.cntM = 0;
			}
			// Any hit restarts the full 60-frame open period.
			target.cntO = 60;
			if (!target.ojosAbiertos)
			{
				GameObject.Find("face").animation.Play("openEyes");
				target.ojosAbiertos = true;
			}
			GameObject.Find("sound_golpea").audio.Play();
		}
		if (other.gameObject.name == "leftWall" || other.gameObject.name == "rightWall" || other.gameObject.name == "topWall")
		{
			GameObject.Find("sound_pared").audio.Play();
		}
	}
}
