/*
 * Keeps the last folder paths chosen on the migration screen, both starting at the user's desktop
 * directory; Clone copies them field by field.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// 移行画面の前回指定パス格納クラス
    /// </summary>
    public class MigrationRecordContents
    {
        public string MigPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string WWNListCSVPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public MigrationRecordContents Clone()
        {
            // Strings are immutable, so the copy's paths can be reassigned without affecting this
            // object.
            return new MigrationRecordContents
            {
                MigPath = this.MigPath,
                WWNListCSVPath = this.WWNListCSVPath,
            };
        }
        #endregion
    }
}
