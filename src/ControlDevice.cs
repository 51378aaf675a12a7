/*
 * Keeps the connected device's identifiers and socket state in shared statics and builds a status
 * message from the address of the active connection mode.
 */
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
            string address = "";
            // Network listening takes precedence over serial if both flags are set; with neither
            // set, the message ends at "@".
            if (DemoConfig.isStartListen) address = devIp;
            else if (DemoConfig.isStartCom) address = devCom;
            return "Connected Device@" + address;
        }
    }
}
