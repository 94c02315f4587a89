/*
 * Runs bulk logging from the Data Log tab on the simulated 8-counter module, device 1108. It
 * checks the records shown and that channels past the last counter are refused.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static USB_2000_Utility.Tests.FormDriver;

namespace USB_2000_Utility.Tests
{
    public class DataLogPageTests
    {
        private static FormUSBDevice StartLog(byte byBoardID, int iStartCh, int iTotalCh)
        {
            FormUSBDevice form = OpenTab(1108, byBoardID, "Data Log");
            Find<NumericUpDown>(form, "numStartCh").Value = iStartCh;
            Find<NumericUpDown>(form, "numTotalCh").Value = iTotalCh;
            // A 1000 ms log at 100 samples a second gives the 100 records asserted below.
            Find<NumericUpDown>(form, "numLogWidth").Value = 1000;
            Find<NumericUpDown>(form, "numSampleRate").Value = 100;
            // Under Mono the user32 stand-in greys the close box: no error is shown.
            Assert.Empty(Click(form, "btnStart"));
            return form;
        }

        [Fact]
        public void LogsTwoCountersAndShowsTheRecords()
        {
            using (FormUSBDevice form = StartLog(50, 0, 2))
            {
                GroupBox gbx = Find<GroupBox>(form, "gbxLogSetting");
                Assert.False(gbx.Enabled);
                // The settings group is disabled while logging runs and is enabled again when
                // logging ends.
                Assert.True(WaitFor(() => gbx.Enabled));

                ListView lv = Find<ListView>(form, "lvLogData");
                Assert.Equal(new[] { "Record", "Ch 0", "Ch 1" }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(100, lv.VirtualListSize);
                for (int ch = 1; ch <= 2; ch++)
                {
                    uint[] uiRecords = Enumerable.Range(0, 100).Select(r => uint.Parse(lv.Items[r].SubItems[ch].Text)).ToArray();
                    // Counter 0 gains 10 counts a second in the simulation, so record 99, taken
                    // 0.99 s after record 0, is about 9 higher. The order check holds because
                    // counts only grow.
                    Assert.True(uiRecords[99] > uiRecords[0]);
                    Assert.Equal(uiRecords.OrderBy(v => v), uiRecords);
                }
            }
        }

        [Fact]
        public void ChannelsBeyondTheModuleAreRefused()
        {
            // Start channel 7 plus 2 counters needs channel 8 of 0..7, so the module answers error
            // 5 and the log holds that one line.
            using (FormUSBDevice form = StartLog(51, 7, 2))
            {
                Assert.EndsWith("Get bulk value failure [5]", (string)Assert.Single(Find<ListBox>(form, "lbLog").Items));
                Assert.True(Find<GroupBox>(form, "gbxLogSetting").Enabled);
            }
        }
    }
}
