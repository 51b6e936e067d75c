namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_Parameter_0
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReadFront = new DevComponents.DotNetBar.ButtonX();
            this.richTextFront = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnReadFront
            // 
            this.btnReadFront.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadFront.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReadFront.Location = new System.Drawing.Point(3, 3);
            this.btnReadFront.Name = "btnReadFront";
            this.btnReadFront.Size = new System.Drawing.Size(75, 23);
            this.btnReadFront.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadFront.TabIndex = 1;
            this.btnReadFront.Text = "读取";
            this.btnReadFront.Click += new System.EventHandler(this.btnReadFront_Click);
            // 
            // richTextFront
            // 
            this.richTextFront.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.richTextFront.BackgroundStyle.Class = "RichTextBoxBorder";
            this.richTextFront.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.richTextFront.Location = new System.Drawing.Point(3, 29);
            this.richTextFront.Name = "richTextFront";
            this.richTextFront.Size = new System.Drawing.Size(488, 423);
            this.richTextFront.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClear.Location = new System.Drawing.Point(84, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "版本信息";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TW_Parameter_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnReadFront);
            this.Controls.Add(this.richTextFront);
            this.Name = "TW_Parameter_0";
            this.Load += new System.EventHandler(this.TW_Parameter_0_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.RichTextBoxEx richTextFront;
        private DevComponents.DotNetBar.ButtonX btnReadFront;
        private DevComponents.DotNetBar.ButtonX btnClear;
    }
}
