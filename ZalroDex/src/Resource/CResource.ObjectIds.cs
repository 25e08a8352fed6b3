/*
 * Parses and builds the slash-separated object IDs that name chassis, HVMs, LPARs and physical
 * I/O. It also builds the per-HVM and per-LPAR file paths under the RscData and TmpData folders,
 * and converts between virtual-NIC segment IDs and physical NIC port numbers. The system and
 * chassis/HVM queries use Conf_System to decide which objects belong to a system name, and
 * Conf_HVM for the data itself. GetHvnConfigAll holds the Conf_HVM read lock while it walks
 * chassis, then HVMs, then each HVM's full data. The trace helpers prefix every message with the
 * caller location from VirtLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;

using ZalroDex.Viewer.Common;
using ZalroDex.Common;
using ZalroDex.Resource.Data;

namespace ZalroDex.Resource
{
    internal partial class CResource
    {
        /// <summary>
        ///  <Method Summery>
        ///      オブジェクトIDの正当性を判断
        ///  </Method Summery>
        /// </summary>
        /// <param name="Type">対象のID種別</param>
        /// <param name="ObjId">対象のID</param>
        /// <returns></returns>
        public bool isValidObjectId(ObjIdType Type, string ObjId)
        {
            // The ID type is checked by segment count and by a marker substring in each leading
            // segment. Contains matches anywhere in a segment, not only at its start. Chassis
            // needs exactly 2 segments, HVM 4, and LPAR and PhyIo 5 each. The last segment is
            // never examined. A null ObjId throws at Split.
            string[] array = ObjId.Split('/');
            switch (Type)
            {
                case ObjIdType.Chassis:
                    // Count() on a string array is the LINQ extension and equals array.Length. For
                    // example, "CHAS01/X" splits into 2 parts and passes.
                    if ((array.Count() == 2) && array[0].Contains("CHAS"))
                    {
                        return true;
                    }
                    break;
                case ObjIdType.HVM:
                    if ((array.Count() == 4) &&
                        array[0].Contains("CHAS") &&
                        array[1].Contains("BLAD") &&
                        array[2].Contains("HVM_"))
                    {
                        return true;
                    }
                    break;

                // LPAR and PhyIo IDs share the same first three segments and length, and differ
                // only in the fourth marker ("LPAR" versus "PIO_").
                case ObjIdType.LPAR:
                    if (array.Count() == 5)
                    {
                        if (array[0].Contains("CHAS") && array[1].Contains("BLAD") && array[2].Contains("HVM_") && array[3].Contains("LPAR"))
                        {
                            return true;
                        }
                    }
                    break;

                case ObjIdType.PhyIo:
                    if (array.Count() == 5)
                    {
                        if (array[0].Contains("CHAS") && array[1].Contains("BLAD") && array[2].Contains("HVM_") && array[3].Contains("PIO_"))
                        {
                            return true;
                        }
                    }
                    break;
            }
            // Any ObjIdType not listed above falls through to false, as does every failed check.
            return false;
        }
        public string GetChaSnFromObjId(string ObjId)
        {
            // The serial is segment 0 minus its first 4 characters, so "CHAS1234/..." yields
            // "1234". Any other shape returns "", which GetChassisData treats as INVALID_PARAM.
            string ChaSn = "";
            string[] array = ObjId.Split('/');
            if (array.Count() >= 1 && array[0].Contains("CHAS") && array[0].Length > 4)
            {
                ChaSn = array[0].Substring(4);
            }
            return ChaSn;
        }
        public string GetHvmIpFromObjId(string ObjId)
        {
            // Takes segment 2 after its 4-character "HVM_" prefix, then passes it through
            // AdapterLib.TrimIpZeroExtend. Returns "" when there are fewer than 3 segments or no
            // marker.
            string HvmIp = "";
            string[] array = ObjId.Split('/');
            if (array.Count() >= 3 && array[2].Contains("HVM_") && array[2].Length > 4)
            {
                HvmIp = array[2].Substring(4);
                HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            }
            return HvmIp;
        }
        public int GetLpNumFromObjId(string ObjId)
        {
            // Reads segment 3 after "LPAR", so "LPAR12" gives 12. If the segment is missing or the
            // rest is not an integer, TryParse leaves 0. A result of 0 therefore also means that
            // no number was found.
            int LparNo = 0;
            string[] array = ObjId.Split('/');
            if (array.Count() >= 4 && array[3].Contains("LPAR") && array[3].Length > 3)
            {
                int.TryParse(array[3].Substring(4), out LparNo);
            }
            return LparNo;
        }
        public int GetLpNumFromLogObjId(string ObjId)
        {
            // Parses exactly as GetLpNumFromObjId does, using segment index 3 and the "LPAR"
            // marker.
            int LparNo = 0;
            string[] array = ObjId.Split('/');
            if (array.Count() >= 4 && array[3].Contains("LPAR") && array[3].Length > 3)
            {
                int.TryParse(array[3].Substring(4), out LparNo);
            }
            return LparNo;
        }
        public string GetPciNoFromObjId(string ObjId)
        {
            // Returns the text after the 4-character "PIO_" prefix of segment 3, or "" if that
            // segment is absent or lacks the marker.
            string PciNo = "";
            string[] array = ObjId.Split('/');
            if (array.Count() >= 4 && array[3].Contains("PIO_") && array[3].Length > 3)
            {
                PciNo = array[3].Substring(4);
            }
            return PciNo;
        }
        public string GetHvmObjID(string HVM_IP)
        {
            string Hvm = VirtLib.TrimIpZeroExtend(HVM_IP);
            // The object ID is formatted by Conf_HVM from HVM_IP exactly as passed in.
            return Conf_HVM.MakeHVM_ObjID(HVM_IP);
        }

        public string GetLparObjID(string HVM_IP, int LparNo)
        {
            string Hvm = VirtLib.TrimIpZeroExtend(HVM_IP);
            return Conf_HVM.MakeLPAR_ObjID(HVM_IP, LparNo);
        }

        public string GetLogIOPortObjID(string HVM_IP, int LparNo, string PciNo, string PortNo, bool SrIov)
        {
            string Hvm = VirtLib.TrimIpZeroExtend(HVM_IP);
            return Conf_HVM.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo, PortNo, SrIov);
        }

        public string GetPhyIOPortObjID(string HVM_IP, string PciNo, string PortNo, bool SrIov)
        {
            string Hvm = VirtLib.TrimIpZeroExtend(HVM_IP);
            // The SR-IOV flag selects which Conf_HVM builder formats the port ID. The other
            // arguments are passed unchanged.
            if (!SrIov)
            {
                return Conf_HVM.MakePhyIOPort_ObjID(HVM_IP, PciNo, PortNo); ;
            }
            else
            {
                return Conf_HVM.MakePhyIOPort_ObjIDSrIov(HVM_IP, PciNo, PortNo);
            }
        }

        public string GetPhyIOObjID(string HVM_IP, string PciNo)
        {
            string Hvm = VirtLib.TrimIpZeroExtend(HVM_IP);
            return Conf_HVM.MakePhyIO_ObjID(HVM_IP, PciNo);
        }

        private string GetLparDir(string Hvm_Ip)
        {
            // The base is the RscData folder resolved from the executable's directory. Each HVM
            // gets a subfolder named "HVM_" plus the IP after VirtLib.MakeIpZeroExtend.
            string Dir = VirtLib.GetFullPathByExeDir(@"\..\RscData");
            Dir = Dir + @"\HVM_" + VirtLib.MakeIpZeroExtend(Hvm_Ip);
            return Dir;
        }
        private string GetLparDir(string Hvm_Ip, int LparNo)
        {
            string BaseNo = "";
            // Pads to 3 digits by prefixing "000" and keeping the last 3 characters. For example,
            // 5 becomes "0005" and then "005", and 12 becomes "00012" and then "012". A number of
            // 4 or more digits keeps only its last three, so 1234 becomes "234".
            BaseNo = "000" + LparNo;
            BaseNo = BaseNo.Substring(BaseNo.Length - "000".Length);

            string Dir = VirtLib.GetFullPathByExeDir(@"\..\RscData");
            Dir = Dir + @"\HVM_" + VirtLib.MakeIpZeroExtend(Hvm_Ip) + @"\LPAR_" + BaseNo;
            return Dir;
        }
        private string GetEfiBootPath(string Hvm_Ip, int LparNo)
        {
            // pathName is only filled after the directory exists or has been created. If Create or
            // path resolution throws, the exception is logged and "" is returned, so callers must
            // handle an empty path. The result has the form <LPAR dir>\LPAR_005_EfiBootConf.txt.
            string pathName = "";
            try
            {
                string BaseNo = "";
                BaseNo = "000" + LparNo;
                BaseNo = BaseNo.Substring(BaseNo.Length - "000".Length);

                string Dir = GetLparDir(Hvm_Ip, LparNo);
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Dir);
                if (!di.Exists)
                {
                    // ディレクトリがなければ作成
                    di.Create();
                }
                pathName += Dir + @"\LPAR_" + BaseNo + "_EfiBootConf.txt";
                return pathName;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return pathName;
            }
        }

        private string GetEfiTmpPath(string Hvm_Ip, int LparNo)
        {
            string pathName = "";
            try
            {
                // Unlike the RscData paths, the TmpData name uses Hvm_Ip as given and the unpadded
                // LparNo, so LPAR 5 appears as "_LPAR_5_". Only the TmpData folder itself is
                // created, not a per-HVM subfolder.
                string Dir = VirtLib.GetFullPathByExeDir(@"\..\TmpData");
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Dir);
                if (!di.Exists)
                {
                    // ディレクトリがなければ作成
                    di.Create();
                }
                pathName += Dir + @"\HVM_" + Hvm_Ip + @"_LPAR_" + LparNo + @"_TmpGetBootDevice.txt";
                return pathName;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return pathName;
            }
        }

        private string GetiSCSIPath(string Hvm_Ip, int LparNo)
        {
            string pathName = "";
            try
            {
                string BaseNo = "";
                BaseNo = "000" + LparNo;
                BaseNo = BaseNo.Substring(BaseNo.Length - "000".Length);

                // Shares the padded LPAR folder with GetEfiBootPath and creates it on demand. Any
                // exception yields "" after logging.
                string Dir = GetLparDir(Hvm_Ip, LparNo);
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Dir);
                if (!di.Exists)
                {
                    // ディレクトリがなければ作成
                    di.Create();
                }
                pathName += Dir + @"\LPAR_" + BaseNo + "_iSCSIData.txt";
                return pathName;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return pathName;
            }
        }
        private string GetiSCSITmpPath(string Hvm_Ip, int LparNo)
        {
            string pathName = "";
            try
            {
                // Same TmpData layout as GetEfiTmpPath, differing only in the file suffix. An
                // exception again yields "".
                string Dir = VirtLib.GetFullPathByExeDir(@"\..\TmpData");
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Dir);
                if (!di.Exists)
                {
                    // ディレクトリがなければ作成
                    di.Create();
                }
                pathName += Dir + @"\HVM_" + Hvm_Ip + @"_LPAR_" + LparNo + @"_TmpGetiSCSIData.txt";
                return pathName;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return pathName;
            }
        }

        public void ConvertSNicNoPortNoFromVNicSeg( string HVM_IP,string SegId, out string SNicNo, out string PortNo)
        {
            //VirtIO側はSegId == "*" の場合がありえる
            SNicNo = "";
            // Both outputs start as "". Every early return therefore leaves "" in any output not
            // yet assigned.
            PortNo = "";

            if ( (string.IsNullOrEmpty(SegId)) || (SegId == "*"))
            {
                //Chassis/Blade/Hvm/LparのXMLデータから引用された場合などである
                //Virt-IOは*が入ることがありえる
                return;
            }

            // Character 0 is the NIC number and character 1 is the port letter. A SegId one
            // character long throws at Substring(1, 1), because only null, empty and "*" are
            // screened above.
            string NicNo = SegId.Substring(0, 1);
            SNicNo = NicNo;

            int PortCount;
            string Port = SegId.Substring(1, 1);
            // Letters a to h map to port ranks 0 to 7. Any other letter is logged and returns with
            // SNicNo already set but PortNo still "".
            switch (Port)
            {
                case "a":
                    PortCount = 0;
                    break;
                case "b":
                    PortCount = 1;
                    break;
                case "c":
                    PortCount = 2;
                    break;
                case "d":
                    PortCount = 3;
                    break;
                case "e":
                    PortCount = 4;
                    break;
                case "f":
                    PortCount = 5;
                    break;
                case "g":
                    PortCount = 6;
                    break;
                case "h":
                    PortCount = 7;
                    break;
                default:
                    RscErrTrace("Invalid SegID:" + SegId);
                    return;
            }

            // For the virtual NIC "V", the rank itself is the port number, so "Vc" gives PortNo
            // "2". No device lookup is done.
            if (NicNo == "V")
            {
                //VirtIOはポート0-7を指定したことはあるが、NICはXMLに定義される順番で0ベース指定すると思われる
                PortNo = PortCount.ToString();
                return;
            }

            // Keeps only devices with IoType "N" on the same NIC, sorts them by the PortNo string,
            // and takes the entry at the letter's rank. For "1c" this is the third port of NIC
            // "1". The sort is a string comparison, so "10" orders before "2". If the NIC has
            // fewer ports than the rank, PortNo stays "".
            List<CRscPhyIoDevice> listpio = Conf_HVM.GetPIOList(HVM_IP);
            listpio.RemoveAll(s => s.IoType != "N");
            listpio.RemoveAll(s => s.SNicNo != NicNo);
            listpio.Sort(delegate(CRscPhyIoDevice A, CRscPhyIoDevice B)
            {
                return A.PortNo.CompareTo(B.PortNo);
            }
            );

            CRscPhyIoDevice findpio = null;
            int cnt = 0;
            foreach (CRscPhyIoDevice p in listpio)
            {
                if (cnt == PortCount)
                {
                    findpio = p;
                    break;
                }
                cnt++;
            }
            if (findpio != null)
            {
                PortNo = findpio.PortNo;
            }
        }

        public void ConvertVNicSegFromSNicNoPortNo(string HVM_IP,string PciNo,string SNicNo, string PortNo, out string SegId)
        {
            // This is the reverse of ConvertSNicNoPortNoFromVNicSeg. It finds the rank of PortNo
            // among the ports sorted the same way and turns it into a letter. A null, empty or "*"
            // NIC or port leaves SegId as "".
            SegId = "";
            if ( (string.IsNullOrEmpty(SNicNo)) || (SNicNo == "*") )
            {
                return;
            }

            if ((string.IsNullOrEmpty(PortNo)) || (PortNo == "*"))
            {
                return;
            }

            // The candidate ports come from Conf_HVM.GetPNicList for this PciNo, not from the
            // filtered PIO list used in the forward conversion.
            List<CRscPhyIoDevice> list= Conf_HVM.GetPNicList(HVM_IP,PciNo);
            // ポート番号順ソート（昇順）
            list.Sort(delegate(CRscPhyIoDevice A, CRscPhyIoDevice B)
                                {
                                    return A.PortNo.CompareTo(B.PortNo);
                                }
            );

            // IOTYPE=V のとき PortNoは 0,1・・・・0ベースが入ってくる
            if (SNicNo != "V")
            {
                // NicCount is the index of the first port whose PortNo equals the input, using the
                // same string ordering as the sort. For sorted ports "0", "1", "2" and PortNo "2",
                // NicCount is 2 and the result is SNicNo + "c".
                int NicCount = 0;
                foreach (CRscPhyIoDevice p in list)
                {
                    if (PortNo == p.PortNo)
                    {
                        break;
                    }
                    NicCount++;
                }
                switch (NicCount.ToString())
                {
                    case "0":
                        SegId = SNicNo + "a";
                        return;
                    case "1":
                        SegId = SNicNo + "b";
                        return;
                    case "2":
                        SegId = SNicNo + "c";
                        return;
                    case "3":
                        SegId = SNicNo + "d";
                        return;
                    case "4":
                        SegId = SNicNo + "e";
                        return;
                    case "5":
                        SegId = SNicNo + "f";
                        return;
                    case "6":
                        SegId = SNicNo + "g";
                        return;
                    case "7":
                        SegId = SNicNo + "h";
                        return;
                }
                // A rank of 8 or more is logged and reported as the literal SegId "UnKnown" rather
                // than "".
                RscErrTrace("Invalid PortNo:" + PortNo + " SNicNo:" + SNicNo);
                SegId = "UnKnown";
                return;
            }
            else
            {
                // For "V", PortNo is already the 0-based rank. Only "0" to "3" map, to a to d. Any
                // other value, including "4" to "7" that the forward conversion accepts, yields
                // "UnKnown".
                switch (PortNo.ToString())
                {
                    case "0":
                        SegId = SNicNo + "a";
                        return;
                    case "1":
                        SegId = SNicNo + "b";
                        return;
                    case "2":
                        SegId = SNicNo + "c";
                        return;
                    case "3":
                        SegId = SNicNo + "d";
                        return;
                }
                RscErrTrace("Invalid PortNo:" + PortNo + " SNicNo:" + SNicNo);
                SegId = "UnKnown";
            }
        }

        public static void RscInfoTrace(string msg)
        {
            // All six helpers log under LogType.Srv, prefixed with VirtLog._FncLine_Internal().
            // The format overloads use string.Format, which throws FormatException when fmt and
            // args do not match.
            VirtLog.Trace(LogType.Srv, LogLevel.Info, VirtLog._FncLine_Internal() + msg);
        }
        public static void RscErrTrace(string msg)
        {
            VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine_Internal() + msg);
        }
        public static void RscWarnTrace(string msg)
        {
            VirtLog.Trace(LogType.Srv, LogLevel.Warning, VirtLog._FncLine_Internal() + msg);
        }
        public static void RscInfoTrace(string fmt, params object[] args)
        {
            VirtLog.Trace(LogType.Srv, LogLevel.Info, VirtLog._FncLine_Internal() + string.Format(fmt, args));
        }
        public static void RscErrTrace(string fmt, params object[] args)
        {
            VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine_Internal() + string.Format(fmt, args));
        }
        public static void RscWarnTrace(string fmt, params object[] args)
        {
            VirtLog.Trace(LogType.Srv, LogLevel.Warning, VirtLog._FncLine_Internal() + string.Format(fmt, args));
        }

        public VirtResult SaveSystemConfig()
        {
            // Writes Conf_System to its file and returns Conf_System's own result code.
            return Conf_System.WriteFile();
        }

        public List<string[]> GetSystemList()
        {
            return Conf_System.GetSystemList();
        }

        /// <summary>
        ///  <Method Summery>
        ///      システム名を新規作成・あるいは存在すればノートを更新
        ///  </Method Summery>
        /// </summary>
        /// <param name="SysName">システム名</param>
        /// <param name="Note">ノート</param>
        /// <returns></returns>
        public VirtResult SetSystem(string SysName, string Note)
        {
            // SetSystem, RemoveSystem and SetObjectToSystem always return SUCCESS, whatever
            // Conf_System did. Only RemoveAllObjectFromSystem returns Conf_System's result.
            Conf_System.SetSystem(SysName, Note);
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveSystem(string SysName)
        {
            Conf_System.RemoveSystem(SysName);
            return VirtResult.SUCCESS;
        }

        public VirtResult SetObjectToSystem(string SysName, string[] ObjID)
        {
            Conf_System.SetObjectToSystem(SysName, ObjID);
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveAllObjectFromSystem(string SysName)
        {
            return Conf_System.RemoveAllObjectFromSystem(SysName);
        }

        public VirtResult GetSystemConfigAll(string SysName, out CSystemConfigAll AllList)
        {
            // AllList is created before the lookup. On a failure the caller still gets the object,
            // with ListChassis as GetHvnConfigAll left it. Only the chassis tree is filled.
            AllList = new CSystemConfigAll();
            VirtResult ret = GetHvnConfigAll(SysName, out AllList.ListChassis);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult GetHvnConfigAll(string SysName,
                                                        out List<CChassisData> ListChassis)
        {
            ListChassis = null;
            // If the read lock cannot be taken, the method returns LOCK_TIMEOUT before the try, so
            // FreeLock_R runs only when the lock was actually acquired.
            if (!Conf_HVM.GetLock_R()) return VirtResult.LOCK_TIMEOUT;

            VirtResult ret;
            try
            {
                // The tree is built as chassis list, then each chassis's HVM list, then each HVM's
                // full data. Each chassis's ListHvm is replaced with the full records. The first
                // non-SUCCESS code stops the walk and is returned, leaving ListChassis partly
                // filled. The finally releases the lock on every path, including these early
                // returns.
                ret = GetChassisList(SysName, out ListChassis);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
                foreach (CChassisData rec in ListChassis)
                {

                    List<CHvmData> ListHvm;
                    ret = GetHvmList(SysName, rec.ID, out ListHvm);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }

                    rec.ListHvm = new List<CHvmData>();
                    foreach (CHvmData hvm in ListHvm)
                    {


                        CHvmData hvmall;
                        ret = GetHvmDataAll(SysName, hvm.ID, out hvmall);
                        if (ret != VirtResult.SUCCESS)
                        {
                            return ret;
                        }
                        rec.ListHvm.Add(hvmall);
                    }
                }

            }
            finally
            {
                Conf_HVM.FreeLock_R();
            }
            return ret;
        }

        public VirtResult GetChassisList(string SysName,
                                        out List<CChassisData> list)
        {
            list = new List<CChassisData>();

            List<CChassisData> baselist = new List<CChassisData>();
            // A chassis is included in three cases: its own ID is mapped to the system, SysName is
            // empty (a request from a port node), or any HVM found under its SerialNo is mapped.
            // In the third case, a system that owns only one HVM still sees that HVM's chassis.
            baselist = Conf_HVM.GetChassisList();
            //全Chassisからシステム割当ChassisのみListへ格納
            foreach (CChassisData data in baselist)
            {
                // システム割当を確認
                if (Conf_System.isMappedInSystem(SysName, data.ID))
                {
                    list.Add(data);
                }
                else if (string.IsNullOrEmpty(SysName))
                {
                    //ﾎﾟｰﾄﾉｰﾄﾞからの要求の場合
                    list.Add(data);
                }
                else
                {
                    //システム割当のChassisが未所属のBladeをもつ可能性を考慮
                    List<CHvmData> hvmlist = new List<CHvmData>();
                    hvmlist = Conf_HVM.GetHVMList(data.SerialNo);
                    foreach (CHvmData hvm in hvmlist)
                    {
                        if(Conf_System.isMappedInSystem(SysName, hvm.ID))
                        {
                            list.Add(data);
                            break;
                        }
                    }
                }
            }
            // ソート
            list.Sort(delegate(CChassisData A, CChassisData B)
            {
                return A.ChassisID.CompareTo(B.ChassisID);
            }
            );

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 指定したObjIdからChassisDataの詳細データを取得する
        /// </summary>
        /// <param name="ObjId"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public VirtResult GetChassisData(string ObjId, out CChassisData c)
        {
            c = null;
            try
            {
                // The serial taken from the ID selects the chassis. Any exception, such as a null
                // ObjId reaching Split, is logged and reported as EXCEPTION instead of
                // propagating.
                string ChaSn = GetChaSnFromObjId(ObjId);
                if (string.IsNullOrEmpty(ChaSn))
                {
                    return VirtResult.INVALID_PARAM;
                }
                return Conf_HVM.GetChassisDataBySN(ChaSn, out c);
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LstHvmIpを含むChassisを返す
        /// </summary>
        /// <param name="LstHvmIp"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public VirtResult GetChassisByHvmIp(List<string> LstHvmIp, out List<CChassisData> list)
        {
            // Passes straight through to Conf_HVM, including its result code and output list.
            return Conf_HVM.GetChassisByHvmIp(LstHvmIp, out list);
        }

        /// <summary>
        ///  <Method Summery>
        ///      指定システムにマップされているBlade一覧
        ///  </Method Summery>
        /// </summary>
        /// <param name="list">BladeのList</param>
        /// <param name="SysName">対象システム名</param>
        /// <returns></returns>
        public VirtResult GetHvmList( out List<CHvmData> list,string SysName)
        {
            list = new List<CHvmData>();

            // The system name must exist in Conf_System, otherwise INVALID_PARAM is returned. An
            // HVM is then kept if it is mapped to that system, or if SysName is empty.
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }

            List<CHvmData> baselist;
            VirtResult ret = Conf_HVM.GetHVMList(out baselist);
            if (ret.isError())
            {
                RscErrTrace("GetHVMList Fail:" + ret);
                return ret;
            }

            //全Blade中のシステム所有のみをピックアップ
            //Chassisと違い、ポートノードからの要求は言ってこない
            foreach (CHvmData data in baselist)
            {
                // システム割当を確認
                if (Conf_System.isMappedInSystem(SysName,data.ID))
                {
                    list.Add(data);
                }
                else if (string.IsNullOrEmpty(SysName))
                {
                    //ﾎﾟｰﾄﾉｰﾄﾞからの要求の場合
                    list.Add(data);
                }
            }
            //ソート
            list.Sort(delegate(CHvmData A, CHvmData B)
                                {
                                    // HVMs are ordered by their IPs after
                                    // VirtLib.MakeIpZeroExtend, not by the raw IP strings.
                                    string a_hvm = VirtLib.MakeIpZeroExtend(A.HvmIP);
                                    string b_hvm = VirtLib.MakeIpZeroExtend(B.HvmIP);

                                    return a_hvm.CompareTo(b_hvm);
                                }
            );
                
            // Returns the non-error code from Conf_HVM.GetHVMList, not a fixed SUCCESS.
            return ret;
        }

        /// <summary>
        ///  <Method Summery>
        ///      指定システムにマップされている指定Chassis内部のBlade一覧
        ///  </Method Summery>
        /// </summary>
        /// <param name="SysName">対象システム名 ""の場合はすべて対象とする</param>
        /// <param name="ObjId">対象Chassisのオブジェクト</param>
        /// <param name="list">BladeのList</param>
        /// <returns></returns>
        public VirtResult GetHvmList(string SysName, string ObjId,out List<CHvmData> list)
        {
            list = new List<CHvmData>();

            // Both the system name and the chassis ID are validated first. The HVMs are then those
            // Conf_HVM lists for the chassis serial, filtered by the same mapping-or-empty-name
            // rule and ordered by HvmID.
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ZalroDex.Viewer.Common.ObjIdType.Chassis, ObjId))
            {
                RscErrTrace("ObjId is Not Chassis:" + ObjId);
                return VirtResult.INVALID_PARAM;
            }
           
            //Chassis指定に該当するChassisの取得
            string ChaSn = GetChaSnFromObjId(ObjId);
            List<CHvmData> baselist= Conf_HVM.GetHVMList(ChaSn);
            //指定Chassis内部に所属するBladeを抽出
            foreach (CHvmData data in baselist)
            {
                // システム割当を確認
                if (Conf_System.isMappedInSystem(SysName, data.ID))
                {
                    list.Add(data);
                }
                else if (string.IsNullOrEmpty(SysName))
                {
                    //ﾎﾟｰﾄﾉｰﾄﾞからの要求の場合
                    list.Add(data);
                }
            }
            //ソート
            list.Sort(delegate(CHvmData A, CHvmData B)
            {
                return A.HvmID.CompareTo(B.HvmID);
            }
            );
            return VirtResult.SUCCESS;
        }

        /// <summary>
        ///  <Method Summery>
        ///  指定システムにマップされているBlade情報を取得
        ///  </Method Summery>
        ///  <param name="SysName">対象システム名 ""の場合はすべて対象とする</param>
        /// <param name="HVM_ObjID">対象Blade</param>
        /// <param name="hvm">Blade情報</param>
        /// <returns></returns>
        public VirtResult GetHvmData(string SysName,string HVM_ObjID, out CHvmData hvm)
        {
            // Only checks that the system exists. It does not check that the HVM is mapped to the
            // system. An empty HvmIP in the returned record is treated as "not found" and reported
            // as EXCEPTION.
            hvm = null;
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ZalroDex.Viewer.Common.ObjIdType.HVM, HVM_ObjID))
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            string Hvm =GetHvmIpFromObjId(HVM_ObjID);
            hvm = Conf_HVM.GetHvmData(Hvm);
            if (string.IsNullOrEmpty(hvm.HvmIP))
            {
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult GetHvmDataFacility(string SysName, string HVM_ObjID, out CHvmData hvm)
        {
            // Validates and fetches the HVM in the same way as GetHvmData, then loads its
            // DsHvmConfig. The facility map and migration data are written into hvm's fields. On
            // an error return, hvm may still hold a record with those lists partly filled.
            hvm = null;

            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ZalroDex.Viewer.Common.ObjIdType.HVM, HVM_ObjID))
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

			VirtResult ret;
            string Hvm = GetHvmIpFromObjId(HVM_ObjID);


            hvm = Conf_HVM.GetHvmData(Hvm);
            if (string.IsNullOrEmpty(hvm.HvmIP))
            {
                return VirtResult.EXCEPTION;
            }

            DsHvmConfig hvmConf;
            // Both an error code from GetHvmDs and a null configuration stop the method. A null
            // configuration is reported as INVALID_DATA.
            ret = Conf_HVM.GetHvmDs(Hvm, out hvmConf);
            if (ret.isError())
            {
                return ret;
            }
            if (hvmConf == null)
            {
                return VirtResult.INVALID_DATA;
            }
            try
            {
                ret = GetHvmFacilityMapList(hvm.ID, out hvm.ListHvmFacility,hvmConf);
                if (ret!= VirtResult.SUCCESS)
                {
                    return ret;
                }

                ret = GetLparMigrationFacilityData(hvm.ID, out hvm.ListMigFacility, hvmConf);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
            }
            finally
            {
                // This runs on every exit from the try, including the early error returns. It
                // drops the local configuration reference and forces a full GC.Collect.
                hvmConf = null;
                GC.Collect();
            }
            return VirtResult.SUCCESS;
        }
    }
}
