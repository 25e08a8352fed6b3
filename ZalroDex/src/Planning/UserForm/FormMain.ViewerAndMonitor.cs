/*
 * Runs two parts of the main form: the viewer's update cycle and the monitoring HVM grid. During a
 * viewer update, the viewer controls are locked and then released again when the update completes
 * or is cancelled. InitializeMonitor reads each grid column's index into the ClmId_ fields,
 * subscribes the form to the VirtMonitorFunction events and fills the grid from the table that
 * fnc.GetHvmPerformList returns. RefreshMonitor later builds a replacement grid and reuses those
 * same indices on it, so the column order must not change. dgvDic maps each HVM IP to its current
 * grid row and is rebuilt along with the grid, while chengeBtnEnable ties the bulk action buttons
 * to the Target check boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;

using ZalroDex.Viewer.UserForm;
using ZalroDex.Viewer.Function;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Monitoring.UserForm;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Viewer;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        // viwer 更新開始
        private void UpdateStartViewer()
        {
            // Puts the cancel caption on the refresh button for the length of the update and locks
            // the edit, configuration and system controls. The button's Enabled state is not
            // changed here, and UpdateCompleteViewer undoes every change made in this method.
            btnViewRefresh.Text = bt_UPDATECANCEL_TEXT;
            btnViewEdit.Enabled = false;
            btnConfigList.Enabled = false;
            btnConfigView.Enabled = false;
            cboSystem.Enabled = false;
        }

        // viwer 更新完了
        private void UpdateCompleteViewer()
        {
            // Ends an update: the viewer is reinitialised, the system tree is rebuilt for the
            // selected system, and the controls that UpdateStartViewer locked are released.
            try
            {
                // If InitializeViewer or CreateTree throws, control jumps to the catch and none of
                // the lines below run, so the viewer controls stay disabled and the refresh button
                // keeps its cancel caption.
                InitializeViewer();
                
                // The tree is rebuilt only when a system is selected; with empty combo text,
                // CreateTree is not called at all.
                if(cboSystem.Text != "")
                    ViewCom.CreateTree(treeSystem, cboSystem.Text, CreateTreeFlags.UpdateFail);
                // Re-enabling the refresh button undoes UpdateCancelViewer, which disables it, and
                // the caption changes back from the cancel text to the update text.
                btnViewRefresh.Enabled = true;
                btnViewRefresh.Text = bt_UPDATE_TEXT;
                btnViewEdit.Enabled = true;
                btnConfigList.Enabled = true;
                btnConfigView.Enabled = true;
                cboSystem.Enabled = true;
                // Restores the normal pointer on the configuration grid once the update has
                // finished.
                dgvSystemConf.UseWaitCursor = false;
                dgvSystemConf.Cursor = Cursors.Default;
            }
            catch ( Exception ex )
            {
                // The exception is only logged, with an empty message; nothing is shown to the
                // user and nothing is rethrown.
                VirtLog.ExceptionTrace(ex , string.Empty);	
            }

        }

        // viwer 更新中止
        private void UpdateCancelViewer()
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start");
            // Only the refresh button is disabled, which blocks a second cancel request. The other
            // controls are already locked by UpdateStartViewer, and UpdateCompleteViewer releases
            // them and enables this button again.
            btnViewRefresh.Enabled = false;
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }

        /// <summary>
        /// Maps column names to indices, subscribes to the monitoring events, then fills the grid,
        /// in that order. RefreshMonitor reuses the indices found here on the grid it builds, so
        /// this method has to run before any refresh.
        /// </summary>
        public void InitializeMonitor()
        {
            // Pick up each column number
            foreach ( DataGridViewColumn clmSet in dgvMonHvmList.Columns )
            {
                // Names are compared exactly and are case-sensitive. A name that is missing from
                // the grid leaves its ClmId_ field at whatever value it held before, so a column
                // renamed in the designer must also be renamed here.
                if(clmSet.Name == "Target")
                {
                    ClmId_Target     =  clmSet.Index;
                }

                if(clmSet.Name == "HvmName")
                {
                    ClmId_HvmName    =  clmSet.Index;
                }

                if(clmSet.Name == "HvmIP")
                {
                    ClmId_HvmIp      =  clmSet.Index;
                }

                if(clmSet.Name == "MonitorStatus")
                {
                    ClmId_Status     =  clmSet.Index;
                }

                if(clmSet.Name == "Interval")
                {
                    ClmId_Intval     =  clmSet.Index;
                }

                if(clmSet.Name == "MonitorStart")
                {
                    ClmId_MonStart   =  clmSet.Index;
                }

                if(clmSet.Name == "MonitorStop")
                {
                    ClmId_MonStop    =  clmSet.Index;
                }

                if(clmSet.Name == "View")
                {
                    ClmId_View       =  clmSet.Index;
                }

                if(clmSet.Name == "HistoryView")
                {
                    ClmId_HistoryView =  clmSet.Index;
                }

                if(clmSet.Name == "Information")
                {
                    ClmId_Info       =  clmSet.Index;
                }

                if(clmSet.Name == "LogManegement")
                {
                    ClmId_LogMng =  clmSet.Index;
                }

                if(clmSet.Name == "SystemManegement")
                {
                    ClmId_SysMng =  clmSet.Index;
                }

                if(clmSet.Name == "LogAutoClearEnable")
                {
                    ClmId_AutoClear  =  clmSet.Index;
                }

                if(clmSet.Name == "LogAutoBackUpEnable")
                {
                    ClmId_AutoBkup   = clmSet.Index;
                }

                if(clmSet.Name == "LogAutoAverageEnable")
                {
                    ClmId_AutoAve    =  clmSet.Index;
                }

                if(clmSet.Name == "ThresholdEnable")
                {
                    ClmId_Threshold  =  clmSet.Index;
                }
            }

            // Each += adds one more subscription, so if InitializeMonitor were called a second
            // time, every handler would run twice for each event. The handlers are attached before
            // the grid is filled.
            VirtMonitorFunction.MonAddUpdate          += MonitorAddUpdate;
            VirtMonitorFunction.MonDelUpdate          += MonitorDelUpdate;
            VirtMonitorFunction.MonStatUpdate         += MonitorStatusUpdate;
            VirtMonitorFunction.MonIntervalUpdate     += MonitorIntervalUpdate;
            VirtMonitorFunction.MonClearUpdate        += MonitorClearUpdate;
            VirtMonitorFunction.MonBkupUpdate         += MonitorBkupUpdate;
            VirtMonitorFunction.MonAveUpdate          += MonitorAveUpdate;
            VirtMonitorFunction.MonThreUpdate         += MonitorThresholdUpdate;
            VirtMonitorFunction.MonViewHvmUpdate      += MonitorViewHvmUpdate;
            VirtMonitorFunction.MonThreMesUpdate      += MonitorThreMesUpdate;

            // FillHvmList writes each cell through the ClmId_ fields, so it must run after the
            // loop above has set them.
            FillHvmList();
        }

        //Monitoringの再描画
        public void RefreshMonitor()
        {
            try
            {
                // refreshFlg stays true for the whole rebuild. The finally block clears it even
                // when an exception escapes.
                refreshFlg = true;
                // The replacement grid is built while it is not on the form and is swapped in at
                // the end, instead of the current grid being changed in place.
                DataGridView dgvbuf = new DataGridView();
                // dgvDic is emptied first because its entries point at rows of the old grid. The
                // copy loop refills it, keyed by HVM IP, with rows of the new grid.
                dgvDic.Clear();
                ((ISupportInitialize)dgvbuf).BeginInit();

                // These copies carry the old grid's editing, sizing, colour and border settings
                // over, so the swap does not change how the list looks or behaves.
                dgvbuf.AllowUserToAddRows           = dgvMonHvmList.AllowUserToAddRows           ;
                dgvbuf.AllowUserToDeleteRows        = dgvMonHvmList.AllowUserToDeleteRows        ;
                dgvbuf.Anchor                       = dgvMonHvmList.Anchor                       ;
                dgvbuf.AutoSizeColumnsMode          = dgvMonHvmList.AutoSizeColumnsMode          ;
                dgvbuf.BackgroundColor              = dgvMonHvmList.BackgroundColor              ;
                dgvbuf.BorderStyle                  = dgvMonHvmList.BorderStyle                  ;
                dgvbuf.ClipboardCopyMode            = dgvMonHvmList.ClipboardCopyMode            ;
                dgvbuf.ColumnHeadersHeightSizeMode  = dgvMonHvmList.ColumnHeadersHeightSizeMode  ;

                //
                // dgvMonHvmList
                // 
                DataGridViewCheckBoxColumn Target = new DataGridViewCheckBoxColumn();
                DataGridViewTextBoxColumn HvmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn HvmIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn MonitorStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewButtonColumn Interval = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewButtonDisableColumn MonitorStart = new System.Windows.Forms.DataGridViewButtonDisableColumn();
                DataGridViewButtonDisableColumn MonitorStop = new System.Windows.Forms.DataGridViewButtonDisableColumn();
                DataGridViewButtonColumn View = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewButtonColumn HistoryView = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewButtonColumn Information = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewButtonColumn LogManegement = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewButtonColumn SystemManegement = new System.Windows.Forms.DataGridViewButtonColumn();
                DataGridViewTextBoxColumn LogAutoClearEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn LogAutoBackUpEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn LogAutoAverageEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn ThresholdEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();

                // 
                // Target
                // 
                Target.Frozen = true;
                // Target is a check box column with a blank header. Its values are cast to bool in
                // the copy loop and in chengeBtnEnable, so every row must hold true or false.
                Target.HeaderText = "       ";
                Target.Name = "Target";

                string tmpmsg;
                tmpmsg = @"Select HVM.";
                Target.ToolTipText = tmpmsg;

                Target.Width = 35;

                // 
                // HvmName
                // 
                HvmName.Frozen = true;
                // HvmName, Target, HvmIP and MonitorStatus are the four frozen columns. WinForms
                // requires frozen columns to come before all unfrozen ones, so these four must
                // stay at the front of the AddRange list.
                HvmName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                HvmName.HeaderText = "HVM ID";
                HvmName.Name = "HvmName";
                HvmName.ReadOnly = true;

                tmpmsg = @"Status for HVM ID.";
                HvmName.ToolTipText = tmpmsg;

                HvmName.Width = 70;

                // 
                // HvmIP
                // 
                HvmIP.Frozen = true;
                HvmIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                HvmIP.HeaderText = "HVM IP";
                HvmIP.Name = "HvmIP";
                HvmIP.ReadOnly = true;

                tmpmsg = @"Status for HVM IP.";
                HvmIP.ToolTipText = tmpmsg;

                HvmIP.Width = 69;

                // 
                // MonitorStatus
                // 
                MonitorStatus.Frozen = true;
                MonitorStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                MonitorStatus.HeaderText = "Status";
                MonitorStatus.Name = "MonitorStatus";
                MonitorStatus.ReadOnly = true;

                tmpmsg = @"Status for Monitoring Status.";
                MonitorStatus.ToolTipText = tmpmsg;

                MonitorStatus.Width = 63;

                // 
                // Interval
                // 
                Interval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                // Interval is a button column without UseColumnTextForButtonValue, so each button
                // shows the interval value copied into its cell instead of a fixed caption. It is
                // also set to sort automatically.
                dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(3);
                Interval.DefaultCellStyle = dataGridViewCellStyle15;
                Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                Interval.HeaderText = "Interval (s)";
                Interval.Name = "Interval";
                Interval.ReadOnly = true;
                Interval.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                Interval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                tmpmsg = @"Status for Interval Option.";
                Interval.ToolTipText = tmpmsg;

                Interval.Width = 86;

                // 
                // MonitorStart
                // 
                MonitorStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle16.Padding = new System.Windows.Forms.Padding(3);
                MonitorStart.DefaultCellStyle = dataGridViewCellStyle16;
                MonitorStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
                MonitorStart.HeaderText = "Start Monitor";
                MonitorStart.Name = "MonitorStart";
                MonitorStart.ReadOnly = true;
                MonitorStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                // Because UseColumnTextForButtonValue is set below, every Start button shows this
                // column Text, and the copy loop does not need to copy a value for this column.
                MonitorStart.Text = "Start";

                tmpmsg = @"Monitoring Start.";
                MonitorStart.ToolTipText = tmpmsg;

                MonitorStart.UseColumnTextForButtonValue = true;
                MonitorStart.Width = 78;

                // 
                // MonitorStop
                // 
                dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(3);
                MonitorStop.DefaultCellStyle = dataGridViewCellStyle17;
                MonitorStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
                MonitorStop.HeaderText = "Stop Monitor";
                MonitorStop.Name = "MonitorStop";
                MonitorStop.ReadOnly = true;
                MonitorStop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                // The Stop caption reuses StopStr, the same value the status column shows for a
                // stopped HVM and the switch below counts as Stop.
                MonitorStop.Text = StopStr;

                tmpmsg = @"Monitoring Stop.";
                MonitorStop.ToolTipText = tmpmsg;
                MonitorStop.UseColumnTextForButtonValue = true;
                MonitorStop.Width = 76;

                // 
                // View
                // 
                View.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(3);
                View.DefaultCellStyle = dataGridViewCellStyle18;
                View.FlatStyle = System.Windows.Forms.FlatStyle.System;
                View.HeaderText = "Realtime View";
                View.Name = "View";
                View.ReadOnly = true;
                View.Text = "View";

                tmpmsg = @"Open Realtime Viewer.";
                View.ToolTipText = tmpmsg;

                View.UseColumnTextForButtonValue = true;
                View.Width = 85;

                // 
                // HistoryView
                // 
                dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle19.Padding = new System.Windows.Forms.Padding(3);
                HistoryView.DefaultCellStyle = dataGridViewCellStyle19;
                HistoryView.FlatStyle = System.Windows.Forms.FlatStyle.System;
                HistoryView.HeaderText = "History View";
                HistoryView.Name = "HistoryView";
                HistoryView.ReadOnly = true;
                HistoryView.Text = "View";
                tmpmsg = @"Open History Viewer.";
                HistoryView.ToolTipText = tmpmsg;
                HistoryView.UseColumnTextForButtonValue = true;
                HistoryView.Width = 77;

                // 
                // Information
                // 
                Information.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(3);
                Information.DefaultCellStyle = dataGridViewCellStyle20;
                Information.FlatStyle = System.Windows.Forms.FlatStyle.System;
                Information.HeaderText = "Information";
                Information.Name = "Information";
                Information.ReadOnly = true;
                Information.Text = "Information";

                tmpmsg = @"Open Information.";
                Information.ToolTipText = tmpmsg;

                Information.UseColumnTextForButtonValue = true;
                Information.Width = 68;

                // 
                // LogManegement
                // 
                LogManegement.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle21.Padding = new System.Windows.Forms.Padding(3);
                LogManegement.DefaultCellStyle = dataGridViewCellStyle21;
                LogManegement.FlatStyle = System.Windows.Forms.FlatStyle.System;
                LogManegement.HeaderText = "Log Manage";
                LogManegement.Name = "LogManegement";
                LogManegement.ReadOnly = true;
                LogManegement.Text = "Log Manage";

                tmpmsg = @"Open Log Manage.";
                LogManegement.ToolTipText = tmpmsg;

                LogManegement.UseColumnTextForButtonValue = true;
                LogManegement.Width = 72;

                // 
                // SystemManegement
                // 
                SystemManegement.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(3);
                SystemManegement.DefaultCellStyle = dataGridViewCellStyle22;
                SystemManegement.FlatStyle = System.Windows.Forms.FlatStyle.System;
                // This column is headed and captioned Threshold, but InitializeMonitor and the
                // ClmId_SysMng index still find it by the name SystemManegement.
                SystemManegement.HeaderText = "Threshold";
                SystemManegement.Name = "SystemManegement";
                SystemManegement.ReadOnly = true;
                SystemManegement.Text = "Threshold";

                tmpmsg = @"Open Threshold.";
                SystemManegement.ToolTipText = tmpmsg;

                SystemManegement.UseColumnTextForButtonValue = true;
                SystemManegement.Width = 61;

                // 
                // LogAutoClearEnable
                // 
                LogAutoClearEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                LogAutoClearEnable.DefaultCellStyle = dataGridViewCellStyle23;
                LogAutoClearEnable.HeaderText = "AutoClear";
                LogAutoClearEnable.Name = "LogAutoClearEnable";
                LogAutoClearEnable.ReadOnly = true;
                // The four flag columns are not sortable, so only HvmName, HvmIP, MonitorStatus
                // and Interval have sort glyphs carried over below.
                LogAutoClearEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                tmpmsg = @"Status for History Auto Clear Option.";
                LogAutoClearEnable.ToolTipText = tmpmsg;

                LogAutoClearEnable.Width = 62;

                // 
                // LogAutoBackUpEnable
                // 
                LogAutoBackUpEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                LogAutoBackUpEnable.DefaultCellStyle = dataGridViewCellStyle24;
                LogAutoBackUpEnable.HeaderText = "AutoBackUp";
                LogAutoBackUpEnable.Name = "LogAutoBackUpEnable";
                LogAutoBackUpEnable.ReadOnly = true;
                LogAutoBackUpEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                tmpmsg = @"Status for History Auto BackUp Option.";
                LogAutoBackUpEnable.ToolTipText = tmpmsg;

                LogAutoBackUpEnable.Width = 75;

                // 
                // LogAutoAverageEnable
                // 
                LogAutoAverageEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                LogAutoAverageEnable.DefaultCellStyle = dataGridViewCellStyle25;
                LogAutoAverageEnable.HeaderText = "AutoAverage";
                LogAutoAverageEnable.Name = "LogAutoAverageEnable";
                LogAutoAverageEnable.ReadOnly = true;
                LogAutoAverageEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                tmpmsg = @"Status for History Auto Average Option.";
                LogAutoAverageEnable.ToolTipText = tmpmsg;

                LogAutoAverageEnable.Width = 77;

                // 
                // ThresholdEnable
                // 
                ThresholdEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                ThresholdEnable.DefaultCellStyle = dataGridViewCellStyle26;
                ThresholdEnable.HeaderText = "Threshold Check";
                ThresholdEnable.Name = "ThresholdEnable";
                ThresholdEnable.ReadOnly = true;
                ThresholdEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                tmpmsg = @"Status for Threshold Check Enable.";
                ThresholdEnable.ToolTipText = tmpmsg;

                ThresholdEnable.Width = 97;

                // This order fixes each column's index in the new grid: Target 0, HvmName 1, HvmIP
                // 2, MonitorStatus 3 and so on, up to ThresholdEnable 15. The ClmId_ fields are
                // read from the old grid and used on dgvbuf without being recomputed, so this
                // order must match the old grid's order.
                dgvbuf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Target,
            HvmName,
            HvmIP,
            MonitorStatus,
            Interval,
            MonitorStart,
            MonitorStop,
            View,
            HistoryView,
            Information,
            LogManegement,
            SystemManegement,
            LogAutoClearEnable,
            LogAutoBackUpEnable,
            LogAutoAverageEnable,
            ThresholdEnable});
               
                // Position, size and tab order are copied so the new grid takes exactly the old
                // grid's place in gMonHvmList.
                dgvbuf.Location = dgvMonHvmList.Location;
                // The new grid gets the old grid's name, so the control that replaces the old one
                // keeps the same Name.
                dgvbuf.Name = "dgvMonHvmList" ;
                dgvbuf.RowHeadersVisible = dgvMonHvmList.RowHeadersVisible;  
                dgvbuf.RowTemplate.Height  = dgvMonHvmList.RowTemplate.Height;  
                dgvbuf.SelectionMode  = dgvMonHvmList.SelectionMode;  
                dgvbuf.Size  = dgvMonHvmList.Size;  
                dgvbuf.TabIndex  = dgvMonHvmList.TabIndex;
                               
                //イベントハンドラを追加
                dgvbuf.SortCompare              += new DataGridViewSortCompareEventHandler(dgvMonHvmList_SortCompare);
                // Together with SortCompare above, these lines attach the form's handlers to the
                // new grid, which has none of the old grid's subscriptions. Without them, clicks,
                // painting, sorting, binding and selection changes on the rebuilt list would go
                // unhandled.
                dgvbuf.CellContentDoubleClick   += new DataGridViewCellEventHandler(dgvMonHvmList_CellContentDoubleClick);
                dgvbuf.RowsAdded                += new DataGridViewRowsAddedEventHandler(dgvMonHvmList_RowsAdded);
                dgvbuf.CellPainting             += new DataGridViewCellPaintingEventHandler(dgvMonHvmList_CellPainting);
                dgvbuf.DataError                += new DataGridViewDataErrorEventHandler(dgvMonHvmList_DataError);
                dgvbuf.DataBindingComplete      += new DataGridViewBindingCompleteEventHandler(dgvMonHvmList_DataBindingComplete);
                dgvbuf.SelectionChanged         += new EventHandler(dgvMonHvmList_SelectionChanged);
                dgvbuf.CellContentClick        += new DataGridViewCellEventHandler(dgvMonHvmList_CellContentClick);
                
                // The new grid starts with no row selected, and the finally block clears the
                // selection again after the swap.
                dgvbuf.ClearSelection();
                // Only the sort arrows are copied, not a sort. The rows still keep the old order
                // because the copy loop walks the old grid's rows in their current order.
                dgvbuf.Columns[ClmId_HvmName].HeaderCell.SortGlyphDirection = dgvMonHvmList.Columns[ClmId_HvmName].HeaderCell.SortGlyphDirection;
                dgvbuf.Columns[ClmId_HvmIp].HeaderCell.SortGlyphDirection = dgvMonHvmList.Columns[ClmId_HvmIp].HeaderCell.SortGlyphDirection;
                dgvbuf.Columns[ClmId_Status].HeaderCell.SortGlyphDirection = dgvMonHvmList.Columns[ClmId_Status].HeaderCell.SortGlyphDirection;
                dgvbuf.Columns[ClmId_Intval].HeaderCell.SortGlyphDirection = dgvMonHvmList.Columns[ClmId_Intval].HeaderCell.SortGlyphDirection;

                ((ISupportInitialize)dgvbuf).EndInit();
 

                DataTable hvmList;
                fnc.GetHvmPerformList(out hvmList);

                // The four status counters are reset and recounted from the copied rows, so the
                // group box caption below describes the new grid.
                RunMonCnt = 0;
                FailMonCnt = 0;
                ErrorMonCnt = 0;
                StopMonCnt = 0;

                //データを流し込む
                foreach (DataGridViewRow dgvBefRow in dgvMonHvmList.Rows)
                {
                    // データグリッドビューに受信データを表示
               
                    int tghtmp = dgvbuf.Rows.Add();

                    // The IP is read by column name and becomes the dgvDic key for the new row. If
                    // the IP cell is null, ToString throws: the rest of the rebuild is skipped and
                    // the old grid stays on the form, but dgvDic has already been cleared.
                    string hvmIp = dgvBefRow.Cells["HvmIP"].Value.ToString();
					// Only data cells are copied, because the button columns show their column
					// text. The (bool) cast needs a non-null Target value in every old row.
					dgvbuf[ClmId_Target,tghtmp].Value = (bool)dgvBefRow.Cells[ClmId_Target].Value         ;
                    dgvbuf[ClmId_HvmIp, tghtmp].Value = dgvBefRow.Cells[ClmId_HvmIp].Value;
					dgvbuf[ClmId_HvmName, tghtmp].Value = dgvBefRow.Cells[ClmId_HvmName].Value    ;
					dgvbuf[ClmId_Intval, tghtmp].Value = dgvBefRow.Cells[ClmId_Intval].Value      ;
					dgvbuf[ClmId_Status, tghtmp].Value = dgvBefRow.Cells[ClmId_Status].Value   ;
					dgvbuf[ClmId_AutoClear, tghtmp].Value = dgvBefRow.Cells[ClmId_AutoClear].Value  ;
                    dgvbuf[ClmId_AutoBkup, tghtmp].Value = dgvBefRow.Cells[ClmId_AutoBkup].Value  ;
                    dgvbuf[ClmId_AutoAve, tghtmp].Value = dgvBefRow.Cells[ClmId_AutoAve].Value    ;
                    dgvbuf[ClmId_Threshold, tghtmp].Value = dgvBefRow.Cells[ClmId_Threshold].Value ;

                    dgvDic.Add(hvmIp, dgvbuf.Rows[tghtmp]);

                    // Each row adds to at most one counter. For example, statuses Run, Run and
                    // Stop give Run 2 and Stop 1, while a status matching none of the four cases
                    // is counted only in the Total.
                    switch (dgvBefRow.Cells[ClmId_Status].Value.ToString())
                    {
                        case RunStr:
                            RunMonCnt++;
                            break;
                        case FailStr:
                            FailMonCnt++;
                            break; 
                        case ErrorStr:
                            ErrorMonCnt++;
                            break; 
                        case StopStr:
                            StopMonCnt++;
                            break; 
                    }
        
                }
                // The old grid is detached from the group box, cleared and disposed, then the
                // field points at dgvbuf, which is added in its place. From here on, every use of
                // dgvMonHvmList, including in the finally block, works on the new grid.
                gMonHvmList.Controls.Remove(dgvMonHvmList);

                dgvMonHvmList.Columns.Clear();
                dgvMonHvmList.Rows.Clear();
                dgvMonHvmList.Dispose();

                dgvMonHvmList = null;
                dgvMonHvmList = dgvbuf;

                gMonHvmList.Controls.Add(dgvMonHvmList);

                // With five rows (two Run, one Stop, one Fail, one other) the caption reads HVM
                // List(Total: 5)  Status(Run: 2 Stop: 1 Fail: 1 Error: 0). Total counts rows, so
                // it can be larger than the sum of the four counters.
                gMonHvmList.Text = "HVM List(Total: " + dgvMonHvmList.Rows.Count + 
                    ")  Status(Run: "   + RunMonCnt  +
                    " Stop: "  + StopMonCnt +
                    " Fail: " + FailMonCnt +
                    " Error: " + ErrorMonCnt +
                    ")";
            }
            finally
            {
                // Cleared here so the flag cannot stay set after a failed rebuild.
                refreshFlg = false;
                // Runs on whichever grid the field refers to when the finally block runs: the new
                // grid after a full swap, or the old one if an exception came earlier.
                dgvMonHvmList.ClearSelection();
            }
        }

        /// <summary>
        /// DB情報を読み込んでHVM情報リストを作る
        /// </summary>
        private void FillHvmList()
        {
            // Rows are appended to whatever the grid already holds. Exceptions from
            // GetHvmPerformList or from filling the cells are not caught in this method; only the
            // fnc calls inside the loop are.
            DataTable hvmList;
            fnc.GetHvmPerformList(out hvmList);
            
            //データを流し込む
            for (int i = 0; i < hvmList.Rows.Count; i++)
            {
                // データグリッドビューに受信データを表示

                int dgvLine = dgvMonHvmList.Rows.Add();

                string hvmIp = hvmList.Rows[i]["HvmIP"].ToString();
                string hvmName = hvmList.Rows[i]["HvmViewName"].ToString();
                // Every HVM starts unchecked and with status StopStr, and SetMonitorStatus below
                // passes StopStr for the same IP. The name cell is filled from HvmViewName.
                dgvMonHvmList[ClmId_Target, dgvLine].Value = false;
                dgvMonHvmList[ClmId_HvmIp, dgvLine].Value = hvmList.Rows[i]["HvmIP"].ToString();
                dgvMonHvmList[ClmId_HvmName, dgvLine].Value = hvmList.Rows[i]["HvmViewName"].ToString();
                dgvMonHvmList[ClmId_Intval, dgvLine].Value = hvmList.Rows[i]["Interval"].ToString();
                dgvMonHvmList[ClmId_Status, dgvLine].Value = StopStr;                
                // Each auto option shows OFF when its flag column is exactly "OFF". Any other flag
                // value, including lowercase off, shows the matching interval or time column
                // instead. For example, LogAutoClearEnable ON with LogAutoClearInterval 7 shows 7
                // in the AutoClear cell.
                if (hvmList.Rows[i]["LogAutoClearEnable"].ToString() == "OFF")
                {
                    dgvMonHvmList[ClmId_AutoClear, dgvLine].Value = hvmList.Rows[i]["LogAutoClearEnable"].ToString();
                }
                else
                {
                    dgvMonHvmList[ClmId_AutoClear, dgvLine].Value = hvmList.Rows[i]["LogAutoClearInterval"].ToString();
                }
                if (hvmList.Rows[i]["LogAutoBackUpEnable"].ToString() == "OFF")
                {
                    dgvMonHvmList[ClmId_AutoBkup, dgvLine].Value = hvmList.Rows[i]["LogAutoBackUpEnable"].ToString();
                }
                else
                {
                    dgvMonHvmList[ClmId_AutoBkup, dgvLine].Value = hvmList.Rows[i]["LogAutoBackUpInterval"].ToString();
                }
                if (hvmList.Rows[i]["LogAutoAverageEnable"].ToString() == "OFF")
                {
                    dgvMonHvmList[ClmId_AutoAve, dgvLine].Value = hvmList.Rows[i]["LogAutoAverageEnable"].ToString();
                }
                else
                {
                    dgvMonHvmList[ClmId_AutoAve, dgvLine].Value = hvmList.Rows[i]["LogAutoAverageTime"].ToString();
                }
                // The threshold flag has no interval column and is shown as stored.
                dgvMonHvmList[ClmId_Threshold, dgvLine].Value = hvmList.Rows[i]["ThresholdEnable"].ToString();

                // dgvDic links this IP to its new row. RefreshMonitor builds the same mapping
                // again for each grid it creates.
                dgvDic.Add(hvmIp, dgvMonHvmList.Rows[dgvLine]);

                try
                {
                    // Failures here are handled per HVM. A message box shows the error and the
                    // loop continues with the next row, so the row stays in the grid even if these
                    // calls did not complete.
                    fnc.SetMonitorStatus(hvmIp, StopStr);

                    // When no view name is stored, HvmName is used instead and is passed to fnc
                    // for both the view name and the log folder name of this IP.
                    if (string.IsNullOrEmpty(hvmName))
                    {
                        hvmName = hvmList.Rows[i]["HvmName"].ToString();
                        fnc.SetViewHvmName(hvmIp, hvmName);
                        fnc.SetLogFolderHvmName(hvmIp, hvmName);
                    }

                }
                catch (Exception err)
                {
                    string messageText = "Monitoring Initialize Error.";
                    MessageBox.Show(
                        "Error\n Reason: \n " + err.Message.ToString(),
                        messageText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            // Called once after all rows have been added. Every Target box set here is false, so
            // with no earlier rows the bulk buttons start disabled.
            chengeBtnEnable(dgvMonHvmList);
        }

        /// <summary>
        ///  HVM情報リストのチェックボックスの状態で有効ボタンを変更する
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        private void chengeBtnEnable(DataGridView dgv)
        {
            // The loop stops at the first checked row. With no rows, or none checked, chkflg stays
            // false and all eight buttons are disabled.
            bool chkflg = false;
            foreach (DataGridViewRow rowsets in dgv.Rows)
            {
                // The cast throws if a Target cell holds null, so every row must be created with
                // an explicit true or false, as FillHvmList and RefreshMonitor both do.
                if ((bool)rowsets.Cells[ClmId_Target].Value)
                {
                    chkflg = true;
                    break;
                }
            }

            // The eight bulk action buttons share one state: a single checked HVM is enough to
            // enable all of them.
            btMonSetIntvl.Enabled       = chkflg;
            btMonDelHvm.Enabled         = chkflg;
            btMonStart.Enabled          = chkflg;
            btMonStop.Enabled           = chkflg;
            btRTView.Enabled            = chkflg;
            btHTView.Enabled            = chkflg;
            btMonLogManage.Enabled      = chkflg;
            btSystemSetting.Enabled     = chkflg;
        }

        private void realtimeViewModeReset(string HvmIp)
        {
            // Only the first open single view whose HvmIp equals the argument is reset; any other
            // view with the same IP is left unchanged. Count() walks the filtered sequence and
            // First() walks it again.
            IEnumerable<FormGraphView> gView = RTV_List.Where(v => v.HvmIp == HvmIp);
            if (gView.Count() != 0)
            {
                gView.First().resetHvmShAndGroupModeFlg();
            }

            // The early return comes after the single view has been handled, so that reset happens
            // even when no multi view is open. The first multi view is reset whatever IP was
            // passed in.
            if (RTVM_List.Count == 0)
            {
                return;
            }
            FormGraphViewRealTimeMulti gViewMulti = RTVM_List.First();
            // A null first entry in RTVM_List ends the method without resetting any multi view.
            if (gViewMulti == null)
            {
                return;
            }
            gViewMulti.resetHvmShAndGroupModeFlg();
        }

    }
}
