/*
 * Holds fixed sizing tables: condition option lists, a CPU spec list and a destination blade spec
 * list. FindCpu and FindBlade look entries up by name. The public get methods wrap these lookups
 * and return SUCCESS or NOT_FOUND, and they always fill their out value: 0 for a missing CPU and 1
 * for a missing blade. getSrvMrg turns a destination rate label into the share of capacity left
 * after the reserve shown in its parentheses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using ZalroDex.Common;

namespace ZalroDex.Planning.Function.VirtSizing
{
    /// <summary>
    /// 規模試算の定数（移行先ブレード・CPUの諸元、条件の選択肢）
    /// </summary>
    internal static class VirtConst
    {
        #region 条件の選択肢

        /// <summary>HT有効時のCPU性能倍率</summary>
        public const double EnableHTRate = 1.2;

        /// <summary>規模試算種類（[0]:平均使用率, [1]:最大使用率）</summary>
        public static readonly string[] SizType = { "Use Ave", "Use Max" };

        /// <summary>掛率(先)：括弧内は移行先に残す余裕</summary>
        public static readonly string[] RateDes = { "None  (0%)", "Low   (10%)", "Norm  (20%)", "High  (30%)" };

        /// <summary>掛率(元)</summary>
        public static readonly double[] RateSrc = { 0.5, 0.75, 1.0, 1.25, 1.5, 2.0 };

        /// <summary>グループマーク</summary>
        public static readonly string[] GroupMark = { "-", "A", "B", "C", "D", "E", "F", "G", "H" };

        /// <summary>LIグループマーク</summary>
        public static readonly string[] ClusterGrpMark = { "-", "1", "2", "3", "4", "5", "6", "7", "8" };

        #endregion

        #region 諸元

        /// <summary>CPU諸元（名称, ファミリ, コア性能, ソケット当りコア数, コア当りスレッド数）</summary>
        internal class CpuSpec
        {
            public string Name;
            public string Family;
            /// <summary>
            /// Returned unchanged by getPrfCpu.
            /// </summary>
            public float Performance;
            public short CoreNum;
            public short ThreadCnt;
            public CpuSpec(string name, string family, float perf, short core, short thread)
            {
                Name = name; Family = family; Performance = perf; CoreNum = core; ThreadCnt = thread;
            }
        }

        /// <summary>移行先ブレード諸元</summary>
        internal class BladeSpec
        {
            public string Name;
            public short BladeNum;      // 筐体当たりブレード数
            public short LparNum;       // ブレード当りLPAR数
            /// <summary>
            /// Every name here matches a Name in CpuList, so FindCpu resolves each one by exact
            /// match.
            /// </summary>
            public string[] Cpu;        // 搭載可能CPU
            public int[] CpuSockets;    // CPU枚数
            public short[] DimmGb;      // 増設単位ごとのDIMMサイズ
            public short[] DimmUnits;   // CPU1枚当りの増設単位数
            public string[] Nic;
            public string[] Hba;
        }

        /// <summary>
        /// Order matters for the partial match in FindCpu, because the first entry whose model text
        /// appears in the input wins.
        /// </summary>
        internal static readonly List<CpuSpec> CpuList = new List<CpuSpec>
        {
            new CpuSpec("Xeon E5-2680", "Xeon E5", 110, 8, 2),
            new CpuSpec("Xeon E5-2690", "Xeon E5", 120, 8, 2),
            new CpuSpec("Xeon E7-8870", "Xeon E7", 100, 10, 2),
            new CpuSpec("Xeon X5670", "Xeon 5600", 95, 6, 2),
        };

        /// <summary>
        /// The first entry allows 30 LPARs on each of 8 blades, and the second allows 60 on each of
        /// 4; getNumBlade and getNumLpar read these counts.
        /// </summary>
        internal static readonly List<BladeSpec> BladeList = new List<BladeSpec>
        {
            new BladeSpec { Name = "BS2000 Standard", BladeNum = 8, LparNum = 30,
                Cpu = new[] { "Xeon E5-2680", "Xeon E5-2690", "Xeon X5670" }, CpuSockets = new[] { 1, 2 },
                DimmGb = new short[] { 4, 8, 16 }, DimmUnits = new short[] { 2, 4, 6, 8 },
                Nic = new[] { "1Gb 4port LAN", "10Gb 2port CNA" }, Hba = new[] { "8Gb 2port FC" } },
            new BladeSpec { Name = "BS2000 High-end", BladeNum = 4, LparNum = 60,
                Cpu = new[] { "Xeon E7-8870" }, CpuSockets = new[] { 2, 4 },
                DimmGb = new short[] { 8, 16, 32 }, DimmUnits = new short[] { 4, 8, 16 },
                Nic = new[] { "1Gb 4port LAN", "10Gb 2port CNA" }, Hba = new[] { "8Gb 2port FC" } },
        };

        private static CpuSpec FindCpu(string CpuName)
        {
            // A null or empty name returns null, and the getters report that as NOT_FOUND.
            if (string.IsNullOrEmpty(CpuName)) return null;
            // 名称の一致、または入力ファイルのCPU名（"Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz" 等）に型番を含むもの
            CpuSpec c = CpuList.Find(x => x.Name == CpuName);
            if (c != null) return c;
            // Removing "(R)" and "CPU" leaves the model text. Each list Name, with its family word
            // and the space after it removed (for example "E5-2680"), is then searched for as a
            // case-sensitive substring, so the example input above resolves to the first CpuList
            // entry.
            string model = CpuName.Replace("(R)", "").Replace("CPU", "");
            return CpuList.Find(x => model.Contains(x.Name.Replace("Xeon ", "")));
        }

        private static BladeSpec FindBlade(string BladeName)
        {
            // Exact, case-sensitive match on Name only; unlike CPUs, blades get no partial
            // matching.
            return BladeList.Find(x => x.Name == BladeName);
        }

        #endregion

        #region 取得

        /// <summary>CPUのコア性能</summary>
        public static VirtResult getPrfCpu(string CpuName, out float Performance)
        {
            CpuSpec c = FindCpu(CpuName);
            // When no CPU matches, Performance is set to 0 alongside NOT_FOUND.
            Performance = (c != null) ? c.Performance : 0;
            return (c != null) ? VirtResult.SUCCESS : VirtResult.NOT_FOUND;
        }

        /// <summary>CPUのソケット当りコア数</summary>
        public static VirtResult getNumCore(string CpuName, out short CoreNum)
        {
            CpuSpec c = FindCpu(CpuName);
            // Uses the same lookup as getPrfCpu; when no CPU matches, CoreNum is 0.
            CoreNum = (c != null) ? c.CoreNum : (short)0;
            return (c != null) ? VirtResult.SUCCESS : VirtResult.NOT_FOUND;
        }

        /// <summary>移行先の筐体当たりブレード数</summary>
        public static VirtResult getNumBlade(string BladeName, out short BladeNum)
        {
            BladeSpec b = FindBlade(BladeName);
            // Unlike the CPU getters, a missing blade gives 1 rather than 0.
            BladeNum = (b != null) ? b.BladeNum : (short)1;
            return (b != null) ? VirtResult.SUCCESS : VirtResult.NOT_FOUND;
        }

        /// <summary>移行先のブレード当りLPAR数</summary>
        public static VirtResult getNumLpar(string BladeName, out short LparNum)
        {
            BladeSpec b = FindBlade(BladeName);
            // A missing blade likewise gives 1; the second table entry gives 60.
            LparNum = (b != null) ? b.LparNum : (short)1;
            return (b != null) ? VirtResult.SUCCESS : VirtResult.NOT_FOUND;
        }

        /// <summary>
        /// サーバ移行先係数：掛率(先)の括弧内の余裕を除いた割合（"Norm  (20%)" → 0.8）
        /// </summary>
        public static VirtResult getSrvMrg(string SrvName, string RateDes, out float Rate)
        {
            // Rate starts at 1, so a label that fails to parse leaves no reduction.
            Rate = 1;
            // Captures the number inside "(…%)", which may have a decimal part; a null label is
            // treated as empty and fails the match.
            Match m = Regex.Match(RateDes ?? "", @"\((\d+(?:\.\d+)?)%\)");
            if (!m.Success)
            {
                return VirtResult.INVALID_PARAM;
            }
            // The invariant culture makes "12.5" parse the same way under any locale. For example
            // "High  (30%)" gives 1 - 30/100 = 0.7, and "None  (0%)" gives 1.
            Rate = 1 - float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) / 100;
            return VirtResult.SUCCESS;
        }

        #endregion
    }
}
