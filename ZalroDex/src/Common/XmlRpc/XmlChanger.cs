/*
 * Turns an XML-RPC parameter node into a plain XML document with a params root whose child
 * elements take the member names. convertRpcToStruct picks the member list, then parseMember walks
 * it: struct values recurse through parseStruct back into parseMember, array values go to
 * parseArray, and other values go to parseValue, which writes text nodes. Each array item becomes
 * a sibling element repeating the member name, with no wrapper element. Errors are logged and
 * swallowed at each level, so callers get whatever was built before a failure. getNumber,
 * getBoolean and getString read single values.
 */
using System;
using System.Xml;

namespace ZalroDex.Common.XmlRpc
{
    public class XmlChanger : XmlRpcUtil
    {

        public static XmlDocument convertRpcToStruct(XmlNode param)
        {
            XmlDocument resultDocument = new XmlDocument();
            var paramsNode = resultDocument.CreateNode(XmlNodeType.Element, "params", "");

            try
            {
                // Accepts a node wrapping struct/member as well as one holding member nodes
                // directly; if neither matches, the result is an empty params element.
                var memberList = param.SelectNodes("./struct/member");

                if (memberList != null && memberList.Count > 0)
                {
                    parseMember(memberList, paramsNode);
                }
                else
                {
                    var memberList2 = param.SelectNodes("./member");
                    if (memberList2 != null && memberList2.Count > 0)
                    {
                        parseMember(memberList2, paramsNode);
                    }
                }

                resultDocument.AppendChild(paramsNode);
            }
            catch (Exception ex)
            {
                // If param is null or the query throws, the document is returned with no root
                // element at all.
                VirtLog.ExceptionTrace(ex, "");
            }


            // The converted XML is logged at Debug level only when this setting reads true, with
            // false passed as the fallback.
            bool svpXmlrpcConvertTrace = VirtInitialValue.GetBoolInitialValue("SVP XMLRPC Convert Trace", false);
            if (svpXmlrpcConvertTrace)
            {
                VirtLog.SrvTrace(LogLevel.Debug, resultDocument.OuterXml);
            }

            return resultDocument;

            }

        private static void parseMember(XmlNodeList members, XmlNode parent)
        {
            try
            {
                for (int i = 0; i < members.Count; i++)
                {
                    var member = members[i] as XmlNode;

                    var name = getInnerXml(member.SelectSingleNode("./name"));
                    var value = member.SelectSingleNode("./value");

                    // A value holding a type element yields that element; an empty value element
                    // has no child and is used itself, so its LocalName is value and it goes to
                    // parseValue.
                    var subValue = (value.FirstChild ?? value) as XmlNode;


                    string valueType = subValue.LocalName;
                    if (valueType == "struct")
                    {
                        var _member = parent.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
                        parseStruct(subValue, _member);
                        parent.AppendChild(_member);
                    }
                    else if (valueType == "array")
                    {
                        // parseArray receives the whole member rather than subValue and appends
                        // its items straight into parent.
                        parseArray(member, parent);
                    }
                    else
                    {
                        var _member = parent.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
                        parseValue(subValue, _member);
                        parent.AppendChild(_member);
                    }
                }
            }
            catch (Exception ex)
            {
                // One try covers the whole loop, so a failure on one member stops the rest at this
                // level while members already appended stay.
                VirtLog.ExceptionTrace(ex, "");
            }
            }

        private static void parseValue(XmlNode value, XmlNode parent)
        {
            try
            {
                var paramValue = value;
                // Descends one level: from parseArray a value wrapper gives the type element, such
                // as string; from parseMember the type element gives its text child, whose
                // LocalName #text falls to the last branch. An empty string element has no child,
                // stays itself and reaches the scalar branch.
                if (value.HasChildNodes)
                {
                    paramValue = value.FirstChild;
                }
                var valueType = paramValue.LocalName;

                if (valueType == "struct")
                {
                    // Reached for array items that hold a struct; its members are added inside
                    // that item's element.
                    parseStruct(paramValue, parent);
                }
                else if (valueType == "string" || valueType == "boolean" || valueType == "int" ||
                    valueType == "i4")
                {
                    XmlNode _member;
                    if (String.IsNullOrEmpty(getInnerXml(paramValue)))
                    {
                        _member = parent.OwnerDocument.CreateTextNode(getInnerText(paramValue));
                    }
                    else
                    {
                        _member = parent.OwnerDocument.CreateTextNode(getInnerText(paramValue));
                    }
                    parent.AppendChild(_member);

                }
                else
                {
                    XmlNode _member;
                    // Empty inner XML falls back to inner text; otherwise the getInnerXml result
                    // is written as text.
                    if (String.IsNullOrEmpty(getInnerXml(paramValue)))
                    {
                        _member = parent.OwnerDocument.CreateTextNode(getInnerText(paramValue));
                    }
                    else
                    {
                        _member = parent.OwnerDocument.CreateTextNode(getInnerXml(paramValue));
                    }

                    parent.AppendChild(_member);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ex   " + value.OuterXml);
                VirtLog.ExceptionTrace(ex, "");
            }
            }

        private static void parseStruct(XmlNode str, XmlNode parent)
        {

            var members = str.ChildNodes;

            parseMember(members, parent);

        }

        private static void parseArray(XmlNode member, XmlNode parent)
        {

            var name = XmlRpcUtil.getInnerText(member.SelectSingleNode("./name"));

            var value = member.SelectSingleNode("./value");

            var array = value.SelectSingleNode("./array");

            var data = array.SelectSingleNode("./data");

            var valueList = data.SelectNodes("./value");


            for (int i = 0; i < valueList.Count; i++)
            {
                var subValue = valueList[i] as XmlNode;

                // For a member named item whose array has three values, three sibling item
                // elements are appended to parent, one per value.
                var _member = parent.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
                parseValue(subValue, _member);
                parent.AppendChild(_member);
            }


        }

        public static int getNumber(XmlNode xml)
        {
            // int.Parse throws on non-numeric or out-of-range text, such as "3000000000", and
            // nothing here catches it.
            return int.Parse(getInnerXml(xml));
        }

        public static bool getBoolean(XmlNode xml)
        {
            string s = getInnerText(xml as XmlNode);

            var bReturn = false;

            // The match is exact and case-sensitive: "1" and "true" give true, while "True", "0",
            // empty text or anything else gives false.
            if (s == "1" || s == "true")
            {
                bReturn = true;
            }

            return bReturn;

        }
        public static string getString(XmlNode xml)
        {
            return getInnerText(xml as XmlNode);
        }
    }
}
