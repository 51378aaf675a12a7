using System;

namespace RfidDemo.AssignUtils
{
    public static class PrivateStringFormat
    {
        /// <summary>
        /// Short device id (the 6-byte UID as 12 hex digits) to the long id: its decimal value
        /// padded with zeros to 15 digits, e.g. "00000000000A" gives "000000000000010".
        /// </summary>
        public static string shortTolongNum(this string shortNum)
        {
            return Convert.ToInt64(shortNum, 16).ToString().PadLeft(15, '0');
        }
    }
}
