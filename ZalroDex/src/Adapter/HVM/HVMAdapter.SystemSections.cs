/*
 * Parses a configuration dump, held as an array of tab-separated lines, into a CHvmConfigData
 * object one bracketed section at a time. Each method checks that the line at StartLine holds its
 * section header and reads the next line as the column-name row. It resolves column positions by
 * name through AdapterLib, then reads data rows until a line starting with a bracketed header or
 * the end of the array. Chassis, blade and HVM rows overwrite one object already held by config,
 * while LPAR, BSM and firmware rows each append a new object to a list. Each method returns a line
 * index the caller can resume from, and returns StartLine unchanged when the header is not found.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        //==============<CHASSIS_CONFIGURATION>==============
        private int Get_CHASSIS_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Fills config.Chassis from the CHASSIS_CONFIGURATION section. There are three
            // possible results. It returns StartLine when StartLine is past the end or the header
            // is absent. It returns the index just before the next header when another section
            // follows. It returns Lines.Count() when this section runs to the end of the array.
            // For example, take a header at 10, column names at 11, data rows at 12 and 13, and
            // "[BLADE_CONFIGURATION]" at 14: the result is 13, so the next header is left for the
            // parser that owns it.
            int CurLine;
            string[] Data;
            // A line counts as the start of the next section when it begins with "[" followed by
            // at least one character and a "]". Only the start is anchored, so "[X] more text"
            // also ends this section.
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            // Passed by ref to every column lookup below, so each lookup can update it. Data rows
            // are later checked against its final value before any cell is read.
            int MaxColIdx = -1;
            int CntCol = -1;
            // Column indexes start at -1 and are filled in from the column-name row by the lookups
            // below.
            int ChSnField = -1;
            int IdField = -1;
            int TypeField = -1;
            int SvpIpField = -1;
            int MaxBladeCntFiled = -1;

            // Stops a StartLine at or beyond the array length from indexing Lines, for example
            // when an earlier section already consumed the last line.
            if (StartLine >= Lines.Count())
                return StartLine;

            // The header test below uses Contains, so the tag may appear anywhere in the line, and
            // two spellings of it are accepted. Any other line is rejected by returning StartLine
            // unchanged.
            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[CHASSIS_CONFIGURATION]") &&
                !Lines[CurLine].Contains("[CHASSIE_CONFIGURATION]"))
            {
                return StartLine;
            }

            ////Head字段
            CurLine++;
            // A header on the very last line returns Lines.Count() rather than StartLine. The
            // caller then sees the section as consumed even though no column row was read and
            // config.Chassis was not touched.
            if (CurLine >= Lines.Count())
                return CurLine;

            // Splitting on the tab character (0x09) yields the column names. Their count becomes
            // CntCol, the exact number of fields every data row must have to be used.
            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "CHA_SN", out ChSnField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "ID", out IdField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "TYPE", out TypeField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "SVP_IP", out SvpIpField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "MAX_BLADE_CNT", out MaxBladeCntFiled, ref MaxColIdx);


            // Moves past the column-name row, so the loop below starts at the first data row.
            CurLine++;
            // The first header-like line ends the loop early with CurLine - 1, the last line
            // belonging to this section. Otherwise the loop runs until CurLine equals
            // Lines.Count().
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    return CurLine - 1;
                }

                // Rows whose tab-split field count differs from the header's are skipped without
                // any error. For example, an empty line splits into one field and is ignored
                // whenever the header has more than one column.
                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // config.Chassis is reused rather than replaced. If the section has several
                    // accepted rows, each one overwrites the same fields, and the last row's
                    // values remain.
                    CChassis objC = config.Chassis;
                    objC.CHA_SN = Data[ChSnField];
                    if (string.IsNullOrEmpty(Data[ChSnField]))
                    {
                        objC.CHA_SN = AdapterLib.TrimIpZeroExtend(Data[SvpIpField]);
                    }

                    objC.ID = Data[IdField];
                    objC.TYPE = Data[TypeField];
                    objC.SVP_IP = AdapterLib.TrimIpZeroExtend(Data[SvpIpField]);

                    objC.MAX_BLADE_CNT = AdapterLib.StrToInt32("MAX_BLADE_CNT", Data[MaxBladeCntFiled], "*", 0);

                    if(objC.SVP_IP == "0.0.0.0")
                        objC.SVP_IP = "UnKnown";
                }

            }
            // Reached only when no further header line followed, so CurLine equals Lines.Count()
            // here.
            return CurLine;
        }

        //==============<BLADE_CONFIGURATION>==============
        private int Get_BLADE_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Fills config.Blade from the BLADE_CONFIGURATION section. It uses the same header
            // check, column-name row, row-width filter and return values as the chassis parser.
            // For example, a header at 20 followed by column names and one data row at the end of
            // a 23-line array returns 23.
            int CurLine;
            string[] Data;
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            int MaxColIdx = -1;
            int CntCol = -1;
            int BladeSnField = -1;
            int ChSnField = -1;
            int TypeField = -1;
            int LocationField = -1;
            // NUMA is the only column in this section resolved with GetColumnIdxSafe. Only its
            // index is compared with -1 in the row code below.
            int NumaField = -1;

            if (StartLine >= Lines.Count())
                return StartLine;

            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[BLADE_CONFIGURATION]"))
            {
                // Returning StartLine tells the caller that no blade section starts at this line.
                return StartLine;
            }

            ////Head字段
            CurLine++;
            // As in the chassis parser, a header on the last line returns Lines.Count(), and
            // config.Blade is left unchanged.
            if (CurLine >= Lines.Count())
                return CurLine;

            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            // Every data row must split into exactly this many fields, or it is skipped.
            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "BLADE_SN", out BladeSnField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "CHA_SN", out ChSnField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "TYPE", out TypeField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "LOCATION", out LocationField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "NUMA", out NumaField, ref MaxColIdx);

            // Moves past the column-name row to the first data row.
            CurLine++;
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    // Returns the index of the last line of this section, leaving the next header
                    // line for its own parser.
                    return CurLine - 1;
                }

                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // config.Blade is a single shared object. Each accepted row overwrites it, so
                    // with two rows only the second row's LOCATION, BLADE_SN, TYPE and NUMA
                    // survive.
                    CBlade objC = config.Blade;
                    // LOCATION passes "*" and -1 to StrToInt32. In the chassis parser,
                    // MAX_BLADE_CNT passes "*" and 0 instead.
                    objC.LOCATION = AdapterLib.StrToInt32("LOCATION", Data[LocationField], "*", -1);
                    objC.BLADE_SN = Data[BladeSnField];
                    objC.TYPE = Data[TypeField];
                    // An index of -1 stores the placeholder "*" instead of reading a cell.
                    // Indexing Data with -1 would throw IndexOutOfRangeException.
                    if (NumaField == -1)
                    {
                        objC.NUMA = "*";
                    }
                    else
                    {
                        objC.NUMA = Data[NumaField];
                    }
                }

            }
            // Reached when the section runs to the end of the array, so the value equals
            // Lines.Count().
            return CurLine;
        }

        //==============<HVM_CONFIGURATION>==============
        private int Get_HVM_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Fills config.Hvm from the HVM_CONFIGURATION section, the widest section in this
            // file. The first group of columns uses GetColumnIdx, and every later column uses
            // GetColumnIdxSafe. Each of those later columns has a -1 check in the row code that
            // supplies a placeholder. The return values follow the same three cases as the chassis
            // parser.
            int CurLine;
            string[] Data;
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            int MaxColIdx = -1;
            int CntCol = -1;
            int HvmSnField = -1;
            int ChSnField = -1;
            int HVM_BLADE_SN = -1;
            int HVM_IPField = -1;
            int SUB_MASKField = -1;
            int DEF_GWField = -1;
            int VNIC_SystemNo = -1;
            int BladeCntField = -1;
            int MaxLparCntField = -1;
            int TotalCpuField = -1;
            int TotalMemField = -1;
            int SysMemField = -1;
            int UserMemField = -1;
            int ShutdownField = -1;
            int PreStateField = -1;
            int BMCIpField = -1;
            int LicenseTypeField = -1;

            int ValidThruField = -1;
            int VfcSeedFiled = -1;
            int ManagePathFiled = -1;
            int LangField = -1;
            int VComPortFieldHvmConfiguration = -1;
            int DefManagePathField = -1;
            int TimeImportField = -1;
            int NtpField = -1;
            int Ntp1ServerField = -1;
            int Ntp2ServerField = -1;
            int OperatingModeNextFiled = -1;  //NOT操作モード
            int OperatingModeCurrFiled = -1;  //NOT操作モード.
            int PCpuCStateField = -1;
            int UsbAutoAllocConfigurationFieldField = -1;
            int SaveChgConfField = -1;
            int TcBaseCurrField = -1;
            int TcBaseNextField = -1;
            int ErrorWatchingField = -1;
            int SaveTimeConfField = -1;
            int Sys2ProcField = -1;
            int PASSWD_EXPIRY_Filed = -1;
            int SafeModeFiled = -1;
            int MgmtDiagField = -1;

            // Same end-of-array guard as the other section parsers; StartLine comes back
            // unchanged.
            if (StartLine >= Lines.Count())
                return StartLine;

            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[HVM_CONFIGURATION]"))
            {
                // Returning StartLine signals that no HVM section starts here.
                return StartLine;
            }

            ////Head字段
            CurLine++;
            // A header on the final line returns Lines.Count() without touching config.Hvm.
            if (CurLine >= Lines.Count())
                return CurLine;

            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            // CntCol fixes the expected row width. A dump whose data rows carry more or fewer tabs
            // than the column row yields no HVM values at all.
            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "HVM_SN", out HvmSnField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "CHA_SN", out ChSnField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "BLADE_SN", out HVM_BLADE_SN, ref MaxColIdx);

            AdapterLib.GetColumnIdx(ref Data, "HVM_IP", out HVM_IPField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "SUB_MASK", out SUB_MASKField, ref MaxColIdx);

            AdapterLib.GetColumnIdx(ref Data, "DEF_GW", out DEF_GWField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "VNIC_SYSTEM_NO", out VNIC_SystemNo, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "BLADE_CNT", out BladeCntField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "MAXLPARCOUNT", out MaxLparCntField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "CPU", out TotalCpuField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "TOTAL_MEM", out TotalMemField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "SYS_MEM", out SysMemField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "USER_MEM", out UserMemField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "AUTOSHUTDOWN", out ShutdownField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "PRESTATE", out PreStateField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "BMCIP", out BMCIpField, ref MaxColIdx);

            AdapterLib.GetColumnIdx(ref Data, "LICENSETYPE", out LicenseTypeField, ref MaxColIdx);

            AdapterLib.GetColumnIdx(ref Data, "VALIDTHRU", out ValidThruField, ref MaxColIdx);
            // From VFC_SEED onward, every column is looked up with GetColumnIdxSafe. The row loop
            // below checks each of these indexes against -1 before indexing Data.
            AdapterLib.GetColumnIdxSafe(ref Data, "VFC_SEED", out VfcSeedFiled, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "MANG_PATH", out ManagePathFiled, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "LANG", out LangField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "VC_PORT", out VComPortFieldHvmConfiguration, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "MANG_PATH_DF", out DefManagePathField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "IMPORT_CONFIG", out TimeImportField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "TIME_SYNC", out NtpField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "NTP1SERVER", out Ntp1ServerField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "NTP2SERVER", out Ntp2ServerField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "HVM_OPERATING_MODE_NEXT", out OperatingModeNextFiled, ref MaxColIdx); //NOT操作モード
            AdapterLib.GetColumnIdxSafe(ref Data, "HVM_OPERATING_MODE_CURR", out OperatingModeCurrFiled, ref MaxColIdx); //NOT操作モード
            AdapterLib.GetColumnIdxSafe(ref Data, "PCPU_CSTATE", out PCpuCStateField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "USB_AUTO_ALLOC", out UsbAutoAllocConfigurationFieldField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "SAVE_CHANGED_CONFIG", out SaveChgConfField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "TC_BASE_CURR", out TcBaseCurrField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "TC_BASE_NEXT", out TcBaseNextField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "ERROR_WATCHING", out ErrorWatchingField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "SAVE_TIME_CONFIG", out SaveTimeConfField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "SYS2_PROC", out Sys2ProcField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "PASSWD_EXPIRY", out PASSWD_EXPIRY_Filed, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "SAFE_MODE", out SafeModeFiled, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "MGMT_DIAG", out MgmtDiagField, ref MaxColIdx);

            // Moves past the column-name row to the first data row.
            CurLine++;
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    // A new header ends the section. The returned index is the last line of this
                    // section, so the header is left for the next parser.
                    return CurLine - 1;
                }

                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // config.Hvm is reused rather than replaced. With several accepted rows, the
                    // last one's values win.
                    CHvm me = config.Hvm;

                    me.HVMSerialNo = Data[HvmSnField];
                    // HVM_IP and BMCIP go through TrimIpZeroExtend, while SUB_MASK and DEF_GW are
                    // stored exactly as read.
                    me.HvmIP = AdapterLib.TrimIpZeroExtend(Data[HVM_IPField]);
                    me.SubMask = Data[SUB_MASKField];
                    me.DefGW = Data[DEF_GWField];
                    me.VNicSystemNo = Data[VNIC_SystemNo];
                    me.BladeCount = AdapterLib.StrToInt32("BladeCount", Data[BladeCntField], "*", 1); //Blade数ない場合は 1固定
                    // The counts and memory sizes use the two-argument StrToInt32 form. Only
                    // BladeCount passes "*" and a default value as extra arguments.
                    me.MaxLparCount = AdapterLib.StrToInt32("MaxLparCount", Data[MaxLparCntField]);
                    me.TotalCpu = AdapterLib.StrToInt32("TotalCpu", Data[TotalCpuField]);
                    me.TotalMem = AdapterLib.StrToInt32("TotalMem", Data[TotalMemField]);
                    me.SysMem = AdapterLib.StrToInt32("SysMem", Data[SysMemField]);
                    me.UserMem = AdapterLib.StrToInt32("UserMem", Data[UserMemField]);
                    me.AutoShutdown = Data[ShutdownField];
                    me.PreState = Data[PreStateField];
                    me.BMCIpAddr = AdapterLib.TrimIpZeroExtend(Data[BMCIpField]);
                    me.LicenseType = Data[LicenseTypeField];
                    me.ValidThru = Data[ValidThruField];
                    // Only the exact text "9999/99" is replaced with "Not Set". Any other value,
                    // "*" included, is kept as read.
                    if (me.ValidThru == "9999/99")
                        me.ValidThru = "Not Set";

                    // Every optional column below follows one pattern: an index of -1 stores a
                    // placeholder, otherwise the cell is copied. This keeps Data from being
                    // indexed with -1, which would throw.
                    if (VfcSeedFiled == -1)
                    {
                        me.VfcSeed = "*";
                    }
                    else
                    {
                        me.VfcSeed = Data[VfcSeedFiled];
                    }
                    if (ManagePathFiled == -1)
                    {
                        me.ManagePath = "*";
                    }
                    else
                    {
                        me.ManagePath = Data[ManagePathFiled];
                    }
                    if (LangField == -1)
                    {
                        me.Language = "*";
                    }
                    else
                    {
                        me.Language = Data[LangField];
                    }
                    if (VComPortFieldHvmConfiguration == -1)
                    {
                        me.VComPort = "*";
                    }
                    else
                    {
                        me.VComPort = Data[VComPortFieldHvmConfiguration];
                    }
                    if (DefManagePathField == -1)
                    {
                        me.DefaultManagePath = "*";
                    }
                    else
                    {
                        me.DefaultManagePath = Data[DefManagePathField];
                    }
                    if (TimeImportField == -1)
                    {
                        me.NTPTimeImport = "*";
                    }
                    else
                    {
                        me.NTPTimeImport = Data[TimeImportField];
                    }
                    if (NtpField == -1)
                    {
                        me.NTP = "*";
                    }
                    else
                    {
                        me.NTP = Data[NtpField];
                    }
                    if (Ntp1ServerField == -1)
                    {
                        me.NTP1Server = "*";
                    }
                    else
                    {
                        me.NTP1Server = Data[Ntp1ServerField];
                    }
                    if (Ntp2ServerField == -1)
                    {
                        me.NTP2Server = "*";
                    }
                    else
                    {
                        me.NTP2Server = Data[Ntp2ServerField];
                    }
                    // The operating modes default to "Standard" rather than "*". The NEXT column
                    // fills OperatingMode, and the CURR column fills OperatingModeNow.
                    if (OperatingModeNextFiled == -1) //NOT操作モード
                    {
                        me.OperatingMode = "Standard";
                    }
                    else
                    {
                        me.OperatingMode = Data[OperatingModeNextFiled];
                    }
                    if (OperatingModeCurrFiled == -1) //NOT操作モード
                    {
                        me.OperatingModeNow = "Standard";
                    }
                    else
                    {
                        me.OperatingModeNow = Data[OperatingModeCurrFiled];
                    }
                    if (PCpuCStateField == -1)
                    {
                        me.PCpuCState = "*";
                    }
                    else
                    {
                        me.PCpuCState = Data[PCpuCStateField];
                    }
                    if (UsbAutoAllocConfigurationFieldField == -1)
                    {
                        me.UsbAutoAlloc = "*";
                    }
                    else
                    {
                        me.UsbAutoAlloc = Data[UsbAutoAllocConfigurationFieldField];
                    }
                    if (SaveChgConfField == -1)
                    {
                        me.SaveChgConf = "*";
                    }
                    else
                    {
                        me.SaveChgConf = Data[SaveChgConfField];
                    }
                    // Same crossed naming as the operating modes: TC_BASE_CURR fills TCBaseNow,
                    // and TC_BASE_NEXT fills TCBase.
                    if (TcBaseCurrField == -1)
                    {
                        me.TCBaseNow = "*";
                    }
                    else
                    {
                        me.TCBaseNow = Data[TcBaseCurrField];
                    }
                    if (TcBaseNextField == -1)
                    {
                        me.TCBase = "*";
                    }
                    else
                    {
                        me.TCBase = Data[TcBaseNextField];
                    }
                    if (ErrorWatchingField == -1)
                    {
                        me.ErrorWatching = "*";
                    }
                    else
                    {
                        me.ErrorWatching = Data[ErrorWatchingField];
                    }
                    if (SaveTimeConfField == -1)
                    {
                        me.SaveTimeConf = "*";
                    }
                    else
                    {
                        me.SaveTimeConf = Data[SaveTimeConfField];
                    }
                    if (Sys2ProcField == -1)
                    {
                        me.Sys2Proc = "*";
                    }
                    else
                    {
                        me.Sys2Proc = Data[Sys2ProcField];
                    }
                    if (PASSWD_EXPIRY_Filed == -1)
                    {
                        me.PASSWD_EXPIRY = "*";
                    }
                    else
                    {
                        me.PASSWD_EXPIRY = Data[PASSWD_EXPIRY_Filed];
                    }
                    if (SafeModeFiled == -1)
                    {
                        me.SafeMode = "*";
                    }
                    else
                    {
                        me.SafeMode = Data[SafeModeFiled];
                    }
                    // The MGMT_DIAG column fills ManagePathDiagnose, and MANG_PATH_DF (earlier)
                    // fills DefaultManagePath.
                    if (MgmtDiagField == -1)
                    {
                        me.ManagePathDiagnose = "*";
                    }
                    else
                    {
                        me.ManagePathDiagnose = Data[MgmtDiagField];
                    }
                }

            }
            // Reached when no further header followed, so the value equals Lines.Count().
            return CurLine;
        }

        //==============<LPAR_CONFIGURATION>==============
        private int Get_LPAR_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Builds one CLpar for each accepted row of the LPAR_CONFIGURATION section and appends
            // it to config.Lpar. Unlike the chassis, blade and HVM parsers, every accepted row is
            // kept, in file order. The header check, row-width filter and return values match the
            // other section parsers.
            int CurLine;
            string[] Data;
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            int MaxColIdx = -1;
            int CntCol = -1;
            int LparNoField = -1;
            int LparNameField = -1;
            int LparStateField = -1;
            int LparMemSizeField = -1;
            int LparDedCpuField = -1;
            int LparShrCpuField = -1;
            int LparWeightField = -1;
            int IdleDetectField = -1;
            int CappingField = -1;
            int AutoActField = -1;
            int SelActField = -1;
            int PreActField = -1;
            int VComField = -1;
            int VComPortField = -1;
            int GroupField = -1;

            int GenerationField = -1;
            int VNICDEVTYPEField = -1;
            int MN_CONF_Field = -1;
            int PN_CONF_Field = -1;
            int MN_Field = -1;
            int PN_Field = -1;

            int UUID_Field = -1;
            int Vtx_Field = -1;
            int GuestNuma_Field = -1;
            int IdleMode_Field = -1;

            // Same end-of-array guard as the other parsers; StartLine is returned unchanged.
            if (StartLine >= Lines.Count())
                return StartLine;

            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[LPAR_CONFIGURATION]"))
            {
                // Returning StartLine signals that no LPAR section starts here, and config.Lpar
                // gets no entries.
                return StartLine;
            }

            ////Head字段
            CurLine++;
            if (CurLine >= Lines.Count())
                return CurLine;

            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            // Every LPAR row must split into exactly this many tab-separated fields, or it is
            // dropped.
            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "L#", out LparNoField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "NAME", out LparNameField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "STATUS", out LparStateField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "MEM", out LparMemSizeField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "DED_CPU", out LparDedCpuField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "SHR_CPU", out LparShrCpuField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "SRV", out LparWeightField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "ID", out IdleDetectField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "PC", out CappingField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "AA", out AutoActField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "AC", out SelActField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "PB", out PreActField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "VC", out VComField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "VC_PORT", out VComPortField, ref MaxColIdx);
            // GROUP and every column after it use GetColumnIdxSafe. Each gets a default in the row
            // code when its index is -1.
            AdapterLib.GetColumnIdxSafe(ref Data, "GROUP", out GroupField, ref MaxColIdx);

            AdapterLib.GetColumnIdxSafe(ref Data, "GENERATION", out GenerationField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "VNIC_DEVTYP", out VNICDEVTYPEField, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "MN_CONF", out MN_CONF_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "PN_CONF", out PN_CONF_Field, ref MaxColIdx);
            // MN and PN are looked up apart from MN_CONF and PN_CONF. MN and PN fill MemNode and
            // ProNode, while the _CONF columns fill MemNodeConf and ProNodeConf.
            AdapterLib.GetColumnIdxSafe(ref Data, "MN", out MN_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "PN", out PN_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "UUID", out UUID_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "VT_X", out Vtx_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "GUEST_NUMA", out GuestNuma_Field, ref MaxColIdx);
            AdapterLib.GetColumnIdxSafe(ref Data, "IDLE_MODE", out IdleMode_Field, ref MaxColIdx);

            // Moves past the column-name row to the first data row.
            CurLine++;
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    // A new header ends the section. Entries already added to config.Lpar stay,
                    // and the returned index is the section's last line.
                    return CurLine - 1;
                }

                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // A fresh CLpar is built for every accepted row. It is added to config.Lpar
                    // whether or not the slot is defined.
                    CLpar l = new CLpar();

                    // LparNo is parsed for every row, so undefined slots still carry their number.
                    l.LparNo = AdapterLib.StrToInt32("LparNo", Data[LparNoField]);
                    // Only a NAME of exactly "*" marks an undefined slot. Any other value, even an
                    // empty string, counts as defined and reads all the columns below.
                    l.isDefine = (Data[LparNameField] != "*");
                    if (l.isDefine)
                    {
                        l.LparName = Data[LparNameField];
                        l.Status = Data[LparStateField];

                        // MemSize, DedCPU and ShrCPU use the two-argument StrToInt32. Srv also
                        // passes "*" and 0.
                        l.MemSize = AdapterLib.StrToInt32("MemSize", Data[LparMemSizeField]); ;
                        l.DedCPU = AdapterLib.StrToInt32("DedCPU", Data[LparDedCpuField]);
                        l.ShrCPU = AdapterLib.StrToInt32("ShrCPU", Data[LparShrCpuField]);
                        l.Srv = AdapterLib.StrToInt32("Srv", Data[LparWeightField], "*", 0);
                        l.IdleDetect = Data[IdleDetectField];

                        l.Capping = Data[CappingField];
                        l.AutoAct = Data[AutoActField];
                        l.SelAC = Data[SelActField];
                        l.PreBoot = Data[PreActField];
                        l.VCom = Data[VComField];
                        l.VComPort = Data[VComPortField];
                        if (GroupField == -1)
                        {
                            l.ProcGroupNo = "*";
                        }
                        else
                        {
                            l.ProcGroupNo = Data[GroupField];
                        }

                        // Generation is an integer, so a missing column yields 0 instead of the
                        // "*" placeholder used for the string fields.
                        if (GenerationField == -1)
                        {
                            l.Generation = 0;
                        }
                        else
                        {
                            l.Generation = AdapterLib.StrToInt32("Generation", Data[GenerationField]);
                        }
                        if (VNICDEVTYPEField == -1)
                        {
                            l.VNicDevType = "*";
                        }
                        else
                        {
                            l.VNicDevType = Data[VNICDEVTYPEField];
                        }
                        if (MN_CONF_Field == -1)
                        {
                            l.MemNodeConf = "*";
                        }
                        else
                        {
                            l.MemNodeConf = Data[MN_CONF_Field];
                        }
                        if (PN_CONF_Field == -1)
                        {
                            l.ProNodeConf = "*";
                        }
                        else
                        {
                            l.ProNodeConf = Data[PN_CONF_Field];
                        }
                        if (MN_Field == -1)
                        {
                            l.MemNode = "*";
                        }
                        else
                        {
                            l.MemNode = Data[MN_Field];
                        }
                        if (PN_Field == -1)
                        {
                            l.ProNode = "*";
                        }
                        else
                        {
                            l.ProNode = Data[PN_Field];
                        }
                         if (UUID_Field == -1)
                        {
                            l.UuID = "*";
                        }
                        else
                        {
                            l.UuID = Data[UUID_Field];
                        }
                        if (Vtx_Field == -1)
                        {
                            l.Vtx = "*";
                        }
                        else
                        {
                            l.Vtx = Data[Vtx_Field];
                        }
                        if (GuestNuma_Field == -1)
                        {
                            l.GuestNuma = "*";
                        }
                        else
                        {
                            l.GuestNuma = Data[GuestNuma_Field];
                        }
                        if (IdleMode_Field == -1)
                        {
                            l.IdleMode = "*";
                        }
                        else
                        {
                            l.IdleMode = Data[IdleMode_Field];
                        }
                    }
                    else
                    {
                        // For undefined slots, the string fields hold "" and the numbers hold 0. A
                        // defined slot whose optional column is missing holds "*" instead, which
                        // keeps the two cases apart for string fields.
                        l.LparName = "";
                        l.Status = "";

                        l.MemSize = 0;
                        l.DedCPU = 0;
                        l.ShrCPU = 0;
                        l.Srv = 0;
                        l.IdleDetect = "";

                        l.Capping = "";
                        l.AutoAct = "";
                        l.SelAC = "";
                        l.PreBoot = "";
                        l.VCom = "";
                        l.VComPort = "";
                        l.ProcGroupNo = "";
                        l.Generation = 0;
                        l.VNicDevType = "";
                        l.MemNodeConf = "";
                        l.ProNodeConf = "";
                        l.MemNode = "";
                        l.ProNode = "";
                        l.UuID = "";
                        l.Vtx = "";
                        l.GuestNuma = "";
                        l.IdleMode = "";
                    }

                    // The entry is appended in row order. A section with three accepted rows, one
                    // of them with NAME "*", adds three entries.
                    config.Lpar.Add(l);
                }
            }

            // Reached when the section runs to the end of the array, so the value equals
            // Lines.Count().
            return CurLine;
        }

        //==============<BSM_CONFIGURATION>==============
        private int Get_BSM_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Appends one CBsmConfig for each accepted row of the BSM_CONFIGURATION section to
            // config.BsmConfig. The header check, row-width filter and return values match the
            // other section parsers.
            int CurLine;
            string[] Data;
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            int MaxColIdx = -1;
            int CntCol = -1;
            int NameField = -1;
            int IPField = -1;
            int PortField = -1;

            if (StartLine >= Lines.Count())
                return StartLine;

            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[BSM_CONFIGURATION]"))
            {
                // Returning StartLine signals that no BSM section starts here.
                return StartLine;
            }

            ////Head字段
            CurLine++;
            if (CurLine >= Lines.Count())
                return CurLine;

            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            // Data rows must match this field count exactly to be kept.
            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "Name", out NameField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "IP", out IPField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "PORT", out PortField, ref MaxColIdx);

            CurLine++;
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    // Stops at the next header and returns the last line of this section.
                    return CurLine - 1;
                }

                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // Each row gets its own object, so duplicate rows produce duplicate entries in
                    // config.BsmConfig.
                    CBsmConfig bsm = new CBsmConfig();
                    bsm.Name = Data[NameField];
                    // Only IP goes through TrimIpZeroExtend. Name and PORT stay as the raw cell
                    // strings.
                    bsm.IP = AdapterLib.TrimIpZeroExtend(Data[IPField]);
                    bsm.PORT = Data[PortField];

                    config.BsmConfig.Add(bsm);
                }
            }

            // Reached when the section ends with the array, so the value equals Lines.Count().
            return CurLine;
        }

        //==============<FW_VERSION_INFORMATION>==============
        private int Get_FW_VERSION_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Appends one CFwVer for each accepted row of the FW_VERSION_INFORMATION section to
            // config.FwVer, storing the Name and Version cells as read. The return values follow
            // the same rules as the other section parsers. For example, a section at the end of a
            // 40-line array returns 40.
            int CurLine;
            string[] Data;
            Regex regSubHeadLine = new Regex(@"^\[.+\]");
            int MaxColIdx = -1;
            int CntCol = -1;
            int NameField = -1;
            int VersionField = -1;

            if (StartLine >= Lines.Count())
                return StartLine;

            CurLine = StartLine;

            ////Head Check
            if (!Lines[CurLine].Contains("[FW_VERSION_INFORMATION]"))
            {
                // Returning StartLine signals that no firmware section starts here.
                return StartLine;
            }

            ////Head字段
            CurLine++;
            if (CurLine >= Lines.Count())
                return CurLine;

            Data = Lines[CurLine].Split((char)(0x09));
            if (Data.Count() < 1)
                return StartLine;

            // Both Name and Version must be present in a row with exactly this many fields for an
            // entry to be added.
            CntCol = Data.Count();

            ////先获取字段有哪些
            AdapterLib.GetColumnIdx(ref Data, "Name", out NameField, ref MaxColIdx);
            AdapterLib.GetColumnIdx(ref Data, "Version", out VersionField, ref MaxColIdx);

            CurLine++;
            for (; CurLine < Lines.Count(); CurLine++)
            {
                ////下一标题
                if (regSubHeadLine.IsMatch(Lines[CurLine]))
                {
                    // A following header ends the section and returns the index just before it.
                    return CurLine - 1;
                }

                Data = Lines[CurLine].Split((char)(0x09));

                ////获取数据
                if ((Data.Count() == CntCol) &&
                    (Data.Count() >= MaxColIdx))
                {
                    // A new object is made per row, and rows are appended in file order without
                    // any de-duplication.
                    CFwVer fw = new CFwVer();
                    fw.Name = Data[NameField];
                    fw.Version = Data[VersionField];

                    config.FwVer.Add(fw);
                }
            }

            // Reached only when the array ran out before another header appeared.
            return CurLine;
        }
    }
}
