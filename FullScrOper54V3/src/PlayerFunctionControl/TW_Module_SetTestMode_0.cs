/*
 * Lets the user pick a signal mode (fixture/external or video/internal) and a test colour (black,
 * red, green, blue or white, valued 0–4) and sends the pair to the connected players. On load both
 * combo boxes are bound to text/value lists and preset from the first player's stored data. The
 * set button stores the choices in the first player's sub-players and passes them, with the unit
 * address from GetUnitAddr, to SetTestColor, which sends them through pCommand. Each send path
 * marks the control busy, reports per-player progress through two callbacks, and clears the busy
 * flag once the last used player has completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanguageLib;
using CustomizeExtention;
using PluginLib;
using TVComm.Tools;
using TVComm;
namespace FullScrOper_54_V3.PlayerFunctionControl {
    /// <summary>
    /// A Windows Forms control on ControlBase, whose Players, pCommand, IsBusy and progress helpers
    /// the methods below rely on.
    /// </summary>
    public class TW_Module_SetTestMode_0:ControlBase {
        private int aa;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVideoMode;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX btnSetTsetColor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbWorkColor;
        /// <summary>
        /// Holds designer-created components; Dispose releases them when this is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TW_Module_SetTestMode_0() {
            InitializeComponent();
        }
        /// <summary>
        /// Binds each combo box to a text/value list, so SelectedValue returns the chosen entry's
        /// int Value rather than its text; choosing green, for example, gives 2.
        /// </summary>
        private void TW_Cordination_0_Load(object sender, EventArgs e) {

            List<ComboxList> source;


            source = new List<ComboxList>() { 
                new ComboxList(){ Text="工装模式" , Value=(int)TestSignalMode.External},
                new ComboxList(){ Text="视频模式" , Value= (int)TestSignalMode.Internal},
            };
            cbVideoMode.DisplayMember = "Text";
            cbVideoMode.ValueMember = "Value";
            cbVideoMode.DataSource = source;

            source = new List<ComboxList>() { 
                new ComboxList(){ Text= "黑屏" , Value= 0},
                new ComboxList(){ Text= "红" , Value= 1},
                new ComboxList(){ Text= "绿" , Value= 2},
                new ComboxList(){ Text= "蓝" , Value= 3},
                new ComboxList(){ Text= "白" , Value= 4}
            };
            cbWorkColor.DisplayMember = "Text";
            cbWorkColor.ValueMember = "Value";
            cbWorkColor.DataSource = source;


            // Presets both selections from the first player's stored mode and colour; with no
            // players, nothing is taken from stored data.
            if (Players != null && Players.Count > 0) {
                cbVideoMode.SelectedValue = (Players[0] as PlayerTW54).Data.VideoMode;
                cbWorkColor.SelectedValue = (Players[0] as PlayerTW54).Data.TestColor;
            }
        }
        #region 设置黑屏/测试颜色
        //设置测试颜色
        private void Front_SetRunTestLine(Byte mode, Byte color, CommandArg cmdArg) {
            // IsBusy is set before anything is sent, so a second click is turned away by the busy
            // check until the last completion callback clears it.
            this.IsBusy = true;
            this.ResetStatusControl();
            // pCommand sends to whatever player list it holds, so it is set to the control's
            // current players before every send.
            pCommand.Players = base.Players;
            // Only the used players are sent to, and each of them completes once.
            int playCount = this.Players.Count(p => p.IsUsed);
            //发送指令前参数设置
            pCommand.SetDisplayModeCommand(
            (ThreadEventArgs arg) => { //正在执行
                // The callbacks take a lock on the control so that progress updates and the shared
                // playCount countdown from different players do not interleave.
                lock (this) {
                    OperationResult result = arg.Data as OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }

            }, (ThreadEventArgs arg) => {
                lock (this) {
                    try {
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status == true) {
                            base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        } else {
                            base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        // Example: with three used players playCount starts at 3, and the third
                        // completion brings it to 0, which clears IsBusy.
                        if (--playCount <= 0)
                            this.IsBusy = false;
                    } catch (Exception ex) {
                        // An exception while reporting still counts this player as finished, so a
                        // failed status update cannot keep the control busy.
                        if (--playCount <= 0)
                            this.IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            },
            mode,
            color,
            cmdArg
            );
        }

        /// <summary>
        /// Records the selected mode on the first player, then sends the mode and colour as bytes
        /// through Front_SetRunTestLine.
        /// </summary>
        private void btnVideoMode_Click(object sender, EventArgs e) {

            if (IsBusy) {
                ShowBusyMsgBox();
                return;
            }

            // The mode is unboxed from SelectedValue and later narrowed to a byte along with the
            // colour (0–4).
            int mode = (int)cbVideoMode.SelectedValue;
            if (Players != null && Players.Count > 0) {
                Players[0].Data.VideoMode = cbVideoMode.SelectedValue.ToString().ToInt32();
            }


            CommandArg cmdArg = new CommandArg();
            // The command is addressed to the unit that GetUnitAddr returns.
            cmdArg.MbAddr = GetUnitAddr();
            int color = (int)cbWorkColor.SelectedValue;
            Front_SetRunTestLine((byte)mode, (byte)color, cmdArg);

        }

        #region 设置测试颜色
        /// <summary>
        /// Uses the same busy flag, progress reporting and countdown as Front_SetRunTestLine, but
        /// sends the mode and value as ints through ModuleSetTestModeCommand.
        /// </summary>
        private void SetTestColor(int mode, int val, CommandArg cmdArg) {

            this.IsBusy = true;
            this.ResetStatusControl();
            pCommand.Players = base.Players;
            // Only the used players are sent to, and each of them completes once.
            int playCount = this.Players.Count(p => p.IsUsed);
            //发送指令前参数设置
            pCommand.ModuleSetTestModeCommand(
             (ThreadEventArgs arg) => { //正在执行
                 lock (this) {
                     OperationResult result = arg.Data as OperationResult;
                     PlayerBase player = result.AppendData as PlayerBase;
                     base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                 }

             }, (ThreadEventArgs arg) => {
                 lock (this) {
                     try {
                         OperationResult result = arg.Data as OperationResult;
                         PlayerBase player = result.AppendData as PlayerBase;
                         if (result.Status == true) {

                             base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100, true);

                         } else {
                             base.SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                         }
                         if (--playCount <= 0)
                             this.IsBusy = false;
                     } catch (Exception ex) {
                         if (--playCount <= 0)
                             this.IsBusy = false;
                         MessageBox.Show("error:" + ex.Message);
                     }
                 }
             },
                mode,
                val,
                 cmdArg);
        }

        /// <summary>
        /// Handler for the set button: it refuses while a send is running, stores the choices on
        /// the sub-players, then sends them.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e) {
            if (IsBusy) {
                ShowBusyMsgBox();
                return;
            }

            // SelectedValue holds one of the lists' int values, as the unit's stored data does.
            int color = (int)cbWorkColor.SelectedValue;

            if (Players != null && Players.Count > 0) {

                PlayerTW54 player = Players[0] as PlayerTW54;

                // Copies the selections into every sub-player of the first player, so each one's
                // stored mode and colour match the values being sent.
                foreach (PlayerTW54 p in player.SubPlayerData) {
                    p.Data.VideoMode = (int)cbVideoMode.SelectedValue;
                    p.Data.TestColor = (int)cbWorkColor.SelectedValue;
                    p.Data.VideoMode = (int)cbVideoMode.SelectedValue;
                    p.Data.TestColor = (int)cbWorkColor.SelectedValue;

                }

            }
            CommandArg cmdArg = new CommandArg();
            cmdArg.MbAddr = GetUnitAddr();
            // The mode and colour are read again from the combo boxes, so they are the same values
            // stored above.
            SetTestColor((int)cbVideoMode.SelectedValue, (int)cbWorkColor.SelectedValue, cmdArg);


        }

        #endregion
        #endregion
        /// <summary>
        /// Releases the designer components before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, hooks the set button's Click to buttonX1_Click, and hooks the
        /// control's Load to TW_Cordination_0_Load, which fills the combo boxes.
        /// </summary>
        private void InitializeComponent() {
            this.cbVideoMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnSetTsetColor = new DevComponents.DotNetBar.ButtonX();
            this.cbWorkColor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // cbVideoMode
            // 
            this.cbVideoMode.DisplayMember = "Text";
            this.cbVideoMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVideoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoMode.FormattingEnabled = true;
            this.cbVideoMode.ItemHeight = 15;
            this.cbVideoMode.Location = new System.Drawing.Point(97, 12);
            this.cbVideoMode.Name = "cbVideoMode";
            this.cbVideoMode.Size = new System.Drawing.Size(380, 21);
            this.cbVideoMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cbVideoMode.TabIndex = 10002;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(4, 12);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(87, 23);
            this.labelX2.TabIndex = 10005;
            this.labelX2.Text = "工作模式切换 ";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(4, 41);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(87, 23);
            this.labelX3.TabIndex = 10008;
            this.labelX3.Text = "工装颜色设置";
            // 
            // btnSetTsetColor
            // 
            this.btnSetTsetColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetTsetColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetTsetColor.Location = new System.Drawing.Point(430, 68);
            this.btnSetTsetColor.Name = "btnSetTsetColor";
            this.btnSetTsetColor.Size = new System.Drawing.Size(47, 23);
            this.btnSetTsetColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnSetTsetColor.TabIndex = 10007;
            this.btnSetTsetColor.Text = "设置";
            this.btnSetTsetColor.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // cbWorkColor
            // 
            this.cbWorkColor.DisplayMember = "Text";
            this.cbWorkColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWorkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorkColor.FormattingEnabled = true;
            this.cbWorkColor.ItemHeight = 15;
            this.cbWorkColor.Location = new System.Drawing.Point(97, 41);
            this.cbWorkColor.Name = "cbWorkColor";
            this.cbWorkColor.Size = new System.Drawing.Size(380, 21);
            this.cbWorkColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cbWorkColor.TabIndex = 10006;
            // 
            // TW_Module_SetTestMode_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnSetTsetColor);
            this.Controls.Add(this.cbWorkColor);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cbVideoMode);
            this.Name = "TW_Module_SetTestMode_0";
            this.Load += new System.EventHandler(this.TW_Cordination_0_Load);
            this.ResumeLayout(false);

        }

       
    }
}
