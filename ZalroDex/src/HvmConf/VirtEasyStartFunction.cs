namespace ZalroDex.HvmConf
{
    /// <summary>
    /// 簡易セットアップ処理
    /// The Easy Start notices (deleCompleteNotice, deleStatusChangeNotice) name it as their
    /// sender; nothing in this tree starts it.
    /// </summary>
    public class VirtEasyStartFunction
    {
    }
}
