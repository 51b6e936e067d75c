using System;
using System.Windows.Forms;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_CascadeSpeed_0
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
            this.rbOpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbClose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOutputOpenCloseSet = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbOpen
            // 
            // 
            // rbOpen
            // 
            this.rbOpen.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rbOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOpen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOpen.Checked = true;
            this.rbOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOpen.CheckValue = "Y";
            this.rbOpen.Location = new System.Drawing.Point(27, 15);
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Size = new System.Drawing.Size(51, 23);
            this.rbOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOpen.TabIndex = 0;
            this.rbOpen.Text = "低速";
            // 
            // rbClose
            // 
            // 
            // rbClose
            // 
            this.rbClose.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rbClose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbClose.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbClose.Location = new System.Drawing.Point(100, 15);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(66, 23);
            this.rbClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbClose.TabIndex = 0;
            this.rbClose.Text = "高速";
            // 
            // btnOutputOpenCloseSet
            // 
            this.btnOutputOpenCloseSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOutputOpenCloseSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOutputOpenCloseSet.Location = new System.Drawing.Point(184, 15);
            this.btnOutputOpenCloseSet.Name = "btnOutputOpenCloseSet";
            this.btnOutputOpenCloseSet.Size = new System.Drawing.Size(40, 23);
            this.btnOutputOpenCloseSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOutputOpenCloseSet.TabIndex = 1;
            this.btnOutputOpenCloseSet.Text = "设置";
            this.btnOutputOpenCloseSet.Click += new System.EventHandler(this.btnOutputOpenCloseSet_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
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
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rbOpen);
            this.groupPanel1.Controls.Add(this.btnOutputOpenCloseSet);
            this.groupPanel1.Controls.Add(this.rbClose);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(488, 84);
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "级联模式";
            // 
            // TW_CascadeSpeed_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.Name = "TW_CascadeSpeed_0";
            this.Load += new System.EventHandler(this.TW_SignalOnOff_0_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX rbOpen;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbClose;
        private DevComponents.DotNetBar.ButtonX btnOutputOpenCloseSet;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
    }
}
