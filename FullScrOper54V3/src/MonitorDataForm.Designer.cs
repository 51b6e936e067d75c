namespace FullScrOper_54_V3
{
    partial class MonitorDataForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMonitorData = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.btn = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txtMonitorData
            // 
            this.txtMonitorData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtMonitorData.BackgroundStyle.Class = "RichTextBoxBorder";
            this.txtMonitorData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMonitorData.Location = new System.Drawing.Point(1, 1);
            this.txtMonitorData.Name = "txtMonitorData";
            this.txtMonitorData.Size = new System.Drawing.Size(660, 213);
            this.txtMonitorData.TabIndex = 0;
            // 
            // btn
            // 
            this.btn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn.Location = new System.Drawing.Point(293, 218);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(75, 23);
            this.btn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn.TabIndex = 1;
            this.btn.Text = "清楚";
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // MonitorDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 243);
            this.Controls.Add(this.btn);
            this.Controls.Add(this.txtMonitorData);
            this.Name = "MonitorDataForm";
            this.Text = "MonitorDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MonitorDataForm_FormClosed);
            this.Load += new System.EventHandler(this.MonitorDataForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.RichTextBoxEx txtMonitorData;
        private DevComponents.DotNetBar.ButtonX btn;
    }
}
