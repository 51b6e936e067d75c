/*
 * Keeps the state of a full-screen debugging form and three routines that act on it. The state
 * covers layout sizes that come in base and scaled pairs, bitmaps and fonts used to draw the
 * monitor view, selection and mouse-tracking state, command and progress delegates, and busy,
 * loading and closing flags. ReDrawMonitor works out each scaled size from its base value and one
 * of two zoom sliders, then relocates and rebuilds the player monitor grid and redraws the edges
 * of the selected units. ChangeLanguage sets every translatable control caption through
 * LanguageLib.MultiLanguage, using this form's Name as the lookup section. ShowUserFunction sets
 * which command and engineer-only controls are visible.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FullScrOper_54_V3.Util;

/// <summary>
/// 整屏调试
/// </summary>
namespace FullScrOper_54_V3
{
    /// <summary>
    /// 整屏调试
    /// </summary>
    public partial class Form1 : PluginLib.BaseFormV2
    {
        /// <summary>
        /// 语言
        /// </summary>
        private string lang = LanguageLib.MultiLanguage.ReadDefaultLanguage();
        /// <summary>
        /// 初始化参数
        /// </summary>
        private string xmlPath = "";
        /// <summary>
        /// 整屏上次打开状态
        /// </summary>
        private Boolean ScrOpenStatus = true;

        /// <summary>
        /// 用于显示当前点击的组
        /// </summary>
        private int currentGroupColor = 0;
        /// <summary>
        /// 用于显示当前点击的组
        /// </summary>
        private System.Collections.Generic.IList<Color> groupColor = new List<Color>() { 
            Color.FromArgb(149, 184,  11),
            Color.FromArgb( 40, 152,  11),
            Color.FromArgb(177, 152,  11),
            Color.FromArgb(112, 152,  11),
            Color.FromArgb(246, 241, 154),
            Color.FromArgb(188, 241, 154),
            Color.FromArgb(107, 241, 154),
            Color.FromArgb(  0, 175, 156),
            Color.FromArgb(183, 175, 156)
        };

        /// <summary>
        /// 用于绿色框架将哪一块背景切了
        /// </summary>
        private System.Collections.Generic.IDictionary<int, System.Collections.Generic.IList<int>> maps = new Dictionary<int, IList<int>>();

        /// <summary>
        /// 接线是否可编辑
        /// </summary>
        private Boolean isEditWiring = false;

        /// <summary>
        /// 接主信号源的控制器
        /// </summary>
        private int mainID = -1;

        /// <summary>
        /// 处理单元的数据类
        /// </summary>
        private UnitBll _unitBll = null;

        /// <summary>
        /// 数据库名称
        /// </summary>
        private String _dbName = "";

        /// <summary>
        /// 一块单元对应的数据窗口
        /// </summary>
        private System.Collections.Generic.IDictionary<String, MonitorDataForm> monitorDataForms = new System.Collections.Generic.Dictionary<String, MonitorDataForm>();

        /// <summary>
        /// Grid容器的宽度
        /// </summary>
        private int _gridWidth = 180;
        /// <summary>
        /// Grid容器的高度
        /// </summary>
        private int GRID_HEIGHT = 60;

        /// <summary>
        /// Grid容器的基准宽度
        /// </summary>
        private int BASE_GRID_WIDTH = 180;
        /// <summary>
        /// Grid容器的基准高度
        /// </summary>
        private int BASE_GRID_HEIGHT = 60;

        /// <summary>
        /// 进度条容器的基准宽度
        /// </summary>
        private int PROGRESS_BASE_WIDTH = 180;
        /// <summary>
        /// 进度条容器的宽度
        /// </summary>
        private int PROGRESS_WIDTH = 130;
        /// <summary>
        /// 进度条容器的基准高度
        /// </summary>
        private int PROGRESS_BASE_HEIGHT = 20;
        /// <summary>
        /// 进度条容器的高度
        /// </summary>
        private int PROGRESS_HEIGHT = 20;
        /// <summary>
        /// 进度条容器左边的外边距
        /// </summary>
        private int PROGRESS_MARGIN = 1;

        /// <summary>
        /// 关闭按钮的基准宽度
        /// </summary>
        private int BASE_CLOSE_WIDTH = 20;
        /// <summary>
        /// 关闭按钮的基准高度
        /// </summary>
        private int BASE_CLOSE_HEIGHT = 20;
        /// <summary>
        /// 关闭按钮的宽度
        /// </summary>
        private int CLOSE_BUTTON_WIDTH = 20;
        /// <summary>
        /// 关闭按钮的高度
        /// </summary>
        private int CLOSE_BUTTON_HEIGHT = 20;
        /// <summary>
        /// 关闭按钮的上边距
        /// </summary>
        private int CLOSE_BUTTON_MARGIN_TOP = 1;
        /// <summary>
        /// 关闭按钮的右边距
        /// </summary>
        private int CLOSE_BUTTON_MARGIN_RIGHT = 1;

        /// <summary>
        /// 编辑按钮的基准宽度
        /// </summary>
        private int BASE_EDIT_WIDTH = 20;
        /// <summary>
        /// 编辑按钮的基准高度
        /// </summary>
        private int BASE_EDIT_HEIGHT = 20;
        /// <summary>
        /// 编辑按钮的宽度
        /// </summary>
        private int EDIT_BUTTON_WIDTH = 20;
        /// <summary>
        /// 编辑按钮的高度
        /// </summary>
        private int EDIT_BUTTON_HEIGHT = 20;
        /// <summary>
        /// 编辑按钮的上边距
        /// </summary>
        private int EDIT_BUTTON_MARGIN_TOP = 1;
        /// <summary>
        /// 编辑按钮的右边距
        /// </summary>
        private int EDIT_BUTTON_MARGIN_RIGHT = 0;

        /// <summary>
        /// 信号源点击区宽度的基准宽度
        /// </summary>
        private int BASE_SIGNAL_WIDTH = 20;
        /// <summary>
        /// 信号源点击去高度的基准高度
        /// </summary>
        private int BASE_SIGNAL_HEIGHT = 20;
        /// <summary>
        /// 信号源点击去宽度的宽度
        /// </summary>
        private int SIGNAL_BUTTON_WIDTH = 5;
        /// <summary>
        /// 信号源点击去高度的高度
        /// </summary>
        private int SIGNAL_BUTTON_HEIGHT = 20;
        /// <summary>
        /// 信号源点击区上边距
        /// </summary>
        private int SIGNAL_BUTTON_MARGIN_TOP = 1;
        /// <summary>
        /// 信号源点击区右边距
        /// </summary>
        private int SIGNAL_BUTTON_MARGIN_RIGHT = 0;

        /// <summary>
        /// 添加按钮的基准宽度
        /// </summary>
        private int BASE_ADD_WIDTH = 30;
        /// <summary>
        /// 添加按钮的基准高度
        /// </summary>
        private int BASE_ADD_HEIGHT = 30;
        /// <summary>
        /// 添加按钮的宽度
        /// </summary>
        private int ADD_BUTTON_WIDTH = 30;
        /// <summary>
        /// 添加按钮的高度
        /// </summary>
        private int ADD_BUTTON_HEIGHT = 30;

        /// <summary>
        /// 控制器的基准宽度
        /// </summary>
        private int UNIT_BASE_WIDTH = 380;
        /// <summary>
        /// 控制器的基准高度
        /// </summary>
        private int UNIT_BASE_HEIGHT = 160;
        /// <summary>
        /// 控制器的宽度
        /// </summary>
        private int UNIT_WIDTH = 380;
        /// <summary>
        /// 控制器的高度
        /// </summary>
        private int UNIT_HEIGHT = 160;

        /// <summary>
        /// 水平连线用到的图片的基准宽度
        /// </summary>
        private int BASE_H_CONNECT_WIDTH = 40;
        /// <summary>
        /// 水平连线用到的图片的基准高度
        /// </summary>
        private int BASE_H_CONNECT_HEIGHT = 20;
        /// <summary>
        /// 水平连线用到的图片的宽度
        /// </summary>
        private int H_CONNECT_WIDTH = 40;
        /// <summary>
        /// 水平连线用到的图片的高度
        /// </summary>
        private int H_CONNECT_HEIGHT = 20;
        
        /// <summary>
        /// IP地址的颜色
        /// </summary>
        private Color ipColor = Color.Black;
        /// <summary>
        /// IP地址的基准字体
        /// </summary>
        private int IP_FONT_BASE_SIZE = 3;
        /// <summary>
        /// IP地址的字体
        /// </summary>
        private Font IP_FONT = new Font("宋体", 3);

        /// <summary>
        /// LVDS端口的基准字体
        /// </summary>
        private int LVDS_FONT_BASE_SIZE = 3;

        /// <summary>
        /// 输出通道的字体
        /// </summary>
        private Font OUTPUT_FONT = new Font("宋体", 3);

        /// <summary>
        /// 批量设置校正文件的字体
        /// </summary>
        private Font CORRECT_FILE_FONT = new Font("宋体", 13);

        /// <summary>
        /// 控制器监视的基准字体
        /// </summary>
        private int MONITOR_FONT_BASE_SIZE = 13;
        /// <summary>
        /// 控制器监视的字体
        /// </summary>
        private Font UNIT_MONITOR_FONT = new Font("宋体", 13);

        /// <summary>
        /// 忙碌状态
        /// </summary>
        private Boolean busy = false;

        /// <summary>
        /// 控制卡组轮廓颜色
        /// </summary>
        private Color playerEdgeColor = Color.FromArgb(0, 0, 255);
        /// <summary>
        /// 选中控制卡组轮廓颜色
        /// </summary>
        private Color selectedPlayerEdgColor = Color.Yellow;

        /// <summary>
        /// 选中的Player组
        /// </summary>
        private IList<PlayerBase> selectedPlayer = new List<PlayerBase>();

        /// <summary>
        /// 选中的单元
        /// </summary>
        private IList<UnitData> selectedUnit = new List<UnitData>();

        /// <summary>
        /// 鼠标所在的Player
        /// </summary>
        private PlayerBase playerMouseOver = null;

        /// <summary>
        /// 是否进入播放器容器
        /// </summary>
        private Boolean _mouseInContainer = false;

        /// <summary>
        /// 鼠标悬停的播放器
        /// </summary>
        private PlayerBase _playerMouseOn = null;

        /// <summary>
        /// 屏信息
        /// </summary>
        private ScreenBase Scr = new ScreenBase();

        /// <summary>
        /// 主画面背景位图
        /// </summary>
        private Bitmap bmp = null;

        /// <summary>
        /// 关闭按钮位图
        /// </summary>
        private Bitmap bmpcClose = new Bitmap(FullScrOper_54_V3.Properties.Resources.close);
        /// <summary>
        /// 编辑按钮位图
        /// </summary>
        private Bitmap bmpEdit = new Bitmap(FullScrOper_54_V3.Properties.Resources.edidt);
        /// <summary>
        /// Ping按钮位图
        /// </summary>
        private Bitmap bmpPing = new Bitmap(FullScrOper_54_V3.Properties.Resources.irkick);
        /// <summary>
        /// 添加按钮位图
        /// </summary>
        private Bitmap bmpAdd = new Bitmap(FullScrOper_54_V3.Properties.Resources.add);
        /// <summary>
        /// 控制卡背景位图
        /// </summary>
        private Bitmap bmpPlayerBg = new Bitmap(FullScrOper_54_V3.Properties.Resources.playerBg);
        /// <summary>
        /// 进度条位图
        /// </summary>
        private Bitmap bmpNormalProgress = new Bitmap(FullScrOper_54_V3.Properties.Resources.NormalProgress);
        /// <summary>
        /// 异常进度图片
        /// </summary>
        private Bitmap bmpErrorProgress = new Bitmap(FullScrOper_54_V3.Properties.Resources.ErrorProgress);
        /// <summary>
        /// 水平连线位图
        /// </summary>
        private Bitmap bmpHConnect = new Bitmap(FullScrOper_54_V3.Properties.Resources.HConnect);
        /// <summary>
        /// 水平不连线位图
        /// </summary>
        private Bitmap bmpHDisConnect = new Bitmap(FullScrOper_54_V3.Properties.Resources.Hdisconnect);
        /// <summary>
        /// 选中卡
        /// </summary>
        private Bitmap bmpSelect = new Bitmap(FullScrOper_54_V3.Properties.Resources.sign_check_icon);

        /// <summary>
        /// 命令处理器
        /// </summary>
        private IPlayerCommand pCommand = null;

        /// <summary>
        /// 进度回调
        /// </summary>
        private TVComm.ProgressCallBackByDevice callback = null;

        /// <summary>
        /// 当前操作的Player
        /// </summary>
        private CurrentOperatePlayerHandler currentOperatePlayer = null;

        /// <summary>
        /// 当前监视周期执行的方法
        /// </summary>
        private TVComm.MonitorCallBackByDevice monitorCallBack = null;

        /// <summary>
        /// 执行命令完成事件
        /// </summary>
        private ThreadProgaressCompleteHandler CommandCompleteEvent = null;

        /// <summary>
        /// 执行命令进度变化事件
        /// </summary>
        private ThreadProgressChangedHandler CommandProgressChangedEvent = null;

        /// <summary>
        /// 单元界面初始化事件
        /// </summary>
        private UnitInterfaceInitialHandler UnitInterfaceInitialEvent = null;

        /// <summary>
        /// 当前正在操作的地址
        /// </summary>
        private IList<PlayerBase> _currentOperatePlayerAddr = new List<PlayerBase>();

        /// <summary>
        /// 当前执行命令的包数
        /// </summary>
        private int commandPacketCount = 0;

        /// <summary>
        /// 窗体是否已经加载完成
        /// </summary>
        private Boolean formLoadComplete = false;

        /// <summary>
        /// 是否正在关闭
        /// </summary>
        private Boolean isClosing = false;

        /// <summary>
        /// 鼠标是否正在按下
        /// </summary>
        private Boolean MouseIsDown = false;

        /// <summary>
        /// 鼠标按下产生的矩形
        /// </summary>
        private Rectangle MouseRect = Rectangle.Empty;


        /// <summary>
        /// The constructor only builds the designer controls. Every field initializer in this
        /// class, including reading the default language and loading each resource bitmap, runs
        /// before this body does.
        /// </summary>
        public Form1()
        {
            // Creates the designer controls. ReDrawMonitor, ChangeLanguage and ShowUserFunction
            // all use these controls (sliders, tabs, buttons), so none of them can run until this
            // call has returned.
            InitializeComponent();
        }

        /// <summary>
        /// 重绘监视画面,用于整体调整比例大小
        /// </summary>
        private void ReDrawMonitor()
        {
            // Scale factor is the slider's Value divided by its midpoint, where the midpoint is
            // (Maximum - Minimum) / 2 + Minimum in integer arithmetic, so an odd range truncates.
            // Only Value is cast to float, which makes the division itself fractional. Example:
            // Minimum 1, Maximum 200 gives a midpoint of 199 / 2 + 1 = 100; Value 100 gives factor
            // 1.0 and width 180, and Value 150 gives 1.5 and width 270. Any fractional pixel is
            // dropped by the int cast.
            _gridWidth = (int)(BASE_GRID_WIDTH * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            // The grid height uses the same sliderZoom factor as the width, so the grid cell keeps
            // the 180:60 ratio of its base values (apart from truncation). GRID_HEIGHT is
            // overwritten here even though its name reads like a constant.
            GRID_HEIGHT = (int)(BASE_GRID_HEIGHT * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));

            // The close, edit, signal and add buttons scale with sliderZoom, the same slider as
            // the grid, so they stay in proportion to the grid cells. Each one is recomputed from
            // its BASE_ value rather than from its current value, so repeated redraws never build
            // up rounding error.
            CLOSE_BUTTON_WIDTH = (int)(BASE_CLOSE_WIDTH * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            CLOSE_BUTTON_HEIGHT = (int)(BASE_CLOSE_HEIGHT * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            EDIT_BUTTON_WIDTH = (int)(BASE_EDIT_WIDTH * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            EDIT_BUTTON_HEIGHT = (int)(BASE_EDIT_HEIGHT * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            // The signal area starts out at width 5, but after the first redraw it comes from
            // BASE_SIGNAL_WIDTH. At factor 1.0 that makes it 20 pixels wide, not 5.
            SIGNAL_BUTTON_WIDTH = (int)(BASE_SIGNAL_WIDTH * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            SIGNAL_BUTTON_HEIGHT = (int)(BASE_SIGNAL_HEIGHT * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            // Add buttons use a larger base of 30 x 30. At factor 1.5 they become 45 x 45, while
            // the close and edit buttons become 30 x 30.
            ADD_BUTTON_WIDTH = (int)(BASE_ADD_WIDTH * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            ADD_BUTTON_HEIGHT = (int)(BASE_ADD_HEIGHT * ((float)(sliderZoom.Value) / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum)));
            // Unit (controller) tiles scale with sliderMonitorZoom instead of sliderZoom, so the
            // unit monitor view can be zoomed independently of the grid. The midpoint formula is
            // the same: a slider sitting at its midpoint reproduces the base 380 x 160.
            UNIT_WIDTH = (int)(UNIT_BASE_WIDTH * ((float)(sliderMonitorZoom.Value) / ((sliderMonitorZoom.Maximum - sliderMonitorZoom.Minimum) / 2 + sliderMonitorZoom.Minimum)));
            // Height follows the same monitor-zoom factor as UNIT_WIDTH. Example: factor 0.5 gives
            // 190 x 80.
            UNIT_HEIGHT = (int)(UNIT_BASE_HEIGHT * ((float)(sliderMonitorZoom.Value) / ((sliderMonitorZoom.Maximum - sliderMonitorZoom.Minimum) / 2 + sliderMonitorZoom.Minimum)));

            // The horizontal connection image is sized from the monitor-zoom factor, so it stays
            // in proportion to the unit tiles it connects rather than to the grid.
            H_CONNECT_WIDTH = (int)(BASE_H_CONNECT_WIDTH * ((float)(sliderMonitorZoom.Value) / ((sliderMonitorZoom.Maximum - sliderMonitorZoom.Minimum) / 2 + sliderMonitorZoom.Minimum)));
            // Height pairs with H_CONNECT_WIDTH. Example: base 40 x 20 at factor 1.5 becomes 60 x
            // 30.
            H_CONNECT_HEIGHT = (int)(BASE_H_CONNECT_HEIGHT * ((float)(sliderMonitorZoom.Value) / ((sliderMonitorZoom.Maximum - sliderMonitorZoom.Minimum) / 2 + sliderMonitorZoom.Minimum)));

            // The monitor font size is truncated to a whole point size from base 13 times the
            // monitor-zoom factor. Example: factor 0.8 gives 10.4, which becomes 10; factor 1.5
            // gives 19.5, which becomes 19.
            int fontSize = (int)(MONITOR_FONT_BASE_SIZE * ((float)(sliderMonitorZoom.Value) / ((sliderMonitorZoom.Maximum - sliderMonitorZoom.Minimum) / 2 + sliderMonitorZoom.Minimum)));
            // Floor of 12 points, so zooming out never shrinks monitor text below 12. A factor of
            // 0.8 therefore still draws at 12, and the font only grows once the factor passes 1.0
            // (13 points).
            if (fontSize < 12)
            {
                fontSize = 12;
            }
            // A new Font object replaces UNIT_MONITOR_FONT on every redraw. The grid building that
            // follows reads it, so it must be set before those calls.
            UNIT_MONITOR_FONT = new Font("宋体", fontSize);

            // All scaled sizes above have to be updated before this call. The container is
            // positioned first so that CreatePlayerMonitorGrid builds its cells inside the newly
            // placed container.
            LocationPlayerMonitorContainer(unitMonitorDraw, playerContainer);
            // Rebuilds the grid at the new sizes. Selected-unit edges are drawn only after this,
            // so they appear on top of the rebuilt grid and aren't painted over by it.
            CreatePlayerMonitorGrid(unitMonitorDraw, playerContainer);
            //重新绘制选中的边框
            CreateSelectedUnitEdge(unitMonitorDraw.CreateGraphics());
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        private void ChangeLanguage()
        {

            // Each caption is looked up by section this.Name and a resource key. The key often
            // differs from the control's own name (here "fullScreenParaSet" for tabFullScreen), so
            // the key string, not the control name, decides which text appears.
            tabFullScreen.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "fullScreenParaSet");//全屏参数设置
            labelX1.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX1");//升级级联目标屏文件到
            labelX2.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX2");//USB/SD
            btnAllApply.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnAllApply");
            tabColorAdjust.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabItem2");
            labelX7.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX7");
            // The backup-IP checkbox reads the key "ckSetIPContinue", which has no "Bak" in it.
            // Renaming the control does not change its key.
            ckSetBakIPContinue.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ckSetIPContinue");
            btnAtuoCreateIP.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnAtuoCreateIP");
            // The ribbon bars read generic designer-style keys such as "ribbonBar15" and
            // "ribbonBar10", so the key cannot be found by searching for the control's name.
            rbScreenInfoSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar15");
            rbIPAutoSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar10");
            tabUnitMonitor.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabItem4");
            sliderLight.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderLight");
            sliderColorTemp.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderColorTemp");
            btnLightSend.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnLightSend");
            // ribLightAdjust reads the key "ribbonBar2". The control actually named ribbonBar2
            // reads a different key, "downmbmcu", further down.
            ribLightAdjust.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar2");
            rbGammaAll.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "rbGammaAll");
            labelX4.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX4");
            labelX3.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX3");
            btnSimpleSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSimpleSet");
            // The Gamma ribbon reads the key "gammsSet", spelled as shown. It must match the
            // resource entry character for character.
            ribGamma.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "gammsSet");
            tabFunctionDebug.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabFunctionDebug");
            labelX5.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX5");
            labelX6.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX6");
            btnBlackChang.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnBlackChang");
            btnRowXiaoYin.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnRowXiaoYin");
            // The blank-setting ribbon reads the key "ShadowErase".
            ribBlank.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ShadowErase");
            tabAdvance.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabItem5");
            labelX9.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX9");
            labelX10.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX10");
            labelX11.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX11");
            sliderLightPercent.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderLightPercent");
            btnSendLight.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSendLight");
            // rbSourceLight reads "ribbonBar13". The control actually named ribbonBar13 reads
            // "ribbonBar13111" later, so the two captions come from different entries.
            rbSourceLight.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar13");
            labelX18.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX18");
            labelX19.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX19");
            rbCmdDelay.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar16");
            ckTemperature.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ckTemperature");
            // ckFirmwareVersion gets the "ckVoltage" text here, but a later line assigns it again
            // from "ckFirmwareVersion". The later assignment is the caption that remains when this
            // method returns.
            this.ckFirmwareVersion.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ckVoltage");
            labelX26.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX26");
            labelX27.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX27");
            labelX29.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX29");
            btnWarnSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnWarnSet");
            ribWarnSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar20");
            btnStartUnitMonitor.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnStartUnitMonitor");
            ribStartStop.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar14");
            tabSysSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabItem3");
            btnImport.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnImport");
            btnExport.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnExport");
            btnSave.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSave");
            ribDataFile.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar11");
            // Slider captions (zoom, monitor zoom, light) are set through Text like the other
            // controls.
            sliderMonitorZoom.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderMonitorZoom");
            btnStopCmd.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnStopCmd");
            sliderZoom.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderZoom");
            btnSave.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSave");
            btnSave.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSave");
            btnSave.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSave");
            btnSave.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSave");
            btnGammaFileSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnGammaFileSet");
            rbUnitMonitorItem.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "monitorset1");
            btnEditPlayer.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnEditPlayer");
            // btnPingPrimary uses the key "btnNetPingPrimary". btnNetTest, at the end of this
            // method, uses the same key, so both buttons always show the same text.
            btnPingPrimary.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnNetPingPrimary");
            btnPingSub.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnNetPingSub");
            btnRemovePlayer.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnRemovePlayer");
            btnCommandPrimary.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnCommandPrimary");
            // The secondary command button reads the key "btnCommandSub", not its own name
            // btnCommandSecond.
            btnCommandSecond.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnCommandSub");
            btnLocate.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnLocate");
            // The output switch has two captions, one for each state, and each comes from its own
            // key.
            switchOutputONOFF.OnText = LanguageLib.MultiLanguage.GetNames(this.Name, "switchOpen"); //开
            switchOutputONOFF.OffText = LanguageLib.MultiLanguage.GetNames(this.Name, "switchClose"); //关
            // labelX22 reads the key "primarySignal", a descriptive name unrelated to the label's
            // own name.
            labelX22.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "primarySignal");
            // labelX25 reads "labelX7", the same key as labelX7 earlier, and labelX24 below reads
            // "labelX8". Their captions therefore follow those entries, not entries named after
            // themselves.
            labelX25.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX7");
            labelX24.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX8");
            // The backup-IP generate button shares the key "btnAtuoCreateIP" with btnAtuoCreateIP,
            // so the two buttons always show the same text.
            btnCreateBackIP.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnAtuoCreateIP");
            ribAutoCreateBackIP.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribAutoCreateBackIP");
            ribProgDownload.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribProgDownload");
            btnVideoMode.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnVideoMode");
            ribVideoMode.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribVideoMode");
            ribTVFirmware.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribTVFirmware");

            ribTVFirmware.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribTVFirmware");
            // Captions for the signal-selection tab and its HDMI controls.
            tabSignalSelect.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabSignalSelect");
            btnHdmiSelect.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnHdmiSelect");
            rbHDMI.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "rbHDMI");
            
            // Captions for the single-channel RGB brightness controls: one slider per colour, plus
            // its set button and the apply-to-all checkbox.
            rbRGBSingle.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "rbRGBSingle");
            sliderLightSingleRed.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderLightSingleRed");
            sliderLightSingleGreen.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderLightSingleGreen");
            sliderLightSingleBlue.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "sliderLightSingleBlue");
            btnRGBSingleSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnRGBSingleSet");
            ckChageAll.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ckChageAll");
            
            btnfrontfpgadown.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnfrontfpgadown");
            // The caption assigned here overwrites the "ckVoltage" text set earlier, so this key
            // decides the checkbox's final text.
            ckFirmwareVersion.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ckFirmwareVersion");
            btnfrontfpgaTest.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnfrontfpgaTest");

            btnExportMonitorPic.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnExportMonitorPic");
            btnUnitLocate.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnUnitLocate");
            btnUnitCommand.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnUnitCommand");
            // ribbonBar1 reads the key "SendTime".
            ribbonBar1.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "SendTime");
            // labelX18 and labelX19 are assigned again with the same keys used earlier in this
            // method, so their final text is the same as before.
            this.labelX18.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX18");
            this.labelX19.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX19");
            this.ribbonBar3.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar3");
            // ribbonBar2 reads the key "downmbmcu", which pairs with btnDownMCU on the next line.
            // The key "ribbonBar2" goes to ribLightAdjust instead.
            ribbonBar2.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "downmbmcu");
            btnDownMCU.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnDownMCU");

            // Captions for the wiring tab and its merge, split, automatic and manual wiring
            // buttons.
            tabWiring.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "tabWiring");
            btnMerger.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMerger");
            btnSplit.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSplit");
            btnAutoWiring.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnAutoWiring");
            btnWiringManual.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnWiringManual");
            // These label keys carry an "_1" suffix, so the resource file must have entries named
            // with that suffix for the numbered-step labels.
            this.labelX12.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX12_1");//1.下游输出LVDS共索引
            this.labelX17.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX17_1");//2.上游输入LVDS共索引
            this.groupPanel1.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "groupPanel1");//条屏类型
            this.labelX13.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX13_1");//3.起始坐标
            this.labelX14.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "labelX14_1");//4.元件间距
            // Captions for the coordinate-calculation and finish-wiring buttons, then three ribbon
            // bars whose keys match their own names.
            btnAutoCaculatorCoordinate.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnAutoCaculatorCoordinate");
            btnFinishWiring.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnFinishWiring");
            ribbonBar8.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar8");
            ribbonBar7.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar7");
            ribbonBar6.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar6");
            btnSetIP.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSetIP");
            // Captions for the entrance and wiring items of the menu, including cancel entrance,
            // wiring variants, manual wiring, cancel wiring, coordinates and offset.
            btnEditEntrance.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnEditEntrance");
            btnmenuCancelEntrance.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnmenuCancelEntrance");
            btnMenuWiring1.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMenuWiring1");
            btnMenuWiring2.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMenuWiring2");
            btnMenuManualWiring.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMenuManualWiring");
            btnCancelWiring.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnCancelWiring");
            btnMenuCordinate.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMenuCordinate");
            btnMenuOffset.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnMenuOffset");
            // Captions for the correction on/off, FPGA section switch and correction download
            // buttons.
            btSetCorrectionOnOff.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btSetCorrectionOnOff");
            btnSwitchFpgaSection.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnSwitchFpgaSection");
            btnCorrectDown.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnCorrectDown");
            // ribbonBar13 reads the key "ribbonBar13111", and ribbonBar5 below reads
            // "ribbonBar51111". These keys are longer than the control names and must be matched
            // exactly.
            ribbonBar13.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar13111");
            btnReadCorrect.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnReadCorrect");
            ribbonBar5.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "ribbonBar51111");
            // btnNetTest reuses the "btnNetPingPrimary" key of btnPingPrimary, so the network test
            // button and the primary ping button always show the same caption.
            btnNetTest.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnNetPingPrimary");
        }

        /// <summary>
        /// Offers every user a unit's function panel (which picks its functions by level), and the
        /// engineer functions kept hidden otherwise (reading parameters, a unit's correction file,
        /// the monitor log) in engineer mode only.
        /// </summary>
        private void ShowUserFunction()
        {
            // The primary, secondary and unit command buttons are shown to every user. The chained
            // assignment sets all three to true without checking any mode.
            btnCommandPrimary.Visible = btnCommandSecond.Visible = btnUnitCommand.Visible = true;
            // GetIsEnginer is called once, and its result is assigned through the chain to all
            // three engineer-only controls. They are shown when it returns true and hidden when it
            // returns false, so they always share the same visibility.
            ribReadPara.Visible = btnDownCorrectionData.Visible = ribUnitMonitorLog.Visible = GetIsEnginer();
        }

    }
}
