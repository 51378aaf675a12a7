namespace RfidDemo.UdpUtils.SearchDevRspJson
{
    /// <summary>
    /// A reader's answer to the UDP search; msg holds the JSON of Msg as a string.
    /// </summary>
    public class SearchDevRspJsonData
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
        public string version;
        public string mac;
    }
}
