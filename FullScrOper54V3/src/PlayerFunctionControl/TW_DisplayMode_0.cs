/*
 * Lets the operator choose between normal display and a test mode with a test colour, and sends
 * both to the players as one command. Load fills the two lists with localised text and preselects
 * them from the first player's saved data. The set button writes the choices back there, builds a
 * CommandArg with the unit address and calls Front_SetRunTestLine. That method and
 * Front_SetTestColor follow one pattern: set IsBusy, reset the status display, give pCommand a
 * send callback and a completion callback, and count completions down so IsBusy clears after the
 * last device reports. The colour list is enabled only while a test mode is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanguageLib;
using TVComm;
using TVComm.Tools;
using CustomizeExtention;

using DevComponents.DotNetBar;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    /// <summary>
    /// Players, pCommand, IsBusy, SetPrograss, ResetStatusControl, ShowBusyMsgBox and GetUnitAddr
    /// are not declared in this class and come from ControlBase; every device command here goes
    /// through pCommand.
    /// </summary>
    public class TW_DisplayMode_0 : ControlBase
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        #region 构造函数

        public TW_DisplayMode_0()
        {
            // Creates the lists, labels and button and wires Load, so it must run before Load
            // touches any of them.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Localised texts are looked up by this.Name, which InitializeComponent sets to
        /// TW_DisplayMode_0, so the keys belong to that section.
        /// </summary>
        private void TW_Cordination_0_Load(object sender, EventArgs e)
        {
            // The mode Values are the ints 0 and 1, and the click handler unboxes SelectedValue as
            // int, so they must stay ints.
            List<PluginLib.ComboxList> containerlist = new List<PluginLib.ComboxList>();
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "playerV"), Value = 0 }); //正常显示
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "playetestmode"), Value = 1 }); //测试模式
            cbVideoMode.DisplayMember = "Text";
            cbVideoMode.ValueMember = "Value";
            // Binding selects the first item and raises SelectedIndexChanged, so the colour list
            // starts disabled under normal display.
            cbVideoMode.DataSource = containerlist;

            // A new list is created so each combo box gets its own data source. Reusing the same
            // list would bind both boxes to the same items.
            containerlist = new List<PluginLib.ComboxList>();
            // Colour values start at 1 and run to 5. These numbers are what gets sent as the
            // colour byte.
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "dispRed"), Value = 1 }); //红
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "dispGreen"), Value = 2 }); //绿
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "dispBlue"), Value = 3 }); //蓝
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "dispWhite"), Value = 4 }); //白
            containerlist.Add(new PluginLib.ComboxList() { Text = MultiLanguage.GetNames(this.Name, "dispBlack"), Value = 5 }); //黑
            cbWorkColor.DisplayMember = "Text";
            cbWorkColor.ValueMember = "Value";
            cbWorkColor.DataSource = containerlist;

            labelX2.Text = MultiLanguage.GetNames(this.Name, "labelX2");
            labelX3.Text = MultiLanguage.GetNames(this.Name, "labelX3");
           

            btnVideoMode.Text = MultiLanguage.GetNames(this.Name, "btnVideoMode");

            // Restores the last settings from the first player when players are present. Otherwise
            // both lists keep their first entries.
            if (this.Players != null && this.Players.Count > 0)
            {
                // The click handler stores VideoMode and TestColor as ints, so they compare equal
                // to the int Values in the lists. Restoring the mode also fires
                // SelectedIndexChanged, which sets whether the colour list is enabled.
                this.cbVideoMode.SelectedValue = Players[0].Data.VideoMode;
                this.cbWorkColor.SelectedValue = Players[0].Data.TestColor;
            }
        }
        #region 设置方法


        /// <summary>
        /// 前测试工装状态
        /// </summary>
        private void Front_SetRunTestLine(byte mode, byte color, CommandArg cmdArg)
        {
            // Set before sending, so a second click while devices are still answering only shows
            // the busy message.
            this.IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int nPlayerCount = Players.Count(p => p.IsUsed);
            // Arguments are the send callback, the completion callback, then the mode byte, the
            // colour byte and the CommandArg carrying the unit address.
            pCommand.SetDisplayModeCommand(
                delegate(ThreadEventArgs arg)
                {
                    // The send callback marks each device at 50 while its command is in progress.
                    // The completion callback then sets it to 100.
                    lock (this)
                    {
                        // AppendData carries the PlayerBase this result belongs to, which decides
                        // whose progress entry is updated.
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                    }
                },
                delegate(ThreadEventArgs arg)
                {
                    // nPlayerCount is a captured local shared by every completion callback, and
                    // the lock keeps each decrement and IsBusy change from interleaving. For
                    // example, with three used players the third completion takes it from 1 to 0
                    // and clears IsBusy.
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
                            // The busy flag is cleared when the last device has completed; the
                            // catch below counts a device too.
                            if (--nPlayerCount <= 0)
                                this.IsBusy = false;
                        }
                        catch (Exception e)
                        {
                            if (--nPlayerCount <= 0)
                                this.IsBusy = false;
                         
                            // The error text is shown in a message box. The device's progress
                            // entry is left at its previous state.
                            MessageBox.Show("error:"+e.Message);
                        }
                    }
                }, mode, color, cmdArg);
        }

        /// <summary>
        /// 前测试工装状态
        /// </summary>
        private void Front_SetTestColor(byte value, CommandArg cmdArg)
        {
            // Same flow as Front_SetRunTestLine, but only the single colour byte goes through
            // SetTestColorCommand; the callbacks behave the same way.
            this.IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int nPlayerCount = Players.Count(p => p.IsUsed);
            pCommand.SetTestColorCommand(
                delegate(ThreadEventArgs arg)
                {
                    lock (this)
                    {
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                    }
                },
                delegate(ThreadEventArgs arg)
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
                            if (--nPlayerCount <= 0)
                                this.IsBusy = false;
                        }
                        catch (Exception e)
                        {
                            if (--nPlayerCount <= 0)
                                this.IsBusy = false;

                            MessageBox.Show("error:" + e.Message);
                        }
                    }
                }, value, cmdArg);
        }
        #endregion

        //显示模式　
        private void btnVideoMode_Click(object sender, EventArgs e)
        {
            // While a command is running nothing is sent and the saved selection on the first
            // player stays unchanged.
            if (IsBusy)
                ShowBusyMsgBox();
            else
            {
                // SelectedValue is a boxed int from ComboxList.Value, so it must be unboxed to int
                // before narrowing to byte. A direct cast to byte would throw
                // InvalidCastException.
                byte mode = (byte)(int)cbVideoMode.SelectedValue;
                if (this.Players != null && this.Players.Count > 0)
                {
                    // The chosen mode and colour are stored on the first player only. Load reads
                    // them back from there to preselect both lists next time.
                    this.Players[0].Data.VideoMode = cbVideoMode.SelectedValue.ToString().ToInt32();
                    this.Players[0].Data.TestColor = cbWorkColor.SelectedValue.ToString().ToInt32();
                }            
                CommandArg cmdArg = new CommandArg();
                // GetUnitAddr is read once per click and goes to every device of this command
                // through the CommandArg.
                cmdArg.MbAddr = GetUnitAddr();
                // The colour is always sent, even in normal display mode where its list is
                // disabled. The device receives whatever colour was last selected.
                byte bColor = (byte)(int)cbWorkColor.SelectedValue;
                // For example, Test mode with White selected sends mode 1 and colour 4. Normal
                // display with Red last chosen sends mode 0 and colour 1.
                Front_SetRunTestLine(mode, bColor, cmdArg);
            }
        }


        

        private void buttonX1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires on user changes and also when Load binds the list or restores the saved mode.
        /// </summary>
        private void cbVideoMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is normal display, where a test colour has no use, so the colour list is
            // disabled. Any other index enables it.
            if (cbVideoMode.SelectedIndex == 0)
            {
                cbWorkColor.Enabled = false;
            }

            else
            {
                cbWorkColor.Enabled = true;
            }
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
            this.btnVideoMode = new DevComponents.DotNetBar.ButtonX();
            this.cbVideoMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbWorkColor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // btnVideoMode
            // 
            this.btnVideoMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVideoMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVideoMode.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnVideoMode.Location = new System.Drawing.Point(431, 66);
            this.btnVideoMode.Name = "btnVideoMode";
            this.btnVideoMode.Size = new System.Drawing.Size(47, 23);
            this.btnVideoMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnVideoMode.TabIndex = 10003;
            this.btnVideoMode.Text = "设置";
            this.btnVideoMode.Click += new System.EventHandler(this.btnVideoMode_Click);
            // 
            // cbVideoMode
            // 
            this.cbVideoMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVideoMode.DisplayMember = "Text";
            this.cbVideoMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVideoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoMode.FormattingEnabled = true;
            this.cbVideoMode.ItemHeight = 15;
            this.cbVideoMode.Location = new System.Drawing.Point(97, 12);
            this.cbVideoMode.Name = "cbVideoMode";
            this.cbVideoMode.Size = new System.Drawing.Size(381, 21);
            this.cbVideoMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbVideoMode.TabIndex = 10002;
            this.cbVideoMode.SelectedIndexChanged += new System.EventHandler(this.cbVideoMode_SelectedIndexChanged);
            // 
            // labelX2
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(4, 39);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(87, 23);
            this.labelX3.TabIndex = 10008;
            this.labelX3.Text = "工装颜色设置";
            // 
            // cbWorkColor
            // 
            this.cbWorkColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWorkColor.DisplayMember = "Text";
            this.cbWorkColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWorkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorkColor.FormattingEnabled = true;
            this.cbWorkColor.ItemHeight = 15;
            this.cbWorkColor.Location = new System.Drawing.Point(97, 39);
            this.cbWorkColor.Name = "cbWorkColor";
            this.cbWorkColor.Size = new System.Drawing.Size(381, 21);
            this.cbWorkColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbWorkColor.TabIndex = 10006;
            // 
            // TW_DisplayMode_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.cbWorkColor);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnVideoMode);
            this.Controls.Add(this.cbVideoMode);
            this.Name = "TW_DisplayMode_0";
            this.Load += new System.EventHandler(this.TW_Cordination_0_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; Load and the handlers assume the constructor has already
        /// run it.
        /// </summary>
        private ButtonX btnVideoMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVideoMode;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbWorkColor;


    }
}
