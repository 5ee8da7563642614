using System.Text;
using java.io;

namespace bririlin.unity.util
{
    public static class StreamUtil
    {
        /// <summary>Four bytes, high byte first, as Java's DataOutputStream writes them.</summary>
        public static void WriteInt(OutputStream os, int v)
        {
            os.Write(v >> 24);
            os.Write(v >> 16);
            os.Write(v >> 8);
            os.Write(v);
        }

        /// <summary>The string's UTF-8 bytes after their count.</summary>
        public static void WriteString(OutputStream os, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            WriteInt(os, bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
            {
                os.Write(bytes[i]);
            }
        }
    }
}
