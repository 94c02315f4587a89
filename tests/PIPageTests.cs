/*
 * xUnit tests of the PI tab of FormUSBDevice, which lists the counter channels of a module. Each
 * test uses its own board ID. Where settings matter, a test also opens a second ICPDAS_USBIO
 * handle on the same module, so values written beforehand must appear in the form and values the
 * form writes are read back directly.
 */
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;
using static USB_2000_Utility.Tests.FormDriver;

namespace USB_2000_Utility.Tests
{
    public class PIPageTests
    {
        private static uint[] Counts(ListView lv, int iBase)
        {
            // Parses the value text of each row in the given base: "1A" with base 16 gives 26, and
            // text that is not a number in that base throws.
            return Column(lv, DeviceIOPage.IDX_COLUMN_VALUE).Select(v => System.Convert.ToUInt32(v, iBase)).ToArray();
        }

        [Fact]
        public void ListsCountersAndPollsCounts()
        {
            using (FormUSBDevice form = OpenTab(1108, 40, "PI"))
            {
                ListView lv = Find<ListView>(form, "lvChInfo");
                Assert.All(Column(lv, DeviceIOPage.IDX_COLUMN_TYPE), t => Assert.Equal("Up Counter", t));
                Find<NumericUpDown>(form, "numPollInterval").Value = 100;
                // The value column shows "*****" until the first poll fills it, which must happen
                // within the 5 s default of WaitFor.
                Assert.True(WaitFor(() => Column(lv, DeviceIOPage.IDX_COLUMN_VALUE)[0] != "*****"));
                uint[] uiFirst = Counts(lv, 10);
                Find<CheckBox>(form, "chkShowHex").Checked = true;
                // After switching to hex, values are parsed in base 16; the first count must
                // exceed its earlier decimal reading, which shows polling goes on.
                Assert.True(WaitFor(() => Counts(lv, 16)[7] > 16 && Counts(lv, 16)[0] > uiFirst[0]));
            }
        }

        [Fact]
        public void SelectingACounterShowsItsSettings()
        {
            using (ICPDAS_USBIO io = Module(1108, 41))
            {
                // Only channel 4 differs: type 0x51, trigger mode 2, filter width 7, and bit 4 set
                // in the enable mask 0x10. The using block closes this handle before the form
                // opens the module.
                io.PI_SetTypeCode(new byte[] { 0x50, 0x50, 0x50, 0x50, 0x51, 0x50, 0x50, 0x50 });
                io.PI_SetTriggerMode(new byte[] { 1, 1, 1, 1, 2, 1, 1, 1 });
                io.PI_SetLPFilterEnable(new byte[] { 0x10 });
                io.PI_SetLPFilterWidth(new ushort[] { 1, 1, 1, 1, 7, 1, 1, 1 });
            }
            using (FormUSBDevice form = OpenTab(1108, 41, "PI"))
            {
                // Selecting row 4 must show those values, with 0x51 shown as Frequency and trigger
                // mode 2 as Both.
                SelectRows(form, 4);
                Assert.Equal("Frequency", Find<ComboBox>(form, "cbxType").Text);
                Assert.Equal("Both", Find<ComboBox>(form, "cbxTrigMode").Text);
                Assert.True(Find<CheckBox>(form, "chkLPFEnable").Checked);
                Assert.Equal(7m, Find<NumericUpDown>(form, "numLPFWidth").Value);
                Assert.Equal("Channel: 4", Find<Label>(form, "lblChSelect").Text);
            }
        }

        [Fact]
        public void CounterSettingsReachTheModuleForSelectedCountersAndAll()
        {
            using (FormUSBDevice form = OpenTab(1108, 42, "PI"))
            using (ICPDAS_USBIO io = Module(1108, 42))
            {
                byte[] byTypes = new byte[8], byTrig = new byte[8], byLPF = new byte[1];
                ushort[] usWidth = new ushort[8];
                // With rows 0 and 5 selected, the type and filter settings reach only those
                // channels: type 0x51, width 9, and enable mask 0x21, which is bits 0 and 5. The
                // other channels keep 0x50 and width 1.
                SelectRows(form, 0, 5);
                Find<ComboBox>(form, "cbxType").SelectedIndex = 1;
                Click(form, "btnSetType");
                Find<CheckBox>(form, "chkLPFEnable").Checked = true;
                Find<NumericUpDown>(form, "numLPFWidth").Value = 9;
                Click(form, "btnSetLPF");
                io.PI_GetTypeCode(byTypes);
                io.PI_GetLPFilterEnable(byLPF);
                io.PI_GetLPFilterWidth(usWidth);
                Assert.Equal(new byte[] { 0x51, 0x50, 0x50, 0x50, 0x50, 0x51, 0x50, 0x50 }, byTypes);
                Assert.Equal(0x21, byLPF[0]);
                Assert.Equal(new ushort[] { 9, 1, 1, 1, 1, 9, 1, 1 }, usWidth);

                // With chkSetAll checked, the row selection is ignored and trigger index 0 is
                // written to all eight channels.
                Find<CheckBox>(form, "chkSetAll").Checked = true;
                Find<ComboBox>(form, "cbxTrigMode").SelectedIndex = 0;
                Click(form, "btnSetTrigMode");
                io.PI_GetTriggerMode(byTrig);
                Assert.All(byTrig, b => Assert.Equal(0, b));
            }
        }

        [Fact]
        public void FilterSettingReachesAModuleOfFewerThanEightCounters()
        {
            using (FormUSBDevice form = Open(1104, 44))
            using (ICPDAS_USBIO io = Module(1104, 44))
            {
                byte[] byLPF = new byte[1];
                // This module has fewer counters. The tab must open and the filter write must
                // succeed without any message box, and row 3 alone sets bit 3, giving mask 0x08.
                Assert.Empty(Messages(() => ShowTab(form, "PI")));
                SelectRows(form, 3);
                Find<CheckBox>(form, "chkLPFEnable").Checked = true;
                Assert.Empty(Click(form, "btnSetLPF"));
                io.PI_GetLPFilterEnable(byLPF);
                Assert.Equal(0x08, byLPF[0]);
            }
        }

        [Fact]
        public void ClearCountResetsTheSelectedCountersOrAll()
        {
            using (FormUSBDevice form = OpenTab(1108, 43, "PI"))
            using (ICPDAS_USBIO io = Module(1108, 43))
            {
                uint[] uiCounts = new uint[8];
                // A condition that is never true makes this a 400 ms pause that keeps pumping
                // messages while the counters accumulate.
                WaitFor(() => false, 400);
                SelectRows(form, 7);
                Click(form, "btnClearCount");
                io.PI_ReadValue(uiCounts);
                // Only channel 7 was cleared, so its count is below that of channel 6, which kept
                // counting; on failure the message lists all counts.
                Assert.True(uiCounts[7] < uiCounts[6], string.Join(",", uiCounts));

                WaitFor(() => false, 200);
                Find<CheckBox>(form, "chkSetAll").Checked = true;
                Click(form, "btnClearCount");
                io.PI_ReadValue(uiCounts);
                // Clearing all channels resets channel 6 too, so its count right after is small.
                Assert.True(uiCounts[6] < 40, string.Join(",", uiCounts));
            }
        }
    }
}
