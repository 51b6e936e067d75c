/*
 * Extends strings with formatting shortcuts, invariant-culture parsing and validation, regex
 * helpers, hex and byte conversion, grouping, hashing and DES encryption. The To* parsers throw on
 * bad input, while the matching Is* checks call TryParse with the same culture and report success,
 * so callers can test first and then convert. Hex checks in ToBytes and IsHex rest on
 * ContainsRange. DESEncrypt and DESDecrypt form a pair: text goes through UTF-8, DES and Base64
 * one way and back the other, and both calls need the same key and iv.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace CustomizeExtention
{
    public static class StringExtention
    {
        public static string FormatWith(this string source, object arg0)
        {
            return String.Format(source, arg0);
        }

        public static string FormatWith(this string source, object arg0, object arg1)
        {
            return String.Format(source, arg0, arg1);
        }

        public static string FormatWith(this string source, object arg0, object arg1, object arg2)
        {
            // Packs the three arguments into an array for the params overload, which String.Format
            // fills by index, so "{0}-{2}" with 1, 2, 3 gives "1-3".
            return source.FormatWith(new object[] { arg0, arg1, arg2 });
        }

        public static string FormatWith(this string source, params object[] format)
        {
            return String.Format(source, format);
        }

        /// <summary>
        /// Strings are immutable, so the caller's string is unchanged and only the returned value
        /// carries the appended text.
        /// </summary>
        public static string Append(this string source, string text)
        {
            source += text;
            return source;
        }

        public static short ToInt16(this string source)
        {
            try
            {
                // The invariant culture makes the result independent of the machine's locale. A
                // FormatException reaches the caller, and out-of-range input such as "40000"
                // raises OverflowException, which is not caught here.
                return short.Parse(source.ToString(), NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static UInt16 ToUInt16(this string source)
        {
            try
            {
                return UInt16.Parse(source.ToString(), NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static int ToInt32(this string source)
        {
            try
            {
                return int.Parse(source.ToString(), NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static long ToInt64(this string source)
        {
            try
            {
                return long.Parse(source.ToString(), NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static decimal ToDecimal(this string source)
        {
            try
            {
                return decimal.Parse(source, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static float ToSingle(this string source)
        {
            try
            {
                return float.Parse(source, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static double ToDouble(this string source)
        {
            try
            {
                return double.Parse(source.ToString(), NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static bool ToBoolean(this string source)
        {
            try
            {
                // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                // whitespace allowed; "1" raises FormatException.
                return bool.Parse(source);
            }
            catch (FormatException fex)
            {
                throw fex;
            }
        }

        public static bool IsEmpty(this string source)
        {
            return string.IsNullOrEmpty(source);
        }

        public static bool IsWhiteOrEmpty(this string source)
        {
            // Null or empty input returns before Trim is reached; otherwise the string counts as
            // blank when it holds only whitespace such as spaces or tabs.
            if (source.IsEmpty())
                return true;
            else
                return source.Trim().IsEmpty();
        }

        public static bool IsInt32(this string source)
        {
            int targetValue = -1;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, but no
            // decimal point or group separator. The parsed value is discarded, and the Int16 and
            // UInt16 checks below work the same way within their narrower ranges.
            bool curValue = int.TryParse(source, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out targetValue);
            return curValue;
        }

        public static bool IsInt16(this string source)
        {
            Int16 targetValue = -1;
            bool curValue = short.TryParse(source, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out targetValue);
            return curValue;
        }

        public static bool IsUInt16(this string source)
        {
            UInt16 targetValue = 0;
            bool curValue = UInt16.TryParse(source, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out targetValue);
            return curValue;
        }

        public static bool IsDouble(this string source)
        {
            double targetValue = -1;
            // NumberStyles.Float also allows a decimal point and an exponent, so "1.5e3" passes
            // while "1,000" fails.
            bool curValue = double.TryParse(source, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out targetValue);
            return curValue;
        }

        public static bool IsDecimal(this string source)
        {
            decimal targetValue = -1;
            bool curValue = decimal.TryParse(source, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out targetValue);
            return curValue;
        }

        public static bool IsBoolean(this string source)
        {
            bool targetValue = false;
            return bool.TryParse(source, out targetValue);
        }
        public static bool IsMatch(this string s, string pattern)
        {
            // Null input returns false instead of reaching Regex, which would throw on null.
            if (s == null)
                return false;
            else
                return System.Text.RegularExpressions.Regex.IsMatch(s, pattern);
        }

        public static string Match(this string s, string pattern)
        {
            // A failed match also yields an empty string, so that result cannot be told apart from
            // null input.
            if (s == null)
                return "";
            else
                return System.Text.RegularExpressions.Regex.Match(s, pattern).Value;
        }

        public static bool ContainsRange(this string source, string filter)
        {
            // Returns true only when every character of source occurs in filter, so an empty
            // source passes. The check is case-sensitive, which is why callers lower-case first;
            // "1g" fails against the hex set.
            foreach (char item in source)
            {
                if (!filter.Contains(item.ToString()))
                {
                    return false;
                }
            }
            return true;
        }

        //split with ',' or ' ' or '\t' eg:ab,cd or ab cd or ab\tcd
        public static byte[] ToBytes(this string source, char split, NumStyle format = NumStyle.Hex)
        {
            // Null or empty input returns null, as does any hex item that fails the checks below,
            // so callers must test for null.
            if (source.IsEmpty())
                return null;
            string item = source.Trim();
            string[] items = item.Split(split);
            if (items == null)
                return null;
            byte[] bytes = new byte[items.Length];
            int bytesIndex = 0;
            string hexRange = "0123456789abcdef";//the rage of hex value
            foreach (string i in items)
            {
                // In hex mode each item must be one or two hex digits: "0a,ff" split on ',' gives
                // {0x0A, 0xFF}, while "100,ff" returns null. Only the whole string is trimmed, so
                // an item with inner spaces fails.
                if (format == NumStyle.Hex)
                {
                    if (i.Length > 2)
                        return null;
                    if (!i.ToLower().ContainsRange(hexRange))
                        return null;
                    byte b = Convert.ToByte(i, 16);
                    bytes[bytesIndex] = b;
                    bytesIndex++;
                }
                else if (format == NumStyle.Decimal)
                {
                    // The decimal and other radix branches skip these checks, so a bad digit or a
                    // value above 255 throws from Convert.ToByte instead of returning null.
                    byte b = Convert.ToByte(i, 10);
                    bytes[bytesIndex] = b;
                    bytesIndex++;
                }
                else
                {
                    byte b = Convert.ToByte(i, (int)format);
                    bytes[bytesIndex] = b;
                    bytesIndex++;
                }
            }
            return bytes;
        }

        public static string SplitWith(this string source, char split, int itemLength)
        {
            string returnValue = "";
            // itemLength must be positive, because zero makes this modulo throw. The 1-based i
            // marks where each group starts, and the last group gets no separator, so "abcdef"
            // with 2 and '-' gives "ab-cd-ef".
            if (source.Length % itemLength == 0)
            {
                for (int i = 1; i <= source.Length; i += itemLength)
                {
                    if (i > source.Length - itemLength)
                    {
                        returnValue += source.Substring(i - 1, itemLength);
                    }
                    else
                    {
                        returnValue += source.Substring(i - 1, itemLength) + split;
                    }
                }
            }
            else
            {
                for (int i = 1; i <= source.Length; i += itemLength)
                {
                    if (i > source.Length - itemLength)
                    {
                        // A short final group takes only what remains, so "abcde" with 2 gives
                        // "ab-cd-e"; Math.Min keeps Substring inside the string.
                        returnValue += source.Substring(i - 1, Math.Min(itemLength, source.Length - i + 1));
                    }
                    else
                    {
                        returnValue += source.Substring(i - 1, itemLength) + split;
                    }
                }
            }
            return returnValue;
        }

        public static System.Text.StringBuilder ToStringBuilder(this string source)
        {
            return new System.Text.StringBuilder(source);
        }

        public static string ToMD5(this string source, int code)
        {
            if (code == 16)
            {
                // The MD5 digest comes back as 32 hex characters; code 16 keeps the 16 characters
                // starting at offset 8, and any other code returns all 32.
                return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(source, "MD5").ToUpper().Substring(8, 16);
            }
            else
                return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(source, "MD5").ToUpper();
        }
        #region DES加密
        public static string DESEncrypt(this string source, string key, string iv)
        {
            System.IO.MemoryStream mStream = null;
            System.Security.Cryptography.CryptoStream cStream = null;
            System.IO.StreamWriter sWriter = null;
            System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            try
            {
                mStream = new System.IO.MemoryStream();

                // The key and iv are ASCII-encoded, and DES uses an 8-byte key and an 8-byte
                // block, so both strings are expected to give 8 bytes.
                cStream = new System.Security.Cryptography.CryptoStream(
                mStream,
                cryptoProvider.CreateEncryptor(
                System.Text.Encoding.ASCII.GetBytes(key),
                System.Text.Encoding.ASCII.GetBytes(iv)
                ),
                System.Security.Cryptography.CryptoStreamMode.Write);

                sWriter = new System.IO.StreamWriter(cStream);

                sWriter.Write(source);
                // Flushing the writer pushes the buffered UTF-8 bytes into the cipher, and
                // FlushFinalBlock then pads and writes the last block; without both steps, mStream
                // would lack the end of the ciphertext.
                sWriter.Flush();
                cStream.FlushFinalBlock();

                // GetBuffer can be longer than the data written, so only mStream.Length bytes are
                // encoded.
                return Convert.ToBase64String(
                        mStream.GetBuffer(), 0, (int)mStream.Length);
            }
            finally
            {
                if (sWriter != null) sWriter.Close();
                if (cStream != null) cStream.Close();
                if (mStream != null) mStream.Close();
            }
        }

        public static string DESDecrypt(this string source, string key, string iv)
        {
            System.IO.MemoryStream mStream = null;
            System.Security.Cryptography.CryptoStream cStream = null;
            System.IO.StreamReader sReader = null;
            System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            try
            {
                // Text that is not valid Base64 throws FormatException here, before any decryption
                // starts.
                mStream = new System.IO.MemoryStream(
                                               Convert.FromBase64String(source));
                cStream = new System.Security.Cryptography.CryptoStream(
                mStream,
                cryptoProvider.CreateDecryptor(
                System.Text.Encoding.ASCII.GetBytes(key),
                System.Text.Encoding.ASCII.GetBytes(iv)
                ), System.Security.Cryptography.CryptoStreamMode.Read);

                sReader = new System.IO.StreamReader(cStream);

                // ReadToEnd pulls all ciphertext through the decryptor, which strips the padding,
                // and decodes the plaintext as UTF-8 to match the writer in DESEncrypt.
                return sReader.ReadToEnd();
            }
            finally
            {
                if (sReader != null) sReader.Close();
                if (cStream != null) cStream.Close();
                if (mStream != null) mStream.Close();
            }
        }

        #endregion

        #region SHA256加密
        public static string SHA256Encrypt(this string source)
        {
            // The text is hashed as UTF-8. TransformFinalBlock over the whole input finishes the
            // hash in one call, after which Hash holds the 32-byte digest, encoded as 44 Base64
            // characters.
            byte[] inputData = System.Text.Encoding.UTF8.GetBytes(source);

            using (System.Security.Cryptography.HashAlgorithm hasher = new System.Security.Cryptography.SHA256Managed())
            {
                var result = hasher.TransformFinalBlock(inputData, 0, inputData.Length);

                return Convert.ToBase64String(hasher.Hash);
            }
        }
        #endregion

        public static string TrimAllWhiteSpace(this string source)
        {
            // Trim strips all whitespace at the ends, but the loop below drops only the space
            // character inside, so " a b\tc " becomes "ab\tc".
            source = source = source.Trim();
            string tempString = "";
            for (int i = 0; i < source.Length; i++)
            {
                string strChar = source.Substring(i, 1);
                if (strChar!= " ")
                {
                    tempString += strChar;
                }
            }
            return tempString;
        }

        public static bool IsHex(this string source)
        {
            string hexRange = "0123456789abcdef";//the rage of hex value
            // Lower-casing lets "0A" match the lowercase set, and an empty string passes because
            // ContainsRange finds nothing to reject.
            if (!source.ToLower().ContainsRange(hexRange))
                return false;
            return true;
        }

        public static bool IsHex(this string source,char split)
        {
            source = source.Replace(split.ToString(), "");
            string hexRange = "0123456789abcdef";//the rage of hex value
            if (!source.ToLower().ContainsRange(hexRange))
                return false;
            return true;
        }

        public static byte[] WordStringToBytes(this string source)
        {
            source = source.Trim();
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            int len = source.Length;
            // Input shorter than four characters is left-padded with '0' to one word, so "1A"
            // becomes "001A" and yields {0x00, 0x1A}.
            if (len < 4)
            {
                source = source.PadLeft(4, '0');
            }

            IList<byte> byteList = new List<byte>();
            // Each pair of characters becomes one byte. Input of four or more characters must have
            // even length, because an odd length makes the last Substring run past the end and
            // throw.
            for (int i = 0; i < source.Length; i += 2)
            {
                
                    byte tmpByte = Convert.ToByte(source.Substring(i, 2), 16);
                    byteList.Add(tmpByte);
            }

          

            if (byteList.Count == 0)
                return null;
            byte[] returnByte = new byte[byteList.Count];
            byteList.CopyTo(returnByte, 0);
            return returnByte;
        }

        public static bool IsDate(this string source)
        {
            DateTime dt=new DateTime();
            // Uses the current culture, so which formats count as dates depends on the machine's
            // settings.
            return DateTime.TryParse(source, out dt);
        }

    }
}
