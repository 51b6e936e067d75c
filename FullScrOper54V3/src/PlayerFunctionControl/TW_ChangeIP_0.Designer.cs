namespace FullScrOper_54_V3.PlayerFunctionControl
{
    partial class TW_ChangeIP_0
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ipAddress = new DevComponents.Editors.IpAddressInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.gatewaryAddress = new DevComponents.Editors.IpAddressInput();
            this.subwayAddress = new DevComponents.Editors.IpAddressInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnSetIP = new DevComponents.DotNetBar.ButtonX();
            this.btnRead = new DevComponents.DotNetBar.ButtonX();
            this.btnSetGateWay = new DevComponents.DotNetBar.ButtonX();
            this.btnSetMask = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gatewaryAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subwayAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(10, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "IP";
            // 
            // ipAddress
            // 
            this.ipAddress.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipAddress.ButtonFreeText.Visible = true;
            this.ipAddress.Location = new System.Drawing.Point(68, 15);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(157, 21);
            this.ipAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipAddress.TabIndex = 1;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(10, 41);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(40, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "网关";
            // 
            // gatewaryAddress
            // 
            this.gatewaryAddress.AutoOverwrite = true;
            // 
            // 
            // 
            this.gatewaryAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gatewaryAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gatewaryAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.gatewaryAddress.ButtonFreeText.Visible = true;
            this.gatewaryAddress.Location = new System.Drawing.Point(68, 42);
            this.gatewaryAddress.Name = "gatewaryAddress";
            this.gatewaryAddress.Size = new System.Drawing.Size(157, 21);
            this.gatewaryAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.gatewaryAddress.TabIndex = 1;
            // 
            // subwayAddress
            // 
            this.subwayAddress.AutoOverwrite = true;
            // 
            // 
            // 
            this.subwayAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.subwayAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.subwayAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.subwayAddress.ButtonFreeText.Visible = true;
            this.subwayAddress.Location = new System.Drawing.Point(68, 69);
            this.subwayAddress.Name = "subwayAddress";
            this.subwayAddress.Size = new System.Drawing.Size(157, 21);
            this.subwayAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.subwayAddress.TabIndex = 3;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(10, 68);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(59, 23);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "子网掩码";
            // 
            // btnSetIP
            // 
            this.btnSetIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetIP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetIP.Location = new System.Drawing.Point(231, 14);
            this.btnSetIP.Name = "btnSetIP";
            this.btnSetIP.Size = new System.Drawing.Size(49, 23);
            this.btnSetIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetIP.TabIndex = 6;
            this.btnSetIP.Text = "设置";
            this.btnSetIP.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnRead
            // 
            this.btnRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRead.Location = new System.Drawing.Point(285, 14);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(49, 23);
            this.btnRead.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "读取";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSetGateWay
            // 
            this.btnSetGateWay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetGateWay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetGateWay.Location = new System.Drawing.Point(231, 41);
            this.btnSetGateWay.Name = "btnSetGateWay";
            this.btnSetGateWay.Size = new System.Drawing.Size(49, 23);
            this.btnSetGateWay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetGateWay.TabIndex = 7;
            this.btnSetGateWay.Text = "设置";
            this.btnSetGateWay.Click += new System.EventHandler(this.btnSetGateWay_Click);
            // 
            // btnSetMask
            // 
            this.btnSetMask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetMask.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetMask.Location = new System.Drawing.Point(231, 68);
            this.btnSetMask.Name = "btnSetMask";
            this.btnSetMask.Size = new System.Drawing.Size(49, 23);
            this.btnSetMask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetMask.TabIndex = 8;
            this.btnSetMask.Text = "设置";
            this.btnSetMask.Click += new System.EventHandler(this.btnSetMask_Click);
            // 
            // TW_ChangeIP_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSetMask);
            this.Controls.Add(this.btnSetGateWay);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSetIP);
            this.Controls.Add(this.subwayAddress);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.gatewaryAddress);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.labelX1);
            this.Name = "TW_ChangeIP_0";
            this.Load += new System.EventHandler(this.TW_ChangeIP_0_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ipAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gatewaryAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subwayAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IpAddressInput ipAddress;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IpAddressInput gatewaryAddress;
        private DevComponents.Editors.IpAddressInput subwayAddress;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX btnSetIP;
        private DevComponents.DotNetBar.ButtonX btnRead;
        private DevComponents.DotNetBar.ButtonX btnSetGateWay;
        private DevComponents.DotNetBar.ButtonX btnSetMask;
    }
}
