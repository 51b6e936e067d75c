using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalibrationProcessLib;
using PluginLib;
using DorreDor;
using CustomizeExtention;

// MellaVel.csproj compiles this file too, with MELLAVEL defined.
#if MELLAVEL
namespace MellaVel
#else
namespace NormeVel
#endif
{
    public partial class frmMain : BaseFormV2
    {
        /// <summary>
        /// Background worker for a single module write. The argument list order must match
        /// btnWriteOneModule_Click: main board address, module address, pixel width, pixel height,
        /// file name, row, column, divided-format flag.
        /// </summary>
        private void WriteBoardCDThread(object obj)
        {
            ArrayList arrTemp = obj as ArrayList;
            ushort addrMB = (ushort)arrTemp[0];
            ushort addr = (ushort)arrTemp[1];
            int nWidth = (int)arrTemp[2];
            int nHeight = (int)arrTemp[3];
            string filename = (string)arrTemp[4];
            int nModuleRow = (int)arrTemp[5];
            int nModuleCol = (int)arrTemp[6];
            string msg = string.Format(Trans("写入模块校正数据 行:{0} 列:{1}") + "...", nModuleRow, nModuleCol);

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);

            // Chooses the writer: false uses tws_Module_WriteCorrectionData, true uses the second
            // variant with the extended flag set.
            bool bdiv = (bool)arrTemp[7];

            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = { btnMerge, btnSplit, btnWriteCabinetFileToAllModules, btnWriteModuleFiles, btnReadOneModule, btnModulesToMainboard, btnReadAllModules, btnModulesToMainboard };
            ControlsEnable(cts, false);

            btnWriteOneModule.Text = Trans("停止");
            byte ret = 0;

            if (!bdiv)
            {
                ret = twsOper.tws_Module_WriteCorrectionData(m_hDevice, addrMB, addr, nWidth, nHeight, 1024, true, filename, m_monitor_progress);
            }
            else
            {
                bool bExt = true;
                ret = twsOper.tws_Module_WriteCorrectionData2(m_hDevice, addrMB, addr, nWidth, nHeight, 1024, bExt, filename, m_monitor_progress);
            }

            if (ret == 0)
                msg += " " + Trans("成功") + "!";
            else
                msg += " " + Trans("失败") + "!";

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);

            // Runs on every path because both writers return a status instead of throwing.
            // Clearing the flags last lets the button start a new command.
            CloseCommunication();
            ControlsEnable(cts, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnWriteOneModule.Text = Trans("写入单个模块");

            m_bCommandRunning = false;
            m_bWriteModuleCD_Stop = false;
        }
    }
}
