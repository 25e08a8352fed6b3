using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// プロセッサ・グループ情報
    /// </summary>
    public class CProcGroupData
    {
        /// <summary>
        /// Hypervisor IPｱﾄﾞﾚｽ
        /// </summary>
        public string HvmIP;
        /// <summary>
        /// ﾌﾟﾛｾｯｻ･ｸﾞﾙｰﾌﾟ番号（10～99）
        /// </summary>
        public string ProcGroupNo;
        /// <summary>
        /// ｸﾞﾙｰﾌﾟ名称（10～99）
        /// </summary>
        public string GroupName;
        /// <summary>
        ///  最大ｺｱ数
        /// </summary>
        public int TotalCore;
        /// <summary>
        ///  割当済み共有ｺｱ数
        /// </summary>
        public int ShrCore;
        /// <summary>
        ///  割当済み専用ｺｱ数
        /// </summary>
        public int DedCore;
        /// <summary>
        /// 登録変更フラグ
        /// </summary>
        public ProGrpMake ChangeFlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CProcGroupData()
        {
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CProcGroupData Clone()
        {
            // A shallow copy. All fields are strings, ints or the ChangeFlg value, so none of the
            // copy's fields can affect the original.
            object cl = MemberwiseClone();

            return (cl as CProcGroupData);
        }
    }

    /// <summary>
    /// 物理CPUﾃﾞｰﾀ
    /// </summary>
    public class CPhyCpuData
    {
        /// <summary>
        /// Hvm IPｱﾄﾞﾚｽ
        /// </summary>
        public string HvmIP;
        /// <summary>
        /// 物理CPU番号
        /// </summary>       
        public int PCpuNo;
        /// <summary>
        /// Blade番号
        /// </summary>        
        public int BladeNo;
        /// <summary>
        /// DieNo
        /// </summary>        
        public int DieNo;
        /// <summary>
        /// コア番号
        /// </summary>        
        public int CoreNo;
        /// <summary>
        /// スレッド番号
        /// </summary>        
        public int ThreadNo;
        /// <summary>
        /// 状態
        /// </summary>        
        public string Status;
        /// <summary>
        /// 稼働状態
        /// </summary>        
        public string State;
        /// <summary>
        /// 共有/専用
        /// </summary>        
        public string Schedule;
        /// <summary>
        /// 周波数(GHz)[分母]
        /// </summary>        
        public string Freq_GHz;
        /// <summary>
        /// 割当グループ
        /// </summary>        
        public string Group;
        /// <summary>
        /// 状態
        /// </summary>        
        public string RunStatus;
        /// <summary>
        /// 周波数[分子]
        /// </summary>        
        public string Freq;
        /// <summary>
        /// NodeNumber
        /// </summary>        
        public string NodeNo;

        public CPhyCpuData()
        { }

        public CPhyCpuData Clone()
        {
            // A shallow copy. Every field is an int or a string, so the copy is independent of the
            // original.
            object cl = MemberwiseClone();

            return (cl as CPhyCpuData);
        }
    }

    /// <summary>
    /// ﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝ情報
    /// </summary>
    public class CHvmFwVerData
    {
        /// <summary>
        /// 所属HVM IPｱﾄﾞﾚｽ
        /// </summary>
        public string HvmIP;
        /// <summary>
        /// ﾌｧｰﾑｳｪｱ名称
        /// </summary>
        public string FwName;
        /// <summary>
        /// ﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string Version;

        public CHvmFwVerData()
        { }

        public CHvmFwVerData Clone()
        {
            object cl = MemberwiseClone();

            return (cl as CHvmFwVerData);
        }

    }

    /// <summary>
    /// 接続可能なBSM情報
    /// </summary>
    public class CHvmBsmData
    {
        /// <summary>
        /// BSM装置名称
        /// </summary>
        public string Name;
        /// <summary>
        /// BSM IPｱﾄﾞﾚｽ
        /// </summary>
        public string IPAddress;
        /// <summary>
        /// ｺﾝｿｰﾙPort
        /// </summary>
        public string Port;
        public CHvmBsmData()
        { }

        public CHvmBsmData Clone()
        {
            object cl = MemberwiseClone();

            return (cl as CHvmBsmData);
        }
    }

    /// <summary>
    /// 接続可能なCLI情報
    /// </summary>
    public class CHvmCliData
    {
        /// <summary>
        /// CLI装置名称
        /// </summary>
        public string Name;
        /// <summary>
        /// CLI IPｱﾄﾞﾚｽ
        /// </summary>
        public string IPAddress;

        public CHvmCliData()
        { }

        public CHvmCliData Clone()
        {
            object cl = MemberwiseClone();

            return (cl as CHvmCliData);
        }
    }

    /// <summary>
    /// 物理NICﾃﾞｰﾀ
    /// </summary>
    public class CPhyNICData
    {
        public string ID;
        /// <summary>
        /// NIC名称 
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// 動作ﾓｰﾄﾞ
        /// </summary>
        public string SchMod;
        /// <summary>
        /// ﾎﾟｰﾄ数
        /// </summary>
        public int PortCnt;
        /// <summary>
        /// ﾊﾟｽｽｲｯﾁで使用されているか？
        /// </summary>
        public bool isVNic;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// 動作モード変更有無
        /// </summary>
        public bool isChgSchMod;
        /// <summary>
        /// 物理NICﾎﾟｰﾄ情報
        /// </summary>
        public List<CPhyNicPortData> ListPNicPort;

        public CPhyNICData()
        {
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CPhyNICData Clone()
        {
            // MemberwiseClone copies every field, so the port list would be shared. A new list of
            // cloned ports is built so that editing the copy's ports leaves the original alone.
            object cl = MemberwiseClone();
            CPhyNICData obj = (cl as CPhyNICData);
            if (obj != null)
            {
                // Replaces the shared reference before the loop, so the copy never points at the
                // original's list, even when that list is empty.
                obj.ListPNicPort = new List<CPhyNicPortData>();

                // A null ListPNicPort throws here. Clone assumes the list was set before it is
                // called.
                foreach (CPhyNicPortData work in this.ListPNicPort)
                {
                    obj.ListPNicPort.Add(work.Clone());
                }
            }

            return obj;
        }
    }

    /// <summary>
    /// 物理NICﾎﾟｰﾄ
    /// </summary>
    public class CPhyNicPortData
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID;
        /// <summary>
        /// NIC名称 
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// NIC-Port番号
        /// </summary>
        public string PortNo;
        /// <summary>
        /// 動作ﾓｰﾄﾞ
        /// </summary>
        public string SchMod;
        /// <summary>
        /// MACｱﾄﾞﾚｽ1
        /// </summary>
        public string MacAddr1;
        /// <summary>
        /// MACｱﾄﾞﾚｽ2
        /// </summary>
        public string MacAddr2;
        /// <summary>
        /// ｻｰﾋﾞｽNIC番号
        /// </summary>
        public string SNicNo;
        /// <summary>
        /// ｾｸﾞﾒﾝﾄID
        /// </summary>
        public string SegId;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// PCIﾊﾟｽ番号(Seg部)
        /// </summary>
        public string PCI_Seg;
        /// <summary>
        /// PCIﾊﾟｽ番号(Bus部)
        /// </summary>
        public string PCI_Bus;
        /// <summary>
        /// PCIﾊﾟｽ番号(Dev部)
        /// </summary>
        public string PCI_Dev;
        /// <summary>
        /// PCIﾊﾟｽ番号(Fnc部)
        /// </summary>
        public string PCI_Fnc;
        /// <summary>
        /// ﾍﾞﾝﾀﾞ名称
        /// </summary>
        public string VendorName;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ名称
        /// </summary>
        public string DevName;
        /// <summary>
        /// FWﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string FWVersion;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ状態
        /// </summary>
        public string DevStatus;
        /// <summary>
        /// ﾍﾞﾝﾀﾞID
        /// </summary>
        public string VendorID;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽID
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// ﾘﾋﾞｼﾞｮﾝID
        /// </summary>
        public string RevisionID;
        /// <summary>
        /// ｻﾌﾞｼｽﾃﾑID
        /// </summary>
        public string SubsystemID;
        /// <summary>
        /// VF機能動作ﾓｰﾄﾞ
        /// </summary>
        public string VfMode;
        /// <summary>
        /// 未定義LAN
        /// </summary>
        public string VfVLanUndef;
        /// <summary>
        /// ﾀｸﾞなしLAN
        /// </summary>
        public string VfVLanUntag;
        /// <summary>
        /// ﾀｸﾞ付きLAN
        /// </summary>
        public string VfVLanTag;
        /// <summary>
        /// ﾌﾟﾛﾐｽｷｬｽﾄ通信許可
        /// </summary>
        public string VfPrmThrough;
        /// <summary>
        /// ﾌﾟﾛﾐｽｷｬｽﾄ通信制限
        /// </summary>
        public string VfPrmRestrict;
        /// <summary>
        /// ﾌﾟﾛｾｯｻ割当NIC
        /// </summary>
        public string VfMac;
        /// <summary>
        /// 送信レート1
        /// </summary>
        public string VfTxRate;
        /// <summary>
        /// 送信レート2
        /// </summary>
        public string VfTxRateMax;
        /// <summary>
        /// 送信レート3
        /// </summary>
        public string VfTxRateMin;
        /// <summary>
        /// 送信レート4
        /// </summary>
        public string VfTxRateStep;
        /// <summary>
        /// ﾎﾟｰﾄの結線先ﾎﾟｰﾄID
        /// </summary>
        public string[] ConnectID;
        /// <summary>
        /// 状態
        /// </summary>
        public string SegStatus;
        /// <summary>
        /// ﾌｨﾙﾀ状態
        /// </summary>
        public string SegFilter;
        /// <summary>
        /// ポート情報
        /// </summary>
        public string SegPortStatus;

        /// <summary>
        /// PCIｺﾝﾌｨｸﾞ・ｱﾄﾞﾚｽ -> xx.yy.zz.nn
        /// </summary>
        /// <returns></returns>
        public string PciConfigAddr()
        {
            // Joins the four PCI parts with dots and does no padding or formatting. A null part
            // becomes an empty string, so a port with no PCI data gives "...".
            return (PCI_Seg + "." + PCI_Bus + "." + PCI_Dev + "." + PCI_Fnc);
        }


        /// <summary>
        /// New ports start with the filter disabled and the service NIC number set to "*". Other
        /// fields stay null until they are filled in.
        /// </summary>
        public CPhyNicPortData()
        {
            SegFilter = "Disable";
            SNicNo = "*";
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CPhyNicPortData Clone()
        {
            object cl = MemberwiseClone();
            // A shallow copy shares the ConnectID array. It is rebuilt below so that changing
            // elements in the copy does not change the original.
            CPhyNicPortData obj = (cl as CPhyNicPortData);
            if (obj != null)
            {
                //配列はCloneできないのでコピーする
                if (ConnectID != null)
                {
                    // When ConnectID is null, the copy keeps null from the memberwise copy.
                    obj.ConnectID = new string[ConnectID.Count()];
                    int ii = 0;
                    foreach (string wk in ConnectID)
                    {
                        // A null element in ConnectID throws here, because ToString is called on
                        // it.
                        obj.ConnectID[ii++] = wk.ToString();
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// PCI標準ＩＤを返す
        /// </summary>
        /// <returns></returns>
        public string GetPciID()
        {
            // Inside an instance method this is never null, so this branch never runs; a null port
            // fails at the call site instead.
            if (this == null)
                return null;
            // Each empty or null ID part becomes "*", so the result always has four dot-separated
            // parts. Example: VendorID "8086", DeviceID "10FB", no RevisionID, SubsystemID "0003"
            // gives "8086.10FB.*.0003".
            string venderId = (string.IsNullOrEmpty(VendorID)) ? "*" : VendorID;
            string deviceId = (string.IsNullOrEmpty(DeviceID)) ? "*" : DeviceID;
            string revisionId = (string.IsNullOrEmpty(RevisionID)) ? "*" : RevisionID;
            string subSystemId = (string.IsNullOrEmpty(SubsystemID)) ? "*" : SubsystemID;
            return venderId + "." + deviceId + "." + revisionId + "." + subSystemId;
        }
    }
    /// <summary>
    /// VFCID情報
    /// <para>WWPN WWNNｾｯﾄ</para>
    /// <para>(1)個のみ自動生成の場合もあり</para>
    /// </summary>
    public class CVfcIdData
    {
        /// <summary>
        /// 仮想FCID
        /// </summary>
        public string VfcId;
        /// <summary>
        /// WWPN
        /// </summary>
        public string Wwpn;
        /// <summary>
        /// WWNN
        /// </summary>
        public string Wwnn;
        /// <summary>
        /// Managementﾎﾟｰﾄ WWPN
        /// </summary>
        public string MgWwpn;
        /// <summary>
        /// Managementﾎﾟｰﾄ WWNN
        /// </summary>
        public string MgWwnn;
        /// <summary>
        /// FC BootFunction
        /// </summary>
        public CFcBootFuncData FcBootFunc = new CFcBootFuncData();

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CVfcIdData Clone()
        {
            object cl = MemberwiseClone();
            CVfcIdData obj = (cl as CVfcIdData);
            if (obj != null)
            {
                // The boot-function object is replaced with its own clone so the two copies do not
                // share it. This throws if FcBootFunc has been set to null.
                obj.FcBootFunc = FcBootFunc.Clone();
            }
            return obj;
        }

    }

    /// <summary>
    /// 物理HBAﾃﾞｰﾀ
    /// </summary>
    public class CPhyHBAData
    {
        /// <summary>
        /// HBA番号 
        /// </summary>
        public string ID;
        /// <summary>
        /// HBA名称 
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// ﾊﾟｰﾄ数
        /// </summary>
        public int PortCnt;
        /// <summary>
        /// 仮想FC使用モード
        /// </summary>
        public string SchMod;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// 動作モード変更有無
        /// </summary>
        public bool isChgSchMod;
        /// <summary>
        /// 物理HBAﾎﾟｰﾄ情報
        /// </summary>
        public List<CPhyHBAPortData> ListPHbaPort;

        public CPhyHBAData()
        { }


        public CPhyHBAData Clone()
        {
            object cl = MemberwiseClone();
            CPhyHBAData obj = (cl as CPhyHBAData);
            if (obj != null)
            {
                // As in the NIC clone, the copy gets its own list of cloned ports, and a null
                // ListPHbaPort throws in the loop below.
                obj.ListPHbaPort = new List<CPhyHBAPortData>();

                foreach (CPhyHBAPortData work in this.ListPHbaPort)
                {
                    obj.ListPHbaPort.Add(work.Clone());
                }
            }

            return obj;
        }

    }

    /// <summary>
    /// 物理HBAﾎﾟｰﾄ
    /// </summary>
    public class CPhyHBAPortData
    {
        /// <summary>
        /// ID 
        /// </summary>
        public string ID;
        /// <summary>
        /// HBA名称 
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// HBA-Port番号
        /// </summary>
        public string PortNo;
        /// <summary>
        /// 動作ﾓｰﾄﾞ
        /// </summary>
        public string SchMod;
        /// <summary>
        /// 未割当仮想ﾎﾟｰﾄID
        /// </summary>
        public string UnAllocVfcIds;
        /// <summary>
        /// 未割当仮想ﾎﾟｰﾄ数
        /// </summary>
        public int UnAllocVfcIdCnt;
        /// <summary>
        /// Lparに割当てられていない仮想ﾎﾟｰﾄID
        /// </summary>
        public string PhyWwpn;
        /// <summary>
        /// ﾌｨｼﾞｶﾙWWNN
        /// </summary>
        public string PhyWwnn;
        /// <summary>
        /// 仮想ＦＣＩＤテーブル
        /// </summary>
        public List<CVfcIdData> WwnList;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// PCIﾊﾟｽ番号(Seg部)
        /// </summary>
        public string PCI_Seg;
        /// <summary>
        /// PCIﾊﾟｽ番号(Bus部)
        /// </summary>
        public string PCI_Bus;
        /// <summary>
        /// PCIﾊﾟｽ番号(Dev部)
        /// </summary>
        public string PCI_Dev;
        /// <summary>
        /// PCIﾊﾟｽ番号(Fnc部)
        /// </summary>
        public string PCI_Fnc;
        /// <summary>
        /// ﾌｧﾝｸｼｮﾝ種別
        /// </summary>
        public string DevType;
        /// <summary>
        /// ﾍﾞﾝﾀﾞ名称
        /// </summary>
        public string VendorName;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ名称
        /// </summary>
        public string DevName;
        /// <summary>
        /// FWﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string FWVersion;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ状態
        /// </summary>
        public string DevStatus;
        /// <summary>
        /// ﾍﾞﾝﾀﾞID
        /// </summary>
        public string VendorID;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽID
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// ﾘﾋﾞｼﾞｮﾝID
        /// </summary>
        public string RevisionID;
        /// <summary>
        /// ｻﾌﾞｼｽﾃﾑID
        /// </summary>
        public string SubsystemID;
        /// <summary>
        /// ﾎﾟｰﾄの結線先ﾎﾟｰﾄID
        /// </summary>
        public string[] ConnectID;
        /// <summary>
        /// 状態
        /// </summary>
        public string PortStatus;

        /// <summary>
        /// PCIｺﾝﾌｨｸﾞ・ｱﾄﾞﾚｽ
        /// </summary>
        /// <returns></returns>
        public String PciConfigAddr()
        {
            // Same format as the NIC port: a null part leaves an empty slot between the dots.
            return (PCI_Seg + "." + PCI_Bus + "." + PCI_Dev + "." + PCI_Fnc);
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CPhyHBAPortData Clone()
        {
            object cl = MemberwiseClone();
            CPhyHBAPortData obj = (cl as CPhyHBAPortData);
            if (obj != null)
            {
                // Unlike the adapter clones, a null WwnList is tolerated here, but the copy then
                // gets an empty list rather than null.
                obj.WwnList = new List<CVfcIdData>();
                if (this.WwnList != null)
                {
                    foreach (CVfcIdData work in this.WwnList)
                    {
                        // Each entry is cloned with its FcBootFunc, so the copy shares no boot
                        // settings with the original.
                        obj.WwnList.Add(work.Clone());
                    }
                }
            }

            return obj;
        }


        /// <summary>
        /// PCI標準ＩＤを返す
        /// </summary>
        /// <returns></returns>
        public string GetPciID()
        {
            // As in the NIC port, this check cannot be true inside an instance method.
            if (this == null)
                return null;
            // Same "*" substitution as the NIC port, so IDs from both port types come out in the
            // same four-part form.
            string venderId = (string.IsNullOrEmpty(VendorID)) ? "*" : VendorID;
            string deviceId = (string.IsNullOrEmpty(DeviceID)) ? "*" : DeviceID;
            string revisionId = (string.IsNullOrEmpty(RevisionID)) ? "*" : RevisionID;
            string subSystemId = (string.IsNullOrEmpty(SubsystemID)) ? "*" : SubsystemID;
            return venderId + "." + deviceId + "." + revisionId + "." + subSystemId;
        }
        /// <summary>
        /// 16ギガFCかどうか
        /// </summary>
        public bool IsFiveFx()
        {
            // Cannot be true inside an instance method; only the DevName check below can return
            // false.
            if (this == null)
                return false;
            if (DevName == null)
                return false;

            // The match is case-sensitive and looks anywhere in the device name, so "16G" in any
            // position returns true and "16g" does not.
            return DevName.Contains("16G");
        }
    }


    /// <summary>
    /// 物理USBﾃﾞｰﾀ
    /// </summary>
    public class CPhyUSBData
    {
        /// <summary>
        /// USB番号 
        /// </summary>
        public string ID;
        /// <summary>
        /// USB名称
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// 動作ﾓｰﾄﾞ
        /// </summary>
        public string SchMod;
        /// <summary>
        /// 動作モード変更有無
        /// </summary>
        public bool isChgSchMod;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// PCIﾊﾟｽ番号(Seg部)
        /// </summary>
        public string PCI_Seg;
        /// <summary>
        /// PCIﾊﾟｽ番号(Bus部)
        /// </summary>
        public string PCI_Bus;
        /// <summary>
        /// PCIﾊﾟｽ番号(Dev部)
        /// </summary>
        public string PCI_Dev;
        /// <summary>
        /// PCIﾊﾟｽ番号(Fnc部)
        /// </summary>
        public string PCI_Fnc;
        /// <summary>
        /// ﾍﾞﾝﾀﾞ名称
        /// </summary>
        public string VendorName;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ名称
        /// </summary>
        public string DevName;
        /// <summary>
        /// FWﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string FWVersion;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ状態
        /// </summary>
        public string DevStatus;
        /// <summary>
        /// ﾍﾞﾝﾀﾞID
        /// </summary>
        public string VendorID;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽID
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// ﾘﾋﾞｼﾞｮﾝID
        /// </summary>
        public string RevisionID;
        /// <summary>
        /// ｻﾌﾞｼｽﾃﾑID
        /// </summary>
        public string SubsystemID;

        public CPhyUSBData()
        {
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CPhyUSBData Clone()
        {
            // A shallow copy. The fields are only strings and a bool, so nothing is shared that
            // can be changed in place.
            return (MemberwiseClone() as CPhyUSBData);
        }
    }

    /// <summary>
    /// 物理SCSIﾃﾞｰﾀ
    /// </summary>
    public class CPhySCSIData
    {
        public string ID;
        /// <summary>
        /// SCSI名称 
        /// </summary>
        public string Name;
        /// <summary>
        /// PCIﾊﾟｽ番号
        /// </summary>
        public string PciNo;
        /// <summary>
        /// 動作ﾓｰﾄﾞ
        /// </summary>
        public string SchMod;
        /// <summary>
        /// 動作モード変更有無
        /// </summary>
        public bool isChgSchMod;
        /// <summary>
        /// ロケーション
        /// </summary>
        public string Location;
        /// <summary>
        /// PCIﾊﾟｽ番号(Seg部)
        /// </summary>
        public string PCI_Seg;
        /// <summary>
        /// PCIﾊﾟｽ番号(Bus部)
        /// </summary>
        public string PCI_Bus;
        /// <summary>
        /// PCIﾊﾟｽ番号(Dev部)
        /// </summary>
        public string PCI_Dev;
        /// <summary>
        /// PCIﾊﾟｽ番号(Fnc部)
        /// </summary>
        public string PCI_Fnc;
        /// <summary>
        /// ﾍﾞﾝﾀﾞ名称
        /// </summary>
        public string VendorName;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ名称
        /// </summary>
        public string DevName;
        /// <summary>
        /// FWﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string FWVersion;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽ状態
        /// </summary>
        public string DevStatus;
        /// <summary>
        /// ﾍﾞﾝﾀﾞID
        /// </summary>
        public string VendorID;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽID
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// ﾘﾋﾞｼﾞｮﾝID
        /// </summary>
        public string RevisionID;
        /// <summary>
        /// ｻﾌﾞｼｽﾃﾑID
        /// </summary>
        public string SubsystemID;
        /// <summary>
        /// VF機能動作ﾓｰﾄﾞ
        /// </summary>
        public string VfMode;
        /// <summary>
        /// 未定義LAN
        /// </summary>
        public string VfVLanUndef;
        /// <summary>
        /// ﾀｸﾞなしLAN
        /// </summary>
        public string VfVLanUntag;
        /// <summary>
        /// ﾀｸﾞ付きLAN
        /// </summary>
        public string VfVLanTag;
        /// <summary>
        /// ﾌﾟﾛﾐｽｷｬｽﾄ通信許可
        /// </summary>
        public string VfPrmThrough;
        /// <summary>
        /// ﾌﾟﾛﾐｽｷｬｽﾄ通信制限
        /// </summary>
        public string VfPrmRestrict;
        /// <summary>
        /// ﾌﾟﾛｾｯｻ割当NIC
        /// </summary>
        public string VfMac;
        /// <summary>
        /// 送信レート1
        /// </summary>
        public string VfTxRate;
        /// <summary>
        /// 送信レート2
        /// </summary>
        public string VfTxRateMax;
        /// <summary>
        /// 送信レート3
        /// </summary>
        public string VfTxRateMin;
        /// <summary>
        /// 送信レート4
        /// </summary>
        public string VfTxRateStep;

        public CPhySCSIData()
        {
        }



        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CPhySCSIData Clone()
        {
            // A shallow copy of strings and a bool. Unlike the NIC port, there is no array or list
            // here that needs deep copying.
            return (MemberwiseClone() as CPhySCSIData);
        }
    }

    /// <summary>
    /// ﾒﾓﾘ割当情報
    /// </summary>
    public class CMemAssignData
    {
        public string OrgAddress;
        public int MemSize;
        public int LparNo;
        /// <summary>
        /// LPAR名称（Lpar割り当て済みメモリのみ）
        /// </summary>
        public string Name;
        /// <summary>
        /// NodeNo
        /// </summary>
        public string NodeNo;

        public CMemAssignData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CMemAssignData Clone()
        {
            // A shallow copy. All fields are strings or ints.
            return (MemberwiseClone() as CMemAssignData);
        }


        /// <summary>
        /// メモリ割り当て済みサイズ取得
        /// </summary>
        public static int GetUserMemSizeNode(List<CMemAssignData> lst, string nodeNo)
        {
            int rtn = 0;
            if (lst != null)
            {
                lst.ForEach(delegate(CMemAssignData x)
                {
                    // A block assigned to an LPAR (LparNo 0 or more) counts; an unassigned block
                    // counts only when its Name is "*". Example: on node "0", blocks of 512 (LPAR
                    // 1), 256 (LPAR -1, Name "*") and 128 (LPAR -1, other name) give 768.
                    if ((x.NodeNo == nodeNo))
                    {
                        if (x.LparNo >= 0)
                        {
                            rtn = rtn + x.MemSize;
                        }
                        else if (x.Name == "*")
                        {
                            rtn = rtn + x.MemSize;
                        }
                    }
                });
            }
            return rtn;
        }


        /// <summary>
        /// Sums only unassigned blocks (LparNo below 0) whose Name is "*" on the given node. Every
        /// block counted here is also counted by GetUserMemSizeNode, so this result never exceeds
        /// that one for the same list and node.
        /// </summary>
        public static int GetEffectiveMemSizeNode(List<CMemAssignData> lst, string nodeNo)
        {
            int rtn = 0;

            if (lst != null)
            {
                lst.ForEach(delegate(CMemAssignData x)
                {
                    // NodeNo is compared as a string with ==, so "0" and "00" are different nodes
                    // and a null NodeNo matches only a null nodeNo.
                    if ((x.NodeNo == nodeNo))
                    {
                        if ((x.LparNo < 0) && (x.Name == "*"))
                        {
                            rtn = rtn + x.MemSize;
                        }
                    }
                });
            }
            return rtn;
        }

    }

    /// <summary>
    /// 仮想COM割当情報
    /// </summary>
    public class CVComAssignData
    {
        public int VComNo;
        public string VComPort;
        public int LparNo;
        public string LparName;

        public CVComAssignData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CVComAssignData Clone()
        {
            return (MemberwiseClone() as CVComAssignData);
        }
    }

    /// <summary>
    /// ﾘｿｰｽ最大値情報
    /// </summary>
    public class CMaxValueData
    {
        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxValue;

        public CMaxValueData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CMaxValueData Clone()
        {
            return (MemberwiseClone() as CMaxValueData);
        }
    }

    /// <summary>
    /// ﾊｰﾄﾞ情報
    /// </summary>
    public class CHvmFacilityData
    {
        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 値
        /// </summary>
        public string Value;

        public CHvmFacilityData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CHvmFacilityData Clone()
        {
            return (MemberwiseClone() as CHvmFacilityData);
        }
    }

    /// <summary>
    /// 使用可能メモリサイズ一覧リスト情報
    /// </summary>
    public class CAvailableListData
    {
        /// <summary>
        /// The marker placed where a value is not supported.
        /// </summary>
        public const string VAL_UN_SUPPORT = "*";      //予約IDは未対応

        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ名称
        /// </summary>
        public string Name;
        /// <summary>
        /// ﾘｽﾄ(Mbyte単位）
        /// </summary>
        public string List;

        public CAvailableListData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CAvailableListData Clone()
        {
            return (MemberwiseClone() as CAvailableListData);
        }

        /// <summary>
        /// リストに入っている文字列をリスト型で返す
        /// </summary>
        /// <returns></returns>
        public List<string> GetStringList()
        {
            List<string> lst = new List<string>();

            // A null or empty List returns an empty list, so callers never get null.
            if (string.IsNullOrEmpty(List))
                return lst;

            // Splits on commas only, with no trimming and no removal of empty entries. Example:
            // "512,1024,,2048" gives four items including an empty string, and "512, 1024" keeps
            // the leading space on the second item.
            string[] arrList = List.Split(new char[] { ',' });

            lst.AddRange(arrList);

            return lst;
        }
    }

    /// <summary>
    /// HVMｵﾌﾟｼｮﾝ値情報
    /// </summary>
    public class CHvmOptionData
    {
        /// <summary>
        /// 起動状態変更後の動作
        /// </summary>
        public string PreStateAutoAct;
        /// <summary>
        /// LRP未起動時の自動起動
        /// </summary>
        public string AutoShutDown;
        /// <summary>
        /// 自動ﾊﾟﾜｰｵﾌ前の状態
        /// </summary>
        public string ShutdownState;
        /// <summary>
        /// ｴﾗｰ発生時の動作設定
        /// </summary>
        public string ErrorWatch;
        /// <summary>
        /// ＣＰＵ省電力設定
        /// </summary>
        public string PCpuCState;
        /// <summary>
        /// USB自動アクセス
        /// </summary>
        public string UsbAutoAlloc;
        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ保存時の確認ﾒｯｾｰｼﾞの表示
        /// </summary>
        public string SaveChgConf;
        /// <summary>
        /// 有効化確認ﾒｯｾｰｼﾞの表示
        /// </summary>
        public string ActConfirm;
        /// <summary>
        /// 無効化確認ﾒｯｾｰｼﾞの表示
        /// </summary>
        public string DeaConfirm;
        /// <summary>
        /// 画面切換え文字
        /// </summary>
        public string ScrSwChar;
        /// <summary>
        /// 時刻補正同期間隔
        /// </summary>
        public string SaveTimeConfig;

        public CHvmOptionData()
        { }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CHvmOptionData Clone()
        {
            return (MemberwiseClone() as CHvmOptionData);
        }
    }

    /// <summary>
    /// ﾊｰﾄﾞ情報
    /// </summary>
    public class CHvmStatusData
    {
        /// <summary>
        /// 最新のｱﾗｰﾄNo
        /// </summary>
        public string LastSysLogNo;
        /// <summary>
        /// 最新のｱﾗｰﾄ発生時刻
        /// </summary>
        public string LastSysLogTime;
        /// <summary>
        /// 装置名称
        /// </summary>
        public string Name;
        /// <summary>
        /// ｼｽﾃﾑ動作状態
        /// </summary>
        public string Status;
        /// <summary>
        /// ﾁｪｯｸ
        /// </summary>
        public bool IsCheck;
        /// <summary>
        /// 最終ﾁｪｯｸ時間
        /// </summary>
        public string CheckTime;

        /// <summary>
        /// Every string field starts as "" rather than null, so callers can compare or display the
        /// fields without a null check.
        /// </summary>
        public CHvmStatusData()
        {
            this.LastSysLogNo = "";
            this.LastSysLogTime = "";
            this.Name = "";
            this.Status = "";
            this.IsCheck = false;
            this.CheckTime = "";
        }

        /// <summary>
        /// クラスの複製
        /// </summary>
        /// <returns>複製されたクラス</returns>
        public CHvmStatusData Clone()
        {
            // A shallow copy. The fields are strings and a bool, so there is no shared mutable
            // state.
            return (MemberwiseClone() as CHvmStatusData);
        }
    }
}
