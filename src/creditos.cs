/// <summary>
/// Switches between the menu and credits screens by moving the two scene objects to x 0 (shown) or
/// x 100 (away). Clicking this object opens the credits. While guiOpenCreditos is set, OnGUI draws
/// a Back button that reverses the move. menu.guiOpenMenu is kept opposite to guiOpenCreditos.
/// </summary>
[System.Serializable]
public class creditos : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera mainCam;
    [System.NonSerialized]
    public static bool guiOpenCreditos;
    public UnityEngine.GUISkin theSkin;
    public UnityEngine.GUIStyle botonStyle;
    public creditos() {
    }
    static creditos() {
    }
    /// <summary>
    /// Runs only when this object's collider is clicked.
    /// </summary>
    public virtual void OnMouseDown() {
        UnityEngine.Vector3 creditosPos = UnityEngine.GameObject.Find("creditos").transform.position;
        creditosPos.x = 0;
        UnityEngine.GameObject.Find("creditos").transform.position = creditosPos;
        UnityEngine.Vector3 menuPos = UnityEngine.GameObject.Find("menu").transform.position;
        menuPos.x = 100;
        UnityEngine.GameObject.Find("menu").transform.position = menuPos;
        menu.guiOpenMenu = false;
        guiOpenCreditos = true;
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = theSkin;
        // Sizes scale with screen height. At a height of 1080, the font is 97 and the button is
        // 280.8 by 108, centered horizontally at 67% down the screen.
        botonStyle.fontSize = (int)(0.09f * UnityEngine.Screen.height);
        if (guiOpenCreditos && UnityEngine.GUI.Button(new UnityEngine.Rect(0.5f * UnityEngine.Screen.width - 0.26f * UnityEngine.Screen.height / 2, 0.67f * UnityEngine.Screen.height, 0.26f * UnityEngine.Screen.height, 0.1f * UnityEngine.Screen.height), "Back", botonStyle)) {
            UnityEngine.Vector3 menuPos = UnityEngine.GameObject.Find("menu").transform.position;
            menuPos.x = 0;
            UnityEngine.GameObject.Find("menu").transform.position = menuPos;
            UnityEngine.Vector3 creditosPos = UnityEngine.GameObject.Find("creditos").transform.position;
            creditosPos.x = 100;
            UnityEngine.GameObject.Find("creditos").transform.position = creditosPos;
            guiOpenCreditos = false;
            menu.guiOpenMenu = true;
            UnityEngine.GameObject.Find("sound_boton").audio.Play();
        }
    }
    public virtual void Main() {
    }
}
