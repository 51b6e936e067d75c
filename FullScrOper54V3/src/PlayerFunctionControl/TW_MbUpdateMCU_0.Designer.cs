namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_MbUpdateMCU_0
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.btnDownUnitFPGA = new DevComponents.DotNetBar.ButtonX();
            this.txtUnitFpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // btnDownUnitFPGA
            // 
            this.btnDownUnitFPGA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownUnitFPGA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownUnitFPGA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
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
            this.txtUnitFpga.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnitFpga.Border.Class = "TextBoxBorder";
            this.txtUnitFpga.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUnitFpga.ButtonCustom.Visible = true;
            this.txtUnitFpga.Location = new System.Drawing.Point(6, 13);
            this.txtUnitFpga.Name = "txtUnitFpga";
            this.txtUnitFpga.Size = new System.Drawing.Size(478, 21);
            this.txtUnitFpga.TabIndex = 12;
            this.txtUnitFpga.ButtonCustomClick += new System.EventHandler(this.txtUnitFpga_ButtonCustomClick);
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStop.Location = new System.Drawing.Point(389, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStop.TabIndex = 16;
            this.btnStop.Text = "停止下载";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // TW_MbUpdateMCU_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDownUnitFPGA);
            this.Controls.Add(this.txtUnitFpga);
            this.Name = "TW_MbUpdateMCU_0";
            this.Load += new System.EventHandler(this.TW_FrontFPGA_0_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.ButtonX btnDownUnitFPGA;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUnitFpga;
        private DevComponents.DotNetBar.ButtonX btnStop;
    }
}
