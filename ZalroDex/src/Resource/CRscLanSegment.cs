/*
 * Defines resource records for a hypervisor host's segments, chassis, vNICs, CPUs, memory,
 * firmware, COM ports and security settings, mostly as public-field holders. Most classes pair two
 * static converters. One builds the record from an adapter object and stamps it with the host's
 * HvmIP. The other copies the record into a second data type, in several cases dropping HvmIP.
 * Every converter returns null when its adapter or record argument is null, so a mapped list can
 * contain nulls. Two vNIC classes also expose their fields as a positional object array for
 * row-style access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
	/// <summary>
	/// Name, address and mask are kept as raw strings; nothing here parses or validates them.
	/// </summary>
	public class CRscLanSegment
	{
		public string SegName;
		public string SegAddr;
		public string SegMask;
	}
	public class CRscChassis
	{
		public string Chassis_SerialNumber;
		public string ChassisID;
		public string Type;
		public string SvpIpAddr;
		public int MaxBladeCount;
		public string PowerStatus;
	}
	public class CRscVnicSegStatus
	{
		public string HvmIP;
		public string SegmentID;
		public string Status;
		public string SegFilter;
		public string SegPortStatus;

		/// <summary>
		/// Combines the host's HvmIP with the per-segment status fields. It returns null if either
		/// the host or the status is null.
		/// </summary>
		internal static CRscVnicSegStatus ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CVnicSegStatus v)
		{
			if (h == null || v == null)
			{
				return null;
			}

			return new CRscVnicSegStatus()
			{
				HvmIP = h.HvmIP,
				SegmentID = v.SegmentID,
				Status = v.Status,
				SegFilter = v.SegFilter,
				SegPortStatus = v.SegPortStatus
			};
		}
	}

	public class CRscHvmRelateIp
	{
		public string HvmIP;
		public string Type;
		public string Name;
		public string IP;
		public string Port;

		/// <summary>
		/// Classifies an adapter BSM configuration entry and attaches the host IP. Both the host
		/// and the entry must be non-null, and b.Name must also be non-null because Contains is
		/// called on it.
		/// </summary>
		internal static CRscHvmRelateIp ConvertDataBsm(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CBsmConfig b)
		{
			if (h == null || b == null)
			{
				return null;
			}

			CRscHvmRelateIp ret = new CRscHvmRelateIp();
			ret.HvmIP = h.HvmIP;
			// The match is case-sensitive and ordinal, and anywhere in the name: "BSM1" or "XBSM"
			// gives "BSM", while "bsm1" or "SSH" gives "CLI".
			if (b.Name.Contains("BSM"))
			{
				ret.Type = "BSM";
			}
			else
			{
				ret.Type = "CLI";
			}
			ret.Name = b.Name;
			ret.IP = b.IP;
			ret.Port = b.PORT;
			return ret;
		}

		/// <summary>
		/// Shares its name with the adapter overload and is chosen by parameter type; it maps IP to
		/// IPAddress and keeps Port.
		/// </summary>
		internal static CHvmBsmData ConvertDataBsm(CRscHvmRelateIp r)
		{
			if (r == null)
			{
				return null;
			}

			return new CHvmBsmData()
			{
				Name = r.Name,
				IPAddress = r.IP,
				Port = r.Port
			};
		}
		/// <summary>
		/// Builds the CLI form from the same record but carries no Port, so a port set on a CLI
		/// entry is lost here.
		/// </summary>
		internal static CHvmCliData ConvertDataCli(CRscHvmRelateIp r)
		{
			if (r == null)
			{
				return null;
			}

			return new CHvmCliData()
			{
				Name = r.Name,
				IPAddress = r.IP
			};
		}
	}
	public class CRscFwVer
	{
		public string HvmIP;
		public string FwName;
		public string Version;

		/// <summary>
		/// The adapter's Name becomes FwName; the host supplies HvmIP.
		/// </summary>
		internal static CRscFwVer ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CFwVer f)
		{
			if (h == null || f == null)
			{
				return null;
			}

			return new CRscFwVer()
			{
				HvmIP = h.HvmIP,
				FwName = f.Name,
				Version = f.Version
			};
		}

		/// <summary>
		/// Unlike the memory, COM-port and settings conversions below, this keeps HvmIP in the
		/// output.
		/// </summary>
		internal static CHvmFwVerData ConvertData(CRscFwVer r)
		{
			if (r == null)
			{
				return null;
			}

			return new CHvmFwVerData()
			{
				HvmIP = r.HvmIP,
				FwName = r.FwName,
				Version = r.Version
			};
		}
	}
	public class CRscProcGroup
	{
		public string HvmIP;
		public string ProcGroupNo;
		public string GroupName;
		public int TotalCore;
		public int ShrCore;
		public int DedCore;

		internal static CRscProcGroup ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CProcGroup g)
		{
			if (h == null || g == null)
			{
				return null;
			}

			return new CRscProcGroup()
			{
				HvmIP = h.HvmIP,
				ProcGroupNo = g.ProcGroupNo,
				GroupName = g.GroupName,
				TotalCore = g.TotalCore,
				ShrCore = g.ShrCore,
				DedCore = g.DedCore
			};
		}

		/// <summary>
		/// Copies all six fields including HvmIP; the core counts are passed through unchanged,
		/// with no check that shared plus dedicated equals the total.
		/// </summary>
		internal static CProcGroupData ConvertData(CRscProcGroup r)
		{
			if (r == null)
			{
				return null;
			}

			return new CProcGroupData()
			{
				HvmIP = r.HvmIP,
				ProcGroupNo = r.ProcGroupNo,
				GroupName = r.GroupName,
				TotalCore = r.TotalCore,
				ShrCore = r.ShrCore,
				DedCore = r.DedCore
			};
		}
	}
	public class CRscPhyCpuConfig
	{
		public string HvmIP;
		public int PCpuNo;
		public int BladeNo;
		public int DieNo;
		public int CoreNo;
		public int ThreadNo;
		public string Status;
		public string State;
		public string Schedule;
		public string Freq_GHz;
		public string Group;
		public string RunStatus;
		public string Freq;
		public string NodeNo;

		/// <summary>
		/// Several fields are renamed on the way in: CPUNo becomes PCpuNo, SchMode becomes
		/// Schedule, and GHZ becomes Freq_GHz, which is stored separately from Freq.
		/// </summary>
		internal static CRscPhyCpuConfig ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CPhyCpuConfig p)
		{
			if (h == null || p == null)
			{
				return null;
			}

			return new CRscPhyCpuConfig()
			{
				HvmIP = h.HvmIP,
				PCpuNo = p.CPUNo,
				BladeNo = p.BLADENo,
				DieNo = p.DIENo,
				CoreNo = p.CORENo,
				ThreadNo = p.THREADNo,
				Status = p.STATUS,
				State = p.STATE,
				Schedule = p.SchMode,
				Freq_GHz = p.GHZ,
				Group = p.Group,
				RunStatus = p.RunStatus,
				Freq = p.Freq,
				NodeNo = p.NODENo,
			};
		}
		/// <summary>
		/// A one-to-one copy under the same field names, HvmIP included.
		/// </summary>
		internal static CPhyCpuData ConvertData(CRscPhyCpuConfig r)
		{
			if (r == null)
			{
				return null;
			}

			return new CPhyCpuData()
			{
				HvmIP = r.HvmIP,
				PCpuNo = r.PCpuNo,
				BladeNo = r.BladeNo,
				DieNo = r.DieNo,
				CoreNo = r.CoreNo,
				ThreadNo = r.ThreadNo,
				Status = r.Status,
				State = r.State,
				Schedule = r.Schedule,
				Freq_GHz = r.Freq_GHz,
				Group = r.Group,
				RunStatus = r.RunStatus,
				Freq = r.Freq,
				NodeNo = r.NodeNo
			};
		}
	}
	public class CRscLparIP
	{
		public string HvmIP;
		public int LparNo;
		public string PCI_Seg;
		public string PCI_Bus;
		public string PCI_Dev;
		public string PCI_Fnc;
		public string MAC;
		public string IPAddress;
		public string SubMask;
	}
	public class CRscLogCpuConfig
	{
		public string HvmIP;
		public int LparNo;
		public int LCpuNo;
		public string Status;

		internal static CRscLogCpuConfig ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CLogCpuConfig v)
		{
			if (h == null || v == null)
			{
				return null;
			}

			return new CRscLogCpuConfig()
			{
				HvmIP = h.HvmIP,
				LparNo = v.LparNo,
				LCpuNo = v.LCpuNo,
				Status = v.Status
			};
		}
		/// <summary>
		/// Straight copy of the four fields, keeping HvmIP.
		/// </summary>
		internal static CLogCpuData ConvertData(CRscLogCpuConfig r)
		{
			if (r == null)
			{
				return null;
			}

			return new CLogCpuData()
			{
				HvmIP = r.HvmIP,
				LparNo = r.LparNo,
				LCpuNo = r.LCpuNo,
				Status = r.Status
			};
		}
	}
	public class CRscVnicDevAssign
	{
		public string HvmIP;
		public int LparNo;
		public string VNicNum;
		public string SegmentID;
		public string MAC;
		public string VLanMode;
		public string VLanIDs;
		public string Promiscuous;
		public string RemoveStatus;
		public string Vf;
		public string Pcp;
		public string TxRate;
		/// <summary>
		/// The getter builds a new 12-element array on each call, in declaration order: index 0 is
		/// HvmIP, index 1 is the boxed LparNo, and index 11 is TxRate. Editing the returned array
		/// does not change the object.
		/// </summary>
		public object[] ItemArray
		{
			get
			{
				return new object[] { HvmIP, LparNo, VNicNum, SegmentID, MAC, VLanMode, VLanIDs, Promiscuous,
				RemoveStatus, Vf, Pcp, TxRate };
			}

			// The setter expects the same order the getter produces, so get followed by set is a
			// round trip.
			set
			{
				// Anything other than exactly 12 elements throws before any field is written, so a
				// rejected array leaves the object unchanged. A null array throws from the LINQ
				// Count call.
				if(value.Count()!=12)
				{
					throw new Exception("Invalid index count");
				}
				int i = 0;
				HvmIP = (string)value[i++];
				// Index 1 must hold a boxed int; a string such as "3" throws InvalidCastException.
				// Fields 0 and 2 have already been written when that happens, so the object is
				// left partly updated. The string casts accept null.
				LparNo = (int)value[i++];
				VNicNum = (string)value[i++];
				SegmentID = (string)value[i++];
				MAC = (string)value[i++];
				VLanMode = (string)value[i++];
				VLanIDs = (string)value[i++];
				Promiscuous = (string)value[i++];
				RemoveStatus = (string)value[i++];
				Vf = (string)value[i++];
				Pcp = (string)value[i++];
				TxRate = (string)value[i++];
			}
		}

		internal static CRscVnicDevAssign ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CVnicDevAssign v)
		{
			if (h == null || v == null)
			{
				return null;
			}

			return new CRscVnicDevAssign()
			{
				HvmIP = h.HvmIP,
				LparNo = v.LparNo,
				VNicNum = v.VNicNum,
				SegmentID = v.SegmentID,
				MAC = v.MAC,
				VLanMode = v.VLanMode,
				VLanIDs = v.VLanIDs,
				Promiscuous = v.Promiscuous,
				RemoveStatus = v.RemoveStatus,
				Vf = v.Vf,
				Pcp = v.Pcp,
				TxRate = v.TxRate
			};
		}
	}
	public class CRscVnicAllMac
	{
		public string HvmIP;
		public int LparNo;
		public string VNicNum;
		public string MAC;
		/// <summary>
		/// Same positional contract as the larger vNIC record, but with four slots: HvmIP, LparNo,
		/// VNicNum and MAC.
		/// </summary>
		public object[] ItemArray
		{
			get
			{
				return new object[] { HvmIP, LparNo, VNicNum, MAC };
			}

			set
			{
				// An array of any other length throws before any assignment.
				if (value.Count() != 4)
				{
					throw new Exception("Invalid index count");
				}
				int i = 0;
				HvmIP = (string)value[i++];
				LparNo = (int)value[i++];
				VNicNum = (string)value[i++];
				MAC = (string)value[i++];
			}
		}

		internal static CRscVnicAllMac ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CVnicAllMac v)
		{
			if (h == null || v == null)
			{
				return null;
			}

			return new CRscVnicAllMac()
			{
				HvmIP = h.HvmIP,
				LparNo = v.LparNo,
				VNicNum = v.VNicNum,
				MAC = v.MAC,
			};
		}
	}
	public class CRscExtServer
	{
		public string ID;
		public string Name;
		public string IpAddr;
		public string HostName;
		public string SubMask;
		public string OSType;
		public string ServerType;
		public string LoginName;
		public string LoginPassword;
		public bool AutoAdd;
		public List<CRscExtServerPort> Port=new List<CRscExtServerPort>();

		/// <summary>
		/// Matches the server's own IpAddr or any port's PortID2 by exact, case-sensitive string
		/// equality. A port's IpAddr field is not checked.
		/// </summary>
		public bool Contains_Ip(string IP)
		{
			if (IpAddr == IP)
			{
				return true;
			}
			// Port starts as an empty list, but it is a public field and can be set to null, so it
			// is guarded before iterating.
			if (Port != null && Port.Count() > 0)
			{
				foreach(CRscExtServerPort p in Port)
				{
					if(p.PortID2==IP)
					{
						return true;
					}
				}
				
			}
			return false;
		}
	}
	public class CRscExtServerPort
	{
		public string ID;
		public string Name;
		public string IpAddr;
		public string PortNo;
		public string PortType;
		public string PortID1;
		public string PortID2;
		public string SubMask;
		public string LinkSpeed;
		public string PortStatus;
	}
	public class CRscMemAssign
	{
		public string HvmIP;
		public string OrgAddress;
		public int MemSize;
		public int LparNo;
		public string Name;
		public string NodeNo;

		/// <summary>
		/// Only m is checked. h must be non-null because its HvmIP is read unconditionally.
		/// </summary>
		internal static CRscMemAssign ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CMemAllocInfo m)
		{
			if (m == null)
			{
				return null;
			}

			return new CRscMemAssign()
			{
				HvmIP = h.HvmIP,
				OrgAddress = m.OrgAddress,
				MemSize = m.MemSize,
				LparNo = m.LparNo,
				Name = m.Name,
				NodeNo = m.NodeNo,
			};
		}
		/// <summary>
		/// The output carries no host IP; HvmIP stays only on the resource record.
		/// </summary>
		internal static CMemAssignData ConvertData(CRscMemAssign m)
		{
			if (m == null)
			{
				return null;
			}

			return new CMemAssignData()
			{
				OrgAddress = m.OrgAddress,
				MemSize = m.MemSize,
				LparNo = m.LparNo,
				Name = m.Name,
				NodeNo = m.NodeNo,
			};
		}
	}
	public class CRscVComAssign
	{
		public string HvmIP;
		public int VComNo;
		public string VComPort;
		public int LparNo;
		public string LparName;

		/// <summary>
		/// As with memory, only v is null-checked and h is dereferenced for HvmIP.
		/// </summary>
		internal static CRscVComAssign ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CVComAssign v)
		{
			if (v == null)
			{
				return null;
			}

			return new CRscVComAssign()
			{
				HvmIP = h.HvmIP,
				VComNo = v.VComNo,
				VComPort = v.VComPort,
				LparNo = v.LparNo,
				LparName = v.LparName,
			};
		}
		/// <summary>
		/// Drops HvmIP and keeps the COM number, port, LPAR number and LPAR name.
		/// </summary>
		internal static CVComAssignData ConvertData(CRscVComAssign v)
		{
			if (v == null)
			{
				return null;
			}

			return new CVComAssignData()
			{
				VComNo = v.VComNo,
				VComPort = v.VComPort,
				LparNo = v.LparNo,
				LparName = v.LparName,
			};
		}
	}
	public class CRscMaxValue
	{
		public string HvmIP;
		public string Name;
		public int MaxValue;

		/// <summary>
		/// Requires a non-null h for HvmIP; only m returns null early.
		/// </summary>
		internal static CRscMaxValue ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CMaxValue m)
		{
			if (m == null)
			{
				return null;
			}

			return new CRscMaxValue()
			{
				HvmIP = h.HvmIP,
				Name = m.Name,
				MaxValue = m.MaxValue,
			};
		}
		internal static CMaxValueData ConvertData(CRscMaxValue m)
		{
			if (m == null)
			{
				return null;
			}
			
			return new CMaxValueData()
			{
				Name = m.Name,
				MaxValue = m.MaxValue,
			};
		}
	}
	public class CRscHvmFacilityMap
	{
		public string HvmIP;
		public string Name;
		public string Value;

		internal static CRscHvmFacilityMap ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CHvmFacilityMap m)
		{
			if (m == null)
			{
				return null;
			}

			return new CRscHvmFacilityMap()
			{
				HvmIP = h.HvmIP,
				Name = m.Name,
				Value=m.Value
			};
		}
		/// <summary>
		/// Produces a plain name/value pair with no host IP attached.
		/// </summary>
		internal static CHvmFacilityData ConvertData(CRscHvmFacilityMap m)
		{
			if (m == null)
			{
				return null;
			}

			return new CHvmFacilityData()
			{
				Name = m.Name,
				Value=m.Value
			};
		}
	}
	public class CRscHvmAvailableList
	{
		public string HvmIP;
		public string Name;
		public string List;

		internal static CRscHvmAvailableList ConvertData(ZalroDex.Adapter.HVM.CHvm h, ZalroDex.Adapter.HVM.CHvmAvailableList m)
		{
			if (m == null)
			{
				return null;
			}

			return new CRscHvmAvailableList()
			{
				HvmIP = h.HvmIP,
				Name = m.Name,
				List = m.List
			};
		}
		/// <summary>
		/// List is copied as a single string; nothing here splits or parses it.
		/// </summary>
		internal static CAvailableListData ConvertData(CRscHvmAvailableList m)
		{
			if (m == null)
			{
				return null;
			}

			return new CAvailableListData()
			{
				Name = m.Name,
				List = m.List
			};
		}
	}
	public class CRscHvmSecMode
	{
		public string HvmIp;
		public string Name;
		public string Level;
		public string Verify;
		public int Sessto;
		public string Authentication;

		/// <summary>
		/// Takes the host IP as a string rather than a host object, so a null or empty IP is stored
		/// as is.
		/// </summary>
		internal static CRscHvmSecMode ConvertData(string HvmIP, ZalroDex.Adapter.HVM.CHvmSecMode o)
		{
			if (o == null)
			{
				return null;
			}

			return new CRscHvmSecMode()
			{
				HvmIp=HvmIP,
				Name=o.Name,
				Level=o.Level,
				Verify=o.Verify,
				Sessto=o.Sessto,
				Authentication=o.Authentication,
			};
		}

		/// <summary>
		/// Renames Name to IfName and Sessto to SessionTO, and does not carry the host IP.
		/// </summary>
		internal static CSecureModeData ConvertData(CRscHvmSecMode o)
		{
			if (o == null)
			{
				return null;
			}

			return new CSecureModeData()
			{
				IfName=o.Name,
				Level=o.Level,
				Verify=o.Verify,
				SessionTO=o.Sessto,
				Authentication=o.Authentication,
			};
		}
	}
	public class CRscHvmCertificate
	{
		public string HvmIp;
		public string No;
		public string Version;
		public string SerialNumber;
		public string SignatureAlgorithm;
		public string PublicKeyAlgorithm;
		public string ValidityNotBefore;
		public string ValidityNotAfter;
		public string CommonName;
		public string CommonNameSubject;
		public string Country;
		public string StateOrProvince;
		public string Locality;

		/// <summary>
		/// Like the security-mode converter, it takes the host IP as a string, and all certificate
		/// fields stay unparsed text.
		/// </summary>
		internal static CRscHvmCertificate ConvertData(string HvmIP, ZalroDex.Adapter.HVM.CHvmCertificate o)
		{
			if (o == null)
			{
				return null;
			}

			return new CRscHvmCertificate()
			{
				HvmIp = HvmIP,
				No = o.No,
				Version = o.Version,
				SerialNumber = o.SerialNumber,
				SignatureAlgorithm = o.SignatureAlgorithm,
				PublicKeyAlgorithm = o.PublicKeyAlgorithm,
				ValidityNotBefore = o.ValidityNotBefore,
				ValidityNotAfter = o.ValidityNotAfter,
				CommonName = o.CommonName,
				CommonNameSubject = o.CommonNameSubject,
				Country = o.Country,
				StateOrProvince = o.StateOrProvince,
				Locality = o.Locality,
			};
		}

		/// <summary>
		/// SerialNumber maps to SerialNo; the validity bounds are copied as strings without date
		/// conversion, and the host IP is dropped.
		/// </summary>
		internal static CCertificateData ConvertData(CRscHvmCertificate o)
		{
			if (o == null)
			{
				return null;
			}

			return new CCertificateData()
			{
				No = o.No,
				Version = o.Version,
				SerialNo = o.SerialNumber,
				SignatureAlgorithm = o.SignatureAlgorithm,
				PublicKeyAlgorithm = o.PublicKeyAlgorithm,
				ValidityNotBefore = o.ValidityNotBefore,
				ValidityNotAfter = o.ValidityNotAfter,
				CommonName = o.CommonName,
				CommonNameSubject = o.CommonNameSubject,
				Country = o.Country,
				StateOrProvince = o.StateOrProvince,
				Locality = o.Locality,
			};
		}
	}
}
