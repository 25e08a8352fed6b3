namespace ZalroDex.Common
{
    /// <summary>
    /// 処理停止要求
    /// 要求側が DoStop を true にし、処理側が DoStop / isNeedStop() で停止要求の有無を確認する。
    /// </summary>
    public class VirtStopReq
    {
        /// <summary>停止要求フラグ</summary>
        private volatile bool doStop = false;

        /// <summary>
        /// 停止要求（true:停止要求あり）
        /// </summary>
        public bool DoStop
        {
            get { return this.doStop; }
            set { this.doStop = value; }
        }

        /// <summary>
        /// 停止要求があるか判定する
        /// </summary>
        /// <param name="StopReq">停止要求（null は要求なし）</param>
        /// <returns>true:停止要求あり</returns>
        public static bool isNeedStop(VirtStopReq StopReq)
        {
            if (StopReq == null)
            {
                return false;
            }
            return StopReq.DoStop;
        }
    }
}
