/*
 * Sends one setting change for one LPAR to an HVM, with one public method per setting, and each
 * method returns a VirtResult plus an error message. Every method follows the same path. Both IP
 * strings go through AdapterLib.TrimIpZeroExtend, then a command template field of the class has
 * its "key=" markers filled by string.Replace, and for some settings the value is appended at the
 * end. ExecuteHvmSh then runs the command with the shared ShTimeOut. SUCCESS returns at once,
 * ERROR_RESPONSE turns standard error into a message through GetErrorInfo, and any other result
 * builds an "Internal Error" text naming the HVM. Only OprLparSchd reads standard output, through
 * isSuccess, to report an acceptance value.
 */
using System;
using System.Xml.Serialization;
using System.Management;
using ZalroDex;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// HVMコマンドのアダプタクラスです.
    /// </summary>
    public partial class HVMAdapter
    {
        /// <summary>
        /// LPAR名を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparName">対象のLPAR LPAR名</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparName(string HvmIp, string SrcIp, int LparNo, string LparName, out string ErrMsg)
        {
            // The starting SUCCESS is never returned as it stands, because the ExecuteHvmSh result
            // below always overwrites it before any branch reads it.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            // HvmIp is reassigned rather than copied, so the address sent to ExecuteHvmSh and the
            // address written into the trace and error text below are the same normalized string.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // string.Replace rewrites every "lpar=" in the template, so with LparNo 5 each one
            // becomes "lpar=5". The name is then concatenated after the last character of the
            // template, never into a marker. A null LparName concatenates as an empty string, so
            // the command ends right after the template.
            string Command = Cmd_SetLparName.Replace("lpar=", "lpar=" + LparNo.ToString()) + LparName;

            // ErrMsg is an out parameter and must be assigned before any return. It stays empty on
            // success and is the base that the internal-error text is appended to.
            ErrMsg = "";

            // StandardError feeds both failure branches below. StandardOut is filled by the call
            // but this setter decides success from the VirtResult alone.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            // On SUCCESS nothing is logged and ErrMsg stays as the empty string set above.
            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // ERROR_RESPONSE is the only result treated as an answer from the HVM itself, so only
            // here is standard error handed to GetErrorInfo and the ToString of its result used as
            // ErrMsg. The trace line is identical in both branches, so only the VirtResult name
            // inside it tells the two cases apart in the log.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARName Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparName:" + LparName + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARName Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparName:" + LparName + "\n" + StandardError);
                // ErrMsg is still empty at this point, so the result is just the fixed layout
                // "Internal Error \nTarget HVM : <normalized HvmIp>\nMessage    : <standard
                // error>".
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " +StandardError;
            }

            // Every failure value, not only ERROR_RESPONSE, reaches the caller unchanged, so the
            // caller can separate HVM-reported errors from other failures by the value alone.
            return VirtReulst;
        }
            
        /// <summary>
        /// 共有プロセッサー割当値を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="ProcNum">共有プロセッサー数</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLPARShrProc(string HvmIp, string SrcIp, int LparNo, int ProcNum, out string ErrMsg)
        {
            // Same flow as SetLparName, but here the appended value is a processor count instead
            // of a name.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The count is appended after the template as decimal digits. For example, LparNo 2
            // and ProcNum 4 turn each "lpar=" into "lpar=2" and add "4" at the end. No range check
            // is made here, so a zero or negative count is sent as it is, and any rejection comes
            // back from the HVM as a failure result.
            string Command = Cmd_SetLparShrPrc.Replace("lpar=", "lpar=" + LparNo.ToString()) + ProcNum;

            ErrMsg = "";

            // Every command here shares the same ShTimeOut. A result other than SUCCESS or
            // ERROR_RESPONSE, whatever its cause, falls into the internal-error branch.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // Only in this branch is standard error interpreted by GetErrorInfo. ErrMsg therefore
            // holds parsed error information only for this result.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARShrProc Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " ProcNum:" + ProcNum + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARShrProc Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " ProcNum:" + ProcNum + "\n" + StandardError);
                // The text uses the same layout as every other setter here, so a caller can show
                // it without knowing which setting failed.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // The caller receives ExecuteHvmSh's own result, with ErrMsg already filled for either
            // failure kind.
            return VirtReulst;
        }

        /// <summary>
        /// 専用プロセッサー割当値を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="ProcNum">専用プロセッサー数</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparDedProc(string HvmIp, string SrcIp, int LparNo, int ProcNum, out string ErrMsg)
        {
            // Mirrors SetLPARShrProc but uses Cmd_SetLparDedPrc, so the two processor setters
            // differ only in their template and trace label.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // ProcNum is appended, not substituted. With ProcNum 0 the command simply ends in "0",
            // and the HVM decides whether that is allowed.
            string Command = Cmd_SetLparDedPrc.Replace("lpar=", "lpar=" + LparNo.ToString()) + ProcNum;

            ErrMsg = "";

            // StandardError from this call is kept for the log and for ErrMsg. StandardOut does
            // not affect the result.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // In this method the trace is written inside each branch instead of once before the
            // branch, but both branches log the same text.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARDedProc Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " ProcNum:" + ProcNum + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARDedProc Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " ProcNum:" + ProcNum + "\n" + StandardError);
                // Concatenating onto an empty ErrMsg yields only the internal-error text, with
                // nothing left over from earlier calls.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // Returned as received from ExecuteHvmSh, so SUCCESS is possible only through the
            // early return above.
            return VirtReulst;
        }

        /// <summary>
        /// LPARSrv値を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="PrcService">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparSrv(string HvmIp, string SrcIp, int LparNo, int PrcService, out string ErrMsg)
        {
            // Sets a single integer value for the LPAR with the same append-at-end pattern as the
            // processor setters.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // PrcService is concatenated after the template, so it lands at the end no matter what
            // markers the template holds. For example, LparNo 1 and PrcService 10 give "lpar=1"
            // inside the template and "10" at the end.
            string Command = Cmd_SetLparSrv.Replace("lpar=", "lpar=" + LparNo.ToString()) + PrcService;

            ErrMsg = "";

            // A timeout or any other non-response failure inside ExecuteHvmSh shows up only
            // through its VirtResult and StandardError here.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // Parsed HVM error information is used only when the HVM answered with an error
            // response.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARSrv Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " PrcService:" + PrcService + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARSrv Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " PrcService:" + PrcService + "\n" + StandardError);
                // The normalized HvmIp appears in this message, so the caller sees the same
                // address form as the log.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// 論理プロセッサ設定を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LProcNo">論理プロセッサ番号</param>
        /// <param name="LProcType">論理プロセッサ種別</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparLProc(string HvmIp, string SrcIp, int LparNo, string LProcNo, string LProcType, out string ErrMsg)
        {
            // This overload sets one logical processor's number and type by filling three markers,
            // unlike the int overload below, which sets a count.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Each Replace works on the result of the previous one. If LProcNo itself contained
            // the text "lproctype=", the next step would fill that text as well.
            string Command = Cmd_SetLparLProc1.Replace("lpar=", "lpar=" + LparNo.ToString());
            // A null LProcNo leaves the marker bare, because "lprocno=" + null is just "lprocno="
            // and the Replace then changes nothing.
            Command = Command.Replace("lprocno=", "lprocno=" + LProcNo);
            // With LparNo 3, LProcNo "1" and LProcType "D", the markers read "lpar=3", "lprocno=1"
            // and "lproctype=D". Nothing is appended after the template.
            Command = Command.Replace("lproctype=", "lproctype=" + LProcType);

            ErrMsg = "";

            // As in the other setters, only the VirtResult decides success, not the contents of
            // StandardOut.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                // Success returns before the trace, so only failures are logged.
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARLProc1 Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LProcNo:" + LProcNo + " LProcType:" + LProcType + "\n" + StandardError);

            // Here the trace is written once before branching, so both failure kinds produce the
            // same log line that the setters above write twice.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // ErrMsg is empty here, so the result carries only the HVM address and the raw
                // standard error.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// 論理プロセッサ数を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LProc">論理プロセッサ数</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparLProc(string HvmIp, string SrcIp, int LparNo, int LProc, out string ErrMsg)
        {
            // C# picks this overload over the string one by its argument list: five arguments with
            // an int in fourth place, plus the out parameter.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Uses the Cmd_SetLparLProc2 template, so this command is separate from the one for
            // the number and type of a single processor.
            string Command = Cmd_SetLparLProc2.Replace("lpar=", "lpar=" + LparNo.ToString());
            // Replace matches only the exact text "lproc=", so a "lprocno=" marker would not be
            // touched, because the character after "lproc" differs. For example, LProc 8 yields
            // "lproc=8".
            Command = Command.Replace("lproc=", "lproc=" + LProc);

            ErrMsg = "";

            // The count is checked only by the HVM, and a rejection comes back as a failure result
            // below.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARLProc2 Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LProc:" + LProc + "\n" + StandardError);

            // An HVM-reported error is turned into ErrMsg through GetErrorInfo, and every other
            // failure gets the internal-error text.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // The result is returned unchanged, whichever failure branch ran.
            return VirtReulst;
        }

        /// <summary>
        /// LPARSchd操作を指示する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparSchd">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <param name="iAccept">受付の判定情報 (エラー時は-1)</param>
        /// <returns>実行結果</returns>
        public VirtResult OprLparSchd(string HvmIp, string SrcIp, int LparNo, string LparSchd, out string ErrMsg, out int iAccept)
        {
            // The only operation here whose outcome depends on the command's standard output, and
            // the only one with a second out parameter.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // "lpar=" is replaced first, and this cannot disturb the "lparschd=" marker because
            // "lpars" differs from "lpar=" at the fifth character.
            string Command = Cmd_OprLparSchd.Replace("lpar=", "lpar=" + LparNo.ToString());
            // LparSchd is a string placed into its marker as given, and a null value leaves the
            // marker bare.
            Command = Command.Replace("lparschd=", "lparschd=" + LparSchd);

            ErrMsg = "";
            // iAccept starts at -1 so that it holds a value before ExecuteHvmSh runs, which keeps
            // the failure paths below consistent with the error value -1.
            iAccept = -1;

            // Unlike the setters, StandardOut matters here, because on success it is the input to
            // isSuccess.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                // A successful shell call is not the final answer. isSuccess inspects StandardOut,
                // chooses the returned VirtResult and sets iAccept. That path can return a value
                // other than SUCCESS with no trace and with ErrMsg left empty.
                return isSuccess(StandardOut, out iAccept);
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [opr LPARSchd Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparSchd:" + LparSchd + "\n" + StandardError);

            // From here on the shell call itself failed, so iAccept carries no acceptance
            // information.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // The same internal-error layout as the setters, so callers can handle the message
                // uniformly.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // Ensures that every failure returned from this point reports -1 for iAccept, whatever
            // happened before.
            iAccept = -1;

            // The caller tells shell failures apart from a rejected request by the VirtResult,
            // with iAccept at -1 in the shell-failure case.
            return VirtReulst;
        }

        /// <summary>
        /// LPARＩＤを変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparId">LPARID</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparId(string HvmIp, string SrcIp, int LparNo, string LparId, out string ErrMsg)
        {
            // Sets the LPAR's ID string by filling a second marker instead of appending.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The first Replace leaves "lparid=" alone because "lpari" is not "lpar=".
            string Command = Cmd_SetLparId.Replace("lpar=", "lpar=" + LparNo.ToString());
            // With LparNo 1 and LparId "abc", the markers become "lpar=1" and "lparid=abc". The ID
            // is inserted as given, with no length or character check here.
            Command = Command.Replace("lparid=", "lparid=" + LparId);

            ErrMsg = "";

            // ExecuteHvmSh's result alone decides what happens next.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARID Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparId:" + LparId + "\n" + StandardError);

            // GetErrorInfo runs only on an error response from the HVM.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // The fixed text identifies the HVM by its normalized address.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR AA設定の変更を行う
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparAa">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparAa(string HvmIp, string SrcIp, int LparNo, string LparAa, out string ErrMsg)
        {
            // The same two-marker pattern as SetLparId, with a string value that the HVM
            // validates.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // "lpar=" cannot match inside "lparaa=", since the fifth character is "a" rather than
            // "=".
            string Command = Cmd_SetLparAa.Replace("lpar=", "lpar=" + LparNo.ToString());
            // An empty or null LparAa leaves "lparaa=" with nothing after it, and the HVM decides
            // how to answer that.
            Command = Command.Replace("lparaa=", "lparaa=" + LparAa);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARAA Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparAa:" + LparAa + "\n" + StandardError);

            // A value the HVM refuses normally ends up here as ERROR_RESPONSE, which is why the
            // value is not checked before sending.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // Other failures get the internal-error text with the raw standard error.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR AC設定の変更を行う
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparAc">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparAc(string HvmIp, string SrcIp, int LparNo, string LparAc, out string ErrMsg)
        {
            // The same pattern as SetLparAa, with the Cmd_SetLparAc template and the "lparac="
            // marker.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Replacing "lpar=" first is safe because "lparac=" differs at the fifth character.
            string Command = Cmd_SetLparAc.Replace("lpar=", "lpar=" + LparNo.ToString());
            // For example, LparNo 4 and LparAc "y" give "lpar=4" and "lparac=y" inside the
            // template.
            Command = Command.Replace("lparac=", "lparac=" + LparAc);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARAC Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparAc:" + LparAc + "\n" + StandardError);

            // Only the HVM's own error response goes through GetErrorInfo.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // SUCCESS has already returned above, so only failure values reach this point.
            return VirtReulst;
        }

        /// <summary>
        /// LPAR PC設定の変更を行う
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparPc">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparPc(string HvmIp, string SrcIp, int LparNo, string LparPc, out string ErrMsg)
        {
            // Sets one string value through the Cmd_SetLparPc template and its "lparpc=" marker.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The order of the two Replace calls does not matter here, because neither marker text
            // contains the other.
            string Command = Cmd_SetLparPc.Replace("lpar=", "lpar=" + LparNo.ToString());
            // LparPc is inserted verbatim, so any text it holds becomes part of the command.
            Command = Command.Replace("lparpc=", "lparpc=" + LparPc);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARPC Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparPc:" + LparPc + "\n" + StandardError);

            // An HVM-reported error is parsed into ErrMsg, and any other failure gets the
            // internal-error text.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR PB設定の変更を行う
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="LparPb">設定値</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparPb(string HvmIp, string SrcIp, int LparNo, string LparPb, out string ErrMsg)
        {
            // The same pattern as SetLparPc, with the Cmd_SetLparPb template and the "lparpb="
            // marker.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string Command = Cmd_SetLparPb.Replace("lpar=", "lpar=" + LparNo.ToString());
            // For example, LparNo 6 and LparPb "n" give "lpar=6" and "lparpb=n".
            Command = Command.Replace("lparpb=", "lparpb=" + LparPb);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARPB Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparPb:" + LparPb + "\n" + StandardError);

            // GetErrorInfo is used only when the HVM itself answered with an error.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// メモリー割当値を変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="MemSize">メモリーサイズ</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparMem(string HvmIp, string SrcIp, int LparNo, int MemSize, out string ErrMsg)
        {
            // Changes the memory allocation by appending a number, like the processor setters.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // MemSize is appended as plain decimal digits with no unit added, so the HVM command
            // defines the unit. For example, 2048 adds "2048" at the end of the template.
            string Command = Cmd_SetLparMem.Replace("lpar=", "lpar=" + LparNo.ToString()) + MemSize;

            ErrMsg = "";

            // The amount is checked only by the HVM, and a rejection comes back as a failure
            // below.
            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // This setter logs inside each branch, but with the same text in both branches.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARMem Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " MemSize:" + MemSize + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARMem Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " MemSize:" + MemSize + "\n" + StandardError);
                // ErrMsg was empty, so only the internal-error text is left.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR VNICIDを変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="VNicNo">VNIC ID</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparVnic(string HvmIp, string SrcIp, int LparNo, string VNicNo, out string ErrMsg)
        {
            // Assigns a VNIC ID to the LPAR by filling the "vnicno=" marker.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // "lpar=" and "vnicno=" share no prefix, so the two Replace calls cannot affect each
            // other.
            string Command = Cmd_SetLparVnic.Replace("lpar=", "lpar=" + LparNo.ToString());
            // VNicNo is a string placed into the marker as given. For example, "1" gives
            // "vnicno=1".
            Command = Command.Replace("vnicno=", "vnicno=" + VNicNo);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // An error response from the HVM goes through GetErrorInfo, and any other failure
            // falls to the else branch.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICID Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICID Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + "\n" + StandardError);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR 指定のVNICデバイスタイプを指定する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="DevType">VNICデバイスタイプ</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparVnicDev(string HvmIp, string SrcIp, int LparNo, string DevType, out string ErrMsg)
        {
            // Sets a VNIC device type using the Cmd_SetVNICDev template.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string Command = Cmd_SetVNICDev.Replace("lpar=", "lpar=" + LparNo.ToString());
            // DevType is substituted verbatim into "vnicdev=". A null value leaves the marker
            // empty, and the HVM judges the result.
            Command = Command.Replace("vnicdev=", "vnicdev=" + DevType);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // The parsed HVM error becomes ErrMsg only on ERROR_RESPONSE.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICDev Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " DevType:" + DevType + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICDev Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " DevType:" + DevType + "\n" + StandardError);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// LPAR指定のMACアドレス割当をVNIC指定で変更する
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="VNicNo">VNIC番号</param>
        /// <param name="Mac">MACアドレス</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparVNicMac(string HvmIp, string SrcIp, int LparNo, string VNicNo, string Mac, out string ErrMsg)
        {
            // Assigns a MAC address to one VNIC of the LPAR, with three markers filled in order.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Each Replace acts on the output of the one before it, so a VNicNo value containing
            // "mac=" would also be filled by the step after next.
            string Command = Cmd_SetLparVNicMac.Replace("lpar=", "lpar=" + LparNo.ToString());
            Command = Command.Replace("vnicno=", "vnicno=" + VNicNo);
            // Mac is inserted without any format conversion, so its separators and case reach the
            // HVM as the caller gave them.
            Command = Command.Replace("mac=", "mac=" + Mac);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // エラーログ
            ErrTrace(VirtLog._FncLine(), " [set LPARVNICMac Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + " Mac:" + Mac + "\n" + StandardError);

            // The trace is written once above, and this branch only decides how ErrMsg is built.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // The internal-error text names the HVM but not the MAC, so the trace line is
                // where the MAC value appears.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            return VirtReulst;
        }

        /// <summary>
        /// VFC(FC仮想化割当)を行う
        /// </summary>
        /// <param name="HvmIp">変更対象HVMのIPアドレス</param>
        /// <param name="SrcIp">コマンド送信元のIPアドレス</param>
        /// <param name="LparNo">対象のLPAR LPAR番号</param>
        /// <param name="SlotNo">スロット番号</param>
        /// <param name="PortNo">ポート番号</param>
        /// <param name="VfcId">VFC ID</param>
        /// <param name="ErrMsg">エラメッセージ</param>
        /// <returns>実行結果</returns>
        public VirtResult SetLparVfc(string HvmIp, string SrcIp, int LparNo, string SlotNo, string PortNo, string VfcId, out string ErrMsg)
        {
            // Sets up an FC virtualization assignment by filling four markers: LPAR, slot, port
            // and VFC ID.
            VirtResult VirtReulst = VirtResult.SUCCESS;
            string StandardOut;
            string StandardError;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The markers are filled one after another, each Replace acting on the previous
            // result.
            string Command = Cmd_SetLparVfc.Replace("lpar=", "lpar=" + LparNo.ToString());
            Command = Command.Replace("slotno=", "slotno=" + SlotNo);
            Command = Command.Replace("portno=", "portno=" + PortNo);
            // For example, LparNo 2, SlotNo "3", PortNo "0" and VfcId "1" give "lpar=2",
            // "slotno=3", "portno=0" and "vfcid=1".
            Command = Command.Replace("vfcid=", "vfcid=" + VfcId);

            ErrMsg = "";

            VirtReulst = ExecuteHvmSh(HvmIp, Command, SrcIp, ShTimeOut, out StandardOut, out StandardError);

            if (VirtReulst == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // GetErrorInfo interprets the HVM's error response, and any other failure gets the
            // internal-error text.
            if (VirtReulst == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARSFC Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " SlotNo:" + SlotNo + " PortNo:" + PortNo + " VfcId:" + VfcId + "\n" + StandardError);
                // HVM返却エラーかどうか判定
                ErrMsg = GetErrorInfo(StandardError).ToString();
            }
            else
            {
                // エラーログ
                ErrTrace(VirtLog._FncLine(), " [set LPARSFC Command HVM Access Fail (" + VirtReulst.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " SlotNo:" + SlotNo + " PortNo:" + PortNo + " VfcId:" + VfcId + "\n" + StandardError);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StandardError;
            }

            // The caller receives the VirtResult from ExecuteHvmSh, with ErrMsg filled on every
            // failure.
            return VirtReulst;
        }

    }
}
