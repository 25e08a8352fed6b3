/*
 * Passes the viewer's configuration queries and updates to the resource singleton, mostly as thin
 * wrappers that return its VirtResult. A few methods do extra work of their own. System edits are
 * followed by a save of the system configuration, and HVM references given as either object ID or
 * IP are normalised first. Some list getters are filled out with per-item detail, and the lookup
 * by IP scans the HVM list. Long refreshes run on a background thread through StartAsync, which
 * returns a stop request as the handle; TerminateProcess sets its stop flag, and results reach the
 * caller only through the handler callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Viewer.Function
{
    /// <summary>
    /// ビューワー用仮想化サーバ情報クラス
    /// 画面・他機能からの構成情報の参照／更新要求を CResource へ取り次ぐ
    /// </summary>
    public partial class VirtViewerFunction
    {
        #region 内部

        /// <summary>リソース管理</summary>
        private CResource rsc
        {
            // The singleton is fetched from CResource on every access rather than stored in a
            // field.
            get { return CResource.GetInstance; }
        }

        /// <summary>
        /// HVMのオブジェクトIDを返す（IPアドレスが渡された場合はオブジェクトIDへ変換）
        /// </summary>
        private string ToHvmObjID(string HVM_ObjID_or_Ip)
        {
            // Null or empty input yields an empty string without consulting the resource layer.
            if (string.IsNullOrEmpty(HVM_ObjID_or_Ip))
            {
                return "";
            }
            // A value that resolves to an IP when treated as an object ID is already an object ID
            // and is returned as given. Otherwise it is looked up as an IP.
            if (!string.IsNullOrEmpty(rsc.GetHvmIpFromObjId(HVM_ObjID_or_Ip)))
            {
                return HVM_ObjID_or_Ip;
            }
            return rsc.GetHvmObjID(HVM_ObjID_or_Ip);
        }

        /// <summary>
        /// HVMのIPアドレスを返す（オブジェクトIDが渡された場合はIPアドレスへ変換）
        /// </summary>
        private string ToHvmIp(string HVM_ObjID_or_Ip)
        {
            if (string.IsNullOrEmpty(HVM_ObjID_or_Ip))
            {
                return "";
            }
            // A value that does not resolve as an object ID is taken to be an IP already and
            // returned unchanged.
            string ip = rsc.GetHvmIpFromObjId(HVM_ObjID_or_Ip);
            return string.IsNullOrEmpty(ip) ? HVM_ObjID_or_Ip : ip;
        }

        /// <summary>
        /// 非同期処理の起動（戻り値の Handle は TerminateProcess で中止できる VirtStopReq）
        /// </summary>
        private VirtResult StartAsync(string Name, int ProcID, Func<VirtStopReq, VirtResult> Proc, out object Handle)
        {
            // The stop request is created and assigned to Handle before the thread starts, so the
            // caller holds a handle even when starting the thread fails.
            VirtStopReq StopReq = new VirtStopReq();
            Handle = StopReq;
            try
            {
                Thread t = new Thread(() =>
                {
                    try
                    {
                        // Proc's VirtResult is discarded here. Callers learn the outcome only
                        // through what Proc itself reports, such as a handler call.
                        Proc(StopReq);
                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception e)
                    {
                        // Exceptions on the worker thread are logged here instead of escaping it,
                        // since an unhandled exception on a thread ends the process. A thread
                        // abort is caught without logging.
                        VirtLog.ExceptionTrace(e, "VirtViewerFunction::" + Name);
                    }
                });
                // As a background thread, the worker does not keep the process alive once the
                // foreground threads have ended.
                t.IsBackground = true;
                // The thread name combines the operation name and ProcID, for example
                // HvmRefresh(3).
                t.Name = Name + "(" + ProcID + ")";
                t.Start();
                // SUCCESS means only that the thread started, not that the work succeeded.
                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "VirtViewerFunction::" + Name);
                return VirtResult.EXCEPTION;
            }
        }

        #endregion

        #region システム

        /// <summary>
        /// システム一覧の取得
        /// </summary>
        public VirtResult GetSystemList(out List<CSystemData> list)
        {
            // list is created up front, so callers receive an empty list rather than null when the
            // resource call throws.
            list = new List<CSystemData>();
            try
            {
                foreach (string[] s in rsc.GetSystemList())
                {
                    CSystemData sys = new CSystemData();
                    // Each entry is a string array of name then note. Missing elements become
                    // empty strings, so short rows are tolerated.
                    sys.SystemName = (s.Length > 0) ? s[0] : "";
                    sys.Note = (s.Length > 1) ? s[1] : "";
                    list.Add(sys);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// システムの登録（既存ならノートを更新）
        /// </summary>
        public VirtResult SetSystem(CSystemData sys)
        {
            // A null system or one without a name is rejected before the resource layer is
            // touched.
            if (sys == null || string.IsNullOrEmpty(sys.SystemName))
            {
                return VirtResult.INVALID_PARAM;
            }
            VirtResult ret = rsc.SetSystem(sys.SystemName, sys.Note);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            // The configuration is saved only after the update succeeds. A failed update returns
            // its own code without saving.
            return rsc.SaveSystemConfig();
        }

        /// <summary>
        /// システムの削除
        /// </summary>
        public VirtResult RemoveSystem(string SysName)
        {
            // Unlike SetSystem, no name check is made here. The save follows only a successful
            // removal.
            VirtResult ret = rsc.RemoveSystem(SysName);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            return rsc.SaveSystemConfig();
        }

        /// <summary>
        /// システムの構成要素（シャーシ・HVMのオブジェクトID）を置き換えて保存
        /// </summary>
        public VirtResult SetSystemObject(string SysName, string[] ObjID)
        {
            if (string.IsNullOrEmpty(SysName))
            {
                return VirtResult.INVALID_PARAM;
            }
            // The system's object list is replaced, not merged: all objects are removed first,
            // then ObjID is added. Removal is judged with isError, so non-error codes other than
            // SUCCESS let it continue, while the add must return exactly SUCCESS before the save
            // runs.
            VirtResult ret = rsc.RemoveAllObjectFromSystem(SysName);
            if (ret.isError())
            {
                return ret;
            }
            ret = rsc.SetObjectToSystem(SysName, ObjID);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            return rsc.SaveSystemConfig();
        }

        /// <summary>
        /// システム配下の全構成情報の取得
        /// </summary>
        public VirtResult GetSystemConfigAll(string SysName, out CSystemConfigAll AllList)
        {
            return rsc.GetSystemConfigAll(SysName, out AllList);
        }

        /// <summary>
        /// 構成情報ファイル（..\RscData の DataSet XML）の一覧
        /// </summary>
        public List<DataSet> GetDataSets()
        {
            List<DataSet> list = new List<DataSet>();
            try
            {
                // The folder is resolved relative to the executable's directory, one level up. A
                // missing folder gives an empty list.
                string dir = VirtLib.GetFullPathByExeDir("..\\RscData");
                if (!Directory.Exists(dir))
                {
                    return list;
                }
                foreach (string file in Directory.GetFiles(dir, "*.xml"))
                {
                    try
                    {
                        // A file that fails to read is logged as a warning and skipped, so the
                        // remaining files are still returned.
                        DataSet ds = new DataSet(Path.GetFileNameWithoutExtension(file));
                        ds.ReadXml(file);
                        // DataSetName is set again after ReadXml so each set stays named after its
                        // file even when the XML carries its own name.
                        ds.DataSetName = Path.GetFileNameWithoutExtension(file);
                        list.Add(ds);
                    }
                    catch (Exception e)
                    {
                        VirtLog.Trace(LogType.Srv, LogLevel.Warning, VirtLog._FncLine() + "DataSet read failed:" + file + " " + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                // An outer failure, such as listing the folder, still returns whatever was read
                // before it.
                VirtLog.ExceptionTrace(e, "");
            }
            return list;
        }

        #endregion

        #region シャーシ・HVM

        /// <summary>
        /// 全シャーシ一覧
        /// </summary>
        public VirtResult GetChassisList(out List<CChassisData> list)
        {
            // An empty system name is passed for the unfiltered list.
            return rsc.GetChassisList("", out list);
        }

        public VirtResult GetChassisList(string SysName, out List<CChassisData> list)
        {
            return rsc.GetChassisList(SysName, out list);
        }

        public VirtResult GetChassisData(string ObjId, out CChassisData c)
        {
            return rsc.GetChassisData(ObjId, out c);
        }

        public VirtResult GetChassisByHvmIp(List<string> LstHvmIp, out List<CChassisData> list)
        {
            return rsc.GetChassisByHvmIp(LstHvmIp, out list);
        }

        /// <summary>
        /// システムにマップされているHVM一覧
        /// </summary>
        public VirtResult GetHvmList(out List<CHvmData> list, string SysName)
        {
            return rsc.GetHvmList(out list, SysName);
        }

        /// <summary>
        /// 指定シャーシ内のHVM一覧
        /// </summary>
        public VirtResult GetHvmList(string SysName, string Chassis_ObjId, out List<CHvmData> list)
        {
            return rsc.GetHvmList(SysName, Chassis_ObjId, out list);
        }

        /// <summary>
        /// HVMのIPアドレスからHVM情報を取得
        /// </summary>
        public VirtResult GetHvmList(string HvmIp, out CHvmData hvm)
        {
            hvm = null;
            List<CHvmData> list;
            // The search runs over the HVM list fetched with an empty system name.
            VirtResult ret = rsc.GetHvmList(out list, "");
            if (ret.isError())
            {
                return ret;
            }
            // Both the TrimIpZeroExtend form and the raw input are compared, so either spelling of
            // the address can match. The first match wins.
            string ip = VirtLib.TrimIpZeroExtend(HvmIp);
            foreach (CHvmData h in list)
            {
                if (h.HvmIP == ip || h.HvmIP == HvmIp)
                {
                    hvm = h;
                    return VirtResult.SUCCESS;
                }
            }
            // When nothing matches, hvm stays null.
            return VirtResult.NOT_FOUND;
        }

        /// <summary>
        /// 指定シャーシ内のHVM一覧（各HVMの全情報付き）
        /// </summary>
        public VirtResult GetHvmListAll(string SysName, string Chassis_ObjId, out List<CHvmData> list)
        {
            // Each HVM from the chassis list is re-read in full. The first failure returns its
            // code, leaving list with the HVMs gathered before it.
            list = new List<CHvmData>();
            List<CHvmData> baseList;
            VirtResult ret = rsc.GetHvmList(SysName, Chassis_ObjId, out baseList);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            foreach (CHvmData h in baseList)
            {
                CHvmData all;
                ret = rsc.GetHvmDataAll(SysName, h.ID, out all);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
                list.Add(all);
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult GetHvmDataAll(string SysName, string HVM_ObjID_or_Ip, out CHvmData h)
        {
            return rsc.GetHvmDataAll(SysName, HVM_ObjID_or_Ip, out h);
        }

        public VirtResult GetHvmDataFacility(string SysName, string HVM_ObjID, out CHvmData hvm)
        {
            return rsc.GetHvmDataFacility(SysName, HVM_ObjID, out hvm);
        }

        public VirtResult GetHvmDataByCidBno(string Cha_SN, int Location, out CHvmData hvm)
        {
            return rsc.GetHvmDataByCidBno(Cha_SN, Location, out hvm);
        }

        public VirtResult GetProcGroupData(string HVM_ObjID, out List<CProcGroupData> list)
        {
            return rsc.GetProcGroupData(HVM_ObjID, out list);
        }

        public VirtResult GetMigraPathList(string HVM_ObjID, out List<CMigraPathData> list)
        {
            return rsc.GetMigraPathList(HVM_ObjID, out list);
        }

        /// <summary>
        /// 物理NIC一覧（各NICのポート情報付き）
        /// </summary>
        public VirtResult GetPhyNicListAll(string SysName, string Hvm_ObjId, out List<CPhyNICData> list)
        {
            // The NIC list is fetched first, then each NIC's port list is written into its own
            // ListPNicPort. A failing port fetch returns at once, with the earlier NICs already
            // filled.
            VirtResult ret = rsc.GetPhyNicList(SysName, Hvm_ObjId, out list);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            foreach (CPhyNICData nic in list)
            {
                ret = rsc.GetPhyNicPortList(SysName, nic.ID, out nic.ListPNicPort);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 物理HBA一覧（各HBAのポート情報付き）
        /// </summary>
        public VirtResult GetPhyHBAListAll(string SysName, string Hvm_ObjId, out List<CPhyHBAData> list)
        {
            // This follows the same two-step pattern as for NICs, filling ListPHbaPort on each
            // HBA.
            VirtResult ret = rsc.GetPhyHBAList(SysName, Hvm_ObjId, out list);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            foreach (CPhyHBAData hba in list)
            {
                ret = rsc.GetPhyHBAPortList(SysName, hba.ID, out hba.ListPHbaPort);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region LPAR

        public VirtResult GetLparList(string SysName, string Hvm_ObjId, out List<CLparData> list)
        {
            return rsc.GetLparList(SysName, Hvm_ObjId, out list);
        }

        public VirtResult GetLparData(string SysName, string Lpar_ObjId, out CLparData lpar)
        {
            return rsc.GetLparData(SysName, Lpar_ObjId, out lpar);
        }

        public VirtResult GetLogNicPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogNicPortData> list)
        {
            return rsc.GetLogNicPortList(SysName, Hvm_ObjId, Lpar_ObjId, out list);
        }

        public VirtResult GetLogHBAPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogHBAPortData> list)
        {
            return rsc.GetLogHBAPortList(SysName, Hvm_ObjId, Lpar_ObjId, out list);
        }

        public VirtResult SetLparAccount(string Lpar_ObjId, string IP, string UID, string Pass, bool FShut, OsTypeId OsType, out CLparData lpar)
        {
            return rsc.SetLparAccount(Lpar_ObjId, IP, UID, Pass, FShut, OsType, out lpar);
        }

        public VirtResult SwapLparAccount(string SrcLpar_ObjId, string DstLpar_ObjId)
        {
            return rsc.SwapLparAccount(SrcLpar_ObjId, DstLpar_ObjId);
        }

        /// <summary>
        /// LPAR情報ディレクトリの削除
        /// </summary>
        public VirtResult DeleteLparInfoDir(string HvmIp, int LparNo)
        {
            // The HVM argument may be an object ID or an IP, and it is converted to an IP before
            // the call.
            return rsc.DeleteLparInfoDir(ToHvmIp(HvmIp), LparNo);
        }

        #endregion

        #region EFIブート・iSCSI

        public VirtResult LparEfiBootRefresh(string HvmIp, int LparNo, out string FilePath, out string ErrMsg, VirtStopReq StopReq)
        {
            // The HVM is passed as an IP, and StopReq is forwarded so the resource layer can be
            // told to stop.
            return rsc.LparEfiBootRefresh(ToHvmIp(HvmIp), LparNo, out FilePath, out ErrMsg, StopReq);
        }

        public VirtResult LpariSCSIRefresh(string HvmIp, int LparNo, out string FilePath, out string ErrMsg, VirtStopReq StopReq)
        {
            return rsc.LpariSCSIRefresh(ToHvmIp(HvmIp), LparNo, out FilePath, out ErrMsg, StopReq);
        }

        /// <summary>
        /// EFIブート情報ファイルのパス登録（LparNo → {パス, 更新日時}）
        /// </summary>
        public VirtResult SetBootOrderPath(string HvmIp, Dictionary<int, string[]> SelLpar, out string ErrMsg)
        {
            // Path registration is keyed by HVM object ID, so the IP or ID given is converted
            // before the call.
            return rsc.SetBootOrderPath(ToHvmObjID(HvmIp), SelLpar, out ErrMsg, true);
        }

        public VirtResult SetBootOrderPath(string HvmIp, int LparNo, string CopyPath, string UpdateTime, out string ErrMsg)
        {
            return rsc.SetBootOrderPath(ToHvmObjID(HvmIp), LparNo, CopyPath, UpdateTime, out ErrMsg, true);
        }

        /// <summary>
        /// iSCSI情報ファイルのパス登録（LparNo → パス）
        /// </summary>
        public VirtResult SetiSCSIDataPath(string HvmIp, Dictionary<int, string> SelLpar, out string ErrMsg)
        {
            // The dictionary overload calls SetiSCSIPath, while the single-LPAR overload below
            // calls SetiSCSIDataPath.
            return rsc.SetiSCSIPath(ToHvmObjID(HvmIp), SelLpar, out ErrMsg, true);
        }

        public VirtResult SetiSCSIDataPath(string HvmIp, int LparNo, string CopyPath, out string ErrMsg)
        {
            return rsc.SetiSCSIDataPath(ToHvmObjID(HvmIp), LparNo, CopyPath, out ErrMsg, true);
        }

        public VirtResult GetBootOrderInfo(string Path, List<CEfiBootOrderData> BootOdr)
        {
            return rsc.GetBootOrderInfo(Path, BootOdr);
        }

        public VirtResult SetBootOrderInfo(string Path, List<CEfiBootOrderData> BootOdr)
        {
            return rsc.SetBootOrderInfo(Path, BootOdr);
        }

        public VirtResult GetiSCSIData(string Path, List<CiSCSIData> iSCSIData)
        {
            return rsc.GetiSCSIData(Path, iSCSIData);
        }

        public VirtResult SetiSCSIData(string Path, List<CiSCSIData> iSCSIData)
        {
            return rsc.SetiSCSIData(Path, iSCSIData);
        }

        #endregion

        #region HVM情報更新

        public VirtResult DateAndTimeRefresh(string HvmIp, CHvmData hvm, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            return rsc.DateAndTimeRefresh(ToHvmIp(HvmIp), hvm, out ErrMsg, SaveReq, StopReq);
        }

        public VirtResult HvmOptionRefresh(string HvmIp, CHvmData hvm, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            return rsc.HvmOptionRefresh(ToHvmIp(HvmIp), hvm, out ErrMsg, SaveReq, StopReq);
        }

        /// <summary>
        /// HVMのリブート時刻の記録
        /// </summary>
        public VirtResult SetRebootTime(string HvmIp, string RebootTime, out string ErrMsg)
        {
            // A fresh CHvmData carries only the IP and reboot time to the resource layer. The IP
            // is converted from an object ID if needed and then passed through TrimIpZeroExtend.
            CHvmData h = new CHvmData();
            h.HvmIP = VirtLib.TrimIpZeroExtend(ToHvmIp(HvmIp));
            h.RebootTime = RebootTime;
            return rsc.SetRebootTime(h, out ErrMsg, true);
        }

        /// <summary>
        /// HVM情報の再取得（非同期）
        /// 完了時に handler へ結果を通知する。Handle は TerminateProcess で中止できる。
        /// </summary>
        public VirtResult HvmRefresh(string HVM_ObjID, int ProcID, HvmUpdateStatusHandler handler, out object Handle)
        {
            // Logging happens before validation, so rejected calls are traced too.
            VirtLog.Trace(LogType.Srv, LogLevel.Info, VirtLog._FncLine() + "HvmRefresh start ObjID:" + HVM_ObjID + " ProcID:" + ProcID);
            if (string.IsNullOrEmpty(HVM_ObjID))
            {
                // Handle is set to null on rejection because an out parameter must be assigned on
                // every return path.
                Handle = null;
                return VirtResult.INVALID_PARAM;
            }
            // The ID is normalised on the calling thread before the worker starts, so the lambda
            // captures an already resolved object ID.
            string ObjID = ToHvmObjID(HVM_ObjID);
            return StartAsync("HvmRefresh", ProcID, (StopReq) =>
            {
                string ErrMsg;
                CHvmUpdateInfo h;
                // This runs on the worker thread, and handler is invoked there too. A handler that
                // touches WinForms controls must marshal back to the UI thread.
                VirtResult ret = rsc.HvmRefresh(ObjID, out ErrMsg, out h, StopReq);
                if (handler != null)
                {
                    handler(ret, ErrMsg, h);
                }
                return ret;
            }, out Handle);
        }

        /// <summary>
        /// HVM情報の再取得（同期）：システム配下（"" は全システム）の全HVM
        /// </summary>
        public VirtResult HvmRefreshSystem(string SysName, VirtStopReq StopReq)
        {
            List<CHvmData> list;
            VirtResult ret = rsc.GetHvmList(out list, SysName);
            if (ret.isError())
            {
                return ret;
            }
            VirtResult result = VirtResult.SUCCESS;
            foreach (CHvmData hvm in list)
            {
                // The stop flag is checked before each HVM, so a cancel takes effect between
                // refreshes and returns USER_CANCEL. StopReq is also passed into each refresh.
                if (VirtStopReq.isNeedStop(StopReq))
                {
                    return VirtResult.USER_CANCEL;
                }
                string ErrMsg;
                CHvmUpdateInfo h;
                ret = rsc.HvmRefresh(hvm.ID, out ErrMsg, out h, StopReq);
                if (ret != VirtResult.SUCCESS)
                {
                    // A failed HVM is logged and the loop moves on. The result is the code of the
                    // last failure, or SUCCESS if none failed.
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HvmRefresh failed HvmIp:" + hvm.HvmIP + " ret:" + ret + " " + ErrMsg);
                    result = ret;
                }
            }
            return result;
        }

        /// <summary>
        /// LPARマイグレーション状態の再取得（非同期・保存なし）
        /// 取得結果は hvm に格納し、完了時に handler へ通知する。
        /// </summary>
        public VirtResult MigrationStatusRefreshNoSave(string HvmIp, int ProcID, HvmUpdateStatusHandler handler, CHvmData hvm, out object Handle)
        {
            // hvm is required because the refreshed migration state is stored in it.
            if (string.IsNullOrEmpty(HvmIp) || hvm == null)
            {
                Handle = null;
                return VirtResult.INVALID_PARAM;
            }
            string ip = ToHvmIp(HvmIp);
            return StartAsync("MigrationStatusRefreshNoSave", ProcID, (StopReq) =>
            {
                string ErrMsg;
                // false is the no-save flag named in the method's contract, and the state stays in
                // hvm.
                VirtResult ret = rsc.LparMigStatusRefresh(ip, hvm, out ErrMsg, false, StopReq);
                if (handler != null)
                {
                    // This path produces no update info, so the handler receives null for it.
                    handler(ret, ErrMsg, null);
                }
                return ret;
            }, out Handle);
        }

        /// <summary>
        /// 実行中処理の中止要求
        /// </summary>
        public void TerminateProcess(object Handle)
        {
            try
            {
                // For a VirtStopReq handle, only the stop flag is set and the method returns at
                // once, without waiting for the work to end.
                VirtStopReq StopReq = Handle as VirtStopReq;
                if (StopReq != null)
                {
                    StopReq.DoStop = true;
                    return;
                }
                // A live Thread handle is aborted. Any other handle, including null, is ignored.
                Thread t = Handle as Thread;
                if (t != null && t.IsAlive)
                {
                    t.Abort();
                }
            }
            catch (Exception e)
            {
                // Failures while stopping are logged and not rethrown.
                VirtLog.ExceptionTrace(e, "");
            }
        }

        #endregion
    }
}
