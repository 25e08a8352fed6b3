/*
 * Stores one CPUID register set logged for an LPAR, together with the hypervisor address. It
 * converts the set from the HVM adapter types and on to the viewer's CLogCpuIDData.
 */
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    public class CRscLogCpuID
    {
        // ハイパーバイザIP
        public string HvmIP;
        // LPAR番号
        public int LparNo;
        // Initial EAX
        public string InitEax;
        // EAX
        public string EAX;
        // EBX
        public string EBX;
        // ECX
        public string ECX;
        // EDX
        public string EDX;

        /// <summary>
        /// Returns null if either the hypervisor object or the CPUID record is null. HvmIP comes
        /// from the hypervisor object and every other field from the record.
        /// </summary>
        static internal CRscLogCpuID ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CLogCpuID c)
        {
            if ((h == null) || (c == null))
            {
                return null;
            }
            else
            {
                return new CRscLogCpuID() { HvmIP = h.HvmIP, LparNo = c.LparNo, InitEax = c.InitEax, EAX= c.EAX, EBX=c.EBX, ECX=c.ECX, EDX=c.EDX};
            }
        }

        /// <summary>
        /// HvmIP is left out of the viewer record; null gives null.
        /// </summary>
        static internal CLogCpuIDData ConvertData(CRscLogCpuID r)
        {
            if (r == null)
            {
                return null;
            }
            else
            {
                return new CLogCpuIDData
                {
                    LparNo = r.LparNo,
                    InitEax = r.InitEax,
                    EAX = r.EAX,
                    EBX = r.EBX,
                    ECX = r.ECX,
                    EDX = r.EDX,
                };
            }

        }
    }
}
