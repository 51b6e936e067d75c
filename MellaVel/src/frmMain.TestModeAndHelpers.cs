/*
 * Holds a test-mode colour list for the main form, a static stopwatch that records two wall-clock
 * instants and formats the gap between them, and subnet checks that parse two addresses and a
 * mask, AND each address with the mask, and compare the results.
 */
using PluginLib;
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using CustomizeExtention;

namespace MellaVel
{
    public partial class frmMain : BaseFormV2
    {
        #region --- Test Mode ---
        private enum TestModeColor
        {
            None,
            Red,
            Green,
            Blue,
            White,
            Black
        }
        #endregion
    }

    public class TimeElapsed
    {
        /// <summary>
        /// These are shared by every caller, so overlapping timings overwrite each other, and Start
        /// must run before Stop.
        /// </summary>
        public static TimeSpan m_start, m_end;
        public static void Start() { m_start = new TimeSpan(DateTime.Now.Ticks); }
        public static void Stop() { m_end = new TimeSpan(DateTime.Now.Ticks); }

        public static String GetTimes()
        {
            // Duration makes the gap non-negative, and the format drops hours: 1h 2m 3s 5ms prints
            // "2:3:5ms".
            TimeSpan elapsed = m_end.Subtract(m_start).Duration();
            return string.Format("{0}:{1}:{2}ms", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds);
        }
    }

    public class NetworkValidate
    {
        public bool IsSameNetwork(string ip1, string ip2, string mask)
        {
            IPAddress ip_Addr1;
            IPAddress ip_Addr2;
            IPAddress ip_Mask;
            
            // If any of the three strings fails to parse, the result is false.
            if (IsIPAddress(ip1, out ip_Addr1) && IsIPAddress(ip2, out ip_Addr2) && IsIPAddress(mask, out ip_Mask))
            {
                return NetworkId(ip_Addr1, ip_Mask).Equals(NetworkId(ip_Addr2, ip_Mask));
            }
            return false;
        }

        protected IPAddress NetworkId(IPAddress ipAddress, IPAddress netMask)
        {
            byte[] ipAdressBytes = new byte[4];
            byte[] ip = ipAddress.GetAddressBytes();
            byte[] msk = netMask.GetAddressBytes();
            for (byte i = 0; i < 4; i++)
            {
                ipAdressBytes[i] = (byte)(ip[i] & msk[i]);
            }
            return new IPAddress(ipAdressBytes);
        }

        public bool IsIPAddress(string ipString, out IPAddress ipAddress)
        {
            IPAddress ipAddr;
            bool result = IPAddress.TryParse(ipString, out ipAddr);
            ipAddress = ipAddr ?? IPAddress.Parse("0.0.0.0");
            return result;
        }
    }
}
