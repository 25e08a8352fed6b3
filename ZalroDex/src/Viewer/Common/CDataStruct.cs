/*
 * Holds the viewer-side data model for an LPAR: its scalar settings; lists of logical CPU, NIC,
 * HBA, USB, SCSI, iSCSI, EFI boot order, PCI mapping and NUMA memory entries; and its migration
 * detail. ConvFromRsc builds a CLparData from a resource record, and the caller attaches the
 * device lists afterwards. Clone makes a deep copy by cloning each list element and the migration
 * detail. MigraStatus is worked out again on every read from the definition flag, the LPAR status
 * string, the migration sub-status and a WWN summary taken from the HBA WwnStatus strings, and any
 * Unknown result is logged. The other classes are field holders whose Clone is a MemberwiseClone,
 * which is enough because all their fields are strings, numbers or booleans.
 */
using System.Collections.Generic;
using ZalroDex.Resource;
using ZalroDex.Common;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// LPAR情報を保持する
    /// </summary>
    public class CLparData
    {
        /// <summary>LPAR状態ステータス文字列（ACT）</summary>
        public const string STATUS_STR_LPAR_ACT = "ACT";
        /// <summary>LPAR状態ステータス文字列（DEA）</summary>
        public const string STATUS_STR_LPAR_DEA = "DEACT";
        /// <summary>LPAR状態ステータス文字列（FAI）</summary>
        public const string STATUS_STR_LPAR_FAI = "FAILURE";

        /// <summary>WWN状態ステータス文字列（OriginalOnly）</summary>
        public const string WWNSTATUS_STR_ORG = "ORIGINAL";
        /// <summary>WWN状態ステータス文字列（OriginalAndMigration）</summary>
        public const string WWNSTATUS_STR_MIG = "MIGRATION";
        /// <summary>WWN状態ステータス文字列（ExistUnknown）</summary>
        public const string WWNSTATUS_STR_UNK = "UNKNOWN";
        /// <summary>WWN状態ステータス文字列（NoSupport）</summary>
        public const string WWNSTATUS_STR_NON = "*";

        /// <summary>LPARマイグレーション状態</summary>
        public LparMigrationStatus MigraStatus
        {
            // The value is not cached: each read runs the full decision table again, and each read
            // that ends in Unknown writes another warning line to the log.
            get
            {
                // Reads MigraStatusDetail, so it depends on the constructor having created that
                // object and on nothing later setting it to null.
                return GetMigrationStatus();
            }
        }

        /// <summary>	LPAR　ID</summary>
        public string ID;
        /// <summary>	LPAR　番号</summary>
        public int LparNo;
        /// <summary>	ｺﾝﾌｨｸﾞ状態</summary>
        public bool Defined;
        /// <summary>	LPAR　名前</summary>
        public string Name;
        /// <summary>	Status状態</summary>
        public string Status;
        /// <summary>	ﾒﾓﾘｻｲｽﾞ</summary>
        public int MemSize;
        /// <summary>	専用CPU数</summary>
        public int DedCPU;
        /// <summary>	共有CPU数</summary>
        public int ShrCPU;
        /// <summary>	ﾊｲﾊﾟｰｽﾚｯﾄﾞ</summary>
        public int Srv;
        /// <summary>	処理性能均等分散設定ｸﾞﾙｰﾌﾟ№</summary>
        public string ProcGroupNo;
        /// <summary>	連続アイドル状態監視</summary>
        public string IdleDetect;
        /// <summary>	キャッピング制御</summary>
        public string Capping;
        /// <summary>	停止状態制御</summary>
        public string AutoAct;
        /// <summary>	自動起動</summary>
        public string SelAC;
        /// <summary>	筐体内起動制御</summary>
        public string PreBoot;
        /// <summary>	仮想コンソール使用</summary>
        public string VCom;
        /// <summary>	最大同時コンソール接続数</summary>
        public string VComPort;
        /// <summary>	OS種別</summary>
        public OsTypeId OsType;
        /// <summary>	IPアドレス</summary>
        public string IPAddress;
        /// <summary>	ユーザーID</summary>
        public string UserID;
        /// <summary>	パスワード</summary>
        public string Password;
        /// <summary>	強制電源遮断</summary>
        public bool FShutdown;
        /// <summary>世代情報</summary>
        public int Generation;
        /// <summary>	変更フラグ</summary>
        public LparMake ChangeFlg;
        /// <summary>	EFIブートオーダーパス</summary>
        public string EfiBootOrderPath;
        /// <summary>EFIパス更新時刻</summary>
        public string EfiPathUpdateTime;
        /// <summary>	SCSIデータパス</summary>
        public string iSCSIDataPath;
        /// <summary>仮想NIC装置種類</summary>
        public string VNicDevType;
        /// <summary>LPARマイグレーション可否状態</summary>
        public bool MigrationDeny;
        /// <summary>プライマリノード</summary>
        public string PNode;
        /// <summary>プライマリノード設定</summary>
        public string PNodeConf;
        /// <summary>マイグレーションノード</summary>
        public string MNode;
        /// <summary>マイグレーションノード設定</summary>
        public string MNodeConf;
        /// <summary>UUID</summary>
        public string UuID;
        /// <summary>VTx</summary>
        public string Vtx;
        /// <summary>VMNuma</summary>
        public string GuestNuma;
        /// <summary>アイドルモードのLPAR状態</summary>
        public string IdleMode;
        /// <summary>タイムゾーンのLPAR状態</summary>
        public string LparTimeZone;

        /// <summary>論理CPU情報</summary>
        public List<CLogCpuData> ListLCpu;
        /// <summary>論理NIC情報</summary>
        public List<CLogNicPortData> ListLNic;
        /// <summary>論理HBA情報</summary>
        public List<CLogHBAPortData> ListLHba;
        /// <summary>論理USB情報</summary>
        public List<CLogUSBData> ListLUsb;
        /// <summary>論理SCSI情報</summary>
        public List<CLogSCSIData> ListLScsi;
        /// <summary>iSCSI情報</summary>
        public List<CiSCSIData> ListiSCSIData = new List<CiSCSIData>();
        /// <summary>EFIブートオーダー情報</summary>
        public List<CEfiBootOrderData> ListEfiBootOrder = new List<CEfiBootOrderData>();
        /// <summary>デバイスマッピング情報</summary>
        public List<CPciDevMapData> ListDevMap;
        /// <summary>マイグレーション状態情報</summary>
        public CLparMigrationInfoData MigraStatusDetail;
        /// <summary>NUMAメモリアサイン情報</summary>
        public List<CNumaMemAssignData> ListNumaMemAssign;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLparData()
        {
            // Created here so that GetMigrationStatus, isMigFacEnable and Clone can dereference it
            // without checks. Its own constructor supplies an empty facility list and a status
            // object whose sub-status starts at "*", and isEnabled starts false. A new instance
            // therefore reports Unsupport until isEnabled is set.
            this.MigraStatusDetail = new CLparMigrationInfoData();
        }

        /// <summary>
        /// OS種別を文字列で取得する
        /// </summary>
        public string OsTypeStr
        {
            // Read-only and computed from OsType on each access; nothing is stored.
            get
            {
                // Goes through the shared static mapping, so any enum value without a case there
                // is shown as "Unknown".
                return OSType_DtoG(this.OsType);
            }
        }

        /// <summary>
        /// 指定された情報で初期化したCLparDataを返す
        /// </summary>
        /// <param name="l">リソースのLPAR情報</param>
        /// <param name="ObjID">オブジェクトID</param>
        /// <returns>CLparData</returns>
        internal static CLparData ConvFromRsc(CRscLpar l, string ObjID)
        {
            // The object initializer runs after the constructor and field initializers. The result
            // therefore has a fresh MigraStatusDetail and empty ListiSCSIData and
            // ListEfiBootOrder, while ListLCpu, ListLNic, ListLHba, ListLUsb, ListLScsi,
            // ListDevMap and ListNumaMemAssign stay null and ChangeFlg keeps its default. ID comes
            // from ObjID, not from the resource. The caller must attach at least the CPU, NIC, HBA
            // and USB lists before calling Clone, and the NIC and HBA lists before calling the
            // dictionary methods.
            return new CLparData
            {
                ID = ObjID,
                LparNo = l.LparNo,
                Defined = l.isDefine,
                Name = l.LparName,
                Status = l.Status,
                MemSize = l.MemSize,
                DedCPU = l.DedCPU,
                ShrCPU = l.ShrCPU,
                Srv = l.Srv,
                ProcGroupNo = l.ProcGroupNo,
                IdleDetect = l.IdleDetect,
                Capping = l.Capping,
                AutoAct = l.AutoAct,
                SelAC = l.SelAC,
                PreBoot = l.PreBoot,
                VCom = l.VCom,
                VComPort = l.VComPort,
                OsType = l.OsType,
                IPAddress = l.IPAddress,
                UserID = l.UserID,
                Password = l.Password,
                FShutdown = l.FShutdown,
                Generation = l.Generation,
                EfiBootOrderPath = l.EfiBootOrderPath,
                EfiPathUpdateTime = l.EfiPathUpdateTime,
                iSCSIDataPath = l.iSCSIDataPath,
                VNicDevType = l.VNicDevType,
                MigrationDeny = l.MigrationDeny,
                PNode = l.PNode,
                PNodeConf = l.PNodeConf,
                MNode = l.MNode,
                MNodeConf = l.MNodeConf,
                UuID = l.UuID,
                Vtx = l.Vtx,
                GuestNuma = l.GuestNuma,
                IdleMode = l.IdleMode,
                LparTimeZone = l.LparTimeZone
            };
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>コピーし新たに生成したCLparData</returns>
        public CLparData Clone()
        {
            // MemberwiseClone copies every field, so at this point the copy still shares the lists
            // and MigraStatusDetail with the original; the steps below replace each shared
            // reference with a fresh one.
            CLparData obj = this.MemberwiseClone() as CLparData;
            // These four lists are enumerated with no null check, so Clone expects ListLCpu,
            // ListLNic, ListLHba and ListLUsb to be set. Each element is cloned, so changing an
            // element of the copy leaves the original untouched.
            obj.ListLCpu = new List<CLogCpuData>();
            // Order is kept: elements are appended in source order, so index i in the copy matches
            // index i in the original.
            foreach (CLogCpuData data in this.ListLCpu)
            {
                obj.ListLCpu.Add(data.Clone());
            }
            // The NIC entries are copied with their own Clone, which includes the defaults set by
            // their constructor, such as "*" for MacAddr.
            obj.ListLNic = new List<CLogNicPortData>();
            foreach (CLogNicPortData data in this.ListLNic)
            {
                obj.ListLNic.Add(data.Clone());
            }
            // HBA copies keep their WwnStatus strings, so GetWWNStatus, and with it MigraStatus,
            // gives the same result on the copy as on the original.
            obj.ListLHba = new List<CLogHBAPortData>();
            foreach (CLogHBAPortData data in this.ListLHba)
            {
                obj.ListLHba.Add(data.Clone());
            }
            obj.ListLUsb = new List<CLogUSBData>();
            foreach (CLogUSBData data in this.ListLUsb)
            {
                obj.ListLUsb.Add(data.Clone());
            }
            // From here on the lists are optional. When a source list is null, the copy keeps the
            // null that MemberwiseClone gave it instead of an empty list, so callers can still
            // tell an unset list from an empty one.
            if (this.ListLScsi != null)
            {
                obj.ListLScsi = new List<CLogSCSIData>();
                foreach (CLogSCSIData data in this.ListLScsi)
                {
                    obj.ListLScsi.Add(data.Clone());
                }
            }
            // ListiSCSIData starts as an empty list, so it is null only if someone assigned null
            // after construction; the check covers that case.
            if (this.ListiSCSIData != null)
            {
                obj.ListiSCSIData = new List<CiSCSIData>();
                foreach (CiSCSIData data in this.ListiSCSIData)
                {
                    obj.ListiSCSIData.Add(data.Clone());
                }
            }
            if (this.ListEfiBootOrder != null)
            {
                obj.ListEfiBootOrder = new List<CEfiBootOrderData>();
                foreach (CEfiBootOrderData data in this.ListEfiBootOrder)
                {
                    obj.ListEfiBootOrder.Add(data.Clone());
                }
            }
            // PCI mapping entries hold only strings, so the element Clone gives a complete copy.
            if (this.ListDevMap != null)
            {
                obj.ListDevMap = new List<CPciDevMapData>();
                foreach (CPciDevMapData data in this.ListDevMap)
                {
                    obj.ListDevMap.Add(data.Clone());
                }
            }
            // NUMA entries are copied through their own Clone, like the other optional lists.
            if (this.ListNumaMemAssign != null)
            {
                obj.ListNumaMemAssign = new List<CNumaMemAssignData>();
                foreach (CNumaMemAssignData data in this.ListNumaMemAssign)
                {
                    obj.ListNumaMemAssign.Add(data.Clone());
                }
            }
            // The migration detail is copied through its own Clone, which also copies the facility
            // map entries and the status object. This keeps MigraStatus on the copy independent of
            // later changes to the original. It assumes MigraStatusDetail is not null.
            obj.MigraStatusDetail = this.MigraStatusDetail.Clone();
            return obj;
        }

        /// <summary>
        /// LPAR番号とLPAR名称を合わせた文字列
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The number is right-aligned in a width of two with PadLeft. LparNo 3 with Name "web"
            // gives "# 3 : web"; LparNo 12 gives "#12 : web"; PadLeft never truncates, so 123
            // gives "#123 : web".
            return "#" + this.LparNo.ToString().PadLeft(2, ' ') + " : " + this.Name;
        }

        /// <summary>
        /// LPAR情報が保持する論理NIC情報をDictionaryで取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CLogNicPortData> GetLogNicPortDictionary()
        {
            // Keys are the NIC ID strings. Dictionary.Add throws ArgumentException on a duplicate
            // ID and ArgumentNullException on a null ID, so every entry in ListLNic needs a
            // distinct, non-null ID, and ListLNic itself must not be null.
            Dictionary<string, CLogNicPortData> dict = new Dictionary<string, CLogNicPortData>();
            foreach (CLogNicPortData lnic in this.ListLNic)
            {
                // The values are the same objects held in ListLNic, not copies, so changes made
                // through the dictionary show up in the list.
                dict.Add(lnic.ID, lnic);
            }
            // A new dictionary is built on each call; later changes to ListLNic are not reflected
            // in one already returned.
            return dict;
        }
        /// <summary>
        /// LPAR情報が保持する論理HBA情報をDictionaryで取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CLogHBAPortData> GetLogHbaPortDictionary()
        {
            // Same rules as the NIC version: ListLHba must be set, and its IDs must be distinct
            // and non-null, or Add throws.
            Dictionary<string, CLogHBAPortData> dict = new Dictionary<string, CLogHBAPortData>();
            foreach (CLogHBAPortData lhba in this.ListLHba)
            {
                dict.Add(lhba.ID, lhba);
            }
            // Values are shared with ListLHba, so a WwnStatus changed through this dictionary
            // affects GetWWNStatus.
            return dict;
        }
        /// <summary>
        /// OS種別を文字列で取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string OSType_DtoG(OsTypeId type)
        {
            // "Unknown" is the fallback for any OsTypeId value with no case below; the explicit
            // OS_UNKNOWN case gives the same text.
            string str = "Unknown";
            // Only four enum values are mapped. OS_UNSETTED yields "Not Set", which is distinct
            // from the "Unknown" fallback.
            switch (type)
            {
                case OsTypeId.OS_LINUX:
                    str = "Linux";
                    break;

                case OsTypeId.OS_UNKNOWN:
                    str = "Unknown";
                    break;

                case OsTypeId.OS_UNSETTED:
                    str = "Not Set";
                    break;

                case OsTypeId.OS_WINDOWS:
                    str = "Windows";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Migration状態情報を取得する
        /// </summary>
        /// <returns></returns>
        private LparMigrationStatus GetMigrationStatus()
        {
            // ret starts at Unknown. Any path where no inner case matches leaves it there, for
            // example a deactivated LPAR whose sub-status is "ROLLBACK" or "*". The check at the
            // end then logs it.
            LparMigrationStatus ret = LparMigrationStatus.Unknown;
            // When the migration detail is not enabled, the method returns before looking at any
            // other field, so Unsupport comes back without logging, whatever Defined, Status or
            // the HBAs hold.
            if (false == MigraStatusDetail.isEnabled)
            {
                return LparMigrationStatus.Unsupport;
            }
            // Defined true takes the built branch, keyed first on Status and then on the
            // sub-status. Defined false takes the not-built branch, which is keyed only on the
            // sub-status and never reads Status.
            if (this.Defined)
            {//build済
                // Status is matched exactly and case-sensitively against "ACT", "DEACT" and
                // "FAILURE". Anything else, including null, falls to the default arm and gives
                // Unknown.
                switch (this.Status)
                {
                    case STATUS_STR_LPAR_ACT:
                        // For an active LPAR, only sub-status "NONE" looks at the WWN state; every
                        // other sub-status maps straight to a result. For example, Status "ACT"
                        // with sub-status "NORMAL" gives Progress whatever the HBAs hold.
                        switch (this.MigraStatusDetail.LparMigSta.MigSubStatus)
                        {
                            case "NONE":
                                {//稼働：<なし>
                                    // Example: sub-status "NONE" with HBA WwnStatus values
                                    // "ORIGINAL" and "MIGRATION" makes GetWWNStatus return
                                    // OriginalAndMigration, which maps to MigraWWN. With no HBAs,
                                    // NoAssign maps to Activate.
                                    switch (this.GetWWNStatus())
                                    {//WWN状態
                                        case WWNLparStatus.NoAssign:
                                        case WWNLparStatus.OriginalAll:
                                            ret = LparMigrationStatus.Activate;//ACTIVE
                                            break;
                                        case WWNLparStatus.OriginalAndMigration:
                                            ret = LparMigrationStatus.MigraWWN;//MIGRATION
                                            break;
                                        // Any HBA reporting "UNKNOWN" outranks the other states in
                                        // GetWWNStatus and gives UnknownWWN here. Only the active
                                        // branch has a distinct result for this case; the other
                                        // branches turn it into Unknown.
                                        case WWNLparStatus.UnknownExist:
                                            ret = LparMigrationStatus.UnknownWWN;
                                            break;
                                        // GetWWNStatus returns only the four values listed above,
                                        // so this arm is a guard.
                                        default:
                                            ret = LparMigrationStatus.Unknown;
                                            break;
                                    }
                                    break;
                                }
                            // "DAMAGED" maps to Recovery in every branch where it is handled; in
                            // this active branch the WWN state is not checked.
                            case "DAMAGED":
                                {//稼働：復旧
                                    ret = LparMigrationStatus.Recovery;//RECOVERY
                                    break;
                                }
                            // The migration sub-status "FAILURE" maps to MigraFailure. This is
                            // distinct from Failure, which the "FAILURE" LPAR status produces
                            // further down.
                            case "FAILURE":
                                {//稼働：障害
                                    ret = LparMigrationStatus.MigraFailure;//FAILURE
                                    break;
                                }
                            // "NORMAL" and "RECOVERY" both mean a migration step is running and
                            // share the Progress result.
                            case "NORMAL":
                            case "RECOVERY":
                                {//稼働：実行中
                                    ret = LparMigrationStatus.Progress;//PROGRESS
                                    break;
                                }
                            // Rollback and Rollforward can only come from an active LPAR; in the
                            // deactivated and not-built branches these sub-statuses have no case
                            // and end as Unknown.
                            case "ROLLBACK":
                                {//稼働：ロールバック実行中
                                    ret = LparMigrationStatus.Rollback;//ROLLBACK
                                    break;
                                }
                            case "ROLLFORWARD":
                                {//稼働：ロールフォワード実行中
                                    ret = LparMigrationStatus.Rollforward;//ROLLFORWARD
                                    break;
                                }
                            // This covers the initial "*" sub-status too, so an enabled but not
                            // yet filled status object gives Unknown for an active LPAR.
                            default:
                                {
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                                }
                        }
                        break;

                    // For a deactivated LPAR, every handled sub-status also requires the WWN state
                    // to be NoAssign or OriginalAll. Any HBA with "MIGRATION" or "UNKNOWN" turns
                    // the result into Unknown. Example: "DEACT" with "DAMAGED" and all HBAs
                    // "ORIGINAL" gives Recovery.
                    case STATUS_STR_LPAR_DEA:
                        {//停止
                            switch (this.MigraStatusDetail.LparMigSta.MigSubStatus)
                            {
                                // Only this path yields Deactivate: the LPAR is stopped, no
                                // migration is recorded and no migration WWN is present.
                                case "NONE":
                                    {//停止：なし
                                        switch (this.GetWWNStatus())
                                        {//WWN状態
                                            case WWNLparStatus.NoAssign:
                                            case WWNLparStatus.OriginalAll:
                                                ret = LparMigrationStatus.Deactivate;//NORMAL
                                                break;
                                            default:
                                                ret = LparMigrationStatus.Unknown;//Unknown
                                                break;
                                        }
                                        break;
                                    }
                                case "DAMAGED":
                                    {//停止：復旧
                                        switch (this.GetWWNStatus())
                                        {//WWN状態
                                            case WWNLparStatus.NoAssign:
                                            case WWNLparStatus.OriginalAll:
                                                ret = LparMigrationStatus.Recovery;//RECOVERY
                                                break;
                                            default:
                                                ret = LparMigrationStatus.Unknown;//Unknown
                                                break;
                                        }
                                        break;
                                    }
                                // Same sub-status mapping as the active branch, but gated on a WWN
                                // state without migration or unknown entries.
                                case "FAILURE":
                                    {//停止：障害
                                        switch (this.GetWWNStatus())
                                        {//WWN状態
                                            case WWNLparStatus.NoAssign:
                                            case WWNLparStatus.OriginalAll:
                                                ret = LparMigrationStatus.MigraFailure;//FAILURE
                                                break;
                                            default:
                                                ret = LparMigrationStatus.Unknown;//Unknown
                                                break;
                                        }
                                        break;
                                    }
                                // "NORMAL" and "RECOVERY" share the Progress result here as well,
                                // again only when the WWN state is NoAssign or OriginalAll.
                                case "NORMAL":
                                case "RECOVERY":
                                    {//停止：実行中
                                        switch (this.GetWWNStatus())
                                        {//WWN状態
                                            case WWNLparStatus.NoAssign:
                                            case WWNLparStatus.OriginalAll:
                                                ret = LparMigrationStatus.Progress;//PROGRESS
                                                break;
                                            default:
                                                ret = LparMigrationStatus.Unknown;//Unknown
                                                break;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }

                    // An LPAR whose status is "FAILURE" gives Failure for the five sub-statuses
                    // listed below, without reading the WWN state. "ROLLBACK", "ROLLFORWARD", "*"
                    // and any other sub-status give Unknown.
                    case STATUS_STR_LPAR_FAI:
                        {//障害
                            switch (this.MigraStatusDetail.LparMigSta.MigSubStatus)
                            {
                                case "NONE":
                                case "DAMAGED":
                                case "FAILURE":
                                case "NORMAL":
                                case "RECOVERY":
                                    ret = LparMigrationStatus.Failure;//FAILURE
                                    break;
                                default:
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                            }
                            break;
                        }

                    // Any Status other than the three constants, for example an empty string, ends
                    // here.
                    default:
                        ret = LparMigrationStatus.Unknown;//Unknown
                        break;
                }
            }
            else
            {//未構築
                // The not-built branch uses the same table as the deactivated one, except that
                // "NONE" gives Undefine. Example: Defined false, sub-status "NONE" and ListLHba
                // null give NoAssign and then Undefine.
                switch (this.MigraStatusDetail.LparMigSta.MigSubStatus)
                {
                    case "NONE":
                        {//未構築
                            switch (this.GetWWNStatus())
                            {//WWN状態
                                case WWNLparStatus.NoAssign:
                                case WWNLparStatus.OriginalAll:
                                    ret = LparMigrationStatus.Undefine;//Undefine
                                    break;
                                default:
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                            }
                            break;
                        }
                    // Recovery, MigraFailure and Progress below follow the same WWN gate as in the
                    // deactivated branch.
                    case "DAMAGED":
                        {//復旧
                            switch (this.GetWWNStatus())
                            {//WWN状態
                                case WWNLparStatus.NoAssign:
                                case WWNLparStatus.OriginalAll:
                                    ret = LparMigrationStatus.Recovery;//RECOVERY
                                    break;
                                default:
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                            }
                            break;
                        }
                    case "FAILURE":
                        {//障害
                            switch (this.GetWWNStatus())
                            {//WWN状態
                                case WWNLparStatus.NoAssign:
                                case WWNLparStatus.OriginalAll:
                                    ret = LparMigrationStatus.MigraFailure;//FAILURE
                                    break;
                                default:
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                            }
                            break;
                        }
                    case "NORMAL":
                    case "RECOVERY":
                        {//実行中
                            switch (this.GetWWNStatus())
                            {//WWN状態
                                case WWNLparStatus.NoAssign:
                                case WWNLparStatus.OriginalAll:
                                    ret = LparMigrationStatus.Progress;//PROGRESS
                                    break;
                                default:
                                    ret = LparMigrationStatus.Unknown;//Unknown
                                    break;
                            }
                            break;
                        }
                }
            }

            // Every Unknown result is logged at warning level with the inputs that led to it.
            // GetWWNStatus is called again to fill the WWN field, so the HBA list is walked a
            // second time.
            if (ret == LparMigrationStatus.Unknown)
            {//不明状態はログを表示しておく
                VirtLog.DatTrace(LogLevel.Warning,
                    "LPAR ID={0} : define={1} : LPAR Status={2} : MigraMain={3} : MigraSub={4} : WWN={5}",
                    new object[] {ID
                        ,Defined
                        ,Status
                        ,this.MigraStatusDetail.LparMigSta.MigMainStatus
                        ,this.MigraStatusDetail.LparMigSta.MigSubStatus
                        ,this.GetWWNStatus()
                        }
                    );
            }
            // The value is returned whether or not it was logged; callers get Unknown as an
            // ordinary enum value, not as an exception.
            return ret;
        }

        /// <summary>
        /// WWN状態を取得する
        /// </summary>
        /// <returns></returns>
        public WWNLparStatus GetWWNStatus()
        {
            // NoAssign is returned when ListLHba is null or empty, or when every entry is "*" or a
            // string that matches none of the cases.
            WWNLparStatus ret = WWNLparStatus.NoAssign;//何も無い

            if (null != this.ListLHba)
            {//HBA情報がある
                // An empty list skips the counting and keeps NoAssign.
                if (0 < this.ListLHba.Count)
                {//HBA資源があるならば（使わずBuild出来ないけど、念のため）
                    int outmigcount = 0;
                    int outwwncount = 0;
                    int outunkcount = 0;
                    // Each HBA adds to at most one counter. Matching is exact and case-sensitive,
                    // so "original" in lower case counts as nothing, the same as "*".
                    foreach (CLogHBAPortData hba in ListLHba)
                    {//HBA情報の数だけ確認する
                        switch (hba.WwnStatus)
                        {
                            case "*"://NoSupport
                                break;
                            case "ORIGINAL"://OriginalOnly
                                outwwncount++;
                                break;
                            case "MIGRATION"://OriginalAndMigration
                                outmigcount++;
                                break;
                            case "UNKNOWN"://ExistUnknown
                                outunkcount++;
                                break;
                        }
                    }
                    // Priority is UNKNOWN over MIGRATION over ORIGINAL. Example: "ORIGINAL", "*",
                    // "MIGRATION" gives counts 1, 1 and 0, so the result is OriginalAndMigration;
                    // "UNKNOWN" plus "ORIGINAL" gives UnknownExist. NoSupport is never returned by
                    // this method.
                    if (0 < outunkcount)
                    {
                        ret = WWNLparStatus.UnknownExist;
                    }
                    else if (0 < outmigcount)
                    {
                        ret = WWNLparStatus.OriginalAndMigration;
                    }
                    else if (0 < outwwncount)
                    {
                        // OriginalAll needs at least one "ORIGINAL" and no "MIGRATION" or
                        // "UNKNOWN"; "*" entries alongside it do not change the result.
                        ret = WWNLparStatus.OriginalAll;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// マイグレーション機能が有効かを返却する。
        /// </summary>
        /// <returns></returns>
        public bool isMigFacEnable(MigrationFacilityName key)
        {
            //マイグレーション（ホットマイグレーション）の実行可否。
            //ただし、本情報のみで実行判定を行ってはいけない。

            if (!MigraStatusDetail.isEnabled)
            {
                // Returns false when migration detail is disabled, whatever the facility map
                // holds; the other version on CLparMigrationInfoData skips this check.
                return false;
            }
            // A null or empty facility map means no facility can be on, so both cases return false
            // before the search.
            if (null == MigraStatusDetail.ListMigFacMap)
            {
                return false;
            }
            if (0 == MigraStatusDetail.ListMigFacMap.Count)
            {
                return false;
            }
            // Find returns the first entry whose Name equals the enum member name from
            // key.ToString(). The comparison is exact and case-sensitive, and later entries with
            // the same name are ignored.
            CMigrationFacilityMapData obj = MigraStatusDetail.ListMigFacMap.Find(
                x => x.Name == key.ToString());
            // The value is compared to "ON" with case ignored, so "on" and "On" also count. A null
            // Value does not compare equal, so it gives false, as does a missing entry.
            if ((null != obj)
                && (0 == string.Compare(obj.Value, "ON", true)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// LPARのCPU「構成」が「共有」ならばtrueを返す。
        /// </summary>
        /// <returns></returns>
        public bool isSharedCpu()
        {
            //本プロパティはモジュール内部のマイグレーション実行可否判定（MigraEnable）
            //より呼ばれる。
            //本メソッド単体では動的か静的かの判定は行えない。

            bool retBool = false;
            // Only DedCPU is read. DedCPU 0 with ShrCPU 4 gives true, DedCPU 2 gives false
            // whatever ShrCPU holds, and a negative DedCPU also counts as shared.
            if (null != this)
            {
                if(1 > this.DedCPU)
                {
                    retBool = true;
                }
            }
            // false unless the dedicated count is below one.
            return retBool;
        }
    }
    /// <summary>
    /// LPAR論理CPU情報
    /// </summary>
    public class CLogCpuData
    {
        /// <summary>	HVM-IP</summary>
        public string HvmIP;
        /// <summary>	LPAR番号</summary>
        public int LparNo;
        /// <summary>	論理CPU番号</summary>
        public int LCpuNo;
        /// <summary>	状態</summary>
        public string Status;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogCpuData()
        {
        }
        /// <summary>
        /// コピーし新たに生成したCLogCpuDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLogCpuData Clone()
        {
            // A shallow copy is complete here because every field is a string or an int.
            return this.MemberwiseClone() as CLogCpuData;
        }
    }

    /// <summary>
    /// LPAR論理NIC情報
    /// </summary>
    public class CLogNicPortData
    {
        /// <summary>	LPAR　ID</summary>
        public string ID;
        /// <summary>	LPAR　名前</summary>
        public string Name;
        /// <summary>	接続方式</summary>
        public string SchMod;
        /// <summary>	物理ポートID</summary>
        public string PhyPortID;
        /// <summary>	セグメントNo</summary>
        public string SegID;
        /// <summary>	MAC</summary>
        public string MacAddr;
        /// <summary>	状態</summary>
        public string SegStatus;
        /// <summary>	ﾌﾚｰﾑ送受信制御</summary>
        public string SegFilter;
        /// <summary>	ﾎﾟｰﾄ制御状態</summary>
        public string SegPortStatus;
        /// <summary>VLAN装置種別</summary>
        public string VLanMode;
        /// <summary>VLAN-ID情報</summary>
        public string VLanIDs;
        /// <summary>	ﾌﾚｰﾑ受信制御</summary>
        public string Promiscuous;
        /// <summary>VNIC-No</summary>
        public string VNicNum;
        /// <summary>Assign状態</summary>
        public string AssignStatus;
        /// <summary>Remove状態</summary>
        public string RemoveStatus;
        /// <summary>SR-IOVアサインパラメータ</summary>
        public string Vf;
        /// <summary>送受信優先度情報</summary>
        public string Pcp;
        /// <summary>帯域制御情報</summary>
        public string TxRate;

        /// <summary>
        /// 仮想NICかをプロパティ値で判定する
        /// </summary>
        /// <returns></returns>
        public bool isVNic()
        {
            // True when SegID begins with "V". The test is case-sensitive, and SegID must be set
            // because it is dereferenced directly; the constructor leaves it null.
            if (this.SegID.StartsWith("V"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogNicPortData()
        {
            // Defaults so that a NIC built here has display values for the VLAN, receive-mode,
            // MAC, VNIC number and VLAN ID fields. All other strings, including SegID and ID,
            // start as null.
            this.VLanMode = "Undefine";
            this.Promiscuous = "Through";
            this.MacAddr = "*";
            this.VNicNum = "*";
            this.VLanIDs = "*";
        }
        /// <summary>
        /// コピーし新たに生成したCLogNicPortDataを返す
        /// </summary>
        /// <returns></returns>
        public CLogNicPortData Clone()
        {
            // Shallow copy; all fields are strings, so the copy and the original share no mutable
            // state.
            return this.MemberwiseClone() as CLogNicPortData;
        }
    }

    /// <summary>
    /// LPAR論理NIC情報
    /// </summary>
    public class CLogNicInfoData
    {
        /// <summary>	HVM-IP</summary>
        public string HvmIP;
        /// <summary>	LPAR番号</summary>
        public int LparNo;
        /// <summary>VNIC-No</summary>
        public string VNicNum;
        /// <summary>	セグメントNo</summary>
        public string SegmentID;
        /// <summary>	MAC</summary>
        public string MAC;
        /// <summary>VLAN装置種別</summary>
        public string VLanMode;
        /// <summary>VLAN-ID情報</summary>
        public string VLanIDs;
        /// <summary>ﾌﾚｰﾑ受信制御</summary>
        public string Promiscuous;
        /// <summary>SR-IOVアサインパラメータ</summary>
        public string Vf;
        /// <summary>送受信優先度情報</summary>
        public string Pcp;
        /// <summary>帯域制御情報</summary>
        public string TxRate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogNicInfoData()
        {
        }

    }

    /// <summary>
    /// LPAR論理NIC情報
    /// </summary>
    public class CVNicMacAllData
    {
        /// <summary>	HVM-IP</summary>
        public string HvmIP;
        /// <summary>	LPAR番号</summary>
        public int LparNo;
        /// <summary>VNIC-No</summary>
        public string VNicNum;
        /// <summary>	MAC</summary>
        public string MAC;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CVNicMacAllData()
        {
        }

    }

    /// <summary>
    /// LPAR論理HBA情報
    /// </summary>
    public class CLogHBAPortData
    {
        #region WWN状態文字列
        /// <summary>指定されたマイグレーション支援機能をサポートしていません</summary>
        public const string WWNSTATUS_STR_NOSUPPORT = "*";
        /// <summary>ORIGINALのみが存在している</summary>
        public const string WWNSTATUS_STR_ORIGINAL = "ORIGINAL";
        /// <summary>ORIGINALとMIGRATIONが存在している</summary>
        public const string WWNSTATUS_STR_MIGRATION = "MIGRATION";
        /// <summary>不明なWWN種別が存在している</summary>
        public const string WWNSTATUS_STR_UNKNOWN = "UNKNOWN";
        #endregion

        /// <summary>	LPAR　ID</summary>
        public string ID;
        /// <summary>	LPAR　名前</summary>
        public string Name;
        /// <summary>	接続方式</summary>
        public string SchMod;
        /// <summary>	物理ポートID</summary>
        public string PhyPortID;
        /// <summary>	DPL-WWPN</summary>
        public string WWPN;
        /// <summary>	DPL-WWNN</summary>
        public string WWNN;
        /// <summary>	状態とBIOS情報</summary>
        public string PortStatus;
        /// <summary>virtual HBA ID</summary>
        public string VfcId;
        /// <summary>Assign状態</summary>
        public string AssignStatus;
        /// <summary>Remove状態</summary>
        public string RemoveStatus;
        /// <summary>	ﾏｲｸﾞﾚｰｼｮﾝ WWPN</summary>
        public string MgWWPN;
        /// <summary>	ﾏｲｸﾞﾚｰｼｮﾝ WWNN</summary>
        public string MgWWNN;
        /// <summary>ドライバwwpn切り替え対応サポート値</summary>
        public string DriverSupportBit;
        /// <summary>WWN状態</summary>
        public string WwnStatus = WWNSTATUS_STR_NOSUPPORT;
        /// <summary>WWN状態コード</summary>
        public string WwnStatusCode = WWNSTATUS_STR_NOSUPPORT;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogHBAPortData()
        {
        }

        /// <summary>
        /// コピーし新たに生成したCLogHBAPortDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLogHBAPortData Clone()
        {
            // Copies WwnStatus and WwnStatusCode along with the other strings; both start as "*",
            // which GetWWNStatus ignores.
            return this.MemberwiseClone() as CLogHBAPortData;
        }
    }

    /// <summary>
    /// LPAR論理HBA情報
    /// </summary>
    public class CLogHbaInfoData
    {
        /// <summary>	HVM-IP</summary>
        public string HvmIP;
        /// <summary>	LPAR番号</summary>
        public int LparNo;
        /// <summary>	Fibre Channel カードスロット番号</summary>
        public string PciNo;
        /// <summary>	ポート番号</summary>
        public string PortNo;
        /// <summary>	DPL-WWPN</summary>
        public string WWPN;
        /// <summary>	DPL-WWNN</summary>
        public string WWNN;
        /// <summary>	MGR-WWPN</summary>
        public string MgWWPN;
        /// <summary>	MGR-WWNN</summary>
        public string MgWWNN;
        /// <summary>VFC ID情報、除去時に必要</summary>
        public string VfcId;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogHbaInfoData()
        {
        }
    }

    /// <summary>
    /// LPAR論理USB情報
    /// </summary>
    public class CLogUSBData
    {
        /// <summary>	LPAR　ID</summary>
        public string ID;
        /// <summary>	LPAR　名前</summary>
        public string Name;
        /// <summary>	接続方式</summary>
        public string SchMod;
        /// <summary> Assign状態</summary>
        public string AssignStatus;
        /// <summary> Assign状態補足</summary>
        public string StatusEx;
        /// <summary>物理ポートID</summary>
        public string PhyPortID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogUSBData()
        {
        }

        /// <summary>
        /// コピーし新たに生成したCLogUSBDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLogUSBData Clone()
        {
            // Shallow copy is enough; every field is a string.
            return this.MemberwiseClone() as CLogUSBData;
        }
    }

    /// <summary>
    /// LPAR論理SCSI情報
    /// </summary>
    public class CLogSCSIData
    {
        /// <summary>	LPAR　ID</summary>
        public string ID;
        /// <summary>	LPAR　名前</summary>
        public string Name;
        /// <summary>	接続方式</summary>
        public string SchMod;
        /// <summary> Assign状態</summary>
        public string AssignStatus;
        /// <summary> Assign状態補足</summary>
        public string StatusEx;
        /// <summary>物理ポートID</summary>
        public string PhyPortID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogSCSIData()
        {
        }

        /// <summary>
        /// コピーし新たに生成したCLogSCSIDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLogSCSIData Clone()
        {
            // Same shallow copy as the USB entry; every field is a string.
            return this.MemberwiseClone() as CLogSCSIData;
        }
    }

    /// <summary>
    /// PCIデバイス-LPARマッピング情報
    /// </summary>
    public class CPciDevMapData
    {
        /// <summary>装置種別</summary>
        public string DevType;
        /// <summary>接続方式</summary>
        public string SchMode;
        /// <summary>デバイスID</summary>
        public string DevID;
        /// <summary>ホストBIOSロケーション</summary>
        public string Host_Location;
        /// <summary>ホスト状態</summary>
        public string Host_DevStatus;
        /// <summary>ホストログICデバイス：PCI-Segment値</summary>
        public string Host_Seg;
        /// <summary>ホストログICデバイス：PCI-Bus値</summary>
        public string Host_Bus;
        /// <summary>ホストログICデバイス：PCI-Device値</summary>
        public string Host_Dev;
        /// <summary>ホストログICデバイス：PCI-Function値</summary>
        public string Host_Fnc;
        /// <summary>LPAR BIOSロケーション</summary>
        public string Lpar_Location;
        /// <summary>LPAR状態</summary>
        public string Lpar_DevStatus;
        /// <summary>LPARログICデバイス：PCI-Segment値</summary>
        public string Lpar_Seg;
        /// <summary>LPARログICデバイス：PCI-Bus値</summary>
        public string Lpar_Bus;
        /// <summary>LPARログICデバイス：PCI-Device値</summary>
        public string Lpar_Dev;
        /// <summary>LPARログICデバイス：PCI-Function値</summary>
        public string Lpar_Fnc;
        /// <summary>製品のマイグレーション機能サポート状態</summary>
        public string MigrationStatus;
        /// <summary>マッピング状態</summary>
        public string DiffStatus;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPciDevMapData()
        {
        }

        /// <summary>
        /// コピーし新たに生成したCPciDevMapDataを返す。
        /// </summary>
        /// <returns></returns>
        public CPciDevMapData Clone()
        {
            // All PCI location and status fields are strings, so MemberwiseClone fully separates
            // the copy.
            return this.MemberwiseClone() as CPciDevMapData;
        }
    }

    /// <summary>
    /// FC-BF情報
    /// </summary>
    public class CFcBootFuncData
    {
        /// <summary>スロット番号</summary>
        public string Slot;
        /// <summary>ポート番号</summary>
        public string PortNo;
        /// <summary>LPAR番号</summary>
        public int LparNo;
        /// <summary>VFC識別子</summary>
        public string VfcId;
        /// <summary>Boot許可設定</summary>
        public string BootFunc;
        /// <summary>WWN</summary>
        public string WWN;
        /// <summary>LUN</summary>
        public string LuNo;
        /// <summary>コネクションタイプ</summary>
        public string ConType;
        /// <summary>データ転送速度</summary>
        public string DataRate;
        /// <summary>スピンアップディレイ時間</summary>
        public string SpinDelay;
        /// <summary>ログイン時間</summary>
        public string LoginDelay;
        /// <summary>デバイスの永続バインディング</summary>
        public string PersBind;
        /// <summary>マルチホスト向けオプション</summary>
        public string ForcePara;
        /// <summary>起動デバイス選択機能</summary>
        public string SelBootDev;
        /// <summary>Multiple Physical Port情報</summary>
        public string MultiplePortID;
        /// <summary>起動プライオリティ1</summary>
        public string BootDev1;
        /// <summary>起動プライオリティ2</summary>
        public string BootDev2;
        /// <summary>起動プライオリティ3</summary>
        public string BootDev3;
        /// <summary>起動プライオリティ4</summary>
        public string BootDev4;
        /// <summary>起動プライオリティ5</summary>
        public string BootDev5;
        /// <summary>起動プライオリティ6</summary>
        public string BootDev6;
        /// <summary>起動プライオリティ7</summary>
        public string BootDev7;
        /// <summary>起動プライオリティ8</summary>
        public string BootDev8;

        /// <summary>
        /// コピーし新たに生成したCFcBootFuncDataを返す。
        /// </summary>
        /// <returns></returns>
        public CFcBootFuncData Clone()
        {
            // Boot function data holds strings and one int, so a shallow copy is complete.
            return this.MemberwiseClone() as CFcBootFuncData;
        }

    }

    /// <summary>
    /// iSCSI情報
    /// </summary>
    public class CiSCSIData
    {
        /// <summary>LPAR番号</summary>
        public int LparNo;
        /// <summary>イニシエーター名</summary>
        public string InitiatorName;
        /// <summary>iSCSIの状態</summary>
        public string iSCSIStatus;
        /// <summary>MACアドレス</summary>
        public string MacAddress;
        /// <summary>iSCSIの使用可否</summary>
        public string EnableiSCSI;
        /// <summary>DHCPの使用可否</summary>
        public string EnableDHCP;
        /// <summary>使用するCHAP認証形(CHAPタブ)</summary>
        public string CHAPType;
        /// <summary>IPアドレスの設定方法(イニシエーターIPタブ)</summary>
        public string ViaDHCP;
        /// <summary>イニシエーターIPアドレス</summary>
        public string InitiatorIPAddress;
        /// <summary>イニシエーターサブネットマスク</summary>
        public string InitiatorSubnetMask;
        /// <summary>デフォルトゲートウェイ</summary>
        public string Gateway;
        /// <summary>ターゲットの名称</summary>
        public string TargetName;
        /// <summary>ターゲットIPアドレス</summary>
        public string TargetIPAddress;
        /// <summary>ターゲットポート番号</summary>
        public string TargetPort;
        /// <summary>起動先LUN情報</summary>
        public string BootLUN;
        /// <summary>認証ユーザー名</summary>
        public string CHAPName;
        /// <summary>認証パスワード</summary>
        public string CHAPSecret;
        /// <summary>ターゲット認証ユーザー名</summary>
        public string ReverseName;
        /// <summary>ターゲット認証パスワード</summary>
        public string ReverseSecret;
        /// <summary>pingの可否</summary>
        public string Ping;

        /// <summary>
        /// コピーし新たに生成したCiSCSIDataを返す。
        /// </summary>
        /// <returns></returns>
        public CiSCSIData Clone()
        {
            // The copy includes CHAPName, CHAPSecret, ReverseName and ReverseSecret exactly as
            // held.
            return this.MemberwiseClone() as CiSCSIData;
        }
    }

    /// <summary>
    /// EFIブートオーダー情報
    /// </summary>
    public class CEfiBootOrderData
    {
        /// <summary>ブートタイプ番号</summary>
        public int BootNo;
        /// <summary>予定のブートプライオリティ</summary>
        public int BootIndex;
        /// <summary>ブート装置種別</summary>
        public string DevType;
        /// <summary>スロット番号</summary>
        public string SlotNo;
        /// <summary>ポート番号</summary>
        public string PortNo;
        /// <summary>ブートデバイス（WWN or MAC）</summary>
        public string WWNorMAC;
        /// <summary>ブートデバイス（LUN）</summary>
        public string LuNo;
        /// <summary>デバイスパス文字列</summary>
        public string DevPath;
        /// <summary>Segment</summary>
        public string Segment;
        /// <summary>Bus</summary>
        public string BusNo;
        /// <summary>Device</summary>
        public string DevNo;
        /// <summary>Function</summary>
        public string FuncNo;
        /// <summary>エントリタイトル</summary>
        public string BootName;

        /// <summary>
        /// コピーし新たに生成したCEfiBootOrderDataを返す。
        /// </summary>
        /// <returns></returns>
        public CEfiBootOrderData Clone()
        {
            // Shallow copy; BootNo and BootIndex are ints and the rest are strings.
            return MemberwiseClone() as CEfiBootOrderData;
        }
    }

    /// <summary>
    /// 日時情報
    /// </summary>
    public class CDateAndTimeData
    {
        /// <summary>LPAR番号</summary>
        public int LparNo;
        /// <summary>現在時刻</summary>
        public string RtcTime;
        /// <summary>SmaraでセットされたLPAR時刻情報</summary>
        public string SelTime;
        /// <summary>SmaraでセットされたLPAR時刻情報モード</summary>
        public string SelMode;
        /// <summary>選択時刻TimeZone</summary>
        public string SelZone;
        /// <summary>最終起動完了時刻</summary>
        public string LastActTime;
        /// <summary>最終停止完了時刻</summary>
        public string LastDeaTime;
        /// <summary>更新時刻</summary>
        public string LastModifiedTime;
        /// <summary>起動時刻初期値</summary>
        public string InitRtc;
        /// <summary>SMARAで各LPARが動的に保有する時間差情報</summary>
        public string LparRtcDiff;
        /// <summary>SMARAの最終起動時刻と起動完了時刻の差分の処理にかかった時間</summary>
        public string ProcessingTime;
        /// <summary>日時情報が更新された時刻</summary>
        public string UpdateTime;

        /// <summary>
        /// コピーし新たに生成したCDateAndTimeDataを返す。
        /// </summary>
        /// <returns></returns>
        public CDateAndTimeData Clone()
        {
            // Time values are kept as strings and copied as is; no parsing takes place.
            return this.MemberwiseClone() as CDateAndTimeData;
        }
    }

    /// <summary>
    /// LPAR「現在値」監視
    /// </summary>
    public class CLogCpuIDData
    {
        /// <summary>LPAR番号</summary>
        public int LparNo;
        /// <summary>EAX</summary>
        public string InitEax;
        /// <summary>EAX</summary>
        public string EAX;
        /// <summary>EBX</summary>
        public string EBX;
        /// <summary>ECX</summary>
        public string ECX;
        /// <summary>EDX</summary>
        public string EDX;

        /// <summary>
        /// コピーし新たに生成したCLogCpuIDDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLogCpuIDData Clone()
        {
            // Shallow copy of LparNo and the five register strings.
            return this.MemberwiseClone() as CLogCpuIDData;
        }
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (null == this)
            {
                return "";
            }
            // Null or empty register strings are set to "" in the fields themselves, so calling
            // ToString changes the object: afterwards a field that was null reads as "".
            if (string.IsNullOrEmpty(this.InitEax))
            {
                this.InitEax = "";
            }
            if (string.IsNullOrEmpty(this.EAX))
            {
                this.EAX = "";
            }
            if (string.IsNullOrEmpty(this.EBX))
            {
                this.EBX = "";
            }
            if (string.IsNullOrEmpty(this.ECX))
            {
                this.ECX = "";
            }
            if (string.IsNullOrEmpty(this.EDX))
            {
                this.EDX = "";
            }

            // Each value is right-aligned in eight characters and the five are joined with four
            // spaces. Example: InitEax "1" and EAX "ABCD" start with seven spaces then "1", four
            // spaces, four spaces then "ABCD". Values longer than eight characters are not
            // truncated, so columns can shift.
            return 
                this.InitEax.PadLeft(8) + "    " +
                this.EAX.PadLeft(8) + "    " +
                this.EBX.PadLeft(8) + "    " +
                this.ECX.PadLeft(8) + "    " +
                this.EDX.PadLeft(8);
        }
    }

    /// <summary>
    /// マイグレーション情報
    /// </summary>
    public class CLparMigrationInfoData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLparMigrationInfoData()
        {
            // Both members are created here so that Clone and isMigFacEnable can use them without
            // checks; isEnabled keeps its default of false.
            this.ListMigFacMap = new List<CMigrationFacilityMapData>();
            this.LparMigSta = new CLparMigratoinStatusData();
        }
        /// <summary>
        /// コピーし新たに生成したCLparMigrationInfoDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLparMigrationInfoData Clone()
        {
            // MemberwiseClone copies isEnabled; the list and the status object are then replaced
            // so the copy shares no mutable objects with the original.
            CLparMigrationInfoData copyObj = this.MemberwiseClone() as CLparMigrationInfoData;
            copyObj.ListMigFacMap = new List<CMigrationFacilityMapData>();
            // ListMigFacMap is enumerated with no null check, so Clone expects it to be set; the
            // constructor sets it, but the field is public.
            foreach (CMigrationFacilityMapData mapObj in ListMigFacMap)
            {
                copyObj.ListMigFacMap.Add(mapObj.Clone());
            }
            // LparMigSta is copied shallowly through its Clone, which is enough because it holds
            // only strings, ints and booleans.
            copyObj.LparMigSta = this.LparMigSta.Clone();

            return copyObj;
        }
        /// <summary>
        /// マイグレーション支援機能ごとの有効状態情報（ﾊﾟﾗﾒｰﾀ名:設定値）
        /// </summary>
        public List<CMigrationFacilityMapData> ListMigFacMap;
        /// <summary>
        /// LPARのマイグレーション状態管理情報
        /// </summary>
        public CLparMigratoinStatusData LparMigSta;
        /// <summary>
        /// LPARのマイグレーション状態データ情報
        /// </summary>
        public bool isEnabled;

        /// <summary>
        /// Unlike the CLparData version, this does not check isEnabled or treat an empty map
        /// specially; an empty map simply gives false after the loop.
        /// </summary>
        public bool isMigFacEnable(MigrationFacilityName key)
        {
            //マイグレーション（ホットマイグレーション）の実行可否。
            //ただし、本情報のみで実行判定を行ってはいけない。

            if (null == ListMigFacMap)
            {
                return false;
            }

            foreach (CMigrationFacilityMapData mapObj in ListMigFacMap)
            {
                // The loop stops at the first entry whose Name matches the enum member name. If
                // that entry is not "ON", the result is false even when a later entry with the
                // same name is "ON", which matches the Find-based version.
                if (mapObj.Name == key.ToString())
                {
                    // The comparison ignores case, so "on" counts, and a null Value gives false.
                    if (0 == string.Compare(mapObj.Value, "ON", true))
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// マイグレーション支援機能ごとの有効状態情報
    /// </summary>
    public class CMigrationFacilityMapData
    {
        /// <summary>
        /// マイグレーション支援機能ごとの有効状態情報（ﾊﾟﾗﾒｰﾀ名）
        /// </summary>
        public string Name;
        /// <summary>
        /// マイグレーション支援機能ごとの有効状態情報（設定値）
        /// </summary>
        public string Value;

        /// <summary>
        /// コピーし新たに生成したCMigrationFacilityMapDataを返す。
        /// </summary>
        /// <returns></returns>
        public CMigrationFacilityMapData Clone()
        {
            // Name and Value are strings, so a shallow copy is complete.
            return this.MemberwiseClone() as CMigrationFacilityMapData;
        }
    }

    /// <summary>
    /// LPARのマイグレーション状態データ情報
    /// </summary>
    public class CLparMigratoinStatusData
    {
        #region マイグレーション支援機能　実行結果（全体）文字列

        /// <summary>全体実行ステータス：なし</summary>
        public const string MAIN_STATUS_NONE = "NONE";
        /// <summary>全体実行ステータス：実行中</summary>
        public const string MAIN_STATUS_EXECUTING = "EXECUTING";
        /// <summary>全体実行ステータス：失敗</summary>
        public const string MAIN_STATUS_FAILED = "FAILED";
        /// <summary>全体実行ステータス：不明</summary>
        public const string MAIN_STATUS_UNKNOWN = "*";

        /// <summary>実行ステータス（詳細）：なし</summary>
        public const string SUB_STATUS_NONE = "NONE";
        /// <summary>実行ステータス（詳細）：復旧</summary>
        public const string SUB_STATUS_DAMAGED = "DAMAGED";
        /// <summary>実行ステータス（詳細）：障害</summary>
        public const string SUB_STATUS_FAILURE = "FAILURE";
        /// <summary>実行ステータス（詳細）：実行中</summary>
        public const string SUB_STATUS_NORMAL = "NORMAL";
        /// <summary>実行ステータス（詳細）：リカバリ実行中</summary>
        public const string SUB_STATUS_RECOVERY = "RECOVERY";
        /// <summary>実行ステータス（詳細）：ロールバック実行中</summary>
        public const string SUB_STATUS_ROLLBACK = "ROLLBACK";
        /// <summary>実行ステータス（詳細）：ロールフォワード実行中</summary>
        public const string SUB_STATUS_ROLLFORWARD = "ROLLFORWARD";
        /// <summary>実行ステータス（詳細）：不明</summary>
        public const string SUB_STATUS_UNKNOWN = "*";

        /// <summary>実行方式：コンカレントメンテナンス</summary>
        public const string EXEC_METHOD_CMAINTE = "CONCURRENT_MAINTENANCE";
        /// <summary>実行方式：シャットダウン</summary>
        public const string EXEC_METHOD_SHUTDOWN = "SHUTDOWN";
        /// <summary>実行方式：不明</summary>
        public const string EXEC_METHOD_UNKNOWN = "*";

        /// <summary>表示系：移動元</summary>
        public const string SRCDST_SRC = "SOURCE";
        /// <summary>表示系：移動先</summary>
        public const string SRCDST_DST = "DESTINATION";
        /// <summary>表示系：不明</summary>
        public const string SRCDST_UNKNOWN = "*";

        /// <summary>HBAドライバ対応状況：有効</summary>
        public const string HBA_SPTCHK_EBABLE = "Enable";
        /// <summary>HBAドライバ対応状況：無効</summary>
        public const string HBA_SPTCHK_DISABLE = "Disable";
        /// <summary>HBAドライバ対応状況：不明</summary>
        public const string HBA_SPTCHK_UNKNOWN = "*";

        #endregion

        /// <summary>
        /// コピーし新たに生成したCLparMigratoinStatusDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLparMigratoinStatusData Clone()
        {
            // Every field is a string, int or bool, so a shallow copy separates the copy fully;
            // the -1 and "*" defaults are copied as they stand.
            return this.MemberwiseClone() as CLparMigratoinStatusData;
        }
        /// <summary>
        /// 全体実行ステータス ※寸止めに非依存
        /// </summary>
        public string MigMainStatus = MAIN_STATUS_UNKNOWN;
        /// <summary>
        /// 実行ステータス（詳細）
        /// </summary>
        public string MigSubStatus = SUB_STATUS_UNKNOWN;
        /// <summary>
        /// 実行方式
        /// </summary>
        public string MigExecMethod = EXEC_METHOD_UNKNOWN;
        /// <summary>
        /// 表示系
        /// </summary>
        public string MigSrcDst = SRCDST_UNKNOWN;
        /// <summary>
        /// 実行ステージ
        /// </summary>
        public string MigExecStage = SUB_STATUS_UNKNOWN;//注記：未実行時は「*」とする。
        /// <summary>
        /// 実行時間（秒）
        /// </summary>
        public int MigExecTime = -1;
        /// <summary>
        /// タイムアウト（残り値）
        /// </summary>
        public int MigTimeOut = -1;
        /// <summary>
        /// タイムアウト（デフォルト値）
        /// </summary>
        public int MigTimeOutDefault = -1;
        /// <summary>
        /// wwn切り替え制御状態
        /// </summary>
        public string WwnSwStatus = SUB_STATUS_UNKNOWN;
        /// <summary>
        /// wwn切り替え制御実行時間
        /// </summary>
        public int WwnSwExecTime = -1;
        /// <summary>
        /// wwn切り替え制御タイムアウト（残り値）
        /// </summary>
        public int WwnSwTimeOut = -1;
        /// <summary>
        /// wwn切り替え制御タイムアウト（デフォルト値）
        /// </summary>
        public int WwnSwTimeOutDefault = -1;
        /// <summary>
        /// HBAドライバの対応状況ﾁｪｯｸ
        /// </summary>
        public string HbaSptChk = HBA_SPTCHK_UNKNOWN;
        /// <summary>
        /// HBAドライバのログインタイムアウト
        /// </summary>
        public int HbaLoginTimeOut = -1;
        /// <summary>
        /// HBAドライバのログインタイムアウト（デフォルト値）
        /// </summary>
        public int HbaLoginTimeOutDefault = -1;
        /// <summary>
        /// HBAドライバのログイン遅延時間
        /// </summary>
        public int HbaLoginDelayTime = -1;
        /// <summary>
        /// HBAドライバのログイン遅延時間（デフォルト値）
        /// </summary>
        public int HbaLoginDelayTimeDefault = -1;
        /// <summary>
        /// HBAドライバのログアウト遅延時間
        /// </summary>
        public int HbaLogoutDelayTime = -1;
        /// <summary>
        /// HBAドライバのログアウト遅延時間（デフォルト値）
        /// </summary>
        public int HbaLogoutDelayTimeDefault = -1;
        /// <summary>
        /// HBAドライバのコマンドリトライカウント（残り値）
        /// </summary>
        public int HbaCmdRetryCount = -1;
        /// <summary>
        /// HBAドライバのコマンドリトライカウント（デフォルト値）
        /// </summary>
        public int HbaCmdRetryCountDefault = -1;
        /// <summary>
        /// HBAドライバのコマンドリトライ間隔
        /// </summary>
        public int HbaCmdRetryInterval = -1;
        /// <summary>
        /// HBAドライバのコマンドリトライ間隔（デフォルト値）
        /// </summary>
        public int HbaCmdRetryIntervalDefault = -1;
        /// <summary>
        /// VRAM転写可否
        /// </summary>
        public bool VramTransferEnable = true;
        /// <summary>
        /// VRAM転写可否デフォルト値
        /// </summary>
        public bool VramTransferEnableDefault = true;
    }

    /// <summary>
    /// LPARのwwn切り替え制御状態データ情報
    /// </summary>
    public class CLparWwnSwStatusData
    {
        /// <summary>
        /// コピーし新たに生成したCLparWwnSwStatusDataを返す。
        /// </summary>
        /// <returns></returns>
        public CLparWwnSwStatusData Clone()
        {
            // Shallow copy of two status strings and three ints.
            return this.MemberwiseClone() as CLparWwnSwStatusData;
        }
        /// <summary>
        /// wwn切り替え制御状態
        /// </summary>
        public string WwnSwStatus = "*";
        /// <summary>
        /// wwn切り替え制御実行状態
        /// </summary>
        public string WwnSwExecStatus = "*";
        /// <summary>
        /// wwn切り替え制御タイムアウト（残り値）
        /// </summary>
        public int WwnSwTimeOut = -1;
        /// <summary>
        /// wwn切り替え制御実行時間
        /// </summary>
        public int WwnSwExecTime = -1;
        /// <summary>
        /// wwn切り替え制御タイムアウト（デフォルト値）
        /// </summary>
        public int WwnSwTimeOutDefault = -1;
    }

    /// <summary>
    /// LPARマイグレーション処理要求をサポートしているか
    /// </summary>
    public enum LparMigrationStatus
    {
        /// <summary>未設定</summary>
        NotSet = 0,
        /// <summary>サポートされていません。</summary>
        Unsupport,
        /// <summary>未構築中</summary>
        Undefine,
        /// <summary>稼働中</summary>
        Activate,
        /// <summary>停止中</summary>
        Deactivate,
        /// <summary>マイグレーションWWN</summary>
        MigraWWN,
        /// <summary>不明なWWN種別を含んでいる</summary>
        UnknownWWN,
        /// <summary>障害中</summary>
        Failure,
        /// <summary>復旧中</summary>
        Recovery,
        /// <summary>実行中</summary>
        Progress,
        /// <summary>マイグレーション実行中のロールバック</summary>
        Rollback,
        /// <summary>マイグレーション実行中のロールフォワード</summary>
        Rollforward,
        /// <summary>マイグレーション障害状態</summary>
        MigraFailure,
        /// <summary>データ異常状態</summary>
        Unknown
    }

    /// <summary>
    /// LPARのWWN状態
    /// </summary>
    public enum WWNLparStatus
    {
        /// <summary>WWNが存在していたか（PortStatus:"2or18" 取得有無</summary>
        NoAssign = 0,
        /// <summary>指定されたマイグレーション支援機能をサポートしていません</summary>
        NoSupport,
        /// <summary>ORIGINALのみが存在している</summary>
        OriginalAll,
        /// <summary>ORIGINALとMIGRATIONが存在している</summary>
        OriginalAndMigration,
        /// <summary>不明なWWN種別が存在している</summary>
        UnknownExist
    }

    #region 対象機能固有要望（マイグレーション）
    /// <summary>
    /// 予備パス情報
    /// </summary>
    public class CMigraPathData 
    {
        #region field
        /// <summary>
        /// PATH-ID
        /// </summary>
        public string PathID;
        /// <summary>
        /// PCI-Segment値
        /// </summary>
        public string PCI_Seg;
        /// <summary>
        /// PCI-Bus値
        /// </summary>
        public string PCI_Bus;
        /// <summary>
        /// PCI-Device値
        /// </summary>
        public string PCI_Dev;
        /// <summary>
        /// PCI-Function値
        /// </summary>
        public string PCI_Fnc;
        /// <summary>
        /// IP-Address
        /// </summary>
        public string IPAddress;
        /// <summary>
        /// SubMask
        /// </summary>
        public string SubMask;
        /// <summary>
        /// VLAN-ID
        /// </summary>
        public string VLanID;
        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateTime;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// デフォルト
        /// </summary>
        public bool Default;
        /// <summary>
        /// 使用パス判定
        /// </summary>
        public bool isManagePath;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMigraPathData()
        {
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>コピーし新たに生成したCMigraPathData</returns>
        public CMigraPathData Clone()
        {
            // Shallow copy; Default and isManagePath are booleans and the rest are strings.
            return this.MemberwiseClone() as CMigraPathData;
        }

        /// <summary>
        /// PCI情報を連続した文字列化する
        /// </summary>
        /// <returns></returns>
        public string MakePCIAddress() 
        {
            // Starts empty and is returned as "" only by the early exit below.
            string ret = "";
            if (null == this)
            {
                return ret;
            }
            // Each null or empty part is replaced by "*" and the four parts are joined with dots.
            // Example: Seg "0", Bus "3", Dev "" and Fnc null give "0.3.*.*"; with all four unset
            // the result is "*.*.*.*".
            ret = (string.IsNullOrEmpty(this.PCI_Seg) ? "*" : this.PCI_Seg) + "."
                + (string.IsNullOrEmpty(this.PCI_Bus) ? "*" : this.PCI_Bus) + "."
                + (string.IsNullOrEmpty(this.PCI_Dev) ? "*" : this.PCI_Dev) + "."
                + (string.IsNullOrEmpty(this.PCI_Fnc) ? "*" : this.PCI_Fnc);
            // The parts are not padded or checked for format; each one is used as stored.
            return ret;
        }

        /// <summary>
        /// VLANのみのチェック
        /// </summary>
        /// <param name="VlanID"></param>
        /// <returns></returns>
        public static bool isValidVlan(string VlanID)
        {
            //未入力はしょうがない
            if (VlanID == "")
                return true;

            // 入力欄が数値化どうか
            return VirtLib.RangeCheck_I32_LH(VlanID, 1, 4000);
        }
    }
    #endregion 対象機能固有要望（マイグレーション）
}
