/*
 * Wraps the shared CResource singleton to run a cloud service. It starts and stops the service,
 * manages client sessions and logins, and keeps the user-to-LPAR registrations, with a cap on how
 * many hosts can be registered. LPAR operations build a fresh HVMAdapter for each call and send a
 * command to the HVM. They then poll VirtEasyLparFunction.GetHvmResult with the command number
 * until it completes. VGA snapshots go to each HVM IP in turn: the calling thread's name joins a
 * wait list and waits until it is at the head and the gap since the last access has passed. It
 * then logs in over HTTPS, fetches the image, logs out and leaves the list. Methods report results
 * as VirtResult codes and return at the first step that does not succeed.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.EasyLpar.Function;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.TCP;
using ZalroDex.Resource;
using ZalroDex.Adapter.Http;
using ZalroDex.Viewer.Common;
using ZalroDex.Cloud.Service;
using ZalroDex.Cloud.Common;


namespace ZalroDex.Cloud.Function
{
    /// <summary>
    /// Holds no per-call state besides the rsc reference and the two export path strings. Sessions,
    /// users, service data and HVM web access records all live in the CResource singleton, so every
    /// instance sees and changes the same data.
    /// </summary>
    public class VirtCloudFunction
    {
        #region プロパティ
        /// <summary>
        /// Fallback login name for the HVM web interface. GetLparSnapShot uses it only when the HVM
        /// record has neither FwUpdateUser nor FwUpdatePass. The setting is read again on every
        /// access, so a changed value applies to the next snapshot.
        /// </summary>
        private static string SNAPSHOT_USER
        {
            get
            {
                return VirtInitialValue.GetStringInitialValue("Hvm Web Access User", "admin");
            }
        }

        /// <summary>
        /// Fallback password paired with SNAPSHOT_USER, under the same rule: the HVM record's FW
        /// update account replaces it when either of that record's fields is non-empty.
        /// </summary>
        private static string SNAPSHOT_PASS
        {
            get
            {
                return VirtInitialValue.GetStringInitialValue("Hvm Web Access Pass", "password");
            }
        }

        /// <summary>
        /// Read from the initial-value settings on each access, with a fallback of 1000; the long
        /// setting is narrowed to int by the cast.
        /// </summary>
        public static int MAX_OPERATION_LOG_COUNT
        {
            get
            {
                return (int)VirtInitialValue.GetIntInitialValue("Max Count CloudEventLog", (long)1000);
            }
        }

        /// <summary>
        /// Upper bound on the total number of LPAR entries across all cloud users. SetCloudUserAll
        /// checks the current count plus the pending net change against it, with a fallback of
        /// 20000 when the setting is absent.
        /// </summary>
        public static int MAX_CLOUD_HOST
        {
            get
            {
                return (int)VirtInitialValue.GetIntInitialValue("Max Count CloudHost", (long)20000);
            }
        }

        #endregion

        #region 定数

        /// <summary>
        /// Format templates for the HVM web interface; {0} is always the HVM IP address. The image
        /// template also takes the LPAR number and a per-request timestamp value.
        /// </summary>
        private const string URL_ROOT = "https://{0}";
        private const string URL_LOGOUT = "https://{0}/cgi-bin/logout.cgi";
        private const string URL_LOGINC = "https://{0}/cgi-bin/login.cgi";
        private const string URL_VGAGET = "https://{0}/cgi-bin/image.cgi?lpar={1}+{2}";
        private const string URL_VGAINT = "https://{0}/redirect_select.html";
        private const string URL_VGAINT2 = "https://{0}/cgi-bin/select.cgi";

        // Wait Time: 秒
        public static int HVM_WEB_ACCESS_WAIT_TIME { get { return (int)VirtInitialValue.GetIntInitialValue("Hvm WebAccess WaitTime", 1); } }
        // CheckInterval: ミリ秒
        public static int HVM_WEB_ACCESS_CHECK_INTERVAL { get { return (int)VirtInitialValue.GetIntInitialValue("Hvm WebAccess CheckInterval", 500); } }
        // CheckCount
        public static int HVM_WEB_ACCESS_CHECK_COUNT { get { return (int)VirtInitialValue.GetIntInitialValue("Hvm WebAccess CheckCount", 120); } }
        // LogOutするとき、クッキー削除前に必要な待ち時間（ミリセック）
        private const int HttpReqWaitMSec = 1;

        /// <summary>
        /// Passed as the span and limit arguments to VirtEasyLparFunction.GetHvmResult, which every
        /// LPAR and HVM operation below calls after its command is accepted.
        /// </summary>
        private const int HvmGetSpan = 1000;
        private const int HvmGetLimit = 1200;

        public const int SESSION_CLEANUP_TIME_INTERVAL = 500;

        public const int CLOUDSERVICE_THREAD_ABORT_TIME = 10;
        public const int LISTENER_THREAD_ABORT_TIME = 10;
        public const int RUN_THREAD_ABORT_TIME = 10;
        public const int RUN_THREAD_MANAGE_OFFSET = 10;

        /// <summary>
        /// GetLparSnapShot searches the login response body for these Japanese and English messages
        /// when the login page does not redirect.
        /// </summary>
        private const string ErrLoginAuth_Ja = "ユーザIDもしくはパスワードが間違っています";
        private const string ErrLoginAuth_En = "Invalid User ID or Password.";

        /// <summary>
        /// Appended to Application.StartupPath and normalised by Path.GetFullPath, so the dump
        /// folder is CloudData beside the startup folder. For example, a startup folder X\bin gives
        /// X\CloudData\.
        /// </summary>
        private string STR_EXPORT_PATH = @"\..\CloudData\";
        private string STR_EXPORT_FILEEXTENSION_d = ".dmp";
        #endregion

        /// <summary>
        /// Single shared resource object; every session, user and HVM access call in this class
        /// goes through it.
        /// </summary>
        private ZalroDex.Resource.CResource rsc = CResource.GetInstance;

        /// <summary>
        /// Maps each numeric cloud request code to its display name, searched linearly by
        /// ChgCloudRequest_DtoG and ChgCloudRequest_GtoD. GetLparInfo logs its per-LPAR failures
        /// under code 3, whose name is Update.
        /// </summary>
        private static List<DandG> CloudRequest_DandG
        = new List<DandG>
            {
                new DandG { D = 0, G = "Unknown" },
                new DandG { D = 1, G = "Login" },
                new DandG { D = 2, G = "Logout" },
                new DandG { D = 3, G = "Update" },
                new DandG { D = 4, G = "ActiveLpar" },
                new DandG { D = 5, G = "DeactiveLpar" },
                new DandG { D = 6, G = "Dump" },
                new DandG { D = 7, G = "HvmDump" },
                new DandG { D = 8, G = "VgaSnapshot" },
            };

        public VirtCloudFunction()
        {
        }
        #region クラウドサービス

        /// <summary>
        /// クラウド状態取得
        /// </summary>
        /// <returns>クラウド状態</returns>
        public eServiceStatus isCloudServiceStarted()
        {
            return rsc.isCloudServiceStarted();
        }

        /// <summary>
        /// クラウドサービス起動
        /// </summary>
        /// <returns>起動結果</returns>
        public VirtResult CloudServiceStart()
        {
            try
            {
                VirtResult ret;

                // The adapter status is set to Running before the service itself is started; if
                // that first step fails, the service is never started and the adapter's result is
                // returned unchanged.
                ret = rsc.SetCloudAdpStatus(ZalroDex.Adapter.TCP.CloudServerAdapter.eAdpStatus.Running);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                ret = rsc.SetCloudServiceStart();

                return ret;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                // If starting threw, the service is stopped so it is not left marked as started
                // while the method reports EXCEPTION.
                this.rsc.SetCloudServiceStop();
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// CloudServiceStop
        /// </summary>
        /// <param name="isForceStop">ForceStop</param>
        /// <returns>結果</returns>
        public VirtResult CloudServiceStop(bool isForceStop)
        {
            // Stops in a fixed order: the adapter goes to Stopping, every client worker is
            // stopped, every session is disabled, each dropped user is written to the operation
            // log, and only then is the service stopped. Without isForceStop the method refuses
            // while any enabled session exists.
            try
            {
                VirtResult ret;

                // The enabled sessions are captured before teardown, so their user IDs are still
                // available for the log entries after SetSessionDisableAll has run.
                List<CloudSessionInfo> SessionEnableList = new List<CloudSessionInfo>();

                //-------------------
                // 有効セッション情報全リスト
                //-------------------
                ret = rsc.GetCloudSessionEnableInfoAll(out SessionEnableList);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                //--------------------
                // 停止可能かのチェック
                //--------------------
                if (!isForceStop && SessionEnableList.Count > 0)
                {
                    // For example, one enabled session with isForceStop false returns PROCESSING
                    // at once, and nothing changes: no adapter status, no workers, no sessions.
                    return VirtResult.PROCESSING;
                }

                //------------
                // サービス状態変更
                //------------
                ret = rsc.SetCloudAdpStatus(ZalroDex.Adapter.TCP.CloudServerAdapter.eAdpStatus.Stopping);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                //------------------
                // スレッドを停止
                //------------------
                VirtCloudOperation cloudOperation;

                // Failures while stopping workers, disabling sessions or writing log entries are
                // only traced here, so SetCloudServiceStop below still runs and the service does
                // not stay half stopped.
                try
                {

                    cloudOperation = new VirtCloudOperation();

                    //--------------
                    // すべてのセッション破棄(クライアント接続廃棄)
                    //--------------
                    rsc.SetClientWorkerAllStop();

                    //--------------
                    // すべてのハンドル削除
                    //--------------
                    rsc.SetSessionDisableAll();

                    //--------------
                    //クラウドログ書き込み
                    //--------------
                    foreach (CloudSessionInfo disconnect in SessionEnableList)
                    {
                        // One trace line and one operation log warning for each session that was
                        // enabled when stopping began.
                        VirtLog.SrvTrace(LogLevel.Error, "Session Disconnect Success UserID={0}", disconnect.UserID);
                        cloudOperation.OperationInfo(eServiceInfoPoint.Service, disconnect.UserID, 0, "", new VirtErrInfo(
                            1895825447, eErrLevel.warn));
                    }
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex, "");
                }

                ret = rsc.SetCloudServiceStop();
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Records which client worker thread management number serves a session. SetSessionDisable
        /// later reads it back as CleantThreadManageNo to tell that worker to end.
        /// </summary>
        public VirtResult SetCleantThreadManageNo(String SessionID, uint MngNo)
        {
            return rsc.SetCleantThreadManageNo(SessionID, MngNo);
        }

        #endregion


        #region セッションリソース操作

        /// <summary>
        /// 通信用セッション情報取得
        /// </summary>
        /// <param name="Users"></param>
        /// <returns></returns>
        public VirtResult GetCloudSessionEnableInfoAll(out List<CloudSessionInfo> Users)
        {
            // An out parameter has to be assigned before any return; the call below supplies the
            // list that callers actually receive.
            Users = new List<CloudSessionInfo>();

            return rsc.GetCloudSessionEnableInfoAll(out Users);
        }

        public VirtResult GetCloudSessionInfoAll(out List<CloudSessionInfo> Users)
        {
            Users = new List<CloudSessionInfo>();

            return rsc.GetCloudSessionInfoAll(out Users);
        }

        public VirtResult GetCloudSessionEnableInfo(string SessionID, out CloudSessionInfo info)
        {
            return rsc.GetCloudSessionEnableInfo(SessionID, out info);
        }

        public VirtResult GetCloudSessionInfo(string SessionID, out CloudSessionInfo info)
        {
            return rsc.GetCloudSessionInfo(SessionID, out info);
        }

        /// <summary>
        /// Looks up the user ID while the session is still in the enabled list, then disables the
        /// session with force, even if it is processing. It writes a success or error entry to the
        /// operation log either way. If the lookup fails, UserID stays empty and the log entries
        /// carry an empty user.
        /// </summary>
        public VirtResult DisconnectSession(string SessionID)
        {
            VirtResult vRet;
            VirtCloudOperation cloudOperation = new VirtCloudOperation();
            string UserID = "";

            try
            {
                CloudSessionInfo info = new CloudSessionInfo();
                vRet = GetCloudSessionEnableInfo(SessionID, out info);
                if (vRet == VirtResult.SUCCESS)
                {
                    UserID = info.UserID;
                }
                // The force flag skips the isProcessing guard in SetSessionDisable, so an
                // operation running on that session does not block the disconnect.
                vRet = SetSessionDisable(SessionID, true);

                //クラウドログ書き込み
                if (vRet == VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, "Session Disconnect Success UserID={0}", info.UserID);
                    cloudOperation.OperationInfo(eServiceInfoPoint.Service, UserID, 0, "", new VirtErrInfo(
                        1895825447, eErrLevel.warn));
                }
                else
                {
                    VirtLog.SrvTrace(LogLevel.Error, "Session Disconnect Error UserID={0} Result={1}", info.UserID, vRet);
                    cloudOperation.OperationInfo(eServiceInfoPoint.Service, UserID, 0, "", new VirtErrInfo(
                        1895825448, eErrLevel.err, ""));
                }
                return vRet;
            }
            catch (Exception e)
            {
                // An exception is still written to the operation log with its message, so the
                // disconnect attempt is recorded even when it fails.
                VirtLog.ExceptionTrace(e, "");
                cloudOperation.OperationInfo(eServiceInfoPoint.Service, UserID, 0, "", new VirtErrInfo(
                    1895825448, eErrLevel.err, e.Message));
                return VirtResult.EXCEPTION;
            }

        }

        /// <summary>
        /// Only a session found among the enabled ones gets its worker stopped, and then only if it
        /// is not processing or isForceStop is set. A session missing from that list goes straight
        /// to rsc.SetSessionDisable. If stopping the worker fails, the session is left enabled and
        /// the worker's result is returned.
        /// </summary>
        public VirtResult SetSessionDisable(String SessionID, bool isForceStop)
        {
            try
            {
                VirtResult vRet;
                CloudSessionInfo Info;

                vRet = rsc.GetCloudSessionEnableInfo(SessionID, out Info);
                if (vRet == VirtResult.SUCCESS)
                {
                    if (Info.isProcessing && !isForceStop)
                    {
                        // For example, an enabled session with isProcessing true and isForceStop
                        // false returns PROCESSING, and both its worker and its session state stay
                        // as they are.
                        return VirtResult.PROCESSING;
                    }

                    // スレッドに終了を指示
                    vRet = rsc.SetClientWorkerStop(Info.CleantThreadManageNo);
                    if (vRet != VirtResult.SUCCESS)
                    {
                        return vRet;
                    }
                }

                return rsc.SetSessionDisable(SessionID);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Updates the session's last access time in rsc.
        /// </summary>
        public VirtResult UpdateAccessTime(string SessionID)
        {
            return rsc.UpdateAccessTime(SessionID);
        }
        #endregion

        #region ネットリソース操作
        public bool isChangeServiceInfo()
        {
            return rsc.isChangeServiceInfo();
        }

        public VirtResult SetCloudServiceInfo(CloudServiceInfo Info)
        {
            return rsc.SetCloudServiceInfo(Info);
        }
        #endregion

        #region リソース操作
        public VirtResult GetCloudServiceInfoAll(out List<CloudServiceInfo> all)
        {
            return rsc.GetCloudServiceInfoAll(out all);
        }

        public VirtResult RemoveCloudServiceInfoAll()
        {
            return rsc.RemoveCloudServiceInfoAll();
        }

        public VirtResult SaveCloudServiceData()
        {
            return rsc.SaveCloudServiceData();
        }
        #endregion


        /// <summary>
        /// Linear lookup from request code to name. An unknown code comes back as its decimal text
        /// instead of null: 8 gives VgaSnapshot, and 42 gives "42".
        /// </summary>
        public static string ChgCloudRequest_DtoG(Int32 key)
        {
            DandG val = CloudRequest_DandG.Find(delegate(DandG x) { return x.D == key; });
            if (val == null)
            {
                // not find
                return key.ToString();
            }
            else
            {
                return val.G;
            }
        }

        /// <summary>
        /// Reverse lookup. A null or empty name, or a name that matches no entry, gives 0, the same
        /// code as Unknown. The == comparison is ordinal and case-sensitive, so "Dump" gives 6
        /// while "dump" gives 0.
        /// </summary>
        public static int ChgCloudRequest_GtoD(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                // not find
                return 0;
            }
            DandG val = CloudRequest_DandG.Find(delegate(DandG x) { return x.G == key; });
            if (val == null)
            {
                // not find
                return 0;
            }
            else
            {
                return val.D;
            }
        }

        #region HVMのWEB参照回数の目安を見る制御
        /// <summary>
        /// Registers Info as a waiter for the HVM at Ip. isHvmWebExecutable then lets only the key
        /// at the head of that wait list go ahead.
        /// </summary>
        public VirtResult SetHvmWebWaitList(string Ip, string Info)
        {
            return rsc.SetHvmWebWaitList(Ip, Info);
        }

        /// <summary>
        /// Returns false when rsc has no access record for the IP, and true when the wait list is
        /// empty or missing. Otherwise only the key at index 0 may run, and only once
        /// HVM_WEB_ACCESS_WAIT_TIME seconds have passed since the record's EndTime.
        /// </summary>
        public bool isHvmWebExecutable(string Ip, string Info)
        {
            VirtResult ret;
            CRscHvmWebAccessInfo ResHvmWebAccessInfo;

            ret = this.rsc.GetHvmWebAccessInfo(Ip, out ResHvmWebAccessInfo);
            if (ret != VirtResult.SUCCESS)
            {
                return false;
            }

            // WaitListがなければ実行可能
            if (ResHvmWebAccessInfo.WaitList == null || ResHvmWebAccessInfo.WaitList.Count == 0)
            {
                return true;
            }

            // Waitキューの先頭位置で無ければ、まだ実行はできない。
            string FirstKey = ResHvmWebAccessInfo.WaitList[0];
            if (FirstKey != Info)
            {
                return false;
            }

            // 前回のアクセス情報があれば、アクセス制御時間をチェックする
            DateTime EndTime = ResHvmWebAccessInfo.EndTime;
            // For example, with EndTime 10:00:00 and a wait time of 1, the head waiter is refused
            // until 10:00:01 and allowed from then on.
            DateTime NextExecTime = ResHvmWebAccessInfo.EndTime.AddSeconds(HVM_WEB_ACCESS_WAIT_TIME);
            if (DateTime.Now >= NextExecTime)
            {
                // 実行可能
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends rsc a fresh record carrying only the IP, the current start time and the running
        /// flag.
        /// </summary>
        public VirtResult StartHvmWebAccess(string Ip)
        {
            CRscHvmWebAccessInfo ResHvmWebAccessInfo = new CRscHvmWebAccessInfo();
            ResHvmWebAccessInfo.HvmIP = Ip;
            ResHvmWebAccessInfo.StartTime = DateTime.Now;
            ResHvmWebAccessInfo.isRunning = true;
            return rsc.SetHvmWebAccessInfo(ResHvmWebAccessInfo);
        }

        /// <summary>
        /// Stamps the end time that isHvmWebExecutable uses to space out accesses, then removes
        /// this key from the wait list so the next waiter can reach the head. If stamping fails,
        /// the key is not removed and that result is returned.
        /// </summary>
        public VirtResult StopHvmWebAccess(string Ip, string key)
        {
            VirtResult ret;

            CRscHvmWebAccessInfo ResHvmWebAccessInfo = new CRscHvmWebAccessInfo();
            ResHvmWebAccessInfo.HvmIP = Ip;
            ResHvmWebAccessInfo.EndTime = DateTime.Now;
            ResHvmWebAccessInfo.isRunning = false;

            ret = rsc.SetHvmWebAccessInfo(ResHvmWebAccessInfo);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            return rsc.RemoveHvmWebWaitInfo(Ip, key);
        }
        #endregion


        #region Client Function

        /// <summary>
        /// ユーザリスト取得
        /// </summary>
        /// <param name="all"></param>
        /// <returns></returns>
        public VirtResult GetCloudUserAll(out CCloudUserDataAll all)
        {
            // The initial EXCEPTION value is always replaced by the rsc result before it is
            // checked.
            VirtResult ret = VirtResult.EXCEPTION;

            all = new CCloudUserDataAll();

            //ユーザリスト取得
            ret = rsc.GetCloudUserAll(out all);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// ユーザ情報取得
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public VirtResult GetCloudUser(string UserId, out CCloudUserData user)
        {
            VirtResult ret = VirtResult.EXCEPTION;

            user = new CCloudUserData();

            //ユーザリスト取得
            ret = rsc.GetCloudUser(UserId, out user);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// ユーザ設定
        /// </summary>
        /// <param name="all"></param>
        /// <returns></returns>
        public VirtResult SetCloudUserAll(CCloudUserDataAll all)
        {
            // Works out the net change in registered LPARs before saving. An Add adds the user's
            // LPAR count, a Del subtracts it, and an Edit adds the difference from the stored
            // user; any other flag adds nothing. For example, 19990 registered, plus a new user
            // with 8 LPARs, plus an edit from 5 to 10 LPARs, gives 20003. That exceeds 20000, so
            // OUTOF_RESOURCE is returned and nothing is saved.
            VirtResult ret;
            int MaxHostCnt = 0;
            int ChangeCnt = 0;

            ret = rsc.GetCloudUserHostCnt(out MaxHostCnt);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            foreach (CCloudUserData data in all.ListUser)
            {
                if (data.ChangeFlg == eChangeFlg.Add)
                {
                    ChangeCnt += data.ListLpar.Count;
                }
                else if (data.ChangeFlg == eChangeFlg.Del)
                {
                    ChangeCnt -= data.ListLpar.Count;
                }
                else if (data.ChangeFlg == eChangeFlg.Edit)
                {
                    CCloudUserData UserData;
                    // An Edit needs the stored copy of the user; if that lookup fails, the whole
                    // save is abandoned with the lookup's result.
                    ret = GetCloudUser(data.UserID, out UserData);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }
                    ChangeCnt += data.ListLpar.Count - UserData.ListLpar.Count;
                }
            }

            //最大ホスト数を超えた場合エラーを返却
            if (MAX_CLOUD_HOST < (MaxHostCnt + ChangeCnt))
            {
                return VirtResult.OUTOF_RESOURCE;
            }

            return rsc.SetCloudUserAll(all);
        }

        public VirtResult RemoveCloudUser(string UserId)
        {
            return rsc.RemoveCloudUser(UserId);
        }

        public VirtResult GetRepeatedLparInfo(out List<CRepeatedLparName> info)
        {
            info = new List<CRepeatedLparName>();
            return rsc.GetRepeatedLparInfo(out info);
        }
        public VirtResult GetRepeatedLparInfo(string LparName, out CRepeatedLparName info)
        {
            info = new CRepeatedLparName();
            return rsc.GetRepeatedLparInfo(LparName, out info);
        }
        public bool isRepeatedLparName(string LparName)
        {
            return rsc.isRepeatedLparName(LparName);
        }
        #endregion


        #region ロジン処理　クラウドシステム
        /// <summary>
        /// Checks the stored password, counts the other users' connected sessions against the TCP
        /// access limit, and rejects a user who already has a connected session. It then removes
        /// that user's disconnected sessions and creates a new session whose ID is the rsc seed
        /// written as eight uppercase hex digits.
        /// </summary>
        public VirtResult Login(string UserID, string Password, out string SessionID)
        {
            SessionID = "";

            // Only an empty user ID is rejected here; an empty password passes through and is
            // compared with the stored one.
            if (string.IsNullOrEmpty(UserID) || Password == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            VirtResult ret = VirtResult.EXCEPTION;
            CCloudUserData User;

            // マックスセッション数
            int MaxSessionCount = VirtLib.GetTcpMaxAccessCount();

            //ユーザ情報チェック
            //ユーザ情報取得
            ret = GetCloudUser(UserID, out User);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            //パスワードチェック
            if (User.Password != Password)
            {
                return VirtResult.LOGIN_ERROR;
            }

            List<CloudSessionInfo> SessionInfos;
            ret = GetCloudSessionInfoAll(out SessionInfos);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            // The user's own sessions are left out of the count. For example, with a limit of 4
            // and three other users connected, the login goes ahead; with four connected, it
            // returns CONNECT_OVER.
            int CurrentSessionCount = 0;
            foreach (CloudSessionInfo info in SessionInfos)
            {
                if (info.UserID != UserID && info.isConnectEnable)
                {
                    CurrentSessionCount++;
                }
            }

            //ログインマックスゲスト
            if (CurrentSessionCount >= MaxSessionCount)
            {
                return VirtResult.CONNECT_OVER;
            }

            //有効セッションの破棄
            foreach (CloudSessionInfo info in SessionInfos)
            {
                if (info.UserID != UserID)
                {
                    continue;
                }

                if (info.isConnectEnable)
                {
                    return VirtResult.ALREADY_LOGIN;
                }
                else
                {
                    ret = SetSessionDisable(info.SessionID, true);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }
                    ret = rsc.RemoveSession(info.SessionID);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }
                }
            }

            uint seed;
            ret = rsc.GetSessionSeed(out seed);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            // Formats the seed as a session ID: seed 255 becomes 000000FF, and seed 0xABCDEF01
            // becomes ABCDEF01.
            SessionID = seed.ToString("X8");

            //セッション情報作成
            CloudSessionInfo session = new CloudSessionInfo();
            session.SessionID = SessionID;
            session.UserID = UserID;
            session.Password = Password;
            session.isConnectEnable = true;

            //ユーザ登録
            ret = rsc.SetSessionInfo(session);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Goes straight to rsc.SetSessionDisable. Unlike SetSessionDisable in this class, it does
        /// not check isProcessing or stop the session's client worker.
        /// </summary>
        public VirtResult Logout(string SessionID)
        {
            return rsc.SetSessionDisable(SessionID);
        }
        #endregion

        #region Lpar情報取得

        /// <summary>
        /// Builds a new HVMAdapter for each call, with the configured timeout and source IP and the
        /// secure settings for that HVM IP. StopReq lets a cancellation reach the adapter while it
        /// is working.
        /// </summary>
        private VirtResult GetLparName(string HvmIp, int LparNo, out string LparName, out string ErrMsg, VirtStopReq StopReq)
        {
            LparName = "";
            ErrMsg = "";

            if (string.IsNullOrEmpty(HvmIp))
            {
                return VirtResult.INVALID_PARAM;
            }

            string ShSrcIp = VirtLib.GetHvmShSrcIp();

            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
            return cHvm.GetLparName(HvmIp, LparNo, ShSrcIp ,out LparName, out ErrMsg);
        }

        /// <summary>
        /// Same adapter setup as GetLparName, but asks the HVM for the LPAR's current status.
        /// </summary>
        private VirtResult GetLparStatus(string HvmIp, int LparNo, out ELparStatus Status, out string ErrMsg, VirtStopReq StopReq)
        {
            Status = ELparStatus.UnKnown;
            ErrMsg = "";

            if (string.IsNullOrEmpty(HvmIp))
            {
                return VirtResult.INVALID_PARAM;
            }

            string ShSrcIp = VirtLib.GetHvmShSrcIp();

            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
            return cHvm.GetLparStatus(HvmIp, LparNo, ShSrcIp, out Status, out ErrMsg);
        }

        /// <summary>
        /// Passes only when the registered LPAR's check state is Nomal and the HVM reports, for
        /// that LPAR number, the same name that was registered. A name mismatch means the number
        /// now refers to a different LPAR, so the LPAR is reported NOT_READY, just like an LPAR
        /// under modification. An adapter failure returns the adapter's own result.
        /// </summary>
        public VirtResult CheckLparInfo(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, out VirtErrInfo vErr, out string ErrMsg)
        {
            vErr = VirtErrInfo.Success;
            ErrMsg = "";

            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            //LPARが修正中の場合
            if (OpeLpar.LparCheck != eLparCheckStatus.Nomal)
            {
                VirtLog.OpeCldTrace(LogLevel.Error, "[LparName Condition Error] UserID={0} SessionID={1} OpeLparName={2} LparCondition={3}", SessionInfo.UserID, SessionInfo.SessionID, OpeLpar.LparName, OpeLpar.LparCheck.ToString());
                vErr = new VirtErrInfo(1879048198, eErrLevel.err);
                return VirtResult.NOT_READY;
            }

            //Lpar情報チェック
            VirtResult ret;
            string HvmLparName;
            ret = GetLparName(OpeLpar.HvmIP, OpeLpar.LparNo, out HvmLparName, out ErrMsg, StopReq);
            if (ret != VirtResult.SUCCESS)
            {
                VirtLog.OpeCldTrace(LogLevel.Error, "[Get LparName Error] UserID={0} SessionID={1} OpeLparName={2} HvmIp={3} LparNo={4} VirtResult={5}", SessionInfo.UserID, SessionInfo.SessionID, OpeLpar.LparName, OpeLpar.HvmIP, OpeLpar.LparNo, ret.ToString());
                vErr = new VirtErrInfo(1879048200, eErrLevel.err);
                return ret;
            }
            if (OpeLpar.LparName != HvmLparName)
            {
                VirtLog.OpeCldTrace(LogLevel.Error, "[LparName is NoMatch] UserID={0} SessionID={1} OpeLparName={2} HvmLparName={3}", SessionInfo.UserID, SessionInfo.SessionID, OpeLpar.LparName, HvmLparName);
                vErr = new VirtErrInfo(1879048198, eErrLevel.err);
                return VirtResult.NOT_READY;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Builds one LPARInfo for each LPAR registered to the session's user. A failure on one
        /// LPAR is stored in that entry and does not stop the loop. Once the user lookup succeeds,
        /// the method returns SUCCESS whatever happened to the individual LPARs.
        /// </summary>
        public VirtResult GetLparInfo(CloudSessionInfo SessionInfo, VirtStopReq StopReq, out List<LPARInfo> ListLparInfo)
        {
            ListLparInfo = new List<LPARInfo>();

            if (SessionInfo == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            { //Lpar情報チェック
                VirtResult ret = VirtResult.EXCEPTION;

                //ユーザ情報取得
                CCloudUserData User;
                ret = GetCloudUser(SessionInfo.UserID, out User);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                //Lpar情報取得
                foreach (CCloudLparData OpeLpar in User.ListLpar)
                {
                    LPARInfo LparInfo = new LPARInfo();
                    LparInfo.hostName = OpeLpar.HostName;
                    LparInfo.lparName = "";
                    // Each entry starts with an empty name and an UnKnown status, so a failed
                    // check leaves those defaults in the result.
                    LparInfo.lparStatus = ELparStatus.UnKnown.ToString();

                    //LPAR情報を取得して、レポートに表示
                    //HVMからLPAR情報をレポートに表示
                    VirtErrInfo vErr;
                    string ErrMsg;

                    ret = CheckLparInfo(SessionInfo, StopReq, OpeLpar, out vErr, out ErrMsg);
                    if (ret != VirtResult.SUCCESS)
                    {
                        object[] errParams = { OpeLpar.LparName, ChgCloudRequest_DtoG(3) };
                        VirtCloudOperation cloudOperation = new VirtCloudOperation();
                        // The failure goes to the operation log under request code 3, which
                        // ChgCloudRequest_DtoG turns into Update for the message.
                        cloudOperation.OperationInfo(eServiceInfoPoint.Operation, SessionInfo.UserID, 3, OpeLpar.LparName, new VirtErrInfo(
                            1895825419, eErrLevel.err, errParams));

                        //エラー情報格納
                        LparInfo.Result = vErr.ErrCode;
                        // The entry carries the error code from CheckLparInfo plus the error and
                        // action texts joined by a line break.
                        LparInfo.Message = vErr.GetErrorMsg() + "\r\n" + vErr.GetActionMsg();
                        ListLparInfo.Add(LparInfo);
                        continue;
                    }

                    //状態一覧に一時的に入れておく、あとで正式なものを取得する。
                    LparInfo.lparName = OpeLpar.LparName;

                    ELparStatus myLparStatus;
                    // A failed status read is only traced; the entry still takes whatever status
                    // the adapter returned and is marked successful below.
                    ret = GetLparStatus(OpeLpar.HvmIP, OpeLpar.LparNo, out myLparStatus, out ErrMsg, StopReq);
                    if (ret != VirtResult.SUCCESS)
                    {
                        VirtLog.OpeCldTrace(LogLevel.Error, "[Get LparName Error] UserID={0} SessionID={1} OpeLparName={2} HvmIp={3} LparNo={4} VirtResult={5}", User.UserID, SessionInfo.SessionID, OpeLpar.LparName, OpeLpar.HvmIP, OpeLpar.LparNo, ret.ToString());
                    }
                    LparInfo.lparStatus = myLparStatus.ToString();

                    vErr = VirtErrInfo.Success;
                    LparInfo.Result = vErr.ErrCode;
                    LparInfo.Message = vErr.GetErrorMsg() + "\r\n" + vErr.GetActionMsg();
                    ListLparInfo.Add(LparInfo);
                }
            }

            return VirtResult.SUCCESS;
        }
        #endregion
        #region オペレーション
        /// <summary>
        /// Sends the activate command and gets back a command number. It then polls GetHvmResult
        /// with HvmGetSpan and HvmGetLimit until the HVM reports completion, the limit is hit, or
        /// StopReq asks to stop.
        /// </summary>
        public VirtResult OpeLparAct(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, out string ErrMsg)
        {
            ErrMsg = "";
            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            VirtResult ret;
            VirtErrInfo vErr;
            string ShSrcIp = VirtLib.GetHvmShSrcIp();
            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(OpeLpar.HvmIP));

            int HvmCmdNo;



            ret = cHvm.OprLparAct(OpeLpar.HvmIP, ShSrcIp, OpeLpar.LparNo, out ErrMsg, out HvmCmdNo);
            if (ret != VirtResult.SUCCESS)
            {
                // If the adapter's message contains this code text past its first character, the
                // failure is reported as ACCESS_CONFLICT; any other failure passes through
                // unchanged.
                if (0 < ErrMsg.IndexOf("0x04010001"))
                {
                    return VirtResult.ACCESS_CONFLICT;
                }
                return ret;
            }

            // Clears the text from the command step, so that a success returns an empty message
            // and a polling failure returns only vErr's message.
            ErrMsg = "";
            VirtEasyLparFunction easy = new VirtEasyLparFunction();
            ret = easy.GetHvmResult(OpeLpar.HvmIP, HvmCmdNo, HvmGetSpan, HvmGetLimit, out vErr, StopReq);
            if (ret != VirtResult.SUCCESS)
            {
                ErrMsg = vErr.GetMsg();
                return ret;
            }


            return VirtResult.SUCCESS;
        }



        /// <summary>
        /// Same two-step flow as OpeLparAct, but sends the deactivate command and checks for its
        /// own conflict code in the message.
        /// </summary>
        public VirtResult OpeLparDeact(CloudSessionInfo SessionInfo, VirtStopReq StopReq,CCloudLparData OpeLpar, out string ErrMsg)
        {
            ErrMsg = "";
            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            VirtResult ret;
            VirtErrInfo vErr;
            string ShSrcIp = VirtLib.GetHvmShSrcIp();
            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(OpeLpar.HvmIP));
            int HvmCmdNo;

            ret = cHvm.OprLparDeact(OpeLpar.HvmIP, ShSrcIp, OpeLpar.LparNo, out ErrMsg, out HvmCmdNo);
            if (ret != VirtResult.SUCCESS)
            {
                if (0 < ErrMsg.IndexOf("0x04010002"))
                {
                    return VirtResult.ACCESS_CONFLICT;
                }
                return ret;
            }

            ErrMsg = "";
            VirtEasyLparFunction easy = new VirtEasyLparFunction();
            ret = easy.GetHvmResult(OpeLpar.HvmIP, HvmCmdNo, HvmGetSpan, HvmGetLimit, out vErr, StopReq);
            if (ret != VirtResult.SUCCESS)
            {
                ErrMsg = vErr.GetMsg();
                return ret;
            }


            return VirtResult.SUCCESS;
        }



        /// <summary>
        /// Same command-then-poll flow for a front panel dump. Here any command failure is returned
        /// as is, with no ACCESS_CONFLICT mapping.
        /// </summary>
        public VirtResult OpeLparFrontPnlDump(CloudSessionInfo SessionInfo, VirtStopReq StopReq,CCloudLparData OpeLpar, out string ErrMsg)
        {
            ErrMsg = "";
            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            VirtResult ret;
            VirtErrInfo vErr;
            string ShSrcIp = VirtLib.GetHvmShSrcIp();
            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(OpeLpar.HvmIP));
            int HvmCmdNo;

            ret = cHvm.OprLPARFrontPanelDump(OpeLpar.HvmIP, ShSrcIp, OpeLpar.LparNo, out ErrMsg, out HvmCmdNo);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            ErrMsg = "";
            VirtEasyLparFunction easy = new VirtEasyLparFunction();
            ret = easy.GetHvmResult(OpeLpar.HvmIP, HvmCmdNo, HvmGetSpan, HvmGetLimit, out vErr, StopReq);
            if (ret != VirtResult.SUCCESS)
            {
                ErrMsg = vErr.GetMsg();
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Asks the HVM to dump itself, polls until the command finishes, then downloads the dump
        /// into the CloudData folder. The local file name depends only on the user ID and the HVM
        /// ID, so repeated dumps for the same pair target the same path.
        /// </summary>
        public VirtResult OpeHvmDumpToSys(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, out string ErrMsg)
        {
            ErrMsg = "";
            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            VirtResult ret;
            VirtErrInfo vErr;
            string file_id = "";

            // get export path
            string exportPath = Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH);

            //ユーザーID＋"_"＋HVM-ID＋".dmp"
            string file_Name = SessionInfo.UserID + "_" + OpeLpar.HvmID.Trim() + STR_EXPORT_FILEEXTENSION_d;
            string export_Name = exportPath + file_Name;

            // check system program data directory
            if (!Directory.Exists(exportPath))
            {
                Directory.CreateDirectory(exportPath);
            }

            string ShSrcIp = VirtLib.GetHvmShSrcIp();
            ZalroDex.Adapter.HVM.HVMAdapter cHvm = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(OpeLpar.HvmIP));
            int HvmCmdNo;

            ret = cHvm.OprHvmDumpToSystem(OpeLpar.HvmIP, ShSrcIp, out file_id, out ErrMsg, out HvmCmdNo);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            ErrMsg = "";
            VirtEasyLparFunction easy = new VirtEasyLparFunction();
            ret = easy.GetHvmResult(OpeLpar.HvmIP, HvmCmdNo, HvmGetSpan, HvmGetLimit, out vErr, StopReq);
            if (ret != VirtResult.SUCCESS)
            {
                ErrMsg = vErr.GetMsg();
                return ret;
            }

            // The download reports its own file_id, which replaces the one returned by the dump
            // command.
            ret = cHvm.GetHvmDumpDataNotLoop(OpeLpar.HvmIP, ShSrcIp, export_Name, out file_id, out ErrMsg);

            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        #endregion

        #region VgaスナップショットSnapShot

        /// <summary>
        /// Serialises web access to each HVM. It queues under the thread name, waits for its turn,
        /// and logs in with the HVM's FW update account or the configured one. It then fetches the
        /// VGA image for the LPAR. The finally block logs out if the login succeeded and always
        /// dequeues, unless the parameter check returned before the try.
        /// </summary>
        public VirtResult GetLparSnapShot(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, out Byte[] Image, out string ErrMsg)
        {
            ErrMsg = "";
            Image = new Byte[0];

            //Start HvmWebアクセス制御
            //url=https://[IPアドレス]/cgi-bin/login.cgi
            //Content-Type: application/x-www-form-urlencoded
            //Form=ID=[UserID] & PW=[Password] & Submit=

            // LogOutする。
            //url=https://[IPアドレス]/cgi-bin/logout.cgi

            VirtResult ret = VirtResult.EXCEPTION;
            HttpAdapter httpWeb = new HttpAdapter();
            httpWeb.StopReq = StopReq;
            HttpStatusCode code;
            string parm = "";
            string url = "";
            string responseText;
            bool isHvmLogin = false;
            // The current thread's name is the key in the per-HVM wait list; the same key is
            // removed again by StopHvmWebAccess in the finally block.
            string WaitKey = System.Threading.Thread.CurrentThread.Name;

            // Returning here, before the try, means nothing has been queued yet, so the finally
            // cleanup correctly does not run.
            if (SessionInfo == null || OpeLpar == null)
            {
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // WebAccess情報書き込み(遅れてきたリクエストを引っ掛ける)
                ret = SetHvmWebWaitList(OpeLpar.HvmIP, WaitKey);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                // タイムアウトの時間内に実行可能になるかをチェックする
                bool isTimeOut = true;
                // Each round checks for cancellation, then for its turn, then sleeps. For example,
                // 120 checks at 500 ms give up after about 60 s with TIMEOUT. The finally block
                // still removes the key.
                for (int ii = 0; ii < HVM_WEB_ACCESS_CHECK_COUNT; ii++)
                {
                    if (VirtStopReq.isNeedStop(StopReq))
                    {
                        return VirtResult.USER_CANCEL;
                    }

                    if (isHvmWebExecutable(OpeLpar.HvmIP, WaitKey))
                    {
                        isTimeOut = false;
                        break;
                    }
                    // Accessチェック間隔
                    System.Threading.Thread.Sleep(HVM_WEB_ACCESS_CHECK_INTERVAL);
                }

                if (isTimeOut)
                {
                    return VirtResult.TIMEOUT;
                }

                // Marks the HVM as being accessed just before the HTTP exchange starts.
                ret = StartHvmWebAccess(OpeLpar.HvmIP);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                //FW更新アカウント情報取得
                string UserId = SNAPSHOT_USER;
                string Password = SNAPSHOT_PASS;
                CHvmData HvmData;
                ret = rsc.GetHvmDataAll("", OpeLpar.HvmObjID, out HvmData);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
                // The HVM record's FW update account replaces the configured one when either its
                // user or its password is set. The stored password is decrypted with the TripleDES
                // helper, so a record with only a password set logs in with an empty user ID.
                if (!string.IsNullOrEmpty(HvmData.FwUpdateUser) || !string.IsNullOrEmpty(HvmData.FwUpdatePass))
                {
                    UserId = HvmData.FwUpdateUser;
                    Password = ZalroDex.Common.Sequrity.VirtSecurityTripleDES.Decrypt(HvmData.FwUpdatePass);
                }

                //Cookiesに言語情報を入れるのは再起動フラグを取得する上で必要
                url = string.Format(URL_LOGINC, OpeLpar.HvmIP);
                // The LANGUAGE_MODE cookie is attached to the login URL before the post. It
                // carries the HVM's language in lower case, or japanese when the record has none.
                if (string.IsNullOrEmpty(HvmData.Language))
                {
                    // 言語情報がなければ日本語を設定
                    httpWeb.SetCookie(url, "LANGUAGE_MODE", "japanese");
                }
                else
                {
                    //小文字にして、言語情報を入れる
                    httpWeb.SetCookie(url, "LANGUAGE_MODE", HvmData.Language.ToLower());
                }


                url = string.Format(URL_LOGINC, OpeLpar.HvmIP);
                // Both form values are URL-encoded and then joined into the post body by
                // MakePostStr.
                Hashtable textstr = new Hashtable();
                textstr = new Hashtable();
                textstr["ID"] = HttpUtility.UrlEncode(UserId);
                textstr["PW"] = HttpUtility.UrlEncode(Password);
                parm = httpWeb.MakePostStr(textstr);

                code = httpWeb.PostRequest(url, parm, out responseText);
                // Login succeeds only when the status is OK and the body points to the redirect
                // select page. Every other outcome returns LOGIN_ERROR, whether or not one of the
                // known error messages appears.
                if (code != HttpStatusCode.OK || !responseText.Contains("/redirect_select.html"))
                {
                    //エラー画面に文字列で判断する方法！
                    if (responseText.Contains(ErrLoginAuth_Ja))
                    {
                        return VirtResult.LOGIN_ERROR;
                    }
                    else if (responseText.Contains(ErrLoginAuth_En))
                    {
                        return VirtResult.LOGIN_ERROR;
                    }
                    return VirtResult.LOGIN_ERROR;
                }


                // Set only after a confirmed login, so the finally block sends a logout only when
                // an HVM web session exists.
                isHvmLogin = true;

                if (VirtStopReq.isNeedStop(StopReq))
                {
                    return VirtResult.USER_CANCEL;
                }
                System.Threading.Thread.Sleep(HttpReqWaitMSec);
                // Drops the CgiEndFlag cookie from the shared container before the image request
                // is sent.
                httpWeb.RemoveCoockie(url, "CgiEndFlag");


                //SnapShot採取
                //url=https://[IPアドレス]/cgi-bin/image.cgi?lpar=[Lpar番号]+[現在時刻を表す64ビット整数値]
                //単純にVGAのイメージを取ることだけをすればいいから、
                //VGAのWEB以外からのIPも受け取ることに応えている。
                url = string.Format(URL_VGAGET, OpeLpar.HvmIP, OpeLpar.LparNo, (ulong)DateTime.Now.ToBinary());
                Image = httpWeb.GetRequestImage(url);
                // A null image is reported as ERROR_RESPONSE; the finally block still logs out and
                // dequeues.
                if (Image == null)
                {
                    return VirtResult.ERROR_RESPONSE;
                }

                System.Threading.Thread.Sleep(HttpReqWaitMSec);

                return VirtResult.SUCCESS;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                VirtLog.ExceptionTrace(ex, "[GetLparSnapShot:" + OpeLpar.HvmIP + "]");
                if (VirtStopReq.isNeedStop(StopReq))
                {
                    return VirtResult.USER_CANCEL;
                }
                return VirtResult.EXCEPTION;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "[GetLparSnapShot:" + OpeLpar.HvmIP + "]");
                return VirtResult.EXCEPTION;
            }
            finally
            {
                // The logout uses a new adapter that shares the login adapter's cookie container,
                // so the HVM session cookies are sent with it. Its response is not checked.
                if (isHvmLogin)
                {
                    //ログアウト処理
                    url = string.Format(URL_LOGOUT, OpeLpar.HvmIP);
                    HttpAdapter httpLogout = new HttpAdapter();
                    httpLogout.StopReq = StopReq;

                    //Logoutするときに必要なCookie情報を入れる
                    httpLogout.cContainer = httpWeb.cContainer;

                    // As before the image request, the CgiEndFlag cookie is removed before the
                    // logout request is sent.
                    httpLogout.RemoveCoockie(url, "CgiEndFlag");
                    code = httpLogout.GetRequest(url, out responseText);
                }

                // WebAccessが終了したことを通知
                StopHvmWebAccess(OpeLpar.HvmIP, WaitKey);
            }
        }
        #endregion
    }
}
