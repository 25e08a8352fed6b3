/*
 * Runs a TCP server that accepts connections on one port, drops any peer whose address is not in
 * the configured server IP list, and serves each accepted connection on its own thread. Each
 * connection thread reads one XML request ended by two zero bytes, hands it to
 * VirtCloudOperation.ReceiveMessage, and writes back the response XML with the same terminator
 * before closing. Start creates the listener and its accept thread; Stop closes the listener and
 * waits up to 10 seconds for that thread before aborting it. Client workers register in a
 * dictionary keyed by a management number under LockCliantObj, so the StopClientWorker methods can
 * reach them, and they remove themselves when they finish. Adapter status sits behind a separate
 * lock: the accept thread sets Run on entry and Stop on exit, and workers register only while it
 * is Run.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using ZalroDex.Common;
using ZalroDex.Cloud.Service;
using ZalroDex.Cloud;


namespace ZalroDex.Adapter.TCP
{
    /// <summary>
    /// CloudServerアダプタクラス
    /// </summary>
    /// <remarks>
    /// CloudServer用TCP通信アダプタクラスです。
    /// </remarks>
    public class CloudServerAdapter
    {
        /// <summary>
        /// Adapter states, numbered 0 to 3 from Stop. SetCloudAdpStatus accepts Running only from
        /// Stop and refuses Stopping from Stop or Stopping.
        /// </summary>
        public enum eAdpStatus
        {
            Stop     = 0,                    // 非稼働
            Stopping = eAdpStatus.Stop + 1,  // 停止中
            Run      = eAdpStatus.Stop + 2,  // 稼働
            Running  = eAdpStatus.Stop + 3   // 起動中
        }

        private IPEndPoint localEndPoint;
        private TcpListener tcpListener;
        private Thread worker;
        /// <summary>
        /// Stop clears this before closing the listener, so the SocketException that ends the
        /// blocked accept is treated as a normal shutdown and not reported as an error.
        /// </summary>
        private bool running;

        /// <summary>
        /// Read and written only inside LockStatusObj, through GetCloudAdpStatus and
        /// SetCloudAdpStatus.
        /// </summary>
        private eAdpStatus CloudAdpStatus;
        /// <summary>
        /// Shared by the adapter's own methods to report start, stop and error events; the worker
        /// threads create their own instances.
        /// </summary>
        VirtCloudOperation wrf = new VirtCloudOperation();

        // VNaviClientWorkerスレッド管理用
        private object LockCliantObj = new object();								// Dictionary操作用排他オブジェクト
        /// <summary>
        /// Next management number to hand out. Start resets it to 1, and GetCleantThreadManageNo
        /// wraps it so it stays in 1..uint.MaxValue-1.
        /// </summary>
        private uint CleantThreadManageNo = 1;										// スレッド管理番号(ユニーク値)
        /// <summary>
        /// Every running client worker keyed by its management number. It is touched only inside
        /// LockCliantObj, and Start replaces it with a new empty dictionary.
        /// </summary>
        private Dictionary<uint, VNaviClientWorker> DicClientWorker = new Dictionary<uint, VNaviClientWorker>();	// クライアントスレッド管理用Dictionary

        private object LockStatusObj = new object();        // Adapter状態操作用排他オブジェクト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CloudServerAdapter()
        {
        }

        /// <summary>
        /// コネクション受付開始
        /// </summary>
        /// <param name="port">ポート番号</param>
        public void Start( int port )
        {
            // Any failure here, such as the port already being bound when tcpListener.Start runs,
            // is reported as BadADPConfig. Stop is then called to undo whatever was already
            // created.
            try
            {
                this.localEndPoint = new IPEndPoint( IPAddress.Any, port );
                // The counter and dictionary are reset together under the lock, so workers left
                // from an earlier run are no longer tracked or reachable by StopClientWorker.
                lock (LockCliantObj)
                {
                    CleantThreadManageNo = 1;
                    DicClientWorker = new Dictionary<uint, VNaviClientWorker>();
                }

                // Binds on IPAddress.Any, so connections arrive on every local interface. Peers
                // are filtered later by IP list, not by interface.
                this.tcpListener = new TcpListener( this.localEndPoint );				
                this.tcpListener.Start();
				
                // Must be true before the thread starts, or the accept loop in ListenerThread
                // would exit at once.
                this.running = true;
                
                this.worker = new Thread( this.ListenerThread );
                this.worker.Name = "Cloud Service Listener Process Exe";
                this.worker.Start();

                VirtLog.TcpTrace(LogLevel.Info, "[Server Operation Start] Port={0}", this.localEndPoint.Port);
            }
            catch (Exception ex)
            {
                // 環境設定ファイル不正
                VirtLog.ExceptionTrace(ex, "");
                wrf.ServiceInfo(eServiceInfoPoint.Adapter, new VirtErrInfo(eErrorCode.BadADPConfig, eErrLevel.err, new object[] { ex.Message }));
                Stop();
            }
        }

        /// <summary>
        /// コネクション受付停止
        /// </summary>
        public void Stop()
        {
            try
            {
                // The listener is closed first, which makes the blocked AcceptTcpClient in
                // ListenerThread throw and end its loop.
                if (this.tcpListener != null)
                {
                    this.running = false;
                    this.tcpListener.Stop();
                    // Cleared so that a second call to Stop skips this block.
                    this.tcpListener = null;
                }
                // A live accept thread sets status Stop in its own finally and reports CloseADP
                // after its loop. The else branch does both only when no thread was ever started,
                // as on the failure path from Start.
                if (this.worker != null)
                {
                    // Polls every 10 ms for up to 10 seconds for the thread to finish. DoEvents
                    // keeps Windows Forms messages flowing while this thread waits.
                    DateTime start = DateTime.Now;
                    TimeSpan ts;
                    do
                    {
                        ts = DateTime.Now - start;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    } while (this.worker.ThreadState != System.Threading.ThreadState.Stopped && ts.TotalSeconds < 10);

                    // The thread is still running after the 10-second limit, so it is aborted
                    // through VirtLib.ThreadSafeAbort.
                    if (this.worker.ThreadState != System.Threading.ThreadState.Stopped)
                    {
                        VirtLib.ThreadSafeAbort(this.worker);
                    }
                    this.worker = null;
                }
                else
                {
                    // 状態通知：停止完了
                    SetCloudAdpStatus(eAdpStatus.Stop);
                    wrf.ServiceInfo(eServiceInfoPoint.Adapter, new VirtErrInfo(eErrorCode.CloseADP, eErrLevel.info));
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                wrf.ServiceInfo(eServiceInfoPoint.Adapter, new VirtErrInfo(eErrorCode.AbnEndADP, eErrLevel.err, new object[] { ex.Message }));
            }
        }

        /// <summary>
        /// モニタスレッド停止要求
        /// </summary>
        /// <param name="MngNo">スレッド管理番号</param>
        public void StopClientWorker(uint MngNo)
        {
            // Stops one worker by management number and waits for its thread. An unknown number
            // returns without doing anything.
            VNaviClientWorker worker;
            try
            {
                // Only the lookup is done under the lock. The wait below runs unlocked, so the
                // worker's RemoveDicClientWorker call in its finally block can take the lock
                // meanwhile.
                lock (LockCliantObj)
                {
                    if (!DicClientWorker.ContainsKey(MngNo)) { return; }
                    worker = DicClientWorker[MngNo];
                }
                // Worker.Stop raises its stop flag and closes its TcpClient, which ends a blocking
                // read in RecvDocument.
                worker.Stop();
                // A null RunWorker means an earlier stop call already waited for this thread and
                // cleared it.
                if (worker.RunWorker != null)
                {
                    DateTime start = DateTime.Now;
                    TimeSpan ts;
                    do
                    {
                        ts = DateTime.Now - start;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    } while (worker.RunWorker.ThreadState != System.Threading.ThreadState.Stopped && ts.TotalSeconds < 10);

                    if (worker.RunWorker.ThreadState != System.Threading.ThreadState.Stopped)
                    {
                        VirtLib.ThreadSafeAbort(worker.RunWorker);
                    }
                    // Cleared so that a later stop call for the same worker skips the wait.
                    worker.RunWorker = null;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                wrf.ServiceInfo(eServiceInfoPoint.Adapter, new VirtErrInfo(eErrorCode.ForceStopClientThreadErr, eErrLevel.err, new object[] { ex.Message }));
            }
        }

        /// <summary>
        /// モニタスレッド停止要求（全スレッド）
        /// </summary>
        public void StopClientWorkerAll()
        {

            try
            {
                // Workers are copied out under the lock, so the stop requests and waits run
                // unlocked and exiting workers can still remove themselves from the dictionary.
                List<VNaviClientWorker> liWorker = new List<VNaviClientWorker>();

                lock (LockCliantObj)
                {
                    foreach (uint MngNo in DicClientWorker.Keys)
                    {
                        liWorker.Add(DicClientWorker[MngNo]);
                    }
                }

                // Every worker is asked to stop before any waiting begins, so they all shut down
                // in parallel and share one 10-second limit.
                foreach (VNaviClientWorker worker in liWorker)
                {
                    worker.Stop();
                }

                // 時間は、特定端末でスレッドのStopを待っている間に、接続が
                // 切れてしまいプロセスが強制終了するのを防ぐための対策です
                DateTime start = DateTime.Now;
                TimeSpan ts;

                // On each pass the loop sleeps 10 ms and counts the workers that are finished,
                // already cleared, or aborted once 10 seconds have passed. It exits when every
                // worker is counted. For example, with 3 workers where one ends at 2 seconds and
                // two hang, the pass at 10 seconds aborts both hung threads, the count reaches 3,
                // and the loop breaks. An empty list breaks on the first pass.
                do
                {
                    ts = DateTime.Now - start;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);

                    // The count restarts at zero on each pass. Cleared workers are counted again
                    // through the else branch.
                    int cnt = 0;
                    foreach (VNaviClientWorker worker in liWorker)
                    {
                        if (worker.RunWorker != null)
                        {
                            if (worker.RunWorker.ThreadState == System.Threading.ThreadState.Stopped)
                            {
                                worker.RunWorker = null;
                                cnt++;
                            }
                            else if (ts.TotalSeconds >= 10)
                            {
                                VirtLib.ThreadSafeAbort(worker.RunWorker);
                                worker.RunWorker = null;
                                cnt++;
                            }
                        }
                        else
                        {
                            cnt++;
                        }
                    }
                    if (liWorker.Count == cnt)
                    {
                        break;
                    }
                } while (true);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                wrf.ServiceInfo(eServiceInfoPoint.Adapter, new VirtErrInfo(eErrorCode.ForceStopClientThreadErr, eErrLevel.err, new object[] { ex.Message }));
            }
        }

        /// <summary>
        /// CloudServerAdapter状態取得
        /// </summary>
        /// <returns>Adapter状態</returns>
        public eAdpStatus GetCloudAdpStatus()
        {
            lock (LockStatusObj)
            {
                return CloudAdpStatus;
            }
        }

        /// <summary>
        /// CloudServerAdapter状態設定
        /// </summary>
        /// <param name="sta">Adapter状態</param>
        public VirtResult SetCloudAdpStatus(eAdpStatus sta)
        {
            // Stop and Run are accepted from any state. Stopping and Running are refused with
            // PROCESSING when the current state does not allow them. The default branch catches
            // only integers cast to the enum outside its four named values.
            lock (LockStatusObj)
            {
                switch (sta)
                {
                    case eAdpStatus.Stop:
                        CloudAdpStatus = sta;
                        break;
                    case eAdpStatus.Stopping:
                        // 停止中・非稼働からは停止中へ遷移できない
                        if (CloudAdpStatus == eAdpStatus.Stopping || CloudAdpStatus == eAdpStatus.Stop)
                        {
                            return VirtResult.PROCESSING;
                        }
                        CloudAdpStatus = sta;
                        break;
                    case eAdpStatus.Run:
                        CloudAdpStatus = sta;
                        break;
                    case eAdpStatus.Running:
                        // 非稼働以外はここに来ることはない
                        if (CloudAdpStatus != eAdpStatus.Stop)
                        {
                            return VirtResult.PROCESSING;
                        }
                        CloudAdpStatus = sta;
                        break;
                    default:
                        return VirtResult.INVALID_PARAM;
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// サーバ接続開始
        /// </summary>
        private void ListenerThread()
        {
            // Body of the accept thread started by Start. It runs until Stop clears running and
            // closes the listener, or until the first socket error.
            VirtLog.TcpTrace(LogLevel.Info, "[Listener Start] Port={0}", this.localEndPoint.Port);

            try
            {
                try
                {
                    wrf.ServiceInfo(eServiceInfoPoint.AdpListener, new VirtErrInfo(eErrorCode.StartADP, eErrLevel.info));

                    // 通信状態の更新
                    SetCloudAdpStatus(eAdpStatus.Run);

                    // Each pass accepts one connection and hands it to a new worker thread, so a
                    // slow client does not delay the next accept.
                    while (this.running)
                    {
                        TcpClient client;
                        try
                        {
                            // Blocks until a peer connects. If tcpListener.Stop is called while
                            // blocked here, this throws SocketException.
                            client = this.tcpListener.AcceptTcpClient();

                            // The loop body runs only once, since every path through it ends in
                            // break.
                            for (int i = 0; ; i++)
                            {
                                // cloudサーバ
                                IPEndPoint point = (IPEndPoint)client.Client.RemoteEndPoint;
                                IPAddress addr = point.Address;
                                // The remote address and each allowed address both pass through
                                // VirtLib.MakeIpZeroExtend before the string comparison, so both
                                // sides are compared in the same form.
                                string sAddr = VirtLib.MakeIpZeroExtend(addr.ToString());
                                List<string> ipList;

                                // The allowed list is read again for every accepted connection,
                                // not cached at Start.
                                VirtLib.GetTcpServerIPList(out ipList);
                                bool isMatch = false;
                                foreach (string ip in ipList)
                                {
                                    if (VirtLib.MakeIpZeroExtend(ip) == sAddr)
                                    {
                                        isMatch = true;
                                        break;
                                    }
                                }

                                // A peer not in the list is logged, reported as ErrTCPConnectNG
                                // and disconnected. The listener keeps accepting after this.
                                if (!isMatch)
                                {
                                    VirtLog.TcpTrace(LogLevel.Warning, "[IP Connection of Not Permission] RemoteIpAddress={0}", new object[] { sAddr });
                                    
                                    wrf.ServiceInfo(eServiceInfoPoint.Operation, new VirtErrInfo(eErrorCode.ErrTCPConnectNG, eErrLevel.err, new object[] { sAddr }));
                                    
                                    // 接続を切る
                                    client.Close();
                                    break;
                                }
                                // The worker registers itself in the dictionary from its own
                                // thread in RunThread. If registration is refused there, the
                                // connection is closed without being served.
                                VNaviClientWorker worker = new VNaviClientWorker(client, this);
                                worker.Start();
                                break;
                            }
                        }
                        catch (SocketException ex)
                        {
                            // The error is reported only if Stop did not cause it. Either way the
                            // loop ends, so a socket error while running also stops accepting.
                            if (this.running)
                            {
                                VirtLog.ExceptionTrace(ex, "");
                                wrf.ServiceInfo(eServiceInfoPoint.AdpListener, new VirtErrInfo(eErrorCode.AbnEndAdpListener, eErrLevel.err, new object[] { ex.Message }));
                            }
                            break;
                        }
                    }
                    wrf.ServiceInfo(eServiceInfoPoint.AdpListener, new VirtErrInfo(eErrorCode.CloseADP, eErrLevel.info));
                    VirtLog.TcpTrace(LogLevel.Info, "[Listener Stop] Port={0}", this.localEndPoint.Port);
                }
                catch (Exception ex)
                {
                    // A non-socket failure also ends the accept loop; the finally block still sets
                    // status Stop.
                    VirtLog.ExceptionTrace(ex, "");
                    wrf.ServiceInfo(eServiceInfoPoint.AdpListener, new VirtErrInfo(eErrorCode.AbnEndAdpListener, eErrLevel.err, new object[] { ex.Message }));
                }
            }
            finally
            {
                // 状態通知：停止完了
                SetCloudAdpStatus(eAdpStatus.Stop);
            }
        }

        /// <summary>
        /// スレッド管理番号を取得する
        /// </summary>
        /// <returns>スレッド管理番号</returns>
        private uint GetCleantThreadManageNo()
        {
            // Returns the current number and then advances it. After handing out uint.MaxValue-1,
            // the counter goes back to 1, so 0 and uint.MaxValue are never returned. For example,
            // a counter of uint.MaxValue-1 is returned and then reset to 1. The lock is the one
            // that guards the dictionary.
            lock (LockCliantObj)
            {
                uint ret = CleantThreadManageNo;
                if (CleantThreadManageNo >= uint.MaxValue - 1)
                {
                    CleantThreadManageNo = 1;
                }
                else
                {
                    CleantThreadManageNo++;
                }
                return ret;
            }
        }

        /// <summary>
        /// ディクショナリにVNaviClientWorkerインスタンスを登録する
        /// </summary>
        /// <param name="MngNo">スレッド管理番号</param>
        /// <param name="clientWorker">登録するVNaviClientWorker</param>
        private VirtResult SetDicClientWorker(uint MngNo, VNaviClientWorker clientWorker)
        {
            // Registration is refused with NOT_READY unless the adapter is Run, so a connection
            // accepted while the adapter is stopping is not served.
            if (clientWorker == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            if (GetCloudAdpStatus() != eAdpStatus.Run)
            {
                return VirtResult.NOT_READY;
            }

            // The cap is the configured maximum access count plus 10. For example, a maximum of 20
            // allows 30 entries, and the 31st worker gets CONNECT_OVER.
            int cnt = VirtLib.GetTcpMaxAccessCount() + 10;

            lock (LockCliantObj)      // ディクショナリオブジェクトロック
            {
                if (DicClientWorker.Count >= cnt)
                {
                    // 接続数オーバー
                    return VirtResult.CONNECT_OVER;
                }
                // A number still in use, possible only after the counter wraps, is rejected with
                // INVALID_DATA instead of replacing the existing entry.
                if (DicClientWorker.ContainsKey(MngNo))
                {
                    return VirtResult.INVALID_DATA;
                }
                DicClientWorker.Add(MngNo, clientWorker);
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// ディクショナリからVNaviClientWorkerインスタンスを削除する
        /// </summary>
        /// <param name="MngNo">スレッド管理番号</param>
        private void RemoveDicClientWorker(uint MngNo)
        {
            // An absent key is ignored, so RunThread can call this in its finally block even when
            // registration failed.
            lock (LockCliantObj)      // ディクショナリオブジェクトロック
            {
                if (DicClientWorker.ContainsKey(MngNo))
                {
                    DicClientWorker.Remove(MngNo);
                }
            }
        }

        /// <summary>
        /// VNaviClientWorker
        /// </summary>
        private class VNaviClientWorker
        {
            /// <summary>
            /// Size of each read from the network stream. A request may span many reads.
            /// </summary>
            private const int RECV_BUFF_SIZE = 1024;

            private TcpClient tcpClient;
            private CloudServerAdapter owner;
            /// <summary>
            /// Created in Start and passed to ReceiveMessage. Stop sets its DoStop flag.
            /// </summary>
            private VirtStopReq StopReq = null;

            /// <summary>
            /// Two zero bytes end a message in both directions: RecvDocument stops reading on them
            /// and SendDocument appends them.
            /// </summary>
            private static byte[] TERMINATOR = new byte[] { 0, 0 };
            /// <summary>
            /// UTF-8 is used for both decoding requests and encoding responses.
            /// </summary>
            private static System.Text.Encoding ENCODING = System.Text.Encoding.UTF8;

            private uint MngNo;
            private Thread runWorker;
            /// <summary>
            /// The adapter's stop methods set this to null once the thread has finished or been
            /// aborted.
            /// </summary>
            public Thread RunWorker
            {
                get { return this.runWorker; }
                set { this.runWorker = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="tcpClient">TCPクライアントオブジェクト</param>
            /// <param name="owner">CloudServerAdapter</param>
            public VNaviClientWorker(TcpClient tcpClient, CloudServerAdapter owner)
            {
                this.tcpClient = tcpClient;
                this.owner = owner;
            }

            /// <summary>
            /// VNaviClientWorkerを開始する
            /// </summary>
            public void Start()
            {
                // The management number is taken here before the thread starts, so the thread name
                // and log lines carry it. Registration in the dictionary happens later, on the
                // thread.
                try
                {
                    this.StopReq = new VirtStopReq();

                    MngNo = owner.GetCleantThreadManageNo();

                    this.runWorker = new Thread(RunThread);
                    this.runWorker.Name = "Cloud Service RecvSend Process Exe " + MngNo;

                    VirtLog.TcpTrace(LogLevel.Info, "[Client Thread Start] CleantThreadManageNo" + MngNo);
                    this.runWorker.Start();
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex, "");
                    VirtCloudOperation wrf = new VirtCloudOperation();
                    wrf.ServiceInfo(eServiceInfoPoint.AdpDataProc, new VirtErrInfo(eErrorCode.ADPDATAPROCERR, eErrLevel.err, new object[] { ex.Message }));
                    // If the thread could not be started, Stop closes the accepted TcpClient so
                    // the connection is not left open.
                    this.Stop();
                }
            }

            /// <summary>
            /// VNaviClientWorkerの停止を依頼する
            /// </summary>
            public void Stop()
            {
                // Called from the adapter's threads, not the worker's own. Closing the client
                // makes a pending stream read in RecvDocument return or throw, which ends
                // RunThread.
                VirtLog.TcpTrace(LogLevel.Info, "[Client Thread ForceStop Reqest] CleantThreadManageNo" + MngNo);

                // StopReq is null only when Start failed before creating it.
                if (this.StopReq != null)
                {
                    this.StopReq.DoStop = true;
                }
                this.tcpClient.Close();
            }

            /// <summary>
            /// VNaviClientWorkerの処理本体
            /// </summary>
            private void RunThread()
            {
                // Serves exactly one request and one response per connection. The finally block
                // then closes the connection and unregisters the worker whatever the outcome.
                VirtCloudOperation wrf = new VirtCloudOperation();
                Stream stream = null;

                string sAddr = "";
                string sFamily = "";
                string sPort = "";

                try
                {
                    // Registration fails when the adapter is not Run, the cap is reached, or the
                    // number is a duplicate. The error is reported with an empty message and the
                    // method returns, but the finally block still runs.
                    if (owner.SetDicClientWorker(MngNo, this) != VirtResult.SUCCESS)
                    {
                        wrf.ServiceInfo(eServiceInfoPoint.AdpDataProc, new VirtErrInfo(eErrorCode.ADPDATAPROCERR, eErrLevel.err, new object[] { "" }));
                        return;
                    }

                    NetworkStream networkStream = this.tcpClient.GetStream();
                    stream = networkStream;

                    IPEndPoint ipEndPoint = (IPEndPoint)this.tcpClient.Client.RemoteEndPoint;
                    IPAddress ipAddress = ipEndPoint.Address;

                    sAddr = ipAddress.ToString();
                    sFamily = ipEndPoint.AddressFamily.ToString();
                    sPort = ipEndPoint.Port.ToString();
                    
                    VirtLog.TcpTrace(LogLevel.Info, "[Connect Start] IP={0} Port={1} AddressFamily={2}", new object[] { sAddr, sPort, sFamily });
                    
                    // Null means the received text was not valid XML. In that case nothing is sent
                    // back and the connection is just closed.
                    var recvXml = RecvDocument(stream, ipAddress);
                    XmlDocument sendXml = null;

                    if (recvXml != null)
                    {
                        var cldreq = new CloudRequest(recvXml);
                        // ReceiveMessage gets the peer address, management number and StopReq with
                        // the parsed request. The response object it returns through cldres builds
                        // the reply XML.
                        wrf.ReceiveMessage(ipAddress, MngNo, StopReq, cldreq ,out var cldres);
                        sendXml = cldres.CreateResponseDocument();
                    }

                    // The reply is skipped if the client is no longer connected, for example after
                    // Stop closed it during processing.
                    if (sendXml != null && this.tcpClient.Connected == true)
                    {
                        SendDocument(stream, sendXml, ipAddress);
                    }

                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex, "");
                    wrf.ServiceInfo(eServiceInfoPoint.AdpDataProc, new VirtErrInfo(eErrorCode.ADPDATAPROCERR, eErrLevel.err, new object[] { ex.Message }));
                }
                finally
                {
                    // Cleanup order is stream, client, log, then dictionary removal. The worker
                    // therefore disappears from StopClientWorkerAll's view only after its socket
                    // is closed.
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                    this.tcpClient.Close();

                    VirtLog.TcpTrace(LogLevel.Info, "[Connect Thread Close] IP={0} Port={1} AddressFamily={2}", new object[] { sAddr, sPort, sFamily });

                    this.owner.RemoveDicClientWorker(MngNo);

                    VirtLog.TcpTrace(LogLevel.Info, "[Client Thread Stop] CleantThreadManageNo" + MngNo);
                }
            }

            /// <summary>
            /// 受信
            /// </summary>
            /// <param name="stream">受信ストリーム</param>
            /// <param name="remoteAddress">接続元IPアドレス</param>
            /// <returns>受信したXMLドキュメント（変換失敗時はnull）</returns>
            private XmlDocument RecvDocument(Stream stream, IPAddress remoteAddress)
            {
                // Reads until the peer closes its side, when Read returns 0, or until a chunk ends
                // with the two-byte terminator. Only the end of each chunk is checked for the
                // terminator.
                StringBuilder sb = new StringBuilder();
                // One Decoder serves all chunks, so a multi-byte UTF-8 character split across two
                // reads is still decoded correctly.
                System.Text.Decoder decoder = ENCODING.GetDecoder();
                byte[] buff = new byte[RECV_BUFF_SIZE];
                int readSize = -1;

                List<byte> ByteData = new List<byte>();
                while ((readSize = stream.Read(buff, 0, RECV_BUFF_SIZE)) > 0)
                {
                    byte[] byteBuf = new byte[readSize];
                    Array.Copy(buff, byteBuf, readSize);
                    ByteData.AddRange(byteBuf);

                    // For example, a 300-byte read whose last two bytes are 0 sets isEnd. readSize
                    // then becomes 298, so the terminator is not decoded into the text.
                    bool isEnd = readSize >= TERMINATOR.Length;
                    for (int i = 0; isEnd && i < TERMINATOR.Length; ++i)
                    {
                        if (buff[readSize - TERMINATOR.Length + i] != TERMINATOR[i])
                        {
                            isEnd = false;
                            break;
                        }
                    }
                    if (isEnd)
                    {
                        readSize -= TERMINATOR.Length;
                    }
                    int charLen = decoder.GetCharCount(buff, 0, readSize);
                    Char[] chars = new Char[charLen];
                    decoder.GetChars(buff, 0, readSize, chars, 0);
                    sb.Append(chars);

                    if (isEnd)
                    {
                        break;
                    }
                }

                // ログ出力用パスワードマスク
                string sendLog = sb.ToString();
                // The password is masked only in the copy used for logging; the XML is parsed from
                // the unmasked text in sb. For example, "<Password>abc</Password>" is logged as
                // "<Password>********</Password>". Only the first pair of tags is masked.
                int passwordStart = sendLog.IndexOf("<Password>");
                int passwordEnd = sendLog.IndexOf("</Password>");
                // If the end tag comes before the start tag, passwordEnd is smaller than
                // passwordStart and the second Substring keeps text from before the password, so
                // the logged text repeats part of the message.
                if (passwordStart >= 0 && passwordEnd >= 0)
                {
                    passwordStart += "<Password>".Length;
                    sendLog = sendLog.Substring(0, passwordStart) + "********" + sendLog.Substring(passwordEnd, sendLog.Length - passwordEnd);
                }

                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external resources such as
                // DTDs that the received text refers to.
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(sb.ToString());
                }
                catch (Exception ex)
                {
                    // XMLへの変換失敗
                    VirtErrInfo errInfo = new VirtErrInfo(eErrorCode.ADPListenerErr, eErrLevel.err);
                    VirtCloudOperation wrCloud = new VirtCloudOperation();
                    wrCloud.ServiceInfo(eServiceInfoPoint.AdpListener, errInfo);
                    VirtLog.TcpTrace(LogLevel.Error, "[XML Conversion Error ] IP={0} \r\nData={1} \r\nMessage={2}", new object[] { remoteAddress.ToString(), sendLog, ex.Message });

                    // The masked text is logged as UTF-8 bytes in hex, 32 bytes (64 hex characters)
                    // per line: cnt goes 0..31, and after the 32nd byte a line break is added and
                    // the count restarts.
                    string data = "";
                    int cnt = 0;
                    foreach (byte bt in ENCODING.GetBytes(sendLog))
                    {
                        data += bt.ToString("X2");
                        cnt++;
                        if (cnt > 31)
                        {
                            cnt = 0;
                            data += "\r\n";
                        }
                    }
                    VirtLog.TcpTrace(LogLevel.Error, "[XML Conversion Error ] ByteData=\r\n{0}", new object[] { data });

                    // Returning null tells RunThread to send no reply.
                    return null;
                }

                // The received text is logged, with the password masked, only after it parses
                // successfully.
                VirtLog.TcpTrace(LogLevel.Info, "[Receive Data] IP={0} Data={1}\r\n", new object[] { remoteAddress.ToString(), sendLog });

                return doc;
            }

            /// <summary>
            /// 送信
            /// </summary>
            /// <param name="stream">送信ストリーム</param>
            /// <param name="SendXml">送信するXMLドキュメント</param>
            /// <param name="remoteAddress">接続先IPアドレス</param>
            private void SendDocument(Stream stream, XmlDocument SendXml, IPAddress remoteAddress)
            {
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);

                // The document is first written to a string and then encoded as UTF-8 below.
                SendXml.Save(sw);

                System.Text.Encoder encoder = ENCODING.GetEncoder();
                char[] chars = sb.ToString().ToCharArray();
                int charLen = chars.Length;

                // The byte length is the encoded size plus the two terminator bytes. Passing true
                // to GetByteCount flushes the encoder, so the count covers the whole text.
                int byteLen = encoder.GetByteCount(chars, 0, charLen, true) + TERMINATOR.Length;

                byte[] bytes = new byte[byteLen];
                // The XML fills the buffer from the start, leaving the last two slots for the
                // terminator, which the loop below fills.
                encoder.GetBytes(chars, 0, charLen, bytes, 0, true);

                for (int i = 0; i < TERMINATOR.Length; ++i)
                {
                    bytes[byteLen - TERMINATOR.Length + i] = TERMINATOR[i];
                }
                // The whole message, terminator included, goes out in one Write call. The full
                // reply text is then logged unmasked.
                stream.Write(bytes, 0, byteLen);
                VirtLog.TcpTrace(LogLevel.Info, "[Send Data] IP={0} Data={1}\r\n", new object[] { remoteAddress.ToString(), sb.ToString() });
            }
        }
    }
}
