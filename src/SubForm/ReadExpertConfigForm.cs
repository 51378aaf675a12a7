/*
 * Sends Gen2 tag commands built from the form's boxes through main.ReaderControllor. Each command
 * is wrapped by Send, so a parse error or an SDK exception becomes an error notice instead of
 * escaping the click handler. Bank and AccessPwd are read again at every click, so the current
 * combo and password text apply to read, write, write EPC and lock. Replies arrive later in
 * rfidDataAnalysis, which names the command, fills tB_Data after a successful read and shows a
 * success or fail notice.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Gen2 tag access: select, read, write, write EPC, lock and kill. Replies come back from
    /// TagGridForm into rfidDataAnalysis.
    /// </summary>
    public class ReadExpertConfigForm : Form
    {
        public Main main;
        public TagGridForm tagGridForm;
        public bool formState = true;

        public ReadExpertConfigForm(Main main, TagGridForm tagGridForm)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            this.tagGridForm = tagGridForm;
            InitializeComponent();
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
        }

        // Runs one SDK request; errors (reader gone, bad hex or number) become an error notice.
        private void Send(Action request)
        {
            try
            {
                request();
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        /// <summary>
        /// The combo index is the bank: 0 Reserved, 1 EPC, 2 TID, 3 User; the box starts at 3.
        /// </summary>
        private byte Bank => (byte)cB_MemBank.SelectedIndex;
        /// <summary>
        /// It is evaluated inside the Send lambdas, so badly formed password text throws inside the
        /// try and shows as an error notice.
        /// </summary>
        private byte[] AccessPwd => DemoTool.strToHexByte(tB_AccessPwd.Text);

        private void selectBtn_Click(object sender, EventArgs e)
        {
            Send(() => main.ReaderControllor.G2Select(ControlDevice.reader, DemoTool.strToHexByte(tB_SelectEpc.Text)));
        }

        private void readBtn_Click(object sender, EventArgs e)
        {
            // Emptied first so that only data from the reply is shown.
            tB_Data.Text = "";
            // int.Parse throws FormatException for an empty or non-numeric start or length, and
            // Send catches it; the defaults are start 0 and 2 words.
            Send(() => main.ReaderControllor.G2ReadData(ControlDevice.reader, Bank, int.Parse(tB_StartAddr.Text), int.Parse(tB_WordCount.Text), AccessPwd));
        }

        private void writeBtn_Click(object sender, EventArgs e)
        {
            // Uses the same bank, start address and password as read, with tB_Data parsed as hex.
            Send(() => main.ReaderControllor.G2WriteData(ControlDevice.reader, Bank, int.Parse(tB_StartAddr.Text), DemoTool.strToHexByte(tB_Data.Text), AccessPwd));
        }

        private void writeEpcBtn_Click(object sender, EventArgs e)
        {
            Send(() => main.ReaderControllor.G2WriteEPC(ControlDevice.reader, DemoTool.strToHexByte(tB_NewEpc.Text), AccessPwd));
        }

        private void lockBtn_Click(object sender, EventArgs e)
        {
            // The lock action is the combo index, 0 Unlock or 1 Lock, and applies to the bank
            // chosen in cB_MemBank.
            Send(() => main.ReaderControllor.G2Lock(ControlDevice.reader, Bank, (byte)cB_LockAction.SelectedIndex, AccessPwd));
        }

        private void killBtn_Click(object sender, EventArgs e)
        {
            // Kill sends only the kill password; the access password box plays no part.
            Send(() => main.ReaderControllor.G2Kill(ControlDevice.reader, DemoTool.strToHexByte(tB_KillPwd.Text)));
        }

        public void rfidDataAnalysis(byte cmdType, string[] result)
        {
            try
            {
                string name;
                // Only the six Gen2 codes get a name; any other code returns at once, so replies
                // to other commands routed here show nothing.
                switch (cmdType)
                {
                    case Command.G2Select: name = "Select"; break;
                    case Command.G2ReadData: name = "Read Data"; break;
                    case Command.G2WriteData: name = "Write Data"; break;
                    case Command.G2WriteEPC: name = "Write EPC"; break;
                    case Command.G2Lock: name = "Lock"; break;
                    case Command.G2Kill: name = "Kill"; break;
                    default: return;
                }
                // result[2] equal to "1" means success, and for a read the data text is in
                // result[3].
                if (result[2] == "1")
                {
                    if (cmdType == Command.G2ReadData) tB_Data.Text = result[3];
                    NotifyHelper.ShowSuccessNotify(name + " Success.");
                }
                else
                {
                    NotifyHelper.ShowFailNotify(name + " Fail.");
                }
            }
            catch (Exception ex)
            {
                // Also catches an index error from a reply array that is too short.
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        private void ReadExpertConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.formState = false;
        }

        // Adds a control with the dialog's colours; rows are 40 px apart.
        private T Add<T>(T control, string name, string text, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, 26);
            control.ForeColor = Color.White;
            control.BackColor = Color.Black;
            // Buttons are made flat with yellow text, overriding the white set above. Combo boxes
            // become DropDownList, so only listed items can be chosen and Bank and the lock action
            // stay valid indexes.
            if (control is Button button)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.FromArgb(255, 235, 60);
            }
            if (control is ComboBox comboBox) comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Labels sit at y 73 + 40i beside fields at 70 + 40i, so Kill Pwd (i = 6) is at 313 and
        /// tB_KillPwd at 310; Start and Len share the Bank row.
        /// </summary>
        private void InitializeComponent()
        {
            this.customTitleBar = new CustomTitleBar { Name = "customTitleBar" };
            this.customTitleBar.MinimizeClicked += (s, e) => this.WindowState = FormWindowState.Minimized;
            this.customTitleBar.CloseClicked += (s, e) => this.Close();
            this.Controls.Add(this.customTitleBar);

            string[] labels = { "Select EPC", "Bank", "Access Pwd", "Data", "New EPC", "Lock", "Kill Pwd" };
            for (int i = 0; i < labels.Length; i++)
                Add(new Label(), "label" + (i + 1), labels[i], 20, 73 + 40 * i, 105);
            Add(new Label(), "label8", "Start", 265, 113, 45);
            Add(new Label(), "label9", "Len", 375, 113, 35);

            tB_SelectEpc = Add(new TextBox(), "tB_SelectEpc", "", 130, 70, 300);
            selectBtn = Add(new Button(), "selectBtn", "Select", 450, 68, 110);
            cB_MemBank = Add(new ComboBox(), "cB_MemBank", "", 130, 110, 120);
            cB_MemBank.Items.AddRange(new object[] { "Reserved", "EPC", "TID", "User" });
            cB_MemBank.SelectedIndex = 3;
            tB_StartAddr = Add(new TextBox(), "tB_StartAddr", "0", 310, 110, 50);
            tB_WordCount = Add(new TextBox(), "tB_WordCount", "2", 410, 110, 50);
            tB_AccessPwd = Add(new TextBox(), "tB_AccessPwd", "00000000", 130, 150, 120);
            tB_Data = Add(new TextBox(), "tB_Data", "", 130, 190, 300);
            readBtn = Add(new Button(), "readBtn", "Read", 450, 188, 52);
            writeBtn = Add(new Button(), "writeBtn", "Write", 508, 188, 52);
            tB_NewEpc = Add(new TextBox(), "tB_NewEpc", "", 130, 230, 300);
            writeEpcBtn = Add(new Button(), "writeEpcBtn", "Write EPC", 450, 228, 110);
            cB_LockAction = Add(new ComboBox(), "cB_LockAction", "", 130, 270, 120);
            cB_LockAction.Items.AddRange(new object[] { "Unlock", "Lock" });
            cB_LockAction.SelectedIndex = 1;
            lockBtn = Add(new Button(), "lockBtn", "Lock", 450, 268, 110);
            tB_KillPwd = Add(new TextBox(), "tB_KillPwd", "00000000", 130, 310, 120);
            killBtn = Add(new Button(), "killBtn", "Kill", 450, 308, 110);

            selectBtn.Click += new EventHandler(this.selectBtn_Click);
            readBtn.Click += new EventHandler(this.readBtn_Click);
            writeBtn.Click += new EventHandler(this.writeBtn_Click);
            writeEpcBtn.Click += new EventHandler(this.writeEpcBtn_Click);
            lockBtn.Click += new EventHandler(this.lockBtn_Click);
            killBtn.Click += new EventHandler(this.killBtn_Click);

            this.BackColor = Color.Black;
            this.ClientSize = new Size(580, 355);
            this.Font = new Font("Arial", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ReadExpertConfigForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.ReadExpertConfigForm_FormClosing);
        }

        private CustomTitleBar customTitleBar;
        private TextBox tB_SelectEpc, tB_StartAddr, tB_WordCount, tB_AccessPwd, tB_Data, tB_NewEpc, tB_KillPwd;
        private ComboBox cB_MemBank, cB_LockAction;
        private Button selectBtn, readBtn, writeBtn, writeEpcBtn, lockBtn, killBtn;
    }
}
