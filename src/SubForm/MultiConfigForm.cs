using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class MultiConfigForm : Form
    {
        public Main main;
        public bool formState = true;
        public MultiConfigForm(Main main) { this.main = main; }
    }
}
