using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It lays out scene 0 (menu) and scene 1 (game) from the real
/// scripts, runs their frames, turns typed button names into clicks and prints the screen.
/// </summary>
public class Host
{
    // Ten seconds of game time are run after each typed line.
    public const int FramesPerLine = 600;

    public int scene;
    public bool quit;
    public List<GameObject> objects;
    GameObject scripts;
    bool started;

    public Host()
    {
        Application.quitRequested = false;
        SceneManager.requestedScene = null;
        Load(0);
    }

    public void Load(int index)
    {
        scene = index;
        objects = new List<GameObject>();
        started = false;
        if (index == 0)
        {
            scripts = new GameObject("Menu");
            ChangeScene menu = scripts.AddComponent<ChangeScene>();
            menu.BlackImage = Black("BlackImage", false, new Color(1f, 1f, 1f, 0f));
            menu.BlackImage1 = Black("BlackImage1", false, new Color(1f, 1f, 1f, 0f));
            menu.BlackImage2 = Black("BlackImage2", true, new Color(0f, 0f, 0f, 1f));
            return;
        }
        scripts = new GameObject("Game");
        FadeInOutGameScene fade = scripts.AddComponent<FadeInOutGameScene>();
        TextShow_NameShow talk = scripts.AddComponent<TextShow_NameShow>();
        DuiHuaKuangOpreate box = scripts.AddComponent<DuiHuaKuangOpreate>();
        ConfigOpreate config = scripts.AddComponent<ConfigOpreate>();
        talk.LiHui1 = Portrait("LiHui1");
        talk.LiHui2 = Portrait("LiHui2");
        talk.TextName = Label("TextName");
        talk.TextWhite = Label("TextWhite");
        talk.TextBlack = Label("TextBlack");
        // Blank placeholders for the portrait art.
        talk.a1 = Blank("a1"); talk.a2 = Blank("a2"); talk.a3 = Blank("a3"); talk.a4 = Blank("a4");
        talk.b1 = Blank("b1"); talk.b2 = Blank("b2"); talk.b3 = Blank("b3"); talk.b4 = Blank("b4");
        box.DuiHuaKuang = Add("DuiHuaKuang", true);
        box.CvsRstDHK = Add("CvsRstDHK", false);
        config.CanvasConfig = Add("CanvasConfig", true);
        fade.BlackImage = Black("BlackImage", true, new Color(0f, 0f, 0f, 1f));
        fade.BlackImage1 = Black("BlackImage1", false, new Color(0f, 0f, 0f, 0f));
    }

    GameObject Add(string name, bool on)
    {
        GameObject o = new GameObject(name);
        o.SetActive(on);
        objects.Add(o);
        return o;
    }

    GameObject Black(string name, bool on, Color color)
    {
        GameObject o = Add(name, on);
        o.AddComponent<Image>().color = color;
        return o;
    }

    GameObject Portrait(string name)
    {
        GameObject o = Add(name, true);
        o.AddComponent<Image>();
        o.AddComponent<RectTransform>();
        return o;
    }

    GameObject Label(string name)
    {
        GameObject o = Add(name, true);
        o.AddComponent<Text>();
        return o;
    }

    static Sprite Blank(string name) { return new Sprite { name = name }; }

    // A button's click: the method is called on the scene's scripts.
    public void Click(string method) { scripts.SendMessage(method); }

    // Start on the scene's first frame, then Update every frame; a quit or load asked for in a frame
    // is carried out after it. An exception from a script is printed and play goes on.
    public void Run(int frames)
    {
        for (int i = 0; i < frames && !quit; i++)
        {
            try
            {
                if (!started)
                {
                    started = true;
                    scripts.SendMessage("Start");
                }
                scripts.SendMessage("Update");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            quit = Application.quitRequested;
            if (SceneManager.requestedScene is int next && !quit)
            {
                SceneManager.requestedScene = null;
                Load(next);
            }
        }
    }

    // Each object that is on, with its text, sprite and position, or colour.
    public string Screen()
    {
        StringBuilder screen = new StringBuilder("-- scene " + scene + " --\n");
        foreach (GameObject o in objects.Where(o => o.activeSelf))
        {
            screen.Append(o.name);
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            RectTransform rect = o.GetComponent<RectTransform>();
            if (text != null) screen.Append(" \"" + text.text + "\"");
            if (image != null) screen.Append(" " + (image.sprite != null ? image.sprite.name : image.color.ToString()));
            if (rect != null) screen.Append(" " + rect.anchoredPosition);
            screen.Append('\n');
        }
        return screen.ToString();
    }

    static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Host host = new Host();
        host.Run(FramesPerLine);
        Console.Write(host.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                host.Click(line.Trim());
            }
            catch (MissingMethodException)
            {
                Console.WriteLine("unknown: " + line.Trim());
                continue;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            host.Run(FramesPerLine);
            if (host.quit)
            {
                Console.WriteLine("The game quits.");
                return;
            }
            Console.Write(host.Screen());
        }
    }
}
