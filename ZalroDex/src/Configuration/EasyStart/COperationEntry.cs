using ZalroDex.Common;

namespace ZalroDex.Configuration.EasyStart
{
    /// <summary>
    /// Easy Start の各ステップの実行状態
    /// The codes are the values writeEventHistory reads from CListData.Result.iLastOpeStatus; 0
    /// stands for a step that was not run (ES5 uses it for Skip), so no code here is 0.
    /// </summary>
    public class COperationEntry
    {
        public const int OPE_RUN = 1;
        public const int OPE_DONE = 3;
        public const int OPE_ERROR = 4;
        public const int OPE_WARNING = 5;
        public const int OPE_CANCELED = 6;

        /// <summary>
        /// 実行状態の表示文字列
        /// </summary>
        public static string OpeStatusString(int OpeStatus)
        {
            switch (OpeStatus)
            {
                case 0:
                    return EasyStartWords.STR_OPESTATUS_Ready;
                case OPE_RUN:
                    return EasyStartWords.STR_OPESTATUS_Run;
                case OPE_DONE:
                    return EasyStartWords.STR_OPESTATUS_Success;
                case OPE_ERROR:
                    return EasyStartWords.STR_OPESTATUS_Error;
                case OPE_WARNING:
                    return EasyStartWords.STR_OPESTATUS_Warning;
                case OPE_CANCELED:
                    return EasyStartWords.STR_OPESTATUS_Canceled;
                default:
                    return OpeStatus.ToString();
            }
        }
    }
}
