namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_MbFPGA_0
    {
        #region IContainer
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

        #endregion

        #region

        private System.Windows.Forms.OpenFileDialog openFileDlg;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUnitFPGAZone;

        private DevComponents.DotNetBar.ButtonX btnDownUnitFPGA;

        private DevComponents.DotNetBar.Controls.TextBoxX txtUnitFpga;

        private DevComponents.DotNetBar.ButtonX btnStop;

        private DevComponents.DotNetBar.ButtonX btnSwitchFPGASection;


        #endregion

        #region InitializeComponent
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.cbUnitFPGAZone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDownUnitFPGA = new DevComponents.DotNetBar.ButtonX();
            this.txtUnitFpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.btnSwitchFPGASection = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // cbUnitFPGAZone
            // 
            this.cbUnitFPGAZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUnitFPGAZone.DisplayMember = "Text";
            this.cbUnitFPGAZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbUnitFPGAZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitFPGAZone.FormattingEnabled = true;
            this.cbUnitFPGAZone.ItemHeight = 15;
            this.cbUnitFPGAZone.Location = new System.Drawing.Point(6, 42);
            this.cbUnitFPGAZone.Name = "cbUnitFPGAZone";
            this.cbUnitFPGAZone.Size = new System.Drawing.Size(95, 21);
            this.cbUnitFPGAZone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUnitFPGAZone.TabIndex = 14;
            this.cbUnitFPGAZone.Visible = false;
            // 
            // btnDownUnitFPGA
            // 
            this.btnDownUnitFPGA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownUnitFPGA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownUnitFPGA.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDownUnitFPGA.Location = new System.Drawing.Point(305, 40);
            this.btnDownUnitFPGA.Name = "btnDownUnitFPGA";
            this.btnDownUnitFPGA.Size = new System.Drawing.Size(77, 23);
            this.btnDownUnitFPGA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownUnitFPGA.TabIndex = 13;
            this.btnDownUnitFPGA.Text = "下载";
            this.btnDownUnitFPGA.Click += new System.EventHandler(this.btnDownUnitFPGA_Click);
            // 
            // txtUnitFpga
            // 
            this.txtUnitFpga.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnitFpga.Border.Class = "TextBoxBorder";
            this.txtUnitFpga.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUnitFpga.ButtonCustom.Visible = true;
            this.txtUnitFpga.Location = new System.Drawing.Point(6, 13);
            this.txtUnitFpga.Name = "txtUnitFpga";
            this.txtUnitFpga.Size = new System.Drawing.Size(376, 21);
            this.txtUnitFpga.TabIndex = 12;
            this.txtUnitFpga.ButtonCustomClick += new System.EventHandler(this.txtUnitFpga_ButtonCustomClick);
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStop.Location = new System.Drawing.Point(389, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStop.TabIndex = 16;
            this.btnStop.Text = "停止下载";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnSwitchFPGASection
            // 
            this.btnSwitchFPGASection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSwitchFPGASection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitchFPGASection.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSwitchFPGASection.Location = new System.Drawing.Point(389, 13);
            this.btnSwitchFPGASection.Name = "btnSwitchFPGASection";
            this.btnSwitchFPGASection.Size = new System.Drawing.Size(95, 23);
            this.btnSwitchFPGASection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSwitchFPGASection.TabIndex = 17;
            this.btnSwitchFPGASection.Text = "重新加载";
            this.btnSwitchFPGASection.Click += new System.EventHandler(this.btnSwitchFPGASection_Click);
            // 
            // TW_MbFPGA_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSwitchFPGASection);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.cbUnitFPGAZone);
            this.Controls.Add(this.btnDownUnitFPGA);
            this.Controls.Add(this.txtUnitFpga);
            this.Name = "TW_MbFPGA_0";
            this.Load += new System.EventHandler(this.TW_FrontFPGA_0_Load);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
