/*
 * Serves as the base user control for player function panels, holding shared state (language,
 * install path, player list, unit type) and delegate hooks that the host form fills in. Output
 * status, unit address and duty-cycle limits are read through those hooks, with fixed fallbacks
 * when a hook is unset. Transfer progress flows from ProgressCallBack, which is assigned to func
 * on Load, through SetPrograss and SetProgress to the host's progressHandler. Busy state reaches
 * the host through IsBusy and functionIsBusyHandler. Subclasses must create pCommand themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LanguageLib;
using PluginLib;

namespace FullScrOper_54_V3.PlayerFunctionControl {
    /// <summary>
    /// 功能控件基类
    /// 几乎每个功能控件都会用到的一些字段、方法、语言设置、播放端列表接收处理、协议命令下发接口、数据传输进度、输出端口状态获取等
    /// </summary>
    public class ControlBase : UserControl {
        private IContainer components = null;
        public string lang = MultiLanguage.ReadDefaultLanguage();                               // 语言
        #region MyRegion
        public IPlayerCommand pCommand = null;          // 此接口对象不在基类初始化，在子类中实例化
        public TVComm.ProgressCallBack callback = null;
        public int route = 0;
        /// <summary>
        /// Its module counts and pixel sizes drive GetUnitWidth and GetUnitHeight.
        /// </summary>
        public UnitTypeV2 UnitType = new UnitTypeV2();
        private string path;
        private IList<PlayerBase> players;
        public PlayerCommandForm.OutputStatusHandler outputUseStateHandler = null;
        public PlayerCommandForm.UnitAddrHandler unitAddrHandler = null;
        public PlayerCommandForm.CTMaxHandler ctMaxHandler = null;
        public PlayerCommandForm.CTMinHandler ctMinHandler = null;
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ControlBase";
            this.Size = new System.Drawing.Size(496, 457);
            this.Load += new System.EventHandler(this.ControlBase_Load);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Read on Load as the folder that holds the Language subfolder, so it should be set before
        /// the control loads.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public IList<PlayerBase> Players
        {
            get { return players; }
            set { players = value; }
        }
       
        public OutputUsedStatus OutputStatus
        {
            // Falls back to Both when the host has not supplied a handler.
            get
            {
                if (outputUseStateHandler != null)
                {
                    return outputUseStateHandler();
                }
                return OutputUsedStatus.Both;
            }
        }

        public ushort GetUnitAddr()
        {
            // Stays 0 when no handler is set, so the method then returns 0.
            int addr = 0;
            if (unitAddrHandler != null)
            {
                Point maxMinPoint = unitAddrHandler();
                // Packs X into the high byte and Y into the low byte, for example X=2 and Y=5 give
                // 0x0205, which is 517; the ushort cast keeps only the low 16 bits.
                addr = (maxMinPoint.X << 8) | maxMinPoint.Y;
            }
            return (ushort)addr;
        }

        /// <summary>
        /// 获取当前占空比的最大值
        /// </summary>
        public int CTMax
        {
            get
            {
                // Without a handler the fixed maximum 9300 is returned.
                if (ctMaxHandler != null)
                    return ctMaxHandler();
                else
                    return 9300;
             }
        }

        /// <summary>
        /// 获取当前占空比的最小值
        /// </summary>
        public int CTMin
        {
            get
            {
                // Without a handler the fixed minimum 3200 is returned.
                if (ctMinHandler != null)
                    return ctMinHandler();
                else
                    return 3200;
            }
        }
        #endregion
        /// <summary>
        /// 当输出端口发生变化时执行
        /// 参数为当前输出端口的信息：如果是单网口，则为第几网口；如果是双网口，则为双网口
        /// 以便对界面显示元素进行调整
        /// </summary>
        /// <param name="outputStatus"></param>
        public virtual void OutputStatusChanged(OutputUsedStatus outputStatus)
        {
                    
        }

        #region 给子类提供的方法
        /// <summary>
        /// 1:获取模组宽度--（包括模组数量以及模组像素宽度）
        /// </summary>
        /// <returns></returns>
        public int GetUnitWidth()
        {
            // For example, 4 modules of 32 pixels give a width of 128.
            return UnitType.ModuleWidth * UnitType.ModulePixelWidth;
        }

        /// <summary>
        /// 2:获取模组高度--（包括模组数量以及模组像素高度）
        /// </summary>
        /// <returns></returns>
        public int GetUnitHeight()
        {
            return UnitType.ModuleHeight * UnitType.ModulePixelHeight;
        }

        /// <summary>
        /// 3:函数作用：进度条回调函数；传到 dll里。接口函数
        /// </summary>
        /// <param name="devNumber">  设备号(第几个播放端)</param>
        /// <param name="nPercent">   进度条的值</param>
        /// <param name="szTxt">    进度条提示信息</param>
        public void ProgressCallBack(int devNumber, int nPercent, string szTxt)
        {
            // Any exception from the lookup or the report is caught and written to the console, so
            // it does not propagate back to the caller of the callback.
            try
            {
                PlayerBase player = null;
                player = CommonUtil.GetPlayerByDevNumber(Players, devNumber);
                // Always reports as a success, using the localized commandSending text and the
                // percent passed in.
                SetPrograss(player, MultiLanguage.GetNames(Name, "commandSending"), nPercent, true);
            }
            catch
            {
                Console.WriteLine("回调方法:ProgressCallBack失败");
            }
        }
        #endregion

        #region 提交任务的标识符，保证同一时间内只有一个功能项在执行:不能使用静态属性
        /// <summary>
        /// Writing this field directly skips the host notification that the IsBusy setter sends.
        /// </summary>
        internal bool busy = false;
        internal bool IsBusy
        {
            get { return busy; }
            set
            {
                busy = value;
                if (functionIsBusyHandler != null)
                {
                    functionIsBusyHandler(busy);
                }
            }
        }

        /// <summary>
        /// Shows a modal information box whose text and caption come from keys looked up under this
        /// control's Name.
        /// </summary>
        internal void ShowBusyMsgBox()
        {
            MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "preCommandRun"),
                              MultiLanguage.GetNames(Name, "tips"),
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        public ProgressBarHandler progressHandler = null;
        public FunctionIsBusyHandler functionIsBusyHandler = null;

        #region 功能项操作顺序
        /// <summary>
        /// Players must be set before this is called, because it is iterated without a null check.
        /// </summary>
        internal void ResetStatusControl()
        {
            foreach (PlayerBase p in Players)
            {
                // A null percent is passed together with the waitCommand text for each player.
                SetProgress(p, MultiLanguage.GetNames(Name, "waitCommand"), null, true);
            }
        }

        internal void SetPrograss(PlayerBase p, string text, int? percent, bool isSuccess = true)
        {
            // Forwards unchanged to SetProgress.
            SetProgress(p, text, percent, isSuccess);
        }
        #endregion

        

        #region Control基类事件
        /// <summary>
        /// Stays null until ControlBase_Load assigns ProgressCallBack to it.
        /// </summary>
        public TVComm.ProgressCallBackByDevice func = null;

        #endregion

        public ControlBase()
        {
            InitializeComponent();
        }

        #region  设置进度条

        /// <summary>
        ///  设置进度条的值
        /// </summary>
        /// <param name="player"></param>
        /// <param name="text"></param>
        /// <param name="percent"></param>
        /// <param name="isSuccess"></param>
        public void SetProgress(PlayerBase player, string text, int? percent, bool isSuccess)
        {
            // Does nothing when the host has not set a handler.
            if (progressHandler != null)
            {
                progressHandler(player, text, percent, isSuccess);
            }
        }
        #endregion        

        #region  设置功能项按钮是否显示，用于避免操作冲突
        /// <summary>
        /// 设置主界面的功能模块
        /// </summary>
        /// <param name="isBusy"></param>
        public void SetFunctionIsBusy(bool isBusy)
        {   
            // Unlike the IsBusy setter, this does not check for null, so functionIsBusyHandler
            // must be set before it is called.
            functionIsBusyHandler(isBusy);  
        }
        #endregion


        #region 业务函数实现
      
        private void ControlBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads localized texts for this control from Path\Language; any failure is
                // ignored and loading continues.
                MultiLanguage.GetNames(this, lang, Path + @"\Language");
            }
            catch { }
            BackColor = Color.FromArgb(194, 204, 220);
            // Assigned here rather than in the constructor, so it is available only after the
            // control has loaded.
            func = ProgressCallBack;            
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on explicit disposal, then lets
            // the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }			
    }
}
