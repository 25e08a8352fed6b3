/*
 * Two version-format enums, each with one known format Type1 plus Unknown.
 */
using Microsoft.Win32;
using ZalroDex.Adapter.OS;
using ZalroDex.Common.XmlRpc;
using ZalroDex.HvmConf;

namespace ZalroDex.Common
{
    public enum BiosVerFmtType
    {
        Type1,
        Unknown
    }
    public enum VerFmtType
    {
        Type1,
        Unknown
    }
}
