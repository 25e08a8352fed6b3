/*
 * Routes log messages from the rest of the program into a set of rotating log files, one per
 * subsystem, plus a shared error log and a shared trace log. A lazily created singleton builds all
 * nineteen LogFileMng instances once, in a log folder beside the executable, and each of them
 * takes a size limit and a generation limit. Callers use the static XxxTrace wrappers. These
 * prefix the caller's method name and line, then go through Trace, which checks the static
 * IsLogging gate and picks the manager. SpecTraceInternal then formats one header line and fans
 * the message out by comparing its level against three thresholds. Exceptions are flattened to
 * text by GetExceptionMsg, and any failure inside logging is swallowed rather than passed back to
 * the caller.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Net;

namespace ZalroDex.Common
{
	/// <summary>
	/// ログ機能。
	/// シングルトン。
	/// </summary>
	public class VirtLog
	{

        #region 定数定義entry．

        /// <summary>規定ログファイルサイズ上限１MB。</summary>
		private const long MaxFileSizeDef = 1048576;

		/// <summary>規定ログファイル世代数。</summary>
		private const long MaxGenerationDef = 5;

		/// <summary>ADP-SNMPログ規定ファイルサイズ。</summary>
		private const long Def_MaxFileSizeAdpSNM = 10485760;

		/// <summary>ADP-SNMPログ最小ファイルサイズ。</summary>
		private const long Min_MaxFileSizeAdpSNM = 1024;

		/// <summary>ADP-SNMPログ最大ファイルサイズ。</summary>
		private const long Max_MaxFileSizeAdpSNM = 1073741824;

		/// <summary>ADP-SNMPログ規定世代数。</summary>
		private const long Def_MaxGenerationAdpSNM = 60;

		/// <summary>ADP-SNMPログ最小世代数。</summary>
		private const long Min_MaxGenerationAdpSNM = 2;

		/// <summary>ADP-SNMPログ最大世代数。</summary>
		private const long Max_MaxGenerationAdpSNM = 1000;

		/// <summary>ログファイル出力先(実行ファイルの存在場所からの相対パス)</summary>
		private const string LogLocation = "\\..\\log";

		/// <summary>ログ種別</summary>
		public const string logNameErr = "Error";
		/// <summary>
		/// These names become the first LogFileMng constructor argument, one per log. The error
		/// name is paired with ErrLog and the trace name with TrcLog; the rest pair with the
		/// subsystem logs of the same stem.
		/// </summary>
		public const string logNameTrc = "Trace";
		public const string logNameOpe = "Operation";
		public const string logNameUim = "UiMng";
		public const string logNameUsr = "User";
		public const string logNameSrv = "Service";
		public const string logNameMda = "MonitorData";
		public const string logNameDat = "DataMng";
		public const string logNameAdpHvm = "AdpHvm";
		public const string logNameAdpMig = "AdpMig";
		public const string logNameAdpOs = "AdpOs";
		public const string logNameAdpSvp = "AdpSvp";
		public const string logNameAdpHttp = "AdpHttp";
		public const string logNameAdpTcp = "AdpTcp";
		public const string logNameMigChk = "MigChk";
		public const string logNameMho = "Monitor";
		public const string logNameMmd = "MigMonitor";
		public const string logNameAdpSnm = "AdpSnm";
		public const string logNameOpeCld = "OpeCld";

		/// <summary>
		/// Separator written raw, with no header, to every log by WriteLogStartMassage. It already
		/// ends in a newline, so entries written after it start on a fresh line.
		/// </summary>
		private const string StartLine = "***************************************\n";

        #endregion

        #region メンバ変数entry．

        /// <summary>
        /// Marked volatile so that the unlocked null check in Instance reads the field fresh. A
        /// thread that sees it as non-null then uses the published object instead of a cached read.
        /// </summary>
        static volatile VirtLog instance;
		/// <summary>
		/// Lock used only while the singleton is first created. Logging itself takes no lock here,
		/// so serialising writes to a file is left to LogFileMng.
		/// </summary>
		static object syncObj = new object();

        #endregion

        #region プロパティentry．

        /// <summary>
        ///　ログ出力中フラグ
        /// </summary>
        public static bool IsLogging { get; set; }

		/// <summary>
		/// ログファイル最大サイズ
		/// </summary>
		public long MaxFileSize { get; set; }

		/// <summary>
		/// ログファイルの世代数の上限値
		/// </summary>
		public long MaxGeneration { get; set; }

        /// <summary>
        /// ログファイル分割フラグ
        /// </summary>
        private bool ExtendLogMode { get; set; }

        /// <summary>
        /// エラーログ管理機能
        /// </summary>
        private LogFileMng ErrLog { get; set; }

        /// <summary>
		/// トレースログ管理機能
		/// </summary>
		private LogFileMng TrcLog { get; set; }
        
        /// <summary>
		/// オペレーションログ管理機能
		/// </summary>
		private LogFileMng OpeLog { get; set; }

        /// <summary>
		/// UI管理機能ログ管理機能
		/// </summary>
		private LogFileMng UimLog { get; set; }

        /// <summary>
		/// ユーザ管理機能ログ管理機能
		/// </summary>
		private LogFileMng UsrLog { get; set; }

        /// <summary>
		/// サービスログ管理機能
		/// </summary>
		private LogFileMng SrvLog { get; set; }

        /// <summary>
		/// モニタ情報ログ管理機能
		/// </summary>
		private LogFileMng MdaLog { get; set; }

        /// <summary>
		/// データ管理ログ管理機能
		/// </summary>
		private LogFileMng DatLog { get; set; }

        /// <summary>
		/// HVMアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpHvmLog { get; set; }

        /// <summary>
		/// 移行アダプタログ管理機能
		/// </summary>
		private LogFileMng AdpMigLog { get; set; }

        /// <summary>
		/// OSアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpOsLog { get; set; }

        /// <summary>
		/// SVPアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpSvpLog { get; set; }

        /// <summary>
		/// HTTPアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpHttpLog { get; set; }

        /// <summary>
		/// TCPアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpTcpLog { get; set; }

        /// <summary>
		/// 移行可否チェックログ管理機能
		/// </summary>
		private LogFileMng MigChkLog { get; set; }

        /// <summary>
		/// 監視プロセスログ管理機能
		/// </summary>
		private LogFileMng MhoLog { get; set; }

        /// <summary>
		/// 移行監視プロセスログ管理機能
		/// </summary>
		private LogFileMng MmdLog { get; set; }

        /// <summary>
		/// SNMPアダプタログ管理機能
		/// </summary>
		private LogFileMng AdpSnmLog { get; set; }

        /// <summary>
		/// OSアダプタ(クラウド処理部)ログ管理機能
		/// </summary>
		private LogFileMng OpeCldLog { get; set; }

        /// <summary>
        /// ログファイル出力先フォルダ
        /// </summary>
        public string baseFilePath { get; private set; }

        /// <summary>
        /// 各種ログの出力レベル
        /// </summary>
        public LogLevel LevelSpecific { get; private set; }

        /// <summary>
        /// エラーログの出力レベル
        /// </summary>
        public LogLevel LevelError { get; private set; }

        /// <summary>
        /// トレースログの出力レベル
        /// </summary>
        public LogLevel LevelTrace { get; private set; }

        #endregion

        #region コンストラクタentry．

        /// <summary>
        /// Private, so the only way to get an instance is the Instance property, which runs this
        /// once per process. The folder must exist before any LogFileMng is built, and every log
        /// field is assigned before the constructor returns. Later methods dereference those fields
        /// without null checks.
        /// </summary>
        private VirtLog()
		{

			// エラーレベルは、エラーレベルログのみに出力する
			// 初期設定は以下のとおり。
			FileInfo fileInfoThis = new FileInfo(Application.ExecutablePath);
			// The log folder is the executable's parent directory plus "log": an executable in
			// X\bin resolves to X\log. GetFullPath collapses the "..", so baseFilePath holds a
			// normalised absolute path.
			this.baseFilePath		= Path.GetFullPath( fileInfoThis.DirectoryName  + LogLocation );

			DirectoryInfo dirInfoThis = new DirectoryInfo(this.baseFilePath );
			// The folder is created before the managers are constructed, so each LogFileMng
			// receives a path that exists. Create also makes any missing parent folders.
			if (!dirInfoThis.Exists)
			{
				dirInfoThis.Create();
			}

            // Threshold for the per-subsystem logs, compared in SpecTraceInternal. A message is
            // written to its own log only when its level is at or below this value in LogLevel's
            // order. SetLogLevel is the only thing that changes it later.
            this.LevelSpecific	= LogLevel.Info;

			// The error log and trace log each have their own threshold, and no setter changes
			// them. With these defaults, the error log gets only messages whose level sorts at or
			// before Error, and the trace log gets everything up to Debug.
			this.LevelError	= LogLevel.Error;
			this.LevelTrace	= LogLevel.Debug;

             // These defaults (1048576 is 1024 × 1024, and five generations) are handed to every
             // manager. The only exception is the SNMP adapter log when its saved state is read
             // successfully.
             MaxFileSize = VirtLog.MaxFileSizeDef;
              MaxGeneration = VirtLog.MaxGenerationDef;

             // Because this is set just before the test below, construction goes through the else
             // branch. That branch passes the extra generation and mode arguments to LogFileMng.
             ExtendLogMode = true;

             if(!ExtendLogMode)
             {

                 // 各種ログ インスタンス生成
                ErrLog      = new LogFileMng(logNameErr,       this.baseFilePath, MaxFileSize, MaxGeneration);
                TrcLog      = new LogFileMng(logNameTrc,       this.baseFilePath, MaxFileSize, MaxGeneration);
                OpeLog      = new LogFileMng(logNameOpe,       this.baseFilePath, MaxFileSize, MaxGeneration);
    			UimLog      = new LogFileMng(logNameUim,       this.baseFilePath, MaxFileSize, MaxGeneration);
                UsrLog      = new LogFileMng(logNameUsr,       this.baseFilePath, MaxFileSize, MaxGeneration);
                SrvLog      = new LogFileMng(logNameSrv,       this.baseFilePath, MaxFileSize, MaxGeneration);
                MdaLog      = new LogFileMng(logNameMda,       this.baseFilePath, MaxFileSize, MaxGeneration);
                DatLog      = new LogFileMng(logNameDat,       this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpHvmLog   = new LogFileMng(logNameAdpHvm,    this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpMigLog   = new LogFileMng(logNameAdpMig,    this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpOsLog    = new LogFileMng(logNameAdpOs,     this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpSvpLog   = new LogFileMng(logNameAdpSvp,    this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpHttpLog  = new LogFileMng(logNameAdpHttp,   this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpTcpLog   = new LogFileMng(logNameAdpTcp,    this.baseFilePath, MaxFileSize, MaxGeneration);
                MigChkLog   = new LogFileMng(logNameMigChk,    this.baseFilePath, MaxFileSize, MaxGeneration);
                MhoLog      = new LogFileMng(logNameMho,       this.baseFilePath, MaxFileSize, MaxGeneration);
                MmdLog      = new LogFileMng(logNameMmd,       this.baseFilePath, MaxFileSize, MaxGeneration);
                AdpSnmLog   = new LogFileMng(logNameAdpSnm,    this.baseFilePath, MaxFileSize, MaxGeneration);
                OpeCldLog   = new LogFileMng(logNameOpeCld,    this.baseFilePath, MaxFileSize, MaxGeneration);
            }
            else
            {

                // 可変ログモード処理部

                // ADP-SNMPログ生成情報の取得。
                long inMaxGeneration = VirtInitialValue.GetIntInitialValue("Log AdpSnm MaxGeneration", Def_MaxGenerationAdpSNM);
                // The configured SNMP generation count is clamped to the range 2 to 1000. A
                // configured 1 becomes 2, 5000 becomes 1000, and 60 passes through unchanged.
                if (Min_MaxGenerationAdpSNM > inMaxGeneration)
                {
                    inMaxGeneration = Min_MaxGenerationAdpSNM;
                }
                if (Max_MaxGenerationAdpSNM < inMaxGeneration)
                {
                    inMaxGeneration = Max_MaxGenerationAdpSNM;
                }

                // The configured SNMP file size is clamped the same way, to 1024 through
                // 1073741824. A configured 500 becomes 1024 and 2147483648 becomes 1073741824.
                // Both clamped values are used only when the saved log state is read successfully.
                long inMaxFileSize = VirtInitialValue.GetIntInitialValue("Log AdpSnm MaxFileSize", Def_MaxFileSizeAdpSNM);
                if (Min_MaxFileSizeAdpSNM > inMaxFileSize)
                {
                    inMaxFileSize = Min_MaxFileSizeAdpSNM;
                }
                if (Max_MaxFileSizeAdpSNM < inMaxFileSize)
                {
                    inMaxFileSize = Max_MaxFileSizeAdpSNM;
                }

                
                // ログ管理情報の取得。            
                LogRecordContents logInfo;
                // Reads the persisted log-management record. Its AdpSnmLogCurrentGeneration value
                // is passed to the SNMP log manager. Any result other than SUCCESS leaves logInfo
                // unused and selects the fallback branch.
                if (VirtResult.SUCCESS != VirtSaveOperation.ReadValue(out logInfo))
                {
                    // ログ管理情報が取得できない場合は、ADP-SNMPも規定値で生成する。
                    ErrLog = new LogFileMng(logNameErr, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    // Fallback: every manager gets the shared default size and generation count,
                    // and -1 for the generation argument. The SNMP log still gets true as its last
                    // argument, but with the 1 MB and five-generation defaults rather than the
                    // clamped configuration values.
                    TrcLog = new LogFileMng(logNameTrc, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    OpeLog = new LogFileMng(logNameOpe, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    UimLog = new LogFileMng(logNameUim, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    UsrLog = new LogFileMng(logNameUsr, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    SrvLog = new LogFileMng(logNameSrv, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MdaLog = new LogFileMng(logNameMda, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    DatLog = new LogFileMng(logNameDat, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpHvmLog = new LogFileMng(logNameAdpHvm, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpMigLog = new LogFileMng(logNameAdpMig, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpOsLog = new LogFileMng(logNameAdpOs, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpSvpLog = new LogFileMng(logNameAdpSvp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpHttpLog = new LogFileMng(logNameAdpHttp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpTcpLog = new LogFileMng(logNameAdpTcp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MigChkLog = new LogFileMng(logNameMigChk, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MhoLog = new LogFileMng(logNameMho, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MmdLog = new LogFileMng(logNameMmd, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpSnmLog = new LogFileMng(logNameAdpSnm, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), true);
                    OpeCldLog = new LogFileMng(logNameOpeCld, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
			    }
                else
                {
                    // 他世代ログについての規定値 ディフォルト値を適用する。
                    ErrLog = new LogFileMng(logNameErr, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    // Success path: the eighteen other logs are built the same as in the fallback.
                    // Only AdpSnmLog differs, taking the clamped inMaxFileSize and inMaxGeneration
                    // together with the current generation read from the saved record.
                    TrcLog = new LogFileMng(logNameTrc, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    OpeLog = new LogFileMng(logNameOpe, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    UimLog = new LogFileMng(logNameUim, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    UsrLog = new LogFileMng(logNameUsr, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    SrvLog = new LogFileMng(logNameSrv, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MdaLog = new LogFileMng(logNameMda, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    DatLog = new LogFileMng(logNameDat, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpHvmLog = new LogFileMng(logNameAdpHvm, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpMigLog = new LogFileMng(logNameAdpMig, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpOsLog = new LogFileMng(logNameAdpOs, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpSvpLog = new LogFileMng(logNameAdpSvp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpHttpLog = new LogFileMng(logNameAdpHttp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    AdpTcpLog = new LogFileMng(logNameAdpTcp, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MigChkLog = new LogFileMng(logNameMigChk, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MhoLog = new LogFileMng(logNameMho, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    MmdLog = new LogFileMng(logNameMmd, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                    // ADP-SNMは可変ログモードで動作する。
                    AdpSnmLog = new LogFileMng(logNameAdpSnm,
                            this.baseFilePath, inMaxFileSize, inMaxGeneration, logInfo.AdpSnmLogCurrentGeneration,true);
                    OpeCldLog = new LogFileMng(logNameOpeCld, this.baseFilePath, MaxFileSize, MaxGeneration, (-1), false);
                }

            }

        }

        /// <summary>
        /// ログ開始のメッセージを各ログに出力する。
        /// </summary>
        public void WriteLogStartMassage()
		{
			// Writes the bare separator to all nineteen logs first, so each file shows where a new
			// run begins before any timestamped entry.
			this.ErrLog.Write(StartLine);
			this.TrcLog.Write(StartLine);
			this.OpeLog.Write(StartLine);
			this.UimLog.Write(StartLine);
			this.UsrLog.Write(StartLine);
			this.SrvLog.Write(StartLine);
			this.MdaLog.Write(StartLine);
			this.DatLog.Write(StartLine);
			this.AdpHvmLog.Write(StartLine);
			this.AdpMigLog.Write(StartLine);
			this.AdpOsLog.Write(StartLine);
			this.AdpSvpLog.Write(StartLine);
			this.AdpHttpLog.Write(StartLine);
			this.AdpTcpLog.Write(StartLine);
			this.MigChkLog.Write(StartLine);
			this.MhoLog.Write(StartLine);
			this.MmdLog.Write(StartLine);
			this.AdpSnmLog.Write(StartLine);
            this.OpeCldLog.Write(StartLine);

            // Each start message is formatted with a level matching its log's role: Error for the
            // error log, Debug for the trace log and Info for the rest. These writes call Write
            // directly, so they skip the threshold checks and the IsLogging gate.
            string logMessage = makeDefaultFormat(LogLevel.Error, "VirtLog", "Log Service Start");
			this.ErrLog.Write( logMessage );

			logMessage = makeDefaultFormat(LogLevel.Debug, "VirtLog", "Log Service Start");
			this.TrcLog.Write( logMessage );

			// One Info-level string is formatted once and reused for all seventeen subsystem logs.
			// As a result they all carry the same timestamp and the "VirtLog" name column.
			logMessage = makeDefaultFormat(LogLevel.Info, "VirtLog", "Log Service Start");
			this.OpeLog.Write( logMessage );
			this.UimLog.Write( logMessage );
			this.UsrLog.Write( logMessage );
			this.SrvLog.Write( logMessage );
			this.MdaLog.Write( logMessage );
			this.DatLog.Write( logMessage );
			this.AdpHvmLog.Write( logMessage );
			this.AdpMigLog.Write( logMessage );
			this.AdpOsLog.Write( logMessage );
			this.AdpSvpLog.Write( logMessage );
			this.AdpHttpLog.Write( logMessage );
			this.AdpTcpLog.Write( logMessage );
			this.MigChkLog.Write( logMessage );
			this.MhoLog.Write( logMessage );
			this.MmdLog.Write( logMessage );
			this.AdpSnmLog.Write( logMessage );
            this.OpeCldLog.Write(logMessage);
        }

        #endregion
        
        /// <summary>
        /// VirtLogのインスタンスを取得します。
        /// </summary>
        public static VirtLog Instance
		{
			// Double-checked locking: the outer check avoids taking the lock on every call once
			// the instance exists. The inner check stops a second thread, which waited on the
			// lock, from building another instance. Any exception from the constructor goes to the
			// caller and leaves instance null, so the next access tries again.
			get
			{
				if ( VirtLog.instance == null )
				{
					lock( VirtLog.syncObj )	// lockによるバリア
					{
						if ( VirtLog.instance == null )
						{
							// The constructor runs inside the lock. Its file system access and
							// configuration reads therefore happen at most once, even when many
							// threads log at the same time during startup.
							VirtLog.instance = new VirtLog();
						}
					}
				}
				return VirtLog.instance;
			}
		}

        /// <summary>
        /// ログレベルを変更する
        /// </summary>
        /// <param name="Level">ログレベル</param>
        public void SetLogLevel(LogLevel Level)
		{
			// Only the per-subsystem threshold changes. The error and trace thresholds stay at
			// Error and Debug, so error and trace log output is unaffected by this call.
			this.LevelSpecific = Level;
		}

        #region ログ世代数変更機能

        /// <summary>
        /// ログファイルの最大世代数上限値を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスをすべて変更する。
        /// </summary>
        /// <param name="num">世代数上限値</param>
        public void SetMaxGeneration(long num)
        {
            // The singleton's own MaxGeneration is updated along with every manager. Managers
            // created later would not exist, since all of them are built in the constructor, so
            // pushing the value into each of the nineteen is what takes effect.
            this.MaxGeneration = num;

            this.ErrLog.MaxGeneration = num;
            this.TrcLog.MaxGeneration = num;
            this.OpeLog.MaxGeneration = num;
            this.UimLog.MaxGeneration = num;
            this.UsrLog.MaxGeneration = num;
            this.SrvLog.MaxGeneration = num;
            this.MdaLog.MaxGeneration = num;
            this.DatLog.MaxGeneration = num;
            this.AdpHvmLog.MaxGeneration = num;
            this.AdpMigLog.MaxGeneration = num;
            this.AdpOsLog.MaxGeneration = num;
            this.AdpSvpLog.MaxGeneration = num;
            this.AdpHttpLog.MaxGeneration = num;
            this.AdpTcpLog.MaxGeneration = num;
            this.MigChkLog.MaxGeneration = num;
            this.MhoLog.MaxGeneration = num;
            this.MmdLog.MaxGeneration = num;
            // This overwrites the SNMP log's clamped generation count with the shared value, so
            // the 2-to-1000 range used at construction no longer applies after this call.
            this.AdpSnmLog.MaxGeneration = num;
            this.OpeCldLog.MaxGeneration = num;
        }

        /// <summary>
        /// ログファイルの最大世代数上限値を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスを指定して変更する。
        /// </summary>
        /// <param name="num">世代数上限値</param>
        public void SetMaxGeneration(LogType Type, long num)
        {
            // Only the seventeen subsystem logs have cases. Any other LogType value hits default
            // and changes nothing, so the error and trace logs must be set through
            // SetMaxGenerationError and SetMaxGenerationTrace.
            switch (Type)
            {
                case LogType.Ope:       this.OpeLog.MaxGeneration = num;       break;
                case LogType.Usr:       this.UsrLog.MaxGeneration = num;       break;
                case LogType.Uim:       this.UimLog.MaxGeneration = num;       break;
                case LogType.Srv:       this.SrvLog.MaxGeneration = num;       break;
                case LogType.Mda:       this.MdaLog.MaxGeneration = num;       break;
                case LogType.Dat:       this.DatLog.MaxGeneration = num;       break;
                case LogType.AdpHvm:    this.AdpHvmLog.MaxGeneration = num;    break;
                case LogType.AdpMig:    this.AdpMigLog.MaxGeneration = num;    break;
                case LogType.AdpOs:     this.AdpOsLog.MaxGeneration = num;     break;
                case LogType.AdpSvp:    this.AdpSvpLog.MaxGeneration = num;    break;
                case LogType.AdpHttp:   this.AdpHttpLog.MaxGeneration = num;   break;
                case LogType.AdpTcp:    this.AdpTcpLog.MaxGeneration = num;    break;
                case LogType.MigChk:    this.MigChkLog.MaxGeneration = num;    break;
                case LogType.Mho:       this.MhoLog.MaxGeneration = num;       break;
                case LogType.Mmd:       this.MmdLog.MaxGeneration = num;       break;
                case LogType.AdpSnm:    this.AdpSnmLog.MaxGeneration = num;    break;
                case LogType.OpeCld:    this.OpeCldLog.MaxGeneration = num;    break;
                default:                                                       break;
            }
        }

        /// <summary>
        /// ログファイルの世代数上限値を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスのうち、
        /// エラーログのみ指定して変更する。
        /// </summary>
        /// <param name="num">世代数上限値</param>
        public void SetMaxGenerationError(long num)
        {
            // Changes only the error log's limit. The singleton's MaxGeneration property and every
            // other manager keep their values.
            this.ErrLog.MaxGeneration = num;
        }

        /// <summary>
        /// ログファイルの世代数上限値を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスのうち、
        /// トレースログのみ指定して変更する。
        /// </summary>
        /// <param name="num">世代数上限値</param>
        public void SetMaxGenerationTrace(long num)
        {
            this.TrcLog.MaxGeneration = num;
        }
        #endregion

        #region ログサイズ変更機能

        /// <summary>
        /// ログファイルの最大文字数を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスをすべて変更する。
        /// </summary>
        /// <param name="num">最大文字数</param>
        public void SetMaxFileSize(long num)
        {
            // Same fan-out as SetMaxGeneration. The value is stored on the singleton and pushed
            // into all nineteen managers, including the SNMP log, whose clamped size is replaced.
            this.MaxFileSize = num;

            this.ErrLog.MaxFileSize = num;
            this.TrcLog.MaxFileSize = num;
            this.OpeLog.MaxFileSize = num;
            this.UimLog.MaxFileSize = num;
            this.UsrLog.MaxFileSize = num;
            this.SrvLog.MaxFileSize = num;
            this.MdaLog.MaxFileSize = num;
            this.DatLog.MaxFileSize = num;
            this.AdpHvmLog.MaxFileSize = num;
            this.AdpMigLog.MaxFileSize = num;
            this.AdpOsLog.MaxFileSize = num;
            this.AdpSvpLog.MaxFileSize = num;
            this.AdpHttpLog.MaxFileSize = num;
            this.AdpTcpLog.MaxFileSize = num;
            this.MigChkLog.MaxFileSize = num;
            this.MhoLog.MaxFileSize = num;
            this.MmdLog.MaxFileSize = num;
            this.AdpSnmLog.MaxFileSize = num;
            this.OpeCldLog.MaxFileSize = num;
        }

        /// <summary>
        /// ログファイルの最大文字数を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスを指定して変更する。
        /// </summary>
        /// <param name="num">最大文字数</param>
        public void SetMaxFileSize(LogType Type, long num)
        {
            // Mirrors the per-type generation setter. The error and trace logs have no case here
            // and are handled by SetMaxFileSizeError and SetMaxFileSizeTrace.
            switch (Type)
            {
                case LogType.Ope:       this.OpeLog.MaxFileSize = num;       break;
                case LogType.Usr:       this.UsrLog.MaxFileSize = num;       break;
                case LogType.Uim:       this.UimLog.MaxFileSize = num;       break;
                case LogType.Srv:       this.SrvLog.MaxFileSize = num;       break;
                case LogType.Mda:       this.MdaLog.MaxFileSize = num;       break;
                case LogType.Dat:       this.DatLog.MaxFileSize = num;       break;
                case LogType.AdpHvm:    this.AdpHvmLog.MaxFileSize = num;    break;
                case LogType.AdpMig:    this.AdpMigLog.MaxFileSize = num;    break;
                case LogType.AdpOs:     this.AdpOsLog.MaxFileSize = num;     break;
                case LogType.AdpSvp:    this.AdpSvpLog.MaxFileSize = num;    break;
                case LogType.AdpHttp:   this.AdpHttpLog.MaxFileSize = num;   break;
                case LogType.AdpTcp:    this.AdpTcpLog.MaxFileSize = num;    break;
                case LogType.MigChk:    this.MigChkLog.MaxFileSize = num;    break;
                case LogType.Mho:       this.MhoLog.MaxFileSize = num;       break;
                case LogType.Mmd:       this.MmdLog.MaxFileSize = num;       break;
                case LogType.AdpSnm:    this.AdpSnmLog.MaxFileSize = num;    break;
                case LogType.OpeCld:    this.OpeCldLog.MaxFileSize = num;    break;
                default:                                                     break;
            }
        }

        /// <summary>
        /// ログファイルの最大文字数を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスのうち、
        /// エラーログのみ指定して変更する。
        /// </summary>
        /// <param name="num">最大文字数</param>
        public void SetMaxFileSizeError(long num)
        {
            this.ErrLog.MaxFileSize = num;
        }

        /// <summary>
        /// ログファイルの最大文字数を変更する。
        /// シングルトンコンストラクタで生成するログ情報コントロールクラスのうち、
        /// トレースログのみ指定して変更する。
        /// </summary>
        /// <param name="num">最大文字数</param>
        public void SetMaxFileSizeTrace(long num)
        {
            this.TrcLog.MaxFileSize = num;
        }

        #endregion

        #region ログ出力組込関数

        /// <summary>
        /// ログ出力処理の中心となるメソッド。
        /// メッセージをレベルごとに書式付けを行い、
        /// 各ログとエラーログに出力する。
        /// </summary>
        /// <param name="Level"></param>
        /// <param name="msg"></param>
        /// <param name="Manager"></param>
        private void SpecTraceInternal(LogLevel Level, string msg, LogFileMng Manager)
		{

			// Off means "do not log". It returns before any formatting, so nothing reaches the
			// subsystem, error or trace files.
			if (Level == LogLevel.Off) return;

			// メッセージ書式付け
			string logMessage = makeDefaultFormat(Level, Manager.BaseFilename, msg);

			// A level passes when it does not sort after the current subsystem threshold. With the
			// default Info, a Debug message (which sorts after Info, since the trace threshold is
			// Debug) skips the subsystem file but can still reach the trace log below.
			if (Level <= this.LevelSpecific)
			{
				// ログ出力
				Manager.Write(logMessage);
			}

			// エラーログと
			// トレースログへの書き出し
			ErrTraceInternal(Level, logMessage);
			// モニタログ/情報ログは無駄に流れてしまうので除外しておく
			if (Manager != this.MdaLog && Manager != this.MmdLog && Manager != this.AdpSnmLog)
			{
				// The monitor data, migration monitor and SNMP logs are kept out of the trace log,
				// though their messages still reach the error log when the level qualifies.
				// Comparison is by reference against the singleton's own managers.
				DbgTraceInternal(Level, logMessage);
			}

		}

        /// <summary>
        /// ログの書式付けを行う。
        /// 規定書式（デフォルト）で出力する。
        /// 　[日付] [ファイル名] [ログレベル] [プロセスID] [スレッド名] [スレッドID] 出力文章
        /// </summary>
        /// <param name="Level"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string makeDefaultFormat(LogLevel Level, string filename, string msg)
		{
			// Builds one line such as "2024/01/02 03:04:05:006 [Operation ] [Info    ] [000004D2]
			// [worker] [7] text\n". The name is padded to 10 characters and the level to 8. A
			// longer name such as "MonitorData" is not cut, so it widens that row.
			StringBuilder sb = new StringBuilder();

			// 現在日時
			sb.AppendFormat("{0:yyyy/MM/dd HH:mm:ss:fff} ", DateTime.Now);

			// 書き込んだファイル名称を格納
			sb.AppendFormat("[{0:s}] ", filename.PadRight(10));

			// メッセージレベルを格納
			sb.AppendFormat("[{0:s}] ", Level.ToString().PadRight(8));

			// プロセス番号を格納
			Process proc = Process.GetCurrentProcess();
			// The process ID is printed as eight uppercase hex digits: ID 1234 becomes 000004D2.
			// An unnamed thread leaves the following brackets empty, because concatenating a null
			// Name yields an empty string.
			sb.AppendFormat("[{0:X8}] ", proc == null ? 0 : proc.Id);

			// スレッド情報
			sb.Append("[" + Thread.CurrentThread.Name + "] [" + Thread.CurrentThread.ManagedThreadId + "] ");

			// 実際に記録を残すメッセージを格納
			sb.Append(msg);

			// 行末の改行チェック
			if (msg.Length == 0 || msg.ToString().Substring(msg.Length - 1) != "\n")
			{
				// A newline is added only when the message does not already end in one. An empty
				// message gets just the newline, and "abc\n" is left as is, so each entry ends in
				// exactly one trailing newline supplied either by the caller or here.
				sb.Append("\n");
			}

			return sb.ToString();
		}

        /// <summary>
        /// 指定レベルをエラーログの対象レベルと比較して、
        /// ログ出力を行うかを確認して、行うならば書き込みを行う。
        /// </summary>
        /// <param name="Level"></param>
        /// <param name="msg"></param>
        private void ErrTraceInternal(LogLevel Level, string msg)
		{

			// The error log receives any message whose level sorts at or before LevelError. It is
			// reached both from SpecTraceInternal and, bypassing this check, from the
			// ExceptionTrace overloads without a LogType.
			if (Level <= this.LevelError)
			{
				ErrLog.Write(msg);
			}

		}

        /// <summary>
        /// 指定レベルをトレースログの対象レベルと比較して、
        /// ログ出力を行うかを確認して、行うならば書き込みを行う。
        /// </summary>
        /// <param name="Level"></param>
        /// <param name="msg"></param>
        private void DbgTraceInternal(LogLevel Level, string msg)
		{
			// The trace log accepts every level up to Debug by default. Since SpecTraceInternal
			// already drops Off, in practice this admits all levels that do not sort after Debug.
			if (Level <= this.LevelTrace)
			{
				TrcLog.Write(msg);
			}
		}

        #endregion

        /// <summary>
        /// ログ機能開始となる処理です。
        /// このメソッドを呼んで初めて、VirtLogクラスがインスタンス化させて準備を完了とします。
        /// その為、このメソッドは最初に呼ばないとこれ以降メソッドがうまく動きません。
        /// </summary>
        public static void LoggingStart()
		{
			// Touching Instance here forces the singleton to be built. The Info line goes straight
			// to SpecTraceInternal, so it is written even while IsLogging is still false, unlike
			// calls made through Trace.
			Instance.SpecTraceInternal(LogLevel.Info, "Start Application", Instance.SrvLog);
		}

		#region checked
		/// <summary>
		/// ログ出力
		/// </summary>
		/// <param name="Type">ログタイプ</param>
		/// <param name="Level">ログレベル</param>
		/// <param name="Msg">ログメッセージ</param>
		public static void Trace(LogType Type, LogLevel Level, string Msg)
		{
            try
            {
                // IsLogging is a static auto-property that starts false. Every Trace call, and
                // every wrapper built on it, writes nothing until some caller sets it to true.
                if (IsLogging == false)
                {
                    return;
                }

                // Maps each LogType to its manager on the singleton. A value with no case,
                // including anything meant for the error or trace log, is silently dropped.
                switch (Type)
                {
                    case LogType.Ope:
                        Instance.SpecTraceInternal(Level, Msg, Instance.OpeLog);
                        break;
                    case LogType.Usr:
                        Instance.SpecTraceInternal(Level, Msg, Instance.UsrLog);
                        break;
                    case LogType.Uim:
                        Instance.SpecTraceInternal(Level, Msg, Instance.UimLog);
                        break;
                    case LogType.Srv:
                        Instance.SpecTraceInternal(Level, Msg, Instance.SrvLog);
                        break;
                    case LogType.Mda:
                        Instance.SpecTraceInternal(Level, Msg, Instance.MdaLog);
                        break;
                    case LogType.Dat:
                        Instance.SpecTraceInternal(Level, Msg, Instance.DatLog);
                        break;
                    case LogType.AdpHvm:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpHvmLog);
                        break;
                    case LogType.AdpMig:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpMigLog);
                        break;
                    case LogType.AdpOs:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpOsLog);
                        break;
                    case LogType.AdpSvp:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpSvpLog);
                        break;
                    case LogType.AdpHttp:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpHttpLog);
                        break;
                    case LogType.AdpTcp:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpTcpLog);
                        break;
                    case LogType.MigChk:
                        Instance.SpecTraceInternal(Level, Msg, Instance.MigChkLog);
                        break;
                    case LogType.Mho:
                        Instance.SpecTraceInternal(Level, Msg, Instance.MhoLog);
                        break;
                    case LogType.Mmd:
                        Instance.SpecTraceInternal(Level, Msg, Instance.MmdLog);
                        break;
                    case LogType.AdpSnm:
                        Instance.SpecTraceInternal(Level, Msg, Instance.AdpSnmLog);
                        break;

                    case LogType.OpeCld:
                        Instance.SpecTraceInternal(Level, Msg, Instance.OpeCldLog);
                        break;
                        
                    default:
                        break;
                }
            }

            // スレッドを強制停止はログ出力しない スルーさせる。
            catch (ThreadAbortException ex)
            {
                // Thread aborts are passed back to the caller rather than recorded, so an aborting
                // thread is never held up by logging.
                throw (ex);
            }

            catch (Exception ex)
			{
				// Any other failure while formatting or writing is reported to the error log only,
				// with the original type, level and message appended. _ExceptionTrace also
				// swallows its own failures, so Trace never throws anything except a thread abort.
				_ExceptionTrace(ex, "\nType : " + Type + "\nLevel : " + Level + "\nMsg : " + Msg);
			}
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void OpeTrace(LogLevel Level, string msg)
		{
			// The prefix from _FncLine_Internal names the method that called OpeTrace, plus its
			// line number when debug information is available. Two frames are skipped there: this
			// wrapper and _FncLine_Internal itself.
			Trace(LogType.Ope, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// 引数が複数渡された場合は、フォーマットを組んで文字列生成を行う。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void OpeTrace(LogLevel Level, string fmt, params object[] args)
		{
			// GetStrFormat returns true on failure. A bad format such as "{1}" with one argument
			// is logged through ExceptionTrace, and this wrapper then writes nothing.
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Ope, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void UimTrace(LogLevel Level, string msg)
		{
			Trace(LogType.Uim, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void UimTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Uim, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void UsrTrace(LogLevel Level, string msg)
		{
			Trace(LogType.Usr, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void UsrTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Usr, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void SrvTrace(LogLevel Level, string msg)
		{
			Trace(LogType.Srv, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void SrvTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Srv, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void MdaTrace(LogLevel Level, string msg)
		{
			Trace(LogType.Mda, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void DatTrace(LogLevel Level, string msg)
		{
			Trace(LogType.Dat, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void DatTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Dat, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void SvpATrace(LogLevel Level, string msg)
		{
			Trace(LogType.AdpSvp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void SvpATrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.AdpSvp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void HttpTrace(LogLevel Level, string msg)
		{
			Trace(LogType.AdpHttp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void HttpTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.AdpHttp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void TcpTrace(LogLevel Level, string msg)
		{
			Trace(LogType.AdpTcp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットした後、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void TcpTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.AdpTcp, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void MgcTrace(LogLevel Level, string msg)
		{
			Trace(LogType.MigChk, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットした後、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void MgcTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.MigChk, Level, _FncLine_Internal() + msg);
		}

        /// <summary>
        /// 文字列をフォーマットした後、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void MhoTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			// Unlike most wrappers, this one and the Mmd and Snm variants add no caller prefix.
			// Their entries hold just the formatted text after the standard header.
			Trace(LogType.Mho, Level, msg);
		}

        /// <summary>
        /// 文字列をフォーマットした後、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void MmdTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.Mmd, Level, msg);
		}

        /// <summary>
        /// 文字列をフォーマットした後、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void SnmTrace(LogLevel Level, string fmt, params object[] args)
		{
			if (GetStrFormat(out string msg, fmt, args))
			{
				return;
			}

			Trace(LogType.AdpSnm, Level, msg);
		}

        /// <summary>
        /// 文字列をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="msg">文字列</param>
        public static void OpeCldTrace(LogLevel Level, string msg)
        {
            Trace(LogType.OpeCld, Level, _FncLine_Internal() + msg);
        }

        /// <summary>
        /// 文字列をフォーマットを組み、
        /// どのログファイルに出力するかは、
        /// メソッドの名称に依存する。
        /// </summary>
        /// <param name="Level">ログレベル</param>
        /// <param name="fmt">指定文字列</param>
        /// <param name="args">文字列</param>
        public static void OpeCldTrace(LogLevel Level, string fmt, params object[] args)
        {
            if (GetStrFormat(out string msg, fmt, args))
            {
                return;
            }

            Trace(LogType.OpeCld, Level, _FncLine_Internal() + msg);
        }

        /// <summary>
        /// 例外をログファイルへ出力する。
        /// エラーログとトレースログに出力する。
        /// </summary>
        /// <param name="ex">例外</param>
        public static void ExceptionTrace(Exception ex)
        {
            // This overload checks IsLogging itself because it writes to the managers directly
            // instead of going through Trace.
            if (IsLogging == false)
            {
                return;
            }

            try
            {
                // 呼出し元の関数名・行番号を得るため、付加文字列ありの版を経由せずに出力する
                string FncLine = _FncLine_Internal();

                FncLine += GetExceptionMsg(ex, "");

                // The header names the error log, whatever subsystem raised the exception, and is
                // always at level Error.
                string logMessage = Instance.makeDefaultFormat(LogLevel.Error, Instance.ErrLog.BaseFilename, FncLine);

                // Both writes bypass the level thresholds, so exception details always reach the
                // error and trace logs while IsLogging is true.
                Instance.ErrLog.Write(logMessage);
                Instance.TrcLog.Write(logMessage);
            }
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }
            catch (Exception)
            {
                // ログ機能から発生した例外は飲み込んでスルーする。
            }
        }

        /// <summary>
        /// 例外をログ種類で定められたログファイルへ出力する。
        /// </summary>
        /// <param name="Type">ログ種類</param>
        /// <param name="ex">例外</param>
        public static void ExceptionTrace(LogType Type, Exception ex)
        {
            try
            {
                // 呼出し元の関数名・行番号を得るため、付加文字列ありの版を経由せずに出力する
                string FncLine = _FncLine_Internal();

                FncLine += GetExceptionMsg(ex, "");

                // Goes through Trace, so the IsLogging gate, the type mapping and the level
                // thresholds all apply. An Error-level message lands in the subsystem file, the
                // error log and usually the trace log.
                Trace(Type, LogLevel.Error, FncLine);
            }
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }
            catch (Exception)
            {
                // ログ機能から発生した例外は飲み込んでスルーする。
            }
        }

        /// <summary>
        /// 例外をログファイルへ出力する。
        /// エラーログとトレースログに出力する。
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="AdditionalMsg">文字列</param>
        public static void ExceptionTrace(Exception ex, string AdditionalMsg)
        {
            if (IsLogging == false)
            {
                return;
            }

            try
            {
                // Same as the overload without AdditionalMsg, except that the caller's extra text
                // is added at the end of the exception block.
                string FncLine = _FncLine_Internal();

                FncLine += GetExceptionMsg(ex, AdditionalMsg);

                string logMessage = Instance.makeDefaultFormat(LogLevel.Error, Instance.ErrLog.BaseFilename, FncLine);

                Instance.ErrLog.Write(logMessage);
                Instance.TrcLog.Write(logMessage);
            }

            // ログ出力処理でのスレッドを強制停止はスルーさせる
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }

            catch (Exception)
            {
                #region memo.
                // ここが処理されることは、
                // ログ機能が停止を意味する。
                // ログ機能停止のためにログを取ることはできない。
                // よって、当処理にはなにもせず、処理を終了することとする。 
                #endregion
            }
        }

        /// <summary>
        /// 例外をログファイルへ出力する。
        /// どのログファイルに出力するかは、
        /// ログ種類で定められらログファイルに依存する。
        /// </summary>
        /// <param name="Type">ログ種類</param>
        /// <param name="ex">例外</param>
        /// <param name="AdditionalMsg">付加文字列</param>
        public static void ExceptionTrace(LogType Type, Exception ex, string AdditionalMsg)
        {
            // No IsLogging check is needed here because Trace performs it before anything is
            // written.
            try
            {
                string FncLine = _FncLine_Internal();

                FncLine += GetExceptionMsg(ex, AdditionalMsg);

                Trace(Type, LogLevel.Error, FncLine);
            }

            // スレッド停止時の Exceptionはスルーする
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }

            catch (Exception)
            {
                #region memo.
                // ログ機能から発生した例外は飲み込んでスルーする。
                #endregion
            }
        }

        /// <summary>
        /// 例外メッセージを扱いやすい文字列に整形して返却する。
        /// </summary>
        /// <param name="ex">発生した例外内容</param>
        /// <param name="AdditionalMsg">書き込みたい任意の文字列</param>
        /// <returns></returns>
        private static string GetExceptionMsg(Exception ex, string AdditionalMsg)
        {
            // Built up one piece at a time. If a later step throws, the catch below returns
            // whatever has been collected so far instead of an empty string.
            string ExMessage = "";

            try
            {
                // 実際に発生した例外を確認（型確認）
                // 型がわかる場合は情報を付加する。
                Win32Exception w32ex = ex as Win32Exception;
                WebException webex = ex as WebException;

                // Message, type name and stack trace come first. A stack trace can be null for an
                // exception that was never thrown, and it then appears as an empty line.
                ExMessage += "\n[Exception Message ] " + ex.Message.ToString();
                ExMessage += "\n[Exception Type    ] " + ex.GetType().ToString();
                ExMessage += "\n[StackTrace        ] \n" + ex.StackTrace;
                ExMessage += "\n";

                // 情報を分解して返却する
                if (ex.Data != null)
                {
                    // Every entry of the exception's Data dictionary is listed with its key, its
                    // runtime type and its value. Entries whose key or value is null are skipped,
                    // so the printed Count can be larger than the number of entries shown.
                    ExMessage += "\n[Exception Data    ] Count:" + ex.Data.Count;

                    foreach (object keyObj in ex.Data.Keys)
                    {
                        if (keyObj == null) { continue; }

                        object valObj = ex.Data[keyObj];
                        if (valObj == null) { continue; }

                        ExMessage += "\n   [Key ] " + keyObj.ToString();
                        ExMessage += "\n   [Type] " + valObj.GetType().ToString();
                        ExMessage += "\n   [Val ] " + valObj.ToString();
                        ExMessage += "\n-------";

                    }
                }

                // Only the inner exception's type is recorded, not its message or stack. If it is
                // absent, the literal text null is printed.
                ExMessage += "\n[Inner Ex  Type    ] " + (ex.InnerException != null ? ex.InnerException.GetType().ToString() : "null");

                // A Win32Exception adds its HRESULT-style ErrorCode, its native Windows error code
                // and its Source.
                if (w32ex != null)
                {
                    ExMessage += "\n-- Win32Exception --------------";
                    ExMessage += "\n[W32 ErrorCode     ] " + w32ex.ErrorCode.ToString();
                    ExMessage += "\n[W32 NativeErrCode ] " + w32ex.NativeErrorCode.ToString();
                    ExMessage += "\n[W32 Source        ] " + w32ex.Source.ToString();
                    ExMessage += "\n--------------------------------";
                }

                // HTTPレスポンスがあるか
                if (webex != null)
                {
                    ExMessage += "\n-- System.Net.WebException -----";
                    ExMessage += "\n[Web Status        ] " + webex.Status;
                    // Records only whether a response object came back, then tries to read URI and
                    // status details from it if it is an HTTP response.
                    ExMessage += "\n[Web Response      ] " + (webex.Response != null ? "exist" : "null");

                    if (webex.Response != null)
                    {
                        // HTTPレスポンスか
                        HttpWebResponse httpResponse = webex.Response as HttpWebResponse;
                        if (httpResponse != null)
                        {

                            //実レスポンスのURI
                            Uri returnUri = null;
                            // Reading ResponseUri after the response has been disposed throws
                            // ObjectDisposedException. That case is caught and printed as null, so
                            // a disposed response does not stop the rest of the block.
                            try
                            {
                                returnUri = httpResponse.ResponseUri;
                            }
                            catch (ObjectDisposedException)
                            {
                            }
                            ExMessage += "\n[HTTP ResponseUri   ] " + (returnUri != null ? returnUri.ToString() : "null");

                            // Starts as the out-of-range value -1, which prints as "-1" when the
                            // status cannot be read from a disposed response. Otherwise it prints
                            // the enum name, such as NotFound.
                            HttpStatusCode returnhttpStatus = (HttpStatusCode)(-1);
                            try
                            {
                                returnhttpStatus = httpResponse.StatusCode;
                            }
                            catch (ObjectDisposedException)
                            {
                            }
                            ExMessage += "\n[HTTP StatusCode    ] " + returnhttpStatus;

                        }
                    }
                    ExMessage += "\n--------------------------------";
                }
                // The caller's extra text always goes last, on its own line. An empty string
                // leaves just the label.
                ExMessage += "\n[Additional Message] \n" + AdditionalMsg;
            }
            // 強制停止は ログ出力として機能しないので スルーさせる
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }
            catch (Exception)
            {
                #region memo
                // 例外書式付け処理で発生した例外は飲み込み、作成済みの文字列を返却する。
                #endregion
            }

            // The result starts with a newline, so when appended to the caller prefix the
            // exception block begins on the line after the header.
            return ExMessage;
        }

        /// <summary>
        /// 例外をエラーログに出力する。
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="AdditionalMsg">付加文字列</param>
        private static void _ExceptionTrace(Exception ex, string AdditionalMsg)
        {
            // Used only by Trace's own failure handler. It writes only to the error log and does
            // not check IsLogging, so a logging failure is recorded even from paths that the gate
            // would otherwise skip.
            try
            {
                // Called from Trace, so skipping two frames names Trace's caller, such as a
                // wrapper like OpeTrace, rather than the original application method.
                string FncLine = _FncLine_Internal();

                FncLine += GetExceptionMsg(ex, AdditionalMsg);

                string logMessage = Instance.makeDefaultFormat(LogLevel.Error, Instance.ErrLog.BaseFilename, FncLine);
                Instance.ErrLog.Write(logMessage);
            }
            // スレッドを強制停止するとログは出力しない。
            catch (ThreadAbortException ex2)
            {
                throw (ex2);
            }

            catch (Exception)
            {
                #region memo.
                // ログ機能から発生した例外は飲み込んでスルーする。
                #endregion
            }
        }
        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// 引数に格納した文言をフォーマット形式にして、文字列を結果として受け取る
        /// </summary>
        /// <param name="msg">書き出し文字列を受け取るstring型引数</param>
        /// <param name="fmt">書き出したい文字列</param>
        /// <param name="args">fmt内で書き出したい引数</param>
        /// <returns>書式付けに失敗した場合true</returns>
        public static bool GetStrFormat(out string msg, string fmt, params object[] args)
		{
			msg = "";

			try
			{
				// String.Format throws FormatException for placeholders that do not match the
				// arguments, and ArgumentNullException for a null fmt. Either one ends up in the
				// catch.
				msg = String.Format(fmt, args);
				return false;
			}
			catch (Exception ex)
			{
				// The failure is logged to the error and trace logs, provided IsLogging is true.
				// The prefix there names GetStrFormat, since it is the caller of ExceptionTrace.
				ExceptionTrace(ex, "");
				// Returning true signals failure. Every wrapper stops on true, and msg stays an
				// empty string.
				return true;
			}
		}

        /// <summary>
        /// Function名を取得します。
        /// </summary>
        /// <returns>Function名</returns>
        public static string _Function()
		{
			//Stackframeを作ります
			//引数でStackFrameオブジェクトを作る上の階層のStackFrameを指定することで、
			//呼ばれたメソッド内のファイル名と行番号を取得できます
			//ただしコンパイル時にデバッグ情報を付与したうえで実行しないと値が取れないです
			StackFrame sf = new StackFrame(1, true);
			// Frame 1 is the method that called _Function. Its reflected name gets "() " appended,
			// for example "Load() ".
			return sf.GetMethod().Name + "() ";
		}

        /// <summary>
        /// 行番号を取得します。
        /// </summary>
        /// <returns>行番号</returns>
        public static string _Line()
		{
			//Stackframeを作ります
			//引数でStackFrameオブジェクトを作る上の階層のStackFrameを指定することで、
			//呼ばれたメソッド内のファイル名と行番号を取得できます
			//ただしコンパイル時にデバッグ情報を付与したうえで実行しないと値が取れないです
			StackFrame sf = new StackFrame(1, true);
			// A line number of 42 becomes "  42 ": padded left to 4 characters, then one trailing
			// space. Without debug information GetFileLineNumber returns 0, which prints as "   0
			// ".
			return sf.GetFileLineNumber().ToString().PadLeft(4).PadRight(5);
		}

        /// <summary>
        /// Function名行数を取得します。
        /// </summary>
        /// <returns>Function名行数</returns>
        public static string _FncLine()
		{
			//Stackframeを作ります
			//引数でStackFrameオブジェクトを作る上の階層のStackFrameを指定することで、
			//呼ばれたメソッド内のファイル名と行番号を取得できます
			//ただしコンパイル時にデバッグ情報を付与したうえで実行しないと値が取れないです
			StackFrame sf = new StackFrame(1, true);

			string ret = sf.GetMethod().Name + "() ";
			// A line number of 0 means none was available, so only the method name is returned,
			// such as "Load() ". Otherwise a bracketed number follows, as in "Load()  [   42  ] ".
			if (sf.GetFileLineNumber() != 0)
			{
				ret += " [ " + sf.GetFileLineNumber().ToString().PadLeft(4).PadRight(5) + " ] ";
			}

			return ret;
		}

        /// <summary>
        /// Function名行数を取得します。
        /// </summary>
        /// <returns>Function名行数</returns>
        public static string _FncLine_Internal()
		{
			//Stackframeを作ります
			//引数でStackFrameオブジェクトを作る上の階層のStackFrameを指定することで、
			//呼ばれたメソッド内のファイル名と行番号を取得できます
			//ただしコンパイル時にデバッグ情報を付与したうえで実行しないと値が取れないです
			StackFrame sf = new StackFrame(2, true);

			// Frame 2 skips this method and its immediate caller, which is always one of this
			// class's wrappers or exception methods. The result therefore names the method that
			// called into the logging API.
			string ret = sf.GetMethod().Name + "() ";
			// The same zero check as _FncLine. When debug information is missing, log lines carry
			// only the method name with no line bracket.
			if (sf.GetFileLineNumber() != 0)
			{
				ret += " [ " + sf.GetFileLineNumber().ToString().PadLeft(4).PadRight(5) + " ] ";
			}

			return ret;
		}

		#endregion
	}
}
