using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class TagProgrammerForm : Form
    {
        public Main main;
        public bool formState = true;
        public TagProgrammerForm(Main main) { this.main = main; }
        public void rfidDataAnalysis(byte cmd, string[] result) { }
    }
}
