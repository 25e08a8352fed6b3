/*
 * Maps the XML output for one partition: its SlotNumber attribute and a Status of Power,
 * Condition, LIDLamp and Mode text. Status stays a non-null empty object when its element is
 * absent.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.Info_Partition
{
    public class Output
    {
        public Partition Partition;
    }

    public class Partition
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public Status Status = new Status();
    }

    public class Status
    {
        public string Power;
        public string Condition;
        public string LIDLamp;
        public string Mode;
    }
}
