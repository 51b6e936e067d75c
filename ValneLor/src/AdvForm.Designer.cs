namespace ValneLor
{
    partial class AdvForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.HDMIRangeGroup = new System.Windows.Forms.GroupBox();
            this.HDMIRangeBt = new System.Windows.Forms.Button();
            this.HDMIRangeCb = new System.Windows.Forms.ComboBox();
            this.GammaGroup = new System.Windows.Forms.GroupBox();
            this.btnReadGAMMAFile = new System.Windows.Forms.Button();
            this.btnSetGAMMA = new System.Windows.Forms.Button();
            this.btnCreateGAMMAFile = new System.Windows.Forms.Button();
            this.cbGAMMA = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbGAMMAValue = new System.Windows.Forms.TextBox();
            this.btnUploadGAMMAFile = new System.Windows.Forms.Button();
            this.ResHDMIGroup = new System.Windows.Forms.GroupBox();
            this.ResHDMI = new System.Windows.Forms.Button();
            this.ResHDMICb = new System.Windows.Forms.ComboBox();
            this.TestPatGroup = new System.Windows.Forms.GroupBox();
            this.cbTestPattern2 = new System.Windows.Forms.ComboBox();
            this.cbTestPattern1 = new System.Windows.Forms.ComboBox();
            this.btnTestPattern = new System.Windows.Forms.Button();
            this.cbTestPattern = new System.Windows.Forms.ComboBox();
            this.SavePointGroup = new System.Windows.Forms.GroupBox();
            this.SavePointBt = new System.Windows.Forms.Button();
            this.SavePointCb = new System.Windows.Forms.ComboBox();
            this.RecallPointGroup = new System.Windows.Forms.GroupBox();
            this.RecallpointBt = new System.Windows.Forms.Button();
            this.RecallPointCb = new System.Windows.Forms.ComboBox();
            this.ResFactoryGroup = new System.Windows.Forms.GroupBox();
            this.btnRestoreFactoryParams = new System.Windows.Forms.Button();
            this.RefreshParGroup = new System.Windows.Forms.GroupBox();
            this.RefreshParBt = new System.Windows.Forms.Button();
            this.ReadFPGAVerGroup = new System.Windows.Forms.GroupBox();
            this.btnReadAllModuleFPGAVersion = new System.Windows.Forms.Button();
            this.btnReadModuleFPGAVersion = new System.Windows.Forms.Button();
            this.ReadFPGABt = new System.Windows.Forms.Button();
            this.ReadMCUVerGroup = new System.Windows.Forms.GroupBox();
            this.btnReadMCUVersion = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gp3D = new System.Windows.Forms.GroupBox();
            this.cb3DSync2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSelect2D3D = new System.Windows.Forms.ComboBox();
            this.btn3DSync2 = new System.Windows.Forms.Button();
            this.btnSelect2D3D = new System.Windows.Forms.Button();
            this.gpSetColorTemp = new System.Windows.Forms.GroupBox();
            this.btnColorTempConfig = new System.Windows.Forms.Button();
            this.btnSetColorTemp = new System.Windows.Forms.Button();
            this.cbColorTemp = new System.Windows.Forms.ComboBox();
            this.HDMIRangeGroup.SuspendLayout();
            this.GammaGroup.SuspendLayout();
            this.ResHDMIGroup.SuspendLayout();
            this.TestPatGroup.SuspendLayout();
            this.SavePointGroup.SuspendLayout();
            this.RecallPointGroup.SuspendLayout();
            this.ResFactoryGroup.SuspendLayout();
            this.RefreshParGroup.SuspendLayout();
            this.ReadFPGAVerGroup.SuspendLayout();
            this.ReadMCUVerGroup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gp3D.SuspendLayout();
            this.gpSetColorTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // HDMIRangeGroup
            // 
            this.HDMIRangeGroup.Controls.Add(this.HDMIRangeBt);
            this.HDMIRangeGroup.Controls.Add(this.HDMIRangeCb);
            this.HDMIRangeGroup.Enabled = false;
            this.HDMIRangeGroup.Location = new System.Drawing.Point(8, 7);
            this.HDMIRangeGroup.Name = "HDMIRangeGroup";
            this.HDMIRangeGroup.Size = new System.Drawing.Size(200, 48);
            this.HDMIRangeGroup.TabIndex = 0;
            this.HDMIRangeGroup.TabStop = false;
            this.HDMIRangeGroup.Text = "HDMI Input Range";
            // 
            // HDMIRangeBt
            // 
            this.HDMIRangeBt.Location = new System.Drawing.Point(129, 19);
            this.HDMIRangeBt.Name = "HDMIRangeBt";
            this.HDMIRangeBt.Size = new System.Drawing.Size(66, 23);
            this.HDMIRangeBt.TabIndex = 1;
            this.HDMIRangeBt.Text = "Set";
            this.HDMIRangeBt.UseVisualStyleBackColor = true;
            this.HDMIRangeBt.Click += new System.EventHandler(this.HDMIRangeBt_Click);
            // 
            // HDMIRangeCb
            // 
            this.HDMIRangeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HDMIRangeCb.FormattingEnabled = true;
            this.HDMIRangeCb.Location = new System.Drawing.Point(6, 20);
            this.HDMIRangeCb.Name = "HDMIRangeCb";
            this.HDMIRangeCb.Size = new System.Drawing.Size(121, 20);
            this.HDMIRangeCb.TabIndex = 0;
            // 
            // GammaGroup
            // 
            this.GammaGroup.Controls.Add(this.btnReadGAMMAFile);
            this.GammaGroup.Controls.Add(this.btnSetGAMMA);
            this.GammaGroup.Controls.Add(this.btnCreateGAMMAFile);
            this.GammaGroup.Controls.Add(this.cbGAMMA);
            this.GammaGroup.Controls.Add(this.label1);
            this.GammaGroup.Controls.Add(this.tbGAMMAValue);
            this.GammaGroup.Controls.Add(this.btnUploadGAMMAFile);
            this.GammaGroup.Location = new System.Drawing.Point(8, 61);
            this.GammaGroup.Name = "GammaGroup";
            this.GammaGroup.Size = new System.Drawing.Size(200, 151);
            this.GammaGroup.TabIndex = 1;
            this.GammaGroup.TabStop = false;
            this.GammaGroup.Text = "GAMMA";
            // 
            // btnReadGAMMAFile
            // 
            this.btnReadGAMMAFile.Location = new System.Drawing.Point(5, 110);
            this.btnReadGAMMAFile.Name = "btnReadGAMMAFile";
            this.btnReadGAMMAFile.Size = new System.Drawing.Size(172, 23);
            this.btnReadGAMMAFile.TabIndex = 11;
            this.btnReadGAMMAFile.Text = "读取GAMMA文件";
            this.btnReadGAMMAFile.UseVisualStyleBackColor = true;
            this.btnReadGAMMAFile.Click += new System.EventHandler(this.btnReadGAMMAFile_Click);
            // 
            // btnSetGAMMA
            // 
            this.btnSetGAMMA.Location = new System.Drawing.Point(143, 16);
            this.btnSetGAMMA.Name = "btnSetGAMMA";
            this.btnSetGAMMA.Size = new System.Drawing.Size(50, 23);
            this.btnSetGAMMA.TabIndex = 10;
            this.btnSetGAMMA.Text = "应用";
            this.btnSetGAMMA.UseVisualStyleBackColor = true;
            this.btnSetGAMMA.Click += new System.EventHandler(this.btnSetGAMMA_Click);
            // 
            // btnCreateGAMMAFile
            // 
            this.btnCreateGAMMAFile.Location = new System.Drawing.Point(5, 46);
            this.btnCreateGAMMAFile.Name = "btnCreateGAMMAFile";
            this.btnCreateGAMMAFile.Size = new System.Drawing.Size(172, 23);
            this.btnCreateGAMMAFile.TabIndex = 6;
            this.btnCreateGAMMAFile.Text = "创建GAMMA文件";
            this.btnCreateGAMMAFile.UseVisualStyleBackColor = true;
            this.btnCreateGAMMAFile.Click += new System.EventHandler(this.btnCreateGAMMAFile_Click);
            // 
            // cbGAMMA
            // 
            this.cbGAMMA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGAMMA.FormattingEnabled = true;
            this.cbGAMMA.Location = new System.Drawing.Point(48, 18);
            this.cbGAMMA.Name = "cbGAMMA";
            this.cbGAMMA.Size = new System.Drawing.Size(54, 20);
            this.cbGAMMA.TabIndex = 5;
            this.cbGAMMA.SelectedIndexChanged += new System.EventHandler(this.cbGAMMA_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "颜色";
            // 
            // tbGAMMAValue
            // 
            this.tbGAMMAValue.Location = new System.Drawing.Point(109, 17);
            this.tbGAMMAValue.Name = "tbGAMMAValue";
            this.tbGAMMAValue.Size = new System.Drawing.Size(28, 21);
            this.tbGAMMAValue.TabIndex = 3;
            this.tbGAMMAValue.Text = "2.4";
            // 
            // btnUploadGAMMAFile
            // 
            this.btnUploadGAMMAFile.Location = new System.Drawing.Point(5, 78);
            this.btnUploadGAMMAFile.Name = "btnUploadGAMMAFile";
            this.btnUploadGAMMAFile.Size = new System.Drawing.Size(172, 23);
            this.btnUploadGAMMAFile.TabIndex = 2;
            this.btnUploadGAMMAFile.Text = "上传GAMMA文件";
            this.btnUploadGAMMAFile.UseVisualStyleBackColor = true;
            this.btnUploadGAMMAFile.Click += new System.EventHandler(this.btnUploadGAMMAFile_Click);
            // 
            // ResHDMIGroup
            // 
            this.ResHDMIGroup.Controls.Add(this.ResHDMI);
            this.ResHDMIGroup.Controls.Add(this.ResHDMICb);
            this.ResHDMIGroup.Enabled = false;
            this.ResHDMIGroup.Location = new System.Drawing.Point(7, 336);
            this.ResHDMIGroup.Name = "ResHDMIGroup";
            this.ResHDMIGroup.Size = new System.Drawing.Size(200, 52);
            this.ResHDMIGroup.TabIndex = 2;
            this.ResHDMIGroup.TabStop = false;
            this.ResHDMIGroup.Text = "Response to no HDMI";
            // 
            // ResHDMI
            // 
            this.ResHDMI.Enabled = false;
            this.ResHDMI.Location = new System.Drawing.Point(129, 19);
            this.ResHDMI.Name = "ResHDMI";
            this.ResHDMI.Size = new System.Drawing.Size(66, 23);
            this.ResHDMI.TabIndex = 2;
            this.ResHDMI.Text = "Set";
            this.ResHDMI.UseVisualStyleBackColor = true;
            // 
            // ResHDMICb
            // 
            this.ResHDMICb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResHDMICb.FormattingEnabled = true;
            this.ResHDMICb.Location = new System.Drawing.Point(6, 20);
            this.ResHDMICb.Name = "ResHDMICb";
            this.ResHDMICb.Size = new System.Drawing.Size(121, 20);
            this.ResHDMICb.TabIndex = 0;
            // 
            // TestPatGroup
            // 
            this.TestPatGroup.Controls.Add(this.cbTestPattern2);
            this.TestPatGroup.Controls.Add(this.cbTestPattern1);
            this.TestPatGroup.Controls.Add(this.btnTestPattern);
            this.TestPatGroup.Controls.Add(this.cbTestPattern);
            this.TestPatGroup.Location = new System.Drawing.Point(8, 430);
            this.TestPatGroup.Name = "TestPatGroup";
            this.TestPatGroup.Size = new System.Drawing.Size(199, 112);
            this.TestPatGroup.TabIndex = 3;
            this.TestPatGroup.TabStop = false;
            this.TestPatGroup.Text = "显示/工装模式切换";
            this.TestPatGroup.Visible = false;
            // 
            // cbTestPattern2
            // 
            this.cbTestPattern2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTestPattern2.FormattingEnabled = true;
            this.cbTestPattern2.Location = new System.Drawing.Point(119, 46);
            this.cbTestPattern2.Name = "cbTestPattern2";
            this.cbTestPattern2.Size = new System.Drawing.Size(74, 20);
            this.cbTestPattern2.TabIndex = 16;
            // 
            // cbTestPattern1
            // 
            this.cbTestPattern1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTestPattern1.FormattingEnabled = true;
            this.cbTestPattern1.Location = new System.Drawing.Point(5, 46);
            this.cbTestPattern1.Name = "cbTestPattern1";
            this.cbTestPattern1.Size = new System.Drawing.Size(108, 20);
            this.cbTestPattern1.TabIndex = 15;
            // 
            // btnTestPattern
            // 
            this.btnTestPattern.Location = new System.Drawing.Point(71, 72);
            this.btnTestPattern.Name = "btnTestPattern";
            this.btnTestPattern.Size = new System.Drawing.Size(66, 23);
            this.btnTestPattern.TabIndex = 14;
            this.btnTestPattern.Text = "应用";
            this.btnTestPattern.UseVisualStyleBackColor = true;
            this.btnTestPattern.Click += new System.EventHandler(this.BtnTestPattern_Click);
            // 
            // cbTestPattern
            // 
            this.cbTestPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTestPattern.FormattingEnabled = true;
            this.cbTestPattern.Location = new System.Drawing.Point(5, 19);
            this.cbTestPattern.Name = "cbTestPattern";
            this.cbTestPattern.Size = new System.Drawing.Size(188, 20);
            this.cbTestPattern.TabIndex = 13;
            this.cbTestPattern.SelectedIndexChanged += new System.EventHandler(this.cbTestPattern_SelectedIndexChanged);
            // 
            // SavePointGroup
            // 
            this.SavePointGroup.Controls.Add(this.SavePointBt);
            this.SavePointGroup.Controls.Add(this.SavePointCb);
            this.SavePointGroup.Location = new System.Drawing.Point(214, 7);
            this.SavePointGroup.Name = "SavePointGroup";
            this.SavePointGroup.Size = new System.Drawing.Size(200, 48);
            this.SavePointGroup.TabIndex = 4;
            this.SavePointGroup.TabStop = false;
            this.SavePointGroup.Text = "设置还原点";
            // 
            // SavePointBt
            // 
            this.SavePointBt.Location = new System.Drawing.Point(128, 18);
            this.SavePointBt.Name = "SavePointBt";
            this.SavePointBt.Size = new System.Drawing.Size(66, 23);
            this.SavePointBt.TabIndex = 2;
            this.SavePointBt.Text = "应用";
            this.SavePointBt.UseVisualStyleBackColor = true;
            this.SavePointBt.Click += new System.EventHandler(this.SavePointBt_Click);
            // 
            // SavePointCb
            // 
            this.SavePointCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SavePointCb.FormattingEnabled = true;
            this.SavePointCb.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.SavePointCb.Location = new System.Drawing.Point(6, 20);
            this.SavePointCb.Name = "SavePointCb";
            this.SavePointCb.Size = new System.Drawing.Size(121, 20);
            this.SavePointCb.TabIndex = 0;
            // 
            // RecallPointGroup
            // 
            this.RecallPointGroup.Controls.Add(this.RecallpointBt);
            this.RecallPointGroup.Controls.Add(this.RecallPointCb);
            this.RecallPointGroup.Location = new System.Drawing.Point(214, 61);
            this.RecallPointGroup.Name = "RecallPointGroup";
            this.RecallPointGroup.Size = new System.Drawing.Size(200, 52);
            this.RecallPointGroup.TabIndex = 5;
            this.RecallPointGroup.TabStop = false;
            this.RecallPointGroup.Text = "使用还原点";
            // 
            // RecallpointBt
            // 
            this.RecallpointBt.Location = new System.Drawing.Point(128, 18);
            this.RecallpointBt.Name = "RecallpointBt";
            this.RecallpointBt.Size = new System.Drawing.Size(66, 23);
            this.RecallpointBt.TabIndex = 2;
            this.RecallpointBt.Text = "应用";
            this.RecallpointBt.UseVisualStyleBackColor = true;
            this.RecallpointBt.Click += new System.EventHandler(this.RecallpointBt_Click);
            // 
            // RecallPointCb
            // 
            this.RecallPointCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecallPointCb.FormattingEnabled = true;
            this.RecallPointCb.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.RecallPointCb.Location = new System.Drawing.Point(6, 20);
            this.RecallPointCb.Name = "RecallPointCb";
            this.RecallPointCb.Size = new System.Drawing.Size(121, 20);
            this.RecallPointCb.TabIndex = 0;
            // 
            // ResFactoryGroup
            // 
            this.ResFactoryGroup.Controls.Add(this.btnRestoreFactoryParams);
            this.ResFactoryGroup.Location = new System.Drawing.Point(214, 119);
            this.ResFactoryGroup.Name = "ResFactoryGroup";
            this.ResFactoryGroup.Size = new System.Drawing.Size(200, 54);
            this.ResFactoryGroup.TabIndex = 6;
            this.ResFactoryGroup.TabStop = false;
            this.ResFactoryGroup.Text = "恢复出厂设置";
            // 
            // btnRestoreFactoryParams
            // 
            this.btnRestoreFactoryParams.Location = new System.Drawing.Point(6, 25);
            this.btnRestoreFactoryParams.Name = "btnRestoreFactoryParams";
            this.btnRestoreFactoryParams.Size = new System.Drawing.Size(188, 23);
            this.btnRestoreFactoryParams.TabIndex = 3;
            this.btnRestoreFactoryParams.Text = "恢复";
            this.btnRestoreFactoryParams.UseVisualStyleBackColor = true;
            this.btnRestoreFactoryParams.Click += new System.EventHandler(this.btnRestoreFactoryParams_Click);
            // 
            // RefreshParGroup
            // 
            this.RefreshParGroup.Controls.Add(this.RefreshParBt);
            this.RefreshParGroup.Location = new System.Drawing.Point(8, 276);
            this.RefreshParGroup.Name = "RefreshParGroup";
            this.RefreshParGroup.Size = new System.Drawing.Size(200, 54);
            this.RefreshParGroup.TabIndex = 9;
            this.RefreshParGroup.TabStop = false;
            this.RefreshParGroup.Text = "获取参数";
            // 
            // RefreshParBt
            // 
            this.RefreshParBt.Location = new System.Drawing.Point(7, 20);
            this.RefreshParBt.Name = "RefreshParBt";
            this.RefreshParBt.Size = new System.Drawing.Size(186, 23);
            this.RefreshParBt.TabIndex = 2;
            this.RefreshParBt.Text = "获取";
            this.RefreshParBt.UseVisualStyleBackColor = true;
            this.RefreshParBt.Click += new System.EventHandler(this.RefreshParBt_Click);
            // 
            // ReadFPGAVerGroup
            // 
            this.ReadFPGAVerGroup.Controls.Add(this.btnReadAllModuleFPGAVersion);
            this.ReadFPGAVerGroup.Controls.Add(this.btnReadModuleFPGAVersion);
            this.ReadFPGAVerGroup.Controls.Add(this.ReadFPGABt);
            this.ReadFPGAVerGroup.Location = new System.Drawing.Point(214, 219);
            this.ReadFPGAVerGroup.Name = "ReadFPGAVerGroup";
            this.ReadFPGAVerGroup.Size = new System.Drawing.Size(200, 134);
            this.ReadFPGAVerGroup.TabIndex = 11;
            this.ReadFPGAVerGroup.TabStop = false;
            this.ReadFPGAVerGroup.Text = "读取FPGA版本";
            // 
            // btnReadAllModuleFPGAVersion
            // 
            this.btnReadAllModuleFPGAVersion.Location = new System.Drawing.Point(6, 95);
            this.btnReadAllModuleFPGAVersion.Name = "btnReadAllModuleFPGAVersion";
            this.btnReadAllModuleFPGAVersion.Size = new System.Drawing.Size(188, 33);
            this.btnReadAllModuleFPGAVersion.TabIndex = 4;
            this.btnReadAllModuleFPGAVersion.Text = "读取所有模块版本号";
            this.btnReadAllModuleFPGAVersion.UseVisualStyleBackColor = true;
            this.btnReadAllModuleFPGAVersion.Click += new System.EventHandler(this.btnReadAllModuleFPGAVersion_Click);
            // 
            // btnReadModuleFPGAVersion
            // 
            this.btnReadModuleFPGAVersion.Location = new System.Drawing.Point(6, 59);
            this.btnReadModuleFPGAVersion.Name = "btnReadModuleFPGAVersion";
            this.btnReadModuleFPGAVersion.Size = new System.Drawing.Size(188, 33);
            this.btnReadModuleFPGAVersion.TabIndex = 3;
            this.btnReadModuleFPGAVersion.Text = "读取当前模块版本号";
            this.btnReadModuleFPGAVersion.UseVisualStyleBackColor = true;
            this.btnReadModuleFPGAVersion.Click += new System.EventHandler(this.btnReadModuleFPGAVersion_Click);
            // 
            // ReadFPGABt
            // 
            this.ReadFPGABt.Location = new System.Drawing.Point(6, 20);
            this.ReadFPGABt.Name = "ReadFPGABt";
            this.ReadFPGABt.Size = new System.Drawing.Size(188, 33);
            this.ReadFPGABt.TabIndex = 2;
            this.ReadFPGABt.Text = "读取主板FPGA版本";
            this.ReadFPGABt.UseVisualStyleBackColor = true;
            this.ReadFPGABt.Click += new System.EventHandler(this.ReadFPGABt_Click);
            // 
            // ReadMCUVerGroup
            // 
            this.ReadMCUVerGroup.Controls.Add(this.btnReadMCUVersion);
            this.ReadMCUVerGroup.Location = new System.Drawing.Point(8, 218);
            this.ReadMCUVerGroup.Name = "ReadMCUVerGroup";
            this.ReadMCUVerGroup.Size = new System.Drawing.Size(200, 52);
            this.ReadMCUVerGroup.TabIndex = 12;
            this.ReadMCUVerGroup.TabStop = false;
            this.ReadMCUVerGroup.Text = "读取MCU版本";
            // 
            // btnReadMCUVersion
            // 
            this.btnReadMCUVersion.Location = new System.Drawing.Point(42, 20);
            this.btnReadMCUVersion.Name = "btnReadMCUVersion";
            this.btnReadMCUVersion.Size = new System.Drawing.Size(85, 23);
            this.btnReadMCUVersion.TabIndex = 2;
            this.btnReadMCUVersion.Text = "读取";
            this.btnReadMCUVersion.UseVisualStyleBackColor = true;
            this.btnReadMCUVersion.Click += new System.EventHandler(this.btnReadMCUVersion_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gp3D);
            this.panel1.Controls.Add(this.gpSetColorTemp);
            this.panel1.Controls.Add(this.HDMIRangeGroup);
            this.panel1.Controls.Add(this.ReadFPGAVerGroup);
            this.panel1.Controls.Add(this.ReadMCUVerGroup);
            this.panel1.Controls.Add(this.ResHDMIGroup);
            this.panel1.Controls.Add(this.GammaGroup);
            this.panel1.Controls.Add(this.RefreshParGroup);
            this.panel1.Controls.Add(this.ResFactoryGroup);
            this.panel1.Controls.Add(this.SavePointGroup);
            this.panel1.Controls.Add(this.TestPatGroup);
            this.panel1.Controls.Add(this.RecallPointGroup);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 429);
            this.panel1.TabIndex = 13;
            // 
            // gp3D
            // 
            this.gp3D.Controls.Add(this.cb3DSync2);
            this.gp3D.Controls.Add(this.label6);
            this.gp3D.Controls.Add(this.cbSelect2D3D);
            this.gp3D.Controls.Add(this.btn3DSync2);
            this.gp3D.Controls.Add(this.btnSelect2D3D);
            this.gp3D.Location = new System.Drawing.Point(417, 61);
            this.gp3D.Name = "gp3D";
            this.gp3D.Size = new System.Drawing.Size(106, 133);
            this.gp3D.TabIndex = 17;
            this.gp3D.TabStop = false;
            this.gp3D.Text = "2D/3D选择";
            this.gp3D.Visible = false;
            // 
            // cb3DSync2
            // 
            this.cb3DSync2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb3DSync2.FormattingEnabled = true;
            this.cb3DSync2.Items.AddRange(new object[] {
            "内同步",
            "输入1",
            "输入2",
            "PC1",
            "PC2",
            "内同步5",
            "内同步6",
            "内同步7"});
            this.cb3DSync2.Location = new System.Drawing.Point(6, 64);
            this.cb3DSync2.Name = "cb3DSync2";
            this.cb3DSync2.Size = new System.Drawing.Size(90, 20);
            this.cb3DSync2.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "3D同步";
            // 
            // cbSelect2D3D
            // 
            this.cbSelect2D3D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelect2D3D.FormattingEnabled = true;
            this.cbSelect2D3D.Items.AddRange(new object[] {
            "2D",
            "3D"});
            this.cbSelect2D3D.Location = new System.Drawing.Point(6, 16);
            this.cbSelect2D3D.Name = "cbSelect2D3D";
            this.cbSelect2D3D.Size = new System.Drawing.Size(47, 20);
            this.cbSelect2D3D.TabIndex = 17;
            // 
            // btn3DSync2
            // 
            this.btn3DSync2.Location = new System.Drawing.Point(53, 88);
            this.btn3DSync2.Name = "btn3DSync2";
            this.btn3DSync2.Size = new System.Drawing.Size(44, 26);
            this.btn3DSync2.TabIndex = 4;
            this.btn3DSync2.Text = "应用";
            this.btn3DSync2.UseVisualStyleBackColor = true;
            this.btn3DSync2.Click += new System.EventHandler(this.btn3DSync2_Click);
            // 
            // btnSelect2D3D
            // 
            this.btnSelect2D3D.Location = new System.Drawing.Point(54, 12);
            this.btnSelect2D3D.Name = "btnSelect2D3D";
            this.btnSelect2D3D.Size = new System.Drawing.Size(46, 27);
            this.btnSelect2D3D.TabIndex = 3;
            this.btnSelect2D3D.Text = "应用";
            this.btnSelect2D3D.UseVisualStyleBackColor = true;
            this.btnSelect2D3D.Click += new System.EventHandler(this.btnSelect2D3D_Click);
            // 
            // gpSetColorTemp
            // 
            this.gpSetColorTemp.Controls.Add(this.btnColorTempConfig);
            this.gpSetColorTemp.Controls.Add(this.btnSetColorTemp);
            this.gpSetColorTemp.Controls.Add(this.cbColorTemp);
            this.gpSetColorTemp.Location = new System.Drawing.Point(417, 7);
            this.gpSetColorTemp.Name = "gpSetColorTemp";
            this.gpSetColorTemp.Size = new System.Drawing.Size(214, 48);
            this.gpSetColorTemp.TabIndex = 13;
            this.gpSetColorTemp.TabStop = false;
            this.gpSetColorTemp.Text = "色温调节";
            // 
            // btnColorTempConfig
            // 
            this.btnColorTempConfig.Location = new System.Drawing.Point(143, 18);
            this.btnColorTempConfig.Name = "btnColorTempConfig";
            this.btnColorTempConfig.Size = new System.Drawing.Size(66, 23);
            this.btnColorTempConfig.TabIndex = 14;
            this.btnColorTempConfig.Text = "配置";
            this.btnColorTempConfig.UseVisualStyleBackColor = true;
            this.btnColorTempConfig.Click += new System.EventHandler(this.btnColorTempConfig_Click);
            // 
            // btnSetColorTemp
            // 
            this.btnSetColorTemp.Location = new System.Drawing.Point(75, 18);
            this.btnSetColorTemp.Name = "btnSetColorTemp";
            this.btnSetColorTemp.Size = new System.Drawing.Size(66, 23);
            this.btnSetColorTemp.TabIndex = 2;
            this.btnSetColorTemp.Text = "应用";
            this.btnSetColorTemp.UseVisualStyleBackColor = true;
            this.btnSetColorTemp.Click += new System.EventHandler(this.btnSetColorTemp_Click);
            // 
            // cbColorTemp
            // 
            this.cbColorTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColorTemp.FormattingEnabled = true;
            this.cbColorTemp.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cbColorTemp.Location = new System.Drawing.Point(8, 20);
            this.cbColorTemp.Name = "cbColorTemp";
            this.cbColorTemp.Size = new System.Drawing.Size(62, 20);
            this.cbColorTemp.TabIndex = 0;
            this.cbColorTemp.SelectedIndexChanged += new System.EventHandler(this.cbColorTemp_SelectedIndexChanged);
            // 
            // AdvForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 459);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AdvForm";
            this.Text = " ";
            this.FormClosing += new PluginLib.BaseFormV2.FormCloseDelegate(this.AdvForm_FormClosing);
            this.UnitTypeChanged += new PluginLib.BaseFormV2.UnitTypeChangedDelegate(this.AdvForm_UnitTypeChanged);
            this.IsShowDataPackageChanged += new PluginLib.BaseFormV2.IsShowDataPackageChangedDelegate(this.AdvForm_IsShowDataPackageChanged);
            this.Load += new System.EventHandler(this.AdvForm_Load);
            this.Shown += new System.EventHandler(this.AdvForm_Shown);
            this.HDMIRangeGroup.ResumeLayout(false);
            this.GammaGroup.ResumeLayout(false);
            this.GammaGroup.PerformLayout();
            this.ResHDMIGroup.ResumeLayout(false);
            this.TestPatGroup.ResumeLayout(false);
            this.SavePointGroup.ResumeLayout(false);
            this.RecallPointGroup.ResumeLayout(false);
            this.ResFactoryGroup.ResumeLayout(false);
            this.RefreshParGroup.ResumeLayout(false);
            this.ReadFPGAVerGroup.ResumeLayout(false);
            this.ReadMCUVerGroup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gp3D.ResumeLayout(false);
            this.gp3D.PerformLayout();
            this.gpSetColorTemp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.GroupBox HDMIRangeGroup;
        private System.Windows.Forms.Button HDMIRangeBt;
        private System.Windows.Forms.ComboBox HDMIRangeCb;
        private System.Windows.Forms.GroupBox GammaGroup;
        private System.Windows.Forms.Button btnUploadGAMMAFile;
        private System.Windows.Forms.GroupBox ResHDMIGroup;
        private System.Windows.Forms.Button ResHDMI;
        private System.Windows.Forms.ComboBox ResHDMICb;
        private System.Windows.Forms.GroupBox TestPatGroup;
        private System.Windows.Forms.Button btnTestPattern;
        private System.Windows.Forms.ComboBox cbTestPattern;
        private System.Windows.Forms.GroupBox SavePointGroup;
        private System.Windows.Forms.Button SavePointBt;
        private System.Windows.Forms.ComboBox SavePointCb;
        private System.Windows.Forms.GroupBox RecallPointGroup;
        private System.Windows.Forms.Button RecallpointBt;
        private System.Windows.Forms.ComboBox RecallPointCb;
        private System.Windows.Forms.GroupBox ResFactoryGroup;
        private System.Windows.Forms.Button btnRestoreFactoryParams;
        private System.Windows.Forms.GroupBox RefreshParGroup;
        private System.Windows.Forms.Button RefreshParBt;
        private System.Windows.Forms.GroupBox ReadFPGAVerGroup;
        private System.Windows.Forms.Button ReadFPGABt;
        private System.Windows.Forms.GroupBox ReadMCUVerGroup;
        private System.Windows.Forms.Button btnReadMCUVersion;
        private System.Windows.Forms.Button btnCreateGAMMAFile;
        private System.Windows.Forms.ComboBox cbGAMMA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbGAMMAValue;
        private System.Windows.Forms.Button btnSetGAMMA;
        private System.Windows.Forms.Button btnReadModuleFPGAVersion;
        private System.Windows.Forms.ComboBox cbTestPattern2;
        private System.Windows.Forms.ComboBox cbTestPattern1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReadAllModuleFPGAVersion;
        private System.Windows.Forms.GroupBox gpSetColorTemp;
        private System.Windows.Forms.Button btnColorTempConfig;
        private System.Windows.Forms.Button btnSetColorTemp;
        private System.Windows.Forms.ComboBox cbColorTemp;
        private System.Windows.Forms.GroupBox gp3D;
        private System.Windows.Forms.ComboBox cb3DSync2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbSelect2D3D;
        private System.Windows.Forms.Button btn3DSync2;
        private System.Windows.Forms.Button btnSelect2D3D;
        private System.Windows.Forms.Button btnReadGAMMAFile;
    }
}
