using UnityEngine;

/// <summary>
/// Shows and hides the settings canvas.
/// </summary>
public class ConfigOpreate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The settings canvas starts hidden each time the scene loads.
        CanvasConfig.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        

    }

    public void OpenConfigMenu()  //启动对话框菜单
    {
        CanvasConfig.SetActive(true);
    }
    public void CloseConfigMenu()  //退出对话框
    {
        CanvasConfig.SetActive(false);
    }

    public GameObject CanvasConfig;
}
