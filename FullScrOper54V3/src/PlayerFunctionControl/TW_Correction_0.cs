/*
 * A control panel that sends main-board correction commands to the players in Players and shows
 * each device's progress. On load it sets the localized captions, shows the first player's
 * correction on/off state in the radio buttons, and fills the sub-type combo from
 * UnitInfoCurrent.xml under Path. The download, read and on/off buttons each check IsBusy and
 * their input, build a CommandArg with the unit address, and call a pCommand method. That method's
 * per-device completion callbacks update progress and clear IsBusy once every used player has
 * answered. Both stop buttons run the same stop sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using TVComm;
using TVComm.Tools;
using PluginLib;
using DevComponents.DotNetBar;
using System.IO;
using LanguageLib;
using CustomizeExtention;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_Correction_0 : ControlBase
    {
        /// <summary>
        /// Unit-type XML path, built once in the Load handler and used again by btnRead_Click to
        /// look up the chosen sub-type's pixel size.
        /// </summary>
        private string xmlPath = "";
        public TW_Correction_0()
        {
            InitializeComponent();
        }

        private void TW_FrontFPGA_0_Load(object sender, EventArgs e)
        {
            rbOutputOpen.Text = MultiLanguage.GetNames(this.Name, "rbOutputOpen");
            rbOutputClose.Text = MultiLanguage.GetNames(this.Name, "rbOutputClose");
            btnOutputOpenCloseSet.Text = MultiLanguage.GetNames(this.Name, "btnOutputOpenCloseSet");

            labelX1.Text = MultiLanguage.GetNames(this.Name, "labelX1");
            labelX2.Text = MultiLanguage.GetNames(this.Name, "labelX2");
            btnRead.Text = MultiLanguage.GetNames(this.Name, "btnRead");
            buttonX1.Text = MultiLanguage.GetNames(this.Name, "buttonX1");

            // Only the first player's MbCorrectionONOFF sets the radio state: 0 selects close and
            // any other value selects open. With no players, the designer default (open) stays.
            if (Players != null && Players.Count>0 )
            {
                if (Players[0].Data.MbCorrectionONOFF == 0)
                {
                    rbOutputClose.Checked = true;
                }
                else
                {
                    rbOutputOpen.Checked = true;
                }
            }

            btnDownUnitFPGA.Text = MultiLanguage.GetNames(this.Name, "btnDownUnitFPGA");
            btnStop.Text = MultiLanguage.GetNames(this.Name, "btnStop");

            // Every "TW" sub-type becomes a combo item whose Text and Value are both its name. So
            // the SelectedValue read in btnRead_Click is the name that GetSubType looks up.
            xmlPath = Path + "/UnitInfoCurrent.xml";
            var helper= UnitInfo.UnitTypeHelperV2.CreateInstance(xmlPath);
            var lst= helper.GetAllSubType("TW");
            IList<ComboxList> lstSource = new List<ComboxList>();

            foreach (var i in lst)
            {
                lstSource.Add(new ComboxList() { Text = i.Name, Value = i.Name });
            }
            cbUtype.DisplayMember = "Text";
            cbUtype.ValueMember = "Value";
            cbUtype.DataSource = lstSource;

        }

        /// <summary>
        /// Picks the .sdat file to download. Cancelling leaves the earlier path in the box
        /// unchanged.
        /// </summary>
        private void txtUnitFpga_ButtonCustomClick(object sender, EventArgs e)
        {
            openFileDlg.Filter = "*.sdat|*.sdat";
            DialogResult result = openFileDlg.ShowDialog(this);
            if (result == DialogResult.Cancel) return;

            txtUnitFpga.Text = openFileDlg.FileName;
        }


        /// <summary>
        /// Writes the correction data in szFile to every player in the list. The first callback
        /// only marks the start, and the second reports each device's result. IsBusy is cleared by
        /// the last completion to arrive.
        /// </summary>
        public void SetMbCorrectionData(IList<PlayerBase> players, string szFile, ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            // IsBusy is raised before anything is sent, so the button handlers show the busy
            // message instead of starting a second transfer.
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int nLen = players.Count(p => p.IsUsed);
            pCommand.WriteCorrectionDataCommand(arg =>
            {
            }, arg =>
            {
                // Completion callbacks can arrive for several devices, so the progress update and
                // the busy flag are changed under this lock. Any exception inside is swallowed,
                // and the device is still counted after it.
                lock (this)
                {
                    try
                    {
                        #region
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
                        #endregion
                    }
                    catch { }
                    // Example: with three used players nLen starts at 3, and the third completion
                    // brings it to 0 and clears IsBusy.
                    if (--nLen <= 0)
                        IsBusy = false;
                }
            }, szFile, func, cmdArg);
        }

        private void btnDownUnitFPGA_Click(object sender, EventArgs e)
        {
         
            // Checks run in this order: busy, empty path, file missing, then a Yes/No
            // confirmation. Only Yes goes on to send.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            if (string.IsNullOrEmpty(txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "correctionDataCantbenull"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!File.Exists(txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "correctionfilenotexist"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The "reallydown" text is formatted with a line break and the chosen path as its two
            // arguments.
            DialogResult result = MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "reallydown").FormatWith("\r\n", txtUnitFpga.Text), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (result == DialogResult.No) return;

            CommandArg comArg = new CommandArg();
            // MbAddr is filled from GetUnitAddr before the command is built, as in the read and
            // on/off handlers.
            comArg.MbAddr = GetUnitAddr();

            string szFile = txtUnitFpga.Text;
            SetMbCorrectionData(Players, szFile, func, comArg); 

        }

        /// <summary>
        /// Calls StopCommand on the running command and then sets IsStop. buttonX1_Click does
        /// exactly the same for the read section.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }

        /// <summary>
        /// Chooses where the read data will be saved. A new SaveFileDialog is made on each click,
        /// and Cancel keeps the old path.
        /// </summary>
        private void txtRead_ButtonCustomClick(object sender, EventArgs e)
        {
            SaveFileDialog sfdlg = new SaveFileDialog();
            sfdlg.Filter = "*.sdat|*.sdat";
            DialogResult result = sfdlg.ShowDialog(this);
            if (result == DialogResult.Cancel) return;
            txtRead.Text = sfdlg.FileName;
        }

        /// <summary>
        /// Same stop sequence as btnStop_Click, placed next to the read controls.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            pCommand.StopCommand();
            pCommand.IsStop = true;
        }

        /// <summary>
        /// Reads each selected device's correction data into szFile. width and height are the pixel
        /// size of the chosen unit sub-type, so the file is sized for that unit. IsBusy stays true
        /// until the last device's completion callback has run.
        /// </summary>
        public void SetMbReadCorrectionData(IList<PlayerBase> players,string szFile, int width,int height,  ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int nLen = players.Count(p => p.IsUsed);
            pCommand.ReadCorrectionDataCommand(arg =>
            {
            }, arg =>
            {
                // Same per-device completion handling as the write path. A failure thrown while
                // reporting is dropped, and the device is counted anyway.
                lock (this)
                {
                    try
                    {
                        #region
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
                        #endregion
                    }
                    catch { }
                    // As with the write path, the last of the used players to report clears
                    // IsBusy, whether it succeeded or failed.
                    if (--nLen <= 0)
                        IsBusy = false;
                }
            }, width, height, szFile, func, cmdArg);
        }
        /// <summary>
        /// Only a non-empty path is checked here. There is no existence check, because the path
        /// names an output file, and no confirmation prompt.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            if (string.IsNullOrEmpty(txtRead.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "filepathnotbenull"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CommandArg comArg = new CommandArg();
            comArg.MbAddr = GetUnitAddr();

            string szFile = txtRead.Text;

            var helper = UnitInfo.UnitTypeHelperV2.CreateInstance(xmlPath);
            // The selected sub-type name is looked up again in the XML. Its UnitPixelH becomes the
            // width and its UnitPixelV the height passed to the read command.
            var subUnitType = helper.GetSubType("TW", cbUtype.SelectedValue.ToString());

            int width = subUnitType.UnitPixelH;
            int height = subUnitType.UnitPixelV;

            SetMbReadCorrectionData(Players, szFile, width,height, func, comArg);
        }

        /// <summary>
        /// Sends the correction on/off byte to the used players. Unlike the download and read
        /// paths, the start callback shows "commandSending" at 50% for each device.
        /// </summary>
        private void Front_SetOutputONOFF(byte value, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;
            // Each used player gets one completion, so this count tells the callback when the last
            // one has arrived.
            int nLen = Players.Count(p => p.IsUsed);
            pCommand.SetCorrectionOnoffCommand(arg =>
            {
                lock (this)
                {
                    #region
                    OperationResult result = arg.Data as OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                    #endregion
                }
            }, arg =>
            {
                lock (this)
                {
                    try
                    {
                        #region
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
                        // IsBusy is reset when the last device has reported.
                        if (--nLen <= 0)
                            IsBusy = false;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // The device is counted in the catch block too, so an exception while
                        // reporting one result still lets IsBusy clear. The error is then shown in
                        // a message box.
                        if (--nLen <= 0)
                            IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, value, cmdArg);
        }

        /// <summary>
        /// The chosen state (1 for open, 0 for close) is first stored in every player's
        /// Data.MbCorrectionONOFF, the same field the Load handler reads. Only then is it sent as a
        /// byte.
        /// </summary>
        private void btnOutputOpenCloseSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            int nState = rbOutputOpen.Checked ? 1 : 0;


            // This loops over every player in Players, not only the used ones, although the
            // command itself counts only used players.
            foreach (var m in Players)
            {
                m.Data.MbCorrectionONOFF = nState;         
            }

            CommandArg comArg = new CommandArg();
            comArg.MbAddr = GetUnitAddr();

            // The int state is cast to a byte here. It is always 0 or 1, so the cast keeps the
            // value.
            Front_SetOutputONOFF((byte)nState, comArg);
        }

        private void openFileDlg_FileOk(object sender, CancelEventArgs e)
        {

        }
    }
}
