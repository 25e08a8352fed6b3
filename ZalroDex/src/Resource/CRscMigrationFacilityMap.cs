/*
 * Holds one name/value entry of a hypervisor's migration facility map. It copies the entry between
 * the HVM adapter type, the resource layer and the viewer's CMigrationFacilityMapData.
 */
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    public class CRscMigrationFacilityMap
    {
        // ハイパーバイザIP
        public string HvmIP;
        // 名称
        public string Name;
        // 値
        public string Value;

        /// <summary>
        /// Null input gives null; Name and Value are copied and the HvmIp argument stamped on.
        /// </summary>
        static internal CRscMigrationFacilityMap ConvertData(string HvmIp, ZalroDex.Adapter.HVM.CMigrationFacilityMap m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CRscMigrationFacilityMap
                {
                    HvmIP = HvmIp,
                    Name = m.Name,
                    Value = m.Value,
                };
            }
        }

        /// <summary>
        /// The viewer record carries only Name and Value, and HvmIP is dropped.
        /// </summary>
        static internal CMigrationFacilityMapData ConvertData(CRscMigrationFacilityMap m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CMigrationFacilityMapData
                {
                    Name = m.Name,
                    Value = m.Value,
                };
            }
        }

        /// <summary>
        /// Rebuilds the resource entry from viewer data, taking HvmIP from the caller; null gives
        /// null.
        /// </summary>
        static internal CRscMigrationFacilityMap ConvertData(string HvmIp, CMigrationFacilityMapData m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CRscMigrationFacilityMap
                {
                    HvmIP = HvmIp,
                    Name = m.Name,
                    Value = m.Value,
                };
            }
        }
    }
}
