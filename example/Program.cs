/*
 * Drives the game from text commands. Main registers the scene builders before the first scene
 * load, then reads lines until input ends. Each line is split on spaces and matched on its first
 * word. A command whose guard fails, such as a wrong word count, an unparsable number or an object
 * that Scenes.Find cannot see, falls to the default message. Argument turns a send command's
 * fourth word into a typed value, and Look prints what the current scene shows.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: it loads MainMenu, runs the frames and passes on the player's commands from
/// standard input, one a line, with a frame after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.Frame();
        // The loop's step runs a frame after every line, including lines that fall to the default
        // case; a null read ends the loop at end of input.
        for (string line; (line = Console.ReadLine()) != null; Engine.Frame())
        {
            // RemoveEmptyEntries lets repeated spaces pass; an empty line gives no words, so
            // FirstOrDefault is null and the default case reports it.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                // The receiver may be inactive, since Scenes.Find falls back to the built-object
                // table; words after the fourth are ignored. For example, "send MainMenu
                // SelectLevel 3" calls LevelSelection.SelectLevel with the int 3.
                case "send" when words.Length >= 3 && Scenes.Find(words[1]) is GameObject receiver:
                    receiver.SendMessage(words[2], words.Length > 3 ? Argument(words[3]) : null);
                    break;
                // The name must match a KeyCode member exactly, case included; the press is seen
                // by Input.GetKeyDown in the frame that the loop step runs next.
                case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                    Engine.PressKey(key);
                    break;
                case "shoot" when words.Length == 4 && Scenes.Find(words[1])?.GetComponent<DamageHandler>() is DamageHandler target && float.TryParse(words[3], out float damage):
                    GameObject player = GameObject.FindGameObjectWithTag("Player");
                    // The force is the unit vector from player to target times 100; for a player
                    // at the origin and a target at (0, 0, 22), it is (0, 0, 100).
                    Vector3 direction = (target.transform.position - player.transform.position).normalized;
                    target.ApplyDamage(damage, new RaycastHit(), direction * 100, player, words[2]);
                    break;
                // Engine.Run steps frames of Engine.FrameTime until the seconds are used up, about
                // 30 frames for "wait 1", and the loop step then adds one more.
                case "wait" when words.Length == 2 && float.TryParse(words[1], out float seconds):
                    Engine.Run(seconds);
                    break;
                case "look":
                    Look();
                    break;
                default:
                    Console.WriteLine("Unknown command or object: " + line);
                    break;
            }
        }
    }

    /// <summary>
    /// Tries int before float, so "3" arrives as an int and "2.5" as a float. A word that is
    /// neither becomes the object of that name if Scenes.Find has one, and otherwise stays a
    /// string.
    /// </summary>
    static object Argument(string word)
    {
        if (int.TryParse(word, out int number))
        {
            return number;
        }
        if (float.TryParse(word, out float real))
        {
            return real;
        }
        return Scenes.Find(word) ?? (object)word;
    }

    static void Look()
    {
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name + ", saved coins " + GameData.LoadCoin());
        Transform canvas = GameObject.Find("Canvas")?.transform;
        // With no active Canvas, canvas is null, the lifted comparison i < null is false, and the
        // loop is skipped.
        for (int i = 0; i < canvas?.childCount; i++)
        {
            if (canvas.GetChild(i).gameObject.activeSelf)
            {
                Console.WriteLine("Shown: " + canvas.GetChild(i).name);
            }
        }
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine(text.name + ": " + text.text);
        }
        foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
        {
            Console.WriteLine(image.name + ": fill " + image.fillAmount + ", alpha " + image.color.a);
        }
        // These are the tags the scenes give the player, the zombies, the civilians and the finish
        // camera; only objects active in the hierarchy are listed.
        foreach (string tag in new[] { "Player", "Enemy", "human", "finishCam" })
        {
            foreach (GameObject obj in GameObject.FindGameObjectsWithTag(tag))
            {
                Console.WriteLine(tag + " " + obj.name + " at " + obj.transform.position);
            }
        }
    }
}
