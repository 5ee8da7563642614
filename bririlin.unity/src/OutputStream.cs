using System.IO;

namespace java.io
{
    /// <summary>The byte stream of the Java original: one byte at a time onto a .NET stream.</summary>
    public class OutputStream
    {
        private readonly Stream stream_;

        public OutputStream(Stream stream)
        {
            stream_ = stream;
        }

        /// <summary>Writes the low eight bits of b.</summary>
        public void Write(int b)
        {
            stream_.WriteByte((byte) b);
        }
    }
}
