namespace FullScrOper_54_V3 {
    partial class Form1 {
        private void InitializeComponentPart4() {
            this.btnVideoMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVideoMode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVideoMode.Location = new System.Drawing.Point(129, 4);
            this.btnVideoMode.Name = "btnVideoMode";
            this.btnVideoMode.Size = new System.Drawing.Size(47, 23);
            this.btnVideoMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVideoMode.TabIndex = 10000;
            this.btnVideoMode.Text = "设置";
            this.btnVideoMode.Click += new System.EventHandler(this.btnVideoMode_Click);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.cbVideoMode,
                    this.cbWorkColor});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbVideoMode
            // 
            this.cbVideoMode.ComboWidth = 120;
            this.cbVideoMode.DropDownHeight = 106;
            this.cbVideoMode.DropDownWidth = 120;
            this.cbVideoMode.ItemHeight = 16;
            this.cbVideoMode.Name = "cbVideoMode";
            this.cbVideoMode.SelectedIndexChanged += new System.EventHandler(this.cbVideoMode_SelectedIndexChanged);
            // 
            // cbWorkColor
            // 
            this.cbWorkColor.DropDownHeight = 106;
            this.cbWorkColor.ItemHeight = 16;
            this.cbWorkColor.Name = "cbWorkColor";
            // 
            // ribBlank
            // 
            this.ribBlank.AutoOverflowEnabled = true;
            this.ribBlank.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribBlank.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribBlank.ContainerControlProcessDialogKey = true;
            this.ribBlank.Controls.Add(this.intUnitLineBlankingTime);
            this.ribBlank.Controls.Add(this.intBlankTime);
            this.ribBlank.Controls.Add(this.labelX6);
            this.ribBlank.Controls.Add(this.labelX5);
            this.ribBlank.Controls.Add(this.btnRowXiaoYin);
            this.ribBlank.Controls.Add(this.btnBlackChang);
            this.ribBlank.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7});
            this.ribBlank.Location = new System.Drawing.Point(2, 3);
            this.ribBlank.Name = "ribBlank";
            this.ribBlank.Size = new System.Drawing.Size(199, 104);
            this.ribBlank.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribBlank.TabIndex = 2;
            this.ribBlank.Text = "行消隐及黑场时间设置";
            this.ribBlank.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribBlank.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // intUnitLineBlankingTime
            // 
            this.intUnitLineBlankingTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intUnitLineBlankingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intUnitLineBlankingTime.ButtonFreeText.Checked = true;
            this.intUnitLineBlankingTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intUnitLineBlankingTime.FreeTextEntryMode = true;
            this.intUnitLineBlankingTime.Location = new System.Drawing.Point(102, 30);
            this.intUnitLineBlankingTime.MaxValue = 4095;
            this.intUnitLineBlankingTime.MinValue = 1;
            this.intUnitLineBlankingTime.Name = "intUnitLineBlankingTime";
            this.intUnitLineBlankingTime.ShowUpDown = true;
            this.intUnitLineBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.intUnitLineBlankingTime.TabIndex = 4;
            this.intUnitLineBlankingTime.Value = 65;
            // 
            // intBlankTime
            // 
            this.intBlankTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intBlankTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intBlankTime.ButtonFreeText.Checked = true;
            this.intBlankTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intBlankTime.FreeTextEntryMode = true;
            this.intBlankTime.Location = new System.Drawing.Point(102, 4);
            this.intBlankTime.MaxValue = 4095;
            this.intBlankTime.MinValue = 1;
            this.intBlankTime.Name = "intBlankTime";
            this.intBlankTime.ShowUpDown = true;
            this.intBlankTime.Size = new System.Drawing.Size(52, 21);
            this.intBlankTime.TabIndex = 4;
            this.intBlankTime.Value = 80;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, 29);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(68, 18);
            this.labelX6.TabIndex = 3;
            this.labelX6.Text = "行消隐时间";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(4, 4);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(56, 18);
            this.labelX5.TabIndex = 3;
            this.labelX5.Text = "黑场时间";
            // 
            // btnRowXiaoYin
            // 
            this.btnRowXiaoYin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRowXiaoYin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRowXiaoYin.Location = new System.Drawing.Point(156, 29);
            this.btnRowXiaoYin.Name = "btnRowXiaoYin";
            this.btnRowXiaoYin.Size = new System.Drawing.Size(40, 23);
            this.btnRowXiaoYin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRowXiaoYin.TabIndex = 2;
            this.btnRowXiaoYin.Text = "设置";
            this.btnRowXiaoYin.Click += new System.EventHandler(this.btnRowXiaoYin_Click);
            // 
            // btnBlackChang
            // 
            this.btnBlackChang.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBlackChang.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBlackChang.Location = new System.Drawing.Point(156, 4);
            this.btnBlackChang.Name = "btnBlackChang";
            this.btnBlackChang.Size = new System.Drawing.Size(40, 23);
            this.btnBlackChang.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBlackChang.TabIndex = 2;
            this.btnBlackChang.Text = "设置";
            this.btnBlackChang.Click += new System.EventHandler(this.btnBlackChang_Click);
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabFunctionDebug
            // 
            this.tabFunctionDebug.AttachedControl = this.tabControlPanel3;
            this.tabFunctionDebug.Name = "tabFunctionDebug";
            this.tabFunctionDebug.Text = "功能调试";
            // 
            // tabControlPanel10
            // 
            this.tabControlPanel10.Controls.Add(this.panelEx11);
            this.tabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel10.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel10.Name = "tabControlPanel10";
            this.tabControlPanel10.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel10.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel10.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel10.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel10.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel10.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel10.Style.GradientAngle = 90;
            this.tabControlPanel10.TabIndex = 10;
            this.tabControlPanel10.TabItem = this.tabOpencloseScreen;
            // 
            // panelEx11
            // 
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.panelEx12);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(1, 1);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(1022, 108);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx11.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 0;
            // 
            // panelEx12
            // 
            this.panelEx12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx12.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx12.Controls.Add(this.btnCloseScr);
            this.panelEx12.Controls.Add(this.btnOpenScr);
            this.panelEx12.Location = new System.Drawing.Point(226, -69);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(495, 230);
            this.panelEx12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx12.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx12.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx12.Style.BackgroundImage = global::FullScrOper_54_V3.Properties.Resources.beijing;
            this.panelEx12.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx12.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx12.Style.GradientAngle = 90;
            this.panelEx12.TabIndex = 0;
            // 
            // btnCloseScr
            // 
            this.btnCloseScr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCloseScr.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCloseScr.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCloseScr.Location = new System.Drawing.Point(255, 54);
            this.btnCloseScr.Name = "btnCloseScr";
            this.btnCloseScr.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(0, 40, 0, 40);
            this.btnCloseScr.Size = new System.Drawing.Size(167, 110);
            this.btnCloseScr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCloseScr.TabIndex = 1;
            this.btnCloseScr.Text = "关屏";
            this.btnCloseScr.Click += new System.EventHandler(this.btnCloseScr_Click);
            // 
            // btnOpenScr
            // 
            this.btnOpenScr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenScr.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenScr.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenScr.Location = new System.Drawing.Point(88, 54);
            this.btnOpenScr.Name = "btnOpenScr";
            this.btnOpenScr.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(40, 0, 40, 0);
            this.btnOpenScr.Size = new System.Drawing.Size(167, 110);
            this.btnOpenScr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOpenScr.TabIndex = 0;
            this.btnOpenScr.Text = "开屏";
            this.btnOpenScr.Click += new System.EventHandler(this.btnOpenScr_Click);
            // 
            // tabOpencloseScreen
            // 
            this.tabOpencloseScreen.AttachedControl = this.tabControlPanel10;
            this.tabOpencloseScreen.Name = "tabOpencloseScreen";
            this.tabOpencloseScreen.Text = "开关屏";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.panelEx8);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabAdvance;
            // 
            // panelEx8
            // 
            this.panelEx8.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx8.Controls.Add(this.ribReadPara);
            this.panelEx8.Controls.Add(this.rbSourceLight);
            this.panelEx8.Controls.Add(this.rbCmdDelay);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(1, 1);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(1022, 108);
            this.panelEx8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx8.Style.GradientAngle = 90;
            this.panelEx8.TabIndex = 0;
            // 
            // ribReadPara
            // 
            this.ribReadPara.AutoOverflowEnabled = true;
            this.ribReadPara.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribReadPara.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribReadPara.ContainerControlProcessDialogKey = true;
            this.ribReadPara.Controls.Add(this.btnReadParam);
            this.ribReadPara.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer21});
            this.ribReadPara.Location = new System.Drawing.Point(592, 3);
            this.ribReadPara.Name = "ribReadPara";
            this.ribReadPara.Size = new System.Drawing.Size(110, 104);
            this.ribReadPara.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribReadPara.TabIndex = 8;
            this.ribReadPara.Text = "参数读取";
            this.ribReadPara.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribReadPara.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribReadPara.Visible = false;
            // 
            // btnReadParam
            // 
            this.btnReadParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadParam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadParam.Location = new System.Drawing.Point(7, 6);
            this.btnReadParam.Name = "btnReadParam";
            this.btnReadParam.Size = new System.Drawing.Size(88, 24);
            this.btnReadParam.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadParam.TabIndex = 0;
            this.btnReadParam.Text = "读取MAC地址";
            this.btnReadParam.Click += new System.EventHandler(this.btnReadParam_Click);
            // 
            // itemContainer21
            // 
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbSourceLight
            // 
            this.rbSourceLight.AutoOverflowEnabled = true;
            this.rbSourceLight.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSourceLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSourceLight.ContainerControlProcessDialogKey = true;
            this.rbSourceLight.Controls.Add(this.sliderLightPercent);
            this.rbSourceLight.Controls.Add(this.btnSendLight);
            this.rbSourceLight.Controls.Add(this.labelX11);
            this.rbSourceLight.Controls.Add(this.intLightB);
            this.rbSourceLight.Controls.Add(this.labelX10);
            this.rbSourceLight.Controls.Add(this.intLightG);
            this.rbSourceLight.Controls.Add(this.labelX9);
            this.rbSourceLight.Controls.Add(this.intLightR);
            this.rbSourceLight.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17});
            this.rbSourceLight.Location = new System.Drawing.Point(3, 3);
            this.rbSourceLight.Name = "rbSourceLight";
            this.rbSourceLight.Size = new System.Drawing.Size(344, 104);
            this.rbSourceLight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbSourceLight.TabIndex = 7;
            this.rbSourceLight.Text = "亮度调节(原始亮度)";
            this.rbSourceLight.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSourceLight.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderLightPercent
            // 
            this.sliderLightPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLightPercent.LabelWidth = 48;
            this.sliderLightPercent.Location = new System.Drawing.Point(12, 34);
            this.sliderLightPercent.Maximum = 65535;
            this.sliderLightPercent.Name = "sliderLightPercent";
            this.sliderLightPercent.Size = new System.Drawing.Size(254, 23);
            this.sliderLightPercent.Step = 100;
            this.sliderLightPercent.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderLightPercent.TabIndex = 31;
            this.sliderLightPercent.Text = "百分比";
            this.sliderLightPercent.Value = 19660;
            this.sliderLightPercent.ValueChanged += new System.EventHandler(this.sliderLightPercent_ValueChanged);
            // 
            // btnSendLight
            // 
            this.btnSendLight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendLight.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSendLight.Location = new System.Drawing.Point(273, 34);
            this.btnSendLight.Name = "btnSendLight";
            this.btnSendLight.Size = new System.Drawing.Size(53, 23);
            this.btnSendLight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSendLight.TabIndex = 30;
            this.btnSendLight.Text = "设置";
            this.btnSendLight.Click += new System.EventHandler(this.btnSendLight_Click);
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(235, 10);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(31, 18);
            this.labelX11.TabIndex = 29;
            this.labelX11.Text = "蓝色";
            // 
            // intLightB
            // 
            this.intLightB.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightB.ButtonFreeText.Checked = true;
            this.intLightB.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightB.FreeTextEntryMode = true;
            this.intLightB.Location = new System.Drawing.Point(272, 9);
            this.intLightB.MaxValue = 65535;
            this.intLightB.MinValue = 0;
            this.intLightB.Name = "intLightB";
            this.intLightB.ShowUpDown = true;
            this.intLightB.Size = new System.Drawing.Size(68, 21);
            this.intLightB.TabIndex = 28;
            this.intLightB.Value = 19660;
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(122, 10);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(31, 18);
            this.labelX10.TabIndex = 27;
            this.labelX10.Text = "绿色";
            // 
            // intLightG
            // 
            this.intLightG.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightG.ButtonFreeText.Checked = true;
            this.intLightG.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightG.FreeTextEntryMode = true;
            this.intLightG.Location = new System.Drawing.Point(159, 9);
            this.intLightG.MaxValue = 65535;
            this.intLightG.MinValue = 0;
            this.intLightG.Name = "intLightG";
            this.intLightG.ShowUpDown = true;
            this.intLightG.Size = new System.Drawing.Size(68, 21);
            this.intLightG.TabIndex = 26;
            this.intLightG.Value = 19660;
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(12, 10);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(31, 18);
            this.labelX9.TabIndex = 25;
            this.labelX9.Text = "红色";
            // 
            // intLightR
            // 
            this.intLightR.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intLightR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intLightR.ButtonFreeText.Checked = true;
            this.intLightR.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intLightR.FreeTextEntryMode = true;
            this.intLightR.Location = new System.Drawing.Point(49, 9);
            this.intLightR.MaxValue = 65535;
            this.intLightR.MinValue = 0;
            this.intLightR.Name = "intLightR";
            this.intLightR.ShowUpDown = true;
            this.intLightR.Size = new System.Drawing.Size(68, 21);
            this.intLightR.TabIndex = 24;
            this.intLightR.Value = 19660;
            // 
            // itemContainer17
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbCmdDelay
            // 
            this.rbCmdDelay.AutoOverflowEnabled = true;
            this.rbCmdDelay.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCmdDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCmdDelay.ContainerControlProcessDialogKey = true;
            this.rbCmdDelay.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer20});
            this.rbCmdDelay.Location = new System.Drawing.Point(348, 3);
            this.rbCmdDelay.Name = "rbCmdDelay";
            this.rbCmdDelay.Size = new System.Drawing.Size(243, 104);
            this.rbCmdDelay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCmdDelay.TabIndex = 1;
            this.rbCmdDelay.Text = "多包命令延时";
            this.rbCmdDelay.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCmdDelay.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer20
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabAdvance
            // 
            this.tabAdvance.AttachedControl = this.tabControlPanel6;
            this.tabAdvance.Name = "tabAdvance";
            this.tabAdvance.Text = "高级";
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Controls.Add(this.panelEx9);
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel7.Name = "tabControlPanel7";
            this.tabControlPanel7.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel7.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel7.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel7.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel7.Style.GradientAngle = 90;
            this.tabControlPanel7.TabIndex = 7;
            this.tabControlPanel7.TabItem = this.ribProgDownload;
            // 
            // panelEx9
            // 
            this.panelEx9.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx9.Controls.Add(this.ribbonBar5);
            this.panelEx9.Controls.Add(this.ribbonBar13);
            this.panelEx9.Controls.Add(this.btnSwitchFpgaSection);
            this.panelEx9.Controls.Add(this.ribbonBar2);
            this.panelEx9.Controls.Add(this.ribTVFirmware);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(1, 1);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(1022, 108);
            this.panelEx9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx9.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx9.Style.GradientAngle = 90;
            this.panelEx9.TabIndex = 0;
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Controls.Add(this.cbUtype);
            this.ribbonBar5.Controls.Add(this.btnReadCorrect);
            this.ribbonBar5.Controls.Add(this.textBoxX2);
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer26});
            this.ribbonBar5.Location = new System.Drawing.Point(706, 2);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(212, 105);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar5.TabIndex = 10007;
            this.ribbonBar5.Text = "校正数据读取";
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbUtype
            // 
            this.cbUtype.DisplayMember = "Text";
            this.cbUtype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbUtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUtype.FormattingEnabled = true;
            this.cbUtype.ItemHeight = 15;
            this.cbUtype.Location = new System.Drawing.Point(4, 5);
            this.cbUtype.Name = "cbUtype";
            this.cbUtype.Size = new System.Drawing.Size(84, 21);
            this.cbUtype.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUtype.TabIndex = 13;
            // 
            // btnReadCorrect
            // 
            this.btnReadCorrect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadCorrect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadCorrect.Location = new System.Drawing.Point(141, 28);
            this.btnReadCorrect.Name = "btnReadCorrect";
            this.btnReadCorrect.Size = new System.Drawing.Size(64, 23);
            this.btnReadCorrect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadCorrect.TabIndex = 7;
            this.btnReadCorrect.Text = "读取";
            this.btnReadCorrect.Click += new System.EventHandler(this.buttonX3_Click_1);
            // 
            // textBoxX2
            // 
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX2.ButtonCustom.Visible = true;
            this.textBoxX2.Location = new System.Drawing.Point(94, 5);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.Size = new System.Drawing.Size(112, 21);
            this.textBoxX2.TabIndex = 6;
            this.textBoxX2.ButtonCustomClick += new System.EventHandler(this.textBoxX2_ButtonCustomClick);
            // 
            // itemContainer26
            // 
            this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar13
            // 
            this.ribbonBar13.AutoOverflowEnabled = true;
            this.ribbonBar13.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.ContainerControlProcessDialogKey = true;
            this.ribbonBar13.Controls.Add(this.btnCorrectDown);
            this.ribbonBar13.Controls.Add(this.textBoxX1);
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6});
            this.ribbonBar13.Location = new System.Drawing.Point(555, 2);
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Size = new System.Drawing.Size(150, 105);
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar13.TabIndex = 10006;
            this.ribbonBar13.Text = "校正数据下载";
            this.ribbonBar13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnCorrectDown
            // 
            this.btnCorrectDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCorrectDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCorrectDown.Location = new System.Drawing.Point(80, 28);
            this.btnCorrectDown.Name = "btnCorrectDown";
            this.btnCorrectDown.Size = new System.Drawing.Size(64, 23);
            this.btnCorrectDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCorrectDown.TabIndex = 7;
            this.btnCorrectDown.Text = "下载";
            this.btnCorrectDown.Click += new System.EventHandler(this.buttonX2_Click_2);
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.ButtonCustom.Visible = true;
            this.textBoxX1.Location = new System.Drawing.Point(4, 5);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(140, 21);
            this.textBoxX1.TabIndex = 6;
            this.textBoxX1.ButtonCustomClick += new System.EventHandler(this.textBoxX1_ButtonCustomClick);
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnSwitchFpgaSection
            // 
            this.btnSwitchFpgaSection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSwitchFpgaSection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSwitchFpgaSection.Location = new System.Drawing.Point(202, 31);
            this.btnSwitchFpgaSection.Name = "btnSwitchFpgaSection";
            this.btnSwitchFpgaSection.Size = new System.Drawing.Size(62, 23);
            this.btnSwitchFpgaSection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSwitchFpgaSection.TabIndex = 10005;
            this.btnSwitchFpgaSection.Text = "重新加载";
            this.btnSwitchFpgaSection.Click += new System.EventHandler(this.btnSwitchFpgaSection_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Controls.Add(this.btnDownMCU);
            this.ribbonBar2.Controls.Add(this.txtMbMCU);
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.ribbonBar2.Location = new System.Drawing.Point(365, 2);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(189, 105);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 3;
            this.ribbonBar2.Text = "主板MCU下载";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnDownMCU
            // 
            this.btnDownMCU.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownMCU.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDownMCU.Location = new System.Drawing.Point(119, 30);
            this.btnDownMCU.Name = "btnDownMCU";
            this.btnDownMCU.Size = new System.Drawing.Size(64, 23);
            this.btnDownMCU.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownMCU.TabIndex = 7;
            this.btnDownMCU.Text = "下载";
            this.btnDownMCU.Click += new System.EventHandler(this.btnDownMCU_Click);
            // 
            // txtMbMCU
            // 
            this.txtMbMCU.Border.Class = "TextBoxBorder";
            this.txtMbMCU.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMbMCU.ButtonCustom.Visible = true;
            this.txtMbMCU.Location = new System.Drawing.Point(4, 5);
            this.txtMbMCU.Name = "txtMbMCU";
            this.txtMbMCU.Size = new System.Drawing.Size(179, 21);
            this.txtMbMCU.TabIndex = 6;
            this.txtMbMCU.ButtonCustomClick += new System.EventHandler(this.txtMbMCU_ButtonCustomClick);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribTVFirmware
            // 
            this.ribTVFirmware.AutoOverflowEnabled = true;
            this.ribTVFirmware.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribTVFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribTVFirmware.ContainerControlProcessDialogKey = true;
            this.ribTVFirmware.Controls.Add(this.btnfrontfpgaTest);
            this.ribTVFirmware.Controls.Add(this.cbfrontzone);
            this.ribTVFirmware.Controls.Add(this.btnfrontfpgadown);
            this.ribTVFirmware.Controls.Add(this.txtfrontfpga);
            this.ribTVFirmware.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer24});
            this.ribTVFirmware.Location = new System.Drawing.Point(2, 2);
            this.ribTVFirmware.Name = "ribTVFirmware";
            this.ribTVFirmware.Size = new System.Drawing.Size(361, 105);
            this.ribTVFirmware.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribTVFirmware.TabIndex = 2;
            this.ribTVFirmware.Text = "主板FPGA下载";
            this.ribTVFirmware.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribTVFirmware.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnfrontfpgaTest
            // 
            this.btnfrontfpgaTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnfrontfpgaTest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnfrontfpgaTest.Location = new System.Drawing.Point(267, 29);
            this.btnfrontfpgaTest.Name = "btnfrontfpgaTest";
            this.btnfrontfpgaTest.Size = new System.Drawing.Size(88, 23);
            this.btnfrontfpgaTest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnfrontfpgaTest.TabIndex = 10004;
            this.btnfrontfpgaTest.Text = "固件检测";
            this.btnfrontfpgaTest.Click += new System.EventHandler(this.btnfrontfpgaTest_Click);
            // 
            // cbfrontzone
            // 
            this.cbfrontzone.DisplayMember = "Text";
            this.cbfrontzone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbfrontzone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbfrontzone.FormattingEnabled = true;
            this.cbfrontzone.ItemHeight = 15;
            this.cbfrontzone.Location = new System.Drawing.Point(23, 37);
            this.cbfrontzone.Name = "cbfrontzone";
            this.cbfrontzone.Size = new System.Drawing.Size(84, 21);
            this.cbfrontzone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbfrontzone.TabIndex = 8;
            this.cbfrontzone.Visible = false;
            // 
            // btnfrontfpgadown
            // 
            this.btnfrontfpgadown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnfrontfpgadown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnfrontfpgadown.Location = new System.Drawing.Point(292, 4);
            this.btnfrontfpgadown.Name = "btnfrontfpgadown";
            this.btnfrontfpgadown.Size = new System.Drawing.Size(64, 23);
            this.btnfrontfpgadown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnfrontfpgadown.TabIndex = 7;
            this.btnfrontfpgadown.Text = "下载";
            this.btnfrontfpgadown.Click += new System.EventHandler(this.btnfrontfpgadown_Click);
            // 
            // txtfrontfpga
            // 
            this.txtfrontfpga.Border.Class = "TextBoxBorder";
            this.txtfrontfpga.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtfrontfpga.ButtonCustom.Visible = true;
            this.txtfrontfpga.Location = new System.Drawing.Point(4, 5);
            this.txtfrontfpga.Name = "txtfrontfpga";
            this.txtfrontfpga.Size = new System.Drawing.Size(285, 21);
            this.txtfrontfpga.TabIndex = 6;
            this.txtfrontfpga.ButtonCustomClick += new System.EventHandler(this.txtfrontfpga_ButtonCustomClick);
            // 
            // itemContainer24
            // 
            this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer24.Name = "itemContainer24";
            this.itemContainer24.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribProgDownload
            // 
            this.ribProgDownload.AttachedControl = this.tabControlPanel7;
            this.ribProgDownload.Name = "ribProgDownload";
            this.ribProgDownload.Text = "程序下载";
            // 
            // tabControlPanel8
            // 
            this.tabControlPanel8.Controls.Add(this.panelEx10);
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel8.Name = "tabControlPanel8";
            this.tabControlPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel8.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel8.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel8.Style.GradientAngle = 90;
            this.tabControlPanel8.TabIndex = 8;
            this.tabControlPanel8.TabItem = this.tabSignalSelect;
            // 
            // panelEx10
            // 
            this.panelEx10.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx10.Controls.Add(this.rbHDMI);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Location = new System.Drawing.Point(1, 1);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1022, 108);
            this.panelEx10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx10.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx10.Style.GradientAngle = 90;
            this.panelEx10.TabIndex = 0;
            // 
            // rbHDMI
            // 
            this.rbHDMI.AutoOverflowEnabled = true;
            this.rbHDMI.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbHDMI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbHDMI.ContainerControlProcessDialogKey = true;
            this.rbHDMI.Controls.Add(this.btnHdmiSelect);
            this.rbHDMI.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbHdmiSelect});
            this.rbHDMI.Location = new System.Drawing.Point(3, 3);
            this.rbHDMI.Name = "rbHDMI";
            this.rbHDMI.Size = new System.Drawing.Size(185, 104);
            this.rbHDMI.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbHDMI.TabIndex = 0;
            this.rbHDMI.Text = "HDMI信号输入";
            this.rbHDMI.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbHDMI.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnHdmiSelect
            // 
            this.btnHdmiSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHdmiSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHdmiSelect.Location = new System.Drawing.Point(130, 3);
            this.btnHdmiSelect.Name = "btnHdmiSelect";
            this.btnHdmiSelect.Size = new System.Drawing.Size(49, 23);
            this.btnHdmiSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHdmiSelect.TabIndex = 10000;
            this.btnHdmiSelect.Text = "设置";
            this.btnHdmiSelect.Click += new System.EventHandler(this.btnHdmiSelect_Click);
            // 
            // cbHdmiSelect
            // 
            this.cbHdmiSelect.ComboWidth = 125;
            this.cbHdmiSelect.DropDownHeight = 106;
            this.cbHdmiSelect.ItemHeight = 16;
            this.cbHdmiSelect.Name = "cbHdmiSelect";
            // 
            // tabSignalSelect
            // 
            this.tabSignalSelect.AttachedControl = this.tabControlPanel8;
            this.tabSignalSelect.Name = "tabSignalSelect";
            this.tabSignalSelect.Text = "信号选择";
            // 
            // labelX19
            // 
            this.labelX19.AutoSize = true;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(188, 5);
        }
    }
}
