/*
 * Tests the Parameter List dialog, which is opened from the main menu. The tests cover its load
 * against the simulated reader, its Excel export, the order in which it sends its queries, and its
 * no-device message. FakeReader takes the place of Sim: it is a TCP client that becomes the
 * controlled device, records each request line and answers only the ones it has been told to.
 * SaveFileDialogAnswers fills in the save dialog from a WinForms timer. The timer is needed
 * because the export click blocks in a modal dialog until that dialog is answered.
 */
using OfficeOpenXml;
using RfidDemo.SubForm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class ReaderParamsTests
    {
        private static void OpenParameterList(Session s, Action<ReaderParamsForm> body)
        {
            // This searches the drop-down items of every top-level menu. Single throws unless
            // exactly one item reads "Parameter List".
            ToolStripItem item = Ui.Find<MenuStrip>(s.Main, "menuStrip").Items.Cast<ToolStripMenuItem>()
                .SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == "Parameter List");
            Ui.WhileModal<ReaderParamsForm>(item.PerformClick, body);
        }

        [Fact]
        public void ParameterListShowsTheReadersValuesAndExportsThemToExcel()
        {
            // A GUID in the file name keeps repeated runs from sharing one file. The file is
            // deleted only after Ui.Run has returned.
            string file = Path.Combine(Path.GetTempPath(), "ReaderParams" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    OpenParameterList(s, form =>
                    {
                        // An export made before the load has finished must fail, and the newest
                        // notice must begin with "FAIL".
                        Ui.Click(form, "exportExcelBtn");
                        Assert.StartsWith("FAIL", Ui.Notices.Last());

                        Label state = Ui.Find<Label>(form, "label_LoadState");
                        // The whole load is given up to 15000 ms.
                        Assert.True(Ui.WaitFor(() => state.Text == "Reader Params load finish", 15000));
                        string text = Ui.Find<RichTextBox>(form, "rTB_ReaderParamMessage").Text;
                        foreach (string line in new[] { "ReaderName = RFID Reader", "ReaderDevId = " + Session.DevId, "WorkMode = MS Mode",
                            "DHCP = On", "Wi-Fi Name = ", "ReaderIP = 192.168.1.209", "Ant1Work = On", "Ant2Work = Off", "Ant4Power = 30", "RFArea = USA",
                            "ReadOutTime = 1500", "EVTALIO>" })
                            Assert.Contains(line, text);

                        // The answerer is armed before the click, because the click opens a modal
                        // save dialog that would otherwise block.
                        SaveFileDialogAnswers(file);
                        Ui.Click(form, "exportExcelBtn");
                        using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
                        {
                            ExcelWorksheet sheet = package.Workbook.Worksheets[0];
                            Assert.Equal("GENERAL COMMANDS", sheet.Cells[1, 1].Text);
                            // Rows 1 to 80 of column 1 are searched. Exactly one of them may
                            // mention ReaderIP, and that row must be indented by two spaces.
                            Assert.Equal("  ReaderIP = 192.168.1.209", Enumerable.Range(1, 80).Select(r => sheet.Cells[r, 1].Text).Single(t => t.Contains("ReaderIP")));
                        }
                    });
                }
            });
            File.Delete(file);
        }

        [Fact]
        public void EachStepWaitsForItsReplyAndAReopenedListStartsFromTheWorkModeQuery()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                using (FakeReader reader = new FakeReader(s))
                {
                    // MS mode and not reading, and the reader name; the version query (step 2) is never answered.
                    reader.Answer("C0,05,80", "C0,05,80,1,0,1,1");
                    reader.Answer("C0,07,80", "C0,07,80,1,02:00:00:00:00:0F,192.168.1.9,255.255.255.0,192.168.1.1,8.8.8.8,Fake");
                    OpenParameterList(s, form =>
                    {
                        Assert.True(Ui.WaitFor(() => reader.Count("C0,04,80") > 0));
                        Ui.Pump(1000);
                        // Sent again once the 5 ticks of the timeout pass, not at every tick.
                        Assert.InRange(reader.Count("C0,04,80"), 2, 4);
                    });

                    // Closed while loading; opened again, nothing is asked before the work mode reply.
                    reader.Answer("C0,05,80", null);
                    int before = reader.Count("C0,07,80");
                    OpenParameterList(s, form => Ui.Pump(1000));
                    Assert.Equal(before, reader.Count("C0,07,80"));
                }
            });
        }

        /// <summary>
        /// A reader played by the test over TCP and made the controlled device: it counts the
        /// program's requests and answers only those it has been given an answer for.
        /// </summary>
        private class FakeReader : IDisposable
        {
            /// <summary>
            /// Sid is put in front of every line this reader sends, and the program is expected to
            /// list the client under it.
            /// </summary>
            private const string Sid = "00000000000F";
            private readonly TcpClient client;
            /// <summary>
            /// The requests list is also the lock that guards the answers map and the reads made by
            /// Count.
            /// </summary>
            private readonly List<string> requests = new List<string>();
            /// <summary>
            /// From the start, a request of "HB" is answered with "HB".
            /// </summary>
            private readonly Dictionary<string, string> answers = new Dictionary<string, string> { ["HB"] = "HB" };

            /// <summary>
            /// Sim is disposed and the listener is started, so the program's server gets only this
            /// client. "HB" is sent first, and then a background thread reads request lines until
            /// the stream ends.
            /// </summary>
            public FakeReader(Session s)
            {
                s.Sim.Dispose();
                Ui.Click(s.Main, "serverActionBtn");
                client = new TcpClient(DemoConfig.serverIp, DemoConfig.serverPort);
                StreamReader input = new StreamReader(client.GetStream());
                // AutoFlush is on and NewLine is a single "\n", so each reply leaves at once as
                // one LF-ended line.
                StreamWriter output = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                output.WriteLine(Sid + ",HB");
                new Thread(() =>
                {
                    // When Dispose closes the client while a read is blocked, the exception is
                    // swallowed and the thread ends.
                    try
                    {
                        for (string line; (line = input.ReadLine()) != null;)
                            lock (requests)
                            {
                                requests.Add(line);
                                // Every request is counted. A request mapped to null, or not
                                // mapped at all, gets no reply.
                                if (answers.TryGetValue(line, out string answer) && answer != null) output.WriteLine(Sid + "," + answer);
                            }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                // The constructor waits until the controller lists a client whose dev is Sid. It
                // then makes that client the controlled device directly.
                Assert.True(Ui.WaitFor(() => s.Main.ReaderControllor.GetClientInfos().Any(c => c.dev == Sid)));
                ControlDevice.devId = "15";
                ControlDevice.reader = s.Main.ReaderControllor.GetClientInfos().Single(c => c.dev == Sid);
            }

            public void Answer(string request, string reply)
            {
                // A later answer for the same request replaces the earlier one. A null answer
                // silences that request.
                lock (requests) answers[request] = reply;
            }

            public int Count(string request)
            {
                lock (requests) return requests.Count(r => r == request);
            }

            public void Dispose()
            {
                client.Close();
            }
        }

        [Fact]
        public void WithNoDeviceTheListAsksToConnectOne()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    // The plain Session connects no device, so the form must report this and stop
                    // loading.
                    OpenParameterList(s, form =>
                    {
                        Assert.Contains("Please connect the device and try again", Ui.Find<RichTextBox>(form, "rTB_ReaderParamMessage").Text);
                        Assert.Equal("Reader Params load stoped", Ui.Find<Label>(form, "label_LoadState").Text);
                    });
                }
            });
        }

        /// <summary>Types the file name into the save dialog and accepts it, then its prompt (the newest window).</summary>
        private static void SaveFileDialogAnswers(string file)
        {
            // The timer ticks every 100 ms on the UI thread, so it can act while the modal dialog
            // is up.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Visible forms other than the dialog and Main are checked newest first, because
                // OpenForms is reversed.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is ReaderParamsForm || f is Main)).Reverse().ToList())
                {
                    Button button = Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "OK");
                    if (button == null) continue;
                    // The timer is disposed once it finds a button, so each timer clicks exactly
                    // once.
                    timer.Dispose();
                    // For the Save button, the file path replaces the combo box that still shows
                    // the default name. A new timer is then armed for the prompt that follows, and
                    // it will press OK.
                    if (button.Text == "Save")
                    {
                        Descendants(form).OfType<ComboBox>().First(c => c.Text == "ReaderParamsExcel").Text = file;
                        SaveFileDialogAnswers(file);
                    }
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // The control comes first, and then every nested child, depth-first.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));
        }
    }
}
