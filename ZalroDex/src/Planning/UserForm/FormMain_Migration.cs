/*
 * Drives the migration tab of the main window. Each button click greys out the migration controls
 * and shows a wait cursor, then either builds a modeless child window or revives and refocuses the
 * one already held in a field of this form, so repeated clicks reuse one instance per window.
 * Every click handler ends in a finally block that restores the cursors and calls
 * SetMigraBtnEnable. The child windows' Deactivate handlers call it again, so button state is
 * recomputed whenever focus leaves a child. The refresh button toggles between starting and
 * cancelling an update, and the update callbacks reload whichever child windows are visible.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;


using ZalroDex.CompositionSet.UserForm;
using ZalroDex.Migration;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.UserForm;

using ZalroDex.Viewer.Function;

namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        #region Method: private void btnMultiMigration_Click(object sender, EventArgs e)
        /// <summary>
        /// inner multiple migration button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnMultiMigration_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can still dispose the progress window
            // when an exception skips the normal stop call.
            FormPrgBar frmPrgBar = null;

            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                // All migration buttons and both radio buttons are disabled while the window is
                // prepared, so a second click cannot start another build; the finally block leaves
                // it to SetMigraBtnEnable to decide what comes back on.
                btnMultiMigration.Enabled  = false;
                this.Cursor                = Cursors.WaitCursor;
                btnSingleMigration.Enabled = false;
                btnReverseMigration.Enabled= false;
                btnSetMigraPath.Enabled    = false;
                btnCMainte.Enabled         = false;
                btnMigration.Enabled       = false;
                btnRegisterWWN.Enabled     = false;
                rbtnShutdown.Enabled       = false;
                rbtnCMainte.Enabled        = false;

                // A null or disposed field means the window was never opened or has been closed,
                // so a fresh FormMigrationPolicyMain is built behind a marquee progress window.
                if ((frmMigraPolicy == null) || (frmMigraPolicy.IsDisposed))
                {
                    VirtGuiLib.StartProgressWindowMarquee(this, ref frmPrgBar, ((Button)sender).Text, "Initializing Window...");
                    // Pumps pending messages so the marquee window can paint before the policy
                    // window's constructor occupies the UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    frmMigraPolicy = null;
                    frmMigraPolicy = new FormMigrationPolicyMain();
                    frmMigraPolicy.m_fmMain = this;
                    // Centres the child over this form. With Left 100, Width 800 and a child 400
                    // wide, Left becomes 100 + (800 - 400) / 2 = 300; Top is found the same way
                    // from the heights.
                    frmMigraPolicy.Left = this.Left + (this.Width - frmMigraPolicy.Width) / 2;
                    frmMigraPolicy.Top = this.Top + (this.Height - frmMigraPolicy.Height) / 2;
                    // Removing before adding keeps a single subscription even if this code runs
                    // again on the same instance; on a new form the removal does nothing.
                    frmMigraPolicy.Deactivate -= new EventHandler(frmMigraPolicy_Deactivate);
                    frmMigraPolicy.Deactivate += new EventHandler(frmMigraPolicy_Deactivate);
                }
                else if (!frmMigraPolicy.Visible)
                {
                    // A window that exists but is hidden still holds its old data, so it is
                    // reloaded under the same marquee before being shown again.
                    VirtGuiLib.StartProgressWindowMarquee(this, ref frmPrgBar, ((Button)sender).Text, "Initializing Window...");
                    System.Windows.Forms.Application.DoEvents();

                    // A minimized hidden window is shown and restored first, so the refresh and
                    // reload below run on a window in normal state.
                    if (frmMigraPolicy.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraPolicy.Show();
                        frmMigraPolicy.WindowState = FormWindowState.Normal;
                    }
                    // The detail view is refreshed before the policy list is reloaded. Both steps
                    // run only when a hidden window is reopened, not when the window is already
                    // visible.
                    frmMigraPolicy.RefreshPolicyDetatil();
                    frmMigraPolicy.LoadMigrationPolicy();
                }

                // Stops the marquee before the policy window appears; when neither branch above
                // ran, frmPrgBar is still null here.
                VirtGuiLib.StopProgressWindowMarquee(ref frmPrgBar);

                // Reached for new, hidden and already visible windows alike; Show, restore and
                // Focus bring the single instance to the front in each case.
                frmMigraPolicy.Show();
                if (frmMigraPolicy.WindowState == FormWindowState.Minimized)
                {
                    frmMigraPolicy.WindowState = FormWindowState.Normal;
                }
                frmMigraPolicy.Focus();
            }
            catch (Exception ex)
            {
                // Any failure is logged twice and reported in a message box titled with the button
                // text, and the handler then returns normally.
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab");
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The grid cursor is reset under syncDgvHistory, the lock shared with other code
                // that touches dgvMigraHistory.
                lock (syncDgvHistory)
                {
                    dgvMigraHistory.Cursor = Cursors.Default;
                }
                // Covers the exception path: if StopProgressWindowMarquee was never reached, the
                // marquee window is disposed here.
                if (frmPrgBar != null && !frmPrgBar.IsDisposed)
                {
                    frmPrgBar.Dispose();
                }
                frmPrgBar = null;
                // Runs after every path, exceptions included, and recomputes which migration
                // buttons are enabled from the current state.
                SetMigraBtnEnable();
            }

            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "return");
        }
        #endregion

        #region Method: private void btnSetMigraPath_Click(object sender, EventArgs e)
        /// <summary>
        /// inner migration path setting button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnSetMigraPath_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                // Same lock-out of migration controls as the policy button, but with no progress
                // window, since the path window is created without a data load.
                btnSetMigraPath.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                btnSingleMigration.Enabled = false;
                btnReverseMigration.Enabled = false;
                btnMultiMigration.Enabled = false;
                btnCMainte.Enabled = false;
                btnMigration.Enabled = false;
                btnRegisterWWN.Enabled = false;
                rbtnShutdown.Enabled = false;
                rbtnCMainte.Enabled = false;

                if ((frmMigraPath == null) || (frmMigraPath.IsDisposed))
                {
                    frmMigraPath = null;
                    frmMigraPath = new FormMigrationPath();
                    // Offsets the path window from this form's corner by the height of the
                    // non-client area on both axes. With Height 600 and a client height of 561, it
                    // opens 39 pixels right of and below this form's top-left corner.
                    frmMigraPath.Left = this.Left + (this.Height - this.ClientRectangle.Height);
                    frmMigraPath.Top = this.Top + (this.Height - this.ClientRectangle.Height);
                    // The path window shares the policy window's Deactivate handler, which only
                    // calls SetMigraBtnEnable.
                    frmMigraPath.Deactivate -= new EventHandler(frmMigraPolicy_Deactivate);
                    frmMigraPath.Deactivate += new EventHandler(frmMigraPolicy_Deactivate);
                }
                else if (!frmMigraPath.Visible)
                {
                    // Unlike the policy window, a hidden path window is not reloaded; it is only
                    // restored from minimized before being shown.
                    if (frmMigraPath.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraPath.Show();
                        frmMigraPath.WindowState = FormWindowState.Normal;
                    }
                }

                frmMigraPath.Show();
                if (frmMigraPath.WindowState == FormWindowState.Minimized)
                {
                    frmMigraPath.WindowState = FormWindowState.Normal;
                }
                frmMigraPath.Focus();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab");
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                lock (syncDgvHistory)
                {
                    dgvMigraHistory.Cursor = Cursors.Default;
                }
                SetMigraBtnEnable();
            }

            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "return");
        }
        #endregion

        #region Method: private void btnRegisterWWN_Click(object sender, EventArgs e)
        /// <summary>
        /// WWN登録ボタン Click処理
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnRegisterWWN_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click " + ((Button)sender).Text + " Button");

                // Locks out the other migration controls. Every early return below still passes
                // through the finally block, so cursors and button states are restored on each
                // abort path.
                btnRegisterWWN.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                btnSingleMigration.Enabled = false;
                btnReverseMigration.Enabled = false;
                btnMultiMigration.Enabled = false;
                btnCMainte.Enabled = false;
                btnMigration.Enabled = false;
                btnSetMigraPath.Enabled = false;
                rbtnShutdown.Enabled = false;
                rbtnCMainte.Enabled = false;

                // The Storage Navigator check, the storage query and the password dialog run only
                // when a new registration window must be built; an existing window is just
                // revived.
                if ((frmRegisterWWN == null) || (frmRegisterWWN.IsDisposed))
                {
                    #region Navigator Path Check
                    // Navigator Pathのチェック
                    VirtErrInfo ret_err = CheckStorageNaviPathSetting();
                    // A failed path check ends the handler with only a debug trace; this handler
                    // shows no dialog of its own for it.
                    if (!ret_err.isSuccess())
                    {
                        VirtLog.OpeTrace(LogLevel.Debug, "{0} - Access Storage Navigator - return Error - Err={1}",
                            this.Text, ret_err.GetMsgWithEC());
                        return;
                    }
                    #endregion  Navigator Path Check

                    // Storage情報の取得
                    List<CStorageData> lstStorageSession = null;
                    // GetStorageInfo fills the storage list and a response text. strRet is later
                    // tested for the DMEC002006 prefix to tell which failures may continue.
                    VirtMigrationRegistWWNFunction clsFunction = new VirtMigrationRegistWWNFunction();
                    string strRet = "";
                    VirtResult ret = VirtResult.SUCCESS;
                    ret = clsFunction.GetStorageInfo(out lstStorageSession, out strRet);

                    #region Retがリモート接続エラーの時のエラーダイアログ
                    // A connection failure stops the flow with an error dialog shown with
                    // MsgButtonType.None, whereas the later dialogs use Cancel.
                    if (ret == VirtResult.CONNECT_ERROR)
                    {
                        ret_err = new VirtErrInfo(1711276100UL, eErrLevel.err, new object[] { ret }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}",
                            this.Text, ret_err.GetMsgWithEC());
                        FormMessage.ShowDialog(this, "Error - Access Storage Navigator", ret_err, 0, MsgButtonType.None);
                        return;
                    }
                    #endregion Retがリモート接続エラーの時のエラーダイアログ

                    #region レスポンスエラーかつ認証エラー以外のエラーダイアログ
                    // Any other failure aborts unless strRet starts with DMEC002006. On this first
                    // attempt, a failure with that prefix falls through to the storage-count
                    // check.
                    if ((!ret.isSuccess()) && (!strRet.StartsWith("DMEC002006")))
                    {
                        ret_err = new VirtErrInfo(1711277393UL, eErrLevel.err, new object[] { ret, strRet }, new object[0]);
                        FormMessage.ShowDialog(this, "Error - Access Storage Navigator", ret_err, 0, MsgButtonType.Cancel);
                        return;
                    }
                    #endregion レスポンスエラーかつ認証エラー以外のエラーダイアログ

                    #region ストレージが存在しない場合
                    // An empty storage list opens the system entry dialog; after OK the storage
                    // query is repeated exactly once.
                    if (lstStorageSession.Count == 0)
                    {
                        //. パスワードの登録ダイアログを表示
                        VirtViewerFunction clsViewFunc = new VirtViewerFunction();
                        FormSystemEntry fm = new FormSystemEntry(clsViewFunc, true);

                        DialogResult dlg_ret = fm.ShowDialog();
                        // The entry dialog is disposed right after ShowDialog, because only its
                        // result is used.
                        fm.Dispose();
                        fm = null;

                        // Any result other than OK, including closing the dialog, ends the
                        // handler.
                        if (dlg_ret != System.Windows.Forms.DialogResult.OK)
                        {
                            // 処理を中断する
                            return;
                        }
                        
                        // Storage情報の取得
                        ret = clsFunction.GetStorageInfo(out lstStorageSession, out strRet);

                        #region Retがリモート接続エラーの時のエラーダイアログ
                        if (ret == VirtResult.CONNECT_ERROR)
                        {
                            ret_err = new VirtErrInfo(1711276100UL, eErrLevel.err, new object[] { ret }, new object[0]);
                            VirtLog.OpeTrace(LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}",
                                this.Text, ret_err.GetMsgWithEC());
                            FormMessage.ShowDialog(this, "Error - Access Storage Navigator", ret_err, 0, MsgButtonType.Cancel);
                            return;
                        }
                        #endregion Retがリモート接続エラーの時のエラーダイアログ

                        #region レスポンスエラーかつ認証エラー以外のエラーダイアログ
                        // Second attempt: the same checks as above, except that a DMEC002006
                        // failure is now also fatal and gets its own message, since no further
                        // retry follows.
                        if ((!ret.isSuccess()) && (!strRet.StartsWith("DMEC002006")))
                        {
                            ret_err = new VirtErrInfo(1711277393UL, eErrLevel.err, new object[] { ret, strRet }, new object[0]);
                            FormMessage.ShowDialog(this, "Error - Access Storage Navigator", ret_err, 0, MsgButtonType.Cancel);
                            return;
                        }
                        #endregion レスポンスエラーかつ認証エラー以外のエラーダイアログ

                        #region レスポンスエラーかつ認証設定がされていない場合のエラーダイアログ
                        // レスポンスエラーかつ認証設定がされていない場合
                        if ((!ret.isSuccess()) && (strRet.StartsWith("DMEC002006")))
                        {
                            // WWN登録・設定を継続しない
                            ret_err = new VirtErrInfo(1711277395UL, eErrLevel.err, new object[] { ret, strRet }, new object[0]);
                            FormMessage.ShowDialog(this, "Error - Access Storage Navigator", ret_err, 0, MsgButtonType.Cancel);
                            return;
                        }
                        #endregion レスポンスエラーかつ認証設定がされていない場合のエラーダイアログ
                    }
                    #endregion ストレージが存在しない場合

                    #region Storage情報のデシリアライズ・ストレージ情報IPアドレス登録情報表示
                    // isSavePass records whether stored credentials could be loaded and becomes
                    // the initial state of the save option in the password dialog.
                    bool isSavePass = false;
                    // Loads stored credentials into the storage list in place. SUCCESS marks them
                    // as saved, NOT_FOUND leaves the list as it is without a message, and any
                    // other result shows a warning while the flow continues.
                    ret = clsFunction.DeserializeStorageSecurity(ref lstStorageSession, null, true);
                    if (ret == VirtResult.SUCCESS)
                    {
                        //パスワードを保持している場合
                        isSavePass = true;
                    }
                    else if (ret != VirtResult.NOT_FOUND)
                    {
                        //パスファイルは存在しないが想定外エラー
                        ret_err = new VirtErrInfo(1711276074UL, eErrLevel.warn, new object[0], new object[] { "\"Storage Password Setting - Virtage Navigator\"" });
                        FormMessage.ShowDialog(this, ((Button)sender).Text, ret_err);
                    }

                    //. パスワードの登録ダイアログを表示
                    FormStoragePassword fm_pass = new FormStoragePassword(lstStorageSession, this,
                        "Input the following settings for Administration Mode, Password Protection, and Account Authentication, and then click OK button.", null);
                    // IsSavePassword is preset before ShowDialog and read back after OK, so the
                    // user's final choice decides whether credentials are written or deleted.
                    fm_pass.IsSavePassword = isSavePass;
                    DialogResult dlg_ret_pass = fm_pass.ShowDialog();
                    // Cancelling the password dialog disposes it and ends the handler without
                    // creating the registration window.
                    if (dlg_ret_pass != System.Windows.Forms.DialogResult.OK)
                    {
                        // 処理を中断する
                        if (fm_pass != null && !fm_pass.IsDisposed)
                        {
                            fm_pass.Dispose();
                        }
                        fm_pass = null;
                        return;
                    }

                    // とりあえず保存
                    if (fm_pass.IsSavePassword)
                    { 
                        // Writes the list as edited in the dialog; a write failure only warns, and
                        // the registration window still opens.
                        ret = clsFunction.SerializeStorageSecurity(fm_pass.ListStorage, null, true);
                        if (ret.isError())
                        {
                            ret_err = new VirtErrInfo(1711276075UL, eErrLevel.warn, new object[] { ret.ToString() }, new object[0]);
                            FormMessage.ShowDialog(this, ((Button)sender).Text, ret_err);
                        }
                    }
                    else
                    {
                        // With the save option off, the stored credentials are removed instead of
                        // written.
                        clsFunction.DeleteStorageSecurity(null);
                    }
                        
                    // OKの場合はストレージ情報（パスワード保持した情報）を初期値にしてWWN登録・設定を表示
                    frmRegisterWWN = null;
                    // Same non-client-height offset as the path window, applied to both
                    // coordinates.
                    int x = this.Left + (this.Height - this.ClientRectangle.Height);
                    int y = this.Top + (this.Height - this.ClientRectangle.Height);
                    // The registration window takes the dialog's storage list, with the entered
                    // values, as its starting data; the list is handed over before fm_pass is
                    // disposed below.
                    frmRegisterWWN = new FormMigrationRegistWWN(x, y, fm_pass.ListStorage);

                    if (fm_pass != null && !fm_pass.IsDisposed)
                    {
                        fm_pass.Dispose();
                    }
                    fm_pass = null;

                    // Deactivate goes to the shared handler that recomputes migration button
                    // state.
                    frmRegisterWWN.Deactivate -= new EventHandler(frmMigraPolicy_Deactivate);
                    frmRegisterWWN.Deactivate += new EventHandler(frmMigraPolicy_Deactivate);
                    #endregion Storage情報のデシリアライズ・ストレージ情報IPアドレス登録情報表示

                }
                else if (!frmRegisterWWN.Visible)
                {
                    // 表示なしの場合最小化解除
                    if (frmRegisterWWN.WindowState == FormWindowState.Minimized)
                    {
                        frmRegisterWWN.Show();
                        frmRegisterWWN.WindowState = FormWindowState.Normal;
                    }
                }

                frmRegisterWWN.Show();
                if (frmRegisterWWN.WindowState == FormWindowState.Minimized)
                {
                    frmRegisterWWN.WindowState = FormWindowState.Normal;
                }
                frmRegisterWWN.Focus();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab::btnRegisterWWN_Click()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                lock (syncDgvHistory)
                {
                    dgvMigraHistory.Cursor = Cursors.Default;
                }
                SetMigraBtnEnable();
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }
        #endregion

        #region Method: private void rbtnShutdown_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// inner radio button check changed event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void rbtnShutdown_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes migration button state on every change of this radio button, both when it
            // becomes checked and when it is cleared.
            SetMigraBtnEnable();
        }
        #endregion

        #region Method: private void chkHistoryList_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// inner history list check changed
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void chkHistoryList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click " + chkHistoryList.Text + " : " + chkHistoryList.Checked.ToString());

                // The check box follows the history window: checking creates or revives it, and
                // unchecking only hides it, so the same instance is reused next time.
                if (chkHistoryList.Checked)
                {
                    if ((fmMigraHis == null) || (fmMigraHis.IsDisposed))
                    {
                        fmMigraHis = new FormMigrationHistory();
                        fmMigraHis.Left = this.Left + (this.Width - fmMigraHis.Width) / 2;
                        fmMigraHis.Top = this.Top + (this.Height - fmMigraHis.Height) / 2;
                        // The history window has its own Deactivate handler, which clears this
                        // check box once the window is no longer visible.
                        fmMigraHis.Deactivate -= new EventHandler(fmMigraHis_Deactivate);
                        fmMigraHis.Deactivate += new EventHandler(fmMigraHis_Deactivate);
                    }
                    else if (!fmMigraHis.Visible)
                    {
                        if (fmMigraHis.WindowState == FormWindowState.Minimized)
                        {
                            fmMigraHis.Show();
                            fmMigraHis.WindowState = FormWindowState.Normal;
                        }
                        // A hidden history window is refreshed and then reloaded before being
                        // shown again; a visible one is only brought to the front.
                        fmMigraHis.RefreshMigrationHistory();
                        fmMigraHis.LoadMigrationHitory();
                    }

                    fmMigraHis.Show();
                    fmMigraHis.Focus();
                }
                else
                {
                    // Hide
                    if ((fmMigraHis != null) && (!fmMigraHis.IsDisposed))
                    {
                        // Hide rather than Close keeps the instance alive for the next check.
                        fmMigraHis.Hide();
                    }
                }
                VirtLog.OpeTrace(LogLevel.Debug, "return");
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab::chkHistoryList_CheckedChanged()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, chkHistoryList.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Method: private void dgvMigraHistory_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        /// <summary>
        /// inner grid view column header mouse click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvMigraHistory_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only left clicks on a header are handled; other mouse buttons do nothing.
                if (e.Button == MouseButtons.Left)
                {
                    string strName = dgvMigraHistory.Columns[e.ColumnIndex].Name.ToString();
                    switch (strName)
                    {
                        // The result image column is not sorted by its own values. Clicking it
                        // sorts the grid by the colResult column and shows the arrow on the image
                        // header instead.
                        case "colResultImg":
                            System.ComponentModel.ListSortDirection sortd;
                            SortOrder sortOrder;
                            // Toggles direction from the image header's current glyph. None and
                            // Descending both give Ascending, and Ascending gives Descending, so
                            // clicks run ascending, descending, ascending and so on.
                            switch (dgvMigraHistory.Columns["colResultImg"].HeaderCell.SortGlyphDirection)
                            {
                                case SortOrder.Descending:
                                    sortd = ListSortDirection.Ascending;
                                    sortOrder = SortOrder.Ascending;
                                    break;
                                case SortOrder.Ascending:
                                    sortd = ListSortDirection.Descending;
                                    sortOrder = SortOrder.Descending;
                                    break;
                                default:
                                    sortd = ListSortDirection.Ascending;
                                    sortOrder = SortOrder.Ascending;
                                    break;
                            }
                            dgvMigraHistory.Sort(dgvMigraHistory.Columns["colResult"], sortd);
                            dgvMigraHistory.Columns["colResultImg"].HeaderCell.SortGlyphDirection = sortOrder;
                            // colResult's own glyph is cleared so that only the image header shows
                            // a sort arrow.
                            dgvMigraHistory.Columns["colResult"].HeaderCell.SortGlyphDirection = SortOrder.None;
                            break;
                    }
                    // A click on any other column clears the image header's glyph, so it shows no
                    // leftover arrow.
                    if (dgvMigraHistory.Columns[e.ColumnIndex].Name.ToString() != "colResultImg")
                    {
                        dgvMigraHistory.Columns["colResultImg"].HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }
            catch (Exception ex)
            {
                // Sorting errors are only logged; no message is shown.
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab::dgvMigraHistory_ColumnHeaderMouseClick()");
            }
        }
        #endregion

        #region Method: private void frmMigraForSingle_Deactivate(object sender, EventArgs e)
        /// <summary>
        /// inner single migration window deactivate event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void frmMigraForSingle_Deactivate(object sender, EventArgs e)
        {
            // Focus leaving the single-migration window recomputes the main form's migration
            // buttons.
            SetMigraBtnEnable();
        }
        #endregion

        #region Method: private void frmMigraPolicy_Deactivate(object sender, EventArgs e)
        /// <summary>
        /// inner migration sub window deactivate event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void frmMigraPolicy_Deactivate(object sender, EventArgs e)
        {
            // Shared Deactivate handler for the policy, path, WWN registration and CMainte
            // windows.
            SetMigraBtnEnable();
        }
        #endregion

        #region Method: private void fmMigraHis_Deactivate(object sender, EventArgs e)
        /// <summary>
        /// 変更履歴非アクティブ時イベント処理
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void fmMigraHis_Deactivate(object sender, EventArgs e)
        {
            // Only when the history window is no longer visible is the check box cleared. Clearing
            // it raises chkHistoryList_CheckedChanged, whose unchecked branch hides the window, so
            // the check box and window stay in step.
            if (!fmMigraHis.Visible)
            {
                chkHistoryList.Checked = false;
            }
        }
        #endregion

        #region Method: private void btnSingleMigration_Click(object sender, EventArgs e)
        /// <summary>
        /// inner migration button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnSingleMigration_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                // Disables the other window buttons but, unlike the policy handler, leaves
                // btnMigration and the radio buttons as they are.
                btnSingleMigration.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                btnMultiMigration.Enabled = false;
                btnReverseMigration.Enabled = false;
                btnSetMigraPath.Enabled = false;
                btnCMainte.Enabled = false;
                btnRegisterWWN.Enabled = false;

                // bRet decides whether the window is shown or hidden. It comes from
                // LoadMigrationSelection for new and hidden windows and is simply true for a
                // window already visible.
                bool bRet = false;
                if ((frmMigraForSingle == null) || (frmMigraForSingle.IsDisposed))
                {
                    frmMigraForSingle = null;
                    frmMigraForSingle = new FormMigrationMain();
                    frmMigraForSingle.m_fmMain = this;
                    frmMigraForSingle.Left = this.Left + (this.Width - frmMigraForSingle.Width) / 2;
                    frmMigraForSingle.Top = this.Top + (this.Height - frmMigraForSingle.Height) / 2;
                    // The selection is loaded while the new window is being set up, before it is
                    // first shown.
                    bRet = frmMigraForSingle.LoadMigrationSelection();
                    frmMigraForSingle.Deactivate -= new EventHandler(frmMigraForSingle_Deactivate);
                    frmMigraForSingle.Deactivate += new EventHandler(frmMigraForSingle_Deactivate);
                }
                else if (!frmMigraForSingle.Visible)
                {
                    if (frmMigraForSingle.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraForSingle.Show();
                        frmMigraForSingle.WindowState = FormWindowState.Normal;
                    }
                    // A hidden window has its info controls refreshed before the selection is
                    // reloaded.
                    frmMigraForSingle.RefreshsInfoControl();
                    bRet = frmMigraForSingle.LoadMigrationSelection();
                }
                else
                {
                    bRet = true;
                }

                // While the single-migration window is shown, the multiple and reverse buttons are
                // held off; when loading fails, the window is hidden and both are re-enabled.
                // SetMigraBtnEnable in the finally block runs after either assignment.
                if (bRet)
                {
                    frmMigraForSingle.Show();
                    if (frmMigraForSingle.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraForSingle.WindowState = FormWindowState.Normal;
                    }
                    frmMigraForSingle.Focus();
                    btnMultiMigration.Enabled = false;
                    btnReverseMigration.Enabled = false;
                }
                else
                {
                    // Hide keeps the instance, so the next click goes through the hidden-window
                    // branch and reloads the selection.
                    frmMigraForSingle.Hide();
                    btnMultiMigration.Enabled = true;
                    btnReverseMigration.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab");
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                lock (syncDgvHistory)
                {
                    dgvMigraHistory.Cursor = Cursors.Default;
                }
                SetMigraBtnEnable();
            }

            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "return");
        }
        #endregion

        #region Method: private void btnCMainte_Click(object sender, EventArgs e)
        /// <summary>
        /// inner migration button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnCMainte_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

                // bRet starts true, so an existing window, hidden or visible, is shown without
                // reloading; only a newly built window can fail its load.
                bool bRet = true;
                btnCMainte.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                btnSingleMigration.Enabled = false;
                btnReverseMigration.Enabled = false;
                btnMultiMigration.Enabled = false;
                btnSetMigraPath.Enabled = false;
                btnRegisterWWN.Enabled = false;

                // A disposed previous instance still supplies its location and size, so a reopened
                // window takes its last position; (-1, -1) marks that nothing was saved.
                if ((frmMigraForCMainte == null) || (frmMigraForCMainte.IsDisposed))
                {
                    // 座標の退避
                    Point tmpLoc = new Point(-1, -1);
                    Size tmpSize = (frmMigraForCMainte != null) ? frmMigraForCMainte.Size : new Size(-1, -1);
                    if (frmMigraForCMainte != null)
                    {
                        tmpLoc = frmMigraForCMainte.Location;
                    }

                    frmMigraForCMainte = null;
                    frmMigraForCMainte = new FormMigrationMain();
                    frmMigraForCMainte.m_fmMain = this;
                    // A negative coordinate falls back to centring over this form, so a saved
                    // position left of or above the screen origin is not reused.
                    if (tmpLoc.X < 0 || tmpLoc.Y < 0)
                    {
                        frmMigraForCMainte.Left = this.Left + (this.Width - frmMigraForCMainte.Width) / 2;
                        frmMigraForCMainte.Top = this.Top + (this.Height - frmMigraForCMainte.Height) / 2;
                    }
                    else
                    {
                        frmMigraForCMainte.Location = tmpLoc;
                    }
                    // Size is applied only when both dimensions are positive, so the (-1, -1)
                    // placeholder keeps the size the constructor gave the window.
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        frmMigraForCMainte.Size = tmpSize;
                    }
                    // Uses the CMainte variant of the selection load; the same FormMigrationMain
                    // class serves both single migration and this window.
                    bRet = frmMigraForCMainte.LoadMigrationSelectionForCMainte();
                    frmMigraForCMainte.Deactivate -= new EventHandler(frmMigraPolicy_Deactivate);
                    frmMigraForCMainte.Deactivate += new EventHandler(frmMigraPolicy_Deactivate);
                }
                else if (!frmMigraForCMainte.Visible)
                {
                    if (frmMigraForCMainte.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraForCMainte.Show();
                        frmMigraForCMainte.WindowState = FormWindowState.Normal;
                    }
                }

                if (bRet)
                {
                    frmMigraForCMainte.Show();
                    if (frmMigraForCMainte.WindowState == FormWindowState.Minimized)
                    {
                        frmMigraForCMainte.WindowState = FormWindowState.Normal;
                    }
                    frmMigraForCMainte.Focus();
                }
                else
                {
                    // A failed load closes the window rather than hiding it, as the
                    // single-migration handler does.
                    frmMigraForCMainte.Close();
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMain_MigrationTab");
                VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show(ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                lock (syncDgvHistory)
                {
                    dgvMigraHistory.Cursor = Cursors.Default;
                }
                SetMigraBtnEnable();
            }

            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "return");
        }
        #endregion

        #region Method: private void btnScheduleMigration_Click(object sender, EventArgs e)
        /// <summary>
        /// inner schedule migration button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnScheduleMigration_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Method: private void btnRefresh_Click(object sender, EventArgs e)
        /// <summary>
        /// inner refresh button click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's own text selects the action: bt_UPDATE_TEXT starts a migration-tab
                // update, and any other text cancels the running one. There is no catch here, so
                // an exception leaves the handler after the finally block's trace.
                Button btn = sender as Button;
                VirtLog.OpeTrace(LogLevel.Debug, "start [" + btn.Text + "]");

                if (btn.Text == bt_UPDATE_TEXT)
                {
                    StartUpdate(eUpdateType.Migration);
                }
                else
                {
                    CancelUpdate();
                }
            }
            finally
            {
                VirtLog.OpeTrace(LogLevel.Debug, "return");
            }
        }
        #endregion




        /// <summary>
        /// Migrationタブに関わる更新ﾎﾞﾀﾝの動作を可能にします。
        /// </summary>
        private void UpdateStartMigration()
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start");
            // Switching to the cancel label makes the next refresh click take the CancelUpdate
            // path.
            btnRefresh.Text = bt_UPDATECANCEL_TEXT;
            SetMigraBtnEnable();
            VirtLog.OpeTrace(LogLevel.Debug, "return");

        }




        /// <summary>
        /// Migrationタブに関わる更新動作が停止したあとに行われる処理
        /// </summary>
        private void UpdateCompleteMigration()
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start");
            try
            {
                // Re-enables the refresh button that UpdateCancelMigration disabled and restores
                // the start label.
                btnRefresh.Enabled = true;
                btnRefresh.Text = bt_UPDATE_TEXT;
                SetMigraBtnEnable();
                // Each visible child window reloads its data after the update; a hidden
                // single-migration window reloads on its next open instead.
                if (frmMigraForSingle != null && !frmMigraForSingle.IsDisposed && frmMigraForSingle.Visible)
                {
                    frmMigraForSingle.LoadMigrationSelection();
                }
                if (frmMigraForCMainte != null && !frmMigraForCMainte.IsDisposed && frmMigraForCMainte.Visible)
                {
                    frmMigraForCMainte.LoadMigrationSelectionForCMainte();
                }
                if (frmRegisterWWN != null && !frmRegisterWWN.IsDisposed && frmRegisterWWN.Visible)
                {
                    frmRegisterWWN.ReflectHVMData();
                }
            }
            catch (Exception ex)
            {
                // Errors while reloading child windows are only logged, so the refresh button
                // state set above stays in place.
                VirtLog.ExceptionTrace(ex, "");
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }




        /// <summary>
        /// Migrationタブに関わる更新動作の取消直後に行う処理
        /// </summary>
        private void UpdateCancelMigration()
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start");
            // Disabling the refresh button right after a cancel blocks further clicks until
            // UpdateCompleteMigration enables it again.
            btnRefresh.Enabled = false;
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }
    }
}
