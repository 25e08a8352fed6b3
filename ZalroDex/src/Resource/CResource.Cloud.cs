/*
 * Exposes the resource layer's operations for LPAR NUMA memory, the cloud service and HVM
 * discovery, and sits in front of the shared CloudInfo, Conf_CloudUser and Conf_HVM stores. Most
 * cloud methods follow one pattern. They take the reader/writer lock rwCloudLock through
 * GetCloudLock_R or GetCloudLock_W, call CloudInfo or Conf_CloudUser inside try, and release the
 * lock in finally, so a failed or throwing call still frees it. Cloud user queries join three
 * sources: stored user data, LPAR and HVM lookups from Conf_HVM, and enabled session data. The
 * repeated-LPAR queries use Conf_HVM's own reader lock instead of the cloud lock. HvmDiscovery is
 * serialized by the semaphore semDisc and, unless CheckOnly is set, fetches, checks and stores one
 * HVM's configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Cloud.Service;
using ZalroDex.Cloud.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.TCP;
using ZalroDex.Viewer.Common;
using System.Windows.Forms;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    // ※conf ファイルの読書き排他制御対象が増えたら、想定外の問題が発生しないようCPResource側で読書きを直列化させる修正を行う。
    // → 現状、DsHvmConfig
    internal partial class CResource
    {
#region LPAR Function
        //ＬＰＡＲのＮＵＭＡ割当情報取得
        public VirtResult GetLparNumaMemAssignData(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CNumaMemAssignData> list, DsHvmConfig DsHvm)
        {
            list = new List<CNumaMemAssignData>();  //返却パラメータを初期化。※未代入のままreturnした時の事故防止

            VirtResult ret;
            List<CRscLparNumaMemAssign> rscNumaMemList = new List<CRscLparNumaMemAssign>();
            // Checks run in this order: system name, HVM object ID, LPAR object ID. The first
            // failure is traced and returns INVALID_PARAM, and list stays the empty list created
            // above.
            if (Conf_System.isSystemNameExist(SysName) == false)
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }
            if (isValidObjectId(ObjIdType.HVM, Hvm_ObjId) == false)
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (isValidObjectId(ObjIdType.LPAR, Lpar_ObjId) == false)
            {
                RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
                return VirtResult.INVALID_PARAM;
            }

            //機番環境の場合は、同機番環境に同じIPが登録されえていることの担保はここで担保済みとなる。
            if (Conf_System.isMappedInSystem(SysName, Hvm_ObjId) == false && string.IsNullOrEmpty(SysName) == false)
            {
                // Reached only when SysName is non-empty and the HVM object is not mapped to it.
                // An empty SysName skips this mapping check. Unlike the INVALID_PARAM paths, this
                // one writes no trace.
                return VirtResult.NOT_FOUND;
            }

            // The HVM IP and LPAR number come from the object IDs. An empty IP or an LPAR number
            // of 0 counts as unresolved and is rejected.
            string ip = GetHvmIpFromObjId(Hvm_ObjId);
            int lparno = GetLpNumFromObjId(Lpar_ObjId);
            if (string.IsNullOrEmpty(ip) || lparno == 0)
            {
                RscErrTrace("invalid ObjID:" + Lpar_ObjId + " HVM_IP:" + ip + " LparNo:" + lparno);
                return VirtResult.INVALID_PARAM;
            }

            // The query runs against the DsHvmConfig passed in by the caller. Any non-SUCCESS
            // result is returned unchanged and list stays empty.
            ret = DsHvm.GetLparNumaMemAssign(ip, lparno, out rscNumaMemList);

            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetLparNumaMemAssign! ret:" + ret.ToString());
                return ret;
            }

            // Entries are sorted by NodeNo and only those whose LparNo matches the requested LPAR
            // are kept. Example: entries (lpar 3, node 2), (lpar 4, node 0), (lpar 3, node 0) give
            // list = [node 0, node 2] for lparno 3.
            foreach (CRscLparNumaMemAssign s in rscNumaMemList.OrderBy(s => s.NodeNo).ToList())
            {
                if (lparno == s.LparNo)
                {
                    list.Add(CRscLparNumaMemAssign.ConvertData(s));
                }
            }

            return VirtResult.SUCCESS;
        }
#endregion

#region CloudService Function
        /// <summary>
        /// Returns false only when the reader lock times out after CloudLockToMsec. A caller that
        /// gets false must not call FreeCloudLock_R.
        /// </summary>
        public bool GetCloudLock_R()
        {
            bool ret = true;

            // A thread that already holds the writer lock reads without taking a reader lock.
            // FreeCloudLock_R skips the release in the same case, so this read-inside-write
            // nesting stays balanced.
            if (rwCloudLock.IsWriterLockHeld == true)
            {
                return true;
            }

            try
            {
                // ReaderWriterLock signals a timeout by throwing ApplicationException, which is
                // logged and turned into a false result here.
                rwCloudLock.AcquireReaderLock(CloudLockToMsec);
            }
            catch (ApplicationException ae)
            {
                VirtLog.ExceptionTrace(ae, "CloudService W Lock TO");
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Must be paired with a successful GetCloudLock_R on the same thread, because
        /// ReaderWriterLock tracks lock ownership per thread.
        /// </summary>
        public void FreeCloudLock_R()
        {
            // Mirrors GetCloudLock_R: when the writer lock is held, no reader lock was taken, so
            // there is nothing to release.
            if (rwCloudLock.IsWriterLockHeld == true)
            {
                return;
            }

            // Releasing a reader lock that is not held throws instead of silently continuing, so
            // an unbalanced Get/Free pair surfaces at once.
            if (rwCloudLock.IsReaderLockHeld == false)
            {
                VirtLog.Trace(LogType.Dat, LogLevel.Warning, "CloudService FreeLock_R Already R Free");
                throw new Exception("Lock Failure");
            }

            rwCloudLock.ReleaseReaderLock();
        }
        /// <summary>
        /// Returns false on timeout. The caller must then skip FreeCloudLock_W.
        /// </summary>
        public bool GetCloudLock_W()
        {
            bool ret = true;

            // A thread that holds a reader lock cannot take the writer lock here. It gets an
            // exception rather than a writer-lock request while still holding its reader lock.
            if (rwCloudLock.IsReaderLockHeld == true)
            {
                VirtLog.Trace(LogType.Dat, LogLevel.Error, "CloudService GetLock_W Already R Locked");
                throw new Exception("Lock Failure");
            }

            try
            {
                // The ReaderWriterLock writer lock can be re-acquired by the thread that owns it.
                // Each successful acquire needs its own FreeCloudLock_W.
                rwCloudLock.AcquireWriterLock(CloudLockToMsec);
            }
            catch (ApplicationException ae)
            {
                VirtLog.ExceptionTrace(ae, "CloudService R Lock TO");
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Throws when the current thread does not hold the writer lock, so every call must match
        /// one successful GetCloudLock_W.
        /// </summary>
        public void FreeCloudLock_W()
        {
            if (rwCloudLock.IsWriterLockHeld == false)
            {
                VirtLog.Trace(LogType.Dat, LogLevel.Warning, "CloudServiceIF FreeLock_W Already W Free");
                throw new Exception("Lock Failure");
            }

            rwCloudLock.ReleaseWriterLock();
        }

        //クラウドサービス開始状態取得
        public eServiceStatus isCloudServiceStarted()
        {
            // A lock timeout is reported as eServiceStatus.Unknown rather than LOCK_TIMEOUT,
            // because this method returns a status rather than a VirtResult.
            if (GetCloudLock_R() == false)
            {
                return eServiceStatus.Unknown;
            }

            try
            {
                return CloudInfo.isCloudServiceStarted();
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //通信アダプター状態設定
        public VirtResult SetCloudAdpStatus(CloudServerAdapter.eAdpStatus sta)
        {
            // Changes cloud state, so it takes the exclusive writer lock. A timeout returns
            // LOCK_TIMEOUT without calling CloudInfo.
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetCloudAdpStatus(sta);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドサービス開始指示
        public VirtResult SetCloudServiceStart()
        {
            // This start request and the stop and worker-stop requests below call CloudInfo
            // directly, without taking rwCloudLock.
            return CloudInfo.SetCloudServiceStart();
        }

        //クラウドサービス終了指示
        public VirtResult SetCloudServiceStop()
        {
            return CloudInfo.SetCloudServiceStop();
        }

        //指定したワーカーがSTOP
        public VirtResult SetClientWorkerStop(uint MngNo)
        {
            return CloudInfo.SetClientWorkerStop(MngNo);
        }

        //全ワーカーSTOP
        public VirtResult SetClientWorkerAllStop()
        {
            return CloudInfo.SetClientWorkerAllStop();
        }

        //クラウド処理要求のキューTA情報を取得(SendHvmClight操作の要求)
        public VirtResult GetHvmWebAccessInfo(string Ip, out CRscHvmWebAccessInfo HvmWebInfo)
        {
            // The out value is assigned before the lock attempt, so a caller still receives a
            // non-null object when LOCK_TIMEOUT is returned.
            HvmWebInfo = new CRscHvmWebAccessInfo();

            //操作対象がない場合はエラーで返却
            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.GetHvmWebAccessInfo(Ip, out HvmWebInfo);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //クラウド処理要求のキューTA情報を設定(SendHvmClight操作の要求)
        public VirtResult SetHvmWebAccessInfo(CRscHvmWebAccessInfo Info)
        {
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetHvmWebAccessInfo(Info);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウド処理要求のキュー待ち情報を設定(96要求)
        public VirtResult SetHvmWebWaitList(string Ip, string Info)
        {
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetHvmWebWaitList(Ip, Info);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウド処理要求のキュー待ち情報を削除
        public VirtResult RemoveHvmWebWaitInfo(string Ip, string Info)
        {
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.RemoveHvmWebWaitInfo(Ip, Info);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //セッションシード取得
        public VirtResult GetSessionSeed(out uint SessionSeed)
        {

            // SessionSeed is 0 when the lock times out. Once the writer lock is taken, the method
            // always returns SUCCESS with whatever CloudInfo.GetSessionSeed produced.
            SessionSeed = 0;
            // Takes the writer lock rather than the reader lock, so seed retrieval is serialized
            // against every other user of rwCloudLock.
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                SessionSeed = CloudInfo.GetSessionSeed();
            }
            finally
            {
                FreeCloudLock_W();
            }

            return VirtResult.SUCCESS;
        }

        //クラウドセッション情報取得(有効情報のみ)
        public VirtResult GetCloudSessionEnableInfo(string SessionID, out CloudSessionInfo info)
        {
            // Like the other session getters, info starts as a fresh object so it is never
            // unassigned on LOCK_TIMEOUT. CloudInfo may replace it on success.
            info = new CloudSessionInfo();
            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.GetCloudSessionEnableInfo(SessionID, out info);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //クラウドセッション情報取得(TIMEOUTまでの直近ログアウト情報含む)
        public VirtResult GetCloudSessionInfo(string SessionID, out CloudSessionInfo info)
        {
            info = new CloudSessionInfo();
            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.GetCloudSessionInfo(SessionID, out info);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //全クラウドセッション情報取得(有効情報のみ)
        public VirtResult GetCloudSessionEnableInfoAll(out List<CloudSessionInfo> all)
        {
            all = new List<CloudSessionInfo>();
            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.GetCloudSessionEnableInfoAll(out all);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //全クラウドセッション情報取得(TIMEOUTまでの直近ログアウト情報含む)
        public VirtResult GetCloudSessionInfoAll(out List<CloudSessionInfo> all)
        {
            all = new List<CloudSessionInfo>();
            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                   return CloudInfo.GetCloudSessionInfoAll(out all);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //クラウドセッション情報設定(Login)
        public VirtResult SetSessionInfo(CloudSessionInfo Info)
        {

            // Login, access-time update, cleanup-thread number, removal and disable all change
            // session state, so each takes the writer lock around one CloudInfo call.
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetSessionInfo(Info);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドセッション情報アクセスタイム更新
        public VirtResult UpdateAccessTime(string SessionID)
        {
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.UpdateAccessTime(SessionID);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドセッション情報クリーンスレッド管理番号設定
        public VirtResult SetCleantThreadManageNo(string SessionID, uint MngNo)
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetCleantThreadManageNo(SessionID, MngNo);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドセッション情報削除
        public VirtResult RemoveSession(string SessionID)
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.RemoveSession(SessionID);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドセッション情報Disable設定(Login)
        public VirtResult SetSessionDisable(string SessionID)
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetSessionDisable(SessionID);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドセッション情報Disable設定(Login)
        public VirtResult SetSessionDisableAll()
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetSessionDisableAll();
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //トークン有効時間の処理が有効かどうか(有効だったら無効への変化した場合はtrue)
        public bool isChangeServiceInfo()
        {
            // A lock timeout returns false, which the caller cannot tell apart from a real false
            // value of CloudInfo.isChangeServiceInfo.
            if (GetCloudLock_R() == false)
            {
                return false;
            }

            try
            {
                return CloudInfo.isChangeServiceInfo;
            }
            finally
            {
                FreeCloudLock_R();
            }

        }

        //クラウドサービス情報設定
        public VirtResult SetCloudServiceInfo(CloudServiceInfo Info)
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.SetCloudServiceInfo(Info);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドサービス情報取得
        public VirtResult GetCloudServiceInfoAll(out List<CloudServiceInfo> all)
        {
            // all is an empty list on LOCK_TIMEOUT. On success, CloudInfo supplies the list.
            all = new List<CloudServiceInfo>();

            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.GetCloudServiceInfoAll(out all);
            }
            finally
            {
                FreeCloudLock_R();
            }
        }

        //クラウドサービス情報全削除
        public VirtResult RemoveCloudServiceInfoAll()
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return CloudInfo.RemoveCloudServiceInfoAll();
            }
            finally
            {
                FreeCloudLock_W();
            }
        }
        //クラウドサービス情報ファイルロード
        public VirtResult LoadCloudServiceData()
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                VirtResult ret;
                List<CRscCloudServiceInfo> info;

                // A NOT_FOUND result from LoadFromFile is not treated as an error. It falls
                // through and the method reports SUCCESS.
                ret = CRscCloudService.LoadFromFile(out info);
                if (ret.isError() && ret != VirtResult.NOT_FOUND)
                {
                    RscErrTrace("ResourceCloudServiceData.LoadFromFile Err :" + ret);
                    return ret;
                }

                // ServiceInfo is replaced only when the loader returned a list. A null info leaves
                // the in-memory service data as it was.
                if (info != null)
                {
                    CloudInfo.ServiceInfo = info;
                }
            }
            finally
            {
                FreeCloudLock_W();
            }

            return VirtResult.SUCCESS;
        }
        //クラウドサービス情報ファイルセーブ
        public VirtResult SaveCloudServiceData()
        {

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // Saving is done under the writer lock so no other cloud-lock user can change the
                // service data while it is written.
                return CloudInfo.SaveToFile();
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウドユーザー情報件数取得
        public VirtResult GetCloudUserHostCnt(out int HostCnt)
        {
            HostCnt = 0;
            CCloudUserDataAll list = new CCloudUserDataAll();

            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // The count comes from Conf_CloudUser while the cloud reader lock is held. HostCnt
                // stays 0 on LOCK_TIMEOUT.
                HostCnt = Conf_CloudUser.GetCloudUserHostCnt();
            }
            finally
            {
                FreeCloudLock_R();
            }

            return VirtResult.SUCCESS;
        }

        //全クラウドユーザー情報取得
        public VirtResult GetCloudUserAll(out CCloudUserDataAll all)
        {
            VirtResult ret = VirtResult.SUCCESS;
            all = new CCloudUserDataAll();

            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Any failure from loading the stored users is returned at once. The finally block
                // still releases the reader lock.
                ret = Conf_CloudUser.GetCloudUserAll(out all);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
                foreach (CCloudUserData user in all.ListUser)
                {
                    foreach (CCloudLparData lpar in user.ListLpar)
                    {
                        // GetCloudLpar fills each LPAR entry in place with its check status and,
                        // when resolved, its HVM and LPAR identifiers.
                        ret = GetCloudLpar(lpar);
                        if (ret != VirtResult.SUCCESS)
                        {
                            return ret;
                        }
                    }
                }

                //
                //ログイン情報を取得
                //
                List<CloudSessionInfo> LoginInfo;
                // This re-enters the cloud reader lock on the same thread. ReaderWriterLock allows
                // nested reader locks, and the inner call releases only its own count.
                ret = GetCloudSessionEnableInfoAll(out LoginInfo);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                foreach (CloudSessionInfo Login in LoginInfo)
                {
                    // Every user whose UserID matches an enabled session is flagged. Example:
                    // sessions for users "a" and "a" and users list [a, b] set isLogin only on a.
                    // Users without a session keep their loaded isLogin value.
                    List<CCloudUserData> list = all.ListUser.FindAll(s => s.UserID == Login.UserID);
                    foreach (CCloudUserData user in list)
                    {
                        user.isLogin = true;
                    }
                }
            }
            finally
            {
                FreeCloudLock_R();
            }

            return VirtResult.SUCCESS;
        }
        //指定したクラウドユーザー情報取得
        public VirtResult GetCloudUser(string UserId, out CCloudUserData user)
        {
            VirtResult ret;
            List<CloudSessionInfo> LoginInfo;
            List<CloudSessionInfo> list;

            ret = VirtResult.SUCCESS;
            user = new CCloudUserData();
            // An empty or null user ID is rejected before any lock is taken.
            if (string.IsNullOrEmpty(UserId))
            {
                return VirtResult.INVALID_PARAM;
            }

            if (GetCloudLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                ret = Conf_CloudUser.GetCloudUser(UserId, out user);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                foreach (CCloudLparData lpar in user.ListLpar)
                {
                    ret = GetCloudLpar(lpar);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }
                }

                //
                //ログイン情報を取得
                //
                ret = GetCloudSessionEnableInfoAll(out LoginInfo);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                // One or more enabled sessions with this UserID mark the user as logged in.
                list = LoginInfo.FindAll(s => s.UserID == UserId);
                if (list.Count > 0) user.isLogin = true;
            }
            finally
            {
                FreeCloudLock_R();
            }


            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Classifies an LPAR name by how many LPARs in Conf_HVM carry it. No match gives NonLpar,
        /// more than one gives Overlap, and exactly one is checked further against the HVM data.
        /// </summary>
        private VirtResult GetCloudLpar(CCloudLparData lpar)
        {
            List<CRscLpar> ListLpar;
            CRscHvm hvm;

            ListLpar = Conf_HVM.GetLparListFromLparName(lpar.LparName); 

            if (ListLpar.Count == 0)
            {
                lpar.LparCheck = eLparCheckStatus.NonLpar;
            }
            else if (ListLpar.Count == 1)
            {
                // With a single match, a missing HVM record gives NonHvm. Only a found HVM fills
                // in the IP, HVM ID, LPAR number and the object IDs derived from them.
                hvm = Conf_HVM.GetRscHvmData(ListLpar[0].HvmIP);
                if (hvm == null)
                {
                    lpar.LparCheck = eLparCheckStatus.NonHvm;
                }
                else
                {
                    lpar.LparCheck = eLparCheckStatus.Nomal;
                    lpar.HvmIP = hvm.HvmIP;
                    lpar.HvmObjID = Conf_HVM.MakeHVM_ObjID(hvm.HvmIP);
                    lpar.HvmID = hvm.HvmID;
                    lpar.LparNo = ListLpar[0].LparNo;
                    lpar.LparObjID = Conf_HVM.MakeLPAR_ObjID(hvm.HvmIP, lpar.LparNo);
                }
            }
            else
            {
                // Two or more LPARs share the name, so no single HVM or LPAR can be assigned and
                // the identifier fields are left as they were.
                lpar.LparCheck = eLparCheckStatus.Overlap;
            }


            // Every path returns SUCCESS, so the status of an LPAR is reported only through
            // LparCheck.
            return VirtResult.SUCCESS;
        }


        //クラウドユーザー情報一括設定
        public VirtResult SetCloudUserAll(CCloudUserDataAll all)
        {
            List<string> userlist;

            // A null argument is rejected before the lock is requested.
            if (all == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                //
                //ログイン中の変更済みのユーザーは設定できない。(DeleteはＧＵＩ側で監視済)
                //
                userlist = new List<string>();
                // Only users whose ChangeFlg differs from CHGFLG_NONE are checked for an active
                // login. Unchanged users may be logged in.
                foreach (CCloudUserData user in all.ListUser)
                {
                    if (user.ChangeFlg != CCloudUserData.CHGFLG_NONE)
                    {
                        userlist.Add(user.UserID);
                    }
                }
                // If any changed user is logged in, the whole batch is rejected with ALREADY_LOGIN
                // and nothing is written.
                if (CloudInfo.isUserLogin(userlist))
                {
                    return VirtResult.ALREADY_LOGIN;
                }

                return Conf_CloudUser.SetCloudUserAll(all);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }
        //クラウドユーザー情報削除
        public VirtResult RemoveCloudUser(string UserId)
        {

			// An empty user ID is rejected before the writer lock is requested.
			if (string.IsNullOrEmpty(UserId))
			{
				return VirtResult.INVALID_PARAM;
			}

            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                //
                //ログイン中のユーザーは削除できない。
                //
                List<String> userlist = new List<string>();
                userlist.Add(UserId);
                // A logged-in user cannot be removed. The check and the removal happen under one
                // writer lock, so no login can be recorded between them through the cloud lock.
                if (CloudInfo.isUserLogin(userlist))
                {
                    return VirtResult.ALREADY_LOGIN;
                }

                return Conf_CloudUser.RemoveCloudUser(UserId);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //指定したクラウドユーザーのＬＰＡＲ名称更新
        public VirtResult SetAllCloudLparName(string FromName, string ToName)
        {
            // FromName and ToName are not checked here and pass straight to Conf_CloudUser under
            // the writer lock.
            if (GetCloudLock_W() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                return Conf_CloudUser.SetAllCloudLparName(FromName, ToName);
            }
            finally
            {
                FreeCloudLock_W();
            }
        }

        //クラウド対象ＬＰＡＲリピート情報取得
        public VirtResult GetRepeatedLparInfo(out List<CRepeatedLparName> ListLpar)
        {
            ListLpar = new List<CRepeatedLparName>();

            // Reads HVM configuration, so this method uses Conf_HVM's reader lock and not the
            // cloud lock.
            if (Conf_HVM.GetLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                List<CRscLpar> LparInfo;            //ＬＰＡＲ情報リスト

                string FindName = null;             //処理中のLPAR名
                CRepeatedLparName TempName = null;  //一時エリア
                string DispMsg;
                CRscHvm hvm;

                //リピートＬＰＡＲ情報を取得
                LparInfo = Conf_HVM.GetLPARListOfRepeatedName();

                // Sorting by name lets a control-break loop build one group per name. Example: A,
                // B, A sorts to A, A, B and yields groups A (two LPARs) and B (one).
                foreach(CRscLpar lpar in LparInfo.OrderBy(r=> r.LparName).ToList() )
                {
                    if (FindName != lpar.LparName)
                    {
                        // A change of name closes the current group and adds it to the output
                        // before a new group is started.
                        if (TempName != null)
                        {
                            ListLpar.Add(TempName);
                        }

                        //クラウド情報に退避
                        TempName = new CRepeatedLparName();
                        TempName.LparName = lpar.LparName;

                        FindName = lpar.LparName;
                    }

                    //
                    //ユーザー向けの情報を追加
                    //
                    hvm = Conf_HVM.GetRscHvmData(lpar.HvmIP);
                    if (hvm == null)
                    {
                        DispMsg = "Target HVM is Not Found\n";
                        RscErrTrace(DispMsg + " ObjId : " + Conf_HVM.MakeHVM_ObjID(lpar.HvmIP));

                        // Returning here leaves ListLpar holding the groups already completed. The
                        // group in progress is not added.
                        return VirtResult.NOT_READY;
                    }

                    CRepeatedLparInfo RepeatedLparInfo;

                    RepeatedLparInfo = new CRepeatedLparInfo();
                    RepeatedLparInfo.HvmIP = lpar.HvmIP;
                    RepeatedLparInfo.LparNo = lpar.LparNo;

                    RepeatedLparInfo.HvmObjID = Conf_HVM.MakeHVM_ObjID(lpar.HvmIP);
                    RepeatedLparInfo.HvmID = hvm.HvmID;

                    RepeatedLparInfo.LparObjID =  Conf_HVM.MakeLPAR_ObjID(lpar.HvmIP, lpar.LparNo);
                    RepeatedLparInfo.LparData = CLparData.ConvFromRsc(lpar, RepeatedLparInfo.LparObjID);

                    TempName.ListLpar.Add(RepeatedLparInfo);
                }

                //最後の情報
                if (TempName != null)
                {
                    // Adds the last group, which the loop never closes. With no repeated LPARs,
                    // TempName stays null and ListLpar stays empty.
                    ListLpar.Add(TempName);
                }
            }
            finally
            {
                Conf_HVM.FreeLock_R();
            }


            return VirtResult.SUCCESS;
        }


        //指定ＬＰＡＲ名のクラウド対象ＬＰＡＲのリピート情報取得
        public VirtResult GetRepeatedLparInfo(string LparName, out CRepeatedLparName NameInfo)
        {
            NameInfo = new CRepeatedLparName();

            if (Conf_HVM.GetLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                List<CRscLpar> LparInfo;            //ＬＰＡＲ情報リスト

                //リピートＬＰＡＲ情報を取得
                LparInfo = Conf_HVM.GetLparListFromLparName(LparName);
                // No LPAR with this name gives NOT_FOUND, and NameInfo stays an empty object with
                // no name set.
                if (LparInfo.Count == 0)
                {
        			return VirtResult.NOT_FOUND;
                }

                NameInfo.LparName = LparName;

                //
                //ユーザー向けの情報を追加
                //
                foreach (CRscLpar lpar in LparInfo.OrderBy(r => r.LparName).ToList())
                {
                    CRscHvm hvm = Conf_HVM.GetRscHvmData(lpar.HvmIP);
                    if (hvm == null)
                    {
                        string DispMsg = "Target HVM is Not Found\n";
                        RscErrTrace(DispMsg + " ObjId : " + Conf_HVM.MakeHVM_ObjID(lpar.HvmIP));

                        // NameInfo keeps the name and any LPAR entries added before the missing
                        // HVM was found.
                        return VirtResult.NOT_READY;
                    }

                    CRepeatedLparInfo RepeatedLparInfo;

                    RepeatedLparInfo = new CRepeatedLparInfo();
                    RepeatedLparInfo.HvmIP = lpar.HvmIP;
                    RepeatedLparInfo.LparNo = lpar.LparNo;

                    RepeatedLparInfo.HvmObjID = Conf_HVM.MakeHVM_ObjID(lpar.HvmIP);
                    RepeatedLparInfo.HvmID = hvm.HvmID;

                    RepeatedLparInfo.LparObjID = Conf_HVM.MakeLPAR_ObjID(lpar.HvmIP, lpar.LparNo);
                    RepeatedLparInfo.LparData = CLparData.ConvFromRsc(lpar, RepeatedLparInfo.LparObjID);

                    NameInfo.ListLpar.Add(RepeatedLparInfo);
                }
            }
            finally
            {
                Conf_HVM.FreeLock_R();
            }

            return VirtResult.SUCCESS;
        }
        //指定の名前はリピートしているかどうか
        public bool isRepeatedLparName(string LparName)
        {
            List<CRscLpar> lparInfo;
            // No lock is taken here. The result is true whenever at least one LPAR has the name,
            // including exactly one.
            lparInfo = Conf_HVM.GetLparListFromLparName(LparName);
            if (lparInfo.Count == 0)
            {
                return false;
            }
            return true;
        }

        #endregion


#region HVM OPERATION Function

        //HVM情報発見
        public VirtResult HvmDiscovery(string HvmIp, string SrcIp, int Timeout, bool CheckOnly, bool ConflictCheck, out string ErrMsg, out CHvmUpdateInfo h_out,VirtStopReq StopReq, string[] SecureSettings)
        {
            RscInfoTrace("Start HvmDiscovery HvmIp:" + HvmIp);

			CHvmConfigData GC_Data;
            VirtResult ret;

            ret = VirtResult.SUCCESS;
            h_out = new CHvmUpdateInfo();
            h_out.HvmIP = HvmIp;

            // Only one discovery runs at a time. If semDisc is not free within semDiscTOmsec, the
            // call returns LOCK_TIMEOUT with h_out holding only the IP, before the try block, so
            // the semaphore is not released.
            if (semDisc.WaitOne(semDiscTOmsec) == false)
            {
                ErrMsg = "System Busy(Time Out)";
                h_out = new CHvmUpdateInfo();
                h_out.HvmIP = HvmIp;
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                //
                //ConflictCheckフラグが立っている時、新規HVMでIP重複済みの場合はエラー
                //
                if (ConflictCheck == true)
                {
                    // With ConflictCheck set, an IP already present in Conf_HVM is refused with
                    // ALREADY_EXIST before any network access.
                    if (Conf_HVM.isHvmExist(HvmIp))
                    {
                        ErrMsg = "The following HVM is already registered. \nHVM IP : " + HvmIp + "\n";
                        RscErrTrace(ErrMsg);

                        return VirtResult.ALREADY_EXIST;
                    }
                }

                //
                //対象のHVMから情報を取得
                //
                try
                {
                    //HVM通信アダプター
                    HVMAdapter hvm;
                    // Each discovery creates its own adapter, using the caller's timeout and the
                    // configured source IP option. StopReq is passed on so the caller can
                    // interrupt the transfer.
                    hvm = new HVMAdapter(Timeout, option.HvmShSrcIp);
                    hvm.StopReq = StopReq;

                    // A null SecureSettings means the stored secure settings for this HVM IP are
                    // used. Otherwise the caller's settings replace them.
                    if (SecureSettings == null)
                    {
                        hvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                    }
                    else
                    {
                        hvm.SetSecureProperties(SecureSettings);
                    }

                    // The protocol the adapter used is recorded on the result before ret is
                    // examined.
                    ret = hvm.GetHvmAllConfig(HvmIp, SrcIp, out GC_Data, out ErrMsg);
                    GC_Data.LastConnectProtocol = hvm.Protocol;

                    hvm = null;

                    if (ret != VirtResult.SUCCESS)
                    {
                        RscErrTrace(ErrMsg);
                        return ret;
                    }
                    //正常終了した場合は既に取得しHvm内情報作成済みでも、クラウド側から状態アクセスされていた場合に
                    //CheckFirstBootを動かした時のエラー発生を回避する為に明示的に再起動要否チェックを動作させないように設定しておく
                    GC_Data.Hvm.GetHvmStaCondition = GetHvmStaType.Non.ToString();
                }
                catch (ThreadAbortException ae) { throw ae;}
                catch (Exception exp)
                {
                    // ThreadAbortException is rethrown by the catch above, so only other
                    // exceptions become an EXCEPTION result with a message naming the HVM.
                    VirtLog.ExceptionTrace(exp, "Error occurred during HVM access. : " + HvmIp + "\n");
                    ErrMsg = "Error occurred during HVM access. \nTarget HVM : " + HvmIp + "\nMessage    : " + exp.Message;
                    return VirtResult.EXCEPTION;
                }

                //ＨＶＭからの受信情報チェック
                ret = CheckHvmReceiveData(GC_Data, out ErrMsg);
                // MONITOR_ONLY from the receive-data check is not treated as a failure. Every
                // other error result is traced and returned.
                if (ret.isError() && ret != VirtResult.MONITOR_ONLY)
                {
                    RscErrTrace(ErrMsg);
                    return ret;
                }

                //
                //一括取得はＯＫなので設定
                //
                if (CheckOnly == false && ret.isSuccess())
                {
                    // The configuration is stored only when CheckOnly is false and the check
                    // returned a success result. The final true argument is passed as is.
                    ret = SetHvmConfig(GC_Data, out ErrMsg, true);
                }

                if (ret.isSuccess() || ret == VirtResult.MONITOR_ONLY)
                {
                    // h_out is filled from the fetched data only for a success or MONITOR_ONLY
                    // result. Other results keep the h_out holding just the IP.
                    h_out = CHvmUpdateInfo.ConvertData(ret, GC_Data);
                    return ret;
                }

                return ret;
            }
            finally
            {
                // Runs on every path once the semaphore was taken, including early returns and
                // exceptions, so the next discovery can proceed.
                semDisc.Release();
                RscInfoTrace("Finish HvmDiscovery HvmIp:" + HvmIp + " Status:" + ret);
            }
        }

        /// <summary>
        /// HvmRefreshエラー情報ログ設定
        /// </summary>
        /// <param name="HVM_ObjID"></param>
        /// <param name="ErrMsg">エラーログ</param>
        public void SetHVMLaseRfreshFail(string HVM_ObjID, string ErrMsg)
        {
            // An object ID that is not an HVM ID is traced and ignored. Otherwise the IP derived
            // from it keys the stored refresh-failure message.
            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("Target is Not HVM :" + HVM_ObjID);
                return;
            }

            string IpAddr = GetHvmIpFromObjId(HVM_ObjID);

            Conf_HVM.SetHVMLaseRfreshFail(IpAddr, ErrMsg);
            return;
        }


        //HVM情報再取得
        public VirtResult HvmRefresh(string HVM_ObjID, out string ErrMsg, out CHvmUpdateInfo h_out, VirtStopReq StopReq)
        {
            // Delegates to _HvmRefresh with the fourth argument fixed to true. All results and out
            // values come from that method.
            return _HvmRefresh(HVM_ObjID, out ErrMsg, out h_out, true, StopReq);
        }
        #endregion

    }
}
