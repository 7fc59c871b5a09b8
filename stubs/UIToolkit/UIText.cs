// Replacement for the UIToolkit sprite-UI library's text, written from what src/ calls: text
// instances laid out in a font's fixed glyph cells, made with a toolkit that holds the font frame.
using UnityEngine;

public class UIText
{
    public enum TextAlignment
    {
        LEFT,
        CENTER
    }

    public const TextAlignment TEXT_ALIGN_MIDDLE = TextAlignment.CENTER;
    /// <summary>The size of one glyph at scale 1, in pixels.</summary>
    internal const float GlyphWidth = 20, GlyphHeight = 30;
    readonly UIToolkit manager;

    /// <summary>The font's frame must be in the toolkit's atlas.</summary>
    public UIText(UIToolkit manager, string fontFilename, string textureFilename)
    {
        manager.frameSize(textureFilename);
        this.manager = manager;
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale)
    {
        return addTextInstance(text, xPos, yPos, scale, 1);
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth)
    {
        return addTextInstance(text, xPos, yPos, scale, depth, Color.white);
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, TextAlignment alignment)
    {
        UITextInstance instance = addTextInstance(text, xPos, yPos, scale);
        instance.alignment = alignment;
        return instance;
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color)
    {
        return (UITextInstance)manager.add(new UITextInstance(manager, text, new Vector3(xPos, -yPos, depth), scale, color));
    }
}

public class UITextInstance : UIObject
{
    public readonly string text;
    public readonly float scale;
    public readonly Color color;
    internal UIText.TextAlignment alignment;

    internal UITextInstance(UIToolkit manager, string text, Vector3 position, float scale, Color color)
        : base(manager)
    {
        this.text = text;
        this.position = position;
        this.scale = scale;
        this.color = color;
    }

    public override float width
    {
        get { return text.Length * UIText.GlyphWidth * scale; }
    }

    public override float height
    {
        get { return UIText.GlyphHeight * scale; }
    }

    /// <summary>Centred text stands centred on its position.</summary>
    public override Rect screenRect
    {
        get
        {
            Rect rect = base.screenRect;
            if (alignment == UIText.TextAlignment.CENTER)
            {
                rect.x -= width / 2;
            }
            return rect;
        }
    }

    public override string ToString()
    {
        return "text \"" + text + "\" at " + screenRect;
    }
}
