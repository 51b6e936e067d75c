using System.Drawing;

namespace CyveLio.Properties
{
    /// <summary>
    /// The images of the preview's tool bar. The first commit holds no image files, so all are
    /// blank placeholders of the designer's sizes.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The tool bar's background.
        /// </summary>
        internal static Bitmap bar_bg
        {
            get { return new Bitmap(393, 35); }
        }

        /// <summary>
        /// The tool bar's left end, its handle for dragging.
        /// </summary>
        internal static Bitmap bar_left
        {
            get { return new Bitmap(10, 35); }
        }

        /// <summary>
        /// A separator between the tool bar's parts.
        /// </summary>
        internal static Bitmap bar_vline
        {
            get { return new Bitmap(2, 35); }
        }

        /// <summary>
        /// The close button.
        /// </summary>
        internal static Bitmap close_red1
        {
            get { return new Bitmap(23, 23); }
        }

        /// <summary>
        /// Whole-row mode off (hline1) and on (hline2).
        /// </summary>
        internal static Bitmap hline1
        {
            get { return new Bitmap(33, 23); }
        }

        internal static Bitmap hline2
        {
            get { return new Bitmap(33, 23); }
        }

        /// <summary>
        /// Whole-column mode off (vline1) and on (vline2).
        /// </summary>
        internal static Bitmap vline1
        {
            get { return new Bitmap(33, 23); }
        }

        internal static Bitmap vline2
        {
            get { return new Bitmap(33, 23); }
        }
    }
}
