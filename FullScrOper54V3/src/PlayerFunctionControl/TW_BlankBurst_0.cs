/*
 * Provides a WinForms panel for TW54 players that sets two timing values on the unit boards: the
 * black-field time and the line-blanking time. On load it localizes its texts, shows the values
 * held by the first player, and takes input limits from Global.xml under Path. Each Set button
 * checks IsBusy and asks for confirmation. It then writes the value into every player and its
 * sub-players and sends one command through pCommand. Per-player progress and completion callbacks
 * update the status display, and a counter shared by the completion callbacks clears IsBusy after
 * the last used player reports.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using TVComm.Tools;


using CommonLib;


using UnitInfo;

using PluginLib;





namespace FullScrOper_54_V3.PlayerFunctionControl
{
    /// <summary>
    /// Players, Path, pCommand, IsBusy and the status helpers are not declared here, so they come
    /// from ControlBase; this class adds only the two timing settings on top of them.
    /// </summary>
    public class TW_BlankBurst_0 : ControlBase//UserControl
    {

        /// <summary>
        /// The designer builds both inputs with a 1 to 4095 range and defaults of 80 and 65; the
        /// Load handler later replaces the range, and replaces the values when players exist.
        /// </summary>
        public TW_BlankBurst_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the child controls are released
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.intUnitLineBlankingTime = new DevComponents.Editors.IntegerInput();
            this.intBlankTime = new DevComponents.Editors.IntegerInput();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.btnRowXiaoYin = new DevComponents.DotNetBar.ButtonX();
            this.btnBlackChang = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitLineBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intBlankTime)).BeginInit();
            this.SuspendLayout();
            // 
            // intUnitLineBlankingTime
            // 
            // 
            // 
            // 
            this.intUnitLineBlankingTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intUnitLineBlankingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intUnitLineBlankingTime.ButtonFreeText.Checked = true;
            this.intUnitLineBlankingTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intUnitLineBlankingTime.FreeTextEntryMode = true;
            this.intUnitLineBlankingTime.Location = new System.Drawing.Point(126, 43);
            this.intUnitLineBlankingTime.MaxValue = 4095;
            this.intUnitLineBlankingTime.MinValue = 1;
            this.intUnitLineBlankingTime.Name = "intUnitLineBlankingTime";
            this.intUnitLineBlankingTime.ShowUpDown = true;
            this.intUnitLineBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.intUnitLineBlankingTime.TabIndex = 9;
            this.intUnitLineBlankingTime.Value = 65;
            // 
            // intBlankTime
            // 
            // 
            // 
            // 
            this.intBlankTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intBlankTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intBlankTime.ButtonFreeText.Checked = true;
            this.intBlankTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intBlankTime.FreeTextEntryMode = true;
            this.intBlankTime.Location = new System.Drawing.Point(126, 12);
            this.intBlankTime.MaxValue = 4095;
            this.intBlankTime.MinValue = 1;
            this.intBlankTime.Name = "intBlankTime";
            this.intBlankTime.ShowUpDown = true;
            this.intBlankTime.Size = new System.Drawing.Size(52, 21);
            this.intBlankTime.TabIndex = 10;
            this.intBlankTime.Value = 80;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(12, 44);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(68, 18);
            this.labelX6.TabIndex = 8;
            this.labelX6.Text = "行消隐时间";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(13, 13);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(56, 18);
            this.labelX5.TabIndex = 7;
            this.labelX5.Text = "黑场时间";
            // 
            // btnRowXiaoYin
            // 
            this.btnRowXiaoYin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRowXiaoYin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRowXiaoYin.Location = new System.Drawing.Point(182, 43);
            this.btnRowXiaoYin.Name = "btnRowXiaoYin";
            this.btnRowXiaoYin.Size = new System.Drawing.Size(40, 23);
            this.btnRowXiaoYin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRowXiaoYin.TabIndex = 5;
            this.btnRowXiaoYin.Text = "设置";
            this.btnRowXiaoYin.Click += new System.EventHandler(this.btnRowXiaoYin_Click);
            // 
            // btnBlackChang
            // 
            this.btnBlackChang.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBlackChang.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBlackChang.Location = new System.Drawing.Point(182, 11);
            this.btnBlackChang.Name = "btnBlackChang";
            this.btnBlackChang.Size = new System.Drawing.Size(40, 23);
            this.btnBlackChang.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBlackChang.TabIndex = 6;
            this.btnBlackChang.Text = "设置";
            this.btnBlackChang.Click += new System.EventHandler(this.btnBlackChang_Click);
            // 
            // TW_BlankBurst_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.intUnitLineBlankingTime);
            this.Controls.Add(this.intBlankTime);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.btnRowXiaoYin);
            this.Controls.Add(this.btnBlackChang);
            this.Name = "TW_BlankBurst_0";
            this.Load += new System.EventHandler(this.TW_BlankBurst_0_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intUnitLineBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intBlankTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// intBlankTime edits Data.BlackTime (black-field time), while intUnitLineBlankingTime
        /// edits Data.BlankTime (line blanking); the names cross, so check this mapping before
        /// changing either one.
        /// </summary>
        private DevComponents.Editors.IntegerInput intUnitLineBlankingTime;
        private DevComponents.Editors.IntegerInput intBlankTime;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX btnRowXiaoYin;
        private DevComponents.DotNetBar.ButtonX btnBlackChang;






        private void TW_BlankBurst_0_Load(object sender, EventArgs e)
        {
            #region 多语言化
            // Texts are looked up by the control's Name plus a key, so renaming the control or a
            // key changes what is looked up.
            labelX5.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX5");
            labelX6.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX6");

            btnBlackChang.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnBlackChang");
            btnRowXiaoYin.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnRowXiaoYin");
            btnBlackChang.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnBlackChang");
            btnRowXiaoYin.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnRowXiaoYin");
            #endregion
            #region load
            // Only the first player's values are shown, cast to PlayerTW54; the Set buttons write
            // the same value to every player.
            if (Players != null && Players.Count > 0)
            {
                intBlankTime.Value = (Players[0] as PlayerTW54).Data.BlackTime;
                intUnitLineBlankingTime.Value = (Players[0] as PlayerTW54).Data.BlankTime;
            }
            // The player values above are assigned while the designer's 1 to 4095 range is still
            // in force; the limits from Global.xml replace that range afterwards, whether or not
            // any player was loaded.
            string path = Path + "/Data/Global.xml";
            ValueLimit limit = ValueLimtHelper.GetCustomValueLimit(path);
            intBlankTime.MinValue = limit.BlackScence.Min;
            intBlankTime.MaxValue = limit.BlackScence.Max;
            intUnitLineBlankingTime.MinValue = limit.LineErase.Min;
            intUnitLineBlankingTime.MaxValue = limit.LineErase.Max;
            #endregion
        }


        /// <summary>
        /// 设置单元板的黑场时间
        /// </summary>
        /// <param name="val"></param>
        private void TV_SetUnitBlackBurstTime(ushort val, CommandArg cmdArg)
        {
            // IsBusy blocks both buttons until the last completion callback clears it, so only one
            // command is sent at a time.
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = Players.Count(p => p.IsUsed);

            // The first callback shows 50 percent when a player's command is sent; the second
            // shows 100 percent with success or failure. Both take lock(this), so playerCount and
            // the status updates are handled one callback at a time.
            pCommand.ModuleSetUnitBlackBurstTimeCommand(
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    
                        OperationResult opRes = arg.Data as OperationResult;
                        PlayerBase player = opRes.AppendData as PlayerBase;
                        // 显示命令执行进度
                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }

            },

            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                // 完成回掉函数
                try
                {
                    OperationResult opRes = arg.Data as OperationResult;
                    PlayerBase player = opRes.AppendData as PlayerBase;
                    if (opRes.Status )
                    {
                            // 显示命令执行进度
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                    }
                    else
                    {
                        // 显示命令执行失败
                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                    }
                    // IsBusy is cleared only when the last player has completed.
                    if (--playerCount <= 0)
                        IsBusy = false;
                }
                catch (System.Exception exp)
                {
                    // An exception here (for example, a null result or player) is reported in a
                    // box; the player is still counted.
                    if (--playerCount <= 0)
                        IsBusy = false;
                    // The box is shown while the lock is held, so callbacks waiting on the lock
                    // from another thread stay blocked until it is closed.
                    MessageBox.Show("error:" + exp.Message);
                }
                }
            },val,cmdArg);


        }



        /// <summary>
        /// 黑场时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBlackChang_Click(object sender, EventArgs e)
        {
            // A click while a command is running only shows the busy box; no player value is
            // changed.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            
            DialogResult dlgRes = DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "blanktimewaring"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            // Declining leaves every player unchanged and sends nothing.
            if (dlgRes == DialogResult.No)
                return;
            // Values are written into the players' data before the command is sent, so they stay
            // changed even if the command then fails. Each item is cast to PlayerTW54, and each
            // entry in its SubPlayerData gets the same value.
            foreach (var item in Players)
            {
                item.Data.BlackTime = intBlankTime.Value;
                PlayerTW54 player = item as PlayerTW54;
                player.Data.BlackTime = intBlankTime.Value;
                player.Data.BlackTime = intBlankTime.Value;
                foreach (PlayerTW54 subPlayer in player.SubPlayerData)
                {
                    subPlayer.Data.BlackTime = intBlankTime.Value;
                    subPlayer.Data.BlackTime = intBlankTime.Value;
                }

            }
            // The address from GetUnitAddr travels with the value in the CommandArg.
            CommandArg cmdArg = new CommandArg()
            {
                MbAddr = GetUnitAddr()
            };
            // The cast keeps the low 16 bits: 80 stays 80, and anything within 4095 fits, but a
            // configured maximum above 65535 would wrap.
            TV_SetUnitBlackBurstTime((ushort)intBlankTime.Value, cmdArg);
        }

        /// <summary>
        /// 设置单元板行消隐时间
        /// </summary>
        /// <param name="val"></param>
        private void TV_SetUnitLineBlankingTime(ushort val, CommandArg cmdArg)
        {
            // This follows the same flow as TV_SetUnitBlackBurstTime but sends the line-blanking
            // command; setting IsBusy here also blocks the black-field button.
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = Players.Count(p => p.IsUsed);

            pCommand.ModuleSetUnitLineBlankingTimeCommand(
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                        
                        OperationResult opRes = arg.Data as OperationResult;
                        PlayerBase player = opRes.AppendData as PlayerBase;
                        // 显示命令执行进度
                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }

            },

            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                // 完成回掉函数
                try
                {
                    OperationResult opRes = arg.Data as OperationResult;
                    PlayerBase player = opRes.AppendData as PlayerBase;
                    if (opRes.Status)
                    {
                            // 显示命令执行进度
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                    }
                    else
                    {
                        // 显示命令执行失败
                        SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                    }
                    // For example, with three used players the completions take playerCount from 3
                    // to 2, 1 and 0, and IsBusy falls only on the third; the <= test also clears
                    // it if more completions arrive than were counted.
                    if (--playerCount <= 0)
                        IsBusy = false;
                }
                catch (System.Exception exp)
                {
                    // The decrement comes before the message box, so a throwing callback is still
                    // counted and cannot leave IsBusy set.
                    if (--playerCount <= 0)
                        IsBusy = false;
                     MessageBox.Show("error:" + exp.Message);
                }
                }
            }, val, cmdArg);


        }



        /// <summary>
        /// 行消隐时间确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRowXiaoYin_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            // This confirmation uses the same blanktimewaring text as the black-field button.
            DialogResult dlgRes = DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "blanktimewaring"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dlgRes == DialogResult.No)
                return;
            foreach (var item in Players)
            {
                // BlankTime, not BlackTime, is written here, for each player and then for each of
                // its sub-players.
                item.Data.BlankTime = intUnitLineBlankingTime.Value;

                PlayerTW54 player = item as PlayerTW54;

                player.Data.BlankTime = intUnitLineBlankingTime.Value;
                player.Data.BlankTime = intUnitLineBlankingTime.Value;
                foreach (PlayerTW54 subPlayer in player.SubPlayerData)
                {
                    subPlayer.Data.BlankTime = intUnitLineBlankingTime.Value;
                    subPlayer.Data.BlankTime = intUnitLineBlankingTime.Value;
                }
            }
            CommandArg cmdArg = new CommandArg()
            {
                MbAddr = GetUnitAddr()
            };
            // The same 16-bit cast applies: 65 stays 65, and a configured maximum above 65535
            // would wrap.
            TV_SetUnitLineBlankingTime((ushort)intUnitLineBlankingTime.Value, cmdArg);
        }

    }
}
