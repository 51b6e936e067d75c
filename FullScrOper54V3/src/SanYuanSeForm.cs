/*
 * A dialog that edits the luminance and x/y chromaticity of the red, green and blue primaries
 * stored in Data/SanYuanSe.xml under the folder passed to the constructor. On load it copies the
 * stored record into nine numeric inputs. Default overwrites those inputs with the default record,
 * and Apply gathers them into a new record, saves it to the same file and closes. The path field
 * is the only state the three handlers share, so it must be set before the form loads.
 */
using CommonLib;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using LanguageLib;
using PluginLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FullScrOper_54_V3
{
	public class SanYuanSeForm : BaseFormV2
	{
		private string path = "";

		/// <summary>
		/// Read once when the form is created, then passed to the label-translation call on load.
		/// </summary>
		private string lang = MultiLanguage.ReadDefaultLanguage();

		private IContainer components = null;

		private PanelEx panelEx1;

		private ButtonX btnCancel;

		private ButtonX btnDefault;

		private LabelX labelX4;

		private LabelX labelX3;

		private LabelX labelX2;

		private LabelX labelX6;

		private LabelX labelX5;

		private LabelX labelX1;

		private DoubleInput dblYB;

		private DoubleInput dblYG;

		private DoubleInput dblYR;

		private DoubleInput dblXB;

		private DoubleInput dblXG;

		private DoubleInput dblXR;

		private ButtonX btnApply;

		/// <summary>
		/// Although named as integers, the three luminance inputs are DoubleInput controls shown
		/// with one decimal place, so fractional values pass through to the record.
		/// </summary>
		private DoubleInput intLightB;

		private DoubleInput intLightG;

		private DoubleInput intLightR;

		public SanYuanSeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor sets the folder under which the Language directory and
		/// Data/SanYuanSe.xml are looked up; the parameterless one leaves it empty.
		/// </summary>
		public SanYuanSeForm(string path)
		{
			InitializeComponent();
			this.path = path;
		}

		private void ChangeLanguage()
		{
		}

		/// <summary>
		/// Reads from the same file path that Apply writes to.
		/// </summary>
		private void SanYuanSeForm_Load(object sender, EventArgs e)
		{
			LanguageLib.MultiLanguage.GetNames(this, lang, path + "\\Language");
			ChangeLanguage();
			SanYuanSe currentSanYuanSe = CommonUtil.GetCurrentSanYuanSe(path + "/Data/SanYuanSe.xml");
			intLightR.Value = currentSanYuanSe.RLightBeforeAdjust;
			dblXR.Value = currentSanYuanSe.Xr;
			dblYR.Value = currentSanYuanSe.Yr;
			intLightG.Value = currentSanYuanSe.GLightBeforeAdjust;
			dblXG.Value = currentSanYuanSe.Xg;
			dblYG.Value = currentSanYuanSe.Yg;
			intLightB.Value = currentSanYuanSe.BLightBeforeAdjust;
			dblXB.Value = currentSanYuanSe.Xb;
			dblYB.Value = currentSanYuanSe.Yb;
		}

		/// <summary>
		/// Defaults only fill the inputs. Nothing is written until Apply is pressed, and Cancel
		/// discards them.
		/// </summary>
		private void btnDefault_Click(object sender, EventArgs e)
		{
			SanYuanSe defaultSanYuanSe = CommonUtil.GetDefaultSanYuanSe(path + "/Data/SanYuanSe.xml");
			intLightR.Value = defaultSanYuanSe.RLightBeforeAdjust;
			dblXR.Value = defaultSanYuanSe.Xr;
			dblYR.Value = defaultSanYuanSe.Yr;
			intLightG.Value = defaultSanYuanSe.GLightBeforeAdjust;
			dblXG.Value = defaultSanYuanSe.Xg;
			dblYG.Value = defaultSanYuanSe.Yg;
			intLightB.Value = defaultSanYuanSe.BLightBeforeAdjust;
			dblXB.Value = defaultSanYuanSe.Xb;
			dblYB.Value = defaultSanYuanSe.Yb;
		}

		/// <summary>
		/// Builds the record from the inputs, which allow luminance from 0 to 65535 and x/y
		/// coordinates from 0 to 10, then saves it before closing. If saving throws, the dialog
		/// stays open.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			CommonUtil.SetCurrentSanYuanSe(new SanYuanSe
			{
				RLightBeforeAdjust = intLightR.Value,
				Xr = dblXR.Value,
				Yr = dblYR.Value,
				GLightBeforeAdjust = intLightG.Value,
				Xg = dblXG.Value,
				Yg = dblYG.Value,
				BLightBeforeAdjust = intLightB.Value,
				Xb = dblXB.Value,
				Yb = dblYB.Value
			}, path + "/Data/SanYuanSe.xml");
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only Default and Apply get click handlers. Cancel closes the dialog through its
		/// DialogResult, and the form maps Enter to Apply and Escape to Cancel through AcceptButton
		/// and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			panelEx1 = new PanelEx();
			dblYB = new DoubleInput();
			dblYG = new DoubleInput();
			dblYR = new DoubleInput();
			intLightB = new DoubleInput();
			dblXB = new DoubleInput();
			intLightG = new DoubleInput();
			dblXG = new DoubleInput();
			intLightR = new DoubleInput();
			dblXR = new DoubleInput();
			btnCancel = new ButtonX();
			btnApply = new ButtonX();
			btnDefault = new ButtonX();
			labelX4 = new LabelX();
			labelX3 = new LabelX();
			labelX2 = new LabelX();
			labelX6 = new LabelX();
			labelX5 = new LabelX();
			labelX1 = new LabelX();
			panelEx1.SuspendLayout();
			((ISupportInitialize)dblYB).BeginInit();
			((ISupportInitialize)dblYG).BeginInit();
			((ISupportInitialize)dblYR).BeginInit();
			((ISupportInitialize)intLightB).BeginInit();
			((ISupportInitialize)dblXB).BeginInit();
			((ISupportInitialize)intLightG).BeginInit();
			((ISupportInitialize)dblXG).BeginInit();
			((ISupportInitialize)intLightR).BeginInit();
			((ISupportInitialize)dblXR).BeginInit();
			this.SuspendLayout();
			panelEx1.CanvasColor = SystemColors.Control;
			panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			panelEx1.Controls.Add(dblYB);
			panelEx1.Controls.Add(dblYG);
			panelEx1.Controls.Add(dblYR);
			panelEx1.Controls.Add(intLightB);
			panelEx1.Controls.Add(dblXB);
			panelEx1.Controls.Add(intLightG);
			panelEx1.Controls.Add(dblXG);
			panelEx1.Controls.Add(intLightR);
			panelEx1.Controls.Add(dblXR);
			panelEx1.Controls.Add(btnCancel);
			panelEx1.Controls.Add(btnApply);
			panelEx1.Controls.Add(btnDefault);
			panelEx1.Controls.Add(labelX4);
			panelEx1.Controls.Add(labelX3);
			panelEx1.Controls.Add(labelX2);
			panelEx1.Controls.Add(labelX6);
			panelEx1.Controls.Add(labelX5);
			panelEx1.Controls.Add(labelX1);
			panelEx1.Dock = DockStyle.Fill;
			panelEx1.Location = new Point(0, 0);
			panelEx1.Name = "panelEx1";
			panelEx1.Size = new Size(372, 195);
			panelEx1.Style.Alignment = StringAlignment.Center;
			panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			panelEx1.Style.Border = eBorderType.SingleLine;
			panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			panelEx1.Style.GradientAngle = 90;
			panelEx1.TabIndex = 0;
			((VisualControlBase)dblYB).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblYB).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblYB).ButtonFreeText.Checked = true;
			((NumericInputBase)dblYB).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblYB).DisplayFormat = "0.0000";
			((NumericInputBase)dblYB).FreeTextEntryMode = true;
			dblYB.Increment = 1.0;
			dblYB.Location = new Point(274, 126);
			dblYB.MaxValue = 10.0;
			dblYB.MinValue = 0.0;
			dblYB.Name = "dblYB";
			((NumericInputBase)dblYB).ShowUpDown = true;
			dblYB.Size = new Size(70, 21);
			dblYB.TabIndex = 3;
			((VisualControlBase)dblYG).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblYG).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblYG).ButtonFreeText.Checked = true;
			((NumericInputBase)dblYG).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblYG).DisplayFormat = "0.0000";
			((NumericInputBase)dblYG).FreeTextEntryMode = true;
			dblYG.Increment = 1.0;
			dblYG.Location = new Point(274, 84);
			dblYG.MaxValue = 10.0;
			dblYG.MinValue = 0.0;
			dblYG.Name = "dblYG";
			((NumericInputBase)dblYG).ShowUpDown = true;
			dblYG.Size = new Size(70, 21);
			dblYG.TabIndex = 3;
			((VisualControlBase)dblYR).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblYR).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblYR).ButtonFreeText.Checked = true;
			((NumericInputBase)dblYR).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblYR).DisplayFormat = "0.0000";
			((NumericInputBase)dblYR).FreeTextEntryMode = true;
			dblYR.Increment = 1.0;
			dblYR.Location = new Point(274, 41);
			dblYR.MaxValue = 10.0;
			dblYR.MinValue = 0.0;
			dblYR.Name = "dblYR";
			((NumericInputBase)dblYR).ShowUpDown = true;
			dblYR.Size = new Size(70, 21);
			dblYR.TabIndex = 3;
			((VisualControlBase)intLightB).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)intLightB).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)intLightB).ButtonFreeText.Checked = true;
			((NumericInputBase)intLightB).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)intLightB).DisplayFormat = "0.0";
			((NumericInputBase)intLightB).FreeTextEntryMode = true;
			intLightB.Increment = 1.0;
			intLightB.Location = new Point(76, 126);
			intLightB.MaxValue = 65535.0;
			intLightB.MinValue = 0.0;
			intLightB.Name = "intLightB";
			((NumericInputBase)intLightB).ShowUpDown = true;
			intLightB.Size = new Size(70, 21);
			intLightB.TabIndex = 3;
			((VisualControlBase)dblXB).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblXB).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblXB).ButtonFreeText.Checked = true;
			((NumericInputBase)dblXB).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblXB).DisplayFormat = "0.0000";
			((NumericInputBase)dblXB).FreeTextEntryMode = true;
			dblXB.Increment = 1.0;
			dblXB.Location = new Point(175, 126);
			dblXB.MaxValue = 10.0;
			dblXB.MinValue = 0.0;
			dblXB.Name = "dblXB";
			((NumericInputBase)dblXB).ShowUpDown = true;
			dblXB.Size = new Size(70, 21);
			dblXB.TabIndex = 3;
			((VisualControlBase)intLightG).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)intLightG).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)intLightG).ButtonFreeText.Checked = true;
			((NumericInputBase)intLightG).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)intLightG).DisplayFormat = "0.0";
			((NumericInputBase)intLightG).FreeTextEntryMode = true;
			intLightG.Increment = 1.0;
			intLightG.Location = new Point(76, 84);
			intLightG.MaxValue = 65535.0;
			intLightG.MinValue = 0.0;
			intLightG.Name = "intLightG";
			((NumericInputBase)intLightG).ShowUpDown = true;
			intLightG.Size = new Size(70, 21);
			intLightG.TabIndex = 3;
			((VisualControlBase)dblXG).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblXG).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblXG).ButtonFreeText.Checked = true;
			((NumericInputBase)dblXG).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblXG).DisplayFormat = "0.0000";
			((NumericInputBase)dblXG).FreeTextEntryMode = true;
			dblXG.Increment = 1.0;
			dblXG.Location = new Point(175, 84);
			dblXG.MaxValue = 10.0;
			dblXG.MinValue = 0.0;
			dblXG.Name = "dblXG";
			((NumericInputBase)dblXG).ShowUpDown = true;
			dblXG.Size = new Size(70, 21);
			dblXG.TabIndex = 3;
			((VisualControlBase)intLightR).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)intLightR).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)intLightR).ButtonFreeText.Checked = true;
			((NumericInputBase)intLightR).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)intLightR).DisplayFormat = "0.0";
			((NumericInputBase)intLightR).FreeTextEntryMode = true;
			intLightR.Increment = 1.0;
			intLightR.Location = new Point(76, 41);
			intLightR.MaxValue = 65535.0;
			intLightR.MinValue = 0.0;
			intLightR.Name = "intLightR";
			((NumericInputBase)intLightR).ShowUpDown = true;
			intLightR.Size = new Size(70, 21);
			intLightR.TabIndex = 3;
			((VisualControlBase)dblXR).BackgroundStyle.Class = "DateTimeInputBackground";
			((VisualControlBase)dblXR).BackgroundStyle.CornerType = eCornerType.Square;
			((NumericInputBase)dblXR).ButtonFreeText.Checked = true;
			((NumericInputBase)dblXR).ButtonFreeText.Shortcut = eShortcut.F2;
			((NumericInputBase)dblXR).DisplayFormat = "0.0000";
			((NumericInputBase)dblXR).FreeTextEntryMode = true;
			dblXR.Increment = 1.0;
			dblXR.Location = new Point(175, 41);
			dblXR.MaxValue = 10.0;
			dblXR.MinValue = 0.0;
			dblXR.Name = "dblXR";
			((NumericInputBase)dblXR).ShowUpDown = true;
			dblXR.Size = new Size(70, 21);
			dblXR.TabIndex = 3;
			btnCancel.AccessibleRole = AccessibleRole.PushButton;
			btnCancel.ColorTable = eButtonColor.BlueWithBackground;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(300, 161);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(53, 23);
			btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
			btnCancel.TabIndex = 2;
			btnCancel.Text = "取消";
			btnApply.AccessibleRole = AccessibleRole.PushButton;
			btnApply.ColorTable = eButtonColor.BlueWithBackground;
			btnApply.Location = new Point(239, 161);
			btnApply.Name = "btnApply";
			btnApply.Size = new Size(53, 23);
			btnApply.Style = eDotNetBarStyle.StyleManagerControlled;
			btnApply.TabIndex = 2;
			btnApply.Text = "应用";
			btnApply.Click += new EventHandler(btnApply_Click);
			btnDefault.AccessibleRole = AccessibleRole.PushButton;
			btnDefault.ColorTable = eButtonColor.BlueWithBackground;
			btnDefault.Location = new Point(180, 161);
			btnDefault.Name = "btnDefault";
			btnDefault.Size = new Size(53, 23);
			btnDefault.Style = eDotNetBarStyle.StyleManagerControlled;
			btnDefault.TabIndex = 2;
			btnDefault.Text = "默认值";
			btnDefault.Click += new EventHandler(btnDefault_Click);
			labelX4.AutoSize = true;
			labelX4.BackgroundStyle.CornerType = eCornerType.Square;
			labelX4.Location = new Point(274, 12);
			labelX4.Name = "labelX4";
			labelX4.Size = new Size(50, 18);
			labelX4.TabIndex = 0;
			labelX4.Text = "色坐标Y";
			labelX3.AutoSize = true;
			labelX3.BackgroundStyle.CornerType = eCornerType.Square;
			labelX3.Location = new Point(173, 14);
			labelX3.Name = "labelX3";
			labelX3.Size = new Size(50, 18);
			labelX3.TabIndex = 0;
			labelX3.Text = "色坐标X";
			labelX2.AutoSize = true;
			labelX2.BackgroundStyle.CornerType = eCornerType.Square;
			labelX2.Location = new Point(76, 14);
			labelX2.Name = "labelX2";
			labelX2.Size = new Size(62, 18);
			labelX2.TabIndex = 0;
			labelX2.Text = "亮度(nit)";
			labelX6.AutoSize = true;
			labelX6.BackgroundStyle.CornerType = eCornerType.Square;
			labelX6.Location = new Point(12, 129);
			labelX6.Name = "labelX6";
			labelX6.Size = new Size(31, 18);
			labelX6.TabIndex = 0;
			labelX6.Text = "蓝色";
			labelX5.AutoSize = true;
			labelX5.BackgroundStyle.CornerType = eCornerType.Square;
			labelX5.Location = new Point(12, 84);
			labelX5.Name = "labelX5";
			labelX5.Size = new Size(31, 18);
			labelX5.TabIndex = 0;
			labelX5.Text = "绿色";
			labelX1.AutoSize = true;
			labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			labelX1.Location = new Point(12, 41);
			labelX1.Name = "labelX1";
			labelX1.Size = new Size(31, 18);
			labelX1.TabIndex = 0;
			labelX1.Text = "红色";
			((Form)this).AcceptButton = (IButtonControl)btnApply;
			((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 12f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Form)this).CancelButton = (IButtonControl)btnCancel;
			((Control)this).ClientSize = new Size(372, 195);
			((Control)this).Controls.Add(panelEx1);
			((Form)this).FormBorderStyle = FormBorderStyle.FixedToolWindow;
			((Control)this).Name = "SanYuanSeForm";
			((Form)this).Text = "三原色坐标设置";
			((Form)this).Load += new EventHandler(SanYuanSeForm_Load);
			panelEx1.ResumeLayout(false);
			panelEx1.PerformLayout();
			((ISupportInitialize)dblYB).EndInit();
			((ISupportInitialize)dblYG).EndInit();
			((ISupportInitialize)dblYR).EndInit();
			((ISupportInitialize)intLightB).EndInit();
			((ISupportInitialize)dblXB).EndInit();
			((ISupportInitialize)intLightG).EndInit();
			((ISupportInitialize)dblXG).EndInit();
			((ISupportInitialize)intLightR).EndInit();
			((ISupportInitialize)dblXR).EndInit();
			this.ResumeLayout(false);
		}
	}
}
