/*
 * Handles the user actions of a form that lists WWN rows in the grid dgvWWNList and filters them
 * through a tree of top nodes, chassis, HVM and LPAR nodes. The handlers cover storage password
 * setup, CSV export, bulk nickname edits, display mode and status switches, and the row filters.
 * Most handlers read or change the grid, then call updateData, ViewWWNList, ShowSummary or
 * EnableButtons to rebuild rows, counts and button states. They share the fields _lstStorage,
 * LiStoragePassword, WWNList, the Dic*Checked maps and saveFileDlgCSVFile. Most handlers catch
 * every exception, log it and either show it or swallow it, so the form stays open.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.UserForm;
using System.Windows.Forms.Layout;
using ZalroDex.Common.UserForm;


namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationRegistWWN : Form, IFormPrgBar
    {
        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>WWNストレージ設定画面を表示します。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void btSetPass_Click(object sender, EventArgs e)
        {
            // Any exception in this flow is only logged; unlike the other handlers, no message box
            // is shown for it.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click {0} Button", btSetPass.Text);
                VirtErrInfo errInfo;
                // b becomes frmPass.IsSavePassword, so the dialog starts with saving turned on
                // only when stored values were read successfully.
                bool b = false;

                //パスワード復号化
                //Virt_SUCCESS:保存値あり
                //Virt_WRN_STORAGE_PASSWORD_NONEXIST:保存値なし(下層で処理継続)
                //
                VirtResult res = VMigraRegistWWNFnc.DeserializeStorageSecurity(ref _lstStorage, null, true);
                // DeserializeStorageSecurity fills _lstStorage by ref. SUCCESS means stored values
                // exist, NOT_FOUND is a normal empty case, and every other result shows a decode
                // error.
                if (res == VirtResult.SUCCESS)
                {
                    b = true;
                }
                else if(res == VirtResult.NOT_FOUND)
                {
                    //何もしない
                }
                else
                {
                    // A decode failure is reported but does not abort; the dialog still opens on
                    // whatever _lstStorage holds.
                    errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_MIG_GET_SECURITY_DECODE, eErrLevel.err, new object[] { }, new object[] { "\"Storage Password Setting - Virtage Navigator\"" });
                    FormMessage.ShowDialog(this, ((Button)sender).Text, errInfo);
                }
                // The dialog is built after deserialization, so any restored settings already
                // appear in it.
                FormStoragePassword frmPass = new FormStoragePassword(_lstStorage);
                frmPass.IsSavePassword = b;
                frmPass.AnnounceMessage = "Input the following settings for Administration Mode and," +
                                    " Password Protection or Account Authentication, and then click OK button.";
                // ShowDialog is modal; the code below runs only after the user closes the dialog.
                DialogResult dlgRes = frmPass.ShowDialog();
                // Any result other than OK, such as Cancel or closing the window, discards the
                // edits: the dialog is disposed and neither the stored data nor LiStoragePassword
                // changes.
                if (DialogResult.OK != dlgRes)
                {
                    if (frmPass != null)
                    {
                        if (!frmPass.IsDisposed)
                        {
                            frmPass.Dispose();
                        }
                    }
                    frmPass = null;
                    return;
                }
                // The user's choice in the dialog decides persistence. When it is on, the edited
                // list is encoded, and an encode error is shown, but the in-memory update below
                // still runs. When it is off, earlier stored values are removed.
                if (frmPass.IsSavePassword)
                {
                    //パスワード暗号化・保存
                    VirtResult resE = VMigraRegistWWNFnc.SerializeStorageSecurity(frmPass.ListStorage, null, true);
                    if (resE.isError())
                    {
                        // The result code text is passed as a message argument, so the shown error
                        // names the failing result.
                        errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_MIG_SET_SECURITY_ENCODE, eErrLevel.err, new object[] {resE.ToString()}, new Object[] {});
                        FormMessage.ShowDialog(this, ((Button)sender).Text, errInfo);
                    }
                }
                else
                {
                    //パスワードファイル削除
                    VMigraRegistWWNFnc.DeleteStorageSecurity(null);
                }
                //データ(ストレージ情報)更新
                LiStoragePassword = frmPass.ListStorage;
                // updateData runs after LiStoragePassword is assigned, so the refresh uses the
                // settings just entered even if saving them failed.
                updateData();

            }
            catch (Exception vEx)
            {
                // The exception is logged twice: once as a full trace, and once as an
                // operation-log line with the form title, message, source and stack trace.
                VirtLog.ExceptionTrace(vEx, "FormMigrationRegistWWN::btSetPass_Click()");
                VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)" + vEx.Message + ", Source=" + vEx.Source
                    + ", StackTrace=" + vEx.StackTrace);
            }
        }

        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>WWN一覧表情報をCSV出力します。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            // The export runs in this order: lock the form, prepare the save dialog, seed its
            // folder from the stored record, ask for a file, store the chosen folder, write the
            // grid, then report completion. The finally block undoes the lock on every path.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click {0} Button", btnExportCSV.Text);

                // Disabling the whole form blocks input during the export; the finally block
                // re-enables it after cancel, success or an exception.
                this.Enabled = false;

                // フォームの設定
                saveFileDlgCSVFile.Title = "Input CSV Filename";
                saveFileDlgCSVFile.CheckFileExists = false;
                saveFileDlgCSVFile.Filter = "CSV(*.csv)|*.csv|ALL(*.*)|*.*";
                saveFileDlgCSVFile.FilterIndex = 1;
                // The default name is WWNList_ followed by 14 digits of local time (year, month,
                // day, hour, minute, second) and .csv, so exports made in different seconds get
                // distinct names.
                saveFileDlgCSVFile.FileName = "WWNList_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                saveFileDlgCSVFile.DefaultExt = "csv";
                saveFileDlgCSVFile.RestoreDirectory = true;
                // With CheckFileExists false a new file name is accepted, and OverwritePrompt asks
                // before an existing file is replaced.
                saveFileDlgCSVFile.OverwritePrompt = true;
                saveFileDlgCSVFile.CheckPathExists = true;

                VirtErrInfo errInfo;

                //保存値取得(フォルダ取得)
                ZalroDex.Common.MigrationRecordContents mgCtx;
                // ReadValue hands back the stored record through out. On any result other than
                // SUCCESS, the stored folder is not used and the desktop becomes the start folder.
                ZalroDex.Common.VirtResult rSave = VirtSaveOperation.ReadValue(out mgCtx);
                if (rSave != VirtResult.SUCCESS)
                {
                    //まだファイルが無い状態等を想定。パス指定されていないため、揮発性のデスクトップを指定。
                    errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_FILE_CONVERT_FILE_READ, eErrLevel.warn, new object[] { }, new object[] { });
                    // The warning appears before the save dialog, and the export goes on from the
                    // desktop.
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", errInfo);

                    saveFileDlgCSVFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    // A stored folder that no longer exists also falls back to the desktop, so the
                    // dialog is not pointed at a missing directory.
                    if (System.IO.Directory.Exists(mgCtx.WWNListCSVPath))
                    { 
                        //ファイルが無い状態でも、パスは有る可能性がある
                        saveFileDlgCSVFile.InitialDirectory = mgCtx.WWNListCSVPath;
                    }
                    else
                    {
                        saveFileDlgCSVFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    }
                }

                // Only OK continues; any other result ends the handler through the finally block.
                DialogResult result = saveFileDlgCSVFile.ShowDialog();
                //[キャンセル]押下時はここで終了
                if (result != DialogResult.OK)
                {
                    // Cancel is logged as a normal return, and finally restores the cursor and
                    // re-enables the form.
                    VirtLog.OpeTrace(LogLevel.Debug, "  Export Cancel");
                    VirtLog.OpeTrace(LogLevel.Debug, "return OK");
                    return;
                }

                //フォルダを保存
                string folderPath = System.IO.Path.GetDirectoryName(saveFileDlgCSVFile.FileName);
                // Only the folder is remembered, not the file name. For C:\Exports\list.csv,
                // C:\Exports is stored and becomes the start folder next time.
                mgCtx.WWNListCSVPath = folderPath;
                // WriteValue updates the record and WriteToFile persists it. Each failure is only
                // a warning and the export still proceeds.
                VirtResult rSetSave = VirtSaveOperation.WriteValue(mgCtx);
                if (rSetSave != VirtResult.SUCCESS)
                {
                    //保存値設定失敗時は継続
                    errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_FILE_CONVERT_VALUE_WRITE, eErrLevel.warn, new object[] { });
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
                }
                // WriteToFile runs even when WriteValue failed, so the record is written in
                // whatever state it has.
                VirtResult rSaveWF = VirtSaveOperation.WriteToFile();
                if (rSaveWF != VirtResult.SUCCESS)
                {
                    //保存値ファイル書込み失敗時は継続
                    errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_FILE_CONVERT_FILE_WRITE, eErrLevel.warn, new object[] { });
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
                }

                string savefileName = saveFileDlgCSVFile.FileName;
                VirtLog.OpeTrace(LogLevel.Debug, "  Input CSV Filename=\"" + savefileName + "\"");

                // The wait cursor is set only after every dialog has closed, just before the grid
                // is written.
                this.Cursor = Cursors.WaitCursor;

                // The display mode selects which exclusion list leaves columns out of the CSV. The
                // two trailing flags are the same in both modes.
                if (rbWWNMultiple.Checked)
                {
                    DataGridViewExtender.ExportGridData(this.dgvWWNList, savefileName, lstNotExportColumns, true, true);
                }
                else
                {
                    DataGridViewExtender.ExportGridData(this.dgvWWNList, savefileName, lstNotExportSimpleColumns, true, true);
                }

                //完了メッセージ
                errInfo = new VirtErrInfo(VirtErrMsg.VMW_WRN_VIEWER_FINISH_OUTPUT, eErrLevel.info);

                // The completion message appears only if ExportGridData returned without throwing.
                FormMessage.ShowDialog(this, ((Button)sender).Text, errInfo);

                VirtLog.OpeTrace(LogLevel.Debug, "return OK");
            }
            catch (Exception vEx)
            {
                VirtLog.ExceptionTrace(vEx, "FormMigrationRegistWWN::btnExportCSV_Click()");
                VirtLog.OpeTrace(LogLevel.Error, "Return Err=(Exception)" + vEx.Message + ",Source=" + vEx.Source);

                // Any exception in the flow, including a file write error, is shown as an
                // output-failure warning that carries the exception message.
                VirtErrInfo errInfo = new VirtErrInfo(VirtErrMsg.VMW_ERR_VIEWER_FAILED_OUTPUT, eErrLevel.warn, new object[] { vEx.Message });

                FormMessage.ShowDialog(this, ((Button)sender).Text, errInfo);
            }
            finally
            {
                // Disposal happens in finally, so it follows cancel, success and failure alike;
                // the next click sets every dialog property again before showing it.
                saveFileDlgCSVFile.Dispose();
                this.Cursor = Cursors.Default;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// <para>変更イベント。</para>
        /// <para>親子関係のあるイベントのため、子をまとめて操作するように実装する</para>
        /// <para>WWN一覧表詳細情報の表示・非表示を行います。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void chkDetail_CheckedChanged(object sender, EventArgs e)
        {
            // ViewWWNListDetail shows or hides the detail view to match the checkbox, and then
            // EnableButtons refreshes the buttons. A failure is logged and shown in a box titled
            // with the checkbox text.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click " + chkDetail.Text + " CheckBox : Value=" + chkDetail.Checked.ToString());
                //サーバ単位
                ViewWWNListDetail(chkDetail.Checked);
                EnableButtons();
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationRegistWWN::chkDetail_CheckedChanged()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + Ex.Message + ", Source=" + Ex.Source
                    + ", StackTrace=" + Ex.StackTrace);
                MessageBox.Show(Ex.Message, chkDetail.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// <para>フォーム閉じる前のイベント。</para>
        /// <para>クローズ時の非表示を行います。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void FormMigrationRegistWWN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides the form while it closes; e.Cancel is not set, so the close itself still goes
            // ahead.
            this.Hide();
        }

        /// <summary>
        /// チェックボックスの状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void rBStatus_CheckedChanged(object sender, EventArgs e)
        {
            // The cast requires the sender to be a RadioButton. Any other sender throws, and this
            // handler has no try/catch.
            RadioButton radio = (RadioButton)sender;

            //uncheckを捨てて、表示を最新にする。
            if (!radio.Checked)
            {
                // A switch inside a radio group raises this event for the button losing the check
                // and for the one gaining it; returning on the unchecked one makes the rebuild run
                // once per switch.
                return;
            }

            // The form stays disabled while the tree and tables are rebuilt and is re-enabled at
            // the end.
            this.Enabled = false;
            // stopWatch1 spans the whole rebuild, stopWatch4 times CreateTree, stopWatch3 times
            // restoring the checks, and stopWatch2 times the table rebuild and summary.
            System.Diagnostics.Stopwatch stopWatch1 = new System.Diagnostics.Stopwatch(); //inf Elapsedtime
            stopWatch1.Start();

            //処理時間計測
            System.Diagnostics.Stopwatch stopWatch4 = new System.Diagnostics.Stopwatch(); //inf Elapsedtime
            stopWatch4.Start();
            //treeView再設定
            CreateTree(tvTarget, _lstChassis);

            stopWatch4.Stop();

            //時間計測3
            System.Diagnostics.Stopwatch stopWatch3 = new System.Diagnostics.Stopwatch(); //inf Elapsedtime
            stopWatch3.Start();

            //treeView設定
            foreach (TreeNode svrNode in tvTarget.Nodes)
            {
                // CreateTree replaces the nodes, so the check states kept in the four dictionaries
                // are copied back level by level. The top nodes use the fixed key "BladeServer",
                // and the lower levels are keyed by node Name. A node without an entry keeps the
                // state CreateTree gave it.
                if (DicServerChecked.ContainsKey("BladeServer"))
                {
                    svrNode.Checked = DicServerChecked["BladeServer"];
                }
                // Only four levels are walked; any deeper node keeps the state it was created
                // with.
                foreach (TreeNode chassisNode in svrNode.Nodes)
                {
                    if (DicChassisChecked.ContainsKey(chassisNode.Name))
                    {
                        chassisNode.Checked = DicChassisChecked[chassisNode.Name];
                    }
                    foreach (TreeNode hvmNode in chassisNode.Nodes)
                    {
                        if (DicHvmChecked.ContainsKey(hvmNode.Name))
                        {
                            hvmNode.Checked = DicHvmChecked[hvmNode.Name];
                        }
                        foreach (TreeNode lparNode in hvmNode.Nodes)
                        {
                            if (DicLparChecked.ContainsKey(lparNode.Name))
                            {
                                lparNode.Checked = DicLparChecked[lparNode.Name];
                            }
                        }
                    }
                }
            }

            stopWatch3.Stop();

            //時間計測2
            System.Diagnostics.Stopwatch stopWatch2 = new System.Diagnostics.Stopwatch(); //inf Elapsedtime
            stopWatch2.Start();

            //各テーブル再生成
            //一覧情報取得・テーブル化
            ViewWWNList();

            //各件数表示更新
            ShowSummary();

            //時間計測2
            stopWatch2.Stop();
            
            // Tick counts divided by Stopwatch.Frequency give seconds. For example, 3,000,000
            // ticks at 10,000,000 ticks per second logs 0.30. sec is the total, sec2 the check
            // restore, sec3 the tables and summary, and sec4 the tree build.
            double sec = (double)stopWatch1.ElapsedTicks / System.Diagnostics.Stopwatch.Frequency;
            double sec2 = (double)stopWatch3.ElapsedTicks / System.Diagnostics.Stopwatch.Frequency;
            double sec3 = (double)stopWatch2.ElapsedTicks / System.Diagnostics.Stopwatch.Frequency;
            double sec4 = (double)stopWatch4.ElapsedTicks / System.Diagnostics.Stopwatch.Frequency;
            VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug, "sec: " + sec.ToString("0.00") + " sec2: " + sec2.ToString("0.00") + " sec3: " + sec3.ToString("0.00") + " sec4: " + sec4.ToString("0.00"));

            this.Enabled = true;
            // EnableButtons runs after the form is re-enabled, so button states reflect the
            // rebuilt rows.
            EnableButtons();
        }


        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>WWN一括ニックネーム設定</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void btnNicknameDef_Click(object sender, EventArgs e)
        {
            // Gives each chosen row the default nickname: STR_PREFIX_MIGNICK followed by the row's
            // VFCWWPN cell text. A row qualifies only if it is visible, its select box is ticked,
            // and its registration tag is empty or "Registered". Rows hidden by a tree filter are
            // skipped even when ticked.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click {0} Button", btnNicknameDef.Text);

                this.Cursor = Cursors.WaitCursor;
                // The button is disabled during the loop, and EnableButtons in finally decides its
                // final state.
                this.btnNicknameDef.Enabled = false;

                int apply = 0;
                //表示行ループ
                foreach (DataGridViewRow rowCtrl in dgvWWNList.Rows)
                {
                    if (rowCtrl.Visible)
                    {
                        //チェック判定
                        DataGridViewCheckBoxCell cell = rowCtrl.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell;
                        if (cell != null)
                        {
                            // The cast requires a bool value. A null value throws, which ends the
                            // loop, and the rows already changed keep their new nicknames.
                            if ((bool)cell.Value)
                            {
                                //設定成否判定(未登録または登録済のみ変更可)
                                string ValueMig = rowCtrl.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
                                // The registration cell's Tag, not its Value, drives the rule, and
                                // a null Tag counts as unregistered. Any other tag text leaves the
                                // row unchanged and uncounted.
                                if (string.IsNullOrEmpty(ValueMig) || ValueMig == "Registered")
                                {
                                    //「MG_」 + VFCWWN(コロンなし32桁HEX)
                                    rowCtrl.Cells[COL_NAME_MIGWWNNICKNAME].Value = STR_PREFIX_MIGNICK + rowCtrl.Cells[COL_NAME_VFCWWPN].Value.ToString();
                                    apply++;
                                }
                            }
                        }
                    }
                }

                // apply counts only the rows actually changed. For example, five ticked rows with
                // two of them in another registration state log Count=2.
                VirtLog.OpeTrace(LogLevel.Debug, "Set default nickname value : Count={0}", apply);
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationRegistWWN::btnNicknameDef_Click()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + Ex.Message + ", Source=" + Ex.Source
                    + ", StackTrace=" + Ex.StackTrace);
                MessageBox.Show(Ex.Message, btnNicknameDef.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                EnableButtons();
            }
        }
        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>WWN一括ニックネーム解除</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void btnNicknameClr_Click(object sender, EventArgs e)
        {
            // Uses the same selection and registration rules as the default-nickname handler, but
            // sets the nickname cell to an empty string.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click {0} Button", btnNicknameClr.Text);

                this.Cursor = Cursors.WaitCursor;
                this.btnNicknameClr.Enabled = false;

                int apply = 0;
                //表示行ループ
                foreach (DataGridViewRow rowCtrl in dgvWWNList.Rows)
                {
                    if (rowCtrl.Visible)
                    {
                        //チェック判定
                        DataGridViewCheckBoxCell cell = rowCtrl.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell;
                        if (cell != null)
                        {
                            // The cast requires a bool value. A null value throws and stops the
                            // loop partway through.
                            if ((bool)cell.Value)
                            {
                                //設定成否判定(未登録または登録済のみ変更可)
                                string ValueMig = rowCtrl.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
                                if (string.IsNullOrEmpty(ValueMig) || ValueMig == "Registered")
                                {
                                    //「」
                                    rowCtrl.Cells[COL_NAME_MIGWWNNICKNAME].Value = "";
                                    // apply counts cleared rows only, and the total is logged
                                    // below.
                                    apply++;
                                }
                            }
                        }
                    }
                }

                VirtLog.OpeTrace(LogLevel.Debug, "Clear nickname value : Count={0}", apply);
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationRegistWWN::btnNicknameClr_Click()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + Ex.Message + ", Source=" + Ex.Source
                    + ", StackTrace=" + Ex.StackTrace);
                MessageBox.Show(Ex.Message, btnNicknameClr.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                EnableButtons();
            }
        }
        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>WWN一括ニックネーム元に戻す。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void btnNicknameRst_Click(object sender, EventArgs e)
        {
            // Uses the same selection and registration rules as the other nickname handlers, but
            // restores each row's nickname from the cell's Tag.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click {0} Button", btnNicknameRst.Text);

                this.Cursor = Cursors.WaitCursor;
                this.btnNicknameRst.Enabled = false;

                int apply = 0;
                //表示行ループ
                foreach (DataGridViewRow rowCtrl in dgvWWNList.Rows)
                {
                    if (rowCtrl.Visible)
                    {
                        //チェック判定
                        DataGridViewCheckBoxCell cell = rowCtrl.Cells[COL_NAME_SELECT] as DataGridViewCheckBoxCell;
                        if (cell != null)
                        {
                            // The cast requires a bool value. A null value throws and stops the
                            // loop partway through.
                            if ((bool)cell.Value)
                            {
                                //設定成否判定(未登録または登録済のみ変更可)
                                string ValueMig = rowCtrl.Cells[COL_NAME_REGISTINFO_MIG].Tag as string;
                                if (string.IsNullOrEmpty(ValueMig) || ValueMig == "Registered")
                                {
                                    //復元
                                    string value = rowCtrl.Cells[COL_NAME_MIGWWNNICKNAME].Tag as string;
                                    // The nickname cell's Tag holds the value to restore. A null
                                    // or empty Tag restores an empty string, so the cell never
                                    // gets a null value here.
                                    rowCtrl.Cells[COL_NAME_MIGWWNNICKNAME].Value = !string.IsNullOrEmpty(value) ? value : "";
                                    apply++;
                                }
                            }
                        }
                    }
                }

                VirtLog.OpeTrace(LogLevel.Debug, "Reset nickname value : Count={0}", apply);
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationRegistWWN::btnNicknameRst_Click()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + Ex.Message + ", Source=" + Ex.Source
                    + ", StackTrace=" + Ex.StackTrace);
                MessageBox.Show(Ex.Message, btnNicknameRst.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                EnableButtons();
            }
        }

        /// <summary>
        /// ラジオボタンの状態が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void rbWWNMode_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no early return for the button being unchecked, unlike
            // rBStatus_CheckedChanged, so every raised event repeats the full rebuild and clear.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "Click " + chkDetail.Text + " CheckBox : Value=" + chkDetail.Checked.ToString());
                //req時は詳細表示
                ViewWWNListModeChange(rbWWNMultiple.Checked);

                // In simple mode the detail view is forced off and locked. Changing Checked raises
                // the checkbox's CheckedChanged event when the value actually changes.
                if (rbWWNSimple.Checked)
                {
                    //req時はUncheckにして、常にDisabledにしておく
                    chkDetail.Checked = false;
                    chkDetail.Enabled = false;
                }
                else
                {
                    chkDetail.Enabled = true;
                }
                //サーバ単位
                ViewWWNList();
                //全解除
                {
                    // After the rebuild, every row's selection is cleared both in the grid cell
                    // and in WWNList by storage ID. The ID is used because rows may be shown in a
                    // sorted order rather than storage order. Each row.Tag must be a
                    // StorageSettingData, or the cast throws.
                    DataGridView viewWWNList = dgvWWNList;
                    StorageSettingData storage;
                    foreach (DataGridViewRow row in viewWWNList.Rows)
                    {
                        row.Cells[COL_NAME_SELECT].Value = false;
                        // ストレージの順番のままのRowをWWNListをもとにソートして順番を変えて表示する機能が実装されていますので、
                        // ここではチェック情報IDで該当する物を探すように修正します
                        {
                            //表示情報から一意の情報IDを元にCheck更新
                            storage = (StorageSettingData)row.Tag;
                            WWNList.SetChecked(storage.ID, false);
                        }
                    }
                    // EndEdit commits any cell still in edit mode, so a checkbox being edited
                    // cannot keep its old value over the cleared one.
                    viewWWNList.EndEdit();
                    viewWWNList.Refresh();
                }
                //各件数表示更新
                ShowSummary();

                //スクロールバー再描画のため、一瞬非表示→表示にする。
                dgvWWNList.ScrollBars = ScrollBars.None;
                // Switching to None and back to Both makes the grid recalculate its scrollbars
                // after the mode change.
                dgvWWNList.ScrollBars = ScrollBars.Both;

                // Buttons are re-evaluated last, after the selections are cleared and the counts
                // are updated.
                EnableButtons();
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationRegistWWN::rbWWNMode_CheckedChanged()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + Ex.Message + ", Source=" + Ex.Source
                    + ", StackTrace=" + Ex.StackTrace);
                MessageBox.Show(Ex.Message, chkDetail.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>サーバシステム登録画面を表示します。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void toolStringAdd_Click(object sender, EventArgs e)
        {
            // Opens the system entry dialog with a new VirtViewerFunction. The dialog is disposed
            // before its result is checked, and only OK leads to updateData.
            VirtViewerFunction Vfunc = new VirtViewerFunction();
            ZalroDex.CompositionSet.UserForm.FormSystemEntry f = new ZalroDex.CompositionSet.UserForm.FormSystemEntry(Vfunc, true);
            DialogResult dlgRes = f.ShowDialog();
            f.Dispose();
            f = null;
            if (DialogResult.OK != dlgRes)
            {
                return;
            }
            //データ(サーバシステム情報)更新
            updateData();
        }

        /// <summary>
        /// <para>クリックイベント。</para>
        /// <para>ストレージパスワード設定画面を表示します。</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void toolStripPassword_Click(object sender, EventArgs e)
        {
            // Works like the storage password button, but without loading, saving or deleting
            // stored security data; only LiStoragePassword and updateData receive the edited list.
            FormStoragePassword frmPass = new FormStoragePassword(this._lstStorage);
            frmPass.AnnounceMessage = "Input the following settings for Administration Mode and," +
                                " Password Protection or Account Authentication, and then click OK button.";
            DialogResult dlgRes = frmPass.ShowDialog();
            if (DialogResult.OK != dlgRes)
            {
                if (frmPass != null)
                {
                    if (!frmPass.IsDisposed)
                    {
                        frmPass.Dispose();
                    }
                }
                frmPass = null;
                return;
            }
            //データ(ストレージ情報)更新
            this.LiStoragePassword = frmPass.ListStorage;
            updateData();
        }

        /// <summary>
        /// <para>WWNリストを表示します。</para>
        /// </summary>
        /// <param name="bVisible">表示フラグ</param>
        private void ViewWWNList(bool bVisible)
        {
            // Gives every row the same visibility, regardless of its content.
            foreach (DataGridViewRow row in this.dgvWWNList.Rows)
            {
                //表示フラグセット
                row.Visible = bVisible;
            }
            // Clearing the selection keeps no hidden row selected after the visibility change;
            // each ViewWWNList overload ends this way.
            this.dgvWWNList.ClearSelection();
        }
        /// <summary>
        /// <para>WWNリストを表示します。</para>
        /// </summary>
        /// <param name="ccd">シャシデータ</param>
        private void ViewWWNList(CChassisData ccd)
        {
            // Shows only rows whose chassis ID matches ccd.ChassisID. A row with a null or empty
            // chassis ID keeps its current visibility. For example, with IDs A, B and empty and a
            // filter of A, A is shown, B is hidden and the empty row is unchanged.
            foreach (DataGridViewRow row in this.dgvWWNList.Rows)
            {
                // A cell value that is not a string yields null here and is treated like an empty
                // ID.
                String ChassisID = row.Cells[COL_NAME_CHASSISID].Value as String;

                if (String.IsNullOrEmpty(ChassisID) == false)
                {
                    if (ChassisID == ccd.ChassisID)
                    {
                        //表示フラグセット
                        row.Visible = true;
                    }
                    else
                    {
                        //表示フラグセット
                        row.Visible = false;
                    }
                }
            }
            this.dgvWWNList.ClearSelection();
        }
        /// <summary>
        /// <para>WWNリストを表示します。</para>
        /// </summary>
        /// <param name="chd">HVMデータ</param>
        private void ViewWWNList(CHvmData chd)
        {
            // Same rule as the chassis filter, using an exact string match on the HVM IP; rows
            // with an empty HVM IP keep their current visibility.
            foreach (DataGridViewRow row in this.dgvWWNList.Rows)
            {
                String HVMIP = row.Cells[COL_NAME_HVMIP].Value as String;

                if (String.IsNullOrEmpty(HVMIP) == false)
                {
                    if (HVMIP == chd.HvmIP)
                    {
                        //表示フラグセット
                        row.Visible = true;
                    }
                    else
                    {
                        //表示フラグセット
                        row.Visible = false;
                    }
                }
            }
            this.dgvWWNList.ClearSelection();
        }
        /// <summary>
        /// <para>WWNリストを表示します。</para>
        /// </summary>
        /// <param name="Nname">ユニット名</param>
        private void ViewWWNList(string Nname)
        {
            // Unlike the chassis and HVM filters, rows with an empty unit name are hidden, so only
            // rows whose unit name equals Nname exactly remain visible.
            foreach (DataGridViewRow row in this.dgvWWNList.Rows)
            {
                String UnitName = row.Cells[COL_NAME_UNITNAME].Value as String;
                if (String.IsNullOrEmpty(UnitName))
                {
                    //LPARの場合は当然空なのでスルー
                    row.Visible = false;
                }
                else if (UnitName == Nname)
                {
                    //表示フラグセット
                    row.Visible = true;
                }
                else
                {
                    //表示フラグセット
                    row.Visible = false;
                }
            }
            this.dgvWWNList.ClearSelection();
        }
    }
}
