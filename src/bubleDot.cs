/// <summary>
/// The bubble shell on the character: a mine or meteor touching it pops the shell and restores
/// normal gravity.
/// </summary>
[System.Serializable]
public class bubleDot : UnityEngine.MonoBehaviour {
    public bubleDot() {
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D other) {
        int b;
        UnityEngine.Vector3 c;
        int d;
        UnityEngine.Vector3 e;
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "mina(Clone)") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = (float)1;
            b = 0;
            c = ((UnityEngine.Component)this).transform.localScale;
            float f;
            // Only x scale goes to 0, which hides the shell while its trigger stays on the object
            // for the next bubble.
            c.x = f = b;
            UnityEngine.Vector3 g;
            ((UnityEngine.Component)this).transform.localScale = g = c;
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "meteoro") {
            ((UnityEngine.Rigidbody2D)(object)UnityEngine.GameObject.Find("target").GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = (float)1;
            d = 0;
            e = ((UnityEngine.Component)this).transform.localScale;
            float h;
            e.x = h = d;
            UnityEngine.Vector3 i;
            ((UnityEngine.Component)this).transform.localScale = i = e;
            UnityEngine.GameObject.Find("sound_pop").audio.Play();
        }
    }
    public virtual void Main() {
    }
}
