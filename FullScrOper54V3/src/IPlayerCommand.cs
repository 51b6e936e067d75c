/*
 * Declares every device command the form can issue. Each command takes a progress handler and a
 * completion handler, runs once for each used player in Players on a worker thread, and raises
 * events whose Data is an OperationResult with the player in AppendData. AllPlayers is the full
 * set that sub controllers are looked up in by ID, using the IDs in an entrance player's
 * SubIDList. IsStop lets a caller stop the queueing of work and end the loops that check it.
 * Commands call OpenDevice themselves for a closed player, so callers do not need to open devices
 * first.
 */
using System;
using System.Collections.Generic;
using CommonLib;
using TVComm;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// The device commands the form and its panels run (TWCommand's public surface): each command
    /// runs for the used players of Players, reports each one's progress and completion through
    /// the two handlers it is given, and carries its unit (and module) address in a CommandArg.
    /// </summary>
    public interface IPlayerCommand
    {
        /// <summary>
        /// Only players with IsUsed set are acted on, and unused ones get no events at all. Each
        /// command walks this list once, except SetLightCommand, which walks a copy.
        /// </summary>
        IList<PlayerBase> Players { get; set; }
        /// <summary>
        /// Sub controllers are looked up here by the IDs in an entrance player's SubIDList, and the
        /// result is used without a null check, so every listed ID must be present.
        /// </summary>
        IList<PlayerBase> AllPlayers { get; set; }
        /// <summary>
        /// Every command sets this to false when it starts, so a stop only affects the command that
        /// is running at the time it is set.
        /// </summary>
        bool IsStop { get; set; }
        void Release();
        void StopCommand();
        /// <summary>
        /// OpenDevice calls this right after a connection opens, passing the opened player's own
        /// PacketDelay and SendWait.
        /// </summary>
        void WaitTimeCommand(PlayerBase player, Int32 packetDelay, Int32 sendWait);
        void SetCloseDevCommand(PlayerBase player);
        void SetCloseDevCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler);
        event MonitorProgressHandler MonitorProgressEvent;
        event MonitorCallBackByDevice MonitorDataEvent;
        /// <summary>
        /// OpenDevice calls this or CloseMonitorData each time a connection opens, depending on
        /// IsShowDataPackage.
        /// </summary>
        void OpenMonitorData();
        void CloseMonitorData();
        void OpenMonitorData(int device);
        void CloseMonitorData(int device);
        bool IsShowDataPackage { get; set; }
        /// <summary>
        /// A main player opens its own IP and a sub player opens its entrance player's IP. Either
        /// way, the handle is copied to every sub controller of that entrance player.
        /// </summary>
        void OpenDevice(PlayerTW54 player);
        void CorrectionFileMergeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte rows, byte cols, byte modulePixelWidth, byte modulePixelHeight, byte[] defualtV, string files, string output);
        void CorrectionFileDivideCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte rows, byte cols, string file);
        void SetCorrectionOnoffCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        void WriteCorrectionDataCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string datafile, ProgressCallBackByDevice func, CommandArg arg);
        void ReadCorrectionDataCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int width, int height, string datafile, ProgressCallBackByDevice func, CommandArg arg);
        void front_SetOriginCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int x, int y, CommandArg arg);
        /// <summary>
        /// When fullScreen is set, every sub controller is read at its own Addr and threadArg only
        /// supplies MainPlayer. Otherwise one read goes to arg.MbAddr.
        /// </summary>
        void GetFirmwareVersionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg, ThreadEventArgs threadArg, bool fullScreen);
        void SetDisplayModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int mode, int color, CommandArg arg);
        void SetTestColorCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        void SetOutputONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte value, CommandArg arg);
        /// <summary>
        /// The section and file go to the unit at arg.MbAddr, and func receives the transfer
        /// progress while the worker blocks.
        /// </summary>
        void tv_WriteFPGACommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func, byte section, string szfile, CommandArg arg);
        void GetParamsCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg);
        void GetResolutionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg);
        void SetLightCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommonLib.RGB rgb, CommandArg arg);
        void SetGammaCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ColorRGB rgb, float value, CommandArg arg);
        void SetGammaCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, float r, float g, float b, CommandArg arg);
        void SetGammaCommandEx(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ColorRGB rgb, byte[] value, CommandArg arg);
        void SetGammaCommandEx(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte[] r, byte[] g, byte[] b, CommandArg arg);
        void UpdateMCUCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string file, ProgressCallBackByDevice func, CommandArg arg);
        void HDMIInputSelectCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int hdmiMode, CommandArg arg);
        void SetIPCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, String ip, string mac, CommandArg arg);
        void SetGatewayCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string gateway, CommandArg arg);
        void SetMaskCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string mask, CommandArg arg);
        void SetGAMMATagCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte value, CommandArg arg);
        void GetGAMMATagCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg);
        /// <summary>
        /// Keeps polling every sub controller until IsStop is set. sleep is the pause between
        /// rounds in milliseconds.
        /// </summary>
        void GetUnitTemperatureAndVersionLoopCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg, int sleep);
        void GetUnitTemperatureAndVersionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg);
        void ModuleSetTestModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int mode, int val, CommandArg arg);
        void ModuleWriteFPGACommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func, byte section,string szfile, CommandArg arg);
        void ModuleReadCorrectionFromModuleCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte val, CommandArg arg);
        void Module3DModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte val, CommandArg arg);
        void Module5060HzCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte val, CommandArg arg);
        void ModuleSetCurrentCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, int r, int g, int b, CommandArg arg);
        void ModuleSetPowerONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte dcTurnOn, byte ramTurnOn, CommandArg arg);
        void ModuleSetUnitBlackBurstTimeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler,int val, CommandArg arg);
        void ModuleSetUnitLineBlankingTimeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        /// <summary>
        /// width, height and szfile go to the module at arg.ModuleAddr together with a fixed page
        /// size of 256.
        /// </summary>
        void ModuleReadCDtoFileCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int width, int height, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        void ModuleWriteCDfromFileCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int width, int height, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        void ModuleReadCDFromModuleAllCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        void ModuleWriteCDAllCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int numWidth, int numHeight, int width, int height, String szfiles, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        void ModuleReadSerialNumberCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, bool bSPIControl, CommandArg arg);
        void ModuleWriteSerialNumberCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, bool bWrite, byte[] data, bool bSPIControl, CommandArg arg);
        void ModuleWriteCabinetCDCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        /// <summary>
        /// nMode is raised by one before it is sent. Each sub controller's origin is moved by the
        /// global offset plus its own offset.
        /// </summary>
        void AssignAddrCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int nMode,int globalOffsetX,int globalOffsetY, ThreadEventArgs arg);
        /// <summary>
        /// The two SetCascadeSpeedCommand overloads differ only in their last parameter. The
        /// ThreadEventArgs overload sends nMode to address 0, and the CommandArg overload sends val
        /// to arg.MbAddr.
        /// </summary>
        void SetCascadeSpeedCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int nMode, ThreadEventArgs arg);
        void SetCascadeONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        void SetCascadeSpeedCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        void ChangeFPGASectionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg);
        /// <summary>
        /// Ignores Players and instead works through the CorrectionDataPlayerQueue of
        /// entrancePlayer on a dedicated thread, writing one player at a time.
        /// </summary>
        void WriteCorrectionDataSequenceCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func, CurrentOperatePlayerHandler currentOptCallback, PlayerTW54 entrancePlayer, CommandArg arg);
        /// <summary>
        /// An addrModule of 0 covers all 20 boards of a 4 by 5 grid, and every send is repeated
        /// three times.
        /// </summary>
        void ModuleSetPowerONOFF(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int mRow, int mCol, int addrModule, byte dcTurnOn, byte ramTurnOn, CommandArg arg);
        /// <summary>
        /// Each sub controller is written from its own CorrectionDataFile, which ReadCorrectionData
        /// fills in when it reads.
        /// </summary>
        void WriteCorrectionData(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func, CommandArg arg);
        /// <summary>
        /// The file path built under targetPath is stored in each sub controller's
        /// CorrectionDataFile, so WriteCorrectionData can later write the same files back.
        /// </summary>
        void ReadCorrectionData(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func, String targetPath, int uWidth, int uHeight, CommandArg arg);
    }
}
