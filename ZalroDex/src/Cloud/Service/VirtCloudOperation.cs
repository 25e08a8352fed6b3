/*
 * Handles one cloud request from receipt to response. ReceiveMessage checks the format version,
 * resolves the session and user, and for commands aimed at a single LPAR finds and checks that
 * LPAR. It then dispatches by command ID to a private handler, which calls the shared
 * VirtCloudFunction and maps its VirtResult to a return code and message on the CloudResponse.
 * Outcomes are recorded through OperationInfo or ServiceInfo, both of which feed
 * SetCloudServiceInfo to store and save an entry. After a dispatched command the session's access
 * time is refreshed, and the finally block resets the thread number set for the session.
 */
using System;
using System.Collections.Generic;
using System.Net;

using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.Common;
using ZalroDex.Common;
using ZalroDex.Adapter.TCP;

namespace ZalroDex.Cloud.Service
{
    /// <summary>
    /// VirtCloudOperationクラス
    /// </summary>
    public class VirtCloudOperation
    {
        /// <summary>
        /// The one VirtCloudFunction behind this object: session lookups, user and LPAR data, the
        /// handlers' operations and the stored service entries all go through this instance.
        /// </summary>
        private VirtCloudFunction vcf = new VirtCloudFunction();

        #region メソッド

        /// <summary>
        /// リクエストパケットを受信した際の処理
        /// </summary>
        /// <param name="remoteAddress">リモートIPアドレス</param>
        /// <param name="MngNo">運用スレッド通番</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        public void ReceiveMessage(IPAddress remoteAddress, uint MngNo, VirtStopReq StopReq, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo;
            string userID = "";
            // sessionInfo starts as a fresh object rather than null, so the access-time check and
            // the finally block can read SessionID even for a login, which never does a session
            // lookup.
            CloudSessionInfo sessionInfo = new CloudSessionInfo();
            // Only commands that pass the user and LPAR checks below replace this default with the
            // user's real LPAR entry before it goes to a handler.
            CCloudLparData lparData = new CCloudLparData();

            // res is built first so the out parameter is set on every path, including the catch
            // block, which writes its error code into whatever res holds when the exception
            // occurs.
            res = new CloudResponse(req.commandId, req.sessionId);

            try
            {
                // The version is compared as an exact string, so only "1.0" passes. Any other
                // value returns before any session work. The failure is stored with ServiceInfo
                // rather than OperationInfo because no user has been resolved yet.
                if (req.formatVersion != "1.0")
                {
                    VirtLog.OpeCldTrace(LogLevel.Error,
                      "[Command Version Error] CommandVersion={0}",
                      new object[] { req.formatVersion });
                    ServiceInfo(eServiceInfoPoint.Operation,
                        new VirtErrInfo(1895825415, eErrLevel.err));

                    errInfo = new VirtErrInfo(1879048193, eErrLevel.err);

                    res = new CloudResponse(req.commandId, req.sessionId);
                    res.returnCode = errInfo.ErrCode;
                    res.resultMessage = errInfo.GetMsg();
                    return;
                }

                userID = "";

                // A login has no session yet, so the user comes straight from the request's
                // loginId and the session lookup is skipped.
                if (req.commandId == CloudRequest.COMMAND_LOGIN)
                {
                    userID = req.loginId;
                }
                else
                {
                    // Every other command needs an enabled session. A lookup failure rejects the
                    // request at once, except for logout, which is let through to the last branch
                    // below so it is still dispatched.
                    rtn = vcf.GetCloudSessionEnableInfo(req.sessionId, out sessionInfo);
                    if (rtn != VirtResult.SUCCESS && req.commandId != CloudRequest.COMMAND_LOGOUT)
                    {
                        VirtLog.OpeCldTrace(LogLevel.Info,
                            "[Session is Invalid] SessionID={0} RequestId={1} LparName={2} VirtResult={3}",
                            new object[] { req.sessionId, req.commandId, req.lparName, rtn });

                        errInfo = new VirtErrInfo(1879048194, eErrLevel.err);

                        res = new CloudResponse(req.commandId, req.sessionId);
                        res.returnCode = errInfo.ErrCode;
                        res.resultMessage = errInfo.GetMsg();

                        return;
                    }
                    else if (rtn == VirtResult.SUCCESS)
                    {
                        // With a valid session, the user ID comes from the stored session, not
                        // from anything in the request.
                        userID = sessionInfo.UserID;

                        // 運用スレッドが接続管理対象の場合、接続管理情報に通番をセット
                        rtn = vcf.SetCleantThreadManageNo(sessionInfo.SessionID, MngNo);
                        // If the thread number cannot be stored, the request ends here with an
                        // error entry and response. The finally block still runs and writes 0 for
                        // the same session ID.
                        if (rtn != VirtResult.SUCCESS)
                        {
                            VirtLog.OpeCldTrace(LogLevel.Error,
                              "[Session Data Access Error] SessionID={0} RequestId={1} LparName={2} VirtResult={3}",
                              new object[] { req.sessionId, req.commandId, req.lparName, rtn });

                            ErrorInfo = "";
                            OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName,
                                new VirtErrInfo(1895825416, eErrLevel.err, ErrorInfo));

                            errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

                            res = new CloudResponse(req.commandId, req.sessionId);
                            res.returnCode = errInfo.ErrCode;
                            res.resultMessage = errInfo.GetMsg();

                            return;
                        }
                    }
                    else
                    {
                        // Reached only by a logout whose session is not enabled. A plain session
                        // lookup is tried just to name the user in traces and entries; if that
                        // fails too, the literal "User Unknown" is used and the logout still
                        // proceeds.
                        rtn = vcf.GetCloudSessionInfo(req.sessionId, out sessionInfo);
                        if (rtn == VirtResult.SUCCESS)
                        {
                            userID = sessionInfo.UserID;
                        }
                        else
                        {
                            userID = "User Unknown";
                        }
                    }
                }

                // ユーザ情報の取得
                if (req.commandId != CloudRequest.COMMAND_LOGIN && req.commandId != CloudRequest.COMMAND_LOGOUT && req.commandId != CloudRequest.COMMAND_LPAR_INFO_LIST)
                {
                    // Login, logout and the LPAR list are exempt. Every other command works on one
                    // named LPAR, so the user record must exist, must hold that LPAR, and the LPAR
                    // must pass CheckLparInfo before dispatch.
                    CCloudUserData userData;
                    rtn = vcf.GetCloudUser(userID, out userData);
                    if (rtn != VirtResult.SUCCESS)
                    {
                        VirtLog.OpeCldTrace(LogLevel.Info,
                            "[User information is not found] UserID={0} SessionID={1} RequestId={2} LparName={3}",
                            new object[] { userID, req.sessionId, req.commandId, req.lparName });

                        OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName,
                           new VirtErrInfo(1895825417, eErrLevel.err));

                        errInfo = new VirtErrInfo(1879048198, eErrLevel.err);

                        res = new CloudResponse(req.commandId, req.sessionId);
                        res.returnCode = errInfo.ErrCode;
                        res.resultMessage = errInfo.GetMsg();

                        return;
                    }

                    // The match is an exact, case-sensitive equality on LparName against the
                    // user's own list. For example, a request naming "LPAR2" from a user whose
                    // list holds only "LPAR1" gives null and the error below.
                    lparData = userData.ListLpar.Find(x => x.LparName == req.lparName);
                    if (lparData == null)
                    {
                        VirtLog.OpeCldTrace(LogLevel.Info,
                            "[Lpar information is not found] UserID={0} SessionID={1} RequestId={2} LparName={3}",
                            new object[] { userID, req.sessionId, req.commandId, req.lparName });

                        // The stored entry gets the LPAR name and the command ID converted by
                        // ChgCloudRequest_DtoG, so its message can name both.
                        object[] objdata = { req.lparName, VirtCloudFunction.ChgCloudRequest_DtoG(req.commandId) };

                        OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName,
                            new VirtErrInfo(1895825418, eErrLevel.err, objdata));

                        // This uses the same response code as a missing user, so the two cases
                        // look alike to the client. Only the stored entries (1895825417 versus
                        // 1895825418) and the traces tell them apart.
                        errInfo = new VirtErrInfo(1879048198, eErrLevel.err);

                        res = new CloudResponse(req.commandId, req.sessionId);
                        res.returnCode = errInfo.ErrCode;
                        res.resultMessage = errInfo.GetMsg();

                        return;
                    }

                    // Unlike the earlier early returns, the response code, message and detail text
                    // here come from CheckLparInfo through errInfo and ErrorInfo, not from a fixed
                    // code chosen in this method.
                    rtn = vcf.CheckLparInfo(sessionInfo, StopReq, lparData, out errInfo, out ErrorInfo);
                    if (rtn != VirtResult.SUCCESS)
                    {
                        object[] objdata = { req.lparName, VirtCloudFunction.ChgCloudRequest_DtoG(req.commandId) };
                        OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName,
                            new VirtErrInfo(1895825419, eErrLevel.err, objdata));

                        res = new CloudResponse(req.commandId, req.sessionId);
                        res.returnCode = errInfo.ErrCode;
                        res.resultMessage = errInfo.GetMsg();
                        res.ErrorInfo = ErrorInfo;

                        return;
                    }
                }

                VirtLog.OpeCldTrace(LogLevel.Info,
                    "[Processing Start] UserID={0} SessionID={1} RequestId={2} LparName={3}",
                    new object[] { userID, req.sessionId, req.commandId, req.lparName });

                // Each case calls a handler that builds res itself. The case then picks a separate
                // errInfo for the stored entry, so the entry's code and level can differ from the
                // code sent back.
                switch (req.commandId)
                {
                    case CloudRequest.COMMAND_LOGIN:              // ログイン要求電文
                        // NOT_FOUND and LOGIN_ERROR share one warning entry. CONNECT_OVER and
                        // ALREADY_LOGIN get their own warnings, and any other failure is stored at
                        // error level.
                        rtn = ReqLogin(req.loginId, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825420, eErrLevel.info);
                        else if (rtn == VirtResult.NOT_FOUND || rtn == VirtResult.LOGIN_ERROR)
                            errInfo = new VirtErrInfo(1895825442, eErrLevel.warn);
                        else if (rtn == VirtResult.CONNECT_OVER)
                            errInfo = new VirtErrInfo(1895825443, eErrLevel.warn);
                        else if (rtn == VirtResult.ALREADY_LOGIN)
                            errInfo = new VirtErrInfo(1895825451, eErrLevel.warn);
                        else
                            errInfo = new VirtErrInfo(1895825421, eErrLevel.err, "");
                        break;

                    case CloudRequest.COMMAND_LOGOUT:             // ログアウト要求電文
                        rtn = ReqLogout(req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825422, eErrLevel.info);
                        else
                            errInfo = new VirtErrInfo(1895825423, eErrLevel.err, "");
                        break;

                    case CloudRequest.COMMAND_LPAR_INFO_LIST:           // LPAR情報取得要求電文
                        // The LPAR list works from the session alone, so it skipped the per-LPAR
                        // checks above and lparData is not used.
                        rtn = GetLparInfo(sessionInfo, StopReq, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825425, eErrLevel.info);
                        else
                            errInfo = new VirtErrInfo(1895825426, eErrLevel.err, "");
                        break;

                    case CloudRequest.COMMAND_LPAR_POWER_ON:           // 運用開始要求電文
                        // A failed power-on caused by ACCESS_CONFLICT is stored as a warning, not
                        // an error. Every other failure is an error entry that carries the LPAR
                        // name.
                        rtn = OpeLparAct(sessionInfo, StopReq, lparData, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825427, eErrLevel.info, req.lparName);
                        else if (rtn == VirtResult.ACCESS_CONFLICT)
                            errInfo = new VirtErrInfo(1895825445, eErrLevel.warn, req.lparName);
                        else
                            errInfo = new VirtErrInfo(1895825428, eErrLevel.err, req.lparName, "");
                        break;

                    case CloudRequest.COMMAND_LPAR_POWER_OFF:         // 運用終了要求電文
                        rtn = OpeLparDeact(sessionInfo, StopReq, lparData, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825429, eErrLevel.info, req.lparName);
                        else if (rtn == VirtResult.ACCESS_CONFLICT)
                            errInfo = new VirtErrInfo(1895825446, eErrLevel.warn, req.lparName);
                        else
                            errInfo = new VirtErrInfo(1895825430, eErrLevel.err, req.lparName, "");
                        break;

                    case CloudRequest.COMMAND_LPAR_NMI_ISSUE:       // フロントパネルダンプ要求電文
                        // The front-panel dump has no separate conflict case, so any non-success
                        // result becomes the same error entry.
                        rtn = OpeLparFrontPnlDump(sessionInfo, StopReq, lparData, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825431, eErrLevel.info, req.lparName);
                        else
                            errInfo = new VirtErrInfo(1895825432, eErrLevel.err, req.lparName, "");
                        break;

                    case CloudRequest.COMMAND_LOGICAL_VGA_SNAPSHOT:
                        // For snapshots, LOGIN_ERROR and TIMEOUT each get their own stored error
                        // entry, while the handler's response code lumps them with other failures.
                        rtn = GetLparSnapShot(sessionInfo, StopReq, lparData, req, out res);
                        if (rtn == VirtResult.SUCCESS)
                            errInfo = new VirtErrInfo(1895825435, eErrLevel.info, req.lparName);
                        else if (rtn == VirtResult.LOGIN_ERROR)
                            errInfo = new VirtErrInfo(1895825444, eErrLevel.err, req.lparName);
                        else if (rtn == VirtResult.TIMEOUT)
                            errInfo = new VirtErrInfo(1895825449, eErrLevel.err, req.lparName);
                        else
                            errInfo = new VirtErrInfo(1895825436, eErrLevel.err, req.lparName, "");
                        break;
                    default:    //UnSupported
                        // An unknown command ID reaches no handler, so UN_SUPPORTED is set here
                        // and the response is built in place.
                        rtn = VirtResult.UN_SUPPORTED;
                        object[] obj = { req.commandId };
                        errInfo = new VirtErrInfo(1895825437, eErrLevel.err, obj);
                        errInfo = new VirtErrInfo(1879048193, eErrLevel.err);

                        res = new CloudResponse(req.commandId, req.sessionId);
                        res.returnCode = errInfo.ErrCode;
                        // The error text and the action text are joined by a CRLF, the same
                        // message layout the handlers use.
                        res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();

                        break;
                }

                // One operation entry is stored per dispatched command, success or failure, using
                // the errInfo picked in the switch.
                OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName, errInfo);

                VirtLog.OpeCldTrace(LogLevel.Info,
                    "[Processing End] UserID={0} SessionID={1} RequestId={2} LparName={3} VirtResult={4}",
                    new object[] { userID, req.sessionId, req.commandId, req.lparName, rtn });

                // Only a session that has an ID gets its last access time refreshed. A failure
                // here is logged and stored but leaves the response already built unchanged.
                if (sessionInfo.SessionID != null)
                {
                    rtn = vcf.UpdateAccessTime(sessionInfo.SessionID);
                    if (rtn != VirtResult.SUCCESS)
                    {
                        ServiceInfo(eServiceInfoPoint.Operation,
                            new VirtErrInfo(1895825439, eErrLevel.err, ""));

                        VirtLog.OpeCldTrace(LogLevel.Error,
                            "[LastAccessTime Update Error] SessionID={0} RequestId={1} LparName={2} VirtResult={3}",
                            new object[] { req.sessionId, req.commandId, req.lparName, rtn });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks, handlers or recording lands here. The trace is
                // built by string concatenation and includes the user, session, command and LPAR.
                VirtLog.ExceptionTrace(ex, "[Processing End] UserID=" + userID + ", SessionID=" + req.sessionId + " RequestId=" + req.commandId + " LparName=" + req.lparName);

                // The exception message is the third item, so the stored entry shows which LPAR,
                // which command and what failed.
                object[] objdata = { req.lparName, VirtCloudFunction.ChgCloudRequest_DtoG(req.commandId), ex.Message };

                OperationInfo(eServiceInfoPoint.Operation, userID, req.commandId, req.lparName,
                    new VirtErrInfo(1895825438, eErrLevel.err, objdata));

                // Only the code and message are overwritten; other fields a handler may already
                // have set on res stay as they are.
                errInfo = VirtErrInfo.InternalError;

                res.returnCode = errInfo.ErrCode;
                res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            }
            finally
            {
                // 運用スレッドが接続管理対象の場合、接続管理情報から通番を削除
                rtn = vcf.SetCleantThreadManageNo(sessionInfo.SessionID, 0);
            }
        }

        /// <summary>
        /// Cloud共有情報に情報を設定する
        /// </summary>
        /// <param name="InfoType">情報出力箇所</param>
        /// <param name="UserId">ユーザID</param>
        /// <param name="CommandId">要求ID</param>
        /// <param name="LparName">対象Lpar名</param>
        /// <param name="info">情報内容</param>
        public void OperationInfo(eServiceInfoPoint InfoType, string UserId, int CommandId, string LparName, VirtErrInfo info)
        {
            // A thin wrapper that reorders its arguments for SetCloudServiceInfo.
            SetCloudServiceInfo(InfoType, info, UserId, CommandId, LparName);
        }

        /// <summary>
        /// Cloud共有情報に情報を設定する
        /// </summary>
        /// <param name="InfoType">情報出力箇所</param>
        /// <param name="info">情報内容</param>
        public void ServiceInfo(eServiceInfoPoint InfoType, VirtErrInfo info)
        {
            // For entries not tied to a request, the user is "-", the command ID is 0 and the LPAR
            // name is empty.
            SetCloudServiceInfo(InfoType, info, "-", 0, "");
        }

        /// <summary>
        /// Cloud共有情報に情報を設定する
        /// </summary>
        /// <param name="InfoType">情報出力箇所</param>
        /// <param name="vErr">情報内容</param>
        /// <param name="UserId">ユーザID</param>
        /// <param name="CommandId">要求ID</param>
        /// <param name="LparName">Lpar名</param>
        private void SetCloudServiceInfo(eServiceInfoPoint InfoType, VirtErrInfo vErr, string UserId, int CommandId, string LparName)
        {
            VirtResult rtn;

            // Each entry is stamped with the local current time when it is built, not when the
            // request arrived.
            CloudServiceInfo setInfo = new CloudServiceInfo();
            setInfo.InfoTime = DateTime.Now;
            setInfo.InfoPoint = InfoType;
            setInfo.UserID = UserId;
            setInfo.CommandId = CommandId;
            setInfo.LparName = LparName;
            setInfo.Info = vErr;

            // Storing and saving are separate steps. A failure in either is only traced; nothing
            // is thrown or returned, so callers cannot see it.
            rtn = vcf.SetCloudServiceInfo(setInfo);
            if (rtn != VirtResult.SUCCESS)
            {
                VirtLog.OpeCldTrace(LogLevel.Error,
                    "[Set CloudServiceInfoe Error] InfoPoint={0} UserID={1} CommandId={2} LparName={3} VirtResult={4}",
                    new object[] { InfoType.ToString(), UserId, CommandId, LparName, rtn });
            }

            // The save runs even when the set step failed, so data already held is still written
            // out.
            rtn = vcf.SaveCloudServiceData();
            if (rtn != VirtResult.SUCCESS)
            {
                VirtLog.OpeCldTrace(LogLevel.Error,
                    "[Save CloudServiceInfoe Error] InfoPoint={0} UserID={1} CommandId={2} LparName={3} VirtResult={4}",
                    new object[] { InfoType.ToString(), UserId, CommandId, LparName, rtn });
            }
        }

        /// <summary>
        /// ユーザ認証要求電文の処理
        /// </summary>
        /// <param name="UserId">要求ユーザ</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult ReqLogin(string UserId, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;

            String sessionID;

            // 仮想サービスに対してのログイン処理
            rtn = vcf.Login(req.loginId, req.password, out sessionID);
            // The same VirtResult maps to different things in two places: here to the response
            // code, and in ReceiveMessage to the stored entry. A new result value needs a branch
            // in both, or it falls to the generic code 1879048200.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.NOT_FOUND || rtn == VirtResult.LOGIN_ERROR)
                errInfo = new VirtErrInfo(1879048196, eErrLevel.err);
            else if (rtn == VirtResult.CONNECT_OVER)
                errInfo = new VirtErrInfo(1879048197, eErrLevel.err);
            else if (rtn == VirtResult.ALREADY_LOGIN)
                errInfo = new VirtErrInfo(1879048203, eErrLevel.err);
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            // The response carries the session ID produced by Login, not the request's, so a
            // successful login returns its new session to the client.
            res = new CloudResponse(req.commandId, sessionID);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();

            return rtn;
        }

        /// <summary>
        /// ログアウト要求電文の処理
        /// </summary>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult ReqLogout(CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;

            // 仮想サービスに対してのログアウト処理
            rtn = vcf.Logout(req.sessionId);
            // Logout maps only LOCK_TIMEOUT and INVALID_PARAM specially; any other failure gets
            // the generic code.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            // The response echoes the request's session ID, since the logged-out session is not
            // looked up again here.
            res = new CloudResponse(req.commandId, req.sessionId);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();

            return rtn;
        }

        /// <summary>
        /// LPAR情報取得要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult GetLparInfo(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対してのLPAR情報取得処理
            List<LPARInfo> lparinfos = new List<LPARInfo>();
            // The empty list is replaced by whatever GetLparInfo puts out; only that output
            // reaches the response.
            rtn = vcf.GetLparInfo(SessionInfo, StopReq, out lparinfos);
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            // The list is attached whatever rtn is, so a failed call can still return entries
            // alongside the error code.
            res.lparInfoList = lparinfos;
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            // GetLparInfo gives no detail text, so ErrorInfo is the empty string set above.
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }

        /// <summary>
        /// 運用開始要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="OpeLpar">対象LPAR</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult OpeLparAct(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対しての運用開始要求処理
            rtn = vcf.OpeLparAct(SessionInfo, StopReq, OpeLpar, out ErrorInfo);
            // Power-on maps ACCESS_CONFLICT to its own response code, 1879048201, so a client can
            // tell a conflict from a generic failure.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.ACCESS_CONFLICT)
                errInfo = new VirtErrInfo(1879048201, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            // The session ID comes from SessionInfo, which ReceiveMessage filled from the
            // enabled-session lookup.
            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }

        /// <summary>
        /// 運用停止要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="OpeLpar">対象LPAR</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult OpeLparDeact(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対しての運用停止要求処理
            rtn = vcf.OpeLparDeact(SessionInfo, StopReq, OpeLpar, out ErrorInfo);
            // Power-off uses the same mapping as power-on, including the separate conflict code.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.ACCESS_CONFLICT)
                errInfo = new VirtErrInfo(1879048201, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            // The detail text from OpeLparDeact goes back as is, whether the call succeeded or
            // not.
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }

        /// <summary>
        /// FrontPannel要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="OpeLpar">対象LPAR</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult OpeLparFrontPnlDump(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対してのFrontPannelダンプ要求処理
            rtn = vcf.OpeLparFrontPnlDump(SessionInfo, StopReq, OpeLpar, out ErrorInfo);
            // There is no ACCESS_CONFLICT branch here, so a conflict falls to the generic code
            // 1879048200.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }

        /// <summary>
        /// 【未使用】HVMダンプ要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="OpeLpar">対象LPAR</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult OpeHvmDumpToSys(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対してのHVMダンプ要求処理
            rtn = vcf.OpeHvmDumpToSys(SessionInfo, StopReq, OpeLpar, out ErrorInfo);
            // The branch order matters: a lock timeout is checked first. Next, IndexOf greater
            // than zero on the fixed code text in ErrorInfo picks the same response code the other
            // handlers give ACCESS_CONFLICT, and that test is made before INVALID_PARAM.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (ErrorInfo.IndexOf("0x00340002") > 0)
                errInfo = new VirtErrInfo(1879048201, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }

        /// <summary>
        /// SnapShot要求電文の処理
        /// </summary>
        /// <param name="SessionInfo">セッション情報</param>
        /// <param name="StopReq">停止トリガー要求フラグ</param>
        /// <param name="OpeLpar">対象LPAR</param>
        /// <param name="req">要求電文構造体</param>
        /// <param name="res">返送用パケット構造体</param>
        private VirtResult GetLparSnapShot(CloudSessionInfo SessionInfo, VirtStopReq StopReq, CCloudLparData OpeLpar, CloudRequest req, out CloudResponse res)
        {
            VirtResult rtn;
            Byte[] Snapshot;
            VirtErrInfo errInfo;
            String ErrorInfo = "";

            // 仮想サービスに対してのSnapShot取得要求処理
            rtn = vcf.GetLparSnapShot(SessionInfo, StopReq, OpeLpar, out Snapshot, out ErrorInfo);
            // LOGIN_ERROR and TIMEOUT have no branch here and get the generic code, even though
            // ReceiveMessage stores them as distinct entries.
            if (rtn == VirtResult.SUCCESS)
                errInfo = VirtErrInfo.Success;
            else if (rtn == VirtResult.LOCK_TIMEOUT)
                errInfo = new VirtErrInfo(4294963458, eErrLevel.err);
            else if (rtn == VirtResult.INVALID_PARAM)
                errInfo = new VirtErrInfo(1879048202, eErrLevel.err);
            else
                errInfo = new VirtErrInfo(1879048200, eErrLevel.err);

            res = new CloudResponse(req.commandId, SessionInfo.SessionID);
            // The image bytes from GetLparSnapShot are attached whatever rtn is, so the response
            // holds whatever that call put out.
            res.imageData = Snapshot;
            res.returnCode = errInfo.ErrCode;
            res.resultMessage = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
            res.ErrorInfo = ErrorInfo;

            return rtn;
        }
        #endregion
    }
}
