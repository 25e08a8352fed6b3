/*
 * Holds the sub screen's shared state and the handlers the designer wires to its menus, buttons,
 * scroll bar and chart. Most menu handlers go through CheckOnly, which leaves one item of a group
 * checked, flags GraphModeChangeEnable and calls RedrawChart, whose drawing errors are logged and
 * shown instead of thrown. History navigation moves HistoryBarDataPoint over the rows of ViewDt
 * with auto-repeating buttons, keys and the scroll bar; the scroll bar only picks a date, and Show
 * draws it. Legend clicks toggle entries in dicSeriesEnable, and closing stops the repeat timers
 * and closes any table windows opened from here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// 詳細画面のメンバと、デザイナが結ぶハンドラ
    /// </summary>
    public partial class FormMonitorSubScreen : Form
    {
        #region 系列名・メニュー見出し
        /// <summary>
        /// Being public const, these strings are compiled into any code that refers to them, so a
        /// changed value needs those users rebuilt too.
        /// </summary>
        public const string XvmxStr = "XVMX";
        public const string XvmcallStr = "XVMCALL";
        public const string XothStr = "XOTH";
        public const string XmsrStr = "XMSR";
        public const string Xmm3Str = "XMM3";
        public const string Xmm2Str = "XMM2";
        public const string Xmm1Str = "XMM1";
        public const string XipiStr = "XIPI";
        public const string XiopStr = "XIOP";
        public const string Xhalt2Str = "XHALT2";
        public const string Xhalt1Str = "XHALT1";
        public const string XextintStr = "XEXTINT";
        public const string XexthStr = "XEXTH";
        public const string XextgStr = "XEXTG";
        public const string XexceptStr = "XEXCEPT";
        public const string XeptStr = "XEPT";
        public const string XcpuidStr = "XCPUID";
        public const string UsbStr = "USB";
        public const string TimStr = "TIMER";
        public const string OthStr = "OTHER";
        public const string NicStr = "NIC";
        public const string IpiStr = "IPI";
        public const string HbaStr = "HBA";
        public const string FastWiniStr = "FAST WINI";
        public const string FastWiniAveStr = "FAST WINI AVE";
        public const string FastTimerStr = "FAST TIMER";
        public const string FastTimerAveStr = "FAST TIMER AVE";
        public const string FastStr = "FAST";
        public const string FastOthStr = "FAST OTHER";
        public const string FastOthAveStr = "FAST OTHER AVE";
        public const string FastNicStr = "FAST NIC";
        public const string FastNicAveStr = "FAST NIC AVE";
        public const string FastIpiStr = "FAST IPI";
        public const string FastIpiAveStr = "FAST IPI AVE";
        public const string FastHbaStr = "FAST HBA";
        public const string FastHbaAveStr = "FAST HBA AVE";
        public const string FastAveStr = "FAST AVE";
        public const string AllStr = "ALL";
        public const string VTXUsedPerStr = "VTX USED(%)";
        public const string RobPerStr = "ROB(%)";
        public const string NiowPerStr = "NIOW(%)";
        public const string IowPerStr = "IOW(%)";
        public const string IntrunPerStr = "INTRUN(%)";
        public const string HUsedPerStr = "H USED(%)";
        public const string GUsedPerStr = "G USED(%)";
        public const string FastWiniPerStr = "FAST WINI(%)";
        public const string FastTimerPerStr = "FAST TIMER(%)";
        public const string FastPerStr = "FAST(%)";
        public const string FastOthPerStr = "FAST OTHER(%)";
        public const string FastNicPerStr = "FAST NIC(%)";
        public const string FastIpiPerStr = "FAST IPI(%)";
        public const string FastHbaPerStr = "FAST HBA(%)";
        public const string DelayPerStr = "DELAY(%)";
        public const string TotalStr = "Total";
        public const string Sys1Str = "SYS1";
        public const string Sys2Str = "SYS2";
        public const string LparStr = "LPAR";
        public const string AveStr = "Average";

        /// <summary>
        /// Menu captions, under the same const rule as the series names above.
        /// </summary>
        public const string MenuItemDisplay = "Legend";
        public const string MenuMaxScaleChange = "Scale";
        public const string MenuValueView = "Value";
        public const string MenuFastView = "Fast View";
        public const string MenuLineMode = "Graph Style";
        public const string MenuViewMode = "View Mode";
        #endregion

        #region メンバ
        /// <summary>
        /// The HVM IP and display name also go into the error log text written by RedrawChart.
        /// </summary>
        public string HvmIp = "";                               // HVM IPアドレス
        public string ViewHvmName = "";                         // 表示HVM名
        private VirtMonitorFunction MyFnc = null;               // 機能クラス
        public ViewMode VMode = ViewMode.RealTime;              // 表示モード
        private Chart ct = null;                                // グラフ
        /// <summary>
        /// Rows of the table being viewed; navigation, the table views and the context menu read
        /// it, and column 0 of each row is the date text shown in the labels. Null or empty means
        /// nothing can be navigated.
        /// </summary>
        private DataTable ViewDt = null;                        // 表示中のデータ
        private VirtComConst.EachCpuMode mode = VirtComConst.EachCpuMode.EachCpu;   // グラフの種類
        /// <summary>
        /// CheckOnly sets this to true before each menu-driven redraw.
        /// </summary>
        private bool GraphModeChangeEnable = true;              // グラフの種類が変わった (作り直し)
        private int Sys1Index = 0;
        #endregion

        #region ハンドラ
        /// <summary>
        /// グラフを描き直す (失敗はメッセージ)
        /// </summary>
        private void RedrawChart()
        {
            // Any exception from DrawChartWithDT is logged with the IP and name and shown in a
            // message box; the form stays open.
            try
            {
                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 同じメニューの中で一つだけチェックし、描き直す
        /// </summary>
        private void CheckOnly(ToolStripMenuItem selected, params ToolStripMenuItem[] group)
        {
            // Checked is true only for the item equal to selected, so exactly one item is checked
            // when selected is in the group and none when it is not.
            foreach (ToolStripMenuItem item in group)
            {
                item.Checked = (item == selected);
            }
            GraphModeChangeEnable = true;
            RedrawChart();
        }

        private ToolStripMenuItem[] SortItems()
        {
            // Fourteen sort items form one group; a new sort item must be listed here or it will
            // stay checked when another is chosen.
            return new ToolStripMenuItem[] {
                SortMode_Main_OFF_All, SortMode_Main_OFF_80, SortMode_Main_OFF_40, SortMode_Main_OFF_20, SortMode_Main_OFF_10,
                SortMode_Main_ON_All, SortMode_Main_ON_80, SortMode_Main_ON_40, SortMode_Main_ON_20, SortMode_Main_ON_10,
                SortMode_Main_TOP_80, SortMode_Main_TOP_40, SortMode_Main_TOP_20, SortMode_Main_TOP_10 };
        }

        private void SortMode_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsm = (ToolStripMenuItem)sender;
            // Re-clicking the checked sort item returns early, so no redraw happens.
            if (tsm.Checked)
            {
                return;
            }
            CheckOnly(tsm, SortItems());
        }

        /// <summary>
        /// Each designer-wired sort handler forwards to SortMode_Click.
        /// </summary>
        private void SortMode_Main_OFF_All_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_OFF_80_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_OFF_40_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_OFF_20_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_OFF_10_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_ON_All_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_ON_80_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_ON_40_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_ON_20_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_ON_10_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_TOP_80_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_TOP_40_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_TOP_20_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }
        private void SortMode_Main_TOP_10_Click(object sender, EventArgs e) { SortMode_Click(sender, e); }

        // 親メニュー (サブメニューを開くだけ)
        private void SortMode_Main_OFF_Click(object sender, EventArgs e) { }
        private void SortMode_Main_ON_Click(object sender, EventArgs e) { }
        private void SortMode_Main_TOP10_Click(object sender, EventArgs e) { }

        /// <summary>
        /// The ON/OFF pair passes fixed items, and unlike sort there is no early return, so
        /// re-choosing the checked value still redraws.
        /// </summary>
        private void ValueView_Main_ON_Click(object sender, EventArgs e)
        {
            CheckOnly(ValueView_Main_ON, ValueView_Main_ON, ValueView_Main_OFF);
        }

        private void ValueView_Main_OFF_Click(object sender, EventArgs e)
        {
            CheckOnly(ValueView_Main_OFF, ValueView_Main_ON, ValueView_Main_OFF);
        }

        private void FastView_Main_Click(object sender, EventArgs e)
        {
            // The sender is cast, so this handler must only be wired to the Normal and Detail
            // items.
            CheckOnly((ToolStripMenuItem)sender, FastView_Main_Normal, FastView_Main_Detail);
        }

        private void LineMode_Main_Click(object sender, EventArgs e)
        {
            CheckOnly((ToolStripMenuItem)sender, LineMode_Main_Line, LineMode_Main_Bar);
        }

        private void ViewMode_Main_Click(object sender, EventArgs e)
        {
            CheckOnly((ToolStripMenuItem)sender, ViewMode_Main_Total, ViewMode_Main_Average);
        }

        /// <summary>
        /// The dialog starts from the text kept on the dummy item. Cancel disposes and returns with
        /// the checks unchanged; OK stores the new value on the dummy item and checks Other among
        /// the eight scale items.
        /// </summary>
        private void HorAxisChg_MainInte_Other_Click(object sender, EventArgs e)
        {
            FormScaleChange frm = new FormScaleChange(HorAxisChg_MainInte_Dummy.Text);
            DialogResult drtmp = frm.ShowDialog();
            if (drtmp != DialogResult.OK)
            {
                frm.Dispose();
                return;
            }
            HorAxisChg_MainInte_Dummy.Text = frm.getScaleValue();
            frm.Dispose();
            CheckOnly(HorAxisChg_MainInte_Other, HorAxisChg_MainInte_1000000, HorAxisChg_MainInte_500000, HorAxisChg_MainInte_100000,
                HorAxisChg_MainInte_50000, HorAxisChg_MainInte_10000, HorAxisChg_MainInte_1000, HorAxisChg_MainInte_100, HorAxisChg_MainInte_Other);
        }

        /// <summary>
        /// Unlike the other scale change, no check state or GraphModeChangeEnable is touched; only
        /// OK redraws, and the dialog is disposed either way.
        /// </summary>
        private void minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormScaleChange frm = new FormScaleChange(HorizontalAxisChg_Min_Main_Dummy.Text);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                HorizontalAxisChg_Min_Main_Dummy.Text = frm.getScaleValue();
                RedrawChart();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 履歴の表示位置を動かす (範囲内だけ)
        /// </summary>
        private void MoveDataPoint(int step)
        {
            // An absent or empty table leaves the position and labels unchanged.
            if (ViewDt == null || ViewDt.Rows.Count == 0)
            {
                return;
            }
            // A move off either end is ignored: at row 0 a step of -1 gives -1, and at the last
            // row +1 gives Rows.Count, both rejected.
            int next = HistoryBarDataPoint + step;
            if (next < 0 || next >= ViewDt.Rows.Count)
            {
                return;
            }
            HistoryBarDataPoint = next;
            // HistoryBarDataPoint is updated first, so the ValueChanged event raised here sees an
            // equal value and returns; the Maximum check avoids the ArgumentOutOfRangeException
            // the scroll bar throws for larger values.
            if (hScrollBar1.Maximum >= next)
            {
                hScrollBar1.Value = next;
            }
            lbShowDate.Text = ViewDt.Rows[HistoryBarDataPoint][0].ToString();
            RedrawChart();
        }

        private void btPrev_MouseDown(object sender, MouseEventArgs e)
        {
            MoveDataPoint(-1);
            // The press has already moved one row; the timer then repeats the step every 300 ms
            // until MouseUp. Removing before adding keeps one subscription, so repeated presses do
            // not stack handlers and move several rows per tick.
            btPrevTime.Interval = 300;
            btPrevTime.Tick -= btPrevTime_Tick;
            btPrevTime.Tick += btPrevTime_Tick;
            btPrevTime.Start();
        }

        private void btPrev_MouseUp(object sender, MouseEventArgs e)
        {
            btPrevTime.Stop();
        }

        /// <summary>
        /// At either end MoveDataPoint rejects the step, so the timer keeps ticking without moving
        /// until the button is released.
        /// </summary>
        private void btPrevTime_Tick(object sender, EventArgs e)
        {
            MoveDataPoint(-1);
        }

        private void btNext_MouseDown(object sender, MouseEventArgs e)
        {
            MoveDataPoint(1);
            // Same one-subscription pattern as the previous button, stepping forward.
            btNextTime.Interval = 300;
            btNextTime.Tick -= btNextTime_Tick;
            btNextTime.Tick += btNextTime_Tick;
            btNextTime.Start();
        }

        private void btNext_MouseUp(object sender, MouseEventArgs e)
        {
            btNextTime.Stop();
        }

        private void btNextTime_Tick(object sender, EventArgs e)
        {
            MoveDataPoint(1);
        }

        private void btPrev_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Space steps once per KeyDown, without the repeat timer.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                MoveDataPoint(-1);
            }
        }

        private void btNext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                MoveDataPoint(1);
            }
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // The scroll bar only selects a row and updates lbShowDate; the chart is drawn when
            // Show is pressed. The equal-value return skips changes already made by MoveDataPoint.
            if (ViewDt == null || hScrollBar1.Value >= ViewDt.Rows.Count || hScrollBar1.Value == HistoryBarDataPoint)
            {
                return;
            }
            HistoryBarDataPoint = hScrollBar1.Value;
            lbShowDate.Text = ViewDt.Rows[HistoryBarDataPoint][0].ToString();
        }

        /// <summary>
        /// Show: スクロールバーで選んだ日時を描く
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // lbDate holds the drawn date while lbShowDate holds the selected one; Show copies the
            // selection over and redraws.
            if (ViewDt == null || HistoryBarDataPoint < 0 || HistoryBarDataPoint >= ViewDt.Rows.Count)
            {
                return;
            }
            lbDate.Text = ViewDt.Rows[HistoryBarDataPoint][0].ToString();
            RedrawChart();
        }

        private void labelSetDate_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip((Control)sender, "Date selected with the scroll bar. Press [Show] to draw it.");
        }

        private void labelDisplayed_MouseHover(object sender, EventArgs e)
        {
            new ToolTip().SetToolTip((Control)sender, "Date of the graph displayed now.");
        }

        private void ct_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || ct == null)
            {
                return;
            }
            HitTestResult hit = ct.HitTest(e.X, e.Y);
            // Only left clicks on a legend entry that carries a series toggle anything.
            if (hit.ChartElementType == ChartElementType.LegendItem && hit.Series != null)
            {
                // 凡例のクリックで系列の表示/非表示を切り替える
                bool enable = !(dicSeriesEnable.ContainsKey(hit.Series.Name) && !dicSeriesEnable[hit.Series.Name]);
                // A series missing from dicSeriesEnable counts as shown: the first click gives
                // enable = true and stores false, the next gives enable = false and stores true.
                dicSeriesEnable[hit.Series.Name] = !enable;
                RedrawChart();
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Row data, max/average and copy are offered only while the table has rows.
            bool hasData = (ViewDt != null && ViewDt.Rows.Count > 0);
            viewRowDataToolStripMenuItem.Enabled = hasData;
            viewMaxAveToolStripMenuItem.Enabled = hasData;
            copyToolStripMenuItem.Enabled = hasData;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chart is rendered as BMP into memory and a Bitmap built from that stream goes to
            // the clipboard; the stream is disposed once SetImage returns.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                ct.SaveImage(ms, ChartImageFormat.Bmp);
                Clipboard.SetImage(new Bitmap(ms));
            }
        }

        /// <summary>
        /// 表の表示 (生データ / 最大・平均)
        /// </summary>
        private void OpenViewTable(bool rawData)
        {
            // Series names are taken from the chart in its current order and passed with ViewDt;
            // the window is kept in FVT_List so closing this form closes it too.
            List<string> serList = new List<string>();
            foreach (Series s in ct.Series)
            {
                serList.Add(s.Name);
            }
            FormViewTable frm = new FormViewTable(rawData ? "Each CPU" : "Max/Ave", ViewDt, serList, rawData);
            FVT_List.Add(frm);
            frm.Show(this);
        }

        private void viewRowDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenViewTable(true);
        }

        private void viewMaxAveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenViewTable(false);
        }

        private void viewItemSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilderItems();
        }

        /// <summary>
        /// 表示項目 (系列) の一覧と表示/非表示
        /// </summary>
        private void StringBuilderItems()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Series s in ct.Series)
            {
                // Same default as the legend click: a series without an entry is ON.
                bool enable = !dicSeriesEnable.ContainsKey(s.Name) || dicSeriesEnable[s.Name];
                sb.AppendLine(s.Name + " : " + (enable ? "ON" : "OFF"));
            }
            MessageBox.Show(sb.ToString(), "View Item Setting", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void resetColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the saved color file under monLogDirPath, then clears both color
            // dictionaries before initColor refills them, so no saved or cached color survives
            // into the redraw.
            string monColorFilePath = monLogDirPath + "\\" + "SClr" + ".nmc";
            if (System.IO.File.Exists(monColorFilePath))
            {
                System.IO.File.Delete(monColorFilePath);
            }
            PProcColorDic.Clear();
            PProcDefClrDic.Clear();
            initColor();
            RedrawChart();
        }

        private void FormMonitorSubScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The repeat timers are stopped so no tick moves the position during close; table
            // windows already disposed are skipped and the rest are closed.
            btPrevTime.Stop();
            btNextTime.Stop();
            foreach (FormViewTable f in FVT_List)
            {
                if (!f.IsDisposed)
                {
                    f.Close();
                }
            }
        }
        #endregion
    }
}
