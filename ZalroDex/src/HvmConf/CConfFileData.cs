/*
 * Holds the HVM configuration file as plain classes that XmlSerializer maps field by field to XML
 * elements, each element named after its field. Every string field starts as empty text and every
 * nested object and list is created up front. A freshly built CConfFileData written by OutPutXml
 * therefore produces every element, empty where unset, instead of leaving any out. Each list
 * becomes a wrapper element holding one child element per item, named after the item's class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using ZalroDex.Common;

namespace ZalroDex.HvmConf
{
    /// <summary>
    /// 外部IFファイル(HVM構成XML)のデータ
    /// The root element of the configuration XML that ChkExtData.XmlSerialize reads and checks.
    /// Every value is kept as the text of its element; ChkExtData parses and checks it.
    /// </summary>
    public class CConfFileData
    {
        /// <summary>ファイル情報</summary>
        public CFileInfoConfData FileInfo = new CFileInfoConfData();
        /// <summary>シャーシ情報</summary>
        public CChassisInfoConfData ChassisInfo = new CChassisInfoConfData();
        /// <summary>HVM情報</summary>
        public CHvmConfData HvmConf = new CHvmConfData();
        /// <summary>BIOS設定</summary>
        public CHvmBiosConfData HvmBiosConf = new CHvmBiosConfData();
        /// <summary>HVMオプション</summary>
        public CHvmOptConfData HvmOptConf = new CHvmOptConfData();
        /// <summary>物理NIC</summary>
        public List<CPNicConfData> PNicList = new List<CPNicConfData>();
        /// <summary>物理HBA</summary>
        public List<CPHbaConfData> PHbaList = new List<CPHbaConfData>();
        /// <summary>LPAR</summary>
        public List<CLparConfData> LparList = new List<CLparConfData>();

        /// <summary>
        /// XMLファイル出力: writes this data as Shift-JIS XML (the plain form XmlSerialize reads
        /// when NotEncryptXml is set).
        /// </summary>
        /// <param name="XmlPath">出力先パス</param>
        public void OutPutXml(string XmlPath)
        {
            // The serializer handles only public fields and properties, so a new setting must be a
            // public field to appear in the file.
            XmlSerializer xs = new XmlSerializer(typeof(CConfFileData));
            // Passing false for append overwrites any existing file at XmlPath, and the using
            // block closes the writer even if Serialize throws.
            using (StreamWriter sw = new StreamWriter(XmlPath, false, Encoding.GetEncoding("shift_jis")))
            {
                xs.Serialize(sw, this);
            }
        }
    }

    /// <summary>ファイル情報</summary>
    public class CFileInfoConfData
    {
        /// <summary>
        /// An empty string is written as an empty element, whereas a null field would be left out
        /// of the file.
        /// </summary>
        public string OrderNo = "";
        public string Comment = "";
        public string InitialSetup = "";
    }

    /// <summary>シャーシ情報</summary>
    public class CChassisInfoConfData
    {
        public string ChassisSerialNo = "";
        public string SvpIP = "";
        public string SvpUserId = "";
        public string SvpPass = "";
    }

    /// <summary>HVM情報</summary>
    public class CHvmConfData
    {
        /// <summary>
        /// Addresses, counts, sizes and flags are all held as strings, so the file keeps exactly
        /// the text it was given and no parsing happens here.
        /// </summary>
        public string HvmIP = "";
        public string SubMask = "";
        public string DefGW = "";
        public string HvmID = "";
        public string PowerControl = "";
        public string Location = "";
        public string BladeType = "";
        public string BladeSerialNo = "";
        public string VNicSystemNo = "";
        public string HVMOperatingMode = "";
        public string TotalCpu = "";
        public string TotalMem = "";
        public string SysMem = "";
        public string UserMem = "";
    }

    /// <summary>BIOS設定</summary>
    public class CHvmBiosConfData
    {
        public string SmtEnable = "";
    }

    /// <summary>HVMオプション</summary>
    public class CHvmOptConfData
    {
        public string PreStateAutoAct = "";
    }

    /// <summary>物理NIC</summary>
    public class CPNicConfData
    {
        /// <summary>
        /// NIC and HBA entries have the same three fields but are written as separate lists.
        /// </summary>
        public string Location = "";
        public string ContainsPortNo = "";
        public string SchMod = "";
    }

    /// <summary>物理HBA</summary>
    public class CPHbaConfData
    {
        public string Location = "";
        public string ContainsPortNo = "";
        public string SchMod = "";
    }

    /// <summary>LPAR</summary>
    public class CLparConfData
    {
        /// <summary>
        /// LPAR, LPAR NIC and LPAR HBA entries each carry their own EditMode text.
        /// </summary>
        public string EditMode = "";
        public string LparNo = "";
        public string Name = "";
        public string MemSize = "";
        public string DedCPU = "";
        public string ShrCPU = "";
        public string AutoAct = "";
        public string VCom = "";
        /// <summary>
        /// Each LPAR nests its own NIC and HBA lists inside its element; while they are empty they
        /// are written as empty wrapper elements.
        /// </summary>
        public List<CLparNicConfData> LparNicList = new List<CLparNicConfData>();
        public List<CLparHbaConfData> LparHbaList = new List<CLparHbaConfData>();
    }

    /// <summary>LPARのNIC</summary>
    public class CLparNicConfData
    {
        public string EditMode = "";
        public string Location = "";
        public string PortNo = "";
        public string SchMod = "";
        public string SegID = "";
        public string VNicNum = "";
    }

    /// <summary>LPARのHBA</summary>
    public class CLparHbaConfData
    {
        public string EditMode = "";
        public string Location = "";
        public string PortNo = "";
        public string SchMod = "";
        public string VfcId = "";
    }
}
