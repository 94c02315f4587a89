/*
 * Drives the device info page of the form: board ID, description, watchdog timeout, loading
 * defaults, and saving or clearing the log. Where a setting should reach the simulated module, a
 * second handle on the same device and board reads it back. Each test uses its own board ID so
 * module settings kept for the process do not carry over.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static USB_2000_Utility.Tests.FormDriver;

namespace USB_2000_Utility.Tests
{
    public class DeviceInfoPageTests
    {
        private const string POWER_CYCLE = "Please power cycle the module to take effect.";

        /// <summary>
        /// The module hands the nickname back as ASCII bytes, so a null array is enough here; a
        /// successful read replaces it.
        /// </summary>
        private static string NickName(ICPDAS.ICPDAS_USBIO io)
        {
            byte[] name = null;
            io.GetDeviceNickName(ref name);
            return Encoding.ASCII.GetString(name);
        }

        [Fact]
        public void BoardIDCanBeSetOnlyAbove15()
        {
            // Board ID 2 leaves the set button disabled. Board 20 enables it, and a set answers
            // only with the power cycle prompt.
            using (FormUSBDevice form = Open(1043, 2))
            {
                Assert.False(Find<Button>(form, "btnSetBoardID").Enabled);
            }
            using (FormUSBDevice form = Open(1043, 20))
            {
                Find<NumericUpDown>(form, "numBoardID").Value = 5;
                Assert.Equal(new[] { POWER_CYCLE }, Click(form, "btnSetBoardID"));
            }
        }

        [Fact]
        public void DescriptionAndTimeoutAreWrittenAndALongDescriptionIsRefused()
        {
            using (FormUSBDevice form = Open(1043, 21))
            using (ICPDAS.ICPDAS_USBIO io = Module(1043, 21))
            {
                // The description starts as the simulated module's default name.
                Assert.Equal("Simulated AI module", Find<TextBox>(form, "txtDescription").Text);
                Find<TextBox>(form, "txtDescription").Text = "Pump room";
                Click(form, "btnSetDescription");
                Find<NumericUpDown>(form, "numWDTTimeout").Value = 500;
                Click(form, "btnSetWDTTimeout");
                uint uiTimeout = 0;
                io.GetSoftWDTTimeout(ref uiTimeout);
                Assert.Equal("Pump room", NickName(io));
                Assert.Equal(500u, uiTimeout);

                // 33 characters is one over the module's 32-character limit, so the set is refused
                // with error 5 and the earlier name stays.
                Find<TextBox>(form, "txtDescription").Text = new string('x', 33);
                Click(form, "btnSetDescription");
                Assert.Equal("Pump room", NickName(io));
                Assert.EndsWith("SetDeviceDescription failure [5]", (string)Assert.Single(Find<ListBox>(form, "lbLog").Items));
            }
        }

        [Fact]
        public void LoadDefaultRestoresTheModule()
        {
            using (FormUSBDevice form = Open(1043, 22))
            using (ICPDAS.ICPDAS_USBIO io = Module(1043, 22))
            {
                // The name is changed through the module first so that Load default visibly
                // restores the default name.
                io.SetDeviceNickName("Changed");
                Assert.Equal(new[] { POWER_CYCLE }, Click(form, "btnLoadDefault"));
                Assert.Equal("Simulated AI module", NickName(io));
            }
        }

        [Fact]
        public void LogIsSavedClearedAndAnEmptyLogIsNotSaved()
        {
            using (FormUSBDevice form = Open(1043, 23))
            {
                Find<TextBox>(form, "txtDescription").Text = new string('x', 33);
                Click(form, "btnSetDescription");
                string szLine = (string)Find<ListBox>(form, "lbLog").Items[0];

                // Saving shows no message and writes the log's one line to a file matching the
                // pattern.
                Assert.Empty(Click(form, "btnSaveLog"));
                // Outside Windows the form's path has no folders: the whole path names one file here.
                string szFile = Assert.Single(Directory.GetFiles(".", @"C:\ICPDAS\USB IO\USB-2K Utility\Log_*.txt"));
                Assert.Equal(new[] { szLine }, File.ReadAllLines(szFile));
                // The file is deleted so that the single-file check in a later run finds only that
                // run's file.
                File.Delete(szFile);

                Click(form, "btnClearLog");
                Assert.Empty(Find<ListBox>(form, "lbLog").Items);
                // Once the log is cleared, saving is refused with a prompt instead of writing a
                // file.
                Assert.Equal(new[] { "No error message needs to be saved." }, Click(form, "btnSaveLog"));
            }
        }
    }
}
