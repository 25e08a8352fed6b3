/*
 * Builds HVM shell commands for LPAR migration, LPAR memory, idle mode, secure communication and
 * server certificates, runs them through ExecuteHvmSh, and parses three kinds of tab-separated
 * section output. Most methods follow one pattern. Each fills named keys in a Cmd_ template by
 * string replacement and runs it against HvmIp on behalf of SrcIp. On failure it logs with
 * ErrTrace and builds ErrMsg: GetErrorInfo(StdErr) for ERROR_RESPONSE, otherwise an "Internal
 * Error" text. The parsers find a bracketed section header, take the next line as column titles,
 * and locate columns by name with AdapterLib.GetColumnIdx. They then accept only data lines whose
 * field count equals the title line's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        #region LPAR Migration

        /// <summary>
        /// migrationの状態を取得
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="adpMigInfo"></param>
        /// <returns></returns>
        private int Get_LPAR_WWNSW_INFORMATION(ref string[] Lines, int StartLine, CHvmMigrationInfo adpMigInfo)
        {
            // Parses the [LPAR_WWNSW_INFORMATION] section that must start at StartLine, adding one
            // CLparWwnSwStatus per LPAR row to adpMigInfo.LparWwnSwSta. The returned index tells
            // the caller where parsing stopped. It is StartLine when the section is absent, the
            // line before the next bracketed header, or Lines.Count() at the end of input.
            int i;
            string[] Items;
            // Matches any line that starts with "[" and has "]" after at least one character, i.e.
            // the next section header, which ends this section.
            Regex RegStart = new Regex(@"^\[.+\]");

            int nItems = -1;
            int idx_ColTitleLine = -1;

            int idx_LparNo = -1;
            int idx_WwnSwSta = -1;
            int idx_WwnSwExecType = -1;
            int idx_WwnSwTimeOut = -1;
            int idx_WwnSwExecTime = -1;

            int defTimeOut;

            // Starts at 0, so LPAR rows that come before the "*" default row get a
            // WwnSwTimeOutDefault of 0.
            defTimeOut = 0;

            // A start index past the end returns StartLine unchanged and adds nothing.
            if (StartLine >= Lines.Count())
            {
                return StartLine;
            }
            i = StartLine;

            // Uses Contains rather than equality, so the header line may carry other text around
            // the bracketed name.
            if (!Lines[i].Contains("[LPAR_WWNSW_INFORMATION]"))
            {
                // システム情報が見つからなかったのでここで終了
                return StartLine;
            }

            i++;
            // If the header is the last line, the index past the end is returned so the caller
            // stops.
            if (i >= Lines.Count())
            {
                return i;
            }
            Items = Lines[i].Split('\t');
            if (Items.Count() < 1)
            {
                return StartLine;
            }
            // The title's field count becomes the exact width every data row must have. For
            // example, with 5 tab-separated titles, lines of 4 or 6 fields are skipped without
            // error.
            idx_ColTitleLine = Items.Count();
            // Columns are found by name, so their order in the output may vary. nItems is passed
            // by reference to all five lookups and later compared with each row's field count.
            AdapterLib.GetColumnIdx(ref Items, "L#", out idx_LparNo, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_STATUS", out idx_WwnSwSta, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_EXEC_TYPE", out idx_WwnSwExecType, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_TIME_OUT", out idx_WwnSwTimeOut, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_EXEC_TIME", out idx_WwnSwExecTime , ref nItems);

            i++;
            // A title line with nothing after it returns Lines.Count() and adds no rows.
            if (i >= Lines.Count()) return i;

            for (; i < Lines.Count(); i++)
            {
                // Returning i - 1 leaves the index on the last line of this section, so a caller
                // that increments before testing lands on the next header.
                if (RegStart.IsMatch(Lines[i])) return i - 1;

                Items = Lines[i].Split('\t');

                // Lines of any other width, such as blank lines that split into one field, are
                // skipped.
                if (Items.Count() == idx_ColTitleLine
                    && Items.Count() >= nItems)
                {
                    // A "*" in the L# column marks the default row, not an LPAR. Its time-out is
                    // read into defTimeOut and not added as an item.
                    if (Items[idx_LparNo] == "*")
                    {
                        defTimeOut = AdapterLib.StrToInt32("WWNSw Default Time Out", Items[idx_WwnSwTimeOut]);
                    }
                    else
                    {
                        CLparWwnSwStatus item = new CLparWwnSwStatus();

                        item.LparNo = AdapterLib.StrToInt32("LparNo", Items[idx_LparNo]);
                        item.WwnSwStatus = Items[idx_WwnSwSta];
                        item.WwnSwExecStatus = Items[idx_WwnSwExecType];
                        item.WwnSwTimeOut = AdapterLib.StrToInt32("WWNSw Time Out", Items[idx_WwnSwTimeOut], "*", -1);
                        item.WwnSwExecTime = AdapterLib.StrToInt32("WWNSw Exec Time", Items[idx_WwnSwExecTime], "*", -1);
                        // The default is applied in row order. If the "*" row with 30 precedes
                        // LPAR 1, LPAR 1 gets 30; if it follows, LPAR 1 gets 0.
                        item.WwnSwTimeOutDefault = defTimeOut;

                        adpMigInfo.LparWwnSwSta.Add(item);
                    }
                }
            }
            // The loop reached the end of input without another header, so Lines.Count() is
            // returned.
            return i;
        }

        /// <summary>
        /// Migrationキャンセル
        /// </summary>
        /// <param name="HvmIp">変更先IPアドレス</param>
        /// <param name="SrcIp">呼出し元IPアドレス</param>
        /// <param name="LparNo">LPAR番号</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult OprLparMigCancel(string HvmIp, string SrcIp,int LparNo,out string ErrMsg, out int iAccept)
        {
            // Sends the migration-cancel command for one LPAR. On success it reports the result
            // and iAccept that isSuccess reads from the standard output.
            VirtResult result = VirtResult.SUCCESS;

            // Both addresses are normalized with TrimIpZeroExtend before they go into ExecuteHvmSh
            // and the error texts.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            // Replace fills every "lpar=" in the template; LparNo 3 turns "lpar=" into "lpar=3". A
            // template without "lpar=" would be sent unchanged.
            string command = Cmd_OprLparMigrationCancel.Replace("lpar=", "lpar=" + LparNo.ToString());

            ErrMsg = "";
            // -1 marks iAccept as unset. Only the success path, through isSuccess, can give it
            // another value.
            iAccept = -1;   //無効値を設定

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            // On success the value returned is isSuccess's verdict on StdOut, not ret itself.
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return isSuccess(StdOut, out iAccept);
            }
            else
            {
                // The log line carries the result code, target, LPAR number and raw StdErr before
                // ErrMsg is built.
                ErrTrace(VirtLog._FncLine(), " [Opr LparMigration Cancel Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr );
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                iAccept = -1;   //無効値を設定
            }

            return ret;
        }

        /// <summary>
        /// 異機種対応管理情報
        /// </summary>
        public enum OprLparMigWwnSwType
        {
            /// <summary>
            /// 切り替え前
            /// </summary>
            MigToOrg = 0,

            /// <summary>
            /// 切り替え後
            /// </summary>
            MigFromOrg = 1
        }
        /// <summary>
        /// 異機種対応初期化
        /// </summary>
        /// <param name="HvmIp">変更先IPアドレス</param>
        /// <param name="SrcIp">呼出し元IPアドレス</param>
        /// <param name="type">変更先HVM.切替え前、切替後</param>
        /// <param name="LparNo">LPAR番号</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult OprLparMigWwnSw(string HvmIp, string SrcIp, OprLparMigWwnSwType type, int LparNo, out string ErrMsg, out int iAccept)
        {
            // Sends the WWN switch command for one LPAR, in the direction chosen by type, and
            // reads iAccept through isSuccess as the cancel operation does.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string command = Cmd_OprLparMigrationWwnSw.Replace("lpar=", "lpar=" + LparNo.ToString());
            // MigToOrg maps to ROLLBACK. Every other value, MigFromOrg or any undefined cast, maps
            // to ROLLFORWARD. Here the whole "type=" token, key included, is replaced by the bare
            // word.
            if (type == OprLparMigWwnSwType.MigToOrg)
            {
                command = command.Replace("type=", "ROLLBACK");
            }
            else
            {
                command = command.Replace("type=", "ROLLFORWARD");
            }

            ErrMsg = "";
            iAccept = -1;   //無効値を設定

            // The success and failure handling matches OprLparMigCancel; only the log text adds
            // the type.
            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return isSuccess(StdOut, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr LparMigration WwnSw Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + " type:" + type
                    + "\n" + StdErr);

                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                iAccept = -1;   //無効値を設定
            }
            return ret;
        }

        /// <summary>
        /// WWNSWのタイムアウト値を変更する
        /// </summary>
        /// <param name="HvmIp">変更先IPアドレス</param>
        /// <param name="SrcIp">呼出し元IPアドレス</param>
        /// <param name="LparNo">LPAR番号</param>
        /// <param name="MigTimeOut">WWN SWタイムアウト値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetLparMigWwnSwTimeOut(string HvmIp, string SrcIp, int LparNo, int MigTimeOut, out string ErrMsg)
        {
            // Sets the WWN switch time-out for one LPAR. Success is judged only by ExecuteHvmSh;
            // StdOut is not examined.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            // With LparNo 2 and MigTimeOut 60, "lpar=" becomes "lpar=2" and "WWNSW_TIME_OUT="
            // becomes "WWNSW_TIME_OUT=60". Values are inserted without range checks.
            string command = Cmd_OprLparMigrationWwnSwTimeOut.Replace("lpar=", "lpar=" + LparNo.ToString());
            command = command.Replace("WWNSW_TIME_OUT=", "WWNSW_TIME_OUT=" + MigTimeOut.ToString());
            
            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr LparMigration WwnSw TimeOut Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + " TimeOut:"
                    + MigTimeOut + "\n" + StdErr);
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// Migration処理のタイムアウト値を設定
        /// </summary>
        /// <param name="HvmIp">IPアドレス</param>
        /// <param name="LparNo">LPAR番号</param>
        /// <param name="MigTimeOut">Migration処理のタイムアウト値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetLparMigTimeOut(string HvmIp, string SrcIp,int LparNo, int MigTimeOut, out string ErrMsg)
        {
            // Sets the migration time-out for one LPAR through the MG_TIME_OUT= key. It uses the
            // same flow as the WWN switch time-out, with no StdOut check on success.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string command = Cmd_OprLparMigrationTimeOut.Replace("lpar=", "lpar=" + LparNo.ToString());
            command = command.Replace("MG_TIME_OUT=", "MG_TIME_OUT=" + MigTimeOut.ToString());
          
            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr LparMigration TimeOut Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + " TimeOut:"
                    + MigTimeOut + "\n" + StdErr);
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// VNicの未取得MACを取得
        /// </summary>
        /// <param name="HvmIp">IPアドレス</param>
        /// <param name="SrcIp">呼出し元IPアドレス</param>
        /// <param name="vnic">vnic</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetVNicMacAll(string HvmIp, string SrcIp,List<CVnicAllMac> vnic, out string ErrMsg )
        {
            // Runs the VNIC MAC listing command and appends the parsed rows to the caller's list.
            // vnic is not cleared, so entries already in it stay.
            string StdOut;
            string StdErr;

            VirtResult ret = VirtResult.SUCCESS;
            VirtResult cmpRet = VirtResult.NOT_READY;

            ErrMsg = "";
            // Only SrcIp is normalized here; HvmIp reaches ExecuteHvmSh and CreateErrorMsg as
            // received.
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string command = Cmd_GetLparVNicMac;

            ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);

            if (ret == VirtResult.SUCCESS)
            {
                // The parse result replaces ret. A successful shell call with unparsable output
                // therefore returns INVALID_DATA while ErrMsg stays empty.
                cmpRet = GetVNicMac(ref StdOut, ref StdErr, vnic);
                ret = cmpRet;
            }
            else
            {
                // CreateErrorMsg builds the message from the result code, StdErr and target
                // address.
                ErrMsg = CreateErrorMsg(ret, StdErr, HvmIp);
            }
            return ret;
        }

        /// <summary>
        /// Reads the [LPAR_VNIC_MACADDRESS] table into CVnicAllMac items. It returns INVALID_DATA
        /// when the header, the title line or any line after the title is missing, and SUCCESS
        /// otherwise, even if no row matched.
        /// </summary>
        private static VirtResult GetVNicMac(ref string StdOut, ref string StdErr, List<CVnicAllMac> vnic)
        {
            int i = -1;
            string[] Items;

            int nItems = -1;
            int idx_ColTitleLine = -1;
            int idx_LparNo = -1;
            int idx_VNicNum = -1;
            int idx_MAC = -1;
   
            // CRLF is turned into LF before splitting, so Windows line ends do not leave a
            // trailing CR on each line.
            string[] Lines = StdOut.Replace("\r\n", "\n").Split(new char[] { '\n' });

            // Array Contains compares whole lines, so the header must stand alone with no padding.
            // This check also guarantees that the do-while below finds it and stays in range.
            if (!Lines.Contains("[LPAR_VNIC_MACADDRESS]"))
            {
                return VirtResult.INVALID_DATA;
            }
            
            //{i = 0以降の行}が[LPAR_VNIC_MACADDRESS]以降であることを表す。
            //[LPAR_VNIC_MACADDRESS]の配下の情報以降を取得するので[LPAR_VNIC_MACADDRESS]以降を取得
            do
            {
                // The loop starts at index 0, so a header on line 0 is found like any other.
                i = i + 1;
            } while (Lines[i].Equals("[LPAR_VNIC_MACADDRESS]") == false);

            //[LPAR_VNIC_MACADDRESS]の配下の情報
            //L#	VNIC#	MAC
            //   1	    1	00:00:00:01:22:24
            //アイテムは分ける
            i = i + 1;
            // A header on the last line leaves no title line.
            if (Lines.Count() <= i) return VirtResult.INVALID_DATA;

            Items = Lines[i].Split('\t');

            if (Items.Count() < 1)
            {
                return VirtResult.INVALID_DATA;
            }

            // As in the WWNSW parser, the title's field count is the exact width a data row must
            // have.
            idx_ColTitleLine = Items.Count();
            AdapterLib.GetColumnIdx(ref Items, "L#", out idx_LparNo, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "VNIC#", out idx_VNicNum, ref nItems);
            AdapterLib.GetColumnIdx(ref Items, "MAC", out idx_MAC, ref nItems);

            i = i + 1;
            // Output that ends with a newline right after the title still passes here, because the
            // split leaves an empty last line. That empty line has one field, so the result is
            // SUCCESS with nothing added.
            if (Lines.Count() <= i) return VirtResult.INVALID_DATA;

            // Reading runs to the end of the output and does not stop at another bracketed header.
            // Any later line with the title's field count is also taken as a row.
            for (; i < Lines.Count(); i++)
            {
                Items = Lines[i].Split('\t');

                if (Items.Count() == idx_ColTitleLine
                    && Items.Count() >= nItems)
                {
                    CVnicAllMac item = new CVnicAllMac();
                    // Only L# is converted with StrToInt32; VNicNum and MAC are kept as the raw
                    // field strings, padding included.
                    item.LparNo = AdapterLib.StrToInt32("LparNo", Items[idx_LparNo]);
                    item.VNicNum = Items[idx_VNicNum];
                    item.MAC = Items[idx_MAC];

                    vnic.Add(item);
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// HBA有効状態チェック設定
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="value">チェックの有効/無効</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetMigHbaSupportCheck(string HvmIp, string SrcIp, bool value, out string ErrMsg)
        {
            // Turns the flag into "Enable" or "Disable" for the HBA_SPT_CHK= key and sends it. The
            // setting takes no LPAR number.
            VirtResult result = VirtResult.SUCCESS;

            string StdOut;
            string StdErr;
            string tmpValue;
           
            if (value == true) tmpValue = "Enable";
            else tmpValue = "Disable";

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // For example, true gives "HBA_SPT_CHK=Enable".
            string command = Cmd_SetMigrationHbaSupportCheck.Replace("HBA_SPT_CHK=", "HBA_SPT_CHK=" + tmpValue);

            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);

            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Set Migration HBA Support Check Command HVM Access Fail (" + ret + ") ] " + HvmIp + " Value:" + tmpValue + "\n" + StdErr);
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// HBA初回ログインタイムアウト設定
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="TimeOut">許可タイムアウト値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetMigHbaLoginTimeOut(string HvmIp,string SrcIp, int TimeOut, out string ErrMsg)
        {
            // Fills HBA_LOGIN_TIME_OUT= with TimeOut as given and reports only whether the command
            // ran successfully.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string command = Cmd_SetMigrationHbaLoginTimeOut.Replace("HBA_LOGIN_TIME_OUT=", "HBA_LOGIN_TIME_OUT=" + TimeOut.ToString());

            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Set Migration HBA Login TimeOut Command HVM Access Fail (" + ret + ") ] " + HvmIp + " TimeOut:"
                    + TimeOut + "\n" + StdErr);
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }
            return ret;
        }

        /// <summary>
        /// HBAオプション設定
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="LoginDelay">HBA LOGIN 遅延時間</param>
        /// <param name="LogoutDelay">HBA LOGOUT 遅延時間</param>
        /// <param name="RetryCount">SCSI RETRY回数</param>
        /// <param name="RetryInterval">SCSi RETRYインターバル</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult SetMigOptions(string HvmIp, string SrcIp,
            int LoginDelay, int LogoutDelay, int RetryCount, int RetryInterval, out string ErrMsg)
        {
            // Sends up to four HBA migration options in one command, where -1 means leave that
            // option out.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string command = Cmd_SetMigrationHbaOptions;
            // For -1 only the key text is erased, and whatever surrounds it in the template stays.
            // Other values, other negatives included, are inserted as given. With LoginDelay 10
            // and RetryCount -1, "LOGIN_DELAY=10" is kept and "SCSI_CMD_RCOUNT=" is erased. With
            // all four at -1, the command is still sent with every key removed.
            if (LoginDelay == -1)
            {
                command = command.Replace("LOGIN_DELAY=", "");
            }
            else
            {
                command = command.Replace("LOGIN_DELAY=", "LOGIN_DELAY=" + LoginDelay.ToString());
            }
            if (LogoutDelay == -1)
            {
                command = command.Replace("LOGOUT_DELAY=", "");
            }
            else
            {
                command = command.Replace("LOGOUT_DELAY=", "LOGOUT_DELAY=" + LogoutDelay.ToString());
            }
            if (RetryCount == -1)
            {
                command = command.Replace("SCSI_CMD_RCOUNT=", "");
            }
            else
            {
                command = command.Replace("SCSI_CMD_RCOUNT=", "SCSI_CMD_RCOUNT=" + RetryCount.ToString());
            }
            if (RetryInterval == -1)
            {
                command = command.Replace("SCSI_CMD_RINTERVAL=", "");
            }
            else
            {
                command = command.Replace("SCSI_CMD_RINTERVAL=", "SCSI_CMD_RINTERVAL=" + RetryInterval.ToString());
            }

            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Set Migration Options Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LoginDelay:" + LoginDelay + " LogoutDelay:" + LogoutDelay + 
                    " RetryCount: " + RetryCount + " RetryInerval:" + RetryInterval + "\n" + StdErr); 
                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// migrationのVram_tranceferの設定を変更する
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="Enable">設定値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetMigVramTransferSetting(string HvmIp, string SrcIp, bool Enable,out string ErrMsg)
        {
            // Switches VRAM transfer during migration by filling VRAM_TRANSFER= with "Enable" or
            // "Disable".
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;
            string tmpEnable = "";

            if (Enable == true) tmpEnable = "Enable";
            else tmpEnable = "Disable";

            string command = Cmd_SetMigrationVramOptions;
            command = command.Replace("VRAM_TRANSFER=", "VRAM_TRANSFER=" + tmpEnable);

            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Set Migration VRAM Transfer Command HVM Access Fail (" + ret + ") ] " + HvmIp + " Enable:"
                    + Enable + "\n" + StdErr);

                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }
        #endregion

        #region LPAR Memory


        /// <summary>
        /// GuestNUMAの設定を変更する
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="LparNo">lpar番号</param>
        /// <param name="IsGuestNuma">設定値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetLPARGuestNUMA(string HvmIp,string SrcIp, int LparNo, bool IsGuestNuma, out string ErrMsg)
        {
            // Sets guest NUMA for one LPAR, mapping the flag to "Yes" or "No".
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string ssIsGuestNuma;
            if (IsGuestNuma) ssIsGuestNuma = "Yes";
            else ssIsGuestNuma = "No";

             // For example, LparNo 4 and true give "lpar=4" and "guestnuma=Yes".
             string command = Cmd_SetLparGuestNume.Replace("lpar=", "lpar=" + LparNo.ToString());
             command = command.Replace("guestnuma=", "guestnuma=" + ssIsGuestNuma);
           
            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set LPARGuestNUMA Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:"
                    + LparNo + " GuestNUMA:" + ssIsGuestNuma + "\n" + StdErr);

                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// ノードメモリ数の設定を変更する
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="LparNo">lpar番号</param>
        /// <param name="NodeMems">設定値(文字列：),区切り</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetLPARNodeMem(string HvmIp,string SrcIp, int LparNo, string NodeMems, out string ErrMsg)
        {
            // Sets node memory for one LPAR from the caller's NodeMems text.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

            string command = Cmd_SetLPARNodeMem.Replace("lpar=", "lpar=" + LparNo.ToString());
            // Unlike the other keys, the whole "nodemem=" token is replaced by NodeMems, so the
            // key text is not kept. NodeMems is inserted without checks.
            command = command.Replace("nodemem=", NodeMems);
            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set LPARNodeMem Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:"
                    + LparNo + " NodeMems:" + NodeMems + "\n" + StdErr);

                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }

        /// <summary>
        /// アイドルモード変更
        /// </summary>
        /// <param name="HvmIp">HVM OBJECT</param>
        /// <param name="LparNo">Lpar番号</param>
        /// <param name="IdleMod">IdleModeの設定値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult SetLPARIdleMode(string HvmIp,string SrcIp, int LparNo, string IdleMod, out string ErrMsg)
        {
            // Sets the idle mode of one LPAR. IdleMod is inserted after "idlemode=" exactly as
            // given, with no validation.
            VirtResult result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string StdOut;
            string StdErr;

             string command = Cmd_SetLparIdlMode.Replace("lpar=", "lpar=" + LparNo.ToString());
             command = command.Replace("idlemode=", "idlemode=" + IdleMod);
            ErrMsg = "";

            VirtResult ret = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // 正常終了
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set LPARIdleMode Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:"
                    + LparNo + " IdleMode:" + IdleMod + "\n" + StdErr);

                // ErrorResponse
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return ret;
        }
        #endregion

        #region Secure Cmm

        /// <summary>
        /// SecureCmm情報取得
        /// </summary>
        /// <param name="HvmIp">変更IPアドレス</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetHvmSecureCmmConfig(string HvmIp,string SrcIp, out List<CHvmSecMode> sec,out List<CHvmCertificate> cer, out List<CHvmShCertificate> shcer,out string ErrMsg)
        {
            // Reads the secure communication configuration and returns the security modes,
            // certificates and hvmsh-approved certificates as three lists.
            string StdOut;
            string StdErr;
            VirtResult result = VirtResult.SUCCESS;

            ErrMsg = "";

            // The out lists are created up front, so callers get empty, non-null lists when the
            // command fails.
            sec = new List<CHvmSecMode>();
            cer = new List<CHvmCertificate>();
            shcer = new List<CHvmShCertificate>();

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string command = Cmd_GetHvmSecureCmmConfig;

            result = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);

            // On success ConvertSecureCmmConfig fills config and appends approved certificates
            // straight into shcer. It throws AdapterException when [SEC_MODE] is missing, and that
            // exception is not caught here. Its INVALID_DATA for a missing End line becomes the
            // return value, but the lists still hold whatever was parsed.
            if (result == VirtResult.SUCCESS)
            {
                // ConvertしたSecureCmm情報の受け渡し用
                CHvmConfigData config = new CHvmConfigData();
                // SecureCmm情報を解析する
                result = ConvertSecureCmmConfig(ref StdOut, config, shcer);

                //Genericからlistに置き換え
                sec = config.SecModeList.ToList();
                // ToList copies into new lists, so the returned lists are separate from the
                // collections inside config.
                cer = config.CertificateList.ToList();
            }
            else
            {
                // ErrMsg is set only when the shell call itself fails; parse outcomes leave it
                // empty.
                ErrMsg = CreateErrorMsg(result, StdErr, HvmIp);
            }
            return result;
        }

        /// <summary>
        /// コマンド取得情報からSec情報を抜き出す
        /// </summary>
        /// <param name="StdOut">出力値</param>
        /// <param name="config">SecureCmm情報</param>
        /// <returns>処理結果</returns>
        private VirtResult ConvertSecureCmmConfig(ref string StdOut, CHvmConfigData config ,List<CHvmShCertificate> shcer)
        {
            // Walks the output and hands each recognized section to its helper. The result stays
            // INVALID_DATA unless a line reading exactly "End" is found.
            VirtResult ret = VirtResult.INVALID_DATA;

            // A missing [SEC_MODE] is reported by exception rather than by result code. The check
            // is a substring search on the raw output.
            if (!StdOut.Contains("[SEC_MODE]"))
            {
                throw new ZalroDex.Common.AdapterException("Configuration Data Not Found.");
            }

            string[] Lines = StdOut.Replace("\r\n", "\n").Split(new char[] { '\n' });
            // Each helper returns the index where it stopped. The same pass then tests the
            // remaining headers against Lines[i] at that index before i++ moves on.
            // "[CERTIFICATE]" does not match "[CERTIFICATE_HVMSH_APPROVED]", because the bracket
            // closes right after the word.
            for (int i = 0; i < Lines.Count(); i++)
            {
                string[] Items = Lines[i].Split('\t');
                if (Lines[i].Contains("[SEC_MODE]"))
                {
                    // 次のSecMode情報の開始行を見つける
                    i = Get_SECMODE_LIST(ref Lines, i,config);
                    // An index at or past the end stops the scan, so the header checks below never
                    // index out of range.
                    if (i >= Lines.Count()) break;
                }
                if (Lines[i].Contains("[CERTIFICATE]"))
                {
                    // 次の証明書情報の開始行を見つける
                    i = Get_CERTIFICATE_LIST(ref Lines, i,config);
                    if (i >= Lines.Count()) break;

                }

                if (Lines[i].Contains("[SSH_HOST_KEY]"))
                {
                    // 次のSSHホストキー情報の開始行を見つける
                    i = Get_SSHHOSTKEY_LIST(ref Lines, i,config);
                    if (i >= Lines.Count()) break;

                }

                // Approved certificates go into shcer, not into config.
                if (Lines[i].Contains("[CERTIFICATE_HVMSH_APPROVED]"))
                {
                    // 次の証明書情報の開始行を見つける
                    i = Get_SH_CERTIFICATE_LIST(ref Lines, i,shcer);
                    if (i >= Lines.Count()) break;

                }
            }

            for (int i = Lines.Count() - 1; i > 0; i--)
            {
                if (Lines[i] == "End")
                {
                    ret = VirtResult.SUCCESS;
                }
            }
            return ret;

        }

        #endregion

        #region サーバ証明書取得

        /// <summary>
        /// サーバ証明書取得
        /// </summary>
        /// <param name="HvmIp">変更先IPアドレス</param>
        /// <param name="FileName">ファイル名</param>
        /// <param name="Install">設定値</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetHvmServerCertificate(string HvmIp, string SrcIp, string FileName, string Install, out string ErrMsg)
        {
            // Builds the server-certificate command with optional filename and install values and
            // runs it. StdOut is neither parsed nor returned; the caller gets only the result code
            // and ErrMsg.
            string StdOut;
            string StdErr;
            VirtResult result = VirtResult.SUCCESS;

            ErrMsg = "";

            // Only SrcIp is normalized; HvmIp is passed as received.
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string command = Cmd_GetHvmServerCertificate;
            // A non-empty FileName is appended after "filename=". An empty or null one removes "
            // filename=" along with its leading space, so no bare key or extra blank remains. If
            // the template has no space before the key, that removal matches nothing.
            if (!string.IsNullOrEmpty(FileName))
            {
                command = command.Replace("filename=", "filename=" + FileName);
            }
            else
            {
                command = command.Replace(" filename=", "");
            }
            // Install follows the same rule with the " install=" key.
            if (!string.IsNullOrEmpty(Install))
            {
                command = command.Replace("install=", "install=" + Install);
            }
            else
            {
                command = command.Replace(" install=", "");
            }

            result = ExecuteHvmSh(HvmIp, command, SrcIp, ShTimeOut, out StdOut, out StdErr);

            if (result != VirtResult.SUCCESS)
            {
                ErrMsg = CreateErrorMsg(result, StdErr, HvmIp);
            }
          
            return result;
        }
        #endregion
    }
}
