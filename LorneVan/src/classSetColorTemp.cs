/*
 * Holds a table of 42 color-temperature presets in one flat array of 252 16-bit values, six per
 * preset (red, green, blue for 60 Hz, then for 50 Hz). colorTempData copies one six-value record
 * out, and SetColorTempData writes one back at offset index*6. ParseData fills the table from
 * bytes, and GetData fills it through a callback. Both decode big-endian pairs, cap each value at
 * MaxValueLimit and mark the table ready. GetBytes and SetData encode the table back to 504
 * big-endian bytes, but only GetBytes refuses to run before a fill.
 */
using System;

namespace LorneVan
{
    public class colorTempData
    {
        public UInt16 R_60Hz;
        public UInt16 G_60Hz;
        public UInt16 B_60Hz;
        public UInt16 R_50Hz;
        public UInt16 G_50Hz;
        public UInt16 B_50Hz;

        /// <summary>
        /// Copies six consecutive values starting at pos, so pos must leave at least six entries
        /// before the end of src or an IndexOutOfRangeException is thrown.
        /// </summary>
        public colorTempData(UInt16[] src, int pos)
        {
            R_60Hz = src[pos];
            G_60Hz = src[pos + 1];
            B_60Hz = src[pos + 2];
            R_50Hz = src[pos + 3];
            G_50Hz = src[pos + 4];
            B_50Hz = src[pos + 5];
        }
    }

    public class classSetColorTemp
    {
        private const int MAX_LEN = 42;
        public UInt16[] m_data;
        /// <summary>
        /// Set only by ParseData or a successful GetData, and checked by GetBytes.
        /// </summary>
        private bool m_bIsReady = false;
        private int m_nMaxValueLimit = 31;

        public classSetColorTemp(int nMaxValueLimit = 31)
        {
            // 42 presets × 3 channels × 2 frequencies gives 252 values.
            m_data = new UInt16[MAX_LEN * 3 * 2];
            m_bIsReady = false;

            m_nMaxValueLimit = nMaxValueLimit;
        }

        public bool IsReady { get { return m_bIsReady; } }
        public int MaxValueLimit { get { return m_nMaxValueLimit; } }

        public byte[] GetBytes()
        {
            if (!IsReady)
                return null;

            // Each value becomes two bytes, high byte first: 0x0123 gives 0x01 then 0x23.
            byte[] arr = new byte[m_data.Length * 2];
            for (int i = 0; i < m_data.Length; i++)
            {
                arr[2 * i] = (byte)(m_data[i] >> 8);
                arr[2 * i + 1] = (byte)(m_data[i] & 0xFF);
            }

            return arr;
        }

        public colorTempData GetColorTempData(int index)
        {
            // Indices 0 to 41 match the 42 presets of MAX_LEN.
            if (index > 41) return null;

            colorTempData data = new colorTempData(m_data, index * 6);
            return data;
        }

        public bool SetColorTempData(int index, colorTempData item)
        {
            if (item == null) return false;
            if (index > 41) return false;

            int abc = index * 6;
            m_data[abc] = item.R_60Hz;
            m_data[abc + 1] = item.G_60Hz;
            m_data[abc + 2] = item.B_60Hz;
            m_data[abc + 3] = item.R_50Hz;
            m_data[abc + 4] = item.G_50Hz;
            m_data[abc + 5] = item.B_50Hz;

            return true;
        }

        public bool SetData(int pos, ColorTempProgressCallBack func)
        {
            if (func == null)
                return false;

            byte[] arr = new byte[m_data.Length * 2];
            for(int i=0; i<m_data.Length; i++)
            {
                arr[2 * i] = (byte)(m_data[i] >> 8);
                arr[2 * i + 1] = (byte)(m_data[i] & 0xFF);
            }

            // The callback gets true, the caller's pos and the full encoded table, and its return
            // value is the result.
            return func(true, pos, arr, arr.Length);
        }

        public void ParseData(byte[] data, int nLen)
        {
            UInt16 val = 0;
            for(int i=0; i<m_data.Length; i++)
            {
                // Reads a big-endian pair and caps it: bytes 0x00,0x28 give 40, which is stored as
                // 31 under the default limit.
                val = (UInt16)((data[2 * i] << 8) | (data[2 * i + 1]));
                if (val > m_nMaxValueLimit) val = (UInt16)m_nMaxValueLimit;
                m_data[i] = val;
            }
            m_bIsReady = true;
        }

        public bool GetData(ColorTempProgressCallBack func)
        {
            if (func == null)
                return false;

            byte[] arr = new byte[m_data.Length * 2];
            // The callback gets false and pos 0 and must fill the 504-byte buffer. When it returns
            // false, nothing is decoded and the table keeps its old contents and ready state.
            if (func(false, 0, arr, arr.Length))
            {
                UInt16 val = 0;
                for (int i = 0; i < m_data.Length; i++)
                {
                    val = (UInt16)((arr[2 * i] << 8) | (arr[2 * i + 1]));
                    if (val > m_nMaxValueLimit) val = (UInt16)m_nMaxValueLimit;
                    m_data[i] = val;
                }
                m_bIsReady = true;
            }
            else
                return false;

            return true;
        }
    }
}
