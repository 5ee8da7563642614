namespace bririlin.unity.surface
{
    public class Font
    {
        /// <summary>The height of a line in pixels; 0 selects the default.</summary>
        public int Size = 12;

        public void SetSize(int size)
        {
            Size = (size == 0) ? 12 : size;
        }

        /// <summary>A full-width character is as wide as the size, a half-width one half of it.</summary>
        public int StringWidth(string s)
        {
            int width = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                width += (c < 0x80 || (c >= 0xff61 && c <= 0xff9f)) ? Size / 2 : Size;
            }
            return width;
        }
    }
}
