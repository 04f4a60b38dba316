// A plain stand-in for the Unity engine, the game's host, which no registry serves: only the members
// that src/ and example/ call, written from those callers. It draws nothing; example/ does the
// engine's part (scenes, frames, clicks) with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component { }

    public class MonoBehaviour : Component { }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // Calls the parameterless method of that name, public or not, on each script of this object.
        // An exception from a script comes out as it is; a name that no script has throws.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                if (method == null) continue;
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                received = true;
            }
            if (!received) throw new MissingMethodException("SendMessage " + methodName + " has no receiver");
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
                from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        public override string ToString() { return $"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})"; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() { return $"({x}, {y})"; }
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
    }

    public class Sprite
    {
        public string name;
    }

    public static class Time
    {
        // The host runs 60 frames a second.
        public static float deltaTime = 1f / 60f;
    }

    public static class Application
    {
        // Quit only asks; the host ends the program after the frame.
        public static bool quitRequested;

        public static void Quit() { quitRequested = true; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // LoadScene only asks; the host loads the scene after the frame.
        public static int? requestedScene;

        public static void LoadScene(int sceneBuildIndex) { requestedScene = sceneBuildIndex; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}
