/*
 * Runs main-board and module maintenance commands from the main form: switching correction off,
 * reloading the board FPGA, reading and writing the 17-character module time codes for one module
 * or for every module, and reading or writing one module's correction data file. Each click
 * handler resolves the board address, prompting with a dialog when it is 0 and then reading it
 * again, and then validates it and opens communication. It then either runs the command inline or
 * hands its parameters to a worker thread. Whichever code runs the last device call also calls
 * CloseCommunication and re-enables the controls. The handlers share m_hDevice, twsOper, panel1
 * and the m_bCommandRunning and stop flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using PluginLib;
using DorreDor;
using LanguageLib;
using CalibrationProcessLib;

namespace LorneVan
{
	public partial class frmMain : BaseFormV2
	{
		#region 开关校正
		/// <summary>
		/// Switches correction off for one board, or for a group of boards when group sending
		/// applies. The board address is validated before anything is opened, so an invalid address
		/// never touches the device.
		/// </summary>
		private void btnCalibrationOff_Click(object sender, EventArgs e)
		{
			ushort usMBAddr = GetMBAddr();						// 获取主板地址
			if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			List<string> lstBoards = new List<string>();

			// In group mode the list given to IsGroupSending goes to groupCalibrationOnOff with
			// false, and the single-board path below is skipped entirely.
			if (IsGroupSending(lstBoards))
			{
				groupCalibrationOnOff(lstBoards, false);
				return;
			}

			OperationResult res = null;
			// Each later tws_ call needs an open communication channel, so a failure here only
			// reports the message and leaves the panel untouched.
			if (!(res = OpenCommunication()).Status)
			{
				BaseFormV2.WriteStatusMessage(res.Message);
				WriteOutputWithTime(res.Message);
				return;
			}

			// 禁用窗口
			panel1.Enabled = false;
			// 设置开关
			byte btResult = twsOper.tws_SetCorrectionONOFF(m_hDevice, usMBAddr, 0);
			// 开启窗口
			panel1.Enabled = true;

			// Communication is closed before the result is shown, so the channel is released
			// whether the call succeeded or not.
			CloseCommunication();

			// 显示结果
			string szMessage = Trans("校正关闭");
			// The device call returns a byte status, and only 0 is treated as success. Any other
			// value is reported as a failure.
			if (btResult == 0)
				szMessage += Trans("成功");
			else
				szMessage += Trans("失败");

			BaseFormV2.WriteStatusMessage(szMessage);
			WriteOutputWithTime(szMessage);
		}
		#endregion
		#region 重新加载FPGA
		/// <summary>
		/// Worker for btnReloadFPGA_Click. It expects an ArrayList whose element 0 is a boxed
		/// ushort board address. It also closes the communication that the click handler opened.
		/// </summary>
		private void ThreadReloadFPGA(object obj)
		{
			ArrayList alParam = (ArrayList)obj;
			// Unboxing needs the exact boxed type. The caller adds the ushort returned by
			// GetMBAddr, so the cast matches.
			ushort usAddr = (ushort)alParam[0];
			// 禁用窗口
			panel1.Enabled = false;
			WriteOutputWithTime(Trans("重新加载主板FPGA") + " " + Trans("开始") + "...");
			byte btResult = twsOper.tws_ReloadFPGA(m_hDevice, usAddr, 0);
			// 开启窗口
			panel1.Enabled = true;

			// This thread owns the close because the click handler returns as soon as the thread
			// starts.
			CloseCommunication();

			string szMessage = Trans("重新加载主板FPGA");
			if (btResult == 0)
				szMessage += Trans("成功");
			else
				szMessage += Trans("失败");

			BaseFormV2.WriteStatusMessage(szMessage);
			WriteOutputWithTime(szMessage);
		}
		/// <summary>
		/// Validates the board address and opens communication on the UI thread, then starts the
		/// reload on a background thread so the form keeps responding during the reload.
		/// </summary>
		private void btnReloadFPGA_Click(object sender, EventArgs e)
		{
			ushort usAddr = GetMBAddr();             // 获取主板地址,先得到地址，否则，可能在操作断开串口后无法正确获取地址
			if (!CheckMBAddr(usAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			OperationResult res = null;
			if (!(res = OpenCommunication()).Status)
			{
				BaseFormV2.WriteStatusMessage(res.Message);
				WriteOutputWithTime(res.Message);
				return;
			}

			// The parameter list carries only the board address, at index 0 as ThreadReloadFPGA
			// reads it.
			ArrayList alParam = new ArrayList();
			alParam.Add(usAddr);
			Thread t = new Thread(new ParameterizedThreadStart(ThreadReloadFPGA));
			t.Start(alParam);
		}
		#endregion
		#region 读取单个模块时间码
		/// <summary>
		/// Reads and shows the time code of one module. A zero board address or an all-zero module
		/// address first opens a selection dialog, and the values are read again afterwards.
		/// </summary>
		private void btnReadOneModuleSN_Click(object sender, EventArgs e)
		{
			ushort usMBAddr = GetMBAddr();						// 获取主板地址
			if (usMBAddr == 0)									// 是否选择地址?
			{
				// 输入地址
				DialogResult res = ShowUnitAddressDialog();
				if (res == DialogResult.Cancel)
					return;
			}
			// The address is read again because the dialog may have changed the selection. A value
			// that is still 0 is the broadcast address, which this command rejects.
			usMBAddr = GetMBAddr();
			if (usMBAddr == 0)
			{
				MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			UnitTypeV2 utType = GetSelectedPanelType();			// 选择的箱体类型

			Point modAddr = GetModuleAddr();
			int i模块行 = modAddr.Y;									// 获取模块地址
			int i模块列 = modAddr.X;

			if ((i模块行 == 0) && (i模块列 == 0))						// 如果地址为广播地址，则显示地址窗口 
			{
				DialogResult res = ShowModuleAddressDialog();
				if (res == DialogResult.Cancel)
					return;
			}

			modAddr = GetModuleAddr();
			i模块行 = modAddr.Y;
			i模块列 = modAddr.X;
			// Rows and columns are 1-based, and 0 means broadcast. A position is accepted only
			// when both values are non-zero and within the cabinet's ModuleHeight and ModuleWidth.
			// For example, row 3 on a cabinet two modules high is rejected.
			if ((i模块行 > utType.ModuleHeight) || (i模块列 > utType.ModuleWidth))					// 判断地址是否超出箱体模块位置
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			else if ((i模块行 == 0) && (i模块列 == 0))						// 模块地址为全0, 提示出错
				MessageBox.Show(Trans("读取时间码时不能用广播地址!"), Trans("模块地址错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			else if ((i模块行 == 0) && (i模块列 != 0))						// 如果模块行地址是广播地址, 模块列地址不是, 提示出错
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			else if ((i模块行 != 0) && (i模块列 == 0))						// 如果模块行地址不是广播地址, 模块列地址是, 提示出错
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			else
			{
				OperationResult res = null;
				if (!(res = OpenCommunication()).Status)
				{
					BaseFormV2.WriteStatusMessage(res.Message);
					WriteOutputWithTime(res.Message);
					return;
				}

				// 计算地址
				ushort usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, i模块行, i模块列);
				// 禁用窗口
				panel1.Enabled = false;
				// The prefix is built before the call, and the success or failure text is appended
				// later.
				string szMessage = String.Format(Trans("读取第{0}行 第{1}列 时间码"), i模块行, i模块列);
				// 开始缓冲
				byte[] bufInfo = new byte[1024];
				// 发送
				byte btResult = twsOper.tws_Module_SerialNumber(m_hDevice, usMBAddr, usModuleAddr, false, bufInfo, bufInfo.Length, true);
				// This stays empty when the device call fails, so the failure message carries no
				// time code.
				string szSN = "";				// 时间码
				if ((btResult == 0))
				{
					byte[] buf时间码 = new byte[17];
					int iNumber = 0;	// 255的个数
					int iChar = 0;		// 非数字的个数

					// The first 17 bytes of the reply are checked. Bytes equal to 0xFF are counted
					// separately, but they also fall outside '0'..'9', so they are counted as
					// non-digits too.
					for (int i时间码 = 0; i时间码 < 17; i时间码++)
					{
						if (bufInfo[i时间码] == (byte)0xff)
							iNumber++;
						if ((bufInfo[i时间码] < (byte)'0') || (bufInfo[i时间码] > (byte)'9'))
							iChar++;
					}
					// The all-0xFF case has to be tested first, because those bytes also raise
					// iChar. A reply with 17 bytes of 0xFF shows seventeen zeros, while 16 bytes
					// of 0xFF and one digit give iChar 16 and the error text.
					if (iNumber == 17)
						szSN = "00000000000000000";
					else if (iChar > 0)
						szSN = Trans("时间码错误");
					else
					{
						for (int i时间码 = 0; i时间码 < 17; i时间码++)
						{
							buf时间码[i时间码] = bufInfo[i时间码];
						}
						// Only the 17 validated digit bytes are decoded, so a trailing terminator
						// or padding in the 1024-byte buffer never reaches the string.
						szSN = Encoding.Default.GetString(buf时间码);
					}

				}
				// 开启窗口
				panel1.Enabled = true;

				// Communication is closed on both the success path and the failure path of this
				// branch.
				CloseCommunication();

				// 显示结果
				if ((int)btResult == 0)
					szMessage += " " + Trans("成功") + "! " + szSN;
				else
					szMessage += " " + Trans("失败") + "!";

				BaseFormV2.WriteStatusMessage(szMessage);
				WriteOutputWithTime(szMessage);
			}

		}
		#endregion
		#region 读取所有模块的时间码
		/// <summary>
		/// 线程函数, 读取所有模块的时间码
		/// </summary>
		public void ThreadSNReadAll()
		{
			// Worker started by btnReadAllModuleSN_Click after communication is open. It visits
			// every module of the selected cabinet type row by row, gathers one result line per
			// module, and writes them out together at the end.
			byte btResult = 0;

			// 禁用窗口
			panel1.Enabled = false;
			string szMessage = Trans("开始读取所有模块的时间码");

			WriteOutputWithTime(szMessage);

			StringBuilder sb = new StringBuilder();
			sb.AppendLine(Trans("时间码读取完毕") + ":");

			byte[] bufInfo = new byte[1024];
			int iBufInfoLen = bufInfo.Length;
			string szSN = "";
			string szTemp = "";

			ushort usModuleAddr = 0;

			UnitTypeV2 utType = GetSelectedPanelType();
			int 模块宽 = utType.ModuleWidth;
			int 模块高 = utType.ModuleHeight;
			ushort usMBAddr = GetMBAddr();
			// The board is switched to the black test colour before the scan. If that fails, the
			// thread re-enables the panel and closes communication itself, because the click
			// handler has already returned.
			if (!ChangeMBtoTestColor(usMBAddr, TestModeColor.Black))
			{
				panel1.Enabled = true;
				CloseCommunication();
				return;
			}
			// The linear index is turned into 1-based positions with width as the stride. With
			// ModuleWidth 4, index 5 gives row 5/4+1 = 2 and column 5%4+1 = 2.
			for (int i模块 = 0; i模块 < 模块宽 * 模块高; i模块++)
			{
				// 获取模块地址
				int 模块行 = i模块 / 模块宽 + 1;
				int 模块列 = i模块 % 模块宽 + 1;
				// 计算地址
				usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, 模块行, 模块列);
				szTemp = String.Format(Trans("第{0}行 第{1}列模块:"), 模块行, 模块列);
				// 发送
				btResult = twsOper.tws_Module_SerialNumber(m_hDevice, usMBAddr, usModuleAddr, false, bufInfo, iBufInfoLen, false);
				if ((int)btResult == 0)
				{
					int i255个数 = 0;
					int i非数字个数 = 0;
					// Unlike the single read, a byte of 0xFF is not also counted as a non-digit
					// here. As a result, a reply mixing 0xFF bytes and digits passes on to
					// decoding.
					for (int i时间码 = 0; i时间码 < 17; i时间码++)
					{
						if (bufInfo[i时间码] == 0xff)
							i255个数++;
						else if ((bufInfo[i时间码] < '0') || (bufInfo[i时间码] > '9'))
							i非数字个数++;
					}
					if (i255个数 == 17)
					{
						szSN = "00000000000000000";
					}
					else if (i非数字个数 > 0)
					{
						szSN = Trans("序列号格式有误");
					}
					else
					{
						byte[] buf时间码 = new byte[17];
						for (int i时间码 = 0; i时间码 < 17; i时间码++)
						{
							buf时间码[i时间码] = bufInfo[i时间码];
						}
						szSN = Encoding.Default.GetString(buf时间码);
					}
				}
				else
				{
					// A failed module only adds a failure line, and the scan goes on with the next
					// module.
					szSN = " " + Trans("读取失败") + " !";
				}
				sb.AppendLine(szTemp + szSN);
				// The percentage uses integer division. With 8 modules, the third one reports
				// 100*3/8 = 37.
				SetPrograss(Trans("正在读取所有模块的时间码") + "...", "", 100 * (i模块 + 1) / (模块宽 * 模块高));
			}
			// After the scan the board is set to the blue test colour. The result of this call is
			// not checked.
			ChangeMBtoTestColor(usMBAddr, TestModeColor.Blue);
			BaseFormV2.WriteStatusMessage(Trans("正在读取所有模块的时间码") + " " + Trans("结束"));

			WriteOutputWithTime(sb.ToString());

			panel1.Enabled = true;
			CloseCommunication();

		}
		/// <summary>
		/// 读取所有模块的时间码
		/// </summary>
		private void btnReadAllModuleSN_Click(object sender, EventArgs e)
		{
			// Validates the board address, opens communication, and starts ThreadSNReadAll. The
			// thread reads the address and cabinet type again on its own.
			ushort usMBAddr = GetMBAddr();						// 获取主板地址
			if (usMBAddr == 0)									// 是否选择地址?
			{
				// 输入地址
				DialogResult dlgRes = ShowUnitAddressDialog();
				if (dlgRes == DialogResult.Cancel)
					return;
			}
			usMBAddr = GetMBAddr();
			if (usMBAddr == 0)
			{
				MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			OperationResult res = null;
			if (!(res = OpenCommunication()).Status)
			{
				BaseFormV2.WriteStatusMessage(res.Message);
				WriteOutputWithTime(res.Message);
				return;
			}

			// The thread is started without arguments, because ThreadSNReadAll takes everything
			// from the form state.
			Thread t = new Thread(new ThreadStart(ThreadSNReadAll));
			t.Start();

		}
		#endregion
		#region 写入单个模块的时间码
		/// <summary>
		/// Writes a time code to one module, using either a value typed in by hand through
		/// frmSerialNum or the current local time. The user confirms the write before communication
		/// is opened.
		/// </summary>
		private void btnWriteOneModuleSN_Click(object sender, EventArgs e)
		{
			ushort usMBAddr = GetMBAddr();						// 获取主板地址
			if (usMBAddr == 0)									// 是否选择地址?
			{
				// 输入地址
				DialogResult res = ShowUnitAddressDialog();
				if (res == DialogResult.Cancel)
					return;
			}
			usMBAddr = GetMBAddr();
			if (usMBAddr == 0)
			{
				MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			UnitTypeV2 utType = GetSelectedPanelType();			// 选择的箱体类型

			Point modAddr = GetModuleAddr();
			int i模块行 = modAddr.Y;									// 获取模块地址
			int i模块列 = modAddr.X;

			if ((i模块行 == 0) && (i模块列 == 0))				// 如果地址为广播地址，则显示地址窗口 
			{
				DialogResult res = ShowModuleAddressDialog();
				if (res == DialogResult.Cancel)
				{
					return;
				}
			}
			modAddr = GetModuleAddr();
			i模块行 = modAddr.Y;
			i模块列 = modAddr.X;

			// Unlike the read command, this chain has no separate branch for an all-zero module
			// address. It rejects only positions out of range and positions where exactly one of
			// the two values is 0.
			if ((i模块行 > utType.ModuleHeight) || (i模块列 > utType.ModuleWidth))					// 判断地址是否超出箱体模块位置
			{
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if ((i模块行 == 0) && (i模块列 != 0))				// 如果模块行地址是广播地址, 模块列地址不是, 提示出错
			{
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if ((i模块行 != 0) && (i模块列 == 0))				// 如果模块行地址不是广播地址, 模块列地址是, 提示出错
			{
				MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// 计算地址
				ushort usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, i模块行, i模块列);
				//询问用户是否确认做某操作
				string szMessage = String.Format(Trans("写入第{0}行 第{1}列 时间码"), i模块行, i模块列);
				// Answering No returns before communication is opened, so nothing needs to be
				// closed.
				if (MessageBox.Show(szMessage + "?", Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					return;
				string szSN = "";
				bool bManual = false;
				// Only an OK from the dialog sets bManual and takes its text. Cancelling the
				// dialog aborts the whole write.
				if (MessageBox.Show("Create Serial Number by manual ?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					frmSerialNum frm = new frmSerialNum();
					if (frm.ShowDialog() == DialogResult.OK)
					{
						bManual = true;
						szSN = frm.szSerialNum;
					}
					else
					{
						return;
					}
				}

				byte btResult = 0;

				OperationResult res = null;
				if (!(res = OpenCommunication()).Status)
				{
					BaseFormV2.WriteStatusMessage(res.Message);
					WriteOutputWithTime(res.Message);
					return;
				}

				//打开串口成功后禁用输入
				panel1.Enabled = false;

				// The module address is recomputed from the same row, column and cabinet type, so
				// it equals the value computed before the prompts.
				usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, i模块行, i模块列);
				// 开始缓冲
				byte[] bufInfo = new byte[1024];
				int iBufInfoLen = bufInfo.Length;
				// The whole buffer is filled with 0xFF, and only the first 18 bytes are then
				// overwritten.
				for (int i = 0; i < iBufInfoLen; i++)
					bufInfo[i] = 0xff;
				if (!bManual)
				{
					DateTime time = DateTime.Now;
					// This format yields exactly 17 characters: 4 for the year, then 2 each for
					// month, day, hour, minute and second, and 3 for milliseconds. That length
					// matches the 17-byte time code field.
					szSN = String.Format("{0:yyyyMMddHHmmssfff}", time);
				}
				byte[] bufSeriaNumber = Encoding.Default.GetBytes(szSN);
				// Exactly 17 bytes of the encoded string are copied, whether the string came from
				// the manual dialog or from the clock.
				for (int i时间码 = 0; i时间码 < 17; i时间码++)
				{
					bufInfo[i时间码] = bufSeriaNumber[i时间码];
				}
				// Byte 17 is set to 0 and ends the code, while bytes 18 onward keep the 0xFF fill.
				bufInfo[17] = 0;
				//发送
				btResult = twsOper.tws_Module_SerialNumber(m_hDevice, usMBAddr, usModuleAddr, true, bufInfo, iBufInfoLen, true);
				//开启窗口
				panel1.Enabled = true;

				CloseCommunication();

				//显示结果
				szSN = szMessage + szSN;
				if ((int)btResult == 0)
					szSN = szSN + " " + Trans("成功") + "!";
				else
					szSN = szSN + " " + Trans("失败") + "!";

				BaseFormV2.WriteStatusMessage(szSN);
				WriteOutputWithTime(szSN);
			}
		}
		#endregion
		#region 写入所有模块的时间码
		/// <summary>
		/// 线程函数, 写入所有模块的时间码
		/// </summary>
		public void ThreadSNWriteAll()
		{
			// Worker started by btnWriteAllModuleSN_Click. It writes a fresh clock-based time code
			// into every module, row by row, between the black and blue test-colour switches. It
			// closes the communication that the handler opened.
			byte btResult = 0;
			ushort usMBAddr = GetMBAddr();						// 获取主板地址

			// 禁用窗口
			panel1.Enabled = false;
			string szMessage = Trans("开始写入所有模块的时间码");
			BaseFormV2.WriteStatusMessage(szMessage);
			WriteOutputWithTime(szMessage);

			StringBuilder sb = new StringBuilder();
			sb.AppendLine(Trans("时间码写入完毕") + ":");

			byte[] bufInfo = new byte[1024];
			int iBufInfoLen = bufInfo.Length;
			// The 0xFF fill is done once. Each iteration overwrites only bytes 0–17, so the rest
			// of the buffer keeps the fill for every module.
			for (int i = 0; i < iBufInfoLen; i++)
				bufInfo[i] = 0xff;

			string szSN = "";
			string szTemp = "";

			UnitTypeV2 utType = GetSelectedPanelType();

			ushort usModuleAddr = 0;

			if (!ChangeMBtoTestColor(usMBAddr, TestModeColor.Black))
			{
				CloseCommunication();
				panel1.Enabled = true;
				return;
			}
			// Despite its name, this holds the total module count, width times height. It drives
			// both the loop and the progress percentage.
			int i模块高 = utType.ModuleWidth * utType.ModuleHeight;
			int 模块行;
			int 模块列;

			for (int i模块 = 0; i模块 < i模块高; i模块++)
			{
				// The index is mapped the same way as in the read-all scan: row equals index
				// divided by width plus 1, and column equals index modulo width plus 1.
				模块行 = i模块 / utType.ModuleWidth + 1;
				模块列 = i模块 % utType.ModuleWidth + 1;
				usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, 模块行, 模块列);
				szTemp = String.Format(Trans("第{0}行 第{1}列模块:"), 模块行, 模块列);
				// Each module takes DateTime.Now at its own iteration, so the codes follow the
				// order in which the modules are written.
				szSN = String.Format("{0:yyyyMMddHHmmssfff}", DateTime.Now);
				byte[] bufSeriaNumber = Encoding.Default.GetBytes(szSN);
				for (int i时间码 = 0; i时间码 < 17; i时间码++)
				{
					bufInfo[i时间码] = bufSeriaNumber[i时间码];
				}
				bufInfo[17] = 0;
				btResult = twsOper.tws_Module_SerialNumber(m_hDevice, usMBAddr, usModuleAddr, true, bufInfo, iBufInfoLen, false);
				if ((int)btResult == 0)
				{
					sb.AppendLine(szTemp + szSN);
				}
				else
				{
					sb.AppendLine(szTemp + Trans("时间码写入失败") + "!");
				}
				// Progress is integer percent of modules done. For a 2x2 cabinet it steps through
				// 25, 50, 75 and 100.
				SetPrograss(Trans("正在写入所有模块的时间码") + "...", "", 100 * (i模块 + 1) / (i模块高));
			}
			ChangeMBtoTestColor(usMBAddr, TestModeColor.Blue);
			// The status text ends in a fixed suffix, while the rest of the message goes through
			// Trans.
			BaseFormV2.WriteStatusMessage(Trans("正在写入所有模块的时间码") + "结束");

			WriteOutputWithTime(sb.ToString());
			panel1.Enabled = true;
			CloseCommunication();
		}
		/// <summary>
		/// 写入所有模块的时间码
		/// </summary>
		private void btnWriteAllModuleSN_Click(object sender, EventArgs e)
		{
			// Validates the board address and asks the user to confirm, because new time codes may
			// no longer match existing correction data files. Then it opens communication and
			// starts ThreadSNWriteAll.
			ushort usMBAddr = GetMBAddr();						// 获取主板地址
			if (usMBAddr == 0)									// 是否选择地址?
			{
				// 输入地址
				DialogResult dlgRes = ShowUnitAddressDialog();
				if (dlgRes == DialogResult.Cancel)
					return;
			}
			usMBAddr = GetMBAddr();
			if (usMBAddr == 0)
			{
				MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
			{
				MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			//询问用户是否确认做某操作
			string szMessage = Trans("修改时间码可能会找不到原有的校正数据文件，是否继续?");
			// Answering No returns before communication is opened, so no cleanup is needed.
			if (MessageBox.Show(szMessage, Trans("是否给箱体所有模块写入时间码"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			OperationResult res = null;
			if (!(res = OpenCommunication()).Status)
			{
				BaseFormV2.WriteStatusMessage(res.Message);
				WriteOutputWithTime(res.Message);
				return;
			}

			Thread t = new Thread(new ThreadStart(ThreadSNWriteAll));
			t.Start();
		}
		#endregion
		#region 写入单个模块校正数据
		/// <summary>
		/// Writes one module's correction data from a file. Element order of the parameter list:
		/// board address (ushort), module address (ushort), pixel width, pixel height (int), file
		/// name, row, column (int) and bCheck (bool). Every element is unboxed to exactly these
		/// types.
		/// </summary>
		private void WriteBoardCDThread(object obj)
		{
			ArrayList alParam = obj as ArrayList;
			ushort usAddr = (ushort)alParam[0];
			ushort usModuleAddr = (ushort)alParam[1];
			int iPixelWidth = (int)alParam[2];
			int iPixelHeight = (int)alParam[3];
			string szFileName = (string)alParam[4];
			int i模块行 = (int)alParam[5];
			int i模块列 = (int)alParam[6];
			string szMessage = String.Format(Trans("写入模块校正数据 行:{0} 列:{1}") + "...", i模块行, i模块列);
			BaseFormV2.WriteStatusMessage(szMessage);
			WriteOutputWithTime(szMessage);
			// bCheck selects between the two write routines below. It is unpacked after the status
			// message is written, so the message does not depend on it.
			bool bCheck = (bool)alParam[7];
			GroupBoxDisable(true, gpCalibrationDataProcess);
			//禁用窗口
			Control[] controlList = {btnMerge,btnSplit, btnWriteCabinetFileToAllModules, btnWriteModuleFiles, btnReplaceModules,
										btnReadOneModule,btnModulesToMainboard,btnReadAllModules,btnModulesToMainboard};
			// The other correction-data buttons are disabled, and this button becomes a stop
			// button, so only one transfer runs at a time.
			ControlsEnable(controlList, false);

			btnWriteOneModule.Text = Trans("停止");

			byte btResult = 0;
			// Both variants pass 1024 and a progress monitor. bCheck picks the Data2 routine,
			// which is called with checksum set.
			if (!bCheck)
			{
				btResult = twsOper.tws_Module_WriteCorrectionData(m_hDevice, usAddr, usModuleAddr, iPixelWidth, iPixelHeight, 1024, true, szFileName, m_monitor_progress);
			}
			else
			{
				bool bChecksum = true;
				btResult = twsOper.tws_Module_WriteCorrectionData2(m_hDevice, usAddr, usModuleAddr, iPixelWidth, iPixelHeight, 1024, bChecksum, szFileName, m_monitor_progress);
			}

			if ((int)btResult == 0)
				szMessage = szMessage + " " + Trans("成功") + "!";
			else
				szMessage = szMessage + " " + Trans("失败") + "!";

			BaseFormV2.WriteStatusMessage(szMessage);
			WriteOutputWithTime(szMessage);

			// Cleanup runs after success and after failure alike, so communication is always
			// released and the controls come back.
			CloseCommunication();
			ControlsEnable(controlList, true);
			GroupBoxDisable(false, gpCalibrationDataProcess);

			btnWriteOneModule.Text = Trans("写入单个模块");
			// Both flags are cleared, so the next click of the button starts a new command instead
			// of sending a stop request.
			m_bCommandRunning = false;
			m_bWriteModuleCD_Stop = false;

		}
		#endregion

		#region 读取所有模块的校正数据
		/// <summary>
		/// 读取单个模块的校正数据
		/// </summary>
		private void ReadBoardCDThread(object obj)
		{
			// Counterpart of WriteBoardCDThread that reads one module's correction data into a
			// file. It expects the same eight-element parameter layout, built by
			// btnReadOneModule_Click.
			ArrayList alParam = obj as ArrayList;
			ushort usAddr = (ushort)alParam[0];
			ushort usModuleAddr = (ushort)alParam[1];
			int iPixelWidth = (int)alParam[2];
			int iPixelHeight = (int)alParam[3];
			string szFileName = (string)alParam[4];
			int i模块行 = (int)alParam[5];
			int i模块列 = (int)alParam[6];
			string szMessage = String.Format(Trans("读取模块校正数据 行:{0} 列:{1}") + "...", i模块行, i模块列);
			WriteOutputWithTime(szMessage);
			bool bCheck = (bool)alParam[7];
			GroupBoxDisable(true, gpCalibrationDataProcess);
			//禁用窗口
			Control[] controlList = {btnMerge, btnSplit, btnWriteCabinetFileToAllModules, btnWriteModuleFiles, btnReplaceModules,
										btnWriteOneModule, btnReadAllModules, btnModulesToMainboard };
			ControlsEnable(controlList, false);

			// While the read runs, this button's text becomes the stop label. The click handler
			// uses m_bCommandRunning to turn the next click into a stop request.
			btnReadOneModule.Text = Trans("停止");

			byte btResult = 0;
			// The flag must match the one used for the save dialog filter, so that the file
			// extension matches the read routine chosen here.
			if (!bCheck)
			{
				btResult = twsOper.tws_Module_ReadCorrectionData(m_hDevice, usAddr, usModuleAddr, iPixelWidth, iPixelHeight, 1024, true, szFileName, m_monitor_progress);
			}
			else
			{
				bool bChecksum = true;
				btResult = twsOper.tws_Module_ReadCorrectionData2(m_hDevice, usAddr, usModuleAddr, iPixelWidth, iPixelHeight, 1024, bChecksum, szFileName, m_monitor_progress);
			}

			if ((int)btResult == 0)
				szMessage = szMessage + " " + Trans("成功") + "!";
			else
				szMessage = szMessage + " " + Trans("失败") + "!";

			WriteOutputWithTime(szMessage);
			CloseCommunication();
			ControlsEnable(controlList, true);
			GroupBoxDisable(false, gpCalibrationDataProcess);

			btnReadOneModule.Text = Trans("读取单个模块");
			// Clearing both flags returns the button to idle, so the next click asks for a new
			// read.
			m_bCommandRunning = false;
			m_bReadModuleCD_Stop = false;
		}
		/// <summary>
		/// 读取单个模块的校正数据
		/// </summary>
		private void btnReadOneModule_Click(object sender, EventArgs e)
		{//先判断界面的状态是否处于运行状态
			// A click while a read is running becomes a stop request. Otherwise the click
			// validates addresses, confirms the cabinet type, asks for a target file, and starts
			// ReadBoardCDThread.
			if (m_bCommandRunning)
			{
				// The first stop click sets the stop flag and runs ThreadStopFunction on its own
				// thread. If there is no device handle, the flag is cleared again. A click while a
				// stop is already pending only starts ThreadStopFunction again.
				if (m_bReadModuleCD_Stop == false)
				{
					m_bReadModuleCD_Stop = true;
					if ((twsOper != null) && (m_hDevice != -1))
					{
						Thread t = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
						t.Start(null);
					}
					else
					{
						m_bReadModuleCD_Stop = false;
					}
				}
				else
				{
					if ((twsOper != null) && (m_hDevice != -1))
					{
						Thread t = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
						t.Start(null);
					}
					else
					{
						m_bReadModuleCD_Stop = false;
					}
				}

				return;
			}
			else
			{
				int i模块行, i模块列;

				// Every early return on this path clears m_bCommandRunning and
				// m_bReadModuleCD_Stop, so a cancelled or rejected attempt leaves the button idle.
				ushort usMBAddr = GetMBAddr();						// 获取主板地址
				if (usMBAddr == 0)									// 是否选择地址?
				{
					// 输入地址
					DialogResult dlgRes = ShowUnitAddressDialog();
					if (dlgRes == DialogResult.Cancel)
					{
						m_bCommandRunning = false;
						m_bReadModuleCD_Stop = false;
						return;
					}

				}
				usMBAddr = GetMBAddr();
				if (usMBAddr == 0)
				{
					MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}
				if (!CheckMBAddr(usMBAddr))							// 判断地址是否正确
				{
                    MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}

				UnitTypeV2 utType = GetSelectedPanelType();			// 选择的箱体类型

                // The same bCheck value selects the file filter and is passed to the worker
                // thread, so the two always agree.
                bool bCheck = false;
                if(MessageBox.Show(Trans("请确认当前箱体类型是否正确?"),Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No)
                {
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
                }

				Point modAddr = GetModuleAddr();
				i模块行 = modAddr.Y;									// 获取模块地址
				i模块列 = modAddr.X;

				if ((i模块行 == 0) && (i模块列 == 0))						// 如果地址为广播地址，则显示地址窗口 
				{
					DialogResult dlgRes = ShowModuleAddressDialog();
					if (dlgRes == DialogResult.Cancel)
					{
						m_bCommandRunning = false;
						m_bReadModuleCD_Stop = false;
						return;
					}
				}
				modAddr = GetModuleAddr();
				i模块行 = modAddr.Y;
				i模块列 = modAddr.X;

				if ((i模块行 > utType.ModuleHeight) || (i模块列 > utType.ModuleWidth))					// 判断地址是否超出箱体模块位置
				{
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}
				else if ((i模块行 == 0) && (i模块列 != 0))			// 如果模块行地址是广播地址, 模块列地址不是, 提示出错
				{
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}
				else if ((i模块行 != 0) && (i模块列 == 0))			// 如果模块行地址不是广播地址, 模块列地址是, 提示出错
				{
                    MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}

				ushort usModuleAddr = TWSTools.GetModuleAddress(utType.SubName, i模块行, i模块列);
				// Both module values are checked for zero again after the address is computed.
				// This rejects the broadcast module address before a file is asked for.
				if ((modAddr.X == 0) && (modAddr.Y == 0))
				{
                    MessageBox.Show(Trans("写入单个模块校正数据不能用广播地址") + "!", Trans("模块地址错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}

				// 打开文件
				SaveFileDialog saveDlg = new SaveFileDialog();
				// The filter chooses the extension, .dat or .zdat, that goes with the read routine
				// the worker will use.
				if (!bCheck)
				{
					saveDlg.Filter = Trans("模块校正数据文件") + "|*.dat";
				}
				else
				{
					saveDlg.Filter = Trans("模块校正数据文件") + "|*.zdat";
				}
				DialogResult result = saveDlg.ShowDialog(this);
				if (result == DialogResult.Cancel)
				{
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}
				string szFileName = saveDlg.FileName;


				// Communication is opened only after the user has picked a file, so cancelling the
				// dialog leaves nothing to close.
				OperationResult res = null;
				if (!(res = OpenCommunication()).Status)
				{
					BaseFormV2.WriteStatusMessage(res.Message);
					WriteOutputWithTime(res.Message);
					m_bCommandRunning = false;
					m_bReadModuleCD_Stop = false;
					return;
				}
				BaseFormV2.WriteStatusMessage("");
				// The running flag is set only after communication has opened, just before the
				// worker starts. From here on, the next click is treated as a stop request.
				m_bCommandRunning = true;

				//开启线程
				ArrayList alParam = new ArrayList();
				// The order of elements here must match the indices that ReadBoardCDThread reads,
				// from board address at 0 to bCheck at 7.
				alParam.Add(usMBAddr);
				alParam.Add(usModuleAddr);
				alParam.Add(utType.ModulePixelWidth);
				alParam.Add(utType.ModulePixelHeight);
				alParam.Add(szFileName);
				alParam.Add(i模块行);
				alParam.Add(i模块列);
				alParam.Add(bCheck);
				Thread t = new Thread(new ParameterizedThreadStart(ReadBoardCDThread));
				t.Start(alParam);
			}
		}
		#endregion
	}
}
