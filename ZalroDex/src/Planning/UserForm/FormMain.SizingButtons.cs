/*
 * Drives the sizing workflow from the main form's server grid, which is bound to a DataTable, and
 * from the action name typed in cmbSizingActionName. Child forms are kept in fields and reused
 * across clicks: the input-condition form, the resource-selection form, the result form, the chart
 * form and the statistics form. A sizing run fills one SizingCondition from the input form, then
 * from the resource form, adds the action name and passes it to VirtFunc.DoSizing with the grid's
 * table. The resulting dataset goes to the result form, and a copy of its "DtSizingResult" table
 * goes to the chart form, and the two forms are linked to each other. Dropping files saves the
 * action, registers each file into the grid's table and rebuilds the grid. The grid handlers share
 * IsSelectedAllTrgtSrv between header clicks and header painting, build a shortcut menu per cell
 * type, and reset invalid combo values.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ZalroDex.Common;
using ZalroDex.Common.VirtException;
using ZalroDex.Common.UserForm;
using ZalroDex.Planning.Function;
using System.Linq;
using ZalroDex.Planning.UserForm;
using System.Management;

namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        #region [Control Event Handler]
        /// <summary>
        /// Opens the resource selection form for the named action. The condition returned by
        /// VirtFunc.LoadSizingAction is passed to FormSelectSizingResource only when that form is
        /// first created. Later clicks load the action again but show the existing form as it is.
        /// The finally block puts the default cursor back on the form and on both grids on every
        /// path.
        /// </summary>
        private void btnViewSizingAlgorithm_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                string strSetActionName = cmbSizingActionName.Text;
                // An empty combo text is the only name check; text made only of spaces has a
                // length above zero and passes.
                if (strSetActionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Input Sizing Project Name !");
                    MessageBox.Show("Input Sizing Project Name !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataTable DtSizingCondition;
                DataTable DtSizingCondDetail;
                SizingCondition setSetsizingCond;
                VirtFunc.LoadSizingAction(strSetActionName, out DtSizingCondition, out setSetsizingCond, out DtSizingCondDetail);
                if (frmSelSzgRsrc == null)
                {
                    frmSelSzgRsrc = new FormSelectSizingResource(setSetsizingCond);
                    frmSelSzgRsrc.Owner = this;
                }
                frmSelSzgRsrc.Show();

                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.dtGrdVwServerGroupList.Cursor = Cursors.Default;
                this.dgvDetail.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Opens the server group editor as a modal dialog on a deep copy of the grid's table, so
        /// edits inside the dialog do not reach the bound table through that copy. The choices come
        /// from VirtFunc.GetSizingConditionChoices. Nothing is read back from the dialog after it
        /// closes here.
        /// </summary>
        private void btnViewSeverGroup_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                DataTable dtServerGroupList = ((DataTable)this.dtGrdVwServerGroupList.DataSource).Copy();
                SizingConditionChoices setsizingCondChoices;
                VirtFunc.GetSizingConditionChoices(out setsizingCondChoices);
                FormServerGroupEdit frmStgEdit = new FormServerGroupEdit(dtServerGroupList, setsizingCondChoices);
                frmStgEdit.Owner = this;
                frmStgEdit.ShowDialog();

                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs a sizing for the named action in a fixed order: name check, input form presence,
        /// reading the condition, an optional resource step, setting the action name, then
        /// VirtFunc.DoSizing. Each failing step warns and returns before any later step runs.
        /// </summary>
        private void btnDoSizing_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                string strSetActionName = cmbSizingActionName.Text;
                if (strSetActionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Input Sizing Project Name !");
                    MessageBox.Show("Input Sizing Project Name !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A null input-condition form means no conditions were entered. Sizing requires it
                // here, whereas the drop handler treats it as optional.
                if (fmInputSzgCdt == null)
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Input Sizing Conditon !");
                    MessageBox.Show("Input Sizing Conditon !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //･[入力適合化条件]
                //  VirtfncSizing内関数でのSizingConditionを取得
                SizingCondition setSetsizingCond = new SizingCondition(); ;
                // The same SizingCondition instance is passed by ref to the input form here and
                // then to the resource form below, so the resource step works on the object the
                // input step produced. A USER_CANCEL counts as missing input and stops the run.
                VirtResult setResVirtFunc = fmInputSzgCdt.GetSizingCondition(ref setSetsizingCond);
                switch (setResVirtFunc)
                {
                    case VirtResult.SUCCESS:
                        break;
                    case VirtResult.USER_CANCEL:
                        VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Input Sizing Conditon !");
                        MessageBox.Show("Input Sizing Conditon !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    default:
                        VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Failed !");
                        MessageBox.Show("Failed !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }
                // リソース格納用リストからリソース情報を取得
                if (frmSelSzgRsrc != null)
                {
                    VirtResult setResVirtFuncLR = frmSelSzgRsrc.GetSizingResource(ref setSetsizingCond);
                    switch (setResVirtFuncLR)
                    {
                        case VirtResult.SUCCESS:
                        case VirtResult.USER_CANCEL:
                            break;
                        default:
                            VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Failed !");
                            MessageBox.Show("Failed !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }
                }
                // This is set after both ref calls, so DoSizing sees the combo box text as the
                // action name whatever those calls left in the field.
                setSetsizingCond.SizingActionName = cmbSizingActionName.Text;
                // The wait cursor is set only after every input check, so it is not showing while
                // those warnings are up.
                this.Cursor = Cursors.WaitCursor;
                // [適合化 対象一覧]を取得
                DataTable dtTrgtServerList = (DataTable)this.dtGrdVwServerGroupList.DataSource;
                // 適合化を実行
                DataSet dsSizingResult;
                // DoSizing receives the grid's bound table itself, not a copy as in the view
                // handlers, so any change it makes to that table shows in the grid.
                VirtResult setResDoSizing = VirtFunc.DoSizing(setSetsizingCond, dtTrgtServerList, out dsSizingResult);
                if (setResDoSizing != VirtResult.SUCCESS)
                {
                    // The cursors are reset before the warning box instead of being left to
                    // finally, so the wait cursor is not shown while the box waits for the user.
                    this.Cursor = Cursors.Default;
                    this.dtGrdVwServerGroupList.Cursor = Cursors.Default;
                    this.dgvDetail.Cursor = Cursors.Default;
                    VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=(DoSizing)" + setResDoSizing.ToString() + " : Failed Sizing !");
                    MessageBox.Show("Failed Sizing ! Err=" + setResDoSizing.ToString(), ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // 適合化計算結果を閲覧する
                if (frmSzgResult != null && !frmSzgResult.IsDisposed)
                {
                    // A result form that still exists gets the new dataset through
                    // LoadSizingResult. A null or disposed form is replaced by a new
                    // FormSizingResult built from this form and the dataset.
                    frmSzgResult.LoadSizingResult(dsSizingResult);
                }
                else
                {
                    frmSzgResult = new FormSizingResult(this, dsSizingResult);
                    frmSzgResult.Owner = this;
                }

                // The chart gets its own copy of the "DtSizingResult" table, so the chart and the
                // result form do not share that DataTable instance. If the table is missing, the
                // name lookup returns null and Copy throws, which the catch reports.
                DataTable dtSizingResult = dsSizingResult.Tables["DtSizingResult"].Copy();
                if (frmSzgRltChart != null && !frmSzgRltChart.IsDisposed)
                {
                    frmSzgRltChart.LoadSizingResut(dtSizingResult);
                }
                else
                {
                    frmSzgRltChart = new FormSizingResultChart(dtSizingResult);
                    frmSzgRltChart.Owner = this;
                    // The chart's link back to the result form is set only when the chart is
                    // created; a reused chart keeps the link it was given then.
                    frmSzgRltChart.frmSizingResult = frmSzgResult;
                }
                frmSzgRltChart.Show();
                // The link from the result form to the chart is set again whenever the chart is
                // rebuilt after disposal.
                if (frmSzgResult.frmSzgResChart != frmSzgRltChart)
                {
                    frmSzgResult.frmSzgResChart = frmSzgRltChart;
                }
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.dtGrdVwServerGroupList.Cursor = Cursors.Default;
                this.dgvDetail.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the result chart without recalculating. frmSzgResult is assigned in
        /// btnDoSizing_Click, and a null value here is reported as sizing not yet run.
        /// </summary>
        private void btnViewSizingResult_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                if (frmSzgResult == null)
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=Sizing has not been executed yet !");
                    MessageBox.Show("Sizing has not been executed yet !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // If the chart was never created, nothing is shown. If it was closed, a new one is
                // built from a copy of the result form's current table, and both forms are linked
                // to each other again, as in btnDoSizing_Click.
                if (frmSzgRltChart != null)
                {
                    if (frmSzgRltChart.IsDisposed)
                    {
                        frmSzgRltChart = new FormSizingResultChart(frmSzgResult.GetResult().Copy());
                        frmSzgRltChart.Owner = this;
                        frmSzgRltChart.frmSizingResult = frmSzgResult;
                        frmSzgResult.frmSzgResChart = frmSzgRltChart;
                    }
                    frmSzgRltChart.Show();
                }
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the NIC detail list modally on a copy of the grid's table and on the list filled
        /// by GetIFDetailList. After the dialog closes, its m_ifdtlList is passed to InitDetailList
        /// without checking how the dialog was closed, so the list the dialog holds at close is
        /// applied either way.
        /// </summary>
        private void btnViewNICDetail_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                DataTable dtServerGroupList = ((DataTable)this.dtGrdVwServerGroupList.DataSource).Copy();
                IFDetailList setIfdtlList;
                GetIFDetailList(out setIfdtlList);
                FormNICDetailList frmNicDtlList = new FormNICDetailList(dtServerGroupList, setIfdtlList);
                frmNicDtlList.ShowDialog();
                InitDetailList(frmNicDtlList.m_ifdtlList);

                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnViewDiskDetail_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Checks every server by writing true to the FlgTarget column of the bound rows, so the
        /// grid gets the change through data binding rather than through its cells. Clearing the
        /// current cell and selection before and after leaves no cell in edit mode or highlighted
        /// around the bulk change. Any exception, such as a null DataSource or a missing FlgTarget
        /// column, is swallowed with no message.
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            try
            {
                this.dtGrdVwServerGroupList.CurrentCell = null;
                dtGrdVwServerGroupList.ClearSelection();
                DataTable dt = (DataTable)dtGrdVwServerGroupList.DataSource;
                foreach (DataRow dr in dt.Rows)
                {
                    //チェックON
                    dr["FlgTarget"] = true;
                }
                this.dtGrdVwServerGroupList.CurrentCell = null;
                dtGrdVwServerGroupList.ClearSelection();
            }
            catch { }
        }
        /// <summary>
        /// Works like btnAllSelect_Click but writes false, unchecking every row; errors are
        /// swallowed the same way.
        /// </summary>
        private void btnAllRemove_Click(object sender, EventArgs e)
        {
            try
            {
                dtGrdVwServerGroupList.CurrentCell = null;
                dtGrdVwServerGroupList.ClearSelection();
                DataTable dt = (DataTable)this.dtGrdVwServerGroupList.DataSource;
                foreach (DataRow dr in dt.Rows)
                {
                    //チェックOFF
                    dr["FlgTarget"] = false;
                }
                dtGrdVwServerGroupList.CurrentCell = null;
                dtGrdVwServerGroupList.ClearSelection();
            }
            catch { }
        }
        /// <summary>
        /// Stores whether VirtLib.isSharpSshDllExist finds the DLL in SshDllNotFound before the
        /// statistics form is created or shown, so the flag is current each time that form opens.
        /// Only one FormServerStatisticMain is kept: a null or disposed instance is replaced,
        /// otherwise the existing one is shown again and focused.
        /// </summary>
        private void btnDoCollect_Click(object sender, EventArgs e)
        {
            if (!VirtLib.isSharpSshDllExist())
            {
                //Ssh Dll Not Found
                this.SshDllNotFound = true;
            }
            else
            {
                this.SshDllNotFound = false;
            }
            if (serverst == null || serverst.IsDisposed)
            {
                serverst = new FormServerStatisticMain(this);
            }
            serverst.Show();
            serverst.Focus();
        }
        /// <summary>
        /// Handles grid data errors, so the grid's default error dialog is not shown. Only cells
        /// whose exact type is DataGridViewComboBoxCell are repaired: the value goes back to the
        /// first drop-down item, and the cell is painted HotPink to mark it. Other cell types are
        /// left unchanged. A combo cell with no items makes Items[0] throw, and that exception is
        /// shown in the message box.
        /// </summary>
        private void dtGrdVwServerGroupList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                var dgv = (DataGridView)sender;
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewComboBoxCell))
                {
                    //入力チェックエラー対象はComboBoxだったら
                    var cell = (DataGridViewComboBoxCell)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    //DropDown Item　1番目のアイテムに戻す
                    dgv[e.ColumnIndex, e.RowIndex].Value = cell.Items[0];
                    dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.HotPink;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dtGrdVwServerGroupList_DataError", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region [Drag&Drop]
        /// <summary>
        /// Only file drops get the Copy effect; any other dragged data leaves Effect unchanged.
        /// </summary>
        private void dtGrdVwServerGroupList_DragOver(object sender, DragEventArgs e)
        {
            //ドラッグ中のファイルやディレクトリの取得
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Imports dropped files into the current sizing action. The action is saved first, with
        /// the conditions and any previous result, then each file is registered into the grid's
        /// table, and then the grid is rebuilt. An empty action name stops the drop before the wait
        /// cursor is set.
        /// </summary>
        private void dtGrdVwServerGroupList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "Drop " + ((DataGridView)sender).Text + " : FileDrop");

                    //　Set選択分 Import
                    string[] strDropFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                    //　対象となる[適合化アクション任意名称]
                    string strSetActionName = cmbSizingActionName.Text;
                    if (strSetActionName.Length < 1)
                    {
                        VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Input Sizing Project Name !");
                        MessageBox.Show("Input Sizing Project Name !", "Drop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    this.Cursor = Cursors.WaitCursor;

                    SizingConditionChoices setsizingCondChoices;
                    VirtFunc.GetSizingConditionChoices(out setsizingCondChoices);

                    // With no result form, the previous result is an empty table. With one, a copy
                    // is taken, so the save and import calls do not share the result form's
                    // DataTable.
                    DataTable dtSizingResult = new DataTable();
                    if (frmSzgResult != null)
                    {
                        DataTable dtSizingResultWk = frmSzgResult.GetResult();
                        dtSizingResult = dtSizingResultWk.Copy();
                    }
                    //･[入力適合化条件]
                    //  FormInputSizingConditionにセットしている各種情報を取得
                    SizingCondition setSetsizingCond = new SizingCondition();
                    // Unlike btnDoSizing_Click, a missing input form or a USER_CANCEL is accepted
                    // here, so the action can be saved with the newly constructed SizingCondition.
                    if (fmInputSzgCdt != null)
                    {
                        VirtResult setResInputSzgCdt = this.fmInputSzgCdt.GetSizingCondition(ref setSetsizingCond);
                        switch (setResInputSzgCdt)
                        {
                            case VirtResult.SUCCESS:
                            case VirtResult.USER_CANCEL:
                                break;
                            default:
                                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Failed !");
                                MessageBox.Show("Failed !", "Drop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                        }
                    }
                    // リソース格納用リストからリソース情報を取得
                    if (frmSelSzgRsrc != null)
                    {
                        VirtResult setResGetSzgRsrc = frmSelSzgRsrc.GetSizingResource(ref setSetsizingCond);
                        switch (setResGetSzgRsrc)
                        {
                            case VirtResult.SUCCESS:
                            case VirtResult.USER_CANCEL:
                                // 取得したリソース格納用リストの中身は　FormSelectSizingResourceで保持
                                break;
                            default:
                                VirtLog.Trace(LogType.Usr, LogLevel.Debug, VirtLog._FncLine() + "return Err=Failed !");
                                MessageBox.Show("Failed !", "Drop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                        }
                    }
                    setSetsizingCond.SizingActionName = strSetActionName;

                    DataTable dtTrgtServerList = new DataTable();
                    dtTrgtServerList = (DataTable)dtGrdVwServerGroupList.DataSource;

                    // The grid's table is passed by ref together with the previous action name
                    // from selectedActionInfo and the new name. The call may replace the
                    // reference, and the import loop and grid rebuild below use whatever
                    // dtTrgtServerList then holds.
                    VirtResult setResSaveSzgAct = VirtFunc.SaveSizingAction(strSetActionName, selectedActionInfo.strActionName, ref dtTrgtServerList, setSetsizingCond, dtSizingResult, true);
                    if (setResSaveSzgAct == VirtResult.SUCCESS)
                    {
                        //Successful
                        //Actionマスタの存在チェックの更新成功時はActionマスタ名称テーブルのリソースに反映させる
                        selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
                        // After a successful save, the current name becomes the old name and the
                        // combo name becomes the current one. The same two assignments run again
                        // after the import.
                        selectedActionInfo.strActionName = strSetActionName;

                        AddItemComboBox(ref this.cmbSizingActionName, strSetActionName);
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(VirtFunc.SaveSizingAction)" + setResSaveSzgAct.ToString());
                        MessageBox.Show("Failed Save Sizing Action ! Err=" + setResSaveSzgAct.ToString(), "Drop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    try
                    {
                        // Files are registered in drop order. The first one that fails returns
                        // before the grid is rebuilt, so later files are not tried.
                        for (int i = 0; i < strDropFiles.Count(); i++)
                        {
                            // ドロップした対象から対象Sysmteレコードを生成し[適合化対象一覧]に登録
                            VirtResult setResRegImportFile = VirtFunc.RegisterImportFile(strDropFiles[i], strSetActionName, ref dtTrgtServerList, setSetsizingCond, dtSizingResult, true);
                            if (setResRegImportFile != VirtResult.SUCCESS)
                            {
                                this.Cursor = Cursors.Default;
                                VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(VirtFunc.RegisterImportFile)" + setResRegImportFile.ToString());
                                MessageBox.Show("Failed Import Server List !", "Drop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    catch (VirtConfirmException cex)
                    {
                        // A VirtConfirmException ends the loop and skips the remaining files, but
                        // it is only logged; the grid is still rebuilt and the action name still
                        // recorded below.
                        VirtLog.ExceptionTrace(cex, "");
                    }
                    // Rebuilds the grid from the table the save and import calls worked on, using
                    // the condition choices fetched before the save, then widens every column to
                    // fit all its cells.
                    InitDataGridView(ref dtTrgtServerList, ref setsizingCondChoices);
                    dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                    //Actionマスタの存在チェックの更新成功時はActionマスタ名称テーブルのリソースに反映させる
                    selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
                    // With a previous name A and a dropped-on name B, the first pair of
                    // assignments gives old=A, current=B, and this second pair leaves old=B,
                    // current=B.
                    selectedActionInfo.strActionName = strSetActionName;

                    AddItemComboBox(ref this.cmbSizingActionName, strSetActionName);
                }
                catch (Exception ex)
                {
                    VirtLog.Trace(LogType.Usr, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
                    MessageBox.Show(ex.Message, "Drop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally 
                {
                    // Only the form cursor is restored here; unlike the button handlers, the two
                    // grids' cursors are not touched.
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

        //対象サーバ[適合化対象]列 ヘッダクリック変化
        private void dtGrdVwServerGroupList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the check column header (row index below 0, column 0) toggles select-all.
            // IsSelectedAllTrgtSrv holds the header state that CellPainting draws; it flips on
            // every header click and is not derived from the rows, so unchecking rows one by one
            // does not change it.
            var grid = sender as DataGridView;
            if (grid == null)
                return;

            // グリッドの列ヘッダー、"Check" 列のチェックボックス部、をクリック
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                IsSelectedAllTrgtSrv = !IsSelectedAllTrgtSrv;
                // Clearing the current cell leaves no cell in edit mode while every row's value is
                // set.
                grid.CurrentCell = null;

                foreach (DataGridViewRow row in this.dtGrdVwServerGroupList.Rows)
                {
                    // This writes the grid cells of column 0, whereas the select and remove
                    // buttons write FlgTarget on the data rows.
                    row.Cells[0].Value = IsSelectedAllTrgtSrv;
                }
            }
            // Refresh runs on every content click, not only on header clicks, so the header
            // checkbox drawn in CellPainting is redrawn with the current flag.
            this.dtGrdVwServerGroupList.Refresh();
        }

        /// <summary>
        /// Draws the header of column 0 as a checkbox showing IsSelectedAllTrgtSrv. The 12-pixel
        /// glyph is centered: for bounds X=100, Y=0, width 40, height 24, the point is (100+14,
        /// 0+6) = (114, 6), and integer division drops any odd half pixel.
        /// </summary>
        private void dtGrdVwServerGroupList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // グリッドの列ヘッダー、"Check" 列のチェックボックス部変化
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                // divide 2
                Point pt = new Point
                {
                    X = e.CellBounds.X + (e.CellBounds.Width - 12) / 2,
                    Y = e.CellBounds.Y + (e.CellBounds.Height - 12) / 2
                };

                CheckBoxState state;
                if (IsSelectedAllTrgtSrv) state = CheckBoxState.CheckedNormal;
                else state = CheckBoxState.UncheckedNormal;

                try
                {
                    // The background is painted without selection colors, then the glyph is drawn.
                    // Setting Handled stops the default header painting, so no header text is
                    // drawn for this column. Failures are only written to the console.
                    e.PaintBackground(e.ClipBounds, false);
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, pt, state);
                    e.Handled = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        /// <summary>
        /// Builds the shortcut menu for the clicked cell, or clears it. A menu is offered only when
        /// at least one cell is selected, the cell is not a header, the cell is itself selected, it
        /// is not in the SrvName column, and every selected cell shares its column. In any other
        /// case ContextMenuStrip is set to null.
        /// </summary>
        private void dtGrdVwServerGroupList_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {

            try
            {
                var dgv = sender as DataGridView;
                if (dgv == null)
                    return;
                //選択セル数
                var intSelCells = dgv.GetCellCount(DataGridViewElementStates.Selected);
                if (intSelCells < 1)
                {
                    //選択なし
                    dgv.ContextMenuStrip = null;
                    return;
                }
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    //列/行ヘッダ部選択時
                    dgv.ContextMenuStrip = null;
                    return;
                }
                if (!dgv[e.ColumnIndex, e.RowIndex].Selected)
                {
                    //選択されていないセル上
                    dgv.ContextMenuStrip = null;
                    return;
                }
                //サーバ名は変更不可
                if (dgv.Columns[e.ColumnIndex].Name == "SrvName")
                {
                    dgv.ContextMenuStrip = null;
                    return;
                }
                //選列が異なる場合は対象外
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    if (cell.ColumnIndex != e.ColumnIndex)
                    {
                        dgv.ContextMenuStrip = null;
                        return;
                    }
                }
                //入力コントロールの取得
                var typeCelltype = dgv[e.ColumnIndex, e.RowIndex].GetType();
                var typeValueType = dgv[e.ColumnIndex, e.RowIndex].ValueType;

                //入力欄の背景色
                var colorDefBackcolor = dgv.Columns[e.ColumnIndex].InheritedStyle.BackColor;

                var strHeader = dgv.Columns[e.ColumnIndex].HeaderText;

                //入力コントロールをクリア
                ctxtMuStripServerList.Items.Clear();
                // Matching on the exact type name means subclasses of these cell types fall to
                // default and get no menu.
                switch (typeCelltype.Name)
                {
                    case "DataGridViewComboBoxCell":
                        {
                            ToolStripLabel ShortcutMenuDlg = new ToolStripLabel("Select " + strHeader.ToString() + " :");
                            ctxtMuStripServerList.Items.Add(ShortcutMenuDlg);
                            //ドロップダウンの内容を取得
                            var cbxCell = dgv[e.ColumnIndex, e.RowIndex].Clone() as DataGridViewComboBoxCell;
                            if ( cbxCell == null)
                                return;
                            ToolStripComboBox ctxtCbxItem = new ToolStripComboBox();

                            ctxtCbxItem.DropDownStyle = ComboBoxStyle.DropDownList;
                            ctxtCbxItem.FlatStyle = FlatStyle.Standard;
                            ctxtCbxItem.MaxDropDownItems = MAX_SHORTCUTMENU_DROPDOWNITEMS;
                            ctxtCbxItem.ComboBox.Width = SIZE_SHORTCUTMENU_DROPDOWNLIST_WIDTH;
                            ctxtCbxItem.Items.Clear();
                            if (typeValueType.Name == "Double")
                            {
                                foreach (double dValue in cbxCell.Items)
                                {
                                    ctxtCbxItem.Items.Add(dValue);
                                }
                            }
                            else
                            {
                                foreach (string strValue in cbxCell.Items)
                                {
                                    ctxtCbxItem.Items.Add(strValue);
                                }
                            }
                            // The cell's current value preselects the entry; a null Value makes
                            // ToString throw, and the catch logs it.
                            ctxtCbxItem.Text = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // Each menu build creates a new combo box with its own handler; the
                            // choice reaches toolStripComboBoxForServerList_DropDownClosed when
                            // the list closes.
                            ctxtCbxItem.DropDownClosed += new EventHandler(toolStripComboBoxForServerList_DropDownClosed);

                            ctxtMuStripServerList.Items.Add(ctxtCbxItem);

                            ctxtMuStripServerList.BackColor = colorDefBackcolor;
                            ctxtMuStripServerList.ShowImageMargin = false;
                            dgv.ContextMenuStrip = ctxtMuStripServerList;
                        }
                        break;
                    case "DataGridViewTextBoxCell":
                        {
                            ToolStripLabel ShortcutMenuDlg = new ToolStripLabel("Input " + strHeader.ToString() + " :");
                            ctxtMuStripServerList.Items.Add(ShortcutMenuDlg);
                            ToolStripTextBox ctxtTxtBox = new ToolStripTextBox();
                            ctxtTxtBox.TextBox.Width = SIZE_SHORTCUTMENU_TEXTBOX_WIDTH;
                            ctxtTxtBox.Text = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // Typed text goes to ToolStripTextBoxForServerList_KeyUp on each key
                            // release.
                            ctxtTxtBox.KeyUp += new KeyEventHandler(ToolStripTextBoxForServerList_KeyUp);
                            ctxtMuStripServerList.Items.Add(ctxtTxtBox);
                            ctxtMuStripServerList.BackColor = colorDefBackcolor;
                            ctxtMuStripServerList.ShowImageMargin = false;
                            dgv.ContextMenuStrip = ctxtMuStripServerList;
                        }
                        break;
                    // Check box cells get ON and OFF items with images instead of an input
                    // control. The image margin is turned on only in this case, so CheckOn and
                    // CheckOff are visible.
                    case "DataGridViewCheckBoxCell":
                        {
                            ToolStripMenuItem ctxtItemON = new ToolStripMenuItem("ON");
                            ToolStripMenuItem ctxtItemOFF = new ToolStripMenuItem("OFF");
                            ctxtItemON.Image = Properties.Resources.CheckOn;
                            ctxtItemOFF.Image = Properties.Resources.CheckOff;
                            ctxtItemON.Click += new EventHandler(ToolStripMenuItemON_Click);
                            ctxtItemOFF.Click += new EventHandler(ToolStripMenuItemOFF_Click);
                            ctxtMuStripServerList.Items.Add(ctxtItemON);
                            ctxtMuStripServerList.Items.Add(ctxtItemOFF);

                            ctxtMuStripServerList.BackColor = colorDefBackcolor;
                            ctxtMuStripServerList.ShowImageMargin = true;
                            dgv.ContextMenuStrip = ctxtMuStripServerList;
                        }
                        break;
                    default:
                        dgv.ContextMenuStrip = null;
                        break;
                }

            }
            catch (Exception ex)
            {
                // Errors while building the menu are only logged; the user sees no message.
                VirtLog.ExceptionTrace(ex, "");
            }
        }
    }
}
