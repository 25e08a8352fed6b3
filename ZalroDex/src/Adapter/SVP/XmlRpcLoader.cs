/*
 * Reads an SVP XML-RPC methodResponse string into a response code and the params node, then checks
 * that code the same way for every request. The constructor finds
 * /methodResponse/params/param/value, reads header.responseCode as an int string and keeps the
 * params member. checkResponseCodeCommon returns SUCCESS only for code "0" or "1" when params is
 * present.
 */
using System;
using System.Xml;

using ZalroDex.Common;
using ZalroDex.Common.XmlRpc;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// SVP の XML-RPC 応答 (methodResponse) を読み込む。
    /// 応答の struct は header{responseCode, sequenceNumber} と params{...} から成る。
    /// </summary>
    public class XmlRpcLoader
    {
        /// <summary>応答コード (0:正常 1:ログイン拒否 2:セッションなし 3:不正要求)</summary>
        public string responseCode = "";
        /// <summary>応答の params (value ノード)</summary>
        public XmlNode replyEntry;

        public XmlRpcLoader(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references in the document are not fetched while it
            // loads.
            doc.XmlResolver = null;
            // LoadXml throws on malformed input, and the constructor does not catch it.
            doc.LoadXml(xml);

            XmlNode value = doc.SelectSingleNode("/methodResponse/params/param/value");
            if (value == null)
            {
                // With no value node, responseCode stays "" and replyEntry stays null, so
                // checkResponseCodeCommon later returns SVP_ERROR_RESPONSE.
                return;
            }
            XmlNode header = XmlRpcUtil.getStructMember(value, "header");
            if (header != null)
            {
                XmlNode code = XmlRpcUtil.getStructMember(header, "responseCode");
                if (code != null)
                {
                    responseCode = XmlRpcUtil.getValue(code, eValueType.TYPE_INT);
                }
            }
            replyEntry = XmlRpcUtil.getStructMember(value, "params");
        }

        /// <summary>
        /// 全要求共通の応答コード確認。0(正常)と1(ログイン拒否、ログイン要求側で判定)は SUCCESS。
        /// </summary>
        public VirtResult checkResponseCodeCommon(out VirtErrInfo vErr)
        {
            // For example, "1" with params returns SUCCESS and leaves the login refusal to the
            // caller, while "2" returns SVP_ERROR_RESPONSE with "2" in vErr.
            if (responseCode == "0" || responseCode == "1")
            {
                // A good code without a params member counts as a malformed reply, not a server
                // error.
                if (replyEntry == null)
                {
                    vErr = VirtErrInfo.InvalidParam1("params", "");
                    return VirtResult.XML_ANALYSIS_ERROR;
                }
                vErr = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            vErr = VirtErrInfo.InvalidParam1("ResponseCode", responseCode);
            return VirtResult.SVP_ERROR_RESPONSE;
        }
    }
}
