/*
 * Loads a native library by path when constructed, turns named exports into delegates of a
 * caller-supplied delegate type, and frees the library in the finalizer, so returned delegates can
 * only be called while this object is still reachable.
 */
using System;
using System.Runtime.InteropServices;

namespace LorsaBex
{
    class DllInvoke
    {
        private IntPtr hLib;
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr lib, string funcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr lib);

        public DllInvoke(string DLLPath)
        {
            hLib = LoadLibrary(DLLPath);
        }
        ~DllInvoke()
        {
            FreeLibrary(hLib);
        }

        /// <summary>
        /// Returns null instead of throwing when the export is missing, because
        /// GetDelegateForFunctionPointer rejects the zero pointer GetProcAddress yields.
        /// </summary>
        public Delegate Invoke(string APIName, Type t)
        {
            Delegate d = null;
            try
            {
                IntPtr api = GetProcAddress(hLib, APIName);
                d = (Delegate)Marshal.GetDelegateForFunctionPointer(api, t);
            }
            catch (Exception)
            { }
            return d;
        }
    }
}
