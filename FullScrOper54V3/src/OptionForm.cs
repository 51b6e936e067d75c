/*
 * Lets the user edit the global minimum and maximum limits that are kept in Data/Global.xml under
 * the directory given by Path. On Load, the form translates its captions and fills fifteen min/max
 * control pairs from the custom limits in that file. Default refills the same controls from
 * GetDefaultValueLimit without saving anything. Apply builds a new ValueLimit from every pair,
 * writes it back, invokes CallBack and closes the form. Close discards any edits.
 */
using System;
using System.Windows.Forms;
using CustomizeExtention;
using System.IO;
using CommonLib;
using TVComm;
using LanguageLib;
using UnitInfo;
using PluginLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// 属性编辑入口窗口
    /// </summary>
    public partial class OptionForm : BaseFormV2
    {
        /// <summary>  
        /// 当前初始化语言类型  
        /// </summary>
        string lang = MultiLanguage.ReadDefaultLanguage();

        /// <summary>
        /// 构造函数
        /// </summary>
        public OptionForm()
        {
            // Only builds the controls; the private path field stays null on this path.
            InitializeComponent();
        }

        /// <param name="path"></param>
        public OptionForm(string path)
        {
            InitializeComponent();
            this.path = path;
        }

        /// <summary>
        /// Assigned only by the one-argument constructor. The handlers below build their file paths
        /// from Path instead.
        /// </summary>
        private string path;//当前应用程序目录

        private void groupPanel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 应用值上下线（**全局**）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Load, Default and Apply all build this same relative path, so the form reads and
            // writes a single file.
            string LimitPath = this.Path + "/Data/Global.xml";
            // A new object is filled from all fifteen control pairs instead of editing the loaded
            // one. Each saved range is therefore exactly what the form shows at this moment.
            ValueLimit limit = new ValueLimit();

            // The designer limits each integer box to 0–65535, so the values fit an int. For
            // example, rows 1 to 8 are stored as PlayerRow.Min 1 and Max 8.
            limit.PlayerRow.Min = (int)this.playerRowMin.Value;
            limit.PlayerRow.Max = (int)this.playerRowMax.Value;
            limit.PlayerColumn.Min = (int)this.playerColMin.Value;
            limit.PlayerColumn.Max = (int)this.playerColMax.Value;
            limit.MultiPackage.Min = (int)this.mulPackMin.Value;
            limit.MultiPackage.Max = (int)this.mulPackMax.Value;
            limit.SendWait.Min = (int)this.sendWaitMin.Value;
            limit.SendWait.Max = (int)this.sendWaitMax.Value;
            limit.Light.Min = (int)this.lightMin.Value;
            limit.Light.Max = (int)this.lightMax.Value;
            limit.CT.Min = (int)this.ctMin.Value;
            limit.CT.Max = (int)this.ctMax.Value;
            limit.Red.Min = (int)this.rMin.Value;
            limit.Red.Max = (int)this.rMax.Value;
            limit.Green.Min = (int)this.gMin.Value;
            limit.Green.Max = (int)this.gMax.Value;
            limit.Blue.Min = (int)this.bMin.Value;
            limit.Blue.Max = (int)this.bMax.Value;
            // Gamma uses a DoubleInput, so it needs no cast. The designer shows one decimal place
            // with a 0.1 step, so a value such as 2.4 passes through unchanged.
            limit.Gamma.Min = this.gammaMin.Value;
            limit.Gamma.Max = this.gammaMax.Value;
            limit.BlackScence.Min = (int)this.blackMin.Value;
            limit.BlackScence.Max = (int)this.blackMax.Value;
            limit.LineErase.Min = (int)this.linMin.Value;
            limit.LineErase.Max = (int)this.linMax.Value;

            // The alarm group's three ranges (early-warning temperature, warning temperature and
            // time step) go into the same object and file as the display ranges.
            limit.EarlyWarnTemperature.Min = (int)this.ewarnTMin.Value;
            limit.EarlyWarnTemperature.Max = (int)this.ewarnTMax.Value;
            limit.WarnTemperature.Min = (int)this.warnMin.Value;
            limit.WarnTemperature.Max = (int)this.warnMax.Value;
            limit.TimeStep.Min = (int)this.timeStepMin.Value;
            limit.TimeStep.Max = (int)this.timeStepMax.Value;


            // Runs before CallBack and Close, so the file has already been written when the base
            // form's callback fires.
            ValueLimtHelper.SetCustomValueLimit(LimitPath, limit);
            // The callback inherited from BaseFormV2 is invoked with a null argument, and only
            // after SetCustomValueLimit has returned.
            this.CallBack(null);
            // The form closes only after saving. Closing through btnClose skips both the save and
            // the callback.
            this.Close();

        }

        /// <summary>
        /// 加载编辑窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionForm_Load(object sender, EventArgs e)
        {
            // Loads the language pack for the language read once into lang, from the Language
            // folder under Path. This call comes before the keyed lookups below, which pass no
            // language of their own.
            MultiLanguage.GetNames(this, lang, Path + "\\Language"); //获取通用控件的语言包 

            // Each lookup key equals the control's name. The trailing comments give the Chinese
            // text the designer sets if the pack is not used.
            this.groupPlayer.Text = MultiLanguage.GetNames(this.Name, "groupPlayer"); //Player行列:
            this.labelX1.Text = MultiLanguage.GetNames(this.Name, "labelX1"); //行:
            this.labelX4.Text = MultiLanguage.GetNames(this.Name, "labelX4"); //列:
            this.groupPanel1.Text = MultiLanguage.GetNames(this.Name, "groupPanel1"); //命令等待时间
            this.labelX8.Text = MultiLanguage.GetNames(this.Name, "labelX8"); //多包命令
            this.labelX6.Text = MultiLanguage.GetNames(this.Name, "labelX6"); //发送等待
            this.groupPanel3.Text = MultiLanguage.GetNames(this.Name, "groupPanel3"); //亮度、色温
            this.labelX10.Text = MultiLanguage.GetNames(this.Name, "labelX10"); //色温
            this.labelX12.Text = MultiLanguage.GetNames(this.Name, "labelX12"); //亮度
            this.groupPanel4.Text = MultiLanguage.GetNames(this.Name, "groupPanel4"); //RGB单色
            this.labelX16.Text = MultiLanguage.GetNames(this.Name, "labelX16"); //红
            this.labelX14.Text = MultiLanguage.GetNames(this.Name, "labelX14"); //绿
            this.labelX18.Text = MultiLanguage.GetNames(this.Name, "labelX18"); //蓝
            this.groupPanel5.Text = MultiLanguage.GetNames(this.Name, "groupPanel5"); //黑场、行消隐时间
            this.labelX24.Text = MultiLanguage.GetNames(this.Name, "labelX24"); //黑场
            this.labelX20.Text = MultiLanguage.GetNames(this.Name, "labelX20"); //行消隐
            this.groupPanel6.Text = MultiLanguage.GetNames(this.Name, "groupPanel6"); //报警参数
            this.labelX25.Text = MultiLanguage.GetNames(this.Name, "labelX25"); //预警温度
            this.labelX29.Text = MultiLanguage.GetNames(this.Name, "labelX29"); //报警温度
            this.labelX28.Text = MultiLanguage.GetNames(this.Name, "labelX28"); //时间间隔
            this.btnDefault.Text = MultiLanguage.GetNames(this.Name, "btnDefault"); //默认值
            this.btnApply.Text = MultiLanguage.GetNames(this.Name, "btnApply"); //应用
            this.btnClose.Text = MultiLanguage.GetNames(this.Name, "btnClose"); //关闭

            // Reads the custom limits saved by Apply from the same file.
            string LimitPath = this.Path + "/Data/Global.xml";
            // The values from the file replace the designer's starting values, such as the 2
            // preset in most Max boxes.
            ValueLimit limit = ValueLimtHelper.GetCustomValueLimit(LimitPath);

            playerRowMin.Value = limit.PlayerRow.Min;
            playerRowMax.Value = limit.PlayerRow.Max;
            playerColMin.Value = limit.PlayerColumn.Min;
            playerColMax.Value = limit.PlayerColumn.Max;
            mulPackMin.Value = limit.MultiPackage.Min;
            mulPackMax.Value = limit.MultiPackage.Max;
            sendWaitMin.Value = limit.SendWait.Min;
            sendWaitMax.Value = limit.SendWait.Max;
            lightMin.Value = limit.Light.Min;
            lightMax.Value = limit.Light.Max;
            ctMin.Value = limit.CT.Min;
            ctMax.Value = limit.CT.Max;
            rMin.Value = limit.Red.Min;
            rMax.Value = limit.Red.Max;
            gMin.Value = limit.Green.Min;
            gMax.Value = limit.Green.Max;
            bMin.Value = limit.Blue.Min;
            bMax.Value = limit.Blue.Max;
            gammaMin.Value = limit.Gamma.Min;
            gammaMax.Value = limit.Gamma.Max;
            blackMin.Value = limit.BlackScence.Min;
            blackMax.Value = limit.BlackScence.Max;
            linMin.Value = limit.LineErase.Min;
            linMax.Value = limit.LineErase.Max;

            // The alarm ranges are loaded last, in the same order Apply saves them.
            ewarnTMin.Value = limit.EarlyWarnTemperature.Min;
            ewarnTMax.Value = limit.EarlyWarnTemperature.Max;
            warnMin.Value = limit.WarnTemperature.Min;
            warnMax.Value = limit.WarnTemperature.Max;
            timeStepMin.Value = limit.TimeStep.Min;
            timeStepMax.Value = limit.TimeStep.Max;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Receives the same file path as Load and Apply, but asks for the default limits
            // rather than the custom ones.
            string LimitPath = this.Path + "/Data/Global.xml";
            // Only the controls change here. Nothing is written until Apply is pressed, so closing
            // afterwards keeps the previously saved limits.
            ValueLimit limit = ValueLimtHelper.GetDefaultValueLimit(LimitPath);

            // playerColMin and playerColMax are reassigned here along with the other limits.
            playerRowMin.Value = limit.PlayerRow.Min;
            playerRowMax.Value = limit.PlayerRow.Max;
            playerColMin.Value = limit.PlayerColumn.Min;
            playerColMax.Value = limit.PlayerColumn.Max;
            mulPackMin.Value = limit.MultiPackage.Min;
            mulPackMax.Value = limit.MultiPackage.Max;
            sendWaitMin.Value = limit.SendWait.Min;
            sendWaitMax.Value = limit.SendWait.Max;
            lightMin.Value = limit.Light.Min;
            lightMax.Value = limit.Light.Max;
            ctMin.Value = limit.CT.Min;
            ctMax.Value = limit.CT.Max;
            rMin.Value = limit.Red.Min;
            rMax.Value = limit.Red.Max;
            gMin.Value = limit.Green.Min;
            gMax.Value = limit.Green.Max;
            bMin.Value = limit.Blue.Min;
            bMax.Value = limit.Blue.Max;
            gammaMin.Value = limit.Gamma.Min;
            gammaMax.Value = limit.Gamma.Max;
            blackMin.Value = limit.BlackScence.Min;
            blackMax.Value = limit.BlackScence.Max;
            linMin.Value = limit.LineErase.Min;
            linMax.Value = limit.LineErase.Max;

            ewarnTMin.Value = limit.EarlyWarnTemperature.Min;
            ewarnTMax.Value = limit.EarlyWarnTemperature.Max;
            warnMin.Value = limit.WarnTemperature.Min;
            warnMax.Value = limit.WarnTemperature.Max;
            timeStepMin.Value = limit.TimeStep.Min;
            timeStepMax.Value = limit.TimeStep.Max;

        }

        /// <summary>
        /// 关闭属性编辑窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without writing the file or invoking CallBack, so unsaved edits and loaded
            // defaults are both discarded.
            this.Close();
        }
    }
}
