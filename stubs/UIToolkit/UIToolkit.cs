// Replacement for the UIToolkit sprite-UI library, written from what src/ calls: a toolkit with
// one sprite atlas, sprites, buttons that take the engine's touches, and slide animations.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds one sprite atlas, a list in Resources of its frames ("width height name" a line), and
/// every sprite and text made with it. Each frame it takes the engine's touches for its buttons
/// and moves its animations on.
/// </summary>
public class UIToolkit : MonoBehaviour
{
    /// <summary>The Resources path of the atlas list.</summary>
    public string atlasName;
    Dictionary<string, Vector2> frames;
    readonly List<UIObject> objects = new List<UIObject>();
    readonly List<UIAnimation> animations = new List<UIAnimation>();
    readonly Dictionary<int, UIButton> touched = new Dictionary<int, UIButton>();

    public UISprite addSprite(string filename, int xPos, int yPos, int depth = 1)
    {
        return (UISprite)add(new UISprite(this, filename, xPos, yPos, depth));
    }

    /// <summary>What is on screen now and not hidden, from the back to the front.</summary>
    public List<UIObject> visibleObjects()
    {
        return objects.Where(uiObject => uiObject.isVisible).OrderByDescending(uiObject => uiObject.position.z).ToList();
    }

    internal Vector2 frameSize(string frame)
    {
        if (frames == null)
        {
            TextAsset list = (TextAsset)Resources.Load(atlasName, typeof(TextAsset));
            if (list == null)
            {
                throw new ArgumentException("UIToolkit: no atlas list at Resources/" + atlasName);
            }
            frames = new Dictionary<string, Vector2>();
            foreach (string line in list.text.Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0))
            {
                string[] parts = line.Split(' ', 3);
                frames[parts[2]] = new Vector2(float.Parse(parts[0]), float.Parse(parts[1]));
            }
        }
        Vector2 size;
        if (!frames.TryGetValue(frame, out size))
        {
            throw new ArgumentException("UIToolkit: the atlas " + atlasName + " has no frame \"" + frame + "\"");
        }
        return size;
    }

    internal UIObject add(UIObject uiObject)
    {
        objects.Add(uiObject);
        return uiObject;
    }

    internal void remove(UIObject uiObject)
    {
        objects.Remove(uiObject);
    }

    internal void animate(UIAnimation animation)
    {
        animations.Add(animation);
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
            UIButton button;
            if (touch.phase == TouchPhase.Began)
            {
                // The front button under the touch; of two at one depth, the one made last.
                button = Enumerable.Reverse(objects).OfType<UIButton>().Where(candidate => candidate.hit(point, false))
                    .OrderBy(candidate => candidate.position.z).FirstOrDefault();
                touched.Remove(touch.fingerId);
                if (button != null)
                {
                    touched[touch.fingerId] = button;
                    button.touchDown();
                }
            }
            else if (touched.TryGetValue(touch.fingerId, out button))
            {
                touched.Remove(touch.fingerId);
                if (button.hit(point, true))
                {
                    button.touchUp();
                }
            }
        }
        foreach (UIAnimation animation in animations.ToArray())
        {
            animation.step(Time.deltaTime);
        }
        animations.RemoveAll(animation => !animation.running);
    }
}

public class UIObject
{
    internal readonly UIToolkit manager;
    internal bool destroyed;
    /// <summary>x: pixels from the left; y: minus the pixels from the top; z: the depth, larger
    /// further back. Relative to parentUIObject where there is one.</summary>
    public Vector3 position;
    public UIObject parentUIObject;
    public bool hidden;

    internal UIObject(UIToolkit manager)
    {
        this.manager = manager;
    }

    public virtual float width
    {
        get { return 0; }
    }

    public virtual float height
    {
        get { return 0; }
    }

    /// <summary>Where it stands on the screen, in pixels from the top left.</summary>
    public virtual Rect screenRect
    {
        get
        {
            Rect parent = parentUIObject != null ? parentUIObject.screenRect : new Rect();
            return new Rect(parent.x + position.x, parent.y - position.y, width, height);
        }
    }

    public bool isVisible
    {
        get
        {
            Rect rect = screenRect;
            return !hidden && !destroyed && rect.x < Screen.width && rect.x + rect.width > 0 && rect.y < Screen.height && rect.y + rect.height > 0;
        }
    }

    /// <summary>Places it by fractions of the screen, or of the parent where there is one.</summary>
    public void positionFromTopLeft(float percentFromTop, float percentFromLeft)
    {
        position = new Vector3(percentFromLeft * areaWidth, -percentFromTop * areaHeight, position.z);
    }

    public void positionFromLeft(float percentFromLeft)
    {
        position.x = percentFromLeft * areaWidth;
    }

    float areaWidth
    {
        get { return parentUIObject != null ? parentUIObject.width : Screen.width; }
    }

    float areaHeight
    {
        get { return parentUIObject != null ? parentUIObject.height : Screen.height; }
    }

    /// <summary>Takes it off the screen for good; a second call does nothing.</summary>
    public void destroy()
    {
        if (!destroyed)
        {
            destroyed = true;
            manager.remove(this);
        }
    }
}

public class UISprite : UIObject
{
    public readonly string frame;
    float spriteWidth, spriteHeight;

    internal UISprite(UIToolkit manager, string frame, int xPos, int yPos, int depth)
        : base(manager)
    {
        Vector2 size = manager.frameSize(frame);
        this.frame = frame;
        spriteWidth = size.x;
        spriteHeight = size.y;
        position = new Vector3(xPos, -yPos, depth);
    }

    public override float width
    {
        get { return spriteWidth; }
    }

    public override float height
    {
        get { return spriteHeight; }
    }

    public void setSize(float width, float height)
    {
        spriteWidth = width;
        spriteHeight = height;
    }

    /// <summary>Moves it to the target over the duration, in scaled game time.</summary>
    public UIAnimation positionTo(float duration, Vector3 target, Func<float, float> ease)
    {
        UIAnimation animation = new UIAnimation(this, target, duration, ease);
        manager.animate(animation);
        return animation;
    }

    public override string ToString()
    {
        return "sprite " + frame + " at " + screenRect;
    }
}

public class UIButton : UISprite
{
    public event Action<UIButton> onTouchUpInside;
    public AudioClip touchDownSound;
    /// <summary>How far a touch may drift outside the button before it lets go.</summary>
    public UIEdgeOffsets highlightedTouchOffsets;

    UIButton(UIToolkit manager, string frame, int xPos, int yPos)
        : base(manager, frame, xPos, yPos, 1)
    {
    }

    public static UIButton create(UIToolkit manager, string filename, string highlightedFilename, int xPos = 0, int yPos = 0)
    {
        manager.frameSize(highlightedFilename);
        return (UIButton)manager.add(new UIButton(manager, filename, xPos, yPos));
    }

    internal bool hit(Vector2 point, bool held)
    {
        Rect rect = screenRect;
        if (held)
        {
            UIEdgeOffsets offsets = highlightedTouchOffsets;
            rect = new Rect(rect.x - offsets.left, rect.y - offsets.top, rect.width + offsets.left + offsets.right, rect.height + offsets.top + offsets.bottom);
        }
        return isVisible && rect.Contains(point);
    }

    internal void touchDown()
    {
        AudioSource.PlayClipAtPoint(touchDownSound, position);
    }

    internal void touchUp()
    {
        if (onTouchUpInside != null)
        {
            onTouchUpInside(this);
        }
    }

    public override string ToString()
    {
        return "button " + frame + " at " + screenRect;
    }
}

public struct UIEdgeOffsets
{
    public int top, left, bottom, right;

    public UIEdgeOffsets(int offset)
    {
        top = left = bottom = right = offset;
    }
}

public class UIAnimation
{
    readonly UIObject target;
    readonly Vector3 from, to;
    readonly float duration;
    readonly Func<float, float> ease;
    float elapsed;
    internal bool running = true;

    internal UIAnimation(UIObject target, Vector3 to, float duration, Func<float, float> ease)
    {
        this.target = target;
        from = target.position;
        this.to = to;
        this.duration = duration;
        this.ease = ease;
    }

    /// <summary>Halts it where it is.</summary>
    public void stop()
    {
        running = false;
    }

    internal void step(float seconds)
    {
        if (!running || target.destroyed)
        {
            running = false;
            return;
        }
        elapsed += seconds;
        float done = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
        float eased = ease(done);
        target.position = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
        running = done < 1;
    }
}

public static class Easing
{
    public static class Linear
    {
        public static float easeIn(float t)
        {
            return t;
        }
    }
}

/// <summary>Named by src/ but never made there.</summary>
public class UIScrollableVerticalLayout
{
}
