/*
 * Maps the XML output that lists partitions, each shaped like the single-partition mapping but as
 * distinct types. Every entry's Status is created up front, so an entry without a Status element
 * still has an empty one.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZalroDex.Adapter.SVP.XML.Info_Partition_Array
{
    public class Output
    {
        public List<Partition> OutputArray;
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
