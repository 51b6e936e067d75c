/*
 * Builds, loads, stores and writes a 16-bit gamma lookup table for 8-bit or 10-bit input. The
 * table is a byte array of 2^bitLen entries with two bytes each, so it is 512 or 2048 bytes. Each
 * constructor either computes the curve, copies a caller's byte table or reads a text or binary
 * file. On a rejected argument or a read failure it leaves _data null and _bitLen 0, so callers
 * must check IsReady before using the object. The bHigh8First flag sets the byte order inside each
 * entry, and both GetGAMMAData16bit and text output use it to rebuild the 16-bit values.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BeltaVel
{
    public class GAMMAProcessClass
    {
        #region 저수준함수
	    byte HiByte(ushort val) 
        { 
            return (byte)((val >> 8) & 0xFF);     
        }

        byte LoByte(ushort val)
        {
            return (byte)(val & 0xFF);
        }

        ushort Makeushort(byte Hi, byte Lo)
        {
            ushort ret = 0;

            ret = (ushort)((Hi << 8) | Lo);

            return ret;
        }

        #endregion

        #region field
        private byte[] _data;
        private int _bitLen;
        /// <summary>
        /// True puts the high byte before the low byte in each two-byte entry; false puts the low
        /// byte first.
        /// </summary>
        private bool _bHigh8First;
        #endregion

        #region property
        public bool IsReady { get { return (_data == null) ? false : true; } }
        public int GetBitLen { get { return _bitLen; } }
        public bool bHigh8First { get { return _bHigh8First; } }
        #endregion

        #region private func
        /// <summary>
        /// Evaluates in^fValue for every input from 0 to 2^bitLen - 1, scaled so the top input maps
        /// to 65535, and returns two bytes per entry in the requested order.
        /// </summary>
        private byte[] CreateGAMMA(int bitLen, double fValue, bool bHightFirst)
        {
            IList<byte> gamma = new List<byte>();
            int n = bitLen;
            int m = 16;

            // predefine input, output data range
            int inBit = n;		//-- 8bit or 10bit in
            int outBit = m;		//-- 16bit fix

            long maxInVal = ((1 << inBit) - 1);	//-- 255 or 1023
            long maxOutVal = ((1 << outBit) - 1);	//-- 65535

            int iSize = (1 << inBit) * 2;

            // Scales so that maxInVal^fValue * ratio equals 65535. With fValue 0, Math.Pow returns
            // 1 for every input, including 0, so every entry becomes 65535.
            double ratio = maxOutVal / Math.Pow(maxInVal, fValue);

            ushort outVal = 0;
            byte byteVal = 0;
            double dVal;
            for (long inVal = 0; inVal <= maxInVal; inVal++)
            {
                dVal = Math.Pow(inVal, fValue) * ratio;
                outVal = (ushort)dVal;
                // The cast truncates and this step rounds half up. With 10-bit input and gamma
                // 1.0, ratio is about 64.0616, so input 8 gives 512.49, stored as 512, and input 9
                // gives 576.55, stored as 577.
                if (dVal - outVal >= 0.5)
                    outVal = (ushort)Math.Ceiling(dVal);

                //--
                if (bHightFirst == false)
                {
                    byteVal = LoByte(outVal);
                    gamma.Add(byteVal);

                    byteVal = HiByte(outVal);
                    gamma.Add(byteVal);
                }
                else
                {
                    byteVal = HiByte(outVal);
                    gamma.Add(byteVal);

                    byteVal = LoByte(outVal);
                    gamma.Add(byteVal);
                }
            }

            byte[] ret = new byte[gamma.Count];
            gamma.CopyTo(ret, 0);

            return ret;
        }
        #endregion

        #region public func
        public GAMMAProcessClass(int bitLen, double gamma, bool bHigh8First = false)
        {
            _bitLen = 0;
            _data = null;
            _bHigh8First = false;

            // A negative gamma, or a bit length other than 8 or 10, leaves the object not ready.
            if (gamma < 0) return;
            if ((bitLen != 8) && (bitLen != 10)) return;

            _bitLen = bitLen;
            _bHigh8First = bHigh8First;

            byte[] d = CreateGAMMA(bitLen, gamma, bHigh8First);
            _data = new byte[d.Length];
            Array.Copy(d, _data, d.Length);
        }

        public GAMMAProcessClass(int bitLen, byte[] gamma, int offset, int len, bool bHigh8First)
        {
            _bitLen = 0;
            _data = null;
            _bHigh8First = false;

            if (offset < 0) return;
            if ((bitLen != 8) && (bitLen != 10)) return;
            if (gamma == null) return;
            // The length must match the bit length: 512 bytes for 8-bit and 2048 for 10-bit. The
            // checks below reject the crossed pairs.
            if ((len != 512) && (len != 2048)) return;

            if ((bitLen == 8) && (len != 512))
            {
                return;
            }

            if ((bitLen == 10) && (len != 2048))
            {
                return;
            }

            _bitLen = bitLen;
            _bHigh8First = bHigh8First;

            //---
            _data = new byte[len];
            // Bytes are copied as given and not reordered; bHigh8First only records how to read
            // them. offset + len must lie within gamma, because Array.Copy throws otherwise and
            // this constructor does not catch it.
            Array.Copy(gamma, offset, _data, 0, len);
        }

        public GAMMAProcessClass(int bitLen, string path, int mode, bool bHigh8First)
        {
            _bitLen = 0;
            _data = null;
            _bHigh8First = false;

            // Mode 1 reads a text file of decimal values, one per line. Mode 0 reads raw bytes of
            // the exact table size.
            if ((mode != 0) && (mode != 1)) return;
            if ((bitLen != 8) && (bitLen != 10)) return;
            if ((path == null) || (path == "")) 
            {
                return;
            }

            _bitLen = bitLen;
            _bHigh8First = bHigh8First;

            //--
            if (_bitLen == 8) _data = new byte[512];
            else _data = new byte[2048];

            if (mode == 1)
            {
                try
                {
                    TextReader rd = new StreamReader(path);

                    string rdText = "";
                    int index = 0;

                    while ((rdText = rd.ReadLine()) != null)
                    {
                        // Each trimmed line must parse as a ushort. A bad line, or more lines than
                        // the table holds, throws, and the catch below leaves the object not
                        // ready.
                        ushort val = ushort.Parse(rdText.Trim());

                        if (_bHigh8First == false)
                        {
                            _data[index] = LoByte(val);
                            _data[index + 1] = HiByte(val);
                        }
                        else
                        {
                            _data[index] = HiByte(val);
                            _data[index + 1] = LoByte(val);
                        }
                        index += 2;
                    }

                    rd.Close();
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
                    FileStream rd = new FileStream(path, FileMode.Open, FileAccess.Read);
                    // A binary file whose size differs from 512 or 2048 bytes for the chosen bit
                    // length is rejected. Accepted bytes are stored as-is in the declared order.
                    if (rd.Length != _data.Length)
                    {
                        _data = null;
                        _bitLen = 0;
                        return;
                    }

                    int cnt = rd.Read(_data, 0, _data.Length);
                    if (cnt != _data.Length)
                    {
                        _data = null;
                        _bitLen = 0;
                        return;
                    }

                    rd.Close();
                }
                catch
                {
                    _data = null;
                    _bitLen = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the 16-bit values from byte pairs using the stored order; for example,
        /// low-first bytes 0x41, 0x02 give 577. Returns null when the object is not ready.
        /// </summary>
        public ushort[] GetGAMMAData16bit()
        {
            if (IsReady == false) return null;

            int len = _data.Length / 2;
            ushort[] ret = new ushort[len];
            for (int i = 0; i < len; i++)
            {
                if (_bHigh8First == true)
                {
                    ret[i] = Makeushort(_data[2 * i], _data[2 * i + 1]);
                }
                else
                {
                    ret[i] = Makeushort(_data[2 * i + 1], _data[2 * i]);
                }
            }
            return ret;
        }
               
        /// <summary>
        /// Returns the internal array itself, so writes through it change this table.
        /// </summary>
        public byte[] GetData { get { return _data; } }

        /// <summary>
        /// Mode 0 writes the raw bytes, which the file constructor's mode 0 can read back. Any
        /// other mode writes one decimal value per line, matching mode 1. Returns false when the
        /// object is not ready, when the path is empty, or on an I/O error.
        /// </summary>
        public bool WriteToFile(string path, int mode)
        {
            if (IsReady == false) return false;

            if ((path == "") || (path == null)) return false;

            if (mode == 0)
            {
                try
                {
                    using (FileStream str = new FileStream(path, FileMode.Create))
                    {
                        str.Write(_data, 0, _data.Length);
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
            else
            {
                StreamWriter str = null;

                try
                {
                    str = new StreamWriter(path, false);
                    ushort[] arry = GetGAMMAData16bit();

                    if (arry == null)
                    {
                        str.Close();
                        return false;
                    }

                    for (int i = 0; i < arry.Length; i++)
                    {
                        str.WriteLine((int)arry[i]);
                    }
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (str != null) str.Close();
                }

                return true;
            }
        }
        #endregion
    }   
}
