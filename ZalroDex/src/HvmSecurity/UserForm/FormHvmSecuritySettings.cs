/*
 * Shows an editing grid with one row per HVM IP address (shell protocol, verification, login user
 * name, password and a hidden file user) and, below it, a read-only grid of the selected HVM's
 * per-interface security modes. LoadNsSecuritySettings fills the upper grid and keeps a snapshot
 * in lstOrgNss. SetCellErrorInfo compares each cell with that snapshot to colour changed cells
 * pink and set error text. ReadNsSecuritySettings rebuilds settings objects from the rows,
 * starting from snapshot entries. Save validates the rebuilt list, asks for confirmation, stores
 * it through vsf and reloads. A connection test runs on a worker thread while the UI thread pumps
 * messages, and the IsConnTesting and IsReqClose flags let closing the form abort it. A password
 * cell keeps the real password in its Tag and only a placeholder in its Value, which CellPainting
 * draws as asterisks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Properties;
using ZalroDex.HvmSecurity.Function;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.Common;
namespace ZalroDex.HvmSecurity.UserForm
{
	public partial class FormHvmSecuritySettings : Form
	{
		/// <summary>
		/// With AutoLoad true the constructor fetches every stored setting itself. The list
		/// overload passes false and loads the caller's list, so both paths end with a filled upper
		/// grid and an empty lower grid.
		/// </summary>
		public FormHvmSecuritySettings(bool AutoLoad)
		{
			this.InitializeComponent();

			this.Text = TITLE_WINDOW_MAIN;
			// The fixed title goes through GetOpeModeTitle with the current operation mode, and
			// the returned string replaces it.
			this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);

			this.grpBoxNsSecSet.Text = TITLE_GRPBOX_NsSecSet;
			this.grpBoxHvmSecSet.Text = TITLE_GRPBOX_HvmSecSet;

			// Columns are looked up by name, so the CLM_NAME_NS_* constants must match the Name
			// properties set in the designer, or the indexer fails here.
			this.dgvNsSecSet.Columns[CLM_NAME_NS_HVMIP].HeaderText = "HVM IP Address";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_HVMIP].HeaderCell.ToolTipText = "HVM IP Address";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_HVMIP].ReadOnly = true;
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHPROTCOL].HeaderText = "Protocol";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHPROTCOL].HeaderCell.ToolTipText = "Protocol";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHVERIFY].HeaderText = "Verification";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHVERIFY].HeaderCell.ToolTipText = "Verification";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_USERNAME].HeaderText = "Login User Name";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_USERNAME].HeaderCell.ToolTipText = "Login User Name";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_PASSWORD].HeaderText = "Login Password";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_PASSWORD].HeaderCell.ToolTipText = "Login Password";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHFILEUSER].HeaderText = "File User";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHFILEUSER].HeaderCell.ToolTipText = "File User";
			// The file user column stays hidden. Its value is still loaded, read back and
			// validated like the visible columns.
			this.dgvNsSecSet.Columns[CLM_NAME_NS_SHFILEUSER].Visible = false;
			this.dgvNsSecSet.Columns[CLM_NAME_NS_CONNTEST].HeaderText = "Connection Test";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_CONNTEST].HeaderCell.ToolTipText = "Connection Test";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_CONNTESTIMG].HeaderText = "";
			this.dgvNsSecSet.Columns[CLM_NAME_NS_CONNTESTIMG].HeaderCell.ToolTipText = CLM_TOOLTIP_NS_CONNTESTIMG;

			// The lower grid gets all its columns in code. Clearing both collections first makes
			// the five columns added below the only ones it has.
			this.dgvHvmSecSet.Rows.Clear();
			this.dgvHvmSecSet.Columns.Clear();

			int lidx;
			// Columns.Add returns the new column's index, which is used to style that column.
			lidx = this.dgvHvmSecSet.Columns.Add(CLM_NAME_HVM_IFNAME, CLM_TITLE_HVM_IFNAME);
			this.dgvHvmSecSet.Columns[lidx].HeaderCell.ToolTipText = CLM_TOOLTIP_HVM_IFNAME;
			this.dgvHvmSecSet.Columns[lidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			lidx = this.dgvHvmSecSet.Columns.Add(CLM_NAME_HVM_LEVEL, CLM_TITLE_HVM_LEVEL);
			this.dgvHvmSecSet.Columns[lidx].HeaderCell.ToolTipText = CLM_TOOLTIP_HVM_LEVEL;
			this.dgvHvmSecSet.Columns[lidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			lidx = this.dgvHvmSecSet.Columns.Add(CLM_NAME_HVM_VERIFY, "Verification");
			this.dgvHvmSecSet.Columns[lidx].HeaderCell.ToolTipText = "Verification";
			this.dgvHvmSecSet.Columns[lidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			lidx = this.dgvHvmSecSet.Columns.Add(CLM_NAME_HVM_SETTIONTO, CLM_TITLE_HVM_SETTIONTO);
			this.dgvHvmSecSet.Columns[lidx].HeaderCell.ToolTipText = CLM_TOOLTIP_HVM_SETTIONTO;
			this.dgvHvmSecSet.Columns[lidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// The session timeout column is created but hidden. LoadHvmSecuritySettings still
			// writes SessionTO into it for every row.
			this.dgvHvmSecSet.Columns[lidx].Visible = false;
			lidx = this.dgvHvmSecSet.Columns.Add(CLM_NAME_HVM_AUTH, "Authentication");
			this.dgvHvmSecSet.Columns[lidx].HeaderCell.ToolTipText = "Authentication";
			this.dgvHvmSecSet.Columns[lidx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			DataGridViewComboBoxColumn dgvcbc;
			// Only display strings whose entry passes CheckInputVal_Protocol are offered, and the
			// entry whose stored value is "auto" is always left out. Contains stops duplicates if
			// the list repeats a display string.
			dgvcbc = this.dgvNsSecSet.Columns[CLM_NAME_NS_SHPROTCOL] as DataGridViewComboBoxColumn;
			if (dgvcbc != null)
			{
				this.lstDG_ShProtocol.ForEach(x =>
				{
					if (!dgvcbc.Items.Contains(x.G) && this.CheckInputVal_Protocol(x.G).isSuccess() && x.D != "auto")
					{
						dgvcbc.Items.Add(x.G);
					}
				});
			}
			// With DisplayStyle Nothing the cell looks like plain text until it is edited, so no
			// drop-down button is drawn in every row.
			dgvcbc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

			// The verification combo gets the ON and OFF display strings from lstDG_ShVerify, with
			// duplicates skipped.
			dgvcbc = this.dgvNsSecSet.Columns[CLM_NAME_NS_SHVERIFY] as DataGridViewComboBoxColumn;
			if (dgvcbc != null)
			{
				this.lstDG_ShVerify.ForEach(x =>
				{
					if (!dgvcbc.Items.Contains(x.G))
					{
						dgvcbc.Items.Add(x.G);
					}
				});
			}
			dgvcbc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

			// These keys are used later by LoadNsSecuritySettings and ConnTestProc to pick the
			// result icon. They must be added before any rows are loaded.
			this.imgLstConnTest.Images.Add(IMG_KEY_CONNTEST_YET, Resources.Unexecute13);
			this.imgLstConnTest.Images.Add(IMG_KEY_CONNTEST_DO, Resources.Processing12);
			this.imgLstConnTest.Images.Add(IMG_KEY_CONNTEST_OK, Resources.Complete11);
			this.imgLstConnTest.Images.Add(IMG_KEY_CONNTEST_NG, Resources.Error14);

			Assembly myAssembly = Assembly.GetExecutingAssembly();
			// This cursor is shown over the grid by SelectionChanged when several editable cells
			// of one column are selected, that is, when the right-click bulk-edit menu is
			// available.
			this.mLeftClickCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("ZalroDex.MyLeftClickCursor.cur"));

			// The mode is applied before any data is loaded, so read-only columns and the Save
			// button's visibility are set when rows appear.
			this.ReflectVNaviOpeMode(VirtGlobal.VNaviMode);


			if (AutoLoad)
			{
				List<CNsSecuritySettings> lstNsSecSet;
				// Registered HVMs without settings get the default ones first.
				vsf.InitiaizeResourceNsSecuritySettings();
				// The empty first argument is passed as is; the out list is only used when the
				// call reports success.
				var rtn = vsf.GetAllNsSecuritySettings("", out lstNsSecSet);
				if (rtn.isSuccess())
				{
					this.LoadNsSecuritySettings(lstNsSecSet);
				}
				else
				{
					VirtLog.OpeTrace(LogLevel.Warning, "Failed VirtNsHvmSecurityFunction.GetAllNsSecuritySettings() - in FormHvmSecuritySettings.constructor() : rtn={0}", rtn);
					// Loading null leaves the grid empty and sets an empty snapshot. Later Find
					// calls on lstOrgNss then search an empty list instead of meeting null.
					this.LoadNsSecuritySettings(null);
				}
				// An empty IP only clears the lower grid; a row must be selected to fill it.
				this.LoadHvmSecuritySettings("");
			}
		}

		/// <summary>
		/// Chaining to this(false) runs the whole setup without auto loading, and then the supplied
		/// list becomes both the grid content and the snapshot.
		/// </summary>
		public FormHvmSecuritySettings(List<CNsSecuritySettings> lstNsSecSet)
			: this(false)
		{
			this.LoadNsSecuritySettings(lstNsSecSet);
			this.LoadHvmSecuritySettings("");
		}

		/// <summary>
		/// ReadOnly and CantHVMSetting make every column read-only and hide Save. Other modes reopen every
		/// column except HVM IP and the result image.
		/// </summary>
		public void ReflectVNaviOpeMode(VNaviOperationMode mode)
		{
			switch (mode)
			{
			case VNaviOperationMode.ReadOnly:
			case VNaviOperationMode.CantHVMSetting:
				foreach (DataGridViewColumn dgvc in this.dgvNsSecSet.Columns)
				{
					dgvc.ReadOnly = true;
				}
				this.btnSave.Visible = false;
				break;
			default:
				foreach (DataGridViewColumn dgvc in this.dgvNsSecSet.Columns)
				{
					// HVM IP and the result image stay read-only in every mode. All other columns
					// are reopened, so switching back from a read-only mode restores editing.
					if (dgvc.Name != CLM_NAME_NS_HVMIP && dgvc.Name != CLM_NAME_NS_CONNTESTIMG)
					{
						dgvc.ReadOnly = false;
					}
				}
				this.btnSave.Visible = true;
				break;
			}

			VirtLog.OpeTrace(LogLevel.Debug, "FormHvmSecuritySettings - Reflect VNaviOperationMode : Mode={0}", mode.ToString());
		}

		private void FormHvmSecuritySettings_Load(object sender, EventArgs e)
		{
			// No cell starts selected. The SelectionChanged raised with zero selected cells clears
			// the lower grid.
			this.dgvNsSecSet.ClearSelection();
		}
		/// <summary>
		/// Only a close by the user goes through reading the grid, comparing it with the snapshot
		/// and confirming. Other close reasons go straight to the test-abort flag and Hide.
		/// </summary>
		private void FormHvmSecuritySettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close : reason={1}", this.Text, e.CloseReason.ToString());

			if (e.CloseReason == CloseReason.UserClosing)
			{
				List<CNsSecuritySettings> lstNsSecSet;
				VirtErrInfo Err;

				// If the grid cannot be read, an error is shown and the method returns without
				// setting e.Cancel, so the close goes on. Hide is skipped on that path, but
				// IsReqClose is still raised for a running test.
				var rtn = this.ReadNsSecuritySettings(out lstNsSecSet);
				if (rtn.isError())
				{
					Err = new VirtErrInfo(268447751UL, eErrLevel.err, new object[] { rtn.ToString() }, new object[0]);
					FormMessage.ShowDialog(this, "Error - Close " + this.Text, Err);
					VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close -  Error ReadNsSecuritySettings() - Err={1}", this.Text, Err.GetMsgWithEC());

					if (this.IsConnTesting)
					{
						this.IsReqClose = true;
					}

					return;
				}

				// isEqual stays false when there is no snapshot. When EqualItems reports the read
				// list equal to the snapshot, a confirmation dialog is shown, and any answer other
				// than OK cancels the close.
				bool isEqual = false;
				if (this.lstOrgNss != null)
				{
					isEqual = this.lstOrgNss.EqualItems<CNsSecuritySettings>(lstNsSecSet);
				}
				if (isEqual)
				{
					Err = new VirtErrInfo(268447754UL, eErrLevel.warn, new object[0], new object[0]);
					VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close - Confirm={1}", this.Text, Err.GetMsgWithEC());
					var did = FormMessage.ShowDialog(this, "Confirm - Close", Err, 1, MsgButtonType.Cancel);
					if (did != DialogResult.OK)
					{
						VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close - Confirm Cancel", this.Text);
						e.Cancel = true;
						return;
					}
					VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close - Confirm OK", this.Text);
				}
			}

			// A running ConnTestProc polls IsReqClose in its message loop, ends the test process
			// and returns ABORTED.
			if (this.IsConnTesting)
			{
				this.IsReqClose = true;
			}

			this.Hide();

			VirtLog.OpeTrace(LogLevel.Debug, "{0} : Form Close : Close OK", this.Text);
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			// A client area with zero width or height, as when minimized, goes to the base
			// painter, because LinearGradientBrush rejects an empty rectangle.
			if (rect.Width < 1 || rect.Height < 1)
			{
				base.OnPaintBackground(e);
				return;
			}

			// グラデーションを描く
			using (LinearGradientBrush brush = new LinearGradientBrush(
				rect, this.GradationBKColor1, this.GradationBKColor2, this.GradientMode))
			{
				e.Graphics.FillRectangle(brush, rect);
			}
		}

		// Nsセキュリティ設定情報のロード
		// 画面項目へのデータ格納
		// In : List<CNsSecuritySettings> : NSセキュリティ設定情報のリスト
		// Out: なし
		public void LoadNsSecuritySettings(List<CNsSecuritySettings> lstNsSecSet)
		{
			// IsLoading makes CellValueChanged ignore the many cell writes below. Error info is
			// set explicitly for each finished row instead.
			Cursor saveCursor = this.Cursor;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.btnSave.Enabled = false;

				this.IsLoading = true;

				this.dgvNsSecSet.Rows.Clear();

				// The previous snapshot is dropped before anything is read, so a failed reload
				// never compares against stale data.
				if (this.lstOrgNss != null)
				{
					this.lstOrgNss.Clear();
					this.lstOrgNss = null;
				}

				if (lstNsSecSet == null)
				{
					// リストが空ならば終了
					this.lstOrgNss = new List<CNsSecuritySettings>();
					return;
				}

				// 比較用内部保存リストの作成
				this.lstOrgNss = lstNsSecSet.CloneList<CNsSecuritySettings>();

				// LoginUserでFilterされたHvmUserを取得
				string myLogin = VirtGlobal.LoginUser;

				foreach (CNsSecuritySettings nss in lstNsSecSet)
				{
					// 新規行の追加
					int crw = this.dgvNsSecSet.Rows.Add();

					// Only the entry for the current login user is shown. When it is null, the
					// user and password cells start empty.
					CNsHvmUserData hvmUser = nss.GetHvmUser(myLogin);

					CHvmData hvd;
					// A row whose HVM data cannot be fetched is removed again. The grid can then
					// hold fewer rows than the list, while the snapshot still holds every entry.
					var rtn = this.vvf.GetHvmDataAll("", nss.HvmIP, out hvd);
					if (rtn.isError())
					{
						VirtLog.OpeTrace(LogLevel.Info, "Failed LoadNsSecuritySettings({0}) - Error VirtViewerFunction.GetHvmDataAll() : rtn={1}", nss.HvmIP, rtn);
						this.dgvNsSecSet.Rows.RemoveAt(crw);
						continue;
					}
					// HVM IP Addressは、ReadOnlyなのでValueにはIPが入り、Tagの方には余分なデータを格納する。
					this.dgvNsSecSet[CLM_NAME_NS_HVMIP, crw].Value = nss.HvmIP;
					// The IP cell is read-only, so its Tag holds the fetched HVM data alongside
					// the displayed address.
					this.dgvNsSecSet[CLM_NAME_NS_HVMIP, crw].Tag = hvd;
					this.dgvNsSecSet[CLM_NAME_NS_USERNAME, crw].Value = hvmUser != null ? hvmUser.UserName : "";
					// The Value is the four-space placeholder when a password exists and empty
					// otherwise, so any stored password paints as exactly four asterisks. The real
					// password goes into the Tag on the next line.
					this.dgvNsSecSet[CLM_NAME_NS_PASSWORD, crw].Value = hvmUser != null ? !string.IsNullOrEmpty(hvmUser.Password) ? STR_VIEW_PASSWD_ARI : "" : "";
					this.dgvNsSecSet[CLM_NAME_NS_PASSWORD, crw].Tag = hvmUser != null ? hvmUser.Password : "";
					this.dgvNsSecSet[CLM_NAME_NS_SHFILEUSER, crw].Value = nss.FileUserSh;
					this.dgvNsSecSet[CLM_NAME_NS_CONNTEST, crw].Value = CLM_BUTTON_TITLE_CONNTEST;
					// Every loaded row starts with the not-run icon and tooltip, which
					// ConnTestProc later replaces.
					this.dgvNsSecSet[CLM_NAME_NS_CONNTESTIMG, crw].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_YET];
					this.dgvNsSecSet[CLM_NAME_NS_CONNTESTIMG, crw].ToolTipText = STR_IMG_TOOLTIP_YET;

					// ComboBoxのセットは表示文字列をしているので注意
					DataGridViewComboBoxCell cbc;
					cbc = this.dgvNsSecSet[CLM_NAME_NS_SHPROTCOL, crw] as DataGridViewComboBoxCell;
					if (cbc != null)
					{
						// The combo takes its display string: a stored ProtocolSh of "tcp" is
						// looked up in lstDG_ShProtocol and "TCP" is set.
						cbc.SaftySetValue(VirtLib.DtoG(this.lstDG_ShProtocol, nss.ProtocolSh));
					}
					cbc = this.dgvNsSecSet[CLM_NAME_NS_SHVERIFY, crw] as DataGridViewComboBoxCell;
					if (cbc != null)
					{
						// bool.ToString gives "True" or "False", the same strings as
						// bool.TrueString and bool.FalseString, so a stored true maps to "ON".
						cbc.SaftySetValue(VirtLib.DtoG(this.lstDG_ShVerify, nss.VerifySh.ToString()));
					}

					// Error info is set for every column. Without this the cells would have no
					// pink marker or error text after a load, since CellValueChanged is
					// suppressed.
					for (int col = 0; col < this.dgvNsSecSet.Columns.Count; col++)
					{
						this.SetCellErrorInfo(col, crw);
					}
				}

				// Row colouring uses the IP column and the two grid colours. SetCellErrorInfo
				// later uses the IP cell's back colour as the unchanged colour for each row.
				DataGridViewExtender.InitGridColorBySort(this.dgvNsSecSet, CLM_NAME_NS_HVMIP, DgvBKColor1, DgvBKColor2);
				DataGridViewExtender.SetSelectionColorReadOnlyCell(this.dgvNsSecSet);

				this.dgvNsSecSet.ClearSelection();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::LoadNsSecuritySettings()");
			}
			finally
			{
				// Save is enabled only when at least one row was loaded, including after an
				// exception part way through.
				this.btnSave.Enabled = (this.dgvNsSecSet != null && this.dgvNsSecSet.Rows != null && this.dgvNsSecSet.Rows.Count > 0);
				this.Cursor = saveCursor;
				this.IsLoading = false;
			}
		}
		// HVMセキュリティ設定情報のロード
		// 画面項目へのデータ格納
		// In : string : 参照するHvmIP(未指定="" : クリアして終了)
		// Out: なし
		public void LoadHvmSecuritySettings(string HvmIp)
		{
			// The enabled states are saved and restored instead of set to true. A call made while
			// Save or a test has disabled these controls therefore leaves them disabled.
			bool beforDgvEna = this.dgvHvmSecSet.Enabled;
			bool beforBtnSaveEna = this.btnSave.Enabled;
			bool beforBtnCloseEna = this.btnClose.Enabled;
			Cursor saveCursor = this.Cursor;
			try
			{
				this.dgvHvmSecSet.Enabled = false;
				this.btnSave.Enabled = false;
				this.btnClose.Enabled = false;
				this.Cursor = Cursors.WaitCursor;

				CHvmData hvd = null;

				// Load開始
				this.LoadHvmSecuritySettings(hvd);	// クリア
				if (string.IsNullOrEmpty(HvmIp))
				{
					return;
				}

				// The HVM data is fetched again by IP. On failure the lower grid stays cleared and
				// the error is only logged.
				var rtn = this.vvf.GetHvmDataAll("", HvmIp, out hvd);
				if (rtn.isError())
				{
					VirtLog.OpeTrace(LogLevel.Warning, "Failed LoadHvmSecuritySettings({0}) - Error VirtViewerFunction.GetHvmDataAll() : rtn={1}", HvmIp, rtn);
					return;
				}

				this.LoadHvmSecuritySettings(hvd);
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::LoadHvmSecuritySettings(" + HvmIp + ")");
			}
			finally
			{
				this.Cursor = saveCursor;

				this.btnClose.Enabled = beforBtnCloseEna;
				this.btnSave.Enabled = beforBtnSaveEna;
				this.dgvHvmSecSet.Enabled = beforDgvEna;
			}
		}
		public void LoadHvmSecuritySettings(CHvmData chd)
		{
			var beforDgvEna = this.dgvHvmSecSet.Enabled;

			this.dgvHvmSecSet.Enabled = false;

			try
			{
				this.dgvHvmSecSet.Rows.Clear();
				// The Tag keeps the shown HVM, or null after a clear. SelectionChanged compares
				// its HvmIP with the selected row to skip reloading the same HVM.
				this.dgvHvmSecSet.Tag = chd;	// 選択情報取得用に退避

				if (chd == null)
				{
					return;
				}

				// An HVM without a secure-mode list leaves the lower grid empty, with its Tag
				// still set.
				if (chd.ListSecureMode == null)
				{
					return;
				}

				chd.ListSecureMode.ForEach(lsm =>
				{
					int crw = this.dgvHvmSecSet.Rows.Add();
					this.dgvHvmSecSet[CLM_NAME_HVM_IFNAME, crw].Value = lsm.IfName;
					this.dgvHvmSecSet[CLM_NAME_HVM_LEVEL, crw].Value = lsm.Level;
					this.dgvHvmSecSet[CLM_NAME_HVM_VERIFY, crw].Value = lsm.Verify;
					// SessionTO is turned into a string for the hidden timeout column.
					this.dgvHvmSecSet[CLM_NAME_HVM_SETTIONTO, crw].Value = lsm.SessionTO.ToString();
					this.dgvHvmSecSet[CLM_NAME_HVM_AUTH, crw].Value = lsm.Authentication;
				}
				);

				// Columns are sized to the loaded content before the rows are coloured by
				// interface name.
				this.dgvHvmSecSet.AutoResizeColumns();

				DataGridViewExtender.InitGridColorBySort(this.dgvHvmSecSet, CLM_NAME_HVM_IFNAME, DgvBKColor1, DgvBKColor2);
				DataGridViewExtender.SetSelectionColorReadOnlyCell(this.dgvHvmSecSet);
				this.dgvHvmSecSet.ClearSelection();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::LoadHvmSecuritySettings(" + (chd == null ? "null" : chd.ID) + ")");
			}
			finally
			{
				this.dgvHvmSecSet.Enabled = beforDgvEna;
			}
		}

		// 画面上の全行からNSセキュリティ設定情報を読み込む
		private VirtResult ReadNsSecuritySettings(out List<CNsSecuritySettings> lstNsSecSet)
		{
			lstNsSecSet = new List<CNsSecuritySettings>();

			try
			{
				// Rows that fail to read are skipped without a message, so the returned list can
				// be shorter than the grid. The result is SUCCESS unless an exception occurs, and
				// the list follows the grid's current sort order.
				foreach (DataGridViewRow dgvr in this.dgvNsSecSet.Rows)
				{
					CNsSecuritySettings nss;
					var rtn = this.ReadNsSecuritySettings(dgvr, out nss);
					if (!rtn.isError())
					{
						lstNsSecSet.Add(nss);
					}
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::ReadNsSecuritySettings()");
				return VirtResult.EXCEPTION;
			}

			return VirtResult.SUCCESS;
		}
		// 画面上の1行からNSセキュリティ設定情報を読み込む
		private VirtResult ReadNsSecuritySettings(DataGridViewRow dgvr, out CNsSecuritySettings nss)
		{
			nss = null;

			try
			{
				if (dgvr == null)
				{
					return VirtResult.INVALID_PARAM;
				}

				// The IP comes from the cell Value. A row with a null IP returns INVALID_DATA and
				// is skipped by the list overload.
				string HvmIp = dgvr.Cells[CLM_NAME_NS_HVMIP].Value as string;
				if (HvmIp == null)
				{
					return VirtResult.INVALID_DATA;
				}

				// 保持している情報を元に作成し、無ければ新規とする
				CNsSecuritySettings orgNss = this.lstOrgNss.Find(x => x.HvmIP == HvmIp);
				if (orgNss != null)
				{
					nss = orgNss.Clone();
				}
				else
				{
					nss = new CNsSecuritySettings();
					nss.HvmIP = HvmIp;
				}

				DataGridViewComboBoxCell cbc;
				cbc = dgvr.Cells[CLM_NAME_NS_SHPROTCOL] as DataGridViewComboBoxCell;
				if (cbc != null && cbc.Value != null)
				{
					// The combo holds a display string, which GtoD maps back to the stored
					// protocol value, for example "TLS" to "tls".
					nss.ProtocolSh = VirtLib.GtoD(this.lstDG_ShProtocol, cbc.Value.ToString());
				}
				cbc = dgvr.Cells[CLM_NAME_NS_SHVERIFY] as DataGridViewComboBoxCell;
				if (cbc != null && cbc.Value != null)
				{
					// A cell showing "ON" maps to bool.TrueString "True", which lowercases to
					// "true" and gives VerifySh true. "OFF" gives false.
					nss.VerifySh = VirtLib.GtoD(this.lstDG_ShVerify, cbc.Value.ToString()).ToLower() == "true";
				}

				string usr = dgvr.Cells[CLM_NAME_NS_USERNAME].Value as string;
				// The password is read from the Tag, never from the placeholder in the Value. A
				// null user name or password becomes an empty string before SetHvmUser.
				string pass = dgvr.Cells[CLM_NAME_NS_PASSWORD].Tag as string;
				if (usr == null)
				{
					usr = "";
				}
				if (pass == null)
				{
					pass = "";
				}
				nss.SetHvmUser(usr, pass);
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::ReadNsSecuritySettings()");
				return VirtResult.EXCEPTION;
			}

			return VirtResult.SUCCESS;
		}

		// パスワード入力済みを示すダミー文字列
		private string STR_DEFINP_PASSWD = ((char)1).ToString();

		public const string TITLE_WINDOW_MAIN = "Security Setting - Virtage Navigator";
		public const string TITLE_GRPBOX_NsSecSet = "Virtage Navigator Security Settings";
		public const string TITLE_GRPBOX_HvmSecSet = "HVM Security Settings";
		private const string CLM_NAME_NS_HVMIP = "colHvmIp";
		private const string CLM_NAME_NS_SHPROTCOL = "colShProtocol";
		private const string CLM_NAME_NS_SHVERIFY = "colShVerify";
		private const string CLM_NAME_NS_USERNAME = "colUserName";
		private const string CLM_NAME_NS_PASSWORD = "colPassword";
		private const string CLM_NAME_NS_SHFILEUSER = "colFileUser";
		private const string CLM_NAME_NS_CONNTEST = "colConnTest";
		private const string CLM_NAME_NS_CONNTESTIMG = "colConnTestImg";
		private const string CLM_TITLE_NS_HVMIP = "HVM IP Address";
		private const string CLM_TITLE_NS_SHPROTCOL = "Protocol";
		private const string CLM_TITLE_NS_SHVERIFY = "Verification";
		private const string CLM_TITLE_NS_USERNAME = "Login User Name";
		private const string CLM_TITLE_NS_PASSWORD = "Login Password";
		private const string CLM_TITLE_NS_SHFILEUSER = "File User";
		private const string CLM_TITLE_NS_CONNTEST = "Connection Test";
		private const string CLM_TITLE_NS_CONNTESTIMG = "";
		private const string CLM_TOOLTIP_NS_HVMIP = "HVM IP Address";
		private const string CLM_TOOLTIP_NS_SHPROTCOL = "Protocol";
		private const string CLM_TOOLTIP_NS_SHVERIFY = "Verification";
		private const string CLM_TOOLTIP_NS_USERNAME = "Login User Name";
		private const string CLM_TOOLTIP_NS_PASSWORD = "Login Password";
		private const string CLM_TOOLTIP_NS_SHFILEUSER = "File User";
		private const string CLM_TOOLTIP_NS_CONNTEST = "Connection Test";
		private const string CLM_TOOLTIP_NS_CONNTESTIMG = "Connection Test Result";
		private const string CLM_BUTTON_TITLE_CONNTEST = "Execute";
		private const string IMG_KEY_CONNTEST_YET = "imgKeyConnTestYet";
		private const string IMG_KEY_CONNTEST_DO = "imgKeyConnTestDo";
		private const string IMG_KEY_CONNTEST_OK = "imgKeyConnTestOK";
		private const string IMG_KEY_CONNTEST_NG = "imgKeyConnTestNG";
		private const string STR_IMG_TOOLTIP_YET = "Unrun";
		private const string STR_IMG_TOOLTIP_DO = "Processing";
		private const string STR_IMG_TOOLTIP_OK = "Success";
		private const string STR_ERRMSG_INVALID_PROTOCOL = "Unsupported";
		private const string STR_ERRMSG_INVALID_VERIFY = "Unsupported";
		private const string STR_NOSELECT = "-";
		// DataGridViewCellが対象文字列を得るために使用
		private const string STR_VIEW_PASSWD_ARI = "    ";
		/// <summary>
		/// Also four characters long, so a cell set to it still paints as four asterisks.
		/// </summary>
		private const string STR_VIEW_PASSWD_ARI2 = "dumy";
		/// <summary>
		/// An empty Value makes CellPainting draw nothing, which shows that no password is stored.
		/// </summary>
		private const string STR_VIEW_PASSWD_NAI = "";

		// 背景描画用のカラー定義
		private Color GradationBKColor1 = Color.NavajoWhite;
		private Color GradationBKColor2 = Color.SeaShell;
		private LinearGradientMode GradientMode = LinearGradientMode.ForwardDiagonal;
		// DataGridViewの背景描画用のカラー定義
		private Color DgvBKColor1 = Color.Khaki;
		private Color DgvBKColor2 = Color.White;

		// A<->Bの対象データクラス
		private List<DandG> lstDG_ShProtocol = new List<DandG>
		{
			new DandG{ D = "tls", G = "tls".ToUpper() },
			new DandG{ D = "tcp", G = "tcp".ToUpper() },
			new DandG{ D = "udp", G = "udp".ToUpper() },
			new DandG{ D = "auto", G = "auto".ToUpper() },
			new DandG{ D = "", G = "-" },
		};
		/// <summary>
		/// Maps bool.TrueString to "ON" and bool.FalseString to "OFF". ReadNsSecuritySettings turns
		/// the stored side back into a bool.
		/// </summary>
		private List<DandG> lstDG_ShVerify = new List<DandG>
		{
			new DandG{ D = bool.TrueString, G = "ON" },
			new DandG{ D = bool.FalseString, G = "OFF" },
		};


		private const string CLM_NAME_HVM_IFNAME = "colIfName";
		private const string CLM_NAME_HVM_LEVEL = "colLevel";
		private const string CLM_NAME_HVM_VERIFY = "colVerify";
		private const string CLM_NAME_HVM_SETTIONTO = "colSettionTO";
		private const string CLM_NAME_HVM_AUTH = "colAuth";
		private const string CLM_TITLE_HVM_IFNAME = "I/F Name";
		private const string CLM_TITLE_HVM_LEVEL = "Level";
		private const string CLM_TITLE_HVM_VERIFY = "Verification";
		private const string CLM_TITLE_HVM_SETTIONTO = "Settion TO";
		private const string CLM_TITLE_HVM_AUTH = "Authentication";
		private const string CLM_TOOLTIP_HVM_IFNAME = "Interface Name";
		private const string CLM_TOOLTIP_HVM_LEVEL = "Security Level";
		private const string CLM_TOOLTIP_HVM_VERIFY = "Verification";
		private const string CLM_TOOLTIP_HVM_SETTIONTO = "Settion Timeout(s)";
		private const string CLM_TOOLTIP_HVM_AUTH = "Authentication";

		// 比較用に保持するNSセキュリティ情報のリスト
		private List<CNsSecuritySettings> lstOrgNss = null;

		/// <summary>
		/// vsf reads, checks and saves the settings, vcf runs the connection test, and vvf fetches
		/// HVM data and ends the test process.
		/// </summary>
		private VirtNsHvmSecurityFunction vsf = new VirtNsHvmSecurityFunction();
		private VirtHvmConfFunction vcf = new VirtHvmConfFunction();
		private VirtViewerFunction vvf = new VirtViewerFunction();

		private System.Windows.Forms.Cursor mLeftClickCursor;
		/// <summary>
		/// The password cell's editing TextBox, set in EditingControlShowing and read in
		/// CellEndEdit. Its Tag is null or Keys.Escape, as recorded by the PreviewKeyDown handler.
		/// </summary>
		private TextBox _txtBoxEditing;

		/// <summary>
		/// IsLoading mutes CellValueChanged during a load, and IsSelectionChanging blocks
		/// re-entrant selection handling. IsConnTesting blocks new left-click actions during a
		/// test, and IsReqClose tells a running test loop to stop.
		/// </summary>
		private bool IsLoading;
		private bool IsSelectionChanging;
		private bool IsConnTesting;
		private bool IsReqClose;

		private void dgvNsSecSet_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				int colIdx = e.ColumnIndex;
				int rowIdx = e.RowIndex;
				// A row index of -1 is the header row. The connection test button and icon headers
				// lose the border between them so the two look like one header, which requires
				// turning off header visual styles for the whole grid.
				if (rowIdx == -1 && 0 <= colIdx)
				{
					if (this.dgvNsSecSet.Columns[colIdx].Name == CLM_NAME_NS_CONNTEST
						|| this.dgvNsSecSet.Columns[colIdx].Name == CLM_NAME_NS_CONNTESTIMG)
					{
						this.dgvNsSecSet.EnableHeadersVisualStyles = false;

						if (this.dgvNsSecSet.Columns[colIdx].Name == CLM_NAME_NS_CONNTESTIMG)
						{
							e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
						}
						else
						{
							e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
						}
					}
				}

				// Password欄の表示切り替え対応 --------------------------------
				if ( !e.Handled && 0 <= rowIdx && 0 <= colIdx
					&& this.dgvNsSecSet.Columns[colIdx].Name == CLM_NAME_NS_PASSWORD
					&& e.Value is string)
				{
					// 背景の表示
					e.PaintBackground(e.ClipBounds, false);
					// 前景以外の部分を描画する
					DataGridViewPaintParts parts = e.PaintParts;
					// The background and borders are painted normally, but the content foreground
					// is left out so the placeholder text is never drawn.
					parts &= ~DataGridViewPaintParts.ContentForeground;
					e.Paint(e.ClipBounds, parts);

					Color foreColor;
					if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.None)
					{
						foreColor = e.CellStyle.ForeColor;
					}
					else
					{
						foreColor = e.CellStyle.SelectionForeColor;
					}
					using (SolidBrush brsh = new SolidBrush(foreColor))
					using (StringFormat sf = new StringFormat())
					{
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Center;

						string drawTxt = (string)e.Value;
						if (string.IsNullOrEmpty(drawTxt))
						{
							// An empty value returns with Handled still false, so the grid paints
							// the cell in its default way, which shows nothing for empty text.
							return;
						}
						int num = drawTxt.Length;
						// One asterisk is drawn for each character of the Value. The four-space
						// placeholder and "dumy" both show as four asterisks, whatever the real
						// password's length.
						string drawStr = new String('*', num);

						e.Graphics.DrawString(drawStr, e.CellStyle.Font, brsh, e.CellBounds, sf);
					}

					// Handled stops the grid from drawing the cell again over the asterisks.
					e.Handled = true;
				}
				// Password欄の表示切り替え対応 --------------------------------
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_CellPainting()");
			}
		}

		private void dgvNsSecSet_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{

			string s1 = e.CellValue1 as string;
			string s2 = e.CellValue2 as string;
			DataGridView dgv = sender as DataGridView;
			if (dgv == null) { return; }
			switch (e.Column.Name)
			{
			case CLM_NAME_NS_HVMIP:
				// Both addresses are passed through MakeIpZeroExtend and the results are compared
				// as strings. A tie leaves Handled false, so the grid falls back to its own
				// comparison.
				string ip1 = VirtLib.MakeIpZeroExtend(s1);
				string ip2 = VirtLib.MakeIpZeroExtend(s2);
				e.SortResult = ip1.CompareTo(ip2);
				if (e.SortResult == 0)
				{
					e.Handled = false;
				}
				else
				{
					e.Handled = true;
				}
				break;
			default:
				// For other columns a non-zero SortResult is set but Handled stays false, so the
				// grid's own comparison still orders those rows. Only equal values are broken by
				// the IP comparison, which is marked handled when the addresses differ.
				e.SortResult = s1.CompareTo(s2);
				if (e.SortResult == 0)
				{
					// HVM IP Addressでもう一度比較
					s1 = this.dgvNsSecSet[CLM_NAME_NS_HVMIP, e.RowIndex1].Value as string;
					s2 = this.dgvNsSecSet[CLM_NAME_NS_HVMIP, e.RowIndex2].Value as string;
					string ip1_ = VirtLib.MakeIpZeroExtend(s1);
					string ip2_ = VirtLib.MakeIpZeroExtend(s2);
					e.SortResult = ip1_.CompareTo(ip2_);
					if (e.SortResult == 0)
					{
						e.Handled = false;
					}
					else
					{
						e.Handled = true;
					}
				}
				else
				{
					e.Handled = false;
				}
				break;
			}
		}
		private void dgvNsSecSet_Sorted(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewColumn clm in this.dgvNsSecSet.Columns)
				{
					// Only the column that shows a sort glyph is used. Rows are recoloured in
					// bands keyed on that column, and SetCellErrorInfo runs for every cell so the
					// pink markers and error text follow the new row colours.
					if (clm.HeaderCell.SortGlyphDirection != SortOrder.None)
					{
						DataGridViewExtender.InitGridColorBySort(this.dgvNsSecSet, clm.Name, DgvBKColor1, DgvBKColor2);
						DataGridViewExtender.SetSelectionColorReadOnlyCell(this.dgvNsSecSet);

						foreach (DataGridViewRow dgvr in this.dgvNsSecSet.Rows)
						{
							foreach (DataGridViewCell dgvc in dgvr.Cells)
							{
								this.SetCellErrorInfo(dgvc.ColumnIndex, dgvc.RowIndex);
							}
						}

						break;
					}
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_Sorted()");
			}
		}

		private void dgvNsSecSet_MouseClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hti = this.dgvNsSecSet.HitTest(e.X, e.Y);

			// A click on the grid's empty area commits and ends any open edit and clears the
			// selection, which also clears the lower grid.
			if (hti.Type == DataGridViewHitTestType.None)
			{
				// セルをクリックしていない時は現在のセルを確定させる(セル表示に戻す)
				this.dgvNsSecSet.CommitEdit(DataGridViewDataErrorContexts.Commit);
				this.dgvNsSecSet.EndEdit();
				this.dgvNsSecSet.ClearSelection();
			}
		}
		private void dgvNsSecSet_MouseDown(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hti = this.dgvNsSecSet.HitTest(e.X, e.Y);

			if (hti.Type == DataGridViewHitTestType.None)
			{
				// セル以外をクリックしている時はContextMenuStripを無効にする
				this.dgvNsSecSet.ContextMenuStrip = null;
			}
		}
		private void dgvNsSecSet_SelectionChanged(object sender, EventArgs e)
		{
			DataGridView dgv = sender as DataGridView;
			if (dgv == null) { return; }

			bool selectionIsPasswd = false;
			try
			{
				// Betweenの嵐なので、入出力が同じになったらExit
				if (this.IsSelectionChanging) { return; }
				// Nested SelectionChanged calls made while this one runs return at once. The
				// finally block clears the flag, and also after the early returns.
				this.IsSelectionChanging = true;

				int cellCount = dgv.GetCellCount(DataGridViewElementStates.Selected);
				if (cellCount == 1)
				{
					// Selecting a header still reports one selected cell, with row index -1. That
					// case clears the lower grid.
					int rwIdx = this.dgvNsSecSet.SelectedCells[0].RowIndex;
					if (rwIdx < 0)
					{
						// ヘッダ選択でもセルは一つ選択されてくるようだ(-1)
						LoadHvmSecuritySettings("");
						return;
					}

					string selHvmIp = this.dgvNsSecSet[CLM_NAME_NS_HVMIP, rwIdx].Value != null ? this.dgvNsSecSet[CLM_NAME_NS_HVMIP, rwIdx].Value.ToString() : "";
					CHvmData thd = this.dgvHvmSecSet.Tag as CHvmData;
					// If the lower grid already shows this row's HVM, it is not fetched again.
					if (thd != null && thd.HvmIP == selHvmIp)
					{
						// 選択セル=前回HvmSecSetのロードIPなら終了
						return;
					}

					LoadHvmSecuritySettings(selHvmIp);
				}
				else if (1 < cellCount)
				{
					// 複数セルが選択されているとき

					// セキュリティ情報を消す
					LoadHvmSecuritySettings("");

					// 複数選択された時は全てが対象セルの列で、かつ入力可能セルであることを確認
					int target_clIdx = dgv.SelectedCells[0].ColumnIndex;	// 比較基準のため最初のセルを取得しておく
					// selectionIsPasswd ends true only when every selected cell is in the first
					// selected cell's column, that column is one of the five editable ones, and at
					// least two of the cells are not read-only. For example, three user name cells
					// with two read-only give 3 - 2 = 1, which is below 2, so the flag becomes
					// false.
					int readOnlyCellCount = 0;
					selectionIsPasswd = true;
					foreach (DataGridViewCell dgvc in dgv.SelectedCells)
					{
						// 選択中の列名で判定
						switch (dgv.Columns[dgvc.ColumnIndex].Name)
						{
						case CLM_NAME_NS_PASSWORD:
						case CLM_NAME_NS_SHPROTCOL:
						case CLM_NAME_NS_SHVERIFY:
						case CLM_NAME_NS_USERNAME:
						case CLM_NAME_NS_SHFILEUSER:
							break;
						default:
							selectionIsPasswd = false;
							break;
						}
						if (!selectionIsPasswd)
						{
							// This break leaves the foreach; the break before it only left the
							// switch.
							break;
						}
						// 選択中の列が比較基準の列以外での選択なら対象外
						if (dgvc.ColumnIndex != target_clIdx)
						{
							selectionIsPasswd = false;
							break;
						}
						if (dgvc.ReadOnly)
						{
							readOnlyCellCount += 1;
						}
					}
					if (cellCount - readOnlyCellCount < 2)
					{
						selectionIsPasswd = false;
					}
				}
				else
				{
					// セキュリティ情報を消す
					LoadHvmSecuritySettings("");
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_SelectionChanged()");
			}
			finally
			{
				// The custom cursor tells the user that a right-click bulk edit is possible for
				// the selection. Any other outcome, including an exception, restores the default
				// cursor.
				if (selectionIsPasswd)
				{
					DataGridViewExtender.SetMouseCursor(dgv, this.mLeftClickCursor);
				}
				else
				{
					DataGridViewExtender.SetMouseCursor(dgv, Cursors.Default);
				}
				this.IsSelectionChanging = false;
			}
		}

		private void dgvNsSecSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Writes made by LoadNsSecuritySettings are skipped; it sets the error info itself
				// once each row is complete.
				if (this.IsLoading)
				{
					return;
				}

				// ユーザの変更により値が変わった際は、エラー情報を強制的に更新する
				this.SetCellErrorInfo(e.ColumnIndex, e.RowIndex);

				//Password欄の表示切り替え対応
				if (0 <= e.ColumnIndex && 0 <= e.RowIndex
					&& this.dgvNsSecSet.Columns[e.ColumnIndex].Name == CLM_NAME_NS_PASSWORD)
				{
					// ToolTipへ*の文字数分のStringを格納しておく
					this.dgvNsSecSet[e.ColumnIndex, e.RowIndex].ToolTipText
						= new String('*', (this.dgvNsSecSet[e.ColumnIndex, e.RowIndex].Value != null ? this.dgvNsSecSet[e.ColumnIndex, e.RowIndex].Value.ToString().Length : 0));
				}

			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_CellValueChanged()");
			}
		}

		// dgvNsSecSetのセル入力処理
		//
		// セル入力時にコンボボックスで任意の文字列を使えないため、
		// 入力値チェックを実施する
		private void dgvNsSecSet_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// A negative CurrentCell index returns before any editing control is changed.
			int clIdx = this.dgvNsSecSet.CurrentCell.ColumnIndex;
			int rwIdx = this.dgvNsSecSet.CurrentCell.RowIndex;
			if (clIdx < 0 || rwIdx < 0)
			{
				return;
			}

			DataGridViewComboBoxCell dgvcbc = this.dgvNsSecSet.CurrentCell as DataGridViewComboBoxCell;
			DataGridViewComboBoxEditingControl dgvdc = e.Control as DataGridViewComboBoxEditingControl;
			switch (this.dgvNsSecSet.Columns[clIdx].Name)
			{
			case CLM_NAME_NS_SHPROTCOL:
				// Protocolの編集
				if (dgvcbc == null) { return; }
				if (dgvdc == null) { return; }
				// Refresh
				for (int dvIdx = dgvdc.Items.Count - 1; 0 <= dvIdx; dvIdx--)
				{
					// 入力チェックNGを削除
					if (!this.CheckInputVal_Protocol(dgvdc.Items[dvIdx].ToString()).isSuccess()
						|| this.lstDG_ShProtocol.DtoG("auto") == dgvdc.Items[dvIdx].ToString())
					{
						dgvdc.Items.RemoveAt(dvIdx);
					}
				}
				break;

			case CLM_NAME_NS_SHVERIFY:
				// Verifyの編集
				if (dgvcbc == null) { return; }
				if (dgvdc == null) { return; }
				// Refresh
				for (int dvIdx = dgvdc.Items.Count - 1; 0 <= dvIdx; dvIdx--)
				{
					// 入力チェックNGを削除
					if (!this.CheckInputVal_Verify(dgvdc.Items[dvIdx].ToString()).isSuccess())
					{
						dgvdc.Items.RemoveAt(dvIdx);
					}
				}
				break;

			case CLM_NAME_NS_PASSWORD:
				// Passwordの編集 -------------------------------------------
				this._txtBoxEditing = e.Control as TextBox;
				if (this._txtBoxEditing != null)
				{
					// パスワード表示をドットで隠す
					this._txtBoxEditing.PasswordChar = '*';
					// The grid may reuse one editing TextBox for several text columns, so masking
					// is set here and turned off again in CellEndEdit.
					this._txtBoxEditing.UseSystemPasswordChar = true;
					// The handler is removed before it is added, so a reused editing control never
					// holds it twice.
					this._txtBoxEditing.PreviewKeyDown -= this._txtBoxEditing_PreviewKeyDown;
					this._txtBoxEditing.PreviewKeyDown += this._txtBoxEditing_PreviewKeyDown;

					// パスワードは何かしらの入力ありにしておく
					if (!string.IsNullOrEmpty(this._txtBoxEditing.Text))
					{
						// A non-empty box holds the four-space placeholder, which is replaced with
						// the marker string. CellEndEdit then reads the marker as "no change".
						this._txtBoxEditing.Text = this.STR_DEFINP_PASSWD;
					}
					// Clearing the Tag forgets an Escape key recorded in an earlier edit.
					this._txtBoxEditing.Tag = null;
				}
				//Password欄の表示切り替え対応 ------------------------------
				break;

			case CLM_NAME_NS_USERNAME:
			case CLM_NAME_NS_SHFILEUSER:
			default:
				break;
			}
		}
		private void dgvNsSecSet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				int clIdx = e.ColumnIndex;
				int rwIdx = e.RowIndex;
				if (clIdx < 0 || rwIdx < 0)
				{
					return;
				}

				// パスワードの入力・解除を処理
				if (this.dgvNsSecSet.Columns[clIdx].Name == CLM_NAME_NS_PASSWORD)
				{
					// Without a captured password editor nothing is changed, and the cell keeps
					// its Tag and Value.
					if (this._txtBoxEditing == null)
					{
						return;
					}

					// 現在のタグ格納値
					string curPass_Tag = this.dgvNsSecSet[clIdx, rwIdx].Tag as string;
					string chgPass_Tag = curPass_Tag;
					// 現在のvalue格納値
					string chgPass_Val = STR_VIEW_PASSWD_ARI;

					// 入力control読み込み
					string inpPass = this._txtBoxEditing.Text;

					// パスワードの表示形式を解除
					this._txtBoxEditing.UseSystemPasswordChar = false;
					// Masking is turned off before the editing control can be reused for the user
					// name or file user columns.
					this._txtBoxEditing.PasswordChar = '\0';

					// 入力コントロール初期値からの変更があるならタグ情報へ格納
					if (inpPass != this.STR_DEFINP_PASSWD && inpPass != curPass_Tag)
					{
						if (this._txtBoxEditing.Tag == null || this._txtBoxEditing.Tag.ToString() != System.Windows.Forms.Keys.Escape.ToString())
						{
							// Escape以外のキー操作
							chgPass_Tag = inpPass;
						}
					}
					// The Tag is written before the Value because writing the Value raises
					// CellValueChanged, whose SetCellErrorInfo reads the password from the Tag.
					this.dgvNsSecSet[clIdx, rwIdx].Tag = chgPass_Tag;

					// パスワード格納情報が存在しないなら表示対象を空にする
					if (string.IsNullOrEmpty(chgPass_Tag))
					{
						chgPass_Val = STR_VIEW_PASSWD_NAI;
					}
					// If the typed text is exactly the four-space placeholder, the Value becomes
					// "dumy" instead, which is also four characters.
					if (inpPass == STR_VIEW_PASSWD_ARI)
					{
						chgPass_Val = STR_VIEW_PASSWD_ARI2;
					}
					this.dgvNsSecSet[clIdx, rwIdx].Value = chgPass_Val;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_CellEndEdit()");
			}
		}

		// Cellのマウスクリック処理
		// マウスの右クリックでコンテキストを出す
		private void dgvNsSecSet_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				DataGridView dgv = sender as DataGridView;
				if (dgv == null) { return; }
				int clIdx = e.ColumnIndex;
				int rwIdx = e.RowIndex;

				switch (e.Button)
				{
				case MouseButtons.Left:
					// Left clicks do nothing while a connection test runs, and clicks on headers
					// return too.
					if (this.IsConnTesting) { return; }

					if (clIdx < 0 || rwIdx < 0)
					{
						return;
					}

					string colName = dgv.Columns[clIdx].Name;
					if (colName == CLM_NAME_NS_CONNTEST)
					{
						// The call runs the whole test, showing its dialogs, before this handler
						// returns. The result is only logged here.
						VirtResult rrtn = this.ConnTestProc(clIdx, rwIdx);
						if (rrtn.isSuccess())
						{
							VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return OK", this.Text, CLM_BUTTON_TITLE_CONNTEST);
						}
						else
						{
							VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return Error - Err={2}", this.Text, CLM_BUTTON_TITLE_CONNTEST, rrtn);
						}
					}
					break;

				case MouseButtons.Right:
					int selCellCount = dgv.GetCellCount(DataGridViewElementStates.Selected);
					// The bulk-edit menu needs at least two selected cells. Fewer removes the
					// menu, so a right click on a single cell shows none.
					if (selCellCount < 2)
					{
						dgv.ContextMenuStrip = null;
						return;
					}

					if (clIdx < 0 || rwIdx < 0)
					{
						dgv.ContextMenuStrip = null;
						return;
					}

					// 右クリック処理 - Selected処理チェックは不要、仕様が違うので
					if (dgv[clIdx, rwIdx].Selected == false)
					{
						dgv.ContextMenuStrip = null;
						break;
					}

					colName = dgv.Columns[clIdx].Name;
					switch (colName)
					{
					case CLM_NAME_NS_PASSWORD:
					case CLM_NAME_NS_SHPROTCOL:
					case CLM_NAME_NS_SHVERIFY:
					case CLM_NAME_NS_USERNAME:
					case CLM_NAME_NS_SHFILEUSER:
						break;
					default:
						dgv.ContextMenuStrip = null;
						return;
					}
					// Every selected cell must be in the clicked column, because the menu writes
					// one value to all of them.
					foreach (DataGridViewCell dgvc in dgv.SelectedCells)
					{
						if (dgvc.ColumnIndex != clIdx)
						{
							dgv.ContextMenuStrip = null;
							return;
						}
					}

					Type valType = dgv[clIdx, rwIdx].GetType();
					Type valUnitType = dgv[clIdx, rwIdx].ValueType;
					Color valBKColor = dgv[clIdx, rwIdx].Style.BackColor;
					string colTitle = dgv.Columns[clIdx].HeaderText;
					colName = dgv.Columns[clIdx].Name;

					// The menu is rebuilt on each right click, so its items always match the
					// clicked column.
					this.ctxtMuStripNss.Items.Clear();

					if (valType == typeof(DataGridViewComboBoxCell))
					{
						ToolStripLabel tls = new ToolStripLabel("Select " + colTitle.ToString() + " :");
						tls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

						this.ctxtMuStripNss.Items.Add(tls);
						DataGridViewComboBoxCell dgvc = dgv[clIdx, rwIdx] as DataGridViewComboBoxCell;
						if (dgvc == null)
						{
							// This return leaves the menu holding only the label and does not
							// assign it to the grid.
							return;
						}
						ToolStripComboBox tscb = new ToolStripComboBox();
						tscb.DropDownStyle = ComboBoxStyle.DropDownList;
						tscb.FlatStyle = FlatStyle.Standard;
						tscb.MaxDropDownItems = dgvc.MaxDropDownItems;
						tscb.ComboBox.Width = dgvc.Size.Width;
						tscb.Items.Clear();
						// Items are copied as doubles or strings by the cell's value type. A
						// string column expects every item to be a string.
						if (valUnitType == typeof(double))
						{
							foreach (double val in dgvc.Items)
							{
								tscb.Items.Add(val);
							}
						}
						else
						{
							foreach (string val in dgvc.Items)
							{
								tscb.Items.Add(val);
							}
						}
						// The drop-down starts with the clicked cell's current display string.
						tscb.Text = dgv[clIdx, rwIdx].Value != null ? dgv[clIdx, rwIdx].Value.ToString() : "";
						tscb.DropDownClosed -= new EventHandler(this.tscb_DropDownClosed);
						tscb.DropDownClosed += new EventHandler(this.tscb_DropDownClosed);
						this.ctxtMuStripNss.Items.Add(tscb);

						this.ctxtMuStripNss.BackColor = valBKColor;
						this.ctxtMuStripNss.ShowImageMargin = false;	// マークを表示する余白部分を非表示
						// The menu is assigned during the mouse-down, so the grid shows it for
						// this same right click.
						dgv.ContextMenuStrip = this.ctxtMuStripNss;
					}
					else if (valType == typeof(DataGridViewTextBoxCell))
					{
						ToolStripLabel tls = new ToolStripLabel("Input " + colTitle.ToString() + " :");
						tls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						this.ctxtMuStripNss.Items.Add(tls);

						ToolStripTextBox tsbb = new ToolStripTextBox();
						tsbb.TextBox.Width = dgv.Columns[clIdx].Width;
						string curVal = dgv[clIdx, rwIdx].Value != null ? dgv[clIdx, rwIdx].Value.ToString() : "";
						if (colName == CLM_NAME_NS_PASSWORD)
						{
							// パスワード表示をドットで隠すが、Valueはそのままで取得
							tsbb.TextBox.PasswordChar = '*';
							// Masking hides the text typed into the menu's password box.
							tsbb.TextBox.UseSystemPasswordChar = true;

							// パスワードは何かしらの入力ありにしておく
							if (curVal != "")
							{
								// The box gets the marker string, not the placeholder or the real
								// password, whenever a password is already stored.
								curVal = this.STR_DEFINP_PASSWD;
							}
						}
						tsbb.Text = curVal;
						tsbb.KeyUp -= new KeyEventHandler(this.tsbb_KeyUp);
						tsbb.KeyUp += new KeyEventHandler(this.tsbb_KeyUp);
						this.ctxtMuStripNss.Items.Add(tsbb);

						this.ctxtMuStripNss.BackColor = valBKColor;
						this.ctxtMuStripNss.ShowImageMargin = false;	// マークを表示する余白部分を非表示
						dgv.ContextMenuStrip = this.ctxtMuStripNss;
					}
					else
					{
						// CheckBox / Image / Button Cell
						dgv.ContextMenuStrip = null;
					}
					break;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::dgvNsSecSet_CellMouseDown()");
			}
		}
		//アイテム選択
		//(選択した値をコピーしてコンテキストメニューは非表示にする)
		private void tscb_DropDownClosed(object sender, EventArgs e)
		{
			try
			{
				// 選択した値を処理
				ToolStripComboBox tscb = sender as ToolStripComboBox;
				if (tscb == null) { return; }

				// dgvNsSecSetで選択しているセルにコピー
				if (this.dgvNsSecSet.SelectedCells.Count > 0)
				{
					// Read-only and non-combo cells are filtered out first, and values are written
					// in a second pass.
					List<DataGridViewComboBoxCell> lstDgvCbc = new List<DataGridViewComboBoxCell>();
					foreach (DataGridViewCell selCell in this.dgvNsSecSet.SelectedCells)
					{
						DataGridViewComboBoxCell dgvCbc = selCell as DataGridViewComboBoxCell;
						if (dgvCbc != null)
						{
							if (!dgvCbc.ReadOnly)
							{
								lstDgvCbc.Add(dgvCbc);
							}
						}
					}
					foreach (DataGridViewComboBoxCell dgvCbc in lstDgvCbc)
					{
						// A value is written only when the cell's item list contains it, so an
						// empty or unknown text changes nothing. Each write raises
						// CellValueChanged, which updates that cell's error info.
						if (dgvCbc.Items.IndexOf(tscb.Text) >= 0)
						{
							dgvCbc.Value = tscb.Text;
						}
					}
				}

				// popupを閉じる
				tscb.Text = "";
				ToolStrip parent = tscb.GetCurrentParent();
				// Clearing the text and hiding the parent strip closes the menu after one choice.
				parent.Hide();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::tscb_DropDownClosed()");
			}
		}
		//キー入力処理
		//(Enterキー押下でテキストボックスの値をコピーしてコンテキストメニューは非表示にする)
		private void tsbb_KeyUp(object sender,KeyEventArgs e)
		{
			try
			{
				// Only the Enter key applies the text; other keys only edit it.
				if (e.KeyCode == Keys.Return)
				{
					// 入力した値を処理
					ToolStripTextBox tstb = sender as ToolStripTextBox;
					if (tstb == null) { return; }

					// dgvNsSecSetで選択しているセルにコピー
					if (this.dgvNsSecSet.SelectedCells.Count > 0)
					{
						// 同時にEnter等の設定が行わるのを回避するため、コピーと値修正を分ける
						string dgvCn = this.dgvNsSecSet.Columns[this.dgvNsSecSet.SelectedCells[0].ColumnIndex].Name;
						List<DataGridViewTextBoxCell> lstDgvTbc = new List<DataGridViewTextBoxCell>();
						foreach (DataGridViewCell selCell in this.dgvNsSecSet.SelectedCells)
						{
							DataGridViewTextBoxCell dgvTbc = selCell as DataGridViewTextBoxCell;
							if (dgvTbc != null)
							{
								if (!dgvTbc.ReadOnly)
								{
									lstDgvTbc.Add(dgvTbc);
								}
							}
						}
						foreach (DataGridViewTextBoxCell dgvTbc in lstDgvTbc)
						{
							switch (dgvCn)
							{
							case CLM_NAME_NS_USERNAME:
							case CLM_NAME_NS_SHFILEUSER:
								// User name and file user cells get the typed text as their Value,
								// and the change handler updates their error info.
								dgvTbc.Value = tstb.Text;
								break;

							case CLM_NAME_NS_PASSWORD:
								// A password cell gets the real text in its Tag and a placeholder
								// or empty Value. SetCellErrorInfo is called directly because the
								// check reads the Tag.
								dgvTbc.Tag = tstb.Text;
								dgvTbc.Value = string.IsNullOrEmpty(tstb.Text) ? STR_VIEW_PASSWD_NAI : STR_VIEW_PASSWD_ARI;
								this.SetCellErrorInfo(dgvTbc.ColumnIndex, dgvTbc.RowIndex);
								break;

							default:
								break;
							}
						}
					}

					// popupを閉じる
					tstb.Text = "";
					ToolStrip parent = tstb.GetCurrentParent();
					parent.Hide();
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::tsbb_KeyUp()");
			}
		}

		private void _txtBoxEditing_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// The Escape key is stored in the Tag because CellEndEdit runs after the edit ends
				// and must still tell a cancelled edit from a confirmed one.
				this._txtBoxEditing.Tag = Keys.Escape;
			}
		}

		// -------------------------------------------------
		// セルの入力データチェック
		// -------------------------------------------------
		// 画面上の値をチェックを行いエラー情報をセルにセット
		private void SetCellErrorInfo(int clIdx, int rwIdx)
		{
			// 内部保持セキュリティ情報
			CNsSecuritySettings chkNss = null;

			CNsHvmUserData chkUsrDat = null;

			Color bkCol;
			string OrgVal;
			string errMsg;

			try
			{
				// データのチェック
				if (this.dgvNsSecSet == null)
				{
					return;
				}

				if (clIdx < 0 || rwIdx < 0)
				{
					return;
				}

				if (this.dgvNsSecSet.Columns == null || this.dgvNsSecSet.Rows == null)
				{
					return;
				}

				if (this.dgvNsSecSet.Columns.Count <= clIdx || this.dgvNsSecSet.Rows.Count <= rwIdx)
				{
					return;
				}

				// The row's IP looks up its snapshot entry. A row with no entry is compared
				// against a new, default settings object.
				chkNss = this.lstOrgNss.Find(x => x.HvmIP == this.dgvNsSecSet[CLM_NAME_NS_HVMIP, rwIdx].Value.ToString());
				if (chkNss == null)
				{
					// IPが合致するものが見つからない場合は、新規対象と判定している可能性がある
					chkNss = new CNsSecuritySettings();
				}

				// Comparison uses the current login user's entry. When that is missing, an empty
				// user object is used, so any non-empty value counts as changed.
				chkUsrDat = chkNss.GetHvmUser(VirtGlobal.LoginUser);
				if (chkUsrDat == null)
				{
					// User情報が合致しない場合は、新規対象と判定している可能性がある
					// ダミーの情報を作成しておく
					chkUsrDat = new CNsHvmUserData();
				}

				// The unchanged colour is the IP cell's back colour, which follows the row
				// colouring set by load and sort. A differing value replaces it with pink.
				bkCol = this.dgvNsSecSet[CLM_NAME_NS_HVMIP, rwIdx].Style.BackColor;

				OrgVal = "";
				errMsg = "";
				switch (this.dgvNsSecSet.Columns[clIdx].Name)
				{
				// Login User Nameのチェック
				case CLM_NAME_NS_USERNAME:
					OrgVal = this.dgvNsSecSet[clIdx, rwIdx].Value as string;
					if (OrgVal == null) { OrgVal = ""; }

					VirtErrInfo ci1 = this.CheckInputVal_LoginUser(OrgVal);
					// Only err-level results produce error text. An empty user name is warn level,
					// so it sets no error text, though the cell still turns pink if the snapshot
					// had a name.
					if ((ci1.Level == eErrLevel.err))
					{
						errMsg = ci1.GetErrorMsg();
					}

					if (OrgVal != chkUsrDat.UserName)
					{
						bkCol = Color.Pink;	// セルの背景色を変更
					}

					this.dgvNsSecSet[clIdx, rwIdx].Style.BackColor = bkCol;
					this.dgvNsSecSet[clIdx, rwIdx].ErrorText = errMsg;
					break;

				// Login Passwordのチェック
				case CLM_NAME_NS_PASSWORD:
					// The password check reads the Tag, so both validation and the pink marker use
					// the real password, not the placeholder.
					OrgVal = this.dgvNsSecSet[clIdx, rwIdx].Tag as string;
					if (OrgVal == null) { OrgVal = ""; }

					VirtErrInfo ci2 = this.CheckInputVal_LoginPassword(OrgVal);
					if ((ci2.Level == eErrLevel.err))
					{
						errMsg = ci2.GetErrorMsg();
					}

					if (OrgVal != chkUsrDat.Password)
					{
						bkCol = Color.Pink;	// セルの背景色を変更
					}

					this.dgvNsSecSet[clIdx, rwIdx].Style.BackColor = bkCol;
					this.dgvNsSecSet[clIdx, rwIdx].ErrorText = errMsg;
					break;

				// Protocolのチェック
				case CLM_NAME_NS_SHPROTCOL:
					OrgVal = this.dgvNsSecSet[clIdx, rwIdx].Value as string;
					if (OrgVal == null) { OrgVal = ""; }

					VirtErrInfo ci3 = this.CheckInputVal_Protocol(OrgVal);
					// Any non-success result gives error text. For example, a cell showing "-"
					// maps to an empty stored value, which fails CheckInputVal_Protocol.
					if (!ci3.isSuccess())
					{
						errMsg = ci3.GetErrorMsg();
					}

					// The display string is mapped back before comparing, so "TCP" against a
					// stored "tcp" counts as unchanged.
					if (this.lstDG_ShProtocol.GtoD(OrgVal) != chkNss.ProtocolSh)
					{
						bkCol = Color.Pink;	// セルの背景色を変更
					}

					this.dgvNsSecSet[clIdx, rwIdx].Style.BackColor = bkCol;
					this.dgvNsSecSet[clIdx, rwIdx].ErrorText = errMsg;
					break;

				// Verify許可のチェック
				case CLM_NAME_NS_SHVERIFY:
					OrgVal = this.dgvNsSecSet[clIdx, rwIdx].Value as string;
					if (OrgVal == null) { OrgVal = ""; }

					VirtErrInfo ci4 = this.CheckInputVal_Verify(OrgVal);
					if (!ci4.isSuccess())
					{
						errMsg = ci4.GetErrorMsg();
					}

					// "ON" maps to "True", which is compared with the snapshot's
					// VerifySh.ToString().
					if (this.lstDG_ShVerify.GtoD(OrgVal) != chkNss.VerifySh.ToString())
					{
						bkCol = Color.Pink;	// セルの背景色を変更
					}

					this.dgvNsSecSet[clIdx, rwIdx].Style.BackColor = bkCol;
					this.dgvNsSecSet[clIdx, rwIdx].ErrorText = errMsg;
					break;

				// File Userのチェック
				case CLM_NAME_NS_SHFILEUSER:
					OrgVal = this.dgvNsSecSet[clIdx, rwIdx].Value as string;
					if (OrgVal == null) { OrgVal = ""; }

					VirtErrInfo ci5 = this.CheckInputVal_FileUser(OrgVal);
					if (!ci5.isSuccess())
					{
						errMsg = ci5.GetErrorMsg();
					}

					if (OrgVal != chkNss.FileUserSh)
					{
						bkCol = Color.Pink;	// セルの背景色を変更
					}

					this.dgvNsSecSet[clIdx, rwIdx].Style.BackColor = bkCol;
					this.dgvNsSecSet[clIdx, rwIdx].ErrorText = errMsg;
					break;

				default:
					break;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::SetCellErrorInfo()");
			}
		}
		// セキュリティ設定の値を全体的にチェック
		private int CheckInputValue_All(List<CNsSecuritySettings> lstAll, out List<VirtErrInfo> lstErr)
		{
			lstErr = new List<VirtErrInfo>();

			VirtErrInfo ci;

			// Every problem is collected rather than stopping at the first one, so btnSave_Click
			// can tell err-level results from warn-level ones.
			foreach (CNsSecuritySettings nss in lstAll)
			{
				ci = this.CheckInputVal_Protocol(nss.ProtocolSh);
				if (!ci.isSuccess())
				{
					lstErr.Add(ci);
				}
				ci = this.CheckInputVal_Verify(nss.VerifySh.ToString());
				if (!ci.isSuccess())
				{
					lstErr.Add(ci);
				}
				ci = this.CheckInputVal_FileUser(nss.FileUserSh);
				if (!ci.isSuccess())
				{
					lstErr.Add(ci);
				}

				// An entry without users adds one warning; otherwise every stored user's name and
				// password are checked.
				if (nss.ListUser == null || nss.ListUser.Count < 1)
				{
					ci = new VirtErrInfo(268447752UL, eErrLevel.warn, new object[0], new object[0]);
					lstErr.Add(ci);
				}
				else
				{
					foreach (CNsHvmUserData usr in nss.ListUser)
					{
						ci = this.CheckInputVal_LoginUser(usr.UserName);
						if (!ci.isSuccess())
						{
							lstErr.Add(ci);
						}
						ci = this.CheckInputVal_LoginPassword(usr.Password);
						if (!ci.isSuccess())
						{
							lstErr.Add(ci);
						}
					}
				}
			}

			// The count equals lstErr.Count; btnSave_Click ignores it and inspects the list.
			return lstErr.Count;
		}

		// Protocol 入力値のチェック
		//   チェックNGの対象：「tcp,tls,udp,auto」以外の値
		private VirtErrInfo CheckInputVal_Protocol(string prot)
		{
			VirtErrInfo rtn = VirtErrInfo.Success;

			string jpName = CLM_TITLE_NS_SHPROTCOL.Replace("\r\n", " ");
			string errMsg = "";

			// The value is mapped through GtoD and lowercased before the test. It is called with
			// display strings from the grid and with stored values from CheckInputValue_All. Only
			// "auto", "tcp", "tls" and "udp" pass.
			prot = this.lstDG_ShProtocol.GtoD(prot).ToLower();

			if (prot != "auto".ToLower()
				&& prot != "tcp".ToLower()
				&& prot != "tls".ToLower()
				&& prot != "udp".ToLower()
				)
			{
				errMsg = STR_ERRMSG_INVALID_PROTOCOL;

				rtn = new VirtErrInfo(268447755UL, eErrLevel.err, new object[] { jpName, errMsg }, new object[] { jpName });
			}

			return rtn;
		}
		// Verify 入力値のチェック
		//   チェックNGの対象：「true,false」以外の値
		private VirtErrInfo CheckInputVal_Verify(string veri)
		{
			VirtErrInfo rtn = VirtErrInfo.Success;

			string jpName = CLM_TITLE_NS_SHVERIFY.Replace("\r\n", " ");
			string errMsg = "";

			// After mapping and lowercasing, only "true" and "false" pass; "ON" becomes "True" and
			// then "true".
			veri = this.lstDG_ShVerify.GtoD(veri).ToLower();

			if (veri != bool.TrueString.ToLower()
				&& veri != bool.FalseString.ToLower()
				)
			{
				errMsg = STR_ERRMSG_INVALID_VERIFY;

				rtn = new VirtErrInfo(268447759UL, eErrLevel.err, new object[] { jpName, errMsg }, new object[] { jpName });
			}

			return rtn;
		}

		// LoginUserのチェック
		private VirtErrInfo CheckInputVal_LoginUser(string usr)
		{
			VirtErrInfo rtn = VirtErrInfo.Success;

			string jpName = CLM_TITLE_NS_USERNAME.Replace("\r\n", " ");
			string errMsg = "";

			// データ入力なしチェック
			if (string.IsNullOrEmpty(usr))
			{
				rtn = new VirtErrInfo(268447756UL, eErrLevel.warn, new object[] { jpName }, new object[0]);
				return rtn;
			}

			var NG_er = vsf.CheckHvmUserName(usr, out errMsg);
			if (NG_er.isError())
			{
				rtn = new VirtErrInfo(268447746UL, eErrLevel.err, new object[] { jpName, errMsg }, new object[] { jpName });
			}

			return rtn;
		}
		// PassWordのチェック
		private VirtErrInfo CheckInputVal_LoginPassword(string pass)
		{
			VirtErrInfo rtn = VirtErrInfo.Success;

			string jpName = CLM_TITLE_NS_PASSWORD.Replace("\r\n", " ");
			string errMsg = "";

			// データ入力なしチェック
			if (string.IsNullOrEmpty(pass))
			{
				rtn = new VirtErrInfo(268447757UL, eErrLevel.warn, new object[] { jpName }, new object[0]);
				return rtn;
			}

			var NG_er = vsf.CheckHvmUserPassword(pass, out errMsg);
			if (NG_er.isError())
			{
				rtn = new VirtErrInfo(268447747UL, eErrLevel.err, new object[] { jpName, errMsg }, new object[] { jpName });
			}

			return rtn;
		}

		// FileUserのチェック
		private VirtErrInfo CheckInputVal_FileUser(string fu)
		{
			// This check always returns Success, so file user values never block a save.
			VirtErrInfo rtn = VirtErrInfo.Success;

			return rtn;
		}

		// SETボタンの左クリック
		private void btnSave_Click(object sender, EventArgs e)
		{
			Button btn = sender as Button;
			if (btn == null) { return; }

			try
			{
				VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button", this.Text, btn.Text);

				// The grid and both buttons are disabled for the whole save. The finally block
				// re-enables them unconditionally, after the reload has set Save's state from the
				// row count.
				this.btnSave.Enabled = false;
				this.btnClose.Enabled = false;
				this.dgvNsSecSet.Enabled = false;

				List<CNsSecuritySettings> tmpSecSet;
				VirtErrInfo tErr;

				// セキュリティ設定情報の検索
				var rrtn = this.ReadNsSecuritySettings(out tmpSecSet);
				if (rrtn.isError())
				{
					tErr = new VirtErrInfo(268447751UL, eErrLevel.err, new object[] { rrtn.ToString() }, new object[0]);
					FormMessage.ShowDialog(this, "Error - " + btn.Text, tErr);
					VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return Error - Err={2}", this.Text, btn.Text, tErr.GetMsgWithEC());
					return;
				}

				// セキュリティ設定の値チェック
				List<VirtErrInfo> tErrs;
				this.CheckInputValue_All(tmpSecSet, out tErrs);
				// Any err-level result aborts before the confirmation. Warnings are only listed in
				// the confirmation text.
				if (tErrs.Exists(x => x.Level == eErrLevel.err))
				{
					// エラーがある場合は処理中断
					tErr = new VirtErrInfo(268447749UL, eErrLevel.err, new object[0], new object[0]);
					FormMessage.ShowDialog(this, "Error", tErr);
					VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return Error - Err={2}", this.Text, btn.Text, tErr.GetMsgWithEC());
					return;
				}
				else if (tErrs.Exists(x => x.Level == eErrLevel.warn))
				{
					// Warningメッセージの作成
					string WarnMsg = "";
					List<ulong> ECbuff = new List<ulong>();
					// Warnings are listed once per error code. For example, two rows both lacking
					// users give one line for that code, not two.
					tErrs.ForEach(x =>
					{
						if (ECbuff.Contains(x.ErrCode) == false)
						{
							WarnMsg += "   " + x.GetErrorMsg() + " (" + x.GetErrorCodeStr() + ")\r\n";
							ECbuff.Add(x.ErrCode);
						}
					});
					tErr = new VirtErrInfo(268447758UL, eErrLevel.warn, new object[] { WarnMsg }, new object[0]);

					// Confirmに飛ばすためのログ
					VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - Warning exist - Err={2}", this.Text, btn.Text, tErr.GetMsgWithEC());
				}
				else
				{
					// エラー/警告なしの情報
					tErr = new VirtErrInfo(268447748UL, eErrLevel.info, new object[0], new object[0]);
				}

				// 確認メッセージ
				DialogResult dlgrslt = FormMessage.ShowDialog(this, "Confirm - " + btn.Text, tErr, 1, MsgButtonType.Cancel);

				// 確認メッセージ(CANCEL)
				if (dlgrslt != DialogResult.OK)
				{
					VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return Cancel", this.Text, this.btnSave.Text);
					return;
				}

				// N.S.S.へStore
				// 作業中カーソルにする
				this.Cursor = Cursors.WaitCursor;
				DataGridViewExtender.SetMouseCursor(this.dgvNsSecSet, this.Cursor);
				DataGridViewExtender.SetMouseCursor(this.dgvHvmSecSet, this.Cursor);
				// DoEvents lets the wait cursor appear before the save call, which blocks the UI
				// thread.
				Application.DoEvents();

				// On a failed save the grid keeps its edits and its pink markers, since nothing is
				// reloaded.
				rrtn = this.vsf.SaveNsSecuritySettings(tmpSecSet);
				if (rrtn.isError())
				{
					tErr = new VirtErrInfo(268447750UL, eErrLevel.warn, new object[] { rrtn.ToString() }, new object[0]);
					FormMessage.ShowDialog(this, "Error - " + btn.Text, tErr);
					VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return Error - Err={2}", this.Text, btn.Text, tErr.GetMsgWithEC());
					return;
				}

				// Reloading the saved list makes it the new snapshot, so every pink marker clears
				// and a later close compares against the saved values.
				this.LoadNsSecuritySettings(tmpSecSet);

				// 完了メッセージ
				FormMessage.ShowDialog(this, btn.Text, VirtErrInfo.Success);
				VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button - return OK", this.Text, (sender as Button).Text);
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings::btnSave_Click()");
				VirtLog.OpeTrace(LogLevel.Warning, this.Text + " - return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
				MessageBox.Show(ex.Message, this.Text + " - " + btn.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				DataGridViewExtender.SetMouseCursor(this.dgvNsSecSet, this.Cursor);
				DataGridViewExtender.SetMouseCursor(this.dgvHvmSecSet, this.Cursor);

				this.btnSave.Enabled = true;
				this.btnClose.Enabled = true;
				this.dgvNsSecSet.Enabled = true;
			}
		}
		// CLOSEボタンの左クリック
		private void btnClose_Click(object sender, EventArgs e)
		{
			Button btn = sender as Button;
			if (btn == null) { return; }

			VirtLog.OpeTrace(LogLevel.Debug, "{0} - Click {1} Button", this.Text, btn.Text);

			// Close raises FormClosing, which runs the user-close path: read, compare and confirm.
			this.Close();
		}

		// 接続テストボタンの左クリック
		private VirtResult ConnTestProc(int idxCol, int idxRow)
		{
			VirtResult vrtn = VirtResult.SUCCESS;

			DataGridViewButtonDisableCell dgvbCell = null;
			DataGridView dgv = this.dgvNsSecSet;
			Cursor saveCursor = this.Cursor;
			VirtErrInfo vErr = VirtErrInfo.Success;
			try
			{
				// IsConnTesting makes CellMouseDown ignore left clicks, and tells FormClosing to
				// set IsReqClose. The finally block resets it on every exit.
				this.IsConnTesting = true;

				dgvbCell = dgv[idxCol, idxRow] as DataGridViewButtonDisableCell;
				if (dgvbCell == null)
				{
					return VirtResult.INVALID_PARAM;
				}

				// ボタンを操作不可
				dgvbCell.Enabled = false;
				// Disabling the whole grid stops edits and new clicks while DoEvents below keeps
				// the form responsive.
				dgvbCell.DataGridView.Enabled = false;
				this.Cursor = Cursors.WaitCursor;
				DataGridViewExtender.SetMouseCursor(dgv, Cursors.WaitCursor);

				// 登録済みのセキュリティ情報の取得
				CNsSecuritySettings nss;
				// The row is tested with its current, unsaved grid values, using the same reader
				// that Save uses.
				vrtn = this.ReadNsSecuritySettings(dgv.Rows[idxRow], out nss);
				if (vrtn.isError())
				{
					vErr = new VirtErrInfo(268447751UL, eErrLevel.err, new object[] { vrtn.ToString() }, new object[0]);
					FormMessage.ShowDialog(this, "Error - " + CLM_BUTTON_TITLE_CONNTEST, vErr);

					dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_NG];
					dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].ToolTipText = vErr.GetMsgWithEC();

					VirtLog.OpeTrace(LogLevel.Warning, "Faild FormHvmSecuritySettings.ReadNsSecuritySettings() - Err={0}", vErr.GetMsgWithEC());
					return vrtn;
				}

				// LoginUserに対象のIDを取得する
				// LoginUserにHvm情報が無い時はダミー情報を格納しておく
				CNsHvmUserData UsrDat = nss.GetHvmUser(VirtGlobal.LoginUser);
				// With no entry for the login user, an empty user object is passed, so the test
				// runs with empty credentials.
				if (UsrDat == null)
				{
					UsrDat = new CNsHvmUserData();
				}

				// 画像を処理中に更新して、エラー情報は初期化しておく
				dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_DO];
				dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].ToolTipText = STR_IMG_TOOLTIP_DO;

				VirtStopReq StopReq = new VirtStopReq();


				// The log shows only "*" when a password exists; the password itself is never
				// logged.
				VirtLog.OpeTrace(LogLevel.Debug, "Start HVM Connection Test : HVM IP Address={0}, Protocol={1}, Verify={2}, UserName={3}, Password={4}", nss.HvmIP, nss.ProtocolSh, nss.VerifySh, UsrDat.UserName, (string.IsNullOrEmpty(UsrDat.Password) ? "" : "*"));

				string PassRemain = "";

				bool bThreadLoop = true;
				// The worker writes vrtn, PassRemain and vErr through captured variables and
				// clears bThreadLoop when done. The UI thread reads those values only after the
				// loop ends.
				Thread thr = new Thread(new ParameterizedThreadStart(
					delegate (object x)
					{
						vrtn = this.vcf.HvmConnectionTest("", nss.HvmIP, out PassRemain, out vErr, StopReq,
						nss.ProtocolSh, nss.VerifySh.ToString(), UsrDat.UserName, UsrDat.Password, nss.FileUserSh);

						bThreadLoop = false;
					}));
				thr.Start();

				// The UI thread polls every 50 ms and runs DoEvents, so paint and close events are
				// handled while the worker runs.
				while (bThreadLoop)
				{
					Application.DoEvents();
					Thread.Sleep(50);

					// A close request ends the test process through StopReq, marks the row failed
					// with a "User Cancel" tooltip and returns ABORTED without waiting for the
					// worker.
					if (this.IsReqClose)
					{
						// 予め要求されていた場合は無条件に抜ける
						bThreadLoop = false;

						this.vvf.TerminateProcess(StopReq);

						// 上位設計に合わせる為にエラーを上げている
						vrtn = VirtResult.ABORTED;

						// 完了
						dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_NG];
						dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].ToolTipText = "User Cancel";

						VirtLog.OpeTrace(LogLevel.Info, "End   HVM Connection Test : Error=User Cancel(Form Closed)");
						return vrtn;
					}
				}

				// A failed test shows the worker's error info and stores it in the icon's tooltip.
				if (vrtn.isError())
				{
					FormMessage.ShowDialog(this, "Error - " + CLM_BUTTON_TITLE_CONNTEST, vErr);

					// 完了
					dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_NG];
					dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].ToolTipText = vErr.GetMsgWithEC();

					VirtLog.OpeTrace(LogLevel.Info, "End   HVM Connection Test : Error={0}", vErr.GetMsgWithEC());
					return vrtn;
				}

				FormMessage.ShowDialog(this, "OK - " + CLM_BUTTON_TITLE_CONNTEST, VirtErrInfo.Success);

				// 完了
				dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].Value = this.imgLstConnTest.Images[IMG_KEY_CONNTEST_OK];
				// The tooltip adds the remaining password lifetime. For example, a PassRemain of
				// "14" gives "Success", a new line and "Password Remain : 14[day]". An empty value
				// shows "-".
				dgv[CLM_NAME_NS_CONNTESTIMG, idxRow].ToolTipText = STR_IMG_TOOLTIP_OK + "\r\nPassword Remain : " + ((string.IsNullOrEmpty(PassRemain) ? "-" : PassRemain + "[day]"));

				VirtLog.OpeTrace(LogLevel.Debug, "End   HVM Connection Test : Success");
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormHvmSecuritySettings.ConnTestProc(Column=" + idxCol + ", Row=" + idxRow + ")");

				// An exception shows an internal-error dialog and returns EXCEPTION. The row's
				// icon is left as it was when the exception occurred.
				VirtErrInfo ErrDat = VirtErrInfo.InternalErrorOpe(CLM_BUTTON_TITLE_CONNTEST);
				vrtn = VirtResult.EXCEPTION;
				FormMessage.ShowDialog(this, "Error - " + CLM_BUTTON_TITLE_CONNTEST, ErrDat);
				VirtLog.OpeTrace(LogLevel.Warning, "End   HVM Connection Test : Error={0}", ErrDat.GetMsgWithEC());
			}
			finally
			{
				// ボタンを操作可に
				this.IsConnTesting = false;

				this.Cursor = saveCursor;
				DataGridViewExtender.SetMouseCursor(dgv, Cursors.Default);
				// The grid and the button cell are re-enabled on every exit, including the early
				// error returns.
				dgv.Enabled = true;
				if (dgvbCell != null)
				{
					dgvbCell.Enabled = true;
				}
			}

			return vrtn;
		}
	}
}
