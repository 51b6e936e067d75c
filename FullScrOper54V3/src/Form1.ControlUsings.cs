using System.Windows.Forms;
using System.IO.Ports;

using PluginLib;
using CommonLib;
using DevComponents.DotNetBar;
using LanguageLib;

using DevComponents.DotNetBar.Controls;
using System.Media;
using FullScrOper_54_V3.BarEx;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {

    }
}
