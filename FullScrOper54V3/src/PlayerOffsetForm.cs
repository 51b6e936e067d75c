using System.Windows.Forms;
using DevComponents.Editors;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Edits a unit's own offset, which address assignment adds to its origin.
    /// </summary>
    public class PlayerOffsetForm : FieldsForm
    {
        private readonly IntegerInput offsetX, offsetY;

        public PlayerOffsetForm() : this(new IntegerInput { Name = "intOffsetX" }, new IntegerInput { Name = "intOffsetY" })
        {
        }

        private PlayerOffsetForm(IntegerInput x, IntegerInput y) : base("PlayerOffsetForm", new[] { "offsetX", "offsetY" }, x, y)
        {
            offsetX = x;
            offsetY = y;
        }

        public PlayerBase Player { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            offsetX.Value = Player.Data.OffsetX;
            offsetY.Value = Player.Data.OffsetY;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Player.Data.OffsetX = offsetX.Value;
                Player.Data.OffsetY = offsetY.Value;
            }
            base.OnFormClosed(e);
        }
    }
}
