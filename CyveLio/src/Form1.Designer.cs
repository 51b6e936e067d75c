namespace CyveLio
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeUnit = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.gpPara = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.slider2 = new DevComponents.DotNetBar.Controls.Slider();
            this.btnPreviewReset = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.numpercent = new DevComponents.Editors.DoubleInput();
            this.slider1 = new DevComponents.DotNetBar.Controls.Slider();
            this.btnSetStartGray = new DevComponents.DotNetBar.ButtonX();
            this.dblStartGray = new DevComponents.Editors.DoubleInput();
            this.btnWriteToLamp = new DevComponents.DotNetBar.ButtonX();
            this.btnRestoredata = new DevComponents.DotNetBar.ButtonX();
            this.btnBackdata = new DevComponents.DotNetBar.ButtonX();
            this.btnSetGamma = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnCalibrationOff = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dblGamma = new DevComponents.Editors.DoubleInput();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.intOutputCount = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnCalibrationOn = new DevComponents.DotNetBar.ButtonX();
            this.ckSingleCabinate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnWriteToMB = new DevComponents.DotNetBar.ButtonX();
            this.ckSingleModule = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnReadData = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonX();
            this.btnLoad = new DevComponents.DotNetBar.ButtonX();
            this.btnSetOutputCount = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbIPList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.btnLoadPreData = new DevComponents.DotNetBar.ButtonX();
            this.edgCtrl = new CyveLio.EdgBright_Ctr.EdgAdjustCrl();
            ((System.ComponentModel.ISupportInitialize)(this.treeUnit)).BeginInit();
            this.gpPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numpercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStartGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intOutputCount)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeUnit
            // 
            this.treeUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeUnit.AllowDrop = true;
            this.treeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeUnit.BackColor = System.Drawing.SystemColors.Window;
            this.treeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeUnit.DragDropEnabled = false;
            this.treeUnit.DragDropNodeCopyEnabled = false;
            this.treeUnit.Location = new System.Drawing.Point(3, 158);
            this.treeUnit.MultiSelect = true;
            this.treeUnit.Name = "treeUnit";
            this.treeUnit.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.treeUnit.NodesConnector = this.nodeConnector1;
            this.treeUnit.NodeStyle = this.elementStyle1;
            this.treeUnit.PathSeparator = ";";
            this.treeUnit.Size = new System.Drawing.Size(228, 350);
            this.treeUnit.Styles.Add(this.elementStyle1);
            this.treeUnit.TabIndex = 1;
            this.treeUnit.Text = "advTree1";
            this.treeUnit.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeUnit_AfterNodeSelect);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // gpPara
            // 
            this.gpPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpPara.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpPara.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpPara.Controls.Add(this.slider2);
            this.gpPara.Controls.Add(this.btnPreviewReset);
            this.gpPara.Controls.Add(this.buttonX1);
            this.gpPara.Controls.Add(this.numpercent);
            this.gpPara.Controls.Add(this.slider1);
            this.gpPara.Controls.Add(this.btnSetStartGray);
            this.gpPara.Controls.Add(this.dblStartGray);
            this.gpPara.Controls.Add(this.btnWriteToLamp);
            this.gpPara.Controls.Add(this.btnRestoredata);
            this.gpPara.Controls.Add(this.btnBackdata);
            this.gpPara.Controls.Add(this.btnSetGamma);
            this.gpPara.Controls.Add(this.labelX5);
            this.gpPara.Controls.Add(this.labelX3);
            this.gpPara.Controls.Add(this.btnCalibrationOff);
            this.gpPara.Controls.Add(this.labelX2);
            this.gpPara.Controls.Add(this.dblGamma);
            this.gpPara.Controls.Add(this.btnPreview);
            this.gpPara.Controls.Add(this.intOutputCount);
            this.gpPara.Controls.Add(this.labelX1);
            this.gpPara.Controls.Add(this.btnCalibrationOn);
            this.gpPara.Controls.Add(this.ckSingleCabinate);
            this.gpPara.Controls.Add(this.btnWriteToMB);
            this.gpPara.Controls.Add(this.ckSingleModule);
            this.gpPara.Controls.Add(this.btnReadData);
            this.gpPara.DrawTitleBox = false;
            this.gpPara.Location = new System.Drawing.Point(3, 34);
            this.gpPara.Name = "gpPara";
            this.gpPara.Size = new System.Drawing.Size(1149, 120);
            this.gpPara.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpPara.Style.BackColorGradientAngle = 90;
            this.gpPara.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpPara.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPara.Style.BorderBottomWidth = 1;
            this.gpPara.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpPara.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPara.Style.BorderLeftWidth = 1;
            this.gpPara.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPara.Style.BorderRightWidth = 1;
            this.gpPara.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPara.Style.BorderTopWidth = 1;
            this.gpPara.Style.CornerDiameter = 4;
            this.gpPara.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpPara.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpPara.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpPara.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPara.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPara.TabIndex = 0;
            this.gpPara.Text = "参数信息";
            // 
            // slider2
            // 
            this.slider2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider2.LabelWidth = 110;
            this.slider2.Location = new System.Drawing.Point(553, 42);
            this.slider2.Name = "slider2";
            this.slider2.Size = new System.Drawing.Size(328, 29);
            this.slider2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider2.TabIndex = 26;
            this.slider2.Text = "起始灰度";
            this.slider2.Value = 0;
            this.slider2.ValueChanged += new System.EventHandler(this.slider2_ValueChanged);
            // 
            // btnPreviewReset
            // 
            this.btnPreviewReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreviewReset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPreviewReset.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreviewReset.Location = new System.Drawing.Point(187, 52);
            this.btnPreviewReset.Name = "btnPreviewReset";
            this.btnPreviewReset.Size = new System.Drawing.Size(91, 43);
            this.btnPreviewReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreviewReset.TabIndex = 25;
            this.btnPreviewReset.Text = "预览窗口复位";
            this.btnPreviewReset.Tooltip = "效果预览，亮暗线定位。\r\n可以使用A、W、S、D键对预览窗口进行定位。\r\n向上方向键（↑）调高边线亮度，向下（↓）方向键调低亮度";
            this.btnPreviewReset.Click += new System.EventHandler(this.btnPreviewReset_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(968, 73);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 24;
            this.buttonX1.Text = "确定";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click_1);
            // 
            // numpercent
            // 
            this.numpercent.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numpercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numpercent.ButtonFreeText.Checked = true;
            this.numpercent.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numpercent.FreeTextEntryMode = true;
            this.numpercent.Increment = 1D;
            this.numpercent.Location = new System.Drawing.Point(887, 73);
            this.numpercent.MaxValue = 100D;
            this.numpercent.MinValue = 0D;
            this.numpercent.Name = "numpercent";
            this.numpercent.ShowUpDown = true;
            this.numpercent.Size = new System.Drawing.Size(75, 21);
            this.numpercent.TabIndex = 23;
            this.numpercent.Value = 100D;
            this.numpercent.ValueChanged += new System.EventHandler(this.numpercent_ValueChanged);
            // 
            // slider1
            // 
            this.slider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider1.LabelWidth = 110;
            this.slider1.Location = new System.Drawing.Point(553, 67);
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(328, 29);
            this.slider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider1.TabIndex = 22;
            this.slider1.Text = "预览背景RGB";
            this.slider1.Value = 0;
            this.slider1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // btnSetStartGray
            // 
            this.btnSetStartGray.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetStartGray.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetStartGray.Location = new System.Drawing.Point(968, 42);
            this.btnSetStartGray.Name = "btnSetStartGray";
            this.btnSetStartGray.Size = new System.Drawing.Size(75, 23);
            this.btnSetStartGray.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetStartGray.TabIndex = 20;
            this.btnSetStartGray.Text = "确定";
            this.btnSetStartGray.Click += new System.EventHandler(this.btnSetStartGray_Click);
            // 
            // dblStartGray
            // 
            this.dblStartGray.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblStartGray.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblStartGray.ButtonFreeText.Checked = true;
            this.dblStartGray.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblStartGray.FreeTextEntryMode = true;
            this.dblStartGray.Increment = 1D;
            this.dblStartGray.Location = new System.Drawing.Point(887, 44);
            this.dblStartGray.MaxValue = 100D;
            this.dblStartGray.MinValue = 0D;
            this.dblStartGray.Name = "dblStartGray";
            this.dblStartGray.ShowUpDown = true;
            this.dblStartGray.Size = new System.Drawing.Size(75, 21);
            this.dblStartGray.TabIndex = 19;
            this.dblStartGray.Value = 100D;
            this.dblStartGray.ValueChanged += new System.EventHandler(this.dblStartGray_ValueChanged);
            // 
            // btnWriteToLamp
            // 
            this.btnWriteToLamp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWriteToLamp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWriteToLamp.Location = new System.Drawing.Point(375, 52);
            this.btnWriteToLamp.Name = "btnWriteToLamp";
            this.btnWriteToLamp.Size = new System.Drawing.Size(163, 43);
            this.btnWriteToLamp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWriteToLamp.TabIndex = 17;
            this.btnWriteToLamp.Text = "从灯板回读校正数据到主板";
            this.btnWriteToLamp.Visible = false;
            this.btnWriteToLamp.Click += new System.EventHandler(this.btnWriteToLamp_Click_1);
            // 
            // btnRestoredata
            // 
            this.btnRestoredata.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRestoredata.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRestoredata.Location = new System.Drawing.Point(284, 52);
            this.btnRestoredata.Name = "btnRestoredata";
            this.btnRestoredata.Size = new System.Drawing.Size(87, 43);
            this.btnRestoredata.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRestoredata.TabIndex = 15;
            this.btnRestoredata.Text = "还原校正数据";
            this.btnRestoredata.Click += new System.EventHandler(this.btnRestoredata_Click);
            // 
            // btnBackdata
            // 
            this.btnBackdata.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackdata.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBackdata.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBackdata.Location = new System.Drawing.Point(140, 0);
            this.btnBackdata.Name = "btnBackdata";
            this.btnBackdata.Size = new System.Drawing.Size(130, 43);
            this.btnBackdata.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBackdata.TabIndex = 14;
            this.btnBackdata.Text = "2.备份校正数据";
            this.btnBackdata.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnSetGamma
            // 
            this.btnSetGamma.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetGamma.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetGamma.Location = new System.Drawing.Point(1163, 64);
            this.btnSetGamma.Name = "btnSetGamma";
            this.btnSetGamma.Size = new System.Drawing.Size(49, 23);
            this.btnSetGamma.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetGamma.TabIndex = 11;
            this.btnSetGamma.Text = "设置";
            this.btnSetGamma.Visible = false;
            this.btnSetGamma.Click += new System.EventHandler(this.btnSetGamma_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.SystemColors.Control;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(546, -7);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(1, 100);
            this.labelX5.TabIndex = 13;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.SystemColors.Control;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(1, 46);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(540, 1);
            this.labelX3.TabIndex = 12;
            // 
            // btnCalibrationOff
            // 
            this.btnCalibrationOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCalibrationOff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCalibrationOff.Location = new System.Drawing.Point(97, 52);
            this.btnCalibrationOff.Name = "btnCalibrationOff";
            this.btnCalibrationOff.Size = new System.Drawing.Size(87, 43);
            this.btnCalibrationOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCalibrationOff.TabIndex = 8;
            this.btnCalibrationOff.Text = "校正关";
            this.btnCalibrationOff.Click += new System.EventHandler(this.btnCalibrationOff_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(1132, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(69, 23);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "当前Gamma";
            this.labelX2.Visible = false;
            // 
            // dblGamma
            // 
            this.dblGamma.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblGamma.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblGamma.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblGamma.DisplayFormat = "0.0";
            this.dblGamma.Increment = 0.1D;
            this.dblGamma.Location = new System.Drawing.Point(1108, 65);
            this.dblGamma.MaxValue = 5D;
            this.dblGamma.MinValue = 0D;
            this.dblGamma.Name = "dblGamma";
            this.dblGamma.ShowUpDown = true;
            this.dblGamma.Size = new System.Drawing.Size(53, 21);
            this.dblGamma.TabIndex = 9;
            this.dblGamma.Value = 2.4D;
            this.dblGamma.Visible = false;
            // 
            // btnPreview
            // 
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPreview.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.Location = new System.Drawing.Point(274, 0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(130, 43);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "3.弹出预览窗口";
            this.btnPreview.Tooltip = "效果预览，亮暗线定位。\r\n可以使用A、W、S、D键对预览窗口进行定位。\r\n向上方向键（↑）调高边线亮度，向下（↓）方向键调低亮度";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // intOutputCount
            // 
            this.intOutputCount.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intOutputCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intOutputCount.ButtonFreeText.Checked = true;
            this.intOutputCount.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intOutputCount.Enabled = false;
            this.intOutputCount.FreeTextEntryMode = true;
            this.intOutputCount.Location = new System.Drawing.Point(1227, 18);
            this.intOutputCount.MaxValue = 4;
            this.intOutputCount.MinValue = 1;
            this.intOutputCount.Name = "intOutputCount";
            this.intOutputCount.ShowUpDown = true;
            this.intOutputCount.Size = new System.Drawing.Size(80, 21);
            this.intOutputCount.TabIndex = 1;
            this.intOutputCount.Value = 1;
            this.intOutputCount.Visible = false;
            this.intOutputCount.ValueChanged += new System.EventHandler(this.intOutputCount_ValueChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(1132, 29);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "输出口个数";
            this.labelX1.Visible = false;
            // 
            // btnCalibrationOn
            // 
            this.btnCalibrationOn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCalibrationOn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCalibrationOn.Location = new System.Drawing.Point(5, 52);
            this.btnCalibrationOn.Name = "btnCalibrationOn";
            this.btnCalibrationOn.Size = new System.Drawing.Size(87, 43);
            this.btnCalibrationOn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCalibrationOn.TabIndex = 8;
            this.btnCalibrationOn.Text = "校正开";
            this.btnCalibrationOn.Click += new System.EventHandler(this.btnSwitchCalibration_Click);
            // 
            // ckSingleCabinate
            // 
            this.ckSingleCabinate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckSingleCabinate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.ckSingleCabinate.Location = new System.Drawing.Point(1123, 44);
            this.ckSingleCabinate.Name = "ckSingleCabinate";
            this.ckSingleCabinate.Size = new System.Drawing.Size(71, 23);
            this.ckSingleCabinate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckSingleCabinate.TabIndex = 3;
            this.ckSingleCabinate.Text = "单箱体";
            this.ckSingleCabinate.Visible = false;
            // 
            // btnWriteToMB
            // 
            this.btnWriteToMB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWriteToMB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWriteToMB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWriteToMB.Location = new System.Drawing.Point(408, 0);
            this.btnWriteToMB.Name = "btnWriteToMB";
            this.btnWriteToMB.Size = new System.Drawing.Size(130, 43);
            this.btnWriteToMB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWriteToMB.TabIndex = 4;
            this.btnWriteToMB.Text = "4.修改边缘亮暗线";
            this.btnWriteToMB.Tooltip = "写调节后的亮暗线数据到箱体";
            this.btnWriteToMB.Click += new System.EventHandler(this.btnWriteToMB_Click);
            // 
            // ckSingleModule
            // 
            this.ckSingleModule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckSingleModule.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.ckSingleModule.Checked = true;
            this.ckSingleModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSingleModule.CheckValue = "Y";
            this.ckSingleModule.Location = new System.Drawing.Point(1227, 45);
            this.ckSingleModule.Name = "ckSingleModule";
            this.ckSingleModule.Size = new System.Drawing.Size(71, 23);
            this.ckSingleModule.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckSingleModule.TabIndex = 3;
            this.ckSingleModule.Text = "单模块";
            this.ckSingleModule.Visible = false;
            // 
            // btnReadData
            // 
            this.btnReadData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadData.Location = new System.Drawing.Point(6, 0);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(130, 43);
            this.btnReadData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadData.TabIndex = 6;
            this.btnReadData.Text = "1.读取校正数据";
            this.btnReadData.Tooltip = "从箱体读取校正数据。只有从箱体读取校正数据后才能对亮暗线进行调节。我们将以此数据为基础对亮暗线进行调节";
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAs.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveAs.Location = new System.Drawing.Point(124, 548);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(107, 31);
            this.btnSaveAs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "保存文件";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLoad.Location = new System.Drawing.Point(3, 548);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(111, 31);
            this.btnLoad.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "加载文件";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSetOutputCount
            // 
            this.btnSetOutputCount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetOutputCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetOutputCount.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetOutputCount.Location = new System.Drawing.Point(3, 514);
            this.btnSetOutputCount.Name = "btnSetOutputCount";
            this.btnSetOutputCount.Size = new System.Drawing.Size(228, 31);
            this.btnSetOutputCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetOutputCount.TabIndex = 2;
            this.btnSetOutputCount.Text = "数据初始化";
            this.btnSetOutputCount.Click += new System.EventHandler(this.btnSetOutputCount_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cbIPList);
            this.panelEx1.Controls.Add(this.labelX11);
            this.panelEx1.Controls.Add(this.labelX9);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.labelX8);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.Controls.Add(this.btnLoadPreData);
            this.panelEx1.Controls.Add(this.edgCtrl);
            this.panelEx1.Controls.Add(this.treeUnit);
            this.panelEx1.Controls.Add(this.gpPara);
            this.panelEx1.Controls.Add(this.btnSetOutputCount);
            this.panelEx1.Controls.Add(this.btnLoad);
            this.panelEx1.Controls.Add(this.btnSaveAs);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1155, 618);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // cbIPList
            // 
            this.cbIPList.DisplayMember = "Text";
            this.cbIPList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbIPList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPList.FormattingEnabled = true;
            this.cbIPList.ItemHeight = 15;
            this.cbIPList.Location = new System.Drawing.Point(114, 5);
            this.cbIPList.Name = "cbIPList";
            this.cbIPList.Size = new System.Drawing.Size(121, 21);
            this.cbIPList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbIPList.TabIndex = 20;
            this.cbIPList.SelectedIndexChanged += new System.EventHandler(this.cbIPList_SelectedIndexChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(12, 5);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(96, 23);
            this.labelX11.TabIndex = 19;
            this.labelX11.Text = "IP地址";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Red;
            this.labelX9.Location = new System.Drawing.Point(237, 488);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(624, 23);
            this.labelX9.TabIndex = 9;
            this.labelX9.Text = "1.按住鼠标左键拖动窗口进行定位";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Red;
            this.labelX4.Location = new System.Drawing.Point(237, 465);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(498, 23);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "预览窗口快捷键使用提示:";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Red;
            this.labelX8.Location = new System.Drawing.Point(237, 537);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(674, 30);
            this.labelX8.TabIndex = 7;
            this.labelX8.Text = "3.使用向上（↑）方向键调亮选中边线，使用向下（↓）方向键调暗选中边线";
            this.labelX8.WordWrap = true;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Red;
            this.labelX7.Location = new System.Drawing.Point(237, 514);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(482, 23);
            this.labelX7.TabIndex = 7;
            this.labelX7.Text = "2.通过A、W、S、D按键对窗口进行精确定位";
            // 
            // btnLoadPreData
            // 
            this.btnLoadPreData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoadPreData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadPreData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLoadPreData.Location = new System.Drawing.Point(3, 583);
            this.btnLoadPreData.Name = "btnLoadPreData";
            this.btnLoadPreData.Size = new System.Drawing.Size(228, 31);
            this.btnLoadPreData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLoadPreData.TabIndex = 5;
            this.btnLoadPreData.Text = "加载上次文件";
            this.btnLoadPreData.Click += new System.EventHandler(this.btnLoadPreData_Click);
            // 
            // edgCtrl
            // 
            this.edgCtrl.BL1Percent = 0D;
            this.edgCtrl.BL2Percent = 0D;
            this.edgCtrl.BLTitle = "BL Pixel";
            this.edgCtrl.BM1Percent = 0D;
            this.edgCtrl.BM2Percent = 0D;
            this.edgCtrl.BMTitle = "B Line";
            this.edgCtrl.BR1Percent = 0D;
            this.edgCtrl.BR2Percent = 0D;
            this.edgCtrl.BRTitle = "BR Pixel";
            this.edgCtrl.Location = new System.Drawing.Point(237, 158);
            this.edgCtrl.MinValue = 0D;
            this.edgCtrl.ML1Percent = 0D;
            this.edgCtrl.ML2Percent = 0D;
            this.edgCtrl.MLTitle = "L Line";
            this.edgCtrl.MM1Percent = 0D;
            this.edgCtrl.MM2Percent = 0D;
            this.edgCtrl.MR1Percent = 0D;
            this.edgCtrl.MR2Percent = 0D;
            this.edgCtrl.MRTitle = "R Line";
            this.edgCtrl.Name = "edgCtrl";
            this.edgCtrl.Size = new System.Drawing.Size(389, 301);
            this.edgCtrl.TabIndex = 2;
            this.edgCtrl.TL1Percent = 0D;
            this.edgCtrl.TL2Percent = 0D;
            this.edgCtrl.TLTitle = "TL Pixel";
            this.edgCtrl.TM1Percent = 0D;
            this.edgCtrl.TM2Percent = 0D;
            this.edgCtrl.TR1Percent = 0D;
            this.edgCtrl.TR2Percent = 0D;
            this.edgCtrl.TRTitle = "TR Pixel";
            this.edgCtrl.TTitle = "T Line";
            this.edgCtrl.PercentChanged += new CyveLio.EdgBright_Ctr.EdgAdjustCrl.PercentChangedHandler(this.edgCtrl_PercentChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 618);
            this.Controls.Add(this.panelEx1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new PluginLib.BaseFormV2.FormCloseDelegate(this.Form1_FormClosing);
            this.UnitTypeChanged += new PluginLib.BaseFormV2.UnitTypeChangedDelegate(this.Form1_UnitTypeChanged);
            this.CommunicationToSerialPort += new PluginLib.BaseFormV2.CommunicationToSerialPortDelegate(this.Form1_CommunicationToSerialPort);
            this.CommunicationToNetwork += new PluginLib.BaseFormV2.CommunicationToNetworkDelegate(this.Form1_CommunicationToNetwork);
            this.UnitAddressChanged += new PluginLib.BaseFormV2.UnitAddressChangedDelegate(this.Form1_UnitAddressChanged);
            this.CommandTimeChanged += new PluginLib.BaseFormV2.CommandTimeChangedDelegate(this.Form1_CommandTimeChanged);
            this.reActived += new PluginLib.BaseFormV2.ReActivedDelegate(this.Form1_reActived);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeUnit)).EndInit();
            this.gpPara.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numpercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStartGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intOutputCount)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public DevComponents.AdvTree.AdvTree treeUnit;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.GroupPanel gpPara;
        private DevComponents.DotNetBar.ButtonX btnSaveAs;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckSingleModule;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckSingleCabinate;
        private DevComponents.DotNetBar.ButtonX btnLoad;
        private DevComponents.DotNetBar.ButtonX btnSetOutputCount;
        private DevComponents.Editors.IntegerInput intOutputCount;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnWriteToMB;
        private DevComponents.DotNetBar.ButtonX btnPreview;
        private CyveLio.EdgBright_Ctr.EdgAdjustCrl edgCtrl;
        private DevComponents.DotNetBar.ButtonX btnReadData;
        private DevComponents.DotNetBar.ButtonX btnCalibrationOn;
        private DevComponents.DotNetBar.ButtonX btnCalibrationOff;
        private DevComponents.Editors.DoubleInput dblGamma;
        private DevComponents.DotNetBar.ButtonX btnSetGamma;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnLoadPreData;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX btnRestoredata;
        private DevComponents.DotNetBar.ButtonX btnBackdata;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX btnWriteToLamp;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX btnSetStartGray;
        private DevComponents.Editors.DoubleInput dblStartGray;
        private DevComponents.DotNetBar.Controls.Slider slider1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.Editors.DoubleInput numpercent;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbIPList;
        private DevComponents.DotNetBar.ButtonX btnPreviewReset;
        private DevComponents.DotNetBar.Controls.Slider slider2;
    }
}
