/*
 * Fades the game scene in and out with black overlays. InGame fades BlackImage towards transparent
 * and switches it off once it is nearly clear. OutGame fades BlackImage1 towards opaque, then
 * loads scene 0 once its alpha passes 0.99.
 */
using UnityEngine;

public class FadeInOutGameScene : MonoBehaviour
{
    private void Start()
    {
        // Start sets inGame, so every load of this scene begins with BlackImage fading towards
        // transparent.
        InGame();
        BIMG = BlackImage.GetComponent<UnityEngine.UI.Image>();
        BIMG1 = BlackImage1.GetComponent<UnityEngine.UI.Image>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (inGame)
        {
            BlackImage.SetActive(true);
            Color toColr = new Color(0f, 0f, 0f, 0f);
            BIMG.color = Color.Lerp(BIMG.color, toColr, fadeSpeed * Time.deltaTime);
        }
        if (BIMG.color.a < 0.01f)
        {
            BlackImage.SetActive(false);
        }
        if (outGame)
        {
            BlackImage1.SetActive(true);
            Color toColr = new Color(0f, 0f, 0f, 1f);
            BIMG1.color = Color.Lerp(BIMG1.color, toColr, fadeSpeed * Time.deltaTime);
        }
        // This runs every frame whether or not outGame is set, so BlackImage1 has to start with
        // alpha at or below 0.99, or scene 0 loads at once.
        if (BIMG1.color.a > 0.99f)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
    }

    public void InGame()  //从菜单到游戏
    {
        inGame = true;
    }
    public void OutGame()  //从游戏到菜单
    {
        outGame = true;
    }
    //Fade

    public GameObject BlackImage;
    public GameObject BlackImage1;
    bool inGame = false;  //判断回到菜单还是从菜单回到游戏
    bool outGame = false;
    UnityEngine.UI.Image BIMG;
    UnityEngine.UI.Image BIMG1;
    public float fadeSpeed = 1f;
}
