using System.Drawing;

namespace MellaVel.Properties
{
    /// <summary>
    /// The images the form shows. The first commit holds no image files, so both are blank
    /// placeholders of the designer's sizes.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The help icon beside the cascade mode.
        /// </summary>
        internal static Bitmap Help_and_Support_256px_1180055_easyicon_net
        {
            get { return new Bitmap(256, 256); }
        }

        /// <summary>
        /// The cascade-mode wiring diagram.
        /// </summary>
        internal static Bitmap cascademodediagrams1
        {
            get { return new Bitmap(443, 93); }
        }
    }
}
