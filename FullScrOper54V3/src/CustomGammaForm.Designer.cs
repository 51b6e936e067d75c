namespace FullScrOper_54_V3
{
    partial class CustomGammaForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomGammaForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxColor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.curveGamma = new CurveControl();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSet);
            this.panelEx1.Controls.Add(this.curveGamma);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.comboBoxColor);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(262, 330);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.Location = new System.Drawing.Point(184, 298);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(7, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(31, 18);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "颜色";
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.DisplayMember = "Text";
            this.comboBoxColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColor.FormattingEnabled = true;
            this.comboBoxColor.ItemHeight = 15;
            this.comboBoxColor.Location = new System.Drawing.Point(44, 9);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(91, 21);
            this.comboBoxColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxColor.TabIndex = 1;
            this.comboBoxColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxColor_SelectedIndexChanged);
            // 
            // curveGamma
            // 
            this.curveGamma.AllPoints = ((System.Collections.Generic.List<System.Drawing.Point>)(resources.GetObject("curveGamma.AllPoints")));
            this.curveGamma.BackColor = System.Drawing.Color.DarkGray;
            this.curveGamma.BluePoints = ((System.Collections.Generic.List<System.Drawing.Point>)(resources.GetObject("curveGamma.BluePoints")));
            this.curveGamma.BolType = true;
            this.curveGamma.GreenPoints = ((System.Collections.Generic.List<System.Drawing.Point>)(resources.GetObject("curveGamma.GreenPoints")));
            this.curveGamma.Location = new System.Drawing.Point(3, 36);
            this.curveGamma.Name = "curveGamma";
            this.curveGamma.RedPoints = ((System.Collections.Generic.List<System.Drawing.Point>)(resources.GetObject("curveGamma.RedPoints")));
            this.curveGamma.Size = new System.Drawing.Size(256, 256);
            this.curveGamma.StrColor = "All Channels";
            this.curveGamma.TabIndex = 3;
            this.curveGamma.GammaValueChanged += new System.EventHandler(this.curveGamma_GammaValueChanged);
            // 
            // CustomGammaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 330);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomGammaForm";
            this.Text = "自定义GAMMA曲线";
            this.Load += new System.EventHandler(this.CustomGammaForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxColor;
        private CurveControl curveGamma;
        private DevComponents.DotNetBar.ButtonX btnSet;
    }
}
