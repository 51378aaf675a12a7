/*
 * Shows one of two panels of reader settings and exchanges them with the reader in two halves. Get
 * and Set send batches of read or write requests through send. The replies are handed back later
 * to androidDataAnalysis or rfidDataAnalysis, which fill fields or raise notices. The content
 * string is the only state the two halves share: it picks which requests go out, which panel is
 * laid out, and how an 06 write acknowledgement is named. setContent must run after both panels
 * exist, which is why InitializeComponent calls it last.
 */
using NetFrame.Net.TCP.Sock.Asynchronous;
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// "WorkMode and Config" (content "workmode") and "DeviceID and NET Config" ("netconfig")
    /// dialog. Get sends the reads of the current content; the replies (C0 sub-commands, 8A/8B)
    /// arrive through Main.ShowData and fill the fields. Set writes the fields of the current content.
    /// </summary>
    public class WorkModeForm : Form
    {
        public Main main;
        public bool formState = true;
        /// <summary>
        /// Any value other than "netconfig" behaves as the work-mode content in setContent, Get,
        /// Set and the naming of 06 acknowledgements.
        /// </summary>
        private string content = "workmode";

        public WorkModeForm(Main main)
        {
            // This is process-wide: controls written by reply handlers on other threads do not
            // raise the WinForms cross-thread exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.main = main;
            InitializeComponent();
        }

        public void setContent(string content)
        {
            this.content = content;
            bool net = content == "netconfig";
            Panel panel = net ? panel_NetConfig : panel_WorkMode;
            panel_NetConfig.Visible = net;
            panel_WorkMode.Visible = !net;
            label_Heading.Text = net ? "DeviceID and NET Config" : "WorkMode and Config";
            // Layout follows the bottom of the visible panel. The work-mode panel has 12 rows, so
            // its height is 394 at top 95 and it ends at 489. That puts the buttons at 499 and the
            // state text at 544, and makes the client area 500 by 574.
            getBtn.Top = setBtn.Top = panel.Bottom + 10;
            label_State.Top = panel.Bottom + 55;
            this.ClientSize = new Size(500, panel.Bottom + 85);
        }

        private void WorkModeForm_Load(object sender, EventArgs e)
        {
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            label_DevId.Text = ControlDevice.devId;
            // When a device id is set, Load runs Get at once to fill the fields; otherwise only
            // the hint shows and the fields stay blank.
            if (ControlDevice.devId != "") getBtn_Click(null, null);
            else label_State.Text = "Please connect the device and try again";
        }

        private bool deviceSelected()
        {
            if (ControlDevice.devId != "") return true;
            label_State.Text = "Please connect the device and try again";
            return false;
        }

        // Sends the commands one after the other with a short pause, as TagGridForm does.
        private void send(params Func<AsyncSocketState, string>[] commands)
        {
            foreach (Func<AsyncSocketState, string> command in commands)
            {
                // Return values are discarded. There is no catch here, so a command that throws
                // skips the rest of the batch, and the click handler's catch shows the error. The
                // pauses run on the calling thread, so the seven work-mode reads hold it for at
                // least 350 ms.
                command(ControlDevice.reader);
                Thread.Sleep(50);
            }
        }

        private void getBtn_Click(object sender, EventArgs e)
        {
            if (!deviceSelected()) return;
            try
            {
                Reader r = main.ReaderControllor;
                // Sub-command 06 is read for both contents, because its reply carries the DHCP and
                // heart-beat values that the two panels show separately.
                if (content == "netconfig")
                    send(r.GetAmIpConfig, r.GetAmDhcpConfig, r.GetAmWifiConfig);
                else
                    send(r.GetAndroidMachineVer, r.GetFirmVersion, r.GetHardVersion, r.GetAmWorkMode,
                        r.GetAmDhcpConfig, r.GetAmAlienSecondHttpDataConfig, r.GetAmAlienHttpDataConfig);
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        private void setBtn_Click(object sender, EventArgs e)
        {
            if (!deviceSelected()) return;
            try
            {
                Reader r = main.ReaderControllor;
                // Sub-command 06 carries both: the field this content does not show keeps the value read.
                byte dhcp = on(cB_Dhcp), heartBeat = on(cB_HeartBeat);
                if (content == "netconfig")
                {
                    // The IP fields are trimmed, but the Wi-Fi name and password go as typed,
                    // keeping any leading or trailing spaces.
                    send(d => r.SetAmDhcpConfig(d, dhcp, heartBeat),
                        d => r.SetAmIpConfig(d, tB_Ip.Text.Trim(), tB_Mask.Text.Trim(), tB_Gateway.Text.Trim(), tB_Dns.Text.Trim()),
                        d => r.SetAmWifiConfig(d, tB_WifiName.Text, tB_WifiPwd.Text));
                }
                else
                {
                    // All three intervals are parsed before anything is sent, so a non-numeric
                    // interval stops the work-mode Set before any write goes out.
                    int config = int.Parse(tB_ConfigInterval.Text), heart = int.Parse(tB_HeartInterval.Text), scan = int.Parse(tB_ScanInterval.Text);
                    send(d => r.SetAmWorkMode(d, on(cB_WorkMode), on(cB_ReadBuzzer), on(cB_WriteBuzzer)),
                        d => r.SetAmDhcpConfig(d, dhcp, heartBeat),
                        d => r.SetAmAlienSecondHttpDataConfig(d, tB_AdminUrl.Text.Trim(), config, heart),
                        d => r.SetAmAlienHttpDataConfig(d, tB_ScanUrl.Text.Trim(), scan));
                }
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        private static byte on(ComboBox comboBox)
        {
            // Index 1 is the second item of every combo here ("On", "Auto Mode") and gives 1; the
            // first item, or no selection (-1), gives 0.
            return (byte)(comboBox.SelectedIndex == 1 ? 1 : 0);
        }

        /// <summary>C0 replies: result[2] sub-command, result[3] 80 read / 81 write, result[4] "1" ok, data from result[5].</summary>
        public void androidDataAnalysis(byte cmd, byte respond, string[] result)
        {
            try
            {
                // Write acknowledgements only raise a notice. Read replies fill fields only when
                // this flag is set, so a failed read changes nothing on screen.
                bool ok = result[4] == "1";
                if (respond == 0x81)
                {
                    string name;
                    switch (cmd)
                    {
                        case 0x05: name = "Work Mode"; break;
                        // The 06 write sets DHCP and heart beat together, so the notice is named
                        // after the field the current content shows.
                        case 0x06: name = content == "netconfig" ? "DHCP" : "Heart Beat"; break;
                        case 0x07: name = "IP Config"; break;
                        case 0x08: name = "Scan Http"; break;
                        case 0x09: name = "Admin Http"; break;
                        case 0xA2: name = "Wi-Fi"; break;
                        // Acknowledgements for any other sub-command pass without a notice.
                        default: return;
                    }
                    if (ok) NotifyHelper.ShowSuccessNotify("Set " + name + " Success.");
                    else NotifyHelper.ShowFailNotify("Set " + name + " Fail.");
                    return;
                }
                if (respond != 0x80 || !ok) return;
                switch (cmd)
                {
                    case 0x04:
                        label_ReaderVer.Text = "V" + result[5];
                        break;
                    case 0x05:
                        // The numbers are used as list indexes, so "1" selects the second item. A
                        // value past the end of a list throws and the catch shows the error, but
                        // combos set before it keep their new selection.
                        cB_WorkMode.SelectedIndex = int.Parse(result[5]);
                        cB_ReadBuzzer.SelectedIndex = int.Parse(result[6]);
                        cB_WriteBuzzer.SelectedIndex = int.Parse(result[7]);
                        break;
                    case 0x06:
                        cB_Dhcp.SelectedIndex = int.Parse(result[5]);
                        cB_HeartBeat.SelectedIndex = int.Parse(result[6]);
                        break;
                    case 0x07:
                        label_Mac.Text = result[5];
                        tB_Ip.Text = result[6];
                        tB_Mask.Text = result[7];
                        tB_Gateway.Text = result[8];
                        tB_Dns.Text = result[9];
                        break;
                    case 0x08:
                        tB_ScanUrl.Text = result[5];
                        tB_ScanInterval.Text = result[6];
                        break;
                    case 0x09:
                        tB_AdminUrl.Text = result[5];
                        tB_ConfigInterval.Text = result[6];
                        tB_HeartInterval.Text = result[7];
                        break;
                    case 0xA2:
                        tB_WifiName.Text = result[5];
                        tB_WifiPwd.Text = result[6];
                        break;
                }
            }
            catch (Exception ex)
            {
                NotifyHelper.ShowErrorNotify(ex.Message);
            }
        }

        /// <summary>8A firmware / 8B hardware version: result[2] "1" ok, result[3] version.</summary>
        public void rfidDataAnalysis(byte cmd, string[] result)
        {
            // Failed replies are ignored, and any other command that reaches this method leaves
            // the labels unchanged.
            if (result[2] != "1") return;
            if (cmd == 0x8A) label_FirmVer.Text = result[3];
            else if (cmd == 0x8B) label_HardVer.Text = result[3];
        }

        private void WorkModeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            formState = false;
            // Drops Main's reference to this form; formState stays false from here on.
            main.workModeForm = null;
        }

        // Adds a caption and the control as the next row of the panel.
        private static T Row<T>(Panel panel, string caption, T control) where T : Control
        {
            // Each row adds two controls, so Controls.Count / 2 is the row index. The third row,
            // with 4 controls already present, gets y = 10 + 2 * 32 = 74. This holds only while
            // the panel contains nothing but Row-made pairs.
            int y = 10 + panel.Controls.Count / 2 * 32;
            panel.Controls.Add(new Label { Name = control.Name + "Caption", Text = caption, AutoSize = true, ForeColor = Color.White, Location = new Point(20, y + 3) });
            control.Location = new Point(170, y);
            control.Size = new Size(300, 24);
            panel.Controls.Add(control);
            // The height is reset to the bottom of the latest row, and setContent places the
            // buttons from it.
            panel.Height = y + 32;
            return control;
        }

        private static TextBox Box(string name)
        {
            return new TextBox { Name = name, BackColor = Color.Black, ForeColor = Color.White };
        }

        private static ComboBox Combo(string name, params string[] items)
        {
            // DropDownList limits the choice to the listed items, so SelectedIndex maps directly
            // onto what on() reads.
            ComboBox comboBox = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, BackColor = Color.Black, ForeColor = Color.White };
            comboBox.Items.AddRange(items);
            return comboBox;
        }

        private static Label Value(string name)
        {
            return new Label { Name = name, ForeColor = Color.FromArgb(255, 235, 60) };
        }

        private static Button Flat(string name, string text, int x)
        {
            // Y is 0 here; setContent moves both buttons under the visible panel.
            return new Button { Name = name, Text = text, FlatStyle = FlatStyle.Flat, ForeColor = Color.FromArgb(255, 235, 60), Location = new Point(x, 0), Size = new Size(120, 36) };
        }

        private void InitializeComponent()
        {
            this.customTitleBar = new CustomTitleBar { Name = "customTitleBar" };
            this.customTitleBar.MinimizeClicked += (s, e) => this.WindowState = FormWindowState.Minimized;
            this.customTitleBar.CloseClicked += (s, e) => this.Close();
            this.label_Heading = new Label { Name = "label_Heading", AutoSize = true, Font = new Font("Arial", 14.25F), ForeColor = Color.FromArgb(255, 235, 60), Location = new Point(20, 60) };

            this.panel_WorkMode = new Panel { Name = "panel_WorkMode", Location = new Point(0, 95), Width = 500 };
            this.label_ReaderVer = Row(panel_WorkMode, "Reader Version", Value("label_ReaderVer"));
            this.label_FirmVer = Row(panel_WorkMode, "Module Firm Ver", Value("label_FirmVer"));
            this.label_HardVer = Row(panel_WorkMode, "Module Hard Ver", Value("label_HardVer"));
            this.cB_WorkMode = Row(panel_WorkMode, "Work Mode", Combo("cB_WorkMode", "MS Mode", "Auto Mode"));
            this.cB_ReadBuzzer = Row(panel_WorkMode, "Read Buzzer", Combo("cB_ReadBuzzer", "Off", "On"));
            this.cB_WriteBuzzer = Row(panel_WorkMode, "Write Buzzer", Combo("cB_WriteBuzzer", "Off", "On"));
            this.tB_AdminUrl = Row(panel_WorkMode, "Admin URL", Box("tB_AdminUrl"));
            this.tB_ConfigInterval = Row(panel_WorkMode, "Config Interval (s)", Box("tB_ConfigInterval"));
            this.tB_HeartInterval = Row(panel_WorkMode, "Heart Interval (s)", Box("tB_HeartInterval"));
            this.cB_HeartBeat = Row(panel_WorkMode, "Heart Beat", Combo("cB_HeartBeat", "Off", "On"));
            this.tB_ScanUrl = Row(panel_WorkMode, "Scan URL", Box("tB_ScanUrl"));
            this.tB_ScanInterval = Row(panel_WorkMode, "Scan Interval (s)", Box("tB_ScanInterval"));

            this.panel_NetConfig = new Panel { Name = "panel_NetConfig", Location = new Point(0, 95), Width = 500 };
            this.label_DevId = Row(panel_NetConfig, "Device ID", Value("label_DevId"));
            this.label_Mac = Row(panel_NetConfig, "MAC", Value("label_Mac"));
            this.cB_Dhcp = Row(panel_NetConfig, "DHCP", Combo("cB_Dhcp", "Off", "On"));
            this.tB_Ip = Row(panel_NetConfig, "IP", Box("tB_Ip"));
            this.tB_Mask = Row(panel_NetConfig, "Subnet Mask", Box("tB_Mask"));
            this.tB_Gateway = Row(panel_NetConfig, "Gateway", Box("tB_Gateway"));
            this.tB_Dns = Row(panel_NetConfig, "DNS", Box("tB_Dns"));
            this.tB_WifiName = Row(panel_NetConfig, "Wi-Fi Name", Box("tB_WifiName"));
            this.tB_WifiPwd = Row(panel_NetConfig, "Wi-Fi Password", Box("tB_WifiPwd"));

            this.getBtn = Flat("getBtn", "Get", 170);
            this.getBtn.Click += new EventHandler(this.getBtn_Click);
            this.setBtn = Flat("setBtn", "Set", 350);
            this.setBtn.Click += new EventHandler(this.setBtn_Click);
            this.label_State = new Label { Name = "label_State", AutoSize = true, ForeColor = Color.Gray, Location = new Point(20, 0) };

            this.BackColor = Color.Black;
            this.Font = new Font("Arial", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "WorkModeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] { panel_WorkMode, panel_NetConfig, label_Heading, getBtn, setBtn, label_State, customTitleBar });
            this.FormClosing += new FormClosingEventHandler(this.WorkModeForm_FormClosing);
            this.Load += new EventHandler(this.WorkModeForm_Load);
            setContent("workmode");
        }

        private CustomTitleBar customTitleBar;
        private Label label_Heading, label_State, label_ReaderVer, label_FirmVer, label_HardVer, label_DevId, label_Mac;
        private Panel panel_WorkMode, panel_NetConfig;
        private ComboBox cB_WorkMode, cB_ReadBuzzer, cB_WriteBuzzer, cB_HeartBeat, cB_Dhcp;
        private TextBox tB_AdminUrl, tB_ConfigInterval, tB_HeartInterval, tB_ScanUrl, tB_ScanInterval;
        private TextBox tB_Ip, tB_Mask, tB_Gateway, tB_Dns, tB_WifiName, tB_WifiPwd;
        private Button getBtn, setBtn;
    }
}
