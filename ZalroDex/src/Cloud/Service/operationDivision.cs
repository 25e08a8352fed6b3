namespace ZalroDex.Cloud.Service
{
    /// <summary>
    /// 操作区分 (クラウド共有情報の CommandId に入れる値)
    /// OperationInfo の CommandId は int なので定数で持つ。
    /// </summary>
    public static class operationDivision
    {
        public const int None = 0;                  // 区分なし
        public const int ConfigExec = 1;            // 構成実行
        public const int RemoteExec = 2;            // リモート実行
        public const int HvmConfigExec = 3;         // HVM構成実行
        public const int ChassisConfigExec = 4;     // シャーシ構成実行
        public const int LparHBAConfigExec = 5;     // LPAR HBA構成実行
    }
}
