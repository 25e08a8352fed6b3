/*
 * Maps the management LAN output for a partition to its SlotNumber attribute and a MgmtLAN section
 * of IP address, subnet mask and default gateway text, which is created empty up front.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.MgmtLan_Partition
{
    public class Output
    {
        public Partition Partition;
    }

    public class Partition
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public MgmtLAN MgmtLAN=new MgmtLAN();
    }

    public class MgmtLAN
    {
        public string IPAddress;
        public string SubnetMask;
        public string DefaultGateway;
    }
}
