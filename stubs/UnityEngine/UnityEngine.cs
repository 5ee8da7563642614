// Stand-in for Unity (UnityEngine): not Unity itself. It holds only the members that this game calls,
// so that the game builds and runs without the engine. The screen is standard output: each GUI call
// prints one line (position, size, colour, and the text or the picture's name). Pictures and sounds
// are blank placeholders named as asked. The host (stubs/Player or a test) feeds the held keys through
// Input.Held.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
    }

    public enum KeyCode
    {
        Return,
        Escape,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
    }

    public static class Input
    {
        /// <summary>The keys held this frame, set by the host before it calls Update.</summary>
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return Held.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log " + message);
        }
    }

    public static class Application
    {
        /// <summary>The folder UNITY_PERSISTENT_DATA_PATH names, else a folder under this machine's temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")
                    ?? Path.Combine(Path.GetTempPath(), "unity-persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public class Texture : Object
    {
        public int width = 256;
        public int height = 256;
    }

    public class Texture2D : Texture
    {
        public static readonly Texture2D whiteTexture = new Texture2D { name = "white" };
    }

    public class AudioClip : Object
    {
    }

    public struct Vector3
    {
        public static readonly Vector3 zero = new Vector3();
    }

    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("sound " + clip.name + " " + volume.ToString(CultureInfo.InvariantCulture));
        }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder of the name asked: there are no art or sound files.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public struct Color
    {
        public static readonly Color white = new Color(1, 1, 1);
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        static Rect clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
        static float originX, originY;
        static readonly Stack<Rect[]> groups = new Stack<Rect[]>();

        /// <summary>Later calls are placed relative to the group and nothing outside it shows.</summary>
        public static void BeginGroup(Rect position)
        {
            groups.Push(new Rect[] { clip, new Rect(originX, originY, 0, 0) });
            originX += position.x;
            originY += position.y;
            clip = Intersect(clip, new Rect(originX, originY, position.width, position.height));
        }

        public static void EndGroup()
        {
            Rect[] saved = groups.Pop();
            clip = saved[0];
            originX = saved[1].x;
            originY = saved[1].y;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            DrawTextureWithTexCoords(position, image, new Rect(0, 0, 1, 1));
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
        {
            Rect shown;
            if (!Visible(position, out shown))
            {
                return;
            }
            // The part of the picture that stays visible, in pixels from the picture's top left.
            float sx = (texCoords.x + texCoords.width * (shown.x - originX - position.x) / position.width) * image.width;
            float sy = (1 - texCoords.y - texCoords.height) * image.height
                + texCoords.height * image.height * (shown.y - originY - position.y) / position.height;
            Print("texture " + image.name + " " + Format(shown) + " from " + Number(sx) + "," + Number(sy));
        }

        public static void Label(Rect position, string text)
        {
            Rect shown;
            if (Visible(position, out shown))
            {
                Print("label " + Format(shown) + " \"" + text + "\"");
            }
        }

        static bool Visible(Rect position, out Rect shown)
        {
            shown = Intersect(clip, new Rect(originX + position.x, originY + position.y, position.width, position.height));
            return shown.width > 0 && shown.height > 0;
        }

        static Rect Intersect(Rect a, Rect b)
        {
            float x = Math.Max(a.x, b.x);
            float y = Math.Max(a.y, b.y);
            return new Rect(x, y, Math.Min(a.x + a.width, b.x + b.width) - x, Math.Min(a.y + a.height, b.y + b.height) - y);
        }

        static void Print(string line)
        {
            Console.WriteLine(line + " rgb(" + Byte(color.r) + "," + Byte(color.g) + "," + Byte(color.b) + ")");
        }

        static string Format(Rect r)
        {
            return Number(r.x) + "," + Number(r.y) + " " + Number(r.width) + "x" + Number(r.height);
        }

        static string Number(float v)
        {
            return v.ToString(CultureInfo.InvariantCulture);
        }

        static int Byte(float v)
        {
            return (int) Math.Round(v * 255);
        }
    }
}
