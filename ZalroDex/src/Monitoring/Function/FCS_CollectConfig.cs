/*
 * Monitoring configuration types. Each single kind in MonitorLogFileType and MonitorMode is a
 * distinct power of two, so kinds can be combined with | and tested with &. The delegates report
 * per-HVM monitoring changes keyed by the HVM IP string.
 */
namespace ZalroDex.Monitoring.Function
{
    /// <summary>
    /// モニタログの種類
    /// </summary>
    public enum MonitorLogFileType
    {
        /// <summary>
        /// 268435455 equals 0x0FFFFFFF, with bits 0 through 27 set, so All contains every
        /// single-bit member here as well as room for later ones.
        /// </summary>
        All = 268435455,	//!< 全データ
        Interval = 1,       //!< インターバル
        Min5Ave = 2,		//!< 5分平均値
        HourAve = 4,		//!< 1時間平均値
        UserAve = 8,		//!< ユーザ設定平均値
        ThrSetting = 16,    //!< 閾値設定
        LparName = 32,		//!< LPAR名
        GroupName = 64,     //!< グループ名
        ColorName = 128,    //!< 表示カラー
        /// <summary>
        /// 255 sets bits 0 to 7, which is the same as Interval through ColorName combined.
        /// </summary>
        MonitorLog = 255     //!< Monitorログ
    }

    /// <summary>モニタリングの種類</summary>
    public enum MonitorMode
    {
        All = 268435455,    //!< 全て
        CPU = 1,			//!<  CPU
        NIC = 2,			//!<  NIC
        HBA = 4,			//!<  HBA
        CPUFAST = 8		//!< CPU(高速)
    };

    public delegate void del_MonitorAddUpdate(string HvmIp);
    public delegate void del_MonitorAverageUpdate(string HvmIp, string Status);
    public delegate void del_MonitorBkupUpdate(string HvmIp, string Status);
    public delegate void del_MonitorClearUpdate(string HvmIp, string Status);
    public delegate void del_MonitorDelUpdate(string HvmIp);
    public delegate void del_MonitorIntervalUpdate(string HvmIp, int Interval);
    public delegate void del_MonitorStatusUpdate(string HvmIp, string Status);
    public delegate void del_MonitorThresholdMessageUpdate(string HvmIp, string Time, int Mode);
    public delegate void del_MonitorThresholdUpdate(string HvmIp, string Status);
    public delegate void del_MonitorViewHvmUpdate(string HvmIp, string Name);
}
