/*
 * Holds the constants, enums and fields of the partial migration form. The constants are process
 * IDs, the display texts for migration methods, actions and shutdown types, LPAR and migration
 * status strings, file-name prefixes for the HVM information exported before (Bf) and after (At) a
 * migration, error messages and image-list keys. The grid-row enums number one continuous grid:
 * chassis rows 0–1, HVM rows 2–9 and LPAR rows 10–20, 21 rows in all, so casting a member to int
 * gives its row index. The fields hold related windows, migration information and view state such
 * as splitter distances.
 */
using System;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行画面の定数・列挙・フィールド定義
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        #region Public Const
        // 処理IDの定義(追加分)
        public const int PROCID_MIGRATION_CANCELMIGRATION = 34;             // マイグレーションキャンセル
        /// <summary>
        /// The process IDs shown here are 27, 28, 29, 31, 32, 33 and 34; 30 is not among them, and
        /// the cancel ID is listed first although it is the highest.
        /// </summary>
        public const int PROCID_MIGRATION_EXPORTHVMINFOBF = 27;             // マイグレーション実行前HVM情報エクスポート
        public const int PROCID_MIGRATION_EXPORTHVMINFOAT = 28;             // マイグレーション実行後HVM情報エクスポート
        public const int PROCID_MIGRATION_DISABLEHBASPTCHK = 29;            // HBAサポートチェック無効化
        public const int PROCID_MIGRATION_SETHBALOGINTIMEOUT = 31;          // HBAログインタイムアウト設定
        public const int PROCID_MIGRATION_SETOPTIONS = 32;                  // マイグレーションオプション設定
        public const int PROCID_MIGRATION_SETVRAMTRANSFERENABLE = 33;       // VRAM転送設定

        // 移行方式(画面表示文字列)
        public const string TYPE_MIGRAMETHOD_ACTIVE = "Concurrent Maintenance";
        /// <summary>
        /// These are user-visible texts and public consts, so rewording one changes what users see,
        /// and every caller that reads it must be rebuilt.
        /// </summary>
        public const string TYPE_MIGRAMETHOD_CONNTEST = "connectivity test";
        public const string TYPE_MIGRAMETHOD_INACTIVE = "shutdown and migration";
        public const string TYPE_MIGRAMETHOD_SHUTDOWNREBOOT = "shutdown and reboot";
        public const string TYPE_MIGRAMETHOD_STANDBYRESUME = "standby and resume";

        // 移行動作
        public const string TYPE_MIGRAACTION_MIGRATIONONLY = "migration only";
        public const string TYPE_MIGRAACTION_REHEARSALONLY = "rehearsal only";
        public const string TYPE_MIGRAACTION_REHEARSALMIGRATION = "rehearsal and migration";

        // シャットダウン方法
        public const string TYPE_SHUTDOWNTYPE_REMOTE = "remote shutdown";
        public const string TYPE_SHUTDOWNTYPE_VPON = "virtual power off";

        // LPAR状態文字列
        public const string STATUS_STR_LPAR_ACT = CLparData.STATUS_STR_LPAR_ACT;
        /// <summary>
        /// These three take their values from CLparData's constants, so the two classes hold the
        /// same text. Because they are consts, a change in CLparData reaches this class only when
        /// it is rebuilt.
        /// </summary>
        public const string STATUS_STR_LPAR_DEA = CLparData.STATUS_STR_LPAR_DEA;
        public const string STATUS_STR_LPAR_FAI = CLparData.STATUS_STR_LPAR_FAI;

        // 移行状態表示文字列
        public const string STR_LPAR_STATUS_ACTWITHWWN = "Activated (WWN)";
        public const string STR_LPAR_STATUS_IMPOSSIBLE = "Migration impossible";
        public const string STR_LPAR_STATUS_MIGRAFAILURE = "Migration failure";
        public const string STR_LPAR_STATUS_MIGRAPROGRESS = "Migration in progress";
        public const string STR_LPAR_STATUS_NEEDEDRECOVERY = "Recovery needed";
        public const string STR_LPAR_STATUS_ROLLBACK = "Rollback";
        public const string STR_LPAR_STATUS_ROLLFORWARD = "Rollforward";
        public const string STR_LPAR_STATUS_UNDEFINED = "Undefined";
        public const string STR_LPAR_STATUS_WWN_MIGRA = "WWN migration";
        public const string STR_LPAR_STATUS_WWN_UNKNOWN = "WWN unknown";

        // ボタン・ラベル表示文字列
        public const string STR_CAPTION_DOMIGRABUTTON_POLICYEDIT = "Edit Policy";
        public const string STR_CAPTION_DOMIGRABUTTON_RECOV = "Recovery";
        public const string STR_CAPTION_DOMIGRABUTTON_REHEARSAL = "Rehearsal";
        public const string STR_CAPTION_DOMIGRABUTTON_SINGLEMIGRA = "Migration";
        public const string STR_LBLTXT_MIGRATITLE_ADDCMAINTE = "Add Concurrent Maintenance Migration";
        public const string STR_LBLTXT_MIGRATITLE_ADDSHUTDOWN = "Add Shutdown Migration";
        public const string STR_LBLTXT_MIGRATITLE_CMAINTE = "Concurrent Maintenance Migration";
        public const string STR_LBLTXT_MIGRATITLE_SHUTDOWN = "Shutdown Migration";
        public const string STR_TLTP_AUTO_SELECTED_LPAR = "The LPAR was selected automatically.";
        public const string STR_TOOLTIP_NotSelectMP = "Select the migration path.";
        public const string STR_TREEVIEW_NODENAME_GROUPNONE = "No Group";
        public const string STR_TREEVIEW_NODENAME_GROUPOTHER = "Other Group";
        public const string STR_TREEVIEW_NODENAME_UNDEFINEDLPAR = "Undefined LPAR";

        // HVM情報ファイルの先頭名
        public const string STR_FILEHEAD_BF_CNF_SRC = "BfMigra_Src_Config";
        /// <summary>
        /// The eight prefixes cover every mix of Bf or At, Src or Dst, and Config or Dump.
        /// </summary>
        public const string STR_FILEHEAD_BF_CNF_DST = "BfMigra_Dst_Config";
        public const string STR_FILEHEAD_BF_DMP_SRC = "BfMigra_Src_Dump";
        public const string STR_FILEHEAD_BF_DMP_DST = "BfMigra_Dst_Dump";
        public const string STR_FILEHEAD_AT_CNF_SRC = "AtMigra_Src_Config";
        public const string STR_FILEHEAD_AT_CNF_DST = "AtMigra_Dst_Config";
        public const string STR_FILEHEAD_AT_DMP_SRC = "AtMigra_Src_Dump";
        public const string STR_FILEHEAD_AT_DMP_DST = "AtMigra_Dst_Dump";

        // エラーメッセージ
        public const string ERR_MSG_MIGRA_NoSupportCMainte = "Concurrent maintenance is not supported.\r\n";
        /// <summary>
        /// These messages end in a CR LF pair, so when several are joined, each one starts on a new
        /// line. The diagnosis-check message below has no line break.
        /// </summary>
        public const string ERR_MSG_MIGRA_NotSelectMP_Src = "The migration path of the source is not selected.\r\n";
        public const string ERR_MSG_MIGRA_NotSelectMP_Dst = "The migration path of the destination is not selected.\r\n";
        public const string ERR_MSG_MIGRA_診断チェックでエラー = "The diagnosis check found an error.";

        // イメージリストのキー
        public const string KEY_IMAGESINDEX_SYSTEM = "SYSTEM";
        /// <summary>
        /// Each key's value equals its constant name after the KEY_IMAGESINDEX_ part; for example,
        /// KEY_IMAGESINDEX_HVM_DSCNT is "HVM_DSCNT".
        /// </summary>
        public const string KEY_IMAGESINDEX_BS320 = "BS320";
        public const string KEY_IMAGESINDEX_BS500 = "BS500";
        public const string KEY_IMAGESINDEX_BS1000 = "BS1000";
        public const string KEY_IMAGESINDEX_BS2000 = "BS2000";
        public const string KEY_IMAGESINDEX_BS2500 = "BS2500";
        public const string KEY_IMAGESINDEX_BSUNKNOWN = "BSUNKNOWN";
        public const string KEY_IMAGESINDEX_HVM = "HVM";
        public const string KEY_IMAGESINDEX_HVM_DSCNT = "HVM_DSCNT";
        public const string KEY_IMAGESINDEX_HVM_IMPOS = "HVM_IMPOS";
        public const string KEY_IMAGESINDEX_HVM_MIGRA = "HVM_MIGRA";
        public const string KEY_IMAGESINDEX_HVM_RECOV = "HVM_RECOV";
        public const string KEY_IMAGESINDEX_HVM_UNDEF = "HVM_UNDEF";
        public const string KEY_IMAGESINDEX_LPAR = "LPAR";
        public const string KEY_IMAGESINDEX_LPAR_ACT = "LPAR_ACT";
        public const string KEY_IMAGESINDEX_LPAR_DEACT = "LPAR_DEACT";
        public const string KEY_IMAGESINDEX_LPAR_FAIL = "LPAR_FAIL";
        public const string KEY_IMAGESINDEX_LPAR_IMPOS = "LPAR_IMPOS";
        public const string KEY_IMAGESINDEX_LPAR_MGFAIL = "LPAR_MGFAIL";
        public const string KEY_IMAGESINDEX_LPAR_MIGRA = "LPAR_MIGRA";
        public const string KEY_IMAGESINDEX_LPAR_RECOV = "LPAR_RECOV";
        public const string KEY_IMAGESINDEX_LPAR_UNDEF = "LPAR_UNDEF";
        public const string KEY_IMAGESINDEX_LPAR_UNKNOWN = "LPAR_UNKNOWN";
        public const string KEY_IMAGESINDEX_WWN_MIGRA = "WWN_MIGRA";
        public const string KEY_IMAGESINDEX_WWN_ROLLBACK = "WWN_ROLLBACK";
        public const string KEY_IMAGESINDEX_WWN_ROLLFORWARD = "WWN_ROLLFORWARD";
        public const string KEY_IMAGESINDEX_WWN_UNKNOWN = "WWN_UNKNOWN";
        #endregion

        #region Private Const
        /// <summary>
        /// OSシャットダウン待ち時間の最小値[ミリ秒]
        /// </summary>
        private long INT_MIN_OSSHUTDOWN_WAITTIME = 60 * 1000;
        #endregion

        #region Enum
        /// <summary>移行情報グリッドの列</summary>
        public enum enumDgvView { Item = 0, Value = 1 }

        /// <summary>移行元情報グリッドの行(シャーシ)</summary>
        public enum enumChassisInfo { ChassisNo = 0, ChassisType = 1 }

        /// <summary>移行元情報グリッドの行(HVM)</summary>
        public enum enumHVMInfo { HvmID = 2, HvmIP = 3, HvmName = 4, TotalCpu = 5, TotalMem = 6, RemainMem = 7, vShield_Version = 8, OperatingMode = 9 }

        /// <summary>移行元情報グリッドの行(LPAR)</summary>
        public enum enumLPARInfo { LparNo = 10, Name = 11, Status = 12, DedCPU = 13, ShrCPU = 14, ProcGroupNo = 15, ProcGroupName = 16, MemSize = 17, OsType = 18, IPAddress = 19, UserID = 20 }

        /// <summary>処理リストの状態番号(MigraProcessStateと同じ値)</summary>
        public enum MigraProcessStateNo { Error = -1, WORKING = 1, COMPLETED = 2 }

        /// <summary>m_iNowOpeProcFlgの添字(ehHvmUpdateStatus / ehCheckLparStatus が書く番号)</summary>
        public enum PROCFLG { REFRESH = 3, DEACTCONF = 2 }
        #endregion

        #region Field
        /// <summary>
        /// Callers assign this after construction and before loading; FormMigrationHistory sets it
        /// to FormMain.fMain before calling LoadMigrationSelection.
        /// </summary>
        public ZalroDex.Planning.UserForm.FormMain m_fmMain = null;     // メイン画面
        public FormMigrationPolicyMain m_fmPolMain = null;                // ポリシー画面
        /// <summary>
        /// Stays null until a comparison window is assigned to it.
        /// </summary>
        private FormMigrationConfigView fmConfig = null;                  // 構成比較画面
        /// <summary>
        /// Each form instance creates its own migration information object when the form is
        /// constructed.
        /// </summary>
        private MmsManegedInfo m_MMSInfo = new MmsManegedInfo();          // 移行管理情報
        /// <summary>
        /// These result fields start at 0 and false until code writes to them.
        /// </summary>
        private uint m_uiErrorCode = 0;                                   // イベントハンドラのエラーコード
        private ZalroDex.Adapter.OS.OsConnectResult m_srErrorCode;                            // OS接続結果
        private bool m_bValue = false;                                    // イベントハンドラのbool結果
        /// <summary>
        /// The LPAR status starts as ELparStatus.UnKnown, not as any real state.
        /// </summary>
        private ELparStatus m_enumLparStatus = ELparStatus.UnKnown;       // LPAR状態
        private bool m_bActive = false;                                   // 保守切替画面か
        private bool m_bEdit = false;                                     // ポリシー編集中か
        private bool m_bStandbyResume = false;                            // スタンバイ/レジューム
        private LPARViewType m_LPARvt;                                    // LPARツリー表示種別
        private int m_iProgressAnimeIndex = 0;                            // 実行中アニメーション番号
        /// <summary>
        /// Both fields refer to the standard cursors that Cursors provides: Default for a left
        /// click and No for an item that cannot be selected.
        /// </summary>
        private Cursor m_LeftClickCursor = Cursors.Default;
        private Cursor m_NoSelectCursor = Cursors.No;
        /// <summary>
        /// The five splitter distances all start at 0 until a value is stored in them.
        /// </summary>
        private int m_SrcSpliterDistanceTV = 0;
        private int m_DstSpliterDistanceTV = 0;
        private int m_SrcSpliterDistanceCmb = 0;
        private int m_DstSpliterDistanceCmb = 0;
        private int m_TrgtSlctSpliterDistance = 0;
        private bool bHVMxxx_Checked = false;
        private bool bTreeViewNotSelect = false;
        /// <summary>
        /// The policy migration timeout starts at 0.
        /// </summary>
        private int _PolicyMigrationTimeout = 0;
        #endregion
    }
}
