/*
 * Hosts a per-CPU chart window that shows either live data or one point of history picked with a
 * scroll bar, depending on which constructor built it. Callers supply tables, the LPAR number and
 * a log directory through the public setters, then call DrawChartWithDT. That method picks the
 * table for the current mode, loads or saves the series colours, rebuilds the chart series through
 * a mode-specific builder, and pushes the same columns to open "Each CPU" table windows. It then
 * sets the vertical axis range from the menu text boxes. When managed memory reaches 1 GiB, the
 * redraw stops with VirtMemoryAlertException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Common.VirtException;


namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {

        // フォーム情報の定義
        public String ViewLparNo = "";

        /// <summary>
        /// Per-LPAR tables keyed by the LPAR number without its "LPAR:" prefix. DrawChartWithDT
        /// uses the first for LogicalDetail mode and the second for LogicalCpuDetail and
        /// LogicalCpuFastAve.
        /// </summary>
        Dictionary<string, DataTable> dicViewLogFastUsedDt = new Dictionary<string, DataTable>();
        Dictionary<string, DataTable> dicViewLogFastAvePerDt = new Dictionary<string, DataTable>();


        string MenuSortMode = "Sort";

        /// <summary>
        /// Series colours indexed 0 to 255. Both dictionaries start with the same values from
        /// initColor, but only PProcColorDic is overwritten from the colour file, so PProcDefClrDic
        /// keeps the built-in palette.
        /// </summary>
        Dictionary<int, Color> PProcColorDic = new Dictionary<int, Color>();
        Dictionary<int, Color> PProcDefClrDic = new Dictionary<int, Color>();

        string MemoryErrMsg = "Insufficient memory. Close other Virtage Navigator windows or review the settings of \"History Setting\" frame; and then retry.";
        string MemoryErrTitle = "Insufficient memory error";

        /// <summary>
        /// Directory holding the colour file read or written by MonitorColorSetting.
        /// SettingTargetPath sets it.
        /// </summary>
        string monLogDirPath = "";

        /// <summary>
        /// Filled while a chart is built and read afterwards to list the columns sent to table
        /// windows, after "Time".
        /// </summary>
        List<string> PhySerList = new List<string>();
        List<FormViewTable> FVT_List = new List<FormViewTable>();

        /// <summary>
        /// Row index of the history point on display. It stays -1 in real-time mode; the history
        /// constructor and SetHistoryBarDataPoint set it.
        /// </summary>
        int HistoryBarDataPoint = -1;

        /// <summary>
        /// Fixed integer codes, one per chart category, numbered 1 to 56. AllIndex takes 32 and the
        /// remaining codes continue after it.
        /// </summary>
        int Sys2Index = 1;
        int LparIndex = 2;
        int PhyNicIndex = 3;
        int PhyHbaIndex = 4;
        int PhyUsbIndex = 5;
        int PhyIpiIndex = 6;
        int PhyTimIndex = 7;
        int PhyOthIndex = 8;

        int LogMm1Index = 9;
        int LogMm2Index = 10;
        int LogMm3Index = 11;
        int LogIopIndex = 12;
        int LogIpiIndex = 13;
        int LogExtgIndex = 14;
        int LogExthIndex = 15;
        int LogHalt1Index = 16;
        int LogHalt2Index = 17;
        int LogOthIndex = 18;

        int LogCpuidIndex = 19;
        int LogExceptIndex = 20;
        int LogExtintIndex = 21;
        int LogMsrIndex = 22;
        int LogVmcallIndex = 23;
        int LogVmxIndex = 24;
        int LogEptIndex = 25;
        int LogGUsedIndex = 26;
        int LogRobIndex = 27;
        int LogDelayIndex = 28;
        int LogIowIndex = 29;
        int LogNiowIndex = 30;
        int LogGUsedPerIndex = 31;

        int AllIndex = 32;


        int LogHUsedIndex = 33;
        int LogXUsedIndex = 34;
        int LogIntrunPerIndex = 35;

        int LogFastIndex = 36;
        int LogFastPerIndex = 37;
        int LogFastTimIndex = 38;
        int LogFastNicIndex = 39;
        int LogFastHbaIndex = 40;
        int LogFastIpiIndex = 41;
        int LogFastWiniIndex = 42;
        int LogFastOthIndex = 43;

        int LogFastTimPerIndex = 44;
        int LogFastNicPerIndex = 45;
        int LogFastHbaPerIndex = 46;
        int LogFastIpiPerIndex = 47;
        int LogFastWiniPerIndex = 48;
        int LogFastOthPerIndex = 49;

        int LogFastAveIndex = 50;
        int LogFastTimAveIndex = 51;
        int LogFastNicAveIndex = 52;
        int LogFastHbaAveIndex = 53;
        int LogFastIpiAveIndex = 54;
        int LogFastWiniAveIndex = 55;
        int LogFastOthAveIndex = 56;


        Dictionary<string, bool> dicSeriesEnable = new Dictionary<string, bool>();
        Dictionary<string, CheckBox> dicCb = new Dictionary<string, CheckBox>();





        Timer btPrevTime = new Timer();
        Timer btNextTime = new Timer();


        public FormMonitorSubScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Real-time viewer: the chart fills panel1. ct must exist before initChart runs, because
        /// initChart configures it.
        /// </summary>
        public FormMonitorSubScreen(string Ip, string Name, VirtMonitorFunction dst_Fnc)
        {
            InitializeComponent();

            this.HvmIp = Ip;

            this.ViewHvmName = Name;

            MyFnc = dst_Fnc;

            VMode = ViewMode.RealTime;

            initColor();

            ct = new Chart();
            ct.Size = new Size(this.panel1.Size.Width, this.panel1.Size.Height);
            ct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(ct);

            initChart();

        }

        /// <summary>
        /// History viewer: splitContainer1 takes panel1's place and size, panel1 is hidden, and the
        /// chart goes into Panel2. dataIdx becomes the row shown first.
        /// </summary>
        public FormMonitorSubScreen(string Ip, string Name, VirtMonitorFunction dst_Fnc, int dataIdx)
        {
            InitializeComponent();

            this.HvmIp = Ip;

            this.ViewHvmName = Name;

            MyFnc = dst_Fnc;

            VMode = ViewMode.HistoryBar;

            HistoryBarDataPoint = dataIdx;

            initColor();

            splitContainer1.Visible = true;
            panel1.Visible = false;

            lblHvmIp.Text = HvmIp;
            lblHvmName.Text = ViewHvmName;

            splitContainer1.Size = new Size(this.panel1.Size.Width, this.panel1.Size.Height);
            splitContainer1.Location = panel1.Location;
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            ct = new Chart();
            ct.Size = new Size(splitContainer1.Panel2.Size.Width, splitContainer1.Panel2.Size.Height);
            ct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Panel2.Controls.Add(ct);

            initChart();

        }


        /// <summary>
        /// Builds 256 opaque colours, added to both dictionaries. i % 18 picks one of 18 channel
        /// patterns, so the default branch is never reached. i % 5 picks the varying channel k from
        /// 230, 215, 200, 185 or 170. Example: i = 19 gives pattern 1 and k = 170, so the colour is
        /// (255, 85, 155, 245).
        /// </summary>
        private void initColor()
        {
            int A = 255;

            for (int i = 0; i < 256; i++)
            {
                int j = i % 18;
                int k = 0;
                if ((i % 5) == 0) {
                    k = 230 ;
                }else if ((i % 5) == 1) {
                    k = 215;
                }else if ((i % 5) == 2) {
                    k = 200;
                }else if ((i % 5) == 3) {
                    k = 185;
                }else if ((i % 5) == 4) {
                    k = 170;
                }

                Color c;

                switch (j)
                {
                    case 0:
                        c = Color.FromArgb(A, k, 220, 090);
                        break;
                    case 1:
                        c = Color.FromArgb(A, k / 2, 155, 245);
                        break;
                    case 2:
                        c = Color.FromArgb(A, 090, k, 220);
                        break;
                    case 3:
                        c = Color.FromArgb(A, 220, k, 090);
                        break;
                    case 4:
                        c = Color.FromArgb(A, 245, 155, k / 2);
                        break;
                    case 5:
                        c = Color.FromArgb(A, 090, 220, k);
                        break;

                    case 6:
                        c = Color.FromArgb(A, k, 200, 110);
                        break;
                    case 7:
                        c = Color.FromArgb(A, k / 2, 175, 225);
                        break;
                    case 8:
                        c = Color.FromArgb(A, 110, k, 200);
                        break;
                    case 9:
                        c = Color.FromArgb(A, 200, k, 110);
                        break;
                    case 10:
                        c = Color.FromArgb(A, 225, 175, k / 2);
                        break;
                    case 11:
                        c = Color.FromArgb(A, 110, 200, k);
                        break;

                    case 12:
                        c = Color.FromArgb(A, k, 180, 130);
                        break;
                    case 13:
                        c = Color.FromArgb(A, k / 2, 195, 205);
                        break;
                    case 14:
                        c = Color.FromArgb(A, 130, k, 180);
                        break;
                    case 15:
                        c = Color.FromArgb(A, 180, k, 130);
                        break;
                    case 16:
                        c = Color.FromArgb(A, 205, 195, k / 2);
                        break;
                    case 17:
                        c = Color.FromArgb(A, 130, 180, k);
                        break;

                    default:
                        return;
                }

                PProcColorDic.Add(i, c);
                PProcDefClrDic.Add(i, c);
            }
        }

        /// <summary>
        /// Sets the title from VMode, then replaces the chart area and legend with exactly one of
        /// each. DrawChartWithDT later addresses them as ChartAreas[0] and Legends[0].
        /// </summary>
        private void initChart()
        {
            if (VMode == ViewMode.RealTime)
            {
                this.Text = "Each CPU Realtime Viewer [" + ViewHvmName + " : " + HvmIp + "]";
            }
            else
            {
                this.Text = "Each CPU History Viewer [" + ViewHvmName + " : " + HvmIp + "]";
            }

            ct.ChartAreas.Clear();
            ChartArea ca = new ChartArea();
            ct.ChartAreas.Add(ca);

            ct.Legends.Clear();
            Legend legend = new Legend();
            ct.Legends.Add(legend);
            // The legend follows the ItemDisplay_Main_On menu item at setup time.
            if (ItemDisplay_Main_On.Checked)
            {
                ct.Legends[0].Enabled = true;
            }
            else
            {
                ct.Legends[0].Enabled = false;
            }


            // The handler is removed before it is added, so calling initChart again does not
            // attach ct_MouseClick twice.
            ct.MouseClick -= new MouseEventHandler(ct_MouseClick);
            ct.MouseClick += new MouseEventHandler(ct_MouseClick);


            ct.ContextMenuStrip = contextMenuStrip1;

        }

        /* Set Table for Chart.*/
        public void SetDataTable(DataTable srcDt)
        {
            // In history mode, the first column of the row at HistoryBarDataPoint is shown as the
            // date. That index must lie within 0 to Rows.Count - 1, or the row lookup throws.
            this.ViewDt = srcDt;

            if (VMode == ViewMode.RealTime) return;

            if (ViewDt != null)
            {
                DataRow dr = ViewDt.Rows[HistoryBarDataPoint];
                if (dr != null)
                {
                    lbShowDate.Text = dr[0].ToString();
                }
            }

        }

        /// <summary>
        /// Replaces both per-LPAR dictionaries with DataTable.Copy copies of every table. Later
        /// changes to the caller's tables do not reach this form.
        /// </summary>
        public void SetDataLogFastUsedDicDt(Dictionary<string, DataTable> dicDtUsed, Dictionary<string, DataTable> dicDtAvePer)
        {
            dicViewLogFastUsedDt.Clear();
            dicViewLogFastAvePerDt.Clear();

            foreach (string key in dicDtUsed.Keys)
            {
                dicViewLogFastUsedDt.Add(key, dicDtUsed[key].Copy());
            }

            foreach (string key in dicDtAvePer.Keys)
            {
                dicViewLogFastAvePerDt.Add(key, dicDtAvePer[key].Copy());
            }
        }

        /// <summary>
        /// Only stores the index; the next DrawChartWithDT or SetDataTable call shows it.
        /// </summary>
        public void SetHistoryBarDataPoint(int point)
        {
            HistoryBarDataPoint = point;
        }



        /// <summary>
        /// Does nothing until a non-empty table is set. Example: 100 rows give a range of 0 to 108
        /// with step 1. Passing true moves the position back to row 0 before it is applied.
        /// </summary>
        public void SettingScrollBar(bool resetPointEnable)
        {
            if (ViewDt == null) return;
            if (ViewDt.Rows.Count == 0) return;

            // スクロールバーの設定
            hScrollBar1.Maximum = ViewDt.Rows.Count + 8;
            hScrollBar1.Minimum = 0;
            hScrollBar1.SmallChange = 1;

            // The WinForms scroll bar throws if Value falls outside Minimum to Maximum, so
            // HistoryBarDataPoint must already be in range here.
            if (resetPointEnable)
            {
                HistoryBarDataPoint = 0;
            }
            hScrollBar1.Value = HistoryBarDataPoint;
        }


        /// <summary>
        /// Percent-based modes (EachCpu, LogicalCpuDetail, LogicalCpuFastAve) show only the percent
        /// axis menu. Every other mode gets the interval, minimum and line-mode menus. The upper
        /// limit it stores in HorAxisChg_MainInte_Dummy is read back as the axis maximum by
        /// DrawChartWithDT.
        /// </summary>
        public void SettingViewMode(ZalroDex.Common.VirtComConst.EachCpuMode _mode)
        {
            mode = _mode;
            if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.EachCpu || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuFastAve)
            {
                HorAxisChg_Main.Visible = true;
                HorAxisChg_MainInte.Visible = false;

                HorizontalAxisChg_Min_Main.Visible = false;
                LineMode_Main.Visible = false;
                FastView_Main.Visible = false;
                ViewMode_Main.Visible = false;
            }
            else
            {
                HorAxisChg_Main.Visible = false;
                HorAxisChg_MainInte.Visible = true;

                HorizontalAxisChg_Min_Main.Visible = true;
                LineMode_Main.Visible = true;
                LineMode_Main.Visible = true;
                // The fast view menu is shown for every non-percent mode except PhysicalInterrupt.
                if (mode != ZalroDex.Common.VirtComConst.EachCpuMode.PhysicalInterrupt)
                {
                    FastView_Main.Visible = true;
                }
                else
                {
                    FastView_Main.Visible = false;
                }
                // Count-based modes default their upper limit to 10000; the others default to 100.
                // Exactly one matching radio item is checked in each case.
                if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.PhysicalInterrupt || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalDetail)
                {
                    this.HorAxisChg_MainInte_Dummy.Text = "10000";
                    this.HorAxisChg_MainInte_1000000.Checked = false;
                    this.HorAxisChg_MainInte_500000.Checked = false;
                    this.HorAxisChg_MainInte_100000.Checked = false;
                    this.HorAxisChg_MainInte_50000.Checked = false;
                    this.HorAxisChg_MainInte_10000.Checked = true;
                    this.HorAxisChg_MainInte_1000.Checked = false;
                    this.HorAxisChg_MainInte_100.Checked = false;
                    this.HorAxisChg_MainInte_Other.Checked = false;
                }
                else
                {
                    this.HorAxisChg_MainInte_Dummy.Text = "100";
                    this.HorAxisChg_MainInte_1000000.Checked = false;
                    this.HorAxisChg_MainInte_500000.Checked = false;
                    this.HorAxisChg_MainInte_100000.Checked = false;
                    this.HorAxisChg_MainInte_50000.Checked = false;
                    this.HorAxisChg_MainInte_10000.Checked = false;
                    this.HorAxisChg_MainInte_1000.Checked = false;
                    this.HorAxisChg_MainInte_100.Checked = true;
                    this.HorAxisChg_MainInte_Other.Checked = false;
                }
                if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuFastAve)
                {
                    ViewMode_Main.Visible = true;
                }
                else
                {
                    ViewMode_Main.Visible = false;
                }


            }

        }

        void SetFormTitle()
        {
            if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.EachCpu)
            {
            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.PhysicalInterrupt)
            {
            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalDetail)
            {
            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail)
            {
            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuFastAve)
            {
            }

        }



        /// <summary>
        /// Kept with its "LPAR:" prefix; DrawChartWithDT strips the prefix to build the dictionary
        /// key, so "LPAR:3" becomes "3".
        /// </summary>
        public void SettingViewLparNo(string _LparNo)
        {
            this.ViewLparNo = _LparNo;
        }

        public void SettingTargetPath(string _path)
        {
            monLogDirPath = _path;
        }


        /// <summary>
        /// Keeps PProcColorDic and a colour file in monLogDirPath in step. If the file exists, each
        /// line "A,R,G,B" overwrites the colour at the next index, starting from 0. Otherwise the
        /// current palette is written, one line per index, but only if the directory exists. This
        /// runs on every redraw, so edits to the file take effect on the next draw.
        /// </summary>
        void MonitorColorSetting()
        {

            //モニターログの色情報の記録ファイル 
            string monColorFilePath = monLogDirPath + "\\" + "SClr" + ".nmc";

            //ファイルが存在すれば読み出し処理を行い、なければ作成してから保存する。
            if (File.Exists(monColorFilePath))
            {
                using (StreamReader sr = new StreamReader(new FileStream(monColorFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("sjis")))
                {
                    int cnt = 0;
                    while (sr.Peek() != -1)
                    {
                        string line = sr.ReadLine();
                        // A line with fewer than four fields, a non-numeric field or a value
                        // outside 0 to 255 makes parsing or Color.FromArgb throw, and reading
                        // stops there.
                        string[] values = line.Split(',');

                        int iA = int.Parse(values[0]);
                        int iR = int.Parse(values[1]);
                        int iG = int.Parse(values[2]);
                        int iB = int.Parse(values[3]);

                        // The indexer assignment also adds an entry when the file has more than
                        // 256 lines.
                        PProcColorDic[cnt] = Color.FromArgb(iA, iR, iG, iB);

                        cnt = cnt + 1;
                    }
                }
            }
            else
            {
                if (Directory.Exists(monLogDirPath))
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(monColorFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.GetEncoding("sjis")))
                    {
                        // Looks up keys 0 to Count - 1. This relies on the keys being contiguous
                        // from 0, as initColor creates them.
                        for (int i = 0; i < PProcColorDic.Count; i++)
                        {
                            string str = PProcColorDic[i].A.ToString() + "," + PProcColorDic[i].R.ToString() + "," + PProcColorDic[i].G.ToString() + "," + PProcColorDic[i].B.ToString();
                            sw.WriteLine(str);
                        }
                        sw.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the wait cursor while refreshing, then restores whatever state it had before
        /// rather than forcing it off.
        /// </summary>
        private void UpdateFormViewTable(Chart c, DataTable srcDt, List<string> SerList)
        {
            // Cursorを砂時計に変更する
            bool bolOldState = this.UseWaitCursor;
            this.UseWaitCursor = true;

            // DrawChartWithDT always passes at least "Time", so this check passes on that path. An
            // empty list leaves every table window unchanged.
            if (0 < SerList.Count)
            {
                string formname = "Each CPU";

                // Only table windows that are still open and titled "Each CPU" receive the new
                // data and column list.
                foreach (FormViewTable f in FVT_List)
                {
                    if (!f.IsDisposed && f.ChartTitle == formname)
                    {
                        f.Update(srcDt, SerList);
                    }
                }
            }

            // 元のCursorに戻す
            this.UseWaitCursor = bolOldState;
        }




        /// <summary>
        /// Redraws the chart for the current mode. Logical modes first swap ViewDt for the per-LPAR
        /// table; other modes keep the table from SetDataTable. A missing LPAR key or an empty
        /// table ends the call before anything is cleared.
        /// </summary>
        public void DrawChartWithDT()
        {

            if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalDetail)
            {
                ViewDt = null;

                // ViewDt is cleared first, so an LPAR with no table ends the redraw at the null
                // check below instead of showing an older table.
                string LparNo = ViewLparNo.Replace("LPAR:", "");
                if (dicViewLogFastUsedDt.ContainsKey(LparNo))
                {
                    ViewDt = dicViewLogFastUsedDt[LparNo];
                }

                if ((ViewDt != null) && ViewMode.RealTime != VMode)
                {
                    // As in SetDataTable, HistoryBarDataPoint must index an existing row of the
                    // chosen table.
                    DataRow dr = ViewDt.Rows[HistoryBarDataPoint];
                    if (dr != null)
                    {
                        lbShowDate.Text = dr[0].ToString();
                    }
                }
            }else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuFastAve)
            {
                ViewDt = null;

                string LparNo = ViewLparNo.Replace("LPAR:", "");
                if (dicViewLogFastAvePerDt.ContainsKey(LparNo))
                {
                    ViewDt = dicViewLogFastAvePerDt[LparNo];
                }

                if ((ViewDt != null) && ViewMode.RealTime != VMode)
                {
                    DataRow dr = ViewDt.Rows[HistoryBarDataPoint];
                    if (dr != null)
                    {
                        lbShowDate.Text = dr[0].ToString();
                    }
                }

            }


            // 1024 * 1024 * 1024 is 1,073,741,824 bytes and fits in int. A collection runs before
            // the exception, so memory is already reclaimed when the caller handles it. The same
            // check repeats after the series and tables are rebuilt.
            if (1024 * 1024 * 1024 <= System.GC.GetTotalMemory(false))
            {
                System.GC.Collect();
                throw new VirtMemoryAlertException("Memory shortage occurred.");
            }

            if (ViewDt == null) return;
            if (ViewDt.Rows.Count == 0) return;

            //チャートに使用する列を作る
            MonitorColorSetting();

            GraphMenuTextChange();

            // Clears the old series and column list so the builder below starts empty.
            ct.Series.Clear();

            PhySerList.Clear();


            // EachCpu always uses a bar chart. The other modes choose line or bar from
            // LineMode_Main_Line. Line charts hide the bar-only controls, and bar charts show them
            // again.
            if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.EachCpu)
            {
                BarChartChange(ViewDt);

            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.PhysicalInterrupt)
            {

                if (LineMode_Main_Line.Checked)
                {
                    this.gbBarOperation.Visible = false;
                    this.ItemDisplay_Main.Visible = false;
                    this.SortMode_Main.Visible = false;
                    this.ValueView_Main.Visible = false;
                    PhysicalInterruptLineChartChange(ViewDt);
                }
                else
                {
                    this.gbBarOperation.Visible = true;
                    this.ItemDisplay_Main.Visible = true;
                    this.SortMode_Main.Visible = true;
                    this.ValueView_Main.Visible = true;
                    PhysicalInterruptBarChartChange(ViewDt);

                }


            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalDetail)
            {

                if (LineMode_Main_Line.Checked)
                {
                    this.gbBarOperation.Visible = false;
                    this.ItemDisplay_Main.Visible = false;
                    this.SortMode_Main.Visible = false;
                    this.ValueView_Main.Visible = false;
                    LogicalDetailLineChartChange(ViewDt);
                }
                else
                {
                    this.gbBarOperation.Visible = true;
                    this.ItemDisplay_Main.Visible = true;
                    this.SortMode_Main.Visible = true;
                    this.ValueView_Main.Visible = true;
                    LogicalDetailBarChartChange(ViewDt);

                }

            }
            else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail)
            {

                if (LineMode_Main_Line.Checked)
                {
                    this.gbBarOperation.Visible = false;
                    this.ItemDisplay_Main.Visible = false;
                    this.SortMode_Main.Visible = false;
                    this.ValueView_Main.Visible = false;
                    LogicalUsedDetailLineChartChange(ViewDt);
                }
                else
                {
                    this.gbBarOperation.Visible = true;
                    this.ItemDisplay_Main.Visible = true;
                    this.SortMode_Main.Visible = true;
                    this.ValueView_Main.Visible = true;
                    LogicalUsedDetailBarChartChange(ViewDt);

                }

            }
            else
            {

                if (LineMode_Main_Line.Checked)
                {
                    this.gbBarOperation.Visible = false;
                    this.ItemDisplay_Main.Visible = false;
                    this.SortMode_Main.Visible = false;
                    this.ValueView_Main.Visible = false;
                    LogicalFastAverageLineChartChange(ViewDt);
                }
                else
                {
                    this.gbBarOperation.Visible = true;
                    this.ItemDisplay_Main.Visible = true;
                    this.SortMode_Main.Visible = true;
                    this.ValueView_Main.Visible = true;
                    LogicalFastAverageBarChartChange(ViewDt);

                }

            }


            if (1024 * 1024 * 1024 <= System.GC.GetTotalMemory(false))
            {
                System.GC.Collect();
                throw new VirtMemoryAlertException("Memory shortage occurred." + VirtLog._FncLine());
            }

            // Table windows get "Time" first, then every series column the builder listed.
            List<string> ViewTableSeriesList = new List<string>();
            ViewTableSeriesList.Add("Time");
            for (int cnt = 0; cnt < PhySerList.Count; cnt++)
            {
                ViewTableSeriesList.Add(PhySerList[cnt]);
            }

            UpdateFormViewTable(ct, ViewDt, ViewTableSeriesList);
                
            ViewTableSeriesList.Clear();

            if (1024 * 1024 * 1024 <= System.GC.GetTotalMemory(false))
            {
                System.GC.Collect();
                throw new VirtMemoryAlertException("Memory shortage occurred." + VirtLog._FncLine());
            }


            // Default range if the menu text cannot be parsed: maximum 100.
            string Val = "100";
            double MinVal = 10;

            //縦軸の範囲を規定
            if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.EachCpu || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuFastAve)
            {
                Val = this.HorAxisChg_Main_Dummy.Text;

                ct.ChartAreas[0].AxisY.Title = "%";

            }
            else
            {
                Val = this.HorAxisChg_MainInte_Dummy.Text;

                if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalCpuDetail)
                {
                    ct.ChartAreas[0].AxisY.Title = "%";
                }
                else if (mode == ZalroDex.Common.VirtComConst.EachCpuMode.PhysicalInterrupt || mode == ZalroDex.Common.VirtComConst.EachCpuMode.LogicalDetail)
                {
                    ct.ChartAreas[0].AxisY.Title = "Count";

                }
                else
                {
                    ct.ChartAreas[0].AxisY.Title = "us";
                }



            }

            // Unparsable minimum text becomes 0.
            string MinV = this.HorizontalAxisChg_Min_Main_Dummy.Text;
            double minVal = 0;
            if (Double.TryParse(MinV, out minVal) == false)
            {
                minVal = 0;
            }

            double maxVal;
            if (Double.TryParse(Val, out maxVal))
            {
                MinVal = maxVal / 5;
            }
            else
            {
                maxVal = 100;
            }

            // A minimum above the maximum is clamped to the maximum. The grid interval is a fifth
            // of the span. Example: max 100, min 20 gives an interval of (100 - 20) / 5 = 16. A
            // zero span falls back to an interval of 100.
            if (maxVal < minVal)
            {
                minVal = maxVal;
            }
            MinVal = maxVal - minVal;
            MinVal = MinVal / 5;


            if (MinVal <= 0)
            {
                MinVal = 100;
            }

            // Applies the range with dashed grid lines starting at the minimum.
            ct.ChartAreas[0].AxisY.Minimum = minVal;
            ct.ChartAreas[0].AxisY.Maximum = maxVal;
            ct.ChartAreas[0].AxisY.IntervalOffset = 0;
            ct.ChartAreas[0].AxisY.Interval = MinVal;
            ct.ChartAreas[0].AxisY.LineDashStyle = ChartDashStyle.Dash;


        }

    }
}
