/*
 * Plain data classes for HVM values: firmware versions, physical and logical CPUs, memory and
 * device assignments, virtual NIC and FC settings, logs, status, migration state, security
 * settings, certificates and users. None declares methods or constructors, so every member is a
 * public field that callers fill and read directly. Most values, including many that look numeric,
 * are kept as strings, while every LparNo, the core counts and the migration timer values are int.
 * CHvmMigrationInfo is the only class that holds other classes from this file, as three lists.
 */
using System;
using System.Collections.Generic;

namespace ZalroDex.Adapter.HVM
{
    public class CFwVer
    {
        public string Name;
        public string Version;
    }

    public class CBsmConfig
    {
        public string Name;
        public string IP;
        public string PORT;
    }

    /// <summary>
    /// The five position numbers from CPUNo to THREADNo are int, but NODENo, GHZ and Freq are
    /// strings, so comparing or sorting by them numerically needs a parse first.
    /// </summary>
    public class CPhyCpuConfig
    {
        public int CPUNo;
        public int BLADENo;
        public int DIENo;
        public int CORENo;
        public int THREADNo;
        public string STATUS;
        public string STATE;
        public string SchMode;
        public string GHZ;
        public string Group;
        public string RunStatus;
        public string Freq;
        public string NODENo;
    }

    /// <summary>
    /// ProcGroupNo is a string while the three core counts are int; nothing here ties TotalCore to
    /// the sum of ShrCore and DedCore, so any such rule must be kept by whoever fills the fields.
    /// </summary>
    public class CProcGroup
    {
        public string ProcGroupNo;
        public string GroupName;
        public int TotalCore;
        public int ShrCore;
        public int DedCore;
    }

    public class CPhyIoDevAssign
    {
        public string PciNo;
        public string PortNo;
        public int LparNo;
        public string AssignStatus;
        public string RemoveStatus;
        public string StatusEx;
    }

    public class CVnicSegStatus
    {
        public string SegmentID;
        public string Status;
        public string SegFilter;
        public string SegPortStatus;
    }

    /// <summary>
    /// Carries HvmIP next to LparNo and VNicNum, so each MAC record names its own host and does not
    /// depend on the list it sits in.
    /// </summary>
    public class CVnicAllMac
    {
        public string HvmIP;
        public int LparNo;
        public string VNicNum;
        public string MAC;
    }

    public class CVfcDevAssign
    {
        public string PciNo;
        public string PortNo;
        public string VfcID;
        public int LparNo;
        public string Location;
        public string SchMod;
        public string WWPN;
        public string WWNN;
        public string PortStatus;
        public string RemoveStatus;
        public string MgWWPN;
        public string MgWWNN;
        public string DriverSupportBit;
        /// <summary>
        /// WwnStatus and WwnStatusCode start as "*" rather than null, so a record whose status was
        /// never filled still gives a printable, non-empty value; every other string field here
        /// starts as null.
        /// </summary>
        public string WwnStatus = "*";
        public string WwnStatusCode = "*";
    }

    public class CLogCpuConfig
    {
        public int LparNo;
        public int LCpuNo;
        public string Status;
    }

    public class CMemAllocInfo
    {
        public string OrgAddress;
        public int MemSize;
        public int LparNo;
        public string Name;
        public string NodeNo;
    }

    public class CVComAssign
    {
        public int VComNo;
        public string VComPort;
        public int LparNo;
        public string LparName;
    }

    public class CMaxValue
    {
        public string Name;
        public int MaxValue;
    }

    public class CHvmFacilityMap
    {
        public string Name;
        public string Value;
    }

    public class CHvmAvailableList
    {
        public string Name;
        public string List;
    }

    public class CHvmSysLog
    {
        /// <summary>
        /// Type is the only field that is neither string nor int; DateTime is a plain string, not
        /// System.DateTime, so it stays in whatever text form it was assigned and must be parsed
        /// before comparing times.
        /// </summary>
        public GetSysLogType Type;
        public int Number;
        public string DateTime;
        public string Level;
        public string Title;
        public string Contents;
    }

    /// <summary>
    /// Every field is a string, including LastSysLogNo and LastSysLogTime, so counters and times
    /// here need parsing before any arithmetic or ordering.
    /// </summary>
    public class CHvmStatus
    {
        public string CodLicShort;
        public string CodAveCoreShort;
        public string ErrorEvtDetect;
        public string SVPAccess;
        public string BSMAccess;
        public string HAMonitor;
        public string BMC;
        public string InternalPathConnect;
        public string InternalPathLink;
        public string InternalPathPort;
        public string LastSysLogNo;
        public string LastSysLogTime;
        public string CoDLiceShortageCore;
        public string NTP;
    }

    public class CFcBootFunc
    {
        public string HvmIP;

        public string PciNo; // PCI番号
        public string Slot;			// Slot
        public string PortNo;		// ポート番号
        public string VfcId;		// VFC-ID
        public int LparNo;		// LPAR番号
        /// <summary>
        /// The only bool in this class; it starts as false when the object is created.
        /// </summary>
        public bool isClear;		// クリア要求
        public string BootFunc;		// ブート機能
        public string WWN;			// WWN
        public string LuNo;			// LU番号
        public string ConType;		// コネクションオプション
        public string DataRate;		// データレート
        public string SpinDelay;	// スピンアップディレイ
        public string LoginDelay;	// ログインディレイ
        public string PersBind;		// パーシステントバインディング
        public string ForcePara;	// 強制パラレルフラグ
        public string SelBootDev;	// 起動デバイス選択
        public string MultiplePortId;// マルチプルポートID

        /// <summary>
        /// The eight boot devices are separate fields rather than an array, so code that walks them
        /// must name each of BootDev1 to BootDev8, and a ninth device would need a new field.
        /// </summary>
        public string BootDev1;		// 起動デバイス（１）
        public string BootDev2;		// 起動デバイス（２）
        public string BootDev3;		// 起動デバイス（３）
        public string BootDev4;		// 起動デバイス（４）
        public string BootDev5;		// 起動デバイス（５）
        public string BootDev6;		// 起動デバイス（６）
        public string BootDev7;		// 起動デバイス（７）
        public string BootDev8;		// 起動デバイス（８）
    }

    public class CDateAndTime
    {
        public int LparNo;
        public string LparName;
        public string Status;
        public string RtcTime;
        public string SelTime;
        public string SelMode;
        public string SelZone;
        public string LastActTime;
        public string LastDeaTime;
        public string LastModifiedTime;
        public string InitRtc;
        public string LparRtcDiff;
        public string ProcessingTime;
        public string UpdateTime;
    }

    public class CPciDevMap
    {
        /// <summary>
        /// SVPのIP情報を表す
        /// </summary>
        public string HvmIP;
        public int LparNo;

        public string DevType;
        public string SchMode;	// 共有モード
        public string DevID;

        /// <summary>
        /// The Host_ group and the Lpar_ group below hold the same six kinds of value with matching
        /// suffixes, so code can compare one side with the other field by field; MigrationStatus
        /// and DiffStatus belong to neither group.
        /// </summary>
        public string Host_Location;
        public string Host_DevStatus;
        public string Host_Seg;
        public string Host_Bus;
        public string Host_Dev;
        public string Host_Fnc;

        public string Lpar_Location;
        public string Lpar_DevStatus;
        public string Lpar_Seg;
        public string Lpar_Bus;
        public string Lpar_Dev;
        public string Lpar_Fnc;

        public string MigrationStatus;
        public string DiffStatus;
    }

    public class CLogCpuID
    {
        public int LparNo;
        public string InitEax;
        public string EAX;
        public string EBX;
        public string ECX;
        public string EDX;
    }

    public class CHvmMigrationInfo
    {
        /// <summary>
        /// All three lists are created with the object, so callers can Add entries at once without
        /// a null check; a field can still be set to null by assignment.
        /// </summary>
        public List<CLparMigratoinStatus> LparMigSta = new List<CLparMigratoinStatus>();
        public List<CLparWwnSwStatus> LparWwnSwSta = new List<CLparWwnSwStatus>();
        public List<CMigrationFacilityMap> MigFacMap = new List<CMigrationFacilityMap>();
    }

    public class CMigrationFacilityMap
    {
        public string Name;
        public string Value;
    }

    public class CLparMigratoinStatus
    {
        public int LparNo;				// LPAR番号
        public string LparName;			// LPAR名
        public string LparStatus;		// LPARステータス
        public string MigMainStatus;	// LPAR処理ステータスメイン
        public string MigSubStatus;	    // LPAR処理ステータスサブ
        public string MigExecMethod;	// 実行方法
        public string MigSrcDst;		// 実行方法（送信/受信）
        public string MigExecStage;		// 実行ステージ
        public string WwnSwStatus;		// WWN変更状態
        /// <summary>
        /// Every int field from MigExecTime to HbaCmdRetryInterval starts at -1, so a value that
        /// was never assigned reads -1 rather than 0 and can be told apart from a real zero.
        /// </summary>
        public int MigExecTime = -1;		// 実行時間
        public int MigTimeOut = -1;		// タイムアウト値
        public int MigTimeOutDefault = -1;
        public int WwnSwExecTime = -1;		// 実行時間
        public int WwnSwTimeOut = -1;		// タイムアウト値
        public int WwnSwTimeOutDefault = -1;
        public int HbaLoginTimeOut = -1;	// HBAログインタイムアウト
        public int HbaLoginTimeOutDefault = -1;
        public int HbaLoginDelayTime = -1;	// HBAログイン遅延間隔
        public int HbaLogoutDelayTime = -1;	// HBAログアウト遅延間隔
        public int HbaCmdRetryCount = -1;		// HBAコマンド再試行回数
        public int HbaCmdRetryInterval = -1;	// HBAコマンド再試行間隔
        public string HbaSptChk;		// プロダクトIDサポートチェック
        /// <summary>
        /// Starts as true, so an instance built without setting it reports VRAM transfer as
        /// supported.
        /// </summary>
        public bool VramTransferEnable = true; // VRAM転送機能対応有無

    }

    public class CLparWwnSwStatus
    {
        public int LparNo;					// LPAR番号
        public string WwnSwStatus;			// WWN変更状態
        public string WwnSwExecStatus;     // WWN変更実施状態
        /// <summary>
        /// Unlike the same-named fields in CLparMigratoinStatus, these ints have no -1 initializer
        /// and start at 0, so an unset timeout or execution time cannot be told apart from a real
        /// 0.
        /// </summary>
        public int WwnSwTimeOut;			// タイムアウト値
        public int WwnSwExecTime;			// 実行時間
        public int WwnSwTimeOutDefault;		// タイムアウト値（デフォルト）
    }

    public class CHvmSecMode
    {
        public string Name;
        public string Level;
        public string Verify;
        /// <summary>
        /// Sessto is the only int here; Level, Verify and Authentication are strings and are not
        /// checked against any set of allowed values.
        /// </summary>
        public int Sessto;
        public string Authentication;
    }

    public class CHvmCertificate
    {
        public string No;
        public string Version;
        public string SerialNumber;
        public string SignatureAlgorithm;
        public string PublicKeyAlgorithm;
        /// <summary>
        /// Validity bounds are kept as strings, so checking expiry needs a date parse first.
        /// </summary>
        public string ValidityNotBefore;
        public string ValidityNotAfter;
        public string CommonName;
        public string CommonNameSubject;
        public string Country;
        public string StateOrProvince;
        public string Locality;
    }

    public class CHvmSshHostKey
    {
        public string No;
        public string Fingerprint;
    }

    /// <summary>
    /// Has every field of CHvmCertificate except that FilePath takes the place of No; the two types
    /// share no base class, so one cannot be passed where the other is expected.
    /// </summary>
    public class CHvmShCertificate
    {
        public string FilePath;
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
    }

    public class CHvmUserList
    {
        public string No;
        public string Name;
        public string Remain;
        public string LoginValidTime;
    }
}
