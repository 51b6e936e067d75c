using System;

namespace ColorCalibration_9553.Data
{
    /// <summary>
    /// The colour percents of one pixel. Channels are numbered 1 = R, 2 = G, 3 = B; 0 means all
    /// three.
    /// </summary>
    [Serializable]
    public class RGBPercent
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }

        /// <summary>
        /// The value of one channel (R for channel 0).
        /// </summary>
        public float GetValue(int channel)
        {
            return channel == 2 ? G : channel == 3 ? B : R;
        }

        /// <summary>
        /// Sets one channel, or all three for channel 0, to the value rounded to a whole percent.
        /// </summary>
        public void SetPercent(int channel, float value)
        {
            int percent = (int)Math.Round(value);
            if (channel == 0 || channel == 1) R = percent;
            if (channel == 0 || channel == 2) G = percent;
            if (channel == 0 || channel == 3) B = percent;
        }

        /// <summary>
        /// "r,g,b", the text ClassExt.ToArray and ToRGBPercent read back.
        /// </summary>
        public override string ToString()
        {
            return R + "," + G + "," + B;
        }
    }
}
