using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class WorkModeForm : Form
    {
        public Main main;
        public bool formState = true;
        public WorkModeForm(Main main) { this.main = main; }
        public void setContent(string content) { }
        public void androidDataAnalysis(byte cmd, byte respond, string[] result) { }
        public void rfidDataAnalysis(byte cmd, string[] result) { }
    }
}
