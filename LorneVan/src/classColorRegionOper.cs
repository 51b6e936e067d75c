/*
 * Holds its own nine-element copy of a source array, exposed through GetData.
 */
using System;

namespace LorneVan
{
    public class classColorRegionOper
    {
        private ushort[] m_data;

        public ushort[] GetData()
        {
            return m_data;
        }

        public classColorRegionOper(ushort[] src)
        {
            m_data = new ushort[9];
            // A source shorter than nine elements throws.
            Array.Copy(src, m_data, m_data.Length);
        }
    }
}
