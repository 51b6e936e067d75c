namespace MellaVel
{
    public partial class frmMain : PluginLib.BaseFormV2
    {
        /// <summary>
        /// lblPercent's starting text matches slider value 30: 65535 × 30% = 19660.5, shown as
        /// 19660.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApplyIP = new System.Windows.Forms.Button();
            this.gpNetWorkSet = new System.Windows.Forms.GroupBox();
            this.btnModifyIP = new System.Windows.Forms.Button();
            this.gpGateway = new System.Windows.Forms.GroupBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.gpSubMask = new System.Windows.Forms.GroupBox();
            this.txtSubMask = new System.Windows.Forms.TextBox();
            this.gpIP = new System.Windows.Forms.GroupBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.btnGateway = new System.Windows.Forms.Button();
            this.btnSubMask = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbCasedMode = new System.Windows.Forms.ComboBox();
            this.numCoorY = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numCoorX = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.btnUnitPosi = new System.Windows.Forms.Button();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.gpBlackBurst = new System.Windows.Forms.GroupBox();
            this.btnBlackH50Hz = new System.Windows.Forms.Button();
            this.btnBlackH60Hz = new System.Windows.Forms.Button();
            this.lblBlackBurst3d = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBlackBurst60Hz = new System.Windows.Forms.Button();
            this.numBlackBurstH60Hz = new System.Windows.Forms.NumericUpDown();
            this.numBlackBurst60Hz = new System.Windows.Forms.NumericUpDown();
            this.numBlackBurstH50Hz = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lblBlackBurstH60 = new System.Windows.Forms.Label();
            this.btnBlack50Hz = new System.Windows.Forms.Button();
            this.numBlack50Hz = new System.Windows.Forms.NumericUpDown();
            this.lblBlackBurstH50 = new System.Windows.Forms.Label();
            this.numBlackBurst3D = new System.Windows.Forms.NumericUpDown();
            this.btnBlack3d = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.btnReadParam = new System.Windows.Forms.Button();
            this.gpAssignAddr = new System.Windows.Forms.GroupBox();
            this.btnAssignAddr = new System.Windows.Forms.Button();
            this.gpGetParam = new System.Windows.Forms.GroupBox();
            this.GroupDeviceDetect = new System.Windows.Forms.GroupBox();
            this.btnDeviceDetect = new System.Windows.Forms.Button();
            this.gpCorrectionOnOff = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cbCorrectionOnOff = new System.Windows.Forms.ComboBox();
            this.btnCorrectionOnOff = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReadAllModuleSN = new System.Windows.Forms.Button();
            this.btnReadOneModuleSN = new System.Windows.Forms.Button();
            this.gpBrightPercent = new System.Windows.Forms.GroupBox();
            this.btnApplyMaxBrightness = new System.Windows.Forms.Button();
            this.lblPercent = new System.Windows.Forms.Label();
            this.tbBrightPercent = new System.Windows.Forms.TrackBar();
            this.btnModulesToMainboard = new System.Windows.Forms.Button();
            this.panelCascadeMode = new System.Windows.Forms.Panel();
            this.lblfront = new System.Windows.Forms.Label();
            this.lblydir = new System.Windows.Forms.Label();
            this.lblxdir = new System.Windows.Forms.Label();
            this.lblnormal = new System.Windows.Forms.Label();
            this.lblDialgms = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gpCalibrationDataProcess = new System.Windows.Forms.GroupBox();
            this.btnSdat2dat = new System.Windows.Forms.Button();
            this.btnDat2Sdat = new System.Windows.Forms.Button();
            this.btnReadAllModules = new System.Windows.Forms.Button();
            this.btnWriteModuleFiles = new System.Windows.Forms.Button();
            this.btnWriteCabinetFileToAllModules = new System.Windows.Forms.Button();
            this.btnWriteOneModule = new System.Windows.Forms.Button();
            this.btnReadOneModule = new System.Windows.Forms.Button();
            this.btnReplaceModules = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.gpSwithRefreshRate = new System.Windows.Forms.GroupBox();
            this.cbSwithRefreshRate = new System.Windows.Forms.ComboBox();
            this.btnSwithRefreshRate = new System.Windows.Forms.Button();
            this.gpNetWorkSet.SuspendLayout();
            this.gpGateway.SuspendLayout();
            this.gpSubMask.SuspendLayout();
            this.gpIP.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoorY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.gpBlackBurst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurstH60Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurst60Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurstH50Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlack50Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurst3D)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            this.gpAssignAddr.SuspendLayout();
            this.gpGetParam.SuspendLayout();
            this.GroupDeviceDetect.SuspendLayout();
            this.gpCorrectionOnOff.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpBrightPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightPercent)).BeginInit();
            this.panelCascadeMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gpCalibrationDataProcess.SuspendLayout();
            this.gpSwithRefreshRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApplyIP
            // 
            this.btnApplyIP.Location = new System.Drawing.Point(-1000, 100);
            this.btnApplyIP.Name = "btnApplyIP";
            this.btnApplyIP.Size = new System.Drawing.Size(48, 23);
            this.btnApplyIP.TabIndex = 0;
            this.btnApplyIP.Text = "应用";
            this.btnApplyIP.UseVisualStyleBackColor = true;
            this.btnApplyIP.Click += new System.EventHandler(this.btnApplyIP_Click);
            // 
            // gpNetWorkSet
            // 
            this.gpNetWorkSet.Controls.Add(this.btnModifyIP);
            this.gpNetWorkSet.Controls.Add(this.gpGateway);
            this.gpNetWorkSet.Controls.Add(this.gpSubMask);
            this.gpNetWorkSet.Controls.Add(this.gpIP);
            this.gpNetWorkSet.Location = new System.Drawing.Point(8, 56);
            this.gpNetWorkSet.Name = "gpNetWorkSet";
            this.gpNetWorkSet.Size = new System.Drawing.Size(244, 189);
            this.gpNetWorkSet.TabIndex = 2;
            this.gpNetWorkSet.TabStop = false;
            this.gpNetWorkSet.Text = "箱体网络参数设置";
            // 
            // btnModifyIP
            // 
            this.btnModifyIP.Location = new System.Drawing.Point(184, 163);
            this.btnModifyIP.Name = "btnModifyIP";
            this.btnModifyIP.Size = new System.Drawing.Size(48, 23);
            this.btnModifyIP.TabIndex = 3;
            this.btnModifyIP.Text = "应用";
            this.btnModifyIP.UseVisualStyleBackColor = true;
            this.btnModifyIP.Click += new System.EventHandler(this.btnModifyIP_Click);
            // 
            // gpGateway
            // 
            this.gpGateway.Controls.Add(this.txtGateway);
            this.gpGateway.Location = new System.Drawing.Point(6, 66);
            this.gpGateway.Name = "gpGateway";
            this.gpGateway.Size = new System.Drawing.Size(234, 47);
            this.gpGateway.TabIndex = 2;
            this.gpGateway.TabStop = false;
            this.gpGateway.Text = "网关";
            // 
            // txtGateway
            // 
            this.txtGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGateway.Location = new System.Drawing.Point(6, 17);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(224, 21);
            this.txtGateway.TabIndex = 2;
            this.txtGateway.Text = "192.168.0.1";
            // 
            // gpSubMask
            // 
            this.gpSubMask.Controls.Add(this.txtSubMask);
            this.gpSubMask.Location = new System.Drawing.Point(6, 115);
            this.gpSubMask.Name = "gpSubMask";
            this.gpSubMask.Size = new System.Drawing.Size(234, 47);
            this.gpSubMask.TabIndex = 1;
            this.gpSubMask.TabStop = false;
            this.gpSubMask.Text = "子网掩码";
            // 
            // txtSubMask
            // 
            this.txtSubMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubMask.Location = new System.Drawing.Point(6, 14);
            this.txtSubMask.Name = "txtSubMask";
            this.txtSubMask.Size = new System.Drawing.Size(224, 21);
            this.txtSubMask.TabIndex = 2;
            this.txtSubMask.Text = "255.255.255.0";
            // 
            // gpIP
            // 
            this.gpIP.Controls.Add(this.txtIP);
            this.gpIP.Location = new System.Drawing.Point(4, 16);
            this.gpIP.Name = "gpIP";
            this.gpIP.Size = new System.Drawing.Size(234, 47);
            this.gpIP.TabIndex = 0;
            this.gpIP.TabStop = false;
            this.gpIP.Text = "IP地址";
            // 
            // txtIP
            // 
            this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIP.Location = new System.Drawing.Point(6, 16);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(224, 21);
            this.txtIP.TabIndex = 0;
            this.txtIP.Text = "192.168.0.32";
            // 
            // btnGateway
            // 
            this.btnGateway.Location = new System.Drawing.Point(-1000, 100);
            this.btnGateway.Name = "btnGateway";
            this.btnGateway.Size = new System.Drawing.Size(48, 23);
            this.btnGateway.TabIndex = 1;
            this.btnGateway.Text = "应用";
            this.btnGateway.UseVisualStyleBackColor = true;
            this.btnGateway.Click += new System.EventHandler(this.btnGateway_Click);
            // 
            // btnSubMask
            // 
            this.btnSubMask.Location = new System.Drawing.Point(-1000, 100);
            this.btnSubMask.Name = "btnSubMask";
            this.btnSubMask.Size = new System.Drawing.Size(48, 23);
            this.btnSubMask.TabIndex = 1;
            this.btnSubMask.Text = "应用";
            this.btnSubMask.UseVisualStyleBackColor = true;
            this.btnSubMask.Click += new System.EventHandler(this.btnSubMask_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox1);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.cbCasedMode);
            this.groupBox6.Controls.Add(this.numCoorY);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.numCoorX);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.btnUnitPosi);
            this.groupBox6.Controls.Add(this.numHeight);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.numWidth);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Location = new System.Drawing.Point(258, 224);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(377, 181);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "箱体坐标";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MellaVel.Properties.Resources.Help_and_Support_256px_1180055_easyicon_net;
            this.pictureBox1.Location = new System.Drawing.Point(195, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "级联方式";
            // 
            // cbCasedMode
            // 
            this.cbCasedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCasedMode.FormattingEnabled = true;
            this.cbCasedMode.Items.AddRange(new object[] {
            "标准连接",
            "X方向级联",
            "Y方向级联"});
            this.cbCasedMode.Location = new System.Drawing.Point(112, 20);
            this.cbCasedMode.Name = "cbCasedMode";
            this.cbCasedMode.Size = new System.Drawing.Size(78, 20);
            this.cbCasedMode.TabIndex = 14;
            this.cbCasedMode.SelectedIndexChanged += new System.EventHandler(this.cbCasedMode_SelectedIndexChanged);
            // 
            // numCoorY
            // 
            this.numCoorY.Location = new System.Drawing.Point(181, 69);
            this.numCoorY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numCoorY.Name = "numCoorY";
            this.numCoorY.Size = new System.Drawing.Size(161, 21);
            this.numCoorY.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(179, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "坐标Y";
            // 
            // numCoorX
            // 
            this.numCoorX.Location = new System.Drawing.Point(12, 71);
            this.numCoorX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numCoorX.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.numCoorX.Name = "numCoorX";
            this.numCoorX.Size = new System.Drawing.Size(159, 21);
            this.numCoorX.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "坐标X";
            // 
            // btnUnitPosi
            // 
            this.btnUnitPosi.Location = new System.Drawing.Point(294, 153);
            this.btnUnitPosi.Name = "btnUnitPosi";
            this.btnUnitPosi.Size = new System.Drawing.Size(48, 23);
            this.btnUnitPosi.TabIndex = 5;
            this.btnUnitPosi.Text = "应用";
            this.btnUnitPosi.UseVisualStyleBackColor = true;
            this.btnUnitPosi.Click += new System.EventHandler(this.button4_Click);
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(12, 119);
            this.numHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(161, 21);
            this.numHeight.TabIndex = 4;
            this.numHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "箱体行数";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(183, 119);
            this.numWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(159, 21);
            this.numWidth.TabIndex = 2;
            this.numWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "箱体列数";
            // 
            // gpBlackBurst
            // 
            this.gpBlackBurst.Controls.Add(this.btnBlackH50Hz);
            this.gpBlackBurst.Controls.Add(this.btnBlackH60Hz);
            this.gpBlackBurst.Controls.Add(this.lblBlackBurst3d);
            this.gpBlackBurst.Controls.Add(this.label4);
            this.gpBlackBurst.Controls.Add(this.btnBlackBurst60Hz);
            this.gpBlackBurst.Controls.Add(this.numBlackBurstH60Hz);
            this.gpBlackBurst.Controls.Add(this.numBlackBurst60Hz);
            this.gpBlackBurst.Controls.Add(this.numBlackBurstH50Hz);
            this.gpBlackBurst.Controls.Add(this.label3);
            this.gpBlackBurst.Controls.Add(this.lblBlackBurstH60);
            this.gpBlackBurst.Controls.Add(this.btnBlack50Hz);
            this.gpBlackBurst.Controls.Add(this.numBlack50Hz);
            this.gpBlackBurst.Controls.Add(this.lblBlackBurstH50);
            this.gpBlackBurst.Controls.Add(this.numBlackBurst3D);
            this.gpBlackBurst.Controls.Add(this.btnBlack3d);
            this.gpBlackBurst.Location = new System.Drawing.Point(258, 56);
            this.gpBlackBurst.Name = "gpBlackBurst";
            this.gpBlackBurst.Size = new System.Drawing.Size(377, 162);
            this.gpBlackBurst.TabIndex = 4;
            this.gpBlackBurst.TabStop = false;
            this.gpBlackBurst.Text = "黑场时间";
            // 
            // btnBlackH50Hz
            // 
            this.btnBlackH50Hz.Location = new System.Drawing.Point(319, 77);
            this.btnBlackH50Hz.Name = "btnBlackH50Hz";
            this.btnBlackH50Hz.Size = new System.Drawing.Size(48, 23);
            this.btnBlackH50Hz.TabIndex = 8;
            this.btnBlackH50Hz.Text = "应用";
            this.btnBlackH50Hz.UseVisualStyleBackColor = true;
            this.btnBlackH50Hz.Click += new System.EventHandler(this.btnBlackH50Hz_Click);
            // 
            // btnBlackH60Hz
            // 
            this.btnBlackH60Hz.Location = new System.Drawing.Point(137, 77);
            this.btnBlackH60Hz.Name = "btnBlackH60Hz";
            this.btnBlackH60Hz.Size = new System.Drawing.Size(48, 23);
            this.btnBlackH60Hz.TabIndex = 8;
            this.btnBlackH60Hz.Text = "应用";
            this.btnBlackH60Hz.UseVisualStyleBackColor = true;
            this.btnBlackH60Hz.Click += new System.EventHandler(this.btnBlackH60Hz_Click);
            // 
            // lblBlackBurst3d
            // 
            this.lblBlackBurst3d.AutoSize = true;
            this.lblBlackBurst3d.Location = new System.Drawing.Point(10, 106);
            this.lblBlackBurst3d.Name = "lblBlackBurst3d";
            this.lblBlackBurst3d.Size = new System.Drawing.Size(17, 12);
            this.lblBlackBurst3d.TabIndex = 9;
            this.lblBlackBurst3d.Text = "3D";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "60Hz";
            // 
            // btnBlackBurst60Hz
            // 
            this.btnBlackBurst60Hz.Location = new System.Drawing.Point(319, 36);
            this.btnBlackBurst60Hz.Name = "btnBlackBurst60Hz";
            this.btnBlackBurst60Hz.Size = new System.Drawing.Size(48, 23);
            this.btnBlackBurst60Hz.TabIndex = 8;
            this.btnBlackBurst60Hz.Text = "应用";
            this.btnBlackBurst60Hz.UseVisualStyleBackColor = true;
            this.btnBlackBurst60Hz.Click += new System.EventHandler(this.btnBlackBurst60Hz_Click);
            // 
            // numBlackBurstH60Hz
            // 
            this.numBlackBurstH60Hz.Location = new System.Drawing.Point(12, 78);
            this.numBlackBurstH60Hz.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBlackBurstH60Hz.Name = "numBlackBurstH60Hz";
            this.numBlackBurstH60Hz.Size = new System.Drawing.Size(119, 21);
            this.numBlackBurstH60Hz.TabIndex = 7;
            // 
            // numBlackBurst60Hz
            // 
            this.numBlackBurst60Hz.Location = new System.Drawing.Point(200, 36);
            this.numBlackBurst60Hz.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBlackBurst60Hz.Name = "numBlackBurst60Hz";
            this.numBlackBurst60Hz.Size = new System.Drawing.Size(113, 21);
            this.numBlackBurst60Hz.TabIndex = 7;
            // 
            // numBlackBurstH50Hz
            // 
            this.numBlackBurstH50Hz.Location = new System.Drawing.Point(200, 78);
            this.numBlackBurstH50Hz.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBlackBurstH50Hz.Name = "numBlackBurstH50Hz";
            this.numBlackBurstH50Hz.Size = new System.Drawing.Size(113, 21);
            this.numBlackBurstH50Hz.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "50Hz";
            // 
            // lblBlackBurstH60
            // 
            this.lblBlackBurstH60.AutoSize = true;
            this.lblBlackBurstH60.Location = new System.Drawing.Point(9, 63);
            this.lblBlackBurstH60.Name = "lblBlackBurstH60";
            this.lblBlackBurstH60.Size = new System.Drawing.Size(53, 12);
            this.lblBlackBurstH60.TabIndex = 6;
            this.lblBlackBurstH60.Text = "高刷60Hz";
            // 
            // btnBlack50Hz
            // 
            this.btnBlack50Hz.Location = new System.Drawing.Point(137, 36);
            this.btnBlack50Hz.Name = "btnBlack50Hz";
            this.btnBlack50Hz.Size = new System.Drawing.Size(48, 23);
            this.btnBlack50Hz.TabIndex = 5;
            this.btnBlack50Hz.Text = "应用";
            this.btnBlack50Hz.UseVisualStyleBackColor = true;
            this.btnBlack50Hz.Click += new System.EventHandler(this.btnBlack50Hz_Click);
            // 
            // numBlack50Hz
            // 
            this.numBlack50Hz.Location = new System.Drawing.Point(12, 36);
            this.numBlack50Hz.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBlack50Hz.Name = "numBlack50Hz";
            this.numBlack50Hz.Size = new System.Drawing.Size(119, 21);
            this.numBlack50Hz.TabIndex = 2;
            // 
            // lblBlackBurstH50
            // 
            this.lblBlackBurstH50.AutoSize = true;
            this.lblBlackBurstH50.Location = new System.Drawing.Point(198, 63);
            this.lblBlackBurstH50.Name = "lblBlackBurstH50";
            this.lblBlackBurstH50.Size = new System.Drawing.Size(53, 12);
            this.lblBlackBurstH50.TabIndex = 6;
            this.lblBlackBurstH50.Text = "高刷50Hz";
            // 
            // numBlackBurst3D
            // 
            this.numBlackBurst3D.Location = new System.Drawing.Point(12, 124);
            this.numBlackBurst3D.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBlackBurst3D.Name = "numBlackBurst3D";
            this.numBlackBurst3D.Size = new System.Drawing.Size(119, 21);
            this.numBlackBurst3D.TabIndex = 2;
            // 
            // btnBlack3d
            // 
            this.btnBlack3d.Location = new System.Drawing.Point(137, 122);
            this.btnBlack3d.Name = "btnBlack3d";
            this.btnBlack3d.Size = new System.Drawing.Size(48, 23);
            this.btnBlack3d.TabIndex = 5;
            this.btnBlack3d.Text = "应用";
            this.btnBlack3d.UseVisualStyleBackColor = true;
            this.btnBlack3d.Click += new System.EventHandler(this.btnBlack3d_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.button8);
            this.groupBox8.Controls.Add(this.numericUpDown6);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.button6);
            this.groupBox8.Controls.Add(this.numericUpDown5);
            this.groupBox8.Enabled = false;
            this.groupBox8.Location = new System.Drawing.Point(-1000, 572);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(377, 63);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "行消隐时间";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "60Hz";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(117, 37);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(48, 23);
            this.button8.TabIndex = 11;
            this.button8.Text = "应用";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(59, 40);
            this.numericUpDown6.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown6.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "50Hz";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(117, 13);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(48, 23);
            this.button6.TabIndex = 8;
            this.button6.Text = "应用";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(59, 15);
            this.numericUpDown5.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown5.TabIndex = 7;
            // 
            // btnReadParam
            // 
            this.btnReadParam.Location = new System.Drawing.Point(55, 19);
            this.btnReadParam.Name = "btnReadParam";
            this.btnReadParam.Size = new System.Drawing.Size(139, 23);
            this.btnReadParam.TabIndex = 6;
            this.btnReadParam.Text = "获取";
            this.btnReadParam.UseVisualStyleBackColor = true;
            this.btnReadParam.Click += new System.EventHandler(this.btnReadParam_Click);
            // 
            // gpAssignAddr
            // 
            this.gpAssignAddr.Controls.Add(this.btnAssignAddr);
            this.gpAssignAddr.Location = new System.Drawing.Point(315, 3);
            this.gpAssignAddr.Name = "gpAssignAddr";
            this.gpAssignAddr.Size = new System.Drawing.Size(320, 47);
            this.gpAssignAddr.TabIndex = 7;
            this.gpAssignAddr.TabStop = false;
            this.gpAssignAddr.Text = "箱体寻址";
            // 
            // btnAssignAddr
            // 
            this.btnAssignAddr.Enabled = false;
            this.btnAssignAddr.Location = new System.Drawing.Point(81, 17);
            this.btnAssignAddr.Name = "btnAssignAddr";
            this.btnAssignAddr.Size = new System.Drawing.Size(121, 23);
            this.btnAssignAddr.TabIndex = 0;
            this.btnAssignAddr.Text = "寻址";
            this.btnAssignAddr.UseVisualStyleBackColor = true;
            this.btnAssignAddr.Click += new System.EventHandler(this.btnAssignAddr_Click);
            // 
            // gpGetParam
            // 
            this.gpGetParam.Controls.Add(this.btnReadParam);
            this.gpGetParam.Location = new System.Drawing.Point(8, 511);
            this.gpGetParam.Name = "gpGetParam";
            this.gpGetParam.Size = new System.Drawing.Size(244, 54);
            this.gpGetParam.TabIndex = 7;
            this.gpGetParam.TabStop = false;
            this.gpGetParam.Text = "获取参数";
            // 
            // GroupDeviceDetect
            // 
            this.GroupDeviceDetect.Controls.Add(this.btnDeviceDetect);
            this.GroupDeviceDetect.Location = new System.Drawing.Point(8, 3);
            this.GroupDeviceDetect.Name = "GroupDeviceDetect";
            this.GroupDeviceDetect.Size = new System.Drawing.Size(301, 47);
            this.GroupDeviceDetect.TabIndex = 8;
            this.GroupDeviceDetect.TabStop = false;
            this.GroupDeviceDetect.Text = "连接测试";
            // 
            // btnDeviceDetect
            // 
            this.btnDeviceDetect.Location = new System.Drawing.Point(95, 17);
            this.btnDeviceDetect.Name = "btnDeviceDetect";
            this.btnDeviceDetect.Size = new System.Drawing.Size(111, 23);
            this.btnDeviceDetect.TabIndex = 2;
            this.btnDeviceDetect.Text = "测试";
            this.btnDeviceDetect.UseVisualStyleBackColor = true;
            this.btnDeviceDetect.Click += new System.EventHandler(this.btnDeviceDetect_Click);
            // 
            // gpCorrectionOnOff
            // 
            this.gpCorrectionOnOff.Controls.Add(this.button2);
            this.gpCorrectionOnOff.Controls.Add(this.button1);
            this.gpCorrectionOnOff.Location = new System.Drawing.Point(8, 248);
            this.gpCorrectionOnOff.Name = "gpCorrectionOnOff";
            this.gpCorrectionOnOff.Size = new System.Drawing.Size(244, 63);
            this.gpCorrectionOnOff.TabIndex = 9;
            this.gpCorrectionOnOff.TabStop = false;
            this.gpCorrectionOnOff.Text = "校正开/关";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(128, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "校正关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "校正打开";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // cbCorrectionOnOff
            // 
            this.cbCorrectionOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCorrectionOnOff.FormattingEnabled = true;
            this.cbCorrectionOnOff.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.cbCorrectionOnOff.Location = new System.Drawing.Point(905, 12);
            this.cbCorrectionOnOff.Name = "cbCorrectionOnOff";
            this.cbCorrectionOnOff.Size = new System.Drawing.Size(156, 20);
            this.cbCorrectionOnOff.TabIndex = 6;
            this.cbCorrectionOnOff.Visible = false;
            // 
            // btnCorrectionOnOff
            // 
            this.btnCorrectionOnOff.Location = new System.Drawing.Point(1067, 10);
            this.btnCorrectionOnOff.Name = "btnCorrectionOnOff";
            this.btnCorrectionOnOff.Size = new System.Drawing.Size(51, 23);
            this.btnCorrectionOnOff.TabIndex = 5;
            this.btnCorrectionOnOff.Text = "应用";
            this.btnCorrectionOnOff.UseVisualStyleBackColor = true;
            this.btnCorrectionOnOff.Visible = false;
            this.btnCorrectionOnOff.Click += new System.EventHandler(this.btnCorrectionOnOff_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReadAllModuleSN);
            this.groupBox1.Controls.Add(this.btnReadOneModuleSN);
            this.groupBox1.Location = new System.Drawing.Point(8, 317);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 69);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "序列号";
            // 
            // btnReadAllModuleSN
            // 
            this.btnReadAllModuleSN.Location = new System.Drawing.Point(135, 23);
            this.btnReadAllModuleSN.Name = "btnReadAllModuleSN";
            this.btnReadAllModuleSN.Size = new System.Drawing.Size(103, 32);
            this.btnReadAllModuleSN.TabIndex = 4;
            this.btnReadAllModuleSN.Text = "读取所有模块序列号";
            this.btnReadAllModuleSN.UseVisualStyleBackColor = true;
            this.btnReadAllModuleSN.Click += new System.EventHandler(this.btnReadAllModuleSN_Click);
            // 
            // btnReadOneModuleSN
            // 
            this.btnReadOneModuleSN.Location = new System.Drawing.Point(6, 23);
            this.btnReadOneModuleSN.Name = "btnReadOneModuleSN";
            this.btnReadOneModuleSN.Size = new System.Drawing.Size(103, 32);
            this.btnReadOneModuleSN.TabIndex = 3;
            this.btnReadOneModuleSN.Text = "读取单个模块序列号";
            this.btnReadOneModuleSN.UseVisualStyleBackColor = true;
            this.btnReadOneModuleSN.Click += new System.EventHandler(this.btnReadOneModuleSN_Click);
            // 
            // gpBrightPercent
            // 
            this.gpBrightPercent.Controls.Add(this.btnApplyMaxBrightness);
            this.gpBrightPercent.Controls.Add(this.lblPercent);
            this.gpBrightPercent.Controls.Add(this.tbBrightPercent);
            this.gpBrightPercent.Location = new System.Drawing.Point(259, 412);
            this.gpBrightPercent.Name = "gpBrightPercent";
            this.gpBrightPercent.Size = new System.Drawing.Size(376, 82);
            this.gpBrightPercent.TabIndex = 3;
            this.gpBrightPercent.TabStop = false;
            this.gpBrightPercent.Text = "亮度阈值";
            // 
            // btnApplyMaxBrightness
            // 
            this.btnApplyMaxBrightness.Location = new System.Drawing.Point(290, 42);
            this.btnApplyMaxBrightness.Name = "btnApplyMaxBrightness";
            this.btnApplyMaxBrightness.Size = new System.Drawing.Size(51, 23);
            this.btnApplyMaxBrightness.TabIndex = 11;
            this.btnApplyMaxBrightness.Text = "应用";
            this.btnApplyMaxBrightness.UseVisualStyleBackColor = true;
            this.btnApplyMaxBrightness.Click += new System.EventHandler(this.btnApplyMaxBrightness_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(8, 25);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(173, 12);
            this.lblPercent.TabIndex = 10;
            this.lblPercent.Text = "30%(R:19660,G:19660,B:19660)";
            // 
            // tbBrightPercent
            // 
            this.tbBrightPercent.AutoSize = false;
            this.tbBrightPercent.LargeChange = 1;
            this.tbBrightPercent.Location = new System.Drawing.Point(6, 42);
            this.tbBrightPercent.Maximum = 100;
            this.tbBrightPercent.Name = "tbBrightPercent";
            this.tbBrightPercent.Size = new System.Drawing.Size(278, 28);
            this.tbBrightPercent.TabIndex = 9;
            this.tbBrightPercent.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBrightPercent.Value = 30;
            this.tbBrightPercent.Scroll += new System.EventHandler(this.tbBrightPercent_Scroll);
            // 
            // btnModulesToMainboard
            // 
            this.btnModulesToMainboard.Location = new System.Drawing.Point(6, 30);
            this.btnModulesToMainboard.Name = "btnModulesToMainboard";
            this.btnModulesToMainboard.Size = new System.Drawing.Size(232, 44);
            this.btnModulesToMainboard.TabIndex = 6;
            this.btnModulesToMainboard.Text = "读取所有模块到主板";
            this.btnModulesToMainboard.UseVisualStyleBackColor = true;
            this.btnModulesToMainboard.Click += new System.EventHandler(this.btnModulesToMainboard_Click);
            // 
            // panelCascadeMode
            // 
            this.panelCascadeMode.BackColor = System.Drawing.Color.White;
            this.panelCascadeMode.Controls.Add(this.lblfront);
            this.panelCascadeMode.Controls.Add(this.lblydir);
            this.panelCascadeMode.Controls.Add(this.lblxdir);
            this.panelCascadeMode.Controls.Add(this.lblnormal);
            this.panelCascadeMode.Controls.Add(this.lblDialgms);
            this.panelCascadeMode.Controls.Add(this.pictureBox2);
            this.panelCascadeMode.Location = new System.Drawing.Point(483, 246);
            this.panelCascadeMode.Name = "panelCascadeMode";
            this.panelCascadeMode.Size = new System.Drawing.Size(449, 166);
            this.panelCascadeMode.TabIndex = 101;
            this.panelCascadeMode.Visible = false;
            // 
            // lblfront
            // 
            this.lblfront.AutoSize = true;
            this.lblfront.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfront.ForeColor = System.Drawing.Color.Red;
            this.lblfront.Location = new System.Drawing.Point(7, 32);
            this.lblfront.Name = "lblfront";
            this.lblfront.Size = new System.Drawing.Size(47, 14);
            this.lblfront.TabIndex = 5;
            this.lblfront.Text = "正面视图";
            // 
            // lblydir
            // 
            this.lblydir.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblydir.Location = new System.Drawing.Point(310, 147);
            this.lblydir.Name = "lblydir";
            this.lblydir.Size = new System.Drawing.Size(136, 14);
            this.lblydir.TabIndex = 4;
            this.lblydir.Text = "Y方向级联(X=1,Y依次递增)";
            this.lblydir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblxdir
            // 
            this.lblxdir.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblxdir.Location = new System.Drawing.Point(159, 147);
            this.lblxdir.Name = "lblxdir";
            this.lblxdir.Size = new System.Drawing.Size(136, 14);
            this.lblxdir.TabIndex = 3;
            this.lblxdir.Text = "X方向级联(Y=1,X依次递增)";
            this.lblxdir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblnormal
            // 
            this.lblnormal.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnormal.Location = new System.Drawing.Point(14, 147);
            this.lblnormal.Name = "lblnormal";
            this.lblnormal.Size = new System.Drawing.Size(123, 14);
            this.lblnormal.TabIndex = 2;
            this.lblnormal.Text = "标准连接(X,Y依次递增)";
            this.lblnormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDialgms
            // 
            this.lblDialgms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None | System.Windows.Forms.AnchorStyles.Top)));
            this.lblDialgms.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDialgms.Location = new System.Drawing.Point(58, 4);
            this.lblDialgms.Name = "lblDialgms";
            this.lblDialgms.Size = new System.Drawing.Size(336, 22);
            this.lblDialgms.TabIndex = 1;
            this.lblDialgms.Text = "布线方式示意图";
            this.lblDialgms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::MellaVel.Properties.Resources.cascademodediagrams1;
            this.pictureBox2.Location = new System.Drawing.Point(4, 51);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(443, 93);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // gpCalibrationDataProcess
            // 
            this.gpCalibrationDataProcess.Controls.Add(this.btnModulesToMainboard);
            this.gpCalibrationDataProcess.Controls.Add(this.btnSdat2dat);
            this.gpCalibrationDataProcess.Controls.Add(this.btnDat2Sdat);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReadAllModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteModuleFiles);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteCabinetFileToAllModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteOneModule);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReadOneModule);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReplaceModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnSplit);
            this.gpCalibrationDataProcess.Controls.Add(this.btnMerge);
            this.gpCalibrationDataProcess.Location = new System.Drawing.Point(8, 397);
            this.gpCalibrationDataProcess.Name = "gpCalibrationDataProcess";
            this.gpCalibrationDataProcess.Size = new System.Drawing.Size(244, 100);
            this.gpCalibrationDataProcess.TabIndex = 102;
            this.gpCalibrationDataProcess.TabStop = false;
            this.gpCalibrationDataProcess.Text = "校正数据处理";
            // 
            // btnSdat2dat
            // 
            this.btnSdat2dat.Location = new System.Drawing.Point(971, 174);
            this.btnSdat2dat.Name = "btnSdat2dat";
            this.btnSdat2dat.Size = new System.Drawing.Size(111, 37);
            this.btnSdat2dat.TabIndex = 13;
            this.btnSdat2dat.Text = "sdat->dat";
            this.btnSdat2dat.UseVisualStyleBackColor = true;
            this.btnSdat2dat.Click += new System.EventHandler(this.btnSdat2dat_Click);
            // 
            // btnDat2Sdat
            // 
            this.btnDat2Sdat.Location = new System.Drawing.Point(855, 174);
            this.btnDat2Sdat.Name = "btnDat2Sdat";
            this.btnDat2Sdat.Size = new System.Drawing.Size(111, 37);
            this.btnDat2Sdat.TabIndex = 12;
            this.btnDat2Sdat.Text = "dat->sdat";
            this.btnDat2Sdat.UseVisualStyleBackColor = true;
            this.btnDat2Sdat.Click += new System.EventHandler(this.btnDat2Sdat_Click);
            // 
            // btnReadAllModules
            // 
            this.btnReadAllModules.Location = new System.Drawing.Point(855, 133);
            this.btnReadAllModules.Name = "btnReadAllModules";
            this.btnReadAllModules.Size = new System.Drawing.Size(113, 36);
            this.btnReadAllModules.TabIndex = 11;
            this.btnReadAllModules.Text = "读取所有模块校正数据";
            this.btnReadAllModules.UseVisualStyleBackColor = true;
            this.btnReadAllModules.Click += new System.EventHandler(this.btnReadAllModules_Click);
            // 
            // btnWriteModuleFiles
            // 
            this.btnWriteModuleFiles.Location = new System.Drawing.Point(855, 91);
            this.btnWriteModuleFiles.Name = "btnWriteModuleFiles";
            this.btnWriteModuleFiles.Size = new System.Drawing.Size(113, 36);
            this.btnWriteModuleFiles.TabIndex = 10;
            this.btnWriteModuleFiles.Text = "写入多个模块文件";
            this.btnWriteModuleFiles.UseVisualStyleBackColor = true;
            this.btnWriteModuleFiles.Click += new System.EventHandler(this.btnWriteModuleFiles_Click);
            // 
            // btnWriteCabinetFileToAllModules
            // 
            this.btnWriteCabinetFileToAllModules.Location = new System.Drawing.Point(568, 175);
            this.btnWriteCabinetFileToAllModules.Name = "btnWriteCabinetFileToAllModules";
            this.btnWriteCabinetFileToAllModules.Size = new System.Drawing.Size(113, 36);
            this.btnWriteCabinetFileToAllModules.TabIndex = 9;
            this.btnWriteCabinetFileToAllModules.Text = "箱体校正文件写入所有模块";
            this.btnWriteCabinetFileToAllModules.UseVisualStyleBackColor = true;
            this.btnWriteCabinetFileToAllModules.Click += new System.EventHandler(this.btnWriteCabinetFileToAllModules_Click);
            // 
            // btnWriteOneModule
            // 
            this.btnWriteOneModule.Location = new System.Drawing.Point(568, 133);
            this.btnWriteOneModule.Name = "btnWriteOneModule";
            this.btnWriteOneModule.Size = new System.Drawing.Size(113, 36);
            this.btnWriteOneModule.TabIndex = 8;
            this.btnWriteOneModule.Text = "写入单个模块";
            this.btnWriteOneModule.UseVisualStyleBackColor = true;
            this.btnWriteOneModule.Click += new System.EventHandler(this.btnWriteOneModule_Click);
            // 
            // btnReadOneModule
            // 
            this.btnReadOneModule.Location = new System.Drawing.Point(692, 132);
            this.btnReadOneModule.Name = "btnReadOneModule";
            this.btnReadOneModule.Size = new System.Drawing.Size(150, 36);
            this.btnReadOneModule.TabIndex = 7;
            this.btnReadOneModule.Text = "读取单个模块";
            this.btnReadOneModule.UseVisualStyleBackColor = true;
            this.btnReadOneModule.Click += new System.EventHandler(this.btnReadOneModule_Click);
            // 
            // btnReplaceModules
            // 
            this.btnReplaceModules.Location = new System.Drawing.Point(693, 89);
            this.btnReplaceModules.Name = "btnReplaceModules";
            this.btnReplaceModules.Size = new System.Drawing.Size(148, 37);
            this.btnReplaceModules.TabIndex = 6;
            this.btnReplaceModules.Text = "替换模块数据";
            this.btnReplaceModules.UseVisualStyleBackColor = true;
            this.btnReplaceModules.Visible = false;
            this.btnReplaceModules.Click += new System.EventHandler(this.btnReplaceModules_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Location = new System.Drawing.Point(630, 91);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(49, 32);
            this.btnSplit.TabIndex = 3;
            this.btnSplit.Text = "拆分";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(568, 91);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(49, 32);
            this.btnMerge.TabIndex = 2;
            this.btnMerge.Text = "合并";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // gpSwithRefreshRate
            // 
            this.gpSwithRefreshRate.Controls.Add(this.cbSwithRefreshRate);
            this.gpSwithRefreshRate.Controls.Add(this.btnSwithRefreshRate);
            this.gpSwithRefreshRate.Location = new System.Drawing.Point(258, 503);
            this.gpSwithRefreshRate.Name = "gpSwithRefreshRate";
            this.gpSwithRefreshRate.Size = new System.Drawing.Size(377, 62);
            this.gpSwithRefreshRate.TabIndex = 103;
            this.gpSwithRefreshRate.TabStop = false;
            this.gpSwithRefreshRate.Text = "模块高/低刷新率";
            // 
            // cbSwithRefreshRate
            // 
            this.cbSwithRefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSwithRefreshRate.FormattingEnabled = true;
            this.cbSwithRefreshRate.Location = new System.Drawing.Point(6, 27);
            this.cbSwithRefreshRate.Name = "cbSwithRefreshRate";
            this.cbSwithRefreshRate.Size = new System.Drawing.Size(273, 20);
            this.cbSwithRefreshRate.TabIndex = 17;
            // 
            // btnSwithRefreshRate
            // 
            this.btnSwithRefreshRate.Location = new System.Drawing.Point(294, 26);
            this.btnSwithRefreshRate.Name = "btnSwithRefreshRate";
            this.btnSwithRefreshRate.Size = new System.Drawing.Size(46, 24);
            this.btnSwithRefreshRate.TabIndex = 3;
            this.btnSwithRefreshRate.Text = "应用";
            this.btnSwithRefreshRate.UseVisualStyleBackColor = true;
            this.btnSwithRefreshRate.Click += new System.EventHandler(this.btnSwithRefreshRate_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1128, 654);
            this.Controls.Add(this.gpSwithRefreshRate);
            this.Controls.Add(this.btnCorrectionOnOff);
            this.Controls.Add(this.cbCorrectionOnOff);
            this.Controls.Add(this.gpBrightPercent);
            this.Controls.Add(this.btnSubMask);
            this.Controls.Add(this.btnGateway);
            this.Controls.Add(this.btnApplyIP);
            this.Controls.Add(this.gpCalibrationDataProcess);
            this.Controls.Add(this.panelCascadeMode);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpCorrectionOnOff);
            this.Controls.Add(this.GroupDeviceDetect);
            this.Controls.Add(this.gpGetParam);
            this.Controls.Add(this.gpAssignAddr);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.gpBlackBurst);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.gpNetWorkSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.Text = "Form1";
            this.FormClosing += new PluginLib.BaseFormV2.FormCloseDelegate(this.frmMain_FormClosing);
            this.UnitTypeChanged += new PluginLib.BaseFormV2.UnitTypeChangedDelegate(this.frmMain_UnitTypeChanged);
            this.IsShowDataPackageChanged += new PluginLib.BaseFormV2.IsShowDataPackageChangedDelegate(this.frmMain_IsShowDataPackageChanged);
            this.reActived += new PluginLib.BaseFormV2.ReActivedDelegate(this.frmMain_reActived);
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gpNetWorkSet.ResumeLayout(false);
            this.gpGateway.ResumeLayout(false);
            this.gpGateway.PerformLayout();
            this.gpSubMask.ResumeLayout(false);
            this.gpSubMask.PerformLayout();
            this.gpIP.ResumeLayout(false);
            this.gpIP.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoorY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.gpBlackBurst.ResumeLayout(false);
            this.gpBlackBurst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurstH60Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurst60Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurstH50Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlack50Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlackBurst3D)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.gpAssignAddr.ResumeLayout(false);
            this.gpGetParam.ResumeLayout(false);
            this.GroupDeviceDetect.ResumeLayout(false);
            this.gpCorrectionOnOff.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gpBrightPercent.ResumeLayout(false);
            this.gpBrightPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightPercent)).EndInit();
            this.panelCascadeMode.ResumeLayout(false);
            this.panelCascadeMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gpCalibrationDataProcess.ResumeLayout(false);
            this.gpSwithRefreshRate.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
