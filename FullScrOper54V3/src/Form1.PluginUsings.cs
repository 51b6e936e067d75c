using System.Windows.Forms;

using CommonLib;
using LanguageLib;
using PluginLib;
using DevComponents.DotNetBar;
using FullScrOper_54_V3.PCommand;

using CustomizeExtention;


namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        
    }
}
