using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RfidDemo.UdpUtils
{
    /// <summary>
    /// UDP search of readers: sends to the SearchIp setting at port 9000 and raises
    /// UdpRecvMsgEvent, on a background thread, for each datagram received on the local port.
    /// </summary>
    public class UdpHandle
    {
        public class UdpRecvMsgEventArgs : EventArgs
        {
            public string msg;
        }

        public event EventHandler<UdpRecvMsgEventArgs> UdpRecvMsgEvent;

        private const int searchPort = 9000;
        private UdpClient udpClient;

        /// <summary>
        /// Returns false when the port is taken, e.g. by another program searching.
        /// </summary>
        public bool startUdp(int port)
        {
            // Exclusive, so that a second program searching on this port is refused (Mono shares it otherwise).
            UdpClient client = new UdpClient(AddressFamily.InterNetwork) { ExclusiveAddressUse = true, EnableBroadcast = true };
            try
            {
                client.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            }
            catch (SocketException)
            {
                client.Close();
                return false;
            }
            udpClient = client;
            new Thread(() =>
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    while (true)
                    {
                        string msg = Encoding.UTF8.GetString(client.Receive(ref remote));
                        try
                        {
                            UdpRecvMsgEvent?.Invoke(this, new UdpRecvMsgEventArgs { msg = msg });
                        }
                        catch (Exception) { }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return true;
        }

        public void stopUdp()
        {
            if (udpClient != null) udpClient.Close();
            udpClient = null;
        }

        public void sendMsg(string msg)
        {
            string searchIp = ConfigurationManager.AppSettings["SearchIp"] ?? "255.255.255.255";
            byte[] data = Encoding.UTF8.GetBytes(msg);
            udpClient?.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(searchIp), searchPort));
        }
    }
}
