/*
 * Shows a plain window whose only control is a label with the text "1.0", laid out by
 * InitializeComponent, which the constructor calls. Dispose releases the components container when
 * one exists and then passes disposal on to BaseFormV2.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PluginLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// AboutForm类用于显示版本信息
    /// </summary>
    public class AboutForm : BaseFormV2
    {
        #region 固定代码
        private System.ComponentModel.IContainer components = null;
        public AboutForm()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // Here components stays null, because InitializeComponent never creates it, so only
            // the base disposal runs.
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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "1.0";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 265);
            this.Controls.Add(this.label1);
            this.Name = "AboutForm";
            this.Text = "AboutForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        private Label label1;

    }
}
