/*
 * Data shapes for sizing estimates onto blade servers. SizingCondition carries one chosen set of
 * target blade, CPU, memory, NIC and HBA settings with per-resource on/off flags and usage
 * thresholds. SizingConditionChoices and DestinationBladeInfo hold the candidate values, the
 * latter as lists of CpuInfo, CpuMemInfo, NicInfo and HbaInfo. IFDetail groups NICDetail and
 * DiskDetail usage per server. All are structs, so assignment copies fields but leaves their
 * arrays and lists shared between copies, and a default instance has them null.
 */
using System.Collections.Generic;
using System.Net.NetworkInformation;
using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;

namespace ZalroDex.Planning.Function
{
    /// <summary>
    /// 規模試算における使用率の区分を、列挙型で定義。
    /// </summary>
    /// <remarks>
    /// 平均使用率・最大使用率の２通りの判断が必要な箇所で使用する。
    /// </remarks>
    internal enum SizTypeIdx
    {
        /// <summary>
        /// With USE_AVR at 0, a default-initialized SizTypeIdx selects the average reading rather
        /// than the maximum.
        /// </summary>
        USE_AVR = 0,            //!< 使用率区分=平均実績
        USE_MAX                 //!< 使用率区分=最大実績
    }

    /// <summary>
    /// Memory搭載単位の区分
    /// </summary>
    internal enum MemFlag
    {
        /// <summary>
        /// DimmSlotPerBlade is 0, so an unset MemFlag reads as the per-blade DIMM slot variant.
        /// </summary>
        DimmSlotPerBlade = 0,
        DimmSlotPerCpu
    }

    /// <summary>
    /// サーバ編集モード
    /// </summary>
    public enum PlanningServerMode
    {
        /// <summary>
        /// Mode_Add is 0, so an unset PlanningServerMode reads as add. Values then follow
        /// declaration order up to Mode_MoreEdit at 5, and inserting a member renumbers the later
        /// ones.
        /// </summary>
        Mode_Add = 0,
        Mode_Edit,
        Mode_Delete,
        Mode_Start,
        Mode_Stop,
        Mode_MoreEdit
    }

    /// <summary>
    /// 規模試算条件
    /// </summary>
    public struct SizingCondition
    {
        /// <summary>規模試算条件ID</summary>
        public string SizingActionName;
        /// <summary>ターゲットブレード名称</summary>
        public string DestinationBladeName;
        /// <summary>CPU名称</summary>
        public string CPUName;
        /// <summary>CPU枚数</summary>
        public int NumofCPU;
        /// <summary>有効HT</summary>
        public bool EnableHT;
        /// <summary>増設単位当たりMemoryサイズ</summary>
        public int MemorySizePerUnit;
        /// <summary>Memory増設単位数</summary>
        public int NumofMemoryUnit;
        /// <summary>全Memoryサイズ</summary>
        public int TotalMemorySize;
        /// <summary>配置条件フラグ</summary>
        public bool FlgSmGrpSmBd;
        /// <summary>配置条件フラグ</summary>
        public bool FlgDfGrpDfBd;
        /// <summary>NIC名称</summary>
        public string NICName;
        /// <summary>NIC数</summary>
        public int NumofNIC;
        /// <summary>HBA名称</summary>
        public string HBAName;
        /// <summary>HBA数</summary>
        public int NumofHBA;
        /// <summary>判定対象であるか否か</summary>
        public bool IsTrgtCPU;
        /// <summary>判定対象であるか否か</summary>
        public bool IsTrgtMemory;
        /// <summary>判定対象であるか否か</summary>
        public bool IsTrgtNIC;
        /// <summary>判定対象であるか否か</summary>
        public bool IsTrgtHBA;
        /// <summary>CPU使用率の閾値</summary>
        public int ThrshldUsgCPU;
        /// <summary>Memory使用率の閾値</summary>
        public int ThrshldUsgMemory;
        /// <summary>NIC使用率の閾値</summary>
        public int ThrshldUsgNIC;
        /// <summary>HBA使用率の閾値</summary>
        public int ThrshldUsgHBA;
    }

    /// <summary>
    /// 規模試算条件の選択肢
    /// </summary>
    public struct SizingConditionChoices
    {
        /// <summary>グループマーク</summary>
        public string[] GroupMark;
        /// <summary>掛率(元)</summary>
        public double[] RateSrc;
        /// <summary>掛率(先)</summary>
        public string[] RateDes;
        /// <summary>規模試算種類</summary>
        public string[] SizType;
        /// <summary>筐体No</summary>
        public string[] ChassisNo;
        /// <summary>ブレードNo</summary>
        public string[] BladeNo;
        /// <summary>LIグループマーク</summary>
        public string[] ClusterGrpMark;
    }

    /// <summary>
    /// ブレードサーバ情報
    /// </summary>
    public struct DestinationBladeInfo
    {
        /// <summary>筐体番号＋ブレード番号＋@＋ブレード区分</summary>
        public string BladeName;
        /// <summary>CPU名称</summary>
        public string[,] CPUName;
        /// <summary>CPU名、スレッド数【リスト】</summary>
        public List<CpuInfo> Cpulst;
        /// <summary>CPU毎の増設単位ごとのDIMMサイズ</summary>
        public short[] MemorySizePerUnit;
        /// <summary>CPU枚数、増設単位数【リスト】</summary>
        public List<CpuMemInfo> CpuMemlst;
        /// <summary>NIC名称、枚数【リスト】</summary>
        public List<NicInfo> Niclst;
        /// <summary>HBA名称、枚数【リスト】</summary>
        public List<HbaInfo> Hbalst;
    }

    /// <summary>
    /// CPU名、スレッド数取得
    /// </summary>
    public struct CpuInfo
    {
        /// <summary>CPU名</summary>
        public string CPUName;
        /// <summary>CPUファミリ名</summary>
        public string CPUFamName;
        /// <summary>スレッド数</summary>
        public short ThreadCnt;
    }

    /// <summary>
    /// CPU枚数、増設単位数
    /// </summary>
    public struct CpuMemInfo
    {
        /// <summary>CPU数</summary>
        public int NumofCPU;
        /// <summary>増設単位数</summary>
        public short[] NumofMemoryUnit;
    }

    /// <summary>
    /// NIC名称、枚数
    /// </summary>
    public struct NicInfo
    {
        /// <summary>NIC名称</summary>
        public string NICName;
        /// <summary>NIC数</summary>
        public int NumofNIC;
    }

    /// <summary>
    /// HBA名称、枚数
    /// </summary>
    public struct HbaInfo
    {
        /// <summary>HBA名称</summary>
        public string HBAName;
        /// <summary>HBA数</summary>
        public int NumofHBA;
    }

    /// <summary>
    /// IF関係の使用量
    /// </summary>
    public struct IFDetail
    {
        /// <summary>サーバ名</summary>
        public string ServerName;
        /// <summary>NIC使用量</summary>
        public List<NICDetail> NICDetailList;
        /// <summary>Disk使用量</summary>
        public List<DiskDetail> DiskDetailList;
    }

    /// <summary>
    /// NIC使用量
    /// </summary>
    public struct NICDetail
    {
        /// <summary>NIC名</summary>
        public string NICName;
        /// <summary>NIC帯域</summary>
        public float NICBand;
        /// <summary>NIC平均使用量</summary>
        public float NICUsageAve;
        /// <summary>NIC最大使用量</summary>
        public float NICUsageMax;
    }

    /// <summary>
    /// Disk使用量
    /// </summary>
    public struct DiskDetail
    {
        /// <summary>Disk名</summary>
        public string DiskName;
        /// <summary>Disk容量</summary>
        public float DiskCapacity;
        /// <summary>Disk平均使用量[MB]</summary>
        public float DiskUsageAve;
        /// <summary>Disk最大使用量[MB]</summary>
        public float DiskUsageMax;
    }

    /// <summary>
    /// These seven notifications identify a server by its IP string. del_ServerUpdUpdate passes the
    /// address before and after a change, while size and times arrive as strings, leaving any
    /// parsing to the receiver.
    /// </summary>
    public delegate void del_ServerAddUpdate(string ServerIp);
    public delegate void del_ServerDelUpdate(string ServerIp);
    public delegate void del_ServerNameUpdate(string Ip, string HostName);
    public delegate void del_ServerSizeUpdate(string Ip, string FileSize);
    public delegate void del_ServerStaUpdate(string Ip, string Status);
    public delegate void del_ServerTimeUpdate(string Ip, string StartTime, string EndTime);
    public delegate void del_ServerUpdUpdate(string BeforeIp, string AfterIp);
}

namespace ZalroDex.Planning.Function.VirtSizing
{
    /// <summary>
    /// 規模試算結果の種類
    /// </summary>
    internal enum SzRsltTyp
    {
        /// <summary>
        /// SZRSLT_INIT is 0, so a fresh result-type field reads as INIT until it is set to LPAR,
        /// TOTAL or REMAIN.
        /// </summary>
        SZRSLT_INIT = 0,
        SZRSLT_LPAR,
        SZRSLT_TOTAL,
        SZRSLT_REMAIN
    }
}
