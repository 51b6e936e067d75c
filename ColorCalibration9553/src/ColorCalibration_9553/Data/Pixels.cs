using System;
using System.Drawing;

namespace ColorCalibration_9553.Data
{
    /// <summary>
    /// The grid as the value editor sees it: adds to the channels of a rectangle.
    /// </summary>
    [Serializable]
    public class Pixels : BPixels
    {
        public override void AddColorValue(Rectangle rect, int channel, int delta)
        {
            for (int i = rect.Top; i < rect.Bottom; i++)
            {
                for (int j = rect.Left; j < rect.Right; j++)
                {
                    if (ChangeFlag[i, j] == 0)
                        continue;
                    for (int c = 1; c <= 3; c++)
                    {
                        if (channel == 0 || channel == c)
                            PData[i, j].SetPercent(c, PData[i, j].GetValue(c) + delta);
                    }
                }
            }
        }
    }
}
