/// <summary>
/// A rising bubble pickup. When the target hits it, the target's gravity becomes slightly negative,
/// the scene's buble shell is shown, the surprised face is shown and the pickup is removed. A hit
/// from a mina clone or a meteoro only pops it. Once it rises two units above the top screen edge,
/// it destroys itself.
/// </summary>
[System.Serializable]
public class buble : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public buble() {
    }
    /// <summary>
    /// The camera is found by name once, because Update needs it every frame.
    /// </summary>
    public virtual void Start() => mainCam = UnityEngine.GameObject.Find("Main Camera").camera;
    public virtual void OnCollisionEnter2D(UnityEngine.Collision2D other) {
        if (((UnityEngine.Object)other.gameObject).name == "target") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = -0.01f;
            UnityEngine.Vector3 bubleScale = UnityEngine.GameObject.Find("buble").transform.localScale;
            // Shows the shell by setting its x scale to 1; bubleDot hides it again by setting x
            // to 0.
            bubleScale.x = 1;
            UnityEngine.GameObject.Find("buble").transform.localScale = bubleScale;
            UnityEngine.GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
            UnityEngine.Vector3 felizScale = UnityEngine.GameObject.Find("bocaFeliz").transform.localScale;
            felizScale.y = 0;
            UnityEngine.GameObject.Find("bocaFeliz").transform.localScale = felizScale;
            UnityEngine.GameObject.Find("bocaTriste").animation.Stop("bocaFeliz");
            UnityEngine.Vector3 tristeScale = UnityEngine.GameObject.Find("bocaTriste").transform.localScale;
            tristeScale.y = 0;
            UnityEngine.GameObject.Find("bocaTriste").transform.localScale = tristeScale;
            // Only bocaSorpresa is shown; the happy and sad mouths are hidden just above by
            // zeroing their y scale.
            UnityEngine.GameObject.Find("bocaSorpresa").animation.Play("bocaFeliz");
            UnityEngine.GameObject.Find("face").animation.Play("openEyes");
            target.ojosAbiertos = true;
            target.cntO = 100;
            // Object.Destroy takes effect at the end of the frame, so the sound line after it
            // still runs.
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
            UnityEngine.GameObject.Find("sound_buble").audio.Play();
        }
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
        // The limit is the world y of the top screen edge plus 2.
        if (!(((UnityEngine.Component)this).transform.position.y <= mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)UnityEngine.Screen.height, (float)0)).y + 2)) UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }
    public virtual void Main() {
    }
}
