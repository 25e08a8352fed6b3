/*
 * Gathers the shared declarations of the migration form: a timeout limit in seconds and
 * milliseconds, a one-bool delegate type, two static lock objects, and the enums and structs that
 * describe migration state, LPAR status, execution kind, list filtering, display and animation
 * modes. The two information-index enums give positions in rows of HVM and LPAR data, and each
 * ends with a Count member equal to its number of columns. MigraRetrySetting and MigraListPara are
 * plain value types: the first holds retry limits, the second the full parameter set for one
 * migration from a source to a destination.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using if_Com = ZalroDex.Common;
using if_MmCon = ZalroDex.Migration.Common;
using ZalroDex.Viewer.Common;
using System.Data.Common;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using ZalroDex.Viewer;

namespace ZalroDex.Migration.UserForm
{
    #region ENUM 情報クラス
    public partial class FormMigrationMain : Form
    {
        public static int INT_MAX_MIGRATION_TIMEOUTs = 3600;
        /// <summary>
        /// Static initializers run in textual order, so this reads 3600 and yields 3600 * 1000 =
        /// 3,600,000; both fields are writable, so assigning the seconds field later does not
        /// update this one.
        /// </summary>
        public static int INT_MAX_MIGRATION_TIMEOUTms = INT_MAX_MIGRATION_TIMEOUTs*1000;



        private delegate void deliShowConfigChange( bool val );



        #endregion // インナークラス

        #region 列挙型

        /// <summary>
        /// Static readonly, so every instance of the form shares these two lock objects and they
        /// can never be reassigned.
        /// </summary>
        private static readonly object syncHandlert = new object();
        private static readonly object lockFmMigraMonList = new object();

        public enum MigraProcessState
        {
            /// <summary>
            /// Error states are negative and Unexecute is zero, which is also the value of
            /// default(MigraProcessState).
            /// </summary>
            ErrorStopping = -2, Error = -1, Unexecute = 0, Processing = 1, Complete = 2, Stopping = 3, Warning = 4
        }

        /// <summary>
        /// Unknown is zero, so an unset MigrationLPARStatus reads as Unknown.
        /// </summary>
        public enum MigrationLPARStatus {   Unknown = 0, Activate = 1, Deactivate = 2, Failure = 3, Undefined = 4, Recovery = 5,
                                            MigraImpossible = 6, MigraProgress = 7, MigraFailure = 8,
                                            WWNMigration = 9,  WWNUnknown = 10, Rollback = 11, Rollforward = 12, ActivateWithWWN = 13
                                        }
                                        
        public enum MigrationExecuteType { Migration = 0, Rehearsal = 1, ConnectivityTest = 2, Recovery = 3, PolicyAdd = 4 };

        /// <summary>
        /// Members after Standard take implicit consecutive values, so ActOnlyEatchProcessorGroup
        /// is 6.
        /// </summary>
        public enum LPARViewType
        {
            Standard = 0,
            RecoveryOnly,
            MigraPossibleOnly,
            EatchProcessorGroup,
            MigraPossibleEatchProcessorGroup,
            ActOnly,
            ActOnlyEatchProcessorGroup
        }

        /// <summary>
        /// Values run from All = 0 to ActiveAndEachProcGrp = 14 with no gaps.
        /// </summary>
        public enum MakeListPolicy
        {
            All = 0,
            Activate,
            Deactivate,
            Failuer,
            Defined,
            Undefined,
            Recovery,
            Impossible,
            DefinedOrRecovery,
            UndefinedAndExcludeRecovery,
            Possible,
            EachProcGrp,
            PossibleAndEachProcGrp,
            UndefinedEachProcGrp,
            ActiveAndEachProcGrp
        }
        #endregion

        #region const

        /// <summary>
        /// Count is 11 and equals the number of real columns, so it can size an array of HVM
        /// fields.
        /// </summary>
        public enum HVMInformationIndex
        {
            ChassisName = 0,
            ChassisType,
            HVMID,
            HVMIP,
            HVMProductName,
            CPU,
            MemoryTotal,
            MemoryRemain,
            MigrationVersion,
            HVMOperatingMode,
            LPARNo,
            Count
        }

        /// <summary>
        /// The first eleven members repeat HVMInformationIndex with the same values, so LPARNo is
        /// 10 in both; the LPAR-only columns run from LPARName = 11 to GuestOS_UserID = 20, which
        /// makes Count 21.
        /// </summary>
        public enum LPARInformationIndex
        {
            ChassisName = 0,
            ChassisType,
            HVMID,
            HVMIP,
            HVMProductName,
            CPU,
            MemoryTotal,
            MemoryRemain,
            MigrationVersion,
            HVMOperatingMode,
            LPARNo,
            LPARName,
            LPARStatus,
            DedCPU,
            ShrCPU,
            ProcessorGroupNo,
            ProcessorGroupName,
            Memory,
            GuestOS_OSType,
            GuestOS_IP,
            GuestOS_UserID,
            Count
        }

        public enum AnimationType
        {
            None = 0,           // アニメ―ションなし
            SingleMigration,    // 単一マイグレーション
            Recovery,           // リカバリ
            Rehearsal,          // リハーサル
            PolicyMigration,    // ポリシーマイグレーション
            ConectivityTest,     // 疎通テスト
            Canceling           // キャンセル処理中
        }
        #endregion const

        /// <summary>
        /// Three count and interval pairs, one per case named in the suffix; because this is a
        /// struct, every field is zero until it is set.
        /// </summary>
        public struct MigraRetrySetting
        {
            public Int64 DumpRetryCount_HvmBusy                ;
            public Int64 DumpRetryInterval_HvmBusy           ;

            public Int64 DumpRetryCount_OtherDump              ;
            public Int64 DumpRetryInterval_OtherDump         ;

            public Int64 DumpRetryCount_Else                   ;
            public Int64 DumpRetryInterval_Else              ;

        }
        /// <summary>
        /// Source and destination each carry chassis, HVM and LPAR data plus a path object; the
        /// other fields are options for the one migration, and unset bools are false and unset ints
        /// are zero.
        /// </summary>
        public struct MigraListPara
        {
            public CChassisData ccdSrc              ;
            public CHvmData chdSrc              ;
            public CLparData cldSrc              ;
            public CChassisData ccdDst              ;
            public CHvmData chdDst              ;
            public CLparData cldDst              ;
            public string MigraType              ;
            public string ActionType              ;
            public bool bAutoShutdown              ;
            public string ShutdownType              ;
            public string ProcGroupNo              ; 
            public if_Com.OsTypeId GuestType              ;
            public string GuestIP              ;
            public string GuestID              ;
            public string GuestPass              ;
            public bool bForced              ;
            public if_MmCon.MmsManegedLpInfo MMSSrcLPARInfo; // #33435対応
            public if_MmCon.AfterHVMAction AfterHvmAction;                      // MVゲスト連携対応
            public CMigraPathData MPSrc              ;      // マイグレパスS
            public CMigraPathData MPDst              ;      // マイグレパスD
            public string PolicyName                 ;      // リカバリ対応（起動中判定）
            public bool IgnoreCPUID                  ;      // CPU世代差対応
            public int MigraTimeout;
            public int HbaLoginTimeout;
            public int HbaLoginDelayTime;
            public int HbaLogoutDelayTime;
            public int HbaCmdRetryCount;
            public int HbaCmdRetryInterval;
            public bool VramTransferEnable;                 // VRAM転送機能追加
        }

    }
}
