/*
 * Maps a per-LPAR NUMA memory assignment between adapter objects and a resource record; one
 * converter adds the host's HvmIP, the other drops it when building CNumaMemAssignData.
 */
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    public class CRscLparNumaMemAssign
    {
        public string HvmIP;

	public int LparNo;
	public string NodeNo;
	public int MemSize;
	
        internal static CRscLparNumaMemAssign ConvertData( CHvm h, CLparNumaMemAssign m )
        {
            // Both inputs are needed, since the host supplies HvmIP and the assignment supplies
            // the other values.
            if ( h == null || m == null )
            {
                return null;
            }

            return new CRscLparNumaMemAssign()
            {
                HvmIP = h.HvmIP,
		LparNo = m.LparNo,
		NodeNo = m.NodeNo,
		MemSize = m.MemSize
            };
        }
        /// <summary>
        /// Only LparNo, NodeNo and MemSize are copied; HvmIP has no counterpart.
        /// </summary>
        internal static CNumaMemAssignData ConvertData( CRscLparNumaMemAssign m )
        {
            if ( m == null )
            {
                return null;
            }

            return new CNumaMemAssignData()
            {
                LparNo = m.LparNo,
		NodeNo = m.NodeNo,
		MemSize = m.MemSize
            };
        }
    }
}
