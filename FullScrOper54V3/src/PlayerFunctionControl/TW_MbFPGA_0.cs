/*
 * A panel that sends a chosen .rpd file to the players' FPGA, can stop that send, and can ask the
 * players to reload their FPGA section. The download and reload paths follow one pattern. The
 * click handler checks IsBusy and builds a CommandArg holding the unit address. A helper then sets
 * IsBusy, resets the status display, hands the players to pCommand and starts the command.
 * Per-player completion callbacks update each player's progress row and decrement a local count of
 * used players under a lock on the control. The completion that takes the count to zero clears
 * IsBusy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LanguageLib;
using PluginLib;
using TVComm;
using TVComm.Tools;
using CustomizeExtention;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    /// <summary>
    /// 功能卡FPGA控制器
    /// </summary>
    public partial class TW_MbFPGA_0 : ControlBase
    {
        public TW_MbFPGA_0() : base()
        {
            InitializeComponent();
        }

        #region InitializeFormSet

        /// <summary>
        /// Binds the zone combo box to a single entry whose value is 0. The designer hides the
        /// combo box, so the operator cannot pick another zone. Button texts are looked up by this
        /// control's Name.
        /// </summary>
        private void TW_FrontFPGA_0_Load(object sender, EventArgs e)
        {
            IList<ComboxList> list = new List<ComboxList>();
            list.Add(new ComboxList { Text = MultiLanguage.GetNames(Name, "zone1"), Value = 0 });
            this.cbUnitFPGAZone.DisplayMember = "Text";
            this.cbUnitFPGAZone.ValueMember = "Value";
            this.cbUnitFPGAZone.DataSource = list;

            btnDownUnitFPGA.Text = MultiLanguage.GetNames(Name, "btnDownUnitFPGA");
            btnStop.Text = MultiLanguage.GetNames(Name, "btnStop");
            btnSwitchFPGASection.Text = MultiLanguage.GetNames(Name, "reload");
        }

        /// <summary>
        /// Shows the file dialog filtered to .rpd files. Cancel keeps the current path; any other
        /// result copies the chosen path into the text box.
        /// </summary>
        private void txtUnitFpga_ButtonCustomClick(object sender, EventArgs e)
        {
            openFileDlg.Filter = @"*.rpd|*.rpd";
            DialogResult result = openFileDlg.ShowDialog(this);
            if (result == DialogResult.Cancel)
                return;
            txtUnitFpga.Text = openFileDlg.FileName;
        }
        #endregion

        /// <summary>
        /// Starts an FPGA write of szFile to the given players. The section is narrowed to a byte,
        /// and func is passed to the command unchanged.
        /// </summary>
        public void SetFrontFPGA(IList<PlayerBase> players, int section, String szFile, ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            this.pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int count = players.Count(p => p.IsUsed);
            // The first callback does nothing. The second runs as each player completes and marks
            // its row Success or Failed at 100 percent.
            pCommand.tv_WriteFPGACommand(
                (arg) =>
                {
                },
                (arg) =>
                {
                    // The lock lets only one completion at a time touch count and the rows. For
                    // example, with three used players, the third completion takes count from 1 to
                    // 0 and clears IsBusy.
                    lock (this)
                    {
                        // Any exception while reading the result or updating the row is swallowed
                        // here, so the decrement below still runs and IsBusy can still clear.
                        try
                        {
                            OperationResult rslt = arg.Data as OperationResult;
                            PlayerBase player = rslt.AppendData as PlayerBase;
                            if (rslt.Status)
                            {
                                SetPrograss(player, MultiLanguage.GetNames(Name, "Success"), 100, true);
                            }
                            else
                            {
                                SetPrograss(player, MultiLanguage.GetNames(Name, "Failed"), 100, false);
                            }
                        }
                        catch
                        {
                        }
                        if (--count <= 0)
                            IsBusy = false;
                    }
                }, func, (byte)section, szFile, cmdArg);
        }

        /// <summary>
        /// 前端功能卡FPGA升级.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownUnitFPGA_Click(object sender, EventArgs e)
        {
            // Refuses to start while an earlier write or section change is still counting
            // completions.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            // An empty path and a missing file each show an error and stop before anything is
            // sent.
            if (String.IsNullOrEmpty(txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "fpgaFilenotnull"), MultiLanguage.GetNames(Name, "tips"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "fpgaFileNotExist"), MultiLanguage.GetNames(Name, "tips"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Fills the localized confirmation template with a line break and the path. Answering
            // No cancels the download.
            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "reallydown").FormatWith("\r\n", txtUnitFpga.Text), "",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.No)
                return;
            // Parses the combo box's selected value with invariant culture. With the list built at
            // load, this is always 0.
            int section = int.Parse(cbUnitFPGAZone.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);
            OutputUsedStatus status = OutputUsedStatus.Both;
            // The unit address from GetUnitAddr travels in MbAddr to the command.
            CommandArg arg = new CommandArg
                                {
                                    MbAddr = GetUnitAddr()
                                };
            String fileName = txtUnitFpga.Text;
            SetFrontFPGA(Players, section, fileName, func, arg);
        }

        /// <summary>
        /// Stops the current command and sets its IsStop flag. IsBusy is not touched here; it
        /// clears only as completions are counted.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }

        /// <summary>
        /// Uses the same busy and count pattern as SetFrontFPGA. Here the first callback shows each
        /// player at 50 percent with the command-sending text before the second callback reports
        /// the final result.
        /// </summary>
        private void SetChangeFpgaSection(IList<PlayerBase> players, int val, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int count = players.Count(p => p.IsUsed);
            pCommand.ChangeFPGASectionCommand((_) =>
                                                {
                                                    // Takes the same lock as the final callback, so a
                                                    // player's intermediate and final row updates never
                                                    // run at the same time.
                                                    lock (this)
                                                    {
                                                        OperationResult rslt = _.Data as OperationResult;
                                                        PlayerBase player = rslt.AppendData as PlayerBase;

                                                        SetPrograss(player, MultiLanguage.GetNames(Name, "commandSending"), 50, true);
                                                    }
                                                },
                                               
                                              (_) =>
                                              {
                                                  lock (this)
                                                  {
                                                      try
                                                      {
                                                          // Errors here are shown to the operator; the result
                                                          // is counted either way.
                                                          OperationResult rslt = _.Data as OperationResult;
                                                          PlayerBase player = rslt.AppendData as PlayerBase;
                                                          if (rslt.Status)
                                                          {
                                                              SetPrograss(player, MultiLanguage.GetNames(Name, "Success"), 100, true);
                                                          }
                                                          else
                                                          {
                                                              SetPrograss(player, MultiLanguage.GetNames(Name, "Failed"), 100, false);
                                                          }
                                                          // The success path and the exception path both
                                                          // decrement count, so a failure on one player still
                                                          // lets the last completion clear IsBusy.
                                                          if (--count <= 0)
                                                              IsBusy = false;
                                                      }
                                                      catch (Exception ex)
                                                      {
                                                          if (--count <= 0)
                                                              IsBusy = false;
                                                          MessageBox.Show("error:" + ex.Message);
                                                      }
                                                  }
                                              }, val, cmdArg);
        }

        /// <summary>
        /// 切换双FPGA区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchFPGASection_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            CommandArg arg = new CommandArg
            {
                MbAddr =GetUnitAddr()
            };
            // Always requests section 0 for the current unit address.
            SetChangeFpgaSection(Players, 0, arg);
        }
    }
}
