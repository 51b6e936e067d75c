/*
 * Blends the three colour channels of the flagged cells in a rectangle in a straight line between
 * the rectangle's edge cells, along each row or down each column.
 */
using System;
using System.Drawing;

namespace ColorCalibration_9553.Data
{
    /// <summary>
    /// The grid as the gradient tool sees it: fills a rectangle between the values at its edges.
    /// </summary>
    [Serializable]
    public class Class1 : BPixels
    {
        public override void ChangeToGradientData(Rectangle rect, int mode)
        {
            // Mode 0 blends along rows and uses the width; any other mode blends down columns and
            // uses the height. Steps is the cell count minus one, so a row of five cells gives 4.
            int steps = (mode == 0 ? rect.Width : rect.Height) - 1;
            for (int i = rect.Top; i < rect.Bottom; i++)
            {
                for (int j = rect.Left; j < rect.Right; j++)
                {
                    // Cells whose flag is zero keep their values. A span of one cell is skipped,
                    // so the fraction below never divides by zero.
                    if (ChangeFlag[i, j] == 0 || steps <= 0)
                        continue;
                    RGBPercent first = mode == 0 ? PData[i, rect.Left] : PData[rect.Top, j];
                    RGBPercent last = mode == 0 ? PData[i, rect.Right - 1] : PData[rect.Bottom - 1, j];
                    // This is the share of the way from first to last. The middle cell of five
                    // gives 2 / 4 = 0.5, and the end cells give 0 and 1.
                    float part = (float)(mode == 0 ? j - rect.Left : i - rect.Top) / steps;
                    for (int c = 1; c <= 3; c++)
                        PData[i, j].SetPercent(c, first.GetValue(c) + (last.GetValue(c) - first.GetValue(c)) * part);
                }
            }
        }
    }
}
