/*
 * A console host for the game: it registers the scenes, boots the player at build index 0, then
 * reads commands line by line until input ends or the game quits. Each command either drives the
 * player loop by setting input and running frames, clicks a button found among active objects,
 * prints the active objects' state, or feeds text through an input validator. Scene loads asked
 * for by scripts or buttons take effect only at the end of a frame. So after a click that loads a
 * scene, a wait of at least one frame is needed before show lists the new scene.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the player at scene 0, runs frames, takes typed commands and prints what the screen
/// would show.
/// </summary>
public static class Program
{
    private const string Commands = "commands: wait N | left N | right N | esc | click NAME | show"
        + " | type digit TEXT | type phone TEXT";

    public static void Main()
    {
        Scenes.Register();
        // Set before Boot so that the load of scene 0 itself is reported; plain assignment
        // replaces any earlier handler.
        SceneManager.sceneLoaded = name => Console.WriteLine("scene " + name + " loaded");
        // Register must run first: the load indexes the list it fills, and an empty list would
        // throw.
        PlayerLoop.Boot(0);
        string line;
        // hasQuit is checked before each read, so no further line is read once a script has quit.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        if (Application.hasQuit)
        {
            Console.WriteLine("the game quit");
        }
    }

    public static void Run(string line)
    {
        // A split count of 3 keeps the rest of the line whole, so "type phone 555 12" gives the
        // text "555 12" with its space; doubled spaces are dropped.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        // This is -1 unless there are exactly two words and the second is an integer; "wait -3"
        // also gives a negative count and falls through to the usage line, while "wait 0" runs no
        // frame.
        int frames = words.Length == 2 && int.TryParse(words[1], out int count) ? count : -1;
        if (frames >= 0 && (command == "wait" || command == "left" || command == "right"))
        {
            // The axis holds for every frame of the command and is zeroed afterwards, so a later
            // command starts with no steering.
            Input.axes["Horizontal"] = command == "left" ? -1f : command == "right" ? 1f : 0f;
            for (int i = 0; i < frames && !Application.hasQuit; i++)
            {
                PlayerLoop.RunFrame();
            }
            Input.axes["Horizontal"] = 0f;
        }
        else if (command == "esc" && words.Length == 1)
        {
            // RunFrame clears the pressed keys at its end, so the press counts for exactly this
            // one frame.
            Input.keysDown.Add(KeyCode.Escape);
            PlayerLoop.RunFrame();
        }
        else if (command == "click" && words.Length == 2)
        {
            if (!Click(words[1]))
            {
                Console.WriteLine("no button " + words[1] + " shows");
            }
        }
        else if (command == "show" && words.Length == 1)
        {
            Show();
        }
        else if (command == "type" && words.Length == 3 && (words[1] == "digit" || words[1] == "phone"))
        {
            Console.WriteLine(TypeText(words[1] == "digit" ? new TMP_DigitValidator() : new TMP_PhoneNumberValidator(),
                words[2]));
        }
        else
        {
            Console.WriteLine(Commands);
        }
    }

    /// <summary>
    /// Clicks the button with that label where it shows; says whether one showed.
    /// </summary>
    public static bool Click(string label)
    {
        // Only active objects are searched, so buttons on a hidden panel cannot be clicked; when
        // two shown buttons share a label, the first in scene order wins.
        Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.label == label);
        // The click runs at once, outside any frame; a scene load it asks for happens only at the
        // end of the next frame run.
        button?.onClick();
        return button != null;
    }

    /// <summary>
    /// Types the text into an input field with that validator, one character at a time.
    /// </summary>
    public static string TypeText(TMP_InputValidator validator, string typed)
    {
        string text = "";
        int pos = 0;
        foreach (char ch in typed)
        {
            // The validator may change both the text and the caret, and each call sees the result
            // of the one before it.
            validator.Validate(ref text, ref pos, ch);
        }
        return text;
    }

    private static void Show()
    {
        Console.WriteLine("frame " + PlayerLoop.frameCount + ", scene " + SceneManager.activeSceneName
            + ", time scale " + Time.timeScale);
        // Every object gets a Transform when it is made, so this lists each active object once, in
        // the order it joined the scene.
        foreach (Transform place in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            string parts = string.Concat(place.gameObject.GetComponents<Component>().Select(Describe));
            Console.WriteLine("  " + place.gameObject.name + " " + place.position + parts);
        }
    }

    private static string Describe(Component part)
    {
        // Animators and sounds show only after they have been triggered or played; parts of other
        // kinds add nothing.
        switch (part)
        {
            case TextMeshProUGUI text:
                return ", text \"" + text.text + "\"";
            case SpriteRenderer look:
                return ", sprite " + (look.sprite == null ? "none" : look.sprite.name) + " alpha " + look.color.a;
            case Image image:
                return ", image alpha " + image.canvasRenderer.GetAlpha().ToString("0.00");
            case Animator animator when animator.lastTrigger != null:
                return ", animator " + animator.lastTrigger + " x" + animator.triggerCount;
            case AudioSource sound when sound.lastPlayed != null:
                return ", sound " + sound.lastPlayed.name + " x" + sound.playCount;
            case Button button:
                return ", button " + button.label;
            default:
                return "";
        }
    }
}
