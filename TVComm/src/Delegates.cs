/*
 * Declares callback signatures for reporting a percentage with a text message, and for passing a
 * raw data pointer and length tagged with a device and mode.
 */
using System;
using System. 
Text;
using System.Windows.Forms;

namespace TVComm
{
	public delegate void ProgressCallBack(int dev, int nPercent, string szTxt);
	public delegate void ProgressCallBackD202(int device, int nPercent, string szTxt);
	public delegate void ProgressCallBackByDevice(int device, int percent, string info);
	/// <summary>
	/// Unlike the other progress callbacks, this one carries no device argument.
	/// </summary>
	public delegate void ProgressCallBack71(int nPercent, string szTxt);
	public delegate void MonitorCallBackByDevice(int device, int mode, IntPtr data, int len);
}
