/*
 * A fluent builder for a touch area's extend value and four margins: each setter writes its fields
 * and returns the same object.
 */
namespace bririlin.unity.ui
{
    /// <summary>Extra settings of a touch area, chained from Create().</summary>
    public class TouchOption
    {
        public int ExtendValue;
        public int MarginLeft, MarginRight, MarginTop, MarginBottom;

        public static TouchOption Create()
        {
            return new TouchOption();
        }

        public TouchOption ExtendValues(int value)
        {
            ExtendValue = value;
            return this;
        }

        /// <summary>
        /// Parameters come left, right, top, bottom, not clockwise, so Create().Margin(1, 2, 3, 4)
        /// sets MarginTop to 3.
        /// </summary>
        public TouchOption Margin(int left, int right, int top, int bottom)
        {
            MarginLeft = left;
            MarginRight = right;
            MarginTop = top;
            MarginBottom = bottom;
            return this;
        }
    }
}
