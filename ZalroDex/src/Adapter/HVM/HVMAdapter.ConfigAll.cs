/*
 * Runs the external HvmSh.exe tool against an HVM host and turns its parsed output into a
 * CHvmConfigData model. _ExecuteHvmSh and the public ExecuteHvmSh build a command line, run the
 * tool synchronously under LockObj, classify the result from the process status and any error
 * codes in standard error, and always log the run in their finally blocks. GetHvmAllConfig runs
 * the get-all-config command and hands the text to ConvertGetAllConfigData. That method walks the
 * lines and passes each bracketed section tag to its own Get_* parser, which fills config and
 * returns where it stopped. GetActLparCount and isLastActLpar fetch a fresh configuration on every
 * call and count LPARs whose Status is Act.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;

using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;

namespace ZalroDex.Adapter.HVM
{
	public partial class HVMAdapter
	{		
		#region HvmSh control Members
		/// <summary>Access HVM HvmSh</summary>
		/// <param name="HvmIp">HVM IP Adress of Default Execute instance</param>
		/// <param name="Cmd">Execute command</param>
		/// <param name="SrcIp">Source IP Adress</param>
		/// <param name="Timeout">Access Timeout(sec)</param>
		/// <param name="lstInp">Start of additional information to be input to the process.</param>
		/// <param name="StdOut"> Sh Standard Output </param>
		/// <param name="StdErr"> Sh Error Output </param>
		/// <remarks>
		/// args:
		///   host    == HVM IP
		///   command == Cmd
		///   srcip   == SrcIp
		///   timeout == Timeout
		/// </remarks>
		/// <returns>command Return value</returns>
		private VirtResult _ExecuteHvmSh(string HvmIp, string Cmd, string SrcIp, int Timeout, List<VirtProcess.InteractiveInputString> lstInp, out string StdOut, out string StdErr)
		{
			// Each option defaults to a single space, so an unused option still adds a separator
			// when the pieces are joined into sh_args.
			string		hosts			= " ";
			string		commands		= " ";
			string		timeouts		= " ";
			string		srcips			= " ";
			string 		protocol 		= " ";
			string 		verify			= " ";
			string 		fileuser		= " ";
			// The tool path is resolved relative to the executable's directory and resolved again
			// inside the lock before use.
			string		exepath			= VirtLib.GetFullPathByExeDir(".\\HvmSh.exe");
			string 		sh_args 		= "";
			// Start time taken before the lock, so the logged StartTime includes any wait for
			// LockObj.
			DateTime 	dtSta			= DateTime.Now;
			
			VirtResult 	sts 			= VirtResult.SUCCESS;
			// The out parameters are set before the try so the finally block can always log them,
			// even when an early argument check jumps to _END_.
			StdErr = "";
			StdOut = "";
			
			try {
				// LockObj serialises HvmSh runs, so callers that share this adapter run the tool
				// one at a time.
				lock(LockObj) {
					// 結果の初期化
					StdErr = "";
					StdOut = "";
	
					// 引数チェック
					if( string.IsNullOrEmpty( HvmIp )) {
						ErrTrace(VirtLog._FncLine(), "Arg:HvmIp is null");
						sts = VirtResult.INVALID_PARAM;
						goto _END_;
					}
					// When HvmIp equals NOT_SET, no -host option is passed.
					if(HvmIp != NOT_SET) {
						hosts = " -host=" + AdapterLib.TrimIpZeroExtend(HvmIp) + " ";
					}
		
					if( string.IsNullOrEmpty( Cmd )) {
						ErrTrace(VirtLog._FncLine(), "Arg:Cmd is null");
						sts = VirtResult.INVALID_PARAM;
						goto _END_;
					}
					commands = " " + Cmd + " ";
		
					// The source address comes from the ShSrcIP member, not from the SrcIp
					// argument; an empty ShSrcIP leaves -srcip out.
					if (!string.IsNullOrEmpty(ShSrcIP)) {
						srcips = " -srcip=" + AdapterLib.TrimIpZeroExtend(ShSrcIP) + " ";
					}
					
					// timeout は省略可
					if( (0 <= Timeout) && (Timeout <= 3600) ) {
						timeouts = " -timeout=" + Timeout.ToString() + " ";
					}
					else if( -1 == Timeout ) {
						// -timeoutの指定がなければHvmShの規定値が利用される
						timeouts = " ";
					} else {
						ErrTrace(VirtLog._FncLine(), "Arg:Timeout is Invalid");
						sts = VirtResult.INVALID_PARAM;
						goto _END_;
					}
					// -prot is added only for the modes udp, tcp or tls, and only when Cmd does
					// not already carry a -prot= option. Any other mode passes no protocol.
					if (HvmShMode.Equals("udp") || HvmShMode.Equals("tcp") || HvmShMode.Equals("tls")) {
						if (!Cmd.Contains("-prot=") && 	!string.IsNullOrEmpty(HvmShMode)) {
							protocol = " -prot=" + HvmShMode;
						}
					}
					// -verify and -fileuser follow the same rule: an option already written in Cmd
					// takes precedence, and an empty setting adds nothing. The fileuser value is
					// quoted so it can contain spaces.
					if (!Cmd.Contains("-verify=") && !string.IsNullOrEmpty(HvmShVerify)) {
						verify = " -verify=" + HvmShVerify;
					}
					if (!Cmd.Contains("-fileuser=") && !string.IsNullOrEmpty(_FileUser)) {
						fileuser = " -fileuser=\"" + _FileUser + "\"";
					}
					
					exepath = VirtLib.GetFullPathByExeDir(".\\HvmSh.exe");
					// The order is host, srcip, timeout, command, then the protocol, verify and
					// fileuser extras. For example, Cmd "get" with Timeout 30 and no extras gives
					// " -host=<ip>  -srcip=<ip>  -timeout=30   get " followed by single spaces.
					sh_args = hosts + srcips + timeouts + commands + protocol + verify + fileuser;
					
					// The process timeout is the larger of ShTimeOut_SetLparPci and Timeout plus
					// ShTimeOut_SetLparPci. If that member were 30, Timeout 60 gives 90, while
					// Timeout -1 gives 29, which is below 30, so the value stays 30.
					int timeout = ShTimeOut_SetLparPci;
					// 引数で指定されたタイムアウト以下はやり直さない
					if( timeout < Timeout + ShTimeOut_SetLparPci ) {
						timeout = Timeout + ShTimeOut_SetLparPci;
					}
					VirtProcess vPro = new global::ZalroDex.Common.VirtProcess.VirtProcess(timeout, 0);

					// VirtProcess.fnExecuteProcessの呼び出して、スレッドの終了コードを判定
					if (lstInp == null) {
					   	sts = vPro.ExecuteProcessSync(	exepath, 
														sh_args, 
														out StdOut, 
														out  StdErr,
														StopReq);
					} else {
						sts = vPro.ExecuteProcessSync(	exepath, 
														sh_args, 
														"", 
														out StdOut, 
														out  StdErr,
														true,
														StopReq,
														null,
														false,
														true,
														lstInp);
					}
					// A non-SUCCESS status from the process runner is returned unchanged, and
					// standard error is not inspected.
					if( VirtResult.SUCCESS != sts ) {
						ErrTrace(VirtLog._FncLine(), "HvmIp:" + HvmIp + " Status:" + sts.ToString() + " ExitCode:" + vPro.ExitCode + " ExecuteHvmSh Arguments :" + sh_args + " Msg:" + StdErr);
						goto _END_;
					}
					
					// 終了コードがゼロで戻って来ても、標準エラー出力にエラーメッセージが含まれる場合があるので
					// エラーが設定された場合はエラーディスクリプションを取得して判定する
					if( string.IsNullOrEmpty( StdErr ))
					{
						// 標準エラーがないので正常
						sts = VirtResult.SUCCESS;
						goto _END_;
					}
					
					// 標準エラー出力にメッセージが設定されている場合はメッセージ内容を判定
					if( StdErr.Contains( "0x10020001" ) ) {
						sts = VirtResult.TIMEOUT;
						goto _END_;
					}
					if( StdErr.Contains( "0x01000000" )) {
						sts = VirtResult.UN_SUPPORTED;
						goto _END_;
					}
					if( StdErr.Contains( "0x01010001" )) {
						sts = VirtResult.UN_SUPPORTED;
						goto _END_;
					}

					if( StdErr.Contains( "0x10030000" )) {
						sts = VirtResult.UNKNOWN_DATA_RECEIVED;
						goto _END_;
					}
					// These retry codes are tested in both lower-case and upper-case hex
					// spellings, because String.Contains is case-sensitive. The shorter
					// seven-character forms also match any longer text that begins with them.
					if( StdErr.Contains( "0x101f0001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f0002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F0001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F0002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					
					// Any of these four codes maps to NOT_LOGIN. Text that matches none of the
					// listed codes falls through to ERROR_RESPONSE.
					if(	   StdErr.Contains("0x10590023")
						|| StdErr.Contains("0x10590024")
						|| StdErr.Contains("0x10590030")
						|| StdErr.Contains("0x10590031")	){
						sts = VirtResult.NOT_LOGIN;
						goto _END_;
					}
					
					// 不明なエラー
					sts = VirtResult.ERROR_RESPONSE;
					goto _END_;
					
				}
			// 下記２種類の例外はHvmShの終了タイミングで独自に発生する
			} catch (System.Threading.ThreadAbortException e)
			{
				// A thread abort is passed on to the caller rather than being mapped to EXCEPTION.
				throw e;
			} catch (Exception ex) {
				// Any other exception empties both outputs and reports EXCEPTION, so callers never
				// receive partial output together with that status.
				VirtLog.ExceptionTrace(ex,"ExecuteHvmSh Arguments :" + sh_args);
				StdErr = "";
				StdOut = "";
				sts = VirtResult.EXCEPTION;
				goto _END_;
			} finally {
				// Monitor構成時にMDAに情報取得と実行の有無を記録するか
				StringBuilder sb = new StringBuilder();
				// The finally block runs on every path, including each goto out of the try, so
				// every run is logged with its arguments, start time, final status and both
				// outputs.
				sb.AppendLine("ExecuteHvmSh Arguments :" + sh_args);
				sb.AppendLine("[StartTime] :" + dtSta.ToString("yyyy/MM/dd, HH:mm:ss"));
				sb.AppendLine("[Status] :" + sts.ToString());
				sb.AppendLine("[StdOut] :");
				sb.AppendLine(StdOut);
				sb.AppendLine("[StdErr] :");
				sb.AppendLine(StdErr);
				// The log target follows the monitor flags: InfoTrace when MonitorDataEnable is
				// off, MmdTrace when MonitorLogEnable is on, and MdaTrace otherwise.
				if (!MonitorDataEnable) {
					InfoTrace(VirtLog._FncLine(), sb.ToString());
				} else if (MonitorLogEnable) {
					VirtLog.MmdTrace(LogLevel.Info, sb.ToString());
				} else {
					VirtLog.MdaTrace(LogLevel.Info, sb.ToString());
				}
			}
			// Every exit path except a rethrown thread abort lands here, after the finally block
			// has logged the run.
			_END_:
			return sts;
		}
		/// <summary>
		/// Access HVM HvmSh
		/// </summary>
		/// <param name="Cmd">Execute command</param>
		/// <param name="Timeout">Access Timeout(sec)</param>
		/// <param name="StdOut"> Sh Standard Output </param>
		/// <param name="StdErr"> Sh Error Output </param>
		/// <returns>command Return value</returns>
		public VirtResult ExecuteHvmSh(	string						Cmd,
										int							Timeout,
										out string					StdOut,
										out string					StdErr)
		{
			// This variant passes only the timeout and the command, with no host, source,
			// protocol, verify or fileuser options, so Cmd must carry any such options itself.
			// Validation, locking, timeout arithmetic, error-code classification and logging match
			// _ExecuteHvmSh.
			string		commands		= " ";
			string		timeouts		= " ";
			string		exepath			= VirtLib.GetFullPathByExeDir(".\\HvmSh.exe");
			string		args			= "";
			DateTime	dtSta			= DateTime.Now;
			
			VirtResult 	sts 			= VirtResult.SUCCESS;
			StdErr = "";
			StdOut = "";
			
			try {
				lock(LockObj) {
					// 結果の初期化
					StdErr = "";
					StdOut = "";
	
					// 引数チェック
		
					if( string.IsNullOrEmpty( Cmd )) {
						ErrTrace(VirtLog._FncLine(), "Arg:Cmd is null");
						sts = VirtResult.INVALID_PARAM;
						goto _END_;
					}
					commands = " " + Cmd + " ";
		
					// timeout は省略可
					if( (0 <= Timeout) && (Timeout <= 3600) ) {
						timeouts = " -timeout=" + Timeout.ToString() + " ";
					}
					else if( -1 == Timeout ) {
						// -timeoutの指定がなければHvmShの規定値が利用される
						timeouts = " ";
					} else {
						ErrTrace(VirtLog._FncLine(), "Arg:Timeout is Invalid");
						sts = VirtResult.INVALID_PARAM;
						goto _END_;
					}
					
					exepath = VirtLib.GetFullPathByExeDir(".\\HvmSh.exe");
					// Example: Cmd "x" with Timeout -1 gives args " " + " x ".
					args = timeouts + commands;
					
					// Same rule as in _ExecuteHvmSh: the process gets Timeout plus
					// ShTimeOut_SetLparPci, but never less than ShTimeOut_SetLparPci.
					int timeout = ShTimeOut_SetLparPci;
					// 引数で指定されたタイムアウト以下はやり直さない
					if( timeout < Timeout + ShTimeOut_SetLparPci ) {
						timeout = Timeout + ShTimeOut_SetLparPci;
					}
					VirtProcess vPro = new global::ZalroDex.Common.VirtProcess.VirtProcess(timeout, 0);

					// VirtProcess.fnExecuteProcessの呼び出して、スレッドの終了コードを判定
				   	sts = vPro.ExecuteProcessSync(	exepath, 
													args, 
													out StdOut, 
													out  StdErr,
													StopReq);
				
					// A runner failure is returned as-is; only a successful run goes on to the
					// standard-error classification below.
					if( VirtResult.SUCCESS != sts ) {
						ErrTrace(VirtLog._FncLine(), "Status:" + sts.ToString() + " ExitCode:" + vPro.ExitCode + " ExecuteHvmSh Arguments :" + args + " Msg:" + StdErr);
						goto _END_;
					}
					
					// 終了コードがゼロで戻って来ても、標準エラー出力にエラーメッセージが含まれる場合があるので
					// エラーが設定された場合はエラーディスクリプションを取得して判定する
					if( string.IsNullOrEmpty( StdErr ))
					{
						// 標準エラーがないので正常
						sts = VirtResult.SUCCESS;
						goto _END_;
					}
					
					// 標準エラー出力にメッセージが設定されている場合はメッセージ内容を判定
					if( StdErr.Contains( "0x10020001" ) ) {
						sts = VirtResult.TIMEOUT;
						goto _END_;
					}
					if( StdErr.Contains( "0x01000000" )) {
						sts = VirtResult.UN_SUPPORTED;
						goto _END_;
					}
					if( StdErr.Contains( "0x01010001" )) {
						sts = VirtResult.UN_SUPPORTED;
						goto _END_;
					}
					
					if( StdErr.Contains( "0x10030000" )) {
						sts = VirtResult.UNKNOWN_DATA_RECEIVED;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f0001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f0002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F0001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F0002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f001" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101F002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}
					if( StdErr.Contains( "0x101f002" )) {
						sts = VirtResult.RETRY;
						goto _END_;
					}

					if(	   StdErr.Contains("0x10590023")
						|| StdErr.Contains("0x10590024")
						|| StdErr.Contains("0x10590030")
						|| StdErr.Contains("0x10590031")	){
						sts = VirtResult.NOT_LOGIN;
						goto _END_;
					}
					
					// 不明なエラー
					sts = VirtResult.ERROR_RESPONSE;
					goto _END_;
					
				}
			// 下記２種類の例外はHvmShの終了タイミングで独自に発生する
			} catch (System.Threading.ThreadAbortException e)
			{
				// A thread abort is rethrown, as in _ExecuteHvmSh.
				throw e;
			} catch (Exception ex) {
				VirtLog.ExceptionTrace(ex,"ExecuteHvmSh Arguments :" + args);
				StdErr = "";
				StdOut = "";
				sts = VirtResult.EXCEPTION;
				goto _END_;
			} finally {
				// The log text always goes out, even on validation failures, in which case args is
				// still empty.
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("ExecuteHvmSh Arguments :" + args);
				sb.AppendLine("[StartTime] :" + dtSta.ToString("yyyy/MM/dd, HH:mm:ss"));
				sb.AppendLine("[Status] :" + sts.ToString());
				sb.AppendLine("[StdOut] :");
				sb.AppendLine(StdOut);
				sb.AppendLine("[StdErr] :");
				sb.AppendLine(StdErr);
				if (!MonitorDataEnable) {
					InfoTrace(VirtLog._FncLine(), sb.ToString());
				} else if (MonitorLogEnable) {
					VirtLog.MmdTrace(LogLevel.Info, sb.ToString());
				} else {
					VirtLog.MdaTrace(LogLevel.Info, sb.ToString());
				}
			}
			_END_:
			return sts;
		}


		#endregion

		#region GetHvmAllConfig Control Members
		/// <summary>
		/// Get Active Partition
		/// </summary>
		/// <param name="HvmIp">HVM IP Adress</param>
		/// <param name="SrcIp">HVM Log-In SrcIp Adress</param>
		/// <param name="ActLparCnt">Lpar Status Act Count</param>
		/// <param name="ErrMsg">Error Text</param>
		/// <returns>HVM Result (SUCCESS or else)</returns>
		public VirtResult GetActLparCount(string HvmIp, string SrcIp, out int ActLparCnt, out string ErrMsg)
		{
			// The count starts at zero, so a failed configuration read returns its status with
			// ActLparCnt equal to 0.
			ActLparCnt = 0;
			VirtResult sts = GetHvmAllConfig(HvmIp,SrcIp,out CHvmConfigData config,out ErrMsg);
			if (sts != VirtResult.SUCCESS) return sts;
			foreach (var item in config.Lpar ) 
			{
				// Only the exact spellings Act and ACT are counted; any other casing or status is
				// skipped.
				if(item.Status == "Act" || item.Status == "ACT")
				{
					ActLparCnt++;
				}
			}
			return sts;
		}
		
		/// <summary>
		/// Get isLastActLpar
		/// </summary>
		/// <param name="HvmIp">HVM IP Adress</param>
		/// <param name="LparNo">Destinations Lpar No</param>
		/// <param name="SrcIp">HVM Log-In SrcIp Adress</param>
		/// <param name="result">Result</param>
		/// <param name="ErrMsg">Error Text</param>
		/// <returns>HVM Result (SUCCESS or else)</returns>
		public VirtResult isLastActLpar(string HvmIp, int LparNo, string SrcIp, out bool result, out string ErrMsg)
		{
			// The configuration is fetched again here, so the answer reflects the HVM at the time
			// of this call.
			int ActCount = 0;
			result = false;
			VirtResult sts = GetHvmAllConfig(HvmIp, SrcIp, out CHvmConfigData config, out ErrMsg);
			if (sts != VirtResult.SUCCESS) return sts;
			foreach (var item in config.Lpar)
			{
				if (item.Status == "Act" || item.Status == "ACT")
				{
					ActCount++;
					// The flag marks that LparNo is among the active LPARs, but it survives only
					// if no other LPAR is active.
					if (item.LparNo == LparNo)
					{
						result = true;
					}
				}
			}
			// For result to be true, exactly one LPAR must be active and it must be LparNo. For
			// example, with LPARs 1 and 3 active and LparNo 3, ActCount is 2 and result is false.
			if (ActCount != 1) 
			{
				result = false;
			}
			return sts;
		}
		
		/// <summary>
		/// Get All Configuration infomation
		/// </summary>
		/// <param name="HvmIp">HVM IP Adress</param>
		/// <param name="SrcIp">HVM Log-In SrcIp Adress</param>
		/// <param name="config">HVM Configuration</param>
		/// <param name="ErrMsg">Error Text</param>
		/// <returns>HVM Result (SUCCESS or else)</returns>
		public VirtResult GetHvmAllConfig(string HvmIp, string SrcIp, out CHvmConfigData config, out string ErrMsg)
		{
			// config is never null on return. Every failure path leaves at least an empty
			// CHvmConfigData.
			config = new CHvmConfigData();
			string StdOutText, StdErrText;
			VirtResult sts = VirtResult.SUCCESS;
			ErrMsg = "";
			// Both addresses are normalised once here, and the same forms are used for the tool
			// call, the error messages and the stored HvmIP and SrcIP.
			HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
			SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
			// Runs the get-all-config command with ShTimeOut. A tool failure builds ErrMsg from
			// the status and standard error through CreateErrorMsg.
			VirtResult conv_sts = ExecuteHvmSh(HvmIp, Cmd_GetAllConfig, SrcIp, ShTimeOut, out StdOutText, out StdErrText);
			if( VirtResult.SUCCESS != conv_sts ) {
				ErrTrace(VirtLog._FncLine()," [ HVM Access Fail (" + conv_sts.ToString()+") ] "+HvmIp+"\n"+StdErrText);
				ErrMsg = CreateErrorMsg(conv_sts, StdErrText, HvmIp);
				sts = conv_sts;
				return sts;
			} else {
				// get ConfigAll のコマンド結果をパース
				try {
					// The parser throws when the configuration tag is missing. The catch below
					// turns that, and any other parse exception, into INVALID_DATA with the
					// exception message.
					conv_sts = ConvertGetAllConfigData(ref StdOutText, out config);
					// The addresses used for the call overwrite the HvmIP that the HVM_INFORMATION
					// section may have set.
					config.Hvm.HvmIP = HvmIp;
					config.Hvm.SrcIP = SrcIp;
					if( VirtResult.SUCCESS != conv_sts ) {
						ErrTrace(VirtLog._FncLine()," [ HVM Access Fail (" + conv_sts.ToString()+") ] "+HvmIp+"\n"+StdErrText);
						ErrMsg = CreateErrorMsg(conv_sts, StdErrText, HvmIp);
						sts = conv_sts;
						return sts;
					}
					//IPアドレスの"0"を削除
					ConvertKey(config);
					if (config.MaxValue != null)
					{
						CMaxValue MaxValue = config.MaxValue.Find(x => x.Name == "VIR_NIC");
						if (MaxValue != null)
						{
							// The stored value is one less than the VIR_NIC maximum; for example,
							// a MaxValue of 16 stores 15. If there is no VIR_NIC row, MaxVNicNo is
							// left as it was.
							config.Hvm.MaxVNicNo = MaxValue.MaxValue - 1;
						}
					}
				} catch (System.Threading.ThreadAbortException e)
				{
					throw e;
				} catch (Exception ex) {
					// Standard output is written to the exception trace, so the text that failed
					// to parse can be inspected.
					VirtLog.ExceptionTrace(ex, "Error occurred during HVM access. : " + HvmIp + "\n" + StdOutText);
					ErrMsg = "Error occurred during HVM access. \nTarget HVM : " + HvmIp + "\nMessage    : " + ex.Message;
					sts = VirtResult.INVALID_DATA;
					return sts;
				}
			}
			return sts;
		}

		/// <summary>
		/// Get All Configuration infomation Convert
		/// </summary>
		/// <param name="StdOut">Standard Output</param>
		/// <param name="config">HVM Configuration</param>
		/// <returns>HVM Result (SUCCESS or else)</returns>
		private VirtResult ConvertGetAllConfigData(ref string StdOut, out CHvmConfigData config)
		{
			// The status starts as INVALID_DATA and becomes SUCCESS only through the End-line
			// check at the end.
			config = new CHvmConfigData();
			VirtResult sts = VirtResult.INVALID_DATA;
			// Output without the HVM configuration tag is rejected by throwing instead of
			// returning a status.
			if (!StdOut.Contains("[HVM_CONFIGURATION]"))
			{
				throw new ZalroDex.Common.AdapterException("Configuration Data Not Found.");
			}

			// CRLF is reduced to LF before splitting, so lines never keep a trailing carriage
			// return. That matters for the exact "End" comparison below.
			string[] Lines = StdOut.Replace("\r\n", "\n").Split('\n');
			int lin = 0;
			// Each Get_* parser returns the index of the last line it consumed, and the loop
			// increment then moves onto the next line. The tests run in a fixed order within one
			// pass, so a section that directly follows another can be picked up in the same pass.
			// Once an index reaches the end of the array, the loop breaks so that Lines is never
			// indexed out of range.
			for (lin = 0; lin < Lines.Count(); lin++)
			{
				if (Lines[lin].Contains("[HVM_INFORMATION]"))
				{
					lin = Get_HVM_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				// Both spellings of the chassis tag are accepted.
				if (Lines[lin].Contains("[CHASSIS_CONFIGURATION]") || Lines[lin].Contains("[CHASSIE_CONFIGURATION]"))
				{
					lin = Get_CHASSIS_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[BLADE_CONFIGURATION]"))
				{
					lin = Get_BLADE_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[HVM_CONFIGURATION]"))
				{
					lin = Get_HVM_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[GROUP_CONFIGURATION]"))
				{
					lin = Get_GROUP_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[LPAR_CONFIGURATION]"))
				{
					lin = Get_LPAR_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[BSM_CONFIGURATION]"))
				{
					lin = Get_BSM_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[FW_VERSION_INFORMATION]"))
				{
					lin = Get_FW_VERSION_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[PHYSICAL_CPU_CONFIGURATION]"))
				{
					lin = Get_PHYSICAL_CPU_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[VNIC_SEGMENT_INFORMATION]"))
				{
					lin = Get_VNIC_SEGMENT_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[PHYSICAL_IO_CONFIGURATION]"))
				{
					lin = Get_PHYSICAL_IO_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[PHYSICAL_IO_ASSIGN_INFORMATION]"))
				{
					lin = Get_PHYSICAL_IO_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[VFC_ASSIGN_INFORMATION]"))
				{
					lin = Get_VFC_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[VNIC_ASSIGN_INFORMATION]"))
				{
					lin = Get_VNIC_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[LOGICAL_CPU_CONFIGURATION]"))
				{
					lin = Get_LOGICAL_CPU_CONFIGURATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[MEMORY_ASSIGN_INFORMATION]"))
				{
					lin = Get_MEMORY_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[VCOM_ASSIGN_INFORMATION]"))
				{
					lin = Get_VCOM_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[MAX_VALUE_INFORMATION]"))
				{
					lin = Get_MAX_VALUE_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[HVM_FACILITY_INFORMATION]"))
				{
					lin = Get_FACILITYMAP_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[LOGICAL_CPUID_INFORMATION]"))
				{
					lin = Get_LOGICAL_CPUID_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[AVAILABLE_LIST]"))
				{
					lin = Get_AVAILABLE_LIST(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[LPAR_NUMA_MEMORY_ASSIGN_INFORMATION]"))
				{
					lin = Get_LPAR_NUMA_MEMORY_ASSIGN_INFORMATION(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[SEC_MODE]"))
				{
					lin = Get_SECMODE_LIST(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[CERTIFICATE]"))
				{
					lin = Get_CERTIFICATE_LIST(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
				if (Lines[lin].Contains("[SSH_HOST_KEY]"))
				{
					lin = Get_SSHHOSTKEY_LIST(ref Lines, lin, config);
					if (lin >= Lines.Count()) { break; }
				}
			}
			// "End"タグを確認して成功
			for (lin = Lines.Count() - 1; 0 < lin; lin--)
			{
				// Success needs a line that is exactly End, anywhere from the second line onward.
				// The loop keeps scanning after a match, but that does not change the result.
				if(Lines[lin] == "End")
				{
					sts = VirtResult.SUCCESS;
				}
			}
			return sts;
		}

		/// <summary>
		/// Get HVM Information
		/// </summary>
		/// <param name="Lines">HVM Configuration data</param>
		/// <param name="StartLine">Readt Start line</param>
		/// <param name="config">HVM Configuration</param>
		/// <returns>endline</returns>
		private int Get_HVM_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
		{
			string[] cols;
			// Any line that starts with a bracketed name counts as the next section tag and ends
			// this section.
			Regex regMatch = new Regex(@"^\[.+\]");
			// col_cnt is passed by ref to every column lookup and then serves as the minimum field
			// count a record needs.
			int col_cnt = -1;
			int cnt_tagColumn = -1;
			int idx_HVM_ID = -1;
			int idx_HVM_IP = -1;
			int idx_HVM_SN = -1;
			int idx_PRODUCT = -1;
			int idx_CURR_DATE_TIME = -1;
			//[HVM_INFORMATION]存在チェック
			if (StartLine >= Lines.Count()) { return StartLine; }
			int lin = StartLine;
			if (!Lines[lin].Contains("[HVM_INFORMATION]")) { return StartLine; }
			//タグ行
			lin++;
			// If the section tag is the last line, the returned index is the line count, which
			// makes the caller stop.
			if (lin >= Lines.Count()) { return lin; }
			// The line after the tag is a tab-separated header. The index of each field is looked
			// up by name, so the column order in the output does not matter.
			cols = Lines[lin].Split('\t');
			if (cols.Count() < 1) { return StartLine; }
			cnt_tagColumn = cols.Count();
			AdapterLib.GetColumnIdx(ref cols, "HVM_ID", out idx_HVM_ID, ref col_cnt);
			AdapterLib.GetColumnIdx(ref cols, "HVM_IP", out idx_HVM_IP, ref col_cnt);
			AdapterLib.GetColumnIdx(ref cols, "HVM_SN", out idx_HVM_SN, ref col_cnt);
			AdapterLib.GetColumnIdx(ref cols, "PRODUCT", out idx_PRODUCT, ref col_cnt);
			AdapterLib.GetColumnIdx(ref cols, "CURR_DATE_TIME", out idx_CURR_DATE_TIME, ref col_cnt);
			//レコード開始行チェック
			lin++;
			// A header with no record lines after it also returns the line count.
			if (lin >= Lines.Count()) { return lin; }

			while (lin < Lines.Count())
			{
				//次タグ確認
				if (regMatch.IsMatch(Lines[lin]))
				{
					// Stepping back one line lets the caller's loop increment land on the tag line
					// itself, so the next section is not skipped.
					lin--;
					break;
				}
				cols = Lines[lin].Split('\t');
				// A record line is used only if it has exactly as many fields as the header;
				// shorter or longer lines are skipped.
				if ((cols.Count() == cnt_tagColumn) && (cols.Count() >= col_cnt))
				{
					// Every accepted record writes into the same config.Hvm object, so if there
					// are several rows, the last one wins.
					CHvm data = config.Hvm;
					data.HvmID = (cols[idx_HVM_ID]);
					data.HvmIP = AdapterLib.TrimIpZeroExtend(cols[idx_HVM_IP]);
					data.HVMSerialNo = (cols[idx_HVM_SN]);
					data.ProductName = (cols[idx_PRODUCT]);
					data.UpdateTime = (cols[idx_CURR_DATE_TIME]);
					// A date-time of exactly three space-separated parts is split into SystemTime,
					// from the first two parts, and Timezone, from the third. Any other shape sets
					// both to an asterisk.
					string[] Times = cols[idx_CURR_DATE_TIME].Split(' ');
					if (Times.Count() == 3)
					{
						data.SystemTime = Times[0] + " " + Times[1];
						data.Timezone = Times[2];
					}
					else
					{
						data.SystemTime = "*";
						data.Timezone = "*";
					}
				}
				lin++;
			}
			// Returns either the index just before the next tag or the line count when the text
			// ended inside this section.
			return lin;
		}
		#endregion
		
	}
}
