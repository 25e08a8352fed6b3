/*
 * Collects shared values: display names and title suffixes, limits, enums for hardware types,
 * relative file and folder names, mode strings, timeouts, and index numbers for statistics
 * categories and thresholds. Every member is a compile-time constant or an enum except
 * TESTDATA_LOCATION. That field is a public static, non-readonly string set during type
 * initialization through VirtInitialValue.GetStringInitialValue under the key "DebugFileLocation".
 */
using System;

namespace ZalroDex.Common {
    public class VirtComConst {
        //システム名
        public const string DefaultSystemName = "All configuration";
        //最大パーティション数
        public const int MaxNumOfLpar = 60;					//偶数に
        // 論理CPU最大値
        public const int MaxNumOfLCpu = 64;
        //1Gバイト
        public const Int64 MEMORY_1G = 1024 * 1024 * 1024;
        //アプリケーション名
        public const string DEF_STR_APPLICATION_NAME = "Virtage Navigator";
        //仮想化プラットフォーム名
        public const string DEF_STR_VIRTAGE_NAME = "Virtage";
        //トライアルバージョン表示、バージョン表示文字列
        public const string DEF_STR_TRIAL = " [Trial Version]";
        //アプリケーション動作モード表示文字列
        public const string DEF_STR_OPEMODE_NORMAL = "";
        /// <summary>
        /// Each of these suffixes starts with a space, which separates it from the text it is
        /// appended to.
        /// </summary>
        public const string DEF_STR_OPEMODE_READONLY = " [参照モード]";
        public const string DEF_STR_OPEMODE_CANTHVM = " [HVM設定不可]";
        public const string DEF_STR_OPEMODE_CANTNAVI = " [Virtage Navigator設定不可]";
        /// <summary>
        /// Members take positional values: BS1000 is 0, BS320 is 5 and Unknown is 11, so inserting
        /// a member renumbers every later one.
        /// </summary>
        public enum Bladetype {
            BS1000 = 0, BS2000_MP, CB2000_MP, BS2000_DP, CB2000_DP, BS320, CB320, BS500, CB500, BS2500, CB2500, Unknown
        };
        /// <summary>
        /// Here BS320 is 3 and Unknown is 9. The same member name carries different numbers in
        /// these three enums, so convert between them by name rather than by integer cast.
        /// </summary>
        public enum Chassietype {
            BS1000 = 0, BS2000, CB2000, BS320, CB320, BS500, CB500, BS2500, CB2500, Unknown
        };
        /// <summary>
        /// In this enum BS320 is 2 and Unknown is 5.
        /// </summary>
        public enum BladeKind{
            BS1000 = 0, BS2000, BS320, BS500, BS2500, Unknown
        };
        //VGの更新モードのデバッグ切り替え用
        public static String TESTDATA_LOCATION = VirtInitialValue.GetStringInitialValue("DebugFileLocation", VirtLib.GetFullPathByExeDir("\\..\\TestData"));

        /// <summary>
        /// 300000 ms is 5 minutes.
        /// </summary>
        public const Int32 WaitForExitTOMilliseconds = 300000;
        // APP出力ログ フォルダ
        // APP DEBUG log folder
        public const String LOG_LOCATION = @"\..\StatInfSv";
        /// <summary>
        /// These three start with a backslash while TMP_LOCATION_DUMMY below does not, so code that
        /// joins them to a directory must handle the two forms differently.
        /// </summary>
        public const String TMP_LOCATION = @"\..\TmpData";
        public const String TMP_LOCATION_DUMMY = @"..\tmpData";
        public const String REC_LOCATION = @"\..\RscData";
        //対Perlコマンド mode関連
        public const String HVMSH_MODE_UDP = "udp";
        public const String HVMSH_MODE_TCP = "tcp";
        public const String HVMSH_MODE_TLS = "tls";
        public const String HVMSH_MODE_AUTO = "auto";
        //カレントディレクトリからの相対パス
        public const String THRESHOLD_SETTING_NAME = "ThresholdSetting.csv";
        //カレントディレクトリからの相対パス
        public const String LPAR_NAME_FILE = "LparName.csv";
        //カレントディレクトリからの相対パス
        public const String GROUP_NAME_FILE = "GroupName.csv";
        //カレントディレクトリからの相対パス
        public const String LPAR_COLOR_FILE = "LClr.nmc";
        //カレントディレクトリからの相対パス
        public const String PROC_COLOR_FILE = "PClr.nmc";
        //カレントディレクトリからの相対パス
        public const String GROUP_COLOR_FILE = "GClr.nmc";
        //カレントディレクトリからの相対パス
        public const String NIC_COLOR_FILE = "NClr.nmc";
        //カレントディレクトリからの相対パス
        public const String HBA_COLOR_FILE = "HClr.nmc";
        public const String SUB_COLOR_FILE = "SClr.nmc";
        public const String OTHER_COLOR_FILE = "OClr.nmc";
        //取得できる最大のHistory数(80000起動 単位はword×個数
        public const UInt64 MaxHistoryDataCnt = 80000L;
        //全体情報閲覧モードでは表示のみできることを知らせる
        public const string RefErrMsg = "The input value cannnot be set for the HVM because the Operation Mode is set to Reference.\r\nWhen you change values, set the Operation Mode to Normal.";

        //Status文字列
        public const String TroubleErrorStr = "Error";
        public const String TroubleRunStr = "Run";
        public const String TroubleStopStr = "Stop";

        /// <summary>
        /// These timeouts count seconds, unlike WaitForExitTOMilliseconds above; 60 here equals
        /// 60000 in that unit.
        /// </summary>
        public const int OsShutdownResponseTimeoutSec = 60;

        public const int OsLoginResponseTimeoutSec = 30;

        public const int OsStatisticsResponseTimeoutSec = 60;
        public const int HVMConsoleResponseTimeoutSec = 30;
        public const int FwKeyCheckResponseTimeoutSec = 30;
        /// <summary>
        /// Values are explicit, so each member keeps its number even if the order changes.
        /// </summary>
        public enum EachCpuMode {
            EachCpu = 0,
            PhysicalInterrupt = 1,
            LogicalDetail = 2,
            LogicalCpuDetail = 3,
            LogicalCpuFastAve = 4,
        }
        /// <summary>
        /// Category indices run from 0 to 11 without gaps, with the two detail indices below as 10
        /// and 11.
        /// </summary>
        public const int SYSTEM_HEADER_INDEX = 0;
        public const int LPAR_HEADER_INDEX = 1;
        public const int LPAR_DATA_INDEX = 2;
        public const int PHYSICAL_CPU_INDEX = 3;
        public const int PHYSICAL_GROUP_INDEX = 4;
        public const int LOGICAL_GROUP_INDEX = 5;
        public const int PHYSICAL_NIC_INDEX = 6;
        public const int LOGICAL_NIC_INDEX = 7;
        public const int PHYSICAL_HBA_INDEX = 8;
        public const int LOGICAL_HBA_INDEX = 9;

        public const int PHYSICAL_CPU_DETAIL_INDEX = 10;
        public const int LOGICAL_CPU_DETAIL_INDEX = 11;

        /// <summary>
        /// Threshold indices form a separate series from 0 to 7 that reuses the numbers above: 2 is
        /// LPAR_DATA_INDEX there and LOGICAL_SERVICE_THRESHOLD_INDEX here.
        /// </summary>
        public const int PHYSICAL_THRESHOLD_INDEX = 0;
        public const int PHYSICAL_INSUFF_THRESHOLD_INDEX = 1;
        public const int LOGICAL_SERVICE_THRESHOLD_INDEX = 2;
        public const int LOGICAL_SYSTEM_THRESHOLD_INDEX = 3;
        public const int LOGICAL_INSUFF_THRESHOLD_INDEX = 4;
        public const int GROUP_USED_THRESHOLD_INDEX = 5;
        public const int GROUP_SYSTEM_THRESHOLD_INDEX = 6;
        public const int GROUP_INSUFF_THRESHOLD_INDEX = 7;
        public const int THRESHOLD_MODE_ONE = 1;
        public const int THRESHOLD_MODE_TWO = 2;
        /// <summary>
        /// Level values rise from 0 for normal to 2 for error.
        /// </summary>
        public const int THRESHOLD_LEVEL_NORMAL = 0;
        public const int THRESHOLD_LEVEL_CAUTION = 1;
        public const int THRESHOLD_LEVEL_ERROR = 2;

        //対Virtual Statistics CollectorコマンドのTarget関連

        //ファイル名
        public const String MODE_SYS_HEAD_NAME = "SYSTEM_CPU";
        public const String MODE_LPAR_HEAD_NAME = "LPAR_CPU";
        public const String MODE_LPAR_DATA_NAME = "LOGICAL_CPU";
        public const String MODE_PHY_GROUP_NAME = "PHYSICAL_GROUP";
        public const String MODE_LOG_GROUP_NAME = "LOGICAL_GROUP";
        public const String MODE_PHY_NIC_NAME = "PHYSICAL_NIC";
        public const String MODE_LOG_NIC_NAME = "LOGICAL_NIC";
        public const String MODE_PHY_HBA_NAME = "PHYSICAL_HBA";
        public const String MODE_LOG_HBA_NAME = "LOGICAL_HBA";
        //サンプリング種類名　
        public const String TYPE_INTERVAL_NAME = "Interval";
        public const String TYPE_MIN_NAME = "5Minutes";
        public const String TYPE_HOUR_NAME = "1Hour";
        public const String TYPE_USER_NAME = "User";

        //KVM表示モード
        public const string KVM_MODE_ReClient = "ReClient";
        public const string KVM_MODE_JavaApp = "Java";

        //保守機能名
        public const String NAME_LIVMIGRA = "Concurrent Maintenance";
        /// <summary>
        /// Nested relative folders, each inside the one before, all starting one level up.
        /// </summary>
        public const String MIG_MON_DIR = @"..\MigrationData";
        public const String MIG_MON_HVM_DIR = @"..\MigrationData\MonData";
        public const String MIG_MON_HVM_TMP_DIR = @"..\MigrationData\MonData\Tmp";

        /// <summary>
        /// KVM接続方法列挙
        /// </summary>
        public enum eKvmMode {
            /// <summary>
            /// Unknown is 0, so a field of this type that was never assigned, such as
            /// CBladeCC.KvmMode, reads as Unknown.
            /// </summary>
            Unknown = 0,
            ReClient,		// re:Client
            Web				// Web
        }
        public enum eKvmLoginMode {
            /// <summary>
            /// As with eKvmMode, a default-initialized value is Unknown.
            /// </summary>
            Unknown = 0,	// 備考：無効な値
            Auto, 			// ユーザ登録定義有(自動でログイン)
            Manual			// ユーザ登録定義無(手動でログイン)
        }

    }
}
