/*
 * Maps management module version output to a list of modules. Each module has a SlotNumber
 * attribute, a Behavior string and three Revision elements that start as empty objects.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZalroDex.Adapter.SVP.XML.Version_MgmtModule
{
    public class Output
    {
        public List<MgmtModule> OutputArray;
    }

    public class MgmtModule
    {
        [XmlAttribute("SlotNumber")]
        public string Number;
        public string Behavior;
        public Revision Total = new Revision();
        public Revision Dictionary = new Revision();
        public Revision EquipmentParameter = new Revision();
    }

    public class Revision
    {
        /// <summary>
        /// This Revision holds only Version, while the blade and HVM version mappings also read
        /// AlternateVersion.
        /// </summary>
        public string Version;
    }
}
