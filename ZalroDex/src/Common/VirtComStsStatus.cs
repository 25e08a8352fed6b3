namespace ZalroDex.Common {
    /// <summary>
    /// ステータスバー表示用の定数値を定義するクラス
    /// </summary>
    public class VirtComStsStatus {
        //機能停止中
        public const string STOP = "Stop";
        //設定中(機能開始中) 
        public const string SETTING_START = "Setting(Start)";
        //機能実行中
        public const string RUN = "Run";
        //機能実行失敗
        public const string RUN_FAIL = "Run(Fail)";
        //設定中(機能終了中)
        public const string SETTING_END = "Setting(End)";
        //機能停止完了
        public const string STOP_COMPLETE = "Stop(Complete)";
        //機能停止(実行中断)
        public const string STOP_SUSPEND = "Stop(Suspend)";
        //機能停止(失敗)
        public const string STOP_ERROR = "Stop(Error)";
    }
}
