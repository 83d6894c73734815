// Stand-in for the Unity engine (Unity cannot run here): screen, input, immediate-mode GUI and textures.
// Nothing is rendered: the GUI records what it draws in Engine.Drawn, and a button is pressed when the
// frame's tap falls in its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>This frame's input, set by Engine.Tap, Drag and Key; positions have a bottom-left origin.</summary>
    public static class Input
    {
        internal static Touch[] touchList = new Touch[0];
        internal static Vector3 mouse;
        internal static bool mouseDown;
        internal static KeyCode key;

        public static Touch[] touches => touchList;
        public static int touchCount => touchList.Length;
        public static Vector3 mousePosition => mouse;

        public static Touch GetTouch(int index) => touchList[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKeyDown(KeyCode k) => k == key;
    }

    public enum EventType { Repaint }

    /// <summary>The event that OnGUI handles: here the one pass a frame, its repaint.</summary>
    public class Event
    {
        public static readonly Event current = new Event();
        public EventType type;
    }

    public class Texture : Object
    {
        public int width;
    }

    public class Texture2D : Texture { }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public static class GUI
    {
        public static GUISkin skin;
        internal static Vector2 offset;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();

        public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, image?.name);

        public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, text);

        public static bool Button(Rect position, string text, GUIStyle style) => Draw("button", position, style.name);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Draw("button", position, image?.name ?? style.name);

        /// <summary>Offsets what is drawn inside it by its corner; groups nest.</summary>
        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() => offset = groups.Pop();

        /// <summary>Records the drawing; true when this frame's tap falls inside it.</summary>
        static bool Draw(string kind, Rect position, string name)
        {
            var rect = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
            Engine.Drawn.Add(new GuiDraw(kind, rect, name));
            return Engine.tap is Vector2 p && rect.Contains(p);
        }
    }

    public static class Resources
    {
        /// <summary>The art is missing here: a blank texture named after the path.</summary>
        public static Object Load(string path) => new Texture2D { name = path };

        public static Object Load(string path, Type systemTypeInstance) => Load(path);
    }
}
