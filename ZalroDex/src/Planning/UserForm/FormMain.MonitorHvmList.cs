/*
 * Drives the monitored-HVM grid on the main form and its related buttons. Row-button clicks open
 * graph, information, interval, log and threshold windows, or run the monitor start/stop calls on
 * fnc for one HVM. The toolbar handlers add, delete or bulk-start HVMs. The text in each row's
 * status cell (RunStr, FailStr, ErrorStr or StopStr) is the state everything keys on: the click
 * handlers use it to pick which fnc calls to run, and CellPainting uses it to recolour the cell
 * and set the Start/Stop buttons. selectAll, monitorStoppingFlg, refreshFlg and the open-window
 * lists (RTV_List, HTV_List, OPV_List, SMV_List, SysMngViewIpList) are fields shared with the rest
 * of FormMain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Monitoring.UserForm;

namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        /// <summary>
        /// セルクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMonHvmList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Waits until refreshFlg is cleared, so no row is read while a refresh is running.
            // Application.DoEvents keeps pumping messages so the code that clears the flag can
            // run, and the 100 ms sleep keeps the loop from spinning. DoEvents can also dispatch
            // other queued UI events, including clicks, before this handler goes on.
            while(refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            // From here on Grid and dgvMonHvmList are the same control; both names are used below.
            DataGridView Grid = dgvMonHvmList;

            //---------------------
            // 全選択
            //---------------------
            if (e.RowIndex < 0 && e.ColumnIndex == ClmId_Target)
            {
                // A header click on the Target column (RowIndex -1) flips selectAll and copies the
                // new value to every row. CellPainting reads the same flag to draw the header
                // checkbox. Clearing CurrentCell first ends any open cell edit, so it cannot
                // overwrite the values written here.
                selectAll = !selectAll;
                Grid.CurrentCell = null;
                foreach (DataGridViewRow dr in dgvMonHvmList.Rows)
                {
                    dr.Cells[ClmId_Target].Value = selectAll;
                }
                chengeBtnEnable(Grid);
            }

            //---------------------
            // HVMリスト部クリック
            //---------------------
            if (e.RowIndex >= 0)
            {
                VirtResult result;
                // Every data row must hold non-null IP and name values. ToString on a null Value
                // throws here, before any column action is reached.
                string HvmIp = Grid.Rows[e.RowIndex].Cells[ClmId_HvmIp].Value.ToString();
                string HvmName = Grid.Rows[e.RowIndex].Cells[ClmId_HvmName].Value.ToString();

                //---------------------
                // 各種ボタンクリック
                // ---------------------

                //---------------
                // Target部クリック
                //---------------
                if (Grid.Columns[e.ColumnIndex].Name == "Target")
                {
                    // セルのボタン状態を消す
                    Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    Grid.ClearSelection();
                    // A checkbox click only changes the cell's edit value until it is committed.
                    // Because CommitEdit runs first, chengeBtnEnable sees the new Target value
                    // rather than the one from before the click.
                    chengeBtnEnable(Grid);

                }
                //---------------
                // View部クリック
                //---------------
                if (Grid.Columns[e.ColumnIndex].Name == "View")
                {
                    // OpenRealTimeView brings forward an existing real-time window for this IP, or
                    // opens a new one in "5 sec" mode if there is room.
                    OpenRealTimeView(HvmIp, HvmName, "5 sec");
                    Grid.ClearSelection();
                }
                //---------------
                // History部クリック
                //---------------
                if (Grid.Columns[e.ColumnIndex].Name == "HistoryView")
                {
                    // History windows are capped at five open at once through HTV_List. Unlike
                    // real-time views they are not reused per IP, so one HVM can have several
                    // history windows. Creator is set before Show so the new window refers back to
                    // this form.
                    FormGraphView frm = null;
                    this.Enabled = false;
                    try
                    {
                        if (HTV_List.Count >= 5)
                        {
                            MessageBox.Show(this, MSG_HT_OVER_MSG, MSG_HT_OVER_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            frm = new FormGraphView(HvmIp, "", ViewMode.History, fnc, "5 sec");
                            HTV_List.Add(frm);
                            frm.Creator = this;
                            frm.Show();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (frm != null)
                        {
                            frm = null;
                        }
                    }
                    // Placed after the try/catch, so the main form is enabled again whether or not
                    // creating the window threw.
                    this.Enabled = true;
                    Grid.ClearSelection();
                }
                //---------------
                // Interval部クリック
                //---------------
                if (Grid.Columns[e.ColumnIndex].Name == "Interval")
                {
                    // The interval dialog gets a one-item list of {name, IP} pairs for this row.
                    // It runs modally and is disposed by hand, because closing a form shown with
                    // ShowDialog does not dispose it.
                    var frm = new FormInputInterval(new List<string[]> { new string[] { HvmName, HvmIp } }, fnc, this);
                    frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frm.ShowDialog();
                    frm.Dispose();
                    Grid.ClearSelection();
                }

                //---------------
                // Information部クリック
                //---------------
                if (e.ColumnIndex == ClmId_Info)
                {
                    // Only one information window is kept per HVM IP, tracked in OPV_List. If one
                    // already exists it is restored from minimized and activated instead of
                    // opening a second. Count() and First() each enumerate the lazy Where query
                    // separately.
                    var FewInfo = OPV_List.Where(v => v.HvmIp == HvmIp);

                    FormMonitorInfo frm;
                    if (FewInfo.Count() == 0)
                    {
                        frm = new FormMonitorInfo(HvmIp, HvmName, fnc);
                        frm.Creator = this;
                        OPV_List.Add(frm);
                        frm.Show();
                    }
                    else
                    {
                        frm = FewInfo.First();
                        if (frm.WindowState == FormWindowState.Minimized)
                        {
                            frm.WindowState = FormWindowState.Normal;
                        }
                        frm.Activate();
                    }
                    Grid.ClearSelection();
                }

                //---------------
                // LogManage 部 クリック
                //---------------
                if (e.ColumnIndex == ClmId_LogMng)
                {
                    // The log-management window is modal, so the handler blocks until it closes.
                    // Unlike the other branches, it leaves the grid selection as it is.
                    FormMonitorLogManage frm = null;
                    frm = new FormMonitorLogManage(HvmIp, HvmName, fnc);
                    frm.ShowDialog();
                    frm.Dispose();

                }

                //---------------
                // SysManage 部 クリック
                //---------------
                if (e.ColumnIndex == ClmId_SysMng)
                {
                    // Only one threshold-management window may be open at a time, tracked by
                    // SMV_List. SysMngViewIpList holds the IPs that already have one; if this IP
                    // is in it, nothing is opened.
                    FormMonitorSystemManage frm = null;
                    this.Enabled = false;
                    try
                    {
                        string title = "Monitoring Threshold Management";
                        if (SMV_List.Count != 0)
                        {
                            MessageBox.Show("Monitoring Threshold Management is already open.", title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            this.Enabled = true;
                            Grid.ClearSelection();
                            // This early return skips the re-enable lines and the grid Refresh at
                            // the end of the handler. That is why it re-enables the form and
                            // clears the selection itself just before returning.
                            return;
                        }
                        if (!SysMngViewIpList.Contains(HvmIp))
                        {
                            frm = new FormMonitorSystemManage(HvmIp, HvmName, fnc);
                            frm.Creator = this;
                            SMV_List.Add(frm);
                            SysMngViewIpList.Add(HvmIp);
                            frm.Show();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // After logging, a window that was already created is removed from both
                        // tracking lists. This keeps SMV_List and SysMngViewIpList consistent for
                        // the next attempt.
                        VirtLog.ExceptionTrace(LogType.Ope, ex);
                        if (frm != null)
                        {
                            SMV_List.Remove(frm);
                            SysMngViewIpList.Remove(HvmIp);
                            frm = null;
                        }
                    }
                    this.Enabled = true;
                    Grid.ClearSelection();
                }

                //---------------
                // Monitor Start 部 クリック
                //---------------
                if (e.ColumnIndex == ClmId_MonStart)
                {
                    // 多重操作防止
                    gMonHvmList.Enabled = false;

                    VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "HVMIP:" + HvmIp + " Click Monitor Start Button");

                    // The Start column cells are DataGridViewButtonDisableCell. Their Enabled
                    // value is set mainly by CellPainting from the status text, so a click on a
                    // greyed Start button does nothing beyond resetting the grid.
                    DataGridViewButtonDisableCell Btn1 = (DataGridViewButtonDisableCell)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_MonStart];

                    if (Btn1.Enabled)
                    {
                        string CurrState_Str = (string)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_Status].Value;

                        // What a Start click does depends on the status. Running or failed rows
                        // are stopped. Error rows are stopped and then started again. Stopped rows
                        // are started. Any other text is only logged. A failed fnc call shows a
                        // message, and its break leaves the whole switch, so later steps for that
                        // row are skipped.
                        switch (CurrState_Str)
                        {
                            case RunStr:
                            case FailStr:
                                // The three-step stop order is MonitorStopStateChange, then
                                // MonitoringStopEndCheck, then MonitorStop. Each step runs only if
                                // the previous one returned SUCCESS.
                                result = fnc.MonitorStopStateChange(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                result = fnc.MonitoringStopEndCheck(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                result = fnc.MonitorStop(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                break;
                            case ErrorStr:
                                result = fnc.MonitorStopStateChange(HvmIp);
                                if (result == VirtResult.SUCCESS)
                                {
                                    result = fnc.MonitoringStopEndCheck(HvmIp);
                                    if (result != VirtResult.SUCCESS)
                                    {
                                        string title = "Monitor Stop";
                                        MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        break;
                                    }
                                    result = fnc.MonitorStop(HvmIp);
                                    if (result != VirtResult.SUCCESS)
                                    {
                                        string title = "Monitor Start";
                                        MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        break;
                                    }

                                    // realtimeViewModeReset is called for this IP right before
                                    // every MonitorStart in this file.
                                    realtimeViewModeReset(HvmIp);
                                    result = fnc.MonitorStart(HvmIp);
                                    if (result != VirtResult.SUCCESS)
                                    {
                                        string title = "Monitor Start";
                                        MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        break;
                                    }
                                }
                                else
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                break;

                            case StopStr:
                                realtimeViewModeReset(HvmIp);
                                result = fnc.MonitorStart(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Start";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                break;
                            default:
                                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + string.Format("CurrStatus Invalid:[{0}]", CurrState_Str));
                                break;
                        }

                        // Stopボタン使用可
                        Btn1.Enabled = false;
                        // After every status case, failed or not, Start is disabled and Stop
                        // enabled. The next paint of these cells (triggered by the Refresh at the
                        // end of the handler) resets both from the status text.
                        Btn1 = (DataGridViewButtonDisableCell)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_MonStop];
                        Btn1.Enabled = true;

                    }

                    // Clearing CurrentCell and the selection removes the pressed-button highlight.
                    // Re-enabling gMonHvmList ends the lock that stops a second click while the
                    // calls ran; that lock was set just before the log line.
                    Grid.CurrentCell = null;
                    Grid.ClearSelection();
                    gMonHvmList.Enabled = true;
                }

                //---------------
                // Monitor Stop 部 クリック
                //---------------
                if (e.ColumnIndex == ClmId_MonStop)
                {
                    // 多重操作防止
                    gMonHvmList.Enabled = false;

                    VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "HVMIP:" + HvmIp + " Click Monitor Stop Button");

                    DataGridViewButtonDisableCell Btn1 = (DataGridViewButtonDisableCell)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_MonStop];

                    if (Btn1.Enabled)
                    {
                        // Stop is disabled before any call, so the button cannot be triggered
                        // again while the stop sequence runs.
                        Btn1.Enabled = false;
                        string CurrState_Str = (string)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_Status].Value;

                        // Running, failed and error rows all get the same three-step stop. A
                        // stopped row is started instead, the same way the Start column handles
                        // StopStr.
                        switch (CurrState_Str)
                        {
                            case RunStr:
                            case FailStr:
                            case ErrorStr:
                                this.Cursor = Cursors.WaitCursor;
                                // While monitorStoppingFlg is true, CellPainting leaves the Stop
                                // button alone for a Running row, so a repaint in the middle of
                                // the stop (for example during DoEvents) cannot turn it back on.
                                monitorStoppingFlg = true;
                                result = fnc.MonitorStopStateChange(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                result = fnc.MonitoringStopEndCheck(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                // Pump pending messages and pause briefly between the end check
                                // and the final stop. After a failed step the flag and wait cursor
                                // are reset after the switch.
                                Application.DoEvents();
                                Thread.Sleep(100);
                                result = fnc.MonitorStop(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Stop";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                monitorStoppingFlg = false;
                                this.Cursor = Cursors.Default;
                                break;

                            case StopStr:
                                realtimeViewModeReset(HvmIp);
                                result = fnc.MonitorStart(HvmIp);
                                if (result != VirtResult.SUCCESS)
                                {
                                    string title = "Monitor Start";
                                    MessageBox.Show(string.Format("{0} [{1}]\n\n", HvmName, HvmIp) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                                }
                                break;
                            default:
                                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + string.Format("CurrStatus Invalid:[{0}]", CurrState_Str));
                                break;
                        }

                        // The flag and the wait cursor are reset here for every path, including a
                        // step that failed and broke out of the switch before the reset lines
                        // inside the case.
                        monitorStoppingFlg = false;
                        this.Cursor = Cursors.Default;

                        // Startボタン使用可
                        Btn1.Enabled = false;
                        // Start is enabled after a Stop click whatever the outcome. As with the
                        // Start column, the next repaint recalculates both buttons from the status
                        // text.
                        Btn1 = (DataGridViewButtonDisableCell)this.dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_MonStart];
                        Btn1.Enabled = true;
                    }
                    Grid.CurrentCell = null;
                    Grid.ClearSelection();
                    gMonHvmList.Enabled = true;
                }
            }
            // A full repaint makes CellPainting reapply the status colours and button states for
            // every visible row. The early return in the threshold-management branch skips this.
            this.dgvMonHvmList.Refresh();
        }
        /// <summary>
        /// セルダブルクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMonHvmList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click waits for refreshFlg the same way and then passes the same event
            // arguments to the click handler, so it runs that column's action.
            while (refreshFlg)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            dgvMonHvmList_CellContentClick(sender, e);
        }

        /// <summary>
        /// Shows the real-time graph for one HVM; it is public and the View column calls it. If a
        /// window for this IP is already in RTV_List, it is restored and activated and secMode is
        /// not used. Otherwise a new window is opened only while fewer than five exist; the sixth
        /// attempt shows the limit message. The main form is disabled for the duration.
        /// </summary>
        public void OpenRealTimeView(string HvmIp, string HvmName, string secMode)
        {
            this.Enabled = false;
            FormGraphView frm = null;
            var FewInfo = RTV_List.Where(v => v.HvmIp == HvmIp);

            if (FewInfo.Count() == 0)
            {
                if (RTV_List.Count >= 5)
                {
                    MessageBox.Show(this, MSG_RT_OVER_MSG, MSG_RT_OVER_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    try
                    {
                        frm = new FormGraphView(HvmIp, "", ViewMode.RealTime, fnc, secMode);
                        frm.Creator = this;
                        RTV_List.Add(frm);
                        frm.Show();
                    }
                    catch (System.Exception ex)
                    {
                        if (frm != null)
                        {
                            frm = null;
                        }
                        string errMsg = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss \n") + "Internal error!\n" + "[Information]\n" + ex.Message;
                        string[] lines = errMsg.Replace("\r\n", "\n").Split('\n');
                        // A failure to create or show the window is logged with the tag "Catch3".
                        // The user sees no message box for it.
                        VirtLog.ExceptionTrace(ex, "Catch3");
                    }
                }
            }
            else
            {
                frm = FewInfo.First();
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
                frm.Activate();
            }
            // Runs after every branch, so the form is enabled again whether the window was reused,
            // refused or created.
            this.Enabled = true;
        }

        /// <summary>
        /// DGV連動ボタン制御用メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMonHvmList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Every newly added row starts unchecked and with status StopStr. For example, three
            // rows added at RowIndex 2 set rows 2, 3 and 4. The (bool) casts in the delete and
            // bulk-start handlers rely on this default, because unboxing a null Value would throw.
            DataGridView Grid = (DataGridView)sender;
            for (int i = 0; i < e.RowCount; i++)
            {
                Grid.Rows[e.RowIndex + i].Cells[ClmId_Target].Value = false;
                Grid.Rows[e.RowIndex + i].Cells[ClmId_Status].Value = StopStr;
            }
        }

        /// <summary>
        /// Opens the add-HVM dialog modally with this form and fnc, then disposes it once it
        /// closes.
        /// </summary>
        private void btAddHvm_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            FormAddHvm frm = new FormAddHvm(this);
            frm.fnc = fnc;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Deletion is all-or-nothing. If any checked HVM is not in StopStr, the user is shown the
        /// list of those HVMs and nothing is deleted. Otherwise there are two confirmations: the
        /// list of HVMs, then a reminder that history logs remain. Only after both does RemoveHvm
        /// run for each IP.
        /// </summary>
        private void btDelHvm_Click(object sender, EventArgs e)
        {
            VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            DataGridView dgv = this.dgvMonHvmList;
            List<string[]> lstCtrl = new List<string[]>();
            List<string[]> lstRun = new List<string[]>();
            string title = "Delete HVM";

            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if ((bool)dr.Cells[ClmId_Target].Value)
                {
                    string HvmName = string.Empty;
                    string HvmIp = string.Empty;
                    string Status = string.Empty;
                    HvmName = dr.Cells[ClmId_HvmName].Value.ToString();
                    HvmIp = dr.Cells[ClmId_HvmIp].Value.ToString();
                    Status = dr.Cells[ClmId_Status].Value.ToString();

                    // Each entry is {name, IP, status}. The removal loop at the end uses index 1,
                    // the IP.
                    lstCtrl.Add(new string[] {
                        HvmName                                                         ,
                        HvmIp                                                           ,
                        Status                                                          });
                    if (Status != StopStr)
                    {
                         lstRun.Add(new string[] {
                            HvmName                                                         ,
                            HvmIp                                                            });    
                    }                
                }
            }
            string msg = "";
            if (lstCtrl.Count == 0)
            {
                MessageBox.Show("HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // lstRun holds only {name, IP} pairs for the HVMs that are not stopped. It is shown in
            // an OK-only dialog, and the method then returns without touching any HVM.
            if (lstRun.Count != 0)
            {
                var frm = new FormOkDialog(lstRun, this);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.Text = title;
                frm.icon = SystemIcons.Error.ToBitmap();
                frm.label1.Text = "Monitor Status MUST be  \"STOP\"";
                frm.label2.Text = "This operation is cancelled.";
                frm.ShowDialog();
                frm.Dispose();
                return;
            }
            var frm1 = new FormOkCancelDialog(lstCtrl, this);
            frm1.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm1.Text = title;
            frm1.label1.Text = "Delete HVM as follows.";
            frm1.label2.Text = "Are you OK ?";
            DialogResult ret = frm1.ShowDialog();
            frm1.Dispose();
            if (ret != DialogResult.OK)
            {
                return;
            }
            
            msg = "Even if HVM is deleted, the history log is not deleted. \n";
            msg += "To delete the history log, please execute \"Clear Log\"";
            msg += "from an [Monitor] - [" + btMonLogManage.Text + "] button beforehand. \n\n";
            msg += "\n Are you OK ? \n";
            ret = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (ret != DialogResult.OK)
            {
                return;
            }
            foreach (string[] str in lstCtrl)
            {
                // RemoveHvm is called on the VirtMonitorFunction type with the IP, not through the
                // fnc instance. This handler does not change the grid rows itself.
                VirtMonitorFunction.RemoveHvm(str[1]);
            }
        }

        /// <summary>
        /// Because a DataError handler is attached, the DataGridView does not show its default
        /// error dialog. With this empty body, grid data errors are ignored.
        /// </summary>
        private void dgvMonHvmList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        
        private void dgvMonHvmList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = this.dgvMonHvmList;
            // The header cell of the Target column is painted by hand as a checkbox showing
            // selectAll. The 12-pixel glyph is centred: for a 60x24 cell at (100, 0), the box is
            // drawn at (124, 6). Setting Handled stops the default header from drawing over it.
            if (e.RowIndex < 0 && e.ColumnIndex == ClmId_Target)
            {
                //セルの中央にCheckBoxを描画
                Point p = new Point();
                p.X = e.CellBounds.X +
                    (e.CellBounds.Width - 12) / 2;
                p.Y = e.CellBounds.Y +
                    (e.CellBounds.Height - 12) / 2;

                //オンオフのチェックを入れる
                System.Windows.Forms.VisualStyles.CheckBoxState cBoxState;

                if (selectAll)
                {
                    cBoxState =
                        System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                }
                else
                {
                    cBoxState =
                        System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                }
                try
                {
                    //セルを描画する
                    e.PaintBackground(e.ClipBounds, false);
                    //CheckBoxを描画する
                    CheckBoxRenderer.DrawCheckBox(
                        e.Graphics, p, cBoxState);
                    e.Handled = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // Painting any Status, Start or Stop cell is what keeps the colours and button states
            // in step with the status text. Each status sets Start and Stop as a pair. ErrorStr
            // enables both buttons, so an error row can be restarted or stopped.
            if (e.RowIndex >= 0)
            { 
                if (e.ColumnIndex == ClmId_Status || e.ColumnIndex == ClmId_MonStart || e.ColumnIndex == ClmId_MonStop)
                {
                    DataGridViewCell cell1 = dgvMonHvmList.Rows[e.RowIndex].Cells[ClmId_Status];
                    string currStatus = (string)cell1.Value;
                    // A running row turns green with Start disabled. Stop is enabled only while no
                    // stop is in progress, which is the case monitorStoppingFlg exists for.
                    if (currStatus == RunStr)
                    {
                        cell1.Style.BackColor = Color.FromArgb(128, 255, 128);
                        DataGridViewButtonDisableCell bCell1 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStart];
                        DataGridViewButtonDisableCell bCell2 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStop];
                        bCell1.Enabled = false;
                        if (!monitorStoppingFlg)
                        {
                            bCell2.Enabled = true;
                        }
                        
                    }
                    else if (currStatus == FailStr)
                    {
                        cell1.Style.BackColor = Color.Yellow;
                        cell1.Style.ForeColor = Color.Black;
                        DataGridViewButtonDisableCell bCell1 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStart];
                        DataGridViewButtonDisableCell bCell2 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStop];
                        bCell1.Enabled = false;
                        bCell2.Enabled = true;
                    }
                    else if (currStatus == ErrorStr)
                    {
                        cell1.Style.BackColor = Color.Pink;
                        cell1.Style.ForeColor = Color.Black;
                        DataGridViewButtonDisableCell bCell1 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStart];
                        DataGridViewButtonDisableCell bCell2 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStop];
                        bCell1.Enabled = true;
                        bCell2.Enabled = true;
                    }
                    else
                    {
                        cell1.Style.BackColor = Color.White;
                        cell1.Style.ForeColor = Color.Black;
                        DataGridViewButtonDisableCell bCell1 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStart];
                        DataGridViewButtonDisableCell bCell2 = (DataGridViewButtonDisableCell)dgv.Rows[e.RowIndex].Cells[ClmId_MonStop];
                        bCell1.Enabled = true;
                        bCell2.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Bulk start for the checked rows. Only rows in ErrorStr or StopStr go into lst and are
        /// started; checked rows in any other state are collected in lst1 and left alone. The
        /// finally block re-enables gMonHvmList on every exit, including the early returns and a
        /// caught exception.
        /// </summary>
        private void btMonStart_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
                this.gMonHvmList.Enabled = false;
                VirtResult result;
                DataGridView dgv = this.dgvMonHvmList;
                List<string[]> lst = new List<string[]>();
                List<string[]> lst1 = new List<string[]>();
                string title = "Monitor Start";
                // Moving off the current cell ends its edit before the Target values are read
                // below.
                dgv.CurrentCell = null;
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    if ((bool)dr.Cells[ClmId_Target].Value)
                    {
                        string HvmName = string.Empty;
                        string HvmIp = string.Empty;
                        string Status = string.Empty;
                        HvmName = dr.Cells[ClmId_HvmName].Value.ToString();
                        HvmIp = dr.Cells[ClmId_HvmIp].Value.ToString();
                        Status = dr.Cells[ClmId_Status].Value.ToString();
                        if (!(Status == ErrorStr || Status == StopStr))
                        {
                            lst1.Add(new string[]
                                {
                                    HvmName,
                                    HvmIp
                                });
                        } else
                        {
                            lst.Add(new string[]
                                {
                                    HvmName,
                                    HvmIp,
                                    Status                                                         
                                });
                        }
                    }
                }
                // If no checked row is stopped or in error, the user is told so and nothing else
                // happens.
                if (lst.Count == 0)
                {
                    MessageBox.Show("Monitoring Stop HVM is Not Selected", title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                var frm = new FormOkCancelDialog(lst, this);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.Text = title;
                frm.label1.Text = "Monitor Start as follows.";
                frm.label2.Text = "Are you OK ?";
                DialogResult ret = frm.ShowDialog();
                frm.Dispose();
                if (ret != DialogResult.OK)
                {
                    return;
                }
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click DialogResult.OK");
                foreach (string[] str in lst)
                {
                    // Error rows are stopped with MonitorStop before starting. Stopped rows are
                    // started directly. A failure on any HVM shows a message, and break ends the
                    // loop, so HVMs later in the list are not processed.
                    if (str[2] == ErrorStr)
                    {
                        result = fnc.MonitorStop(str[1]);
                        if (result != VirtResult.SUCCESS)
                        {
                            MessageBox.Show(string.Format("{0} [{1}]\n\n", str[0], str[1]) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            break;
                        }
                    }
                    realtimeViewModeReset(str[1]);
                    result = fnc.MonitorStart(str[1]);
                    if (result != VirtResult.SUCCESS)
                    {
                        MessageBox.Show(string.Format("{0} [{1}]\n\n", str[0], str[1]) + "Failed:" + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    }
                }
                dgv.ClearSelection();
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(LogType.Ope, ex, "");
            }
            finally
            {
                this.gMonHvmList.Enabled = true;
            }
        }
    }
}
