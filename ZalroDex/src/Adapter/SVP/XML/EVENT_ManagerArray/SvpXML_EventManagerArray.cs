/*
 * Maps event XML that lists managers, each with a SlotNumber attribute and one Event. Because
 * Event is initialized, it stays an empty object rather than null when its element is absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.EVENT_ManagerArray
{
    public class Events
    {
        public List<Manager> ManagerArray;
    }

    public class Manager
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event = new Event();
    }

    public class Event
    {
        public string Number;
        public string Code;
        public string Message;
    }
}
