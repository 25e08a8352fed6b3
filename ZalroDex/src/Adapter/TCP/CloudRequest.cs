/*
 * Holds one request of a small XML protocol, either parsed from a received document or filled in
 * field by field and then serialized. Both directions use a Request element whose Header holds
 * FormatVersion, RequestId and SessionId. Its Body holds LoginId and Password for login, or
 * LPARName for the five LPAR commands. When parsing, each tag is looked up by name anywhere in the
 * document, and a missing tag reads as an empty string.
 */
using System;
using System.Text;
using System.Xml;

namespace ZalroDex.Adapter.TCP {
    public class CloudRequest {
        public const string FORMAT_VERSION = "1.0";

        /**
          * Command ID.
          */
        /** Unknown Command */
        public const int COMMAND_UNKNOWN = 0;
        /** Login */
        public const int COMMAND_LOGIN = 1;
        /** Logout */
        public const int COMMAND_LOGOUT = 2;
        /** Obtain LPAR list and status */
        public const int COMMAND_LPAR_INFO_LIST = 3;
        /** Power ON LPAR */
        public const int COMMAND_LPAR_POWER_ON = 4;
        /** Power OFF LPAR */
        public const int COMMAND_LPAR_POWER_OFF = 5;
        /** Issue NMI from LPAR */
        public const int COMMAND_LPAR_NMI_ISSUE = 6;
        /** Save dump from LPAR */
        public const int COMMAND_LPAR_DUMP_SAVE = 7;
        /** Take logical VGA snapshot of LPAR */
        public const int COMMAND_LOGICAL_VGA_SNAPSHOT = 8;

        /// <summary>
        /// Holds one of the COMMAND_ constants, or any other integer that RequestId parsed to.
        /// </summary>
        public int commandId;

        public string formatVersion = "";
        public string sessionId = "";
        public string loginId = "";
        public string password = "";
        public string lparName = "";

        public CloudRequest(XmlDocument document) {
            formatVersion = GetDocumentValue(document, "FormatVersion");
            // A value such as "42" parses and is kept even though no constant matches it; only
            // text that fails to parse becomes COMMAND_UNKNOWN.
            if (!Int32.TryParse(GetDocumentValue(document, "RequestId"), out commandId)) {
                commandId = COMMAND_UNKNOWN;
            }
            // Login carries credentials instead of a session id, so for login the SessionId tag is
            // not read and sessionId stays empty.
            if (commandId != COMMAND_LOGIN) {
                sessionId = GetDocumentValue(document, "SessionId");
            }
            else if (commandId == COMMAND_LOGIN) {
                loginId = GetDocumentValue(document, "LoginId");
                password = GetDocumentValue(document, "Password");
            }
            // The same five-command list decides whether CreateRequestDocument writes LPARName, so
            // the two lists must be changed together.
            if (commandId == COMMAND_LPAR_POWER_ON ||
                commandId == COMMAND_LPAR_POWER_OFF ||
                commandId == COMMAND_LPAR_NMI_ISSUE ||
                commandId == COMMAND_LPAR_DUMP_SAVE ||
                commandId == COMMAND_LOGICAL_VGA_SNAPSHOT) {
                lparName = GetDocumentValue(document, "LPARName");
            }
        }

        public CloudRequest() {
            formatVersion = "";
            commandId = COMMAND_UNKNOWN;
            sessionId = "";
            loginId = "";
            password = "";
            lparName = "";
        }

        public XmlDocument CreateRequestDocument() {
            // Overwrites any parsed formatVersion, so a serialized request always carries
            // FORMAT_VERSION.
            formatVersion = FORMAT_VERSION;

            XmlDocument document = new XmlDocument();
            XmlElement requestElement = (XmlElement)document.AppendChild(document.CreateElement("Request"));
            XmlElement headerElement = AppendNewElement(requestElement, "Header");
            AppendNewElement(headerElement, "FormatVersion", formatVersion);
            // Format "D" writes plain decimal digits, for example 4 becomes "4", which the parsing
            // constructor reads back with Int32.TryParse.
            AppendNewElement(headerElement, "RequestId", commandId.ToString("D"));
            // SessionId is written for every command, including login, even though parsing skips
            // it for login.
            AppendNewElement(headerElement, "SessionId", sessionId);
            XmlElement bodyElement = AppendNewElement(requestElement, "Body");
            if (commandId == COMMAND_LOGIN) {
                AppendNewElement(bodyElement, "LoginId", loginId);
                AppendNewElement(bodyElement, "Password", password);
            }
            if (commandId == COMMAND_LPAR_POWER_ON ||
                commandId == COMMAND_LPAR_POWER_OFF ||
                commandId == COMMAND_LPAR_NMI_ISSUE ||
                commandId == COMMAND_LPAR_DUMP_SAVE ||
                commandId == COMMAND_LOGICAL_VGA_SNAPSHOT) {
                AppendNewElement(bodyElement, "LPARName", lparName);
            }
            return document;
        }
        /// <summary>
        /// Creates the child through the parent's owner document, because a node can only be
        /// inserted into the document that created it.
        /// </summary>
        private static XmlElement AppendNewElement(XmlElement element, string tagName) {
            XmlDocument document = element.OwnerDocument;
            XmlElement child = document.CreateElement(tagName);
            element.AppendChild(child);
            return child;
        }

        private static void AppendNewElement(XmlElement element, string tagName, string data) {
            XmlElement child = AppendNewElement(element, tagName);
            XmlDocument document = element.OwnerDocument;
            XmlText text = document.CreateTextNode(data);
            child.AppendChild(text);
        }

        /// <summary>
        /// Searches the whole document rather than only Header or Body and uses the first match, so
        /// with two LPARName elements the first one's text is returned.
        /// </summary>
        private static string GetDocumentValue(XmlDocument document, string tagName) {
            XmlNodeList nodes = document.GetElementsByTagName(tagName);
            if (nodes.Count > 0) {
                XmlElement element = (XmlElement)nodes[0];
                return GetElementValue(element);
            }
            return "";
        }

        /// <summary>
        /// Joins only direct Text children, so nested elements, CDATA and whitespace nodes are
        /// skipped; &lt;A&gt;x&lt;B&gt;y&lt;/B&gt;z&lt;/A&gt; yields "xz".
        /// </summary>
        private static string GetElementValue(XmlElement element) {
            StringBuilder builder = new StringBuilder();
            foreach (XmlNode node in element.ChildNodes) {
                if (node.NodeType == XmlNodeType.Text) {
                    XmlText text = (XmlText)node;
                    builder.Append(text.Data);
                }
            }
            return builder.ToString();
        }
    }
}
