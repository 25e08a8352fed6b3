using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using ZalroDex.Configuration;
using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;


namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting : ConfigCommonUC
    {
        #region イベント

        /// <summary>
        /// EFIブート順序の追加処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btAddOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the current row of the excluded grid is moved; when no row is current the
                // click does nothing.
                DataGridViewRow dgvdrSelectedRow = dgvdExcludedBootOrder.CurrentRow;
                if (dgvdrSelectedRow == null)
                {
                    return;
                }
                // Raised so that the SelectionChanged events fired by adding the row and clearing
                // CurrentCell return early in both grid handlers, instead of clearing the other
                // grid and recomputing the buttons mid-move.
                BootOrderChengeFlg = true;
                // Rows.Add returns the index of the appended row, which becomes the last boot
                // position; e.g. with three rows already present the new index is 3 and its
                // BootIndex below becomes "4".
                int intBootOrderNewRowIndex = dgvdBootOrder.Rows.Add();
                dgvdBootOrder.CurrentCell = null;

                // EFIリスト（左）の選択行からブート順序欄へ移動
                dgvdBootOrder[ClmId_BootIndex, intBootOrderNewRowIndex].Value = (intBootOrderNewRowIndex + 1).ToString();
                dgvdBootOrder[ClmId_BootNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[Clmid_ExcBootNo].Value;
                dgvdBootOrder[ClmId_BootDev, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootDev].Value;
                // A device moved in from the excluded list is always marked with image index 2 and
                // the OK status string, whatever state it had there; the remove handler later
                // reads this status string to decide how the row looks when it goes back.
                dgvdBootOrder[ClmId_BootStatus, intBootOrderNewRowIndex].Value = imageListArrow.Images[2];
                dgvdBootOrder[ClmId_BootStatusStr, intBootOrderNewRowIndex].Value = ExcOkBootStatusStr;
                dgvdBootOrder[ClmId_BootSlot, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootSlot].Value;
                dgvdBootOrder[ClmId_BootPort, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootPort].Value;
                dgvdBootOrder[ClmId_BootWwn, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootWwn].Value;
                dgvdBootOrder[ClmId_BootLuNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootLuNo].Value;
                dgvdBootOrder[ClmId_BootPath, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootPath].Value;
                dgvdBootOrder[ClmId_BootSegNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootSegNo].Value;
                dgvdBootOrder[ClmId_BootBusNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootBusNo].Value;
                dgvdBootOrder[ClmId_BootDevNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootDevNo].Value;
                dgvdBootOrder[ClmId_BootFuncNo, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootFuncNo].Value;
                dgvdBootOrder[ClmId_BootName, intBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_ExcBootName].Value;
                // Colours every column of the new row, including columns that received no copied
                // value.
                for (int intCellIndex = 0; intCellIndex < dgvdBootOrder.Columns.Count; intCellIndex++)
                {
                    dgvdBootOrder[intCellIndex, intBootOrderNewRowIndex].Style.BackColor = BootOkColor;
                }

                // Lowered before the source row is removed, so any selection change that the
                // removal causes in the excluded grid runs that grid's normal handler.
                BootOrderChengeFlg = false;

                // The source row is removed only after all its values have been read into the new
                // boot-list row.
                dgvdExcludedBootOrder.Rows.Remove(dgvdrSelectedRow);

                // EFIブート設定有効なEFI情報行へのブート順序チェック処理
                foreach (DataGridViewRow iRow in dgvdEfiEnable.Rows)
                {
                    // Each enabled EFI row is rechecked against the new boot list, and the loop
                    // below does the same for each enabled iSCSI row.
                    BootOrderCheck(iRow);
                }

                // ブート設定有効なiSCSI情報行へのブート順序チェック処理
                foreach (DataGridViewRow iRow in dgvdiSCSIEnable.Rows)
                {
                    BootOrderCheckiSCSI(iRow);
                }

                // Runs last, so it sees the updated boot list and the results of the checks above.
                CheckCommitState();
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as an internal error; rows already added or
                // removed before the failure are left as they are.
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// EFIブート順序の削除処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btRemoveOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the current row of the boot list; a null current row ends the handler
                // without changes.
                DataGridViewRow dgvdrSelectedRow = dgvdBootOrder.CurrentRow;
                if (dgvdrSelectedRow == null)
                {
                    return;
                }
                BootOrderChengeFlg = true;

                // The status string is read before the row is removed, because it decides the
                // image, sort status and colour the row gets in the excluded list.
                string strBootDevStatus = dgvdrSelectedRow.Cells[ClmId_BootStatusStr].Value.ToString();
                int intExcBootOrderNewRowIndex = dgvdExcludedBootOrder.Rows.Add();
                dgvdExcludedBootOrder.CurrentCell = null;

                // ブート順序欄の選択行から未割当EFI欄へ移動
                dgvdExcludedBootOrder[Clmid_ExcBootNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootNo].Value;

                dgvdExcludedBootOrder[ClmId_ExcBootDev, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootDev].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootSlot, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootSlot].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootPort, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootPort].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootWwn, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootWwn].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootLuNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootLuNo].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootPath, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootPath].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootSegNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootSegNo].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootBusNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootBusNo].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootDevNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootDevNo].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootFuncNo, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootFuncNo].Value;
                dgvdExcludedBootOrder[ClmId_ExcBootName, intExcBootOrderNewRowIndex].Value = dgvdrSelectedRow.Cells[ClmId_BootName].Value;

                // A row whose status equals ExcNoBootStatusStr returns with image index 3, that
                // string in ExcSortStatus and NoBootColor; any other status returns as OK with
                // image index 2 on white. ExcSortStatus is what the excluded grid's
                // SelectionChanged handler tests to keep Add disabled, and what its header sort
                // orders by.
                if (strBootDevStatus == ExcNoBootStatusStr)
                {
                    dgvdExcludedBootOrder[ClmId_ExcBootStatus, intExcBootOrderNewRowIndex].Value = imageListArrow.Images[3];
                    dgvdExcludedBootOrder[ClmId_ExcSortStatus, intExcBootOrderNewRowIndex].Value = ExcNoBootStatusStr;
                    for (int intCellIndex = 0; intCellIndex < dgvdExcludedBootOrder.Columns.Count; intCellIndex++)
                    {
                        dgvdExcludedBootOrder[intCellIndex, intExcBootOrderNewRowIndex].Style.BackColor = NoBootColor;
                    }
                }
                else
                {
                    dgvdExcludedBootOrder[ClmId_ExcBootStatus, intExcBootOrderNewRowIndex].Value = imageListArrow.Images[2];
                    dgvdExcludedBootOrder[ClmId_ExcSortStatus, intExcBootOrderNewRowIndex].Value = ExcOkBootStatusStr;
                    for (int intCellIndex = 0; intCellIndex < dgvdExcludedBootOrder.Columns.Count; intCellIndex++)
                    {
                        dgvdExcludedBootOrder[intCellIndex, intExcBootOrderNewRowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                }

                // Lowered before the boot-list row is removed, as in the add handler.
                BootOrderChengeFlg = false;

                // Removing a row leaves a gap in the BootIndex values, which the renumbering loop
                // below closes.
                dgvdBootOrder.Rows.Remove(dgvdrSelectedRow);

                // EFIブート設定有効なEFI情報行へのブート順序チェック処理
                foreach (DataGridViewRow iRow in dgvdEfiEnable.Rows)
                {
                    // Each enabled EFI row, and below each enabled iSCSI row, is rechecked now
                    // that the device is gone from the boot list.
                    BootOrderCheck(iRow);
                }

                // ブート設定有効なiSCSI情報行へのブート順序チェック処理
                foreach (DataGridViewRow iRow in dgvdiSCSIEnable.Rows)
                {
                    BootOrderCheckiSCSI(iRow);
                }

                // ブート順序予定情報行へのブート順（Index）再設定処理
                foreach (DataGridViewRow iRow in dgvdBootOrder.Rows)
                {
                    // Renumbers from 1 by row position; e.g. removing the second of four rows
                    // turns 1, 3, 4 into 1, 2, 3.
                    iRow.Cells[ClmId_BootIndex].Value = iRow.Index + 1;
                }

                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// EFIブート順序の上移動処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btUpOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // A null current cell means no row of the boot list is selected.
                if (dgvdBootOrder.CurrentCell == null)
                {
                    return;
                }

                int intRowIndex = dgvdBootOrder.CurrentRow.Index;
                // The first row has nothing above it and cannot move up.
                if (intRowIndex == 0)
                {
                    return;
                }

                // 移動行のコピー作成
                DataGridViewRow dgvdrOriginalRow = dgvdBootOrder.CurrentRow;
                // DataGridViewRow.Clone copies the row's structure and style but not its cell
                // values, so the loop copies every value across.
                DataGridViewRow dgvdrCopyRow = (DataGridViewRow)dgvdrOriginalRow.Clone();
                for (int intCellIndex = 0; intCellIndex < dgvdrOriginalRow.Cells.Count; intCellIndex++)
                {
                    dgvdrCopyRow.Cells[intCellIndex].Value = dgvdrOriginalRow.Cells[intCellIndex].Value;
                }

                // 移動開始
                // ブート順序予定情報行へのブート順（Index）再設定
                BootOrderChengeFlg = true;
                // The copy is inserted above before the original is removed: with the row at index
                // 2, the copy goes to 1, the original shifts to 3 and is then removed, leaving the
                // copy at 1.
                dgvdBootOrder.Rows.Insert(intRowIndex - 1, dgvdrCopyRow);
                dgvdBootOrder.Rows.Remove(dgvdrOriginalRow);
                // The moved device stays current so repeated clicks keep moving it; the raised
                // flag makes the selection handler ignore this change.
                dgvdBootOrder.CurrentCell = dgvdBootOrder.Rows[intRowIndex - 1].Cells[0];
                BootOrderChengeFlg = false;

                // Every BootIndex is rewritten to match the new row positions.
                foreach (DataGridViewRow iRow in dgvdBootOrder.Rows)
                {
                    iRow.Cells[ClmId_BootIndex].Value = iRow.Index + 1;
                }

                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// EFIブート順序の下移動処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btDownOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvdBootOrder.CurrentCell == null)
                {
                    return;
                }

                int intRowIndex = dgvdBootOrder.CurrentRow.Index;
                // The last row has nothing below it and cannot move down.
                if (intRowIndex == dgvdBootOrder.Rows.Count - 1)
                {
                    return;
                }

                // 移動行のコピー作成
                DataGridViewRow dgvdrOriginalRow = dgvdBootOrder.CurrentRow;
                DataGridViewRow dgvdrCopyRow = (DataGridViewRow)dgvdrOriginalRow.Clone();
                for (int intCellIndex = 0; intCellIndex < dgvdrOriginalRow.Cells.Count; intCellIndex++)
                {
                    dgvdrCopyRow.Cells[intCellIndex].Value = dgvdrOriginalRow.Cells[intCellIndex].Value;
                }

                // 移動開始
                // ブート順序予定情報行へのブート順（Index）再設定
                BootOrderChengeFlg = true;
                // Here the original is removed first, so the later rows shift up by one, and
                // inserting at index + 1 places the copy after its former lower neighbour; with
                // rows 0 to 3 and row 1 selected, removal leaves three rows and insertion at 2
                // puts the copy after the row that was at 2.
                dgvdBootOrder.Rows.Remove(dgvdrOriginalRow);
                dgvdBootOrder.Rows.Insert(intRowIndex + 1, dgvdrCopyRow);
                // Keeps the moved device current so repeated clicks keep moving it down.
                dgvdBootOrder.CurrentCell = dgvdBootOrder.Rows[intRowIndex + 1].Cells[0];
                BootOrderChengeFlg = false;

                foreach (DataGridViewRow iRow in dgvdBootOrder.Rows)
                {
                    iRow.Cells[ClmId_BootIndex].Value = iRow.Index + 1;
                }

                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブート順序の編集開始直前チェック処理
        /// BootDevice欄にEFIが含まれている場合、編集を許可しない
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdBootOrder_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvdBootOrder.CurrentCell == null)
                {
                    return;
                }

                // A current row with no BootDev value may be edited.
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value == null)
                {
                    return;
                }

                // Any BootDev text containing "EFI" blocks editing of every cell in the current
                // row.
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value.ToString().Contains("EFI"))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブート順序の選択変更時処理
        /// 選択項目によって追加、削除ボタンの活性状態を変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdBootOrder_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Set while one grid's handler clears the other grid's current cell; that clearing
                // raises the other grid's SelectionChanged, which must return here instead of
                // clearing back.
                if (OrderSelectChengeFlg == true)
                {
                    return;
                }

                // Ignores the selection changes caused by the add, remove and move handlers.
                if (BootOrderChengeFlg == true)
                {
                    return;
                }

                OrderSelectChengeFlg = true;
                // Selecting in the boot list deselects the excluded list, so at most one of the
                // two grids has a current cell after a user selection.
                dgvdExcludedBootOrder.CurrentCell = null;
                OrderSelectChengeFlg = false;

                if (dgvdBootOrder.CurrentCell == null)
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                    return;
                }

                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value == null)
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                    return;
                }

                // Add is always disabled from this grid, since devices are added from the excluded
                // list; Remove is enabled only for devices whose BootDev does not contain "EFI",
                // the same rule that blocks editing in CellBeginEdit.
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value.ToString().Contains("EFI"))
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                }
                else
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// 未割当EFIの選択変更時処理
        /// 選択項目によって追加、削除ボタンの活性状態を変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdExcludedBootOrder_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (OrderSelectChengeFlg == true)
                {
                    return;
                }

                if (BootOrderChengeFlg == true)
                {
                    return;
                }

                OrderSelectChengeFlg = true;
                // Mirrors the boot-list handler: selecting here clears the boot list's current
                // cell under the same guard flag.
                dgvdBootOrder.CurrentCell = null;
                OrderSelectChengeFlg = false;

                if (dgvdExcludedBootOrder.CurrentCell == null)
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                    return;
                }

                if (dgvdExcludedBootOrder.CurrentRow.Cells[ClmId_ExcBootDev].Value == null)
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                    return;
                }

                // ExcSortStatus holds the status given when the row was moved back; rows marked
                // with ExcNoBootStatusStr cannot be added, so both buttons stay disabled for them.
                string strExcBootStatus = dgvdExcludedBootOrder.CurrentRow.Cells[ClmId_ExcSortStatus].Value.ToString();
                if (strExcBootStatus == ExcNoBootStatusStr)
                {
                    btAddOrder.Enabled = false;
                    btRemoveOrder.Enabled = false;
                    return;
                }

                // Any other populated row can be added; Remove never applies to rows of the
                // excluded list.
                btAddOrder.Enabled = true;
                btRemoveOrder.Enabled = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブートパスの値検証のイベントです。
        /// </summary>
        private void dgvdDetailDevice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Only the SettingParam column is checked; values in other columns pass unchanged.
                if (dgvdDetailDevice.Columns[e.ColumnIndex].Name == "SettingParam")
                {
                    string value = e.FormattedValue as string;
                    // An empty value and a value of any length other than 16 raise the same error
                    // code and are refused alike, e.g. 15 or 17 characters.
                    if (string.IsNullOrEmpty(value))
                    {
                        // 何も入力されていなかったらメッセージ表示
                        VirtErrInfo vei = new VirtErrInfo(0x30021400, eErrLevel.err);
                        FormMessage.ShowDialog(this, MsgTitle, vei);
                        // Cancelling keeps the cell in edit mode, so the user cannot leave it
                        // until the value is accepted.
                        e.Cancel = true;
                        return;
                    }
                    if (value.Length != 16)
                    {
                        // 16文字入力されていなかったらメッセージ表示
                        VirtErrInfo vei = new VirtErrInfo(0x30021400, eErrLevel.err);
                        FormMessage.ShowDialog(this, MsgTitle, vei);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// IP Address(DHCP)の編集時チェック処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdDHCPDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Only the TargetName column goes past this point.
                if (dgvdDHCPDetail.Columns[e.ColumnIndex].Name != "TargetName") return;

                string strValue = e.FormattedValue as string;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        private void MouseLeaveEvent(object sender, EventArgs e)
        {
            // Switching every tooltip off and back on hides any tip still showing when the pointer
            // leaves, while leaving all five active for the next hover.
            toolTip1.Active = false;
            toolTip2.Active = false;
            toolTip3.Active = false;
            toolTip4.Active = false;
            toolTip5.Active = false;
            toolTip1.Active = true;
            toolTip2.Active = true;
            toolTip3.Active = true;
            toolTip4.Active = true;
            toolTip5.Active = true;
        }

        /// <summary>
        /// データビューでのエラーが発生したらログを出力します。
        /// </summary>
        private void dgvdDetailFunc_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because this handler is attached, the grid does not show its own error dialog; the
            // exception is only written to the log.
            VirtLog.ExceptionTrace(e.Exception, "");
        }

        /// <summary>
        /// ブート順序の項目編集開始時処理(GUI)
        /// 表示をブートパス表示に書き換え
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdBootOrder_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    DataGridView dgv = (DataGridView)sender;

                    DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                    // The grid reuses one editing control for many cells, so the key filter is
                    // first detached to avoid stacking handlers, then attached again only when the
                    // cell belongs to BootOrderName; detaching a handler that is not attached has
                    // no effect.
                    tb.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                    if (dgv.CurrentCell.OwningColumn.Name == "BootOrderName")
                    {
                        tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// CHAP情報設定の編集開始時処理(GUI)
        /// 双方向CHAP認証の項目のみ半角英数と-のみ入力可に設定
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdCHAPDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    DataGridView dgv = (DataGridView)sender;

                    DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                    // Same detach-then-attach pattern as the boot list: the filter applies only to
                    // the CHAP and reverse CHAP name and secret columns.
                    tb.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                    if (dgv.CurrentCell.OwningColumn.Name == "CHAPName" ||
                        dgv.CurrentCell.OwningColumn.Name == "CHAPSecret" ||
                        dgv.CurrentCell.OwningColumn.Name == "ReverseCHAPName" ||
                        dgv.CurrentCell.OwningColumn.Name == "ReverseCHAPSecret")
                    {
                        tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace (char 8) always passes so the user can delete characters.
                if (e.KeyChar == (char)8)
                {
                    return;
                }

                // The key's Shift_JIS byte count decides: a character that encodes to one byte,
                // such as "A", gives 1 < 2 and is accepted, while a character that encodes to two
                // bytes gives 2 <= 2 and is swallowed by setting Handled.
                Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                string str = e.KeyChar.ToString();
                int byteCount = enc.GetByteCount(str);

                if ((str.Length * 2) <= byteCount)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// 未割当EFIリストヘッダー欄クリック時処理(GUI)
        /// 昇順・降順の順に、デフォルト表示順に切替
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdExcludedBootOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the status image column sorts; the sort key is the ExcSortStatus string
                // column, and the glyph on the image column records the direction last used.
                if (e.ColumnIndex == ClmId_ExcBootStatus)
                {
                    System.ComponentModel.ListSortDirection Dir;
                    SortOrder Order;
                    // The next direction follows the current glyph: none or descending sorts
                    // ascending, ascending sorts descending.
                    switch (dgvdExcludedBootOrder.Columns[ClmId_ExcBootStatus].HeaderCell.SortGlyphDirection)
                    {
                        case SortOrder.Descending:
                            Dir = System.ComponentModel.ListSortDirection.Ascending;
                            Order = SortOrder.Ascending;
                            break;
                        case SortOrder.Ascending:
                            Dir = System.ComponentModel.ListSortDirection.Descending;
                            Order = SortOrder.Descending;
                            break;
                        default:
                        case SortOrder.None:
                            Dir = System.ComponentModel.ListSortDirection.Ascending;
                            Order = SortOrder.Ascending;
                            break;
                    }
                    dgvdExcludedBootOrder.Sort(dgvdExcludedBootOrder.Columns[ClmId_ExcSortStatus], Dir);
                    dgvdExcludedBootOrder.Columns[ClmId_ExcBootStatus].HeaderCell.SortGlyphDirection = Order;
                }
                else
                {
                    // Clicking any other header clears the status column's glyph, so the next
                    // click on the status column starts ascending again.
                    dgvdExcludedBootOrder.Columns[ClmId_ExcBootStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブート順序予定情報、およびブート順序情報欄表示切り替え時処理(GUI)
        /// 選択解除処理を実施
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FcBootSettingSelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected in either grid, both buttons stay disabled until a new
            // selection enables one of them.
            dgvdBootOrder.ClearSelection();
            dgvdExcludedBootOrder.ClearSelection();
            btAddOrder.Enabled = false;
            btRemoveOrder.Enabled = false;
        }

        /// <summary>
        /// 詳細情報欄メニューストリップ-LU表示番号クリック時処理(GUI)
        /// LU表示をFCブートデバイスリストに反映する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BootDeviceListCopy(object sender, EventArgs e)
        {
            try
            {
                // Needs a current boot-list row with a BootDev value.
                if (dgvdBootOrder.CurrentCell == null)
                {
                    return;
                }
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value == null)
                {
                    return;
                }
                // Slot and port of the selected boot device pick the enabled EFI row, and so the
                // FC port data, that receives the LU.
                string strBootSlotNo = dgvdBootOrder.CurrentRow.Cells[ClmId_BootSlot].Value.ToString();
                string strBootPortNo = dgvdBootOrder.CurrentRow.Cells[ClmId_BootPort].Value.ToString();
                ToolStripMenuItem stripSelectItem = (ToolStripMenuItem)sender;
                // The sequence number is the text after "#" in the clicked menu item, e.g. "#3"
                // gives 3; text that does not parse as an integer ends the handler.
                string strBootSeqNo = stripSelectItem.Text.Substring(stripSelectItem.Text.IndexOf("#") + 1);
                if (!int.TryParse(strBootSeqNo, out int intBootSeqNo))
                {
                    return;
                }

                // Only the first enabled EFI row whose slot and port strings both match is
                // updated, because of the break at the end of the loop body.
                foreach (DataGridViewRow iRow in dgvdEfiEnable.Rows)
                {
                    string strSlotNo = iRow.Cells[ClmId_SlotNo].Value.ToString();
                    string strPortNo = iRow.Cells[ClmId_PortNo].Value.ToString();
                    if (strSlotNo != strBootSlotNo) continue;
                    if (strPortNo != strBootPortNo) continue;

                    // The row's WWN is the key into dctDitailData for that port's FC boot data.
                    CFcBootFuncData parFc = dctDitailData[iRow.Cells[ClmId_WWN].Value.ToString()];
                    string strBootTargetId = dgvdBootOrder.CurrentRow.Cells[ClmId_BootWwn].Value.ToString();
                    int intLunNo = int.Parse(dgvdBootOrder.CurrentRow.Cells[ClmId_BootLuNo].Value.ToString());
                    // The LU number is zero-padded to four digits, so LU 5 becomes "0005" and the
                    // stored value is the target WWN, a colon and "0005".
                    string strBootLunIndex = intLunNo.ToString("0000");
                    // Numbers 1 to 8 select BootDev1 to BootDev8; any other number changes no slot
                    // but still runs the steps after the switch.
                    switch (intBootSeqNo)
                    {
                        case 1: parFc.BootDev1 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 2: parFc.BootDev2 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 3: parFc.BootDev3 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 4: parFc.BootDev4 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 5: parFc.BootDev5 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 6: parFc.BootDev6 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 7: parFc.BootDev7 = strBootTargetId + ":" + strBootLunIndex; break;
                        case 8: parFc.BootDev8 = strBootTargetId + ":" + strBootLunIndex; break;
                    }
                    // The EFI grid's SelectionChanged handler stays attached here, unlike in
                    // contextMenuStrip1_Opening, before CheckCommitState evaluates the changed
                    // data.
                    dgvdEfiEnable.CurrentCell = iRow.Cells[ClmId_SelectDevEnable];
                    CheckCommitState();
                    break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブート順序のコンテキストメニュー表示時処理(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The menu opens only when radioButton1 is checked, a boot-list row is current,
                // its BootDev contains "LU" and its status string contains "OK"; in every other
                // case opening is cancelled.
                if (radioButton1.Checked == false)
                {
                    e.Cancel = true;
                    return;
                }
                if (dgvdBootOrder.CurrentCell == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value.ToString().Contains("LU") == false ||
                    dgvdBootOrder.CurrentRow.Cells[ClmId_BootStatusStr].Value.ToString().Contains("OK") == false)
                {
                    e.Cancel = true;
                    return;
                }
                // Slot and port of the selected device are matched as strings against each enabled
                // EFI row.
                string strBootSlotNo = dgvdBootOrder.CurrentRow.Cells[ClmId_BootSlot].Value.ToString();
                string strBootPortNo = dgvdBootOrder.CurrentRow.Cells[ClmId_BootPort].Value.ToString();

                // Each enabled EFI row on the same slot and port is made current with its
                // SelectionChanged handler detached so that handler does not run, and
                // detailSettingViewChange is called directly instead; the loop does not stop at
                // the first match.
                foreach (DataGridViewRow iRow in dgvdEfiEnable.Rows)
                {
                    string strSlotNo = iRow.Cells[ClmId_SlotNo].Value.ToString();
                    string strPortNo = iRow.Cells[ClmId_PortNo].Value.ToString();
                    if (strSlotNo != strBootSlotNo) continue;
                    if (strPortNo != strBootPortNo) continue;

                    dgvdEfiEnable.SelectionChanged -= new EventHandler(dgvdEfiEnable_SelectionChanged);
                    dgvdEfiEnable.CurrentCell = iRow.Cells[0];
                    dgvdEfiEnable.SelectionChanged += new EventHandler(dgvdEfiEnable_SelectionChanged);
                    detailSettingViewChange();
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        /// <summary>
        /// ブート順序での右クリック動作定義(GUI)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvdBootOrder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right clicks on a real cell act; header clicks report negative row or
                // column indexes.
                if (e.Button == MouseButtons.Right &&
                    e.ColumnIndex >= 0 &&
                    e.RowIndex >= 0)
                {
                    // Pending edits in the detail grid are committed before the other grids'
                    // selections are cleared.
                    dgvdDetailDevice.EndEdit();
                    dgvdExcludedBootOrder.ClearSelection();
                    dgvdEfiEnable.ClearSelection();
                    dgvdDetailDevice.ClearSelection();
                    dgvdDetailFunc.ClearSelection();
                    DataGridViewCell dgvdCurrentCell = dgvdBootOrder[e.ColumnIndex, e.RowIndex];
                    // The boot list's own SelectionChanged handler is detached while the clicked
                    // cell becomes current, so it does not clear the excluded grid or recompute
                    // the buttons; the button states are set below with the same EFI rule instead.
                    dgvdBootOrder.SelectionChanged -= new EventHandler(dgvdBootOrder_SelectionChanged);
                    dgvdBootOrder.CurrentCell = dgvdCurrentCell;
                    dgvdBootOrder.SelectionChanged += new EventHandler(dgvdBootOrder_SelectionChanged);
                    dgvdCurrentCell.Selected = true;
                    if (dgvdBootOrder.CurrentRow.Cells[ClmId_BootDev].Value.ToString().Contains("EFI"))
                    {
                        btAddOrder.Enabled = false;
                        btRemoveOrder.Enabled = false;
                    }
                    else
                    {
                        btAddOrder.Enabled = false;
                        btRemoveOrder.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        private void toolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem stripSelectItem = (ToolStripMenuItem)sender;
                // The boot sequence number is taken from the text after "#", as in
                // BootDeviceListCopy; text that does not parse ends the handler.
                string strBootSeqNo = stripSelectItem.Text.Substring(stripSelectItem.Text.IndexOf("#") + 1);
                if (!int.TryParse(strBootSeqNo, out int intBootSeqNo))
                {
                    return;
                }

                foreach (DataGridViewRow dgvRow in dgvdDetailDevice.Rows)
                {
                    foreach (DataGridViewCell dgvCell in dgvRow.Cells)
                    {
                        // Row N-1 is drawn bold and all other rows regular, e.g. hovering "#2"
                        // bolds row index 1; a number beyond the row count leaves every row
                        // regular.
                        if (dgvRow.Index == intBootSeqNo - 1)
                        {
                            // 強調表示
                            dgvCell.Style.Font = new Font(dgvdDetailDevice.Font, System.Drawing.FontStyle.Bold);
                        }
                        else
                        {
                            // ノーマル表示
                            dgvCell.Style.Font = new Font(dgvdDetailDevice.Font, System.Drawing.FontStyle.Regular);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vei = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vei);
            }
        }

        #endregion

    }
}
