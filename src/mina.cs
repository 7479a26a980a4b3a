/*
 * Handles a mine's collisions. When target hits it, target shrinks, the mine removes itself, and
 * the face shows the sad mouth unless the surprised one is playing. When the bubble hits it,
 * target's gravity scale returns to 1 and the bubble is hidden.
 */
using System;
using UnityEngine;

[System.Serializable]
public class mina : MonoBehaviour
{
	public Camera mainCam;
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "target")
		{
			// Shrinks by 0.1 on both axes: 0.3 becomes 0.2. At 0.1 it reaches 0, and below 0.1 it
			// is left unchanged.
			if (other.transform.localScale.x >= 0.1f)
			{
				Vector3 scale = other.transform.localScale;
				scale.x = other.transform.localScale.x - 0.1f;
				other.transform.localScale = scale;
				scale = other.transform.localScale;
				scale.y = other.transform.localScale.y - 0.1f;
				other.transform.localScale = scale;
			}
			// Unity defers Destroy to the end of the frame, so the code after it still runs.
			UnityEngine.Object.Destroy(this.gameObject);
			GameObject.Find("sound_encojer").audio.Play();
			GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
			Vector3 felizScale = GameObject.Find("bocaFeliz").transform.localScale;
			felizScale.y = 0;
			GameObject.Find("bocaFeliz").transform.localScale = felizScale;
			if (!GameObject.Find("bocaSorpresa").animation.isPlaying)
			{
				GameObject.Find("bocaTriste").animation.Play("bocaFeliz");
				GameObject.Find("face").animation.Play("openEyes");
			}
			target.ojosAbiertos = true;
		}
		if (other.gameObject.name == "buble")
		{
			(GameObject.Find("target").GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).gravityScale = (float)1;
			Vector3 bubleScale = GameObject.Find("buble").transform.localScale;
			bubleScale.x = 0;
			GameObject.Find("buble").transform.localScale = bubleScale;
		}
	}
}
