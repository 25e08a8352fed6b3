// Stand-in for HvmSh.exe, the HVM's command-line shell: the LPARs' boot settings (EFI boot order,
// iSCSI boot data, FC boot function of the shared HBA). "get BootDevice"/"get iSCSIData" write the
// file named by filename= in the tab-separated form CResource.GetBootOrderInfo/GetiSCSIData read;
// "set BootOrder"/"set iSCSIData" store the file given back. "set FcBootFunction" changes the FC
// boot settings at once; "opr FcBootFunction ... pending=yes" keeps them pending until
// "opr FcBootFunction pending=commit".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HvmShStandIn
{
    public static class BootCommands
    {
        private static readonly string[] FcColumns = { "ID", "FUNC", "TYPE", "RATE", "SDELAY", "LDELAY", "BINDINGS", "PARAM", "SELECT", "MULTI_PORT_ID" };
        /// <summary>Parameters of set/opr FcBootFunction and the FC_BOOT_FUNCTION column each sets.</summary>
        private static readonly Dictionary<string, string> FcParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "bootfunc", "FUNC" }, { "ConnectionType", "TYPE" }, { "DataRate", "RATE" }, { "SpinupDelay", "SDELAY" },
            { "LoginDelayTime", "LDELAY" }, { "PersistentBindings", "BINDINGS" }, { "ForceDefaultParameter", "PARAM" },
            { "SelectBootDevice", "SELECT" }, { "MultiplePortID", "MULTI_PORT_ID" }, { "BootDeviceList", "BOOT_DEVICES" } };

        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["get BootDevice"] = GetBootDevice;
            map["set BootOrder"] = c => { StoreFile(c, "BOOT_ORDER"); c.Ok(); };
            map["get iSCSIData"] = GetIscsi;
            map["set iSCSIData"] = c => { StoreFile(c, "ISCSI_DATA"); c.Ok(); };
            map["get FcBootFunction"] = GetFcBoot;
            map["set FcBootFunction"] = c => { SetFcBoot(c, "No"); c.Ok(); };
            map["opr FcBootFunction"] = OprFcBoot;
        }

        private static string FileName(Ctx c)
        {
            return c.Cmd.Need("filename");
        }

        /// <summary>The lines kept for the LPAR in a file table (L#, KEY = line number, VALUE = line).</summary>
        private static List<string> Stored(HvmState s, string table, int lpar)
        {
            return s[table].FindAll("L#", lpar.ToString()).Select(r => Table.Unesc(r[r.Length - 1])).ToList();
        }

        private static void StoreFile(Ctx c, string table)
        {
            int l = c.Lpar();
            c.State.Lpar(l);
            string file = FileName(c);
            if (!File.Exists(file)) throw new HvmShError(HvmShError.INVALID_PARAM, "File not found: " + file);
            Table t = c.State[table];
            t.Rows.RemoveAll(r => r[0] == l.ToString());
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
                if (t.Columns.Count == 3) t.Add(l.ToString(), i.ToString(), Table.Esc(lines[i]));
                else t.Add(l.ToString(), Table.Esc(lines[i]));
        }

        /// <summary>The LPAR's boot order: as last set, or one PXE entry per vNIC and one LU entry per FC boot device ("*" marks a bootable device).</summary>
        private static void GetBootDevice(Ctx c)
        {
            HvmState s = c.State;
            int l = c.Lpar();
            s.Lpar(l);
            List<string> lines = Stored(s, "BOOT_ORDER", l);
            if (lines.Count == 0)
            {
                Table vnic = s["VNIC_ASSIGN_INFORMATION"];
                int n = 1;
                foreach (string[] v in vnic.FindAll("L#", l.ToString()))
                {
                    int no = int.Parse(vnic.Get(v, "VNIC#"));
                    lines.Add(string.Join("\t", n + ":PXE*", vnic.Get(v, "MAC"), "PciRoot(0x0)/Pci(0x" + (no + 1).ToString("x") + ",0x0)/MAC(" + vnic.Get(v, "MAC").Replace(":", "") + ")",
                        "\"0000 " + (no + 1).ToString("x2") + " 00 0\"", "EFI Network " + no));
                    n++;
                }
                Table fc = s["FC_BOOT_FUNCTION"];
                foreach (string[] f in fc.FindAll("L#", l.ToString()).Where(x => fc.Get(x, "PENDING") == "No"))
                {
                    string[] dev = fc.Get(f, "BOOT_DEVICES").Split(',');
                    for (int i = 0; i + 1 < dev.Length; i += 2)
                    {
                        if (dev[i] == "*" || dev[i].Length == 0) continue;   // an unset entry of the boot device list
                        lines.Add(string.Join("\t", n + ":LU*", Slot(s, f), fc.Get(f, "PORT#"), dev[i], dev[i + 1],
                            "PciRoot(0x0)/Pci(0x2,0x" + fc.Get(f, "PORT#") + ")/Fibre(0x" + dev[i] + ",0x" + dev[i + 1] + ")",
                            "\"0000 02 00 " + fc.Get(f, "PORT#") + "\"", "FC LU " + dev[i + 1]));
                        n++;
                    }
                }
            }
            File.WriteAllLines(FileName(c), lines, new UTF8Encoding(false));
            c.Ok();
        }

        private static string Slot(HvmState s, string[] fcRow)
        {
            Table io = s["PHYSICAL_IO_CONFIGURATION"];
            string[] r = io.Find("PCI#", fcRow[0]);
            return r == null ? "*" : io.Get(r, "Location");
        }

        /// <summary>The LPAR's iSCSI data: as last set, or the initiator name and one disabled entry per vNIC.</summary>
        private static void GetIscsi(Ctx c)
        {
            HvmState s = c.State;
            int l = c.Lpar();
            s.Lpar(l);
            List<string> lines = Stored(s, "ISCSI_DATA", l);
            if (lines.Count == 0)
            {
                lines.Add("iSCSI Initiator Name\tiqn.2026-01.standin:" + s.Host + ":lpar" + l);
                Table vnic = s["VNIC_ASSIGN_INFORMATION"];
                foreach (string[] v in vnic.FindAll("L#", l.ToString()))
                {
                    lines.Add("[MAC:" + vnic.Get(v, "MAC").Replace(":", "-") + "]");
                    foreach (string kv in new[] { "Enable iSCSI\tNo", "Enable DHCP\tNo", "Initiator IP Address\t", "Initiator Subnet Mask\t",
                        "Gateway\t", "Get target info via DHCP\tNo", "Target Name\t", "Target IP Address\t", "Target Port\t3260",
                        "Boot LUN\t0", "CHAP Secret\t", "Reverse CHAP Secret\t" })
                        lines.Add(kv);
                }
            }
            File.WriteAllLines(FileName(c), lines, new UTF8Encoding(false));
            c.Ok();
        }

        /// <summary>The vfc rows of the shared FC port slot=/portno= (vfcid=All: every vfc).</summary>
        private static List<string[]> Vfcs(Ctx c)
        {
            Table vfc = c.State["VFC_ASSIGN_INFORMATION"];
            string slot = c.Cmd.Need("slot"), port = c.Cmd.Need("portno");
            List<string[]> rows = vfc.Rows.Where(r => vfc.Get(r, "LOCATION") == slot && vfc.Get(r, "PORT#") == port).ToList();
            if (rows.Count == 0) throw new HvmShError(0x081C0002, "FC is not configured. slot=" + slot + " portno=" + port);
            return rows;
        }

        private static void GetFcBoot(Ctx c)
        {
            Table vfc = c.State["VFC_ASSIGN_INFORMATION"];
            Table fc = c.State["FC_BOOT_FUNCTION"];
            string id = c.Cmd.Get("vfcid") ?? "All";
            c.Ok();
            c.Line("[FC_BOOT_FUNCTION]");
            List<string> head = FcColumns.ToList();
            for (int i = 1; i <= 8; i++) { head.Add("WWPN" + i); head.Add("LUN" + i); }
            c.Line(string.Join("\t", head));
            foreach (string[] v in Vfcs(c))
            {
                string no = vfc.Get(v, "VFC#");
                if (id != "All" && id != no) continue;
                string[] f = fc.Rows.FirstOrDefault(r => fc.Get(r, "ID") == no && fc.Get(r, "PORT#") == vfc.Get(v, "PORT#") && fc.Get(r, "PENDING") == "No");
                List<string> row = new List<string> { no };
                if (f == null)
                    row.AddRange(new[] { "Disable", "Auto", "Auto", "0", "3", "Disable", "Disable", "Disable", "*" });
                else
                    row.AddRange(FcColumns.Skip(1).Select(col => fc.Get(f, col)));
                string[] dev = f == null ? new string[0] : fc.Get(f, "BOOT_DEVICES").Split(',');
                for (int i = 0; i < 16; i++) row.Add(i < dev.Length && dev[i].Length > 0 ? dev[i] : "*");
                c.Line(string.Join("\t", row));
            }
        }

        /// <summary>Writes the FC boot settings of the LPAR's vfc on slot=/portno= (opt=clear: back to defaults).</summary>
        private static void SetFcBoot(Ctx c, string pending)
        {
            Table vfc = c.State["VFC_ASSIGN_INFORMATION"];
            Table fc = c.State["FC_BOOT_FUNCTION"];
            int l = c.Lpar();
            c.State.Lpar(l);
            string[] v = Vfcs(c).FirstOrDefault(r => vfc.Get(r, "L#") == l.ToString());
            if (v == null) throw new HvmShError(HvmShError.NOT_FOUND, "LPAR" + l + " has no vfc on this port.");
            string pci = vfc.Get(v, "PCI#"), port = vfc.Get(v, "PORT#"), no = vfc.Get(v, "VFC#");
            // The parameters given change the vfc's present settings (a pending set starts from the committed ones).
            string[] old = fc.Rows.Where(r => fc.Get(r, "ID") == no && fc.Get(r, "PORT#") == port).OrderBy(r => fc.Get(r, "PENDING") == pending ? 0 : 1).FirstOrDefault();
            fc.Rows.RemoveAll(r => fc.Get(r, "ID") == no && fc.Get(r, "PORT#") == port && fc.Get(r, "PENDING") == pending);
            string[] f = fc.Add(pci, port, l.ToString(), no, "Disable", "Auto", "Auto", "0", "3", "Disable", "Disable", "Disable", "*", "", pending);
            if (c.Cmd.Get("opt") == "clear") return;
            if (old != null) foreach (string col in FcColumns.Skip(1).Concat(new[] { "BOOT_DEVICES" })) fc.Set(f, col, fc.Get(old, col));
            foreach (var p in c.Cmd.Params)
            {
                string col;
                if (FcParams.TryGetValue(p.Key, out col)) fc.Set(f, col, p.Value);
            }
            if (c.Cmd.Get("wwn") != null)
                fc.Set(f, "BOOT_DEVICES", c.Cmd.Get("wwn") + "," + (c.Cmd.Get("lu") ?? "0"));
        }

        private static void OprFcBoot(Ctx c)
        {
            if (c.Cmd.Get("pending") == "commit")
            {
                Table fc = c.State["FC_BOOT_FUNCTION"];
                foreach (string[] p in fc.FindAll("PENDING", "Yes"))
                {
                    fc.Rows.RemoveAll(r => r != p && r[3] == p[3] && r[1] == p[1] && fc.Get(r, "PENDING") == "No");
                    fc.Set(p, "PENDING", "No");
                }
            }
            else
                SetFcBoot(c, "Yes");
            c.Accept();
        }
    }
}
