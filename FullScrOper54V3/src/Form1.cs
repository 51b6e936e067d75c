/*
 * Holds the plugin window's controls and the code that sends brightness (RGB) commands to players
 * and shows their progress. SetLight, SetLight1, LocatePlayer and RestorePlayerLight each point
 * the shared pCommand at a list of players and call SetLightCommand with a progress callback and a
 * local onComplete function. Each onComplete counts finished players in a captured counter; when
 * the count reaches the list size it clears the busy state, turns zoom back on and calls
 * LightSetFinishDelegate. LocatePlayer chains into RestorePlayerLight once its own round ends. All
 * callbacks lock on the form, update PlayerBase progress fields and redraw them on playerDraw
 * through CreateProgressPercent.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonLib;
using CustomizeExtention;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using FullScrOper_54_V3.BarEx;
using LanguageLib;
using TVComm;
using TVComm.Tools;
using PluginLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    ///     插件窗口
    /// </summary>
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        ///     全屏功能选项卡的KEY值
        /// </summary>
        private const string FULLSCREEN_V3_KEY = "FullScreen_V2";

        /// <summary>
        ///     打开关闭单元板的KEY值
        /// </summary>
        private const string OPEN_CLOSE_SCREEN_KEY = "ScreenStatus";

        /// <summary>
        ///     亮度测试的KEY值
        /// </summary>
        private const string BRIGHTNESS = "Brightness";

        /// <summary>
        ///     播放器列表起始的y坐标
        /// </summary>
        private const int PLAYER_CONTAINER_START_Y = 160;
        /// <summary>
        /// Starts as a fresh RGB instance, so the field is never null before anything assigns it.
        /// </summary>
        private RGB preRGB = new RGB();

        /// <summary>
        /// Controls of the window. The methods below use only a few of them: playerDraw for
        /// progress drawing, the brightness and colour-temperature slider and integer input pairs,
        /// the three per-channel inputs, lblLight and hBarChart1.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabFullScreen;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabColorAdjust;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DevComponents.DotNetBar.ButtonX btnColorAdv;
        private DevComponents.DotNetBar.RibbonBar ribLightAdjust;
        private DevComponents.DotNetBar.RibbonBar ribGamma;
        private DevComponents.DotNetBar.ButtonX btnGammaFileSet;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGammaFile;
        private DevComponents.DotNetBar.ButtonX btnSimpleSet;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.DoubleInput dblSimple;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbB;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbG;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbR;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbGammaAll;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.TabItem tabFunctionDebug;
        private DevComponents.DotNetBar.RibbonBar ribBlank;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        /// <summary>
        /// intColorTemp and sliderColorTemp always take the same value, as do intLight and
        /// sliderLight; the two value-changed methods below write each pair together.
        /// </summary>
        private DevComponents.Editors.IntegerInput intColorTemp;
        private DevComponents.Editors.IntegerInput intLight;
        private DevComponents.DotNetBar.Controls.Slider sliderColorTemp;
        private DevComponents.DotNetBar.Controls.Slider sliderLight;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.Editors.IntegerInput intPlayerColumn;
        private DevComponents.Editors.IntegerInput intPlayerRow;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnLightSend;
        private DevComponents.Editors.IntegerInput intUnitLineBlankingTime;
        private DevComponents.Editors.IntegerInput intBlankTime;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX btnRowXiaoYin;
        private DevComponents.DotNetBar.ButtonX btnBlackChang;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonX btnStopCmd;
        private DevComponents.DotNetBar.RibbonBar rbIPAutoSet;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.Editors.IpAddressInput ipStart;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.RibbonBar ribDataFile;
        private DevComponents.DotNetBar.TabItem tabSysSet;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private DevComponents.DotNetBar.RibbonBar rbSourceLight;
        private DevComponents.DotNetBar.ButtonX btnSendLight;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.Editors.IntegerInput intLightB;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.Editors.IntegerInput intLightG;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.Editors.IntegerInput intLightR;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.RibbonBar ribbonBar12;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.TabItem tabUnitMonitor;
        private DevComponents.DotNetBar.Controls.Slider sliderLightPercent;
        private DevComponents.DotNetBar.PanelEx playerContainer;
        /// <summary>
        /// Surface on which each player's progress text is painted; every callback creates a new
        /// Graphics from it with CreateGraphics for each player it redraws.
        /// </summary>
        private System.Windows.Forms.Panel playerDraw;
        private DevComponents.DotNetBar.Controls.Slider sliderZoom;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.RibbonBar ribStartStop;
        private DevComponents.DotNetBar.ButtonX btnStartUnitMonitor;
        private DevComponents.DotNetBar.TabItem tabAdvance;
        private System.Windows.Forms.Panel unitMonitorDraw;
        private DevComponents.DotNetBar.RibbonBar rbScreenInfoSet;
        private DevComponents.DotNetBar.RibbonBar rbCmdDelay;
        private DevComponents.Editors.IntegerInput intSendWait;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.IntegerInput intPacketDelay;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.RibbonBar ribReadPara;
        private DevComponents.DotNetBar.ButtonX btnReadParam;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ButtonX btnAllApply;
        private DevComponents.DotNetBar.ButtonX btnAtuoCreateIP;
        private DevComponents.DotNetBar.RibbonBar rbUnitMonitorItem;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.CheckBoxItem ckTemperature;
        private DevComponents.DotNetBar.CheckBoxItem ckFirmwareVersion;
        private DevComponents.DotNetBar.Controls.Slider sliderMonitorZoom;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem2;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem3;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem3;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem4;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem4;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer37;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem6;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem8;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem9;
        private DevComponents.DotNetBar.ItemContainer itemContainer40;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem10;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem11;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem12;
        private DevComponents.DotNetBar.ItemContainer itemContainer41;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem13;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem14;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem15;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.RibbonBar ribWarnSet;
        private DevComponents.DotNetBar.ButtonX btnWarnSet;
        private DevComponents.Editors.DoubleInput dblWarnTemp;
        private DevComponents.Editors.DoubleInput dblEarlyWarnTemp;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.RibbonBar ribUnitMonitorLog;
        private DevComponents.DotNetBar.ButtonX btnMonitorLog;
        private DevComponents.DotNetBar.PanelEx panelHeaderContainer;
        private DevComponents.DotNetBar.ContextMenuBar ctxMenuPlayer;
        private DevComponents.DotNetBar.ButtonItem btnEditPlayer;
        private DevComponents.DotNetBar.ButtonItem btnRemovePlayer;
        private DevComponents.DotNetBar.ButtonItem btnPlayerMenu;
        private DevComponents.DotNetBar.Controls.SwitchButton switchOutputONOFF;
        private DevComponents.DotNetBar.ButtonItem btnLocate;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.RibbonBar ribAutoCreateBackIP;
        private DevComponents.DotNetBar.ButtonX btnCreateBackIP;
        private DevComponents.Editors.IpAddressInput ipbackend;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.Editors.IpAddressInput ipbackStart;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.RibbonBar ribVideoMode;
        private DevComponents.DotNetBar.ButtonX btnVideoMode;
        private DevComponents.DotNetBar.ComboBoxItem cbVideoMode;
        private DevComponents.DotNetBar.ButtonItem btnPingPrimary;
        private DevComponents.DotNetBar.ButtonItem btnPingSub;
        private DevComponents.DotNetBar.ButtonItem btnCommandPrimary;
        private DevComponents.DotNetBar.ButtonItem btnCommandSecond;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private DevComponents.DotNetBar.TabItem ribProgDownload;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckSetBakIPContinue;
        /// <summary>
        /// Shows the RGB computed from brightness and colour temperature in the form R:x,G:y,B:z.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblLight;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.Editors.IntegerInput dblReadTime;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private DevComponents.DotNetBar.TabItem tabSignalSelect;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.RibbonBar rbHDMI;
        private DevComponents.DotNetBar.ButtonX btnHdmiSelect;
        private DevComponents.DotNetBar.ComboBoxItem cbHdmiSelect;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Bar chart that ShowBar fills with the RGB computed in lightValueChangedCommand.
        /// </summary>
        private FullScrOper_54_V3.BarEx.HBarChart hBarChart1;
        private DevComponents.DotNetBar.RibbonBar rbRGBSingle;
        private DevComponents.DotNetBar.ButtonX btnRGBSingleSet;
        /// <summary>
        /// The per-channel red, green and blue inputs that lightValueChangedCommand fills with the
        /// computed RGB.
        /// </summary>
        private DevComponents.Editors.IntegerInput intLightSingleBlue;
        private DevComponents.Editors.IntegerInput intLightSingleGreen;
        private DevComponents.Editors.IntegerInput intLightSingleRed;
        private DevComponents.DotNetBar.Controls.Slider sliderLightSingleBlue;
        private DevComponents.DotNetBar.Controls.Slider sliderLightSingleGreen;
        private DevComponents.DotNetBar.Controls.Slider sliderLightSingleRed;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckChageAll;
        private DevComponents.DotNetBar.RibbonBar ribTVFirmware;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbfrontzone;
        private DevComponents.DotNetBar.ButtonX btnfrontfpgadown;
        private DevComponents.DotNetBar.Controls.TextBoxX txtfrontfpga;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.ButtonX btnfrontfpgaTest;
        private DevComponents.DotNetBar.RibbonBar ribMonitorDataExport;
        private DevComponents.DotNetBar.ButtonX btnExportMonitorPic;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ButtonItem btnUnitMonitor;
        private DevComponents.DotNetBar.ButtonItem btnUnitLocate;
        private DevComponents.DotNetBar.ButtonItem btnUnitCommand;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonX btSetCorrectionOnOff;
        private DevComponents.DotNetBar.ComboBoxItem cbCorrectionOnOff;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonX btnDownMCU;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMbMCU;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonX btnSetGammaTag;
        private DevComponents.Editors.DoubleInput dblGammaTag;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ComboBoxItem cbWorkColor;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btnWiringMenu;
        private DevComponents.DotNetBar.ButtonItem btnMenuWiring1;
        private DevComponents.DotNetBar.ButtonItem btnMenuWiring2;
        private DevComponents.DotNetBar.ButtonItem btnMenuManualWiring;
        private DevComponents.DotNetBar.ButtonItem btnmenuCancelEntrance;
        private DevComponents.DotNetBar.ButtonItem btnEditEntrance;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.TabItem tabWiring;
        private DevComponents.DotNetBar.ButtonX btnWiringManual;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonX btnFinishWiring;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ButtonX btnSplit;
        private DevComponents.DotNetBar.ButtonX btnMerger;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.ButtonX btnAutoWiring;
        private DevComponents.DotNetBar.ButtonItem btnCancelWiring;
        private DevComponents.DotNetBar.ButtonItem btnSetIP;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAddrStyle;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUnitType;
        private DevComponents.Editors.IntegerInput intOffsetX;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.Editors.IntegerInput intOffsetY;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.ButtonItem btnMenuOffset;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonX btnCasCadeMode;
        private DevComponents.DotNetBar.ComboBoxItem cbCaseCadeMode;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.ButtonX btnCasCadeSpeed;
        private DevComponents.DotNetBar.ComboBoxItem cbCasCadeSpeed;
        private DevComponents.DotNetBar.ButtonX btnSwitchFpgaSection;
        private DevComponents.DotNetBar.ButtonItem btnDownCorrectionData;
        private DevComponents.DotNetBar.RibbonBar ribbonBar11;
        private DevComponents.DotNetBar.ButtonX btnDc;
        private DevComponents.DotNetBar.ComboBoxItem cbDc;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbIPSetWay1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbIPSetWay2;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.RibbonBar ribbonBar13;
        private DevComponents.DotNetBar.ButtonX btnCorrectDown;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ButtonX btnAutoCaculatorCoordinate;
        private DevComponents.DotNetBar.ButtonItem btnMenuCordinate;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ButtonItem btnWiring1;
        private DevComponents.DotNetBar.ButtonItem btnWiring2;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonX btnReadCorrect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUtype;
        private DevComponents.DotNetBar.ButtonItem btnNetTest;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.ComboBoxItem cbUtypeDC;
        private DevComponents.DotNetBar.ComboBoxItem cbRam;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel10;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private DevComponents.DotNetBar.TabItem tabOpencloseScreen;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.ButtonX btnCloseScr;
        private DevComponents.DotNetBar.ButtonX btnOpenScr;

        /// <summary>
        ///     是否拥有工程权限
        /// </summary>
        /// <returns>工程权限</returns>
        private bool GetIsEnginer()
        {
            // Passes IsEnginerMode through unchanged, with no further check.
            return IsEnginerMode;
        }

        /// <summary>
        ///     完成事件
        /// </summary>
        /// <param name="arg">参数</param>
        private void CommandComplete(ThreadEventArgs arg)
        {
            // Any exception in the handler is swallowed. A null from one of the "as" casts, or a
            // missing sub player list, therefore ends the event quietly and leaves the drawing as
            // it was.
            try
            {
                // Locks on the form, as every progress and completion callback here does. Updates
                // and drawing for one event are complete before another callback enters.
                lock (this)
                {
                    // arg.Data is expected to be an OperationResult whose AppendData is the
                    // PlayerBase the command was sent to. A mismatch yields null from the cast and
                    // lands in the catch.
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    // Only the sub players listed in SubIDList are marked and redrawn here; the
                    // player named in the result is not drawn by this method.
                    foreach (var subID in player.SubIDList)
                    {
                        // The ID is looked up among all of Scr.Players. An ID with no match
                        // returns null and that entry is skipped.
                        var subPlayer = CommonUtil.GetPlayerByID(Scr.Players, subID);
                        if (subPlayer != null)
                        {
                            // Both branches set the percentage to 100, since the command has ended
                            // either way. Only CommandStatus and the localized label ("Success" or
                            // "Failed") differ.
                            if (result.Status)
                            {
                                subPlayer.ProgressPercent = 100;
                                subPlayer.CommandStatus = true;
                                CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Success"));
                            }
                            else
                            {
                                subPlayer.ProgressPercent = 100;
                                subPlayer.CommandStatus = false;
                                CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Failed"));
                            }
                        }
                    }
                    var fileName = arg.Data1 as string[];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     进度变更
        /// </summary>
        /// <param name="arg">参数</param>
        private void CommandProgressChanged(ThreadEventArgs arg)
        {
            // Unlike CommandComplete there is no try/catch here, so an exception from a bad cast
            // or a short description array leaves this method.
            lock (this)
            {
                var result = arg.Data as OperationResult;
                var player = result.AppendData as PlayerBase;
                // arg.Data1 carries a string array; only its second element is read, as the
                // progress percentage.
                var description = arg.Data1 as string[];
                // The percentage arrives as text and is converted with ToInt32. For example, a
                // description of {"…", "45"} sets ProgressPercent to 45. An array with fewer than
                // two elements fails here.
                player.ProgressPercent = description[1].ToInt32();
                // CommandStatus true while sending is what lets CreateProgressPercent draw the
                // player as running rather than failed.
                player.CommandStatus = true;
                // The player itself is not redrawn; each sub player found in Scr.Players copies
                // its percentage and is drawn with the "commandSending" label.
                foreach (var subID in player.SubIDList)
                {
                    var subPlayer = CommonUtil.GetPlayerByID(Scr.Players, subID);
                    if (subPlayer != null)
                    {
                        subPlayer.ProgressPercent = player.ProgressPercent;
                        subPlayer.CommandStatus = true;
                        CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "commandSending"));
                    }
                }
            }
        }

        /// <summary>
        ///     亮度值变更时调用
        /// </summary>
        /// <param name="value">新值</param>
        private void lightValueChangedCommand(int value)
        {
            // Both controls of the brightness pair are set to the same value, so they stay in step
            // whichever of them raised the change.
            sliderLight.Value = value;
            intLight.Value = value;
            // A new LightCaculator is created on every change; no calculator state is kept between
            // calls.
            var luminanceCalculator = new LightCaculator();
            // Combines the brightness just written to sliderLight with the current colour
            // temperature and the data CommonUtil.GetCurrentSanYuanSe loads from
            // Data/SanYuanSe.xml under Path. That file is read again on each call.
            var temp = luminanceCalculator.Caculator(sliderLight.Value, sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            // For example, a result of R=200, G=180, B=160 shows as "R:200,G:180,B:160".
            lblLight.Text = "R:" + temp.R + ",G:" + temp.G + ",B:" + temp.B;
            // The computed channels are copied into the per-channel inputs, so they show the same
            // values as the label and chart.
            intLightSingleRed.Value = temp.R;
            intLightSingleGreen.Value = temp.G;
            intLightSingleBlue.Value = temp.B;
            intLightSingleRed.Value = temp.R;
            intLightSingleGreen.Value = temp.G;
            intLightSingleBlue.Value = temp.B;
            // The same RGB is then drawn as bars on hBarChart1.
            ShowBar(temp, hBarChart1);
        }

        /// <summary>
        ///     色温值变更时调用
        /// </summary>
        /// <param name="value">新值</param>
        private void colorTemperatureValueChangedCommand(int value)
        {
            // Only the two temperature controls are updated; no RGB is recomputed here. The next
            // call to lightValueChangedCommand reads sliderColorTemp.Value and so picks up the new
            // temperature.
            sliderColorTemp.Value = value;
            intColorTemp.Value = value;
        }

        /// <summary>
        ///     关闭设备
        /// </summary>
        private void CloseDev()
        {
            // Status display is cleared before the command goes out.
            ResetStatusControl();
            // The close command targets every player of the screen, not a selection.
            pCommand.Players = Scr.Players;
            // Both callbacks are empty. This path draws no progress, sets no busy state and calls
            // no finish delegate.
            pCommand.SetCloseDevCommand(arg => { }, arg => { });
        }

        /// <summary>
        ///     亮度复位
        /// </summary>
        private void RestorePlayerLight(IList<PlayerBase> players, RGB rgb, CommandArg cmdArg)
        {
            // The busy flag is set and zoom disabled only when there is at least one player. With
            // an empty list both are left as they were.
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            // curPlayerIndex is captured by the local onComplete and counts completed players.
            // usedPlayerCount fixes the target at the list size when the call starts. With 3
            // players, the third completion brings the counter to 3 and ends the round.
            var curPlayerIndex = 0;
            // Unlike SetLight and LocatePlayer, only Players is set here. pCommand.AllPlayers
            // keeps whatever value an earlier call left in it.
            pCommand.Players = players;
            var usedPlayerCount = players.Count;
            // The progress callback marks and redraws only the reporting player with its
            // arg.Percent; sub players are not touched on this path.
            pCommand.SetLightCommand(arg =>
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;
                    CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "commandSending"));
                }
            }, onComplete, rgb, cmdArg);

            // A local function may be used before its declaration in C#. It shares curPlayerIndex,
            // usedPlayerCount, players and cmdArg with the enclosing call.
            void onComplete(ThreadEventArgs arg)
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    // Either outcome sets the percentage to 100; CommandStatus and the label
                    // record success or failure.
                    if (result.Status)
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = true;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Success"));
                    }
                    else
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = false;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Failed"));
                    }
                    // In SingleLight mode the counter is never advanced. Busy and zoom are not
                    // restored here, and the finish delegate is not called from this function.
                    if (cmdArg.LightOperation == LightOperation.SingleLight)
                    {
                        return;
                    }
                    curPlayerIndex++;
                    // ">=" rather than "==" means a completion after the target count still takes
                    // this branch again.
                    if (curPlayerIndex >= usedPlayerCount)
                    {
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        // Listeners receive CommandType.VisitEntrance with the same list that was
                        // sent.
                        if (LightSetFinishDelegate != null)
                        {
                            LightSetFinishDelegate(CommandType.VisitEntrance, players);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     定位灯
        /// </summary>
        /// <param name="players">待定位的播放器</param>
        /// <param name="newRgb">新RGB</param>
        /// <param name="sourceRgb">源RGB</param>
        /// <param name="cmdArg">指令参数</param>
        private void LocatePlayer(IList<PlayerBase> players, RGB newRgb, RGB sourceRgb, CommandArg cmdArg)
        {
            // Of the light methods here, only this one checks IsBusy first. When busy it shows the
            // busy message and sends nothing.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            // The busy flag and zoom change only for a non-empty list, as in RestorePlayerLight.
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            var curPlayerIndex = 0;
            // Players is the set that receives newRgb. AllPlayers is also set, to every player of
            // the screen.
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            var usedPlayerCount = players.Count;
            // The first round sends newRgb; sourceRgb is held only for the restore round started
            // from onComplete.
            pCommand.SetLightCommand(arg =>
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    // Progress redraws only the reporting player, not its sub players.
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;
                    CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "commandSending"));
                }
            }, onComplete, newRgb, cmdArg);

            void onComplete(ThreadEventArgs arg)
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    // Success and failure both end at 100 percent; the flag and label carry the
                    // outcome.
                    if (result.Status)
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = true;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Success"));
                    }
                    else
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = false;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Failed"));
                    }
                    // In SingleLight mode this returns before counting, so no restore round
                    // follows and busy stays set.
                    if (cmdArg.LightOperation == LightOperation.SingleLight)
                    {
                        return;
                    }
                    curPlayerIndex++;
                    // Once every player of the first round has completed, the steps below run in
                    // this order: clear busy, re-enable zoom, notify listeners with VisitEntrance,
                    // then start the restore round.
                    if (curPlayerIndex >= usedPlayerCount)
                    {
                        // Busy is cleared before RestorePlayerLight runs, and RestorePlayerLight
                        // sets it again for its own round when the list is non-empty. The restore
                        // call is made while this lock is still held.
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        if (LightSetFinishDelegate != null)
                        {
                            LightSetFinishDelegate(CommandType.VisitEntrance, players);
                        }
                        // Then the units light up again in their own colour, which makes the flash
                        // (as LocateUnit does for a unit).
                        RestorePlayerLight(players, sourceRgb, cmdArg);
                    }
                }
            }
        }

        /// <summary>
        ///     设置亮度
        /// </summary>
        /// <param name="players">待设置的播放器</param>
        /// <param name="rgb">亮度RGB值</param>
        private void SetLight(IList<PlayerBase> players, RGB rgb, CommandArg cmdArg)
        {
            // Busy and zoom are switched only when the list holds players.
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            // The status display is reset before pCommand is reconfigured and the command is sent.
            ResetStatusControl();
            var curPlayerIndex = 0;
            // Both Players and AllPlayers are set before SetLightCommand; the command reads them
            // from the shared pCommand, not from arguments.
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            var usedPlayerCount = players.Count;
            // The progress callback copies the player's percentage to each sub player found in
            // Scr.Players. It draws the sub players first and then the player itself.
            pCommand.SetLightCommand(arg =>
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;
                    // Sub player IDs that are not found in Scr.Players are skipped without error.
                    foreach (var subID in player.SubIDList)
                    {
                        var subPlayer = CommonUtil.GetPlayerByID(Scr.Players, subID);
                        if (subPlayer != null)
                        {
                            subPlayer.ProgressPercent = player.ProgressPercent;
                            subPlayer.CommandStatus = true;
                            CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "commandSending"));
                        }
                    }
                    CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "commandSending"));
                }
            }, onComplete, rgb, cmdArg);

            // Completion repeats the progress pattern: the reporting player and its sub players
            // all end at 100 percent with the same success or failure flag.
            void onComplete(ThreadEventArgs arg)
            {
                lock (this)
                {
                    var result = arg.Data as OperationResult;
                    var player = result.AppendData as PlayerBase;
                    // On success every sub player is drawn with "Success"; on failure every one
                    // with "Failed". A sub player never shows an outcome different from its
                    // parent.
                    if (result.Status)
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = true;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Success"));
                        foreach (var subID in player.SubIDList)
                        {
                            var subPlayer = CommonUtil.GetPlayerByID(Scr.Players, subID);
                            if (subPlayer != null)
                            {
                                subPlayer.ProgressPercent = 100;
                                subPlayer.CommandStatus = true;
                                CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Success"));
                            }
                        }
                    }
                    else
                    {
                        player.ProgressPercent = 100;
                        player.CommandStatus = false;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Failed"));
                        foreach (var subID in player.SubIDList)
                        {
                            var subPlayer = CommonUtil.GetPlayerByID(Scr.Players, subID);
                            if (subPlayer != null)
                            {
                                subPlayer.ProgressPercent = 100;
                                subPlayer.CommandStatus = false;
                                CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(Name, "Failed"));
                            }
                        }
                    }
                    // In SingleLight mode completions are not counted, so busy is not cleared from
                    // here.
                    if (cmdArg.LightOperation == LightOperation.SingleLight)
                    {
                        return;
                    }
                    curPlayerIndex++;
                    // Example: with 4 players the fourth completion (counter 4 ≥ 4) restores busy
                    // and zoom and notifies listeners.
                    if (curPlayerIndex >= usedPlayerCount)
                    {
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        if (LightSetFinishDelegate != null)
                        {
                            // Listeners are called twice with the same list, first with
                            // VisitEntrance and then with RestorePlayer.
                            LightSetFinishDelegate(CommandType.VisitEntrance, players);
                            LightSetFinishDelegate(CommandType.RestorePlayer, players);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     设置亮度
        /// </summary>
        /// <param name="players">待设置的播放器</param>
        /// <param name="rgb">亮度RGB值</param>
        private void SetLight1(IList<PlayerBase> players, RGB rgb, CommandArg cmdArg)
        {
            // Same busy handling as SetLight when the list has players.
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            else
            {
                // Nothing goes out to no player: the run is over at once.
                LightSetFinishDelegate(CommandType.VisitEntrance, players);
                // These finish calls happen before ResetStatusControl runs and before
                // SetLightCommand is still called with the empty list below.
                LightSetFinishDelegate(CommandType.RestorePlayer, players);
            }
            // The command is sent on both paths, whether or not the list is empty.
            ResetStatusControl();
            var curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            var usedPlayerCount = players.Count;
            // The progress callback only takes the lock and does nothing else. This variant draws
            // no percentage or status for any player.
            pCommand.SetLightCommand(arg =>
            {
                lock (this)
                {
                }
            }, onComplete, rgb, cmdArg);

            // Completion only counts finished players; it ignores result.Status and draws no
            // success or failure label.
            void onComplete(ThreadEventArgs arg)
            {
                lock (this)
                {
                    // As in the other variants, SingleLight mode returns before the counter moves,
                    // so the finish calls below are not made for it.
                    if (cmdArg.LightOperation == LightOperation.SingleLight)
                    {
                        return;
                    }
                    curPlayerIndex++;
                    // When the last of usedPlayerCount completions arrives, busy and zoom are
                    // restored and listeners get VisitEntrance followed by RestorePlayer, the same
                    // pair and order as SetLight.
                    if (curPlayerIndex >= usedPlayerCount)
                    {
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        if (LightSetFinishDelegate != null)
                        {
                            LightSetFinishDelegate(CommandType.VisitEntrance, players);
                            LightSetFinishDelegate(CommandType.RestorePlayer, players);
                        }
                    }
                }
            }
        }
    }
}
