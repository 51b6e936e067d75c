/*
 * Lets the user pick the HDMI input mode from a drop-down (automatic or one of two rear ports) and
 * send it to the player units, with progress shown for each player. Load fills the list from the
 * language table and preselects the first player's stored HDMIInputMode. The set button stores the
 * choice on the first player only and passes it to Front_HDMISelectPrimary, which issues the
 * command through pCommand. IsBusy stays set until every used player has reported completion, and
 * a click in the meantime only shows the busy message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_HdmiSelect_0 : ControlBase
    {
        public TW_HdmiSelect_0()
        {
            InitializeComponent();
        }
        private void TW_HdmiSelect_0_Load(object sender, EventArgs e)
        {
            List<ComboxList> list = new List<ComboxList>();
            list = new List<ComboxList>();
            // Item values are the mode codes that get sent: automatic is 3 and the two ports are 1
            // and 2, so list order differs from value order.
            list.Add(new ComboxList()
            {
                Text = LanguageLib.MultiLanguage.GetNames(this.Name, "hdmiauto"),//自动
                Value = 3
            });
            list.Add(new ComboxList()
            {
                Text = LanguageLib.MultiLanguage.GetNames(this.Name, "HDMIselect1"),//背插口1
                Value =1
            });

            list.Add(new ComboxList()
            {
                Text = LanguageLib.MultiLanguage.GetNames(this.Name, "HDMIselect2"),//背插口2
                Value = 2
            });
            // DisplayMember and ValueMember are set before DataSource, so the bound items show
            // Text and SelectedValue returns the integer Value.
            this.cbHdmiInput.DisplayMember = "Text";
            this.cbHdmiInput.ValueMember = "Value";
            this.cbHdmiInput.DataSource = list;
            this.btnHdmiSelectSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnHdmiSelectSet");

            // Selection is made by Value, so a stored mode of 2 selects the third entry.
            if (Players != null && Players.Count > 0)
            {
                cbHdmiInput.SelectedValue = Players[0].Data.HDMIInputMode;
            }

        }
        private void Front_HDMISelectPrimary(byte value, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;

            // Only the used players are sent to, and each of them completes once.
            int totalCount = Players.Count(p => p.IsUsed);

            // Each player is shown at 50 percent while sending and at 100 on completion with a
            // success or failure flag; the lock serialises the callbacks around the shared
            // countdown.
            pCommand.HDMIInputSelectCommand(new ThreadProgressChangedHandler(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult or = arg.Data as OperationResult;
                    PlayerBase player = or.AppendData as PlayerBase;
                    SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            }), new ThreadProgaressCompleteHandler(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    try
                    {
                        OperationResult or = arg.Data as OperationResult;
                        PlayerBase player = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        // IsBusy clears once the count of used players reaches zero, and the catch
                        // path counts down as well.
                        if (--totalCount <= 0)
                            IsBusy = false;
                    }
                    catch (Exception err)
                    {
                        if (--totalCount <= 0)
                            IsBusy = false;
                        MessageBox.Show("error:" + err.Message);
                    }
                }
            }), value, cmdArg);
        }   
        private void btnHdmiSelectSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
            }
            else
            {
                // SelectedValue holds the boxed int Value; for example, choosing automatic gives
                // 3, which is sent as byte 3.
                int value = (int)cbHdmiInput.SelectedValue;
                if (Players != null && Players.Count > 0)
                {
                    // Only the first player's stored mode is updated, which is the one the load
                    // handler reads back.
                    Players[0].Data.HDMIInputMode = (int)cbHdmiInput.SelectedValue;
                }
                CommandArg cmdArg = new CommandArg() { MbAddr = GetUnitAddr() };
                this.Front_HDMISelectPrimary((byte)value, cmdArg);
            }
        }
    }
}
