/*
 * Maps the chassis XML output to one Chassis of identity strings; a reply without a Chassis
 * element leaves that field null.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.Info_Chassis
{
    public class Output
    {
        public Chassis Chassis;
    }

    public class Chassis
    {
        public string PartModelNumber;
        public string SerialNumber;
        public string ModelID;
        public string BackplaneID;
        public string ChassisID;
    }
}
