using image;

namespace bririlin.unity.resource
{
    /// <summary>The app's resources.</summary>
    public class AppData
    {
        public readonly CommonResource resCom_ = new CommonResource();
    }

    /// <summary>The pictures that every screen shares.</summary>
    public class CommonResource
    {
        /// <summary>seb[0]: the arrow buttons, 16x16 frames (1 right, 3 left).</summary>
        public readonly Image[] seb = { new Image("seb0", 16, 16) };
    }
}
