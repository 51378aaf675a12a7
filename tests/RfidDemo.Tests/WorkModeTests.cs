/*
 * Round-trip tests of the work mode window in its two views, workmode and netconfig, against the
 * simulated reader. Each test opens the window modally through WhileModal and waits for the
 * reader's values to appear. It then edits them, clicks set and waits until Ui.Notices holds every
 * expected success message. Next it reopens the window to check that the values were stored.
 * Finally it opens the other view to check that a setting the reader sends back together with the
 * changed ones has kept its value.
 */
using RfidDemo.SubForm;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class WorkModeTests
    {
        /// <summary>
        /// Text of the named control anywhere in the form; for a combo box this is the shown item.
        /// </summary>
        static string T(Form f, string name) { return Ui.Find<Control>(f, name).Text; }

        static void WaitForNotices(params string[] messages)
        {
            // Passes once every expected message ends some recorded notice. On timeout, the
            // failure text lists all notices collected so far.
            Assert.True(Ui.WaitFor(() => messages.All(m => Ui.Notices.Any(n => n.EndsWith(m))), 10000), string.Join(" | ", Ui.Notices));
        }

        [Fact]
        public void WorkModeContentReadsAndWritesTheReaderSettings()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("workmode"), f =>
                    {
                        // The values arrive after the window is shown, so the test first waits for
                        // the hardware version and scan interval before reading the rest.
                        Assert.True(Ui.WaitFor(() => T(f, "label_HardVer") == "V1.0.0" && T(f, "tB_ScanInterval") == "30"));
                        Assert.Equal(new[] { "V1.0.0", "V1.0.0", "MS Mode", "On", "On", "30", "Off" },
                            new[] { "label_ReaderVer", "label_FirmVer", "cB_WorkMode", "cB_ReadBuzzer", "cB_WriteBuzzer", "tB_HeartInterval", "cB_HeartBeat" }.Select(n => T(f, n)));
                        // Per the asserts after reopening, index 1 of the work mode reads back as
                        // Auto Mode, index 0 of the write buzzer as Off, and index 1 of the
                        // heartbeat as On.
                        Ui.Find<ComboBox>(f, "cB_WorkMode").SelectedIndex = 1;
                        Ui.Find<ComboBox>(f, "cB_WriteBuzzer").SelectedIndex = 0;
                        Ui.Find<ComboBox>(f, "cB_HeartBeat").SelectedIndex = 1;
                        Ui.SetText(f, "tB_AdminUrl", "http://admin.local/cfg");
                        Ui.SetText(f, "tB_HeartInterval", "45");
                        Ui.SetText(f, "tB_ScanUrl", "http://scan.local/up");
                        Ui.SetText(f, "tB_ScanInterval", "12");
                        Ui.Click(f, "setBtn");
                        // One click of set yields four separate success notices, one for each
                        // group of settings, and all four must appear.
                        WaitForNotices("Set Work Mode Success.", "Set Heart Beat Success.", "Set Admin Http Success.", "Set Scan Http Success.");
                    });
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("workmode"), f =>
                    {
                        Assert.True(Ui.WaitFor(() => T(f, "tB_ScanInterval") == "12" && T(f, "cB_HeartBeat") == "On"));
                        // tB_ConfigInterval was not edited, so it still reads 30; the read buzzer
                        // stays On.
                        Assert.Equal(new[] { "Auto Mode", "On", "Off", "http://admin.local/cfg", "30", "45", "http://scan.local/up" },
                            new[] { "cB_WorkMode", "cB_ReadBuzzer", "cB_WriteBuzzer", "tB_AdminUrl", "tB_ConfigInterval", "tB_HeartInterval", "tB_ScanUrl" }.Select(n => T(f, n)));
                    });
                    // DHCP, sent back with the heartbeat, is unchanged.
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("netconfig"), f =>
                        Assert.True(Ui.WaitFor(() => T(f, "cB_Dhcp") == "On")));
                }
            });
        }

        [Fact]
        public void NetConfigContentReadsAndWritesTheNetworkSettings()
        {
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("netconfig"), f =>
                    {
                        // Waiting on DNS and DHCP together means both the network values and the
                        // DHCP state have arrived.
                        Assert.True(Ui.WaitFor(() => T(f, "tB_Dns") == "114.114.114.114" && T(f, "cB_Dhcp") == "On"));
                        Assert.Equal(Session.DevId, T(f, "label_DevId"));
                        // The MAC shown in the form must equal the third column of the reader's
                        // row in the main window's list.
                        Assert.Equal(s.Readers.Items[0].SubItems[2].Text, T(f, "label_Mac"));
                        // Index 0 of the DHCP box reads back as Off after reopening.
                        Ui.Find<ComboBox>(f, "cB_Dhcp").SelectedIndex = 0;
                        Ui.SetText(f, "tB_Ip", "10.0.0.5");
                        Ui.SetText(f, "tB_Mask", "255.255.0.0");
                        Ui.SetText(f, "tB_Gateway", "10.0.0.1");
                        Ui.SetText(f, "tB_Dns", "8.8.8.8");
                        Ui.SetText(f, "tB_WifiName", "shop");
                        Ui.SetText(f, "tB_WifiPwd", "secret 1");
                        Ui.Click(f, "setBtn");
                        // One click of set yields three separate notices, for DHCP, the IP
                        // settings and Wi-Fi.
                        WaitForNotices("Set DHCP Success.", "Set IP Config Success.", "Set Wi-Fi Success.");
                    });
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("netconfig"), f =>
                    {
                        Assert.True(Ui.WaitFor(() => T(f, "tB_Dns") == "8.8.8.8" && T(f, "tB_WifiPwd") == "secret 1"));
                        // The MAC was not edited, so it still matches the reader row.
                        Assert.Equal(new[] { "Off", "10.0.0.5", "255.255.0.0", "10.0.0.1", "shop", s.Readers.Items[0].SubItems[2].Text },
                            new[] { "cB_Dhcp", "tB_Ip", "tB_Mask", "tB_Gateway", "tB_WifiName", "label_Mac" }.Select(n => T(f, n)));
                    });
                    // The heartbeat, sent back with DHCP, is unchanged.
                    Ui.WhileModal<WorkModeForm>(() => s.Main.showWorkModeForm("workmode"), f =>
                        Assert.True(Ui.WaitFor(() => T(f, "cB_HeartBeat") == "Off")));
                }
            });
        }
    }
}
