using System;
using System.Text;

namespace ZalroDex.Common
{
    /// <summary>
    /// History entry for one storage command of the WWN registration; fields are filled from a
    /// CMigrationWwnEventData by SetMigrationWwnEventData.
    /// </summary>
    public class CVirtEventHistoryWwn : VirtEventHistoryEntry
    {
        /// <summary>コマンド名</summary>
        public string CmdName;
        /// <summary>コマンド実行結果</summary>
        public VirtResult CmdResult;
        /// <summary>コマンドパラメータ</summary>
        public string Param;

        public CVirtEventHistoryWwn()
        {

        }

        /// <summary>
        /// 通知データを設定する
        /// </summary>
        public void SetMigrationWwnEventData(CMigrationWwnEventData WriteData)
        {
            this.CmdName = WriteData.CmdName;
            this.CmdResult = WriteData.CmdResult;
            this.Param = WriteData.Param;
        }

        /// <summary>
        /// 見出し（コマンド名）
        /// </summary>
        public override string GetHeaderMessage()
        {
            return this.CmdName;
        }

        /// <summary>
        /// 詳細（結果とパラメータ）
        /// </summary>
        public override string GetDetailMessage()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append((this.CmdResult == VirtResult.SUCCESS) ? "Normal End" : "Error End (" + this.CmdResult.ToString() + ")");
            if (!string.IsNullOrEmpty(this.Param))
            {
                sb.Append(" - Parameter :" + this.Param);
            }
            return sb.ToString();
        }
    }

    #region 通知データ管理
    /// <summary>
    /// Notification data handed to SetMigrationWwnEventData.
    /// </summary>
    public class CMigrationWwnEventData
    {
        public string CmdName = "";
        public VirtResult CmdResult = VirtResult.SUCCESS;
        public string Param = "";
    }
    #endregion
}
