/*
 * Records how each PCI device is mapped between the hypervisor host and an LPAR. It converts the
 * adapter's CPciDevMap entries into numbered resource entries and then into the viewer's
 * CPciDevMapData. The list converter gives each entry a running number within its LPAR, then
 * passes it to the single-entry converter, which copies the fields. The viewer conversion keeps
 * the device and location fields but not the hypervisor address, LPAR number or running number.
 */
using System.Collections.Generic;

namespace ZalroDex.Resource
{
    public class CRscPciDevMap
    {
        // ハイパーバイザIP
        public string HvmIP;
        // LPAR番号
        public int LparNo;
        // No
        public int No;
        // DevType
        public string DevType;
        // SchMode
        public string SchMode;
        // DevID
        public string DevID;
        // ＝＝＝ハイパーバイザ情報＝＝＝
        // Location
        public string Host_Location;
        // DevStatus
        public string Host_DevStatus;
        // Seg
        public string Host_Seg;
        // Bus
        public string Host_Bus;
        // Dev
        public string Host_Dev;
        // Fnc
        public string Host_Fnc;
        // ＝＝＝LPAR情報＝＝＝
        // Location
        public string Lpar_Location;
        // DevStatus
        public string Lpar_DevStatus;
        // Seg
        public string Lpar_Seg;
        // Bus
        public string Lpar_Bus;
        // Dev
        public string Lpar_Dev;
        // Fnc
        public string Lpar_Fnc;
        // LivaMigrationStatus
        public string MigrationStatus;
        // P/V差分状況
        public string DiffStatus;

        /// <summary>
        /// Null input gives null; the No argument is stored as given, and every other field is
        /// copied from the adapter object.
        /// </summary>
        static internal CRscPciDevMap ConvertData(int No, ZalroDex.Adapter.HVM.CPciDevMap d)
        {
            if (d == null)
            {
                return null;
            }
            else
            {
                CRscPciDevMap map = new CRscPciDevMap();
                map.HvmIP = d.HvmIP;
                map.LparNo = d.LparNo;
                map.No = No;
                map.DevType = d.DevType;
                map.SchMode = d.SchMode;
                map.DevID = d.DevID;
                map.Host_Location = d.Host_Location;
                map.Host_DevStatus = d.Host_DevStatus;
                map.Host_Seg = d.Host_Seg;
                map.Host_Bus = d.Host_Bus;
                map.Host_Dev = d.Host_Dev;
                map.Host_Fnc = d.Host_Fnc;
                map.Lpar_Location = d.Lpar_Location;
                map.Lpar_DevStatus = d.Lpar_DevStatus;
                map.Lpar_Seg = d.Lpar_Seg;
                map.Lpar_Bus = d.Lpar_Bus;
                map.Lpar_Dev = d.Lpar_Dev;
                map.Lpar_Fnc = d.Lpar_Fnc;
                map.MigrationStatus = d.MigrationStatus;
                map.DiffStatus = d.DiffStatus;
                return map;
            }
        }

        /// <summary>
        /// Numbers entries from 1 within each run of equal LparNo and restarts whenever LparNo
        /// differs from the previous entry. Runs are not merged, so LparNo values 1, 1, 2, 1 get No
        /// 1, 2, 1, 1. Numbers are unique within an LPAR only when its entries are adjacent in the
        /// input.
        /// </summary>
        static internal List<CRscPciDevMap> ConvertData(List<ZalroDex.Adapter.HVM.CPciDevMap> ld)
        {
            List<CRscPciDevMap> retvals = new List<CRscPciDevMap>();

            // Starting at -1 forces a reset on the first entry, so it gets No 1. If that entry's
            // LparNo were itself -1, no reset happens and it gets No 0.
            int lparidx = -1;
            int NoCnt = 0;
            // The list and its elements must be non-null. A null list throws at the foreach, and a
            // null element throws when its LparNo is read, before the single-entry null check is
            // reached.
            foreach (ZalroDex.Adapter.HVM.CPciDevMap d in ld)
            {
                if (d.LparNo != lparidx)
                {
                    // LPAR番号が変わっていた場合は、Noも1に戻します。
                    NoCnt = 1;
                    lparidx = d.LparNo;
                }
                retvals.Add(ConvertData(NoCnt, d));
                NoCnt++;
            }

            return retvals;
        }

        /// <summary>
        /// Builds the viewer record from the device type, mode and ID, the six host and six LPAR
        /// fields, MigrationStatus and DiffStatus. HvmIP, LparNo and No are not copied, and null
        /// gives null.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CPciDevMapData ConvertData(CRscPciDevMap d, string ObjID)
        {
            if (d == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CPciDevMapData
                {
                    DevType = d.DevType,
                    SchMode = d.SchMode,
                    DevID = d.DevID,

                    // ＝＝＝ハイパーバイザ情報＝＝＝
                    // Location
                    Host_Location = d.Host_Location,
                    // DevStatus
                    Host_DevStatus = d.Host_DevStatus,
                    // Seg
                    Host_Seg = d.Host_Seg,
                    // Bus
                    Host_Bus = d.Host_Bus,
                    // Dev
                    Host_Dev = d.Host_Dev,
                    // Fnc
                    Host_Fnc = d.Host_Fnc,

                    // ＝＝＝LPAR情報＝＝＝
                    // Location
                    Lpar_Location = d.Lpar_Location,
                    // DevStatus
                    Lpar_DevStatus = d.Lpar_DevStatus,
                    // Seg
                    Lpar_Seg = d.Lpar_Seg,
                    // Bus
                    Lpar_Bus = d.Lpar_Bus,
                    // Dev
                    Lpar_Dev = d.Lpar_Dev,
                    // Fnc
                    Lpar_Fnc = d.Lpar_Fnc,

                    MigrationStatus = d.MigrationStatus,
                    DiffStatus = d.DiffStatus,
                };
            }
        }
    }
}
