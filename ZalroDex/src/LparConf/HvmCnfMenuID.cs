/*
 * Menu IDs of the HVM configuration screens, numbered from 0, and the HVM commit units.
 */
namespace ZalroDex.LparConf
{
    /// <summary>HVM構成画面のメニューID</summary>
    public enum HvmCnfMenuID
    {
        HvmMenu = 0,
        BootSetting,
        SysLog,
        Lpar
    }

    /// <summary>コミット単位</summary>
    public enum HvmCommitUnit
    {
        BootSetting = 0,
        Lpar
    }
}
