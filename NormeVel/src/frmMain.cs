/*
 * Declares the fields of a form built on BaseFormV2: its Windows Forms controls, a string and a
 * bool of command state, one stop flag per long operation, three classSetColorTemp references and
 * two string-to-int dictionaries. None of these fields gets a value here, so references start as
 * null and flags as false until something assigns them. Through BaseFormV2 the form reads the
 * host's settings and receives the host events once it is shown. Dispose releases the components
 * container only on an explicit dispose, and always passes on to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;

using PluginLib;
using DorreDor;
using CalibrationProcessLib;

using System.Collections.Generic;
using LorneVan;

namespace NormeVel
{
    public partial class frmMain : BaseFormV2
    {
        #region UI
        /// <summary>
        /// Each control field is null until it is assigned, so touching one earlier throws
        /// NullReferenceException. Controls placed in the form's Controls tree are disposed with
        /// the form through the base Dispose, not through the components container.
        /// </summary>
        private Label label1;
        private Label label2;
        /// <summary>
        /// NumericUpDown.Value is a decimal and must stay within Minimum..Maximum, or setting it
        /// throws ArgumentOutOfRangeException. Code that sends these as a register address and
        /// value has to convert them to an integer type and keep the limits in range.
        /// </summary>
        private NumericUpDown inputRegAddr;
        private NumericUpDown inputRegValue;
        private Button btnSetRegValue;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is chosen, so
        /// reading this box, or the other combo boxes here, needs that case handled before the
        /// value is used.
        /// </summary>
        private ComboBox cbCurrentGain_5060Hz;
        private GroupBox gbWriteMBFPGA;
        private Button btnUploadMBFPGA;
        private Button btnBrowseMBFPGA;
        private TextBox tbWriteMBFPGA;
        private GroupBox gpWriteMCU;
        private Button btnUploadMCU;
        private Button btnBrowseMCU;
        private TextBox tbWriteMCUFile;
        private GroupBox gpWriteCalibrationData;
        private Button btnWriteCalibrationData;
        private Button btnBrowseCalibrationFile_Write;
        private TextBox tbCalibrationData_Write;
        private GroupBox gpReadCalibrationData;
        private Button btnReadCalibrationData;
        private Button btnBrowseCalibrationFile_Read;
        private TextBox tbCalibrationData_Read;
        private GroupBox gpCalibrationOnOff;
        private Button btnCalibrationOff;
        private Button btnCalibrationOn;
        private Panel panel1;
        private GroupBox gpZeroLineData;
        private GroupBox gpCurrentGain;
        private NumericUpDown inputCurrentGainBlue;
        private NumericUpDown inputCurrentGainGreen;
        private NumericUpDown inputCurrentGainRed;
        private Button btnSetCurrentGain;
        private Button btnReadAllModules;
        private GroupBox groupBox2;
        private Label lbZeroLineData_graylevel;
        private Label label5;
        private Label label4;
        private Label label3;
        private ComboBox cbZeroDataLine_B;
        private ComboBox cbZeroDataLine_G;
        private ComboBox cbZeroDataLine_R;
        private ComboBox cbZeroDataLine_grayLevel;
        private Button btnSetZeroDataLine;
        private ComboBox cbZeroLineData_DarkLight;
        private ComboBox cbZeroLineData_5060Hz;
        private Button btnReloadFPGA;
        private GroupBox groupBox1;
        private Button btnWriteAllModuleSN;
        private Button btnWriteOneModuleSN;
        private Button btnReadAllModuleSN;
        private Button btnReadOneModuleSN;
        private GroupBox gpCalibrationDataProcess;
        private Button btnWriteCabinetFileToAllModules;
        private Button btnWriteOneModule;
        private Button btnReadOneModule;
        private Button btnModulesToMainboard;
        private Button btnSplit;
        private Button btnMerge;
        private Button btnWriteModuleFiles;
        private GroupBox gpWriteModuleFPGA;
        private Button btnUploadModuleFPGA;
        private Button btnOpenModuleFPGAfile;
        private TextBox tbModuleFPGA; 
        
        private GroupBox gpOEConfig;
        private Button btnWriteOE;
        private GroupBox gpSetChargeTime;
        private NumericUpDown inputChargeTime;
        private ComboBox cbChargeTime;
        private Button btnSetChargeTime;
        /// <summary>
        /// RadioButtons with AutoCheck on clear each other only when they share one parent
        /// container. These three keep exactly one of R, G and B checked only if they sit in the
        /// same group.
        /// </summary>
        private RadioButton rdCurrentGain_B;
        private RadioButton rdCurrentGain_G;
        private RadioButton rdCurrentGain_R;
        private Button btnSdat2dat;
        private Button btnDat2Sdat;
        private Button btnReadOE;
        private GroupBox gpReadParameters;
        private Button btnReadParameters;
        private Button button1;
        private GroupBox gp3D;
        private ComboBox cb3DSync2;
        private Button btn3DSync2;
        private Button btnSelect2D3D;
        private ComboBox cbSelect2D3D;
        private Label label6;
        private GroupBox groupBox7;
        private Button btn_pockmark3;
        private Button btn_pockmark2;
        /// <summary>
        /// The pockmark inputs are nine per-channel values (R, G and B, each with 1 to 3), three CP
        /// values and one critical point. Like every NumericUpDown here, they yield decimals.
        /// </summary>
        private NumericUpDown numPockmarkCriticalPoint;
        private NumericUpDown numPockmark_B3;
        private NumericUpDown numPockmark_B2;
        private NumericUpDown numPockmark_B1;
        private NumericUpDown numPockmark_G3;
        private NumericUpDown numPockmark_G2;
        private NumericUpDown numPockmark_G1;
        private NumericUpDown numPockmark_R3;
        private NumericUpDown numPockmark_R2;
        private NumericUpDown numPockmark_R1;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private NumericUpDown numPockmarkCP_B;
        private NumericUpDown numPockmarkCP_G;
        private NumericUpDown numPockmarkCP_R;
        private Button btn_pockmark1;
        private Button btnPockmarkReadBack;
        private Label label15;
        private Label label14;
        private ComboBox cbOEConfig5060Hz;
        private GroupBox gpMY9553;
        private Button btnMY9553_Red;
        private Button btnMY9553_Save;
        private Button btnMY9553_Green;
        private Button btnMY9553_Load;
        private Button btnMY9553_Blue;
        private Label lbMY9553B_11;
        private Label lbMY9553B_10;
        private Label lbMY9553B_9;
        private Label lbMY9553B_8;
        private Label lbMY9553B_7;
        private Label lbMY9553B_6;
        private Label lbMY9553B_5;
        private Label lbMY9553B_4;
        private Label lbMY9553B_3;
        private Label lbMY9553B_2;
        private Label lbMY9553B_1;
        /// <summary>
        /// These are thirty-three combo boxes: an R, a G and a B box for each number from 1 to 11.
        /// The labels lbMY9553B_1 to lbMY9553B_11 pair with them by number, so adding a row means
        /// adding three boxes and one label.
        /// </summary>
        private ComboBox cbMY9553B_R11;
        private ComboBox cbMY9553B_G11;
        private ComboBox cbMY9553B_B11;
        private ComboBox cbMY9553B_R10;
        private ComboBox cbMY9553B_G10;
        private ComboBox cbMY9553B_B10;
        private ComboBox cbMY9553B_R9;
        private ComboBox cbMY9553B_G9;
        private ComboBox cbMY9553B_B9;
        private ComboBox cbMY9553B_R8;
        private ComboBox cbMY9553B_G8;
        private ComboBox cbMY9553B_B8;
        private ComboBox cbMY9553B_R7;
        private ComboBox cbMY9553B_G7;
        private ComboBox cbMY9553B_B7;
        private ComboBox cbMY9553B_R6;
        private ComboBox cbMY9553B_G6;
        private ComboBox cbMY9553B_B6;
        private ComboBox cbMY9553B_R5;
        private ComboBox cbMY9553B_G5;
        private ComboBox cbMY9553B_B5;
        private ComboBox cbMY9553B_R4;
        private ComboBox cbMY9553B_G4;
        private ComboBox cbMY9553B_B4;
        private ComboBox cbMY9553B_R3;
        private ComboBox cbMY9553B_G3;
        private ComboBox cbMY9553B_B3;
        private ComboBox cbMY9553B_R2;
        private ComboBox cbMY9553B_G2;
        private ComboBox cbMY9553B_B2;
        private ComboBox cbMY9553B_R1;
        private ComboBox cbMY9553B_G1;
        private ComboBox cbMY9553B_B1;
        private Label label16;
        private Label label17;
        private Label label18;
        private ComboBox cbMY9553_5060Hz;
        private Button btnMY9553_All;
        private Button btnZdatConvert;
        private GroupBox gpSetColorTemp;
        private Button btnColorTempConfig;
        private Button btnSetColorTemp;
        private ComboBox cbColorTemp;
        private GroupBox gpColorRegion;
        private Button btnColorRegion;
        private Button btnRegisterBatch;
        private GroupBox gpResetContrastAndBlackLevel;
        private Button btnResetContrastAndBlackLevel;
        private GroupBox gpBlackLevel;
        private Button btnBlackLevel;
        private Label lbBlackLevel;
        /// <summary>
        /// TrackBar.Value is an int that must lie within Minimum..Maximum, or setting it throws
        /// ArgumentOutOfRangeException. Any value loaded into this bar, or into trackBar_Contrast,
        /// has to be clamped first.
        /// </summary>
        private TrackBar trackBar_BlackLevel;
        private GroupBox gpContrast;
        private Button btnContrast;
        private Label lbContrast;
        private TrackBar trackBar_Contrast;
        private GroupBox gPReloadMY9553WidthControl;
        private Button btnReloadMY9553WidthControl;
        private GroupBox groupBox8;
        private Button btn9553WidthDataWrite2MB;
        private Button btn9553WidthDataReadBack;
        private Button btnSaveMB9553WidthData;
        private GroupBox gpSwithRefreshRate;
        private ComboBox cbSwithRefreshRate;
        private Button btnSwithRefreshRate;
        private GroupBox gpSwitchFPGA8bit10bit;
        private ComboBox cbSwitchFPGA8bit10bit;
        private Button btnSwitchFPGA8bit10bit;
        private Button btnDatFileFindSerialNum;

        #endregion

        /// <summary>
        /// This stays null until assigned. BaseFormV2.ShowSelectIPDialog returns an empty string
        /// when cancelled, so a value taken from that dialog can also be empty, and a check for
        /// both cases is needed before it is used as an address.
        /// </summary>
        private string m_szLastIP;
        /// <summary>
        /// This starts false. It is a plain field with no locking, like the stop flags, so reads
        /// and writes from more than one thread are not ordered against each other.
        /// </summary>
        private bool m_bCommandRunning;
        /// <summary>
        /// One stop flag per long-running operation, so stopping one transfer leaves the others'
        /// flags untouched. These are plain fields with no locking.
        /// </summary>
        private bool m_bWriteMBFPGA_Stop;
        private bool m_bWriteMCU_Stop;   
        private bool m_bWriteMBCalibrationData_Stop;
        private bool m_bReadMBCalibrationData_Stop;
        private bool m_bWriteModuleCD_Stop;
        private bool m_bReadModuleCD_Stop;
        private bool m_bWriteModuleFiles_Stop;
        private bool m_bWriteModuleFPGA_Stop;
        private bool m_bWriteCabinetFileToModules_Stop;
        private bool m_bReadModulesDataToMB_Stop;
        private bool m_bReadAllModules_Stop;

        /// <summary>
        /// These are three separate references, each null until constructed, so using one does not
        /// make the others usable.
        /// </summary>
        private classSetColorTemp m_colorTempOper;
        private classSetColorTemp m_colorTempOper_Hi;
        private classSetColorTemp m_colorTempOper_3D;

        /// <summary>
        /// Both dictionaries are null until created. Their indexer throws KeyNotFoundException for
        /// a missing key while TryGetValue does not, and Add throws ArgumentException on a
        /// duplicate key, whereas assigning through the indexer overwrites the old entry.
        /// </summary>
        private Dictionary<string, int> m_dictColorTemp;
        private Dictionary<string, int> m_dict3DSync;

        /// <summary>
        /// Container for the form's components; disposing it disposes everything added to it, so it
        /// must not be disposed separately elsewhere.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 执行dispose方法清除资源
        /// </summary>
        /// <param name="disposing">true：dispose资源</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose(false) comes from the finalizer, where other managed objects may already be
            // finalized, so the container is touched only when disposing is true. The null check
            // covers a form whose container was never created.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it, such as
                // non-visual components. Controls on the form are released by base.Dispose
                // instead.
                components.Dispose();
            }
            // The base call must run on both paths, or the form's own window handle and resources
            // are not released.
            base.Dispose(disposing);
        }

    }
}
