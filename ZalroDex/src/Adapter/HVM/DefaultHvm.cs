/*
 * Declares the HVM adapter's small shared types: a fetch status whose zero value Non is what an
 * unassigned field holds, three log kinds, a storage switch direction, and an LPAR-status
 * callback.
 */
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// デバイス構成の取得結果
    /// </summary>
    public enum GetHvmStaType
    {
        Non = 0,
        OK,
        Err
    }

    /// <summary>
    /// ログ取得の種類を保持
    /// </summary>
    public enum GetSysLogType
    {
        sys = 0,
        agn,
        opr
    }

    public delegate void GetLparStatushandler(VirtResult Status, string HvmIp, int LparNo, string SrcIp, string LparStatus);

    /// <summary>
    /// 移行ストレージの切替先
    /// </summary>
    public enum OprLparMigWwnSwType
    {
        OrgToMig,
        MigToOrg
    }

}
