/*
 * Splits a frame of width*height calibration records, each 18 bytes holding nine big-endian 16-bit
 * factors, into nine planes: one ushort array per factor, indexed by pixel. The properties,
 * GetOneFactor and the indexer all return these live arrays. ModifyOneFactor copies new values
 * into a plane, and MergeAndOutputToBuf interleaves the planes back into 18-byte records,
 * reversing the constructor's byte order.
 */
using System;

namespace CalibrationProcessLib
{
    public class calibrationStorage
    {
        private int _width;
        private int _height;

        /// <summary>
        /// m_data[j][i] is factor j (0 = R1 through 8 = B3) of pixel i.
        /// </summary>
        private ushort[][] m_data;

        /// <summary>
        /// Each plane property returns the stored array, so edits to it show up in
        /// MergeAndOutputToBuf.
        /// </summary>
        public ushort[] R1 { get { return m_data[0]; } }
        public ushort[] R2 { get { return m_data[1]; } }
        public ushort[] R3 { get { return m_data[2]; } }
        public ushort[] G1 { get { return m_data[3]; } }
        public ushort[] G2 { get { return m_data[4]; } }
        public ushort[] G3 { get { return m_data[5]; } }
        public ushort[] B1 { get { return m_data[6]; } }
        public ushort[] B2 { get { return m_data[7]; } }
        public ushort[] B3 { get { return m_data[8]; } }

        /// <summary>
        /// Takes the low byte first, so callers pass the record's second byte as nLo.
        /// </summary>
        private ushort MAKEWORD(byte nLo, byte nHi)  
        {  
            ushort ret=(ushort)(nHi<<8 | nLo);  
            return ret;  
        }

        private byte HiByte(ushort val)  
        {  
            return (byte)(((val)>>8)&0xff);  
        }

        private byte LoByte(ushort val)  
        {  
            return (byte)(((val)) & 0xff);  
        }   

        /// <summary>
        /// src must hold at least width*height*18 bytes; pixel i starts at i*18.
        /// </summary>
        public calibrationStorage(int width, int height, byte[] src)
        {
            _width = width;
            _height = height;
            int cnt = width * height;
            m_data = new ushort[9][];
            for (int i = 0; i < 9; ++i)
                m_data[i] = new ushort[cnt];
            byte[] temp = new byte[18];
            for (int i = 0; i < cnt; ++i ) {
                Array.Copy(src, i*18, temp, 0, 18);
                // Pair j sits at bytes 2j and 2j+1 with the high byte first, so 0x12, 0x34 becomes
                // 0x1234.
                for(int j = 0; j < 9; ++j)
                {
                    //原先传入Buf数据高低位反了，应该对应为 高位付高位存储
                    ushort val = MAKEWORD(temp[2 * j + 1], temp[2 * j]);
                    var da = m_data[j];
                    da[i] = val;
                }
            }
        }

        /// <summary>
        /// An index outside 0 to 8 gives null rather than throwing.
        /// </summary>
        public ushort[] GetOneFactor(int nIndex)
        {
            if (nIndex < 0 || nIndex > 8) return null;
            return m_data[nIndex];
        }

        /// <summary>
        /// 取出指定系数
        /// </summary>
        /// <param name="nIndex">0~8它们代表了：R1,R2,R3,G1,G2,G3,B1,B2,B3</param>
        /// <returns>返回数组为一维数组，对应每个像素点的系数值，像素顺序为先行再列，big-endian排列</returns>
        public ushort[] this[int nIndex]
        {
            get
            {
                if (m_data == null) return null;
                if (nIndex < 0 || nIndex > 8) return null;
                return m_data[nIndex];
            }
        }

        /// <summary>
        /// Copies into the existing plane, so arrays already taken from R1..B3 see the new values.
        /// A length other than width*height returns false and leaves the plane unchanged.
        /// </summary>
        public bool ModifyOneFactor(int nIndex, ushort[] data)
        {
            if (data.Length != m_data[nIndex].Length) return false;
            Array.Copy(data, m_data[nIndex], data.Length);
            return true;
        }
        
        /// <summary>
        /// dst needs width*height*18 bytes; each factor is written high byte then low byte, the
        /// inverse of the constructor.
        /// </summary>
        public void MergeAndOutputToBuf(byte[] dst)
        {
            int cnt = _width * _height;
            byte[] temp = new byte[18];
            for (int i = 0; i < cnt; ++i) 
            {
                for (int j = 0; j < 9; ++j)
                {
                    var da = m_data[j];
                    temp[2 * j] = HiByte(da[i]);
                    temp[2 * j + 1] = LoByte(da[i]);
                }
                Array.Copy(temp, 0, dst, i*18, 18);
            }
        }
    }
}
