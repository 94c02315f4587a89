/*
 * Setter methods write values into the fields, leaving the device-name and firmware boxes
 * read-only. The Set and Load Default buttons raise events instead of acting themselves, so
 * whoever subscribes does the work. The board-ID field accepts input only after
 * EnableUserDefinedBoardID has been called.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
    /// <summary>
    /// The Information tab: shows what the form reads from the module and raises an event for each
    /// Set button with the value of the field beside it.
    /// </summary>
    public partial class DeviceInfoPage : UserControl
    {
        /// <summary>
        /// Each delegate carries the field's value already converted from the control's decimal or
        /// text, so handlers need no parsing.
        /// </summary>
        public delegate void EventHandler_SetUserDefinedBoardIDClick(byte byUserDefinedID);
        public delegate void EventHandler_SetDescriptionClick(string szDescription);
        public delegate void EventHandler_SetWDTTimeoutClick(UInt32 uiTimeout);
        public delegate void EventHandler_LoadDefaultClick();

        public event EventHandler_SetUserDefinedBoardIDClick SetUserDefinedBoardIDClick;
        public event EventHandler_SetDescriptionClick SetDescriptionClick;
        public event EventHandler_SetWDTTimeoutClick SetWDTTimeoutClick;
        public event EventHandler_LoadDefaultClick LoadDefaultClick;

        public DeviceInfoPage()
        {
            InitializeComponent();
        }

        public void SetDeviceName(string szName)
        {
            txtDeviceName.Text = szName;
        }

        public void SetFwVer(string szFwVer)
        {
            txtFwVer.Text = szFwVer;
        }

        /// <summary>
        /// The field's range is 0 to 255, so every byte fits; NumericUpDown throws when Value is
        /// set outside Minimum to Maximum.
        /// </summary>
        public void SetUserDefinedBoardID(byte byBoardID)
        {
            numBoardID.Value = byBoardID;
        }

        public void SetDeviceDesc(string szDescription)
        {
            txtDescription.Text = szDescription;
        }

        public void SetSoftWDTTimeout(UInt32 uiTimeout)
        {
            numWDTTimeout.Value = uiTimeout;
        }

        /// <summary>
        /// The board-ID field and its Set button stay disabled until this is called.
        /// </summary>
        public void EnableUserDefinedBoardID()
        {
            numBoardID.Enabled = true;
            btnSetBoardID.Enabled = true;
        }

        private void btnSetBoardID_Click(object sender, EventArgs e)
        {
            // Convert.ToByte cannot overflow here, because the designer caps this field at 255 and
            // it shows no decimal places. With no subscriber the click does nothing.
            SetUserDefinedBoardIDClick?.Invoke(Convert.ToByte(numBoardID.Value));
        }

        private void btnSetDescription_Click(object sender, EventArgs e)
        {
            SetDescriptionClick?.Invoke(txtDescription.Text);
        }

        private void btnSetWDTTimeout_Click(object sender, EventArgs e)
        {
            // The value is converted only when the button is pressed, so edits to the field raise
            // no event until then.
            SetWDTTimeoutClick?.Invoke(Convert.ToUInt32(numWDTTimeout.Value));
        }

        private void btnLoadDefault_Click(object sender, EventArgs e)
        {
            LoadDefaultClick?.Invoke();
        }
    }
}
