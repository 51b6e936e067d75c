/*
 * Works on screen calibration data stored as 18 bytes per pixel: nine big-endian 16-bit values per
 * pixel, with pixels in row-major order across the screen. Files come in two layouts, told apart
 * by length. The raw layout holds exactly width*height*18 bytes. The framed layout puts a 9-byte
 * header before every row and a 1-byte checksum after it. The analysis methods classify a file,
 * data_GetCalibrationData loads either layout into a flat buffer, the coefficient and averaging
 * methods edit or measure that buffer in place, and data_WriteCalibrationFile writes it back in a
 * chosen layout. The class holds no fields, so all state passes through the caller's arrays and
 * files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CalibrationProcessLib
{
    public class CalibrationProcess
    {
        /// <summary>
        /// Sums bytes [offset, offset+len) into a byte, so the total wraps modulo 256. For example,
        /// bytes 0xF0 and 0x20 give 0x10. Framed files store this value as the last byte of each
        /// row.
        /// </summary>
        public static byte CheckSum(byte[] data, int offset, int len)
        {
            byte sum = 0;
            for (int i = 0; i < len; i++)
            {
                sum += data[offset + i];
            }
            return sum;
        }

        // 比较操作类函数：从Module级别调用，来源文件为 AAM-PCBA 系统中的 Module级校正数据源文件
        // 总体来说，提供两个本地文件 输入输出，进行一系列操作

        // 判断指定的Pixel级数据是否全部已经校正：判断依据：校正数据文件字段信息 byte[8] byte[9]
        public bool analysis_IsAllDataFile(string path, int width, int height)
        {
            // Returns true only when the file has the framed length for this width and height and
            // every row passes its header and checksum checks. An empty path, a size below 1 or a
            // file that does not exist returns false before the file is opened.
            if (path == "") return false;
            if (width < 1 || height < 1) return false;
            if (!File.Exists(path)) return false;

            FileStream fs = null;
            long lRowLen, lTotalLen;
            byte[] arrBuf;
            int nRows;
            try
            {
                // FileMode.Open without an access argument opens with read-write access, so a file
                // that cannot be opened for writing throws here and the catch returns false.
                fs = new FileStream(path, FileMode.Open);
                if (fs == null)
                    return false;

                // Each row is a 9-byte header, then width pixels of 18 bytes, then 1 checksum
                // byte. For width 8 that is 9 + 144 + 1 = 154.
                lRowLen = width * 18 + 10;
                // The expected total is one framed row per screen row. For width 8 and height 2
                // that is 154 * 2 = 308 bytes.
                lTotalLen = lRowLen * height;
                // A file whose length does not match is rejected before any row is read.
                if (fs.Length != lTotalLen)
                {
                    fs.Close();
                    return false;
                }

                // One row-sized buffer is reused for every row. The loop ends when a read returns
                // less than a full row, which after the length check happens only once all rows
                // have been read.
                arrBuf = new byte[lRowLen];
                // 遍历txt文件行，看是否全部已经校正
                for (nRows = 0; fs.Read(arrBuf, 0, (int)lRowLen) == lRowLen; nRows++)
                {
                    // Byte 0 must be 0x04. Any failed check breaks out early with nRows below
                    // height, so the count test after the loop rejects the file.
                    if (arrBuf[0] != 0x04) break;
                    // Header bytes 1 and 2 hold the row length big-endian. For width 8 (154 bytes)
                    // they are 0x00 and 0x9A.
                    if (arrBuf[1] != (lRowLen >> 8 & 0xff)) break;
                    if (arrBuf[2] != (lRowLen & 0xff)) break;
                    // Width, height and row index are stored as single bytes. Values above 255
                    // keep only their low 8 bits, both here and in the writer.
                    if (arrBuf[3] != (byte)width) break;
                    if (arrBuf[4] != (byte)height) break;
                    // Bytes 5 and 7 must both repeat byte 3, the stored width, matching what
                    // data_WriteCalibrationFile writes.
                    if (arrBuf[5] != arrBuf[3]) break;
                    // Row index byte 6 must equal the row's position in the file, so rows cannot
                    // be reordered.
                    if (arrBuf[6] != (byte)nRows) break;
                    if (arrBuf[7] != arrBuf[3]) break;
                    // Byte 8 must be 0x01, the marker that this row holds corrected data.
                    if (arrBuf[8] != 0x01) break;
                    // The checksum covers the header and the pixel data, which is every byte of
                    // the row except the last.
                    if (arrBuf[lRowLen - 1] != CheckSum(arrBuf, 0, (int)lRowLen - 1)) break;
                }

                // Every one of the height rows must have passed.
                if (nRows != height)
                {
                    fs.Close();
                    return false;
                }
            }
            catch
            {
                // Any exception while opening or reading ends in false.
                return false;
            }
            fs.Close();
            return true;
        }

        // 判断指定Pixel级数据文件是否是expo源文件
        public bool analysis_IsOriginDataFile(string path, int width, int height)
        {
            // Classifies by length alone, so any file of exactly width*height*18 bytes counts as
            // raw, whatever it holds. For width 8 and height 2 that is 288 bytes.
            if (path == "") return false;
            if (width < 1 || height < 1) return false;
            if (!File.Exists(path)) return false;

            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open);
                if (fs == null)
                    return false;
                if (fs.Length != width * height * 18)
                {
                    fs.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }

            fs.Close();
            return true;
        }

        // 判断指定文件是不是指定Pixel级数据文件 返回0：expo源文件 返回-1：无效 返回1：已校正文件
        public int analysis_IsValidDataFile(string path, int width, int height)
        {
            // The raw length is 10 bytes per row shorter than the framed length, so at most one of
            // the two tests can pass. The result codes are 0 for raw, 1 for framed and -1 for
            // neither.
            if (analysis_IsOriginDataFile(path, width, height))
            {
                return 0; // EXPO源文件
            }

            if (analysis_IsAllDataFile(path, width, height))
            {
                return 1; // 校正文件
            }
            return -1;// 其他
        }

        // 从存储文件中读出校正数据 读一个全屏pixel级的数据
        public bool data_GetCalibrationData(string path, int width, int height, byte[] data, int offset)
        {
            // Loads the payload of a raw or framed file into data starting at offset. The payload
            // is always width*height*18 bytes in the same row-major layout, so callers need not
            // know which layout the file used.
            if (data == null) return false;
            // The destination must have room for the whole screen. Otherwise nothing is read and
            // the method returns false.
            if (offset < 0 || offset + width * height * 18 > data.Length) return false;

            // The file is classified first. For a framed file this also verifies every row's
            // header and checksum before any data is copied.
            int style = analysis_IsValidDataFile(path, width, height);
            FileStream fs = null;
            if (style == -1) return false; // 文件内容不合法

            if (style == 0) // EXPO 源文件格式
            {
                try
                {
                    fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    if (fs == null)
                        return false;
                    // A raw file is the payload with nothing around it, so one read from position
                    // 0 fills the whole destination.
                    fs.Read(data, offset, (int)(width * height * 18));
                    fs.Close();
                }
                catch (IOException ex)
                {
                    // This branch catches only IOException. Other exception types propagate to the
                    // caller.
                    System.Console.WriteLine(ex.ToString());
                    return false;
                }
                return true;

            }
            else if (style == 1)// ZDAT 文件格式
            {
                try
                {
                    fs = new FileStream(path, FileMode.Open);
                    if (fs == null)
                        return false;

                    // In a framed file, each row's payload sits between its 9-byte header and its
                    // 1-byte checksum.
                    int nRowLen = width * 18;
                    // Trace for width 8: row 0 seeks from 0 to 9, reads 144 bytes up to 153, then
                    // skips the checksum to reach 154. Row 1 then seeks to 163, so each row starts
                    // right after the previous row's checksum.
                    for (int row = 0; row < height; row++)
                    {
                        long skip = 9; // skip head
                        fs.Seek(skip, SeekOrigin.Current);
                        fs.Read(data, (int)(offset + nRowLen * row), nRowLen);
                        // The checksum of the last row is not skipped, because nothing follows it.
                        if (row < height - 1)
                        {
                            fs.Seek(1, SeekOrigin.Current);// 跳过校验和
                        }
                    }
                    fs.Close();
                }
                catch
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        // 将校正的结果数据保全存储到 EXPO 数据文件 调用者传递进来的是一个 全屏数据
        // style 指定存储文件格式：expo格式或者AAM格式
        public bool data_WriteCalibrationFile(string path, byte[] src, int offset, int width, int height, int style = 0)
        {
            // The style codes here run opposite to analysis_IsValidDataFile: style 1 writes the
            // raw layout, and style 0, the default, writes the framed one. A null src throws at
            // the bounds test, which sits outside the try.
            FileStream fs = null;
            // The bounds are checked before the file is created, so a failing call leaves any
            // existing file at path untouched.
            if (offset < 0 || offset + width * height * 18 > src.Length)
                return false;
            try
            {
                // FileMode.Create truncates an existing file before writing starts.
                fs = new FileStream(path, FileMode.Create, FileAccess.Write);

                if (fs == null)
                    return false;

                if (style == 1)// expo 格式
                {
                    // In the raw layout the payload is written unchanged.
                    fs.Write(src, offset, (int)(width * height * 18));
                    fs.Flush();
                    fs.Close();
                }
                else if (style == 0)// AAM 格式
                {
                    // For width 8, nRowLen is 144 and nTxtLen is 154. With height 2, nAllLen is
                    // 308, the length analysis_IsAllDataFile expects.
                    int nRowLen = width * 18;
                    int nTxtLen = nRowLen + 10;
                    int nAllLen = nTxtLen * height;
                    // The whole framed image is built in memory and written with a single call.
                    byte[] result = new byte[nAllLen];

                    // 每行调整对应起来
                    for (int row = 0; row < height; row++)
                    {
                        // This header must stay byte-for-byte in step with the checks in
                        // analysis_IsAllDataFile, or the files written here stop being recognised
                        // as framed.
                        result[row * nTxtLen + 0] = 0x04;
                        result[row * nTxtLen + 1] = (byte)(nTxtLen >> 8 & 0xff);
                        result[row * nTxtLen + 2] = (byte)(nTxtLen & 0xff);
                        result[row * nTxtLen + 3] = (byte)width;
                        result[row * nTxtLen + 4] = (byte)height;
                        result[row * nTxtLen + 5] = result[row * nTxtLen + 3];
                        // The cast to byte keeps only the low 8 bits of row, the same reduction
                        // the reader applies to its row counter, so rows past 255 still match.
                        result[row * nTxtLen + 6] = (byte)row;
                        result[row * nTxtLen + 7] = result[row * nTxtLen + 3];
                        result[row * nTxtLen + 8] = 0x01;

                        // The pixel bytes go directly after the 9-byte header.
                        System.Array.Copy(src, offset + row * nRowLen, result, row * nTxtLen + 9, nRowLen);
                        // The checksum is computed after the header and pixel bytes are in place,
                        // because it covers both.
                        result[row * nTxtLen + nTxtLen - 1] = CheckSum(result, row * nTxtLen, nTxtLen - 1);// 最后一个Byte是校验Sum
                    }

                    // 写入流
                    try
                    {
                        // An IOException from the write is caught here, and any other exception
                        // reaches the outer catch. Both paths return false.
                        fs.Write(result, 0, (int)nAllLen);
                    }
                    catch (IOException)
                    {
                        return false;
                    }
                    fs.Flush();
                    fs.Close();
                }
                else
                {
                    // Any style other than 0 or 1 returns false. By this point FileMode.Create has
                    // already created or truncated the file at path.
                    fs.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // 从（整屏 module cabinet）原始数据数组中取出特定 pixel 的一个点的 信息到原数组 
        // 数组中数据按照每个 pixel 连续18个byte排布，依次排布，每行依次排布即可。
        public bool data_GetPixelData(byte[] src, int width, int height, int rowID, int colID, byte[] data, int offset)
        {
            // Pixel (rowID, colID) starts at (rowID*width+colID)*18 in src. For width 8, row 1 and
            // column 2 that is 180. The caller must keep the position inside src, or Array.Copy
            // throws.
            if (src == null || data == null)
                return false;
            if (offset < 0)
                return false;

            int off;
            off = (rowID * width + colID) * 18;
            System.Array.Copy(src, off, data, offset, 18);
            return true;
        }
        // 设置 某个 pixel 的 byte 数据 与getGetpixelData对应
        public bool data_SetPixelData(byte[] src, int width, int height, int rowID, int colID, byte[] pixelData, int offset)
        {
            // Inverse of data_GetPixelData: the 18 bytes at pixelData[offset] overwrite that
            // pixel's slot in src. A get, edit and set round trip therefore changes only that
            // pixel.
            if (src == null || pixelData == null)
                return false;

            if (offset < 0)
                return false;
            int off;
            off = (rowID * width + colID) * 18;
            System.Array.Copy(pixelData, offset, src, off, 18);
            return true;
        }

        // 从（整屏 module cabinet）源文件中摘取出来一个 校正数组 也就是摘取2*2的Pixel阵列的所有数据。
        public bool data_GetModuleData(byte[] src, int width, int height, int moduleWidth, int moduleHeight, int rowID, int colID, byte[] data, int offset)
        {
            // The screen must divide exactly into modules. A moduleWidth or moduleHeight of 0 gets
            // past the size test and throws DivideByZeroException on the modulo.
            if (moduleWidth > width || width % moduleWidth != 0)
                return false;
            if (moduleHeight > height || height % moduleHeight != 0)
                return false;
            if (offset < 0)
                return false;

            int moduleRows, moduleCols; // moudle阵列
            moduleRows = height / moduleHeight;
            moduleCols = width / moduleWidth;
            // Module indexes are zero-based: rowID runs from 0 to height/moduleHeight-1 and colID
            // from 0 to width/moduleWidth-1. Any other value returns false with data untouched.
            if (rowID < 0 || rowID > moduleRows - 1) return false;
            if (colID < 0 || colID > moduleCols - 1) return false;

            int nRowLen; // src中一行数据的长度
            nRowLen = moduleWidth * 18;
            int i;
            int nOffDest, nOffSrc;
            // The module is copied one pixel line at a time because its lines are not contiguous
            // in src. In data the lines are packed back to back, moduleWidth*18 bytes apart.
            for (i = 0; i < moduleHeight; i++)
            {
                // Source offset example: width 8, module 4x2, module (1,1), line i=0. This gives
                // (1*2+0)*144 + 1*72 = 360.
                nOffSrc = (rowID * moduleHeight + i) * (width * 18) + colID * nRowLen;
                nOffDest = i * nRowLen;
                System.Array.Copy(src, nOffSrc, data, offset + nOffDest, nRowLen);
            }
            return true;
        }

        // 跟上面函数对应 把数据存回到 某个特定的 Module 矩阵 
        public bool data_SetModuleData(byte[] src, int width, int height, int moduleWidth, int moduleHeight, int rowID, int colID, byte[] data, int offset)
        {
            // Uses the same checks as data_GetModuleData, so the two methods accept exactly the
            // same arguments.
            if (moduleWidth > width || width % moduleWidth != 0)
                return false;
            if (moduleHeight > height || height % moduleHeight != 0)
                return false;
            if (offset < 0)
                return false;

            int moduleRows, moduleCols; // moudle阵列
            moduleRows = height / moduleHeight;
            moduleCols = width / moduleWidth;
            if (rowID < 0 || rowID > moduleRows - 1) return false;
            if (colID < 0 || colID > moduleCols - 1) return false;

            int nRowLen; // src中一行数据的长度
            nRowLen = moduleWidth * 18;
            int i;
            int nOffDest, nOffSrc;
            for (i = 0; i < moduleHeight; i++)
            {
                // Mirror of data_GetModuleData with source and destination swapped. Getting a
                // module and setting it back unchanged leaves src as it was.
                nOffSrc = i * nRowLen;
                nOffDest = (rowID * moduleHeight + i) * (width * 18) + colID * nRowLen;
                System.Array.Copy(data, offset + nOffSrc, src, nOffDest, nRowLen);
            }

            return true;
        }

        /// <summary>
        /// 得到源中对应区域数据 可以是module 或者 pixel 等等任意区域数据
        /// </summary>
        /// <param name="src"></param>
        /// <param name="srcWidth"></param>
        /// <param name="srcHeight"></param>
        /// <param name="subWidth"></param>
        /// <param name="subHeight"></param>
        /// <param name="offsetX">x,y是相对应</param>
        /// <param name="offsetY"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool data_GetSubRectData(byte[] src, int srcWidth, int srcHeight, int subWidth, int subHeight, int offsetX, int offsetY, byte[] data, int offset)
        {
            // The rectangle must lie wholly inside the source. Sizes must be positive and the
            // origin non-negative. offset in data is not checked.
            if (srcWidth <= 0 || srcHeight <= 0 || subWidth <= 0 || subHeight <= 0 || offsetX < 0 || offsetY < 0)
                return false;
            if (offsetX > srcWidth - 1 || offsetY > srcHeight - 1)
                return false;
            if (offsetX + subWidth > srcWidth || offsetY + subHeight > srcHeight) return false;

            int i;
            int nOffDest, nOffSrc;
            int nLenSrc = srcWidth * 18;
            int nLenDest = subWidth * 18;
            for (i = 0; i < subHeight; i++)
            {
                // Each sub-row starts offsetX pixels into its source row. For example, srcWidth 8,
                // offsetY 2, offsetX 3 gives 2*144 + 54 = 342.
                nOffSrc = (offsetY + i) * nLenSrc;
                // Destination lines are packed subWidth*18 bytes apart, starting at offset.
                nOffDest = offset + i * nLenDest;
                System.Array.Copy(src, nOffSrc + offsetX * 18, data, nOffDest, nLenDest);
            }
            return true;
        }

        // 数据校正类函数：从Module级别调用 对Pixel级 进行校正操作 实现对响应的各种倍率的底层操作

        /// <summary>
        /// 某个函数：对一个整屏幕的数据（panel module or cabinet）一个 byte 数组（18*storageNumnHorz*storageNumVert）
        /// 传递进来 进行处理，处理完数据还利用一个传出参数传出去。
        /// 输入参数： 整屏数据（各种级别） 数组 
        /// 校正倍率数据：这个参数是一个 float 的数组，包含了9个float数据，分别对应 R1 R2 R3 .... B1 B2 B3
        /// 程序处理逻辑：根据传递进来的整屏原始数据，校正倍率（小数）数据，将原始数据每个点的9部分数据，分别乘以对应的小数校正倍率 完成处理工作。
        /// 输出参数：处理之后的校正数据（byte数组）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coeff"></param>
        public bool data_TakeCoeff(byte[] src, int offset, int width, int height, float[] coeff)
        {
            // Works in place on src. Every one of the 9 big-endian 16-bit values of every pixel is
            // scaled by coeff[i] through MultiplayCoeff. A null coeff throws rather than returning
            // false.
            if (src == null) return false;
            if (width < 1 || height < 1) return false;
            if (coeff.Length != 9) return false;

            // One 18-byte scratch buffer is reused for every pixel.
            byte[] arrPixel = new byte[18];
            int nOff = 0;

            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    // Offsets are relative to offset, so the screen may sit anywhere inside a
                    // larger src array.
                    nOff = (row * width + col) * 18;
                    // 心路历程：为了进一步提高速度 直接操作内存，计算这个点的绝对偏移，然后从大的数组里拷贝 18个byte到另一个数组，然后进行处理，再回写。
                    System.Array.Copy(src, offset + nOff, arrPixel, 0, 18);
                    // 处理每个点对应的校正倍率小数 即 RGB点对应的9个数据，每个内部有两个byte组成 
                    // 依次处理序号0 2 4 6 8 10 12 14 16 并每次乘以9份 coeff数组对应倍率。
                    for (int i = 0; i < 9; i++)
                    {
                        // Value i sits at bytes 2i and 2i+1 and is scaled by coeff[i]. A
                        // coefficient of exactly 1 leaves the value unchanged, because the product
                        // is already a whole number.
                        MultiplayCoeff(ref arrPixel, 2 * i, coeff[i]);
                    }
                    // 转变回来文件数据放回处理
                    System.Array.Copy(arrPixel, 0, src, offset + nOff, 18);
                }
            }
            return true;
        }

        /// <summary>
        /// 某个函数：对一个整屏幕的数据（panel module or cabinet）一个 byte 数组（18*storageNumnHorz*storageNumVert）
        /// 传递进来 进行处理，处理完数据还利用一个传出参数传出去。
        /// 输入参数： 整屏数据（各种级别） 数组 
        /// 校正倍率数据：这个参数是一个 float 的数组，包含了9个float数据，分别对应 R1 R2 R3 .... B1 B2 B3
        /// 新增参数：用来接受划分出来的区域（矩形）的行列边界。（INT[]{hbegin,hend} ,int[]{vbegin,vend}）
        /// 程序处理逻辑：根据传递进来的整屏原始数据，校正倍率（小数）数据，将原始数据每个点的9部分数据，分别乘以对应的小数校正倍率
        ///  针对新增的矩形区域再进行处理。
        /// 输出参数：处理之后的校正数据（byte数组）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coeff"></param>
        public bool data_TakeCoeff_Region(byte[] src, int offset, int width, int height, float[] coeff, int[] rowsEdge, int[] colsEdge)
        {
            // Works like data_TakeCoeff but only on rows rowsEdge[0] to rowsEdge[1] and columns
            // colsEdge[0] to colsEdge[1], both ends inclusive. For example, rowsEdge {1,2} with
            // colsEdge {0,0} scales only pixels (1,0) and (2,0). Edges outside the screen simply
            // match nothing.
            if (src == null) return false;
            if (width < 1 || height < 1) return false;
            if (coeff.Length != 9) return false;
            // Reversed edges return false. Equal edges select a single row or column.
            if (rowsEdge[1] < rowsEdge[0]) return false;
            if (colsEdge[1] < colsEdge[0]) return false;

            byte[] arrPixel = new byte[18];
            int nOff = 0;

            for (int row = 0; row < height; row++)
            {
                if (row < rowsEdge[0] || row > rowsEdge[1]) continue;
                for (int col = 0; col < width; col++)
                {
                    if (col < colsEdge[0] || col > colsEdge[1]) continue; // 只有在区域范围内才进行如下处理 其他的跳过去
                    nOff = (row * width + col) * 18;
                    System.Array.Copy(src, offset + nOff, arrPixel, 0, 18);
                    for (int i = 0; i < 9; i++)
                    {
                        MultiplayCoeff(ref arrPixel, 2 * i, coeff[i]);
                    }
                    System.Array.Copy(arrPixel, 0, src, offset + nOff, 18);
                }
            }
            return true;
        }

        /// <summary>
        /// Scales the big-endian 16-bit value at dat[offset]. The result is clamped to 0..65535,
        /// then rounded. For example, 0x1000 (4096) * 1.5 = 6144, which is stored as 0x18 0x00.
        /// 40000 * 2 is clamped to 0xFFFF.
        /// </summary>
        private void MultiplayCoeff(ref byte[] dat, int offset, float val)
        {
            ushort num = (ushort)(((dat[offset] << 8) | dat[offset + 1]));
            float value = num * val;  // 乘以上系数

            // Clamping happens before the cast, so an out-of-range product saturates instead of
            // wrapping.
            if (value > 0xffff) value = 0xffff;  // 限幅
            if (value < 0) value = 0;
            // Math.Round rounds halves to the even neighbour, so 5 * 0.5 = 2.5 stores 2, and 3 *
            // 0.5 = 1.5 also stores 2.
            ushort resultValue = (ushort)Math.Round(value);

            // The result is written back big-endian, in the same order it was read.
            dat[offset] = (byte)(resultValue >> 8);
            dat[offset + 1] = (byte)(resultValue & 0xff);

        }
        /// <summary>
        /// 对整模组的某个（rowID,colID）区域进行 校正
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="moduleWidth"></param>
        /// <param name="moduleHeight"></param>
        /// <param name="rowID"></param>
        /// <param name="colID"></param>
        /// <param name="coeff"> 校正系数 9个数据</param>
        public void data_ModuleTakeCoeff(byte[] src, int width, int height, int moduleWidth, int moduleHeight, int rowID, int colID, float[] coeff)
        {
            // Copies the module into a packed buffer, scales that buffer, then copies it back. The
            // helpers' return values are not checked. For an invalid module position the buffer
            // stays zero, scaling zeros gives zeros, and data_SetModuleData refuses the same
            // position, so src is left unchanged.
            byte[] arrModule = new byte[moduleWidth * moduleHeight * 18];
            data_GetModuleData(src, width, height, moduleWidth, moduleHeight, rowID, colID, arrModule, 0);
            data_TakeCoeff(arrModule, 0, moduleWidth, moduleHeight, coeff);
            data_SetModuleData(src, width, height, moduleWidth, moduleHeight, rowID, colID, arrModule, 0);
        }
        /// <summary>
        /// 对整柜体进行校正 直接调用上面的函数即可
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coeff"></param>
        public void data_CabinetTakeCoeff(byte[] src, int width, int height, float[] coeff)
        {
            // Scales the whole buffer starting from offset 0.
            data_TakeCoeff(src, 0, width, height, coeff);
        }

        // 格式转换：对不同格式分别调用/本地 进行格式转换

        // 文件的内部格式转换函数 分为7-6格式转换和 再分别细分几种具体的文件格式转换

        /// 7-6格式的文件转化为6-6格式的文件
        public bool TranslateDat2zdat(string szSrc, int width, int height, string szTarget, int nMode = 0)
        {
            // Converts a raw or framed file of 18 bytes per pixel into a file of 16 bytes per
            // pixel. The input layout is chosen by length, and a framed input has its headers and
            // checksums stripped without checking them.
            byte[] pDstBuf = new byte[width * height * 18];
            int size = 0;

            FileStream fs_read = null;
            try
            {
                fs_read = new FileStream(szSrc, FileMode.Open, FileAccess.Read);
                // len1 is the framed length and len2 the raw length, the same lengths
                // analysis_IsAllDataFile and analysis_IsOriginDataFile test.
                int len1 = (width * 18 + 10) * height;
                int len2 = width * height * 18;
                if (fs_read.Length == len1)
                {
                    byte[] pSrcBuf = new byte[len1];
                    size = fs_read.Read(pSrcBuf, 0, len1);

                    for (int row = 0; row < height; row++)
                    {
                        // Each framed row is srcLen bytes long, and its payload starts 9 bytes in.
                        int srcLen = width * 18 + 10;
                        int dstlen = width * 18;

                        // 拷贝数据 
                        System.Array.Copy(pSrcBuf, row * srcLen + 9, pDstBuf, row * dstlen, dstlen);
                    }
                }
                else if (fs_read.Length == len2)
                {
                    size = fs_read.Read(pDstBuf, 0, len2);
                }
                else
                {
                    fs_read.Close();
                    pDstBuf = null;
                    return false;
                }
            }
            catch
            {
                // A failure while opening or reading returns false before the target is touched.
                pDstBuf = null;
                return false; // sth wrong;
            }
            fs_read.Close();

            // The output holds 16 bytes per pixel.
            byte[] result = new byte[width * height * 16];
            int offset = 0;
            byte[] temparr = new byte[18];
            byte[] arrtowrite = new byte[16];

            // nMode raises the shift: nMode 1 keeps bits 6 to 13 with mask 0x3FC0.
            // TranslatezData2dat must be given the same nMode to shift the bytes back.
            int ncShift = 5;
            ncShift += nMode;

            // Mask of the 8 kept bits. With nMode 0 it is 255<<5 = 0x1FE0.
            ushort nBlueShift = (ushort)(255 << ncShift);
            for (int pixel = 0; pixel < width * height; pixel++)
            {
                offset = 0;
                System.Array.Copy(pDstBuf, pixel * 18, temparr, 0, 18);

                // 初始化为 0
                for (int i = 0; i < 16; i++)
                {
                    // The buffer is cleared for every pixel, so the four bytes no value fills stay
                    // zero.
                    arrtowrite[i] = 0; // 保证每次起始清空这个数组
                }

                for (int i = 0; i < 9; i++)
                {
                    // Value i is read big-endian from bytes 2i and 2i+1.
                    ushort darkNum = (ushort)((temparr[2 * i] << 8) | temparr[2 * i + 1]);
                    // Keeps bits ncShift..ncShift+7. For example, with shift 5, 2624 (0x0A40)
                    // gives 0x0A40 >> 5 = 82. Bits below the shift and above the kept 8 are
                    // dropped.
                    byte move8Value = (byte)((darkNum & nBlueShift) >> ncShift);
                    // Values 0, 4 and 8 are copied whole as two bytes. The other six keep only
                    // their shifted 8-bit slice.
                    if (i == 0)// R1 跳过
                    {

                        arrtowrite[offset] = temparr[2 * i];
                        arrtowrite[offset + 1] = temparr[2 * i + 1];
                        offset += 2;
                        continue;
                    }
                    else if (i == 4) // G2
                    {
                        arrtowrite[offset] = temparr[2 * i];
                        arrtowrite[offset + 1] = temparr[2 * i + 1];
                        offset += 2;
                        continue;
                    }
                    else if (i == 8) // B3
                    {
                        arrtowrite[offset] = temparr[2 * i];
                        arrtowrite[offset + 1] = temparr[2 * i + 1];
                        offset += 2;
                        continue;
                    }
                    else
                    {
                        // Output layout per pixel: [0,1] value0, [2..4] values 1-3, [5,6] value4,
                        // [7..9] values 5-7, [10,11] value8. Bytes 12..15 stay zero.
                        arrtowrite[offset] = move8Value;
                        offset++;
                    }
                }
                // 得出结果数组 往DstBuf里面倒
                System.Array.Copy(arrtowrite, 0, result, pixel * 16, 16);
            }
            //写入文件
            FileStream fs = null;
            try
            {
                // FileMode.Create overwrites any existing target, and a failure here returns
                // false.
                fs = new FileStream(szTarget, FileMode.Create, FileAccess.Write);
                fs.Write(result, 0, result.Length);
            }
            catch
            {
                result = null;
                return false;
            }
            fs.Flush();
            fs.Close();
            result = null;
            return true;
        }

        /// <summary>
        /// High byte of a 16-bit value: 0x1234 gives 0x12.
        /// </summary>
        private byte HiByte(ushort val)
        {
            return (byte)((val >> 8) & 0xff);

        }
        /// <summary>
        /// Low byte of a 16-bit value: 0x1234 gives 0x34.
        /// </summary>
        private byte LoByte(ushort val)
        {
            return (byte)((val) & 0xff);
        }
        /// <summary>
        /// Takes the low byte first, so MAKEWORD(0x34, 0x12) is 0x1234. Callers reading big-endian
        /// data therefore pass the second byte first.
        /// </summary>
        private ushort MAKEWORD(byte Lo, byte Hi)
        {
            ushort result = (ushort)((Hi << 8) | Lo);
            return result;
        }

        // 将6-6格式转换为 7-6格式
        public bool TranslatezData2dat(string szSrc, int width, int height, string szTarget, int nMode = 0)
        {
            // Reverses TranslateDat2zdat: each packed 16-byte pixel is expanded to 18 bytes, and
            // the result is written as a framed file.
            byte[] pSrcBuf = new byte[width * height * 16];

            int len = width * height * 16;
            FileStream fs_read = null;
            try
            {
                fs_read = new FileStream(szSrc, FileMode.Open, FileAccess.Read);
                // Only a file of exactly width*height*16 bytes is accepted.
                if (len != fs_read.Length)
                {
                    fs_read.Close();
                    return false;
                }
                fs_read.Read(pSrcBuf, 0, len);
            }
            catch
            {
                pSrcBuf = null;
                return false; // sth wrong;
            }
            fs_read.Close();

            // 在pSrcBuf写完数据之后 从pSrcBuf中提取数据 转化为expo数据
            int data_len = width * height * 18;
            byte[] pDstBuf = new byte[data_len];
            int size = width * height;
            byte[] tmpTrans = new byte[16];
            ushort usTrans = 0;
            // The shift must equal the one used when packing. With nMode 0, a stored byte of 82
            // becomes 82 << 5 = 2624.
            int ncShift = 5; // 小位移 检验过没有问题 小信号 大位移 检查上述代码即可
            ncShift += nMode;
            for (int makeup = 0; makeup < size; makeup++)
            {
                System.Array.Copy(pSrcBuf, makeup * 16, tmpTrans, 0, 16);

                // Packed bytes 0 and 1 are value 0, copied whole.
                pDstBuf[makeup * 18] = tmpTrans[0];
                pDstBuf[makeup * 18 + 1] = tmpTrans[1];

                // R3
                usTrans = (ushort)(((ushort)tmpTrans[2]) << ncShift);
                // The slice comes back shifted into place with its low bits set to zero. A value
                // of 2625, packed as 82, therefore returns as 2624. With shift 5, values from 8192
                // up lose their top bits, so 8192 packs to 0 and returns as 0.
                pDstBuf[makeup * 18 + 2] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 3] = LoByte(usTrans);

                // R5
                usTrans = (ushort)(((ushort)tmpTrans[3]) << ncShift);
                pDstBuf[makeup * 18 + 4] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 5] = LoByte(usTrans);

                // R7
                usTrans = (ushort)(((ushort)tmpTrans[4]) << ncShift);
                pDstBuf[makeup * 18 + 6] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 7] = LoByte(usTrans);

                // Packed bytes 5 and 6 are value 4, copied whole.
                pDstBuf[makeup * 18 + 8] = tmpTrans[5];
                pDstBuf[makeup * 18 + 9] = tmpTrans[6];

                // G4
                usTrans = (ushort)(((ushort)tmpTrans[7]) << ncShift);
                pDstBuf[makeup * 18 + 10] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 11] = LoByte(usTrans);

                // G6
                usTrans = (ushort)(((ushort)tmpTrans[8]) << ncShift);
                pDstBuf[makeup * 18 + 12] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 13] = LoByte(usTrans);

                // G8
                usTrans = (ushort)(((ushort)tmpTrans[9]) << ncShift);
                pDstBuf[makeup * 18 + 14] = HiByte(usTrans);
                pDstBuf[makeup * 18 + 15] = LoByte(usTrans);

                // Packed bytes 10 and 11 are value 8. Bytes 12 to 15 are not read.
                pDstBuf[makeup * 18 + 16] = tmpTrans[10];
                pDstBuf[makeup * 18 + 17] = tmpTrans[11];
            }

            // Style 0 writes the framed layout.
            return this.data_WriteCalibrationFile(szTarget, pDstBuf, 0, width, height, 0);
        }

        // 平均数相关 计算某个源数据（module class cabinet）的平均数
        public void GetAvgCoeff(byte[] src, int ModulePixelWidth, int ModulePixelHeight, int ModuleNumWidth, int ModuleNumHeight, ushort[] data, bool bExceptEdge = false)
        {
            // Sums each of the nine values over all counted pixels in ulong totals, then divides
            // each total by the number of counted pixels. data needs room for nine results.
            ulong[] result = new ulong[9];
            int width = ModulePixelWidth * ModuleNumWidth;
            int height = ModulePixelHeight * ModuleNumHeight;
            // Each module contributes two edge columns and two edge rows.
            int nColNum = ModuleNumWidth * 2;
            int nRowNum = ModuleNumHeight * 2;
            //边界
            int[] arrColNode = new int[nColNum];

            for (int i = 0; i < ModuleNumWidth; i++)
            {
                // Edge columns of module i are its first and last pixel columns. For 2 modules 4
                // wide these are 0, 3, 4 and 7.
                arrColNode[2 * i] = ModulePixelWidth * i;
                arrColNode[2 * i + 1] = ModulePixelWidth * (i + 1) - 1;
            }

            int[] arrRowNode = new int[nRowNum];

            for (int i = 0; i < ModuleNumHeight; i++)
            {
                arrRowNode[2 * i] = ModulePixelHeight * i;
                arrRowNode[2 * i + 1] = ModulePixelHeight * (i + 1) - 1;
            }

            bool IsRowEdge = true;
            uint nNums = 0;
            for (int row = 0; row < height; row++)
            {
                // With bExceptEdge, a row that is the first or last row of any module is skipped
                // whole, and within the remaining rows the edge columns are skipped. Example:
                // modules 4x4, two across and one down, give an 8x4 screen. Rows 0 and 3 and
                // columns 0, 3, 4 and 7 are skipped, leaving 2 * 4 = 8 counted pixels.
                if (bExceptEdge == true)
                {
                    IsRowEdge = false;
                    for (int i = 0; i < nRowNum; i++)
                    {
                        if (row == arrRowNode[i])
                        {
                            IsRowEdge = true;
                            break;
                        }
                    }

                    if (IsRowEdge == true) continue;
                }

                for (int col = 0; col < width; col++)
                {
                    //跳过边界
                    bool IsColEdge = true;
                    if (bExceptEdge == true)
                    {
                        IsColEdge = false;
                        for (int i = 0; i < nColNum; i++)
                        {
                            if (col == arrColNode[i])
                            {
                                IsColEdge = true;
                                break;
                            }
                        }

                        if (IsColEdge == true) continue;
                    }
                    // nNums counts only the pixels that reach the sums, so the mean divides by the
                    // right number.
                    nNums++;
                    int offset = (row * width + col) * 18;
                    for (uint i = 0; i < 9; i++)
                    {
                        // MAKEWORD takes (low, high), so the bytes are passed swapped to read the
                        // stored big-endian value.
                        result[i] = result[i] + MAKEWORD(src[offset + 2 * i + 1], src[offset + 2 * i]);
                    }
                }
            }

            for (uint i = 0; i < 9; i++)
            {
                // Integer division truncates. If no pixel was counted (nNums 0, for example with
                // bExceptEdge and modules at most 2 pixels wide or high), this division throws.
                ulong tmp = result[i] / nNums;
                // The mean of 16-bit values cannot exceed 65535, so the cast keeps it whole.
                data[i] = (ushort)tmp;
            }
            return;
        }

        //读取文件上面的索引数据 判断是否在矩形内部或者其他 ModulePixelWidth宽度方向的单个模组像素个数，ModulePixelHeight高度方向的单个模组像素个数
        public bool data_GetAvgCoeff(string path, int width, int height, ushort[] data)
        {
            // Treats the whole screen as one module with edges included, so the result is the
            // plain mean over every pixel.
            byte[] arrBuf = new byte[width * height * 18];

            if (!this.data_GetCalibrationData(path, width, height, arrBuf, 0))
            {
                return false;
            }

            this.GetAvgCoeff(arrBuf, width, height, 1, 1, data);
            return true;
        }

        /// <summary>
        /// 获取平均数(模组支持除边界点点相连以外的获得平均值)
        /// </summary>
        /// <param name="path"></param>
        /// <param name="ModulePixelWidth">模组宽度Pixel</param>
        /// <param name="ModulePixelHeight">模组高度Pixel</param>
        /// <param name="ModuleNumWidth">模组Pixel宽度方向个数</param>
        /// <param name="ModuleNumHeight">模组Pixel高度方向的个数</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool data_GetAvgCoeffExceptEdge(string path, int ModulePixelWidth, int ModulePixelHeight, int ModuleNumWidth, int ModuleNumHeight, ushort[] data)
        {

            // The screen size is the module size times the module count in each direction.
            int width = ModulePixelWidth * ModuleNumWidth;
            int height = ModulePixelHeight * ModuleNumHeight;
            byte[] arrBuf = new byte[width * height * 18];

            if (!this.data_GetCalibrationData(path, width, height, arrBuf, 0))
            {
                return false;
            }

            this.GetAvgCoeff(arrBuf, ModulePixelWidth, ModulePixelHeight, ModuleNumWidth, ModuleNumHeight, data, true);
            return true;
        }

        /// <summary>
        /// 根据算出来的系数更换掉源文件的数据
        /// </summary>
        /// <param name="src"></param>
        /// <param name="output"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="arrAvg"></param>
        /// <param name="arrNew"></param>
        /// <returns></returns>
        public bool data_TransformCalibrationFileByCoeff(string src, string output, int width, int height, ushort[] arrAvg, ushort[] arrNew)
        {
            // Loads src in either layout, scales value i of every pixel by arrNew[i]/arrAvg[i],
            // and writes output in the layout src used. Example: an average of 2000 and a target
            // of 1800 give 0.9, so a stored 2000 becomes 1800.
            byte[] buf = new byte[width * height * 18];
            if (!this.data_GetCalibrationData(src, width, height, buf, 0))
            {
                return false;
            }
            // 写入系数 前两个为 绿 第三个为蓝  打平算法
            float[] arrCoeff = new float[9];
            this.data_Compare9Values(arrAvg, arrNew, arrCoeff);
            this.data_TakeCoeff(buf, 0, width, height, arrCoeff);

            // 查看源文件是否是上级文件 有就还回上级文件 没有保存到一级文件
            int nStyle = 1;
            // This second length test repeats the one made while loading, so it picks the same
            // format the data was read from.
            if (this.analysis_IsOriginDataFile(src, width, height))
                nStyle = 1;
            else
                nStyle = 0;

            return this.data_WriteCalibrationFile(output, buf, 0, width, height, nStyle);
        }

        // 获取9个比值 这样称呼这个函数：系数算法核心函数
        // 依靠的原则是算出一个倍率数组 使得大数通过这个数字得到小数用这九个数组 
        public void data_Compare9Values(ushort[] arrAvg, ushort[] arrNew, float[] result)
        {
            // The division is in float, so a zero in arrAvg gives infinity or NaN rather than an
            // exception. All three arrays need at least nine entries.
            for (int i = 0; i < 9; i++)
            {
                result[i] = ((float)arrNew[i]) / arrAvg[i];
            }
        }
        //检查源文件是否是标准文件 如果不是 返回false
        public bool data_TransformCalibrationFileByCoeff(
            string src, string output, int width, int height, float[] coeff)
        {
            // Follows the same steps as the overload above, but takes the nine coefficients
            // directly.
            byte[] data = new byte[width * height * 18];
            if (!this.data_GetCalibrationData(src, width, height, data, 0))
            {
                return false; //文件不合法
            }
            this.data_TakeCoeff(data, 0, width, height, coeff);
            // 查看源文件是否是上级文件 有就还回上级文件 没有保存到一级文件
            int nStyle = 1;
            if (this.analysis_IsOriginDataFile(src, width, height))
                nStyle = 1;
            else
                nStyle = 0;

            return this.data_WriteCalibrationFile(output, data, 0, width, height, nStyle);
        }

        // 制备系数文件(输入文件夹名 输出九个源txt文件 R1 R2 R3 G1 G2 G3 B1 B2 B3)
        public bool data_MakeFactorTextFiles(string folderPath, int width, int height)
        {
            // Writes nine tab-separated grids, R1.txt to B3.txt. Each grid has height lines of
            // width values, all equal to 1, a neutral factor for every pixel; width 3 gives lines
            // of 1, tab, 1, tab, 1. Existing files with those names are overwritten.
            if (folderPath == "")
                return false;

            // Trailing backslashes are trimmed before the folder check. A null folderPath passes
            // the empty test and throws here, outside the try.
            folderPath = folderPath.TrimEnd('\\');
            if (!Directory.Exists(folderPath))
                return false;

            string[] arrNames = new string[9] { "R1", "R2", "R3", "G1", "G2", "G3", "B1", "B2", "B3" };
            string tmpname = "";

            // Writers are collected as they open, so the finally block closes every writer that
            // was opened, even when a later open fails.
            List<StreamWriter> list = new List<StreamWriter>();
            try
            {
                // create file
                for (int i = 0; i < 9; i++)
                {
                    tmpname = Path.Combine(folderPath, arrNames[i] + ".txt");
                    list.Add(new StreamWriter(tmpname, false, Encoding.UTF8));
                }

                // format :uniform illumination correction factor 
                string strTmp = "";
                for (int row = 0; row < height; row++)
                {
                    strTmp = "";
                    for (int col = 0; col < width; col++)
                    {
                        // There is no tab after the last column, so each line splits into exactly
                        // width fields, which data_ReadCoeffFileToBuf requires.
                        strTmp += "1" + ((col == width - 1) ? "" : "\t");
                    }
                    for (int i = 0; i < 9; i++)
                    {
                        list[i].WriteLine(strTmp);
                    }
                }
                // flush files
                for (int i = 0; i < 9; i++)
                {
                    list[i].Flush();
                }
                // Returning here still runs the finally block, which closes all nine files.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // close files
                foreach (StreamWriter writer in list)
                {
                    writer.Close();
                }
                list.Clear();
            }
        }

        // 读取单个 txt 文件到一个数组中 : 前期处理最初计算系数文件
        public bool data_ReadCoeffFileToBuf(string path, int width, int height, float[] dst)
        {
            // Reads one grid in the format data_MakeFactorTextFiles writes and stores its
            // width*height values row-major in dst.
            if (!File.Exists(path)) return false;

            int nTotalcout = width * height;
            float[] buf = new float[nTotalcout];

            try
            {
                int count = 0;
                using (TextReader reader = new StreamReader(path, Encoding.UTF8))
                {
                    string s = null;
                    while ((s = reader.ReadLine()) != null)
                    {
                        s = s.Trim();
                        // Blank lines are ignored. A line whose count of tab-separated fields
                        // differs from width is skipped without error.
                        if (s == "") continue;
                        string[] arr = s.Split('\t');
                        if (arr.Length != width) continue;

                        foreach (string str in arr)
                        {
                            // float.Parse follows the current culture's number format, and a
                            // malformed field throws into the catch. More than width*height values
                            // push the buffer index past its end, which the catch also turns into
                            // false.
                            buf[count++] = float.Parse(str);

                            // 位置过 缓冲区溢出
                            if (count > nTotalcout)
                            {
                                return false;
                            }
                        }
                    }

                    // 最后处理代码执行之后 如果出现数据不足
                    if (count != nTotalcout)
                    {
                        // Too few values also return false.
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            // 填充回去
            System.Array.Copy(buf, dst, nTotalcout);
            return true;
        }


        // 针对每个点 进行校正系数
        public bool data_TakeCoeffForPixels(byte[] src, int offset, int width, int height, float[][] arrCoeff)
        {
            // arrCoeff is indexed by value, then by pixel: arrCoeff[i][row*width+col] scales value
            // i of that pixel. Each arrCoeff[i] must hold width*height factors.
            float[] arrCoeffPixel = new float[9];
            byte[] arrPixel = new byte[18];

            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    int pixelID = row * width + col;
                    //具体将调整系数拿出来 如果每个点系数为都为1 跳过这个点
                    int noCoeff = 0;
                    for (int i = 0; i < 9; i++)
                    {
                        float[] arr = arrCoeff[i];
                        arrCoeffPixel[i] = arr[row * width + col];
                        // The comparison with 1 is exact. A pixel whose nine factors are all 1 is
                        // skipped without being read, and single factors of 1 are skipped in the
                        // scaling loop.
                        if (arrCoeffPixel[i] == 1) noCoeff++;
                    }

                    if (noCoeff == 9) continue;

                    // The pixel is read and written back through data_GetPixelData and
                    // data_SetPixelData, which place it at (row*width+col)*18 in src.
                    this.data_GetPixelData(src, width, height, row, col, arrPixel, 0);

                    for (int i = 0; i < 9; i++)
                    {
                        if (arrCoeffPixel[i] == 1) continue;
                        this.MultiplayCoeff(ref arrPixel, 2 * i, arrCoeffPixel[i]); //执行计算函数 校正 
                    }

                    this.data_SetPixelData(src, width, height, row, col, arrPixel, 0);
                }
            }

            return true;
        }

        // 生产标准数据文件(亮度数据是统一的 参考EXPO格式)
        public bool data_MakeFileUseCoeff(string path, int width, int height, ushort[] arrCoeff, int style = 0)
        {
            // Builds a screen in which every pixel carries the same nine values, then writes it
            // with data_WriteCalibrationFile, where style 0 is framed and style 1 is raw.
            byte[] buf = new byte[width * height * 18];
            byte[] temp = new byte[18]; // storage one pixel data
            for (int i = 0; i < 9; i++)
            {
                // The values are stored big-endian, the order the rest of the class reads.
                temp[2 * i] = this.HiByte(arrCoeff[i]);
                temp[2 * i + 1] = this.LoByte(arrCoeff[i]);
            }

            int len = width * height;
            for (int i = 0; i < len; i++)
            {
                System.Array.Copy(temp, 0, buf, 18 * i, 18);
            }

            return this.data_WriteCalibrationFile(path, buf, 0, width, height, style);
        }

        // 计算函数 相除（ushort / ushort） 结果是小数浮点型
        public bool data_MatrixDivide(ushort[] arrA, ushort[] arrB, float[] arrResult)
        {
            // All three arrays must have the same length, or false is returned before anything is
            // written. The division is in float, so a zero divisor gives infinity or NaN instead
            // of throwing.
            int len = arrA.Length;
            if (len != arrB.Length) return false;
            if (len != arrResult.Length) return false;

            for (int i = 0; i < len; i++)
            {
                arrResult[i] = ((float)arrA[i]) / arrB[i];
            }
            return true;
        }
        public bool data_MatrixDivide(float[] arrA, float[] arrB, float[] arrResult)
        {
            // Uses the same length rule as the overload above.
            int len = arrA.Length;
            if (len != arrB.Length) return false;
            if (len != arrResult.Length) return false;

            for (int i = 0; i < len; i++)
            {
                arrResult[i] = arrA[i] / arrB[i];
            }
            return true;
        }
        /// <summary>
        /// Rounds to the nearest integer and clamps only at the top, so negative quotients are cast
        /// unclamped.
        /// </summary>
        public bool data_MatrixDivide(ushort[] arrA, float[] arrB, ushort[] arrResult)
        {
            int len = arrA.Length;
            if (len != arrB.Length) return false;
            if (len != arrResult.Length) return false;

            for (int i = 0; i < len; i++)
            {
                // Example: 1000 / 0.8 gives 1250. Halves round to even.
                float tmp = arrA[i] / ((float)arrB[i]);
                tmp = (float)Math.Round((double)tmp);
                if (tmp > 65535) tmp = 65535;
                arrResult[i] = (ushort)tmp;
            }
            return true;
        }
        // 计算函数 相乘 abByte(ushort) * abCoeff(float) ---ushort
        public bool data_MatrixMultiply(ushort[] arrA, float[] arrB, ushort[] arrResult)
        {
            // Multiplies element by element, rounds halves to even and caps the result at 65535.
            // For example, 1000 * 1.25 gives 1250, and 60000 * 1.2 gives 72000, which is stored as
            // 65535.
            int len = arrA.Length;
            if (len != arrB.Length) return false;
            if (len != arrResult.Length) return false;

            for (int i = 0; i < len; i++)
            {
                float tmp = arrA[i] * ((float)arrB[i]);
                tmp = (float)Math.Round((double)tmp);
                if (tmp > 65535) tmp = 65535;
                arrResult[i] = (ushort)tmp;
            }
            return true;
        }

        // 将整柜体src数据除以到二维数组对应数组中
        public bool data_DivideToFactorArray(byte[] src, int offset, int width, int height, ushort[][] arrVal)
        {
            // Splits interleaved pixel data into nine planes: arrVal[i][p] receives value i of
            // pixel p, read big-endian, so bytes 0x12 and 0x34 give 0x1234. Each arrVal[i] must
            // hold width*height entries.
            int nLen = width * height;
            ushort val = 0;

            for (int pixels = 0; pixels < nLen; pixels++)
            {
                for (int i = 0; i < 9; i++)
                {
                    val = this.MAKEWORD(src[offset + pixels * 18 + 2 * i + 1], src[offset + pixels * 18 + 2 * i]);
                    ushort[] arr = arrVal[i];
                    arr[pixels] = val;
                }
            }

            return true;
        }

        public bool data_MergeFactorArray(byte[] dst, int offset, int width, int height, float[][] arrVal)
        {
            return true;
        }

        // 计算更准确的本底亮度 算平均
        public bool data_GetAvr_array(ushort[][] srcGroupData, int Nums, int width, int height, ushort[] avr_array)
        {
            // With Nums 1 the first array is copied unchanged. Otherwise each position becomes the
            // mean across the first Nums arrays.
            if (Nums == 1)
            {
                System.Array.Copy(srcGroupData[0], avr_array, width * height);
                return true;
            }

            int Count = width * height;
            // ulong totals keep the sum of many 16-bit values from overflowing.
            ulong[] tmpData = new ulong[Count];
            for (int n = 0; n < Nums; n++)
            {
                ushort[] arr = srcGroupData[n];
                for (int i = 0; i < Count; i++)
                {
                    tmpData[i] += arr[i];
                }
            }

            for (int i = 0; i < Count; i++)
            {
                double tmp = tmpData[i] / (double)Nums;
                // Halves round to even: a mean of 4.5 stores 4, and a mean of 5.5 stores 6.
                tmp = Math.Round(tmp);
                avr_array[i] = (ushort)tmp;
            }
            return true;
        }

        //校正算法：平均法--获得某个点的8个点的平均
        public float pixel_GetAroundAvr(float[] src, int rowID, int colID, int width, int height)
        {
            // Row and column offsets of the 3x3 block around (rowID, colID), centre included. The
            // loop drops the centre.
            int[] rows = new int[9] { rowID - 1, rowID - 1, rowID - 1, rowID, 
                rowID, rowID,  rowID + 1, rowID + 1, rowID + 1,};
            int[] cols = new int[9] { colID - 1, colID,  colID + 1,  colID - 1, 
                colID,  colID + 1, colID - 1, colID, colID + 1, };

            float result = 0;
            float number = 0;
            for (int i = 0; i < 9; i++)
            {
                // Neighbours outside the grid are skipped, so a corner averages 3 values, an edge
                // pixel 5 and an interior pixel 8.
                if (rows[i] < 0 || rows[i] > height - 1) continue; // 检查越界
                if (cols[i] < 0 || cols[i] > width - 1) continue;

                if (rowID == rows[i] && colID == cols[i]) continue; // 自己本身 不相加

                int index = rows[i] * width + cols[i];
                // src is a flat row-major grid, so the neighbour at (r, c) is at index r*width+c.
                result += src[index];
                number++;
            }

            // On a 1x1 grid no neighbour is counted, and the float division 0/0 gives NaN.
            float avr = result / number;
            return avr;
        }
        //校正算法：平均法--获得某个点的8个点的平均 主函数
        public void data_AvrDataProcess(float[] src, int width, int height)
        {
            // Averages are taken from an untouched copy, so each pixel uses its neighbours'
            // original values rather than values already replaced in this pass. Example: the 1x3
            // row 1, 4, 7 becomes 4, 4, 4. Reading from src directly would give 4, 5.5, 5.5.
            float[] orig = (float[])src.Clone();
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    int index = row * width + col;
                    src[index] = this.pixel_GetAroundAvr(orig, row, col, width, height);
                }
            }
        }

        // 这个是用来计算 对某个数组 计算的具体求平均值的函数 这个主要用来校正算法 亮度算法就是对数组求平均
        // 平均算法校正中调用了这个函数
        public ushort data_GetAvrValue(ushort[] src)
        {
            // Sums in ulong and rounds the mean half to even: values 1 and 2 give 1.5, stored as
            // 2.
            ushort result = 0;
            ulong cnt = 0;
            foreach (ushort num in src)
            {
                cnt += num;
            }
            double res = cnt / (double)src.Length;
            res = Math.Round(res);

            result = (ushort)res;
            return result;
        }

        // 根据一个校正系数 对某一个pixel 进行校正
        public void data_pixelTakeCoeff(byte[] src, int width, int height, int rowID, int colID, float coeff)
        {
            // A coefficient of exactly 1 returns at once without touching src.
            if (coeff == 1) return;
            byte[] temp = new byte[18];
            this.data_GetPixelData(src, width, height, rowID, colID, temp, 0);

            for (int i = 0; i < 9; i++)
            {
                // Reads value i big-endian, since MAKEWORD takes the low byte first.
                ushort val = MAKEWORD(temp[2 * i + 1], temp[2 * i]);
                float s = val * coeff;
                ushort tmp = 0;
                // Products above 65535 are capped at 65535. Other products are rounded half to
                // even.
                if (s > 65535)
                {
                    tmp = 65535;
                }
                else
                {
                    tmp = (ushort)Math.Round(s);
                }
                temp[2 * i] = this.HiByte(tmp);
                temp[2 * i + 1] = this.LoByte(tmp);
            }
            this.data_SetPixelData(src, width, height, rowID, colID, temp, 0);
        }
        // 根据一个校正系数 对模组的边缘进行校正
        public void data_EdgeTakeCoeff(byte[] src, int width, int height, float coeff)
        {
            // Top and bottom rows skip the corner columns, because the column loop below covers
            // them. For width and height of at least 2, each border pixel is scaled once.
            for (int col = 0; col < width; col++)
            {
                if (col == 0 || col == width - 1) continue;
                data_pixelTakeCoeff(src, width, height, 0, col, coeff);// top line
            }

            for (int col = 0; col < width; col++)
            {
                if (col == 0 || col == width - 1) continue;
                data_pixelTakeCoeff(src, width, height, height - 1, col, coeff);  // bot line
            }

            for (int row = 0; row < height; row++)
            {
                // Scales the left and right columns, corners included. With width 1 both calls hit
                // the same pixel, so it is scaled twice. With height 1 the top and bottom loops
                // both scale row 0.
                data_pixelTakeCoeff(src, width, height, row, 0, coeff);
                data_pixelTakeCoeff(src, width, height, row, width - 1, coeff);
            }
        }

        //Merge 模组到整柜体类型数据中
        public void data_MergeModulesToCabinet(float[][] src, int nModuleWidth, int nModuleHeight, int nModuleNumWidth, int nModuleNumHeight, float[] dst)
        {
            // src holds one array per module, in row-major module order. Each module holds
            // nModuleWidth*nModuleHeight values row-major, copied line by line into dst, whose
            // rows are nModuleWidth*nModuleNumWidth values wide.
            for (int row = 0; row < nModuleNumHeight; row++)
            {
                for (int col = 0; col < nModuleNumWidth; col++)
                {
                    float[] arrModuleData = src[row * nModuleNumWidth + col];
                    for (int i = 0; i < nModuleHeight; i++)
                    {
                        int offset = row * nModuleWidth * nModuleHeight * nModuleNumWidth;
                        offset += col * nModuleWidth;
                        offset += i * nModuleWidth * nModuleNumWidth;
                        System.Array.Copy(arrModuleData, i * nModuleWidth, dst, offset, nModuleWidth);
                    }
                }
            }
        }
        // 当源文件中 一个 Module中 2*2 个 Pixel 的数据摆放问题 需要进行数据交换
        public void data_ModuleDataExchange(byte[] src, int moduleWidth, int moduleHeight)
        {
            // Splits the module into four quadrants and swaps them diagonally: top-left with
            // bottom-right, and top-right with bottom-left. Each quadrant keeps its own pixel
            // order. The swap runs only when moduleHeight/2 is odd; otherwise src is left as it
            // is.
            int hNums = moduleWidth / 2;
            int vNums = moduleHeight / 2;
            int vNumsTmp = vNums;

            byte[] tempDatas1;
            byte[] tempDatas2;
            byte[] tempDatas3;
            byte[] tempDatas4;
            // Example, module 4x2: hNums is 2 and vNums is 1. Pixels (0,0) and (0,1) move to (1,2)
            // and (1,3), while (0,2) and (0,3) move to (1,0) and (1,1).
            if ((vNums % 2) != 0)
            {
                vNumsTmp = vNums + 1;
                tempDatas1 = new byte[hNums * vNums * 18];
                tempDatas2 = new byte[hNums * vNums * 18];
                tempDatas3 = new byte[hNums * vNumsTmp * 18];
                tempDatas4 = new byte[hNums * vNumsTmp * 18];

                // offsetTotal is the number of bytes in one module line.
                int offsetTotal = moduleWidth * 18;
                for (int i = 0; i < moduleHeight; i++)
                {
                    if (i < vNums)
                    {
                        System.Array.Copy(src, offsetTotal * i, tempDatas1, hNums * 18 * i, hNums * 18);
                        System.Array.Copy(src, offsetTotal * i + hNums * 18, tempDatas2, hNums * 18 * i, hNums * 18);
                    }
                    else
                    {
                        System.Array.Copy(src, offsetTotal * i, tempDatas3, hNums * 18 * (i - vNums), hNums * 18);
                        System.Array.Copy(src, offsetTotal * i + hNums * 18, tempDatas4, hNums * 18 * (i - vNums), hNums * 18);
                    }
                }

                // Every quadrant is copied out before any is written back. The swap works in
                // place, so no quadrant may be overwritten before it is saved.
                for (int i = 0; i < moduleHeight; i++)
                {
                    if (i < vNums)
                    {
                        System.Array.Copy(tempDatas1, hNums * 18 * i, src, offsetTotal * (i + vNums) + hNums * 18, hNums * 18);
                        System.Array.Copy(tempDatas2, hNums * 18 * i, src, offsetTotal * (i + vNums), hNums * 18);
                    }
                    else
                    {
                        System.Array.Copy(tempDatas3, hNums * 18 * (i - vNums), src, offsetTotal * (i - vNums) + hNums * 18, hNums * 18);
                        System.Array.Copy(tempDatas4, hNums * 18 * (i - vNums), src, offsetTotal * (i - vNums), hNums * 18);
                    }
                }
            }
        }

        // 提取源数据Cabinet格式中心的 walk 个数据 适用于自动校正边缘搜索算法
        public void data_GetCenterModuleData(byte[] src, int cbWidth, int cbHeight, int moduleWidth, int moduleHeight, byte[] module)
        {
            // Takes a moduleWidth by moduleHeight window centred in the cabinet, rearranges it
            // with data_ModuleDataExchange, and copies it into module. module must hold
            // moduleWidth*moduleHeight*18 bytes.
            int totalcount = moduleWidth * moduleHeight;
            byte[] buf = new byte[totalcount * 18];

            // Integer division puts an odd leftover on the far side. A cabinet 9 wide with a
            // window 4 wide gives startx 2, leaving 2 columns before the window and 3 after.
            int startx = (cbWidth - moduleWidth) / 2;
            int starty = (cbHeight - moduleHeight) / 2;

            // The return value is not checked. If the window does not fit, buf stays zero and
            // zeros are copied out.
            this.data_GetSubRectData(src, cbWidth, cbHeight, moduleWidth, moduleHeight, startx, starty, buf, 0);
            //处理显示位置
            this.data_ModuleDataExchange(buf, moduleWidth, moduleHeight);

            System.Array.Copy(buf, module, buf.Length);
        }
    }
}
