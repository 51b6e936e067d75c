/*
 * Downloads an .fpga file to one of two zones on the players. The operator picks a file through
 * the text box button, chooses a zone and clicks download. The click handler validates the path,
 * reads the zone Value, builds a CommandArg with the unit address and calls SetFrontFPGA.
 * SetFrontFPGA sets IsBusy, resets the status display and gives pCommand the players, an empty
 * send callback, a completion callback, the progress function, the zone as a byte, the file path
 * and the CommandArg. Completions count down so IsBusy clears after the last device, and the stop
 * button asks pCommand to stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using LanguageLib;
using TVComm;
using TVComm.Tools;

using DevComponents.DotNetBar;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public class TW_Module_WriteFPGA_0 : ControlBase
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        #region 构造函数

        public TW_Module_WriteFPGA_0()
        {
            // Builds the controls and wires Load and the button handlers. It sets Name to
            // TW_MbFPGA_0, so localised texts are looked up under that name rather than the class
            // name.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Fills the zone list at load time with localised names. Its Values are the section
        /// numbers later sent to the device.
        /// </summary>
        private void TW_FrontFPGA_0_Load(object sender, EventArgs e)
        {
            List<PluginLib.ComboxList> containerlist = new List<PluginLib.ComboxList>();

            // zone1 has Value 0 and zone2 has Value 1. The click handler parses them back with
            // int.Parse and SetFrontFPGA narrows them to a byte.
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "zone1"), Value = 0 });
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "zone2"), Value = 1 });

            cbUnitFPGAZone.DisplayMember = "Text";
            cbUnitFPGAZone.ValueMember = "Value";
            cbUnitFPGAZone.DataSource = containerlist;

            btnDownUnitFPGA.Text = MultiLanguage.GetNames(this.Name, "btnDownUnitFPGA");
            btnStop.Text = MultiLanguage.GetNames(this.Name, "btnStop");
        }

        private void txtUnitFpga_ButtonCustomClick(object sender, EventArgs e)
        {
            // Only files ending in .fpga are offered in the dialog.
            openFileDlg.Filter = "*.fpga|*.fpga";
            DialogResult result = openFileDlg.ShowDialog(this);
            // On Cancel the previously chosen path is kept.
            if (result == DialogResult.Cancel)
                return;
            // The path can also be typed into the box, so the download click checks it again with
            // File.Exists.
            txtUnitFpga.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// Marks the panel busy, clears earlier per-device status, then starts the transfer. Only
        /// the completion callback reports progress, as Success or Failed at 100 for each device.
        /// </summary>
        public void SetFrontFPGA(IList<PlayerBase> players, int section, string szFile, ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            this.IsBusy = true;
            ResetStatusControl();

            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int nPlayerCount = players.Count(p => p.IsUsed);
            // The send callback is empty, so a device shows no status between ResetStatusControl
            // and its completion.
            pCommand.ModuleWriteFPGACommand(
                delegate(ThreadEventArgs arg)
                {
                },
                delegate(ThreadEventArgs arg)
                {
                    // Completion callbacks can arrive from several per-device threads, so the lock
                    // keeps progress updates and the busy flag change from interleaving.
                    lock (this)
                    {
                        // Any exception from reading the result or updating progress is discarded
                        // here, so this completion is still counted below.
                        try
                        {
                            OperationResult result = arg.Data as OperationResult;
                            PlayerBase player = result.AppendData as PlayerBase;
                            if (result.Status)
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                            }
                            else
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                            }
                        }
                        catch
                        { }

                        // This runs once per device completion, so the busy flag clears only after the last one.
                        nPlayerCount--;
                        if (nPlayerCount <= 0)
                            this.IsBusy = false;
                    }
                },
                func, (byte)section, szFile,cmdArg);
        }

        private void btnDownUnitFPGA_Click(object sender, EventArgs e)
        {
            // The checks run in order: busy, then empty path, then missing file. A transfer starts
            // only when all three pass.
            if (IsBusy)
                ShowBusyMsgBox();
            else if (string.IsNullOrEmpty(txtUnitFpga.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "fpgaFilenotnull"),
                    MultiLanguage.GetNames(this.Name, "tips"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
            }
            else if (!File.Exists(txtUnitFpga.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "fpgaFileNotExist"),
                    MultiLanguage.GetNames(this.Name, "tips"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
            }
            else
            {
                // SelectedValue holds the zone Value (0 or 1) set in Load. It is parsed with the
                // invariant culture so the result does not depend on the operator's locale.
                int container = int.Parse(cbUnitFPGAZone.SelectedValue.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo);
                OutputUsedStatus otusd = OutputUsedStatus.Both;
                CommandArg cmdArg = new CommandArg();
                cmdArg.MbAddr = GetUnitAddr();

                string filename = txtUnitFpga.Text;
                // The control's own Players list is passed here. SetFrontFPGA is public and takes
                // the list as a parameter, so other callers can pass a different one.
                SetFrontFPGA(Players, container, filename, func, cmdArg);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stops the running command first, then sets the stop flag.
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.cbUnitFPGAZone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDownUnitFPGA = new DevComponents.DotNetBar.ButtonX();
            this.txtUnitFpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // cbUnitFPGAZone
            // 
            this.cbUnitFPGAZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUnitFPGAZone.DisplayMember = "Text";
            this.cbUnitFPGAZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbUnitFPGAZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitFPGAZone.FormattingEnabled = true;
            this.cbUnitFPGAZone.ItemHeight = 15;
            this.cbUnitFPGAZone.Location = new System.Drawing.Point(404, 13);
            this.cbUnitFPGAZone.Name = "cbUnitFPGAZone";
            this.cbUnitFPGAZone.Size = new System.Drawing.Size(80, 21);
            this.cbUnitFPGAZone.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbUnitFPGAZone.TabIndex = 14;
            // 
            // btnDownUnitFPGA
            // 
            this.btnDownUnitFPGA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownUnitFPGA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownUnitFPGA.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnDownUnitFPGA.Location = new System.Drawing.Point(305, 40);
            this.btnDownUnitFPGA.Name = "btnDownUnitFPGA";
            this.btnDownUnitFPGA.Size = new System.Drawing.Size(77, 23);
            this.btnDownUnitFPGA.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDownUnitFPGA.TabIndex = 13;
            this.btnDownUnitFPGA.Text = "下载";
            this.btnDownUnitFPGA.Click += new System.EventHandler(this.btnDownUnitFPGA_Click);
            // 
            // txtUnitFpga
            // 
            this.txtUnitFpga.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtUnitFpga.Border.Class = "TextBoxBorder";
            this.txtUnitFpga.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUnitFpga.ButtonCustom.Visible = true;
            this.txtUnitFpga.Location = new System.Drawing.Point(6, 13);
            this.txtUnitFpga.Name = "txtUnitFpga";
            this.txtUnitFpga.Size = new System.Drawing.Size(392, 21);
            this.txtUnitFpga.TabIndex = 12;
            this.txtUnitFpga.ButtonCustomClick += new System.EventHandler(this.txtUnitFpga_ButtonCustomClick);
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnStop.Location = new System.Drawing.Point(389, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStop.TabIndex = 16;
            this.btnStop.Text = "停止下载";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // TW_MbFPGA_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.cbUnitFPGAZone);
            this.Controls.Add(this.btnDownUnitFPGA);
            this.Controls.Add(this.txtUnitFpga);
            this.Name = "TW_MbFPGA_0";
            this.Load += new System.EventHandler(this.TW_FrontFPGA_0_Load);
            this.ResumeLayout(false);
        }

        #endregion


        private static ThreadProgressChangedHandler ct;
        /// <summary>
        /// One dialog instance is kept for the control's lifetime and reused by every browse click.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUnitFPGAZone;
        private ButtonX btnDownUnitFPGA;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUnitFpga;
        private ButtonX btnStop;

        
    }
}
