namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_OutputOnOff_0
    {
        /// <summary> 
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.rbOutputOpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbOutputClose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOutputOpenCloseSet = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // rbOutputOpen
            // 
            this.rbOutputOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOutputOpen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOutputOpen.Checked = true;
            this.rbOutputOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOutputOpen.CheckValue = "Y";
            this.rbOutputOpen.Location = new System.Drawing.Point(33, 23);
            this.rbOutputOpen.Name = "rbOutputOpen";
            this.rbOutputOpen.Size = new System.Drawing.Size(51, 23);
            this.rbOutputOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOutputOpen.TabIndex = 0;
            this.rbOutputOpen.Text = "打开";
            // 
            // rbOutputClose
            // 
            this.rbOutputClose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOutputClose.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOutputClose.Location = new System.Drawing.Point(106, 23);
            this.rbOutputClose.Name = "rbOutputClose";
            this.rbOutputClose.Size = new System.Drawing.Size(66, 23);
            this.rbOutputClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOutputClose.TabIndex = 0;
            this.rbOutputClose.Text = "关闭";
            // 
            // btnOutputOpenCloseSet
            // 
            this.btnOutputOpenCloseSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOutputOpenCloseSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOutputOpenCloseSet.Location = new System.Drawing.Point(190, 23);
            this.btnOutputOpenCloseSet.Name = "btnOutputOpenCloseSet";
            this.btnOutputOpenCloseSet.Size = new System.Drawing.Size(40, 23);
            this.btnOutputOpenCloseSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOutputOpenCloseSet.TabIndex = 1;
            this.btnOutputOpenCloseSet.Text = "设置";
            this.btnOutputOpenCloseSet.Click += new System.EventHandler(this.btnOutputOpenCloseSet_Click);
            // 
            // TW_OutputOnOff_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOutputOpenCloseSet);
            this.Controls.Add(this.rbOutputClose);
            this.Controls.Add(this.rbOutputOpen);
            this.Name = "TW_SignalOnOff_0";
            this.Load += new System.EventHandler(this.TW_SignalOnOff_0_Load);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputOpen;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputClose;
        private DevComponents.DotNetBar.ButtonX btnOutputOpenCloseSet;
    }
}
