using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using CustomizeExtention;
using PluginLib;
using DorreDor;

namespace MellaVel
{
    public partial class frmMain : BaseFormV2
    {
        #region 通讯
        /// <summary>
        /// The panel that holds the command groups, as the handlers shared with the factory forms
        /// name it (they disable it, or every group on it but one, while a command runs): here the
        /// groups sit on the form itself.
        /// </summary>
        private Control panel1
        {
            get { return this; }
        }

        /// <summary>
        /// Sends one command to every device that OpenCommunication opens (the host's IP range or
        /// its serial port), or to ip alone where one is given, as btnAssignAddr does, and writes
        /// each device's result under szTitle. True when every device answered 0.
        /// </summary>
        private bool SendToDevices(string szTitle, Func<int, byte> command, string ip = null)
        {
            OperationResult result = ip == null ? OpenCommunication() : OpenCommunication(ip);
            if (!result.Status)
            {
                WriteStatusMessage(result.Message); WriteOutputWithTime(result.Message);
                return false;
            }
            this.Enabled = false;
            bool success = true;
            string strTemp = szTitle + "\r\n";
            foreach (DictionaryEntry de in m_hDeviceList)
            {
                byte ret = command(de.Value.ToString().ToInt32());
                success &= ret == 0;
                strTemp += de.Key + ":" + Trans(ret == 0 ? "成功" : "失败") + "\r\n";
            }
            WriteOutputWithTime(strTemp);
            this.Enabled = true;
            CloseCommunication();
            return success;
        }
        #endregion

        #region 网络参数
        private void btnApplyIP_Click(object sender, EventArgs e)
        {
            SetNetwork(gpIP, (h, addr) => twsOper.tws_SetIP(h, addr, txtIP.Text));
        }

        private void btnGateway_Click(object sender, EventArgs e)
        {
            SetNetwork(gpGateway, (h, addr) => twsOper.tws_SetGateway(h, addr, txtGateway.Text));
        }

        private void btnSubMask_Click(object sender, EventArgs e)
        {
            SetNetwork(gpSubMask, (h, addr) => twsOper.tws_SetMask(h, addr, txtSubMask.Text));
        }

        /// <summary>
        /// Sets all three; the IP last, as the unit answers at its old IP until then.
        /// </summary>
        private void btnModifyIP_Click(object sender, EventArgs e)
        {
            SetNetwork(gpNetWorkSet, (h, addr) => (byte)(twsOper.tws_SetMask(h, addr, txtSubMask.Text)
                | twsOper.tws_SetGateway(h, addr, txtGateway.Text) | twsOper.tws_SetIP(h, addr, txtIP.Text)));
        }

        /// <summary>
        /// Checks the network group's fields (each an IP address, and the IP and the gateway on one
        /// subnet under the mask, as NetworkValidate decides), asks which device of the host's range
        /// takes them and sends them to the unit there.
        /// </summary>
        private void SetNetwork(GroupBox group, Func<int, ushort, byte> command)
        {
            NetworkValidate validate = new NetworkValidate();
            IPAddress address;
            foreach (TextBox txt in new TextBox[] { txtIP, txtGateway, txtSubMask })
            {
                if (!validate.IsIPAddress(txt.Text, out address))
                {
                    string msg = txt.Parent.Text + txt.Text + ":" + Trans("错误") + "," + Trans("请修改") + "!";
                    MessageBox.Show(msg, Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (!validate.IsSameNetwork(txtIP.Text, txtGateway.Text, txtSubMask.Text))
            {
                string msg = txtIP.Text + "," + txtGateway.Text + ":" + Trans("IP地址与网关不在同一网段") + "," + Trans("请修改") + "!";
                MessageBox.Show(msg, Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string ip = ShowSelectIPDialog();
            if (string.IsNullOrEmpty(ip))
                return;
            SendToDevices(group.Text, h => command(h, GetMBAddr()), ip);
        }
        #endregion

        #region 箱体坐标
        /// <summary>
        /// Sends the unit's origin (a negative X as its 16-bit two's complement), the cascade mode
        /// (the combo's index: normal, X, Y) and the number of units across and down.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // The unit counts go out as bytes: a count above 255 is refused here, nothing is sent.
            foreach (NumericUpDown num in new[] { numWidth, numHeight })
            {
                if (num.Value > byte.MaxValue)
                {
                    string msg = (num == numWidth ? label1 : label2).Text + num.Value + ":" + Trans("错误") + "," + Trans("请修改") + "!";
                    MessageBox.Show(msg, Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            ushort x = (ushort)(int)numCoorX.Value, y = (ushort)numCoorY.Value;
            byte mode = (byte)cbCasedMode.SelectedIndex, width = (byte)numWidth.Value, height = (byte)numHeight.Value;
            SendToDevices(groupBox6.Text + " " + cbCasedMode.Text, h => twsOper.tws_SetUnitOriginPos(h, GetMBAddr(), x, y, mode, width, height));
        }

        /// <summary>
        /// Marks the chosen mode's line under the wiring diagram.
        /// </summary>
        private void cbCasedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label[] modes = { lblnormal, lblxdir, lblydir };
            for (int i = 0; i < modes.Length; i++)
                modes[i].ForeColor = i == cbCasedMode.SelectedIndex ? Color.Blue : SystemColors.ControlText;
        }

        /// <summary>
        /// The help picture shows the wiring diagram while the mouse is on it; a click keeps it shown
        /// until the next click.
        /// </summary>
        private bool m_bCascadeDiagramKept;

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            m_bCascadeDiagramKept = !m_bCascadeDiagramKept;
            panelCascadeMode.Visible = m_bCascadeDiagramKept;
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            panelCascadeMode.Visible = true;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            panelCascadeMode.Visible = true;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            panelCascadeMode.Visible = m_bCascadeDiagramKept;
        }
        #endregion

        #region 黑场时间与行消隐
        private void btnBlack50Hz_Click(object sender, EventArgs e)
        {
            SendModuleTime(label3, numBlack50Hz, 0, false);
        }

        private void btnBlackBurst60Hz_Click(object sender, EventArgs e)
        {
            SendModuleTime(label4, numBlackBurst60Hz, 1, false);
        }

        private void btnBlack3d_Click(object sender, EventArgs e)
        {
            SendModuleTime(lblBlackBurst3d, numBlackBurst3D, 2, false);
        }

        private void btnBlackH50Hz_Click(object sender, EventArgs e)
        {
            SendModuleTime(lblBlackBurstH50, numBlackBurstH50Hz, 3, false);
        }

        private void btnBlackH60Hz_Click(object sender, EventArgs e)
        {
            SendModuleTime(lblBlackBurstH60, numBlackBurstH60Hz, 4, false);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            SendModuleTime(label5, numericUpDown5, 0, true);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            SendModuleTime(label6, numericUpDown6, 1, true);
        }

        /// <summary>
        /// Sends a black time (bHBlank false) or an h-blank time to every module of the unit, for
        /// the mode the value is named after: 50 Hz 0, 60 Hz 1, 3D 2, high refresh rate 50 Hz 3 and
        /// 60 Hz 4 (h-blank: 50 Hz 0, 60 Hz 1).
        /// </summary>
        private void SendModuleTime(Label name, NumericUpDown num, byte mode, bool bHBlank)
        {
            ushort val = (ushort)num.Value;
            SendToDevices(name.Parent.Text + " " + name.Text + "=" + val, h => bHBlank
                ? twsOper.tws_Module_SetHBlank(h, GetMBAddr(), 0, val, mode)
                : twsOper.tws_Module_SetBlackTime(h, GetMBAddr(), 0, val, mode));
        }
        #endregion

        #region 连接测试、校正开关与亮度
        /// <summary>
        /// Detects the devices of the host's range; once every one has answered, the units can be
        /// given their addresses (btnAssignAddr).
        /// </summary>
        private void btnDeviceDetect_Click(object sender, EventArgs e)
        {
            btnAssignAddr.Enabled = SendToDevices(GroupDeviceDetect.Text, h => twsOper.tws_DeviceMapDetect(h));
        }

        /// <summary>
        /// Switches correction off (index 0) or on (1), as the combo says.
        /// </summary>
        private void btnCorrectionOnOff_Click(object sender, EventArgs e)
        {
            int val = cbCorrectionOnOff.SelectedIndex;
            SendToDevices(gpCorrectionOnOff.Text + " " + cbCorrectionOnOff.Text, h => twsOper.tws_SetCorrectionONOFF(h, GetMBAddr(), val));
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            cbCorrectionOnOff.SelectedIndex = 1;
            btnCorrectionOnOff_Click(sender, e);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            cbCorrectionOnOff.SelectedIndex = 0;
            btnCorrectionOnOff_Click(sender, e);
        }

        /// <summary>
        /// The 16-bit level of a brightness percent, the same for R, G and B: 50% gives 32768.
        /// </summary>
        private ushort BrightnessLevel()
        {
            return (ushort)Math.Round(65535f * (tbBrightPercent.Value / 100f), 0);
        }

        private void tbBrightPercent_Scroll(object sender, EventArgs e)
        {
            ushort level = BrightnessLevel();
            lblPercent.Text = tbBrightPercent.Value + "%" + string.Format("(R:{0},G:{1},B:{2})", level, level, level);
        }

        private void btnApplyMaxBrightness_Click(object sender, EventArgs e)
        {
            ushort level = BrightnessLevel();
            SendToDevices(gpBrightPercent.Text + " " + lblPercent.Text, h => twsOper.tws_SetMaxBrightness(h, GetMBAddr(), level, level, level));
        }
        #endregion

        #region 主机事件
        /// <summary>
        /// The calibration-data group serves the "0.9" panel types only, as at Load.
        /// </summary>
        private void frmMain_UnitTypeChanged(UnitTypeV2 unitType)
        {
            gpCalibrationDataProcess.Enabled = unitType.SubName.Contains("0.9");
        }

        /// <summary>
        /// Shown again by the host: the texts in its language again.
        /// </summary>
        private void frmMain_reActived()
        {
            TranslateControlText();
        }

        /// <summary>
        /// Nothing to do: the host's reActived follows every activation once the form is shown.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the form's values for the next run and closes any device still open.
        /// </summary>
        private DialogResult frmMain_FormClosing()
        {
            BCFormLoadXml(false);
            CloseCommunication();
            return DialogResult.None;
        }
        #endregion
    }
}
