/*
 * Appends lines of text to a per-day text file in a Log folder under the application's startup
 * directory, optionally tagging each line with the full name of SourceType.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TVComm
{
	public class LogHelper
	{
		public  System.Type SourceType;
		private string m_logFile = "";
		private string m_localDir = "";
		public LogHelper()
		{
			lock (this)
			{
				m_localDir = Application.StartupPath;
				if (!Directory.Exists(m_localDir + "/Log"))
				{
					Directory.CreateDirectory(m_localDir + "/Log");
				}
			}
		}

		private void CreateFileIfNotExist()
		{
			lock (this)
			{
				// Rebuilt on every call from the current local date, so logging moves to a new
				// file such as Log/yyyy-MM-dd.txt when the day changes.
				m_logFile = m_localDir + "/Log/" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
				if (!File.Exists(m_logFile))
				{
					TextWriter tw = new StreamWriter(m_logFile);
					tw.Close();
				}
			}
		}

		private void AppendTextToFile(string text)
		{
			lock (this)
			{
				// The true argument opens in append mode, so earlier lines are kept.
				using (TextWriter tw = new StreamWriter(m_logFile, true))
				{
					tw.WriteLine(text);
					tw.Flush();
					tw.Close();
				}
			}
		}

		public void Info(string text)
		{
			// Must run first, because it sets m_logFile; until then the path is empty.
			CreateFileIfNotExist();
			if (SourceType != null)
			{
				AppendTextToFile(text + "源文件:" + SourceType.FullName);
			}
			else
			{
				AppendTextToFile(text);
			}
		}
	}
}
