using System.Collections.Generic;
using bririlin.unity.surface;
using image;
using UnityEngine;

namespace bririlin.unity.ui
{
    /// <summary>The game's canvas: this frame's keys, as the phone's key bits, and the frame's touch areas.</summary>
    public class GameView
    {
        public struct Touch
        {
            public int Type, X, Y, Width, Height, Value, ExtendValue;
        }

        /// <summary>The touch areas that this frame's drawing laid out.</summary>
        public static readonly List<Touch> Touches = new List<Touch>();

        private static readonly KeyCode[] keyCodes = { KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.Escape };
        private static readonly int[] keyBits = { 0x10000, 0x20000, 0x40000, 0x80000, 0x100000, 0x400000 };
        private const int RepeatDelay = 12;
        private const int RepeatPace = 4;
        /// <summary>The main picture: its cells 20,0 and 16,0 hold the 4x8 row arrows, left and right.</summary>
        private static readonly Image arrows = new Image("main");
        private readonly int[] keyFrames = new int[6];
        private int keyPulse;
        private int keyRepeat;

        /// <summary>Reads this frame's keys: a pulse when a key goes down, a repeat then and at a steady pace while it is held.</summary>
        public void UpdateKey()
        {
            keyPulse = 0;
            keyRepeat = 0;
            for (int i = 0; i < keyCodes.Length; i++)
            {
                if (!Input.GetKey(keyCodes[i]))
                {
                    keyFrames[i] = 0;
                    continue;
                }
                keyFrames[i]++;
                if (keyFrames[i] == 1)
                {
                    keyPulse |= keyBits[i];
                }
                if (keyFrames[i] == 1 || (keyFrames[i] > RepeatDelay && (keyFrames[i] - RepeatDelay) % RepeatPace == 1))
                {
                    keyRepeat |= keyBits[i];
                }
            }
        }

        public bool CheckKeyPulse(int mask)
        {
            return (keyPulse & mask) != 0;
        }

        public bool CheckKeyRepeat(int mask)
        {
            return (keyRepeat & mask) != 0;
        }

        public static void ClearTouch()
        {
            Touches.Clear();
        }

        /// <summary>The whole screen.</summary>
        public static void AddTouch(int type)
        {
            AddTouch(null, type, 0, 0, 240, 240, 0);
        }

        /// <summary>Types 28 and 27 also draw the left and the right row arrow at x,y.</summary>
        public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int value, TouchOption option = null)
        {
            if (type == 27 || type == 28)
            {
                g.DrawImage(arrows, x, y, (type == 28) ? 20 : 16, 0, 4, 8);
            }
            option = option ?? TouchOption.Create();
            Touches.Add(new Touch
            {
                Type = type,
                X = x - option.MarginLeft,
                Y = y - option.MarginTop,
                Width = w + option.MarginLeft + option.MarginRight,
                Height = h + option.MarginTop + option.MarginBottom,
                Value = value,
                ExtendValue = option.ExtendValue,
            });
        }

        /// <summary>Draws frame of the picture at x,y and takes the frame's size.</summary>
        public static void AddTouch(Graphics g, int type, int x, int y, Image image, int frame, int value)
        {
            g.DrawImage(image, x, y, frame * image.FrameWidth, 0, image.FrameWidth, image.FrameHeight);
            AddTouch(g, type, x, y, image.FrameWidth, image.FrameHeight, value);
        }
    }
}
