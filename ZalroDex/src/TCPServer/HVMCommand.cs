/*
 * Holds one hvmsh command with its sequence number, socket info number, and captured standard
 * output and error. SplitStd takes a raw hvmsh reply and uses the "<StdOut>" and "<StdErr>"
 * markers to split it into those two parts. SockInfoNo starts at the UNKNOWN_SockInfoNo sentinel
 * until it is assigned.
 */
using System;

using ZalroDex.Common;

namespace ZalroDex.TCPServer
{
    /// <summary>
    /// HVM Sh命令
    /// </summary>
    public class HVMCommand
    {
        #region 定数

        /// <summary>
        /// hvmsh応答の標準出力開始文字列
        /// </summary>
        public const string STR_HVMSH_RSP_STDOUT = "<StdOut>";
        /// <summary>
        /// hvmsh応答の標準エラー出力開始文字列
        /// </summary>
        public const string STR_HVMSH_RSP_STDERR = "<StdErr>";

        /// <summary>
        /// 未使用 SockInfoNoの値
        /// </summary>
        public const uint UNKNOWN_SockInfoNo = 0xFFFFFFFF;

        #endregion 定数

        #region 変数

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public uint SeqNo;

        /// <summary>
        /// idm infomationNo
        /// </summary>
        public uint SockInfoNo = UNKNOWN_SockInfoNo;

        /// <summary>
        /// hvmsh command
        /// </summary>
        public String strCmd;

        /// <summary>
        /// 標準出力
        /// </summary>
        public String stdOut;
        /// <summary>
        /// 標準エラー出力
        /// </summary>
        public String stdErr;

        #endregion 変数

        #region 公開メソッド

        /// <summary>
        /// 文字列を標準出力情報と標準エラー出力情報に分離する
        /// </summary>
        /// <param name="strData">解析対象文字列</param>
        /// <param name="Out">標準出力情報解析結果</param>
        /// <param name="Err">標準エラー出力情報解析結果</param>
        public static void SplitStd(String strData, ref String Out, ref String Err)
        {
            // Both outputs are cleared first, so null, empty or marker-free input gives "" for
            // both.
            Out = "";
            Err = "";

            try
            {
                if (strData == null || strData.Length == 0)
                {
                    return;
                }

                // Only the first occurrence of each marker counts. Any text before the first
                // marker is dropped.
                int iOut = strData.IndexOf(HVMCommand.STR_HVMSH_RSP_STDOUT);
                int iErr = strData.IndexOf(HVMCommand.STR_HVMSH_RSP_STDERR);

                if (iOut >= 0)
                {
                    if (iErr >= 0)
                    {
                        // The earlier marker's section ends where the later marker begins. For
                        // "<StdOut>abc<StdErr>def", iOut = 0 and iErr = 11, so Out = Substring(8,
                        // 3) = "abc" and Err = Substring(19) = "def".
                        if (iOut < iErr)
                        {
                            Out = strData.Substring((iOut + HVMCommand.STR_HVMSH_RSP_STDOUT.Length), (iErr - (iOut + HVMCommand.STR_HVMSH_RSP_STDOUT.Length)));
                            Err = strData.Substring((iErr + HVMCommand.STR_HVMSH_RSP_STDERR.Length));
                        }
                        else
                        {
                            Err = strData.Substring((iErr + HVMCommand.STR_HVMSH_RSP_STDERR.Length), (iOut - (iErr + HVMCommand.STR_HVMSH_RSP_STDERR.Length)));
                            Out = strData.Substring((iOut + HVMCommand.STR_HVMSH_RSP_STDOUT.Length));
                        }
                    }
                    else
                    {
                        // With no error marker, everything after "<StdOut>" up to the end becomes
                        // Out, and Err stays "".
                        Out = strData.Substring((iOut + HVMCommand.STR_HVMSH_RSP_STDOUT.Length));
                    }
                }
                else
                {
                    if (iErr >= 0)
                    {
                        Err = strData.Substring((iErr + HVMCommand.STR_HVMSH_RSP_STDERR.Length));
                    }
                }

                return;
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. Out and Err keep whatever was assigned
                // before the failure.
                VirtLog.ExceptionTrace(e, "HVMCommand::SplitStd()");
            }
        }

        #endregion 公開メソッド
    }
}
