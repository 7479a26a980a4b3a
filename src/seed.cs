/*
 * Turns a seed into a plant when target touches it. The seed is destroyed, a sound plays, and the
 * happy mouth shows unless the surprised or sad one is playing. A plant is spawned, attached to
 * target and given a random angle and one of seven sprites. It is recorded in both of main's
 * lists, so menu and meteoro can clear it later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class seed : MonoBehaviour
{
	public Camera mainCam;
	public GameObject plantaToSpawn;
	/// <summary>
	/// Holds the most recently spawned plant only; earlier ones are tracked through main's lists.
	/// </summary>
	public GameObject objetoPlanta;
	public Sprite p1Sprite;
	public Sprite p2Sprite;
	public Sprite p3Sprite;
	public Sprite p4Sprite;
	public Sprite p5Sprite;
	public Sprite p6Sprite;
	public Sprite p7Sprite;
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "target")
		{
			// Destroy is deferred to the end of the frame, so this.transform is still usable
			// below.
			UnityEngine.Object.Destroy(this.gameObject);
			GameObject.Find("sound_planta").audio.Play();
			if (!GameObject.Find("bocaSorpresa").animation.isPlaying)
			{
				if (!GameObject.Find("bocaTriste").animation.isPlaying)
				{
					GameObject.Find("bocaFeliz").animation.Play("bocaFeliz");
				}
			}
			this.objetoPlanta = (GameObject)UnityEngine.Object.Instantiate(this.plantaToSpawn, base.transform.position, base.transform.rotation);
			Vector3 scale = this.objetoPlanta.transform.localScale;
			// Set before parenting, so this is the plant's world scale. Assigning parent keeps
			// world scale, so with target at 0.3 the plant is 0.2 in world and about 0.67 in local
			// terms.
			scale.x = GameObject.Find("target").transform.localScale.x - 0.1f;
			this.objetoPlanta.transform.localScale = scale;
			scale = this.objetoPlanta.transform.localScale;
			scale.y = GameObject.Find("target").transform.localScale.y - 0.1f;
			this.objetoPlanta.transform.localScale = scale;
			this.objetoPlanta.transform.parent = GameObject.Find("target").transform;
			// Zeroed after parenting, which puts the plant at target's centre wherever the seed
			// was touched.
			Vector3 localPos = this.objetoPlanta.transform.localPosition;
			localPos.x = 0;
			this.objetoPlanta.transform.localPosition = localPos;
			localPos = this.objetoPlanta.transform.localPosition;
			localPos.y = 0;
			this.objetoPlanta.transform.localPosition = localPos;
			// Written to the rotation's z component, a value from 0 to 360.
			float angle = UnityEngine.Random.Range((float)0, (float)360);
			Quaternion rotation = this.objetoPlanta.transform.rotation;
			rotation.z = angle;
			this.objetoPlanta.transform.rotation = rotation;
			// The integer Range excludes 8, so num is 1 to 7 and every branch below can be
			// reached.
			int num = UnityEngine.Random.Range(1, 8);
			if (num == 1)
			{
				(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p1Sprite;
			}
			else
			{
				if (num == 2)
				{
					(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p2Sprite;
				}
				else
				{
					if (num == 3)
					{
						(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p3Sprite;
					}
					else
					{
						if (num == 4)
						{
							(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p4Sprite;
						}
						else
						{
							if (num == 5)
							{
								(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p5Sprite;
							}
							else
							{
								if (num == 6)
								{
									(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p6Sprite;
								}
								else
								{
									if (num == 7)
									{
										(this.objetoPlanta.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.p7Sprite;
									}
								}
							}
						}
					}
				}
			}
			// Pushed to both lists: menu destroys listaObjetos at round start, and meteoro
			// destroys listaPlantas on a hit.
			main.listaObjetos.push(this.objetoPlanta);
			main.listaPlantas.push(this.objetoPlanta);
		}
	}
}
