using System.Collections.Generic;

using ZalroDex.Common.Report;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.EasyStart
{
    /// <summary>
    /// HVM構成の比較データ（設定前・計画・設定後）
    /// </summary>
    public class CHvmConfCompareData
    {
        /// <summary>比較の表示形式</summary>
        public enum ViewType
        {
            BeforePlanAfter = 0
        }

        /// <summary>
        /// 比較1項目。CReportData takes its public string fields as the report columns;
        /// CReportMaker reads each string field followed by its cell colour.
        /// </summary>
        public class CCompareRecord : CReportRecordData
        {
            public string Item = "";
            public System.Drawing.Color ItemColor = System.Drawing.Color.White;
            public string Before = "";
            public System.Drawing.Color BeforeColor = System.Drawing.Color.White;
            public string Plan = "";
            public System.Drawing.Color PlanColor = System.Drawing.Color.White;
            public string After = "";
            public System.Drawing.Color AfterColor = System.Drawing.Color.White;
            /// <summary>計画と設定後が異なる場合 "*"</summary>
            public string Diff = "";
            public System.Drawing.Color DiffColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 比較一覧を作る
        /// </summary>
        public void getCompareList(CHvmData Before, CHvmData Plan, CHvmData After, out List<CReportRecordData> compList, ViewType Type)
        {
            compList = new List<CReportRecordData>();
            Add(compList, "HVM IP Address", Before, Plan, After, h => h.HvmIP);
            Add(compList, "Subnet Mask", Before, Plan, After, h => h.SubMask);
            Add(compList, "Default Gateway", Before, Plan, After, h => h.DefGW);
            Add(compList, "HVM ID", Before, Plan, After, h => h.HvmID);
            Add(compList, "VNIC System No", Before, Plan, After, h => h.VNicSystemNo);

            List<int> nos = new List<int>();
            foreach (CHvmData h in new[] { Before, Plan, After })
            {
                if (h == null || h.ListLpar == null) continue;
                foreach (CLparData l in h.ListLpar)
                {
                    if (l.Defined && !nos.Contains(l.LparNo)) nos.Add(l.LparNo);
                }
            }
            nos.Sort();
            foreach (int no in nos)
            {
                string key = "LPAR" + no + " ";
                Add(compList, key + "Name", Before, Plan, After, h => Lpar(h, no, l => l.Name));
                Add(compList, key + "Memory(MB)", Before, Plan, After, h => Lpar(h, no, l => l.MemSize.ToString()));
                Add(compList, key + "Dedicated CPU", Before, Plan, After, h => Lpar(h, no, l => l.DedCPU.ToString()));
                Add(compList, key + "Shared CPU", Before, Plan, After, h => Lpar(h, no, l => l.ShrCPU.ToString()));
            }
        }

        private static string Lpar(CHvmData h, int no, System.Func<CLparData, string> get)
        {
            if (h.ListLpar == null) return "-";
            CLparData l = h.ListLpar.Find(x => x.LparNo == no && x.Defined);
            return (l == null) ? "-" : (get(l) ?? "");
        }

        private static void Add(List<CReportRecordData> list, string item, CHvmData Before, CHvmData Plan, CHvmData After, System.Func<CHvmData, string> get)
        {
            CCompareRecord r = new CCompareRecord();
            r.Item = item;
            r.Before = (Before == null) ? "-" : (get(Before) ?? "");
            r.Plan = (Plan == null) ? "-" : (get(Plan) ?? "");
            r.After = (After == null) ? "-" : (get(After) ?? "");
            r.Diff = (Plan != null && After != null && r.Plan != r.After) ? "*" : "";
            list.Add(r);
        }
    }
}
