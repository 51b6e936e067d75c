/*
 * Plugin window for adjusting the bright and dark edge lines of LED cabinet calibration data.
 * Reading fetches the cabinet's calibration into Path/Calibration/Source, either as one
 * whole-cabinet file or as per-module files that are then merged. The tree and edgCtrl let the
 * user set gray values for each cabinet or module area of the model held in _formData. Writing
 * scales the source by datapercent, applies those edge values and gamma to produce Target, sends
 * that to the main board, and then makes it the new source. Device work runs on background
 * threads: ShowProcessBar, run through BeginInvoke, opens a modal progress dialog and sets the
 * myIncrease and closeProgress delegates that the worker then calls. A write needs a read in the
 * same session, because Form1_Load clears the Source folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TWishEdgModel_9553;
using LorroVikEdgModel_9553 = TWishEdgModel_9553;
using LorsaBex;
using LorroVikCalibration54Lib30_9553 = LorsaBex;
using DorreDor;
using System.IO;
using PluginLib;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CalibrationProcessLib;
using System.Net;
using System.Threading;
using LanguageLib;
using TimeElapsed = LorneVan.TimeElapsed;

namespace CyveLio
{
    public partial class Form1 : BaseFormV2
    {
        #region 私有成员
        /// <summary>
        /// Values are cast to byte and sent through tws_SetTestColor in ChangeMBtoTestColor. Black
        /// is set before module data is read or written. Blue is set after the per-module read and
        /// write for non-"none" panels. White is set when the module read-back flow stops or ends.
        /// </summary>
        enum TestModeColor
        {
            None = 0,
            Red = 1,
            Green = 2,
            Blue = 3,
            White=4,
            Black=5
        }
        /// <summary>
        /// Milliseconds of pause used after BeginInvoke(mi). It gives the UI thread time to run
        /// ShowProcessBar, which assigns myIncrease and closeProgress, before the worker calls
        /// them. It is also used before retry prompts, so a failure message stays on screen for a
        /// moment.
        /// </summary>
        private const int DownFinishSleep = 1000;
        /// <summary>
        /// Holds the whole edge model and settings: players, outputs, cabinets, modules,
        /// datapercent, StartGray, Gamma and the preview location. It is replaced as a whole by
        /// each load from XML and written to Path/Data/Config.xml by Save.
        /// </summary>
        private FormData _formData;
        /// <summary>
        /// Area of the cabinet or module last selected in the tree. It is the same object the model
        /// holds, so edgCtrl_PercentChanged edits _formData directly through it. It stays null
        /// until a matching node is selected.
        /// </summary>
        private LorroVikEdgModel_9553.Area areaData;
        /// <summary>
        /// Set by ShowProcessBar to the dialog's CloseProgress. Each device helper calls it in its
        /// finally block, so every helper call opens and closes its own dialog.
        /// </summary>
        private SendEdgDataProgress.CloseHandler closeProgress;
        /// <summary>
        /// Wrapper around tws.dll used for cabinet-level reads and writes, test colors, the
        /// calibration switch and timeouts. OpenDev closes and reopens it before almost every call.
        /// </summary>
        private calibration54Lib30 m_DLL;
        /// <summary>
        /// Set to ShowProgress in Form1_Load and passed to each library read or write as the
        /// progress callback.
        /// </summary>
        private ProgressCallBackByDevice m_progressCallBack;
        private SendEdgDataProgress.IncreaseHandle myIncrease;
        /// <summary>
        /// Current progress dialog. A new instance is made on every ShowProcessBar call.
        /// </summary>
        private SendEdgDataProgress myProcessBar;
        /// <summary>
        /// Created on first use by btnPreview_Click. It is checked with IsDisposed everywhere,
        /// because the user can close it independently of this form.
        /// </summary>
        private PreviewForm previewForm;
        /// <summary>
        /// Panel type last reported by the host. InitData builds outputs from its module counts.
        /// Device operations call GetSelectedPanelType again instead of using this field.
        /// </summary>
        public UnitTypeV2 unitType;
        /// <summary>
        /// True while threadReadAllModuleCDandWrite2MB is running. btnWriteToLamp_Click_1 uses it
        /// to choose between starting the command and stopping it. ThreadStopFunction keeps
        /// resending stop until the worker clears it.
        /// </summary>
        private bool m_bCommandRunning;
        private bool m_bWriteMBFPGA_Stop;
        private bool m_bWriteMCU_Stop;
        private bool m_bWriteMBCalibrationData_Stop;
        private bool m_bReadMBCalibrationData_Stop;
        private bool m_bWriteModuleCD_Stop;
        private bool m_bReadModuleCD_Stop;
        private bool m_bWriteModuleFiles_Stop;
        private bool m_bWriteModuleFPGA_Stop;
        private bool m_bWriteCabinetFileToModules_Stop;
        /// <summary>
        /// Stop request for the module read-back command. The worker checks it before each module
        /// read, before the merge and before the write, and clears it on every exit path.
        /// </summary>
        private bool m_bReadModulesDataToMB_Stop;
        private bool m_bReadAllModules_Stop;

        /// <summary>
        /// Writes an empty line to the host's output. The true flag makes the host prefix it with
        /// the time.
        /// </summary>
        private void WriteTime()
        {
            BaseFormV2.WriteLine("", true);
        }
        /// <summary>
        /// The two helpers differ only in the flag passed to BaseFormV2.WriteLine, which selects
        /// whether a timestamp is added.
        /// </summary>
        private void WriteOutputWithTime(string msg)
        {
            BaseFormV2.WriteLine(msg, true);
        }

        private void WriteOutputWithoutTime(string msg)
        {
            BaseFormV2.WriteLine(msg, false);
        }
        /// <summary>
        /// Returns 1 whatever panel type is selected. The value is passed as the mode argument of
        /// the zdat and dat conversions.
        /// </summary>
        private int GetUnitCalibrationMode()
        {
            var unitType = BaseFormV2.GetSelectedPanelType();
            var mode = 1;
            return mode;
        }
        /// <summary>
        /// Looks up the host's translation for a source-language text. It is used for messages
        /// built in code rather than from the language file.
        /// </summary>
        private string Trans(string txt)
        {
            return TranslateCodeText(txt);
        }
        /// <summary>
        /// Second handle to the same tws.dll, with its own device number in devNum. It is used for
        /// module-level reads and writes and for file merge and divide. It is created in
        /// Form1_Load, so handlers that use it must run after load.
        /// </summary>
        DorreDorOper twsOper = null;
        /// <summary>
        /// Loads and saves _formData as XML. Every load and save in this form goes through this one
        /// instance.
        /// </summary>
        FormDataHelper formDataHelper = new FormDataHelper();
        /// <summary>
        /// Language read once when the form is constructed. Form1_Load and Form1_reActived pass it
        /// to MultiLanguage.GetNames.
        /// </summary>
        private readonly string lang = MultiLanguage.ReadDefaultLanguage();
        private Color BACKGROUND_COLOR = Color.White;

        private bool m_bDevOpen = false;
        /// <summary>
        /// Name prefix of the OutputConfig controls that CreateOutput adds to gpPara. Output i is
        /// found as "edgBright_" + i, starting at 0. Several handlers repeat this prefix as a
        /// literal, so the two must stay equal.
        /// </summary>
        private string outputKeyName = "edgBright_";
        private string path = "";
        /// <summary>
        /// Path of the ...tmp.sdat working copy. It is set both by the read handler and by the
        /// write loop.
        /// </summary>
        public string tmpsource = null;

        /// <summary>
        /// Device number returned by twsOper.sys_OpenDev. It starts at -1 and OpenDev replaces it
        /// on each reopen.
        /// </summary>
        private int devNum = -1;
        /// <summary>
        /// Third argument passed to the progress dialog's Increase. It is true only while the
        /// module read-back worker is running, and that worker's finally block resets it.
        /// </summary>
        private bool showCustomerText = false;
        private string DateTimeFolder = "";
        #endregion

        #region 公有成员
        /// <summary>
        /// Communication settings last read in ResetIPList or cbIPList_SelectedIndexChanged.
        /// OpenDev reads its own fresh copy into a local with the same name.
        /// </summary>
        public CommunicationType commType { get; set; }


        #endregion

        #region 构造函数
        /// <summary>
        /// Only builds the controls here. Devices, configuration and the tree are set up in
        /// Form1_Load, which the host's Load event runs afterwards.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        #endregion

        #region private function
        /// <summary>
        /// Progress callback handed to the device libraries, which call it from their worker
        /// threads. The device argument is ignored. Invoke marshals the update onto the UI thread.
        /// Until a progress dialog has set myIncrease, updates are dropped.
        /// </summary>
        public void ShowProgress(int device, int val, string txt)
        {
            if (myIncrease!=null)
            {
                object[] parameters = new object[3] { txt, val, showCustomerText };
                // The array order matches the Increase handler's parameters: text, value, then the
                // showCustomerText flag.
                Invoke(myIncrease, parameters);
            }
        }
        /// <summary>
        /// Closes and reopens both library handles using the host's current link type and the text
        /// selected in cbIPList, so the latest selection is used. Only m_DLL's open result is
        /// returned. devNum simply keeps whatever sys_OpenDev gives back.
        /// </summary>
        bool OpenDev()
        {
            // Closing first lets the same port or socket be opened again. Without it, a second
            // open of the same port could fail.
            m_DLL.CloseDevice();
            // CommunicationWay 0 selects the serial branch. Any other value goes to UDP.
            var commType = GetCommunicationType();
            if (commType.CommunicationWay == 0)
            {
                // For serial links, the selected text has its "com" prefix removed, so "COM3" is
                // passed as "3"; both links open that port (Localport).
                twsOper.sys_CloseDev(devNum);
                devNum = twsOper.sys_OpenDev(PROTOCOL.COM, commType.Localport, 0, "", commType.Baudrate);
                bool flag = m_DLL.OpenDevice(cbIPList.Text.ToLower().Replace("com", ""), commType.Localport, PROTOCOL.COM);
                return flag;
            }
            else
            {
                // Network link: twsOper opens UDP to the selected address on remote port 8001 and
                // sets packet delay and send wait to 1 on that handle. m_DLL is then opened on the
                // same address.
                twsOper.sys_CloseDev(devNum);
                devNum = twsOper.sys_OpenDev(PROTOCOL.UDP, 0, 8001, cbIPList.Text, 0);
                twsOper.sys_PacketDelay(devNum, 1);
                twsOper.sys_SendWait(devNum, 1);
                bool flag = m_DLL.OpenDevice(cbIPList.Text, 0);
                return flag;
            }

        }

        /// <summary>
        /// 停止命令
        /// </summary>
        private void StopCommand()
        {
            // Given to the progress dialog as its StopCommand. It asks both libraries to stop, the
            // second one on the current devNum, and then closes the dialog.
            m_DLL.ManualStop();
            if (twsOper != null)
            {
                twsOper.sys_Stop(this.devNum);
            }
            // The two-second pause comes before closeProgress, so the stop requests are sent
            // before the dialog disappears.
            Thread.Sleep(2000);
            closeProgress();
        }
        /// <summary>
        /// Run on the UI thread through BeginInvoke(mi) from a worker. Both delegate fields are
        /// assigned before ShowDialog, because ShowDialog does not return until the dialog closes
        /// and the worker needs them while it is open.
        /// </summary>
        private void ShowProcessBar()
        {
            // The dialog gets the plugin path and the device wrapper. A fresh dialog is made on
            // every call, so the delegates always point at the dialog that is currently open.
            myProcessBar = new SendEdgDataProgress(Path,m_DLL);
            myIncrease = myProcessBar.Increase;
            closeProgress = myProcessBar.CloseProgress;
            myProcessBar.StopCommand = StopCommand;
            myProcessBar.StartPosition = FormStartPosition.CenterParent;
            myProcessBar.ShowInTaskbar = false;
            myProcessBar.ShowDialog(this);
        }
        /// <summary>
        /// Selects the first cabinet, or in module mode the first module of that cabinet, which
        /// raises AfterNodeSelect and loads edgCtrl and areaData. It requires at least one output
        /// with a cabinet, and a module in module mode. The index chain throws on an empty level.
        /// </summary>
        void SelectFirstObject()
        {
            switch (_formData.EdgState)
            {
                case EdgState.Cabinate:
                    treeUnit.SelectedNode = treeUnit.Nodes[0].Nodes[0].Nodes[0];
                    break;
                case EdgState.Module:
                    treeUnit.SelectedNode = treeUnit.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                    break;
            }
        }
        /// <summary>
        /// Every text comes from the language file, looked up by form name and key. The slider2
        /// label uses the key "labelX10", and both confirm buttons share the key "btnSetStartGray".
        /// </summary>
        void ChangeLanguage()
        {
            gpPara.Text = MultiLanguage.GetNames(Name, "gpPara");
            btnReadData.Text = MultiLanguage.GetNames(Name, "btnReadData");
            btnWriteToMB.Text = MultiLanguage.GetNames(Name, "btnWriteToMB");
            btnPreview.Text = MultiLanguage.GetNames(Name, "btnPreview");
            btnPreviewReset.Text = MultiLanguage.GetNames(Name, "btnPreviewReset");
            btnCalibrationOn.Text = MultiLanguage.GetNames(Name, "btnCalibrationOn");
            btnCalibrationOff.Text = MultiLanguage.GetNames(Name, "btnCalibrationOff");
            btnBackdata.Text = MultiLanguage.GetNames(Name, "btnBackdata");
            btnRestoredata.Text = MultiLanguage.GetNames(Name, "btnRestoredata");
            btnWriteToLamp.Text = MultiLanguage.GetNames(Name, "btnWriteToLamp");
            btnSetOutputCount.Text = MultiLanguage.GetNames(Name, "btnSetOutputCount");
            btnLoad.Text = MultiLanguage.GetNames(Name, "btnLoad");
            btnSaveAs.Text = MultiLanguage.GetNames(Name, "btnSaveAs");
            btnLoadPreData.Text = MultiLanguage.GetNames(Name, "btnLoadPreData");

            labelX4.Text = MultiLanguage.GetNames(Name, "labelX4");
            labelX9.Text = MultiLanguage.GetNames(Name, "labelX9");
            labelX7.Text = MultiLanguage.GetNames(Name, "labelX7");
            labelX8.Text = MultiLanguage.GetNames(Name, "labelX8");

            btnReadData.Tooltip = MultiLanguage.GetNames(Name, "tips1");
            btnWriteToMB.Tooltip = MultiLanguage.GetNames(Name, "tips2");
            btnPreview.Tooltip = MultiLanguage.GetNames(Name, "tips3");
            btnPreviewReset.Tooltip = MultiLanguage.GetNames(Name, "tips4");

            slider2.Text = MultiLanguage.GetNames(Name, "labelX10");
            btnSetStartGray.Text = MultiLanguage.GetNames(Name, "btnSetStartGray");
            buttonX1.Text = MultiLanguage.GetNames(Name, "btnSetStartGray");
            slider1.Text = MultiLanguage.GetNames(Name, "silder1");
        }
        #endregion

        #region 内部事件处理
        /// <summary>
        /// Clears the working folders and loads language, devices, the saved model, the controls,
        /// the tree and the address list, in that order. Later steps rely on earlier ones: the
        /// OutputConfig controls must exist before their sizes are set, and m_DLL must exist before
        /// ResetIPList.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Source holds the last read. Clearing it at each start means a write can only follow
            // a read made in this session.
            string s1 = Path + "\\Calibration\\Source"; string s2 = Path + "\\Calibration\\Target";
            try
            {
                if (Directory.Exists(s1)) Directory.Delete(s1, true);
                // Directory.Delete without the recursive flag only removes an empty folder. If it
                // throws, the empty catch also skips both CreateDirectory calls, and FileExist
                // creates the folders later.
                if (Directory.Exists(s2)) Directory.Delete(s2);
                Directory.CreateDirectory(s1);
                Directory.CreateDirectory(s2);
            }
            catch { }
             
            // Worker threads change Enabled and Cursor and open message boxes owned by this form.
            // With this set to false, WinForms does not raise its cross-thread exception for those
            // calls.
            CheckForIllegalCrossThreadCalls = false;
            MultiLanguage.GetNames(this, lang, Plugin.Path + "\\Language");
            ChangeLanguage();
            this.Width = 2000;
            // Both libraries load tws.dll from the plugin's Path. InitialDLL must run before any
            // other m_DLL call.
            m_DLL = new calibration54Lib30(Path + "\\tws.dll");
            m_DLL.InitialDLL();
            // The device address comes from the host's selected unit address.
            // Form1_UnitAddressChanged updates it later.
            m_DLL.SetDeviceAddress(BaseFormV2.GetUnitAddr().X, BaseFormV2.GetUnitAddr().Y);
            m_DLL.ModifyTime(BaseFormV2.GetSendDataTime(), BaseFormV2.GetReceiveDataTime());
            this.twsOper = new DorreDorOper(Path + "\\tws.dll");
            twsOper.sys_Initial();
            // Must be assigned before any read or write passes m_progressCallBack to a library.
            m_progressCallBack = ShowProgress;
            this.unitType = BaseFormV2.GetSelectedPanelType();
            // Creates the OutputConfig controls for the current count. The loop below looks them
            // up by name and would get null without them.
            intOutputCount_ValueChanged(null, null);
            // Setting intOutputCount.Value raises ValueChanged and CreateOutput again, so the
            // number of controls follows the saved output count.
            _formData = formDataHelper.LoadData(Path + "/Data/Config.xml");
            intOutputCount.Value = _formData.Players[0].OutputCount;

            // dblStartGray shows datapercent, which the write step scales by, and slider2 mirrors
            // it. numpercent and slider1 show StartGray. Each pair copies the other in its
            // ValueChanged handler. The slider side holds an int, so a value such as 85.6 appears
            // there as 85.
            dblStartGray.Value = _formData.datapercent;
            slider2.Value =(int) _formData.datapercent;

            numpercent.Value = _formData.StartGray;
            slider1.Value = (int)_formData.StartGray;
            // Caps the edge inputs at 9999. Form1_UnitTypeChanged later sets the cap to 200 minus
            // StartGray.
            edgCtrl.MaxValue = 9999;
            // Both check boxes use RadioButton style in the same panel, so checking one clears the
            // other. InitData and InitTree read only ckSingleModule.
            if(_formData.EdgState==EdgState.Cabinate)
            {
                ckSingleCabinate.Checked = true;
            }
            else
            {
                ckSingleModule.Checked = true;
            }

            // Copies each output's cabinet rows and columns into its hidden OutputConfig. InitData
            // builds the model from those controls, so they must match the loaded data. Disabling
            // them keeps them read-only.
            var name = "edgBright_";
            for (var i = 0; i < intOutputCount.Value; i++)
            {
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Row = _formData.Players[0].Outputs[i].CabinateRowCount;
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Column = _formData.Players[0].Outputs[i].CabinateColumnCount;

                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Enabled = false;
            }

            // This tree and selection come from the loaded data. InitDataInterface then replaces
            // Players[0] with a model built from the control sizes and InitPercent, and rebuilds
            // the tree again.
            InitTree();
            SelectFirstObject();
            InitDataInterface();
            FileExist();

            // The handler is detached while the list is refilled, so setting SelectedIndex does
            // not reopen the device a second time. ResetIPList opens the device itself.
            cbIPList.SelectedIndexChanged -= new System.EventHandler(this.cbIPList_SelectedIndexChanged);
            ResetIPList();
            cbIPList.SelectedIndexChanged += new System.EventHandler(this.cbIPList_SelectedIndexChanged);

            // Set after ChangeLanguage, because the "ipaddr" key is not part of ChangeLanguage.
            labelX11.Text = MultiLanguage.GetNames(this.Name, "ipaddr");
        }

        /// <summary>
        /// Creates Source and Target under Plugin.Path if they are missing. Every read and write
        /// path writes into these folders.
        /// </summary>
        private void FileExist()
        {
            if (!Directory.Exists(Plugin.Path + "/Calibration/Source"))
            {
                Directory.CreateDirectory(Plugin.Path + "/Calibration/Source");
            }
            if (!Directory.Exists(Plugin.Path + "/Calibration/Target"))
            {
                Directory.CreateDirectory(Plugin.Path + "/Calibration/Target");
            }
        }

        /// <summary>
        /// Raised by the host when the panel type changes. It reloads Config.xml and rebuilds the
        /// controls, the tree and the model like Form1_Load, but without resetting folders or
        /// devices.
        /// </summary>
        private void Form1_UnitTypeChanged(UnitTypeV2 unitType)
        {
            this.unitType = unitType;
            intOutputCount_ValueChanged(null, null);
            _formData = formDataHelper.LoadData(Path + "/Data/Config.xml");
            intOutputCount.Value = _formData.Players[0].OutputCount;
            dblStartGray.Value = _formData.datapercent;
            numpercent.Value = _formData.StartGray;
            // Edge values are capped so that StartGray plus an edge value stays within 200. For
            // example, StartGray 30 gives a maximum of 170.
            edgCtrl.MaxValue = 200 - _formData.StartGray;
            if (_formData.EdgState == EdgState.Cabinate)
            {
                ckSingleCabinate.Checked = true;
            }
            else
            {
                ckSingleModule.Checked = true;
            }

            var name = "edgBright_";
            for (var i = 0; i < intOutputCount.Value; i++)
            {
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Row = _formData.Players[0].Outputs[i].CabinateRowCount;
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Column = _formData.Players[0].Outputs[i].CabinateColumnCount;
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Enabled = false;
            }

            InitTree();
            SelectFirstObject();

            InitDataInterface();

            // The preview draws the old model, so it is closed. The next Preview click builds a
            // new one.
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Close();
            }
        }

        /// <summary>
        /// Writes the current _formData to Path/Data/Config.xml. It is called on close and by the
        /// two confirm buttons.
        /// </summary>
        public void Save()
        {
            formDataHelper.Save(_formData, Path + "/Data/Config.xml");
        }

        /// <summary>
        /// Host close hook. It closes m_DLL, saves the model and closes an open preview before
        /// returning DialogResult.None to the host.
        /// </summary>
        private DialogResult Form1_FormClosing()
        {
            m_DLL.CloseDevice();
            Save();
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Close();
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Any change to the output count adds or removes the hidden OutputConfig controls.
        /// </summary>
        private void intOutputCount_ValueChanged(object sender, EventArgs e)
        {
            CreateOutput();
        }
        /// <summary>
        /// Rebuilds Players[0] from the current controls: the edge mode from ckSingleModule, and
        /// one Output per OutputConfig using its rows and columns plus the panel's module counts.
        /// InitPercent 100 is passed for both percent arguments. Players must already hold an entry
        /// at index 0.
        /// </summary>
        void InitData()
        {
            _formData.InitPercent = 100;
            // Replacing the whole Player drops all edge values the previous model held for this
            // player.
            _formData.Players[0] = new Player();

            if (ckSingleModule.Checked)
            {
                _formData.EdgState = EdgState.Module;
                _formData.Players[0].EdgState = EdgState.Module;
            }
            else
            {
                _formData.EdgState = EdgState.Cabinate;
                _formData.Players[0].EdgState = EdgState.Cabinate;
            }
            _formData.Players[0].OutputCount = intOutputCount.Value;
            _formData.UnitType = unitType;
            _formData.Players[0].UnitType = unitType;
            for (var i = 0; i < intOutputCount.Value; i++)
            {
                // Returns null if CreateOutput has not created the control for index i, and the
                // next line would then throw. Output count and controls must agree.
                EdgBright_Ctr.OutputConfig outputConfig = gpPara.Controls[outputKeyName + i] as EdgBright_Ctr.OutputConfig;
                LorroVikEdgModel_9553.Output output = new Output(outputConfig.Row,
                    outputConfig.Column,
                    unitType.ModuleHeight,
                    unitType.ModuleWidth,
                    _formData.InitPercent,
                    _formData.InitPercent);
                // IDs are 0-based. The tree shows them as ID + 1.
                output.ID = i;
                _formData.Players[0].Outputs.Add(output);
            }
        }
        /// <summary>
        /// Builds root, then output, cabinet and, in module mode only, module nodes from
        /// Players[0]. Each node's Tag holds its model object, and AfterNodeSelect filters on that
        /// type. For example, one output of 1×2 cabinets with 2×2 modules gives two cabinet nodes
        /// with four module children each.
        /// </summary>
        void InitTree()
        {
            // Clearing removes the designer's placeholder node and any earlier tree. The model
            // objects themselves are not touched.
            treeUnit.Nodes.Clear();
            Node root = new Node(MultiLanguage.GetNames(Name, "unitlist"));
            root.TagString = "Root";
            DevComponents.DotNetBar.ElementStyle style = new DevComponents.DotNetBar.ElementStyle();
            root.Style = style;
            treeUnit.Nodes.Add(root);
            foreach (LorroVikEdgModel_9553.Output output in _formData.Players[0].Outputs)
            {
                Node outputNode = new Node(string.Format( MultiLanguage.GetNames(Name, "output")+ "{0}", output.ID + 1));
                outputNode.Tag = output;
                root.Nodes.Add(outputNode);
                for (int row = 0; row < output.CabinateRowCount; row++)
                {
                    for (int column = 0; column < output.CabinateColumnCount; column++)
                    {
                        Cabinate cabinate = output.GetCabinate(row, column);
                        // Row and column are shown 1-based. Cabinet (0,1) in the model appears as
                        // unit(1,2).
                        string cabinateName = string.Format(MultiLanguage.GetNames(Name, "unit") + "({0},{1})", row + 1, column + 1);
                        Node cabinateNode = new Node(cabinateName);
                        cabinateNode.Tag = cabinate;
                        outputNode.Nodes.Add(cabinateNode);
                        // In cabinet mode no module nodes exist, so SelectFirstObject's cabinet
                        // path and AfterNodeSelect's cabinet branch are the only ones that can
                        // match.
                        if (ckSingleModule.Checked)
                        {
                            for (int moduleRow = 0; moduleRow < cabinate.ModuleRowCount; moduleRow++)
                            {
                                for (int moduleColumn = 0; moduleColumn < cabinate.ModuleColumnCount; moduleColumn++)
                                {
                                    Module module = cabinate.GetModule(moduleRow, moduleColumn);
                                    string moduleName = string.Format(MultiLanguage.GetNames(Name, "module") + "({0},{1})", moduleRow + 1, moduleColumn + 1);
                                    Node moduleNode = new Node(moduleName);
                                    moduleNode.Tag = module;
                                    cabinateNode.Nodes.Add(moduleNode);
                                }
                            }
                        }
                    }
                }
            }
            // Expanding everything lets the user reach any cabinet or module without opening
            // levels by hand.
            root.ExpandAll();
        }
        /// <summary>
        /// 界面数据初始化
        /// </summary>
        public void InitDataInterface()
        {
            // The "data initialization" button and the write paths call this. It rebuilds the
            // model and the tree, refreshes an open preview, and selects the first object so
            // areaData points into the new model. Workers reach it through Invoke, because it
            // touches controls.
            InitData();
            InitTree();
            // The preview keeps drawing the same _formData object, whose Players[0] has just been
            // replaced, so it is reset and redrawn.
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Reset();
                previewForm.Refresh();
            }
            SelectFirstObject();
        }
        /// <summary>
        /// 数据初始化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetOutputCount_Click(object sender, EventArgs e)
        {
            // Discards the current edge values and starts again from the output and cabinet sizes
            // in the controls.
            InitDataInterface();
        }

        /// <summary>
        /// Loads a user-chosen model file. Unlike Form1_Load it does not call InitData, so the edge
        /// values stored in the file stay in the tree.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "edgData.xml";
            openFileDialog.Filter = "*.xml|*.xml";
            DialogResult result = openFileDialog.ShowDialog(this);
            // Closing the dialog any other way also returns Cancel, so the current model is kept.
            if (result == DialogResult.Cancel) return;
            _formData = formDataHelper.LoadData(openFileDialog.FileName);
            // The setter raises ValueChanged, and CreateOutput makes exactly this many
            // OutputConfig controls before the loop below uses them.
            intOutputCount.Value = _formData.Players[0].OutputCount;
            if (_formData.EdgState == EdgState.Cabinate)
            {
                ckSingleCabinate.Checked = true;
            }
            else
            {
                ckSingleModule.Checked = true;
            }
            var name = "edgBright_";
            for (var i = 0; i < intOutputCount.Value; i++)
            {
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Row = _formData.Players[0].Outputs[i].CabinateRowCount;
                (gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig).Column = _formData.Players[0].Outputs[i].CabinateColumnCount;
            }
            InitTree();
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Reset();
                previewForm.Refresh();
            }

            // Shows a translated tip with the key "sendTWP" after loading.
            MessageBox.Show(MultiLanguage.GetNames(Name, "sendTWP"), "Tips");
        }
        /// <summary>
        /// Lets the user save the model under another name. Closing the dialog leaves both files
        /// unchanged.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "edgData.xml";
            saveFileDialog.Filter = "*.xml|*.xml";
            DialogResult result = saveFileDialog.ShowDialog(this);
            if (result == DialogResult.Cancel) return;
            // Config.xml is saved first. SaveAs then receives that path and the chosen file name.
            formDataHelper.Save(_formData, Path + "/Data/Config.xml");
            formDataHelper.SaveAs(_formData, Path + "/Data/Config.xml", saveFileDialog.FileName);
        }
        /// <summary>
        /// Opens the preview or brings the existing one to the front. Its path, owner references
        /// and data are refreshed on every click, so a model replaced by loading reaches the
        /// preview here.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Reset runs only for a new window. An existing window keeps its state when it is
            // shown again.
            if (previewForm == null || previewForm.IsDisposed)
            {
                previewForm = new PreviewForm(m_DLL, _formData);
                previewForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                previewForm.Reset();
            }
            previewForm.Path = this.Path;
            previewForm.ParentForm = this;
            previewForm._formData = _formData;

            // StartPosition Manual makes the form use this stored location instead of centering
            // itself.
            previewForm.Location = _formData.PreviewFormLocation;
            previewForm.EdgBrightForm = this;
            previewForm.Show();
            previewForm.Activate();
        }


        /// <summary>
        /// Loads the selected cabinet's or module's edge values into edgCtrl and points areaData at
        /// that area, so later edits go to the selected object.
        /// </summary>
        private void treeUnit_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            // The node's Tag type must match the mode. Root and output nodes, and module nodes in
            // cabinet mode, return early and leave areaData on the previous selection.
            if (ckSingleCabinate.Checked)
            {
                if (!(e.Node.Tag is Cabinate)) return;
                Cabinate cabinate = e.Node.Tag as Cabinate;
                // areaData is the model's own Area object, not a copy, which is why edits made
                // through it persist into Save and the write step.
                areaData = cabinate.Area;
                edgCtrl.TM1Percent = areaData.AreaTC.HGray;
                edgCtrl.ML1Percent = areaData.AreaL.HGray;
                edgCtrl.BM1Percent = areaData.AreaBC.HGray;
                edgCtrl.MR1Percent = areaData.AreaR.HGray;
            }
            else
            {
                if (!(e.Node.Tag is Module)) return;
                Module module = e.Node.Tag as Module;
                areaData = module.Area;
                edgCtrl.TM1Percent = areaData.AreaTC.HGray;
                edgCtrl.ML1Percent = areaData.AreaL.HGray;
                edgCtrl.BM1Percent = areaData.AreaBC.HGray;
                edgCtrl.MR1Percent = areaData.AreaR.HGray;
            }
            // The corner fields are hidden: they take the corners' values, which an edit of a
            // line then keeps.
            edgCtrl.TL1Percent = areaData.AreaLT.HGray;
            edgCtrl.TR1Percent = areaData.AreaRT.HGray;
            edgCtrl.BL1Percent = areaData.AreaBL.HGray;
            edgCtrl.BR1Percent = areaData.AreaBR.HGray;
        }

        /// <summary>
        /// Copies all eight values from edgCtrl into the selected area: four corners and the top,
        /// left, bottom and right lines. It then redraws an open preview. areaData must already be
        /// set by a node selection.
        /// </summary>
        private void edgCtrl_PercentChanged(object sender, EdgBright_Ctr.EdgAdjustCrl.EdgPercent percent)
        {
            areaData.AreaLT.HGray = percent.TL1Percent;
            areaData.AreaTC.HGray = percent.TM1Percent;
            areaData.AreaRT.HGray = percent.TR1Percent;

            areaData.AreaLT.HGray = percent.TL1Percent;
            areaData.AreaL.HGray = percent.ML1Percent;
            areaData.AreaBL.HGray = percent.BL1Percent;

            areaData.AreaRT.HGray = percent.TR1Percent;
            areaData.AreaR.HGray = percent.MR1Percent;
            areaData.AreaBR.HGray = percent.BR1Percent;

            areaData.AreaBL.HGray = percent.BL1Percent;
            areaData.AreaBC.HGray = percent.BM1Percent;
            areaData.AreaBR.HGray = percent.BR1Percent;

            // Redrawing here gives immediate feedback for each change of a value.
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.DrawPreview();
            }
        }
        /// <summary>
        /// 读取箱体序列号
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private bool ReadSN(MethodInvoker mi,out string sn)
        {
            // Always returns the fixed name "unit_calibration" and true. Every cabinet therefore
            // maps to Source/unit_calibration.sdat, and the retry loops around this call end on
            // their first check.
            sn = "unit_calibration";
            return true;
        }


        /// <summary>
        /// Whole-cabinet read used when the panel subtype is "none". It opens the progress dialog,
        /// reads unitWidth × unitHeight pixels into szFile, and returns false on a library failure
        /// or an exception. The finally block closes the dialog in every case, so a retry opens a
        /// new one.
        /// </summary>
        private bool ReadCalibrationFromMB(MethodInvoker mi, int unitWidth, int unitHeight, string szFile)
        {
            try
            {
                // BeginInvoke returns at once. The sleep that follows gives the UI thread time to
                // create the dialog and set myIncrease before Invoke uses it.
                BeginInvoke(mi);
                Thread.Sleep(DownFinishSleep);
                Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "readfrommb"), 0, false });
                // Reopens the link before the read, so the current address selection and settings
                // apply.
                OpenDev();
                // The library reports progress through m_progressCallBack, which goes to the same
                // dialog.
                if (!m_DLL.ReadCalibrationFromCabinet(unitWidth, unitHeight, szFile, m_progressCallBack))
                {
                    Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "readfrommbfailed"), 100, false });
                    Thread.Sleep(DownFinishSleep);
                    return false;
                }
            }
            catch (Exception myException)
            {
                MessageBox.Show(myException.Message);
                return false;
            }
            finally
            {
                // Closes the dialog even after an exception. A caller that retries gets a fresh
                // dialog from the next call.
                closeProgress();
            }
            return true;
        }

        /// <summary>
        /// True only when both address parts are non-zero. For example, (2,0) or (0,0) returns
        /// false, and the caller then asks for an address.
        /// </summary>
        bool VerifyIsSingleCabinet()
        {
            Point pt = BaseFormV2.GetUnitAddr();
            // A zero in either part is treated as a non-single address.
            if (pt.X == 0 || pt.Y == 0) return false;
            else return true;
        }
        /// <summary>
        /// Reads the cabinet's calibration into Source/unit_calibration.sdat and makes the
        /// ...tmp.sdat copy that the write step needs. The read runs on a worker thread, so the
        /// progress dialog can run on the UI thread.
        /// </summary>
        private void btnReadData_Click(object sender, EventArgs e)
        {
            // If the host dialog is confirmed, the code goes on with whatever address it then
            // reports. The zero check below still applies.
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }

            // The address packs X into the high byte and Y into the low byte. For example, X=1,
            // Y=2 gives 0x0102, and only X=0, Y=0 gives 0.
            ushort addr = GetMBAddr();
            if (addr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            m_DLL.isStop();
            // The form is disabled for the whole operation. The finally block re-enables it on
            // every exit, including the early returns when the user declines a retry.
            new Thread(() =>
            {
                try
                {
                    Enabled = false;
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    string sn = "";
                    // Each retry prompt lets the user stop with No. Yes repeats the step.
                    while (!ReadSN(mi, out sn))
                    {
                        DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "readtimecodefailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                    #region 读取校正数据
                    // Both file names are built from the name ReadSN returns. tmpsource is stored
                    // in the field, so a later write sees the same path.
                    string source = Path + string.Format("/Calibration/Source/{0}.sdat", sn);
                    tmpsource = Path + string.Format("/Calibration/Source/{0}tmp.sdat", sn);
                    // Deleting first means that the File.Copy below finds only data written by
                    // this read.
                    if (File.Exists(source))
                    {
                        File.Delete(source);
                    }
                    // Full cabinet size in pixels. For example, 4 modules across of 64 pixels each
                    // gives 256.
                    var width = _formData.UnitType.ModuleWidth * _formData.UnitType.ModulePixelWidth;
                    var height = _formData.UnitType.ModuleHeight * _formData.UnitType.ModulePixelHeight;
                    // A subtype of "none" reads the whole cabinet at once. Any other subtype reads
                    // module by module through ReadCalibration9553, which also writes the source
                    // file.
                    if (BaseFormV2.GetSelectedPanelType().SubName == "none")
                    {
                        while (!ReadCalibrationFromMB(mi, width, height, source))
                        {
                            Thread.Sleep(DownFinishSleep);
                            DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "readfrommbfailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        while (!ReadCalibration9553(mi))
                        {
                            Thread.Sleep(DownFinishSleep);
                            DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "readfrommbfailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    #endregion
                    // A copy of the freshly read data is kept as the ...tmp.sdat file, which a
                    // write then scales the source into.
                    File.Copy(source, tmpsource, true);
                }
                finally
                {
                    Enabled = true;
                }
            }).Start();
        }

        /// <summary>
        /// Main board address used for the test-color calls of the per-module path. Subtypes whose
        /// name contains "0.9" always use 0x101. Other subtypes use the same X&lt;&lt;8 | Y packing
        /// as GetMBAddr. The two methods differ only in letter case.
        /// </summary>
        private ushort GetMBaddr()
        {
            if (BaseFormV2.GetSelectedPanelType().SubName.Contains("0.9"))
            {
                return 0x101;
            }
            else
            {
                // Example: X=3, Y=1 gives 0x0301.
                return (ushort)((BaseFormV2.GetUnitAddr().X << 8) | BaseFormV2.GetUnitAddr().Y);
            }
        }
        /// <summary>
        /// Per-module read for panels whose subtype is not "none". It sets the board to a black
        /// static image, reads each module into tmp/r_c.zdat, restores blue, converts the files to
        /// .dat, merges them into tmp/tmp.dat, and copies that to Target, Source and the tmp
        /// source. Any module failure or exception returns false.
        /// </summary>
        private bool ReadCalibration9553(MethodInvoker mi)
        {
            try
            {
                // Same pattern as the other helpers: the dialog is shown asynchronously, then the
                // sleep gives it time to set myIncrease.
                BeginInvoke(mi);
                Thread.Sleep(DownFinishSleep);
                UnitTypeV2 unitType = BaseFormV2.GetSelectedPanelType();
                int uWidth = unitType.ModulePixelWidth;
                int uHeight = unitType.ModulePixelHeight;
                int numHeight = unitType.ModuleHeight;
                int numWidth = unitType.ModuleWidth;
                // Module files are collected here. Files from an earlier read with the same names
                // are overwritten.
                var path = this.Path + "/Calibration/tmp";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // This address is used only for the test-color calls. The module reads use
                // GetMBAddr.
                var mbAddr = GetMBaddr();
                //读取校正数据之前将读码卡改为静态显示
                Invoke(myIncrease, new object[] { "开始读取模块矫正数据", 0, false });
                // Static black display must be set first. If it fails, nothing is read and the
                // method returns false.
                if (!ChangeMBtoTestColor(mbAddr, TestModeColor.Black)) return false;
                string destfile = "";
                // Modules are visited in row-major order. With numWidth 3, index 4 gives row 4/3+1
                // = 2 and column 4%3+1 = 2.
                int count = numHeight * numWidth;
                int rowIndex, colIndex;
                for (int i = 0; i < count; i++)
                {
                    // TWSTools turns the subtype and the 1-based row and column into the module's
                    // bus address.
                    ushort addrTemp = TWSTools.GetModuleAddress(BaseFormV2.GetSelectedPanelType().SubName, i / numWidth + 1, i % numWidth + 1);
                    rowIndex = i / numWidth + 1;
                    colIndex = i % numWidth + 1;
                    //正在读取模块行列地址
                    Invoke(myIncrease, new object[] { string.Format("读取模块校正数据 行:{0} 列:{1}  ", rowIndex, colIndex), 0, false });
                     Invoke(myIncrease, new object[] { string.Format("..开始", new object[] { }), 0, false });
                    // Files are named with 1-based row and column, such as 2_3.zdat.
                    // Translatezdata2data and GetdataFiles expect exactly these names.
                    destfile = string.Format("{0}\\{1}_{2}.zdat", path, rowIndex, colIndex);
                    OpenDev();
                    // The library returns 0 on success, and this maps it to isSuccessfull = 1. Any
                    // other return code stops the whole read.
                    var isSuccessfull = twsOper.tws_Module_ReadCorrectionData2(devNum,GetMBAddr(), addrTemp, uWidth, uHeight, 1024, false, destfile, m_progressCallBack) != 0 ? 0 : 1;
                    if (isSuccessfull == 1)
                    {
                         Invoke(myIncrease, new object[] { string.Format("成功", new object[] { }), 0, false });
                    }
                    else
                    {
                        Invoke(myIncrease, new object[] { string.Format("失败", new object[] { }), 0, false });
                        return false;
                    }
                }
                // Blue is set only after all modules have been read.
                ChangeMBtoTestColor(mbAddr, TestModeColor.Blue);
                // Conversion must come before the merge, which reads the .dat files.
                Translatezdata2data(path, numHeight, numWidth, uWidth, uHeight);
                Merge09File(path, (byte)numHeight, (byte)numWidth, uWidth, uHeight);
                if (!Directory.Exists(this.Path + "/Calibration/Target"))
                {
                    Directory.CreateDirectory(this.Path + "/Calibration/Target");
                }
                // All three copies use the fixed name unit_calibration, which matches what ReadSN
                // returns. The write step finds them under that name.
                File.Copy(path + "/tmp.dat", this.Path + "/Calibration/Target/unit_calibration.sdat", true);
                File.Copy(path + "/tmp.dat", this.Path + "/Calibration/Source/unit_calibration.sdat", true);
                File.Copy(path + "/tmp.dat", this.Path + "/Calibration/Source/unit_calibrationtmp.sdat", true);
            }
            catch (Exception myException)
            {
                MessageBox.Show(myException.Message);
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
        }

        /// <summary>
        /// Merges the row × col module .dat files, listed by GetdataFiles, into path/tmp.dat
        /// through twsOper. Width and height are cast to byte, so a module width of 320 would be
        /// passed as 64.
        /// </summary>
        private void Merge09File(string path, byte row, byte col, int width, int height)
        {
            LorroVikCalibration54Lib30_9553.calibration54Lib30 clib92 = new LorroVikCalibration54Lib30_9553.calibration54Lib30(Path + "/tws.dll");
            byte[] correction = new byte[6 + 6 + 6];
            OpenDev();
            // row and col come first, then module width and height, the correction buffer, the
            // ;-separated input list and the output file.
            byte nRet = twsOper.sys_CorrectionFile_merge(row, col, (byte)width, (byte)height, correction, GetdataFiles(path, row, col), path + "/tmp.dat");
        }
        /// <summary>
        /// Builds a ;-separated list of 1-based module file names in row-major order. For row 2,
        /// col 2 it gives p/1_1.dat;p/1_2.dat;p/2_1.dat;p/2_2.dat with no trailing separator.
        /// </summary>
        string GetdataFiles(string path, int row, int col)
        {
            string files = "";
            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    files = files + path + "/" + (r + 1) + "_" + (c + 1) + ".dat;";
                }
            }
            // Removes the final ';'. If row or col is 0 the string is empty, LastIndexOf returns
            // -1, and Substring throws.
            files = files.Substring(0, files.LastIndexOf(";"));
            return files;
        }
        /// <summary>
        /// 将模块的zdat校正数据转换为dat数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void Translatezdata2data(string path, int row, int col, int width, int height)
        {
            // Converts every r_c.zdat under path into r_c.dat with 1-based names, using the fixed
            // mode from GetUnitCalibrationMode. Each module is width × height pixels.
            int mode = GetUnitCalibrationMode();
            CalibrationProcess calPro = new CalibrationProcess();
            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    calPro.TranslatezData2dat(path + "/" + (r + 1) + "_" + (c + 1) + ".zdat", width, height, path + "/" + (r + 1) + "_" + (c + 1) + ".dat",mode);
                }
            }
        }
        /// <summary>
        /// 修改校正数据
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="cabinate"></param>
        /// <param name="source"></param>
        /// <param name="tmpsource"></param>
        /// <param name="target"></param>
        /// <param name="gammaValue"></param>
        private bool ModifyCalibrationData(MethodInvoker mi,Cabinate cabinate, string source, string tmpsource, string target, double gammaValue)
        {
            // The write handler passes its tmp.sdat path as this method's source and its plain
            // .sdat path as tmpsource, so inside, source is the working copy that gets edge values
            // and gamma applied. Exceptions are swallowed and return false, and the dialog is
            // always closed.
            try
            {
                BeginInvoke(mi);
                Thread.Sleep(DownFinishSleep);
                // The dialog shows a translated "processing" text at 0% while both steps run.
                Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "dealdata"), 0, false });
                UnitTypeV2 unitType = _formData.UnitType;
                int uWidth = unitType.ModulePixelWidth;
                int uHeight = unitType.ModulePixelHeight;
                int numWidth = unitType.ModuleWidth;
                int numHeight = unitType.ModuleHeight;

                GAMMA54 con = new GAMMA54();
                // Gamma is set once on a new GAMMA54 and passed with the cabinet into
                // ChangCalibrationFile.
                con.SetGAMMA(0, gammaValue);
                OpenDev();
                // datapercent is turned into a fraction. For example, 80 gives 0.8. After a
                // successful write the handler resets datapercent to 100, which gives 1.0.
                if (m_DLL.AllDataChange((double)_formData.datapercent / 100.0, tmpsource, source))
                {
                    // This applies the cabinet's edge settings and gamma to the scaled file and
                    // produces target. A false result from this step, or an exception in any
                    // step, reports failure to the caller.
                    if (!calibration54Lib30.ChangCalibrationFile(uWidth, uHeight, numWidth, numHeight, cabinate, con, source, target))
                    {
                        Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "dealdatafailed"), 100, false });
                        Thread.Sleep(DownFinishSleep);
                        return false;
                    }

                }
            }
            catch
            {
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
        }
        /// <summary>
        /// Scales and edits the read calibration data for each cabinet and writes it to the main
        /// board. It then replaces the source with what was written. It needs a preceding read,
        /// because it checks that the source file exists.
        /// </summary>
        private void btnWriteToMB_Click(object sender, EventArgs e)
        {
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            ushort addr = GetMBAddr();
            if (addr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            m_DLL.isStop();
            // Panel sizes are read on the UI thread before the worker starts. nWidth and nHeight
            // are the full cabinet in pixels, used by the whole-cabinet write.
            UnitTypeV2 unitType = BaseFormV2.GetSelectedPanelType();
            int nWidth = unitType.ModuleWidth * unitType.ModulePixelWidth;
            int nHeight = unitType.ModuleHeight * unitType.ModulePixelHeight;
            new Thread(new ParameterizedThreadStart(arg =>
            {
                try
                {
                    Enabled = false;
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    // This runs only when the top, right, bottom and left line values equal
                    // exactly 99.9, 99.8, 99.7 and 99.6. In that case no editing is done: the user
                    // picks any file and it is sent to the board as it is.
                    if (edgCtrl.TM1Percent == 99.9 && edgCtrl.MR1Percent == 99.8 && edgCtrl.BM1Percent == 99.7 && edgCtrl.ML1Percent == 99.6)
                    {
                        //加载特征文件
                        OpenFileDialog fileDialog = new OpenFileDialog();
                        fileDialog.Filter = "*.*|*.*";
                        DialogResult result = fileDialog.ShowDialog(this);
                        if (result == DialogResult.OK)
                        {
                            while (!WriteDataToMB(mi, nWidth, nHeight, fileDialog.FileName))
                            {
                                DialogResult result1 = MessageBox.Show(this, MultiLanguage.GetNames(Name, "writetoMbfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                if (result1 == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        string source = "";
                        string target = "";
                        // Visits every cabinet of every output of Players[0]. Because ReadSN
                        // returns one fixed name, every cabinet uses the same source, tmp and
                        // target files.
                        for (int outputIndex = 0; outputIndex < _formData.Players[0].OutputCount; outputIndex++)
                        {
                            Output output = _formData.Players[0].GetOutput(outputIndex);
                            for (int rowIndex = 0; rowIndex < output.CabinateRowCount; rowIndex++)
                            {
                                for (int colIndex = 0; colIndex < output.CabinateColumnCount; colIndex++)
                                {
                                    Cabinate cabinate = output.GetCabinate(rowIndex, colIndex);
                                    string cabinateSN = "";
                                    //读取时间码
                                    while (!ReadSN(mi, out cabinateSN))
                                    {
                                        DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "timecodereadfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                        if (result == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                    source = Path + string.Format("/Calibration/Source/{0}.sdat", cabinateSN);
                                    tmpsource = Path + string.Format("/Calibration/Source/{0}tmp.sdat", cabinateSN);
                                    target = Path + string.Format("/Calibration/Target/{0}.sdat", cabinateSN);
                                    // The source must come from a read in this session. Without
                                    // it, the whole write stops with a message.
                                    if (!File.Exists(source))
                                    {
                                        MessageBox.Show(string.Format(MultiLanguage.GetNames(Name, "colibrationdatnotexist"), cabinateSN));
                                        return;
                                    }
                                    // An old target is deleted so ChangCalibrationFile writes a
                                    // new one.
                                    if (File.Exists(target))
                                    {
                                        File.Delete(target);
                                    }

                                    double gammaValue = _formData.Gamma;
                                    // StartGray is a percentage set through numpercent (0 to 100).
                                    // It becomes a byte on a 0–255 scale. For example, 20 gives
                                    // 0.2, then 255 × 0.2 = 51, and 100 gives 255.
                                    float startGray = _formData.StartGray / 100f;
                                    if (!File.Exists(tmpsource))
                                        MessageBox.Show(string.Format(MultiLanguage.GetNames(Name, "colibrationdatnotexist"), cabinateSN));
                                    cabinate.StartGray = (byte)(255 * startGray);
                                    // Argument order matters: tmpsource comes first here. See
                                    // ModifyCalibrationData for how the names map.
                                    while (!ModifyCalibrationData(mi,cabinate, tmpsource, source, target, gammaValue))
                                    {
                                        DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "modifydatafailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                        if (result == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }

                                    bool isWriteSuccess = true;
                                    // A subtype of "none" sends one whole-cabinet file. Other
                                    // subtypes split the target into module files, convert them to
                                    // .zdat and write all modules.
                                    if (BaseFormV2.GetSelectedPanelType().SubName == "none")
                                    {
                                        while (!WriteDataToMB(mi, nWidth, nHeight, target))
                                        {
                                            DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "writetombfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                            if (result == DialogResult.No)
                                            {
                                                isWriteSuccess = false;

                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        UnitTypeV2 unitType1 = BaseFormV2.GetSelectedPanelType();
                                        int uWidth = unitType1.ModulePixelWidth;
                                        int uHeight = unitType1.ModulePixelHeight;
                                        int numHeight = unitType1.ModuleHeight;
                                        int numWidth = unitType1.ModuleWidth;
                                        //先将校正数据拆分
                                        string divideFolder = Path + "/Calibration/Divide";
                                        if (!Directory.Exists(divideFolder))
                                        {
                                            Directory.CreateDirectory(divideFolder);
                                        }
                                        // Splits the target into per-module .dat files in Divide
                                        // with 0-based names, which Translatedata2zdata and
                                        // Gettwa09Zfiles expect.
                                        Split09Data(numHeight, numWidth, uWidth,uHeight,target, divideFolder);
                                        Translatedata2zdata(divideFolder,numHeight,numWidth,uWidth,uHeight);
                                        while (!Write09DataToMB(mi, numWidth, numHeight, uWidth, uHeight, Gettwa09Zfiles(numHeight, numWidth)))
                                        {
                                            DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "writetombfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                            if (result == DialogResult.No)
                                            {
                                                isWriteSuccess = false;

                                                return;
                                            }
                                        }
                                    }
                                    if (isWriteSuccess)
                                    {
                                        // On success the old source is kept under a name with a
                                        // yyyyMMddHHmmss suffix. The written target is then copied
                                        // over it, so the next edit starts from what is on the
                                        // board.
                                        source = Path + string.Format("/Calibration/Source/{0}.sdat", cabinateSN);
                                        target = Path + string.Format("/Calibration/Target/{0}.sdat", cabinateSN);
                                        if (File.Exists(source))
                                        {
                                            string newFile = System.IO.Path.GetDirectoryName(source) + "/" + System.IO.Path.GetFileNameWithoutExtension(source) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdat";
                                            File.Move(source, newFile);
                                        }
                                        File.Copy(target, source, true);

                                        // The edge model is rebuilt and datapercent is reset to
                                        // 100. The written data already contains the previous
                                        // scaling, so applying it again would scale twice.
                                        // On the form's thread: the tree and the preview follow
                                        // the new model.
                                        Invoke(new MethodInvoker(InitDataInterface));
                                        _formData.datapercent = 100;
                                        MessageBox.Show(this, TranslateCodeText("请断电重启箱体"));
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    Enabled = true;
                }
            })).Start(dblGamma.Value);
        }

        /// <summary>
        /// Lists Divide/r_c.dat for a row × col module grid with 0-based names in row-major order.
        /// Each entry ends with ';', including the last.
        /// </summary>
        private string Gettwa09files(int row, int col)
        {
            string path = Path + "/Calibration/Divide";
            string files = "";

            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    files = files + path + "/" + r + "_" + c + ".dat;";
                }
            }
            return files;
        }
        /// <summary>
        /// Same list for .zdat files, in the order Write09DataToMB builds its module addresses. For
        /// 1 row and 2 columns it gives Divide/0_0.zdat;Divide/0_1.zdat;.
        /// </summary>
        private string Gettwa09Zfiles(int row, int col)
        {
            string path = Path + "/Calibration/Divide";
            string files = "";

            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    files = files + path + "/" + r + "_" + c + ".zdat;";
                }
            }
            return files;
        }

        /// <summary>
        /// Reads the cabinet file into memory, writes it again as a temporary tmp.dat in the system
        /// temp folder, and has twsOper divide that file into per-module files in targetFolder. If
        /// the read returns false, nothing is written and files already in targetFolder stay as
        /// they are.
        /// </summary>
        private void Split09Data(int row,int col,int uWidth,int uHeight,string source, string targetFolder)
        {
            CalibrationProcess calPro = new CalibrationProcess();
            // The buffer holds 18 bytes per pixel of the whole cabinet. For example, 2 modules of
            // 160 by 2 of 90 gives 320 × 180 × 18 = 1,036,800 bytes.
            byte[] dataIn = new byte[col * uWidth * row * uHeight * 18];
            if (calPro.data_GetCalibrationData(source, col * uWidth, row * uHeight, dataIn, 0))
            {
                string tmpFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmp.dat");
                calPro.data_WriteCalibrationFile(tmpFile, dataIn, 0, col * uWidth, row * uHeight, 1);
                OpenDev();
                // The sizes passed are module rows and columns, then the full width and height in
                // pixels.
                twsOper.sys_CorrectionFile_divide(row, col, uWidth * col, uHeight * row, tmpFile, targetFolder);
            }
        }
        /// <summary>
        /// Converts each 0-based Divide/r_c.dat into r_c.zdat in the same folder. This is the
        /// reverse of Translatezdata2data, with the same fixed mode.
        /// </summary>
        private void Translatedata2zdata(string path, int row, int col, int width, int height)
        {
            int mode = GetUnitCalibrationMode();
            CalibrationProcess calPro = new CalibrationProcess();
            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    calPro.TranslateDat2zdat(path + "/" + r + "_" + c + ".dat", width, height, path + "/" + r + "_" + c + ".zdat",mode);
                }
            }
        }
        private void DatTozdat()
        {
        }
        /// <summary>
        /// Writes all module .zdat files named in szfile in one library call. The board is switched
        /// to black static first, and the finally block always returns it to blue and closes the
        /// dialog. That includes the case where setting black failed.
        /// </summary>
        private bool Write09DataToMB(MethodInvoker mi, int numWidth, int numHeight, int width, int height, string szfile)
        {
            try
            {
                BeginInvoke(mi);
                Thread.Sleep(DownFinishSleep);
                Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "writeToMB"), 0, false });
                if(!ChangeMBtoTestColor(GetMBaddr(), TestModeColor.Black))
                {
                    return false;
                }
                OpenDev();
                UnitTypeV2 unitType = BaseFormV2.GetSelectedPanelType();
                // One address per module in row-major order, matching the order of files from
                // Gettwa09Zfiles. For example, in a 2 × 3 grid, row 2 column 1 is at index 3.
                ushort[] addresses = new ushort[unitType.ModuleWidth * unitType.ModuleHeight];
                int index = 0;
                for (int rowIndex = 0; rowIndex < unitType.ModuleHeight; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < unitType.ModuleWidth; colIndex++)
                    {
                        addresses[index++] = TWSTools.GetModuleAddress(unitType.SubName, rowIndex + 1, colIndex + 1);
                    }
                }
                OpenDev();
                // The library returns 0 on success. Any non-zero result shows the failure text at
                // 100% and returns false.
                if (twsOper.tws_Module_WriteCDAll2(devNum, GetMBAddr(), addresses, unitType.ModulePixelWidth, unitType.ModulePixelHeight, 1024, szfile, addresses.Length, m_progressCallBack) != 0)
                {
                    Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "writeToMBfailed"), 100, false });
                    Thread.Sleep(DownFinishSleep);
                    return false;
                }
            }
            catch { return false; }
            finally
            {
                ChangeMBtoTestColor(GetMBaddr(), TestModeColor.Blue);
                closeProgress();
            }
            return true;
        }
        /// <summary>
        /// Whole-cabinet write of szfile through m_DLL. width and height are the full cabinet in
        /// pixels. On failure or exception it returns false, and the dialog is always closed.
        /// </summary>
        private bool WriteDataToMB(MethodInvoker mi, int width, int height, string szfile)
        {
            try
            {
                BeginInvoke(mi);
                Thread.Sleep(DownFinishSleep);
                Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "writeToMB"), 0, false });
                OpenDev();
                if (!m_DLL.tws_WriteCorrectionData(szfile, width, height, m_progressCallBack))
                {
                    Invoke(myIncrease, new object[] { MultiLanguage.GetNames(Name, "writeToMBfailed"), 100, false });
                    Thread.Sleep(DownFinishSleep);
                    return false;
                }
            }
            catch (Exception myException)
            {
                MessageBox.Show(myException.Message);
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
        }
        private void btnWriteToLamp_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        ///打开或关闭校正开关
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        private bool OpenCloseCalibration(MethodInvoker mi, bool isOpen)
        {
            // Runs on a worker thread and shows only a wait cursor, not the progress dialog. The
            // result is the library's CalibrationOnOFF result. Exceptions return false.
            try
            {
                Cursor = Cursors.WaitCursor;
                Thread.Sleep(DownFinishSleep);
                OpenDev();
                if (!m_DLL.CalibrationOnOFF(isOpen))
                {
                    Thread.Sleep(DownFinishSleep);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
            return true;
        }
        /// <summary>
        /// Handler of the calibration-on button. Same address checks as the other device commands,
        /// then retries until the switch succeeds or the user answers No.
        /// </summary>
        private void btnSwitchCalibration_Click(object sender, EventArgs e)
        {
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            ushort addr = GetMBAddr();
            if (addr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            new Thread(new ThreadStart(() =>
            {
                try
                {
                    Enabled = false;
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    while (!OpenCloseCalibration(mi, true))
                    {
                        DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "adjsutonfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    Enabled = true;
                }
            })).Start();
        }

        /// <summary>
        /// Handler of the calibration-off button. It is the same as the on handler, with isOpen
        /// false and a different retry prompt.
        /// </summary>
        private void btnCalibrationOff_Click(object sender, EventArgs e)
        {
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }

            ushort addr = GetMBAddr();
            if (addr== 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            new Thread(new ThreadStart(() =>
            {
                try
                {
                    Enabled = false;
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    while (!OpenCloseCalibration(mi, false))
                    {
                        DialogResult result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "adjustofffailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    Enabled = true;
                }
            })).Start();
        }

        /// <summary>
        /// Host event for new send and receive timeouts. The device is reopened and the values are
        /// passed to m_DLL.
        /// </summary>
        private void Form1_CommandTimeChanged(int sendTime, int revTime)
        {
            OpenDev();
            m_DLL.ModifyTime(sendTime, revTime);
        }

        /// <summary>
        /// Stores the gamma that ModifyCalibrationData applies on the next write. It is not saved
        /// until Save runs.
        /// </summary>
        private void btnSetGamma_Click(object sender, EventArgs e)
        {
            _formData.Gamma = dblGamma.Value;
        }

        /// <summary>
        /// Reloads Config.xml the way btnLoad_Click does, keeping its edge values. Control lookups
        /// are null-checked here, so a missing OutputConfig is skipped.
        /// </summary>
        private void btnLoadPreData_Click(object sender, EventArgs e)
        {
            _formData = formDataHelper.LoadData(Path + "/Data/Config.xml");
            intOutputCount.Value = _formData.Players[0].OutputCount;
            if (_formData.EdgState == EdgState.Cabinate)
            {
                ckSingleCabinate.Checked = true;
            }
            else
            {
                ckSingleModule.Checked = true;
            }
            var name = "edgBright_";
            for (var i = 0; i < intOutputCount.Value; i++)
            {
                EdgBright_Ctr.OutputConfig rowConfig = gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig;
                if (rowConfig != null) rowConfig.Row = _formData.Players[0].Outputs[i].CabinateRowCount;
                EdgBright_Ctr.OutputConfig columnConfig = gpPara.Controls[name + i] as EdgBright_Ctr.OutputConfig;
                if (columnConfig != null) columnConfig.Column = _formData.Players[0].Outputs[i].CabinateColumnCount;
            }
            InitTree();
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Reset();
                previewForm.Refresh();
            }
        }

        /// <summary>
        /// Handler of the backup button. It copies the current Source/&lt;name&gt;.sdat to a file
        /// the user picks. It runs on the UI thread, and the progress dialog delegate is never
        /// invoked.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.sdat|*.sdat";
            DialogResult result = saveFileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                string sn = "";
                while (!ReadSN(mi, out sn))
                {
                    DialogResult result1 = MessageBox.Show(this, MultiLanguage.GetNames(Name, "readtimecodefailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.No)
                    {
                        return;
                    }
                }

                string modifyfile = Path + string.Format("/Calibration/Source/{0}.sdat", sn);
                // The copy is still attempted after this message. A missing file then raises an
                // exception, which the catch below shows as a second message.
                if (!File.Exists(modifyfile))
                {
                    MessageBox.Show(string.Format(MultiLanguage.GetNames(Name, "colibrationdatnotexist"), sn));
                }
                try
                {
                    File.Copy(modifyfile, saveFileDialog.FileName, true);
                }
                catch (Exception myException)
                {
                    MessageBox.Show(myException.Message);
                }
            }
        }

        /// <summary>
        /// Writes a user-chosen .sdat to the board unchanged, with no edge editing, then makes it
        /// the source. It uses the same whole-cabinet or per-module split as the write handler.
        /// </summary>
        private void btnRestoredata_Click(object sender, EventArgs e)
        {
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }

            ushort addr = GetMBAddr();
            if (addr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            UnitTypeV2 unitType = BaseFormV2.GetSelectedPanelType();
            int nWidth = unitType.ModuleWidth * unitType.ModulePixelWidth;
            int nHeight = unitType.ModuleHeight * unitType.ModulePixelHeight;
            new Thread(new ParameterizedThreadStart(arg =>
            {
                try
                {
                    Enabled = false;
                    //加载指定文件,将此数据写入到灯板
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "*.sdat|*.sdat";
                    DialogResult result = fileDialog.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        string destFile = fileDialog.FileName;
                        MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                        for (int outputIndex = 0; outputIndex < _formData.Players[0].OutputCount; outputIndex++)
                        {
                            Output output = _formData.Players[0].GetOutput(outputIndex);
                            for (int rowIndex = 0; rowIndex < output.CabinateRowCount; rowIndex++)
                            {
                                for (int colIndex = 0; colIndex < output.CabinateColumnCount; colIndex++)
                                {
                                    Cabinate cabinate = output.GetCabinate(rowIndex, colIndex);
                                    string cabinateSN = "";
                                    //读取时间码
                                    while (!ReadSN(mi, out cabinateSN))
                                    {
                                        result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "timecodereadfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                        if (result == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                    if (!File.Exists(destFile))
                                    {
                                        MessageBox.Show(this, MultiLanguage.GetNames(Name, "filenotexist"));
                                        return;
                                    }
                                    if (BaseFormV2.GetSelectedPanelType().SubName == "none")
                                    {
                                        bool isWriteSuccess = true;
                                        while (!WriteDataToMB(mi, nWidth, nHeight, destFile))
                                        {
                                            result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "writetoMbfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                            if (result == DialogResult.No)
                                            {
                                                isWriteSuccess = false;
                                                return;
                                            }
                                        }
                                        //写入成功后,将还原文件保存到Source文件夹
                                        string source = Path + string.Format("/Calibration/Source/{0}.sdat", cabinateSN);
                                        // In the whole-cabinet branch the source is overwritten
                                        // directly. No timestamped copy of the old source is kept,
                                        // and datapercent is left as it is.
                                        File.Copy(destFile, source, true);
                                        Invoke(new MethodInvoker(InitDataInterface));
                                    }
                                    else
                                    {
                                        UnitTypeV2 unitType1 = BaseFormV2.GetSelectedPanelType();
                                        int uWidth = unitType1.ModulePixelWidth;
                                        int uHeight = unitType1.ModulePixelHeight;
                                        int numHeight = unitType1.ModuleHeight;
                                        int numWidth = unitType1.ModuleWidth;
                                        //先将校正数据拆分
                                        string divideFolder = Path + "/Calibration/Divide";
                                        if (!Directory.Exists(divideFolder))
                                        {
                                            Directory.CreateDirectory(divideFolder);
                                        }
                                        string target = destFile;
                                        // Here the chosen file itself is split, converted and
                                        // written, and after success it is copied to the source
                                        // like a normal write.
                                        Split09Data(numHeight, numWidth, uWidth, uHeight, target, divideFolder);
                                        Translatedata2zdata(divideFolder, numHeight, numWidth, uWidth, uHeight);
                                        bool isWriteSuccess = true;
                                        while (!Write09DataToMB(mi, numWidth, numHeight, uWidth, uHeight, Gettwa09Zfiles(numHeight, numWidth)))
                                        {
                                            result = MessageBox.Show(this, MultiLanguage.GetNames(Name, "writetombfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                            if (result == DialogResult.No)
                                            {
                                                isWriteSuccess = false;

                                                return;
                                            }
                                        }
                                        if (isWriteSuccess)
                                        {
                                            string source = Path + string.Format("/Calibration/Source/{0}.sdat", cabinateSN);
                                            if (File.Exists(source))
                                            {
                                                string newFile = System.IO.Path.GetDirectoryName(source) + "/" + System.IO.Path.GetFileNameWithoutExtension(source) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdat";
                                                File.Move(source, newFile);
                                            }
                                            File.Copy(target, source, true);
                                            Invoke(new MethodInvoker(InitDataInterface));
                                            _formData.datapercent = 100;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    Enabled = true;
                }
            })).Start();
        }
        /// <summary>
        /// 读取箱体所有模块的校正数据,合并后写回主板
        /// </summary>
        /// <param name="obj"></param>
        private void threadReadAllModuleCDandWrite2MB(object obj)
        {
            // Worker for the module read-back command. It reads each module's data from the panel
            // into a temporary folder, merges the files into one cabinet file, and writes that to
            // the main board. The argument list must follow the order built in
            // btnWriteToLamp_Click_1. Every exit clears m_bCommandRunning and the stop flag.
            try
            {
                Thread.Sleep(DownFinishSleep);
                ArrayList argArray = obj as ArrayList;
                //调用进度条界面
                BeginInvoke(argArray[6] as MethodInvoker);
                //箱体地址
                var addrUnit = (ushort)argArray[0];
                //模块数据宽度
                var widthModule = (int)argArray[1];
                //模块数据高度
                var heightModule = (int)argArray[2];
                //模块数量列数
                var cols = (int)argArray[3];
                //模块数量行数
                var rows = (int)argArray[4];
                //产品类型
                var subName = (string)argArray[5];
                // Cabinet size in pixels. For example, 3 module columns of 64 gives 192.
                var cabWidth = cols * widthModule;
                var cabHeight = rows * heightModule;

                // Starts the timer whose elapsed time is written to the output after a successful
                // write.
                TimeElapsed.Start();

                #region 临时文件夹
                DateTime tmpDateTime = DateTime.Now;
                // The folder name joins hour, minute, second and millisecond without padding. For
                // example, 9:05:03.007 gives Path\9537.
                var tmpFolder = string.Format("{0}\\{1}{2}{3}{4}", Path, tmpDateTime.Hour, tmpDateTime.Minute,
                    tmpDateTime.Second, tmpDateTime.Millisecond);
                if (!Directory.Exists(tmpFolder))
                {
                    Directory.CreateDirectory(tmpFolder);
                }
                // If creation failed, the command ends here. No board mode has been changed at
                // this point.
                if (!Directory.Exists(tmpFolder))
                {
                    WriteOutputWithTime(Trans("临时文件夹创建失败") + "!");
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                #endregion

                #region 将主板设置为静态显示
                byte resultCode = 0x00;
                // Without static black mode no module is read. Only the temporary folder is
                // removed.
                if (!ChangeMBtoTestColor(addrUnit, TestModeColor.Black))
                {
                    DeleteFolder(tmpFolder);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                #endregion

                #region 读取模块校正数据

                string desTmpFile = "";
                string msg = "";
                string fileList = "";
                int count = cols * rows;
                for (int i = 0; i < count; i++)
                {
                    // Row-major, 1-based for the address. With cols 4, index 5 gives row 2 and
                    // column 2.
                    int rowIndex = i / cols + 1;
                    int colIndex = i % cols + 1;
                    var addrTemp = TWSTools.GetModuleAddress(subName, rowIndex, colIndex);
                    //正在读取模块行列地址
                    msg = string.Format(Trans("读取模块校正数据 行:{0} 列:{1}"), rowIndex, colIndex) + " ";
                    showCustomerText = true;
                    Invoke(myIncrease, new object[] { msg, 0, showCustomerText });
                    // The stop request is checked before each module read, so a stop takes effect
                    // between modules.
                    if (m_bReadModulesDataToMB_Stop)
                    {
                        BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                        WriteOutputWithTime(msg + " " + Trans("用户终止"));
                        ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                        DeleteFolder(tmpFolder);
                        m_bCommandRunning = false;
                        m_bReadModulesDataToMB_Stop = false;
                        return;
                    }
                    // Files use 0-based names such as 1_1.dat. They are joined with ';' and no
                    // trailing separator, in the order the merge expects.
                    desTmpFile = string.Format("{0}\\{1}_{2}.dat", tmpFolder, rowIndex - 1, colIndex - 1);
                    fileList += desTmpFile;
                    if (i != count - 1)
                    {
                        fileList += ";";
                    }

                    OpenDev();
                    // The library's bool is turned into 0 for success and 1 for failure.
                    resultCode = (byte)(m_DLL.tws_Module_ReadCorrectionData(addrTemp, widthModule, heightModule, 1024, false, desTmpFile, m_progressCallBack) ? 0 : 1);
                    if (resultCode == 0)
                    {
                        //成功
                        msg = msg + " " + Trans("成功") + "!";
                        BaseFormV2.WriteStatusMessage(msg);
                        WriteOutputWithTime(msg);
                    }
                    else
                    {
                        //失败
                        msg = msg + " " + Trans("失败") + "!";
                        BaseFormV2.WriteStatusMessage(msg);
                        WriteOutputWithTime(msg);
                        if (m_bReadModulesDataToMB_Stop)
                        {
                            BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                            WriteOutputWithTime(msg + " " + Trans("用户终止"));
                        }
                        // A failed module ends the whole command. The board is set back to white
                        // and all partial files are deleted.
                        ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                        DeleteFolder(tmpFolder);
                        m_bReadModulesDataToMB_Stop = false;
                        m_bCommandRunning = false;
                        return;
                    }
                }
                #endregion

                #region 模块数据文件合并为箱体数据文件

                string path = tmpFolder + "\\All.sdat";//拼接文件写入的目录和文件名称
                var correction = new byte[18];

                if (m_bReadModulesDataToMB_Stop)
                {
                    BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                    WriteOutputWithTime(msg + " " + Trans("用户终止"));
                    ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                    DeleteFolder(tmpFolder);
                    return;
                }
                OpenDev();
                // Module pixel sizes and counts are cast to byte for the merge. The 18-byte
                // correction buffer is passed as allocated.
                resultCode = (byte)(m_DLL.SysCorrectionFileMerge((byte)rows, (byte)cols, (byte)widthModule, (byte)heightModule, correction, fileList, path) ? 0 : 1);
                if (resultCode == 0)
                {
                    msg = path + " " + Trans("成功") + "!";
                    BaseFormV2.WriteStatusMessage(msg);
                    WriteOutputWithTime(msg);
                }
                else
                {
                    msg = path + " " + Trans("失败");
                    BaseFormV2.WriteStatusMessage(msg);
                    WriteOutputWithTime(msg);
                    ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                    if (m_bReadModulesDataToMB_Stop)
                    {
                        BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                        WriteOutputWithTime(msg + " " + Trans("用户终止"));
                    }
                    DeleteFolder(tmpFolder);
                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                    return;
                }
                #endregion

                #region 箱体校正数据写回主板

                //写入校正数据
                string startWriteFileMsg = Trans("开始写入校正数据") + "...";
                BaseFormV2.WriteStatusMessage(startWriteFileMsg);
                WriteOutputWithTime(startWriteFileMsg);
                if (m_bReadModulesDataToMB_Stop)
                {
                    BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                    WriteOutputWithTime(msg + " " + Trans("用户终止"));
                    ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                    DeleteFolder(tmpFolder);
                    return;
                }
                OpenDev();

                // Writes the merged file to the board at full cabinet size. Failure returns
                // without setting white.
                resultCode = (byte)(m_DLL.tws_WriteCorrectionData(path, cabWidth, cabHeight, m_progressCallBack) ? 0 : 1);
                if (resultCode != 0)
                {
                    //箱体校正数据写入失败
                    string writeMsg = Trans("校正数据写入主板失败!");
                    BaseFormV2.WriteStatusMessage(writeMsg);
                    WriteOutputWithTime(writeMsg);
                    if (m_bReadModulesDataToMB_Stop)
                    {
                        BaseFormV2.WriteStatusMessage(msg + " " + Trans("用户终止"));
                        WriteOutputWithTime(msg + " " + Trans("用户终止"));
                    }
                    DeleteFolder(tmpFolder);
                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                    return;
                }
                else
                {
                    //箱体校正数据写入成功
                    string writeMsg = Trans("校正数据写入主板成功!");
                    BaseFormV2.WriteStatusMessage(writeMsg);
                    WriteOutputWithTime(writeMsg);
                    ChangeMBtoTestColor(addrUnit, TestModeColor.White);
                    #region 显示时间
                    TimeElapsed.Stop();
                    WriteOutputWithTime(TimeElapsed.GetTimes());
                    #endregion
                    DeleteFolder(tmpFolder);
                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                }
                #endregion
            }
            catch
            {
                // An exception clears both flags so the command can be started again. The finally
                // block still closes the dialog.
                m_bReadModulesDataToMB_Stop = false;
                m_bCommandRunning = false;
            }
            finally
            {
                // Resetting showCustomerText returns progress text to normal for later operations.
                closeProgress();
                showCustomerText = false;
            }
        }

        private bool ChangeMBtoTestColor(ushort addrMB,TestModeColor clr)
        {
            // Puts the board into display mode 1 and then shows the given color, with 100 ms after
            // each step. Either failure writes a status and output message and returns false. The
            // color is sent as the enum's byte value, so Black sends 5.
            byte resultCode = 0x00;
            //设置箱体工装模式为静态显示
            //0 自动模式(旋转的条码)  1 静态模式(pc 端发送的条码正常显示) 4 链路测试(闪烁图片)  6 line(局部静态可调，用于卡调试)
            OpenDev();
            resultCode = (byte)(m_DLL.tws_SetDisplayMode(1) ? 0 : 1);
            string msg = Trans("箱体工装模式设置失败!");
            if (resultCode != 0)
            {
                BaseFormV2.WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
                return false;
            }
            Thread.Sleep(100);

            //设置箱体工装模式测试的颜色

            msg = Trans("箱体工装模式设置失败!");
            OpenDev();
            resultCode = (byte)(m_DLL.tws_SetTestColor((byte)clr) ? 0 : 1);
            if (resultCode != 0)
            {
                BaseFormV2.WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
                return false;
            }
            Thread.Sleep(100);
            return true;
        }
        /// <summary>
        /// 点击停止按钮退出命令.
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadStopFunction(object obj)
        {
            // Sends ManualStop every 500 ms while the command is running, at most 5000 times,
            // which is about 2500 seconds. It returns as soon as the worker clears
            // m_bCommandRunning.
            int count = 5000;//重发5000次
            int stopInterval = 500;//每500ms重发一次
            for (int i = 0; i < count; i++)
            {
                if (!m_bCommandRunning)
                {
                    return;
                }
                m_DLL.ManualStop();
                Thread.Sleep(stopInterval);
            }
        }

        /// <summary>
        /// 获取主板16进制地址
        /// </summary>
        /// <returns></returns>
        private ushort GetMBAddr()
        {
            // Packs the host's unit address into one ushort, with X in the high byte. For example,
            // X=2, Y=5 gives 0x0205. Both parts are expected to fit in a byte.
            Point singleAddr = BaseFormV2.GetUnitAddr();
            ushort addr = (ushort)((singleAddr.X << 8) | singleAddr.Y);
            return addr;
        }
        /// <summary>
        /// 这个地址必须是半字节地址,不能出现一个为0时一个为非0的情况
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        private bool CheckMBAddr(ushort addr)
        {
            // Accepts an address only when both bytes are zero or both are non-zero. For example,
            // 0x0100 and 0x0001 fail, while 0x0203 and 0x0000 pass.
            byte Xval = (byte)(addr >> 8);
            byte Yval = (byte)(addr & 0x00FF);
            if (Xval == 0 && Yval != 0)
            {
                return false;
            }
            else if (Xval != 0 && Yval == 0)
            {
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// 从灯板回读校正数据并写回到主板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteToLamp_Click_1(object sender, EventArgs e)
        {
            // Wired to the hidden read-back button. While the command runs, each click requests a
            // stop and starts another stop thread. Otherwise it checks the addresses, asks for
            // confirmation twice, and starts threadReadAllModuleCDandWrite2MB.
            if (!VerifyIsSingleCabinet())
            {
                if (BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }
            ushort addr = GetMBAddr();
            if (addr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            #region 调用界面线程
            // Created here so it can be placed in the argument list. The stop branch does not use
            // it.
            MethodInvoker mi = new MethodInvoker(ShowProcessBar);
            #endregion
            #region 点击停止按钮
            //如果当前为运行命令
            if (m_bCommandRunning)
            {
                //而且没有点击停止命令
                if (!m_bReadModulesDataToMB_Stop)
                {
                    // The flag is set before the stop thread starts, so the worker sees it at its
                    // next check.
                    m_bReadModulesDataToMB_Stop = true;
                    if (m_DLL != null)
                    {
                        var threadFunc = new Thread(ThreadStopFunction);
                        threadFunc.Start(null);
                    }
                    else
                    {
                        m_bReadModulesDataToMB_Stop = false;
                    }
                }
                else
                {
                    //正在退出命令连续执行退出命令
                    if (m_DLL != null)
                    {
                        var threadFunc = new Thread(ThreadStopFunction);
                        threadFunc.Start(null);
                    }
                    else
                    {
                        m_bReadModulesDataToMB_Stop = false;
                    }
                }
            }
            #endregion
            #region 开始运行命令
            else
            {
                //这个地址必须是半字节地址,不能出现一个为0时一个为非0的情况
                addr = GetMBAddr();
                // Repeats the broadcast check, then requires both address bytes to be zero or both
                // non-zero.
                if (addr == 0)
                {
                    MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"),MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                else if (!CheckMBAddr(addr))
                {
                    //Y=0  X.16进制不等于0 --- 出错
                    //X=0  Y.16进制不等于0 --- 出错
                    MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                //MessageBox提示，这个操作会改变主板校正数据，是否继续?
                if (MessageBox.Show(Trans("这个操作会改变主板校正数据,是否继续?"), Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                UnitTypeV2 unitType = BaseFormV2.GetSelectedPanelType();
                //提示用户请确认当前的箱体类型是否正确?
                if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"), Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                //获取选着的箱体中的模块地址
                var singleModulePoint = BaseFormV2.GetModuleAddr();
                int singleModuleYCount = singleModulePoint.Y;
                int singleModuleXCount = singleModulePoint.X;
                //输入出错,16进制中的数值不能超过配置的箱体类型行的数量,不能超过列的数量
                if (singleModuleYCount > unitType.ModuleHeight || singleModuleXCount > unitType.ModuleWidth)
                {
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                else if (singleModuleYCount == 0 && singleModuleXCount != 0)
                {
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                else if (singleModuleYCount != 0 && singleModuleXCount == 0)
                {
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
                #region 初始化参数
                m_bReadModulesDataToMB_Stop = false;

                #endregion
                // Set before the thread starts, so a second click in this interval is treated as a
                // stop.
                m_bCommandRunning = true;
                ArrayList argList = new ArrayList();
                // Order of the items: cabinet address, module pixel width and height, module
                // columns and rows, subtype, then the dialog invoker. The worker reads them by
                // these indexes.
                argList.Add(addr);//箱体地址
                argList.Add(unitType.ModulePixelWidth);//模块数据宽度
                argList.Add(unitType.ModulePixelHeight);//模块数据高度
                argList.Add(unitType.ModuleWidth);//模块数量列数
                argList.Add(unitType.ModuleHeight);//模块数量行数
                argList.Add(unitType.SubName);//产品类型名称.
                argList.Add(mi);//进度条界面
                var thread = new Thread(threadReadAllModuleCDandWrite2MB);
                thread.Start(argList);
            }
            #endregion
        }
        private void CreateOutput()
        {
            // Removes controls whose index is at or above the new count, walking down from
            // MaxValue. With Value 2, names 4, 3 and 2 are removed and 0 and 1 stay.
            for (var i = intOutputCount.MaxValue; i > 0; i--)
            {
                if (i < intOutputCount.Value) continue;
                var outputName = outputKeyName + i;
                if (gpPara.Controls[outputName] != null)
                {
                    gpPara.Controls.RemoveByKey(outputName);
                }
            }

            for (var i = 0; i < intOutputCount.MaxValue; i++)
            {
                var outputkeyName = outputKeyName + i;
                // Adds each missing control below the count. All controls stay hidden, and the
                // model reads only their Row and Column.
                if (gpPara.Controls[outputkeyName] == null && i < intOutputCount.Value)
                {
                    EdgBright_Ctr.OutputConfig outputConfig = new EdgBright_Ctr.OutputConfig();
                    outputConfig.Name = outputKeyName + i;
                    outputConfig.OutputTitle = MultiLanguage.GetNames(Name, "output") + (i + 1);
                    gpPara.Controls.Add(outputConfig);
                    // The offset depends on the count, not on i. For a count of 2 and a control
                    // width of 100, left is 1 × 100 + 2 × 3 = 206.
                    var left = (intOutputCount.Value - 1) * outputConfig.Width + intOutputCount.Value * 3;
                    outputConfig.Left = intOutputCount.Location.X + intOutputCount.Width + 5 + left;
                    outputConfig.Top = 0;
                    outputConfig.Visible = false;
                }
            }
        }
        private void btnSetStartGray_Click(object sender, EventArgs e)
        {
            // datapercent is the scale the next write applies, divided by 100. Saving right away
            // keeps it across restarts.
            _formData.datapercent = dblStartGray.Value;
            Save();
        }
        #endregion

        /// <summary>
        /// Host event when the form is activated again. Language texts are reloaded.
        /// </summary>
        private void Form1_reActived()
        {
            MultiLanguage.GetNames(this, lang, Plugin.Path + "\\Language");
            ChangeLanguage();
        }

        /// <summary>
        /// Host event for a new unit address. The device is reopened and the address passed to
        /// m_DLL.
        /// </summary>
        private void Form1_UnitAddressChanged(int x, int y)
        {
            OpenDev();
            m_DLL.SetDeviceAddress(x, y);
        }

        private void buttonX1_Click_1(object sender, EventArgs e)
        {
            // StartGray becomes the cabinet's StartGray byte during a write, computed as 255 ×
            // StartGray / 100.
            _formData.StartGray = (float)numpercent.Value;
            Save();
        }

        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            // slider1 and numpercent copy each other. The slider's int value drops any fraction.
            numpercent.Value = slider1.Value;
        }

        private void numpercent_ValueChanged(object sender, EventArgs e)
        {
            slider1.Value = (int)numpercent.Value;
        }

        /// <summary>
        /// Deletes every file and subfolder under dir and then dir itself. A missing folder is
        /// ignored.
        /// </summary>
        public void DeleteFolder(string dir)
        {
            if (!Directory.Exists(dir))
                return; //检查是否存在文件夹

            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                    File.Delete(d);//直接删除其中的文件
                else
                    DeleteFolder(d);//递归删除子文件夹
            }
            Directory.Delete(dir);//删除空文件夹
        }

        /// <summary>
        /// The arguments are not used. ResetIPList reads the host's current settings itself. The
        /// handler is detached while the list is rebuilt, for the same reason as in Form1_Load.
        /// </summary>
        private void Form1_CommunicationToNetwork(string startip, string endip, int localport, int remoteport)
        {
            cbIPList.SelectedIndexChanged -= new System.EventHandler(this.cbIPList_SelectedIndexChanged);
            ResetIPList();
            cbIPList.SelectedIndexChanged += new System.EventHandler(this.cbIPList_SelectedIndexChanged);
        }
        /// <summary>
        /// Rebuilds the address list from the host's settings and opens the first entry. For serial
        /// there is one entry, the COM name in upper case. For network there is one entry per last
        /// octet between the two addresses. Link types other than 0 and 1 leave the device closed.
        /// </summary>
        private void ResetIPList()
        {
            m_DLL.CloseDevice();
            commType = BaseFormV2.GetCommunicationType();
            if (commType.CommunicationWay == 0)
            {
                cbIPList.Items.Clear();
                cbIPList.Items.Add(commType.COM.ToUpper());
                if (cbIPList.Items.Count > 0)
                {
                    cbIPList.SelectedIndex = 0;
                }
                bool flag = OpenDev();
                if (!flag)
                {
                    MessageBoxEx.Show(commType.COM + " Open failed");
                }
                else
                {
                    //打开发送数据接收应答卡才有作用,如果是发送卡无应答,要在协议抽象类中加设置属性的方法
                    m_DLL.SysSelectProtocol(1);
                    m_DLL.ModifyTime(BaseFormV2.GetSendDataTime(), BaseFormV2.GetReceiveDataTime());
                }
            }
            else if (commType.CommunicationWay == 1)
            {
                IPAddress ip = null;
                // If either address does not parse, the method returns with the old list and the
                // device closed.
                if (!IPAddress.TryParse(commType.StartIPAddress, out ip)) return;
                if (!IPAddress.TryParse(commType.EndIPAddress, out ip)) return;
                cbIPList.Items.Clear();
                // Only the last octets set the range, and the prefix always comes from the start
                // address. For example, a.b.c.20 to a.b.c.10 lists a.b.c.10 through a.b.c.20,
                // which is 11 entries.
                int startaddr = int.Parse(commType.StartIPAddress.Substring(commType.StartIPAddress.LastIndexOf('.') + 1));
                int endaddr = int.Parse(commType.EndIPAddress.Substring(commType.EndIPAddress.LastIndexOf('.') + 1));
                int max = Math.Max(startaddr, endaddr);
                int min = Math.Min(startaddr, endaddr);
                for (int i = min; i <= max; i++)
                {
                    string ip1 = commType.StartIPAddress.Substring(0, commType.StartIPAddress.LastIndexOf('.')) + "." + i;
                    cbIPList.Items.Add(ip1);
                }
                if (cbIPList.Items.Count > 0)
                {
                    cbIPList.SelectedIndex = 0;
                }
                bool flag = OpenDev();
                if (!flag)
                {
                    MessageBoxEx.Show("Open failed");
                }
                else
                {
                    //打开发送数据接收应答卡才有作用,如果是发送卡无应答,要在协议抽象类中加设置属性的方法
                    m_DLL.SysSelectProtocol(1);
                    m_DLL.ModifyTime(BaseFormV2.GetSendDataTime(), BaseFormV2.GetReceiveDataTime());
                }
            }
        }
        /// <summary>
        /// A new selection reopens the device on that port or address and applies protocol 1 and
        /// the timeouts, as in ResetIPList.
        /// </summary>
        private void cbIPList_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_DLL.CloseDevice();
            commType = BaseFormV2.GetCommunicationType();
            if (commType.CommunicationWay == 0)
            {
                bool flag = OpenDev();
                if (!flag)
                {
                    MessageBoxEx.Show("Open failed");
                }
                else
                {
                    //打开发送数据接收应答卡才有作用,如果是发送卡无应答,要在协议抽象类中加设置属性的方法
                    m_DLL.SysSelectProtocol(1);
                    m_DLL.ModifyTime(BaseFormV2.GetSendDataTime(), BaseFormV2.GetReceiveDataTime());
                }
            }
            else if (commType.CommunicationWay == 1)
            {
                bool flag = OpenDev();
                if (!flag)
                {
                    MessageBoxEx.Show("Open failed");
                }
                else
                {
                    //打开发送数据接收应答卡才有作用,如果是发送卡无应答,要在协议抽象类中加设置属性的方法
                    m_DLL.SysSelectProtocol(1);
                    m_DLL.ModifyTime(BaseFormV2.GetSendDataTime(), BaseFormV2.GetReceiveDataTime());
                }
            }
        }

        /// <summary>
        /// Host event for serial settings. The list is rebuilt with the handler detached, the same
        /// as for network changes.
        /// </summary>
        private void Form1_CommunicationToSerialPort(string com, int boardrate)
        {
            cbIPList.SelectedIndexChanged -= new System.EventHandler(this.cbIPList_SelectedIndexChanged);
            ResetIPList();
            cbIPList.SelectedIndexChanged += new System.EventHandler(this.cbIPList_SelectedIndexChanged);
        }

        /// <summary>
        /// Moves an open preview to the screen's top-left corner. Setting TopMost briefly brings it
        /// above other windows, and then the previous setting is restored.
        /// </summary>
        private void btnPreviewReset_Click(object sender, EventArgs e)
        {
            if (previewForm != null && !previewForm.IsDisposed)
            {
                previewForm.Left = 0;
                previewForm.Top = 0;
                var oldVal=previewForm.TopMost;
                previewForm.TopMost = true;
                Thread.Sleep(100);
                previewForm.TopMost = oldVal;
            }
        }

        private void slider2_ValueChanged(object sender, EventArgs e)
        {
            // slider2 and dblStartGray copy each other. Together with dblStartGray_ValueChanged
            // they keep both showing datapercent as an int.
            dblStartGray.Value = slider2.Value;
        }

        private void dblStartGray_ValueChanged(object sender, EventArgs e)
        {
            slider2.Value = (int)dblStartGray.Value;
        }
    }
}
