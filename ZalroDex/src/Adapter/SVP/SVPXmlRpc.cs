/*
 * Holds one XML-RPC session with an SVP host and sends requests to it as HTTP POSTs. The
 * constructor only stores the host and credentials. login must succeed first, because it creates
 * the HttpAdapter and the rpcSession that every later request reads. Each request method follows
 * the same path: check the stop request, build the URL with makeUrl and the XML body with
 * svpXmlRpcRequest, post it, check the stop request again, map a non-OK status to CONNECT_ERROR,
 * then let XmlRpcLoader judge the common response code. The last request and response bodies stay
 * in ReqText and OutHtml, and Dispose logs out once if a session exists.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

using ZalroDex.Adapter.SVP.XmlRpc;
using ZalroDex.Adapter.Http;
using ZalroDex.Common;
using ZalroDex.Common.XmlRpc;

namespace ZalroDex.Adapter.SVP
{
    internal class SVPXmlRpc : System.IDisposable
    {
        private const string URL_SUFFIX_XMLRPC = "/service/rpc";
        private const string URL_SUFFIX_XMLSSO = "/service/sso";
        public const Int32 HTTP_PORT_DEF = 80;
        public const Int32 HTTPS_PORT_DEF = 443;
        /// <summary>
        /// Set under ConnectLock in Dispose, so a second Dispose call returns at once and logout
        /// runs at most once per instance.
        /// </summary>
        private bool isDisposed = false;
        private readonly object ConnectLock = new object();
        private HttpAdapter http;
        /// <summary>
        /// Stays null until login reads a session ID, and becomes null again after a logout that
        /// gets an OK status. Dispose uses null to skip logout. The body builders advance its
        /// seqNum on every request.
        /// </summary>
        public rpcSession session;
        /// <summary>
        /// login hands this same object to the HttpAdapter. A cancel set here is therefore seen by
        /// the adapter and by the checks before and after each post.
        /// </summary>
        public VirtStopReq StopReq = new VirtStopReq();
        private String _SvpIp;
        private String _UserName;
        private String _Pass;
        /// <summary>
        /// Copied into the session only when login calls createRpcSession, so it must be set before
        /// login. Later changes do not reach the current session.
        /// </summary>
        public Int32 ConType;
        /// <summary>
        /// Body of the most recent request, overwritten by every call.
        /// </summary>
        public String ReqText;
        /// <summary>
        /// Raw body of the most recent reply. PostRequest writes it through its out parameter, so
        /// it is filled even when the status is not OK.
        /// </summary>
        public String OutHtml;

#region Dispose処理
        /// <summary>
        /// 接続先HOSTと切断処理
        /// </summary>
        public void Dispose()
        {
            VirtErrInfo vErr;

            // The lock makes the check and the set of isDisposed one step, so two threads calling
            // Dispose cannot both send a logout.
            lock (ConnectLock)
            {
                if (isDisposed)
                    return;

                // Set before logging out, so Dispose is not tried again even if the logout fails.
                isDisposed = true;

                if (session != null)
                {
                    try
                    {
                        // logout reports HTTP failures through its result and vErr. The catch
                        // below logs anything thrown instead of letting it leave Dispose.
                        logout(out vErr);
                        VirtLog.SvpATrace(LogLevel.Info, "[Svp Logout] RC:{0}", vErr.GetMsgWithEC());
                    }
                    catch (Exception e)
                    {
                        VirtLog.ExceptionTrace(e, "host=" + this._SvpIp + " user=" + this._UserName);
                    }
                }
            }
        }
#endregion


        /// <summary>
        /// Kept private so that callers have to supply the host and credentials.
        /// </summary>
        private SVPXmlRpc()
        {

        }
        /// <summary>
        /// Only stores the values. No connection is made until login.
        /// </summary>
        public SVPXmlRpc(String SvpIp, String UserName, String Pass)
        {
            _SvpIp = SvpIp;
            _UserName = UserName;
            _Pass = Pass;
        }

        /// <summary>
        /// Cookie container of the current adapter, or null before login. logout replaces the
        /// adapter, so after a logout this returns the new adapter's container.
        /// </summary>
        public CookieContainer cContainer
        {
            get
            {
                if (http != null)
                    return http.cContainer;
                return null;
            }
        }
        public HttpAdapter httpa
        {
            get { return http; }
        }
        /// <summary>
        /// Overload for the regular RPC endpoint.
        /// </summary>
        public static String makeUrl(rpcSession sess, String method)
        {
            return makeUrl(sess, method, "rpc");
        }
        public static String makeUrl(rpcSession sess, String method, String type)
        {
            String Url = getRootUrl(sess.SvpIp);
            if (type == "rpc")
                Url += URL_SUFFIX_XMLRPC;
            else if (type == "sso")
                Url += URL_SUFFIX_XMLSSO;

            if (!String.IsNullOrEmpty(method))
                Url += "?request=" + method;
            return Url;
        }
        public static String getRootUrl(String _ip)
        {
            String url;
            String Scheme = VirtInitialValue.GetStringInitialValue("SVP XMLRPC Scheme", "https");
            String Port = VirtInitialValue.GetStringInitialValue("SVP XMLRPC Port", "");

            url = Scheme + "://" + _ip;
            if (!String.IsNullOrEmpty(Port))
                url += ":" +Port;

            return url;
        }

        /// <summary>
        /// Builds a session with an empty session ID and seqNum 1. makeLoginXml then resets seqNum
        /// to 0.
        /// </summary>
        private rpcSession createRpcSession()
        {
            rpcSession sess = new rpcSession();

            sess.SvpIp      = this._SvpIp;
            sess.UserName   = this._UserName;
            sess.Pass       = this._Pass;
            sess.connectionType = this.ConType;

            sess.SessionId  = "";
            sess.seqNum     = 1;

            return sess;
        }
        /// <summary>
        /// Posts svp.login. Only when every check passes does it store the new session with the ID
        /// taken from the reply.
        /// </summary>
        public VirtResult login(out VirtErrInfo vErr)
        {
            // Cleared first, so a failed login leaves no session behind and Dispose will not try
            // to log it out.
            this.session = null;
            try
            {
                VirtResult  vRes;
                rpcSession  sess;
                String Url = "";
                String postStr = "";

                sess = this.createRpcSession();

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                // A new adapter is made for each login. Its timeout is GetSvpTO seconds times
                // 1000, so 30 becomes 30000 ms.
                this.http = new HttpAdapter();
                this.http.TimeOutMSec = VirtLib.GetSvpTO() * 1000;
                this.http.StopReq = StopReq;
                Url = makeUrl(sess, SvpXmlRpcMethod.RPC_METHOD_LOGIN);                
                this.http.ContentType = "application/xml";
                postStr = svpXmlRpcRequest.makeLoginXml(sess);
                ReqText = postStr;

                // Blocks until a reply arrives or the request times out. The stop check that
                // follows catches a cancel made in the meantime.
                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_LOGIN, Url, HttpStatus, postStr, OutHtml, http);

                    // A negative value is not an HTTP code, so the adapter's ErrorInfo text is
                    // reported. Otherwise the status name is reported.
                    if (0 > (Int32)HttpStatus)
                    {
                        vErr = VirtErrInfo.InvalidParam1(SvpXmlRpcMethod.RPC_METHOD_LOGIN, this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ "+ HttpStatus+ " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }


                XmlRpcLoader xmlLdr;
                xmlLdr = new XmlRpcLoader(OutHtml);

                // checkResponseCodeCommon judges the reply body, and any error result it gives is
                // returned unchanged.
                vRes = xmlLdr.checkResponseCodeCommon(out vErr);
                if (vRes.isError())
                {
                    return vRes;
                }


                // A response code of "1" passes the common check but is still treated here as a
                // failed login.
                if (xmlLdr.responseCode == "1")
                {
                    vErr = VirtErrInfo.InvalidParam1("ResponseCode", xmlLdr.responseCode);
                    return VirtResult.ERROR_RESPONSE;
                }

                // The session ID is read as base64 text from the sessionID member of the reply
                // struct. The SessionId setter then trims line breaks from both ends.
                XmlNode reNode = XmlRpcUtil.getStructMember(xmlLdr.replyEntry, "sessionID");

                // session becomes non-null only here, after every check has passed.
                this.session = sess;
                this.session.SessionId = XmlRpcUtil.getValue(reNode, eValueType.TYPE_BASE64);
            }
            catch (Exception xmle)
            {
                // Any exception, including a malformed reply, ends as EXCEPTION with
                // InternalError, and session stays null.
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        #region SVP リクエスト
        /// <summary>
        /// Needs a successful login first, since it uses the session and http that login left. On
        /// success it hands back the reply loader in info. info stays null on every failure path.
        /// </summary>
        public VirtResult partitionIngoGet(List<Int32> lstPNum, out VirtErrInfo vErr, out XmlRpcLoader info)
        {
            info = null;
            try
            {
                VirtResult vRes;
                String Url = "";
                String postStr = "";

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                // Building the body increments session.seqNum, so each request carries the next
                // number.
                Url = Url = makeUrl(this.session, SvpXmlRpcMethod.RPC_METHOD_PARTITION_INFO_GET);
                this.http.ContentType = "application/xml";
                postStr = svpXmlRpcRequest.makePartitionInfoGetXml(session, lstPNum);
                this.ReqText = postStr;

                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_PARTITION_INFO_GET, Url, HttpStatus, postStr, OutHtml, http);

                    if ((Int32)HttpStatus < 0)
                    {
                        vErr = VirtErrInfo.InvalidParam1(SvpXmlRpcMethod.RPC_METHOD_PARTITION_INFO_GET, this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ " + HttpStatus + " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }

                XmlRpcLoader xmlLdr;
                xmlLdr = new XmlRpcLoader(OutHtml);

                vRes = xmlLdr.checkResponseCodeCommon(out vErr);
                if (vRes.isError())
                {
                    return vRes;
                }

                info = xmlLdr;
            }
            catch (Exception xmle)
            {
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Works like partitionIngoGet, but servletType selects the URL path through makeUrl. A
        /// value other than "rpc" or "sso" posts to the root URL.
        /// </summary>
        public VirtResult partitionKvmIngoGet(List<Int32> lstPNum, String servletType, out VirtErrInfo vErr, out XmlRpcLoader info)
        {
            info = null;
            try
            {
                VirtResult vRes;
                String Url = "";
                String postStr = "";

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                Url = Url = makeUrl(this.session, SvpXmlRpcMethod.RPC_METHOD_PARTITION_KVM_INFO_GET, servletType);
                this.http.ContentType = "application/xml";
                postStr = svpXmlRpcRequest.makePartitionKvmInfoGetXml(session, lstPNum);
                this.ReqText = postStr;

                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_PARTITION_KVM_INFO_GET, Url, HttpStatus, postStr, OutHtml, http);

                    if ((Int32)HttpStatus < 0)
                    {
                        vErr = VirtErrInfo.InvalidParam1(SvpXmlRpcMethod.RPC_METHOD_PARTITION_KVM_INFO_GET, this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ " + HttpStatus + " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }

                XmlRpcLoader xmlLdr;
                xmlLdr = new XmlRpcLoader(OutHtml);

                vRes = xmlLdr.checkResponseCodeCommon(out vErr);
                if (vRes.isError())
                {
                    return vRes;
                }

                info = xmlLdr;
            }
            catch (Exception xmle)
            {
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }


        /// <summary>
        /// Runs Cmd on partition pNum with timeout to. The reply is only checked for its response
        /// code, and its text stays in OutHtml for the caller.
        /// </summary>
        public VirtResult HvmSh(Int32 pNum, Int32 to, String Cmd, String stdIn, out VirtErrInfo vErr)
        {
            try
            {
                VirtResult vRes;
                String Url = "";
                String postStr = "";

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                Url = Url = makeUrl(this.session, SvpXmlRpcMethod.RPC_METHOD_SVP_HVMSH_EXECUTE);
                this.http.ContentType = "application/xml";

                // The command and its input are logged as plain text before they are encoded.
                VirtLog.HttpTrace(LogLevel.Info, "HvmSh Cmd: " + Cmd + "  StdIn: " + stdIn);
                postStr = svpXmlRpcRequest.makeHvmShXml(session, pNum, to, Cmd, stdIn);
                this.ReqText = postStr;

                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_SVP_HVMSH_EXECUTE, Url, HttpStatus, postStr, OutHtml, http);

                    if ((Int32)HttpStatus < 0)
                    {
                        vErr = VirtErrInfo.InvalidParam1("svp.hvmsh.execute", this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ " + HttpStatus + " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }
                
                XmlRpcLoader xmlLdr;
                xmlLdr = new XmlRpcLoader(OutHtml);

                vRes = xmlLdr.checkResponseCodeCommon(out vErr);
                if (vRes.isError())
                {
                    return vRes;
                }
            }
            catch (Exception xmle)
            {
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Posts XML built by the caller. setSession overwrites its header connectionType,
        /// sessionID and sequenceNumber with the session's values. The method is empty, so the URL
        /// has no request query.
        /// </summary>
        public VirtResult anyRequest(String XmlCmd, out VirtErrInfo vErr)
        {
            try
            {
                VirtResult vRes;
                String Url = "";
                String postStr = "";

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                Url = Url = makeUrl(this.session, "");
                this.http.ContentType = "application/xml";

                VirtLog.HttpTrace(LogLevel.Info, "anyRequest XmlCmd: " + XmlCmd);
                postStr = svpXmlRpcRequest.setSession(session, XmlCmd);
                this.ReqText = postStr;

                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                //User操作で中断した場合はここで返る
                if (VirtStopReq.isNeedStop(this.StopReq))
                {
                    vErr = VirtErrInfo.UserCancel;
                    return VirtResult.USER_CANCEL;
                }

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_SVP_HVMSH_EXECUTE, Url, HttpStatus, postStr, OutHtml, http);

                    if ((Int32)HttpStatus < 0)
                    {
                        vErr = VirtErrInfo.InvalidParam1("svp.hvmsh.execute", this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ " + HttpStatus + " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }

                XmlRpcLoader xmlLdr;
                xmlLdr = new XmlRpcLoader(OutHtml);

                vRes = xmlLdr.checkResponseCodeCommon(out vErr);
                if (vRes.isError())
                {
                    return vRes;
                }
            }
            catch (Exception xmle)
            {
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Has no stop checks, so it still runs after a cancel, as Dispose needs. session is
        /// cleared only when the status is OK. On any failure it is kept.
        /// </summary>
        public VirtResult logout(out VirtErrInfo vErr)
        {
            try
            {
                String Url = "";
                String postStr = "";

                // Replaces http with a new adapter. The timeout and stop request that login set
                // are not applied to it.
                this.http = new HttpAdapter();
                Url = Url = makeUrl(this.session, SvpXmlRpcMethod.RPC_METHOD_LOGOUT);
                this.http.ContentType = "application/xml";
                postStr = svpXmlRpcRequest.makeLogoutXml(session);
                this.ReqText = postStr;

                HttpStatusCode HttpStatus = this.http.PostRequest(Url, postStr, out OutHtml);

                if (HttpStatus != HttpStatusCode.OK)
                {
                    DumpLog(LogLevel.Error, SvpXmlRpcMethod.RPC_METHOD_LOGOUT, Url, HttpStatus, postStr, OutHtml, http);

                    if ((Int32)HttpStatus < 0)
                    {
                        vErr = VirtErrInfo.InvalidParam1(SvpXmlRpcMethod.RPC_METHOD_LOGOUT, this.http.ErrorInfo);
                    }
                    else
                    {
                        vErr = VirtErrInfo.InvalidParam1("HTTP Status Code", HttpStatus.ToString() + "[ " + HttpStatus + " ]");
                    }

                    return VirtResult.CONNECT_ERROR;
                }

                session = null;
            }
            catch (Exception xmle)
            {
                VirtLog.ExceptionTrace(xmle, "");
                vErr = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            vErr = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        #endregion SVP リクエスト


        /// <summary>
        /// Writes one trace line with the host, the function name, the URL and the status code.
        /// </summary>
        private void DumpLog(LogLevel level, String Fnc, String Url, HttpStatusCode HttpStatus, String PostStr, String OutHtml, HttpAdapter http)
        {
            StringBuilder dumpStr   = new StringBuilder();

            dumpStr.Append("StatusCode :" + HttpStatus + "  \n");

            VirtLog.SrvTrace(level, "[RKvmWebSso:{0}] [{1}][URL]:{2} {3}", _SvpIp, Fnc, Url, dumpStr.ToString());
        }
    }
}
