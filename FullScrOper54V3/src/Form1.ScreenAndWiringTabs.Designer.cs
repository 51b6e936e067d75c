using PluginLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Row and column inputs accept 1–100; image offsets accept 0–65535.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.ribbonBar6);
            this.panelEx3.Controls.Add(this.rbIPAutoSet);
            this.panelEx3.Controls.Add(this.rbScreenInfoSet);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(1, 1);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1022, 108);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 0;
            // 
            // ribbonBar8
            // 
            this.ribbonBar8.AutoOverflowEnabled = true;
            this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.ContainerControlProcessDialogKey = true;
            this.ribbonBar8.Controls.Add(this.btnSplit);
            this.ribbonBar8.Controls.Add(this.btnMerger);
            this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer8});
            this.ribbonBar8.Location = new System.Drawing.Point(137, 3);
            this.ribbonBar8.Name = "ribbonBar8";
            this.ribbonBar8.Size = new System.Drawing.Size(78, 105);
            this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar8.TabIndex = 4;
            this.ribbonBar8.Text = "组管理";
            // 
            // 
            // 
            this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnSplit
            // 
            this.btnSplit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSplit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSplit.Enabled = false;
            this.btnSplit.Location = new System.Drawing.Point(4, 32);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(66, 27);
            this.btnSplit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSplit.TabIndex = 2;
            this.btnSplit.Text = "拆分";
            this.btnSplit.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // btnMerger
            // 
            this.btnMerger.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMerger.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMerger.Enabled = false;
            this.btnMerger.Location = new System.Drawing.Point(4, 3);
            this.btnMerger.Name = "btnMerger";
            this.btnMerger.Size = new System.Drawing.Size(66, 27);
            this.btnMerger.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMerger.TabIndex = 1;
            this.btnMerger.Text = "合并";
            this.btnMerger.Click += new System.EventHandler(this.buttonX2_Click_1);
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            // 
            // 
            // 
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar7
            // 
            this.ribbonBar7.AutoOverflowEnabled = true;
            this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.ContainerControlProcessDialogKey = true;
            this.ribbonBar7.Controls.Add(this.btnWiringManual);
            this.ribbonBar7.Controls.Add(this.btnAutoWiring);
            this.ribbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1});
            this.ribbonBar7.Location = new System.Drawing.Point(216, 3);
            this.ribbonBar7.Name = "ribbonBar7";
            this.ribbonBar7.Size = new System.Drawing.Size(85, 105);
            this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar7.TabIndex = 3;
            this.ribbonBar7.Text = "布线";
            // 
            // 
            // 
            this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnWiringManual
            // 
            this.btnWiringManual.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWiringManual.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWiringManual.Enabled = false;
            this.btnWiringManual.Location = new System.Drawing.Point(4, 44);
            this.btnWiringManual.Name = "btnWiringManual";
            this.btnWiringManual.Size = new System.Drawing.Size(77, 39);
            this.btnWiringManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWiringManual.TabIndex = 1;
            this.btnWiringManual.Text = "手动布线";
            this.btnWiringManual.Click += new System.EventHandler(this.btnWiringManual_Click);
            // 
            // btnAutoWiring
            // 
            this.btnAutoWiring.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoWiring.AutoExpandOnClick = true;
            this.btnAutoWiring.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAutoWiring.Enabled = false;
            this.btnAutoWiring.Location = new System.Drawing.Point(4, 3);
            this.btnAutoWiring.Name = "btnAutoWiring";
            this.btnAutoWiring.Size = new System.Drawing.Size(77, 39);
            this.btnAutoWiring.SplitButton = true;
            this.btnAutoWiring.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAutoWiring.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.itemContainer9});
            this.btnAutoWiring.TabIndex = 1;
            this.btnAutoWiring.Text = "自动布线";
            this.btnAutoWiring.CheckedChanged += new System.EventHandler(this.buttonX1_CheckedChanged);
            this.btnAutoWiring.Click += new System.EventHandler(this.buttonX1_Click_1);
            this.btnAutoWiring.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX1_MouseDown);
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem1.GlobalItem = false;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.SingleLineColor = System.Drawing.Color.DarkGray;
            // 
            // itemContainer9
            // 
            // 
            // 
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnWiring1,
            this.btnWiring2});
            // 
            // 
            // 
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnWiring1
            // 
            this.btnWiring1.Image = ((System.Drawing.Image)(resources.GetObject("btnWiring1.Image")));
            this.btnWiring1.ImageFixedSize = new System.Drawing.Size(300, 150);
            this.btnWiring1.Name = "btnWiring1";
            this.btnWiring1.Text = "Stock-Line";
            this.btnWiring1.Click += new System.EventHandler(this.btnWiring1_Click);
            // 
            // btnWiring2
            // 
            this.btnWiring2.GlobalItem = false;
            this.btnWiring2.Image = ((System.Drawing.Image)(resources.GetObject("btnWiring2.Image")));
            this.btnWiring2.ImageFixedSize = new System.Drawing.Size(300, 150);
            this.btnWiring2.Name = "btnWiring2";
            this.btnWiring2.Text = "buttonItem4";
            this.btnWiring2.Click += new System.EventHandler(this.btnWiring2_Click);
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            this.ribbonBar6.Controls.Add(this.btnAutoCaculatorCoordinate);
            this.ribbonBar6.Controls.Add(this.groupPanel1);
            this.ribbonBar6.Controls.Add(this.cbUnitType);
            this.ribbonBar6.Controls.Add(this.labelX14);
            this.ribbonBar6.Controls.Add(this.cbAddrStyle);
            this.ribbonBar6.Controls.Add(this.labelX13);
            this.ribbonBar6.Controls.Add(this.btnFinishWiring);
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4});
            this.ribbonBar6.Location = new System.Drawing.Point(591, 3);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(391, 105);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar6.TabIndex = 2;
            this.ribbonBar6.Text = "布线数据处理";
            // 
            // 
            // 
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnAutoCaculatorCoordinate
            // 
            this.btnAutoCaculatorCoordinate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoCaculatorCoordinate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAutoCaculatorCoordinate.Location = new System.Drawing.Point(314, 5);
            this.btnAutoCaculatorCoordinate.Name = "btnAutoCaculatorCoordinate";
            this.btnAutoCaculatorCoordinate.Size = new System.Drawing.Size(71, 37);
            this.btnAutoCaculatorCoordinate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAutoCaculatorCoordinate.TabIndex = 13;
            this.btnAutoCaculatorCoordinate.Text = "计算坐标";
            this.btnAutoCaculatorCoordinate.Click += new System.EventHandler(this.btnAutoCaculatorCoordinate_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.intOffsetX);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.intOffsetY);
            // 
            // 
            // 
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(6, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(108, 86);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 12;
            this.groupPanel1.Text = "图像偏移";
            // 
            // itemContainer4
            // 
            // 
            // 
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.Name = "itemContainer4";
            // 
            // 
            // 
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(3, 30);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(13, 16);
            this.labelX16.TabIndex = 16;
            this.labelX16.Text = "Y";
            // 
            // intOffsetX
            // 
            // 
            // 
            // 
            this.intOffsetX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intOffsetX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intOffsetX.ButtonFreeText.Checked = true;
            this.intOffsetX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intOffsetX.FreeTextEntryMode = true;
            this.intOffsetX.Location = new System.Drawing.Point(17, 3);
            this.intOffsetX.MaxValue = 65535;
            this.intOffsetX.MinValue = 0;
            this.intOffsetX.Name = "intOffsetX";
            this.intOffsetX.ShowUpDown = true;
            this.intOffsetX.Size = new System.Drawing.Size(54, 21);
            this.intOffsetX.TabIndex = 13;
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(2, 5);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(13, 16);
            this.labelX15.TabIndex = 14;
            this.labelX15.Text = "X";
            // 
            // intOffsetY
            // 
            // 
            // 
            // 
            this.intOffsetY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intOffsetY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intOffsetY.ButtonFreeText.Checked = true;
            this.intOffsetY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intOffsetY.FreeTextEntryMode = true;
            this.intOffsetY.Location = new System.Drawing.Point(18, 28);
            this.intOffsetY.MaxValue = 65535;
            this.intOffsetY.MinValue = 0;
            this.intOffsetY.Name = "intOffsetY";
            this.intOffsetY.ShowUpDown = true;
            this.intOffsetY.Size = new System.Drawing.Size(54, 21);
            this.intOffsetY.TabIndex = 15;
            // 
            // cbUnitType
            // 
            this.cbUnitType.DisplayMember = "Text";
            this.cbUnitType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitType.FormattingEnabled = true;
            this.cbUnitType.ItemHeight = 15;
            this.cbUnitType.Location = new System.Drawing.Point(221, 33);
            this.cbUnitType.Name = "cbUnitType";
            this.cbUnitType.Size = new System.Drawing.Size(84, 21);
            this.cbUnitType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUnitType.TabIndex = 11;
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(120, 33);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(56, 18);
            this.labelX14.TabIndex = 10;
            this.labelX14.Text = "箱体类型";
            // 
            // cbAddrStyle
            // 
            this.cbAddrStyle.DisplayMember = "Text";
            this.cbAddrStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAddrStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddrStyle.FormattingEnabled = true;
            this.cbAddrStyle.ItemHeight = 15;
            this.cbAddrStyle.Location = new System.Drawing.Point(221, 7);
            this.cbAddrStyle.Name = "cbAddrStyle";
            this.cbAddrStyle.Size = new System.Drawing.Size(84, 21);
            this.cbAddrStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAddrStyle.TabIndex = 9;
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(117, 8);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(81, 18);
            this.labelX13.TabIndex = 2;
            this.labelX13.Text = "地址分配方式";
            // 
            // btnFinishWiring
            // 
            this.btnFinishWiring.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFinishWiring.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFinishWiring.Location = new System.Drawing.Point(314, 44);
            this.btnFinishWiring.Name = "btnFinishWiring";
            this.btnFinishWiring.Size = new System.Drawing.Size(71, 37);
            this.btnFinishWiring.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFinishWiring.TabIndex = 1;
            this.btnFinishWiring.Text = "发送坐标";
            this.btnFinishWiring.Click += new System.EventHandler(this.btnFinishWiring_Click);
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            this.ribbonBar4.Controls.Add(this.dblGammaTag);
            this.ribbonBar4.Controls.Add(this.btnSetGammaTag);
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
            this.ribbonBar4.Location = new System.Drawing.Point(568, 2);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(144, 104);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar4.TabIndex = 6;
            this.ribbonBar4.Text = "Gamma标记";
            // 
            // 
            // 
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.Visible = false;
            // 
            // dblGammaTag
            // 
            this.dblGammaTag.DisplayFormat = "0.0";
            // 
            // 
            // 
            this.dblGammaTag.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblGammaTag.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dblGammaTag.ButtonFreeText.Checked = true;
            this.dblGammaTag.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblGammaTag.FreeTextEntryMode = true;
            this.dblGammaTag.Increment = 0.1D;
            this.dblGammaTag.Location = new System.Drawing.Point(6, 6);
            this.dblGammaTag.Name = "dblGammaTag";
            this.dblGammaTag.ShowUpDown = true;
            this.dblGammaTag.Size = new System.Drawing.Size(80, 21);
            this.dblGammaTag.TabIndex = 10001;
            this.dblGammaTag.Value = 2.4D;
            // 
            // btnSetGammaTag
            // 
            this.btnSetGammaTag.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetGammaTag.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetGammaTag.Location = new System.Drawing.Point(89, 4);
            this.btnSetGammaTag.Name = "btnSetGammaTag";
            this.btnSetGammaTag.Size = new System.Drawing.Size(47, 23);
            this.btnSetGammaTag.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetGammaTag.TabIndex = 10000;
            this.btnSetGammaTag.Text = "设置";
            this.btnSetGammaTag.Click += new System.EventHandler(this.btnSetGammaTag_Click);
            // 
            // itemContainer5
            // 
            // 
            // 
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            // 
            // 
            // 
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Controls.Add(this.btSetCorrectionOnOff);
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbCorrectionOnOff});
            this.ribbonBar3.Location = new System.Drawing.Point(385, 2);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(183, 104);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar3.TabIndex = 5;
            this.ribbonBar3.Text = "校正开关";
            // 
            // 
            // 
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btSetCorrectionOnOff
            // 
            this.btSetCorrectionOnOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btSetCorrectionOnOff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btSetCorrectionOnOff.Location = new System.Drawing.Point(127, 3);
            this.btSetCorrectionOnOff.Name = "btSetCorrectionOnOff";
            this.btSetCorrectionOnOff.Size = new System.Drawing.Size(47, 23);
            this.btSetCorrectionOnOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btSetCorrectionOnOff.TabIndex = 10000;
            this.btSetCorrectionOnOff.Text = "设置";
            this.btSetCorrectionOnOff.Click += new System.EventHandler(this.btSetCorrectionOnOff_Click);
            // 
            // cbCorrectionOnOff
            // 
            this.cbCorrectionOnOff.ComboWidth = 120;
            this.cbCorrectionOnOff.DropDownHeight = 106;
            this.cbCorrectionOnOff.DropDownWidth = 120;
            this.cbCorrectionOnOff.ItemHeight = 16;
            this.cbCorrectionOnOff.Name = "cbCorrectionOnOff";
            // 
            // rbIPAutoSet
            // 
            this.rbIPAutoSet.AutoOverflowEnabled = true;
            this.rbIPAutoSet.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbIPAutoSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbIPAutoSet.ContainerControlProcessDialogKey = true;
            this.rbIPAutoSet.Controls.Add(this.labelX17);
            this.rbIPAutoSet.Controls.Add(this.labelX12);
            this.rbIPAutoSet.Controls.Add(this.cbIPSetWay2);
            this.rbIPAutoSet.Controls.Add(this.cbIPSetWay1);
            this.rbIPAutoSet.Controls.Add(this.btnAtuoCreateIP);
            this.rbIPAutoSet.Controls.Add(this.ipStart);
            this.rbIPAutoSet.Controls.Add(this.labelX7);
            this.rbIPAutoSet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer15});
            this.rbIPAutoSet.Location = new System.Drawing.Point(301, 3);
            this.rbIPAutoSet.Name = "rbIPAutoSet";
            this.rbIPAutoSet.Size = new System.Drawing.Size(275, 104);
            this.rbIPAutoSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbIPAutoSet.TabIndex = 1;
            this.rbIPAutoSet.Text = "IP自动配置(主)";
            // 
            // 
            // 
            this.rbIPAutoSet.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbIPAutoSet.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(3, 50);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(44, 16);
            this.labelX17.TabIndex = 13;
            this.labelX17.Text = "Direct";
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(3, 27);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(44, 18);
            this.labelX12.TabIndex = 12;
            this.labelX12.Text = "起始点";
            // 
            // cbIPSetWay2
            // 
            this.cbIPSetWay2.DisplayMember = "Text";
            this.cbIPSetWay2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbIPSetWay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPSetWay2.FormattingEnabled = true;
            this.cbIPSetWay2.ItemHeight = 15;
            this.cbIPSetWay2.Location = new System.Drawing.Point(91, 52);
            this.cbIPSetWay2.Name = "cbIPSetWay2";
            this.cbIPSetWay2.Size = new System.Drawing.Size(126, 21);
            this.cbIPSetWay2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbIPSetWay2.TabIndex = 11;
            // 
            // cbIPSetWay1
            // 
            this.cbIPSetWay1.DisplayMember = "Text";
            this.cbIPSetWay1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbIPSetWay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPSetWay1.FormattingEnabled = true;
            this.cbIPSetWay1.ItemHeight = 15;
            this.cbIPSetWay1.Location = new System.Drawing.Point(91, 27);
            this.cbIPSetWay1.Name = "cbIPSetWay1";
            this.cbIPSetWay1.Size = new System.Drawing.Size(127, 21);
            this.cbIPSetWay1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbIPSetWay1.TabIndex = 10;
            this.cbIPSetWay1.SelectedIndexChanged += new System.EventHandler(this.cbIPSetWay1_SelectedIndexChanged);
            this.cbIPSetWay1.SelectedValueChanged += new System.EventHandler(this.cbIPSetWay1_SelectedValueChanged);
            // 
            // btnAtuoCreateIP
            // 
            this.btnAtuoCreateIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAtuoCreateIP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAtuoCreateIP.Location = new System.Drawing.Point(221, 2);
            this.btnAtuoCreateIP.Name = "btnAtuoCreateIP";
            this.btnAtuoCreateIP.Size = new System.Drawing.Size(50, 23);
            this.btnAtuoCreateIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAtuoCreateIP.TabIndex = 3;
            this.btnAtuoCreateIP.Text = "设置";
            this.btnAtuoCreateIP.Click += new System.EventHandler(this.btnAtuoCreateIP_Click);
            // 
            // ipStart
            // 
            this.ipStart.AllowEmptyState = false;
            this.ipStart.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipStart.ButtonFreeText.Checked = true;
            this.ipStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipStart.ButtonFreeText.Visible = true;
            this.ipStart.FreeTextEntryMode = true;
            this.ipStart.Location = new System.Drawing.Point(91, 2);
            this.ipStart.Name = "ipStart";
            this.ipStart.Size = new System.Drawing.Size(127, 21);
            this.ipStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipStart.TabIndex = 2;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(3, 1);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(56, 18);
            this.labelX7.TabIndex = 1;
            this.labelX7.Text = "起始地址";
            // 
            // itemContainer15
            // 
            // 
            // 
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.Name = "itemContainer15";
            // 
            // 
            // 
            this.itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbScreenInfoSet
            // 
            this.rbScreenInfoSet.AutoOverflowEnabled = true;
            this.rbScreenInfoSet.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbScreenInfoSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbScreenInfoSet.ContainerControlProcessDialogKey = true;
            this.rbScreenInfoSet.Controls.Add(this.btnAllApply);
            this.rbScreenInfoSet.Controls.Add(this.labelX1);
            this.rbScreenInfoSet.Controls.Add(this.intPlayerColumn);
            this.rbScreenInfoSet.Controls.Add(this.intPlayerRow);
            this.rbScreenInfoSet.Controls.Add(this.labelX2);
            this.rbScreenInfoSet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer19});
            this.rbScreenInfoSet.Location = new System.Drawing.Point(6, 3);
            this.rbScreenInfoSet.Name = "rbScreenInfoSet";
            this.rbScreenInfoSet.Size = new System.Drawing.Size(127, 105);
            this.rbScreenInfoSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.rbScreenInfoSet.TabIndex = 2;
            this.rbScreenInfoSet.Text = "箱体信息设置";
            // 
            // 
            // 
            this.rbScreenInfoSet.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.rbScreenInfoSet.TitleStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.rbScreenInfoSet.TitleStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.rbScreenInfoSet.TitleStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.rbScreenInfoSet.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbScreenInfoSet.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnAllApply
            // 
            this.btnAllApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAllApply.Location = new System.Drawing.Point(69, 52);
            this.btnAllApply.Name = "btnAllApply";
            this.btnAllApply.Size = new System.Drawing.Size(51, 23);
            this.btnAllApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAllApply.TabIndex = 10013;
            this.btnAllApply.Text = "应用";
            this.btnAllApply.Click += new System.EventHandler(this.btnAllApply_Click);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(4, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(25, 18);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "行:";
            // 
            // intPlayerColumn
            // 
            // 
            // 
            // 
            this.intPlayerColumn.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intPlayerColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intPlayerColumn.ButtonFreeText.Checked = true;
            this.intPlayerColumn.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intPlayerColumn.FreeTextEntryMode = true;
            this.intPlayerColumn.Location = new System.Drawing.Point(71, 27);
            this.intPlayerColumn.MaxValue = 100;
            this.intPlayerColumn.MinValue = 1;
            this.intPlayerColumn.Name = "intPlayerColumn";
            this.intPlayerColumn.ShowUpDown = true;
            this.intPlayerColumn.Size = new System.Drawing.Size(49, 21);
            this.intPlayerColumn.TabIndex = 1;
            this.intPlayerColumn.Value = 5;
            // 
            // intPlayerRow
            // 
            // 
            // 
            // 
            this.intPlayerRow.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intPlayerRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intPlayerRow.ButtonFreeText.Checked = true;
            this.intPlayerRow.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intPlayerRow.FreeTextEntryMode = true;
            this.intPlayerRow.Location = new System.Drawing.Point(71, 2);
            this.intPlayerRow.MaxValue = 100;
            this.intPlayerRow.MinValue = 1;
            this.intPlayerRow.Name = "intPlayerRow";
            this.intPlayerRow.ShowUpDown = true;
            this.intPlayerRow.Size = new System.Drawing.Size(49, 21);
            this.intPlayerRow.TabIndex = 1;
            this.intPlayerRow.Value = 2;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(5, 27);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(25, 18);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "列:";
            // 
            // itemContainer19
            // 
            // 
            // 
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.Name = "itemContainer19";
            // 
            // 
            // 
            this.itemContainer19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabWiring
            // 
            this.tabWiring.AttachedControl = this.tabControlPanel9;
            this.tabWiring.Name = "tabWiring";
            this.tabWiring.Text = "箱体布线";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.panelEx5);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1024, 110);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabFunctionDebug;
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.Controls.Add(this.ribbonBar11);
            this.panelEx5.Controls.Add(this.ribbonBar10);
            this.panelEx5.Controls.Add(this.ribbonBar9);
            this.panelEx5.Controls.Add(this.ribbonBar4);
            this.panelEx5.Controls.Add(this.ribbonBar3);
            this.panelEx5.Controls.Add(this.ribVideoMode);
            this.panelEx5.Controls.Add(this.ribBlank);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(1, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1022, 108);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 0;
            // 
            // ribbonBar11
            // 
            this.ribbonBar11.AutoOverflowEnabled = true;
            this.ribbonBar11.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar11.ContainerControlProcessDialogKey = true;
            this.ribbonBar11.Controls.Add(this.btnDc);
            this.ribbonBar11.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer27,
            this.cbDc,
            this.cbRam});
            this.ribbonBar11.Location = new System.Drawing.Point(947, 5);
            this.ribbonBar11.Name = "ribbonBar11";
            this.ribbonBar11.Size = new System.Drawing.Size(152, 104);
            this.ribbonBar11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar11.TabIndex = 9;
            this.ribbonBar11.Text = "DC";
            // 
            // 
            // 
            this.ribbonBar11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar11.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer27
            // 
            // 
            // 
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbUtypeDC});
            // 
            // 
            // 
            this.itemContainer27.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbUtypeDC
            // 
            this.cbUtypeDC.DropDownHeight = 106;
            this.cbUtypeDC.ItemHeight = 16;
            this.cbUtypeDC.Name = "cbUtypeDC";
            this.cbUtypeDC.Text = "comboBoxItem17";
            // 
            // btnDc
            // 
            this.btnDc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDc.Location = new System.Drawing.Point(98, 27);
            this.btnDc.Name = "btnDc";
            this.btnDc.Size = new System.Drawing.Size(47, 23);
            this.btnDc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDc.TabIndex = 10000;
            this.btnDc.Text = "设置";
            this.btnDc.Click += new System.EventHandler(this.btnDc_Click);
            // 
            // cbDc
            // 
            this.cbDc.ComboWidth = 70;
            this.cbDc.DropDownHeight = 106;
            this.cbDc.DropDownWidth = 70;
            this.cbDc.ItemHeight = 16;
            this.cbDc.Name = "cbDc";
            // 
            // cbRam
            // 
            this.cbRam.DropDownHeight = 106;
            this.cbRam.ItemHeight = 16;
            this.cbRam.Name = "cbRam";
            this.cbRam.Visible = false;
            // 
            // ribbonBar10
            // 
            this.ribbonBar10.AutoOverflowEnabled = true;
            this.ribbonBar10.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar10.ContainerControlProcessDialogKey = true;
            this.ribbonBar10.Controls.Add(this.btnCasCadeSpeed);
            this.ribbonBar10.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbCasCadeSpeed});
            this.ribbonBar10.Location = new System.Drawing.Point(758, 3);
            this.ribbonBar10.Name = "ribbonBar10";
            this.ribbonBar10.Size = new System.Drawing.Size(183, 104);
            this.ribbonBar10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar10.TabIndex = 8;
            this.ribbonBar10.Text = "级联串口速度模式";
            // 
            // 
            // 
            this.ribbonBar10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar10.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnCasCadeSpeed
            // 
            this.btnCasCadeSpeed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCasCadeSpeed.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCasCadeSpeed.Location = new System.Drawing.Point(127, 3);
            this.btnCasCadeSpeed.Name = "btnCasCadeSpeed";
            this.btnCasCadeSpeed.Size = new System.Drawing.Size(47, 23);
            this.btnCasCadeSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCasCadeSpeed.TabIndex = 10000;
            this.btnCasCadeSpeed.Text = "设置";
            this.btnCasCadeSpeed.Click += new System.EventHandler(this.btnCasCadeSpeed_Click);
            // 
            // cbCasCadeSpeed
            // 
            this.cbCasCadeSpeed.ComboWidth = 120;
            this.cbCasCadeSpeed.DropDownHeight = 106;
            this.cbCasCadeSpeed.DropDownWidth = 120;
            this.cbCasCadeSpeed.ItemHeight = 16;
            this.cbCasCadeSpeed.Name = "cbCasCadeSpeed";
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Controls.Add(this.btnCasCadeMode);
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbCaseCadeMode});
            this.ribbonBar9.Location = new System.Drawing.Point(713, 3);
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(183, 104);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar9.TabIndex = 7;
            this.ribbonBar9.Text = "级联模式切换";
            // 
            // 
            // 
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnCasCadeMode
            // 
            this.btnCasCadeMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCasCadeMode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCasCadeMode.Location = new System.Drawing.Point(127, 3);
            this.btnCasCadeMode.Name = "btnCasCadeMode";
            this.btnCasCadeMode.Size = new System.Drawing.Size(47, 23);
            this.btnCasCadeMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCasCadeMode.TabIndex = 10000;
            this.btnCasCadeMode.Text = "设置";
            this.btnCasCadeMode.Click += new System.EventHandler(this.btnCasCadeMode_Click);
            // 
            // cbCaseCadeMode
            // 
            this.cbCaseCadeMode.ComboWidth = 120;
            this.cbCaseCadeMode.DropDownHeight = 106;
            this.cbCaseCadeMode.DropDownWidth = 120;
            this.cbCaseCadeMode.ItemHeight = 16;
            this.cbCaseCadeMode.Name = "cbCaseCadeMode";
            // 
            // ribVideoMode
            // 
            this.ribVideoMode.AutoOverflowEnabled = true;
            this.ribVideoMode.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribVideoMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribVideoMode.ContainerControlProcessDialogKey = true;
            this.ribVideoMode.Controls.Add(this.btnVideoMode);
            this.ribVideoMode.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2});
            this.ribVideoMode.Location = new System.Drawing.Point(201, 3);
            this.ribVideoMode.Name = "ribVideoMode";
            this.ribVideoMode.Size = new System.Drawing.Size(180, 104);
            this.ribVideoMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribVideoMode.TabIndex = 3;
            this.ribVideoMode.Text = "图像模式";
            // 
            // 
            // 
            this.ribVideoMode.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribVideoMode.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }
    }
}
