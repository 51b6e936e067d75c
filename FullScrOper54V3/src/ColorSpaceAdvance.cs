/*
 * Edits a three-by-three table of colour gain values for the whole cabinet or for one of four
 * corner entries, each stored as its own element in an XML data file under PluginPath. Loading the
 * form localizes its text and rebuilds the module list. Each selection reads that entry's nine
 * numbers into the fields. The Set button writes the fields back to the same entry, while the
 * Default button only refills the fields. The two radio buttons switch the fields between decimal
 * and hexadecimal display. PluginPath must be assigned before the form is shown, because Load
 * already reads both the language folder and the data file through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using LanguageLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// The nine number fields are the only state the handlers share. Each read overwrites them, and
    /// each save or default action works from whatever they hold at that moment, so unsaved edits
    /// are lost when another entry is selected.
    /// </summary>
    public class ColorSpaceAdvance : Form
    {
        TVComm.ProgressCallBack callback = null;
        ThreadProgaressCompleteHandler commandComplete;
        ThreadProgressChangedHandler commandProgress;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rdo16;
        private System.Windows.Forms.RadioButton rdo10;
        private System.Windows.Forms.ComboBox cbBoardAddr;
        /// <summary>
        /// Every gain field accepts whole numbers from 0 to 65535: the designer sets Maximum, and
        /// Minimum and DecimalPlaces keep their defaults of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txt_BB;
        private System.Windows.Forms.NumericUpDown txt_BG;
        private System.Windows.Forms.NumericUpDown txt_BR;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown txt_GB;
        private System.Windows.Forms.NumericUpDown txt_GG;
        private System.Windows.Forms.NumericUpDown txt_GR;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown txt_RB;
        private System.Windows.Forms.NumericUpDown txt_RG;
        private System.Windows.Forms.NumericUpDown txt_RR;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btn_ColorZoneSet;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// Evaluated once when the form object is constructed and never reassigned here, so Load
        /// always uses the language that was current at construction.
        /// </summary>
        private string lang = MultiLanguage.ReadDefaultLanguage();

        /// <summary>
        /// Plain wrapper over busy; nothing in this form sets it, so callers own the flag.
        /// </summary>
        private bool IsBusy
        {
            get { return busy; }
            set { busy = value; }
        }

        /// <summary>
        /// Shows the localized "preCommandRun" text, used to refuse a new command while one is
        /// still running.
        /// </summary>
        private void ShowBusyMsgBox()
        {
            MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "preCommandRun"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public string PluginPath = "";
        private IPlayerCommand pCommand = null;
        private ScreenBase screen = null;
        private object arg = null;

        private bool busy = false;
        private System.ComponentModel.IContainer components = null;

        public ColorSpaceAdvance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The callbacks, command object, screen and arg are kept for the caller's command runs;
        /// the parameterless constructor leaves them null.
        /// </summary>
        public ColorSpaceAdvance(IPlayerCommand pCommand, ScreenBase screen, ThreadProgressChangedHandler commandProgress, ThreadProgaressCompleteHandler commandComplete, object arg)
        {
            InitializeComponent();
            this.pCommand = pCommand;
            this.screen = screen;
            this.arg = arg;
            this.commandProgress = commandProgress;
            this.commandComplete = commandComplete;
        }

        /// <summary>
        /// Translations are applied before the list is rebuilt, so the localized entries replace
        /// the designer's fixed items. Setting SelectedIndex to 0 raises SelectedIndexChanged,
        /// which loads the whole-cabinet values from the file as soon as the form opens; if that
        /// file is missing, Load throws.
        /// </summary>
        private void ColorSpaceAdvance_Load(object sender, EventArgs e)
        {
            MultiLanguage.GetNames(this, lang, this.PluginPath + "\\Language");

            // Item order is fixed: all units, then lt, rt, lb, rb. The index-to-id mapping and the
            // defaults both depend on this order.
            this.cbBoardAddr.Items.Clear();
            // this.Name is "ColorSpaceAdvance" (set in InitializeComponent), and the item keys
            // below are looked up under that form name.
            this.cbBoardAddr.Items.Add(MultiLanguage.GetNames(this.Name, "allUnit"));
            this.cbBoardAddr.Items.Add(MultiLanguage.GetNames(this.Name, "lt"));
            this.cbBoardAddr.Items.Add(MultiLanguage.GetNames(this.Name, "rt"));
            this.cbBoardAddr.Items.Add(MultiLanguage.GetNames(this.Name, "lb"));
            this.cbBoardAddr.Items.Add(MultiLanguage.GetNames(this.Name, "rb"));
            // Clear left the selection at -1, so this assignment is always a real change and the
            // event fires on every load.
            this.cbBoardAddr.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the nine gain fields from the data element whose id attribute equals spaceMode in
        /// Data\ColorspaceMode.xml under PluginPath. Each element must have red, green and blue
        /// children, each holding r, g and b with an integer value attribute. A missing node throws
        /// NullReferenceException, and a non-integer value makes int.Parse throw. A number outside
        /// 0..65535 makes NumericUpDown.Value throw ArgumentOutOfRangeException.
        /// </summary>
        private void LoadSingleSpaceData(string spaceMode)
        {
            // The file is read from disk on every call and nothing is cached, so values saved by
            // SaveSingleSpaceData are seen the next time that entry is selected.
            System.Xml.XmlDocument xmlDocS = new System.Xml.XmlDocument();
            string path1 = this.PluginPath + @"\Data\ColorspaceMode.xml";
            xmlDocS.Load(path1);
            System.Xml.XmlNode xNodeS;
            // spaceMode is pasted straight into the XPath, so it must not contain a single quote.
            xNodeS = xmlDocS.SelectSingleNode("root/colortemperaturedata/data[@id='" + spaceMode + "']");

            // Row order is red, green, blue, and column order r, g, b, matching the txt_XY names
            // where X is the row and Y the column.
            System.Xml.XmlNode xNodeRed = xNodeS.SelectSingleNode("red");
            // Fields are filled one at a time, so if a later node or value fails, the fields
            // already set keep their new values and the rest keep their old ones.
            this.txt_RR.Value = int.Parse(xNodeRed.SelectSingleNode("r").Attributes["value"].Value);
            this.txt_RG.Value = int.Parse(xNodeRed.SelectSingleNode("g").Attributes["value"].Value);
            this.txt_RB.Value = int.Parse(xNodeRed.SelectSingleNode("b").Attributes["value"].Value);

            System.Xml.XmlNode xNodeGreen = xNodeS.SelectSingleNode("green");
            this.txt_GR.Value = int.Parse(xNodeGreen.SelectSingleNode("r").Attributes["value"].Value);
            this.txt_GG.Value = int.Parse(xNodeGreen.SelectSingleNode("g").Attributes["value"].Value);
            this.txt_GB.Value = int.Parse(xNodeGreen.SelectSingleNode("b").Attributes["value"].Value);

            System.Xml.XmlNode xNodeBlue = xNodeS.SelectSingleNode("blue");
            this.txt_BR.Value = int.Parse(xNodeBlue.SelectSingleNode("r").Attributes["value"].Value);
            this.txt_BG.Value = int.Parse(xNodeBlue.SelectSingleNode("g").Attributes["value"].Value);
            this.txt_BB.Value = int.Parse(xNodeBlue.SelectSingleNode("b").Attributes["value"].Value);
            xmlDocS = null;
        }

        /// <summary>
        /// Index 0 reads element id "31". Indices 1 to 4 read ids "0" to "3", for example index 2
        /// reads "1". The ids in the XML file must keep this mapping.
        /// </summary>
        private void cbBoardAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbBoardAddr.SelectedIndex == 0)              //整箱体
            {
                this.LoadSingleSpaceData("31");
            }
            else
            {
                this.LoadSingleSpaceData((this.cbBoardAddr.SelectedIndex - 1).ToString());
            }
        }

        /// <summary>
        /// Restores defaults in the fields only; nothing is written to the file here. Index 0 uses
        /// 8191 (2^13 - 1) on the diagonal-column r entries and 1023 (2^10 - 1) elsewhere. The
        /// corner entries use 16383 (2^14 - 1) and 2047 (2^11 - 1), which is exactly twice the
        /// whole-cabinet value plus one. All of these stay under each field's 65535 maximum.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Any index other than 0 to 4, such as -1 with nothing selected, matches no branch and
            // leaves every field unchanged.
            if (this.cbBoardAddr.SelectedIndex == 0)
            {
                // Within each row only the r column gets the larger value: the red, green and blue
                // rows all become 8191, 1023, 1023. These equal the designer's starting values.
                this.txt_RR.Value = 8191;
                this.txt_RG.Value = 1023;
                this.txt_RB.Value = 1023;
                this.txt_GR.Value = 8191;
                this.txt_GG.Value = 1023;
                this.txt_GB.Value = 1023;
                this.txt_BR.Value = 8191;
                this.txt_BG.Value = 1023;
                this.txt_BB.Value = 1023;
            }
            else if (this.cbBoardAddr.SelectedIndex == 1)
            {
                // Indices 1 to 4 all write the same nine numbers. The corners share one default
                // set and differ only in the element they are saved to.
                this.txt_RR.Value = 16383;
                this.txt_RG.Value = 2047;
                this.txt_RB.Value = 2047;
                this.txt_GR.Value = 16383;
                this.txt_GG.Value = 2047;
                this.txt_GB.Value = 2047;
                this.txt_BR.Value = 16383;
                this.txt_BG.Value = 2047;
                this.txt_BB.Value = 2047;
            }
            else if (this.cbBoardAddr.SelectedIndex == 2)
            {
                this.txt_RR.Value = 16383;
                this.txt_RG.Value = 2047;
                this.txt_RB.Value = 2047;
                this.txt_GR.Value = 16383;
                this.txt_GG.Value = 2047;
                this.txt_GB.Value = 2047;
                this.txt_BR.Value = 16383;
                this.txt_BG.Value = 2047;
                this.txt_BB.Value = 2047;
            }
            else if (this.cbBoardAddr.SelectedIndex == 3)
            {
                this.txt_RR.Value = 16383;
                this.txt_RG.Value = 2047;
                this.txt_RB.Value = 2047;
                this.txt_GR.Value = 16383;
                this.txt_GG.Value = 2047;
                this.txt_GB.Value = 2047;
                this.txt_BR.Value = 16383;
                this.txt_BG.Value = 2047;
                this.txt_BB.Value = 2047;
            }
            else if (this.cbBoardAddr.SelectedIndex == 4)
            {
                this.txt_RR.Value = 16383;
                this.txt_RG.Value = 2047;
                this.txt_RB.Value = 2047;
                this.txt_GR.Value = 16383;
                this.txt_GG.Value = 2047;
                this.txt_GB.Value = 2047;
                this.txt_BR.Value = 16383;
                this.txt_BG.Value = 2047;
                this.txt_BB.Value = 2047;
            }
        }

        /// <summary>
        /// Mirror of LoadSingleSpaceData: same node layout and the same failure on a missing id,
        /// then the whole file is rewritten in place.
        /// </summary>
        private void SaveSingleSpaceData(string spaceMode)
        {
            // A fresh copy of the whole document is loaded, so elements for other ids are written
            // back exactly as read, and only the selected element's nine attributes change.
            System.Xml.XmlDocument xmlDocS = new System.Xml.XmlDocument();
            string path1 = this.PluginPath + @"\Data\ColorspaceMode.xml";
            xmlDocS.Load(path1);
            System.Xml.XmlNode xNodeS;
            xNodeS = xmlDocS.SelectSingleNode("root/colortemperaturedata/data[@id='" + spaceMode + "']");

            System.Xml.XmlNode xNodeRed = xNodeS.SelectSingleNode("red");
            // decimal.ToString writes plain decimal digits whatever the Hexadecimal display mode
            // is, so the file always stays readable by int.Parse.
            xNodeRed.SelectSingleNode("r").Attributes["value"].Value = this.txt_RR.Value.ToString();
            xNodeRed.SelectSingleNode("g").Attributes["value"].Value = this.txt_RG.Value.ToString();
            xNodeRed.SelectSingleNode("b").Attributes["value"].Value = this.txt_RB.Value.ToString();

            System.Xml.XmlNode xNodeGreen = xNodeS.SelectSingleNode("green");
            xNodeGreen.SelectSingleNode("r").Attributes["value"].Value = this.txt_GR.Value.ToString();
            xNodeGreen.SelectSingleNode("g").Attributes["value"].Value = this.txt_GG.Value.ToString();
            xNodeGreen.SelectSingleNode("b").Attributes["value"].Value = this.txt_GB.Value.ToString();

            System.Xml.XmlNode xNodeBlue = xNodeS.SelectSingleNode("blue");
            xNodeBlue.SelectSingleNode("r").Attributes["value"].Value = this.txt_BR.Value.ToString();
            xNodeBlue.SelectSingleNode("g").Attributes["value"].Value = this.txt_BG.Value.ToString();
            xNodeBlue.SelectSingleNode("b").Attributes["value"].Value = this.txt_BB.Value.ToString();

            // Every lookup above runs before this point, so a missing id or child node throws
            // first and the file on disk is left untouched.
            xmlDocS.Save(path1);
            xmlDocS = null;
        }

        /// <summary>
        /// Keeps the nine values for the chosen board, under the id its selection reads them from.
        /// </summary>
        private void btn_ColorZoneSet_Click(object sender, EventArgs e)
        {
            // Uses the same index-to-id rule as cbBoardAddr_SelectedIndexChanged (0 gives "31", n
            // gives n - 1). This lets values go back to the element they were read from, so the
            // two rules must be changed together.
            this.SaveSingleSpaceData(this.cbBoardAddr.SelectedIndex == 0 ? "31" : (this.cbBoardAddr.SelectedIndex - 1).ToString());
        }

        /// <summary>
        /// Hexadecimal only changes how the fields show and parse typed text; Value itself is
        /// untouched, so switching base loses nothing. Handled on Click rather than CheckedChanged,
        /// so only a user click switches the base.
        /// </summary>
        private void rdo10_Click(object sender, EventArgs e)
        {
            // rdo10 starts checked in the designer, so the fields start in decimal.
            if (this.rdo10.Checked == true)
            {
                this.txt_RR.Hexadecimal = false;
                this.txt_RG.Hexadecimal = false;
                this.txt_RB.Hexadecimal = false;

                this.txt_GR.Hexadecimal = false;
                this.txt_GG.Hexadecimal = false;
                this.txt_GB.Hexadecimal = false;

                this.txt_BR.Hexadecimal = false;
                this.txt_BG.Hexadecimal = false;
                this.txt_BB.Hexadecimal = false;
            }
        }

        /// <summary>
        /// Counterpart of rdo10_Click that sets all nine fields to hexadecimal. For example, 8191
        /// then shows as 1FFF and 16383 as 3FFF, while the stored Value stays the same.
        /// </summary>
        private void rdo16_Click(object sender, EventArgs e)
        {
            if (this.rdo16.Checked == true)
            {
                this.txt_RR.Hexadecimal = true;
                this.txt_RG.Hexadecimal = true;
                this.txt_RB.Hexadecimal = true;

                this.txt_GR.Hexadecimal = true;
                this.txt_GG.Hexadecimal = true;
                this.txt_GB.Hexadecimal = true;

                this.txt_BR.Hexadecimal = true;
                this.txt_BG.Hexadecimal = true;
                this.txt_BB.Hexadecimal = true;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the if body is skipped and the
        /// child controls are released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls sit on panelEx1, which fills the form. Because the two radio buttons share
        /// that container, they form one exclusive group. btnRead is created hidden and has no
        /// Click handler. The designer's Chinese combo items are replaced on Load. Each
        /// NumericUpDown is set up between BeginInit and EndInit so its range and Value are applied
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnRead = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rdo16 = new System.Windows.Forms.RadioButton();
            this.rdo10 = new System.Windows.Forms.RadioButton();
            this.cbBoardAddr = new System.Windows.Forms.ComboBox();
            this.txt_BB = new System.Windows.Forms.NumericUpDown();
            this.txt_BG = new System.Windows.Forms.NumericUpDown();
            this.txt_BR = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_GB = new System.Windows.Forms.NumericUpDown();
            this.txt_GG = new System.Windows.Forms.NumericUpDown();
            this.txt_GR = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_RB = new System.Windows.Forms.NumericUpDown();
            this.txt_RG = new System.Windows.Forms.NumericUpDown();
            this.txt_RR = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.btn_ColorZoneSet = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RR)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnRead);
            this.panelEx1.Controls.Add(this.button2);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.rdo16);
            this.panelEx1.Controls.Add(this.label16);
            this.panelEx1.Controls.Add(this.rdo10);
            this.panelEx1.Controls.Add(this.label23);
            this.panelEx1.Controls.Add(this.cbBoardAddr);
            this.panelEx1.Controls.Add(this.label24);
            this.panelEx1.Controls.Add(this.txt_BB);
            this.panelEx1.Controls.Add(this.label25);
            this.panelEx1.Controls.Add(this.txt_BG);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.txt_BR);
            this.panelEx1.Controls.Add(this.btn_ColorZoneSet);
            this.panelEx1.Controls.Add(this.label31);
            this.panelEx1.Controls.Add(this.label28);
            this.panelEx1.Controls.Add(this.label32);
            this.panelEx1.Controls.Add(this.txt_RR);
            this.panelEx1.Controls.Add(this.label33);
            this.panelEx1.Controls.Add(this.txt_RG);
            this.panelEx1.Controls.Add(this.txt_GB);
            this.panelEx1.Controls.Add(this.txt_RB);
            this.panelEx1.Controls.Add(this.txt_GG);
            this.panelEx1.Controls.Add(this.label30);
            this.panelEx1.Controls.Add(this.txt_GR);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label27);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(426, 189);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(347, 153);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(71, 23);
            this.btnRead.TabIndex = 29;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(281, 154);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(62, 23);
            this.button2.TabIndex = 28;
            this.button2.Text = "默认值";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rdo16
            // 
            this.rdo16.AutoSize = true;
            this.rdo16.Location = new System.Drawing.Point(349, 47);
            this.rdo16.Name = "rdo16";
            this.rdo16.Size = new System.Drawing.Size(59, 16);
            this.rdo16.TabIndex = 27;
            this.rdo16.Text = "16进制";
            this.rdo16.UseVisualStyleBackColor = true;
            this.rdo16.Click += new System.EventHandler(this.rdo16_Click);
            // 
            // rdo10
            // 
            this.rdo10.AutoSize = true;
            this.rdo10.Checked = true;
            this.rdo10.Location = new System.Drawing.Point(349, 25);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(59, 16);
            this.rdo10.TabIndex = 26;
            this.rdo10.TabStop = true;
            this.rdo10.Text = "10进制";
            this.rdo10.UseVisualStyleBackColor = true;
            this.rdo10.Click += new System.EventHandler(this.rdo10_Click);
            // 
            // cbBoardAddr
            // 
            this.cbBoardAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoardAddr.FormattingEnabled = true;
            this.cbBoardAddr.Items.AddRange(new object[] {
            "整箱体",
            "左上角",
            "右上角",
            "左下角",
            "右下角"});
            this.cbBoardAddr.Location = new System.Drawing.Point(95, 156);
            this.cbBoardAddr.Name = "cbBoardAddr";
            this.cbBoardAddr.Size = new System.Drawing.Size(100, 20);
            this.cbBoardAddr.TabIndex = 25;
            this.cbBoardAddr.SelectedIndexChanged += new System.EventHandler(this.cbBoardAddr_SelectedIndexChanged);
            // 
            // txt_BB
            // 
            this.txt_BB.Location = new System.Drawing.Point(267, 122);
            this.txt_BB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_BB.Name = "txt_BB";
            this.txt_BB.Size = new System.Drawing.Size(77, 21);
            this.txt_BB.TabIndex = 23;
            this.txt_BB.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_BG
            // 
            this.txt_BG.Location = new System.Drawing.Point(181, 122);
            this.txt_BG.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_BG.Name = "txt_BG";
            this.txt_BG.Size = new System.Drawing.Size(77, 21);
            this.txt_BG.TabIndex = 22;
            this.txt_BG.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_BR
            // 
            this.txt_BR.Location = new System.Drawing.Point(96, 122);
            this.txt_BR.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_BR.Name = "txt_BR";
            this.txt_BR.Size = new System.Drawing.Size(77, 21);
            this.txt_BR.TabIndex = 21;
            this.txt_BR.Value = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(271, 106);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 20;
            this.label31.Text = "绿灯";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(186, 106);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 19;
            this.label32.Text = "红灯";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(101, 106);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 18;
            this.label33.Text = "蓝灯";
            // 
            // txt_GB
            // 
            this.txt_GB.Location = new System.Drawing.Point(266, 72);
            this.txt_GB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_GB.Name = "txt_GB";
            this.txt_GB.Size = new System.Drawing.Size(77, 21);
            this.txt_GB.TabIndex = 17;
            this.txt_GB.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_GG
            // 
            this.txt_GG.Location = new System.Drawing.Point(180, 72);
            this.txt_GG.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_GG.Name = "txt_GG";
            this.txt_GG.Size = new System.Drawing.Size(77, 21);
            this.txt_GG.TabIndex = 16;
            this.txt_GG.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_GR
            // 
            this.txt_GR.Location = new System.Drawing.Point(95, 72);
            this.txt_GR.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_GR.Name = "txt_GR";
            this.txt_GR.Size = new System.Drawing.Size(77, 21);
            this.txt_GR.TabIndex = 15;
            this.txt_GR.Value = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(270, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 12);
            this.label27.TabIndex = 14;
            this.label27.Text = "蓝灯";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(185, 57);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 13;
            this.label29.Text = "红灯";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(100, 57);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 12;
            this.label30.Text = "绿灯";
            // 
            // txt_RB
            // 
            this.txt_RB.Location = new System.Drawing.Point(266, 25);
            this.txt_RB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_RB.Name = "txt_RB";
            this.txt_RB.Size = new System.Drawing.Size(77, 21);
            this.txt_RB.TabIndex = 11;
            this.txt_RB.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_RG
            // 
            this.txt_RG.Location = new System.Drawing.Point(180, 25);
            this.txt_RG.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_RG.Name = "txt_RG";
            this.txt_RG.Size = new System.Drawing.Size(77, 21);
            this.txt_RG.TabIndex = 10;
            this.txt_RG.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            // 
            // txt_RR
            // 
            this.txt_RR.Location = new System.Drawing.Point(95, 25);
            this.txt_RR.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txt_RR.Name = "txt_RR";
            this.txt_RR.Size = new System.Drawing.Size(77, 21);
            this.txt_RR.TabIndex = 9;
            this.txt_RR.Value = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(11, 164);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 8;
            this.label28.Text = "模块地址";
            // 
            // btn_ColorZoneSet
            // 
            this.btn_ColorZoneSet.Location = new System.Drawing.Point(201, 154);
            this.btn_ColorZoneSet.Name = "btn_ColorZoneSet";
            this.btn_ColorZoneSet.Size = new System.Drawing.Size(75, 23);
            this.btn_ColorZoneSet.TabIndex = 6;
            this.btn_ColorZoneSet.Text = "设置";
            this.btn_ColorZoneSet.UseVisualStyleBackColor = true;
            this.btn_ColorZoneSet.Click += new System.EventHandler(this.btn_ColorZoneSet_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 127);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 5;
            this.label26.Text = "蓝色";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 76);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 4;
            this.label25.Text = "绿色";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(11, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 12);
            this.label24.TabIndex = 3;
            this.label24.Text = "红色";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(271, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(29, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "蓝灯";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(186, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "绿灯";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(101, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "红灯";
            // 
            // ColorSpaceAdvance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 189);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorSpaceAdvance";
            this.Load += new System.EventHandler(this.ColorSpaceAdvance_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RR)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
