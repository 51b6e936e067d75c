using System;
using System.Runtime.InteropServices;

namespace DorreDor
{
    /// <summary>
    /// Holds a native library handle for its own lifetime, and the finalizer releases it, so any
    /// delegate it returns must not be called after this object is collected.
    /// </summary>
    public class DllInvoke
    {
        private IntPtr hLib;

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr lib, String funcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr lib);

        public DllInvoke(String DLLPath)
        {
            hLib = LoadLibrary(DLLPath);
        }

        ~DllInvoke()
        {
            FreeLibrary(hLib);
        }

        public Delegate Invoke(String APIName, Type t)
        {
            IntPtr api = GetProcAddress(hLib, APIName);
            // GetProcAddress returns zero when the name is not exported: that export gives null.
            // Type t must be a delegate type matching the native signature.
            if (api == IntPtr.Zero)
                return null;
            return (Marshal.GetDelegateForFunctionPointer(api, t));
        }
    }
}
