/// <summary>
/// Drives the play field each frame. It fits four boundary colliders to the camera edges and shows
/// the score. Once fPartidaActiva is raised, it waits 10 frames before starting the round. While
/// the round runs, it counts down four static timers and spawns corazon, mina, buble or seed
/// objects when each timer reaches zero. cntScore, partidaActiva and highScoreTemp are static, so
/// bala, bottomWall and others read and reset them directly.
/// </summary>
[System.Serializable]
public class main : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    public UnityEngine.BoxCollider2D topWall;
    public UnityEngine.BoxCollider2D bottomWall;
    public UnityEngine.BoxCollider2D leftWall;
    public UnityEngine.BoxCollider2D rightWall;
    public UnityEngine.GameObject corazonToSpawn;
    public UnityEngine.GameObject objetoCorazon;
    public UnityEngine.GameObject minaToSpawn;
    public UnityEngine.GameObject objetoMina;
    public UnityEngine.GameObject bubleToSpawn;
    public UnityEngine.GameObject objetoBuble;
    public UnityEngine.GameObject seedToSpawn;
    public UnityEngine.GameObject objetoSeed;
    [System.NonSerialized]
    public static int cntScore;
    [System.NonSerialized]
    public static bool mousePres;
    [System.NonSerialized]
    public static bool partidaActiva;
    [System.NonSerialized]
    public static bool fPartidaActiva;
    [System.NonSerialized]
    public static int highScoreTemp;
    public int cnt;
    public main() {
    }
    [System.NonSerialized]
    public static int cntCorazon = 500;
    [System.NonSerialized]
    public static int cntMina = 500;
    [System.NonSerialized]
    public static int cntBuble = 100;
    [System.NonSerialized]
    public static int cntSeed = 400;
    [System.NonSerialized]
    public static UnityScript.Lang.Array listaObjetos = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array listaPlantas = new UnityScript.Lang.Array();
    public virtual void Start() {
        // GetInt yields 0 when no best score has been stored yet.
        highScoreTemp = UnityEngine.PlayerPrefs.GetInt("hs");
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("hs_span").GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Best Score:", highScoreTemp.ToString());
    }
    public virtual void Update() {
        // Each wall is resized every frame from the camera, so it follows changes in screen size.
        // The top wall is 1 unit tall, centered half a unit above the top edge, so its lower face
        // sits on that edge.
        this.topWall.size = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width * 2f, (float)0, (float)0)).x, 1f);
        this.topWall.center = new UnityEngine.Vector2(0, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)UnityEngine.Screen.height, (float)0)).y + 0.5f);
        this.bottomWall.size = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)(UnityEngine.Screen.width * 2), (float)0, (float)0)).x, 1f);
        // The bottom wall's center sits 2 units below the bottom edge, so its upper face is 1.5
        // units below the screen.
        this.bottomWall.center = new UnityEngine.Vector2(0, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)0, (float)0)).y - 2f);
        leftWall.size = new UnityEngine.Vector2(1f, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, UnityEngine.Screen.height * 2f, (float)0)).y);
        // The side walls are 1 unit wide and centered half a unit outside the left and right
        // edges.
        leftWall.center = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)0, (float)0)).x - 0.5f, (float)0);
        rightWall.size = new UnityEngine.Vector2(1f, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, UnityEngine.Screen.height * 2f, (float)0)).y);
        rightWall.center = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3((float)UnityEngine.Screen.width, (float)0, (float)0)).x + 0.5f, (float)0);
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("score").GetComponent(typeof(UnityEngine.TextMesh))).text = cntScore.ToString();
        if (fPartidaActiva) {
            cnt++;
            // The round becomes active on the 10th frame after fPartidaActiva is raised, and the
            // counter is cleared for the next start.
            if (cnt == 10) {
                partidaActiva = true;
                fPartidaActiva = false;
                cnt = 0;
            }
        }
        if (partidaActiva) {
            // Timers count frames, not seconds, so spawn rates follow the frame rate.
            cntCorazon--;
            if (cntCorazon == 0) {
                // x is drawn between the negated right-edge world x plus 1 and the right edge
                // minus 1. y is the negated top-edge world y minus 2. corazon and buble start at
                // this lower y and rise; mina and seed start 2 above the top edge.
                objetoCorazon = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(corazonToSpawn, new UnityEngine.Vector2(UnityEngine.Random.Range(-mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x + 1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x - 1), -mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height, 0)).y - 2), transform.rotation);
                objetoCorazon.layer = UnityEngine.LayerMask.NameToLayer("powerUps");
                // The integer Random.Range excludes its maximum, so the next delay is 100 to 399
                // frames. Timers reset to at least 100 and are only decremented by one, so the ==
                // 0 test is always reached.
                cntCorazon = UnityEngine.Random.Range(100, 400);
                listaObjetos.push(objetoCorazon);
            }
            cntMina--;
            if (cntMina == 0) {
                objetoMina = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(minaToSpawn, new UnityEngine.Vector2(UnityEngine.Random.Range(-mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x + 1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x - 1), mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height, 0)).y + 2), transform.rotation);
                objetoMina.layer = UnityEngine.LayerMask.NameToLayer("powerUps");
                cntMina = UnityEngine.Random.Range(100, 600);
                listaObjetos.push(objetoMina);
            }
            cntBuble--;
            if (cntBuble == 0) {
                objetoBuble = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(bubleToSpawn, new UnityEngine.Vector2(UnityEngine.Random.Range(-mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x + 1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x - 1), -mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height, 0)).y - 2), transform.rotation);
                objetoBuble.layer = UnityEngine.LayerMask.NameToLayer("powerUps");
                cntBuble = UnityEngine.Random.Range(100, 200);
                listaObjetos.push(objetoBuble);
            }
            cntSeed--;
            if (cntSeed == 0) {
                objetoSeed = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(seedToSpawn, new UnityEngine.Vector2(UnityEngine.Random.Range(-mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x + 1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x - 1), mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height, 0)).y + 2), transform.rotation);
                objetoSeed.layer = UnityEngine.LayerMask.NameToLayer("powerUps");
                cntSeed = UnityEngine.Random.Range(100, 700);
                listaObjetos.push(objetoSeed);
            }
        }
    }
    public virtual void Main() {
    }
}
