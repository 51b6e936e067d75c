/*
 * Provides a panel that writes correction data from a chosen .sdat file to the players, reads it
 * back to a chosen path, and switches correction output on or off. Each action button validates
 * its input, builds one CommandArg holding the panel's unit address, then calls a batch method.
 * That method sets IsBusy, resets the status display, hands the player list to pCommand and starts
 * a command with two callbacks. The second callback reports each player's result and counts down
 * the used players, so IsBusy clears after the last one reports. IsBusy gates the download, read
 * and switch buttons; the two stop buttons work at any time.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomizeExtention;
using TVComm;
using TVComm.Tools;

#endregion

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public class TW_Module_Correction_0 : ControlBase
    {
        #region ========	实例化    ========

        public TW_Module_Correction_0()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">要释放资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The owned components are released only when disposing is true; base.Dispose always
            // runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Creates, positions and wires every child control. Name is set to TW_Correction_0, which
        /// is not the class name, and that Name is the key passed to every language lookup in this
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            openFileDlg = new System.Windows.Forms.OpenFileDialog();
            btnDownUnitFPGA = new DevComponents.DotNetBar.ButtonX();
            txtUnitFpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            btnStop = new DevComponents.DotNetBar.ButtonX();
            buttonX1 = new DevComponents.DotNetBar.ButtonX();
            btnRead = new DevComponents.DotNetBar.ButtonX();
            txtRead = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            btnOutputOpenCloseSet = new DevComponents.DotNetBar.ButtonX();
            rbOutputClose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            rbOutputOpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            SuspendLayout();
            // 
            // openFileDlg
            // 
            openFileDlg.FileName = "openFileDialog1";
            // 
            // btnDownUnitFPGA
            // 
            btnDownUnitFPGA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnDownUnitFPGA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDownUnitFPGA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnDownUnitFPGA.Location = new System.Drawing.Point(306, 102);
            btnDownUnitFPGA.Name = "btnDownUnitFPGA";
            btnDownUnitFPGA.Size = new System.Drawing.Size(77, 23);
            btnDownUnitFPGA.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            btnDownUnitFPGA.TabIndex = 13;
            btnDownUnitFPGA.Text = "下载";
            btnDownUnitFPGA.Click += new System.EventHandler(btnDownUnitFPGA_Click);
            // 
            // txtUnitFpga
            // 
            txtUnitFpga.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // 
            // 
            txtUnitFpga.Border.Class = "TextBoxBorder";
            txtUnitFpga.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            txtUnitFpga.ButtonCustom.Visible = true;
            txtUnitFpga.Location = new System.Drawing.Point(6, 75);
            txtUnitFpga.Name = "txtUnitFpga";
            txtUnitFpga.Size = new System.Drawing.Size(478, 21);
            txtUnitFpga.TabIndex = 12;
            txtUnitFpga.ButtonCustomClick += new System.EventHandler(txtUnitFpga_ButtonCustomClick);
            // 
            // btnStop
            // 
            btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnStop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnStop.Location = new System.Drawing.Point(389, 102);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(95, 23);
            btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            btnStop.TabIndex = 16;
            btnStop.Text = "停止下载";
            btnStop.Click += new System.EventHandler(btnStop_Click);
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonX1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonX1.Location = new System.Drawing.Point(389, 186);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new System.Drawing.Size(95, 23);
            buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            buttonX1.TabIndex = 19;
            buttonX1.Text = "停止读取";
            buttonX1.Click += new System.EventHandler(buttonX1_Click);
            // 
            // btnRead
            // 
            btnRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnRead.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnRead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnRead.Location = new System.Drawing.Point(306, 186);
            btnRead.Name = "btnRead";
            btnRead.Size = new System.Drawing.Size(77, 23);
            btnRead.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            btnRead.TabIndex = 18;
            btnRead.Text = "读取";
            btnRead.Click += new System.EventHandler(btnRead_Click);
            // 
            // txtRead
            // 
            txtRead.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // 
            // 
            txtRead.Border.Class = "TextBoxBorder";
            txtRead.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            txtRead.ButtonCustom.Visible = true;
            txtRead.Location = new System.Drawing.Point(6, 159);
            txtRead.Name = "txtRead";
            txtRead.Size = new System.Drawing.Size(478, 21);
            txtRead.TabIndex = 17;
            txtRead.ButtonCustomClick += new System.EventHandler(txtRead_ButtonCustomClick);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            labelX1.Location = new System.Drawing.Point(6, 50);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(478, 23);
            labelX1.TabIndex = 20;
            labelX1.Text = "下载主板校正数据";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            labelX2.Location = new System.Drawing.Point(6, 134);
            labelX2.Name = "labelX2";
            labelX2.Size = new System.Drawing.Size(478, 23);
            labelX2.TabIndex = 21;
            labelX2.Text = "读取主板校正数据";
            // 
            // btnOutputOpenCloseSet
            // 
            btnOutputOpenCloseSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOutputOpenCloseSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnOutputOpenCloseSet.Location = new System.Drawing.Point(178, 13);
            btnOutputOpenCloseSet.Name = "btnOutputOpenCloseSet";
            btnOutputOpenCloseSet.Size = new System.Drawing.Size(40, 23);
            btnOutputOpenCloseSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            btnOutputOpenCloseSet.TabIndex = 24;
            btnOutputOpenCloseSet.Text = "设置";
            btnOutputOpenCloseSet.Click += new System.EventHandler(btnOutputOpenCloseSet_Click);
            // 
            // rbOutputClose
            // 
            // 
            // 
            // 
            rbOutputClose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            rbOutputClose.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rbOutputClose.Location = new System.Drawing.Point(94, 13);
            rbOutputClose.Name = "rbOutputClose";
            rbOutputClose.Size = new System.Drawing.Size(66, 23);
            rbOutputClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            rbOutputClose.TabIndex = 23;
            rbOutputClose.Text = "关闭";
            // 
            // rbOutputOpen
            // 
            // 
            // 
            // 
            rbOutputOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            rbOutputOpen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rbOutputOpen.Checked = true;
            rbOutputOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            rbOutputOpen.CheckValue = "Y";
            rbOutputOpen.Location = new System.Drawing.Point(21, 13);
            rbOutputOpen.Name = "rbOutputOpen";
            rbOutputOpen.Size = new System.Drawing.Size(51, 23);
            rbOutputOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            rbOutputOpen.TabIndex = 22;
            rbOutputOpen.Text = "打开";
            // 
            // TW_Correction_0
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnOutputOpenCloseSet);
            Controls.Add(rbOutputClose);
            Controls.Add(rbOutputOpen);
            Controls.Add(labelX2);
            Controls.Add(labelX1);
            Controls.Add(buttonX1);
            Controls.Add(btnRead);
            Controls.Add(txtRead);
            Controls.Add(btnStop);
            Controls.Add(btnDownUnitFPGA);
            Controls.Add(txtUnitFpga);
            Name = "TW_Correction_0";
            Load += new System.EventHandler(TW_FrontFPGA_0_Load);
            ResumeLayout(false);
        }





        #endregion

        #region ========	窗体事件    ========

        /// <summary>
        /// Replaces design-time texts with localized ones and preselects the output radio button
        /// from the first player's OutputStatus. A value of 0 checks Close and any other value
        /// checks Open. With no players, the designer default, Open, stays checked.
        /// </summary>
        private void TW_FrontFPGA_0_Load(object sender, EventArgs e)
        {
            rbOutputOpen.Text = LanguageLib.MultiLanguage.GetNames(Name, "rbOutputOpen");
            rbOutputClose.Text = LanguageLib.MultiLanguage.GetNames(Name, "rbOutputClose");
            btnOutputOpenCloseSet.Text = LanguageLib.MultiLanguage.GetNames(Name, "btnOutputOpenCloseSet");
            if (Players != null && Players.Count > 0)
            {
                if (Players[0].Data.OutputStatus == 0)
                    rbOutputClose.Checked = true;
                else
                    rbOutputOpen.Checked = true;
            }

            btnDownUnitFPGA.Text = LanguageLib.MultiLanguage.GetNames(Name, "btnDownUnitFPGA");
            btnStop.Text = LanguageLib.MultiLanguage.GetNames(Name, "btnStop");
        }

        private void txtUnitFpga_ButtonCustomClick(object sender, EventArgs e)
        {
            // Limits the picker to .sdat files. On Cancel the path already in the box is kept.
            openFileDlg.Filter = "*.sdat|*.sdat";
            var dr = openFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel)
                return;
            txtUnitFpga.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// 批量设置 0号卡 主板 校正数据
        /// </summary>
        public void SetMbCorrectionData(IList<PlayerBase> players, string szFile, ProgressCallBackByDevice func,CommandArg cmdArg)
        {
            // Marks the panel busy before the transfer starts; the click handlers check this flag
            // and refuse a second operation until the last completion callback clears it.
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            var cards = players.Count(p => p.IsUsed);

            // The first lambda is empty, so no intermediate progress is shown during the write.
            // Only the second lambda, run once per device, updates the display. szFile, func and
            // cmdArg are passed through unchanged.
            pCommand.WriteCorrectionDataCommand(arg =>
                                        {
                                        }, arg =>
                                        {
                                            // lock (this) keeps completions that arrive close
                                            // together from interleaving their progress updates
                                            // and the cards countdown.
                                            lock (this)
                                            {
                                                try
                                                {
                                                    // AppendData carries the player the result belongs
                                                    // to, so progress is set per device. It is 100 with
                                                    // the Success text when Status is true, and 100 with
                                                    // the Failed text otherwise.
                                                    var result = arg.Data as OperationResult;
                                                    var player = result.AppendData as PlayerBase;
                                                    if (result.Status)
                                                    {
                                                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Success"), 100, true);
                                                    }
                                                    else
                                                    {
                                                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Failed"), 100, false);
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                // IsBusy is cleared once every device has reported
                                                // completion, even when the result could not be read,
                                                // so a failing device does not leave the panel locked.
                                                if (--cards <= 0)
                                                    IsBusy = false;
                                            }
                                        }, szFile, func, cmdArg);
        }

        /// <summary>
        /// 下载0号卡 主板 校正数据
        /// </summary>
        private void btnDownUnitFPGA_Click(object sender, EventArgs e)
        {
            // Refuses to start while a previous write, read or switch is still counting down its
            // devices.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            // The path must be filled in and exist before the confirmation dialog appears, so the
            // dialog always names a real file.
            if (String.IsNullOrEmpty(txtUnitFpga.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "correctionDataCantbenull"), LanguageLib.MultiLanguage.GetNames(Name, "tips"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }
            if (!System.IO.File.Exists(txtUnitFpga.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "correctionfilenotexist"), LanguageLib.MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            // The reallydown text is formatted with a line break and the path as its two
            // arguments. Only an explicit No cancels, since the dialog offers just Yes and No.
            var dr = DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "reallydown").FormatWith("\r\n", txtUnitFpga.Text), "",MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.No)
                return;
            // One CommandArg with the panel's unit address is shared by the whole batch.
            var cmdArg = new CommandArg()
            {
                MbAddr = this.GetUnitAddr()
            };
            string szFile = txtUnitFpga.Text;
            SetMbCorrectionData(Players, szFile, func,cmdArg);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stops the running command and sets IsStop. This handler does not change IsBusy, so
            // the flag clears only as completions arrive.
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }

        private void txtRead_ButtonCustomClick(object sender, EventArgs e)
        {
            // A save dialog is used, so the chosen path need not exist yet. A new dialog is
            // created on each click.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "*.sdat|*.sdat";
            var dr = saveFile.ShowDialog(this);
            if (dr == DialogResult.Cancel)
                return;
            txtRead.Text = saveFile.FileName;
        }

        /// <summary>
        /// Does the same as btnStop_Click but is bound to the stop button of the read section.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }
        /// <summary>
        ///  批量读取 0号卡 主板 校正数据
        /// </summary>
        public void SetMbReadCorrectionData(IList<PlayerBase> players, string szFile, int width, int height, ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            var cards = players.Count(p => p.IsUsed);

            // Follows the same pattern as the write: an empty first callback, and each device's
            // result in the second. The unit's width and height travel with the path.
            pCommand.ReadCorrectionDataCommand(arg =>
            {
            }, arg =>
            {
                lock (this)
                {
                    try
                    {
                        var result = arg.Data as OperationResult;
                        var player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Failed"), 100, false);
                        }
                    }
                    catch
                    {
                    }

                    // This countdown also runs after a result that could not be read, because the
                    // empty catch above lets execution continue.
                    if (--cards <= 0)
                        IsBusy = false;
                }
            }, width, height, szFile, func, cmdArg);
        }
        /// <summary>
        /// Unlike the download, there is no confirmation and no existence check. The path only has
        /// to be non-empty.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            if (String.IsNullOrEmpty(txtRead.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "filepathnotbenull") , "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            var cmdArg = new CommandArg()
            {
                MbAddr = this.GetUnitAddr()
            };
            string szFile = txtRead.Text;
            // Width, height and address all come from this panel's unit getters at click time.
            SetMbReadCorrectionData(Players, szFile,this.GetUnitWidth(), this.GetUnitHeight(),func, cmdArg);
        }

        /// <summary>
        /// Unlike the write and read, the first callback marks each player at 50 with the sending
        /// text before the result callback sets 100. value is 1 for open and 0 for close, as chosen
        /// in btnOutputOpenCloseSet_Click.
        /// </summary>
        private void Front_SetOutputONOFF(byte value,CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            // Uses the Players field rather than a parameter, so the switch targets the panel's
            // current list.
            var cards = Players.Count(p => p.IsUsed);

            pCommand.SetCorrectionOnoffCommand(arg =>
            {
                lock (this)
                {
                    var sendArg = arg.Data as OperationResult;
                    var player = sendArg.AppendData as PlayerBase;

                    SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "commandSending"), 50, true);
                }
            }, arg =>
            {
                lock (this)
                {
                    try
                    {
                        var sendArg = arg.Data as OperationResult;
                        var player = sendArg.AppendData as PlayerBase;


                        if (sendArg.Status)
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(Name, "Failed"), 100, false);
                        }
                        // IsBusy is cleared once every device has reported.
                        if (--cards <= 0)
                            IsBusy = false;
                    }
                    catch (Exception e)
                    {
                        // An exception here is shown to the user; the device is still counted.
                        if (--cards <= 0)
                            IsBusy = false;
                        MessageBox.Show("error:" + e.Message);
                    }
                }
            }, value, cmdArg);
        }

        private void btnOutputOpenCloseSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            // dr is 1 when Open is checked and 0 otherwise. For example, with Close checked it is
            // 0, which is stored on the players and then cast to byte 0 for the command.
            var dr = rbOutputOpen.Checked ? 1 : 0;
            foreach (var player in Players)
            {
                // Written to every player, used or not, before the command is sent. The stored
                // value therefore changes even if sending later fails.
                player.Data.MbCorrectionONOFF = dr;
            }
            CommandArg cmdArg = new CommandArg()
            {
                MbAddr = this.GetUnitAddr()
            };
            Front_SetOutputONOFF((byte)dr,cmdArg);
        }

        #endregion

        #region ========	控件变量定义    ========
        /// <summary>
        /// Nothing in this class assigns this field, so it stays null and the Dispose check skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.ButtonX btnDownUnitFPGA;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUnitFpga;
        private DevComponents.DotNetBar.ButtonX btnStop;
        /// <summary>
        /// buttonX1 is the stop button beside btnRead, and its click handler is buttonX1_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnRead;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRead;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnOutputOpenCloseSet;
        /// <summary>
        /// Both are CheckBoxX controls in radio-button style. Open is checked by default, and Load
        /// may switch the choice to Close.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputClose;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputOpen;
        #endregion
    }
}
