/*
 * Maps blade version output to a Blade with a SlotNumber attribute and BMC and BIOSEFI elements.
 * Both are read as a Revision of Version and AlternateVersion, and each is created empty up front.
 */
using System;
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.Version_Blade
{
    public class Output
    {
        public Blade Blade;
    }

    public class Blade
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Revision BMC = new Revision();
        public Revision BIOSEFI = new Revision();
    }

    public class Revision
    {
        public string Version;
        public string AlternateVersion;
    }
}
