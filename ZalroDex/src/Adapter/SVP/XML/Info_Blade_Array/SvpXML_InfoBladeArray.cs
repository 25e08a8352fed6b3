/*
 * Maps the XML output that lists many blades. Blade, Board and Product have the same shape as in
 * the single-blade mapping but are separate types in their own namespace, so an object of one
 * cannot be assigned to the other.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZalroDex.Adapter.SVP.XML.Info_Blade_Array
{
    public class Output
    {
        public List<Blade> OutputArray;
    }

    public class Blade
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        /// <summary>
        /// These initializers keep Board and Product non-null even when an entry lacks them.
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
