/*
 * A Windows Forms control that sets the gamma of the selected players, either from one number or
 * from a gamma table file, and sets or reads a one-byte gamma tag. Each button handler first
 * rejects the click while IsBusy is set. It then records the values on the players' Data objects
 * where it has them and builds a CommandArg. Finally it calls a private sender that resets the
 * status rows, points the shared pCommand at the player list and starts the command. Completion
 * callbacks, one per used device, update that device's status row under a lock on the control and
 * clear IsBusy when the last expected reply has been counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using UnitInfo;
using CustomizeExtention;
using LanguageLib;
using TVComm.Tools;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_Gamma_0 : ControlBase
    {
        /// <summary>
        /// InitializeComponent creates the controls and wires every click handler and the Load
        /// handler, so the localised texts and value limits are only applied later, in
        /// TW_Gamma_0_Load.
        /// </summary>
        public TW_Gamma_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter set here replaces the designer's filter each time the browse button is
        /// pressed, so the dialog offers only the two extensions btnGammaFileSet_Click can parse;
        /// cancelling leaves the previous path in the box.
        /// </summary>
        private void txtGammaFile_ButtonCustomClick(object sender, EventArgs e)
        {
            openFileDlg.Filter = "*.T71gamma|*.T71gamma|*.T71txt|*.T71txt";
            DialogResult d1 = openFileDlg.ShowDialog(this);
            if (d1 == DialogResult.Cancel) return;
            txtGammaFile.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// Sends one gamma value per channel, for example 2.4, 2.4, 2.4 from the RGB option of
        /// btnSimpleSet_Click. The first callback is empty here, so a row goes straight from its
        /// reset state to Success or Failed.
        /// </summary>
        public void SetGamma(IList<PlayerBase> players, float r, float g, float b, CommandArg cmdArg)
        {
            // Set before the command starts, so a second click on any button is turned away until
            // the completion handler below brings count down to zero.
            IsBusy = true;
            ResetStatusControl();
            // Assigning the list replaces whatever an earlier operation put on the shared
            // pCommand.
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int count = players.Count(p => p.IsUsed);
            pCommand.SetGammaCommand((ThreadEventArgs arg) =>
            {
            }, (ThreadEventArgs arg) =>
            {
                // Completion callbacks can arrive once per device, so updates to the status rows
                // and IsBusy are serialised on this control. IsBusy is cleared after the last
                // device's result.
                lock (this)
                {
                    try
                    {
                        // If Data is not an OperationResult, or AppendData is not a PlayerBase,
                        // the 'as' casts give null and the next lines throw into the empty catch,
                        // so no row is updated for that reply.
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        // Both outcomes set the row to 100; only the message text and the last
                        // argument differ.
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
                    {
                    }
                    // This line sits outside the try, so the result is counted even when it
                    // cannot be read.
                    if (--count <= 0) IsBusy = false;
                }
            }, r, g, b, cmdArg);
        }

        /// <summary>
        /// Single-channel form used by btnSimpleSet_Click for R, G or B; the ColorRGB value tells
        /// the command which channel the float is for, and the completion handling matches the
        /// three-value overload.
        /// </summary>
        public void SetGamma(IList<PlayerBase> players, ColorRGB rgb, float value, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // Counted once per call, so only replies to this send are awaited by this closure.
            int count = players.Count(p => p.IsUsed);
            pCommand.SetGammaCommand((ThreadEventArgs arg) =>
            {
            }, (ThreadEventArgs arg) =>
            {
                lock (this)
                {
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
                    {
                    }
                    if (--count <= 0) IsBusy = false;
                }
            }, rgb, value, cmdArg);
        }

        /// <summary>
        /// Sends one gamma table, the bytes read from a file, to the single channel named by rgb.
        /// </summary>
        private void SetGammaEx(IList<PlayerBase> players, ColorRGB rgb, byte[] data,
           CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            int count = players.Count(p => p.IsUsed);
             pCommand.SetGammaCommandEx((ThreadEventArgs arg) =>
            {
            }, (ThreadEventArgs arg) =>
            {
                // The whole result handling sits in an empty catch, so a missing result or device
                // leaves that device's row without a final state, while it is still counted
                // below.
                try
                {
                    // Here the lock sits inside the try, and the decrement takes its own lock
                    // below, so it is still serialised with the row updates of other devices.
                    lock (this)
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
                }
         catch { }
                // The flag clears after the last device completes.
                lock (this)
                    if (--count <= 0) IsBusy = false;
            }, rgb, data, cmdArg);
        }
        //把Gamma值写入播放器
        private void SetGammaEx(IList<PlayerBase> players, byte[] r, byte[] g, byte[] b, CommandArg cmdArg)
        {
            // Takes a separate table per channel; btnGammaFileSet_Click passes the same array
            // three times for the RGB option.
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            int count = players.Count(p => p.IsUsed);
            pCommand.SetGammaCommandEx((ThreadEventArgs arg) =>
            {
            }, (ThreadEventArgs arg) =>
            {
                try
                {
                    lock (this)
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
                }
                catch
                {
                }
                lock (this)
                    if (--count <= 0) IsBusy = false;
            }, r, g, b, cmdArg);
        }
        /// <summary>
        /// Writes the value from dblSimple to the players' model first and then sends it. The radio
        /// options are checked in order, and rbGammaAll is checked by default; if none is checked,
        /// nothing is stored or sent.
        /// </summary>
        private void btnSimpleSet_Click(object sender, EventArgs e)
        {
            if (IsBusy) { ShowBusyMsgBox(); return; }
            if (rbGammaAll.Checked)
            {
                foreach (PlayerBase p in this.Players)
                {
                    // The double is narrowed to float for each field, for example 2.4 becomes
                    // 2.4f. The same value goes to the player, to its PlayerTW54 view and to every
                    // entry in SubPlayerData.
                    p.Data.GammaRGB = (float)dblSimple.Value;
                    p.Data.GammaR = (float)dblSimple.Value;
                    p.Data.GammaG = (float)dblSimple.Value;
                    p.Data.GammaB = (float)dblSimple.Value;
                    PlayerTW54 playerParent = p as PlayerTW54;
                    playerParent.Data.GammaRGB = (float)dblSimple.Value;
                    playerParent.Data.GammaR = (float)dblSimple.Value;
                    playerParent.Data.GammaG = (float)dblSimple.Value;
                    playerParent.Data.GammaB = (float)dblSimple.Value;
                    playerParent.Data.GammaRGB = (float)dblSimple.Value;
                    playerParent.Data.GammaR = (float)dblSimple.Value;
                    playerParent.Data.GammaG = (float)dblSimple.Value;
                    playerParent.Data.GammaB = (float)dblSimple.Value;
                    foreach (PlayerTW54 pl in playerParent.SubPlayerData)
                    {
                        pl.Data.GammaRGB = (float)dblSimple.Value;
                        pl.Data.GammaR = (float)dblSimple.Value;
                        pl.Data.GammaG = (float)dblSimple.Value;
                        pl.Data.GammaB = (float)dblSimple.Value;
                        pl.Data.GammaRGB = (float)dblSimple.Value;
                        pl.Data.GammaR = (float)dblSimple.Value;
                        pl.Data.GammaG = (float)dblSimple.Value;
                        pl.Data.GammaB = (float)dblSimple.Value;
                    }
                }
                // The gamma commands address the unit returned by GetUnitAddr through MbAddr,
                // whereas the tag buttons use a fixed ModuleAddr.
                CommandArg cmdArg = new CommandArg
                {
                    MbAddr = base.GetUnitAddr()
                };
                // All three channels receive the same number through the three-float overload.
                SetGamma(this.Players, (float)dblSimple.Value, (float)dblSimple.Value, (float)dblSimple.Value, cmdArg);
            }
            else if (rbR.Checked)
            {
                // This branch changes only GammaR, on the player and each sub-player; GammaG,
                // GammaB and GammaRGB keep their earlier values.
                foreach (PlayerBase p in this.Players)
                {
                    p.Data.GammaR = (float)dblSimple.Value;
                    PlayerTW54 playerParent = p as PlayerTW54;
                    foreach (PlayerTW54 pl in playerParent.SubPlayerData)
                    {
                        pl.Data.GammaR = (float)dblSimple.Value;
                    }
                }
                CommandArg cmdArg = new CommandArg
                {
                    MbAddr = base.GetUnitAddr()
                };
                SetGamma(this.Players, ColorRGB.R, (float)dblSimple.Value, cmdArg);
            }
            else if (rbG.Checked)
            {
                // As the R branch, but only GammaG is changed.
                foreach (PlayerBase p in this.Players)
                {
                    p.Data.GammaG = (float)dblSimple.Value;
                    PlayerTW54 playerParent = p as PlayerTW54;
                    foreach (PlayerTW54 pl in playerParent.SubPlayerData)
                    {
                        pl.Data.GammaG = (float)dblSimple.Value;
                    }
                }
                CommandArg cmdArg = new CommandArg
                {
                    MbAddr = base.GetUnitAddr()
                };
                SetGamma(this.Players, ColorRGB.G, (float)dblSimple.Value, cmdArg);
            }
            else if (rbB.Checked)
            {
                // As the R branch, but only GammaB is changed.
                foreach (PlayerBase p in this.Players)
                {
                    p.Data.GammaB = (float)dblSimple.Value;
                    PlayerTW54 playerParent = p as PlayerTW54;
                    foreach (PlayerTW54 pl in playerParent.SubPlayerData)
                    {
                        pl.Data.GammaB = (float)dblSimple.Value;
                    }
                }
                CommandArg cmdArg = new CommandArg
                {
                    MbAddr = base.GetUnitAddr()
                };
                SetGamma(this.Players, ColorRGB.B, (float)dblSimple.Value, cmdArg);
            }
        }

        /// <summary>
        /// Checks run in order: busy, empty path, missing file, the user's confirmation, then
        /// parsing. Only a parsed table is sent, and it is not stored on the players' Data.
        /// </summary>
        private void btnGammaFileSet_Click(object sender, EventArgs e)
        {
            if (IsBusy) { ShowBusyMsgBox(); return; }
            if (string.IsNullOrEmpty(this.txtGammaFile.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "gammafilenotnull"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!System.IO.File.Exists(this.txtGammaFile.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "gammafilenotexist"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // FormatWith puts the path in place of {0}; with YesNo buttons, any answer but No
            // continues.
            DialogResult d = DevComponents.DotNetBar.MessageBoxEx.Show(this, "确定要下载文件:\r\n{0}吗?".FormatWith(this.txtGammaFile.Text), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (d == System.Windows.Forms.DialogResult.No) return;
            byte[] b = null;
            // The extension is lowercased before comparing, so "A.T71TXT" is read as text; an
            // extension other than these two leaves b null.
            if (System.IO.Path.GetExtension(this.txtGammaFile.Text).ToLower() == ".t71txt")
            {
                b = this.txtGammaFile.Text.ReadTxtGammaFile();
            }
            else if (System.IO.Path.GetExtension(this.txtGammaFile.Text).ToLower() == ".t71gamma")
            {
                b = this.txtGammaFile.Text.ReadBinaryGammaFile();
            }
            // The same message covers a reader that returns null and an extension neither reader
            // handles.
            if (b == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "gammaformaterror"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            CommandArg cmdArg = new CommandArg
            {
                MbAddr = base.GetUnitAddr()
            };
            // The same radio order as btnSimpleSet_Click chooses between sending the table to all
            // three channels and sending it to one.
            if (this.rbGammaAll.Checked)
            {
                SetGammaEx(this.Players, b, b, b, cmdArg);
            }
            else if (this.rbR.Checked)
            {
                SetGammaEx(this.Players, ColorRGB.R, b, cmdArg);
            }
            else if (this.rbG.Checked)
            {
                SetGammaEx(this.Players, ColorRGB.G, b, cmdArg);
            }
            else if (this.rbB.Checked)
            {
                SetGammaEx(this.Players, ColorRGB.B, b, cmdArg);
            }
        }

        /// <summary>
        /// Replaces five designer texts with strings looked up by the control's Name and a key; the
        /// tag panel and its buttons keep their designer texts.
        /// </summary>
        private void TW_Gamma_0_Load(object sender, EventArgs e)
        {
            this.rbGammaAll.Text = MultiLanguage.GetNames(this.Name, "rbGammaAll");
            this.labelX4.Text = MultiLanguage.GetNames(this.Name, "labelX4");
            this.labelX3.Text = MultiLanguage.GetNames(this.Name, "labelX3");
            this.btnSimpleSet.Text = MultiLanguage.GetNames(this.Name, "btnSimpleSet");
            this.btnGammaFileSet.Text = MultiLanguage.GetNames(this.Name, "btnGammaFileSet");
            // With no players, dblSimple keeps its designer default of 2.4; otherwise it shows the
            // first player's GammaRGB.
            if (this.Players != null && this.Players.Count > 0)
            {
                this.dblSimple.Value = this.Players[0].Data.GammaRGB;
            }
            // The limits come from Global.xml under the control's Path and bound what dblSimple
            // accepts; dblGammaTag gets no limits here.
            string s = this.Path + "/Data/Global.xml";
            ValueLimit limit = ValueLimtHelper.GetCustomValueLimit(s);
            this.dblSimple.MinValue = limit.Gamma.Min;
            this.dblSimple.MaxValue = limit.Gamma.Max;
        }

        /// <summary>
        /// Unlike the gamma senders, the first callback shows a sending state at 50 for each
        /// device, and a failure while reading a reply is shown in a message box.
        /// </summary>
        private void SetGammaTag(IList<PlayerBase> players, byte tag, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            int count = players.Count(p => p.IsUsed);
            pCommand.SetGAMMATagCommand((ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    OperationResult result = arg.Data as OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    // Runs under the same lock as the completion handler, so the 50 update and the
                    // final update for different devices cannot interleave.
                    SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            }, (ThreadEventArgs arg) =>
            {
                lock (this)
                {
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
                        // Decremented in both the try and the catch, so each reply is counted
                        // exactly once whether or not it could be read.
                        if (--count <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--count <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, tag, cmdArg);
        }

        /// <summary>
        /// Tag replies still awaited over all the reads in flight, as btnReadGammaTag_Click issues
        /// one read per device.
        /// </summary>
        private int tagReads;

        private void ReadGammaTag(IList<PlayerBase> players, CommandArg cmdArg)
        {
            // Only the used players are sent to, and each of them completes once; counted before
            // busy is set, so a reply to an earlier read cannot clear it for this one.
            lock (this) tagReads += players.Count(p => p.IsUsed);
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // The sending stage and the completion stage are handled as in SetGammaTag, but the
            // counter is the shared field, so replies from all reads in flight draw on one total.
            pCommand.GetGAMMATagCommand((ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    OperationResult result = arg.Data as OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            }, (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    try
                    {
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        // The tag is read from the first byte of AppendData1 and divided by 10,
                        // the inverse of the scaling used when setting it: a byte of 24 shows as
                        // 2.4. It is read only after a successful status, so a failed read marks
                        // the device failed.
                        if (result.Status)
                        {
                            this.dblGammaTag.Value = double.Parse((result.AppendData1 as byte[])[0].ToString(), System.Globalization.CultureInfo.InvariantCulture) / 10;
                            SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        // Each successful reply overwrites dblGammaTag, so with several devices
                        // the box ends on the last reply handled.
                        if (--tagReads <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--tagReads <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, cmdArg);
        }


        /// <summary>
        /// The tag is stored as the entered value times ten, truncated to a byte: 2.5 gives 25 and
        /// 2.57 gives 25.7, which becomes 25. ReadGammaTag divides by ten again to show it.
        /// </summary>
        private void btnSetGammaTag_Click(object sender, EventArgs e)
        {
            if (IsBusy) { ShowBusyMsgBox(); return; }
            foreach (PlayerBase p in this.Players)
            {
                p.Data.GammaTag = (byte)(this.dblGammaTag.Value * 10);
                (p as PlayerTW54).Data.GammaTag = (byte)(this.dblGammaTag.Value * 10);
            }
            // A fixed ModuleAddr is used here instead of GetUnitAddr.
            CommandArg cmdArg = new CommandArg
            {
                ModuleAddr = 0x0101
            };
            // Only the first device's tag is sent, but it equals every device's tag because the
            // loop above writes the same value to each. With an empty device list nothing is sent.
            if (this.Players.Count == 0) return;
            SetGammaTag(this.Players, (this.Players[0] as PlayerTW54).Data.GammaTag, cmdArg);
        }

        /// <summary>
        /// Checks busy once and then calls ReadGammaTag once per player, each time with the whole
        /// list. tagReads therefore grows by the used count on each pass, so with two used devices
        /// four replies are awaited.
        /// </summary>
        private void btnReadGammaTag_Click(object sender, EventArgs e)
        {
            if (IsBusy) { ShowBusyMsgBox(); return; }
            foreach (PlayerBase p in this.Players)
            {
                CommandArg cmdArg = new CommandArg
                {
                    ModuleAddr = 0x0101
                };
                // A fresh CommandArg is built for each call.
                ReadGammaTag(this.Players, cmdArg);
            }
        }
    }
}
