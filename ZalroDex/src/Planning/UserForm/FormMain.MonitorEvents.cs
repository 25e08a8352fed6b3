/*
 * Handles the buttons and events of the monitored-HVM grid and keeps the grid in step with
 * monitoring callbacks. Each button handler scans the rows whose Target checkbox is ticked and
 * collects their name and IP, sometimes their status too. It then either asks fnc to stop
 * monitoring or opens a child window: a realtime graph, a history graph, the interval dialog, log
 * management or threshold management. Open child windows are tracked in RTVM_List, HTV_List,
 * RTV_List, OPV_List and SMV_List, and the Close* methods take them off those lists. The
 * Monitor*Update methods may be called from another thread; each waits while refreshFlg is set,
 * marshals itself onto the UI thread, then edits the row found in dgvDic by IP.
 */
namespace ZalroDex.Planning.UserForm
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using ZalroDex.Common;
    using ZalroDex.Common.UserForm;
    using ZalroDex.Monitoring.Function.VirtFunction;
    using ZalroDex.Monitoring.UserForm;

    public partial class FormMain : Form, IFormPrgBar
    {
        /// <summary>
        /// Stops monitoring for the ticked HVMs in two passes: first MonitorStopStateChange for
        /// every target, then, after a one-second pause, MonitorStop for each. Ticked rows already
        /// showing StopStr are set aside in list2 and are neither confirmed nor stopped.
        /// </summary>
        private void btMonStop_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
                // The grid group box stays disabled while rows are read and commands sent; the
                // finally block re-enables it on every exit path, including the early returns and
                // exceptions.
                gMonHvmList.Enabled = false;

                string title = "Monitor Stop";
                VirtResult result;

                var dgv = dgvMonHvmList;
                var list = new List<string[]>();
                var list2 = new List<string[]>();
                // Setting CurrentCell to null takes the grid out of edit mode, so a checkbox the
                // user has just clicked is committed before the Target column is read.
                dgv.CurrentCell = null;
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    // The cast requires each Target cell to hold a bool; anything else throws and
                    // lands in the catch below.
                    if ((bool)dr.Cells[ClmId_Target].Value)
                    {
                        var name = dr.Cells[ClmId_HvmName].Value.ToString();
                        var ip = dr.Cells[ClmId_HvmIp].Value.ToString();
                        var state = dr.Cells[ClmId_Status].Value.ToString();

                        // Example: three ticked rows, one of them showing StopStr, give list two
                        // entries (name, IP, state) and list2 one entry (name, IP).
                        if (state == StopStr)
                        {
                            list2.Add(new[] { name, ip });
                            continue;
                        }

                        list.Add(new[] { name, ip, state });
                    }
                }

                // This message also appears when every ticked row is already stopped, because only
                // non-stopped rows reach list.
                if (list.Count == 0)
                {
                    MessageBox.Show("Monitoring Run HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The dialog receives the name, IP and state entries of the HVMs about to be
                // stopped; anything but OK leaves monitoring untouched.
                using (var confirm = new FormOkCancelDialog(list, this)
                {
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    Text            = title,
                    label1          = { Text = "Monitor Stop as follows." },
                    label2          = { Text = "Are you OK ?" }
                })
                {
                    var DResult = confirm.ShowDialog();
                    confirm.Dispose();

                    if (DResult != DialogResult.OK)
                        return;
                    VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click DialogResult.OK");
                }

                // The first pass stops at the first failure, so later HVMs in list miss the state
                // change. The second pass below still runs over the whole list.
                foreach (var item in list)
                {
                    result = fnc.MonitorStopStateChange(item[1]);
                    if (result != VirtResult.SUCCESS)
                    {
                        MessageBox.Show(string.Format("{0} [{1}]\n\n", item[0], item[1]) + "Failed:" + result, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }

                // This sleeps on the UI thread, freezing the window for one second between the
                // state change pass and the stop pass.
                Thread.Sleep(1000);

                // Same rule as the first pass: an error message for the first failing HVM, then
                // the remaining ones are skipped.
                foreach (var item in list)
                {
                    result = fnc.MonitorStop(item[1]);
                    if (result != VirtResult.SUCCESS)
                    {
                        MessageBox.Show(string.Format("{0} [{1}]\n\n", item[0], item[1]) + "Failed:" + result, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }

                dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The user sees no message, but the finally block
                // still re-enables the group box.
                VirtLog.ExceptionTrace(LogType.Ope, ex);
            }
            finally
            {
                gMonHvmList.Enabled = true;
            }
        }

        /// <summary>
        /// Opens realtime monitoring. A single ticked HVM gets its own graph through
        /// OpenRealTimeView with a "5 sec" setting. Two or more share one multi-graph window, and
        /// only one such window may exist at a time.
        /// </summary>
        private void btRTView_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

            // 対象の選択
            var dgv = dgvMonHvmList;
            var list = new List<string[]>();
            string title = "View RT Monitor";
            dgv.CurrentCell = null;
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string Name = dr.Cells[ClmId_HvmName].Value.ToString();
                    string IP = dr.Cells[ClmId_HvmIp].Value.ToString();
                    string Status = dr.Cells[ClmId_Status].Value.ToString();
                    list.Add(new string[] { Name, IP });
                }
            }

            // With no ticked rows, neither branch below would run, so the handler stops here with
            // an error.
            if (list.Count <= 0)
            {
                MessageBox.Show("HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // リアルタイムモニタ画面表示
            if (list.Count == 1)
            {
                foreach (var item in list)
                {
                    OpenRealTimeView(item[1], item[0], "5 sec");
                }
            }

            // リアルタイムモニタ画面(マルチグラフ)表示
            if (list.Count > 1)
            {
                // An existing multi-graph window blocks a new one: the user is warned and the
                // existing window is brought to the front. A null first entry returns without any
                // message.
                if (RTVM_List.Count >= 1)
                {
                    var grss = RTVM_List.First();
                    if (grss == null)
                        return;

                    MessageBox.Show(this, MSG_RTM_OVER_MSG, MSG_RTM_OVER_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    grss.Activate();
                    return;
                }

                // The window is added to RTVM_List before Show, so the slot is held until
                // CloseRTVM removes it.
                var array = list.ToArray();
                var RTVM = new FormGraphViewRealTimeMulti(this, array, fnc);
                RTVM_List.Add(RTVM);
                RTVM.Show();
            }
        }

        /// <summary>
        /// Opens one history graph per ticked HVM, capped at five history windows in total across
        /// HTV_List. Example: with 3 already open and 4 ticked, two new windows open, and the third
        /// iteration shows the warning and breaks.
        /// </summary>
        private void btHTView_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            string title = "View History Monitor";

            // 対象の選択
            var dgv = dgvMonHvmList;
            var list = new List<string[]>();
            dgv.CurrentCell = null;
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string Name = dr.Cells[ClmId_HvmName].Value.ToString();
                    string IP = dr.Cells[ClmId_HvmIp].Value.ToString();
                    string Status = dr.Cells[ClmId_Status].Value.ToString();
                    list.Add(new string[] { Name, IP, Status });
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (var item in list)
            {
                // Enabled is set false on every iteration but restored only after the loop; break
                // jumps to that line, so the form is re-enabled in that case too.
                Enabled = false;
                FormGraphView HTV = null;
                try
                {
                    if (HTV_List.Count >= 5)
                    {
                        // Pending window messages are processed before the modal warning is shown.
                        Application.DoEvents();
                        MessageBox.Show(this, MSG_HT_OVER_MSG, MSG_HT_OVER_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // The graph is built from the IP alone, in History mode, with "5 sec" as the
                    // last argument.
                    HTV = new FormGraphView(item[1], "", ViewMode.History, fnc, "5 sec");
                    HTV.Creator = this;
                    // Registering in HTV_List counts toward the five-window cap; CloseHTV frees
                    // the slot.
                    HTV_List.Add(HTV);
                    HTV.Show();
                }
                catch (Exception exp)
                {
                    if (HTV != null)
                    {
                        HTV = null;
                    }
                }
            }
            Enabled = true;
        }

        /// <summary>
        /// Opens a history graph from saved log files. It restores the last folder used, lets the
        /// user pick a folder, saves that choice and reads the HVM ID and IP from the folder name.
        /// It then opens a HistoryFromFile graph that counts toward the same five-window cap.
        /// </summary>
        private void btFromFileHTView_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            string title = "View History Monitor";
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            var readContents = new MonitoringRecordContents();
            //最後に指定したパスをファイルから復元
            if (VirtSaveOperation.ReadValue(out readContents) != VirtResult.SUCCESS)
            {
                // If the saved settings cannot be read, an error is shown and the dialog starts at
                // the Desktop.
                VirtErrInfo errInfo = new VirtErrInfo(0x10002001UL, eErrLevel.err,
                                               new object[0], new object[0]);
                FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", errInfo);

                folderBrowserDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            }
            else if (System.IO.Directory.Exists(readContents.UseBackupPath))
            {
                folderBrowserDialog.SelectedPath = readContents.UseBackupPath;
            }
            else
            {
                folderBrowserDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            }

            // The description shows the folder layouts the picker expects: an HVMID_HVMIP folder,
            // or a date folder inside one.
            folderBrowserDialog.Description = $"Select the backup destination folder in following format:\n HVMID_HVMIP\n HVMID_HVMIP\\YYYYMMDD\n";
            folderBrowserDialog.ShowNewFolderButton = false;

            DialogResult result = folderBrowserDialog.ShowDialog(this);
            folderBrowserDialog.Dispose();
            // On Cancel the saved path is left as it was and nothing opens.
            if (result != DialogResult.OK)
            {
                return;
            }
            //選択されたパスの取得
            string path = folderBrowserDialog.SelectedPath;

            //選択されていた場合
            //同じパスの記録
            readContents.UseBackupPath = folderBrowserDialog.SelectedPath;
            // WriteValue updates the stored value and WriteToFile persists it. Each failure only
            // shows its own error and the flow continues.
            if (VirtSaveOperation.WriteValue(readContents) != VirtResult.SUCCESS)
            {
                VirtErrInfo errInfo = new VirtErrInfo(0x10002002UL, eErrLevel.err,
                                               new object[0]);
                FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
            }
            if (VirtSaveOperation.WriteToFile() != VirtResult.SUCCESS)
            {
                VirtErrInfo errInfo = new VirtErrInfo(0x10002004UL, eErrLevel.err, new object[0]);
                FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
            }

            string hvmId;
            string hvmIp;
            // The folder is saved before it is validated, so a folder rejected here is still where
            // the dialog opens next time.
            if (!fnc.GetInfoFromPath(path, out hvmId, out hvmIp))
            {
                MessageBox.Show($"The selection log folder is not the following format \n\n HVMID_HVMIP\n", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Enabled = false;
            FormGraphView HTV = null;
            try
            {
                // History graphs opened from files and from the grid share HTV_List, so both count
                // toward the limit of five.
                if (HTV_List.Count >= 5)
                {
                    MessageBox.Show(this, MSG_HT_OVER_MSG, MSG_HT_OVER_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The IP is passed twice, together with the chosen folder path, so the graph
                    // reads from that folder.
                    HTV = new FormGraphView(hvmId, hvmIp, hvmIp, "", ViewMode.HistoryFromFile, fnc, path);
                    HTV_List.Add(HTV);
                    HTV.Creator = this;
                    HTV.Show();
                }
            }
            catch (Exception exp)
            {
                if (HTV != null)
                {
                    HTV = null;
                }
            }
            Enabled = true;
        }

        private void dgvMonHvmList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// When the form closes, every row whose status is not StopStr is stopped in the same
        /// two-pass order as btMonStop_Click. The Target checkbox is ignored, and there is no
        /// pause, confirmation or result check.
        /// </summary>
        private void MonitorForm_Closing(object sender, FormClosingEventArgs e)
        {
            var dgv = dgvMonHvmList;
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string hvmIP = dgv.Rows[i].Cells[ClmId_HvmIp].Value.ToString();

                // Each row's status is read again in each loop, and rows showing StopStr are
                // skipped in both passes.
                if ((string)dgv.Rows[i].Cells[ClmId_Status].Value != StopStr)
                    fnc.MonitorStopStateChange(hvmIP);
            }

            for (int i = 0; i < dgv.RowCount; i++)
            {
                string hvmIP = dgv.Rows[i].Cells[ClmId_HvmIp].Value.ToString();

                if ((string)dgv.Rows[i].Cells[ClmId_Status].Value != StopStr)
                    fnc.MonitorStop(hvmIP);
            }
        }

        /// <summary>
        /// Clears any initial selection and shows an ascending sort glyph on the name, IP, status
        /// and interval columns before calling chengeBtnEnable with the grid.
        /// </summary>
        private void MonitorForm_Load(object sender, EventArgs e)
        {
            dgvMonHvmList.ClearSelection();
            dgvMonHvmList.Columns[ClmId_HvmName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            dgvMonHvmList.Columns[ClmId_HvmIp].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            dgvMonHvmList.Columns[ClmId_Status].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            dgvMonHvmList.Columns[ClmId_Intval].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            chengeBtnEnable(dgvMonHvmList);
        }

        /// <summary>
        /// Opens the interval dialog as a modal window with the name and IP of each ticked HVM and
        /// fnc. Any changes come back through MonitorIntervalUpdate.
        /// </summary>
        private void btSetIntvl_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

            // 対象の選択
            var dgv = dgvMonHvmList;
            var list = new List<string[]>();
            string title = "Set Interval";
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string Name = dr.Cells[ClmId_HvmName].Value.ToString();
                    string IP = dr.Cells[ClmId_HvmIp].Value.ToString();
                    list.Add(new string[] { Name, IP });
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (var form = new FormInputInterval(list, fnc, this) { FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                form.ShowDialog();
                form.Dispose();
            }

            // Clearing CurrentCell after the dialog closes takes the grid out of edit mode.
            dgv.CurrentCell = null;
        }

        /// <summary>
        /// Selection is cleared on every change, so rows never stay highlighted; only the Target
        /// checkbox marks which HVMs a button acts on.
        /// </summary>
        private void dgvMonHvmList_SelectionChanged(object sender, EventArgs e)
        {
             dgvMonHvmList.ClearSelection();
        }

        /// <summary>
        /// Opens log management as a modal window for the ticked HVMs, passing name/IP pairs and
        /// fnc; status is read but not passed on.
        /// </summary>
        private void btMonLogManage_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

            // 対象の選択
            var dgv = dgvMonHvmList;
            var list = new List<string[]>();
            string title = "Log Manage";
            dgv.CurrentCell = null;
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string Name = dr.Cells[ClmId_HvmName].Value.ToString();
                    string IP = dr.Cells[ClmId_HvmIp].Value.ToString();
                    string Status = dr.Cells[ClmId_Status].Value.ToString();
                    list.Add(new string[] { Name, IP });
                }
            }

            if (list.Count <= 0)
            {
                MessageBox.Show("HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var array = list.ToArray();

            using (var form = new FormMonitorLogManage(array, fnc))
            {
                form.ShowDialog();
                form.Dispose();
            }
        }

        /// <summary>
        /// Opens threshold management for the ticked HVMs, allowing only one such window.
        /// SysMngViewIpList records the IPs handed to it. Ticked IPs already in that list are
        /// skipped, and new ones are added during the scan.
        /// </summary>
        private void btSystemSetting_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

            // 対象の選択
            var dgv = dgvMonHvmList;
            var list = new List<string[]>();
            string title = "Monitoring Threshold Management";
            dgv.CurrentCell = null;
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string Name = dr.Cells[ClmId_HvmName].Value.ToString();
                    string IP = dr.Cells[ClmId_HvmIp].Value.ToString();
                    string Status = dr.Cells[ClmId_Status].Value.ToString();
                    if (!SysMngViewIpList.Contains(IP))
                    {
                        list.Add(new string[] { Name, IP });
                        SysMngViewIpList.Add(IP);
                    }
                }
            }

            // Example: the first click with HVMs A and B ticked opens the window and fills
            // SysMngViewIpList with A and B. While that window is in SMV_List, every later click
            // shows this message, until CloseSMV empties both lists.
            if (list.Count <= 0 || SMV_List.Count != 0)
            {
                MessageBox.Show("Monitoring Threshold Management is already open.", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var array = list.ToArray();
            FormMonitorSystemManage SMV = null;
            Enabled = false;
            // If creating or showing the window throws, it is taken off SMV_List and its IPs are
            // removed from SysMngViewIpList, so a later attempt can include them.
            try
            {
                SMV = new FormMonitorSystemManage(array, fnc);
                SMV.Creator = this;
                SMV_List.Add(SMV);
                SMV.Show();
            }
            catch (Exception exp)
            {
                VirtLog.ExceptionTrace(LogType.Ope, exp);
                if (SMV != null)
                {
                    SMV_List.Remove(SMV);
                    SMV = null;
                }
                foreach (var item in list)
                    SysMngViewIpList.Remove(item[1]);
            }
            Enabled = true;
            dgv.ClearSelection();
        }

        /// <summary>
        /// Creatorが作ったFormGraphViewRealTimeMultiをRTVM_Listから削除
        /// </summary>
        /// <param name="RTVM">FormGraphViewRealTimeMulti</param>
        public void CloseRTVM(FormGraphViewRealTimeMulti RTVM)
        {
            // Removing the window frees the single multi-graph slot that btRTView_Click checks;
            // List.Remove does nothing if the window is absent.
            RTVM_List.Remove(RTVM);
        }

        /// <summary>
        /// Creatorが作ったFormGraphViewをRTV_Listから削除
        /// </summary>
        /// <param name="RTV">FormGraphView</param>
        public void CloseRTV(FormGraphView RTV)
        {
            // MonitorStatusUpdate and MonitorThreMesUpdate search RTV_List by IP, so a removed
            // view stops receiving their notifications.
            RTV_List.Remove(RTV);
        }

        /// <summary>
        /// Creatorが作ったFormGraphViewをHTV_Listから削除
        /// </summary>
        /// <param name="HTV">FormGraphView</param>
        public void CloseHTV(FormGraphView HTV)
        {
            // Frees one of the five history-window slots checked by both history buttons.
            HTV_List.Remove(HTV);
        }

        /// <summary>
        /// Creatorが作ったFormMonitorInfoをOPV_Listから削除
        /// </summary>
        /// <param name="OPV">FormMonitorInfo</param>
        public void CloseOPV(FormMonitorInfo OPV)
        {
            OPV_List.Remove(OPV);
        }

        /// <summary>
        /// Creatorが作ったFormMonitorSystemManageをSMV_Listから削除
        /// </summary>
        /// <param name="SMV">FormMonitorSystemManage</param>
        /// <param name="Hvm">string[][]</param>
        public void CloseSMV(FormMonitorSystemManage SMV , string[][] Hvm)
        {
            // Emptying SMV_List lets btSystemSetting_Click open a new window.
            SMV_List.Remove(SMV);
            // The whole IP list is cleared, not just the IPs in Hvm, so any ticked HVM can go to
            // the next window.
            SysMngViewIpList.Clear();
        }

        #region GUIを変更するデリゲード登録機能

        /// <summary>
        /// Adds a grid row for a newly registered HVM. Name and interval come from fnc, status
        /// starts at StopStr and the four option columns at "OFF". The row is indexed in dgvDic by
        /// IP and counted in StopMonCnt.
        /// </summary>
        private void MonitorAddUpdate(string HvmIp)
        {
            // Each update method first waits while refreshFlg is set, pumping messages every 100
            // ms, so it does not change the grid during a refresh.
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            // When called off the UI thread, Invoke runs the same method on the UI thread and
            // blocks the caller until it finishes; the wait loop then runs again there.
            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorAddUpdate(MonitorAddUpdate), new object[] { HvmIp });
                return;
            }

            var idx = dgvMonHvmList.Rows.Add();
            dgvMonHvmList[ClmId_HvmIp, idx].Value    = HvmIp.ToString();
            dgvMonHvmList[ClmId_HvmName, idx].Value  = fnc.GetViewHvmName(HvmIp);
            dgvMonHvmList[ClmId_Intval, idx].Value   = fnc.GetInterval(HvmIp);
            dgvMonHvmList[ClmId_Status, idx].Value   = StopStr;
            dgvMonHvmList[ClmId_AutoClear, idx].Value= "OFF";
            dgvMonHvmList[ClmId_AutoBkup, idx].Value = "OFF";
            dgvMonHvmList[ClmId_AutoAve, idx].Value  = "OFF";
            dgvMonHvmList[ClmId_Threshold, idx].Value= "OFF";

            // Dictionary.Add throws ArgumentException if this IP is already registered.
            dgvDic.Add(HvmIp, dgvMonHvmList.Rows[idx]);
            StopMonCnt++;

            return;
        }

        /// <summary>
        /// Removes the row registered for the IP and decrements StopMonCnt; an IP not in dgvDic is
        /// ignored.
        /// </summary>
        private void MonitorDelUpdate(string HvmIp)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorDelUpdate(MonitorDelUpdate), new object[] { HvmIp });
                return;
            }

            if (dgvDic.ContainsKey(HvmIp))
            {
                dgvMonHvmList.Rows.Remove(dgvDic[HvmIp]);
                dgvDic.Remove(HvmIp);
                StopMonCnt--;
            }
        }

        /// <summary>
        /// Updates the status cell and the Run/Stop/Fail/Error counters. The new value comes from
        /// fnc.GetMonitorStatus, not from the Status argument, and nothing changes when it equals
        /// the cell.
        /// </summary>
        private void MonitorStatusUpdate(string HvmIp, string Status)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorStatusUpdate(MonitorStatusUpdate), new object[] { HvmIp, Status });
                return;
            }

            string newRow = fnc.GetMonitorStatus(HvmIp);
            // dgvDic[HvmIp] throws KeyNotFoundException for an IP that was never added.
            string oldRow = dgvDic[HvmIp].Cells[ClmId_Status].Value.ToString();

            if (oldRow != newRow)
            {
                // Example: old Stop and new Run give Run +1 and Stop −1. Fail and Error always
                // take one from Run, and Stop takes one from Run, Fail or otherwise Error. An
                // unrecognised new value changes no counter but is still written to the cell.
                switch (newRow)
                {
                    case RunStr:
                        RunMonCnt++;
                        if (oldRow.Equals(ErrorStr)) ErrorMonCnt--;
                        else if (oldRow.Equals(StopStr)) StopMonCnt--;
                        else FailMonCnt--;
                        break;
                    case FailStr:
                        FailMonCnt++;
                        RunMonCnt--;
                        break;
                    case ErrorStr:
                        ErrorMonCnt++;
                        RunMonCnt--;
                        break;
                    case StopStr:
                        StopMonCnt++;
                        if (oldRow.Equals(RunStr)) RunMonCnt--;
                        else if (oldRow.Equals(FailStr)) FailMonCnt--;
                        else ErrorMonCnt--;
                        break;
                }

                dgvDic[HvmIp].Cells[ClmId_Status].Value = newRow;

                dgvMonHvmList.Refresh();

                // Example title: "HVM List(Total: 4)  Status(Run: 2 Stop: 1 Fail: 1 Error: 0)".
                gMonHvmList.Text = "HVM List(Total: " + dgvMonHvmList.Rows.Count +
                                         ")  Status(Run: " + RunMonCnt +
                                               " Stop: " + StopMonCnt +
                                               " Fail: " + FailMonCnt +
                                               " Error: " + ErrorMonCnt + ")";

                // Only the first realtime view for this IP is notified.
                var sameRTV = RTV_List.Where(v => v.HvmIp == HvmIp);
                if (sameRTV.Count() != 0)
                {
                    sameRTV.First().MonitorStatusUpdate();
                }
            }
        }

        /// <summary>
        /// Writes the new interval as a string; dgvMonHvmList_SortCompare parses it back to an int
        /// for sorting.
        /// </summary>
        private void MonitorIntervalUpdate(string HvmIp, int Interval)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorIntervalUpdate(MonitorIntervalUpdate), new object[] { HvmIp, Interval });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_Intval].Value = Interval.ToString();
        }

        /// <summary>
        /// Shows the auto-clear setting in the row for this IP, after the same wait-and-marshal
        /// steps.
        /// </summary>
        private void MonitorClearUpdate(string HvmIp, string Status)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorClearUpdate(MonitorClearUpdate), new object[] { HvmIp, Status });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_AutoClear].Value = Status.ToString();
        }

        /// <summary>
        /// Shows the auto-backup setting in the row for this IP.
        /// </summary>
        private void MonitorBkupUpdate(string HvmIp, string Status)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorBkupUpdate(MonitorBkupUpdate), new object[] { HvmIp, Status });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_AutoBkup].Value = Status.ToString();
        }

        /// <summary>
        /// Shows the auto-average setting in the row for this IP.
        /// </summary>
        private void MonitorAveUpdate(string HvmIp, string Status)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorAverageUpdate(MonitorAveUpdate), new object[] { HvmIp, Status });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_AutoAve].Value = Status.ToString();
        }

        /// <summary>
        /// Shows the threshold setting in the row for this IP.
        /// </summary>
        private void MonitorThresholdUpdate(string HvmIp, string Status)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorThresholdUpdate(MonitorThresholdUpdate), new object[] { HvmIp, Status });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_Threshold].Value = Status.ToString();
        }

        /// <summary>
        /// Replaces the displayed HVM name in the row for this IP.
        /// </summary>
        private void MonitorViewHvmUpdate(string HvmIp, string Name)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorViewHvmUpdate(MonitorViewHvmUpdate), new object[] { HvmIp, Name });
                return;
            }

            dgvDic[HvmIp].Cells[ClmId_HvmName].Value = Name.ToString();
        }

        /// <summary>
        /// Does not touch the grid: it forwards Time and Mode to the first realtime view for this
        /// IP, if one is open.
        /// </summary>
        private void MonitorThreMesUpdate(string HvmIp, string Time, int Mode)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            if (InvokeRequired)
            {
                this.Invoke(new Monitoring.Function.del_MonitorThresholdMessageUpdate(MonitorThreMesUpdate), new object[] { HvmIp, Time, Mode });
                return;
            }

            var sameRTV = RTV_List.Where(v => v.HvmIp == HvmIp);
            if (sameRTV.Count() != 0)
            {
                sameRTV.First().SetThresholdMessage(Time, Mode);
            }
        }

        /// <summary>
        /// Custom ordering for two columns; other columns are left unhandled and use the grid's
        /// default comparison. The refreshFlg wait also runs here, on the UI thread, during
        /// sorting.
        /// </summary>
        private void dgvMonHvmList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            // IPs are compared as the strings VirtLib.MakeIpZeroExtend returns, with a null cell
            // treated as an empty string.
            if (e.Column == dgvMonHvmList.Columns[ClmId_HvmIp])
            {
                string val1 = e.CellValue1 == null ? "" : VirtLib.MakeIpZeroExtend(e.CellValue1.ToString());
                string val2 = e.CellValue2 == null ? "" : VirtLib.MakeIpZeroExtend(e.CellValue2.ToString());

                e.SortResult = val1.CompareTo(val2);
                e.Handled = true;
            }
            // Intervals are compared numerically: "10" sorts after "5", where a text comparison
            // would put it first. TryParse leaves 0 for a value that does not parse, so such cells
            // sort as 0.
            if (e.Column == dgvMonHvmList.Columns[ClmId_Intval])
            {
                int val1, val2;
                int.TryParse(e.CellValue1.ToString(), out val1);
                int.TryParse(e.CellValue2.ToString(), out val2);

                e.SortResult = val1.CompareTo(val2);
                e.Handled = true;
            }
        }

        #endregion
    }
}
