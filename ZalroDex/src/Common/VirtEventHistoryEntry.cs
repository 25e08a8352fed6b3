/*
 * Holds one history event record: when it happened, its function type and level, a check flag, and
 * header and detail text. The XmlInclude attributes list four derived entry types so an
 * XmlSerializer working on this base type can also write and read them.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;


namespace ZalroDex.Common
{
    /// <summary>
    /// <para>History オブジェクト</para>
    /// </summary>
    [XmlInclude(typeof(CMigrationHistoryEntry))]
    [XmlInclude(typeof(CVirtEventHistoryEasyStart))]
    [XmlInclude(typeof(CVirtEventHistoryFwUpdate))]
    [XmlInclude(typeof(CVirtEventHistoryWwn))]
    public class VirtEventHistoryEntry
    {
        /// <summary>
        /// A public field, so XmlSerializer writes it along with the other public members; every
        /// new entry starts at 1.
        /// </summary>
        public int DataVersion = 1;

        public DateTime EventTime;
        public FunctionType FncType;
        public HistoryLevel EvenLevel;
        public bool Check = false;

        public String HeaderMessage { get; set; }
        public String DetailMessage { get; set; }

        /// <summary>
        /// 共通プロパティを設定する関数
        /// </summary>
        /// <param name="Time"></param>
        /// <param name="Type"></param>
        /// <param name="Level"></param>
        public virtual void SetCommonData(DateTime Time, FunctionType Type, HistoryLevel Level)
        {
            // Copies the three values as given with no checks; derived classes may override this
            // to do more.
            EventTime = Time;
            FncType = Type;
            EvenLevel = Level;
        }

        /// <summary>
        /// 見出しの取得
        /// </summary>
        /// <returns></returns>
        public virtual String GetHeaderMessage()
        {
            // Returns the stored property as is, so it is null until set; overrides can build the
            // text instead.
            return HeaderMessage;
        }

        /// <summary>
        /// 詳細メッセージの取得
        /// </summary>
        /// <returns></returns>
        public virtual String GetDetailMessage()
        {
            return DetailMessage;
        }

        /// <summary>
        /// ユニークキーを作成する
        /// </summary>
        /// <param name="Time"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        private string CreateUniqueKey(DateTime Time, FunctionType Type, int index)
        {
            return "";
        }
    }

}
