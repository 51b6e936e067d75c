/*
 * Builds the plugin form's layout and holds the state its long-running device commands share.
 * InitializeComponent creates every control, nests them in group boxes inside panel1 (docked to
 * fill the 1260×780 borderless form), and wires each button's Click plus the form's Load, Shown,
 * UnitTypeChanged and IsShowDataPackageChanged events to handlers in the other partial files. The
 * worker thread functions reset m_bCommandRunning and their own stop flag as their final step, so
 * the UI reopens only after a run has finished. Dispose releases the designer components before
 * the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorreDor;

namespace LorneVan
{
    public partial class frmMain : PluginLib.BaseFormV2
    {
        /// <summary>
        /// Designer-built layout; several groups start hidden, and NumericUpDown maxima cap
        /// register ranges.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbWriteMBFPGA = new System.Windows.Forms.GroupBox();
            this.btnReloadFPGA = new System.Windows.Forms.Button();
            this.btnUploadMBFPGA = new System.Windows.Forms.Button();
            this.btnBrowseMBFPGA = new System.Windows.Forms.Button();
            this.tbWriteMBFPGA = new System.Windows.Forms.TextBox();
            this.gpWriteMCU = new System.Windows.Forms.GroupBox();
            this.btnUploadMCU = new System.Windows.Forms.Button();
            this.btnBrowseMCU = new System.Windows.Forms.Button();
            this.tbWriteMCUFile = new System.Windows.Forms.TextBox();
            this.gpWriteCalibrationData = new System.Windows.Forms.GroupBox();
            this.btnWriteCalibrationData = new System.Windows.Forms.Button();
            this.btnBrowseCalibrationFile_Write = new System.Windows.Forms.Button();
            this.tbCalibrationData_Write = new System.Windows.Forms.TextBox();
            this.gpReadCalibrationData = new System.Windows.Forms.GroupBox();
            this.btnReadCalibrationData = new System.Windows.Forms.Button();
            this.btnBrowseCalibrationFile_Read = new System.Windows.Forms.Button();
            this.tbCalibrationData_Read = new System.Windows.Forms.TextBox();
            this.gpCalibrationOnOff = new System.Windows.Forms.GroupBox();
            this.btnCalibrationOff = new System.Windows.Forms.Button();
            this.btnCalibrationOn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpSwitchFPGA8bit10bit = new System.Windows.Forms.GroupBox();
            this.cbSwitchFPGA8bit10bit = new System.Windows.Forms.ComboBox();
            this.btnSwitchFPGA8bit10bit = new System.Windows.Forms.Button();
            this.gpColorRegion = new System.Windows.Forms.GroupBox();
            this.btnColorRegion = new System.Windows.Forms.Button();
            this.gpSetColorTemp = new System.Windows.Forms.GroupBox();
            this.btnColorTempConfig = new System.Windows.Forms.Button();
            this.btnSetColorTemp = new System.Windows.Forms.Button();
            this.cbColorTemp = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnPockmarkReadBack = new System.Windows.Forms.Button();
            this.btn_pockmark3 = new System.Windows.Forms.Button();
            this.numPockmarkCriticalPoint = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_pockmark2 = new System.Windows.Forms.Button();
            this.numPockmark_B3 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_B2 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_B1 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_G3 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_G2 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_G1 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_R3 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_R2 = new System.Windows.Forms.NumericUpDown();
            this.numPockmark_R1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numPockmarkCP_B = new System.Windows.Forms.NumericUpDown();
            this.numPockmarkCP_G = new System.Windows.Forms.NumericUpDown();
            this.numPockmarkCP_R = new System.Windows.Forms.NumericUpDown();
            this.btn_pockmark1 = new System.Windows.Forms.Button();
            this.gp3D = new System.Windows.Forms.GroupBox();
            this.cb3DSync2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSelect2D3D = new System.Windows.Forms.ComboBox();
            this.btn3DSync2 = new System.Windows.Forms.Button();
            this.btnSelect2D3D = new System.Windows.Forms.Button();
            this.gpReadParameters = new System.Windows.Forms.GroupBox();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.gpMY9552RegisterSetting = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbMY9552RegisterSetting_R4 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_G4 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_B4 = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbMY9552RegisterSetting_R3 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_G3 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_B3 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbMY9552RegisterSetting_R2 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_G2 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_B2 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbMY9552RegisterSetting_R1 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_G1 = new System.Windows.Forms.ComboBox();
            this.cbMY9552RegisterSetting_B1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbMY9552RegisterSetting_5060hz = new System.Windows.Forms.ComboBox();
            this.btnMY9552RegisterSetting = new System.Windows.Forms.Button();
            this.gpSetChargeTime = new System.Windows.Forms.GroupBox();
            this.inputChargeTime = new System.Windows.Forms.NumericUpDown();
            this.cbChargeTime = new System.Windows.Forms.ComboBox();
            this.btnSetChargeTime = new System.Windows.Forms.Button();
            this.gpZeroLineData = new System.Windows.Forms.GroupBox();
            this.lbZeroLineData_graylevel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbZeroDataLine_B = new System.Windows.Forms.ComboBox();
            this.cbZeroDataLine_G = new System.Windows.Forms.ComboBox();
            this.cbZeroDataLine_R = new System.Windows.Forms.ComboBox();
            this.cbZeroDataLine_grayLevel = new System.Windows.Forms.ComboBox();
            this.cbZeroLineData_DarkLight = new System.Windows.Forms.ComboBox();
            this.cbZeroLineData_5060Hz = new System.Windows.Forms.ComboBox();
            this.btnSetZeroDataLine = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRegisterBatch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.inputRegValue = new System.Windows.Forms.NumericUpDown();
            this.inputRegAddr = new System.Windows.Forms.NumericUpDown();
            this.btnSetRegValue = new System.Windows.Forms.Button();
            this.gpCurrentGain = new System.Windows.Forms.GroupBox();
            this.cbCurrentGain_5060Hz = new System.Windows.Forms.ComboBox();
            this.inputCurrentGainBlue = new System.Windows.Forms.NumericUpDown();
            this.rdCurrentGain_B = new System.Windows.Forms.RadioButton();
            this.inputCurrentGainGreen = new System.Windows.Forms.NumericUpDown();
            this.rdCurrentGain_G = new System.Windows.Forms.RadioButton();
            this.inputCurrentGainRed = new System.Windows.Forms.NumericUpDown();
            this.rdCurrentGain_R = new System.Windows.Forms.RadioButton();
            this.btnSetCurrentGain = new System.Windows.Forms.Button();
            this.gpOEConfig = new System.Windows.Forms.GroupBox();
            this.cbOEConfig5060Hz = new System.Windows.Forms.ComboBox();
            this.btnReadOE = new System.Windows.Forms.Button();
            this.btnWriteOE = new System.Windows.Forms.Button();
            this.gpWriteModuleFPGA = new System.Windows.Forms.GroupBox();
            this.btnUploadModuleFPGA = new System.Windows.Forms.Button();
            this.btnOpenModuleFPGAfile = new System.Windows.Forms.Button();
            this.tbModuleFPGA = new System.Windows.Forms.TextBox();
            this.gpCalibrationDataProcess = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSdat2dat = new System.Windows.Forms.Button();
            this.btnDat2Sdat = new System.Windows.Forms.Button();
            this.btnReadAllModules = new System.Windows.Forms.Button();
            this.btnWriteModuleFiles = new System.Windows.Forms.Button();
            this.btnWriteCabinetFileToAllModules = new System.Windows.Forms.Button();
            this.btnWriteOneModule = new System.Windows.Forms.Button();
            this.btnReadOneModule = new System.Windows.Forms.Button();
            this.btnReplaceModules = new System.Windows.Forms.Button();
            this.btnModulesToMainboard = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnWriteAllModuleSN = new System.Windows.Forms.Button();
            this.btnWriteOneModuleSN = new System.Windows.Forms.Button();
            this.btnReadAllModuleSN = new System.Windows.Forms.Button();
            this.btnReadOneModuleSN = new System.Windows.Forms.Button();
            this.gbWriteMBFPGA.SuspendLayout();
            this.gpWriteMCU.SuspendLayout();
            this.gpWriteCalibrationData.SuspendLayout();
            this.gpReadCalibrationData.SuspendLayout();
            this.gpCalibrationOnOff.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpSwitchFPGA8bit10bit.SuspendLayout();
            this.gpColorRegion.SuspendLayout();
            this.gpSetColorTemp.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCriticalPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_R)).BeginInit();
            this.gp3D.SuspendLayout();
            this.gpReadParameters.SuspendLayout();
            this.gpMY9552RegisterSetting.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gpSetChargeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputChargeTime)).BeginInit();
            this.gpZeroLineData.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputRegValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRegAddr)).BeginInit();
            this.gpCurrentGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainRed)).BeginInit();
            this.gpOEConfig.SuspendLayout();
            this.gpWriteModuleFPGA.SuspendLayout();
            this.gpCalibrationDataProcess.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWriteMBFPGA
            // 
            this.gbWriteMBFPGA.Controls.Add(this.btnReloadFPGA);
            this.gbWriteMBFPGA.Controls.Add(this.btnUploadMBFPGA);
            this.gbWriteMBFPGA.Controls.Add(this.btnBrowseMBFPGA);
            this.gbWriteMBFPGA.Controls.Add(this.tbWriteMBFPGA);
            this.gbWriteMBFPGA.Location = new System.Drawing.Point(3, 67);
            this.gbWriteMBFPGA.Name = "gbWriteMBFPGA";
            this.gbWriteMBFPGA.Size = new System.Drawing.Size(354, 74);
            this.gbWriteMBFPGA.TabIndex = 1;
            this.gbWriteMBFPGA.TabStop = false;
            this.gbWriteMBFPGA.Text = "主板FPGA上传";
            // 
            // btnReloadFPGA
            // 
            this.btnReloadFPGA.Location = new System.Drawing.Point(244, 48);
            this.btnReloadFPGA.Name = "btnReloadFPGA";
            this.btnReloadFPGA.Size = new System.Drawing.Size(89, 23);
            this.btnReloadFPGA.TabIndex = 3;
            this.btnReloadFPGA.Text = "重新加载FPGA";
            this.btnReloadFPGA.UseVisualStyleBackColor = true;
            this.btnReloadFPGA.Click += new System.EventHandler(this.btnReloadFPGA_Click);
            // 
            // btnUploadMBFPGA
            // 
            this.btnUploadMBFPGA.Location = new System.Drawing.Point(291, 21);
            this.btnUploadMBFPGA.Name = "btnUploadMBFPGA";
            this.btnUploadMBFPGA.Size = new System.Drawing.Size(57, 23);
            this.btnUploadMBFPGA.TabIndex = 2;
            this.btnUploadMBFPGA.Text = "上传";
            this.btnUploadMBFPGA.UseVisualStyleBackColor = true;
            this.btnUploadMBFPGA.Click += new System.EventHandler(this.btnUploadMBFPGA_Click);
            // 
            // btnBrowseMBFPGA
            // 
            this.btnBrowseMBFPGA.Location = new System.Drawing.Point(244, 21);
            this.btnBrowseMBFPGA.Name = "btnBrowseMBFPGA";
            this.btnBrowseMBFPGA.Size = new System.Drawing.Size(37, 23);
            this.btnBrowseMBFPGA.TabIndex = 1;
            this.btnBrowseMBFPGA.Text = "...";
            this.btnBrowseMBFPGA.UseVisualStyleBackColor = true;
            this.btnBrowseMBFPGA.Click += new System.EventHandler(this.btnBrowseMBFPGA_Click);
            // 
            // tbWriteMBFPGA
            // 
            this.tbWriteMBFPGA.Location = new System.Drawing.Point(6, 23);
            this.tbWriteMBFPGA.Name = "tbWriteMBFPGA";
            this.tbWriteMBFPGA.Size = new System.Drawing.Size(232, 21);
            this.tbWriteMBFPGA.TabIndex = 0;
            // 
            // gpWriteMCU
            // 
            this.gpWriteMCU.Controls.Add(this.btnUploadMCU);
            this.gpWriteMCU.Controls.Add(this.btnBrowseMCU);
            this.gpWriteMCU.Controls.Add(this.tbWriteMCUFile);
            this.gpWriteMCU.Location = new System.Drawing.Point(3, 2);
            this.gpWriteMCU.Name = "gpWriteMCU";
            this.gpWriteMCU.Size = new System.Drawing.Size(354, 63);
            this.gpWriteMCU.TabIndex = 2;
            this.gpWriteMCU.TabStop = false;
            this.gpWriteMCU.Text = "主板MCU上传";
            // 
            // btnUploadMCU
            // 
            this.btnUploadMCU.Location = new System.Drawing.Point(291, 29);
            this.btnUploadMCU.Name = "btnUploadMCU";
            this.btnUploadMCU.Size = new System.Drawing.Size(57, 23);
            this.btnUploadMCU.TabIndex = 2;
            this.btnUploadMCU.Text = "上传";
            this.btnUploadMCU.UseVisualStyleBackColor = true;
            this.btnUploadMCU.Click += new System.EventHandler(this.btnUploadMCU_Click);
            // 
            // btnBrowseMCU
            // 
            this.btnBrowseMCU.Location = new System.Drawing.Point(244, 29);
            this.btnBrowseMCU.Name = "btnBrowseMCU";
            this.btnBrowseMCU.Size = new System.Drawing.Size(37, 23);
            this.btnBrowseMCU.TabIndex = 1;
            this.btnBrowseMCU.Text = "...";
            this.btnBrowseMCU.UseVisualStyleBackColor = true;
            this.btnBrowseMCU.Click += new System.EventHandler(this.btnBrowseMCU_Click);
            // 
            // tbWriteMCUFile
            // 
            this.tbWriteMCUFile.Location = new System.Drawing.Point(6, 31);
            this.tbWriteMCUFile.Name = "tbWriteMCUFile";
            this.tbWriteMCUFile.Size = new System.Drawing.Size(232, 21);
            this.tbWriteMCUFile.TabIndex = 0;
            // 
            // gpWriteCalibrationData
            // 
            this.gpWriteCalibrationData.Controls.Add(this.btnWriteCalibrationData);
            this.gpWriteCalibrationData.Controls.Add(this.btnBrowseCalibrationFile_Write);
            this.gpWriteCalibrationData.Controls.Add(this.tbCalibrationData_Write);
            this.gpWriteCalibrationData.Location = new System.Drawing.Point(3, 215);
            this.gpWriteCalibrationData.Name = "gpWriteCalibrationData";
            this.gpWriteCalibrationData.Size = new System.Drawing.Size(354, 63);
            this.gpWriteCalibrationData.TabIndex = 3;
            this.gpWriteCalibrationData.TabStop = false;
            this.gpWriteCalibrationData.Text = "写入主板校正数据文件";
            // 
            // btnWriteCalibrationData
            // 
            this.btnWriteCalibrationData.Location = new System.Drawing.Point(291, 29);
            this.btnWriteCalibrationData.Name = "btnWriteCalibrationData";
            this.btnWriteCalibrationData.Size = new System.Drawing.Size(57, 23);
            this.btnWriteCalibrationData.TabIndex = 2;
            this.btnWriteCalibrationData.Text = "写入";
            this.btnWriteCalibrationData.UseVisualStyleBackColor = true;
            this.btnWriteCalibrationData.Click += new System.EventHandler(this.btnWriteCalibrationData_Click);
            // 
            // btnBrowseCalibrationFile_Write
            // 
            this.btnBrowseCalibrationFile_Write.Location = new System.Drawing.Point(244, 29);
            this.btnBrowseCalibrationFile_Write.Name = "btnBrowseCalibrationFile_Write";
            this.btnBrowseCalibrationFile_Write.Size = new System.Drawing.Size(37, 23);
            this.btnBrowseCalibrationFile_Write.TabIndex = 1;
            this.btnBrowseCalibrationFile_Write.Text = "...";
            this.btnBrowseCalibrationFile_Write.UseVisualStyleBackColor = true;
            this.btnBrowseCalibrationFile_Write.Click += new System.EventHandler(this.btnBrowseCalibrationFile_Write_Click);
            // 
            // tbCalibrationData_Write
            // 
            this.tbCalibrationData_Write.Location = new System.Drawing.Point(6, 31);
            this.tbCalibrationData_Write.Name = "tbCalibrationData_Write";
            this.tbCalibrationData_Write.Size = new System.Drawing.Size(232, 21);
            this.tbCalibrationData_Write.TabIndex = 0;
            // 
            // gpReadCalibrationData
            // 
            this.gpReadCalibrationData.Controls.Add(this.btnReadCalibrationData);
            this.gpReadCalibrationData.Controls.Add(this.btnBrowseCalibrationFile_Read);
            this.gpReadCalibrationData.Controls.Add(this.tbCalibrationData_Read);
            this.gpReadCalibrationData.Location = new System.Drawing.Point(3, 284);
            this.gpReadCalibrationData.Name = "gpReadCalibrationData";
            this.gpReadCalibrationData.Size = new System.Drawing.Size(354, 63);
            this.gpReadCalibrationData.TabIndex = 4;
            this.gpReadCalibrationData.TabStop = false;
            this.gpReadCalibrationData.Text = "读取主板校正数据文件";
            // 
            // btnReadCalibrationData
            // 
            this.btnReadCalibrationData.Location = new System.Drawing.Point(291, 29);
            this.btnReadCalibrationData.Name = "btnReadCalibrationData";
            this.btnReadCalibrationData.Size = new System.Drawing.Size(57, 23);
            this.btnReadCalibrationData.TabIndex = 2;
            this.btnReadCalibrationData.Text = "读取";
            this.btnReadCalibrationData.UseVisualStyleBackColor = true;
            this.btnReadCalibrationData.Click += new System.EventHandler(this.btnReadCalibrationData_Click);
            // 
            // btnBrowseCalibrationFile_Read
            // 
            this.btnBrowseCalibrationFile_Read.Location = new System.Drawing.Point(244, 29);
            this.btnBrowseCalibrationFile_Read.Name = "btnBrowseCalibrationFile_Read";
            this.btnBrowseCalibrationFile_Read.Size = new System.Drawing.Size(37, 23);
            this.btnBrowseCalibrationFile_Read.TabIndex = 1;
            this.btnBrowseCalibrationFile_Read.Text = "...";
            this.btnBrowseCalibrationFile_Read.UseVisualStyleBackColor = true;
            this.btnBrowseCalibrationFile_Read.Click += new System.EventHandler(this.btnBrowseCalibrationFile_Read_Click);
            // 
            // tbCalibrationData_Read
            // 
            this.tbCalibrationData_Read.Location = new System.Drawing.Point(6, 31);
            this.tbCalibrationData_Read.Name = "tbCalibrationData_Read";
            this.tbCalibrationData_Read.Size = new System.Drawing.Size(232, 21);
            this.tbCalibrationData_Read.TabIndex = 0;
            // 
            // gpCalibrationOnOff
            // 
            this.gpCalibrationOnOff.Controls.Add(this.btnCalibrationOff);
            this.gpCalibrationOnOff.Controls.Add(this.btnCalibrationOn);
            this.gpCalibrationOnOff.Location = new System.Drawing.Point(360, 2);
            this.gpCalibrationOnOff.Name = "gpCalibrationOnOff";
            this.gpCalibrationOnOff.Size = new System.Drawing.Size(282, 62);
            this.gpCalibrationOnOff.TabIndex = 5;
            this.gpCalibrationOnOff.TabStop = false;
            this.gpCalibrationOnOff.Text = "校正";
            // 
            // btnCalibrationOff
            // 
            this.btnCalibrationOff.Location = new System.Drawing.Point(148, 21);
            this.btnCalibrationOff.Name = "btnCalibrationOff";
            this.btnCalibrationOff.Size = new System.Drawing.Size(120, 27);
            this.btnCalibrationOff.TabIndex = 4;
            this.btnCalibrationOff.Text = "校正关闭";
            this.btnCalibrationOff.UseVisualStyleBackColor = true;
            this.btnCalibrationOff.Click += new System.EventHandler(this.btnCalibrationOff_Click);
            // 
            // btnCalibrationOn
            // 
            this.btnCalibrationOn.Location = new System.Drawing.Point(6, 20);
            this.btnCalibrationOn.Name = "btnCalibrationOn";
            this.btnCalibrationOn.Size = new System.Drawing.Size(120, 27);
            this.btnCalibrationOn.TabIndex = 3;
            this.btnCalibrationOn.Text = "校正打开";
            this.btnCalibrationOn.UseVisualStyleBackColor = true;
            this.btnCalibrationOn.Click += new System.EventHandler(this.btnCalibrationOn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gpSwitchFPGA8bit10bit);
            this.panel1.Controls.Add(this.gpColorRegion);
            this.panel1.Controls.Add(this.gpSetColorTemp);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Controls.Add(this.gp3D);
            this.panel1.Controls.Add(this.gpReadParameters);
            this.panel1.Controls.Add(this.gpMY9552RegisterSetting);
            this.panel1.Controls.Add(this.gpSetChargeTime);
            this.panel1.Controls.Add(this.gpZeroLineData);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.gpCurrentGain);
            this.panel1.Controls.Add(this.gpOEConfig);
            this.panel1.Controls.Add(this.gpWriteModuleFPGA);
            this.panel1.Controls.Add(this.gpCalibrationDataProcess);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.gbWriteMBFPGA);
            this.panel1.Controls.Add(this.gpCalibrationOnOff);
            this.panel1.Controls.Add(this.gpWriteMCU);
            this.panel1.Controls.Add(this.gpReadCalibrationData);
            this.panel1.Controls.Add(this.gpWriteCalibrationData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1260, 780);
            this.panel1.TabIndex = 6;
            // 
            // gpSwitchFPGA8bit10bit
            // 
            this.gpSwitchFPGA8bit10bit.Controls.Add(this.cbSwitchFPGA8bit10bit);
            this.gpSwitchFPGA8bit10bit.Controls.Add(this.btnSwitchFPGA8bit10bit);
            this.gpSwitchFPGA8bit10bit.Location = new System.Drawing.Point(3, 431);
            this.gpSwitchFPGA8bit10bit.Name = "gpSwitchFPGA8bit10bit";
            this.gpSwitchFPGA8bit10bit.Size = new System.Drawing.Size(150, 50);
            this.gpSwitchFPGA8bit10bit.TabIndex = 29;
            this.gpSwitchFPGA8bit10bit.TabStop = false;
            this.gpSwitchFPGA8bit10bit.Text = "主板8bit/10bit切换";
            this.gpSwitchFPGA8bit10bit.Visible = false;
            // 
            // cbSwitchFPGA8bit10bit
            // 
            this.cbSwitchFPGA8bit10bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSwitchFPGA8bit10bit.FormattingEnabled = true;
            this.cbSwitchFPGA8bit10bit.Items.AddRange(new object[] {
            "8bit",
            "10bit"});
            this.cbSwitchFPGA8bit10bit.Location = new System.Drawing.Point(6, 27);
            this.cbSwitchFPGA8bit10bit.Name = "cbSwitchFPGA8bit10bit";
            this.cbSwitchFPGA8bit10bit.Size = new System.Drawing.Size(70, 20);
            this.cbSwitchFPGA8bit10bit.TabIndex = 17;
            // 
            // btnSwitchFPGA8bit10bit
            // 
            this.btnSwitchFPGA8bit10bit.Location = new System.Drawing.Point(97, 24);
            this.btnSwitchFPGA8bit10bit.Name = "btnSwitchFPGA8bit10bit";
            this.btnSwitchFPGA8bit10bit.Size = new System.Drawing.Size(46, 24);
            this.btnSwitchFPGA8bit10bit.TabIndex = 3;
            this.btnSwitchFPGA8bit10bit.Text = "应用";
            this.btnSwitchFPGA8bit10bit.UseVisualStyleBackColor = true;
            this.btnSwitchFPGA8bit10bit.Click += new System.EventHandler(this.btnSwitchFPGA8bit10bit_Click);
            // 
            // gpColorRegion
            // 
            this.gpColorRegion.Controls.Add(this.btnColorRegion);
            this.gpColorRegion.Location = new System.Drawing.Point(385, 431);
            this.gpColorRegion.Name = "gpColorRegion";
            this.gpColorRegion.Size = new System.Drawing.Size(150, 50);
            this.gpColorRegion.TabIndex = 20;
            this.gpColorRegion.TabStop = false;
            this.gpColorRegion.Text = "色域调节";
            // 
            // btnColorRegion
            // 
            this.btnColorRegion.Location = new System.Drawing.Point(10, 17);
            this.btnColorRegion.Name = "btnColorRegion";
            this.btnColorRegion.Size = new System.Drawing.Size(121, 27);
            this.btnColorRegion.TabIndex = 3;
            this.btnColorRegion.Text = "调节";
            this.btnColorRegion.UseVisualStyleBackColor = true;
            this.btnColorRegion.Click += new System.EventHandler(this.btnColorRegion_Click);
            // 
            // gpSetColorTemp
            // 
            this.gpSetColorTemp.Controls.Add(this.btnColorTempConfig);
            this.gpSetColorTemp.Controls.Add(this.btnSetColorTemp);
            this.gpSetColorTemp.Controls.Add(this.cbColorTemp);
            this.gpSetColorTemp.Location = new System.Drawing.Point(162, 431);
            this.gpSetColorTemp.Name = "gpSetColorTemp";
            this.gpSetColorTemp.Size = new System.Drawing.Size(216, 50);
            this.gpSetColorTemp.TabIndex = 19;
            this.gpSetColorTemp.TabStop = false;
            this.gpSetColorTemp.Text = "色温调节";
            // 
            // btnColorTempConfig
            // 
            this.btnColorTempConfig.Location = new System.Drawing.Point(144, 18);
            this.btnColorTempConfig.Name = "btnColorTempConfig";
            this.btnColorTempConfig.Size = new System.Drawing.Size(66, 23);
            this.btnColorTempConfig.TabIndex = 14;
            this.btnColorTempConfig.Text = "配置";
            this.btnColorTempConfig.UseVisualStyleBackColor = true;
            this.btnColorTempConfig.Click += new System.EventHandler(this.btnColorTempConfig_Click);
            // 
            // btnSetColorTemp
            // 
            this.btnSetColorTemp.Location = new System.Drawing.Point(76, 18);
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
            this.cbColorTemp.Location = new System.Drawing.Point(9, 20);
            this.cbColorTemp.Name = "cbColorTemp";
            this.cbColorTemp.Size = new System.Drawing.Size(62, 20);
            this.cbColorTemp.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnPockmarkReadBack);
            this.groupBox7.Controls.Add(this.btn_pockmark3);
            this.groupBox7.Controls.Add(this.numPockmarkCriticalPoint);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.btn_pockmark2);
            this.groupBox7.Controls.Add(this.numPockmark_B3);
            this.groupBox7.Controls.Add(this.numPockmark_B2);
            this.groupBox7.Controls.Add(this.numPockmark_B1);
            this.groupBox7.Controls.Add(this.numPockmark_G3);
            this.groupBox7.Controls.Add(this.numPockmark_G2);
            this.groupBox7.Controls.Add(this.numPockmark_G1);
            this.groupBox7.Controls.Add(this.numPockmark_R3);
            this.groupBox7.Controls.Add(this.numPockmark_R2);
            this.groupBox7.Controls.Add(this.numPockmark_R1);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.numPockmarkCP_B);
            this.groupBox7.Controls.Add(this.numPockmarkCP_G);
            this.groupBox7.Controls.Add(this.numPockmarkCP_R);
            this.groupBox7.Controls.Add(this.btn_pockmark1);
            this.groupBox7.Location = new System.Drawing.Point(854, 155);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(239, 221);
            this.groupBox7.TabIndex = 17;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "低灰麻点消除设置";
            this.groupBox7.Visible = false;
            // 
            // btnPockmarkReadBack
            // 
            this.btnPockmarkReadBack.Location = new System.Drawing.Point(146, 191);
            this.btnPockmarkReadBack.Name = "btnPockmarkReadBack";
            this.btnPockmarkReadBack.Size = new System.Drawing.Size(87, 27);
            this.btnPockmarkReadBack.TabIndex = 37;
            this.btnPockmarkReadBack.Text = "回读参数";
            this.btnPockmarkReadBack.UseVisualStyleBackColor = true;
            this.btnPockmarkReadBack.Click += new System.EventHandler(this.btnPockmarkReadBack_Click);
            // 
            // btn_pockmark3
            // 
            this.btn_pockmark3.Location = new System.Drawing.Point(82, 192);
            this.btn_pockmark3.Name = "btn_pockmark3";
            this.btn_pockmark3.Size = new System.Drawing.Size(54, 27);
            this.btn_pockmark3.TabIndex = 36;
            this.btn_pockmark3.Text = "应用";
            this.btn_pockmark3.UseVisualStyleBackColor = true;
            this.btn_pockmark3.Click += new System.EventHandler(this.btn_pockmark3_Click);
            // 
            // numPockmarkCriticalPoint
            // 
            this.numPockmarkCriticalPoint.Location = new System.Drawing.Point(10, 195);
            this.numPockmarkCriticalPoint.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmarkCriticalPoint.Name = "numPockmarkCriticalPoint";
            this.numPockmarkCriticalPoint.Size = new System.Drawing.Size(52, 21);
            this.numPockmarkCriticalPoint.TabIndex = 35;
            this.numPockmarkCriticalPoint.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 178);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 34;
            this.label15.Text = "低灰麻点临界值";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(137, 12);
            this.label14.TabIndex = 33;
            this.label14.Text = "低灰麻点校正数据平均值";
            // 
            // btn_pockmark2
            // 
            this.btn_pockmark2.Location = new System.Drawing.Point(182, 121);
            this.btn_pockmark2.Name = "btn_pockmark2";
            this.btn_pockmark2.Size = new System.Drawing.Size(54, 27);
            this.btn_pockmark2.TabIndex = 32;
            this.btn_pockmark2.Text = "应用";
            this.btn_pockmark2.UseVisualStyleBackColor = true;
            this.btn_pockmark2.Click += new System.EventHandler(this.btn_pockmark2_Click);
            // 
            // numPockmark_B3
            // 
            this.numPockmark_B3.Location = new System.Drawing.Point(124, 154);
            this.numPockmark_B3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_B3.Name = "numPockmark_B3";
            this.numPockmark_B3.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_B3.TabIndex = 31;
            this.numPockmark_B3.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numPockmark_B2
            // 
            this.numPockmark_B2.Location = new System.Drawing.Point(66, 154);
            this.numPockmark_B2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_B2.Name = "numPockmark_B2";
            this.numPockmark_B2.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_B2.TabIndex = 30;
            // 
            // numPockmark_B1
            // 
            this.numPockmark_B1.Location = new System.Drawing.Point(8, 154);
            this.numPockmark_B1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_B1.Name = "numPockmark_B1";
            this.numPockmark_B1.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_B1.TabIndex = 29;
            // 
            // numPockmark_G3
            // 
            this.numPockmark_G3.Location = new System.Drawing.Point(124, 127);
            this.numPockmark_G3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_G3.Name = "numPockmark_G3";
            this.numPockmark_G3.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_G3.TabIndex = 28;
            // 
            // numPockmark_G2
            // 
            this.numPockmark_G2.Location = new System.Drawing.Point(66, 127);
            this.numPockmark_G2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_G2.Name = "numPockmark_G2";
            this.numPockmark_G2.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_G2.TabIndex = 27;
            this.numPockmark_G2.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numPockmark_G1
            // 
            this.numPockmark_G1.Location = new System.Drawing.Point(8, 127);
            this.numPockmark_G1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_G1.Name = "numPockmark_G1";
            this.numPockmark_G1.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_G1.TabIndex = 26;
            // 
            // numPockmark_R3
            // 
            this.numPockmark_R3.Location = new System.Drawing.Point(124, 99);
            this.numPockmark_R3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_R3.Name = "numPockmark_R3";
            this.numPockmark_R3.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_R3.TabIndex = 25;
            // 
            // numPockmark_R2
            // 
            this.numPockmark_R2.Location = new System.Drawing.Point(66, 99);
            this.numPockmark_R2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_R2.Name = "numPockmark_R2";
            this.numPockmark_R2.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_R2.TabIndex = 24;
            // 
            // numPockmark_R1
            // 
            this.numPockmark_R1.Location = new System.Drawing.Point(8, 99);
            this.numPockmark_R1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmark_R1.Name = "numPockmark_R1";
            this.numPockmark_R1.Size = new System.Drawing.Size(52, 21);
            this.numPockmark_R1.TabIndex = 23;
            this.numPockmark_R1.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(140, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 22;
            this.label13.Text = "B";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(83, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "G";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "R";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "低灰麻点反向补偿";
            // 
            // numPockmarkCP_B
            // 
            this.numPockmarkCP_B.Location = new System.Drawing.Point(124, 53);
            this.numPockmarkCP_B.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmarkCP_B.Name = "numPockmarkCP_B";
            this.numPockmarkCP_B.Size = new System.Drawing.Size(52, 21);
            this.numPockmarkCP_B.TabIndex = 9;
            this.numPockmarkCP_B.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numPockmarkCP_G
            // 
            this.numPockmarkCP_G.Location = new System.Drawing.Point(66, 53);
            this.numPockmarkCP_G.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmarkCP_G.Name = "numPockmarkCP_G";
            this.numPockmarkCP_G.Size = new System.Drawing.Size(52, 21);
            this.numPockmarkCP_G.TabIndex = 7;
            this.numPockmarkCP_G.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numPockmarkCP_R
            // 
            this.numPockmarkCP_R.Location = new System.Drawing.Point(8, 53);
            this.numPockmarkCP_R.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPockmarkCP_R.Name = "numPockmarkCP_R";
            this.numPockmarkCP_R.Size = new System.Drawing.Size(52, 21);
            this.numPockmarkCP_R.TabIndex = 5;
            this.numPockmarkCP_R.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // btn_pockmark1
            // 
            this.btn_pockmark1.Location = new System.Drawing.Point(182, 49);
            this.btn_pockmark1.Name = "btn_pockmark1";
            this.btn_pockmark1.Size = new System.Drawing.Size(54, 27);
            this.btn_pockmark1.TabIndex = 3;
            this.btn_pockmark1.Text = "应用";
            this.btn_pockmark1.UseVisualStyleBackColor = true;
            this.btn_pockmark1.Click += new System.EventHandler(this.btn_pockmark1_Click);
            // 
            // gp3D
            // 
            this.gp3D.Controls.Add(this.cb3DSync2);
            this.gp3D.Controls.Add(this.label6);
            this.gp3D.Controls.Add(this.cbSelect2D3D);
            this.gp3D.Controls.Add(this.btn3DSync2);
            this.gp3D.Controls.Add(this.btnSelect2D3D);
            this.gp3D.Location = new System.Drawing.Point(740, 296);
            this.gp3D.Name = "gp3D";
            this.gp3D.Size = new System.Drawing.Size(106, 133);
            this.gp3D.TabIndex = 16;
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
            // gpReadParameters
            // 
            this.gpReadParameters.Controls.Add(this.btnReadParameters);
            this.gpReadParameters.Location = new System.Drawing.Point(3, 489);
            this.gpReadParameters.Name = "gpReadParameters";
            this.gpReadParameters.Size = new System.Drawing.Size(150, 57);
            this.gpReadParameters.TabIndex = 15;
            this.gpReadParameters.TabStop = false;
            this.gpReadParameters.Text = "获取参数";
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Location = new System.Drawing.Point(22, 23);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(105, 27);
            this.btnReadParameters.TabIndex = 3;
            this.btnReadParameters.Text = "获取";
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // gpMY9552RegisterSetting
            // 
            this.gpMY9552RegisterSetting.Controls.Add(this.groupBox6);
            this.gpMY9552RegisterSetting.Controls.Add(this.groupBox5);
            this.gpMY9552RegisterSetting.Controls.Add(this.groupBox4);
            this.gpMY9552RegisterSetting.Controls.Add(this.groupBox3);
            this.gpMY9552RegisterSetting.Controls.Add(this.label9);
            this.gpMY9552RegisterSetting.Controls.Add(this.label8);
            this.gpMY9552RegisterSetting.Controls.Add(this.label7);
            this.gpMY9552RegisterSetting.Controls.Add(this.cbMY9552RegisterSetting_5060hz);
            this.gpMY9552RegisterSetting.Controls.Add(this.btnMY9552RegisterSetting);
            this.gpMY9552RegisterSetting.Location = new System.Drawing.Point(748, 8);
            this.gpMY9552RegisterSetting.Name = "gpMY9552RegisterSetting";
            this.gpMY9552RegisterSetting.Size = new System.Drawing.Size(507, 141);
            this.gpMY9552RegisterSetting.TabIndex = 14;
            this.gpMY9552RegisterSetting.TabStop = false;
            this.gpMY9552RegisterSetting.Text = "MY9552寄存器调节";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbMY9552RegisterSetting_R4);
            this.groupBox6.Controls.Add(this.cbMY9552RegisterSetting_G4);
            this.groupBox6.Controls.Add(this.cbMY9552RegisterSetting_B4);
            this.groupBox6.Location = new System.Drawing.Point(345, 17);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(93, 120);
            this.groupBox6.TabIndex = 41;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "鬼影消除电压";
            // 
            // cbMY9552RegisterSetting_R4
            // 
            this.cbMY9552RegisterSetting_R4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_R4.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_R4.Items.AddRange(new object[] {
            "0V",
            "0.6V",
            "0.9V",
            "1.2V",
            "1.5V",
            "1.8V",
            "2.1V",
            "2.4V"});
            this.cbMY9552RegisterSetting_R4.Location = new System.Drawing.Point(20, 35);
            this.cbMY9552RegisterSetting_R4.Name = "cbMY9552RegisterSetting_R4";
            this.cbMY9552RegisterSetting_R4.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_R4.TabIndex = 11;
            // 
            // cbMY9552RegisterSetting_G4
            // 
            this.cbMY9552RegisterSetting_G4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_G4.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_G4.Items.AddRange(new object[] {
            "0V",
            "0.6V",
            "0.9V",
            "1.2V",
            "1.5V",
            "1.8V",
            "2.1V",
            "2.4V"});
            this.cbMY9552RegisterSetting_G4.Location = new System.Drawing.Point(20, 65);
            this.cbMY9552RegisterSetting_G4.Name = "cbMY9552RegisterSetting_G4";
            this.cbMY9552RegisterSetting_G4.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_G4.TabIndex = 27;
            // 
            // cbMY9552RegisterSetting_B4
            // 
            this.cbMY9552RegisterSetting_B4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_B4.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_B4.Items.AddRange(new object[] {
            "0V",
            "0.6V",
            "0.9V",
            "1.2V",
            "1.5V",
            "1.8V",
            "2.1V",
            "2.4V"});
            this.cbMY9552RegisterSetting_B4.Location = new System.Drawing.Point(20, 94);
            this.cbMY9552RegisterSetting_B4.Name = "cbMY9552RegisterSetting_B4";
            this.cbMY9552RegisterSetting_B4.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_B4.TabIndex = 31;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbMY9552RegisterSetting_R3);
            this.groupBox5.Controls.Add(this.cbMY9552RegisterSetting_G3);
            this.groupBox5.Controls.Add(this.cbMY9552RegisterSetting_B3);
            this.groupBox5.Location = new System.Drawing.Point(253, 17);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(93, 120);
            this.groupBox5.TabIndex = 40;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "第一扫补偿";
            // 
            // cbMY9552RegisterSetting_R3
            // 
            this.cbMY9552RegisterSetting_R3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_R3.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_R3.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbMY9552RegisterSetting_R3.Location = new System.Drawing.Point(19, 35);
            this.cbMY9552RegisterSetting_R3.Name = "cbMY9552RegisterSetting_R3";
            this.cbMY9552RegisterSetting_R3.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_R3.TabIndex = 15;
            // 
            // cbMY9552RegisterSetting_G3
            // 
            this.cbMY9552RegisterSetting_G3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_G3.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_G3.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbMY9552RegisterSetting_G3.Location = new System.Drawing.Point(19, 65);
            this.cbMY9552RegisterSetting_G3.Name = "cbMY9552RegisterSetting_G3";
            this.cbMY9552RegisterSetting_G3.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_G3.TabIndex = 30;
            // 
            // cbMY9552RegisterSetting_B3
            // 
            this.cbMY9552RegisterSetting_B3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_B3.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_B3.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbMY9552RegisterSetting_B3.Location = new System.Drawing.Point(19, 94);
            this.cbMY9552RegisterSetting_B3.Name = "cbMY9552RegisterSetting_B3";
            this.cbMY9552RegisterSetting_B3.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_B3.TabIndex = 34;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbMY9552RegisterSetting_R2);
            this.groupBox4.Controls.Add(this.cbMY9552RegisterSetting_G2);
            this.groupBox4.Controls.Add(this.cbMY9552RegisterSetting_B2);
            this.groupBox4.Location = new System.Drawing.Point(161, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(93, 120);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "低灰度补偿";
            // 
            // cbMY9552RegisterSetting_R2
            // 
            this.cbMY9552RegisterSetting_R2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_R2.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_R2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbMY9552RegisterSetting_R2.Location = new System.Drawing.Point(19, 35);
            this.cbMY9552RegisterSetting_R2.Name = "cbMY9552RegisterSetting_R2";
            this.cbMY9552RegisterSetting_R2.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_R2.TabIndex = 14;
            // 
            // cbMY9552RegisterSetting_G2
            // 
            this.cbMY9552RegisterSetting_G2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_G2.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_G2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbMY9552RegisterSetting_G2.Location = new System.Drawing.Point(19, 65);
            this.cbMY9552RegisterSetting_G2.Name = "cbMY9552RegisterSetting_G2";
            this.cbMY9552RegisterSetting_G2.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_G2.TabIndex = 29;
            // 
            // cbMY9552RegisterSetting_B2
            // 
            this.cbMY9552RegisterSetting_B2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_B2.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_B2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbMY9552RegisterSetting_B2.Location = new System.Drawing.Point(19, 94);
            this.cbMY9552RegisterSetting_B2.Name = "cbMY9552RegisterSetting_B2";
            this.cbMY9552RegisterSetting_B2.Size = new System.Drawing.Size(56, 20);
            this.cbMY9552RegisterSetting_B2.TabIndex = 33;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbMY9552RegisterSetting_R1);
            this.groupBox3.Controls.Add(this.cbMY9552RegisterSetting_G1);
            this.groupBox3.Controls.Add(this.cbMY9552RegisterSetting_B1);
            this.groupBox3.Location = new System.Drawing.Point(47, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(115, 120);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "大小电流选择";
            // 
            // cbMY9552RegisterSetting_R1
            // 
            this.cbMY9552RegisterSetting_R1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_R1.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_R1.Items.AddRange(new object[] {
            "大电流",
            "小电流"});
            this.cbMY9552RegisterSetting_R1.Location = new System.Drawing.Point(6, 35);
            this.cbMY9552RegisterSetting_R1.Name = "cbMY9552RegisterSetting_R1";
            this.cbMY9552RegisterSetting_R1.Size = new System.Drawing.Size(103, 20);
            this.cbMY9552RegisterSetting_R1.TabIndex = 13;
            // 
            // cbMY9552RegisterSetting_G1
            // 
            this.cbMY9552RegisterSetting_G1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_G1.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_G1.Items.AddRange(new object[] {
            "大电流",
            "小电流"});
            this.cbMY9552RegisterSetting_G1.Location = new System.Drawing.Point(6, 65);
            this.cbMY9552RegisterSetting_G1.Name = "cbMY9552RegisterSetting_G1";
            this.cbMY9552RegisterSetting_G1.Size = new System.Drawing.Size(103, 20);
            this.cbMY9552RegisterSetting_G1.TabIndex = 28;
            // 
            // cbMY9552RegisterSetting_B1
            // 
            this.cbMY9552RegisterSetting_B1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_B1.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_B1.Items.AddRange(new object[] {
            "大电流",
            "小电流"});
            this.cbMY9552RegisterSetting_B1.Location = new System.Drawing.Point(6, 94);
            this.cbMY9552RegisterSetting_B1.Name = "cbMY9552RegisterSetting_B1";
            this.cbMY9552RegisterSetting_B1.Size = new System.Drawing.Size(103, 20);
            this.cbMY9552RegisterSetting_B1.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 37;
            this.label9.Text = "蓝";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 36;
            this.label8.Text = "绿";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "红";
            // 
            // cbMY9552RegisterSetting_5060hz
            // 
            this.cbMY9552RegisterSetting_5060hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMY9552RegisterSetting_5060hz.FormattingEnabled = true;
            this.cbMY9552RegisterSetting_5060hz.Items.AddRange(new object[] {
            "60Hz",
            "50Hz"});
            this.cbMY9552RegisterSetting_5060hz.Location = new System.Drawing.Point(439, 25);
            this.cbMY9552RegisterSetting_5060hz.Name = "cbMY9552RegisterSetting_5060hz";
            this.cbMY9552RegisterSetting_5060hz.Size = new System.Drawing.Size(51, 20);
            this.cbMY9552RegisterSetting_5060hz.TabIndex = 23;
            // 
            // btnMY9552RegisterSetting
            // 
            this.btnMY9552RegisterSetting.Location = new System.Drawing.Point(439, 108);
            this.btnMY9552RegisterSetting.Name = "btnMY9552RegisterSetting";
            this.btnMY9552RegisterSetting.Size = new System.Drawing.Size(54, 27);
            this.btnMY9552RegisterSetting.TabIndex = 3;
            this.btnMY9552RegisterSetting.Text = "应用";
            this.btnMY9552RegisterSetting.UseVisualStyleBackColor = true;
            this.btnMY9552RegisterSetting.Click += new System.EventHandler(this.btnMY9552RegisterSetting_Click);
            // 
            // gpSetChargeTime
            // 
            this.gpSetChargeTime.Controls.Add(this.inputChargeTime);
            this.gpSetChargeTime.Controls.Add(this.cbChargeTime);
            this.gpSetChargeTime.Controls.Add(this.btnSetChargeTime);
            this.gpSetChargeTime.Location = new System.Drawing.Point(545, 431);
            this.gpSetChargeTime.Name = "gpSetChargeTime";
            this.gpSetChargeTime.Size = new System.Drawing.Size(217, 50);
            this.gpSetChargeTime.TabIndex = 13;
            this.gpSetChargeTime.TabStop = false;
            this.gpSetChargeTime.Text = "设置充电时间";
            // 
            // inputChargeTime
            // 
            this.inputChargeTime.Location = new System.Drawing.Point(90, 19);
            this.inputChargeTime.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.inputChargeTime.Name = "inputChargeTime";
            this.inputChargeTime.Size = new System.Drawing.Size(52, 21);
            this.inputChargeTime.TabIndex = 11;
            // 
            // cbChargeTime
            // 
            this.cbChargeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChargeTime.FormattingEnabled = true;
            this.cbChargeTime.Items.AddRange(new object[] {
            "60Hz",
            "50Hz"});
            this.cbChargeTime.Location = new System.Drawing.Point(3, 20);
            this.cbChargeTime.Name = "cbChargeTime";
            this.cbChargeTime.Size = new System.Drawing.Size(70, 20);
            this.cbChargeTime.TabIndex = 10;
            // 
            // btnSetChargeTime
            // 
            this.btnSetChargeTime.Location = new System.Drawing.Point(154, 16);
            this.btnSetChargeTime.Name = "btnSetChargeTime";
            this.btnSetChargeTime.Size = new System.Drawing.Size(54, 27);
            this.btnSetChargeTime.TabIndex = 3;
            this.btnSetChargeTime.Text = "应用";
            this.btnSetChargeTime.UseVisualStyleBackColor = true;
            this.btnSetChargeTime.Click += new System.EventHandler(this.btnSetChargeTime_Click);
            // 
            // gpZeroLineData
            // 
            this.gpZeroLineData.Controls.Add(this.lbZeroLineData_graylevel);
            this.gpZeroLineData.Controls.Add(this.label5);
            this.gpZeroLineData.Controls.Add(this.label4);
            this.gpZeroLineData.Controls.Add(this.label3);
            this.gpZeroLineData.Controls.Add(this.cbZeroDataLine_B);
            this.gpZeroLineData.Controls.Add(this.cbZeroDataLine_G);
            this.gpZeroLineData.Controls.Add(this.cbZeroDataLine_R);
            this.gpZeroLineData.Controls.Add(this.cbZeroDataLine_grayLevel);
            this.gpZeroLineData.Controls.Add(this.cbZeroLineData_DarkLight);
            this.gpZeroLineData.Controls.Add(this.cbZeroLineData_5060Hz);
            this.gpZeroLineData.Controls.Add(this.btnSetZeroDataLine);
            this.gpZeroLineData.Location = new System.Drawing.Point(3, 349);
            this.gpZeroLineData.Name = "gpZeroLineData";
            this.gpZeroLineData.Size = new System.Drawing.Size(351, 82);
            this.gpZeroLineData.TabIndex = 12;
            this.gpZeroLineData.TabStop = false;
            this.gpZeroLineData.Text = "零行亮暗线调节";
            // 
            // lbZeroLineData_graylevel
            // 
            this.lbZeroLineData_graylevel.AutoSize = true;
            this.lbZeroLineData_graylevel.Location = new System.Drawing.Point(194, 23);
            this.lbZeroLineData_graylevel.Name = "lbZeroLineData_graylevel";
            this.lbZeroLineData_graylevel.Size = new System.Drawing.Size(41, 12);
            this.lbZeroLineData_graylevel.TabIndex = 19;
            this.lbZeroLineData_graylevel.Text = "灰度级";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(191, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "蓝";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(94, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "绿";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "红";
            // 
            // cbZeroDataLine_B
            // 
            this.cbZeroDataLine_B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroDataLine_B.FormattingEnabled = true;
            this.cbZeroDataLine_B.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbZeroDataLine_B.Location = new System.Drawing.Point(227, 56);
            this.cbZeroDataLine_B.Name = "cbZeroDataLine_B";
            this.cbZeroDataLine_B.Size = new System.Drawing.Size(42, 20);
            this.cbZeroDataLine_B.TabIndex = 15;
            // 
            // cbZeroDataLine_G
            // 
            this.cbZeroDataLine_G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroDataLine_G.FormattingEnabled = true;
            this.cbZeroDataLine_G.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbZeroDataLine_G.Location = new System.Drawing.Point(134, 56);
            this.cbZeroDataLine_G.Name = "cbZeroDataLine_G";
            this.cbZeroDataLine_G.Size = new System.Drawing.Size(42, 20);
            this.cbZeroDataLine_G.TabIndex = 14;
            // 
            // cbZeroDataLine_R
            // 
            this.cbZeroDataLine_R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroDataLine_R.FormattingEnabled = true;
            this.cbZeroDataLine_R.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbZeroDataLine_R.Location = new System.Drawing.Point(40, 56);
            this.cbZeroDataLine_R.Name = "cbZeroDataLine_R";
            this.cbZeroDataLine_R.Size = new System.Drawing.Size(42, 20);
            this.cbZeroDataLine_R.TabIndex = 13;
            // 
            // cbZeroDataLine_grayLevel
            // 
            this.cbZeroDataLine_grayLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroDataLine_grayLevel.FormattingEnabled = true;
            this.cbZeroDataLine_grayLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32"});
            this.cbZeroDataLine_grayLevel.Location = new System.Drawing.Point(261, 19);
            this.cbZeroDataLine_grayLevel.Name = "cbZeroDataLine_grayLevel";
            this.cbZeroDataLine_grayLevel.Size = new System.Drawing.Size(70, 20);
            this.cbZeroDataLine_grayLevel.TabIndex = 12;
            // 
            // cbZeroLineData_DarkLight
            // 
            this.cbZeroLineData_DarkLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroLineData_DarkLight.Enabled = false;
            this.cbZeroLineData_DarkLight.FormattingEnabled = true;
            this.cbZeroLineData_DarkLight.Items.AddRange(new object[] {
            "暗线",
            "亮线"});
            this.cbZeroLineData_DarkLight.Location = new System.Drawing.Point(101, 20);
            this.cbZeroLineData_DarkLight.Name = "cbZeroLineData_DarkLight";
            this.cbZeroLineData_DarkLight.Size = new System.Drawing.Size(70, 20);
            this.cbZeroLineData_DarkLight.TabIndex = 11;
            // 
            // cbZeroLineData_5060Hz
            // 
            this.cbZeroLineData_5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroLineData_5060Hz.FormattingEnabled = true;
            this.cbZeroLineData_5060Hz.Items.AddRange(new object[] {
            "60Hz",
            "50Hz"});
            this.cbZeroLineData_5060Hz.Location = new System.Drawing.Point(3, 20);
            this.cbZeroLineData_5060Hz.Name = "cbZeroLineData_5060Hz";
            this.cbZeroLineData_5060Hz.Size = new System.Drawing.Size(70, 20);
            this.cbZeroLineData_5060Hz.TabIndex = 10;
            // 
            // btnSetZeroDataLine
            // 
            this.btnSetZeroDataLine.Location = new System.Drawing.Point(288, 49);
            this.btnSetZeroDataLine.Name = "btnSetZeroDataLine";
            this.btnSetZeroDataLine.Size = new System.Drawing.Size(54, 27);
            this.btnSetZeroDataLine.TabIndex = 3;
            this.btnSetZeroDataLine.Text = "应用";
            this.btnSetZeroDataLine.UseVisualStyleBackColor = true;
            this.btnSetZeroDataLine.Click += new System.EventHandler(this.btnSetZeroDataLine_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRegisterBatch);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.inputRegValue);
            this.groupBox2.Controls.Add(this.inputRegAddr);
            this.groupBox2.Controls.Add(this.btnSetRegValue);
            this.groupBox2.Location = new System.Drawing.Point(490, 299);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(132, 132);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设置模块寄存器值";
            // 
            // btnRegisterBatch
            // 
            this.btnRegisterBatch.Location = new System.Drawing.Point(2, 98);
            this.btnRegisterBatch.Name = "btnRegisterBatch";
            this.btnRegisterBatch.Size = new System.Drawing.Size(62, 27);
            this.btnRegisterBatch.TabIndex = 10;
            this.btnRegisterBatch.Text = "批量发送";
            this.btnRegisterBatch.UseVisualStyleBackColor = true;
            this.btnRegisterBatch.Click += new System.EventHandler(this.btnRegisterBatch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "数值";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "地址";
            // 
            // inputRegValue
            // 
            this.inputRegValue.Location = new System.Drawing.Point(73, 69);
            this.inputRegValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.inputRegValue.Name = "inputRegValue";
            this.inputRegValue.Size = new System.Drawing.Size(52, 21);
            this.inputRegValue.TabIndex = 7;
            // 
            // inputRegAddr
            // 
            this.inputRegAddr.Location = new System.Drawing.Point(73, 39);
            this.inputRegAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.inputRegAddr.Name = "inputRegAddr";
            this.inputRegAddr.Size = new System.Drawing.Size(52, 21);
            this.inputRegAddr.TabIndex = 5;
            // 
            // btnSetRegValue
            // 
            this.btnSetRegValue.Location = new System.Drawing.Point(71, 99);
            this.btnSetRegValue.Name = "btnSetRegValue";
            this.btnSetRegValue.Size = new System.Drawing.Size(56, 27);
            this.btnSetRegValue.TabIndex = 3;
            this.btnSetRegValue.Text = "应用";
            this.btnSetRegValue.UseVisualStyleBackColor = true;
            this.btnSetRegValue.Click += new System.EventHandler(this.btnSetRegValue_Click);
            // 
            // gpCurrentGain
            // 
            this.gpCurrentGain.Controls.Add(this.cbCurrentGain_5060Hz);
            this.gpCurrentGain.Controls.Add(this.inputCurrentGainBlue);
            this.gpCurrentGain.Controls.Add(this.rdCurrentGain_B);
            this.gpCurrentGain.Controls.Add(this.inputCurrentGainGreen);
            this.gpCurrentGain.Controls.Add(this.rdCurrentGain_G);
            this.gpCurrentGain.Controls.Add(this.inputCurrentGainRed);
            this.gpCurrentGain.Controls.Add(this.rdCurrentGain_R);
            this.gpCurrentGain.Controls.Add(this.btnSetCurrentGain);
            this.gpCurrentGain.Location = new System.Drawing.Point(360, 299);
            this.gpCurrentGain.Name = "gpCurrentGain";
            this.gpCurrentGain.Size = new System.Drawing.Size(128, 132);
            this.gpCurrentGain.TabIndex = 10;
            this.gpCurrentGain.TabStop = false;
            this.gpCurrentGain.Text = "设置电流增益";
            // 
            // cbCurrentGain_5060Hz
            // 
            this.cbCurrentGain_5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentGain_5060Hz.FormattingEnabled = true;
            this.cbCurrentGain_5060Hz.Items.AddRange(new object[] {
            "60Hz",
            "50Hz"});
            this.cbCurrentGain_5060Hz.Location = new System.Drawing.Point(6, 107);
            this.cbCurrentGain_5060Hz.Name = "cbCurrentGain_5060Hz";
            this.cbCurrentGain_5060Hz.Size = new System.Drawing.Size(51, 20);
            this.cbCurrentGain_5060Hz.TabIndex = 10;
            // 
            // inputCurrentGainBlue
            // 
            this.inputCurrentGainBlue.Location = new System.Drawing.Point(64, 77);
            this.inputCurrentGainBlue.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.inputCurrentGainBlue.Name = "inputCurrentGainBlue";
            this.inputCurrentGainBlue.Size = new System.Drawing.Size(52, 21);
            this.inputCurrentGainBlue.TabIndex = 9;
            // 
            // rdCurrentGain_B
            // 
            this.rdCurrentGain_B.AutoSize = true;
            this.rdCurrentGain_B.Location = new System.Drawing.Point(8, 78);
            this.rdCurrentGain_B.Name = "rdCurrentGain_B";
            this.rdCurrentGain_B.Size = new System.Drawing.Size(29, 16);
            this.rdCurrentGain_B.TabIndex = 8;
            this.rdCurrentGain_B.Text = "B";
            this.rdCurrentGain_B.UseVisualStyleBackColor = true;
            // 
            // inputCurrentGainGreen
            // 
            this.inputCurrentGainGreen.Location = new System.Drawing.Point(64, 48);
            this.inputCurrentGainGreen.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.inputCurrentGainGreen.Name = "inputCurrentGainGreen";
            this.inputCurrentGainGreen.Size = new System.Drawing.Size(52, 21);
            this.inputCurrentGainGreen.TabIndex = 7;
            // 
            // rdCurrentGain_G
            // 
            this.rdCurrentGain_G.AutoSize = true;
            this.rdCurrentGain_G.Location = new System.Drawing.Point(8, 49);
            this.rdCurrentGain_G.Name = "rdCurrentGain_G";
            this.rdCurrentGain_G.Size = new System.Drawing.Size(29, 16);
            this.rdCurrentGain_G.TabIndex = 6;
            this.rdCurrentGain_G.Text = "G";
            this.rdCurrentGain_G.UseVisualStyleBackColor = true;
            // 
            // inputCurrentGainRed
            // 
            this.inputCurrentGainRed.Location = new System.Drawing.Point(64, 18);
            this.inputCurrentGainRed.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.inputCurrentGainRed.Name = "inputCurrentGainRed";
            this.inputCurrentGainRed.Size = new System.Drawing.Size(52, 21);
            this.inputCurrentGainRed.TabIndex = 5;
            // 
            // rdCurrentGain_R
            // 
            this.rdCurrentGain_R.AutoSize = true;
            this.rdCurrentGain_R.Checked = true;
            this.rdCurrentGain_R.Location = new System.Drawing.Point(8, 19);
            this.rdCurrentGain_R.Name = "rdCurrentGain_R";
            this.rdCurrentGain_R.Size = new System.Drawing.Size(29, 16);
            this.rdCurrentGain_R.TabIndex = 4;
            this.rdCurrentGain_R.TabStop = true;
            this.rdCurrentGain_R.Text = "R";
            this.rdCurrentGain_R.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentGain
            // 
            this.btnSetCurrentGain.Location = new System.Drawing.Point(63, 102);
            this.btnSetCurrentGain.Name = "btnSetCurrentGain";
            this.btnSetCurrentGain.Size = new System.Drawing.Size(54, 27);
            this.btnSetCurrentGain.TabIndex = 3;
            this.btnSetCurrentGain.Text = "应用";
            this.btnSetCurrentGain.UseVisualStyleBackColor = true;
            this.btnSetCurrentGain.Click += new System.EventHandler(this.btnSetCurrentGain_Click);
            // 
            // gpOEConfig
            // 
            this.gpOEConfig.Controls.Add(this.cbOEConfig5060Hz);
            this.gpOEConfig.Controls.Add(this.btnReadOE);
            this.gpOEConfig.Controls.Add(this.btnWriteOE);
            this.gpOEConfig.Location = new System.Drawing.Point(629, 298);
            this.gpOEConfig.Name = "gpOEConfig";
            this.gpOEConfig.Size = new System.Drawing.Size(106, 133);
            this.gpOEConfig.TabIndex = 9;
            this.gpOEConfig.TabStop = false;
            this.gpOEConfig.Text = "OE调节";
            // 
            // cbOEConfig5060Hz
            // 
            this.cbOEConfig5060Hz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOEConfig5060Hz.FormattingEnabled = true;
            this.cbOEConfig5060Hz.Items.AddRange(new object[] {
            "60Hz",
            "50Hz",
            "3D"});
            this.cbOEConfig5060Hz.Location = new System.Drawing.Point(6, 20);
            this.cbOEConfig5060Hz.Name = "cbOEConfig5060Hz";
            this.cbOEConfig5060Hz.Size = new System.Drawing.Size(51, 20);
            this.cbOEConfig5060Hz.TabIndex = 11;
            // 
            // btnReadOE
            // 
            this.btnReadOE.Location = new System.Drawing.Point(5, 86);
            this.btnReadOE.Name = "btnReadOE";
            this.btnReadOE.Size = new System.Drawing.Size(94, 27);
            this.btnReadOE.TabIndex = 4;
            this.btnReadOE.Text = "读取OE";
            this.btnReadOE.UseVisualStyleBackColor = true;
            this.btnReadOE.Click += new System.EventHandler(this.btnReadOE_Click);
            // 
            // btnWriteOE
            // 
            this.btnWriteOE.Location = new System.Drawing.Point(4, 51);
            this.btnWriteOE.Name = "btnWriteOE";
            this.btnWriteOE.Size = new System.Drawing.Size(94, 27);
            this.btnWriteOE.TabIndex = 3;
            this.btnWriteOE.Text = "写入OE";
            this.btnWriteOE.UseVisualStyleBackColor = true;
            this.btnWriteOE.Click += new System.EventHandler(this.btnWriteOE_Click);
            // 
            // gpWriteModuleFPGA
            // 
            this.gpWriteModuleFPGA.Controls.Add(this.btnUploadModuleFPGA);
            this.gpWriteModuleFPGA.Controls.Add(this.btnOpenModuleFPGAfile);
            this.gpWriteModuleFPGA.Controls.Add(this.tbModuleFPGA);
            this.gpWriteModuleFPGA.Location = new System.Drawing.Point(3, 146);
            this.gpWriteModuleFPGA.Name = "gpWriteModuleFPGA";
            this.gpWriteModuleFPGA.Size = new System.Drawing.Size(354, 63);
            this.gpWriteModuleFPGA.TabIndex = 8;
            this.gpWriteModuleFPGA.TabStop = false;
            this.gpWriteModuleFPGA.Text = "模块FPGA上传";
            // 
            // btnUploadModuleFPGA
            // 
            this.btnUploadModuleFPGA.Location = new System.Drawing.Point(291, 29);
            this.btnUploadModuleFPGA.Name = "btnUploadModuleFPGA";
            this.btnUploadModuleFPGA.Size = new System.Drawing.Size(57, 23);
            this.btnUploadModuleFPGA.TabIndex = 2;
            this.btnUploadModuleFPGA.Text = "上传";
            this.btnUploadModuleFPGA.UseVisualStyleBackColor = true;
            this.btnUploadModuleFPGA.Click += new System.EventHandler(this.btnUploadModuleFPGA_Click);
            // 
            // btnOpenModuleFPGAfile
            // 
            this.btnOpenModuleFPGAfile.Location = new System.Drawing.Point(244, 29);
            this.btnOpenModuleFPGAfile.Name = "btnOpenModuleFPGAfile";
            this.btnOpenModuleFPGAfile.Size = new System.Drawing.Size(37, 23);
            this.btnOpenModuleFPGAfile.TabIndex = 1;
            this.btnOpenModuleFPGAfile.Text = "...";
            this.btnOpenModuleFPGAfile.UseVisualStyleBackColor = true;
            this.btnOpenModuleFPGAfile.Click += new System.EventHandler(this.btnOpenModuleFPGAfile_Click);
            // 
            // tbModuleFPGA
            // 
            this.tbModuleFPGA.Location = new System.Drawing.Point(6, 31);
            this.tbModuleFPGA.Name = "tbModuleFPGA";
            this.tbModuleFPGA.Size = new System.Drawing.Size(232, 21);
            this.tbModuleFPGA.TabIndex = 0;
            // 
            // gpCalibrationDataProcess
            // 
            this.gpCalibrationDataProcess.Controls.Add(this.button1);
            this.gpCalibrationDataProcess.Controls.Add(this.btnSdat2dat);
            this.gpCalibrationDataProcess.Controls.Add(this.btnDat2Sdat);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReadAllModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteModuleFiles);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteCabinetFileToAllModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnWriteOneModule);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReadOneModule);
            this.gpCalibrationDataProcess.Controls.Add(this.btnReplaceModules);
            this.gpCalibrationDataProcess.Controls.Add(this.btnModulesToMainboard);
            this.gpCalibrationDataProcess.Controls.Add(this.btnSplit);
            this.gpCalibrationDataProcess.Controls.Add(this.btnMerge);
            this.gpCalibrationDataProcess.Location = new System.Drawing.Point(358, 146);
            this.gpCalibrationDataProcess.Name = "gpCalibrationDataProcess";
            this.gpCalibrationDataProcess.Size = new System.Drawing.Size(490, 150);
            this.gpCalibrationDataProcess.TabIndex = 7;
            this.gpCalibrationDataProcess.TabStop = false;
            this.gpCalibrationDataProcess.Text = "校正数据处理";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(381, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 31);
            this.button1.TabIndex = 14;
            this.button1.Text = "应用系数文件";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSdat2dat
            // 
            this.btnSdat2dat.Location = new System.Drawing.Point(399, 97);
            this.btnSdat2dat.Name = "btnSdat2dat";
            this.btnSdat2dat.Size = new System.Drawing.Size(80, 43);
            this.btnSdat2dat.TabIndex = 13;
            this.btnSdat2dat.Text = "sdat->dat";
            this.btnSdat2dat.UseVisualStyleBackColor = true;
            this.btnSdat2dat.Click += new System.EventHandler(this.btnSdat2dat_Click);
            // 
            // btnDat2Sdat
            // 
            this.btnDat2Sdat.Location = new System.Drawing.Point(314, 97);
            this.btnDat2Sdat.Name = "btnDat2Sdat";
            this.btnDat2Sdat.Size = new System.Drawing.Size(80, 43);
            this.btnDat2Sdat.TabIndex = 12;
            this.btnDat2Sdat.Text = "dat->sdat";
            this.btnDat2Sdat.UseVisualStyleBackColor = true;
            this.btnDat2Sdat.Click += new System.EventHandler(this.btnDat2Sdat_Click);
            // 
            // btnReadAllModules
            // 
            this.btnReadAllModules.Location = new System.Drawing.Point(257, 58);
            this.btnReadAllModules.Name = "btnReadAllModules";
            this.btnReadAllModules.Size = new System.Drawing.Size(113, 36);
            this.btnReadAllModules.TabIndex = 11;
            this.btnReadAllModules.Text = "读取所有模块校正数据";
            this.btnReadAllModules.UseVisualStyleBackColor = true;
            this.btnReadAllModules.Click += new System.EventHandler(this.btnReadAllModules_Click);
            // 
            // btnWriteModuleFiles
            // 
            this.btnWriteModuleFiles.Location = new System.Drawing.Point(257, 16);
            this.btnWriteModuleFiles.Name = "btnWriteModuleFiles";
            this.btnWriteModuleFiles.Size = new System.Drawing.Size(113, 36);
            this.btnWriteModuleFiles.TabIndex = 10;
            this.btnWriteModuleFiles.Text = "写入多个模块文件";
            this.btnWriteModuleFiles.UseVisualStyleBackColor = true;
            this.btnWriteModuleFiles.Click += new System.EventHandler(this.btnWriteModuleFiles_Click);
            // 
            // btnWriteCabinetFileToAllModules
            // 
            this.btnWriteCabinetFileToAllModules.Location = new System.Drawing.Point(8, 97);
            this.btnWriteCabinetFileToAllModules.Name = "btnWriteCabinetFileToAllModules";
            this.btnWriteCabinetFileToAllModules.Size = new System.Drawing.Size(113, 43);
            this.btnWriteCabinetFileToAllModules.TabIndex = 9;
            this.btnWriteCabinetFileToAllModules.Text = "箱体校正文件写入所有模块";
            this.btnWriteCabinetFileToAllModules.UseVisualStyleBackColor = true;
            this.btnWriteCabinetFileToAllModules.Click += new System.EventHandler(this.btnWriteCabinetFileToAllModules_Click);
            // 
            // btnWriteOneModule
            // 
            this.btnWriteOneModule.Location = new System.Drawing.Point(8, 58);
            this.btnWriteOneModule.Name = "btnWriteOneModule";
            this.btnWriteOneModule.Size = new System.Drawing.Size(113, 36);
            this.btnWriteOneModule.TabIndex = 8;
            this.btnWriteOneModule.Text = "写入单个模块";
            this.btnWriteOneModule.UseVisualStyleBackColor = true;
            this.btnWriteOneModule.Click += new System.EventHandler(this.btnWriteOneModule_Click);
            // 
            // btnReadOneModule
            // 
            this.btnReadOneModule.Location = new System.Drawing.Point(132, 57);
            this.btnReadOneModule.Name = "btnReadOneModule";
            this.btnReadOneModule.Size = new System.Drawing.Size(113, 36);
            this.btnReadOneModule.TabIndex = 7;
            this.btnReadOneModule.Text = "读取单个模块";
            this.btnReadOneModule.UseVisualStyleBackColor = true;
            this.btnReadOneModule.Click += new System.EventHandler(this.btnReadOneModule_Click);
            // 
            // btnReplaceModules
            // 
            this.btnReplaceModules.Location = new System.Drawing.Point(133, 14);
            this.btnReplaceModules.Name = "btnReplaceModules";
            this.btnReplaceModules.Size = new System.Drawing.Size(111, 37);
            this.btnReplaceModules.TabIndex = 6;
            this.btnReplaceModules.Text = "替换模块数据";
            this.btnReplaceModules.UseVisualStyleBackColor = true;
            this.btnReplaceModules.Visible = false;
            this.btnReplaceModules.Click += new System.EventHandler(this.btnReplaceModules_Click);
            // 
            // btnModulesToMainboard
            // 
            this.btnModulesToMainboard.Location = new System.Drawing.Point(132, 97);
            this.btnModulesToMainboard.Name = "btnModulesToMainboard";
            this.btnModulesToMainboard.Size = new System.Drawing.Size(176, 43);
            this.btnModulesToMainboard.TabIndex = 5;
            this.btnModulesToMainboard.Text = "读取所有模块到主板";
            this.btnModulesToMainboard.UseVisualStyleBackColor = true;
            this.btnModulesToMainboard.Click += new System.EventHandler(this.btnModulesToMainboard_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Location = new System.Drawing.Point(70, 16);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(49, 32);
            this.btnSplit.TabIndex = 3;
            this.btnSplit.Text = "拆分";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(8, 16);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(49, 32);
            this.btnMerge.TabIndex = 2;
            this.btnMerge.Text = "合并";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnWriteAllModuleSN);
            this.groupBox1.Controls.Add(this.btnWriteOneModuleSN);
            this.groupBox1.Controls.Add(this.btnReadAllModuleSN);
            this.groupBox1.Controls.Add(this.btnReadOneModuleSN);
            this.groupBox1.Location = new System.Drawing.Point(360, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(385, 74);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "序列号";
            // 
            // btnWriteAllModuleSN
            // 
            this.btnWriteAllModuleSN.Location = new System.Drawing.Point(293, 26);
            this.btnWriteAllModuleSN.Name = "btnWriteAllModuleSN";
            this.btnWriteAllModuleSN.Size = new System.Drawing.Size(85, 32);
            this.btnWriteAllModuleSN.TabIndex = 6;
            this.btnWriteAllModuleSN.Text = "写入多个模块序列号";
            this.btnWriteAllModuleSN.UseVisualStyleBackColor = true;
            this.btnWriteAllModuleSN.Click += new System.EventHandler(this.btnWriteAllModuleSN_Click);
            // 
            // btnWriteOneModuleSN
            // 
            this.btnWriteOneModuleSN.Location = new System.Drawing.Point(199, 26);
            this.btnWriteOneModuleSN.Name = "btnWriteOneModuleSN";
            this.btnWriteOneModuleSN.Size = new System.Drawing.Size(85, 32);
            this.btnWriteOneModuleSN.TabIndex = 5;
            this.btnWriteOneModuleSN.Text = "写入单个模块序列号";
            this.btnWriteOneModuleSN.UseVisualStyleBackColor = true;
            this.btnWriteOneModuleSN.Click += new System.EventHandler(this.btnWriteOneModuleSN_Click);
            // 
            // btnReadAllModuleSN
            // 
            this.btnReadAllModuleSN.Location = new System.Drawing.Point(99, 26);
            this.btnReadAllModuleSN.Name = "btnReadAllModuleSN";
            this.btnReadAllModuleSN.Size = new System.Drawing.Size(85, 32);
            this.btnReadAllModuleSN.TabIndex = 4;
            this.btnReadAllModuleSN.Text = "读取所有模块序列号";
            this.btnReadAllModuleSN.UseVisualStyleBackColor = true;
            this.btnReadAllModuleSN.Click += new System.EventHandler(this.btnReadAllModuleSN_Click);
            // 
            // btnReadOneModuleSN
            // 
            this.btnReadOneModuleSN.Location = new System.Drawing.Point(6, 26);
            this.btnReadOneModuleSN.Name = "btnReadOneModuleSN";
            this.btnReadOneModuleSN.Size = new System.Drawing.Size(85, 32);
            this.btnReadOneModuleSN.TabIndex = 3;
            this.btnReadOneModuleSN.Text = "读取单个模块序列号";
            this.btnReadOneModuleSN.UseVisualStyleBackColor = true;
            this.btnReadOneModuleSN.Click += new System.EventHandler(this.btnReadOneModuleSN_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 780);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.Text = "Form1";
            this.UnitTypeChanged += new PluginLib.BaseFormV2.UnitTypeChangedDelegate(this.frmMain_UnitTypeChanged);
            this.IsShowDataPackageChanged += new PluginLib.BaseFormV2.IsShowDataPackageChangedDelegate(this.frmMain_IsShowDataPackageChanged);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.gbWriteMBFPGA.ResumeLayout(false);
            this.gbWriteMBFPGA.PerformLayout();
            this.gpWriteMCU.ResumeLayout(false);
            this.gpWriteMCU.PerformLayout();
            this.gpWriteCalibrationData.ResumeLayout(false);
            this.gpWriteCalibrationData.PerformLayout();
            this.gpReadCalibrationData.ResumeLayout(false);
            this.gpReadCalibrationData.PerformLayout();
            this.gpCalibrationOnOff.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gpSwitchFPGA8bit10bit.ResumeLayout(false);
            this.gpColorRegion.ResumeLayout(false);
            this.gpSetColorTemp.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCriticalPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_G1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmark_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPockmarkCP_R)).EndInit();
            this.gp3D.ResumeLayout(false);
            this.gp3D.PerformLayout();
            this.gpReadParameters.ResumeLayout(false);
            this.gpMY9552RegisterSetting.ResumeLayout(false);
            this.gpMY9552RegisterSetting.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.gpSetChargeTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputChargeTime)).EndInit();
            this.gpZeroLineData.ResumeLayout(false);
            this.gpZeroLineData.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputRegValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRegAddr)).EndInit();
            this.gpCurrentGain.ResumeLayout(false);
            this.gpCurrentGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCurrentGainRed)).EndInit();
            this.gpOEConfig.ResumeLayout(false);
            this.gpWriteModuleFPGA.ResumeLayout(false);
            this.gpWriteModuleFPGA.PerformLayout();
            this.gpCalibrationDataProcess.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region UI
        /// <summary>
        /// Control references assigned once by InitializeComponent; every handler that reads a
        /// control depends on that method having run first.
        /// </summary>
        private System.Windows.Forms.GroupBox gbWriteMBFPGA;
        private System.Windows.Forms.Button btnReloadFPGA;
        private System.Windows.Forms.Button btnUploadMBFPGA;
        private System.Windows.Forms.Button btnBrowseMBFPGA;
        private System.Windows.Forms.TextBox tbWriteMBFPGA;
        private System.Windows.Forms.GroupBox gpWriteMCU;
        private System.Windows.Forms.Button btnUploadMCU;
        private System.Windows.Forms.Button btnBrowseMCU;
        private System.Windows.Forms.TextBox tbWriteMCUFile;
        private System.Windows.Forms.GroupBox gpWriteCalibrationData;
        private System.Windows.Forms.Button btnWriteCalibrationData;
        private System.Windows.Forms.Button btnBrowseCalibrationFile_Write;
        private System.Windows.Forms.TextBox tbCalibrationData_Write;
        private System.Windows.Forms.GroupBox gpReadCalibrationData;
        private System.Windows.Forms.Button btnReadCalibrationData;
        private System.Windows.Forms.Button btnBrowseCalibrationFile_Read;
        private System.Windows.Forms.TextBox tbCalibrationData_Read;
        private System.Windows.Forms.GroupBox gpCalibrationOnOff;
        private System.Windows.Forms.Button btnCalibrationOff;
        private System.Windows.Forms.Button btnCalibrationOn;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Starts hidden (Visible = false), so its 8bit/10bit switch is unreachable unless code
        /// elsewhere shows the group.
        /// </summary>
        private System.Windows.Forms.GroupBox gpSwitchFPGA8bit10bit;
        private System.Windows.Forms.ComboBox cbSwitchFPGA8bit10bit;
        private System.Windows.Forms.Button btnSwitchFPGA8bit10bit;
        private System.Windows.Forms.GroupBox gpColorRegion;
        private System.Windows.Forms.Button btnColorRegion;
        private System.Windows.Forms.GroupBox gpSetColorTemp;
        private System.Windows.Forms.Button btnColorTempConfig;
        private System.Windows.Forms.Button btnSetColorTemp;
        /// <summary>
        /// Items are the strings "0" to "4", so SelectedIndex and the parsed text agree, e.g. index
        /// 3 holds "3".
        /// </summary>
        private System.Windows.Forms.ComboBox cbColorTemp;
        /// <summary>
        /// Starts hidden along with every pockmark input and button inside it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnPockmarkReadBack;
        private System.Windows.Forms.Button btn_pockmark3;
        /// <summary>
        /// Range 0 to 65535, which fits in a ushort; it starts at the maximum, 65535.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPockmarkCriticalPoint;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_pockmark2;
        /// <summary>
        /// B3 starts at 65535, as do G2 and R1; the other six grid inputs start at 0, giving a
        /// maximum diagonal running from R1 to B3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPockmark_B3;
        private System.Windows.Forms.NumericUpDown numPockmark_B2;
        private System.Windows.Forms.NumericUpDown numPockmark_B1;
        private System.Windows.Forms.NumericUpDown numPockmark_G3;
        private System.Windows.Forms.NumericUpDown numPockmark_G2;
        private System.Windows.Forms.NumericUpDown numPockmark_G1;
        private System.Windows.Forms.NumericUpDown numPockmark_R3;
        private System.Windows.Forms.NumericUpDown numPockmark_R2;
        private System.Windows.Forms.NumericUpDown numPockmark_R1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The three CP inputs each start at their 65535 maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPockmarkCP_B;
        private System.Windows.Forms.NumericUpDown numPockmarkCP_G;
        private System.Windows.Forms.NumericUpDown numPockmarkCP_R;
        private System.Windows.Forms.Button btn_pockmark1;
        /// <summary>
        /// Starts hidden, so both the 2D/3D choice and the 3D sync choice are unreachable while it
        /// stays hidden.
        /// </summary>
        private System.Windows.Forms.GroupBox gp3D;
        /// <summary>
        /// Eight fixed entries, so SelectedIndex runs from 0 to 7.
        /// </summary>
        private System.Windows.Forms.ComboBox cb3DSync2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbSelect2D3D;
        private System.Windows.Forms.Button btn3DSync2;
        private System.Windows.Forms.Button btnSelect2D3D;
        private System.Windows.Forms.GroupBox gpReadParameters;
        private System.Windows.Forms.Button btnReadParameters;
        private System.Windows.Forms.GroupBox gpMY9552RegisterSetting;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Eight voltage entries from "0V" to "2.4V", so index 0 is "0V" and index 7 is "2.4V"; the
        /// G4 and B4 lists are identical.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_R4;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_G4;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_B4;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Four entries "0" to "3"; the R2/G2/B2 lists hold sixteen entries, "0" to "15".
        /// </summary>
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_R3;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_G3;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_B3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_R2;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_G2;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_B2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Two entries, so SelectedIndex is 0 or 1, and the same holds for G1 and B1.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_R1;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_G1;
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_B1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// "60Hz" comes first, so index 0 means 60Hz and index 1 means 50Hz; the charge-time,
        /// zero-line and current-gain frequency lists use the same order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMY9552RegisterSetting_5060hz;
        private System.Windows.Forms.Button btnMY9552RegisterSetting;
        private System.Windows.Forms.GroupBox gpSetChargeTime;
        /// <summary>
        /// Range 0 to 4095, which fits in twelve bits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown inputChargeTime;
        private System.Windows.Forms.ComboBox cbChargeTime;
        private System.Windows.Forms.Button btnSetChargeTime;
        private System.Windows.Forms.GroupBox gpZeroLineData;
        private System.Windows.Forms.Label lbZeroLineData_graylevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbZeroDataLine_B;
        private System.Windows.Forms.ComboBox cbZeroDataLine_G;
        private System.Windows.Forms.ComboBox cbZeroDataLine_R;
        /// <summary>
        /// Entries double from "1" to "32", so the selected text, not the index, carries the value,
        /// e.g. index 5 is "32".
        /// </summary>
        private System.Windows.Forms.ComboBox cbZeroDataLine_grayLevel;
        /// <summary>
        /// Disabled at creation, so the user cannot change the dark/light choice here.
        /// </summary>
        private System.Windows.Forms.ComboBox cbZeroLineData_DarkLight;
        private System.Windows.Forms.ComboBox cbZeroLineData_5060Hz;
        private System.Windows.Forms.Button btnSetZeroDataLine;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnRegisterBatch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Range 0 to 65535, the full span of a ushort.
        /// </summary>
        private System.Windows.Forms.NumericUpDown inputRegValue;
        /// <summary>
        /// Range 0 to 255, the full span of a byte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown inputRegAddr;
        private System.Windows.Forms.Button btnSetRegValue;
        private System.Windows.Forms.GroupBox gpCurrentGain;
        private System.Windows.Forms.ComboBox cbCurrentGain_5060Hz;
        /// <summary>
        /// Each gain input runs from 0 to 31, which fits in five bits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown inputCurrentGainBlue;
        private System.Windows.Forms.RadioButton rdCurrentGain_B;
        private System.Windows.Forms.NumericUpDown inputCurrentGainGreen;
        private System.Windows.Forms.RadioButton rdCurrentGain_G;
        private System.Windows.Forms.NumericUpDown inputCurrentGainRed;
        /// <summary>
        /// Checked at creation; the three radio buttons share gpCurrentGain, so exactly one of R, G
        /// and B stays selected.
        /// </summary>
        private System.Windows.Forms.RadioButton rdCurrentGain_R;
        private System.Windows.Forms.Button btnSetCurrentGain;
        private System.Windows.Forms.GroupBox gpOEConfig;
        /// <summary>
        /// Unlike the other frequency lists, this one has a third entry, "3D", at index 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbOEConfig5060Hz;
        private System.Windows.Forms.Button btnReadOE;
        private System.Windows.Forms.Button btnWriteOE;
        private System.Windows.Forms.GroupBox gpWriteModuleFPGA;
        private System.Windows.Forms.Button btnUploadModuleFPGA;
        private System.Windows.Forms.Button btnOpenModuleFPGAfile;
        private System.Windows.Forms.TextBox tbModuleFPGA;
        private System.Windows.Forms.GroupBox gpCalibrationDataProcess;
        /// <summary>
        /// Starts hidden, so its Click handler cannot fire until code elsewhere shows the button.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSdat2dat;
        private System.Windows.Forms.Button btnDat2Sdat;
        private System.Windows.Forms.Button btnReadAllModules;
        private System.Windows.Forms.Button btnWriteModuleFiles;
        private System.Windows.Forms.Button btnWriteCabinetFileToAllModules;
        private System.Windows.Forms.Button btnWriteOneModule;
        private System.Windows.Forms.Button btnReadOneModule;
        /// <summary>
        /// Starts hidden, like button1.
        /// </summary>
        private System.Windows.Forms.Button btnReplaceModules;
        private System.Windows.Forms.Button btnModulesToMainboard;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnWriteAllModuleSN;
        private System.Windows.Forms.Button btnWriteOneModuleSN;
        private System.Windows.Forms.Button btnReadAllModuleSN;
        private System.Windows.Forms.Button btnReadOneModuleSN;
        #endregion

        private string m_szLastIP;
        /// <summary>
        /// Cleared last by each worker thread function, after the group box is re-enabled and its
        /// button text restored.
        /// </summary>
        private bool m_bCommandRunning;
        /// <summary>
        /// One stop flag per long-running operation; the button that started it reads its own
        /// flag to tell a first Stop click from a repeated one.
        /// </summary>
        private bool m_bWriteMBFPGA_Stop;
        private bool m_bWriteMCU_Stop;
        private bool m_bWriteMBCalibrationData_Stop;
        /// <summary>
        /// Reset to false by MBReadCalibration_ThreadFunction once a calibration read ends, whether
        /// the read succeeded or failed.
        /// </summary>
        private bool m_bReadMBCalibrationData_Stop;
        private bool m_bWriteModuleCD_Stop;
        private bool m_bReadModuleCD_Stop;
        private bool m_bWriteModuleFiles_Stop;
        /// <summary>
        /// Reset to false by ModuleFPGA_ThreadFunction after the result is logged and any
        /// power-cycle prompt is closed.
        /// </summary>
        private bool m_bWriteModuleFPGA_Stop;
        private bool m_bWriteCabinetFileToModules_Stop;
        private bool m_bReadModulesDataToMB_Stop;
        private bool m_bReadAllModules_Stop;

        private classSetColorTemp m_colorTempOper;

        /// <summary>
        /// Maps display strings to integer codes; a lookup on a missing key throws, so its keys
        /// must match the strings used to look it up.
        /// </summary>
        private Dictionary<string, int> m_dictColorTemp;
        private Dictionary<string, int> m_dict3DSync;

        /// <summary>
        /// Standard dispose pattern; the disposing argument tells an explicit Dispose call apart
        /// from finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and only if the
            // container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed whatever disposing is, so its window resources are
            // released in both cases.
            base.Dispose(disposing);
        }
    }
}
