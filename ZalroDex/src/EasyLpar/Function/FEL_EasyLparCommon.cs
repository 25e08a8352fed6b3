/*
 * Shared types for LPAR setup. DefSavingHandler reports the result of saving a definition with
 * error info, and DefSettingHandler also hands back the CHvmData definition. DevMode chooses slot
 * or port granularity for device assignment, SchMode chooses shared or dedicated scheduling, and
 * stLparAssignLimit groups the upper limits for LPAR assignment.
 */
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.EasyLpar.Function
{
    /// <summary>
    /// 定義保存結果の通知
    /// </summary>
    public delegate void DefSavingHandler(VirtResult Status, VirtErrInfo vErrInfo);

    /// <summary>
    /// 定義設定結果の通知
    /// </summary>
    public delegate void DefSettingHandler(VirtResult Status, CHvmData HvmDef, VirtErrInfo vErrInfo);

    /// <summary>デバイス割当単位</summary>
    public enum DevMode
    {
        Slot = 0,
        Port
    }

    /// <summary>スケジューリングモード</summary>
    public enum SchMode
    {
        /// <summary>
        /// Numbering differs from ZalroDex.Viewer.Common.SchMode, where Ded is 0. Converting
        /// between the two by integer cast therefore swaps meanings, so map them by member name
        /// instead.
        /// </summary>
        Shr = 0,
        Ded
    }

    /// <summary>
    /// LPAR割当上限
    /// </summary>
    public struct stLparAssignLimit
    {
        /// <summary>LPAR数</summary>
        public int LparCnt;
        /// <summary>CPU数</summary>
        public int Cpu;
        /// <summary>最大Memory</summary>
        public int MemMax;
        /// <summary>平均Memory</summary>
        public int MemAve;
        /// <summary>NICスロット数</summary>
        public int NicSlot;
        /// <summary>NICポート数</summary>
        public int NicPort;
        /// <summary>HBAスロット数</summary>
        public int HbaSlot;
        /// <summary>HBAポート数</summary>
        public int HbaPort;
    }
}
