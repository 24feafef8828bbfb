// Stand-in of the Unity engine: immediate-mode GUI calls. Nothing is drawn: each call records
// what it shows in this frame's list for the host to read, and buttons, text fields and sliders
// answer with the host's clicks, typing and slider values. Not the engine.
using System;

namespace UnityEngine
{
    /// <summary>One thing a GUI call showed this frame: its kind, rect and text or texture name.</summary>
    public sealed class GUIEntry
    {
        public string kind;
        public Rect rect;
        public string text;
        public override string ToString() { return kind + " " + text; }
    }

    public sealed class GUILayoutOption { }

    public class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Color color = Color.white;
        public static bool changed;

        static string Name(Texture t) { return t == null ? string.Empty : t.name; }

        public static void Label(Rect position, string text) { Host.Draw("Label", position, text); }
        public static void Label(Rect position, Texture image) { Host.Draw("Label", position, Name(image)); }
        public static void DrawTexture(Rect position, Texture image) { Host.Draw("DrawTexture", position, Name(image)); }

        /// <summary>True once, when the host has clicked the button that shows this text.</summary>
        public static bool Button(Rect position, string text) { return Host.Button(position, text); }
        public static bool Button(Rect position, Texture image) { return Host.Button(position, Name(image)); }

        /// <summary>Returns what the host typed, if it typed, and then sets changed.</summary>
        public static string TextField(Rect position, string text)
        {
            string typed = Host.TakeTyped();
            if (typed != null) { text = typed; changed = true; }
            Host.Draw("TextField", position, text);
            return text;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            float? v = Host.TakeSlide();
            if (v.HasValue) { value = v.Value; changed = true; }
            Host.Draw("HorizontalSlider", position, value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            return value;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Host.Draw("Window", clientRect, text);
            func(id);
            return clientRect;
        }

        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
    }

    public class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void Box(string text, params GUILayoutOption[] options) { Host.Draw("Box", new Rect(), text); }
    }
}
