/*
 * Each click toggles the sound_fondo audio and sets iconMusic's sprite to match the new state.
 */
using System;
using UnityEngine;

[System.Serializable]
public class music : MonoBehaviour
{
	public Sprite musicSprite;
	public Sprite noMusicSprite;
	void OnMouseDown()
	{
		if (GameObject.Find("sound_fondo").audio.isPlaying)
		{
			GameObject.Find("sound_fondo").audio.Stop();
			(GameObject.Find("iconMusic").GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.noMusicSprite;
		}
		else
		{
			GameObject.Find("sound_fondo").audio.Play();
			(GameObject.Find("iconMusic").GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = this.musicSprite;
		}
	}
}
