namespace NormeVel
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            gbWriteMBFPGA = new System.Windows.Forms.GroupBox();
            btnReloadFPGA = new System.Windows.Forms.Button();
            btnUploadMBFPGA = new System.Windows.Forms.Button();
            btnBrowseMBFPGA = new System.Windows.Forms.Button();
            tbWriteMBFPGA = new System.Windows.Forms.TextBox();
            gpWriteMCU = new System.Windows.Forms.GroupBox();
            btnUploadMCU = new System.Windows.Forms.Button();
            btnBrowseMCU = new System.Windows.Forms.Button();
            tbWriteMCUFile = new System.Windows.Forms.TextBox();
            gpWriteCalibrationData = new System.Windows.Forms.GroupBox();
            btnWriteCalibrationData = new System.Windows.Forms.Button();
            btnBrowseCalibrationFile_Write = new System.Windows.Forms.Button();
            tbCalibrationData_Write = new System.Windows.Forms.TextBox();
            gpReadCalibrationData = new System.Windows.Forms.GroupBox();
            btnReadCalibrationData = new System.Windows.Forms.Button();
            btnBrowseCalibrationFile_Read = new System.Windows.Forms.Button();
            tbCalibrationData_Read = new System.Windows.Forms.TextBox();
            gpCalibrationOnOff = new System.Windows.Forms.GroupBox();
            btnCalibrationOff = new System.Windows.Forms.Button();
            btnCalibrationOn = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            gpSwitchFPGA8bit10bit = new System.Windows.Forms.GroupBox();
            cbSwitchFPGA8bit10bit = new System.Windows.Forms.ComboBox();
            btnSwitchFPGA8bit10bit = new System.Windows.Forms.Button();
            gpSwithRefreshRate = new System.Windows.Forms.GroupBox();
            cbSwithRefreshRate = new System.Windows.Forms.ComboBox();
            btnSwithRefreshRate = new System.Windows.Forms.Button();
            groupBox8 = new System.Windows.Forms.GroupBox();
            btnSaveMB9553WidthData = new System.Windows.Forms.Button();
            btn9553WidthDataWrite2MB = new System.Windows.Forms.Button();
            btn9553WidthDataReadBack = new System.Windows.Forms.Button();
            gPReloadMY9553WidthControl = new System.Windows.Forms.GroupBox();
            btnReloadMY9553WidthControl = new System.Windows.Forms.Button();
            gpResetContrastAndBlackLevel = new System.Windows.Forms.GroupBox();
            btnResetContrastAndBlackLevel = new System.Windows.Forms.Button();
            gpBlackLevel = new System.Windows.Forms.GroupBox();
            btnBlackLevel = new System.Windows.Forms.Button();
            lbBlackLevel = new System.Windows.Forms.Label();
            trackBar_BlackLevel = new System.Windows.Forms.TrackBar();
            gpContrast = new System.Windows.Forms.GroupBox();
            btnContrast = new System.Windows.Forms.Button();
            lbContrast = new System.Windows.Forms.Label();
            trackBar_Contrast = new System.Windows.Forms.TrackBar();
            gpColorRegion = new System.Windows.Forms.GroupBox();
            btnColorRegion = new System.Windows.Forms.Button();
            gpSetColorTemp = new System.Windows.Forms.GroupBox();
            btnColorTempConfig = new System.Windows.Forms.Button();
            btnSetColorTemp = new System.Windows.Forms.Button();
            cbColorTemp = new System.Windows.Forms.ComboBox();
            gpMY9553 = new System.Windows.Forms.GroupBox();
            btnMY9553_Red = new System.Windows.Forms.Button();
            btnMY9553_Save = new System.Windows.Forms.Button();
            btnMY9553_Green = new System.Windows.Forms.Button();
            btnMY9553_Load = new System.Windows.Forms.Button();
            btnMY9553_Blue = new System.Windows.Forms.Button();
            lbMY9553B_11 = new System.Windows.Forms.Label();
            lbMY9553B_10 = new System.Windows.Forms.Label();
            lbMY9553B_9 = new System.Windows.Forms.Label();
            lbMY9553B_8 = new System.Windows.Forms.Label();
            lbMY9553B_7 = new System.Windows.Forms.Label();
            lbMY9553B_6 = new System.Windows.Forms.Label();
            lbMY9553B_5 = new System.Windows.Forms.Label();
            lbMY9553B_4 = new System.Windows.Forms.Label();
            lbMY9553B_3 = new System.Windows.Forms.Label();
            lbMY9553B_2 = new System.Windows.Forms.Label();
            lbMY9553B_1 = new System.Windows.Forms.Label();
            cbMY9553B_R11 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G11 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B11 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R10 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G10 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B10 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R9 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G9 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B9 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R8 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G8 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B8 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R7 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G7 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B7 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R6 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G6 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B6 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R5 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G5 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B5 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R4 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G4 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B4 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R3 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G3 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B3 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R2 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G2 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B2 = new System.Windows.Forms.ComboBox();
            cbMY9553B_R1 = new System.Windows.Forms.ComboBox();
            cbMY9553B_G1 = new System.Windows.Forms.ComboBox();
            cbMY9553B_B1 = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            cbMY9553_5060Hz = new System.Windows.Forms.ComboBox();
            btnMY9553_All = new System.Windows.Forms.Button();
            groupBox7 = new System.Windows.Forms.GroupBox();
            btnPockmarkReadBack = new System.Windows.Forms.Button();
            btn_pockmark3 = new System.Windows.Forms.Button();
            numPockmarkCriticalPoint = new System.Windows.Forms.NumericUpDown();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            btn_pockmark2 = new System.Windows.Forms.Button();
            numPockmark_B3 = new System.Windows.Forms.NumericUpDown();
            numPockmark_B2 = new System.Windows.Forms.NumericUpDown();
            numPockmark_B1 = new System.Windows.Forms.NumericUpDown();
            numPockmark_G3 = new System.Windows.Forms.NumericUpDown();
            numPockmark_G2 = new System.Windows.Forms.NumericUpDown();
            numPockmark_G1 = new System.Windows.Forms.NumericUpDown();
            numPockmark_R3 = new System.Windows.Forms.NumericUpDown();
            numPockmark_R2 = new System.Windows.Forms.NumericUpDown();
            numPockmark_R1 = new System.Windows.Forms.NumericUpDown();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            numPockmarkCP_B = new System.Windows.Forms.NumericUpDown();
            numPockmarkCP_G = new System.Windows.Forms.NumericUpDown();
            numPockmarkCP_R = new System.Windows.Forms.NumericUpDown();
            btn_pockmark1 = new System.Windows.Forms.Button();
            gp3D = new System.Windows.Forms.GroupBox();
            cb3DSync2 = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            cbSelect2D3D = new System.Windows.Forms.ComboBox();
            btn3DSync2 = new System.Windows.Forms.Button();
            btnSelect2D3D = new System.Windows.Forms.Button();
            gpReadParameters = new System.Windows.Forms.GroupBox();
            btnReadParameters = new System.Windows.Forms.Button();
            gpSetChargeTime = new System.Windows.Forms.GroupBox();
            inputChargeTime = new System.Windows.Forms.NumericUpDown();
            cbChargeTime = new System.Windows.Forms.ComboBox();
            btnSetChargeTime = new System.Windows.Forms.Button();
            gpZeroLineData = new System.Windows.Forms.GroupBox();
            lbZeroLineData_graylevel = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cbZeroDataLine_B = new System.Windows.Forms.ComboBox();
            cbZeroDataLine_G = new System.Windows.Forms.ComboBox();
            cbZeroDataLine_R = new System.Windows.Forms.ComboBox();
            cbZeroDataLine_grayLevel = new System.Windows.Forms.ComboBox();
            cbZeroLineData_DarkLight = new System.Windows.Forms.ComboBox();
            cbZeroLineData_5060Hz = new System.Windows.Forms.ComboBox();
            btnSetZeroDataLine = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnRegisterBatch = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            inputRegValue = new System.Windows.Forms.NumericUpDown();
            inputRegAddr = new System.Windows.Forms.NumericUpDown();
            btnSetRegValue = new System.Windows.Forms.Button();
            gpCurrentGain = new System.Windows.Forms.GroupBox();
            cbCurrentGain_5060Hz = new System.Windows.Forms.ComboBox();
            inputCurrentGainBlue = new System.Windows.Forms.NumericUpDown();
            rdCurrentGain_B = new System.Windows.Forms.RadioButton();
            inputCurrentGainGreen = new System.Windows.Forms.NumericUpDown();
            rdCurrentGain_G = new System.Windows.Forms.RadioButton();
            inputCurrentGainRed = new System.Windows.Forms.NumericUpDown();
            rdCurrentGain_R = new System.Windows.Forms.RadioButton();
            btnSetCurrentGain = new System.Windows.Forms.Button();
            gpOEConfig = new System.Windows.Forms.GroupBox();
            cbOEConfig5060Hz = new System.Windows.Forms.ComboBox();
            btnReadOE = new System.Windows.Forms.Button();
            btnWriteOE = new System.Windows.Forms.Button();
            gpWriteModuleFPGA = new System.Windows.Forms.GroupBox();
            btnUploadModuleFPGA = new System.Windows.Forms.Button();
            btnOpenModuleFPGAfile = new System.Windows.Forms.Button();
            tbModuleFPGA = new System.Windows.Forms.TextBox();
            gpCalibrationDataProcess = new System.Windows.Forms.GroupBox();
            btnDatFileFindSerialNum = new System.Windows.Forms.Button();
            btnZdatConvert = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            btnSdat2dat = new System.Windows.Forms.Button();
            btnDat2Sdat = new System.Windows.Forms.Button();
            btnReadAllModules = new System.Windows.Forms.Button();
            btnWriteModuleFiles = new System.Windows.Forms.Button();
            btnWriteCabinetFileToAllModules = new System.Windows.Forms.Button();
            btnWriteOneModule = new System.Windows.Forms.Button();
            btnReadOneModule = new System.Windows.Forms.Button();
            btnModulesToMainboard = new System.Windows.Forms.Button();
            btnSplit = new System.Windows.Forms.Button();
            btnMerge = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnWriteAllModuleSN = new System.Windows.Forms.Button();
            btnWriteOneModuleSN = new System.Windows.Forms.Button();
            btnReadAllModuleSN = new System.Windows.Forms.Button();
            btnReadOneModuleSN = new System.Windows.Forms.Button();
            gbWriteMBFPGA.SuspendLayout();
            gpWriteMCU.SuspendLayout();
            gpWriteCalibrationData.SuspendLayout();
            gpReadCalibrationData.SuspendLayout();
            gpCalibrationOnOff.SuspendLayout();
            panel1.SuspendLayout();
            gpSwitchFPGA8bit10bit.SuspendLayout();
            gpSwithRefreshRate.SuspendLayout();
            groupBox8.SuspendLayout();
            gPReloadMY9553WidthControl.SuspendLayout();
            gpResetContrastAndBlackLevel.SuspendLayout();
            gpBlackLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_BlackLevel).BeginInit();
            gpContrast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_Contrast).BeginInit();
            gpColorRegion.SuspendLayout();
            gpSetColorTemp.SuspendLayout();
            gpMY9553.SuspendLayout();
            groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCriticalPoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_B).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_G).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_R).BeginInit();
            gp3D.SuspendLayout();
            gpReadParameters.SuspendLayout();
            gpSetChargeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)inputChargeTime).BeginInit();
            gpZeroLineData.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)inputRegValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inputRegAddr).BeginInit();
            gpCurrentGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainGreen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainRed).BeginInit();
            gpOEConfig.SuspendLayout();
            gpWriteModuleFPGA.SuspendLayout();
            gpCalibrationDataProcess.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // gbWriteMBFPGA
            // 
            gbWriteMBFPGA.Controls.Add(btnReloadFPGA);
            gbWriteMBFPGA.Controls.Add(btnUploadMBFPGA);
            gbWriteMBFPGA.Controls.Add(btnBrowseMBFPGA);
            gbWriteMBFPGA.Controls.Add(tbWriteMBFPGA);
            gbWriteMBFPGA.Location = new System.Drawing.Point(3, 67);
            gbWriteMBFPGA.Name = "gbWriteMBFPGA";
            gbWriteMBFPGA.Size = new System.Drawing.Size(354, 74);
            gbWriteMBFPGA.TabIndex = 1;
            gbWriteMBFPGA.TabStop = false;
            gbWriteMBFPGA.Text = "主板FPGA上传";
            // 
            // btnReloadFPGA
            // 
            btnReloadFPGA.Location = new System.Drawing.Point(244, 48);
            btnReloadFPGA.Name = "btnReloadFPGA";
            btnReloadFPGA.Size = new System.Drawing.Size(89, 23);
            btnReloadFPGA.TabIndex = 3;
            btnReloadFPGA.Text = "重新加载FPGA";
            btnReloadFPGA.UseVisualStyleBackColor = true;
            btnReloadFPGA.Click += btnReloadFPGA_Click;
            // 
            // btnUploadMBFPGA
            // 
            btnUploadMBFPGA.Location = new System.Drawing.Point(291, 21);
            btnUploadMBFPGA.Name = "btnUploadMBFPGA";
            btnUploadMBFPGA.Size = new System.Drawing.Size(57, 23);
            btnUploadMBFPGA.TabIndex = 2;
            btnUploadMBFPGA.Text = "上传";
            btnUploadMBFPGA.UseVisualStyleBackColor = true;
            btnUploadMBFPGA.Click += btnUploadMBFPGA_Click;
            // 
            // btnBrowseMBFPGA
            // 
            btnBrowseMBFPGA.Location = new System.Drawing.Point(244, 21);
            btnBrowseMBFPGA.Name = "btnBrowseMBFPGA";
            btnBrowseMBFPGA.Size = new System.Drawing.Size(37, 23);
            btnBrowseMBFPGA.TabIndex = 1;
            btnBrowseMBFPGA.Text = "...";
            btnBrowseMBFPGA.UseVisualStyleBackColor = true;
            btnBrowseMBFPGA.Click += btnBrowseMBFPGA_Click;
            // 
            // tbWriteMBFPGA
            // 
            tbWriteMBFPGA.Location = new System.Drawing.Point(6, 23);
            tbWriteMBFPGA.Name = "tbWriteMBFPGA";
            tbWriteMBFPGA.Size = new System.Drawing.Size(232, 21);
            tbWriteMBFPGA.TabIndex = 0;
            // 
            // gpWriteMCU
            // 
            gpWriteMCU.Controls.Add(btnUploadMCU);
            gpWriteMCU.Controls.Add(btnBrowseMCU);
            gpWriteMCU.Controls.Add(tbWriteMCUFile);
            gpWriteMCU.Location = new System.Drawing.Point(3, 2);
            gpWriteMCU.Name = "gpWriteMCU";
            gpWriteMCU.Size = new System.Drawing.Size(354, 63);
            gpWriteMCU.TabIndex = 2;
            gpWriteMCU.TabStop = false;
            gpWriteMCU.Text = "主板MCU上传";
            // 
            // btnUploadMCU
            // 
            btnUploadMCU.Location = new System.Drawing.Point(291, 29);
            btnUploadMCU.Name = "btnUploadMCU";
            btnUploadMCU.Size = new System.Drawing.Size(57, 23);
            btnUploadMCU.TabIndex = 2;
            btnUploadMCU.Text = "上传";
            btnUploadMCU.UseVisualStyleBackColor = true;
            btnUploadMCU.Click += btnUploadMCU_Click;
            // 
            // btnBrowseMCU
            // 
            btnBrowseMCU.Location = new System.Drawing.Point(244, 29);
            btnBrowseMCU.Name = "btnBrowseMCU";
            btnBrowseMCU.Size = new System.Drawing.Size(37, 23);
            btnBrowseMCU.TabIndex = 1;
            btnBrowseMCU.Text = "...";
            btnBrowseMCU.UseVisualStyleBackColor = true;
            btnBrowseMCU.Click += btnBrowseMCU_Click;
            // 
            // tbWriteMCUFile
            // 
            tbWriteMCUFile.Location = new System.Drawing.Point(6, 31);
            tbWriteMCUFile.Name = "tbWriteMCUFile";
            tbWriteMCUFile.Size = new System.Drawing.Size(232, 21);
            tbWriteMCUFile.TabIndex = 0;
            // 
            // gpWriteCalibrationData
            // 
            gpWriteCalibrationData.Controls.Add(btnWriteCalibrationData);
            gpWriteCalibrationData.Controls.Add(btnBrowseCalibrationFile_Write);
            gpWriteCalibrationData.Controls.Add(tbCalibrationData_Write);
            gpWriteCalibrationData.Location = new System.Drawing.Point(3, 212);
            gpWriteCalibrationData.Name = "gpWriteCalibrationData";
            gpWriteCalibrationData.Size = new System.Drawing.Size(354, 63);
            gpWriteCalibrationData.TabIndex = 3;
            gpWriteCalibrationData.TabStop = false;
            gpWriteCalibrationData.Text = "写入主板校正数据文件";
            // 
            // btnWriteCalibrationData
            // 
            btnWriteCalibrationData.Location = new System.Drawing.Point(291, 29);
            btnWriteCalibrationData.Name = "btnWriteCalibrationData";
            btnWriteCalibrationData.Size = new System.Drawing.Size(57, 23);
            btnWriteCalibrationData.TabIndex = 2;
            btnWriteCalibrationData.Text = "写入";
            btnWriteCalibrationData.UseVisualStyleBackColor = true;
            btnWriteCalibrationData.Click += btnWriteCalibrationData_Click;
            // 
            // btnBrowseCalibrationFile_Write
            // 
            btnBrowseCalibrationFile_Write.Location = new System.Drawing.Point(244, 29);
            btnBrowseCalibrationFile_Write.Name = "btnBrowseCalibrationFile_Write";
            btnBrowseCalibrationFile_Write.Size = new System.Drawing.Size(37, 23);
            btnBrowseCalibrationFile_Write.TabIndex = 1;
            btnBrowseCalibrationFile_Write.Text = "...";
            btnBrowseCalibrationFile_Write.UseVisualStyleBackColor = true;
            btnBrowseCalibrationFile_Write.Click += btnBrowseCalibrationFile_Write_Click;
            // 
            // tbCalibrationData_Write
            // 
            tbCalibrationData_Write.Location = new System.Drawing.Point(6, 31);
            tbCalibrationData_Write.Name = "tbCalibrationData_Write";
            tbCalibrationData_Write.Size = new System.Drawing.Size(232, 21);
            tbCalibrationData_Write.TabIndex = 0;
            // 
            // gpReadCalibrationData
            // 
            gpReadCalibrationData.Controls.Add(btnReadCalibrationData);
            gpReadCalibrationData.Controls.Add(btnBrowseCalibrationFile_Read);
            gpReadCalibrationData.Controls.Add(tbCalibrationData_Read);
            gpReadCalibrationData.Location = new System.Drawing.Point(3, 284);
            gpReadCalibrationData.Name = "gpReadCalibrationData";
            gpReadCalibrationData.Size = new System.Drawing.Size(354, 63);
            gpReadCalibrationData.TabIndex = 4;
            gpReadCalibrationData.TabStop = false;
            gpReadCalibrationData.Text = "读取主板校正数据文件";
            // 
            // btnReadCalibrationData
            // 
            btnReadCalibrationData.Location = new System.Drawing.Point(291, 29);
            btnReadCalibrationData.Name = "btnReadCalibrationData";
            btnReadCalibrationData.Size = new System.Drawing.Size(57, 23);
            btnReadCalibrationData.TabIndex = 2;
            btnReadCalibrationData.Text = "读取";
            btnReadCalibrationData.UseVisualStyleBackColor = true;
            btnReadCalibrationData.Click += btnReadCalibrationData_Click;
            // 
            // btnBrowseCalibrationFile_Read
            // 
            btnBrowseCalibrationFile_Read.Location = new System.Drawing.Point(244, 29);
            btnBrowseCalibrationFile_Read.Name = "btnBrowseCalibrationFile_Read";
            btnBrowseCalibrationFile_Read.Size = new System.Drawing.Size(37, 23);
            btnBrowseCalibrationFile_Read.TabIndex = 1;
            btnBrowseCalibrationFile_Read.Text = "...";
            btnBrowseCalibrationFile_Read.UseVisualStyleBackColor = true;
            btnBrowseCalibrationFile_Read.Click += btnBrowseCalibrationFile_Read_Click;
            // 
            // tbCalibrationData_Read
            // 
            tbCalibrationData_Read.Location = new System.Drawing.Point(6, 31);
            tbCalibrationData_Read.Name = "tbCalibrationData_Read";
            tbCalibrationData_Read.Size = new System.Drawing.Size(232, 21);
            tbCalibrationData_Read.TabIndex = 0;
            // 
            // gpCalibrationOnOff
            // 
            gpCalibrationOnOff.Controls.Add(btnCalibrationOff);
            gpCalibrationOnOff.Controls.Add(btnCalibrationOn);
            gpCalibrationOnOff.Location = new System.Drawing.Point(360, 2);
            gpCalibrationOnOff.Name = "gpCalibrationOnOff";
            gpCalibrationOnOff.Size = new System.Drawing.Size(248, 62);
            gpCalibrationOnOff.TabIndex = 5;
            gpCalibrationOnOff.TabStop = false;
            gpCalibrationOnOff.Text = "校正";
            // 
            // btnCalibrationOff
            // 
            btnCalibrationOff.Location = new System.Drawing.Point(126, 20);
            btnCalibrationOff.Name = "btnCalibrationOff";
            btnCalibrationOff.Size = new System.Drawing.Size(120, 27);
            btnCalibrationOff.TabIndex = 4;
            btnCalibrationOff.Text = "校正关闭";
            btnCalibrationOff.UseVisualStyleBackColor = true;
            btnCalibrationOff.Click += btnCalibrationOff_Click;
            // 
            // btnCalibrationOn
            // 
            btnCalibrationOn.Location = new System.Drawing.Point(2, 20);
            btnCalibrationOn.Name = "btnCalibrationOn";
            btnCalibrationOn.Size = new System.Drawing.Size(120, 27);
            btnCalibrationOn.TabIndex = 3;
            btnCalibrationOn.Text = "校正打开";
            btnCalibrationOn.UseVisualStyleBackColor = true;
            btnCalibrationOn.Click += btnCalibrationOn_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(gpSwitchFPGA8bit10bit);
            panel1.Controls.Add(gpSwithRefreshRate);
            panel1.Controls.Add(groupBox8);
            panel1.Controls.Add(gPReloadMY9553WidthControl);
            panel1.Controls.Add(gpResetContrastAndBlackLevel);
            panel1.Controls.Add(gpBlackLevel);
            panel1.Controls.Add(gpContrast);
            panel1.Controls.Add(gpColorRegion);
            panel1.Controls.Add(gpSetColorTemp);
            panel1.Controls.Add(gpMY9553);
            panel1.Controls.Add(groupBox7);
            panel1.Controls.Add(gp3D);
            panel1.Controls.Add(gpReadParameters);
            panel1.Controls.Add(gpSetChargeTime);
            panel1.Controls.Add(gpZeroLineData);
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(gpCurrentGain);
            panel1.Controls.Add(gpOEConfig);
            panel1.Controls.Add(gpWriteModuleFPGA);
            panel1.Controls.Add(gpCalibrationDataProcess);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(gbWriteMBFPGA);
            panel1.Controls.Add(gpCalibrationOnOff);
            panel1.Controls.Add(gpWriteMCU);
            panel1.Controls.Add(gpReadCalibrationData);
            panel1.Controls.Add(gpWriteCalibrationData);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1150, 680);
            panel1.TabIndex = 6;
            // 
            // gpSwitchFPGA8bit10bit
            // 
            gpSwitchFPGA8bit10bit.Controls.Add(cbSwitchFPGA8bit10bit);
            gpSwitchFPGA8bit10bit.Controls.Add(btnSwitchFPGA8bit10bit);
            gpSwitchFPGA8bit10bit.Location = new System.Drawing.Point(7, 431);
            gpSwitchFPGA8bit10bit.Name = "gpSwitchFPGA8bit10bit";
            gpSwitchFPGA8bit10bit.Size = new System.Drawing.Size(155, 60);
            gpSwitchFPGA8bit10bit.TabIndex = 28;
            gpSwitchFPGA8bit10bit.TabStop = false;
            gpSwitchFPGA8bit10bit.Text = "主板8bit/10bit切换";
            gpSwitchFPGA8bit10bit.Visible = false;
            // 
            // cbSwitchFPGA8bit10bit
            // 
            cbSwitchFPGA8bit10bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSwitchFPGA8bit10bit.FormattingEnabled = true;
            cbSwitchFPGA8bit10bit.Items.AddRange(new object[] { "8bit", "10bit" });
            cbSwitchFPGA8bit10bit.Location = new System.Drawing.Point(6, 27);
            cbSwitchFPGA8bit10bit.Name = "cbSwitchFPGA8bit10bit";
            cbSwitchFPGA8bit10bit.Size = new System.Drawing.Size(70, 20);
            cbSwitchFPGA8bit10bit.TabIndex = 17;
            // 
            // btnSwitchFPGA8bit10bit
            // 
            btnSwitchFPGA8bit10bit.Location = new System.Drawing.Point(97, 24);
            btnSwitchFPGA8bit10bit.Name = "btnSwitchFPGA8bit10bit";
            btnSwitchFPGA8bit10bit.Size = new System.Drawing.Size(46, 24);
            btnSwitchFPGA8bit10bit.TabIndex = 3;
            btnSwitchFPGA8bit10bit.Text = "应用";
            btnSwitchFPGA8bit10bit.UseVisualStyleBackColor = true;
            btnSwitchFPGA8bit10bit.Click += btnSwitchFPGA8bit10bit_Click;
            // 
            // gpSwithRefreshRate
            // 
            gpSwithRefreshRate.Controls.Add(cbSwithRefreshRate);
            gpSwithRefreshRate.Controls.Add(btnSwithRefreshRate);
            gpSwithRefreshRate.Location = new System.Drawing.Point(609, 2);
            gpSwithRefreshRate.Name = "gpSwithRefreshRate";
            gpSwithRefreshRate.Size = new System.Drawing.Size(244, 62);
            gpSwithRefreshRate.TabIndex = 27;
            gpSwithRefreshRate.TabStop = false;
            gpSwithRefreshRate.Text = "模块高/低刷新率";
            gpSwithRefreshRate.Visible = false;
            // 
            // cbSwithRefreshRate
            // 
            cbSwithRefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSwithRefreshRate.FormattingEnabled = true;
            cbSwithRefreshRate.Location = new System.Drawing.Point(6, 27);
            cbSwithRefreshRate.Name = "cbSwithRefreshRate";
            cbSwithRefreshRate.Size = new System.Drawing.Size(179, 20);
            cbSwithRefreshRate.TabIndex = 17;
            // 
            // btnSwithRefreshRate
            // 
            btnSwithRefreshRate.Location = new System.Drawing.Point(191, 24);
            btnSwithRefreshRate.Name = "btnSwithRefreshRate";
            btnSwithRefreshRate.Size = new System.Drawing.Size(46, 24);
            btnSwithRefreshRate.TabIndex = 3;
            btnSwithRefreshRate.Text = "应用";
            btnSwithRefreshRate.UseVisualStyleBackColor = true;
            btnSwithRefreshRate.Click += btnSwithRefreshRate_Click;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(btnSaveMB9553WidthData);
            groupBox8.Controls.Add(btn9553WidthDataWrite2MB);
            groupBox8.Controls.Add(btn9553WidthDataReadBack);
            groupBox8.Location = new System.Drawing.Point(1013, 482);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(127, 103);
            groupBox8.TabIndex = 26;
            groupBox8.TabStop = false;
            groupBox8.Text = "导通宽度操作";
            // 
            // btnSaveMB9553WidthData
            // 
            btnSaveMB9553WidthData.Location = new System.Drawing.Point(126, 49);
            btnSaveMB9553WidthData.Name = "btnSaveMB9553WidthData";
            btnSaveMB9553WidthData.Size = new System.Drawing.Size(83, 34);
            btnSaveMB9553WidthData.TabIndex = 28;
            btnSaveMB9553WidthData.Text = "保存主板导通宽度数据";
            btnSaveMB9553WidthData.UseVisualStyleBackColor = true;
            btnSaveMB9553WidthData.Click += btnSaveMB9553WidthData_Click;
            // 
            // btn9553WidthDataWrite2MB
            // 
            btn9553WidthDataWrite2MB.Location = new System.Drawing.Point(127, 20);
            btn9553WidthDataWrite2MB.Name = "btn9553WidthDataWrite2MB";
            btn9553WidthDataWrite2MB.Size = new System.Drawing.Size(83, 27);
            btn9553WidthDataWrite2MB.TabIndex = 27;
            btn9553WidthDataWrite2MB.Text = "写入测试";
            btn9553WidthDataWrite2MB.UseVisualStyleBackColor = true;
            btn9553WidthDataWrite2MB.Click += btn9553WidthDataWrite2MB_Click;
            // 
            // btn9553WidthDataReadBack
            // 
            btn9553WidthDataReadBack.Location = new System.Drawing.Point(7, 30);
            btn9553WidthDataReadBack.Name = "btn9553WidthDataReadBack";
            btn9553WidthDataReadBack.Size = new System.Drawing.Size(113, 46);
            btn9553WidthDataReadBack.TabIndex = 3;
            btn9553WidthDataReadBack.Text = "回读到主板";
            btn9553WidthDataReadBack.UseVisualStyleBackColor = true;
            btn9553WidthDataReadBack.Click += btn9553WidthDataReadBack_Click;
            // 
            // gPReloadMY9553WidthControl
            // 
            gPReloadMY9553WidthControl.Controls.Add(btnReloadMY9553WidthControl);
            gPReloadMY9553WidthControl.Location = new System.Drawing.Point(1015, 594);
            gPReloadMY9553WidthControl.Name = "gPReloadMY9553WidthControl";
            gPReloadMY9553WidthControl.Size = new System.Drawing.Size(127, 45);
            gPReloadMY9553WidthControl.TabIndex = 25;
            gPReloadMY9553WidthControl.TabStop = false;
            gPReloadMY9553WidthControl.Text = "导通宽度加载";
            // 
            // btnReloadMY9553WidthControl
            // 
            btnReloadMY9553WidthControl.Location = new System.Drawing.Point(15, 14);
            btnReloadMY9553WidthControl.Name = "btnReloadMY9553WidthControl";
            btnReloadMY9553WidthControl.Size = new System.Drawing.Size(83, 27);
            btnReloadMY9553WidthControl.TabIndex = 3;
            btnReloadMY9553WidthControl.Text = "应用";
            btnReloadMY9553WidthControl.UseVisualStyleBackColor = true;
            btnReloadMY9553WidthControl.Click += btnReloadMY9553WidthControl_Click;
            // 
            // gpResetContrastAndBlackLevel
            // 
            gpResetContrastAndBlackLevel.Controls.Add(btnResetContrastAndBlackLevel);
            gpResetContrastAndBlackLevel.Location = new System.Drawing.Point(632, 433);
            gpResetContrastAndBlackLevel.Name = "gpResetContrastAndBlackLevel";
            gpResetContrastAndBlackLevel.Size = new System.Drawing.Size(217, 51);
            gpResetContrastAndBlackLevel.TabIndex = 23;
            gpResetContrastAndBlackLevel.TabStop = false;
            gpResetContrastAndBlackLevel.Text = "对比度和BlackLevel复位";
            gpResetContrastAndBlackLevel.Visible = false;
            // 
            // btnResetContrastAndBlackLevel
            // 
            btnResetContrastAndBlackLevel.Location = new System.Drawing.Point(78, 22);
            btnResetContrastAndBlackLevel.Name = "btnResetContrastAndBlackLevel";
            btnResetContrastAndBlackLevel.Size = new System.Drawing.Size(83, 27);
            btnResetContrastAndBlackLevel.TabIndex = 3;
            btnResetContrastAndBlackLevel.Text = "复位";
            btnResetContrastAndBlackLevel.UseVisualStyleBackColor = true;
            btnResetContrastAndBlackLevel.Click += btnResetContrastAndBlackLevel_Click;
            // 
            // gpBlackLevel
            // 
            gpBlackLevel.Controls.Add(btnBlackLevel);
            gpBlackLevel.Controls.Add(lbBlackLevel);
            gpBlackLevel.Controls.Add(trackBar_BlackLevel);
            gpBlackLevel.Location = new System.Drawing.Point(855, 433);
            gpBlackLevel.Name = "gpBlackLevel";
            gpBlackLevel.Size = new System.Drawing.Size(271, 47);
            gpBlackLevel.TabIndex = 22;
            gpBlackLevel.TabStop = false;
            gpBlackLevel.Text = "Black Level";
            gpBlackLevel.Visible = false;
            // 
            // btnBlackLevel
            // 
            btnBlackLevel.Location = new System.Drawing.Point(215, 14);
            btnBlackLevel.Name = "btnBlackLevel";
            btnBlackLevel.Size = new System.Drawing.Size(54, 27);
            btnBlackLevel.TabIndex = 37;
            btnBlackLevel.Text = "应用";
            btnBlackLevel.UseVisualStyleBackColor = true;
            btnBlackLevel.Click += btnBlackLevel_Click;
            // 
            // lbBlackLevel
            // 
            lbBlackLevel.AutoSize = true;
            lbBlackLevel.Location = new System.Drawing.Point(12, 21);
            lbBlackLevel.Name = "lbBlackLevel";
            lbBlackLevel.Size = new System.Drawing.Size(11, 12);
            lbBlackLevel.TabIndex = 19;
            lbBlackLevel.Text = "0";
            // 
            // trackBar_BlackLevel
            // 
            trackBar_BlackLevel.Location = new System.Drawing.Point(27, 17);
            trackBar_BlackLevel.Maximum = 100;
            trackBar_BlackLevel.Name = "trackBar_BlackLevel";
            trackBar_BlackLevel.Size = new System.Drawing.Size(187, 45);
            trackBar_BlackLevel.TabIndex = 0;
            trackBar_BlackLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            trackBar_BlackLevel.ValueChanged += trackBar_BlackLevel_ValueChanged;
            // 
            // gpContrast
            // 
            gpContrast.Controls.Add(btnContrast);
            gpContrast.Controls.Add(lbContrast);
            gpContrast.Controls.Add(trackBar_Contrast);
            gpContrast.Location = new System.Drawing.Point(854, 380);
            gpContrast.Name = "gpContrast";
            gpContrast.Size = new System.Drawing.Size(271, 47);
            gpContrast.TabIndex = 21;
            gpContrast.TabStop = false;
            gpContrast.Text = "对比度";
            gpContrast.Visible = false;
            // 
            // btnContrast
            // 
            btnContrast.Location = new System.Drawing.Point(215, 14);
            btnContrast.Name = "btnContrast";
            btnContrast.Size = new System.Drawing.Size(54, 27);
            btnContrast.TabIndex = 37;
            btnContrast.Text = "应用";
            btnContrast.UseVisualStyleBackColor = true;
            btnContrast.Click += btnContrast_Click;
            // 
            // lbContrast
            // 
            lbContrast.AutoSize = true;
            lbContrast.Location = new System.Drawing.Point(12, 21);
            lbContrast.Name = "lbContrast";
            lbContrast.Size = new System.Drawing.Size(11, 12);
            lbContrast.TabIndex = 19;
            lbContrast.Text = "0";
            // 
            // trackBar_Contrast
            // 
            trackBar_Contrast.Location = new System.Drawing.Point(27, 17);
            trackBar_Contrast.Maximum = 100;
            trackBar_Contrast.Name = "trackBar_Contrast";
            trackBar_Contrast.Size = new System.Drawing.Size(187, 45);
            trackBar_Contrast.TabIndex = 0;
            trackBar_Contrast.TickStyle = System.Windows.Forms.TickStyle.None;
            trackBar_Contrast.ValueChanged += trackBar_Contrast_ValueChanged;
            // 
            // gpColorRegion
            // 
            gpColorRegion.Controls.Add(btnColorRegion);
            gpColorRegion.Location = new System.Drawing.Point(383, 432);
            gpColorRegion.Name = "gpColorRegion";
            gpColorRegion.Size = new System.Drawing.Size(150, 52);
            gpColorRegion.TabIndex = 20;
            gpColorRegion.TabStop = false;
            gpColorRegion.Text = "色域调节";
            // 
            // btnColorRegion
            // 
            btnColorRegion.Location = new System.Drawing.Point(29, 17);
            btnColorRegion.Name = "btnColorRegion";
            btnColorRegion.Size = new System.Drawing.Size(85, 27);
            btnColorRegion.TabIndex = 3;
            btnColorRegion.Text = "调节";
            btnColorRegion.UseVisualStyleBackColor = true;
            btnColorRegion.Click += btnColorRegion_Click;
            // 
            // gpSetColorTemp
            // 
            gpSetColorTemp.Controls.Add(btnColorTempConfig);
            gpSetColorTemp.Controls.Add(btnSetColorTemp);
            gpSetColorTemp.Controls.Add(cbColorTemp);
            gpSetColorTemp.Location = new System.Drawing.Point(167, 432);
            gpSetColorTemp.Name = "gpSetColorTemp";
            gpSetColorTemp.Size = new System.Drawing.Size(213, 48);
            gpSetColorTemp.TabIndex = 19;
            gpSetColorTemp.TabStop = false;
            gpSetColorTemp.Text = "色温调节";
            // 
            // btnColorTempConfig
            // 
            btnColorTempConfig.Location = new System.Drawing.Point(143, 18);
            btnColorTempConfig.Name = "btnColorTempConfig";
            btnColorTempConfig.Size = new System.Drawing.Size(66, 23);
            btnColorTempConfig.TabIndex = 14;
            btnColorTempConfig.Text = "配置";
            btnColorTempConfig.UseVisualStyleBackColor = true;
            btnColorTempConfig.Click += btnColorTempConfig_Click;
            // 
            // btnSetColorTemp
            // 
            btnSetColorTemp.Location = new System.Drawing.Point(75, 18);
            btnSetColorTemp.Name = "btnSetColorTemp";
            btnSetColorTemp.Size = new System.Drawing.Size(66, 23);
            btnSetColorTemp.TabIndex = 2;
            btnSetColorTemp.Text = "应用";
            btnSetColorTemp.UseVisualStyleBackColor = true;
            btnSetColorTemp.Click += btnSetColorTemp_Click;
            // 
            // cbColorTemp
            // 
            cbColorTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbColorTemp.FormattingEnabled = true;
            cbColorTemp.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            cbColorTemp.Location = new System.Drawing.Point(8, 20);
            cbColorTemp.Name = "cbColorTemp";
            cbColorTemp.Size = new System.Drawing.Size(62, 20);
            cbColorTemp.TabIndex = 0;
            // 
            // gpMY9553
            // 
            gpMY9553.Controls.Add(btnMY9553_Red);
            gpMY9553.Controls.Add(btnMY9553_Save);
            gpMY9553.Controls.Add(btnMY9553_Green);
            gpMY9553.Controls.Add(btnMY9553_Load);
            gpMY9553.Controls.Add(btnMY9553_Blue);
            gpMY9553.Controls.Add(lbMY9553B_11);
            gpMY9553.Controls.Add(lbMY9553B_10);
            gpMY9553.Controls.Add(lbMY9553B_9);
            gpMY9553.Controls.Add(lbMY9553B_8);
            gpMY9553.Controls.Add(lbMY9553B_7);
            gpMY9553.Controls.Add(lbMY9553B_6);
            gpMY9553.Controls.Add(lbMY9553B_5);
            gpMY9553.Controls.Add(lbMY9553B_4);
            gpMY9553.Controls.Add(lbMY9553B_3);
            gpMY9553.Controls.Add(lbMY9553B_2);
            gpMY9553.Controls.Add(lbMY9553B_1);
            gpMY9553.Controls.Add(cbMY9553B_R11);
            gpMY9553.Controls.Add(cbMY9553B_G11);
            gpMY9553.Controls.Add(cbMY9553B_B11);
            gpMY9553.Controls.Add(cbMY9553B_R10);
            gpMY9553.Controls.Add(cbMY9553B_G10);
            gpMY9553.Controls.Add(cbMY9553B_B10);
            gpMY9553.Controls.Add(cbMY9553B_R9);
            gpMY9553.Controls.Add(cbMY9553B_G9);
            gpMY9553.Controls.Add(cbMY9553B_B9);
            gpMY9553.Controls.Add(cbMY9553B_R8);
            gpMY9553.Controls.Add(cbMY9553B_G8);
            gpMY9553.Controls.Add(cbMY9553B_B8);
            gpMY9553.Controls.Add(cbMY9553B_R7);
            gpMY9553.Controls.Add(cbMY9553B_G7);
            gpMY9553.Controls.Add(cbMY9553B_B7);
            gpMY9553.Controls.Add(cbMY9553B_R6);
            gpMY9553.Controls.Add(cbMY9553B_G6);
            gpMY9553.Controls.Add(cbMY9553B_B6);
            gpMY9553.Controls.Add(cbMY9553B_R5);
            gpMY9553.Controls.Add(cbMY9553B_G5);
            gpMY9553.Controls.Add(cbMY9553B_B5);
            gpMY9553.Controls.Add(cbMY9553B_R4);
            gpMY9553.Controls.Add(cbMY9553B_G4);
            gpMY9553.Controls.Add(cbMY9553B_B4);
            gpMY9553.Controls.Add(cbMY9553B_R3);
            gpMY9553.Controls.Add(cbMY9553B_G3);
            gpMY9553.Controls.Add(cbMY9553B_B3);
            gpMY9553.Controls.Add(cbMY9553B_R2);
            gpMY9553.Controls.Add(cbMY9553B_G2);
            gpMY9553.Controls.Add(cbMY9553B_B2);
            gpMY9553.Controls.Add(cbMY9553B_R1);
            gpMY9553.Controls.Add(cbMY9553B_G1);
            gpMY9553.Controls.Add(cbMY9553B_B1);
            gpMY9553.Controls.Add(label16);
            gpMY9553.Controls.Add(label17);
            gpMY9553.Controls.Add(label18);
            gpMY9553.Controls.Add(cbMY9553_5060Hz);
            gpMY9553.Controls.Add(btnMY9553_All);
            gpMY9553.Location = new System.Drawing.Point(167, 480);
            gpMY9553.Name = "gpMY9553";
            gpMY9553.Size = new System.Drawing.Size(841, 156);
            gpMY9553.TabIndex = 18;
            gpMY9553.TabStop = false;
            gpMY9553.Text = "MY9553寄存器调节";
            // 
            // btnMY9553_Red
            // 
            btnMY9553_Red.Location = new System.Drawing.Point(701, 68);
            btnMY9553_Red.Name = "btnMY9553_Red";
            btnMY9553_Red.Size = new System.Drawing.Size(54, 27);
            btnMY9553_Red.TabIndex = 87;
            btnMY9553_Red.Text = "红色";
            btnMY9553_Red.UseVisualStyleBackColor = true;
            btnMY9553_Red.Click += btnMY9553_Red_Click;
            // 
            // btnMY9553_Save
            // 
            btnMY9553_Save.Location = new System.Drawing.Point(759, 68);
            btnMY9553_Save.Name = "btnMY9553_Save";
            btnMY9553_Save.Size = new System.Drawing.Size(63, 27);
            btnMY9553_Save.TabIndex = 86;
            btnMY9553_Save.Text = "导出";
            btnMY9553_Save.UseVisualStyleBackColor = true;
            btnMY9553_Save.Click += btnMY9553_Save_Click;
            // 
            // btnMY9553_Green
            // 
            btnMY9553_Green.Location = new System.Drawing.Point(701, 97);
            btnMY9553_Green.Name = "btnMY9553_Green";
            btnMY9553_Green.Size = new System.Drawing.Size(54, 27);
            btnMY9553_Green.TabIndex = 85;
            btnMY9553_Green.Text = "绿色";
            btnMY9553_Green.UseVisualStyleBackColor = true;
            btnMY9553_Green.Click += btnMY9553_Green_Click;
            // 
            // btnMY9553_Load
            // 
            btnMY9553_Load.Location = new System.Drawing.Point(759, 97);
            btnMY9553_Load.Name = "btnMY9553_Load";
            btnMY9553_Load.Size = new System.Drawing.Size(63, 27);
            btnMY9553_Load.TabIndex = 84;
            btnMY9553_Load.Text = "导入";
            btnMY9553_Load.UseVisualStyleBackColor = true;
            btnMY9553_Load.Click += btnMY9553_Load_Click;
            // 
            // btnMY9553_Blue
            // 
            btnMY9553_Blue.Location = new System.Drawing.Point(701, 125);
            btnMY9553_Blue.Name = "btnMY9553_Blue";
            btnMY9553_Blue.Size = new System.Drawing.Size(54, 27);
            btnMY9553_Blue.TabIndex = 83;
            btnMY9553_Blue.Text = "蓝色";
            btnMY9553_Blue.UseVisualStyleBackColor = true;
            btnMY9553_Blue.Click += btnMY9553_Blue_Click;
            // 
            // lbMY9553B_11
            // 
            lbMY9553B_11.Location = new System.Drawing.Point(655, 22);
            lbMY9553B_11.Name = "lbMY9553B_11";
            lbMY9553B_11.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_11.TabIndex = 82;
            lbMY9553B_11.Text = "电流增益";
            // 
            // lbMY9553B_10
            // 
            lbMY9553B_10.Location = new System.Drawing.Point(593, 22);
            lbMY9553B_10.Name = "lbMY9553B_10";
            lbMY9553B_10.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_10.TabIndex = 81;
            lbMY9553B_10.Text = "LED选择";
            // 
            // lbMY9553B_9
            // 
            lbMY9553B_9.Location = new System.Drawing.Point(542, 22);
            lbMY9553B_9.Name = "lbMY9553B_9";
            lbMY9553B_9.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_9.TabIndex = 80;
            lbMY9553B_9.Text = "Rext范围";
            // 
            // lbMY9553B_8
            // 
            lbMY9553B_8.Location = new System.Drawing.Point(480, 22);
            lbMY9553B_8.Name = "lbMY9553B_8";
            lbMY9553B_8.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_8.TabIndex = 79;
            lbMY9553B_8.Text = "鬼影消除电压";
            // 
            // lbMY9553B_7
            // 
            lbMY9553B_7.Location = new System.Drawing.Point(416, 22);
            lbMY9553B_7.Name = "lbMY9553B_7";
            lbMY9553B_7.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_7.TabIndex = 78;
            lbMY9553B_7.Text = "消影拉力";
            // 
            // lbMY9553B_6
            // 
            lbMY9553B_6.Location = new System.Drawing.Point(354, 22);
            lbMY9553B_6.Name = "lbMY9553B_6";
            lbMY9553B_6.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_6.TabIndex = 77;
            lbMY9553B_6.Text = "导通宽度";
            // 
            // lbMY9553B_5
            // 
            lbMY9553B_5.Location = new System.Drawing.Point(294, 22);
            lbMY9553B_5.Name = "lbMY9553B_5";
            lbMY9553B_5.Size = new System.Drawing.Size(55, 49);
            lbMY9553B_5.TabIndex = 76;
            lbMY9553B_5.Text = "关闭速度";
            // 
            // lbMY9553B_4
            // 
            lbMY9553B_4.Location = new System.Drawing.Point(238, 22);
            lbMY9553B_4.Name = "lbMY9553B_4";
            lbMY9553B_4.Size = new System.Drawing.Size(53, 49);
            lbMY9553B_4.TabIndex = 75;
            lbMY9553B_4.Text = "开启速度";
            // 
            // lbMY9553B_3
            // 
            lbMY9553B_3.Location = new System.Drawing.Point(177, 22);
            lbMY9553B_3.Name = "lbMY9553B_3";
            lbMY9553B_3.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_3.TabIndex = 74;
            lbMY9553B_3.Text = "通道关闭预锁电压";
            // 
            // lbMY9553B_2
            // 
            lbMY9553B_2.Location = new System.Drawing.Point(114, 22);
            lbMY9553B_2.Name = "lbMY9553B_2";
            lbMY9553B_2.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_2.TabIndex = 73;
            lbMY9553B_2.Text = "低灰补偿";
            // 
            // lbMY9553B_1
            // 
            lbMY9553B_1.Location = new System.Drawing.Point(51, 22);
            lbMY9553B_1.Name = "lbMY9553B_1";
            lbMY9553B_1.Size = new System.Drawing.Size(62, 49);
            lbMY9553B_1.TabIndex = 72;
            lbMY9553B_1.Text = "第一扫偏暗补偿";
            // 
            // cbMY9553B_R11
            // 
            cbMY9553B_R11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R11.FormattingEnabled = true;
            cbMY9553B_R11.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R11.Location = new System.Drawing.Point(655, 76);
            cbMY9553B_R11.Name = "cbMY9553B_R11";
            cbMY9553B_R11.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R11.TabIndex = 69;
            // 
            // cbMY9553B_G11
            // 
            cbMY9553B_G11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G11.FormattingEnabled = true;
            cbMY9553B_G11.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G11.Location = new System.Drawing.Point(655, 103);
            cbMY9553B_G11.Name = "cbMY9553B_G11";
            cbMY9553B_G11.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G11.TabIndex = 70;
            // 
            // cbMY9553B_B11
            // 
            cbMY9553B_B11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B11.FormattingEnabled = true;
            cbMY9553B_B11.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B11.Location = new System.Drawing.Point(655, 129);
            cbMY9553B_B11.Name = "cbMY9553B_B11";
            cbMY9553B_B11.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B11.TabIndex = 71;
            // 
            // cbMY9553B_R10
            // 
            cbMY9553B_R10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R10.FormattingEnabled = true;
            cbMY9553B_R10.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R10.Location = new System.Drawing.Point(593, 76);
            cbMY9553B_R10.Name = "cbMY9553B_R10";
            cbMY9553B_R10.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R10.TabIndex = 66;
            // 
            // cbMY9553B_G10
            // 
            cbMY9553B_G10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G10.FormattingEnabled = true;
            cbMY9553B_G10.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G10.Location = new System.Drawing.Point(593, 103);
            cbMY9553B_G10.Name = "cbMY9553B_G10";
            cbMY9553B_G10.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G10.TabIndex = 67;
            // 
            // cbMY9553B_B10
            // 
            cbMY9553B_B10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B10.FormattingEnabled = true;
            cbMY9553B_B10.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B10.Location = new System.Drawing.Point(593, 129);
            cbMY9553B_B10.Name = "cbMY9553B_B10";
            cbMY9553B_B10.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B10.TabIndex = 68;
            // 
            // cbMY9553B_R9
            // 
            cbMY9553B_R9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R9.FormattingEnabled = true;
            cbMY9553B_R9.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R9.Location = new System.Drawing.Point(542, 76);
            cbMY9553B_R9.Name = "cbMY9553B_R9";
            cbMY9553B_R9.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R9.TabIndex = 63;
            // 
            // cbMY9553B_G9
            // 
            cbMY9553B_G9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G9.FormattingEnabled = true;
            cbMY9553B_G9.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G9.Location = new System.Drawing.Point(542, 103);
            cbMY9553B_G9.Name = "cbMY9553B_G9";
            cbMY9553B_G9.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G9.TabIndex = 64;
            // 
            // cbMY9553B_B9
            // 
            cbMY9553B_B9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B9.FormattingEnabled = true;
            cbMY9553B_B9.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B9.Location = new System.Drawing.Point(542, 129);
            cbMY9553B_B9.Name = "cbMY9553B_B9";
            cbMY9553B_B9.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B9.TabIndex = 65;
            // 
            // cbMY9553B_R8
            // 
            cbMY9553B_R8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R8.FormattingEnabled = true;
            cbMY9553B_R8.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R8.Location = new System.Drawing.Point(480, 76);
            cbMY9553B_R8.Name = "cbMY9553B_R8";
            cbMY9553B_R8.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R8.TabIndex = 60;
            // 
            // cbMY9553B_G8
            // 
            cbMY9553B_G8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G8.FormattingEnabled = true;
            cbMY9553B_G8.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G8.Location = new System.Drawing.Point(480, 103);
            cbMY9553B_G8.Name = "cbMY9553B_G8";
            cbMY9553B_G8.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G8.TabIndex = 61;
            // 
            // cbMY9553B_B8
            // 
            cbMY9553B_B8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B8.FormattingEnabled = true;
            cbMY9553B_B8.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B8.Location = new System.Drawing.Point(480, 129);
            cbMY9553B_B8.Name = "cbMY9553B_B8";
            cbMY9553B_B8.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B8.TabIndex = 62;
            cbMY9553B_B8.SelectedIndexChanged += comboBox25_SelectedIndexChanged;
            // 
            // cbMY9553B_R7
            // 
            cbMY9553B_R7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R7.FormattingEnabled = true;
            cbMY9553B_R7.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R7.Location = new System.Drawing.Point(416, 76);
            cbMY9553B_R7.Name = "cbMY9553B_R7";
            cbMY9553B_R7.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R7.TabIndex = 57;
            // 
            // cbMY9553B_G7
            // 
            cbMY9553B_G7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G7.FormattingEnabled = true;
            cbMY9553B_G7.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G7.Location = new System.Drawing.Point(416, 103);
            cbMY9553B_G7.Name = "cbMY9553B_G7";
            cbMY9553B_G7.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G7.TabIndex = 58;
            // 
            // cbMY9553B_B7
            // 
            cbMY9553B_B7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B7.FormattingEnabled = true;
            cbMY9553B_B7.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B7.Location = new System.Drawing.Point(416, 129);
            cbMY9553B_B7.Name = "cbMY9553B_B7";
            cbMY9553B_B7.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B7.TabIndex = 59;
            // 
            // cbMY9553B_R6
            // 
            cbMY9553B_R6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R6.FormattingEnabled = true;
            cbMY9553B_R6.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R6.Location = new System.Drawing.Point(354, 76);
            cbMY9553B_R6.Name = "cbMY9553B_R6";
            cbMY9553B_R6.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R6.TabIndex = 54;
            // 
            // cbMY9553B_G6
            // 
            cbMY9553B_G6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G6.FormattingEnabled = true;
            cbMY9553B_G6.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G6.Location = new System.Drawing.Point(354, 103);
            cbMY9553B_G6.Name = "cbMY9553B_G6";
            cbMY9553B_G6.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G6.TabIndex = 55;
            // 
            // cbMY9553B_B6
            // 
            cbMY9553B_B6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B6.FormattingEnabled = true;
            cbMY9553B_B6.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B6.Location = new System.Drawing.Point(354, 129);
            cbMY9553B_B6.Name = "cbMY9553B_B6";
            cbMY9553B_B6.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B6.TabIndex = 56;
            // 
            // cbMY9553B_R5
            // 
            cbMY9553B_R5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R5.FormattingEnabled = true;
            cbMY9553B_R5.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R5.Location = new System.Drawing.Point(294, 76);
            cbMY9553B_R5.Name = "cbMY9553B_R5";
            cbMY9553B_R5.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R5.TabIndex = 51;
            // 
            // cbMY9553B_G5
            // 
            cbMY9553B_G5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G5.FormattingEnabled = true;
            cbMY9553B_G5.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G5.Location = new System.Drawing.Point(294, 103);
            cbMY9553B_G5.Name = "cbMY9553B_G5";
            cbMY9553B_G5.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G5.TabIndex = 52;
            // 
            // cbMY9553B_B5
            // 
            cbMY9553B_B5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B5.FormattingEnabled = true;
            cbMY9553B_B5.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B5.Location = new System.Drawing.Point(294, 129);
            cbMY9553B_B5.Name = "cbMY9553B_B5";
            cbMY9553B_B5.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B5.TabIndex = 53;
            // 
            // cbMY9553B_R4
            // 
            cbMY9553B_R4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R4.FormattingEnabled = true;
            cbMY9553B_R4.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R4.Location = new System.Drawing.Point(238, 76);
            cbMY9553B_R4.Name = "cbMY9553B_R4";
            cbMY9553B_R4.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R4.TabIndex = 48;
            // 
            // cbMY9553B_G4
            // 
            cbMY9553B_G4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G4.FormattingEnabled = true;
            cbMY9553B_G4.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G4.Location = new System.Drawing.Point(238, 103);
            cbMY9553B_G4.Name = "cbMY9553B_G4";
            cbMY9553B_G4.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G4.TabIndex = 49;
            // 
            // cbMY9553B_B4
            // 
            cbMY9553B_B4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B4.FormattingEnabled = true;
            cbMY9553B_B4.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B4.Location = new System.Drawing.Point(238, 129);
            cbMY9553B_B4.Name = "cbMY9553B_B4";
            cbMY9553B_B4.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B4.TabIndex = 50;
            // 
            // cbMY9553B_R3
            // 
            cbMY9553B_R3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R3.FormattingEnabled = true;
            cbMY9553B_R3.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R3.Location = new System.Drawing.Point(177, 76);
            cbMY9553B_R3.Name = "cbMY9553B_R3";
            cbMY9553B_R3.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R3.TabIndex = 45;
            // 
            // cbMY9553B_G3
            // 
            cbMY9553B_G3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G3.FormattingEnabled = true;
            cbMY9553B_G3.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G3.Location = new System.Drawing.Point(177, 103);
            cbMY9553B_G3.Name = "cbMY9553B_G3";
            cbMY9553B_G3.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G3.TabIndex = 46;
            // 
            // cbMY9553B_B3
            // 
            cbMY9553B_B3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B3.FormattingEnabled = true;
            cbMY9553B_B3.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B3.Location = new System.Drawing.Point(177, 129);
            cbMY9553B_B3.Name = "cbMY9553B_B3";
            cbMY9553B_B3.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B3.TabIndex = 47;
            // 
            // cbMY9553B_R2
            // 
            cbMY9553B_R2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R2.FormattingEnabled = true;
            cbMY9553B_R2.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R2.Location = new System.Drawing.Point(116, 76);
            cbMY9553B_R2.Name = "cbMY9553B_R2";
            cbMY9553B_R2.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R2.TabIndex = 42;
            // 
            // cbMY9553B_G2
            // 
            cbMY9553B_G2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G2.FormattingEnabled = true;
            cbMY9553B_G2.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G2.Location = new System.Drawing.Point(116, 103);
            cbMY9553B_G2.Name = "cbMY9553B_G2";
            cbMY9553B_G2.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G2.TabIndex = 43;
            // 
            // cbMY9553B_B2
            // 
            cbMY9553B_B2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B2.FormattingEnabled = true;
            cbMY9553B_B2.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B2.Location = new System.Drawing.Point(116, 129);
            cbMY9553B_B2.Name = "cbMY9553B_B2";
            cbMY9553B_B2.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B2.TabIndex = 44;
            // 
            // cbMY9553B_R1
            // 
            cbMY9553B_R1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_R1.FormattingEnabled = true;
            cbMY9553B_R1.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_R1.Location = new System.Drawing.Point(53, 76);
            cbMY9553B_R1.Name = "cbMY9553B_R1";
            cbMY9553B_R1.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_R1.TabIndex = 39;
            // 
            // cbMY9553B_G1
            // 
            cbMY9553B_G1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_G1.FormattingEnabled = true;
            cbMY9553B_G1.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_G1.Location = new System.Drawing.Point(53, 103);
            cbMY9553B_G1.Name = "cbMY9553B_G1";
            cbMY9553B_G1.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_G1.TabIndex = 40;
            // 
            // cbMY9553B_B1
            // 
            cbMY9553B_B1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553B_B1.FormattingEnabled = true;
            cbMY9553B_B1.Items.AddRange(new object[] { "大电流", "小电流" });
            cbMY9553B_B1.Location = new System.Drawing.Point(53, 129);
            cbMY9553B_B1.Name = "cbMY9553B_B1";
            cbMY9553B_B1.Size = new System.Drawing.Size(36, 20);
            cbMY9553B_B1.TabIndex = 41;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 133);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(17, 12);
            label16.TabIndex = 37;
            label16.Text = "蓝";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 107);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(17, 12);
            label17.TabIndex = 36;
            label17.Text = "绿";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 76);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(17, 12);
            label18.TabIndex = 35;
            label18.Text = "红";
            // 
            // cbMY9553_5060Hz
            // 
            cbMY9553_5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMY9553_5060Hz.FormattingEnabled = true;
            cbMY9553_5060Hz.Items.AddRange(new object[] { "60Hz", "50Hz" });
            cbMY9553_5060Hz.Location = new System.Drawing.Point(719, 20);
            cbMY9553_5060Hz.Name = "cbMY9553_5060Hz";
            cbMY9553_5060Hz.Size = new System.Drawing.Size(119, 20);
            cbMY9553_5060Hz.TabIndex = 23;
            // 
            // btnMY9553_All
            // 
            btnMY9553_All.Location = new System.Drawing.Point(759, 125);
            btnMY9553_All.Name = "btnMY9553_All";
            btnMY9553_All.Size = new System.Drawing.Size(63, 27);
            btnMY9553_All.TabIndex = 3;
            btnMY9553_All.Text = "全部发送";
            btnMY9553_All.UseVisualStyleBackColor = true;
            btnMY9553_All.Click += btnMY9553_All_Click;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(btnPockmarkReadBack);
            groupBox7.Controls.Add(btn_pockmark3);
            groupBox7.Controls.Add(numPockmarkCriticalPoint);
            groupBox7.Controls.Add(label15);
            groupBox7.Controls.Add(label14);
            groupBox7.Controls.Add(btn_pockmark2);
            groupBox7.Controls.Add(numPockmark_B3);
            groupBox7.Controls.Add(numPockmark_B2);
            groupBox7.Controls.Add(numPockmark_B1);
            groupBox7.Controls.Add(numPockmark_G3);
            groupBox7.Controls.Add(numPockmark_G2);
            groupBox7.Controls.Add(numPockmark_G1);
            groupBox7.Controls.Add(numPockmark_R3);
            groupBox7.Controls.Add(numPockmark_R2);
            groupBox7.Controls.Add(numPockmark_R1);
            groupBox7.Controls.Add(label13);
            groupBox7.Controls.Add(label12);
            groupBox7.Controls.Add(label11);
            groupBox7.Controls.Add(label10);
            groupBox7.Controls.Add(numPockmarkCP_B);
            groupBox7.Controls.Add(numPockmarkCP_G);
            groupBox7.Controls.Add(numPockmarkCP_R);
            groupBox7.Controls.Add(btn_pockmark1);
            groupBox7.Location = new System.Drawing.Point(854, 155);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(239, 221);
            groupBox7.TabIndex = 17;
            groupBox7.TabStop = false;
            groupBox7.Text = "低灰麻点消除设置";
            groupBox7.Visible = false;
            // 
            // btnPockmarkReadBack
            // 
            btnPockmarkReadBack.Location = new System.Drawing.Point(146, 191);
            btnPockmarkReadBack.Name = "btnPockmarkReadBack";
            btnPockmarkReadBack.Size = new System.Drawing.Size(87, 27);
            btnPockmarkReadBack.TabIndex = 37;
            btnPockmarkReadBack.Text = "回读参数";
            btnPockmarkReadBack.UseVisualStyleBackColor = true;
            btnPockmarkReadBack.Click += btnPockmarkReadBack_Click;
            // 
            // btn_pockmark3
            // 
            btn_pockmark3.Location = new System.Drawing.Point(82, 192);
            btn_pockmark3.Name = "btn_pockmark3";
            btn_pockmark3.Size = new System.Drawing.Size(54, 27);
            btn_pockmark3.TabIndex = 36;
            btn_pockmark3.Text = "应用";
            btn_pockmark3.UseVisualStyleBackColor = true;
            btn_pockmark3.Click += btn_pockmark3_Click;
            // 
            // numPockmarkCriticalPoint
            // 
            numPockmarkCriticalPoint.Location = new System.Drawing.Point(10, 195);
            numPockmarkCriticalPoint.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmarkCriticalPoint.Name = "numPockmarkCriticalPoint";
            numPockmarkCriticalPoint.Size = new System.Drawing.Size(52, 21);
            numPockmarkCriticalPoint.TabIndex = 35;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(5, 178);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(89, 12);
            label15.TabIndex = 34;
            label15.Text = "低灰麻点临界值";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(22, 83);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(137, 12);
            label14.TabIndex = 33;
            label14.Text = "低灰麻点校正数据平均值";
            // 
            // btn_pockmark2
            // 
            btn_pockmark2.Location = new System.Drawing.Point(182, 121);
            btn_pockmark2.Name = "btn_pockmark2";
            btn_pockmark2.Size = new System.Drawing.Size(54, 27);
            btn_pockmark2.TabIndex = 32;
            btn_pockmark2.Text = "应用";
            btn_pockmark2.UseVisualStyleBackColor = true;
            btn_pockmark2.Click += btn_pockmark2_Click;
            // 
            // numPockmark_B3
            // 
            numPockmark_B3.Location = new System.Drawing.Point(124, 154);
            numPockmark_B3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_B3.Name = "numPockmark_B3";
            numPockmark_B3.Size = new System.Drawing.Size(52, 21);
            numPockmark_B3.TabIndex = 31;
            numPockmark_B3.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // numPockmark_B2
            // 
            numPockmark_B2.Location = new System.Drawing.Point(66, 154);
            numPockmark_B2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_B2.Name = "numPockmark_B2";
            numPockmark_B2.Size = new System.Drawing.Size(52, 21);
            numPockmark_B2.TabIndex = 30;
            // 
            // numPockmark_B1
            // 
            numPockmark_B1.Location = new System.Drawing.Point(8, 154);
            numPockmark_B1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_B1.Name = "numPockmark_B1";
            numPockmark_B1.Size = new System.Drawing.Size(52, 21);
            numPockmark_B1.TabIndex = 29;
            // 
            // numPockmark_G3
            // 
            numPockmark_G3.Location = new System.Drawing.Point(124, 127);
            numPockmark_G3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_G3.Name = "numPockmark_G3";
            numPockmark_G3.Size = new System.Drawing.Size(52, 21);
            numPockmark_G3.TabIndex = 28;
            // 
            // numPockmark_G2
            // 
            numPockmark_G2.Location = new System.Drawing.Point(66, 127);
            numPockmark_G2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_G2.Name = "numPockmark_G2";
            numPockmark_G2.Size = new System.Drawing.Size(52, 21);
            numPockmark_G2.TabIndex = 27;
            numPockmark_G2.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // numPockmark_G1
            // 
            numPockmark_G1.Location = new System.Drawing.Point(8, 127);
            numPockmark_G1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_G1.Name = "numPockmark_G1";
            numPockmark_G1.Size = new System.Drawing.Size(52, 21);
            numPockmark_G1.TabIndex = 26;
            // 
            // numPockmark_R3
            // 
            numPockmark_R3.Location = new System.Drawing.Point(124, 99);
            numPockmark_R3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_R3.Name = "numPockmark_R3";
            numPockmark_R3.Size = new System.Drawing.Size(52, 21);
            numPockmark_R3.TabIndex = 25;
            // 
            // numPockmark_R2
            // 
            numPockmark_R2.Location = new System.Drawing.Point(66, 99);
            numPockmark_R2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_R2.Name = "numPockmark_R2";
            numPockmark_R2.Size = new System.Drawing.Size(52, 21);
            numPockmark_R2.TabIndex = 24;
            // 
            // numPockmark_R1
            // 
            numPockmark_R1.Location = new System.Drawing.Point(8, 99);
            numPockmark_R1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmark_R1.Name = "numPockmark_R1";
            numPockmark_R1.Size = new System.Drawing.Size(52, 21);
            numPockmark_R1.TabIndex = 23;
            numPockmark_R1.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(140, 37);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(11, 12);
            label13.TabIndex = 22;
            label13.Text = "B";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(83, 38);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(11, 12);
            label12.TabIndex = 21;
            label12.Text = "G";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(21, 38);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(11, 12);
            label11.TabIndex = 20;
            label11.Text = "R";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(38, 21);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(101, 12);
            label10.TabIndex = 19;
            label10.Text = "低灰麻点反向补偿";
            // 
            // numPockmarkCP_B
            // 
            numPockmarkCP_B.Location = new System.Drawing.Point(124, 53);
            numPockmarkCP_B.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmarkCP_B.Name = "numPockmarkCP_B";
            numPockmarkCP_B.Size = new System.Drawing.Size(52, 21);
            numPockmarkCP_B.TabIndex = 9;
            numPockmarkCP_B.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // numPockmarkCP_G
            // 
            numPockmarkCP_G.Location = new System.Drawing.Point(66, 53);
            numPockmarkCP_G.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmarkCP_G.Name = "numPockmarkCP_G";
            numPockmarkCP_G.Size = new System.Drawing.Size(52, 21);
            numPockmarkCP_G.TabIndex = 7;
            numPockmarkCP_G.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // numPockmarkCP_R
            // 
            numPockmarkCP_R.Location = new System.Drawing.Point(8, 53);
            numPockmarkCP_R.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPockmarkCP_R.Name = "numPockmarkCP_R";
            numPockmarkCP_R.Size = new System.Drawing.Size(52, 21);
            numPockmarkCP_R.TabIndex = 5;
            numPockmarkCP_R.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // btn_pockmark1
            // 
            btn_pockmark1.Location = new System.Drawing.Point(182, 49);
            btn_pockmark1.Name = "btn_pockmark1";
            btn_pockmark1.Size = new System.Drawing.Size(54, 27);
            btn_pockmark1.TabIndex = 3;
            btn_pockmark1.Text = "应用";
            btn_pockmark1.UseVisualStyleBackColor = true;
            btn_pockmark1.Click += btn_pockmark1_Click;
            // 
            // gp3D
            // 
            gp3D.Controls.Add(cb3DSync2);
            gp3D.Controls.Add(label6);
            gp3D.Controls.Add(cbSelect2D3D);
            gp3D.Controls.Add(btn3DSync2);
            gp3D.Controls.Add(btnSelect2D3D);
            gp3D.Location = new System.Drawing.Point(740, 243);
            gp3D.Name = "gp3D";
            gp3D.Size = new System.Drawing.Size(106, 133);
            gp3D.TabIndex = 16;
            gp3D.TabStop = false;
            gp3D.Text = "2D/3D选择";
            gp3D.Visible = false;
            // 
            // cb3DSync2
            // 
            cb3DSync2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb3DSync2.FormattingEnabled = true;
            cb3DSync2.Items.AddRange(new object[] { "内同步", "输入1", "输入2", "PC1", "PC2", "内同步5", "内同步6", "内同步7" });
            cb3DSync2.Location = new System.Drawing.Point(6, 64);
            cb3DSync2.Name = "cb3DSync2";
            cb3DSync2.Size = new System.Drawing.Size(90, 20);
            cb3DSync2.TabIndex = 19;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 49);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(41, 12);
            label6.TabIndex = 18;
            label6.Text = "3D同步";
            // 
            // cbSelect2D3D
            // 
            cbSelect2D3D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSelect2D3D.FormattingEnabled = true;
            cbSelect2D3D.Items.AddRange(new object[] { "2D", "3D" });
            cbSelect2D3D.Location = new System.Drawing.Point(6, 16);
            cbSelect2D3D.Name = "cbSelect2D3D";
            cbSelect2D3D.Size = new System.Drawing.Size(47, 20);
            cbSelect2D3D.TabIndex = 17;
            // 
            // btn3DSync2
            // 
            btn3DSync2.Location = new System.Drawing.Point(53, 88);
            btn3DSync2.Name = "btn3DSync2";
            btn3DSync2.Size = new System.Drawing.Size(44, 26);
            btn3DSync2.TabIndex = 4;
            btn3DSync2.Text = "应用";
            btn3DSync2.UseVisualStyleBackColor = true;
            btn3DSync2.Click += btn3DSync2_Click;
            // 
            // btnSelect2D3D
            // 
            btnSelect2D3D.Location = new System.Drawing.Point(54, 12);
            btnSelect2D3D.Name = "btnSelect2D3D";
            btnSelect2D3D.Size = new System.Drawing.Size(46, 27);
            btnSelect2D3D.TabIndex = 3;
            btnSelect2D3D.Text = "应用";
            btnSelect2D3D.UseVisualStyleBackColor = true;
            btnSelect2D3D.Click += btnSelect2D3D_Click;
            // 
            // gpReadParameters
            // 
            gpReadParameters.Controls.Add(btnReadParameters);
            gpReadParameters.Location = new System.Drawing.Point(5, 578);
            gpReadParameters.Name = "gpReadParameters";
            gpReadParameters.Size = new System.Drawing.Size(150, 57);
            gpReadParameters.TabIndex = 15;
            gpReadParameters.TabStop = false;
            gpReadParameters.Text = "获取参数";
            // 
            // btnReadParameters
            // 
            btnReadParameters.Location = new System.Drawing.Point(22, 23);
            btnReadParameters.Name = "btnReadParameters";
            btnReadParameters.Size = new System.Drawing.Size(105, 27);
            btnReadParameters.TabIndex = 3;
            btnReadParameters.Text = "获取";
            btnReadParameters.UseVisualStyleBackColor = true;
            btnReadParameters.Click += btnReadParameters_Click;
            // 
            // gpSetChargeTime
            // 
            gpSetChargeTime.Controls.Add(inputChargeTime);
            gpSetChargeTime.Controls.Add(cbChargeTime);
            gpSetChargeTime.Controls.Add(btnSetChargeTime);
            gpSetChargeTime.Location = new System.Drawing.Point(162, 642);
            gpSetChargeTime.Name = "gpSetChargeTime";
            gpSetChargeTime.Size = new System.Drawing.Size(150, 79);
            gpSetChargeTime.TabIndex = 13;
            gpSetChargeTime.TabStop = false;
            gpSetChargeTime.Text = "设置充电时间";
            // 
            // inputChargeTime
            // 
            inputChargeTime.Location = new System.Drawing.Point(6, 51);
            inputChargeTime.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            inputChargeTime.Name = "inputChargeTime";
            inputChargeTime.Size = new System.Drawing.Size(52, 21);
            inputChargeTime.TabIndex = 11;
            // 
            // cbChargeTime
            // 
            cbChargeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbChargeTime.FormattingEnabled = true;
            cbChargeTime.Items.AddRange(new object[] { "60Hz", "50Hz" });
            cbChargeTime.Location = new System.Drawing.Point(3, 20);
            cbChargeTime.Name = "cbChargeTime";
            cbChargeTime.Size = new System.Drawing.Size(70, 20);
            cbChargeTime.TabIndex = 10;
            // 
            // btnSetChargeTime
            // 
            btnSetChargeTime.Location = new System.Drawing.Point(73, 46);
            btnSetChargeTime.Name = "btnSetChargeTime";
            btnSetChargeTime.Size = new System.Drawing.Size(54, 27);
            btnSetChargeTime.TabIndex = 3;
            btnSetChargeTime.Text = "应用";
            btnSetChargeTime.UseVisualStyleBackColor = true;
            btnSetChargeTime.Click += btnSetChargeTime_Click;
            // 
            // gpZeroLineData
            // 
            gpZeroLineData.Controls.Add(lbZeroLineData_graylevel);
            gpZeroLineData.Controls.Add(label5);
            gpZeroLineData.Controls.Add(label4);
            gpZeroLineData.Controls.Add(label3);
            gpZeroLineData.Controls.Add(cbZeroDataLine_B);
            gpZeroLineData.Controls.Add(cbZeroDataLine_G);
            gpZeroLineData.Controls.Add(cbZeroDataLine_R);
            gpZeroLineData.Controls.Add(cbZeroDataLine_grayLevel);
            gpZeroLineData.Controls.Add(cbZeroLineData_DarkLight);
            gpZeroLineData.Controls.Add(cbZeroLineData_5060Hz);
            gpZeroLineData.Controls.Add(btnSetZeroDataLine);
            gpZeroLineData.Location = new System.Drawing.Point(6, 349);
            gpZeroLineData.Name = "gpZeroLineData";
            gpZeroLineData.Size = new System.Drawing.Size(351, 82);
            gpZeroLineData.TabIndex = 12;
            gpZeroLineData.TabStop = false;
            gpZeroLineData.Text = "零行亮暗线调节";
            // 
            // lbZeroLineData_graylevel
            // 
            lbZeroLineData_graylevel.AutoSize = true;
            lbZeroLineData_graylevel.Location = new System.Drawing.Point(194, 23);
            lbZeroLineData_graylevel.Name = "lbZeroLineData_graylevel";
            lbZeroLineData_graylevel.Size = new System.Drawing.Size(41, 12);
            lbZeroLineData_graylevel.TabIndex = 19;
            lbZeroLineData_graylevel.Text = "灰度级";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(191, 60);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(17, 12);
            label5.TabIndex = 18;
            label5.Text = "蓝";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(94, 60);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(17, 12);
            label4.TabIndex = 17;
            label4.Text = "绿";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(17, 12);
            label3.TabIndex = 16;
            label3.Text = "红";
            // 
            // cbZeroDataLine_B
            // 
            cbZeroDataLine_B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroDataLine_B.FormattingEnabled = true;
            cbZeroDataLine_B.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            cbZeroDataLine_B.Location = new System.Drawing.Point(227, 56);
            cbZeroDataLine_B.Name = "cbZeroDataLine_B";
            cbZeroDataLine_B.Size = new System.Drawing.Size(42, 20);
            cbZeroDataLine_B.TabIndex = 15;
            // 
            // cbZeroDataLine_G
            // 
            cbZeroDataLine_G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroDataLine_G.FormattingEnabled = true;
            cbZeroDataLine_G.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            cbZeroDataLine_G.Location = new System.Drawing.Point(134, 56);
            cbZeroDataLine_G.Name = "cbZeroDataLine_G";
            cbZeroDataLine_G.Size = new System.Drawing.Size(42, 20);
            cbZeroDataLine_G.TabIndex = 14;
            // 
            // cbZeroDataLine_R
            // 
            cbZeroDataLine_R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroDataLine_R.FormattingEnabled = true;
            cbZeroDataLine_R.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            cbZeroDataLine_R.Location = new System.Drawing.Point(40, 56);
            cbZeroDataLine_R.Name = "cbZeroDataLine_R";
            cbZeroDataLine_R.Size = new System.Drawing.Size(42, 20);
            cbZeroDataLine_R.TabIndex = 13;
            // 
            // cbZeroDataLine_grayLevel
            // 
            cbZeroDataLine_grayLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroDataLine_grayLevel.FormattingEnabled = true;
            cbZeroDataLine_grayLevel.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32" });
            cbZeroDataLine_grayLevel.Location = new System.Drawing.Point(261, 19);
            cbZeroDataLine_grayLevel.Name = "cbZeroDataLine_grayLevel";
            cbZeroDataLine_grayLevel.Size = new System.Drawing.Size(70, 20);
            cbZeroDataLine_grayLevel.TabIndex = 12;
            // 
            // cbZeroLineData_DarkLight
            // 
            cbZeroLineData_DarkLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroLineData_DarkLight.Enabled = false;
            cbZeroLineData_DarkLight.FormattingEnabled = true;
            cbZeroLineData_DarkLight.Items.AddRange(new object[] { "暗线", "亮线" });
            cbZeroLineData_DarkLight.Location = new System.Drawing.Point(101, 20);
            cbZeroLineData_DarkLight.Name = "cbZeroLineData_DarkLight";
            cbZeroLineData_DarkLight.Size = new System.Drawing.Size(70, 20);
            cbZeroLineData_DarkLight.TabIndex = 11;
            // 
            // cbZeroLineData_5060Hz
            // 
            cbZeroLineData_5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZeroLineData_5060Hz.FormattingEnabled = true;
            cbZeroLineData_5060Hz.Items.AddRange(new object[] { "60Hz", "50Hz" });
            cbZeroLineData_5060Hz.Location = new System.Drawing.Point(3, 20);
            cbZeroLineData_5060Hz.Name = "cbZeroLineData_5060Hz";
            cbZeroLineData_5060Hz.Size = new System.Drawing.Size(70, 20);
            cbZeroLineData_5060Hz.TabIndex = 10;
            // 
            // btnSetZeroDataLine
            // 
            btnSetZeroDataLine.Location = new System.Drawing.Point(288, 49);
            btnSetZeroDataLine.Name = "btnSetZeroDataLine";
            btnSetZeroDataLine.Size = new System.Drawing.Size(54, 27);
            btnSetZeroDataLine.TabIndex = 3;
            btnSetZeroDataLine.Text = "应用";
            btnSetZeroDataLine.UseVisualStyleBackColor = true;
            btnSetZeroDataLine.Click += btnSetZeroDataLine_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnRegisterBatch);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(inputRegValue);
            groupBox2.Controls.Add(inputRegAddr);
            groupBox2.Controls.Add(btnSetRegValue);
            groupBox2.Location = new System.Drawing.Point(490, 246);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(122, 132);
            groupBox2.TabIndex = 11;
            groupBox2.TabStop = false;
            groupBox2.Text = "设置模块寄存器值";
            // 
            // btnRegisterBatch
            // 
            btnRegisterBatch.Location = new System.Drawing.Point(2, 98);
            btnRegisterBatch.Name = "btnRegisterBatch";
            btnRegisterBatch.Size = new System.Drawing.Size(61, 27);
            btnRegisterBatch.TabIndex = 10;
            btnRegisterBatch.Text = "批量发送";
            btnRegisterBatch.UseVisualStyleBackColor = true;
            btnRegisterBatch.Click += btnRegisterBatch_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 71);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 9;
            label2.Text = "数值";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 45);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 12);
            label1.TabIndex = 8;
            label1.Text = "地址";
            // 
            // inputRegValue
            // 
            inputRegValue.Location = new System.Drawing.Point(65, 68);
            inputRegValue.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            inputRegValue.Name = "inputRegValue";
            inputRegValue.Size = new System.Drawing.Size(52, 21);
            inputRegValue.TabIndex = 7;
            // 
            // inputRegAddr
            // 
            inputRegAddr.Location = new System.Drawing.Point(65, 38);
            inputRegAddr.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            inputRegAddr.Name = "inputRegAddr";
            inputRegAddr.Size = new System.Drawing.Size(52, 21);
            inputRegAddr.TabIndex = 5;
            // 
            // btnSetRegValue
            // 
            btnSetRegValue.Location = new System.Drawing.Point(65, 98);
            btnSetRegValue.Name = "btnSetRegValue";
            btnSetRegValue.Size = new System.Drawing.Size(56, 27);
            btnSetRegValue.TabIndex = 3;
            btnSetRegValue.Text = "应用";
            btnSetRegValue.UseVisualStyleBackColor = true;
            btnSetRegValue.Click += btnSetRegValue_Click;
            // 
            // gpCurrentGain
            // 
            gpCurrentGain.Controls.Add(cbCurrentGain_5060Hz);
            gpCurrentGain.Controls.Add(inputCurrentGainBlue);
            gpCurrentGain.Controls.Add(rdCurrentGain_B);
            gpCurrentGain.Controls.Add(inputCurrentGainGreen);
            gpCurrentGain.Controls.Add(rdCurrentGain_G);
            gpCurrentGain.Controls.Add(inputCurrentGainRed);
            gpCurrentGain.Controls.Add(rdCurrentGain_R);
            gpCurrentGain.Controls.Add(btnSetCurrentGain);
            gpCurrentGain.Location = new System.Drawing.Point(360, 246);
            gpCurrentGain.Name = "gpCurrentGain";
            gpCurrentGain.Size = new System.Drawing.Size(128, 167);
            gpCurrentGain.TabIndex = 10;
            gpCurrentGain.TabStop = false;
            gpCurrentGain.Text = "设置电流增益";
            // 
            // cbCurrentGain_5060Hz
            // 
            cbCurrentGain_5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCurrentGain_5060Hz.FormattingEnabled = true;
            cbCurrentGain_5060Hz.Items.AddRange(new object[] { "60Hz", "50Hz" });
            cbCurrentGain_5060Hz.Location = new System.Drawing.Point(3, 107);
            cbCurrentGain_5060Hz.Name = "cbCurrentGain_5060Hz";
            cbCurrentGain_5060Hz.Size = new System.Drawing.Size(119, 20);
            cbCurrentGain_5060Hz.TabIndex = 10;
            // 
            // inputCurrentGainBlue
            // 
            inputCurrentGainBlue.Location = new System.Drawing.Point(65, 77);
            inputCurrentGainBlue.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            inputCurrentGainBlue.Name = "inputCurrentGainBlue";
            inputCurrentGainBlue.Size = new System.Drawing.Size(52, 21);
            inputCurrentGainBlue.TabIndex = 9;
            // 
            // rdCurrentGain_B
            // 
            rdCurrentGain_B.AutoSize = true;
            rdCurrentGain_B.Location = new System.Drawing.Point(8, 78);
            rdCurrentGain_B.Name = "rdCurrentGain_B";
            rdCurrentGain_B.Size = new System.Drawing.Size(29, 16);
            rdCurrentGain_B.TabIndex = 8;
            rdCurrentGain_B.Text = "B";
            rdCurrentGain_B.UseVisualStyleBackColor = true;
            // 
            // inputCurrentGainGreen
            // 
            inputCurrentGainGreen.Location = new System.Drawing.Point(65, 48);
            inputCurrentGainGreen.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            inputCurrentGainGreen.Name = "inputCurrentGainGreen";
            inputCurrentGainGreen.Size = new System.Drawing.Size(52, 21);
            inputCurrentGainGreen.TabIndex = 7;
            // 
            // rdCurrentGain_G
            // 
            rdCurrentGain_G.AutoSize = true;
            rdCurrentGain_G.Location = new System.Drawing.Point(8, 49);
            rdCurrentGain_G.Name = "rdCurrentGain_G";
            rdCurrentGain_G.Size = new System.Drawing.Size(29, 16);
            rdCurrentGain_G.TabIndex = 6;
            rdCurrentGain_G.Text = "G";
            rdCurrentGain_G.UseVisualStyleBackColor = true;
            // 
            // inputCurrentGainRed
            // 
            inputCurrentGainRed.Location = new System.Drawing.Point(65, 18);
            inputCurrentGainRed.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            inputCurrentGainRed.Name = "inputCurrentGainRed";
            inputCurrentGainRed.Size = new System.Drawing.Size(52, 21);
            inputCurrentGainRed.TabIndex = 5;
            // 
            // rdCurrentGain_R
            // 
            rdCurrentGain_R.AutoSize = true;
            rdCurrentGain_R.Checked = true;
            rdCurrentGain_R.Location = new System.Drawing.Point(8, 19);
            rdCurrentGain_R.Name = "rdCurrentGain_R";
            rdCurrentGain_R.Size = new System.Drawing.Size(29, 16);
            rdCurrentGain_R.TabIndex = 4;
            rdCurrentGain_R.TabStop = true;
            rdCurrentGain_R.Text = "R";
            rdCurrentGain_R.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentGain
            // 
            btnSetCurrentGain.Location = new System.Drawing.Point(68, 134);
            btnSetCurrentGain.Name = "btnSetCurrentGain";
            btnSetCurrentGain.Size = new System.Drawing.Size(54, 27);
            btnSetCurrentGain.TabIndex = 3;
            btnSetCurrentGain.Text = "应用";
            btnSetCurrentGain.UseVisualStyleBackColor = true;
            btnSetCurrentGain.Click += btnSetCurrentGain_Click;
            // 
            // gpOEConfig
            // 
            gpOEConfig.Controls.Add(cbOEConfig5060Hz);
            gpOEConfig.Controls.Add(btnReadOE);
            gpOEConfig.Controls.Add(btnWriteOE);
            gpOEConfig.Location = new System.Drawing.Point(615, 244);
            gpOEConfig.Name = "gpOEConfig";
            gpOEConfig.Size = new System.Drawing.Size(121, 132);
            gpOEConfig.TabIndex = 9;
            gpOEConfig.TabStop = false;
            gpOEConfig.Text = "OE调节";
            // 
            // cbOEConfig5060Hz
            // 
            cbOEConfig5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOEConfig5060Hz.FormattingEnabled = true;
            cbOEConfig5060Hz.Location = new System.Drawing.Point(6, 20);
            cbOEConfig5060Hz.Name = "cbOEConfig5060Hz";
            cbOEConfig5060Hz.Size = new System.Drawing.Size(113, 20);
            cbOEConfig5060Hz.TabIndex = 11;
            // 
            // btnReadOE
            // 
            btnReadOE.Location = new System.Drawing.Point(15, 86);
            btnReadOE.Name = "btnReadOE";
            btnReadOE.Size = new System.Drawing.Size(94, 27);
            btnReadOE.TabIndex = 4;
            btnReadOE.Text = "读取OE";
            btnReadOE.UseVisualStyleBackColor = true;
            btnReadOE.Click += btnReadOE_Click;
            // 
            // btnWriteOE
            // 
            btnWriteOE.Location = new System.Drawing.Point(14, 51);
            btnWriteOE.Name = "btnWriteOE";
            btnWriteOE.Size = new System.Drawing.Size(94, 27);
            btnWriteOE.TabIndex = 3;
            btnWriteOE.Text = "写入OE";
            btnWriteOE.UseVisualStyleBackColor = true;
            btnWriteOE.Click += btnWriteOE_Click;
            // 
            // gpWriteModuleFPGA
            // 
            gpWriteModuleFPGA.Controls.Add(btnUploadModuleFPGA);
            gpWriteModuleFPGA.Controls.Add(btnOpenModuleFPGAfile);
            gpWriteModuleFPGA.Controls.Add(tbModuleFPGA);
            gpWriteModuleFPGA.Location = new System.Drawing.Point(3, 146);
            gpWriteModuleFPGA.Name = "gpWriteModuleFPGA";
            gpWriteModuleFPGA.Size = new System.Drawing.Size(354, 63);
            gpWriteModuleFPGA.TabIndex = 8;
            gpWriteModuleFPGA.TabStop = false;
            gpWriteModuleFPGA.Text = "模块FPGA上传";
            // 
            // btnUploadModuleFPGA
            // 
            btnUploadModuleFPGA.Location = new System.Drawing.Point(291, 29);
            btnUploadModuleFPGA.Name = "btnUploadModuleFPGA";
            btnUploadModuleFPGA.Size = new System.Drawing.Size(57, 23);
            btnUploadModuleFPGA.TabIndex = 2;
            btnUploadModuleFPGA.Text = "上传";
            btnUploadModuleFPGA.UseVisualStyleBackColor = true;
            btnUploadModuleFPGA.Click += btnUploadModuleFPGA_Click;
            // 
            // btnOpenModuleFPGAfile
            // 
            btnOpenModuleFPGAfile.Location = new System.Drawing.Point(244, 29);
            btnOpenModuleFPGAfile.Name = "btnOpenModuleFPGAfile";
            btnOpenModuleFPGAfile.Size = new System.Drawing.Size(37, 23);
            btnOpenModuleFPGAfile.TabIndex = 1;
            btnOpenModuleFPGAfile.Text = "...";
            btnOpenModuleFPGAfile.UseVisualStyleBackColor = true;
            btnOpenModuleFPGAfile.Click += btnOpenModuleFPGAfile_Click;
            // 
            // tbModuleFPGA
            // 
            tbModuleFPGA.Location = new System.Drawing.Point(6, 31);
            tbModuleFPGA.Name = "tbModuleFPGA";
            tbModuleFPGA.Size = new System.Drawing.Size(232, 21);
            tbModuleFPGA.TabIndex = 0;
            // 
            // gpCalibrationDataProcess
            // 
            gpCalibrationDataProcess.Controls.Add(btnDatFileFindSerialNum);
            gpCalibrationDataProcess.Controls.Add(btnZdatConvert);
            gpCalibrationDataProcess.Controls.Add(button1);
            gpCalibrationDataProcess.Controls.Add(btnSdat2dat);
            gpCalibrationDataProcess.Controls.Add(btnDat2Sdat);
            gpCalibrationDataProcess.Controls.Add(btnReadAllModules);
            gpCalibrationDataProcess.Controls.Add(btnWriteModuleFiles);
            gpCalibrationDataProcess.Controls.Add(btnWriteCabinetFileToAllModules);
            gpCalibrationDataProcess.Controls.Add(btnWriteOneModule);
            gpCalibrationDataProcess.Controls.Add(btnReadOneModule);
            gpCalibrationDataProcess.Controls.Add(btnModulesToMainboard);
            gpCalibrationDataProcess.Controls.Add(btnSplit);
            gpCalibrationDataProcess.Controls.Add(btnMerge);
            gpCalibrationDataProcess.Location = new System.Drawing.Point(358, 146);
            gpCalibrationDataProcess.Name = "gpCalibrationDataProcess";
            gpCalibrationDataProcess.Size = new System.Drawing.Size(472, 96);
            gpCalibrationDataProcess.TabIndex = 7;
            gpCalibrationDataProcess.TabStop = false;
            gpCalibrationDataProcess.Text = "校正数据处理";
            // 
            // btnDatFileFindSerialNum
            // 
            btnDatFileFindSerialNum.Location = new System.Drawing.Point(382, 16);
            btnDatFileFindSerialNum.Name = "btnDatFileFindSerialNum";
            btnDatFileFindSerialNum.Size = new System.Drawing.Size(79, 35);
            btnDatFileFindSerialNum.TabIndex = 16;
            btnDatFileFindSerialNum.Text = "文件反查时间码";
            btnDatFileFindSerialNum.UseVisualStyleBackColor = true;
            btnDatFileFindSerialNum.Click += btnDatFileFindSerialNum_Click;
            // 
            // btnZdatConvert
            // 
            btnZdatConvert.Location = new System.Drawing.Point(381, 57);
            btnZdatConvert.Name = "btnZdatConvert";
            btnZdatConvert.Size = new System.Drawing.Size(80, 36);
            btnZdatConvert.TabIndex = 15;
            btnZdatConvert.Text = "zdat<->dat";
            btnZdatConvert.UseVisualStyleBackColor = true;
            btnZdatConvert.Click += btnZdatConvert_Click;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(398, 95);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(85, 31);
            button1.TabIndex = 14;
            button1.Text = "应用系数文件";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // btnSdat2dat
            // 
            btnSdat2dat.Location = new System.Drawing.Point(399, 97);
            btnSdat2dat.Name = "btnSdat2dat";
            btnSdat2dat.Size = new System.Drawing.Size(80, 43);
            btnSdat2dat.TabIndex = 13;
            btnSdat2dat.Text = "sdat->dat";
            btnSdat2dat.UseVisualStyleBackColor = true;
            btnSdat2dat.Click += btnSdat2dat_Click;
            // 
            // btnDat2Sdat
            // 
            btnDat2Sdat.Location = new System.Drawing.Point(314, 97);
            btnDat2Sdat.Name = "btnDat2Sdat";
            btnDat2Sdat.Size = new System.Drawing.Size(80, 43);
            btnDat2Sdat.TabIndex = 12;
            btnDat2Sdat.Text = "dat->sdat";
            btnDat2Sdat.UseVisualStyleBackColor = true;
            btnDat2Sdat.Click += btnDat2Sdat_Click;
            // 
            // btnReadAllModules
            // 
            btnReadAllModules.Location = new System.Drawing.Point(257, 58);
            btnReadAllModules.Name = "btnReadAllModules";
            btnReadAllModules.Size = new System.Drawing.Size(113, 36);
            btnReadAllModules.TabIndex = 11;
            btnReadAllModules.Text = "读取所有模块校正数据";
            btnReadAllModules.UseVisualStyleBackColor = true;
            btnReadAllModules.Click += btnReadAllModules_Click;
            // 
            // btnWriteModuleFiles
            // 
            btnWriteModuleFiles.Location = new System.Drawing.Point(257, 16);
            btnWriteModuleFiles.Name = "btnWriteModuleFiles";
            btnWriteModuleFiles.Size = new System.Drawing.Size(113, 36);
            btnWriteModuleFiles.TabIndex = 10;
            btnWriteModuleFiles.Text = "写入多个模块文件";
            btnWriteModuleFiles.UseVisualStyleBackColor = true;
            btnWriteModuleFiles.Click += btnWriteModuleFiles_Click;
            // 
            // btnWriteCabinetFileToAllModules
            // 
            btnWriteCabinetFileToAllModules.Location = new System.Drawing.Point(8, 97);
            btnWriteCabinetFileToAllModules.Name = "btnWriteCabinetFileToAllModules";
            btnWriteCabinetFileToAllModules.Size = new System.Drawing.Size(113, 43);
            btnWriteCabinetFileToAllModules.TabIndex = 9;
            btnWriteCabinetFileToAllModules.Text = "箱体校正文件写入所有模块";
            btnWriteCabinetFileToAllModules.UseVisualStyleBackColor = true;
            btnWriteCabinetFileToAllModules.Click += btnWriteCabinetFileToAllModules_Click;
            // 
            // btnWriteOneModule
            // 
            btnWriteOneModule.Location = new System.Drawing.Point(8, 58);
            btnWriteOneModule.Name = "btnWriteOneModule";
            btnWriteOneModule.Size = new System.Drawing.Size(113, 36);
            btnWriteOneModule.TabIndex = 8;
            btnWriteOneModule.Text = "写入单个模块";
            btnWriteOneModule.UseVisualStyleBackColor = true;
            btnWriteOneModule.Click += btnWriteOneModule_Click;
            // 
            // btnReadOneModule
            // 
            btnReadOneModule.Location = new System.Drawing.Point(132, 57);
            btnReadOneModule.Name = "btnReadOneModule";
            btnReadOneModule.Size = new System.Drawing.Size(113, 36);
            btnReadOneModule.TabIndex = 7;
            btnReadOneModule.Text = "读取单个模块";
            btnReadOneModule.UseVisualStyleBackColor = true;
            btnReadOneModule.Click += btnReadOneModule_Click;
            // 
            // btnModulesToMainboard
            // 
            btnModulesToMainboard.Location = new System.Drawing.Point(132, 97);
            btnModulesToMainboard.Name = "btnModulesToMainboard";
            btnModulesToMainboard.Size = new System.Drawing.Size(176, 43);
            btnModulesToMainboard.TabIndex = 5;
            btnModulesToMainboard.Text = "读取所有模块到主板";
            btnModulesToMainboard.UseVisualStyleBackColor = true;
            btnModulesToMainboard.Click += btnModulesToMainboard_Click;
            // 
            // btnSplit
            // 
            btnSplit.Location = new System.Drawing.Point(70, 16);
            btnSplit.Name = "btnSplit";
            btnSplit.Size = new System.Drawing.Size(49, 32);
            btnSplit.TabIndex = 3;
            btnSplit.Text = "拆分";
            btnSplit.UseVisualStyleBackColor = true;
            btnSplit.Click += btnSplit_Click;
            // 
            // btnMerge
            // 
            btnMerge.Location = new System.Drawing.Point(8, 16);
            btnMerge.Name = "btnMerge";
            btnMerge.Size = new System.Drawing.Size(49, 32);
            btnMerge.TabIndex = 2;
            btnMerge.Text = "合并";
            btnMerge.UseVisualStyleBackColor = true;
            btnMerge.Click += btnMerge_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnWriteAllModuleSN);
            groupBox1.Controls.Add(btnWriteOneModuleSN);
            groupBox1.Controls.Add(btnReadAllModuleSN);
            groupBox1.Controls.Add(btnReadOneModuleSN);
            groupBox1.Location = new System.Drawing.Point(360, 66);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(385, 74);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "序列号";
            // 
            // btnWriteAllModuleSN
            // 
            btnWriteAllModuleSN.Location = new System.Drawing.Point(293, 26);
            btnWriteAllModuleSN.Name = "btnWriteAllModuleSN";
            btnWriteAllModuleSN.Size = new System.Drawing.Size(85, 32);
            btnWriteAllModuleSN.TabIndex = 6;
            btnWriteAllModuleSN.Text = "写入多个模块序列号";
            btnWriteAllModuleSN.UseVisualStyleBackColor = true;
            btnWriteAllModuleSN.Click += btnWriteAllModuleSN_Click;
            // 
            // btnWriteOneModuleSN
            // 
            btnWriteOneModuleSN.Location = new System.Drawing.Point(199, 26);
            btnWriteOneModuleSN.Name = "btnWriteOneModuleSN";
            btnWriteOneModuleSN.Size = new System.Drawing.Size(85, 32);
            btnWriteOneModuleSN.TabIndex = 5;
            btnWriteOneModuleSN.Text = "写入单个模块序列号";
            btnWriteOneModuleSN.UseVisualStyleBackColor = true;
            btnWriteOneModuleSN.Click += btnWriteOneModuleSN_Click;
            // 
            // btnReadAllModuleSN
            // 
            btnReadAllModuleSN.Location = new System.Drawing.Point(99, 26);
            btnReadAllModuleSN.Name = "btnReadAllModuleSN";
            btnReadAllModuleSN.Size = new System.Drawing.Size(85, 32);
            btnReadAllModuleSN.TabIndex = 4;
            btnReadAllModuleSN.Text = "读取所有模块序列号";
            btnReadAllModuleSN.UseVisualStyleBackColor = true;
            btnReadAllModuleSN.Click += btnReadAllModuleSN_Click;
            // 
            // btnReadOneModuleSN
            // 
            btnReadOneModuleSN.Location = new System.Drawing.Point(6, 26);
            btnReadOneModuleSN.Name = "btnReadOneModuleSN";
            btnReadOneModuleSN.Size = new System.Drawing.Size(85, 32);
            btnReadOneModuleSN.TabIndex = 3;
            btnReadOneModuleSN.Text = "读取单个模块序列号";
            btnReadOneModuleSN.UseVisualStyleBackColor = true;
            btnReadOneModuleSN.Click += btnReadOneModuleSN_Click;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1150, 680);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmMain";
            Text = "Form1";
            UnitTypeChanged += frmMain_UnitTypeChanged;
            IsShowDataPackageChanged += frmMain_IsShowDataPackageChanged;
            Load += frmMain_Load;
            Shown += frmMain_Shown;
            gbWriteMBFPGA.ResumeLayout(false);
            gbWriteMBFPGA.PerformLayout();
            gpWriteMCU.ResumeLayout(false);
            gpWriteMCU.PerformLayout();
            gpWriteCalibrationData.ResumeLayout(false);
            gpWriteCalibrationData.PerformLayout();
            gpReadCalibrationData.ResumeLayout(false);
            gpReadCalibrationData.PerformLayout();
            gpCalibrationOnOff.ResumeLayout(false);
            panel1.ResumeLayout(false);
            gpSwitchFPGA8bit10bit.ResumeLayout(false);
            gpSwithRefreshRate.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            gPReloadMY9553WidthControl.ResumeLayout(false);
            gpResetContrastAndBlackLevel.ResumeLayout(false);
            gpBlackLevel.ResumeLayout(false);
            gpBlackLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_BlackLevel).EndInit();
            gpContrast.ResumeLayout(false);
            gpContrast.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_Contrast).EndInit();
            gpColorRegion.ResumeLayout(false);
            gpSetColorTemp.ResumeLayout(false);
            gpMY9553.ResumeLayout(false);
            gpMY9553.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCriticalPoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B3).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_B1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G3).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_G1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R3).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmark_R1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_B).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_G).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPockmarkCP_R).EndInit();
            gp3D.ResumeLayout(false);
            gp3D.PerformLayout();
            gpReadParameters.ResumeLayout(false);
            gpSetChargeTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)inputChargeTime).EndInit();
            gpZeroLineData.ResumeLayout(false);
            gpZeroLineData.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)inputRegValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)inputRegAddr).EndInit();
            gpCurrentGain.ResumeLayout(false);
            gpCurrentGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainGreen).EndInit();
            ((System.ComponentModel.ISupportInitialize)inputCurrentGainRed).EndInit();
            gpOEConfig.ResumeLayout(false);
            gpWriteModuleFPGA.ResumeLayout(false);
            gpWriteModuleFPGA.PerformLayout();
            gpCalibrationDataProcess.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
