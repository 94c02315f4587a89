/*
 * xUnit tests of opening FormUSBDevice. A known module fills its name, firmware and AI channel
 * list and drops its handle on close, while an unknown device ID yields one message box and a
 * hidden form.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static USB_2000_Utility.Tests.FormDriver;

namespace USB_2000_Utility.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensModuleShowsItsTabsAndClosesIt()
        {
            FormUSBDevice form = Open(1043, 1);
            Assert.Equal("USB-2019 (Board: 1)", Find<TextBox>(form, "txtDeviceName").Text);
            Assert.Equal("1.05", Find<TextBox>(form, "txtFwVer").Text);
            ShowTab(form, "AI");
            Assert.Equal(8, Find<ListView>(form, "lvChInfo").Items.Count);

            form.Close();
            // Reads the private m_UsbIO field by reflection; it must be null after Close.
            Assert.Null(typeof(FormUSBDevice).GetField("m_UsbIO", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
        }

        [Fact]
        public void UnknownModuleIsReportedAndTheFormCloses()
        {
            FormUSBDevice form = null;
            // Open runs inside Messages because the failure box is modal, and form is assigned in
            // the lambda so it can be checked afterwards.
            var messages = Messages(() => form = Open(9999, 1));
            Assert.StartsWith("Failed to open ICPDAS USB device.", Assert.Single(messages));
            Assert.False(form.Visible);
        }
    }
}
