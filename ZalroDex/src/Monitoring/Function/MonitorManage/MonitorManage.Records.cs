/*
 * Declares the record types for the monitoring logs, one type per kind of record: system and
 * logical partition headers and data, physical CPU, groups, NICs, HBAs and detailed CPU counters.
 * Every field is a string, so values stay as text with no parsing or range checks here, and every
 * record begins with GetDate, GetTime and HvmName.
 */
namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        #region 記録データ構造体 (one CSV line of a log file, fields in column order)
        public struct StSysHead
        {
            /// <summary>
            /// Because each type holds only string fields, a new instance of any of the struct
            /// types has every field null until it is filled.
            /// </summary>
            public string GetDate, GetTime, HvmName, CoreInsuff, CoreUnUsed, CoreUsed, CpuCap, Insuff, Sys1Core, Sys1Pph, Sys2Core, Sys2Pph;
        }
        public struct StLprHead
        {
            public string GetDate, GetTime, HvmName, Used, CoreInsuff, CoreUsed, CpuCap, CpuSrv, Delay, DspPph, HstInsuff, LparNo, Rob, SrvInsuff, SrvUsed;
        }
        public struct StLprData
        {
            public string GetDate, GetTime, HvmName, Used, Delay, Intrun, Iow, LProc, LparNo, Niow, ResourceBase, Rob, ServiceBase, SystemBase;
        }
        /// <summary>
        /// StPhyCpu is a class, unlike the struct records around it, so assigning it copies a
        /// reference and a change made through one variable shows through the other, while the
        /// structs are copied whole.
        /// </summary>
        public class StPhyCpu
        {
            public string GetDate, GetTime, HvmName, LparData, PProc, Sys1Data, Sys2Data, TotalData;
        }
        public struct StPhyGroup
        {
            public string GetDate, GetTime, HvmName, Used, GroupCap, GroupNo, GrpCpuInsuff, GrpCpuUsed, GrpInsuff, GrpUsed, Insuff;
        }
        public struct StLogGroup
        {
            public string GetDate, GetTime, HvmName, CpuUsed, GroupNo, GroupUsed, HstUsed, LparNo;
        }
        public struct StPhyNic
        {
            public string GetDate, GetTime, HvmName, Used, UsedPer, Int, Rbyte, Tbyte, Capacity, MaxCapa, NicName, Rpac, Sbyte, Spac, Tpac;
        }
        public struct StLogNic
        {
            public string GetDate, GetTime, HvmName, Used, UsedPer, Req, Int, Rbyte, Tbyte, NicName, Rpac, Sbyte, Spac, Time1, Time2, Tpac;
        }
        public struct StPhyHba
        {
            public string GetDate, GetTime, HvmName, HbaName, Used, UsedPer, Int, Rbyte, Wbyte, Tbyte, Rframe, Wframe, Tframe, Capacity, MaxCapa;
        }
        public struct StLogHba
        {
            public string GetDate, GetTime, HvmName, HbaName, Used, UsedPer, Req, Int, Rbyte, Wbyte, Tbyte, Rframe, Wframe, Tframe, Time1, Time2;
        }
        /// <summary>
        /// Also a class, so an array of StPhyCpuDet starts with null elements, where an array of a
        /// struct type starts with usable records whose fields are null.
        /// </summary>
        public class StPhyCpuDet
        {
            public string GetDate, GetTime, HvmName, ALL, HBA, IPI, NIC, OTH, PProc, TIM, USB;
        }
        public struct StLogCpuDet
        {
            /// <summary>
            /// The widest record; since the region note ties field order to column order, inserting
            /// or reordering a field here shifts which column each name stands for.
            /// </summary>
            public string GetDate, GetTime, HvmName, ALL, CPUID, EPT, EXCEPT, EXTG, EXTH, EXTINT, GUSED, HALT1, HALT2, IOP, IPI, LProc, LparNo, MM1, MM2, MM3, MSR, OTH, VMCALL, VMX, VTXUSED, XUSED, X_FAST_AVE, X_FAST_CNT, X_FAST_HBA_AVE, X_FAST_HBA_CNT, X_FAST_HBA_PER, X_FAST_HBA_TC, X_FAST_IPI_AVE, X_FAST_IPI_CNT, X_FAST_IPI_PER, X_FAST_IPI_TC, X_FAST_NIC_AVE, X_FAST_NIC_CNT, X_FAST_NIC_PER, X_FAST_NIC_TC, X_FAST_OTHER_AVE, X_FAST_OTHER_CNT, X_FAST_OTHER_PER, X_FAST_OTHER_TC, X_FAST_PER, X_FAST_TC, X_FAST_TIMER_AVE, X_FAST_TIMER_CNT, X_FAST_TIMER_PER, X_FAST_TIMER_TC, X_FAST_WINI_AVE, X_FAST_WINI_CNT, X_FAST_WINI_PER, X_FAST_WINI_TC;
        }
        #endregion
    }
}
