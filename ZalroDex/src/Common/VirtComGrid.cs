namespace ZalroDex.Common {
    /// <summary>
    /// グリッド表示用の定数値を定義するクラス
    /// </summary>
    public class VirtComGrid {
        //対応しない
        public const string NOT_SUPPORT = "*";
        //利用できない
        public const string NOT_AVAILABLE = "-";
    }
}
