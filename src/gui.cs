/*
 * Wraps the engine's GUI calls so that screens pass plain numbers for each rectangle and an
 * IMAGE_TYPE for each image. Each call loads its image again, from Images in Resources, using the
 * enum's name as the file name.
 */
using UnityEngine;

/// <summary>
/// The screens' drawing calls, at the design's own coordinates, with images from
/// Resources/Images.
/// </summary>
public static class gui
{
    public static void DrawTexture(float x, float y, float w, float h, IMAGE_TYPE image)
    {
        GUI.DrawTexture(new Rect(x, y, w, h), Load(image));
    }

    public static bool Button(float x, float y, float w, float h, IMAGE_TYPE normal, IMAGE_TYPE active, bool selected, GUIStyle style, string text, bool enabled)
    {
        if (style == null)
        {
            // Built only when no style is given. When selected is true, the active image also
            // serves as the normal one, so a chosen button looks pressed.
            style = new GUIStyle();
            style.normal.background = Load(selected ? active : normal);
            style.active.background = Load(active);
        }
        // A disabled button is still drawn but never pressed.
        return GUI.Button(new Rect(x, y, w, h), text, style) && enabled;
    }

    public static void Label(float x, float y, float w, float h, string text, float fontSize, Color color)
    {
        GUIStyle style = new GUIStyle();
        // The cast truncates, so a size of 40.9 gives 40.
        style.fontSize = (int)fontSize;
        style.normal.textColor = color;
        GUI.Label(new Rect(x, y, w, h), text, style);
    }

    public static void BeginGroup(float x, float y, float w, float h, string text)
    {
        GUI.BeginGroup(new Rect(x, y, w, h), text);
    }

    public static void EndGroup()
    {
        GUI.EndGroup();
    }

    static Texture2D Load(IMAGE_TYPE image)
    {
        return Resources.Load<Texture2D>("Images/" + image);
    }
}
