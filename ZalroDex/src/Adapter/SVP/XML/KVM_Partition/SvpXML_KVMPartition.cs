/*
 * Maps the KVM output for a partition to its SlotNumber attribute and a KVM section that holds an
 * IP address and a port as text; KVM starts as an empty object.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.KVM_Partition
{
    public class Output
    {
        public Partition Partition;
    }

    public class Partition
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public KVM KVM = new KVM();
    }

    public class KVM
    {
        public string IPAddress;
        public string PortNumber;
    }
}
