/*
 * Runs a factory restore by sending seven requests in one go and then counting their
 * confirmations. restoreBtn_Click resets the progress, sets restoring and sends all seven through
 * main.ReaderControllor. Replies arrive later in androidDataAnalysis or rfidDataAnalysis, and both
 * pass them to stepDone. stepDone appends one line per reply and ends the run at the first failure
 * or when doneCount reaches StepCount. Replies that arrive while restoring is false are ignored.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Restores the reader's factory settings: writes the factory values of the reader side (C0
    /// 05, 06, 08, 09, A2), restores the RFID module (CD) and reboots (88); each confirmation is
    /// listed as it arrives.
    /// </summary>
    public class RestoreSetForm : Form
    {
        /// <summary>
        /// Must equal the number of requests sent in restoreBtn_Click: five C0 writes, the module
        /// restore and the reboot.
        /// </summary>
        private const int StepCount = 7;
        public Main main;
        public bool formState = true;
        /// <summary>
        /// Stays true only from sending until the first failure or the seventh success; stepDone
        /// checks it first.
        /// </summary>
        private bool restoring = false;
        private int doneCount = 0;

        public RestoreSetForm(Main main)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            InitializeComponent();
        }

        private void RestoreSetForm_Load(object sender, EventArgs e)
        {
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            customTitleBar.MinimizeClicked += TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked += TitleBar_CloseClicked;
            if (ControlDevice.devId == "") label_State.Text = "Please connect the device and try again";
        }

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            if (ControlDevice.devId == "")
            {
                label_State.Text = "Please connect the device and try again";
                return;
            }
            // Any answer but OK cancels before any state changes.
            if (MessageBox.Show("Restore the factory settings and reboot the reader?", "Warm reminder", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;

            label_Steps.Text = "";
            label_State.Text = "Restoring...";
            // Reset before sending, so the reply to the first request already counts toward this
            // run.
            doneCount = 0;
            restoring = true;
            try
            {
                // The reader answers in order; the reboot goes last.
                main.ReaderControllor.SetAmWorkMode(ControlDevice.reader, 0, 1, 1);
                main.ReaderControllor.SetAmDhcpConfig(ControlDevice.reader, 1, 0);
                main.ReaderControllor.SetAmAlienHttpDataConfig(ControlDevice.reader, "", 30);
                main.ReaderControllor.SetAmAlienSecondHttpDataConfig(ControlDevice.reader, "", 30, 30);
                main.ReaderControllor.SetAmWifiConfig(ControlDevice.reader, "", "");
                main.ReaderControllor.RestoreModuleFactory(ControlDevice.reader);
                main.ReaderControllor.RebootDevice(ControlDevice.reader);
            }
            catch (Exception ex)
            {
                // An exception stops the run; requests already sent may still be answered, but
                // stepDone drops those replies once restoring is false.
                restoring = false;
                label_State.Text = "Restore failed";
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        // C0 write confirmations (respond 0x81) of 05, 06, 08, 09 and A2.
        public void androidDataAnalysis(byte cmd, byte respond, string[] result)
        {
            // Any cmd other than 05, 06, 08 or 09 is labelled Wi-Fi, so the A2 reply gets that
            // name.
            string name = cmd == 0x05 ? "Work Mode" : cmd == 0x06 ? "DHCP and Heartbeat" : cmd == 0x08 ? "Scan HTTP"
                : cmd == 0x09 ? "Admin HTTP" : "Wi-Fi";
            // result[4] equal to "1" marks success, as in OtaUpdateForm's C0 replies.
            stepDone(name, "restored", result[4] == "1");
        }

        // 0xCD module restore and 0x88 reboot replies.
        public void rfidDataAnalysis(byte cmd, string[] result)
        {
            // Other command codes are ignored; for these two, success is result[2] equal to "1".
            if (cmd == 0xCD) stepDone("RFID Module", "restored", result[2] == "1");
            else if (cmd == 0x88) stepDone("Reboot", "OK", result[2] == "1");
        }

        private void stepDone(string step, string okWord, bool ok)
        {
            // Example: after six good replies doneCount is 6, and the seventh makes it 7 and
            // reports success. A failure at the third reply ends the run, and the four later
            // replies are dropped here.
            if (!restoring) return;
            label_Steps.Text += step + " " + (ok ? okWord : "failed") + "\n";
            if (!ok)
            {
                restoring = false;
                label_State.Text = "Restore failed";
                NotifyHelper.ShowFailNotify("Restore Factory Settings Fail.");
            }
            else if (++doneCount == StepCount)
            {
                restoring = false;
                label_State.Text = "Restore success";
                NotifyHelper.ShowSuccessNotify("Restore Factory Settings Success.");
            }
        }

        private void RestoreSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            customTitleBar.MinimizeClicked -= TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked -= TitleBar_CloseClicked;
            formState = false;
            // Clears main's reference, so main no longer holds this closed form.
            main.restoreSetForm = null;
        }

        private void TitleBar_MinimizeClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void TitleBar_CloseClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// label_Steps is 300 x 160 px, and stepDone adds one line to it for each reply.
        /// </summary>
        private void InitializeComponent()
        {
            Color yellow = Color.FromArgb(255, 235, 60);
            this.customTitleBar = new CustomTitleBar();
            this.label_Title = new Label();
            this.restoreBtn = new Button();
            this.label_Steps = new Label();
            this.label_State = new Label();

            this.customTitleBar.Name = "customTitleBar";
            this.customTitleBar.Dock = DockStyle.Top;
            this.customTitleBar.Size = new Size(460, 50);

            this.label_Title.Name = "label_Title";
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = yellow;
            this.label_Title.ForeColor = Color.Black;
            this.label_Title.Font = new Font("Arial", 18F);
            this.label_Title.Location = new Point(12, 65);
            this.label_Title.Text = "  Restore Factory Settings  ";

            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.FlatStyle = FlatStyle.Flat;
            this.restoreBtn.Font = new Font("Arial", 12F);
            this.restoreBtn.ForeColor = yellow;
            this.restoreBtn.Location = new Point(330, 110);
            this.restoreBtn.Size = new Size(115, 39);
            this.restoreBtn.Text = "Restore";
            this.restoreBtn.Click += new EventHandler(this.restoreBtn_Click);

            this.label_Steps.Name = "label_Steps";
            this.label_Steps.Font = new Font("Arial", 10.5F);
            this.label_Steps.ForeColor = Color.White;
            this.label_Steps.Location = new Point(12, 110);
            this.label_Steps.Size = new Size(300, 160);

            this.label_State.Name = "label_State";
            this.label_State.Font = new Font("Arial", 12F);
            this.label_State.ForeColor = yellow;
            this.label_State.Location = new Point(12, 280);
            this.label_State.Size = new Size(436, 24);

            this.BackColor = Color.Black;
            this.ClientSize = new Size(460, 320);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "RestoreSetForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.restoreBtn);
            this.Controls.Add(this.label_Steps);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.customTitleBar);
            this.FormClosing += new FormClosingEventHandler(this.RestoreSetForm_FormClosing);
            this.Load += new EventHandler(this.RestoreSetForm_Load);
        }

        private CustomTitleBar customTitleBar;
        private Label label_Title;
        private Button restoreBtn;
        private Label label_Steps;
        private Label label_State;
    }
}
