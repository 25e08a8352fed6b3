/*
 * Runs one background worker that keeps taking runnable management blade operations from the
 * shared CSvpOperateMng until none remain or a stop is requested. For each operation it decrypts
 * the stored password, builds a ChassisConfFunction, runs UpdateSvpInfo, calls EnterComp and then
 * disposes the function object. SvpUpdateStart must be called after construction to launch the
 * worker. DoStop may run on another thread: it sets the stop flag and disposes the current cFnc
 * under LockObj, the same lock the worker takes when it disposes cFnc.
 */
using System;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Common
{
    /// <summary>
    ///  指定した管理ブレードの情報を一つのスレッドで更新する
    /// 　たくさんの管理ブレードの情報を複数スレッドで更新する
    ///  </summary>
    class CSvpUpdateThread
    {

        /// <summary>
        /// 処理を行う管理ブレードの操作管理クラスへの参照
        /// </summary>
        public CSvpOperateMng SvpOpeMng;

        /// <summary>
        /// 管理ブレード情報更新スレッド
        /// </summary>
        public Thread thread;

        /// <summary>
        /// 管理ブレード情報操作クラス
        /// </summary>
        public ChassisConfFunction cFnc;

        /// <summary>
        /// cFnc, threadアクセス用ロックオブジェクト
        /// </summary>
        private Object LockObj = new Object();

        /// <summary>
        /// スレッドの名称
        /// </summary>
        public string ThreadName = "_";

        /// <summary>
        /// 中断処理要求を示すもの
        /// </summary>
        public VirtStopReq StopReq = new VirtStopReq();

        /// <summary>
        /// 管理ブレードの操作スレッッド
        /// </summary>
        public CSvpUpdateThread(CSvpOperateMng SvpOpeMng, string ThreadName)
        {
            // The constructor only stores its arguments; no thread exists until SvpUpdateStart is
            // called.
            this.SvpOpeMng = SvpOpeMng;
            this.ThreadName = ThreadName;

        }//end of CSvpUpdateThread()

        /// <summary>
        /// 管理ブレード情報更新スレッドを開始する
        /// </summary>
        public void SvpUpdateStart()
        {
            // スレッド生成
            this.thread = new Thread(new ThreadStart(SvpUpdateRun));

            // バックグラウンドスレッドで設定
            this.thread.IsBackground = true;

            // 名称を設定
            this.thread.Name = "Update Svp Info : " + ThreadName;

            // スレッドスタート
            this.thread.Start();
        }//end of SvpUpdateStart()

         /// <summary>
         /// 管理ブレード情報更新スレッドのメイン処理
         /// </summary>
        private void SvpUpdateRun()
        {
            try
            {
                // スレッドスタートのログを出力する
                VirtLog.OpeTrace(LogLevel.Debug, "Thread Start");

                // The stop flag is checked at the top of each pass, so a stop requested during one
                // blade takes effect before the next one is fetched.
                while (true)
                {

                    // 中断要求がある場合は抜ける
                    if (VirtStopReq.isNeedStop(this.StopReq))
                    {
                        return;
                    }

                    // 実行可能な管理ブレードの操作クラスがなくなるまで繰り返す
                    var ExeSvpOpe = this.SvpOpeMng.GetRunnable();

                    // A null result means no runnable operation is left; returning still runs the
                    // finally block below, which disposes cFnc and clears thread.
                    if (ExeSvpOpe == null)
                    {
                        return;
                    }

                    // 管理ブレードIP取得
                    string SvpIp = ExeSvpOpe.SvpIp;

                    // ユーザー情報取得
                    string User = ExeSvpOpe.User;

                    // シークレット情報取得
                    string Pass = ZalroDex.Common.Sequrity.VirtSecurityTripleDES.Decrypt(ExeSvpOpe.Pass);

                    // 中断要求がある場合は抜ける
                    if (VirtStopReq.isNeedStop(this.StopReq))
                    {
                        // The stop flag is checked again after the password is decrypted, so a
                        // stop that arrives meanwhile skips connecting to the blade.
                        return;
                    }

                    // 実行開始ログを出力する
                    VirtLog.OpeTrace(LogLevel.Debug, "Start Ip:{0} User:{1} ", SvpIp, User);

                    // An error on one blade is logged and the loop moves on to the next one, and
                    // EnterComp below is still called, so that operation is marked complete even
                    // when its update failed.
                    try
                    {
                        // 管理ブレード情報クラス初期化
                        this.cFnc = new ChassisConfFunction(SvpIp, User, Pass, VirtLib.GetSvpTO());

                        // 管理ブレード情報アップデート実行
                        this.cFnc.UpdateSvpInfo();
                    }
                    catch (Exception ex)
                    {
                        // When a stop is pending, the exception is rethrown instead of logged, so
                        // the outer catch ends the thread quietly rather than starting another
                        // blade.
                        if (VirtStopReq.isNeedStop(this.StopReq))
                        {
                            throw;
                        }
                        VirtLog.ExceptionTrace(ex, "");
                    }

                    // 処理完了を通知する
                    ExeSvpOpe.EnterComp();

                    Object LockObjLocal;
                    // DoStop can dispose and null cFnc from another thread, so the null check and
                    // Dispose run under LockObj; whichever side gets the lock first disposes the
                    // object, and the other side then sees null and skips it.
                    Monitor.Enter(LockObjLocal = this.LockObj);
                    try
                    {
                        if (this.cFnc != null)
                        {
                            this.cFnc.Dispose();
                        }
                        this.cFnc = null;
                    }
                    finally { Monitor.Exit(LockObjLocal); }


                    VirtLog.OpeTrace(LogLevel.Debug, "Complete Ip:{0} User:{1} ", SvpIp, User);

                }//end of while

            }
            catch (Exception ex)
            {
                // 中断要求がある場合例外が発生したら無視する
                if (!VirtStopReq.isNeedStop(this.StopReq))
                {
                    VirtLog.ExceptionTrace(ex, "");
                }
            }
            finally
            {

                // 中断要求がある場合終了ログを出力する
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    VirtLog.OpeTrace(LogLevel.Debug, "Detect NeedStop");
                }

                // 管理ブレード情報操作クラスを破棄する
                Object LockObjLocal;
                // The finally block runs on every exit (no work left, stop requested, or
                // exception), so cFnc is always disposed here if it is still set, and thread is
                // cleared as well.
                Monitor.Enter(LockObjLocal = this.LockObj);
                try
                {
                    if (this.cFnc != null)
                    {
                        this.cFnc.Dispose();
                    }
                    this.cFnc = null;
                    this.thread = null;
                }
                finally { Monitor.Exit(LockObjLocal); }

                // スレッドの終了ログ
                VirtLog.OpeTrace(LogLevel.Debug, "Thread Finish");
            }

        }//end of SvpUpdateRun()

        /// <summary>
        /// 中断処理を依頼する
        /// </summary>
        public void DoStop()
        {
            // Setting DoStop makes every later isNeedStop check in the worker true, and the
            // in-progress cFnc is disposed under the same lock the worker uses, so it is disposed
            // exactly once.
            VirtLog.OpeTrace(LogLevel.Debug, "CSvpUpdateThread " + this.ThreadName);

            // 中断要求を発行する
            if (this.StopReq != null) { this.StopReq.DoStop = true; }

            // 情報取得を中断する
            Object LockObjLocal;
            Monitor.Enter(LockObjLocal = this.LockObj);
            try
            {
                if (this.cFnc != null)
                {
                    this.cFnc.Dispose();
                }
                this.cFnc = null;
            }
            finally { Monitor.Exit(LockObjLocal); }

        }//end of DoStop()

    }//end of CSvpUpdateThread
}//end of VirtageServce.Common;
