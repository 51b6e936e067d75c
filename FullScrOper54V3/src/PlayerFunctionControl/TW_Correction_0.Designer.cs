namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_Correction_0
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
            this.btnDownUnitFPGA = new DevComponents.DotNetBar.ButtonX();
            this.txtUnitFpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnRead = new DevComponents.DotNetBar.ButtonX();
            this.txtRead = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnOutputOpenCloseSet = new DevComponents.DotNetBar.ButtonX();
            this.rbOutputClose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbOutputOpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbUtype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDlg_FileOk);
            // 
            // btnDownUnitFPGA
            // 
            this.btnDownUnitFPGA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownUnitFPGA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownUnitFPGA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDownUnitFPGA.Location = new System.Drawing.Point(306, 102);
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
            this.txtUnitFpga.Location = new System.Drawing.Point(6, 75);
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
            this.btnStop.Location = new System.Drawing.Point(389, 102);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStop.TabIndex = 16;
            this.btnStop.Text = "停止下载";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(389, 186);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(95, 23);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 19;
            this.buttonX1.Text = "停止";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnRead
            // 
            this.btnRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRead.Location = new System.Drawing.Point(306, 186);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(77, 23);
            this.btnRead.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRead.TabIndex = 18;
            this.btnRead.Text = "读取";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtRead
            // 
            this.txtRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRead.Border.Class = "TextBoxBorder";
            this.txtRead.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRead.ButtonCustom.Visible = true;
            this.txtRead.Location = new System.Drawing.Point(96, 159);
            this.txtRead.Name = "txtRead";
            this.txtRead.Size = new System.Drawing.Size(388, 21);
            this.txtRead.TabIndex = 17;
            this.txtRead.ButtonCustomClick += new System.EventHandler(this.txtRead_ButtonCustomClick);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(6, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(478, 23);
            this.labelX1.TabIndex = 20;
            this.labelX1.Text = "下载主板校正数据";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(6, 134);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(478, 23);
            this.labelX2.TabIndex = 21;
            this.labelX2.Text = "读取主板校正数据";
            // 
            // btnOutputOpenCloseSet
            // 
            this.btnOutputOpenCloseSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOutputOpenCloseSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOutputOpenCloseSet.Location = new System.Drawing.Point(178, 13);
            this.btnOutputOpenCloseSet.Name = "btnOutputOpenCloseSet";
            this.btnOutputOpenCloseSet.Size = new System.Drawing.Size(40, 23);
            this.btnOutputOpenCloseSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOutputOpenCloseSet.TabIndex = 24;
            this.btnOutputOpenCloseSet.Text = "设置";
            this.btnOutputOpenCloseSet.Click += new System.EventHandler(this.btnOutputOpenCloseSet_Click);
            // 
            // rbOutputClose
            // 
            this.rbOutputClose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOutputClose.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOutputClose.Location = new System.Drawing.Point(94, 13);
            this.rbOutputClose.Name = "rbOutputClose";
            this.rbOutputClose.Size = new System.Drawing.Size(66, 23);
            this.rbOutputClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOutputClose.TabIndex = 23;
            this.rbOutputClose.Text = "关闭";
            // 
            // rbOutputOpen
            // 
            this.rbOutputOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOutputOpen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOutputOpen.Checked = true;
            this.rbOutputOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOutputOpen.CheckValue = "Y";
            this.rbOutputOpen.Location = new System.Drawing.Point(21, 13);
            this.rbOutputOpen.Name = "rbOutputOpen";
            this.rbOutputOpen.Size = new System.Drawing.Size(51, 23);
            this.rbOutputOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOutputOpen.TabIndex = 22;
            this.rbOutputOpen.Text = "打开";
            // 
            // cbUtype
            // 
            this.cbUtype.DisplayMember = "Text";
            this.cbUtype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbUtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUtype.FormattingEnabled = true;
            this.cbUtype.ItemHeight = 15;
            this.cbUtype.Location = new System.Drawing.Point(6, 159);
            this.cbUtype.Name = "cbUtype";
            this.cbUtype.Size = new System.Drawing.Size(84, 21);
            this.cbUtype.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUtype.TabIndex = 25;
            // 
            // TW_Correction_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUtype);
            this.Controls.Add(this.btnOutputOpenCloseSet);
            this.Controls.Add(this.rbOutputClose);
            this.Controls.Add(this.rbOutputOpen);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtRead);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDownUnitFPGA);
            this.Controls.Add(this.txtUnitFpga);
            this.Name = "TW_Correction_0";
            this.Load += new System.EventHandler(this.TW_FrontFPGA_0_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.ButtonX btnDownUnitFPGA;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUnitFpga;
        private DevComponents.DotNetBar.ButtonX btnStop;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnRead;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRead;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnOutputOpenCloseSet;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputClose;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbOutputOpen;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUtype;
    }
}
