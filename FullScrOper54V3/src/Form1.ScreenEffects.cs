/*
 * Sends batch commands to the display regions of Scr from button clicks: opening and closing the
 * screen or its output, gray, mosaic and backlight effects, verify and restore, MAC queries,
 * output-gray tests, and a test run built from each region's frame rate. Each click builds a
 * region list, sets the form busy and turns zoom off, queues one command per region through
 * rjOper, command or testingOperator, and adds a lambda to that object's CommandComplete event.
 * The lambda ignores replies unless its captured batch number still equals commandBatchId. It then
 * takes a lock on the form, marks the reply's region (and for some commands its sub-regions) with
 * a Success or Failed label, and counts the reply. When the count reaches the size of the list,
 * the busy state and zoom are released. Most clicks first snapshot dgvButtonContainer into
 * buttonState; gray and mosaic also set GrayFlag or MosaicFlag, and backlight sets screenOnOff to
 * 2.
 */
#region
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

using TVComm.Extend;
using TVComm;
using TVComm.Card;
using TVComm.Tools;

using LanguageLib;
using DevComponents.DotNetBar;
using CommonLib;
using CustomizeExtention;
using DataManagerLib;
using PluginLib;
using UnitInfo;

using LedDataLib;
#endregion

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        // Each batch that subscribes a completion handler takes the next number; handlers from
        // earlier batches see a different number and return at once.
        private volatile int commandBatchId;

        #region 批量启动角马TV数据

        /// <summary>
        /// Validates the used regions, then builds one testing object per region that has a default
        /// effect and adds it to pdgTVTesting. When a region's testing object has a colour space,
        /// that colour space is sent through fsOper first. Replies from testingOperator are
        /// labelled per region and counted against the entrance-player count. Unlike most clicks
        /// here, it saves no button state and takes no sender or event arguments.
        /// </summary>
        private void test()
        {
            // Without the named right the method returns silently: no message is shown, no busy
            // state is set and no command is sent.
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_test"))
                return;
         
            try
            {
                // The size limit and both loops below read this one list, so the check and the
                // queuing see the same regions.
                IList<PlayerBase> players = Scr.GetUsedPlayer();
                // The built-in controller card accepts at most 10 regions, so larger layouts are
                // refused before anything is sent.
                if (players.Count > 10)
                {
                    // The limit counts every used region, including ones with no default effect
                    // that the later loops skip.
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "内置控制卡最多只能拥有10个分区！"));
                    return;
                }

                #region 校验数据

                // Validation is a separate pass that ends before IsCommandBusy(true), so an early
                // return here leaves no busy state to undo and no test object queued.
                foreach (PlayerBase each in players)
                {
                    #region 校验帧速率才有意义
                    // A region without a default effect has no frame rate to check. It is skipped
                    // here and again when queuing below.
                    if (each.DefaultEffectList == null || each.DefaultEffectList.Count == 0)
                    {
                        continue;
                    }

                    // Rate is read from the first default effect only. A null Frame or a rate of 0
                    // or less stops the whole batch before anything is sent.
                    if (each.DefaultEffectList[0].Frame == null)
                    {
                        // StringHelper.Get fills the {0} in the localized template with the
                        // region's Name.
                        System.Windows.Forms.MessageBox.Show(StringHelper.Get(MultiLanguage.GetNames(this.Name, "区域{0}的帧速率为空，请移除后再尝试开屏！"), each.Name));
                        return;
                    }

       

                    // Only strictly positive rates pass. For example, a rate of 0 or -5 shows the
                    // message naming that region and ends the method.
                    if (each.DefaultEffectList[0].Frame.Rate <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show(StringHelper.Get(MultiLanguage.GetNames(this.Name, "区域{0}的帧速率必须大于0，请重新设置后在尝试开屏！"), each.Name));
                        return;
                    }
                    #endregion
                }

                #endregion

                // This is the fallback colour space: gamma 10, levels 0 to 255, and a 768-byte
                // table (3 × 256). Each region that supplies AllCSP replaces it, so the last such
                // region wins.
                ColorSpace sourceCS = new ColorSpace() { BkType = (byte)0, GammaValue = (byte)10, LevelHigh = (byte)255, LevelLow = (byte)0, Value = new byte[768] };

                // Old test objects are dropped so that this batch starts empty. The list is
                // cleared again when the batch reaches 100%.
                pdgTVTesting.Clear();

                // Read once, before any command is queued. The lambda closes over this local, so
                // layout changes after the click do not move its 100% point.
                int allPlayerCount = CommonUtil.GetAllEntrancePlayer(players).Count;
                // A local captured by the lambda, so each call of the method gets its own counter,
                // shared by every reply of that batch.
                int curPlayerIndex = 0;
                // Busy state and disabled zoom are set only after all validation has passed. In
                // this method, only the 100% branch of the handler resets them.
                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (PlayerBase each in players)
                {
                    // This must skip exactly the regions the check loop skipped, because
                    // DefaultEffectList[0] is dereferenced below.
                    if (each.DefaultEffectList == null || each.DefaultEffectList.Count == 0) continue;

                    // The rate passed here is the same DefaultEffectList[0].Frame.Rate that the
                    // check loop proved non-null and positive.
                    PlayerTobeTest.LedPlayerTesting pt = testingOperator
                        .GetPlayerTestingObj(each.PortBelongTo.Port.PortType, each.PortBelongTo, each, each.DefaultEffectList[0].Frame.Rate);

                    // A region whose testing object has no AllCSP is added to the batch without
                    // sending any colour space.
                    if (pt.AllCSP != null)
                    {
                        sourceCS = pt.AllCSP;
                        // The region's colour space is sent before its test object is added to the
                        // batch.
                        fsOper.SendCSP(pt.AllCSP, IntPtr.Zero, false, this);
                    }

                    // eq, scr and eq.Brand are form-level values shared by every region; only the
                    // port, region and rate change from one call to the next.
                    pdgTVTesting.AddPlayerTestingObj(eq, each.PortBelongTo.Port, scr, each, each.DefaultEffectList[0].Frame.Rate, this, eq.Brand);
                }

                // This handler is added with += on every call and is never removed. A later call
                // still runs every earlier handler, but each returns at once unless its batch is
                // the current one.
                int batch = ++commandBatchId;
                // The subscription follows the loop, so it is made only after every test object
                // has been added to pdgTVTesting.
                testingOperator.CommandComplete += (arg) =>
                    {
                        // If Data is not an OperationResult the cast gives null, and the first use
                        // of or inside the try throws; the catch then shows the message and the
                        // reply is not counted.
                        OperationResult or = arg.Data as OperationResult;
                        // The batch check comes before the lock, so stale handlers from earlier
                        // clicks return without waiting on the form.
                        if (batch != commandBatchId) return;
                        // Completions may arrive on worker threads. Locking the form makes each
                        // reply's counter increment and redraw run one at a time.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                            // A null AppendData makes the next assignment throw. That reply is
                            // reported through the catch and curPlayerIndex is not advanced.
                            PlayerBase pl = or.AppendData as PlayerBase;
                            if (or.Status)
                            {
                                pl.ProgressPercent = 100;
                                // Success and failure both set 100%; only the localized label
                                // differs, looked up by form name through MultiLanguage.GetNames.
                                CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                            }
                            else
                            {
                                pl.ProgressPercent = 100;
                                // A failed reply is still marked 100%, so the progress reads
                                // complete and only the label tells the outcome.
                                CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                            }

                            // The increment comes after the drawing, so a reply whose drawing
                            // throws is never counted.
                            curPlayerIndex++;

                            // The count here comes from CommonUtil.GetAllEntrancePlayer(players),
                            // not players.Count. The busy state is cleared only once that many
                            // completions have arrived. With integer truncation, 2 of 3 gives 66
                            // and only 3 of 3 gives 100.
                            int totalPercent = (int)(((float)curPlayerIndex / allPlayerCount) * 100);
                            // Only an exact 100 releases the batch. A surplus reply pushes the
                            // value past 100, for example 4 of 3 gives 133, and this block does
                            // not run again.
                            if (totalPercent == 100)
                            {
                                // The release order is test objects first, then busy state, then
                                // zoom.
                                pdgTVTesting.Clear();
                                IsCommandBusy(false);

                                IsEnableZoom(true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The "error:" prefix marks failures raised inside a reply handler,
                            // unlike the unprefixed message from the click-time catch.
                            System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                        }
                        finally
                        {
                            // Exit is in finally so the lock on the form is released even when
                            // labelling or counting throws.
                            System.Threading.Monitor.Exit(this);
                        }
                    };
            }
            catch (Exception ex)
            {
                // This catch covers only the synchronous part. It shows the message but does not
                // call IsCommandBusy(false), so an exception after the busy state was set leaves
                // it set.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 关闭全屏业务

        /// <summary>
        /// Sends a close-display command for each 16-bit-per-pixel region through rjOper. It then
        /// labels each reply's region and the sub-regions listed in its SubIDList, and releases the
        /// busy state once one reply per queued region has arrived.
        /// </summary>
        private void btnCloseScreen_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnCloseScr_Click"))
                return;

            try
            {
                #region 保存按钮状态
                // The button state is saved before buttons are disabled, so it can be restored
                // after the command.
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // Only regions that use 16-bit-per-pixel data are closed here.
                IList<PlayerBase> players = Scr.GetAllUse16BPPPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (PlayerBase each in players)
                {
                    // Each region is sent on its own PortBelongTo.Port in list order, with no
                    // grouping by port.
                    rjOper.ClosePlayerDislay(each, each.PortBelongTo.Port);
                }

                // The batch number is taken after queuing, so it becomes current only once every
                // close command has been handed to rjOper.
                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    // The counter and drawing are serialized on the form object itself, which is
                    // the same lock every reply handler in this class takes.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        // AppendData carries the region the reply belongs to. Its SubIDList is
                        // walked before the region itself is labelled.
                        PlayerBase pl = or.AppendData as PlayerBase;

                        // A reply for one region also carries its sub-regions. Each sub-region
                        // found by ID gets the same status and label. IDs that are not found are
                        // skipped.
                        foreach (int eachID in pl.SubIDList)
                        {
                            // The lookup runs against the full Scr.Players list, so a sub-region
                            // need not be in the 16-bit list to be labelled.
                            PlayerBase eachP = CommonUtil.GetPlayerByID(this.Scr.Players, eachID);

                            if (eachP != null)
                            {
                                if (or.Status)
                                {
                                    eachP.ProgressPercent = 100;
                                    // CommandStatus records the outcome on the region object in
                                    // addition to the drawn label.
                                    eachP.CommandStatus = true;

                                    // Each sub-region's label is drawn with a new Graphics taken
                                    // from playerDraw.
                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Success"));
                                }
                                else
                                {

                                    eachP.ProgressPercent = 100;
                                    eachP.CommandStatus = false;

                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Failed"));
                                }
                            }
                        }

                        // The parent region is labelled after its sub-regions, so its label is the
                        // last one drawn for this reply.
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        // One increment per reply, however many sub-regions it labelled. With 4
                        // queued regions, the fourth reply gives 4 / 4 = 100.
                        curPlayerIndex++;

                        // The busy state is released only when the count of replies equals the
                        // number of regions queued. One reply per region is assumed; sub-regions
                        // are not counted.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            // This release leaves btnOpenScr and btnCloseScr as they are.
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 全屏变灰

        /// <summary>
        /// Turns every used region gray through rjOper, port by port, and sets GrayFlag. Each reply
        /// is then labelled and counted against the used-region count.
        /// </summary>
        private void btnGray_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnGray_Click"))
                return;

            try
            {
                #region 保存按钮状态
                // buttonState holds only the latest snapshot; each click that saves it overwrites
                // the previous one.
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // Scr.GetUsedPlayer() is read once here, and the lambda uses this same list for
                // its denominator.
                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;
                // GrayFlag is set before commands go out and stays set after completion.
                this.GrayFlag = true;

                IsCommandBusy(true);
                IsEnableZoom(false);

                // Commands are issued one port at a time, with all regions on a port sent
                // together.
                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        // GroupBy keeps groups in the order each port first appears and keeps list
                        // order inside a group. Regions A on p1, B on p2 and C on p1 are sent A,
                        // C, B. Grouping relies on the Port object's equality.
                        rjOper.SetPlayerToGray(each, portAndPlayers.Key, null);
                    }
                }

                int batch = ++commandBatchId;
                // Attached after all gray commands are queued. Each reply labels only its own
                // region, with no sub-region pass.
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            // CommandStatus is set along with the label: true on success, false on
                            // failure.
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // players is the list captured at click time. With 5 regions the value
                        // goes 20, 40, 60, 80 and then 100 on the fifth reply.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            // Busy state and zoom are released, but GrayFlag stays true.
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 全屏马赛克

        /// <summary>
        /// Applies mosaic to every used region through rjOper, grouped by port, and sets
        /// MosaicFlag. Each reply is labelled and counted in the same way as the gray click.
        /// </summary>
        private void btnMosaic_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnMosaic_Click"))
                return;

            try
            {
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // No "Normal"-effect filter applies to this full-screen list; every used region is
                // queued.
                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;
                // MosaicFlag is set before commands go out and stays set after completion.
                this.MosaicFlag = true;

                IsCommandBusy(true);
                IsEnableZoom(false);

                // Regions are grouped by port so each port's commands are queued together.
                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        // The port passed is the group key, which compares equal to each grouped
                        // region's own PortBelongTo.Port.
                        rjOper.SetPlayerToMosaic(each, portAndPlayers.Key, null);
                    }
                }

                int batch = ++commandBatchId;
                // Attached after the mosaic commands are queued. Any later click that takes a new
                // batch number stops this handler from counting.
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // Same release rule as the gray click: the reply count must equal the size
                        // of the list captured at click time.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            // MosaicFlag is left true after the release.
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion


        #region 全屏背光

        /// <summary>
        /// Computes one backlight colour from the first port's controller colour through
        /// ColorSpace.CreateColorSpace. It then queues a P2S back-scan command with that colour and
        /// the nobrLightningDegree level for each used region through command. Replies are only
        /// counted. At 100%, busy state and zoom are released and the open and close buttons are
        /// re-enabled.
        /// </summary>
        private void btnLight_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnLight_Click"))
                return;

            try
            {
                // screenOnOff 2 is stored and the on/off flag display refreshed before the
                // backlight command is built.
                this.screenOnOff = 2;
                // The flag is set and refreshed before any region check, so it stays 2 even when
                // the scan-mode check below ends the click.
                this.RefreshScreenOnOferFlag();

                #region 颜色
                // This instance is replaced by the CreateColorSpace result a few lines below.
                ColorSpace sourceCS = new ColorSpace();

                // These default channel values (100, 88, 75) are used when the first port has no
                // controller colour.
                double __R = 100;
                double __G = 88;
                double __B = 75;

                #region Color Space
                // Any failure while reading the controller colour is ignored, and the defaults
                // above are kept.
                try
                {

                    // All three conditions must hold before indexing: Port is set, it has at least
                    // one entry, and port 0 has a controller. Only port 0 is read, whatever ports
                    // the regions use.
                    if (eq.Port != null && eq.Port.Count > 0 && eq.Port[0].Controller != null)
                    {
                        // BytesToInt turns each stored channel into a number. The values are held
                        // as double and cast back to byte whenever an RGB is built.
                        __R = DataConvert.BytesToInt(eq.Port[0].Controller.Color.R);
                        __G = DataConvert.BytesToInt(eq.Port[0].Controller.Color.G);
                        __B = DataConvert.BytesToInt(eq.Port[0].Controller.Color.B);
                    }
                }
                catch
                {
                }
                #endregion


                // With no controller colour this is RGB(100, 88, 75).
                RGB rgb = new RGB((byte)__R, (byte)__G, (byte)__B);
                RGB newRgb;
                // CreateColorSpace returns the adjusted colour through newRgb. A null result means
                // no space could be built, so the fallback table is used and the original channels
                // are kept.
                sourceCS = ColorSpace.CreateColorSpace(rgb, out newRgb);

                // On the null path the three channels keep the values read above, so the final
                // colour equals the input colour.
                if (sourceCS == null)
                {
                    #region
                    // The fallback has the same values as the one in test(): gamma 10, levels 0 to
                    // 255 and a 768-byte table.
                    sourceCS = new ColorSpace() { BkType = (byte)0, GammaValue = (byte)10, LevelHigh = (byte)255, LevelLow = (byte)0, Value = new byte[768] };
                    #endregion
                }
                else
                {
                    // rgb is rebuilt from newRgb's nullable channels. A channel that newRgb lacks
                    // stays without a value, and the checks below skip it.
                    rgb = new RGB(newRgb.Red, newRgb.Green, newRgb.Blue);

                    // Only the channels that newRgb actually carries override the current values.
                    // A channel without a value keeps its earlier number.
                    if (rgb.Red.HasValue)
                    {
                        // Example: the defaults 100, 88, 75 with a newRgb of Red 90, no Green and
                        // Blue 70 leave 90, 88, 70.
                        __R = rgb.Red.Value;
                    }

                    if (rgb.Green.HasValue)
                    {
                        __G = rgb.Green.Value;
                    }

                    if (rgb.Blue.HasValue)
                    {
                        __B = rgb.Blue.Value;
                    }
                }
                #endregion

                // The final colour is rebuilt from the three channels, so it reflects either the
                // adjusted values or the defaults.
                rgb = new RGB((byte)__R, (byte)__G, (byte)__B);

                #region 保存按钮状态
                // The snapshot follows the colour work, so a CreateColorSpace exception reaches
                // the catch before buttonState changes.
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // The list is read after screenOnOff is already 2, so a click refused below still
                // leaves the flag changed.
                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;
                IsCommandBusy(true);
                IsEnableZoom(false);

                // One CommandArg instance is reused for every region. CMD and Timestamp are
                // reassigned on each pass before it is queued.
                CommandArg cmdArg = new CommandArg(eq.ReadCardModel)
                {
                    CommandQueryType = ControllorCommandQueryType.CardNumber,
                    CreateCommandMethod = CommandSetMethodEnum.BS,
                    Timestamp = eq.ZKTimeStamp
                };

                // Commands are queued in list order, with no port grouping.
                foreach (PlayerBase each in players)
                {
                    // Backlight is supported only in P2S scan mode. The first region in another
                    // mode ends the click. Commands already added for earlier regions stay queued,
                    // and the busy state is reset here because no completion will arrive for the
                    // rest.
                    if (each.BackScanMode != BackgroundScanModeEnum.P2S)
                    {
                        System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "不支持的扫描模式，全屏背光操作失败！"));
                        // This early return resets busy and zoom but not screenOnOff, which stays
                        // 2.
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        return;
                    }

                    // CMD is the same for every region. It is reassigned on each pass along with
                    // Timestamp, which is re-read from eq.ZKTimeStamp.
                    cmdArg.CMD = CommandSetType.SetBackScanP2S;
                    cmdArg.Timestamp = eq.ZKTimeStamp;
                    Port p = each.PortBelongTo.Port;
                    // The brightness level is taken from nobrLightningDegree at click time.
                    command.AddPlayerCommand(p, rgb, nobrLightningDegree.Value, each, cmdArg);
                }

                int batch = ++commandBatchId;
                // The handler is attached only if every region passed the P2S check. After an
                // early return, the commands already queued have no handler from this click.
                command.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        // This handler only counts replies and draws no per-region label. At 100%
                        // it re-enables the open and close buttons.
                        curPlayerIndex++;
                        PlayerBase pl = or.AppendData as PlayerBase;

                        // The denominator is the whole used list. With 3 regions the value goes
                        // 33, 66, then 100.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                            // In this file, only this backlight click and the open click turn
                            // these two buttons back on at completion.
                            btnOpenScr.Enabled = btnCloseScr.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 区域变灰

        /// <summary>
        /// Grays the regions selected in the editor through rjOper, grouped by port. An unset
        /// selection state shows a message and stops the click.
        /// </summary>
        private void btnPlayersGray_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnPlayersGray_Click"))
                return;

            try
            {
                // A checked state of 10 means nothing is selected, going by the message shown.
                if (this.showOrHidePlayerCheckedState == 10)
                {
                    // The click returns before any button snapshot or busy state, so nothing needs
                    // restoring.
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name,"没有选择元素，操作失败！"));
                    return; 
                }
            
            
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // Only elements of Player type that are selected in the editor are included.
                // Unlike the mosaic, backlight and test variants, this list is not limited to
                // regions that have a "Normal" effect.
                IList<PlayerBase> players = (from el in Scr.Players
                            where (el.DataType == enumDataFilterType.Player) && el.IsSelectedInEditor
                            select el).ToList();

                int curPlayerIndex = 0;
                // GrayFlag is set even when no selected Player element matched the query.
                this.GrayFlag = true;

                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        rjOper.SetPlayerToGray(each, portAndPlayers.Key, null);
                    }
                }

                int batch = ++commandBatchId;
                // This handler matches the full-screen gray handler; only the list behind the
                // denominator differs.
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // The denominator is the selection list. For example, 2 selected regions
                        // give 50 and then 100.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);

                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 区域马赛克

        /// <summary>
        /// Mosaics the selected regions that have a "Normal" default effect, grouped by port, then
        /// labels and counts each reply.
        /// </summary>
        private void btnPlayersMosaic_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnPlayersMosaic_Click"))
                return;

            try
            {
                if (this.showOrHidePlayerCheckedState == 10)
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "没有选择元素，操作失败！"));
                    return;
                }
            
            
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // Only selected regions that have a "Normal" default effect are mosaicked. A null
                // DefaultEffectList would throw inside Any and be shown by the outer catch.
                IList<PlayerBase> players = (from el in Scr.Players
                                             where (el.DataType == enumDataFilterType.Player) && el.IsSelectedInEditor
                                             && (el.DefaultEffectList.Any(eff => eff.Name == "Normal"))
                                             select el).ToList();

                // An empty selection returns here, after the button snapshot but before MosaicFlag
                // and the busy state are set, so no handler is attached.
                if (players.Count == 0)
                    return;

                int curPlayerIndex = 0;
                // MosaicFlag is set only once the list holds at least one region.
                this.MosaicFlag = true;

                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        rjOper.SetPlayerToMosaic(each, portAndPlayers.Key, null);
                    }
                }

                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // For example, 3 selected regions give 33, 66, then 100 on the third
                        // reply.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion


        #region 区域背光

        /// <summary>
        /// Uses the same colour computation and P2S command as the full-screen backlight, applied
        /// to selected regions that have a "Normal" effect. Replies are counted without drawing any
        /// label.
        /// </summary>
        private void btnPlayersLight_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnPlayersLight_Click"))
                return;

            try
            {
                if (this.showOrHidePlayerCheckedState == 10)
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "没有选择元素，操作失败！"));
                    return;
                }
            
                // The screen flag is set to 2 before the colour is computed, as in the full-screen
                // backlight.
                this.screenOnOff = 2;
                // The flag is refreshed before the colour work, so a later failure still leaves
                // screenOnOff at 2.
                this.RefreshScreenOnOferFlag();

                #region 颜色
                ColorSpace sourceCS = new ColorSpace();

                // Same defaults as the full-screen backlight: 100, 88 and 75.
                double __R = 100;
                double __G = 88;
                double __B = 75;

       
                // There is no try block around this colour read. A failure here ends the click
                // through the outer catch before any command is queued.
                if (eq.Port != null && eq.Port.Count > 0 && eq.Port[0].Controller != null)
                {
                    __R = DataConvert.BytesToInt(eq.Port[0].Controller.Color.R);
                    __G = DataConvert.BytesToInt(eq.Port[0].Controller.Color.G);
                    __B = DataConvert.BytesToInt(eq.Port[0].Controller.Color.B);
                }
               

                RGB rgb = new RGB((byte)__R, (byte)__G, (byte)__B);
                RGB newRgb;
                // Same CreateColorSpace call and fallback as the full-screen backlight. The
                // command uses only the derived rgb.
                sourceCS = ColorSpace.CreateColorSpace(rgb, out newRgb);

                if (sourceCS == null)
                {
                    #region
                    sourceCS = new ColorSpace() { BkType = (byte)0, GammaValue = (byte)10, LevelHigh = (byte)255, LevelLow = (byte)0, Value = new byte[768] };
                    #endregion
                }
                else
                {
                    rgb = new RGB(newRgb.Red, newRgb.Green, newRgb.Blue);

                    if (rgb.Red.HasValue)
                    {
                        __R = rgb.Red.Value;
                    }

                    if (rgb.Green.HasValue)
                    {
                        __G = rgb.Green.Value;
                    }

                    if (rgb.Blue.HasValue)
                    {
                        __B = rgb.Blue.Value;
                    }
                }
                #endregion

                // The final colour is rebuilt from the channels, so it holds either the adjusted
                // values or the ones read above.
                rgb = new RGB((byte)__R, (byte)__G, (byte)__B);

                #region 保存按钮状态
                // As in the full-screen backlight, the snapshot follows the colour work.
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // The selection rule is the same as for the region mosaic: selected Player
                // elements with a "Normal" effect.
                IList<PlayerBase> players = (from el in Scr.Players
                                             where (el.DataType == enumDataFilterType.Player) && el.IsSelectedInEditor
                                             && (el.DefaultEffectList.Any(eff => eff.Name == "Normal"))
                                             select el).ToList();;

                int curPlayerIndex = 0;
                IsCommandBusy(true);
                IsEnableZoom(false);

                // One CommandArg is shared across the selected regions, as in the full-screen
                // backlight.
                CommandArg cmdArg = new CommandArg(eq.ReadCardModel)
                {
                    CommandQueryType = ControllorCommandQueryType.CardNumber,
                    CreateCommandMethod = CommandSetMethodEnum.BS,
                    Timestamp = eq.ZKTimeStamp
                };

                foreach (PlayerBase each in players)
                {
                    // A region that is not in P2S mode stops the loop. Regions before it have
                    // already been queued.
                    if (each.BackScanMode != BackgroundScanModeEnum.P2S)
                    {
                        // The message text is the same one the full-screen backlight shows.
                        System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "不支持的扫描模式，全屏背光操作失败！"));
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        return;
                    }

                    cmdArg.CMD = CommandSetType.SetBackScanP2S;
                    cmdArg.Timestamp = eq.ZKTimeStamp;

                    Port p = each.PortBelongTo.Port;
                    // The level comes from nobrLightningDegree.Value at click time and is the same
                    // for all selected regions.
                    command.AddPlayerCommand(p, rgb, nobrLightningDegree.Value, each, cmdArg);
                }

                int batch = ++commandBatchId;
                command.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        // Exceptions in this handler fall into an empty catch and show no message,
                        // unlike the other reply handlers here.
                        PlayerBase pl = or.AppendData as PlayerBase;

                        curPlayerIndex++;
                        // The denominator is the filtered selection list. For example, 2 selected
                        // regions give 50 and then 100.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            // This release does not re-enable btnOpenScr or btnCloseScr, unlike
                            // the full-screen backlight.
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }

                    }
                    catch
                    {
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        #endregion



        #region 校验与还原业务

        /// <summary>
        /// Verifies every used region through rjOper and labels each reply's region and its
        /// sub-regions. After queuing it always prompts the user to press the open-screen button.
        /// </summary>
        private void btnVerifyRestore_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnVerifyRestore_Click"))
                return;

            try
            {
                // This click takes no button snapshot.
                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);
                // Here the handler is attached before any verify command is queued, so a reply
                // that comes back immediately is still counted.
                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;

                        // Sub-regions are resolved by ID against Scr.Players; IDs that are not
                        // found are skipped.
                        foreach (int eachID in pl.SubIDList)
                        {
                            PlayerBase eachP = CommonUtil.GetPlayerByID(this.Scr.Players, eachID);

                            if (eachP != null)
                            {
                                if (or.Status)
                                {
                                    eachP.ProgressPercent = 100;
                                    eachP.CommandStatus = true;

                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Success"));
                                }
                                else
                                {

                                    eachP.ProgressPercent = 100;
                                    eachP.CommandStatus = false;

                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Failed"));
                                }
                            }
                        }

                        // The parent region's label is drawn after those of its sub-regions.
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // The denominator is the used list read at click time, one reply per
                        // verified region.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };


                // Every used region is verified. Replies are drawn per region and per sub-region
                // by the handler above.
                foreach (PlayerBase each in players)
                {
                    // Verify commands are queued in list order, after the handler already exists.
                    rjOper.VerifyPlayers(each);
                }
            }
            catch (Exception ex)
            {
                // After an error is shown, execution continues to the prompt below.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // This prompt appears after queuing, whether or not the verify commands succeed, and
            // before replies come in.
            System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "请按'开屏'按钮让扫描信息上屏！"));
        }

        #endregion

        #region 恢复上屏前

        /// <summary>
        /// Restores every used region through rjOper.RestoreFrontPlayers, with the handler attached
        /// before queuing. Each reply then labels and counts one region.
        /// </summary>
        private void btnRestoreFront_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnRestoreFront_Click"))
                return;

            try
            {
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);
                // The handler is attached before the restore commands are sent.
                int batch = ++commandBatchId;
                // Unlike verify, replies here label only the region itself and do not walk
                // SubIDList.
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // For example, 4 regions give 25, 50, 75, then 100.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };


                foreach (PlayerBase each in players)
                {
                    // Restore commands are queued in list order with no port grouping.
                    rjOper.RestoreFrontPlayers(each);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 全屏显示MAC,颜色更新

        /// <summary>
        /// Queries the MAC address of each used region through command. Each six-byte reply is
        /// formatted as a hyphenated hex string and stored on the region, then the layout is
        /// redrawn and the region labelled.
        /// </summary>
        private void btnShowMAC_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnShowMAC_Click"))
                return;

            try
            {
                // A single MAC query argument is shared by all regions. CMD and Timestamp are
                // refreshed per region.
                CommandArg cmdArg = new CommandArg(eq.ReadCardModel)
                {
                    CommandQueryType = ControllorCommandQueryType.Mac,
                    CreateCommandMethod = CommandSetMethodEnum.BS,
                };


                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);


                foreach (PlayerBase each in players)
                {
                    // CMD and Timestamp are written on each pass because the shared cmdArg is
                    // handed over again for every region.
                    cmdArg.CMD = CommandSetType.QueryMacAddress;
                    cmdArg.Timestamp = eq.ZKTimeStamp;
                    Port p = each.PortBelongTo.Port;
                    // The same cmdArg is passed both as the command payload and as the argument.
                    command.AddPlayerCommand(p, cmdArg, each, cmdArg);
                }

                int batch = ++commandBatchId;
                command.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            // as byte[] gives null when AppendData1 holds some other type, and
                            // indexing it then throws into the catch.
                            byte[] data = or.AppendData1 as byte[];
                            // Each of the six bytes becomes two upper-case hex digits, with a
                            // leading zero added when Convert.ToString gives only one digit. For
                            // example, bytes 0x00,0x1A,0x2B,0x03,0x4C,0xF5 become
                            // "00-1A-2B-03-4C-F5". Only indexes 0 to 5 are read, so the reply in
                            // AppendData1 must hold at least six bytes or an index exception is
                            // shown instead.
                            string mac = string.Format("{0}-{1}-{2}-{3}-{4}-{5}",
                                Convert.ToString(data[0], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[0], 16).ToUpper() : Convert.ToString(data[0], 16).ToUpper(),
                                Convert.ToString(data[1], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[1], 16).ToUpper() : Convert.ToString(data[1], 16).ToUpper(),
                                Convert.ToString(data[2], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[2], 16).ToUpper() : Convert.ToString(data[2], 16).ToUpper(),
                                Convert.ToString(data[3], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[3], 16).ToUpper() : Convert.ToString(data[3], 16).ToUpper(),
                                Convert.ToString(data[4], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[4], 16).ToUpper() : Convert.ToString(data[4], 16).ToUpper(),
                                Convert.ToString(data[5], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[5], 16).ToUpper() : Convert.ToString(data[5], 16).ToUpper()); ;
                            pl.MAC = mac;

                            // The layout is re-placed and the grid redrawn after pl.MAC is set, so
                            // the new address is drawn before the progress label is painted over
                            // the region.
                            this.LocationPlayerContainer(playerDraw, playerContainer);
                            this.CreatePlayerGrid(playerDraw, playerContainer);

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            // A failed reply leaves pl.MAC as it was and skips the layout redraw.
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // The denominator is read from Scr.GetUsedPlayer() again on each
                        // completion, not from the list captured at click time. If the used-player
                        // set changes while replies arrive, the 100% point moves with it.
                        int totalPercent = (int)(((float)curPlayerIndex / Scr.GetUsedPlayer().Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a RightForm wired to this form's Scr, eq and the form itself. Any error while
        /// creating or showing it is shown as a message.
        /// </summary>
        private void btnUpdateLightningBackEx_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnUpdateLightningBackEx_Click"))
                return;

            try
            {
                // The secondary form receives the same screen, device and parent form, so any
                // changes it makes act on this form's objects.
                RightForm rf = new RightForm();
                rf.Scr = this.Scr;
                // The RightForm's rf member is set to this form.
                rf.rf = this;
                rf.eq = this.eq;

                rf.ShowForm();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Sends an open command for each used region through command, then counts replies without
        /// drawing labels. On full completion it releases the busy state and re-enables the open
        /// and close buttons. This click has no try block, so an exception from the list call or
        /// OpenScr is not caught here.
        /// </summary>
        private void btnOpenScr_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnOpenScr_Click"))
                return;

            #region 保存按钮状态
            // The button state is saved before the batch disables the buttons.
            this.buttonState = this.dgvButtonContainer.Copy();
            #endregion

            IList<PlayerBase> players =  Scr.GetUsedPlayer();
            int curPlayerIndex = 0;

            IsCommandBusy(true);
            IsEnableZoom(false);

            foreach (PlayerBase p in players)
            {
                // One command per used region, sent on that region's port.
                command.OpenScr(p.PortBelongTo.Port, p);
            }
            int batch = ++commandBatchId;
            // Attached after every open command has been queued.
            command.CommandComplete += (arg) =>
            {
                OperationResult or = arg.Data as OperationResult;
                if (batch != commandBatchId) return;

                System.Threading.Monitor.Enter(this);
                try
                {
                    PlayerBase pl = or.AppendData as PlayerBase;

                    curPlayerIndex++;
                    // For example, 4 regions give 25, 50, 75, then 100.
                    int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                    if (totalPercent == 100)
                    {
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        // On full completion both the open and close buttons are turned back on,
                        // whatever their saved state was.
                        btnOpenScr.Enabled = btnCloseScr.Enabled = true;
                    }

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            };

        }


        #region 区域显示MAC,颜色更新

        /// <summary>
        /// Uses the same MAC query and formatting as the full-screen MAC click, limited to selected
        /// regions that have a "Normal" effect.
        /// </summary>
        private void btnPlayersShowPMRTMAC_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnPlayersShowPMRTMAC_Click"))
                return;

            try
            {
                CommandArg cmdArg = new CommandArg(eq.ReadCardModel)
                {
                    CommandQueryType = ControllorCommandQueryType.Mac,
                    CreateCommandMethod = CommandSetMethodEnum.BS,
                };


                int curPlayerIndex = 0;

                // Busy state is set before the selection list is built, so a failure while
                // filtering reaches the catch with the busy state already on.
                IsCommandBusy(true);
                IsEnableZoom(false);

                // The MAC query for a region uses the same selection rule: selected Player
                // elements with a "Normal" effect.
                IList<PlayerBase> players = (from el in Scr.Players
                                             where (el.DataType == enumDataFilterType.Player) && el.IsSelectedInEditor
                                             && (el.DefaultEffectList.Any(eff => eff.Name == "Normal"))
                                             select el).ToList();
   

                foreach (PlayerBase each in players)
                {
                    cmdArg.CMD = CommandSetType.QueryMacAddress;
                    cmdArg.Timestamp = eq.ZKTimeStamp;
                    Port p = each.PortBelongTo.Port;
                    // The same cmdArg serves as both the command and its argument, as in the
                    // full-screen MAC click.
                    command.AddPlayerCommand(p, cmdArg, each, cmdArg);
                }

                int batch = ++commandBatchId;
                command.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            byte[] data = or.AppendData1 as byte[];
                            string mac = string.Format("{0}-{1}-{2}-{3}-{4}-{5}",
                                Convert.ToString(data[0], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[0], 16).ToUpper() : Convert.ToString(data[0], 16).ToUpper(),
                                Convert.ToString(data[1], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[1], 16).ToUpper() : Convert.ToString(data[1], 16).ToUpper(),
                                Convert.ToString(data[2], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[2], 16).ToUpper() : Convert.ToString(data[2], 16).ToUpper(),
                                Convert.ToString(data[3], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[3], 16).ToUpper() : Convert.ToString(data[3], 16).ToUpper(),
                                Convert.ToString(data[4], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[4], 16).ToUpper() : Convert.ToString(data[4], 16).ToUpper(),
                                Convert.ToString(data[5], 16).ToUpper().Length.Equals(1) ? "0" + Convert.ToString(data[5], 16).ToUpper() : Convert.ToString(data[5], 16).ToUpper()); ;
                            // On success the MAC is stored before the layout and grid are rebuilt.
                            pl.MAC = mac;

                            this.LocationPlayerContainer(playerDraw, playerContainer);
                            this.CreatePlayerGrid(playerDraw, playerContainer);

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // Unlike the full-screen MAC query, the count here is taken from the list
                        // captured at click time.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        #endregion

        #region 全屏调输出灰度

        /// <summary>
        /// Runs the output-gray test on every used region through rjOper, grouped by port, then
        /// labels and counts each reply.
        /// </summary>
        private void btnResetOutputGrayScale_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnResetOutputGrayScale_Click"))
                return;

            try
            {
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);

                // The gray test is queued port by port. Each call takes only the region, without
                // the port.
                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        // Only the region is passed; any port choice is left to rjOper.
                        rjOper.SetPlayerToGrayTest(each);
                    }
                }

                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // The denominator is the used list captured at click time.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 区域调输出灰度

        /// <summary>
        /// Runs the same output-gray test on selected regions that have a "Normal" effect, after
        /// the empty-selection check.
        /// </summary>
        private void btnPlayersResetOutputGrayScale_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnPlayersResetOutputGrayScale_Click"))
                return;

            try
            {
                if (this.showOrHidePlayerCheckedState == 10)
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetNames(this.Name, "没有选择元素，操作失败！"));
                    return;
                }
            
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                // Selected regions with a "Normal" effect get the output-gray test.
                IList<PlayerBase> players = (from el in Scr.Players
                                             where (el.DataType == enumDataFilterType.Player) && el.IsSelectedInEditor
                                             && (el.DefaultEffectList.Any(eff => eff.Name == "Normal"))
                                             select el).ToList();; ;

                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (var portAndPlayers in players.GroupBy(el => el.PortBelongTo.Port))
                {
                    foreach (PlayerBase each in portAndPlayers)
                    {
                        // Only the region is passed, as in the full-screen output-gray test.
                        rjOper.SetPlayerToGrayTest(each);
                    }
                }

                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        PlayerBase pl = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {

                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // For example, 2 selected regions give 50 and then 100.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);

                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Closes output on each used region through rjOper, on that region's own port, and labels
        /// each reply's region and its sub-regions. The busy state is released after one reply per
        /// region.
        /// </summary>
        private void btnCloseOutput_Click(object sender, EventArgs e)
        {
            if (!Current.OperatorRight.HasAccess("FullScrOper_54_V3_Form1_btnCloseOutput_Click"))
                return;

            try
            {
                #region 保存按钮状态
                this.buttonState = this.dgvButtonContainer.Copy();
                #endregion

                IList<PlayerBase> players = Scr.GetUsedPlayer();
                int curPlayerIndex = 0;

                IsCommandBusy(true);
                IsEnableZoom(false);

                foreach (PlayerBase each in players)
                {
                    // Output is closed per region on its own port. Replies also update the listed
                    // sub-regions.
                    rjOper.CloseOutput(each, each.PortBelongTo.Port);
                }

                int batch = ++commandBatchId;
                rjOper.CommandComplete += (arg) =>
                {
                    OperationResult or = arg.Data as OperationResult;
                    if (batch != commandBatchId) return;

                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        // AppendData gives the queued region whose SubIDList is walked below.
                        PlayerBase pl = or.AppendData as PlayerBase;

                        // Sub-regions whose IDs are missing from Scr.Players are skipped without a
                        // label.
                        foreach (int eachID in pl.SubIDList)
                        {
                            PlayerBase eachP = CommonUtil.GetPlayerByID(this.Scr.Players, eachID);

                            if (eachP != null)
                            {
                                if (or.Status)
                                {
                                    eachP.ProgressPercent = 100;
                                    eachP.CommandStatus = true;

                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Success"));
                                }
                                else
                                {

                                    eachP.ProgressPercent = 100;
                                    eachP.CommandStatus = false;

                                    CreateProgressPercent(eachP, playerDraw.CreateGraphics(),
                                        MultiLanguage.GetNames(this.Name, "Failed"));
                                }
                            }
                        }

                        // The region's own label is drawn after its sub-regions' labels.
                        if (or.Status)
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = true;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Success"));
                        }
                        else
                        {
                            pl.ProgressPercent = 100;
                            pl.CommandStatus = false;

                            CreateProgressPercent(pl, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "Failed"));
                        }

                        curPlayerIndex++;

                        // The busy state clears when the number of replies equals the number of
                        // used regions queued above.
                        int totalPercent = (int)(((float)curPlayerIndex / players.Count) * 100);
                        if (totalPercent == 100)
                        {
                            IsCommandBusy(false);
                            IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("error:" + ex.Message);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                };
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empty click handler; a click does nothing.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
        }
    }
}
