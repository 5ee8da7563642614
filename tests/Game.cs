using System;
using System.IO;
using form;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives GameMain as the Player does: keys held for a frame, Update, then OnGUI.</summary>
    public sealed class Game
    {
        public readonly GameMain Main = new GameMain();

        public Game()
        {
            Input.Held.Clear();
            Main.Start();
        }

        public SubForm Form
        {
            get { return Main.form; }
        }

        /// <summary>Runs one frame with keys held and returns what it printed.</summary>
        public string Frame(params KeyCode[] keys)
        {
            Input.Held.Clear();
            Input.Held.UnionWith(keys);
            TextWriter console = Console.Out;
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            try
            {
                Main.Update();
                Main.OnGUI();
            }
            finally
            {
                Console.SetOut(console);
            }
            return screen.ToString();
        }

        /// <summary>Holds keys for frames, then lets go for a frame, and returns the last frame held.</summary>
        public string Hold(int frames, params KeyCode[] keys)
        {
            string screen = "";
            for (int i = 0; i < frames; i++)
            {
                screen = Frame(keys);
            }
            Frame();
            return screen;
        }

        /// <summary>Presses a key once: one frame down, one frame up.</summary>
        public string Press(KeyCode key)
        {
            return Hold(1, key);
        }
    }
}
