// The start: does the host's part for the game's scripts. It loads scene 0, then reads commands,
// one a line, from standard input; each command acts in one frame, then frames run until no
// coroutine is pending (at most 5 s of game time), so typed text finishes.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Run("load 0");
        string line;
        while ((line = Console.ReadLine()) != null && Run(line)) { }
    }

    /// <summary>
    /// Runs one command as the player gives it; false once the player quits.
    /// </summary>
    public static bool Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return true;
        string[] words = line.Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        int frames = 1;
        try
        {
            switch (words[0])
            {
                case "enter": PlayMode.Enter(GameObject.Find(arg), Jogador()); break;
                case "exit": PlayMode.Exit(GameObject.Find(arg), Jogador()); break;
                case "key": PlayMode.Press(Enum.Parse<KeyCode>(arg)); break;
                case "click": PlayMode.Press(KeyCode.Mouse0); break;
                case "axis":
                    string[] axis = arg.Split(' ');
                    PlayMode.SetAxis(axis[0], float.Parse(axis[1], CultureInfo.InvariantCulture));
                    break;
                case "say": PlayMode.Hear(arg); break;
                case "press": Scenes.Buttons[arg](); break;
                case "load":
                    if (int.TryParse(arg, out int index)) SceneManager.LoadScene(index);
                    else SceneManager.LoadScene(arg);
                    break;
                case "wait": frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / 0.02f); break;
                case "show": Show(); return true;
                case "quit": PlayMode.Quit(); return false;
                default: throw new ArgumentException("unknown command");
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(line + ": " + e.Message);
            return true;
        }
        for (int i = 0; i < frames; i++) PlayMode.Frame();
        for (int i = 0; i < 250 && PlayMode.Pending; i++) PlayMode.Frame();
        return true;
    }

    static Collider Jogador()
    {
        return GameObject.Find("Player").GetComponent<Collider>();
    }

    /// <summary>
    /// A line for each active object with what a player sees of it.
    /// </summary>
    static void Show()
    {
        foreach (GameObject go in PlayMode.Objects)
        {
            if (!go.activeInHierarchy) continue;
            List<string> seen = new List<string>();
            Text text = go.GetComponent<Text>();
            if (text != null && text.text.Length > 0) seen.Add("\"" + text.text + "\"");
            Image image = go.GetComponent<Image>();
            if (image != null && image.enabled) seen.Add("image shown");
            Animator animator = go.GetComponent<Animator>();
            if (animator != null && PlayMode.State(animator) != null) seen.Add("state " + PlayMode.State(animator));
            if (animator != null) seen.AddRange(PlayMode.TrueBools(animator));
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null) seen.Add("sprite " + sprite.sortingLayerName + " " + sprite.sortingOrder);
            if (go.CompareTag("Player")) seen.Add("position " + go.transform.position);
            if (seen.Count > 0) Console.WriteLine(go.name + ": " + string.Join(", ", seen));
        }
    }
}
