using System;
using System.Linq;

namespace RfidDemo.AssignUtils
{
    public class DemoTool
    {
        /// <summary>
        /// Keeps the ASCII letters and digits, e.g. "/dev/ttyUSB0" gives "devttyUSB0".
        /// </summary>
        public static string extractAsciiLettersAndDigits(string text)
        {
            return new string(text.Where(c => c < 128 && char.IsLetterOrDigit(c)).ToArray());
        }

        /// <summary>
        /// Hex text to bytes, two digits a byte ("97" gives 0x97); spaces are ignored and an odd
        /// digit count takes a leading 0. Throws on text that is not hex.
        /// </summary>
        public static byte[] strToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if (hexString.Length % 2 != 0) hexString = "0" + hexString;
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
