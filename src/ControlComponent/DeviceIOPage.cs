using System;
using System.Windows.Forms;

namespace ControlComponent
{
    /// <summary>
    /// A channel page shared by the AI and PI tabs: the channel list on the left, the setting
    /// control it is given on the right, and the hex and poll-interval options below the list.
    /// </summary>
    public partial class DeviceIOPage : UserControl
    {
        /// <summary>
        /// Each row holds the channel, then NUM_DATACOLUMN data columns: the type, then the value.
        /// </summary>
        public const int NUM_DATACOLUMN = 2;
        public const int IDX_COLUMN_TYPE = 1;
        public const int IDX_COLUMN_VALUE = 2;

        public delegate void EventHandler_LvChInfo_SelectedIndexChanged(int idxSel);
        public delegate void EventHandler_numPollInterval_ValueChanged(int iPollInterval);

        public event EventHandler_LvChInfo_SelectedIndexChanged LvChInfo_SelectedIndexChanged;
        public event EventHandler_numPollInterval_ValueChanged NumPollInterval_ValueChanged;

        /// <summary>
        /// Rewrites one column: (column index, one string per row).
        /// </summary>
        public readonly Action<int, string[]> UpdateDataListView;

        private UserControl m_SettingControl;

        public DeviceIOPage(UserControl i_SettingControl)
        {
            InitializeComponent();
            m_SettingControl = i_SettingControl;
            m_SettingControl.Dock = DockStyle.Fill;
            pnlSetting.Controls.Add(m_SettingControl);
            UpdateDataListView = UpdateColumn;
        }

        public ListView DataListView
        {
            get { return lvChInfo; }
        }

        public UserControl SettingControl
        {
            get { return m_SettingControl; }
        }

        public bool IsShowHex
        {
            get { return chkShowHex.Checked; }
        }

        public void AdjustListViewColumns()
        {
            lvChInfo.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Fills a setting control's combo box and selects its first item.
        /// </summary>
        internal static void SetComboBox(ComboBox cbx, string[] szItems)
        {
            cbx.Items.Clear();
            cbx.Items.AddRange(szItems);
            if (cbx.Items.Count > 0)
            {
                cbx.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The selected channels as a setting control shows them, "All" when every channel is.
        /// </summary>
        internal static string ChSelectString(int[] iSelChannels, int iTotalCh)
        {
            return "Channel: " + (iSelChannels.Length == iTotalCh ? "All" : string.Join(",", iSelChannels));
        }

        private void UpdateColumn(int iColumn, string[] szData)
        {
            lvChInfo.BeginUpdate();
            for (int i = 0; i < szData.Length && i < lvChInfo.Items.Count; i++)
            {
                lvChInfo.Items[i].SubItems[iColumn].Text = szData[i];
            }
            lvChInfo.EndUpdate();
        }

        private void lvChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvChInfo.SelectedIndices.Count > 0)
            {
                LvChInfo_SelectedIndexChanged?.Invoke(lvChInfo.SelectedIndices[0]);
            }
        }

        private void numPollInterval_ValueChanged(object sender, EventArgs e)
        {
            NumPollInterval_ValueChanged?.Invoke(Convert.ToInt32(numPollInterval.Value));
        }
    }
}
