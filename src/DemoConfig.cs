namespace RfidDemo
{
    /// <summary>
    /// Connection state shared by the windows: which mode is running and where the TCP server
    /// for the readers listens.
    /// </summary>
    public class DemoConfig
    {
        public static bool isStartListen = false;
        public static bool isStartCom = false;
        public static string serverIp = "";
        public static int serverPort = 0;
    }
}
