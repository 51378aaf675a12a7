using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class OtaUpdateForm : Form
    {
        public Main main;
        public bool formState = true;
        public OtaUpdateForm(Main main) { this.main = main; }
        public void androidDataAnalysis(string[] result) { }
    }
}
