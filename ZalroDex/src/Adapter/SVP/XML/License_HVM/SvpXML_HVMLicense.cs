/*
 * Maps HVM license output to an HVM with a SlotNumber attribute and a License string; a missing
 * HVM element leaves the field null.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.License_HVM
{
    public class Output
    {
        public ZalroDex.Adapter.SVP.XML.License_HVM.HVM HVM;
    }

    public class HVM
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public string License;
    }
}
