using System;
using System.Windows.Forms;

namespace ControlComponent
{
    /// <summary>
    /// The PI settings beside the counter list: type, trigger mode, low-pass filter and clear
    /// count, for the selected counters or all with "Set all channels".
    /// </summary>
    public partial class PISettingControl : UserControl
    {
        public delegate void EventHandler_SetTypeClick(bool bSetAll, byte byTypeCode);
        public delegate void EventHandler_SetTrigModeClick(bool bSetAll, byte byTrigMode);
        public delegate void EventHandler_SetLPFClick(bool bSetAll, bool bEnableLPF, int iLPFWidth);
        public delegate void EventHandler_ClearChCountClick(bool bSetAll);

        public event EventHandler_SetTypeClick SetTypeClick;
        public event EventHandler_SetTrigModeClick SetTrigModeClick;
        public event EventHandler_SetLPFClick SetLPFClick;
        public event EventHandler_ClearChCountClick ClearChCountClick;

        private byte m_byTotalCh;
        private byte[] m_byTypeCodes = new byte[0];

        public PISettingControl(byte i_byTotalCh)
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

        /// <summary>
        /// The trigger mode sent is the index of the item chosen.
        /// </summary>
        public void SetTrigModeComboBox(string[] szTrigModes)
        {
            DeviceIOPage.SetComboBox(cbxTrigMode, szTrigModes);
        }

        public void RefreshType(byte byTypeCode)
        {
            cbxType.SelectedIndex = Array.IndexOf(m_byTypeCodes, byTypeCode);
        }

        public void RefreshTrigMode(byte byTrigMode)
        {
            cbxTrigMode.SelectedIndex = byTrigMode;
        }

        public void RefreshLPF(bool bEnableLPF, ushort usLPFWidth)
        {
            chkLPFEnable.Checked = bEnableLPF;
            numLPFWidth.Value = usLPFWidth;
        }

        /// <summary>
        /// Shows the selected counters, or "All" when every counter is selected.
        /// </summary>
        public void RefreshChSelectString(int[] iSelChannels)
        {
            lblChSelect.Text = DeviceIOPage.ChSelectString(iSelChannels, m_byTotalCh);
        }

        private void btnSetType_Click(object sender, EventArgs e)
        {
            SetTypeClick?.Invoke(chkSetAll.Checked, m_byTypeCodes[cbxType.SelectedIndex]);
        }

        private void btnSetTrigMode_Click(object sender, EventArgs e)
        {
            SetTrigModeClick?.Invoke(chkSetAll.Checked, Convert.ToByte(cbxTrigMode.SelectedIndex));
        }

        private void btnSetLPF_Click(object sender, EventArgs e)
        {
            SetLPFClick?.Invoke(chkSetAll.Checked, chkLPFEnable.Checked, Convert.ToInt32(numLPFWidth.Value));
        }

        private void btnClearCount_Click(object sender, EventArgs e)
        {
            ClearChCountClick?.Invoke(chkSetAll.Checked);
        }
    }
}
