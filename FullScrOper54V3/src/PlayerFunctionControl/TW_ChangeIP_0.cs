/*
 * Sends network settings (IP address, gateway and subnet mask) typed into three address inputs to
 * the player devices held by the base control. Each button handler checks the shared IsBusy flag,
 * stores the value on player objects, builds a command argument and calls the matching Set method.
 * Each Set method marks the control busy, resets the status display, gives the player list to
 * pCommand and starts a command with two callbacks. The first callback shows a device as sending
 * at 50 percent. The second records success or failure at 100 percent and counts down the used
 * players, clearing IsBusy at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FullScrOper_54_V3.Util;
using TVComm;
using LanguageLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_ChangeIP_0 : ControlBase
    {
        /// <summary>
        /// Only builds the designer controls; Players, pCommand and IsBusy are not set up here.
        /// </summary>
        public TW_ChangeIP_0()
        {
            InitializeComponent();


        }

        private void TW_ChangeIP_0_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends ip to the used players in players and shows per-device progress; cmdArg is passed
        /// to the command unchanged.
        /// </summary>
        private void SetIp(System.Collections.Generic.IList<PlayerBase> players, string ip,CommandArg cmdArg)
        {
            // Set before sending so the click handlers reject another command until the last
            // completion callback clears the flag.
            IsBusy = true;
            //公屏初始化
            ResetStatusControl();

            // pCommand takes its targets from this property, so it must be assigned before
            // SetIPCommand starts.
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = players.Count(p => p.IsUsed);


            // Both callbacks take the control's lock, so progress updates and the shared
            // playerCount countdown run one at a time.
            pCommand.SetIPCommand(
                (arg) =>
                {
                    lock (this)
                    {
                        OperationResult optRes = arg.Data as OperationResult;
                        PlayerBase player = optRes.AppendData as PlayerBase;

                        // A device being sent to is shown at 50 percent with the localized sending
                        // text, looked up under this control's name.
                        SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50);
                    }
                },
                (arg) =>
                {
                    lock (this)
                    {
                        try
                        {
                            OperationResult optRes = arg.Data as OperationResult;
                            PlayerBase player = optRes.AppendData as PlayerBase;
                            // A failed device still goes to 100 percent, but with the failure
                            // flag, so every reported device ends at full progress either way.
                            if (optRes.Status)
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100);
                            }
                            else
                            {
                                // For example, with three used players and one unused, playerCount
                                // starts at 3, and the third completion takes it from 1 to 0 and
                                // clears IsBusy.
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                            }
                            // Cleared when the last device reports back, so no new command starts
                            // while others are still being set.
                            if (--playerCount <= 0)
                                IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // Errors raised while handling a result are shown to the user instead
                            // of leaving the callback; the device is still counted.
                            if (--playerCount <= 0)
                                IsBusy = false;
                            // The dialog comes after the count is updated, so an error on the last
                            // device has already freed the control before the message box blocks.
                            MessageBox.Show("error:" + ex.Message);
                        }
                    }
                },ip,"", cmdArg);

        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // A click while a command is still running only shows the busy message; nothing is
            // sent.
            if (IsBusy)
            {
                this.ShowBusyMsgBox();
            }
            else
            {
                foreach (PlayerBase player in Players)
                {
                    Players[0].IP = ipAddress.Text;
                }

                // All three setting commands here use this same module address in their argument.
                CommandArg cmdArg = new CommandArg();
                cmdArg.ModuleAddr = 0x0101;

                // The IP input's text is sent as typed; this handler does no format check.
                SetIp(Players, ipAddress.Text, cmdArg);
            }

        }

        private void btnRead_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same flow as SetIp, but it starts SetGatewayCommand and passes only the gateway text and
        /// cmdArg.
        /// </summary>
        private void SetGateway(System.Collections.Generic.IList<PlayerBase> players, string gateway,CommandArg cmdArg)
        {
            IsBusy = true;
            //公屏初始化
            ResetStatusControl();

            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = players.Count(p => p.IsUsed);


            pCommand.SetGatewayCommand(
                (arg) =>
                {
                    lock (this)
                    {
                        OperationResult optRes = arg.Data as OperationResult;
                        PlayerBase player = optRes.AppendData as PlayerBase;

                        SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50);
                    }
                },
                (arg) =>
                {
                    lock (this)
                    {
                        try
                        {
                            OperationResult optRes = arg.Data as OperationResult;
                            PlayerBase player = optRes.AppendData as PlayerBase;
                            if (optRes.Status)
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100);
                            }
                            else
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                            }
                            // Counts down once per completed device, exactly as in SetIp, and
                            // frees the control on the last one.
                            if (--playerCount <= 0)
                                IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            if (--playerCount <= 0)
                                IsBusy = false;
                            MessageBox.Show("error:" + ex.Message);
                        }
                    }
                }, gateway, cmdArg);

        }
        /// <summary>
        /// Guards against overlap with IsBusy, then stores and sends the gateway.
        /// </summary>
        private void btnSetGateWay_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                this.ShowBusyMsgBox();
            }
            else
            {
                foreach (PlayerBase player in Players)
                {
                    // Every player in the list gets the new gateway, used or not, before anything
                    // is sent; a failed result does not change it back.
                    player.GateWay = gatewaryAddress.Text;
                }

                CommandArg cmdArg = new CommandArg();
                cmdArg.ModuleAddr = 0x0101;
                SetGateway(Players, gatewaryAddress.Text, cmdArg);
            }

        }

        /// <summary>
        /// Same flow as SetIp, but it starts SetMaskCommand with the subnet mask text.
        /// </summary>
        private void SetMask(System.Collections.Generic.IList<PlayerBase> players, string mask,CommandArg cmdArg)
        {
            IsBusy = true;
            //公屏初始化
            ResetStatusControl();

            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = players.Count(p => p.IsUsed);


            pCommand.SetMaskCommand(
                (arg) =>
                {
                    lock (this)
                    {
                        OperationResult optRes = arg.Data as OperationResult;
                        PlayerBase player = optRes.AppendData as PlayerBase;

                        SetPrograss(player, MultiLanguage.GetNames(this.Name, "commandSending"), 50);
                    }
                },
                (arg) =>
                {
                    lock (this)
                    {
                        try
                        {
                            OperationResult optRes = arg.Data as OperationResult;
                            PlayerBase player = optRes.AppendData as PlayerBase;
                            if (optRes.Status)
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Success"), 100);
                            }
                            else
                            {
                                SetPrograss(player, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                            }
                            // Counts down once per completed device and clears IsBusy at zero, as
                            // in the other two methods.
                            if (--playerCount <= 0)
                                IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            if (--playerCount <= 0)
                                IsBusy = false;
                            MessageBox.Show("error:" + ex.Message);
                        }
                    }
                }, mask, cmdArg);

        }
        /// <summary>
        /// Guards against overlap with IsBusy, then stores and sends the subnet mask.
        /// </summary>
        private void btnSetMask_Click(object sender, EventArgs e)
        {
            if(IsBusy)
            {
                this.ShowBusyMsgBox();
            }
            else
            {
                foreach (PlayerBase player in Players)
                {
                    // Each player object keeps the typed mask even if its device later reports a
                    // failure.
                    player.Mask = subwayAddress.Text;
                }

                CommandArg cmdArg = new CommandArg();
                cmdArg.ModuleAddr = 0x0101;
                SetMask(Players, subwayAddress.Text, cmdArg);
            }
            
        }


    }
}
