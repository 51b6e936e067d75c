using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using DorreDor;

namespace TVComm
{
    /// <summary>
    /// What D202Communication and D102BCommunication share: the loaded library, the binding of
    /// their exports, and the connection calls. Every public delegate field (here and in a
    /// subclass) is bound in the constructor to the export of the same name, with the parameter
    /// list of its delegate type; a field stays null where the library lacks that export. Every
    /// call takes first the device number that tv_OpenDev gave.
    /// </summary>
    internal class DeviceCommunication
    {
        public delegate bool tv_InitialDelegate();
        public delegate void tv_ReleaseDelegate();
        public delegate int tv_OpenDevDelegate(int type, int localport, int remotePort, string ip, int baudrate);
        public delegate void tv_CloseDevDelegate(int device);
        public delegate void tv_StopDelegate(int device);
        public delegate void tv_Global_PacketDelayDelegate(int device, int delay);
        public delegate void tv_Global_SendWaitDelegate(int device, int delay);
        public delegate void tv_Global_SelectPortDelegate(int device, int port);

        public tv_InitialDelegate tv_Initial;
        public tv_ReleaseDelegate tv_Release;
        public tv_OpenDevDelegate tv_OpenDev;
        public tv_CloseDevDelegate tv_CloseDev;
        public tv_StopDelegate tv_Stop;
        public tv_Global_PacketDelayDelegate tv_Global_PacketDelay;
        public tv_Global_SendWaitDelegate tv_Global_SendWait;
        public tv_Global_SelectPortDelegate tv_Global_SelectPort;

        /// <summary>
        /// Progress callbacks handed to the library, kept from the collector while it may call them.
        /// </summary>
        protected readonly Dictionary<int, Delegate> progressCallBacks = new Dictionary<int, Delegate>();
        private DllInvoke loadLibraryHelper;

        public DeviceCommunication(string libPath)
        {
            loadLibraryHelper = new DllInvoke(libPath);
            foreach (FieldInfo field in GetType().GetFields())
                if (field.FieldType.IsSubclassOf(typeof(Delegate)))
                    field.SetValue(this, loadLibraryHelper.Invoke(field.Name, field.FieldType));
        }

        /// <summary>
        /// Opens a network connection; the device number, or -1 (also for an ip that is none).
        /// </summary>
        public int UseNetwork(string ip, int localport, int remoteport)
        {
            if (!Regex.IsMatch(ip, @"^(?:(?:25[0-5]|2[0-4]\d|1\d{2}|[1-9]?\d)\.){3}(?:25[0-5]|2[0-4]\d|1\d{2}|[1-9]?\d)$"))
                return -1;
            return tv_OpenDev(1, localport, remoteport, ip, 0);
        }

        /// <summary>
        /// Opens a serial port ("COM3" or "3"); the device number, or -1.
        /// </summary>
        public int UseSerialport(string com, int baudrate)
        {
            int port;
            if (string.IsNullOrEmpty(com) || !int.TryParse(com.ToLower().Replace("com", ""), out port))
                return -1;
            return tv_OpenDev(0, port, 0, "", baudrate);
        }

        public void Close(int device)
        {
            tv_CloseDev(device);
            progressCallBacks.Remove(device);
        }

        public void SetPort(int device, int port)
        {
            tv_Global_SelectPort(device, port);
        }

        /// <summary>
        /// Lets the library go: the helper frees it once collected, so no bound call may follow.
        /// </summary>
        public void FreeLibrary()
        {
            loadLibraryHelper = null;
        }
    }
}
