/*
 * Holds two path settings, both defaulting to the current user's desktop folder, and can produce
 * an independent copy of them.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// かんたん起動
    /// </summary>
    public class EasyStartRecordContents
    {
        public string CompareReportPath = System.Environment.GetFolderPath(
                                             System.Environment.SpecialFolder.DesktopDirectory );
        public string EasyStartFilePath = System.Environment.GetFolderPath(
                                             System.Environment.SpecialFolder.DesktopDirectory );

        /// <summary>
        /// Copies field by field; since both fields are strings, assigning a new path to either
        /// object later does not change the other.
        /// </summary>
        public EasyStartRecordContents Clone()
        {
            EasyStartRecordContents csCopy = new EasyStartRecordContents();

            csCopy.CompareReportPath = this.CompareReportPath;
            csCopy.EasyStartFilePath = this.EasyStartFilePath;
            return csCopy;
        }

    }
}
