/*
 * Runs the cloud server side: a background worker starts the TCP adapter and, every 500 ms,
 * disables sessions whose last access is older than the configured timeout. The adapter is created
 * the first time it is needed, either when a status is set or when the worker starts. Once
 * created, it is shared between the worker and the stop and disconnect calls made on the caller's
 * thread. The running flag is the only signal between CloudServiceStart and CloudServiceStop.
 * Errors go both to the trace log and to service or operation info records.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Adapter.TCP;
using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.Common;
using ZalroDex.Common;

namespace ZalroDex.Cloud.Service
{
    public class VirtCloudService
    {

        #region メンバ変数

        /// <summary>
        /// Null until SetCloudAdpStatus or the worker creates it; methods that only query or stop
        /// treat null as an adapter that is not running.
        /// </summary>
        private CloudServerAdapter adp;
        private Thread CloudWorker;
        /// <summary>
        /// Set true before the worker starts, and cleared by CloudServiceStop or by the worker's
        /// own catch; the loop checks it once per cycle.
        /// </summary>
        private bool running;

        #endregion


        #region コンストラクタ

        public VirtCloudService()
        {
        }

        #endregion


        #region パブリックメソッド

        /// <summary>
        /// Cloudアダプタ状態の取得
        /// </summary>
        /// <returns></returns>
        public CloudServerAdapter.eAdpStatus GetCloudAdpStatus()
        {
            // Asking for the status does not create the adapter; with none, Stop is reported.
            if (adp == null)
            {
                return CloudServerAdapter.eAdpStatus.Stop;
            }

            return this.adp.GetCloudAdpStatus();
        }

        /// <summary>
        /// Cloudアダプタ状態の設定
        /// </summary>
        /// <param name="sta"></param>
        /// <returns></returns>
        public VirtResult SetCloudAdpStatus(CloudServerAdapter.eAdpStatus sta)
        {
            // Creating the adapter here lets a status be set before the service starts; the worker
            // then reuses this instance.
            if (adp == null)
            {
                adp = new CloudServerAdapter();
            }

            return adp.SetCloudAdpStatus(sta);
        }

        /// <summary>
        /// サーバサービスを開始します。
        /// </summary>
        public VirtResult CloudServiceStart()
        {
            // Set before the thread starts so the loop condition already holds when the worker
            // first checks it.
            running = true;
            CloudWorker = new Thread(() =>
                                         {
                                             try
                                             {
                                                 VirtResult result = VirtResult.SUCCESS;

                                                 // These helpers are created once per worker and
                                                 // reused on every cycle.
                                                 VirtCloudFunction func = new VirtCloudFunction();

                                                 VirtCloudOperation ope = new VirtCloudOperation();

                                                 if (adp == null)
                                                 {
                                                     adp = new CloudServerAdapter();
                                                 }

                                                 // If Start throws, the catch below reports it and
                                                 // the worker ends without entering the loop.
                                                 adp.Start(VirtLib.GetTcpPort());

                                                 while (running)
                                                 {
                                                     Thread.Sleep(500); // 単位 msec

                                                     List<CloudSessionInfo> ist;
                                                     result = func.GetCloudSessionEnableInfoAll(out ist);
                                                     // A failed session lookup is reported and the loop
                                                     // carries on, so the next cycle tries again.
                                                     if (result != VirtResult.SUCCESS)
                                                     {
                                                         VirtLog.SrvTrace(LogLevel.Error, "Cloud Service SessioncCleanUp Error Result={0}", result);

                                                         ope.ServiceInfo(eServiceInfoPoint.Service, new VirtErrInfo(1895825441ul, eErrLevel.err, ""));
                                                     }
                                                     else
                                                     {
                                                         // Read on each cycle, so a changed timeout takes
                                                         // effect on the next pass.
                                                         Int32 LimitMinute = VirtLib.GetTcpAccessTimeOut();

                                                         foreach (CloudSessionInfo info in ist)
                                                         {
                                                             //　最終アクセス時間を経過したら切断
                                                             DateTime date = info.LastAccessTime;
                                                             // Example: with a 30-minute limit, a session last
                                                             // used at 10:00 is disabled on the first cycle after
                                                             // 10:30.
                                                             date = date.AddMinutes(LimitMinute);
                                                             if (date < DateTime.Now)
                                                             {
                                                                 result = func.SetSessionDisable(info.SessionID, false);

                                                                 if (result == VirtResult.SUCCESS)
                                                                 {
                                                                     VirtLog.SrvTrace(LogLevel.Info, "Cloud Service SessioncCleanUp Success UserID={0}", info.UserID);

                                                                     ope.OperationInfo(eServiceInfoPoint.Service, info.UserID, 0, "", new VirtErrInfo(1895825440ul, eErrLevel.info));
                                                                 }
                                                                 else
                                                                 {
                                                                     // A PROCESSING result is left unreported; only other
                                                                     // failures are logged and recorded as errors.
                                                                     if (result != VirtResult.PROCESSING)
                                                                     {
                                                                         VirtLog.SrvTrace(LogLevel.Error, "Cloud Service SessioncCleanUp Error UserID={0} Result={1}", info.UserID, result);

                                                                         ope.OperationInfo(eServiceInfoPoint.Service, info.UserID, 0, "", new VirtErrInfo(1895825441ul, eErrLevel.err, ""));
                                                                     }
                                                                 }
                                                             }
                                                         }
                                                     }
                                                 }
                                             }
                                             catch (Exception ex)
                                             {
                                                 // Any exception ends the worker for good: it is
                                                 // reported, the flag is cleared and the adapter is
                                                 // stopped, so running again needs another
                                                 // CloudServiceStart.
                                                 VirtCloudOperation ope = new VirtCloudOperation();
                                                 ope.ServiceInfo(eServiceInfoPoint.Service, new VirtErrInfo(1895825412ul, eErrLevel.err, ex.Message));
                                                 VirtLog.ExceptionTrace(ex, "[Cloud Service: OccurredException]");
                                                 running = false;
                                                 if (adp != null)
                                                 {
                                                     adp.Stop();
                                                 }
                                             }
                                         });
            CloudWorker.Name = "Cloud Service Main Process Exe";
            CloudWorker.Start();

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// サーバサービスを停止します。
        /// </summary>
        public VirtResult CloudServiceStop()
        {
            try
            {
                if (adp != null)
                {
                    // The worker only sees the cleared flag after its current sleep and session
                    // pass, so the wait below is needed.
                    adp.Stop();
                }
                running = false;

                if (this.CloudWorker != null)
                {
                    DateTime startDate = DateTime.Now;
                    do
                    {
                        TimeSpan mySpan = DateTime.Now - startDate;
                        // DoEvents keeps window messages flowing while waiting, in case this runs
                        // on a UI thread. The wait ends when the worker has stopped or after 10
                        // seconds, checked every 10 ms.
                        Application.DoEvents();
                        Thread.Sleep(10);
                        if (CloudWorker.ThreadState == ThreadState.Stopped)
                        {
                            break;
                        }
                        if (mySpan.TotalSeconds >= 10)
                        {
                            break;
                        }
                    } while (true);
                    // A worker still running after the wait is ended through
                    // VirtLib.ThreadSafeAbort.
                    if (CloudWorker.ThreadState != ThreadState.Stopped)
                    {
                        VirtLib.ThreadSafeAbort(CloudWorker);
                    }
                    // Clearing the reference lets a later stop skip the wait.
                    this.CloudWorker = null;
                }

                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Returns EXCEPTION after logging and reporting; the flag may or may not be
                // cleared, depending on where the exception arose.
                VirtLog.ExceptionTrace(ex, "");
                VirtCloudOperation ope = new VirtCloudOperation();
                ope.ServiceInfo(eServiceInfoPoint.Service, new VirtErrInfo(1895825412ul, eErrLevel.err, ex.Message));
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// DIC切断指示(個別)
        /// </summary>
        /// <param name="MngNo">DB通番</param>
        /// <returns></returns>
        public VirtResult StopDicClientWorker(uint MngNo)
        {
            if (adp != null)
            {
                // Without an adapter this does nothing; SUCCESS is returned in every case.
                adp.StopClientWorker(MngNo);
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// DIC切断指示(全件)
        /// </summary>
        /// <returns></returns>
        public VirtResult StopDicClientWorkerAll()
        {
            // Same as the single-client call, applied to all clients.
            if (adp != null)
            {
                adp.StopClientWorkerAll();
            }
            return VirtResult.SUCCESS;
        }

        #endregion
    }
}
