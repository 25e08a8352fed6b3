/*
 * Sends HTTP requests through HttpWebRequest: form POSTs, multipart file uploads, and GETs that
 * return text or image bytes, with one cookie container shared by every call on an instance. Each
 * request method resets WebStatus, logs the request, builds a proxy-less HttpWebRequest, and polls
 * isStopReq at fixed points so a caller can abort. On success it records the response content
 * type, copies each Set-Cookie name and value into the container, then rebuilds the container for
 * that host with ReSetCookieDomain. Failures go through GetError, which yields an HTTP status or a
 * negative code plus an HTML error page, and a finally block logs the outcome with the cookies
 * held for the URL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using ZalroDex.Common;

namespace ZalroDex.Adapter.Http
{
    /// <summary>
    /// Results of a call are not only in the return value: WebStatus, ErrorInfo, RespContentType
    /// and cContainer are instance fields that each request overwrites, so they describe the most
    /// recent call on this instance.
    /// </summary>
    public class HttpAdapter
    {
        #region 定数
        public const string CONTENTTYPE_XML = "application/xml";
        /// <summary>
        /// GetError and MakeErrorHtml fill this with string.Format, putting the title in {0} and
        /// the detail text in {1}. Those two placeholders are the only braces in the template, so
        /// any literal brace added to it would have to be doubled.
        /// </summary>
        private const string ErrorHtmlFormat = @"<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 3.2 Final//EN'><html><head><meta HTTP-EQUIV='Content-Type' Content='text-html; charset=shift_jis'><title>Communication Error</title></head><body bgcolor='white'><table width='400' cellpadding='3' cellspacing='5'><tr><td id='tableProps2' align='left' valign='middle' width='360'><h1 id='textSection1' style='COLOR: black; font-style:normal; font-variant:normal; line-height:15pt; font-size:13pt; font-family:MS Sans Serif' ><span id='errorText'>{0}</span></h1></td></tr><tr><td id='tablePropsWidth' width='400' colspan='2'><font style='COLOR: black; font-style:normal; font-variant:normal; font-weight:normal; line-height:12pt; font-size:9pt; font-family:MS Sans Serif'>{1}</font></td></tr></table></body></html>";
        public const string StrSuccess = "No error was encountered";
        public const string StrNameResolutionFailure = "The name resolver service could not resolve the host name.";
        public const string StrConnectFailure = "Connection failed.\nCheck power status and network connections.";
        public const string StrReceiveFailure = "A complete response was not received from the remote server.";
        public const string StrSendFailure = "A complete request could not be sent to the remote server.";
        public const string StrPipelineFailure = "The request was a piplined request and the connection was closed before the response was received.";
        public const string StrRequestCanceled = "The request was canceled, or an unclassifiable error occurred.";
        public const string StrProtocolError = "The response received from the server was complete but indicated a protocol-level error. For example, an HTTP protocol error such as 401 Access Denied would use this status.";
        public const string StrConnectionClosed = "The connection was prematurely closed.";
        public const string StrTrustFailure = "A server certificate could not be validated.";
        public const string StrSecureChannelFailure = "An error occurred while establishing a connection using SSL.";
        public const string StrServerProtocolViolation = "The server response was not a valid HTTP response.";
        public const string StrKeepAliveFailure = "The connection for a request that specifies the Keep-alive header was closed unexpectedly.";
        public const string StrPending = "An internal asynchronous request is pending.";
        public const string StrTimeout = "No response was received during the time-out period for a request.";
        public const string StrProxyNameResolutionFailure = "The name resolver service could not resolve the proxy host name.";
        public const string StrUnknownError = "An exception of unknown type has occurred.";
        public const string StrMessageLengthLimitExceeded = "A message was received that exceeded the specified limit when sending a request or receiving a response from the server.";
        public const string StrCacheEntryNotFound = "The specified cache entry was not found.";
        public const string StrRequestProhibitedByCachePolicy = "The request was not permitted by the cache policy. In general, this occurs when a request is not cacheable and the effective policy prohibits sending the request to the server. You might receive this status if a request method implies the presence of a request body, a request method requires direct interaction with the server, or a request contains a conditional header.";
        public const string StrRequestProhibitedByProxy = "This request was not permitted by the proxy.";
        #endregion
        #region 変数

        /// <summary>
        /// 要求の失敗状態を取得します。成功した場合は None を返します。
        /// </summary>
        public WebExceptionStatus WebStatus;

        /// <summary>
        /// 通信停止リクエストイベント
        /// </summary>
        public VirtStopReq StopReq;


        /// <summary>
        /// 送信ファイル進捗状況通知イベント
        /// </summary>
        private EventHandler OnSendFileProgresEventHandler;

        /// <summary>
        /// レスポンスのCookie
        /// </summary>
        public string[] RespCookie;

        /// <summary>
        /// 送信ファイル進捗状況通知イベント
        /// </summary>
        public event EventHandler OnSendFileProgres
        {
            // The explicit accessors forward to the private delegate field, which lets SendFile
            // invoke that field directly while outside code can only add or remove handlers.
            add
            {
                this.OnSendFileProgresEventHandler += value;
            }
            remove
            {
                this.OnSendFileProgresEventHandler -= value;
            }
        }

        /// <summary>
        /// 通信タイムアウト時間(ミリ秒）
        /// </summary>
        public int TimeOutMSec = 1*60*60*1000; //3600000

        /// <summary>
        /// Cookie格納用のコンテナ
        /// </summary>
        public CookieContainer cContainer = new CookieContainer();

        /// <summary>
        /// 送受信時の文字コード
        /// </summary>
        public Encoding enc = Encoding.UTF8; //default:UTF8

        /// <summary>
        /// Content-Typeとして内部で保持する値
        /// </summary>
        public string ContentType = "application/x-www-form-urlencoded"; //ContentType

        /// <summary>
        /// 直近の通信状態（エラーメッセージ）
        /// </summary>
        public string ErrorInfo = ""; //通信状態

        /// <summary>
        /// 直近のレスポンスのContentType
        /// </summary>
        public string RespContentType = ""; //通信状態

        #endregion
        #region CTOR/DTOR
        public HttpAdapter()
        {
            // Reads the HttpTimeOutMSec setting, passing the current one-hour default
            // (1*60*60*1000 = 3600000 ms) as the second argument, and casts the result to int for
            // HttpWebRequest.Timeout. PostRequest, GetRequest and GetRequestImage use this value,
            // while SendFile takes its own timeout in seconds.
            this.TimeOutMSec = (int)ZalroDex.Common.VirtInitialValue.GetIntInitialValue("HttpTimeOutMSec", this.TimeOutMSec);

            // A no-op handler is attached from the start, so SendFile can call the delegate
            // without a null check. Outside code holds no reference to this lambda and so can
            // never remove it.
            this.OnSendFileProgresEventHandler += (object sender, EventArgs e) => { return; };
        }
        #endregion
        #region Post Method
        /// <summary>
        /// Returns the server's HTTP status, which is only reached for responses HttpWebRequest
        /// accepts; otherwise it returns the negative code chosen by isStopReq or GetError, with
        /// RetHtml holding either the response body or a generated error page.
        /// </summary>
        public HttpStatusCode PostRequest(string url, string postStr, out string RetHtml)
        {
            RetHtml = "";
            this.WebStatus = WebExceptionStatus.Success;
            // This placeholder lies outside the HTTP status range. Every return below replaces it,
            // either with the response status, with -5 from isStopReq, or with the code chosen by
            // GetError.
            HttpStatusCode retCode = (HttpStatusCode)(-1);

            try
            {
                //送信パケットログ
                VirtLog.HttpTrace(LogLevel.Info, "PostRequest Start "
                    + "[URL]:{0} [postStr]:{1}\n[Cookie]:{2}\n[TimeOutSec]:{3}", url, postStr, GetCookieString(url), this.TimeOutMSec);

                //HttpWebRequestの作成
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                // With buffering on, HttpWebRequest can keep the small form body in memory.
                // SendFile switches this off because it streams a whole file.
                webReq.AllowWriteStreamBuffering = true;
                webReq.Timeout = this.TimeOutMSec;
                webReq.Method = "POST";
                webReq.ContentType = this.ContentType;
                webReq.CookieContainer = this.cContainer;
                // A null Proxy makes the request bypass any system or default proxy and connect to
                // the host directly.
                webReq.Proxy = null;//Proxy . なし

                Uri sendUri = new Uri(url);

                //送信文字コードのバイト配列取得
                byte[] PostData = enc.GetBytes(postStr);
                // ContentLength must be the encoded byte count, not the character count. For
                // example, "a=あ" is 3 characters but 5 bytes in UTF-8 (2 for "a=" plus 3 for "あ").
                webReq.ContentLength = PostData.Length;

                try
                    {
                    //ストリームに送信データを書き込む
                    using (Stream reqStream = webReq.GetRequestStream())
                    {
                        // The request stream is opened only after ContentLength is set. Once this
                        // write finishes, the whole form body has been handed to the request.
                        reqStream.Write(PostData, 0, PostData.Length);
                        reqStream.Close();

                        //処理継続可否チェック
                        if (isStopReq(ref retCode))
                        {
                            // A stop at this point happens after the body is written but before
                            // the response is read, so the caller gets -5 and RetHtml stays empty.
                            return retCode;     //処理中止指示がされていたらここで抜ける
                        }

                        // For 4xx and 5xx statuses GetResponse throws a WebException instead of
                        // returning, so those statuses reach the caller through the inner catch
                        // and GetError, not through response.StatusCode.
                        using (HttpWebResponse response = (HttpWebResponse)webReq.GetResponse())
                        {
                            //小ネタ
                            //GetResponse()は、レスポンスのヘッダしか受信していない為
                            //bodyを受信する際に時間が掛かるとタイムアウトエラーになる。
                            //Stream---StreamReader---Stream---ContentLengthの順に見て
                            //最初のストリームにだけタイムアウトを設定している為、
                            //StreamReaderを生成した時点でタイムアウトの監視が切れてしまっている
                            //読込に失敗とは、URLが無かったり、存在していない場合。
                            //ネットワークに接続断のエラーのときは、ReceiveFailureとなる

                            using (Stream resStream = response.GetResponseStream())
                            {
                                // The body is decoded with enc, not with the charset the response
                                // declares, and BOM detection is off. A server that answers in
                                // another encoding will give mis-decoded text; the 16384 argument
                                // is only the reader's buffer size.
                                using (StreamReader sr = new StreamReader(resStream, enc, false, 16384))
                                {
                                    //処理継続可否チェック
                                    if (isStopReq(ref retCode))
                                    {
                                        return retCode;     //処理中止指示がされていたらここで抜ける
                                    }

                                    // ReadToEnd holds the entire body in memory as one string.
                                    RetHtml = sr.ReadToEnd();
                                    sr.Close();
                                }
                                resStream.Close();
                            }
                            // The status is taken only after the body is read. A stop requested
                            // after the reader opened therefore returns -5, never the real status.
                            retCode = response.StatusCode;
                            this.RespContentType = response.ContentType;

                            // GetValues returns null when the response sent no Set-Cookie header,
                            // and analyseSetCookieAndSet returns straight away in that case.
                            this.analyseSetCookieAndSet(url, response.Headers.GetValues("Set-Cookie"));
                            response.Close();
                        }
                    }

                    // This runs after the response is closed, so cookies just added from
                    // Set-Cookie are also rebuilt with path "/" and the host as their domain.
                    ReSetCookieDomain(url);
                    VirtLog.HttpTrace(LogLevel.Info, "PostRequest Send Complete. "+ 
                        "[URL]:{0} [postStr]:{1}\n", url,postStr);
                }
                catch (WebException wex)
                {
                    // WebExceptions thrown while sending or receiving are handled here. The outer
                    // catches handle failures that happen while the request is being built.
                    GetError(url, wex, out retCode, out RetHtml);
                    return retCode;
                }
                PostData = null;
                
                return retCode;
            }
            catch (WebException e1)
            {
                GetError(url, e1, out retCode, out RetHtml);
                return retCode;
            }
            catch (Exception e2)
            {
                // Non-web failures end here and come back as -5 with a generated page. Examples:
                // UriFormatException from WebRequest.Create on a malformed URL,
                // InvalidCastException when an ftp: URL yields a non-HTTP request, and
                // ArgumentNullException from enc.GetBytes when postStr is null.
                GetError(url, e2, out retCode, out RetHtml);
                return retCode;
            }
            finally
            {
                //通信ログに返信内容記録
                VirtLog.HttpTrace(LogLevel.Info, "PostRequest End "
                    + "[URL]:{0} [postStr]:{1}\n[Cookie]:{2}\n[HttpStatusCode]:{3}\n[RetHtml]:{4}", url, postStr, GetCookieString(url), retCode, RetHtml );
            }
        }
        #endregion
        #region SendFile Method
        /// <summary>
        /// マルチパートでのHttpPost
        /// </summary>
        /// <param name="url"></param>
        /// <param name="localFilePath"></param>
        /// <param name="TimeOutSec"></param>
        /// <param name="sendFileName"></param>
        /// <param name="RetHtml"></param>
        /// <returns></returns>
        public HttpStatusCode SendFile(string url, string localFilePath, int TimeOutSec, string sendFileName, out string RetHtml)
        {
            // Uploads one file as multipart/form-data. The timeout is given in seconds, the
            // ContentType field is not used, and the result follows the same status and
            // negative-code rules as PostRequest.
            RetHtml = "";
            this.WebStatus = WebExceptionStatus.Success;
            HttpStatusCode retCode = (HttpStatusCode)(-1);

            try
            {
                //送信パケットログ
                VirtLog.HttpTrace(LogLevel.Info, "PostRequest Start "
                    + "[URL]:{0} [FilePath]:{1}\n[Cookie]:{2}\n[sendFileName]:{3}\n[TimeOutSec]:{4}", url, localFilePath, GetCookieString(url), sendFileName, TimeOutSec);

                // Only the last path segment goes into the filename header. For example,
                // C:\data\a.csv is sent as "a.csv".
                string fileName = System.IO.Path.GetFileName(localFilePath);

                // The boundary is the millisecond tick count as decimal text, for example
                // "123456789", or a value with a leading minus once the count wraps. The part
                // headers and footer below must use this same string.
                string boundary = Environment.TickCount.ToString(); //バウンダリ文字列
                //HttpWebRequestの作成
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                // With write buffering off, the body is streamed straight to the server.
                // ContentLength must therefore equal exactly the number of bytes written to the
                // request stream.
                webReq.AllowWriteStreamBuffering = false; //ストリームバッファOFF
                // Converts seconds to milliseconds in int arithmetic. TimeOutSec values above
                // 2147483 wrap around to a wrong number.
                webReq.Timeout = TimeOutSec*1000;
                webReq.Method = "POST";
                // The boundary parameter here tells the server which delimiter separates the parts
                // in postHeader and postFooter.
                webReq.ContentType = "multipart/form-data; boundary=" + boundary;
                webReq.CookieContainer = this.cContainer;
                webReq.Proxy = null;//Proxy . なし

                // The body starts with a form field named "submit" whose value is "_". It is
                // followed by the headers of the file part, which is named by sendFileName and
                // typed as application/octet-stream. Both names are inserted inside quotes exactly
                // as given.
                string postHeader =
                    "--" + boundary + "\r\n" +
                    "Content-Disposition: form-data; name=\"submit\"\r\n\r\n" +
                    "_\r\n" +
                    "--" + boundary + "\r\n" +
                    "Content-Disposition: form-data; name=\"" + sendFileName + "\"; " +
                    "filename=\"" + fileName + "\"\r\n" +
                    "Content-Type: application/octet-stream\r\n"+
                    "Content-Transfer-Encoding: binary\r\n"+
                    "\r\n";

                // The footer starts with CRLF to end the file bytes and closes the multipart body
                // with the boundary followed by "--".
                string postFooter = "\r\n--" + boundary + "--\r\n";

                // バイナリ送信をするため byteArray で取得
                byte[] bytes = enc.GetBytes(postHeader);
                // Despite its name, this array holds the encoded closing footer, not a plain
                // boundary.
                byte[] boundaryBytes = enc.GetBytes(postFooter);

                // The file is opened read-only. A missing file throws FileNotFoundException, which
                // has no socket inner exception, so GetError returns -5.
                using (FileStream fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read))
                {
                    // This is the byte sum of header, file and footer. For example, a 300-byte
                    // header, a 10,000-byte file and a 20-byte footer give ContentLength 10320.
                    webReq.ContentLength = bytes.Length + boundaryBytes.Length + fileStream.Length;    //送信バイト数

                    using (Stream sendStream = webReq.GetRequestStream())
                    {
                        // The order of writes matches the multipart layout: header bytes first,
                        // then the file in chunks, then the footer.
                        sendStream.Write(bytes, 0, bytes.Length);

                        // The file is copied 4096 bytes at a time. A 10,000-byte file is read as
                        // 4096, 4096 and 1808 bytes, then a read returns 0.
                        byte[] buffer = new byte[1024 * 4];
                        int bytesRead = 0;

                        int allReadSize = 0;                        //全読込サイズ
                        int allReadedSize = 0;                      //全読込済
                        CProgressData _progressdata;                //報告情報
                        CProgressData _currentdata;                 //最新の進捗情報

                        // The file length is narrowed to int for the progress data. Files larger
                        // than int.MaxValue bytes do not fit in this count.
                        allReadSize = (int)fileStream.Length;       //全ファイルサイズ
                        _progressdata = new CProgressData(allReadSize,allReadedSize);
                        
                        try
                        {
                            // A first report with 0 bytes sent goes out before any file data. A
                            // handler that throws is only logged, so it never stops the upload.
                            this.OnSendFileProgresEventHandler(this, _progressdata); //0パーセントで空報告。
                        }
                        catch (Exception exx)
                        {
                            //スルー
                            VirtLog.ExceptionTrace(LogType.AdpHttp, exx, "");
                        }

                        // The stop request is checked before each chunk, so an abort takes effect
                        // within one 4 KB write.
                        while (true)
                        {
                            //処理継続可否チェック
                            if (isStopReq(ref retCode))
                            {
                                return retCode;     //処理中止指示がされていたらここで抜ける
                            }

                            // Read returns 0 only at end of file, which is the sole normal exit
                            // from the loop.
                            bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0)
                            {
                                break;  //ファイル読込ストリーム取り込み中止
                            }

                            //アップロードファイル送信
                            sendStream.Write(buffer, 0, bytesRead);
                            // Each chunk is flushed right away, so progress reports follow bytes
                            // actually passed to the request stream.
                            sendStream.Flush();

                            //進捗率算出
                            allReadedSize += bytesRead;

                            // A new progress object is built after every chunk, but a handler is
                            // called only when its Percent differs from the last one reported.
                            // This limits events to changes in the percentage rather than one per
                            // chunk.
                            _currentdata = new CProgressData(allReadSize,allReadedSize);
                            if (_currentdata.Percent != _progressdata.Percent)
                            {
                                //イベントハンドラ通知
                                try
                                {
                                    this.OnSendFileProgresEventHandler(this, _currentdata);
                                }
                                catch (Exception ex0)
                                {
                                    //スルー
                                    VirtLog.ExceptionTrace(LogType.AdpHttp, ex0, "");
                                }

                                // Only the last reported value is remembered, and every later
                                // chunk is compared against it.
                                _progressdata = _currentdata;
                            }
                        }
                        
                        //ファイル読装ストリーム閉じる
                        fileStream.Close();

                        //終端文字列送信
                        sendStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                        // Closing the request stream ends the body. GetResponse below then waits
                        // for the server's answer.
                        sendStream.Close();

                        //サーバ送信・応答受信
                        using (HttpWebResponse response = (HttpWebResponse)webReq.GetResponse())
                        {
                            using (Stream resStream = response.GetResponseStream())
                            {
                                // Unlike PostRequest, this reader uses the default constructor,
                                // which also honours a byte-order mark in the response.
                                using (StreamReader sr = new StreamReader(resStream, enc))
                                {
                                    //処理継続可否チェック
                                    if (isStopReq(ref retCode))
                                    {
                                        // A stop here happens after the whole file has been sent,
                                        // so the upload may already be complete on the server even
                                        // though the caller gets -5.
                                        return retCode;     //処理中止指示がされていたらここで抜ける
                                    }

                                    RetHtml = sr.ReadToEnd();
                                    sr.Close();
                                }
                                resStream.Close();
                            }
                            // As in PostRequest, only 2xx-style responses reach this line; error
                            // statuses arrive through the catch blocks.
                            retCode = response.StatusCode;
                            this.RespContentType = response.ContentType;

                            this.analyseSetCookieAndSet(url, response.Headers.GetValues("Set-Cookie"));
                           
                            response.Close();
                        }
                    }
                }

                // This runs after the file and response are closed and rebuilds the container for
                // this host.
                ReSetCookieDomain(url);
                VirtLog.HttpTrace(LogLevel.Info, "PostRequest Send Complete. " +
                    "[URL]:{0} [FilePath]:{1}\n", url, localFilePath);

                return retCode;
            }
            catch (WebException e1)
            {
                // WebExceptions from sending or receiving are handled here. If the connection
                // drops mid-upload, WebStatus is set and the return value is -2.
                GetError(url, e1, out retCode, out RetHtml);
                return retCode;
            }
            catch (Exception e2)
            {
                GetError(url, e2, out retCode, out RetHtml);
                return retCode;
            }
            finally
            {
                //通信ログに返信内容記録
                VirtLog.HttpTrace(LogLevel.Info, "PostRequest End "
                    + "[URL]:{0} [FilePath]:{1}\n[Cookie]:{2}\n[HttpStatusCode]:{3}\n[RetHtml]:{4}", url, localFilePath, GetCookieString(url), retCode, RetHtml);
            }

        }
#endregion
        #region Get Method
        /// <summary>
        /// Fetches a URL with GET and returns its status, with the decoded body or a generated
        /// error page in RetHtml. The error and negative-code rules are the same as in PostRequest.
        /// </summary>
        public HttpStatusCode GetRequest(string url, out string RetHtml)
        {
            RetHtml = "";
            this.WebStatus = WebExceptionStatus.Success;
            // This placeholder lies outside the HTTP status range; every return below replaces it.
            HttpStatusCode retCode = (HttpStatusCode)(-1);

            try
            {
                //送信パケットログ
                VirtLog.HttpTrace(LogLevel.Info, "GetRequest Start "
                    + "[URL]:{0} "+
                    "\n[Cookie]:{1}\n[TimeOutSec]:{2}", url, GetCookieString(url), this.TimeOutMSec );

                //HttpWebRequestの作成
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                webReq.AllowWriteStreamBuffering = true;
                webReq.Timeout = this.TimeOutMSec;
                webReq.Method = "GET";
                webReq.CookieContainer = this.cContainer;
                webReq.Proxy = null;//Proxy . なし

                Uri sendUri = new Uri(url);


                try
                {
                    //処理継続可否チェック
                    if (isStopReq(ref retCode))
                    {
                        // A GET sends nothing until GetResponse, so a stop here aborts before any
                        // network traffic.
                        return retCode;     //処理中止指示がされていたらここで抜ける
                    }

                    // A 4xx or 5xx status throws WebException here, and GetError takes the body
                    // and status from the exception's response.
                    using (HttpWebResponse response = (HttpWebResponse)webReq.GetResponse())
                    {
                        //小ネタ
                        //GetResponse()は、レスポンスのヘッダしか受信していない為
                        //bodyを受信する際に時間が掛かるとタイムアウトエラーになる。
                        //Stream---StreamReader---Stream---ContentLengthの順に見て
                        //最初のストリームにだけタイムアウトを設定している為、
                        //StreamReaderを生成した時点でタイムアウトの監視が切れてしまっている
                        //読込に失敗とは、URLが無かったり、存在していない場合。
                        //ネットワークに接続断のエラーのときは、ReceiveFailureとなる

                        using (Stream resStream = response.GetResponseStream())
                        {
                            // The body is decoded with enc unless the response starts with a
                            // byte-order mark.
                            using (StreamReader sr = new StreamReader(resStream, enc))
                            {
                                //処理継続可否チェック
                                if (isStopReq(ref retCode))
                                {
                                    return retCode;     //処理中止指示がされていたらここで抜ける
                                }

                                RetHtml = sr.ReadToEnd();
                                sr.Close();
                            }
                            resStream.Close();
                        }
                        // The status is recorded only after the body has been read in full.
                        retCode = response.StatusCode;
                        this.RespContentType = response.ContentType;

                        this.analyseSetCookieAndSet(url, response.Headers.GetValues("Set-Cookie"));
                        response.Close();
                    }

                    // This runs after the response is disposed, so it covers cookies just received
                    // for this host.
                    ReSetCookieDomain(url);
                    VirtLog.HttpTrace(LogLevel.Info, "GetRequest Send Complete. " +
                        "[URL]:{0} \n", url);

                }
                catch (WebException wex)
                {
                    GetError(url, wex, out retCode, out RetHtml);
                    return retCode;
                }
                return retCode;
            }
            catch (WebException e1)
            {
                GetError(url, e1, out retCode, out RetHtml);
                return retCode;
            }
            catch (Exception e2)
            {
                GetError(url, e2, out retCode, out RetHtml);
                return retCode;
            }
            finally
            {
                //通信ログに返信内容記録
                VirtLog.HttpTrace(LogLevel.Info, "GetRequest End "
                    + "[URL]:{0} " +
                    "\n[Cookie]:{1}\n[HttpStatusCode]:{2}\n[RetHtml]:{3}", url, GetCookieString(url), retCode, RetHtml);
            }
        }
        #endregion

        #region 画像取得
        /// <summary>
        /// Downloads a resource and returns its bytes only when the response content type contains
        /// "image/". Any error, stop or other content type yields null, and for errors only
        /// WebStatus and ErrorInfo tell the cause.
        /// </summary>
        public byte[] GetRequestImage(string url)
        {
            // Each read asks for up to 65536 bytes.
            int bufferSize = 65536;
           
            // The MemoryStream collects the chunks, so the whole image is held in memory before it
            // is returned.
            MemoryStream byteStream = new MemoryStream();

            this.WebStatus = WebExceptionStatus.Success;
            // retCode is set only by isStopReq and GetError here. On a successful download the
            // finally log still shows -1.
            HttpStatusCode retCode = (HttpStatusCode)(-1);

            // The generated error page goes into this local and is dropped, because this method
            // returns no HTML.
            string RetHtml;
            byte[] retByte = null;
            try
            {
                //送信パケットログ
                VirtLog.HttpTrace(LogLevel.Info, "GetRequest Start "
                    + "[URL]:{0} " +
                    "\n[Cookie]:{1}\n[TimeOutSec]:{2}", url, GetCookieString(url), this.TimeOutMSec);

                //HttpWebRequestの作成
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                webReq.AllowWriteStreamBuffering = true;
                webReq.Timeout = this.TimeOutMSec;
                webReq.Method = "GET";
                webReq.CookieContainer = this.cContainer;
                webReq.Proxy = null;//Proxy . なし

                Uri sendUri = new Uri(url);


                try
                {
                    //処理継続可否チェック
                    if (isStopReq(ref retCode))
                    {
                        // The stop path returns null without calling GetError, so WebStatus stays
                        // Success and ErrorInfo keeps whatever text it held before.
                        return null;     //処理中止指示がされていたらここで抜ける
                    }

                    // The response is used as a plain WebResponse, so no HTTP status is read on
                    // success.
                    using (WebResponse response = webReq.GetResponse())
                    {
                        //小ネタ
                        //GetResponse()は、レスポンスのヘッダしか受信していない為
                        //bodyを受信する際に時間が掛かるとタイムアウトエラーになる。
                        //Stream---StreamReader---Stream---ContentLengthの順に見て
                        //最初のストリームにだけタイムアウトを設定している為、
                        //StreamReaderを生成した時点でタイムアウトの監視が切れてしまっている
                        //読込に失敗とは、URLが無かったり、存在していない場合。
                        //ネットワークに接続断のエラーのときは、ReceiveFailureとなる

                        using (Stream resStream = response.GetResponseStream())
                        {
                            int cnt;
                            // The stop request is checked before every chunk. Reading ends when
                            // Read returns 0 at the end of the body.
                            do
                            {
                                //処理継続可否チェック
                                if (isStopReq(ref retCode))
                                {
                                    return null;     //処理中止指示がされていたらここで抜ける
                                }
                                // A fresh buffer is allocated on each pass; only the first cnt
                                // bytes of it are copied.
                                byte[] buf = new byte[bufferSize];
                                cnt = resStream.Read(buf, 0, bufferSize);
                                if (cnt > 0)
                                {
                                    byteStream.Write(buf, 0, cnt);
                                }
                            }
                            while (cnt > 0);
                            // ToArray copies the collected bytes. An empty body gives a
                            // zero-length array, which still passes the content-type test below.
                            retByte = byteStream.ToArray();

                            resStream.Close();
                        }
                        this.RespContentType = response.ContentType;
                        // The check is a case-sensitive substring test. For example, "image/png"
                        // is kept, while "text/html; charset=utf-8" makes the method return null
                        // even though the bytes were downloaded.
                        if (!this.RespContentType.Contains("image/"))
                        {
                            retByte = null;
                        }

                        // Set-Cookie headers are stored even when the body is rejected as not
                        // being an image.
                        this.analyseSetCookieAndSet(url, response.Headers.GetValues("Set-Cookie"));
                        response.Close();
                    }

                    ReSetCookieDomain(url);
                    VirtLog.HttpTrace(LogLevel.Info, "GetRequest Send Complete. " +
                        "[URL]:{0} \n", url);

                    // Reached only after the response is closed and cookies are normalized; the
                    // value is null here when the content type failed the check.
                    return retByte;
                }
                catch (WebException wex)
                {
                    // The error page built by GetError is discarded. The caller sees null plus the
                    // WebStatus and ErrorInfo fields.
                    GetError(url, wex, out retCode, out RetHtml);
                    return null;
                }
            }
            catch (WebException e1)
            {
                GetError(url, e1, out retCode, out RetHtml);
                return null;
            }
            catch (Exception e2)
            {
                GetError(url, e2, out retCode, out RetHtml);
                return null;
            }
            finally
            {
                //通信ログに返信内容記録
                VirtLog.HttpTrace(LogLevel.Info, "GetRequest End "
                    + "[URL]:{0} " +
                    "\n[Cookie]:{1}\n[HttpStatusCode]:{2}\n[RetByte]:{3}", url, GetCookieString(url), retCode, retByte == null ? "" : BitConverter.ToString(retByte));
            }
        }
#endregion
        #region CookieContainer操作/操作用メソッド
        /// <summary>
        /// Domainの調整
        /// CookieのDomainがIPアドレスになっていると新たにCookieを追加する時に同一URLのホストへの追加のつもりがポート番号違いの
        /// 別ホストになっていまうのを避けるため、調整しIPアドレスをホスト名とする
        /// </summary>
        /// <param name="url"></param>
        public void ReSetCookieDomain(string url)
        {
            // Building a fresh container and swapping it in replaces the old container outright;
            // nothing is edited in place.
            CookieContainer cloneContainer = new CookieContainer();
            
            Uri ConnectedUri = new Uri(url);
            ConnectedUri = new Uri(ConnectedUri.Scheme + "://" + ConnectedUri.Host + (ConnectedUri.Port != -1 ? ":" + ConnectedUri.Port : "") + "/");

            // Only cookies that GetCookies returns for this root URI are copied. Anything else in
            // the old container, such as cookies for other hosts, does not carry over.
            foreach(Cookie errCookie in this.cContainer.GetCookies(ConnectedUri))
            {
                //Cookieに設定できるのは http または https のスキームを持つ URI のみです。
                Cookie rCookie = new Cookie(errCookie.Name, errCookie.Value, "/", ConnectedUri.Host);
                cloneContainer.Add(rCookie);
            }
            // Requests created after this point use the new container. Code that kept a reference
            // to the previous cContainer object will not see later cookies.
            this.cContainer = cloneContainer;
            return;
        }

        /// <summary>
        /// Works like ReSetCookieDomain but leaves out every cookie whose name matches; the
        /// surviving cookies are rebuilt with path "/" and the host as domain.
        /// </summary>
        public void RemoveCoockie(string url, string name)
        {
            CookieContainer cloneContainer = new CookieContainer();
            
            Uri ConnectedUri = new Uri(url);
            ConnectedUri = new Uri(ConnectedUri.Scheme + "://" + ConnectedUri.Host + (ConnectedUri.Port != -1 ? ":" + ConnectedUri.Port : "") + "/");

            foreach(Cookie errCookie in this.cContainer.GetCookies(ConnectedUri))
            {
                // The comparison is ordinal and case-sensitive, so "sid" does not remove a cookie
                // named "SID".
                if (errCookie.Name == name)
                {
                    continue;   //削除指定があったCookie以外を採用
                }
                //Cookieに設定できるのは http または https のスキームを持つ URI のみです。
                Cookie rCookie = new Cookie(errCookie.Name, errCookie.Value, "/", ConnectedUri.Host);
                cloneContainer.Add(rCookie);
            }
            this.cContainer = cloneContainer;
            return;
        }

        /// <summary>
        /// ボディライクス形式のCookie設定を行う（名前/値のみ、属性無し）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetCookie(string url, string name, string value)
        {
            // A malformed URL throws UriFormatException here, before the name is checked.
            Uri ConnectedUri = new Uri(url);//ここでUrlの指定誤っていたら
            // An empty or null name is rejected. The value is not checked, so a null value throws
            // when Trim is called on it.
            if (string.IsNullOrEmpty(name))
            {
                throw new Exception("Invalid Parameter:name");
            }
            //Cookieに設定できるのは http または https のスキームを持つ URI のみです。
            Cookie rCookie = new Cookie(name.Trim(), value.Trim(), "/", ConnectedUri.Host);
            // The cookie is scoped to the URL's host and path "/". Adding a cookie with the same
            // name, domain and path replaces the earlier one.
            this.cContainer.Add(rCookie);
        }

        /// <summary>
        /// ブラウザ風Cookie登録
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="Attributes"></param>
        public void SetCookie(string url, string name, string value, Dictionary<string, string> Attributes)
        {
            // The URL is parsed first, so a bad URL throws before the name check, as in the
            // three-argument overload.
            Uri ConnectedUri = new Uri(url);//ここでUrlの指定誤っていたら
            if (string.IsNullOrEmpty(name))
            {
                throw new Exception("Invalid Parameter:name");
            }
            //属性
            string AttrPath = "/";

            //Cookieに設定できるのは http または https のスキームを持つ URI のみです。
            Cookie rCookie = new Cookie(name.Trim(), value.Trim(), AttrPath, ConnectedUri.Host);
            // The cookie gets path "/" and the URL's host as domain; the Attributes dictionary
            // does not affect what is added.
            this.cContainer.Add(rCookie);
            return;
        }
        /// <summary>
        /// デバック用 insert かす取得
        /// </summary>
        /// <returns></returns>
        public string GetCookieString(string url)
        {
            // Returns an empty string if the URL cannot be parsed. If something fails part-way, it
            // returns the pairs collected so far.
            string retstr = "";
            try
            {
                Uri ConnectedUri = new Uri(url);
                // Cookies are looked up for the root of the URL's origin, the same URI that
                // ReSetCookieDomain rebuilds against.
                ConnectedUri = new Uri(ConnectedUri.Scheme + "://" + ConnectedUri.Host + (ConnectedUri.Port != -1 ? ":" + ConnectedUri.Port : "") + "/");

                foreach (Cookie getCookie in this.cContainer.GetCookies(ConnectedUri))
                {
                    // The pairs are joined with a trailing semicolon and no spaces. For example,
                    // two cookies give "SID=abc;lang=ja;".
                    retstr += getCookie.Name + "=" + getCookie.Value + ";";
                }
            }
            catch (Exception ex)
            {
                //無視
                VirtLog.ExceptionTrace(LogType.AdpHttp, ex, "[URL]:"+url);
            }
            // This string is built for log lines and is not sent to the server.
            return retstr;
        }

        /// <summary>
        /// Takes the raw Set-Cookie header values and stores only the leading name=value pair of
        /// each one through SetCookie. Everything after the first ';' is dropped, so "SID=abc;
        /// Path=/x; HttpOnly" becomes SID=abc at path "/" on the URL's host.
        /// </summary>
        public void analyseSetCookieAndSet(string url, string[] _SetCookie)
        {
            // A null array means the response had no Set-Cookie header.
            if (_SetCookie == null)
            {
                return;
            }
            for (int i = 0; i < _SetCookie.Length; i++)
            {
                string _SetCookieStr;
                string unparsedAttributes = "";
                string AttrName = "";
                string AttrValue = "";
                string ConfName = "";
                string ConfValue = "";


                _SetCookieStr = _SetCookie[i];
                // Empty entries are logged as errors and skipped; the remaining entries are still
                // processed.
                if (string.IsNullOrEmpty(_SetCookieStr))
                {
                    VirtLog.HttpTrace(LogLevel.Error, "SetCookie-String null.");
                    continue;//null回避
                }
                if (_SetCookieStr.Contains(';'))
                {
                    //属性行構文解析
                    string[] spstr4 = _SetCookieStr.Split(";".ToCharArray(), 2);
                    // Splitting with a limit of 2 always yields at least one element, and element
                    // 0 is the text before the first ';'.
                    if (spstr4.Length > 0)
                    {
                        unparsedAttributes = spstr4[0];
                    }
                }
                else
                {
                    // Without a ';' the whole header value is treated as the name=value pair.
                    unparsedAttributes = _SetCookieStr;
                }

                if (!string.IsNullOrEmpty(unparsedAttributes))
                {
                    // A pair with no '=' is ignored. For example, a bare "flag" stores nothing.
                    if (unparsedAttributes.Contains('='))
                    {
                        // The limit of 2 keeps any further '=' in the value. For example,
                        // "tok=a=b" gives the name "tok" and the value "a=b".
                        string[] spstr5 = unparsedAttributes.Split("=".ToCharArray(), 2);
                        if (spstr5.Length > 0)
                        {
                            AttrName = spstr5[0];
                        }
                        if (spstr5.Length > 1)
                        {
                            AttrValue = spstr5[1];
                        }
                        if (!string.IsNullOrEmpty(AttrName))
                        {
                            // Only space characters are trimmed; tabs and other whitespace stay
                            // part of the name or value.
                            AttrName = AttrName.TrimStart(' ');
                        }
                        if (!string.IsNullOrEmpty(AttrName))
                        {
                            AttrName = AttrName.TrimEnd(' ');
                        }
                        if (!string.IsNullOrEmpty(AttrValue))
                        {
                            AttrValue = AttrValue.TrimStart(' ');
                        }
                        if (!string.IsNullOrEmpty(AttrValue))
                        {
                            AttrValue = AttrValue.TrimEnd(' ');
                        }

                        // A pair with an empty name, such as "=x", is skipped. An empty value, as
                        // in "k=", is still stored.
                        if (!string.IsNullOrEmpty(AttrName))
                        {
                            ConfName = AttrName;
                            ConfValue = AttrValue;

                            Dictionary<string, string> Attributes = new Dictionary<string, string>();
                            // SetCookie trims the name and value again and scopes the cookie to
                            // the URL's host with path "/". Adding the same name again replaces
                            // the earlier cookie.
                            SetCookie(url, ConfName, ConfValue, Attributes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 属性取得処理
        /// </summary>
        /// <param name="unparsedAttributes"></param>
        /// <param name="Attributes"></param>
        public static void analyseSetCookieAttributes(string unparsedAttributes, out Dictionary<string, string> Attributes)
        {
            //戻り値
            Attributes = new Dictionary<string, string>();

            // Holds the unparsed rest of the string. Each pass removes one ';'-separated segment,
            // so the loop ends when nothing is left.
            string restAttributes = unparsedAttributes;     //カスケードバッファ

            while (!string.IsNullOrEmpty(restAttributes))
            {
                //Cookie-String解析IF

                string exName = "";
                string exValue = "";
                // The trimmed value ends up in rtValue. It stays "" when the attribute has no
                // value, as for "Secure".
                string rtValue = "";
                
                string[] spstr1;

                if (restAttributes.Contains(';'))
                {
                    // The limit of 2 splits off only the first segment; the remainder is processed
                    // on the next pass.
                    spstr1 = restAttributes.Split(";".ToCharArray(), 2);
                    if (spstr1.Length > 0)
                    {
                        exName = spstr1[0];
                    }
                    if (spstr1.Length > 1)
                    {
                        restAttributes = spstr1[1];
                    }
                    else
                    {
                        restAttributes = "";
                    }
                }
                else
                {
                    // This is the last segment; clearing the buffer ends the loop after this pass.
                    exName = restAttributes;
                    restAttributes = String.Empty;
                }

                if (exName == null)
                {
                    exName = String.Empty;
                }

                if (exName.Contains('='))
                {
                    // Only the first '=' separates name from value. For example, "expires=a=b"
                    // yields the value "a=b".
                    spstr1 = exName.Split("=".ToCharArray(), 2);
                    if (spstr1.Length > 0)
                    {
                        exName = spstr1[0];
                    }
                    if (spstr1.Length > 1)
                    {
                        exValue = spstr1[1];
                    }
                }
                else
                {
                    exName = exName;
                    exValue = "";
                }

                //戻り位置未検証
                if (exName == null)
                {
                    exName = String.Empty;
                }
                if (exValue == null)
                {
                    exValue = String.Empty;
                }

                //前方・後方のスペースを削除する
                if (!string.IsNullOrEmpty(exName))
                {
                    // Only spaces are trimmed, in the same way as in analyseSetCookieAndSet.
                    exName = exName.TrimStart(' ');
                }
                if (!string.IsNullOrEmpty(exName))
                {
                    exName = exName.TrimEnd(' ');
                }
                if (!string.IsNullOrEmpty(exValue))
                {
                    exValue = exValue.TrimStart(' ');
                }
                if (!string.IsNullOrEmpty(exValue))
                {
                    // Reading "path=/; Secure" gives name "path" with rtValue "/" on the first
                    // pass, then name "Secure" with rtValue "" on the second.
                    rtValue = exValue.TrimEnd(' ');
                }

                //Cookieが主とする属性
                //"path", "expires", "max-age", "domain", "secure", "httponly"
                switch (exName.ToLower())//各属性取得
                {
                    //適用ドメイン保持パスの指定
                    case "path":
                        // Every recognized attribute name leads to a bare break, so no branch
                        // stores anything. Attributes is created empty above and nothing adds to
                        // it.
                        break;
                    //有効期限の指定
                    case "expires":
                        break;
                    //有効期限
                    case "max-age":
                        break;
                    //cookie を送信する時に関する設定
                    case "domain":
                        break;
                    //secure 属性は Cookie が暗号化された通信の時のみ Cookie を送信するように制御する
                    case "secure":
                        break;
                    //httponly 属性は Cookie が HTTP のときにのみ通信できるように制御
                    case "httponly":
                        break;
                }
                // Every parsed attribute is written to the console with its name in lower case,
                // whether or not the switch recognizes it.
                Console.WriteLine("SetCookie-Attribute Name:{0}[Value:{1}]", exName.ToLower(), rtValue);
            }//while
            return;
        }

#endregion
        #region private functions
        /// <summary>
        /// Hashtableから送信文字列の生成
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public string MakePostStr(Hashtable ht)
        {
            // An empty Hashtable returns "". Otherwise every pair is followed by '&', so the
            // result always ends in a trailing '&'.
            string PostStr = "";

            // Pairs come out in Hashtable enumeration order, not insertion order. Each key must be
            // a string, or the foreach cast throws InvalidCastException.
            foreach (String key in ht.Keys)
            {
                string urlkey   = HttpUtility.UrlEncode(key);
                // Each value must be a string or null; any other type makes this cast throw
                // InvalidCastException. HttpUtility.UrlEncode turns a space into '+', so {"b","x
                // y"} becomes "b=x+y&".
                string urlvalue = HttpUtility.UrlEncode((string)ht[key]);
                PostStr += string.Format("{0}={1}&", urlkey, urlvalue);
            }
            return PostStr;
        }

        /// <summary>
        /// エラー画面用のHTML生成
        /// </summary>
        /// <param name="errorTitle"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public static string MakeErrorHtml(string errorTitle, string errorInfo)
        {
            string ret = "";
            // Both arguments are inserted as they are, without HTML encoding, so markup in them
            // (such as the "<B>" added by GetError) is rendered as markup.
            ret = string.Format(ErrorHtmlFormat, errorTitle, errorInfo);
            return ret;
        }

        /// <summary>
        /// 例外処理
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="ex"></param>
        /// <param name="retCode"></param>
        /// <param name="RetHtml"></param>
        private void GetError(string Url,Exception ex, out HttpStatusCode retCode, out string RetHtml)
        {
            // The outputs are initialised first so that every branch below, including the failure
            // catch, leaves both set.
            RetHtml = ""; retCode = (HttpStatusCode)(-1); 
            // The inner exception is used to tell a socket-level IOException apart from other
            // exceptions in the second branch.
            Exception socket = ex.InnerException ;
            try
            {
                if (ex is WebException)
                {
                    //WEB通信例外

                    //要求の失敗状態を取得します。成功した場合は None を返します。
                    WebException Wex = ex as WebException;

                    // A response is attached when the server replied with an error status, for
                    // example 404 or 500.
                    if (Wex.Response!=null)
                    {
                        using (Stream newStream = Wex.Response.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(newStream,enc))
                            {
                                // The error body is decoded with enc and returned as-is, so
                                // RetHtml holds the server's own page, not the template.
                                RetHtml += sr.ReadToEnd();
                                sr.Close();
                            }
                            newStream.Close();
                        }
                        // Disposing this wrapper also disposes the exception's response. A
                        // non-HTTP response leaves the code at -1.
                        using (HttpWebResponse errorresponse = Wex.Response as HttpWebResponse)
                        {
                            if (errorresponse == null)
                            {
                                retCode = (HttpStatusCode)(-1);
                            }
                            else
                            {
                                // Here the server's real status, such as 404, is returned.
                                // WebStatus stays Success and ErrorInfo is not changed on this
                                // path.
                                retCode = errorresponse.StatusCode;
                            }
                        }
                    }
                    else
                    {
                        if (Wex.Status != WebExceptionStatus.Success)
                        {
                            // With no response, the WebExceptionStatus is turned into a message.
                            // For example, ConnectFailure gives the StrConnectFailure text with
                            // its embedded newline.
                            ErrorInfo = GetMessage(Wex.Status);
                            RetHtml = String.Format(ErrorHtmlFormat, Wex.Status, ErrorInfo);
                            WebStatus = Wex.Status;
                            // -2 marks a transport failure with no HTTP reply, and this is the
                            // only branch that sets WebStatus.
                            retCode = (HttpStatusCode)(-2);
                        }
                        else
                        {
                            // ErrorInfo ends with "<B>" and the exception message, so it is meant
                            // to be shown inside the HTML template.
                            ErrorInfo = "Web access error occurred while communicating. \n\n<B>" + ex.Message;
                            RetHtml = String.Format(ErrorHtmlFormat, "Web Access Error", ErrorInfo);
                            // -3 marks a WebException that has neither a response nor a failure
                            // status.
                            retCode   = (HttpStatusCode)(-3);
                        }
                    }

                }
                else if (ex is IOException && socket != null && socket is System.Net.Sockets.SocketException)
                {
                    //IO Socket通信時例外

                    ErrorInfo = "Error occurred while communicating. \n\n<B>" + ex.Message;
                    RetHtml = String.Format(ErrorHtmlFormat, "Communication Error", ErrorInfo);
                    // -4 marks an IOException whose inner exception is a SocketException.
                    retCode = (HttpStatusCode)(-4);

                }
                else
                {
                    //一般

                    ErrorInfo = "Internal error occurred while communicating.\n\n<B>" + ex.Message;
                    RetHtml = String.Format(ErrorHtmlFormat, "Internal Error", ErrorInfo);
                    // Every other exception type, such as a missing upload file or a malformed
                    // URL, ends in -5.
                    retCode = (HttpStatusCode)(-5);
                }

            }
            catch (Exception ex2)
            {
                // If reading the error response throws, the second exception is logged here and
                // the original exception's message is reported below.
                VirtLog.ExceptionTrace(LogType.AdpHttp, ex2,"ex2  Url:" + Url);

                ErrorInfo = "Internal Exception error occurred while communicating.\n\n<B>" + ex.Message;
                RetHtml = String.Format(ErrorHtmlFormat, "Exception Error", ErrorInfo);
                // -6 marks a failure inside this error handling itself.
                retCode = (HttpStatusCode)(-6);
            }
            finally
            {
                // The original exception is logged with the final code and page whichever branch
                // ran, including the catch above.
                VirtLog.ExceptionTrace(LogType.AdpHttp, ex, "URL:" + Url + "\nretCode:" + retCode + "\n" + RetHtml);
 
            }
        }

        /// <summary>
        /// 処理継続可否チェック
        /// </summary>
        /// <returns></returns>
        private bool isStopReq(ref HttpStatusCode retCode)
        {
            // The decision is delegated to VirtStopReq.isNeedStop with the StopReq set on this
            // instance.
            if (VirtStopReq.isNeedStop(this.StopReq))
            {
                //処理中止指示がされていたらここで抜ける
                retCode = (HttpStatusCode)(-5);
                // The caller returns the -5 it puts in retCode right away. GetError is not called,
                // so ErrorInfo, WebStatus and RetHtml stay as they were.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 要求がエラーで失敗したときにエラー"WebStatus"の格納された例外。
        /// 　要求の失敗状態を取得します。成功した場合は Success を返します。
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public string GetMessage(WebExceptionStatus Status)
        {
            string Message = "";

            // Turns a failure status into the text shown in the error page. GetError calls this
            // only for statuses other than Success.
            switch (Status)
            {
                case WebExceptionStatus.CacheEntryNotFound:
                    Message = StrCacheEntryNotFound;
                    break;
                case WebExceptionStatus.ConnectFailure:
                    Message = StrConnectFailure;
                    break;
                case WebExceptionStatus.ConnectionClosed:
                    Message = StrConnectionClosed;
                    break;
                case WebExceptionStatus.KeepAliveFailure:
                    Message = StrKeepAliveFailure;
                    break;
                case WebExceptionStatus.MessageLengthLimitExceeded:
                    Message = StrMessageLengthLimitExceeded;
                    break;
                case WebExceptionStatus.NameResolutionFailure:
                    Message = StrNameResolutionFailure;
                    break;
                case WebExceptionStatus.Pending:
                    Message = StrPending;
                    break;
                case WebExceptionStatus.PipelineFailure:
                    Message = StrPipelineFailure;
                    break;
                case WebExceptionStatus.ProtocolError:
                    Message = StrProtocolError;
                    break;
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    Message = StrProxyNameResolutionFailure;
                    break;
                case WebExceptionStatus.ReceiveFailure:
                    Message = StrReceiveFailure;
                    break;
                case WebExceptionStatus.RequestCanceled:
                    Message = StrRequestCanceled;
                    break;
                case WebExceptionStatus.RequestProhibitedByCachePolicy:
                    Message = StrRequestProhibitedByCachePolicy;
                    break;
                case WebExceptionStatus.RequestProhibitedByProxy:
                    Message = StrRequestProhibitedByProxy;
                    break;
                case WebExceptionStatus.SecureChannelFailure:
                    Message = StrSecureChannelFailure;
                    break;
                case WebExceptionStatus.SendFailure:
                    Message = StrSendFailure;
                    break;
                case WebExceptionStatus.ServerProtocolViolation:
                    Message = StrServerProtocolViolation;
                    break;
                case WebExceptionStatus.Success:
                    // Success maps to the literal "Success", not to the StrSuccess text.
                    Message = "Success";
                    break;
                case WebExceptionStatus.Timeout:
                    Message = StrTimeout;
                    break;
                case WebExceptionStatus.TrustFailure:
                    Message = StrTrustFailure;
                    break;
                case WebExceptionStatus.UnknownError:
                    Message = StrUnknownError;
                    break;

                default:
                    // Any status not listed above gets this fixed text, which ends in "..." and so
                    // differs from StrUnknownError.
                    Message = "An exception of unknown type has occurred. ...";
                    break;
            }
            return Message;
        }


        //サーバ証明書が自己署名証明書でも通信できるよう、常にTrueを返す。
        //このアダプタの要求に限り、全てのサーバ証明書を有効とする
        private bool OnRemoteCertificateValidationCallback(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
        #endregion
    }
}
