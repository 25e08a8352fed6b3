/*
 * Copies a path's PCI and network fields one by one between a resource record and CMigraPathData,
 * in either direction. The record also carries the HvmIP of its host. Building CMigraPathData
 * drops that address, and building a record takes it as a separate argument, so a round trip keeps
 * every other field unchanged.
 */
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    public class CRscMigraPath
    {
        /// <summary>
        /// Set only by the converter that takes an address string, and never copied into
        /// CMigraPathData.
        /// </summary>
        public string HvmIP;

        public string PathID;
        public string PCI_Seg;
	public string PCI_Bus;
	public string PCI_Dev;
	public string PCI_Fnc;
	public string IPAddress;
	public string SubMask;
	public string VLanID;
	public string UpdateTime;
	public string Name;
	public bool Default;
	public bool isManagePath;

        internal static CMigraPathData ConvertData( CRscMigraPath p )
        {
            if ( p == null )
            {
                return null;
            }

            return new CMigraPathData()
            {
                PathID		= p.PathID,
                PCI_Seg		= p.PCI_Seg,
		PCI_Bus		= p.PCI_Bus,
		PCI_Dev		= p.PCI_Dev,
		PCI_Fnc		= p.PCI_Fnc,
		IPAddress	= p.IPAddress,
		SubMask		= p.SubMask,
		VLanID		= p.VLanID,
		UpdateTime	= p.UpdateTime,
		Name		= p.Name,
		Default		= p.Default,
		isManagePath	= p.isManagePath
            };
        }
        /// <summary>
        /// Only a null p yields null; HvmIp is copied as given, even if it is null or empty.
        /// </summary>
        internal static CRscMigraPath ConvertData( string HvmIp, CMigraPathData p )
        {
            if ( p == null )
            {
                return null;
            }

            return new CRscMigraPath()
            {
                HvmIP		= HvmIp,
                PathID		= p.PathID,
                PCI_Seg		= p.PCI_Seg,
		PCI_Bus		= p.PCI_Bus,
		PCI_Dev		= p.PCI_Dev,
		PCI_Fnc		= p.PCI_Fnc,
		IPAddress	= p.IPAddress,
		SubMask		= p.SubMask,
		VLanID		= p.VLanID,
		UpdateTime	= p.UpdateTime,
		Name		= p.Name,
		Default		= p.Default,
		isManagePath	= p.isManagePath
            };
        }
    }
}
