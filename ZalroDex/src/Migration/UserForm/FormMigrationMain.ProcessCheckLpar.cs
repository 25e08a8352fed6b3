/*
 * Checks the source and destination LPARs before a migration runs. Each check marks its entry in
 * the progress list as processing and resets the shared step flag under syncHandlert. It then
 * starts an asynchronous request for the HVM management list through VMigraFnc.GetMngListHVM and
 * polls the flag while pumping UI events, until the flag reads 2 or -1 or the progress form
 * reports a discontinue. On 2 the list held in m_mmdiMngListHVM is inspected: the source LPAR must
 * exist and not need recovery, while a destination LPAR number must not be defined yet, or, with
 * no number, the HVM blade must be known. Each outcome is written to the list entry, the progress
 * form, m_MigraStatus and the trace log, and is returned as a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.Common;
// ADD START VSAT 対応BV01-0111-0203 2012/11/20
// ADD END VSAT 対応BV01-0111-0203 2012/11/20

using System.Threading;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 無停止マイグレーション機能
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// 動作確認（マイグレーション実行元LPAR）
        /// </summary>
        /// <param name="frmPD">実行中画面</param>
        /// <param name="mplst">マイグレーション状態管理リスト</param>
        /// <param name="lstIndex">マイグレーション状態管理構造体のインデックス</param>
        /// <param name="HVMIP">HVMIPアドレス</param>
        /// <param name="LPARNo">LPAR番号</param>
        /// <returns>判定結果(True：正常、False：異常)</returns>
        private bool ProcessCheckLPARSrc(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex
                                        , string HVMIP, int LPARNo)
        {
            // Checks that the source LPAR can be migrated: it must be present in the HVM
            // management list for HVMIP and must not need recovery. The method returns true only
            // through the success case of the polling loop. Every error, abort or exception path
            // returns false after recording why in mplst[lstIndex], the progress form and, except
            // for the early exits, m_MigraStatus.Message.
            string errmg = "";
            int iCnt = 0;
            object opMng;
            // Return code of GetMngListHVM; only VirtResult.SUCCESS lets the method go on to poll
            // for the result.
            UInt32 ret;
            // Keeps the polling loop running; it is cleared once the check has reached a verdict.
            bool ope_flg = true;
            MmsManegedLpInfo mmdi;

            // Status starts as ERROR_RESPONSE, so any exit that does not change it reports
            // failure. Within this method it is changed again only on a user abort, and then to
            // TIMEOUT.
            try
            {
                // 2012.05.02 MOD START  m_uiErrorCodeが0と判定されるタイミングがCheckの終了なのか、初期化後にすぐなのか不明瞭のため修正
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                // 2012.05.02 MOD END    m_uiErrorCodeが0と判定されるタイミングがCheckの終了なのか、初期化後にすぐなのか不明瞭のため修正

                if (mplst.Count <= lstIndex)
                {
                    // Guards the index before any list access. With three entries, lstIndex 3
                    // fails here, because the valid indexes are 0 to 2. Nothing is shown to the
                    // user on this path.
                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;	//終了
                }

                // ※トレースコード追加
                errmg = "";
                // One-based position for the log: lstIndex 2 in a five-entry list logs seq=3/5.
                iCnt = lstIndex + 1;

                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine()
                    + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iCnt + "/" + mplst.Count + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo);

                // 現在処理中の状態に"処理中"を設定
                frmPD.SetDetaileMessage("start Check Source LPAR process");
                // State 1 with Processing marks the step as running. The list is changed in place
                // and resent to the progress form, so the display follows each change.
                mplst[lstIndex].iStateID = 1;
                mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // The step flag is reset to 0 before the request starts, so a 2 or -1 left from an
                // earlier step cannot be taken as this request's outcome. It uses the same lock
                // the polling loop reads under.
                lock (syncHandlert)
                {
                    // 手順を実行次の処理実行準備完了状態とする
                    m_iNowOpeProcFlg[0] = 0;
                }
                // 管理情報取得処理を実行(非同期実行)
                ret = VMigraFnc.GetMngListHVM(HVMIP, new GetMigrationLparListHandler(ehGetMigrationLparList), out opMng);
                // A non-zero return means the request was not started, so there is nothing to wait
                // for. Only the detail line and the list entry are updated; m_MigraStatus.Message
                // and the user message stay as they were.
                if (ret != (uint)VirtResult.SUCCESS)	// 0
                {
                    frmPD.SetDetaileMessage("[Err] Check Source LPAR process failed : GetMngListHVM() return error : ErrorCode=" + ret.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;	//終了
                }

                // The loop below has no timeout of its own. It ends only on a 2 or -1 in the step
                // flag, a discontinue request from the progress form, or an exception. This method
                // never writes those flag values itself, so they must change outside it while it
                // waits.
                ope_flg = true;
                // 管理情報取得処理後の状態判定
                while (ope_flg)
                {
                    // Processes pending window messages, so the progress form stays responsive and
                    // can register a discontinue request while this method keeps the calling
                    // thread in the loop.
                    Application.DoEvents();

                    lock (syncHandlert)
                    {
                        // Reads the step flag under syncHandlert. 2 means the management list is
                        // ready to inspect, -1 means the request failed, and any other value means
                        // it is still pending.
                        switch (m_iNowOpeProcFlg[0])
                        {
                            case 2:                // スタンバイ中

                                // Looks up the source LPAR in the list for this HVM. A null result
                                // means it is not defined there, which fails the check.
                                mmdi = m_mmdiMngListHVM.SearchLparInfo(HVMIP, LPARNo);
                                if (mmdi == null)
                                {
                                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                        + " Error \"" + mplst[lstIndex].strProcess + "\" : selected source LPAR undefined !");

                                    errmg = "Check the source LPAR status.\r\n  reason: The source LPAR is undefined.";
                                    m_MigraStatus.Message = "Check Source LPAR process failed :" + errmg;

                                    frmPD.SetDetaileMessage("[Err] Check Source LPAR process failed : selected LPAR undefined ! : Msg=" +
                                        ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                    mplst[lstIndex].iStateID = -1;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(errmg);
                                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                    return false;	//終了
                                }

                                // An LPAR that exists but is flagged for recovery also fails. Both
                                // failure branches set the same fields and differ only in their
                                // messages.
                                if (mmdi.NeedRecovery)
                                {
                                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                        + " Error \"" + mplst[lstIndex].strProcess + "\" : selected source LPAR is necessary to recover!");

                                    errmg = "Check the source LPAR status.\r\n  reason: The source LPAR is necessary to recover.";
                                    m_MigraStatus.Message = "Check Source LPAR process failed :" + errmg;

                                    frmPD.SetDetaileMessage("[Err] Check Source LPAR process failed : selected LPAR needed recovery ! : Msg=" +
                                        ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                    mplst[lstIndex].iStateID = -1;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(errmg);
                                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                    return false;	//終了
                                }

                                // ※トレースコード追加
                                // 2012.09.08 MOD START EventLog出力はまとめて実施するため修正
                                frmPD.SetDetaileMessage("Check Source LPAR process sucsess");
                                // State 2 with Complete records success. Clearing ope_flg ends the
                                // loop after the break and skips the discontinue check, which
                                // leads to the final return true.
                                mplst[lstIndex].iStateID = 2;
                                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                ope_flg = false;
                                // 2012.09.08 MOD END   EventLog出力はまとめて実施するため修正

                                break;

                            // The request itself failed. GetErrorDetaile turns m_uiErrorCode and
                            // the list's Message into user text and fills errmg through its ref
                            // parameter.
                            case -1:                 // 正常に終了しなかった場合
                                errmg = "";

                                // タグ・トレースコード追加 2011/01/14
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                    + " Error \"" + mplst[lstIndex].strProcess + "\" : failed GetMngListHVM(), ErrorCode=" + m_uiErrorCode.ToString() +
                                    ", Msg=" + ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));

                                //エラー詳細取得
                                GetErrorDetaile(m_uiErrorCode, m_mmdiMngListHVM.Message, ref errmg);
                                m_MigraStatus.Message = "Check Source LPAR process failed :" + errmg;

                                frmPD.SetDetaileMessage("[Err] Check Source LPAR process failed : ErrorCode=" + m_uiErrorCode.ToString()
                                    + ", Msg=" + ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);

                                // The same errmg text goes both to the form's message and, with a
                                // prefix, to m_MigraStatus.Message, so the caller and the screen
                                // report the same reason.
                                frmPD.SetMessage(errmg);

                                ope_flg = false;
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                // Returning inside the lock block releases syncHandlert as control
                                // leaves it.
                                return false;	//終了

                            default:
                                // Still pending: the loop waits 200 ms before polling again, so
                                // the flag is read about five times a second at most.
                                System.Threading.Thread.Sleep(200);
                                break;
                        }

                        // The progress form is asked whether the user chose to discontinue only
                        // while no verdict has been reached.
                        if (ope_flg)
                        {
                            if (frmPD.IsDiscontinue)
                            {
                                // An abort is recorded as TIMEOUT. Unlike the other failures, the
                                // list entry keeps state 1 and no user message is set.
                                m_MigraStatus.Status = VirtResult.TIMEOUT;

                                // タグ・トレースコード追加 2011/01/14
                                VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;	//終了
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the check ends up here, including one from the progress
                // form or the list access.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessCheckLPARSrc()");
                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine() + "Check Source LPAR process Error : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                frmPD.SetDetaileMessage("[Err] Check Source LPAR process Error : Exception Occurred : Message="
                    + ex.Message + ", StackTrace=" + ex.StackTrace);
                // State -2 with the literal text Stopping marks an unexpected failure, distinct
                // from the -1 Error state used for checked failures.
                mplst[lstIndex].iStateID = -2;
                mplst[lstIndex].strState = "Stopping";
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // エラーメッセージ表示
                errmg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                // The user is told to restart the program and retry, with the exception message
                // appended as detail.
                frmPD.SetMessage(errmg);
                m_MigraStatus.Message = "Check Source LPAR process failed :" + errmg;
                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;	//終了
            }

            // 正常処理
            VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return true");
            // Reached only after the success case has cleared ope_flg and left the loop.
            return true;
        }

        /// <summary>
        /// 動作確認（マイグレーション実行先LPAR）
        /// </summary>
        /// <param name="frmPD">実行中画面</param>
        /// <param name="mplst">マイグレーション状態管理リスト</param>
        /// <param name="lstIndex">マイグレーション状態管理構造体のインデックス</param>
        /// <param name="HVMIP">HVMIPアドレス</param>
        /// <param name="LPARNo">LPAR番号</param>
        /// <returns>判定結果(True：正常、False：異常)</returns>
        private bool ProcessCheckLPARDst(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex
                                        , string HVMIP, int LPARNo)
        {
            // Checks that the destination can take the migrated LPAR. With a positive LPARNo, that
            // LPAR must not yet be defined on the HVM; with zero or a negative number, the HVM
            // blade itself must be known. Setup, request, polling, abort and exception handling
            // follow the same steps and state values as ProcessCheckLPARSrc.
            string errmg = "";
            int iCnt = 0;
            object opMng;
            UInt32 ret;
            bool ope_flg = true;
            MmsManegedLpInfo mmdi;
            // Blade entry, looked up only when no positive LPAR number is given.
            MmsManegedBladeInfo mmdiblade;

            // As in the source check, Status starts as ERROR_RESPONSE and changes in this method
            // only to TIMEOUT on an abort.
            try
            {
                // 2012.05.02 MOD START  m_uiErrorCodeが0と判定されるタイミングがCheckの終了なのか、初期化後にすぐなのか不明瞭のため修正
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                // 2012.05.02 MOD END    m_uiErrorCodeが0と判定されるタイミングがCheckの終了なのか、初期化後にすぐなのか不明瞭のため修正

                if (mplst.Count <= lstIndex)
                {
                    // Same index guard as the source check: lstIndex must be below mplst.Count
                    // before any entry is touched.
                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;	//終了
                }

                // ※トレースコード追加
                errmg = "";
                // seq uses the same one-based numbering as the source check.
                iCnt = lstIndex + 1;

                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine()
                    + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iCnt + "/" + mplst.Count + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo);

                // 現在処理中の状態に"処理中"を設定
                frmPD.SetDetaileMessage("start Check Destination LPAR process");
                mplst[lstIndex].iStateID = 1;
                mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // Reset to 0 first, so the loop acts only on a result from the request started
                // next.
                lock (syncHandlert)
                {
                    // 手順を実行次の処理実行準備完了状態とする
                    m_iNowOpeProcFlg[0] = 0;
                }
                // 管理情報取得処理を実行(非同期実行)
                ret = VMigraFnc.GetMngListHVM(HVMIP, new GetMigrationLparListHandler(ehGetMigrationLparList), out opMng);
                // As in the source check, a failed start updates only the detail line and the list
                // entry, leaving m_MigraStatus.Message and the user message untouched.
                if (ret != (uint)VirtResult.SUCCESS)	// 0
                {
                    frmPD.SetDetaileMessage("[Err] Check Destination LPAR process failed : GetMngListHVM() return error : ErrorCode=" + ret.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;	//終了
                }

                ope_flg = true;
                // 管理情報取得処理後の状態判定
                while (ope_flg)
                {
                    // Lets the progress form keep handling messages, including a discontinue
                    // request, between polls.
                    Application.DoEvents();

                    lock (syncHandlert)
                    {
                        // Same flag meanings as the source check: 2 ready, -1 failed, anything
                        // else still pending.
                        switch (m_iNowOpeProcFlg[0])
                        {
                            case 2:                // スタンバイ中

                                // The number chooses the branch. LPARNo 3 checks that LPAR 3 is
                                // still free on this HVM, while LPARNo 0 skips the LPAR lookup and
                                // checks only the blade.
                                if (LPARNo > 0)
                                {
                                    // 未定義LPAR指定に対するチェック
                                    mmdi = m_mmdiMngListHVM.SearchLparInfo(HVMIP, LPARNo);
                                    // Here a found entry is the failure, the reverse of the source
                                    // check, because the destination number must not already be
                                    // defined.
                                    if (mmdi != null)
                                    {
                                        VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                            + " Error \"" + mplst[lstIndex].strProcess + "\" : selected destination LPAR not undefined !");

                                        errmg = "Check the destination LPAR status.\r\n  reason: The destination LPAR is defined.";
                                        m_MigraStatus.Message = "Check Destination LPAR process failed :" + errmg;

                                        frmPD.SetDetaileMessage("[Err] Check Destination LPAR process failed : selected LPAR defined ! : Msg=" +
                                            ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                        mplst[lstIndex].iStateID = -1;
                                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                        mplst[lstIndex].dtEndTime = DateTime.Now;
                                        frmPD.SetMigrationList(mplst);
                                        frmPD.SetMessage(errmg);
                                        VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                        return false;	//終了
                                    }
                                }
                                else
                                {
                                    // ブレード未使用に対するチェック
                                    mmdiblade = m_mmdiMngListHVM.SearchBladeInfo(HVMIP);
                                    // A null blade entry means the list has no record of this HVM,
                                    // which fails the check.
                                    if (mmdiblade == null)
                                    {
                                        VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                            + " Error \"" + mplst[lstIndex].strProcess + "\" : selected destination HVM undefined !");

                                        errmg = "Check the destination HVM status.\r\n  reason: The destination HVM is undefined.";
                                        m_MigraStatus.Message = "Check Destination LPAR process failed :" + errmg;

                                        frmPD.SetDetaileMessage("[Err] Check Destination LPAR process failed : selected HVM - There is empty undefined LPAR. : Msg=" +
                                            ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                        mplst[lstIndex].iStateID = -1;
                                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                        mplst[lstIndex].dtEndTime = DateTime.Now;
                                        frmPD.SetMigrationList(mplst);
                                        frmPD.SetMessage(errmg);
                                        VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                        return false;	//終了
                                    }
                                }

                                // ※トレースコード追加
                                // 2012.09.08 MOD START EventLog出力はまとめて実施するため修正
                                frmPD.SetDetaileMessage("Check Destination LPAR process success");
                                // Both branches fall through to here when their lookup passes.
                                // State 2 and a cleared ope_flg end the loop with success.
                                mplst[lstIndex].iStateID = 2;
                                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                ope_flg = false;
                                // 2012.09.08 MOD END   EventLog出力はまとめて実施するため修正
                                break;

                            // The request failed. It is handled as in the source check, with
                            // GetErrorDetaile building the user text and the destination wording
                            // in the messages.
                            case -1:                 // 正常に終了しなかった場合
                                errmg = "";

                                // タグ・トレースコード追加 2011/01/14
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine()
                                    + " Error \"" + mplst[lstIndex].strProcess + "\" : failed GetMngListHVM(), ErrorCode=" + m_uiErrorCode.ToString() +
                                    ", Msg=" + ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));

                                //エラー詳細取得
                                GetErrorDetaile(m_uiErrorCode, m_mmdiMngListHVM.Message, ref errmg);
                                m_MigraStatus.Message = "Check Destination LPAR process failed :" + errmg;

                                frmPD.SetDetaileMessage("[Err] Check Destination LPAR process failed : ErrorCode=" + m_uiErrorCode.ToString()
                                    + ", Msg=" + ((m_mmdiMngListHVM.Message != null) ? m_mmdiMngListHVM.Message.ToString() : ""));
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);

                                frmPD.SetMessage(errmg);

                                ope_flg = false;
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                // The return inside the lock block releases syncHandlert on the
                                // way out.
                                return false;	//終了

                            default:
                                // Same 200 ms pause between polls while the result is pending.
                                System.Threading.Thread.Sleep(200);
                                break;
                        }

                        // The discontinue request is checked only while the loop has no verdict
                        // yet.
                        if (ope_flg)
                        {
                            if (frmPD.IsDiscontinue)
                            {
                                // A user abort is reported as TIMEOUT and leaves the list entry in
                                // state 1, with no user message set.
                                m_MigraStatus.Status = VirtResult.TIMEOUT;

                                // タグ・トレースコード追加 2011/01/14
                                VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;	//終了
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessCheckLPARDst()");
                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error, VirtLog._FncLine() + "Check Destination LPAR process Error : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                frmPD.SetDetaileMessage("[Err] Check Destination LPAR process Error : Exception Occurred : Message="
                    + ex.Message + ", StackTrace=" + ex.StackTrace);
                // Unexpected failures use state -2 and the literal Stopping, as in the source
                // check.
                mplst[lstIndex].iStateID = -2;
                mplst[lstIndex].strState = "Stopping";
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // エラーメッセージ表示
                errmg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                // The restart advice and the exception text go both to the progress form and to
                // m_MigraStatus.Message.
                frmPD.SetMessage(errmg);
                m_MigraStatus.Message = "Check Destination LPAR process failed :" + errmg;
                VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;	//終了
            }

            // 正常処理
            VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info, VirtLog._FncLine() + "return true");
            // Reached only after the success case has cleared ope_flg.
            return true;
        }
    }
}
