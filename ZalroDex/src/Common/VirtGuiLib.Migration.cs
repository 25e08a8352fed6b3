/*
 * Lets other windows use the migration status checks of FormMigrationMain without creating that
 * form, forwarding each call to its static methods.
 */
using ZalroDex.Migration.Common;
using ZalroDex.Migration.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Common
{
    public static partial class VirtGuiLib
    {
        #region マイグレーション状態

        /// <summary>
        /// LPARのマイグレーション状態を返す (FormMigrationMain の判定を、指定システムで行う)
        /// </summary>
        /// <param name="SysName">システム名</param>
        /// <param name="chd">HVM情報</param>
        /// <param name="cld">LPAR情報</param>
        /// <param name="mmi">移行情報</param>
        /// <param name="bForCMainte">コンカレントメンテナンス用の判定</param>
        public static FormMigrationMain.MigrationLPARStatus GetMigrationLPARStatus(string SysName, CHvmData chd, CLparData cld, MmsManegedInfo mmi, bool bForCMainte)
        {
            // Every call creates a new VirtViewerFunction and passes it in as the data accessor,
            // and the status is judged for the given system name.
            return FormMigrationMain.GetMigrationLPARStatus(SysName, new VirtViewerFunction(), chd, cld, mmi, bForCMainte);
        }

        /// <summary>
        /// LPARのマイグレーション状態の表示文字列を返す
        /// </summary>
        /// <param name="mls">マイグレーション状態</param>
        /// <param name="defStatus">LPARの状態 (状態に固有の表示がないときに使う)</param>
        public static string GetMigrationLPARStatusDiplayMessage(FormMigrationMain.MigrationLPARStatus mls, string defStatus)
        {
            // This is a direct pass-through. defStatus is the text returned when the status has no
            // display text of its own.
            return FormMigrationMain.GetMigrationLPARStatusDiplayMessage(mls, defStatus);
        }

        #endregion
    }
}
