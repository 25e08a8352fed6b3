/*
 * Callback signature: result, HVM IP, LPAR number, source IP, LPAR status.
 */
using ZalroDex.Common;

namespace ZalroDex.Adapter.SNM
{
    public delegate void GetLparStatushandler(VirtResult Status, string HvmIp, int LparNo, string SrcIp, string LparStatus);
}
