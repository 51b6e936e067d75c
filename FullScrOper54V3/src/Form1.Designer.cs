
namespace FullScrOper_54_V3
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnColorAdv = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.ribDataFile = new DevComponents.DotNetBar.RibbonBar();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.ribAutoCreateBackIP = new DevComponents.DotNetBar.RibbonBar();
            this.ckSetBakIPContinue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCreateBackIP = new DevComponents.DotNetBar.ButtonX();
            this.ipbackend = new DevComponents.Editors.IpAddressInput();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.ipbackStart = new DevComponents.Editors.IpAddressInput();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.tabFullScreen = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.ribMonitorDataExport = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.ribUnitMonitorLog = new DevComponents.DotNetBar.RibbonBar();
            this.btnMonitorLog = new DevComponents.DotNetBar.ButtonX();
            this.ribWarnSet = new DevComponents.DotNetBar.RibbonBar();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.labelX38 = new DevComponents.DotNetBar.LabelX();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.btnWarnSet = new DevComponents.DotNetBar.ButtonX();
            this.dblReadTime = new DevComponents.Editors.IntegerInput();
            this.dblWarnTemp = new DevComponents.Editors.DoubleInput();
            this.dblEarlyWarnTemp = new DevComponents.Editors.DoubleInput();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.rbUnitMonitorItem = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.ckTemperature = new DevComponents.DotNetBar.CheckBoxItem();
            this.ckFirmwareVersion = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribStartStop = new DevComponents.DotNetBar.RibbonBar();
            this.btnExportMonitorPic = new DevComponents.DotNetBar.ButtonX();
            this.btnStartUnitMonitor = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.tabUnitMonitor = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.rbRGBSingle = new DevComponents.DotNetBar.RibbonBar();
            this.ckChageAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.btnRGBSingleSet = new DevComponents.DotNetBar.ButtonX();
            this.intLightSingleBlue = new DevComponents.Editors.IntegerInput();
            this.intLightSingleGreen = new DevComponents.Editors.IntegerInput();
            this.intLightSingleRed = new DevComponents.Editors.IntegerInput();
            this.sliderLightSingleBlue = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLightSingleGreen = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLightSingleRed = new DevComponents.DotNetBar.Controls.Slider();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.ribGamma = new DevComponents.DotNetBar.RibbonBar();
            this.btnGammaFileSet = new DevComponents.DotNetBar.ButtonX();
            this.txtGammaFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSimpleSet = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.dblSimple = new DevComponents.Editors.DoubleInput();
            this.rbB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbG = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbGammaAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.ribLightAdjust = new DevComponents.DotNetBar.RibbonBar();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.hBarChart1 = new FullScrOper_54_V3.BarEx.HBarChart();
            this.lblLight = new DevComponents.DotNetBar.LabelX();
            this.btnLightSend = new DevComponents.DotNetBar.ButtonX();
            this.intColorTemp = new DevComponents.Editors.IntegerInput();
            this.intLight = new DevComponents.Editors.IntegerInput();
            this.sliderColorTemp = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLight = new DevComponents.DotNetBar.Controls.Slider();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.tabColorAdjust = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.tabSysSet = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.btnSplit = new DevComponents.DotNetBar.ButtonX();
            this.btnMerger = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.btnWiringManual = new DevComponents.DotNetBar.ButtonX();
            this.btnAutoWiring = new DevComponents.DotNetBar.ButtonX();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.btnWiring1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnWiring2 = new DevComponents.DotNetBar.ButtonItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.btnAutoCaculatorCoordinate = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.intOffsetX = new DevComponents.Editors.IntegerInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.intOffsetY = new DevComponents.Editors.IntegerInput();
            this.cbUnitType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.cbAddrStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.btnFinishWiring = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.rbIPAutoSet = new DevComponents.DotNetBar.RibbonBar();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.cbIPSetWay2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbIPSetWay1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnAtuoCreateIP = new DevComponents.DotNetBar.ButtonX();
            this.ipStart = new DevComponents.Editors.IpAddressInput();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.rbScreenInfoSet = new DevComponents.DotNetBar.RibbonBar();
            this.btnAllApply = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.intPlayerColumn = new DevComponents.Editors.IntegerInput();
            this.intPlayerRow = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.tabWiring = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.btnDc = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.cbUtypeDC = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbDc = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbRam = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar10 = new DevComponents.DotNetBar.RibbonBar();
            this.btnCasCadeSpeed = new DevComponents.DotNetBar.ButtonX();
            this.cbCasCadeSpeed = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.btnCasCadeMode = new DevComponents.DotNetBar.ButtonX();
            this.cbCaseCadeMode = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.dblGammaTag = new DevComponents.Editors.DoubleInput();
            this.btnSetGammaTag = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.btSetCorrectionOnOff = new DevComponents.DotNetBar.ButtonX();
            this.cbCorrectionOnOff = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribVideoMode = new DevComponents.DotNetBar.RibbonBar();
            this.btnVideoMode = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.cbVideoMode = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbWorkColor = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribBlank = new DevComponents.DotNetBar.RibbonBar();
            this.intUnitLineBlankingTime = new DevComponents.Editors.IntegerInput();
            this.intBlankTime = new DevComponents.Editors.IntegerInput();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.btnRowXiaoYin = new DevComponents.DotNetBar.ButtonX();
            this.btnBlackChang = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.tabFunctionDebug = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel10 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx12 = new DevComponents.DotNetBar.PanelEx();
            this.btnCloseScr = new DevComponents.DotNetBar.ButtonX();
            this.btnOpenScr = new DevComponents.DotNetBar.ButtonX();
            this.tabOpencloseScreen = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.ribReadPara = new DevComponents.DotNetBar.RibbonBar();
            this.btnReadParam = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.rbSourceLight = new DevComponents.DotNetBar.RibbonBar();
            this.sliderLightPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.btnSendLight = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.intLightB = new DevComponents.Editors.IntegerInput();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.intLightG = new DevComponents.Editors.IntegerInput();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.intLightR = new DevComponents.Editors.IntegerInput();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.rbCmdDelay = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.tabAdvance = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.cbUtype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnReadCorrect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.btnCorrectDown = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.btnSwitchFpgaSection = new DevComponents.DotNetBar.ButtonX();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.btnDownMCU = new DevComponents.DotNetBar.ButtonX();
            this.txtMbMCU = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.ribTVFirmware = new DevComponents.DotNetBar.RibbonBar();
            this.btnfrontfpgaTest = new DevComponents.DotNetBar.ButtonX();
            this.cbfrontzone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnfrontfpgadown = new DevComponents.DotNetBar.ButtonX();
            this.txtfrontfpga = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.ribProgDownload = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.rbHDMI = new DevComponents.DotNetBar.RibbonBar();
            this.btnHdmiSelect = new DevComponents.DotNetBar.ButtonX();
            this.cbHdmiSelect = new DevComponents.DotNetBar.ComboBoxItem();
            this.tabSignalSelect = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.intSendWait = new DevComponents.Editors.IntegerInput();
            this.intPacketDelay = new DevComponents.Editors.IntegerInput();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.btnEditPlayer = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemovePlayer = new DevComponents.DotNetBar.ButtonItem();
            this.btnLocate = new DevComponents.DotNetBar.ButtonItem();
            this.btnPingPrimary = new DevComponents.DotNetBar.ButtonItem();
            this.btnPingSub = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommandPrimary = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommandSecond = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.switchOutputONOFF = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.sliderMonitorZoom = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZoom = new DevComponents.DotNetBar.Controls.Slider();
            this.btnStopCmd = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.ribbonBar12 = new DevComponents.DotNetBar.RibbonBar();
            this.playerContainer = new DevComponents.DotNetBar.PanelEx();
            this.ctxMenuPlayer = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnPlayerMenu = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownCorrectionData = new DevComponents.DotNetBar.ButtonItem();
            this.btnUnitMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.btnUnitLocate = new DevComponents.DotNetBar.ButtonItem();
            this.btnUnitCommand = new DevComponents.DotNetBar.ButtonItem();
            this.btnWiringMenu = new DevComponents.DotNetBar.ButtonItem();
            this.btnSetIP = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditEntrance = new DevComponents.DotNetBar.ButtonItem();
            this.btnmenuCancelEntrance = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuWiring1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuWiring2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuManualWiring = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancelWiring = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuCordinate = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuOffset = new DevComponents.DotNetBar.ButtonItem();
            this.btnNetTest = new DevComponents.DotNetBar.ButtonItem();
            this.unitMonitorDraw = new System.Windows.Forms.Panel();
            this.playerDraw = new System.Windows.Forms.Panel();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem2 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem3 = new DevComponents.DotNetBar.ComboBoxItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem3 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem4 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem5 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem4 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem5 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem6 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem7 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem8 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem9 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem10 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem11 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem12 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem13 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem14 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboBoxItem15 = new DevComponents.DotNetBar.ComboBoxItem();
            this.panelHeaderContainer = new DevComponents.DotNetBar.PanelEx();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.ribDataFile.SuspendLayout();
            this.ribAutoCreateBackIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipbackend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbackStart)).BeginInit();
            this.tabControlPanel5.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.ribUnitMonitorLog.SuspendLayout();
            this.ribWarnSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReadTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblWarnTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEarlyWarnTemp)).BeginInit();
            this.ribStartStop.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.rbRGBSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleRed)).BeginInit();
            this.ribGamma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblSimple)).BeginInit();
            this.ribLightAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intColorTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLight)).BeginInit();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel9.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.ribbonBar8.SuspendLayout();
            this.ribbonBar7.SuspendLayout();
            this.ribbonBar6.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intOffsetY)).BeginInit();
            this.rbIPAutoSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipStart)).BeginInit();
            this.rbScreenInfoSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPlayerColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intPlayerRow)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.ribbonBar11.SuspendLayout();
            this.ribbonBar10.SuspendLayout();
            this.ribbonBar9.SuspendLayout();
            this.ribbonBar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblGammaTag)).BeginInit();
            this.ribbonBar3.SuspendLayout();
            this.ribVideoMode.SuspendLayout();
            this.ribBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitLineBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intBlankTime)).BeginInit();
            this.tabControlPanel10.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.ribReadPara.SuspendLayout();
            this.rbSourceLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intLightB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightR)).BeginInit();
            this.tabControlPanel7.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.ribbonBar5.SuspendLayout();
            this.ribbonBar13.SuspendLayout();
            this.ribbonBar2.SuspendLayout();
            this.ribTVFirmware.SuspendLayout();
            this.tabControlPanel8.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.rbHDMI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intSendWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intPacketDelay)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.playerContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctxMenuPlayer)).BeginInit();
            this.panelHeaderContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnColorAdv
            // 
            this.btnColorAdv.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColorAdv.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnColorAdv.Location = new System.Drawing.Point(247, 0);
            this.btnColorAdv.Name = "btnColorAdv";
            this.btnColorAdv.Size = new System.Drawing.Size(42, 23);
            this.btnColorAdv.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnColorAdv.TabIndex = 2;
            this.btnColorAdv.Text = "高级";
            this.btnColorAdv.Click += new System.EventHandler(this.btnColorAdv_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel9);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel10);
            this.tabControl1.Controls.Add(this.tabControlPanel6);
            this.tabControl1.Controls.Add(this.tabControlPanel7);
            this.tabControl1.Controls.Add(this.tabControlPanel8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.Size = new System.Drawing.Size(1024, 135);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Document;
            this.tabControl1.TabIndex = 3;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabFullScreen);
            this.tabControl1.Tabs.Add(this.tabWiring);
            this.tabControl1.Tabs.Add(this.tabColorAdjust);
            this.tabControl1.Tabs.Add(this.tabFunctionDebug);
            this.tabControl1.Tabs.Add(this.tabSignalSelect);
            this.tabControl1.Tabs.Add(this.ribProgDownload);
            this.tabControl1.Tabs.Add(this.tabAdvance);
            this.tabControl1.Tabs.Add(this.tabUnitMonitor);
            this.tabControl1.Tabs.Add(this.tabSysSet);
            this.tabControl1.Tabs.Add(this.tabOpencloseScreen);
            this.tabControl1.Tag = "fullscreen";
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            this.tabControl1.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tabControl1_SelectedTabChanging);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panelEx1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabFullScreen;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.ribDataFile);
            this.panelEx1.Controls.Add(this.ribbonBar1);
            this.panelEx1.Controls.Add(this.ribAutoCreateBackIP);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1022, 108);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemOnBarBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // ribDataFile
            // 
            this.ribDataFile.AutoOverflowEnabled = true;
            this.ribDataFile.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribDataFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribDataFile.ContainerControlProcessDialogKey = true;
            this.ribDataFile.Controls.Add(this.btnSave);
            this.ribDataFile.Controls.Add(this.btnImport);
            this.ribDataFile.Controls.Add(this.btnExport);
            this.ribDataFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer16,
            this.controlContainerItem3});
            this.ribDataFile.Location = new System.Drawing.Point(231, 2);
            this.ribDataFile.Name = "ribDataFile";
            this.ribDataFile.Size = new System.Drawing.Size(260, 104);
            this.ribDataFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribDataFile.TabIndex = 0;
            this.ribDataFile.Text = "导入导出";
            this.ribDataFile.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribDataFile.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSave.Location = new System.Drawing.Point(171, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(81, 58);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSave.Symbol = "\uF0C7";
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnImport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnImport.Location = new System.Drawing.Point(5, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(81, 58);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnImport.Symbol = "\uF019";
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExport.Location = new System.Drawing.Point(87, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 58);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnExport.Symbol = "\uF093";
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // itemContainer16
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this.ribbonBar1.Location = new System.Drawing.Point(3, 2);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(227, 104);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 6;
            this.ribbonBar1.Text = "命令延时";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribAutoCreateBackIP
            // 
            this.ribAutoCreateBackIP.AutoOverflowEnabled = true;
            this.ribAutoCreateBackIP.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribAutoCreateBackIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribAutoCreateBackIP.ContainerControlProcessDialogKey = true;
            this.ribAutoCreateBackIP.Controls.Add(this.ckSetBakIPContinue);
            this.ribAutoCreateBackIP.Controls.Add(this.btnCreateBackIP);
            this.ribAutoCreateBackIP.Controls.Add(this.ipbackend);
            this.ribAutoCreateBackIP.Controls.Add(this.labelX24);
            this.ribAutoCreateBackIP.Controls.Add(this.ipbackStart);
            this.ribAutoCreateBackIP.Controls.Add(this.labelX25);
            this.ribAutoCreateBackIP.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer18});
            this.ribAutoCreateBackIP.Location = new System.Drawing.Point(1172, 4);
            this.ribAutoCreateBackIP.Name = "ribAutoCreateBackIP";
            this.ribAutoCreateBackIP.Size = new System.Drawing.Size(270, 104);
            this.ribAutoCreateBackIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribAutoCreateBackIP.TabIndex = 3;
            this.ribAutoCreateBackIP.Text = "IP自动配置(备)";
            this.ribAutoCreateBackIP.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribAutoCreateBackIP.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ckSetBakIPContinue
            // 
            this.ckSetBakIPContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckSetBakIPContinue.Checked = true;
            this.ckSetBakIPContinue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSetBakIPContinue.CheckValue = "Y";
            this.ckSetBakIPContinue.Location = new System.Drawing.Point(83, 52);
            this.ckSetBakIPContinue.Name = "ckSetBakIPContinue";
            this.ckSetBakIPContinue.Size = new System.Drawing.Size(100, 23);
            this.ckSetBakIPContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ckSetBakIPContinue.TabIndex = 4;
            this.ckSetBakIPContinue.Text = "继续分配";
            // 
            // btnCreateBackIP
            // 
            this.btnCreateBackIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateBackIP.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCreateBackIP.Location = new System.Drawing.Point(211, 3);
            this.btnCreateBackIP.Name = "btnCreateBackIP";
            this.btnCreateBackIP.Size = new System.Drawing.Size(50, 23);
            this.btnCreateBackIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCreateBackIP.TabIndex = 3;
            this.btnCreateBackIP.Text = "设置";
            this.btnCreateBackIP.Click += new System.EventHandler(this.btnCreateBackIP_Click);
            // 
            // ipbackend
            // 
            this.ipbackend.AllowEmptyState = false;
            this.ipbackend.AutoOverwrite = true;
            this.ipbackend.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipbackend.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipbackend.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipbackend.ButtonFreeText.Visible = true;
            this.ipbackend.Location = new System.Drawing.Point(80, 28);
            this.ipbackend.Name = "ipbackend";
            this.ipbackend.Size = new System.Drawing.Size(128, 21);
            this.ipbackend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ipbackend.TabIndex = 2;
            this.ipbackend.Value = "192.168.1.32";
            // 
            // labelX24
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Location = new System.Drawing.Point(7, 29);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(70, 23);
            this.labelX24.TabIndex = 1;
            this.labelX24.Text = "结束地址";
            // 
            // ipbackStart
            // 
            this.ipbackStart.AllowEmptyState = false;
            this.ipbackStart.AutoOverwrite = true;
            this.ipbackStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipbackStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipbackStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipbackStart.ButtonFreeText.Visible = true;
            this.ipbackStart.Location = new System.Drawing.Point(80, 4);
            this.ipbackStart.Name = "ipbackStart";
            this.ipbackStart.Size = new System.Drawing.Size(128, 21);
            this.ipbackStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ipbackStart.TabIndex = 2;
            this.ipbackStart.Value = "192.168.1.32";
            // 
            // labelX25
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Location = new System.Drawing.Point(7, 5);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(70, 23);
            this.labelX25.TabIndex = 1;
            this.labelX25.Text = "起始地址";
            // 
            // itemContainer18
            // 
            this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tabFullScreen
            // 
            this.tabFullScreen.AttachedControl = this.tabControlPanel1;
            this.tabFullScreen.Name = "tabFullScreen";
            this.tabFullScreen.Text = "整屏参数设置";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.panelEx7);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(1024, 110);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabUnitMonitor;
            // 
            // panelEx7
            // 
            this.panelEx7.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx7.Controls.Add(this.ribMonitorDataExport);
            this.panelEx7.Controls.Add(this.ribUnitMonitorLog);
            this.panelEx7.Controls.Add(this.ribWarnSet);
            this.panelEx7.Controls.Add(this.rbUnitMonitorItem);
            this.panelEx7.Controls.Add(this.ribStartStop);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(1, 1);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(1022, 108);
            this.panelEx7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemOnBarBorder;
            this.panelEx7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx7.Style.GradientAngle = 90;
            this.panelEx7.TabIndex = 0;
            // 
            // ribMonitorDataExport
            // 
            this.ribMonitorDataExport.AutoOverflowEnabled = true;
            this.ribMonitorDataExport.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribMonitorDataExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribMonitorDataExport.ContainerControlProcessDialogKey = true;
            this.ribMonitorDataExport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer25});
            this.ribMonitorDataExport.Location = new System.Drawing.Point(598, 3);
            this.ribMonitorDataExport.Name = "ribMonitorDataExport";
            this.ribMonitorDataExport.Size = new System.Drawing.Size(98, 104);
            this.ribMonitorDataExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribMonitorDataExport.TabIndex = 4;
            this.ribMonitorDataExport.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribMonitorDataExport.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer25
            // 
            this.itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer25.Name = "itemContainer25";
            this.itemContainer25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribUnitMonitorLog
            // 
            this.ribUnitMonitorLog.AutoOverflowEnabled = true;
            this.ribUnitMonitorLog.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribUnitMonitorLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribUnitMonitorLog.ContainerControlProcessDialogKey = true;
            this.ribUnitMonitorLog.Controls.Add(this.btnMonitorLog);
            this.ribUnitMonitorLog.Location = new System.Drawing.Point(696, 4);
            this.ribUnitMonitorLog.Name = "ribUnitMonitorLog";
            this.ribUnitMonitorLog.Size = new System.Drawing.Size(70, 104);
            this.ribUnitMonitorLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribUnitMonitorLog.TabIndex = 3;
            this.ribUnitMonitorLog.Text = "监控日志";
            this.ribUnitMonitorLog.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribUnitMonitorLog.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribUnitMonitorLog.Visible = false;
            // 
            // btnMonitorLog
            // 
            this.btnMonitorLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMonitorLog.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMonitorLog.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMonitorLog.Location = new System.Drawing.Point(4, 8);
            this.btnMonitorLog.Name = "btnMonitorLog";
            this.btnMonitorLog.Size = new System.Drawing.Size(61, 61);
            this.btnMonitorLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMonitorLog.Symbol = "\uF02D";
            this.btnMonitorLog.TabIndex = 0;
            this.btnMonitorLog.Tag = "0";
            this.btnMonitorLog.Text = "日志";
            this.btnMonitorLog.Click += new System.EventHandler(this.btnMonitorLog_Click);
            // 
            // ribWarnSet
            // 
            this.ribWarnSet.AutoOverflowEnabled = true;
            this.ribWarnSet.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribWarnSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribWarnSet.ContainerControlProcessDialogKey = true;
            this.ribWarnSet.Controls.Add(this.labelX39);
            this.ribWarnSet.Controls.Add(this.labelX38);
            this.ribWarnSet.Controls.Add(this.labelX37);
            this.ribWarnSet.Controls.Add(this.labelX29);
            this.ribWarnSet.Controls.Add(this.btnWarnSet);
            this.ribWarnSet.Controls.Add(this.dblReadTime);
            this.ribWarnSet.Controls.Add(this.dblWarnTemp);
            this.ribWarnSet.Controls.Add(this.dblEarlyWarnTemp);
            this.ribWarnSet.Controls.Add(this.labelX27);
            this.ribWarnSet.Controls.Add(this.labelX26);
            this.ribWarnSet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer23});
            this.ribWarnSet.Location = new System.Drawing.Point(141, 3);
            this.ribWarnSet.Name = "ribWarnSet";
            this.ribWarnSet.Size = new System.Drawing.Size(277, 104);
            this.ribWarnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribWarnSet.TabIndex = 2;
            this.ribWarnSet.Text = "报警温度、读取时间";
            this.ribWarnSet.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribWarnSet.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX39
            // 
            this.labelX39.AutoSize = true;
            this.labelX39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX39.Location = new System.Drawing.Point(190, 70);
            this.labelX39.Name = "labelX39";
            this.labelX39.Size = new System.Drawing.Size(13, 16);
            this.labelX39.TabIndex = 5;
            this.labelX39.Text = "m";
            // 
            // labelX38
            // 
            this.labelX38.AutoSize = true;
            this.labelX38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX38.Location = new System.Drawing.Point(187, 31);
            this.labelX38.Name = "labelX38";
            this.labelX38.Size = new System.Drawing.Size(19, 16);
            this.labelX38.TabIndex = 5;
            this.labelX38.Text = "℃";
            // 
            // labelX37
            // 
            this.labelX37.AutoSize = true;
            this.labelX37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX37.Location = new System.Drawing.Point(187, 10);
            this.labelX37.Name = "labelX37";
            this.labelX37.Size = new System.Drawing.Size(19, 16);
            this.labelX37.TabIndex = 5;
            this.labelX37.Text = "℃";
            // 
            // labelX29
            // 
            this.labelX29.AutoSize = true;
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.Location = new System.Drawing.Point(6, 51);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(56, 18);
            this.labelX29.TabIndex = 4;
            this.labelX29.Text = "时间间隔";
            // 
            // btnWarnSet
            // 
            this.btnWarnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWarnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
