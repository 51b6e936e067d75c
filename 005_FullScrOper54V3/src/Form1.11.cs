using System.Windows.Forms;
using System.IO.Ports;

using CommonLib.Data;
using PluginLib;
using CommonLib.WinformComm;
using CommonLib.SerialPortComm;
using CommonLib;
using CommonLib.Extention;
using DevComponents.DotNetBar;
using CommonLib.Xml;
using LanguageLib;

using DevComponents.DotNetBar.Controls;
using DeviceStruct;
using CommonLib.Management;
using CommonLib.Net;
using CommonLib.Drawing;
using CommonLib.Algorithm;
using System.Media;
using CommonLib.UI;
using FullScrOper_54_V3.BarEx;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {

    }
}
