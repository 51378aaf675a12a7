using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class ReadExpertConfigForm : Form
    {
        public Main main;
        public TagGridForm tagGridForm;
        public bool formState = true;
        public ReadExpertConfigForm(Main main, TagGridForm tagGridForm) { this.main = main; this.tagGridForm = tagGridForm; }
        public void rfidDataAnalysis(byte cmd, string[] result) { }
    }
}
