/// <summary>
/// Handles whatever falls into this trigger. Spawned copies (bala, mina and seed clones) are
/// destroyed. The object named target ends the round: the best score in PlayerPrefs is compared,
/// saved if beaten and shown, and the final score is shown. The target is then put back to its
/// starting position, rotation, velocity and size, and the shared counters and face sprites are
/// reset. After that, main is moved off screen, menu is moved on screen and a random info text is
/// shown.
/// </summary>
[System.Serializable]
public class bottomWall : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public bottomWall() {
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D other) {
        // Matched names end in "(Clone)" because Object.Instantiate gives copies that suffix. A
        // differently named object passes through untouched.
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "bala(Clone)") UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)other).gameObject);
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "mina(Clone)") UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)other).gameObject);
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "seed(Clone)") UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)other).gameObject);
        // Entering the trigger is the only loss condition handled here.
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "target") {
            // PlayerPrefs.GetInt returns 0 when the "hs" key is missing, so the first game
            // compares against 0.
            main.highScoreTemp = UnityEngine.PlayerPrefs.GetInt("hs");
            // The score must be strictly greater. With a stored 12 and a score of 15, 15 is saved
            // and shown as "New Best Score: 15" in orange. A score of exactly 12 takes the else
            // branch and shows "Best Score: 12" in black.
            if (main.cntScore > main.highScoreTemp) {
                main.highScoreTemp = main.cntScore;
                UnityEngine.PlayerPrefs.SetInt("hs", main.highScoreTemp);
                UnityEngine.PlayerPrefs.Save();
                ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("hs_span").GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("New Best Score: ", main.highScoreTemp.ToString());
                ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("hs_span").GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1f, 0.6f, 0.3f, 1f);
                UnityEngine.GameObject.Find("sound_hs").audio.Play();
            } else {
                ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("hs_span").GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Best Score: ", main.highScoreTemp.ToString());
                ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("hs_span").GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color((float)0, (float)0, (float)0, 1f);
                UnityEngine.GameObject.Find("sound_perder").audio.Play();
            }
            ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("cs_span").GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Your Score: ", main.cntScore.ToString());
            int b;
            float c = 2.72f;
            UnityEngine.Vector3 d = UnityEngine.GameObject.Find("target").transform.localPosition;
            float e;
            UnityEngine.Vector3 f;
            float g;
            UnityEngine.Quaternion h;
            int i;
            UnityEngine.Vector2 j;
            int k;
            UnityEngine.Vector2 l;
            float m;
            UnityEngine.Vector3 n;
            float o;
            UnityEngine.Vector3 p;
            int q;
            UnityEngine.Vector3 r;
            int s;
            UnityEngine.Vector3 t;
            int u;
            UnityEngine.Vector3 v;
            int w;
            UnityEngine.Vector3 x;
            int y;
            UnityEngine.Vector3 z;
            int aa;
            UnityEngine.Vector3 ab;
            float ac;
            // Each value-type property (position, rotation, velocity, scale) is read into a copy,
            // one field is changed and the copy is written back. Changing a field of the returned
            // struct directly would not reach the object.
            d.y = ac = c;
            UnityEngine.Vector3 ad;
            // The target restarts at local y 2.72 and x 0.
            UnityEngine.GameObject.Find("target").transform.localPosition = ad = d;
            e = 0;
            f = UnityEngine.GameObject.Find("target").transform.localPosition;
            float ae;
            f.x = ae = e;
            UnityEngine.Vector3 af;
            UnityEngine.GameObject.Find("target").transform.localPosition = af = f;
            g = 0;
            h = UnityEngine.GameObject.Find("target").transform.rotation;
            float ag;
            // This zeroes the z component of the rotation quaternion itself, not an Euler angle.
            h.z = ag = g;
            UnityEngine.Quaternion ah;
            UnityEngine.GameObject.Find("target").transform.rotation = ah = h;
            // Both angular and linear velocity are cleared so the restarted target starts at rest.
            UnityEngine.GameObject.Find("target").rigidbody2D.angularVelocity = (float)0;
            i = 0;
            j = UnityEngine.GameObject.Find("target").rigidbody2D.velocity;
            float ai;
            j.y = ai = i;
            UnityEngine.Vector2 aj;
            UnityEngine.GameObject.Find("target").rigidbody2D.velocity = aj = j;
            k = 0;
            l = UnityEngine.GameObject.Find("target").rigidbody2D.velocity;
            float ak;
            l.x = ak = k;
            UnityEngine.Vector2 al;
            UnityEngine.GameObject.Find("target").rigidbody2D.velocity = al = l;
            // Scale goes back to 0.5 on both axes, undoing any growth from corazon hits.
            m = 0.5f;
            n = UnityEngine.GameObject.Find("target").transform.localScale;
            float am;
            n.y = am = m;
            UnityEngine.Vector3 an;
            UnityEngine.GameObject.Find("target").transform.localScale = an = n;
            o = 0.5f;
            p = UnityEngine.GameObject.Find("target").transform.localScale;
            float ao;
            p.x = ao = o;
            UnityEngine.Vector3 ap;
            UnityEngine.GameObject.Find("target").transform.localScale = ap = p;
            // cntO is reset to 1, not 0, unlike the other target counters.
            target.cntC = 0;
            target.cntF = 0;
            target.cntI = 0;
            target.cntO = 1;
            target.cntM = 0;
            // Clearing partidaActiva stops bala launching and main's spawn timers until play is
            // restarted.
            main.cntScore = 0;
            main.partidaActiva = false;
            // Each mouth and the face are hidden by stopping their clips and setting their y scale
            // to 0.
            UnityEngine.GameObject.Find("bocaFeliz").animation.Stop("bocaFeliz");
            q = 0;
            r = UnityEngine.GameObject.Find("bocaFeliz").transform.localScale;
            float aq;
            r.y = aq = q;
            UnityEngine.Vector3 ar;
            UnityEngine.GameObject.Find("bocaFeliz").transform.localScale = ar = r;
            UnityEngine.GameObject.Find("bocaSorpresa").animation.Stop("bocaFeliz");
            s = 0;
            t = UnityEngine.GameObject.Find("bocaSorpresa").transform.localScale;
            float @as;
            t.y = @as = s;
            UnityEngine.Vector3 at;
            UnityEngine.GameObject.Find("bocaSorpresa").transform.localScale = at = t;
            UnityEngine.GameObject.Find("bocaTriste").animation.Stop("bocaFeliz");
            u = 0;
            v = UnityEngine.GameObject.Find("bocaTriste").transform.localScale;
            float au;
            v.y = au = u;
            UnityEngine.Vector3 av;
            UnityEngine.GameObject.Find("bocaTriste").transform.localScale = av = v;
            UnityEngine.GameObject.Find("face").animation.Stop("openEyes");
            UnityEngine.GameObject.Find("face").animation.Stop("closeEyes");
            w = 0;
            x = UnityEngine.GameObject.Find("face").transform.localScale;
            float aw;
            x.y = aw = w;
            UnityEngine.Vector3 ax;
            UnityEngine.GameObject.Find("face").transform.localScale = ax = x;
            nubes.volver = false;
            // main is moved to x 100 and menu to x 0, so the two screens swap places. creditos
            // uses the same 0/100 scheme.
            y = 100;
            z = UnityEngine.GameObject.Find("main").transform.position;
            float ay;
            z.x = ay = y;
            UnityEngine.Vector3 az;
            UnityEngine.GameObject.Find("main").transform.position = az = z;
            aa = 0;
            ab = UnityEngine.GameObject.Find("menu").transform.position;
            float ba;
            ab.x = ba = aa;
            UnityEngine.Vector3 bb;
            UnityEngine.GameObject.Find("menu").transform.position = bb = ab;
            menu.guiOpenMenu = true;
            // The integer Random.Range excludes its upper bound, so b is 1 to 5 and exactly one
            // text is always chosen.
            b = UnityEngine.Random.Range(1, 6);
            if (b == 1) ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("info").GetComponent(typeof(UnityEngine.TextMesh))).text = "the pale blue dot is the only home\n we've ever known"; else if (b == 2) ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("info").GetComponent(typeof(UnityEngine.TextMesh))).text = "We live in a society exquisitely\n dependent on science and technology\n in which hardly\n anyone knows anything\n about science and technology."; else if (b == 3) ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("info").GetComponent(typeof(UnityEngine.TextMesh))).text = "If you wish to make\n an apple pie from scratch\n you must first\n invent the universe."; else if (b == 4) ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("info").GetComponent(typeof(UnityEngine.TextMesh))).text = " A tiny blue dot\n set in a sunbeam. Here it is.\n That's where we live. That's home"; else if (b == 5) ((UnityEngine.TextMesh)(object)UnityEngine.GameObject.Find("info").GetComponent(typeof(UnityEngine.TextMesh))).text = "The sky calls to us.\n If we do not destroy ourselves\n we will one day venture \nto the stars.";
            UnityEngine.GameObject.Find("info").animation.Play();
        }
    }
    public virtual void Main() {
    }
}
