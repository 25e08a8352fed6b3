/*
 * Plain data types and two small helpers for the migration forms. They cover one step of the
 * migration step list, an error record that builds its own display text, a pre-check exception, a
 * lock-guarded progress counter with a message queue, and the policy entries that describe each
 * source and destination LPAR. Only ProgressInfo holds shared state across threads; callers fill
 * and read every other type directly, and those types do no locking of their own.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// マイグレーション処理リストの1工程
    /// </summary>
    public class MigraProgressList
    {
        public int iMigraProcID;                // 処理ID(PROCID_MIGRATION_*)
        public string strProcess = "";          // 工程名
        public int iStateID;                    // 状態(MigraProcessState)
        public string strState = "";            // 状態表示文字列
        public string strDetaile = "";          // 詳細
        public string MigraType = "";           // 移行方式
        /// <summary>
        /// All three times start at DateTime.MinValue and keep that value until a caller assigns a
        /// real time.
        /// </summary>
        public DateTime dtStartTime = DateTime.MinValue;   // 開始時刻
        public DateTime dtEndTime = DateTime.MinValue;     // 終了時刻
        public DateTime dtTimeoutTime = DateTime.MinValue; // タイムアウト時刻
        /// <summary>
        /// Starts as TimeSpan.Zero. Nothing in this class links it to dtTimeoutTime.
        /// </summary>
        public TimeSpan tsTimeoutValue = TimeSpan.Zero;    // タイムアウト値
        /// <summary>
        /// Both weights start at 0. Nothing here limits Now to at most Max.
        /// </summary>
        public int ProgressWeightMax;           // 進捗の重み(最大)
        public int ProgressWeightNow;           // 進捗の重み(現在)
    }

    /// <summary>
    /// マイグレーションのエラー情報
    /// </summary>
    public class ErrorInfomarionMigration
    {
        public int iProcessNo;                  // 処理No
        public string strProcessName = "";      // 処理名
        public uint uiErrorCode;                // エラーコード
        public VirtResult vRsult = VirtResult.SUCCESS;  // 処理結果
        /// <summary>
        /// Starts as a new MigrationStatus rather than null. GetErrorMsg still checks for null, in
        /// case a caller replaces it.
        /// </summary>
        public MigrationStatus migraStatus = new MigrationStatus(); // 移行状態
        public string strErrorMsg = "";         // エラーメッセージ
        public string strActionMsg = "";        // 対処メッセージ

        /// <summary>エラーメッセージ</summary>
        public string GetErrorMsg()
        {
            // An explicitly set message wins outright. The text built below is used only when
            // strErrorMsg is null or empty.
            if (!string.IsNullOrEmpty(strErrorMsg))
            {
                return strErrorMsg;
            }
            // X8 gives eight upper-case hex digits. For example, strProcessName "Copy", vRsult
            // SUCCESS and uiErrorCode 31 give "Copy : SUCCESS (Code=0x0000001F)".
            string msg = strProcessName + " : " + vRsult.ToString() + " (Code=0x" + uiErrorCode.ToString("X8") + ")";
            // The status message, when present, goes on its own line after a CRLF.
            if (migraStatus != null && !string.IsNullOrEmpty(migraStatus.Message))
            {
                msg += "\r\n" + migraStatus.Message;
            }
            return msg;
        }

        /// <summary>対処メッセージ</summary>
        public string GetActionMsg()
        {
            return strActionMsg;
        }

        /// <summary>エラーメッセージと対処メッセージ</summary>
        public string GetMsg()
        {
            // Two CRLFs leave a blank line between the error text and the action text. With no
            // action message, the error text is returned alone.
            string action = GetActionMsg();
            return GetErrorMsg() + (string.IsNullOrEmpty(action) ? "" : "\r\n\r\n" + action);
        }
    }

    /// <summary>
    /// ポリシーマイグレーションの事前チェックで見つかったエラー
    /// </summary>
    public class PolicyPreCheckErrorException : Exception
    {
        public PolicyPreCheckErrorException(string message)
            : base(message)
        {
        }

        /// <summary>エラーの理由</summary>
        public string Reason { get { return Message; } }
    }

    /// <summary>
    /// 別スレッド処理の進捗(工程数と進捗メッセージ)
    /// </summary>
    public class ProgressInfo
    {
        /// <summary>
        /// A single lock guards both the counter and the queue.
        /// </summary>
        private readonly object lockObj = new object();
        private int _ProgressCount;
        private int _ProgressMax;
        /// <summary>
        /// Messages come out in the order AddProgress queued them, one per PopProgressMessage call.
        /// </summary>
        private Queue<string> messages = new Queue<string>();

        public string ErrMessage = "";

        /// <summary>
        /// count is the number of steps already done and max is the total. Neither is checked, and
        /// AddProgress can push the count past max.
        /// </summary>
        public ProgressInfo(int count, int max)
        {
            _ProgressCount = count;
            _ProgressMax = max;
        }

        /// <summary>完了した工程数</summary>
        public int ProgressCount { get { lock (lockObj) { return _ProgressCount; } } }

        /// <summary>工程数</summary>
        public int ProgressMax { get { return _ProgressMax; } }

        /// <summary>未表示の進捗メッセージがあるか</summary>
        public bool IsChangeProgress { get { lock (lockObj) { return messages.Count > 0; } } }

        /// <summary>工程を1つ進め、進捗メッセージを積む</summary>
        public void AddProgress(string message)
        {
            lock (lockObj)
            {
                // The increment and the enqueue happen under one lock, so both change in a single
                // step.
                _ProgressCount++;
                messages.Enqueue(message);
            }
        }

        /// <summary>進捗メッセージを取り出す</summary>
        public string PopProgressMessage()
        {
            lock (lockObj)
            {
                // An empty queue returns "" instead of throwing, so this can be called without
                // checking IsChangeProgress first.
                return messages.Count > 0 ? messages.Dequeue() : "";
            }
        }
    }

    /// <summary>
    /// 移行ポリシーの1エントリ
    /// </summary>
    public class CMigrationPolicyEntry
    {
        public int EntryNo;
        public string SrcHvmIp = "";
        public int SrcLparNo;
        public string DstHvmIp = "";
        public int DstLparNo;
        /// <summary>
        /// New entries default to the shutdown method, the migration action and no after-HVM
        /// action. AutoShutdown and ForceShutdown start false.
        /// </summary>
        public MigrationMethod Method = MigrationMethod.shutdown;
        public MigrationAction Action = MigrationAction.migration;
        public AfterHVMAction AfterHvmAction = AfterHVMAction.None;
        public bool AutoShutdown;
        public bool ForceShutdown;
        public string ProcGrpNo = "";
        /// <summary>
        /// Both path objects stay null until a caller assigns them.
        /// </summary>
        public CMigraPathData SrcMigraPath;
        public CMigraPathData DstMigraPath;
    }

    /// <summary>
    /// 移行ポリシー(複数エントリ)
    /// </summary>
    public class CMigrationPolicy
    {
        public string PolicyName = "";
        /// <summary>
        /// The list starts empty and is never null unless a caller replaces it.
        /// </summary>
        public List<CMigrationPolicyEntry> EntryList = new List<CMigrationPolicyEntry>();
    }
}
