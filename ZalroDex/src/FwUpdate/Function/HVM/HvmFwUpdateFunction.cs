namespace ZalroDex.FwUpdate.Function.HVM
{
    /// <summary>
    /// HVMファームウェア更新処理
    /// The F/W update notices (deleCompleteNotice, deleStatusChangeNotice) name it as their
    /// sender; the update protocol itself is not part of this tree and nothing starts it.
    /// </summary>
    public class HvmFwUpdateFunction
    {
    }
}
