using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.Editors;
using LanguageLib;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Edits a unit's origin (its top-left pixel on the screen) and sends it to the unit through
    /// its entrance unit; the result shows in the title.
    /// </summary>
    public class PlayerCorodinateForm : FieldsForm
    {
        private readonly IPlayerCommand pCommand;
        private readonly IntegerInput originX, originY;

        public PlayerCorodinateForm(IPlayerCommand pCommand, string path) : this(pCommand, new IntegerInput { Name = "intOriginX", MinValue = 0, MaxValue = 65535 }, new IntegerInput { Name = "intOriginY", MinValue = 0, MaxValue = 65535 })
        {
        }

        private PlayerCorodinateForm(IPlayerCommand pCommand, IntegerInput x, IntegerInput y) : base("PlayerCorodinateForm", new[] { "originX", "originY" }, x, y)
        {
            this.pCommand = pCommand;
            originX = x;
            originY = y;
            OkButton.DialogResult = DialogResult.None;
            OkButton.Click += delegate { Send(); };
        }

        public PlayerBase Player { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            originX.Value = Player.Data.Origin.X;
            originY.Value = Player.Data.Origin.Y;
        }

        private void Send()
        {
            Player.Data.Origin = new System.Drawing.Point(originX.Value, originY.Value);
            PlayerTW54 unit = Player as PlayerTW54;
            pCommand.Players = new List<PlayerBase> { Player.EntrancePlayer ?? Player };
            pCommand.front_SetOriginCommand(arg => { }, arg =>
            {
                bool ok = ((OperationResult)arg.Data).Status;
                BeginInvoke((MethodInvoker)(() => Text = MultiLanguage.GetNames(Name, ok ? "Success" : "Failed")));
            }, originX.Value, originY.Value, new CommandArg { MbAddr = unit.Addr });
        }
    }
}
