/*
 * Drives the AI tab of the form against the simulated 8-channel analog module, device 1043. It
 * checks that the channel list shows the defaults and live values, that selecting a row shows that
 * channel's stored settings, and that type, enable, offset, filter, wire and CJC settings reach
 * the module. Each test opens its own board ID because the module keeps settings per device and
 * board for the whole process. The tests that read settings back open a second handle on the same
 * module.
 */
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;
using static USB_2000_Utility.Tests.FormDriver;

namespace USB_2000_Utility.Tests
{
    public class AIPageTests
    {
        [Fact]
        public void ListsChannelsAndPollsValues()
        {
            using (FormUSBDevice form = OpenTab(1043, 30, "AI"))
            {
                ListView lv = Find<ListView>(form, "lvChInfo");
                // After the module's defaults, every channel starts at type code 0x10, so each row
                // names that range.
                Assert.All(Column(lv, DeviceIOPage.IDX_COLUMN_TYPE), t => Assert.Equal("-10 V ~ +10 V", t));
                Find<NumericUpDown>(form, "numPollInterval").Value = 100;
                // Values arrive by polling, so the test waits until every row shows a decimal with
                // four places.
                Assert.True(WaitFor(() => Column(lv, DeviceIOPage.IDX_COLUMN_VALUE).All(v => System.Text.RegularExpressions.Regex.IsMatch(v, @"^-?\d+\.\d{4}$"))));

                SelectRows(form, 2);
                Click(form, "btnChDisable");
                // Row 2 was just disabled, so with hex on it shows the masked text, while the
                // enabled row 0 shows a hex reading.
                Find<CheckBox>(form, "chkShowHex").Checked = true;
                Assert.True(WaitFor(() => Column(lv, DeviceIOPage.IDX_COLUMN_VALUE)[0].StartsWith("0x")));
                Assert.Equal("*****", Column(lv, DeviceIOPage.IDX_COLUMN_VALUE)[2]);
            }
        }

        [Fact]
        public void SelectingAChannelShowsItsSettings()
        {
            // Settings written through this handle before the form opens are what the form must
            // show when a row is selected.
            using (ICPDAS_USBIO io = Module(1043, 31))
            {
                io.AI_SetTypeCode(new byte[] { 0x10, 0x10, 0x10, 0x12, 0x10, 0x10, 0x10, 0x10 });
                // 0xF7 clears only bit 3, so channel 3 alone is disabled. Type 0x12 and offset 1.5
                // also sit at index 3, which makes it the row checked below.
                io.AI_SetChEnable(new byte[] { 0xF7 });
                io.AI_SetChCJCOffset(new float[] { 0, 0, 0, 1.5f, 0, 0, 0, 0 });
            }
            using (FormUSBDevice form = OpenTab(1043, 31, "AI"))
            {
                SelectRows(form, 3);
                Assert.Equal("0 V ~ +10 V", Find<ComboBox>(form, "cbxType").Text);
                Assert.Equal("State: Disabled", Find<Label>(form, "lblChEnableState").Text);
                Assert.Equal(1.5m, Find<NumericUpDown>(form, "numChCJCOffset").Value);
                Assert.Equal("Channel: 3", Find<Label>(form, "lblChSelect").Text);
            }
        }

        [Fact]
        public void ChannelSettingsReachTheModuleForSelectedChannelsAndAll()
        {
            // The form and the handle open the same device and board, so both see one set of
            // module settings.
            using (FormUSBDevice form = OpenTab(1043, 32, "AI"))
            using (ICPDAS_USBIO io = Module(1043, 32))
            {
                byte[] byTypes = new byte[8], byEnable = new byte[1];
                float[] fOffsets = new float[8];
                SelectRows(form, 1, 2);
                Find<ComboBox>(form, "cbxType").SelectedIndex = 2;
                Click(form, "btnSetType");
                Click(form, "btnChDisable");
                io.AI_GetTypeCode(byTypes);
                io.AI_GetChEnable(byEnable);
                // Combo index 2 is code 0x12, which is written to rows 1 and 2 only. Disabling
                // those rows clears bits 1 and 2, so 0xFF becomes 0xF9.
                Assert.Equal(new byte[] { 0x10, 0x12, 0x12, 0x10, 0x10, 0x10, 0x10, 0x10 }, byTypes);
                Assert.Equal(0xF9, byEnable[0]);
                Assert.Equal("0 V ~ +10 V", Column(Find<ListView>(form, "lvChInfo"), DeviceIOPage.IDX_COLUMN_TYPE)[1]);

                // With "Set all" checked, the offset and the enable reach every channel whatever
                // rows are selected, giving 2.5 everywhere and a full 0xFF mask.
                Find<CheckBox>(form, "chkSetAll").Checked = true;
                Find<NumericUpDown>(form, "numChCJCOffset").Value = 2.5m;
                Click(form, "btnSetChCJCOffset");
                Click(form, "btnChEnable");
                io.AI_GetChCJCOffset(fOffsets);
                io.AI_GetChEnable(byEnable);
                Assert.All(fOffsets, f => Assert.Equal(2.5f, f));
                Assert.Equal(0xFF, byEnable[0]);
            }
        }

        [Fact]
        public void DeviceAndCJCSettingsReachTheModule()
        {
            using (FormUSBDevice form = OpenTab(1043, 33, "AI"))
            using (ICPDAS_USBIO io = Module(1043, 33))
            {
                Find<ComboBox>(form, "cbxFilterRejection").SelectedIndex = 1;
                Find<ComboBox>(form, "cbxWireDetection").SelectedIndex = 1;
                Click(form, "btnDeviceSetting");
                Find<CheckBox>(form, "chkCJCEnable").Checked = true;
                Find<NumericUpDown>(form, "numCJCOffset").Value = 0.75m;
                Click(form, "btnCJCSetting");

                byte byFilter = 0, byWire = 0, byCJC = 0;
                float fCJCOffset = 0;
                io.AI_GetFilterRejection(ref byFilter);
                io.AI_GetWireDetectEnable(ref byWire);
                io.AI_GetCJCEnable(ref byCJC);
                io.AI_GetCJCOffset(ref fCJCOffset);
                // Index 1 of each combo and the checked CJC box are all read back from the module
                // as 1.
                Assert.Equal(new[] { 1, 1, 1 }, new int[] { byFilter, byWire, byCJC });
                Assert.Equal(0.75f, fCJCOffset);
            }
        }

        [Fact]
        public void ASetWithNoChannelSelectedAsksForOne()
        {
            using (FormUSBDevice form = OpenTab(1043, 34, "AI"))
            using (ICPDAS_USBIO io = Module(1043, 34))
            {
                // With no rows selected, the set gives only the prompt and every type code keeps
                // its default of 0x10.
                SelectRows(form);
                Find<ComboBox>(form, "cbxType").SelectedIndex = 1;
                Assert.Equal(new[] { "Please select channel on the left side." }, Click(form, "btnSetType"));
                byte[] byTypes = new byte[8];
                io.AI_GetTypeCode(byTypes);
                Assert.All(byTypes, b => Assert.Equal(0x10, b));
            }
        }
    }
}
