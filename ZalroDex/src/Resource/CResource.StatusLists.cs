/*
 * Reads and updates per-HVM configuration held in two shared stores: Conf_NaviSetting for the
 * file-user setting and Conf_HVM for migration paths, while read-only getters take whichever
 * DsHvmConfig the caller passes. Each getter checks the object ID, turns it into the HVM IP (and
 * LPAR number where needed), fetches raw CRsc* records, sorts most of them and converts them into
 * view data. Each writer takes the store's write lock, pauses auto-save, applies its changes,
 * optionally writes the file, and on failure reloads the file to drop the in-memory edits. The
 * manage-path routines read the path list, edit it, then write it back through SetMigraPathList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Viewer.Common;
using Tamir.SharpSsh.jsch;
using System.Web.UI.WebControls;

namespace ZalroDex.Resource {
	/// <summary>
	/// HVMリソースクラス
	/// </summary>
	internal partial class CResource {

		// ==========================================================================
		// データセットアクセス
		// ==========================================================================

		/// <summary>
		/// ファイルユーザー情報設定
		/// </summary>
		/// <param name="HvmIp"></param>
		/// <returns></returns>
		private VirtResult SetFileUserSh(string HvmIp,string FileUser,out string ErrMsg,bool SaveReq) {
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			// The lock is taken before the try, so a timeout returns without reaching the finally
			// that resumes auto-save and frees the lock.
			if(!Conf_NaviSetting.GetLock_W()) {
				ErrMsg = "System is Busy";
				return VirtResult.LOCK_TIMEOUT;
			}
			try {
				// Auto-save stays off for the whole update and is turned back on in the inner
				// finally, next to the lock release, so every path that took the lock restarts it.
				Conf_NaviSetting.AutoSaveStop();
				ret = Conf_NaviSetting.SetFileUserSh(HvmIp,FileUser);
				if(ret != VirtResult.SUCCESS) {
					RscErrTrace("Error From [SetFileUserSh] Status:" + ret);
					// ErrMsg is still empty here, so the finally fills in the generic "Status:"
					// message for this failure.
					return ret;
				}

				if(SaveReq) {
					// Runs only when the caller asks for a save. Any result other than SUCCESS is
					// returned, and the finally then reloads the file over the in-memory setting.
					ret = Conf_NaviSetting.WriteFile();
					if(ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret);
						ErrMsg = "Could not save the SetFileUserSh configuration.";
					}
				}
			} catch(ThreadAbortException ex) {
				// ABORTED is set before rethrowing so the finally still reloads the file and
				// releases the lock while the thread unwinds.
				ret = VirtResult.ABORTED;
				throw (ex);
			} catch(OutOfMemoryException ex) {
				VirtLog.ExceptionTrace(ex);
				ErrMsg += "An attempt to set configuration information failed \n " + ex.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			} catch(Exception ex) {
				VirtLog.ExceptionTrace(ex);
				ErrMsg += "An attempt to set configuration information failed \n " + ex.Message;
				ret = VirtResult.EXCEPTION;
			} finally {
				try {
					// On any failure the file is read back so the in-memory settings match what is
					// saved. ErrMsg is only filled if no earlier step wrote a message, and it is
					// left unchanged on abort.
					if(ret == VirtResult.ABORTED) {
						Conf_NaviSetting.ReadFile();
					} else if(ret != VirtResult.SUCCESS) {
						if(string.IsNullOrEmpty(ErrMsg)) {
							ErrMsg = "An attempt to set configuration information failed \n Status:" + ret;
						}
						Conf_NaviSetting.ReadFile();
					}
				} finally {
					Conf_NaviSetting.AutoSaveStart();
					Conf_NaviSetting.FreeLock_W();
				}
			}
			return ret;
		}

		/// <summary>
		/// HVMのFACILITY MAPの情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetHvmFacilityMapList(string HVM_ObjID,out List<CHvmFacilityData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			// The out list is created before validation, so callers get an empty list rather than
			// null on every error return.
			list = new List<CHvmFacilityData>();

			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			List<CRscHvmFacilityMap> tmplist;
			ret = DsHvm.GetHvmFacilityMapList(HvmIp,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetHvmFacilityMapList Status:" + ret.ToString());
				return ret;
			}
			/* ソート処理を挿入 */

			foreach(CRscHvmFacilityMap r in (from r in tmplist
											 orderby r.Name
											 select r).ToList<CRscHvmFacilityMap>()) {
				list.Add(CRscHvmFacilityMap.ConvertData(r));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// ファシリティがONになっているか
		/// </summary>
		/// <param name="FacList"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool isFacEnable(List<CHvmFacilityMap> FacList,FacilityName key) {
			// A null list counts as "not enabled" rather than an error.
			if(FacList == null) {
				return false;
			}

			// The first entry whose Name equals the enum name decides the result, and later
			// duplicates are ignored. The value is compared without regard to case, so "on" or
			// "On" gives true, while "OFF" or a missing entry gives false.
			foreach(CHvmFacilityMap f in FacList) {
				if(f.Name == key.ToString()) {
					return string.Compare(f.Value, "ON", true) == 0 ? true : false;
				}
			}
			return false;
		}

		/// <summary>
		/// HVMのステータス情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetHvmStatusList(string HVM_ObjID,out List<CHvmStatusData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CHvmStatusData>();

			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			List<CRscHvmStatus> tmplist;
			ret = DsHvm.GetHvmStaValue(HvmIp,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetHvmStatusList Status:" + ret.ToString());
				return ret;
			}
			/* ソート処理を挿入 */

			foreach(CRscHvmStatus r in (from r in tmplist
										orderby r.Name
										select r).ToList<CRscHvmStatus>()) {
				list.Add(CRscHvmStatus.ConvertData(r));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// 日付と時間情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetDateAndTimeList(string HVM_ObjID,out List<CDateAndTimeData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CDateAndTimeData>();

			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			List<CRscDateAndTime> tmplist;
			ret = DsHvm.GetDateAndTimeValue(HvmIp,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetDateAndTimeValue Status:" + ret.ToString());
				return ret;
			}
			/* ソート処理を挿入 */

			foreach(CRscDateAndTime r in (from r in tmplist
										  orderby r.LparNo
										  select r).ToList<CRscDateAndTime>()) {
				list.Add(CRscDateAndTime.ConvertData(r));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// HVMのオプション情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetHvmOptionList(string HVM_ObjID,out CHvmOptionData o,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			// A default object is assigned first, so the out value is never null even when
			// validation or the fetch fails.
			o = new CHvmOptionData();
			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			CRscHvmOption Opt;
			ret = DsHvm.GetHvmOptionValue(HvmIp,out Opt);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetHvmOptionValue Status:" + ret.ToString());
				return ret;
			}
			o = CRscHvmOption.ConvertData(Opt);
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// LPARのマイグレーション情報取得
		/// </summary>
		/// <param name="Lpar_ObjID"></param>
		/// <returns></returns>
		public VirtResult GetLparMigrationStatusData(string Lpar_ObjID,out CLparMigrationInfoData m,DsHvmConfig DsHvm) {
			// Steps after this fill m in place, so on a mid-way failure the caller gets a partly
			// filled object together with the error code.
			m = new CLparMigrationInfoData();
			VirtResult ret;
			string HvmIp = GetHvmIpFromObjId(Lpar_ObjID);
			int LparNo = GetLpNumFromObjId(Lpar_ObjID);
			// The ID is not checked through isValidObjectId here. Instead, an empty HVM IP or an
			// LPAR number of 0 is treated as an invalid ID.
			if(string.IsNullOrEmpty(HvmIp) || LparNo == 0) {
				RscErrTrace("invalid ObjID:" + Lpar_ObjID + " HVM_IP:" + HvmIp + " LparNo:" + LparNo.ToString());
				return VirtResult.INVALID_PARAM;
			}
			//ファシリティのチェック
			List<CRscHvmFacilityMap> l;
			ret = DsHvm.GetHvmFacilityMapList(HvmIp, out l);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetHvmFacilityMapList! ret:" + ret.ToString());
				return ret;
			}
			// The facility flag only sets isEnabled. A missing or non-"ON" facility does not stop
			// the status reads that follow.
			CRscHvmFacilityMap Fac = l.Find(x => x.Name == FacilityName.LparMigrationInfo.ToString());
			if (Fac != null && string.Compare(Fac.Value, "ON", true) == 0) {
				m.isEnabled = true;
			} else {
				m.isEnabled = false;
			}

			//マイグレーションステータスの取得および変換
			List<CRscMigrationFacilityMap> li;
			ret = DsHvm.GetMigrationFacilityMapValue(HvmIp, out li);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetLparMigStatusValue! ret:" + ret.ToString());
				return ret;
			}
			// Migration facility entries are appended in the store's order, with no sorting.
			foreach (CRscMigrationFacilityMap x in li) {
				m.ListMigFacMap.Add(CRscMigrationFacilityMap.ConvertData(x));
			}

			CRscLparMigratoinStatus s;
			ret = DsHvm.GetLparMigStatusValue(HvmIp, LparNo, out s);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetLparMigStatusValue! ret:" + ret.ToString());
				return ret;
			}
			m.LparMigSta = CRscLparMigratoinStatus.ConvertData(s);

			CRscLparWwnSwStatus L;
			// Only the result code of this read is checked. A failure fails the whole call, even
			// though the other parts of m are already filled.
			ret = DsHvm.GetLparWwnSwStatusValue(HvmIp, LparNo, out L);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetLparMigStatusValue! ret:" + ret.ToString());
				return ret;
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// HVMのマイグレーションFACILITY MAPの情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		public VirtResult GetLparMigrationFacilityData(string HVM_ObjID, out List<CMigrationFacilityMapData> lst, DsHvmConfig DsHvm) {
			// Same migration facility map as GetLparMigrationStatusData, but keyed by an HVM ID
			// and returned as a bare list with no enable flag.
			lst = new List<CMigrationFacilityMapData>();
			if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			VirtResult ret;
			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			List<CRscMigrationFacilityMap> li;
			ret = DsHvm.GetMigrationFacilityMapValue(HvmIp, out li);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetLparMigStatusValue! ret:" + ret.ToString());
				return ret;
			}
			foreach (CRscMigrationFacilityMap x in li) {
				lst.Add(CRscMigrationFacilityMap.ConvertData(x));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// PCIデバイスMAP情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetPciDevMapList(string HVM_ObjID,string Lpar_ObjId,out List<CPciDevMapData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CPciDevMapData>();

			// Both IDs must be valid. The IP comes only from the HVM ID and the LPAR number only
			// from the LPAR ID, so the two IDs are not checked against each other.
			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}
			if(!isValidObjectId(ObjIdType.LPAR,Lpar_ObjId)) {
				RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			int LparNo = GetLpNumFromObjId(Lpar_ObjId);
			List<CRscPciDevMap> tmplist;
			ret = DsHvm.GetPciDevMapList(HvmIp,LparNo,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetPciDevMapList Status:" + ret.ToString());
				return ret;
			}

			string szTemp;
			// Devices are ordered by No, and each is converted with an empty string as the second
			// argument.
			foreach(CRscPciDevMap r in (from r in tmplist
										orderby r.No
										select r).ToList<CRscPciDevMap>()) {
				szTemp = "";
				list.Add(CRscPciDevMap.ConvertData(r,szTemp));
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// LogCpuID情報取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetLogCpuIDList(string HVM_ObjID,out List<CLogCpuIDData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CLogCpuIDData>();

			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			List<CRscLogCpuID> tmplist;
			ret = DsHvm.GetLogCpuIDList(HvmIp,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetLogCpuIDList Status:" + ret.ToString());
				return ret;
			}
			/* ソート処理を挿入 */

			foreach(CRscLogCpuID r in (from r in tmplist
									   orderby r.LparNo
									   select r).ToList<CRscLogCpuID>()) {
				list.Add(CRscLogCpuID.ConvertData(r));
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// マイグレーションパス管理のIDを作成する
		/// </summary>
		/// <returns></returns>
		public string MakeMigraPathID(string HvmObjID) {
			// The ID is the HVM object ID, a 14-digit local timestamp, and the shared counter as 8
			// upper-case hex digits, joined by "/". For example, counter value 26 gives the suffix
			// "/0000001A".
			string ret = HvmObjID;
			ret += "/" + DateTime.Now.ToString("yyyyMMddHHmmss");
			ret += "/" + _OibanForPathID.ToString("X8");

			// The counter moves on after each ID, so two calls within the same second still give
			// different IDs.
			_OibanForPathID++;

			return ret;
		}

		/// <summary>
		/// マイグレーションパス管理リスト取得
		/// </summary>
		/// <param name="HVM_ObjID"></param>
		/// <returns></returns>
		private VirtResult GetMigraPathList(string HVM_ObjID,out List<CMigraPathData> list,DsHvmConfig DsHvm) {
			VirtResult ret = VirtResult.SUCCESS;
			list = new List<CMigraPathData>();
			if(!isValidObjectId(ObjIdType.HVM,HVM_ObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return VirtResult.INVALID_PARAM;
			}

			List<CRscMigraPath> tmplist;

			string HvmIp = GetHvmIpFromObjId(HVM_ObjID);
			ret = DsHvm.GetMigraPathList(HvmIp,out tmplist);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetMigraPathList Status:" + ret.ToString());
				return ret;
			}
			// Paths are ordered by PathID before conversion.
			foreach(CRscMigraPath r in (from r in tmplist
										orderby r.PathID
										select r).ToList<CRscMigraPath>()) {
				list.Add(CRscMigraPath.ConvertData(r));
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// マイグレーションパス管理リストのゲッター
		/// </summary>
		/// <param name="HvmObjID"></param>
		/// <param name="list"></param>
		/// <returns></returns>
		public VirtResult GetMigraPathList(string HvmObjID,out List<CMigraPathData> list) {
			// The public getter always reads from Conf_HVM, the same store that SetMigraPathList
			// writes.
			return GetMigraPathList(HvmObjID,out list,Conf_HVM);
		}

		/// <summary>
		/// マイグレーションパス管理リストのセッター
		/// </summary>
		/// <param name="HvmObjID"></param>
		/// <param name="list"></param>
		/// <returns></returns>
		public VirtResult SetMigraPathList(string HvmObjID,List<CMigraPathData> list,string firstPathID) {
			// The public setter always writes the file. Internal batch callers use the private
			// overload so they can defer the write.
			return SetMigraPathList(HvmObjID,list,firstPathID,true);
		}

		/// <summary>
		/// マイグレーションパス管理リストのセッター
		/// </summary>
		/// <param name="HvmObjID"></param>
		/// <param name="list"></param>
		/// <returns></returns>
		private VirtResult SetMigraPathList(string HvmObjID,List<CMigraPathData> list,string firstPathID,bool bAutoSave) {
			VirtResult ret = VirtResult.SUCCESS;
			// The ID is validated before the lock is taken, so a bad ID never waits on the lock.
			if(!isValidObjectId(ObjIdType.HVM,HvmObjID)) {
				RscErrTrace("ObjId is Not HVM:" + HvmObjID);
				return VirtResult.INVALID_PARAM;
			}

			if(!Conf_HVM.GetLock_W()) {
				return VirtResult.LOCK_TIMEOUT;
			}

			try {
				Conf_HVM.AutoSaveStop();

				string HvmIp = GetHvmIpFromObjId(HvmObjID);

				// The stored list is cleared and rebuilt from the given list, so it is replaced,
				// not merged. An empty list leaves the HVM with no paths, and a failure part-way
				// is undone by the file reload in the finally.
				ret = Conf_HVM.ClrMigraPathList(HvmIp);
				if(ret != VirtResult.SUCCESS) {
					RscErrTrace("Error From [ClrMigraPathList] Status:" + ret.ToString());
					return ret;
				}

				foreach(CMigraPathData u in list) {
					CRscMigraPath r = CRscMigraPath.ConvertData(HvmIp,u);
					if(r == null) {
						RscErrTrace("Error From [CRscLpar.ConvertData] ");
					}

					// Each path is stored in list order. The first SetMigraPath failure ends the
					// loop and triggers the reload.
					ret = Conf_HVM.SetMigraPath(r);
					if(ret != VirtResult.SUCCESS) {
						RscErrTrace("Error From [SetMigraPath] Status:" + ret.ToString());
						return ret;
					}
				}
				// The first-path ID is set after all paths are stored, and it may name a path, ""
				// or "Undefine", depending on the caller.
				ret = Conf_HVM.SetHvmFirstMigraPath(HvmIp,firstPathID);
				if(ret != VirtResult.SUCCESS) {
					RscErrTrace("Error From [SetHvmMigraPathData] Status:" + ret.ToString());
					return ret;
				}
				// With bAutoSave false the change stays in memory. The batch callers below then
				// write Conf_HVM once for all HVMs.
				if(bAutoSave) {
					ret = Conf_HVM.WriteFile();
					if(ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret);
					}
				}
			} catch(ThreadAbortException ex) {
				ret = VirtResult.ABORTED;
				throw (ex);
			} catch(OutOfMemoryException ex) {
				VirtLog.ExceptionTrace(ex);
				ret = VirtResult.OUT_OF_MEMORY;
			} catch(Exception ex) {
				VirtLog.ExceptionTrace(ex);
				ret = VirtResult.EXCEPTION;
			} finally {
				try {
					// Any failure, abort included, reloads the saved file so the
					// cleared-then-partly-rebuilt list is not left in memory.
					if(ret == VirtResult.ABORTED) {
						Conf_HVM.ReadFile();
					} else if(ret != VirtResult.SUCCESS) {
						Conf_HVM.ReadFile();
					}
				} finally {
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}

			return ret;
		}

		/// <summary>
		/// マイグレーションパス初期値を引き当てる
		/// </summary>
		/// <returns></returns>
		public VirtResult GetDefaultMigraPath(CRscHvm hvm,out CMigraPathData defaultpath,out string firstPathID) {
			// The outcome depends on a boolean initial value, read with default false. When it is
			// false, only BS320, BS500 and BS2500 kinds get a manage path, and every other kind
			// gets a null path with first-path ID "Undefine". When it is true, every kind gets
			// one.
			VirtResult ret = VirtResult.SUCCESS;

			defaultpath = new CMigraPathData();
			firstPathID = null;

			VirtComConst.BladeKind kind;
			try {
				// Any exception, including one from a null hvm, is caught below and returned as
				// EXCEPTION, with the out values left as they were at that point.
				kind = VirtLib.GetBleadKind(hvm.BladeType);

				if(!VirtInitialValue.GetBoolInitialValue("Management Path for 2000",false)) {
					if((kind == VirtComConst.BladeKind.BS320) || (kind == VirtComConst.BladeKind.BS500) || (kind == VirtComConst.BladeKind.BS2500)) {

						// Builds the manage path from the HVM's own management IP and subnet mask.
						// Creating it takes a fresh ID from MakeMigraPathID and so advances the
						// shared counter.
						defaultpath.PathID = MakeMigraPathID(hvm.HvmID);
						defaultpath.IPAddress = hvm.HvmIP;				//マイグレーションパスIPは、Virt管理IPの流用
						defaultpath.SubMask = hvm.SubMask;					//マイグレーションパスサブマスクは、Virt管理のサブマスクの流用
						defaultpath.VLanID = "";							//VLANは動的生成なので未設定
						defaultpath.UpdateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");		//設定日時
						defaultpath.Name = "Manage Path";		//description
						defaultpath.Default = true;							//デフォルトフラグ
						defaultpath.isManagePath = true;							//管理パスフラグ
						defaultpath.PCI_Seg = "-";		//マイグレーションパスPCI_SEGは未設定
						defaultpath.PCI_Bus = "-";		//マイグレーションパスPCI_BUSは未設定
						defaultpath.PCI_Dev = "-";		//マイグレーションパスPCI_DEVは未設定
						defaultpath.PCI_Fnc = "-";		//マイグレーションパスPCI_FUNCは未設定

						firstPathID = defaultpath.PathID;
					} else {
						defaultpath = null;
						firstPathID = "Undefine";
					}
				} else {
					defaultpath.PathID = MakeMigraPathID(hvm.HvmID);
					defaultpath.IPAddress = hvm.HvmIP;				//マイグレーションパスIPは、Virt管理IPの流用
					defaultpath.SubMask = hvm.SubMask;					//マイグレーションパスサブマスクは、Virt管理のサブマスクの流用
					defaultpath.VLanID = "";							//VLANは動的生成なので未設定
					defaultpath.UpdateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");		//設定日時
					defaultpath.Name = "Manage Path";		//description
					defaultpath.Default = true;							//デフォルトフラグ
					defaultpath.isManagePath = true;							//管理パスフラグ
					defaultpath.PCI_Seg = "-";		//マイグレーションパスPCI_SEGは未設定
					defaultpath.PCI_Bus = "-";		//マイグレーションパスPCI_BUSは未設定
					defaultpath.PCI_Dev = "-";		//マイグレーションパスPCI_DEVは未設定
					defaultpath.PCI_Fnc = "-";		//マイグレーションパスPCI_FUNCは未設定

					firstPathID = defaultpath.PathID;
				}
			} catch(Exception ex) {
				VirtLog.ExceptionTrace(ex);
				ret = VirtResult.EXCEPTION;
				return (ret);
			}

			return ret;
		}

		/// <summary>
		/// マイグレーションパス管理リストにデフォルトマイグレーションパス初期値を追加する
		/// </summary>
		/// <returns></returns>
		public VirtResult AddManagePathToMigraPath(string HvmObjID,bool bSaveFile) {
			List<CMigraPathData> list;
			// The list is read through the public getter, so it comes from Conf_HVM.
			VirtResult ret = GetMigraPathList(HvmObjID,out list);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [GetMigraPathList] Status:" + ret.ToString());
				return ret;
			}

			//既に登録済みであれば中止する
			if(list.Exists(x => x.isManagePath)) {
				return VirtResult.ALREADY_EXIST;
			}

			//初期値を持ってくる
			string firstPathID = null;
			CMigraPathData defaultpath;
			string HvmIp = GetHvmIpFromObjId(HvmObjID);
			CRscHvm rHvm = Conf_HVM.GetRscHvmData(HvmIp);
			// The record's HvmID is set to the object ID before the default path is built, so the
			// new path ID is prefixed with the object ID.
			rHvm.HvmID = HvmObjID;
			ret = GetDefaultMigraPath(rHvm,out defaultpath,out firstPathID);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [GetDefaultMigraPath] Status:" + ret.ToString());
				return ret;
			}
			//0件の時は管理パスを追加
			string oldFirstPathID = rHvm.MigraPath;
			if(list.Count < 1) {
				oldFirstPathID = firstPathID;
			} else {	//管理パス以外が残っていれば、管理パスをデフォルトに設定する必要はない。
				if(defaultpath != null) {
					defaultpath.Default = false;
				}
			}

			//nullじゃなければ管理パスのリストに追加して更新する
			if(defaultpath != null) {
				list.Add(defaultpath);
			}

			ret = SetMigraPathList(HvmObjID,list,oldFirstPathID,bSaveFile);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [SetMigraPathList] Status:" + ret.ToString());
				return ret;
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// 将来的な機能追加に備えて全て設定しておく
		/// </summary>
		/// <returns></returns>
		public VirtResult AddManagePathToMigraPath() {
			List<CHvmData> listHvm;
			// Every HVM is listed, and only those whose blade kind is BS2000 are processed.
			VirtResult ret = GetHvmList(out listHvm,"");
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [GetHvmList] Status:" + ret.ToString());
				return ret;
			}

			bool bWrite = false;
			foreach(CHvmData hvm in listHvm) {
				if(VirtLib.GetBleadKind(hvm.BladeType) == VirtComConst.BladeKind.BS2000) {
					ret = AddManagePathToMigraPath(hvm.ID,false);
					// ALREADY_EXIST is skipped as a normal case. Any other error returns at once,
					// before the shared write below.
					if(ret != VirtResult.ALREADY_EXIST) {
						if(ret != VirtResult.SUCCESS) {
							RscErrTrace("Error From [SetManagePathToMigraPath] Status:" + ret.ToString());
							return ret;
						}
						bWrite = true;
					}
				}
			}

			// One WriteFile covers every HVM changed in the loop. A write error is only logged,
			// and SUCCESS is still returned.
			if(bWrite) {
				//AddManagePathToMigraPath内で最後のマイグレーションパスを設定するのでここで書いたから大丈夫でしょう
				ret = Conf_HVM.WriteFile();
				if(ret.isError()) {
					RscErrTrace("WriteFile Error:" + ret);
				}
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// マイグレーションパス管理からデフォルトマイグレーションパス初期値を削除する
		/// </summary>
		/// <returns></returns>
		public VirtResult DeleteManagePathInMigraPath(string HvmObjID,bool bSaveFile) {
			List<CMigraPathData> list;
			VirtResult ret = GetMigraPathList(HvmObjID,out list);
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [GetMigraPathList] Status:" + ret.ToString());
				return ret;
			}
			//管理パスを抽出
			List<CMigraPathData> listManaged = list.FindAll(x => x.isManagePath);
			//0件の時は異常
			if(listManaged == null || listManaged.Count < 1) {
				return VirtResult.NOT_FOUND;
			} else {
				//管理パスを消したら管理パスがデフォルトマイグレーションパスになっていたら空に設定する
				//なっていなかったら何もしない
				string HvmIp = GetHvmIpFromObjId(HvmObjID);
				CRscHvm rHvm = Conf_HVM.GetRscHvmData(HvmIp);
				string oldFirstPathID = rHvm.MigraPath;
				// Every manage path is removed. If one of them is the current first path, the
				// first-path ID is cleared to "", and otherwise it is kept.
				foreach(CMigraPathData d in listManaged) {
					if(oldFirstPathID == d.PathID) {
						oldFirstPathID = "";
					}
					list.Remove(d);
				}

				// The reduced list is written back through the same clear-and-rebuild setter, with
				// saving controlled by bSaveFile.
				ret = SetMigraPathList(HvmObjID,list,oldFirstPathID,bSaveFile);
				if(ret != VirtResult.SUCCESS) {
					RscErrTrace("Error From [SetMigraPathList] Status:" + ret.ToString());
					return ret;
				}
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// 将来的な機能追加に備えて全て設定しておく
		/// </summary>
		/// <returns></returns>
		public VirtResult DeleteManagePathInMigraPath() {
			List<CHvmData> listHvm;
			VirtResult ret = GetHvmList(out listHvm,"");
			if(ret != VirtResult.SUCCESS) {
				RscErrTrace("Error From [GetHvmList] Status:" + ret.ToString());
				return ret;
			}

			bool bWrite = false;
			foreach(CHvmData hvm in listHvm) {
				// Mirrors the batch add: only BS2000 HVMs are handled, NOT_FOUND is skipped, other
				// errors stop the loop, and one write covers all changes.
				if(VirtLib.GetBleadKind(hvm.BladeType) == VirtComConst.BladeKind.BS2000) {
					ret = DeleteManagePathInMigraPath(hvm.ID,false);
					if(ret != VirtResult.NOT_FOUND) {
						if(ret != VirtResult.SUCCESS) {
							RscErrTrace("Error From [DelManagePathToMigraPath] Status:" + ret.ToString());
							return ret;
						}
						bWrite = true;
					}
				}
			}

			// As in the batch add, a write error is only logged and the method still returns
			// SUCCESS.
			if(bWrite) {
				//DeleteManagePathInMigraPath内で最後のマイグレーションパスを設定するのでここで書いたから大丈夫でしょう
				ret = Conf_HVM.WriteFile();
				if(ret.isError()) {
					RscErrTrace("WriteFile Error:" + ret);
				}
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// NUMAのメモリ管理情報
		/// </summary>
		/// <param name="Hvm_ObjId"></param>
		/// <param name="Lpar_ObjId"></param>
		/// <param name="list"></param>
		/// <returns></returns>
		public VirtResult GetLparNumaMemAssignData(string SysName, string Hvm_ObjId,string Lpar_ObjId,out List<CNumaMemAssignData> list) {
			// The public overload reads from Conf_HVM, while the overload it calls takes the store
			// as an argument.
			return GetLparNumaMemAssignData(SysName, Hvm_ObjId,Lpar_ObjId,out list,Conf_HVM);
		}
	}
}
