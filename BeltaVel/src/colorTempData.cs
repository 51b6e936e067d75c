/*
 * Copies six consecutive values from src, starting at pos, into red, green and blue for 60 Hz and
 * then 50 Hz, matching one entry of classSetColorTemp.
 */
namespace BeltaVel
{
    public class colorTempData
    {
        public ushort R_60Hz;
        public ushort G_60Hz;
        public ushort B_60Hz;

        public ushort R_50Hz;
        public ushort G_50Hz;
        public ushort B_50Hz;

        public colorTempData(ushort[] src, int pos)
        {
            R_60Hz = src[pos];
            G_60Hz = src[pos + 1];
            B_60Hz = src[pos + 2];

            R_50Hz = src[pos + 3];
            G_50Hz = src[pos + 4];
            B_50Hz = src[pos + 5];
        }
    }    
}
