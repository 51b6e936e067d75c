/*
 * Builds a fixed-size dialog in the constructor. Each input gets a localized label on its left,
 * and the rows stack downward. OK and Cancel go under the last row, and the client size comes from
 * where the controls ended up. Both buttons are wired as AcceptButton and CancelButton, so Enter
 * and Esc act through them.
 */
using System.Drawing;
using System.Windows.Forms;
using LanguageLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// A small dialog: labelled inputs in a column, then OK and Cancel (or only the buttons given).
    /// </summary>
    public class FieldsForm : Form
    {
        /// <summary>
        /// The preset DialogResult values let either button close a modal dialog with OK or Cancel.
        /// Subclasses can reach both buttons as protected fields.
        /// </summary>
        protected readonly Button OkButton = new Button { Name = "btnOk", DialogResult = DialogResult.OK };
        protected readonly Button CloseButton = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel };

        public FieldsForm(string name, string[] labels, params Control[] inputs)
        {
            Name = name;
            Text = MultiLanguage.GetNames(name, name);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            int y = 10;
            // Labels are indexed per input, so there must be at least as many labels as inputs.
            // With no inputs, only the buttons are placed, at y 10.
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new Label { Text = MultiLanguage.GetNames(name, labels[i]), Location = new Point(10, y + 3), AutoSize = true });
                inputs[i].Location = new Point(120, y);
                Controls.Add(inputs[i]);
                // The next row starts 8 pixels below this input, so a 21-pixel input at y 10 moves
                // the next row to y 39.
                y = inputs[i].Bottom + 8;
            }
            OkButton.Text = MultiLanguage.GetNames(name, "ok");
            CloseButton.Text = MultiLanguage.GetNames(name, "cancel");
            OkButton.Location = new Point(120, y);
            CloseButton.Location = new Point(210, y);
            Controls.AddRange(new Control[] { OkButton, CloseButton });
            AcceptButton = OkButton;
            CancelButton = CloseButton;
            // The width reaches the rightmost input plus 10, and is at least 310; the height
            // leaves 35 pixels below the top of the buttons.
            ClientSize = new Size(RightEdge(inputs) + 10, y + 35);
        }

        private static int RightEdge(Control[] inputs)
        {
            // The floor of 300 keeps the Cancel button, placed at x 210, inside the form when
            // every input is narrow.
            int right = 300;
            foreach (Control input in inputs)
                right = System.Math.Max(right, input.Right);
            return right;
        }
    }
}
