/*
 * Runs a TCP server: Listen binds an IPv4 socket on all interfaces and starts an accept thread.
 * For each accepted client that thread starts a receive thread and adds a ConnectInfo entry to
 * lstConnect, numbered by GetInfoNo. Each receive thread copies every chunk it reads into an array
 * of the exact length and hands it to ConnectInfo.PushData. Callers send to one client by its
 * number, and each message goes out as Header, payload, Footer. Close sets the stop flags and
 * closes the listener and every client socket, which unblocks the threads waiting in Accept and
 * Receive.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using ZalroDex.Common;

namespace ZalroDex.Adapter.TCP {
    /// <summary>
    /// 本Navi-Sv-Co とやりとりする為の Socket
    /// </summary>
    public class SocketSV {
        #region 定数
        public const int MAX_NUMOF_CONNECT = 10;	// 最大接続数 (Max number of connection) (なんとなく固定値)
        /// <summary>
        /// Range applied by the PortNo setter: a value below 1024 is raised to 1024 and one above
        /// 9999 is lowered to 9999, so 80 becomes 1024 and 65000 becomes 9999; 5678 is the starting
        /// value.
        /// </summary>
        public const int MAX_LISTEN_PORTNO = 9999;
        public const int MIN_LISTEN_PORTNO = 1024;
        public const int DEF_LISTEN_PORTNO = 5678;
        #endregion

        #region 接続情報保持
        /// <summary>
        /// Holds one entry per accepted client. The accept thread adds entries and drops those
        /// whose socket is null. Receive threads and Close set the socket to null when they close
        /// it, and Send looks entries up by InfoNo.
        /// </summary>
        public List<ConnectInfo> lstConnect = new List<ConnectInfo>();
        #endregion

        #region 接続制御クラスメンバー
        /// <summary>
        /// Non-null once Listen has bound successfully, and a second Listen then returns
        /// ALREADY_EXIST; both failure paths in Listen reset it to null.
        /// </summary>
        private Socket mSocketListener;
        private Thread mAcceptThread;
        /// <summary>
        /// Guards the backing fields of PortNo, MaxConnect and NowConnInfoNo. LockThreadObj below
        /// makes GetInfoNo's read, increment and write one step, so two clients never receive the
        /// same number at once.
        /// </summary>
        private object LockPropObj = new object();
        private object LockThreadObj = new object();
        #endregion

        #region プロパティアクセス
        private int _PortNo = DEF_LISTEN_PORTNO;
        private int PortNo {
            get {
                int val;
                lock (LockPropObj) {
                    val = _PortNo;
                }
                return val;
            }
            set {
                lock (LockPropObj) {
                    if (value < MIN_LISTEN_PORTNO) {
                        _PortNo = MIN_LISTEN_PORTNO;
                    } else if (MAX_LISTEN_PORTNO < value) {
                        _PortNo = MAX_LISTEN_PORTNO;
                    } else {
                        _PortNo = value;
                    }
                }
            }
        }
        /// <summary>
        /// Serves both as the listen backlog and as the entry count at which the accept thread
        /// closes a new client instead of registering it.
        /// </summary>
        private int _MaxConnect = 256;
        private int MaxConnect {
            get {
                int val = 0;
                lock (LockPropObj) {
                    val = _MaxConnect;
                }
                return val;
            }
            set {
                lock (LockPropObj) {
                    _MaxConnect = value;
                }
            }
        }
        /// <summary>
        /// Last number handed out; starting at 0 makes the first client's InfoNo 1.
        /// </summary>
        private uint _NowConnInfoNo = 0;
        private uint NowConnInfoNo {
            get {
                uint val = 0;
                lock (LockPropObj) {
                    val = _NowConnInfoNo;
                }
                return val;
            }
            set {
                lock (LockPropObj) {
                    _NowConnInfoNo = value;
                }
            }
        }
        /// <summary>
        /// Listen clears it just before starting the accept thread and Close sets it; ThreadFunc1
        /// checks it once per accepted connection.
        /// </summary>
        private bool bListendStop = true;
        #endregion

        #region 呼出しメソッド
        /// <summary>
        /// 接続要求を待ち受けます
        /// </summary>
        /// <returns>実行結果</returns>
        public VirtResult Listen() {
            // Has two error paths. A Bind or Listen failure, such as a port already in use,
            // returns CONNECT_ERROR; any other failure, such as in starting the thread, returns
            // EXCEPTION. Both close the listener and reset it to null so Listen can be called
            // again.
            try {
                //既にListen実行済みなら失敗
                if (mSocketListener != null) {
                    return VirtResult.ALREADY_EXIST;
                }
                mSocketListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                //BMCPortがPCに被らないように変更
                try {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, PortNo);
                    mSocketListener.Bind(ep);
                    mSocketListener.Listen(MaxConnect);
                }
                catch (Exception e) {
                    VirtLog.ExceptionTrace(e, @"SocketSV::Listen()");
                    mSocketListener.Close();mSocketListener=null;
                    return VirtResult.CONNECT_ERROR;
                }

                //接続受付用のスレッド開始 option.PortNoには待ち受けポート
                bListendStop = false;
                // The stop flag is cleared before Start, so the thread's first loop check already
                // sees false.
                mAcceptThread = new Thread(new ThreadStart(ThreadFunc1));
                mAcceptThread.Start();
            }catch(Exception e) {
                VirtLog.ExceptionTrace(e, @"SocketSV::Listen()");
                if (mSocketListener != null) {
                    mSocketListener.Close();
                    mSocketListener = null;
                }
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 通通信の停止、切断を行います
        /// </summary>
        /// <returns>実行結果</returns>
        public VirtResult Close() {
            // Setting the flag alone cannot stop ThreadFunc1 while it blocks in Accept; closing
            // the listener below makes Accept throw, and the thread leaves its loop.
            bListendStop = true;

            //待ち受けSocket閉塞
            if (mSocketListener != null) {
                try {
                    // Shutdown is tried only on a connected socket, and any exception is logged
                    // and ignored, so Close still closes every socket and returns SUCCESS.
                    if (mSocketListener.Connected) {
                        mSocketListener.Shutdown(SocketShutdown.Both);
                    }
                }catch(Exception ex){
                    VirtLog.ExceptionTrace(ex, "");
                }
                mSocketListener.Close();
            }

            //現在のコネクション全て切断
            foreach (ConnectInfo ci in lstConnect) {
                if (ci._socket!=null) {
                    // The stop flag is set before the socket closes, so the receive thread leaves
                    // its loop once its Receive fails or returns. The entry stays in lstConnect
                    // with a null socket until the accept thread next prunes the list.
                    ci._bStop = true;
                    try {
                        if (ci._socket.Connected) {
                            ci._socket.Shutdown(SocketShutdown.Both);
                        }
                    }catch(Exception ex){
                        VirtLog.ExceptionTrace(ex, "");
                    }
                    ci._socket.Close(); ci._socket = null;
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 接続しているソケットにデータを送信します
        /// </summary>
        /// <param name="InfoNo">接続情報番号</param>
        /// <param name="strSendData">送信データ</param>
        /// <returns>実行結果</returns>
        public VirtResult Send(UInt32 InfoNo, String strSendData) {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character: "AB" becomes the
            // four bytes 41 00 42 00 before framing.
            Byte[] data = Encoding.Unicode.GetBytes(strSendData);
            return Send(InfoNo, data);
        }

        /// <summary>
        /// 接続しているソケットにデータを送信します
        /// </summary>
        /// <param name="InfoNo">接続情報番号</param>
        /// <param name="SendData">送信データ</param>
        /// <returns>実行結果</returns>
        public VirtResult Send(UInt32 InfoNo, Byte[] SendData) {
            //接続リストから検索
            ConnectInfo ci = lstConnect.Find(x => x.InfoNo == InfoNo);
            if (ci == null) {
                return VirtResult.NOT_FOUND;
            }

            //ヘッダー、データ部、フッターを結合し送信データ作成
            Int32 intDataLen = ConnectInfo.Header.Length + SendData.GetLength(0) + ConnectInfo.Footer.Length;
            // Frame layout is Header, payload, Footer. With a 2-byte header, a 4-byte payload and
            // a 2-byte footer the buffer is 8 bytes, the payload lands at offset 2 and the footer
            // at offset 8 - 2 = 6.
            Byte[] sendData = new Byte[intDataLen];
            ConnectInfo.Header.CopyTo(sendData, 0);
            SendData.CopyTo(sendData, ConnectInfo.Header.Length);
            ConnectInfo.Footer.CopyTo(sendData, intDataLen - ConnectInfo.Footer.Length);

            // A registered entry whose socket was already closed, by its receive thread or by
            // Close, returns NOT_STARTED.
            if (ci._socket == null) {
                return VirtResult.NOT_STARTED;
            }
            string ipAddress = ci._socket.RemoteEndPoint != null ? ci._socket.RemoteEndPoint.ToString() : "";
            try {
                ci._socket.Send(sendData);
                VirtLog.SrvTrace(LogLevel.Info, "[SocketSV][Snd][{0}] Len={1}", ipAddress, sendData.GetLength(0));
            }
            catch (SocketException e) {
                // A socket error is logged and returns CONNECT_ERROR; other exceptions return
                // EXCEPTION.
                VirtLog.SrvTrace(LogLevel.Error, "SocketCL Send Failed, ErrMsg={0}, ErrCode={1}, SockErrCode={2}, IP Address={3}, Trace={4}", e.Message, e.ErrorCode.ToString(), e.SocketErrorCode.ToString(), ipAddress, e.StackTrace.ToString());
                return VirtResult.CONNECT_ERROR;
            }
            catch (Exception e) {
                VirtLog.ExceptionTrace(e, @"SocketSV::Send()");
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }
        #endregion

        #region 内部使用メソッド
        /// <summary>
        /// 接続情報No を生成し返します
        /// </summary>
        /// <returns>接続情報No</returns>
        private uint GetInfoNo() {
            // Numbers run 1, 2, 3 and so on. After UInt32.MaxValue (4294967295) the next one is 1,
            // so 0 is never returned.
            UInt32 InfoNo = 0;
            lock (LockThreadObj) {
                InfoNo = NowConnInfoNo;
                if (InfoNo < UInt32.MaxValue) {
                    InfoNo++;
                } else {
                    InfoNo = 1;
                }
                NowConnInfoNo = InfoNo;
            }
            return InfoNo;
        }

        /// <summary>
        /// 接続スレッド(複数スレッドによる同時アクセスを防止)
        /// </summary>
        private void ThreadFunc1() {
            try {
                // Loops until the stop flag is set or Accept throws. Closing the listener in Close
                // makes Accept throw, and either catch then ends the thread.
                while (!bListendStop) {
                    ConnectInfo ci = new ConnectInfo();
                    try {
                        ci._socket = mSocketListener.Accept();
                    }
                    catch (SocketException e) {
                        VirtLog.ExceptionTrace(e, "");
                        break;
                    }
                    catch (Exception e) {
                        VirtLog.ExceptionTrace(e, @"");
                        break;
                    }

                    // Entries whose socket is gone are dropped; at the cap the accepted socket
                    // is closed and left unregistered.
                    lstConnect.RemoveAll(x => x._socket == null);
                    if (lstConnect.Count != MaxConnect) {
                        lock (ci.LockAccessObj) {
                            // The receive thread gets ci as its argument, and InfoNo is assigned
                            // under the same lock. The entry joins lstConnect only after that, so
                            // Send never finds it without a number.
                            ci._thread = new Thread(ThreadFunc2);
                            ci._bStop = false;
                            ci._thread.Start(ci);
                            ci.InfoNo = GetInfoNo();
                        }
                        lstConnect.Add(ci);
                    } else {
                        ci._socket.Close();
                    }
                }
            }catch {
            }
        }

        /// <summary>
        /// 受信スレッド(受信でBlockされる為クライアント１台に１スレッド)
        /// </summary>
        /// <param name="conninfo">接続情報</param>
        private void ThreadFunc2(object conninfo) {
            // Reads up to 10000 bytes per Receive until the stop flag is set, the peer closes or
            // an error occurs. It then closes this client's socket and sets it to null so the
            // accept thread can drop the entry.
            ConnectInfo ci = conninfo as ConnectInfo;
            Int32 rcvDataLen = 0;
            Byte[] byteRcvBuffer = new Byte[10000];
            try {
                if (ci == null) {
                    return;
                }
                while (!ci._bStop) {
                    // The whole buffer (upper bound 9999 plus 1) is zeroed before each read.
                    Array.Clear(byteRcvBuffer, 0, byteRcvBuffer.GetUpperBound(0) + 1);
                    rcvDataLen = ci._socket.Receive(byteRcvBuffer);
                    VirtLog.SrvTrace(LogLevel.Info, "[SocketSV][Rcv][{0}] Len={1}", ci._socket.RemoteEndPoint.ToString(), rcvDataLen);

                    // Receive returns 0 when the peer has closed its side, which ends the loop.
                    if (rcvDataLen < 1) {
                        ci._bStop = true;
                        break;
                    }
                    // TCP通信の場合、送信側が正しい位置で区切る保証はない。
                    // 結局、クライアント側にもドライバ側にも受信データを一旦
                    // バッファで保持して、サイズが足りなければ足して見直すのが一番基本的だが、
                    // CLI側がそういうロジックになっていない可能性があるので、区切ってみる。
                    byte[] byteRcvBufferCut = new byte[rcvDataLen];
                    // Only the bytes actually read are passed on: a 37-byte read yields a 37-byte
                    // array, not the 10000-byte buffer.
                    System.Array.Copy(byteRcvBuffer, byteRcvBufferCut, rcvDataLen);
                    ci.PushData(byteRcvBufferCut);
                    byteRcvBufferCut = null;
                }
                // Any exception, including a reset from the peer, is handled by the catch below,
                // which closes the socket so the entry can be dropped from the list.
                if (ci._socket != null) {
                    if (ci._socket.Connected) {
                        ci._socket.Shutdown(SocketShutdown.Both);
                    }
                    ci._socket.Close();
                    ci._socket = null;
                }
            }catch {
                // The socket may already be null if Close cleared it first, and then there is
                // nothing left to close.
                Socket s = ci != null ? ci._socket : null;
                if (s != null) {
                    s.Close();
                    ci._socket = null;
                }
            }
        }
        #endregion
    }
}
