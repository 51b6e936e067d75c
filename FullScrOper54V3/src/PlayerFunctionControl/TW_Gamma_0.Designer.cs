namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_Gamma_0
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
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.btnGammaFileSet = new DevComponents.DotNetBar.ButtonX();
            this.txtGammaFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSimpleSet = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.dblSimple = new DevComponents.Editors.DoubleInput();
            this.rbB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbG = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbGammaAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnReadGammaTag = new DevComponents.DotNetBar.ButtonX();
            this.btnSetGammaTag = new DevComponents.DotNetBar.ButtonX();
            this.dblGammaTag = new DevComponents.Editors.DoubleInput();
            ((System.ComponentModel.ISupportInitialize)(this.dblSimple)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblGammaTag)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "*.txt|*.txt|*.gamma|*.gamma";
            this.openFileDlg.Title = "选择GAMMA文件";
            // 
            // btnGammaFileSet
            // 
            this.btnGammaFileSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGammaFileSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGammaFileSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGammaFileSet.Location = new System.Drawing.Point(433, 72);
            this.btnGammaFileSet.Name = "btnGammaFileSet";
            this.btnGammaFileSet.Size = new System.Drawing.Size(49, 23);
            this.btnGammaFileSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGammaFileSet.TabIndex = 28;
            this.btnGammaFileSet.Text = "设置";
            this.btnGammaFileSet.Click += new System.EventHandler(this.btnGammaFileSet_Click);
            // 
            // txtGammaFile
            // 
            this.txtGammaFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGammaFile.BackColor = System.Drawing.Color.White;
            this.txtGammaFile.Border.Class = "TextBoxBorder";
            this.txtGammaFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGammaFile.ButtonCustom.Visible = true;
            this.txtGammaFile.ForeColor = System.Drawing.Color.Black;
            this.txtGammaFile.Location = new System.Drawing.Point(73, 73);
            this.txtGammaFile.Name = "txtGammaFile";
            this.txtGammaFile.Size = new System.Drawing.Size(356, 21);
            this.txtGammaFile.TabIndex = 27;
            this.txtGammaFile.ButtonCustomClick += new System.EventHandler(this.txtGammaFile_ButtonCustomClick);
            // 
            // btnSimpleSet
            // 
            this.btnSimpleSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSimpleSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpleSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSimpleSet.Location = new System.Drawing.Point(433, 39);
            this.btnSimpleSet.Name = "btnSimpleSet";
            this.btnSimpleSet.Size = new System.Drawing.Size(49, 23);
            this.btnSimpleSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSimpleSet.TabIndex = 26;
            this.btnSimpleSet.Text = "设置";
            this.btnSimpleSet.Click += new System.EventHandler(this.btnSimpleSet_Click);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(11, 74);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(56, 18);
            this.labelX3.TabIndex = 24;
            this.labelX3.Text = "文件设置";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(11, 42);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(56, 18);
            this.labelX4.TabIndex = 25;
            this.labelX4.Text = "简单设置";
            // 
            // dblSimple
            // 
            this.dblSimple.AllowEmptyState = false;
            this.dblSimple.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dblSimple.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblSimple.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblSimple.ButtonFreeText.Checked = true;
            this.dblSimple.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblSimple.DisplayFormat = "0.0";
            this.dblSimple.FreeTextEntryMode = true;
            this.dblSimple.Increment = 0.1D;
            this.dblSimple.Location = new System.Drawing.Point(73, 40);
            this.dblSimple.Name = "dblSimple";
            this.dblSimple.ShowUpDown = true;
            this.dblSimple.Size = new System.Drawing.Size(356, 21);
            this.dblSimple.TabIndex = 23;
            this.dblSimple.Value = 2.4D;
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.BackColor = System.Drawing.Color.Transparent;
            this.rbB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbB.Location = new System.Drawing.Point(170, 14);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(33, 16);
            this.rbB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbB.TabIndex = 22;
            this.rbB.Tag = "B";
            this.rbB.Text = "B";
            // 
            // rbG
            // 
            this.rbG.AutoSize = true;
            this.rbG.BackColor = System.Drawing.Color.Transparent;
            this.rbG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbG.Location = new System.Drawing.Point(122, 14);
            this.rbG.Name = "rbG";
            this.rbG.Size = new System.Drawing.Size(33, 16);
            this.rbG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbG.TabIndex = 21;
            this.rbG.Tag = "G";
            this.rbG.Text = "G";
            // 
            // rbR
            // 
            this.rbR.AutoSize = true;
            this.rbR.BackColor = System.Drawing.Color.Transparent;
            this.rbR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbR.Location = new System.Drawing.Point(76, 14);
            this.rbR.Name = "rbR";
            this.rbR.Size = new System.Drawing.Size(33, 16);
            this.rbR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbR.TabIndex = 20;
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
            this.rbGammaAll.Location = new System.Drawing.Point(3, 13);
            this.rbGammaAll.Name = "rbGammaAll";
            this.rbGammaAll.Size = new System.Drawing.Size(70, 18);
            this.rbGammaAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbGammaAll.TabIndex = 19;
            this.rbGammaAll.Tag = "RGB";
            this.rbGammaAll.Text = "RGB三色";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnReadGammaTag);
            this.groupPanel1.Controls.Add(this.btnSetGammaTag);
            this.groupPanel1.Controls.Add(this.dblGammaTag);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(11, 100);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(471, 64);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 29;
            this.groupPanel1.Text = "Gamma标记";
            this.groupPanel1.Visible = false;
            // 
            // btnReadGammaTag
            // 
            this.btnReadGammaTag.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadGammaTag.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadGammaTag.Location = new System.Drawing.Point(164, 3);
            this.btnReadGammaTag.Name = "btnReadGammaTag";
            this.btnReadGammaTag.Size = new System.Drawing.Size(57, 21);
            this.btnReadGammaTag.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadGammaTag.TabIndex = 1;
            this.btnReadGammaTag.Text = "读取";
            this.btnReadGammaTag.Click += new System.EventHandler(this.btnReadGammaTag_Click);
            // 
            // btnSetGammaTag
            // 
            this.btnSetGammaTag.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetGammaTag.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetGammaTag.Location = new System.Drawing.Point(101, 3);
            this.btnSetGammaTag.Name = "btnSetGammaTag";
            this.btnSetGammaTag.Size = new System.Drawing.Size(57, 21);
            this.btnSetGammaTag.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetGammaTag.TabIndex = 1;
            this.btnSetGammaTag.Text = "设置";
            this.btnSetGammaTag.Click += new System.EventHandler(this.btnSetGammaTag_Click);
            // 
            // dblGammaTag
            // 
            this.dblGammaTag.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dblGammaTag.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dblGammaTag.ButtonFreeText.Checked = true;
            this.dblGammaTag.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dblGammaTag.DisplayFormat = "0.0";
            this.dblGammaTag.FreeTextEntryMode = true;
            this.dblGammaTag.Increment = 0.1D;
            this.dblGammaTag.Location = new System.Drawing.Point(15, 3);
            this.dblGammaTag.Name = "dblGammaTag";
            this.dblGammaTag.ShowUpDown = true;
            this.dblGammaTag.Size = new System.Drawing.Size(80, 21);
            this.dblGammaTag.TabIndex = 0;
            this.dblGammaTag.Value = 2.4D;
            // 
            // TW_Gamma_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnGammaFileSet);
            this.Controls.Add(this.txtGammaFile);
            this.Controls.Add(this.btnSimpleSet);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.dblSimple);
            this.Controls.Add(this.rbB);
            this.Controls.Add(this.rbG);
            this.Controls.Add(this.rbR);
            this.Controls.Add(this.rbGammaAll);
            this.Name = "TW_Gamma_0";
            this.Size = new System.Drawing.Size(496, 457);
            this.Load += new System.EventHandler(this.TW_Gamma_0_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dblSimple)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblGammaTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.ButtonX btnGammaFileSet;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGammaFile;
        private DevComponents.DotNetBar.ButtonX btnSimpleSet;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.DoubleInput dblSimple;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbB;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbG;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbR;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbGammaAll;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btnReadGammaTag;
        private DevComponents.DotNetBar.ButtonX btnSetGammaTag;
        private DevComponents.Editors.DoubleInput dblGammaTag;
    }
}
