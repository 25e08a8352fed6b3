/*
 * Reads and changes HVM records for the resource interface: loading one HVM with all its hardware,
 * LPAR and settings lists, removing an HVM, changing its address or source address, and setting
 * its firmware-update account, update time and reboot time. Reads turn an HVM object ID into its
 * IP and choose the configuration set for that IP. They then fill each list through private
 * helpers that take that set, while the public wrappers pass the shared Conf_HVM instead. Writes
 * follow one pattern: take the Conf_HVM write lock and stop auto-save, change the in-memory
 * configuration, then write the file or reread it to drop the change on failure, and finally
 * restart auto-save and release the lock. Removing an HVM or changing its IP also updates the
 * object list in Conf_System and the mms configuration.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource.Data;
using System.Management;

namespace ZalroDex.Resource
{
	// Resource : リソースインターフェースクラス
	internal partial class CResource
	{
		#region HVM情報

		/// <summary>
		/// Builds the complete HVM record for one HVM in a named system. The second argument may be
		/// an HVM object ID or a plain IP address. Every list is read from the same configuration
		/// set, Conf_Hvm, chosen for that IP. The first helper that does not return SUCCESS stops
		/// the method, and h is returned holding only the lists filled so far.
		/// </summary>
		public VirtResult GetHvmDataAll(string SysName, string HVM_ObjID_or_Ip, out CHvmData h)
		{
			// h stays null on every return that happens before the configuration data is read.
			h = null;

			if (!Conf_System.isSystemNameExist(SysName))
			{
				RscErrTrace("System Not Found:" +  SysName);
				return VirtResult.INVALID_PARAM;
			}

			VirtResult ret;

			// An object ID resolves to its IP here. An empty result means the argument was not an
			// object ID, so it is then accepted only if it parses as an IP address.
			string HVMIP = GetHvmIpFromObjId(HVM_ObjID_or_Ip);
			if (string.IsNullOrEmpty(HVMIP))
			{
				if (VirtLib.isValidIP(HVM_ObjID_or_Ip))
				{
					// The IP is normalized with TrimIpZeroExtend before lookup, so it matches the
					// form the configuration is keyed by.
					HVMIP = VirtLib.TrimIpZeroExtend(HVM_ObjID_or_Ip);
				}
				else
				{
					RscErrTrace("Invalid ID: " + HVM_ObjID_or_Ip);
					return VirtResult.INVALID_PARAM;
				}

			}
			DsHvmConfig Conf_Hvm;
			// Looks up the configuration set that holds this HVM. Every helper below reads from
			// this set rather than from Conf_HVM.
			ret = Conf_HVM.GetHvmDs(HVMIP, out Conf_Hvm);
			if (ret.isError())
			{
				return ret;
			}
			if(Conf_Hvm == null)
			{
				return VirtResult.INVALID_DATA;
			}

			try
			{
				h = Conf_Hvm.GetHvmData(HVMIP);
				// An empty HvmIP is the sign that no HVM with this IP exists in the set.
				if (string.IsNullOrEmpty(h.HvmIP))
				{
					return VirtResult.EXCEPTION;
				}

				// BSMリスト
				ret = GetBsmData(h.ID, out h.ListBsm, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// CLIリスト
				ret = GetCliData(h.ID, out h.ListCli, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// FW Version
				ret = GetFwVer(h.ID, out h.ListFwVer, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// プロセッサグループリスト
				ret = GetProcGroupData(h.ID, out h.ListProcGrp, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理CPUデータリスト
				ret = GetPhyCpuData(h.ID, out h.ListPCpu, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理NICリスト
				ret = GetPhyNicList(SysName, h.ID, out h.ListPNic, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理HBAリスト
				ret = GetPhyHBAList(SysName, h.ID, out h.ListPHba, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理USBリスト
				ret = GetPhyUSBList(SysName, h.ID, out h.ListPUsb, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理SCSIリスト
				ret = GetPhySCSIList(SysName, h.ID, out h.ListPScsi, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }


				// LPARリスト
				ret = GetLparList(SysName, h.ID, out h.ListLpar, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 物理NICポートリスト
				foreach (CPhyNICData phyNic in h.ListPNic)
				{
					ret = GetPhyNicPortList(SysName, phyNic.ID, out phyNic.ListPNicPort, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }
				}

				// 物理HBAポートリスト
				foreach (CPhyHBAData phyHBA in h.ListPHba)
				{
					ret = GetPhyHBAPortList(SysName, phyHBA.ID, out phyHBA.ListPHbaPort, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }
				}

				// 論理情報取得
				foreach (CLparData lpar in h.ListLpar)
				{
					ret = GetLogCpuData(lpar.ID, out lpar.ListLCpu, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetLogNicPortList(SysName, h.ID, lpar.ID, out lpar.ListLNic, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetLogHBAPortList(SysName, h.ID, lpar.ID, out lpar.ListLHba, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetLogUSBList(SysName, h.ID, lpar.ID, out lpar.ListLUsb, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetLogSCSIList(SysName, h.ID, lpar.ID, out lpar.ListLScsi, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetPciDevMapList(h.ID, lpar.ID, out lpar.ListDevMap, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }

					ret = GetLparNumaMemAssignData(SysName, h.ID, lpar.ID, out lpar.ListNumaMemAssign, Conf_Hvm);
					if (ret != VirtResult.SUCCESS) { return ret; }
				}

				// メモリ割り当てリスト
				ret = GetMemAssignList(h.ID, out h.ListMemAss, Conf_Hvm);
				// Worked example: entries (LparNo -1, "*", 512), (-1, "*", 256) and (0, "LPAR1",
				// 1024) give RemainMem 768. An empty list gives 0.
				if (ret != VirtResult.SUCCESS) { return ret; }
				// 未割り当てメモリ容量: LPARに割り当てられていない空き (名前 "*") の合計
				h.RemainMem = h.ListMemAss.Where(m => m.LparNo < 0 && m.Name == "*").Sum(m => m.MemSize);

				// 仮想COM割り当てリスト
				ret = GetVComAssignList(h.ID, out h.ListVComAss, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 最大値リスト
				ret = GetMaxValueList(h.ID, out h.ListMaxVal, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// HVM機能リスト
				ret = GetHvmFacilityMapList(h.ID, out h.ListHvmFacility, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// Lpar機能リスト
				ret = GetLparMigrationFacilityData(h.ID, out h.ListMigFacility, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 状態リスト
				ret = GetHvmStatusList(h.ID, out h.ListHvmStatus, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 日付・時刻情報リスト
				ret = GetDateAndTimeList(h.ID, out h.ListDateAndTime, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// HVMオプションリスト
				ret = GetHvmOptionList(h.ID, out h.HvmOption, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 論理CPUIDリスト
				ret = GetLogCpuIDList(h.ID, out h.ListLCpuID, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 機能対象外リスト
				ret = GetMigraPathList(h.ID, out h.ListMigraPath, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// 利用可能可否リスト
				ret = GetAvailableList(h.ID, out h.ListHvmAvaList, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// セキュアモード設定状態リスト
				ret = GetSecModeList(h.ID, out h.ListSecureMode, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// クライアント証明書リスト
				ret = GetCertificateList(h.ID, out h.ListCertificate, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// SSH Host Keyリスト
				ret = GetSshHostKeyList(h.ID, out h.ListSshHostKey, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }

				// ユーザ情報
				ret = GetHvmUserList(h.ID, out h.ListHvmUser, Conf_Hvm);
				if (ret != VirtResult.SUCCESS) { return ret; }
			}
			finally
			{
				// Runs on every exit, including errors. It drops the local reference to the
				// configuration set and forces a garbage collection.
				Conf_Hvm = null;
				GC.Collect();
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// ハード情報取得
		/// </summary>
		/// <param name="Cha_SN"></param>
		/// <param name="Location"></param>
		/// <param name="hvm"></param>
		/// <returns></returns>
		public VirtResult GetHvmDataByCidBno(string Cha_SN,int Location, out CHvmData hvm)
		{
			// hvm stays null when the serial is empty, the chassis is unknown, or an exception is
			// caught.
			hvm = null;

			try
			{
				if(string.IsNullOrEmpty(Cha_SN))
				{
					RscErrTrace("Cha_SN Null:");
					return VirtResult.INVALID_PARAM;
				}

				// An unknown chassis serial yields NOT_FOUND without calling GetHvmData.
				if(!Conf_HVM.isChassisExist(Cha_SN))
				{
					return VirtResult.NOT_FOUND;
				}

				VirtResult ret = Conf_HVM.GetHvmData(Cha_SN,Location, out hvm);
				return ret;
			}
			catch(Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				return VirtResult.EXCEPTION;
			}
		}

		// HVM削除
		public VirtResult RemoveHvm(string HVM_ObjID, out string ErrMsg)
		{
			// ret holds the outcome that the finally block reads to choose between writing the
			// file and rereading it.
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			if (string.IsNullOrEmpty(HVM_ObjID))
			{
				return VirtResult.INVALID_PARAM;
			}

			// オブジェクトIDの形式チェック
			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
			{
				RscErrTrace("ObjID is Not HVM : " + HVM_ObjID) ;
				return VirtResult.INVALID_PARAM;
			}

			// All configuration changes below happen under the write lock, with auto-save stopped.
			// Both are undone in the inner finally, even if ReadFile or WriteFile throws.
			if (!Conf_HVM.GetLock_W())
			{
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				Conf_HVM.AutoSaveStop();

				string HVM_IP = GetHvmIpFromObjId(HVM_ObjID);
				CRscHvm rsc = Conf_HVM.GetRscHvmData(HVM_IP);

				if (rsc == null)
				{
					RscErrTrace("HVM is Not Found : " + HVM_ObjID);
					return VirtResult.NOT_FOUND;
				}

				// The chassis serial is captured before RemoveHVM, while the HVM can still be
				// mapped to its chassis.
				string Cha_SN = null;
				CRscChassis cha = Conf_HVM.GetRscChassisByHVM(HVM_IP);
				if(cha != null)
				{
					Cha_SN = cha.Chassis_SerialNumber;
				}

				Conf_HVM.RemoveHVM(HVM_IP);

				RemoveNaviSetting(HVM_IP);

				// Chassisシリアル存在チェック
				if(Cha_SN != null)
				{
					List<CHvmData> hvm_lst =  Conf_HVM.GetHVMList(Cha_SN);
					if(hvm_lst == null || hvm_lst.Count == 0)
					{
						// 該当HVMが0件
						Conf_HVM.RemoveChassis(Cha_SN);
					}
				}

				// The license check happens on the calling thread. The mms update then runs on a
				// separate named thread, so this method does not wait for it, and it may run
				// before the configuration file is written.
				bool MigEnable = ZalroDex.Common.VirtLicense.VirtLicense.isMigrationEnable();
				Thread MMSThread = new Thread(delegate()
				{
					try
					{
						mms.RemoveHvmFromConfig(HVM_IP);
						// mms is restarted only when migration is licensed and its operation
						// status is not stopped. An exception here is only logged and does not
						// change ret.
						if (MigEnable && !VirtOpeStatus.isMmsOpeStatStop())
						{
							mms.ReStartAsync();
						}
					}
					catch (Exception e)
					{
						VirtLog.ExceptionTrace(e,"MMS Config Del:"+HVM_IP);
					} 
				});
				MMSThread.Name = "MMS Config Del:"+HVM_IP;
				MMSThread.Start();
			}
			catch (ThreadAbortException abortex)
			{
				ret = VirtResult.ABORTED;
				throw abortex;
			} 
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				try
				{
					// When aborted or failed, the configuration is reread from file so the
					// in-memory removal is discarded.
					if (ret == VirtResult.ABORTED)
					{
						// 元に戻す
						Conf_HVM.ReadFile();
					}
					else if (ret != VirtResult.SUCCESS)
					{
						ErrMsg += "An attempt to set configuration information failed \n Status:" + ret;
						// 元に戻す
						Conf_HVM.ReadFile();
					}
					else
					{
						// On success the change is saved. If saving fails, ret becomes that error,
						// the in-memory state is reread, and the system-level removal below is
						// skipped.
						ret = Conf_HVM.WriteFile();
						if (ret.isError())
						{
							RscErrTrace("WriteFile Error:" + ret);
							Conf_HVM.ReadFile();
						}
					}
				}
				finally
				{
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}

			// システムからの削除
			if (ret == VirtResult.SUCCESS)
			{
				// The HVM object ID is removed from the system only after the configuration file
				// was written.
				Conf_System.RemoveObjectFromSystem(new string[] { HVM_ObjID });
			}

			return ret;
		}

		/// <summary>
		/// Thin pass-through to Conf_HVM. The setters below treat an empty HvmIP on the result as
		/// "not found".
		/// </summary>
		public CHvmData GetHvm(string HVM_IP)
		{
			return Conf_HVM.GetHvmData(HVM_IP);
		}

		/// <summary>
		/// Moves an HVM to a new IP. In order, it updates the HVM configuration, then renames the
		/// object ID in the system, then updates the mms configuration. Unlike RemoveHvm, it takes
		/// no lock here.
		/// </summary>
		public VirtResult ChangeHvmIp(string HVM_ObjID, string NewIp)
		{
			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID) ||
				!VirtLib.isValidIP(NewIp))
			{
				RscErrTrace("INVALID_PARAM : HVM_ObjID[" + HVM_ObjID + "] NewIp["+NewIp+"]");
				return VirtResult.INVALID_PARAM;
			}

			VirtResult ret;
			string OldIP = GetHvmIpFromObjId(HVM_ObjID);

			// The same IP counts as success and changes nothing. The comparison is an exact string
			// match, so a differently written form of the same address goes on to ChangeHVMIP.
			if (OldIP == NewIp)
			{
				return VirtResult.SUCCESS;
			}

			ret = Conf_HVM.ChangeHVMIP(OldIP, NewIp);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("ChangeHVMIP Fail. Status:"+ret);
				return ret;
			}

			// The new object ID is derived from the new IP, so the system's reference must be
			// renamed to keep GetHvmIpFromObjId working.
			string NewObjId = Conf_HVM.MakeHVM_ObjID(NewIp);
			ret = Conf_System.ChangeObjectID(HVM_ObjID, NewObjId);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("ChangeObjectID Fail. Status:" + ret);
				return ret;
			}

			// MMS設定ファイル更新
			bool MigEnable = ZalroDex.Common.VirtLicense.VirtLicense.isMigrationEnable();
			// The mms update runs synchronously here. Restart is requested when migration is
			// licensed, unless AddHvmToConfig returned 0x90000500u. The mms result never changes
			// the returned value.
			mms.RemoveHvmFromConfig(OldIP);
			uint ret2 = mms.AddHvmToConfig(NewIp);
			if (MigEnable && ret2 != 0x90000500u)
			{
				mms.ReStartAsync();
			}

			return ret;
		}

		/// <summary>
		/// Sets the source IP used for this HVM. A null or empty SrcIp skips IP validation and is
		/// passed to ChangeHVMSrcIP as is.
		/// </summary>
		public VirtResult ChangeHvmSrcIp(string HVM_ObjID, string SrcIp)
		{
			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
			{
				RscErrTrace("INVALID_PARAM : HVM_ObjID[" + HVM_ObjID + "] ");
				return VirtResult.INVALID_PARAM;
			}
			if (!string.IsNullOrEmpty(SrcIp))
			{
				if (!VirtLib.isValidIP(SrcIp))
				{
					RscErrTrace("INVALID_PARAM : HVM_ObjID[" + HVM_ObjID + "] SrcIp[" + SrcIp + "]");
					return VirtResult.INVALID_PARAM;
				}
			}
			VirtResult ret;
			string OldIP = GetHvmIpFromObjId(HVM_ObjID);

			ret = Conf_HVM.ChangeHVMSrcIP(OldIP, SrcIp);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("ChangeHVMSrcIP Fail. Status:" + ret + "HvmIp:" + OldIP + " SrcIp:" + SrcIp);
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// True when Conf_HVM already holds an HVM with this IP.
		/// </summary>
		public bool isSameHvmIpExist(string IP)
		{
			if(Conf_HVM.isHvmExist(IP))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when Conf_HVM already holds this virtual NIC number.
		/// </summary>
		public bool isSameVNicNoExist(string VNicNo)
		{
			if (Conf_HVM.isSameVNicNoExist(VNicNo))
			{
				return true;
			}
			return false;
		}

		// HVM情報ファイル削除
		public VirtResult DeleteHvmInfoDir(string HvmIp, out string ErrMsg)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			if (!Conf_HVM.GetLock_W())
			{
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				string targetDir = GetLparDir(HvmIp);
				DirectoryInfo dir = new DirectoryInfo(targetDir);
				if (dir.Exists)
				{
					dir.Delete(true);
				}

				return ret;
			}
			catch (ThreadAbortException abortex)
			{
				throw abortex;
			}
			catch (Exception e)
			{
				// ErrMsg is replaced, not appended, and names the HVM and the exception message.
				ErrMsg = "Error occurred during HVM access. \n" +
						 "Target HVM : " + HvmIp + "\n" +
						 "Message    : " + e.Message;
				VirtLog.ExceptionTrace(e, ErrMsg);
				ret = VirtResult.EXCEPTION;
				return ret;
			}
			finally
			{
				Conf_HVM.FreeLock_W();
			}
		}


		#endregion


		#region 各シリーズ共通設定

		/// <summary>
		/// 通信先アカウント情報
		/// </summary>
		/// <param name="h"></param>
		/// <param name="ErrMsg"></param>
		/// <param name="SaveReq"></param>
		/// <returns></returns>
		public VirtResult SetFwUpAccount(CHvmData h, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";
			// Set to true when either the user or the password differs from the stored value, so
			// true means "changed".
			bool DataEquals = false;

			if(h == null)
			{
				return VirtResult.INVALID_PARAM;
			}

			if (!Conf_HVM.GetLock_W())
			{
				ErrMsg = "System is Busy";
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				// Auto-save is paused so a partial change cannot be saved before it is complete or
				// reverted.
				Conf_HVM.AutoSaveStop();

				CHvmData r = GetHvm(h.HvmIP);
				if (string.IsNullOrEmpty(r.HvmIP))
				{
					ErrMsg = "HVM is Not Found";
					return VirtResult.NOT_FOUND;
				}

				if(r.FwUpdateUser != h.FwUpdateUser)
				{
					DataEquals = true;
				}
				if (r.FwUpdatePass != h.FwUpdatePass)
				{
					DataEquals = true;
				}
				if(!DataEquals)
				{
					return VirtResult.SUCCESS;
				}

				ret = Conf_HVM.SetFwUpAccount(h);
				if (ret != VirtResult.SUCCESS)
				{
					RscErrTrace("Err SetFwUpAccount! ret:" + ret);
					return ret;
				}

				// A failed write leaves ret as an error, so the finally block rereads the file and
				// the in-memory change is discarded.
				if (SaveReq)
				{
					ret = Conf_HVM.WriteFile();
					if (ret.isError())
					{
						RscErrTrace("WriteFile Error:" + ret);
						ErrMsg = "Could not save the HVM configuration.";
					}
				}

			}
			catch (OutOfMemoryException e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				try
				{
					// Any non-success result rolls the in-memory configuration back from file.
					// ErrMsg gets a generic message with the status if no specific one was set.
					if (ret != VirtResult.SUCCESS)
					{
						if(string.IsNullOrEmpty(ErrMsg))
						{
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
						}
						Conf_HVM.ReadFile();
					}
				}
				finally
				{
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}
			return ret;
		}

		/// <summary>
		/// Batch form of the account setter. It applies every entry under one lock and writes the
		/// file once. An empty list returns SUCCESS and writes nothing.
		/// </summary>
		public VirtResult SetFwUpAccount(List<CHvmData> HvmList, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";
			// Becomes true if any entry's user or password differs. The file is written only in
			// that case, although SetFwUpAccount is called for every entry.
			bool DataEquals = false;

			if (HvmList == null)
			{
				return VirtResult.INVALID_PARAM;
			}

			if (!Conf_HVM.GetLock_W())
			{
				ErrMsg = "System is Busy";
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				Conf_HVM.AutoSaveStop();
				foreach (CHvmData Input in HvmList)
				{
					// Each entry is looked up by its HvmIP. The first unknown HVM stops the loop
					// with NOT_FOUND.
					CHvmData r = GetHvm(Input.HvmIP);
					if (string.IsNullOrEmpty(r.HvmIP))
					{
						ErrMsg = "HVM is Not Found";
						return VirtResult.NOT_FOUND;
					}

					if (r.FwUpdateUser != Input.FwUpdateUser)
					{
						DataEquals = true;
					}
					if (r.FwUpdatePass != Input.FwUpdatePass)
					{
						DataEquals = true;
					}

					ret = Conf_HVM.SetFwUpAccount(Input);
					if (ret != VirtResult.SUCCESS)
					{
						RscErrTrace("Err SetFwUpAccount! ret:" + ret);
						return ret;
					}
				}
				if (!DataEquals)
				{
					return VirtResult.SUCCESS;
				}

				if (SaveReq)
				{
					ret = Conf_HVM.WriteFile();
					if (ret.isError())
					{
						RscErrTrace("WriteFile Error:" + ret);
						ErrMsg = "Could not save the HVM configuration.";
					}
				}
			}
			catch (OutOfMemoryException e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				try
				{
					if (ret != VirtResult.SUCCESS)
					{
						if (string.IsNullOrEmpty(ErrMsg))
						{
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
						}
						Conf_HVM.ReadFile();
					}
				}
				finally
				{
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}
			return ret;
		}


		/// <summary>
		/// ファームウェア更新時刻
		/// </summary>
		public VirtResult SetFwUpdateTime(CHvmData h, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";
			bool DataEquals = false;

			if (!Conf_HVM.GetLock_W())
			{
				ErrMsg = "System is Busy";
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				Conf_HVM.AutoSaveStop();

				CHvmData r = GetHvm(h.HvmIP);
				if (string.IsNullOrEmpty(r.HvmIP))
				{
					ErrMsg = "HVM is Not Found";
					return VirtResult.NOT_FOUND;
				}

				if (r.FwUpdateTime != h.FwUpdateTime)
				{
					DataEquals = true;
				}
				if (!DataEquals)
				{
					return VirtResult.SUCCESS;
				}

				ret = Conf_HVM.SetFwUpdateTime(h);
				if (ret != VirtResult.SUCCESS)
				{
					RscErrTrace("Err SetFwUpTime! ret:" + ret);
					return ret;
				}

				if (SaveReq)
				{
					ret = Conf_HVM.WriteFile();
					if (ret.isError())
					{
						RscErrTrace("WriteFile Error:" + ret);
						ErrMsg = "Could not save the HVM configuration.";
					}
				}

			}
			catch (OutOfMemoryException e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				try
				{
					if (ret != VirtResult.SUCCESS)
					{
						if (string.IsNullOrEmpty(ErrMsg))
						{
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
						}
						Conf_HVM.ReadFile();
					}
				}
				finally
				{
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}
			return ret;
		}

		/// <summary>
		/// HVMのリブート時刻の設定
		/// </summary>
		/// <param name="h"></param>
		/// <param name="ErrMsg"></param>
		/// <param name="SaveReq"></param>
		/// <returns></returns>
		public VirtResult SetRebootTime(CHvmData h, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			if (!Conf_HVM.GetLock_W())
			{
				ErrMsg = "System is Busy";
				return VirtResult.LOCK_TIMEOUT;
			}
			try
			{
				Conf_HVM.AutoSaveStop();

				CHvmData r = GetHvm(h.HvmIP);
				if (string.IsNullOrEmpty(r.HvmIP))
				{
					ErrMsg = "HVM is Not Found";
					return VirtResult.NOT_FOUND;
				}
				ret = Conf_HVM.SetRebootTime(h);
				if (ret != VirtResult.SUCCESS)
				{
					RscErrTrace("Err SetRebootTime! ret:" + ret);
					return ret;
				}

				if (SaveReq)
				{
					ret = Conf_HVM.WriteFile();
					if (ret.isError())
					{
						RscErrTrace("WriteFile Error:" + ret);
						ErrMsg = "Could not save the HVM configuration.";
					}
				}

			}
			catch (OutOfMemoryException e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			}
			catch (Exception e)
			{
				VirtLog.ExceptionTrace(e, "");
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}
			finally
			{
				try
				{
					if (ret != VirtResult.SUCCESS)
					{
						if (string.IsNullOrEmpty(ErrMsg))
						{
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
						}
						Conf_HVM.ReadFile();
					}
				}
				finally
				{
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}
			return ret;
		}

		#endregion


		#region HVM内関連情報

		/// <summary>
		/// BSM情報リスト
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		public VirtResult GetBsmData(string HVM_ObjID, out List<CHvmBsmData> list)
		{
			return GetBsmData(HVM_ObjID, out list, Conf_HVM);
		}

		private VirtResult GetBsmData(string HVM_ObjID, out List<CHvmBsmData> list, DsHvmConfig DsHvm)
		{
			VirtResult ret = VirtResult.SUCCESS;
			// The out list is created before any check, so callers get an empty list rather than
			// null on every error path.
			list = new List<CHvmBsmData>();

			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
			{
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}
			List<CRscHvmRelateIp> RscList;
			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			ret = DsHvm.GetHvmRelateIp(HvmIp, out RscList);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("Err GetHvmRelateIp Status:" + ret);
				return ret;
			}
			// 整列して取得
			foreach (CRscHvmRelateIp data in RscList.OrderBy(r => r.Name))
			{
				if (data.Type != "BSM")
				{
					continue;
				}
				list.Add(CRscHvmRelateIp.ConvertDataBsm(data));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// CLI情報リスト
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetCliData(string HVM_ObjID, out List<CHvmCliData> list, DsHvmConfig DsHvm)
		{
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CHvmCliData>();

			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
			{
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}
			List<CRscHvmRelateIp> RscList;
			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			ret = DsHvm.GetHvmRelateIp(HvmIp, out RscList);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("Err GetHvmRelateIp Status:" + ret);
				return ret;
			}
			// 整列して取得
			foreach (CRscHvmRelateIp data in RscList.OrderBy(r => r.Name))
			{
				if (data.Type != "CLI")
				{
					continue;
				}
				list.Add(CRscHvmRelateIp.ConvertDataCli(data));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// FW Version情報リスト
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		public VirtResult GetFwVer(string HVM_ObjID, out List<CHvmFwVerData> list)
		{
			return GetFwVer(HVM_ObjID, out list, Conf_HVM);
		}

		private VirtResult GetFwVer(string HVM_ObjID, out List<CHvmFwVerData> list, DsHvmConfig DsHvm)
		{
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CHvmFwVerData>();

			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
			{
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}
			List<CRscFwVer> RscList;
			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			ret = DsHvm.GetFwVersion(HvmIp, out RscList);
			if (ret != VirtResult.SUCCESS)
			{
				RscErrTrace("Err GetFwVersion Status:" + ret);
				return ret;
			}
			// 整列して取得
			foreach (CRscFwVer data in RscList.OrderBy(r => r.FwName))
			{
				list.Add(CRscFwVer.ConvertData(data));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// プロセッサグループ情報
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		public VirtResult GetProcGroupData(string HVM_ObjID, out List<CProcGroupData> list)
		{
			return GetProcGroupData(HVM_ObjID, out list, Conf_HVM);
		}

		#endregion
	}
}
