/*
 * Drives the menu scene's black-overlay fades. When the scene opens, InMenu fades BlackImage2 out.
 * ChangeToGameScene fades BlackImage1 to opaque and then loads scene 1, and ChangeToExit fades
 * BlackImage to 0.9 alpha and then quits. Update checks the three flags every frame, and each fade
 * closes a fixed fraction of the remaining gap per frame.
 */
using UnityEngine;
public class ChangeScene : MonoBehaviour
{
    private void Start()
    {
        InMenu();
        BIMG = BlackImage.GetComponent<UnityEngine.UI.Image>();
        BIMG1 = BlackImage1.GetComponent<UnityEngine.UI.Image>();
        BIMG2 = BlackImage2.GetComponent<UnityEngine.UI.Image>();
    }
    private void Update()
    {
        if (startExit)
        {
            BlackImage.SetActive(true);
            Color toColr = new Color(0f, 0f, 0f, 0.9f);
            // With fadeSpeed 1 and a 0.02 s frame, t is 0.02, so each frame removes 2% of the gap
            // between the current colour and the target.
            BIMG.color = Color.Lerp(BIMG.color, toColr, fadeSpeed * Time.deltaTime);
        }
        // Lerp only approaches 0.9, so 0.89 is the cutoff for quitting once exit was requested.
        if (startExit && BIMG.color.a > 0.89f)
        {
            Application.Quit();
        }
        if (startGame)
        {
            BlackImage1.SetActive(true);
            Color toColr = new Color(0f, 0f, 0f, 1f);
            BIMG1.color = Color.Lerp(BIMG1.color, toColr, fadeSpeed * Time.deltaTime);
        }
        // Lerp only approaches 1, so 0.99 is the cutoff for loading scene 1 once start was
        // requested.
        if (startGame && BIMG1.color.a > 0.99f)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        }
        if (inMenu)
        {
            BlackImage2.SetActive(true);
            Color toColr = new Color(0f, 0f, 0f, 0f);
            BIMG2.color = Color.Lerp(BIMG2.color, toColr, fadeSpeed * Time.deltaTime);
        }
        // This check is not gated by inMenu, so BlackImage2 is switched off whenever its alpha
        // drops under 0.01.
        if (BIMG2.color.a < 0.01f)
        {
            BlackImage2.SetActive(false);
        }
    }

    public void ChangeToGameScene()  //游戏开始
    {
        startGame = true;
    }

    public void ChangeToExit()  
    {
        startExit = true;
    }
    public void InMenu()  //从游戏返回菜单
    {
        inMenu = true;
    }
    //Fade

    public GameObject BlackImage;
    public GameObject BlackImage1;
    public GameObject BlackImage2;
    bool startExit = false;
    bool startGame = false;
    bool inMenu = false;
    UnityEngine.UI.Image BIMG;
    UnityEngine.UI.Image BIMG1;
    UnityEngine.UI.Image BIMG2;
    public float fadeSpeed = 1f;
}
