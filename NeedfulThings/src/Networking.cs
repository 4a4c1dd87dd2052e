using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace NeedfulThings
{
    /// <summary>
    /// Names and addresses of this machine, read from the framework. Each returns "" when there is
    /// none or it cannot be read.
    /// </summary>
    public static class Networking
    {
        #region Netzwerkkarte
        /// <summary>
        /// The MAC address of the first running network interface that is not the loopback, as
        /// hex digits (e.g. "001A2B3C4D5E").
        /// </summary>
        public static string GetMACAddress()
        {
            try
            {
                NetworkInterface nic_Temp = RunningInterfaces().FirstOrDefault(n => n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                return (nic_Temp == null) ? "" : nic_Temp.GetPhysicalAddress().ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The first IPv4 address of a running network interface that is not the loopback.
        /// </summary>
        public static string GetIPAddress()
        {
            try
            {
                var ip_Temp = RunningInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Select(u => u.Address).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return (ip_Temp == null) ? "" : ip_Temp.ToString();
            }
            catch
            {
                return "";
            }
        }

        private static System.Collections.Generic.IEnumerable<NetworkInterface> RunningInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }
        #endregion

        #region Rechner und Benutzer
        public static string GetMachineName()
        {
            try { return Environment.MachineName; } catch { return ""; }
        }

        public static string GetLoggedInUserName()
        {
            try { return Environment.UserName; } catch { return ""; }
        }

        public static string GetDomainName()
        {
            try { return Environment.UserDomainName; } catch { return ""; }
        }
        #endregion
    }
}
