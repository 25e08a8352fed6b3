namespace ZalroDex.Common
{
    /// <summary>
    /// Three severities in rising order: info 0, warn 1, err 2.
    /// </summary>
    public enum eErrLevel
    {
        info,
        warn,
        err
    }
}
