/*
 * Refreshes per-HVM data (security options, LPAR migration status, HVMSH certificates) by querying
 * the HVM through an HVMAdapter and storing the result in the in-memory configuration sets. It
 * also deletes LPAR information directories and gathers or saves all configuration sets. Each
 * public refresh method follows the same sequence: validate the object ID, look up the HVM and its
 * chassis in Conf_HVM, fetch data through a fresh adapter, store it with a private Set method,
 * then read it back into the caller's view object with a Get method. Every Set method takes the
 * target set's write lock, pauses auto-save, converts and stores each item, and optionally writes
 * the file. If the Set method fails or the thread is aborted, it reloads the file before resuming
 * auto-save and freeing the lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.Remoting;

using Microsoft.Win32;
using System.IO;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.HVM;
using ZalroDex.HvmSecurity.Function;
namespace ZalroDex.Resource  
{
    partial class CResource
    {
        private static Object syncObj = new Object();

        /// <summary>
        /// Static, so every CResource instance shares one option object; each refresh reads
        /// HvmShTimeOut and HvmShSrcIp from it when it builds an adapter, so a change takes effect
        /// on the next refresh.
        /// </summary>
        public static ResourceOption option = new ResourceOption();
        /// <summary>
        /// Static cloud service data shared by every instance of this class.
        /// </summary>
        public static CRscCloudService CloudInfo = new CRscCloudService();  
        /// <summary>
        /// Static lock shared by every instance; being a ReaderWriterLock, it allows many readers
        /// or a single writer at a time.
        /// </summary>
        private static ReaderWriterLock rwCloudLock = new ReaderWriterLock();

        //HvmOptionRefresh
        //[説明] HVMのSecureOption情報を受け取ってメモリ上のデータを更新する
        //[入力] string HvmIp, ZalroDex.Viewer.Common.CHvmData hvm
        //[出力] out string ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult HvmOptionRefresh(string HvmIp, ZalroDex.Viewer.Common.CHvmData hvm, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            // The matching finish trace sits in the finally block, so a start line is always
            // paired with a finish line that carries the final status, including for early
            // returns.
            RscInfoTrace("Start HvmOptionRefresh IP:" + HvmIp);
            VirtResult status = VirtResult.SUCCESS;
            try
            {
                //ObjectID解析
                string HvmObjID = GetHvmObjID(HvmIp);
                // The IP is first turned into an object ID and checked as an HVM ID; a failure
                // here returns INVALID_PARAM before any configuration lookup or network access.
                if (!this.isValidObjectId(ObjIdType.HVM, HvmObjID))
                {
                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.INVALID_PARAM;
                    return status;
                }
                string RealHvmIp = HvmIp;

                // Both the HVM record and its chassis must exist in Conf_HVM; if either is
                // missing, the refresh stops with NOT_FOUND and does not contact the HVM.
                CRscHvm rscHvm = Conf_HVM.GetRscHvmData(RealHvmIp);
                CRscChassis rscChassis = Conf_HVM.GetRscChassisByHVM(RealHvmIp);
                if (rscHvm == null || rscChassis == null)
                {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.NOT_FOUND;
                    return status;
                }

                // The adapter is given two addresses: RealHvmIp and the HVM record's
                // ConnectLocalIP, which is passed in the FQDN position.
                string FQDN = rscHvm.ConnectLocalIP;
                CHvmOption AdpHvmOpt = new CHvmOption();

                //Adapter取得
                HVMAdapter hvm_adp;
                try
                {
                    // A new adapter is built for each call, using the shared timeout and source
                    // IP. StopReq is handed over so the caller can interrupt the request.
                    hvm_adp = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_adp.StopReq = StopReq;
                    // The adapter's secure settings are looked up per HVM IP and must be applied
                    // before the GetHvmOption call that uses them.
                    hvm_adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(RealHvmIp));
                    // AdpHvmOpt was created by this method and is filled in by the adapter. On a
                    // non-success status, ErrMsg comes from the adapter and the in-memory
                    // configuration is left untouched.
                    status = hvm_adp.GetHvmOption(RealHvmIp, FQDN, AdpHvmOpt, out ErrMsg);
                    hvm_adp = null;

                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return status;
                    }
                }
                catch (ThreadAbortException e)
                {
                    // ThreadAbortException is rethrown instead of being turned into an EXCEPTION
                    // status, so an abort is not reported as an ordinary HVM access error.
                    throw e;
                }
                catch (Exception e)
                {
                    // Any other adapter exception becomes EXCEPTION, with the target IP and the
                    // exception message in ErrMsg.
                    ErrMsg = "Error occurred during HVM access. \n" +
                        "Target HVM : " + RealHvmIp + "\n" +
                        "Message    : " + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    status = VirtResult.EXCEPTION;
                    return status;
                }

                //取得データのリソースへの登録
                status = SetHvmOption(RealHvmIp, AdpHvmOpt, out ErrMsg, SaveReq);
                // If storing fails, the read-back is skipped. SetHvmOption has already reloaded
                // the file, so the caller's hvm object keeps its previous option data.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                //更新されたデータのリソースからの取得
                status = GetHvmOption(HvmObjID, hvm, out ErrMsg);
                // The view data is filled from the stored configuration, not straight from the
                // adapter result, so the caller sees exactly what was saved, after ConvertData.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                return status;
            }
            finally 
            { 
                // status is updated on every path, so this trace reports the code that was
                // actually returned.
                RscInfoTrace("Finish HvmOptionRefresh IP:" + HvmIp + " Status:" + status);
            }
        }

        //HvmSecureOption情報を受け取ってデータベース登録処理を行う
        private VirtResult SetHvmOption(string HvmIP, CHvmOption AdpHvmOpt, out string ErrMsg, bool SaveReq)
        {
            // status starts as SUCCESS. The finally block below uses its final value to decide
            // whether to reload the file.
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";

            // If the write lock cannot be taken, the method returns before the try block, so
            // FreeLock_W and AutoSaveStart are not called for a lock it never held.
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // Auto-save is paused while values change and restarted in the inner finally, so
                // it resumes on every path out of the try, including exceptions.
                Conf_HVM.AutoSaveStop();

                #region [VSP Gx00 Support]
                // A null option object stores nothing, but the method can still reach the save
                // step below and return SUCCESS.
                if (AdpHvmOpt != null)
                {
                    CRscHvmOption dsHvmOpt = CRscHvmOption.ConvertData(HvmIP, AdpHvmOpt);
                    status = Conf_HVM.SetHvmOptionValue(dsHvmOpt);
                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmOptionValue] Status:" + status);
                        return status;
                    }
                }
                #endregion
                #region PQB-008
                // With SaveReq false, the change stays in memory only. A failed write keeps its
                // error status, so the finally block reloads the file and drops the in-memory
                // change.
                if (SaveReq)
                {
                    status = Conf_HVM.WriteFile();
                    if (status.isError())
                    {
                        RscErrTrace("WriteFile Error:" + status);
                        ErrMsg = "Could not save the HVM configuration.";
                    }
                }
                #endregion
            }
            catch (ThreadAbortException e)
            {
                // ABORTED is set before rethrowing so the finally block sees it and reloads the
                // configuration file while the abort propagates.
                status = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException e)
            {
                // Out-of-memory gets its own status, but cleanup is the same as for any other
                // exception: reload the file, resume auto-save, free the lock.
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Hvm Option information failed \n " + e.Message;
                status = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Hvm Option information failed \n " + e.Message;
                status = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    // On any non-success status the in-memory set is restored from the file. For
                    // example, if SetHvmOptionValue returns NOT_FOUND, ErrMsg is still empty, so
                    // it becomes the generic message ending in Status:NOT_FOUND, and ReadFile runs
                    // before the lock is released.
                    if (status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (status != VirtResult.SUCCESS)
                    {
                        // A message already set by a failed write or an exception handler is kept;
                        // only an empty one gets the generic text with the status code.
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm Option information failed \n Status:" + status;
                        }
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {
                    // Nested in its own finally so auto-save resumes and the write lock is freed
                    // even if ReadFile throws.
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return status;
        }

        //GetHvmOption
        //[説明] メモリ上にリソース情報からGUI表示用のHvmのセキュリティオプション情報を取得する
        //[入力] string HVM_ObjID
        //[出力] ZalroDex.Viewer.Common.CHvmData hvm
        //[出力] String ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult GetHvmOption(string HVM_ObjID, ZalroDex.Viewer.Common.CHvmData hvm, out string ErrMsg)
        {
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";

            // The object ID is mapped back to an IP, because the configuration set is keyed by HVM
            // IP.
            string RealHVMIp = this.GetHvmIpFromObjId(HVM_ObjID);

            DsHvmConfig HvmDs;
            // Two failure cases are told apart: an error status from the lookup is returned as is,
            // while a successful lookup that gives no dataset returns INVALID_DATA. Both set the
            // same message.
            status = Conf_HVM.GetHvmDs(RealHVMIp, out HvmDs);
            if (status.isError())
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return status;
            }
            // Guards the read below, which needs a non-null HvmDs.
            if (HvmDs == null)
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.INVALID_DATA;
            }
//          -----------------------
//          HVM保存データ読込         
//          -----------------------
            status = GetHvmOptionList(HVM_ObjID, out hvm.HvmOption, HvmDs);
            // hvm.HvmOption is replaced through an out argument, so hvm must not be null, and the
            // field's old list is dropped, not merged.
            if( status != VirtResult.SUCCESS ){
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return status;
            }

            return status;
        }

        //LparMigStatusRefresh
        //[説明] HVMのLparMigrationStatus情報を受け取ってメモリ上のデータを更新する
        //[入力] string HvmIp, ZalroDex.Viewer.Common.CHvmData hvm
        //[出力] out string ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult LparMigStatusRefresh(string HvmIp, ZalroDex.Viewer.Common.CHvmData hvm, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            RscInfoTrace("Start LparMigStatusRefresh IP:" + HvmIp);
            VirtResult status = VirtResult.SUCCESS;
            try
            {
                //ObjectID解析
                string HvmObjID = GetHvmObjID(HvmIp);
                // Same validation and lookup order as HvmOptionRefresh: object ID check, then the
                // HVM and chassis records, then the adapter call.
                if (!this.isValidObjectId(ObjIdType.HVM, HvmObjID))
                {
                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.INVALID_PARAM;
                    return status;
                }
                string RealHvmIp = HvmIp;

                CRscHvm rscHvm = Conf_HVM.GetRscHvmData(RealHvmIp);
                CRscChassis rscChassis = Conf_HVM.GetRscChassisByHVM(RealHvmIp);
                if (rscHvm == null || rscChassis == null)
                {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.NOT_FOUND;
                    return status;
                }

                string FQDN = rscHvm.ConnectLocalIP;
                // The adapter call returns its result through an out parameter, so the object
                // created here is replaced by the adapter's own object.
                CHvmMigrationInfo AdpMigInfo = new CHvmMigrationInfo();

                //Adapter取得
                HVMAdapter hvm_adp;
                try
                {
                    hvm_adp = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_adp.StopReq = StopReq;
                    hvm_adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(RealHvmIp));
                    // One call returns three collections: the migration facility map, LPAR
                    // migration status and LPAR WWN switch status. All three are stored together
                    // below.
                    status = hvm_adp.GetLparMigrationStatus(RealHvmIp, FQDN, out AdpMigInfo, out ErrMsg);
                    hvm_adp = null;

                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return status;
                    }
                }
                catch (ThreadAbortException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    ErrMsg = "Error occurred during HVM access. \n" +
                        "Target HVM : " + RealHvmIp + "\n" +
                        "Message    : " + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    status = VirtResult.EXCEPTION;
                    return status;
                }

                //取得データのリソースへの登録
                status = SetLparMigStatus(RealHvmIp, AdpMigInfo, out ErrMsg, SaveReq, false);
                // AutoSave is false here, so SetLparMigStatus pauses auto-save during the update
                // and resumes it afterwards.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                //更新されたデータのリソースからの取得
                status = GetLparMigStatus(HvmObjID, hvm, out ErrMsg);
                // Migration data is read back into the caller's hvm object, whose LPAR list must
                // already be filled for per-LPAR status to be set.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                return status;
            }
            finally
            {
                RscInfoTrace("Finish LparMigStatusRefresh IP:" + HvmIp + " Status:" + status);
            }
        }

        //LparMigrationStatus情報を受け取ってデータベース登録処理を行う
        private VirtResult SetLparMigStatus(string HvmIP, CHvmMigrationInfo AdpMigInfo, out string ErrMsg, bool SaveReq, bool AutoSave)
        {
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";

            // The write lock is taken before the try block, so the lock is released in the finally
            // only when it was acquired.
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // With AutoSave true, auto-save runs during the update and the finally block does
                // not restart it. With false, it is paused here and restarted when the method
                // ends.
                if (AutoSave)
                {
                    Conf_HVM.AutoSaveStart();
                }
                else
                {
                    Conf_HVM.AutoSaveStop();
                }

                #region [VSP Gx00 Support]
                // The three collections are stored in order. The first failing item stops the
                // method, and any items already stored are discarded when the finally block
                // reloads the file. A null collection throws in foreach and is reported as
                // EXCEPTION.
                foreach (CMigrationFacilityMap AdpMigFac in AdpMigInfo.MigFacMap)
                {
                    CRscMigrationFacilityMap DsMigFac = CRscMigrationFacilityMap.ConvertData(HvmIP, AdpMigFac);
                    status = Conf_HVM.SetMigrationFacilityMapValue(DsMigFac);
                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetMigrationFacilityMapValue] Status:" + status);
                        return status;
                    }
                }
                // LPAR migration status entries are stored only after every facility map entry has
                // succeeded.
                foreach (CLparMigratoinStatus AdpLparMigSta in AdpMigInfo.LparMigSta)
                {
                    CRscLparMigratoinStatus DsLparMigSta = CRscLparMigratoinStatus.ConvertData(HvmIP, AdpLparMigSta);
                    status = Conf_HVM.SetLparMigStatusValue(DsLparMigSta);
                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLparMigStatusValue] Status:" + status);
                        return status;
                    }
                }
                // WWN switch status entries come last, so a failure here still leads to a reload
                // of everything stored above.
                foreach (CLparWwnSwStatus AdpLparWwnSwSta in AdpMigInfo.LparWwnSwSta)
                {
                    CRscLparWwnSwStatus DsLparWwnSwSta = CRscLparWwnSwStatus.ConvertData(HvmIP, AdpLparWwnSwSta);
                    status = Conf_HVM.SetLparWwnSwStatusValue(DsLparWwnSwSta);
                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLparMigStatusValue] Status:" + status);
                        return status;
                    }
                }
                #endregion
                #region PQB-008
                // The save works as in SetHvmOption: a write error keeps its status and message,
                // and the finally block reloads the file.
                if (SaveReq)
                {
                    status = Conf_HVM.WriteFile();
                    if (status.isError())
                    {
                        RscErrTrace("WriteFile Error:" + status);
                        ErrMsg = "Could not save the HVM configuration.";
                    }
                }
                #endregion
            }
            catch (ThreadAbortException e)
            {
                // ABORTED is set before the rethrow so the finally block reloads the file while
                // the abort propagates.
                status = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Lpar Migration Status failed \n " + e.Message;
                status = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Lpar Migration Status failed \n " + e.Message;
                status = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    // Recovery works as in SetHvmOption. Any failure or abort restores Conf_HVM
                    // from its file, so a partly applied set of migration entries does not stay in
                    // memory.
                    if (status == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Lpar Migration Status failed \n Status:" + status;
                        }
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {
                    // Auto-save is restarted only if this method stopped it, which matches the
                    // branch taken at the start.
                    if (!AutoSave)
                    {
                        Conf_HVM.AutoSaveStart();
                    }
                    Conf_HVM.FreeLock_W();
                }
            }
            return status;
        }

        //GetLparMigStatus
        //[説明] メモリ上にリソース情報からGUI表示用のLPARマイグレーション状態情報を取得する
        //[入力] string HVM_ObjID
        //[出力] ZalroDex.Viewer.Common.CHvmData h
        //[出力] String ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult GetLparMigStatus(string HVM_ObjID, ZalroDex.Viewer.Common.CHvmData h, out string ErrMsg)
        {
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";

            #region [HVM-MIG]
            // Maps the object ID back to the IP, as GetHvmOption does; the null-dataset case
            // returns INVALID_DATA.
            string RealHVMIp = this.GetHvmIpFromObjId(HVM_ObjID);

            DsHvmConfig HvmDs;
            status = Conf_HVM.GetHvmDs(RealHVMIp, out HvmDs);
            if (status.isError())
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return status;
            }
            if(HvmDs == null)
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.INVALID_DATA;
            }

            // h.ListMigFacility is replaced through an out argument. An error status stops the
            // method before any per-LPAR status is read.
            status = GetLparMigrationFacilityData(HVM_ObjID, out h.ListMigFacility, HvmDs);
            if (status.isError())
            {
                ErrMsg = "Target HVM is Not Found\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return status;
            }
            // Only LPARs already in h.ListLpar get migration status; null entries are skipped. An
            // empty list leaves only the facility data filled in.
            foreach(CLparData AdpLpar in h.ListLpar)
            {
                if (AdpLpar != null)
                {
                    // Each LPAR's MigraStatusDetail is replaced in place, keyed by its ID. The
                    // first failure returns, so later LPARs keep their earlier detail.
                    status = GetLparMigrationStatusData(AdpLpar.ID, out AdpLpar.MigraStatusDetail, HvmDs);
                    if (status != VirtResult.SUCCESS)
                    {
                        ErrMsg = "Error occurred Get Lpar Migration Status List.\n";
                        RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                        return status;
                    }
                }
            }
            #endregion
            return status;
        }

        //DeleteLparInfoDir
        //[説明] LPAR情報ディレクトリを削除する
        //[入力] string HvmIp, int LparNo
        //[戻値] ZalroDex.Common.VirtResult
        public VirtResult DeleteLparInfoDir(string HvmIp, int LparNo)
        {
            VirtResult status = VirtResult.SUCCESS;

            // The Conf_HVM write lock is held while the directory is removed, so the deletion does
            // not run at the same time as other work that holds that lock. If the lock cannot be
            // taken, LOCK_TIMEOUT is returned without touching the disk.
            if (!Conf_HVM.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // The directory path is built from the HVM IP and LPAR number.
                string lparDir = GetLparDir(HvmIp, LparNo);
                DirectoryInfo dirInfo = new DirectoryInfo(lparDir);
                // A directory that does not exist counts as success, so calling this twice for the
                // same LPAR returns SUCCESS both times.
                if (dirInfo.Exists)
                {
                    // The true argument removes the directory recursively, including all its files
                    // and subdirectories.
                    dirInfo.Delete(true);
                }
                return status;
            }
            catch (ThreadAbortException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                // Any failure, such as a path or IO error, is logged with the target IP and
                // returned as EXCEPTION, not thrown.
                string errMsg = "Error occurred during HVM access. \n" +
                    "Target HVM : " + HvmIp + "\n" +
                    "Message    : " + e.Message;
                VirtLog.ExceptionTrace(e, errMsg);
                status = VirtResult.EXCEPTION;
                return status;
            }
            finally
            {
                // The lock is freed on every path after it has been acquired, including the early
                // success return inside try.
                Conf_HVM.FreeLock_W();
            }
        }

        //GetHvmshCertificate
        //[説明] HVMSHの証明書情報を受け取ってメモリ上のデータを更新する
        //[入力] string HvmIp, List<CCertificateHvmShApprovedData> shCer
        //[出力] out string ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult GetHvmshCertificate(string HvmIp, List<CCertificateHvmShApprovedData> shCer, out string ErrMsg, bool SaveReq, VirtStopReq StopReq)
        {
            RscInfoTrace("Start GetHvmshCertificate IP:" + HvmIp);
            VirtResult status = VirtResult.SUCCESS;
            try
            {
                //ObjectID解析
                string HvmObjID = GetHvmObjID(HvmIp);
                if (!this.isValidObjectId(ObjIdType.HVM, HvmObjID))
                {
                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.INVALID_PARAM;
                    return status;
                }
                string RealHvmIp = HvmIp;

                CRscHvm rscHvm = Conf_HVM.GetRscHvmData(RealHvmIp);
                CRscChassis rscChassis = Conf_HVM.GetRscChassisByHVM(RealHvmIp);
                if (rscHvm == null || rscChassis == null)
                {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HvmObjID);
                    status = VirtResult.NOT_FOUND;
                    return status;
                }
                string FQDN = rscHvm.ConnectLocalIP;
                // Three empty lists are created, but the adapter replaces all three through out
                // parameters.
                List<CHvmSecMode> AdpSecMode = new List<CHvmSecMode>();
                List<CHvmCertificate> AdpHvmCer = new List<CHvmCertificate>();
                List<CHvmShCertificate> AdpHvmShCer = new List<CHvmShCertificate>();

                //Adapter取得
                HVMAdapter hvm_adp;
                try
                {
                    hvm_adp = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    hvm_adp.StopReq = StopReq;
                    hvm_adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(RealHvmIp));
                    // The adapter returns security modes, HVM certificates and HVMSH certificates;
                    // only the HVMSH certificate list is stored and read back below.
                    status = hvm_adp.GetHvmSecureCmmConfig(RealHvmIp, FQDN,out AdpSecMode,out AdpHvmCer, out AdpHvmShCer, out ErrMsg);
                    hvm_adp = null;

                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return status;
                    }
                }
                catch (ThreadAbortException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    ErrMsg = "Error occurred during HVM access. \n" +
                        "Target HVM : " + RealHvmIp + "\n" +
                        "Message    : " + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    status = VirtResult.EXCEPTION;
                    return status;
                }

                //取得データのリソースへの登録
                //SetHvmshCertificate
                status = SetHvmshSecure(RealHvmIp, AdpHvmShCer, out ErrMsg, SaveReq);
                // HVMSH certificates are stored in Conf_NaviSetting, not in Conf_HVM, so this step
                // uses the NaviSetting lock and file.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                //更新されたデータのリソースからの取得
                //GetHvmshCertificate
                status = GetHvmshSecure(HvmObjID, "", shCer, out ErrMsg);
                // The read-back passes an empty FilePath and appends the results to the caller's
                // shCer list.
                if (status != VirtResult.SUCCESS)
                {
                    return status;
                }

                return status;
            }
            finally
            {
                RscInfoTrace("Finish HvmSysStatusRefresh IP:" + HvmIp + " Status:" + status);
            }
        }

        //HVMSH証明書情報を受け取ってデータベース登録処理を行う
        private VirtResult SetHvmshSecure(string HvmIP, List<CHvmShCertificate> shcer, out string ErrMsg, bool SaveReq)
        {
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";

            // Uses Conf_NaviSetting's write lock because that is the set being changed; Conf_HVM
            // is not locked here.
            if (!Conf_NaviSetting.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                Conf_NaviSetting.AutoSaveStop();

                #region [VSP Gx00 Support]
                // Each certificate is converted with the HVM IP and stored one at a time. The
                // first failure returns, and the finally block reloads Conf_NaviSetting from its
                // file.
                foreach (CHvmShCertificate DevSecMode in shcer)
                {
                    CRscHvmShCertificate rsccer = CRscHvmShCertificate.ConvertData(HvmIP, DevSecMode);
                    status = Conf_NaviSetting.SetHvmShCertificateList(rsccer);
                    if (status != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmShCertificateList] Status:" + status );
                        return status;
                    }
                }
                #endregion

                #region
                // As in the other Set methods, a write error keeps its status, sets a message, and
                // triggers a reload in the finally block.
                if (SaveReq)
                {
                    status = Conf_NaviSetting.WriteFile();
                    if (status.isError())
                    {
                        RscErrTrace("WriteFile Error:" + status);
                        ErrMsg = "Could not save the HVMSH configuration.";
                    }
                }
                #endregion
            }
            catch (ThreadAbortException e)
            {
                // ABORTED is set before the rethrow so the finally block reloads Conf_NaviSetting.
                status = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Hvm Date and Time information failed \n " + e.Message;
                status = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set Hvm Date and Time information failed \n " + e.Message;
                status = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    // Recovery follows the same order as the other Set methods: reload on an abort
                    // or any error, then, in the nested finally, resume auto-save and free the
                    // lock.
                    if (status == VirtResult.ABORTED)
                    {
                        Conf_NaviSetting.ReadFile();
                    }
                    else if (status != VirtResult.SUCCESS)
                    {
                        if (string.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set Hvm Date and Time information failed \n Status:" + status;
                        }
                        Conf_NaviSetting.ReadFile();
                    }
                }
                finally
                {
                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }
            }
            return status;
        }

        //GetHvmshSecure
        //[説明] メモリ上にリソース情報からGUI表示用のHVMSH証明書情報を取得する
        //[入力] string HVM_ObjID, string FilePath
        //[出力] List<CCertificateHvmShApprovedData> shcer
        //[出力] String ErrMsg
        //[戻値] ZalroDex.Common.VirtResult
        //------------------------
        //-    Founded Ver0.1    -
        //------------------------
        public VirtResult GetHvmshSecure(string HVM_ObjID, string FilePath , List<CCertificateHvmShApprovedData> shcer, out string ErrMsg)
        {
            VirtResult status = VirtResult.SUCCESS;
            ErrMsg = "";
            string RealHVMIp = GetHvmIpFromObjId(HVM_ObjID);

            List<CCertificateHvmShApprovedData> shList;
            // The list is read by FilePath alone. HVM_ObjID only appears in trace output and is
            // not used in the lookup.
            status = GetHvmShCertificateList(FilePath , out shList);
            if (status != VirtResult.SUCCESS)
            {
                ErrMsg = "Error occurred GetHvmShCertificateList.\n";
                RscErrTrace(ErrMsg + " FilePath : " + FilePath);
                return status;
            }
            // Results are appended, never cleared first, so calling this twice with the same list
            // gives duplicate entries. With a null list the data is discarded but the status is
            // still returned.
            if (shcer != null)
            {
                shcer.AddRange(shList);
            }

            return status;
        }

        private VirtResult GetHvmShCertificateList(string FilePath, out List<CCertificateHvmShApprovedData> shList)
        {
            VirtResult status = VirtResult.SUCCESS;

            // shList is assigned before the lock attempt so the out value is an empty list, not
            // null, even when LOCK_TIMEOUT is returned.
            shList = new List<CCertificateHvmShApprovedData>();

            // A read lock is enough here: entries are only read and converted, nothing in
            // Conf_NaviSetting changes.
            if (!Conf_NaviSetting.GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                List<CRscHvmShCertificate> rsccer;
                // A non-success status is returned from inside the try, so the finally block still
                // frees the read lock, and shList stays empty.
                status = Conf_NaviSetting.GetHvmShCertificateList(FilePath, out rsccer);
                if (status != VirtResult.SUCCESS)
                {
                    RscErrTrace("Err GetHvmShCertificateList Status:" + status);
                    return status;
                }
                else
                {
                    // Each stored record is converted into the view type with the single-argument
                    // ConvertData overload.
                    foreach (CRscHvmShCertificate rscsec in rsccer)
                    {
                        shList.Add(CRscHvmShCertificate.ConvertData(rscsec));
                    }    
                }

            }
            finally
            {
                // Frees the read lock on both the error return and the normal path.
                Conf_NaviSetting.FreeLock_R();
            }
            // This point is reached only when the lookup succeeded, so SUCCESS is returned
            // directly.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// リソース情報を全て取得する。
        /// </summary>
        /// <returns></returns>
        public List<DataSet> GetDataSets()
        {
            // Builds a new list on each call with the nine configuration objects in a fixed order;
            // Conf_NaviSetting is not among them.
            return new List<DataSet>(){
                (DataSet)Conf_Resource,
                (DataSet)Conf_System,
                (DataSet)Conf_HVM,
                (DataSet)Conf_Server,
                (DataSet)Conf_EtherSW,
                (DataSet)Conf_FCSW,
                (DataSet)Conf_SANRISE,
                (DataSet)Conf_SVP,
                (DataSet)Conf_CloudUser
                };
        }

        /// <summary>
        /// リソース情報を全て保存する。
        /// </summary>
        /// <returns></returns>
        public void SaveDataSets()
        {
            // Conf_System is written first and its result is not checked, so a failure here does
            // not stop the saves below.
            Conf_System.WriteFile();

            /**set HVM config to .xml file*/
            VirtResult status = Conf_HVM.WriteFile();
            // A failed HVM write reloads Conf_HVM from its file, so memory matches what is on
            // disk, and the method then continues with SVP.
            if (status.isError())
            {
                RscErrTrace("Conf_HVM WriteFile Error:" + status);
                Conf_HVM.ReadFile();
            }

            status = Conf_SVP.WriteFile();
            if (status.isError())
            {
                RscErrTrace("Conf_SVP WriteFile Error:" + status);
                Conf_SVP.ReadFile();
            }

            // Cloud user data is saved only under the cloud write lock. If the lock is not
            // granted, the method returns silently after System, HVM and SVP have been written.
            if (!GetCloudLock_W())
            {
                return;
            }

            try
            {
                // The write runs inside try so FreeCloudLock_W runs even if WriteFile or ReadFile
                // throws. A failed write reloads Conf_CloudUser from its file.
                status = Conf_CloudUser.WriteFile();
                if (status.isError())
                {
                    RscErrTrace("Conf_SVP WriteFile Error:" + status);
                    Conf_CloudUser.ReadFile();
                }
            }
            finally
            {
                FreeCloudLock_W();
            }

        }
    }
}
