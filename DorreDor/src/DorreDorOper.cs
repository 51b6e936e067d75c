/*
 * Loads a native library from a given path and binds its exported functions, by export name, to
 * typed delegates that this class then exposes as public methods with the same names. The
 * constructor creates one DllInvoke for the path and resolves all exports up front: the sys_ group
 * (start-up, release, device open and close, receive monitoring, timing, correction-file merge and
 * split, logging, refresh rate) and the tws_ group (commands aimed at a board address addrMB on an
 * open device, and for the Module variants also at addrModule under that board). The public
 * methods pass their arguments straight to the bound delegate and return its result unchanged,
 * with no checks, retries, locking or cached state. The int handle returned by sys_OpenDev is the
 * hDevice that the tws_ methods take, and the caller carries it from call to call.
 */
using System;

namespace DorreDor
{
    /// <summary>
    /// Holds one DllInvoke and one delegate per export, all resolved in the constructor. Two
    /// instances built from the same path each hold their own loader and delegate set; whether they
    /// share native state depends on the library, not on this class. The class takes no locks and
    /// keeps no flags such as "initialised" or "device open", so it does not enforce any call order
    /// or cross-thread use; the caller has to arrange both.
    /// </summary>
    public class DorreDorOper
    {
        /// <summary>
        /// Loader for the library named by the constructor's path. The inline null is replaced at
        /// once by the constructor, and nothing else in the class assigns it. Keeping it in a field
        /// means it stays reachable for as long as this object does, alongside the delegates
        /// obtained from it.
        /// </summary>
        DllInvoke dll = null;
        
        /// <summary>
        /// 初始化
        /// </summary>
        public delegate bool sys_InitialDelegate();
        
        /// <summary>
        /// 释放资源
        /// </summary>
        public delegate void sys_ReleaseDelegate();
        
        /// <summary>
        /// 指定设备接收处理方法
        /// </summary>
        public delegate void sys_MonitorDelegate(int device, MonitorCallBackByDevice func);
        
        /// <summary>
        /// 数据包发送后延时一段时间再解析。
        /// </summary>
        public delegate void sys_PacketDelayDelegate(int device, int delay);
        
        /// <summary>
        /// 发送并等待接收数据的时长
        /// </summary>
        public delegate void sys_SendWaitDelegate(int device, int delay);
        
        /// <summary>
        /// 打开设备，成功则返回设备ID，失败返回错误码。
        /// </summary>
        public delegate int sys_OpenDevDelegate(int nType, int nLocalport, int nRemotePort, String szIP, int baudRate);
        
        /// <summary>
        /// 关闭设备
        /// </summary>
        public delegate void sys_CloseDevDelegate(int hDevice);
        
        /// <summary>
        /// 停止设备
        /// </summary>
        public delegate void sys_StopDelegate(int hDevice);
        
        /// <summary>
        /// 把所有TWS格式的校正数据文件，合并成一个大文件，文件顺序按从左到右，从上到下顺序排列。
        /// </summary>
        /// <param name="nRows">箱体所在的行数</param>
        /// <param name="nCols">箱体所在的列数</param>
        /// <param name="nModulePixelWidth">单个箱体的像素宽度</param>
        /// <param name="nModulePixelHeight">单个箱体的像素高度</param>
        /// <param name="szfiles">要合并的TWS文件列表，每个TWS格式的校正文件路径，用|分隔，文件按从左到右，从上到下顺序排列，且数量必须正确。</param>
        /// <param name="defaultV">从前到后对所有节点，按头部数据格式必须的标志填写,为空时不修改.</param>
        /// <param name="szOutfile">合并后生成的大文件。</param>
        public delegate Byte sys_CorrectionFile_mergeDelegate(byte nRows, byte nCols, byte nModulePixelWidth, byte nModulePixelHeight, byte[] defaultV, string szfiles, string szOutfile);
        
        /// <summary>
        /// 拆分校正数据文件
        /// </summary>
        /// <param name="nRows">单元板行数</param>
        /// <param name="nCols">单元板列数</param>
        /// <param name="cabinetWidth">单个箱体的像素宽度</param>
        /// <param name="cabinetHeight">单个箱体的像素高度</param>
        /// <param name="szSrcFile">源数据文件,要求像素的排列顺序为先列再行,从右到左,从上到下.</param>
        /// <param name="targetFolder">目标文件夹，指定输出文件的位置。</param>
        public delegate Byte sys_CorrectionFile_divideDelegate(int nRows, int nCols, int cabinetWidth, int cabinetHeight, String szSrcFile, String targetFolder);

        /// <summary>
        /// 开启或关闭DLL内部日志记录功能
        /// </summary>
        public delegate void sys_WriteLogDelegate(bool bOn);

        /// <summary>
        /// 取得刷新率
        /// </summary>
        public delegate int sys_GetRefreshRateDelegate();
        
        /// <summary>
        /// 点对点测试和设备映射（检测与此设备连接的所有设备单元板）（测试命令和设置IP命令）
        /// </summary>
        public delegate Byte tws_DeviceMapDetectDelegate(int hDevice);
        
        /// <summary>
        /// 指定设备临时的物理地址
        /// </summary>
        public delegate Byte tws_AssignAddrDelegate(int hDevice, ushort addrMB, Byte x, Byte y);
        
        /// <summary>
        /// 恢复上次的物理地址
        /// </summary>
        public delegate Byte tws_RecoverDelegate(int hDevice, ushort addrMB);
        
        /// <summary>
        /// 设置校正数据开关
        /// </summary>
        public delegate Byte tws_SetCorrectionONOFFDelegate(int hDevice, ushort addrMB, int val);
        
        /// <summary>
        /// 设置校正数据
        /// </summary>
        public delegate Byte tws_WriteCorrectionDataDelegate(int hDevice, ushort addrMB, int width, int height, string datafile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 读校正数据
        /// </summary>
        public delegate Byte tws_ReadCorrectionDataDelegate(int hDevice, ushort addrMB, int width, int height, string datafile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 校正数据原点位置设置
        /// </summary>
        public delegate Byte tws_SetUnitOriginPosDelegate(int hDevice, ushort addrMB, ushort x, ushort y, Byte mode, Byte numWidth, Byte numHeight);
        
        /// <summary>
        /// 获取版本
        /// </summary>
        public delegate Byte tws_GetVersionDelegate(int hDevice, ushort addrMB, byte[] data);
        
        /// <summary>
        /// 设置显示模式
        /// </summary>
        public delegate Byte tws_SetDisplayModeDelegate(int hDevice, ushort addrMB, Byte val);
        
        /// <summary>
        /// 设置测试码
        /// </summary>
        public delegate Byte tws_SetTestColorDelegate(int hDevice, ushort addrMB, Byte val);
        
        /// <summary>
        /// 设置关闭和开启数据输出
        /// </summary>
        public delegate Byte tws_SetOutputONOFFDelegate(int hDevice, ushort addrMB, Byte value);
        
        /// <summary>
        /// 写FPGA文件
        /// </summary>
        public delegate Byte tws_WriteFPGADelegate(int hDevice, ushort addrMB, Byte section, string szfile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 读设置参数
        /// </summary>
        public delegate Byte tws_ReadParamsDelegate(int hDevice, ushort addrMB, byte[] data, int len);
        
        /// <summary>
        /// 写设置参数
        /// </summary>
        public delegate Byte tws_WriteParamsDelegate(int hDevice, ushort addrMB, Byte[] data, int len);
        
        /// <summary>
        /// 设置亮度
        /// </summary>
        public delegate Byte tws_SetBrightnessDelegate(int hDevice, ushort addrMB, UInt16 r, UInt16 g, UInt16 b);
        
        /// <summary>
        /// 写伽码
        /// </summary>
        public delegate Byte tws_WriteGAMMADelegate(int hDevice, ushort addrMB, Byte color, float fGAMMA);
        
        /// <summary>
        ///  写伽码
        /// </summary>
        public delegate Byte tws_WriteGAMMAExDelegate(int hDevice, ushort addrMB, Byte color, Byte[] fGAMMA, int len);
        
        /// <summary>
        /// 写10bit伽码
        /// </summary>
        public delegate Byte tws_WriteGAMMA10bitDelegate(int hDevice, ushort addrMB, Byte color, float fGAMMA);
        
        /// <summary>
        /// 写10bit伽码
        /// </summary>
        public delegate Byte tws_WriteGAMMA10bitExDelegate(int hDevice, ushort addrMB, Byte color, Byte[] fGAMMA, int len);
        
        /// <summary>
        /// 升级MCU
        /// </summary>
        public delegate Byte tws_UpdateMCUDelegate(int hDevice, ushort addrMB, string szfile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 读取MCU
        /// </summary>
        public delegate Byte tws_ReadMCUDelegate(int hDevice, ushort addrMB, string szfile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 写IP
        /// </summary>
        public delegate Byte tws_SetIPDelegate(int hDevice, ushort addrMB, String ip);
        
        /// <summary>
        /// 写Gateway
        /// </summary>
        public delegate Byte tws_SetGatewayDelegate(int hDevice, ushort addrMB, String gateway);
        
        /// <summary>
        /// 写Mask
        /// </summary>
        public delegate Byte tws_SetMaskDelegate(int hDevice, ushort addrMB, String mask);
        
        /// <summary>
/// 选择设置伽码的Tag
        /// </summary>
        public delegate Byte tws_SetGAMMATagDelegate(int hDevice, ushort addrMB, Byte val);
        
        /// <summary>
/// 读取温度和电压
/// </summary>
        public delegate Byte tws_ReadTempAndPowerDelegate(int hDevice, ushort addrMB, Byte pos, ushort[] val);
        
        /// <summary>
        /// 模块升级
        /// </summary>
        public delegate Byte tws_Module_WriteFPGADelegate(int hDevice, ushort addrMB, ushort addrModule, string szfile, ProgressCallBackByDevice func);
        
        /// <summary>
        /// 模块读程序
        /// </summary>
        public delegate Byte tws_Module_ReadFPGADelegate(int hDevice, ushort addrMB, ushort addrModule, string szfile, ProgressCallBackByDevice func);


        /// <summary>
        /// 5060Hz设置
        /// </summary>
        public delegate Byte tws_Module_5060HzDelegate(int hDevice, ushort addrMB, ushort addrModule, byte val);
        
        /// <summary>
        /// 灯DC开关
        /// </summary>
        public delegate Byte tws_Module_SetDCOnOffDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte val);
        
        /// <summary>
        /// 灯消隐时间修正
        /// </summary>
        public delegate Byte tws_Module_SetBlackTimeDelegate(int hDevice, ushort addrMB, ushort addrModule, ushort val, Byte mode);
        
        /// <summary>
        /// 消隐位置修正
        /// </summary>
        public delegate Byte tws_Module_SetHBlankDelegate(int hDevice, ushort addrMB, ushort addrModule, ushort val, Byte mode);

        ///读校正值数据
        public delegate Byte tws_Module_ReadCorrectionDataDelegate(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func);

        ///写校正值数据
        public delegate Byte tws_Module_WriteCorrectionDataDelegate(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func);

        /// <summary>
        /// 批量写模块校正数据
        /// </summary>
        public delegate Byte tws_Module_WriteCDAllDelegate(int hDevice, ushort addrMB, ushort[] addrModule, int width, int height, int pageSize, string szfiles, int total, ProgressCallBackByDevice func);

        ///模块SN写入
        public delegate Byte tws_Module_SerialNumberDelegate(int hDevice, ushort addrMB, ushort addrModule, bool bWrite, byte[] data, int len, bool colorControl);
        
        ///重启动本单元板和所有下属节点的FPGA;用于恢复时序，以防意外的干扰损坏数据。
        public delegate Byte tws_ReloadFPGADelegate(int hDevice, ushort addrMB, Byte val);

        ///重新启动所有单元板和灯板,可选重启动所有的节点(MCU).
        public delegate Byte tws_RestartDelegate(int hDevice, ushort addrMB);

        /// <summary>
        /// Module command that takes only a single byte value and, unlike the flash, register and
        /// OE delegates that follow, no bSPIControl flag. Its result is a byte, returned untouched
        /// by the matching public wrapper.
        /// </summary>
        public delegate Byte tws_Module_SPIConnectDelegate(int hDevice, ushort addrMB, ushort addrModule, byte val);
        ///描述：通过SPI口读出或写入最大256字节
        public delegate byte tws_Module_ReadBoardFlashDelegate(int hDevice, ushort addrMB, ushort addrModule, uint flashAddr, byte[] target, int readLen, int offset, bool bSPIControl);
        ///描述：通过SPI口读出或写入最大256字节
        public delegate byte tws_Module_WriteBoardFlashDelegate(int hDevice, ushort addrMB, ushort addrModule, uint flashAddr, byte[] data, int len, int offset, bool bSPIControl);

        ///模块写FPGA寄存器
        public delegate Byte tws_Module_WriteRegisterDelegate(int hDevice, ushort addrMB, ushort addrModule, byte regAddr, ushort val, bool bSPIControl);

        /// <summary>
        /// 批量写OE码
        /// </summary>
        public delegate Byte tws_Module_WriteOEDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl);

        /// <summary>
        /// 批量读OE码
        /// </summary>
        public delegate Byte tws_Module_ReadOEDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte[] regAddr, ushort[] val, int length, bool bSPIControl);

        /// <summary>
        /// 写OE50Hz
        /// </summary>
        public delegate Byte tws_Module_WriteOE50HzDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl);

        /// <summary>
        /// 读OE50Hz
        /// </summary>
        public delegate Byte tws_Module_ReadOE50HzDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, bool bSPIControl);

        /// <summary>
        /// 写OE3D
        /// </summary>
        public delegate Byte tws_Module_WriteOE3DDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl);

        /// <summary>
        /// 读OE3D
        /// </summary>
        public delegate Byte tws_Module_ReadOE3DDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, bool bSPIControl);

        ///模块读灯FPGA版本
        public delegate Byte tws_Module_ReadFPGAVersionDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] val, int len);
        ///模块擦除FPGA
        public delegate Byte tws_Module_EraseFLASHDelegate(int hDevice, ushort addrMB, ushort addrModule);

        /// <summary>
        /// 读取FPGA文件
        /// </summary>
        public delegate Byte tws_ReadFPGADelegate(int hDevice, ushort addrMB, string szfile, uint dwLen, ProgressCallBackByDevice func);


        /// <summary>
        /// 擦除扇区
        /// </summary>
        public delegate Byte tws_Module_EraseSectorDelegate(int hDevice, ushort addrMB, ushort addrModule, uint addrSector, bool bSPIControl);

        //flash 按256字节写
        public delegate Byte tws_FLASH_WriteDelegate(int hDevice, ushort addrMB, uint startAddr, byte[] pData, int len);

        //flash 按字节读
        public delegate Byte tws_FLASH_ReadDelegate(int hDevice, ushort addrMB, uint startAddr, byte[] pData, int len);

        ///3D Sync调整
        public delegate Byte tws_3DSyncDelegate(int hDevice, ushort addrMB, Byte mode, Byte val);

        ///电流强度写入
        public delegate Byte tws_Module_CurrentGainDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte mode, Byte val, bool bSPIControl);

        /// <summary>
        /// 点漏调节监控电压
        /// </summary>
        public delegate Byte tws_Module_SetClearGhostShadowVoltageDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte color, Byte mode, Byte val, bool bSPIControl);

        ///5060Hz设置
        public delegate Byte tws_Set5060HzDelegate(int hDevice, ushort addrMB, Byte mode);

        ///获取下属模块的版本，逻辑版本号以数组的形式返回
        ///按模块分组，每五个元素一组，每组前四个元素对应一个模块的CPLD_SEND(发送)程序版本码，第五个元素对应这个模块的CPLD_RECV(接收)程序版本码。
        public delegate Byte tws_GetVersion_SubDelegate(int hDevice, ushort addrMB, ushort addrModule, ushort[] data, int pos);


        /// <summary>
        /// 保存恢复点
        /// </summary>
        public delegate Byte tws_SaveRestorePointDelegate(int hDevice, ushort addrMB, Byte val);


        /// <summary>
        /// 使用恢复点的设置和数据
        /// </summary>
        public delegate Byte tws_UseRestorePointDelegate(int hDevice, ushort addrMB, Byte val);

        /// <summary>
        /// 设定最大亮度值
        /// </summary>
        public delegate Byte tws_SetMaxBrightnessDelegate(int hDevice, ushort addrMB, UInt16 r, UInt16 g, UInt16 b);

        /// <summary>
        /// 设定亮度百分比
        /// </summary>
        public delegate Byte tws_SetBrightnessPercentDelegate(int hDevice, ushort addrMB, byte val);

        /// <summary>
        /// 端口选择。
        /// </summary>
        public delegate Byte tws_InputPortSelectDelegate(int hDevice, ushort addrMB, byte val);

        /// <summary>
        /// 静态颗粒调节
        /// </summary>
        public delegate Byte tws_SetZeroLineDelegate(int hDevice, ushort addrMB, byte lightDark, byte mode5060Hz, byte grayLevel, byte r, byte g, byte b);

        /// <summary>
        /// 充电设置
        /// </summary>
        public delegate Byte tws_SetChargeTimeDelegate(int hDevice, ushort addrMB, Byte mode, ushort val);

        ///写FLASH数据，长度限 256 字节以内
        public delegate Byte tws_WriteFLASHDelegate(int hDevice, ushort addrMB, uint addrFLASH, byte[] data, ushort nLen);
        ///读FLASH数据，长度限 256 字节以内
        public delegate Byte tws_ReadFLASHDelegate(int hDevice, ushort addrMB, uint addrFLASH, byte[] data, ushort nLen);


        /// <summary>
        /// 无5060Hz电流强度写入
        /// </summary>
        public delegate Byte tws_Module_CurrentGain5060HzDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte mode5060Hz, Byte mode, Byte val, bool bSPIControl);

        /// <summary>
        /// 2ZERO5060Hz电流强度写入
        /// </summary>
        public delegate Byte tws_Module_CurrentGain5060Hz2Delegate(int hDevice, ushort addrMB, ushort addrModule, Byte mode5060Hz, Byte mode, Byte val, bool bSPIControl);

        /// <summary>
        /// 小灰阶增益调节，高低区电流调节
        /// </summary>
        public delegate Byte tws_Module_SetLowGrayLevelGain_HighLowDelegate(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl);

        /// <summary>
        /// 小灰阶增益调节，阀值调节
        /// </summary>
        public delegate Byte tws_Module_SetLowGrayLevelGain_LevelDelegate(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl);

        /// <summary>
        /// 调节第一次扫描的暗包电流强度
        /// </summary>
        public delegate Byte tws_Module_SetFirstScanDarkGainDelegate(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl);

 /// <summary>
/// 3D Sync调整(每颜色两个点)
/// </summary>
        public delegate Byte tws_3DSync2Delegate(int hDevice, ushort addrMB, Byte val);

        /// 模块SN写入
        public delegate Byte tws_Module_SerialNumber2Delegate(int hDevice, ushort addrMB, ushort addrModule, bool bWrite, byte[] data, int len, bool colorControl);

        ///读校正值数据
        public delegate Byte tws_Module_ReadCorrectionData2Delegate(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func);

        ///写校正值数据
        public delegate Byte tws_Module_WriteCorrectionData2Delegate(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func);

        /// <summary>
        /// 批量写模块校正数据
        /// </summary>
        public delegate Byte tws_Module_WriteCDAll2Delegate(int hDevice, ushort addrMB, ushort[] addrModule, int width, int height, int pageSize, string szfiles, int total, ProgressCallBackByDevice func);

        //选择色温
        public delegate Byte tws_SelectColorTemperatureDelegate(int hDevice, ushort addrMB, byte val);

        //读写EDID
        public delegate Byte tws_ReadWriteEDIDDelegate(int hDevice, ushort addrMB, byte mode, bool bWrite, byte[] data, int nLen);

        //选择外置卡HDMI
        public delegate Byte tws_SelectExternalCardHDMIDelegate(int hDevice, ushort addrMB, byte val);

        //读FPGA寄存器
        public delegate Byte tws_ReadFPGARegisterDelegate(int hDevice, ushort addrMB, ushort regAddr, byte[] val);

        //读写HDMI解码器寄存器
        public delegate Byte tws_ReadWriteHDMIDecoderRegisterDelegate(int hDevice, ushort addrMB, byte mode, byte addr1, byte addr2, byte[] val);

        //读写HDMI编码器寄存器
        public delegate Byte tws_ReadWriteHDMIEncoderRegisterDelegate(int hDevice, ushort addrMB, byte mode, byte pos, byte addr1, byte addr2, byte[] val);

        /// <summary>
        /// Reads one module register into the ushort array val. The register address is a byte
        /// here, so only addresses 0 to 255 can be named, while
        /// tws_Module_ReadWriteRegisterDelegate takes a ushort regAddr. The val array must already
        /// exist and be large enough, because the delegate does not allocate it.
        /// </summary>
        public delegate byte tws_Module_ReadRegisterDelegate(int hDevice, ushort addrMB, ushort addrModule, byte regAddr, ushort[] val, bool bSPIControl);

        //3D OE 码2D 3D功能切换
        public delegate Byte tws_Module_Select2D3DDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte val, bool bSPIControl);

        //白平衡调节
        public delegate Byte tws_pockmark_compensationDelegate(int hDevice, ushort addrMB, ushort r, ushort g, ushort b);

        //白平衡调节
        public delegate Byte tws_pockmark_averageDelegate(int hDevice, ushort addrMB, ushort[] data, int nLen);

        //大点暗点修正
        public delegate Byte tws_pockmark_criticalPointDelegate(int hDevice, ushort addrMB, ushort val);

        //CSRAM数据写入
        public delegate Byte tws_Module_WriteMY9553Delegate(int hDevice, ushort addrMB, ushort addrModule, byte n5060Hz, byte color, uint val, bool bSPIControl);

        ///发送临时的MY9553数据
        public delegate Byte tws_Module_PreviewMY9553DataDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, int nColor);

        ///读写指定模块ModuleAddr的临时或保存的MY9553数据
        public delegate Byte tws_Module_ReadWriteMY9553DataDelegate(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, bool bWrite);

        ///重载指定模块ModuleAddr的MY9553数据
        public delegate Byte tws_Module_ReLoadMY9553DataDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte val);

        //设置对比度
        public delegate Byte tws_SetContrastDelegate(int hDevice, ushort addrMB, byte val);

        //设置黑电平
        public delegate Byte tws_SetBlackLevelDelegate(int hDevice, ushort addrMB, byte val);

        //对比度和黑电平复位
        public delegate Byte tws_ResetContrastAndBlackLevelDelegate(int hDevice, ushort addrMB);

        //读GAMMA数据
        public delegate Byte tws_ReadGAMMADelegate(int hDevice, UInt16 addrMB, int nBits, Byte color, byte[] buf, int nOffset, int nLen);

        //读GAMMA、对比度、黑电平数据
        public delegate Byte tws_ReadContrastBlackLevelGAMMADelegate(int hDevice, UInt16 addrMB, int nBits, byte color, byte[] buf, int nOffset, int nLen);

        //测试单元板上模块的校正亮度数
        public delegate Byte tws_ReadWriteMB9553WidthDataDelegate(int hDevice, UInt16 addrMB, Boolean bWrite, int nModulePos, int color, byte[] data, int nOffset, int nLen);


        //读写任意模块的寄存器
        public delegate Byte tws_Module_ReadWriteRegisterDelegate(int hDevice, ushort addrMB, ushort addrModule, Boolean bWrite, ushort regAddr, ushort[] val, bool bSPIControl);

        //写FPGA寄存器
        public delegate Byte tws_WriteFPGARegisterDelegate(int hDevice, ushort addrMB, ushort regAddr, Byte val);

        //批量写FPGA寄存器
        public delegate Byte tws_Module_BatchWriteRegister2Delegate(int hDevice, ushort addrMB, ushort addrModule, ushort[] regAddr, ushort[] val, int nLen);

        //读写MY9553数据
        public delegate Byte tws_Module_ReadWriteMY9553Data2Delegate(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, int nLen, Boolean bWrite);

        //禁用单元板的FPAG功能.
        public delegate Byte tws_FPGADisableDelegate(int hDevice, ushort addrMB, Boolean bDisable);

        //测试单元板上模块的校正亮度数
        public delegate Byte tws_ReadWriteMB9553WidthData2Delegate(int hDevice, UInt16 addrMB, Boolean bWrite, int nModulePos, int color, int nMode, byte[] data, int nOffset, int nLen);

        //切换刷新率
        public delegate Byte tws_Module_9553SwitchRefreshRateDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte val);

        //写OE码
        public delegate Byte tws_Module_9553WriteOEDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte nMode, byte[] regAddr, ushort[] val, int length);

        // OE码
        public delegate Byte tws_Module_9553ReadOEDelegate(int hDevice, ushort addrMB, ushort addrModule, Byte nMode, byte[] regAddr, ushort[] val, int length);

        //发送位深切换指令
        public delegate Byte tws_SwitchFPGA8bit10bitDelegate(int hDevice, ushort addrMB, Byte val);

        //设置亮度范围是0-1023
        public delegate Byte tws_SetBrightness2Delegate(int hDevice, ushort addrMB, ushort[] data, int offset, int nLen);


        /// <summary>
        /// Bound entry points, one field per delegate type declared above. Each starts as null and
        /// is assigned exactly once in the constructor, and no other member writes to it. If
        /// dll.Invoke returns null for a name, that field stays null and the wrapper that calls it
        /// throws NullReferenceException when used, because invoking a null delegate in C# does
        /// that.
        /// </summary>
        private sys_InitialDelegate _sys_Initial = null;
        private sys_ReleaseDelegate _sys_Release = null;
        private sys_MonitorDelegate _sys_Monitor = null;
        private sys_PacketDelayDelegate _sys_PacketDelay = null;
        private sys_SendWaitDelegate _sys_SendWait = null;
        private sys_OpenDevDelegate _sys_OpenDev = null;
        private sys_CloseDevDelegate _sys_CloseDev = null;
        private sys_StopDelegate _sys_Stop = null;
        private sys_CorrectionFile_mergeDelegate _sys_CorrectionFile_merge = null;
        private sys_CorrectionFile_divideDelegate _sys_CorrectionFile_divide = null;
        private sys_WriteLogDelegate _sys_WriteLog = null;
        /// <summary>
        /// Takes no device handle, so whatever refresh rate it reports comes from the library as a
        /// whole rather than from one opened device.
        /// </summary>
        private sys_GetRefreshRateDelegate _sys_GetRefreshRate = null;

        // tws命令
        private tws_DeviceMapDetectDelegate _tws_DeviceMapDetect = null;
        /// <summary>
        /// Commands of this form take a board address addrMB of type ushort, so values range from 0
        /// to 65535. The address is passed through unchanged; this class does not know which boards
        /// exist, and tws_DeviceMapDetect, which takes only the handle, is the call that has the
        /// connected boards detected.
        /// </summary>
        private tws_AssignAddrDelegate _tws_AssignAddr = null;
        private tws_RecoverDelegate _tws_Recover = null;
        private tws_SetCorrectionONOFFDelegate _tws_SetCorrectionONOFF = null;
        private tws_WriteCorrectionDataDelegate _tws_WriteCorrectionData = null;
        private tws_ReadCorrectionDataDelegate _tws_ReadCorrectionData = null;
        private tws_SetUnitOriginPosDelegate _tws_SetUnitOriginPos = null;
        private tws_GetVersionDelegate _tws_GetVersion = null;
        private tws_SetDisplayModeDelegate _tws_SetDisplayMode = null;
        private tws_SetTestColorDelegate _tws_SetTestColor = null;
        private tws_SetOutputONOFFDelegate _tws_SetOutputONOFF = null;
        private tws_WriteFPGADelegate _tws_WriteFPGA = null;
        private tws_ReadParamsDelegate _tws_ReadParams = null;
        private tws_WriteParamsDelegate _tws_WriteParams = null;
        private tws_SetBrightnessDelegate _tws_SetBrightness = null;
        private tws_WriteGAMMADelegate _tws_WriteGAMMA = null;
        private tws_WriteGAMMAExDelegate _tws_WriteGAMMAEx = null;
        private tws_WriteGAMMA10bitDelegate _tws_WriteGAMMA10bit = null;
        private tws_WriteGAMMA10bitExDelegate _tws_WriteGAMMA10bitEx = null;
        private tws_UpdateMCUDelegate _tws_UpdateMCU = null;
        private tws_ReadMCUDelegate _tws_ReadMCU = null;
        private tws_SetIPDelegate _tws_SetIP = null;
        private tws_SetGatewayDelegate _tws_SetGateway = null;
        private tws_SetMaskDelegate _tws_SetMask = null;
        private tws_SetGAMMATagDelegate _tws_SetGAMMATag = null;
        private tws_ReadTempAndPowerDelegate _tws_ReadTempAndPower = null;
        private tws_Module_WriteFPGADelegate _tws_Module_WriteFPGA = null;
        private tws_Module_ReadFPGADelegate _tws_Module_ReadFPGA = null;
        private tws_Module_5060HzDelegate _tws_Module_5060Hz = null;
        private tws_Module_SetDCOnOffDelegate _tws_Module_SetDCOnOff = null;
        private tws_Module_SetBlackTimeDelegate _tws_Module_SetBlackTime = null;
        private tws_Module_SetHBlankDelegate _tws_Module_SetHBlank = null;
        private tws_Module_ReadCorrectionDataDelegate _tws_Module_ReadCorrectionData = null;
        private tws_Module_WriteCorrectionDataDelegate _tws_Module_WriteCorrectionData = null;
        /// <summary>
        /// Batch variant: the delegate receives an array of module addresses plus a separate total
        /// and a file list string. The field itself only stores the bound entry point.
        /// </summary>
        private tws_Module_WriteCDAllDelegate _tws_Module_WriteCDAll = null;
        private tws_Module_SerialNumberDelegate _tws_Module_SerialNumber = null;
        private tws_ReloadFPGADelegate _tws_ReloadFPGA = null;
        private tws_RestartDelegate _tws_Restart = null;
        private tws_Module_SPIConnectDelegate _tws_Module_SPIConnect = null;
        private tws_Module_ReadBoardFlashDelegate _tws_Module_ReadBoardFlash = null;
        private tws_Module_WriteBoardFlashDelegate _tws_Module_WriteBoardFlash = null;
        private tws_Module_WriteRegisterDelegate _tws_Module_WriteRegister = null;
        private tws_Module_WriteOEDelegate _tws_Module_WriteOE = null;
        private tws_Module_ReadOEDelegate _tws_Module_ReadOE = null;
        private tws_Module_WriteOE50HzDelegate _tws_Module_WriteOE50Hz = null;
        private tws_Module_ReadOE50HzDelegate _tws_Module_ReadOE50Hz = null;
        private tws_Module_WriteOE3DDelegate _tws_Module_WriteOE3D = null;
        private tws_Module_ReadOE3DDelegate _tws_Module_ReadOE3D = null;
        private tws_Module_ReadFPGAVersionDelegate _tws_Module_ReadFPGAVersion = null;
        private tws_Module_EraseFLASHDelegate _tws_Module_EraseFLASH = null;
        private tws_ReadFPGADelegate _tws_ReadFPGA = null;
        private tws_Module_EraseSectorDelegate _tws_Module_EraseSector = null;
        private tws_FLASH_WriteDelegate _tws_FLASH_Write = null;
        private tws_FLASH_ReadDelegate _tws_FLASH_Read = null;
        private tws_3DSyncDelegate _tws_3DSync = null;
        private tws_Module_CurrentGainDelegate _tws_Module_CurrentGain = null;
        private tws_Set5060HzDelegate _tws_Set5060Hz = null;
        private tws_GetVersion_SubDelegate _tws_GetVersion_Sub = null;
        private tws_SaveRestorePointDelegate _tws_SaveRestorePoint = null;
        private tws_UseRestorePointDelegate _tws_UseRestorePoint = null;
        private tws_SetMaxBrightnessDelegate _tws_SetMaxBrightness = null;
        private tws_SetBrightnessPercentDelegate _tws_SetBrightnessPercent = null;
        private tws_InputPortSelectDelegate _tws_InputPortSelect = null;
        private tws_SetZeroLineDelegate _tws_SetZeroLine = null;
        private tws_SetChargeTimeDelegate _tws_SetChargeTime = null;
        private tws_WriteFLASHDelegate _tws_WriteFLASH = null;
        private tws_ReadFLASHDelegate _tws_ReadFLASH = null;
        private tws_Module_CurrentGain5060HzDelegate _tws_Module_CurrentGain5060Hz = null;
        private tws_Module_CurrentGain5060Hz2Delegate _tws_Module_CurrentGain5060Hz2 = null;
        private tws_Module_SetLowGrayLevelGain_HighLowDelegate _tws_Module_SetLowGrayLevelGain_HighLow = null;
        private tws_Module_SetLowGrayLevelGain_LevelDelegate _tws_Module_SetLowGrayLevelGain_Level = null;
        private tws_Module_SetFirstScanDarkGainDelegate _tws_Module_SetFirstScanDarkGain = null;
        private tws_Module_SetClearGhostShadowVoltageDelegate _tws_Module_SetClearGhostShadowVoltage = null;
        private tws_3DSync2Delegate _tws_3DSync2 = null;
        private tws_Module_Select2D3DDelegate _tws_Module_Select2D3D = null;
        private tws_pockmark_compensationDelegate _tws_pockmark_compensation = null;
        private tws_pockmark_averageDelegate _tws_pockmark_average = null;
        private tws_pockmark_criticalPointDelegate _tws_pockmark_criticalPoint = null;
        private tws_Module_WriteMY9553Delegate _tws_Module_WriteMY9553 = null;
        private tws_Module_ReadRegisterDelegate _tws_Module_ReadRegister = null;
        private tws_Module_SerialNumber2Delegate _tws_Module_SerialNumber2 = null;
        private tws_Module_ReadCorrectionData2Delegate _tws_Module_ReadCorrectionData2 = null;
        private tws_Module_WriteCorrectionData2Delegate _tws_Module_WriteCorrectionData2 = null;
        private tws_Module_WriteCDAll2Delegate _tws_Module_WriteCDAll2 = null;
        private tws_SelectColorTemperatureDelegate _tws_SelectColorTemperature = null;
        private tws_ReadWriteEDIDDelegate _tws_ReadWriteEDID = null;
        private tws_SelectExternalCardHDMIDelegate _tws_SelectExternalCardHDMI = null;
        private tws_ReadFPGARegisterDelegate _tws_ReadFPGARegister = null;
        private tws_ReadWriteHDMIDecoderRegisterDelegate _tws_ReadWriteHDMIDecoderRegister = null;
        private tws_ReadWriteHDMIEncoderRegisterDelegate _tws_ReadWriteHDMIEncoderRegister = null;
        private tws_Module_PreviewMY9553DataDelegate _tws_Module_PreviewMY9553Data = null;
        private tws_Module_ReadWriteMY9553DataDelegate _tws_Module_ReadWriteMY9553Data = null;
        private tws_Module_ReLoadMY9553DataDelegate _tws_Module_ReLoadMY9553Data = null;
        private tws_SetContrastDelegate _tws_SetContrast = null;
        private tws_SetBlackLevelDelegate _tws_SetBlackLevel = null;
        private tws_ResetContrastAndBlackLevelDelegate _tws_ResetContrastAndBlackLevel = null;
        private tws_ReadGAMMADelegate _tws_ReadGAMMA = null;
        private tws_ReadContrastBlackLevelGAMMADelegate _tws_ReadContrastBlackLevelGAMMA = null;
        private tws_ReadWriteMB9553WidthDataDelegate _tws_ReadWriteMB9553WidthData = null;
        private tws_Module_ReadWriteRegisterDelegate _tws_Module_ReadWriteRegister = null;
        private tws_WriteFPGARegisterDelegate _tws_WriteFPGARegister = null;
        private tws_Module_BatchWriteRegister2Delegate _tws_Module_BatchWriteRegister2 = null;
        private tws_Module_ReadWriteMY9553Data2Delegate _tws_Module_ReadWriteMY9553Data2 = null;
        private tws_FPGADisableDelegate _tws_FPGADisable = null;
        private tws_ReadWriteMB9553WidthData2Delegate _tws_ReadWriteMB9553WidthData2 = null;
        private tws_Module_9553SwitchRefreshRateDelegate _tws_Module_9553SwitchRefreshRate = null;
        private tws_Module_9553WriteOEDelegate _tws_Module_9553WriteOE = null;
        private tws_Module_9553ReadOEDelegate _tws_Module_9553ReadOE = null;
        private tws_SwitchFPGA8bit10bitDelegate _tws_SwitchFPGA8bit10bit = null;
        /// <summary>
        /// Last of the bound fields. Each field declared in this block has a matching lookup in the
        /// constructor, using the same string name as the delegate type without its "Delegate"
        /// suffix.
        /// </summary>
        private tws_SetBrightness2Delegate _tws_SetBrightness2 = null;

        /// <summary>
        /// Builds the loader for dllPath and then resolves every export in a fixed sequence. All
        /// lookups run eagerly, so an exception thrown from any single lookup aborts construction
        /// and no instance is returned to the caller. A lookup that returns null instead does not
        /// stop construction and leaves only that field null. Resolving nothing lazily means a
        /// mismatch between the library and this class shows up either at construction or on the
        /// first use of the affected wrapper.
        /// </summary>
        public DorreDorOper(string dllPath)
        {
            // Must run before any lookup below, since every lookup goes through this instance.
            // What happens if the path cannot be loaded is decided inside DllInvoke.
            dll = new DllInvoke(dllPath);

            // Each lookup passes the export's name and the delegate type to dll.Invoke, then casts
            // the result to that type. If the object returned is of some other type, the cast
            // throws InvalidCastException. If it is null, the cast succeeds and stores null. The
            // string must match the exported symbol exactly, including case, because it is the
            // only link between the field and the native function.
            _sys_Initial = (sys_InitialDelegate)dll.Invoke("sys_Initial", typeof(sys_InitialDelegate));
            _sys_Release = (sys_ReleaseDelegate)dll.Invoke("sys_Release", typeof(sys_ReleaseDelegate));
            _sys_Monitor = (sys_MonitorDelegate)dll.Invoke("sys_Monitor", typeof(sys_MonitorDelegate));
            _sys_PacketDelay = (sys_PacketDelayDelegate)dll.Invoke("sys_PacketDelay", typeof(sys_PacketDelayDelegate));
            _sys_SendWait = (sys_SendWaitDelegate)dll.Invoke("sys_SendWait", typeof(sys_SendWaitDelegate));
            _sys_OpenDev = (sys_OpenDevDelegate)dll.Invoke("sys_OpenDev", typeof(sys_OpenDevDelegate));
            _sys_CloseDev = (sys_CloseDevDelegate)dll.Invoke("sys_CloseDev", typeof(sys_CloseDevDelegate));
            _sys_Stop = (sys_StopDelegate)dll.Invoke("sys_Stop", typeof(sys_StopDelegate));
            _sys_CorrectionFile_merge = (sys_CorrectionFile_mergeDelegate)dll.Invoke("sys_CorrectionFile_merge", typeof(sys_CorrectionFile_mergeDelegate));
            _sys_CorrectionFile_divide = (sys_CorrectionFile_divideDelegate)dll.Invoke("sys_CorrectionFile_divide", typeof(sys_CorrectionFile_divideDelegate));
            _sys_WriteLog = (sys_WriteLogDelegate)dll.Invoke("sys_WriteLog", typeof(sys_WriteLogDelegate));
            _sys_GetRefreshRate = (sys_GetRefreshRateDelegate)dll.Invoke("sys_GetRefreshRate", typeof(sys_GetRefreshRateDelegate));

            // Same lookup form as above, for the tws_ group. The order of these lines does not
            // matter to the lookups themselves: each one reads only the shared dll object and
            // writes only its own field.
            _tws_DeviceMapDetect = (tws_DeviceMapDetectDelegate)dll.Invoke("tws_DeviceMapDetect", typeof(tws_DeviceMapDetectDelegate));
            _tws_AssignAddr = (tws_AssignAddrDelegate)dll.Invoke("tws_AssignAddr", typeof(tws_AssignAddrDelegate));
            _tws_Recover = (tws_RecoverDelegate)dll.Invoke("tws_Recover", typeof(tws_RecoverDelegate));
            _tws_SetCorrectionONOFF = (tws_SetCorrectionONOFFDelegate)dll.Invoke("tws_SetCorrectionONOFF", typeof(tws_SetCorrectionONOFFDelegate));
            _tws_WriteCorrectionData = (tws_WriteCorrectionDataDelegate)dll.Invoke("tws_WriteCorrectionData", typeof(tws_WriteCorrectionDataDelegate));
            _tws_ReadCorrectionData = (tws_ReadCorrectionDataDelegate)dll.Invoke("tws_ReadCorrectionData", typeof(tws_ReadCorrectionDataDelegate));
            _tws_SetUnitOriginPos = (tws_SetUnitOriginPosDelegate)dll.Invoke("tws_SetUnitOriginPos", typeof(tws_SetUnitOriginPosDelegate));
            _tws_GetVersion = (tws_GetVersionDelegate)dll.Invoke("tws_GetVersion", typeof(tws_GetVersionDelegate));
            _tws_SetDisplayMode = (tws_SetDisplayModeDelegate)dll.Invoke("tws_SetDisplayMode", typeof(tws_SetDisplayModeDelegate));
            _tws_SetTestColor = (tws_SetTestColorDelegate)dll.Invoke("tws_SetTestColor", typeof(tws_SetTestColorDelegate));
            _tws_SetOutputONOFF = (tws_SetOutputONOFFDelegate)dll.Invoke("tws_SetOutputONOFF", typeof(tws_SetOutputONOFFDelegate));
            _tws_WriteFPGA = (tws_WriteFPGADelegate)dll.Invoke("tws_WriteFPGA", typeof(tws_WriteFPGADelegate));
            _tws_ReadParams = (tws_ReadParamsDelegate)dll.Invoke("tws_ReadParams", typeof(tws_ReadParamsDelegate));
            _tws_WriteParams = (tws_WriteParamsDelegate)dll.Invoke("tws_WriteParams", typeof(tws_WriteParamsDelegate));
            _tws_SetBrightness = (tws_SetBrightnessDelegate)dll.Invoke("tws_SetBrightness", typeof(tws_SetBrightnessDelegate));
            _tws_WriteGAMMA = (tws_WriteGAMMADelegate)dll.Invoke("tws_WriteGAMMA", typeof(tws_WriteGAMMADelegate));
            _tws_WriteGAMMAEx = (tws_WriteGAMMAExDelegate)dll.Invoke("tws_WriteGAMMAEx", typeof(tws_WriteGAMMAExDelegate));
            _tws_WriteGAMMA10bit = (tws_WriteGAMMA10bitDelegate)dll.Invoke("tws_WriteGAMMA10bit", typeof(tws_WriteGAMMA10bitDelegate));
            _tws_WriteGAMMA10bitEx = (tws_WriteGAMMA10bitExDelegate)dll.Invoke("tws_WriteGAMMA10bitEx", typeof(tws_WriteGAMMA10bitExDelegate));
            _tws_UpdateMCU = (tws_UpdateMCUDelegate)dll.Invoke("tws_UpdateMCU", typeof(tws_UpdateMCUDelegate));
            _tws_ReadMCU = (tws_ReadMCUDelegate)dll.Invoke("tws_ReadMCU", typeof(tws_ReadMCUDelegate));
            _tws_SetIP = (tws_SetIPDelegate)dll.Invoke("tws_SetIP", typeof(tws_SetIPDelegate));
            _tws_SetGateway = (tws_SetGatewayDelegate)dll.Invoke("tws_SetGateway", typeof(tws_SetGatewayDelegate));
            _tws_SetMask = (tws_SetMaskDelegate)dll.Invoke("tws_SetMask", typeof(tws_SetMaskDelegate));
            _tws_SetGAMMATag = (tws_SetGAMMATagDelegate)dll.Invoke("tws_SetGAMMATag", typeof(tws_SetGAMMATagDelegate));
            _tws_ReadTempAndPower = (tws_ReadTempAndPowerDelegate)dll.Invoke("tws_ReadTempAndPower", typeof(tws_ReadTempAndPowerDelegate));
            _tws_Module_WriteFPGA = (tws_Module_WriteFPGADelegate)dll.Invoke("tws_Module_WriteFPGA", typeof(tws_Module_WriteFPGADelegate));
            _tws_Module_ReadFPGA = (tws_Module_ReadFPGADelegate)dll.Invoke("tws_Module_ReadFPGA", typeof(tws_Module_ReadFPGADelegate));
            _tws_Module_5060Hz = (tws_Module_5060HzDelegate)dll.Invoke("tws_Module_5060Hz", typeof(tws_Module_5060HzDelegate));
            _tws_Module_SetDCOnOff = (tws_Module_SetDCOnOffDelegate)dll.Invoke("tws_Module_SetDCOnOff", typeof(tws_Module_SetDCOnOffDelegate));
            _tws_Module_SetBlackTime = (tws_Module_SetBlackTimeDelegate)dll.Invoke("tws_Module_SetBlackTime", typeof(tws_Module_SetBlackTimeDelegate));
            _tws_Module_SetHBlank = (tws_Module_SetHBlankDelegate)dll.Invoke("tws_Module_SetHBlank", typeof(tws_Module_SetHBlankDelegate));
            _tws_Module_ReadCorrectionData = (tws_Module_ReadCorrectionDataDelegate)dll.Invoke("tws_Module_ReadCorrectionData", typeof(tws_Module_ReadCorrectionDataDelegate));
            _tws_Module_WriteCorrectionData = (tws_Module_WriteCorrectionDataDelegate)dll.Invoke("tws_Module_WriteCorrectionData", typeof(tws_Module_WriteCorrectionDataDelegate));
            _tws_Module_WriteCDAll = (tws_Module_WriteCDAllDelegate)dll.Invoke("tws_Module_WriteCDAll", typeof(tws_Module_WriteCDAllDelegate));
            _tws_Module_SerialNumber = (tws_Module_SerialNumberDelegate)dll.Invoke("tws_Module_SerialNumber", typeof(tws_Module_SerialNumberDelegate));
            _tws_ReloadFPGA = (tws_ReloadFPGADelegate)dll.Invoke("tws_ReloadFPGA", typeof(tws_ReloadFPGADelegate));
            _tws_Restart = (tws_RestartDelegate)dll.Invoke("tws_Restart", typeof(tws_RestartDelegate));
            _tws_Module_SPIConnect = (tws_Module_SPIConnectDelegate)dll.Invoke("tws_Module_SPIConnect", typeof(tws_Module_SPIConnectDelegate));
            _tws_Module_ReadBoardFlash = (tws_Module_ReadBoardFlashDelegate)dll.Invoke("tws_Module_ReadBoardFlash", typeof(tws_Module_ReadBoardFlashDelegate));
            _tws_Module_WriteBoardFlash = (tws_Module_WriteBoardFlashDelegate)dll.Invoke("tws_Module_WriteBoardFlash", typeof(tws_Module_WriteBoardFlashDelegate));
            _tws_Module_WriteRegister = (tws_Module_WriteRegisterDelegate)dll.Invoke("tws_Module_WriteRegister", typeof(tws_Module_WriteRegisterDelegate));
            _tws_Module_WriteOE = (tws_Module_WriteOEDelegate)dll.Invoke("tws_Module_WriteOE", typeof(tws_Module_WriteOEDelegate));
            _tws_Module_ReadOE = (tws_Module_ReadOEDelegate)dll.Invoke("tws_Module_ReadOE", typeof(tws_Module_ReadOEDelegate));
            _tws_Module_WriteOE50Hz = (tws_Module_WriteOE50HzDelegate)dll.Invoke("tws_Module_WriteOE50Hz", typeof(tws_Module_WriteOE50HzDelegate));
            _tws_Module_ReadOE50Hz = (tws_Module_ReadOE50HzDelegate)dll.Invoke("tws_Module_ReadOE50Hz", typeof(tws_Module_ReadOE50HzDelegate));
            _tws_Module_WriteOE3D = (tws_Module_WriteOE3DDelegate)dll.Invoke("tws_Module_WriteOE3D", typeof(tws_Module_WriteOE3DDelegate));
            _tws_Module_ReadOE3D = (tws_Module_ReadOE3DDelegate)dll.Invoke("tws_Module_ReadOE3D", typeof(tws_Module_ReadOE3DDelegate));
            _tws_Module_ReadFPGAVersion = (tws_Module_ReadFPGAVersionDelegate)dll.Invoke("tws_Module_ReadFPGAVersion", typeof(tws_Module_ReadFPGAVersionDelegate));
            _tws_Module_EraseFLASH = (tws_Module_EraseFLASHDelegate)dll.Invoke("tws_Module_EraseFLASH", typeof(tws_Module_EraseFLASHDelegate));
            _tws_ReadFPGA = (tws_ReadFPGADelegate)dll.Invoke("tws_ReadFPGA", typeof(tws_ReadFPGADelegate));
            _tws_Module_EraseSector = (tws_Module_EraseSectorDelegate)dll.Invoke("tws_Module_EraseSector", typeof(tws_Module_EraseSectorDelegate));
            _tws_FLASH_Write = (tws_FLASH_WriteDelegate)dll.Invoke("tws_FLASH_Write", typeof(tws_FLASH_WriteDelegate));
            _tws_FLASH_Read = (tws_FLASH_ReadDelegate)dll.Invoke("tws_FLASH_Read", typeof(tws_FLASH_ReadDelegate));
            _tws_3DSync = (tws_3DSyncDelegate)dll.Invoke("tws_3DSync", typeof(tws_3DSyncDelegate));
            _tws_Module_CurrentGain = (tws_Module_CurrentGainDelegate)dll.Invoke("tws_Module_CurrentGain", typeof(tws_Module_CurrentGainDelegate));
            _tws_Set5060Hz = (tws_Set5060HzDelegate)dll.Invoke("tws_Set5060Hz", typeof(tws_Set5060HzDelegate));
            _tws_GetVersion_Sub = (tws_GetVersion_SubDelegate)dll.Invoke("tws_GetVersion_Sub", typeof(tws_GetVersion_SubDelegate));
            _tws_SaveRestorePoint = (tws_SaveRestorePointDelegate)dll.Invoke("tws_SaveRestorePoint", typeof(tws_SaveRestorePointDelegate));
            _tws_UseRestorePoint = (tws_UseRestorePointDelegate)dll.Invoke("tws_UseRestorePoint", typeof(tws_UseRestorePointDelegate));
            _tws_SetMaxBrightness = (tws_SetMaxBrightnessDelegate)dll.Invoke("tws_SetMaxBrightness", typeof(tws_SetMaxBrightnessDelegate));
            _tws_SetBrightnessPercent = (tws_SetBrightnessPercentDelegate)dll.Invoke("tws_SetBrightnessPercent", typeof(tws_SetBrightnessPercentDelegate));
            _tws_InputPortSelect = (tws_InputPortSelectDelegate)dll.Invoke("tws_InputPortSelect", typeof(tws_InputPortSelectDelegate));
            _tws_SetZeroLine = (tws_SetZeroLineDelegate)dll.Invoke("tws_SetZeroLine", typeof(tws_SetZeroLineDelegate));
            _tws_SetChargeTime = (tws_SetChargeTimeDelegate)dll.Invoke("tws_SetChargeTime", typeof(tws_SetChargeTimeDelegate));
            _tws_WriteFLASH = (tws_WriteFLASHDelegate)dll.Invoke("tws_WriteFLASH", typeof(tws_WriteFLASHDelegate));
            _tws_ReadFLASH = (tws_ReadFLASHDelegate)dll.Invoke("tws_ReadFLASH", typeof(tws_ReadFLASHDelegate));
            _tws_Module_CurrentGain5060Hz = (tws_Module_CurrentGain5060HzDelegate)dll.Invoke("tws_Module_CurrentGain5060Hz", typeof(tws_Module_CurrentGain5060HzDelegate));
            _tws_Module_CurrentGain5060Hz2 = (tws_Module_CurrentGain5060Hz2Delegate)dll.Invoke("tws_Module_CurrentGain5060Hz2", typeof(tws_Module_CurrentGain5060Hz2Delegate));
            _tws_Module_SetLowGrayLevelGain_HighLow = (tws_Module_SetLowGrayLevelGain_HighLowDelegate)dll.Invoke("tws_Module_SetLowGrayLevelGain_HighLow", typeof(tws_Module_SetLowGrayLevelGain_HighLowDelegate));
            _tws_Module_SetLowGrayLevelGain_Level = (tws_Module_SetLowGrayLevelGain_LevelDelegate)dll.Invoke("tws_Module_SetLowGrayLevelGain_Level", typeof(tws_Module_SetLowGrayLevelGain_LevelDelegate));
            _tws_Module_SetFirstScanDarkGain = (tws_Module_SetFirstScanDarkGainDelegate)dll.Invoke("tws_Module_SetFirstScanDarkGain", typeof(tws_Module_SetFirstScanDarkGainDelegate));
            _tws_Module_SetClearGhostShadowVoltage = (tws_Module_SetClearGhostShadowVoltageDelegate)dll.Invoke("tws_Module_SetClearGhostShadowVoltage", typeof(tws_Module_SetClearGhostShadowVoltageDelegate));
            _tws_3DSync2 = (tws_3DSync2Delegate)dll.Invoke("tws_3DSync2", typeof(tws_3DSync2Delegate));
            _tws_Module_Select2D3D = (tws_Module_Select2D3DDelegate)dll.Invoke("tws_Module_Select2D3D", typeof(tws_Module_Select2D3DDelegate));
            _tws_pockmark_compensation = (tws_pockmark_compensationDelegate)dll.Invoke("tws_pockmark_compensation", typeof(tws_pockmark_compensationDelegate));
            _tws_pockmark_average = (tws_pockmark_averageDelegate)dll.Invoke("tws_pockmark_average", typeof(tws_pockmark_averageDelegate));
            _tws_pockmark_criticalPoint = (tws_pockmark_criticalPointDelegate)dll.Invoke("tws_pockmark_criticalPoint", typeof(tws_pockmark_criticalPointDelegate));
            _tws_Module_WriteMY9553 = (tws_Module_WriteMY9553Delegate)dll.Invoke("tws_Module_WriteMY9553", typeof(tws_Module_WriteMY9553Delegate));
            _tws_Module_ReadRegister = (tws_Module_ReadRegisterDelegate)dll.Invoke("tws_Module_ReadRegister", typeof(tws_Module_ReadRegisterDelegate));
            _tws_Module_SerialNumber2 = (tws_Module_SerialNumber2Delegate)dll.Invoke("tws_Module_SerialNumber2", typeof(tws_Module_SerialNumber2Delegate));
            _tws_Module_ReadCorrectionData2 = (tws_Module_ReadCorrectionData2Delegate)dll.Invoke("tws_Module_ReadCorrectionData2", typeof(tws_Module_ReadCorrectionData2Delegate));
            _tws_Module_WriteCorrectionData2 = (tws_Module_WriteCorrectionData2Delegate)dll.Invoke("tws_Module_WriteCorrectionData2", typeof(tws_Module_WriteCorrectionData2Delegate));
            _tws_Module_WriteCDAll2 = (tws_Module_WriteCDAll2Delegate)dll.Invoke("tws_Module_WriteCDAll2", typeof(tws_Module_WriteCDAll2Delegate));
            _tws_SelectColorTemperature = (tws_SelectColorTemperatureDelegate)dll.Invoke("tws_SelectColorTemperature", typeof(tws_SelectColorTemperatureDelegate));
            _tws_ReadWriteEDID = (tws_ReadWriteEDIDDelegate)dll.Invoke("tws_ReadWriteEDID", typeof(tws_ReadWriteEDIDDelegate));
            _tws_SelectExternalCardHDMI = (tws_SelectExternalCardHDMIDelegate)dll.Invoke("tws_SelectExternalCardHDMI", typeof(tws_SelectExternalCardHDMIDelegate));
            _tws_ReadFPGARegister = (tws_ReadFPGARegisterDelegate)dll.Invoke("tws_ReadFPGARegister", typeof(tws_ReadFPGARegisterDelegate));
            _tws_ReadWriteHDMIDecoderRegister = (tws_ReadWriteHDMIDecoderRegisterDelegate)dll.Invoke("tws_ReadWriteHDMIDecoderRegister", typeof(tws_ReadWriteHDMIDecoderRegisterDelegate));
            _tws_ReadWriteHDMIEncoderRegister = (tws_ReadWriteHDMIEncoderRegisterDelegate)dll.Invoke("tws_ReadWriteHDMIEncoderRegister", typeof(tws_ReadWriteHDMIEncoderRegisterDelegate));
            _tws_Module_PreviewMY9553Data = (tws_Module_PreviewMY9553DataDelegate)dll.Invoke("tws_Module_PreviewMY9553Data", typeof(tws_Module_PreviewMY9553DataDelegate));
            _tws_Module_ReadWriteMY9553Data = (tws_Module_ReadWriteMY9553DataDelegate)dll.Invoke("tws_Module_ReadWriteMY9553Data", typeof(tws_Module_ReadWriteMY9553DataDelegate));
            _tws_Module_ReLoadMY9553Data = (tws_Module_ReLoadMY9553DataDelegate)dll.Invoke("tws_Module_ReLoadMY9553Data", typeof(tws_Module_ReLoadMY9553DataDelegate));
            _tws_SetContrast = (tws_SetContrastDelegate)dll.Invoke("tws_SetContrast", typeof(tws_SetContrastDelegate));
            _tws_SetBlackLevel = (tws_SetBlackLevelDelegate)dll.Invoke("tws_SetBlackLevel", typeof(tws_SetBlackLevelDelegate));
            _tws_ResetContrastAndBlackLevel = (tws_ResetContrastAndBlackLevelDelegate)dll.Invoke("tws_ResetContrastAndBlackLevel", typeof(tws_ResetContrastAndBlackLevelDelegate));
            _tws_ReadGAMMA = (tws_ReadGAMMADelegate)dll.Invoke("tws_ReadGAMMA", typeof(tws_ReadGAMMADelegate));
            _tws_ReadContrastBlackLevelGAMMA = (tws_ReadContrastBlackLevelGAMMADelegate)dll.Invoke("tws_ReadContrastBlackLevelGAMMA", typeof(tws_ReadContrastBlackLevelGAMMADelegate));
            _tws_ReadWriteMB9553WidthData = (tws_ReadWriteMB9553WidthDataDelegate)dll.Invoke("tws_ReadWriteMB9553WidthData", typeof(tws_ReadWriteMB9553WidthDataDelegate));
            _tws_Module_ReadWriteRegister = (tws_Module_ReadWriteRegisterDelegate)dll.Invoke("tws_Module_ReadWriteRegister", typeof(tws_Module_ReadWriteRegisterDelegate));
            _tws_WriteFPGARegister = (tws_WriteFPGARegisterDelegate)dll.Invoke("tws_WriteFPGARegister", typeof(tws_WriteFPGARegisterDelegate));
            _tws_Module_BatchWriteRegister2 = (tws_Module_BatchWriteRegister2Delegate)dll.Invoke("tws_Module_BatchWriteRegister2", typeof(tws_Module_BatchWriteRegister2Delegate));
            _tws_Module_ReadWriteMY9553Data2 = (tws_Module_ReadWriteMY9553Data2Delegate)dll.Invoke("tws_Module_ReadWriteMY9553Data2", typeof(tws_Module_ReadWriteMY9553Data2Delegate));
            _tws_FPGADisable = (tws_FPGADisableDelegate)dll.Invoke("tws_FPGADisable", typeof(tws_FPGADisableDelegate));
            _tws_ReadWriteMB9553WidthData2 = (tws_ReadWriteMB9553WidthData2Delegate)dll.Invoke("tws_ReadWriteMB9553WidthData2", typeof(tws_ReadWriteMB9553WidthData2Delegate));
            _tws_Module_9553SwitchRefreshRate = (tws_Module_9553SwitchRefreshRateDelegate)dll.Invoke("tws_Module_9553SwitchRefreshRate", typeof(tws_Module_9553SwitchRefreshRateDelegate));
            _tws_Module_9553WriteOE = (tws_Module_9553WriteOEDelegate)dll.Invoke("tws_Module_9553WriteOE", typeof(tws_Module_9553WriteOEDelegate));
            _tws_Module_9553ReadOE = (tws_Module_9553ReadOEDelegate)dll.Invoke("tws_Module_9553ReadOE", typeof(tws_Module_9553ReadOEDelegate));
            _tws_SwitchFPGA8bit10bit = (tws_SwitchFPGA8bit10bitDelegate)dll.Invoke("tws_SwitchFPGA8bit10bit", typeof(tws_SwitchFPGA8bit10bitDelegate));
            // Last lookup. When it completes, all delegate fields have been assigned, either with
            // a bound delegate or with null if dll.Invoke yielded nothing for that name.
            _tws_SetBrightness2 = (tws_SetBrightness2Delegate)dll.Invoke("tws_SetBrightness2", typeof(tws_SetBrightness2Delegate));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public bool sys_Initial()
        {
            // The bool result crosses from native code. With no MarshalAs attribute on the
            // delegate, the default bool marshaling for delegates applies, which treats the native
            // value as a 4-byte BOOL. The result is returned without being stored, so this class
            // cannot later tell whether initialisation succeeded.
            return _sys_Initial();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void sys_Release()
        {
            // Forwards only. The delegate fields stay bound after this call, so calling other
            // wrappers afterwards still reaches the native library; this class does nothing to
            // stop that.
            _sys_Release();
        }
        /// <summary>
        /// 指定设备接收处理方法
        /// </summary>
        public void sys_Monitor(int device, MonitorCallBackByDevice func)
        {
            // func is handed to native code as given, and this class keeps no reference to it. If
            // the library stores the callback and calls it after this method returns, the caller
            // must keep that delegate object reachable for as long as it may be invoked. Otherwise
            // the garbage collector can reclaim it while native code still holds a pointer to it.
            _sys_Monitor(device, func);
        }
        /// <summary>
        /// 数据包发送后延时一段时间再解析。
        /// </summary>
        public void sys_PacketDelay(int device, int delay)
        {
            // delay is forwarded as a plain int. No unit, lower bound or upper bound is applied at
            // this layer, so negative or very large values reach the library unchanged.
            _sys_PacketDelay(device, delay);
        }
        /// <summary>
        /// 发送并等待接收数据的时长
        /// </summary>
        public void sys_SendWait(int device, int delay)
        {
            // Same form as sys_PacketDelay: a per-device int forwarded without range checks. The
            // two calls are independent here, and setting one does not touch the other.
            _sys_SendWait(device, delay);
        }

        /// <summary>
        /// 打开设备，成功则返回设备ID，失败返回错误码。
        /// </summary>
        public int sys_OpenDev(int nType, int nLocalport, int nRemotePort, String szIP, int baudRate)
        {
            // szIP is a .NET string. Because the delegate declares no CharSet or MarshalAs, the
            // default delegate string marshaling applies when a native export is called, and
            // characters outside the active ANSI code page may not survive the conversion. The int
            // result is returned as-is, and callers must test it themselves before using it as the
            // hDevice of later calls.
            return _sys_OpenDev(nType, nLocalport, nRemotePort, szIP, baudRate);
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        public void sys_CloseDev(int hDevice)
        {
            // Only forwards the handle. The handle is not cleared or remembered anywhere in this
            // class, so passing it to tws_ methods after closing still reaches native code.
            _sys_CloseDev(hDevice);
        }
        /// <summary>
        /// 停止设备
        /// </summary>
        public void sys_Stop(int hDevice)
        {
            // Forwards the handle unchanged. This class records nothing about stopped devices, so
            // how later calls on the same handle behave is decided by the library.
            _sys_Stop(hDevice);
        }
        /// <summary>
        /// 把所有TWS格式的校正数据文件，合并成一个大文件，文件顺序按从左到右，从上到下顺序排列。
        /// </summary>
        /// <param name="nRows">箱体所在的行数</param>
        /// <param name="nCols">箱体所在的列数</param>
        /// <param name="nModulePixelWidth">单个箱体的像素宽度</param>
        /// <param name="nModulePixelHeight">单个箱体的像素高度</param>
        /// <param name="szfiles">要合并的TWS文件列表，每个TWS格式的校正文件路径，用|分隔，文件按从左到右，从上到下顺序排列，且数量必须正确。</param>
        /// <param name="defaultV">从前到后对所有节点，按头部数据格式必须的标志填写,为空时不修改.</param>
        /// <param name="szOutfile">合并后生成的大文件。</param>
        public Byte sys_CorrectionFile_merge(Byte nRows, Byte nCols, Byte nModulePixelWidth, Byte nModulePixelHeight, byte[] defaultV, String szfiles, String szOutfile)
        {
            // Row, column and pixel-size arguments are bytes, so each can only be 0 to 255. A
            // wider box cannot be passed: an unchecked cast of 300 to byte gives 44 (300 minus
            // 256). With nRows 2 and nCols 3, szfiles must hold six paths joined by '|', in the
            // order row 1 columns 1 to 3, then row 2 columns 1 to 3. defaultV goes through as a
            // byte array reference, and its length is not passed separately.
            return _sys_CorrectionFile_merge(nRows, nCols, nModulePixelWidth, nModulePixelHeight, defaultV, szfiles, szOutfile);
        }
        /// <summary>
        /// 拆分校正数据文件
        /// </summary>
        /// <param name="nRows">单元板行数</param>
        /// <param name="nCols">单元板列数</param>
        /// <param name="cabinetWidth">单个箱体的像素宽度</param>
        /// <param name="cabinetHeight">单个箱体的像素高度</param>
        /// <param name="szSrcFile">源数据文件,要求像素的排列顺序为先列再行,从右到左,从上到下.</param>
        /// <param name="targetFolder">目标文件夹，指定输出文件的位置。</param>
        public Byte sys_CorrectionFile_divide(int nRows, int nCols, int cabinetWidth, int cabinetHeight, String szSrcFile, String targetFolder)
        {
            // Unlike sys_CorrectionFile_merge, the sizes here are ints, so values above 255 can be
            // passed. The two calls are therefore not exact inverses at this layer: a split
            // produced with cabinetWidth 300 cannot be merged back through the byte-typed merge
            // parameters. Both paths go through the default string marshaling.
            return _sys_CorrectionFile_divide(nRows, nCols, cabinetWidth, cabinetHeight, szSrcFile, targetFolder);
        }

        /// <summary>
        /// 开启或关闭DLL内部日志记录功能
        /// </summary>
        public void sys_WriteLog(bool bOn)
        {
            // bOn crosses as the default 4-byte BOOL. This class does not remember the logging
            // state, so querying it has to be done some other way.
            _sys_WriteLog(bOn);
        }

        /// <summary>
        /// 取得刷新率
        /// </summary>
        public int sys_GetRefreshRate()
        {
            // Parameterless pass-through. The int is returned exactly as the library produced it,
            // with no conversion or scaling applied here.
            return _sys_GetRefreshRate();
        }

        /// <summary>
        /// 点对点测试和设备映射（检测与此设备连接的所有设备单元板）（测试命令和设置IP命令）
        /// </summary>
        public Byte tws_DeviceMapDetect(int hDevice)
        {
            // Takes only the handle and no addrMB. The result describes the whole chain behind the
            // device, and the byte status is returned uninterpreted; this class keeps no map of
            // the boards found.
            return _tws_DeviceMapDetect(hDevice);
        }
        /// <summary>
        /// 指定设备临时的物理地址
        /// </summary>
        public Byte tws_AssignAddr(int hDevice, ushort addrMB, Byte x, Byte y)
        {
            // x and y are bytes, so coordinates range from 0 to 255 each. addrMB selects which
            // board receives the temporary position.
            return _tws_AssignAddr(hDevice, addrMB, x, y);
        }
        /// <summary>
        /// 恢复上次的物理地址
        /// </summary>
        public Byte tws_Recover(int hDevice, ushort addrMB)
        {
            // Pairs with tws_AssignAddr on the same addrMB. This class does not check that an
            // address was ever assigned before the recover request is sent.
            return _tws_Recover(hDevice, addrMB);
        }
        /// <summary>
        /// 设置校正数据开关
        /// </summary>
        public Byte tws_SetCorrectionONOFF(int hDevice, ushort addrMB, int val)
        {
            // val is an int here, while most other switch-style commands take a byte, so the full
            // 32-bit value reaches the library without truncation.
            return _tws_SetCorrectionONOFF(hDevice, addrMB, val);
        }
        /// <summary>
        /// 设置校正数据
        /// </summary>
        public Byte tws_WriteCorrectionData(int hDevice, ushort addrMB, int width, int height, string datafile, ProgressCallBackByDevice func)
        {
            // width and height are ints, and datafile is a path marshaled as a string. func goes
            // to native code as in sys_Monitor, so it must stay reachable for as long as the
            // library may report progress through it. The call returns only when the native
            // function returns.
            return _tws_WriteCorrectionData(hDevice, addrMB, width, height, datafile, func);
        }
        /// <summary>
        /// 读校正数据
        /// </summary>
        public Byte tws_ReadCorrectionData(int hDevice, ushort addrMB, int width, int height, string datafile, ProgressCallBackByDevice func)
        {
            // Mirror of tws_WriteCorrectionData with the same parameter list. Here datafile names
            // the output location, and the same lifetime rule applies to func.
            return _tws_ReadCorrectionData(hDevice, addrMB, width, height, datafile, func);
        }
        /// <summary>
        /// 校正数据原点位置设置
        /// </summary>
        public Byte tws_SetUnitOriginPos(int hDevice, ushort addrMB, ushort x, ushort y, Byte mode, Byte numWidth, Byte numHeight)
        {
            // x and y are ushort (0 to 65535), while mode, numWidth and numHeight are bytes (0 to
            // 255). All five values go through unchanged, with no cross-check between position and
            // count.
            return _tws_SetUnitOriginPos(hDevice, addrMB, x, y, mode, numWidth, numHeight);
        }
        /// <summary>
        /// 获取版本
        /// </summary>
        public Byte tws_GetVersion(int hDevice, ushort addrMB, byte[] data)
        {
            // data has no accompanying length, so the native side decides how many bytes to write.
            // The caller must pass an array large enough for that. Byte arrays are blittable and
            // are pinned for the call, so bytes written natively are visible in the caller's array
            // afterwards.
            return _tws_GetVersion(hDevice, addrMB, data);
        }
        /// <summary>
        /// 设置显示模式
        /// </summary>
        public Byte tws_SetDisplayMode(int hDevice, ushort addrMB, Byte val)
        {
            // val is a byte and is forwarded as-is. Valid mode codes are not listed or checked in
            // this class.
            return _tws_SetDisplayMode(hDevice, addrMB, val);
        }
        /// <summary>
        /// 设置测试码
        /// </summary>
        public Byte tws_SetTestColor(int hDevice, ushort addrMB, Byte val)
        {
            // Same single-byte form as tws_SetDisplayMode; which values are accepted is decided by
            // the device.
            return _tws_SetTestColor(hDevice, addrMB, val);
        }

        /// <summary>
        /// 设置关闭和开启数据输出
        /// </summary>
        public Byte tws_SetOutputONOFF(int hDevice, ushort addrMB, Byte value)
        {
            // Parameter named value rather than val, but it is the same byte pass-through.
            return _tws_SetOutputONOFF(hDevice, addrMB, value);
        }
        /// <summary>
        /// 写FPGA文件
        /// </summary>
        public Byte tws_WriteFPGA(int hDevice, ushort addrMB, Byte section, string szfile, ProgressCallBackByDevice func)
        {
            // section is a byte selecting part of the target, and szfile is a path. func receives
            // progress from native code and must outlive any callbacks made through it.
            return _tws_WriteFPGA(hDevice, addrMB, section, szfile, func);
        }
        /// <summary>
        /// 读设置参数
        /// </summary>
        public Byte tws_ReadParams(int hDevice, ushort addrMB, byte[] data, int len)
        {
            // len tells the library how much to read into data. Nothing here checks that
            // data.Length is at least len; a shorter array depends on the native side not to
            // overrun it.
            return _tws_ReadParams(hDevice, addrMB, data, len);
        }
        /// <summary>
        /// 写设置参数
        /// </summary>
        public Byte tws_WriteParams(int hDevice, ushort addrMB, Byte[] data, int len)
        {
            // Write counterpart of tws_ReadParams with the same buffer and length pair. The array
            // is pinned for the duration of the call, so its contents should not be changed from
            // another thread meanwhile.
            return _tws_WriteParams(hDevice, addrMB, data, len);
        }
        /// <summary>
        /// 设置亮度
        /// </summary>
        public Byte tws_SetBrightness(int hDevice, ushort addrMB, UInt16 r, UInt16 g, UInt16 b)
        {
            // r, g and b are UInt16 values from 0 to 65535, forwarded without clamping to any
            // smaller range that the hardware may use.
            return _tws_SetBrightness(hDevice, addrMB, r, g, b);
        }
        /// <summary>
        /// 写伽码
        /// </summary>
        public Byte tws_WriteGAMMA(int hDevice, ushort addrMB, Byte color, float fGAMMA)
        {
            // fGAMMA is a 32-bit float passed by value. color is a byte, and no set of allowed
            // channel codes is enforced here.
            return _tws_WriteGAMMA(hDevice, addrMB, color, fGAMMA);
        }
        /// <summary>
        ///  写伽码
        /// </summary>
        public Byte tws_WriteGAMMAEx(int hDevice, ushort addrMB, Byte color, Byte[] fGAMMA, int len)
        {
            // Table form: fGAMMA is a byte array here despite its name, with len as its count.
            // Compare tws_WriteGAMMA, which sends a single float.
            return _tws_WriteGAMMAEx(hDevice, addrMB, color, fGAMMA, len);
        }
        /// <summary>
        /// 写10bit伽码
        /// </summary>
        public Byte tws_WriteGAMMA10bit(int hDevice, ushort addrMB, Byte color, float fGAMMA)
        {
            // Same signature as tws_WriteGAMMA and routed to a separately bound export, so a value
            // sent here does not go through the 8-bit call.
            return _tws_WriteGAMMA10bit(hDevice, addrMB, color, fGAMMA);
        }
        /// <summary>
        /// 写10bit伽码
        /// </summary>
        public Byte tws_WriteGAMMA10bitEx(int hDevice, ushort addrMB, Byte color, Byte[] fGAMMA, int len)
        {
            // Byte-array form of the 10-bit call. len must not exceed fGAMMA.Length, and this
            // wrapper does not check it.
            return _tws_WriteGAMMA10bitEx(hDevice, addrMB, color, fGAMMA, len);
        }
        /// <summary>
        /// 升级MCU
        /// </summary>
        public Byte tws_UpdateMCU(int hDevice, ushort addrMB, string szfile, ProgressCallBackByDevice func)
        {
            // szfile names the image to send. Progress comes back through func for as long as the
            // native call runs.
            return _tws_UpdateMCU(hDevice, addrMB, szfile, func);
        }
        /// <summary>
        /// 读取MCU
        /// </summary>
        public Byte tws_ReadMCU(int hDevice, ushort addrMB, string szfile, ProgressCallBackByDevice func)
        {
            // Read-back of the MCU image to szfile, using the same callback form as tws_UpdateMCU.
            return _tws_ReadMCU(hDevice, addrMB, szfile, func);
        }
        /// <summary>
        /// 写IP
        /// </summary>
        public Byte tws_SetIP(int hDevice, ushort addrMB, String ip)
        {
            // ip is passed as a .NET string under the default delegate string marshaling. Its
            // format is not validated in this class.
            return _tws_SetIP(hDevice, addrMB, ip);
        }
        /// <summary>
        /// 写Gateway
        /// </summary>
        public Byte tws_SetGateway(int hDevice, ushort addrMB, String gateway)
        {
            // Same string handling as tws_SetIP, sent to a separate export.
            return _tws_SetGateway(hDevice, addrMB, gateway);
        }
        /// <summary>
        /// 写Mask
        /// </summary>
        public Byte tws_SetMask(int hDevice, ushort addrMB, String mask)
        {
            // Same string handling as tws_SetIP and tws_SetGateway. Setting IP, gateway and mask
            // takes three separate calls, and this class does not group them.
            return _tws_SetMask(hDevice, addrMB, mask);
        }
        
        /// <summary>
/// 选择设置伽码的Tag
        /// </summary>
        public Byte tws_SetGAMMATag(int hDevice, ushort addrMB, Byte val)
        {
            // One byte forwarded to select the tag. Whether later GAMMA writes use it is decided
            // by the device, not by anything kept here.
            return _tws_SetGAMMATag(hDevice, addrMB, val);
        }

        /// <summary>
/// 读取温度和电压
/// </summary>
        public Byte tws_ReadTempAndPower(int hDevice, ushort addrMB, Byte pos, ushort[] val)
        {
            // pos is a byte, and val is a ushort array that the library fills. No length is
            // passed, so val must be sized for whatever the library writes at that position.
            return _tws_ReadTempAndPower(hDevice, addrMB, pos, val);
        }

        /// <summary>
        /// 模块升级
        /// </summary>
        public Byte tws_Module_WriteFPGA(int hDevice, ushort addrMB, ushort addrModule, string szfile, ProgressCallBackByDevice func)
        {
            // addrModule narrows the target below board addrMB. func is the progress callback and
            // must stay reachable during the transfer.
            return _tws_Module_WriteFPGA(hDevice, addrMB, addrModule, szfile, func);
        }
        /// <summary>
        /// 模块读程序
        /// </summary>
        public Byte tws_Module_ReadFPGA(int hDevice, ushort addrMB, ushort addrModule, string szfile, ProgressCallBackByDevice func)
        {
            // Read counterpart of tws_Module_WriteFPGA, writing the result to szfile. It has the
            // same parameter shape and the same callback rule.
            return _tws_Module_ReadFPGA(hDevice, addrMB, addrModule, szfile, func);
        }
        /// <summary>
        /// 5060Hz设置
        /// </summary>
        public Byte tws_Module_5060Hz(int hDevice, ushort addrMB, ushort addrModule, byte val)
        {
            // val is a single byte for the module; the board-level tws_Set5060Hz takes a byte
            // named mode and no module address.
            return _tws_Module_5060Hz(hDevice, addrMB, addrModule, val);
        }
        /// <summary>
        /// 灯DC开关
        /// </summary>
        public Byte tws_Module_SetDCOnOff(int hDevice, ushort addrMB, ushort addrModule, Byte val)
        {
            // Byte switch for one module. The byte result is returned untouched.
            return _tws_Module_SetDCOnOff(hDevice, addrMB, addrModule, val);
        }
        /// <summary>
        /// 灯消隐时间修正
        /// </summary>
        public Byte tws_Module_SetBlackTime(int hDevice, ushort addrMB, ushort addrModule, ushort val, Byte mode)
        {
            // val is a ushort from 0 to 65535, with a separate byte mode. The two are forwarded in
            // the order val, then mode, matching the delegate.
            return _tws_Module_SetBlackTime(hDevice, addrMB, addrModule, val, mode);
        }
        /// <summary>
        /// 消隐位置修正
        /// </summary>
        public Byte tws_Module_SetHBlank(int hDevice, ushort addrMB, ushort addrModule, ushort val, Byte mode)
        {
            // Same value-then-mode parameter order as tws_Module_SetBlackTime, sent to its own
            // export.
            return _tws_Module_SetHBlank(hDevice, addrMB, addrModule, val, mode);
        }
        ///读校正值数据
        public Byte tws_Module_ReadCorrectionData(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func)
        {
            // pageSize and colorControl come alongside width and height, and all are forwarded
            // unchanged. colorControl is a bool and crosses as a 4-byte BOOL.
            return _tws_Module_ReadCorrectionData(hDevice, addrMB, addrModule, width, height, pageSize, colorControl, szfile, func);
        }
        ///写校正值数据
        public Byte tws_Module_WriteCorrectionData(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func)
        {
            // Write counterpart with the identical parameter list. The same callback lifetime rule
            // holds for func.
            return _tws_Module_WriteCorrectionData(hDevice, addrMB, addrModule, width, height, pageSize, colorControl, szfile, func);
        }
        /// <summary>
        /// 批量写模块校正数据
        /// </summary>
        public Byte tws_Module_WriteCDAll(int hDevice, ushort addrMB, ushort[] addrModule, int width, int height, int pageSize, string szfiles, int total, ProgressCallBackByDevice func)
        {
            // addrModule is an array, and total is passed separately. Nothing here checks that
            // total matches addrModule.Length or the number of '|'-separated paths, if any, in
            // szfiles.
            return _tws_Module_WriteCDAll(hDevice, addrMB, addrModule, width, height, pageSize, szfiles, total, func);
        }
        ///模块SN写入
        public Byte tws_Module_SerialNumber(int hDevice, ushort addrMB, ushort addrModule, bool bWrite, byte[] data, int len, bool colorControl)
        {
            // bWrite selects the direction at the native side. For a read, data must be
            // preallocated with at least len bytes, since the pinned array is where the result
            // lands.
            return _tws_Module_SerialNumber(hDevice, addrMB, addrModule, bWrite, data, len, colorControl);
        }
        ///重启动本单元板和所有下属节点的FPGA;用于恢复时序，以防意外的干扰损坏数据。
        public Byte tws_ReloadFPGA(int hDevice, ushort addrMB, Byte val)
        {
            // A single byte goes with the reload request, and the result is returned unchanged.
            return _tws_ReloadFPGA(hDevice, addrMB, val);
        }
        ///重新启动所有单元板和灯板,可选重启动所有的节点(MCU).
        public Byte tws_Restart(int hDevice, ushort addrMB)
        {
            // Takes only handle and board address, with no extra flag, so any optional part of the
            // restart is chosen by the library.
            return _tws_Restart(hDevice, addrMB);
        }
        /// <summary>
        /// Forwards addrModule and a byte value for the SPI-related request. Unlike the board-flash
        /// calls it takes no bSPIControl flag, so it leaves the connect request on its own.
        /// </summary>
        public Byte tws_Module_SPIConnect(int hDevice, ushort addrMB, ushort addrModule, byte val)
        {
            return _tws_Module_SPIConnect(hDevice, addrMB, addrModule, val);
        }
        ///描述：通过SPI口读出或写入最大256字节
        public byte tws_Module_ReadBoardFlash(int hDevice, ushort addrMB, ushort addrModule, uint flashAddr, byte[] target, int readLen, int offset, bool bSPIControl)
        {
            // target receives up to readLen bytes. offset is passed beside it, so if the library
            // writes at target[offset], the array needs offset plus readLen bytes, for example 512
            // bytes when offset is 256 and readLen is 256. Neither value is checked here.
            return _tws_Module_ReadBoardFlash(hDevice, addrMB, addrModule, flashAddr, target, readLen, offset, bSPIControl);
        }
        ///描述：通过SPI口读出或写入最大256字节
        public byte tws_Module_WriteBoardFlash(int hDevice, ushort addrMB, ushort addrModule, uint flashAddr, byte[] data, int len, int offset, bool bSPIControl)
        {
            // Same address, offset and length layout as tws_Module_ReadBoardFlash, with data read
            // by the library instead of written. flashAddr is a uint, so addresses up to
            // 4294967295 can be expressed.
            return _tws_Module_WriteBoardFlash(hDevice, addrMB, addrModule, flashAddr, data, len, offset, bSPIControl);
        }

        ///模块写FPGA寄存器
        public Byte tws_Module_WriteRegister(int hDevice, ushort addrMB, ushort addrModule, byte regAddr, ushort val, bool bSPIControl)
        {
            // regAddr is a byte (0 to 255) and val a ushort. bSPIControl crosses as a 4-byte BOOL.
            return _tws_Module_WriteRegister(hDevice, addrMB, addrModule, regAddr, val, bSPIControl);
        }

        /// <summary>
        /// 批量写OE码
        /// </summary>
        public Byte tws_Module_WriteOE(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl)
        {
            // regAddr and val are parallel arrays, bytes for addresses and ushorts for values.
            // length should not exceed either array's length; neither array is checked here.
            return _tws_Module_WriteOE(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }
        /// <summary>
        /// 批量读OE码
        /// </summary>
        public Byte tws_Module_ReadOE(int hDevice, ushort addrMB, ushort addrModule, System.Byte[] regAddr, ushort[] val, int length, bool bSPIControl)
        {
            // Read form of tws_Module_WriteOE. val is filled natively, and regAddr, declared as
            // System.Byte[], is the same type as byte[].
            return _tws_Module_ReadOE(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }

        /// <summary>
        /// 写OE50Hz
        /// </summary>
        public Byte tws_Module_WriteOE50Hz(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl)
        {
            // Same parallel-array shape as tws_Module_WriteOE, bound to a different export.
            return _tws_Module_WriteOE50Hz(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }
        /// <summary>
        /// 读OE50Hz
        /// </summary>
        public Byte tws_Module_ReadOE50Hz(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, bool bSPIControl)
        {
            // Read-back counterpart of tws_Module_WriteOE50Hz; val must be preallocated for length
            // entries.
            return _tws_Module_ReadOE50Hz(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }
        /// <summary>
        /// 写OE3D
        /// </summary>
        public Byte tws_Module_WriteOE3D(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, Boolean bSPIControl)
        {
            // Same parallel arrays and length as the other OE writes, sent to the 3D export.
            return _tws_Module_WriteOE3D(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }
        /// <summary>
        /// 读OE3D
        /// </summary>
        public Byte tws_Module_ReadOE3D(int hDevice, ushort addrMB, ushort addrModule, byte[] regAddr, ushort[] val, int length, bool bSPIControl)
        {
            // val receives length ushort values, so for length 8 it must hold at least 8 entries.
            return _tws_Module_ReadOE3D(hDevice, addrMB, addrModule, regAddr, val, length, bSPIControl);
        }

        ///模块读灯FPGA版本
        public Byte tws_Module_ReadFPGAVersion(int hDevice, ushort addrMB, ushort addrModule, byte[] val, int len)
        {
            // len bounds what goes into val, and the caller supplies both.
            return _tws_Module_ReadFPGAVersion(hDevice, addrMB, addrModule, val, len);
        }
        ///模块擦除FPGA
        public Byte tws_Module_EraseFLASH(int hDevice, ushort addrMB, ushort addrModule)
        {
            // Takes only the board and module addresses, with no confirmation or sector argument;
            // the erase range is decided natively. tws_Module_EraseSector is the sector-addressed
            // alternative.
            return _tws_Module_EraseFLASH(hDevice, addrMB, addrModule);
        }
        /// <summary>
        /// 读取FPGA文件
        /// </summary>
        public Byte tws_ReadFPGA(int hDevice, ushort addrMB, string szfile, uint dwLen, ProgressCallBackByDevice func)
        {
            // dwLen is a uint giving how much to read into szfile, and func reports progress
            // during the read.
            return _tws_ReadFPGA(hDevice, addrMB, szfile, dwLen, func);
        }


        /// <summary>
        /// 擦除扇区
        /// </summary>
        public Byte tws_Module_EraseSector(int hDevice, ushort addrMB, ushort addrModule, uint addrSector, bool bSPIControl)
        {
            // addrSector is a uint, forwarded as-is. No alignment to any sector size is applied
            // here.
            return _tws_Module_EraseSector(hDevice, addrMB, addrModule, addrSector, bSPIControl);
        }
        //flash 按256字节写
        public Byte tws_FLASH_Write(int hDevice, ushort addrMB, uint startAddr, byte[] pData, int len)
        {
            // startAddr is a uint. len is an int, and nothing in the wrapper limits it to 256 or
            // checks it against pData.Length.
            return _tws_FLASH_Write(hDevice, addrMB, startAddr, pData, len);
        }
        //flash 按字节读
        public Byte tws_FLASH_Read(int hDevice, ushort addrMB, uint startAddr, byte[] pData, int len)
        {
            // pData is filled by the library, so the caller must size it to at least len bytes
            // before the call.
            return _tws_FLASH_Read(hDevice, addrMB, startAddr, pData, len);
        }
        ///3D Sync调整
        public Byte tws_3DSync(int hDevice, ushort addrMB, Byte mode, Byte val)
        {
            // mode then val, both bytes, forwarded in that order. Compare tws_3DSync2, which takes
            // only val.
            return _tws_3DSync(hDevice, addrMB, mode, val);
        }
        ///电流强度写入
        public Byte tws_Module_CurrentGain(int hDevice, ushort addrMB, ushort addrModule, Byte mode, Byte val, bool bSPIControl)
        {
            // mode and val are bytes, and bSPIControl is a 4-byte BOOL at the native boundary.
            return _tws_Module_CurrentGain(hDevice, addrMB, addrModule, mode, val, bSPIControl);
        }
        /// <summary>
        /// 点漏调节监控电压
        /// </summary>
        public Byte tws_Module_SetClearGhostShadowVoltage(int hDevice, ushort addrMB, ushort addrModule, Byte color, Byte mode, Byte val, bool bSPIControl)
        {
            // color, mode and val are three separate bytes, so each ranges from 0 to 255. Their
            // order must match the delegate exactly, because they share a type and a swap would
            // not be caught at compile time.
            return _tws_Module_SetClearGhostShadowVoltage(hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
        }
        ///5060Hz设置
        public Byte tws_Set5060Hz(int hDevice, ushort addrMB, Byte mode)
        {
            // Board-level byte setting; for a single module use tws_Module_5060Hz.
            return _tws_Set5060Hz(hDevice, addrMB, mode);
        }
        ///获取下属模块的版本，逻辑版本号以数组的形式返回
        ///按模块分组，每五个元素一组，每组前四个元素对应一个模块的CPLD_SEND(发送)程序版本码，第五个元素对应这个模块的CPLD_RECV(接收)程序版本码。
        public Byte tws_GetVersion_Sub(int hDevice, ushort addrMB, ushort addrModule, ushort[] data, int pos)
        {
            // If the grouping of five holds, module k's send codes sit at indices 5k to 5k+3 and
            // its receive code at 5k+4. For k = 2 that is indices 10 to 13, with the receive code
            // at 14. data must be large enough for every group written. pos is forwarded
            // unchanged.
            return _tws_GetVersion_Sub(hDevice, addrMB, addrModule, data, pos);
        }
        /// <summary>
        /// 保存恢复点
        /// </summary>
        public Byte tws_SaveRestorePoint(int hDevice, ushort addrMB, Byte val)
        {
            // val is a byte forwarded to the device. This class does not track saved points, so a
            // later tws_UseRestorePoint call cannot be checked against them here.
            return _tws_SaveRestorePoint(hDevice, addrMB, val);
        }
        /// <summary>
        /// 使用恢复点的设置和数据
        /// </summary>
        public Byte tws_UseRestorePoint(int hDevice, ushort addrMB, Byte val)
        {
            // Counterpart of tws_SaveRestorePoint with the same byte parameter.
            return _tws_UseRestorePoint(hDevice, addrMB, val);
        }
        /// <summary>
        /// 设定最大亮度值
        /// </summary>
        public Byte tws_SetMaxBrightness(int hDevice, ushort addrMB, UInt16 r, UInt16 g, UInt16 b)
        {
            // Same r, g, b UInt16 layout as tws_SetBrightness, but bound to a different export, so
            // calling one does not change what the other sends.
            return _tws_SetMaxBrightness(hDevice, addrMB, r, g, b);
        }
        /// <summary>
        /// 设定亮度百分比
        /// </summary>
        public Byte tws_SetBrightnessPercent(int hDevice, ushort addrMB, byte val)
        {
            // val is a byte, so up to 255 can be passed, and nothing here clamps it to 100.
            return _tws_SetBrightnessPercent(hDevice, addrMB, val);
        }
        /// <summary>
        /// 端口选择。
        /// </summary>
        public Byte tws_InputPortSelect(int hDevice, ushort addrMB, byte val)
        {
            // One byte selects the port, forwarded as-is.
            return _tws_InputPortSelect(hDevice, addrMB, val);
        }
        /// <summary>
        /// 静态颗粒调节
        /// </summary>
        public Byte tws_SetZeroLine(int hDevice, ushort addrMB, byte lightDark, byte mode5060Hz, byte grayLevel, byte r, byte g, byte b)
        {
            // Six bytes follow addrMB in a fixed order: lightDark, mode5060Hz, grayLevel, r, g, b.
            // Since all are bytes, a misplaced argument compiles silently.
            return _tws_SetZeroLine(hDevice, addrMB, lightDark, mode5060Hz, grayLevel, r, g, b);
        }
        /// <summary>
        /// 充电设置
        /// </summary>
        public Byte tws_SetChargeTime(int hDevice, ushort addrMB, Byte mode, ushort val)
        {
            // mode is a byte and val a ushort, given in the opposite order to
            // tws_Module_SetBlackTime, which takes the value first.
            return _tws_SetChargeTime(hDevice, addrMB, mode, val);
        }

        ///写FLASH数据，长度限 256 字节以内
        public Byte tws_WriteFLASH(int hDevice, ushort addrMB, uint addrFLASH, byte[] data, ushort nLen)
        {
            // nLen is a ushort, so the type allows up to 65535. The 256-byte ceiling stated above
            // is not enforced at this layer.
            return _tws_WriteFLASH(hDevice, addrMB, addrFLASH, data, nLen);
        }
        ///读FLASH数据，长度限 256 字节以内
        public Byte tws_ReadFLASH(int hDevice, ushort addrMB, uint addrFLASH, byte[] data, ushort nLen)
        {
            // Same ushort length as tws_WriteFLASH. data must be preallocated with at least nLen
            // bytes for the native side to fill.
            return _tws_ReadFLASH(hDevice, addrMB, addrFLASH, data, nLen);
        }

        /// <summary>
        /// 无5060Hz电流强度写入
        /// </summary>
        public Byte tws_Module_CurrentGain5060Hz(int hDevice, ushort addrMB, ushort addrModule, Byte mode5060Hz, Byte mode, Byte val, bool bSPIControl)
        {
            // mode5060Hz comes before mode and val. All three are bytes, so their order must be
            // kept by hand.
            return _tws_Module_CurrentGain5060Hz(hDevice, addrMB, addrModule, mode5060Hz, mode, val, bSPIControl);
        }
        /// <summary>
        /// 2ZERO5060Hz电流强度写入
        /// </summary>
        public Byte tws_Module_CurrentGain5060Hz2(int hDevice, ushort addrMB, ushort addrModule, Byte mode5060Hz, Byte mode, Byte val, bool bSPIControl)
        {
            // Identical parameter list to tws_Module_CurrentGain5060Hz, bound to a separate
            // export.
            return _tws_Module_CurrentGain5060Hz2(hDevice, addrMB, addrModule, mode5060Hz, mode, val, bSPIControl);
        }
        /// <summary>
        /// 小灰阶增益调节，高低区电流调节
        /// </summary>
        public Byte tws_Module_SetLowGrayLevelGain_HighLow(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl)
        {
            // color, mode and val are bytes, followed by the 4-byte BOOL bSPIControl.
            return _tws_Module_SetLowGrayLevelGain_HighLow(hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
        }
        /// <summary>
        /// 小灰阶增益调节，阀值调节
        /// </summary>
        public Byte tws_Module_SetLowGrayLevelGain_Level(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl)
        {
            // Same parameter order as the high/low variant; only the export differs.
            return _tws_Module_SetLowGrayLevelGain_Level(hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
        }
        /// <summary>
        /// 调节第一次扫描的暗包电流强度
        /// </summary>
        public Byte tws_Module_SetFirstScanDarkGain(int hDevice, ushort addrMB, ushort addrModule, byte color, byte mode, byte val, bool bSPIControl)
        {
            // Same color, mode, val and bSPIControl layout as the low-gray-level calls.
            return _tws_Module_SetFirstScanDarkGain(hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
        }
        /// <summary>
/// 3D Sync调整(每颜色两个点)
        /// </summary>
        public Byte tws_3DSync2(int hDevice, ushort addrMB, Byte val)
        {
            // Takes only a byte val, unlike tws_3DSync, which also takes mode.
            return _tws_3DSync2(hDevice, addrMB, val);
        }
        /// 模块SN写入
        public Byte tws_Module_SerialNumber2(int hDevice, ushort addrMB, ushort addrModule, bool bWrite, byte[] data, int len, bool colorControl)
        {
            // Same shape as tws_Module_SerialNumber but bound to a separate export. For reads,
            // data must hold at least len bytes.
            return _tws_Module_SerialNumber2(hDevice, addrMB, addrModule, bWrite, data, len, colorControl);
        }
        ///读校正值数据
        public Byte tws_Module_ReadCorrectionData2(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func)
        {
            // Mirrors tws_Module_ReadCorrectionData parameter for parameter, with its own export.
            return _tws_Module_ReadCorrectionData2(hDevice, addrMB, addrModule, width, height, pageSize, colorControl, szfile, func);
        }
        ///写校正值数据
        public Byte tws_Module_WriteCorrectionData2(int hDevice, ushort addrMB, ushort addrModule, int width, int height, int pageSize, bool colorControl, string szfile, ProgressCallBackByDevice func)
        {
            // Write counterpart of tws_Module_ReadCorrectionData2. func must remain reachable
            // during any progress callbacks.
            return _tws_Module_WriteCorrectionData2(hDevice, addrMB, addrModule, width, height, pageSize, colorControl, szfile, func);
        }
        /// <summary>
        /// 批量写模块校正数据
        /// </summary>
        public Byte tws_Module_WriteCDAll2(int hDevice, ushort addrMB, ushort[] addrModule, int width, int height, int pageSize, string szfiles, int total, ProgressCallBackByDevice func)
        {
            // As with tws_Module_WriteCDAll, total and addrModule.Length are not reconciled here.
            return _tws_Module_WriteCDAll2(hDevice, addrMB, addrModule, width, height, pageSize, szfiles, total, func);
        }
        //选择色温
        public Byte tws_SelectColorTemperature(int hDevice, ushort addrMB, byte val)
        {
            // One byte selects the setting, forwarded unchanged.
            return _tws_SelectColorTemperature(hDevice, addrMB, val);
        }
        //读写EDID
        public Byte tws_ReadWriteEDID(int hDevice, ushort addrMB, byte mode, bool bWrite, byte[] data, int nLen)
        {
            // bWrite picks the direction, and data with nLen is the buffer. For reads, data must
            // hold nLen bytes so the pinned array can receive them.
            return _tws_ReadWriteEDID(hDevice, addrMB, mode, bWrite, data, nLen);
        }
        //选择外置卡HDMI
        public Byte tws_SelectExternalCardHDMI(int hDevice, ushort addrMB, byte val)
        {
            // Byte selection forwarded as-is.
            return _tws_SelectExternalCardHDMI(hDevice, addrMB, val);
        }
        //读FPGA寄存器
        public Byte tws_ReadFPGARegister(int hDevice, ushort addrMB, ushort regAddr, byte[] val)
        {
            // regAddr is a ushort, and val is a byte array filled by the library with no length
            // passed, so it must be sized in advance.
            return _tws_ReadFPGARegister(hDevice, addrMB, regAddr, val);
        }
        //读写HDMI解码器寄存器
        public Byte tws_ReadWriteHDMIDecoderRegister(int hDevice, ushort addrMB, byte mode, byte addr1, byte addr2, byte[] val)
        {
            // mode, addr1 and addr2 are bytes given in that order, and val is the shared read or
            // write buffer.
            return _tws_ReadWriteHDMIDecoderRegister(hDevice, addrMB, mode, addr1, addr2, val);
        }
        //读写HDMI编码器寄存器
        public Byte tws_ReadWriteHDMIEncoderRegister(int hDevice, ushort addrMB, byte mode, byte pos, byte addr1, byte addr2, byte[] val)
        {
            // Same as the decoder call plus pos, which sits between mode and addr1.
            return _tws_ReadWriteHDMIEncoderRegister(hDevice, addrMB, mode, pos, addr1, addr2, val);
        }
        /// <summary>
        /// Passes the byte register address and the ushort buffer val through. For a 16-bit
        /// register address, use tws_Module_ReadWriteRegister with bWrite set to false.
        /// </summary>
        public Byte tws_Module_ReadRegister(int hDevice, ushort addrMB, ushort addrModule, byte regAddr, ushort[] val, bool bSPIControl)
        {
            return _tws_Module_ReadRegister(hDevice, addrMB, addrModule, regAddr, val, bSPIControl);
        }
        //3D OE 码2D 3D功能切换
        public Byte tws_Module_Select2D3D(int hDevice, ushort addrMB, ushort addrModule, Byte val, bool bSPIControl)
        {
            // val is a byte, and bSPIControl is forwarded as a 4-byte BOOL.
            return _tws_Module_Select2D3D(hDevice, addrMB, addrModule, val, bSPIControl);
        }
        //白平衡调节
        public Byte tws_pockmark_compensation(int hDevice, ushort addrMB, ushort r, ushort g, ushort b)
        {
            // r, g and b are ushort values forwarded without clamping.
            return _tws_pockmark_compensation(hDevice, addrMB, r, g, b);
        }
        //白平衡调节
        public Byte tws_pockmark_average(int hDevice, ushort addrMB, ushort[] data, int nLen)
        {
            // data is a ushort array with nLen as its count, and nothing here checks nLen against
            // data.Length.
            return _tws_pockmark_average(hDevice, addrMB, data, nLen);
        }
        //大点暗点修正
        public Byte tws_pockmark_criticalPoint(int hDevice, ushort addrMB, ushort val)
        {
            // Single ushort value from 0 to 65535, forwarded unchanged.
            return _tws_pockmark_criticalPoint(hDevice, addrMB, val);
        }
        //CSRAM数据写入
        public Byte tws_Module_WriteMY9553(int hDevice, ushort addrMB, ushort addrModule, byte n5060Hz, byte color, uint val, bool bSPIControl)
        {
            // val is a uint, the widest value parameter among these module setters. n5060Hz and
            // color are bytes placed before it.
            return _tws_Module_WriteMY9553(hDevice, addrMB, addrModule, n5060Hz, color, val, bSPIControl);
        }

        ///发送临时的MY9553数据
        public Byte tws_Module_PreviewMY9553Data(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, int nColor)
        {
            // buf is a byte array with no length argument, so the native side determines how much
            // it reads. nColor is an int.
            return _tws_Module_PreviewMY9553Data(hDevice, addrMB, addrModule, buf, nColor);
        }
        ///读写指定模块ModuleAddr的临时或保存的MY9553数据
        public Byte tws_Module_ReadWriteMY9553Data(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, bool bWrite)
        {
            // bWrite sets the direction, and buf must be sized for the data exchanged. For a
            // length-bounded form, see tws_Module_ReadWriteMY9553Data2.
            return _tws_Module_ReadWriteMY9553Data(hDevice, addrMB, addrModule, buf, bWrite);
        }
        ///重载指定模块ModuleAddr的MY9553数据
        public Byte tws_Module_ReLoadMY9553Data(int hDevice, ushort addrMB, ushort addrModule, Byte val)
        {
            // Byte value forwarded for the reload request.
            return _tws_Module_ReLoadMY9553Data(hDevice, addrMB, addrModule, val);
        }
        //设置对比度
        public Byte tws_SetContrast(int hDevice, ushort addrMB, byte val)
        {
            // Byte value; any range below 255 is up to the device.
            return _tws_SetContrast(hDevice, addrMB, val);
        }
        //设置黑电平
        public Byte tws_SetBlackLevel(int hDevice, ushort addrMB, byte val)
        {
            // Same byte form as tws_SetContrast, on its own export.
            return _tws_SetBlackLevel(hDevice, addrMB, val);
        }
        //对比度和黑电平复位
        public Byte tws_ResetContrastAndBlackLevel(int hDevice, ushort addrMB)
        {
            // Takes no value; which defaults are restored is decided natively.
            return _tws_ResetContrastAndBlackLevel(hDevice, addrMB);
        }
        //读GAMMA数据
        public Byte tws_ReadGAMMA(int hDevice, UInt16 addrMB, int nBits, Byte color, byte[] buf, int nOffset, int nLen)
        {
            // nBits is an int and color a byte. buf receives nLen bytes, presumably starting at
            // nOffset, so the array needs at least nOffset plus nLen bytes; for example, offset 0
            // and length 256 requires 256 bytes.
            return _tws_ReadGAMMA(hDevice, addrMB, nBits, color, buf, nOffset, nLen);
        }
        //读GAMMA、对比度、黑电平数据
        public Byte tws_ReadContrastBlackLevelGAMMA(int hDevice, UInt16 addrMB, int nBits, byte color, byte[] buf, int nOffset, int nLen)
        {
            // Same buffer, offset and length layout as tws_ReadGAMMA, bound to a different export.
            return _tws_ReadContrastBlackLevelGAMMA(hDevice, addrMB, nBits, color, buf, nOffset, nLen);
        }
        //测试单元板上模块的校正亮度数
        public Byte tws_ReadWriteMB9553WidthData(int hDevice, UInt16 addrMB, Boolean bWrite, int nModulePos, int color, byte[] data, int nOffset, int nLen)
        {
            // nModulePos and color are ints here, unlike the byte color codes elsewhere. data,
            // nOffset and nLen describe the buffer, and bWrite sets the direction.
            return _tws_ReadWriteMB9553WidthData(hDevice, addrMB, bWrite, nModulePos, color, data, nOffset, nLen);
        }

        //读写任意模块的寄存器
        public Byte tws_Module_ReadWriteRegister(int hDevice, ushort addrMB, ushort addrModule, Boolean bWrite, ushort regAddr, ushort[] val, bool bSPIControl)
        {
            // regAddr is a ushort, unlike the byte-typed tws_Module_ReadRegister. val is a ushort
            // array used for either direction depending on bWrite.
            return _tws_Module_ReadWriteRegister(hDevice, addrMB, addrModule, bWrite, regAddr, val, bSPIControl);
        }
        //写FPGA寄存器
        public Byte tws_WriteFPGARegister(int hDevice, ushort addrMB, ushort regAddr, Byte val)
        {
            // regAddr is a ushort, but val is a single byte, while tws_ReadFPGARegister reads into
            // a byte array.
            return _tws_WriteFPGARegister(hDevice, addrMB, regAddr, val);
        }
        //批量写FPGA寄存器
        public Byte tws_Module_BatchWriteRegister2(int hDevice, ushort addrMB, ushort addrModule, ushort[] regAddr, ushort[] val, int nLen)
        {
            // regAddr and val are both ushort arrays with a shared count nLen, which must not
            // exceed the length of either.
            return _tws_Module_BatchWriteRegister2(hDevice, addrMB, addrModule, regAddr, val, nLen);
        }
        //读写MY9553数据
        public Byte tws_Module_ReadWriteMY9553Data2(int hDevice, ushort addrMB, ushort addrModule, byte[] buf, int nLen, Boolean bWrite)
        {
            // nLen is passed explicitly, unlike tws_Module_ReadWriteMY9553Data. bWrite comes last
            // here, after the buffer and length.
            return _tws_Module_ReadWriteMY9553Data2(hDevice, addrMB, addrModule, buf, nLen, bWrite);
        }

        //禁用单元板的FPAG功能.
        public Byte tws_FPGADisable(int hDevice, ushort addrMB, Boolean bDisable)
        {
            // bDisable crosses as a 4-byte BOOL; passing false forwards the opposite request.
            return _tws_FPGADisable(hDevice, addrMB, bDisable);
        }
        //测试单元板上模块的校正亮度数
        public Byte tws_ReadWriteMB9553WidthData2(int hDevice, UInt16 addrMB, Boolean bWrite, int nModulePos, int color, int nMode, byte[] data, int nOffset, int nLen)
        {
            // Same as tws_ReadWriteMB9553WidthData with an extra int nMode inserted between color
            // and data.
            return _tws_ReadWriteMB9553WidthData2(hDevice, addrMB, bWrite, nModulePos, color, nMode, data, nOffset, nLen);
        }
        //切换刷新率
        public Byte tws_Module_9553SwitchRefreshRate(int hDevice, ushort addrMB, ushort addrModule, Byte val)
        {
            // Byte value for the module-level switch, forwarded unchanged.
            return _tws_Module_9553SwitchRefreshRate(hDevice, addrMB, addrModule, val);
        }
        //写OE码
        public Byte tws_Module_9553WriteOE(int hDevice, ushort addrMB, ushort addrModule, Byte nMode, byte[] regAddr, ushort[] val, int length)
        {
            // nMode precedes the parallel regAddr byte array and val ushort array. There is no
            // bSPIControl flag, unlike tws_Module_WriteOE.
            return _tws_Module_9553WriteOE(hDevice, addrMB, addrModule, nMode, regAddr, val, length);
        }
        // OE码
        public Byte tws_Module_9553ReadOE(int hDevice, ushort addrMB, ushort addrModule, Byte nMode, byte[] regAddr, ushort[] val, int length)
        {
            // Read form of tws_Module_9553WriteOE. val receives length entries and must be
            // preallocated.
            return _tws_Module_9553ReadOE(hDevice, addrMB, addrModule, nMode, regAddr, val, length);
        }
        //发送位深切换指令
        public Byte tws_SwitchFPGA8bit10bit(int hDevice, ushort addrMB, Byte val)
        {
            // A single byte selects the bit depth. This class keeps no record of the current
            // depth, so it does not change how GAMMA calls are routed.
            return _tws_SwitchFPGA8bit10bit(hDevice, addrMB, val);
        }
        //设置亮度范围是0-1023
        public Byte tws_SetBrightness2(int hDevice, ushort addrMB, ushort[] data, int offset, int nLen)
        {
            // The stated 0 to 1023 range is ten bits (2^10 − 1), but data is ushort, so values up
            // to 65535 pass through unclamped. offset and nLen select the slice of data, which
            // must hold at least offset plus nLen entries.
            return _tws_SetBrightness2(hDevice, addrMB, data, offset, nLen);
        }

    }
}
