using UnityEngine;

/// <summary>
/// Swaps between the dialog box and CvsRstDHK; exactly one of the two is active after either call.
/// </summary>
public class DuiHuaKuangOpreate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        

    }

    public void CloseDuiHuaKuang()  //退出对话框
    {
        DuiHuaKuang.SetActive(false);
        CvsRstDHK.SetActive(true);
    }
    public void OpenDuiHuaKuang()  //启动对话框
    {
        DuiHuaKuang.SetActive(true);
        CvsRstDHK.SetActive(false);
    }

    public GameObject DuiHuaKuang;
    public GameObject CvsRstDHK;
}
