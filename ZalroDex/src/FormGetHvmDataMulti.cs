/*
 * Lets the operator tick several HVMs in a grid, start or stop periodic PerfMon and HVM dump
 * collection on them, and see each one's progress in its row. Load fills the grid and subscribes
 * to TroubleManage's static status events. Start creates or reuses one TroubleManage per HVM IP in
 * dicTrouble and hands it the shared text-box settings. Collection threads report back through
 * SetStatus, which moves the update onto the UI thread. Every input change reruns CheckParametor
 * to enable or disable Start, and closing the form stops all collection before unsubscribing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Trouble;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex
{
    /// <summary>
    /// Trouble (Multi) : 選択した複数HVMの性能データ(PerfMon)とHVMダンプを周期採取する。
    /// HVMごとに TroubleManage を1つ持ち、状態は TroubleManage の状態通知イベントで一覧に表示する。
    /// </summary>
    public partial class FormGetHvmDataMulti : Form
    {
        /// <summary>HVM IP ごとの採取管理</summary>
        private Dictionary<string, TroubleManage> dicTrouble = new Dictionary<string, TroubleManage>();

        public FormGetHvmDataMulti()
        {
            InitializeComponent();
            this.Text = "Trouble (Multi)";
        }

        private void FormGetHvmDataMulti_Load(object sender, EventArgs e)
        {
            try
            {
                VirtViewerFunction VViewFnc = new VirtViewerFunction();
                List<CHvmData> Hvmlist;
                VViewFnc.GetHvmList(out Hvmlist, "");
                foreach (CHvmData hvm in Hvmlist)
                {
                    // Each row starts unchecked, with "-" in both status columns and an empty
                    // message, in the grid's column order: check, IP, ID, PerfMon, Dump, Message.
                    dgvHvm.Rows.Add(false, hvm.HvmIP, hvm.HvmID, "-", "-", "");
                }
            }
            catch (Exception ex)
            {
                // A failed HVM list lookup is only logged, so the form still opens and keeps any
                // rows added before the failure.
                VirtLog.ExceptionTrace(ex, "");
            }
            // These events are static, so the subscription outlives the form unless FormClosing
            // removes it.
            TroubleManage.PerfMonStatUpdate += TroubleManage_PerfMonStatUpdate;
            TroubleManage.DumpStatUpdate += TroubleManage_DumpStatUpdate;
            // Runs after the grid is filled; no row is ticked yet, so Start begins disabled.
            CheckParametor();
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbDialog = new FolderBrowserDialog())
            {
                fbDialog.Description = "Select Output Log Folder";
                fbDialog.ShowNewFolderButton = true;
                if (fbDialog.ShowDialog(this) == DialogResult.OK)
                {
                    tBPath.Text = fbDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 選択したHVMごとに採取を開始する。出力は 指定フォルダ\Trouble_yyyyMMdd_HHmmss。
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btStart.Text);
            // Built once per click, so every HVM started by the same click writes under the same
            // timestamped folder name.
            string rootpath = "Trouble_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            foreach (DataGridViewRow row in dgvHvm.Rows)
            {
                // Convert.ToBoolean turns an unset (null) cell value into false, so only ticked
                // rows are started.
                if (!Convert.ToBoolean(row.Cells[clmCheck.Index].Value))
                {
                    continue;
                }
                string HvmIp = row.Cells[clmHvmIp.Index].Value.ToString();
                string HvmId = row.Cells[clmHvmId.Index].Value.ToString();
                TroubleManage tm;
                // Reuses the manager from an earlier Start for the same IP, so StopAll still
                // reaches it through dicTrouble.
                if (!dicTrouble.TryGetValue(HvmIp, out tm))
                {
                    tm = new TroubleManage();
                    dicTrouble.Add(HvmIp, tm);
                }
                // Clears the message left by an earlier run before new status arrives.
                row.Cells[clmMessage.Index].Value = "";
                if (cBHvmPerfMon.Checked)
                {
                    // Settings are passed as raw text; the last argument is true for "One file"
                    // and false for "File per collection", and only PerfMon receives it.
                    tm.SetPerfMonParam(HvmIp, HvmId, tBCount.Text, tBInterval.Text, tBPath.Text, tBLimitSize.Text, rbFileTypeOne.Checked);
                    tm.StartPerfMon(rootpath);
                }
                if (cBHvmDump.Checked)
                {
                    tm.SetDumpParam(HvmIp, HvmId, tBCount.Text, tBInterval.Text, tBPath.Text, tBLimitSize.Text);
                    tm.StartDump(rootpath);
                }
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btStop.Text);
            StopAll();
        }

        /// <summary>
        /// 全HVMの採取を停止し、スレッドの終了を待つ
        /// </summary>
        private void StopAll()
        {
            // Every manager is told to stop before any thread is waited on, so one slow stop does
            // not hold back the others.
            foreach (TroubleManage tm in dicTrouble.Values)
            {
                tm.StopPerfMon();
                tm.StopDump();
            }
            foreach (TroubleManage tm in dicTrouble.Values)
            {
                tm.StopPerfMonThread();
                tm.StopDumpThread();
            }
        }

        private void TroubleManage_PerfMonStatUpdate(string HvmIp, string Status, string ErrMsg)
        {
            SetStatus(HvmIp, clmPerfMon.Index, Status, ErrMsg);
        }

        private void TroubleManage_DumpStatUpdate(string HvmIp, string Status, string ErrMsg)
        {
            SetStatus(HvmIp, clmDump.Index, Status, ErrMsg);
        }

        private delegate void deliSetStatus(string HvmIp, int ColIdx, string Status, string ErrMsg);

        /// <summary>
        /// 状態通知を一覧の該当HVMの行に表示する (採取スレッドから呼ばれる)
        /// </summary>
        private void SetStatus(string HvmIp, int ColIdx, string Status, string ErrMsg)
        {
            // Status can arrive from collection threads after the form has closed, when no grid is
            // left to update.
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread without blocking the collection
                // thread, and the queued call re-enters here with InvokeRequired false.
                this.BeginInvoke(new deliSetStatus(SetStatus), HvmIp, ColIdx, Status, ErrMsg);
                return;
            }
            foreach (DataGridViewRow row in dgvHvm.Rows)
            {
                // Every row whose IP matches is updated.
                if (row.Cells[clmHvmIp.Index].Value.ToString() == HvmIp)
                {
                    row.Cells[ColIdx].Value = Status;
                    // An empty ErrMsg leaves the previous message in place.
                    if (!string.IsNullOrEmpty(ErrMsg))
                    {
                        row.Cells[clmMessage.Index].Value = ErrMsg;
                    }
                }
            }
        }

        /// <summary>
        /// HVMとモードが選ばれ、回数・周期・フォルダ・上限がすべて入力されたときだけ開始できる
        /// </summary>
        private void CheckParametor()
        {
            bool selected = false;
            foreach (DataGridViewRow row in dgvHvm.Rows)
            {
                if (Convert.ToBoolean(row.Cells[clmCheck.Index].Value))
                {
                    selected = true;
                }
            }
            // Start needs at least one ticked row, at least one mode, and no empty text box;
            // content is not checked here beyond being non-empty.
            btStart.Enabled = selected
                && (cBHvmPerfMon.Checked || cBHvmDump.Checked)
                && !String.IsNullOrEmpty(tBCount.Text)
                && !String.IsNullOrEmpty(tBInterval.Text)
                && !String.IsNullOrEmpty(tBPath.Text)
                && !String.IsNullOrEmpty(tBLimitSize.Text);
        }

        private void Parameter_Changed(object sender, EventArgs e)
        {
            CheckParametor();
        }

        private void dgvHvm_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックボックスの変更をすぐに確定させて開始可否に反映する
            if (dgvHvm.IsCurrentCellDirty)
            {
                // A checkbox cell's change stays pending until committed, so without this
                // CellValueChanged and CheckParametor would run only after the cell loses focus.
                dgvHvm.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 数字とBackspaceのみ受け付ける
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and Backspace pass; every other typed character is dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void FormGetHvmDataMulti_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops every manager before unsubscribing; otherwise the static events would keep
            // calling into this form after it closes.
            StopAll();
            TroubleManage.PerfMonStatUpdate -= TroubleManage_PerfMonStatUpdate;
            TroubleManage.DumpStatUpdate -= TroubleManage_DumpStatUpdate;
        }
    }
}
