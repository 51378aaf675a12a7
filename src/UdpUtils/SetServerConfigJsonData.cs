namespace RfidDemo.UdpUtils.SetServerConfigJsonData
{
    /// <summary>
    /// msgType 2001: tells the reader devId to connect to serverIp:serverPort; msg holds the JSON
    /// of Msg as a string.
    /// </summary>
    public class SetServerConfigJsonData
    {
        public string devId;
        public string productId;
        public string msg;
    }

    public class Msg
    {
        public string msgType;
        public string msgAction;
        public Data data;
    }

    public class Data
    {
        public string serverIp;
        public string serverPort;
    }
}
