/*
 * Keeps the last backup folder paths chosen on the monitoring screen, both starting at the user's
 * desktop directory; Clone copies them field by field.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// 監視画面の前回指定パス格納クラス
    /// </summary>
    public class MonitoringRecordContents
    {
        public string AutoBackupPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string UseBackupPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public MonitoringRecordContents Clone()
        {
            // Strings are immutable, so reassigning a path on the copy leaves this object
            // unchanged.
            return new MonitoringRecordContents
            {
                AutoBackupPath = this.AutoBackupPath,
                UseBackupPath = this.UseBackupPath,
            };
        }
        #endregion
    }
}
