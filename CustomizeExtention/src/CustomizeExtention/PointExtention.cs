/*
 * Tests whether a point lies in a rectangle with all four edges inclusive, so (10,10) is inside
 * (0,0,10,10).
 */
using System.Drawing;

namespace CustomizeExtention
{
    public static class PointExtention
    {
        public static bool IsInRegion(this Point source, Rectangle region)
        {
            return 
                source.X >= region.X &&
                source.X <= region.X + region.Width &&
                source.Y >= region.Y &&
                source.Y <= region.Y + region.Height;
        }
    }
}
