// Stand-in for the Unity engine's immediate-mode GUI: no pixels are drawn (a renderer is not
// rebuilt), each call is recorded as one line of the frame's screen.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class GUI
    {
        // The absolute origin of each open group.
        internal static Stack<Rect> groups = new Stack<Rect>();

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Draw("DrawTexture " + (image == null ? "" : image.name), position);
        }

        // True when this frame's tap falls inside the button; the tap is then used up.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Texture2D image = style.normal.background;
            return StandIn.TakeTap(Draw("Button " + (image == null ? "" : image.name) + text, position));
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label " + text, position);
        }

        public static void BeginGroup(Rect position, string text)
        {
            groups.Push(Draw("BeginGroup " + text, position));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        static Rect Draw(string call, Rect position)
        {
            if (groups.Count > 0)
            {
                position.x += groups.Peek().x;
                position.y += groups.Peek().y;
            }
            StandIn.screen.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", call, position.x, position.y, position.width, position.height));
            return position;
        }
    }
}
