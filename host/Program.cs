// The start: opens the menu, then runs the game's frames on typed commands (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    /// <summary>
    /// An optional first argument gives the screen as WIDTHxHEIGHT. For example, "720x1280" gives
    /// 720 by 1280. "720" has one part and "0x5" fails the size check, so both fall back to
    /// 1080x1920. Both values are reset there because a failed TryParse has already written 0 into
    /// them.
    /// </summary>
    public static void Main(string[] args)
    {
        int width = 1080, height = 1920;
        var size = args.Length > 0 ? args[0].Split('x') : null;
        if (size != null && (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height) || width < 1 || height < 1))
        {
            Console.WriteLine($"screen size '{args[0]}' is not WIDTHxHEIGHT; using 1080x1920");
            width = 1080;
            height = 1920;
        }
        // The menu is built and its first frame is run before any command is read. Commands then
        // run until standard input ends.
        Open(width, height);
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>
    /// The screen size is stored first because Camera.WorldToScreenPoint reads Screen.width and
    /// Screen.height. Register must run before Start, since it fills SceneManager.scenes with the
    /// "menu" builder.
    /// </summary>
    public static void Open(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        Scenes.Register();
        Engine.Start("menu");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // frames stays 1 here, so a bare "wait" runs one frame.
        float h = 0, v = 0;
        int frames = 1;
        switch (words[0])
        {
            // A guarded case that fails, such as "touch 2 0" or "touch 0.5", drops to the plain
            // case below and prints the usage.
            case "touch" when words.Length == 3 && Axis(words[1], out h) && Axis(words[2], out v):
                Input.touchCount = 1;
                CrossPlatformInputManager.SetAxis("Horizontal", h);
                CrossPlatformInputManager.SetAxis("Vertical", v);
                break;
            case "touch":
                Console.WriteLine("touch takes two numbers from -1 to 1: touch H V");
                break;
            case "release":
                Input.touchCount = 0;
                CrossPlatformInputManager.SetAxis("Horizontal", 0);
                CrossPlatformInputManager.SetAxis("Vertical", 0);
                break;
            // && binds tighter than ||, so this accepts "wait" alone or "wait N" with N of 0 or
            // more. "wait 0" runs no frame, and "wait -1" prints the usage.
            case "wait" when words.Length == 1 || words.Length == 2 && int.TryParse(words[1], out frames) && frames >= 0:
                for (int i = 0; i < frames; i++) Engine.Frame();
                break;
            case "wait":
                Console.WriteLine("wait takes a number of frames: wait N");
                break;
            case "press" when words.Length == 2:
                Press(words[1]);
                break;
            case "press":
                Console.WriteLine("press takes a button's name: press NAME");
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine($"unknown command '{words[0]}'; the commands are touch H V, release, wait N, press NAME, show");
                break;
        }
    }

    /// <summary>
    /// Parsing uses the invariant culture, so "0.5" reads the same in every locale. Only values
    /// from -1 to 1 are kept; NaN fails both comparisons and is rejected.
    /// </summary>
    static bool Axis(string word, out float value) =>
        float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= -1 && value <= 1;

    /// <summary>
    /// This picks the first active object with that name that carries a Button. A button that is
    /// found but not interactable is ignored without a message.
    /// </summary>
    static void Press(string name)
    {
        var button = Engine.objects.Where(o => o.activeSelf && o.name == name).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null) Console.WriteLine($"no button '{name}' in this scene");
        else if (button.interactable) button.onClick();
    }

    /// <summary>
    /// At most two decimals and no trailing zeros: 8 gives "8" and 2.5 gives "2.5".
    /// </summary>
    static string N(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);

    static void Show()
    {
        var camera = Camera.main;
        Console.WriteLine($"scene {Engine.scene}, frame {Engine.frame}, time scale {N(Time.timeScale)}");
        if (camera != null)
        {
            Vector3 p = camera.transform.position;
            Rect r = camera.rect;
            Console.WriteLine($"camera ({N(p.x)}, {N(p.y)}, {N(p.z)}) size {N(camera.orthographicSize)} rect ({N(r.x)}, {N(r.y)}, {N(r.width)}, {N(r.height)})");
        }
        foreach (var o in Engine.objects.Where(o => o.activeSelf))
        {
            var renderer = o.GetComponent<SpriteRenderer>();
            var graphic = o.GetComponent<Graphic>();
            // An enabled SpriteRenderer's color wins over a UI Graphic's. Objects with neither, or
            // with alpha 0 or less, are left out of the listing.
            Color? color = renderer != null && renderer.enabled ? renderer.color : graphic?.color;
            if (color == null || color.Value.a <= 0) continue;
            var image = graphic as Image;
            var text = graphic as Text;
            var button = o.GetComponent<Button>();
            var animator = o.GetComponent<Animator>();
            Vector3 p = o.transform.position, s = o.transform.localScale;
            var line = $"{o.name} ({N(p.x)}, {N(p.y)})";
            var sprite = renderer?.sprite ?? image?.sprite;
            if (sprite != null) line += " sprite " + sprite.name;
            line += " alpha " + N(color.Value.a);
            if (text != null) line += $" text \"{text.text}\"";
            // Fill and scale are printed only when they differ from 1.
            if (image != null && image.fillAmount != 1) line += " fill " + N(image.fillAmount);
            if (s.x != 1 || s.y != 1) line += $" scale ({N(s.x)}, {N(s.y)})";
            if (button != null && button.interactable) line += " interactable";
            // Animator keeps its ints in a SortedDictionary, so they print in key order.
            if (animator != null) line += string.Concat(animator.ints.Select(i => $" {i.Key}={i.Value}"));
            Console.WriteLine(line);
        }
    }
}
