namespace FullScrOper_54_V3
{
    partial class OptionForm
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.timeStepMax = new DevComponents.Editors.IntegerInput();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.ewarnTMin = new DevComponents.Editors.IntegerInput();
            this.timeStepMin = new DevComponents.Editors.IntegerInput();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.ewarnTMax = new DevComponents.Editors.IntegerInput();
            this.warnMax = new DevComponents.Editors.IntegerInput();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.warnMin = new DevComponents.Editors.IntegerInput();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.linMax = new DevComponents.Editors.IntegerInput();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.linMin = new DevComponents.Editors.IntegerInput();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.blackMax = new DevComponents.Editors.IntegerInput();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.blackMin = new DevComponents.Editors.IntegerInput();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gammaMax = new DevComponents.Editors.DoubleInput();
            this.gammaMin = new DevComponents.Editors.DoubleInput();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bMax = new DevComponents.Editors.IntegerInput();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.rMin = new DevComponents.Editors.IntegerInput();
            this.bMin = new DevComponents.Editors.IntegerInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.rMax = new DevComponents.Editors.IntegerInput();
            this.gMax = new DevComponents.Editors.IntegerInput();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.gMin = new DevComponents.Editors.IntegerInput();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ctMax = new DevComponents.Editors.IntegerInput();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.ctMin = new DevComponents.Editors.IntegerInput();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lightMax = new DevComponents.Editors.IntegerInput();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.lightMin = new DevComponents.Editors.IntegerInput();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sendWaitMax = new DevComponents.Editors.IntegerInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.sendWaitMin = new DevComponents.Editors.IntegerInput();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.mulPackMax = new DevComponents.Editors.IntegerInput();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.mulPackMin = new DevComponents.Editors.IntegerInput();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.groupPlayer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.playerColMax = new DevComponents.Editors.IntegerInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.playerColMin = new DevComponents.Editors.IntegerInput();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.playerRowMax = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.playerRowMin = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewarnTMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewarnTMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnMin)).BeginInit();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackMin)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gammaMin)).BeginInit();
            this.groupPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gMin)).BeginInit();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightMin)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendWaitMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendWaitMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulPackMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulPackMin)).BeginInit();
            this.groupPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerColMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerColMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerRowMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerRowMin)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnClose);
            this.panelEx1.Controls.Add(this.btnApply);
            this.panelEx1.Controls.Add(this.btnDefault);
            this.panelEx1.Controls.Add(this.groupPanel6);
            this.panelEx1.Controls.Add(this.groupPanel5);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel4);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.groupPlayer);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(843, 252);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(752, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Location = new System.Drawing.Point(671, 222);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "应用";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefault.Location = new System.Drawing.Point(590, 222);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDefault.TabIndex = 9;
            this.btnDefault.Text = "默认值";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // groupPanel6
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.timeStepMax);
            this.groupPanel6.Controls.Add(this.labelX25);
            this.groupPanel6.Controls.Add(this.labelX26);
            this.groupPanel6.Controls.Add(this.ewarnTMin);
            this.groupPanel6.Controls.Add(this.timeStepMin);
            this.groupPanel6.Controls.Add(this.labelX27);
            this.groupPanel6.Controls.Add(this.labelX28);
            this.groupPanel6.Controls.Add(this.ewarnTMax);
            this.groupPanel6.Controls.Add(this.warnMax);
            this.groupPanel6.Controls.Add(this.labelX29);
            this.groupPanel6.Controls.Add(this.labelX30);
            this.groupPanel6.Controls.Add(this.warnMin);
            this.groupPanel6.DrawTitleBox = false;
            this.groupPanel6.Location = new System.Drawing.Point(533, 93);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(302, 123);
            this.groupPanel6.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 8;
            this.groupPanel6.Text = "报警参数";
            // 
            // timeStepMax
            // 
            this.timeStepMax.AllowEmptyState = false;
            this.timeStepMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.timeStepMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.timeStepMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.timeStepMax.Location = new System.Drawing.Point(205, 57);
            this.timeStepMax.MaxValue = 65535;
            this.timeStepMax.MinValue = 0;
            this.timeStepMax.Name = "timeStepMax";
            this.timeStepMax.ShowUpDown = true;
            this.timeStepMax.Size = new System.Drawing.Size(78, 21);
            this.timeStepMax.TabIndex = 12;
            this.timeStepMax.Value = 2;
            // 
            // labelX25
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Location = new System.Drawing.Point(3, 3);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(94, 23);
            this.labelX25.TabIndex = 0;
            this.labelX25.Text = "预警温度";
            // 
            // labelX26
            // 
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.Location = new System.Drawing.Point(187, 57);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(46, 23);
            this.labelX26.TabIndex = 11;
            this.labelX26.Text = "-";
            // 
            // ewarnTMin
            // 
            this.ewarnTMin.AllowEmptyState = false;
            this.ewarnTMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ewarnTMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ewarnTMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ewarnTMin.Location = new System.Drawing.Point(103, 3);
            this.ewarnTMin.MaxValue = 65535;
            this.ewarnTMin.MinValue = 0;
            this.ewarnTMin.Name = "ewarnTMin";
            this.ewarnTMin.ShowUpDown = true;
            this.ewarnTMin.Size = new System.Drawing.Size(78, 21);
            this.ewarnTMin.TabIndex = 2;
            // 
            // timeStepMin
            // 
            this.timeStepMin.AllowEmptyState = false;
            this.timeStepMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.timeStepMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.timeStepMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.timeStepMin.Location = new System.Drawing.Point(103, 57);
            this.timeStepMin.MaxValue = 65535;
            this.timeStepMin.MinValue = 0;
            this.timeStepMin.Name = "timeStepMin";
            this.timeStepMin.ShowUpDown = true;
            this.timeStepMin.Size = new System.Drawing.Size(78, 21);
            this.timeStepMin.TabIndex = 10;
            // 
            // labelX27
            // 
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.Location = new System.Drawing.Point(187, 3);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(12, 23);
            this.labelX27.TabIndex = 3;
            this.labelX27.Text = "-";
            // 
            // labelX28
            // 
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.Location = new System.Drawing.Point(3, 57);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(94, 23);
            this.labelX28.TabIndex = 9;
            this.labelX28.Text = "时间间隔";
            // 
            // ewarnTMax
            // 
            this.ewarnTMax.AllowEmptyState = false;
            this.ewarnTMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ewarnTMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ewarnTMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ewarnTMax.Location = new System.Drawing.Point(205, 3);
            this.ewarnTMax.MaxValue = 65535;
            this.ewarnTMax.MinValue = 0;
            this.ewarnTMax.Name = "ewarnTMax";
            this.ewarnTMax.ShowUpDown = true;
            this.ewarnTMax.Size = new System.Drawing.Size(78, 21);
            this.ewarnTMax.TabIndex = 4;
            this.ewarnTMax.Value = 2;
            // 
            // warnMax
            // 
            this.warnMax.AllowEmptyState = false;
            this.warnMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.warnMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.warnMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.warnMax.Location = new System.Drawing.Point(205, 30);
            this.warnMax.MaxValue = 65535;
            this.warnMax.MinValue = 0;
            this.warnMax.Name = "warnMax";
            this.warnMax.ShowUpDown = true;
            this.warnMax.Size = new System.Drawing.Size(78, 21);
            this.warnMax.TabIndex = 8;
            this.warnMax.Value = 2;
            // 
            // labelX29
            // 
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.Location = new System.Drawing.Point(3, 30);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(94, 23);
            this.labelX29.TabIndex = 5;
            this.labelX29.Text = "报警温度";
            // 
            // labelX30
            // 
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.Location = new System.Drawing.Point(187, 30);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(46, 23);
            this.labelX30.TabIndex = 7;
            this.labelX30.Text = "-";
            // 
            // warnMin
            // 
            this.warnMin.AllowEmptyState = false;
            this.warnMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.warnMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.warnMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.warnMin.Location = new System.Drawing.Point(103, 30);
            this.warnMin.MaxValue = 65535;
            this.warnMin.MinValue = 0;
            this.warnMin.Name = "warnMin";
            this.warnMin.ShowUpDown = true;
            this.warnMin.Size = new System.Drawing.Size(78, 21);
            this.warnMin.TabIndex = 6;
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.linMax);
            this.groupPanel5.Controls.Add(this.labelX19);
            this.groupPanel5.Controls.Add(this.linMin);
            this.groupPanel5.Controls.Add(this.labelX20);
            this.groupPanel5.Controls.Add(this.blackMax);
            this.groupPanel5.Controls.Add(this.labelX23);
            this.groupPanel5.Controls.Add(this.blackMin);
            this.groupPanel5.Controls.Add(this.labelX24);
            this.groupPanel5.DrawTitleBox = false;
            this.groupPanel5.Enabled = false;
            this.groupPanel5.Location = new System.Drawing.Point(260, 144);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(268, 72);
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 7;
            this.groupPanel5.Text = "黑场、行消隐时间";
            // 
            // linMax
            // 
            this.linMax.AllowEmptyState = false;
            this.linMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.linMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.linMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.linMax.Location = new System.Drawing.Point(184, 24);
            this.linMax.MaxValue = 65535;
            this.linMax.MinValue = 0;
            this.linMax.Name = "linMax";
            this.linMax.ShowUpDown = true;
            this.linMax.Size = new System.Drawing.Size(78, 21);
            this.linMax.TabIndex = 8;
            this.linMax.Value = 2;
            // 
            // labelX19
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(166, 24);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(46, 23);
            this.labelX19.TabIndex = 7;
            this.labelX19.Text = "-";
            // 
            // linMin
            // 
            this.linMin.AllowEmptyState = false;
            this.linMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.linMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.linMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.linMin.Location = new System.Drawing.Point(82, 24);
            this.linMin.MaxValue = 65535;
            this.linMin.MinValue = 0;
            this.linMin.Name = "linMin";
            this.linMin.ShowUpDown = true;
            this.linMin.Size = new System.Drawing.Size(78, 21);
            this.linMin.TabIndex = 6;
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(6, 24);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(70, 23);
            this.labelX20.TabIndex = 5;
            this.labelX20.Text = "行消隐";
            // 
            // blackMax
            // 
            this.blackMax.AllowEmptyState = false;
            this.blackMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.blackMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.blackMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.blackMax.Location = new System.Drawing.Point(184, 0);
            this.blackMax.MaxValue = 65535;
            this.blackMax.MinValue = 0;
            this.blackMax.Name = "blackMax";
            this.blackMax.ShowUpDown = true;
            this.blackMax.Size = new System.Drawing.Size(78, 21);
            this.blackMax.TabIndex = 4;
            this.blackMax.Value = 2;
            // 
            // labelX23
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Location = new System.Drawing.Point(166, 0);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(46, 23);
            this.labelX23.TabIndex = 3;
            this.labelX23.Text = "-";
            // 
            // blackMin
            // 
            this.blackMin.AllowEmptyState = false;
            this.blackMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.blackMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.blackMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.blackMin.Location = new System.Drawing.Point(82, 0);
            this.blackMin.MaxValue = 65535;
            this.blackMin.MinValue = 0;
            this.blackMin.Name = "blackMin";
            this.blackMin.ShowUpDown = true;
            this.blackMin.Size = new System.Drawing.Size(78, 21);
            this.blackMin.TabIndex = 2;
            // 
            // labelX24
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Location = new System.Drawing.Point(6, 0);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(70, 23);
            this.labelX24.TabIndex = 0;
            this.labelX24.Text = "黑场";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.gammaMax);
            this.groupPanel2.Controls.Add(this.gammaMin);
            this.groupPanel2.Controls.Add(this.labelX21);
            this.groupPanel2.Controls.Add(this.labelX22);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(260, 93);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(268, 47);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 6;
            this.groupPanel2.Text = "GAMMA";
            // 
            // gammaMax
            // 
            this.gammaMax.AllowEmptyState = false;
            this.gammaMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gammaMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gammaMax.ButtonFreeText.Checked = true;
            this.gammaMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.gammaMax.DisplayFormat = "0.0";
            this.gammaMax.FreeTextEntryMode = true;
            this.gammaMax.Increment = 0.1D;
            this.gammaMax.Location = new System.Drawing.Point(151, 1);
            this.gammaMax.Name = "gammaMax";
            this.gammaMax.ShowUpDown = true;
            this.gammaMax.Size = new System.Drawing.Size(77, 21);
            this.gammaMax.TabIndex = 15;
            this.gammaMax.Value = 2.4D;
            // 
            // gammaMin
            // 
            this.gammaMin.AllowEmptyState = false;
            this.gammaMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gammaMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gammaMin.ButtonFreeText.Checked = true;
            this.gammaMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.gammaMin.DisplayFormat = "0.0";
            this.gammaMin.FreeTextEntryMode = true;
            this.gammaMin.Increment = 0.1D;
            this.gammaMin.Location = new System.Drawing.Point(52, 1);
            this.gammaMin.Name = "gammaMin";
            this.gammaMin.ShowUpDown = true;
            this.gammaMin.Size = new System.Drawing.Size(77, 21);
            this.gammaMin.TabIndex = 14;
            // 
            // labelX21
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(135, 0);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(46, 23);
            this.labelX21.TabIndex = 3;
            this.labelX21.Text = "-";
            // 
            // labelX22
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(6, 0);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(39, 23);
            this.labelX22.TabIndex = 0;
            this.labelX22.Text = "Gamma";
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.bMax);
            this.groupPanel4.Controls.Add(this.labelX16);
            this.groupPanel4.Controls.Add(this.labelX17);
            this.groupPanel4.Controls.Add(this.rMin);
            this.groupPanel4.Controls.Add(this.bMin);
            this.groupPanel4.Controls.Add(this.labelX15);
            this.groupPanel4.Controls.Add(this.labelX18);
            this.groupPanel4.Controls.Add(this.rMax);
            this.groupPanel4.Controls.Add(this.gMax);
            this.groupPanel4.Controls.Add(this.labelX14);
            this.groupPanel4.Controls.Add(this.labelX13);
            this.groupPanel4.Controls.Add(this.gMin);
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(3, 93);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(251, 123);
            this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 5;
            this.groupPanel4.Text = "RGB单色";
            // 
            // bMax
            // 
            this.bMax.AllowEmptyState = false;
            this.bMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.bMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.bMax.Location = new System.Drawing.Point(166, 57);
            this.bMax.MaxValue = 65535;
            this.bMax.MinValue = 0;
            this.bMax.Name = "bMax";
            this.bMax.ShowUpDown = true;
            this.bMax.Size = new System.Drawing.Size(78, 21);
            this.bMax.TabIndex = 12;
            this.bMax.Value = 2;
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(12, 3);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(46, 23);
            this.labelX16.TabIndex = 0;
            this.labelX16.Text = "红";
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(148, 57);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(46, 23);
            this.labelX17.TabIndex = 11;
            this.labelX17.Text = "-";
            // 
            // rMin
            // 
            this.rMin.AllowEmptyState = false;
            this.rMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.rMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.rMin.Location = new System.Drawing.Point(64, 3);
            this.rMin.MaxValue = 65535;
            this.rMin.MinValue = 0;
            this.rMin.Name = "rMin";
            this.rMin.ShowUpDown = true;
            this.rMin.Size = new System.Drawing.Size(78, 21);
            this.rMin.TabIndex = 2;
            // 
            // bMin
            // 
            this.bMin.AllowEmptyState = false;
            this.bMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.bMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.bMin.Location = new System.Drawing.Point(64, 57);
            this.bMin.MaxValue = 65535;
            this.bMin.MinValue = 0;
            this.bMin.Name = "bMin";
            this.bMin.ShowUpDown = true;
            this.bMin.Size = new System.Drawing.Size(78, 21);
            this.bMin.TabIndex = 10;
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(148, 3);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(12, 23);
            this.labelX15.TabIndex = 3;
            this.labelX15.Text = "-";
            // 
            // labelX18
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(12, 57);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(46, 23);
            this.labelX18.TabIndex = 9;
            this.labelX18.Text = "蓝";
            // 
            // rMax
            // 
            this.rMax.AllowEmptyState = false;
            this.rMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.rMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.rMax.Location = new System.Drawing.Point(166, 3);
            this.rMax.MaxValue = 65535;
            this.rMax.MinValue = 0;
            this.rMax.Name = "rMax";
            this.rMax.ShowUpDown = true;
            this.rMax.Size = new System.Drawing.Size(78, 21);
            this.rMax.TabIndex = 4;
            this.rMax.Value = 2;
            // 
            // gMax
            // 
            this.gMax.AllowEmptyState = false;
            this.gMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.gMax.Location = new System.Drawing.Point(166, 30);
            this.gMax.MaxValue = 65535;
            this.gMax.MinValue = 0;
            this.gMax.Name = "gMax";
            this.gMax.ShowUpDown = true;
            this.gMax.Size = new System.Drawing.Size(78, 21);
            this.gMax.TabIndex = 8;
            this.gMax.Value = 2;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(12, 30);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(46, 23);
            this.labelX14.TabIndex = 5;
            this.labelX14.Text = "绿";
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(148, 30);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(46, 23);
            this.labelX13.TabIndex = 7;
            this.labelX13.Text = "-";
            // 
            // gMin
            // 
            this.gMin.AllowEmptyState = false;
            this.gMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.gMin.Location = new System.Drawing.Point(64, 30);
            this.gMin.MaxValue = 65535;
            this.gMin.MinValue = 0;
            this.gMin.Name = "gMin";
            this.gMin.ShowUpDown = true;
            this.gMin.Size = new System.Drawing.Size(78, 21);
            this.gMin.TabIndex = 6;
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.ctMax);
            this.groupPanel3.Controls.Add(this.labelX9);
            this.groupPanel3.Controls.Add(this.ctMin);
            this.groupPanel3.Controls.Add(this.labelX10);
            this.groupPanel3.Controls.Add(this.lightMax);
            this.groupPanel3.Controls.Add(this.labelX11);
            this.groupPanel3.Controls.Add(this.lightMin);
            this.groupPanel3.Controls.Add(this.labelX12);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(533, 3);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(302, 84);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 3;
            this.groupPanel3.Text = "亮度、色温";
            // 
            // ctMax
            // 
            this.ctMax.AllowEmptyState = false;
            this.ctMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ctMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ctMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ctMax.Location = new System.Drawing.Point(205, 30);
            this.ctMax.MaxValue = 65535;
            this.ctMax.MinValue = 0;
            this.ctMax.Name = "ctMax";
            this.ctMax.ShowUpDown = true;
            this.ctMax.Size = new System.Drawing.Size(78, 21);
            this.ctMax.TabIndex = 8;
            this.ctMax.Value = 2;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(187, 30);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(46, 23);
            this.labelX9.TabIndex = 7;
            this.labelX9.Text = "-";
            // 
            // ctMin
            // 
            this.ctMin.AllowEmptyState = false;
            this.ctMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ctMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ctMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ctMin.Location = new System.Drawing.Point(103, 30);
            this.ctMin.MaxValue = 65535;
            this.ctMin.MinValue = 0;
            this.ctMin.Name = "ctMin";
            this.ctMin.ShowUpDown = true;
            this.ctMin.Size = new System.Drawing.Size(78, 21);
            this.ctMin.TabIndex = 6;
            this.ctMin.Value = 2;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(6, 30);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(52, 23);
            this.labelX10.TabIndex = 5;
            this.labelX10.Text = "色温";
            // 
            // lightMax
            // 
            this.lightMax.AllowEmptyState = false;
            this.lightMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.lightMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lightMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.lightMax.Location = new System.Drawing.Point(205, 3);
            this.lightMax.MaxValue = 65535;
            this.lightMax.MinValue = 0;
            this.lightMax.Name = "lightMax";
            this.lightMax.ShowUpDown = true;
            this.lightMax.Size = new System.Drawing.Size(78, 21);
            this.lightMax.TabIndex = 4;
            this.lightMax.Value = 2;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(187, 3);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(46, 23);
            this.labelX11.TabIndex = 3;
            this.labelX11.Text = "-";
            // 
            // lightMin
            // 
            this.lightMin.AllowEmptyState = false;
            this.lightMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.lightMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lightMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.lightMin.Location = new System.Drawing.Point(103, 3);
            this.lightMin.MaxValue = 65535;
            this.lightMin.MinValue = 0;
            this.lightMin.Name = "lightMin";
            this.lightMin.ShowUpDown = true;
            this.lightMin.Size = new System.Drawing.Size(78, 21);
            this.lightMin.TabIndex = 2;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(6, 3);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(52, 23);
            this.labelX12.TabIndex = 0;
            this.labelX12.Text = "亮度";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.sendWaitMax);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.sendWaitMin);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.mulPackMax);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.mulPackMin);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(260, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(268, 84);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "命令等待时间";
            // 
            // sendWaitMax
            // 
            this.sendWaitMax.AllowEmptyState = false;
            this.sendWaitMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sendWaitMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sendWaitMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sendWaitMax.Location = new System.Drawing.Point(184, 30);
            this.sendWaitMax.MaxValue = 65535;
            this.sendWaitMax.MinValue = 0;
            this.sendWaitMax.Name = "sendWaitMax";
            this.sendWaitMax.ShowUpDown = true;
            this.sendWaitMax.Size = new System.Drawing.Size(78, 21);
            this.sendWaitMax.TabIndex = 8;
            this.sendWaitMax.Value = 2;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(166, 30);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(46, 23);
            this.labelX5.TabIndex = 7;
            this.labelX5.Text = "-";
            // 
            // sendWaitMin
            // 
            this.sendWaitMin.AllowEmptyState = false;
            this.sendWaitMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sendWaitMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sendWaitMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sendWaitMin.Location = new System.Drawing.Point(82, 30);
            this.sendWaitMin.MaxValue = 65535;
            this.sendWaitMin.MinValue = 0;
            this.sendWaitMin.Name = "sendWaitMin";
            this.sendWaitMin.ShowUpDown = true;
            this.sendWaitMin.Size = new System.Drawing.Size(78, 21);
            this.sendWaitMin.TabIndex = 6;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(6, 30);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(70, 23);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "发送等待";
            // 
            // mulPackMax
            // 
            this.mulPackMax.AllowEmptyState = false;
            this.mulPackMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mulPackMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mulPackMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mulPackMax.Location = new System.Drawing.Point(184, 3);
            this.mulPackMax.MaxValue = 65535;
            this.mulPackMax.MinValue = 0;
            this.mulPackMax.Name = "mulPackMax";
            this.mulPackMax.ShowUpDown = true;
            this.mulPackMax.Size = new System.Drawing.Size(78, 21);
            this.mulPackMax.TabIndex = 4;
            this.mulPackMax.Value = 2;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(166, 3);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(46, 23);
            this.labelX7.TabIndex = 3;
            this.labelX7.Text = "-";
            // 
            // mulPackMin
            // 
            this.mulPackMin.AllowEmptyState = false;
            this.mulPackMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mulPackMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mulPackMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mulPackMin.Location = new System.Drawing.Point(82, 3);
            this.mulPackMin.MaxValue = 65535;
            this.mulPackMin.MinValue = 0;
            this.mulPackMin.Name = "mulPackMin";
            this.mulPackMin.ShowUpDown = true;
            this.mulPackMin.Size = new System.Drawing.Size(78, 21);
            this.mulPackMin.TabIndex = 2;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(6, 3);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(70, 23);
            this.labelX8.TabIndex = 0;
            this.labelX8.Text = "多包命令";
            // 
            // groupPlayer
            // 
            this.groupPlayer.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPlayer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPlayer.Controls.Add(this.playerColMax);
            this.groupPlayer.Controls.Add(this.labelX3);
            this.groupPlayer.Controls.Add(this.playerColMin);
            this.groupPlayer.Controls.Add(this.labelX4);
            this.groupPlayer.Controls.Add(this.playerRowMax);
            this.groupPlayer.Controls.Add(this.labelX2);
            this.groupPlayer.Controls.Add(this.playerRowMin);
            this.groupPlayer.Controls.Add(this.labelX1);
            this.groupPlayer.DrawTitleBox = false;
            this.groupPlayer.Location = new System.Drawing.Point(3, 3);
            this.groupPlayer.Name = "groupPlayer";
            this.groupPlayer.Size = new System.Drawing.Size(251, 84);
            this.groupPlayer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPlayer.Style.BackColorGradientAngle = 90;
            this.groupPlayer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPlayer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPlayer.Style.BorderBottomWidth = 1;
            this.groupPlayer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPlayer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPlayer.Style.BorderLeftWidth = 1;
            this.groupPlayer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPlayer.Style.BorderRightWidth = 1;
            this.groupPlayer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPlayer.Style.BorderTopWidth = 1;
            this.groupPlayer.Style.CornerDiameter = 4;
            this.groupPlayer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPlayer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPlayer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPlayer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPlayer.TabIndex = 0;
            this.groupPlayer.Text = "Player行列";
            // 
            // playerColMax
            // 
            this.playerColMax.AllowEmptyState = false;
            this.playerColMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.playerColMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.playerColMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.playerColMax.Location = new System.Drawing.Point(160, 30);
            this.playerColMax.MaxValue = 65535;
            this.playerColMax.MinValue = 0;
            this.playerColMax.Name = "playerColMax";
            this.playerColMax.ShowUpDown = true;
            this.playerColMax.Size = new System.Drawing.Size(78, 21);
            this.playerColMax.TabIndex = 8;
            this.playerColMax.Value = 2;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(142, 30);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(46, 23);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "-";
            // 
            // playerColMin
            // 
            this.playerColMin.AllowEmptyState = false;
            this.playerColMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.playerColMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.playerColMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.playerColMin.Location = new System.Drawing.Point(58, 30);
            this.playerColMin.MaxValue = 65535;
            this.playerColMin.MinValue = 0;
            this.playerColMin.Name = "playerColMin";
            this.playerColMin.ShowUpDown = true;
            this.playerColMin.Size = new System.Drawing.Size(78, 21);
            this.playerColMin.TabIndex = 6;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(6, 30);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(46, 23);
            this.labelX4.TabIndex = 5;
            this.labelX4.Text = "列";
            // 
            // playerRowMax
            // 
            this.playerRowMax.AllowEmptyState = false;
            this.playerRowMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.playerRowMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.playerRowMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.playerRowMax.Location = new System.Drawing.Point(160, 3);
            this.playerRowMax.MaxValue = 65535;
            this.playerRowMax.MinValue = 0;
            this.playerRowMax.Name = "playerRowMax";
            this.playerRowMax.ShowUpDown = true;
            this.playerRowMax.Size = new System.Drawing.Size(78, 21);
            this.playerRowMax.TabIndex = 4;
            this.playerRowMax.Value = 2;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(142, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(46, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "-";
            // 
            // playerRowMin
            // 
            this.playerRowMin.AllowEmptyState = false;
            this.playerRowMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.playerRowMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.playerRowMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.playerRowMin.Location = new System.Drawing.Point(58, 3);
            this.playerRowMin.MaxValue = 65535;
            this.playerRowMin.MinValue = 0;
            this.playerRowMin.Name = "playerRowMin";
            this.playerRowMin.ShowUpDown = true;
            this.playerRowMin.Size = new System.Drawing.Size(78, 21);
            this.playerRowMin.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(6, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(46, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "行";
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 252);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "OptionForm";
            this.Text = "OptionForm";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeStepMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewarnTMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewarnTMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnMin)).EndInit();
            this.groupPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackMin)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gammaMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gammaMin)).EndInit();
            this.groupPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gMin)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightMin)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sendWaitMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendWaitMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulPackMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulPackMin)).EndInit();
            this.groupPlayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.playerColMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerColMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerRowMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerRowMin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPlayer;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput playerColMax;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.IntegerInput playerColMin;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.IntegerInput playerRowMax;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IntegerInput playerRowMin;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.Editors.IntegerInput sendWaitMax;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.Editors.IntegerInput sendWaitMin;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.Editors.IntegerInput mulPackMax;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.Editors.IntegerInput mulPackMin;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.Editors.IntegerInput ctMax;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.Editors.IntegerInput ctMin;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.Editors.IntegerInput lightMax;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.Editors.IntegerInput lightMin;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.Editors.IntegerInput bMax;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.Editors.IntegerInput bMin;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.Editors.IntegerInput gMax;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.Editors.IntegerInput gMin;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.Editors.IntegerInput rMax;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.Editors.IntegerInput rMin;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.Editors.IntegerInput linMax;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.IntegerInput linMin;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.Editors.IntegerInput blackMax;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.Editors.IntegerInput blackMin;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.Editors.IntegerInput timeStepMax;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.Editors.IntegerInput ewarnTMin;
        private DevComponents.Editors.IntegerInput timeStepMin;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.Editors.IntegerInput ewarnTMax;
        private DevComponents.Editors.IntegerInput warnMax;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.Editors.IntegerInput warnMin;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        private DevComponents.Editors.DoubleInput gammaMax;
        private DevComponents.Editors.DoubleInput gammaMin;
    }
}
