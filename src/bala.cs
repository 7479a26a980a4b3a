/// <summary>
/// Turns a mouse drag into a launched bala while main.partidaActiva is true. A press records the
/// world start point posA and sets fMousePres. A release records posB and spawns a copy of
/// balaToSpawn at posB. It then pushes that copy's Rigidbody2D along the direction from posA to
/// posB with a capped force, tints it a random opaque color and plays the sound_lansar audio.
/// </summary>
[System.Serializable]
public class bala : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public bool fMousePres;
    public UnityEngine.GameObject balaToSpawn;
    public UnityEngine.GameObject objetoBala;
    public UnityEngine.Vector2 posA;
    public UnityEngine.Vector2 posB;
    public bala() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (main.partidaActiva) {
            // The fMousePres check keeps posA from being overwritten by a second press until a
            // release clears the flag.
            if (UnityEngine.Input.GetMouseButtonDown(0) && !fMousePres) {
                // x and y come from two separate ScreenToWorldPoint calls, each with the other
                // screen coordinate set to 0, and only the matching component of each result is
                // kept.
                posA = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, (float)0, (float)0)).x, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Input.mousePosition.y, (float)0)).y);
                fMousePres = true;
            }
            if (UnityEngine.Input.GetMouseButtonUp(0)) {
                posB = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, (float)0, (float)0)).x, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Input.mousePosition.y, (float)0)).y);
                // The bala appears at the release point, not the press point. If no press was seen
                // during the round, posA still holds whatever it last held.
                objetoBala = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(balaToSpawn, posB, transform.rotation);
                UnityEngine.Vector2 drag = new UnityEngine.Vector2(posB.x - posA.x, posB.y - posA.y);
                // Force grows by 500 per world unit of drag and is capped at 1500. A 2-unit drag
                // gives 1000; a 4-unit drag gives 2000, which is cut to 1500.
                float force = drag.magnitude * 500;
                if (!(force <= 1500)) force = 1500;
                // Normalized after the magnitude is taken, so drag carries only direction and force
                // alone sets strength.
                drag.Normalize();
                objetoBala.rigidbody2D.AddForce(drag * force);
                fMousePres = false;
                // Each channel is drawn independently from 0 to 1, and alpha is fixed at 1.
                float red = UnityEngine.Random.Range(0f, 1f);
                float green = UnityEngine.Random.Range(0f, 1f);
                float blue = UnityEngine.Random.Range(0f, 1f);
                ((UnityEngine.SpriteRenderer)objetoBala.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(red, green, blue, 1f);
                UnityEngine.GameObject.Find("sound_lansar").audio.Play();
            }
        } else if (UnityEngine.Input.GetMouseButtonUp(0)) {
            // A release after the round has ended still ends the hold.
            fMousePres = false;
        }
    }
    public virtual void Main() {
    }
}
