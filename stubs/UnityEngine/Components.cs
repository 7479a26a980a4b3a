// Stand-in for the Unity engine's components. Not Unity; nothing is drawn, heard or simulated:
// each keeps or records what the scripts set and play.

namespace UnityEngine
{
	// An orthographic camera: orthographicSize is half the view's height in world units.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = orthographicSize;
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x / Screen.width * 2 - 1) * halfWidth, centre.y + (position.y / Screen.height * 2 - 1) * halfHeight, centre.z + position.z);
		}
	}

	// Physics is not simulated: a force changes the velocity over one fixed step of 0.02 s on a mass
	// of 1.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1;

		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size;
		public Vector2 center;
	}

	// A contact, made by the host for the object that was touched.
	public class Collision2D
	{
		public GameObject gameObject;

		public Collision2D(GameObject other)
		{
			gameObject = other;
		}

		public Transform transform { get { return gameObject.transform; } }
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	// Records the clip that plays: "" for the default one, null when none.
	public class Animation : Component
	{
		public string playing;

		public bool isPlaying { get { return playing != null; } }

		public void Play()
		{
			playing = "";
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		public void Stop()
		{
			playing = null;
		}

		public void Stop(string name)
		{
			if (playing == name)
			{
				playing = null;
			}
		}
	}

	// Counts the particles emitted.
	public class ParticleSystem : Component
	{
		public int emitted;

		public void Emit(int count)
		{
			emitted += count;
		}
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	// A blank placeholder for the game's art.
	public class Sprite : Object
	{
	}
}
