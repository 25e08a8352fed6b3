/*
 * Turns one HVM's easy-start result into a history entry: a CEasyStartEventData gathers the
 * fields, SetEasyStartData copies them into a CVirtEventHistoryEasyStart, and the two overrides
 * format them for display. Errors and warnings arrive as VirtErrInfo objects and are stored as
 * strings from GetMsgWithEC, so the entry holds only strings and string lists. Fields the sender
 * never set arrive as "-".
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZalroDex.Common
{
    /// <summary>
    /// History entry for one HVM of an easy-start run; fields are filled from a
    /// CEasyStartEventData by SetEasyStartData.
    /// </summary>
    public class CVirtEventHistoryEasyStart : VirtEventHistoryEntry
    {
        public string HVM_ID;
        public string HVM_IP;
        public string InputFileName;
        public string BladeType;
        public string Partition;
        public string Initial_Set;
        public string SMT_Config;
        public string Comment;
        public string Result;
        public string Infomation;
        public string SVP_IP;
        public string SVP_User_ID;
        public string PowerControl;
        /// <summary>エラーメッセージ（コードと引数）</summary>
        public List<string> ErrList = new List<string>();
        /// <summary>警告メッセージ（コードと引数）</summary>
        public List<string> WrnList = new List<string>();

        /// <summary>
        /// Fields stay null and both lists empty until SetEasyStartData is called.
        /// </summary>
        public CVirtEventHistoryEasyStart()
        {

        }

        /// <summary>
        /// 通知データを設定する（エラー・警告は保存できるようメッセージ文字列にする）
        /// </summary>
        public void SetEasyStartData(CEasyStartEventData WriteData)
        {
            this.HVM_ID = WriteData.HVM_ID;
            this.HVM_IP = WriteData.HVM_IP;
            this.InputFileName = WriteData.InputFileName;
            this.BladeType = WriteData.BladeType;
            this.Partition = WriteData.Partition;
            this.Initial_Set = WriteData.Initial_Set;
            this.SMT_Config = WriteData.SMT_Config;
            this.Comment = WriteData.Comment;
            this.Result = WriteData.Result;
            this.Infomation = WriteData.Infomation;
            this.SVP_IP = WriteData.SVP_IP;
            this.SVP_User_ID = WriteData.SVP_User_ID;
            this.PowerControl = WriteData.PowerControl;

            // New lists replace the old ones, so calling SetEasyStartData again does not add to
            // earlier messages; a null source list leaves the list empty.
            this.ErrList = new List<string>();
            if (WriteData.ErrList != null)
            {
                // Null VirtErrInfo entries are skipped; each other one is stored as the string
                // GetMsgWithEC returns.
                WriteData.ErrList.ForEach(x => { if (x != null) this.ErrList.Add(x.GetMsgWithEC()); });
            }
            this.WrnList = new List<string>();
            if (WriteData.WrnList != null)
            {
                WriteData.WrnList.ForEach(x => { if (x != null) this.WrnList.Add(x.GetMsgWithEC()); });
            }
        }

        /// <summary>
        /// 見出し（HVM）
        /// </summary>
        public override string GetHeaderMessage()
        {
            // With unset sender fields this gives "HVM ID : - (-)".
            return "HVM ID : " + this.HVM_ID + " (" + this.HVM_IP + ")";
        }

        /// <summary>
        /// 詳細（結果、情報、エラー・警告）
        /// </summary>
        public override string GetDetailMessage()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Result : " + this.Result);
            // The information line is left out only for null or empty text; the default "-" is
            // still printed, and Result is always printed.
            if (!string.IsNullOrEmpty(this.Infomation))
            {
                sb.AppendLine("Information : " + this.Infomation);
            }
            // Errors are listed before warnings, one line each.
            this.ErrList.ForEach(x => sb.AppendLine("Error : " + x));
            this.WrnList.ForEach(x => sb.AppendLine("Warning : " + x));
            return sb.ToString();
        }
    }

    #region 通知データ管理
    /// <summary>
    /// Notification data handed to SetEasyStartData; "-" marks a field that was never set.
    /// </summary>
    public class CEasyStartEventData
    {
        /// <summary>
        /// "-" is what the display shows for any field the sender leaves unset.
        /// </summary>
        public string HVM_ID = "-";
        public string HVM_IP = "-";
        public string InputFileName = "-";
        public string BladeType = "-";
        public string Partition = "-";
        public string Initial_Set = "-";
        public string SMT_Config = "-";
        public string Comment = "-";
        public string Result = "-";
        public string Infomation = "-";
        public string SVP_IP = "-";
        public string SVP_User_ID = "-";
        public string PowerControl = "-";
        public List<VirtErrInfo> ErrList = new List<VirtErrInfo>();
        public List<VirtErrInfo> WrnList = new List<VirtErrInfo>();
    }
    #endregion
}
