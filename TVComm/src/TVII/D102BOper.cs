/*
 * Wraps the device command set reached through D102BCommunication so that each command returns an
 * OperationResult instead of a raw code. The constructor checks that the library file exists,
 * loads it into tvComm and calls tv_Initial. Each step's failure is rethrown as an Exception with
 * its own message prefix. Callers then open a link with UseNetwork or UseSerialport and pass the
 * returned id as dev to every later command. FreeLibrary unloads through tvComm while Dispose only
 * drops that reference, so FreeLibrary has to be called before Dispose for the unload to take
 * place.
 */
using System;
using System.Text;
using TVComm.Tools;
using System.IO;

namespace TVComm.TVII
{
    public class D102BOper : TVOperBase
    {
        /// <summary>
        /// Shared by every method here and set only by the constructor; Dispose sets it to null,
        /// after which only FreeLibrary checks for null and the other methods would throw
        /// NullReferenceException.
        /// </summary>
        internal D102BCommunication tvComm;

        #region 外部调用方法
        /// <summary>
        /// Internal, so code outside the assembly builds instances through LoadLibrary; a
        /// successfully returned object has already loaded and initialised the library.
        /// </summary>
        internal D102BOper(string libraryPath)
        {
            // The existence check runs before loading, so a missing file produces its own message
            // rather than whatever error the loader would raise.
            if (!File.Exists(libraryPath))
            {
                throw new Exception(string.Format("文件不存在:{0}", libraryPath));
            }
            try
            {

                tvComm = new D102BCommunication(libraryPath);
            }
            catch (Exception ex)
            {
                // Only ex.Message is copied into the new exception's text; the original exception
                // is not attached as an inner exception.
                throw new Exception("加载动态库失败:" + ex.Message);
            }
            try
            {
                // Only an exception counts as failure here; the boolean returned by tv_Initial is
                // not inspected, while Initial below does turn it into an OperationResult.
                tvComm.tv_Initial();
            }
            catch (Exception ex)
            {
                throw new Exception("动态库初始化失败:" + ex.Message);
            }
        }

        public override void Dispose()
        {
            // Neither FreeLibrary nor tv_Release is called, so any release or unload the caller
            // needs must happen before this.
            tvComm = null;
        }

        public static D102BOper LoadLibrary(string libraryPath)
        {
            return new D102BOper(libraryPath);
        }

        public OperationResult UseNetwork(string ip, int localport, int remoteport)
        {
            OperationResult ret = null;
            // -1 is the only failure value; any other id, including 0, is a success and is carried
            // in the result for use as dev in later calls.
            int id = tvComm.UseNetwork(ip, localport, remoteport);
            ret = id != -1 ? new OperationResult(true, id) : new OperationResult(false);
            return ret;
        }

        public OperationResult UseSerialport(string com, int baudrate)
        {
            OperationResult ret = null;
            // Same convention as UseNetwork: -1 means the port could not be opened and every other
            // value is the device id.
            int id = tvComm.UseSerialport(com, baudrate);
            ret = id != -1 ? new OperationResult(true, id) : new OperationResult(false);
            return ret;
        }

        public void Close(int dev)
        {
            tvComm.Close(dev);
        }

        public void FreeLibrary()
        {
            // The null guard lets FreeLibrary be called after Dispose without throwing; in that
            // case nothing is unloaded.
            if (tvComm != null)
            {
                tvComm.FreeLibrary();
            }
        }

        public void Global_PacketDelay(int dev, int delay)
        {
            tvComm.tv_Global_PacketDelay(dev,delay);
        }

        public void Global_SendWait(int dev, int delay)
        {
            tvComm.tv_Global_SendWait(dev,delay);
        }

        public void SelectOutput(int dev, int output)
        {
            // The output selection is forwarded to tvComm.SetPort with the same two arguments.
            tvComm.SetPort(dev, output);
        }

        public void tv_Stop(int dev)
        {
            tvComm.tv_Stop(dev);
        }

        public OperationResult Initial()
        {
            OperationResult ret = null;
            // tv_Initial already ran in the constructor, so this is a second call; its boolean
            // result is mapped directly to success or failure.
            ret = tvComm.tv_Initial() ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Release()
        {
            // The result is always a success, because nothing from tv_Release is checked.
            tvComm.tv_Release();
            return new OperationResult(true);
        }

        public void ProgressCallBack(int dev, ProgressCallBack functionCallback)
        {
            // Registers functionCallback for device dev through TV_SetProgressCallBackFunc.
            tvComm.TV_SetProgressCallBackFunc(dev, functionCallback);
        }
        #endregion

        #region 命令封装

        public OperationResult tv_SetUnitBrightness(int dev, ushort addr, ushort r, ushort g, ushort b)
        {
             
            // In this region a return value of 0 from tvComm means success and any other value
            // gives a failure result; the actual code is not kept.
            OperationResult ret = tvComm.tv_SetUnitBrightness(dev, addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult SetGamma(int dev, ushort addr, ushort color, float value)
        {
             
            // color is narrowed to byte, so in the default unchecked context values above 255
            // wrap, for example 256 becomes 0 and 258 becomes 2.
            OperationResult ret = tvComm.TV_WriteGAMMA(dev, addr, (byte)color, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult SetGammaEx(int dev, ushort addr, ushort color, byte[] fGAMMA)
        {
             
            // The count sent is fGAMMA.Length, so a 256-byte table is sent with 256; a null array
            // throws before tvComm is called.
            OperationResult ret = tvComm.TV_WriteGAMMAEx(dev, addr, (byte)color, fGAMMA, fGAMMA.Length) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        /// <summary>
        /// 设置RGB色彩
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="addr"></param>
        /// <param name="nBoardID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public OperationResult TV_SetUnitBoardColor(int dev, ushort addr, byte nBoardID, byte[] data)
        {
             
            // data is passed through unchanged and the caller decides its length.
            OperationResult ret = tvComm.TV_SetUnitBoardColor(dev, addr, nBoardID, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;

        }

        /// <summary>
        ///  设置工作模式
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="addr"></param>
        /// <param name="displayMode"></param>
        /// <param name="correction"></param>
        /// <param name="scale"></param>
        /// <param name="noSingnal"></param>
        /// <param name="three_d"></param>
        /// <param name="correction3D"></param>
        /// <returns></returns>
        public OperationResult TV_SetWorkMode(int dev, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte three_d, byte correction3D)
        {
             
            // The six mode bytes are forwarded in the same order they are received, so they must
            // match tv_SetWorkMode's parameter order.
            OperationResult ret = tvComm.tv_SetWorkMode(dev, addr, displayMode, correction, scale, noSingnal, three_d, correction3D) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult tv_SetUnitBaseColor(int dev, ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern)
        {
             
            // All four settings are forwarded without any range check on the percent or pattern
            // values.
            OperationResult ret = tvComm.tv_SetUnitBaseColor(dev, addr, bCorrectionOn, nBrightnessPercent, nColorID, nPattern) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult TV_SetUnitBlackBurstTime(int dev, ushort addr, ushort val)
        {
             
            // The ushort value is sent as is; no unit conversion happens here.
            OperationResult ret = tvComm.TV_SetUnitBlackBurstTime(dev, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult TV_SetUnitLineBlankingTime(int dev, ushort addr, ushort val)
        {
             
            OperationResult ret = tvComm.TV_SetUnitLineBlankingTime(dev, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Front_Set3DSync(int dev, ushort addr, byte value, byte signal)
        {
             
            // value and signal are forwarded in that order to front_Set3DSync.
            OperationResult ret = tvComm.front_Set3DSync(dev, addr, value, signal) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetOutputONOFF(int dev, ushort addr, byte value)
        {
             
            OperationResult ret = tvComm.front_SetOutputONOFF(dev, addr, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        /// <summary>
        /// 获取卡参数
        /// </summary>
        public OperationResult Front_GetParams(int dev, ushort addr, byte[] data)
        {
             
            // The caller's array goes straight to front_GetParams; whatever the callee writes into
            // it is what the caller sees.
            OperationResult ret = tvComm.front_GetParams(dev, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Front_getVersion(int dev, ushort addr, ushort[] data)
        {
             
            // As with Front_GetParams, the caller supplies the ushort buffer and it is passed by
            // reference to the same array.
            OperationResult ret = tvComm.front_getVersion(dev, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult TV_ReadTemperatureAndVersion(int dev, int addr, float[] temper, byte[] data)
        {
             
            // addr is an int in this method, unlike the ushort addresses in most other commands.
            OperationResult ret = tvComm.TV_ReadTemperAndVersion(dev, addr, temper, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult tv_SetRightBottom(int dev, ushort addr, ushort x, ushort y, byte searchX, byte searchY)
        {
             
            // searchX and searchY are sent next to the coordinate pair x and y.
            OperationResult ret = tvComm.tv_SetRightBottom(dev, addr, x, y, searchX, searchY) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetOrigin(int dev, ushort addr, ushort x, ushort y)
        {
             
            OperationResult ret = tvComm.front_SetOrigin(dev, addr, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult tv_WriteFPGA(int dev, ushort addr, byte section, StringBuilder szfile)
        {
            // szfile is a StringBuilder passed through to tvComm.tv_WriteFPGA together with the
            // target section.
            OperationResult ret = tvComm.tv_WriteFPGA(dev, addr, section, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult tv_SetFPGASection(int dev, ushort addr, byte section)
        {
             
            OperationResult ret = tvComm.tv_SetFPGASection(dev, addr, section) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetRunTestLine(int dev, ushort addr, byte value)
        {
             
            OperationResult ret = tvComm.front_SetRunTestLine(dev, addr, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult tv_SetReadFromBoard(int dev, ushort addr)
        {
             
            // Only the device and address are sent; no data is returned besides the success flag.
            OperationResult ret = tvComm.tv_SetReadFromBoard(dev, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetIPNew(int dev, StringBuilder ip)
        {
             
            // The address text goes through as a StringBuilder; no format check is made here.
            OperationResult ret = tvComm.front_SetIPNew(dev, ip) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetMask(int dev, StringBuilder mask)
        {
             
            OperationResult ret = tvComm.front_SetMask(dev, mask) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetGateway(int dev, StringBuilder gateway)
        {
             
            OperationResult ret = tvComm.front_SetGateway(dev, gateway) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult front_SetMACaddr(int dev, string mac)
        {
             
            // Unlike the IP, mask and gateway setters, the MAC address is passed as a string.
            OperationResult ret = tvComm.front_SetMACaddr(dev, mac) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult HDMI_InputSelectD102(int dev, int addr, byte nPort)
        {
             
            // addr is an int here and is forwarded as given.
            OperationResult ret = tvComm.HDMI_InputSelectD102(dev, addr, nPort) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult HDMI_InputSelect50(int dev, byte nPort)
        {
            // The address is fixed at 0x0101 rather than supplied by the caller, so only nPort
            // selects the input.
            OperationResult ret = tvComm.HDMI_InputSelect50(dev, 0x0101, nPort) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Front_GetResolution(int dev, ushort addr, ref ushort[] width, ref ushort[] height, ref byte[] frame)
        {
             
            // The arrays are passed to front_GetResolution by value, so only their contents can
            // change; the ref modifiers have no effect because this method never reassigns them.
            OperationResult ret = tvComm.front_GetResolution(dev, addr, width, height, frame) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Front_WriteFPGA(int dev, ushort addr, byte section, StringBuilder szfile)
        {
            // This calls front_WriteFPGA, a different tvComm method from the one tv_WriteFPGA
            // uses, even though the arguments are the same.
            OperationResult ret = tvComm.front_WriteFPGA(dev, addr, section, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        public OperationResult Front_WriteFPGA2(int dev, ushort addr, StringBuilder szfile)
        {
             
            // No section is given, so the target is left to front_WriteFPGA2.
            OperationResult ret = tvComm.front_WriteFPGA2(dev, addr, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }

        /// <summary>
        /// 切换FPGA分区
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="addr"></param>
        /// <param name="section">分区</param>
        /// <returns></returns>
        public OperationResult Front_SetFPGASection(int dev, ushort addr, byte section)
        {
             
            // A new 5-byte buffer is created on each call, so its contents start at zero.
            byte[] bData = new byte[5];
            // The section switch is sent through front_SetLVDSOutput; bData is not returned, so
            // anything written into it is dropped when the method returns.
            OperationResult ret = tvComm.front_SetLVDSOutput(dev, addr, section, bData) == 0 ? new OperationResult(true) : new OperationResult(false);
            return ret;
        }
        #endregion
    }
}
