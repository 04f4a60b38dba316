/*
 * Drives the real menu and game scripts through Host. xUnit builds a new instance of this class
 * for each test, so each test gets a fresh Host, whose constructor clears the shared quit and load
 * requests before laying out scene 0. Tests run frames with Run, press buttons with Click and
 * check objects through Get and ColorOf or printed lines through Shows. Scene changes happen only
 * inside Run, after the frame that asked for them, and Load replaces host.objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each thing the game does, played through example/'s scenes and frames.
// The engine's quit and load requests are shared, so the tests stay in this one class and run in turn.
public class JobTests
{
    readonly Host host = new Host();

    /// <summary>
    /// Single throws when no object, or more than one, has this name; only the current scene's
    /// objects are searched.
    /// </summary>
    GameObject Get(string name) { return host.objects.Single(o => o.name == name); }

    Color ColorOf(string name) { return Get(name).GetComponent<Image>().color; }

    void Click(string method, int times = 1)
    {
        // Clicks follow each other with no frame run between them, and a method that no script has
        // throws MissingMethodException.
        for (int i = 0; i < times; i++) host.Click(method);
    }

    void Shows(params string[] lines)
    {
        // Each element is a whole screen line, so Assert.Contains needs an exact line match, not a
        // substring; the last element is empty because of the trailing newline.
        string[] screen = host.Screen().Split('\n');
        foreach (string line in lines) Assert.Contains(line, screen);
    }

    [Fact]
    public void MenuFadesInAndStays()
    {
        // One frame runs Start and the first Update only, so the cover is still nearly opaque.
        host.Run(1);
        Assert.True(Get("BlackImage2").activeSelf);
        Assert.InRange(ColorOf("BlackImage2").a, 0.9f, 0.99f);
        host.Run(Host.FramesPerLine);
        Assert.False(Get("BlackImage2").activeSelf);
        Assert.Equal(0, host.scene);
        Assert.False(host.quit);
        // Black, transparent exit and start images neither quit nor start the game unasked.
        host.Load(0);
        // Load(0) rebuilt the objects, so these fresh images are recoloured before their scene's
        // first frame.
        Get("BlackImage").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        Get("BlackImage1").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        host.Run(Host.FramesPerLine);
        Assert.Equal(0, host.scene);
        Assert.False(host.quit);
    }

    [Fact]
    public void StartGameFadesToBlackThenLoadsTheGame()
    {
        host.Run(Host.FramesPerLine);
        Click("ChangeToGameScene");
        // Sixty frames are one second at the stub's deltaTime, partway into the fade.
        host.Run(60);
        Assert.True(Get("BlackImage1").activeSelf);
        Assert.InRange(ColorOf("BlackImage1").r, 0.01f, 0.99f);
        host.Run(Host.FramesPerLine);
        Assert.Equal(1, host.scene);
    }

    [Fact]
    public void ExitFadesToDarkThenQuits()
    {
        host.Run(Host.FramesPerLine);
        Click("ChangeToExit");
        host.Run(60);
        Assert.InRange(ColorOf("BlackImage").r, 0.01f, 0.99f);
        Assert.False(host.quit);
        host.Run(Host.FramesPerLine);
        Assert.True(host.quit);
    }

    [Fact]
    public void GameSceneFadesIn()
    {
        host.Load(1);
        host.Run(1);
        Assert.True(Get("BlackImage").activeSelf);
        host.Run(Host.FramesPerLine);
        Assert.False(Get("BlackImage").activeSelf);
        Assert.Equal(1, host.scene);
    }

    [Fact]
    public void OutGameFadesToBlackThenTheMenuFadesInAgain()
    {
        host.Load(1);
        host.Run(Host.FramesPerLine);
        Click("OutGame");
        host.Run(60);
        Assert.True(Get("BlackImage1").activeSelf);
        Assert.InRange(ColorOf("BlackImage1").a, 0.5f, 0.99f);
        host.Run(Host.FramesPerLine);
        Assert.Equal(0, host.scene);
        Assert.False(Get("BlackImage2").activeSelf);
        Assert.False(host.quit);
    }

    [Fact]
    public void SettingsOpenAndClose()
    {
        host.Load(1);
        // One frame first, so that Start has run before any click.
        host.Run(1);
        // CanvasConfig is created on, so this shows that the first frame has turned it off.
        Assert.False(Get("CanvasConfig").activeSelf);
        Click("OpenConfigMenu");
        Assert.True(Get("CanvasConfig").activeSelf);
        Click("CloseConfigMenu");
        Assert.False(Get("CanvasConfig").activeSelf);
    }

    [Fact]
    public void DialogBoxSwapsWithCvsRstDHK()
    {
        host.Load(1);
        host.Run(1);
        Click("CloseDuiHuaKuang");
        Assert.False(Get("DuiHuaKuang").activeSelf);
        Assert.True(Get("CvsRstDHK").activeSelf);
        Click("OpenDuiHuaKuang");
        Assert.True(Get("DuiHuaKuang").activeSelf);
        Assert.False(Get("CvsRstDHK").activeSelf);
    }

    [Fact]
    public void ConversationPlaysAllEntries()
    {
        host.Load(1);
        host.Run(1);
        Shows("TextName \"榎本\"", "TextWhite \"第1行：哇，进入游戏了！！点击屏幕任意位置显示下一句话=_=\"",
            "TextBlack \"第1行：哇，进入游戏了！！点击屏幕任意位置显示下一句话=_=\"",
            "LiHui1 a2 (-705, -540)", "LiHui2 b2 (705, -540)");
        Click("NextLine");
        Shows("TextName \"榎本\"", "TextWhite \"第2行：先自我介绍一下，榎本----左边的这位美女是也~\"",
            "LiHui1 a1 (-350, -540)", "LiHui2 b2 (705, -540)");
        // The entry counts add up: 2 + 27 = 29, then 34 after five more clicks and 37 after three
        // more.
        Click("NextLine", 27);
        Shows("TextWhite \"第29行：这工作量突然太大了有木有！！！！\"", "LiHui1 a3 (-350, -540)", "LiHui2 b4 (350, -540)");
        Click("NextLine", 5);
        Shows("TextName \"广崎\"", "LiHui2 b1 (0, -540)");
        // Screen lists only active objects, so a missing LiHui1 line means that portrait is off.
        Assert.DoesNotContain(host.Screen().Split('\n'), line => line.StartsWith("LiHui1"));
        Click("NextLine", 3);
        Shows("TextName \"广&榎\"", "TextWhite \"第37行：<<<<<<<<程序测试完毕>>>>>>>>恭喜恭喜\"",
            "LiHui1 a1 (-350, -540)", "LiHui2 b1 (350, -540)");
        // A click after the last entry leaves it on screen.
        Click("NextLine");
        Shows("TextName \"广&榎\"", "TextWhite \"第37行：<<<<<<<<程序测试完毕>>>>>>>>恭喜恭喜\"");
    }
}
