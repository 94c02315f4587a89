/*
 * Turns button clicks into events carrying the "Set all channels" flag, a type code, combo indexes
 * or an offset, and the Refresh methods push values read from the device back into the same
 * controls. The type code list set by SetTypeComboBox is shared by RefreshType and the Set type
 * button, so it must be filled before either is used. Every other combo passes its selected index
 * straight through as the device code, so item order must match the codes.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
    /// <summary>
    /// The AI settings beside the channel list: per-channel type, enable and CJC offset (for the
    /// selected channels, or all with "Set all channels"), then the device and CJC settings.
    /// </summary>
    public partial class AISettingControl : UserControl
    {
        /// <summary>
        /// bSetAll carries the state of the "Set all channels" check box; when it is false, which
        /// channels to change is left to the subscriber.
        /// </summary>
        public delegate void EventHandler_SetTypeClick(bool bSetAll, byte byTypeCode);
        public delegate void EventHandler_ChEnableClick(bool bSetAll);
        public delegate void EventHandler_ChDisableClick(bool bSetAll);
        public delegate void EventHandler_SetChCJCOffsetClick(bool bSetAll, float fChCJCOffset);
        public delegate void EventHandler_DeviceSettingClick(byte byDataFormat, byte byFilterRejection, byte byWireDetection);
        public delegate void EventHandler_CJCSettingClick(bool bCJCEnable, float fCJCOffset);

        public event EventHandler_SetTypeClick SetTypeClick;
        public event EventHandler_ChEnableClick ChEnableClick;
        public event EventHandler_ChDisableClick ChDisableClick;
        public event EventHandler_SetChCJCOffsetClick SetChCJCOffsetClick;
        public event EventHandler_DeviceSettingClick DeviceSettingClick;
        public event EventHandler_CJCSettingClick CJCSettingClick;

        /// <summary>
        /// Compared with the selection count in RefreshChSelectString to decide whether the label
        /// reads "All".
        /// </summary>
        private byte m_byTotalCh;
        /// <summary>
        /// Parallel to the items of the type combo: the item at index i stands for code
        /// m_byTypeCodes[i]. Empty until SetTypeComboBox is called.
        /// </summary>
        private byte[] m_byTypeCodes = new byte[0];

        public AISettingControl(byte i_byTotalCh)
        {
            InitializeComponent();
            m_byTotalCh = i_byTotalCh;
        }

        /// <summary>
        /// Fills the type combo with the names; the code at the same index is what SetTypeClick
        /// sends.
        /// </summary>
        public void SetTypeComboBox(string[] szTypes, byte[] byTypeCodes)
        {
            m_byTypeCodes = byTypeCodes;
            DeviceIOPage.SetComboBox(cbxType, szTypes);
        }

        public void SetDataFormatComboBox(string[] szItems)
        {
            DeviceIOPage.SetComboBox(cbxDataFormat, szItems);
        }

        public void SetFilterRejectionComboBox(string[] szItems)
        {
            DeviceIOPage.SetComboBox(cbxFilterRejection, szItems);
        }

        public void SetWireDetectionComboBox(string[] szItems)
        {
            DeviceIOPage.SetComboBox(cbxWireDetection, szItems);
        }

        public void RefreshType(byte byTypeCode)
        {
            // Array.IndexOf gives -1 for a code not in the list, and SelectedIndex -1 clears the
            // combo rather than keeping a stale type.
            cbxType.SelectedIndex = Array.IndexOf(m_byTypeCodes, byTypeCode);
        }

        public void RefreshChEnable(bool bEnable)
        {
            lblChEnableState.Text = bEnable ? "State: Enabled" : "State: Disabled";
        }

        public void RefreshChCJCEnable(bool bEnable, float fChCJCOffset)
        {
            // The offset is still shown when the channel's CJC is off; only editing is blocked.
            numChCJCOffset.Enabled = bEnable;
            // NumericUpDown throws when Value falls outside its range of -1000 to 1000, so the
            // offset must lie within it.
            numChCJCOffset.Value = Convert.ToDecimal(fChCJCOffset);
        }

        public void RefreshFilterRejection(byte byFilterRejection)
        {
            // The code is used as the index, so code 2 selects the third item.
            cbxFilterRejection.SelectedIndex = byFilterRejection;
        }

        public void RefreshWireDetection(byte byWireDetection)
        {
            cbxWireDetection.SelectedIndex = byWireDetection;
        }

        public void RefreshCJCSetting(bool bCJCEnable, float fCJCOffset)
        {
            chkCJCEnable.Checked = bCJCEnable;
            numCJCOffset.Value = Convert.ToDecimal(fCJCOffset);
        }

        /// <summary>
        /// Shows the selected channels, or "All" when every channel is selected.
        /// </summary>
        public void RefreshChSelectString(int[] iSelChannels)
        {
            lblChSelect.Text = DeviceIOPage.ChSelectString(iSelChannels, m_byTotalCh);
        }

        private void btnSetType_Click(object sender, EventArgs e)
        {
            // Needs SetTypeComboBox to have been called and an item selected; selecting item 1 of
            // codes {0x10, 0x20} sends 0x20.
            SetTypeClick?.Invoke(chkSetAll.Checked, m_byTypeCodes[cbxType.SelectedIndex]);
        }

        private void btnChEnable_Click(object sender, EventArgs e)
        {
            ChEnableClick?.Invoke(chkSetAll.Checked);
        }

        private void btnChDisable_Click(object sender, EventArgs e)
        {
            ChDisableClick?.Invoke(chkSetAll.Checked);
        }

        private void btnSetChCJCOffset_Click(object sender, EventArgs e)
        {
            // The decimal offset is narrowed to float, so 12.345 is sent as the nearest float to
            // it.
            SetChCJCOffsetClick?.Invoke(chkSetAll.Checked, Convert.ToSingle(numChCJCOffset.Value));
        }

        private void btnDeviceSetting_Click(object sender, EventArgs e)
        {
            // Each index is sent as a byte; Convert.ToByte throws on -1, so each of the three
            // combos needs a selection first.
            DeviceSettingClick?.Invoke(Convert.ToByte(cbxDataFormat.SelectedIndex),
                Convert.ToByte(cbxFilterRejection.SelectedIndex), Convert.ToByte(cbxWireDetection.SelectedIndex));
        }

        private void btnCJCSetting_Click(object sender, EventArgs e)
        {
            // Sends the enable flag and the offset together in one event, even if only one of them
            // was changed.
            CJCSettingClick?.Invoke(chkCJCEnable.Checked, Convert.ToSingle(numCJCOffset.Value));
        }
    }
}
