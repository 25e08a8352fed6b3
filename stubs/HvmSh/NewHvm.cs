// Stand-in for HvmSh.exe, the HVM's command-line shell: the configuration of a new HVM.
// A host without a state file is a freshly installed HVM on one blade (type BS1000, one of the blade
// kinds the program tells apart): 8 physical CPUs, 64 GB,
// a 2-port NIC and a 2-port FC HBA, two defined LPARs (deactivated) and 14 free LPAR slots.
// The HVM's numbers come from its address: 127.0.0.N is blade slot N-2 of the chassis whose SVP
// is 127.0.0.1 (the SVP stand-in lists the same HVM addresses).
using System;

namespace HvmShStandIn
{
    public static class NewHvm
    {
        public const string CHASSIS_SN = "CHS0000001";
        public const int MAX_LPAR = 16;
        public const int CPU_COUNT = 8;

        public static void Fill(HvmState s)
        {
            string ip = s.Host;
            int n = LastOctet(ip);
            int slot = Math.Max(n - 2, 0);
            string hvmSn = "HVM" + n.ToString("D7");
            string bladeSn = "BLD" + n.ToString("D7");

            s.Add(HvmState.SETTINGS, "NAME", "VALUE");
            s.SetSetting("LOGIN_REQUIRED", "No");
            s.SetSetting("RESPONDING", "Yes");
            s.SetSetting("NEXT_ACCEPT", "1");
            s.SetSetting("OPR_SECONDS", "1");
            s.SetSetting("TIME_ZONE", "+09:00");
            s.SetSetting("CLOCK_OFFSET_SEC", "0");
            s.SetSetting("SYSLOG_COUNT", "0");
            s.SetSetting("VERSION", "02-05");
            s.SetSetting("STARTED_TICKS", DateTime.Now.Ticks.ToString());

            s.Add("HVM_INFORMATION", "HVM_ID", "HVM_IP", "HVM_SN", "PRODUCT", "CURR_DATE_TIME")
                .Add("HVM" + n, ip, hvmSn, "HVM-STANDIN", "*");
            s.Add("CHASSIS_CONFIGURATION", "CHA_SN", "ID", "TYPE", "SVP_IP", "MAX_BLADE_CNT")
                .Add(CHASSIS_SN, "CHASSIS1", "BS-STANDIN", "127.0.0.1", "253");   // slots 0..253: every 127.0.0.N
            s.Add("BLADE_CONFIGURATION", "BLADE_SN", "CHA_SN", "TYPE", "LOCATION", "NUMA")
                .Add(bladeSn, CHASSIS_SN, "BS1000", slot.ToString(), "Disable");
            s.Add("HVM_CONFIGURATION", "HVM_SN", "CHA_SN", "BLADE_SN", "HVM_IP", "SUB_MASK", "DEF_GW", "VNIC_SYSTEM_NO",
                    "BLADE_CNT", "MAXLPARCOUNT", "CPU", "TOTAL_MEM", "SYS_MEM", "USER_MEM", "AUTOSHUTDOWN", "PRESTATE",
                    "BMCIP", "LICENSETYPE", "VALIDTHRU", "VFC_SEED", "MANG_PATH", "LANG", "VC_PORT", "MANG_PATH_DF",
                    "IMPORT_CONFIG", "TIME_SYNC", "NTP1SERVER", "NTP2SERVER", "HVM_OPERATING_MODE_NEXT",
                    "HVM_OPERATING_MODE_CURR", "PCPU_CSTATE", "USB_AUTO_ALLOC", "SAVE_CHANGED_CONFIG", "TC_BASE_CURR",
                    "TC_BASE_NEXT", "ERROR_WATCHING", "SAVE_TIME_CONFIG", "SYS2_PROC", "PASSWD_EXPIRY", "SAFE_MODE", "MGMT_DIAG")
                .Add(hvmSn, CHASSIS_SN, bladeSn, ip, "255.255.255.0", "0.0.0.0", n.ToString(),
                    "1", MAX_LPAR.ToString(), CPU_COUNT.ToString(), "65536", "4096", "61440", "OFF", "OFF",
                    "0.0.0.0", "Essential", "9999/99", n.ToString(), "Shared NIC", "English", "20800", "Shared NIC",
                    "Disable", "Disable", "*", "*", "Basic",
                    "Basic", "Disable", "Enable", "Enable", "TSC",
                    "TSC", "Enable", "Enable", "*", "0", "Disable", "Disable");
            s.Add("HVM_OPTIONS", "NAME", "VALUE");
            foreach (string o in new[] { "shutdownstate=Deactivate", "activateconfirm=Yes", "deactivateconfirm=Yes", "screenswchar=l" })
                s["HVM_OPTIONS"].Add(o.Split('=')[0], o.Split('=')[1]);
            s.Add("GROUP_CONFIGURATION", "GROUP#", "GRP_NAME", "DED_CORE", "SHR_CORE")
                .Add("0", "DEFAULT", "0", CPU_COUNT.ToString());

            Table lpar = s.Add("LPAR_CONFIGURATION", "L#", "NAME", "STATUS", "MEM", "DED_CPU", "SHR_CPU", "SRV", "ID", "PC", "AA",
                "AC", "PB", "VC", "VC_PORT", "GROUP", "GENERATION", "VNIC_DEVTYP", "MN_CONF", "PN_CONF", "MN", "PN",
                "UUID", "VT_X", "GUEST_NUMA", "IDLE_MODE");
            for (int l = 1; l <= MAX_LPAR; l++) lpar.Add(l.ToString());
            DefineLpar(s, 1, "LPAR1", 4096, 2);
            DefineLpar(s, 2, "LPAR2", 8192, 2);

            s.Add("LPAR_TIME", "L#", "SEL_TIME", "SEL_TIME_MODE", "SEL_TIME_ZONE", "LAST_ACTIVATED", "LAST_DEACTIVATED",
                "RTC_LAST_MODIFIED", "INIT_RTC", "RTC_DIFF", "INHIBIT", "VFCID_INHIBIT");
            for (int l = 1; l <= MAX_LPAR; l++) s["LPAR_TIME"].Add(l.ToString(), "*", "LOCAL", "+09:00", "*", "*", "*", "No", "0", "No", "No");

            s.Add("BSM_CONFIGURATION", "Name", "IP", "PORT").Add("BSM1", "0.0.0.0", "20079");
            Table fw = s.Add("FW_VERSION_INFORMATION", "Name", "Version");
            fw.Add("HVM", "02-05"); fw.Add("BMC", "10-12"); fw.Add("EFI", "10-34");

            Table pcpu = s.Add("PHYSICAL_CPU_CONFIGURATION", "CPU#", "BLADE#", "DIE#", "CORE#", "THREAD#", "STATUS", "SCHD", "GHZ",
                "GROUP", "STATE", "RUN_STATUS", "FREQ", "NODE#");
            for (int c = 0; c < CPU_COUNT; c++)
                pcpu.Add(c.ToString(), "0", (c / 4).ToString(), (c % 4).ToString(), "0", "RUN", "S", "2.40", "0", "Enable", "Run", "2400", (c / 4).ToString());

            Table seg = s.Add("VNIC_SEGMENT_INFORMATION", "SEG#", "STATUS", "FILTER", "PORT_STATUS");
            seg.Add("1a", "Shared", "Enable", "U"); seg.Add("1b", "Shared", "Enable", "U"); seg.Add("Va", "Virtual", "Enable", "U");

            Table io = s.Add("PHYSICAL_IO_CONFIGURATION", "PCI#", "PORT#", "Location", "PCI_SEG", "PCI_BUS", "PCI_DEV", "PCI_FNC",
                "TYPE", "VENDOR_NAME", "DEV_NAME", "SCH_MOD", "SNIC#", "PORT_ID_1", "PORT_ID_2", "FW_VER", "Status", "SCH_CHG",
                "SEG#", "VENDOR_ID", "DEVICE_ID", "REVISION_ID", "SUBSYSTEM_ID");
            io.Add("0", "0", "1", "0000", "01", "00", "0", "N", "StandIn", "1Gb 2port NIC", "S", "1", "1a", "*", "1.0.0", "Normal", "*", "1a", "8086", "1521", "01", "0001");
            io.Add("0", "1", "1", "0000", "01", "00", "1", "N", "StandIn", "1Gb 2port NIC", "S", "1", "1b", "*", "1.0.0", "Normal", "*", "1b", "8086", "1521", "01", "0001");
            io.Add("1", "0", "2", "0000", "02", "00", "0", "F", "StandIn", "8Gb 2port FC", "S", "*", "*", "*", "2.0.0", "Normal", "*", "*", "1054", "3020", "01", "0002");
            io.Add("1", "1", "2", "0000", "02", "00", "1", "F", "StandIn", "8Gb 2port FC", "S", "*", "*", "*", "2.0.0", "Normal", "*", "*", "1054", "3020", "01", "0002");

            s.Add("PHYSICAL_IO_ASSIGN_INFORMATION", "PCI#", "PORT#", "L#", "STATUS", "REMOVE", "STATUS_EX");

            Table vfc = s.Add("VFC_ASSIGN_INFORMATION", "PCI#", "PORT#", "VFC#", "L#", "LOCATION", "SCH_MOD", "WWPN", "WWNN",
                "PORT_STATUS", "REMOVE", "MG_WWPN", "MG_WWNN", "DRV_SUPPORT", "WWN_STATUS", "WWN_STATUS_CODE");
            for (int port = 0; port < 2; port++)
                for (int v = 1; v <= 4; v++)
                    vfc.Add("1", port.ToString(), v.ToString(), "*", "2", "S", Wwn(n, 1, port, v), Wwn(n, 2, port, v), "A", "*", "*", "*", "Yes", "Normal", "0");
            AssignVfc(s, 1, 0, 1); AssignVfc(s, 2, 0, 2);

            Table vnic = s.Add("VNIC_ASSIGN_INFORMATION", "L#", "VNIC#", "SEG#", "MAC", "VLAN_MODE", "VLAN_IDS", "PRM", "REMOVE", "VF", "PCP", "TX_RATE");
            vnic.Add("1", "0", "1a", Mac(n, 1, 0), "Undef", "*", "Restricted", "*", "*", "*", "*");
            vnic.Add("2", "0", "1a", Mac(n, 2, 0), "Undef", "*", "Restricted", "*", "*", "*", "*");
            vnic.Add("2", "1", "1b", Mac(n, 2, 1), "Undef", "*", "Restricted", "*", "*", "*", "*");

            Table max = s.Add("MAX_VALUE_INFORMATION", "NAME", "MAX");
            // Named as the program reads them (MaxValueName): every LPAR may be active, vNIC 0..15, 2 PCI slots, vNIC system no. one MAC byte.
            max.Add("LPAR_DEF", MAX_LPAR.ToString()); max.Add("LPAR_ACT", MAX_LPAR.ToString()); max.Add("LOG_CPU", CPU_COUNT.ToString());
            max.Add("SHR_NIC", "2"); max.Add("VIR_NIC", "16"); max.Add("VNIC_SYSTEM_NO", "255");
            Table fac = s.Add("HVM_FACILITY_INFORMATION", "NAME", "VALUE");
            // Facility names as the program's FacilityName spells them; "ON" enables one.
            foreach (string f in new[] { "HvmCap", "EfiBootSetting", "iScsiBootSetting", "GetHvmDumpData", "LparMigrationInfo", "CMainteMigration", "HvmRestart" })
                fac.Add(f, "ON");
            s.Add("LOGICAL_CPUID_INFORMATION", "L#", "INITIAL_EAX", "EAX", "EBX", "ECX", "EDX")
                .Add("MASK", "00000001", "ffffffff", "ffffffff", "ffffffff", "ffffffff");
            Table avl = s.Add("AVAILABLE_LIST", "NAME", "LIST");
            avl.Add("VNIC_DEVTYP", "NIC1,NIC2"); avl.Add("IDLE_MODE", "Normal,Power"); avl.Add("SCHD", "D,S");
            Table sec = s.Add("SEC_MODE", "IF_NAME", "LEVEL", "VERIFY", "SESSTO", "AUTHENTICATION");
            sec.Add("HvmSh", "Compatible", "No", "*", "Disable"); sec.Add("HVMWeb", "Compatible", "No", "30", "Disable");
            s.Add("CERTIFICATE", "#", "Version", "Serial_number", "Signature_Algorithm", "Public_key_algorithm", "Validity_Not_before",
                "Validity_Not_after", "Common_Name", "Common_Name_Subject", "Country", "State_or_Province", "Locality")
                .Add("1", "3", n.ToString("x8"), "sha256WithRSAEncryption", "rsaEncryption", "2026/01/01 00:00:00", "2036/01/01 00:00:00", ip, ip, "JP", "*", "*");
            s.Add("CERTIFICATE_HVMSH_APPROVED", "FilePath", "Version", "Serial_number", "Signature_Algorithm", "Public_key_algorithm",
                "Validity_Not_before", "Validity_Not_after", "Common_Name", "Common_Name_Subject", "Country", "State_or_Province", "Locality");
            s.Add("SSH_HOST_KEY", "#", "Fingerprint").Add("1", "SHA256:standin" + n.ToString("x4"));

            Table users = s.Add("HVM_USER_LIST", "NAME", "REMAIN", "LOGIN_VALID_TIME", "PASSWORD");
            users.Add("admin", "90", "0", "password");

            s.Add("LPAR_MIGRATION_FACILITY", "NAME", "VALUE").Add("MIGRATION", "Enable");
            Table mig = s.Add("LPAR_MIGRATION_INFORMATION", "L#", "STATUS", "MG_MAIN_STATUS", "MG_SUB_STATUS", "MG_EXEC_METHOD",
                "MG_SRCDST", "MG_EXEC_STAGE", "MG_EXEC_TIME", "WWNSW_TIME", "MG_TIME_OUT", "WWNSW_TIME_OUT", "WWNSW_STATUS",
                "HBA_SPT_CHK", "HBA_LOGIN_TIME_OUT", "LOGIN_DELAY", "LOGOUT_DELAY", "VRAM_TRANSFER", "SCSI_CMD_RCOUNT", "SCSI_CMD_RINTERVAL");
            mig.Add("*", "*", "*", "*", "*", "*", "*", "*", "*", "600", "180", "*", "Enable", "60", "0", "0", "Enable", "3", "1");
            for (int l = 1; l <= MAX_LPAR; l++)
                mig.Add(l.ToString(), "*", "Ready", "NONE", "*", "*", "*", "0", "0", "600", "180", "Normal", "Enable", "60", "0", "0", "Enable", "3", "1");
            s.Add("LPAR_WWNSW_INFORMATION", "L#", "WWNSW_STATUS", "WWNSW_EXEC_TYPE", "WWNSW_TIME_OUT", "WWNSW_EXEC_TIME");

            s.Add("FC_BOOT_FUNCTION", "PCI#", "PORT#", "L#", "ID", "FUNC", "TYPE", "RATE", "SDELAY", "LDELAY", "BINDINGS", "PARAM",
                "SELECT", "MULTI_PORT_ID", "BOOT_DEVICES", "PENDING");
            s.Add("BOOT_ORDER", "L#", "ENTRY");
            s.Add("ISCSI_DATA", "L#", "KEY", "VALUE");
            s.Add("SYSTEM_LOG", "TYPE", "NUMBER", "TIME", "LEVEL", "TITLE", "CONTENTS");
            s.Add("PACKET_DUMP", "FILENO", "SEGMENT", "PORTID", "L#", "VNIC#", "FILTER", "STATUS", "PACKETS");
            s.Add("ACCEPTED", "ACCEPT", "COMMAND", "DUE");
            s.Add("SESSIONS", "FILEUSER", "USER", "LOGIN_TIME");
            Log(s, "sys", "Info", "HVM started", "HVM " + ip + " started.");
        }

        public static void DefineLpar(HvmState s, int l, string name, int mem, int shrCpu)
        {
            Table t = s["LPAR_CONFIGURATION"];
            string[] r = t.Find("L#", l.ToString());
            string[] v = { l.ToString(), name, "DEACT", mem.ToString(), "0", shrCpu.ToString(), "100", "No", "No", "No",
                "No", "No", "No", (20800 + l).ToString(), "0", "1", "NIC1", "*", "*", "0", "0",
                Guid.NewGuid().ToString(), "Yes", "OFF", "Normal" };
            Array.Copy(v, r, v.Length);
        }

        /// <summary>Clears an LPAR slot back to undefined ("*" everywhere but its number).</summary>
        public static void UndefineLpar(HvmState s, int l)
        {
            string[] r = s.Lpar(l);
            for (int i = 1; i < r.Length; i++) r[i] = "*";
        }

        public static void AssignVfc(HvmState s, int lpar, int port, int vfc)
        {
            Table t = s["VFC_ASSIGN_INFORMATION"];
            foreach (string[] r in t.FindAll("PORT#", port.ToString()))
                if (t.Get(r, "VFC#") == vfc.ToString()) t.Set(r, "L#", lpar.ToString());
        }

        /// <summary>
        /// The stub composes each WWN from the HVM number, kind, port and vfc instead of reading
        /// one from an adapter. With HVM 3, kind 1, port 0 and vfc 2 the result is
        /// 5100008700031002.
        /// </summary>
        public static string Wwn(int hvm, int kind, int port, int vfc)
        {
            return string.Format("5{0}00008700{1:x2}{2:x1}{3:x1}{4:x2}", kind, hvm, kind, port, vfc);
        }

        /// <summary>
        /// The stub composes each MAC from the HVM number, LPAR and vNIC in hex, so HVM 3, LPAR 2,
        /// vNIC 1 gives 00:00:87:03:02:01. A value over 255 widens its field past two digits.
        /// </summary>
        public static string Mac(int hvm, int lpar, int vnic)
        {
            return string.Format("00:00:87:{0:x2}:{1:x2}:{2:x2}", hvm, lpar, vnic);
        }

        public static int LastOctet(string ip)
        {
            int n;
            string[] p = (ip ?? "").Split('.');
            return (p.Length == 4 && int.TryParse(p[3], out n)) ? n : 0;
        }

        /// <summary>Appends an entry to the HVM's system log (type sys, agn or opr).</summary>
        public static void Log(HvmState s, string type, string level, string title, string contents)
        {
            int no = int.Parse(s.Setting("SYSLOG_COUNT", "0")) + 1;
            s.SetSetting("SYSLOG_COUNT", no.ToString());
            s["SYSTEM_LOG"].Add(type, no.ToString(), s.Now(), level, title, contents);
        }
    }
}
