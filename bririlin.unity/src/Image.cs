using UnityEngine;

namespace image
{
    /// <summary>A picture loaded by name from Unity's resources.</summary>
    public class Image
    {
        public readonly Texture2D Texture;
        /// <summary>The size of one frame where the picture is a strip of frames, left to right.</summary>
        public readonly int FrameWidth;
        public readonly int FrameHeight;

        public Image(string name, int frameWidth = 0, int frameHeight = 0)
        {
            Texture = Resources.Load<Texture2D>(name);
            FrameWidth = frameWidth;
            FrameHeight = frameHeight;
        }

        public int Width
        {
            get { return Texture.width; }
        }

        public int Height
        {
            get { return Texture.height; }
        }
    }
}
