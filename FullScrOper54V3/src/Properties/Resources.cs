using System.Drawing;
using System.Drawing.Drawing2D;

namespace FullScrOper_54_V3.Properties
{
    /// <summary>
    /// The form's images, drawn as simple placeholders: a colour and a sign each.
    /// </summary>
    public static class Resources
    {
        private static Bitmap Draw(int width, int height, Color back, string sign)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(back);
                if (sign != null)
                    using (Font font = new Font(FontFamily.GenericSansSerif, height * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        g.DrawString(sign, font, Brushes.Black, new RectangleF(0, 0, width, height), format);
            }
            return image;
        }

        public static Bitmap close { get { return Draw(20, 20, Color.LightCoral, "x"); } }
        public static Bitmap edidt { get { return Draw(20, 20, Color.LightSkyBlue, "e"); } }
        public static Bitmap irkick { get { return Draw(20, 20, Color.Khaki, "p"); } }
        public static Bitmap add { get { return Draw(30, 30, Color.PaleGreen, "+"); } }
        public static Bitmap sign_check_icon { get { return Draw(20, 20, Color.PaleGreen, "v"); } }
        public static Bitmap playerBg { get { return Draw(180, 60, Color.Gainsboro, null); } }
        public static Bitmap NormalProgress { get { return Draw(130, 20, Color.LimeGreen, null); } }
        public static Bitmap ErrorProgress { get { return Draw(130, 20, Color.Red, null); } }
        public static Bitmap HConnect { get { return Draw(40, 20, Color.SteelBlue, null); } }
        public static Bitmap Hdisconnect { get { return Draw(40, 20, Color.LightGray, null); } }
        public static Bitmap beijing { get { return Draw(64, 64, Color.WhiteSmoke, null); } }
        public static Bitmap _15 { get { return Draw(16, 16, Color.SteelBlue, null); } }
    }
}
