/*
 * Builds, loads, converts and saves a gamma lookup table that maps every 8- or 10-bit input code
 * to a 16-bit output value, held as byte pairs in _data. Each constructor fills _data only when
 * its arguments pass its checks; otherwise _data stays null and IsReady is false, so callers
 * should test IsReady before using GetData. The byte order chosen at construction is used when
 * generating the table, parsing text, unpacking to ushort values and writing text. Binary load and
 * save copy the raw bytes unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ValneLor
{
    public class GAMMAProcessClass
    {
        /// <summary>
        /// Computes round(i^gamma * 65535 / max^gamma) for i = 0..max, where max = 2^bitLen - 1, so
        /// entry 0 is 0 and the last entry is 65535. The result has (max + 1) * 2 bytes: 512 for 8
        /// bit, 2048 for 10 bit. Example: bitLen 8, gamma 1 gives fK = 65535 / 255 = 257, so entry
        /// 1 is 257 and is stored as 0x01, 0x01.
        /// </summary>
        private byte[] CreateGAMMA(int bitLen, double fValue, bool bHightFirst)
        {
            IList<byte> inv = new List<byte>();

            int nBitMax1 = bitLen; //目标表最大值bit数
            int nBitMax2 = 16; //源表最大值bit数            

            long nMax1 = (1 << nBitMax1) - 1; //目标表最大值 8bit:0xff 10bit:0x3ff
            long nMax2 = (1 << nBitMax2) - 1; //源表最大值

            double fK = (double)nMax2 / Math.Pow(nMax1, fValue);
            double fX;

            ushort val = 0x0;
            byte bDataHi = 0x0, bDataLo = 0x0;

            for (long i = 0; i <= nMax1; i++)
            {
                fX = Math.Pow(i, fValue) * fK;
                val = (ushort)(fX);
                // Rounds half up: the cast truncates, and a fraction of 0.5 or more takes the
                // ceiling instead, e.g. 12.5 becomes 13 while 12.4 stays 12.
                if ((fX - val) >= 0.5)
                {
                    val = (ushort)Math.Ceiling(fX);
                }

                // Low byte goes first unless bHightFirst is set; GetGAMMAData16bit reverses this
                // using the same flag.
                if (!bHightFirst)
                {
                    bDataLo = LoByte(val);
                    inv.Add(bDataLo);
                    bDataHi = HiByte(val);
                    inv.Add(bDataHi);
                }
                else
                {
                    bDataHi = HiByte(val);
                    inv.Add(bDataHi);
                    bDataLo = LoByte(val);
                    inv.Add(bDataLo);
                }


            }

            byte[] G = new byte[inv.Count];
            inv.CopyTo(G, 0);
            return G;
        }
        byte HiByte(ushort val)
        {
            return (byte)((val >> 8) & 0xFF);
        }
        byte LoByte(ushort val)
        {
            return (byte)((val) & 0xFF);
        }
        /// <summary>
        /// Inverse of HiByte and LoByte: Hi 0x01 and Lo 0x02 give 0x0102.
        /// </summary>
        ushort Makeushort(byte Hi, byte Lo)
        {
            ushort wVal = 0x0;
            wVal =  (ushort)((Hi << 8) | Lo);
            return wVal;
        }
        #region public properties

        public bool IsReady
        {
            get { return _data != null; }
        }

        public int GetBitLen
        {
            get { return _bitLen; }
        }

        public bool bHigh8First
        {
            get { return _bHigh8First; }
        }

        #endregion public properties

        #region private data member

        private byte[] _data = null;
        private int _bitLen = 0;
        private bool _bHigh8First = false;

        #endregion private data member

        #region public method

        /// <summary>
        /// A negative gamma or a bit length other than 8 or 10 returns early, leaving the object
        /// not ready.
        /// </summary>
        public GAMMAProcessClass(int bitLen, double gamma, bool bHigh8First = false)
        {
            if (gamma < 0)
                return;

            if (bitLen != 8 && bitLen != 10)
            {
                return;
            }

            _bitLen = bitLen;
            _bHigh8First = bHigh8First;

            byte[] inv = CreateGAMMA(bitLen, gamma, bHigh8First);
            _data = new byte[inv.Length];
            System.Array.Copy(inv, _data, inv.Length); //用System. Array类的Copy()方法，将inv从索引0位置开始复制到data的索引0位置。
        }

        /// <summary>
        /// Accepts only 512 bytes for 8 bit or 2048 for 10 bit, two bytes per input code. The bytes
        /// are copied as given and not reordered; bHigh8First only records how they are read later.
        /// If offset plus len runs past the end of gamma, Array.Copy throws, and nothing here
        /// catches it.
        /// </summary>
        public GAMMAProcessClass(int bitLen, byte[] gamma, int offset, int len,bool bHigh8First)
        {
            if (offset < 0)
                return;

            if (bitLen != 8 && bitLen != 10)
            {
                return;
            }

            if (gamma == null)
                return;

            if (len != 512 && len != 2048)
                return;

            if (bitLen == 8 && len != 512)
            {
                return;
            }

            if (bitLen == 10 && len != 2048)
            {
                return;
            }

            _bitLen = bitLen;

            _bHigh8First = bHigh8First;

            _data = new byte[len];
            System.Array.Copy(gamma, offset, _data, 0, len);
        }

        /// <summary>
        /// Mode 1 reads a text file with one decimal value per line; mode 0 reads a raw binary file
        /// whose size must equal the table size. On any failure, _data and _bitLen are reset so
        /// IsReady reports false.
        /// </summary>
        public GAMMAProcessClass(int bitLen, string path, int mode, bool bHigh8First)
        {
            if (mode != 0 && mode != 1)
                return;

            if (bitLen != 8 && bitLen != 10)
            {
                return;
            }

            if (path == null || path == "")
            {
                return;
            }
            _bitLen = bitLen;
            _bHigh8First = bHigh8First;

            // The buffer size comes from the bit length alone, before the file is read.
            if (_bitLen == 8)
            {
                _data = new byte[512];
            }
            else
            {
                _data = new byte[2048];
            }
            if (mode == 1)//text
            {
                try
                {
                    TextReader reader = new StreamReader(path);
                    string line = "";
                    int i = 0;

                    while ((line = reader.ReadLine()) != null)
                    {
                        // A line that is not a number in 0..65535, or more lines than the table
                        // holds, throws and lands in the catch, which discards the table. Fewer
                        // lines leave the remaining entries zero.
                        ushort val = ushort.Parse(line.Trim());
                        if (!_bHigh8First)
                        {
                            _data[i] = LoByte(val);
                            _data[i + 1] = HiByte(val);
                        }
                        else
                        {
                            _data[i] = HiByte(val);
                            _data[i + 1] = LoByte(val);
                        }
                        i += 2;
                        
                    }

                    reader.Close();
                }
                catch
                {
                    _data = null;
                    _bitLen = 0;
                    return;
                }
            }
            else
            {
                try
                {
                    FileStream reader = new FileStream(path, FileMode.Open, FileAccess.Read);

                    // The length check rejects any file that is not exactly 512 or 2048 bytes,
                    // matching the bit length, before anything is read.
                    if (reader.Length != _data.Length)
                    {
                        reader.Close();
                        _data = null;
                        _bitLen = 0;
                        return;
                    }

                    int nRead = reader.Read(_data, 0, _data.Length);

                    if (nRead != _data.Length)
                    {
                        reader.Close();
                        _data = null;
                        _bitLen = 0;
                        return;
                    }

                    reader.Close();
                }
                catch
                {
                    _data = null;
                    _bitLen = 0;
                }
            }
        }

        /// <summary>
        /// Returns null when not ready; otherwise it returns 256 or 1024 values, rebuilt from each
        /// byte pair in the stored order.
        /// </summary>
        public ushort[] GetGAMMAData16bit()
        {
            if (!IsReady)
                return null;

            int len = _data.Length / 2;

            ushort[] gamma = new ushort[len];

            int i = 0;

            while (i < len)
            {
                if (_bHigh8First == true)
                {
                    gamma[i] = Makeushort(_data[2 * i], _data[2 * i + 1]);
                }
                else
                {
                    gamma[i] = Makeushort(_data[2 * i + 1], _data[2 * i]);
                }
                ++i;
            }

            return gamma;
        }

        /// <summary>
        /// Returns the internal array itself, so a caller that changes it changes this table.
        /// </summary>
        public byte[] GetData
        {
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// Mode 0 writes the raw bytes; any other mode writes one decimal value per line, the
        /// format the text-mode constructor reads back. Returns false when not ready, when the path
        /// is empty, or when an I/O exception occurs.
        /// </summary>
        public bool WriteToFile(string path, int mode)
        {
            if (!this.IsReady)
                return false;
            if (path == "" || path == null)
                return false;

            if (mode == 0) //write in bin
            {
                try
                {
                    using (FileStream writer = new FileStream(path, FileMode.Create))
                    {
                        writer.Write(_data, 0, _data.Length);
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }

            StreamWriter fout = null;

            try
            {
                fout = new StreamWriter(path, false);
                ushort[] gamma = GetGAMMAData16bit();

                if (gamma == null)
                {
                    fout.Close();
                    return false;
                }
                
                for (int i = 0; i < gamma.Length; ++i)
                {
                    fout.WriteLine(gamma[i]);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (fout != null) fout.Close();
            }

            return true;
        }

        #endregion public method
    }
}
