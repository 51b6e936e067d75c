namespace CyveLio
{
    partial class PreviewForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnEdg = new DevComponents.DotNetBar.ButtonItem();
            this.btnLockThis = new DevComponents.DotNetBar.ButtonItem();
            this.btnShowSplitLine = new DevComponents.DotNetBar.ButtonItem();
            this.btnShowData = new DevComponents.DotNetBar.ButtonItem();
            this.btnTopMost = new DevComponents.DotNetBar.ButtonItem();
            this.btnInitData = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadData = new DevComponents.DotNetBar.ButtonItem();
            this.btnWriteData = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataAdjust = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenCalibration = new DevComponents.DotNetBar.ButtonItem();
            this.btnCalibrationClose = new DevComponents.DotNetBar.ButtonItem();
            this.btnSelAll = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancelAll = new DevComponents.DotNetBar.ButtonItem();
            this.btnBackup = new DevComponents.DotNetBar.ButtonItem();
            this.btnRestoreData = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadToMB = new DevComponents.DotNetBar.ButtonItem();
            this.btnClose = new DevComponents.DotNetBar.ButtonItem();
            this.progressBarIndent = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCloseWin = new System.Windows.Forms.Label();
            this.btnAllVline = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnAllHline = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ckShowSplitLine = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ckLock = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEdg});
            this.contextMenuBar1.Location = new System.Drawing.Point(3, 3);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(75, 27);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // btnEdg
            // 
            this.btnEdg.AutoExpandOnClick = true;
            this.btnEdg.Name = "btnEdg";
            this.btnEdg.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLockThis,
            this.btnShowSplitLine,
            this.btnShowData,
            this.btnTopMost,
            this.btnInitData,
            this.btnReadData,
            this.btnWriteData,
            this.btnDataAdjust,
            this.btnOpenCalibration,
            this.btnCalibrationClose,
            this.btnSelAll,
            this.btnCancelAll,
            this.btnBackup,
            this.btnRestoreData,
            this.btnReadToMB,
            this.btnClose});
            this.btnEdg.Text = "buttonItem1";
            this.btnEdg.Click += new System.EventHandler(this.btnEdg_Click);
            // 
            // btnLockThis
            // 
            this.btnLockThis.Name = "btnLockThis";
            this.btnLockThis.Text = "预览位置锁定";
            this.btnLockThis.Click += new System.EventHandler(this.btnLockThis_Click);
            // 
            // btnShowSplitLine
            // 
            this.btnShowSplitLine.Name = "btnShowSplitLine";
            this.btnShowSplitLine.Text = "显示分割线";
            this.btnShowSplitLine.Click += new System.EventHandler(this.btnShowSplitLine_Click);
            // 
            // btnShowData
            // 
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.Text = "显示百分比数据";
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            // 
            // btnTopMost
            // 
            this.btnTopMost.Name = "btnTopMost";
            this.btnTopMost.Text = "置顶显示";
            this.btnTopMost.Click += new System.EventHandler(this.btnTopMost_Click);
            // 
            // btnInitData
            // 
            this.btnInitData.BeginGroup = true;
            this.btnInitData.Name = "btnInitData";
            this.btnInitData.Text = "数据初始化";
            this.btnInitData.Visible = false;
            this.btnInitData.Click += new System.EventHandler(this.btnInitData_Click);
            // 
            // btnReadData
            // 
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Text = "读取校正数据";
            this.btnReadData.Visible = false;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // btnWriteData
            // 
            this.btnWriteData.Name = "btnWriteData";
            this.btnWriteData.Text = "写校正数据";
            this.btnWriteData.Visible = false;
            this.btnWriteData.Click += new System.EventHandler(this.btnWriteData_Click);
            // 
            // btnDataAdjust
            // 
            this.btnDataAdjust.Name = "btnDataAdjust";
            this.btnDataAdjust.Text = "调整选中边线数据";
            this.btnDataAdjust.Click += new System.EventHandler(this.btnDataAdjust_Click);
            // 
            // btnOpenCalibration
            // 
            this.btnOpenCalibration.BeginGroup = true;
            this.btnOpenCalibration.Name = "btnOpenCalibration";
            this.btnOpenCalibration.Text = "校正开";
            this.btnOpenCalibration.Visible = false;
            this.btnOpenCalibration.Click += new System.EventHandler(this.btnOpenCalibration_Click);
            // 
            // btnCalibrationClose
            // 
            this.btnCalibrationClose.Name = "btnCalibrationClose";
            this.btnCalibrationClose.Text = "校正关";
            this.btnCalibrationClose.Visible = false;
            this.btnCalibrationClose.Click += new System.EventHandler(this.btnCalibrationClose_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.BeginGroup = true;
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Text = "全选";
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Text = "取消全选";
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.BeginGroup = true;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Text = "备份校正数据";
            this.btnBackup.Visible = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestoreData
            // 
            this.btnRestoreData.Name = "btnRestoreData";
            this.btnRestoreData.Text = "还原校正数据";
            this.btnRestoreData.Visible = false;
            this.btnRestoreData.Click += new System.EventHandler(this.btnRestoreData_Click);
            // 
            // btnReadToMB
            // 
            this.btnReadToMB.Name = "btnReadToMB";
            this.btnReadToMB.Text = "从灯板回读校正数据";
            this.btnReadToMB.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BeginGroup = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBarIndent
            // 
            this.progressBarIndent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarIndent.Location = new System.Drawing.Point(84, 3);
            this.progressBarIndent.Name = "progressBarIndent";
            this.progressBarIndent.Size = new System.Drawing.Size(212, 14);
            this.progressBarIndent.TabIndex = 1;
            this.progressBarIndent.Text = "progressBarX1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::CyveLio.Properties.Resources.bar_bg;
            this.panel1.Controls.Add(this.btnCloseWin);
            this.panel1.Controls.Add(this.btnAllVline);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.btnAllHline);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.ckShowSplitLine);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.ckLock);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(140, 231);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 35);
            this.panel1.TabIndex = 2;
            this.panel1.LocationChanged += new System.EventHandler(this.panel1_LocationChanged);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // btnCloseWin
            // 
            this.btnCloseWin.Image = global::CyveLio.Properties.Resources.close_red1;
            this.btnCloseWin.Location = new System.Drawing.Point(358, 7);
            this.btnCloseWin.Name = "btnCloseWin";
            this.btnCloseWin.Size = new System.Drawing.Size(23, 23);
            this.btnCloseWin.TabIndex = 3;
            this.btnCloseWin.Click += new System.EventHandler(this.btnCloseWin_Click);
            // 
            // btnAllVline
            // 
            this.btnAllVline.Image = global::CyveLio.Properties.Resources.vline1;
            this.btnAllVline.Location = new System.Drawing.Point(313, 7);
            this.btnAllVline.Name = "btnAllVline";
            this.btnAllVline.Size = new System.Drawing.Size(33, 23);
            this.btnAllVline.TabIndex = 9;
            this.btnAllVline.Tag = "0";
            this.btnAllVline.Click += new System.EventHandler(this.btnAllVline_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::CyveLio.Properties.Resources.bar_vline;
            this.pictureBox6.Location = new System.Drawing.Point(350, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(2, 35);
            this.pictureBox6.TabIndex = 9;
            this.pictureBox6.TabStop = false;
            // 
            // btnAllHline
            // 
            this.btnAllHline.Image = global::CyveLio.Properties.Resources.hline1;
            this.btnAllHline.Location = new System.Drawing.Point(276, 7);
            this.btnAllHline.Name = "btnAllHline";
            this.btnAllHline.Size = new System.Drawing.Size(33, 23);
            this.btnAllHline.TabIndex = 3;
            this.btnAllHline.Tag = "0";
            this.btnAllHline.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::CyveLio.Properties.Resources.bar_vline;
            this.pictureBox5.Location = new System.Drawing.Point(385, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(2, 35);
            this.pictureBox5.TabIndex = 7;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::CyveLio.Properties.Resources.bar_vline;
            this.pictureBox4.Location = new System.Drawing.Point(273, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(2, 35);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // ckShowSplitLine
            // 
            this.ckShowSplitLine.AutoSize = true;
            this.ckShowSplitLine.BackColor = System.Drawing.Color.Transparent;
            this.ckShowSplitLine.Location = new System.Drawing.Point(158, 10);
            this.ckShowSplitLine.Name = "ckShowSplitLine";
            this.ckShowSplitLine.Size = new System.Drawing.Size(84, 16);
            this.ckShowSplitLine.TabIndex = 4;
            this.ckShowSplitLine.Text = "显示分割线";
            this.ckShowSplitLine.UseVisualStyleBackColor = false;
            this.ckShowSplitLine.CheckedChanged += new System.EventHandler(this.ckShowSplitLine_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = global::CyveLio.Properties.Resources.bar_vline;
            this.pictureBox3.Location = new System.Drawing.Point(392, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(2, 35);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::CyveLio.Properties.Resources.bar_vline;
            this.pictureBox2.Location = new System.Drawing.Point(148, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(2, 35);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // ckLock
            // 
            this.ckLock.AutoSize = true;
            this.ckLock.BackColor = System.Drawing.Color.Transparent;
            this.ckLock.Location = new System.Drawing.Point(17, 10);
            this.ckLock.Name = "ckLock";
            this.ckLock.Size = new System.Drawing.Size(96, 16);
            this.ckLock.TabIndex = 1;
            this.ckLock.Text = "预览位置锁定";
            this.ckLock.UseVisualStyleBackColor = false;
            this.ckLock.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = global::CyveLio.Properties.Resources.bar_left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 35);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(533, 267);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBarIndent);
            this.Controls.Add(this.contextMenuBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(129, 89);
            this.Name = "PreviewForm";
            this.Text = "PreviewForm";
            this.FormClosing += new PluginLib.BaseFormV2.FormCloseDelegate(this.PreviewForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreviewForm_FormClosed);
            this.Load += new System.EventHandler(this.PreviewForm_Load);
            this.LocationChanged += new System.EventHandler(this.PreviewForm_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviewForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PreviewForm_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviewForm_MouseDown);
            this.MouseLeave += new System.EventHandler(this.PreviewForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PreviewForm_MouseMove);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewForm_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem btnEdg;
        private DevComponents.DotNetBar.ButtonItem btnShowSplitLine;
        private DevComponents.DotNetBar.ButtonItem btnClose;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarIndent;
        private DevComponents.DotNetBar.ButtonItem btnShowData;
        private DevComponents.DotNetBar.ButtonItem btnLockThis;
        private DevComponents.DotNetBar.ButtonItem btnReadData;
        private DevComponents.DotNetBar.ButtonItem btnWriteData;
        private DevComponents.DotNetBar.ButtonItem btnOpenCalibration;
        private DevComponents.DotNetBar.ButtonItem btnCalibrationClose;
        private DevComponents.DotNetBar.ButtonItem btnDataAdjust;
        private DevComponents.DotNetBar.ButtonItem btnTopMost;
        private DevComponents.DotNetBar.ButtonItem btnSelAll;
        private DevComponents.DotNetBar.ButtonItem btnCancelAll;
        private DevComponents.DotNetBar.ButtonItem btnInitData;
        private DevComponents.DotNetBar.ButtonItem btnBackup;
        private DevComponents.DotNetBar.ButtonItem btnRestoreData;
        private DevComponents.DotNetBar.ButtonItem btnReadToMB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox ckLock;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox ckShowSplitLine;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label btnAllHline;
        private System.Windows.Forms.Label btnAllVline;
        private System.Windows.Forms.Label btnCloseWin;
    }
}
