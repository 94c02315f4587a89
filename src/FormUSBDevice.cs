/*
 * Runs one window for a single USB I/O device, chosen by device ID and board ID. On Load it opens
 * the device, fills the Information tab, and then adds AI, PI and Data Log tabs for each kind of
 * I/O the device's support mask reports. Per-channel settings are read from the device into arrays
 * kept on the form. Each setting handler edits those arrays, writes the whole array back, and on
 * failure reads the device's values again and pushes them back into the setting control. A
 * WinForms timer polls the values of the selected tab and is stopped around every write. Errors go
 * to a timestamped log list that can be cleared or saved, and FormClosing closes and disposes the
 * device wrapper.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ICPDAS;
using System.IO;
using System.Runtime.InteropServices;

namespace USB_2000_Utility
{
    public partial class FormUSBDevice : Form
    {
        /// <summary>
        /// Device wrapper shared by every handler. It is created in the constructors, opened in
        /// FormUSBDevice_Load, and closed, disposed and set to null in FormUSBDevice_FormClosing,
        /// so no handler may use it after closing has begun.
        /// </summary>
        private ICPDAS_USBIO m_UsbIO;
        /// <summary>
        /// Created in InitialPIPage from the Data Log page's OnBulkValueFinish. It is held in a
        /// field so the same delegate instance is passed to PI_ReadBulkValue on every start and
        /// stays referenced for as long as the form lives.
        /// </summary>
        private ICPDAS_USBIO.BulkValueFinishCallback OnBulkValueFinish;

        /// <summary>
        /// Together with m_byUsbBoardID, picks the device that OpenDevice opens and builds the
        /// window title in RefreshFirstPage.
        /// </summary>
        private ushort m_usUsbDeviceID;
        private byte m_byUsbBoardID;
        /// <summary>
        /// Filled by GetSupportIOMask in RefreshConfigration. The SUPPORT_ helpers test it to
        /// decide which I/O tabs are built.
        /// </summary>
        private byte m_bySupportIOMask;
        /// <summary>
        /// Indexed by a type code to get the text shown in type combo boxes and in the Type column.
        /// </summary>
        private ICPDAS_TypeCode m_TypeCodeTable;

        /// <summary>
        /// Taken from the device tree's selection by one constructor only. Nothing else in this
        /// class reads it.
        /// </summary>
        private TreeNode m_SelectedNode;
        // AI
        private byte m_byAITotalCh;
        /// <summary>
        /// Cached AI device settings. RefreshAIConf fills them, and the setting handlers overwrite
        /// them only with accepted or re-read values.
        /// </summary>
        private byte m_byAIFilterRejection;
        private byte m_byAIWireDetection;
        private byte m_byAICJCEnable;
        private float m_fAICJCOffset;
        /// <summary>
        /// Per-channel caches, indexed by channel number, which is also the row index in the AI
        /// list. RefreshAIConf reallocates them to m_byAITotalCh entries.
        /// </summary>
        private float[] m_fAIChOffset;
        private byte[] m_byAIChTypeCode;
        /// <summary>
        /// One enable bit per channel, packed eight to a byte. Channel i is bit i % 8 of byte i
        /// &gt;&gt; 3.
        /// </summary>
        private byte[] m_byAIChEnable;
        private byte[] m_byAIResolution;
        // PI
        private byte m_byPITotalCh;
        /// <summary>
        /// Per-channel PI caches. RefreshPIConf allocates them from m_byPITotalCh and fills them
        /// from the device. Row i of the PI list is channel i.
        /// </summary>
        private byte[] m_byPIChTypeCode;
        private byte[] m_byPITrigMode;
        /// <summary>
        /// Bit-packed low-pass filter enables, one bit per channel, using the same byte and bit
        /// layout as m_byAIChEnable.
        /// </summary>
        private byte[] m_byPILPFEnable;
        private ushort[] m_usPILPFWidth;

        #region Private constants...

        // API Definitions
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Flags for EnableMenuItem. With no by-position flag set, the item is found by its command
        /// ID, so SC_CLOSE targets the window menu's Close command. MF_GRAYED greys it out and
        /// MF_ENABLED restores it.
        /// </summary>
        private const int MF_ENABLED = 0x0000;
        private const int MF_GRAYED = 0x0001;

        #endregion

        #region Private methods...

        /// <summary>
        /// Returns at once. RefreshConfigration calls it when the mask reports DI support, and no
        /// DI tab is added.
        /// </summary>
        private void InitialDIPage()
        {
            return;
        }

        /// <summary>
        /// Returns at once. No DO tab is added even when the mask reports DO support.
        /// </summary>
        private void InitialDOPage()
        {
            return;
        }

        /// <summary>
        /// Must run before InitialAIPage, which reads the channel count and the arrays filled here.
        /// Each call replaces the arrays, so their lengths always follow the count last read from
        /// the device.
        /// </summary>
        private void RefreshAIConf()
        {
            // The channel count is read first because every array below is sized from it. A count
            // of zero gives empty arrays and an AI tab with no rows.
            m_UsbIO.GetAITotal(ref m_byAITotalCh);
            m_UsbIO.AI_GetFilterRejection(ref m_byAIFilterRejection);
            m_UsbIO.AI_GetWireDetectEnable(ref m_byAIWireDetection);
            m_UsbIO.AI_GetCJCEnable(ref m_byAICJCEnable);
            m_UsbIO.AI_GetCJCOffset(ref m_fAICJCOffset);
            m_fAIChOffset = new float[m_byAITotalCh];
            m_byAIChTypeCode = new byte[m_byAITotalCh];
            // Rounds up to whole bytes for the bit-packed enables. For example, 10 channels need
            // (10 + 7) >> 3 = 2 bytes, and 8 channels need 1.
            m_byAIChEnable = new byte[(m_byAITotalCh + 7) >> 3];
            m_byAIResolution = new byte[m_byAITotalCh];
            // The get calls fill caller-allocated arrays, so the arrays must already have the
            // lengths set above.
            m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
            m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
            m_UsbIO.AI_GetChEnable(m_byAIChEnable);
            m_UsbIO.AI_GetResolution(m_byAIResolution);


            return;
        }

        /// <summary>
        /// Builds the AI tab from the caches filled by RefreshAIConf. Its Name, Tag and Text are
        /// all "AI", because the selection handler matches on Name, the poll matches on Tag and tab
        /// switching matches on Text.
        /// </summary>
        private void InitialAIPage()
        {
            TabPage tpAI = new TabPage("AI");
            tpAI.Name = "AI";
            tpAI.Tag = "AI";

            byte byTotalSupportTypes = 0;
            byte[] byTypesSupport;
            string[] szTypeSupport;

            ControlComponent.AISettingControl settingControl = new ControlComponent.AISettingControl(m_byAITotalCh);   // 設定介面，如Input Type
            // Asks the device how many input types it supports, then fetches that many codes into
            // a matching array.
            m_UsbIO.AI_GetTotalSupportType(ref byTotalSupportTypes);
            byTypesSupport = new byte[byTotalSupportTypes];
            szTypeSupport = new string[byTotalSupportTypes];
            m_UsbIO.AI_GetSupportTypeCode(byTypesSupport);
            // Maps each supported code to its display text so the combo box gets two parallel
            // arrays: names for display and codes to send back.
            for (int i = 0; i < byTotalSupportTypes; i++)
            {
                szTypeSupport[i] = m_TypeCodeTable[byTypesSupport[i]];
            }
            settingControl.SetTypeComboBox(szTypeSupport, byTypesSupport);
            settingControl.SetDataFormatComboBox(new string[] { "Engineering", "Percent", "2's complement" });
            settingControl.SetFilterRejectionComboBox(new string[] { "60Hz", "50Hz" });
            settingControl.SetWireDetectionComboBox(new string[] { "Disable", "Enable" });
            // Convert.ToBoolean turns any non-zero byte into true, so a CJC enable value of 0
            // shows as disabled and anything else as enabled.
            settingControl.RefreshCJCSetting(Convert.ToBoolean(m_byAICJCEnable), m_fAICJCOffset);
            // Event handler of AISettingControl
            // Input Type
            settingControl.ChEnableClick +=new ControlComponent.AISettingControl.EventHandler_ChEnableClick(AISettingCtl_ChEnableClick);
            // Each event from the setting control is routed to a handler that writes to the device
            // through m_UsbIO.
            settingControl.ChDisableClick +=new ControlComponent.AISettingControl.EventHandler_ChDisableClick(AISettingCtl_ChDisableClick);
            settingControl.SetTypeClick +=new ControlComponent.AISettingControl.EventHandler_SetTypeClick(AISettingCtl_SetTypeClick);
            settingControl.SetChCJCOffsetClick +=new ControlComponent.AISettingControl.EventHandler_SetChCJCOffsetClick(AISettingCtl_SetChCJCOffsetClick);
            settingControl.DeviceSettingClick += new ControlComponent.AISettingControl.EventHandler_DeviceSettingClick(AIControl_DeviceSettingClick);
            settingControl.CJCSettingClick += new ControlComponent.AISettingControl.EventHandler_CJCSettingClick(AISettingCtl_CJCSettingClick);

            // Create device IO page with AIsetting tab
            ControlComponent.DeviceIOPage aiPage = new ControlComponent.DeviceIOPage(settingControl);

            // Configure data list view
            aiPage.DataListView.BeginUpdate();
            // Adds one row per channel, in order, so a row's index equals its channel number. The
            // handlers depend on this when they use SelectedIndices as channel indices.
            for (int i = 0; i < m_byAITotalCh; i++)
            {
                ListViewItem lvItem = new ListViewItem(i.ToString());
                // SubItems[0] is the row's own text, the channel number. The NUM_DATACOLUMN empty
                // sub-items added after it make the IDX_COLUMN_ positions exist before they are
                // written.
                for (int j = 0; j < ControlComponent.DeviceIOPage.NUM_DATACOLUMN; j++)
                {
                    lvItem.SubItems.Add("");
                }
                lvItem.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE].Text = m_TypeCodeTable[m_byAIChTypeCode[i]];
                // Placeholder shown until the first timer poll. RefreshValue also uses it for
                // disabled channels.
                lvItem.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE].Text = "*****";
                aiPage.DataListView.Items.Add(lvItem);
            }
            aiPage.DataListView.EndUpdate();
            aiPage.AdjustListViewColumns();

            aiPage.Dock = DockStyle.Fill;
            // Selecting a row refreshes the setting panel from the caches, and changing the poll
            // interval retimes timerRefreshValue.
            aiPage.LvChInfo_SelectedIndexChanged += new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(IOPage_LvChInfo_SelectedIndexChanged);
            aiPage.NumPollInterval_ValueChanged += new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(IOPage_NumPollInterval_ValueChanged);
            tpAI.Controls.Add(aiPage);
            tabControl.TabPages.Add(tpAI);
        }

        /// <summary>
        /// Sets the per-channel CJC offset for all channels or for the selected rows. The complete
        /// offset array is always sent, so channels that were not selected are rewritten with their
        /// cached values.
        /// </summary>
        private void AISettingCtl_SetChCJCOffsetClick(bool bSetAll, float fChCJCOffset)
        {
            // The setting control sits inside the selected tab's DeviceIOPage, so the page that
            // raised the event is the one on the selected tab.
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl settingControl = (ControlComponent.AISettingControl)page.SettingControl;

            bool bGo = true;
            bool bResult = true;

            // Stopping the timer keeps a poll from running while this handler writes, for example
            // while MessageBox.Show pumps messages.
            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (bSetAll == true)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        m_fAIChOffset[i] = fChCJCOffset;
                    }
                    // A non-zero return is a failure code. It is logged, and the offsets are read
                    // back from the device so the cache matches the hardware again.
                    if ((err = (m_UsbIO.AI_SetChCJCOffset(m_fAIChOffset))) != 0)
                    {
                        PutMeesageToLog("Set analog input channel CJC offset failure", err);
                        m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
                        bResult = false;
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        m_fAIChOffset[page.DataListView.SelectedIndices[i]] = fChCJCOffset;
                    }
                    if ((err = (m_UsbIO.AI_SetChCJCOffset(m_fAIChOffset))) != 0)
                    {
                        PutMeesageToLog("Set analog input channel CJC offset failure", err);
                        m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
                        bResult = false;
                    }
                }
                if (bResult == false)
                {
                    // After a failure, the panel shows the device's offset for the first selected
                    // row.
                    settingControl.RefreshChCJCEnable(true, m_fAIChOffset[page.DataListView.SelectedIndices[0]]);
                }

            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Same flow as the CJC offset handler, but for input type codes. It also redraws the Type
        /// column for every channel afterwards.
        /// </summary>
        private void AISettingCtl_SetTypeClick(bool bSetAll, byte byTypeCode)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl settingControl = (ControlComponent.AISettingControl)page.SettingControl;

            bool bGo = true;
            bool bResult = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                // With bSetAll, every channel gets byTypeCode. Otherwise only the selected rows
                // change, and the full array is still what is sent.
                if (bSetAll == true)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        m_byAIChTypeCode[i] = byTypeCode;
                    }
                    if ((err = (m_UsbIO.AI_SetTypeCode(m_byAIChTypeCode))) != 0)
                    {
                        PutMeesageToLog("Set analog input type code failure", err);
                        m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
                        bResult = false;
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byAIChTypeCode[page.DataListView.SelectedIndices[i]] = byTypeCode;
                    }
                    if ((err = (m_UsbIO.AI_SetTypeCode(m_byAIChTypeCode))) != 0)
                    {
                        PutMeesageToLog("Set analog input type code failure", err);
                        m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
                        bResult = false;
                    }
                }
                if (bResult == false)
                {
                    settingControl.RefreshType(m_byAIChTypeCode[page.DataListView.SelectedIndices[0]]);
                }
                // Rebuilt even after a failure, so the Type column always shows the cache, which
                // at this point is either what was accepted or what was re-read from the device.
                string[] szValue = new string[m_byAITotalCh];
                for (int i = 0; i < m_byAITotalCh; i++)
                {
                    szValue[i] = m_TypeCodeTable[m_byAIChTypeCode[i]];
                }
                // UpdateDataListView is a delegate exposed by the page. Calling Invoke on a
                // delegate runs it at once, on this thread.
                page.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE, szValue);

            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Shared by the enable and disable buttons: i_bEnable chooses whether the selected bits
        /// are set or cleared in the packed mask.
        /// </summary>
        private void AISettingCtl_ChEnableSetting(bool i_bEnable, bool i_bSetAll)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

            bool bGo = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (true == i_bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        if (i_bEnable == true)
                        {
                            // Sets channel i's bit. For channel 10 that is byte 1 |= 1 << 2, which
                            // is 0x04.
                            m_byAIChEnable[i >> 3] |= Convert.ToByte((1 << (i % 8)));
                        }
                        else
                        {
                            // The ~ operator on an int gives a negative value, so & 0xFF brings it
                            // back into 0..255, which Convert.ToByte accepts. For channel 10 the
                            // mask is 0xFB, so byte 1 &= 0xFB.
                            m_byAIChEnable[i >> 3] &= Convert.ToByte(~(1 << (i % 8)) & 0xFF);
                        }
                    }
                    if ((err = (m_UsbIO.AI_SetChEnable(m_byAIChEnable))) != 0)
                    {
                        PutMeesageToLog("Set analog input channel enable failure", err);
                        m_UsbIO.AI_GetChEnable(m_byAIChEnable);
                    }
                }
                else
                {
                    // Only the bits of the selected rows change. The other channels keep their
                    // cached enable state when the whole mask is sent.
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        if (i_bEnable == true)
                        {
                            m_byAIChEnable[page.DataListView.SelectedIndices[i] >> 3] |=
                                Convert.ToByte(1 << (page.DataListView.SelectedIndices[i] % 8));
                        }
                        else
                        {
                            m_byAIChEnable[page.DataListView.SelectedIndices[i] >> 3] &=
                                Convert.ToByte(~(1 << (page.DataListView.SelectedIndices[i] % 8)) & 0xFF);
                        }
                    }
                    if ((err = (m_UsbIO.AI_SetChEnable(m_byAIChEnable))) != 0)
                    {
                        PutMeesageToLog("Set analog input channel enable failure", err);
                        m_UsbIO.AI_GetChEnable(m_byAIChEnable);
                    }
                }

                // err holds the result of the single AI_SetChEnable call in either branch. The
                // setting control is refreshed only when the device accepted the change.
                if (0 == err)
                {
                    ControlComponent.AISettingControl settingCtl = (ControlComponent.AISettingControl)page.SettingControl;
                    settingCtl.RefreshChEnable(i_bEnable);
                }
            }

            timerRefreshValue.Start();
        }
        /// <summary>
        /// Thin wrapper that passes false as the enable flag.
        /// </summary>
        private void AISettingCtl_ChDisableClick(bool bSetAll)
        {
            AISettingCtl_ChEnableSetting(false, bSetAll);
        }

        /// <summary>
        /// Thin wrapper that passes true as the enable flag.
        /// </summary>
        private void AISettingCtl_ChEnableClick(bool bSetAll)
        {
            AISettingCtl_ChEnableSetting(true, bSetAll);
        }

        /// <summary>
        /// Writes the CJC enable and then the global CJC offset. The second write is attempted even
        /// if the first fails, and either failure puts both device values back into the control.
        /// </summary>
        private void AISettingCtl_CJCSettingClick(bool bCJCEnable, float fCJCOffset)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl settingControl = (ControlComponent.AISettingControl)page.SettingControl;

            timerRefreshValue.Stop();
            bool bResult = true;
            // Convert.ToByte on a bool gives 1 for true and 0 for false, which is the form the
            // device call takes.
            m_byAICJCEnable = Convert.ToByte(bCJCEnable);
            int err;
            if (0 != (err = m_UsbIO.AI_SetCJCEnable(m_byAICJCEnable)))
            {
                PutMeesageToLog("Set analog input CJC enable failure", err);
                m_UsbIO.AI_GetCJCEnable(ref m_byAICJCEnable);
                bResult = false;
            }

            // The cached offset is overwritten before the write. If the write fails,
            // AI_GetCJCOffset restores the device's value.
            m_fAICJCOffset = fCJCOffset;
            if (0 != (err = m_UsbIO.AI_SetCJCOffset(m_fAICJCOffset)))
            {
                PutMeesageToLog("Set analog input CJC offset failure", err);
                m_UsbIO.AI_GetCJCOffset(ref m_fAICJCOffset);
                bResult = false;
            }
            if (bResult == false)
            {
                settingControl.RefreshCJCSetting(Convert.ToBoolean(m_byAICJCEnable), m_fAICJCOffset);
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Sends filter rejection and wire detection as two separate writes, each rolled back on
        /// its own. byDataFormat is not sent to the device here.
        /// </summary>
        private void AIControl_DeviceSettingClick(byte byDataFormat, byte byFilterRejection, byte byWireDetection)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl settingControl = (ControlComponent.AISettingControl)page.SettingControl;

            timerRefreshValue.Stop();

            m_byAIFilterRejection = byFilterRejection;
            int err;
            // On failure, the device value is read back into the cache and the filter rejection
            // combo is reset to it.
            if (0 != (err = m_UsbIO.AI_SetFilterRejection(m_byAIFilterRejection)))
            {
                PutMeesageToLog("Set analog input filter rejection failure", err);
                m_UsbIO.AI_GetFilterRejection(ref m_byAIFilterRejection);
                settingControl.RefreshFilterRejection(m_byAIFilterRejection);
            }

            m_byAIWireDetection = byWireDetection;
            // Independent of the filter write above: this one is attempted whatever the first
            // result was.
            if (0 != (err = m_UsbIO.AI_SetWireDetectEnable(m_byAIWireDetection)))
            {
                PutMeesageToLog("Set analog input wire detection failure", err);
                m_UsbIO.AI_GetWireDetectEnable(ref m_byAIWireDetection);
                settingControl.RefreshWireDetection(m_byAIWireDetection);
            }
            timerRefreshValue.Start();
        }


        /// <summary>
        /// Returns at once. No AO tab is added.
        /// </summary>
        private void InitialAOPage()
        {
            return;
        }

        /// <summary>
        /// Must run before InitialPIPage, which sizes its rows and reads its settings from these
        /// arrays. Each call replaces the arrays, sized from the PI channel count the device
        /// reports.
        /// </summary>
        private void RefreshPIConf()
        {
            m_UsbIO.GetPITotal(ref m_byPITotalCh);
            m_byPIChTypeCode = new byte[m_byPITotalCh];
            m_byPITrigMode = new byte[m_byPITotalCh];
            // One filter-enable bit per channel, eight per byte, rounded up. For example, 4 channels
            // need (4 + 7) >> 3 = 1 byte and 16 channels need 2.
            m_byPILPFEnable = new byte[(m_byPITotalCh + 7) >> 3];
            // One filter width per channel, stored as ushort. Widths set through
            // PISettingCtl_SetLPFClick must fit in 0..65535.
            m_usPILPFWidth = new ushort[m_byPITotalCh];

            // Each get call fills an array the form already allocated at the device-reported
            // length.
            m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
            m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
            m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
            m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
            return;
        }

        /// <summary>
        /// Builds the PI tab the same way as the AI tab, then adds a Data Log tab after it. The tab
        /// order ends up Information, AI if supported, PI, Data Log.
        /// </summary>
        private void InitialPIPage()
        {
            TabPage tpPI = new TabPage("PI");
            tpPI.Name = "PI";
            tpPI.Tag = "PI";

            byte byTotalSupportTypes = 0;
            byte[] byTypesSupport;
            string[] szTypeSupport;

            // Built with the PI channel count. Its type combo is filled from the codes the device
            // reports as supported, translated through m_TypeCodeTable.
            ControlComponent.PISettingControl settingControl = new ControlComponent.PISettingControl(m_byPITotalCh); //設定介面，如Input Type
            m_UsbIO.PI_GetTotalSupportType(ref byTotalSupportTypes);
            byTypesSupport = new byte[byTotalSupportTypes];
            szTypeSupport = new string[byTotalSupportTypes];
            m_UsbIO.PI_GetSupportTypeCode(byTypesSupport);
            for (int i = 0; i < byTotalSupportTypes; i++)
            {
                szTypeSupport[i] = m_TypeCodeTable[byTypesSupport[i]];
            }
            settingControl.SetTypeComboBox(szTypeSupport, byTypesSupport);
            settingControl.SetTrigModeComboBox(new string[] { "Falling Edge", "Rising Edge", "Both" });
            //Event handler of PISettingControl
            settingControl.ClearChCountClick +=new ControlComponent.PISettingControl.EventHandler_ClearChCountClick(PISettingCtl_ClearChCountClick);
            // The clear-count, type, trigger mode and low-pass filter buttons each go to a
            // PISettingCtl_ handler that writes to the device.
            settingControl.SetTypeClick +=new ControlComponent.PISettingControl.EventHandler_SetTypeClick(PISettingCtl_SetTypeClick);
            settingControl.SetTrigModeClick +=new ControlComponent.PISettingControl.EventHandler_SetTrigModeClick(PISettingCtl_SetTrigModeClick);
            settingControl.SetLPFClick +=new ControlComponent.PISettingControl.EventHandler_SetLPFClick(PISettingCtl_SetLPFClick);

            // Create device IO page with PIsetting tab
            ControlComponent.DeviceIOPage piPage = new ControlComponent.DeviceIOPage(settingControl);

            // Configure data list view
            piPage.DataListView.BeginUpdate();
            // Rows are added in channel order, as on the AI tab. Tag also stores the channel
            // number.
            for (int i = 0; i < m_byPITotalCh; i++)
            {
                ListViewItem lvItem = new ListViewItem(i.ToString());
                lvItem.Tag = i;
                for (int j = 0; j < ControlComponent.DeviceIOPage.NUM_DATACOLUMN; j++)
                {
                    lvItem.SubItems.Add("");
                }
                lvItem.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE].Text = m_TypeCodeTable[m_byPIChTypeCode[i]];
                lvItem.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE].Text = "*****";
                piPage.DataListView.Items.Add(lvItem);
            }
            piPage.DataListView.EndUpdate();
            piPage.AdjustListViewColumns();

            piPage.Dock = DockStyle.Fill;
            piPage.LvChInfo_SelectedIndexChanged +=new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(IOPage_LvChInfo_SelectedIndexChanged);
            piPage.NumPollInterval_ValueChanged +=new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(IOPage_NumPollInterval_ValueChanged);
            tpPI.Controls.Add(piPage);
            tabControl.TabPages.Add(tpPI);

            // 加入 Data Log Page
            TabPage tpDataLog = new TabPage("Data Log");
            // Name and Tag are "Data Log", and the first control on this tab is not a
            // DeviceIOPage. Because of that, tab switching turns the polling timer off here.
            tpDataLog.Name = "Data Log";
            tpDataLog.Tag = "Data Log";
            // Given the PI channel count, so the logging UI covers the same channels as the PI
            // tab.
            ControlComponent.DataLogPage dataLogPage =
                new ControlComponent.DataLogPage(m_byPITotalCh, 60000, 10000);
            dataLogPage.Dock = DockStyle.Fill;
            dataLogPage.StartLogClick += new ControlComponent.DataLogPage.EventHandler_StartLogClick(DataLogPge_StartLogClick);
            // StartLogClick starts a bulk read. GetBulkFinish re-enables the window's Close
            // command once logging ends.
            dataLogPage.GetBulkFinish += new ControlComponent.DataLogPage.EventHandler_GetBulkFinish(DataLogPge_GetBulkFinish);

            // The delegate passed to PI_ReadBulkValue is the Data Log page's own
            // OnBulkValueFinish, so results are reported back to that page.
            OnBulkValueFinish = new ICPDAS_USBIO.BulkValueFinishCallback(dataLogPage.OnBulkValueFinish);
            tpDataLog.Controls.Add(dataLogPage);
            tabControl.TabPages.Add(tpDataLog);
        }

        /// <summary>
        /// Restarts the timer with the new interval, in milliseconds. Windows Forms rejects an
        /// Interval below 1 with ArgumentOutOfRangeException.
        /// </summary>
        private void IOPage_NumPollInterval_ValueChanged(int iPollInterval)
        {
            timerRefreshValue.Stop();
            timerRefreshValue.Interval = iPollInterval;
            timerRefreshValue.Start();
        }

        /// <summary>
        /// Raised by the Data Log page when a bulk read is finished. It puts back the Close command
        /// that DataLogPge_StartLogClick greyed out.
        /// </summary>
        private void DataLogPge_GetBulkFinish()
        {
            // 結束時啟動關閉視窗功能
            EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_ENABLED);
        }

        /// <summary>
        /// Starts a bulk PI read. It sizes the page's buffer, greys out the window's Close command,
        /// and hands the buffer and the callback to the device.
        /// </summary>
        private void DataLogPge_StartLogClick(byte byStartCh, byte byTotalCh, uint uiLogWidth, float fSampleRate)
        {
            try
            {
                ControlComponent.DataLogPage page = (ControlComponent.DataLogPage)tabControl.SelectedTab.Controls[0];
                int err;
                // Record count = uiLogWidth / 1000 × fSampleRate. For example, a width of 60000 at
                // a rate of 10 gives 60 × 10 = 600 records. Convert.ToUInt32 rounds to the nearest
                // integer and throws for negative results, which the catch below reports.
                uint uiRecordCount = Convert.ToUInt32((Convert.ToSingle(uiLogWidth) / 1000) * fSampleRate);
                // The buffer is laid out as [channel, record] and is owned by the page, which
                // reads it when the callback reports that the read is done.
                page.LogBuffer = new uint[byTotalCh, uiRecordCount];
                // Greys out the window menu's Close command for as long as the read runs. It is
                // re-enabled if the start fails, or when the page raises GetBulkFinish.
                EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_GRAYED); 
                if (0 != (err = m_UsbIO.PI_ReadBulkValue(byStartCh, byTotalCh, uiLogWidth, fSampleRate, uiRecordCount, page.LogBuffer, OnBulkValueFinish)))
                {
                    PutMeesageToLog("Get bulk value failure", err);
                    EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_ENABLED);
                    // If the start fails, the page's log-setting controls are switched back on, so
                    // the user can try again.
                    page.EnDisbtnGBXLogSetting(true);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as a failed cast or an overflow in the record count,
                // only shows a message. The Close command stays in whatever state it had reached.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the low-pass filter enable bit and width for all channels or for the selected rows.
        /// The enable mask and the width array are each written whole, in that order.
        /// </summary>
        private void PISettingCtl_SetLPFClick(bool bSetAll, bool bEnableLPF, int iLPFWidth)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl settingControl = (ControlComponent.PISettingControl)page.SettingControl;

            bool bGo = true;
            bool bResult = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (bSetAll == true)
                {
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        // Convert.ToUInt16 throws OverflowException if iLPFWidth is outside
                        // 0..65535. Nothing in this handler catches it, and the timer stays
                        // stopped if it is thrown.
                        m_usPILPFWidth[i] = Convert.ToUInt16(iLPFWidth);
                        if (bEnableLPF == true)
                        {
                            m_byPILPFEnable[i >> 3] |= Convert.ToByte(1 << (i % 8));
                        }
                        else
                        {
                            m_byPILPFEnable[i >> 3] &= Convert.ToByte(~(1 << (i % 8)) & 0xFF);
                        }
                    }
                    // The two writes are independent: a failed enable write still lets the width
                    // write run. Each failure re-reads only its own array.
                    if ((err = m_UsbIO.PI_SetLPFilterEnable(m_byPILPFEnable)) != 0)
                    {
                        PutMeesageToLog("Set counter low-pass filter enable failure", err);
                        m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
                        bResult = false;
                    }
                    if ((err = (m_UsbIO.PI_SetLPFilterWidth(m_usPILPFWidth))) != 0)
                    {
                        PutMeesageToLog("Set counter low-pass filter width failure", err);
                        m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
                        bResult = false;
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        m_usPILPFWidth[page.DataListView.SelectedIndices[i]] = Convert.ToUInt16(iLPFWidth);
                        if (bEnableLPF == true)
                        {
                            m_byPILPFEnable[page.DataListView.SelectedIndices[i] >> 3] |=
                                Convert.ToByte(1 << (page.DataListView.SelectedIndices[i] % 8));
                        }
                        else
                        {
                            m_byPILPFEnable[page.DataListView.SelectedIndices[i] >> 3] &=
                                Convert.ToByte(~(1 << (page.DataListView.SelectedIndices[i] % 8)) & 0xFF);
                        }
                    }
					
                    if ((err = m_UsbIO.PI_SetLPFilterEnable(m_byPILPFEnable)) != 0)
                    {
                        PutMeesageToLog("Set counter low-pass filter enable failure", err);
                        m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
                        bResult = false;
                    }
                    if ((err = (m_UsbIO.PI_SetLPFilterWidth(m_usPILPFWidth))) != 0)
                    {
                        PutMeesageToLog("Set counter low-pass filter width failure", err);
                        m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
                        bResult = false;
                    }
                }
                if (bResult == false)
                {
                    // Reads the first selected row's bit back out of the packed mask. For row 10,
                    // (byte 1 >> 2) & 1 gives the enable flag shown with that row's width.
                    settingControl.RefreshLPF(((m_byPILPFEnable[page.DataListView.SelectedIndices[0] >> 3]
                        >> (page.DataListView.SelectedIndices[0] % 8)) & 0x01) > 0,
                        m_usPILPFWidth[page.DataListView.SelectedIndices[0]]);
                }
            }
            timerRefreshValue.Start();
        }

        /// <summary>
        /// Writes per-channel trigger modes in the same way as the type handler, but does not
        /// redraw any list column.
        /// </summary>
        private void PISettingCtl_SetTrigModeClick(bool bSetAll, byte byTrigMode)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl settingControl = (ControlComponent.PISettingControl)page.SettingControl;

            bool bGo = true;
            bool bResult = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (bSetAll == true)
                {
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        m_byPITrigMode[i] = byTrigMode;
                    }
                    // The full trigger-mode array goes to the device. If it is rejected, the array
                    // is read back so the cache matches the device again.
                    if ((err = m_UsbIO.PI_SetTriggerMode(m_byPITrigMode)) != 0)
                    {
                        PutMeesageToLog("Set counter trigger mode failure", err);
                        m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
                        bResult = false;
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byPITrigMode[page.DataListView.SelectedIndices[i]] = byTrigMode;
                    }
                    if ((err = m_UsbIO.PI_SetTriggerMode(m_byPITrigMode)) != 0)
                    {
                        PutMeesageToLog("Set counter trigger mode failure", err);
                        m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
                        bResult = false;
                    }
                }
                if (bResult == false)
                {
                    settingControl.RefreshTrigMode(m_byPITrigMode[page.DataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Sets PI input type codes and then rewrites the Type column for every channel from the
        /// cache.
        /// </summary>
        private void PISettingCtl_SetTypeClick(bool bSetAll, byte byTypeCode)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl settingControl = (ControlComponent.PISettingControl)page.SettingControl;

            bool bGo = true;
            bool bResult = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (bSetAll == true)
                {
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        m_byPIChTypeCode[i] = byTypeCode;
                    }
                    if ((err = m_UsbIO.PI_SetTypeCode(m_byPIChTypeCode)) != 0)
                    {
                        PutMeesageToLog("Set counter type code failure", err);
                        m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
                        bResult = false;
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byPIChTypeCode[page.DataListView.SelectedIndices[i]] = byTypeCode;
                    }
                    if ((err = m_UsbIO.PI_SetTypeCode(m_byPIChTypeCode)) != 0)
                    {
                        PutMeesageToLog("Set counter type code failure", err);
                        m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
                        bResult = false;
                    }
                }
                if (bResult == false)
                {
                    settingControl.RefreshType(m_byPIChTypeCode[page.DataListView.SelectedIndices[0]]);
                }
                // Built after both success and failure, so the list shows what the device holds.
                string[] szValue = new string[m_byPITotalCh];
                for (int i = 0; i < m_byPITotalCh; i++)
                {
                    szValue[i] = m_TypeCodeTable[m_byPIChTypeCode[i]];
                }
                page.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE, szValue);
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Clears the counters with one clear-all call, or with one call per selected row. Each
        /// failed clear is logged and the loop goes on to the next row.
        /// </summary>
        private void PISettingCtl_ClearChCountClick(bool bSetAll)
        {
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

            bool bGo = true;

            timerRefreshValue.Stop();
            // 檢查使用者有沒有選擇要設定的頻道
            if (page.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                MessageBox.Show("Please select channel on the left side.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                bGo = false;
            }

            if (bGo == true)
            {
                int err;

                if (bSetAll == true)
                {
                    if ((err = m_UsbIO.PI_ClearAllChCount()) != 0)
                    {
                        PutMeesageToLog("Clear channel counter failure", err);
                    }
                }
                else
                {
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        // The row index is used as the channel number. Convert.ToByte throws for
                        // indices above 255.
                        if ((err = m_UsbIO.PI_ClearChCount(Convert.ToByte(page.DataListView.SelectedIndices[i]))) != 0)
                        {
                            PutMeesageToLog("Clear channel counter failure", err);
                        }
                    }

                }
            }

            timerRefreshValue.Start();
        }
        // 切換選擇頻道時，顯示設定頻道GroupBox的資料
        private void IOPage_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            // Copies the cached settings of the newly selected row into the setting panel. The
            // tab's Name decides which caches and which control type apply.
            try
            {
                // GetType is an exact type match, so Data Log and other non-channel tabs return
                // here before the DeviceIOPage cast below.
                if (tabControl.SelectedTab.Controls[0].GetType() != typeof(ControlComponent.DeviceIOPage))
                {
                    return;
                }
                ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
                if ((tabControl.SelectedTab.Name) == "DO")
                {

                }
                else if ((tabControl.SelectedTab.Name) == "DI")
                {

                }
                else if ((tabControl.SelectedTab.Name) == "AO")
                {

                }
                else if ((tabControl.SelectedTab.Name) == "AI")
                {
                    ControlComponent.AISettingControl settingCtl = (ControlComponent.AISettingControl)page.SettingControl;
                    settingCtl.RefreshType(m_byAIChTypeCode[idxSel]);
                    // Extracts channel idxSel's enable bit from the packed mask. For idxSel 3 that
                    // is (byte 0 >> 3) & 1.
                    settingCtl.RefreshChEnable(((m_byAIChEnable[idxSel >> 3] >> (idxSel % 8)) & 0x01) > 0);
                    settingCtl.RefreshChCJCEnable(true, m_fAIChOffset[idxSel]);
                    // The full list of selected rows goes to the control as well, so it can show
                    // which channels a Set will affect.
                    int[] selData = new int[page.DataListView.SelectedIndices.Count];
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        selData[i] = page.DataListView.SelectedIndices[i];
                    }
                    settingCtl.RefreshChSelectString(selData);
                }
                else if ((tabControl.SelectedTab.Name) == "PO")
                {

                }
                else if ((tabControl.SelectedTab.Name) == "PI")
                {
                    ControlComponent.PISettingControl settingCtl = (ControlComponent.PISettingControl)page.SettingControl;
                    // The same bit extraction applied to the low-pass filter mask.
                    bool bEnableLPF = ((m_byPILPFEnable[idxSel >> 3] >> (idxSel % 8)) & 0x01) > 0;
                    settingCtl.RefreshType(m_byPIChTypeCode[idxSel]);
                    settingCtl.RefreshTrigMode(m_byPITrigMode[idxSel]);
                    settingCtl.RefreshLPF(bEnableLPF, m_usPILPFWidth[idxSel]);
                    int[] selData = new int[page.DataListView.SelectedIndices.Count];
                    for (int i = 0; i < page.DataListView.SelectedIndices.Count; i++)
                    {
                        selData[i] = page.DataListView.SelectedIndices[i];
                    }
                    settingCtl.RefreshChSelectString(selData);
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception message, for example an index error if idxSel is
                // outside the cached arrays.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns at once. No PO tab is added.
        /// </summary>
        private void InitialPOPage()
        {
            return;
        }

        /// <summary>
        /// Appends a line of the form "&lt;local time&gt; : &lt;message&gt; [&lt;code&gt;]", with
        /// the time in the current culture's default format.
        /// </summary>
        private void PutMeesageToLog(string i_szLog, int i_iErrCode)
        {
            lbLog.Items.Add(DateTime.Now.ToString() + " : " + i_szLog + " [" + i_iErrCode.ToString() + "]");
            // Selecting the new last entry makes the list box scroll it into view.
            lbLog.SelectedIndex = (lbLog.Items.Count - 1);
        }

        /// <summary>
        /// Reads the support mask and builds one tab per supported I/O kind. For AI and PI, the
        /// Refresh...Conf call runs first because the page builder reads the counts and arrays it
        /// fills.
        /// </summary>
        private void RefreshConfigration()
        {
            int err = 0;
            // If the mask cannot be read, no I/O tabs are built and only the Information tab
            // remains.
            if (0 == (err = m_UsbIO.GetSupportIOMask(ref m_bySupportIOMask)))
            {
                //Initial Pages
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_DO(m_bySupportIOMask))
                {
                    InitialDOPage();
                }
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_DI(m_bySupportIOMask))
                {
                    InitialDIPage();
                }
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_AO(m_bySupportIOMask))
                {
                    InitialAOPage();
                }
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_AI(m_bySupportIOMask))
                {
                    RefreshAIConf();
                    InitialAIPage();
                }
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_PO(m_bySupportIOMask))
                {
                    InitialPOPage();
                }
                if (ICPDAS.ICPDAS_USBIO.SUPPORT_PI(m_bySupportIOMask))
                {
                    RefreshPIConf();
                    InitialPIPage();
                }
            }
            else
            {
                PutMeesageToLog("GetSupportIOMask failure", err);
            }
        }

        #endregion

        #region Public methods...
        /// <summary>
        /// Stores the IDs and creates the wrapper but does not open the device. Opening happens in
        /// FormUSBDevice_Load, after the window exists.
        /// </summary>
        public FormUSBDevice(ushort i_usUsbDeviceID, byte i_byUsbBoardID, ref TreeView i_tvDeviceList)
        {
            InitializeComponent();
            m_TypeCodeTable = new ICPDAS_TypeCode();
            m_usUsbDeviceID = i_usUsbDeviceID;
            m_byUsbBoardID = i_byUsbBoardID;
            // Only the tree's selected node is kept. The tree itself is not stored.
            m_SelectedNode = i_tvDeviceList.SelectedNode;
            m_UsbIO = new ICPDAS_USBIO();
        }

        /// <summary>
        /// Same setup as the other constructor, without a tree node.
        /// </summary>
        public FormUSBDevice(ushort i_usUsbDeviceID, byte i_byUsbBoardID)
        {
            InitializeComponent();
            m_TypeCodeTable = new ICPDAS_TypeCode();
            m_usUsbDeviceID = i_usUsbDeviceID;
            m_byUsbBoardID = i_byUsbBoardID;
            m_UsbIO = new ICPDAS_USBIO();
        }

        /// <summary>
        /// Refresh first page.
        /// </summary>
        private void RefreshFirstPage()
        {
            // Refresh infromation
            byte[] nByteData = null;
            // Filled from the device's nickname bytes further down.
            string szDeviceNickName;
            UInt32 uiTimeout = 0;
            ushort usFwVer = 0;

            // The model suffix is the device ID minus 1024, appended to "USB-20". For example, ID
            // 1075 with board 3 gives "USB-2051 (Board: 3)".
            string strTitle = "USB-20" + (m_usUsbDeviceID - 1024).ToString() + " (Board: " + m_byUsbBoardID.ToString() + ")";
            this.Text = strTitle;
            deviceInfoPage.SetDeviceName(strTitle);
            m_UsbIO.GetFwVer(ref usFwVer);
            // Pads the version to at least three digits and puts a dot before the last two. For
            // example, 105 becomes "1.05", 7 becomes "0.07" and 1234 becomes "12.34".
            deviceInfoPage.SetFwVer(usFwVer.ToString("D3").Insert((usFwVer.ToString("D3")).Length - 2, "."));
            deviceInfoPage.SetUserDefinedBoardID(m_byUsbBoardID);
            // Only board IDs above 15 turn on editing of the user-defined board ID on the
            // Information page.
            if (m_byUsbBoardID > 15)
            {
                deviceInfoPage.EnableUserDefinedBoardID();
            }
            m_UsbIO.GetDeviceNickName(ref nByteData);
            // Encoding.ASCII turns bytes above 0x7F into '?' and keeps any zero bytes as '\0'
            // characters in the shown description.
            szDeviceNickName = Encoding.ASCII.GetString(nByteData);
            deviceInfoPage.SetDeviceDesc(szDeviceNickName);
            m_UsbIO.GetSoftWDTTimeout(ref uiTimeout);
            deviceInfoPage.SetSoftWDTTimeout(uiTimeout);
        }

        /// <summary>
        /// Order matters here: the timeout is set before OpenDevice, and the Information page is
        /// filled before the I/O tabs are appended after it.
        /// </summary>
        private void FormUSBDevice_Load(object sender, EventArgs e)
        {
            m_UsbIO.SetCommTimeout(1000);
            // Open device
            try
            {
                int err;
                if (0 == (err = m_UsbIO.OpenDevice(m_usUsbDeviceID, m_byUsbBoardID)))
                {
                    RefreshFirstPage();
                    RefreshConfigration();
                }
                else
                {
                    // On a failed open the form closes itself. Close raises FormClosing, which
                    // closes the device again and disposes the wrapper.
                    m_UsbIO.CloseDevice();
                    MessageBox.Show("Failed to open ICPDAS USB device.\n" + "[ErrCode]:" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception while opening or building the pages ends in the same way: close
                // the device, report, and close the form.
                m_UsbIO.CloseDevice();
                MessageBox.Show("Got an exception when opening device." + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Close();
            }
        }

        private void FormUSBDevice_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The device is closed before the wrapper is disposed, and the field is set to null so
            // the wrapper is not used after disposal.
            m_UsbIO.CloseDevice();     // close device
            m_UsbIO.Dispose();
            m_UsbIO = null;
        }

        /// <summary>
        /// The device stores the new board ID. The message tells the user it takes effect only
        /// after a power cycle.
        /// </summary>
        private void deviceInfoPage_SetUserDefinedBoardIDClick(byte byUserDefinedID)
        {
            int err;
            if ((err = m_UsbIO.SetUserDefinedBoardID(byUserDefinedID)) != 0)
            {
                PutMeesageToLog("SetUserDefinedBoardID failure", err);
            }
            else
            {
                MessageBox.Show("Please power cycle the module to take effect.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Asks the device to load its default settings. On success, the user is told to power
        /// cycle the module.
        /// </summary>
        private void deviceInfoPage_LoadDefaultClick()
        {
            m_UsbIO.SetCommTimeout(1000);
            int err;
            if ((err = m_UsbIO.LoadDefault()) != 0)
            {
                PutMeesageToLog("SetDeviceDescription failure", err);
            }
            else
            {
                MessageBox.Show("Please power cycle the module to take effect.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            m_UsbIO.SetCommTimeout(1000);
        }

        /// <summary>
        /// Only failures are reported. The description field is left holding the text the user
        /// entered.
        /// </summary>
        private void deviceInfoPage_SetDescriptionClick(string szDescription)
        {
            int err;
            if ((err = m_UsbIO.SetDeviceNickName(szDescription)) != 0)
            {
                PutMeesageToLog("SetDeviceDescription failure", err);
            }
        }

        /// <summary>
        /// The page's timeout display is updated only after the device accepts the value, so a
        /// failed write leaves the old value shown.
        /// </summary>
        private void deviceInfoPage_SetWDTTimeoutClick(UInt32 uiTimeout)
        {
            int err;
            if ((err = m_UsbIO.SetSoftWDTTimeout(uiTimeout)) != 0)
            {
                PutMeesageToLog("SetSoftWDTTimeout failure", err);
                return;
            }
            deviceInfoPage.SetSoftWDTTimeout(uiTimeout);
        }

        // 依頻道種類判斷讀取何種IO數值
        private void RefreshValue()
        {
            // Cast before the switch, so it must run only while the selected tab's first control
            // is a DeviceIOPage. tabControl_SelectedIndexChanged enforces this by turning the
            // timer off on other tabs.
            ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            string item = tabControl.TabPages[tabControl.SelectedIndex].Tag.ToString();
            int err;

            switch (item)
            {
                case "DO":
                    break;
                case "DI":
                    break;
                case "AO":
                    break;
                case "AI":
                    // IsShowHex chooses which AI_ReadValue overload is used: raw unsigned values
                    // shown in hex, or floating-point values.
                    if (true == page.IsShowHex)
                    {
                        uint[] dValue = new uint[m_byAITotalCh];
                        if ((err = m_UsbIO.AI_ReadValue(dValue)) == 0)
                        {
                            string[] data = new string[m_byAITotalCh];
                            for (int i = 0; i < m_byAITotalCh; i++)
                            {
                                // Disabled channels show "*****" instead of a reading, using the
                                // packed enable bit for channel i.
                                if ((((m_byAIChEnable[i >> 3] >> (i % 8)) & 0x01)) == 1)
                                {
                                    // "X" gives uppercase hex without padding, so 255 is shown as
                                    // "0xFF".
                                    data[i] = "0x" + dValue[i].ToString("X");
                                }
                                else
                                {
                                    data[i] = "*****";
                                }
                            }
                            page.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, data);
                        }
                        else
                        {
                            PutMeesageToLog("Get AI value failure.", err);
                        }
                    }
                    else
                    {
                        float[] fValue = new float[m_byAITotalCh];
                        if ((err = m_UsbIO.AI_ReadValue(fValue)) == 0)
                        {
                            string[] szValue = new string[m_byAITotalCh];
                            for (int i = 0; i < m_byAITotalCh; i++)
                            {
                                if ((((m_byAIChEnable[i >> 3] >> (i % 8)) & 0x01)) == 1)
                                {
                                    // Four decimal places, so 1.23456 is shown as "1.2346".
                                    szValue[i] = fValue[i].ToString("0.0000");
                                }
                                else
                                {
                                    szValue[i] = "*****";
                                }
                            }
                            page.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, szValue);
                        }
                        else
                        {
                            PutMeesageToLog("Get AI value failure.", err);
                        }
                    }
                    break;
                case "PI":
                    // PI counters are always read as unsigned values, and every channel is shown
                    // whatever its filter setting.
                    uint[] uiValue = new uint[m_byPITotalCh];
                    if ((err = m_UsbIO.PI_ReadValue(uiValue)) == 0)
                    {
                        string[] szValue = new string[m_byPITotalCh];
                        for (int i = 0; i < m_byPITotalCh; i++)
                        {
                            if (page.IsShowHex == true)
                            {
                                // "X02" gives uppercase hex with at least two digits, so 10 is
                                // shown as "0A". No "0x" prefix is added here.
                                szValue[i] = uiValue[i].ToString("X02");
                            }
                            else
                            {
                                szValue[i] = uiValue[i].ToString();
                            }
                        }
                        page.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, szValue);
                    }
                    else
                    {
                        PutMeesageToLog("Get PI value failure.", err);
                    }
                    break;
                case "PO":
                    break;
                default:
                    break;
            }
            // 依內容多寡調整欄之大小
            page.AdjustListViewColumns();
        }
        #endregion

        /// <summary>
        /// Stopping during the refresh means the next interval counts from the end of this read, so
        /// a slow read cannot be followed straight away by the next poll.
        /// </summary>
        private void timerRefreshValue_Tick(object sender, EventArgs e)
        {
            timerRefreshValue.Stop();
            RefreshValue();
            timerRefreshValue.Start();
        }

        /// <summary>
        /// Turns polling on only for tabs that hold a DeviceIOPage. It also makes sure a channel is
        /// selected and, on the AI tab, re-syncs the device-wide settings into the control.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 第一頁無IO
            if (tabControl.SelectedIndex == 0)
            {
                // Index 0 is always the Information tab, which has no channel list to poll.
                timerRefreshValue.Enabled = false;
                return;
            }
            // Matched against the tab's Text, which InitialAIPage and InitialPIPage set to the
            // same strings as Name and Tag.
            string item = tabControl.TabPages[tabControl.SelectedIndex].Text;

            // 只有channel的物件才要
            if ((tabControl.SelectedTab.Controls[0].GetType()) == typeof(ControlComponent.DeviceIOPage))
            {
                ControlComponent.DeviceIOPage page = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
                if (page.DataListView.SelectedIndices.Count == 0)
                {
                    // Selects the first row when none is selected, so the setting panel always has
                    // a channel to show.
                    page.DataListView.Items[0].Selected = true;
                }
                switch (item)
                {
                    case "DO":
                        break;
                    case "DI":
                        break;
                    case "AO":
                        break;
                    case "AI":
                        ControlComponent.AISettingControl settingCtl = (ControlComponent.AISettingControl)page.SettingControl;
                        // Pushes the cached filter rejection and wire detection back into the AI
                        // control each time its tab is shown.
                        settingCtl.RefreshFilterRejection(m_byAIFilterRejection);
                        settingCtl.RefreshWireDetection(m_byAIWireDetection);
                        break;
                    case "PI":
                        break;
                    case "PO":
                        break;
                    default:
                        break;
                }
                // Polling starts at the designer's 1000 ms interval until the page's poll-interval
                // control changes it.
                timerRefreshValue.Enabled = true;
            }
            else
            {
                timerRefreshValue.Enabled = false;
            }
        }

        /// <summary>
        /// Clears only the on-screen list. Files already saved are not affected.
        /// </summary>
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            lbLog.Items.Clear();
        }

        /// <summary>
        /// Writes every log entry to a new file whose name has a four-digit year and then month,
        /// day, hour, minute and second at two digits each, so the names sort by time.
        /// </summary>
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbLog.Items.Count != 0)
                {
                    string szPath = @"C:\ICPDAS\USB IO\USB-2K Utility\Log_";
                    szPath = szPath + DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") +
                        DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2") + ".txt";
                    // The false argument overwrites any existing file of the same name. A missing
                    // folder makes the constructor throw, which the catch below reports.
                    StreamWriter sw = new StreamWriter(szPath, false);
                    foreach (var item in lbLog.Items)
                    {
                        sw.WriteLine(item.ToString());
                    }
                    sw.Close();
                }
                else
                {
                    MessageBox.Show("No error message needs to be saved.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception)
            {
                // Every save error gets the same message. The exception's details are not shown.
                MessageBox.Show("An error occurs while saving log to file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        #region Public API...
        // Operation
        [DllImport("user32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean bRevert);

        // Operation
        [DllImport("user32")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);

        #endregion
    }
}
