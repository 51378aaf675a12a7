/*
 * Firmware update form for a connected reader. On load it asks the reader for its version through
 * main.ReaderControllor, and Update sends the URL typed in tB_Url. Both calls only send a request;
 * the replies reach androidDataAnalysis, which fills the version label or reports whether the
 * update was accepted. An empty ControlDevice.devId stops both requests and shows a notice in
 * label_State. Closing detaches the title-bar handlers and clears main.otaUpdateForm.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Shows the reader's firmware version (C0 A0 read) and sends an OTA update request with a
    /// firmware URL (C0 A0 write).
    /// </summary>
    public class OtaUpdateForm : Form
    {
        public Main main;
        public bool formState = true;

        public OtaUpdateForm(Main main)
        {
            // Turns off the cross-thread check for all controls in the process, so labels can be
            // set from a non-UI thread without an exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            InitializeComponent();
        }

        private void OtaUpdateForm_Load(object sender, EventArgs e)
        {
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            // The handlers attached here on Load are removed again in FormClosing.
            customTitleBar.MinimizeClicked += TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked += TitleBar_CloseClicked;
            if (ControlDevice.devId == "")
            {
                label_State.Text = "Please connect the device and try again";
                return;
            }
            try
            {
                // The version appears only when the reply reaches androidDataAnalysis; an
                // exception becomes an error notice.
                main.ReaderControllor.GetAmOtaVersion(ControlDevice.reader);
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        private void updateBtn_Click(object sender, EventArgs e)
        {
            if (ControlDevice.devId == "")
            {
                label_State.Text = "Please connect the device and try again";
                return;
            }
            try
            {
                label_State.Text = "OTA update sent";
                // The URL text is sent as typed, and the outcome arrives later through
                // androidDataAnalysis.
                main.ReaderControllor.SetAmOtaUpdate(ControlDevice.reader, tB_Url.Text);
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        // C0 A0 replies: [3] 80 read (version in [5]) or 81 write; [4] "1" ok.
        public void androidDataAnalysis(string[] result)
        {
            if (result[3] == "80")
            {
                // A failed version read leaves the label at its last value, which is "-" at first.
                if (result[4] == "1") label_Version.Text = result[5];
            }
            else if (result[4] == "1")
            {
                // Any value of [3] other than "80" is treated as the write reply.
                label_State.Text = "OTA update accepted";
                NotifyHelper.ShowSuccessNotify("OTA Update Success.");
            }
            else
            {
                label_State.Text = "OTA update failed";
                NotifyHelper.ShowFailNotify("OTA Update Fail.");
            }
        }

        private void OtaUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            customTitleBar.MinimizeClicked -= TitleBar_MinimizeClicked;
            customTitleBar.CloseClicked -= TitleBar_CloseClicked;
            formState = false;
            // Clears main's reference, so main no longer holds this closed form.
            main.otaUpdateForm = null;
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
        /// Lays out a borderless 520 x 285 form; because FormBorderStyle is None, customTitleBar
        /// supplies the minimize and close actions.
        /// </summary>
        private void InitializeComponent()
        {
            Color yellow = Color.FromArgb(255, 235, 60);
            this.customTitleBar = new CustomTitleBar();
            this.label_Title = new Label();
            this.label1 = new Label();
            this.label_Version = new Label();
            this.label2 = new Label();
            this.tB_Url = new TextBox();
            this.updateBtn = new Button();
            this.label_State = new Label();

            this.customTitleBar.Name = "customTitleBar";
            this.customTitleBar.Dock = DockStyle.Top;
            this.customTitleBar.Size = new Size(520, 50);

            this.label_Title.Name = "label_Title";
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = yellow;
            this.label_Title.ForeColor = Color.Black;
            this.label_Title.Font = new Font("Arial", 18F);
            this.label_Title.Location = new Point(12, 65);
            this.label_Title.Text = "      OTA Update      ";

            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 115);
            this.label1.Text = "Firmware Version:";

            this.label_Version.Name = "label_Version";
            this.label_Version.ForeColor = yellow;
            this.label_Version.Location = new Point(150, 115);
            this.label_Version.Size = new Size(200, 20);
            this.label_Version.Text = "-";

            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 155);
            this.label2.Text = "Firmware URL:";

            this.tB_Url.Name = "tB_Url";
            this.tB_Url.Location = new Point(150, 152);
            this.tB_Url.Size = new Size(358, 24);

            this.updateBtn.Name = "updateBtn";
            this.updateBtn.FlatStyle = FlatStyle.Flat;
            this.updateBtn.Font = new Font("Arial", 12F);
            this.updateBtn.ForeColor = yellow;
            this.updateBtn.Location = new Point(393, 190);
            this.updateBtn.Size = new Size(115, 39);
            this.updateBtn.Text = "Update";
            this.updateBtn.Click += new EventHandler(this.updateBtn_Click);

            this.label_State.Name = "label_State";
            this.label_State.Font = new Font("Arial", 12F);
            this.label_State.ForeColor = yellow;
            this.label_State.Location = new Point(12, 245);
            this.label_State.Size = new Size(496, 24);

            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.Font = new Font("Arial", 10.5F);
            this.ClientSize = new Size(520, 285);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "OtaUpdateForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tB_Url);
            this.Controls.Add(this.updateBtn);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.customTitleBar);
            this.FormClosing += new FormClosingEventHandler(this.OtaUpdateForm_FormClosing);
            this.Load += new EventHandler(this.OtaUpdateForm_Load);
        }

        private CustomTitleBar customTitleBar;
        private Label label_Title;
        private Label label1;
        private Label label_Version;
        private Label label2;
        private TextBox tB_Url;
        private Button updateBtn;
        private Label label_State;
    }
}
