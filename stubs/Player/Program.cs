// Stand-in for the Unity Player: not Unity. It does Unity's part for this game and no more: it creates
// the start component, calls Start, then runs one frame per line of standard input. The line names the
// keys held in that frame (left up right down ok cancel, several allowed, empty for none); each frame
// calls Update, then OnGUI, whose drawing the Unity stand-in prints. At the end of input it calls
// OnApplicationQuit.
using System;
using System.Collections.Generic;
using form;
using UnityEngine;

public static class Program
{
    private static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
    {
        { "left", KeyCode.LeftArrow },
        { "up", KeyCode.UpArrow },
        { "right", KeyCode.RightArrow },
        { "down", KeyCode.DownArrow },
        { "ok", KeyCode.Return },
        { "cancel", KeyCode.Escape },
    };

    public static void Main()
    {
        GameMain main = new GameMain();
        main.Start();
        string line;
        int frame = 0;
        while ((line = Console.ReadLine()) != null)
        {
            Input.Held.Clear();
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                Input.Held.Add(keys[word]);
            }
            Console.WriteLine("frame " + ++frame);
            main.Update();
            main.OnGUI();
        }
        main.OnApplicationQuit();
    }
}
