using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    public class SerialPortParameter : Form
    {
        public Main main;
        public bool result = false;
        public SerialPortParameter(Main main) { this.main = main; }
    }
}
