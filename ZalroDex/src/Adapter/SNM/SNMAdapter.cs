/*
 * Runs the storage array CLI executables from the configured installation folder and turns their
 * output into result codes and lists. Every public method builds an argument string and calls
 * Execute, which runs the tool synchronously under the constructor's timeout. Execute maps a
 * launch failure or timeout, a nonzero exit code, or success to a VirtResult plus an error text.
 * The reference methods then split stdout into lines and whitespace-separated fields and fill
 * lists of CStorageDataAdp or CWWNInfoAdp, failing with INVALID_DATA on a line that does not fit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;
using ZalroDex.Resource;

namespace ZalroDex.Adapter.SNM
{
    /// <summary>
    /// ストレージアレイのCLI(au*コマンド)を実行し、結果を解析するアダプタ
    /// CLIはオプションのCLIインストールフォルダ(StoNaviPath)から実行する。
    /// 失敗時(終了コード0以外)は標準エラーの先頭行(DMxxxxxxxx ...)をエラーメッセージとして返す。
    /// </summary>
    public class SNMAdapter
    {
        #region 定数
        private const string AUUNITREF = "auunitref.exe";
        private const string AUHGWWN = "auhgwwn.exe";
        private const string AUCONSTITUTE = "auconstitute.exe";
        private const string AUUNITADD = "auunitadd.exe";
        private const string AUUNITCHG = "auunitchg.exe";
        private const string AUUNITDEL = "auunitdel.exe";
        private const string AULOGIN = "aulogin.exe";
        private const string AULOGOUT = "aulogout.exe";
        private const string AUACCOUNTENV = "auaccountenv.exe";
        #endregion

        #region プロパティ
        /// <summary>コマンドのタイムアウト[秒]</summary>
        private int TimeOut;

        /// <summary>対象アレイの型番</summary>
        public string StorageType = "";

        /// <summary>WWN登録画面で登録されているWWPN一覧</summary>
        public List<string> ListMigWWPN = new List<string>();

        /// <summary>WWN登録画面で登録されているWWNN一覧</summary>
        public List<string> ListMigWWNN = new List<string>();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="TimeOutSec">コマンドのタイムアウト[秒]</param>
        public SNMAdapter(int TimeOutSec)
        {
            // Every Execute call creates its own process wrapper with this timeout, so the limit
            // applies to each command separately rather than to a sequence of calls.
            TimeOut = TimeOutSec;
        }

        #region 内部処理
        /// <summary>
        /// CLIを実行する
        /// </summary>
        private VirtResult Execute(string Command, string Arguments, out string StdOut, out string ErrMsg)
        {
            ErrMsg = "";
            // A null StoNaviPath falls back to an empty folder, so Path.Combine yields the bare
            // executable name.
            string FileName = Path.Combine(CResource.option.StoNaviPath ?? "", Command);
            VirtLog.SnmTrace(LogLevel.Info, "{0} {1} {2}", VirtLog._FncLine(), Command, Arguments);
            VirtProcess vp = new VirtProcess(TimeOut);
            string StdErr;
            VirtResult ret = vp.ExecuteProcessSync(FileName, Arguments, out StdOut, out StdErr, null);
            // Callers parse StdOut directly, so a null stream is replaced with an empty string.
            if (StdOut == null)
            {
                StdOut = "";
            }
            // A launch failure or timeout keeps its own VirtResult and reports the whole stderr
            // text.
            if (ret != VirtResult.SUCCESS)
            {
                ErrMsg = StdErr;
                VirtLog.SnmTrace(LogLevel.Error, "{0} {1} failed : ret={2} err={3}", VirtLog._FncLine(), Command, ret, StdErr);
                return ret;
            }
            // Here the process ran but the tool failed: only the first non-blank line of stderr
            // becomes ErrMsg, and the result is ERROR_RESPONSE.
            if (vp.ExitCode != 0)
            {
                ErrMsg = FirstLine(StdErr);
                VirtLog.SnmTrace(LogLevel.Error, "{0} {1} error : exit={2} err={3}", VirtLog._FncLine(), Command, vp.ExitCode, StdErr);
                return VirtResult.ERROR_RESPONSE;
            }
            return VirtResult.SUCCESS;
        }

        private static string FirstLine(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            // Normalizes CRLF, trims leading and trailing LFs and takes the first line; for
            // example, CRLF, "line A", CRLF, "line B" gives "line A".
            return s.Replace("\r\n", "\n").Trim('\n').Split('\n')[0].Trim();
        }

        private static string[] Lines(string s)
        {
            // Blank lines are kept, including a final empty element after a trailing newline, so
            // callers must skip them.
            return s.Replace("\r\n", "\n").Split('\n');
        }

        private static string[] Fields(string line)
        {
            // Runs of spaces or tabs count as one separator, so column alignment does not matter,
            // but a value containing a space becomes two fields.
            return line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Dash(string s)
        {
            // The CLI prints a lone dash for an absent value; it is stored as an empty string.
            return (s == "-") ? "" : s;
        }

        /// <summary>引数の値を引用符で囲む</summary>
        private static string Q(string s)
        {
            // A null argument becomes an empty quoted string.
            return "\"" + (s ?? "") + "\"";
        }
        #endregion

        #region アレイ一覧
        /// <summary>
        /// 登録済みアレイの一覧を取得する(auunitref)
        /// 出力: 1行目は見出し、以降1行1アレイ「名前 型番 IPアドレス0 IPアドレス1」(無い値は"-")
        /// </summary>
        /// <returns>SUCCESS / INVALID_DATA(解析不可) / ERROR_RESPONSE</returns>
        public VirtResult GetArrayUnitList(out string StdOut, out string ErrMsg, List<CStorageDataAdp> lstStorage)
        {
            VirtResult ret = Execute(AUUNITREF, "", out StdOut, out ErrMsg);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            string[] lines = Lines(StdOut);
            // The first line must be the column header starting with Name; anything else is
            // treated as output that cannot be parsed.
            if (lines.Length < 1 || !lines[0].StartsWith("Name"))
            {
                return VirtResult.INVALID_DATA;
            }
            for (int i = 1; i < lines.Length; i++)
            {
                string[] f = Fields(lines[i]);
                if (f.Length == 0)
                {
                    continue;
                }
                // Results are appended to the caller's list, which is not cleared, so after
                // INVALID_DATA the rows parsed before the bad line remain in it.
                if (f.Length < 4)
                {
                    return VirtResult.INVALID_DATA;
                }
                // For example, the row U1 TYPE1 ADDR - gives Name U1, Type TYPE1, IPAddress0 ADDR
                // and an empty IPAddress1; fields past the fourth are ignored.
                CStorageDataAdp d = new CStorageDataAdp();
                d.Name = f[0];
                d.Type = f[1];
                d.IPAddress0 = Dash(f[2]);
                d.IPAddress1 = Dash(f[3]);
                lstStorage.Add(d);
            }
            return VirtResult.SUCCESS;
        }
        #endregion

        #region WWN
        /// <summary>
        /// アレイの割り当て済みWWNと割り当て可能WWNを取得する(auhgwwn -refer)
        /// 出力: "Port 0A" 行に続き "Assignable WWN" 節の「ニックネーム WWN」行と
        /// "Assigned WWN" 節の「ニックネーム WWN グループ番号:グループ名」行(無いニックネームは"-")
        /// </summary>
        public VirtResult GetWWNInfo(string unitname, out string StdOut, out string ErrMsg,
            out List<CWWNInfoAdp> lstAssignedWWN, out List<CWWNInfoAdp> lstAssignableWWN)
        {
            // Both lists are created before the command runs, so callers get empty lists on
            // failure and partly filled ones when parsing stops with INVALID_DATA.
            lstAssignedWWN = new List<CWWNInfoAdp>();
            lstAssignableWWN = new List<CWWNInfoAdp>();
            VirtResult ret = Execute(AUHGWWN, "-unit " + Q(unitname) + " -refer", out StdOut, out ErrMsg);
            if (ret != VirtResult.SUCCESS)
            {
                return ret;
            }
            string port = null;
            string section = null;
            // A small state machine: a Port line sets the current port and clears the section, a
            // section title selects how the rows that follow are read, and every other non-blank
            // line is a data row for that port and section.
            foreach (string raw in Lines(StdOut))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line.StartsWith("Port "))
                {
                    port = line.Substring(5).Trim();
                    section = null;
                    continue;
                }
                if (line == "Assignable WWN" || line == "Assigned WWN")
                {
                    section = line;
                    continue;
                }
                string[] f = Fields(line);
                // A data row before any Port line, or after a Port line but before a section
                // title, makes the whole output invalid.
                if (port == null || section == null)
                {
                    return VirtResult.INVALID_DATA;
                }
                CWWNInfoAdp w = new CWWNInfoAdp();
                w.PortName = port;
                if (section == "Assignable WWN")
                {
                    if (f.Length < 2)
                    {
                        return VirtResult.INVALID_DATA;
                    }
                    w.WWN_Nickname = Dash(f[0]);
                    w.WWNName = f[1];
                    lstAssignableWWN.Add(w);
                }
                else
                {
                    // An assigned row needs a third field containing a colon, split at the first
                    // colon, so 001:G:1 gives HostGroupNo 001 and HostGroupName G:1.
                    if (f.Length < 3 || f[2].IndexOf(':') < 0)
                    {
                        return VirtResult.INVALID_DATA;
                    }
                    w.WWN_Nickname = Dash(f[0]);
                    w.WWNName = f[1];
                    w.HostGroupNo = f[2].Substring(0, f[2].IndexOf(':'));
                    w.HostGroupName = f[2].Substring(f[2].IndexOf(':') + 1);
                    lstAssignedWWN.Add(w);
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>ホストグループを指定する共通引数</summary>
        private static string HgArgs(string unitname, string ctl_no, string port_no, string WWN, string gno, string pass)
        {
            // For example, unit U1, controller 0, port A, group 001, WWN W1 and no password give
            // -unit "U1" -port 0 A -gno 001 -wwn W1; -pass is added only for a non-empty password.
            return "-unit " + Q(unitname) + " -port " + ctl_no + " " + port_no + " -gno " + gno + " -wwn " + WWN
                + (string.IsNullOrEmpty(pass) ? "" : " -pass " + Q(pass));
        }

        /// <summary>割り当て可能WWNをホストグループへ割り当てる(auhgwwn -assign)</summary>
        public VirtResult AssignWWN(string unitname, string ctl_no, string port_no, string WWN, string gno, string wname, string pass,
            string nodename, bool is9500V, out string StdOut, out string ErrMsg)
        {
            // The -gname option receives wname and -wname receives nodename.
            return Execute(AUHGWWN, "-assign " + HgArgs(unitname, ctl_no, port_no, WWN, gno, pass) + " -gname " + Q(wname) + " -wname " + Q(nodename),
                out StdOut, out ErrMsg);
        }

        /// <summary>WWNをホストグループへ追加する(auhgwwn -add)</summary>
        public VirtResult AddWWN(string unitname, string ctl_no, string port_no, string WWN, string gno, string wname, string pass,
            string nodename, bool is9500V, out string StdOut, out string ErrMsg)
        {
            return Execute(AUHGWWN, "-add " + HgArgs(unitname, ctl_no, port_no, WWN, gno, pass) + " -gname " + Q(wname) + " -wname " + Q(nodename),
                out StdOut, out ErrMsg);
        }

        /// <summary>WWNをホストグループから削除する(auhgwwn -rm)</summary>
        public VirtResult DeleateWWN(string unitname, string ctl_no, string port_no, string WWN, string gno, string pass,
            string nodename, bool is9500V, out string StdOut, out string ErrMsg)
        {
            return Execute(AUHGWWN, "-rm " + HgArgs(unitname, ctl_no, port_no, WWN, gno, pass), out StdOut, out ErrMsg);
        }

        /// <summary>WWNのニックネームを変更する(auhgwwn -chg)</summary>
        public VirtResult ChangeWWNNickName(string unitname, string ctl_no, string port_no, string WWN, string gno, string newnickname,
            string pass, string nodename, bool is9500V, out string StdOut, out string ErrMsg)
        {
            // The new nickname goes to -wname; unlike assign and add, no -gname is sent.
            return Execute(AUHGWWN, "-chg " + HgArgs(unitname, ctl_no, port_no, WWN, gno, pass) + " -wname " + Q(newnickname),
                out StdOut, out ErrMsg);
        }
        #endregion

        #region 構成情報のバックアップ
        /// <summary>
        /// アレイの構成情報をファイルへ出力する(auconstitute -export)
        /// </summary>
        public VirtResult DoBackUpStorageInfo(string unitname, bool is9500V, string outputFilePath, out string strOutputFile, out string ErrMsg)
        {
            string StdOut;
            // The output path is returned unchanged whatever the outcome.
            strOutputFile = outputFilePath;
            VirtResult ret = Execute(AUCONSTITUTE, "-unit " + Q(unitname) + " -export -config " + Q(outputFilePath), out StdOut, out ErrMsg);
            // Even a successful run fails with FILE_SAVE_ERROR when the export file does not exist
            // afterwards.
            if (ret == VirtResult.SUCCESS && !File.Exists(outputFilePath))
            {
                ErrMsg = "The output file was not created : " + outputFilePath;
                return VirtResult.FILE_SAVE_ERROR;
            }
            return ret;
        }
        #endregion

        #region アレイの登録
        /// <summary>アレイを登録する(auunitadd、ユニット名はアレイの名前)</summary>
        public VirtResult UnitAdd(string ctl_no, string ipaddress, out string StdOut, out string ErrMsg)
        {
            // The controller number is joined to -ctl without a space, so ctl_no 0 and address
            // ADDR give -ctl0 ADDR.
            return Execute(AUUNITADD, "-ctl" + ctl_no + " " + ipaddress, out StdOut, out ErrMsg);
        }

        /// <summary>アレイをユニット名を指定して登録する(auunitadd)</summary>
        public VirtResult UnitAdd(string ctl_no, string ipaddress, string UnitName, out string StdOut, out string ErrMsg)
        {
            return Execute(AUUNITADD, "-unit " + Q(UnitName) + " -ctl" + ctl_no + " " + ipaddress, out StdOut, out ErrMsg);
        }

        /// <summary>登録済みアレイのIPアドレスを変更する(auunitchg)</summary>
        public VirtResult UnitChg(string UnitName, string ctl_no, string ipaddress, out string StdOut, out string ErrMsg)
        {
            return Execute(AUUNITCHG, "-unit " + Q(UnitName) + " -ctl" + ctl_no + " " + ipaddress, out StdOut, out ErrMsg);
        }

        /// <summary>アレイの登録を削除する(auunitdel)</summary>
        public VirtResult UnitDelete(string UnitName, out string StdOut, out string ErrMsg)
        {
            return Execute(AUUNITDEL, "-unit " + Q(UnitName), out StdOut, out ErrMsg);
        }
        #endregion

        #region セキュリティ
        /// <summary>パスワード保護のアレイへログインする(aulogin)</summary>
        public VirtResult DoLoginPasswordProtection(string unitname, string UserID, string Password, out string StdOut, out string ErrMsg)
        {
            // The user ID and password are passed quoted on the command line.
            return Execute(AULOGIN, "-unit " + Q(unitname) + " -uid " + Q(UserID) + " -passwd " + Q(Password), out StdOut, out ErrMsg);
        }

        /// <summary>パスワード保護のアレイからログアウトする(aulogout)</summary>
        public VirtResult DoLogoutPasswordProtection(string unitname, out string StdOut, out string ErrMsg)
        {
            return Execute(AULOGOUT, "-unit " + Q(unitname), out StdOut, out ErrMsg);
        }

        /// <summary>アカウント認証のアカウントを設定する(auaccountenv -set)</summary>
        public VirtResult DoSetScriptAccount(string unitname, string UserID, string Password, out string StdOut, out string ErrMsg)
        {
            // Takes the same -unit, -uid and -passwd arguments as DoLoginPasswordProtection, led
            // by -set.
            return Execute(AUACCOUNTENV, "-set -unit " + Q(unitname) + " -uid " + Q(UserID) + " -passwd " + Q(Password), out StdOut, out ErrMsg);
        }

        /// <summary>アカウント認証のアカウントを解除する(auaccountenv -rm)</summary>
        public VirtResult DoRemoveScriptAccount(string unitname, out string StdOut, out string ErrMsg)
        {
            return Execute(AUACCOUNTENV, "-rm -unit " + Q(unitname), out StdOut, out ErrMsg);
        }
        #endregion
    }
}
