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

        /// <summary>Hires talent z as the game's other screens do, and makes it the current human.</summary>
        public int Hire(int z)
        {
            Form.ZyuminIndex = z;
            Form.HumanIndex = Form.AddHuman(z, 0);
            return Form.HumanIndex;
        }

        /// <summary>Turns the open talk's pages with ok until it closes; returns its text, all lines joined.</summary>
        public string CloseTalk()
        {
            string text = string.Concat(Form.KaiwaLine);
            Assert.Contains("\"" + Form.KaiwaLine[0] + "\"", Frame());
            for (int i = 0; i < 20 && Form.KaiwaOn == 1; i++)
            {
                Press(KeyCode.Return);
            }
            return text;
        }

        /// <summary>Presses a key once: one frame down, one frame up.</summary>
        public string Press(KeyCode key)
        {
            return Hold(1, key);
        }
    }
}
