/*
 * Builds HVM shell command lines for user accounts, passwords, authentication settings and packet
 * dump capture, runs them, and hands back the outcome. Each method copies a Cmd_ template field
 * and fills or strips its key= placeholders with string.Replace. All but OprHvmShLoginValidTime
 * first normalise the HVM and source addresses with AdapterLib.TrimIpZeroExtend. The Opr methods
 * pass stdout to isSuccess to get the result and the accept code; on failure they log through
 * ErrTrace and build ErrMsg. The packet dump methods return the raw stdout and stderr unparsed,
 * and SetSecureProperties sets Protocol, Verify, UserID, Password and FileUser from positional
 * arguments.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {

        #region * HVM Command Method Functions

        /// <summary>
        /// Sets an interface authentication mode and value on the HVM. When the shell run succeeds,
        /// it returns the isSuccess verdict on stdout. Otherwise it returns the failing VirtResult,
        /// with iAccept at -1 and ErrMsg set.
        /// </summary>
        public VirtResult OprHvmIfAuthentication(string HvmIp, string SrcIp, string Mode, string Value, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            command = Cmd_OprHvmIfAuthentication;
            // Mode renames the key rather than filling in a value: with Mode "auth", every "mode="
            // in the template becomes "auth=". A null Mode yields a bare "=".
            command = command.Replace("mode=", Mode + "=");      // iAuthMode
            // The whole " value=" token, leading space included, is replaced by Value as given, so
            // neither the key nor the space survives; a null Value simply removes the token.
            command = command.Replace(" value=", Value);                       // Auth Value
            // Both out parameters must be assigned before any return; -1 stands until isSuccess or
            // the error path sets it.
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out stdout, out stderr);
            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                // A completed shell run is not yet success: isSuccess decides the returned result
                // from stdout and supplies iAccept.
                return isSuccess(stdout, out iAccept);
            }
            // エラー
            else
            {
                // The failure is logged with the return code, the HVM address and stderr before
                // ErrMsg is built.
                ErrTrace(VirtLog._FncLine(), " [Opr HvmIfAutherntication Command HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + stderr);
                // For ERROR_RESPONSE the message comes from GetErrorInfo over stderr; every other
                // failing code gets a generic internal error text naming the target HVM.
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    // ErrMsg is still empty at this point, so the result is just the internal
                    // error text.
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }
                // Reset again so a caller never receives an accept code from a failed run.
                iAccept = -1;
                return ret;
            }
        }

        /// <summary>
        /// Sets the password expiry on the HVM, with the same result and error handling as
        /// OprHvmIfAuthentication.
        /// </summary>
        public VirtResult OprHvmPasswdExpiry(string HvmIp, string SrcIp, string Expiry, string Value, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            command = Cmd_OprHvmPasswdExpiry;
            // Expiry replaces the whole "PASSWD_EXPIRY=" token, key included, so the command
            // receives Expiry exactly as passed, without the key text.
            command = command.Replace("PASSWD_EXPIRY=", Expiry);                       // Expiry
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out stdout, out stderr);
            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr HvmIfAutherntication Command HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + stderr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }
                iAccept = -1;
                return ret;
            }
        }

        /// <summary>
        /// Adds an HVM user; each placeholder keeps its key and gets its value appended.
        /// </summary>
        public VirtResult OprHvmUserAdd(string HvmIp, string SrcIp, string User, string Passwd, string LoginValidTime, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            command = Cmd_OprHvmUserAdd;
            // Every occurrence of each key is filled, e.g. User "op1" turns "user=" into
            // "user=op1"; an empty value leaves the bare key in the command.
            command = command.Replace("user=", "user=" + User);               // User
            command = command.Replace("passwd=", "passwd=" + Passwd);               // Passwd
            command = command.Replace("LoginValidTime=", "LoginValidTime=" + LoginValidTime);     // LoginValidTime
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out stdout, out stderr);
            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr Cmd_OprHvmUserAdd Command HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + stderr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }
                iAccept = -1;
                return ret;
            }
        }

        /// <summary>
        /// Removes an HVM user; only the user= placeholder is filled, and the result follows the
        /// same isSuccess and error path as the other Opr methods.
        /// </summary>
        public VirtResult OprHvmUserRemove(string HvmIp, string SrcIp, string User, string LoginValidTime, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            command = Cmd_OprHvmUserRemove;
            // Replace fills every user= in the template, not just the first one.
            command = command.Replace("user=", "user=" + User);               // User
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out stdout, out stderr);
            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr HvmUserRemove Command HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + stderr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }
                iAccept = -1;
                return ret;
            }
        }

        /// <summary>
        /// Changes a user's password through an interactive shell run: the new password is answered
        /// at prompts instead of being written into the command line.
        /// </summary>
        public VirtResult OprHvmPasswd(string HvmIp, string SrcIp, string User, string Passwd, string newPasswd, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            command = Cmd_OprHvmPasswd;
            // With no User, the "-user=" key is dropped entirely, leaving the command without a
            // user option.
            if (!string.IsNullOrEmpty(User))
            {
                command = command.Replace("-user=", "-user=" + User);                   // User
            }
            else
            {
                command = command.Replace("-user=", "" );                   // User
            }
            // Both password placeholders are stripped, so no password text appears in the built
            // command.
            command = command.Replace("-passwd=", "");                  // Passwd
            command = command.Replace("-passwd_new=", "");              // New Passwd
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            List<VirtProcess.InteractiveInputString> listInteractiveInputString = new List<VirtProcess.InteractiveInputString>();
            VirtProcess.InteractiveInputString interactiveInputString1 = new VirtProcess.InteractiveInputString();
            interactiveInputString1.Key = STR_STDOUT_LOGIN_PASSWD;
            interactiveInputString1.Value = newPasswd;
            listInteractiveInputString.Add(interactiveInputString1);
            VirtProcess.InteractiveInputString interactiveInputString2 = new VirtProcess.InteractiveInputString();
            interactiveInputString2.Key = STR_STDOUT_LOGIN_PASSWD_AGAIN;
            interactiveInputString2.Value = newPasswd;
            listInteractiveInputString.Add(interactiveInputString2);
            // _ExecuteHvmSh is the variant that accepts the interactive input list; every other
            // method here uses ExecuteHvmSh.
            ret = _ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, listInteractiveInputString, out stdout, out stderr);
            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [Opr HvmPasswd Command HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + stderr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }
                iAccept = -1;
                return ret;
            }
        }

        /// <summary>
        /// Sets a user's login valid time without any HVM or source address, using the ExecuteHvmSh
        /// overload that takes only the command and the timeout.
        /// </summary>
        public VirtResult OprHvmShLoginValidTime(string User, string LoginValidTime, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            string stdout, stderr, command;

            // コマンド作成
            command = Cmd_OprHvmShLogionValidTime;
            if (!string.IsNullOrEmpty(User))
            {
                command = command.Replace("-user=", "-user=" + User);
            }
            else
            {
                command = command.Replace("-user=", "");
            }
            // LoginValidTime is appended even when empty, which leaves a bare "-LoginValidTime="
            // key.
            command = command.Replace("-LoginValidTime=", "-LoginValidTime=" + LoginValidTime);
            ErrMsg = "";
            iAccept = -1;

            // Sh実行
            ret = ExecuteHvmSh(command, this.ShTimeOut, out stdout, out stderr);

            // レスポンス確認
            if (ret == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            // エラー
            else
            {
                // No address is known here, so the log line and ErrMsg carry only the return code
                // and stderr.
                ErrTrace(VirtLog._FncLine(), " [Opr HvmShLoginValidTime Command HVM Access Fail (" + ret + ") ] \n" + stderr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nMessage    : " + stderr;
                }
                iAccept = -1;
                return ret;
            }
        }

        #endregion

        #region * Method ドメイン用メソッド

        /// <summary>
        /// Arguments are positional: index 0 is Protocol, 1 Verify, 2 UserID, 3 Password and 4
        /// FileUser; any index beyond 4 is ignored.
        /// </summary>
        public void SetSecureProperties(params string[] args)
        {
            if (args == null) return;
            for (int i = 0; i < args.Length; i++)
            {
                // A null entry leaves its property unchanged, so a caller can pass null to skip a
                // position, e.g. (null, "TRUE") sets only Verify, to true.
                if (args[i] == null) continue;
                switch (i)
                {
                    case 0: Protocol = args[i]; break;
                    // Only the text true, in any letter case, gives true; any other text gives
                    // false.
                    case 1: Verify = args[i].ToLower().Equals("true") ? true : false; break;
                    case 2: UserID = args[i]; break;
                    case 3: Password = args[i]; break;
                    case 4: FileUser = args[i]; break;
                }
            }
        }

        /// <summary>
        /// Reads packet dump information; unlike the Opr methods, stdout and stderr go straight to
        /// the caller as OutMsg and ErrMsg, with no isSuccess check.
        /// </summary>
        public VirtResult GetPacketDumpInfo(string HvmIp, string SrcIp, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string command = Cmd_GetPacketDumpInfo;

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            // ret is whatever ExecuteHvmSh returned, so on a failing code OutMsg and ErrMsg hold
            // what that call produced.
            return ret;
        }

        /// <summary>
        /// Starts a packet dump; each optional key is filled when its value is given and removed
        /// when the value is null or empty.
        /// </summary>
        public VirtResult SetPacketDumpStart(string HvmIp, string SrcIp, string Seg, string Port, string Lpar, string VNic, string Filter, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string command = Cmd_SetPacketDumpStart;

            // For an empty value only the key text is removed, so the space around it stays in the
            // command.
            if (!string.IsNullOrEmpty(Seg))
            {
                command = command.Replace("segment=", "segment=" + Seg);
            }
            else
            {
                command = command.Replace("segment=", "");
            }

            if (!string.IsNullOrEmpty(Port))
            {
                command = command.Replace("portid=", "portid=" + Port);
            }
            else
            {
                command = command.Replace("portid=", "");
            }

            if (!string.IsNullOrEmpty(Lpar))
            {
                command = command.Replace("lpar=", "lpar=" + Lpar);
            }
            else
            {
                command = command.Replace("lpar=", "");
            }

            if (!string.IsNullOrEmpty(VNic))
            {
                command = command.Replace("vnicno=", "vnicno=" + VNic);
            }
            else
            {
                command = command.Replace("vnicno=", "");
            }

            if (!string.IsNullOrEmpty(Filter))
            {
                // The filter is wrapped in double quotes together with its key, e.g. Filter "tcp
                // port 22" becomes "filter=tcp port 22" inside quotes, so a filter containing
                // spaces stays inside one quoted token.
                command = command.Replace("filter=", "\"filter=" + Filter + "\"");
            }
            else
            {
                // Unlike the other keys, the removal string includes the leading space, so the
                // space before filter= is removed as well.
                command = command.Replace(" filter=", "");
            }

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            return ret;
        }

        /// <summary>
        /// Stops the packet dump identified by FileNo, which is appended to the fileno= key.
        /// </summary>
        public VirtResult SetPacketDumpStop(string HvmIp, string SrcIp, string FileNo, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string command = Cmd_SetPacketDumpStop;
            command = command.Replace("fileno=", "fileno=" + FileNo);

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            return ret;
        }

        /// <summary>
        /// Fetches dump data for FileNo into FileName; the name is put in double quotes, e.g.
        /// FileName "a b.pcap" gives filename="a b.pcap".
        /// </summary>
        public VirtResult GetPacketDumpData(string HvmIp, string SrcIp, string FileNo, string FileName, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string command = Cmd_GetPacketDumpData;
            command = command.Replace("fileno=", "fileno=" + FileNo);
            command = command.Replace("filename=", "filename=\"" + FileName + "\"");

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            return ret;
        }

        /// <summary>
        /// Ends the packet dump for FileNo, following the same flow as SetPacketDumpStop with its
        /// own template.
        /// </summary>
        public VirtResult SetPacketDumpEnd(string HvmIp, string SrcIp, string FileNo, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string command = Cmd_SetPacketDumpEnd;
            command = command.Replace("fileno=", "fileno=" + FileNo);

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            return ret;
        }

        /// <summary>
        /// Runs the remove template for FileNo and returns the raw shell output, following the same
        /// flow as the other fileno-based dump methods.
        /// </summary>
        public VirtResult SetPacketDumpRemove(string HvmIp, string SrcIp, string FileNo, out string OutMsg, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // 0パディングのポーリングIPを取り除く
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string command = Cmd_SetPacketDumpRemove;
            command = command.Replace("fileno=", "fileno=" + FileNo);

            // Sh実行
            ret = ExecuteHvmSh(HvmIp, command, SrcIp, this.ShTimeOut, out OutMsg, out ErrMsg);
            return ret;
        }
        #endregion

    }
}
