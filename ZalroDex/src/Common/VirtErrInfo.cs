/*
 * Carries an error as a code, a severity level and two argument arrays, and renders them as text,
 * since there is no message table. Every constructor ends in the ulong, two-array one, which
 * replaces null arrays with empty ones, so MsgArgs and ActionArgs are never null afterwards. The
 * static members build the fixed codes. GetMsg joins the message line with the action line;
 * GetErrorMsg builds the message line from the hex code and the joined message arguments. ErrInfo
 * is a separate, settable pair of a 32-bit code and text.
 */
using System;
using System.Text;

namespace ZalroDex.Common
{
    /// <summary>
    /// エラー情報（エラーコード、エラーレベル、メッセージ引数、対策引数）
    /// メッセージ文言テーブルは持たないため、メッセージはコードと引数で表す。
    /// </summary>
    public class VirtErrInfo
    {
        #region 定数定義

        /// <summary>正常終了コード</summary>
        public const ulong SuccessCode = 0x00000000UL;
        /// <summary>内部エラーコード</summary>
        public const ulong InternalErrorCode = 0x10000001UL;
        /// <summary>ユーザキャンセルコード</summary>
        public const ulong UserCancelCode = 0x10000002UL;
        /// <summary>不正パラメータ（1項目）コード</summary>
        public const ulong InvalidParam1Code = 0x10000003UL;
        /// <summary>操作中の内部エラーコード</summary>
        public const ulong InternalErrorOpeCode = 0x10000004UL;

        #endregion

        #region プロパティ

        /// <summary>エラーコード</summary>
        public ulong ErrCode { get; private set; }

        /// <summary>エラーレベル</summary>
        public eErrLevel Level { get; private set; }

        /// <summary>メッセージ引数</summary>
        public object[] MsgArgs { get; private set; }

        /// <summary>対策引数</summary>
        public object[] ActionArgs { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 正常終了（コード 0）で初期化する
        /// </summary>
        public VirtErrInfo()
            : this(SuccessCode, eErrLevel.info, new object[0], new object[0])
        {
        }

        /// <summary>
        /// エラーレベルを指定しない場合はエラーとする
        /// </summary>
        public VirtErrInfo(ulong code)
            : this(code, eErrLevel.err, new object[0], new object[0])
        {
        }

        public VirtErrInfo(ulong code, eErrLevel level, params object[] args)
            : this(code, level, args, new object[0])
        {
        }

        public VirtErrInfo(uint code, eErrLevel level, params object[] args)
            : this((ulong)code, level, args, new object[0])
        {
        }

        /// <summary>
        /// A negative int is first reinterpreted as uint and then widened, so -1 becomes 0xFFFFFFFF
        /// rather than a 64-bit all-ones value. The two-array int overload below converts the same
        /// way.
        /// </summary>
        public VirtErrInfo(int code, eErrLevel level, params object[] args)
            : this(unchecked((ulong)(uint)code), level, args, new object[0])
        {
        }

        public VirtErrInfo(uint code, eErrLevel level, object[] msgArgs, object[] actionArgs)
            : this((ulong)code, level, msgArgs, actionArgs)
        {
        }

        public VirtErrInfo(int code, eErrLevel level, object[] msgArgs, object[] actionArgs)
            : this(unchecked((ulong)(uint)code), level, msgArgs, actionArgs)
        {
        }

        /// <summary>
        /// Both arrays are stored by reference, not copied, so a caller that later changes an
        /// element changes what this object reports.
        /// </summary>
        public VirtErrInfo(ulong code, eErrLevel level, object[] msgArgs, object[] actionArgs)
        {
            this.ErrCode = code;
            this.Level = level;
            this.MsgArgs = (msgArgs != null) ? msgArgs : new object[0];
            this.ActionArgs = (actionArgs != null) ? actionArgs : new object[0];
        }

        #endregion

        #region 定型エラー

        /// <summary>正常終了</summary>
        public static VirtErrInfo Success
        {
            // Each access builds a new instance, and the two-argument call resolves to the params
            // overload with an empty argument list.
            get { return new VirtErrInfo(SuccessCode, eErrLevel.info); }
        }

        /// <summary>内部エラー</summary>
        public static VirtErrInfo InternalError
        {
            get { return new VirtErrInfo(InternalErrorCode, eErrLevel.err); }
        }

        /// <summary>ユーザキャンセル</summary>
        public static VirtErrInfo UserCancel
        {
            get { return new VirtErrInfo(UserCancelCode, eErrLevel.warn); }
        }

        /// <summary>操作中の内部エラー</summary>
        /// <param name="operation">操作名</param>
        public static VirtErrInfo InternalErrorOpe(string operation)
        {
            // The operation name becomes the only message argument, so GetErrorMsg shows it after
            // the code, e.g. "Message 0x10000004: Save".
            return new VirtErrInfo(InternalErrorOpeCode, eErrLevel.err, operation);
        }

        /// <summary>不正パラメータ</summary>
        /// <param name="name">パラメータ名</param>
        /// <param name="value">値</param>
        public static VirtErrInfo InvalidParam1(string name, string value)
        {
            // Example: InvalidParam1("Port", "abc") gives GetErrorMsg() = "Message 0x10000003:
            // Port, abc". JoinArgs drops an empty or null value, leaving just "Port".
            return new VirtErrInfo(InvalidParam1Code, eErrLevel.err, name, value);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 正常終了か判定する
        /// </summary>
        /// <returns>true:正常</returns>
        public bool isSuccess()
        {
            // Only the code decides success and the level is ignored, so code 0 with level err
            // still counts as success.
            return (this.ErrCode == SuccessCode);
        }

        /// <summary>
        /// エラーコード文字列 (0xXXXXXXXX)
        /// </summary>
        public string GetErrorCodeStr()
        {
            // X8 pads to at least eight hex digits but does not truncate, so a code above 32 bits
            // prints with more digits.
            return "0x" + this.ErrCode.ToString("X8");
        }

        /// <summary>
        /// エラーメッセージ（コードとメッセージ引数）
        /// </summary>
        public string GetErrorMsg()
        {
            string args = JoinArgs(this.MsgArgs);
            if (args.Length == 0)
            {
                return "Message " + GetErrorCodeStr();
            }
            return "Message " + GetErrorCodeStr() + ": " + args;
        }

        /// <summary>
        /// 対策メッセージ（対策引数）
        /// </summary>
        public string GetActionMsg()
        {
            return JoinArgs(this.ActionArgs);
        }

        /// <summary>
        /// メッセージ（エラーメッセージ＋対策メッセージ）
        /// </summary>
        public string GetMsg()
        {
            string action = GetActionMsg();
            if (action.Length == 0)
            {
                return GetErrorMsg();
            }
            // The action text goes on its own line after CR LF. When there are no action
            // arguments, the result is the message line alone.
            return GetErrorMsg() + "\r\n" + action;
        }

        /// <summary>
        /// エラーコード付きメッセージ
        /// </summary>
        public string GetMsgWithEC()
        {
            // The message line already contains the code, so the code appears twice, e.g. "Message
            // 0x10000001 (0x10000001)".
            return GetMsg() + " (" + GetErrorCodeStr() + ")";
        }

        /// <summary>
        /// エラーコード付きメッセージ（エラーコードは改行して付加）
        /// </summary>
        public string GetMsgWithEC_LF()
        {
            return GetMsg() + "\r\n(" + GetErrorCodeStr() + ")";
        }

        public override string ToString()
        {
            return "ErrCode=" + GetErrorCodeStr() + ", Level=" + this.Level.ToString() + ", Msg=" + GetMsg();
        }

        /// <summary>
        /// 引数を連結する
        /// </summary>
        private static string JoinArgs(object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            // Null elements and elements whose ToString is empty are skipped, and the separator
            // goes only between kept items, so {"a", null, "", "b"} becomes "a, b" with no doubled
            // comma.
            foreach (object o in args)
            {
                if (o == null)
                {
                    continue;
                }
                string s = o.ToString();
                if (s.Length == 0)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(s);
            }
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// HVM コマンド実行結果のエラー情報
    /// </summary>
    public class ErrInfo
    {
        /// <summary>エラーコード</summary>
        public UInt32 ErrCode { get; set; }

        /// <summary>エラーメッセージ</summary>
        public string ErrMsg { get; set; }

        public override string ToString()
        {
            // A null message is shown as empty, which leaves a trailing space after the code, e.g.
            // "0x00000005 ".
            return "0x" + this.ErrCode.ToString("X8") + " " + (this.ErrMsg ?? "");
        }
    }
}
