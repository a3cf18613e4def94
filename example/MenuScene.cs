// The start: plays Unity's part for the main menu and no more. It builds the objects that a menu
// scene holds, starts main_menu, then reads one command a line from standard input and runs one
// frame after each, printing what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
    static void Main()
    {
        main_menu menu = Build();
        // Build already ran Start; this zero-second frame runs Update once so the first screen
        // shows the opened menu.
        Frame(menu, 0f, false);
        Console.WriteLine(Screen(menu));
        string line;
        // Stops on quit, on a level load, or at end of input; ReadLine is tried last, so no line
        // is read after a quit or load.
        while (Application.isPlaying && Application.loadedLevel == 0 && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            bool wait = words[0] == "wait";
            // Only public methods declared on main_menu itself are commands, so inherited ones
            // like Invoke are refused.
            MethodInfo method = typeof(main_menu).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null && !wait && words[0] != "Escape")
            {
                Console.WriteLine("unknown command: " + words[0]);
                continue;
            }
            // wait takes a float of seconds and Escape takes nothing; every method parameter reads
            // the second word.
            Type[] types = wait ? new[] { typeof(float) } : method == null ? new Type[0] : method.GetParameters().Select(p => p.ParameterType).ToArray();
            object[] arguments = types.Select(type => Number(words, type)).ToArray();
            // A missing or unreadable number runs nothing and passes no frame.
            if (arguments.Contains(null))
            {
                Console.WriteLine(words[0] + " needs a number");
                continue;
            }
            if (method != null)
            {
                method.Invoke(menu, arguments);
            }
            // Each accepted command is one frame: "wait 3" moves game time 3 seconds, so a
            // 3-second Invoke comes due.
            Frame(menu, wait ? (float)arguments[0] : 0f, words[0] == "Escape");
            Console.WriteLine(Screen(menu));
        }
    }

    static object Number(string[] words, Type type)
    {
        try
        {
            // Invariant culture reads "2.5" the same everywhere; "2.5" for an int throws
            // FormatException and counts as missing.
            return words.Length < 2 ? null : Convert.ChangeType(words[1], type, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            return null;
        }
        catch (OverflowException)
        {
            return null;
        }
    }

    // Builds the menu scene, each object named after its role, wires main_menu's fields and calls Start.
    public static main_menu Build()
    {
        main_menu menu = new GameObject("menu").AddComponent<main_menu>();
        // Indices 0 main, 1 store, 2 mode, 3 time levels, 4 challenge levels, 5 exit; the tests
        // rely on them.
        menu.main_ = new[] { "main", "store", "mode", "time_levels", "challenge_levels", "exit" }.Select(n => Shown(n, n == "main")).ToArray();
        menu.guns = Shown("guns", false);
        menu.loading = Shown("loading", false);
        menu.notEnoughCoins = Shown("notEnoughCoins", false);
        menu.buyBtns = Row("buy_gun", 4);
        menu.prices = Row("price", 4);
        menu.gunsPanals = Row("gun_panel", 1);
        menu.GunsModels = Row("gun_model", 1);
        menu.Timelvls = Levels("time_level");
        menu.challangelvls = Levels("challenge_level");
        menu.Score = new GameObject("Score").AddComponent<Text>();
        menu.au = new GameObject("audio").AddComponent<AudioSource>();
        menu.btn_sound = new AudioClip { name = "btn_sound" };
        menu.reload = new AudioClip { name = "reload" };
        menu.woosh = new AudioClip { name = "woosh" };
        menu.SendMessage("Start");
        return menu;
    }

    static GameObject Shown(string name, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }

    // Four objects name1 to name4, the first `shown` of them shown.
    static GameObject[] Row(string name, int shown)
    {
        return Enumerable.Range(1, 4).Select(i => Shown(name + i, i <= shown)).ToArray();
    }

    // Fifteen level buttons, child 0 holding a Text and child 1 an Image; only level 1 is open.
    static GameObject[] Levels(string name)
    {
        return Enumerable.Range(1, 15).Select(i =>
        {
            GameObject level = new GameObject(name + i);
            level.AddComponent<Button>().interactable = i == 1;
            GameObject text = new GameObject("text");
            text.transform.SetParent(level.transform);
            text.AddComponent<Text>().enabled = i == 1;
            GameObject image = new GameObject("image");
            image.transform.SetParent(level.transform);
            image.AddComponent<Image>().enabled = i == 1;
            return level;
        }).ToArray();
    }

    // One frame: `seconds` of game time pass, Update runs (with Escape held down or not), then the
    // Invokes that are due.
    public static void Frame(main_menu menu, float seconds, bool escape)
    {
        Time.time += seconds;
        if (escape)
        {
            Input.keysDown.Add(KeyCode.Escape);
        }
        menu.SendMessage("Update");
        // Escape is down for this frame's Update only, and cleared before the Invokes run.
        Input.keysDown.Clear();
        MonoBehaviour.RunDueInvokes();
    }

    public static string Screen(main_menu menu)
    {
        GameObject[] panels = menu.main_.Concat(new[] { menu.guns, menu.loading, menu.notEnoughCoins }).ToArray();
        return "shown: " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name))
            + " | score: " + menu.Score.text
            + " | gun: " + Numbers(menu.gunsPanals)
            + " | buy: " + Numbers(menu.buyBtns)
            + " | time levels: " + menu.Timelvls.Count(l => l.GetComponent<Button>().interactable) + "/15"
            + " | challenge levels: " + menu.challangelvls.Count(l => l.GetComponent<Button>().interactable) + "/15";
    }

    static string Numbers(GameObject[] row)
    {
        // One-based positions, so a row with its second and third shown gives "2 3".
        return string.Join(" ", Enumerable.Range(1, row.Length).Where(i => row[i - 1].activeSelf));
    }
}
