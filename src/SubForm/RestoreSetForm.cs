using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class RestoreSetForm : Form
    {
        public Main main;
        public bool formState = true;
        public RestoreSetForm(Main main) { this.main = main; }
        public void androidDataAnalysis(byte cmd, byte respond, string[] result) { }
        public void rfidDataAnalysis(byte cmd, string[] result) { }
    }
}
