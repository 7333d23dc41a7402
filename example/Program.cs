// The host: does Unity's part for the game and nothing more. It loads the scene, steps frames at 30 per second and
// runs commands, one a line, from its arguments (one command each) or else from standard input when redirected:
// click NAME, toggle NAME on|off, wait SECONDS, tap X Z (a press and release on the ground point (X, 0, Z)),
// key NAME (one press of a KeyCode), screen, quit. A NAME is an object's name or the end of its path ("Popup/Exit").
// Each command steps at least one frame after it. With no command it boots for two seconds and prints the screen.
// It ends on quit, at the end of the commands, or when the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    public static int Main(string[] args)
    {
        Host.LoadScene("Main");
        Host.Step();
        bool any = false;
        foreach (string line in args.Length > 0 ? args : Console.IsInputRedirected ? ReadLines() : new string[0])
        {
            string command = line.Trim();
            if (command.Length == 0 || command.StartsWith("#"))
            {
                continue;
            }
            any = true;
            if (!Command(command))
            {
                break;
            }
        }
        if (!any)
        {
            Wait(2f);
            PrintScreen();
        }
        // The program closes as an application does, so the game hears that it quits.
        Application.Quit();
        return 0;
    }

    // Runs one command line and steps a frame after it; false once the host should end.
    public static bool Command(string command)
    {
        Console.WriteLine("> " + command);
        if (command == "quit" || Host.QuitRequested)
        {
            return false;
        }
        try
        {
            Run(command.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries));
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        Host.Step();
        return !Host.QuitRequested;
    }

    private static IEnumerable<string> ReadLines()
    {
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            yield return line;
        }
    }

    private static void Run(string[] words)
    {
        string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
        string[] parts = arg.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "click":
                Button button = Find(Object.FindObjectsOfType<Button>(), arg, b => b.isActiveAndEnabled && b.IsInteractable());
                if (button == null)
                {
                    Console.WriteLine("click: no active, interactable Button named " + arg);
                    return;
                }
                button.onClick.Invoke();
                break;
            case "toggle":
                string state = parts.Length > 1 ? parts[parts.Length - 1] : string.Empty;
                string name = string.Join(" ", parts, 0, Math.Max(0, parts.Length - 1));
                Toggle toggle = Find(Object.FindObjectsOfType<Toggle>(), name, t => t.isActiveAndEnabled);
                if (toggle == null || (state != "on" && state != "off"))
                {
                    Console.WriteLine(state != "on" && state != "off" ? "toggle: say toggle NAME on|off"
                        : "toggle: no active Toggle named " + name);
                    return;
                }
                toggle.isOn = state == "on";
                break;
            case "wait":
                Wait(float.Parse(arg, CultureInfo.InvariantCulture));
                break;
            case "tap":
                if (Camera.main == null || parts.Length != 2)
                {
                    Console.WriteLine(Camera.main == null ? "tap: no main camera" : "tap: say tap X Z");
                    return;
                }
                Vector3 ground = new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), 0f,
                    float.Parse(parts[1], CultureInfo.InvariantCulture));
                Input.SetMousePosition(Camera.main.WorldToScreenPoint(ground));
                Input.SetMouseButton(0, true);
                Host.Step();
                Input.SetMouseButton(0, false);
                break;
            case "key":
                KeyCode key;
                if (!Enum.TryParse(arg, true, out key))
                {
                    Console.WriteLine("key: no KeyCode named " + arg);
                    return;
                }
                Input.SetKey(key, true);
                Host.Step();
                Input.SetKey(key, false);
                break;
            case "screen":
                PrintScreen();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // Frames of 1/30 s for that much time, the last one stepped by the caller.
    private static void Wait(float seconds)
    {
        for (int i = 1; i < Math.Round(seconds * 30f) && !Host.QuitRequested; i++)
        {
            Host.Step();
        }
    }

    private static T Find<T>(T[] components, string name, Func<T, bool> ok) where T : Component
    {
        foreach (T c in components)
        {
            if ((c.name == name || PathOf(c.transform).EndsWith("/" + name)) && ok(c))
            {
                return c;
            }
        }
        return null;
    }

    private static string PathOf(Transform t)
    {
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    // The screens and popups are the active objects two levels under a root canvas (UIRoot/MainMenu/StartMenu),
    // printed with their active buttons; then the text of every active Text.
    private static void PrintScreen()
    {
        List<string> texts = new List<string>();
        Console.WriteLine("screens:");
        foreach (Canvas canvas in Object.FindObjectsOfType<Canvas>())
        {
            if (!canvas.isRootCanvas || !canvas.gameObject.activeInHierarchy)
            {
                continue;
            }
            foreach (Transform group in canvas.transform)
            {
                foreach (Transform screen in group)
                {
                    if (screen.gameObject.activeInHierarchy && screen.childCount > 0)
                    {
                        List<string> buttons = new List<string>();
                        foreach (Button button in screen.GetComponentsInChildren<Button>())
                        {
                            buttons.Add(button.name);
                        }
                        Console.WriteLine("  " + PathOf(screen) + (buttons.Count > 0 ? " [" + string.Join(", ", buttons) + "]" : ""));
                    }
                }
            }
        }
        foreach (Text text in Object.FindObjectsOfType<Text>())
        {
            if (text.isActiveAndEnabled)
            {
                texts.Add("  " + PathOf(text.transform) + ": \"" + text.text.Replace("\n", "\\n") + "\"");
            }
        }
        Console.WriteLine("texts:" + (texts.Count > 0 ? "" : " (none)"));
        texts.ForEach(Console.WriteLine);
    }
}
