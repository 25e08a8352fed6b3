/*
 * Polls a migration monitor backend (VirtMigrationFunction) and shows its results live: a grid of
 * per-interval figures, a dirty memory size chart, a transfer rate chart and any open dirty memory
 * map windows for the same HVM and LPAR. The constructor fills the source and destination boxes
 * and sets the default scales. StartMigrationMonitor begins monitoring and starts timer1. Each
 * tick pulls four DataTables from the backend and sends them through DrawChartWithDT to the grid,
 * both charts and the map windows. The scale menus only change the shared fields ScaleTime,
 * MemoryYScaleValue and SendYScaleValue and redraw from the last fetched tables. FormClosing
 * either hides the form or stops monitoring and releases the tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;
using ZalroDex.Migration.Function;
using System.ComponentModel;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMonitor : Form
	{
		/// <summary>
		/// Dirty memory map windows opened from the chart's context menu; entries are matched by
		/// HvmIp and LparNo, and CloseDMM removes them.
		/// </summary>
		private List<FormMigrationDirtyMemoryMap> DMM_List = new List<FormMigrationDirtyMemoryMap>();

		private const string HorizontalChange = "Scale";
		
		/// <summary>
		/// Latest tables fetched from MyFnc: ViewDtAll feeds the grid, ViewDtDirty and ViewDtSend
		/// the two charts, and ViewDtMap the map windows.
		/// </summary>
		private DataTable ViewDtAll = null;
		private DataTable ViewDtDirty = null;
		private DataTable ViewDtSend = null;
		private DataTable ViewDtMap = null;

		public DateTime StartTime
		{
			get { return STime; }
			set
			{
				// Keeps the value and shows it in the status bar; ScaleTime for the minute presets
				// is measured from this value.
				STime = value;
				toolStripStatusLabel1.Text = "Start Time: "  + STime.ToString("yyyy/MM/dd HH:mm:ss"); 
			}
		}

		public DateTime TimeoutTime 
		{
			get { return TTime; }
			set
			{
				// Besides the status bar text, this value also drives the red vertical line drawn
				// on both charts.
				TTime = value;
				toolStripStatusLabel2.Text = "Timeout Time: " + TTime.ToString("yyyy/MM/dd HH:mm:ss");
				VirtLog.MmdTrace(LogLevel.Info, "FormMigMon. MigTimeoutTime: " + TimeoutTime);

				//終了予定時刻へのチェックが入ってる場合のみ
				if (ToolStripMenuItemAllTOTime.Checked)
				{
					// Only the Timeout Time preset follows the timeout; a minute preset stays
					// measured from StartTime.
					ScaleTime = TTime;
				}
			}
		}

		/// <summary>
		/// While false, closing the window only hides it (see FormMigrationMonitor_FormClosing).
		/// </summary>
		private bool CloseFlg = true;
		public bool isCloseEnable
		{
			get { return CloseFlg; }
			set { CloseFlg = value; }
		}

		private string MigID = "";
		public string MigrationID
		{
			get { return MigID; }
			set { MigID = value; }
		}

		/// <summary>
		/// Seconds are not stated here; the value is passed through to MyFnc.SetInterval whenever
		/// the property is set.
		/// </summary>
		private int MigMonInterval = 2;
		public int MonitorInterval
		{
			get { return MigMonInterval; }
			set
			{
				MigMonInterval = value;
				MyFnc.SetInterval(MigMonInterval);
			}
		}

		private int MigMonFileMaxCnt = 30;
		public int FileMaxCnt
		{
			get { return MigMonFileMaxCnt; }
			set
			{
				// Forwarded to MyFnc straight away, so setting it after monitoring has started
				// reaches the backend too.
				MigMonFileMaxCnt = value;
				MyFnc.SetFileMaxCnt(MigMonFileMaxCnt);
			}
		}

		// Data Grid Viewのカラム表示名の定義
		private string Col_TIME = "Time";
		/// <summary>
		/// Each of these strings is used both as the grid column's name and its header, and
		/// DrawDataGridWithDT finds cells by them, so one edit changes both.
		/// </summary>
		private string Col_SEND_RATE = "Send Rate\r\n(MBps)";
		private string Col_SEND_AVE_RATE = "Average\r\nSend Rate\r\n(MBps)";
		private string Col_DIRTY_SIZE = "Dirty Size\r\n(MB)";
		private string Col_INC_DEC_DIRTY_SIZE = "Increased/Decreased\r\nDirty Size\r\n(MB)";
		private string Col_DIRTY_AVE_SIZE = "Average\r\nDirty Size\r\n(MB)";
		private string Col_SEND_SIZE = "Send Size\r\n(MB)";
		private string Col_LAST_SIZE = "Last Size\r\n(MB)";
		private string Col_ITE_CNT = "Iterate Count\r\n(Count)";

		private VirtMigrationFunction MyFnc;

		private CHvmData SrcHvmData;
		private CChassisData SrcChassisData;
		private CLparData SrcLparData;

		private CHvmData DestHvmData;
		private CChassisData DestChassisData;
		private CLparData DestLparData;

		private string HvmIp;
		private string HvmId;
		private int LparNo;

		private DateTime STime;
		private DateTime TTime;

		/// <summary>
		/// Right end of the time axis on both charts; MaxValue only until the constructor sets it
		/// to the timeout.
		/// </summary>
		private DateTime ScaleTime = DateTime.MaxValue;
		/// <summary>
		/// Last Size value from the newest data row, drawn as the green horizontal line on the
		/// dirty memory chart.
		/// </summary>
		private double LastMemSize;
		private double MemoryYScaleValue;
		private double SendYScaleValue;

		/// <summary>
		/// Set once closing has begun, so a tick that fails while tables are being released shows
		/// no error dialog.
		/// </summary>
		private volatile Boolean isClosing = false;

		/// <summary>
		/// Leaves MyFnc and the source data unset, so monitoring, ticks and closing all need the
		/// other constructor.
		/// </summary>
		public FormMigrationMonitor()
		{
			InitializeComponent();
		}
		public FormMigrationMonitor(CChassisData SrcChassis, CHvmData SrcHvm, CLparData SrcLpar, CChassisData DestChassis, CHvmData DestHvm, CLparData DestLpar)
		{
			InitializeComponent();

			// One backend instance per form; every start, stop, status and data call goes through
			// it.
			MyFnc = new VirtMigrationFunction();

			SrcChassisData = SrcChassis;
			SrcHvmData = SrcHvm;
			SrcLparData = SrcLpar;

			DestChassisData = DestChassis;
			DestHvmData = DestHvm;
			DestLparData = DestLpar;

			if ((SrcChassisData != null) || (SrcHvmData != null) || (SrcLparData != null))
			{
				// HvmIp, HvmId and LparNo are the keys passed to the backend and used to match
				// dirty memory map windows.
				HvmIp = SrcHvmData.HvmIP;
				HvmId = SrcHvmData.HvmID;
				LparNo = SrcLparData.LparNo;
			}

			// DataGridViewのカラム表示位置調整のため、コード追加
			int colIndex = 0;
			// Columns are added here in display order; the designer leaves the grid empty.
			colIndex = dataGridView1.Columns.Add(Col_TIME, Col_TIME);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_SEND_RATE, Col_SEND_RATE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_SEND_AVE_RATE, Col_SEND_AVE_RATE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_DIRTY_SIZE, Col_DIRTY_SIZE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_INC_DEC_DIRTY_SIZE, Col_INC_DEC_DIRTY_SIZE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_DIRTY_AVE_SIZE, Col_DIRTY_AVE_SIZE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_SEND_SIZE, Col_SEND_SIZE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_LAST_SIZE, Col_LAST_SIZE);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			colIndex = dataGridView1.Columns.Add(Col_ITE_CNT, Col_ITE_CNT);
			dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridView1.Columns[colIndex].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridView1.Columns[colIndex].ReadOnly = true;

			// Reads members of all six data objects, so every one passed in must be non-null.
			SetTextValue();

			// Default timeout of 20 minutes from now when TimeoutTime is never set; ScaleTime
			// follows it because Timeout Time is the item checked in the designer.
			TTime = DateTime.Now + new TimeSpan(0, 20, 0); //指定なしの場合、20分固定
			ScaleTime = TTime;

			// 8000 and 250 match the items checked by default in the Vertical Line menus, so the
			// axes and the menu ticks agree at start.
			MemoryYScaleValue = 8000;

			VirtLog.SrvTrace(LogLevel.Info, "MemSize: " + SrcLparData.MemSize);

			SendYScaleValue = 250;

			isCloseEnable = true;
			// Example: started at 14:03:07 on the 2nd of a month, the ID is the "yyyyMMdd HHmmss"
			// stamp followed directly by the source HVM ID, with no separator.
			MigID = DateTime.Now.ToString("yyyyMMdd HHmmss") + SrcHvm.HvmID;
			this.Text = "Migration Monitor  Status [" + MyFnc.GetMigMonStatus() + "]";	
			// Sets the three Scale menu captions from the checked items, for example "Scale[
			// Timeout Time ]".
			GraphMenuTextChange();

			graphControll1.SetChartTitle("Dirty Memory Size");
			graphControll2.SetChartTitle("Transfer Rate");
		}

		private void SetTextValue()
		{
			txtSrcChassisValue.Text = SrcChassisData.ChassisID;
			txtSrcHVMValue.Text = SrcHvmData.HvmID;
			// Format "00" pads the LPAR number to two digits, so 3 shows as "03".
			txtSrcLPARValue.Text = SrcLparData.LparNo.ToString("00");

			txtDstChassisValue.Text = DestChassisData.ChassisID;
			txtDstHVMValue.Text = DestHvmData.HvmID;
			txtDstLPARValue.Text = DestLparData.LparNo.ToString("00");
		}

		#region イベント等
		/// <summary>
		/// Runs on the UI thread once per timer1 interval (1000 ms in the designer) after
		/// StartMigrationMonitor enables it.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				// The timer is stopped while fetching and drawing so that DoEvents below cannot
				// start a second tick inside this one; it restarts only when everything succeeds.
				timer1.Stop();
				//フォームタイトルにStatus表示
				this.Text = "Migration Monitor  Status [" + MyFnc.GetMigMonStatus() + "]";

				// All four tables are replaced before drawing, so the grid, charts and map windows
				// show the same fetch.
				ViewDtAll = MyFnc.GetRTViewDtAll();
				ViewDtDirty = MyFnc.GetRTViewDtDirty();
				ViewDtSend = MyFnc.GetRTViewDtSend();
				ViewDtMap = MyFnc.GetRTViewDtMap();
				DrawChartWithDT(ViewDtAll);
				Application.DoEvents();
				timer1.Start();
			}
			catch(Exception ee)
			{
				// After an error the timer stays stopped, so the display freezes until the form is
				// closed or monitoring is started again.
				if (!isClosing)
				{
					timer1.Stop();
					timer1.Enabled = false;

					VirtLog.ExceptionTrace(ee, "HvmIp:" + HvmIp);
					string exceptionMsg = "Unexpected internal error occurred\n\n"
										+ "----------------------------------------\n[ Error information ]\n" + "\n"
										+ ee.Message + "\n"
										+ "----------------------------------------\n";

					MessageBox.Show(exceptionMsg
									, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// DataTableから、DataGridViewに表示する値を編集し、データをDataGridViewに表示する
		/// </summary>
		private void DrawDataGridWithDT(DataTable srcDt)
		{
			// Source columns are matched by name prefix, so a column named for example SEND_RATE_x
			// still counts as the send rate.
			Regex rex1 = new Regex("^SEND_RATE");
			Regex rex2 = new Regex("^SEND_SIZE");
			Regex rex3 = new Regex("^DIRTY_SIZE");
			Regex rex4 = new Regex("^LAST_SIZE");
			Regex rex5 = new Regex("^ITE_CNT");

			VirtLog.MmdTrace(LogLevel.Info, "dataGrid1: " + dataGridView1.Rows.Count
										+ " srcDt: " + srcDt.Rows.Count);

			// Equal row counts mean the newest source row is already shown, so repeated ticks
			// without new data add nothing.
			if (dataGridView1.Rows.Count == srcDt.Rows.Count) { return; }

			// The user's sort is captured before adding the row and applied again afterwards, so
			// the new row lands in sorted position instead of at the bottom.
			DataGridViewColumn srcSortedColumn = dataGridView1.SortedColumn;
			ListSortDirection sortDirection 
				= ListSortDirection.Ascending;

			if (srcSortedColumn != null)
			{
				if (dataGridView1.SortOrder.ToString().Equals("Ascending"))
				{
					sortDirection = ListSortDirection.Ascending;
				}
				else
				{
					sortDirection = ListSortDirection.Descending;
				}
			}
			else
			{
				// With no sort chosen yet, the grid is sorted on the Time column in descending
				// order, putting the newest row first.
				srcSortedColumn = dataGridView1.Columns[0];
				sortDirection = ListSortDirection.Descending;
			}

			//最終行のデータを1行追加する
			int colIndex = dataGridView1.Rows.Add();
			// Only the last source row is copied; the grid gains one row per call however many
			// rows the source gained.
			int rowIndex = srcDt.Rows.Count - 1;
			for (int colCount = 0; colCount < srcDt.Columns.Count; colCount++)
			{
				string srcColName = srcDt.Columns[colCount].ColumnName;
				string srcValue = srcDt.Rows[rowIndex][colCount].ToString();

				if (srcColName == "Time")
				{ //[ 時刻 ]をDataGridViewの該当カラムに表示
					dataGridView1.Rows[colIndex].Cells[Col_TIME].Value = srcValue;
				}
				else if (rex1.IsMatch(srcColName))
				{ //[ Send Rate ]をDataGridViewの該当カラムに表示
					dataGridView1.Rows[colIndex].Cells[Col_SEND_RATE].Value = srcValue;

					// The average covers every row of the source column, not just the rows shown
					// in the grid.
					double ave = (double)srcDt.Compute("AVG(" + srcDt.Columns[colCount] + ")", "");
					dataGridView1.Rows[colIndex].Cells[Col_SEND_AVE_RATE].Value = ave.ToString("F2");
				}
				else if (rex2.IsMatch(srcColName))
				{ //[ Send Size ]をDataGridViewの該当カラムに表示
					dataGridView1.Rows[colIndex].Cells[Col_SEND_SIZE].Value = srcValue;
				}
				else if (rex3.IsMatch(srcColName))
				{ //[ Dirty Size ]をDataGridViewの該当カラムに表示、また今回の値-前回の値も表示
					dataGridView1.Rows[colIndex].Cells[Col_DIRTY_SIZE].Value = srcValue;

					// Change from the previous sample, with unparsable values taken as 0; for
					// example a previous 120.5 and a current 100 give "-20.50".
					if (rowIndex - 1 >= 0)
					{
						double before, now, sub;
						if (!double.TryParse(srcDt.Rows[rowIndex][colCount].ToString(), out now))
						{
							now = 0;
						}
						if (!double.TryParse(srcDt.Rows[rowIndex-1][colCount].ToString(), out before))
						{
							before = 0;
						}
						sub = now - before;
						dataGridView1.Rows[colIndex].Cells[Col_INC_DEC_DIRTY_SIZE].Value = sub.ToString("F2");
					}
					else
					{
						//１行目の場合は、0表示を避けるため、
						//前回値に今回値を表示しておく
						dataGridView1.Rows[colIndex].Cells[Col_INC_DEC_DIRTY_SIZE].Value = srcValue;
					}

					double ave = (double)srcDt.Compute("AVG(" + srcDt.Columns[colCount] + ")", "");
					dataGridView1.Rows[colIndex].Cells[Col_DIRTY_AVE_SIZE].Value = ave.ToString("F2");
				}
				else if (rex4.IsMatch(srcColName))
				{ //[ Last Size ]をDataGridViewの該当カラムに表示
					string strMemSize = srcValue;
					dataGridView1.Rows[colIndex].Cells[Col_LAST_SIZE].Value = strMemSize;

					// LastMemSize is written here and read by DrawGraphWithDTDirty, which runs
					// after this method, so the green line uses this tick's value.
					if (!double.TryParse(strMemSize, out LastMemSize))
					{
						LastMemSize = 0;
					}
				}
				else if (rex5.IsMatch(srcColName))
				{ //[ Iterate Count ]をDataGridViewの該当カラムに表示
					string count = srcValue;
					dataGridView1.Rows[colIndex].Cells[Col_ITE_CNT].Value = count;
				}
			}

			if (srcSortedColumn != null)
			{
				dataGridView1.Sort(srcSortedColumn, sortDirection);
			}
		}

		/// <summary>
		/// Applies the current memory scale, time scale and reference lines before drawing, so a
		/// scale change takes effect on the next draw.
		/// </summary>
		private void DrawGraphWithDTDirty(DataTable srcDt)
		{
			//縦軸（メモリ）の設定
			graphControll1.SetYAxisTitle("M\r\nB");
			graphControll1.SetYAxisMaxScale(MemoryYScaleValue);
			graphControll1.SetXAxisMaxTimeScale(ScaleTime);

			graphControll1.SetAxisYLine(LastMemSize, System.Drawing.Color.Green);
			graphControll1.SetAxisXLine(TTime, System.Drawing.Color.Red);

			graphControll1.DrawChartWithDT(srcDt);
		}

		/// <summary>
		/// Same steps as the dirty chart but with the transfer rate scale and only the timeout
		/// line.
		/// </summary>
		private void DrawGraphWithDTSend(DataTable srcDt)
		{
			//縦軸（転送速度）の設定
			graphControll2.SetYAxisTitle("M\r\nB\r\np\r\ns");
			graphControll2.SetYAxisMaxScale(SendYScaleValue);
			graphControll2.SetXAxisMaxTimeScale(ScaleTime);

			graphControll2.SetAxisXLine(TTime, System.Drawing.Color.Red);

			graphControll2.DrawChartWithDT(srcDt);
		}

		/// <summary>
		/// Common redraw path for ticks, Load and the scale menus. Nothing is drawn unless all four
		/// tables exist and the grid and both chart tables have rows; the map table may be empty.
		/// </summary>
		private void DrawChartWithDT(DataTable srcDt)
		{
			if (srcDt == null || ViewDtDirty == null ||
				ViewDtSend == null || ViewDtMap == null) { return; }

			if (srcDt.Rows.Count == 0 || ViewDtDirty.Rows.Count == 0 ||
				ViewDtSend.Rows.Count == 0) { return; }

			//表　Dirty Memory Size
			DrawDataGridWithDT(srcDt);

			//チャート１　Dirty Memory Size
			DrawGraphWithDTDirty(ViewDtDirty);

			//チャート２　Transfar Rate
			DrawGraphWithDTSend(ViewDtSend);

			//dirty memory map 視覚表示
			UpdateFormViewTable(ViewDtMap);
		}

		/// <summary>
		/// ViewDtMap is not fetched here and DrawChartWithDT requires it, so this call draws
		/// nothing unless an earlier tick has already set ViewDtMap.
		/// </summary>
		private void FormMigrationMonitor_Load(object sender, EventArgs e)
		{
			//DataGridViewとChart用データの設定
			ViewDtAll = MyFnc.GetRTViewDtAll();
			ViewDtDirty = MyFnc.GetRTViewDtDirty();
			ViewDtSend = MyFnc.GetRTViewDtSend();

			DrawChartWithDT(ViewDtAll);
		}

		private void FormMigrationMonitor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With closing disabled the form is only hidden and stays alive, so the timer keeps
			// polling and a later Show finds current data.
			if (!CloseFlg)
			{
				//Hideした場合は、Migration完了ボタンを使用する想定のため
				//Closeしてはいけない条件以外はCancelをつける
				this.Visible = false;
				e.Cancel = true;
				return;
			}

			// Polling stops before the backend is stopped and isClosing is set, so no further
			// fetch happens while the tables below are released.
			timer1.Stop();
			timer1.Enabled = false;
			MyFnc.stopMigrationMonitor(HvmIp);
			isClosing = true;

			// Only the first map window matching this HVM and LPAR is closed; any other windows in
			// DMM_List are left open.
			var queryDM = DMM_List.Where(v => v.HvmIp == HvmIp)
								.Where(v => v.LparNo == LparNo);
			if (queryDM.Count() > 0)
			{
				FormMigrationDirtyMemoryMap dm = queryDM.First();
				dm.Close();
				dm.Dispose();
			}

			// Each table is cleared, disposed and set to null, so a later DrawChartWithDT call
			// returns at its null check.
			if (ViewDtAll != null)
			{
				ViewDtAll.Clear();
				ViewDtAll.Dispose();
				ViewDtAll = null;
			}
			if (ViewDtDirty != null)
			{
				ViewDtDirty.Clear();
				ViewDtDirty.Dispose();
				ViewDtDirty = null;
			}
			if (ViewDtSend != null)
			{
				ViewDtSend.Clear();
				ViewDtSend.Dispose();
				ViewDtSend = null;
			}
			if (ViewDtMap != null)
			{
				ViewDtMap.Clear();
				ViewDtMap.Dispose();
				ViewDtMap = null;
			}
		}
		#endregion
		#region 外部から呼ぶ機能
		/// <summary>
		/// Migration Monitor起動処理
		/// </summary>
		/// <returns></returns>
		public VirtResult StartMigrationMonitor()
		{
			// The link defaults to "udp" and is "tcp" only when the source HVM has the ProtocolTcp
			// facility enabled.
			String link = "udp";
			if (SrcHvmData.isFacEnable(FacilityName.ProtocolTcp) == true)
			{
				link = "tcp";
			}
			// The timer is started only when the backend reports SUCCESS; any other result leaves
			// the display idle and is returned to the caller.
			VirtResult retVal = MyFnc.startMigrationMonitor(HvmIp, HvmId, LparNo, MigID, link);
			if (retVal == VirtResult.SUCCESS)
			{
				timer1.Enabled = true;
				timer1.Start();
			}

			return retVal;
		}

		/// <summary>
		/// Migration Monitor 終了処理
		/// マイグレーション終了では、終了結果を変更しないようにします。
		/// </summary>
		/// <returns></returns>
		public VirtResult EndMigrationMonitor()
		{
			// Stops polling first, then ends monitoring; the title is refreshed once by hand
			// because no more ticks will do it.
			timer1.Stop();
			VirtResult retVal = MyFnc.endMigrationMonitor(HvmIp);

			this.Text = "Migration Monitor  Status [" + MyFnc.GetMigMonStatus() + "]";
			return retVal;
		}

		/// <summary>
		/// Migration Monitor 停止処理
		/// マイグレーション前処理では、すぐに、終了結果を設定します。
		/// </summary>
		/// <returns></returns>
		public VirtResult StopMigrationMonitor()
		{
			// Same sequence as EndMigrationMonitor but calls the backend's stop instead of its
			// end.
			timer1.Stop();
			VirtResult retVal = MyFnc.stopMigrationMonitor(HvmIp);

			this.Text = "Migration Monitor  Status [" + MyFnc.GetMigMonStatus() + "]";
			return retVal;
		}

		/// <summary>
		/// Migration Monitor 成功・失敗を伴うマイグレーション終了処理
		/// サーバメンテナンス中のマイグレーション終了で使用してください。
		/// </summary>
		/// <param name="bSuccess">True:成功、False:失敗</param>
		/// <returns></returns>
		public VirtResult StopMigrationMonitor(bool bSuccess)
		{
			// Passes the success or failure result on to the backend stop call.
			timer1.Stop();
			VirtResult retVal = MyFnc.stopMigrationMonitor(HvmIp, bSuccess);

			this.Text = "Migration Monitor  Status [" + MyFnc.GetMigMonStatus() + "]";
			return retVal;
		}

		#endregion

		#region グラフに関する処理
		/// <summary>
		/// Shared by all eight Horizontal Line items; checking only the sender makes the items act
		/// as one radio group.
		/// </summary>
		private void HorizontalToolStripMenuItemAll_Click(object sender, EventArgs e)
		{
			ToolStripMenuItemAllTOTime.Checked = ToolStripMenuItemAllTOTime == sender;
			ToolStripMenuItemAll60Min.Checked = ToolStripMenuItemAll60Min == sender;
			ToolStripMenuItemAll50Min.Checked = ToolStripMenuItemAll50Min == sender;
			ToolStripMenuItemAll40Min.Checked = ToolStripMenuItemAll40Min == sender;
			ToolStripMenuItemAll30Min.Checked = ToolStripMenuItemAll30Min == sender;
			ToolStripMenuItemAll20Min.Checked = ToolStripMenuItemAll20Min == sender;
			ToolStripMenuItemAll10Min.Checked = ToolStripMenuItemAll10Min == sender;
			ToolStripMenuItemAll5Min.Checked = ToolStripMenuItemAll5Min == sender;

			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

			//終了予定時刻を選択した場合
			if (tsmi.Text == "Timeout Time")
			{
				ScaleTime = TTime;
			}
			else
			{ //5Min,10Min,20Min,30Min,40Min,50Min,60Min
				// The first two characters give the minutes: "60 Min" gives "60", and "5 Min"
				// gives "5 ", which int.TryParse still reads as 5 because trailing spaces are
				// allowed.
				string CheckedMenuItemNum = tsmi.Text.Substring(0, 2);//先頭２文字を取得して数値に変換
				int dblScaleTime;
				if (int.TryParse(CheckedMenuItemNum, out dblScaleTime))
				{
					// Example: StartTime 10:00 with "30 Min" sets the chart's right edge to 10:30,
					// whatever the timeout is.
					ScaleTime = StartTime + new TimeSpan(0, dblScaleTime, 0);
				}
				else
				{
					ScaleTime = TTime;
				}
			}
			// Redraws straight away from the last fetched tables instead of waiting for the next
			// tick.
			DrawChartWithDT(ViewDtAll);
			GraphMenuTextChange();
		}

		/// <summary>
		/// Shared by all twelve Vertical Line items of the memory chart; the check marks act as one
		/// radio group.
		/// </summary>
		private void VirticalToolStripMenuItemMemory_Click(object sender, EventArgs e)
		{
			ToolStripMenuItemMemSize.Checked = ToolStripMenuItemMemSize == sender;
			ToolStripMenuItemMem16000.Checked = ToolStripMenuItemMem16000 == sender;
			ToolStripMenuItemMem8000.Checked = ToolStripMenuItemMem8000 == sender;
			ToolStripMenuItemMem4000.Checked = ToolStripMenuItemMem4000 == sender;
			ToolStripMenuItemMem2000.Checked = ToolStripMenuItemMem2000 == sender;
			ToolStripMenuItemMem1000.Checked = ToolStripMenuItemMem1000 == sender;
			ToolStripMenuItemMem500.Checked = ToolStripMenuItemMem500 == sender;
			ToolStripMenuItemMem250.Checked = ToolStripMenuItemMem250 == sender;
			ToolStripMenuItemMem100.Checked = ToolStripMenuItemMem100 == sender;
			ToolStripMenuItemMem50.Checked = ToolStripMenuItemMem50 == sender;
			ToolStripMenuItemMem25.Checked = ToolStripMenuItemMem25 == sender;
			ToolStripMenuItemMem10.Checked = ToolStripMenuItemMem10 == sender;

			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			if (tsmi.Text == "Memory Size")
			{
				// Scales the memory axis to the source LPAR's memory size, which a parse failure
				// below also falls back to.
				MemoryYScaleValue = SrcLparData.MemSize;
			}
			else
			{ //16000,8000,4000,2000,1000,500,250
				double dblScaleTime;
				if (double.TryParse(tsmi.Text, out dblScaleTime))
				{
					MemoryYScaleValue = dblScaleTime;
				}
				else
				{
					MemoryYScaleValue = SrcLparData.MemSize;
				}
			}
			DrawChartWithDT(ViewDtAll);
			GraphMenuTextChange();
		}

		/// <summary>
		/// Only the items from 1000 down to 25 are wired to this handler in the designer; the
		/// larger items are hidden and have no Click handler.
		/// </summary>
		private void VirticalToolStripMenuItemSend_Click(object sender, EventArgs e)
		{
			ToolStripMenuItemSend10000.Checked = ToolStripMenuItemSend10000 == sender;
			ToolStripMenuItemSend7500.Checked = ToolStripMenuItemSend7500 == sender;
			ToolStripMenuItemSend5000.Checked = ToolStripMenuItemSend5000 == sender;
			ToolStripMenuItemSend2500.Checked = ToolStripMenuItemSend2500 == sender;
			ToolStripMenuItemSend1000.Checked = ToolStripMenuItemSend1000 == sender;
			ToolStripMenuItemSend750.Checked = ToolStripMenuItemSend750 == sender;
			ToolStripMenuItemSend500.Checked = ToolStripMenuItemSend500 == sender;
			ToolStripMenuItemSend250.Checked = ToolStripMenuItemSend250 == sender;
			ToolStripMenuItemSend100.Checked = ToolStripMenuItemSend100 == sender;
			ToolStripMenuItemSend75.Checked = ToolStripMenuItemSend75 == sender;
			ToolStripMenuItemSend50.Checked = ToolStripMenuItemSend50 == sender;
			ToolStripMenuItemSend25.Checked = ToolStripMenuItemSend25 == sender;

			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			//10000,7500,5000,2500,1000,750,500,250,100,75,50,25
			double dblScaleTime;
			if (double.TryParse(tsmi.Text, out dblScaleTime))
			{
				SendYScaleValue = dblScaleTime;
			}
			else
			{
				// 1000 is the fallback when an item's text is not a number.
				SendYScaleValue = 1000;
			}

			DrawChartWithDT(ViewDtAll);
			GraphMenuTextChange();
		}
		#endregion

		#region Dirty Memory Mapに関する処理
		/// <summary>
		/// Brings the open window for this HVM and LPAR to the front if one exists, otherwise
		/// creates one, seeds it with the current map table and keeps it in DMM_List so ticks
		/// update it.
		/// </summary>
		private void viewDirtyMemoryMapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormMigrationDirtyMemoryMap dm = null;
			foreach (FormMigrationDirtyMemoryMap d in DMM_List)
			{
				if (d.IsDisposed == false && d.HvmIp == HvmIp && d.LparNo == LparNo)
				{
					dm = d;
					dm.Activate();
				}
			}
			if (dm == null)
			{
				dm = new FormMigrationDirtyMemoryMap(HvmIp, LparNo, ViewDtMap);
				// Creator links the map window back to this form.
				dm.Creator = this;
				DMM_List.Add(dm);
				dm.Show();

			}
		}

		/// <summary>
		/// The wait cursor is saved and put back, so an earlier wait cursor setting survives the
		/// update.
		/// </summary>
		private void UpdateFormViewTable(DataTable srcDt)
		{
			bool uFlag = this.UseWaitCursor;
			this.UseWaitCursor = true;
			foreach (FormMigrationDirtyMemoryMap d in DMM_List)
			{
				if (d.IsDisposed == false && d.HvmIp == HvmIp && d.LparNo == LparNo)
				{
					d.Update(srcDt);
				}
			}
			this.UseWaitCursor = uFlag;
		}

		/// <summary>
		/// Drops the window from DMM_List so later ticks and FormClosing no longer touch it.
		/// </summary>
		public void CloseDMM(FormMigrationDirtyMemoryMap DMM)
		{
			DMM_List.Remove(DMM);
		}
		#endregion

		/// <summary>
		/// Copies the checked item's text into each menu caption, for example "Scale[ 8000 ]"; when
		/// no item in a group is checked the last item's text is used.
		/// </summary>
		private void GraphMenuTextChange()
		{
			if (ToolStripMenuItemAllTOTime.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAllTOTime.Text + " ]";
			}
			else if (ToolStripMenuItemAll60Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll60Min.Text + " ]";
			}
			else if (ToolStripMenuItemAll50Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll50Min.Text + " ]";
			}
			else if (ToolStripMenuItemAll40Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll40Min.Text + " ]";
			}
			else if (ToolStripMenuItemAll30Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll30Min.Text + " ]";
			}
			else if (ToolStripMenuItemAll20Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll20Min.Text + " ]";
			}
			else if (ToolStripMenuItemAll10Min.Checked)
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll10Min.Text + " ]";
			}
			else
			{
				scaleToolStripMenuItem.Text = "Scale[ " + ToolStripMenuItemAll5Min.Text + " ]";
			}

			if (ToolStripMenuItemMemSize.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMemSize.Text + " ]";
			}
			else if (ToolStripMenuItemMem16000.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem16000.Text + " ]";
			}
			else if (ToolStripMenuItemMem8000.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem8000.Text + " ]";
			}
			else if (ToolStripMenuItemMem4000.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem4000.Text + " ]";
			}
			else if (ToolStripMenuItemMem2000.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem2000.Text + " ]";
			}
			else if (ToolStripMenuItemMem1000.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem1000.Text + " ]";
			}
			else if (ToolStripMenuItemMem500.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem500.Text + " ]";
			}
			else if (ToolStripMenuItemMem250.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem250.Text + " ]";
			}
			else if (ToolStripMenuItemMem100.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem100.Text + " ]";
			}
			else if (ToolStripMenuItemMem50.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem50.Text + " ]";
			}
			else if (ToolStripMenuItemMem25.Checked)
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem25.Text + " ]";
			}
			else
			{
				toolStripMenuItem1.Text = "Scale[ " + ToolStripMenuItemMem10.Text + " ]";
			}

			if (ToolStripMenuItemSend10000.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend10000.Text + " ]";
			}
			else if (ToolStripMenuItemSend7500.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend7500.Text + " ]";
			}
			else if (ToolStripMenuItemSend5000.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend5000.Text + " ]";
			}
			else if (ToolStripMenuItemSend2500.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend2500.Text + " ]";
			}
			else if (ToolStripMenuItemSend1000.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend1000.Text + " ]";
			}
			else if (ToolStripMenuItemSend750.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend750.Text + " ]";
			}
			else if (ToolStripMenuItemSend500.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend500.Text + " ]";
			}
			else if (ToolStripMenuItemSend250.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend250.Text + " ]";
			}
			else if (ToolStripMenuItemSend100.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend100.Text + " ]";
			}
			else if (ToolStripMenuItemSend75.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend75.Text + " ]";
			}
			else if (ToolStripMenuItemSend50.Checked)
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend50.Text + " ]";
			}
			else
			{
				toolStripMenuItem19.Text = "Scale[ " + ToolStripMenuItemSend25.Text + " ]";
			}
		}
	}
}
