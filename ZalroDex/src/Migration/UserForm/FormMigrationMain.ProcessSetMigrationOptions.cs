/*
 * Pushes the HBA login delay, logout delay, command retry count and retry interval chosen for a
 * migration to the source HVM and then to the destination HVM, as one step in a list of migration
 * steps shown in a progress window. Each side's current values are read from its
 * MigraStatusDetail, and a side is written only when it offers the matching migration facilities
 * and at least one known value differs from the request. Each option goes out in its own
 * SetMigOptions call. A wait loop pumps window messages until that call's callback arrives or the
 * user cancels. The step's MigraProgressList entry moves from Processing to Complete, skip or
 * Error, and the list is handed back to the progress window after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;



namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region Public Const
        // 処理IDの定義
        public const int PROCID_MIGRATION_MIGRATIONREAL_FM25 = 10;
        /// <summary>
        /// Process IDs are plain int constants with gaps between values (16 and 27 to 29 are not
        /// defined in this list), so a new ID has to be checked against the whole list to stay
        /// distinct.
        /// </summary>
        public const int PROCID_MIGRATION_SHUTDOWN25 = 11;
        public const int PROCID_MIGRATION_MIGRATIONREAL_NEW = 12;           // マイグレーション実行(Ver2.8.0 Release21)
        public const int PROCID_MIGRATION_AUTOSHUTDOWN_CHECK = 13;          // マイグレーション事前設定(自動シャットダウン/起動)=>チェック処理
        public const int PROCID_MIGRATION_AUTOSHUTDOWN_REVERSE = 14;        // マイグレーション事前設定(自動シャットダウン/起動)=>サービス処理
        public const int PROCID_MIGRATION_LPARRECOVERY = 15;                // マイグレーション事前設定(パーティション自動修復)=>サービス処理(Ver2.8.7 Release38)
        public const int PROCID_MIGRATION_REFRESH_LIST = 17;                // ハードリスト更新処理(Ver2.8.7 Release38)
        public const int PROCID_MIGRATION_HVMSHUTDOWN = 18;                 // 電源OFF(対象HVM)
        public const int PROCID_MIGRATION_HVMREBOOT = 19;                   // 再起動(対象HVM)

        public const int PROCID_MIGRATION_CONNECTTEST = 20;                 // ToolとMMBの通信処理(Ver2.8.7 Release40)
        public const int PROCID_MIGRATION_EXPORTHVMINFOBF_SRC = 21;         // マイグレーション実行前HVM情報エクスポート(Source)(Ver2.9.0追加)
        public const int PROCID_MIGRATION_EXPORTHVMINFOBF_DST = 22;         // マイグレーション実行前HVM情報エクスポート(Destination)(Ver2.9.0追加)
        public const int PROCID_MIGRATION_EXPORTHVMINFOAT_SRC = 23;         // マイグレーション実行後HVM情報エクスポート(Source)(Ver2.9.0追加)
        public const int PROCID_MIGRATION_EXPORTHVMINFOAT_DST = 24;         // マイグレーション実行後HVM情報エクスポート(Destination)(Ver2.9.0追加)
        public const int PROCID_MIGRATION_GETHVMDUMPBF_SRC = 25;            // マイグレーション実行前HVMダンプ取得(Source)(Ver2.9.0追加)
        public const int PROCID_MIGRATION_GETHVMDUMPBF_DST = 26;            // マイグレーション実行前HVMダンプ取得(Destination)(Ver2.9.0追加)
        
        public const int PROCID_MIGRATION_SETMIGRATIONTIMEOUT = 30;         // マイグレーションのオプション設定のタイムアウト(Ver2.9.0追加)
        #endregion

        /// <summary>
        /// Runs the set-migration-options step at mplst[lstIndex] for the source and destination
        /// held in mlp. Returns true when the step is skipped or every needed write succeeds.
        /// Returns false on a bad index, an immediate call error, a non-success callback status, a
        /// user abort or an exception. The list entry is changed in place and sent back to frmPD;
        /// frmPD and mplst are passed by ref but neither reference is reassigned here. The calling
        /// thread blocks while each callback is awaited.
        /// </summary>
        private bool ProcessSetMigrationOptions(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, ref MigraListPara mlp)
        {
            try
            {
                // The shared migration status is set to ERROR_RESPONSE before any work, so every
                // early return leaves it there; nothing in this method sets another value.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

                // Guards the indexer used below: with 3 steps, an lstIndex of 3 or more returns
                // false before anything is logged as started or shown in the window.
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.OpeTrace(LogLevel.Warning, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // Declared at method scope so both SetMigOptions callbacks can store the returned
                // error text here; it is shared by the source and destination passes and read only
                // in their error branches.
                string strErrMsg = "";

                //現在の設定を取得
                int CurHba1LoginDelayTime = mlp.cldSrc.MigraStatusDetail.isEnabled ? mlp.cldSrc.MigraStatusDetail.LparMigSta.HbaLoginDelayTime : -1;
                // -1 marks a side whose MigraStatusDetail is disabled, meaning its current values
                // are unknown; every check below treats a negative current value as needing no
                // change for that item. Hba1 names the source side (cldSrc) and Hba2 the
                // destination side (cldDst) throughout this method.
                int CurHba2LoginDelayTime = mlp.cldDst.MigraStatusDetail.isEnabled ? mlp.cldDst.MigraStatusDetail.LparMigSta.HbaLoginDelayTime : -1;
                // The requested values come from mlp and are the same for both sides.
                int NewHbaLoginDelayTime = mlp.HbaLoginDelayTime;
                int CurHba1LogoutDelayTime = mlp.cldSrc.MigraStatusDetail.isEnabled ? mlp.cldSrc.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime : -1;
                int CurHba2LogoutDelayTime = mlp.cldDst.MigraStatusDetail.isEnabled ? mlp.cldDst.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime : -1;
                int NewHbaLogoutDelayTime = mlp.HbaLogoutDelayTime;
                int CurHba1RetryCount = mlp.cldSrc.MigraStatusDetail.isEnabled ? mlp.cldSrc.MigraStatusDetail.LparMigSta.HbaCmdRetryCount : -1;
                int CurHba2RetryCount = mlp.cldDst.MigraStatusDetail.isEnabled ? mlp.cldDst.MigraStatusDetail.LparMigSta.HbaCmdRetryCount : -1;
                int NewHbaRetryCount = mlp.HbaCmdRetryCount;
                int CurHba1RetryInterval = mlp.cldSrc.MigraStatusDetail.isEnabled ? mlp.cldSrc.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval : -1;
                int CurHba2RetryInterval = mlp.cldDst.MigraStatusDetail.isEnabled ? mlp.cldDst.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval : -1;
                int NewHbaRetryInterval = mlp.HbaCmdRetryInterval;

                // 1-based position used only in the log, e.g. lstIndex 2 in a 5-step list logs
                // seq=3/5.
                int CurCount = lstIndex + 1;

                // A -1 in this log line means that side's status detail was disabled, not that the
                // HVM holds -1.
                VirtLog.OpeTrace(LogLevel.Debug, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + CurCount + "/" + mplst.Count + ") : [Source] HVM IP=" + mlp.chdSrc.HvmIP + ", LoginDelayTime[s]=" + CurHba1LoginDelayTime + ", LogoutDelayTime[s]=" + CurHba1LogoutDelayTime + ", RetryCount=" + CurHba1RetryCount + ", RetryInterval=" + CurHba1RetryInterval + " : [Destination] HVM IP=" + mlp.chdDst.HvmIP + ", LoginDelayTime[s]=" + CurHba2LoginDelayTime + ", LogoutDelayTime[s]=" + CurHba2LogoutDelayTime + ", RetryCount=" + CurHba2RetryCount + ", RetryInterval=" + CurHba2RetryInterval);

                // Window updates are skipped when the progress window is null or already disposed.
                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("start Set Migration Options process");
                    //マイグレーション表示リストの状態を「開始(Processing)」に更新 
                    mplst[lstIndex].iStateID = 1;
                    // iStateID 1 goes with the Processing text; this method uses 2 for Complete
                    // and skip and -1 for Error. The start time stamped here is kept as the step's
                    // start on success.
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    // The whole list is handed back after each change; that is how the new state
                    // reaches the window.
                    frmPD.SetMigrationList(mplst);
                }

                //HVMリフレッシュ最大回数を取得
                VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4);

                //全部「-1」の場合はスキップする
                //或いは、「変更なし」の場合もスキップする。
                if ((CurHba1LoginDelayTime < 0 || CurHba1LoginDelayTime == NewHbaLoginDelayTime) &&
                    (CurHba2LoginDelayTime < 0 || CurHba2LoginDelayTime == NewHbaLoginDelayTime) &&
                    (CurHba1LogoutDelayTime < 0 || CurHba1LogoutDelayTime == NewHbaLogoutDelayTime) &&
                    (CurHba2LogoutDelayTime < 0 || CurHba2LogoutDelayTime == NewHbaLogoutDelayTime) &&
                    (CurHba1RetryCount < 0 || CurHba1RetryCount == NewHbaRetryCount) &&
                    (CurHba2RetryCount < 0 || CurHba2RetryCount == NewHbaRetryCount) &&
                    (CurHba1RetryInterval < 0 || CurHba1RetryInterval == NewHbaRetryInterval) &&
                    (CurHba2RetryInterval < 0 || CurHba2RetryInterval == NewHbaRetryInterval))
                {
                    // Reached when, for all eight side and item pairs, the current value is
                    // unknown (negative) or already equals the request. Example: the source has
                    // login delay 30 with 30 requested and its other three items also match, while
                    // the destination is disabled so all its values are -1; nothing is sent.
                    if (frmPD != null && !frmPD.IsDisposed)
                    {
                        frmPD.SetDetaileMessage("skip");
                        //マイグレーション表示リストの状態を「成功(Complete)」に更新 
                        mplst[lstIndex].iStateID = 2;
                        // The state text is the literal "skip" rather than a MigraProcessState
                        // name, with iStateID 2 as on success. Start and end are the same moment,
                        // so the step shows no duration.
                        mplst[lstIndex].strState = "skip";
                        mplst[lstIndex].dtStartTime = DateTime.Now;
                        mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                        frmPD.SetMigrationList(mplst);
                    }
                    VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Options process : Login Delay=" + NewHbaLoginDelayTime + " == Logout Delay=" + NewHbaLogoutDelayTime + " == Retry Count=" + NewHbaRetryCount + " == Retry Interval=" + NewHbaRetryInterval + " == or Hvm(Source & Destination)=-1");
                    VirtLog.OpeTrace(LogLevel.Debug, "return true - skip");
                    // Returning here also skips the pause between the two passes.
                    return true;
                }

                // vRt holds the immediate return of SetMigOptions; the device's final answer
                // arrives later through the callback into Result.
                VirtResult vRt;
                // Each SetMigOptions call writes a handle here that overwrites the previous one;
                // an abort passes the latest handle to VViewFnc.TerminateProcess.
                Object oSendObj = null;

                //Fiber0の設定
                if (mlp.cldSrc.isMigFacEnable(MigrationFacilityName.HBA_LOGIO_DELAY) ||
                    mlp.cldSrc.isMigFacEnable(MigrationFacilityName.SCSI_CMD_SETTING))
                {
                    //現在の設定が1つでも違うならメッセージを表示
                    if ((CurHba1LoginDelayTime >= 0 && CurHba1LoginDelayTime != NewHbaLoginDelayTime) ||
                        (CurHba1LogoutDelayTime >= 0 && CurHba1LogoutDelayTime != NewHbaLogoutDelayTime) ||
                        (CurHba1RetryCount >= 0 && CurHba1RetryCount != NewHbaRetryCount) ||
                        (CurHba1RetryInterval >= 0 && CurHba1RetryInterval != NewHbaRetryInterval))
                    {
                        // This pass runs only when the source offers HBA_LOGIO_DELAY or
                        // SCSI_CMD_SETTING and at least one of its four known values differs;
                        // otherwise one of the two else branches below logs a skip. Once the pass
                        // runs, every item the facilities allow is sent, including items that
                        // already match.
                        if (frmPD != null && !frmPD.IsDisposed)
                        {
                            frmPD.SetDetaileMessage("Changing - [Source] " + mlp.chdSrc.HvmID + " => Login Delay=" + NewHbaLoginDelayTime + " [sec] Logout Delay=" + NewHbaLogoutDelayTime + " [sec] Retry Count=" + NewHbaRetryCount + " [count] Retry Interval=" + NewHbaRetryInterval + " [sec]");
                        }
                        // Stays SUCCESS until a callback overwrites it. It is shared by all four
                        // iterations, and each iteration waits for its own callback before the
                        // next send, so it always holds the answer to the latest call.
                        VirtResult Result = VirtResult.SUCCESS;

                        //Source側のHBA1とHBA2を同時に設定しない（エラーが起きないように）
                        int Hba1LoginDelayTimeForSource = NewHbaLoginDelayTime;
                        int Hba1LogoutDelayTimeForSource = NewHbaLogoutDelayTime;
                        int Hba1RetryCountForSource = NewHbaRetryCount;
                        int Hba1RetryIntervalForSource = NewHbaRetryInterval;
                        // Items whose facility the source lacks are set to -1: without
                        // HBA_LOGIO_DELAY both delays are dropped, and without SCSI_CMD_SETTING
                        // both retry items are. Example: with only SCSI_CMD_SETTING enabled the
                        // four values become -1, -1, count, interval, so two calls are made.
                        if (!mlp.cldSrc.isMigFacEnable(MigrationFacilityName.HBA_LOGIO_DELAY))
                        {
                            Hba1LoginDelayTimeForSource = -1;
                            Hba1LogoutDelayTimeForSource = -1;
                        }
                        if (!mlp.cldSrc.isMigFacEnable(MigrationFacilityName.SCSI_CMD_SETTING))
                        {
                            Hba1RetryCountForSource = -1;
                            Hba1RetryIntervalForSource = -1;
                        }

                        //設定する結果をリスト化する（パタン設定用）
                        Dictionary<int, int> SetOptions = new Dictionary<int, int>();
                        // Keys 0 to 3 are the item positions login delay, logout delay, retry
                        // count and retry interval, matching the argument order of SetMigOptions.
                        SetOptions.Add(0, Hba1LoginDelayTimeForSource);
                        SetOptions.Add(1, Hba1LogoutDelayTimeForSource);
                        SetOptions.Add(2, Hba1RetryCountForSource);
                        SetOptions.Add(3, Hba1RetryIntervalForSource);

                        // Walks the items in fixed order so the source receives them one at a
                        // time. A requested value of -1 is never sent, because it equals the
                        // marker for a dropped item.
                        for (int i = 0; i < 4; i++)
                        {
                            //「-1」以外だけをHVM設定する
                            if (SetOptions[i] != -1)
                            {
                                //1項目ずつ設定できるようにパタンを作成する
                                //Hba1Login、Hba1Logout、Hba1Retry、Hba1RetryIntervalの順番を守ること
                                List<int> DelayParam = new List<int>();

                                // Builds a four-slot argument list with the current item in its
                                // own position and -1 in the other three, so each call carries one
                                // item's value.
                                switch (i)
                                {
                                    case 0:
                                        DelayParam.Add(Hba1LoginDelayTimeForSource);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        break;
                                    case 1:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba1LogoutDelayTimeForSource);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        break;
                                    case 2:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba1RetryCountForSource);
                                        DelayParam.Add(-1);
                                        break;
                                    case 3:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba1RetryIntervalForSource);
                                        break;
                                }

                                //VmmMsgが受け取れた時か、指定した時間が経ったとき
                                //または、エラー（結果が返ってきた）とき
                                bool bLoop0 = true;

                                // The first argument is the target HVM's IP; the second is
                                // VirtLib.GetHvmShSrcIp() on both passes. The delegate runs when
                                // the answer arrives and records status and message. Its finally
                                // block clears bLoop0, so the wait loop below ends even if
                                // recording throws.
                                vRt = VMigraFnc.SetMigOptions(mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp(),
                                    DelayParam[0], //HBA1_LoginDelayTime
                                    DelayParam[1], //HBA1_LogoutDelayTime
                                    DelayParam[2], //HBA1RetryCount
                                    DelayParam[3], //HBA1_RetryInterval
                                    delegate(VirtResult Status, string ErrMsg)
                                    {
                                        try
                                        {
                                            Result = Status;
                                            strErrMsg = ErrMsg;
                                        }
                                        catch (Exception exp)
                                        {
                                            // A failure while storing the answer becomes
                                            // ERROR_RESPONSE, so the step reports failure instead
                                            // of the SUCCESS that Result started with.
                                            VirtLog.ExceptionTrace(exp, "SetMigOptions() : delegate");
                                            Result = VirtResult.ERROR_RESPONSE;
                                        }
                                        finally
                                        {
                                            bLoop0 = false;
                                        }
                                    },
                                out oSendObj);

                                // An immediate error from the call ends the step without waiting
                                // for any callback; the entry is marked Error and later items and
                                // the destination pass are not sent.
                                if (vRt.isError())
                                {
                                    string vMsg = "Error Return : SetMigOptions() - Source \r\n VirtResult : " + vRt.ToString();
                                    // Every error in this method uses the same numeric code and
                                    // warn level; only vMsg tells them apart.
                                    VirtErrInfo Info = new VirtErrInfo(1694498838ul, eErrLevel.warn, new Object[]{vMsg});
                                    VirtLog.OpeTrace(LogLevel.Warning, "Set Migration Options Process - Source : " + Info.GetMsgWithEC());
                                    frmPD.SetDetaileMessage("[Err] SetMigOptions() Error - Source : ReturnCode=" + vRt.ToString());
                                    //マイグレーション表示リストの状態を「失敗(Error)」を更新 
                                    mplst[lstIndex].iStateID = -1;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(Info.GetMsgWithEC_LF());
                                    VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                    return false;
                                }

                                // Polls every 50 ms and pumps window messages with
                                // Application.DoEvents, so the progress window stays responsive
                                // and its cancel state can change. The loop has no time limit of
                                // its own; it ends only when the callback clears bLoop0 or a
                                // cancel is seen.
                                while (bLoop0)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);

                                    // HVM操作の見直しキャンセル判定
                                    if (bLoop0)
                                    {
                                        // bLoop0 is checked again after the sleep, so an answer
                                        // that arrived during it wins over a cancel. On a cancel
                                        // from the window or a closed form, the pending request is
                                        // terminated through its handle and false is returned
                                        // without updating the list entry.
                                        if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed)
                                        {
                                            m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                                            VViewFnc.TerminateProcess(oSendObj);
                                            VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
                                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                            return false;
                                        }
                                    }
                                }
                                // Only SUCCESS lets the loop go on to the next item. Any other
                                // status, including ERROR_RESPONSE from a failing callback, fails
                                // the whole step, and neither the remaining items nor the
                                // destination pass are sent.
                                switch (Result)
                                {
                                    case VirtResult.SUCCESS:
                                        // The log shows the full old-to-new set after each item,
                                        // not just the item that was sent.
                                        VirtLog.OpeTrace(LogLevel.Debug, "Success Set Migration Options - Source : LoginDelay[sec] Old=" + CurHba1LoginDelayTime + " -> New=" + NewHbaLoginDelayTime + " LogoutDelay[sec] Old=" + CurHba1LogoutDelayTime + " -> New=" + NewHbaLogoutDelayTime + " Retry Count Old=" + CurHba1RetryCount + " -> New=" + NewHbaRetryCount + " Retry Interval Old=" + CurHba1RetryInterval + " -> New " + NewHbaRetryInterval);
                                        break;
                                    default:
                                        {
                                            // strErrMsg holds the text the callback received,
                                            // which is shown next to the status code.
                                            string vMsg = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                                            VirtErrInfo Info = new VirtErrInfo(1694498838ul, eErrLevel.warn, new Object[]{vMsg});
                                            VirtLog.OpeTrace(LogLevel.Warning, "Set Migration Options Process - Source: " + Info.GetMsgWithEC());
                                            frmPD.SetDetaileMessage("[Err] Set Migration Options Error - Source : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                                            //マイグレーション表示リストの状態を「失敗(Error)」を更新 
                                            mplst[lstIndex].iStateID = -1;
                                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                            mplst[lstIndex].dtEndTime = DateTime.Now;
                                            frmPD.SetMigrationList(mplst);
                                            frmPD.SetMessage(Info.GetMsgWithEC_LF());

                                            bLoop0 = false;
                                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                            return false;
                                        }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the source offers a facility but none of its known values
                        // differs, for example when all four equal the request or its status
                        // detail is disabled.
                        VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Options process - Source : Login Delay Time=" + NewHbaLoginDelayTime + " == Hvm=" + CurHba1LoginDelayTime + " Logout Delay Time=" + NewHbaLogoutDelayTime + " == Hvm=" + CurHba1LogoutDelayTime + " Retry Count=" + NewHbaRetryCount + " == Hvm=" + CurHba1RetryCount + " Retry Interval=" + NewHbaRetryInterval + " == Hvm=" + CurHba1RetryInterval + " (or HVM == -1)");
                    }
                }
                else
                {
                    // Reached when the source offers neither facility. The log text is the same as
                    // the branch above, so the log does not show which of the two cases occurred.
                    VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Options process - Source : Login Delay Time=" + NewHbaLoginDelayTime + " == Hvm=" + CurHba1LoginDelayTime + " Logout Delay Time=" + NewHbaLogoutDelayTime + " == Hvm=" + CurHba1LogoutDelayTime + " Retry Count=" + NewHbaRetryCount + " == Hvm=" + CurHba1RetryCount + " Retry Interval=" + NewHbaRetryInterval + " == Hvm=" + CurHba1RetryInterval + " (or HVM == -1)");
                }
                // Runs after the source pass whenever the method gets this far, whether that pass
                // sent items or had nothing to send, before the destination pass starts.
                VirtGuiLib.Sleep(1000, 100);
                //Fiber1の設定
                if (mlp.cldDst.isMigFacEnable(MigrationFacilityName.HBA_LOGIO_DELAY) ||
                    mlp.cldDst.isMigFacEnable(MigrationFacilityName.SCSI_CMD_SETTING))
                {
                        //現在の設定が1つでも違うならメッセージを表示
                    if (((CurHba2LoginDelayTime >= 0 && CurHba2LoginDelayTime != NewHbaLoginDelayTime) ||
                    (CurHba2LogoutDelayTime >= 0 && CurHba2LogoutDelayTime != NewHbaLogoutDelayTime) ||
                    (CurHba2RetryCount >= 0 && CurHba2RetryCount != NewHbaRetryCount) ||
                    (CurHba2RetryInterval >= 0 && CurHba2RetryInterval != NewHbaRetryInterval)))
                    {
                        // Mirrors the source pass for mlp.cldDst and mlp.chdDst: entered only when
                        // the destination offers one of the two facilities and one of its known
                        // values differs. Source writes that already succeeded stay applied even
                        // if this pass fails.
                        if (frmPD != null && !frmPD.IsDisposed)
                        {
                            frmPD.SetDetaileMessage("Changing - [Destination] " + mlp.chdDst.HvmID + " => Login Delay=" + NewHbaLoginDelayTime + " [sec] Logout Delay=" + NewHbaLogoutDelayTime + " [sec] Retry Count=" + NewHbaRetryCount + " [count] Retry Interval=" + NewHbaRetryInterval + " [sec]");
                        }
                        // A fresh Result for this pass, so a SUCCESS left over from the source
                        // pass is not read here.
                        VirtResult Result = VirtResult.SUCCESS;

                        //Destination側のHBA1とHBA2を同時に設定しない（エラーが起きないように）
                        int Hba2LoginDelayTimeForSource = NewHbaLoginDelayTime;
                        int Hba2LogoutDelayTimeForSource = NewHbaLogoutDelayTime;
                        int Hba2RetryCountForSource = NewHbaRetryCount;
                        int Hba2RetryIntervalForSource = NewHbaRetryInterval;
                        // The Hba2...ForSource variables hold destination values despite their
                        // names; the same facility masking applies, now checked on cldDst.
                        if (!mlp.cldDst.isMigFacEnable(MigrationFacilityName.HBA_LOGIO_DELAY))
                        {
                            Hba2LoginDelayTimeForSource = -1;
                            Hba2LogoutDelayTimeForSource = -1;
                        }
                        if (!mlp.cldDst.isMigFacEnable(MigrationFacilityName.SCSI_CMD_SETTING))
                        {
                            Hba2RetryCountForSource = -1;
                            Hba2RetryIntervalForSource = -1;
                        }

                        //設定する結果をリスト化する（パタン設定用）
                        Dictionary<int, int> SetOptions = new Dictionary<int, int>();
                        SetOptions.Add(0, Hba2LoginDelayTimeForSource);
                        SetOptions.Add(1, Hba2LogoutDelayTimeForSource);
                        SetOptions.Add(2, Hba2RetryCountForSource);
                        SetOptions.Add(3, Hba2RetryIntervalForSource);

                        // Same per-item sequence as the source pass: one call for each enabled
                        // item, each awaited before the next.
                        for (int i = 0; i < 4; i++)
                        {
                            //「-1」以外だけをHVM設定する
                            if (SetOptions[i] != -1)
                            {
                                //1項目ずつ設定できるようにパタンを作成する
                                //Hba1Login、Hba1Logout、Hba1Retry、Hba1RetryIntervalの順番を守ること
                                List<int> DelayParam = new List<int>();

                                switch (i)
                                {
                                    case 0:
                                        DelayParam.Add(Hba2LoginDelayTimeForSource);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        break;
                                    case 1:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba2LogoutDelayTimeForSource);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        break;
                                    case 2:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba2RetryCountForSource);
                                        DelayParam.Add(-1);
                                        break;
                                    case 3:
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(-1);
                                        DelayParam.Add(Hba2RetryIntervalForSource);
                                        break;
                                }

                                //VmmMsgが受け取れた時か、指定した時間が経ったとき
                                //または、エラー（結果が返ってきた）とき
                                bool bLoop0 = true;

                                //マイグレーション・オプションの設定値を設定する
                                vRt = VMigraFnc.SetMigOptions(mlp.chdDst.HvmIP, VirtLib.GetHvmShSrcIp(),
                                    DelayParam[0], //HBA2_LoginDelayTime
                                    DelayParam[1], //HBA2_LogoutDelayTime
                                    DelayParam[2],  //HBA2RetryCount
                                    DelayParam[3], //HBA2_RetryInterval
                                    delegate(VirtResult Status, string ErrMsg)
                                    {
                                        try
                                        {
                                            Result = Status;
                                            strErrMsg = ErrMsg;
                                        }
                                        catch (Exception exp)
                                        {
                                            VirtLog.ExceptionTrace(exp, "SetMigOptions() : delegate");
                                            Result = VirtResult.ERROR_RESPONSE;
                                        }
                                        finally
                                        {
                                            bLoop0 = false;
                                        }
                                    },
                                out oSendObj);

                                // Handled as in the source pass, but the log and window text name
                                // Destination.
                                if (vRt.isError())
                                {
                                    string vMsg = "Error Return : SetMigOptions() - Destination \r\n VirtResult : " + vRt.ToString();
                                    VirtErrInfo Info = new VirtErrInfo(1694498838ul, eErrLevel.warn, new Object[]{vMsg});
                                    VirtLog.OpeTrace(LogLevel.Warning, "Set Migration Options Process - Destination : " + Info.GetMsgWithEC());
                                    frmPD.SetDetaileMessage("[Err] SetMigOptions() Error - Destination : ReturnCode=" + vRt.ToString());
                                    //マイグレーション表示リストの状態を「失敗(Error)」を更新 
                                    mplst[lstIndex].iStateID = -1;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(Info.GetMsgWithEC_LF());
                                    VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                    return false;
                                }

                                // Same 50 ms message-pumping wait as in the source pass, ended
                                // only by this call's callback or a cancel.
                                while (bLoop0)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);

                                    // HVM操作の見直しキャンセル判定
                                    if (bLoop0)
                                    {
                                        // A cancel here leaves any source changes, and any
                                        // destination items already sent, in place.
                                        if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed)
                                        {
                                            m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                                            VViewFnc.TerminateProcess(oSendObj);
                                            VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
                                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                            return false;
                                        }
                                    }
                                }
                                // A non-success status fails the step after the source side has
                                // been written.
                                switch (Result)
                                {
                                    case VirtResult.SUCCESS:
                                        VirtLog.OpeTrace(LogLevel.Debug, "Success Set Migration Options - Destination : LoginDelay[sec] Old=" + CurHba2LoginDelayTime + " -> New=" + NewHbaLoginDelayTime + " LogoutDelay[sec] Old=" + CurHba2LogoutDelayTime + " -> New=" + NewHbaLogoutDelayTime + " Retry Count Old=" + CurHba2RetryCount + " -> New=" + NewHbaRetryCount + " Retry Interval Old=" + CurHba2RetryInterval + " -> New " + NewHbaRetryInterval);
                                        break;
                                    default:
                                        {
                                            string vMsg = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                                            VirtErrInfo Info = new VirtErrInfo(1694498838ul, eErrLevel.warn, new Object[]{vMsg});
                                            VirtLog.OpeTrace(LogLevel.Warning, "Set Migration Options Process - Destination: " + Info.GetMsgWithEC());
                                            frmPD.SetDetaileMessage("[Err] Set Migration Options Error - Destination : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                                            //マイグレーション表示リストの状態を「失敗(Error)」を更新 
                                            mplst[lstIndex].iStateID = -1;
                                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                            mplst[lstIndex].dtEndTime = DateTime.Now;
                                            frmPD.SetMigrationList(mplst);
                                            frmPD.SetMessage(Info.GetMsgWithEC_LF());

                                            bLoop0 = false;
                                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                                            return false;
                                        }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the destination offers a facility but has no differing
                        // known value.
                        VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Options process - Destination : Login Delay Time=" + NewHbaLoginDelayTime + " == Hvm=" + CurHba2LoginDelayTime + " Logout Delay Time=" + NewHbaLogoutDelayTime + " == Hvm=" + CurHba2LogoutDelayTime + " Retry Count=" + NewHbaRetryCount + " == Hvm=" + CurHba2RetryCount + " Retry Interval=" + NewHbaRetryInterval + " == Hvm=" + CurHba2RetryInterval + " (or HVM == -1)");
                    }
                }
                else
                {
                    // Reached when the destination offers neither facility; the log text matches
                    // the branch above.
                    VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Options process - Destination : Login Delay Time=" + NewHbaLoginDelayTime + " == Hvm=" + CurHba2LoginDelayTime + " Logout Delay Time=" + NewHbaLogoutDelayTime + " == Hvm=" + CurHba2LogoutDelayTime + " Retry Count=" + NewHbaRetryCount + " == Hvm=" + CurHba2RetryCount + " Retry Interval=" + NewHbaRetryInterval + " == Hvm=" + CurHba2RetryInterval + " (or HVM == -1)");
                }
            }
            catch (Exception exp)
            {
                // Catches exceptions from both passes, including those thrown by progress window
                // calls, and logs the message, source and stack trace.
                VirtLog.ExceptionTrace(exp, "FormMigrationMain::ProcessSetMigraionOptions()");
                VirtLog.OpeTrace(LogLevel.Warning, "Set Migration Options failed : Exception Occurred ! : Msg=" + exp.Message + ", Source=" + exp.Source + ", StackTrace=" + exp.StackTrace);
                // This branch checks the window before updating it and shows a fixed text asking
                // the user to restart and retry, followed by the exception message.
                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("[Err] Set Migration Options failed : Exception Occurred ! : Msg=" + exp.Message + ", StackTrace=" + exp.StackTrace);
                    //マイグレーション表示リストの状態を「失敗(Error)」を更新 
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    // The window shows only the exception message; the stack trace goes to the
                    // detail line and the log.
                    string strMsgSCRERR081 = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + exp.Message;
                    frmPD.SetMessage(strMsgSCRERR081);
                }
                VirtLog.OpeTrace(LogLevel.Debug, "return false");
                return false;
            }

            // Reached only when neither pass returned early, so each side was written item by item
            // or had nothing to write. The start time stamped at the beginning stays, and the end
            // time is stamped here.
            if (frmPD != null && !frmPD.IsDisposed)
            {
                frmPD.SetDetaileMessage("Set Migration Options success");
                //マイグレーション表示リストの状態を「成功(Complete)」に更新 
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return true");
            return true;
        }
    }
}
