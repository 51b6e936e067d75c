/*
 * Edits the gain values of one colour-temperature preset and sends them to a device. frmColorTemp
 * gets its device object and preset table from SetOper and its combo entries from SetDisplayMode
 * before it is shown. On Shown it fills the combo box, sets the input maxima from
 * classSetColorTemp and loads the selected preset into the inputs. Preview sends the current
 * preset's 60Hz values as single gain commands, while Save serializes the whole table and writes
 * it to one flash block; each action opens a device handle and closes it again. classSetColorTemp
 * stores every preset in one flat ushort array, which colorTempData copies six values at a time,
 * and converts it to and from big-endian bytes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DorreDor;
using PluginLib;
using System.Threading;

namespace ValneLor
{
    // 只提供读和写两个函数
    public delegate bool ColorTempProgressCallBack(bool write, int pos, byte[] data, int nLen);
    /// <summary>
    /// Dialog for editing per-channel current gain for one colour-temperature preset. It can
    /// preview the values on the device or write the whole table to flash.
    /// </summary>
    public class frmColorTemp : BaseFormV2
    {
        #region 可以统一格式的 private object  

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Device API object from SetOper. It is null until SetOper runs, and Shown, Preview and
        /// Save all check it before touching the device.
        /// </summary>
        DorreDorOper m_twsOper = null;
        /// <summary>
        /// -1 means no device is open. OpenDevice sets it and CloseDevice puts it back to -1, so a
        /// second CloseDevice does nothing.
        /// </summary>
        private int m_nHandle = -1;

        /// <summary>
        /// Callback handed to classSetColorTemp.SetData in ThreadOper. The constructor sets it to
        /// null, and SetData returns false while it stays null.
        /// </summary>
        public ColorTempProgressCallBack m_func;
        /// <summary>
        /// Copy of the preset now shown in the inputs. It stays null until Shown loads one, and
        /// that null makes SelectedIndexChanged, Preview and Save do nothing.
        /// </summary>
        public colorTempData m_colorTempData;
        /// <summary>
        /// Preset table shared with the caller of SetOper. SaveData writes the edited preset back
        /// into it, and Save serializes it.
        /// </summary>
        public classSetColorTemp m_Oper;

        /// <summary>
        /// Maps combo box text to a preset slot in m_Oper. SetOper replaces the whole map with the
        /// caller's dictionary.
        /// </summary>
        private Dictionary<string, int> m_dictColorTemp;

        /// <summary>
        /// CommunicationWay selects serial or network in OpenDevice. The two delay fields below are
        /// applied to every new handle.
        /// </summary>
        private CommunicationType m_commType;
        private ushort m_addrMB;
        private int m_nSendWait;
        private int m_nPacketDelay;
        #endregion 可以统一格式的 private object

        #region 不可以统一格式的 private data member      
        /// <summary>
        /// Name of the preset to select on first show. ShowColorTempComboBox overwrites it with the
        /// name it actually selects.
        /// </summary>
        private string m_szColorTemp;

        /// <summary>
        /// Entries for the combo box, in display order. When it is null, ShowColorTempComboBox
        /// leaves the combo box untouched.
        /// </summary>
        private string[] m_arrColorTemp;

        #endregion 不可以统一格式的 private data member

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the preset combo box and two rows of R, G, B inputs, 60Hz above and 50Hz below.
        /// It also wires the Load, Shown, selection and click handlers. NumericUpDown keeps its
        /// default Maximum of 100 until Shown replaces it with MaxValueLimit.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbColorTemp = new System.Windows.Forms.ComboBox();
            this.input60Hz_R = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.input60Hz_G = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.input60Hz_B = new System.Windows.Forms.NumericUpDown();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.lb60Hz = new System.Windows.Forms.Label();
            this.lb50Hz = new System.Windows.Forms.Label();
            this.input50Hz_B = new System.Windows.Forms.NumericUpDown();
            this.input50Hz_G = new System.Windows.Forms.NumericUpDown();
            this.input50Hz_R = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_R)).BeginInit();
            this.SuspendLayout();
            // 
            // cbColorTemp
            // 
            this.cbColorTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColorTemp.FormattingEnabled = true;
            this.cbColorTemp.Location = new System.Drawing.Point(12, 12);
            this.cbColorTemp.Name = "cbColorTemp";
            this.cbColorTemp.Size = new System.Drawing.Size(84, 20);
            this.cbColorTemp.TabIndex = 0;
            this.cbColorTemp.SelectedIndexChanged += new System.EventHandler(this.cbColorTemp_SelectedIndexChanged);
            // 
            // input60Hz_R
            // 
            this.input60Hz_R.Location = new System.Drawing.Point(51, 57);
            this.input60Hz_R.Name = "input60Hz_R";
            this.input60Hz_R.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_R.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "R";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "G";
            // 
            // input60Hz_G
            // 
            this.input60Hz_G.Location = new System.Drawing.Point(135, 57);
            this.input60Hz_G.Name = "input60Hz_G";
            this.input60Hz_G.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_G.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(234, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "B";
            // 
            // input60Hz_B
            // 
            this.input60Hz_B.Location = new System.Drawing.Point(217, 57);
            this.input60Hz_B.Name = "input60Hz_B";
            this.input60Hz_B.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_B.TabIndex = 5;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(120, 111);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(63, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(202, 111);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(63, 23);
            this.btnConfig.TabIndex = 8;
            this.btnConfig.Text = "保存";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // lb60Hz
            // 
            this.lb60Hz.AutoSize = true;
            this.lb60Hz.Location = new System.Drawing.Point(9, 62);
            this.lb60Hz.Name = "lb60Hz";
            this.lb60Hz.Size = new System.Drawing.Size(29, 12);
            this.lb60Hz.TabIndex = 9;
            this.lb60Hz.Text = "60Hz";
            // 
            // lb50Hz
            // 
            this.lb50Hz.AutoSize = true;
            this.lb50Hz.Location = new System.Drawing.Point(9, 89);
            this.lb50Hz.Name = "lb50Hz";
            this.lb50Hz.Size = new System.Drawing.Size(29, 12);
            this.lb50Hz.TabIndex = 13;
            this.lb50Hz.Text = "50Hz";
            // 
            // input50Hz_B
            // 
            this.input50Hz_B.Location = new System.Drawing.Point(217, 84);
            this.input50Hz_B.Name = "input50Hz_B";
            this.input50Hz_B.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_B.TabIndex = 12;
            // 
            // input50Hz_G
            // 
            this.input50Hz_G.Location = new System.Drawing.Point(135, 84);
            this.input50Hz_G.Name = "input50Hz_G";
            this.input50Hz_G.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_G.TabIndex = 11;
            // 
            // input50Hz_R
            // 
            this.input50Hz_R.Location = new System.Drawing.Point(51, 84);
            this.input50Hz_R.Name = "input50Hz_R";
            this.input50Hz_R.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_R.TabIndex = 10;
            // 
            // frmColorTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 138);
            this.Controls.Add(this.lb50Hz);
            this.Controls.Add(this.input50Hz_B);
            this.Controls.Add(this.input50Hz_G);
            this.Controls.Add(this.input50Hz_R);
            this.Controls.Add(this.lb60Hz);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.input60Hz_B);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.input60Hz_G);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.input60Hz_R);
            this.Controls.Add(this.cbColorTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColorTemp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.frmColorTemp_Load);
            this.Shown += new System.EventHandler(this.frmColorTemp_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_R)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region UI机构和设计
        private System.Windows.Forms.NumericUpDown input60Hz_R;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown input60Hz_G;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown input60Hz_B;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Label lb60Hz;
        private System.Windows.Forms.Label lb50Hz;
        private System.Windows.Forms.NumericUpDown input50Hz_B;
        private System.Windows.Forms.NumericUpDown input50Hz_G;
        private System.Windows.Forms.NumericUpDown input50Hz_R;
        private System.Windows.Forms.ComboBox cbColorTemp;
        #endregion UI机构和设计
        /// <summary>
        /// Must be called before the form is shown. frmColorTemp_Shown does nothing while m_twsOper
        /// or m_Oper is null. The dictionary passed here replaces the default preset map built in
        /// the constructor.
        /// </summary>
        public void SetOper(classSetColorTemp obj, DorreDorOper twsOper, CommunicationType commType,ushort addrMB, int nSendWait , int nPacketDelay, Dictionary<string, int> dictColorTemp)
        {
            m_Oper = obj;
            m_twsOper = twsOper;

            m_commType = commType;
            m_addrMB = addrMB;
            m_nSendWait = nSendWait;
            m_nPacketDelay = nPacketDelay;

            m_dictColorTemp = dictColorTemp;
        }

        public void SetDisplayMode(bool b60HzOnly, string[] arrColorTemp, string szColorTemp)// form显示样式的统一格式 参数统一提供
        {
            // With b60HzOnly set, only the 60Hz inputs stay visible, and both row labels are
            // hidden as well. The strings stored below are read when the form is shown, so this
            // call must come before Show.
            if (b60HzOnly)
            {
                input50Hz_R.Visible = false;
                input50Hz_G.Visible = false;
                input50Hz_B.Visible = false;

                lb50Hz.Visible = false;
                lb60Hz.Visible = false;
            }
            else
            {
                input50Hz_R.Visible = true;
                input50Hz_G.Visible = true;
                input50Hz_B.Visible = true;

                lb50Hz.Visible = true;
                lb60Hz.Visible = true;
            }

            this.m_szColorTemp = szColorTemp;
            
            this.m_arrColorTemp = arrColorTemp;
            
        }

        #region OEM V3
        private string Trans(string txt)
        {
            return TranslateCodeText(txt);
        }

        /// <summary>
        /// Stores a new handle in m_nHandle. A true result must be followed by CloseDevice, or the
        /// handle stays open.
        /// </summary>
        private bool OpenDevice()
        {
            // CommunicationWay 0 opens a serial port at the given baud rate. 1 opens a network
            // link to StartIPAddress. Any other value fails without opening anything.
            if (m_commType.CommunicationWay == 0)
            {
                m_nHandle = m_twsOper.sys_OpenDev(m_commType.CommunicationWay,
                    m_commType.Localport,
                    0,
                    "",
                    m_commType.Baudrate);
            }
            else if (m_commType.CommunicationWay == 1)
            {
                string ip = m_commType.StartIPAddress;
                m_nHandle = m_twsOper.sys_OpenDev(m_commType.CommunicationWay,
                    m_commType.Localport,
                    m_commType.RemotePort,
                    ip,
                    0);
            }
            else
            {
                return false;
            }

            // sys_OpenDev returning -1 means the open failed, and the delay settings are then
            // skipped.
            if (m_nHandle == -1)
            {
                return false;
            }

            // Delay settings apply per handle, so they are set again on every open.
            m_twsOper.sys_PacketDelay(m_nHandle, (int)m_nPacketDelay);
            m_twsOper.sys_SendWait(m_nHandle, (int)m_nSendWait);

            return true;
        }

        private void CloseDevice()
        {
            // The guard lets Preview and Save call this on every path without closing a handle
            // twice.
            if (m_nHandle != -1)
            {
                m_twsOper.sys_CloseDev(m_nHandle);
                m_nHandle = -1;
            }
        }
        #endregion OEM V3

        #region public method
        public frmColorTemp()
        {
            InitializeComponent();
            m_Oper = null;
            m_func = null;
            m_colorTempData = null;

            // 顺序仅仅记录本机种顺序,新机种可以做进一步优化
            m_dictColorTemp = new Dictionary<string, int>();
            // Maps each preset name to its slot index in classSetColorTemp. Every combo box entry
            // and m_szColorTemp must be a key here, or the lookup throws KeyNotFoundException.
            m_dictColorTemp["9300K"] = 0x00;
            m_dictColorTemp["6500K"] = 0x01;
            m_dictColorTemp["Custom"] = 0x02;
            m_dictColorTemp["3200K"] = 0x03;
            m_dictColorTemp["8500K"] = 0x04;            

            // A null m_twsOper keeps Shown, Preview and Save inactive until SetOper supplies a
            // device object.
            m_nHandle = -1;
            m_twsOper = null;
        }
        #endregion public method

        #region private method
        /// <summary>
        /// obj must be an ArrayList holding a classSetColorTemp at [0] and a boxed int position at
        /// [1].
        /// </summary>
        private void ThreadOper(object obj)
        {            
            // Save stays disabled while SetData runs, so a second write cannot start during the
            // first.
            btnConfig.Enabled = false;
            ArrayList al = (ArrayList)obj;

            classSetColorTemp cls = (classSetColorTemp)al[0];// 傀儡函数
            int pos = (int)(al[1]);
            // SetData serializes the whole table and passes it to m_func together with pos. It
            // fails at once if m_func is still null.
            if (!cls.SetData(pos, m_func))// 设置参数
            {
                MessageBox.Show("设置参数失败!");
            }
            else
            {
                m_colorTempData = m_Oper.GetColorTempData(pos);// 更新：使集合可以正常输出数组数据(有max,min约束)
                Update2Form();
            }
            btnConfig.Enabled = true;
        }

        private void Update2Form()// 使集合数据对应video表
        {
            if (m_colorTempData != null)
            {
                // Assigning Value outside Minimum or Maximum throws ArgumentOutOfRangeException.
                // The values stay in range because classSetColorTemp clamps parsed values to
                // MaxValueLimit, and Shown sets the maxima to that same limit.
                input60Hz_R.Value = m_colorTempData.R_60Hz;
                input60Hz_G.Value = m_colorTempData.G_60Hz;
                input60Hz_B.Value = m_colorTempData.B_60Hz;

                input50Hz_R.Value = m_colorTempData.R_50Hz;
                input50Hz_G.Value = m_colorTempData.G_50Hz;
                input50Hz_B.Value = m_colorTempData.B_50Hz;
            }
        }
        #endregion private method

        #region event handler
        private void btnPreview_Click(object sender, EventArgs e)// 写操作
        {
            if (m_colorTempData != null && m_twsOper != null && m_Oper != null)
            {
                // Both buttons are disabled during device I/O. Every exit from this block enables
                // them again.
                btnConfig.Enabled = false;
                btnPreview.Enabled = false;

                // This must run first, so that m_colorTempData holds the on-screen 60Hz values,
                // with the 50Hz fields copied from them, before anything is sent.
                SaveData();// 把Video表格栏目的数据保存到集合容器中去

                // A KeyNotFoundException here means the combo box text is not a key in
                // m_dictColorTemp.
                int index = m_dictColorTemp[cbColorTemp.Text];// 根据combox中保存的参数 设置偏移

                if (!OpenDevice())
                {
                    btnConfig.Enabled = true;
                    btnPreview.Enabled = true;
                    return;
                }
                
                // Only the current preset's values are sent, as a live preview. Nothing is stored
                // in flash here.
                SetCurrentGain(m_addrMB, m_colorTempData); // 写入此次变量
                // The handle is opened and closed for each preview, so no handle stays open
                // between clicks.
                CloseDevice();
                btnConfig.Enabled = true;
                btnPreview.Enabled = true;
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)// 写操作
        {
            if (m_colorTempData != null && m_twsOper != null && m_Oper != null)
            {
                btnConfig.Enabled = false;
                btnPreview.Enabled = false;

                // The edited preset has to reach m_Oper before GetBytes, because GetBytes
                // serializes m_Oper's table and not the inputs.
                SaveData();
                // data is null until classSetColorTemp has been filled through ParseData or
                // GetData.
                byte[] data = m_Oper.GetBytes();

                // When data is null, the short-circuit skips OpenDevice, so there is no handle to
                // close on this return.
                if (data == null || !OpenDevice())
                {
                    btnConfig.Enabled = true;
                    btnPreview.Enabled = true;
                    return;
                }
                
                if (!SetCurrentGainAll(data, data.Length)) // 写入此次变量
                {
                    MessageBox.Show("设置参数失败!");
                }

                // The handle is closed whether or not the write succeeded.
                CloseDevice();

                btnConfig.Enabled = true;
                btnPreview.Enabled = true;
            }
        }
        bool SetCurrentGain(ushort addrMB, colorTempData dat)
        {
            // The argument after hdr selects the channel: 0x00 for R, 0x01 for G and 0x02 for B.
            // The (byte) cast keeps only the low 8 bits, and values up to MaxValueLimit (31 by
            // default) fit.
            ushort cCode = 0 ;
            byte hdr = 0 ;
            // Sends R, G and B gain for hdr 0 and then again for hdr 1. Both passes use the 60Hz
            // values, which SaveData also copies into the 50Hz fields. The 100 ms pause follows
            // each command.
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x00, (byte)dat.R_60Hz, false);
            // With six commands the pauses add about 0.6 s. This runs on the UI thread from
            // btnPreview_Click.
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x01, (byte)dat.G_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x02, (byte)dat.B_60Hz, false);
            Thread.Sleep(100);
            hdr = 1;
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x00, (byte)dat.R_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x01, (byte)dat.G_60Hz, false);
            Thread.Sleep(100);
            m_twsOper.tws_Module_CurrentGain5060Hz(m_nHandle, addrMB, cCode, hdr, 0x02, (byte)dat.B_60Hz, false);
            Thread.Sleep(100);

            return true;
        }
        bool SetCurrentGainAll(byte[] data, int nLen)
        {
            // The whole preset table goes to one fixed 512-byte flash block. Bytes past nLen are
            // padded with 0xFF. The table is 42 × 6 × 2 = 504 bytes, so it fits. Array.Copy throws
            // if nLen is over 512.
            uint nAddrFlash = 0x1E0000u;
            int nLenFlash = 512;
            byte[] buffer = new byte[nLenFlash];
            // Every byte starts as 0xFF. A 504-byte table leaves bytes 504 to 511 at 0xFF.
            for (int i = 0; i < nLenFlash; i++)
                buffer[i] = 0xff;
            Array.Copy(data, buffer, nLen);

            // The length is cast to ushort. 512 fits, so the full padded block is sent.
            byte time = m_twsOper.tws_WriteFLASH(m_nHandle, 0x0000, nAddrFlash, buffer, (ushort)nLenFlash);
            // A return value of 0 from tws_WriteFLASH is treated as success.
            return time == 0;
        }
        private void SaveData()// 保存屏上temp表格的数值到集合中
        {
            if (m_colorTempData != null && m_Oper != null)
            {
                // The casts drop any fraction of the decimal Value. These inputs use the default
                // of zero decimal places, so whole numbers come through.
                m_colorTempData.R_60Hz = (ushort)input60Hz_R.Value;
                m_colorTempData.G_60Hz = (ushort)input60Hz_G.Value;
                m_colorTempData.B_60Hz = (ushort)input60Hz_B.Value;

                // The 50Hz inputs are not read. The 50Hz values are always stored equal to the
                // 60Hz ones.
                m_colorTempData.R_50Hz = m_colorTempData.R_60Hz;
                m_colorTempData.G_50Hz = m_colorTempData.G_60Hz;
                m_colorTempData.B_50Hz = m_colorTempData.B_60Hz;

                // Shown or SelectedIndexChanged loaded m_colorTempData for this same combo text,
                // so the edits go back into the slot they came from.
                int index = m_dictColorTemp[cbColorTemp.Text];

                // SetColorTempData copies the six fields into m_Oper's array. Without this call
                // the edits would live only in the copy.
                m_Oper.SetColorTempData(index, m_colorTempData);
            }
        }

        private void ShowColorTempComboBox()
        {
            if (m_arrColorTemp == null) return;

            // The list is cleared first, so showing the form again does not add the entries twice.
            cbColorTemp.Items.Clear();
            cbColorTemp.Items.AddRange(m_arrColorTemp);

            // If m_szColorTemp is not in the list, the first entry is selected.
            int nIndex = 0;
            // The comparison is ordinal string equality. Example: entries
            // {"9300K","6500K","Custom"} with m_szColorTemp "6500K" gives nIndex 1.
            for (int i = 0; i < m_arrColorTemp.Length; i++)
            {
                if (m_szColorTemp == m_arrColorTemp[i])
                {
                    nIndex = i;
                    break;
                }
                    
            }

            // Setting SelectedIndex raises SelectedIndexChanged. That handler returns early here
            // because m_colorTempData is still null on first show.
            cbColorTemp.SelectedIndex = nIndex;
            // m_szColorTemp is set to the name actually selected, so Shown's dictionary lookup
            // uses a name taken from the list.
            m_szColorTemp = m_arrColorTemp[nIndex];
        }

        private void frmColorTemp_Shown(object sender, EventArgs e)
        {
            if (m_twsOper != null && m_Oper != null)
            {            
                ShowColorTempComboBox();// 显示平台接收传进来参数显示

                int max = m_Oper.MaxValueLimit;

                // The maxima are set before Update2Form, so loaded values up to MaxValueLimit can
                // be assigned without throwing.
                input60Hz_R.Maximum = max;
                input60Hz_G.Maximum = max;
                input60Hz_B.Maximum = max;
                input50Hz_R.Maximum = max;
                input50Hz_G.Maximum = max;
                input50Hz_B.Maximum = max;

                // Example with the default map: "Custom" gives slot 2, and GetColorTempData reads
                // m_data[12] to m_data[17].
                int pos = m_dictColorTemp[m_szColorTemp];

                m_colorTempData = m_Oper.GetColorTempData(pos);

                Update2Form();
            }
        }

        private void frmColorTemp_Load(object sender, EventArgs e)
        {
            // The base form helpers run here, before Shown loads any device data.
            SetRegion("plannar");
            TranslateControlText();
        }

        private void cbColorTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null m_colorTempData means Shown has not loaded data yet, so the selection is
            // ignored.
            if (m_colorTempData == null) return;

            // The new preset is read from m_Oper without calling SaveData first. Unsaved edits to
            // the previous preset are dropped when the selection changes.
            int index = m_dictColorTemp[cbColorTemp.Text];

            m_colorTempData = m_Oper.GetColorTempData(index);

            Update2Form();

        }
        #endregion event handler
    }

    #region class_colorTempData
    /// <summary>
    /// Holds six plain fields and keeps no link to the array it was read from.
    /// </summary>
    public class colorTempData
    {
        public ushort R_60Hz;
        public ushort G_60Hz;
        public ushort B_60Hz;
        public ushort R_50Hz;
        public ushort G_50Hz;
        public ushort B_50Hz;

        /// <summary>
        /// Reads six consecutive values starting at pos: R, G, B at 60Hz, then R, G, B at 50Hz. src
        /// must hold pos + 6 values.
        /// </summary>
        public colorTempData(ushort[] src, int pos)
        {
            R_60Hz = src[pos + 0];
            G_60Hz = src[pos + 1];
            B_60Hz = src[pos + 2];
            R_50Hz = src[pos + 3];
            G_50Hz = src[pos + 4];
            B_50Hz = src[pos + 5];
        }
    }
    #endregion class_colorTempData

    #region class_classSetColorTemp
    /// <summary>
    /// Holds 42 presets of 6 ushort values each, in one flat array of 252 entries. On the wire each
    /// value is two bytes, high byte first, giving 504 bytes in total.
    /// </summary>
    public class classSetColorTemp
    {
        /// <summary>
        /// 42 presets × 6 values gives 252 entries. The literal 41 in GetColorTempData and
        /// SetColorTempData equals MAX_LEN - 1, so the two must change together.
        /// </summary>
        private const int MAX_LEN = 42;

        public classSetColorTemp(int nMaxValueLimit = 31)
        {
            // IsReady stays false until ParseData or a successful GetData fills the array.
            m_data = new ushort[MAX_LEN * 6];
            m_bIsReady = false;
            m_nMaxValueLimit = nMaxValueLimit;
        }

        public bool IsReady
        {
            get { return m_bIsReady; }
        }

        public int MaxValueLimit
        {
            get { return m_nMaxValueLimit; }
        }

        public byte[] GetBytes()
        {
            // A table that was never filled gives null, and btnConfig_Click then writes nothing.
            if (!IsReady)
                return null;

            byte[] dst = new byte[m_data.Length * 2];

            int i = 0;

            while (i < m_data.Length)
            {
                // High byte first. Example: 31 (0x001F) becomes 0x00 then 0x1F, at dst[2i] and
                // dst[2i+1].
                dst[2 * i] = (byte)(m_data[i] >> 8);
                dst[2 * i + 1] = (byte)(m_data[i] & 0xFF);
                ++i;
            }

            return dst;
        }

        public colorTempData GetColorTempData(int index)
        {
            // Only the upper bound is checked. A negative index throws in the colorTempData
            // constructor.
            if (index > 41)
                return null;

            // The returned object is a copy. Edits reach m_data only through SetColorTempData.
            colorTempData dat = new colorTempData(m_data, index * 6);

            return dat;
        }

        public bool SetColorTempData(int index, colorTempData item)
        {
            if (item == null)
                return false;

            // Values are stored as given, with no clamping to MaxValueLimit, and IsReady is left
            // unchanged.
            if (index > 41)
                return false;

            // Index 41, the last slot, gives pos 246 and fills m_data[246] to m_data[251]. A
            // negative index makes m_data throw IndexOutOfRangeException.
            int pos = index * 6;

            m_data[pos + 0] = item.R_60Hz;
            m_data[pos + 1] = item.G_60Hz;
            m_data[pos + 2] = item.B_60Hz;
            m_data[pos + 3] = item.R_50Hz;
            m_data[pos + 4] = item.G_50Hz;
            m_data[pos + 5] = item.B_50Hz;

            return true;
        }
        /// <summary>
        /// 写温度
        /// </summary>
        /// <param name="pos">地址偏移</param>
        /// <param name="func">傀儡函数指针</param>
        /// <returns></returns>
        public bool SetData(int pos, ColorTempProgressCallBack func)
        {
            if (func == null)
                return false;

            // This uses the same high-byte-first layout as GetBytes, but it does not check
            // IsReady.
            byte[] buffer = new byte[m_data.Length * 2]; 
            int i = 0;

            while (i < m_data.Length)
            {
                buffer[2 * i] = (byte)(m_data[i] >> 8);
                buffer[2 * i + 1] = (byte)(m_data[i] & 0xFF);
                ++i;
            }
            
            // The callback receives the serialized table with write = true, and its result is
            // returned as is.
            return func(true, pos, buffer, buffer.Length);

        }

        /// <summary>
        /// data must hold at least 504 bytes. nLen is not used. Values above the limit are clamped,
        /// for example 40 becomes 31 with the default limit.
        /// </summary>
        public void ParseData(byte[] data, int nLen)
        {
            ushort val = 0;
            int i = 0;

            while (i < m_data.Length)
            {
                // Example: bytes 0x01 and 0x05 combine to 261, which is then clamped to 31.
                val = (ushort)(data[2 * i] << 8 | data[2 * i + 1]);
                if (val > m_nMaxValueLimit)
                    val = (ushort)m_nMaxValueLimit;

                m_data[i] = val;
                ++i;
            }

            m_bIsReady = true;
        }

        public bool GetData(ColorTempProgressCallBack func)
        {
            if (func == null)
                return false;

            // The buffer starts zero-filled. The callback is called with write = false and pos 0
            // and must fill all 504 bytes.
            byte[] dat = new byte[m_data.Length * 2];

            // On a false return from the callback, m_data and IsReady are left unchanged.
            if (func(false, 0, dat, dat.Length))
            {
                ushort val = 0;
                int i = 0;

                while (i < m_data.Length)
                {
                    // Decoding and clamping are the same as in ParseData.
                    val = (ushort)(dat[2 * i] << 8 | dat[2 * i + 1]);
                    if (val > m_nMaxValueLimit)
                        val = (ushort)m_nMaxValueLimit;

                    m_data[i] = val;
                    ++i;
                }

                m_bIsReady = true;
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Public, so code outside this class can change values directly and skip the clamp applied
        /// in ParseData and GetData.
        /// </summary>
        public ushort[] m_data;
        private bool m_bIsReady = false;

        /// <summary>
        /// This default is replaced by the constructor argument. It also sets the input maxima in
        /// frmColorTemp_Shown.
        /// </summary>
        private int m_nMaxValueLimit = 31;
    }
    #endregion class_classSetColorTemp
}
