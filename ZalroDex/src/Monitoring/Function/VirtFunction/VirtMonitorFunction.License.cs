/*
 * Adds a HVM to monitoring only after the resource layer accepts the HVM limit for this IP. A
 * refusal is logged as a warning and returned unchanged, otherwise RegistHvm does the
 * registration.
 */
using ZalroDex.Common;
using ZalroDex.Resource;

namespace ZalroDex.Monitoring.Function.VirtFunction
{
    public partial class VirtMonitorFunction
    {
        /// <summary>
        /// 監視対象HVMの追加 (監視できるHVMの数はライセンスで決まる)
        /// </summary>
        public VirtResult AddHvm(string HvmIp, string HvmName, string MonitoringMode)
        {
            VirtResult ret = CResource.GetInstance.CheckAddHvmLimit(HvmIp);
            if (ret != VirtResult.SUCCESS)
            {
                VirtLog.MdaTrace(LogLevel.Warning, "Add HVM refused HvmIp = " + HvmIp + " " + ret.ToString());
                return ret;
            }
            return RegistHvm(HvmIp, HvmName, MonitoringMode);
        }
    }
}
