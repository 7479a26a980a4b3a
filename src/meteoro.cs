/*
 * Handles the meteor hitting target. It plays a sound, pushes target away and caps its scale, and
 * fires the explosion particles. It also switches the face to the sad mouth with eyes open. Then
 * it destroys every plant in main.listaPlantas and empties that list.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class meteoro : MonoBehaviour
{
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "target")
		{
			GameObject.Find("sound_encojer").audio.Play();
			// The Vector3 to Vector2 conversion drops z, so the push stays in the 2D plane.
			Vector2 value = base.transform.position;
			Vector2 value2 = other.transform.position;
			// Direction runs from meteor to target. Meteor at (0,0) and target at (3,4) give
			// (0.6,0.8), a force of (120,160).
			Vector2 vector = new Vector2(value2.x - value.x, value2.y - value.y);
			vector.Normalize();
			GameObject.Find("target").rigidbody2D.AddForce(vector * (float)200);
			// Only shrinks: 0.5 becomes 0.3, and 0.2 stays 0.2.
			if (other.transform.localScale.x > 0.3f)
			{
				Vector3 scale = other.transform.localScale;
				scale.x = 0.3f;
				other.transform.localScale = scale;
				scale = other.transform.localScale;
				scale.y = 0.3f;
				other.transform.localScale = scale;
			}
			GameObject.Find("explosion").transform.particleSystem.Emit(10);
			GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
			Vector3 felizScale = GameObject.Find("bocaFeliz").transform.localScale;
			felizScale.y = 0;
			GameObject.Find("bocaFeliz").transform.localScale = felizScale;
			GameObject.Find("bocaSorpresa").animation.Stop("bocaFeliz");
			Vector3 sorpresaScale = GameObject.Find("bocaSorpresa").transform.localScale;
			sorpresaScale.y = 0;
			GameObject.Find("bocaSorpresa").transform.localScale = sorpresaScale;
			GameObject.Find("bocaTriste").animation.Play("bocaFeliz");
			GameObject.Find("face").animation.Play("openEyes");
			// Lets target.Update count down cntO and close the eyes again.
			target.ojosAbiertos = true;
			if (main.listaPlantas.length > 0)
			{
				int num = 0;
				while (num < main.listaPlantas.length)
				{
					if (RuntimeServices.ToBool(main.listaPlantas[num]))
					{
						UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce((object)main.listaPlantas[num], typeof(UnityEngine.Object)));
					}
					num++;
				}
				main.listaPlantas.length = 0;
			}
		}
	}
}
