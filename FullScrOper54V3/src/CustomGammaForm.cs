/*
 * Turns a gamma curve drawn in a curve control into 1024-entry tables and sends them to the
 * screen's players. Each curve edit or channel switch re-samples the control's points through a
 * spline. GetPoints then builds the device-scale tables in the Points_ arrays, with inputs 0–1023
 * and outputs 0–65535. The Set button packs those arrays into 2048-byte, high-byte-first tables
 * and hands them to SetGammaEx, which keeps the form busy until every used player has reported
 * back. Combo index 0 edits one shared curve that is sent to all three channels; any other index
 * edits separate red, green and blue curves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    public partial class CustomGammaForm : Form
    {
        #region 变量
        /// <summary>
        /// Read once when the form is created; Load passes it, together with PluginPath, to load
        /// this form's texts.
        /// </summary>
        private string lang = LanguageLib.MultiLanguage.ReadDefaultLanguage();
        /// <summary>
        /// 控制集
        /// </summary>
        private IPlayerCommand pCommand = null;
        /// <summary>
        /// Load appends "\Language" to this folder, so an empty value yields a path starting with a
        /// backslash.
        /// </summary>
        public string PluginPath = "";
        ScreenBase screen = null;
        object arg = null;
        //各个点集合(插值后)
        System.Drawing.Point[] splinePt_All = new Point[256];
        System.Drawing.Point[] splinePt_Red = new Point[256];
        System.Drawing.Point[] splinePt_Green = new Point[256];
        System.Drawing.Point[] splinePt_Blue = new Point[256];
        //需传过去的点数据
        System.Drawing.Point[] Points_All = new Point[1024];
        /// <summary>
        /// Like Points_All, these are overwritten by GetPoints; GetGammaData turns each 1024-entry
        /// array into exactly 2048 bytes, so the two sizes must stay paired.
        /// </summary>
        System.Drawing.Point[] Points_Red = new Point[1024];
        System.Drawing.Point[] Points_Green = new Point[1024];
        System.Drawing.Point[] Points_Blue = new Point[1024];

        System.Drawing.Point[] iRedPoints = new Point[1024];
        System.Drawing.Point[] iGreenPoints = new Point[1024];
        System.Drawing.Point[] iBluePoints = new Point[1024];

        //命令返回消息处理
        TVComm.ProgressCallBackByDevice callback;
        //命令完成事件用于更新UI
        ThreadProgaressCompleteHandler commandComplete;
        /// <summary>
        /// SetGammaEx sets this when at least one player is used, and the callback that reaches 100
        /// percent clears it; while it is true, btnSet_Click refuses to send.
        /// </summary>
        private bool busy = false;
        #endregion

        #region 构造(2)
        /// <summary>
        /// Leaves pCommand, screen and commandComplete null; SetGammaEx reads them, so sending
        /// needs the other constructor.
        /// </summary>
        public CustomGammaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// commandComplete is invoked from SetGammaEx once per finished player, with localized
        /// progress text attached.
        /// </summary>
        public CustomGammaForm(IPlayerCommand pCommand, ScreenBase screen, TVComm.ProgressCallBackByDevice callback, ThreadProgaressCompleteHandler commandComplete, object arg)
        {
            InitializeComponent();
            this.pCommand = pCommand;
            this.screen = screen;
            this.arg = arg;
            this.callback = callback;
            this.commandComplete = commandComplete;
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放本窗体使用的任何资源
        /// </summary>
        /// <param name="disposing">True 则释放托管资源，否则False</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 多语言
        /// <summary>
        /// 个性化换语言
        /// </summary>
        private void ChangeLanguage()
        {
            labelX1.Text = LanguageLib.MultiLanguage.GetNames(Name, "labelX1");
            btnSet.Text = LanguageLib.MultiLanguage.GetNames(Name, "btnSet");
        }
        #endregion

        #region 载入事件
        /// <summary>
        /// The language files must be loaded before ChangeLanguage reads names from them.
        /// </summary>
        private void CustomGammaForm_Load(object sender, EventArgs e)
        {
            //多语言
            LanguageLib.MultiLanguage.GetNames(this, lang, PluginPath + @"\Language");
            ChangeLanguage();
            InterfaceDataBind();
            curveGamma.BolType = true;
        }
        #endregion
        /// <summary>
        /// Rebuilds the device tables from the control's points: Points_All for index 0, otherwise
        /// all three channel arrays, whichever channel is shown. Each point is scaled from 0–255 by
        /// shifting X left 2 and Y left 8, so (128, 64) becomes (512, 16384). The spline is then
        /// fitted between the fixed ends (0, 65535) and (1023, 0).
        /// </summary>
        private void GetPoints()
        {

            Curve.Spline myspline = new Curve.Spline();
            myspline.Precision = 1.0;
            // Index 0 is the "RGB" entry bound in InterfaceDataBind.
            if (comboBoxColor.SelectedIndex == 0)
            {
                List<Point> pToSplinePoint = new List<Point>();
                pToSplinePoint.Add(new Point(0, 65535));
                // With a control list of 4 points, only indices 1 and 2 are scaled; indices 0 and
                // 3 give way to the fixed ends added before and after the loop.
                for (int i = 1; i < curveGamma.AllPoints.Count - 1; i++)
                {
                    pToSplinePoint.Add(new Point(curveGamma.AllPoints[i].X << 2, curveGamma.AllPoints[i].Y << 8));
                }
                pToSplinePoint.Add(new Point(1023, 0));

                myspline.ListDataPoint = pToSplinePoint;
                // The spline's output must fit in the 1024 slots, filled from index 0.
                myspline.SplinePoint.CopyTo(Points_All, 0);
                // Clamping keeps every entry within 0–1023 by 0–65535 whatever the spline returns.
                // Y is then flipped, so a fitted 16384 is stored as 49151, and the fixed start (0,
                // 65535) ends as 0.
                for (int i = 0; i < Points_All.Length; i++)
                {
                    if (Points_All[i].X > 1023)
                        Points_All[i].X = 1023;
                    if (Points_All[i].X < 0)
                        Points_All[i].X = 0;
                    if (Points_All[i].Y > 65535)
                        Points_All[i].Y = 65535;
                    if (Points_All[i].Y < 0)
                        Points_All[i].Y = 0;
                    Points_All[i].Y = 65535 - Points_All[i].Y;
                }

            }
            else
            {
                List<Point> pToSplinePointR = new List<Point>();
                List<Point> pToSplinePointG = new List<Point>();
                List<Point> pToSplinePointB = new List<Point>();
                pToSplinePointR.Add(new Point(0, 65535));
                // As with the shared curve, the control's own end points are skipped because the
                // fixed ends replace them.
                for (int i = 1; i < curveGamma.RedPoints.Count - 1; i++)
                {
                    pToSplinePointR.Add(new Point(curveGamma.RedPoints[i].X << 2, curveGamma.RedPoints[i].Y << 8));
                }
                pToSplinePointR.Add(new Point(1023, 0));

                myspline.ListDataPoint = pToSplinePointR;
                myspline.SplinePoint.CopyTo(Points_Red, 0);
                for (int i = 0; i < Points_Red.Length; i++)
                {
                    if (Points_Red[i].X > 1023)
                        Points_Red[i].X = 1023;
                    if (Points_Red[i].X < 0)
                        Points_Red[i].X = 0;
                    if (Points_Red[i].Y > 65535)
                        Points_Red[i].Y = 65535;
                    if (Points_Red[i].Y < 0)
                        Points_Red[i].Y = 0;
                    Points_Red[i].Y = 65535 - Points_Red[i].Y;
                }

                pToSplinePointG.Add(new Point(0, 65535));
                for (int i = 1; i < curveGamma.GreenPoints.Count - 1; i++)
                {
                    pToSplinePointG.Add(new Point(curveGamma.GreenPoints[i].X << 2, curveGamma.GreenPoints[i].Y << 8));
                }
                pToSplinePointG.Add(new Point(1023, 0));
                // The same spline object is reused; assigning ListDataPoint before reading
                // SplinePoint gives each channel its own result.
                myspline.ListDataPoint = pToSplinePointG;
                myspline.SplinePoint.CopyTo(Points_Green, 0);
                for (int i = 0; i < Points_Green.Length; i++)
                {
                    if (Points_Green[i].X > 1023)
                        Points_Green[i].X = 1023;
                    if (Points_Green[i].X < 0)
                        Points_Green[i].X = 0;
                    if (Points_Green[i].Y > 65535)
                        Points_Green[i].Y = 65535;
                    if (Points_Green[i].Y < 0)
                        Points_Green[i].Y = 0;
                    Points_Green[i].Y = 65535 - Points_Green[i].Y;
                }

                pToSplinePointB.Add(new Point(0, 65535));
                for (int i = 1; i < curveGamma.BluePoints.Count - 1; i++)
                {
                    pToSplinePointB.Add(new Point(curveGamma.BluePoints[i].X << 2, curveGamma.BluePoints[i].Y << 8));
                }
                pToSplinePointB.Add(new Point(1023, 0));
                myspline.ListDataPoint = pToSplinePointB;
                myspline.SplinePoint.CopyTo(Points_Blue, 0);
                for (int i = 0; i < Points_Blue.Length; i++)
                {
                    if (Points_Blue[i].X > 1023)
                        Points_Blue[i].X = 1023;
                    if (Points_Blue[i].X < 0)
                        Points_Blue[i].X = 0;
                    if (Points_Blue[i].Y > 65535)
                        Points_Blue[i].Y = 65535;
                    if (Points_Blue[i].Y < 0)
                        Points_Blue[i].Y = 0;
                    Points_Blue[i].Y = 65535 - Points_Blue[i].Y;
                }
            }
        }

        /// <summary>
        /// Writes each entry's Y as two bytes, high byte first, at offsets 2i and 2i+1, so Y =
        /// 49151 (0xBFFF) gives 0xBF, 0xFF. X is not written; only the order of entries carries it.
        /// The 2048-byte buffer holds exactly the 1024 entries of a Points_ array.
        /// </summary>
        private byte[] GetGammaData(Point[] colorData)
        {
            byte[] data = new byte[2048];
            for (int i = 0; i < colorData.Length; i++)
            {
                data[i * 2] = (byte)((colorData[i].Y & 0xff00) >> 8);
                data[i * 2 + 1] = (byte)(colorData[i].Y & 0x00ff);
            }

            return data;
        }
        #region 工作状态
        private bool IsBusy
        {
            get
            {
                return busy;
            }
            set
            {
                busy = value;
            }
        }
        /// <summary>
        /// Shown when Set is pressed while an earlier send is still counting completions.
        /// </summary>
        private void ShowBusyMsgBox()
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(Name, "preCommandRun"), LanguageLib.MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
        #endregion

        #region SetGammaEx
        /// <summary>
        /// 设置GAMMA控制器数据
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="data"></param>
        /// <param name="cmdArg"></param>
        private void SetGammaEx(ColorRGB rgb, byte[] data, CommandArg cmdArg)
        {
            // Busy is raised only when the screen has used players; with none, IsBusy keeps its
            // current value.
            if (screen.GetUsedPlayer().Count > 0)
            {
                IsBusy = true;
            }

            // Captured by the completion delegate and incremented once per callback; it is the
            // numerator of the progress percent.
            int curPlayerIndex = 0;

            pCommand.Players = screen.Players;
            pCommand.SetGammaCommandEx
                (
                   new ThreadProgressChangedHandler(delegate(ThreadEventArgs arg) { }),
                   delegate(ThreadEventArgs arg)
                   {
                       // The lock serializes callbacks, so each increment of curPlayerIndex and
                       // the percent built from it use one consistent count.
                       lock (this)
                       {
                           // If anything in this block throws, the catch drops it and
                           // commandComplete is not called for that player.
                           try
                           {
                               TVComm.Tools.OperationResult r = arg.Data as TVComm.Tools.OperationResult;
                               PlayerBase p = r.AppendData as PlayerBase;
                               curPlayerIndex++;

                               // Completions so far over the used-player count, truncated: with 3
                               // players it runs 33, 66, 100, and only the last reaches 100 and
                               // clears busy.
                               int percent = (int)((float)curPlayerIndex / (float)screen.GetUsedPlayer().Count * 100);
                               if (percent == 100)
                               {
                                   IsBusy = false;
                               }
                               //在命令完成事件中进行UI的更新 
                               //发送板卡GAMMA曲线..
                               r.AppendData4 = new string[]{
                               LanguageLib.MultiLanguage.GetNames(this.Name,"sendGamma"),
                               percent.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)

                               };
                               // The result now carries the label and percent in AppendData4, and
                               // goes back in arg so commandComplete can update the UI.
                               arg.Data = r;
                               commandComplete(arg);
                           }
                           catch
                           {
                           }
                       }
                   },
                rgb,
                data,
                cmdArg
                );
        }

        /// <summary>
        /// Sends separate red, green and blue tables in one command. Unlike the ColorRGB overload,
        /// it also sets AllPlayers and returns the progress text in arg.Data1 instead of inside the
        /// result.
        /// </summary>
        private void SetGammaEx(byte[] r, byte[] g, byte[] b, CommandArg cmdArg)
        {
            if (screen.GetUsedPlayer().Count > 0)
            {
                IsBusy = true;
            }

            int curPlayerIndex = 0;

            pCommand.Players = screen.Players;
            pCommand.AllPlayers = screen.Players;
            pCommand.SetGammaCommandEx
            (
               new ThreadProgressChangedHandler(delegate(ThreadEventArgs arg) { }),
               delegate(ThreadEventArgs arg)
               {
                   lock (this)
                   {
                       try
                       {
                           TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                           curPlayerIndex++;

                           int percent = (int)((float)curPlayerIndex / (float)screen.GetUsedPlayer().Count * 100);
                           if (percent == 100)
                           {
                               IsBusy = false;
                           }

                           //在命令完成事件中进行UI的更新  发送板卡GAMMA曲线..
                           arg.Data = result;
                           arg.Data1 = new string[] {
                               LanguageLib.MultiLanguage.GetNames(this.Name,"sendGamma"),
                               percent.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)
                  };

                           commandComplete(arg);

                       }
                       catch
                       {
                       }
                   }
               },
            r, g, b,
            cmdArg
            );
        }
        #endregion
        #region 数据绑定
        //数据绑定
        private void InterfaceDataBind()
        {
            // Item order fixes what SelectedIndex means elsewhere: 0 is the shared curve and 1–3
            // the separate channels. The Value strings are what curveGamma.StrColor receives.
            IList<PluginLib.ComboxList> list = new List<PluginLib.ComboxList>();         //通道

            list.Add(new PluginLib.ComboxList() { Text = "RGB", Value = "All Channels" });
            list.Add(new PluginLib.ComboxList() { Text = "R", Value = "Red" });
            list.Add(new PluginLib.ComboxList() { Text = "G", Value = "Green" });
            list.Add(new PluginLib.ComboxList() { Text = "B", Value = "Blue" });


            comboBoxColor.DisplayMember = "Text";
            comboBoxColor.ValueMember = "Value";
            comboBoxColor.DataSource = list;       //通道
        }
        #endregion

        /// <summary>
        /// Re-samples the edited curve at control scale into the splinePt_ arrays and forces the
        /// last entry to (255, 0), then rebuilds the device tables through GetPoints. As in
        /// GetPoints, index 0 handles only the shared curve, and any other index handles all three
        /// channels.
        /// </summary>
        private void curveGamma_GammaValueChanged(object sender, EventArgs e)
        {
            Curve.Spline myspline = new Curve.Spline();
            myspline.Precision = 1.0;
            if (comboBoxColor.SelectedIndex == 0)
            {
                myspline.ListDataPoint = curveGamma.AllPoints;
                myspline.SplinePoint.CopyTo(splinePt_All, 0);
                splinePt_All[255] = new Point(255, 0);


            }
            else
            {
                myspline.ListDataPoint = curveGamma.RedPoints;
                myspline.SplinePoint.CopyTo(splinePt_Red, 0);
                splinePt_Red[255] = new Point(255, 0);

                myspline.ListDataPoint = curveGamma.GreenPoints;
                myspline.SplinePoint.CopyTo(splinePt_Green, 0);
                splinePt_Green[255] = new Point(255, 0);

                myspline.ListDataPoint = curveGamma.BluePoints;
                myspline.SplinePoint.CopyTo(splinePt_Blue, 0);
                splinePt_Blue[255] = new Point(255, 0);


            }

            GetPoints();
        }

        /// <summary>
        /// Passes the selected Value string to the control, then rebuilds the tables so the Points_
        /// arrays match the new mode before Set is pressed.
        /// </summary>
        private void comboBoxColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            curveGamma.StrColor = comboBoxColor.SelectedValue.ToString();

            GetPoints();
        }

        /// <summary>
        /// Sends whatever the last GetPoints left in the Points_ arrays; nothing is recomputed
        /// here. In RGB mode, the same 2048-byte table goes to all three channels.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            CommandArg cmdArg = new CommandArg() { ModuleAddr = 0 };
            if (comboBoxColor.SelectedIndex == 0)
            {
                byte[] allData = GetGammaData(Points_All);
                SetGammaEx(allData, allData, allData, cmdArg);
            }
            else
            {
                byte[] rData = GetGammaData(Points_Red);
                byte[] gData = GetGammaData(Points_Green);
                byte[] bData = GetGammaData(Points_Blue);
                SetGammaEx(rData, gData, bData, cmdArg);
            }
        }
    }

}
