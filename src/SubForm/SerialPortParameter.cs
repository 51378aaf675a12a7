/*
 * Lets the user pick one of the serial ports the system reports and a baud rate; OK copies both
 * into the shared Main instance and sets result, so the caller can tell OK from a plain close.
 */
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Asks for the serial port and baud rate; OK writes them into main.serialName and
    /// main.baudRate and sets result.
    /// </summary>
    public class SerialPortParameter : Form
    {
        public Main main;
        public bool result = false;

        public SerialPortParameter(Main main)
        {
            this.main = main;
            InitializeComponent();
            cB_PortName.Items.AddRange(SerialPort.GetPortNames());
            if (cB_PortName.Items.Count > 0) cB_PortName.SelectedIndex = 0;
            // The rate box starts with Main's current rate, and because it keeps the editable
            // default style, a rate that is not in the list can be typed.
            cB_BaudRate.Text = Convert.ToString(main.baudRate);
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing comes first, so a non-numeric rate throws before either Main field or
                // result changes, and the form stays open behind the message.
                main.baudRate = int.Parse(cB_BaudRate.Text);
                main.serialName = cB_PortName.Text;
                result = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prompt");
            }
        }

        private void InitializeComponent()
        {
            this.customTitleBar = new CustomTitleBar();
            this.cB_PortName = new ComboBox();
            this.cB_BaudRate = new ComboBox();
            this.okBtn = new Button();

            this.customTitleBar.TitleText = "Serial Port";
            this.customTitleBar.CloseClicked += (s, e) => this.Close();
            this.customTitleBar.MinimizeClicked += (s, e) => this.WindowState = FormWindowState.Minimized;

            this.cB_PortName.Name = "cB_PortName";
            this.cB_PortName.Location = new Point(20, 70);
            this.cB_PortName.Size = new Size(200, 24);

            this.cB_BaudRate.Name = "cB_BaudRate";
            this.cB_BaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cB_BaudRate.Location = new Point(20, 110);
            this.cB_BaudRate.Size = new Size(200, 24);

            this.okBtn.Name = "okBtn";
            this.okBtn.FlatStyle = FlatStyle.Flat;
            this.okBtn.ForeColor = Color.FromArgb(255, 235, 60);
            this.okBtn.Location = new Point(240, 70);
            this.okBtn.Size = new Size(100, 64);
            this.okBtn.Text = "OK";
            this.okBtn.Click += new EventHandler(this.okBtn_Click);

            this.BackColor = Color.Black;
            this.ClientSize = new Size(360, 160);
            this.Font = new Font("Arial", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.cB_PortName);
            this.Controls.Add(this.cB_BaudRate);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.customTitleBar);
        }

        private CustomTitleBar customTitleBar;
        private ComboBox cB_PortName;
        private ComboBox cB_BaudRate;
        private Button okBtn;
    }
}
