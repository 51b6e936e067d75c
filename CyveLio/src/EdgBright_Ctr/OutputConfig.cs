/*
 * A Windows Forms user control where the user enters a row count and a column count inside a
 * titled group panel. Each count comes from an integer input that starts at 1 and has a minimum of
 * 1. The public properties read and write those inputs directly, so the control keeps no state of
 * its own.
 */
namespace CyveLio.EdgBright_Ctr
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using LanguageLib;
    using System.Drawing;
    using System.Windows.Forms;

    public class OutputConfig : UserControl
    {
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private GroupPanel GpOutputTitle;
        private DevComponents.Editors.IntegerInput intColumn;
        private LabelX lblColumn;
        private DevComponents.Editors.IntegerInput intRow;
        private LabelX lblRow;
        private System.ComponentModel.IContainer components = null;

        public OutputConfig()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the designer components only when called through Dispose and not from a
        /// finalizer, then lets the base control release its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.GpOutputTitle = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.intColumn = new DevComponents.Editors.IntegerInput();
            this.lblColumn = new DevComponents.DotNetBar.LabelX();
            this.intRow = new DevComponents.Editors.IntegerInput();
            this.lblRow = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.GpOutputTitle.SuspendLayout();
            this.intColumn.BeginInit();
            this.intRow.BeginInit();
            base.SuspendLayout();
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.GpOutputTitle);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(0xc3, 0x3f);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            this.GpOutputTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GpOutputTitle.CanvasColor = SystemColors.Control;
            this.GpOutputTitle.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.GpOutputTitle.Controls.Add(this.intColumn);
            this.GpOutputTitle.Controls.Add(this.lblColumn);
            this.GpOutputTitle.Controls.Add(this.intRow);
            this.GpOutputTitle.Controls.Add(this.lblRow);
            this.GpOutputTitle.DrawTitleBox = false;
            this.GpOutputTitle.Location = new System.Drawing.Point(3, 3);
            this.GpOutputTitle.Name = "GpOutputTitle";
            this.GpOutputTitle.Size = new System.Drawing.Size(0xbd, 0x37);
            this.GpOutputTitle.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.GpOutputTitle.Style.BackColorGradientAngle = 90;
            this.GpOutputTitle.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.GpOutputTitle.Style.BorderBottom = eStyleBorderType.Solid;
            this.GpOutputTitle.Style.BorderBottomWidth = 1;
            this.GpOutputTitle.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.GpOutputTitle.Style.BorderLeft = eStyleBorderType.Solid;
            this.GpOutputTitle.Style.BorderLeftWidth = 1;
            this.GpOutputTitle.Style.BorderRight = eStyleBorderType.Solid;
            this.GpOutputTitle.Style.BorderRightWidth = 1;
            this.GpOutputTitle.Style.BorderTop = eStyleBorderType.Solid;
            this.GpOutputTitle.Style.BorderTopWidth = 1;
            this.GpOutputTitle.Style.CornerDiameter = 4;
            this.GpOutputTitle.Style.CornerType = eCornerType.Rounded;
            this.GpOutputTitle.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.GpOutputTitle.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.GpOutputTitle.StyleMouseDown.CornerType = eCornerType.Square;
            this.GpOutputTitle.StyleMouseOver.CornerType = eCornerType.Square;
            this.GpOutputTitle.TabIndex = 1;
            this.GpOutputTitle.Text = "输出口箱体数量";
            this.intColumn.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intColumn.BackgroundStyle.CornerType = eCornerType.Square;
            this.intColumn.ButtonFreeText.Checked = true;
            this.intColumn.ButtonFreeText.Shortcut = eShortcut.F2;
            this.intColumn.FreeTextEntryMode = true;
            this.intColumn.Location = new System.Drawing.Point(120, 2);
            this.intColumn.MinValue = 1;
            this.intColumn.Name = "intColumn";
            this.intColumn.ShowUpDown = true;
            this.intColumn.Size = new System.Drawing.Size(0x3d, 0x15);
            this.intColumn.TabIndex = 1;
            this.intColumn.Value = 1;
            this.lblColumn.AutoSize = true;
            this.lblColumn.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblColumn.Location = new System.Drawing.Point(0x5f, 3);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(0x13, 0x12);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "列";
            this.intRow.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intRow.BackgroundStyle.CornerType = eCornerType.Square;
            this.intRow.ButtonFreeText.Checked = true;
            this.intRow.ButtonFreeText.Shortcut = eShortcut.F2;
            this.intRow.FreeTextEntryMode = true;
            this.intRow.Location = new System.Drawing.Point(0x1c, 2);
            this.intRow.MinValue = 1;
            this.intRow.Name = "intRow";
            this.intRow.ShowUpDown = true;
            this.intRow.Size = new System.Drawing.Size(0x3d, 0x15);
            this.intRow.TabIndex = 1;
            this.intRow.Value = 1;
            this.lblRow.AutoSize = true;
            this.lblRow.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblRow.Location = new System.Drawing.Point(3, 3);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(0x13, 0x12);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "行";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panelEx1);
            base.Name = "OutputConfig";
            base.Size = new System.Drawing.Size(0xc3, 0x3f);
            this.panelEx1.ResumeLayout(false);
            this.GpOutputTitle.ResumeLayout(false);
            this.GpOutputTitle.PerformLayout();
            this.intColumn.EndInit();
            this.intRow.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Passes straight through to the column input, which starts at 1 with a minimum of 1.
        /// </summary>
        public int Column
        {
            get
            {
                return this.intColumn.Value;
            }
            set
            {
                this.intColumn.Value = value;
            }
        }

        /// <summary>
        /// Write-only; replaces the caption that InitializeComponent gives the group panel.
        /// </summary>
        public string OutputTitle
        {
            set
            {
                this.GpOutputTitle.Text = value;
            }
        }

        public int Row
        {
            get
            {
                return this.intRow.Value;
            }
            set
            {
                this.intRow.Value = value;
            }
        }
    }
}
