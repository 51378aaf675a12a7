/*
 * One-byte command codes that reply handlers compare against in their switch cases, as
 * ReadExpertConfigForm.rfidDataAnalysis does with G2Select through G2Kill.
 */
namespace RfidDemo
{
    /// <summary>
    /// Command bytes of the reader replies (result[1]) that TagGridForm routes.
    /// </summary>
    public class Command
    {
        public const byte GetWorkAnt = 0x90;
        public const byte SetWorkAnt = 0x82;
        public const byte GetPower = 0x8C;
        public const byte SetPower = 0x80;
        public const byte GetWorkTime = 0xA0;
        public const byte SetWorkTime = 0x9F;
        public const byte GetEpcAndTid = 0xE3;
        public const byte SetEpcAndTid = 0xE2;
        public const byte GetRfArea = 0x91;
        public const byte SetRfArea = 0x83;
        public const byte MultiplePolling = 0x97;
        public const byte AsyncSendTagsMessage = 0x17;
        public const byte MultiPasswordPolling = 0x79;
        public const byte AsyncSendTagData = 0x96;
        /// <summary>
        /// These six G2 codes are the only ones ReadExpertConfigForm.rfidDataAnalysis names; for
        /// any other code it returns without showing a notice.
        /// </summary>
        public const byte G2Select = 0x87;
        public const byte G2ReadData = 0x89;
        public const byte G2WriteData = 0x84;
        public const byte G2WriteEPC = 0x85;
        public const byte G2Lock = 0x86;
        public const byte G2Kill = 0x92;
    }
}
