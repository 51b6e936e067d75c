/*
 * Draws a vertical bar chart from the first row of a DataTable. Each column becomes one bar,
 * placed left to right at a fixed width and gap. A bar is scaled so that 65535 fills the available
 * height, and its number is written underneath. Setting DataSource repaints the control. Painting
 * reads BarWidth, BarsGap, Colors, Values and Background.SolidColor; it does not read the other
 * property holders.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FullScrOper_54_V3.BarEx
{
    /// <summary>
    /// A plain bar chart: one bar a column of DataSource's first row, side by side, drawn in
    /// Colors, its height the value's share of full scale (65535), with the value below it.
    /// </summary>
    public class HBarChart : Control
    {
        public enum BarSizingMode
        {
            Normal
        }

        private DataTable dataSource;

        public HBarChart()
        {
            // Double buffering keeps painting from flickering. ResizeRedraw repaints on every
            // resize, so bar heights follow the new client height.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public CBackgroundProperty Background { get; } = new CBackgroundProperty();
        public CBorderProperty Border { get; } = new CBorderProperty();
        public CTextProperty Description { get; } = new CTextProperty();
        public CTextProperty Label { get; } = new CTextProperty();
        public CValueProperty Values { get; } = new CValueProperty();
        public CShadowProperty Shadow { get; } = new CShadowProperty();
        public HBarItems Items { get; } = new HBarItems();
        public CTooltipProperty BarTooltip { get; } = new CTooltipProperty();
        public BarSizingMode SizingMode { get; set; }
        public int BarWidth { get; set; } = 24;
        public int BarsGap { get; set; } = 4;
        /// <summary>
        /// Bar i takes Colors[i]; columns past the end of this array are drawn in ForeColor.
        /// </summary>
        public Color[] Colors { get; set; } = new Color[0];

        public DataTable DataSource
        {
            get { return dataSource; }
            // Only assigning a table calls Invalidate here; editing rows inside the same table
            // does not repaint by itself.
            set { dataSource = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An unset SolidColor (Color.Empty, the default) falls back to BackColor. A null or
            // empty table leaves only this background.
            e.Graphics.Clear(Background.SolidColor.IsEmpty ? BackColor : Background.SolidColor);
            if (dataSource == null || dataSource.Rows.Count == 0)
                return;
            // A value's text takes its bar's width and one gap: the font is made smaller where full
            // scale would not fit.
            int wide = TextRenderer.MeasureText("65535", Values.Font).Width;
            // This factor can only shrink the font. With BarWidth 24 and BarsGap 4, a "65535" that
            // measures 40 pixels scales the font to 28 / 40 = 0.7 of its size; a narrower one
            // keeps the factor at 1.
            Font font = new Font(Values.Font.FontFamily, Values.Font.Size * Math.Min(1f, (float)(BarWidth + BarsGap) / wide));
            // Hidden values reserve no text row. Bars grow upward from full, which is the client
            // height less the text row and 2 pixels.
            int textHeight = Values.Visible ? font.Height : 0, full = ClientSize.Height - textHeight - 2;
            for (int i = 0; i < dataSource.Columns.Count; i++)
            {
                // Only row 0 is read, and a cell that cannot convert to an int throws here. With
                // the default sizes, bar 0 starts at x 4 and bar 1 at x 32.
                int value = Convert.ToInt32(dataSource.Rows[0][i]), x = BarsGap + i * (BarWidth + BarsGap);
                // Negative values clamp to no bar, and values above 65535 clamp to full height.
                // With full at 200, a value of 32768 gives 100 pixels.
                int height = (int)(full * Math.Min(1.0, Math.Max(0, value) / 65535.0));
                using (Brush brush = new SolidBrush(i < Colors.Length ? Colors[i] : ForeColor))
                    e.Graphics.FillRectangle(brush, x, full - height, BarWidth, height);
                if (Values.Visible)
                    TextRenderer.DrawText(e.Graphics, value.ToString(), font, new Rectangle(x - BarsGap / 2, full, BarWidth + BarsGap, textHeight), Values.Color,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);
            }
            // The scaled font is created on each paint and released here.
            font.Dispose();
        }
    }

    public class CBackgroundProperty
    {
        public enum PaintingModes
        {
            SolidColor,
            RadialGradient
        }

        public Color GradientColor1 { get; set; }
        public Color GradientColor2 { get; set; }
        public Color SolidColor { get; set; }
        public PaintingModes PaintingMode { get; set; }
    }

    public class CBorderProperty
    {
        public RectangleF BoundRect { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
    }

    public class CTextProperty
    {
        public Color Color { get; set; }
        /// <summary>
        /// Painting measures and scales this font, so it starts as the system default rather than
        /// null.
        /// </summary>
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        public float FontDefaultSize { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class CValueProperty : CTextProperty
    {
        public enum ValueMode
        {
            Digit
        }

        public ValueMode Mode { get; set; }
    }

    public class CShadowProperty
    {
        public enum Modes
        {
            None,
            Inner
        }

        public Color ColorInner { get; set; }
        public Color ColorOuter { get; set; }
        public Modes Mode { get; set; }
        public int WidthInner { get; set; }
        public int WidthOuter { get; set; }
    }

    public class HBarItems
    {
        public enum DrawingModes
        {
            Solid,
            Glass
        }

        public int DefaultWidth { get; set; }
        public DrawingModes DrawingMode { get; set; }
        public bool ShouldReCalculate { get; set; }
    }

    public class CTooltipProperty
    {
        public bool Active { get; set; }
    }
}
