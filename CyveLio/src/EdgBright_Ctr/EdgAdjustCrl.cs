/*
 * Shows a 3×3 grid editor of eighteen decimal spinners, two per cell, and reports every edit as
 * one full snapshot. InitializeComponent creates the spinners, the labels and a black panel. It
 * wires every spinner's ValueChanged to one shared handler and hooks the panel's Paint handler,
 * which draws the red grid and recentres each cell's controls on every repaint. The public percent
 * properties read or write single spinners without firing the event, so a caller that sets several
 * values and wants subscribers told must follow with InvokeValueChange. The shared handler copies
 * all eighteen values into an EdgPercent and raises PercentChanged.
 */
namespace CyveLio.EdgBright_Ctr
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// By the designer defaults, only the first spinner and the label of the top, left, right and
    /// bottom-middle cells are visible. The second spinners, the corner and centre spinners, the
    /// corner labels and lbcen start hidden. Layout is computed at paint time, so the designer
    /// Location values are overwritten on the first repaint.
    /// </summary>
    public class EdgAdjustCrl : UserControl
    {
        /// <summary>
        /// Docked to fill the control and parent of every spinner and label, so its Paint handler
        /// decides where they all sit.
        /// </summary>
        private Panel panel2;
        private Label lblBR;
        private Label lblBM;
        private Label lblBL;
        private Label lblR;
        private Label lblL;
        private Label lblTR;
        private Label lblT;
        private Label lblTL;
        /// <summary>
        /// Spinners whose names end in 1 take their limit from MaxValue; those ending in 2 keep the
        /// designer maximum of 10000.
        /// </summary>
        private NumericUpDown dblTL1;
        private NumericUpDown dblTR2;
        private NumericUpDown dblT2;
        private NumericUpDown dblR2;
        private NumericUpDown dblM2;
        private NumericUpDown dblBR2;
        private NumericUpDown dblB2;
        private NumericUpDown dblBL2;
        private NumericUpDown dblL2;
        private NumericUpDown dblTL2;
        private NumericUpDown dblTR1;
        private NumericUpDown dblT1;
        private NumericUpDown dblR1;
        private NumericUpDown dblM1;
        private NumericUpDown dblBR1;
        private NumericUpDown dblB1;
        private NumericUpDown dblBL1;
        private NumericUpDown dblL1;
        private Label lbcen;
        
        /// <summary>
        /// Receives this control as sender and a newly built snapshot of all eighteen spinner
        /// values.
        /// </summary>
        public delegate void PercentChangedHandler(object sender, EdgPercent percent);
        public event PercentChangedHandler PercentChanged;

        /// <summary>
        /// Write-only, and it touches only the nine first spinners. If a spinner's current value is
        /// above the new maximum, NumericUpDown lowers it, which goes through ValueChanged and so
        /// can raise PercentChanged.
        /// </summary>
        public double MaxValue
        {
            set
            {
                // The cast to decimal throws OverflowException for NaN, infinities or values
                // beyond decimal's range.
                this.dblTL1.Maximum = (decimal)value;
                this.dblT1.Maximum = (decimal)value;
                this.dblTR1.Maximum = (decimal)value;
                this.dblL1.Maximum = (decimal)value;
                this.dblM1.Maximum = (decimal)value;
                this.dblR1.Maximum = (decimal)value;
                this.dblBL1.Maximum = (decimal)value;
                this.dblB1.Maximum = (decimal)value;
                this.dblBR1.Maximum = (decimal)value;
            }
        }

        public double MinValue { get; set; }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the child controls and wires their handlers; positions are only settled once
        /// panel2 first paints.
        /// </summary>
        public EdgAdjustCrl()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Does two jobs on every repaint of panel2: it draws the outer frame plus nine cell
        /// rectangles, then moves each cell's spinners and label to that cell's centre. Positions
        /// therefore follow the panel's size at the time of each paint.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Red);
            int PanelWidth = panel2.Width;
            int PanelHeight = panel2.Height;
            e.Graphics.DrawRectangle(pen, 0, 0, PanelWidth, PanelHeight);
            // Cells are W/3 by H/3 using integer division; at the designer size 546×358 each cell
            // is 182×119, starting at x 0, 182, 364 and y 0, 119, 238.
            e.Graphics.DrawRectangle(pen, 0, 0, PanelWidth / 3, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, PanelWidth / 3, 0, PanelWidth / 3, PanelHeight / 3);
            // Right-column cells get one extra pixel of width so the grid reaches the right edge
            // when W is not a multiple of three: for W=547, 547/3=182 and 364+183 reaches 547
            // instead of stopping at 546. Rows get no such extra height.
            e.Graphics.DrawRectangle(pen, PanelWidth / 3 * 2, 0, PanelWidth / 3 + 1, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, 0, PanelHeight / 3, PanelWidth / 3, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, PanelWidth / 3, PanelHeight / 3, PanelWidth / 3, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, PanelWidth / 3 * 2, PanelHeight / 3, PanelWidth / 3 + 1, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, 0, PanelHeight / 3 * 2, PanelWidth / 3, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, PanelWidth / 3, PanelHeight / 3 * 2, PanelWidth / 3, PanelHeight / 3);
            e.Graphics.DrawRectangle(pen, PanelWidth / 3 * 2, PanelHeight / 3 * 2, PanelWidth / 3 + 1, PanelHeight / 3);
            // Each first spinner is centred horizontally in its cell and raised 5 px above the
            // cell's vertical centre. Traced for 546×358 with a 51×21 spinner: x = 91 − 25 = 66, y
            // = 59 − 10 − 5 = 44.
            dblTL1.Location = new Point(PanelWidth / 3 / 2 - dblTL1.Width / 2, PanelHeight / 3 / 2 - dblTL1.Height / 2 - 5);
            // The second spinner uses the first spinner's size and sits below it: y = 59 − 10 + 21
            // = 70, leaving a 5 px gap under the first (44 + 21 = 65).
            dblTL2.Location = new Point(PanelWidth / 3 / 2 - dblTL1.Width / 2, PanelHeight / 3 / 2 - dblTL1.Height / 2 + dblTL1.Height);
            // The label is placed from the first spinner's Top, so the line that moves that
            // spinner must run first. With the traced numbers, y = 44 − 21 − 5 = 18 and x = 91 −
            // 30 = 61 for a 60 px label. Swapping the order would place labels from the old
            // spinner position.
            lblTL.Location = new Point(PanelWidth / 3 / 2 - lblTL.Width / 2, dblTL1.Top - dblTL1.Height - 5);
            dblT1.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblT1.Width / 2, PanelHeight / 3 / 2 - dblT1.Height / 2 - 5);
            dblT2.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblT1.Width / 2, PanelHeight / 3 / 2 - dblT1.Height / 2 + dblT1.Height);
            lblT.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - lblT.Width / 2, dblT1.Top - dblT1.Height - 5);
            dblTR1.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblTR1.Width / 2, PanelHeight / 3 / 2 - dblTR1.Height / 2 - 5);
            dblTR2.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblTR1.Width / 2, PanelHeight / 3 / 2 - dblTR1.Height / 2 + dblTR1.Height);
            lblTR.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - lblTR.Width / 2, dblTR1.Top - dblTR1.Height - 5);
            dblL1.Location = new Point(PanelWidth / 3 / 2 - dblL1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblL1.Height / 2 - 5);
            dblL2.Location = new Point(PanelWidth / 3 / 2 - dblL1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblL1.Height / 2 + dblL1.Height);
            lblL.Location = new Point(PanelWidth / 3 / 2 - lblL.Width / 2, dblL1.Top - dblL1.Height - 5);
            // The centre cell places only its two spinners; lbcen is not moved here and keeps its
            // designer location.
            dblM1.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblM1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblM1.Height / 2 - 5);
            dblM2.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblM1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblM1.Height / 2 + dblM1.Height);            
            dblR1.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblR1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblR1.Height / 2 - 5);
            dblR2.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblR1.Width / 2, PanelHeight / 3 + PanelHeight / 3 / 2 - dblTR1.Height / 2 + dblR1.Height);
            lblR.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - lblR.Width / 2, dblR1.Top - dblR1.Height - 5);
            dblBL1.Location = new Point(PanelWidth / 3 / 2 - dblBL1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblBL1.Height / 2 - 5);
            dblBL2.Location = new Point(PanelWidth / 3 / 2 - dblBL1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblBL1.Height / 2 + dblBL1.Height);
            lblBL.Location = new Point(PanelWidth / 3 / 2 - lblBL.Width / 2, dblBL1.Top - dblBL1.Height - 5);
            dblB1.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblB1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblB1.Height / 2 - 5);
            dblB2.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - dblB1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblB1.Height / 2 + dblB1.Height);
            // lblBM is the label for the bottom-middle cell, paired with dblB1.
            lblBM.Location = new Point(PanelWidth / 3 + PanelWidth / 3 / 2 - lblBM.Width / 2, dblB1.Top - dblB1.Height - 5);
            dblBR1.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblBR1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblBR1.Height / 2 - 5);
            dblBR2.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - dblBR1.Width / 2, PanelHeight / 3 * 2 + PanelHeight / 3 / 2 - dblBR1.Height / 2 + dblBR1.Height);
            lblBR.Location = new Point(PanelWidth / 3 * 2 + PanelWidth / 3 / 2 - lblBR.Width / 2, dblBR1.Top - dblBR1.Height - 5);
        }


        /// <summary>
        /// Each percent property maps to one spinner, and the getter converts its decimal Value to
        /// double.
        /// </summary>
        public double TL1Percent
        {
            get { return (double)dblTL1.Value; }
            set
            {
                // Detaching the shared handler around the write keeps a programmatic set from
                // raising PercentChanged. The value must lie within the spinner's Minimum and
                // Maximum, or the NumericUpDown setter throws ArgumentOutOfRangeException.
                dblTL1.ValueChanged -= dblTL1_ValueChanged;
                dblTL1.Value = (decimal)value;
                dblTL1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double TL2Percent
        {
            get { return (double)dblTL2.Value; }
            set
            {
                // Every spinner, not only dblTL1, is wired to dblTL1_ValueChanged, so every setter
                // detaches that same handler.
                dblTL2.ValueChanged -= dblTL1_ValueChanged;
                dblTL2.Value = (decimal)value;
                dblTL2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        /// <summary>
        /// The TM, ML, MM, MR and BM properties map to dblT, dblL, dblM, dblR and dblB
        /// respectively.
        /// </summary>
        public double TM1Percent
        {
            get { return (double)dblT1.Value; }
            set
            {
                dblT1.ValueChanged -= dblTL1_ValueChanged;
                dblT1.Value = (decimal)value;
                dblT1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double TM2Percent
        {
            get { return (double)dblT2.Value; }
            set
            {
                dblT2.ValueChanged -= dblTL1_ValueChanged;
                dblT2.Value = (decimal)value;
                dblT2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double TR1Percent
        {
            get { return (double)dblTR1.Value; }
            set
            {
                dblTR1.ValueChanged -= dblTL1_ValueChanged;
                dblTR1.Value = (decimal)value;
                dblTR1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double TR2Percent
        {
            get { return (double)dblTR2.Value; }
            set
            {
                dblTR2.ValueChanged -= dblTL1_ValueChanged;
                dblTR2.Value = (decimal)value;
                dblTR2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double ML1Percent
        {
            get { return (double)dblL1.Value; }
            set
            {
                dblL1.ValueChanged -= dblTL1_ValueChanged;
                dblL1.Value = (decimal)value;
                dblL1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double ML2Percent
        {
            get { return (double)dblL2.Value; }
            set
            {
                dblL2.ValueChanged -= dblTL1_ValueChanged;
                dblL2.Value = (decimal)value;
                dblL2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double MM1Percent
        {
            get { return (double)dblM1.Value; }
            set
            {
                dblM1.ValueChanged -= dblTL1_ValueChanged;
                dblM1.Value = (decimal)value;
                dblM1.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double MM2Percent
        {
            get { return (double)dblM2.Value; }
            set
            {
                dblM2.ValueChanged -= dblTL1_ValueChanged;
                dblM2.Value = (decimal)value;
                dblM2.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double MR1Percent
        {
            get { return (double)dblR1.Value; }
            set
            {
                dblR1.ValueChanged -= dblTL1_ValueChanged;
                dblR1.Value = (decimal)value;
                dblR1.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double MR2Percent
        {
            get { return (double)dblR2.Value; }
            set
            {
                dblR2.ValueChanged -= dblTL1_ValueChanged;
                dblR2.Value = (decimal)value;
                dblR2.ValueChanged += dblTL1_ValueChanged;
            }
        }


        public double BL1Percent
        {
            get { return (double)dblBL1.Value; }
            set
            {
                dblBL1.ValueChanged -= dblTL1_ValueChanged;
                dblBL1.Value = (decimal)value;
                dblBL1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double BL2Percent
        {
            get { return (double)dblBL2.Value; }
            set
            {
                dblBL2.ValueChanged -= dblTL1_ValueChanged;
                dblBL2.Value = (decimal)value;
                dblBL2.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double BM1Percent
        {
            get { return (double)dblB1.Value; }
            set
            {
                dblB1.ValueChanged -= dblTL1_ValueChanged;
                dblB1.Value = (decimal)value;
                dblB1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double BM2Percent
        {
            get { return (double)dblB2.Value; }
            set
            {
                dblB2.ValueChanged -= dblTL1_ValueChanged;
                dblB2.Value = (decimal)value;
                dblB2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        public double BR1Percent
        {
            get { return (double)dblBR1.Value; }
            set
            {
                dblBR1.ValueChanged -= dblTL1_ValueChanged;
                dblBR1.Value = (decimal)value;
                dblBR1.ValueChanged += dblTL1_ValueChanged;
            }
        }
        public double BR2Percent
        {
            get { return (double)dblBR2.Value; }
            set
            {
                dblBR2.ValueChanged -= dblTL1_ValueChanged;
                dblBR2.Value = (decimal)value;
                dblBR2.ValueChanged += dblTL1_ValueChanged;
            }
        }

        /// <summary>
        /// Title properties only change label text; the label's position is recomputed from its
        /// Width at the next repaint.
        /// </summary>
        public string TLTitle
        {
            get { return lblTL.Text; }
            set { lblTL.Text = value; }
        }
        public string TTitle
        {
            get { return lblT.Text; }
            set { lblT.Text = value; }
        }
        public string TRTitle
        {
            get { return lblTR.Text; }
            set { lblTR.Text = value; }
        }
        public string MLTitle
        {
            get { return lblL.Text; }
            set { lblL.Text = value; }
        }

        public string MRTitle
        {
            get { return lblR.Text; }
            set { lblR.Text = value; }
        }

        public string BLTitle
        {
            get { return lblBL.Text; }
            set { lblBL.Text = value; }
        }
        public string BMTitle
        {
            get { return lblBM.Text; }
            set { lblBM.Text = value; }
        }
        public string BRTitle
        {
            get { return lblBR.Text; }
            set { lblBR.Text = value; }
        }

        /// <summary>
        /// Shared ValueChanged target for all eighteen spinners. It ignores sender and e, which
        /// lets InvokeValueChange pass nulls. It reads every spinner rather than only the one that
        /// changed, so subscribers always receive a complete set.
        /// </summary>
        private void dblTL1_ValueChanged(object sender, EventArgs e)
        {
            // When there are no subscribers, nothing is built or raised.
            if (PercentChanged != null)
            {
                // A new EdgPercent per call lets a subscriber keep the object without later edits
                // changing it.
                EdgPercent percent = new EdgPercent();
                percent.TL1Percent = (double)dblTL1.Value;
                percent.TL2Percent = (double)dblTL2.Value;

                percent.TM1Percent = (double)dblT1.Value;
                percent.TM2Percent = (double)dblT2.Value;

                percent.TR1Percent = (double)dblTR1.Value;
                percent.TR2Percent = (double)dblTR2.Value;

                percent.ML1Percent = (double)dblL1.Value;
                percent.ML2Percent = (double)dblL2.Value;

                percent.MM1Percent = (double)dblM1.Value;
                percent.MM2Percent = (double)dblM2.Value;

                percent.MR1Percent = (double)dblR1.Value;
                percent.MR2Percent = (double)dblR2.Value;

                percent.BL1Percent = (double)dblBL1.Value;
                percent.BL2Percent = (double)dblBL2.Value;

                percent.BM1Percent = (double)dblB1.Value;
                percent.BM2Percent = (double)dblB2.Value;

                percent.BR1Percent = (double)dblBR1.Value;
                percent.BR2Percent = (double)dblBR2.Value;
                // Raised synchronously on the thread that changed the spinner, with this control
                // as sender rather than the spinner.
                PercentChanged(this, percent);
            }
        }

        /// <summary>
        /// Raises PercentChanged with the current values on demand, which is how subscribers learn
        /// of a batch of silent property sets. It does nothing when there are no subscribers.
        /// </summary>
        public void InvokeValueChange()
        {
            dblTL1_ValueChanged(null, null);
        }

        private void EdgAdjustCrl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Plain holder for one snapshot. Its property names match the control's percent
        /// properties, so copying values between the two is one-to-one.
        /// </summary>
        public class EdgPercent
        {
            public double TL1Percent { get; set; }
            public double TL2Percent { get; set; }

            public double TM1Percent { get; set; }
            public double TM2Percent { get; set; }

            public double TR1Percent { get; set; }
            public double TR2Percent { get; set; }

            public double ML1Percent { get; set; }
            public double ML2Percent { get; set; }

            public double MM1Percent { get; set; }
            public double MM2Percent { get; set; }

            public double MR1Percent { get; set; }
            public double MR2Percent { get; set; }

            public double BL1Percent { get; set; }
            public double BL2Percent { get; set; }

            public double BM1Percent { get; set; }
            public double BM2Percent { get; set; }

            public double BR1Percent { get; set; }
            public double BR2Percent { get; set; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null in the shown code.
            // The child spinners and labels are disposed by base.Dispose through the Controls
            // collections.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.dblTR2 = new System.Windows.Forms.NumericUpDown();
            this.dblT2 = new System.Windows.Forms.NumericUpDown();
            this.dblR2 = new System.Windows.Forms.NumericUpDown();
            this.dblM2 = new System.Windows.Forms.NumericUpDown();
            this.dblBR2 = new System.Windows.Forms.NumericUpDown();
            this.dblB2 = new System.Windows.Forms.NumericUpDown();
            this.dblBL2 = new System.Windows.Forms.NumericUpDown();
            this.dblL2 = new System.Windows.Forms.NumericUpDown();
            this.dblTL2 = new System.Windows.Forms.NumericUpDown();
            this.dblTR1 = new System.Windows.Forms.NumericUpDown();
            this.dblT1 = new System.Windows.Forms.NumericUpDown();
            this.dblR1 = new System.Windows.Forms.NumericUpDown();
            this.dblM1 = new System.Windows.Forms.NumericUpDown();
            this.dblBR1 = new System.Windows.Forms.NumericUpDown();
            this.dblB1 = new System.Windows.Forms.NumericUpDown();
            this.dblBL1 = new System.Windows.Forms.NumericUpDown();
            this.dblL1 = new System.Windows.Forms.NumericUpDown();
            this.dblTL1 = new System.Windows.Forms.NumericUpDown();
            this.lblBR = new System.Windows.Forms.Label();
            this.lblBM = new System.Windows.Forms.Label();
            this.lblBL = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.lblTR = new System.Windows.Forms.Label();
            this.lblT = new System.Windows.Forms.Label();
            this.lblTL = new System.Windows.Forms.Label();
            this.lbcen = new System.Windows.Forms.Label();
            
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTL1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.lbcen);
            this.panel2.Controls.Add(this.dblTR2);
            this.panel2.Controls.Add(this.dblT2);
            this.panel2.Controls.Add(this.dblR2);
            this.panel2.Controls.Add(this.dblM2);
            this.panel2.Controls.Add(this.dblBR2);
            this.panel2.Controls.Add(this.dblB2);
            this.panel2.Controls.Add(this.dblBL2);
            this.panel2.Controls.Add(this.dblL2);
            this.panel2.Controls.Add(this.dblTL2);
            this.panel2.Controls.Add(this.dblTR1);
            this.panel2.Controls.Add(this.dblT1);
            this.panel2.Controls.Add(this.dblR1);
            this.panel2.Controls.Add(this.dblM1);
            this.panel2.Controls.Add(this.dblBR1);
            this.panel2.Controls.Add(this.dblB1);
            this.panel2.Controls.Add(this.dblBL1);
            this.panel2.Controls.Add(this.dblL1);
            this.panel2.Controls.Add(this.dblTL1);
            this.panel2.Controls.Add(this.lblBR);
            this.panel2.Controls.Add(this.lblBM);
            this.panel2.Controls.Add(this.lblBL);
            this.panel2.Controls.Add(this.lblR);
            this.panel2.Controls.Add(this.lblL);
            this.panel2.Controls.Add(this.lblTR);
            this.panel2.Controls.Add(this.lblT);
            this.panel2.Controls.Add(this.lblTL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel2.Size = new System.Drawing.Size(546, 358);
            this.panel2.TabIndex = 15;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // dblTR2
            // 
            this.dblTR2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblTR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblTR2.DecimalPlaces = 1;
            this.dblTR2.ForeColor = System.Drawing.Color.Red;
            this.dblTR2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblTR2.Location = new System.Drawing.Point(424, 62);
            this.dblTR2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblTR2.Name = "dblTR2";
            this.dblTR2.Size = new System.Drawing.Size(51, 21);
            this.dblTR2.TabIndex = 84;
            this.dblTR2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblTR2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblTR2.Visible = false;
            // 
            // dblT2
            // 
            this.dblT2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblT2.DecimalPlaces = 1;
            this.dblT2.ForeColor = System.Drawing.Color.Red;
            this.dblT2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblT2.Location = new System.Drawing.Point(230, 62);
            this.dblT2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblT2.Name = "dblT2";
            this.dblT2.Size = new System.Drawing.Size(51, 21);
            this.dblT2.TabIndex = 84;
            this.dblT2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblT2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblT2.Visible = false;
            // 
            // dblR2
            // 
            this.dblR2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblR2.DecimalPlaces = 1;
            this.dblR2.ForeColor = System.Drawing.Color.Red;
            this.dblR2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblR2.Location = new System.Drawing.Point(424, 176);
            this.dblR2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblR2.Name = "dblR2";
            this.dblR2.Size = new System.Drawing.Size(51, 21);
            this.dblR2.TabIndex = 84;
            this.dblR2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblR2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblR2.Visible = false;
            // 
            // dblM2
            // 
            this.dblM2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblM2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblM2.DecimalPlaces = 1;
            this.dblM2.ForeColor = System.Drawing.Color.Red;
            this.dblM2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblM2.Location = new System.Drawing.Point(230, 176);
            this.dblM2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblM2.Name = "dblM2";
            this.dblM2.Size = new System.Drawing.Size(51, 21);
            this.dblM2.TabIndex = 84;
            this.dblM2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblM2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblM2.Visible = false;
            // 
            // dblBR2
            // 
            this.dblBR2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblBR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblBR2.DecimalPlaces = 1;
            this.dblBR2.ForeColor = System.Drawing.Color.Red;
            this.dblBR2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblBR2.Location = new System.Drawing.Point(424, 295);
            this.dblBR2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblBR2.Name = "dblBR2";
            this.dblBR2.Size = new System.Drawing.Size(51, 21);
            this.dblBR2.TabIndex = 84;
            this.dblBR2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblBR2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblBR2.Visible = false;
            // 
            // dblB2
            // 
            this.dblB2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblB2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblB2.DecimalPlaces = 1;
            this.dblB2.ForeColor = System.Drawing.Color.Red;
            this.dblB2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblB2.Location = new System.Drawing.Point(230, 295);
            this.dblB2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblB2.Name = "dblB2";
            this.dblB2.Size = new System.Drawing.Size(51, 21);
            this.dblB2.TabIndex = 84;
            this.dblB2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblB2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblB2.Visible = false;
            // 
            // dblBL2
            // 
            this.dblBL2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblBL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblBL2.DecimalPlaces = 1;
            this.dblBL2.ForeColor = System.Drawing.Color.Red;
            this.dblBL2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblBL2.Location = new System.Drawing.Point(63, 295);
            this.dblBL2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblBL2.Name = "dblBL2";
            this.dblBL2.Size = new System.Drawing.Size(51, 21);
            this.dblBL2.TabIndex = 84;
            this.dblBL2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblBL2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblBL2.Visible = false;
            // 
            // dblL2
            // 
            this.dblL2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblL2.DecimalPlaces = 1;
            this.dblL2.ForeColor = System.Drawing.Color.Red;
            this.dblL2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblL2.Location = new System.Drawing.Point(63, 176);
            this.dblL2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblL2.Name = "dblL2";
            this.dblL2.Size = new System.Drawing.Size(51, 21);
            this.dblL2.TabIndex = 84;
            this.dblL2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblL2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblL2.Visible = false;
            // 
            // dblTL2
            // 
            this.dblTL2.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblTL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblTL2.DecimalPlaces = 1;
            this.dblTL2.ForeColor = System.Drawing.Color.Red;
            this.dblTL2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblTL2.Location = new System.Drawing.Point(63, 62);
            this.dblTL2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblTL2.Name = "dblTL2";
            this.dblTL2.Size = new System.Drawing.Size(51, 21);
            this.dblTL2.TabIndex = 84;
            this.dblTL2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblTL2.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblTL2.Visible = false;
            // 
            // dblTR1
            // 
            this.dblTR1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblTR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblTR1.DecimalPlaces = 1;
            this.dblTR1.ForeColor = System.Drawing.Color.Red;
            this.dblTR1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblTR1.Location = new System.Drawing.Point(424, 35);
            this.dblTR1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblTR1.Name = "dblTR1";
            this.dblTR1.Size = new System.Drawing.Size(51, 21);
            this.dblTR1.TabIndex = 84;
            this.dblTR1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblTR1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblTR1.Visible = false;
            // 
            // dblT1
            // 
            this.dblT1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblT1.DecimalPlaces = 1;
            this.dblT1.ForeColor = System.Drawing.Color.Red;
            this.dblT1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblT1.Location = new System.Drawing.Point(230, 35);
            this.dblT1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblT1.Name = "dblT1";
            this.dblT1.Size = new System.Drawing.Size(51, 21);
            this.dblT1.TabIndex = 84;
            this.dblT1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblT1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            // 
            // dblR1
            // 
            this.dblR1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblR1.DecimalPlaces = 1;
            this.dblR1.ForeColor = System.Drawing.Color.Red;
            this.dblR1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblR1.Location = new System.Drawing.Point(424, 149);
            this.dblR1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblR1.Name = "dblR1";
            this.dblR1.Size = new System.Drawing.Size(51, 21);
            this.dblR1.TabIndex = 84;
            this.dblR1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblR1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            // 
            // dblM1
            // 
            this.dblM1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblM1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblM1.DecimalPlaces = 1;
            this.dblM1.ForeColor = System.Drawing.Color.Red;
            this.dblM1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblM1.Location = new System.Drawing.Point(230, 149);
            this.dblM1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblM1.Name = "dblM1";
            this.dblM1.Size = new System.Drawing.Size(51, 21);
            this.dblM1.TabIndex = 84;
            this.dblM1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblM1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblM1.Visible = false;
            // 
            // dblBR1
            // 
            this.dblBR1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblBR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblBR1.DecimalPlaces = 1;
            this.dblBR1.ForeColor = System.Drawing.Color.Red;
            this.dblBR1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblBR1.Location = new System.Drawing.Point(424, 268);
            this.dblBR1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblBR1.Name = "dblBR1";
            this.dblBR1.Size = new System.Drawing.Size(51, 21);
            this.dblBR1.TabIndex = 84;
            this.dblBR1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblBR1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblBR1.Visible = false;
            // 
            // dblB1
            // 
            this.dblB1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblB1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblB1.DecimalPlaces = 1;
            this.dblB1.ForeColor = System.Drawing.Color.Red;
            this.dblB1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblB1.Location = new System.Drawing.Point(230, 268);
            this.dblB1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblB1.Name = "dblB1";
            this.dblB1.Size = new System.Drawing.Size(51, 21);
            this.dblB1.TabIndex = 84;
            this.dblB1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblB1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            // 
            // dblBL1
            // 
            this.dblBL1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblBL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblBL1.DecimalPlaces = 1;
            this.dblBL1.ForeColor = System.Drawing.Color.Red;
            this.dblBL1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblBL1.Location = new System.Drawing.Point(63, 268);
            this.dblBL1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblBL1.Name = "dblBL1";
            this.dblBL1.Size = new System.Drawing.Size(51, 21);
            this.dblBL1.TabIndex = 84;
            this.dblBL1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblBL1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblBL1.Visible = false;
            // 
            // dblL1
            // 
            this.dblL1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblL1.DecimalPlaces = 1;
            this.dblL1.ForeColor = System.Drawing.Color.Red;
            this.dblL1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblL1.Location = new System.Drawing.Point(63, 149);
            this.dblL1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblL1.Name = "dblL1";
            this.dblL1.Size = new System.Drawing.Size(51, 21);
            this.dblL1.TabIndex = 84;
            this.dblL1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblL1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            // 
            // dblTL1
            // 
            this.dblTL1.BackColor = System.Drawing.SystemColors.InfoText;
            this.dblTL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dblTL1.DecimalPlaces = 1;
            this.dblTL1.ForeColor = System.Drawing.Color.Red;
            this.dblTL1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dblTL1.Location = new System.Drawing.Point(63, 35);
            this.dblTL1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dblTL1.Name = "dblTL1";
            this.dblTL1.Size = new System.Drawing.Size(51, 21);
            this.dblTL1.TabIndex = 84;
            this.dblTL1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.dblTL1.ValueChanged += new System.EventHandler(this.dblTL1_ValueChanged);
            this.dblTL1.Visible = false;
            // 
            // lblBR
            // 
            this.lblBR.ForeColor = System.Drawing.Color.Yellow;
            this.lblBR.Location = new System.Drawing.Point(427, 252);
            this.lblBR.Name = "lblBR";
            this.lblBR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBR.Size = new System.Drawing.Size(60, 13);
            this.lblBR.TabIndex = 65;
            this.lblBR.Text = "BR Pixel";
            this.lblBR.Visible = false;
            // 
            // lblBM
            // 
            this.lblBM.ForeColor = System.Drawing.Color.Yellow;
            this.lblBM.Location = new System.Drawing.Point(236, 252);
            this.lblBM.Name = "lblBM";
            this.lblBM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBM.Size = new System.Drawing.Size(60, 13);
            this.lblBM.TabIndex = 64;
            this.lblBM.Text = "B Line";
            // 
            // lblBL
            // 
            this.lblBL.ForeColor = System.Drawing.Color.Yellow;
            this.lblBL.Location = new System.Drawing.Point(64, 252);
            this.lblBL.Name = "lblBL";
            this.lblBL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBL.Size = new System.Drawing.Size(60, 13);
            this.lblBL.TabIndex = 63;
            this.lblBL.Text = "BL Pixel";
            this.lblBL.Visible = false;
            // 
            // lblR
            // 
            this.lblR.ForeColor = System.Drawing.Color.Yellow;
            this.lblR.Location = new System.Drawing.Point(427, 129);
            this.lblR.Name = "lblR";
            this.lblR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblR.Size = new System.Drawing.Size(60, 13);
            this.lblR.TabIndex = 62;
            this.lblR.Text = "R Line";
            // 
            // lblL
            // 
            this.lblL.ForeColor = System.Drawing.Color.Yellow;
            this.lblL.Location = new System.Drawing.Point(64, 129);
            this.lblL.Name = "lblL";
            this.lblL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblL.Size = new System.Drawing.Size(60, 13);
            this.lblL.TabIndex = 60;
            this.lblL.Text = "L Line";
            // 
            // lblTR
            // 
            this.lblTR.ForeColor = System.Drawing.Color.Yellow;
            this.lblTR.Location = new System.Drawing.Point(427, 15);
            this.lblTR.Name = "lblTR";
            this.lblTR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTR.Size = new System.Drawing.Size(60, 13);
            this.lblTR.TabIndex = 59;
            this.lblTR.Text = "TR Pixel";
            this.lblTR.Visible = false;
            // 
            // lblT
            // 
            this.lblT.ForeColor = System.Drawing.Color.Yellow;
            this.lblT.Location = new System.Drawing.Point(236, 15);
            this.lblT.Name = "lblT";
            this.lblT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblT.Size = new System.Drawing.Size(60, 13);
            this.lblT.TabIndex = 58;
            this.lblT.Text = "T Line";
            // 
            // lblTL
            // 
            this.lblTL.ForeColor = System.Drawing.Color.Yellow;
            this.lblTL.Location = new System.Drawing.Point(64, 15);
            this.lblTL.Name = "lblTL";
            this.lblTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTL.Size = new System.Drawing.Size(60, 13);
            this.lblTL.TabIndex = 57;
            this.lblTL.Text = "TL Pixel";
            this.lblTL.Visible = false;
            // 
            // lbcen
            // 
            this.lbcen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbcen.AutoSize = true;
            this.lbcen.ForeColor = System.Drawing.Color.Yellow;
            this.lbcen.Location = new System.Drawing.Point(230, 129);
            this.lbcen.Name = "lbcen";
            this.lbcen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbcen.Size = new System.Drawing.Size(41, 12);
            this.lbcen.TabIndex = 85;
            this.lbcen.Text = "Center";
            this.lbcen.Visible = false;
            // 
            // EdgAdjustCrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "EdgAdjustCrl";
            this.Size = new System.Drawing.Size(546, 358);
            this.Load += new System.EventHandler(this.EdgAdjustCrl_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblBL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTL1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
