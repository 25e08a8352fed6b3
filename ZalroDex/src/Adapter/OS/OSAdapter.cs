/*
 * Runs one remote OS operation against a Windows or Linux target on a worker thread: a login test,
 * a shutdown, or a timed statistics collection. Start launches DoOsConnect, which copies
 * OsTargetInfo into a RemotoInfo, builds fresh Windows and Linux helper objects, and rejects
 * targets that resolve to this machine through chkMyIpaddress. It then branches on connect type
 * and OS id. Login and shutdown results go out through OsConnectEvent. Statistics runs report
 * through the server function's status, error text and file size, and WatchStatistics polls until
 * the end time. Other threads can stop a run through the stop-flag setters, which the worker polls
 * between steps.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Common.VirtProcess;
using ZalroDex.Planning.Function.VirtFunction;
using System.Threading;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;

namespace ZalroDex.Adapter.OS
{
	/// <summary>
	///		OS接続アダプタクラス
	///		ログインチェック・シャットダウン・OS統計情報取得を行う
	/// </summary>
	public class OSAdapter
	{
		#region メンバ変数
		/// <summary>
		/// Replaced on every Start call, so it refers only to the thread of the most recent run.
		/// </summary>
		public Thread OsConnectThread;	// スレッドオブジェクト

		/// <summary>
		/// 60 * 1000 gives 60000 milliseconds, one minute.
		/// </summary>
		public const int ResponseTimeout = 60 * 1000;	// レスポンスタイムアウト（ミリ秒)
		private const string SHUTDOWN_ERROR = "Shutdown Error";	// シャットダウンエラーメッセージ

		// イベントハンドラ定義
		public event OsConnectHandler OsConnectEvent;

		/// <summary>
		/// Both helpers are rebuilt at the start of every DoOsConnect run, whatever the OS id. This
		/// lets the finally block call into either one without a null check.
		/// </summary>
		private Windows WindowsOs;
		private Linux LinuxOs;
		/// <summary>
		/// Set to true by any failing step, including in the finally block. The statistics cleanup
		/// reads it to choose "Stop(Error)" and to fill ErrDetailMsg.
		/// </summary>
		private bool ErrFlg;
		/// <summary>
		/// Marks that ErrDetailMsg already holds an exception message, so the finally block keeps
		/// it instead of replacing it with a helper's LastErrMsg.
		/// </summary>
		private bool ExceptionFlg;

		/// <summary>
		/// Assigned only by the constructor that takes a server function. The statistics path and
		/// its cleanup call it without a null check.
		/// </summary>
		private VirtServerFunction myServerFnc;		// Function
		#endregion

		public StatisticsStatus adp;

		/// <summary>
		/// Holds either the caught exception's message or, for a statistics error without an
		/// exception, the LastErrMsg of the helper matching the OS id. GetErrorMsg appends it as
		/// the detail text.
		/// </summary>
		public string ErrDetailMsg { get; private set; }
		/// <summary>
		/// Kilobytes, not bytes. WatchStatistics rewrites it at every reachability check and once
		/// more in its finally block.
		/// </summary>
		public long FolderSize { get; private set; }
		public long datasize { get; private set; }
		/// <summary>
		/// Set only by constructors. DoOsConnect and getHostNameAdp each build their own RemotoInfo
		/// from it, so a run works on its own copy.
		/// </summary>
		public OSAdapter.TargetInfo OsTargetInfo { get; private set; }

		/// <summary>
		/// OS統計情報取得状況用構造体
		/// </summary>
		public struct StatisticsStatus
		{
			public StatisticsExecStatus Status;	//実行状態
			public StatisticsResultStatus ResultStatus;	//実行結果状態
			public long FolderSize; //対象格納状況（単位：KB）
		}

		/// <summary>
		/// Caller-supplied description of one target, passed by value. DoOsConnect converts it to a
		/// RemotoInfo before any use.
		/// </summary>
		public struct TargetInfo
		{
			/// <summary>
			/// May hold a host name as well as an address. chkMyIpaddress compares it to the local
			/// host name and "localhost" before trying to parse it as an IP.
			/// </summary>
			public string TargetIPAddress;			//対象IPアドレス
			public string TargetUserName;			//対象ユーザID
			public string TargetPassword;			//対象ユーザ認証情報
			// OS種類
			public OsTypeId OsId;
			// 接続形態種類
			public OsConnectType ConnectType;
			public bool VariableFlg;				// 可変フラグ  True:有効 Flase:無効
			/// <summary>
			/// WatchStatistics halves this and compares the result with TimeSpan.TotalSeconds, so
			/// it is treated as a number of seconds.
			/// </summary>
			public Int32 Interval;					//間隔
			/// <summary>
			/// Also used as the recorded start when a statistics run ends in error or suspension.
			/// </summary>
			public DateTime StartStsTime;			//S期間(開始日時)
			public DateTime EndStsTime;				//S期間(終了日時)
			/// <summary>
			/// Statistics runs reject any value containing a space before contacting the target.
			/// </summary>
			public string	outputPath;				//出力先パス
			public string workdirectory;
			public string hostname;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OSAdapter()
		{

		}

		/// <summary>
		/// コンストラクタ(接続確認・シャットダウン時)
		/// </summary>
		/// <param name="info">対象情報</param>
		public OSAdapter(OSAdapter.TargetInfo info)
		{
			// Attaches no event handler. Login and shutdown invoke OsConnectEvent without a null
			// check, so a handler must be added before Start for those types.
			OsTargetInfo = info;
		}

		/// <summary>
		/// コンストラクタ(OS統計情報取得用)
		/// </summary>
		/// <param name="info">対象情報</param>
		/// <param name="serFnc">サーバFunction</param>
		public OSAdapter(OSAdapter.TargetInfo info, VirtServerFunction serFnc)
		{
			// Statistics runs need this overload: the statistics branch, WatchStatistics and the
			// cleanup all call myServerFnc.
			OsTargetInfo = info;
			myServerFnc = serFnc;
		}

		/// <summary>
		/// コンストラクタ(イベントハンドラ指定)
		/// </summary>
		/// <param name="info">対象情報</param>
		/// <param name="handler">イベントハンドラ</param>
		public OSAdapter(OSAdapter.TargetInfo info, OsConnectHandler handler)
		{
			OsTargetInfo = info;
			// Login and shutdown results reach the caller only through this handler.
			OsConnectEvent += handler;
		}

		/// <summary>
		/// 処理開始メソッド
		/// </summary>
		public void Start()
		{
			// Start returns at once; the outcome arrives later through the event or the server
			// function's status. The thread is a foreground thread, so it keeps running until
			// DoOsConnect finishes.
			OsConnectThread = new Thread(new ThreadStart(DoOsConnect));
			OsConnectThread.Start();
		}

		/// <summary>
		/// 処理開始メソッド
		/// </summary>
		private void DoOsConnect()
		{
			// Holds the result of the latest step. The finally block turns it into the reported
			// error message, so each failing branch leaves its own result here before returning.
			OsConnectResult Ret = OsConnectResult.Success;
			string OutMsg = "";
			string ErrMsg;
			// Prefix of the CommandError message raised for an unrecognised OS id or connect type.
			string ErrTypeMsg = "Internal parameter error:";
			string	bufMsg;

			// 退避
			RemotoInfo targetOsInfo = new RemotoInfo(OsTargetInfo);

			// Only statistics runs give the helpers the server function; login and shutdown
			// helpers are built without it.
			if ( targetOsInfo.Connect == OsConnectType.OS_STATISTICS ) {
				WindowsOs = new Windows(targetOsInfo, myServerFnc);
				LinuxOs = new Linux(targetOsInfo, myServerFnc);
			}
			else {
				WindowsOs = new Windows(targetOsInfo);
				LinuxOs = new Linux(targetOsInfo);
			}

			try {

				// TypeFlg is logged as ForceChecked only for a Windows shutdown. In every other
				// case the extra line is empty.
				if ((targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN)
					&& (targetOsInfo.Id == OsTypeId.OS_WINDOWS)) {
					bufMsg = " ForceChecked =" + targetOsInfo.TypeFlg + "\n";
				}
				else {
					bufMsg = "";
				}

				// Login tries write no entry trace here; only shutdown and statistics runs are
				// logged with their parameters.
				if ( targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN ) {
					VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + "Call DoOsConnect()"
						+ "\n ConnectType  =" + targetOsInfo.Connect
						+ "\n" + bufMsg
						+ " IP Address   =" + targetOsInfo.IPAddr + "\n"
						+ " UserAccount  =" + targetOsInfo.User + "\n"
						+ " OS Type      =" + targetOsInfo.Id + "\n"
						);
				}
				else if (targetOsInfo.Connect == OsConnectType.OS_STATISTICS) {
					// Times logs the length of the collection window (end minus start) as a
					// TimeSpan, not the two timestamps.
					VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + "Call DoOsConnect()" 
						+ "\n ConnectType  =" + targetOsInfo.Connect
						+ "\n" + bufMsg
						+ " IP Address   =" + targetOsInfo.IPAddr + "\n"
						+ " UserAccount  =" + targetOsInfo.User + "\n"
						+ " OS Type      =" + targetOsInfo.Id + "\n"
						+ " Times        =" + (targetOsInfo.EndStsTime - targetOsInfo.StartStsTime) + "\n"
						+ " Interval     =" + targetOsInfo.Interval + "\n"
						+ " OutputPath   =" + targetOsInfo.OutputPath + "\n"
						+ " WorkDirPath  =" + targetOsInfo.WorkDir + "\n" 
						);
				}

				// Any self-address result stops the run before a target is touched; for statistics
				// the error is only recorded in finally, because chkMyIpaddress raises no event
				// for that connect type.
				if ((Ret = chkMyIpaddress(targetOsInfo.IPAddr, targetOsInfo.Connect)) != OsConnectResult.Success)
				{
					ErrFlg = true;
					return;
				}
				// ログインチェック
				if (targetOsInfo.Connect == OsConnectType.OS_LOGINTRY)
				{
					// 対象OSがWINDOWSの場合
					if (targetOsInfo.Id == OsTypeId.OS_WINDOWS)
					{
						// ログインチェック
						Ret = WindowsOs.execWinLoginTry(targetOsInfo, out OutMsg);
						// 出力を行う
						OsConnectEvent(Ret, OutMsg);

					}
					// 対象OSがLinuxの場合
					else if (targetOsInfo.Id == OsTypeId.OS_LINUX)
					{
						// ログインチェック
						Ret = LinuxOs.execLinLoginTry(targetOsInfo, out OutMsg);
						// 出力を行う
						OsConnectEvent(Ret, OutMsg);
					}
				}
				// OSシャットダウン
				else if (targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN)
				{
					// 対象OSがWINDOWSの場合
					if (targetOsInfo.Id == OsTypeId.OS_WINDOWS)
					{
						// シャットダウン実行
						Ret = WindowsOs.execWinShutdown(targetOsInfo, out OutMsg);
						// 出力を行う
						OsConnectEvent(Ret, OutMsg);
					}
					// 対象OSがLinuxの場合
					else if (targetOsInfo.Id == OsTypeId.OS_LINUX)
					{
						// シャットダウン実行
						Ret = LinuxOs.execLinShutdown(targetOsInfo, out OutMsg);
						// 出力を行う
						OsConnectEvent(Ret, OutMsg);
					}
					// OSIDが不正な場合
					else
					{
						// Only the shutdown branch reports an unknown OS id. The event text is the
						// prefix followed by the id's name.
						OsConnectEvent(OsConnectResult.CommandError, ErrTypeMsg + targetOsInfo.Id.ToString());
					}
				}
				// statistics collection
				else if (targetOsInfo.Connect == OsConnectType.OS_STATISTICS)
				{
					// A space anywhere in the output path ends statistics collection before any
					// remote step, with OutPathError as the result.
					if (targetOsInfo.OutputPath.Contains(" "))
					{
						VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " " + WindowsOs.LastErrMsg);
						// Setting Ret here makes the finally block produce the "Space is included
						// in the output folder path" message.
						Ret = OsConnectResult.OutPathError;
						ErrFlg = true;
						return;
					}
					// Windows steps run strictly in order: host name, counter-tool check, system
					// statistics, counter creation, then the watch loop. Any non-Success result
					// sets ErrFlg and returns, and the finally block later reads
					// WindowsOs.LastErrMsg.
					if (targetOsInfo.Id == OsTypeId.OS_WINDOWS)
					{
						// 対象サーバのホスト名称を取得する
						Ret = WindowsOs.getServHostName();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getServHostName() Error:" + WindowsOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getServHostName()    result OK");
						// When the host name read from the server differs from the stored one, the
						// stored value is updated; a mismatch is not treated as an error.
						if (targetOsInfo.HostName != WindowsOs.ServHostName) {
							// The update is keyed by the target IP, so the stored entry is found
							// by address, not by the old name.
							myServerFnc.SetHostName(targetOsInfo.IPAddr, WindowsOs.ServHostName);
						}

						// The stop flag is polled only between steps, so a stop request ends the
						// run at the next check and the finally block still cleans up and reports
						// "Stop(Suspend)".
						if (WindowsOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						// 取得対象サーバのパフォーマンスモニタのバージョンチェック
						Ret = WindowsOs.isCheckPerfmon();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " isCheckPerfmon() Error:" + WindowsOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " isCheckPerfmon()    result OK");

						if (WindowsOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}

						Ret = WindowsOs.getSystemStatistics();
						if ( Ret != OsConnectResult.Success )
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getSystemStatistics() Error:" + WindowsOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getSystemStatistics()    result OK");

						if (WindowsOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						// 対象サーバにCounterを作成
						Ret = WindowsOs.CreateStatisticsCounter(ref OutMsg);
						// Whatever counters and accounts were created up to a failure are removed
						// in the finally block, guarded by WindowsOs.CreateCounterLog and
						// CreateTargetServAccount.
						if ( Ret != OsConnectResult.Success )
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " CreateStatisticsCounter() Error:" + WindowsOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " CreateStatisticsCounter()    result OK");

						if (WindowsOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						// 測定終了時刻まで、間隔ごとに対象サーバの状態を監視する
						Ret = WatchStatistics(targetOsInfo);

						// The call above is this class's own WatchStatistics, which blocks until
						// the end time, a stop request, or a failure.
						if ( Ret != OsConnectResult.Success )
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " WatchStatistics() Error:" + WindowsOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " WatchStatistics()    result OK");
					}
					else if (targetOsInfo.Id == OsTypeId.OS_LINUX)
					{
						// Linux steps run in order: command check, host name, work directory,
						// shell creation, shell upload, remote collection, then result download.
						// Each step after the first is skipped on a stop request.
						Ret = LinuxOs.checkExistLinCmd();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " checkExistLinCmd() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " checkExistLinCmd()    result OK");

						if (LinuxOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}

						//対象サーバのホスト名を取得する
						Ret = LinuxOs.getHostName();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getHostName() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						// Here the host name is updated before the success trace, unlike the
						// Windows branch.
						if (targetOsInfo.HostName != LinuxOs.ServHostName) {
							myServerFnc.SetHostName(targetOsInfo.IPAddr, LinuxOs.ServHostName);
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " getHostName()    result OK");

						if (LinuxOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						// ワークディレクトリの作成
						Ret = LinuxOs.createWorkDir();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " createWorkDir() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " createWorkDir()    result OK");

						if (LinuxOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						//出力用シェルの作成
						LinuxOs.createShell();
						// The return value of createShell is not examined, so this trace is
						// written after every call.
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " createShell()    result OK");

						if (LinuxOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						//取得用シェルの転送
						Ret = LinuxOs.scp_FileSend();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " scp_FileSend() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " scp_FileSend()    result OK");

						if (LinuxOs.StopStsFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Stop Demand.");
							return;
						}
						//収集用シェルの実行
						Ret = LinuxOs.WatchStatistics();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " WatchStatistics() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						// No stop check sits between the remote collection and the download, so
						// once collection returns Success the result files are always fetched.
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " WatchStatistics()    result OK");

						//取得ファイルの取得
						Ret = LinuxOs.scp_FileGet();
						if (Ret != OsConnectResult.Success)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " scp_FileGet() Error:" + LinuxOs.LastErrMsg);
							ErrFlg = true;
							return;
						}
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " scp_FileGet()    result OK");
					}
					else
					{
						// This branch is reached only when the connect type is OS_STATISTICS, so
						// this shutdown test never holds and an unknown OS id under statistics
						// raises no event.
						if (targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN)
						{
							OsConnectEvent(OsConnectResult.CommandError, ErrTypeMsg + targetOsInfo.Id.ToString());
						}

					}
				}
				else
				{
					// ConnetctType
					if (targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN)
					{
						OsConnectEvent(OsConnectResult.CommandError, ErrTypeMsg + targetOsInfo.Connect.ToString());
					}
				}
			}
			//COM エラー（自身アドレスの指定、ＯＳ指定間違い等を考慮）
			catch (System.Runtime.InteropServices.COMException cex)
			{
				VirtLog.ExceptionTrace(cex, "");
				ErrFlg = true;
				ExceptionFlg = true;
				// A COM failure maps to NetworkException, and no event is raised, even for
				// shutdown.
				Ret = OsConnectResult.NetworkException;
				ErrDetailMsg = cex.Message;
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "");
				ErrFlg = true;
				ExceptionFlg = true;
				ErrDetailMsg = ex.Message;
				// Any other exception maps to the generic Exception result.
				Ret = OsConnectResult.Exception;

				// Login and statistics runs report exceptions through ErrDetailMsg and the server
				// status instead of the event.
				if ( targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN ) {
					OsConnectEvent(OsConnectResult.Exception, ex.Message);
				}
			}
			finally
			{
				try
				{
					// The finally block runs for every connect type, but all cleanup and status
					// work below is limited to statistics runs.
					VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + "===> " + OsTargetInfo.TargetIPAddress + " finally Start - DoOsConnect()");

					//テンポラリフォルダ
					string rmtPath = VirtLib.GetFullPathByExeDir(@"..\TmpData");

					// wmicBat削除
					WindowsOs.deleteWmicbat();
					// The wmic batch deletion above runs for every run; from here on only
					// statistics runs are handled.
					if ( targetOsInfo.Connect == OsConnectType.OS_STATISTICS )
					{
						// On error, both helpers' messages are logged together, because only the
						// OS id decides which one is meaningful.
						if (ErrFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress
								+ " ErrorType:" + Ret
								+ " ErrorMsg: " + WindowsOs.LastErrMsg + LinuxOs.LastErrMsg);

							// 例外処理情報を上書しないよう制御
							if (!ExceptionFlg)
							{
								// ステータス
								if (targetOsInfo.Id == OsTypeId.OS_WINDOWS)
								{
									// Windows targets take the detail text from the Windows
									// helper; every other id takes it from the Linux helper.
									ErrDetailMsg = WindowsOs.LastErrMsg;
								}
								else
								{
									ErrDetailMsg = LinuxOs.LastErrMsg;
								}
							}
						}

						// Windowsのパフォーマンスカウンタログを作成した場合は削除処理を行う
						if (WindowsOs.CreateCounterLog)
						{
							// Each local log file gets at most five delete attempts, with no wait
							// between them.
							const int retryCnt = 5;		// リトライ回数
							VirtProcess PerfProc = new VirtProcess(60);
							// rmtPath is the TmpData folder one level above the executable's
							// directory. Local copies of counter logs and the Linux work-folder
							// marker are looked for there.
							DirectoryInfo dirInfo = new DirectoryInfo(rmtPath);
							// Each counter log is deleted on the target first, then its local
							// copy. All logs share one VirtProcess.
							foreach (string LogName in WindowsOs.PerfConterLogNameArray)
							{
								// パフォーマンスモニタの削除を行う
								OsConnectResult DelRet = WindowsOs.deletePerfmonLog(LogName, PerfProc);
								// The local log file is deleted only when removing the remote
								// counter log succeeded; otherwise it stays for inspection.
								if (DelRet != OsConnectResult.Success)
								{
									VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + LogName + WindowsOs.LastErrMsg);
								}
								else
								{
									// 指定回数以内でログファイルの削除を試みる
									int deleteRetry = 0;
									//テンポラリフォルダ
									if ( dirInfo.Exists )
									{
										// The local copy has the same file name as the counter
										// log.
										FileInfo fInfo = new FileInfo(rmtPath + "\\" + LogName);
										if (fInfo.Exists)
										{
											// Up to 5 attempts; only IOException is retried, so
											// any other exception leaves the loop and goes to the
											// outer catch of the finally block.
											for (int retryN = 0; retryN < retryCnt; ++retryN)
											{
												try
												{
													// Breaking here on success ends the retry loop after
													// the first good delete.
													fInfo.Delete();
													// ループを抜けるための処理
													break;
												}
												catch (IOException ex)
												{
													VirtLog.Trace(LogType.AdpOs, LogLevel.Warning, VirtLog._FncLine() + "Delete Failed. LogName:" + LogName + " Msg:" + ex.Message);
													deleteRetry++;
													// The counter and the for-loop bound are both five.
													// Five IOExceptions in a row raise deleteRetry to 5,
													// log the final error and leave the loop.
													if (deleteRetry >= retryCnt)
													{
														VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + "Delete RetryCnt Over Failed. LogName:" + LogName);
														break;
													}
												}
											}
										}
									}
								}
							}
							// CSVファイルのマージ
							WindowsOs.CsvFileMerge();
						}

						// 取得対象サーバ上に作成したパフォーマンスモニタ実行用のアカウントを削除する
						if (WindowsOs.CreateTargetServAccount)
						{
							// The temporary account on the target is removed whether the run
							// succeeded, failed or was stopped.
							WindowsOs.DeleteTargetServPerfmonAccount();
						}

						// ワークフォルダの削除（エラー、正常どちらでも実施する）
						if (LinuxOs.CreateWorkFolder)
						{
							//ワークスペースの削除
							OsConnectResult WorkRet = LinuxOs.DeleteWorkSpece();
							// A failed workspace deletion turns an otherwise successful run into
							// an error, with the deletion result replacing Ret.
							if (WorkRet != OsConnectResult.Success)
							{
								ErrFlg = true;
								// Example: a run that completed collection but failed workspace
								// deletion is reported as Stop(Error) with the deletion's result.
								Ret = WorkRet;
							}
							else
							{
								// The local marker name is the fixed prefix followed by the target
								// IP. It is deleted only after the remote workspace is gone.
								string LinWorkFolderName = "VNaviWorkFolder_" + targetOsInfo.IPAddr;
								FileInfo LinWorkFolderFile = new FileInfo(rmtPath + "\\" + LinWorkFolderName);
								if (LinWorkFolderFile.Exists)
								{
									LinWorkFolderFile.Delete();
								}
							}
							// 作成したシェルファイルの削除
							if (LinuxOs.CreateLinuxShell)
							{
								// Shell deletion is nested inside the work-folder check, so it
								// happens only when a work folder was created.
								LinuxOs.DeleteShell();
							}
						}

						// ステータス
						if (ErrFlg)
						{
							// Precedence is error, then suspension, then completion. Example: a
							// stop request followed by a failed workspace deletion ends as
							// Stop(Error).
							myServerFnc.SetStatisticStatus(targetOsInfo.IPAddr, "Stop(Error)");
							ErrMsg = GetErrorMsg(Ret, ErrDetailMsg);
							myServerFnc.SetErrorMsg(targetOsInfo.IPAddr, ErrMsg);
							// The end time recorded is the moment cleanup finishes, not the
							// planned end time.
							myServerFnc.SetStartEndTime(
								  targetOsInfo.IPAddr
								, targetOsInfo.StartStsTime.ToString(), System.DateTime.Now.ToString());
						}
						else if (WindowsOs.StopStsFlg
							  || LinuxOs.StopStsFlg)
						{
							myServerFnc.SetStatisticStatus(targetOsInfo.IPAddr, "Stop(Suspend)");
							myServerFnc.SetStartEndTime(
								  targetOsInfo.IPAddr
								, targetOsInfo.StartStsTime.ToString(), System.DateTime.Now.ToString());
						}
						else
						{
							// A completed run records no start and end times here.
							myServerFnc.SetStatisticStatus(targetOsInfo.IPAddr, "Stop(Complete)");
						}

						//OSAdapterインスタンス削除処理
						myServerFnc.RemoveAdapterObj(targetOsInfo.IPAddr);

						// This trace follows the status update and the removal of the adapter from
						// the server function, so it is the last statistics step.
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + OsTargetInfo.TargetIPAddress + " Server Statistics Collect Finish");
					}

				}
				catch (Exception ex)
				{
					// A cleanup failure is only logged and reported; it is not rethrown, so the
					// closing trace below still runs.
					VirtLog.ExceptionTrace(ex, "");
					// Errors during cleanup are reported only when they can be: by event for
					// shutdown, and by status only when a server function exists.
					if ( targetOsInfo.Connect == OsConnectType.OS_SHUTDOWN )
					{
						OsConnectEvent(OsConnectResult.Exception, ex.Message);
					}
					else if ( targetOsInfo.Connect == OsConnectType.OS_STATISTICS && myServerFnc != null )
					{
						// The myServerFnc null check guards this report when a statistics run was
						// built without a server function.
						myServerFnc.SetStatisticStatus(targetOsInfo.IPAddr, "Stop(Error)");
						ErrMsg = GetErrorMsg(OsConnectResult.Exception, ex.Message);
						myServerFnc.SetErrorMsg(targetOsInfo.IPAddr, ErrMsg);

						// OSAdapterインスタンス削除処理
						myServerFnc.RemoveAdapterObj(targetOsInfo.IPAddr);

					}
				}

				// Written after every run, even when cleanup raised an exception.
				VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + "<=== " + OsTargetInfo.TargetIPAddress + " finally End - DoOsConnect()");
			}
		}
		/// <summary>
		/// 統計情報収集メソッド
		/// </summary>
		/// <returns> OsConnectResult</returns>
		private OsConnectResult WatchStatistics(RemotoInfo Target)
		{
			// Holds the result of the latest counter stop, update or start command. It is also
			// written into the warning traces.
			OsConnectResult WRet = OsConnectResult.Success;
			OsConnectResult hostRet = OsConnectResult.Success;
			DirectoryInfo dirInfo;
			// One VirtProcess is shared by every stop, update and start command issued during this
			// watch.
			VirtProcess PerfonProc = new VirtProcess(60);
			string IPAddress = Target.IPAddr;
			// Reachability is checked every half interval and never more often than every 10
			// seconds; for example, Interval 60 gives 30 seconds and Interval 8 gives 10.
			int watchTime = OSAdapter.getWatchTime(Target.Interval);
			// Starting from now means the first reachability check waits a full watchTime; it does
			// not happen on entry.
			DateTime lastWatchDateTime = DateTime.Now;
			// Reset at the first failure and again at recovery. isWatchTimeOut measures from this
			// value.
			DateTime lastWatchErrorDateTime = DateTime.Now;
			TimeSpan ts;
			string serverHostName;
			bool errFlg = false;		//結果ファイル取得でエラー、復旧！
			bool nwErrFlg = false;	//vNetで、NW障害発生！

			try
			{
				// Status and size are reported before the end-time test, so even an immediate
				// CollectTimeOver passes through the finally block.
				myServerFnc.SetStatisticStatus(IPAddress, "Run");
				myServerFnc.SetFileSize(IPAddress, "0");

				//測定終了時刻を過ぎていたら処理を行わない
				if (WindowsOs.PerfEndTime < DateTime.Now)
				{
					// Returning here still runs the finally block. DoOsConnect then sets ErrFlg,
					// and the user sees the "collection end time has been passed" message.
					return OsConnectResult.CollectTimeOver;
				}

				VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + IPAddress + " WatchStatistics Start.");
				// The loop is bounded by the Windows helper's end time, not by the target info's
				// end time.
				while (WindowsOs.PerfEndTime > DateTime.Now)
				{
					// stop request recv
					if (WindowsOs.StopStsFlg)
					{
						VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + IPAddress + " Stop Demand.");
						break;
					}
					// watch hostname
					ts = DateTime.Now - lastWatchDateTime;
					// The loop sleeps one second, so checks happen within about one second of each
					// due time.
					if (ts.TotalSeconds > watchTime)
					{
						// Queries through a fresh OS object built from OsTargetInfo, so it does
						// not touch WindowsOs state or its stop flag.
						hostRet = getHostNameAdp(out serverHostName);
						// A network exception gets an extra warning here and is then handled by
						// the general failure branch below.
						if (hostRet == OsConnectResult.NetworkException)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Warning, VirtLog._FncLine()
								+ WRet
								+ WindowsOs.OutMsg.Replace("\r\n", " ")
								+ WindowsOs.ErrMsg.Replace("\r\n", " "));
						}
						// Any non-Success host-name result counts as a connection failure.
						if (hostRet != OsConnectResult.Success || nwErrFlg)
						{
							VirtLog.Trace(LogType.AdpOs, LogLevel.Warning, VirtLog._FncLine()
								+ WRet
								+ WindowsOs.OutMsg.Replace("\r\n", " ")
								+ WindowsOs.ErrMsg.Replace("\r\n", " "));
							// The counters are stopped and the CSVs merged only on the first
							// failure; later failures only test the timeout measured from that
							// first failure.
							if (!errFlg)
							{
								foreach (string perfName in WindowsOs.PerfConterLogNameArray)
								{
									// Each counter log is stopped in turn. The first failure
									// returns at once, leaving later logs untouched.
									WRet = WindowsOs.ExecPerfCmd(PerfonProc, "stop " + perfName, "stop " + perfName);
									if (WRet != OsConnectResult.Success)
									{
										VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine()
											+ IPAddress + " logman stop failed. LogName:" + perfName
											+ " Msg:" + WindowsOs.OutMsg.Replace("\r\n", " ") + WindowsOs.ErrMsg.Replace("\r\n", " "));
										// If any stop command fails, the watch ends with that
										// result and the run is treated as an error.
										return WRet;
									}
								}
								// CSVファイルのマージ
								WindowsOs.CsvFileMerge();
								// Set only after every counter stopped and the CSVs were merged,
								// so a failed stop leaves errFlg false.
								errFlg = true;
								//ステータスをRunのままにしておくと、エラー後稼働が出来なくなるのでFailedへ変更！
								myServerFnc.SetStatisticStatus(IPAddress, "Run(Fail)");
								lastWatchErrorDateTime = System.DateTime.Now;
							}
							else
							{
								// The timeout counts from the first failure, so a long outage ends
								// the watch with ResponseTimeout once StatisticsTimeOut seconds
								// have passed.
								if (isWatchTimeOut(lastWatchErrorDateTime))
								{
									// Example: with StatisticsTimeOut of 300, failures continuing
									// for 300 seconds after the first one end the watch.
									return OsConnectResult.ResponseTimeout;
								}
							}
						}
						else
						{
							// 上記チェックでNW障害OKの場合は、下記処理実行
							//サーバ情報CSVを退避
							if (errFlg == true){
								// On recovery, each existing CSV is moved aside as _BASE.csv so
								// the restarted counters write a fresh file.
								foreach (string csvPath in WindowsOs.CsvPath)
								{
									if (File.Exists(csvPath + ".csv")) 
									{
										// File.Copy is called without overwrite, so it throws when
										// the _BASE.csv file already exists. That exception
										// reaches the catch below.
										File.Copy(csvPath + ".csv", csvPath + "_BASE.csv");
										File.Delete(csvPath + ".csv");
									}
								}
								//logman update
								foreach (string perfName in WindowsOs.PerfConterLogNameArray)
								{
									//logman update
									WRet = WindowsOs.ExecPerfCmd(PerfonProc, "update " + perfName + WindowsOs.PrmEndStsTime + WindowsOs.PerfUserLogin, "update " + perfName);
									// For each log, update runs before start. The update carries
									// the end time and login parameters.
									if (WRet != OsConnectResult.Success)
									{
										VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine()
											+ IPAddress + " logman update failed. LogName:" + perfName
											+ " Msg:" + WindowsOs.OutMsg.Replace("\r\n", " ") + WindowsOs.ErrMsg.Replace("\r\n", " "));
										return WRet;
									}
									WRet = WindowsOs.ExecPerfCmd(PerfonProc, "start " + perfName, "start " + perfName);
									if (WRet != OsConnectResult.Success)
									{
										VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine()
											+ IPAddress + " logman start failed. LogName:" + perfName
											+ " Msg:" + WindowsOs.OutMsg.Replace("\r\n", " ") + WindowsOs.ErrMsg.Replace("\r\n", " "));
										return WRet;
									}
								}
								// Cleared only after every log was updated and restarted.
								errFlg = false;
								//ステータスをRunのままにしておくと、エラー後稼働が出来なくなるのでRunへ戻す処理
								myServerFnc.SetStatisticStatus(IPAddress, "Run");
								lastWatchErrorDateTime = System.DateTime.Now;
							}
						}

						// フォルダーサイズ計算（取得）
						dirInfo = new DirectoryInfo(WindowsOs.outputServFilePath);
						// Bytes are converted to KB with whole-number division; for example,
						// 1536000 bytes gives 1500.
						FolderSize = GetDirectorySize(dirInfo) / 1024;
						
						//フォルダーサイズをサーバプロパティテーブルに上げる
						myServerFnc.SetFileSize(IPAddress, FolderSize.ToString());
						// The next check is timed from the end of this one, including the time
						// spent on commands and the size scan.
						lastWatchDateTime = System.DateTime.Now;
					}
					// 一秒スリープ
					Thread.Sleep(1000);
				}
				VirtLog.Trace(LogType.AdpOs, LogLevel.Info, VirtLog._FncLine() + IPAddress + " WatchStatistics End.");

				// Reached when the end time passes or a stop is requested.
				return OsConnectResult.Success;
			}
			catch (Exception ex)
			{
				//テストログ
				VirtLog.ExceptionTrace(ex, "");
				// Rethrowing with "throw ex" resets the stack trace; the exception is already
				// logged here, and the finally block still reports the size and the "Setting(End)"
				// status.
				throw ex;
			}
			finally
			{
				// フォルダーサイズ計算（取得）
				dirInfo = new DirectoryInfo(WindowsOs.outputServFilePath);
				// Runs on every exit, so the last reported size matches the output folder at the
				// end of the watch.
				FolderSize = GetDirectorySize(dirInfo) / 1024;
				//フォルダーサイズをサーバプロパティテーブルに上げる
				myServerFnc.SetFileSize(IPAddress, FolderSize.ToString());
				// An intermediate status. DoOsConnect's finally block later overwrites it with one
				// of the Stop statuses.
				myServerFnc.SetStatisticStatus(IPAddress, "Setting(End)");
			}
		}

		/// <summary>
		/// Reads the host name on its own connection. On failure, name holds the readable error
		/// message instead of a host name.
		/// </summary>
		public OsConnectResult getHostNameAdp(out string name)
		{
			Windows Win_Os;
			Linux Lin_Os;
			OsConnectResult ret = OsConnectResult.OtherError;

			// Assigning the out parameter first guarantees it holds a value on every return,
			// including the exception paths, where it stays empty.
			name = "";
			try {
				RemotoInfo targetOsInfo = new RemotoInfo(OsTargetInfo);
				name = "";
				
				// Connect comes from OsTargetInfo, so for statistics runs no event is raised on a
				// self-address hit.
				if ((ret = chkMyIpaddress(targetOsInfo.IPAddr, targetOsInfo.Connect)) != OsConnectResult.Success)
				{
					// A self-address hit puts GetErrorMsg's text into name; for LocalIPAddr that
					// text carries no detail message.
					VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine());

					name = GetErrorMsg(ret, "");
					return ret;
				}
				   
				// 対象OSタイプ判定
				if (targetOsInfo.Id == OsTypeId.OS_WINDOWS)
				{
					// This helper is built without the server function and is discarded after the
					// call, so a periodic check leaves the collecting helper's state untouched.
					Win_Os = new Windows(targetOsInfo);
					// 対象サーバのホスト名称を取得する
					ret = Win_Os.getServHostName();
					if (ret != OsConnectResult.Success)
					{
						VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + Win_Os.LastErrMsg);
						name = GetErrorMsg(ret, Win_Os.LastErrMsg);
						return ret;
					}
					
					name = Win_Os.ServHostName;
				}
				else
				{
					// Any OS id other than Windows is treated as Linux here.
					Lin_Os = new Linux(targetOsInfo);
					ret = Lin_Os.getHostName();
					if (ret != OsConnectResult.Success)
					{
						VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + Lin_Os.LastErrMsg);
						name = GetErrorMsg(ret, Lin_Os.LastErrMsg);
						return ret;
					}

					name = Lin_Os.ServHostName;
				}

				return ret;
			}
			//COM エラー（自身アドレスの指定、ＯＳ指定間違い等を考慮）
			catch (System.Runtime.InteropServices.COMException cex)
			{
				VirtLog.ExceptionTrace(cex, "");
				// COM failures are reported as NetworkException, which WatchStatistics logs with
				// an extra warning.
				return OsConnectResult.NetworkException;
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "");
				return OsConnectResult.Exception;
			}
		}


		#region local method

		/// <summary>
		/// 自己のIPアドレスに対して実行しようとした場合にエラーを返す
		/// </summary>
		/// <returns> OsConnectResult</returns>
		private OsConnectResult chkMyIpaddress(string TargetIp, OsConnectType Type)
		{
			OsConnectResult Ret = OsConnectResult.Success;

			// 指定IPが自身名と同名かチェック
			if ((String.Compare(TargetIp, Dns.GetHostName(), true) == 0) 
				|| (String.Compare(TargetIp, "localhost", true) == 0))
			{
				// 自身アドレス指定のエラー処理を行う
				VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + "ErrorType:" + OsConnectResult.LocalIPAddr);
				// Statistics runs raise no event here. The caller sees only the returned result.
				if ( Type != OsConnectType.OS_STATISTICS ) {
					OsConnectEvent(OsConnectResult.LocalIPAddr, "");
				}
				Ret = OsConnectResult.LocalIPAddr;
			}
			// The loopback and local-list checks apply only to strings that parse as an IP
			// address.
			if (VirtLib.isValidIP(TargetIp))
			{
				// 指定IPアドレスを生成
				IPAddress TargetIpAddress = IPAddress.Parse(TargetIp);
				// 生成したIPアドレスが自身アドレスかチェック
				if (IPAddress.IsLoopback(IPAddress.Parse(TargetIp)))
				{
					// 自身アドレス指定のエラー処理を行う
					VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + "ErrorType:" + OsConnectResult.LocalIPAddr);
					if (Type != OsConnectType.OS_STATISTICS)
					{
						OsConnectEvent(OsConnectResult.LocalIPAddr, "");
					}
					Ret = OsConnectResult.LocalIPAddr;
				}
				// Starts empty, so the loop below finds no match if the local list cannot be read.
				List<string> RetList = new List<string>();
				// 自身のIPアドレス一覧を取得
				VirtResult bRet = VirtLib.GetLocalIpList(out RetList);
				if ( bRet != VirtResult.SUCCESS ) {
					VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + "ErrorType:" + OsConnectResult.NetworkError);
					if (Type != OsConnectType.OS_STATISTICS)
					{
						OsConnectEvent(OsConnectResult.NetworkError, "");
					}
					Ret = OsConnectResult.NetworkError;
				}
				// The comparison is exact text, so the target must be written the same way as the
				// local list entry to match.
				foreach (string UsedIpString in RetList)
				{
					if (UsedIpString == TargetIp)
					{
						// 自身アドレス指定のエラー処理を行う
						VirtLog.Trace(LogType.AdpOs, LogLevel.Error, VirtLog._FncLine() + "ErrorType:" + OsConnectResult.LocalIPAddr);
						if (Type != OsConnectType.OS_STATISTICS)
						{
							OsConnectEvent(OsConnectResult.LocalIPAddr, "");
						}
						Ret = OsConnectResult.LocalIPAddr;
					}
				}
			}
			// Success only when no check matched and the local list was read.
			return Ret;
		}
		/// <summary>
		/// ディレクトリのサイズを計算する
		/// </summary>
		/// <param name="dirInfo"></param>
		/// <returns></returns>
		private long GetDirectorySize(DirectoryInfo dirInfo)
		{
			// Sums file lengths in bytes, recursing into each subdirectory. Example: files of 1000
			// and 536 bytes plus a subfolder holding 2048 bytes give 3584.
			long iSize = 0;

			// GetFiles and GetDirectories throw if the folder does not exist or cannot be read.
			// The exception passes to the caller.
			foreach (FileInfo fi in dirInfo.GetFiles())
			{
				iSize = iSize + fi.Length;
			}

			foreach (DirectoryInfo di in dirInfo.GetDirectories())
			{
				iSize = iSize + GetDirectorySize(di);
			}

			return iSize;
		}

		/// <summary>
		/// 二重引用符追加メソッド
		/// </summary>
		/// <param name="buf">任意の文字列。</param>
		/// <returns>二重引用符を追加後の文字列</returns>
		public static string setDoubleQuotation(string buf)
		{
			// 二重引用符追加
			return buf = "\"" + buf + "\"";
		}

		/// <summary>
		/// 二重引用符追加メソッド
		/// </summary>
		/// <param name="buf">任意の文字列。</param>
		/// <returns>二重引用符を追加後の文字列</returns>
		public static string SetDoubleQuotation(string buf)
		{
			// Example: abc becomes "abc". A value already wrapped in quotes is returned unchanged.
			string ret = "";

			// null or 空チェック
			if (!string.IsNullOrEmpty(buf) )
			{
				// 二重引用符付きの場合はそのまま
				if (buf.StartsWith("\"") && buf.EndsWith("\""))
				{
					// A single quote character both starts and ends with a quote, so a lone " is
					// returned as it is.
					ret = buf;
				}
				else
				{
					ret = setDoubleQuotation(buf);
				}
			}
			else
			{
				// Null and empty both become a pair of quote characters, never null.
				ret = "\"\"";
			}
			return ret;
		}

		/// <summary>
		/// Linux用フォルダサイズの取得
		/// </summary>
		/// <returns></returns>
		public long getLinuxFolderSize()
		{
			// Returns 0 before the first run creates the helper. After a run it reports that run's
			// value.
			if (LinuxOs != null)
			{
				return LinuxOs.FolderSize;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// WindowsOS用統計ストップフラグ設定メソッド
		/// </summary>
		/// <param name="flg">設定対象のStopStsFlgの値</param>
		public void setWindowsStaticticsStopFlg(bool flg)
		{
			//Nullのチェック
			if (WindowsOs != null)
			{
				// Called from other threads while a run is in progress. Before DoOsConnect builds
				// the helper the call does nothing, and a new run replaces the helper, so a flag
				// does not carry over between runs.
				WindowsOs.StopStsFlg = flg;
			}
		}
		/// <summary>
		/// LinuxOS用統計ストップフラグ設定メソッド
		/// </summary>
		/// <param name="flg">設定対象のStopStsFlgの値</param>
		public void setLinuxStaticticsStopFlg(bool flg)
		{
			//Nullのチェック
			if (LinuxOs != null)
			{
				// Same rules as the Windows setter: no effect before the helper exists, and no
				// carry-over to a new run.
				LinuxOs.StopStsFlg = flg;
			}
		}

		/// <summary>
		/// 測定値取得時間算出メソッド
		/// </summary>
		/// <param name="Interval"></param>
		/// <returns></returns>
		public static int getWatchTime(int Interval)
		{
			int defValue = 10;	//初期値

			// With integer division, an Interval under 20 yields the 10 second floor.
			if (Interval / 2 < defValue)
			{
				return defValue;
			}
			else
			{
				// Example: Interval 61 gives 30, because integer division drops the remainder.
				return Interval / 2;
			}
		}

		/// <summary>
		/// 測定値取得報告タイムアウト判定メソッド
		/// </summary>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static bool isWatchTimeOut(DateTime offset)
		{
			DateTime now = System.DateTime.Now;
			TimeSpan ts = now - offset;
			// StatisticsTimeOut comes from the option settings and is compared in seconds.
			int waitTime = CResource.option.StatisticsTimeOut;

			// The comparison is inclusive, so reaching the limit exactly counts as a timeout.
			if (ts.TotalSeconds >= waitTime)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// エラー結果メッセージ取得
		/// </summary>
		/// <param name="Ret"></param>
		/// <param name="DetailMsg"></param>
		/// <returns></returns>
		private String GetErrorMsg(OsConnectResult Ret, string DetailMsg)
		{
			// Maps a result code to a multi-line user message. Success gives an empty string, and
			// unlisted codes fall to the default text.
			string RetMsg = "";
			try
			{
				switch (Ret)
				{
					case OsConnectResult.Success:
						RetMsg = "";
						break;

					case OsConnectResult.IPError:
						RetMsg	= "Check the settings of server information.\r\n"
								+ "  reason: The IP address is invalid or the server is Windows.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.NoSSHPort:
						RetMsg	= "Check the settings of server information.\r\n"
								+ "  reason: The port of the SSH component is not opened.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;
						
					case OsConnectResult.ResponseTimeout:
						RetMsg	= "Check the network between server and your computer.\r\n"
								+ "  reason: response timeout.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;


					case OsConnectResult.RPCUnavailable:
						RetMsg  = "Check the following.\r\n"
								+ " 1. Is the IP address of server correct?\r\n"
								+ " 2. Is the network between server and your computer connected?\r\n"
								+ " 3. Is the settings of firewall of server correct?\r\n"
								+ " 4. Is the server Windows?\r\n"
								+ "  reason: RPC Unavailable.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.UserError:
						RetMsg  = "Check the settings of server information.\r\n"
								+ "  reason: The user ID or password is invalid.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					// Both access-rejection results share the shutdown-authority message.
					case OsConnectResult.AccessRejection:
					case OsConnectResult.NoCommandRight:
						RetMsg	= "Check the settings of server information.\r\n"
								+ "And is the user ID and password of guest OS of source LPAR correct?\r\n"
								+ "  reason: There is no authority that shutdown.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;
						
					case OsConnectResult.OtherError:
						RetMsg  = "Check the settings of server information.\r\n"
								+ "  reason: other error occurred.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.ExecPerfmonError:
						RetMsg  = "Check account ID and the password.\r\n"
									+ "  reason: Neither account ID nor the password between servers are the same.\r\n"
									+ "\r\n"
									+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.NetworkException:
						RetMsg	= "Check the following.\r\n"
								+ " 1. Is the IP address of Server correct?\r\n"
								+ " 2. Is the network between Server and your computer connected?\r\n"
								+ " 3. Is the settings of firewall of Server correct?\r\n"
								+ " 4. Is the Server Windows?\r\n"
								+ "  reason: Connect Error.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.NoExistFile:
						RetMsg  = "Check the settings of server information.\r\n"
								+ "  reason: CSV doesn't exist in the server.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					// This case and the network-error, local-address and output-path cases append
					// only the result name, never DetailMsg.
					case OsConnectResult.NoExistWorkFolderPath:
						RetMsg  = "Check the settings of Linux server information.\r\n"
								+ "  reason: work folder doesn't exist in the Linux server.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString();
						break;

					case OsConnectResult.NoExistLinCmd:
						RetMsg  = "Check the command is installed.\r\n"
								+ "  reason: collection command doesn't exist in the Linux server.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.NetworkError:
						RetMsg	= "Check the network between Server and your computer.\r\n"
								+ "  reason: your computer dosen't connect with the network.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString();
						break;

					case OsConnectResult.LocalIPAddr:
						RetMsg  = "Check the settings of Server information.\r\n"
								+ "  reason: The specified IP address is equal to IP address of your computer.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString();
						break;

					case OsConnectResult.OutPathError:
						RetMsg  = "Check the settings of output folder path.\r\n"
								+ "  reason: Space is included in the output folder path.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString();
						break;
						
					case OsConnectResult.CollectTimeOver:
						RetMsg	= "Check the settings of Times.\r\n"
								+ "  reason: It takes time for the setting, and the collection end time has been passed.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;
					
					case OsConnectResult.ExecCmdError:
						RetMsg	= "Please retry statistics data collention.\r\n"
								+ "  reason: It stopped because of the error that OS issued when the collection command was executed.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					case OsConnectResult.Exception:
						RetMsg	= "The unexpected error occurred while executing it.\r\n"
								+ "Reboot the program and retry.\r\n"
								+ "  reason: Exception.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;

					// Any code without its own case, including ones added later, lands here with
					// the result name and detail.
					default:
						RetMsg	= "The unexpected error occurred while executing it.\r\n"
								+ "Reboot the program and retry.\r\n"
								+ "  reason: default case error.\r\n"
								+ "\r\n"
								+ "  detail:   result=" + Ret.ToString() + ", msg=" + (DetailMsg != null ? DetailMsg.ToString() : "");
						break;
				}
			}
			catch (Exception ex)
			{
				// A failure while building the text yields an empty message instead of an
				// exception.
				VirtLog.ExceptionTrace(ex, "OSAdapter::GetErrorMsg()");
				RetMsg = "";
			}
			return RetMsg;
		}
		#endregion
	}
}
