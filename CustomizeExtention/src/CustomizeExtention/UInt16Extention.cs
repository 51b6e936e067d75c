/*
 * Formats, pads and joins UInt16 arrays the way the byte-array helpers do. A whole-array formatter
 * leaves no trailing separator, and a ranged one clips len to the array end. The string-array
 * variants join on a comma and split again, and padding returns a new array unless no padding is
 * needed.
 */
using System;
using System.Collections.Generic;

namespace CustomizeExtention
{
    public static class UInt16Extention
    {
        public static string ToString(this UInt16[] ushorts, string split, NumStyle style)
        {
            // Pad widths are the byte widths (2, 3 or 8), and PadLeft only adds digits, so wider
            // values keep their full length: in radix 16, 5 gives "05" but 0x1234 gives "1234".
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
            // The last element is added without a separator, and an empty array returns an empty
            // string.
            for (int i = 0; i < ushorts.Length-1; i++)
            {
                string item = System.Convert.ToString(ushorts[i], iFormat);
                if (iFormat != 10)
                {
                    item = item.PadLeft(iLen, '0');
                }
                sReturn += item + split;
            }
            if (ushorts.Length > 0)
            {
                string endItem = System.Convert.ToString(ushorts[ushorts.Length -1], iFormat);
                if (iFormat != 10)
                {
                    endItem = endItem.PadLeft(iLen, '0');
                }
                sReturn += endItem;
            }
            return sReturn.ToUpper();
        }

        public static string ToString(this UInt16[] ushorts, string split, NumStyle style, int startIndex, int len)
        {
            // A startIndex equal to the length returns an empty string, and an overlong len is
            // clipped; for example, length 4, startIndex 2 and len 9 format elements 2 and 3.
            if (startIndex > ushorts.Length)
                throw new ArgumentException("startIndex can't be great than the bytes length");
            if (startIndex + len > ushorts.Length)
            {
                len = ushorts.Length - startIndex;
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
                string item = System.Convert.ToString(ushorts[i], iFormat);
                if (iFormat != 10)
                {
                    item = item.PadLeft(iLen, '0');
                }
                // The separator goes before every item but the first, so neither end has one.
                sReturn += (i > startIndex ? split : "") + item;
            }
            return sReturn.ToUpper();
        }

        public static string[] ToString(this UInt16[] ushorts, NumStyle style)
        {
            // An empty array yields a one-element array holding an empty string.
            return ushorts.ToString(",", style).Split(',');
        }

        public static string[] ToString(this UInt16[] ushorts, NumStyle style, int startIndex, int len)
        {
            if (startIndex > ushorts.Length)
                throw new ArgumentException("startIndex can't be great than the bytes length");
            if (startIndex + len > ushorts.Length)
            {
                len = ushorts.Length - startIndex;
            }
            return ushorts.ToString(",", style, startIndex, len).Split(',');
        }

        public static UInt16[] PadLeft(this UInt16[] ushorts, int targetLength, byte padValue)
        {
            // A shorter target throws, and an equal one returns the same array instance.
            if (targetLength < ushorts.Length)
                throw new ArgumentException("targetLength can't be zero or less than zero");
            if (targetLength == ushorts.Length)
                return ushorts;
            UInt16[] returnUshorts = new UInt16[targetLength];
            int srcIndex = ushorts.Length - 1;
            // The source goes to the end and padValue, widened from byte, fills the front, so {7}
            // padded to length 3 with 0 gives {0,0,7}.
            ushorts.CopyTo(returnUshorts, targetLength - ushorts.Length);
            for (int i = 0; i < targetLength - ushorts.Length; i++)
            {
                returnUshorts[i] = padValue;
            }
            return returnUshorts;
        }

        public static UInt16[] PadRight(this UInt16[] ushorts, int targetLength, byte padValue)
        {
            if (targetLength < ushorts.Length)
                throw new ArgumentException("targetLength can't be zero or less than zero");
            if (targetLength == ushorts.Length)
                return ushorts;
            UInt16[] returnUshorts = new UInt16[targetLength];
            // The source stays in front and the tail is filled, so {7} padded to length 3 with 1
            // gives {7,1,1}.
            ushorts.CopyTo(returnUshorts, 0);
            for (int i = ushorts.Length; i < targetLength; i++)
            {
                returnUshorts[i] = padValue;
            }
            return returnUshorts;
        }

        public static UInt16[] Join(this UInt16[] ushorts1, UInt16[] ushorts2)
        {
            List<UInt16> byteList = new List<UInt16>();
            byteList.AddRange(ushorts1);
            byteList.AddRange(ushorts2);
            return byteList.ToArray();
        }

    }
}
