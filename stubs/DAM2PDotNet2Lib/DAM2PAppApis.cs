namespace DAM2PDotNet2Lib
{
    /// <summary>
    /// Stand-in for the hardware key (USB dongle) interop that DAM2PlugsKeyLib's Dam2Plus calls.
    /// There is no key on this machine: every call answers with a nonzero error code, nothing is
    /// read or written, and no key data exists.
    /// </summary>
    public class DAM2PAppApis
    {
        /// <summary>
        /// The error code of every call: no key is present.
        /// </summary>
        public const int NoKey = 1;

        public int DOGOPEN(int agent, int client, int group, int serial)
        {
            return NoKey;
        }

        public int DOGCHECK(int password)
        {
            return NoKey;
        }

        public int DOGCLOSE()
        {
            return NoKey;
        }

        public int DOGREADBUFFER(int start, int length, byte[] buffer)
        {
            return NoKey;
        }

        public int DOGWRITEBUFFER(int start, int length, byte[] buffer)
        {
            return NoKey;
        }
    }
}
