// The player's hands: clicks, keys, drags, scrolls and waiting, each followed by frames of 1/60 s.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every public method except Show ends by running one frame, so a command's effect is seen before
/// it returns. Click is the exception when it finds no button.
/// </summary>
public static class Game
{
    /// <summary>
    /// One frame lasts about 0.0167 s. Wait divides by it to count frames.
    /// </summary>
    public const float Frame = 1 / 60f;

    static void Step()
    {
        // Once the loop has quit, commands still run but no further frames pass.
        if (!PlayerLoop.quit) PlayerLoop.Frame(Frame);
    }

    /// <summary>Clicks the enabled Button on the active object of that name; false when there is none.</summary>
    public static bool Click(string name)
    {
        GameObject go = GameObject.Find(name);
        Button button = go == null ? null : go.GetComponent<Button>();
        // A button that exists but is disabled is refused like a missing one: the message is
        // printed, false comes back and no frame runs.
        if (button == null || !button.enabled)
        {
            Console.WriteLine("no enabled button '" + name + "'");
            return false;
        }
        // Listeners run straight away, then one frame lets their effects settle.
        button.onClick.Invoke();
        Step();
        return true;
    }

    public static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Step();
    }

    /// <summary>One finger touches and moves by (dx, dy) world units over 20 frames.</summary>
    public static void Drag(float dx, float dy)
    {
        Camera cam = Camera.main;
        // This is pixels per world unit. With the camera defaults used here, 960 / (2 × 5) = 96,
        // so "drag 1 0" moves the finger 96 pixels right.
        float unit = cam.pixelHeight / (2 * cam.orthographicSize);
        // The finger lands at the screen's centre, (270, 480) on a 540 × 960 screen.
        Vector2 at = new Vector2(cam.pixelWidth / 2f, cam.pixelHeight / 2f);
        Input.SetTouch(new Touch { position = at, phase = TouchPhase.Began });
        Step();
        // Each of the 20 moved frames puts the finger i/20 of the way, so the last one reaches the
        // full offset. With the began frame, 21 frames pass.
        for (int i = 1; i <= 20; i++)
        {
            Input.SetTouch(new Touch { position = at + new Vector2(dx, dy) * (unit * i / 20), phase = TouchPhase.Moved });
            Step();
        }
    }

    public static void Scroll(float y)
    {
        // Roots are searched in scene order, each depth first, and the first active ScrollRect
        // wins.
        ScrollRect scroll = SceneManager.GetRootGameObjects().Select(o => Find<ScrollRect>(o.transform)).FirstOrDefault(s => s != null);
        if (scroll == null) { Console.WriteLine("no scroll view here"); return; }
        // Only the vertical position is set, and x goes to 0. Setting it fires onValueChanged
        // before the frame runs.
        scroll.normalizedPosition = new Vector2(0, y);
        Step();
    }

    static T Find<T>(Transform t) where T : Behaviour
    {
        // An inactive object hides its whole subtree, even where a child carries the component.
        if (!t.gameObject.activeInHierarchy) return null;
        T here = t.GetComponent<T>();
        if (here != null) return here;
        foreach (Transform child in t)
        {
            T found = Find<T>(child);
            if (found != null) return found;
        }
        return null;
    }

    public static void Wait(float seconds)
    {
        // Seconds are rounded to whole frames: 0.1 s gives 6, and anything under half a frame
        // gives none. A quit stops the wait early.
        for (int i = 0; i < Math.Round(seconds / Frame) && !PlayerLoop.quit; i++) Step();
    }

    /// <summary>Every active object under its parent, with what a player would see of it.</summary>
    public static string Show()
    {
        var text = new StringBuilder();
        foreach (GameObject root in SceneManager.GetRootGameObjects()) Show(root.transform, "", text);
        return text.ToString();
    }

    static void Show(Transform t, string indent, StringBuilder text)
    {
        GameObject go = t.gameObject;
        // Returning here also skips the children, so an inactive parent hides everything under it.
        if (!go.activeSelf) return;
        text.Append(indent).Append(go.name);
        // World positions are shown only for sprite objects. Angle and scale are shown only when
        // they differ from the default.
        if (go.GetComponent<SpriteRenderer>() != null) text.Append(" at ").Append(((Vector2)t.position).ToString());
        if (t.localEulerAngles.z != 0) text.Append(" angle ").Append(t.localEulerAngles.z.ToString("0.0"));
        if (t.localScale.x != 1 || t.localScale.y != 1) text.Append(" scale ").Append(((Vector2)t.localScale).ToString());
        Text label = go.GetComponent<Text>();
        if (label != null) text.Append(" \"").Append(label.text).Append('"');
        Image image = go.GetComponent<Image>();
        if (image != null && image.sprite != null) text.Append(" [").Append(image.sprite.name).Append(']');
        // Fill is listed only below 1, as for a draining bar.
        if (image != null && image.fillAmount < 1) text.Append(" fill ").Append(image.fillAmount.ToString("0.00"));
        // An Image's material comes first, then a MeshRenderer's, so scrolling backgrounds show
        // their texture offset.
        Material material = image != null && image.material != null ? image.material : go.GetComponent<MeshRenderer>()?.material;
        if (material != null) text.Append(" offset ").Append(material.mainTextureOffset.ToString());
        Button button = go.GetComponent<Button>();
        if (button != null && !button.enabled) text.Append(" (disabled)");
        text.AppendLine();
        // Each level of depth adds two spaces of indent.
        foreach (Transform child in t) Show(child, indent + "  ", text);
    }
}
