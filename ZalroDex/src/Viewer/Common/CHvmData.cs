/*
 * Holds one hypervisor's configuration and state: scalar settings plus lists of LPARs, physical
 * CPUs and devices, logical CPUID entries, facility flags and allowed setting values, with lookup
 * and counting helpers over those lists. Most helpers scan a single list, match a key, and return
 * null, -1, "*" or an empty list when the list is null or nothing matches. The compound checks
 * build on one another: IsAvailable rests on GetTargetAvailable, and GetVnicDevType combines
 * GetLparFromNo, isFacEnable, GetTargetAvailable and the blade kind. Clone rebuilds each list it
 * handles from the elements' own Clone results, and FillSvpBladeInfo overwrites the BMC and KVM
 * fields from SVP blade data looked up by chassis serial and location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;


namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// Every field is public and mutable, and the constructor leaves every list null. Lookups
    /// therefore guard against null lists, except where a comment below notes that they do not.
    /// </summary>
    public class CHvmData
    {
        #region 定数定義
        /// <summary>
        /// Values for TimerCounterBase and TimerCounterBaseNow. The value "*" marks the setting as
        /// unsupported.
        /// </summary>
        public const string SHVAL_TCBase_TSC = "TSC";
        public const string SHVAL_TCBase_CPUFreq = "CPUFrequency";
        public const string SHVAL_TCBase_NoSupport = "*";
        /// <summary>
        /// LPAR status strings. isVFActive compares against SHVAL_LPSTA_Act exactly and
        /// case-sensitively.
        /// </summary>
        public const string SHVAL_LPSTA_Act = "ACT";
        public const string SHVAL_LPSTA_Deact = "DEACT";
        public const string SHVAL_LPSTA_Failure = "FAILURE";
        public const string SHVAL_GUESTIDLEMODE_halt = "HALT";
        public const string SHVAL_GUESTIDLEMODE_mwait = "MWAIT";
        public const string SHVAL_GUESTIDLEMODE_NoSupport = "*";
        /// <summary>
        /// Logical NIC VF marker: isVFActive treats a logical NIC as a VF only when its Vf field
        /// equals "v".
        /// </summary>
        public const string SHVAL_VFMODE_vf = "v";
        public const string SHVAL_VFMODE_none = "*";
        /// <summary>
        /// Values that GetVnicDevType can return. "*" in an LPAR's VNicDevType means the type is
        /// not fixed, and GetVnicDevType then works out a value.
        /// </summary>
        public const string SHVAL_VNICDT_NIC1 = "NIC1";
        public const string SHVAL_VNICDT_NIC2 = "NIC2";
        public const string SHVAL_VNICDT_NON = "*";
        /// <summary>
        /// Besides SafeMode, "ON" is reused as the generic enabled value. isFacEnable compares it
        /// case-insensitively, IsAvailableNUMA compares it exactly, and GetCpuSmtConfig returns
        /// "ON" or "OFF".
        /// </summary>
        public const string SHVAL_SAFEMODE_ON  = "ON";
        public const string SHVAL_SAFEMODE_OFF  = "OFF";
        public const string SHVAL_SAFEMODE_none = "*";

        /// <summary>
        /// Values for ManagePathDiagnose, with "*" meaning the setting is unavailable.
        /// </summary>
        public const string SHVAL_MGMTDIAG_DISABLE = "Disable";
        public const string SHVAL_MGMTDIAG_ENABLE  = "Enable";
        public const string SHVAL_MGMTDIAG_none = "*";
        #endregion

        #region プロパティ
        //---- Hypervisor基本情報（hvmtab.dat / SetTabFile）


        public string ID;
        /// <summary>
        /// HVMID
        /// </summary>
        public string Name;

        /// <summary>
        /// HypervisorIPアドレス
        /// </summary>
        public string HvmIP;
        /// <summary>
        /// サブネットマスク
        /// </summary>
        public string SubMask;
        /// <summary>
        /// デフォルトゲートウェイ
        /// </summary>
        public string DefGW;

        //---- Hypervisor基本情報（hvminfoResp.dat / HvmRequest response）
        public string HvmID;
        /// <summary>
        /// BXシステム製造番号
        /// </summary>
        public string SerialNo;
        /// <summary>
        /// ブレード位置
        /// </summary>
        public int Location;
        /// <summary>
        /// 構成ブレード数
        /// </summary>
        public int BladeCnt;
        /// <summary>
        /// ブレードシリアル番号
        /// </summary>
        public string BladeSerialNo;
        /// <summary>
        /// ブレード種類
        /// </summary>
        public string BladeType;
        /// <summary>
        /// 最大LPAR数
        /// </summary>
        public int MaxLPARCnt;
        /// <summary>
        /// VNIC最大数
        /// </summary>
        public int MaxVNicNo;
        /// <summary>
        /// VNIC対応システムNo.
        /// </summary>
        public string VNicSystemNo;
        /// <summary>
        /// 搭載CPU数
        /// </summary>
        public int TotalCpu;
        /// <summary>
        /// 搭載メモリ容量(MB)
        /// </summary>
        public int TotalMem;
        /// <summary>
        /// システムメモリ容量
        /// </summary>
        public int SysMem;
        /// <summary>
        /// ユーザメモリ容量
        /// </summary>
        public int UserMem;
        /// <summary>
        /// 未割り当てメモリ容量
        /// </summary>
        public int RemainMem;
        /// <summary>
        /// 自動Shutdown設定
        /// </summary>
        public string AutoShutdown;
        /// <summary>
        /// サーバ切り替え機能
        /// </summary>
        public string PreState;
        public string ProductName;
        /// <summary>
        /// ライセンス種類
        /// </summary>
        public string LicenseType;
        /// <summary>
        /// フルVFCライセンスの有効期限
        /// </summary>
        public string ValidThru;
        /// <summary>
        /// フルVFCライセンスの発行ｼｰﾄﾞ
        /// </summary>
        public string VfcSeed;
        /// <summary>
        /// 管理情報パス
        /// </summary>
        public string ManagePath;
        /// <summary>
        /// メッセージ言語
        /// </summary>
        public string Language;
        /// <summary>
        /// 仮想コネクション用ポート番号
        /// </summary>
        public string VComPort;
        /// <summary>
        /// 管理情報パスの初期値
        /// </summary>
        public string DefaultManagePath;
        /// <summary>
        /// Hypervisorの現在時刻
        /// </summary>
        public string SystemTime;
        /// <summary>
        /// Hypervisorの時刻(単位:分)
        /// </summary>
        public string Timezone;
        /// <summary>
        /// 前回の情報取得からの経過時間(単位:秒)
        /// </summary>
        public int DateTimeCheckTime;
        /// <summary>
        /// NTPサーバから時刻を取り込んだかどうか
        /// </summary>
        public string NTPTimeImport;
        /// <summary>
        /// NTPサーバを使用するかないか
        /// </summary>
        public string NTP;
        /// <summary>
        /// 1次NTPサーバ
        /// </summary>
        public string NTP1Server;	
        /// <summary>
        /// 2次NTPサーバ
        /// </summary>
        public string NTP2Server;
        /// <summary>
        /// Hypervisorの動作モード
        /// </summary>
        public string OperatingMode;
        /// <summary>
        /// 現在のHypervisorの動作モード
        /// </summary>
        public string OperatingModeNow;
        /// <summary>
        /// 物理CPUの省電力モード
        /// </summary>
        public string PCpuCState;
        /// <summary>
        /// USBデバイスの自動割り当て
        /// </summary>
        public string UsbAutoAlloc;
        /// <summary>
        /// 変更した設定をディスクに保存するか否か
        /// </summary>
        public string SaveChgConf;
        /// <summary>
        /// タイムスタンプカウンタの生成基準
        /// </summary>
        public string TimerCounterBase;
        /// <summary>
        /// 現在のタイムスタンプカウンタの生成基準
        /// </summary>
        public string TimerCounterBaseNow;
        /// <summary>
        /// パスワードの有効期限
        /// </summary>
        public string PasswdExpiry;
        /// <summary>
        /// ファームウェア更新実行ユーザ
        /// </summary>
        public string FwUpdateUser;
        /// <summary>
        /// ファームウェア更新実行ユーザのパスワード
        /// </summary>
        public string FwUpdatePass;
        /// <summary>
        /// 自動ファームウェア更新実行時刻
        /// </summary>
        public string FwUpdateTime;
        /// <summary>
        /// 設定（BIOS設定）書込み機能の有効・無効
        /// </summary>
        public string UpdateTime;
        //---- 以下、データ更新の都度設定。
        /// <summary>
        /// 最終情報更新日時
        /// </summary>
        public string LastRefreshTime;
        /// <summary>
        /// ﾄﾚｰｽ増設工数抑制対応
        /// コールバック内で発生した例外エラーメッセージを格納する
        /// </summary>
        public string LastRefreshErrorMsg;
        /// <summary>
        /// Hypervisor情報取得結果
        /// </summary>
        public string GetHvmStaCondition;
        /// <summary>
        /// 最終接続プロトコル
        /// </summary>
        public string LastConnectProtocol;

        public string RebootTime;
        /// <summary>
        /// CMainteMigration用管理情報パス
        /// </summary>
        public string MigraPath;
        /// <summary>
        /// 移行元ｻｰﾋﾞｽﾌﾟﾛｾｯｻ(SVP)のIPアドレス
        /// </summary>
        public string SrcIP;

        /// <summary>
        /// Read only by IsAvailableNUMA, which needs exactly "ON". "on" or null counts as not
        /// available.
        /// </summary>
        public string NUMA;

        public string SafeMode;
        /// <summary>
        /// 管理用ＬＡＮ診断ﾓｰﾄﾞ
        /// 
        /// </summary>
        public string ManagePathDiagnose;

        /// <summary>
        /// シャットダウン検知
        /// </summary>
        public string ErrorWatching;

        /// <summary>
        /// 時刻設定書込み機能の有効・無効
        /// </summary>
        public string SaveTimeConf;

        public string Sys2Proc;

        /// <summary>
        /// Chassis S/N（XCLIの-csnオプションに指定する文字列を格納する）
        /// </summary>
        internal string ChassisSerialNo;
        /// <summary>
        /// BMC IP Address
        /// </summary>
        public string BMCIpAddr;
        /// <summary>
        /// BMC User ID
        /// </summary>
        public string BmcUserId;
        /// <summary>
        /// BMC Password
        /// </summary>
        public string BmcPasswd;
        /// <summary>
        /// KVM Port
        /// </summary>
        public string KvmPort;
        #endregion

        #region Hypervisor情報取得結果（System Call StatusCode）
        /// <summary>
        /// LPARs known to this hypervisor. GetLparFromNo, GetLparFromName, GetLparFromStatus,
        /// isVFActive, GetLogHbaPort and the NUMA helpers all scan this list in its stored order.
        /// </summary>
        public List<CLparData> ListLpar;
        /// <summary>
        /// 論理CPUのリスト
        /// </summary>
        public List<CLogCpuIDData> ListLCpuID;
        /// <summary>
        /// プロセッサグループのリスト
        /// </summary>
        public List<CProcGroupData> ListProcGrp;
        /// <summary>
        /// 物理CPUのリスト
        /// </summary>
        public List<CPhyCpuData> ListPCpu;
        /// <summary>
        /// Hypervisorのファームウェアバージョンのリスト
        /// </summary>
        public List<CHvmFwVerData> ListFwVer;
        /// <summary>
        /// ブレード状態のリスト
        /// </summary>
        public List<CHvmBsmData> ListBsm;
        /// <summary>
        /// クライアント情報
        /// </summary> 
        public List<CHvmCliData> ListCli;
        /// <summary>
        /// 物理NICのリスト
        /// </summary>
        public List<CPhyNICData> ListPNic;
        /// <summary>
        /// 物理HBAのリスト
        /// </summary>
        public List<CPhyHBAData> ListPHba;
        /// <summary>
        /// 物理USBのリスト
        /// </summary>
        public List<CPhyUSBData> ListPUsb;
        /// <summary>
        /// 物理SCSIデバイスのリスト
        /// </summary>
        public List<CPhySCSIData> ListPScsi;
        /// <summary>
        /// LPARのメモリ割り当て情報のリスト
        /// </summary>
        public List<CMemAssignData> ListMemAss;
        /// <summary>
        /// 物理COMポートのリスト
        /// </summary>
        public List<CVComAssignData> ListVComAss;
        /// <summary>
        /// 割り振り上限値のリスト
        /// </summary>
        public List<CMaxValueData> ListMaxVal;
        /// <summary>
        /// 処理状態のリスト
        /// </summary>
        public List<CHvmStatusData> ListHvmStatus;
        /// <summary>
        /// Name/value pairs read by isFacEnable(FacilityName). The first entry whose Name equals
        /// the enum member's name decides the result, and its Value must be "ON" in any letter
        /// case.
        /// </summary>
        public List<CHvmFacilityData> ListHvmFacility;
        /// <summary>
        /// CmainteMigration用のFeatureリスト
        /// </summary>
        public List<CMigrationFacilityMapData> ListMigFacility;

        /// <summary>
        /// Hypervisor設定情報の割り当て機能の値を持つリスト
        /// </summary>
        public List<CAvailableListData> ListHvmAvaList;
        /// <summary>
        /// CMainteMigration用管理情報パスのリスト
        /// </summary>
        public List<CMigraPathData> ListMigraPath;


        /// <summary>
        /// 日付と時刻の情報
        /// </summary>
        public CHvmOptionData HvmOption;

        /// <summary>
        /// Rebuilt element by element in Clone. No lookup in this class reads it.
        /// </summary>
        public List<CDateAndTimeData> ListDateAndTime;

        /// <summary>
        /// Searched by GetSecMode on IfName, which hands back a Clone of the match rather than the
        /// stored entry.
        /// </summary>
        public List<CSecureModeData> ListSecureMode;
        // 証明書情報データ
        public List<CCertificateData> ListCertificate;

        /// <summary>
        /// SSH公開鍵
        /// </summary>
        public List<CSshHostKeyData> ListSshHostKey;
        #endregion

        #region Hypervisorユーザ情報リスト
        /// <summary>
        /// Clone copies this list with the CloneList extension instead of the per-element loop used
        /// for the other lists.
        /// </summary>
        public List<CHvmUserListData> ListHvmUser;
        #endregion

        #region プロパティ
        /// <summary>
        /// True only when the CMainteMigration facility is enabled. For BS320 blades, the
        /// "Concurrent Maintenance for 320" initial value must also be true, and it defaults to
        /// false when unset. Other blade kinds need only the facility.
        /// </summary>
        public bool IsCMainteSupport
        {
            get{
                bool ret = true;
                // A missing or non-"ON" CMainteMigration entry goes to the else branch and yields
                // false, whatever the blade kind.
                if(isFacEnable(FacilityName.CMainteMigration))
                {
                    if(VirtLib.GetBleadTypeKind(this.BladeType) == VirtComConst.Bladetype.BS320)
                    {
                        // Example: facility ON, blade kind BS320, and the setting absent: the
                        // default false makes ret false, so concurrent maintenance is reported
                        // unsupported.
                        if(VirtInitialValue.GetBoolInitialValue("Concurrent Maintenance for 320", false) == false)
                        {
                            ret = false;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
                return ret;
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison with "ON". Unlike isFacEnable, a value such as "on"
        /// yields false.
        /// </summary>
        public bool IsAvailableNUMA
        {
            get
            {
                bool ret = false;
                if (this.NUMA == SHVAL_SAFEMODE_ON ) {
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        public CHvmData()
        {
            // Only LastConnectProtocol gets a value here. Numeric fields start at 0 and strings
            // and lists at null until something assigns them.
            this.LastConnectProtocol = "";
        }

        #region メソッド
        /// <summary>
        /// クローンデータ
        /// </summary>
        /// <returns></returns>
        public CHvmData Clone()
        {
            // MemberwiseClone copies scalar fields and list references. Each list handled below is
            // then replaced so that the copy does not share it. Lists not replaced, such as
            // ListHvmAvaList, keep the same reference as the source.
            CHvmData dst = this.MemberwiseClone() as CHvmData;
            if (dst == null)
            {
                return null;
            }
            // Each list in the copy is a new list even when the source list is null. A source with
            // ListLpar null therefore yields a copy with an empty ListLpar, never a null one.
            dst.ListLpar = new List<CLparData>();
            if (this.ListLpar != null)
            {
                foreach (CLparData cs in this.ListLpar)
                {
                    // Element copies come from each element's own Clone, so how deep the copy goes
                    // depends on those types.
                    dst.ListLpar.Add(cs.Clone());
                }
            }
            dst.ListProcGrp = new List<CProcGroupData>();
            if (this.ListProcGrp != null)
            {
                foreach (CProcGroupData cs in this.ListProcGrp)
                {
                    dst.ListProcGrp.Add(cs.Clone());
                }
            }
            dst.ListPCpu = new List<CPhyCpuData>();
            if (this.ListPCpu != null)
            {
                foreach (CPhyCpuData cs in this.ListPCpu)
                {
                    dst.ListPCpu.Add(cs.Clone());
                }
            }
            dst.ListFwVer = new List<CHvmFwVerData>();
            if (this.ListFwVer != null)
            {
                foreach (CHvmFwVerData cs in this.ListFwVer)
                {
                    dst.ListFwVer.Add(cs.Clone());
                }
            }
            dst.ListBsm = new List<CHvmBsmData>();
            if (this.ListBsm != null)
            {
                foreach (CHvmBsmData cs in this.ListBsm)
                {
                    dst.ListBsm.Add(cs.Clone());
                }
            }
            dst.ListCli = new List<CHvmCliData>();
            if (this.ListCli != null)
            {
                foreach (CHvmCliData cs in this.ListCli)
                {
                    dst.ListCli.Add(cs.Clone());
                }
            }
            dst.ListPNic = new List<CPhyNICData>();
            if (this.ListPNic != null)
            {
                foreach (CPhyNICData cs in this.ListPNic)
                {
                    dst.ListPNic.Add(cs.Clone());
                }
            }
            dst.ListPHba = new List<CPhyHBAData>();
            if (this.ListPHba != null)
            {
                foreach (CPhyHBAData cs in this.ListPHba)
                {
                    dst.ListPHba.Add(cs.Clone());
                }
            }
            dst.ListPUsb = new List<CPhyUSBData>();
            if (this.ListPUsb != null)
            {
                foreach (CPhyUSBData cs in this.ListPUsb)
                {
                    dst.ListPUsb.Add(cs.Clone());
                }
            }
            dst.ListPScsi = new List<CPhySCSIData>();
            if (this.ListPScsi != null)
            {
                foreach (CPhySCSIData cs in this.ListPScsi)
                {
                    dst.ListPScsi.Add(cs.Clone());
                }
            }
            dst.ListMemAss = new List<CMemAssignData>();
            if (this.ListMemAss != null)
            {
                foreach (CMemAssignData cs in this.ListMemAss)
                {
                    dst.ListMemAss.Add(cs.Clone());
                }
            }
            dst.ListVComAss = new List<CVComAssignData>();
            if (this.ListVComAss != null)
            {
                foreach (CVComAssignData cs in this.ListVComAss)
                {
                    dst.ListVComAss.Add(cs.Clone());
                }
            }
            dst.ListMaxVal = new List<CMaxValueData>();
            if (this.ListMaxVal != null)
            {
                foreach (CMaxValueData cs in this.ListMaxVal)
                {
                    dst.ListMaxVal.Add(cs.Clone());
                }
            }
            dst.ListHvmStatus = new List<CHvmStatusData>();
            if (this.ListHvmStatus != null)
            {
                foreach (CHvmStatusData cs in this.ListHvmStatus)
                {
                    dst.ListHvmStatus.Add(cs.Clone());
                }
            }
            dst.ListHvmFacility = new List<CHvmFacilityData>();
            if (this.ListHvmFacility != null)
            {
                foreach (CHvmFacilityData cs in this.ListHvmFacility)
                {
                    dst.ListHvmFacility.Add(cs.Clone());
                }
            }
            dst.ListMigFacility = new List<CMigrationFacilityMapData>();
            if (this.ListMigFacility != null)
            {
                foreach (CMigrationFacilityMapData cs in this.ListMigFacility)
                {
                    dst.ListMigFacility.Add(cs.Clone());
                }
            }

            dst.ListDateAndTime = new List<CDateAndTimeData>();
            if (this.ListDateAndTime != null)
            {
                foreach (CDateAndTimeData cs in this.ListDateAndTime)
                {
                    dst.ListDateAndTime.Add(cs.Clone());
                }
            }

            // The copy always gets an HvmOption. It is a fresh default CHvmOptionData when the
            // source has none, otherwise the source's Clone result replaces it.
            dst.HvmOption = new CHvmOptionData();
            if (this.HvmOption != null)
            {
                dst.HvmOption = this.HvmOption.Clone();
            }
            dst.ListLCpuID = new List<CLogCpuIDData>();
            if (this.ListLCpuID != null)
            {
                foreach (CLogCpuIDData cs in this.ListLCpuID)
                {
                    dst.ListLCpuID.Add(cs.Clone());
                }
            }
            dst.ListMigraPath = new List<CMigraPathData>();
            if (this.ListMigraPath != null)
            {
                foreach (CMigraPathData cs in this.ListMigraPath)
                {
                    dst.ListMigraPath.Add(cs.Clone());
                }
            }
            dst.ListSecureMode = new List<CSecureModeData>();
            if (this.ListSecureMode != null)
            {
                // Same per-element copy as the foreach loops above, written with List.ForEach and
                // a lambda that adds into the copy's new list.
                this.ListSecureMode.ForEach(i => dst.ListSecureMode.Add(i.Clone()));
            }

            // 証明書情報データ
            dst.ListCertificate = new List<CCertificateData>();
            if (this.ListCertificate != null)
            {
                this.ListCertificate.ForEach(i => dst.ListCertificate.Add(i.Clone()));
            }

            // SSH公開鍵
            dst.ListSshHostKey = new List<CSshHostKeyData>();
            if (this.ListSshHostKey != null)
            {
                this.ListSshHostKey.ForEach(i => dst.ListSshHostKey.Add(i.Clone()));
            }

            dst.ListHvmUser = new List<CHvmUserListData>();
            if (this.ListHvmUser != null)
            {
                // The empty list created just above is replaced by the CloneList result whenever
                // the source list exists.
                dst.ListHvmUser = this.ListHvmUser.CloneList();
            }
            return dst;
        }

        /// <summary>
        /// SVPから得られる筐体情報(BMC IP、BMC UID、BMC Password ...）をBladeInfoに書き込む。
        /// </summary>
        public void FillSvpBladeInfo()
        {
            // Any exception from the lookup or the assignments is logged with the chassis serial
            // number and blade location and then swallowed. The caller gets no signal that the BMC
            // fields were left unchanged.
            try
            {
                CSvpBladeData svp = null;
                VirtResult ret = VirtResult.NOT_READY;
                CResource resource = CResource.GetInstance;

                // The SVP blade record is keyed by ChassisSerialNo and Location, so both must be
                // set before this call for a lookup to succeed.
                ret = resource.GetSvpBladeData(this.ChassisSerialNo, this.Location, out svp);
                if(ret.isSuccess() && svp != null)
                {
                    // An existing BMC IP is kept unless it is empty or "*". User ID, password and
                    // KVM port are always overwritten on success. Example: BMCIpAddr "*" and an
                    // SVP IP present: the SVP IP replaces "*". A real address already set stays as
                    // it is.
                    if(string.IsNullOrEmpty(BMCIpAddr) || BMCIpAddr == "*") {
                        BMCIpAddr = svp.BmcIp;
                    }
                    BmcUserId = svp.UserId;
                    BmcPasswd = svp.Passwd;
                    KvmPort   = svp.KvmPort;
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(LogType.Dat, e, "CSN: " + ChassisSerialNo + " P#: " + Location);
            }
        }

        /// <summary>
        /// 物理HBAポートのIDをキーに、物理HBAポートのオブジェクトを返却する辞書オブジェクトを返却する。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CPhyHBAPortData> GetPhyHbaPortDictionary()
        {
            // Keys are port IDs gathered across every physical HBA. ListPHba and each ListPHbaPort
            // must be non-null, and Dictionary.Add throws ArgumentException if two ports share an
            // ID.
            Dictionary<string, CPhyHBAPortData> dict = new Dictionary<string, CPhyHBAPortData>();

            foreach (var item in this.ListPHba)
            {
                foreach (var item2 in item.ListPHbaPort)
                {
                    dict.Add(item2.ID, item2);
                }
            }
            return dict;
        }

        /// <summary>
        /// Fills lst with the distinct physical port IDs used by logical HBA ports whose WwnStatus
        /// is MIGRATION or UNKNOWN. lst is always created, and stays empty when there are no LPARs
        /// or no physical HBAs.
        /// </summary>
        public void GetListPhyHbaPortIDAbnormalWWNStatus(out List<String> lst)
        {
            lst = new List<string>();
            if (this.ListLpar == null || this.ListLpar.Count < 1)
            {
                return ;
            }
            if (this.ListPHba == null || this.ListPHba.Count < 1)
            {
                return ;
            }

            foreach (CLparData lpar in this.ListLpar)
            {
                if (lpar.ListLHba != null && lpar.ListLHba.Count >= 1)
                {
                    foreach (CLogHBAPortData lhba in lpar.ListLHba)
                    {
                        // Only "MIGRATION" and "UNKNOWN" (exact case) break out of the switch to
                        // reach the collection step. "ORIGINAL", "*" and any other value continue
                        // to the next logical port.
                        switch (lhba.WwnStatus)
                        {
                            case "MIGRATION":
                            case "UNKNOWN":
                                break;
                            case "ORIGINAL":
                            case "*":
                            default:
                                continue;
                        }

                        string PID = lhba.PhyPortID;
                        // Skips IDs already collected. Example: two LPARs both using port "P1"
                        // with status MIGRATION add "P1" once.
                        if (lst.Find(x => x == PID) == null)
                        {
                            lst.Add(PID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 物理USBのIDをキーに、物理USBのオブジェクトを返却する辞書オブジェクトを返却する。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CPhyUSBData> GetPhyUsbDictionary()
        {
            // ListPUsb must be non-null, and a duplicate USB ID makes Dictionary.Add throw.
            Dictionary<string, CPhyUSBData> dict = new Dictionary<string, CPhyUSBData>();
            foreach (var item in this.ListPUsb)
            {
                dict.Add(item.ID, item);
            }
            return dict;
        }

        /// <summary>
        /// 物理SCSIの一覧から、ファンクションIDをキーに物理データを検索し、辞書オブジェクトを作成、格納し返却する。
        /// 一番最初から各LUN情報に値は格納しておらず、SCSI経由でHDDを認識下LPARでマウント済みでないと、LUN用のFunctionIDの一覧に入らない見たい。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CPhySCSIData> GetPhyScsiDictionary()
        {
            // Unlike the HBA, NIC and USB dictionaries, a repeated SCSI ID is skipped, so the
            // first entry in list order wins and no exception is raised. ListPScsi must still be
            // non-null.
            Dictionary<string, CPhySCSIData> dict = new Dictionary<string, CPhySCSIData>();
            foreach (var item in this.ListPScsi)
            {
                if (!dict.ContainsKey(item.ID))
                {
                    dict.Add(item.ID, item);
                }
            }
            return dict;
        }
        
        /// <summary>
        /// 物理NICポートのIDをキーに、物理NICポートのオブジェクトを返却する辞書オブジェクトを返却する。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CPhyNicPortData> GetPhyNicPortDictionary()
        {
            // Keys are port IDs across every physical NIC. A null ListPNic or ListPNicPort throws,
            // and so does a port ID repeated across NICs.
            Dictionary<string, CPhyNicPortData> dict = new Dictionary<string, CPhyNicPortData>();

            foreach (var item in this.ListPNic)
            {
                foreach (var item2 in item.ListPNicPort)
                {
                    dict.Add(item2.ID, item2);
                }
            }
            return dict;
        }

        /// <summary>
        /// プロセッサグループの一覧からプロセッサグループNOをキーにプロセッサグループを検索し、
        ///辞書オブジェクトを作成、格納し返却する。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CProcGroupData> GetProcGroupDictionary()
        {
            // Keyed by ProcGroupNo. ListProcGrp must be non-null, and a repeated group number
            // makes Add throw.
            Dictionary<string, CProcGroupData> dict = new Dictionary<string, CProcGroupData>();
            foreach (var item in this.ListProcGrp)
            {
                dict.Add(item.ProcGroupNo, item);
            }
            return dict;
        }

        /// <summary>
        /// 上限値取得項目名をキーに上限値を返却する。
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int GetMaxVal(String Name)
        {
            if (this == null)
            {
                return -1;
            }
            // -1 is returned for a null list, an empty name or an unknown name, so callers cannot
            // tell these cases apart.
            if (this.ListMaxVal == null)
            {
                return -1;
            }
            if (String.IsNullOrEmpty(Name))
            {
                return -1;
            }
            // Exact, case-sensitive name match, and the first matching entry's MaxValue is
            // returned.
            foreach (CMaxValueData item in this.ListMaxVal)
            {
                if (item.Name == Name)
                {
                    return item.MaxValue;
                }
            }
            return -1;
        }

        /// <summary>
        /// 処理ステータス情報を返却する。
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public CHvmStatusData GetHvmStatus(String Name)
        {
            // Never returns null. An empty Name yields a default CHvmStatusData with no Name set.
            // An unknown Name yields a new object carrying that Name and Status "Status None".
            CHvmStatusData ret = new CHvmStatusData();
            if (String.IsNullOrEmpty(Name))
            {
                return ret;
            }
            ret.Name = Name;
            ret.Status = "Status None";
            // ListHvmStatus must be non-null here, since there is no guard. A match returns the
            // stored instance itself, so edits to the result change this object's list entry.
            foreach (CHvmStatusData item in this.ListHvmStatus)
            {
                if (item.Name == Name)
                {
                    return item;
                }
            }
            return ret;
        }


        /// <summary>
        /// 機能名を指定して有効・無効情報を返却する。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool isFacEnable(FacilityName key)
        {
            // A null or empty facility list means every facility reads as disabled.
            if (this.ListHvmFacility == null)
            {
                return false;
            }
            if (this.ListHvmFacility.Count == 0)
            {
                return false;
            }
            foreach (CHvmFacilityData item in this.ListHvmFacility)
            {
                // Only the first entry whose Name equals the enum name is considered. A later
                // duplicate is never reached because both branches below return.
                if (item.Name == key.ToString())
                {
                    // Case-insensitive, so "ON", "On" and "on" all enable the facility. Any other
                    // value, including "*", returns false at once.
                    if (string.Compare(item.Value, SHVAL_SAFEMODE_ON, true) == 0 )
                    {
                        // isScsiBootは、[general] iSCSI Bootが有効な場合のみiSCSI Bootメニューを有効にする。
                        // GUIのデータをiniに保存し終わったらFwから読んで再度consoleに出すことになるので毎回起動時に確認することに。
                        if (key == FacilityName.iScsiBoot || key == FacilityName.iScsiBootSetting)
                        {
                            // For the two iSCSI boot facilities, an "ON" entry is not enough. The
                            // "iSCSI Enable" initial value must also be true, and it defaults to
                            // false.
                            if (VirtInitialValue.GetBoolInitialValue("iSCSI Enable", false) == true)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // No entry with a matching name means the facility is treated as disabled.
            return false;

        }

        /// <summary>
        /// CmainteMigrationの機能名を指定して有効・無効情報を返却する。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool isFacEnable(MigrationFacilityName key)
        {
            // Same rule as the FacilityName overload, applied to ListMigFacility: the first entry
            // found by Name decides, its Value is compared case-insensitively with "ON", and a
            // missing list or entry gives false.
            if (this.ListMigFacility == null)
            {
                return false;
            }
            if (this.ListMigFacility.Count == 0)
            {
                return false;
            }
            CMigrationFacilityMapData cfmd = this.ListMigFacility.Find(x => x.Name == key.ToString());
            if (cfmd == null)
            {
                return false;
            }
            if (string.Compare(cfmd.Value, SHVAL_SAFEMODE_ON, true) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 設定値として存在する値を返却する。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="rtnAva"></param>
        /// <returns></returns>

        public bool GetTargetAvailable(String name, out List<String> rtnAva)
        {
            // rtnAva is always non-null on return. A false result always leaves exactly one
            // element, "*".
            rtnAva = new List<string>();
            if (ListHvmAvaList == null || ListHvmAvaList.Count == 0)
            {
                // A null or empty available-value list is reported the same way as an unknown
                // name: ["*"] and false.
                rtnAva.Add("*");
                return false;
            }
            foreach (CAvailableListData item in this.ListHvmAvaList)
            {
                // Exact name match, and the first matching entry's values are appended. A true
                // result can still carry just "*" if that is what the entry holds, a case
                // IsAvailable separates out.
                if (item.Name == name)
                {
                    rtnAva.AddRange(item.GetStringList());
                    return true;
                }
            }
            rtnAva.Add("*");
            return false;
        }

        /// <summary>
        /// 物理NICの一覧からPCI_Seg、PCI_Bus、PCI_Dev、PCI_Fncをキーに物理データを検索し返却する。
        /// </summary>
        /// <param name="Seg"></param>
        /// <param name="Bus"></param>
        /// <param name="Deb"></param>
        /// <param name="Fnc"></param>
        /// <returns></returns>

        public CPhyNicPortData GetPhyNicPort(string Seg, string Bus, string Deb,string Fnc)
        {
            // All four PCI fields are compared as strings with ordinal equality, so "0" and "00"
            // do not match. The callers' formatting must match the stored one.
            CPhyNicPortData ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPNic == null)
            {
                return ret;
            }
            foreach (CPhyNICData item in this.ListPNic)
            {
                if (item.ListPNicPort != null)
                {
                    // NICs are searched in list order and the first port found is returned. NICs
                    // with a null port list are skipped, and null is returned when no port
                    // matches.
                    ret = item.ListPNicPort.Find(y=> y.PCI_Seg == Seg && y.PCI_Bus == Bus && y.PCI_Dev == Deb && y.PCI_Fnc == Fnc);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 物理NICの一覧からSeg_ID(ファンクションID)をキーに物理データを検索し返却する。
        /// </summary>
        /// <param name="SegID"></param>
        /// <returns></returns>
        public CPhyNicPortData GetPhyNicPort(string SegID)
        {
            CPhyNicPortData ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPNic == null)
            {
                return ret;
            }
            foreach (CPhyNICData item in this.ListPNic)
            {
                if (item.ListPNicPort != null)
                {
                    // Exact string match on SegId, with the first port found across NICs in list
                    // order winning.
                    ret = item.ListPNicPort.Find(x => x.SegId == SegID);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 物理HBAの一覧からPCI_Seg、PCI_Bus、PCI_Dev、PCI_Fncをキーに物理データを検索し返却する。
        /// </summary>
        /// <param name="Seg"></param>
        /// <param name="Bus"></param>
        /// <param name="Deb"></param>
        /// <param name="Fnc"></param>
        /// <returns></returns>
        public CPhyHBAPortData GetPhyHbaPort(string Seg, string Bus, string Deb, string Fnc)
        {
            CPhyHBAPortData ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPHba == null)
            {
                return ret;
            }
            foreach (CPhyHBAData item in this.ListPHba)
            {
                if (item.ListPHbaPort != null)
                {
                    // Same PCI address rules as GetPhyNicPort: all four fields are ordinal string
                    // comparisons, and the first match across HBAs is returned.
                    ret = item.ListPHbaPort.Find(y => y.PCI_Seg == Seg && y.PCI_Bus == Bus && y.PCI_Dev == Deb && y.PCI_Fnc == Fnc);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds a physical HBA port by ID across all HBAs, returning the first match in list
        /// order. isAssignFiveFx uses it to resolve each logical HBA's PhyPortID.
        /// </summary>
        public CPhyHBAPortData GetPhyHbaPort(string ID)
        {
            CPhyHBAPortData ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPHba == null)
            {
                return ret;
            }
            // Null or empty IDs return null without searching, so unmapped logical ports resolve
            // to no physical port.
            if (string.IsNullOrEmpty(ID))
            {
                return ret;
            }
            foreach (CPhyHBAData item in this.ListPHba)
            {
                if (item.ListPHbaPort != null)
                {
                    ret = item.ListPHbaPort.Find(y => y.ID == ID);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds a logical HBA port on one LPAR by its WWPN pair, returning null if the LPAR, its
        /// HBA list or a matching port is missing.
        /// </summary>
        public CLogHBAPortData GetLogHbaPort(string LparNo, string vfcWWPN, string migWWPN)
        {
            CLogHBAPortData ret = null;
            if (this.ListLpar == null)
            {
                return ret;
            }
            // The LPAR number arrives as a string and is compared with LparNo.ToString(). "1"
            // matches LPAR 1, but "01" does not.
            CLparData lp = this.ListLpar.Find(x => x.LparNo.ToString() == LparNo);
            if (lp == null || lp.ListLHba == null)
            {
                return ret;
            }
            if (String.IsNullOrEmpty(migWWPN))
            {
                // A missing migration WWPN is treated as "*". A lookup without one therefore
                // matches only ports whose MgWWPN is stored as "*".
                migWWPN = "*";
            }
            CLogHBAPortData lfc = lp.ListLHba.Find(x => (x.WWPN == vfcWWPN) && (x.MgWWPN == migWWPN));
            return lfc;
        }

        /// <summary>
        /// ファームウェア名をキーにファームウェアバージョンを返却する。
        /// </summary>
        /// <param name="FwName"></param>
        /// <returns></returns>
        public string GetFwVersion(string FwName)
        {
            string Ver = null;
            if (this == null)
            {
                return Ver;
            }
            if (this.ListFwVer == null)
            {
                return Ver;
            }
            // The loop never breaks, so with several entries for the same FwName the last one with
            // a non-null Version wins. Example: versions A then B for one name return B.
            foreach (CHvmFwVerData item in this.ListFwVer)
            {
                if (item.FwName == FwName && item.Version != null)
                {
                    Ver = item.Version;
                }
            }
            return Ver;
        }

        /// <summary>
        /// 現在のスレッド設定がON or OFFになっているかを返却する（BladeInfo_FWStaResp.datのCpuSmtConfが1でON、0でOFF）
        /// </summary>
        /// <returns></returns>
        public string GetCpuSmtConfig()
        {
            // null is returned for a null or empty CPU list, or when no CPU has ThreadNo 0 or 1.
            string ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPCpu == null)
            {
                return ret;
            }

            foreach (CPhyCpuData item in this.ListPCpu)
            {
                // "ON" wins as soon as any CPU shows ThreadNo 1. "OFF" requires a ThreadNo 0 entry
                // with no ThreadNo 1 anywhere. Example: 0,0,1 gives "ON". 0,0 gives "OFF".
                if (item.ThreadNo == 0) {
                    ret = SHVAL_SAFEMODE_OFF;
                } else if (item.ThreadNo == 1) {
                    ret = SHVAL_SAFEMODE_ON;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// CPU Frequencyの取得
        /// </summary>
        /// <returns></returns>
        public double GetCpuFreq()
        {
            // -1 survives only when the list is null or empty. Double.TryParse sets ret to 0 on
            // each failure, so if entries exist but none parses, 0 is returned.
            double ret = -1.0;
            if (this == null)
            {
                return ret;
            }
            if (this.ListPCpu == null)
            {
                return ret;
            }

            foreach (CPhyCpuData item in this.ListPCpu)
            {
                // The first parsable Freq_GHz wins, parsed with the current culture's number
                // format. "2.5" may therefore fail under a culture that uses a decimal comma.
                if (Double.TryParse(item.Freq_GHz, out ret))
                {
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Counts physical CPU packages by counting runs of consecutive entries that share the same
        /// DieNo and BladeNo. The result is only right when the list keeps each die's entries
        /// adjacent.
        /// </summary>
        public int GetPhyCpuCount()
        {
            int ret = 0;
            int damaydie = -1;
            int blade = -1;
            if (this == null)
            {
                return -1;
            }
            if (this.ListPCpu == null)
            {
                return -1;
            }

            foreach (CPhyCpuData item in this.ListPCpu)
            {
                // The -1 starting values make the first entry always count. Example: (die 0, blade
                // 0), (0,0), (1,0), (0,1) gives 3. A split run such as (0,0), (1,0), (0,0) also
                // gives 3.
                if (damaydie != item.DieNo || blade != item.BladeNo)
                {
                    ret += 1;
                    damaydie = item.DieNo;
                    blade = item.BladeNo;
                }
            }
            return ret;
        }

        /// <summary>
        /// 管理情報パスの選択値を返却する。
        /// </summary>
        /// <returns></returns>
        public CMigraPathData GetSelectedMigraPathData()
        {
            CMigraPathData path = null;
            // MigraPath values of empty, "*" or "Undefine" mean no path is selected, and null is
            // returned without searching.
            if (!String.IsNullOrEmpty(this.MigraPath) && this.MigraPath != "*" && this.MigraPath != "Undefine" && this.ListMigraPath != null)
            {
                // The first ListMigraPath entry whose PathID equals MigraPath exactly, or null if
                // none does.
                path = this.ListMigraPath.Find(x => x.PathID == this.MigraPath);
            }

            return path;
        }


        /// <summary>
        /// LPAR情報の一覧からLPAのNOをキーにLPAR情報を検索し返却する。
        /// </summary>
        /// <param name="LparNo"></param>
        /// <returns></returns>
        public CLparData GetLparFromNo(int LparNo)
        {
            CLparData lp = null;
            if (this == null)
            {
                return lp;
            }
            if (this.ListLpar == null)
            {
                return lp;
            }

            // Returns the first LPAR with this number in list order, or null.
            foreach (CLparData item in this.ListLpar)
            {
                if (item.LparNo == LparNo)
                {
                    lp = item;
                    break;
                }
            }
            return lp;
        }

        /// <summary>
        /// LPAR情報の一覧からLPAR名をキーにLPAR情報を検索し返却する。
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public CLparData GetLparFromName(string Name)
        {
            CLparData ret = null;
            if (this == null)
            {
                return ret;
            }
            if (this.ListLpar == null)
            {
                return ret;
            }

            foreach (CLparData item in this.ListLpar)
            {
                // Exact, case-sensitive name comparison. The first match is returned and a null
                // Name argument matches LPARs whose Name is null.
                if (item.Name == Name)
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// LPAR情報の一覧からLPAR状態で検索し、マッチしたものを返却する。
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public List<CLparData> GetLparFromStatus(string Status)
        {
            List<CLparData> ret = new List<CLparData>();
            if (this == null)
            {
                return ret;
            }
            if (this.ListLpar == null)
            {
                return ret;
            }

            // An empty status returns an empty list rather than every LPAR.
            if (String.IsNullOrEmpty(Status))
            {
                return ret;
            }
            foreach (CLparData item in this.ListLpar)
            {
                if (item.Status != null)
                {
                    // Case-insensitive via ToLower on both sides, and LPARs with a null Status are
                    // skipped. Example: "act" matches "ACT". The returned list holds the stored
                    // LPAR objects.
                    if (item.Status.ToLower() == Status.ToLower())
                    {
                        ret.Add(item);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// LPAR情報の一覧からLPAR状態で検索し、マッチしたLPARの数を返却する。
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public int GetLparNumFromStatus(string Status)
        {
            // -1 only for an empty status argument. A null ListLpar gives 0, because
            // GetLparFromStatus returns an empty list in that case.
            int ret = -1;

            if (this == null)
            {
                return ret;
            }

            if (String.IsNullOrEmpty(Status))
            {
                return ret;
            }
            List<CLparData> Lpars = this.GetLparFromStatus(Status);
            if (Lpars != null)
            {
                ret = Lpars.Count();
            }
            return ret;
        }

        /// <summary>
        /// 物理CPU情報の一覧からプロセッサグループがマッチした物理CPU情報をSchedule、Statusで検索しマッチした数を返却する。
        /// </summary>
        /// <param name="ProcGroupNo"></param>
        /// <returns></returns>
        public int GetSharedCPUs(string ProcGroupNo)
        {
            int ret = 0;
            if (this == null)
            {
                return -1;
            }
            if (this.ListPCpu == null)
            {
                return -1;
            }
            foreach (CPhyCpuData item in this.ListPCpu)
            {
                // A CPU counts toward the group if it belongs to it or has Group "*", so ungrouped
                // CPUs count for every group.
                if (item.Group == "*" || item.Group == ProcGroupNo)
                {
                    if (item.Schedule != null && item.Status != null)
                    {
                        // Only shared-schedule ("s") CPUs in "run" state count,
                        // case-insensitively. Example: Group "*", Schedule "S", Status "RUN"
                        // counts for any ProcGroupNo.
                        if (item.Schedule.ToLower() == "s" && item.Status.ToLower() == "run")
                        {
                            ret += 1;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// COM割り当て情報の一覧からLPARのNOが-1の数を数え返却する。
        /// </summary>
        /// <returns></returns>
        public int GetRemainVCom()
        {
            int ret = 0;
            if (this == null)
            {
                return -1;
            }
            if (this.ListVComAss == null)
            {
                return -1;
            }

            foreach (CVComAssignData item in this.ListVComAss)
            {
                // Counts COM assignment entries whose LparNo is -1. A null list gives -1, while an
                // empty list gives 0.
                if (item.LparNo == -1)
                {
                    ret += 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// 論理CPU情報の一覧からLPARのNOをキーに論理CPUIDフィールド情報を検索しリストで返却する。
        /// </summary>
        /// <param name="LparNo"></param>
        /// <returns></returns>
        public List<CLogCpuIDData> GetLogCpuIDFromNo(int LparNo)
        {

            // Returns the stored entries for one LPAR, not copies. Null list or no matches yield
            // an empty list.
            List<CLogCpuIDData> ret = new List<CLogCpuIDData>();
            if (this == null)
            {
                return ret;
            }
            if (this.ListLCpuID == null)
            {
                return ret;
            }
            foreach (CLogCpuIDData item in this.ListLCpuID)
            {
                if (item.LparNo == LparNo)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// 論理CPU情報の一覧からLPARのNO＝0を指定し論理CPUIDフィールド情報を検索しリストで返却する。
        /// </summary>
        /// <returns></returns>
        public List<CLogCpuIDData> GetLogCpuIDMask()
        {
            // Returns the entries stored under LPAR number 0.
            return this.GetLogCpuIDFromNo(0);
        }

        /// <summary>
        /// 論理CPU情報の一覧からLPARのNO、初期EAXをキーに論理CPUIDフィールド情報を検索し返却する。
        /// </summary>
        /// <param name="LparNo"></param>
        /// <param name="InitEAX"></param>
        /// <returns></returns>
        public CLogCpuIDData GetLogCpuIDFromNoFromEAX(int LparNo, uint InitEAX)
        {
            // Returns null when the LPAR has no entry whose InitEax equals InitEAX.
            // GetLogCpuIDFromNo never returns null, so the loop needs no guard.
            CLogCpuIDData log = null;
            List<CLogCpuIDData> list = this.GetLogCpuIDFromNo(LparNo);
            uint ui;
            foreach (var item in list)
            {

                // InitEax is read as bare hex digits, and a "0x" prefix fails to parse under
                // NumberStyles.HexNumber. Example: "80000001" parses to 2147483649. Unparsable
                // entries are skipped.
                if (UInt32.TryParse(item.InitEax, System.Globalization.NumberStyles.HexNumber, null, out ui))
                {
                    if (ui == InitEAX)
                    {
                        return item;
                    }
                }
            }
            return log;
        }

        /// <summary>
        /// 論理CPU情報の一覧からLPARのNO、，EAXが「1」をキーにEAXの情報を返却する。
        /// </summary>
        /// <param name="LparNo"></param>
        /// <returns></returns>
        public string GetLogCpuSignature(int LparNo)
        {
            // "*" is returned when the list is missing or the LPAR has no entry for leaf 1.
            string Ver = "*";
            if (this == null)
            {
                return Ver;
            }
            if (this.ListLCpuID == null)
            {
                return Ver;
            }


            uint ui;
            foreach (CLogCpuIDData item in this.ListLCpuID)
            {
                // InitEax is parsed as hex, so "1" and "00000001" both select leaf 1. That entry's
                // EAX string is returned as stored.
                if (item.LparNo == LparNo && UInt32.TryParse(item.InitEax, System.Globalization.NumberStyles.HexNumber, null, out ui))
                {
                    if (ui == 1)
                    {
                        Ver = item.EAX;
                        break;
                    }
                }
            }
            return Ver;
        }

        /// <summary>
        /// LPARのリストから、LPARのメモリ割り当て情報のリストを返却する。
        /// </summary>
        /// <returns></returns>
        public List<CNumaMemAssignData> GetNumaMemAssignList()
        {
            // Flattens every LPAR's NUMA memory assignments into one list in LPAR order. Each
            // element is the result of Clone rather than the stored entry.
            List<CNumaMemAssignData> lst = new List<CNumaMemAssignData>();

            if (this.ListLpar != null)
            {
                this.ListLpar.ForEach(x =>
                    {
                        if (x.ListNumaMemAssign != null)
                        {
                            x.ListNumaMemAssign.ForEach(y => 
                                {
                                    lst.Add(y.Clone());
                                });
                        }
                    });
            }
            return lst;
        }

        public int GetUserMemSizeNode(string NodeNo)
        {
            // Delegates to the static CMemAssignData helper with this object's memory assignment
            // list.
            return CMemAssignData.GetUserMemSizeNode(this.ListMemAss, NodeNo);
        }

        public bool EqualsNumaMemAssignList(List<CNumaMemAssignData> lstTarget)
        {
            bool ret = false;

            // Rebuilds the flattened list on every call and compares it with lstTarget through
            // VirtLib.EqualsList.
            ret = VirtLib.EqualsList(this.GetNumaMemAssignList(), lstTarget);

            return ret;
        }


        /// <summary>
        /// Passing -1 checks every LPAR, and any other value checks only LPARs with that number.
        /// </summary>
        public bool isVFActive(int LparNo)
        {
            bool ret = false;
            if (this.ListLpar != null)
            {
                foreach (CLparData item in this.ListLpar)
                {
                    // True as soon as one selected LPAR with Status exactly "ACT" has a logical
                    // NIC whose Vf is "v". Example: LPAR 2 deactivated with a VF NIC gives false
                    // for isVFActive(2).
                    if (LparNo == -1 || item.LparNo == LparNo)
                    {
                        if (item.Status == SHVAL_LPSTA_Act)
                        {
                            if (item.ListLNic != null)
                            {
                                int idx = item.ListLNic.FindIndex(x => x.Vf == SHVAL_VFMODE_vf);
                                if (idx >= 0)
                                {
                                    ret = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 利用可能値リストに設定値はあるか調べて有効化チェック結果を返却する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IsAvailable(string key, string value)
        {
            // Return codes: -3 for an empty key or value, -2 when the key has no available-value
            // entry, -1 when only "*" is allowed, 1 when the value is listed, and 0 otherwise.
            if (string.IsNullOrEmpty(key))
            {
                return -3;  // 引数エラー
            }
            if (string.IsNullOrEmpty(value))
            {
                return -3;  // 引数エラー
            }
            List<string> rtnAva;
            bool ret = GetTargetAvailable(key, out rtnAva);
            if (!ret)
            {
                return -2;    // データ取得異常      厳密にいうと、リスト取得異常だが。
            }
            // Reached only when GetTargetAvailable found the key but the stored values are just
            // "*".
            if (rtnAva.Count == 1 && rtnAva[0] == "*")
            {
                return -1;  // 利用可能値は *のみ：ありえるケース
            }
            // Case-insensitive match. Example: available values ["NIC1","NIC2"] with value "nic2"
            // returns 1, and "NIC3" returns 0.
            int findidx = rtnAva.FindIndex(x => x.ToLower() == value.ToLower());
            if (findidx >= 0)
            {
                return 1; //利用可能値リストあり or 変更不可。それ以外は、0
            }
            return 0;

        }
        /// <summary>
        /// LPARのNOをキーにLPAR情報を検索してvNIC割り当てデバイス種別情報をチェックして
        /// 文字列で返却する。
        /// </summary>
        /// <param name="LparNo"></param>
        /// <returns></returns>
        public string GetVnicDevType(int LparNo)
        {
            /*  vNIC割り当てデバイス種別
                NIC1 : 固定IDモード
                NIC2 : ファンクション位置ID変化モード
                *    : ファンクション位置ID固定＆Hypervisor<V1.1L33の場合NIC2、Hypervisor≧V1.1L33の場合NIC1
                変更されたら絶対エラーになる。
             */

            /*
             LogicalVNICAssignInfo
　            LogicalLPARInfo
             Hypervisor情報の利用可能LAN-IFデバイス種別チェック有効化
             */
            string ret = "";
            // An unknown LPAR number or an empty VNicDevType yields "".
            CLparData lp = this.GetLparFromNo(LparNo);
            if (lp == null)
            {
                return ret;
            }
            string VnicDev = lp.VNicDevType;
            if (String.IsNullOrEmpty(VnicDev))
            {
                return ret;
            }
            // Any explicit value other than "*" is returned unchanged by the final return below.
            if (VnicDev != "*")
            {
                ret = VnicDev;
            }
            else
            {
                // When the VnicDeviceChange facility is enabled, a "*" device type resolves to "".
                if (!isFacEnable(FacilityName.VnicDeviceChange))
                {
                    List<string> defaultValues;

                    // The boolean result is ignored. When VNIC_DEVTYP has no entry, the out list
                    // is ["*"], which has Count 1 and falls through to the blade-kind test.
                    GetTargetAvailable("VNIC_DEVTYP", out defaultValues);
                    // More than one available value leaves the type unresolved and returns "".
                    if (defaultValues.Count == 1)   //変更不可は1
                    {
                        // A single concrete available value is returned as the device type.
                        if (defaultValues[0] != "*")
                        {
                            ret =  defaultValues[0];
                            return ret;
                        }
                        else if (VirtLib.GetBleadTypeKind(this.BladeType) == VirtComConst.Bladetype.BS500 ||
                            VirtLib.GetBleadTypeKind(this.BladeType) == VirtComConst.Bladetype.CB500 ||
                            VirtLib.GetBleadTypeKind(this.BladeType) == VirtComConst.Bladetype.BS2500 ||
                            VirtLib.GetBleadTypeKind(this.BladeType) == VirtComConst.Bladetype.CB2500) // BX900/BX2500/BX900PCI-100G（x86版）またはBX924/BX2500/BX924PCI-100G（x86版）を実装
                        {
                            // Example: VNicDevType "*", facility off, no VNIC_DEVTYP entry, blade
                            // kind BS500: the list is ["*"], so "NIC2" is returned. CB500, BS2500
                            // and CB2500 blades give the same result.
                            ret = SHVAL_VNICDT_NIC2;// "NIC2"; // ファンクション位置IDに依存するモード
                            return ret;
                        }
                        else
                        {
                            // Any other blade kind with only "*" available resolves to "NIC1".
                            ret = SHVAL_VNICDT_NIC1;// "NIC1"; // ファンクション位置IDに依存しないモード
                            return ret;
                        }
                    }
                    else
                    {
                        return ret;
                    }
                }
                else
                {
                    return ret;
                }
            }





            // Only the explicit, non-"*" device type path reaches this line.
            return ret;
        }
        /// <summary>
        /// LPAR情報の一覧から各LPARのメモリ割り当てノード番号を収集したリストを返却する。
        /// ※LPAR情報にはNO、メモリ割り当てノード番号が格納　※仕様に0オントリがないので、必ずNODEは１以上（なかったはず）
        /// </summary>
        /// <returns></returns>
        public List<String> GetNumaMemAssignedNodeNoList()
        {
            // Gathers the NodeNo of every NUMA memory assignment across all LPARs, in LPAR order,
            // through the SaftyAdd extension. A null ListLpar gives an empty list.
            List<string > lst = new List<string>();
            if (this.ListLpar == null)
            {
                return lst;
            }
            this.ListLpar.ForEach(x =>
                {
                    if (x.ListNumaMemAssign != null)
                    {
                        x.ListNumaMemAssign.ForEach( y => 
                            {
                                lst.SaftyAdd(y.NodeNo);
                            });
                    }
                });

            return lst;
        }

        /// <summary>
        /// セキュアモード情報を返却する。
        /// </summary>
        /// <returns></returns>
        public CSecureModeData GetSecMode( string IFName )
        {
            // Returns a Clone of the first entry whose IfName matches exactly. A null list, an
            // empty interface name or no match gives null.
            CSecureModeData rt = null;
            if (this == null)
            {
                return rt;
            }
            if (this.ListSecureMode == null)
            {
                return rt;
            }
            if( string.IsNullOrEmpty( IFName ) ){
                return rt;
            }
            CSecureModeData cfmd = this.ListSecureMode.Find(x => x.IfName == IFName );
            if ( cfmd != null ) {
                rt = cfmd.Clone();
            }
            return rt;
        }

        /// <summary>
        /// LPAR情報の一覧からHBAのAPP_ID判定を返却する。
        /// </summary>
        /// <returns></returns>
        public bool isAssignFiveFx(int LparNo)
        {
            // True when any logical HBA port of the given LPAR maps through its PhyPortID to a
            // physical HBA port whose IsFiveFx() is true.
            bool isAssign = false;

            if (this.ListLpar == null)
            {
                return isAssign;
            }
            // Missing LPAR list, unknown LPAR number or an LPAR without logical HBAs all give
            // false.
            CLparData lp = this.ListLpar.Find(x => x.LparNo == LparNo);
            if (lp == null)
            {
                return isAssign;
            }
            if (lp.ListLHba == null)
            {
                return isAssign;
            }

            int idx = lp.ListLHba.FindIndex(x => 
            {
                // Each logical port is resolved through GetPhyHbaPort(ID). Empty PhyPortIDs and
                // IDs with no physical port resolve to null and do not count.
                CPhyHBAPortData phbap = GetPhyHbaPort(x.PhyPortID);
                return (phbap != null && phbap.IsFiveFx());
            });

            if( idx >= 0 )
            {
                isAssign = true;
            }

            return isAssign;
        }

        #endregion
    }
}
