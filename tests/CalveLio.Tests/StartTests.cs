/*
 * Resets the database, runs the program with "-" and checks every output line it reports: three
 * send buttons in this order and a 16x16 signal picture.
 */
using Xunit;

namespace CalveLio.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensSmsSendWindowWithItsButtonsAndSignalPicture()
        {
            Database.Reset();
            Assert.Equal(new[]
            {
                "button:  Web Route 2  Language SMS (picture)",
                "button:  Web Route 1  English SMS (picture)",
                "button: GSM SMS (picture)",
                "signal picture: {Width=16, Height=16}"
            }, ProgramRun.Run("-"));
        }
    }
}
