/*
 * Maps HVM version output to an HVM with a SlotNumber attribute and a Total element, read as a
 * Revision of Version and AlternateVersion.
 */
using System;
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.Version_HVM
{
    public class Output
    {
        public HVM HVM;
    }

    public class HVM
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Revision Total = new Revision();
    }

    public class Revision
    {
        public string Version;
        public string AlternateVersion;
    }
}
