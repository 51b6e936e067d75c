/*
 * Wraps a DorreDor.DorreDorOper built from a library path and exposes its calls with
 * handle-and-address parameters; calibration54Lib30 holds one instance and routes every device
 * operation through it. The wrapper keeps no state besides the operator object, so device handles
 * returned by OpenDevUDP belong to the caller and are passed back into each later call. Calls that
 * address a unit take a 16-bit address, which calibration54Lib30 builds from two bytes.
 */
using System;

namespace LorsaBex
{
    /// <summary>
    /// Callback shape of a device handle, a percentage and a text; the correction transfer methods
    /// below take DorreDor.ProgressCallBackByDevice instead.
    /// </summary>
    public delegate void ProgressCallBack(int hDevice, int nPercent,string szTxt);

    /// <summary>
    /// Thin adapter over DorreDor.DorreDorOper. It casts native results to byte, where 0 means
    /// success.
    /// </summary>
    public class DllDelegate
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every method relies on it being
        /// non-null.
        /// </summary>
        DorreDor.DorreDorOper dll = null;
        public DllDelegate(string dllPath)
        {
            dll = new DorreDor.DorreDorOper(dllPath);
        }

        public void Initial()
        {
            dll.sys_Initial();
        }

        public void Release()
        {
            dll.sys_Release();
        }

        public int OpenDevUDP(string ip, int localPort, int nType = DorreDor.PROTOCOL.UDP)
        {
            // Opens over UDP to remote port 8001, or with PROTOCOL.COM the serial port localPort.
            // The 115200 rate is passed as well.
            return dll.sys_OpenDev(nType, localPort, 8001, ip, 115200);
        }

        public void CloseDEV(int hDevice)
        {
            dll.sys_CloseDev(hDevice);
        }

        public void PacketDelay(int hDevice, int val)
        {
            dll.sys_PacketDelay(hDevice,val);
        }

        public void SendWait(int hDevice, int val)
        {
            dll.sys_SendWait(hDevice,val);
        }

        public void Stop(int hDevice)
        {
            dll.sys_Stop(hDevice);
        }

        /// <summary>
        /// Forwards the three 16-bit channel levels unchanged; calibration54Lib30.SetBrightness
        /// narrows its int arguments to ushort before calling here.
        /// </summary>
        public byte SetUnitBrightness(int hDevice, UInt16 addr, UInt16 r,UInt16 g,UInt16 b)
        {
            return (byte)dll.tws_SetBrightness(hDevice, addr, r, g, b);
        }

        /// <summary>
        /// val is forwarded as given; calibration54Lib30 passes 1 to enable correction and 0 to
        /// disable it.
        /// </summary>
        public byte CorrectionONOFF(int hDevice, UInt16 addr, int val)
        {
            return (byte)dll.tws_SetCorrectionONOFF(hDevice, addr, val);
        }

        /// <summary>
        /// Transfers a width×height correction file for the unit at addr; func goes to the native
        /// call as is, and the result is returned without a cast.
        /// </summary>
        public byte WriteCorrectionData(int hDevice, UInt16 addr, int width, int height, string datafile,DorreDor.ProgressCallBackByDevice func)
        {
            return dll.tws_WriteCorrectionData(hDevice, addr, width, height, datafile,func);
        }

        public byte ReadCorrectionData(int hDevice, UInt16 addr, int width, int height, string datafile,DorreDor.ProgressCallBackByDevice func)
        {
            return dll.tws_ReadCorrectionData(hDevice, addr, width, height, datafile,func);
        }

        public void SysSelectProtocol(int device, int nType)
        {
        }

        public byte tw_Module_SerialNumber(int hDevice,UInt16 addrMB,UInt16 addrModule,bool bWrite,byte[] data,int len)
        {
            return (byte)dll.tws_Module_SerialNumber(hDevice, addrMB, addrMB, bWrite, data, len, true);
        }

        public byte SetDisplayMode(int device,UInt16 addrMB,byte val)
        {
            return (byte)dll.tws_SetDisplayMode(device, addrMB, val);
        }

        public byte SetTestColor(int device, UInt16 addrMB, byte val)
        {
            return (byte)dll.tws_SetTestColor(device,addrMB,val);
        }

        /// <summary>
        /// addrMB selects the unit and addrModule the module behind it; the native call also gets a
        /// fixed true flag.
        /// </summary>
        public byte ModuleReadCDtoFile(int device, UInt16 addrMB, UInt16 addrModule, int width, int height, int pagesize, string file,DorreDor.ProgressCallBackByDevice func)
        {
            return (byte)dll.tws_Module_ReadCorrectionData(device,addrMB,addrModule,width,height,pagesize,true,file,func);
        }

        /// <summary>
        /// Works on files only, so no device handle is passed.
        /// </summary>
        public byte SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            return (byte)dll.sys_CorrectionFile_merge(rows,col,modulePixelWidth,modulePixelHeight,defaultV,file,outputFile);
        }
    }
}
