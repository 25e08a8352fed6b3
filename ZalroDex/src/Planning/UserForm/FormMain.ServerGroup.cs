/*
 * Drives the server-group side of the main form: a server list grid (dtGrdVwServerGroupList) and a
 * detail grid (dgvDetail) that holds one row per NIC/disk pair of each server. InitDetailList
 * fills dgvDetail from a Function.IFDetailList with its rows hidden. Selecting servers in the list
 * makes RefleshDetailList reveal and color only their rows, and GetIFDetailList walks dgvDetail
 * back into a new IFDetailList. The add and delete buttons insert or remove detail rows while
 * keeping the convention that the first row of a server block shows the server name in
 * colDispSrvName. Check boxes show or hide column groups, the project-name combo box enables or
 * disables buttons and group boxes, and most handlers log through VirtLog and report exceptions in
 * a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

using ZalroDex.Common;

using Microsoft.Win32;
using ZalroDex.Common.UserForm;


namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {

        #region --- Button ---


        #region "private void btnSelectServerGroup_Click" "btn_Refresh"
        /// <summary>
        /// 「リフレッシュ」ボタンを押したときの動作。
        /// </summary>
        private void btnSelectServerGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to Button for its caption, so the handler expects to be wired
                // to a button; the same caption titles the error box below.
                VirtLog.Trace( LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " +((Button) sender).Text + " Button" );
            }
            catch (Exception err)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                System.Windows.Forms.MessageBox.Show(err.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the default cursor on every exit path, including after an exception.
                this.Cursor = Cursors.Default;
            }

        }
        #endregion

        #region "private void btnSaveServerGroup_Click" "btn_MakeGroup"
        /// <summary>
        /// Handles the save-group button the same way as the refresh handler: it logs the click,
        /// reports an exception in a message box and restores the default cursor.
        /// </summary>
        private void btnSaveServerGroup_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            }
            catch (Exception err)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                System.Windows.Forms.MessageBox.Show(err.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        #endregion

        /// <summary>
        /// Takes a result table whose rows carry Int16 ChassisNo and BladeNo columns plus DataType
        /// and SrvName, and a server list table by reference. It returns VirtResult.SUCCESS
        /// whenever no exception escapes, and the shown body modifies neither table.
        /// </summary>
        public VirtResult ReflectServerListFromResult(DataTable dtResult, ref DataTable dtSrvLst)
        {
            int iCharssisNo;
            // Groups result rows by chassis number; Field<Int16> throws if the column holds
            // another type or a DBNull value.
            var Q101 = from x in dtResult.AsEnumerable()
                       group x by x.Field<Int16>("ChassisNo") into g1
                       select g1;
            if (Q101 != null)
                Q101.Count();

            int numofDistinctedServer = 0;
            // For each chassis, counts the distinct blade numbers within it and adds them up, so
            // numofDistinctedServer ends as the number of distinct (chassis, blade) pairs; e.g.
            // chassis 1 with blades 1, 2, 2 and chassis 2 with blade 1 gives 2 + 1 = 3.
            foreach (var g2 in Q101)
            {
                // The Int16 key is widened to int so the comparison below selects the rows of this
                // chassis.
                iCharssisNo = (int)g2.Key;

                var Q103 = from x in dtResult.AsEnumerable()
                           .Where(x => x.Field<Int16>("ChassisNo") == iCharssisNo)
                           group x by x.Field<Int16>("BladeNo") into g3
                           select g3;

                if (Q103 != null)
                    numofDistinctedServer += Q103.Count();
            }

            string srvName;
            bool bSerchServer;
            int idxSrvLst;
            // Only rows whose DataType parses to 1 are examined; int.Parse throws on an empty or
            // non-numeric value, which ends the method with that exception.
            foreach (DataRow dr in dtResult.Rows)
            {
                if (int.Parse(dr["DataType"].ToString()) == 1)
                {
                    srvName = dr["SrvName"].ToString();
                    bSerchServer = false;
                    // Compares the row's server name against the string form of the SrvName column
                    // object of dtSrvLst, once per row of dtSrvLst, and sets bSerchServer when
                    // they are equal.
                    for (idxSrvLst = 0; idxSrvLst < dtSrvLst.Rows.Count; idxSrvLst++)
                    {
                        if (srvName.CompareTo((string)dtSrvLst.Columns["SrvName"].ToString()) == 0)
                        {
                            bSerchServer = true;
                        }
                    }
                }
            }

            return VirtResult.SUCCESS;
        }


        /// <summary>
        /// Builds an IFDetailList with one IFDetail per row of dt, named from its SrvName column,
        /// and fills each with generated NIC and disk entries holding fixed figures. The out list
        /// is a new object on each call.
        /// </summary>
        private void SetDummyNICList(DataTable dt,out Function.IFDetailList ifdtlLst)
        {
            int serverCount = dt.Rows.Count;

            ifdtlLst = new Function.IFDetailList();
            // Guards against the constructor leaving DetailList null; the Clear then starts it
            // empty either way.
            if (ifdtlLst.DetailList == null)
            {
                ifdtlLst.DetailList = new List<Function.IFDetail>();
            }

            ifdtlLst.DetailList.Clear();

            for (int serverno = 0; serverno < serverCount; serverno++)
            {
                Function.IFDetailList ifdl = new Function.IFDetailList();
                ifdl.DetailList = new List<Function.IFDetail>();
                Function.IFDetail id = new Function.IFDetail();
                id.NICDetailList = new List<Function.NICDetail>();
                id.DiskDetailList = new List<Function.DiskDetail>();
                id.ServerName = dt.Rows[serverno]["SrvName"].ToString(); ;
                // The server's position modulo 5 sets the split: it gets numOf5_0 + 1 NICs and 5
                // minus that many disks, so each server yields 5 entries. Index 0 gets 1 NIC and
                // disks 4..1; index 3 gets 4 NICs and one disk; index 4 gets 5 NICs and no disks;
                // index 5 repeats index 0.
                int numOf5_0 = serverno % 5;

                int nicbandoffset = numOf5_0 + 1;
                for (int nicband = 1; nicband <= nicbandoffset; nicband++)
                {
                    Function.NICDetail nic = new Function.NICDetail();
                    nic.NICName = "Draviria LAN " + nicband.ToString() + "Gb";
                    nic.NICBand = nicband;
                    nic.NICUsageAve = float.Parse("12.34");
                    nic.NICUsageMax = float.Parse("76.54");
                    id.NICDetailList.Add(nic);
                }
                // Disks are numbered downward; volume n gets capacity n * 100 and usages 12.34 * n
                // and 56.78 * n, so Volume 2 has 200, 24.68 and 113.56.
                for (int diskcapacity = 5 - nicbandoffset; diskcapacity > 0; diskcapacity--)
                {
                    Function.DiskDetail disk = new Function.DiskDetail();
                    disk.DiskName = "Volume " + diskcapacity.ToString();
                    disk.DiskCapacity = diskcapacity * 100;
                    disk.DiskUsageAve = 12.34F * diskcapacity;
                    disk.DiskUsageMax = 56.78F * diskcapacity;
                    id.DiskDetailList.Add(disk);
                }
                ifdtlLst.DetailList.Add(id);
            }
        }

        /// <summary>
        /// Keeps the row buttons and the detail grid in step with the server list selection.
        /// Nothing happens unless the grid has exactly NUMOF_DATATABLE_COLUMN columns, the
        /// condition under which the named column lookups below are expected to succeed.
        /// </summary>
        private void dtGrdVwServerGroupList_SelectionChanged(object sender, EventArgs e)
        {
            List<string> lst = new List<string>();
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            // Delete works on any non-empty row selection, while copy is offered only for exactly
            // one selected row.
            if (dtGrdVwServerGroupList.SelectedRows.Count > 1)
            {
                btnDelServerListRow.Enabled = true;
                btnCopyServerListRow.Enabled = false;
            }
            else if (dtGrdVwServerGroupList.SelectedRows.Count == 1)
            {
                btnDelServerListRow.Enabled = true;
                btnCopyServerListRow.Enabled = true;
            }
            else 
            {
                btnDelServerListRow.Enabled = false;
                btnCopyServerListRow.Enabled = false;
            }

            // With no selected cell the detail grid is left as it is and adding detail rows is
            // disabled.
            if (dtGrdVwServerGroupList.SelectedCells.Count == 0)
            {
                btnAddDetailList.Enabled = false;
                return;
            }

            // Collects the server name of each row with at least one selected cell; the break
            // stops at the first selected cell, so a row is listed once even if several of its
            // cells are selected, and the list follows grid order.
            for (int rowidx = 0; rowidx < dtGrdVwServerGroupList.Rows.Count; ++rowidx)
            {
                for (int colidx = 0; colidx < dtGrdVwServerGroupList.Columns.Count; ++colidx)
                {
                    if (dtGrdVwServerGroupList[colidx, rowidx].Selected == true)
                    {
                        lst.Add(dtGrdVwServerGroupList.Rows[rowidx].Cells["SrvName"].Value.ToString());
                        break;
                    }
                }
            }

            // Shows only the detail rows of the collected servers and clears the detail selection.
            RefleshDetailList(lst);

            btnAddDetailList.Enabled = true;
        }

        /// <summary>
        /// Shows or hides the condition columns together; like the other check-box handlers it does
        /// nothing until the grid has its full column count.
        /// </summary>
        private void chkCnd_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            bool flg = chkCnd.Checked;
            dtGrdVwServerGroupList.Columns["ChassisNo"].Visible = flg;
            dtGrdVwServerGroupList.Columns["BladeNo"].Visible = flg;
            dtGrdVwServerGroupList.Columns["Group"].Visible = flg;
            dtGrdVwServerGroupList.Columns["ClusterGrp"].Visible = flg;
            dtGrdVwServerGroupList.Columns["RateSrc"].Visible = flg;
            dtGrdVwServerGroupList.Columns["RateDes"].Visible = flg;
            dtGrdVwServerGroupList.Columns["SizType"].Visible = flg;

        }

        private void chkCPU_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            bool flg = chkCPU.Checked;
            dtGrdVwServerGroupList.Columns["CpuName"].Visible = flg;
            dtGrdVwServerGroupList.Columns["CpuGHz"].Visible = flg;
            dtGrdVwServerGroupList.Columns["CpuNum"].Visible = flg;
            dtGrdVwServerGroupList.Columns["CpuAvr"].Visible = flg;
            dtGrdVwServerGroupList.Columns["CpuMax"].Visible = flg;
        }

        private void chkMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            bool flg = chkMemory.Checked;
            dtGrdVwServerGroupList.Columns["MemMb"].Visible = flg;
            dtGrdVwServerGroupList.Columns["MemMax"].Visible = flg;
            dtGrdVwServerGroupList.Columns["MemAvr"].Visible = flg;
            
        }

        /// <summary>
        /// Also toggles the NIC columns of dgvDetail so both grids agree; dgvDetail is touched only
        /// after the server list passes the column-count check.
        /// </summary>
        private void chkNIC_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            bool flg = chkNIC.Checked;
            dtGrdVwServerGroupList.Columns["NicGHz"].Visible = flg;
            dtGrdVwServerGroupList.Columns["NicNum"].Visible = flg;
            dtGrdVwServerGroupList.Columns["NicMax"].Visible = flg;
            dtGrdVwServerGroupList.Columns["NicAvr"].Visible = flg;

            dgvDetail.Columns["colNICName"].Visible = flg;
            dgvDetail.Columns["colNICBand"].Visible = flg;
            dgvDetail.Columns["colNICMaxUsage"].Visible = flg;
            dgvDetail.Columns["colNICAveUsage"].Visible = flg;
        }

        /// <summary>
        /// Same pattern for the disk columns: HBA columns in the server list and disk columns in
        /// dgvDetail follow one flag.
        /// </summary>
        private void chkDisk_CheckedChanged(object sender, EventArgs e)
        {
            if (dtGrdVwServerGroupList.Columns.Count != NUMOF_DATATABLE_COLUMN)
                return;

            bool flg = chkDisk.Checked;
            dtGrdVwServerGroupList.Columns["HbaGhz"].Visible = flg;
            dtGrdVwServerGroupList.Columns["HbaNum"].Visible = flg;
            dtGrdVwServerGroupList.Columns["HbaMax"].Visible = flg;
            dtGrdVwServerGroupList.Columns["HbaAvr"].Visible = flg;

            dgvDetail.Columns["colDiskName"].Visible = flg;
            dgvDetail.Columns["colDiskGb"].Visible = flg;
            dgvDetail.Columns["colDiskMaxUsage"].Visible = flg;
            dgvDetail.Columns["colDiskAveUsage"].Visible = flg;
        }

        /// <summary>
        /// Setting each box raises its own CheckedChanged handler when the value actually changes,
        /// so the column toggling happens there; a box already in the target state triggers
        /// nothing.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            bool flg = chkAll.Checked;

            chkCnd.Checked = flg;
            chkCPU.Checked = flg;
            chkMemory.Checked = flg;
            chkNIC.Checked = flg;
            chkDisk.Checked = flg;
        }

        

        /// <summary>
        /// Decides which controls are usable from the project-name text; an empty name disables the
        /// three action buttons and all four group boxes.
        /// </summary>
        private void cmbSizingActionName_TextChanged(object sender, EventArgs e)
        {
            if (cmbSizingActionName.Text == "")
            {
                btnSelectActionName.Enabled = false;
                btnSaveActionName.Enabled = false;
                btnDeleteActionName.Enabled = false;

                // 見積り対象サーバーリストファイルグループ
                grpBoxSrvDatfile.Enabled = false;

                // 条件設定
                grpBoxCondition.Enabled = false;

                // サイジング
                grpBoxSizing.Enabled = false;

                // オーバーライド設定
                grpBoxServerGroupList.Enabled = false;

            }
            else
            {
                // When selectedActionInfo holds an old or current action name, everything is
                // enabled. Otherwise only the select button is enabled, so with a typed name but
                // no loaded action nothing can be saved, deleted or edited.
                if (selectedActionInfo.oldActionName != "" ||
                    selectedActionInfo.strActionName != "")
                {
                    btnSelectActionName.Enabled = true;
                    btnSaveActionName.Enabled = true;
                    btnDeleteActionName.Enabled = true;

                    // 見積り対象サーバーリストファイルグループ
                    grpBoxSrvDatfile.Enabled = true;

                    // 条件設定
                    grpBoxCondition.Enabled = true;

                    // サイジング
                    grpBoxSizing.Enabled = true;

                    // オーバーライド設定
                    grpBoxServerGroupList.Enabled = true;
                }
                else
                {
                    btnSelectActionName.Enabled = true;
                    btnSaveActionName.Enabled = false;
                    btnDeleteActionName.Enabled = false;

                    // 見積り対象サーバーリストファイルグループ
                    grpBoxSrvDatfile.Enabled = false;

                    // 条件設定
                    grpBoxCondition.Enabled = false;

                    // サイジング
                    grpBoxSizing.Enabled = false;

                    // オーバーライド設定
                    grpBoxServerGroupList.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds an empty detail row. With a detail cell selected it becomes a continuation row of
        /// that server; otherwise it is added for the single server picked in the server list.
        /// Exceptions are logged and shown rather than thrown.
        /// </summary>
        private void btnAddDetailList_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                string actionName;

                actionName = this.cmbSizingActionName.Text;
                // An empty project name stops the handler with a warning before the grid is
                // touched.
                if (actionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return Err=" + "Input Sizing Project Name !");
                    System.Windows.Forms.MessageBox.Show("Input Sizing Project Name !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the row of the first selected cell counts. The new row goes directly below
                // it, copies colSrvName but not colDispSrvName so it reads as part of the same
                // block, and takes the color of that row's first cell.
                if (dgvDetail.SelectedCells.Count > 0)
                {
                    //選択行番目に挿入
                    int selRowIdx = dgvDetail.SelectedCells[0].RowIndex;
                    DataGridViewExtender.SaftyInsertRow(dgvDetail, selRowIdx + 1);
                    dgvDetail.Rows[selRowIdx + 1].Cells["colSrvName"].Value
                        = dgvDetail.Rows[selRowIdx].Cells["colSrvName"].Value.ToString();

                    foreach (DataGridViewCell cell in dgvDetail.Rows[selRowIdx + 1].Cells)
                    {
                        cell.Style.BackColor = dgvDetail.Rows[selRowIdx].Cells[0].Style.BackColor;
                    }
                }
                else
                {
                    // Without a detail selection, the target server comes from the server list,
                    // collected the same way as in the selection handler.
                    List<string> lst = new List<string>();
                    //選択行からサーバリストを生成
                    for (int rowidx = 0; rowidx < dtGrdVwServerGroupList.Rows.Count; ++rowidx)
                    {
                        for (int colidx = 0; colidx < dtGrdVwServerGroupList.Columns.Count; ++colidx)
                        {
                            if (dtGrdVwServerGroupList[colidx, rowidx].Selected == true)
                            {
                                lst.Add(dtGrdVwServerGroupList.Rows[rowidx].Cells["SrvName"].Value.ToString());
                                break;
                            }
                        }
                    }

                    //1サーバ選択のみ
                    if (lst.Count == 1)
                    {
                        //表示行の最終indexを取得する。取得できない場合は -1 がセットされる
                        int lastVisibralIdx = -1;
                        // After RefleshDetailList only the selected server's rows are visible, so
                        // the last visible row ends its block; e.g. with visible rows 3 to 5 the
                        // new row goes in at index 6.
                        foreach (DataGridViewRow dgvRow in dgvDetail.Rows)
                        {
                            if (dgvRow.Visible)
                                lastVisibralIdx = dgvRow.Index;
                        }

                        //サーバ選択のみなので最終表示Indexの次に追加する。
                        int idxrow;
                        // With no visible row, e.g. a server that has no NIC or disk entries, the
                        // row is appended after all others.
                        if (lastVisibralIdx < 0)
                            idxrow = dgvDetail.Rows.Count;
                        else
                            idxrow = lastVisibralIdx + 1;

                        DataGridViewExtender.SaftyInsertRow(dgvDetail, idxrow);

                        dgvDetail.Rows[idxrow].Cells["colSrvName"].Value = lst[0].ToString();
                        // Only a row that opens a new block shows the server name; a row added
                        // below visible rows continues the block and leaves colDispSrvName empty.
                        if (lastVisibralIdx < 0)
                            dgvDetail.Rows[idxrow].Cells["colDispSrvName"].Value = lst[0].ToString();

                        //行色の切り替え
                        foreach (DataGridViewCell cell in dgvDetail.Rows[idxrow].Cells)
                        {
                            // New rows always use the first color, whatever alternation
                            // RefleshDetailList applied.
                            cell.Style.BackColor = COLOR_DETAILLIST_FIRST;
                        }
                    }
                    else if (lst.Count == 0)
                    {
                        // Zero or several selected servers add nothing and skip the closing OK
                        // log.
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return OK");

            }
            catch (Exception err)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                System.Windows.Forms.MessageBox.Show(err.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the row of the first selected detail cell after the user confirms a message
        /// listing its server, NIC and disk names; a null NIC or disk name shows as blank.
        /// </summary>
        private void btnDelDetailList_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                //フォルダ設定
                string actionName;

                actionName = this.cmbSizingActionName.Text;
                if (actionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return Err=" + "Input Sizing Project Name !");
                    System.Windows.Forms.MessageBox.Show("Input Sizing Project Name !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (dgvDetail.SelectedCells.Count > 0)
                {
                    string nicname = "";
                    string diskName = "";
                    int slIdx = dgvDetail.SelectedCells[0].RowIndex;
                    if (dgvDetail.Rows[slIdx].Cells["colNICName"].Value != null)
                        nicname = dgvDetail.Rows[slIdx].Cells["colNICName"].Value.ToString();

                    if (dgvDetail.Rows[slIdx].Cells["colDiskName"].Value != null)
                        diskName = dgvDetail.Rows[slIdx].Cells["colDiskName"].Value.ToString();

                    string confirm_msg = "Are you sure ?"
                                         + System.Environment.NewLine + System.Environment.NewLine
                                         + "Server Name : " + dgvDetail.Rows[slIdx].Cells["colSrvName"].Value.ToString()
                                         + System.Environment.NewLine + "NIC Name :    " + nicname
                                         + System.Environment.NewLine + "Disk Name :   " + diskName;

                    DialogResult OKnCancel = System.Windows.Forms.MessageBox.Show(confirm_msg, ((Button)sender).Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    // When the deleted row shows the server name and the next row does not, the
                    // next row takes a display name from its own colSrvName so the block keeps its
                    // label. E.g. rows A(shown), A(blank), B(shown): deleting row 0 gives row 1
                    // the name A. The last row is skipped because it has no next row.
                    if (OKnCancel == DialogResult.OK)
                    {
                        //最終行でなければ表示用のサーバ名をコピーする。
                        if (slIdx < dgvDetail.Rows.Count - 1)
                        {
                            string dspSrvName = "";
                            if (dgvDetail.Rows[slIdx].Cells["colDispSrvName"].Value != null)
                                dspSrvName = dgvDetail.Rows[slIdx].Cells["colDispSrvName"].Value.ToString();

                            if (dspSrvName != "" && (dgvDetail.Rows[slIdx + 1].Cells["colDispSrvName"].Value ?? "").ToString() == "")
                            {
                                dgvDetail.Rows[slIdx + 1].Cells["colDispSrvName"].Value
                                    = dgvDetail.Rows[slIdx + 1].Cells["colSrvName"].Value.ToString();
                            }
                        }

                        // Removal comes after the copy so that slIdx + 1 still points at the
                        // following row.
                        dgvDetail.Rows.RemoveAt(slIdx);
                    }
                }
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return OK");

            }
            catch (Exception err)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                System.Windows.Forms.MessageBox.Show(err.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDoAddSizing_Click(object sender, EventArgs e)
        {
        }


        #endregion

        #region --- Grid ---

        #region "private void dgvDetail_CellValueChanged" "grd_ServerList"
        /// <summary>
        /// サーバ仕様情報一覧から、項目の値が変更された場合の動作。
        /// </summary>
        private void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #endregion

        #region --- Method (private) ---

        #region "private void InitDetailList" "getRecord_Gridview"
        /// <summary>
        /// DetaiLlistを初期化する
        /// </summary>

        private void InitDetailList(Function.IFDetailList ifdlst)
        {
            try
            {
                // Rebuilds dgvDetail from scratch, so rows added or deleted by hand are discarded.
                dgvDetail.Rows.Clear();
                string virServName="";
                // Rows are produced in server-list order, and each IFDetail whose ServerName
                // matches a list row is expanded; a server with no IFDetail gets no rows, and a
                // null SrvName value throws into the catch below.
                foreach (DataGridViewRow dr in dtGrdVwServerGroupList.Rows)
                {
                    virServName = dr.Cells["SrvName"].Value.ToString();
                    foreach(Function.IFDetail ifd in ifdlst.DetailList){
                        if (virServName == ifd.ServerName)
                        {
                            string servernamecell = ifd.ServerName;
                            string servernamedisp = ifd.ServerName;

                            int nicnum=0;
                            int disknum=0;
                            int maxrow=0;

                            if(ifd.NICDetailList != null)
                                nicnum = ifd.NICDetailList.Count;
                            if(ifd.DiskDetailList != null)
                                disknum = ifd.DiskDetailList.Count;

                            // A server needs as many rows as its longer list, with NIC i and disk
                            // i side by side on row i; e.g. 2 NICs and 3 disks give 3 rows, the
                            // third with empty NIC cells.
                            maxrow = (nicnum > disknum) ? nicnum : disknum;
                            for (int rownicdisk = 0; rownicdisk < maxrow; ++rownicdisk)
                            {
                                DataGridViewExtender.SaftyInsertRow(dgvDetail, dgvDetail.Rows.Count);
                                int rowidx = dgvDetail.Rows.Count - 1;
                                // Rows start hidden; RefleshDetailList later reveals those of the
                                // selected servers.
                                dgvDetail.Rows[rowidx].Visible = false;
                                dgvDetail.Rows[rowidx].Cells["colSrvName"].Value = servernamecell;
                                dgvDetail.Rows[rowidx].Cells["colDispSrvName"].Value = servernamedisp;
                                // Clearing the display name after the first row shows the name
                                // once per server block, while colSrvName repeats it on every row
                                // for lookups.
                                servernamedisp = "";

                                if(rownicdisk < nicnum){
                                    dgvDetail.Rows[rowidx].Cells["colNicName"].Value = ifd.NICDetailList[rownicdisk].NICName;
                                    dgvDetail.Rows[rowidx].Cells["colNicBand"].Value = ifd.NICDetailList[rownicdisk].NICBand;
                                    dgvDetail.Rows[rowidx].Cells["colNicAveUsage"].Value = ifd.NICDetailList[rownicdisk].NICUsageAve;
                                    dgvDetail.Rows[rowidx].Cells["colNicMaxUsage"].Value = ifd.NICDetailList[rownicdisk].NICUsageMax;
                                }
                                if (rownicdisk < disknum)
                                {
                                    dgvDetail.Rows[rowidx].Cells["colDiskName"].Value = ifd.DiskDetailList[rownicdisk].DiskName;
                                    dgvDetail.Rows[rowidx].Cells["colDiskGb"].Value = ifd.DiskDetailList[rownicdisk].DiskCapacity;
                                    dgvDetail.Rows[rowidx].Cells["colDiskAveUsage"].Value = ifd.DiskDetailList[rownicdisk].DiskUsageAve;
                                    dgvDetail.Rows[rowidx].Cells["colDiskMaxUsage"].Value = ifd.DiskDetailList[rownicdisk].DiskUsageMax;
                                }
                            }
                        }
                    }
                }
                // Column widths are fitted to content once all rows exist.
                dgvDetail.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                // Removing the handler before adding it keeps a single subscription from this
                // method however often the list is initialised.
                dgvDetail.SelectionChanged -= new EventHandler(dgvDetail_SelectionChanged);
                dgvDetail.SelectionChanged += new EventHandler(dgvDetail_SelectionChanged);
            }
            catch (Exception err)
            {
                // Failures are logged and shown, not passed on, so the grid may be left partly
                // filled.
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                System.Windows.Forms.MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// The detail delete button is usable only while some detail cell is selected.
        /// </summary>
        private void dgvDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvDetail.SelectedCells.Count < 1)
            {
                btnDelDetailList.Enabled = false;
                return;
            }
            btnDelDetailList.Enabled = true;
        }
        private void RefleshDetailList(List<string> lst)
        {
            // Shows only detail rows whose colSrvName is in lst and hides the rest. The color
            // flips whenever a shown row belongs to another server than the previous shown row, so
            // blocks alternate; clr starts at the second color so the first block gets the first.
            // E.g. with A and B selected and rows A, A, C, B: both A rows get the first color, C
            // is hidden, B gets the second.
            Color clr = COLOR_DETAILLIST_SECOND;
            Color DetailListColerFirstChange = COLOR_DETAILLIST_FIRST;
            Color DetailListColerSecondChange = COLOR_DETAILLIST_SECOND;

            bool find;
            string zerobase;
            zerobase = "";
            foreach (DataGridViewRow dgvRow in dgvDetail.Rows)
            {
                find = false;
                foreach (string srvName in lst)
                {
                    // A null colSrvName value throws here, and nothing in this method catches it.
                    if (srvName == dgvRow.Cells["colSrvName"].Value.ToString())
                    {
                        find = true;
                        if(zerobase != srvName){
                            clr = (clr == DetailListColerFirstChange) ? DetailListColerSecondChange: DetailListColerFirstChange;
                            zerobase = srvName;
                        }
                        break;
                    }
                }
                if (find)
                {
                    dgvRow.Visible = true;
                    foreach (DataGridViewCell cell in dgvRow.Cells)
                    {
                        cell.Style.BackColor = clr;
                    }
                }
                else
                {
                    dgvRow.Visible = false;
                }
            }
            // Leaves no hidden row selected; when this changes the selection,
            // dgvDetail_SelectionChanged disables the delete button.
            dgvDetail.ClearSelection();
        }

        /// <summary>
        /// Gridからオブジェクトを作成する
        /// </summary>
        
        private void GetIFDetailList(out Function.IFDetailList ifdtlLst)
        {
            // Builds a new IFDetailList from every dgvDetail row, hidden ones included, with one
            // IFDetail per server in first-appearance order. A row adds a NIC when its NIC name is
            // non-empty and a disk when its disk name is non-empty, so the side-by-side rows made
            // by InitDetailList split back into separate lists.
            ifdtlLst = new Function.IFDetailList();
            try
            {
                ifdtlLst.DetailList = new List<Function.IFDetail>();
                foreach (DataGridViewRow dr in dgvDetail.Rows)
                {
                    string servername = dr.Cells["colSrvName"].Value.ToString();
                    // A negative index means no IFDetail exists for this server yet, so one is
                    // created and its new index is used.
                    int srvidx = ifdtlLst.SerachFirstIndexBySrvName(servername);
                    if (srvidx < 0)
                    {
                        Function.IFDetail id = new Function.IFDetail();
                        id.NICDetailList = new List<Function.NICDetail>();
                        id.DiskDetailList = new List<Function.DiskDetail>();
                        id.ServerName = servername;
                        ifdtlLst.DetailList.Add(id);
                        srvidx = ifdtlLst.DetailList.Count - 1;
                    }
                    if (dr.Cells["colNICName"].Value != null && dr.Cells["colNICName"].Value.ToString() != "")
                    {
                        Function.NICDetail nic = new Function.NICDetail();
                        nic.NICName = dr.Cells["colNICName"].Value.ToString();
                        // float.Parse uses the current culture, so the values must be formatted
                        // for that culture. A failure is logged below and passed on to the
                        // caller.
                        nic.NICBand = float.Parse(dr.Cells["colNICBand"].Value.ToString());
                        nic.NICUsageAve = float.Parse(dr.Cells["colNicAveUsage"].Value.ToString());
                        nic.NICUsageMax = float.Parse(dr.Cells["colNicMaxUsage"].Value.ToString());
                        ifdtlLst.DetailList[srvidx].NICDetailList.Add(nic);
                    }
                    if (dr.Cells["colDiskName"].Value != null && dr.Cells["colDiskName"].Value.ToString() != "")
                    {
                        Function.DiskDetail disk = new Function.DiskDetail();
                        disk.DiskName = dr.Cells["colDiskName"].Value.ToString();
                        disk.DiskCapacity = float.Parse(dr.Cells["colDiskGb"].Value.ToString());
                        disk.DiskUsageAve = float.Parse(dr.Cells["colDiskAveUsage"].Value.ToString());
                        disk.DiskUsageMax = float.Parse(dr.Cells["colDiskMaxUsage"].Value.ToString());
                        ifdtlLst.DetailList[srvidx].DiskDetailList.Add(disk);
                    }
                }
            }
            catch (Exception err)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=" + "(Exception)" + err.Message + ",Source=" + err.Source);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        #endregion
    }
}
