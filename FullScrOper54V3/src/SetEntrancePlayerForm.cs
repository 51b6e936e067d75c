/*
 * Builds a dialog around one entrance player's IP panel, backed by a TWCommand loaded from the
 * device library in path. The command exists from construction until the form closes, where it is
 * released. The panel's progress callback posts its update to the title on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FullScrOper_54_V3.PCommand;
using FullScrOper_54_V3.PlayerFunctionControl;
using LanguageLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Sets the IP, mask and gateway of an entrance unit (the IP panel), over a connection of its
    /// own to the device library; the progress shows in the title.
    /// </summary>
    public class SetEntrancePlayerForm : Form
    {
        private readonly TWCommand command;

        public SetEntrancePlayerForm(IList<PlayerBase> players, PlayerTW54 entrancePlayer, string path)
        {
            Name = "SetEntrancePlayerForm";
            Text = MultiLanguage.GetNames(Name, Name);
            command = new TWCommand(path + "/ValdetroTW30.dll") { AllPlayers = players };
            // BeginInvoke queues the title change without waiting; percent 40 shows as "IP: text
            // 40%".
            TW_ChangeIP_0 panel = new TW_ChangeIP_0
            {
                pCommand = command,
                Path = path,
                Players = new List<PlayerBase> { entrancePlayer },
                Dock = DockStyle.Fill,
                progressHandler = (player, text, percent, isSuccess) => BeginInvoke((MethodInvoker)(() => Text = player.IP + ": " + text + " " + percent + "%"))
            };
            Button close = new Button { Text = MultiLanguage.GetNames(Name, "close"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(panel);
            Controls.Add(close);
            AcceptButton = close;
            // The size is the panel's height plus the button's, because the button docks at the
            // bottom and the panel fills the rest.
            ClientSize = new System.Drawing.Size(panel.Width, panel.Height + close.Height);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Runs whether the dialog ends through Close or any other way, so the command's
            // library connection never outlives the form.
            command.Release();
            base.OnFormClosed(e);
        }
    }
}
