/*
 * Builds the XML-RPC request bodies sent to the SVP and keeps the per-session state they share in
 * rpcSession. Every body has the same header struct (connectionType, sessionID, interface and
 * command versions, sequenceNumber) followed by a params struct. Every builder except the login
 * one first increments seqNum, so each request carries the next number. setSession does the same
 * for XML built by the caller by rewriting those header fields in place. rpcSession holds the
 * host, credentials, connection type and session ID, and login fills the ID from the reply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using ZalroDex.Common.XmlRpc;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// Derives from SvpXmlRpcMethod, so the method-name constants can also be reached through this
    /// class.
    /// </summary>
    class svpXmlRpcRequest : ZalroDex.Adapter.SVP.XmlRpc.SvpXmlRpcMethod
    {
        /// <summary>
        /// Loads a complete methodCall document, writes the session's current values into the
        /// header and returns the document serialized again. Malformed XML throws from LoadXml, and
        /// anyRequest catches that.
        /// </summary>
        public static String setSession(rpcSession sess, String req)
        {
            XmlNode dNode;
            XmlDocument  doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources that the document refers
            // to.
            doc.XmlResolver = null;

            doc.LoadXml(req);

            // Incremented before the header is written, so the request carries the new value. The
            // increment happens even when the document has no sequenceNumber.
            sess.seqNum++;

            // XML-RPC accepts both i4 and int for integers, so each integer field is looked for as
            // i4 and then as int. A field found under neither is left unchanged.
            dNode = doc.SelectSingleNode("/methodCall/params/param/value/struct/member[name='header']/value/struct/member[name='connectionType']/value/i4");
            if (dNode == null)
                dNode = doc.SelectSingleNode("/methodCall/params/param/value/struct/member[name='header']/value/struct/member[name='connectionType']/value/int");
            if (dNode != null)
                dNode.InnerText = sess.connectionType.ToString();
            // sessionID is matched only as base64. A missing node leaves the document unchanged
            // there.
            dNode = doc.SelectSingleNode("/methodCall/params/param/value/struct/member[name='header']/value/struct/member[name='sessionID']/value/base64");
            if (dNode != null)
                dNode.InnerText = sess.SessionId.ToString();
            dNode = doc.SelectSingleNode("/methodCall/params/param/value/struct/member[name='header']/value/struct/member[name='sequenceNumber']/value/i4");
            if (dNode == null)
                dNode = doc.SelectSingleNode("/methodCall/params/param/value/struct/member[name='header']/value/struct/member[name='sequenceNumber']/value/int");
            if (dNode != null)
                dNode.InnerText = sess.seqNum.ToString();

            String conXml = doc.OuterXml; 
            return conXml;
        }


        /// <summary>
        /// The header carries an empty sessionID and a literal sequenceNumber of 1. seqNum is set
        /// to 0, so the first request after login increments it to 1 and sends 1, and the next one
        /// sends 2.
        /// </summary>
        public static String makeLoginXml(rpcSession sess)
        {
            sess.seqNum = 0;

            StringBuilder str = new StringBuilder();

            str.Append(@"<methodCall><methodName>svp.login</methodName><params><param><value>");
            str.Append(@"<struct>");


            // Header Section
            str.Append(@"<member>");
            str.Append(@"<name>header</name>");
            str.Append(@"<value>");
            str.Append(@"<struct>");
            str.Append(@"<member><name>connectionType</name><value><int>" + sess.connectionType + @"</int></value></member>");
            str.Append(@"<member><name>sessionID</name><value><base64/></value></member>");
            str.Append(@"<member><name>IFversion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>commandVersion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>sequenceNumber</name><value><int>1</int></value></member>");
            str.Append(@"</struct>");
            str.Append(@"</value>");
            str.Append(@"</member>");
            

            // Login Section
            str.Append(@"<member>");
            str.Append(@"<name>params</name>");
            str.Append(@"<value><struct>");
            // SecurityElement.Escape turns <, >, &, " and ' into entities, so credentials
            // containing them keep the XML well formed.
            str.Append(@"<member><name>ID</name><value><string>" + System.Security.SecurityElement.Escape(sess.UserName) + @"</string></value></member>");
            str.Append(@"<member><name>password</name><value><string>" + System.Security.SecurityElement.Escape(sess.Pass) + @"</string></value></member>");
            // Both options are sent as boolean 0, which means false.
            str.Append(@"<member><name>alertNotification</name><value><boolean>0</boolean></value></member>");
            str.Append(@"<member><name>registerAllowAddress</name><value><boolean>0</boolean></value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");
            str.Append(@"</struct>");


            str.Append(@"</value></param></params></methodCall>");


            return str.ToString();
        }

        /// <summary>
        /// Sends the current session ID with the next seqNum and sets deleteConnectionSettings to
        /// false.
        /// </summary>
        public static String makeLogoutXml(rpcSession sess)
        {
            sess.seqNum++;

            StringBuilder str = new StringBuilder();

            str.Append(@"<methodCall><methodName>svp.logout</methodName><params><param><value>");
            str.Append(@"<struct>");


            // Header Section
            str.Append(@"<member><name>header</name>");
            str.Append(@"<value><struct>");
            str.Append(@"<member><name>connectionType</name><value><int>" + sess.connectionType + @"</int></value></member>");
            // SessionId is inserted as stored, with its surrounding line breaks already removed by
            // the setter.
            str.Append(@"<member><name>sessionID</name><value><base64>" + sess.SessionId + @"</base64></value></member>");
            str.Append(@"<member><name>IFversion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>commandVersion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>sequenceNumber</name><value><int>" + sess.seqNum + @"</int></value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");


            // Logout Section
            str.Append(@"<member><name>params</name>");
            str.Append(@"<value><struct>");
            str.Append(@"<member><name>deleteConnectionSettings</name><value><boolean>0</boolean></value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");
            str.Append(@"</struct>");

            str.Append(@"</value></param></params></methodCall>");

            return str.ToString();
        }
        /// <summary>
        /// Writes the count and then one int value per partition number, in list order. For
        /// example, [0, 3] gives count 2 and two values. An empty list gives count 0 and an empty
        /// data element.
        /// </summary>
        public static String makePartitionInfoGetXml(rpcSession sess, List<Int32> pList)
        {
            sess.seqNum++;

            StringBuilder str = new StringBuilder();

            str.Append(@"<methodCall><methodName>partition.info.get</methodName><params><param><value>");
            str.Append(@"<struct>");


            // Header Section
            str.Append(@"<member>");
            str.Append(@"<name>header</name>");
            str.Append(@"<value>");
            str.Append(@"<struct>");
            str.Append(@"<member><name>connectionType</name><value><int>" + sess.connectionType + @"</int></value></member>");
            str.Append(@"<member><name>sessionID</name><value><base64>" + sess.SessionId + @"</base64></value></member>");
            str.Append(@"<member><name>IFversion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>commandVersion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>sequenceNumber</name><value><int>" + sess.seqNum + @"</int></value></member>");
            str.Append(@"</struct>");
            str.Append(@"</value>");
            str.Append(@"</member>");


            // Requst Section
            str.Append(@"<member>");
            str.Append(@"<name>params</name>");
            str.Append(@"<value><struct>");
            // The count is read from the same list, so it always matches the number of values
            // written.
            str.Append(@"<member><name>partitionNumberListCount</name><value><int>" + pList.Count + @"</int></value></member>");
            str.Append(@"<member><name>partitionNumberList</name><value>");
            str.Append(@"<array><data>");
            for (Int32 i = 0; i < pList.Count; i++)
            {
                str.Append(@"<value><int>" + pList[i] + @"</int></value>");
            }
            str.Append(@"</data></array>");
            str.Append(@"</value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");


            str.Append(@"</struct>");

            str.Append(@"</value></param></params></methodCall>");

            return str.ToString();
        }

        /// <summary>
        /// Same layout as partition.info.get, but the members are named targetListCount and
        /// targetList.
        /// </summary>
        public static String makePartitionKvmInfoGetXml(rpcSession sess, List<Int32> pList)
        {
            sess.seqNum++;

            StringBuilder str = new StringBuilder();

            str.Append(@"<methodCall><methodName>partition.kvm.info.get</methodName><params><param><value>");
            str.Append(@"<struct>");


            // Header Section
            str.Append(@"<member>");
            str.Append(@"<name>header</name>");
            str.Append(@"<value>");
            str.Append(@"<struct>");
            str.Append(@"<member><name>connectionType</name><value><int>" + sess.connectionType + @"</int></value></member>");
            str.Append(@"<member><name>sessionID</name><value><base64>" + sess.SessionId + @"</base64></value></member>");
            str.Append(@"<member><name>IFversion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>commandVersion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>sequenceNumber</name><value><int>" + sess.seqNum + @"</int></value></member>");
            str.Append(@"</struct>");
            str.Append(@"</value>");
            str.Append(@"</member>");


            // Requst Section
            str.Append(@"<member>");
            str.Append(@"<name>params</name>");
            str.Append(@"<value><struct>");
            str.Append(@"<member><name>targetListCount</name><value><int>" + pList.Count + @"</int></value></member>");
            str.Append(@"<member><name>targetList</name><value>");
            str.Append(@"<array><data>");
            for (Int32 i = 0; i < pList.Count; i++)
            {
                str.Append(@"<value><int>" + pList[i] + @"</int></value>");
            }
            str.Append(@"</data></array>");
            str.Append(@"</value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");


            str.Append(@"</struct>");

            str.Append(@"</value></param></params></methodCall>");

            return str.ToString();
        }
        /// <summary>
        /// Command and standard input travel as base64 of their UTF-8 bytes, so any text reaches
        /// the SVP without XML escaping.
        /// </summary>
        public static String makeHvmShXml(rpcSession sess, Int32 pNum, Int32 to, String Cmd, String StdIn)
        {
            Encoding enc = Encoding.GetEncoding("UTF-8");

            sess.seqNum++;

            StringBuilder str = new StringBuilder();

            str.Append(@"<methodCall><methodName>svp.hvmsh.execute</methodName><params><param><value>");
            str.Append(@"<struct>");


            // Header Section
            str.Append(@"<member>");
            str.Append(@"<name>header</name>");
            str.Append(@"<value>");
            str.Append(@"<struct>");
            str.Append(@"<member><name>connectionType</name><value><int>" + sess.connectionType + @"</int></value></member>");
            str.Append(@"<member><name>sessionID</name><value><base64>" + sess.SessionId + @"</base64></value></member>");
            str.Append(@"<member><name>IFversion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>commandVersion</name><value><string>01-00</string></value></member>");
            str.Append(@"<member><name>sequenceNumber</name><value><int>" + sess.seqNum + @"</int></value></member>");
            str.Append(@"</struct>");
            str.Append(@"</value>");
            str.Append(@"</member>");


            // Requst Section
            str.Append(@"<member>");
            str.Append(@"<name>params</name>");
            str.Append(@"<value><struct>");
            str.Append(@"<member><name>partitionNum</name><value><int>" + pNum + @"</int></value></member>");
            str.Append(@"<member><name>timeoutSec</name><value><int>" + to + @"</int></value></member>");
            // Null or empty text becomes an empty base64 element. Otherwise the text is encoded,
            // so "ab" becomes the bytes 61 62 and then "YWI=".
            str.Append(@"<member><name>commandParam</name><value><base64>" + (String.IsNullOrEmpty(Cmd)   ? "" : Convert.ToBase64String(enc.GetBytes(Cmd)))   + @"</base64></value></member>");
            str.Append(@"<member><name>stdIn</name><value><base64>" +       (String.IsNullOrEmpty(StdIn) ? "" : Convert.ToBase64String(enc.GetBytes(StdIn))) + @"</base64></value></member>");
            str.Append(@"</struct></value>");
            str.Append(@"</member>");


            str.Append(@"</struct>");

            str.Append(@"</value></param></params></methodCall>");

            return str.ToString();
        }
    }
    /// <summary>
    /// Mutable state for one SVP connection, shared by reference between SVPXmlRpc and the
    /// builders, which change seqNum as they build.
    /// </summary>
    class rpcSession
    {
        public String SvpIp;
        public Int32 Port;

        public String UserName;
        public String Pass;

        public Int32 connectionType;

        /// <summary>
        /// The setter strips runs of CR and LF from the start and end of the value but keeps any
        /// inside it. A null or empty value is stored unchanged. For example, "\r\nQUJD\n" is
        /// stored as "QUJD".
        /// </summary>
        public String SessionId
        {
            get 
            { 
                return _SessionId; 
            }
            set 
            {
                String str = value;

                if (String.IsNullOrEmpty(str))
                {
                    _SessionId = str;
                    return;
                }

                //先頭、最後の改行文字列を消す
                str = System.Text.RegularExpressions.Regex.Replace(str,"^[\\r\\n]+","");
                str = System.Text.RegularExpressions.Regex.Replace(str,"[\\r\\n]+$","");

                _SessionId = str; 
            }
        }
        /// <summary>
        /// Starts empty rather than null, so a header built before login gets an empty sessionID
        /// element.
        /// </summary>
        private String _SessionId = String.Empty;

        /// <summary>
        /// Advanced by the builders. makeLoginXml resets it to 0.
        /// </summary>
        public Int32 seqNum = 1;

        /// <summary>
        /// Returns a one-line text of the host, port, user name and timeout. The password is not
        /// part of it.
        /// </summary>
        public String dump()
        {
            String Dump = "";

            Dump += "rpcSession [";
            Dump += " SvpIp:" + this.SvpIp;
            Dump += " Port:" + this.Port;
            Dump += "  ";
            Dump += " UserName:" + this.UserName;
            Dump += " Timeout:" + Timeout;
            Dump += " ] ";

            return Dump;
        }

        public Int32 Timeout = 30;
    }
}
