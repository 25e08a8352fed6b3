/*
 * Keeps two folder paths from the viewer's last load, both defaulting to the current user's
 * desktop, and Clone copies them into a new instance.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// Viewer前回読込情報格納クラス
    /// </summary>
    public class ViewerRecordContents
    {
        public string SysInfoPath                 = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string SelectSysInfoPath           = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public ViewerRecordContents Clone()
        {
            // Both fields are overwritten after the new instance's defaults are computed.
            return new ViewerRecordContents
            {
                SysInfoPath = this.SysInfoPath,
                SelectSysInfoPath = this.SelectSysInfoPath,

            };
        }
        #endregion
    }
}
