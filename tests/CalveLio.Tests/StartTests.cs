using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalveLio.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensSmsSendWindowWithItsButtonsAndSignalPicture()
        {
            string[] buttons = null;
            Image signal = null;
            ProgramRun.Run(window =>
            {
                buttons = window.Controls.OfType<Button>().Select(button => button.Text).OrderBy(text => text).ToArray();
                signal = ((PictureBox)window.Controls["pictureBoxGSMTower"]).BackgroundImage;
            });
            Assert.Equal(new[] { " Web Route 1\r\n English SMS", " Web Route 2\r\n Language SMS", "GSM SMS" }, buttons);
            Assert.NotNull(signal);
        }
    }
}
