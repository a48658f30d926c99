// Stands in for Unity's immediate-mode GUI (GUI, GUILayout, GUILayoutOption) as OnGUI uses it: nothing
// is drawn; a Button returns true in the frame after the player clicked its text
// (EngineLoop.ClickButton), a TextField returns its text, a Label keeps nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal readonly string kind;
        internal readonly float value;

        internal GUILayoutOption(string kind, float value)
        {
            this.kind = kind;
            this.value = value;
        }
    }

    public class GUI
    {
        private static readonly List<string> clicks = new List<string>();
        private static readonly List<string> frameClicks = new List<string>();

        internal static void Click(string text)
        {
            clicks.Add(text);
        }

        internal static void BeginFrame()
        {
            frameClicks.Clear();
            frameClicks.AddRange(clicks);
            clicks.Clear();
        }

        internal static void EndFrame()
        {
            frameClicks.Clear();
        }

        internal static bool Pressed(string text)
        {
            // Remove means only the first Button drawn with a clicked text in a frame reports the
            // click; Unity tests each button's own rectangle.
            return frameClicks.Remove(text);
        }

        public static bool Button(Rect position, string text)
        {
            return Pressed(text);
        }

        public static void Label(Rect position, string text)
        {
        }
    }

    public sealed class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return GUI.Pressed(text);
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            // Returns the text unchanged because no typing reaches it, whereas Unity returns the
            // text as the player edited it.
            return text;
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void BeginVertical(params GUILayoutOption[] options)
        {
        }

        public static void EndVertical()
        {
        }

        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void FlexibleSpace()
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption("Width", width);
        }

        public static GUILayoutOption MinWidth(float minWidth)
        {
            return new GUILayoutOption("MinWidth", minWidth);
        }

        public static GUILayoutOption MaxWidth(float maxWidth)
        {
            return new GUILayoutOption("MaxWidth", maxWidth);
        }

        public static GUILayoutOption MaxHeight(float maxHeight)
        {
            return new GUILayoutOption("MaxHeight", maxHeight);
        }
    }
}
