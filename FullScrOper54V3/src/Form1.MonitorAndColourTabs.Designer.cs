namespace FullScrOper_54_V3
{
    public partial class Form1 : PluginLib.BaseFormV2
    {

        #region 设置代码

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnWarnSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnWarnSet.Location = new System.Drawing.Point(210, 8);
            this.btnWarnSet.Name = "btnWarnSet";
            this.btnWarnSet.Size = new System.Drawing.Size(61, 61);
            this.btnWarnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnWarnSet.Symbol = "\uF0A2";
            this.btnWarnSet.TabIndex = 3;
            this.btnWarnSet.Text = "设置";
            this.btnWarnSet.Click += new System.EventHandler(this.btnWarnSet_Click);
            this.dblReadTime.AllowEmptyState = false;
            this.dblReadTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblReadTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblReadTime.ButtonFreeText.Checked = true;
            this.dblReadTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblReadTime.FreeTextEntryMode = true;
            this.dblReadTime.Location = new System.Drawing.Point(128, 50);
            this.dblReadTime.MaxValue = 999999999;
            this.dblReadTime.MinValue = 1;
            this.dblReadTime.Name = "dblReadTime";
            this.dblReadTime.ShowUpDown = true;
            this.dblReadTime.Size = new System.Drawing.Size(58, 21);
            this.dblReadTime.TabIndex = 2;
            this.dblReadTime.Value = 1000;
            this.dblWarnTemp.AllowEmptyState = false;
            this.dblWarnTemp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblWarnTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblWarnTemp.ButtonFreeText.Checked = true;
            this.dblWarnTemp.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblWarnTemp.DisplayFormat = "0.0";
            this.dblWarnTemp.FreeTextEntryMode = true;
            this.dblWarnTemp.Increment = 1D;
            this.dblWarnTemp.Location = new System.Drawing.Point(128, 28);
            this.dblWarnTemp.MaxValue = 100;
            this.dblWarnTemp.MinValue = 0;
            this.dblWarnTemp.Name = "dblWarnTemp";
            this.dblWarnTemp.ShowUpDown = true;
            this.dblWarnTemp.Size = new System.Drawing.Size(58, 21);
            this.dblWarnTemp.TabIndex = 2;
            this.dblEarlyWarnTemp.AllowEmptyState = false;
            this.dblEarlyWarnTemp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblEarlyWarnTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblEarlyWarnTemp.ButtonFreeText.Checked = true;
            this.dblEarlyWarnTemp.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblEarlyWarnTemp.DisplayFormat = "0.0";
            this.dblEarlyWarnTemp.FreeTextEntryMode = true;
            this.dblEarlyWarnTemp.Increment = 1D;
            this.dblEarlyWarnTemp.Location = new System.Drawing.Point(128, 6);
            this.dblEarlyWarnTemp.MaxValue = 100;
            this.dblEarlyWarnTemp.MinValue = 0;
            this.dblEarlyWarnTemp.Name = "dblEarlyWarnTemp";
            this.dblEarlyWarnTemp.ShowUpDown = true;
            this.dblEarlyWarnTemp.Size = new System.Drawing.Size(58, 21);
            this.dblEarlyWarnTemp.TabIndex = 2;
            this.labelX27.AutoSize = true;
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.Location = new System.Drawing.Point(6, 30);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(56, 18);
            this.labelX27.TabIndex = 1;
            this.labelX27.Text = "报警温度";
            this.labelX26.AutoSize = true;
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.Location = new System.Drawing.Point(6, 6);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(56, 18);
            this.labelX26.TabIndex = 0;
            this.labelX26.Text = "预警温度";
            // 
            // itemContainer23
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbUnitMonitorItem
            // 
            this.rbUnitMonitorItem.AutoOverflowEnabled = true;
            this.rbUnitMonitorItem.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbUnitMonitorItem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbUnitMonitorItem.ContainerControlProcessDialogKey = true;
            this.rbUnitMonitorItem.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10});
            this.rbUnitMonitorItem.Location = new System.Drawing.Point(3, 3);
            this.rbUnitMonitorItem.Name = "rbUnitMonitorItem";
            this.rbUnitMonitorItem.Size = new System.Drawing.Size(138, 104);
            this.rbUnitMonitorItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbUnitMonitorItem.TabIndex = 1;
            this.rbUnitMonitorItem.Text = "监控项设置";
            this.rbUnitMonitorItem.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbUnitMonitorItem.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ckTemperature,
            this.ckFirmwareVersion});
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ckTemperature
            // 
            this.ckTemperature.Checked = true;
            this.ckTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckTemperature.Name = "ckTemperature";
            this.ckTemperature.Text = "温度";
            // 
            // ckFirmwareVersion
            // 
            this.ckFirmwareVersion.Name = "ckFirmwareVersion";
            this.ckFirmwareVersion.Text = "固件版本";
            this.ckFirmwareVersion.Visible = false;
            // 
            // ribStartStop
            // 
            this.ribStartStop.AutoOverflowEnabled = true;
            this.ribStartStop.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribStartStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribStartStop.ContainerControlProcessDialogKey = true;
            this.ribStartStop.Controls.Add(this.btnExportMonitorPic);
            this.ribStartStop.Controls.Add(this.btnStartUnitMonitor);
            this.ribStartStop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11});
            this.ribStartStop.Location = new System.Drawing.Point(418, 3);
            this.ribStartStop.Name = "ribStartStop";
            this.ribStartStop.Size = new System.Drawing.Size(180, 104);
            this.ribStartStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.ribStartStop.TabIndex = 0;
            this.ribStartStop.Text = "启动停止";
            this.ribStartStop.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribStartStop.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnExportMonitorPic
            // 
            this.btnExportMonitorPic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportMonitorPic.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExportMonitorPic.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportMonitorPic.Location = new System.Drawing.Point(89, 8);
            this.btnExportMonitorPic.Name = "btnExportMonitorPic";
            this.btnExportMonitorPic.Size = new System.Drawing.Size(85, 61);
            this.btnExportMonitorPic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnExportMonitorPic.Symbol = "\uF03E";
            this.btnExportMonitorPic.TabIndex = 0;
            this.btnExportMonitorPic.Text = "导出画面";
            this.btnExportMonitorPic.Click += new System.EventHandler(this.btnExportMonitorPic_Click);
            // 
            // btnStartUnitMonitor
            // 
            this.btnStartUnitMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartUnitMonitor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStartUnitMonitor.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnStartUnitMonitor.Location = new System.Drawing.Point(6, 8);
            this.btnStartUnitMonitor.Name = "btnStartUnitMonitor";
            this.btnStartUnitMonitor.Size = new System.Drawing.Size(78, 61);
            this.btnStartUnitMonitor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnStartUnitMonitor.Symbol = "\uF04B";
            this.btnStartUnitMonitor.TabIndex = 0;
            this.btnStartUnitMonitor.Tag = "0";
            this.btnStartUnitMonitor.Text = "启动";
            this.btnStartUnitMonitor.Click += new System.EventHandler(this.btnStartUnitMonitor_Click);
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabUnitMonitor
            // 
            this.tabUnitMonitor.AttachedControl = this.tabControlPanel5;
            this.tabUnitMonitor.Name = "tabUnitMonitor";
            this.tabUnitMonitor.Text = "箱体监控";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.panelEx2);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabColorAdjust;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx2.Controls.Add(this.rbRGBSingle);
            this.panelEx2.Controls.Add(this.ribGamma);
            this.panelEx2.Controls.Add(this.ribLightAdjust);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1022, 108);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // rbRGBSingle
            // 
            this.rbRGBSingle.AutoOverflowEnabled = true;
            this.rbRGBSingle.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRGBSingle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRGBSingle.ContainerControlProcessDialogKey = true;
            this.rbRGBSingle.Controls.Add(this.ckChageAll);
            this.rbRGBSingle.Controls.Add(this.labelX34);
            this.rbRGBSingle.Controls.Add(this.labelX33);
            this.rbRGBSingle.Controls.Add(this.labelX32);
            this.rbRGBSingle.Controls.Add(this.btnRGBSingleSet);
            this.rbRGBSingle.Controls.Add(this.intLightSingleBlue);
            this.rbRGBSingle.Controls.Add(this.intLightSingleGreen);
            this.rbRGBSingle.Controls.Add(this.intLightSingleRed);
            this.rbRGBSingle.Controls.Add(this.sliderLightSingleBlue);
            this.rbRGBSingle.Controls.Add(this.sliderLightSingleGreen);
            this.rbRGBSingle.Controls.Add(this.sliderLightSingleRed);
            // The colour-space dialog's launcher, whose own bar the designer lacks.
            this.rbRGBSingle.DialogLauncherVisible = true;
            this.rbRGBSingle.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer22});
            this.rbRGBSingle.Location = new System.Drawing.Point(476, 3);
            this.rbRGBSingle.Name = "rbRGBSingle";
            this.rbRGBSingle.Size = new System.Drawing.Size(320, 104);
            this.rbRGBSingle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbRGBSingle.TabIndex = 7;
            this.rbRGBSingle.Text = "RGB单色";
            this.rbRGBSingle.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRGBSingle.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRGBSingle.DialogLauncherMouseDown += new System.Windows.Forms.MouseEventHandler(this.ribColorSpace_DialogLauncherMouseDown);
            // 
            // ckChageAll
            // 
            this.ckChageAll.AutoSize = true;
            this.ckChageAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckChageAll.Checked = true;
            this.ckChageAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckChageAll.CheckValue = "Y";
            this.ckChageAll.Location = new System.Drawing.Point(13, 67);
            this.ckChageAll.Name = "ckChageAll";
            this.ckChageAll.Size = new System.Drawing.Size(76, 18);
            this.ckChageAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.ckChageAll.TabIndex = 32;
            this.ckChageAll.Text = "统一变化";
            // 
            // labelX34
            // 
            this.labelX34.AutoSize = true;
            this.labelX34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX34.Location = new System.Drawing.Point(237, 49);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(25, 16);
            this.labelX34.TabIndex = 31;
            this.labelX34.Text = "nit";
            // 
            // labelX33
            // 
            this.labelX33.AutoSize = true;
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX33.Location = new System.Drawing.Point(237, 28);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(25, 16);
            this.labelX33.TabIndex = 31;
            this.labelX33.Text = "nit";
            // 
            // labelX32
            // 
            this.labelX32.AutoSize = true;
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX32.Location = new System.Drawing.Point(237, 6);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(25, 16);
            this.labelX32.TabIndex = 30;
            this.labelX32.Text = "nit";
            // 
            // btnRGBSingleSet
            // 
            this.btnRGBSingleSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRGBSingleSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRGBSingleSet.Location = new System.Drawing.Point(264, 4);
            this.btnRGBSingleSet.Name = "btnRGBSingleSet";
            this.btnRGBSingleSet.Size = new System.Drawing.Size(49, 23);
            this.btnRGBSingleSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnRGBSingleSet.TabIndex = 27;
            this.btnRGBSingleSet.Text = "设置";
            this.btnRGBSingleSet.Click += new System.EventHandler(this.btnRGBSingleSet_Click);
            // 
            // intLightSingleBlue
            // 
            this.intLightSingleBlue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightSingleBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightSingleBlue.ButtonFreeText.Checked = true;
            this.intLightSingleBlue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightSingleBlue.FreeTextEntryMode = true;
            this.intLightSingleBlue.Location = new System.Drawing.Point(182, 47);
            this.intLightSingleBlue.MaxValue = 65535;
            this.intLightSingleBlue.MinValue = 0;
            this.intLightSingleBlue.Name = "intLightSingleBlue";
            this.intLightSingleBlue.ShowUpDown = true;
            this.intLightSingleBlue.Size = new System.Drawing.Size(53, 21);
            this.intLightSingleBlue.TabIndex = 25;
            this.intLightSingleBlue.ValueChanged += new System.EventHandler(this.intLightSingleRed_ValueChanged);
            // 
            // intLightSingleGreen
            // 
            this.intLightSingleGreen.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightSingleGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightSingleGreen.ButtonFreeText.Checked = true;
            this.intLightSingleGreen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightSingleGreen.FreeTextEntryMode = true;
            this.intLightSingleGreen.Location = new System.Drawing.Point(182, 26);
            this.intLightSingleGreen.MaxValue = 65535;
            this.intLightSingleGreen.MinValue = 0;
            this.intLightSingleGreen.Name = "intLightSingleGreen";
            this.intLightSingleGreen.ShowUpDown = true;
            this.intLightSingleGreen.Size = new System.Drawing.Size(53, 21);
            this.intLightSingleGreen.TabIndex = 25;
            this.intLightSingleGreen.ValueChanged += new System.EventHandler(this.intLightSingleRed_ValueChanged);
            // 
            // intLightSingleRed
            // 
            this.intLightSingleRed.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightSingleRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightSingleRed.ButtonFreeText.Checked = true;
            this.intLightSingleRed.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightSingleRed.FreeTextEntryMode = true;
            this.intLightSingleRed.Location = new System.Drawing.Point(182, 4);
            this.intLightSingleRed.MaxValue = 65535;
            this.intLightSingleRed.MinValue = 0;
            this.intLightSingleRed.Name = "intLightSingleRed";
            this.intLightSingleRed.ShowUpDown = true;
            this.intLightSingleRed.Size = new System.Drawing.Size(53, 21);
            this.intLightSingleRed.TabIndex = 25;
            this.intLightSingleRed.ValueChanged += new System.EventHandler(this.intLightSingleRed_ValueChanged);
            // 
            // sliderLightSingleBlue
            // 
            this.sliderLightSingleBlue.BackColor = System.Drawing.Color.Transparent;
            this.sliderLightSingleBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLightSingleBlue.LabelWidth = 50;
            this.sliderLightSingleBlue.Location = new System.Drawing.Point(2, 46);
            this.sliderLightSingleBlue.Maximum = 65535;
            this.sliderLightSingleBlue.Name = "sliderLightSingleBlue";
            this.sliderLightSingleBlue.Size = new System.Drawing.Size(178, 23);
            this.sliderLightSingleBlue.Step = 100;
            this.sliderLightSingleBlue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.sliderLightSingleBlue.TabIndex = 24;
            this.sliderLightSingleBlue.Tag = "B";
            this.sliderLightSingleBlue.Text = "蓝色";
            this.sliderLightSingleBlue.Value = 30;
            this.sliderLightSingleBlue.ValueChanged += new System.EventHandler(this.sliderLightSingleRed_ValueChanged);
            this.sliderLightSingleBlue.ValueChanging += new DevComponents.DotNetBar.CancelIntValueEventHandler(this.sliderLightSingleRed_ValueChanging);
            // 
            // sliderLightSingleGreen
            // 
            this.sliderLightSingleGreen.BackColor = System.Drawing.Color.Transparent;
            this.sliderLightSingleGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLightSingleGreen.LabelWidth = 50;
            this.sliderLightSingleGreen.Location = new System.Drawing.Point(2, 25);
            this.sliderLightSingleGreen.Maximum = 65535;
            this.sliderLightSingleGreen.Name = "sliderLightSingleGreen";
            this.sliderLightSingleGreen.Size = new System.Drawing.Size(178, 23);
            this.sliderLightSingleGreen.Step = 100;
            this.sliderLightSingleGreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.sliderLightSingleGreen.TabIndex = 24;
            this.sliderLightSingleGreen.Tag = "G";
            this.sliderLightSingleGreen.Text = "绿色";
            this.sliderLightSingleGreen.Value = 30;
            this.sliderLightSingleGreen.ValueChanged += new System.EventHandler(this.sliderLightSingleRed_ValueChanged);
            this.sliderLightSingleGreen.ValueChanging += new DevComponents.DotNetBar.CancelIntValueEventHandler(this.sliderLightSingleRed_ValueChanging);
            // 
            // sliderLightSingleRed
            // 
            this.sliderLightSingleRed.BackColor = System.Drawing.Color.Transparent;
            this.sliderLightSingleRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLightSingleRed.LabelWidth = 50;
            this.sliderLightSingleRed.Location = new System.Drawing.Point(2, 3);
            this.sliderLightSingleRed.Maximum = 65535;
            this.sliderLightSingleRed.Name = "sliderLightSingleRed";
            this.sliderLightSingleRed.Size = new System.Drawing.Size(178, 23);
            this.sliderLightSingleRed.Step = 100;
            this.sliderLightSingleRed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.sliderLightSingleRed.TabIndex = 24;
            this.sliderLightSingleRed.Tag = "R";
            this.sliderLightSingleRed.Text = "红色";
            this.sliderLightSingleRed.Value = 30;
            this.sliderLightSingleRed.ValueChanged += new System.EventHandler(this.sliderLightSingleRed_ValueChanged);
            this.sliderLightSingleRed.ValueChanging += new DevComponents.DotNetBar.CancelIntValueEventHandler(this.sliderLightSingleRed_ValueChanging);
            // 
            // itemContainer22
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribGamma
            // 
            this.ribGamma.AutoOverflowEnabled = true;
            this.ribGamma.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribGamma.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribGamma.ContainerControlProcessDialogKey = true;
            this.ribGamma.Controls.Add(this.btnGammaFileSet);
            this.ribGamma.Controls.Add(this.txtGammaFile);
            this.ribGamma.Controls.Add(this.btnSimpleSet);
            this.ribGamma.Controls.Add(this.labelX3);
            this.ribGamma.Controls.Add(this.labelX4);
            this.ribGamma.Controls.Add(this.dblSimple);
            this.ribGamma.Controls.Add(this.rbB);
            this.ribGamma.Controls.Add(this.rbG);
            this.ribGamma.Controls.Add(this.rbR);
            this.ribGamma.Controls.Add(this.rbGammaAll);
            this.ribGamma.DialogLauncherVisible = true;
            this.ribGamma.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer12});
            this.ribGamma.Location = new System.Drawing.Point(796, 3);
            this.ribGamma.Name = "ribGamma";
            this.ribGamma.Size = new System.Drawing.Size(206, 104);
            this.ribGamma.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.ribGamma.TabIndex = 5;
            this.ribGamma.Text = "Gamma设置";
            this.ribGamma.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribGamma.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribGamma.DialogLauncherMouseDown += new System.Windows.Forms.MouseEventHandler(this.ribGamma_DialogLauncherMouseDown);
            // 
            // btnGammaFileSet
            // 
            this.btnGammaFileSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGammaFileSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnGammaFileSet.Location = new System.Drawing.Point(151, 50);
            this.btnGammaFileSet.Name = "btnGammaFileSet";
            this.btnGammaFileSet.Size = new System.Drawing.Size(49, 23);
            this.btnGammaFileSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnGammaFileSet.TabIndex = 18;
            this.btnGammaFileSet.Text = "设置";
            this.btnGammaFileSet.Click += new System.EventHandler(this.btnGammaFileSet_Click);
            // 
            // txtGammaFile
            // 
            this.txtGammaFile.BackColor = System.Drawing.Color.White;
            this.txtGammaFile.Border.Class = "TextBoxBorder";
            this.txtGammaFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGammaFile.ButtonCustom.Visible = true;
            this.txtGammaFile.ForeColor = System.Drawing.Color.Black;
            this.txtGammaFile.Location = new System.Drawing.Point(73, 50);
            this.txtGammaFile.Name = "txtGammaFile";
            this.txtGammaFile.Size = new System.Drawing.Size(77, 21);
            this.txtGammaFile.TabIndex = 17;
            this.txtGammaFile.ButtonCustomClick += new System.EventHandler(this.txtGammaFile_ButtonCustomClick);
            // 
            // btnSimpleSet
            // 
            this.btnSimpleSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSimpleSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSimpleSet.Location = new System.Drawing.Point(151, 24);
            this.btnSimpleSet.Name = "btnSimpleSet";
            this.btnSimpleSet.Size = new System.Drawing.Size(49, 23);
            this.btnSimpleSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnSimpleSet.TabIndex = 16;
            this.btnSimpleSet.Text = "设置";
            this.btnSimpleSet.Click += new System.EventHandler(this.btnSimpleSet_Click);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(11, 51);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(56, 18);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "文件设置";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(11, 26);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(56, 18);
            this.labelX4.TabIndex = 15;
            this.labelX4.Text = "简单设置";
            // 
            // dblSimple
            // 
            this.dblSimple.AllowEmptyState = false;
            this.dblSimple.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblSimple.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblSimple.ButtonFreeText.Checked = true;
            this.dblSimple.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblSimple.DisplayFormat = "0.0";
            this.dblSimple.FreeTextEntryMode = true;
            this.dblSimple.Increment = 0.1D;
            this.dblSimple.Location = new System.Drawing.Point(73, 24);
            this.dblSimple.Name = "dblSimple";
            this.dblSimple.ShowUpDown = true;
            this.dblSimple.Size = new System.Drawing.Size(77, 21);
            this.dblSimple.TabIndex = 13;
            this.dblSimple.Value = 2.4D;
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.BackColor = System.Drawing.Color.Transparent;
            this.rbB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbB.Location = new System.Drawing.Point(170, 6);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(33, 16);
            this.rbB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbB.TabIndex = 12;
            this.rbB.Tag = "B";
            this.rbB.Text = "B";
            // 
            // rbG
            // 
            this.rbG.AutoSize = true;
            this.rbG.BackColor = System.Drawing.Color.Transparent;
            this.rbG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbG.Location = new System.Drawing.Point(122, 6);
            this.rbG.Name = "rbG";
            this.rbG.Size = new System.Drawing.Size(33, 16);
            this.rbG.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbG.TabIndex = 11;
            this.rbG.Tag = "G";
            this.rbG.Text = "G";
            // 
            // rbR
            // 
            this.rbR.AutoSize = true;
            this.rbR.BackColor = System.Drawing.Color.Transparent;
            this.rbR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbR.Location = new System.Drawing.Point(76, 6);
            this.rbR.Name = "rbR";
            this.rbR.Size = new System.Drawing.Size(33, 16);
            this.rbR.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbR.TabIndex = 10;
            this.rbR.Tag = "R";
            this.rbR.Text = "R";
            // 
            // rbGammaAll
            // 
            this.rbGammaAll.AutoSize = true;
            this.rbGammaAll.BackColor = System.Drawing.Color.Transparent;
            this.rbGammaAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbGammaAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbGammaAll.Checked = true;
            this.rbGammaAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbGammaAll.CheckValue = "Y";
            this.rbGammaAll.Location = new System.Drawing.Point(3, 5);
            this.rbGammaAll.Name = "rbGammaAll";
            this.rbGammaAll.Size = new System.Drawing.Size(70, 18);
            this.rbGammaAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.rbGammaAll.TabIndex = 9;
            this.rbGammaAll.Tag = "RGB";
            this.rbGammaAll.Text = "RGB三色";
            // 
            // itemContainer12
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribLightAdjust
            // 
            this.ribLightAdjust.AutoOverflowEnabled = true;
            this.ribLightAdjust.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribLightAdjust.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribLightAdjust.ContainerControlProcessDialogKey = true;
            this.ribLightAdjust.Controls.Add(this.labelX31);
            this.ribLightAdjust.Controls.Add(this.labelX30);
            this.ribLightAdjust.Controls.Add(this.hBarChart1);
            this.ribLightAdjust.Controls.Add(this.lblLight);
            this.ribLightAdjust.Controls.Add(this.btnLightSend);
            this.ribLightAdjust.Controls.Add(this.intColorTemp);
            this.ribLightAdjust.Controls.Add(this.intLight);
            this.ribLightAdjust.Controls.Add(this.sliderColorTemp);
            this.ribLightAdjust.Controls.Add(this.sliderLight);
            this.ribLightAdjust.DialogLauncherVisible = true;
            this.ribLightAdjust.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14});
            this.ribLightAdjust.Location = new System.Drawing.Point(3, 3);
            this.ribLightAdjust.Name = "ribLightAdjust";
            this.ribLightAdjust.Size = new System.Drawing.Size(471, 104);
            this.ribLightAdjust.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.ribLightAdjust.TabIndex = 4;
            this.ribLightAdjust.Text = "亮度调节";
            this.ribLightAdjust.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribLightAdjust.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribLightAdjust.DialogLauncherMouseDown += new System.Windows.Forms.MouseEventHandler(this.ribLightAdjust_DialogLauncherMouseDown);
            // 
            // labelX31
            // 
            this.labelX31.AutoSize = true;
            this.labelX31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX31.Location = new System.Drawing.Point(400, 34);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(13, 16);
            this.labelX31.TabIndex = 30;
            this.labelX31.Text = "k";
            // 
            // labelX30
            // 
            this.labelX30.AutoSize = true;
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.Location = new System.Drawing.Point(400, 8);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(13, 16);
            this.labelX30.TabIndex = 29;
            this.labelX30.Text = "%";
            // 
            // hBarChart1
            // 
            this.hBarChart1.Background.GradientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(210)))), ((int)(((byte)(245)))));
            this.hBarChart1.Background.GradientColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(30)))), ((int)(((byte)(90)))));
            this.hBarChart1.Background.PaintingMode = BarEx.CBackgroundProperty.PaintingModes.RadialGradient;
            this.hBarChart1.Background.SolidColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(30)))), ((int)(((byte)(90)))));
            this.hBarChart1.BarsGap = 4;
            this.hBarChart1.BarWidth = 24;
            this.hBarChart1.Border.BoundRect = ((System.Drawing.RectangleF)(resources.GetObject("resource.BoundRect")));
            this.hBarChart1.Border.Color = System.Drawing.Color.White;
            this.hBarChart1.Border.Visible = true;
            this.hBarChart1.Border.Width = 1;
            this.hBarChart1.Description.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.hBarChart1.Description.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.hBarChart1.Description.FontDefaultSize = 14F;
            this.hBarChart1.Description.Text = "";
            this.hBarChart1.Description.Visible = true;
            this.hBarChart1.Items.DefaultWidth = 0;
            this.hBarChart1.Items.DrawingMode = BarEx.HBarItems.DrawingModes.Glass;
            this.hBarChart1.Items.ShouldReCalculate = false;
            this.hBarChart1.Label.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.hBarChart1.Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.hBarChart1.Label.FontDefaultSize = 8F;
            this.hBarChart1.Label.Visible = true;
            this.hBarChart1.Location = new System.Drawing.Point(1, 0);
            this.hBarChart1.Name = "hBarChart1";
            this.hBarChart1.Shadow.ColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.hBarChart1.Shadow.ColorOuter = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.hBarChart1.Shadow.Mode = BarEx.CShadowProperty.Modes.Inner;
            this.hBarChart1.Shadow.WidthInner = 5;
            this.hBarChart1.Shadow.WidthOuter = 5;
            this.hBarChart1.Size = new System.Drawing.Size(94, 81);
            this.hBarChart1.SizingMode = BarEx.HBarChart.BarSizingMode.Normal;
            this.hBarChart1.TabIndex = 28;
            this.hBarChart1.Values.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.hBarChart1.Values.Font = new System.Drawing.Font("Tahoma", 7F);
            this.hBarChart1.Values.FontDefaultSize = 7F;
            this.hBarChart1.Values.Mode = BarEx.CValueProperty.ValueMode.Digit;
            this.hBarChart1.Values.Visible = true;
            // 
            // lblLight
            // 
            this.lblLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLight.Location = new System.Drawing.Point(10, 58);
            this.lblLight.Name = "lblLight";
            this.lblLight.Size = new System.Drawing.Size(280, 23);
            this.lblLight.TabIndex = 27;
            this.lblLight.Visible = false;
            // 
            // btnLightSend
            // 
            this.btnLightSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLightSend.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLightSend.Location = new System.Drawing.Point(417, 4);
            this.btnLightSend.Name = "btnLightSend";
            this.btnLightSend.Size = new System.Drawing.Size(49, 23);
            this.btnLightSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnLightSend.TabIndex = 26;
            this.btnLightSend.Text = "设置";
            this.btnLightSend.Click += new System.EventHandler(this.btnLightSend_Click);
            // 
            // intColorTemp
            // 
            this.intColorTemp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intColorTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intColorTemp.ButtonFreeText.Checked = true;
            this.intColorTemp.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intColorTemp.FreeTextEntryMode = true;
            this.intColorTemp.Location = new System.Drawing.Point(347, 31);
            this.intColorTemp.MaxValue = 9300;
            this.intColorTemp.MinValue = 3200;
            this.intColorTemp.Name = "intColorTemp";
            this.intColorTemp.ShowUpDown = true;
            this.intColorTemp.Size = new System.Drawing.Size(53, 21);
            this.intColorTemp.TabIndex = 25;
            this.intColorTemp.Value = 7300;
            this.intColorTemp.ValueChanged += new System.EventHandler(this.intColorTemp_ValueChanged);
            // 
            // intLight
            // 
            this.intLight.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLight.ButtonFreeText.Checked = true;
            this.intLight.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLight.FreeTextEntryMode = true;
            this.intLight.Location = new System.Drawing.Point(347, 5);
            this.intLight.MaxValue = 100;
            this.intLight.MinValue = 0;
            this.intLight.Name = "intLight";
            this.intLight.ShowUpDown = true;
            this.intLight.Size = new System.Drawing.Size(53, 21);
            this.intLight.TabIndex = 23;
            this.intLight.Value = 30;
            this.intLight.ValueChanged += new System.EventHandler(this.intLight_ValueChanged);
            // 
            // sliderColorTemp
            // 
            this.sliderColorTemp.BackColor = System.Drawing.Color.Transparent;
            this.sliderColorTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderColorTemp.LabelWidth = 114;
            this.sliderColorTemp.Location = new System.Drawing.Point(98, 32);
            this.sliderColorTemp.Maximum = 9300;
            this.sliderColorTemp.Minimum = 3200;
            this.sliderColorTemp.Name = "sliderColorTemp";
            this.sliderColorTemp.Size = new System.Drawing.Size(245, 23);
            this.sliderColorTemp.Step = 100;
            this.sliderColorTemp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.sliderColorTemp.TabIndex = 24;
            this.sliderColorTemp.Text = "色温";
            this.sliderColorTemp.Value = 7300;
            this.sliderColorTemp.ValueChanged += new System.EventHandler(this.sliderColorTemp_ValueChanged);
            this.sliderColorTemp.MouseEnter += new System.EventHandler(this.sliderColorTemp_MouseEnter);
            // 
            // sliderLight
            // 
            this.sliderLight.BackColor = System.Drawing.Color.Transparent;
            this.sliderLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLight.LabelWidth = 114;
            this.sliderLight.Location = new System.Drawing.Point(98, 4);
            this.sliderLight.Name = "sliderLight";
            this.sliderLight.Size = new System.Drawing.Size(245, 23);
            this.sliderLight.Step = 5;
            this.sliderLight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.sliderLight.TabIndex = 22;
            this.sliderLight.Text = "百分比";
            this.sliderLight.Value = 30;
            this.sliderLight.ValueChanged += new System.EventHandler(this.sliderLight_ValueChanged);
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabColorAdjust
            // 
            this.tabColorAdjust.AttachedControl = this.tabControlPanel2;
            this.tabColorAdjust.Name = "tabColorAdjust";
            this.tabColorAdjust.Text = "色彩调节";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.panelEx6);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabSysSet;
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(1, 1);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(1022, 108);
            this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.TabIndex = 0;
            // 
            // tabSysSet
            // 
            this.tabSysSet.AttachedControl = this.tabControlPanel4;
            this.tabSysSet.Name = "tabSysSet";
            this.tabSysSet.Text = "系统设置";
            this.tabSysSet.Visible = false;
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Controls.Add(this.panelEx3);
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel9.Name = "tabControlPanel9";
            this.tabControlPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel9.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel9.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel9.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel9.Style.GradientAngle = 90;
            this.tabControlPanel9.TabIndex = 9;
            this.tabControlPanel9.TabItem = this.tabWiring;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx3.Controls.Add(this.ribbonBar8);
            this.panelEx3.Controls.Add(this.ribbonBar7);
        }

        #endregion
    }
}
