using System;
using System.Windows.Forms;

namespace ControlComponent
{
    /// <summary>
    /// The Data Log tab: the log settings and Start button, and the records the module logged,
    /// a row per record and a column per logged channel.
    /// </summary>
    public partial class DataLogPage : UserControl
    {
        public delegate void EventHandler_StartLogClick(byte byStartCh, byte byTotalCh, uint uiLogWidth, float fSampleRate);
        public delegate void EventHandler_GetBulkFinish();

        public event EventHandler_StartLogClick StartLogClick;
        public event EventHandler_GetBulkFinish GetBulkFinish;

        /// <summary>
        /// Indexed [channel, record]. The form allocates it for each log and the module fills it.
        /// </summary>
        public uint[,] LogBuffer;

        private byte m_byLogStartCh;
        private uint[,] m_uiShownBuffer = new uint[0, 0];

        public DataLogPage(int i_iTotalCh, int i_iMaxLogWidthMs, int i_iMaxSampleRateHz)
        {
            InitializeComponent();
            numStartCh.Maximum = i_iTotalCh - 1;
            numTotalCh.Maximum = i_iTotalCh;
            numLogWidth.Maximum = i_iMaxLogWidthMs;
            numSampleRate.Maximum = i_iMaxSampleRateHz;
        }

        public void EnDisbtnGBXLogSetting(bool bEnable)
        {
            gbxLogSetting.Enabled = bEnable;
            btnStart.Enabled = bEnable;
        }

        /// <summary>
        /// The module calls this from its worker thread once LogBuffer is full.
        /// </summary>
        public void OnBulkValueFinish()
        {
            BeginInvoke(new MethodInvoker(ShowLogBuffer));
        }

        private void ShowLogBuffer()
        {
            m_uiShownBuffer = LogBuffer;
            lvLogData.BeginUpdate();
            lvLogData.VirtualListSize = 0;
            lvLogData.Columns.Clear();
            lvLogData.Columns.Add("Record", 60);
            for (int i = 0; i < m_uiShownBuffer.GetLength(0); i++)
            {
                lvLogData.Columns.Add("Ch " + (m_byLogStartCh + i).ToString(), 80);
            }
            lvLogData.VirtualListSize = m_uiShownBuffer.GetLength(1);
            lvLogData.EndUpdate();
            EnDisbtnGBXLogSetting(true);
            GetBulkFinish?.Invoke();
        }

        private void lvLogData_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem(e.ItemIndex.ToString());
            for (int i = 0; i < m_uiShownBuffer.GetLength(0); i++)
            {
                e.Item.SubItems.Add(m_uiShownBuffer[i, e.ItemIndex].ToString());
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            m_byLogStartCh = Convert.ToByte(numStartCh.Value);
            EnDisbtnGBXLogSetting(false);
            StartLogClick?.Invoke(m_byLogStartCh, Convert.ToByte(numTotalCh.Value),
                Convert.ToUInt32(numLogWidth.Value), Convert.ToSingle(numSampleRate.Value));
        }
    }
}
