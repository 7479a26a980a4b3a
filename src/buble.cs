/// <summary>
/// Power-up that floats the character: on contact gravity becomes slightly negative and a bubble
/// shell is shown around it.
/// </summary>
[System.Serializable]
public class buble : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public buble() {
    }
    public virtual void Start() => mainCam = UnityEngine.GameObject.Find("Main Camera").camera;
    public virtual void OnCollisionEnter2D(UnityEngine.Collision2D other) {
        if (((UnityEngine.Object)other.gameObject).name == "target") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = -0.01f;
            int b = 1;
            UnityEngine.Vector3 c = UnityEngine.GameObject.Find("buble").transform.localScale;
            int d;
            UnityEngine.Vector3 e;
            int f;
            UnityEngine.Vector3 g;
            float h;
            // Shows the shell by setting its x scale to 1; bubbleDot hides it again by setting x
            // to 0.
            c.x = h = b;
            UnityEngine.Vector3 i;
            UnityEngine.GameObject.Find("buble").transform.localScale = i = c;
            UnityEngine.GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
            d = 0;
            e = UnityEngine.GameObject.Find("bocaFeliz").transform.localScale;
            float j;
            e.y = j = d;
            UnityEngine.Vector3 k;
            UnityEngine.GameObject.Find("bocaFeliz").transform.localScale = k = e;
            UnityEngine.GameObject.Find("bocaTriste").animation.Stop("bocaFeliz");
            f = 0;
            g = UnityEngine.GameObject.Find("bocaTriste").transform.localScale;
            float l;
            g.y = l = f;
            UnityEngine.Vector3 m;
            UnityEngine.GameObject.Find("bocaTriste").transform.localScale = m = g;
            UnityEngine.GameObject.Find("bocaSorpresa").animation.Play("bocaFeliz");
            UnityEngine.GameObject.Find("face").animation.Play("openEyes");
            target.ojosAbiertos = true;
            target.cntO = 100;
            // The object is destroyed before the sound plays; the sound belongs to a separate
            // scene object, so playback is unaffected.
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
            UnityEngine.GameObject.Find("sound_buble").audio.Play();
        }
        // Mines and meteors pop a free-floating bubble without affecting the character.
        if (((UnityEngine.Object)other.gameObject).name == "mina(Clone)") {
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
        if (((UnityEngine.Object)other.gameObject).name == "meteoro") {
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
    }
    public virtual void Update() {
        // Bubbles rise from below, so they are removed once more than 2 units above the top edge
        // of the screen.
        if (!(((UnityEngine.Component)this).transform.position.y <= mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)UnityEngine.Screen.height, (float)0)).y + 2)) UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }
    public virtual void Main() {
    }
}
