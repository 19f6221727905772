/*
 * Drives the game from text. Run splits a line into words and maps the first word to a frame
 * advance, a UI click, a world tap, a drag or a state dump; it returns false only for quit. Find
 * resolves object names and prefers active objects. The input helpers set Input's mouse and touch
 * values, call UICamera, then step the host so the game sees each change.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Turns typed lines into frames, clicks, touches and drags, and prints the scene's state.
public class Commands
{
    /// <summary>
    /// Parses with the invariant culture, so 1.5 reads the same on every locale. Text that is not a
    /// number throws FormatException.
    /// </summary>
    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Runs one command; false on quit.</summary>
    public bool Run(string line)
    {
        // Empty entries are dropped, so repeated spaces do no harm, and a blank line does nothing.
        // A command with too few words throws IndexOutOfRangeException at w[1] or w[2].
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return true;
        switch (w[0])
        {
            case "quit":
                return false;
            case "wait":
                EngineHost.Run(F(w[1]));
                break;
            case "click":
                Click(Find(w[1]));
                break;
            case "tap":
                Tap(new Vector3(F(w[1]), 0, F(w[2])));
                break;
            case "drag":
                // Four words mean an object plus a world x and z. Three words mean dragging one
                // object onto another.
                if (w.Length > 3)
                    Drag(Find(w[1]), new Vector3(F(w[2]), 0, F(w[3])));
                else
                    DragOnto(Find(w[1]), Find(w[2]));
                break;
            case "gui":
                // Passes the rest of the trimmed line, so gui Start passes Start. A bare gui
                // throws, since Substring(4) is past its end.
                EngineHost.PressGui(line.Trim().Substring(4));
                EngineHost.Step();
                break;
            case "show":
                Show.Print();
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
        return true;
    }

    /// <summary>The active scene object with that name (a UI object or any other).</summary>
    public static GameObject Find(string name)
    {
        // An inactive object is still found when no active one has the name. A miss prints a note
        // and returns null, and Click and both drags ignore null.
        GameObject go = EngineHost.SceneObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy)
            ?? EngineHost.SceneObjects.FirstOrDefault(o => o.name == name);
        if (go == null)
            Console.WriteLine("no object named " + name);
        return go;
    }

    public static void Click(GameObject go)
    {
        if (go == null)
            return;
        UICamera.Click(go);
        EngineHost.Step();
    }

    /// <summary>One touch where the world point shows, held long enough for the hero to take it.</summary>
    public static void Tap(Vector3 world)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(world);
        Input.touchCount = 1;
        // The touch stays down for 0.1 of host time before it is released. One more step then lets
        // the game see the release.
        EngineHost.Run(0.1f);
        Input.touchCount = 0;
        EngineHost.Step();
    }

    public static void Drag(GameObject go, Vector3 world)
    {
        if (go == null)
            return;
        Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
        UICamera.Press(go, true);
        EngineHost.Step();
        Input.mousePosition = Camera.main.WorldToScreenPoint(world);
        UICamera.Drag(go, new Vector2(1, 1));
        EngineHost.Step();
        UICamera.Press(go, false);
        EngineHost.Step();
        EngineHost.Step();
    }

    public static void DragOnto(GameObject go, GameObject target)
    {
        if (go == null || target == null)
            return;
        UICamera.Press(go, true);
        EngineHost.Step();
        UICamera.Drag(go, new Vector2(1, 1));
        UICamera.Drop(target, go);
        UICamera.Press(go, false);
        EngineHost.Step();
    }
}
