// The MY9552 form (LorneVan) and the MY9553 form (NormeVel) share this file: both projects compile
// it, NormeVel.csproj with NORMEVEL defined.
#if NORMEVEL
namespace NormeVel
#else
namespace LorneVan
#endif
{
    #region PluginLib

    using PluginLib;

    #endregion

    #region System

    using System.Collections;
    using System.Windows.Forms;

    #endregion

    public partial class frmMain : BaseFormV2
    {
        /// <summary>
        /// Expects an ArrayList of the file name, the unit's pixel width and height. A null
        /// argument or an empty list throws before the device is touched.
        /// </summary>
        private void MBReadCalibration_ThreadFunction(object arg)
        {
            ArrayList args = arg as ArrayList;
            string fileName = args[0].ToString();
            byte result = twsOper.tws_ReadCorrectionData(m_hDevice, GetMBAddr(), (int)args[1], (int)args[2], fileName, m_monitor_progress);
            // Communication is closed after every read, whether it succeeded or failed, and
            // before the result is reported.
            CloseCommunication();

            string txt = Trans("主板") + " " + Trans("校正数据") + " " + Trans("读取") + " ";
            // Only a result of 0 counts as success. Any other byte is reported as failure.
            if (result == 0)
                txt += Trans("成功");
            else
                txt += Trans("失败");
            txt += "!";

            BaseFormV2.WriteStatusMessage(txt);
            WriteOutputWithTime(txt);

            // The UI and flags are reset last, so no new command can start until the outcome
            // has been logged.
            GroupBoxDisable(false, gpReadCalibrationData);
            btnReadCalibrationData.Text = Trans("读取");
            m_bReadMBCalibrationData_Stop = false;
            m_bCommandRunning = false;
        }

        /// <summary>
        /// Expects an ArrayList of the file name, the unit address and the module address, which
        /// go straight to the device call.
        /// </summary>
        private void ModuleFPGA_ThreadFunction(object arg)
        {
            ArrayList args = arg as ArrayList;
            string fileName = args[0].ToString();
            byte result = twsOper.tws_Module_WriteFPGA(m_hDevice, (ushort)args[1], (ushort)args[2], fileName, m_monitor_progress);
            CloseCommunication();

            string txt = Trans("模块") + "FPGA " + Trans("上传") + " ";
            if (result == 0)
                txt += Trans("成功");
            else
                txt += Trans("失败");
            txt += "!";

            BaseFormV2.WriteStatusMessage(txt);
            WriteOutputWithTime(txt);

            // The prompt only appears after a successful upload.
            if (result == 0)
            {
                MessageBox.Show(Trans("请断电重启箱体") + "!", Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            GroupBoxDisable(false, gpWriteModuleFPGA);
            btnUploadModuleFPGA.Text = Trans("上传");
            m_bWriteModuleFPGA_Stop = false;
            m_bCommandRunning = false;
        }

        #region Enumerations

        private enum TestModeColor
        {
            None = 0,
            Red = 1,
            Green = 2,
            Blue = 3,
            White = 4,
            Black = 5
        }

        #endregion
    }
}
