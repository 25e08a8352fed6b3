namespace ZalroDex.Adapter.TCP
{
    /// <summary>
    /// LPAR情報
    /// </summary>
    public struct LPARInfo
    {
        /// <summary>LPAR名</summary>
        public string lparName;
        /// <summary>ホスト名</summary>
        public string hostName;
        /// <summary>LPAR状態</summary>
        public string lparStatus;
        /// <summary>結果</summary>
        public ulong Result;
        /// <summary>メッセージ</summary>
        public string Message;
    }
}
