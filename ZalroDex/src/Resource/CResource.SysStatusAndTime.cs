/*
 * Refreshes an HVM's system status, its date-and-time data and the per-LPAR EFI boot and iSCSI
 * files by querying the HVM through an HVMAdapter, storing results in the shared Conf_HVM
 * configuration and, for status and time, binding them onto a CHvmData for the viewer. The refresh
 * methods resolve the HVM and call the adapter. They then pass the results to a private Set method
 * and after that to a public Get method, so the caller sees what was stored rather than the raw
 * adapter output. Every method that stores values in Conf_HVM, apart from
 * SetHvmSysStatusHvmConfig, takes the write lock and pauses auto-save. It then updates, optionally
 * calls WriteFile and calls ReadFile after any failure, and nested finally blocks restart
 * auto-save and free the lock. The public setters for the check time and the LPAR time zones store
 * through private overloads without saving, then take the lock a second time to write the file
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    partial class CResource
    {
        /// <summary>
        /// Fetches the HVM's current system status live and returns it bound onto
        /// hvm.ListHvmStatus. hvm must not be null, because GetHvmSysStatus assigns that field.
        /// SaveReq is only passed down, and SetHvmSysStatus writes the file only if some status
        /// value actually changed. ErrMsg is assigned on every return path, either directly or
        /// through the out arguments of the helpers called here.
        /// </summary>
        public VirtResult HvmSysStatusRefresh(string HVM_ObjID, CHvmData hvm, out string ErrMsg, bool SaveReq)
        {
            RscInfoTrace("Start HvmSysStatusRefresh ID:" + HVM_ObjID);
            // Declared before the try so the finally trace reports whichever status the method
            // returns, including EXCEPTION from the adapter catch.
            VirtResult Status = VirtResult.SUCCESS;

            try
            {
                //--- parameter check
                if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
                {
                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Status = VirtResult.INVALID_PARAM;
                    return Status;
                }

                //---- HvmIP取得
                string HvmIP = GetHvmIpFromObjId(HVM_ObjID);
                // Both lookups must return non-null. The chassis is fetched only for this null
                // check and is not used afterwards.
                CRscHvm RscHVM = Conf_HVM.GetRscHvmData(HvmIP);
                CRscChassis Chassis = Conf_HVM.GetRscChassisByHVM(HvmIP);
                if (RscHVM == null || Chassis == null)
                {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Status = VirtResult.NOT_FOUND;
                    return Status;
                }

                //---- ConnectLocalIP取得
                string ConnectLocalIP = RscHVM.ConnectLocalIP;

                //--- HVMからシステム状態を取得
                CHvmStatus AdpHvmSta = new CHvmStatus();
                HVMAdapter hvm_shel;
                try
                {
                    // A new adapter is built for each call with the configured shell timeout and
                    // source IP. Security settings for this HVM IP are applied before any request
                    // is sent.
                    hvm_shel = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_shel.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIP));
                    // The adapter fills AdpHvmSta in place. The ConnectLocalIP from the stored HVM
                    // record is passed along with the HVM IP.
                    Status = hvm_shel.GetHvmStatus(HvmIP, ConnectLocalIP, AdpHvmSta, out ErrMsg);
                    hvm_shel = null;

                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        // Any adapter failure is reported as ERROR_RESPONSE, whatever status the
                        // adapter gave, while ErrMsg keeps the adapter's own text.
                        return VirtResult.ERROR_RESPONSE;
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    // Thread aborts are rethrown rather than turned into a status. The outer
                    // finally still writes the finish trace.
                    throw exp;
                }
                catch (Exception exp)
                {
                    // Only exceptions raised while building or using the adapter reach here. The
                    // message records the target IP for both the log and the caller.
                    ErrMsg = "Error occurred during HVM access. \n"
                           + "Target HVM : " + HvmIP + "\n"
                           + "Message    : " + exp.Message;

                    VirtLog.ExceptionTrace(exp, ErrMsg);

                    Status = VirtResult.EXCEPTION;
                    return Status;
                }

                //--- コンフィグに格納
                Status = SetHvmSysStatus(HvmIP, AdpHvmSta, out ErrMsg, SaveReq);
                // A failed store returns here, so hvm is left untouched and ErrMsg carries the
                // reason from SetHvmSysStatus.
                if (Status != VirtResult.SUCCESS)
                {
                    return Status;
                }

                //--- 目的のオブジェクトのステータス情報をバインディングする
                Status = GetHvmSysStatus(HVM_ObjID, hvm, out ErrMsg);
                // The status list is read back from the stored data set rather than from
                // AdpHvmSta, so the caller sees the values as Conf_HVM now holds them.
                if (Status != VirtResult.SUCCESS)
                {
                    return Status;
                }
                return Status;
            }
            finally
            {
                // Runs on every exit, including the early returns and a rethrown abort, so each
                // call logs one finish line with the status value at that moment.
                RscInfoTrace("Finish HvmSysStatusRefresh ID:" + HVM_ObjID + " Status:" + Status);
            }
        }

        /// <summary>
        /// Stores adapter status into Conf_HVM under the write lock. Example: SaveReq is true and
        /// there are three converted records, and SetHvmStaValue reports no update for any of them.
        /// CnfUpFlg then stays false, WriteFile is skipped and SUCCESS is returned. If one record
        /// reports an update, the file is written once after the loop. A null AdpHvmSta stores
        /// nothing and so never saves.
        /// </summary>
        private VirtResult SetHvmSysStatus(string HvmIP, CHvmStatus AdpHvmSta, out string ErrMsg, bool SaveReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            // Becomes true once any record reports an update and never goes back to false, so a
            // single change anywhere is enough to allow the save.
            bool CnfUpFlg = false;

            // A lock failure returns before the try, so the finally that frees the lock and
            // restarts auto-save does not run for a lock that was never taken.
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    // Auto-save stays paused for the whole batch of updates and the optional
                    // write. It is restarted in the innermost finally whatever happens.
                    Conf_HVM.AutoSaveStop();

                    if (AdpHvmSta != null)
                    {
                        // ConvertData turns one adapter status object for this HVM IP into the
                        // list of records that SetHvmStaValue stores one at a time.
                        List<CRscHvmStatus> RscHvmStaList = CRscHvmStatus.ConvertData(HvmIP, AdpHvmSta);

                        //--- コンフィグに格納
                        foreach (CRscHvmStatus RscHvmSta in RscHvmStaList)
                        {
                            bool UpdateFlg = false;
                            // The last argument is 0 here. ChkHvmSysStatus passes 1 in the same
                            // position for records converted from viewer data.
                            Status = Conf_HVM.SetHvmStaValue(RscHvmSta, ref UpdateFlg, 0);
                            if (Status != VirtResult.SUCCESS)
                            {
                                RscErrTrace("Error From [SetHvmStaValue] Status:" + Status.ToString());
                                // Returning from inside the try still runs the finally. There the
                                // non-success status triggers ReadFile and, because ErrMsg is
                                // still empty, sets the generic failure text. Records stored
                                // before the failing one are not written to the file.
                                return Status;
                            }

                            if (UpdateFlg)
                            {
                                CnfUpFlg = UpdateFlg;
                            }
                        }
                    }

                    //保存要求があっても更新がなければ保存しない
                    if (SaveReq)
                    {
                        // Reduces the save request to whether anything changed. A false SaveReq
                        // stays false whatever CnfUpFlg is.
                        SaveReq = CnfUpFlg;
                    }

                    //--- リソース内のファイルに書き出す
                    if (SaveReq)
                    {
                        Status = Conf_HVM.WriteFile();
                        // A write error leaves Status non-success, so the finally below also calls
                        // ReadFile. ErrMsg is already filled here, so the finally does not replace
                        // it.
                        if (Status.isError())
                        {
                            RscErrTrace("WriteFile Error:" + Status.ToString());
                            ErrMsg = "Could not save the HVM configuration.";
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    // ABORTED is set before rethrowing so the finally can tell a thread abort
                    // apart, call ReadFile and leave ErrMsg as it is.
                    Status = VirtResult.ABORTED;
                    throw exp;
                }
                catch (OutOfMemoryException exp)
                {
                    // Out-of-memory and other exceptions are logged and returned as statuses
                    // instead of propagating. Their text is appended to whatever ErrMsg already
                    // held.
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm status information failed \n " + exp.Message;
                    Status = VirtResult.OUT_OF_MEMORY;
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm status information failed \n " + exp.Message;
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    // Any outcome other than SUCCESS leads to ReadFile. Only the abort branch
                    // leaves ErrMsg unchanged.
                    if (Status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (Status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm status information failed \n Status:" + Status;
                        }
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {
                    // Because this finally is nested, auto-save restarts and the lock is freed
                    // even if ReadFile itself throws.
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return Status;
        }

        /// <summary>
        /// Stores the same converted records as SetHvmSysStatus, with the same argument 0. It takes
        /// no lock, does not pause auto-save, and never writes or re-reads the file. A caller that
        /// needs exclusive access must hold Conf_HVM's write lock itself. The first failing record
        /// ends the loop and leaves the earlier records stored.
        /// </summary>
        private VirtResult SetHvmSysStatusHvmConfig(string HvmIP, CHvmStatus AdpHvmSta, out string ErrMsg, bool SaveReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";

            if (AdpHvmSta != null)
            {
                List<CRscHvmStatus> RscHvmStaList = CRscHvmStatus.ConvertData(HvmIP, AdpHvmSta);

                //--- コンフィグに格納
                foreach (CRscHvmStatus RscHvmSta in RscHvmStaList)
                {
                    bool UpdateFlg = false;
                    Status = Conf_HVM.SetHvmStaValue(RscHvmSta, ref UpdateFlg, 0);
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmStaValue] Status:" + Status.ToString());
                        return Status;
                    }
                }
            }

            return Status;
        }

        /// <summary>
        /// リソース内のHVMステータス情報返却メソッド
        /// </summary>
        /// <param name="HVM_ObjID">HVM_ObjID</param>        
        /// <param name="hvm">CHvmData 情報</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <returns>実行処理結果</returns>
        public VirtResult GetHvmSysStatus(string HVM_ObjID, CHvmData hvm, out string ErrMsg)
        {
            VirtResult result = VirtResult.SUCCESS;
            ErrMsg = "";

            //--- 指定のHvmのデータセットを取得
            string HvmIP = GetHvmIpFromObjId(HVM_ObjID);

            DsHvmConfig ds;
            // GetHvmDs can report success and still leave ds null. The two cases return
            // differently: the lookup's own error status, or INVALID_DATA.
            result = Conf_HVM.GetHvmDs(HvmIP, out ds);

            if (result.isError())
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return result;
            }
            else if (ds == null)
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.INVALID_DATA;
            }

            // hvm.ListHvmStatus is passed as an out argument, so it is replaced rather than added
            // to, and hvm must not be null.
            result = GetHvmStatusList(HVM_ObjID, out hvm.ListHvmStatus, ds);
            if (result != VirtResult.SUCCESS)
            {
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return result;
            }
            return result;
        }

        /// <summary>
        /// リソース内のHVMステータス情報整合性確認メソッド
        /// </summary>
        /// <param name="HvmIP">HVMのIP</param>        
        /// <param name="ViwHvmSta">HVMステータス情報一覧</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <param name="SaveReq">保存要求</param>
        /// <returns>実行処理結果</returns>
        public VirtResult ChkHvmSysStatus(string HvmIP, List<CHvmStatusData> ViwHvmSta, out string ErrMsg, bool SaveReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            bool CnfUpFlg = false;

            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();

                    if (ViwHvmSta != null)
                    {
                        foreach (CHvmStatusData ViwData in ViwHvmSta)
                        {
                            // Unlike SetHvmSysStatus, each viewer entry converts to a single
                            // record, which is stored with 1 as the last argument of
                            // SetHvmStaValue.
                            CRscHvmStatus RscHvmSta = CRscHvmStatus.ConvertData(HvmIP, ViwData);

                            //--- コンフィグに格納
                            bool UpdateFlg = false;
                            Status = Conf_HVM.SetHvmStaValue(RscHvmSta, ref UpdateFlg, 1);
                            if (Status != VirtResult.SUCCESS)
                            {
                                RscErrTrace("Error From [SetHvmStaValue] Status:" + Status.ToString());
                                return Status;
                            }

                            if (UpdateFlg)
                            {
                                CnfUpFlg = UpdateFlg;
                            }
                        }
                    }

                    //保存要求があっても更新がなければ保存しない
                    if (SaveReq)
                    {
                        // Same rule as in SetHvmSysStatus: the file is written only when SaveReq
                        // is true and at least one record reported an update, so a null or empty
                        // list never saves.
                        SaveReq = CnfUpFlg;
                    }

                    //--- リソース内のファイルに書き出す
                    if (SaveReq)
                    {
                        Status = Conf_HVM.WriteFile();
                        if (Status.isError())
                        {
                            RscErrTrace("WriteFile Error:" + Status.ToString());
                            ErrMsg = "Could not save the HVM configuration.";
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    Status = VirtResult.ABORTED;
                    throw exp;
                }
                catch (OutOfMemoryException exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to Change Hvm status information failed \n " + exp.Message;
                    Status = VirtResult.OUT_OF_MEMORY;
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to Change Hvm status information failed \n " + exp.Message;
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    // Failure handling matches SetHvmSysStatus. ABORTED and every other
                    // non-success status lead to ReadFile, and the lock and auto-save are restored
                    // in the inner finally.
                    if (Status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (Status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to Change Hvm status information failed \n Status:" + Status;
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
            return Status;
        }

        /// <summary>
        /// Fetches one LPAR's boot device data into a temporary file through the adapter, then
        /// moves it to the published path. FilePath is set only after both the copy and the delete
        /// succeed, so it stays empty on every failure. The HVM IP is used directly, with no
        /// configuration lookup, and StopReq is handed to the adapter.
        /// </summary>
        public VirtResult LparEfiBootRefresh(string HvmIp, int LparNo, out string FilePath, out string ErrMsg, VirtStopReq StopReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            FilePath = "";

            try
            {
                // The configured source IP is also passed as the collecting address, in the
                // position where the status and time refreshes pass the stored ConnectLocalIP.
                string CollectSrcIp = option.HvmShSrcIp;

                string FilePublicPath = GetEfiBootPath(HvmIp, LparNo);
                string FileTempPath = GetEfiTmpPath(HvmIp, LparNo);
                // If either path cannot be built, the method returns EXCEPTION with ErrMsg still
                // empty and no adapter is created.
                if (string.IsNullOrEmpty(FilePublicPath) || string.IsNullOrEmpty(FileTempPath))
                {
                    return VirtResult.EXCEPTION;
                }
                //--- HVMからブートデバイス情報を取得
                HVMAdapter hvm_shel;
                try
                {
                    hvm_shel = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_shel.StopReq = StopReq;
                    hvm_shel.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                    Status = hvm_shel.GetBootDevice(HvmIp, CollectSrcIp, LparNo, FileTempPath, out ErrMsg);
                    hvm_shel = null;
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return Status;
                    }
                    // The write lock is taken only around the file move, after the adapter call,
                    // so the adapter call runs without holding it. On a lock timeout the
                    // downloaded temporary file is left in place and FilePath stays empty.
                    if (!Conf_HVM.GetLock_W())
                    {
                        return VirtResult.LOCK_TIMEOUT;
                    }
                    try
                    {
                        // The copy overwrites any earlier published file, then the temporary file
                        // is removed. An IO error here is caught below after the lock is freed and
                        // is returned as EXCEPTION.
                        File.Copy(FileTempPath, FilePublicPath, true);
                        File.Delete(FileTempPath);
                        FilePath = FilePublicPath;
                    }
                    finally
                    {
                        Conf_HVM.FreeLock_W();
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    throw exp;
                }
                catch (Exception exp)
                {
                    ErrMsg = "Error occurred during HVM access. \n"
                           + "Target HVM : " + HvmIp + "\n"
                           + "Message    : " + exp.Message;

                    VirtLog.ExceptionTrace(exp, ErrMsg);

                    Status = VirtResult.EXCEPTION;
                    return Status;
                }

                return Status;
            }
            finally
            {
                // Logs the final status on every exit, including early returns and the
                // path-building failure.
                RscInfoTrace("Finish LparEfiBootRefresh HVM Ip:" + HvmIp + " Status:" + Status);
            }
        }

        /// <summary>
        /// Same sequence as LparEfiBootRefresh, using the iSCSI paths and GetiSCSIData. FilePath is
        /// set only once the temporary file has been copied to the public path and deleted.
        /// </summary>
        public VirtResult LpariSCSIRefresh(string HvmIp, int LparNo,  out string FilePath, out string ErrMsg, VirtStopReq StopReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            FilePath = "";

            try
            {
                string CollectSrcIp = option.HvmShSrcIp;

                string FilePublicPath = GetiSCSIPath(HvmIp, LparNo);
                string FileTempPath = GetiSCSITmpPath(HvmIp, LparNo);
                if (string.IsNullOrEmpty(FilePublicPath) || string.IsNullOrEmpty(FileTempPath))
                {
                    return VirtResult.EXCEPTION;
                }
                //--- HVMからiSCSI情報を取得
                HVMAdapter hvm_shel;
                try
                {
                    hvm_shel = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_shel.StopReq = StopReq;
                    hvm_shel.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                    Status = hvm_shel.GetiSCSIData(HvmIp, CollectSrcIp, LparNo, FileTempPath, out ErrMsg);
                    hvm_shel = null;
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return Status;
                    }
                    // As in the boot refresh, the write lock guards only the copy and delete, and
                    // a lock timeout returns with FilePath empty.
                    if (!Conf_HVM.GetLock_W())
                    {
                        return VirtResult.LOCK_TIMEOUT;
                    }
                    try
                    {
                        File.Copy(FileTempPath, FilePublicPath, true);
                        File.Delete(FileTempPath);
                        FilePath = FilePublicPath;
                    }
                    finally
                    {
                        Conf_HVM.FreeLock_W();
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    throw exp;
                }
                catch (Exception exp)
                {
                    ErrMsg = "Error occurred during HVM access. \n"
                           + "Target HVM : " + HvmIp + "\n"
                           + "Message    : " + exp.Message;

                    VirtLog.ExceptionTrace(exp, ErrMsg);

                    Status = VirtResult.EXCEPTION;
                    return Status;
                }

                return Status;
            }
            finally
            {
                RscInfoTrace("Finish LpariSCSIRefresh HVM Ip:" + HvmIp + " Status:" + Status);
            }
        }

        /// <summary>
        /// HVMの日付&amp;時刻情報取得＆GUI格納メソッド
        /// </summary>
        /// <param name="HvmIp">HVMのIP</param>
        /// <param name="hvm">ViewerShareデータクラス</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <param name="SaveReq">保存要求</param>
        /// <returns>実行処理結果</returns>
        public VirtResult DateAndTimeRefresh(string HvmIp, CHvmData hvm, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            // Looks up the HVM object ID from the IP and queries the HVM for its system time, zone
            // and per-LPAR times. It stores them through SetDateAndTime, then binds the stored
            // LPAR list to hvm.ListDateAndTime. hvm.SystemTime and hvm.Timezone come straight from
            // the adapter values and are set only after both the store and the read-back succeed.
            // On any failure they keep their old values.
            RscInfoTrace("Start HvmSysStatusRefresh IP:" + HvmIp);
            VirtResult Status = VirtResult.SUCCESS;
            try
            {
                //--- HvmIPからﾊﾟﾗﾒｰﾀ情報取得
                string HVM_ObjID = GetHvmObjID(HvmIp);
                // Here the ID is derived from the IP and then validated, the reverse of
                // HvmSysStatusRefresh. An ID that does not validate as an HVM ID fails with
                // INVALID_PARAM.
                if (!isValidObjectId(ObjIdType.HVM, HVM_ObjID))
                {
                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Status = VirtResult.INVALID_PARAM;
                    return Status;
                }

                //---- HvmIP取得
                string RscHVM_IP = HvmIp;
                CRscHvm RscHVM = Conf_HVM.GetRscHvmData(RscHVM_IP);
                CRscChassis Chassis = Conf_HVM.GetRscChassisByHVM(RscHVM_IP);
                if (RscHVM == null || Chassis == null)
                {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Status = VirtResult.NOT_FOUND;
                    return Status;
                }

                //---- ConnectLocalIP取得
                string ConnectLocalIP = RscHVM.ConnectLocalIP;

                //--- HVMから日付&時刻情報を取得
                List<CDateAndTime> AdpDateTime = new List<CDateAndTime>();
                string systemTime, systemZone;
                HVMAdapter hvm_shel;
                try
                {
                    hvm_shel = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_shel.StopReq = StopReq;
                    hvm_shel.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(RscHVM_IP));
                    // The adapter returns the HVM-wide time and zone as out strings and fills
                    // AdpDateTime with the LPAR entries.
                    Status = hvm_shel.GetLparTime(RscHVM_IP, ConnectLocalIP,
                        out systemTime, out systemZone, AdpDateTime, out ErrMsg);
                    hvm_shel = null;

                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return Status;
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    throw exp;
                }
                catch (Exception exp)
                {
                    ErrMsg = "Error occurred during HVM access. \n"
                           + "Target HVM : " + RscHVM_IP + "\n"
                           + "Message    : " + exp.Message;

                    VirtLog.ExceptionTrace(exp, ErrMsg);

                    Status = VirtResult.EXCEPTION;
                    return Status;
                }

                //--- コンフィグに格納
                Status = SetDateAndTime(RscHVM_IP, systemTime, systemZone, AdpDateTime, out ErrMsg, SaveReq);
                if (Status != VirtResult.SUCCESS)
                {
                    return Status;
                }

                //--- 目的のオブジェクトのにバインディングする
                Status = GetDateAndTime(HVM_ObjID, hvm, out ErrMsg);
                if (Status != VirtResult.SUCCESS)
                {
                    return Status;
                }
                // These two values are assigned only on this success path.
                hvm.SystemTime = systemTime;
                hvm.Timezone = systemZone;
                return Status;
            }
            finally
            {
                RscInfoTrace("Finish HvmSysStatusRefresh IP:" + HvmIp + " Status:" + Status);
            }
        }

        /// <summary>
        /// 日付&amp;時刻情報格納メソッド
        /// </summary>
        /// <param name="HvmIP">HVMのIP</param>
        /// <param name="systemTime">システム時刻</param>
        /// <param name="systemZone">システムタイムゾーン</param>
        /// <param name="AdpDateTime">アダプターから取得したHVM内のLPARタイム一覧</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <returns>実行処理結果</returns>
        private VirtResult SetDateAndTime(string HvmIP, string systemTime, string systemZone, List<CDateAndTime> AdpDateTime, out string ErrMsg, bool SaveReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();
                    //--- コンフィグに格納

                    Status = Conf_HVM.SetSystemTime(HvmIP, systemTime, systemZone);
                    // The system time and zone are stored before any LPAR entry. If this store
                    // fails, no LPAR entry is touched and the finally calls ReadFile.
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetSystemTime] Status:" + Status.ToString());
                        return Status;
                    }

                    // A null list stores only the system time and zone.
                    if (AdpDateTime != null)
                    {
                        foreach (CDateAndTime AdpDateTimeData in AdpDateTime)
                        {
                            CRscDateAndTime RscDateTimeData = CRscDateAndTime.ConvertData(HvmIP, AdpDateTimeData);
                            // Each adapter entry is converted for this HVM IP and stored. The
                            // first failure returns with the earlier entries unsaved, and the
                            // finally then calls ReadFile.
                            Status = Conf_HVM.SetDateAndTimeValue(RscDateTimeData);
                            if (Status != VirtResult.SUCCESS)
                            {
                                RscErrTrace("Error From [SetDateAndTimeValue] Status:" + Status.ToString());
                                return Status;
                            }
                        }
                    }

                    //--- リソース内のファイルに書き出す
                    if (SaveReq)
                    {
                        // There is no change tracking here, unlike SetHvmSysStatus: a true SaveReq
                        // always writes the file after a successful store.
                        Status = Conf_HVM.WriteFile();
                        if (Status.isError())
                        {
                            RscErrTrace("WriteFile Error:" + Status.ToString());
                            ErrMsg = "Could not save the HVM configuration.";
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    Status = VirtResult.ABORTED;
                    throw exp;
                }
                catch (OutOfMemoryException exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Date and Time information failed \n " + exp.Message;
                    Status = VirtResult.OUT_OF_MEMORY;
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Date and Time information failed \n " + exp.Message;
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    // Same recovery as the status setters: ABORTED and any other non-success
                    // status call ReadFile, and the generic message is set only when ErrMsg is
                    // still empty.
                    if (Status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (Status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm Date and Time information failed \n Status:" + Status;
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
            return Status;
        }

        /// <summary>
        /// リソース内の日付&amp;時刻情報返却メソッド
        /// </summary>
        /// <param name="HVM_ObjID">HVM_ObjID</param>        
        /// <param name="hvm">CHvmData 情報</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <returns>実行処理結果</returns>
        public VirtResult GetDateAndTime(string HVM_ObjID, CHvmData hvm, out string ErrMsg)
        {
            VirtResult result = VirtResult.SUCCESS;
            ErrMsg = "";

            //--- 指定のHvmのデータセットを取得
            string HvmIP = GetHvmIpFromObjId(HVM_ObjID);

            DsHvmConfig ds;
            result = Conf_HVM.GetHvmDs(HvmIP, out ds);

            if (result.isError())
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return result;
            }
            else if (ds == null)
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.INVALID_DATA;
            }

            // Replaces hvm.ListDateAndTime through the out argument. On failure, the field holds
            // whatever GetDateAndTimeList assigned to it.
            result = GetDateAndTimeList(HVM_ObjID, out hvm.ListDateAndTime, ds);
            if (result != VirtResult.SUCCESS)
            {
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return result;
            }
            return result;
        }

        /// <summary>
        /// HVMの日付&amp;時刻整合性時間更新メソッド
        /// </summary>
        /// <param name="HvmIp">HVMのIP</param>
        /// <param name="Time">整合性チェック間隔（秒）</param>
        /// <returns>実行処理結果</returns>
        public VirtResult SetHvmDateAndTimeCheckTime(string HvmIp, int Time)
        {
            VirtResult Status = VirtResult.SUCCESS;
            string ErrMsg;

            // The private overload stores the value under its own lock with SaveReq false, so
            // nothing is written there. The lock is released before it is taken again below for
            // the save.
            Status = SetHvmDateAndTimeCheckTime(HvmIp, Time, out ErrMsg, false);
            if (Status != VirtResult.SUCCESS)
            {
                RscErrTrace("Err SetHvmDateAndTimeCheckTime! ret:" + Status.ToString() + "Msg: " + ErrMsg);
                return Status;
            }

            // A lock timeout here leaves the new value stored in Conf_HVM but not written to the
            // file.
            if (!Conf_HVM.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();
                    //--- リソース内のファイルに書き出す
                    Status = Conf_HVM.WriteFile();
                    if (Status.isError())
                    {
                        RscErrTrace("WriteFile Error:" + Status.ToString());
                    }
                }
                catch (Exception exp)
                {
                    // There is no separate branch for thread aborts or out-of-memory here. Any
                    // exception becomes EXCEPTION and leads to ReadFile in the finally.
                    VirtLog.ExceptionTrace(exp, "");
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    //--- 保存に失敗したら、読み直す
                    if (Status != VirtResult.SUCCESS)
                    {
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return Status;
        }

        /// <summary>
        /// HVMの日付&amp;時刻整合性時間格納メソッド
        /// </summary>
        /// <param name="HvmIP">HVMのIP</param>
        /// <param name="Time">整合性チェック間隔（秒）</param>
        /// <param name="ErrMsg">エラー情報が格納される</param>
        /// <param name="SaveReq">保存要求</param>
        /// <returns>実行処理結果</returns>
        private VirtResult SetHvmDateAndTimeCheckTime(string HvmIP, int Time, out string ErrMsg, bool SaveReq)
        {
            // Stores the check time for this HVM. A true SaveReq also writes the file; otherwise
            // the caller must save, as the public overload does.
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();
                    //--- コンフィグに格納
                    Status = Conf_HVM.SetHvmDateAndTimeCheckTime(HvmIP, Time);
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmDateAndTimeCheckTime] Status:" + Status.ToString());
                        return Status;
                    }

                    //--- リソース内のファイルに書き出す
                    if (SaveReq)
                    {
                        Status = Conf_HVM.WriteFile();
                        if (Status.isError())
                        {
                            RscErrTrace("WriteFile Error:" + Status.ToString());
                            ErrMsg = "Could not save the HVM configuration.";
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    Status = VirtResult.ABORTED;
                    throw exp;
                }
                catch (OutOfMemoryException exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Option information failed \n " + exp.Message;
                    Status = VirtResult.OUT_OF_MEMORY;
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Option information failed \n " + exp.Message;
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    // Follows the other private setters: ABORTED and any non-success status call
                    // ReadFile, and the inner finally restores auto-save and the lock.
                    if (Status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (Status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm Option information failed \n Status:" + Status;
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
            return Status;
        }

        /// <summary>
        /// Applies one time zone per LPAR from data, whose keys are LPAR numbers and values are
        /// zone strings, then writes the file once. data must not be null. An empty dictionary
        /// stores nothing but still writes the file. Dictionary key order is unspecified, so the
        /// order of the individual stores is too.
        /// </summary>
        public VirtResult SetLparTimeZone(string HvmIp, Dictionary<int,string> data)
        {
             VirtResult Status = VirtResult.SUCCESS;
            string ErrMsg;

            foreach (int key in data.Keys)
			{
			    // Each entry takes and frees the lock separately without saving. On the first
			    // failure that call's own finally has already run ReadFile, the method returns
			    // before writing, and later keys are not applied.
			    Status = SetLparTimezone(HvmIp, key, data[key], out ErrMsg, false);
                if (Status != VirtResult.SUCCESS)
                {
                    RscErrTrace("Err SetLparTimeZone! ret:" + Status.ToString() + "Msg: " + ErrMsg);
                    return Status;
                }
            }

            // The save takes the lock once more, and the lock is not held between the last store
            // and this point.
            if (!Conf_HVM.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();
                    //--- リソース内のファイルに書き出す
                    Status = Conf_HVM.WriteFile();
                    // A WriteFile error leaves Status non-success, so the finally re-reads the
                    // configuration. There is no ErrMsg output, so the status is returned with
                    // only a trace.
                    if (Status.isError())
                    {
                        RscErrTrace("WriteFile Error:" + Status.ToString());
                    }
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    //--- 保存に失敗したら、読み直す
                    if (Status != VirtResult.SUCCESS)
                    {
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return Status;
        }


        /// <summary>
        /// Stores one LPAR's time zone under the write lock. A false SaveReq, as passed by
        /// SetLparTimeZone, leaves writing the file to the caller.
        /// </summary>
        private VirtResult SetLparTimezone(string HvmIP, int LparNo, string Timezone, out string ErrMsg, bool SaveReq)
        {
            VirtResult Status = VirtResult.SUCCESS;
            ErrMsg = "";
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                try
                {
                    Conf_HVM.AutoSaveStop();
                    //--- コンフィグに格納
                    Status = Conf_HVM.SetLparTimezone(HvmIP, LparNo, Timezone);
                    if (Status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmOptionValue] Status:" + Status.ToString());
                        return Status;
                    }

                    //--- リソース内のファイルに書き出す
                    if (SaveReq)
                    {
                        Status = Conf_HVM.WriteFile();
                        if (Status.isError())
                        {
                            RscErrTrace("WriteFile Error:" + Status.ToString());
                            ErrMsg = "Could not save the HVM configuration.";
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException exp)
                {
                    Status = VirtResult.ABORTED;
                    throw exp;
                }
                catch (OutOfMemoryException exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Option information failed \n " + exp.Message;
                    Status = VirtResult.OUT_OF_MEMORY;
                }
                catch (Exception exp)
                {
                    VirtLog.ExceptionTrace(exp, "");
                    ErrMsg = ErrMsg + "An attempt to set Hvm Option information failed \n " + exp.Message;
                    Status = VirtResult.EXCEPTION;
                }
            }
            finally
            {
                try
                {
                    // ABORTED and any other non-success status end in ReadFile, and auto-save and
                    // the lock are restored in the inner finally even if that call throws.
                    if (Status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (Status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm Option information failed \n Status:" + Status;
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
            return Status;
        }


    }
}
