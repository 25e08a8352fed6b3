/*
 * Holds four folder paths for the help form, each defaulting to the current user's desktop folder;
 * Clone returns a new instance with the same four strings.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// ヘルプForm設定内容格納クラス
    /// </summary>	
    public class HelpRecordContents
    {
        public string GetTechInfoPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string TroublePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string TroublePathMulti = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string PacketPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public HelpRecordContents Clone()
        {
            // The new instance first fills each field from GetFolderPath, and then the initializer
            // overwrites all four with this instance's values.
            return new HelpRecordContents
            {
                GetTechInfoPath = this.GetTechInfoPath,
                TroublePath = this.TroublePath,
                TroublePathMulti = this.TroublePathMulti,
                PacketPath = this.PacketPath,

            };
        }
        #endregion
    }
}
