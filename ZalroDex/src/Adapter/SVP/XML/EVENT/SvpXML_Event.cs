/*
 * Describes the event XML read through System.Xml.Serialization. An Events root has one field per
 * kind of source, and each source wraps a single Event of Number, Code and Message text. Sources
 * tied to a slot carry it as a SlotNumber attribute, while System, Chassis and Unknown have none.
 * No field has an initializer, so any element missing from the XML leaves its field null.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.EVENT
{
    public class Events
    {
        public SystemEvent System;
        public ChassisEvent Chassis;
        public Partition Partition;
        public Blade Blade;
        public MgmtModule MgmtModule;
        public ZalroDex.Adapter.SVP.XML.EVENT.HVM HVM;
        public ZalroDex.Adapter.SVP.XML.EVENT.Manager Manager;
        public ZalroDex.Adapter.SVP.XML.EVENT.BSM BSM;
        public Unknown Unknown;
    }

    public class ChassisEvent
    {
        public Event Event;
    }

    public class SystemEvent
    {
        public Event Event;
    }

    public class Partition
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class Blade
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class MgmtModule
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class HVM
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class Manager
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class BSM
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Event Event;
    }

    public class Unknown
    {
        public Event Event;
    }

    public class Event
    {
        /// <summary>
        /// This Number is a child element of Event, separate from the SlotNumber attribute on the
        /// source that holds the event.
        /// </summary>
        public string Number;
        public string Code;
        public string Message;
    }
}
