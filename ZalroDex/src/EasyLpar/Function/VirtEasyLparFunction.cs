//=============================================================================
//
//   ファイル名：VirtEasyLparFunction.cs
//
//   機能名称  ：Easy LPAR のHVMとの処理
//
//   機能説明  ：
//=============================================================================
//   変更履歴  ：2009.09.19 第1版作成
//             ：2009.11.09 HVM_OSのインターフェース変更対応改版
//             ：2010.11.25 5.2.0 対応改版
//             ：2011.07.25 5.3.0 対応改版
//             ：2011.12.16 XML取得タイムアウト時にリトライ処理追加。
//             ：2011.12.28 5.3.0 対応改版
//             ：2013.08.23 5.8.0 対応改版
//             ：2014.01.07 5.9.0 対応改版
//             ：2014.03.25 6.0.0 対応開発
//             ：2016.01.04 7.1.0 対応開発 (2015-43) 【RC5-RO】リソースキープ機能追加
//             ：2016.10.02 7.5.0 対応開発 (BI7.5-05) UNKNOWN応答時の処理追加
//             ：2017.07.10 7.6.0 対応開発 (BI7.6-07) 時刻設定ファイル運用方式追加
//             
//=============================================================================
#region using
using System;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource;
using ZalroDex;
#endregion

namespace ZalroDex.EasyLpar.Function
{
    public partial class VirtEasyLparFunction
    {
        //---戻り値 =============================================================
        #region 戻り値
        #endregion

        //---定数定義 ===========================================================
        #region 定数定義
        /// <summary>
        /// Number of 2-second polls for the result of "opr SaveConfig" (10 minutes).
        /// </summary>
        public int SaveCount = 300;
        /// <summary>
        /// Number of 2-second polls for the result of "opr ForceRecovery" (10 minutes).
        /// </summary>
        public int RecoveryCount = 300;
        #endregion
        //---メンバー ===========================================================
        #region メンバー
        /// <summary>
        /// 内部処理の停止要求: set by the caller to end a running wait; the waits return
        /// USER_CANCEL when they see it.
        /// </summary>
        public bool DoStop = false;
        #endregion
        //---プロパティー =======================================================
        #region プロパティー
        #endregion

        //---メソッド ===========================================================
        
        #region コンストラクタ

        #endregion
        //---イベント ===========================================================
        #region イベント
        #endregion

        //---コンストラクタ =====================================================
        #region コンストラクタ
        #endregion
        #region メソッド

        #region option:option.xmlの設定
        //---メソッド
        /// <summary>
        /// 機能 : HVMの基本情報設定
        /// </summary>
        /// <param name="ApplyHvm">適用するHVM情報</param>
        /// <param name="ConfHvm">現在のHVM情報</param>
        /// <returns></returns>
        #endregion
        //---メソッド
        public VirtResult SetHvmOption(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            //初期化
            string strErrorData = "";
            // Every successful path ends at the final return of SUCCESS, so this starting value is
            // never what gets returned. vErrInfo starts as VirtErrInfo.Success, so a call with
            // nothing to change reports success.
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            // The IP taken from ApplyHvm is used for the option command and in every error
            // message. The timer counter base step below sends its command to ConfHvm.HvmIP
            // instead.
            string hvmIp = ApplyHvm.HvmIP;
            // Receives the accept number that OprTimerCounterBase hands back. It is read only when
            // the timer counter base differs.
            int iAccept = -1;
            try
            {
                //各処理要求の実行 ------------------
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                // The caller's stop request goes to the adapter as well as being checked in this
                // class. The secure settings are looked up for this HVM's IP before any command is
                // sent.
                hvmAdp.StopReq = StopReq;
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(hvmIp));

                // オプションの変更処理
                // 変更前と変更後を比較して変更されているかをチェックする。
                // 以下の項目が比較対象
                CHvmOptionData ApplyHvmOption = ApplyHvm.HvmOption;
                CHvmOptionData ConfHvmOption = ConfHvm.HvmOption;
                // Set when any of the eleven compared options differs. If none does, no option
                // command is sent at all and ConfHvm's options stay as they are.
                bool isChange = false;

                // Each of these stays null unless its option differs between ApplyHvm and ConfHvm,
                // so only changed values carry a string into the adapter call. For example, if
                // only ErrorWatch differs, errWatch holds the new value and the other ten
                // arguments are null.
                string preStateAutoAct = null;
                string autoShutDown = null;
                string shutDownState = null;
                string errWatch = null;
                string pCpuCState = null;
                string usbAutoAlloc = null;
                string saveChgConf = null;
                string actConfirm = null;
                string deaConfirm = null;
                string scrSwChar = null;
                string saveTimeConfig = null;

                // The string != operator compares by value, so a null and an empty string count as
                // different and would be sent as a change.
                if (ApplyHvmOption.PreStateAutoAct != ConfHvmOption.PreStateAutoAct)
                {
                    preStateAutoAct = ApplyHvmOption.PreStateAutoAct;
                    isChange = true;
                }
                if (ApplyHvmOption.AutoShutDown != ConfHvmOption.AutoShutDown)
                {
                    autoShutDown = ApplyHvmOption.AutoShutDown;
                    isChange = true;
                }
                if (ApplyHvmOption.ShutdownState != ConfHvmOption.ShutdownState)
                {
                    shutDownState = ApplyHvmOption.ShutdownState;
                    isChange = true;
                }
                if (ApplyHvmOption.ErrorWatch != ConfHvmOption.ErrorWatch)
                {
                    errWatch = ApplyHvmOption.ErrorWatch;
                    isChange = true;
                }
                if (ApplyHvmOption.PCpuCState != ConfHvmOption.PCpuCState)
                {
                    pCpuCState = ApplyHvmOption.PCpuCState;
                    isChange = true;
                }
                if (ApplyHvmOption.UsbAutoAlloc != ConfHvmOption.UsbAutoAlloc)
                {
                    usbAutoAlloc = ApplyHvmOption.UsbAutoAlloc;
                    isChange = true;
                }
                if (ApplyHvmOption.SaveChgConf != ConfHvmOption.SaveChgConf)
                {
                    saveChgConf = ApplyHvmOption.SaveChgConf;
                    isChange = true;
                }
                if (ApplyHvmOption.ActConfirm != ConfHvmOption.ActConfirm)
                {
                    actConfirm = ApplyHvmOption.ActConfirm;
                    isChange = true;
                }
                if (ApplyHvmOption.DeaConfirm != ConfHvmOption.DeaConfirm)
                {
                    deaConfirm = ApplyHvmOption.DeaConfirm;
                    isChange = true;
                }
                if (ApplyHvmOption.ScrSwChar != ConfHvmOption.ScrSwChar)
                {
                    scrSwChar = ApplyHvmOption.ScrSwChar;
                    isChange = true;
                }
                if (ApplyHvmOption.SaveTimeConfig != ConfHvmOption.SaveTimeConfig)
                {
                    saveTimeConfig = ApplyHvmOption.SaveTimeConfig;
                    isChange = true;
                }
                
                // All changed options travel in one SetHvmOption command, so the HVM accepts or
                // rejects them together.
                if (isChange)
                {
                    // 変更されていれば処理要求実行
                    result = hvmAdp.SetHvmOption(hvmIp, CResource.option.HvmShSrcIp, preStateAutoAct, autoShutDown, shutDownState,
                        errWatch, pCpuCState, usbAutoAlloc, saveChgConf, actConfirm, deaConfirm, scrSwChar, saveTimeConfig, out strErrorData);

                    // On failure the log line lists every argument, with the null ones showing as
                    // empty text. ConfHvm is left untouched, so it still reflects the HVM's last
                    // known settings. The timer counter base step is not attempted.
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "Error occurred by the Hvm option change.  "
                            + "HVM_IP : " + hvmIp + " Prestate:" + preStateAutoAct + " Autosd:" + autoShutDown + " ShutDownState:" + shutDownState
                            + " ErrWatching:" + errWatch + " PCpuCState:" + pCpuCState + " UsbAutoAlloc:" + usbAutoAlloc + " SaveChgConf:" + saveChgConf
                            + " ActConfirm:" + actConfirm + " DeaConfirm:" + deaConfirm + " ScreenSwChar:" + scrSwChar + " SaveTimeConfig:" + saveTimeConfig                           
                            + "\nErrorMsg : " + strErrorData);
                        // The error shown to the user carries the HVM IP and the message part of
                        // the HvmSh output, as extracted by GetShErrMsg.
                        vErrInfo = new VirtErrInfo(0x20001001, eErrLevel.err, new object[] { hvmIp }, new object[] { GetShErrMsg(strErrorData) });
                        return result;
                    }
                    else
                    {
                        // 以下、成功
                        if (ApplyHvmOption.PreStateAutoAct != ConfHvmOption.PreStateAutoAct)
                        {
                            // Only after the HVM accepted the command is ConfHvm brought in line
                            // with ApplyHvm, field by field. These guards repeat the earlier
                            // comparisons, so fields that were already equal are left as they are.
                            ConfHvmOption.PreStateAutoAct = ApplyHvmOption.PreStateAutoAct;
                        }
                        if (ApplyHvmOption.AutoShutDown != ConfHvmOption.AutoShutDown)
                        {
                            ConfHvmOption.AutoShutDown = ApplyHvmOption.AutoShutDown;
                        }
                        if (ApplyHvmOption.ShutdownState != ConfHvmOption.ShutdownState)
                        {
                            ConfHvmOption.ShutdownState = ApplyHvmOption.ShutdownState;
                        }
                        if (ApplyHvmOption.ErrorWatch != ConfHvmOption.ErrorWatch)
                        {
                            ConfHvmOption.ErrorWatch = ApplyHvmOption.ErrorWatch;
                        }
                        if (ApplyHvmOption.PCpuCState != ConfHvmOption.PCpuCState)
                        {
                            ConfHvmOption.PCpuCState = ApplyHvmOption.PCpuCState;
                        }
                        if (ApplyHvmOption.UsbAutoAlloc != ConfHvmOption.UsbAutoAlloc)
                        {
                            ConfHvmOption.UsbAutoAlloc = ApplyHvmOption.UsbAutoAlloc;
                        }
                        if (ApplyHvmOption.SaveChgConf != ConfHvmOption.SaveChgConf)
                        {
                            ConfHvmOption.SaveChgConf = ApplyHvmOption.SaveChgConf;
                        }
                        if (ApplyHvmOption.ActConfirm != ConfHvmOption.ActConfirm)
                        {
                            ConfHvmOption.ActConfirm = ApplyHvmOption.ActConfirm;
                        }
                        if (ApplyHvmOption.DeaConfirm != ConfHvmOption.DeaConfirm)
                        {
                            ConfHvmOption.DeaConfirm = ApplyHvmOption.DeaConfirm;
                        }
                        if (ApplyHvmOption.ScrSwChar != ConfHvmOption.ScrSwChar)
                        {
                            ConfHvmOption.ScrSwChar = ApplyHvmOption.ScrSwChar;
                        }
                        if (ApplyHvmOption.SaveTimeConfig != ConfHvmOption.SaveTimeConfig)
                        {
                            ConfHvmOption.SaveTimeConfig = ApplyHvmOption.SaveTimeConfig;
                        }                        
                    }
                }

                // Checked once, between the option step and the timer step, and only this
                // instance's DoStop is read here. A stop set while the option command ran ends the
                // call as USER_CANCEL at info level. By then the option changes are already
                // applied and recorded in ConfHvm.
                if (DoStop)
                {
                    vErrInfo = new VirtErrInfo(0x2000FF01, eErrLevel.info, new object[] { hvmIp });
                    return VirtResult.USER_CANCEL;
                }

                // タイマー基準値は、LPARを操作する場合に使用されるため、
                // ここで設定する。
                if (ApplyHvm.TimerCounterBase != ConfHvm.TimerCounterBase)
                {
                    // The secure settings are reloaded for ConfHvm's IP, because the timer counter
                    // base command is sent to that address.
                    hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(ConfHvm.HvmIP));

                    //    タイマー基準値を設定する。
                    result = hvmAdp.OprTimerCounterBase(ConfHvm.HvmIP, CResource.option.HvmShSrcIp, ApplyHvm.TimerCounterBase, out strErrorData, out iAccept);

                    // A failed send returns before any polling is done, and
                    // ConfHvm.TimerCounterBase keeps its old value.
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The HVM Timer Counter Base change failed. Status:" + result);
                        vErrInfo = new VirtErrInfo(0x20001001, eErrLevel.err, new object[] { hvmIp }
                        , new object[] { GetShErrMsg(strErrorData) });
                        return result;
                    }

                    //    処理結果を確認する。
                    result = GetHvmResult(hvmIp, iAccept, 2000, SaveCount, out vErrInfo, false, StopReq);
                    // GetHvmResult just above polls every 2000 ms, up to SaveCount times (300
                    // polls, about 10 minutes). It runs with isTimOutErr false, so TIMEOUT,
                    // UN_SUPPORTED and UNKNOWN_DATA_RECEIVED replies keep it polling instead of
                    // ending it. GetHvmResult has already filled vErrInfo, so here the failure is
                    // only logged.
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The System config check failed. Status:" + result);
                        return result;
                    }
                    //タイマー値を保存
                    ConfHvm.TimerCounterBase = ApplyHvm.TimerCounterBase;
                }

            }
            catch (Exception e)
            {
                // Any exception is logged with its trace and reported as EXCEPTION with the
                // generic internal error. If it came after the option step succeeded, ConfHvm
                // already holds the new options but not the new timer value.
                result = VirtResult.EXCEPTION;
                strErrorData = "Error occurred by the PCI schedule mode change. "
                                + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, strErrorData);
                vErrInfo = VirtErrInfo.InternalError;
                return result;
            }

            // Reached when nothing needed changing, or when every step that had a change
            // succeeded.
            return VirtResult.SUCCESS;
        }

        #region info：HVMの構成情報保存
        //---メソッド
        /// <summary>
        /// 機能 : HVMの構成情報保存
        /// </summary>
        /// <param name="HVM_IP">HVM_IP</param>
        /// <returns></returns>
        #endregion
        //---メソッド
        public VirtResult SaveHvmConf(string HVM_IP, out int iAccept, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            //初期化
            string strErrorData;
            VirtResult result = VirtResult.SUCCESS;
            // On success vErrInfo stays null rather than VirtErrInfo.Success, so callers must
            // check the result before reading it.
            vErrInfo = null;
            // If an exception is thrown before OprSaveConfig returns, iAccept keeps this 0.
            iAccept = 0;

            try
            {
                //各処理要求の実行 ------------------
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdp.StopReq = StopReq;
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));
                // Only the save request is sent; this method does not wait for it to finish. The
                // accept number returned in iAccept is what GetHvmResult needs in order to poll
                // for the outcome, for example with a 2000 ms interval and SaveCount polls.
                result = hvmAdp.OprSaveConfig(HVM_IP, CResource.option.HvmShSrcIp, out strErrorData, out iAccept);

                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "Error occurred by the configuration information preservation. HVM_IP : " + HVM_IP + " Status : " + result
                        + "\nErrorMsg : " + strErrorData);
                    // A failure here means the request itself was not accepted. Unlike the option
                    // and result errors, this error has no HvmSh message attached.
                    vErrInfo = new VirtErrInfo(0x20000601, eErrLevel.err, new object[] { HVM_IP });
                    return result;
                }

            }
            catch (Exception e)
            {
                result = VirtResult.EXCEPTION;
                strErrorData = "Error occurred by the configuration information preservation. "
                                + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, strErrorData);
                // Exceptions get their own code, separate from the one for a rejected request;
                // both carry the HVM IP.
                vErrInfo = new VirtErrInfo(0x200006FF, eErrLevel.err, new object[] { HVM_IP });
                return result;
            }

            return VirtResult.SUCCESS;
        }


        #region info：HVMからの受信結果取得
        /// <summary>
        /// 機能 : HVMからの受信結果取得
        /// </summary>
        /// <param name="HVM_IP">HVM_IP</param>
        /// <param name="iAccept">HVM受付番号(int)</param>
        /// <param name="Interval">処理間時間(int)</param>
        /// <param name="Term">処理回数(int)</param>
        /// <param name="handler"></param>
        /// <param name="ope"></param>
        /// <returns></returns>
        #endregion
        public VirtResult GetHvmResult(string HVM_IP, int iAccept, int Interval, int Term, DefSavingHandler handler, out object ope, VirtStopReq StopReq)
        {
            // A local captured by the worker's delegate. Each call gets its own copy, so
            // concurrent waits do not share error information.
            VirtErrInfo vErrInfo;

            // This is the asynchronous form: the wait runs on a new thread, and its outcome
            // reaches the caller only through handler.
            Thread _wkThread = new Thread(delegate()
            {
                // Uses the overload that sets isTimOutErr to true, so any reply other than
                // PROCESSING ends the wait. handler runs on the worker thread, not on the
                // caller's. A ThreadAbortException ends the thread silently without calling
                // handler. Any other exception is logged and still delivered to handler as
                // EXCEPTION.
                try
                {

                    VirtResult result = GetHvmResult(HVM_IP, iAccept, Interval, Term, out vErrInfo, StopReq);
                    handler(result, vErrInfo);
                }
                catch (ThreadAbortException) //スレッド中止、ログ出し不要
                {
                }
                catch (Exception e)
                {
                    VirtLog.ExceptionTrace(e, "Error occurred saving lpars.:" + HVM_IP);
                    vErrInfo = new VirtErrInfo(0x20000BFF, eErrLevel.err, new object[] { HVM_IP });
                    handler(VirtResult.EXCEPTION, vErrInfo);
                }
            });

            // The thread name includes the HVM IP, so each wait can be told apart in traces and in
            // a debugger.
            _wkThread.Name = "wkDefSaving/" + HVM_IP;
            _wkThread.Start();
            // ope hands the Thread back to the caller. The method returns SUCCESS as soon as the
            // thread starts, which says nothing about the HVM's outcome.
            ope = _wkThread;

            return VirtResult.SUCCESS;
        }


        #region info：HVMからの受信結果取得
        /// <summary>
        /// 機能 : HVMからの受信結果取得
        /// </summary>
        /// <param name="HVM_IP">HVM_IP</param>
        /// <param name="iAccept">HVM受付番号(int)</param>
        /// <param name="Interval">処理間時間(int)</param>
        /// <param name="Term">処理回数(int)</param>
        /// <returns></returns>
        #endregion
        public VirtResult GetHvmResult(string HVM_IP, int iAccept, int Interval, int Term, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // Sets isTimOutErr to true by default. Every reply other than PROCESSING then stops
            // the polling, including TIMEOUT, UN_SUPPORTED and UNKNOWN_DATA_RECEIVED, and any of
            // those is returned as an error.
            bool isTimOutErr = true;
            return GetHvmResult(HVM_IP, iAccept, Interval, Term, out vErrInfo, isTimOutErr, StopReq);
        }

        /// <summary>
        /// Polls the HVM for the outcome of a command identified by its accept number. It polls at
        /// most Term times with Interval milliseconds between polls, then maps the final reply to a
        /// result and error info.
        /// </summary>
        public VirtResult GetHvmResult(string HVM_IP, int iAccept, int Interval, int Term, out VirtErrInfo vErrInfo, bool isTimOutErr, VirtStopReq StopReq)
        {
            //初期化
            string strErrorData = "";
            VirtResult result = VirtResult.SUCCESS;
            // vErrInfo stays Success only when a poll returns SUCCESS.
            vErrInfo = VirtErrInfo.Success;

            try
            {
                //各処理要求の実行 ------------------
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdp.StopReq = StopReq;
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));
                // i is declared outside the loop because its final value tells an early break
                // apart from running out of polls.
                int i;
                // With Term 0 the loop does not run and the call reports TIMEOUT at once. With
                // Interval 2000 and Term 300, the wait is at most 300 polls plus about 600 seconds
                // of sleep.
                for (i = 0; i < Term; i++)
                {
                    //ユーザーストップ処理------
                    if (DoStop||StopReq.DoStop) //内部処理ユーザーストップの場合
                    {
                        // The stop flags are checked before each poll, reading both this
                        // instance's DoStop and the request's own flag. A stop counts as
                        // USER_CANCEL at info level, not as an error.
                        vErrInfo = new VirtErrInfo(0x2000FF01, eErrLevel.info, new object[] { HVM_IP });
                        return VirtResult.USER_CANCEL;//ユーザーストップはエラーでない
                    }
                    // Each poll asks for the state of the same accept number. A PROCESSING reply
                    // means the HVM has not finished yet.
                    result = hvmAdp.GetCmdResult(HVM_IP, CResource.option.HvmShSrcIp, iAccept, out strErrorData);
                    //2011.12.16 不具合管理番号28001 保存処理の場合、応答が帰ってこない場合がある。
                    // ここでリトライ対象とするのは応答の場合だけで、接続エラーの場合はX'8100'で帰ってくる。
                    // HVMのエラーの場合は、X'8300','9200'で帰ってくる。
                    // UNKNOWNと、TIMEOUTの場合は、湧き上がると後処理の関係でエラーになるので。
                    // スルーして再実行する。
                    // ※タイムアウトの場合は、この先で処理する。

                    // 2016.10.02 対応内容 (2016-07) UNKNOWN応答が返された際のリトライ処理追加
                    if (result != VirtResult.PROCESSING
                        && ( result != VirtResult.TIMEOUT
                             && result != VirtResult.UN_SUPPORTED
                             && result != VirtResult.UNKNOWN_DATA_RECEIVED
                             ||isTimOutErr))
                    {
                        // Because && binds tighter than ||, the test reads: stop when the reply is
                        // not PROCESSING and either it is none of TIMEOUT, UN_SUPPORTED and
                        // UNKNOWN_DATA_RECEIVED, or isTimOutErr is true. With isTimOutErr false,
                        // those three replies are polled again just like PROCESSING. For example,
                        // a TIMEOUT on poll 5 of 300 leads to poll 6 after the sleep.
                        break;
                    }
                    // The sleep also runs after the last poll, so running out of polls costs one
                    // extra Interval before TIMEOUT is reported.
                    Thread.Sleep(Interval);
                }

                // i equals Term only when no poll ended the loop. The last reply is then replaced
                // by TIMEOUT, even when it was one of the retried replies.
                if (i >= Term)
                {
                    result = VirtResult.TIMEOUT;
                    
                    ErrTrace(VirtLog._FncLine(), "Error occurred by the configuration1 information preservation."
                        + "HVM_IP : " + HVM_IP + " Status : " + result + "\nMessage    : LPAR save command is Timeout.");
                    // A timeout has its own error code, and no HvmSh message is attached to it.
                    vErrInfo = new VirtErrInfo(0x20000B02, eErrLevel.err, new object[] { HVM_IP });
                    return result;
                }
                // A loop that broke on SUCCESS falls through to the success return. Any other
                // reply that ended it is returned as it is, together with the extracted HvmSh
                // message.
                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "Error occurred by the configuration2 information preservation. HVM_IP : " + HVM_IP + " Status : " + result
                        + "\nErrorMsg : " + strErrorData);
                    vErrInfo = new VirtErrInfo(0x20000B01, eErrLevel.err, new object[] { HVM_IP }
                        , new object[]{GetShErrMsg(strErrorData)});
                    return result;
                }

            }
            catch (Exception e)
            {
                // Exceptions, including those thrown by the adapter, become EXCEPTION with their
                // own error code.
                result = VirtResult.EXCEPTION;
                strErrorData = "Error occurred by the configuration3 information preservation. "
                                + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, strErrorData);
                vErrInfo = new VirtErrInfo(0x20000BFF, eErrLevel.err, new object[] { HVM_IP });
                return result;
            }
            return VirtResult.SUCCESS;
        }


        #region info：時刻変更
        /// <summary>
        /// 機能 : タイムゾーン設定
        /// </summary>
        /// <param name="HVM_IP">HVM_IP</param>
        /// <param name="TimeZone">ゾーン(string)</param>
        /// <returns></returns>
        #endregion

        public VirtResult SetSystemTimeZone(
            string HVM_IP, string TimeZone,
            out VirtErrInfo vErrInfo, VirtStopReq StopReq)

        {
            // vErrInfo stays null on success, not VirtErrInfo.Success. TimeSetting returns this
            // method's result, so the same holds there.
            vErrInfo = null;
            string strErrorData;
            VirtResult result = VirtResult.SUCCESS;
            try
            {
                //各処理要求の実行 ------------------
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdp.StopReq = StopReq;
                // An empty string is passed ahead of the zone in the SetSystemTime call, and the
                // zone is sent as the caller's string. TimeSetting turns its int into text, so 9
                // is sent as "9".
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));
                //タイムゾーンを設定する。
                result = hvmAdp.SetSystemTime(
                    HVM_IP, CResource.option.HvmShSrcIp, 
                    "", TimeZone, out strErrorData);

                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The setting of HVM time zone failed. Status:" + result);
                    
                    // The error code depends on whether the HvmSh output contains 0x08200001. If
                    // it does, 0x20001202 is reported; otherwise 0x20001201 is. Both carry the
                    // extracted message.
                    if (!strErrorData.Contains("0x08200001"))
                    {
                        vErrInfo = new VirtErrInfo(0x20001201, eErrLevel.err,
                        new object[] { HVM_IP }, new object[] { GetShErrMsg(strErrorData) });
                    }                    
                    else
                    {
                        vErrInfo = new VirtErrInfo(0x20001202, eErrLevel.err,
                        new object[] { HVM_IP }, new object[] { GetShErrMsg(strErrorData) });
                    }

                    return result;
                }
            }
            catch (Exception e)
            {
                // The exception path returns EXCEPTION directly, with its own code and no HvmSh
                // message.
                strErrorData = "The setting of HVM time zone failed. " 
                    + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, strErrorData);
                vErrInfo = new VirtErrInfo(0x200012FF, eErrLevel.err,
                new object[] { HVM_IP });
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        /* 時刻設定(インポート)機能対応 */
        public VirtResult SetSystemTimeImportConfig(
            string HvmIp, string TimeSetImp,
            out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // Unlike SetSystemTimeZone, vErrInfo starts as Success. After the polling step it
            // holds whatever GetHvmResult left, which is Success when the HVM finished well.
            vErrInfo = VirtErrInfo.Success;
            VirtResult result = VirtResult.SUCCESS;
            string strErrorData;
            int iAccept = -1;
            try
            {
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdp.StopReq = StopReq;
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                //時刻設定ファイルを送付する。
                result = hvmAdp.OprSystemTimeCtrl(
                    HvmIp,
                    CResource.option.HvmShSrcIp,
                    TimeSetImp,
                    out strErrorData,out iAccept);

                //送付結果が失敗の場合
                if (result != VirtResult.SUCCESS)
                {
                    // A send failure returns at once with the HvmSh message, and no polling is
                    // done.
                    ErrTrace(VirtLog._FncLine(), "The setting of HVM system time (Import Config) change failed. Status:" + result);
                    vErrInfo = new VirtErrInfo(0x20001101, eErrLevel.err,
                    new object[] { HvmIp }, new object[] { GetShErrMsg(strErrorData) });
                    return result;
                }

                //送付結果を確認する。

                // 時刻設定(インポート)は、BIへの転送時間が、LPARのセッションタイムアウトするより
                // 長い場合がある。
                // そのため、リトライを長くしている。
                result = GetHvmResult(HvmIp, iAccept, 1000, 1200, out vErrInfo, true, StopReq);
                // The polling just above uses 1000 ms and 1200 polls, about 20 minutes. It runs
                // with isTimOutErr true, so any reply other than PROCESSING ends it.
                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The setting of HVM system Time (Import Config) check failed. Status:" + result);
                    return result;
                }

            }
            catch (Exception e)
            {
                strErrorData = "The setting of HVM system time (Import Config) failed. "
                                + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, strErrorData);
                vErrInfo = VirtErrInfo.InternalError;
                result = VirtResult.EXCEPTION;
                return result;
            }
            finally
            {
                // Because this sits in finally, isStopped is set to true on every exit: success,
                // failure, cancel and exception alike.
                isStopped = true;
            }
            return VirtResult.SUCCESS;
        }
        #endregion

        /// <summary>
        /// 機能 : 時刻設定 (時刻インポート・NTP・NTPサーバ・タイムゾーン) をまとめて行う
        ///     isImportConfig が false のときは時刻インポートを送らない (空の値はHVM側の設定を変えない)。
        /// </summary>
        public VirtResult TimeSetting(string HvmIp, string TimeSetImp, string NTP, string Srv1, string Srv2, int TimeZone,
            out VirtErrInfo vErrInfo, VirtStopReq StopReq, bool isImportConfig)
        {
            // vErrInfo starts as Success, but after a full success it ends as whatever
            // SetSystemTimeZone leaves, which is null.
            vErrInfo = VirtErrInfo.Success;
            string strErrorData;
            int iAccept = -1;
            try
            {
                HVMAdapter hvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdp.StopReq = StopReq;
                hvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // The steps run in a fixed order: send the time control (import data, NTP and the
                // two servers), wait for it, then set the zone. A failure at any step returns
                // without running the later ones. With isImportConfig false, the import argument
                // goes out as an empty string.
                VirtResult result = hvmAdp.OprSystemTimeCtrl(HvmIp, CResource.option.HvmShSrcIp,
                    isImportConfig ? TimeSetImp : "", NTP, Srv1, Srv2, out strErrorData, out iAccept);
                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The setting of HVM system time failed. Status:" + result);
                    vErrInfo = new VirtErrInfo(0x20001101, eErrLevel.err,
                    new object[] { HvmIp }, new object[] { GetShErrMsg(strErrorData) });
                    return result;
                }
                // Same polling as SetSystemTimeImportConfig: 1000 ms, 1200 polls and isTimOutErr
                // true. A stop or timeout here also skips the zone step.
                result = GetHvmResult(HvmIp, iAccept, 1000, 1200, out vErrInfo, true, StopReq);
                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The setting of HVM system time check failed. Status:" + result);
                    return result;
                }
                // The zone is set only after the HVM reports the time control finished. Its result
                // and error info become this method's own.
                return SetSystemTimeZone(HvmIp, TimeZone.ToString(), out vErrInfo, StopReq);
            }
            catch (Exception e)
            {
                // SetSystemTimeZone catches its own exceptions, so this catch covers the adapter
                // calls and polling made in this method.
                VirtLog.ExceptionTrace(e, "The setting of HVM system time failed.");
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        #region Boot設定の適用
        /// <summary>
        /// 機能 : LPARのBoot設定(FC Boot Function、iSCSI、EFI Boot Order)をHVMに適用する
        ///     The FC boot settings are set (and committed), then the iSCSI data and the boot
        ///     order; each step sends only what differs from ConfHvm and updates ConfHvm with what
        ///     the HVM took.
        /// </summary>
        /// <param name="ApplyHvm">The HVM configuration data that you created on the screen.</param>
        /// <param name="ConfHvm">HVM configuration data with the current settings.</param>
        /// <param name="LparNo">The LPAR No. that you want to set.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        public VirtResult SetBootSetting(CHvmData ApplyHvm, CHvmData ConfHvm, int LparNo, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult result = VirtResult.SUCCESS;
            string ErrMsg = "";
            vErrInfo = VirtErrInfo.Success;
            try
            {
                // The steps run in a fixed order, and each returns early on failure with the error
                // info it set. The FC boot function comes first, then the iSCSI data, then the EFI
                // boot order.
                result = SetFcBootFunction(ApplyHvm, ConfHvm, LparNo, out vErrInfo, StopReq);
                if (result != VirtResult.SUCCESS)
                {
                    return result;
                }
                // Between steps only this instance's DoStop is checked. A stop ends the call as
                // USER_CANCEL after the steps done so far have already taken effect.
                if (DoStop)
                {
                    vErrInfo = new VirtErrInfo(0x2000FF01, eErrLevel.info, new object[] { ApplyHvm.HvmIP });
                    return VirtResult.USER_CANCEL;
                }

                result = SetiSCSIData(ApplyHvm.HvmIP, ApplyHvm, ConfHvm, LparNo, out vErrInfo, StopReq);
                if (result != VirtResult.SUCCESS)
                {
                    return result;
                }
                if (DoStop)
                {
                    vErrInfo = new VirtErrInfo(0x2000FF01, eErrLevel.info, new object[] { ApplyHvm.HvmIP });
                    return VirtResult.USER_CANCEL;
                }

                // List.Find gives null when no LPAR has that number. A missing entry in either
                // list ends the call with NOT_FOUND and internal error info, after the FC and
                // iSCSI steps have already run.
                CLparData ApplyLpar = ApplyHvm.ListLpar.Find(l => l.LparNo == LparNo);
                CLparData ConfLpar = ConfHvm.ListLpar.Find(l => l.LparNo == LparNo);
                if (ApplyLpar == null || ConfLpar == null)
                {
                    vErrInfo = VirtErrInfo.InternalError;
                    return VirtResult.NOT_FOUND;
                }
                // The boot order step gets the two matching LPAR entries rather than the whole HVM
                // data, and its result becomes this method's result.
                result = SetEfiBootOrder(ApplyHvm.HvmIP, ApplyLpar, ConfLpar, out ErrMsg, out vErrInfo, StopReq);
                return result;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "The Boot Setting failed. LparNo:" + LparNo);
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                // As in SetSystemTimeImportConfig, the finally block sets isStopped on every exit
                // path.
                isStopped = true;
            }
        }
        #endregion

        #region トレース
        /// <summary>
        /// エラーメッセージトレース
        /// </summary>
        /// <param name="msg1">VirtLog._FncLine()</param>
        /// <param name="msg2">メッセージ</param>
        private void ErrTrace(string msg1, string msg2)
        {
            // msg1 and msg2 are joined with no separator, so the message follows directly after
            // the text from VirtLog._FncLine(). The result is logged at Error level to the Srv
            // log.
            VirtLog.Trace(LogType.Srv, LogLevel.Error, msg1 + msg2);
        }

        /// <summary>
        /// HvmShの出力からエラーメッセージを取り出す
        ///     HvmSh reports a failure as "Return: 0x######## Msg: text"; the text after "Msg:" is
        ///     returned, otherwise the whole output without its line breaks.
        /// </summary>
        /// <param name="ShOutput">HvmShの出力</param>
        /// <returns>エラーメッセージ</returns>
        public static string GetShErrMsg(string ShOutput)
        {
            // Null or empty output gives "", so callers can put the result straight into error
            // info.
            if (string.IsNullOrEmpty(ShOutput))
            {
                return "";
            }
            // Only the first "Msg:" counts, and the text before it, such as a "Return:" code, is
            // dropped.
            int idx = ShOutput.IndexOf("Msg:");
            string msg = (idx >= 0) ? ShOutput.Substring(idx + "Msg:".Length) : ShOutput;
            // For example, "Return: code Msg: Bad value\r\nretry" becomes " Bad value\r\nretry"
            // after Substring. Removing CR and turning LF into a space gives " Bad value retry",
            // and Trim gives "Bad value retry". Output without "Msg:" is cleaned the same way,
            // whole.
            return msg.Replace("\r", "").Replace("\n", " ").Trim();
        }
        #endregion

    }
}
