using System;
using System.Windows.Forms;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_HdmiSelect_0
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
            this.btnHdmiSelectSet = new DevComponents.DotNetBar.ButtonX();
            this.cbHdmiInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // btnHdmiSelectSet
            // 
            this.btnHdmiSelectSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHdmiSelectSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnHdmiSelectSet.Location = new System.Drawing.Point(143, 13);
            this.btnHdmiSelectSet.Name = "btnHdmiSelectSet";
            this.btnHdmiSelectSet.Size = new System.Drawing.Size(47, 23);
            this.btnHdmiSelectSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHdmiSelectSet.TabIndex = 10003;
            this.btnHdmiSelectSet.Text = "设置";
            this.btnHdmiSelectSet.Click += new System.EventHandler(this.btnHdmiSelectSet_Click);
            // 
            // cbHdmiInput
            // 
            this.cbHdmiInput.DisplayMember = "Text";
            this.cbHdmiInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbHdmiInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHdmiInput.FormattingEnabled = true;
            this.cbHdmiInput.ItemHeight = 15;
            this.cbHdmiInput.Location = new System.Drawing.Point(16, 14);
            this.cbHdmiInput.Name = "cbHdmiInput";
            this.cbHdmiInput.Size = new System.Drawing.Size(121, 21);
            this.cbHdmiInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbHdmiInput.TabIndex = 10002;
            // 
            // TW_HdmiSelect_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnHdmiSelectSet);
            this.Controls.Add(this.cbHdmiInput);
            this.Name = "TW_HdmiSelect_0";
            this.Load += new System.EventHandler(this.TW_HdmiSelect_0_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnHdmiSelectSet;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbHdmiInput;
    }
}
