namespace ZalroDex.Common
{
    /// <summary>
    /// 処理の実行結果を表すenumです
    /// </summary>
    public enum VirtResult
    {
        /// <summary>
        /// Zero means success, so callers can test against zero; every other member takes its value
        /// from its position.
        /// </summary>
        SUCCESS = 0, ///成功
        
        /// <summary>
        /// Values follow declaration order, so inserting or reordering members shifts the numbers
        /// of everything after them.
        /// </summary>
        INVALID_PARAM, ///不正なパラメータ
        NOT_READY, ///準備不良
        UN_SUPPORTED, ///サポート外機能
        UNKNOWN_DATA_RECEIVED, ///不明のデータを受信
        ACCESS_DENIED, ///アクセス拒否
        LICENSE_LIMIT_OVER, ///ライセンス制限
        MONITOR_ONLY, ///監視専用
        ACCESS_CONFLICT, ///アクセス競合
        NOT_FOUND, ///検出なし
        ALREADY_EXIST, ///登録済
        OUTOF_RESOURCE, ///リソース不足
        OUT_OF_MEMORY, ///メモリ不足
        INVALID_DATA, /// 無効なデータ
        PROCESS_TIMEOUT, /// 処理タイムアウト
        PROCESS_USER_CANCEL, /// ユーザによる操作キャンセル
        CONNECT_ERROR, /// 接続不良
        CONNECT_OVER, /// 最大接続数超過
        LOGIN_ERROR, /// ログイン不良
        XML_ANALYSIS_ERROR, /// XML解析エラー
        SVP_ERROR_RESPONSE, /// SVPからのエラー返却
        ALREADY_LOGIN, /// ログイン済み
        FILE_SAVE_ERROR, /// ファイル保存不良
        TIMEOUT, /// タイムアウト
        LOCK_TIMEOUT, /// ロックタイムアウト
        NO_RESPONSE, /// レスポンスなし
        ERROR_RESPONSE, /// エラーレスポンス
        PROCESSING, /// 実行中
        NOT_STARTED, /// 未起動
        ALREADY_STARTED, /// 起動済み
        ABORTED, /// 異常停止
        USER_CANCEL, /// ユーザキャンセル
        /// <summary>
        /// RETRY is a result value like the others; the enum does not say whether the caller must
        /// repeat the operation.
        /// </summary>
        RETRY, /// 再実行
        MEM_TRANS_TIMEOUT, /// Memory転送タイムアウト
        GUEST_FACTOR, ///VM ConnectorなどのLGuest要因
        WIN32API_ERROR, ///Win32API実行時エラー(再起動などに失敗)

        /// <summary>
        /// These three have no per-member comment; their meaning is defined only by the code that
        /// returns them.
        /// </summary>
        UNKNOWN_STONAVI_COMMAND,
        UNKNOWN_MIGRATIONWWN,
        NOT_LOGIN, /// ログイン失敗

        /// <summary>
        /// Kept last so that adding it did not renumber the earlier results.
        /// </summary>
        EXCEPTION,

        WARNING, /// 警告あり (エラーではない指摘を含む)
    }


    /// <summary>ログレベル</summary>
    public enum LogLevel
    {
        /// <summary>
        /// Ordered from least to most verbose, so a numeric threshold comparison lets the more
        /// severe levels pass.
        /// </summary>
        Off,	// このログレベルでの動作は無し。
        Critical,	// 動作継続不可能な致命的なエラー。ソフト停止及びハングアップなどを起こすケース。
        Error,		// 動作できるが、機能などの損失程度が大きいエラー。
        Warning,	// 致命的ではないが確実な問題が発生している。機能などの損失が軽い場合。
        Info,		// 動作ログ。障害切り分け向け。
        Debug		// デバッグ用。当ログレベルで通常動作時のログ量が多すぎるもの
    }

    /// <summary>ログタイプ</summary>
    public enum LogType
    {
        // 共通ログ
        Ope,		// 共通操作ログ（コマンド系処理）
        Uim,		// 共通通信ログ（UIM⇔アプリ通信ログ）
        Usr,		// 共通ユーザログ（アカウント関連処理）
        Srv,		// 共通サービスログ（サービス稼働ログ）
        Mda,		// 共通管理情報データログ（共通メモリのパーティション情報、ブレード情報、NW情報、FC情報、VNavi アクション、システム情報（Chassis情報）など）
        Dat,		// 共通データアクセスログ（DB処理）

        // 個別ログ
        AdpHvm,		// アダプタ制御ログ（Hvm接続制御）
        AdpMig,		// アダプタ制御ログ（Migration制御・WWN切替含む）
        AdpOs,		// アダプタ制御ログ（OS接続制御）
        AdpSvp,		// アダプタ制御ログ（SVPメインテに関する処理）
        AdpHttp,	// アダプタ制御ログ（HTTPプロキシサーバへの接続処理）
        AdpTcp,		// アダプタ制御ログ（TCP通信の接続処理）
        MigChk,		// Migration機能（2台持ち機能）ログ
        Mho,		// Migration機能（HvmIP切替機能）
        Mmd,		// Migration機能（WWN+MAC切替機能）
        AdpSnm,     // アダプタ制御ログ（SNMP接続制御）
        OpeCld,     // 運用サーバ管理制御

    }

    /// <summary>アフィニティ管理サブ種別</summary>
    public enum AffinutyMngSubType
    {
        /// <summary>
        /// Explicit values start at 1, so the default value 0 of an uninitialized field is not a
        /// defined member.
        /// </summary>
        Other = 1,
        VNavi = 2
    }

    /// <summary>アフィニティ管理種別</summary>
    public enum AffinutyMngType
    {
        /// <summary>
        /// Starts at 1 like the sub type above; zero is not a valid choice.
        /// </summary>
        NotSpec = 1,
        Count = 2,
        Number = 3,
        Auto = 4
    }

    /// <summary>LPARの状態</summary>
    public enum ELparStatus
    {
        Activated,
        Deactivated,
        Failure,
        Undefined,
        UnKnown
    }

    /// <summary>機能種別</summary>
    public enum FunctionType
    {
        Migration,
        Monitor,
        Viewer,
        FWUpdate,
        EasyStart,
        Wwn
    }

    /// <summary>履歴レベル</summary>
    public enum HistoryLevel
    {
        /// <summary>
        /// Spaced by ten, which leaves room to insert levels between them without renumbering.
        /// </summary>
        Information = 10,
        Warning = 20,
        Error = 30
    }

    /// <summary>移行操作種別</summary>
    public enum MigOpeType
    {
        Migration,
        Rehearsal,
        Recovery,
        ConnectivityTest,
        UnKnown
    }

    /// <summary>OS接続種別</summary>
    public enum OsConnectType
    {
        /// <summary>
        /// Explicit values starting at 1; zero is not a connection type.
        /// </summary>
        OS_LOGINTRY = 1,
        OS_SHUTDOWN = 2,
        OS_STATISTICS = 3
    }

    /// <summary>OS種別</summary>
    public enum OsTypeId
    {
        /// <summary>
        /// Minus one marks a value never set, kept apart from zero, which means set but not
        /// recognised.
        /// </summary>
        OS_UNSETTED = -1,
        OS_UNKNOWN = 0,
        OS_WINDOWS = 1,
        OS_LINUX = 2
    }

    /// <summary>TCPクライアント種別</summary>
    public enum TcpClientType
    {
        /// <summary>
        /// Starts at 1, so a default zero is not a valid client type.
        /// </summary>
        All = 1,
        Assign = 2
    }

    /// <summary>VNaviの動作モード</summary>
    public enum VNaviActionMode
    {
        Normal,
        Server,
        Client
    }

    /// <summary>VNaviの操作モード</summary>
    public enum VNaviOperationMode
    {
        Normal,
        ReadOnly,
        CantHVMSetting,
        CantNaviSetting
    }

    /// <summary>
    /// Parameterless notification callback with no return value.
    /// </summary>
    public delegate void VirtDele_Void_Void();
}
