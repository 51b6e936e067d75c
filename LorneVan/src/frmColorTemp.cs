/*
 * Edits one color-temperature preset at a time from a classSetColorTemp table and sends it to a
 * device through DorreDorOper. The caller must call SetOper and SetDisplayMode before the form is
 * shown. On Shown the combo box is filled, the spinner maxima are set to the table's value limit,
 * and the selected preset is loaded into the six spinners. Preview copies the spinners into the
 * table and writes the 60 Hz gains to the device channel by channel. Save copies them the same way
 * and then writes the whole encoded table to flash as one page. Each device action opens a handle,
 * uses it and closes it again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using PluginLib;
using DorreDor;

namespace LorneVan
{
    public partial class frmColorTemp : BaseFormV2
    {
        /// <summary>
        /// Device handle from sys_OpenDev; -1 means no device is open, and CloseDevice relies on
        /// that.
        /// </summary>
        DorreDorOper m_twsOper = null;
        int m_nHandle = -1;

        CommunicationType m_commType;
        UInt16 m_addrMB;
        int m_nSendWait;
        int m_nPacketDelay;

        /// <summary>
        /// Name of the preset to preselect; ShowColorTempComboBox replaces it with the name it
        /// actually selects.
        /// </summary>
        private string m_szColorTemp;

        public ColorTempProgressCallBack m_func;
        public colorTempData m_colorTempData;
        public classSetColorTemp m_Oper;

        /// <summary>
        /// Maps the preset names shown in the combo box to table indices. SetOper replaces the
        /// constructor's defaults, and every name in the combo list must be a key, or the indexer
        /// lookups throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> m_dictColorTemp;
        private string[] m_arrColorTemp;

        public frmColorTemp()
        {
            InitializeComponent();

            m_Oper = null;
            m_func = null;
            m_colorTempData = null;

            m_dictColorTemp = new Dictionary<string, int>();
            m_dictColorTemp["9300K"] = 0;
            m_dictColorTemp["6500K"] = 1;
            m_dictColorTemp["Custom"] = 2;
            m_dictColorTemp["3200K"] = 3;
            m_dictColorTemp["8500K"] = 4;

            m_nHandle = -1;
            m_twsOper = null;
        }

        public void SetOper(classSetColorTemp obj, DorreDorOper twsOper, CommunicationType commType, UInt16 addrMB, int nSendWait, int nPacketDelay, Dictionary<string, int> dictColorTemp)
        {
            m_Oper = obj;
            m_twsOper = twsOper;
            m_commType = commType;
            m_addrMB = addrMB;
            m_nSendWait = nSendWait;
            m_nPacketDelay = nPacketDelay;
            m_dictColorTemp = dictColorTemp;
        }

        /// <summary>
        /// 设置显示模式 b60HzOnly为true时只显示60Hz
        /// </summary>
        public void SetDisplayMode(bool b60HzOnly, string[] arrColorTemp, string szColorTemp)
        {
            // Hiding the 60 Hz label as well leaves a single unlabelled row of spinners.
            if (b60HzOnly)
            {
                this.input50Hz_R.Visible = false;
                this.input50Hz_G.Visible = false;
                this.input50Hz_B.Visible = false;

                this.lb50Hz.Visible = false;
                this.lb60Hz.Visible = false;
            }

            else
            {
                this.input50Hz_R.Visible = true;
                this.input50Hz_G.Visible = true;
                this.input50Hz_B.Visible = true;

                this.lb50Hz.Visible = true;
                this.lb60Hz.Visible = true;
            }

            m_szColorTemp = szColorTemp;
            m_arrColorTemp = arrColorTemp;
        }

        private string Trans(string txt)
        {
            return TranslateCodeText(txt);
        }

        private bool OpenDevice()
        {
            // Way 0 passes the local port and baud rate with an empty address. Way 1 passes the
            // local and remote ports and StartIPAddress with zero baud. Any other way fails
            // without opening anything.
            if (m_commType.CommunicationWay == 0)
            {
                m_nHandle = m_twsOper.sys_OpenDev(m_commType.CommunicationWay, m_commType.Localport, 0, "", m_commType.Baudrate);
            }

            else if (m_commType.CommunicationWay == 1)
            {
                string sz = m_commType.StartIPAddress;

                m_nHandle = m_twsOper.sys_OpenDev(m_commType.CommunicationWay, m_commType.Localport, m_commType.RemotePort, sz, 0);
            }

            else
            {                
                return false;
            }

            if (m_nHandle == -1)
            {
                return false;
            }
            
            // Packet delay and send wait are applied to the new handle right after it is opened.
            m_twsOper.sys_PacketDelay(m_nHandle, m_nPacketDelay);
            m_twsOper.sys_SendWait(m_nHandle, m_nSendWait);

            return true;
        }

        private void CloseDevice()
        {
            if (m_nHandle == -1)
                return;

            m_twsOper.sys_CloseDev(m_nHandle);
            m_nHandle = -1;
        }

        /// <summary>
        /// Expects an ArrayList holding the table at [0] and a preset index at [1]. The index is
        /// passed to SetData as pos, and on success that preset is reloaded from m_Oper into the
        /// spinners.
        /// </summary>
        private void ThreadOper(object obj)
        {
            btnConfig.Enabled = false;

            ArrayList oper = (ArrayList)obj;

            classSetColorTemp pOper = (classSetColorTemp)oper[0];
            int nType = (int)oper[1];
            if (!pOper.SetData(nType, m_func))
            {
                MessageBox.Show("设置参数失败!");
            }
            else
            {
                m_colorTempData = m_Oper.GetColorTempData(nType);
                Update2Form();
            }

            btnConfig.Enabled = true;
        }

        private void Update2Form()
        {
            // NumericUpDown.Value throws when a value exceeds Maximum. Values decoded by the table
            // are capped at MaxValueLimit, the same limit Shown sets as every Maximum.
            if (m_colorTempData == null) return;

            input60Hz_R.Value = m_colorTempData.R_60Hz;
            input60Hz_G.Value = m_colorTempData.G_60Hz;
            input60Hz_B.Value = m_colorTempData.B_60Hz;

            input50Hz_R.Value = m_colorTempData.R_50Hz;
            input50Hz_G.Value = m_colorTempData.G_50Hz;
            input50Hz_B.Value = m_colorTempData.B_50Hz;
        }

        private bool SetCurrentGain(UInt16 addrMB, colorTempData dat)
        {
            UInt16 i2c_addr = 0;
            UInt16 bank_addr = 0;

            // Only the 60 Hz values are sent, each cast to a byte: to channels 0, 1 and 2 of bank
            // 0, then the same three to bank 1. A 100 ms pause follows every write, and the method
            // always returns true.
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(0), (byte)dat.R_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(1), (byte)dat.G_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(2), (byte)dat.B_60Hz, false);
            Thread.Sleep(100);

            bank_addr = 1;

            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(0), (byte)dat.R_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(1), (byte)dat.G_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, i2c_addr, (byte)bank_addr, (byte)(2), (byte)dat.B_60Hz, false);
            Thread.Sleep(100);

            return true;
        }

        private bool SetCurrentGainAll(byte[] data, int nLen)
        {
            // One 512-byte page is written starting at this address, and bytes past nLen stay
            // 0xFF. The 504-byte table therefore leaves the last 8 bytes as 0xFF, and an nLen
            // above 512 makes Array.Copy throw.
            UInt32 addr = 0x001E0000;
            int nPageLen = 512;
            byte[] arr = new byte[nPageLen];
            for (int i = 0; i < 512; i++) arr[i] = 0xFF;

            Array.Copy(data, arr, nLen);
            byte ret = m_twsOper.tws_WriteFLASH(m_nHandle, 0, addr, arr, (UInt16)nPageLen);

            // A zero return from tws_WriteFLASH counts as success.
            return (ret == 0);
        }

        private void SaveData()
        {
            if ((m_colorTempData == null) || (m_Oper == null))
                return;            

            m_colorTempData.R_60Hz = (UInt16)input60Hz_R.Value;
            m_colorTempData.G_60Hz = (UInt16)input60Hz_G.Value;
            m_colorTempData.B_60Hz = (UInt16)input60Hz_B.Value;

            // The 50 Hz values are overwritten with the 60 Hz ones, so edits in the 50 Hz spinners
            // are never stored.
            m_colorTempData.R_50Hz = m_colorTempData.R_60Hz;
            m_colorTempData.G_50Hz = m_colorTempData.G_60Hz;
            m_colorTempData.B_50Hz = m_colorTempData.B_60Hz;

            // Stores into the preset currently selected, the one m_colorTempData was read from.
            int n = m_dictColorTemp[cbColorTemp.Text];

            m_Oper.SetColorTempData(n, m_colorTempData);
        }

        private void ShowColorTempComboBox()
        {
            if (m_arrColorTemp == null)
                return;

            cbColorTemp.Items.Clear();
            cbColorTemp.Items.AddRange(m_arrColorTemp);

            // If the preset name is not in the list, the first entry is selected.
            int nIndex = 0;
            for (int i = 0; i < m_arrColorTemp.Length; i++)
            {
                if (m_szColorTemp == m_arrColorTemp[i])
                {
                    nIndex = i;
                    break;
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which returns early on the first
            // show because no preset is loaded yet; Shown loads it right after.
            cbColorTemp.SelectedIndex = nIndex;
            m_szColorTemp = m_arrColorTemp[nIndex];
        }

        private void frmColorTemp_Shown(object sender, EventArgs e)
        {
            // Without SetOper the form stays empty and both buttons do nothing, because
            // m_colorTempData stays null.
            if ((m_twsOper == null) || (m_Oper == null))
                return;

            ShowColorTempComboBox();

            int nMaxValueLimit = m_Oper.MaxValueLimit;
            input60Hz_R.Maximum = nMaxValueLimit;
            input60Hz_G.Maximum = nMaxValueLimit;
            input60Hz_B.Maximum = nMaxValueLimit;

            input50Hz_R.Maximum = nMaxValueLimit;
            input50Hz_G.Maximum = nMaxValueLimit;
            input50Hz_B.Maximum = nMaxValueLimit;

            int nType = m_dictColorTemp[m_szColorTemp];
            m_colorTempData = m_Oper.GetColorTempData(nType);
            Update2Form();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (m_colorTempData == null)
                return;

            if ((m_twsOper == null) || (m_Oper == null))
                return;

            btnConfig.Enabled = false;
            btnPreview.Enabled = false;
            // Saving first means a preview also stores the edits in the in-memory table, not only
            // on the device.
            SaveData();

            int nType = m_dictColorTemp[cbColorTemp.Text];
            if (!OpenDevice())
            {
                btnConfig.Enabled = true;
                btnPreview.Enabled = true;
                return;
            }

            SetCurrentGain(m_addrMB, m_colorTempData);

            CloseDevice();

            btnConfig.Enabled = true;
            btnPreview.Enabled = true;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (m_colorTempData == null)
                return;

            if ((m_twsOper == null) || (m_Oper == null))
                return;

            btnConfig.Enabled = false;
            btnPreview.Enabled = false;
            SaveData();

            // GetBytes returns null until ParseData or GetData has filled the table, and in that
            // case the click does nothing.
            byte[] arr = m_Oper.GetBytes();
            if (arr == null || !OpenDevice())
            {
                btnConfig.Enabled = true;
                btnPreview.Enabled = true;
                return;
            }

            // A failed flash write is reported; buttons are re-enabled either way.
            if (!SetCurrentGainAll(arr, arr.Length))
            {
                MessageBox.Show("设置参数失败!");
            }

            CloseDevice();

            btnConfig.Enabled = true;
            btnPreview.Enabled = true;
        }

        private void frmColorTemp_Load(object sender, EventArgs e)
        {
            SetRegion("plannar");
            TranslateControlText();
        }

        private void cbColorTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching presets reloads values from the table, so spinner edits not yet stored by
            // Preview or Save are lost.
            if (m_colorTempData == null)
                return;

            int nType = m_dictColorTemp[cbColorTemp.Text];
            m_colorTempData = m_Oper.GetColorTempData(nType);
            Update2Form();
        }       
    }
}
