using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Viewer.Function
{
    /// <summary>
    /// HVM情報更新結果の通知
    /// </summary>
    public delegate void HvmUpdateStatusHandler(VirtResult Status, string ErrMsg, CHvmUpdateInfo h);
}
