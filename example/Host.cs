// The phone's side: typed lines become taps, toggles, a finger's swipes and the back key; `show` prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Every command that changes the game is followed by this much game time, so the game settles
    /// before the next line is read.
    /// </summary>
    static readonly float settleSeconds = 3f;
    /// <summary>
    /// These are the panel types that `show` prints, in this order; only those whose object is
    /// active in the hierarchy are printed.
    /// </summary>
    static readonly Type[] panels = { typeof(MainMenu), typeof(StageMenu), typeof(SettingsMenu), typeof(ShopMenu), typeof(InGameElements),
        typeof(EndLevelMenu), typeof(SkipMenu), typeof(LegendaMenu), typeof(DialogMenu), typeof(EndGameMenu) };

    public static void Execute(string line)
    {
        // Repeated spaces give no empty words, so a blank or all-space line does nothing and does
        // not run the settle time.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        try
        {
            // The forms are `tap Type[#n].Method [int]`, `toggle Type.field`, `swipe x y
            // direction`, `back`, `wait seconds` and `show`. `wait`, `show` and unknown words
            // return early and skip the settle run below.
            switch (words[0])
            {
                case "tap": tap(words[1], words.Length > 2 ? int.Parse(words[2]) : (int?)null); break;
                case "toggle": toggle(words[1]); break;
                case "swipe": swipe(int.Parse(words[1]), int.Parse(words[2]), words[3]); break;
                case "back": Engine.KeysDown.Add(KeyCode.Escape); break;
                // The invariant culture makes `wait 0.5` parse the same way whatever the machine's
                // locale is.
                case "wait": Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); return;
                case "show": show(); return;
                default: Console.WriteLine("unknown command: " + words[0]); return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine("cannot do '" + line + "': " + e.Message);
            return;
        }
        Engine.Run(settleSeconds);
    }

    static Type gameType(string name)
    {
        // The name is looked up only in the game's assembly, the one that holds GridScript.
        Type type = typeof(GridScript).Assembly.GetType(name);
        if (type == null)
            throw new ArgumentException("no type " + name);
        return type;
    }

    static object live(Type type, int index)
    {
        // FindObjectsOfTypeAll also returns inactive objects. The index counts from 1, so `#1` is
        // `found[0]` and `#2` is `found[1]`.
        UnityEngine.Object[] found = Resources.FindObjectsOfTypeAll(type);
        if (index > found.Length)
            throw new ArgumentException("no live " + type.Name + " #" + index);
        return found[index - 1];
    }

    static void tap(string target, int? argument)
    {
        string[] parts = target.Split('.');
        string[] typeAndIndex = parts[0].Split('#');
        Type type = gameType(typeAndIndex[0]);
        // This takes the first public method of that name whose parameters fit. With no argument
        // it must have no required parameter. With an argument it needs at least one parameter and
        // at most one required one.
        MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Count(p => !p.IsOptional) <= (argument.HasValue ? 1 : 0)
                && m.GetParameters().Length >= (argument.HasValue ? 1 : 0));
        if (method == null)
            throw new ArgumentException("no method " + target);
        // Static methods get no instance. Instance methods run on the `#n` live object, or on the
        // first one when no `#` is given.
        object instance = method.IsStatic ? null : live(type, typeAndIndex.Length > 1 ? int.Parse(typeAndIndex[1]) : 1);
        try
        {
            // Optional parameters get Type.Missing, so OptionalParamBinding fills in their
            // defaults; required ones start as null. A given number then goes into the first slot,
            // so `tap Type.Method 5` passes 5 as the first parameter.
            object[] arguments = method.GetParameters().Select(p => p.IsOptional ? Type.Missing : null).ToArray();
            if (argument.HasValue)
                arguments[0] = argument.Value;
            method.Invoke(instance, BindingFlags.OptionalParamBinding, null, arguments, null);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("Error: " + e.InnerException);
        }
    }

    static void toggle(string target)
    {
        string[] parts = target.Split('.');
        Type type = gameType(parts[0]);
        // The field must be a public field of type Toggle, and it is read from the first live
        // instance only.
        FieldInfo field = type.GetField(parts[1]);
        if (field == null || field.FieldType != typeof(Toggle))
            throw new ArgumentException("no toggle " + target);
        Toggle t = (Toggle)field.GetValue(live(type, 1));
        t.isOn = !t.isOn;
    }

    static void swipe(int x, int y, string direction)
    {
        // Any word other than the four directions throws and is reported by Execute.
        Vector3 step = direction == "left" ? Vector3.left : direction == "right" ? Vector3.right : direction == "up" ? Vector3.up
            : direction == "down" ? Vector3.down : throw new ArgumentException("no direction " + direction);
        // Grid cells are one world unit apart, counted from the BoxesContainer position. Both the
        // cell and the cell one step away are turned into screen points for the touches.
        Vector3 cell = GridScript.Instance.BoxesContainer.transform.position + new Vector3(x, y, 0);
        Vector2 from = Camera.main.WorldToScreenPoint(cell), to = Camera.main.WorldToScreenPoint(cell + step);
        int frames = 8;
        Vector2 last = from;
        // This sends ten touches: i = 0 is Began at the start, i = 1..8 are Moved and reach the
        // target at 8/8, and i = 9 is Ended. At i = 9, Lerp clamps 9/8 to 1, so it stays on the
        // target with a zero delta. One frame runs after each touch.
        for (int i = 0; i <= frames + 1; i++)
        {
            Vector2 position = Vector2.Lerp(from, to, (float)i / frames);
            TouchPhase phase = i == 0 ? TouchPhase.Began : i > frames ? TouchPhase.Ended : TouchPhase.Moved;
            Engine.Touches.Add(new Touch { fingerId = 0, position = position, deltaPosition = position - last, phase = phase });
            last = position;
            Engine.Frame();
        }
    }

    static void show()
    {
        foreach (Type type in panels)
        {
            foreach (UnityEngine.Object found in Resources.FindObjectsOfTypeAll(type))
            {
                // Every panel type is a component, so the cast reaches its GameObject.
                GameObject go = ((Component)found).gameObject;
                if (!go.activeInHierarchy)
                    continue;
                Image background = go.GetComponent<Image>();
                Console.WriteLine("== " + type.Name + (background != null ? " (background " + hex(background.color) + ")" : "") + " ==");
                foreach (Transform child in go.transform)
                    showObject(child.gameObject);
            }
        }
        // The grid is printed only while the in-game elements are active.
        if (InGameElements.Menu().activeInHierarchy)
            showGrid();
    }

    /// <summary>
    /// Each widget prints one line, checked in the order stage button, button, toggle, then plain
    /// object. Only plain objects recurse into their children; widget labels are gathered by
    /// `texts` instead.
    /// </summary>
    static void showObject(GameObject go)
    {
        if (!go.activeInHierarchy)
            return;
        SlideButtonNoSlider stage = go.GetComponent<SlideButtonNoSlider>();
        Button button = go.GetComponent<Button>();
        Toggle toggle = go.GetComponent<Toggle>();
        Text text = go.GetComponent<Text>();
        if (stage != null)
        {
            // The private `state` field is read by reflection, because it has no public accessor.
            object state = typeof(SlideButtonNoSlider).GetField("state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stage);
            Console.WriteLine("  [stage " + texts(go) + "] " + state + " " + hex(stage.background.color));
        }
        else if (button != null)
        {
            Image image = go.GetComponent<Image>();
            string label = texts(go);
            // The label falls back from the child texts to the sprite name, then to the object's
            // name.
            if (label == "" && image != null && image.sprite != null)
                label = image.sprite.name;
            Console.WriteLine("  [button " + (label == "" ? go.name : label) + "]" + (button.interactable ? "" : " locked") + (image != null ? " " + hex(image.color) : ""));
        }
        else if (toggle != null)
        {
            Image image = go.GetComponent<Image>();
            Console.WriteLine("  [" + (toggle.isOn ? "x" : " ") + "] " + texts(go) + (image != null ? " " + hex(image.color) : ""));
        }
        else
        {
            Image image = go.GetComponent<Image>();
            if (text != null && !string.IsNullOrEmpty(text.text))
                Console.WriteLine("  " + text.text);
            else if (image != null && image.sprite != null)
                Console.WriteLine("  (" + image.sprite.name + ")");
            foreach (Transform child in go.transform)
                showObject(child.gameObject);
        }
    }

    static string texts(GameObject go)
    {
        // GetComponentsInChildren also includes the object's own Text, and empty texts are dropped
        // before joining.
        return string.Join(" ", go.GetComponentsInChildren<Text>().Select(t => t.text).Where(t => !string.IsNullOrEmpty(t)));
    }

    static string hex(Color c)
    {
        // Each channel goes from 0..1 to 0..255 as two hex digits, and alpha is dropped. For
        // example, (1, 0.5, 0) gives 255, 128, 0, which prints as `#FF8000`.
        return "#" + string.Concat(new[] { c.r, c.g, c.b }.Select(v => Mathf.RoundToInt(v * 255).ToString("X2")));
    }

    public static int[,] Grid()
    {
        // This reads GridScript's private static `grid` by reflection. An empty cell becomes 0,
        // and a filled cell becomes its box's `tip`.
        BoxScript[,] boxes = (BoxScript[,])typeof(GridScript).GetField("grid", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        int[,] grid = new int[GridScript.GRIDX, GridScript.GRIDY];
        for (int x = 0; x < GridScript.GRIDX; x++)
            for (int y = 0; y < GridScript.GRIDY; y++)
                grid[x, y] = boxes[x, y] == null ? 0 : boxes[x, y].tip;
        return grid;
    }

    static void showGrid()
    {
        int[,] grid = Grid();
        // The highest printed row comes first, so the output reads top-down like the screen. Each
        // digit is one cell's `tip`, and columns run from 0 to GRIDX-2.
        for (int y = GridScript.GRIDY - 2; y >= 0; y--)
            Console.WriteLine("  " + string.Concat(Enumerable.Range(0, GridScript.GRIDX - 1).Select(x => grid[x, y])));
    }
}
