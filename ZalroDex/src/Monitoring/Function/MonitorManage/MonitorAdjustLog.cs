/*
 * Declares, in one part of the partial class MonitorAdjustLog, the constants and instance state
 * that its other parts share; no method appears here. The fields fall into groups: the adjust-log
 * mode with work and output file names per mode, HVM identity and log path, physical CPU rates
 * with warning and danger counters, threshold-monitoring switches and settings, and mail-report
 * settings with progress flags. The static using import lets code in this class use
 * MonitorManage's static members without qualifying them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorAdjustLog
    {
        #region 定数
        /// <summary>
        /// The three mode codes are the distinct values 0, 1 and 2; although declared as short,
        /// they widen implicitly to int when assigned to or compared with the int field
        /// adjustLogMode.
        /// </summary>
        private const short ADJUST_LOG_MODE_MINUTES = 0x00;       //調整ログモード：5分
        private const short ADJUST_LOG_MODE_HOUR    = 0x01;       //調整ログモード：1時間
        private const short ADJUST_LOG_MODE_USER    = 0x02;       //調整ログモード：任意
        /// <summary>
        /// Every message text begins with a space; phyMessage alone ends with "is " instead of a
        /// full stop, so any text placed after it continues the sentence.
        /// </summary>
        private const string phyMessage         =" Physical CPU use rate is ";
        private const string phyInsMessage      =" Physical CPU Insuff threshold over.";
        private const string logSerMessage      =" Logical CPU(Resource Base) threshold over.";
        private const string logSysMessage      =" Logical CPU(System Base) threshold over.";
        private const string logInsMessage      =" Logical CPU Insuff threshold over.";
        private const string GrpUsedMessage     =" Processor Group(Group Base) threshold over.";
        private const string GrpSysMessage      =" Processor Group(System Base) threshold over.";
        private const string GrpInsMessage      =" Processor Group Insuff threshold over.";

        #endregion
        #region メンバ
        private DateTime LastUpdateTime;                            //取得時間
        /// <summary>
        /// There is one last-check time per adjust-log mode, so the timing of the 5-minute, 1-hour
        /// and user-defined modes is kept apart.
        /// </summary>
        private DateTime checkLastTimeMinutes;                      //最終チェック実行時刻
        private DateTime checkLastTimeHour;                         //最終チェック実行時刻
        private DateTime checkLastTimeUser;                         //最終チェック実行時刻

        private int                 adjustLogMode;                  //調整ログ作成モード
        /// <summary>
        /// The three work-file-name arrays match the three mode constants one to one.
        /// </summary>
        private string[]            adjustInputFiveAveWorkFileName; //調整ログ作成モードファイル名(某スン/5分間　平均値)
        private string[]            adjustInputHourAveWorkFileName; //調整ログ作成モードファイル名(1時間　平均値)
        private string[]            adjustInputUserAveWorkFileName; //調整ログ作成モードファイル名(任意　平均値)
        private string[]            adjustAveFileName;              // 調整ログ作成FILE名(平均値)

        //validate情報
        private string              sHvmIp;                         //HVM IPアドレス(取得チェック用)
        private string              sHvmName;                       //HVM名(取得チェック用)
        private string              sNowUserAdjustTime;             //現在の間隔計測時刻
        private string              sNextUserAdjustTime;            //次の間隔計算時刻
        private string              sHvmLogPath;                    //hvmログパス

        //物理CPU使用率
        private double              phyCpu;                         //物理CPU使用率
        private double              phyCpuInsuff;                   //物理CPU空き

        //判定回数
        private int                 warningPhyCpuCnt;               //物理CPU使用率警告判定回数
        private int                 warningPhyInsuffCnt;            //物理CPU空き警告判定回数
        private int                 dangerPhyCpuCnt;                //物理CPU使用率危険判定回数
        private int                 dangerPhyInsuffCnt;             //物理CPU空き危険判定回数
        /// <summary>
        /// The two bool flags are kept apart from the four int counters; as fields they start as
        /// false and zero until a method assigns them.
        /// </summary>
        private bool                warningCountOver;               //警告回数超過フラグ
        private bool                dangerCountOver;                //危険回数超過フラグ

        //しきい値監視
        private bool thresholdEnable;
        private string[] thresholdPerEnable;
        private string[] lparThresholdEnables;
        private string[] grpThresholdEnables;
        private int thresholdMode;
        private string[] phyThresholdSettings;
        /// <summary>
        /// These two settings fields are jagged arrays, so each inner array may have its own
        /// length, unlike the flat phyThresholdSettings.
        /// </summary>
        private string[][] logThresholdSettings;
        private string[][] grpThresholdSettings;
        private int thresholdCount;

        //メール送信設定
        private bool mailEnable;                            //メール送信許可
        private string[] mailSettings;                      //メール設定
        private int mailPort;                               //メールポート
        private double mailInterval;                        //メールレポート間隔
        private DateTime nextMailReportTime;                //次回レポート計測時間
        /// <summary>
        /// Unlike mailEnable, the password check setting is held as a string, not a bool.
        /// </summary>
        private string mailPassEnable;                      //メールパスワードチェック
        private bool mailReportingFlg;                      //メールレポート進捗フラグ
        private bool mailReportErrorFlg;                    //メールレポート成否フラグ

                  
        /// <summary>
        /// As a reference-type field, the threshold DataTable is null until some method assigns it.
        /// </summary>
        private DataTable thresholdDt;                      //しきい値情報
        private int ThresholdOverLevel;                     //しきい値判定中レベル
        //ダミーログ作成モード
        private int UserDummyLogWriteMode;                  //ログ書き込みモード
        #endregion
    }
}
