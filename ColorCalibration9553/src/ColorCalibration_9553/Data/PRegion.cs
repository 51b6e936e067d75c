using System;
using System.Drawing;

namespace ColorCalibration_9553.Data
{
    /// <summary>
    /// One selected region of the pixel grid: its rectangle in pixels, whether it is shown, and the
    /// colour percent its cells go back to when it is removed. Each region gets its own Key.
    /// </summary>
    [Serializable]
    public class PRegion
    {
        public Rectangle Rectangle { get; set; }
        public bool Show { get; set; }
        public string Key { get; set; } = Guid.NewGuid().ToString();
        public int initColorPercent;
    }
}
