/*
 * Maps event XML that lists management modules, each with a SlotNumber attribute and one Event of
 * Number, Code and Message; a missing Event element leaves that field null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.EVENT_MgmtModuleArray
{
    public class Events
    {
        public List<MgmtModule> MgmtModuleArray;
    }

    public class MgmtModule
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class Event
    {
        public string Number;
        public string Code;
        public string Message;
    }
}
