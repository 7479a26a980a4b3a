/*
 * While a round is active, scrolls this object and nubes2 down 0.03 per frame. Either one is moved
 * back up to y 20 once it reaches -20.
 */
using System;
using UnityEngine;

[System.Serializable]
public class nubes : MonoBehaviour
{
	[NonSerialized]
	public static bool volver = true;
	void Update ()
	{
		if (main.partidaActiva)
		{
			if (nubes.volver)
			{
				Vector3 pos = base.transform.position;
				pos.y = base.transform.position.y - 0.03f;
				base.transform.position = pos;
				Vector3 nubes2Pos = GameObject.Find("nubes2").transform.position;
				nubes2Pos.y = GameObject.Find("nubes2").transform.position.y - 0.03f;
				GameObject.Find("nubes2").transform.position = nubes2Pos;
			}
			// The else means at most one of the two wraps per frame. From 40, nubes2 needs about
			// 2000 frames to reach -20.
			if (base.transform.position.y <= -20)
			{
				Vector3 pos = base.transform.position;
				pos.y = 20;
				base.transform.position = pos;
			}
			else
			{
				if (GameObject.Find("nubes2").transform.position.y <= -20)
				{
					Vector3 nubes2Pos = GameObject.Find("nubes2").transform.position;
					nubes2Pos.y = 20;
					GameObject.Find("nubes2").transform.position = nubes2Pos;
				}
			}
		}
	}
}
