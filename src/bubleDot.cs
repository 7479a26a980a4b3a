/// <summary>
/// Pops the target's bubble when a mina clone or a meteoro enters this trigger. It sets the
/// target's gravity scale back to 1, hides this shell by zeroing its x scale and plays sound_pop.
/// </summary>
[System.Serializable]
public class bubleDot : UnityEngine.MonoBehaviour {
    public bubleDot() {
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D other) {
        // The shell is only hidden, not destroyed, so buble can show it again by setting its x
        // scale back to 1.
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "mina(Clone)") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = (float)1;
            UnityEngine.Vector3 scale = transform.localScale;
            scale.x = 0;
            transform.localScale = scale;
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "meteoro") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = (float)1;
            UnityEngine.Vector3 scale = transform.localScale;
            scale.x = 0;
            transform.localScale = scale;
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
    }
    public virtual void Main() {
    }
}
