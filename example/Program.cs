// The start: does the engine's part for the scripts in src/ (builds the scenes they load, runs frames,
// sends the gaze pointer's enter and exit) and takes typed commands, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Seconds of game time per simulated frame; wait divides its argument by this, so wait 1 runs
    /// Math.Round(1 / 0.05) = 20 frames.
    /// </summary>
    public const float Step = 0.05f;

    static void Main()
    {
        Launch();
        Console.WriteLine("commands: enter NAME, exit NAME, wait SECONDS, look DEGREES, show NAME");
        string line;
        // Stops at the end of input, when ReadLine gives null, or once Application.Quit has set
        // Engine.quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    public static void Launch()
    {
        // Reset destroys every object left from an earlier run, kept ones included, and drops
        // pending coroutines, so Launch can start over from the Intro scene.
        Engine.Reset();
        SceneManager.builders["Intro"] = Scenes.IntroScene;
        SceneManager.builders["Menu"] = Scenes.MenuScene;
        SceneManager.builders["Level"] = Scenes.LevelScene;
        SceneManager.LoadSceneAsync("Intro");
    }

    public static void Do(string line)
    {
        // Splitting into at most two parts keeps the rest of the line as one argument, so a name
        // containing spaces still matches whole.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        // Looked up for every command; it is null when no object has that exact name, so enter,
        // exit and show with a wrong name fall through to the unknown message.
        GameObject target = GameObject.all.Find(o => o.name == arg);
        bool isNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        if (words[0] == "wait" && isNumber)
        {
            // A negative number, or one under half a step, gives zero frames; the loop also stops
            // as soon as a frame sets Engine.quit.
            for (int i = 0; i < Math.Round(number / Step) && !Engine.quit; i++)
            {
                Engine.Frame(Step);
            }
        }
        else if (words[0] == "look" && isNumber)
        {
            UnityEngine.Object.FindObjectOfType<Camera>().transform.rotation = Quaternion.Euler(0, number, 0);
        }
        else if (words[0] is "enter" or "exit" && target != null)
        {
            Engine.Point(target, words[0] == "enter" ? EventTriggerType.PointerEnter : EventTriggerType.PointerExit);
        }
        else if (words[0] == "show" && target != null)
        {
            Console.WriteLine(Show(target));
        }
        else if (words[0] != "")
        {
            Console.WriteLine("unknown command or name: " + line.Trim());
        }
    }

    static string Show(GameObject o)
    {
        string state = $"{o.name}: {(o.activeInHierarchy ? "shown" : "hidden")}, position {o.transform.position}, rotation {o.transform.rotation.eulerAngles}";
        Collider collider = o.GetComponent<Collider>();
        if (collider != null)
        {
            state += ", collider " + (collider.enabled ? "on" : "off");
        }
        Graphic graphic = o.GetComponent<Graphic>();
        if (graphic != null)
        {
            state += (graphic is Text text ? $", text \"{text.text}\"" : "") + ", colour " + graphic.color;
        }
        if (graphic is Image image && image.sprite != null)
        {
            state += ", sprite " + image.sprite.name;
        }
        ChangeColorLamp lamp = o.GetComponent<ChangeColorLamp>();
        if (lamp != null)
        {
            state += ", material " + lamp.material.color;
        }
        return state;
    }
}
