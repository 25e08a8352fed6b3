/*
 * Reads LPAR, processor-group and physical-CPU data out of an HVM configuration object, and writes
 * LPAR settings back to it. The getters work in the same way: check the object ID, get the HVM IP
 * from it, fetch raw CRsc* records, convert them to C*Data objects and sort them. The setters look
 * up an LPAR record, set fields on it, and pass it to a matching Conf_HVM Set... call. Updates
 * that touch several records or copy files run under Conf_HVM's write lock with autosave stopped.
 * Their finally blocks restart autosave and release the lock, and most of them reload the file on
 * failure. GetBootOrderInfo parses a tab-separated boot-order file under the read lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource {
	internal partial class CResource
	{
		/// ------------------------------------------------------------------------
		/// <summary>
		/// ProcGroup情報の取得
		/// </summary>
		/// <param name="HVM_ObjID">ObjID:HVM</param>
		/// <param name="list">List<CProcGroupData></param>
		/// <param name="DsHvm">DsHvmConfig:For DataSetSwap</param>
		/// <returns>VirtResult</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetProcGroupData(string HVM_ObjID, out List<CProcGroupData> list, DsHvmConfig DsHvm)
		{
			VirtResult			ret	= VirtResult.SUCCESS;

			// The list is assigned before any check, so every early return hands the caller an
			// empty list instead of null.
			list = new List<CProcGroupData>();

			if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return(VirtResult.INVALID_PARAM);
			}

			List<CRscProcGroup>	rList;
			string				HVM_IP	= GetHvmIpFromObjId(HVM_ObjID);

			// Reads from the DsHvm passed in, not from Conf_HVM, so the caller chooses which
			// configuration set is queried.
			ret		= DsHvm.GetProcGroup(HVM_IP, out rList);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetProcGroup Status:"+ret.ToString());
				return(ret);
			}

			foreach (CRscProcGroup r in rList) {
				list.Add(CRscProcGroup.ConvertData(r));
			}

			// Sorts ProcGroupNo as a number, not as text. A value that does not parse counts as -1
			// and sorts first. For example, "10", "2" and "x" end up in the order "x", "2", "10",
			// while a string compare would put "10" before "2". List.Sort is not stable, so
			// entries with equal numbers may come out in any order.
			list.Sort((A, B) => {
				int numA, numB;
				if (!int.TryParse(A.ProcGroupNo, out numA)) {
					numA = -1;
				}
				if (!int.TryParse(B.ProcGroupNo, out numB)) {
					numB = -1;
				}
				if (numA == numB) {
					return 0;
				} else
				if (numA >= numB) {
					return 1;
				} else {
					return -1;
				}
			});

			return(VirtResult.SUCCESS);
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// PhyCpu情報の取得
		/// </summary>
		/// <param name="HVM_ObjID">ObjID:HVM</param>
		/// <param name="list">List<CPhyCpuData></param>
		/// <returns>VirtResult</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetPhyCpuData(string HVM_ObjID, out List<CPhyCpuData> list)
		{
			// Convenience overload that reads from Conf_HVM.
			return(GetPhyCpuData(HVM_ObjID, out list, this.Conf_HVM));
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// PhyCpu情報の取得
		/// </summary>
		/// <param name="HVM_ObjID">ObjID:HVM</param>
		/// <param name="list">List<CPhyCpuData></param>
		/// <param name="DsHvm">DsHvmConfig:For DataSetSwap</param>
		/// <returns>VirtResult</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetPhyCpuData(string HVM_ObjID, out List<CPhyCpuData> list, DsHvmConfig DsHvm)
		{
			VirtResult			ret	= VirtResult.SUCCESS;

			list = new List<CPhyCpuData>();

			if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false) {
				RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
				return(VirtResult.INVALID_PARAM);
			}

			List<CRscPhyCpuConfig>	rList;
			string					HVM_IP	= GetHvmIpFromObjId(HVM_ObjID);

			ret		= DsHvm.GetPhyCpuConfig(HVM_IP, out rList);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err GetPhyCpuConfig Status:"+ret.ToString());
				return(ret);
			}

			// OrderBy is a stable sort by PCpuNo, so the list comes out in ascending CPU-number
			// order whatever order GetPhyCpuConfig returned.
			foreach (CRscPhyCpuConfig r in rList.OrderBy(r => r.PCpuNo)) {
				list.Add(CRscPhyCpuConfig.ConvertData(r));
			}

			return(VirtResult.SUCCESS);
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// Lpar情報の取得
		/// </summary>
		/// <param name="SysName">System Name</param>
		/// <param name="Hvm_ObjId">ObjID:HVM</param>
		/// <param name="list">List<CLparData></param>
		/// <returns>VirtResult</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetLparList(string SysName, string Hvm_ObjId, out List<CLparData> list)
		{
			// Convenience overload that reads from Conf_HVM.
			return(GetLparList(SysName, Hvm_ObjId, out list, this.Conf_HVM));
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// Lpar情報の取得
		/// </summary>
		/// <param name="SysName">System Name</param>
		///  <param name="Hvm_ObjId">ObjID:HVM</param>
		///  <param name="list">List<CLparData></param>
		///  <param name="DsHvm">DsHvmConfig:For DataSetSwap</param>
		///  <returns>VirtResult</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetLparList(string SysName, string Hvm_ObjId, out List<CLparData> list, DsHvmConfig DsHvm)
		{
			list = new List<CLparData>();

			VirtResult ret = VirtResult.SUCCESS;

			#region 事前チェック
			if (Conf_System.isSystemNameExist(SysName) == false) {
				RscErrTrace("System Not Found:" + SysName);
				return(VirtResult.INVALID_PARAM);
			}

			if (isValidObjectId(ObjIdType.HVM, Hvm_ObjId) == false) {
				RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
				return(VirtResult.INVALID_PARAM);
			}

			// Gives NOT_FOUND only when a system name is given and the HVM is not mapped to it.
			// With a null or empty SysName the mapping check is skipped, as long as that name got
			// past the existence check above.
			if (((Conf_System.isMappedInSystem(SysName, Hvm_ObjId) == false) &&
				 (string.IsNullOrEmpty(SysName) == false))) {
				return(VirtResult.NOT_FOUND);
			}
			#endregion

			string		HVM_IP		= GetHvmIpFromObjId(Hvm_ObjId);
			List<CRscLpar>	listRes		= DsHvm.GetLPARList(HVM_IP);

			CLparData		lpar;
			VirtResult	retMigra;

			foreach (CRscLpar r in listRes) {
				// Builds each LPAR's object ID from the HVM IP and its LparNo, using the same
				// DsHvm that supplied the records.
				lpar = CLparData.ConvFromRsc(r, DsHvm.MakeLPAR_ObjID(HVM_IP, r.LparNo));

				// Migration status is read from the same DsHvm and written straight into the
				// MigraStatusDetail field of the new object.
				retMigra = this.GetLparMigrationStatusData(lpar.ID, out lpar.MigraStatusDetail, DsHvm);

				// The first failed status lookup ends the whole call. Because the out list was
				// already assigned, the caller still sees the entries added before the failure,
				// unsorted.
				if (retMigra != VirtResult.SUCCESS) {
					// ステータス異常
					ret = retMigra;
					return(ret);
				}

				list.Add(lpar);
			}

			// Final order is ascending LparNo.
			list.Sort((A, B) => {
				return (A.LparNo.CompareTo(B.LparNo));
			});

			return(ret);
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// Lpar情報の取得
		/// </summary>
		/// <param name="SysName">対象システム名</param>
		/// <param name="Lpar_ObjId">対象LparのObjID</param>
		/// <param name="lpar">取得したLparData</param>
		/// <returns>処理結果</returns>
		/// ------------------------------------------------------------------------
		public VirtResult GetLparData(string SysName, string Lpar_ObjId, out CLparData lpar)
		{
			lpar = null;
			// The HVM IP and LPAR number both come from the LPAR object ID. SysName is not used in
			// the lookup.
			string Hvm_IP = GetHvmIpFromObjId(Lpar_ObjId);
			int lparNo = GetLpNumFromObjId(Lpar_ObjId);

			// An empty HVM IP or an LPAR number of 0 is rejected as an invalid ID.
			if (string.IsNullOrEmpty(Hvm_IP) || lparNo == 0) {
				return VirtResult.INVALID_PARAM;
			}

			// This overload always reads Conf_HVM. Unlike GetLparList, it has no DsHvm parameter.
			List<CRscLpar> list = this.Conf_HVM.GetLPARList(Hvm_IP);

			if (list == null || list.Count == 0) {
				return VirtResult.NOT_FOUND;
			}

			// Linear search. The first record whose LparNo matches is converted and the loop
			// stops.
			foreach (CRscLpar r in list) {
				if (r.LparNo == lparNo) {
					lpar = CLparData.ConvFromRsc(r, this.Conf_HVM.MakeLPAR_ObjID(Hvm_IP, r.LparNo));
					break;
				}
			}

			if (lpar == null) {
				return VirtResult.NOT_FOUND;
			}

			// The result is the migration lookup's status. lpar is already set by this point, so
			// it stays non-null even when a non-SUCCESS status comes back.
			return this.GetLparMigrationStatusData(lpar.ID, out lpar.MigraStatusDetail, this.Conf_HVM);
		}
		/// <summary>
		/// Overload that reports every failure as a null return instead of a status. It uses the
		/// direct GetLPAR lookup instead of scanning the list.
		/// </summary>
		public CLparData GetLparData(string HVM_IP, int LparNo)
		{
			CLparData retLpar = null;

			if (string.IsNullOrEmpty(HVM_IP) || LparNo == 0) {
				return retLpar;
			}

			CRscLpar rLpar = this.Conf_HVM.GetLPAR(HVM_IP, LparNo);
			if (rLpar == null) {
				return retLpar;
			}

			retLpar = CLparData.ConvFromRsc(rLpar, this.Conf_HVM.MakeLPAR_ObjID(HVM_IP, rLpar.LparNo));

			// Fills MigraStatusDetail from Conf_HVM in the same way GetLparList does.
			VirtResult retMigra = this.GetLparMigrationStatusData(retLpar.ID, out retLpar.MigraStatusDetail, this.Conf_HVM);

			// A failed migration lookup throws away the converted LPAR, so callers cannot tell
			// this case apart from a missing LPAR.
			if (retMigra != VirtResult.SUCCESS) {
				// ステータス異常
				return null;
			}

			return retLpar;
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// IP・アカウント設定
		/// </summary>
		/// <param name="Lpar_ObjId">対象LparのObjID</param>
		///  <param name="IP">IPアドレス</param>
		///  <param name="UID">ユーザアカウント</param>
		///  <param name="Pass">パスワード</param>
		///  <param name="FShut">深ジャットダウンフラグ</param>
		///  <param name="OsType">OsTypeId</param>
		///  <param name="lpar">設定後のlpar</param>
		///  <returns>処理結果</returns>
		/// ------------------------------------------------------------------------
		public VirtResult SetLparAccount(string Lpar_ObjId, string IP, string UID, string Pass, bool FShut, OsTypeId OsType, out CLparData lpar)
		{
			lpar = null;
			CRscLpar RscLpar = null;
			string		Hvm_IP	= GetHvmIpFromObjId(Lpar_ObjId);
			int			lparNo	= GetLpNumFromObjId(Lpar_ObjId);

			if (string.IsNullOrEmpty(Hvm_IP) || (lparNo == 0)) {
				RscErrTrace("invalid ObjID:" + Lpar_ObjId + " HVM_IP:" + Hvm_IP + " LparNo:" + lparNo);
				return(VirtResult.INVALID_PARAM);
			}

			RscLpar = Conf_HVM.GetLPAR(Hvm_IP, lparNo);
			if (RscLpar== null) {
				RscErrTrace("Lpar NotFound! ObjID:" + Lpar_ObjId);
				return(VirtResult.NOT_FOUND);
			}

			// Sets the five account fields (OS type, IP, user, password and FShutdown flag) on the
			// fetched record. SetLparAccountData then receives the whole record.
			RscLpar.OsType = OsType;
			RscLpar.IPAddress = IP;
			RscLpar.UserID = UID;
			RscLpar.Password = Pass;
			RscLpar.FShutdown = FShut;

			VirtResult	ret	= Conf_HVM.SetLparAccountData(RscLpar);
			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err SetLparAccountData! ret:" + ret.ToString());
				return(ret);
			}

			// Re-reads through GetLparData so the returned object shows the stored state. The
			// method still returns SUCCESS if this re-read gives null.
			lpar = GetLparData(Hvm_IP, lparNo);

			return(VirtResult.SUCCESS);
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// Lpar情報の入れ替え
		/// </summary>
		///  <param name="SrcLpar_ObjId">入れ替え元LparのObjID</param>
		///  <param name="DstLpar_ObjId">入れ替え先LparのObjID</param>
		///  <returns>処理結果</returns>
		/// ------------------------------------------------------------------------
		public VirtResult SwapLparAccount(string SrcLpar_ObjId, string DstLpar_ObjId)
		{
			CRscLpar			RscSrcLpar, RscDstLpar;

			VirtResult	ret	= VirtResult.SUCCESS;

			string		SrcHvm_IP	= GetHvmIpFromObjId(SrcLpar_ObjId);
			int			SrcLparNo	= GetLpNumFromObjId(SrcLpar_ObjId);
			string		DstHvm_IP	= GetHvmIpFromObjId(DstLpar_ObjId);
			int			DstLparNo	= GetLpNumFromObjId(DstLpar_ObjId);

			// Both IDs are checked before the lock is taken, so a bad ID never blocks other
			// writers.
			if (string.IsNullOrEmpty(SrcHvm_IP) || (SrcLparNo == 0)) {
				RscErrTrace("invalid SrcLpar_ObjId:" + SrcLpar_ObjId + " HVM_IP:" + SrcHvm_IP + " LparNo:" + SrcLparNo);
				return(VirtResult.INVALID_PARAM);
			}
			if (string.IsNullOrEmpty(DstHvm_IP) || (DstLparNo == 0)) {
				RscErrTrace("invalid DstLpar_ObjId:" + DstLpar_ObjId + " HVM_IP:" + DstHvm_IP + " LparNo:" + DstLparNo);
				return(VirtResult.INVALID_PARAM);
			}

			// When the lock cannot be taken, the method returns before the try, so the finally
			// that releases the lock does not run for a lock it never held.
			if (Conf_HVM.GetLock_W() == false)
				return (VirtResult.LOCK_TIMEOUT);

			try {
				// Autosave stays stopped while the two records are half swapped. The inner finally
				// restarts it together with the lock release.
				Conf_HVM.AutoSaveStop();

				RscSrcLpar = Conf_HVM.GetLPAR(SrcHvm_IP, SrcLparNo);
				RscDstLpar = Conf_HVM.GetLPAR(DstHvm_IP, DstLparNo);

				// The return value is not stored in ret, so ret is still SUCCESS when the finally
				// runs. On these NOT_FOUND paths the finally takes the WriteFile branch, not
				// ReadFile, while the caller still receives NOT_FOUND.
				if (RscSrcLpar == null) {
					RscErrTrace("Src Lpar NotFound! SrcLpar_ObjId:" + SrcLpar_ObjId);
					return(VirtResult.NOT_FOUND);
				}
				if (RscDstLpar == null) {
					RscErrTrace("Dst Lpar NotFound! DstLpar_ObjId:" + DstLpar_ObjId);
					return(VirtResult.NOT_FOUND);
				}

				// Despite their names, the Src* locals hold the destination's values. This is a
				// three-step swap: save the destination, copy the source into the destination,
				// then copy the saved values into the source. For example, if the source IP is A
				// and the destination IP is B, the destination ends with A and the source with B.
				OsTypeId	SrcOSType  = RscDstLpar.OsType;
				string		SrcIPAddr  = RscDstLpar.IPAddress;
				string		SrcUID     = RscDstLpar.UserID;
				string		SrcPass    = RscDstLpar.Password;
				bool		SrcFShutDn = RscDstLpar.FShutdown;

				RscDstLpar.OsType	 = RscSrcLpar.OsType;
				RscDstLpar.IPAddress = RscSrcLpar.IPAddress;
				RscDstLpar.UserID	 = RscSrcLpar.UserID;
				RscDstLpar.Password  = RscSrcLpar.Password;
				RscDstLpar.FShutdown = RscSrcLpar.FShutdown;

				RscSrcLpar.OsType	 = SrcOSType;
				RscSrcLpar.IPAddress = SrcIPAddr;
				RscSrcLpar.UserID	 = SrcUID;
				RscSrcLpar.Password  = SrcPass;
				RscSrcLpar.FShutdown = SrcFShutDn;

				// The source is stored first. If it fails, the destination is never stored, and
				// because ret now holds the error the finally reloads the file, which undoes the
				// in-memory swap. A failure on the destination after the source succeeded is
				// rolled back in the same way.
				ret = Conf_HVM.SetLparAccountData(RscSrcLpar);
				if (ret != VirtResult.SUCCESS) {
					RscErrTrace("Err SetLparAccountData! SrcRscLpar Status:" + ret.ToString());
					return(ret);
				}

				ret = Conf_HVM.SetLparAccountData(RscDstLpar);
				if (ret != VirtResult.SUCCESS) {
					RscErrTrace("Err SetLparAccountData! DstRscLpar Status:" + ret.ToString());
					return(ret);
				}
			} catch (ThreadAbortException ex) {
				// ret is set to ABORTED before the rethrow, so the finally reloads the file rather
				// than writing a half-finished swap.
				ret = VirtResult.ABORTED;
				throw ex;
			} catch (Exception ex) {
				// Any other exception is logged and becomes EXCEPTION, which also makes the
				// finally reload the file.
				VirtLog.ExceptionTrace(ex);
				ret = VirtResult.EXCEPTION;
			} finally {
				// On failure, ReadFile reloads the saved configuration and discards in-memory
				// edits. On success, WriteFile persists both records. If that write fails, the
				// file is reloaded and the write error becomes the return value.
				try {
					if (ret != VirtResult.SUCCESS) {
						Conf_HVM.ReadFile();
					} else {
						ret = Conf_HVM.WriteFile();
						if (ret.isError()) {
							RscErrTrace("WriteFile Error:" + ret.ToString());
							Conf_HVM.ReadFile();
						}
					}
				} finally {
					// The inner finally restarts autosave and releases the lock even if ReadFile
					// or WriteFile throws.
					Conf_HVM.AutoSaveStart();
					Conf_HVM.FreeLock_W();
				}
			}

			return(ret);
		}
		/// ------------------------------------------------------------------------
		/// <summary>
		/// LparのMigrationDeny設定
		/// </summary>
		/// <param name="Lpar_ObjId">対象LparのObjID</param>
		/// <param name="Deny">MigrationDeny</param>
		/// <param name="lpar">設定後のlpar</param>
		/// <returns>処理結果</returns>
		/// ------------------------------------------------------------------------
		public VirtResult SetLparMigraDeny(string Lpar_ObjId, bool Deny, out CLparData lpar)
		{
			lpar = null;
			CRscLpar RscLpar = null;
			string Hvm_IP = GetHvmIpFromObjId(Lpar_ObjId);
			int lparNo = GetLpNumFromObjId(Lpar_ObjId);

			if (string.IsNullOrEmpty(Hvm_IP) || (lparNo == 0)) {
				RscErrTrace("invalid ObjID:" + Lpar_ObjId + " HVM_IP:" + Hvm_IP + " LparNo:" + lparNo);
				return (VirtResult.INVALID_PARAM);
			}

			RscLpar = Conf_HVM.GetLPAR(Hvm_IP, lparNo);
			if (RscLpar == null) {
				RscErrTrace("Lpar NotFound! ObjID:" + Lpar_ObjId);
				return (VirtResult.NOT_FOUND);
			}

			// Only MigrationDeny changes. The record is then passed to SetLparMigraDeny, which has
			// its own call, separate from the account setter.
			RscLpar.MigrationDeny = Deny;

			VirtResult ret = Conf_HVM.SetLparMigraDeny(RscLpar);

			if (ret != VirtResult.SUCCESS) {
				RscErrTrace("Err SetLparAccountData! ret:" + ret.ToString());
				return (ret);
			}

			// Re-reads the LPAR so the caller gets the stored state. It can be null even though
			// SUCCESS is returned.
			lpar = GetLparData(Hvm_IP, lparNo);

			return (VirtResult.SUCCESS);
		}
		/// <summary>
		/// Updates the EFI boot-order path and its update time for each LPAR number that is a key
		/// in SelLpar. It writes the file only when the caller asks for it and at least one LPAR
		/// actually changed.
		/// </summary>
		public VirtResult SetBootOrderPath(string HVM_ObjID, Dictionary<int, string[]> SelLpar, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";
			bool isReq = false;
			// Index constants into each string[] value: [0] is the path and [1] is the update
			// time. For example, SelLpar[3] = {path, time} updates LPAR 3.
			int PATH = 0;
			int UPDATE_PATH = 1;

			if (Conf_HVM.GetLock_W() == false) {
				ErrMsg = "System is Busy";
				return (VirtResult.LOCK_TIMEOUT);
			} 

			try {
				string Hvm_IP = GetHvmIpFromObjId(HVM_ObjID);
				Conf_HVM.AutoSaveStop();
				// A null SelLpar skips all updates. isReq then stays false, so no file write
				// happens even when SaveReq is true.
				if (SelLpar != null) {
					List<CRscLpar> rscLparList = this.Conf_HVM.GetLPARList(Hvm_IP);
					if (rscLparList == null || rscLparList.Count == 0) {
						// Returned without assigning ret, so ret is still SUCCESS. The finally
						// therefore neither reloads the file nor fills ErrMsg.
						return VirtResult.NOT_FOUND;
					}
					// Only LPARs that exist on the HVM are visited. Dictionary keys with no
					// matching LPAR are silently ignored.
					foreach (CRscLpar r in rscLparList) {
						if (SelLpar.ContainsKey(r.LparNo)) {
							// ファイルとhvmConfigのEfiBootOrderPath（Lpar情報）は更新日+起動優先度が同じならおなじファイルと判別できる（更新してね）
							if ((r.EfiPathUpdateTime != SelLpar[r.LparNo][UPDATE_PATH]) ||
								(r.EfiBootOrderPath != SelLpar[r.LparNo][PATH])) {
								// Reached only when the stored time or path differs from the
								// requested pair. Unchanged LPARs skip the Set call and do not
								// count toward a save.
								r.EfiPathUpdateTime = SelLpar[r.LparNo][UPDATE_PATH];
								r.EfiBootOrderPath = SelLpar[r.LparNo][PATH];
								VirtLog.Trace(LogType.Srv, LogLevel.Info, "LparNo: " + r.LparNo + " Time: " + r.EfiPathUpdateTime + " Path:" + r.EfiBootOrderPath);
								ret = Conf_HVM.SetLparEfiBootOrderPath(r);
								if (ret != VirtResult.SUCCESS) {
									RscErrTrace("Err SetLparEfiBootOrderPath! ret:" + ret.ToString());
									return (ret);
								}
								isReq = true;
							}
						}
					}
				}
				// SaveReq is narrowed to "requested and something changed". For example, a true
				// SaveReq with all entries unchanged writes nothing.
				if (SaveReq) {
					SaveReq = isReq;
				}
				if (SaveReq) {
					ret = Conf_HVM.WriteFile();
					// ret keeps the write error, so the finally reloads the file, and ErrMsg keeps
					// the message set here.
					if (ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret.ToString());
						ErrMsg = "Could not save the HVM configuration.";
					}
				}
			} catch (OutOfMemoryException e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			} catch (Exception e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			} finally {
				try {
					if (ret != VirtResult.SUCCESS) {
						// A generic message with the status is supplied only when no earlier step
						// set ErrMsg.
						if (string.IsNullOrEmpty(ErrMsg))
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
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
		/// Sets the iSCSI data path for each LPAR number that is a key in SelLpar. It follows the
		/// same lock, autosave, save and reload pattern as the dictionary SetBootOrderPath.
		/// </summary>
		public VirtResult SetiSCSIPath(string HVM_ObjID, Dictionary<int, string> SelLpar, out string ErrMsg, bool SaveReq)
		{
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";
			bool isReq = false;

			if (Conf_HVM.GetLock_W() == false) {
				ErrMsg = "System is Busy";
				return (VirtResult.LOCK_TIMEOUT);
			} 

			try {
				string Hvm_IP = GetHvmIpFromObjId(HVM_ObjID);
				Conf_HVM.AutoSaveStop();
				if (SelLpar != null) {
					List<CRscLpar> rscLparList = this.Conf_HVM.GetLPARList(Hvm_IP);
					if (rscLparList == null || rscLparList.Count == 0) {
						return VirtResult.NOT_FOUND;
					}
					foreach (CRscLpar r in rscLparList) {
						if (SelLpar.ContainsKey(r.LparNo)) {
							// Unlike the boot-order version, there is no change check. Every
							// matching key calls SetLpariSCSIPath and counts toward a save.
							r.iSCSIDataPath = SelLpar[r.LparNo];
							ret = Conf_HVM.SetLpariSCSIPath(r);
							if (ret != VirtResult.SUCCESS) {
								RscErrTrace("Err SetLpariSCSIDataPath! ret:" + ret.ToString());
								return (ret);
							}
							isReq = true;
						}
					}
				}
				// The file is written only when the caller asked for it and at least one matching
				// LPAR was updated.
				if (SaveReq) {
					SaveReq = isReq;
				}
				if (SaveReq) {
					ret = Conf_HVM.WriteFile();
					if (ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret.ToString());
						ErrMsg = "Could not save the HVM configuration.";
					}
				}
			} catch (OutOfMemoryException e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			} catch (Exception e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			} finally {
				try {
					if (ret != VirtResult.SUCCESS) {
						if (string.IsNullOrEmpty(ErrMsg))
							ErrMsg = "An attempt to set Hvm status information failed \n Status:" + ret;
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
        /// ファイルコピー(Lpar情報更新)
        /// </summary>
        /// <param name="HVM_ObjID"></param>
        /// <param name="LparNo"></param>
        /// <param name="CopyPath"></param>
        /// <param name="UpdateTime"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="SaveReq">true/false</param>
        /// <returns></returns>
		public VirtResult SetBootOrderPath(string HVM_ObjID, int LparNo, String CopyPath, String UpdateTime, out string ErrMsg, bool SaveReq)
		{
			// Moves the uploaded file at CopyPath into the LPAR's EFI boot-path location, then
			// records that path and UpdateTime for the LPAR, holding the write lock throughout.
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			if (Conf_HVM.GetLock_W() == false) {
				ErrMsg = "System is Busy";
				return (VirtResult.LOCK_TIMEOUT);
			} 

			try {
				string Hvm_IP = GetHvmIpFromObjId(HVM_ObjID);
				// GetEfiBootPath supplies the destination path. An empty result is reported as
				// EXCEPTION before any file is touched.
				String targetPath = GetEfiBootPath(Hvm_IP, LparNo);
				if (String.IsNullOrEmpty(targetPath)) {
					return (VirtResult.EXCEPTION);
				}

				// Copy with overwrite followed by Delete acts as a move. It happens before the
				// configuration is updated, so a later failure leaves the new file in place.
				System.IO.File.Copy(CopyPath, targetPath, true);
				System.IO.File.Delete(CopyPath);

				// Autosave is stopped only at this point. The finally still calls AutoSaveStart on
				// the earlier early returns.
				Conf_HVM.AutoSaveStop();
				List<CRscLpar> rscLparList = this.Conf_HVM.GetLPARList(Hvm_IP);
				if (rscLparList == null || rscLparList.Count == 0) {
					return VirtResult.NOT_FOUND;
				}
				foreach (CRscLpar r in rscLparList) {
					// Every record with this LparNo is updated. If none match, nothing is set and
					// SUCCESS is returned.
					if (r.LparNo == LparNo) {
						// ファイルとhvmConfigのEfiBootOrderPath（Lpar情報）は更新日+起動優先度が同じなら
                        // 同じファイルと判別できる（更新してね）
						r.EfiBootOrderPath = targetPath;
						r.EfiPathUpdateTime = UpdateTime;
						ret = Conf_HVM.SetLparEfiBootOrderPath(r);
						if (ret != VirtResult.SUCCESS) {
							RscErrTrace("Err SetLparEfiBootOrderPath! ret:" + ret.ToString());
							return (ret);
						}
					}
				}
				// SaveReq alone decides whether the file is written; there is no change check in
				// this overload.
				if (SaveReq) {
					ret = Conf_HVM.WriteFile();
					if (ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret.ToString());
						ErrMsg = "Could not save the HVM configuration.";
					}
				}
			} catch (OutOfMemoryException e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			} catch (Exception e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			} finally {
				// This finally has no ReadFile step. After a failed Set call or WriteFile, the
				// in-memory changes remain and are not reloaded.
				Conf_HVM.AutoSaveStart();
				Conf_HVM.FreeLock_W();
			}
			return ret;
		}

        /// <summary>
        /// ファイルコピー(Lpar情報更新)
        /// </summary>
        /// <param name="HVM_ObjID"></param>
        /// <param name="LparNo"></param>
        /// <param name="CopyPath"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="SaveReq">true/false</param>
        /// <returns></returns>
		public VirtResult SetiSCSIDataPath(string HVM_ObjID, int LparNo, String CopyPath, out string ErrMsg, bool SaveReq)
		{
			// Same move-then-record flow as the single-LPAR SetBootOrderPath, but it uses
			// GetiSCSIPath and stores the path in iSCSIDataPath.
			VirtResult ret = VirtResult.SUCCESS;
			ErrMsg = "";

			if (Conf_HVM.GetLock_W() == false) {
				ErrMsg = "System is Busy";
				return (VirtResult.LOCK_TIMEOUT);
			} 

			try {
				string Hvm_IP = GetHvmIpFromObjId(HVM_ObjID);
				String targetPath = GetiSCSIPath(Hvm_IP, LparNo);
				if (String.IsNullOrEmpty(targetPath)) {
					return (VirtResult.EXCEPTION);
				}

				// The file is moved before the configuration is touched, so it stays replaced even
				// if the later steps fail.
				System.IO.File.Copy(CopyPath, targetPath, true);
				System.IO.File.Delete(CopyPath);

				Conf_HVM.AutoSaveStop();
				List<CRscLpar> rscLparList = this.Conf_HVM.GetLPARList(Hvm_IP);
				if (rscLparList == null || rscLparList.Count == 0) {
					return VirtResult.NOT_FOUND;
				}
				foreach (CRscLpar r in rscLparList) {
					if (r.LparNo == LparNo) {
						r.iSCSIDataPath = targetPath;
						ret = Conf_HVM.SetLpariSCSIPath(r);
						if (ret != VirtResult.SUCCESS) {
							RscErrTrace("Err SetLpariSCSIDataPath! ret:" + ret.ToString());
							return (ret);
						}
					}
				}
				if (SaveReq) {
					ret = Conf_HVM.WriteFile();
					if (ret.isError()) {
						RscErrTrace("WriteFile Error:" + ret.ToString());
						ErrMsg = "Could not save the HVM configuration.";
					}
				}
			} catch (OutOfMemoryException e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.OUT_OF_MEMORY;
			} catch (Exception e) {
				VirtLog.ExceptionTrace(e);
				ErrMsg += "An attempt to set Hvm status information failed \n " + e.Message;
				ret = VirtResult.EXCEPTION;
			}  finally {
				Conf_HVM.AutoSaveStart();
				Conf_HVM.FreeLock_W();
			}
			return ret;
		}

		/// <summary>
		/// 起動優先順位情報の取得
		/// </summary>
		/// <param name="Path"></param>
		/// <param name="BootOdr"></param>
		/// <returns></returns>
		public VirtResult GetBootOrderInfo(String Path, List<CEfiBootOrderData> BootOdr)
		{
			// Appends one CEfiBootOrderData per recognised line of the file to BootOdr. The
			// caller's list is not cleared, so existing entries stay in front.
			VirtResult ret = VirtResult.SUCCESS;

			#region 存在しないファイルはSkip
			// eps11のファイルは存在しないファイルが取れる時がある。
			if (System.IO.File.Exists(Path) != true) {
				// A missing file returns INVALID_PARAM before the read lock is taken.
				return(VirtResult.INVALID_PARAM);
			}
			#endregion

			// The read lock is released in the finally below on both success and exception.
			if (Conf_HVM.GetLock_R() == false) {
				return (VirtResult.LOCK_TIMEOUT);
			} else {
				try {
					// FileShare.ReadWrite lets the file be read while another handle has it open
					// for writing. The text is decoded as UTF-8.
					using (System.IO.StreamReader sr = new System.IO.StreamReader(
			            new System.IO.FileStream(Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite), System.Text.Encoding.UTF8)) {
			            while (sr.Peek() != -1) {
			                // Each line is split on tabs. Field 0 is split on ':' in every branch:
			                // the part before the first colon is the boot number and the part
			                // after it is DevType. A field 0 without a colon throws and ends the
			                // whole read as EXCEPTION.
			                var recode = sr.ReadLine().Split('\t');
							CEfiBootOrderData newData = new CEfiBootOrderData();

							// The keyword is matched anywhere in field 0, and the first matching
							// branch wins. A line containing both "PXE" and "LU" is therefore
							// parsed as PXE. The order of these checks matters.
							if (recode[0].Contains("PXE") == true) {
								// IPMIコンソール:0	PXE:IPv4	booting bios image ...	UActivePhysicalSlot	6	FUBlank1Port	255.255.255.255	"Segment-2 Bus-0x6 Dev-0x1 Func-0"
								var recode0 = recode[0].Split(':');
								// "*" in the number position gives BootNo -1. Any other text goes
								// through int.Parse, which throws on non-numeric input, and the
								// catch then returns EXCEPTION with the entries read so far left
								// in BootOdr.
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								newData.DevType = recode0[1];
								newData.SlotNo	= "-";
								newData.PortNo	= "-";
								newData.WWNorMAC= recode[1];
								newData.LuNo	= "-";
								newData.DevPath = recode[2];
								// The PCI location field has its quotes removed and is split on
								// spaces. For example, "Segment-0 Bus-0x2 Dev-0x0 Func-0" gives
								// Segment "Segment-0", BusNo "Bus-0x2", DevNo "Dev-0x0" and FuncNo
								// "Func-0", with the labels kept inside the values.
								var tmp = recode[3];
								tmp = tmp.Replace("\"", "");
								var pciPath = tmp.Split(' ');
								newData.Segment		= pciPath[0];
								newData.BusNo		= pciPath[1];
								newData.DevNo		= pciPath[2];
								newData.FuncNo		= pciPath[3];
								newData.BootName	= recode[4];
							} else if (recode[0].Contains("LU") == true) {
								// LU: 0	FiberCh:FC	WWPN:1011111111111111	LUN:e	UActivePhysicalSlot	10	FUBlank3Port	0x2000000011111111	"Segment-2 Bus-0x2 Dev-0x0 Func-0"
								var recode0 = recode[0].Split(':');
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								newData.DevType	= recode0[1];
								// LU lines have the widest layout: fields 1 to 5 fill slot, port,
								// WWN or MAC, LU number and device path, field 6 is the PCI
								// location and field 7 is the boot name.
								newData.SlotNo	= recode[1];
								newData.PortNo	= recode[2];
								newData.WWNorMAC= recode[3];
								newData.LuNo	= recode[4];
								newData.DevPath = recode[5];
								var tmp = recode[6];
								tmp = tmp.Replace("\"", "");
								var pciPath = tmp.Split(' ');
								newData.Segment		= pciPath[0];
								newData.BusNo		= pciPath[1];
								newData.DevNo		= pciPath[2];
								newData.FuncNo		= pciPath[3];
								newData.BootName	= recode[7];
							} else if (recode[0].Contains("iSCSI") == true) {
								// NCU: 0	iSCSI:IPv4 MAC:0x00000022fda7ba0d:	devicePath	"Segment-0 Bus-0x2 Dev-0x0 Func-0"	booting bios image ...
								var recode0 = recode[0].Split(':');
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								newData.DevType	= recode0[1];
								// Function Blank3の
								// MACAddress MACAddress, CircuitID, RemoteID, LunNumberを見ていない
								newData.SlotNo	= "-";
								newData.PortNo	= "-";
								// iSCSI lines carry no slot or port. Field 1 goes to WWNorMAC and
								// field 2 to LuNo, with the PCI location at field 4.
								newData.WWNorMAC= recode[1];
								newData.LuNo	= recode[2];
								newData.DevPath = recode[3];
								var tmp = recode[4];
								tmp = tmp.Replace("\"", "");
								var pciPath = tmp.Split(' ');
								newData.Segment		= pciPath[0];
								newData.BusNo		= pciPath[1];
								newData.DevNo		= pciPath[2];
								newData.FuncNo		= pciPath[3];
								newData.BootName	= recode[5];
							} else if (recode[0].Contains("KVM") == true) {
								// KVM console:0	CrystalCofigPort	devicePath	"Segment-0 Bus-0x2 Dev-0x0 Func-0"	booting bios image ...
								var recode0 = recode[0].Split(':');
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								newData.DevType	= recode0[1];
								newData.SlotNo	= "-";
								newData.PortNo	= "-";
								newData.WWNorMAC= "-";
								newData.LuNo	= "-";
								// KVM lines have no slot, port, address or LU. The device path and
								// PCI location start at field 1.
								newData.DevPath = recode[1];
								var tmp = recode[2];
								tmp = tmp.Replace("\"", "");
								var pciPath = tmp.Split(' ');
								newData.Segment		= pciPath[0];
								newData.BusNo		= pciPath[1];
								newData.DevNo		= pciPath[2];
								newData.FuncNo		= pciPath[3];
								newData.BootName	= recode[3];
							} else if (recode[0].Contains("Front") == true) {
								// Front Panel:0	UNCConfigPort	devicePath	"Segment-0 Bus-0x2 Dev-0x0 Func-0"	booting bios image ...
								var recode0 = recode[0].Split(':');
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								newData.DevType = recode0[1];
								newData.SlotNo	= "-";
								// Front lines use field 1 as the port number. Their remaining
								// layout matches KVM's, shifted by one field.
								newData.PortNo	= recode[1];
								newData.WWNorMAC= "-";
								newData.LuNo	= "-";
								newData.DevPath = recode[2];
								var tmp = recode[3];
								tmp = tmp.Replace("\"", "");
								var pciPath = tmp.Split(' ');
								newData.Segment		= pciPath[0];
								newData.BusNo		= pciPath[1];
								newData.DevNo		= pciPath[2];
								newData.FuncNo		= pciPath[3];
								newData.BootName	= recode[4];
							} else if (recode[0].Contains("EFI") == true) {
								// EfiInternodeShell:0	FwHiiShell
								var recode0 = recode[0].Split(':');
								if (recode0[0] == "*") {
									newData.BootNo = -1;
								} else {
									newData.BootNo = int.Parse(recode0[0]);
								}
								// EFI lines supply only the boot number and DevType. Every other
								// property is set to "-".
								newData.DevType = recode0[1];
								newData.SlotNo	= "-";
								newData.PortNo	= "-";
								newData.WWNorMAC= "-";
								newData.LuNo	= "-";
								newData.DevPath = "-";
								newData.Segment		= "-";
								newData.Segment		= "-";
								newData.BusNo		= "-";
								newData.DevNo		= "-";
								newData.FuncNo		= "-";
								newData.BootName	= "-";
							} else {
								// Lines with none of the keywords, including blank lines, are
								// skipped without adding an entry.
								continue;
							}
							BootOdr.Add(newData);
						}
					}
					// SUCCESS is returned after the whole file is read. A line with fewer fields
					// than its branch expects throws an index error, which the catch turns into
					// EXCEPTION.
					return(ret);
				} catch (Exception e){
					VirtLog.ExceptionTrace(e);
					ret = VirtResult.EXCEPTION;
					return(ret);
				} finally {
					Conf_HVM.FreeLock_R();
				}
			}
		}
	}
}
