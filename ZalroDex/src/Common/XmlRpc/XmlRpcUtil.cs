/*
 * Reads values out of XML-RPC style XmlNode trees: a struct member found by name, the value nodes
 * of an array, and the content of a typed value element. Every method catches any exception, logs
 * it through VirtLog.ExceptionTrace and returns null or an empty string instead of throwing, so
 * callers must check the result. getStructMember and getValue both go through getInnerXml, so
 * names are compared, and values returned, as inner markup rather than as plain text.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;

namespace ZalroDex.Common.XmlRpc
{
    /// <summary>
    /// XmlRpcÍpñ¯tNX
    /// </summary>
    public class XmlRpcUtil
    {
        /// <summary>
        /// Member Úàæltové
        /// </summary>
        public static XmlNode getStructMember(XmlNode xml, string name)
        {
            // The XPath "struct/member" is relative, so xml must be the node whose child is struct
            // (for example a value node), not the struct element itself. The first member whose
            // name matches is returned, so a later member with the same name is never reached. The
            // comparison is exact and case sensitive.
            try
            {
                XmlNodeList  nodeList = xml.SelectNodes("struct/member");
                for (int i=0; i < nodeList.Count; i++)
                {
                    XmlNode nodeName  = nodeList[i].SelectSingleNode("name");
                    if (name == XmlRpcUtil.getInnerXml(nodeName))
                    {
                       // If the matching member has no value child, this is null and null is
                       // returned.
                       XmlNode node  = nodeList[i].SelectSingleNode("value");
                        return node;
                    }
                }
            }
            catch(Exception e)
            {
                VirtLog.ExceptionTrace(e,"");
            }
            // null covers two cases: no member matched, or an exception was raised (for example
            // xml was null).
            return null;
        }
        /// <summary>
        /// Getter for value and … array
        /// </summary>
        public static XmlNodeList getArrayData(XmlNode xml)
        {
           try
           {
                // With no array child, array is null and the next line throws; the catch logs that
                // and the method returns null.
                XmlNode array = xml.SelectSingleNode("array");
                XmlNode data = array.SelectSingleNode("data");
                // For a value node holding array/data with two value children, the result is a
                // list of those two inner value nodes.
                return(data.SelectNodes("value"));
           }
            catch ( Exception e)
            {
                VirtLog.ExceptionTrace(e,"");
            }
            return null;
        }

        /// <summary>
        /// Picks the child element that matches the requested type and returns its InnerXml, or ""
        /// when that element is absent or the lookup throws. An eValueType with no case below also
        /// leaves node null and gives "". For TYPE_ARRAY and TYPE_STRUCT the result is the raw
        /// inner markup, not a parsed value.
        /// </summary>
        public static string getValue(XmlNode xml, eValueType ValueType)
        {
            string str = "";
            XmlNode node = null;
            try
            {
                switch ( ValueType)
                {
                    // Integers may be tagged i4 or int, and i4 is tried first, so if both are
                    // present i4 wins. For example, a value holding int with text 7 returns "7".
                    case eValueType.TYPE_INT:
                        node = xml.SelectSingleNode("i4");
                        if (node == null)
                        {
                            node = xml.SelectSingleNode("int");
                        } 
                        break;
                    case eValueType.TYPE_STRING:
                        node = xml.SelectSingleNode("string");
                        break;
                    case eValueType.TYPE_ARRAY:
                        node = xml.SelectSingleNode("array");
                        break;
                    case eValueType.TYPE_STRUCT:
                        node = xml.SelectSingleNode("struct");
                        break;
                    case eValueType.TYPE_BASE64:
                        node = xml.SelectSingleNode("base64");
                            break;
                    case eValueType.TYPE_BOOLEAN:
                        node = xml.SelectSingleNode("boolean");
                        break;
                }
                if (node != null)
                {
                    str = XmlRpcUtil.getInnerXml(node);
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e,"");
            }
            return str;
        }

        /// <summary>
        /// Returns "" for a null node. Unlike getInnerXml, this gives the text with markup removed
        /// and entities decoded.
        /// </summary>
        public static string getInnerText(XmlNode node)
        {
            string str = "";
            try
            {
                if (node != null)
                {
                    str = node.InnerText;
                }
            }
            catch (Exception e)
            {
               VirtLog.ExceptionTrace(e,"");
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Returns "" for a null node. Entities stay escaped in the result, so a string element
        /// holding a&amp;b returns "a&amp;amp;b".
        /// </summary>
        public static string getInnerXml(XmlNode node)
        {
            string str = "";
            try
            {
                if (node != null)
                {
                    str = node.InnerXml;
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e,"");
                str = "";
            }
            return str;
        }
    }
}
