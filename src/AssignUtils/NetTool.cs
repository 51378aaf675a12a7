using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace RfidDemo.AssignUtils
{
    /// <summary>
    /// Returns a wired IPv4 address if there is one, otherwise a Wi-Fi one, and an empty string
    /// (never null) when neither is found.
    /// </summary>
    public class NetTool
    {
        // Get the local IP address of the current network interface
        public static string getLocalIPAddress()
        {
            // First, check for Ethernet (wired) connection
            string ethernetIp = GetNetworkIp(NetworkInterfaceType.Ethernet);

            // If Ethernet is not available, check for Wi-Fi (wireless)
            if (string.IsNullOrEmpty(ethernetIp))
            {
                // Wi-Fi is tried only when no active Ethernet adapter yields an IPv4 address, so a
                // machine with both always reports the wired one.
                ethernetIp = GetNetworkIp(NetworkInterfaceType.Wireless80211);
            }

            // Return the obtained IP address (Ethernet or Wi-Fi)
            return ethernetIp;
        }

        // Get an available port on the local machine
        public static int getAvailablePort()
        {
            // The listener is stopped before the port is returned, so nothing holds the port for
            // the caller; it was only free at the moment of the call.
            TcpListener listener = null;
            try
            {
                // Create a TCP listener and let the OS assign an available port
                listener = new TcpListener(IPAddress.Any, 0);
                listener.Start();

                // Get the port number assigned by the OS
                IPEndPoint endpoint = (IPEndPoint)listener.LocalEndpoint;
                return endpoint.Port;
            }
            finally
            {
                // Ensure the listener is always stopped, even in case of errors
                if (listener != null)
                {
                    listener.Stop();
                    listener = null;
                }
            }
        }

        // Get the IP address of the network interface based on its type (Ethernet or Wireless)
        private static string GetNetworkIp(NetworkInterfaceType networkInterfaceType)
        {
            // Adapters are checked in the order the system lists them, and the first match wins.
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (var networkInterface in networkInterfaces)
            {
                // Check if the interface matches the specified type (Ethernet or Wi-Fi)
                if (networkInterface.NetworkInterfaceType == networkInterfaceType &&
                    !networkInterface.Description.Contains("Virtual") && // Avoid virtual adapters
                    networkInterface.OperationalStatus == OperationalStatus.Up) // Ensure it's active
                {
                    // Only the first non-loopback IPv4 address of the first matching adapter is
                    // used; IPv6 addresses are skipped.
                    foreach (UnicastIPAddressInformation ipInfo in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        // Check for IPv4 addresses and ensure it's not a loopback address
                        if (ipInfo.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ipInfo.Address))
                        {
                            return ipInfo.Address.ToString(); // Return the local IP for this interface
                        }
                    }
                }
            }

            // Callers test this with string.IsNullOrEmpty.
            return ""; // Return empty if no matching interface is found
        }

        // Get a readable name for the type of the network interface
        public static string GetNetworkType(NetworkInterfaceType networkInterfaceType)
        {
            // Only these five types get their own label; every other interface type maps to
            // "Other".
            switch (networkInterfaceType)
            {
                case NetworkInterfaceType.Ethernet:
                    return "Ethernet (Wired)";
                case NetworkInterfaceType.Wireless80211:
                    return "Wireless";
                case NetworkInterfaceType.Loopback:
                    return "Loopback";
                case NetworkInterfaceType.Tunnel:
                    return "Tunnel";
                case NetworkInterfaceType.Unknown:
                    return "Unknown";
                default:
                    return "Other";
            }
        }
    }
}
