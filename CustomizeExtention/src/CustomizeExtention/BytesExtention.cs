/*
 * Formats byte arrays as text in a chosen radix, and pads or concatenates them. The string
 * overloads feed into two formatters: one for the whole array and one for a range whose len is
 * clipped to the array end. The string-array overloads format with a comma and split on it again,
 * which gives one entry per byte because no digit is a comma.
 */
using System;
using System.Collections.Generic;

namespace CustomizeExtention
{
    public static class BytesExtention
    {
        /// <summary>
        /// The bytes in hex, split by split.
        /// </summary>
        public static string ToString(this byte[] bytes, string split)
        {
            return bytes.ToString(split, NumStyle.Hex);
        }

        /// <summary>
        /// to the bytes convert to string,if format is Hex,make sure the item length is two.
        /// </summary>
        public static string ToString(this byte[] bytes, string split, NumStyle style)
        {
            // The style's integer value is the radix passed to Convert.ToString, and iLen is the
            // zero-pad width: 3 for octal (255 is "377"), 8 for binary (5 becomes "00000101"),
            // otherwise 2. Radix 10 is never padded.
            int iFormat = (int)style;
            int iLen = 2;
            switch (iFormat)
            {
                case 8:
                    iLen = 3;
                    break;
                case 2:
                    iLen = 8;
                    break;
                case 16:
                    iLen = 2;
                    break;
            }
            string sReturn = "";
            // Only items before the last one get the separator, so the result has none at the end;
            // an empty array skips both parts and returns an empty string.
            for (int i = 0; i < bytes.Length - 1; i++)
            {
                string item = System.Convert.ToString(bytes[i], iFormat);
                if (iFormat != 10)
                {
                    item = item.PadLeft(iLen, '0');
                }
                sReturn += item + split;
            }
            if (bytes.Length > 0)
            {
                string endItem = System.Convert.ToString(bytes[bytes.Length - 1], iFormat);
                if (iFormat != 10)
                {
                    endItem = endItem.PadLeft(iLen, '0');
                }
                sReturn += endItem;
            }
            // Only hex letters change case: byte 10 in radix 16 gives "a", padded to "0a", and
            // returned as "0A".
            return sReturn.ToUpper();
        }

        public static string ToString(this byte[] bytes, string split, NumStyle style, int startIndex, int len)
        {
            // A startIndex equal to the length yields an empty string, and an overlong len is
            // clipped; for example, length 5, startIndex 3 and len 10 format only elements 3 and
            // 4.
            if (startIndex > bytes.Length)
                throw new ArgumentException("startIndex can't be great than the bytes length");
            if (startIndex + len > bytes.Length)
            {
                len = bytes.Length - startIndex;
            }
            int iFormat = (int)style;
            int iLen = 2;
            switch (iFormat)
            {
                case 8:
                    iLen = 3;
                    break;
                case 2:
                    iLen = 8;
                    break;
                case 16:
                    iLen = 2;
                    break;
            }
            string sReturn = "";
            for (int i = startIndex; i < startIndex + len; i++)
            {
                string item = System.Convert.ToString(bytes[i], iFormat);
                if (iFormat != 10)
                {
                    item = item.PadLeft(iLen, '0');
                }
                // The separator goes before every item but the first, and a zero or negative len
                // leaves the result empty.
                sReturn += (i > startIndex ? split : "") + item;
            }
            return sReturn.ToUpper();
        }

        public static string[] ToString(this byte[] bytes, NumStyle style)
        {
            // An empty array formats to an empty string, which splits into a single empty-string
            // entry.
            return bytes.ToString(",", style).Split(',');
        }

        public static string[] ToString(this byte[] bytes, NumStyle style, int startIndex, int len)
        {
            if (startIndex > bytes.Length)
                throw new ArgumentException("startIndex can't be great than the bytes length");
            if (startIndex + len > bytes.Length)
            {
                len = bytes.Length - startIndex;
            }
            return bytes.ToString(",", style, startIndex, len).Split(',');
        }

        public static byte[] PadLeft(this byte[] bytes, int targetLength, byte padValue)
        {
            // A shorter target throws, and an equal one returns the same array instance, not a
            // copy.
            if (targetLength < bytes.Length)
                throw new ArgumentException("targetLength can't be zero or less than zero");
            if (targetLength == bytes.Length)
                return bytes;
            byte[] returnBytes = new byte[targetLength];
            int srcIndex = bytes.Length - 1;
            // The source lands at the end and padValue fills the front; for example, [1,2] padded
            // to length 4 with 0 gives [0,0,1,2].
            bytes.CopyTo(returnBytes, targetLength - bytes.Length);
            for (int i = 0; i < targetLength - bytes.Length; i++)
            {
                returnBytes[i] = padValue;
            }
            return returnBytes;
        }

        public static byte[] PadRight(this byte[] bytes, int targetLength, byte padValue)
        {
            if (targetLength < bytes.Length)
                throw new ArgumentException("targetLength can't be zero or less than zero");
            if (targetLength == bytes.Length)
                return bytes;
            byte[] returnBytes = new byte[targetLength];
            // Here the source stays in front; for example, [1,2] padded to length 4 with 255 gives
            // [1,2,255,255].
            bytes.CopyTo(returnBytes, 0);
            for (int i = bytes.Length; i < targetLength; i++)
            {
                returnBytes[i] = padValue;
            }
            return returnBytes;
        }

        public static byte[] Join(this byte[] bytes,byte[] bytes1)
        {
            List<byte> byteList = new List<byte>();
            byteList.AddRange(bytes);
            byteList.AddRange(bytes1);
            return byteList.ToArray();
        }
    }
}
