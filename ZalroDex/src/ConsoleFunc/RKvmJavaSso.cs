/*
 * Opens a remote KVM console for one partition through single sign-on over the SVP XML-RPC
 * connection. OpenFromSVP logs in and queries partition and KVM information. It requires three
 * capability flags to be true, then requests a login URL through the session's HTTP adapter, saves
 * the returned JNLP text to a temporary file and starts it. Failures come back as ERROR_RESPONSE,
 * NOT_READY or EXCEPTION, with detail in vErr. Once login has succeeded, logout runs in the
 * finally block on every exit path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZalroDex.Common;
using ZalroDex.Common.XmlRpc;
using ZalroDex.Adapter.SVP;
using ZalroDex.Adapter.Http;

namespace ZalroDex.ConsoleFunc
{
    /// <summary>
    /// Holds the SVP address and credentials given to the public constructor; the private
    /// parameterless constructor keeps instances from being created without them.
    /// </summary>
    public class RKvmJavaSso
    {
        /// <summary> SVP通信Ip取得用取得先アドレス </summary>
        private string _Ip;
        /// <summary> SVP通信Ip取得用認証 </summary>
        private string _UserName;
        /// <summary> SVP通信Ip取得用認証 </summary>
        private string _Pass;

        /// <summary> 途中停止要求の有無 </summary>
        public VirtStopReq StopReq = new VirtStopReq();

        /// <summary> コンストラクタ </summary>
        private RKvmJavaSso() { }
        /// <summary> コンストラクタ </summary>
        /// <param name="Ip">対象IPアドレス</param>
        /// <param name="UserName">ロケーションID</param>
        /// <param name="Pass">SOAP認証パスワード</param>
        public RKvmJavaSso(string Ip, string UserName, string Pass)
        {
            _Ip = Ip;
            _UserName = UserName;
            _Pass = Pass;
        }

        /// <summary> デバッグ用SVP通信オープン時にJava起動が行われない </summary>
        public bool DebugNoOpenJava = false;

        /// <summary>
        /// SSO接続によるRKVMJavaコンソールを起動する。
        /// </summary>
        /// <param name="pNum">対象LPAR番号</param>      
        /// <param name="vErr">戻り詳細</param>
        public VirtResult OpenFromSVP(int pNum, out VirtErrInfo vErr)
        {
            {
                // SVP接続
                using (SVPXmlRpc rpc = new SVPXmlRpc(_Ip, _UserName, _Pass))
                {
                    // Passes this instance's StopReq to the RPC connection before login, so it is
                    // in place for every call that follows.
                    rpc.StopReq = StopReq;
                    rpc.ConType = SVPRpcConType.header;

                    //ログイン処理
                    try
                    {
                        // A failed login returns before the second try block is entered, so its
                        // finally and therefore logout are not reached; the using block still
                        // disposes rpc.
                        rpc.login(out vErr);
                        //失敗したら即終了
                        if (vErr.isSuccess() == false) return VirtResult.ERROR_RESPONSE;
                    }
                    catch (Exception e)
                    {
                        //失敗したら
                        VirtLog.ExceptionTrace(e);
                        // Exceptions from login are logged and reported as InternalError with
                        // EXCEPTION, again without logout.
                        vErr = VirtErrInfo.InternalError;
                        return VirtResult.EXCEPTION;
                    }

                    XmlRpcLoader xmlLoader;
                    XmlRpcLoader xmlLoader_ssoSupport;

                    VirtErrInfo rpcErr;
                    try
                    {
                        // パーティション情報取得
                        List<int> pIDList = new List<int>();
                        pIDList.Add(pNum);
                        // Partition info is requested for a one-element list holding just pNum.
                        rpc.partitionIngoGet(pIDList, out vErr, out xmlLoader);
                        if (vErr.isSuccess() == false) return VirtResult.ERROR_RESPONSE;

                        XmlDocument xmlDoc = XmlChanger.convertRpcToStruct(xmlLoader.replyEntry);

                        // KVM SSO対応チェック
                        bool ssoSupport = XmlChanger.getBoolean(xmlDoc.SelectSingleNode("/params/partitionInfoList/parHwConfig/capabilityInfo/remoteKvmSso"));
                        // This check and the two below return NOT_READY rather than
                        // ERROR_RESPONSE: the calls succeeded but the partition lacks a required
                        // capability, and vErr names the flag that failed.
                        if (ssoSupport == false)
                        {
                            VirtLog.SrvTrace(LogLevel.Info, "[KVM SSO SVP]  Ip:{0}  pNum:{1} ssoSupport:{2}", _Ip, pNum, ssoSupport);
                            vErr = VirtErrInfo.InvalidParam1("ssoSupport", ssoSupport.ToString()); return VirtResult.NOT_READY;
                        }

                        // パーティション内情報取得
                        rpc.partitionKvmIngoGet(pIDList, "sso", out vErr, out xmlLoader_ssoSupport);
                        if (vErr.isSuccess() == false) return VirtResult.ERROR_RESPONSE;

                        XmlDocument xmlDoc_ssoSupport = XmlChanger.convertRpcToStruct(xmlLoader_ssoSupport.replyEntry);

                        // KVM SSO対応チェック
                        bool support = XmlChanger.getBoolean(xmlDoc_ssoSupport.SelectSingleNode("/params/targetList/support"));
                        if (support == false)
                        {
                            VirtLog.SrvTrace(LogLevel.Info, "[KVM SSO SVP]  Ip:{0}  pNum:{1} support:{2}", _Ip, pNum, support);
                            vErr = VirtErrInfo.InvalidParam1("support", support.ToString()); return VirtResult.NOT_READY;
                        }

                        // KVM SSO対応チェック(SVP接続のみ)
                        bool webRkvmSupport = XmlChanger.getBoolean(xmlDoc_ssoSupport.SelectSingleNode("/params/targetList/webRkvmSupport"));
                        if (webRkvmSupport == false)
                        {
                            VirtLog.SrvTrace(LogLevel.Info, "[KVM SSO SVP]  Ip:{0}  pNum:{1} webRkvmSupport:{2}", _Ip, pNum, webRkvmSupport);
                            vErr = VirtErrInfo.InvalidParam1("webRkvmSupport", webRkvmSupport.ToString()); return VirtResult.NOT_READY;
                        }

                        // SSO 起動URLゲット                        
                        string rootUrl = SVPXmlRpc.getRootUrl(_Ip);
                        // Example: pNum 3 gives rootUrl +
                        // "/rproxy/BMC_3/ssocmd/login?target=BMC_3".
                        string ssoUrl = rootUrl + "/rproxy/BMC_" + pNum + "/ssocmd/login?target=BMC_" + pNum;

                        // httpアクセスアダプタ
                        HttpAdapter http = rpc.httpa;
                        // The GET goes through the adapter taken from the logged-in rpc object;
                        // ssoJnlpData receives the response body.
                        string ssoJnlpData;

                        // SSO 起動URLにアクセスして、KVM起動用jnlpファイルを得る
                        System.Net.HttpStatusCode httpStat = http.GetRequest(ssoUrl, out ssoJnlpData);
                        // Any status other than 200 OK, including other 2xx codes, ends with
                        // ERROR_RESPONSE.
                        if (httpStat != System.Net.HttpStatusCode.OK)
                        {
                            VirtLog.SrvTrace(LogLevel.Info, "[KVM SSO SVP]  ssoUrl:{0}  HttpStatusCode:{1}", ssoUrl, httpStat);
                            vErr = VirtErrInfo.InvalidParam1("HttpStatusCode", httpStat.ToString()); return VirtResult.ERROR_RESPONSE;
                        }
                        // Both sides are upper-cased, so the check ignores case but still needs an
                        // exact match: a content type carrying extra parameters is rejected, and a
                        // null RespContentType would throw into the catch below.
                        if (http.RespContentType.ToUpper() != "application/x-java-jnlp-file".ToUpper())
                        {
                            VirtLog.SrvTrace(LogLevel.Info, "[KVM SSO SVP]  ssoUrl:{0}  RespContentType:{1}", ssoUrl, http.RespContentType);
                            vErr = VirtErrInfo.InvalidParam1("ContentType", http.RespContentType.ToString()); return VirtResult.ERROR_RESPONSE;
                        }

                        // SSOデータを保存するファイル名
                        string ssoJnlpDir = VirtLib.GetFullPathByExeDir(@"..\TmpData\KvmTmp");
                        // The name depends only on Ip and pNum; for pNum 3 it is "_" + Ip +
                        // "_3.jnlp". File.CreateText overwrites an existing file, so repeated
                        // launches for the same partition reuse one file.
                        string ssoJnlpFile = "_" + _Ip + "_" + pNum + ".jnlp";
                        string ssoJnlpFullPath = ssoJnlpDir + "\\" + ssoJnlpFile;

                        // 一時保存用ディレクトリがなければ作成する。
                        DirectoryInfo dInfo = new DirectoryInfo(ssoJnlpDir);
                        // The directory is created on first use; DirectoryInfo.Create also builds
                        // any missing parent directories.
                        if (dInfo.Exists == false)
                        {
                            dInfo.Create();
                        }

                        // KVM起動用jnlpファイルを一時保存ディレクトリに保存する
                        using (StreamWriter sw = File.CreateText(ssoJnlpFullPath))
                        {
                            sw.AutoFlush = true;
                            sw.Write(ssoJnlpData);
                            sw.Close();
                        }

                        // With DebugNoOpenJava set, the file is still written and SUCCESS is still
                        // returned; only the launch is skipped.
                        if (DebugNoOpenJava == false)
                        {
                            // KVMJavaプロセスを起動する
                            System.Diagnostics.Process.Start(ssoJnlpFullPath);
                        }

                        // 終了ステータスを戻す
                        vErr = VirtErrInfo.Success;
                        // Returning here still runs the finally block, so logout follows success
                        // as well.
                        return VirtResult.SUCCESS;
                    }
                    catch (Exception e)
                    {
                        //失敗したら
                        VirtLog.ExceptionTrace(e);
                        // Any exception after login, including file-writing or process-start
                        // errors, is logged and reported as EXCEPTION.
                        vErr = VirtErrInfo.InternalError;
                        return VirtResult.EXCEPTION;
                    }
                    finally
                    {
                        //ログ出勝（関数内で例外補足されるので、tryは不要）
                        rpc.logout(out rpcErr);
                    }
                }
            }
        }
    }
}
