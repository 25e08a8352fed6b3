/*
 * Holds the header fields and optional body data of a reply to one command, and turns them into an
 * XML document. The root is Response, with a Header and a Body element under it. The constructor
 * sets defaults. Callers may set resultMessage, ErrorInfo, lparInfoList or imageData before
 * calling CreateResponseDocument. commandId chooses the body that is written: an LPAR info list
 * for LPAR_GETINFO, hex text of imageData for IMAGE_UPLOAD, and otherwise an empty Body. Both
 * AppendNewElement overloads create each child from the parent's owner document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using ZalroDex.Common;

namespace ZalroDex.Adapter.TCP
{
    public class CloudResponse
    {
        public string   formatVersion;
        public string   sessionId;

        public int      commandId;
        public UInt64   returnCode;
        public string   resultMessage;
        public string   ErrorInfo;

        public List<LPARInfo> lparInfoList;
        public byte[] imageData;

        /// <summary>
        /// responseId is stored as commandId, which later also chooses the body. returnCode starts
        /// at SUCCESS and every optional field starts at null.
        /// </summary>
        public CloudResponse(int responseId, string sessionId)
        {
            formatVersion = "1.0";
            commandId = responseId;
            this.sessionId = sessionId;
            this.returnCode = (UInt64)VirtResult.SUCCESS;
            this.resultMessage = null;
            this.ErrorInfo = null;
            this.lparInfoList = null;
            this.imageData = null;
        }

        public XmlDocument CreateResponseDocument()
        {
            XmlDocument responseDocument = new XmlDocument();

            // Append response element to response document
            XmlElement responseElement = (XmlElement)responseDocument.AppendChild(responseDocument.CreateElement("Response"));

            // Append response header to response element
            XmlElement headerElement = AppendNewElement(responseElement, "Header");
            AppendNewElement(headerElement, "FormatVersion", this.formatVersion);
            // Format "D" writes plain decimal, so a commandId of 7 becomes "7".
            AppendNewElement(headerElement, "ResponseId", this.commandId.ToString("D"));

            AppendNewElement(headerElement, "SessionId", this.sessionId);
            // Format "X16" writes 16 uppercase hex digits, zero-padded, so 0x1F becomes
            // "000000000000001F".
            AppendNewElement(headerElement, "ReturnCode", this.returnCode.ToString("X16"));
            // The ResultMessage and ErrorInfo elements are appended even when their fields were
            // never set.
            AppendNewElement(headerElement, "ResultMessage", this.resultMessage);
            AppendNewElement(headerElement, "ErrorInfo", this.ErrorInfo);

            // Append response body to response element
            XmlElement bodyElement = AppendNewElement(responseElement, "Body");
            // A body is written only when the command matches and its data is non-null. A matching
            // command with null data still leaves Body empty.
            if (this.commandId == (int)CommandID.LPAR_GETINFO
                && this.lparInfoList != null)
            {
                XmlElement lparinfoListElement = AppendNewElement(bodyElement, "LPARInfoList");
                foreach (LPARInfo lparInfo in this.lparInfoList)
                {
                    XmlElement lparinfoElement = AppendNewElement(lparinfoListElement, "LPARInfo");
                    AppendNewElement(lparinfoElement, "LPARName", lparInfo.lparName);
                    AppendNewElement(lparinfoElement, "HostName", lparInfo.hostName);
                    AppendNewElement(lparinfoElement, "LPARStatus", lparInfo.lparStatus);
                    // Each entry's Result uses the same 16-digit hex format as the header's
                    // ReturnCode.
                    AppendNewElement(lparinfoElement, "GetResult", lparInfo.Result.ToString("X16"));
                    AppendNewElement(lparinfoElement, "GetMessage", lparInfo.Message);
                }
            }
            else if (this.commandId == (int)CommandID.IMAGE_UPLOAD
                && this.imageData != null)
            {
                // Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} becomes "0AFF", and
                // the text is twice the byte count.
                StringBuilder sb = new StringBuilder();
                foreach (byte b in this.imageData)
                {
                    sb.Append(b.ToString("X2"));
                }
                AppendNewElement(bodyElement, "ImageData", sb.ToString());
            }

            return responseDocument;
        }

        /// <summary>
        /// Creates the element from the parent's owner document and appends it. It returns the
        /// element so callers can nest children under it.
        /// </summary>
        private static XmlElement AppendNewElement(XmlElement element, string tagName)
        {
            XmlDocument document = element.OwnerDocument;
            XmlElement newElement = document.CreateElement(tagName);

            element.AppendChild(newElement);
            return newElement;
        }

        /// <summary>
        /// Leaf variant: it adds a text node under the new element and returns nothing, since
        /// nothing nests below it.
        /// </summary>
        private static void AppendNewElement(XmlElement element, string tagName, string data)
        {
            XmlElement newElement = AppendNewElement(element, tagName);
            XmlDocument document = element.OwnerDocument;

            XmlText text = document.CreateTextNode(data);
            newElement.AppendChild(text);
        }
    }
}
