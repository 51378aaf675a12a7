using NetFrame.Net.TCP.Sock;
using NetFrame.Net.TCP.Sock.Asynchronous;
using RfidDemo.AssignUtils;

namespace RfidDemo
{
    public class ControlDevice
    {
        public static string devId = "";
        public static string devIp = "";
        public static string devCom = "";
        public static AsyncSocketState reader;

        public static string getReaderMessage()
        {
            // This local hides the static socket field of the same name.
            string reader = "";
            // Network listening takes precedence over serial; if neither mode is active, the
            // message ends at "@" with no address.
            if (DemoConfig.isStartListen) reader = devIp;
            else if (DemoConfig.isStartCom) reader = devCom;
            return "Connected Device@" + reader;
        }
    }
}
