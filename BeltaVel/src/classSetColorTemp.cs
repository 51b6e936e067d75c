/*
 * Holds a color temperature table of 42 entries in a 252-value array. Each entry has six 16-bit
 * values: R, G and B for 60 Hz, then for 50 Hz. ParseData fills the table from big-endian bytes,
 * clamps each value to the limit and marks it ready. GetBytes then serializes it the same way, and
 * SetData passes those bytes to a callback for writing.
 */
namespace BeltaVel
{
    public class classSetColorTemp
    {
        const int MAX_LEN = 42;

        public ushort[] m_data;
        bool m_bIsReady = false;
        int m_nMaxValueLimit = 31; // RGB 중에 가장 높은 배율이 31인것에 기준으로 31이 최대값의 한계로 가능하다.

        public classSetColorTemp(int nMaxValueLimit = 31)
        {
            m_data = new ushort[252];

            m_bIsReady = false;
            m_nMaxValueLimit = nMaxValueLimit;            
        }

        public bool IsReady { get { return m_bIsReady; } }
        public int MaxValueLimit { get { return m_nMaxValueLimit; } }

        public byte[] GetBytes()
        {
            if (IsReady == false) return null;

            byte[] ret = new byte[m_data.Length * 2];
            for (int i = 0; i < m_data.Length; i++)
            {
                ret[2 * i] = (byte)(m_data[i] >> 8);
                ret[2 * i + 1] = (byte)(m_data[i] & 0xFF);
            }

            return ret;
        }

        public colorTempData GetColorTempData(int index)
        {
            // Entry index occupies m_data[index*6] through m_data[index*6+5]; for example, index 3
            // covers positions 18 to 23. Indexes above 41 return null, and the result is a copy.
            if (index > 41) return null;
            colorTempData ret = new colorTempData(m_data, index * 6);

            return ret;
        }

        /// <summary>
        /// Values stored here are not clamped; only ParseData applies MaxValueLimit.
        /// </summary>
        public bool SetColorTempData(int index, colorTempData item)
        {
            if ((item == null)) return false;
            if (index > 41) return false;

            int pos = index * 6;

            m_data[pos] = item.R_60Hz;
            m_data[pos + 1] = item.G_60Hz;
            m_data[pos + 2] = item.B_60Hz;

            m_data[pos + 3] = item.R_50Hz;
            m_data[pos + 4] = item.G_50Hz;
            m_data[pos + 5] = item.B_50Hz;

            return true;
        }

        public bool SetData(int pos, ColorTempProgressCallBack func)
        {
            if (func == null) return false;
            
            byte[] data = new byte[m_data.Length * 2];
            for (int i = 0; i < m_data.Length; i++)
            {
                data[2 * i] = (byte)(m_data[i] >> 8);
                data[2 * i + 1] = (byte)(m_data[i] & 0xFF);
            }

            // Calls the callback with write set to true and all 504 bytes, and returns the
            // callback's result.
            return func(true, pos, data, data.Length);
        }

		public void ParseData(byte[] data, int nLen)
		{
			ushort u16;
            for (int i = 0; i < m_data.Length; i++)
            {
                // Reads two bytes per value, high byte first, so data must hold at least 504 bytes
                // starting at index 0.
                u16 = ((ushort)data[2 * i]);
                u16 <<= 8;
                u16 |= (ushort)data[2 * i + 1];

                // For example, bytes 0x00, 0x28 give 40, which exceeds the default limit of 31 and
                // is stored as 31.
                if (u16 > m_nMaxValueLimit) u16 = (ushort)m_nMaxValueLimit;

                m_data[i] = u16;
            }

            m_bIsReady = true;
		}
    }

    public delegate bool ColorTempProgressCallBack(bool write, int pos, byte[] data, int nLen);   
}
