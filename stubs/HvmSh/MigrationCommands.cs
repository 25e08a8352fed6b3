// Stand-in for HvmSh.exe, the HVM's command-line shell: the LPAR migration commands of the HVM
// (get LparMigration, the migration time-outs and HBA/VRAM options, cancel and WWN switch). The
// "*" row of LPAR_MIGRATION_INFORMATION holds the HVM's defaults; options set without lpar= apply
// to the defaults and to every LPAR.
using System;
using System.Collections.Generic;
using System.Text;

namespace HvmShStandIn
{
    public static class MigrationCommands
    {
        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["get LparMigration"] = Get;
            map["set LparMigrationTimeOut"] = TimeOut;
            map["set MigrationHbaSupportCheck"] = SetOptions;
            map["set MigrationHbaLoginTimeOut"] = SetOptions;
            map["set MigrationHbaOptions"] = SetOptions;
            map["set MigrationVramOptions"] = SetOptions;
            map["opr LparMigrationCancel"] = Cancel;
            map["opr WwnSwitch"] = WwnSwitch;
        }

        private static void Get(Ctx c)
        {
            HvmState s = c.State;
            Table mig = s["LPAR_MIGRATION_INFORMATION"];
            Table lpar = s["LPAR_CONFIGURATION"];
            Table shown = new Table(mig.Name, mig.Columns.ToArray());
            foreach (string[] r in mig.Rows)
            {
                string no = r[0];
                if (no != "*")
                {
                    string[] l = lpar.Find("L#", no);
                    if (l == null) continue;
                    r[1] = lpar.Get(l, "STATUS");
                }
                shown.Rows.Add(r);
            }
            StringBuilder sb = new StringBuilder();
            s["LPAR_MIGRATION_FACILITY"].Write(sb);
            shown.Write(sb);
            s["LPAR_WWNSW_INFORMATION"].Write(sb);
            c.Ok();
            c.Out.Write(sb.ToString());
            c.Line("End");
        }

        private static string[] Row(Ctx c)
        {
            c.State.Lpar(c.Lpar());
            return c.State["LPAR_MIGRATION_INFORMATION"].Find("L#", c.Lpar().ToString());
        }

        /// <summary>set LparMigrationTimeOut lpar=N MG_TIME_OUT=s | WWNSW_TIME_OUT=s</summary>
        private static void TimeOut(Ctx c)
        {
            Table mig = c.State["LPAR_MIGRATION_INFORMATION"];
            string[] r = Row(c);
            foreach (string col in new[] { "MG_TIME_OUT", "WWNSW_TIME_OUT" })
            {
                string v = c.Cmd.Get(col);
                if (v == null) continue;
                int sec;
                if (!int.TryParse(v, out sec) || sec < 0) throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid " + col + "=" + v);
                mig.Set(r, col, v);
            }
            c.Ok();
        }

        /// <summary>HBA_SPT_CHK=, HBA_LOGIN_TIME_OUT=, LOGIN_DELAY=, LOGOUT_DELAY=, SCSI_CMD_RCOUNT=, SCSI_CMD_RINTERVAL=, VRAM_TRANSFER=</summary>
        private static void SetOptions(Ctx c)
        {
            Table mig = c.State["LPAR_MIGRATION_INFORMATION"];
            foreach (var p in c.Cmd.Params)
            {
                if (!mig.Columns.Contains(p.Key) || p.Key == "L#")
                    throw new HvmShError(HvmShError.INVALID_PARAM, "Unknown parameter " + p.Key + ".");
                foreach (string[] r in mig.Rows) mig.Set(r, p.Key, p.Value);
            }
            c.Ok();
        }

        private static void Cancel(Ctx c)
        {
            Table mig = c.State["LPAR_MIGRATION_INFORMATION"];
            string[] r = Row(c);
            mig.Set(r, "MG_MAIN_STATUS", "Ready");
            mig.Set(r, "MG_SUB_STATUS", "Canceled");
            c.Accept();
        }

        /// <summary>opr WwnSwitch ROLLBACK|ROLLFORWARD lpar=N: records the switch of the LPAR's vfc WWNs.</summary>
        private static void WwnSwitch(Ctx c)
        {
            // The switch is recorded as Complete at once. Only WWN_STATUS of the LPAR's vfc rows
            // changes; the WWPN and WWNN values stay as they are.
            string type = c.Cmd.HasWord("ROLLBACK") ? "ROLLBACK" : c.Cmd.HasWord("ROLLFORWARD") ? "ROLLFORWARD" : null;
            if (type == null) throw new HvmShError(HvmShError.INVALID_PARAM, "Switch type is missing.");
            string[] mr = Row(c);
            Table w = c.State["LPAR_WWNSW_INFORMATION"];
            string no = c.Lpar().ToString();
            string[] r = w.Find("L#", no) ?? w.Add(no, "*", "*", mr[c.State["LPAR_MIGRATION_INFORMATION"].Col("WWNSW_TIME_OUT")], "0");
            w.Set(r, "WWNSW_STATUS", "Complete");
            w.Set(r, "WWNSW_EXEC_TYPE", type);
            Table vfc = c.State["VFC_ASSIGN_INFORMATION"];
            foreach (string[] v in vfc.FindAll("L#", no))
                vfc.Set(v, "WWN_STATUS", type == "ROLLFORWARD" ? "Switched" : "Normal");
            c.Accept();
        }
    }
}
