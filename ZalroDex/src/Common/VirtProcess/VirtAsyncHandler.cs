namespace ZalroDex.Common.VirtProcess
{
    /// <summary>
    /// Receives the VirtProcess, result, stdout and stderr text; returns bool.
    /// </summary>
    public delegate bool VirtAsyncHandler(VirtProcess sender, VirtResult Status, string StdOut, string StdErr);
}
