/*
 * Handles the events of a WinForms dialog that registers, unregisters and renames migration WWNs.
 * Two check trees feed the WWN grid: the target tree holds servers, chassis, HVMs and LPARs, and
 * the other holds storage. When the user checks a node, the change spreads to its children and
 * syncs its parents, then the list, the summary and the buttons are refreshed. Grid handlers keep
 * the selection checkboxes, WWNList's checked state and the cell colours in step; in simple mode a
 * selection also spreads to rows that share the same VFC WWN. Each button sends its work to
 * WriteWWNInfoSingleLine or WriteWWNInfo, chosen by rbWWNSimple, and nickname edits pass through a
 * FormMigrationWWNNickname dialog first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationRegistWWN : Form, IFormPrgBar
	{
		/// <summary>
		/// After the cascade and refresh, walks four levels of the target tree and copies each
		/// node's Checked into the server, chassis, HVM and LPAR dictionaries; only keys already
		/// present are updated, so a node not seeded in a dictionary is ignored.
		/// </summary>
		private void tvTarget_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Setting Checked from code raises AfterCheck again with Action Unknown; returning
				// here keeps CheckAllChildNodes and TreeCheckSync below from re-entering this
				// handler for every node they change.
				if (e.Action == TreeViewAction.Unknown)
				{
					return;
				}

				// Children are set before TreeCheckSync so that parents are computed from the
				// updated children; the list, summary and buttons then reflect the final tree
				// state.
				TreeViewExtender.CheckAllChildNodes(e.Node, e.Node.Checked);
				TreeViewExtender.TreeCheckSync(e.Node.TreeView);

				ViewWWNList();
				ShowSummary();
				EnableButtons();

				foreach (TreeNode nodeServer in tvTarget.Nodes)
				{
					// Every top-level node writes to the single "BladeServer" key, so with several
					// top nodes the last one visited decides the stored value.
					if (DicServerChecked.ContainsKey("BladeServer"))
					{
						DicServerChecked["BladeServer"] = nodeServer.Checked;
					}

					foreach (TreeNode nodeChas in nodeServer.Nodes)
					{
						if (DicChassisChecked.ContainsKey(nodeChas.Name))
						{
							DicChassisChecked[nodeChas.Name] = nodeChas.Checked;
						}

						foreach (TreeNode nodeHvm in nodeChas.Nodes)
						{
							if (DicHvmChecked.ContainsKey(nodeHvm.Name))
							{
								DicHvmChecked[nodeHvm.Name] = nodeHvm.Checked;
							}
							foreach (TreeNode nodeLpar in nodeHvm.Nodes)
							{
								if (DicLparChecked.ContainsKey(nodeLpar.Name))
								{
									DicLparChecked[nodeLpar.Name] = nodeLpar.Checked;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::tvTarget_AfterCheck()");
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, "[" + this.Name + "]tvTarget_AfterCheck" + ex.Message);
			}
		}

		/// <summary>
		/// Same cascade and refresh as the target tree handler; the storage tree has no
		/// checked-state dictionaries to update.
		/// </summary>
		private void tvStorage_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				if (e.Action == TreeViewAction.Unknown)
				{
					return;
				}

				TreeViewExtender.CheckAllChildNodes(e.Node, e.Node.Checked);
				TreeViewExtender.TreeCheckSync(e.Node.TreeView);

				ViewWWNList();
				ShowSummary();
				EnableButtons();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::tvStorage_AfterCheck()");
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, "[" + this.Name + "]tvStorage_AfterCheck" + ex.Message);
			}
		}

		/// <summary>
		/// 指定したノードのチェック状態にあわせて親ノードのチェック状態を更新する
		/// </summary>
		/// <param name="oya">親ノード</param>
		/// <returns>true:正常終了 / false:警告終了</returns>
		/// <remarks>
		/// 子ノードが1つでも false なら親ノードは false になる
		/// </remarks>
		public bool TreeCheckSync(TreeNode oya)
		{
			// Works post-order: a child that has children is resolved first, which also sets that
			// child's Checked, and it is then folded into ret. Example: with child A checked and
			// child B holding B1 checked and B2 unchecked, B becomes false and so does the parent.
			// A node with no children ends with ret true and is set checked. On an exception it
			// returns false, possibly before the parent was updated.
			try
			{
				bool ret = true;
				foreach (TreeNode c in oya.Nodes)
				{
					if (c.Nodes.Count != 0)
					{	//子ノードがあったら再帰
						ret &= TreeCheckSync(c);
					}
					ret &= c.Checked;
				}
				oya.Checked = ret;

				return ret;
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::TreeCheckSync()");
				return false;
			}
		}

		/// <summary>
		/// ノード名でノード検索する
		/// </summary>
		/// <param name="tv">ノードツリー</param>
		/// <param name="NodeName">ノード名</param>
		/// <returns>検索したノード(未検出時は null)</returns>
		public TreeNode FindNodeByNodeName(TreeView tv, string NodeName)
		{
			// Searches the root nodes in order and returns the first match from the node overload,
			// so with duplicate names the earliest node in depth-first pre-order wins; a null tree
			// returns null.
			try
			{
				if (tv == null) return null;

				foreach (TreeNode oya in tv.Nodes)
				{
					TreeNode node = FindNodeByNodeName(oya, NodeName);
					if (node != null) return node;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::FindNodeByNodeName()");
			}

			return null;
		}

		/// <summary>
		/// ノード名でノード検索する
		/// </summary>
		/// <param name="Node">ノード</param>
		/// <param name="NodeName">ノード名</param>
		/// <returns>検索したノード(未検出時は null)</returns>
		public TreeNode FindNodeByNodeName(TreeNode Node, string NodeName)
		{
			// Tests the node itself before its children and recurses depth-first; names are
			// compared with ordinal, case-sensitive string equality. Exceptions are logged and
			// treated as not found.
			try
			{
				if (Node == null) return null;

				if (Node.Name == NodeName) return Node;

				foreach (TreeNode tn in Node.Nodes)
				{
					TreeNode node = FindNodeByNodeName(tn, NodeName);
					if (node != null) return node;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::FindNodeByNodeName()");
			}

			return null;
		}

		#region WWN一覧のイベントハンドラ
		/// <summary>
		/// 全選択チェックボックスを描画する
		/// </summary>
		private void dgvWWNList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			DataGridView dgv = this.dgvWWNList;

			try
			{
				//選択行の色調整
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgv[e.ColumnIndex, e.RowIndex].ReadOnly)
				{
					// Colours are adjusted only for read-only data cells: a fully selected row
					// gets the list selection colours, while a single selected cell gets a muted
					// look instead.
					if (dgv.Rows[e.RowIndex].Selected)
					{
						dgv[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = this.MPListSelectBKCol;
						dgv[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = this.MPListSelectFRCol;
					}
					else if (dgv[e.ColumnIndex, e.RowIndex].Selected)
					{
						// In array columns the selection back colour is copied from the cell's own
						// BackColor, so the array highlight stays visible while selected; other
						// columns use the read-only colours.
						if (this._lstArrayColumn.Contains(dgvWWNList.Columns[e.ColumnIndex].Name))
						{
							//黄色
							dgv[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = dgv[e.ColumnIndex, e.RowIndex].Style.BackColor;
							dgv[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = this.MPListROFRColMng;
						}
						else
						{
							dgv[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = this.MPListROBKColMng;
							dgv[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = this.MPListROFRColMng;
						}
					}
				}

				//全選択チェックボックスの描画
				if (e.RowIndex < 0 && e.ColumnIndex == 0)
				{
					// チェックボックスの位置の設定
					Point p = new Point();
					// Centres a 12-pixel square in the header cell: for a 40 by 24 cell at (0,0),
					// the box is drawn at (14,6).
					p.X = e.CellBounds.X + (e.CellBounds.Width - 12) / 2;
					p.Y = e.CellBounds.Y + (e.CellBounds.Height - 12) / 2;

					// チェックボックスの状態の設定
					CheckBoxState state;
					// The header box shows only the dgvWWNList_SelAll flag, not the rows' actual
					// values.
					if (this.dgvWWNList_SelAll)
					{
						state = CheckBoxState.CheckedNormal;
					}
					else
					{
						state = CheckBoxState.UncheckedNormal;
					}

					// DataGridViewCheckBoxColumnの描画
					e.PaintBackground(e.ClipBounds, false);
					CheckBoxRenderer.DrawCheckBox(e.Graphics, p, state);
					// Handled stops the grid from painting its default header content over the
					// drawn box.
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::dgvWWNList_CellPainting()");
			}
		}

		/// <summary>
		/// セルのクリックを処理する
		/// </summary>
		private void dgvWWNList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				DataGridView dgv = this.dgvWWNList;

				//選択チェックボックス
				if (dgv.Columns[e.ColumnIndex].Name == COL_NAME_SELECT)
				{
					// A header click (RowIndex below 0) toggles select-all; a row click in simple
					// mode spreads the new state to rows with the same VFC WWN.
					if (e.RowIndex < 0)
					{
						// 全選択チェックボックス
						this.dgvWWNList_SelAll = !this.dgvWWNList_SelAll;

						// チェックボックスをただちにCommitする
						dgv.CurrentCell = null;

						// 全行の状態を更新する
						foreach (DataGridViewRow row in dgv.Rows)
						{
							// Hidden rows keep their state. Rows with no security, security type
							// None, or VFC status Unknown or Deleted are skipped and are never set
							// by select-all.
							if (row.Visible == true)
							{
								StorageSettingData tag = (StorageSettingData)row.Tag;
								//「登録」のみ
								if (tag.Security == null || tag.Security.SecurityType == StorageSecurityType.None || tag.vfcRgstStat == RegisteredStatus.Unknown || tag.vfcRgstStat == RegisteredStatus.Deleted)
								{
									continue;
								}
								row.Cells[COL_NAME_SELECT].Value = this.dgvWWNList_SelAll;
								WWNList.SetChecked(tag.ID, this.dgvWWNList_SelAll);
								if (this.rbWWNSimple.Checked && tag.Security != null && tag.Security.SecurityType != StorageSecurityType.None && tag.vfcRgstStat != RegisteredStatus.Unknown)
								{
									// In simple mode each row also sets every row whose setting is
									// in the GetSameVFcWWNSettingdata result for its tag. bValue
									// is the negated flag, so !bValue equals dgvWWNList_SelAll.
									// All rows are scanned for each visible row, so the cost grows
									// with the square of the row count.
									var lstSameWWNSetting = GetSameVFcWWNSettingdata(tag, WWNList.ListStorageSettingData);
									bool bValue = !this.dgvWWNList_SelAll;
									foreach (DataGridViewRow temp in dgv.Rows)
									{
										var tempSetting = (StorageSettingData)temp.Tag;
										foreach (var templinq in lstSameWWNSetting)
										{
											if (templinq.Security != null && templinq.Security.SecurityType != StorageSecurityType.None && templinq.vfcRgstStat != RegisteredStatus.Unknown && templinq.vfcRgstStat != RegisteredStatus.Deleted && tempSetting.ID == templinq.ID)
											{
												temp.Cells[COL_NAME_SELECT].Value = !bValue;
												WWNList.SetChecked(templinq.ID, !bValue);
											}
										}
									}
								}
							}
						}

						// 描画を更新する
						dgv.Refresh();
					}
					else if (this.rbWWNSimple.Checked)
					{
						StorageSettingData tag = (StorageSettingData)dgvWWNList.Rows[e.RowIndex].Tag;
						if (tag.Security != null && tag.Security.SecurityType != StorageSecurityType.None && tag.vfcRgstStat != RegisteredStatus.Unknown)
						{
							var lstSameWWNSetting = GetSameVFcWWNSettingdata(tag, WWNList.ListStorageSettingData);
							// Value is read before the CommitEdit call below; matching rows,
							// including this row if it is in the list, get its negation.
							bool bValue = (bool)dgvWWNList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
							foreach (DataGridViewRow temp in dgv.Rows)
							{
								var tempSetting = (StorageSettingData)temp.Tag;
								foreach (var templinq in lstSameWWNSetting)
								{
									if (templinq.Security != null && templinq.Security.SecurityType != StorageSecurityType.None && templinq.vfcRgstStat != RegisteredStatus.Unknown && templinq.vfcRgstStat != RegisteredStatus.Deleted && tempSetting.ID == templinq.ID)
									{
										temp.Cells[COL_NAME_SELECT].Value = !bValue;
										WWNList.SetChecked(templinq.ID, !bValue);
									}
								}
							}
						}
					}
					// Commits the checkbox edit so that Value holds the committed state before it
					// is read back and written into WWNList for the clicked row.
					dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
					dgv.Refresh();
					if (e.RowIndex >= 0)
					{
						bool bValue = (bool)dgvWWNList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
						StorageSettingData tag = (StorageSettingData)dgvWWNList.Rows[e.RowIndex].Tag;
						WWNList.SetChecked(tag.ID, bValue);
					}

					// Runs after WWNList is updated, so button availability follows the final
					// selection.
					EnableButtons();
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FromMigrationRegistWWN::dgvWWNList_CellContentClick()");
				MessageBox.Show(ex.Message,
							    Text + " - " + this.btnUnregister.Text,
							    MessageBoxButtons.OK,
							    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// セルの比較を行う
		/// IPアドレスは文字列として正しい比較を行うため「ゼロ埋めした文字列」で比較する
		/// </summary>
		private void dgvWWNList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			// The as-casts give null for non-string values; int.TryParse then fails and the grid's
			// default comparison is used.
			string s1 = e.CellValue1 as string;
			string s2 = e.CellValue2 as string;

			var dgv = sender as DataGridView;
			if (dgv == null)
			{
				return;
			}
			switch (e.Column.Name)
			{
				case COL_NAME_ARRAYIP0:
				case COL_NAME_ARRAYIP1:
					string k1 = VirtLib.MakeIpZeroExtend(s1);
					string k2 = VirtLib.MakeIpZeroExtend(s2);
					e.SortResult = k1.CompareTo(k2);
					// Setting Handled to false on a tie lets the grid apply its default comparison
					// rather than report the pair as equal.
					if (e.SortResult == 0)
					{	//一致したら次の評価に回す
						e.Handled = false;
					}
					else
					{
						e.Handled = true;
					}
					break;
				case COL_NAME_LPARNO:
				case COL_NAME_PORTNO:
					int p1;
					int p2;
					// If either value is not an integer, the default comparison handles the pair.
					// Example: "3" against "12" gives -9, so 3 sorts first, unlike in text order.
					if (!int.TryParse(s1, out p1) || !int.TryParse(s2, out p2))
					{
						e.Handled = false;
						break;
					}
					e.SortResult = p1 - p2;
					if (e.SortResult == 0)
					{
						e.Handled = false;
					}
					else
					{
						e.Handled = true;
					}
					break;
				case COL_NAME_REGISTINFO_VFC:
				case COL_NAME_REGISTINFO_MIG:
				case COL_NAME_CHASSISID:
				case COL_NAME_HVMIP:
				case COL_NAME_HVMID:
					// These columns sort by the key stored in each cell's Tag, not by the
					// displayed text; a null Tag in the first cell makes CompareTo throw, and
					// nothing here catches it.
					string k3 = dgv[e.Column.Index, e.RowIndex1].Tag as string;
					string k4 = dgv[e.Column.Index, e.RowIndex2].Tag as string;
					e.SortResult = k3.CompareTo(k4);
					if (e.SortResult == 0)
					{
						e.Handled = false;
					}
					else
					{
						e.Handled = true;
					}
					break;
				// Any other column leaves Handled false and uses the default sorting.
				default:
					break;
			}
		}

		/// <summary>
		/// セルの値が変更された時の処理を行う
		/// </summary>
		private void dgvWWNList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The loading flag suppresses colouring and validation while rows are being filled
			// from code.
			if (this.mbLodingWWNList == true) return;							//ロード中フラグが立っているなら何もしない
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;	//ヘッダーの処理は何もしない
			}

			bool isNicknameUpdate = false;
			//初期化
			VirtErrInfo nickNameErrCode = VirtErrInfo.Success;
			Color col = dgvWWNList.DefaultCellStyle.BackColor;

			if (this.dgvWWNList.Columns[e.ColumnIndex].Name == COL_NAME_MIGWWNNICKNAME)
			{
				//ニックネームが変更された場合のみ
				string nname = this.dgvWWNList[e.ColumnIndex, e.RowIndex].Value as string;				//dgvの中の値         
				// The Tag holds the nickname as loaded. A changed value is marked pink, and
				// editing it back to the loaded text restores the normal colour.
				string backupnname = this.dgvWWNList[e.ColumnIndex, e.RowIndex].Tag as string;            //退避しておいた値

				if (backupnname != nname)
				{
					isNicknameUpdate = true;
				}

				if (_lstArrayColumn.Exists(x => x == this.dgvWWNList.Columns[e.ColumnIndex].Name))
				{
					//アレイの色を継承する
					col = MPListROYEColMng;
				}

				//ニックネームをチェック
				nickNameErrCode = this.CheckNickname(nname);

				// A failed CheckNickname sets ErrorText so the grid shows its error icon; an empty
				// string clears the icon once the name is valid. EnableButtons then re-evaluates
				// the buttons.
				if (nickNameErrCode.isSuccess())
				{
					this.dgvWWNList[e.ColumnIndex, e.RowIndex].ErrorText = "";
				}
				else
				{
					this.dgvWWNList[e.ColumnIndex, e.RowIndex].ErrorText = nickNameErrCode.GetErrorMsg();
				}

				this.EnableButtons();
			}
			else if (_lstArrayColumn.Contains(dgvWWNList.Columns[e.ColumnIndex].Name))
			{
				// Other cells get a colour by column group: array columns use the yellow read-only
				// colour, columns outside the input list use the read-only background, and input
				// columns keep the grid default.
				col = this.MPListROYEColMng;
			}
			else if (!_lstInputColumn.Contains(dgvWWNList.Columns[e.ColumnIndex].Name))
			{
				col = this.MPListROBKColMng;
			}


			// Pink overrides the group colour only for a changed nickname.
			if (isNicknameUpdate)
			{
				//色を変える
				this.dgvWWNList[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Pink;
			}
			else
			{
				//色を通常に戻す
				this.dgvWWNList[e.ColumnIndex, e.RowIndex].Style.BackColor = col;
			}
		}

		/// <summary>
		/// セルのエラーを処理する
		/// </summary>
		private void dgvWWNList_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling this event stops the grid's default error dialog, so the exception is only
			// logged.
			VirtLog.ExceptionTrace(e.Exception, "");
		}
		#endregion

		#region ボタンのイベントハンドラ
		private void btnClose_Click(object sender, EventArgs e)
		{
			VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnClose.Text);

			this.Close();
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnUpdate.Text);

				// After the reload, sort arrows are cleared so that no header shows a sort
				// direction.
				updateData();


				foreach (DataGridViewColumn dgvc in this.dgvWWNList.Columns)
				{
					dgvc.HeaderCell.SortGlyphDirection = SortOrder.None;
				}

			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::btnUpdate_Click()");
				VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)"
												  + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
				MessageBox.Show(ex.Message,
							    Text + " - " + this.btnUnregister.Text,
							    MessageBoxButtons.OK,
							    MessageBoxIcon.Error);
			}
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnRegister.Text);

				// Simple mode uses the single-line writer and the detailed view uses WriteWWNInfo,
				// both with Cmd_type.Add.
				if (this.rbWWNSimple.Checked)
				{
					//シンプルの登録
					this.WriteWWNInfoSingleLine(Cmd_type.Add);
				}
				else
				{
					this.WriteWWNInfo(Cmd_type.Add);
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::btnRegister_Click()");
				VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)"
												  + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
				MessageBox.Show(ex.Message,
							    Text + " - " + this.btnUnregister.Text,
							    MessageBoxButtons.OK,
							    MessageBoxIcon.Error);
			}
		}

		private void btnUnregister_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnUnregister.Text);

				// Same dispatch with Cmd_type.Deleate; failures here are only logged, and no
				// message box is shown.
				if (this.rbWWNSimple.Checked)
				{
					//シンプルの登録解除
					this.WriteWWNInfoSingleLine(Cmd_type.Deleate);
				}
				else
				{
					this.WriteWWNInfo(Cmd_type.Deleate);
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::btnUnregister_Click()");
				VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)"
												  + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
			}
		}

		/// <summary>ニックネーム変更パネル</summary>
		private void btnChangeNickname_Click(object sender, EventArgs e)
		{
			// Declared outside try so that finally can dispose it if an exception occurs after it
			// is created.
			FormMigrationWWNNickname form = null;

			try
			{
				VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnChangeNickname.Text);

				List<StorageSettingData> datasetting = new List<StorageSettingData>();

				List<CLparData> lstChasschisInfo;           // チェックされたLPARツリーのリスト
				List<CStorageData> lstSetData;              // チェックされたSTRGツリーのリスト

				// In simple mode the dialog list is built from WWNList, not from the grid rows:
				// settings are gathered for each distinct VFC WWPN of the selected visible rows
				// and limited to checked storage units and checked LPARs.
				if (rbWWNSimple.Checked)
				{
					TreeViewExtender.GetTagsOfCheckedNodes<CLparData>(this.tvTarget, out lstChasschisInfo);           // チェックされたLPARツリー
					TreeViewExtender.GetTagsOfCheckedNodes<CStorageData>(this.tvStorage, out lstSetData);             // チェックされたSTRGツリー
					List<string> lstWWPN = new List<string>();
					foreach (DataGridViewRow rows in dgvWWNList.Rows)
					{
						if (rows.Cells[COL_NAME_SELECT].Value != null)
						{
							if (rows.Visible == false)
							{
								continue;
							}
							if ((bool)rows.Cells[COL_NAME_SELECT].Value == false)
							{
								continue;
							}
							StorageSettingData tempValue = (StorageSettingData)rows.Tag;

							// lstWWPN makes sure each VFC WWPN is expanded only once, even when
							// several selected rows share it.
							if (!lstWWPN.Contains(tempValue.vfcWWPN))
							{
								foreach (StorageSettingData ssd in WWNList.ListStorageSettingData)
								{
									bool isFilterFlag = false;
									// Settings whose migration status is Unknown or Deleted are
									// excluded before any matching.
									if (ssd.migRgstStat == RegisteredStatus.Unknown)//不明
									{
										isFilterFlag = true;
									}


									if (ssd.migRgstStat == RegisteredStatus.Deleted)//登録削除
									{
										isFilterFlag = true;
									}

									if (!isFilterFlag && ssd.vfcWWPN == tempValue.vfcWWPN)//VFCと同じWWPN
									{
										if (lstSetData.Find(x => x.UnitName == ssd.unitname) != null)
										{
											foreach (var lpartemp in lstChasschisInfo)
											{
												// The LPAR ID is split on '/', and its third part
												// with "HVM_" removed is compared to the
												// zero-extended HvmIp; IDs with fewer than three
												// parts are skipped. A "*" in HvmIp or LparNo
												// matches any LPAR.
												var lparsplit = lpartemp.ID.Split('/');
												if (lparsplit.Count() < 3)								// dummyなど例外に飛んでくる条件に一致しない
												{
													continue;
												}
												var hvmip = lparsplit[2].Replace("HVM_", "");
												//HVM_と言いつつIPアドレスである
												//LPARツリーのHVM_IP
												if (hvmip != VirtLib.MakeIpZeroExtend(ssd.HvmIp) && ssd.HvmIp != "*")
												{
													continue;
												}
												//LPARツリーのLparNo
												if (lpartemp.LparNo.ToString() != ssd.LparNo && ssd.LparNo != "*")
												{
													continue;
												}

												// Only settings with active security and a VFC
												// status other than Unknown or Deleted reach the
												// dialog.
												if (ssd.Security != null && ssd.Security.SecurityType != StorageSecurityType.None && ssd.vfcRgstStat != RegisteredStatus.Unknown && ssd.vfcRgstStat != RegisteredStatus.Deleted)
												{
													datasetting.Add(ssd);
												}
											}
										}
									}
								}
								lstWWPN.Add(tempValue.vfcWWPN);
							}
						}
					}

					// Cancelling the dialog disposes it and returns, leaving the grid unchanged.
					form = new FormMigrationWWNNickname(datasetting, this, "You can change the nicknames.");
					DialogResult result = form.ShowDialog(this);
					if (result != DialogResult.OK)
					{
						form.Dispose();
						form = null;
						return;
					}
					// The edited nicknames are copied into selected rows whose migration
					// registration Tag is empty or "Registered" and whose unit name, both WWPNs,
					// HVM IP, LPAR number and port name all equal the edited entry.
					LiNicnameTmp = form.ListSettingData;

					form.Dispose();
					form = null;

					foreach (var Temp in LiNicnameTmp)
					{
						foreach (DataGridViewRow row in this.dgvWWNList.Rows)
						{
							if (row.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell != null)
							{
								if ((bool)((DataGridViewCheckBoxCell)row.Cells[COL_NAME_SELECT]).Value == true)//選択されている
								{
									string MigRegInfo = row.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
									if (string.IsNullOrEmpty(MigRegInfo) || MigRegInfo == "Registered")//登録済み
									{
										if (row.Cells[COL_NAME_UNITNAME].Value.ToString() == Temp.unitname
											&& row.Cells[COL_NAME_MIGWWPN].Value.ToString() == Temp.migration_WWPN
											&& row.Cells[COL_NAME_VFCWWPN].Value.ToString() == Temp.vfcWWPN
											&& row.Cells[COL_NAME_HVMIP].Value.ToString() == Temp.HvmIp
											&& row.Cells[COL_NAME_LPARNO].Value.ToString() == Temp.LparNo
											&& row.Cells[COL_NAME_PORTNAME].Value.ToString() == Temp.port_name)
										{
											row.Cells[COL_NAME_MIGWWNNICKNAME].Value = Temp.MigraWWNNickname;
										}
									}
								}
							}
						}
					}
					//sccript計算前に必ず呼び出す
					this.WriteWWNInfoSingleLine(Cmd_type.ChangeNickname);
				}
				else
				{
					// In the detailed view the dialog list comes straight from the selected,
					// visible, registered rows, one entry per row.
					foreach (DataGridViewRow rows in dgvWWNList.Rows)
					{
						if (rows.Visible == false)
						{
							continue;
						}
						if (rows.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell != null)
						{
							if ((bool)((DataGridViewCheckBoxCell)rows.Cells[COL_NAME_SELECT]).Value == true)//選択されている
							{
								string MigRegInfo = rows.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
								if (string.IsNullOrEmpty(MigRegInfo) || MigRegInfo == "Registered")
								{
									StorageSettingData dValue = rows.Tag as StorageSettingData;
									if (dValue != null)
									{
										// The nickname shown in the grid is set on the Clone()
										// result, not on the row's Tag object itself.
										StorageSettingData temp = dValue.Clone();
										temp.MigraWWNNickname = rows.Cells[COL_NAME_MIGWWNNICKNAME].Value.ToString();
										datasetting.Add(temp);
									}
								}
							}
						}
					}

					form = new FormMigrationWWNNickname(datasetting, this, "You can change the nicknames.");
					DialogResult result = form.ShowDialog(this);
					if (result != DialogResult.OK)
					{
						form.Dispose();
						form = null;
						return;
					}
					LiNicnameTmp = form.ListSettingData;

					form.Dispose();
					form = null;

					// Write-back uses the same six-column match as the simple branch and skips
					// hidden rows.
					foreach (var Temp in LiNicnameTmp)
					{
						foreach (DataGridViewRow row in this.dgvWWNList.Rows)
						{
							if (row.Visible == false)
							{
								continue;
							}
							if (row.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell != null)
							{
								if ((bool)((DataGridViewCheckBoxCell)row.Cells[COL_NAME_SELECT]).Value == true)//選択されている
								{
									string MigRegInfo = row.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
									if (string.IsNullOrEmpty(MigRegInfo) || MigRegInfo == "Registered")//登録済み
									{
										if (row.Cells[COL_NAME_UNITNAME].Value.ToString() == Temp.unitname
											&& row.Cells[COL_NAME_MIGWWPN].Value.ToString() == Temp.migration_WWPN
											&& row.Cells[COL_NAME_VFCWWPN].Value.ToString() == Temp.vfcWWPN
											&& row.Cells[COL_NAME_HVMIP].Value.ToString() == Temp.HvmIp
											&& row.Cells[COL_NAME_LPARNO].Value.ToString() == Temp.LparNo
											&& row.Cells[COL_NAME_PORTNAME].Value.ToString() == Temp.port_name)
										{
											row.Cells[COL_NAME_MIGWWNNICKNAME].Value = Temp.MigraWWNNickname;
										}
									}
								}
							}
						}
					}
					//sccript計算前に必ず呼び出す
					this.WriteWWNInfo(Cmd_type.ChangeNickname);
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::btnChangeNickname_Click()");
				VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)"
												  + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
			}
			finally
			{
				// Disposes the dialog if an exception skipped the explicit Dispose calls.
				if (form != null && !form.IsDisposed)
				{
					form.Dispose();
					form = null;
				}
			}

		}
		/// <summary>
		/// [ストレージ追加]ボタンのクリック処理
		/// </summary>
		private void btnStorageAdd_Click(object sender, EventArgs e)
		{
			try
			{
				VirtLog.OpeTrace(LogLevel.Info, "Click {0} Button", this.btnStorageAdd.Text);

				// Opens the system entry dialog with a new VirtViewerFunction; the result is
				// captured before Dispose so it can be tested afterwards.
				VirtViewerFunction vFunc = new VirtViewerFunction();

				CompositionSet.UserForm.FormSystemEntry form = new CompositionSet.UserForm.FormSystemEntry(vFunc, true);

				DialogResult result = form.ShowDialog();
				form.Dispose();
				form = null;

				if (result != DialogResult.OK)
				{
					return;
				}

				// The WWN data is reloaded only after an OK result.
				updateData();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::btnStorageAdd_Click()");
				VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)"
								  + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
			}

		}

		#endregion

	}
}
