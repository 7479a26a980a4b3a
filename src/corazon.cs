/// <summary>
/// A growth pickup that rises up the screen. When the target hits it, the target grows by 0.1 on
/// each axis unless its x scale is already above 1.9, and each growth also shows the surprised
/// face. The pickup is then removed and sound_crecer plays whether or not growth happened. Once it
/// rises two units above the top screen edge, it destroys itself.
/// </summary>
[System.Serializable]
public class corazon : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public corazon() {
    }
    public virtual void Start() => mainCam = UnityEngine.GameObject.Find("Main Camera").camera;
    public virtual void OnCollisionEnter2D(UnityEngine.Collision2D other) {
        if (((UnityEngine.Object)other.gameObject).name == "target") {
            float b;
            UnityEngine.Vector3 c;
            float d;
            UnityEngine.Vector3 e;
            int f;
            UnityEngine.Vector3 g;
            int h;
            UnityEngine.Vector3 i;
            // Only x is checked. From the reset scale of 0.5, hits step the scale up by 0.1 each.
            // A target at 1.9 grows once more to 2.0, after which further hits no longer grow it.
            if (!(other.transform.localScale.x > 1.9f)) {
                b = other.transform.localScale.x + 0.1f;
                c = other.transform.localScale;
                float l;
                c.x = l = b;
                UnityEngine.Vector3 m;
                other.transform.localScale = m = c;
                // Growth is applied to x first and then to y, each through a copy that is written
                // back.
                d = other.transform.localScale.y + 0.1f;
                e = other.transform.localScale;
                float o;
                e.y = o = d;
                UnityEngine.Vector3 p;
                other.transform.localScale = p = e;
                // The face reaction only happens when the target actually grew.
                UnityEngine.GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
                f = 0;
                g = UnityEngine.GameObject.Find("bocaFeliz").transform.localScale;
                float q;
                g.y = q = f;
                UnityEngine.Vector3 r;
                UnityEngine.GameObject.Find("bocaFeliz").transform.localScale = r = g;
                UnityEngine.GameObject.Find("bocaTriste").animation.Stop("bocaFeliz");
                h = 0;
                i = UnityEngine.GameObject.Find("bocaTriste").transform.localScale;
                float s;
                i.y = s = h;
                UnityEngine.Vector3 t;
                UnityEngine.GameObject.Find("bocaTriste").transform.localScale = t = i;
                UnityEngine.GameObject.Find("bocaSorpresa").animation.Play("bocaFeliz");
                UnityEngine.GameObject.Find("face").animation.Play("openEyes");
                target.ojosAbiertos = true;
                target.cntO = 100;
            }
            // Removal and the sound happen for every target hit, including when the size limit was
            // reached.
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
            UnityEngine.GameObject.Find("sound_crecer").audio.Play();
        }
    }
    public virtual void Update() {
        // Offscreen removal uses the same limit as buble: the top edge's world y plus 2.
        if (!(((UnityEngine.Component)this).transform.position.y <= mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)UnityEngine.Screen.height, (float)0)).y + 2)) UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }
    public virtual void Main() {
    }
}
