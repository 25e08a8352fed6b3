/*
 * Runs three batch scripts from the mms folder beside the executable (partition listing, migration
 * and recovery) as asynchronous processes, and turns their text output into result objects
 * delivered through events. Each public entry point raises a running count, reads the port from
 * the MMS adapter's configuration, stores the caller's handler in the matching event, builds a
 * command line aimed at the local address and starts the process. The process layer calls the
 * matching handler back. A PROCESSING callback returns true, and any other status lowers the
 * count, maps the outcome to an error code and raises the event once. Migration requests are kept
 * per process, with the latest request as a fallback, while recovery keeps only the latest address
 * and partition number.
 */
#define TRACE_2

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;

using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;
using ZalroDex.Migration.Common;

namespace ZalroDex.Adapter.Migration
{
	internal class MigrationAdapter
	{
		// location
		private const string MMSPath = @"..\mms";

		/// <summary>
		/// The script name is used twice: in the relative FilePath_Cmd_ls constant and, in the
		/// constructor, joined to the folder resolved from the executable directory.
		/// </summary>
		private const string FNameLs = "hvm_ls_lpar.bat";
		/// <summary>
		/// The lock object is static and shared by every instance, while the MmcRunning count it
		/// guards is a per-instance field.
		/// </summary>
		static private object MmcRunningLock = new object();

		public const string FilePath_Cmd_ls = @"..\mms\" + FNameLs;

		/// <summary>
		/// Every command built here addresses the MMS at this loopback address, with the port read
		/// from its configuration on each call.
		/// </summary>
		private const string localhost = "127.0.0.1";

		// output message from recovery
		private const string EFF_HVM_IP = "This recovery effected in ";

		// error struct 
		//ls
		public const uint EC_MMC_LS_FILE_NOT_FOUND = 0x90000000;
		/// <summary>
		/// Within each group the low byte gives the failure kind: 0 file not found, 1 timeout, 2
		/// abort, 3 error reply, F unknown. The second byte gives the command: 00 for listing, 01
		/// for migration, 02 for recovery.
		/// </summary>
		public const uint EC_MMC_LS_PROC_TO = 0x90000001;
		public const uint EC_MMC_LS_ABORT = 0x90000002;
		public const uint EC_MMC_LS_ERR_RECV = 0x90000003;
		public const uint EC_MMC_LS_UNKNOWN = 0x9000000F;
		//mg
		public const uint EC_MMC_MG_FILE_NOT_FOUND = 0x90000100;
		public const uint EC_MMC_MG_PROC_TO = 0x90000101;
		public const uint EC_MMC_MG_ABORT = 0x90000102;
		public const uint EC_MMC_MG_ERR_RECV = 0x90000103;
		/// <summary>
		/// Used instead of EC_MMC_MG_ERR_RECV when the tool's EMG line matches EMG_LPAR_ACT.
		/// </summary>
		public const uint EC_MMC_MG_SLPAR_ACT = 0x90000104;
		public const uint EC_MMC_MG_UNKNOWN = 0x9000010F;
        //rc
		public const uint EC_MMC_RC_FILE_NOT_FOUND = 0x90000200;
		public const uint EC_MMC_RC_PROC_TO = 0x90000201;
		public const uint EC_MMC_RC_ABORT = 0x90000202;
		public const uint EC_MMC_RC_ERR_RECV = 0x90000203;
		public const uint EC_MMC_RC_UNKNOWN = 0x9000020F;

		/// <summary>
		/// Absolute folder of the scripts, resolved from MMSPath against the executable directory
		/// in the constructor.
		/// </summary>
		public string MMCPath;

		private string FilePath_Cmd_GetInfo;
		private string FilePath_Cmd_Migration;
		private string FilePath_Cmd_Recovery;
		private MigrationMMSAdapter mms;
		/// <summary>
		/// Overwritten by each public call from the current MMS configuration before a command line
		/// is built.
		/// </summary>
		private string MmsPort;

		/// <summary>
		/// The public methods set these events by assignment, so each call replaces the handler of
		/// any earlier call of the same kind.
		/// </summary>
		public event GetMigrationLparListHandler Evt_GetLparList;
		public event MigrationStatusHandler Evt_Migration;
		public event MigrationRecoveryStatusHandler Evt_RecoveryLpar;

		/// <summary>
		/// Holds the most recently started process of any of the three kinds; each start overwrites
		/// it.
		/// </summary>
		public VirtProcess CurrentProcess;

		/// <summary>
		/// Latest migration request. Execute_mg_lparHandler falls back to it when a process has no
		/// entry in ReqByProcess.
		/// </summary>
		private MigrationRequest CurReq;
		/// <summary>
		/// Maps each migration process to its request. An entry is added before the process starts
		/// and removed on its first non-PROCESSING callback.
		/// </summary>
		private Dictionary<VirtProcess, MigrationRequest> ReqByProcess = new Dictionary<VirtProcess, MigrationRequest>();

		/// <summary>
		/// Recovery target kept for the recovery handler. Each recovery call overwrites it, so
		/// overlapping recoveries all report the latest values.
		/// </summary>
		private string HvmIp;
		private int LparNo;

		/// <summary>
		/// Number of commands started through the public methods whose final callback has not yet
		/// run.
		/// </summary>
		private int MmcRunning = 0;

		/// <summary>
		/// Lines starting with EMG are taken as the tool's error message in all three handlers.
		/// </summary>
		private Regex EMG_PREFIX = new Regex(@"^EMG");
		/// <summary>
		/// Each dot matches any one character, so any eight characters may sit between EMG00 and
		/// the fixed tail.
		/// </summary>
		private Regex EMG_LPAR_ACT = new Regex(@"EMG00........f00903");

		/// <summary>
		/// Hidden so that an adapter cannot be built without an MMS adapter to call.
		/// </summary>
		private MigrationAdapter()
		{
		}

		public MigrationAdapter(MigrationMMSAdapter server)
		{
			MMCPath = VirtLib.GetFullPathByExeDir(MMSPath);
			FilePath_Cmd_GetInfo = MMCPath + "\\" + FNameLs;
			FilePath_Cmd_Migration = MMCPath + "\\hvm_mg_lpar.bat";
			FilePath_Cmd_Recovery = MMCPath + "\\hvm_recovery_lpar.bat";
			mms = server;
		}

		private void InfoTrace(string msg)
		{
			VirtLog.Trace(LogType.AdpMig, LogLevel.Info, VirtLog._FncLine_Internal() + msg);
		}
		private void ErrTrace(string msg)
		{
			VirtLog.Trace(LogType.AdpMig, LogLevel.Error, VirtLog._FncLine_Internal() + msg);
		}
		private void WarnTrace(string msg)
		{
			VirtLog.Trace(LogType.AdpMig, LogLevel.Warning, VirtLog._FncLine_Internal() + msg);
		}

		/// <summary>
		/// Drops every &amp;, |, &lt;, &gt;, ^, double quote, %, CR and LF and keeps all other
		/// characters in order. For example, " -l a&amp;b" becomes " -l ab". Empty input returns an
		/// empty string.
		/// </summary>
		private static string StripShellMetaChars(string arguments)
		{
			StringBuilder sb = new StringBuilder(arguments.Length);
			foreach (char ch in arguments)
			{
				if ("&|<>^\"%\r\n".IndexOf(ch) < 0)
				{
					sb.Append(ch);
				}
			}
			return sb.ToString();
		}
	
		/// <summary>
		/// Only the change of the count from 0 to 1 calls MmcStart, so nested or overlapping
		/// commands start the MMS side once.
		/// </summary>
		private void NotifyStartMmc()
		{
			lock (MmcRunningLock)
			{
				MmcRunning++;
				if (MmcRunning == 1)
				{
					mms.MmcStart();
				}
			}
		}
		/// <summary>
		/// Only the drop back to 0 calls MmcFinish. Each handler calls this once, on its first
		/// non-PROCESSING callback, to balance the start made by the public method.
		/// </summary>
		private void NotifyFinishMmc()
		{
			lock (MmcRunningLock)
			{
				MmcRunning--;
				if (MmcRunning == 0)
				{
					mms.MmcFinish();
				}
			}
		}
		#region method mng message
		/// <summary>
		/// An empty HvmIp still yields " -l " with nothing after it. The method always returns 0 at
		/// once; the result arrives later through Execute_ls_lparHandler.
		/// </summary>
		private int Execute_ls_lpar(string MmsIp, string MmsPort, string HvmIp)
		{
			string FilePath_Cmd = FilePath_Cmd_GetInfo;
			string Arguments =
				" --mms " + MmsIp + ":" + MmsPort
				+ " -l " + HvmIp
				;
			Arguments = StripShellMetaChars(Arguments);

			InfoTrace("Arguments :" + Arguments);

			VirtProcess vp = new VirtProcess(0, 100);
			CurrentProcess = vp;
			vp.ExecuteProcessASync(FilePath_Cmd, Arguments, Execute_ls_lparHandler);
			return 0;
		}

		/// <summary>
		/// Parses the list output into blades and their partitions. A line containing "HVM IP"
		/// starts a blade, and each directly following line containing " LPAR" is added to that
		/// blade. The first line without " LPAR" ends the run, and the outer loop resumes after it.
		/// Failures raise Evt_GetLparList with an empty MmsManegedInfo.
		/// </summary>
		private bool Execute_ls_lparHandler(VirtProcess vp, VirtResult Status, string StdOut, string StdErr)
		{
			MmsManegedInfo mngInfo = new MmsManegedInfo();

			uint ErrorCode = Virtage.EC_OK;

			// Non-result(As long as there is cancelation method, not doned)
			if (Status == VirtResult.PROCESSING)
			{
				return true;
			}
			NotifyFinishMmc();

			if (Status != VirtResult.SUCCESS)
			{
				switch (Status)
				{
					case VirtResult.NOT_FOUND:
						ErrorCode = EC_MMC_LS_FILE_NOT_FOUND;
						break;
					case VirtResult.TIMEOUT:
						ErrorCode = EC_MMC_LS_PROC_TO;
						break;
					case VirtResult.ABORTED:
						ErrorCode = EC_MMC_LS_ABORT;
						break;
					default:
						ErrorCode = EC_MMC_LS_UNKNOWN;
						break;
				}

				ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + StdErr);
				Evt_GetLparList(ErrorCode, mngInfo);

				return false;
			}
			InfoTrace("Result \n" + vp.myArguments + "\n" + StdOut);


			var StdOutput = StdOut.Replace("\r\n", "\n");
			string[] buf = StdOutput.Split('\n');

			int index = 0;

			// Any occurrence of "Success" in standard output counts as success; otherwise the
			// output is treated as an error reply.
			if (StdOut.Contains("Success"))
			{
				for (; index < buf.Count(); index++)
				{
					if (buf[index].Contains("HVM IP"))// check hvm line
					{
						MmsManegedBladeInfo blade = ConvertMmsManegedBladeInfo(buf[index]);
						mngInfo.BladeList.Add(blade);
						// The look-ahead keeps index inside the array before the partition loop
						// reads buf[index].
						if (index + 1 < buf.Count() && buf[index+1].Contains(" LPAR"))// check host_name line
						{
							index++;
							while(buf[index].Contains(" LPAR"))
							{
								MmsManegedLpInfo lpar = ConvertMmsManegedLpInfo(buf[index]);
								blade.LparList.Add(lpar);

								// Stops on the last partition line without stepping index past it,
								// so the outer for loop's increment moves on to the next unread
								// line.
								if (index + 1 >= buf.Count() || buf[index+1].Contains(" LPAR") == false)// over index error
								{
									break;
								}
								index++;
							}
						}
					}
				}
			}
			else //if error exist
			{
				// Status is changed only for the trace text; the event carries ErrorCode and
				// mngInfo.
				Status = VirtResult.ERROR_RESPONSE;
				ErrorCode = EC_MMC_LS_ERR_RECV;
				for (; index < buf.Count(); index++)
				{
					if (EMG_PREFIX.IsMatch(buf[index]))// check error message
					{
						mngInfo.Message = buf[index];
						ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + StdOut);
						break;
					}
				}
				// With no EMG line the code becomes UNKNOWN and the whole standard output and
				// error become the message.
				if (String.IsNullOrEmpty(mngInfo.Message))
				{
					ErrorCode = EC_MMC_LS_UNKNOWN;
					Status = VirtResult.ERROR_RESPONSE;
					ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8")
						+ " Msg: " + StdOut + "\n" + "/" + "\n" + StdErr);

					mngInfo.Message = StdOut + "\n" + StdErr;
				}
			}

			Evt_GetLparList(ErrorCode, mngInfo);

			return false;
		}
		/// <summary>
		/// Splits the blade line on commas, then each part on '=', and keeps the text after the
		/// first '=' (up to any second one). Keys are found with Contains. For
		/// "Model=A1,Physical_Partition_No=3", Model is "A1" and Location is 3. A partition number
		/// that does not parse leaves Location 0.
		/// </summary>
		private MmsManegedBladeInfo ConvertMmsManegedBladeInfo(string Line)
		{
			MmsManegedBladeInfo info = new MmsManegedBladeInfo();
			string[] buf = Line.Split(',');
			foreach (string str in buf)
			{
				string[] parse = str.Split('=');
				if (parse.Length < 2)
				{
					continue;
				}
				if (str.Contains("HVM IP="))
				{
					info.IP = parse[1];
				}
				if (str.Contains("Chassis_ID="))
				{
					// The chassis ID is the only value that has its double quotes removed and
					// trailing blanks trimmed.
					info.ChassisID = parse[1].Replace("\"","").TrimEnd();
				}
				if (str.Contains("Physical_Partition_No="))
				{
					int.TryParse(parse[1], out info.Location);
				}
				if (str.Contains("Model="))
				{
					info.Model = parse[1];
				}
				if (str.Contains("MigrationVersion="))
				{
					info.MigraVerInfo.Version = parse[1];
					info.MigraVerInfo.Protcol = parse[1];
					info.MigraVerInfo.Facility = parse[1];
				}
			}

			return info;
		}

		/// <summary>
		/// Reads the partition number from the two characters at offsets 5 and 6. For "
		/// LPAR07,NAME=db", that gives 7. If they do not parse, LparNo stays 0 and no other field
		/// is read.
		/// </summary>
		private MmsManegedLpInfo ConvertMmsManegedLpInfo(string Line)
		{
			MmsManegedLpInfo info = new MmsManegedLpInfo();
			if (int.TryParse(Line.Substring(5, 2), out info.LparNo))
			{
				string[] buf = Line.Split(',');

				foreach (string str in buf)
				{
					if (str.Contains("NAME="))
					{
						// The name is everything after "NAME=" within its comma-separated part.
						info.LparName = str.Substring(str.IndexOf("NAME=") + 5);
					}
					else if (str.Contains("DenyActivate")
						|| str.Contains("MigrationFailed"))
					{
						// Either marker sets NeedRecovery. The checks are else-if per part, so a
						// part holding a NAME= value is not checked for the markers.
						info.NeedRecovery = true;
					}
					else if (str.Contains("MigrationProgress"))
					{
						info.MigrationProgress = true;
					}
				}
			}
			return info;
		}
		#endregion

		#region method mg
		/// <summary>
		/// Builds the migration command line in one of three forms. The first adds --dl when a
		/// destination partition is given. The second omits --dl when DstLpar is 0, leaving the
		/// choice to the tool. The third is for pathtest and omits the source partition and the
		/// action. Common flags follow, then path NIC options for cmaintenance and pathtest.
		/// </summary>
		private uint Execute_mg_lpar(string MmsIp, string MmsPort, MigrationRequest req)
		{
			string FilePath_Cmd = FilePath_Cmd_Migration;

			string Arguments;
			if (req.method != MigrationMethod.pathtest)
			{
				if (req.DstLpar != 0)
				{
					Arguments =
								" --mms " + MmsIp + ":" + MmsPort
							+ " -s " + req.SrcIp
							+ " -l " + req.SrcLpar
							+ " -d " + req.DstIp
							+ " --dl " + req.DstLpar
							+ " -m " + req.method
							+ " -a " + req.action
							+ " "
							;
				}
				else
				{
					Arguments =
								" --mms " + MmsIp + ":" + MmsPort
							+ " -s " + req.SrcIp
							+ " -l " + req.SrcLpar
							+ " -d " + req.DstIp
							+ " -m " + req.method
							+ " -a " + req.action
							+ " ";
				}
			}
			else
			{
				Arguments =
							" --mms " + MmsIp + ":" + MmsPort
						+ " -s " + req.SrcIp
						+ " -d " + req.DstIp
						+ " -m " + req.method
						+ " ";

			}

			if (req.forceshutdown)
			{
				Arguments += "--push-power-button ";
			}
			if ((req.PrcGrp != null && req.PrcGrp != ""))
			{
				Arguments += "--procgroup " + req.PrcGrp + " ";
			}
			// Appended to every migration command, whatever the method.
			Arguments += "--ignore-vcempty ";

			// For each side, the path uses the management NIC, or an explicit NIC with address,
			// netmask and optional VLAN, or mms_default when nothing was set.
			if (req.method == MigrationMethod.cmaintenance || req.method == MigrationMethod.pathtest )
			{
				if (req.isSetMPSrc)
				{
					if (req.isMngSrc)
					{
						Arguments += "--spath-nic management ";
					}
					else
					{
						Arguments += "--spath-nic " + req.PCIAddrSrc
							+ " --spath-addr " + req.IPAddrSrc
							+ " --spath-netmask " + req.SubMskSrc
							+ (!String.IsNullOrEmpty(req.VLANIDSrc) ? " --spath-vlan " + req.VLANIDSrc : "")
							+ " ";
					}
				}
				else
				{
					Arguments += "--spath-nic mms_default ";
				}

				if (req.isSetMPDst)
				{
					if (req.isMngDst)
					{
						Arguments += "--dpath-nic management ";
					}
					else
					{
						Arguments += "--dpath-nic " + req.PCIAddrDst
							+ " --dpath-addr " + req.IPAddrDst
							+ " --dpath-netmask " + req.SubMskDst
							+ (!String.IsNullOrEmpty(req.VLANIDDst) ? " --dpath-vlan " + req.VLANIDDst : "")
							+ " ";
					}
				}
				else
				{
					Arguments += "--dpath-nic mms_default ";
				}
			}
			Arguments = StripShellMetaChars(Arguments);

			// request backup
			CurReq = req;
			InfoTrace("Arguments :" + Arguments);

			VirtProcess vp = new VirtProcess(0, 100);
			CurrentProcess = vp;
			// The entry is stored before the process starts so that its first callback can already
			// find its own request.
			lock (ReqByProcess)
			{
				ReqByProcess[vp] = req;
			}
			vp.ExecuteProcessASync(FilePath_Cmd, Arguments, Execute_mg_lparHandler);
			return 0;
		}

		/// <summary>
		/// Runs on every callback, including PROCESSING ones. It scans the output backwards for the
		/// newest Stage line and, when DstLpar is 0, for the destination partition the tool
		/// reports. The scan stops once both are known. Progress callbacks raise Evt_Migration with
		/// EC_OK and the raw status.
		/// </summary>
		private bool Execute_mg_lparHandler(VirtProcess vp, VirtResult Status, string StdOut, string StdErr)
		{
			MigrationStatus resp = new MigrationStatus();
			uint ErrorCode = Virtage.EC_OK;
			MigrationRequest req;
			lock (ReqByProcess)
			{
				if (!ReqByProcess.TryGetValue(vp, out req))
				{
					req = CurReq;
				}
			}
			resp.request = req;
			resp.Status = Status;

			// 'Stage：0x{num}'を抽出
			var StdOutput = StdOut.Replace("\r\n", "\n");
			string[] buf = StdOutput.Split('\n');

			Regex regS = new Regex(@"^Stage:0x\d{4}:.*");
			Regex regD = new Regex(@"^\(DST\).*LPAR#");

			resp.Stage = null;
			// Starting at Count-2 skips the last element, which is the empty piece after a
			// trailing newline.
			for (int i = buf.Count() - 2; i >= 0; i--)
			{
				if (resp.Stage == null && regS.IsMatch(buf[i]))
				{
					// "State:" and "Stage:" are both six characters long, so "Stage:0x0012:copy"
					// yields "0x0012:copy".
					resp.Stage = buf[i].Substring("State:".Length);
				}
				else if (resp.request.DstLpar == 0 && regD.IsMatch(buf[i]))
				{
					string header = buf[i];
					int findIndex = header.IndexOf("LPAR#") + "LPAR#".Length;
					string subbuf = header.Substring(findIndex);
					// When the request had no destination partition, the one the tool picked is
					// written back into the request, which is the same object the caller passed in. The
					// value is 0 if it does not parse.
					int.TryParse(subbuf, out resp.request.DstLpar);
				}
				else if (resp.Stage != null && resp.request.DstLpar != 0)
				{
					break;
				}
			}

			// Non-result(As long as there is cancelation method, not doned)
			if (Status == VirtResult.PROCESSING)
			{
				Evt_Migration(ErrorCode, resp);
				return true;
			}

			lock (ReqByProcess)
			{
				// Removed only on the final callback; PROCESSING callbacks still need the entry to
				// find their request.
				ReqByProcess.Remove(vp);
			}
			NotifyFinishMmc();

			if (Status != VirtResult.SUCCESS)
			{
				switch (Status)
				{
					case VirtResult.NOT_FOUND:
						ErrorCode = EC_MMC_MG_FILE_NOT_FOUND;
						break;
					case VirtResult.TIMEOUT:
						ErrorCode = EC_MMC_MG_PROC_TO;
						break;
					case VirtResult.ABORTED:
						ErrorCode = EC_MMC_MG_ABORT;
						break;
					default:
						ErrorCode = EC_MMC_MG_UNKNOWN;
						break;
				}

				ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + StdErr);

				resp.Message = StdErr;
				Evt_Migration(ErrorCode, resp);

				return false;
			}

			InfoTrace("Result \n" + vp.myArguments + "\n" + StdOut);

			if (StdOut.Contains("Success"))
			{
				ErrorCode = Virtage.EC_OK;
				resp.Status = VirtResult.SUCCESS;
			}
			else
			{
				resp.Status = VirtResult.ERROR_RESPONSE;
				ErrorCode = EC_MMC_MG_ERR_RECV;

				int index = 0;
				StdOutput = StdOut.Replace("\r\n", "\n");
				buf = StdOutput.Split('\n');
				for (index = 0; index < buf.Count(); index++)
				{
					if (EMG_PREFIX.IsMatch(buf[index]))// check error message
					{
						// Message is null before this, so the result is just the EMG line.
						resp.Message = resp.Message + buf[index];
						ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + StdOut);
						break;
					}
				}
				// A matching EMG line refines the error to EC_MMC_MG_SLPAR_ACT in place of the
				// generic error-reply code.
				if (resp.Message != null && EMG_LPAR_ACT.IsMatch(resp.Message))
				{
					ErrorCode = EC_MMC_MG_SLPAR_ACT;
				}

				if (String.IsNullOrEmpty(resp.Message))
				{
					resp.Status = VirtResult.ERROR_RESPONSE;
					ErrorCode = EC_MMC_MG_UNKNOWN;
					ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8")
							+ " Msg: " + StdOut
							+ "\n" + "/" + "\n" + StdErr
							);
					resp.Message = StdOut + "\n" + StdErr;
				}
			}

			// Send to GUI
			Evt_Migration(ErrorCode, resp);

			return false;
		}
		#endregion

		#region method rc

		/// <summary>
		/// Stores HvmIp and LparNo in fields for the handler before starting, then returns 0; the
		/// outcome comes only through Execute_recovery_lparHandler.
		/// </summary>
		private uint Execute_recovery_lpar(string MmsIp, string MmsPort,
											string HvmIp, int LparNo)
		{
			string FilePath_Cmd = FilePath_Cmd_Recovery;

			string Arguments =
						" --mms " + MmsIp + ":" + MmsPort
					+ " -m " + HvmIp
					+ " -l " + LparNo;
			Arguments = StripShellMetaChars(Arguments);

			// request backup
			this.HvmIp = HvmIp;
			this.LparNo = LparNo;
			InfoTrace("Arguments :" + Arguments);

			VirtProcess vp = new VirtProcess(0, 100);
			CurrentProcess = vp;
			vp.ExecuteProcessASync(FilePath_Cmd, Arguments, Execute_recovery_lparHandler);
			return 0;
		}

		/// <summary>
		/// Unlike migration, a PROCESSING callback raises no event. Lines containing EFF_HVM_IP are
		/// collected even when the run fails. Each contributes the rest of the line after the
		/// prefix's length, which is the address when the line starts with the prefix.
		/// </summary>
		private bool Execute_recovery_lparHandler(VirtProcess vp, VirtResult Status, string StdOut, string StdErr)
		{
			uint ErrorCode = Virtage.EC_OK;

			MigrationRecoveryStatus resp = new MigrationRecoveryStatus();
			resp.Status = Status;
			resp.HvmIP = HvmIp;
			resp.LparNo = LparNo;

			if (Status == VirtResult.PROCESSING)
			{
				return true;
			}
			NotifyFinishMmc();

			// efeecthvmip get and make
			var StdOutput = StdOut.Replace("\r\n", "\n");
			string[] buf = StdOutput.Split('\n');

			for (int i = 0; i < buf.Count(); i++)
			{
				if (buf[i].Contains(EFF_HVM_IP))
				{
					string effectHvmIP = buf[i].Substring(EFF_HVM_IP.Length);
					resp.EffectHvmIPList.Add(effectHvmIP);
				}
			}

			int index = 0;
			if (Status != VirtResult.SUCCESS)
			{
				switch (Status)
				{
					case VirtResult.NOT_FOUND:
						ErrorCode = EC_MMC_RC_FILE_NOT_FOUND;
						break;
					case VirtResult.TIMEOUT:
						ErrorCode = EC_MMC_RC_PROC_TO;
						break;
					case VirtResult.ABORTED:
						ErrorCode = EC_MMC_RC_ABORT;
						break;
					default:
						ErrorCode = EC_MMC_RC_UNKNOWN;
						break;
				}

				ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + StdErr);
				resp.ErrMessage = StdErr;
				Evt_RecoveryLpar(ErrorCode, resp);
				return false;
			}
			InfoTrace("Result \n" + vp.myArguments + "\n" + StdOut);

			if (StdOut.Contains("Success"))
			{
				ErrorCode = Virtage.EC_OK;
				// Cleared so that a successful result never carries a message.
				resp.ErrMessage = "";
				resp.Status = VirtResult.SUCCESS;
			}
			else
			{
				resp.Status = VirtResult.ERROR_RESPONSE;
				ErrorCode = EC_MMC_RC_ERR_RECV;
				for (index = 0; index < buf.Count(); index++)
				{
					if (EMG_PREFIX.IsMatch(buf[index]))// check error message
					{
						resp.ErrMessage = buf[index];
						ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8") + " Msg: " + resp.ErrMessage);
						break;
					}
				}
				// With no EMG line the code becomes UNKNOWN and both output streams become the
				// message.
				if (String.IsNullOrEmpty(resp.ErrMessage))
				{
					resp.Status = VirtResult.ERROR_RESPONSE;
					ErrorCode = EC_MMC_RC_UNKNOWN;
					ErrTrace("Error:" + Status.ToString() + " ErrCode:" + ErrorCode.ToString("X8")
							+ " Msg: " + StdOut
							+ "\n" + "/" + "\n" + StdErr);

					resp.ErrMessage = StdOut + "\n" + StdErr;
				}
			}
			// Send to GUI
			Evt_RecoveryLpar(ErrorCode, resp);

			return false;
		}
		#endregion
		//
		// Interface Function for Virtage-Server

		// Get MNG list
		public uint GetMngListAll(GetMigrationLparListHandler handler)
		{
			// The count is raised before the process exists; the list handler lowers it on its
			// final callback.
			NotifyStartMmc();

			MmsConfigInfo info;
			mms.GetMmsConfig(out info);
			MmsPort = info.port;

			// The handler replaces the one of any earlier call, so earlier callers do not receive
			// this call's result.
			Evt_GetLparList = handler;

			// Passing an empty address asks the tool for all managed blades rather than one.
			Execute_ls_lpar(localhost, MmsPort, "");
			return Virtage.EC_OK;
		}

		// Get MNG list
		public uint GetMngListHVM(string HvmIp, GetMigrationLparListHandler handler)
		{
			NotifyStartMmc();

			MmsConfigInfo info;
			mms.GetMmsConfig(out info);
			MmsPort = info.port;

			Evt_GetLparList = handler;

			// Same as GetMngListAll except that the listing is limited to the given address.
			Execute_ls_lpar(localhost, MmsPort, HvmIp);
			return Virtage.EC_OK;
		}

		// Do Migration
		public uint DoMigration(MigrationRequest req, MigrationStatusHandler handler)
		{
			NotifyStartMmc();

			MmsConfigInfo info;
			mms.GetMmsConfig(out info);
			MmsPort = info.port;

			Evt_Migration = handler;

			// The request object is passed on as-is, so the migration handler may later write a
			// chosen DstLpar into it.
			Execute_mg_lpar(localhost, MmsPort, req);
			return Virtage.EC_OK;
		}

		// Do Recovery
		public uint DoRecovery(string HvmIp, int LparNo, MigrationRecoveryStatusHandler handler)
		{
			NotifyStartMmc();

			MmsConfigInfo info;
			mms.GetMmsConfig(out info);
			MmsPort = info.port;

			Evt_RecoveryLpar = handler;

			// Recovery parameters go to fields shared by all recovery calls on this adapter; see
			// HvmIp and LparNo.
			Execute_recovery_lpar(localhost, MmsPort, HvmIp, LparNo);
			
			return Virtage.EC_OK;
		}
	}

	/// <summary>
	/// 移行管理サービス呼出しの結果コード
	/// </summary>
	internal static class Virtage
	{
		/// <summary>正常</summary>
		public const uint EC_OK = 0;
	}
}
