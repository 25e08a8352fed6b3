/*
 * Runs the migration form's long operations: migration, path connectivity test, LPAR recovery and
 * per-HVM backup. Each one is a list of steps shown in a FormProgressDisplay. RunProcessList walks
 * the steps through a per-step delegate and stops at the first failure or when the user
 * discontinues. The Major* methods first read parameters from the window, then record a history
 * entry and refresh the main form's history. Remote calls report back through shared fields
 * (m_iNowOpeProcFlg, m_uiErrorCode, m_MigraStatus), which the polling loop reads under
 * syncHandlert. The file also opens and closes monitor windows, re-initialises the selection
 * screen and copies tree selections into the chassis, HVM and LPAR combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行画面の工程処理(移行本体・接続テスト・復旧・バックアップ・モニタ)
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// リモート呼出しのエラーコードとメッセージから、画面表示用のエラー詳細を作る
        /// </summary>
        private void GetErrorDetaile(uint uiCode, string ErrMsg, ref string strMsg)
        {
            // Wraps the bare message in a new MigrationStatus so the status-based overload can
            // build the detail text; the other status fields keep the values a new MigrationStatus
            // has.
            MigrationStatus st = new MigrationStatus();
            st.Message = ErrMsg;
            GetErrorDetaile(uiCode, st, ref strMsg);
        }

        /// <summary>
        /// 移行方式を画面表示用の移行種別文字列に変換する
        /// </summary>
        private string MigraTypeDtoV(MigrationMethod method)
        {
            // Any method other than the four listed cases falls through to the shutdown/reboot
            // type string.
            switch (method)
            {
                case MigrationMethod.cmaintenance: return TYPE_MIGRAMETHOD_ACTIVE;
                case MigrationMethod.standby: return TYPE_MIGRAMETHOD_STANDBYRESUME;
                case MigrationMethod.inactive: return TYPE_MIGRAMETHOD_INACTIVE;
                case MigrationMethod.pathtest: return TYPE_MIGRAMETHOD_CONNTEST;
                default: return TYPE_MIGRAMETHOD_SHUTDOWNREBOOT;
            }
        }

        #region 移行本体
        /// <summary>実行中のマイグレーションのパラメータ(キャンセル用)</summary>
        private MigraListPara? m_CurMigraPara = null;

        /// <summary>
        /// 実行中のマイグレーションを移行元HVMへキャンセル要求する(進捗画面のキャンセルボタン)
        /// </summary>
        public bool CancelMigration(FormProgressDisplay frmPD)
        {
            // Null until ProcessMigraRealNew has stored parameters, so a cancel before any
            // migration request returns false without building or running a cancel list.
            if (m_CurMigraPara == null)
            {
                return false;
            }
            // The cancel gets its own step list built from the stored parameters and runs from
            // index 0 on the caller's progress form.
            List<MigraProgressList> lst = new List<MigraProgressList>();
            MakeCancelMigrationProcessList(m_CurMigraPara.Value, ref lst);
            return ProcessCancelMigration(ref frmPD, ref lst, 0, m_CurMigraPara.Value);
        }

        /// <summary>
        /// マイグレーションを実行する(強制シャットダウン指定は移行パラメータに従う)
        /// </summary>
        /// <param name="bDoneMigraReal">移行要求を移行管理サービスへ出したか</param>
        private bool ProcessMigraRealNew(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex,
            string HVMIPSrc, int LPARNoSrc, string HVMDst, int LPARNoDst, MigrationMethod method, string ProcGrpDst,
            MigraListPara mlp, ref bool bDoneMigraReal)
        {
            // An index past the end of the step list fails at once and leaves bDoneMigraReal and
            // m_CurMigraPara unchanged.
            if (mplst.Count <= lstIndex)
            {
                return false;
            }
            // Set before ProcessMigraReal runs, so the caller sees true even when that call
            // returns false; the stored parameters are what CancelMigration later uses.
            bDoneMigraReal = true;
            m_CurMigraPara = mlp;
            // The forced-shutdown argument is taken from mlp.bForced, not from a separate
            // parameter of this method.
            return ProcessMigraReal(ref frmPD, ref mplst, lstIndex, HVMIPSrc, LPARNoSrc, HVMDst, LPARNoDst, method, mlp.bForced, ProcGrpDst, mlp);
        }

        /// <summary>
        /// 移行元と移行先のマイグレーションパスの疎通を確認する(method=pathtest)
        /// </summary>
        private bool ProcessConnectivityTest(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex,
            string HVMIPSrc, string HVMIPDst, MigraListPara mlp)
        {
            // Out-of-range index: no step is marked and no request is sent.
            if (mplst.Count <= lstIndex)
            {
                return false;
            }
            frmPD.SetDetaileMessage("start connectivity test process");
            // The step is marked Processing with its start time and the list is pushed to the
            // progress form before the request is issued.
            mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
            mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
            mplst[lstIndex].dtStartTime = DateTime.Now;
            frmPD.SetMigrationList(mplst);

            MigrationRequest mreq = new MigrationRequest();
            mreq.method = MigrationMethod.pathtest;
            mreq.action = MigrationAction.migration;
            mreq.SrcIp = HVMIPSrc;
            mreq.DstIp = HVMIPDst;
            // Each migration path is optional; when one is null its isSetMP flag and NIC, address
            // and VLAN fields are not assigned in the request.
            if (mlp.MPSrc != null)
            {
                mreq.isSetMPSrc = true;
                mreq.isMngSrc = mlp.MPSrc.isManagePath;
                mreq.PCIAddrSrc = mlp.MPSrc.MakePCIAddress();
                mreq.IPAddrSrc = mlp.MPSrc.IPAddress;
                mreq.SubMskSrc = mlp.MPSrc.SubMask;
                mreq.VLANIDSrc = mlp.MPSrc.VLanID;
            }
            if (mlp.MPDst != null)
            {
                mreq.isSetMPDst = true;
                mreq.isMngDst = mlp.MPDst.isManagePath;
                mreq.PCIAddrDst = mlp.MPDst.MakePCIAddress();
                mreq.IPAddrDst = mlp.MPDst.IPAddress;
                mreq.SubMskDst = mlp.MPDst.SubMask;
                mreq.VLANIDDst = mlp.MPDst.VLanID;
            }

            object inObj;
            // Slot 5 of the shared flag array is reset under the handler lock before the call, so
            // a 2 or -1 left by an earlier test is not read as this test's outcome.
            lock (syncHandlert)
            {
                m_iNowOpeProcFlg[5] = 0;
            }
            // ehDoMigration25 is passed as the status handler; this method learns the outcome only
            // from the shared flag polled below.
            VMigraFnc.DoMigration(mreq, new MigrationStatusHandler(ehDoMigration25), out inObj);

            // Polls every 100 ms while pumping UI messages: 2 means success, -1 failure, any other
            // value keeps waiting. Otherwise the loop ends only when the progress form is
            // discontinued or the form is closed, and then it returns false without changing the
            // step state.
            while (true)
            {
                Application.DoEvents();
                lock (syncHandlert)
                {
                    if (m_iNowOpeProcFlg[5] == 2)
                    {
                        frmPD.SetDetaileMessage("connectivity test success !");
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                        mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        return true;
                    }
                    if (m_iNowOpeProcFlg[5] == -1)
                    {
                        string errmsg = "";
                        // The error detail is built from the code and status held in the shared
                        // fields, read while the lock is still held.
                        GetErrorDetaile(m_uiErrorCode, m_MigraStatus, ref errmsg);
                        frmPD.SetDetaileMessage("[Err] connectivity test failed : Code=0x" + m_uiErrorCode.ToString("X8") + ", Msg=" + m_MigraStatus.Message);
                        frmPD.SetMessage(errmsg);
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        return false;
                    }
                }
                // Checked after the flag, so a result that is already there wins over a
                // discontinue request in the same pass.
                if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
        }
        #endregion

        #region 実行・接続テスト・復旧の主処理
        /// <summary>
        /// 工程一覧を進捗画面付きで先頭から実行する。失敗した工程で止まる。
        /// </summary>
        private bool RunProcessList(MigraListPara mlp, List<MigraProgressList> listProgress, Func<FormProgressDisplay, int, bool> step)
        {
            // One progress form per run, owned by this form and with fmMain pointing back to it;
            // it is shown modeless and is not closed here.
            FormProgressDisplay fmProgressDisplay = new FormProgressDisplay(mlp.ccdSrc, mlp.chdSrc, mlp.cldSrc, mlp.ccdDst, mlp.chdDst, mlp.cldDst, listProgress);
            fmProgressDisplay.fmMain = this;
            fmProgressDisplay.Owner = this;
            fmProgressDisplay.Show();
            bool bResult = true;
            try
            {
                // Step i runs only if every earlier step returned true; e.g. with three steps
                // where the second returns false, the third never runs and the message is
                // "Failed.".
                for (int i = 0; i < listProgress.Count && bResult; i++)
                {
                    // Discontinue is checked only between steps, so a step that is already running
                    // finishes first.
                    if (fmProgressDisplay.IsDiscontinue)
                    {
                        bResult = false;
                        break;
                    }
                    bResult = step(fmProgressDisplay, i);
                }
                // Reached whether the loop finished or stopped early; cancel is then disabled
                // because nothing more will run.
                fmProgressDisplay.SetMessage(bResult ? "Completed." : "Failed.");
                fmProgressDisplay.CancelPossible(false);
            }
            catch (Exception ex)
            {
                // An exception from any step ends the run as a failure; the final message and
                // cancel state are not updated on this path.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::RunProcessList()");
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// 移行元と移行先のマイグレーションパスの接続テストを行う
        /// </summary>
        private bool MajorProcessConnTestMigration()
        {
            MigraListPara mlp;
            // 接続テストは移行元・移行先のHVMだけで行う(LPARは選ばなくてよい)
            SetMigraParamFromWindow(MigrationExecuteType.ConnectivityTest, out mlp);
            // Both HVMs are required; no test runs and no history entry is written when either is
            // missing or the confirmation is not OK.
            if (mlp.chdSrc == null || mlp.chdDst == null)
            {
                return false;
            }
            mlp.MigraType = TYPE_MIGRAMETHOD_CONNTEST;
            // 接続テスト専用のチェック結果を確認画面に出す(エラー時はOKできない)
            FormConfirm.MigraConfDispItem confItem = new FormConfirm.MigraConfDispItem();
            confItem.strWarningMsg = "";
            // The check writes its text into strWarningMsg through ref and returns the level shown
            // with it.
            confItem.WarningMsgLevel = CheckParameterForConnectivityTest(mlp, ref confItem.strWarningMsg);
            confItem.isConnTest = true;
            confItem.SrcChassis = cmbSrcChassis.Text;
            confItem.SrcHVM = cmbSrcHVM.Text;
            confItem.DstChassis = cmbDstChassis.Text;
            confItem.DstHVM = cmbDstHVM.Text;
            // A side without a migration path shows "-" instead of the combo text.
            confItem.SrcMP = mlp.MPSrc != null ? cmbMPSrc.Text : "-";
            confItem.DstMP = mlp.MPDst != null ? cmbMPDst.Text : "-";
            confItem.MigraType = mlp.MigraType;
            confItem.ActionType = mlp.ActionType;
            confItem.strSrcGBCaption = "Source";
            confItem.strDstGBCaption = "Destination";
            confItem.strOptGBCaption = "Migration Option";
            using (FormConfirm fmConfirm = new FormConfirm(confItem))
            {
                fmConfirm.ShowDialog(this);
                if (fmConfirm.Result != DialogResult.OK)
                {
                    return false;
                }
            }
            List<MigraProgressList> listProgress = new List<MigraProgressList>();
            MakeProcessList(mlp, ref listProgress);
            // Every step in the list runs the same test between the two HVM IP addresses, each
            // tracked under its own index.
            bool bResult = RunProcessList(mlp, listProgress, (frmPD, i) =>
                ProcessConnectivityTest(ref frmPD, ref listProgress, i, mlp.chdSrc.HvmIP, mlp.chdDst.HvmIP, mlp));

            // History is written for every test that passed confirmation; on failure the status
            // and message come from m_MigraStatus, and the error code is stored whatever the
            // result.
            CMigrationHistoryEntry VEntry = new CMigrationHistoryEntry();
            VEntry.SetCommonData(DateTime.Now, FunctionType.Migration, bResult ? HistoryLevel.Information : HistoryLevel.Error);
            VEntry.OpeType = MigOpeType.ConnectivityTest;
            VEntry.Method = MigrationMethod.pathtest;
            VEntry.SrcHvmId = mlp.chdSrc.HvmID;
            VEntry.SrcHvmIp = mlp.chdSrc.HvmIP;
            VEntry.DstHvmId = mlp.chdDst.HvmID;
            VEntry.DstHvmIp = mlp.chdDst.HvmIP;
            VEntry.SrcMigraPath = mlp.MPSrc;
            VEntry.DstMigraPath = mlp.MPDst;
            VEntry.Status = bResult ? VirtResult.SUCCESS : m_MigraStatus.Status;
            VEntry.ErrorCode = m_uiErrorCode;
            VEntry.ErrorMsg = m_MigraStatus.Message;
            VirtEventHistory.AddEntry(VEntry);
            // The main form's history view is reloaded only when a main form is attached.
            if (m_fmMain != null)
            {
                m_fmMain.LoadMigrationHistory();
            }
            return bResult;
        }

        /// <summary>
        /// 移行に失敗したLPARを復旧し、影響したHVMの情報を更新する
        /// </summary>
        private bool MajorProcessRecovery()
        {
            MigraListPara mlp;
            // 復旧は移行元LPARだけで行う(復旧対象を選ぶと移行先は選べない)
            SetMigraParamFromWindow(MigrationExecuteType.Recovery, out mlp);
            // Recovery needs the source HVM and LPAR; without either nothing runs and no history
            // is recorded.
            if (mlp.chdSrc == null || mlp.cldSrc == null)
            {
                return false;
            }
            List<MigraProgressList> listProgress = new List<MigraProgressList>();
            MakeRecoveryProcessList(mlp, ref listProgress);
            // mrs and bNeededRecovery are shared across steps through the delegate. The check step
            // can clear bNeededRecovery, the recovery step fills mrs, and the refresh step reads
            // mrs's affected HVM list.
            MigrationRecoveryStatus mrs = new MigrationRecoveryStatus();
            bool bNeededRecovery = true;
            bool bResult = RunProcessList(mlp, listProgress, (frmPD, i) =>
            {
                // Steps are dispatched by process ID; any ID that is neither recovery nor list
                // refresh runs the recovery check.
                switch (listProgress[i].iMigraProcID)
                {
                    case PROCID_MIGRATION_LPARRECOVERY:
                        // bNeededRecovery starts true, so if no check step cleared it first the
                        // recovery is attempted; once it is cleared, this step is reported as
                        // skipped.
                        if (!bNeededRecovery)
                        {
                            return ProcessSkip(ref frmPD, ref listProgress, i);
                        }
                        return ProcessRecoveryLPAR(ref frmPD, ref listProgress, i, mlp.chdSrc.HvmIP, mlp.cldSrc.LparNo, ref mrs);
                    case PROCID_MIGRATION_REFRESH_LIST:
                        // The refresh covers the source HVM plus every affected HVM whose IP is
                        // found in m_HVMlistSrc, without duplicates. E.g. affected IPs of the
                        // source HVM itself and one other listed HVM give two IDs; IPs not in that
                        // list are dropped.
                        List<string> hvms = new List<string>();
                        hvms.Add(mlp.chdSrc.ID);
                        foreach (string ip in mrs.EffectHvmIPList)
                        {
                            CHvmData h = m_HVMlistSrc.Find(x => x.HvmIP == ip);
                            if (h != null && !hvms.Contains(h.ID))
                            {
                                hvms.Add(h.ID);
                            }
                        }
                        // The skip count filled in by the refresh is not used afterwards.
                        int skipnum = 0;
                        return ProcessRefreshHVMList(ref frmPD, ref listProgress, i, hvms, ref skipnum);
                    default:
                        return ProcessCheckRecoveryLPAR(ref frmPD, ref listProgress, i, mlp.chdSrc.HvmIP, mlp.cldSrc.LparNo, ref bNeededRecovery);
                }
            });

            CMigrationHistoryEntry VEntry = new CMigrationHistoryEntry();
            VEntry.SetCommonData(DateTime.Now, FunctionType.Migration, bResult ? HistoryLevel.Information : HistoryLevel.Error);
            // The recovery status and affected-HVM data in mrs are recorded with the error code
            // whatever the outcome.
            VEntry.SetRecoveryData(MigOpeType.Recovery, m_uiErrorCode, mrs, mlp.chdSrc.HvmIP, mlp.chdSrc.HvmID, mlp.cldSrc.LparNo, mlp.cldSrc.Name);
            VirtEventHistory.AddEntry(VEntry);
            if (m_fmMain != null)
            {
                m_fmMain.LoadMigrationHistory();
            }
            // The selection screen is reloaded after every recovery run, failed or not.
            LoadMigrationSelection(false);
            return bResult;
        }
        #endregion

        #region HVM情報バックアップ
        /// <summary>
        /// 移行失敗時のHVM情報エクスポート(失敗しても移行の結果は変えない)
        /// </summary>
        private bool ProcessExportHVMInfoForError(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex,
            MigraListPara mlp, string srcdst, string fileheader, string fileheaderd, MigraRetrySetting mretry_setting)
        {
            // 移行の結果(m_MigraStatus)は履歴に残すので、エクスポートの結果で上書きしない
            MigrationStatus st = m_MigraStatus.Copy();
            // Whatever the export leaves in m_MigraStatus is discarded once it returns; only its
            // boolean result reaches the caller.
            bool bRet = ProcessExportHVMInfo(ref frmPD, ref mplst, lstIndex, mlp, srcdst, fileheader, fileheaderd, mretry_setting);
            m_MigraStatus = st;
            return bRet;
        }

        /// <summary>
        /// 1台のHVMの構成情報とダンプを保存する(ProcessExportHVMInfo の移行元1台分の手順)
        /// </summary>
        private VirtResult ExecuteHvmDataBackup(CHvmData chd, DateTime StartTime, string FHeadCnf, string FHeadDmp,
            MigraRetrySetting mrs, ProgressInfo ProgInfo, VirtStopReq StopReq)
        {
            // A one-off parameter set, using the same HVM as source and destination, plus a
            // single-step list lets ProcessExportHVMInfo be reused for one machine.
            MigraListPara mlp = new MigraListPara();
            mlp.chdSrc = chd;
            mlp.chdDst = chd;
            List<MigraProgressList> mplst = new List<MigraProgressList>() { new MigraProgressList() { strProcess = "Export HVM Information : " + chd.HvmIP, dtStartTime = StartTime } };
            FormProgressDisplay frmPD = null;
            try
            {
                // The progress form is created through Invoke because WinForms controls must be
                // created and used on the thread that owns the window.
                this.Invoke((MethodInvoker)(() =>
                {
                    frmPD = new FormProgressDisplay(null, chd, null, null, chd, null, mplst);
                }));
                ProgInfo.AddProgress("Export HVM Information start : " + chd.HvmIP);
                // The stop request is checked once, before the export; once the export has started
                // it is not interrupted from here.
                if (VirtStopReq.isNeedStop(StopReq))
                {
                    return VirtResult.USER_CANCEL;
                }
                // この HVM だけを保存する。ProcessExportHVMInfo は進捗画面を更新し Application.DoEvents で待つので
                // 画面のスレッドで行う (移行元・移行先のスレッドから呼ばれても1台ずつになる)
                bool bRet = false;
                string errMsg = "";
                // 移行の状態(m_MigraStatus)は呼出し元のものなので、このHVMの保存の結果で上書きしない
                this.Invoke((MethodInvoker)(() =>
                {
                    MigrationStatus st = m_MigraStatus.Copy();
                    bRet = ProcessExportHVMInfo(ref frmPD, ref mplst, 0, mlp, "src", FHeadCnf, FHeadDmp, mrs);
                    // The export's error message is read before m_MigraStatus is restored, so it
                    // can be passed on through ProgInfo.
                    errMsg = m_MigraStatus.Message;
                    m_MigraStatus = st;
                }));
                ProgInfo.AddProgress("Export HVM Information " + (bRet ? "end" : "failed") + " : " + chd.HvmIP);
                if (!bRet)
                {
                    ProgInfo.ErrMessage = errMsg;
                    return VirtResult.ERROR_RESPONSE;
                }
                return VirtResult.SUCCESS;
            }
            finally
            {
                if (frmPD != null)
                {
                    // Disposal is queued with BeginInvoke so the calling thread does not wait on
                    // the UI thread; it runs on every exit path once the form exists.
                    this.BeginInvoke((MethodInvoker)(() => frmPD.Dispose()));
                }
            }
        }
        #endregion

        #region マイグレーションモニタ
        /// <summary>
        /// 移行元(と移行先)のマイグレーションモニタ画面を開いて監視を始める
        /// </summary>
        private void StartMigrationMonitor(MigraListPara mlp, DateTime StartTime, out FormMigrationMonitor frmMigMon, out FormMigrationMonitor frmMigMon2)
        {
            // The monitor is started, shown as owned by this form and added to mlstFmMigraMon, so
            // DisposeMigrationMonitor can find it by migration ID.
            frmMigMon = new FormMigrationMonitor(mlp.ccdSrc, mlp.chdSrc, mlp.cldSrc, mlp.ccdDst, mlp.chdDst, mlp.cldDst);
            frmMigMon.StartMigrationMonitor();
            frmMigMon.Show(this);
            mlstFmMigraMon.Add(frmMigMon);
            frmMigMon2 = null;
        }

        /// <summary>
        /// マイグレーションモニタを終了して画面を閉じる
        /// </summary>
        private void DisposeMigrationMonitor(string MigrationID, bool bSuccess)
        {
            // FindAll returns a separate list, so removing from mlstFmMigraMon inside the loop is
            // allowed; monitors already disposed are only removed, without stop or close.
            foreach (FormMigrationMonitor fm in mlstFmMigraMon.FindAll(x => x.MigrationID == MigrationID))
            {
                if (!fm.IsDisposed)
                {
                    fm.StopMigrationMonitor(bSuccess);
                    fm.Close();
                }
                mlstFmMigraMon.Remove(fm);
            }
        }
        #endregion

        #region 移行選択画面の初期化(保守切替・逆方向)
        /// <summary>保守切替(稼働中移行)用に移行選択画面を初期化する</summary>
        public bool LoadMigrationSelectionForCMainte()
        {
            // Same as calling the overload with true.
            return LoadMigrationSelectionForCMainte(true);
        }

        /// <summary>保守切替(稼働中移行)用に移行選択画面を初期化する</summary>
        public bool LoadMigrationSelectionForCMainte(bool bExeLS)
        {
            // m_bActive is set to true on every call, whatever bExeLS is.
            m_bActive = true;
            bool bRet = LoadMigrationSelection(bExeLS);
            // 保守切替画面: 表題と移行方法(コンカレント保守)
            lblMigraTitle.Text = STR_LBLTXT_MIGRATITLE_CMAINTE;
            rdbtnActive.Checked = true;
            return bRet;
        }

        /// <summary>直前の移行を逆方向に行うための移行選択画面を初期化する</summary>
        public bool LoadMigrationSelectionForReverse()
        {
            // The destination selections are saved before the reload. They become the source only
            // if still in the reloaded lists, and the LPAR is tried only when the HVM was found.
            string dstHvm = cmbDstHVM.Text;
            string dstLpar = cmbDstLPAR.Text;
            bool bRet = LoadMigrationSelection(true);
            if (bRet && cmbSrcHVM.Items.Contains(dstHvm))
            {
                cmbSrcHVM.SelectedItem = dstHvm;
                if (cmbSrcLPAR.Items.Contains(dstLpar))
                {
                    cmbSrcLPAR.SelectedItem = dstLpar;
                }
            }
            return bRet;
        }
        #endregion

        #region ツリー選択制御
        /// <summary>選択できないノード(HVM・シャーシ)の選択を取り消す</summary>
        private void treeViewSrc_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Source tree: only LPAR nodes can be selected, and no node at all while
            // bTreeViewNotSelect is set.
            e.Cancel = bTreeViewNotSelect || !(e.Node.Tag is CLparData);
        }

        private void treeViewDst_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The destination tree accepts HVM as well as LPAR nodes; bTreeViewNotSelect blocks it
            // entirely in the same way.
            e.Cancel = bTreeViewNotSelect || !(e.Node.Tag is CLparData || e.Node.Tag is CHvmData);
        }

        /// <summary>ポリシー編集中は編集中以外のLPARの選択を取り消す</summary>
        private void treeViewSrc_BeforeSelectForPolicy(object sender, TreeViewCancelEventArgs e)
        {
            // The policy variants ignore bTreeViewNotSelect and apply only the node-type rule.
            e.Cancel = !(e.Node.Tag is CLparData);
        }

        private void treeViewDst_BeforeSelectForPolicy(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = !(e.Node.Tag is CLparData || e.Node.Tag is CHvmData);
        }

        /// <summary>選んだノード(シャーシ・HVM・LPAR)をコンボボックスへ反映する</summary>
        private void treeViewSrc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // true selects the source combo boxes and lists, false the destination ones.
            SelectComboFromNode(e.Node, true);
        }

        private void treeViewDst_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectComboFromNode(e.Node, false);
        }

        /// <summary>ノード名(ID)で上位から順にコンボを選ぶ: シャーシ(階層1)・HVM(階層2)・LPAR(グループの下、階層4)</summary>
        private void SelectComboFromNode(TreeNode node, bool bSrc)
        {
            // Null and root (level 0) nodes select nothing.
            if (node == null || node.Level < 1)
            {
                return;
            }
            // Walks up to the level-1 ancestor; e.g. an LPAR at level 4 climbs three parents to
            // reach its chassis.
            TreeNode tnChas = node;
            while (tnChas.Level > 1) tnChas = tnChas.Parent;
            // Matching is by node Name against the chassis ID; a name not in the list gives -1,
            // which SelectComboIndex ignores.
            SelectComboIndex(bSrc ? cmbSrcChassis : cmbDstChassis, m_ListInChassisData.FindIndex(x => x.ID == tnChas.Name));
            if (node.Level < 2)
            {
                return;
            }
            TreeNode tnHvm = node;
            while (tnHvm.Level > 2) tnHvm = tnHvm.Parent;
            SelectComboIndex(bSrc ? cmbSrcHVM : cmbDstHVM, (bSrc ? m_HVMlistSrc : m_HVMlistDst).FindIndex(x => x.ID == tnHvm.Name));
            // Only level-4 nodes are treated as LPARs; a level-3 node sets chassis and HVM only.
            if (node.Level == 4)
            {
                SelectComboIndex(bSrc ? cmbSrcLPAR : cmbDstLPAR, (bSrc ? m_LPARlistSrc : m_LPARlistDst).FindIndex(x => x.ID == node.Name));
            }
        }

        private static void SelectComboIndex(ComboBox cmb, int index)
        {
            // Out-of-range indexes, including -1 from FindIndex, and the index already selected
            // leave the combo unchanged.
            if (index >= 0 && index < cmb.Items.Count && cmb.SelectedIndex != index)
            {
                cmb.SelectedIndex = index;
            }
        }
        #endregion
    }
}
