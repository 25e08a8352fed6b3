/*
 * Holds the folder settings of the firmware update form. A history folder defaults to the user's
 * desktop, and four firmware folders default to the absolute forms of relative paths. Clone makes
 * a separate instance carrying the same five strings.
 */
using System;
using System.IO;

namespace ZalroDex.Common
{
    /// <summary>
    /// FW更新Form設定内容格納クラス
    /// </summary>	
    public class FwUpdateRecordContents
    {
        /// <summary>
        /// パス情報
        /// </summary>
        public static DirectoryInfo DirInfo2000DP = new DirectoryInfo(@"..\FWUpdateFiles\HVM\BS2000DP\");
        public static DirectoryInfo DirInfo2000MP = new DirectoryInfo(@"..\FWUpdateFiles\HVM\BS2000MP\");
        public static DirectoryInfo DirInfo320 = new DirectoryInfo(@"..\FWUpdateFiles\HVM\BS320\");
        public static DirectoryInfo DirInfoKey = new DirectoryInfo(@"..\FWUpdateFiles\HVM\");

        public string FwHistoryPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// FullName resolves these relative paths against the process's working directory, so the
        /// defaults depend on where the program is started.
        /// </summary>
        public string FwBS2000DPPath = DirInfo2000DP.FullName;
        public string FwBS2000MPPath = DirInfo2000MP.FullName;
        public string FwBS320Path = DirInfo320.FullName;
        public string FwVerUpKeyPath = DirInfoKey.FullName;

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public FwUpdateRecordContents Clone()
        {
            // The initializer replaces the defaults that the new instance computes with this
            // instance's values.
            return new FwUpdateRecordContents
            {
                FwHistoryPath = this.FwHistoryPath,
                FwBS2000DPPath = this.FwBS2000DPPath,
                FwBS2000MPPath = this.FwBS2000MPPath,
                FwBS320Path = this.FwBS320Path,
                FwVerUpKeyPath = this.FwVerUpKeyPath,
            };
        }
        #endregion
    }
}
