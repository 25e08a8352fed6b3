/*
 * TCP client for one IPv4 endpoint. It wraps outgoing data in the Header and Footer from
 * ConnectInfo, and a background thread pushes received chunks into a ConnectInfo buffer. Connect
 * opens the socket and starts ThreadFunc1. Send, GetRcvData and ClearRcvData are used while
 * connected. Close sets the stop flag, shuts down and closes the socket, and waits up to
 * VAL_THREAD_WAITTIME_STOP for the thread before aborting it. LockPropObj guards the address, the
 * port and the stop flag, which both the caller's thread and the receive thread read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Adapter.TCP
{
	/// <summary>
	/// Clientアプリケーションソケット
	/// </summary>
	public class SocketCL
	{
		//- PROPERTY -// 
		#region プロパティ

		/// <summary>
		/// 送信先「IP Address」
		/// </summary>
		public string SendIPAddress
		{
			get
			{
				string ret;
				lock (LockPropObj)
				{
					ret = _SendIPAddress;
				}
				return ret;
			}
			set
			{
				lock (LockPropObj)
				{
					// A value that fails VirtLib.isValidIP is dropped without notice, and the
					// previous address stays.
					if (VirtLib.isValidIP(value))
					{
						_SendIPAddress = value;
					}
				}
			}
		}

		/// <summary>
		/// ポート番号
		/// </summary>
		public int PortNo
		{
			get
			{
				int ret;
				lock (LockPropObj)
				{
					ret = _PortNo;
				}
				return ret;
			}
			set
			{
				lock (LockPropObj)
				{
					// Clamps the port into 1024–9999: 80 becomes 1024, 12345 becomes 9999, and
					// 5678 is kept.
					if (value < 1024)
					{
						_PortNo = 1024;
					}
					else if (9999 < value)
					{
						_PortNo = 9999;
					}
					else
					{
						_PortNo = value;
					}
				}
			}

		}

		/// <summary>
		/// Thread 停止フラグ true:switch off false:switch on
		/// </summary>
		private bool RcvThreadStop
		{
			get
			{
				bool ret;
				lock (LockPropObj)
				{
					ret = _bRcvThreadStop;
				}
				return ret;
			}
			set
			{
				lock (LockPropObj)
				{
					_bRcvThreadStop = value;
				}
			}
		}

		/// <summary>
		/// UseSocketのRemoteEndPoint
		/// </summary>
		private string RemoteEndPoint
		{
			get
			{
				string ret;
				lock (LockPropObj)
				{
					// Returns an empty string instead of throwing when there is no socket or no
					// remote endpoint, so log calls can use it in any state.
					if (mSocket == null)
					{
						ret = "";
					}
					else if (mSocket.RemoteEndPoint == null)
					{
						ret = "";
					}
					else
					{
						ret = mSocket.RemoteEndPoint.ToString();
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// true: 接続完了
		/// </summary>
		public bool IsConnect
		{
			get
			{
				// Returns false before Connect and after Close, since both leave mSocket null.
				if (mSocket == null)
					return false;

				return mSocket.Connected;
			}
		}

		#endregion

		//- PUBLISH METHOD -// 
		//- メソッド -//
		#region メソッド

		/// <summary>
		/// 受信データ取得。
		/// </summary>
		/// <returns>String型受信データ</returns>
		public string GetRcvData()
		{
			return _conninfo.GetRcvPacket();
		}

		/// <summary>
		/// 受信データクリア
		/// </summary>
		public void ClearRcvData()
		{
			// ClearRcvDat returns how many entries it removed, and a line is logged only when that
			// count is nonzero.
			int remcount = _conninfo.ClearRcvDat();
			if (remcount > 0)
			{
				VirtLog.TcpTrace(LogLevel.Info, "[SocketCL][{0}] Clear recieve data : cnt={1}",
					RemoteEndPoint, remcount.ToString());
			}
		}

		/// <summary>
		/// 接続する。
		/// </summary>
		/// <returns>実行結果</returns>
		public VirtResult Connect()
		{

			// Returns ALREADY_EXIST while mSocket is non-null. After the peer disconnects, the
			// receive thread closes the socket but does not null it, so Close must run before
			// Connect will try again.
			if (mSocket != null)
				return VirtResult.ALREADY_EXIST;

			try
			{
				mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

				// SendIPAddress is resolved through DNS. The first IPv4 address is preferred,
				// matching the InterNetwork socket, and the first listed address is used when
				// there is none.
				System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(SendIPAddress);
				System.Net.IPAddress ipAddr = Array.Find(hostEntry.AddressList,
					delegate(System.Net.IPAddress a) { return a.AddressFamily == AddressFamily.InterNetwork; }) ?? hostEntry.AddressList[0];
				System.Net.IPEndPoint ipEndPoint = new System.Net.IPEndPoint(ipAddr, PortNo);

				try
				{
					mSocket.Connect((System.Net.EndPoint)ipEndPoint);
				}
				catch (SocketException e)
				{
					//ローカル処理系(Clientセッションとか)で接続に失敗した場合もココ。
					mSocket.Close();
					// Nulling mSocket after a failed connect lets a later Connect try again
					// instead of returning ALREADY_EXIST.
					mSocket = null;
					VirtLog.TcpTrace(LogLevel.Error, "SocketCL Coonect Failed, ErrMsg={0}, ErrCode={1}, SockErrCode={2}, IP Address={3}, Trace={4}",
						e.Message, e.ErrorCode.ToString(), e.SocketErrorCode.ToString(), SendIPAddress, e.StackTrace.ToString());
					return VirtResult.CONNECT_ERROR;
				}
				catch (Exception e)
				{
					mSocket.Close();
					mSocket = null;
					VirtLog.TcpTrace(LogLevel.Error, "SocketCL Connect Failed, Err={0}, Trace={1}, IP Address={2}",
						e.Message, e.StackTrace.ToString(), SendIPAddress);
					return VirtResult.CONNECT_ERROR;
				}
				// RecieveThread開始
				mRcvThread = new Thread(new ThreadStart(ThreadFunc1));
				// The stop flag starts as true, so it must be cleared before Start or the receive
				// loop would exit at once.
				RcvThreadStop = false;
				mRcvThread.Start();

				VirtLog.TcpTrace(LogLevel.Info, "SocketCL Connect Success, Connected IP Address={0}", SendIPAddress);
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "SocketCL::Connect()");
				if (mSocket != null)
				{
					mSocket.Close();
					mSocket = null;
				}
				return VirtResult.EXCEPTION;
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// 指定した送信バイト配列を送信。
		/// </summary>
		/// <param name="SendData">送信バイト配列</param>
		/// <returns>実行結果</returns>
		public VirtResult Send(byte[] SendData)
		{
			try
			{
				if (mSocket == null)
				{
					return VirtResult.NOT_STARTED;
				}

				//先頭固定のHeaderを追加する
				int sndcnt = ConnectInfo.Header.Length + SendData.GetLength(0) + ConnectInfo.Footer.Length;
				// Frame layout is Header, then data, then Footer, with the footer placed at sndcnt
				// minus Footer.Length. A null SendData throws at GetLength, and the outer catch
				// returns EXCEPTION.
				byte[] packet = new byte[sndcnt];
				ConnectInfo.Header.CopyTo(packet, 0);
				SendData.CopyTo(packet, ConnectInfo.Header.Length);
				ConnectInfo.Footer.CopyTo(packet, sndcnt - ConnectInfo.Footer.Length);

				try
				{
					// The byte count Socket.Send returns is logged next to the packet length.
					int Bytes = mSocket.Send(packet);
					VirtLog.TcpTrace(LogLevel.Info, "[SocketCL][Snd][{0}] DataLen={1}, SendLen={2}",
						mSocket.RemoteEndPoint.ToString(), packet.GetLength(0), Bytes.ToString());
				}
				catch (SocketException e)
				{
					VirtLog.TcpTrace(LogLevel.Error, "SocketCL Send Failed, ErrMsg={0}, ErrCode={1}, SockErrCode={2}, IP Address={3}, Trace={4}",
						e.Message, e.ErrorCode.ToString(), e.SocketErrorCode.ToString(),
						SendIPAddress, e.StackTrace.ToString());
					return VirtResult.EXCEPTION;
				}
				catch (Exception e)
				{
					VirtLog.ExceptionTrace(e, "SocketCL::Send() - Socket.Send");
					return VirtResult.EXCEPTION;
				}
				finally
				{
					packet = null;
				}

			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "SocketCL::Send()");
				return VirtResult.EXCEPTION;
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// 指定した送信ストリングを送信(送信データエンコード時はUnicode使用)。
		/// </summary>
		/// <param name="strSendData">送信ストリング</param>
		/// <returns>実行結果</returns>
		public VirtResult Send(string strSendData)
		{
			VirtResult ret = VirtResult.SUCCESS;
			byte[] SendData = null;

			try
			{
				// Encoding.Unicode is UTF-16 little-endian, so "AB" becomes 4 bytes before the
				// frame is built.
				SendData = Encoding.Unicode.GetBytes(strSendData);
				ret = Send(SendData);
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "SocketCL::Send()");
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				SendData = null;
			}
			return ret;
		}

		/// <summary>
		/// 切断する。
		/// </summary>
		/// <returns>実行結果</returns>
		public VirtResult Close()
		{
			// Set first so the loop stops at its next check. Closing the socket below also makes a
			// blocked Receive fail, which ends the thread through its catch.
			RcvThreadStop = true;
			try
			{
				if (mSocket != null)
				{
					try
					{
						// Shutdown runs only on a connected socket. Its exceptions are logged, and
						// Close still runs after it.
						if (mSocket.Connected)
						{
							//このsocketから発信された未送信の送受信データが、まだ送受信されるかどうか。
							//true送受信を保証しない。
							mSocket.Shutdown(SocketShutdown.Both);
						}
					}
					catch (Exception e)
					{
						VirtLog.ExceptionTrace(e, "");
					}

					mSocket.Close();
				}
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "SocketCL::Close() - Scoket.Close");
			}

			// Thread開放
			try
			{
				//スレッド終了を最大5秒間待つ。5秒経過したら強制殺す・・・
				DateTime dt = DateTime.Now;
				if (mRcvThread != null)
				{
					// Polls every millisecond and pumps Windows Forms messages, so a UI thread
					// calling Close keeps responding. After 5000 ms it aborts the thread.
					while (mRcvThread.IsAlive)
					{
						Thread.Sleep(1);
						Application.DoEvents();

						if ((DateTime.Now - dt).TotalMilliseconds > VAL_THREAD_WAITTIME_STOP)
						{
							//終了待ち時間を5秒経過後スレッド強制終了
							try
							{
								mRcvThread.Abort();
							}
							catch (Exception e)
							{
								VirtLog.ExceptionTrace(e, "SocketCL::Close() - Thread.Abort");
							}
							mRcvThread = null;
							VirtLog.TcpTrace(LogLevel.Warning, "Abort thread SocketCL");
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "SocketCL::Close() - Thread Stop");
			}
			finally
			{
				// Both fields are cleared on every path, so Connect can run again. Close returns
				// SUCCESS even when steps inside it failed.
				mRcvThread = null;
				mSocket = null;
			}
			VirtLog.TcpTrace(LogLevel.Info, "SocketCL Close Success, Connected IP Address={0}", SendIPAddress);
			return VirtResult.SUCCESS;
		}

		#endregion

		//- PRIVATE METHOD EVENT -//
		#region プライベートメソッド－スレッド

		/// <summary>
		/// 受信スレッド
		/// </summary>
		private void ThreadFunc1()
		{
			int RcvLen = 0;
			// One buffer is reused for every Receive, so each chunk holds at most
			// VAL_SIZE_RECEIVEBUFFER bytes.
			byte[] rcvbuffer = new byte[VAL_SIZE_RECEIVEBUFFER];

			if (mSocket == null)
				return;

			// Captured once, so the closing log line still has the endpoint after the socket is
			// closed.
			string RemoteEndPoint = mSocket.RemoteEndPoint != null ? mSocket.RemoteEndPoint.ToString() : "";
			try
			{
				VirtLog.TcpTrace(LogLevel.Info, "[SocketCL][{0}] ---> Start thread for Recieve", RemoteEndPoint);

				while (!RcvThreadStop)
				{
					// データが届くまで待機
					// バッファをクリア
					Array.Clear(rcvbuffer, 0, rcvbuffer.GetUpperBound(0) + 1);
					// Blocks until data arrives. A return of 0 means the peer closed the
					// connection.
					RcvLen = mSocket.Receive(rcvbuffer);
					VirtLog.TcpTrace(LogLevel.Info, "[SocketCL][Rcv] Len={0}", RcvLen);

					// 受けたデータの長さが1未満の場合
					if (RcvLen < 1)
					{
						VirtLog.TcpTrace(LogLevel.Info, "SocketCL Disconnected !, Connected IP Address={0}", SendIPAddress);
						// Stops the loop and closes the socket, but leaves mSocket non-null.
						RcvThreadStop = true;
						try
						{		// ソケットを閉じる。
							mSocket.Close();
							break;
						}
						catch
						{
							break;
						}
					}

					// データ取得
					byte[] packet = new byte[RcvLen];
					// Copies only the RcvLen bytes received. TCP keeps no message boundaries, so a
					// chunk may hold part of a frame or several frames, and PushData gets it as it
					// came.
					Array.Copy(rcvbuffer, packet, RcvLen);
					_conninfo.PushData(packet);
					packet = null;
				}
			}
			catch (Exception e)
			{
				// A Receive that fails because Close shut the socket ends the thread here.
				VirtLog.ExceptionTrace(e, "SocketCL::ThreadFunc1()");
			}
			finally
			{
				VirtLog.TcpTrace(LogLevel.Info, "[SocketCL][{0}] <--- End thread for Recieve", RemoteEndPoint);
			}
			return;
		}

		#endregion

		//- MEMBER VALUE -// 
		#region メンバ変数

		private object LockPropObj = new object();
		/// <summary>
		/// Shared by the caller's thread and the receive thread. Only the RemoteEndPoint property
		/// reads it under the lock.
		/// </summary>
		private Socket mSocket = null;
		private ConnectInfo _conninfo = new ConnectInfo();
		private Thread mRcvThread = null;
		private int _PortNo = 5678;
		private string _SendIPAddress = "127.0.0.1";
		/// <summary>
		/// Stays true until Connect clears it just before starting the receive thread.
		/// </summary>
		private bool _bRcvThreadStop = true;

		// スレッド終了のために 5秒停止した後には殺すことにする
		private const int VAL_THREAD_WAITTIME_STOP = 5000;          //スレッド終了待ち時間[ms]
		private const int VAL_SIZE_RECEIVEBUFFER = 10000;           //受信バッファ最大サイズ[byte]

		#endregion

	}
}
