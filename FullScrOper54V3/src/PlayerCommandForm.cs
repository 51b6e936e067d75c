/*
 * Hosts a command screen with a function tree on the left and a panel on the right. Picking a tree
 * node creates the matching ControlBase user control by reflection and hands it delegates back
 * into this form for progress, busy state, the chosen output, the unit address and the CT bounds.
 * Load fills the tree from the function list for the engineer or operator level and sets up the
 * output combo. Each node selection then rebuilds the combo items and the layout for that
 * function. The hosted control sets isBusy through FunctionIsBusy, and while it is set, switching
 * functions and closing the form are both refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PluginLib;
using CommonLib;
using FullScrOper_54_V3.PlayerFunctionControl;
using LanguageLib;
using System.IO;
using DevComponents.AdvTree;
using System.IO.Ports;
using System.Data.SQLite;
using DevComponents.Editors;
using DevComponents.DotNetBar;

namespace FullScrOper_54_V3
{
    public partial class PlayerCommandForm : Form
    {
        /// <summary>
        /// These delegates are handed to the hosted control, and each call returns the form's
        /// current value, so the control reads live UI state rather than a copy taken when it was
        /// created.
        /// </summary>
        public delegate OutputUsedStatus OutputStatusHandler();
        public delegate int CTMaxHandler();
        public delegate int CTMinHandler();
        public delegate Point UnitAddrHandler();

        /// <summary>
        /// Both handlers are assigned in Load, not in a constructor, so they stay null until the
        /// form has loaded.
        /// </summary>
        public ProgressBarHandler progressHandler;
        public FunctionIsBusyHandler functionIsBusyHandler;

        /// <summary>
        /// Base directory: language files are read from path + "\\Language" and the function list
        /// from path + "/" + CommonUtil.PLAYER_FUNCTION.
        /// </summary>
        string path = "";
        /// <summary>
        /// Chooses the FunctionLevel in Load; only the first full constructor sets it, so the unit
        /// constructor always gets the operator level.
        /// </summary>
        bool isEnginer = false;
        string lang = MultiLanguage.ReadDefaultLanguage();
        PlayerType pType = PlayerType.Player54;
        IPlayerCommand pCommand = null;

        /// <summary>
        /// AfterNodeSelect reads players[0] without a check, so selecting a function expects a
        /// non-empty list.
        /// </summary>
        IList<PlayerBase> players = null;
        int route = 0;

        // 功能控件
        ControlBase userControl = null;

        // combox上次选择的值
        object selValue = null;

        /// <summary>
        /// Copied into each new user control when it is created, so changing it later does not
        /// reach the control already shown.
        /// </summary>
        public UnitTypeV2 UnitType;

        /// <summary>
        /// Set only by the unit constructor; its InOutput fixes the combo value and AddrX/AddrY
        /// fill the address boxes.
        /// </summary>
        UnitData uData = null;

        /// <summary>
        /// True only through the unit constructor; it locks the output combo and address boxes in
        /// Load and again after every function switch.
        /// </summary>
        bool IsUnitCommand = false;

        // CT采集最大最小值
        public int CTMin = 3200;
        /// <summary>
        /// Public so the caller can change them; GetCTMin and GetCTMax read the fields at call
        /// time, so later changes reach the hosted control.
        /// </summary>
        public int CTMax = 9300;

        /// <summary>
        /// 只有CT采集初始化与处理 才会改变进度条显示
        /// </summary>
        private void SetProgress(PlayerBase player, string text, int? percent, bool isSuccess)
        {
            // A null percent resets the bar to normal colour, zero and empty text.
            if (percent == null)
            {
                progressBarX1.ColorTable = eProgressBarItemColor.Normal;
                progressBarX1.Value = 0;
                progressBarX1.Text = "";
            }
            else
            {
                // isSuccess only picks the colour; the value and text are set the same way either
                // way.
                if (isSuccess)
                {
                    progressBarX1.ColorTable = eProgressBarItemColor.Normal;
                }
                else
                {
                    progressBarX1.ColorTable = eProgressBarItemColor.Error;
                }
                progressBarX1.Value = percent.Value;
                progressBarX1.Text = text;

                if (percent != null)
                {
                    // For example, text "Reading" with percent 40 shows "Reading  40%", with two
                    // spaces.
                    progressBarX1.Text += "  " + percent + "%";
                }
            }
        }

        /// <summary>
        /// 存储当前界面是否正在发送命令
        /// </summary>
        bool isBusy = false;

        /// <summary>
        /// Leaves players, pCommand and uData null; Load skips the player-specific layout because
        /// players is null.
        /// </summary>
        public PlayerCommandForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used for player-level commands; isEnginer picks which functions appear in the tree.
        /// </summary>
        public PlayerCommandForm(bool isEnginer, string path, PlayerType pType, IList<PlayerBase> allPlayers, IList<PlayerBase> players, IPlayerCommand pCommand, int route)
        {
            InitializeComponent();

            this.path = path;
            this.isEnginer = isEnginer;
            this.pType = pType;
            this.pCommand = pCommand;
            // The command object gets the full player list, while the form and its hosted controls
            // work on players; pCommand must not be null here.
            this.pCommand.AllPlayers = allPlayers;
            this.players = players;
            this.route = route;

            MultiLanguage.GetNames(this, lang, path + "\\Language");
        }

        /// <summary>
        /// Used for unit commands: the address boxes are pre-filled from uData and the engineer
        /// flag stays false.
        /// </summary>
        public PlayerCommandForm(string path, PlayerType pType, IList<PlayerBase> players, IPlayerCommand pCommand, int route,UnitData uData)
        {
            InitializeComponent();
            IsUnitCommand = true;
            this.intUnitX.Value = uData.AddrX;
            this.intUnitY.Value = uData.AddrY;
            this.uData = uData;
            this.path = path;
            this.pType = pType;
            this.pCommand = pCommand;
            this.players = players;
            this.route = route;

            MultiLanguage.GetNames(this, lang, path + "\\Language");
        }

        private void PlayerCommandForm_Load(object sender, EventArgs e)
        {
            // Created here so each hosted control gets the same progress delegate; SetProgress
            // runs on this form's bar.
            progressHandler = new ProgressBarHandler(SetProgress);
            functionIsBusyHandler = new FunctionIsBusyHandler(FunctionIsBusy);

            // 设置窗体文字
            if (players != null && players.Count > 0)
            {
                Text = players[0].IP;
            }

            // 设置功能菜单
            treeFunction.Nodes.Clear();

            FunctionLevel level = isEnginer ? FunctionLevel.Enginer : FunctionLevel.Operator;
            foreach (PlayerFunction function in CommonUtil.GetPlayerFunctions(path + "/" + CommonUtil.PLAYER_FUNCTION, level))
            {
                // Node text is localised; Name keeps ControlName and Tag keeps the PlayerFunction
                // that AfterNodeSelect reads.
                treeFunction.Nodes.Add(new Node(MultiLanguage.GetNames(this.Name, function.ControlName)) { Name = function.ControlName, Tag = function });
            }

            treeFunction.ExpandAll();
            progressBarX1.Text = MultiLanguage.GetNames(this.Name, "waitCommand");

            Node node = null;
            // Clears the selection so no function control is created until the user picks one.
            treeFunction.SelectedNode = node;

            // Values 0, 1 and 2 are later turned into OutputUsedStatus by GetOutputState through
            // their string form.
            IList<ComboxList> items = new List<ComboxList>();
            items = new List<ComboxList>();
            items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "allOutput"), Value = 0 });
            items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output1"), Value = 1 });
            items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output2"), Value = 2 });

            cbOutput.DisplayMember = "Text";
            cbOutput.ValueMember = "Value";
            cbOutput.DataSource = items;

            labelX3.Text = MultiLanguage.GetNames(this.Name, "labelX3");
            labelX1.Text = MultiLanguage.GetNames(this.Name, "labelX1");

            if (players != null )
            {
                // For Player54 the output and address row is hidden and the container moves up to
                // Top 3 with height 380.
                if (players[0].PlayerType == PlayerType.Player54)
                {
                    cbOutput.Visible = false;
                    labelX3.Visible = false;

                    labelX1.Visible = false;
                    labelX2.Visible = false;

                    intUnitX.Visible = false;
                    labelX4.Visible = false;
                    intUnitY.Visible = false;
                    pictureBox1.Visible = false;

                    panelControlContainer.Height = 380;
                    panelControlContainer.Left = 165;
                    panelControlContainer.Top = 3;

                    if (IsUnitCommand)
                    {
                        cbOutput.Visible = false;   //是否显示输出口设置
                        labelX3.Visible = false;    //提示输出口

                        labelX1.Visible = true;     //提示原始箱体地址
                        labelX2.Visible = true;     //提示X
                        intUnitX.Visible = true;    //箱体地址X
                        labelX4.Visible = true;     //提示Y
                        intUnitY.Visible = true;    //箱体地址Y
                        pictureBox1.Visible = false;//箱体地址提示

                        // Lays the address row out left to right with 3-pixel gaps: labelX1 at
                        // 168, width 82, puts labelX2 at 253, intUnitX at 272, labelX4 at 338,
                        // intUnitY at 357 and pictureBox1 at 423.
                        labelX1.Left = 168;
                        labelX2.Left = labelX1.Left + labelX1.Width + 3;
                        intUnitX.Left = labelX2.Left + labelX2.Width + 3;
                        labelX4.Left = intUnitX.Left + intUnitX.Width + 3;
                        intUnitY.Left = labelX4.Left + labelX4.Width + 3;
                        pictureBox1.Left = intUnitY.Left + intUnitY.Width + 3;

                        cbOutput.SelectedValue = (int)uData.InOutput;
                        cbOutput.Enabled = false;

                        panelControlContainer.Location = new Point(165, 36);
                        panelControlContainer.Size = new Size(469, 347);
                    }
                }
            }

            // Applies to any player type: a unit command keeps the unit's output and address fixed
            // and uneditable.
            if (IsUnitCommand)
            {
                 cbOutput.SelectedValue = (int)uData.InOutput;
                
                cbOutput.Enabled = false;

                intUnitX.Enabled = intUnitY.Enabled = false;
                pictureBox1.Visible = false;
            }

            // The picture box serves only as the anchor for this localised tooltip.
            toolTip1.SetToolTip(pictureBox1, MultiLanguage.GetNames(this.Name, "unitAddrTips"));


        }

        /// <summary>
        /// 固件程序统一处理 是否在执行命令
        /// </summary>
        /// <param name="isBusy">是否在发送命令，true：正在发送命令，false：没在发送命令</param>
        private void FunctionIsBusy(bool isBusy)
        {
            // Called by the hosted control through functionIsBusyHandler; BeforeNodeSelect and
            // FormClosing read the flag.
            this.isBusy = isBusy;
        }

        /// <summary>
        /// 获取输出口状态
        /// </summary>
        public OutputUsedStatus GetOutputState()
        {
            // Requires a selected item, since ToString is called on SelectedValue;
            // cbOutput_SelectedIndexChanged checks for null before calling.
            return (OutputUsedStatus)Enum.Parse(typeof(OutputUsedStatus), cbOutput.SelectedValue.ToString());
        }

        /// <summary>
        /// 获取单元指定箱体地址
        /// </summary>
        public Point GetUnitAddr()
        {
            // Visibility of the X box picks the source: visible boxes give the typed values;
            // hidden ones fall back to the first player's address if it is a PlayerTW54, else
            // (0,0).
            if (intUnitX.Visible)
            {
                return new Point(intUnitX.Value, intUnitY.Value);
            }
            else if (players != null && players.Count > 0 && players[0] is PlayerTW54)
            {
                // With the address boxes hidden, the address comes from the first player.
                return new Point((players[0] as PlayerTW54).AddrX, (players[0] as PlayerTW54).AddrY);
            }
            else
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// 获取CT 最大最小值
        /// </summary>
        public int GetCTMin()
        {
            return CTMin;
        }

        /// <summary>
        /// Returns the current field value, so a change to CTMax made by the caller is seen on the
        /// next call.
        /// </summary>
        public int GetCTMax()
        {
            return CTMax;
        }

        private void treeFunction_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node.Tag is PlayerFunction)
            {
                PlayerFunction playerFunction = e.Node.Tag as PlayerFunction;

                // 获取指定的用户控件
                string nameSpace = playerFunction.NameSpace;
                string controlName = playerFunction.ControlName;

                // A name without an assembly is looked up in the calling assembly and mscorlib; if
                // none is found, a message is shown and the previous control stays in place.
                Type type = Type.GetType(nameSpace + "." + controlName);
                if (type == null)
                {
                    MessageBox.Show("Failed:" + nameSpace + "." + controlName);
                    return;
                }

                // 输出口控件
                if (players[0].PlayerType == PlayerType.Player54)
                {


                }
                else
                {

                    labelX3.Visible = cbOutput.Visible = playerFunction.EnableOutput;
                    labelX1.Visible = labelX2.Visible = labelX4.Visible = pictureBox1.Visible = intUnitY.Visible = intUnitX.Visible = playerFunction.EnableUnitSelect;

                }

                // 记录选择的值
                object oldValue = selValue;

                // 若功能函数不支持输出口选择，但外部参数开启输出口选项，此时下拉列表框为空，需要手动将输出口二强制放入
                if (playerFunction.EnableAllOutputSelect || !playerFunction.EnableOutput)
                {
                    IList<ComboxList> items = new List<ComboxList>();

                    items = new List<ComboxList>();
                    items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "allOutput"), Value = 0 });
                    items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output1"), Value = 1 });
                    items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output2"), Value = 2 });

                    cbOutput.DisplayMember = "Text";
                    cbOutput.ValueMember = "Value";
                    cbOutput.DataSource = items;

                    selValue = oldValue;
                }
                else
                {
                    IList<ComboxList> items = new List<ComboxList>();

                    items = new List<ComboxList>();
                    items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output1"), Value = 1 });
                    items.Add(new ComboxList { Text = MultiLanguage.GetNames(this.Name, "output2"), Value = 2 });

                    cbOutput.DisplayMember = "Text";
                    cbOutput.ValueMember = "Value";
                    cbOutput.DataSource = items;

                    selValue = oldValue;
                }

                // DataSource was just replaced, so the unit's fixed output and disabled address
                // boxes must be set again.
                if (IsUnitCommand)
                {
                    cbOutput.SelectedValue = (int)uData.InOutput;
                    cbOutput.Enabled = false;

                    intUnitX.Enabled = intUnitY.Enabled = false;
                    pictureBox1.Visible = false;
                }

                // 若当前控件支持输出口选择，默认选择第一个
                if (playerFunction.EnableOutput)
                {
                    if (selValue == null)
                    {
                        cbOutput.SelectedIndex = 0;
                    }
                    else
                    {
                        cbOutput.SelectedValue = selValue;
                    }
                }
                else
                {
                    cbOutput.SelectedIndex = 0;
                }

                // Catches a restored value missing from the new list, e.g. a previous 0 when only
                // 1 and 2 are offered, and falls back to the first item.
                if (cbOutput.SelectedValue == null && cbOutput.Items.Count > 0)
                {
                    cbOutput.SelectedIndex = 0;
                }

                // With no output or unit row, the container starts at 3 with height 380; otherwise
                // at 36 with height 347, below the row.
                if (!playerFunction.EnableOutput && !playerFunction.EnableUnitSelect)
                {
                    panelControlContainer.Location = new Point(165, 3);
                    panelControlContainer.Size = new Size(469, 380);
                }
                else
                {
                    panelControlContainer.Location = new Point(165, 36);
                    panelControlContainer.Size = new Size(469, 347);
                }

                // The type must derive from ControlBase and have a parameterless constructor;
                // every delegate is wired before the control is shown.
                userControl = (ControlBase)Activator.CreateInstance(type);
                userControl.progressHandler = progressHandler;
                userControl.functionIsBusyHandler = new FunctionIsBusyHandler(FunctionIsBusy);
                userControl.pCommand = pCommand;
                userControl.Path = path;
                userControl.Players = players;
                userControl.route = route;
                userControl.outputUseStateHandler = new OutputStatusHandler(GetOutputState);
                userControl.unitAddrHandler = new UnitAddrHandler(GetUnitAddr);
                userControl.ctMaxHandler = new CTMaxHandler(GetCTMax);
                userControl.ctMinHandler = new CTMinHandler(GetCTMin);
                // Only one function control is hosted at a time; the previous one is removed from
                // the panel.
                panelControlContainer.Controls.Clear();
                panelControlContainer.Controls.Add(userControl);

                userControl.Dock = DockStyle.Fill;
                userControl.UnitType = UnitType;
            }
        }

        /// <summary>
        /// Cancels the tree selection while a command is running, so the running control is not
        /// replaced mid-send.
        /// </summary>
        private void treeFunction_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (isBusy)
            {
                e.Cancel = true;
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "preCommandrunningcantswitch"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Refuses to close while isBusy is set, using the same message as for function switching.
        /// </summary>
        private void PlayerCommandForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isBusy)
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "preCommandrunningcantswitch"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        private void cbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records every change, including those fired by DataSource resets, which is why
            // AfterNodeSelect saves and restores this value.
            selValue = cbOutput.SelectedValue;

            // The hosted control is told of the new output only when one exists and the value is
            // not empty.
            if (userControl != null && cbOutput.SelectedValue != null && !string.IsNullOrEmpty(cbOutput.SelectedValue.ToString()))
            {
                userControl.OutputStatusChanged(GetOutputState());
            }
        }

    }
}
