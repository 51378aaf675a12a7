namespace RfidDemo.AssignUtils
{
    /// <summary>
    /// Inventory settings of TagGridForm's Read, set in MultiConfigForm.
    /// </summary>
    public class MultiConfig
    {
        /// <summary>0 EPC, 1 EPC of the tags with accessPwd, 2 user memory of those tags.</summary>
        public static int multiType = 0;
        public static string accessPwd = "00000000";
        public static string userStartAddr = "0";
        public static string userLen = "2";
    }
}
