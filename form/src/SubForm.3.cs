using bririlin.unity.surface;

namespace form
{
    public partial class SubForm
    {
        /// <summary>Draws this frame of the form that ModeForm names.</summary>
        public void Draw(Graphics g)
        {
            _draw9(g);
        }
    }
}
