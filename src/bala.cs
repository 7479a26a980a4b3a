/// <summary>
/// Drag-and-release launcher: press stores the start point, release spawns a shot at the release
/// point and pushes it along the drag vector.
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
            // fMousePres keeps a held button from overwriting posA until the matching release
            // clears it.
            if (UnityEngine.Input.GetMouseButtonDown(0) && !fMousePres) {
                // Each axis is converted separately, so x and y come from two ScreenToWorldPoint
                // calls that each zero the other coordinate.
                posA = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, (float)0, (float)0)).x, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Input.mousePosition.y, (float)0)).y);
                fMousePres = true;
            }
            UnityEngine.Vector2 b;
            float c, d, e, f;
            if (UnityEngine.Input.GetMouseButtonUp(0)) {
                posB = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, (float)0, (float)0)).x, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Input.mousePosition.y, (float)0)).y);
                objetoBala = (UnityEngine.GameObject)(object)UnityEngine.Object.Instantiate((UnityEngine.Object)balaToSpawn, (UnityEngine.Vector3)posB, ((UnityEngine.Component)this).transform.rotation);
                b = new UnityEngine.Vector2(posB.x - posA.x, posB.y - posA.y);
                // Force scales with drag length at 500 per world unit and is capped at 1500, so
                // any drag of 3 units or more launches at full strength; e.g. a 2-unit drag gives
                // 1000.
                c = b.magnitude * 500;
                if (!(c <= 1500)) c = 1500;
                // Normalized after the magnitude is taken, so b carries only direction and c alone
                // sets strength.
                b.Normalize();
                objetoBala.rigidbody2D.AddForce(b * c);
                fMousePres = false;
                // Each shot gets a random opaque colour; alpha stays fixed at 1.
                d = UnityEngine.Random.Range((float)0, 1f);
                e = UnityEngine.Random.Range((float)0, 1f);
                f = UnityEngine.Random.Range((float)0, 1f);
                ((UnityEngine.SpriteRenderer)(object)objetoBala.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(d, e, f, 1f);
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
