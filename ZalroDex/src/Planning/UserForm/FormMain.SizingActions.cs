/*
 * Button handlers on the main form that load, save and delete a named sizing project, import a
 * server list into it, and edit the rows of the server group grid. The project name is always read
 * from the text of cmbSizingActionName, and every handler except the one that shows the condition
 * form stops with a warning when that text is empty. Four child forms (condition input, resource
 * selection, result and result chart) are created on first need, kept in fields and reused. Save
 * and import rebuild one SizingCondition from the first two forms and collect the result table
 * from the third. selectedActionInfo keeps the current project name and the one before it, updated
 * after each successful load or save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Planning.Function;


namespace ZalroDex.Planning.UserForm
{
	public partial class FormMain : Form, IFormPrgBar
	{
		/// <summary>
		/// サイジングプロジェクトを選択する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectActionName_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				// ComboBox.Text is whatever the box shows, so a typed name is accepted as well as
				// one picked from the list.
				string sizingActionName = cmbSizingActionName.Text;
				// The empty-name check runs before the wait cursor is set, and the finally block
				// resets the cursors on this early return as well.
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "    selected Sizing Action Name=" + sizingActionName);


				// ボタンクリック		
				this.Cursor = Cursors.WaitCursor;

				DataTable dtServerList;
				DataTable dtResult;
				SizingCondition condition;
				IFDetailList details;
				// All four outputs feed the grids and the child forms below. If the load throws,
				// the catch only shows the message, so selectedActionInfo, the buttons and the
				// group boxes keep their earlier state.
				VirtFunc.LoadSizingAction(sizingActionName, out dtServerList, out condition, out dtResult, out details);

				SizingConditionChoices choices;
				// The choices are used only by InitDataGridView further down, to set up the server
				// group grid.
				VirtFunc.GetSizingConditionChoices(out choices);
				// ============================================
				//// サイジング条件設定画面
				// ============================================
				if (fmInputSzgCdt != null)
				{
					// An existing condition form is reloaded in place rather than rebuilt, so a
					// window the user already has open stays the same instance.
					fmInputSzgCdt.LoadSizingConditon(condition);
				}
				else
				{
					List<DestinationBladeInfo> dstBldInf;
					// Blade information is fetched only when the form is built for the first time,
					// because the constructor is the only place it is passed.
					VirtFunc.GetDestinationBladeInfo(out dstBldInf);
					fmInputSzgCdt = new FormInputSizingCondition(condition, dstBldInf);
					fmInputSzgCdt.Owner = this;
				}

				// ============================================
				//// サイジングリソース設定画面
				// ============================================
				if (frmSelSzgRsrc != null)
				{
					// The resource form gets the same condition object the condition form was
					// given.
					frmSelSzgRsrc.LoadSizingResource(condition);
				}
				else
				{
					frmSelSzgRsrc = new FormSelectSizingResource(condition);
					frmSelSzgRsrc.Owner = this;
				}

				// ============================================
				//// サイジング結果画面
				// ============================================
				if (frmSzgResult != null)
				{
					// The result form is the only child form that is handed dtResult together with
					// the condition.
					frmSzgResult.LoadSizingResult(dtResult, condition);
				}
				else
				{
					// The result form gets this main form as an argument as well as Owner.
					frmSzgResult = new FormSizingResult(this, condition, dtResult);
					frmSzgResult.Owner = this;
				}

				// ============================================
				//// サイジングチャート画面
				// ============================================
				if (frmSzgRltChart != null && !frmSzgRltChart.IsDisposed)
				{
					// Unlike the other three forms, the chart is also checked for IsDisposed, so a
					// chart window that has been closed and disposed is replaced rather than
					// reused.
					frmSzgRltChart.LoadSizingResut(dtResult);
				}
				else
				{
					// A new chart is built whenever the field is null or the old instance is
					// disposed, and it is pointed back at the result form right away.
					frmSzgRltChart = new FormSizingResultChart(dtResult);
					frmSzgRltChart.Owner = this;
					// どこから呼ばれているのかおぼえる。サイジング結果画面を更新した時にサイジングチャートの画面更新を同時に行うため
					frmSzgRltChart.frmSizingResult = frmSzgResult;
				}
				// This keeps the link the other way round correct: if the chart was rebuilt but
				// the result form was reused, the result form would otherwise still point at the
				// disposed chart. frmSzgResult is never null here because the block above creates
				// it.
				if (frmSzgResult.frmSzgResChart != frmSzgRltChart)
				{
					frmSzgResult.frmSzgResChart = frmSzgRltChart;
				}

				// サーバーグループリスト
				// ============================================
				// データ テーブル グリッドをバインド
				InitDataGridView(ref dtServerList, ref choices);
				// 最大列幅に合わせて
				dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

				// The detail list is refreshed from the loaded project after the server grid has
				// been bound.
				InitDetailList(details);

				{
					// The previous name is copied into oldActionName before it is overwritten, so
					// both are available after the load.
					selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
					selectedActionInfo.strActionName = sizingActionName;

					// The buttons and group boxes are enabled only after every step above has
					// succeeded.
					btnSelectActionName.Enabled = true;
					btnSaveActionName.Enabled = true;
					btnDeleteActionName.Enabled = true;

					grpBoxSrvDatfile.Enabled = true;
					grpBoxCondition.Enabled = true;
					grpBoxSizing.Enabled = true;
					grpBoxServerGroupList.Enabled = true;
				}
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
			finally
			{
				// The cursors are reset here on every exit, including the empty-name return and
				// the exception path.
				this.Cursor = Cursors.Default;
				dtGrdVwServerGroupList.Cursor = Cursors.Default;
				dgvDetail.Cursor = Cursors.Default;
			}

			return;
		}

		/// <summary>
		/// サイジング結果を保存する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveActionName_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// サーバーリスト
				DataTable dtServerList = (DataTable)dtGrdVwServerGroupList.DataSource;

				// サイジング結果
				DataTable dtResult = new DataTable();
				// If the result form was never opened, an empty DataTable is saved. Otherwise a
				// Copy is saved, so saving works on a table detached from the form's own table.
				if (frmSzgResult != null)
				{
					DataTable dtSizigResult = frmSzgResult.GetResult();
					dtResult = dtSizigResult.Copy();
				}

				// サイジング条件
				SizingCondition condition = new SizingCondition();

				// サイジング条件設定画面
				if (fmInputSzgCdt != null)
				{
					// The same condition object is passed by ref first to the condition form and
					// then to the resource form, and each fills in its part. When neither form
					// exists, a fresh SizingCondition is saved with only its name set.
					VirtResult retVal = fmInputSzgCdt.GetSizingCondition(ref condition);
					// INVALID_PARAM (a partly filled form) is accepted as well as SUCCESS; only other results stop the save.
					if (retVal != VirtResult.SUCCESS && retVal != VirtResult.INVALID_PARAM)
					{
						VirtLog.Trace(LogType.Ope, LogLevel.Debug,
							VirtLog._FncLine() + "return Err=Failed !");

						MessageBox.Show("Failed !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				// サイジングリソース設定画面
				if (frmSelSzgRsrc != null)
				{
					// The resource form fills the same condition that the condition form filled
					// above, with the same rule on which results are accepted.
					VirtResult retVal = frmSelSzgRsrc.GetSizingResource(ref condition);
					if (retVal != VirtResult.SUCCESS && retVal != VirtResult.INVALID_PARAM)
					{
						VirtLog.Trace(LogType.Ope, LogLevel.Debug,
							VirtLog._FncLine() + "return Err=Failed !");

						MessageBox.Show("Failed !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				// The name is set after both forms have written to the condition, so the condition
				// always carries the name from the combo box.
				condition.SizingActionName = sizingActionName;

				// リストⅡ登録内容取得
				IFDetailList details;
				// The details are read from the current contents of the detail grid, not from what
				// was last loaded.
				GetIFDetailList(out details);

				// 保存
				VirtResult result = VirtFunc.SaveSizingAction(sizingActionName, selectedActionInfo.strActionName,
					ref dtServerList, condition, dtResult, details, true);
				// On success the combo box gets the name added and selectedActionInfo moves on. On
				// failure nothing local changes, and only the result code is shown.
				if (result == VirtResult.SUCCESS)
				{
					selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
					selectedActionInfo.strActionName = sizingActionName;
					AddItemComboBox(ref cmbSizingActionName, sizingActionName);

					MessageBox.Show("success",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return OK");
				}
				else
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Error,
						VirtLog._FncLine() + "return Err=(VirtFunc.SaveSizingAction)" + result.ToString());

					MessageBox.Show("Failed Save Sizing Action ! Err=" + result.ToString(),
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// サイジング結果を削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeleteActionName_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Only OK goes on to delete. Cancel is logged, and the handler still ends with the
				// OK trace.
				DialogResult ret = MessageBox.Show("Are you sure ?\r\nName : " + sizingActionName,
					((Button)sender).Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (ret == DialogResult.OK)
				{
					// 削除
					this.Cursor = Cursors.WaitCursor;

					// On failure the cursors are reset before the modal message box so that it is
					// not shown under a wait cursor. The finally block resets them again.
					VirtResult result = VirtFunc.DeleteSizingAction(sizingActionName);
					if (result != VirtResult.SUCCESS)
					{
						VirtLog.Trace(LogType.Ope, LogLevel.Debug,
							VirtLog._FncLine() + "return Err=(VirtFunc.DeleteSizingAction)" + result.ToString());

						this.Cursor = Cursors.Default;
						dtGrdVwServerGroupList.Cursor = Cursors.Default;
						dgvDetail.Cursor = Cursors.Default;
						MessageBox.Show("Failed Delete Sizing Action !",
							((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// ============================================
					((DataTable)dtGrdVwServerGroupList.DataSource).Clear();

					// After a successful delete, the bound table is cleared in place, so the grid
					// stays bound but empty, and the name leaves the combo box. selectedActionInfo
					// is not changed here.
					RemoveItemComboBox(ref cmbSizingActionName, sizingActionName);
					// ============================================
				}
				else
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "    Delete Cancel");
				}
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				dtGrdVwServerGroupList.Cursor = Cursors.Default;
				dgvDetail.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// サーバーリストをインポートする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnImportServerList_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return; // 途中で中断
				}

				// The folder is chosen with the form's own FolderBrowserDialog, and the new-folder
				// button is turned off. Any result other than OK ends the import with nothing
				// changed.
				folderBrowserDialogServerList.ShowNewFolderButton = false;
				folderBrowserDialogServerList.Description = "Please select the folder.";
				DialogResult dil = folderBrowserDialogServerList.ShowDialog();
				if (dil != DialogResult.OK)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "    Import Cancel");

					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return OK");
					return; // 途中で中断
				}

				string FolderPath = folderBrowserDialogServerList.SelectedPath;
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "    Selected Folder=\"" + FolderPath + "\"");

				// An empty path after OK also ends the handler quietly, before any wait cursor or
				// save.
				if (FolderPath.Length == 0)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return OK");
					return;
				}

				// The wait cursor is set on the form and on both grids, and the finally block
				// resets all three.
				this.Cursor = Cursors.WaitCursor;
				dtGrdVwServerGroupList.Cursor = Cursors.WaitCursor;
				dgvDetail.Cursor = Cursors.WaitCursor;

				// サイジング条件
				SizingConditionChoices choices;
				// The choices are needed to rebind the grid once the import has filled the server
				// table.
				VirtFunc.GetSizingConditionChoices(out choices);

				// サイジング結果
				DataTable dtResult = new DataTable();
				// The result table and the condition are gathered exactly as the save handler
				// gathers them, because the project is saved before the import.
				if (frmSzgResult != null)
				{
					DataTable dtSizigResult = frmSzgResult.GetResult();
					dtResult = dtSizigResult.Copy();
				}

				// サイジング条件
				SizingCondition condition = new SizingCondition();

				// サイジング条件設定画面
				if (fmInputSzgCdt != null)
				{
					VirtResult retVal = fmInputSzgCdt.GetSizingCondition(ref condition);
					if (retVal != VirtResult.SUCCESS && retVal != VirtResult.INVALID_PARAM)
					{
						VirtLog.Trace(LogType.Ope, LogLevel.Debug,
							VirtLog._FncLine() + "return Err=Failed !");

						MessageBox.Show("Failed !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				// サイジングリソース設定画面
				if (frmSelSzgRsrc != null)
				{
					VirtResult retVal = frmSelSzgRsrc.GetSizingResource(ref condition);
					if (retVal != VirtResult.SUCCESS && retVal != VirtResult.INVALID_PARAM)
					{
						VirtLog.Trace(LogType.Ope, LogLevel.Debug,
							VirtLog._FncLine() + "return Err=Failed !");

						MessageBox.Show("Failed !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				condition.SizingActionName = sizingActionName;

				// サーバーリスト
				DataTable dtServerList = new DataTable();
				// The grid's table is copied, so the save and the import below work on a detached
				// table. The grid only sees the changes when it is rebound to this copy at the
				// end.
				dtServerList = ((DataTable)dtGrdVwServerGroupList.DataSource).Copy();

				// リストⅡ登録内容取得
				IFDetailList details;
				GetIFDetailList(out details);

				// 保存
				VirtResult result = VirtFunc.SaveSizingAction(sizingActionName, selectedActionInfo.strActionName,
					ref dtServerList, condition, dtResult, details, true);
				// The import runs only after the project has been saved. A failed save stops the
				// handler here, and no files are read.
				if (result == VirtResult.SUCCESS)
				{
					selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
					selectedActionInfo.strActionName = sizingActionName;
					AddItemComboBox(ref cmbSizingActionName, sizingActionName);
				}
				else
				{
					this.Cursor = Cursors.Default;
					dtGrdVwServerGroupList.Cursor = Cursors.Default;
					dgvDetail.Cursor = Cursors.Default;

					VirtLog.Trace(LogType.Ope, LogLevel.Error,
						VirtLog._FncLine() + "return Err=(VirtFunc.SaveSizingAction)" + result.ToString());

					MessageBox.Show("Failed Save Sizing Action ! Err=" + result.ToString(),
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// A VirtConfirmException from the import is logged and then ignored, so the
				// handler goes on to rebind the grid. Any other exception reaches the outer catch.
				try
				{
					// dtServerList is passed by ref, and whatever it holds after this call is what
					// gets bound to the grid below.
					VirtResult importResult = VirtFunc.RegisterImportFile(FolderPath, sizingActionName, ref dtServerList, condition, dtResult, true);
					if (importResult != VirtResult.SUCCESS)
					{
						this.Cursor = Cursors.Default;
						dtGrdVwServerGroupList.Cursor = Cursors.Default;
						dgvDetail.Cursor = Cursors.Default;

						VirtLog.Trace(LogType.Ope, LogLevel.Error,
							VirtLog._FncLine() + "return Err=(VirtFunc.RegisterImportFile)" + importResult.ToString());

						MessageBox.Show("Failed Import Server List !",
							((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
				catch (ZalroDex.Common.VirtException.VirtConfirmException cefftEx)
				{
					// 無視
					VirtLog.ExceptionTrace(cefftEx, "");
				}

				// 物理IF情報のカウントが0の場合に、ダミー情報をセットする
				IFDetailList defIFDetails;
				// The detail list shown after the import comes from SetDummyNICList, worked out
				// from the imported server table, and not from the grid's previous details.
				SetDummyNICList(dtServerList, out defIFDetails);

				// ============================================
				// データ テーブル グリッドをバインド
				InitDataGridView(ref dtServerList, ref choices);
				// 最大列幅に合わせて
				dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

				// Bound after the server grid, in the same order as the load handler.
				InitDetailList(defIFDetails);

				{
					// The name is recorded again here, after the grid and detail list have been
					// rebuilt.
					selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
					selectedActionInfo.strActionName = sizingActionName;

					AddItemComboBox(ref cmbSizingActionName, sizingActionName);
				}
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				dtGrdVwServerGroupList.Cursor = Cursors.Default;
				dgvDetail.Cursor = Cursors.Default;
			}
		}

		private void btnAddServerListRow_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// When the grid is bound, the row goes into the DataTable and the grid shows it
				// through the binding. Only an unbound grid gets its row added directly.
				DataTable dt = (DataTable)dtGrdVwServerGroupList.DataSource;
				if (dt != null)
				{
					DataRow row = dt.NewRow();
					dt.Rows.Add(row);
				}
				else
				{
					dtGrdVwServerGroupList.Rows.Add();
				}
				// The columns are resized to fit, since the new row may change the widest cell.
				dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnDelServerListRow_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Each selected row is removed by its index at the time of removal. With no row
				// selected, nothing is removed and only the resize runs.
				foreach (DataGridViewRow r in dtGrdVwServerGroupList.SelectedRows)
				{
					dtGrdVwServerGroupList.Rows.RemoveAt(r.Index);
				}

				dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnCopyServerListRow_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				string sizingActionName = cmbSizingActionName.Text;
				if (sizingActionName.Length < 1)
				{
					VirtLog.Trace(LogType.Ope, LogLevel.Debug,
						VirtLog._FncLine() + "return Err=Input Sizing Project Name !");

					MessageBox.Show("Input Sizing Project Name !",
						((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The copy runs only when exactly one row is selected. With zero or several rows
				// selected, the handler only resizes the columns.
				if (dtGrdVwServerGroupList.SelectedRows.Count == 1)
				{
					int selectedRowIndex = dtGrdVwServerGroupList.SelectedRows[0].Index;

					// =====================================
					DataTable dt = (DataTable)dtGrdVwServerGroupList.DataSource;
					if (dt != null)
					{
						DataRow row = dt.NewRow();
						int col = 0;
						// Cells are copied by position, so cell 0 goes to table column 0, cell 1
						// to column 1, and so on. A grid with more cells than the table has
						// columns makes the indexer throw, and the outer catch reports it.
						foreach (DataGridViewCell cel in dtGrdVwServerGroupList.Rows[selectedRowIndex].Cells)
						{
							row[col] = cel.Value;
							col++;
						}
						// The copy's server name is overwritten so it can be told apart from its
						// source. A table without a SrvName column makes this line throw.
						row["SrvName"] = "New Server";

						// The copy is inserted directly below its source. For example, a selected
						// index of 2 puts the new row at position 3. When the grid has no bound
						// table, nothing is copied.
						dt.Rows.InsertAt(row, selectedRowIndex + 1);
					}
					// =====================================
				}

				// 最大列幅に合わせて
				dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnViewSizingCondition_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

				// ============================================
				//// サイジング条件設定画面
				// ============================================
				if (fmInputSzgCdt == null)
				{
					// On first use the condition form is built with an empty SizingCondition.
					// Later clicks reuse the instance, which shows whatever the last project load
					// put into it.
					List<DestinationBladeInfo> dstBldInf;
					VirtFunc.GetDestinationBladeInfo(out dstBldInf);
					fmInputSzgCdt = new FormInputSizingCondition(new SizingCondition(), dstBldInf);
					fmInputSzgCdt.Owner = this;
				}
				// Show is modeless, so this handler returns at once while the form stays open
				// beside the main form.
				fmInputSzgCdt.Show(); // （モードレス）

				VirtLog.Trace(LogType.Ope, LogLevel.Debug,
					VirtLog._FncLine() + "return OK");
			}
			catch (Exception ex)
			{
				VirtLog.Trace(LogType.Ope, LogLevel.Error,
					VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
				MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// No wait cursor is set in this handler; the reset only keeps the cursors in their
				// normal state.
				this.Cursor = Cursors.Default;
				dtGrdVwServerGroupList.Cursor = Cursors.Default;
				dgvDetail.Cursor = Cursors.Default;
			}
		}
	}
}
