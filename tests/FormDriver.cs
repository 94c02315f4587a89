/*
 * Test helpers that operate FormUSBDevice the way a user would. They open the form, switch tabs,
 * select rows, and click buttons on controls found by name. They can also open a second
 * ICPDAS_USBIO handle to read back what the form wrote. Each UI step calls Application.DoEvents,
 * so handlers and timers run before the test reads results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICPDAS;
using Xunit;

namespace USB_2000_Utility.Tests
{
    /// <summary>
    /// Drives the form as a user does: controls by name, each message box read and closed.
    /// </summary>
    internal static class FormDriver
    {
        public static FormUSBDevice Open(ushort usDeviceID, byte byBoardID)
        {
            FormUSBDevice form = new FormUSBDevice(usDeviceID, byBoardID);
            form.Show();
            // Pumping after Show lets the load handlers run, so the form is filled before the
            // caller inspects it.
            Application.DoEvents();
            return form;
        }

        public static FormUSBDevice OpenTab(ushort usDeviceID, byte byBoardID, string szTab)
        {
            FormUSBDevice form = Open(usDeviceID, byBoardID);
            ShowTab(form, szTab);
            return form;
        }

        /// <summary>
        /// A second handle on the module, to read back what the form wrote.
        /// </summary>
        public static ICPDAS_USBIO Module(ushort usDeviceID, byte byBoardID)
        {
            ICPDAS_USBIO io = new ICPDAS_USBIO();
            // Fails the test unless OpenDevice returns 0, so later steps never use an unopened
            // handle; the caller disposes it.
            Assert.Equal(0, io.OpenDevice(usDeviceID, byBoardID));
            return io;
        }

        public static T Find<T>(Control root, string szName) where T : Control
        {
            // Searches all descendants, and Single throws when the name matches no control or more
            // than one, so the test fails at the lookup.
            return (T)root.Controls.Find(szName, true).Single();
        }

        public static void ShowTab(FormUSBDevice form, string szTab)
        {
            TabControl tabs = Find<TabControl>(form, "tabControl");
            tabs.SelectedTab = tabs.TabPages[szTab];
            Application.DoEvents();
        }

        public static ListView SelectRows(FormUSBDevice form, params int[] rows)
        {
            ListView lv = Find<ListView>(form, "lvChInfo");
            // Clearing first makes the given rows the whole selection; an index beyond the items
            // throws.
            lv.SelectedIndices.Clear();
            foreach (int row in rows)
            {
                lv.Items[row].Selected = true;
            }
            Application.DoEvents();
            return lv;
        }

        public static string[] Column(ListView lv, int iColumn)
        {
            return lv.Items.Cast<ListViewItem>().Select(item => item.SubItems[iColumn].Text).ToArray();
        }

        public static List<string> Click(Control root, string szButton)
        {
            return Messages(() => Find<Button>(root, szButton).PerformClick());
        }

        /// <summary>
        /// Runs the action and returns the text of each message box it showed, closing each one.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> messages = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The tick runs on the UI thread inside the modal loop of the message box, so
                    // each box is read and closed, which lets action continue. The list is copied
                    // before closing because closing changes OpenForms. Boxes shown after action
                    // returns are missed, since the timer is disposed by then.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        public static bool WaitFor(Func<bool> done, int iTimeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iTimeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the loop, so a condition met just at the deadline still
            // counts; a condition that is never true turns the call into a timed pause that keeps
            // pumping messages.
            return done();
        }
    }
}
