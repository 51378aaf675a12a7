using OfficeOpenXml;
using RfidDemo.SubForm;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class ReaderParamsTests
    {
        private static void OpenParameterList(Session s, Action<ReaderParamsForm> body)
        {
            ToolStripItem item = Ui.Find<MenuStrip>(s.Main, "menuStrip").Items.Cast<ToolStripMenuItem>()
                .SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == "Parameter List");
            Ui.WhileModal<ReaderParamsForm>(item.PerformClick, body);
        }

        [Fact]
        public void ParameterListShowsTheReadersValuesAndExportsThemToExcel()
        {
            string file = Path.Combine(Path.GetTempPath(), "ReaderParams" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.Run(() =>
            {
                using (Session s = Session.Connected())
                {
                    OpenParameterList(s, form =>
                    {
                        Ui.Click(form, "exportExcelBtn");
                        Assert.StartsWith("FAIL", Ui.Notices.Last());

                        Label state = Ui.Find<Label>(form, "label_LoadState");
                        Assert.True(Ui.WaitFor(() => state.Text == "Reader Params load finish", 15000));
                        string text = Ui.Find<RichTextBox>(form, "rTB_ReaderParamMessage").Text;
                        foreach (string line in new[] { "ReaderName = RFID Reader", "ReaderDevId = " + Session.DevId, "WorkMode = MS Mode",
                            "DHCP = On", "ReaderIP = 192.168.1.209", "Ant1Work = On", "Ant2Work = Off", "Ant4Power = 30", "RFArea = USA",
                            "ReadOutTime = 1500", "EVTALIO>" })
                            Assert.Contains(line, text);

                        SaveFileDialogAnswers(file);
                        Ui.Click(form, "exportExcelBtn");
                        using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
                        {
                            ExcelWorksheet sheet = package.Workbook.Worksheets[0];
                            Assert.Equal("GENERAL COMMANDS", sheet.Cells[1, 1].Text);
                            Assert.Equal("  ReaderIP = 192.168.1.209", Enumerable.Range(1, 80).Select(r => sheet.Cells[r, 1].Text).Single(t => t.Contains("ReaderIP")));
                        }
                    });
                }
            });
            File.Delete(file);
        }

        [Fact]
        public void WithNoDeviceTheListAsksToConnectOne()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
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
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is ReaderParamsForm || f is Main)).Reverse().ToList())
                {
                    Button button = Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "OK");
                    if (button == null) continue;
                    timer.Dispose();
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
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));
        }
    }
}
