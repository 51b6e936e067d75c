/*
 * Wraps kernel32 file and file-mapping calls so a file can be created at a given size and then
 * read or written in arbitrary byte ranges through short-lived mapped views. CreateLargeFile works
 * on its own: it replaces any existing file and closes the handles it opens. For access,
 * BeginReadMapFile or BeginWriteMapFile opens the file without sharing and builds a mapping over
 * its current size. That mapping handle goes to ReadFromMapFile or WriteToMapFile as often as
 * needed, and both handles go to CloseFileAndMapHandle at the end. Each read or write maps a view
 * aligned to the allocation granularity, copies, and unmaps it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CalibrationProcessLib
{
    public class FileMap
    {
        #region CONSTS

        /// <summary>
        /// Win32 access rights, protection flags and view access values passed straight to the
        /// kernel32 calls below.
        /// </summary>
        private const UInt32 GENERIC_READ = 0x80000000;
        private const UInt32 GENERIC_WRITE = 0x40000000;
        private const int OPEN_EXISTING = 3;
        private const int INVALID_HANDLE_VALUE = -1;
        private const int FILE_ATTRIBUTE_NORMAL = (0x00000080);
        private const UInt32 FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000;
        private const UInt32 PAGE_READWRITE = 0x04;
        private const UInt32 PAGE_READONLY = 0x02;

        private const int FILE_MAP_COPY = 0x0001;
        private const int FILE_MAP_WRITE = 0x0002;
        private const int FILE_MAP_READ = 0x0004;
        #endregion

        #region 外部引用

        /// <summary>
        ///  创建文件映射
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern IntPtr CreateFileMapping(
           IntPtr hFile,
           IntPtr lpFileMappingAttributes,
           UInt32 flProtect,
           UInt32 dwMaximumSizeHigh,
           UInt32 dwMaximumSizeLow,
           string lpName
           );


        [DllImport("kernel32.dll")]
        internal static extern IntPtr MapViewOfFile(
            IntPtr hFileMappingObject,
            UInt32 dwDesiredAccess,
            UInt32 dwFileOffsetHigh,
            UInt32 dwFileOffsetLow,
            UInt32 dwNumberOfBytesToMap
            );

        [DllImport("kernel32.dll")]
        internal static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// The managed FileShare and FileMode enums are passed as the Win32 share mode and creation
        /// disposition; the values used here line up numerically, so CreateNew acts as CREATE_NEW
        /// and Open as OPEN_EXISTING.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern IntPtr CreateFile(string lpFileName, UInt32 dwDesiredAccess, FileShare dwShareMode,
            IntPtr securityAttrs, FileMode dwCreationDisposition, UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern UInt32 GetFileSize(IntPtr hFile, out UInt32 highSize);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool FlushViewOfFile(IntPtr lpBaseAddress, UInt32 dwNumberOfBytesToFlush);
        #endregion

        #region 结构体

        /// <summary>
        /// Mirrors the Win32 SYSTEM_INFO layout so GetSystemInfo can fill it; this class reads only
        /// dwAllocationGranularity.
        /// </summary>
        internal struct SYSTEM_INFO
        {
            public uint dwOemId;
            public uint dwPageSize;
            public UIntPtr lpMinimumApplicationAddress;
            public UIntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public uint dwProcessorLevel;
            public uint dwProcessorRevision;
        }
        #endregion

        /// <summary>
        /// 创建大文件
        /// </summary>
        /// <param name="path">创建文件路径</param>
        /// <param name="filesize">文件大小</param>
        public static bool CreateLargeFile(string path, ulong filesize)
        {
            // CreateNew fails on an existing file, so any old file at the path is deleted first.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            IntPtr hFile = IntPtr.Zero;
            //创建一个空文件
            if (filesize == 0)
            {
                // A mapping cannot be created over an empty file with a zero maximum size, so a
                // zero-length request just creates the file and closes it.
                hFile = CreateFile(path, GENERIC_WRITE | GENERIC_READ, 0, IntPtr.Zero,
                    FileMode.CreateNew, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
                if ((int)hFile == INVALID_HANDLE_VALUE)
                    return false;
                CloseHandle(hFile);
                return true;
            }

            //使用内存映射创建文件
            hFile = CreateFile(path, GENERIC_WRITE | GENERIC_READ, 0, IntPtr.Zero,
              FileMode.CreateNew, FILE_ATTRIBUTE_NORMAL | FILE_FLAG_SEQUENTIAL_SCAN, IntPtr.Zero);
            if (INVALID_HANDLE_VALUE == (int)hFile)
                return false;

            //打开文件映射句柄
            UInt32 size_high = 0, size_low = 0;
            // Splits the 64-bit size into the two 32-bit halves CreateFileMapping expects; for
            // example 5 GiB (0x140000000) gives high 1 and low 0x40000000.
            size_high = (UInt32)(filesize >> 32);
            size_low = (UInt32)filesize;
            // A read-write mapping whose maximum size exceeds the file grows the file on disk to
            // that size, which is how the file gets its length without writing data.
            IntPtr hMap = CreateFileMapping(hFile, IntPtr.Zero,
                PAGE_READWRITE, size_high, size_low, "");
            //如果映射文件句柄创建成功
            if (IntPtr.Zero != hMap)
            {
                // Once the mapping exists the file already has its size, so both handles can be
                // closed at once.
                CloseHandle(hMap);
                CloseHandle(hFile);
                return true;
            }

            // The file created above stays on disk even when the mapping fails.
            CloseHandle(hFile);
            return false;
        }

        public static bool BeginReadMapFile(string path, out IntPtr hFile, out IntPtr hMapHandle)
        {
            hFile = IntPtr.Zero;
            hMapHandle = IntPtr.Zero;

            // Read-only access with no sharing keeps other openers out until CloseFileAndMapHandle
            // runs.
            hFile = CreateFile(path, GENERIC_READ, FileShare.None, IntPtr.Zero, FileMode.Open, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            if ((int)hFile == INVALID_HANDLE_VALUE)
                return false;

            UInt32 high;
            // The high and low halves of the current size are passed unchanged, so the mapping
            // covers exactly the file as it is; an empty file makes the mapping fail and the
            // method returns false.
            UInt32 size_low = GetFileSize(hFile, out high);
            hMapHandle = CreateFileMapping(hFile, IntPtr.Zero, PAGE_READONLY, high, size_low, "");
            if (hMapHandle == IntPtr.Zero)
            {
                CloseHandle(hFile);
                return false;
            }
            // On success the caller owns both handles and must release them with
            // CloseFileAndMapHandle.
            return true;
        }
        public static bool ReadFromMapFile(IntPtr hMapFile, UInt64 dataStart, UInt64 dataLen, ref byte[] pData, int index)
        {
            SYSTEM_INFO sysinfo = (new SYSTEM_INFO());
            GetSystemInfo(ref sysinfo);
            // Views must start on a multiple of the allocation granularity. With 65536, dataStart
            // 70000 and dataLen 100, s is 65536, _start is 4464 and size is 4564, so the view
            // covers bytes 65536 to 70099 and copying starts 4464 bytes into it.
            UInt32 base_adress = sysinfo.dwAllocationGranularity;
            UInt64 s = (dataStart / base_adress) * base_adress;
            UInt32 size = (UInt32)(dataStart % base_adress + dataLen);
            UInt32 _start = (UInt32)(dataStart - s);
            IntPtr pStr = MapViewOfFile(hMapFile, FILE_MAP_READ, (UInt32)(s >> 32), (UInt32)s, size);
            if (pStr == IntPtr.Zero)
            {
                // pData is passed by ref, so a failed mapping leaves the caller's array reference
                // null.
                pData = null;
                return false;
            }
            // pData must have room for dataLen bytes starting at index, and dataLen has to fit in
            // an int.
            Marshal.Copy((IntPtr)((long)pStr + _start), pData, index, (int)dataLen);
            // Only the view is released here; the mapping handle stays open for further reads.
            UnmapViewOfFile(pStr);
            return true;
        }

        /// <summary>
        /// Works like BeginReadMapFile but with read-write access. The mapping is sized to the
        /// current file, so a write range that goes past the end makes MapViewOfFile fail instead
        /// of growing the file.
        /// </summary>
        public static bool BeginWriteMapFile(string path, out IntPtr hFile, out IntPtr hMapHandle)
        {
            hFile = IntPtr.Zero;
            hMapHandle = IntPtr.Zero;

            hFile = CreateFile(path, GENERIC_READ | GENERIC_WRITE, FileShare.None, IntPtr.Zero, FileMode.Open, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            if ((int)hFile == INVALID_HANDLE_VALUE)
                return false;

            UInt32 high;
            UInt32 size_low = GetFileSize(hFile, out high);
            hMapHandle = CreateFileMapping(hFile, IntPtr.Zero, PAGE_READWRITE, high, size_low, "");
            if (hMapHandle == IntPtr.Zero)
            {
                CloseHandle(hFile);
                return false;
            }
            return true;
        }

        public static bool WriteToMapFile(IntPtr hMapFile, UInt64 dataStart, UInt64 dataLen, byte[] pData, int index)
        {
            SYSTEM_INFO sysinfo = (new SYSTEM_INFO());
            GetSystemInfo(ref sysinfo);
            UInt32 base_adress = sysinfo.dwAllocationGranularity;
            UInt64 s = (dataStart / base_adress) * base_adress;
            UInt32 size = (UInt32)(dataStart % base_adress + dataLen);
            UInt32 _start = (UInt32)(dataStart - s);
            // Uses the same granularity alignment as ReadFromMapFile, but the view is writable.
            IntPtr pStr = MapViewOfFile(hMapFile, FILE_MAP_WRITE, (UInt32)(s >> 32), (UInt32)s, size);
            if (pStr == IntPtr.Zero)
            {
                pData = null;
                return false;
            }
            Marshal.Copy(pData, index, (IntPtr)((long)pStr + _start), (int)dataLen);

            // Flushes only the bytes just written, so they reach the file before the view is
            // unmapped.
            FlushViewOfFile((IntPtr)((long)pStr + _start), (UInt32)dataLen);

            UnmapViewOfFile(pStr);
            return true;
        }
        /// <summary>
        /// Closes the file handle and then the mapping handle; neither handle may be used after
        /// this call.
        /// </summary>
        public static void CloseFileAndMapHandle(IntPtr hFile, IntPtr hMapFile)
        {
            CloseHandle(hFile);
            CloseHandle(hMapFile);
            hFile = IntPtr.Zero;
            hMapFile = IntPtr.Zero;
        }
    }
}
