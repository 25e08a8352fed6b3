/*
 * Maps the XML output for one blade: a Blade with its SlotNumber attribute and a Board and a
 * Product section of identity strings.
 */
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SVP.XML.Info_Blade
{
    public class Output
    {
        public Blade Blade;
    }

    public class Blade
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        /// <summary>
        /// Board and Product start as empty objects, so a reply that lacks either element still
        /// gives a non-null section whose strings are null.
        /// </summary>
        public Board Board = new Board();
        public Product Product = new Product();
    }

    public class Board
    {
        public string Manufacturer;
        public string ProductName;
        public string SerialNumber;
    }

    public class Product
    {
        public string Manufacturer;
        public string ProductName;
        public string PartModelNumber;
        public string ProductVersion;
        public string SerialNumber;
    }
}
