/*
 * Sends a reader's tag-programming commands from a borderless form and shows what comes back. Each
 * button parses its text boxes and hands one SDK request to send, which turns any exception into
 * an error notice and sets isError. Replies arrive separately in rfidDataAnalysis, which picks
 * fields out of the split reply by position, fills the matching boxes and logs the outcome through
 * report. Getting a value means clearing its boxes, sending, and waiting for a reply to refill
 * them. On load the form fetches power and then timeouts, and on closing it clears Main's
 * reference to itself.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Tag programmer screen: antenna power and read/write timeouts, and read / write EPC / lock /
    /// unlock of the tag in the field. Buttons only send requests; rfidDataAnalysis shows replies.
    /// </summary>
    public class TagProgrammerForm : Form
    {
        public Main main;
        /// <summary>
        /// Cleared in FormClosing and never set back, so it reads false once the form has started
        /// closing.
        /// </summary>
        public bool formState = true;
        /// <summary>
        /// Only send sets it, when a request throws; Load checks it to skip the requests that would
        /// follow.
        /// </summary>
        public bool isError = false;

        public TagProgrammerForm(Main main)
        {
            // This switch is process-wide: WinForms stops throwing when a control is touched from
            // a thread other than the one that created it, so reply handlers can write to the
            // boxes from whatever thread calls them.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            InitializeComponent();
        }

        private void TagProgrammerForm_Load(object sender, EventArgs e)
        {
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            customTitleBar.MinimizeClicked += TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked += TitleBar_CloseClicked;
            // Requests go out only when ControlDevice.devId is not empty. The second request waits
            // 50 ms after the first and is skipped once a request has thrown.
            if (ControlDevice.devId != "")
            {
                getPowerBtn_Click(null, null);
                if (!isError) System.Threading.Thread.Sleep(50);
                if (!isError) getTimeOutBtn_Click(null, null);
            }
        }

        // Runs one SDK call; an exception (no reader, bad number or hex text) shows the error notice.
        private void send(Action request)
        {
            try { request(); }
            catch (Exception ex)
            {
                isError = true;
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        private void getPowerBtn_Click(object sender, EventArgs e)
        {
            // The chained assignment blanks all four boxes, so they stay empty until a successful
            // GetPower reply refills them and no longer show old values.
            tB_Power_Ant1.Text = tB_Power_Ant2.Text = tB_Power_Ant3.Text = tB_Power_Ant4.Text = "";
            send(() => main.ReaderControllor.GetPower(ControlDevice.reader));
        }

        private void setPowerBtn_Click(object sender, EventArgs e)
        {
            // The parses run inside the lambda. If any one fails (empty text, or "300", which is
            // past byte's 255), it throws before SetPower is called, send shows the error, and
            // nothing is sent.
            send(() => main.ReaderControllor.SetPower(ControlDevice.reader, byte.Parse(tB_Power_Ant1.Text),
                byte.Parse(tB_Power_Ant2.Text), byte.Parse(tB_Power_Ant3.Text), byte.Parse(tB_Power_Ant4.Text)));
        }

        private void getTimeOutBtn_Click(object sender, EventArgs e)
        {
            tB_ReadTimeOut.Text = tB_WriteTimeOut.Text = "";
            send(() => main.ReaderControllor.GetReadWriteTimeOut(ControlDevice.reader));
        }

        private void setTimeOutBtn_Click(object sender, EventArgs e)
        {
            // ushort.Parse limits each timeout to 0 to 65535; a bad value stops the request the
            // same way as in setPowerBtn_Click.
            send(() => main.ReaderControllor.SetReadWriteTimeOut(ControlDevice.reader, ushort.Parse(tB_ReadTimeOut.Text), ushort.Parse(tB_WriteTimeOut.Text)));
        }

        private void readTagBtn_Click(object sender, EventArgs e)
        {
            // Both boxes are blanked, so the EPC and TID shown afterwards come only from a
            // successful 0x99 reply.
            tB_Epc.Text = tB_Tid.Text = "";
            send(() => main.ReaderControllor.ProgrammerReadTag(ControlDevice.reader));
        }

        private void writeEpcBtn_Click(object sender, EventArgs e)
        {
            // The EPC box is sent as typed, so a value shown by Read Tag can be edited and written
            // back.
            send(() => main.ReaderControllor.ProgrammerWriteEPC(ControlDevice.reader, DemoTool.strToHexByte(tB_Epc.Text), DemoTool.strToHexByte(tB_AccessPwd.Text)));
        }

        private void lockBtn_Click(object sender, EventArgs e)
        {
            send(() => main.ReaderControllor.ProgrammerLockTag(ControlDevice.reader, DemoTool.strToHexByte(tB_AccessPwd.Text)));
        }

        private void unlockBtn_Click(object sender, EventArgs e)
        {
            send(() => main.ReaderControllor.ProgrammerUnlockTag(ControlDevice.reader, DemoTool.strToHexByte(tB_AccessPwd.Text)));
        }

        // Replies routed by Main.ShowData; 0x90 and 0x88 (also sent here) are ignored.
        public void rfidDataAnalysis(byte cmd, string[] result)
        {
            try
            {
                // This is the default success test. The 0x95 case replaces it with its own,
                // because that reply carries hex status bytes.
                bool ok = result[2] == "1";
                switch (cmd)
                {
                    case Command.GetPower:
                        if (ok)
                        {
                            tB_Power_Ant1.Text = result[5];
                            tB_Power_Ant2.Text = result[6];
                            tB_Power_Ant3.Text = result[7];
                            tB_Power_Ant4.Text = result[8];
                        }
                        report(ok, "Get Power");
                        break;
                    case Command.SetPower:
                        report(ok, "Set Power");
                        break;
                    case 0x95:
                        // Hex statuses: 00,01 = get ok (then read, write), 01,01 = set ok.
                        bool get = Convert.ToByte(result[2], 16) == 0x00;
                        // Parsing as hex means "1" and "01" both match, and text that is not hex
                        // throws into the outer catch. For example, statuses 00,01 followed by
                        // 300,500 fill Read with 300 and Write with 500 and log "Get TimeOut
                        // Success.".
                        ok = Convert.ToByte(result[3], 16) == 0x01;
                        if (get && ok)
                        {
                            tB_ReadTimeOut.Text = result[4];
                            tB_WriteTimeOut.Text = result[5];
                        }
                        report(ok, get ? "Get TimeOut" : "Set TimeOut");
                        break;
                    case 0x99:
                        if (ok)
                        {
                            tB_Epc.Text = result[3];
                            tB_Tid.Text = result[4];
                        }
                        report(ok, "Read Tag");
                        break;
                    case 0x9A:
                        report(ok, "Write EPC");
                        break;
                    case 0x9B:
                        report(ok, "Lock");
                        break;
                    case 0x9C:
                        report(ok, "Unlock");
                        break;
                }
            }
            catch (Exception ex)
            {
                // A reply shorter than the indexes a case reads throws IndexOutOfRangeException
                // and ends here as an error notice. Boxes already filled before the throw keep
                // their new text; for example, a 7-entry GetPower reply sets Ant1 and Ant2 only.
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        // Adds the result to the log list, then shows it as a notice.
        private void report(bool ok, string what)
        {
            string text = what + (ok ? " Success." : " Fail.");
            // Each entry starts with the 24-hour time, as in "14:05:09 Read Tag Success.". Setting
            // TopIndex to the last item scrolls the list to the newest entry.
            listBox_Log.Items.Add(DateTime.Now.ToString("HH:mm:ss ") + text);
            listBox_Log.TopIndex = listBox_Log.Items.Count - 1;
            if (ok) NotifyHelper.ShowSuccessNotify(text);
            else NotifyHelper.ShowFailNotify(text);
        }

        private void TagProgrammerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            formState = false;
            // Removes the two handlers Load added, one for one, and drops Main's reference to this
            // form.
            customTitleBar.MinimizeClicked -= TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked -= TitleBar_CloseClicked;
            main.tagProgrammerForm = null;
        }

        private void TitleBar_MinimizeClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void TitleBar_CloseClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        #region//界面
        /// <summary>
        /// This is the shared accent for the heading, the group titles and the log text.
        /// </summary>
        private static readonly Color yellow = Color.FromArgb(255, 235, 60);

        /// <summary>
        /// Adds the group box directly to the form and returns it as the parent for the label, box
        /// and button helpers.
        /// </summary>
        private GroupBox group(string name, string text, int x, int y, int w, int h)
        {
            GroupBox g = new GroupBox { Name = name, Text = text, Location = new Point(x, y), Size = new Size(w, h),
                Font = new Font("Arial", 14.25F), ForeColor = yellow };
            Controls.Add(g);
            return g;
        }

        private void label(Control parent, string text, int x, int y)
        {
            // The control name is "label_" plus the text with its spaces removed, so "Access Pwd"
            // gives label_AccessPwd.
            parent.Controls.Add(new Label { Name = "label_" + text.Replace(" ", ""), Text = text, AutoSize = true,
                Location = new Point(x, y), Font = new Font("Arial", 9F), ForeColor = Color.White });
        }

        private TextBox box(Control parent, string name, string text, int x, int y, int w)
        {
            TextBox t = new TextBox { Name = name, Text = text, Location = new Point(x, y), Size = new Size(w, 21),
                Font = new Font("Arial", 9F), BackColor = Color.Black, ForeColor = Color.White };
            parent.Controls.Add(t);
            return t;
        }

        private void button(Control parent, string name, string text, int x, int y, int w, EventHandler click)
        {
            Button b = new Button { Name = name, Text = text, Location = new Point(x, y), Size = new Size(w, 26),
                FlatStyle = FlatStyle.Flat, Font = new Font("Arial", 9F), ForeColor = Color.White, UseVisualStyleBackColor = true };
            b.Click += click;
            parent.Controls.Add(b);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.customTitleBar = new CustomTitleBar { Name = "customTitleBar", TitleText = "" };
            this.Controls.Add(customTitleBar);
            this.Controls.Add(new Label { Name = "label1", Text = "Tag Programmer", AutoSize = true, Location = new Point(12, 59),
                BackColor = yellow, ForeColor = Color.Black, Font = new Font("Arial", 18F) });

            GroupBox power = group("groupBox_Power", "Antenna Power", 12, 100, 400, 90);
            label(power, "Ant1", 7, 32); tB_Power_Ant1 = box(power, "tB_Power_Ant1", "", 40, 29, 33);
            label(power, "Ant2", 108, 32); tB_Power_Ant2 = box(power, "tB_Power_Ant2", "", 141, 29, 33);
            label(power, "Ant3", 7, 61); tB_Power_Ant3 = box(power, "tB_Power_Ant3", "", 40, 58, 33);
            label(power, "Ant4", 108, 61); tB_Power_Ant4 = box(power, "tB_Power_Ant4", "", 141, 58, 33);
            label(power, "dBm", 180, 46);
            button(power, "getPowerBtn", "Get", 300, 30, 39, getPowerBtn_Click);
            button(power, "setPowerBtn", "Set", 345, 30, 39, setPowerBtn_Click);

            GroupBox timeOut = group("groupBox_TimeOut", "Read / Write TimeOut", 12, 200, 400, 70);
            label(timeOut, "Read", 7, 32); tB_ReadTimeOut = box(timeOut, "tB_ReadTimeOut", "", 45, 29, 50);
            label(timeOut, "Write", 108, 32); tB_WriteTimeOut = box(timeOut, "tB_WriteTimeOut", "", 148, 29, 50);
            label(timeOut, "ms", 205, 32);
            button(timeOut, "getTimeOutBtn", "Get", 300, 30, 39, getTimeOutBtn_Click);
            button(timeOut, "setTimeOutBtn", "Set", 345, 30, 39, setTimeOutBtn_Click);

            GroupBox tag = group("groupBox_Tag", "Tag In Field", 12, 280, 400, 160);
            label(tag, "EPC", 7, 32); tB_Epc = box(tag, "tB_Epc", "", 90, 29, 294);
            label(tag, "TID", 7, 61); tB_Tid = box(tag, "tB_Tid", "", 90, 58, 294);
            tB_Tid.ReadOnly = true;
            label(tag, "Access Pwd", 7, 90); tB_AccessPwd = box(tag, "tB_AccessPwd", "00000000", 90, 87, 80);
            button(tag, "readTagBtn", "Read", 7, 120, 80, readTagBtn_Click);
            button(tag, "writeEpcBtn", "Write EPC", 100, 120, 90, writeEpcBtn_Click);
            button(tag, "lockBtn", "Lock", 203, 120, 80, lockBtn_Click);
            button(tag, "unlockBtn", "Unlock", 296, 120, 88, unlockBtn_Click);

            this.listBox_Log = new ListBox { Name = "listBox_Log", Location = new Point(12, 450), Size = new Size(400, 150),
                BackColor = Color.Black, ForeColor = yellow, Font = new Font("Arial", 9F) };
            this.Controls.Add(listBox_Log);

            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(424, 612);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "TagProgrammerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TagProgrammerForm";
            this.FormClosing += new FormClosingEventHandler(this.TagProgrammerForm_FormClosing);
            this.Load += new EventHandler(this.TagProgrammerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomTitleBar customTitleBar;
        private TextBox tB_Power_Ant1, tB_Power_Ant2, tB_Power_Ant3, tB_Power_Ant4;
        private TextBox tB_ReadTimeOut, tB_WriteTimeOut;
        private TextBox tB_Epc, tB_Tid, tB_AccessPwd;
        private ListBox listBox_Log;
        #endregion
    }
}
