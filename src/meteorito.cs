/*
 * Moves the meteorite across the top of the view while the shared activo flag is set, by a fixed
 * step per frame, so its speed depends on frame rate. ladoDer picks the direction. Past 4 units
 * beyond the far edge, the meteorite's y, its trail and its meteoro child are reset, ladoDer flips
 * and activo clears. The next activation, set by target every 30 hits, therefore runs the other
 * way from where it stopped. menu also resets these flags and positions when a round starts.
 */
using System;
using UnityEngine;

[System.Serializable]
public class meteorito : MonoBehaviour
{
	public Camera mainCam;
	/// <summary>
	/// Static so target and menu can start and stop the pass without holding a reference.
	/// </summary>
	[NonSerialized]
	public static bool activo;
	[NonSerialized]
	public static bool ladoDer;
	void Start ()
	{
		// Starts 2 units past the negated right-edge x and 1 unit below the top edge.
		Vector3 pos = base.transform.position;
		pos.x = -mainCam.ScreenToWorldPoint(new Vector3(Screen.width, (float)0, (float)0)).x - 2;
		base.transform.position = pos;
		pos = base.transform.position;
		pos.y = mainCam.ScreenToWorldPoint(new Vector3((float)0, Screen.height, (float)0)).y - 1;
		base.transform.position = pos;
	}
	void Update ()
	{
		if (meteorito.activo)
		{
			if (meteorito.ladoDer)
			{
				Vector3 pos = base.transform.position;
				// 0.01 per frame; at 60 frames per second that is 0.6 units per second.
				pos.x = base.transform.position.x - 0.01f;
				base.transform.position = pos;
				// Ends the leftward pass at the negated right-edge x minus 4: with the edge at 5,
				// below -9.
				if (base.transform.position.x < -mainCam.ScreenToWorldPoint(new Vector3(Screen.width, (float)0, (float)0)).x - 4)
				{
					Quaternion estelaRot = GameObject.Find("estela").transform.rotation;
					estelaRot.z = 0;
					GameObject.Find("estela").transform.rotation = estelaRot;
					Vector3 estelaPos = GameObject.Find("estela").transform.localPosition;
					// Restores the trail to the settings used for a rightward pass before the next
					// activation.
					estelaPos.x = -2.130f;
					GameObject.Find("estela").transform.localPosition = estelaPos;
					pos = base.transform.position;
					pos.y = mainCam.ScreenToWorldPoint(new Vector3((float)0, Screen.height, (float)0)).y - 1;
					base.transform.position = pos;
					Vector3 meteoroPos = GameObject.Find("meteoro").transform.localPosition;
					meteoroPos.x = 0;
					GameObject.Find("meteoro").transform.localPosition = meteoroPos;
					meteoroPos = GameObject.Find("meteoro").transform.localPosition;
					meteoroPos.y = 0;
					GameObject.Find("meteoro").transform.localPosition = meteoroPos;
					// Only y is reset; x is left past the edge, and the next pass starts from
					// there.
					meteorito.ladoDer = false;
					meteorito.activo = false;
				}
			}
			else
			{
				Vector3 pos = base.transform.position;
				pos.x = base.transform.position.x + 0.01f;
				base.transform.position = pos;
				// With the right edge at 5, the pass ends beyond 9. From -7 that is 16 units,
				// about 1600 frames at 0.01.
				if (base.transform.position.x > mainCam.ScreenToWorldPoint(new Vector3(Screen.width, (float)0, (float)0)).x + 4)
				{
					Quaternion estelaRot = GameObject.Find("estela").transform.rotation;
					// Puts the trail on the opposite side for the leftward pass, mirroring the
					// values in the other branch.
					estelaRot.z = 180;
					GameObject.Find("estela").transform.rotation = estelaRot;
					Vector3 estelaPos = GameObject.Find("estela").transform.localPosition;
					estelaPos.x = 2.13f;
					GameObject.Find("estela").transform.localPosition = estelaPos;
					pos = base.transform.position;
					pos.y = mainCam.ScreenToWorldPoint(new Vector3((float)0, Screen.height, (float)0)).y - 1;
					base.transform.position = pos;
					Vector3 meteoroPos = GameObject.Find("meteoro").transform.localPosition;
					meteoroPos.x = 0;
					GameObject.Find("meteoro").transform.localPosition = meteoroPos;
					meteoroPos = GameObject.Find("meteoro").transform.localPosition;
					meteoroPos.y = 0;
					GameObject.Find("meteoro").transform.localPosition = meteoroPos;
					meteorito.ladoDer = true;
					meteorito.activo = false;
				}
			}
			// Sinks 0.005 per frame while active, including the frame on which a pass ends.
			Vector3 fallPos = base.transform.position;
			fallPos.y = base.transform.position.y - 0.005f;
			base.transform.position = fallPos;
		}
	}
}
