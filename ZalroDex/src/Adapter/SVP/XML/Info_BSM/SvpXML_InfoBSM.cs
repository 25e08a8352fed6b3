/*
 * Maps the XML output of a BSM query to a list of Manager entries. Each entry carries its
 * SlotNumber attribute plus its name, IP address, port, alert level and retry settings, all kept
 * as text.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZalroDex.Adapter.SVP.XML.Info_BSM
{
    public class Output
    {
        public List<Manager> OutputArray;
    }

    public class Manager
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public string Name;
        public string IPAddress;
        public string PortNumber;
        public string AlertLevel;
        public string RetryInterval;
        public string RetryDuration;
    }
}
