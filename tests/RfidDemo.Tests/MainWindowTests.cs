/*
 * Checks that the title bar of a freshly shown Main window ends with a four-part dotted IP and a
 * port, and that this port is DemoConfig.serverPort.
 */
using RfidDemo.AssignUtils.ViewUtils;
using System.Windows.Forms;
using Xunit;

namespace RfidDemo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void LoadingMainShowsTheGatewayIpAndAFreePortInTheTitle()
        {
            Ui.Run(() =>
            {
                Main main = new Main();
                main.Show();
                string title = Ui.Find<CustomTitleBar>(main, "customTitleBar").TitleText;
                Assert.Matches(@"IP: \d+\.\d+\.\d+\.\d+; PORT: \d+$", title);
                Assert.EndsWith("PORT: " + DemoConfig.serverPort, title);
            });
        }
    }
}
