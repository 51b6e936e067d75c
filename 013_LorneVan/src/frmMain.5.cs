namespace LorneVan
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
        private sealed partial class d
        {
            /// <summary>
            /// Expects an ArrayList whose first element is the file name. A null argument or an
            /// empty list throws before the device is touched.
            /// </summary>
            public void ak(object arg)
            {
                ArrayList args = arg as ArrayList;
                string fileName = args[0].ToString();
                byte result = aj.twsOper.tws_ReadCorrectionData(aj.m_hDevice, addrMB, nWidth, nHeight, fileName, aj.m_monitor_progress);
                // Communication is closed after every read, whether it succeeded or failed, and
                // before the result is reported.
                aj.CloseCommunication();

                txt = aj.Trans("主板") + " " + aj.Trans("校正数据") + " " + aj.Trans("读取") + " ";
                // Only a result of 0 counts as success. Any other byte is reported as failure.
                if (result == 0)
                    txt += aj.Trans("成功");
                else
                    txt += aj.Trans("失败");
                txt += "!";

                BaseFormV2.WriteStatusMessage(txt);
                aj.WriteOutputWithTime(txt);

                // The UI and flags are reset last, so no new command can start until the outcome
                // has been logged.
                aj.GroupBoxDisable(false, aj.gpReadCalibrationData);
                aj.btnReadCalibrationData.Text = aj.Trans("读取");
                aj.m_bReadMBCalibrationData_Stop = false;
                aj.m_bCommandRunning = false;
            }
        }

        private sealed class f
        {
            /// <summary>
            /// Both addresses must be set before am runs, because they go straight to the device
            /// call.
            /// </summary>
            public ushort addrMB;
            public ushort addrModule;
            public string txt;
            public frmMain al;

            public void am(object arg)
            {
                ArrayList args = arg as ArrayList;
                string fileName = args[0].ToString();
                byte result = al.twsOper.tws_Module_WriteFPGA(al.m_hDevice, addrMB, addrModule, fileName, al.m_monitor_progress);
                al.CloseCommunication();

                txt = al.Trans("模块") + "FPGA " + al.Trans("上传") + " ";
                if (result == 0)
                    txt += al.Trans("成功");
                else
                    txt += al.Trans("失败");
                txt += "!";

                BaseFormV2.WriteStatusMessage(txt);
                al.WriteOutputWithTime(txt);

                // The prompt only appears after a successful upload.
                if (result == 0)
                {
                    MessageBox.Show(al.Trans("请断电重启箱体") + "!", al.Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                al.GroupBoxDisable(false, al.gpWriteModuleFPGA);
                al.btnUploadModuleFPGA.Text = al.Trans("上传");
                al.m_bWriteModuleFPGA_Stop = false;
                al.m_bCommandRunning = false;
            }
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
