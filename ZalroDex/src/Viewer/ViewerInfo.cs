/*
 * Plain data holders describing a system as a tree of nested classes under ViewerInfo, which
 * itself keeps only SystemName. CUser holds CPc entries plus CBlServer and CFCSW lists. CBlServer
 * holds CHVM and in/out CFCSW lists. CHVM holds NIC, FC, LPAR, HBA, PCPU and ProcGroup lists, and
 * CLPAR holds its own CLoNIC and CLoFC lists. Most nodes carry a CcomInfo with host, address,
 * connection IDs, position, detail and tooltip. No code here fills, links or checks these objects;
 * callers must create every list, array and child object except CPc.PcInfoAll.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace ZalroDex.Viewer
{
	public class ViewerInfo
    {
        private string systemName;

        public string SystemName
        {
            get { return systemName; }
            set { systemName = value; }
        }

        /// <summary>
        /// Top of the per-user tree. PcCount, BladeSevCount and FCSWCount are stored apart from
        /// clPc, clBlServer and clFCSW, and nothing keeps them equal to the actual lengths, so
        /// callers must update both.
        /// </summary>
        public class CUser
        {
            private string userName;
            private int pcCount;
            private int bladeSevCount;
            private int fCSWCount;
            /// <summary>
            /// clPc is a fixed-size array while the other two collections are lists, so adding a PC
            /// means allocating a new array.
            /// </summary>
            public ViewerInfo.CPc[] clPc;
            public List<ViewerInfo.CBlServer> clBlServer;
            public List<ViewerInfo.CFCSW> clFCSW;

            /// <summary>
            /// A bare integer with no defined set of values in this code; its meaning depends on
            /// whoever reads it.
            /// </summary>
            private int showStyle;
           

            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }

            public int PcCount
            {
                get { return pcCount; }
                set { pcCount = value; }
            }

            public int BladeSevCount
            {
                get { return bladeSevCount; }
                set { bladeSevCount = value; }
            }

            public int FCSWCount
            {
                get { return fCSWCount; }
                set { fCSWCount = value; }
            }

            public int ShowStyle
            {
                get { return showStyle; }
                set { showStyle = value; }
            }
        }

        /// <summary>
        /// The only class here whose constructor creates its nested info object, so PcInfoAll is
        /// non-null right after construction, while its own PosInfo, DetailInfo and ToolTips stay
        /// null.
        /// </summary>
        public class CPc
        {
            public String ID;
            private string pcType;
            public ViewerInfo.CcomInfo PcInfoAll;
            public CPc()
            {
                PcInfoAll = new CcomInfo();
            }

            public string PcType
            {
                get { return pcType; }
                set { pcType = value; }
            }
        }

        /// <summary>
        /// Each ListPosInfo entry is an array of positions. LineShapeCount is stored separately and
        /// is not derived from that list.
        /// </summary>
        public class CNetLineMain
        {
            public String ID;
            private string lineName;
            private int lineShapeCount;
            /// <summary>
            /// Both the list and each array inside it start as null or are whatever the caller
            /// assigns.
            /// </summary>
            public List<ViewerInfo.CSetPosInfo[]> ListPosInfo;           
            public ViewerInfo.CcomInfo clComInfo;

            public string LineName
            {
                get { return lineName; }
                set { lineName = value; }
            }

            public int LineShapeCount
            {
                get { return lineShapeCount; }
                set { lineShapeCount = value; }
            }
        }

        /// <summary>
        /// Holds only an ID and a CcomInfo, both unset until a caller assigns them.
        /// </summary>
        public class CSubLine
        {
            public String ID;
            public ViewerInfo.CcomInfo clComInfo;
        }

        /// <summary>
        /// A rectangle given as top, left, height and width in plain ints, with no range checks, so
        /// negative or zero sizes are accepted as they are.
        /// </summary>
        public class CSetPosInfo
        {
            private int top;
            private int left;
            private int hight;
            private int width;

            public int Top
            {
                get { return top; }
                set { top = value; }
            }

            public int Left
            {
                get { return left; }
                set { left = value; }
            }

            /// <summary>
            /// The property is spelled Hight; renaming it changes the public member name that
            /// callers use.
            /// </summary>
            public int Hight
            {
                get { return hight; }
                set { hight = value; }
            }

            public int Width
            {
                get { return width; }
                set { width = value; }
            }
        }

        /// <summary>
        /// HVMCount is independent of clHvm.Count, and clInFCSW and clOutFCSW are separate lists
        /// that may hold the same CFCSW instance.
        /// </summary>
        public class CBlServer
        {
            public String ID;
            private string chassisID;
            private string name;
            private int bladeNum;
            private string bladeInfo;
            private int hVMCount;
            public ViewerInfo.CcomInfo clComInfo;
            public List<ViewerInfo.CHVM> clHvm;
            public List<ViewerInfo.CFCSW> clInFCSW;
            public List<ViewerInfo.CFCSW> clOutFCSW;

            public string ChassisID
            {
                get { return chassisID; }
                set { chassisID = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int BladeNum
            {
                get { return bladeNum; }
                set { bladeNum = value; }
            }

            public string BladeInfo
            {
                get { return bladeInfo; }
                set { bladeInfo = value; }
            }

            public int HVMCount
            {
                get { return hVMCount; }
                set { hVMCount = value; }
            }
        }

        /// <summary>
        /// BladeNum and BladeCnt are separate ints, and LparCount is not tied to cLpar. Only the
        /// lists assigned by a caller exist; the rest stay null.
        /// </summary>
        public class CHVM
        {
            public String ID;
            private int bladeNum;
            private int bladeCnt;
            private string bladeInfo;
            private string name;
            private int lparCount;
            public List<ViewerInfo.CNIC> clNIC;
            public List<ViewerInfo.CFC> clFC;
            public ViewerInfo.CcomInfo clComInfo;
            public List<ViewerInfo.CLPAR> cLpar;
			public List<ViewerInfo.HBA> cHBA;
			public List<ViewerInfo.PCPU> cPCPU;
			public List<ViewerInfo.ProcGroup> cProcGroup;	

			/// <summary>
			/// Both times are plain strings, so their format is whatever the producer writes and
			/// nothing here parses or compares them.
			/// </summary>
			public string UpdateTime;
			public string LastRefreshTime;

            public int BladeNum
            {
                get { return bladeNum; }
                set { bladeNum = value; }
            }

            public int BladeCnt
            {
                get { return bladeCnt; }
                set { bladeCnt = value; }
            }

            public string BladeInfo
            {
                get { return bladeInfo; }
                set { bladeInfo = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int LparCount
            {
                get { return lparCount; }
                set { lparCount = value; }
            }
        }

        /// <summary>
        /// Unlike the other classes, the fields from status through vComPort are public and also
        /// exposed by same-named properties over the same storage, so a write through either name
        /// is seen by the other.
        /// </summary>
        public class CLPAR
        {
            public String ID;
            private int lparNum;
            private string name;
            private string oSInfo;
			private string osipaddr;
			private bool defined;
            public List<ViewerInfo.CLoNIC> clNIC;
            public List<ViewerInfo.CLoFC> clFC;
            public ViewerInfo.CcomInfo clComInfo;

            public string status;
            /// <summary>
            /// MemSize, DedCPU, ShrCPU and Srv are plain ints with no unit or range enforced here.
            /// </summary>
            public int memSize;
            public int dedCPU;
            public int shrCPU;
            public int srv;
            public string idleDetect;
            public string capping;
            public string autoAct;
            public string selAC;
            public string preBoot;
            public string vCom;
            public string vComPort;

            public int LparNum
            {
                get { return lparNum; }
                set { lparNum = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string OSInfo
            {
                get { return oSInfo; }
                set { oSInfo = value; }
            }

            public string OSIpAddress
            {
                get { return osipaddr; }
                set { osipaddr = value; }
            }

            public bool Defined
            {
                get { return defined; }
                set { defined = value; }
            }

            public string Status
            {
                get { return status; }
                set { status = value; }
            }

            public int MemSize
            {
                get { return memSize; }
                set { memSize = value; }
            }

            public int DedCPU
            {
                get { return dedCPU; }
                set { dedCPU = value; }
            }

            public int ShrCPU
            {
                get { return shrCPU; }
                set { shrCPU = value; }
            }

            public int Srv
            {
                get { return srv; }
                set { srv = value; }
            }

            public string IdleDetect
            {
                get { return idleDetect; }
                set { idleDetect = value; }
            }

            public string Capping
            {
                get { return capping; }
                set { capping = value; }
            }

            public string AutoAct
            {
                get { return autoAct; }
                set { autoAct = value; }
            }

            public string SelAC
            {
                get { return selAC; }
                set { selAC = value; }
            }

            public string PreBoot
            {
                get { return preBoot; }
                set { preBoot = value; }
            }

            public string VCom
            {
                get { return vCom; }
                set { vCom = value; }
            }

            public string VComPort
            {
                get { return vComPort; }
                set { vComPort = value; }
            }
        }

        /// <summary>
        /// clCom is this class's CcomInfo; it is named differently from clComInfo, which is used
        /// elsewhere.
        /// </summary>
        public class CFCSW
        {
            public String ID;
            private string fCSWName;
            public ViewerInfo.CcomInfo clCom;           
            
            public string FCSWName
            {
                get { return fCSWName; }
                set { fCSWName = value; }
            }
        }

		/// <summary>
		/// PortCount is stored apart from clPort and is not kept in sync with it.
		/// </summary>
		public class HBA
		{
			public String ID;
			private string name;
			private int portCount;
			public ViewerInfo.CcomInfo clComInfo;
			public List<ViewerInfo.CPort> clPort;
			
			public string Name
			{
				get { return name; }
				set { name = value; }
			}

			public int PortCount
			{
				get { return portCount; }
				set { portCount = value; }
			}
		}
		
		/// <summary>
		/// All members are public fields. Freq_GHz and Group are strings, so numeric handling is
		/// left to the reader of the data.
		/// </summary>
		public class PCPU
		{
			public String ID;
			public string HvmIP;
			public int PCpuNo;
			public int BladeNo;
			public int DieNo;
			public int CoreNo;
			public int ThreadNo;
			public string Status;
			public string Schedule;
			public string Freq_GHz;
			public string Group; 
		}

		/// <summary>
		/// ProcGroupNo is a string while the core counts are ints; TotalCore is not computed from
		/// ShrCore and DedCore.
		/// </summary>
		public class ProcGroup
		{
			public string HvmIP;
			public string ProcGroupNo;
			public string GroupName;
			public int TotalCore;
			public int ShrCore;
			public int DedCore;
		}

        /// <summary>
        /// Shared description attached to most nodes. connectToID and connectFromID are string
        /// arrays of IDs, which links nodes by value rather than by reference, so each side has to
        /// be kept consistent by whoever fills them.
        /// </summary>
        public class CcomInfo
        {
            public String ID;
            private string hostName;
            private string iPAddr;
            public string[] connectToID;
            public string[] connectFromID;
            private string typeKind;
            /// <summary>
            /// PosInfo, DetailInfo and ToolTips start null; reading their members needs a null
            /// check unless the producer always sets them.
            /// </summary>
            public ViewerInfo.CSetPosInfo PosInfo;
            public ViewerInfo.Cdetail DetailInfo;
            public ViewerInfo.CToolTips ToolTips;

            public string HostName
            {
                get { return hostName; }
                set { hostName = value; }
            }

            public string IPAddr
            {
                get { return iPAddr; }
                set { iPAddr = value; }
            }
            

            public string TypeKind
            {
                get { return typeKind; }
                set { typeKind = value; }
            }
        }

        /// <summary>
        /// Wraps a single string Text next to an ID.
        /// </summary>
        public class CToolTips
        {
            public String ID;
            private string text;

            public string Text
            {
                get { return text; }
                set { text = value; }
            }
        }

        /// <summary>
        /// Despite the name, Text here is an int, unlike CToolTips.Text, which is a string.
        /// </summary>
        public class Cdetail
        {
            public String ID;
            private int text;

            public int Text
            {
                get { return text; }
                set { text = value; }
            }
        }

        /// <summary>
        /// Port data lives in clPort as a list; PortCount is a separate value.
        /// </summary>
        public class CNIC
        {
            public String ID;
            private string name;
            public ViewerInfo.CcomInfo clComInfo;
            private int portCount;
            public List<ViewerInfo.CPort> clPort;


            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int PortCount
            {
                get { return portCount; }
                set { portCount = value; }
            }
        }

        /// <summary>
        /// Adds VNicNum and SegId to the same shape as CNIC, and PortCount is again independent of
        /// clPort.
        /// </summary>
        public class CLoNIC
        {
            public String ID;
            private string name;
            public ViewerInfo.CcomInfo clComInfo;
            private int portCount;
            public List<ViewerInfo.CPort> clPort;
            private int vnicno;
            private string segid;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int PortCount
            {
                get { return portCount; }
                set { portCount = value; }
            }

            public int VNicNum
            {
                get { return vnicno; }
                set { vnicno = value; }
            }

            public string SegId
            {
                get { return segid; }
                set { segid = value; }
            }
        }

        /// <summary>
        /// Ports are held in a CPort array rather than a list, as in CFC but unlike CNIC and
        /// CLoNIC.
        /// </summary>
        public class CLoFC
        {
            public String ID;
            private string name;
            public ViewerInfo.CcomInfo clComInfo;
            public ViewerInfo.CPort[] clPort;
            private string schmod;
            private int vfcid;
            private int sharedfcno;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string ScheduleMode
            {
                get { return schmod; }
                set { schmod = value; }
            }

            public int vfcID
            {
                get { return vfcid; }
                set { vfcid = value; }
            }

            public int SharedFCNum
            {
                get { return sharedfcno; }
                set { sharedfcno = value; }
            }
        }

        /// <summary>
        /// Only a name, its CcomInfo and a fixed-size port array.
        /// </summary>
        public class CFC
        {
            public String ID;
            private string name;
            public ViewerInfo.CcomInfo clComInfo;
            public ViewerInfo.CPort[] clPort;       


            public string Name
            {
                get { return name; }
                set { name = value; }
            }
        }

        /// <summary>
        /// Every descriptive value, including Number, is a string, so ordering ports by number
        /// compares text; for example "10" sorts before "9".
        /// </summary>
        public class CPort
        {
            public String ID;
            private string name;
            private string number;
            private string segId;
            public ViewerInfo.CcomInfo clComInfo;
            private string phySchMod;
            private string location;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string Number
            {
                get { return number; }
                set { number = value; }
            }

            public string SegId
            {
                get { return segId; }
                set { segId = value; }
            }

            public string PhySchMod
            {
                get { return phySchMod; }
                set { phySchMod = value; }
            }

            public string Location
            {
                get { return location; }
                set { location = value; }
            }
        }

        /// <summary>
        /// Holds output settings with defaults set in the field initializers, so a new instance
        /// already has Version "1.0.0" and both Show flags true.
        /// </summary>
        public class ViewerOutFile
        {
            public string Version = "1.0.0";
            public bool ShowUndefine = true;
            public bool ShowDeact = true;
        }
    }
}
