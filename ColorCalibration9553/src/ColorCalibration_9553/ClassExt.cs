/*
 * Converts calibration data between text and objects: a region is stored as "X,Y,W,H", a colour
 * grid as rows split by ';', cells by '^' and channels by ',', and a flag grid as rows split by
 * ';' and cells by ','. The parsing methods all go through ToInt, so any bad number stops the
 * whole conversion with an exception. The grid readers take the size from their caller rather than
 * from the text.
 */
using System;
using System.Drawing;
namespace ColorCalibration_9553
{
    public static class ClassExt
    {
        /// <summary>
        /// Uses int.Parse with the current culture, so empty or non-numeric text throws
        /// FormatException, null throws ArgumentNullException, and values outside the int range
        /// throw OverflowException.
        /// </summary>
        public static int ToInt(this string val)
        {
            return int.Parse(val);
        }

        /// <summary>
        /// 转换为扩展字符串
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static string ToExtString(this Data.PRegion rect)
        {
            string result = "";
            // A rectangle at (10,20) sized 30x40 gives "10,20,30,40", which is the layout
            // ToRectangle reads back.
            result = string.Format("{0},{1},{2},{3}", rect.Rectangle.X, rect.Rectangle.Y
               , rect.Rectangle.Width, rect.Rectangle.Height);
            return result;
        }

        /// <summary>
        /// 转换为扩展字符串
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static string ToExtString(this Data.PRegion rect, string formatString, Data.RGBPercent[,] pixels, int x, int y)
        {
            string result = "\r\n";
            // In formatString, {0} to {3} take the rectangle and {4} to {6} take R, G and B of one
            // pixel; the grid is indexed row first, so the pixel is pixels[y, x].
            result = string.Format(formatString, rect.Rectangle.X, rect.Rectangle.Y,
                rect.Rectangle.Width, rect.Rectangle.Height,
                pixels[y, x].R, pixels[y, x].G, pixels[y, x].B);
            return result;
        }

        /// <summary>
        /// 转换为rectangle
        /// </summary>
        /// <param name="rectValue"></param>
        /// <returns></returns>
        public static Data.PRegion ToRectangle(this string rectValue)
        {
            Data.PRegion region = new Data.PRegion();
            Rectangle rect = new Rectangle();
            // Needs at least four comma-separated integers; fewer throws IndexOutOfRangeException
            // and any extra fields are ignored. Only the Rectangle of the new region is set.
            string[] xArry = rectValue.Split(',');
            rect.X = ToInt(xArry[0]);
            rect.Y = ToInt(xArry[1]);
            rect.Width = ToInt(xArry[2]);
            rect.Height = ToInt(xArry[3]);
            region.Rectangle = rect;
            return region;
        }

        /// <summary>
        /// 2位色数组转换字符串
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static string ArrayToString(this Data.RGBPercent[,] arr)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            // Separators are written only between items, so a 2x2 grid gives "a^b;c^d", where each
            // cell is its own ToString text, and an array with no rows gives "".
            for (int m = 0; m <= arr.GetUpperBound(0); m++)
            {
                for (int n = 0; n <= arr.GetUpperBound(1); n++)
                {
                    sBuilder.Append(arr[m, n].ToString());
                    if (n != arr.GetUpperBound(1))
                    {
                        sBuilder.Append("^");
                    }
                }
                if (m != arr.GetUpperBound(0))
                {
                    sBuilder.Append(";");
                }
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// 2位数组装成字符串
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static string ArrayToFlagString(this int[,] arr)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            // Uses the same layout as ArrayToString but puts ',' between cells; for example
            // {{1,0},{0,1}} gives "1,0;0,1", which ToIntArray can read back.
            for (int m = 0; m <= arr.GetUpperBound(0); m++)
            {
                for (int n = 0; n <= arr.GetUpperBound(1); n++)
                {
                    sBuilder.Append(arr[m, n].ToString());
                    if (n != arr.GetUpperBound(1))
                    {
                        sBuilder.Append(",");
                    }
                }
                if (m != arr.GetUpperBound(0))
                {
                    sBuilder.Append(";");
                }
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// 256位值转成2位数组
        /// </summary>
        /// <param name="val"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static Data.RGBPercent[,] ToArray(this string val, int row, int column)
        {
            // The text must hold at least row ';'-separated rows, each with at least column
            // '^'-separated "R,G,B" cells, or an IndexOutOfRangeException is thrown. Extra rows or
            // cells are ignored.
            Data.RGBPercent[,] arrReturn = new Data.RGBPercent[row, column];
            string[] arryVal = val.Split(';');
            for (int m = 0; m < row; m++)
            {
                for (int n = 0; n < column; n++)
                {
                    string[] arryMiddle = arryVal[m].Split('^');
                    string[] arryColunm = arryMiddle[n].Split(',');
                    arrReturn[m, n] = new Data.RGBPercent { R = ToInt(arryColunm[0]), G = ToInt(arryColunm[1]), B = ToInt(arryColunm[2]) };
                }
            }
            return arrReturn;
        }

        /// <summary>
        /// 256位值转成2位数组
        /// </summary>
        /// <param name="val"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static int[,] ToIntArray(this string val, int row, int column)
        {
            // Each of the first row ';'-separated rows must hold at least column comma-separated
            // integers; for example "1,0;0,1" with a size of 2x2 gives {{1,0},{0,1}}.
            int[,] arrReturn = new int[row, column];
            string[] arryVal = val.Split(';');
            for (int m = 0; m < row; m++)
            {
                for (int n = 0; n < column; n++)
                {
                    string[] arryColunm = arryVal[m].Split(',');
                    arrReturn[m, n] = ToInt(arryColunm[n]);
                }
            }
            return arrReturn;
        }

        /// <summary>
        /// 转成RGB类型
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static Data.RGBPercent ToRGBPercent(this string val)
        {
            // For example "255,128,0" gives R=255, G=128 and B=0; with fewer than three fields an
            // IndexOutOfRangeException is thrown.
            string[] arryVal = val.Split(',');
            Data.RGBPercent rCColor = new Data.RGBPercent();
            rCColor.R = ToInt(arryVal[0]);
            rCColor.G = ToInt(arryVal[1]);
            rCColor.B = ToInt(arryVal[2]);
            return rCColor;
        }
    }
}
