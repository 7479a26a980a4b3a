/*
 * Removes any heart clone that collides with this wall.
 */
using System;
using UnityEngine;

[System.Serializable]
public class topWall : MonoBehaviour
{
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "corazon(Clone)")
		{
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
}
