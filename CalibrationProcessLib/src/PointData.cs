/*
 * Edits calibration factors one pixel at a time. normalPoint holds a private copy of one pixel's
 * 18-byte record, which is nine big-endian 16-bit factors in the order R1, R2, R3, G1, G2, G3, B1,
 * B2, B3, the same layout calibrationStorage uses, together with the pixel's row and column. Its
 * properties decode and encode each byte pair in place. pointGroup collects points, scales every
 * factor of every point by one float, and then hands each point's bytes, with its row, column and
 * the frame size, to CalibrationProcess.data_SetPixelData to put into a full-frame buffer.
 */
using System;
using System.Collections.Generic;

namespace CalibrationProcessLib
{
    public class normalPoint
    {
        private byte[] _data;
        private int _row;
        private int _col;

        /// <summary>
        /// Copies 18 bytes starting at offset, so data needs at least offset+18 bytes and later
        /// changes to it do not reach the point.
        /// </summary>
        public normalPoint(int row, int col, byte[] data, int offset)
        {
            _data = new byte[18];
            _row = row;
            _col = col;
            Array.Copy(data, offset, _data, 0, 18);
        }

        /// <summary>
        /// Returns the internal array itself, so writes through it change the point.
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Rounds half up: for val 3 and ff 0.5, rb is 1.5, truncation gives 1, and since the
        /// fraction is 0.5 the result becomes 2.
        /// </summary>
        private ushort _useFactor(ushort val, float ff)
        {
            float rb = val * ff;
            ushort x = (ushort)rb;
            if (rb - x >= 0.5) x = (ushort)Math.Ceiling(rb);
            return x;
        }

        /// <summary>
        /// All nine factors are read before any is rewritten, and factor i is written back to bytes
        /// 2i and 2i+1, which matches the property offsets.
        /// </summary>
        public void UseFacotr(float val)
        {
            ushort[] fa = { R1, R2, R3, G1, G2, G3, B1, B2, B3 };
            for (int i = 0; i < 9; ++i)
            {
                fa[i] = _useFactor(fa[i], val);
                _data[2*i] = (byte)((fa[i] >> 8) & 0xff);
                _data[2*i + 1] = (byte)((fa[i]) & 0xff);
            }
        }

        public int Row { get { return _row; } }
        public int Col { get { return _col;} }

        /// <summary>
        /// dst must have 18 bytes free from offset.
        /// </summary>
        public void WriteToBuf(byte[] dst, int offset)
        {
            Array.Copy(_data, 0, dst, offset, 18);
        }

        /// <summary>
        /// Bytes 0 and 1 hold R1 high byte first, so 0x12, 0x34 reads as 0x1234 (4660). Each
        /// following factor sits two bytes further on.
        /// </summary>
        public ushort R1 {
            get { return (ushort)((_data[0] << 8) | _data[1]); }
            set {
                _data[0] = (byte)((value >> 8) & 0xff);
                _data[1] = (byte)((value ) & 0xff);
            }
        }

        public  ushort R2 {
            get { return (ushort)((_data[2] << 8) | _data[3]); }
            set {
                _data[2] = (byte)((value >> 8) & 0xff);
                _data[3] = (byte)((value) & 0xff);
            }
        }
        public ushort R3{
            get { return (ushort)((_data[4] << 8) | _data[5]); }
            set {
                _data[4] = (byte)((value >> 8) & 0xff);
                _data[5] = (byte)((value) & 0xff);
            }
        } 
        public ushort G1 {
            get { return (ushort)((_data[6] << 8) | _data[7]); }
            set {
                _data[6] = (byte)((value >> 8) & 0xff);
                _data[7] = (byte)((value) & 0xff);
            }
        }
        public ushort G2{
            get { return (ushort)((_data[8] << 8) | _data[9]); }
            set {
                _data[8] = (byte)((value >> 8) & 0xff);
                _data[9] = (byte)((value) & 0xff);
            }
        } 
        public ushort G3 {
            get { return (ushort)((_data[10] << 8) | _data[11]); }
            set {
                _data[10] = (byte)((value >> 8) & 0xff);
                _data[11] = (byte)((value) & 0xff);
            }
        }
        public ushort B1{
            get { return (ushort)((_data[12] << 8) | _data[13]); }
            set {
                _data[12] = (byte)((value >> 8) & 0xff);
                _data[13] = (byte)((value) & 0xff);
            }
        } 
        public ushort B2 {
            get { return (ushort)((_data[14] << 8) | _data[15]); }
            set {
                _data[14] = (byte)((value >> 8) & 0xff);
                _data[15] = (byte)((value) & 0xff);
            }
        } 
        public ushort B3{
            get { return (ushort)((_data[16] << 8) | _data[17]); }
            set {
                _data[16] = (byte)((value >> 8) & 0xff);
                _data[17] = (byte)((value) & 0xff);
            }
        }
    }

    public class pointGroup
    {
        private List<normalPoint> _list;
        public pointGroup()
        {
            _list = new List<normalPoint>();
        }

        public void AddPoint(normalPoint pt)
        {
            _list.Add(pt);
        }

        private ushort _useFactor(ushort val, float ff)
        {
            float rb = val * ff;
            ushort x = (ushort)rb;
            if (rb - x >= 0.5) x = (ushort)Math.Ceiling(rb);
            return x;
        }

        /// <summary>
        /// Each call scales and rounds the stored values again, so repeated calls compound.
        /// </summary>
        public void UseFactor(float ff)
        {
            foreach(var pt in _list)
            {
                pt.UseFacotr(ff);
            }
        }

        /// <summary>
        /// A new CalibrationProcess is made per call. Points are passed in the order they were
        /// added, each with its 18 bytes and a source offset of 0.
        /// </summary>
        public void ChangeData(int width, int height, byte[] data)
        {
            CalibrationProcess proc = new CalibrationProcess();
            foreach (var pt in _list)
            {
                proc.data_SetPixelData(data, width, height, pt.Row, pt.Col, pt.Data, 0);
            }
        }
    }
}
