/*
 * Keeps a per-pixel correction table in a memory-mapped file of width × height records of 18 bytes
 * each, stored row by row. The constructor either creates the file, maps it and fills it with 255,
 * or maps an existing file, and IsFileReady reports whether that worked. Every read and write goes
 * through FileMap with the shared map handle and returns false while the file is not mapped.
 * CloseFile releases the handles, and Dispose or the finalizer reaches it through Dispose(bool).
 */
using System;

namespace CalibrationProcessLib
{
    public class operCorrectionFile : IDisposable
    {
        private bool IsDisposed = false;
        private IntPtr m_hMap = IntPtr.Zero;
        private IntPtr m_hFile = IntPtr.Zero;
        private UInt64 m_size = 960 * 540 * 18;
        private int m_nWidth = 960;
        private int m_nHeight = 540;
        private bool m_bFileAccess = false;
        public bool IsFileReady
        {
            get
            {
                return m_bFileAccess;
            }

        }

        public operCorrectionFile(string file, int width, int height, bool bCreate)
        {
            // The size is recomputed from the given dimensions, so the 960 × 540 field defaults
            // only apply until here; for example 960 × 540 × 18 gives 9,331,200 bytes.
            m_nWidth = width; m_nHeight = height; m_size = (UInt64)(width * height * 18);
            if (bCreate)
            {
                if (!FileMap.CreateLargeFile(file, m_size))
                {
                    m_bFileAccess = false;
                    return;
                }
                if(!FileMap.BeginWriteMapFile(file, out m_hFile, out m_hMap))
                {
                    m_bFileAccess = false;
                    return;
                }
                m_bFileAccess = true;
                // The whole file image is built in memory and written with one call, so memory use
                // equals the file size.
                byte[] buf = new byte[m_size];
                for(UInt64 i = 0; i < m_size; i++)
                {
                    buf[i] = 255;
                }
                if(!FileMap.WriteToMapFile(m_hMap,0, m_size,buf, 0))
                {
                    // If the fill fails, the handles are closed and zeroed here and access is
                    // turned off, so the object reports not ready.
                    FileMap.CloseFileAndMapHandle(m_hFile, m_hMap);
                    m_hFile = m_hMap = IntPtr.Zero;
                    m_bFileAccess = false;
                }
            }
            else
            {
                if (!FileMap.BeginWriteMapFile(file, out m_hFile, out m_hMap))
                {
                    m_bFileAccess = false;
                    return;
                }
                m_bFileAccess = true;
            }
        }
        ~operCorrectionFile()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }
        public void CloseFile()
        {
            // Guarded by the access flag, so a second call, or a call after a failed constructor,
            // does nothing.
            if (m_bFileAccess)
            {
                FileMap.CloseFileAndMapHandle(m_hFile, m_hMap);
                m_hMap = m_hFile = IntPtr.Zero;
                m_bFileAccess = false;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected void Dispose(bool Disposing)
        {
            {
                if (!IsDisposed)
                {
                    if (Disposing)
                    {
                        // free managed resources
                    }
                    // free native resources
                    CloseFile();
                }
                // Set after the first call so later Dispose calls skip CloseFile.
                IsDisposed = true;
            }
        }

        public bool WriteCorrection(byte[] src,int offset, UInt64 targetPos,int writeLen)
        {
            if (!m_bFileAccess)
                return false;
            if (src == null)
                return false;
            // targetPos is the byte position in the mapped file, while offset indexes into src.
            return FileMap.WriteToMapFile(m_hMap, targetPos, (UInt64)writeLen, src,offset);

        }
        public bool ReadCorrection(ref byte[] buf, int offset,UInt64 targetPos, int ReadLen)
        {
            if (!m_bFileAccess)
                return false;
            if (buf == null)
                return false;
            return FileMap.ReadFromMapFile(m_hMap, targetPos, (UInt64)ReadLen, ref buf, offset);

        }
        public bool ReadPixelCorrection(int nRow, int nCol, ref byte[] buf, int offset)
        {
            // The record index is row × width + column; for example row 2, column 3 at width 960
            // gives (1920 + 3) × 18 = 34,614.
            UInt64 targetPos = (UInt64)((nRow * m_nWidth + nCol) * 18);
            return ReadCorrection(ref buf, offset, targetPos, 18);

        }
        public bool WritePixelCorrection(int nRow, int nCol, ref byte[] buf, int offset)
        {
            UInt64 targetPos = (UInt64)((nRow * m_nWidth + nCol) * 18);
            return WriteCorrection(buf, offset, targetPos, 18);

        }

        /// <summary>
        /// Copies the single 18-byte record at buf[offset] into every pixel of one row, then writes
        /// that row to each row from nStartRow to nEndRow inclusive.
        /// </summary>
        public bool WritePixelCorrectionToLines(int nStartRow, int nEndRow, ref byte[] buf, int offset)
        {
            int targetPos;
            int writeCount = 0;
            int nLen = m_nWidth*18;
            byte[] bufLine = new byte[nLen];
            for (writeCount = 0; writeCount < m_nWidth; writeCount++)
            {
                for (int k = 0; k < 18; k++)
                {
                    bufLine[writeCount * 18 + k] = buf[offset + k];
                }
            }

            targetPos = 0;

            for (int i = nStartRow; i <= nEndRow; i++)
            {
                targetPos = (int)(i * nLen);
                // Stops at the first failed write, so rows before it stay written.
                if (!WriteCorrection(bufLine, 0, (UInt64)targetPos, nLen))
                {
                    return false;
                }
            }

            return true;
        } 
    }
}
