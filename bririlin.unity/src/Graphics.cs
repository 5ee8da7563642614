using image;
using UnityEngine;

namespace bririlin.unity.surface
{
    /// <summary>The 240x240 drawing surface of the phone original, drawn through Unity's GUI.</summary>
    public class Graphics
    {
        private Font font_ = new Font();
        private Color color_ = Color.white;
        private Rect clip_ = new Rect(0, 0, 240, 240);

        /// <summary>The font given, or the current one for null.</summary>
        public Font GetFont(Font font)
        {
            return font ?? font_;
        }

        public void SetFont(Font font)
        {
            font_ = font;
        }

        public void SetColor(int r, int g, int b)
        {
            color_ = new Color(r / 255f, g / 255f, b / 255f);
        }

        public void SetClip(int x, int y, int w, int h)
        {
            clip_ = new Rect(x, y, w, h);
        }

        public void ClearClip()
        {
            SetClip(0, 0, 240, 240);
        }

        public void FillRect(int x, int y, int w, int h)
        {
            GUI.BeginGroup(clip_);
            GUI.color = color_;
            GUI.DrawTexture(Place(x, y, w, h), Texture2D.whiteTexture);
            GUI.EndGroup();
        }

        /// <summary>Draws the w x h part of img at sx,sy onto dx,dy.</summary>
        public void DrawImage(Image img, int dx, int dy, int sx, int sy, int w, int h)
        {
            GUI.BeginGroup(clip_);
            GUI.color = Color.white;
            float width = img.Width;
            float height = img.Height;
            GUI.DrawTextureWithTexCoords(Place(dx, dy, w, h), img.Texture, new Rect(sx / width, 1 - (sy + h) / height, w / width, h / height));
            GUI.EndGroup();
        }

        public void DrawString(string s, int x, int y)
        {
            DrawString(s, x, y, 0);
        }

        /// <summary>y is the top of the text; anchor 2 centres it on x, 4 puts its right edge on x.</summary>
        public void DrawString(string s, int x, int y, int anchor)
        {
            int width = font_.StringWidth(s);
            if (anchor == 2)
            {
                x -= width / 2;
            }
            else if (anchor == 4)
            {
                x -= width;
            }
            GUI.BeginGroup(clip_);
            GUI.color = color_;
            GUI.Label(Place(x, y, width, font_.Size), s);
            GUI.EndGroup();
        }

        private Rect Place(int x, int y, int w, int h)
        {
            return new Rect(x - clip_.x, y - clip_.y, w, h);
        }
    }
}
