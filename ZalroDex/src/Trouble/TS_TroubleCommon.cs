namespace ZalroDex.Trouble
{
    /// <summary>
    /// ダンプ採取状態の更新通知
    /// </summary>
    public delegate void del_DumpStatusUpdate(string HvmIp, string Status, string ErrMsg);

    /// <summary>
    /// 性能情報採取状態の更新通知
    /// </summary>
    public delegate void del_PerfMonStatusUpdate(string HvmIp, string Status, string ErrMsg);
}
