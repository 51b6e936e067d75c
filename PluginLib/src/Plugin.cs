using System;
using System.IO;

namespace PluginLib
{
    /// <summary>
    /// The host program's own services for the libraries and plug-ins it loads.
    /// </summary>
    public static class Plugin
    {
        /// <summary>
        /// The host program's folder, without a trailing separator.
        /// </summary>
        public static string Path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);

        /// <summary>
        /// A line on the host's output.
        /// </summary>
        public static void WriteLine(string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>
        /// Records an exception: on the host's output and in Log/System_yyyyMMdd.log under the
        /// host's folder.
        /// </summary>
        public static void SystemLog(string exceptionType, string action, string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}", DateTime.Now, exceptionType, action, message);
            Console.WriteLine(line);
            string folder = System.IO.Path.Combine(Path, "Log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(System.IO.Path.Combine(folder, "System_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
        }
    }
}
