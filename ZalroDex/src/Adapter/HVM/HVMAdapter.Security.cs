/*
 * Sends security, certificate, login, logout and user-list commands to an HVM through a shell
 * command, then turns the output into a VirtResult, an error message and an acceptance flag. Each
 * operation starts from a Cmd_ template held by the class and builds the command line in one of
 * two ways: it appends key=value pairs, or it fills "name=" placeholders and drops the ones whose
 * values are empty. The finished command runs through ExecuteHvmSh or _ExecuteHvmSh with
 * ShTimeOut. A successful run is judged from stdout by isSuccess, while ERROR_RESPONSE takes its
 * text from stdErr and any other failure gets an "Internal Error" text. OprLogin answers
 * interactive prompts over stdin and reads the remaining password value from the output.
 * GetHvmUserList parses a tab-separated [HVM_USER_LIST] section into CHvmUserList rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Management;
using Microsoft.Win32;

using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;
namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// HVMアダプタークラス<br />
    /// HVM内のコマンド実行を担当する。
    /// </summary>
    public partial class HVMAdapter
    {
        #region 保守
        /// <summary>
        /// HVM Update Firmware 適用後のセキュアレベル変更
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="IFName">2.I/F名</param>
        /// <param name="Setting">3.セキュアレベル</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmIfSecureLevel(string HvmIp, string SrcIp, string IFName, string Setting, out string ErrMsg, out int iAccept)
        {
            // The initial SUCCESS is always replaced by the ExecuteHvmSh result before it is read,
            // so it only serves as a definite assignment.
            VirtResult Result = VirtResult.SUCCESS;
            // Both addresses are normalised by AdapterLib.TrimIpZeroExtend before use, so the log
            // line and the error text show the normalised address rather than the caller's raw
            // string.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmIfSecureLevel;
            // The command is the template followed by one IFName=Setting pair. For example, IFName
            // "if0" with Setting "on" appends " if0=on". Neither value is checked here, so an
            // empty IFName still produces " =on".
            string strCommand = cmd + " " + IFName + "=" + Setting;

            // Both out values are set before the shell call so that every return path leaves them
            // defined. An iAccept of -1 means acceptance is not yet known until isSuccess reports
            // it.
            ErrMsg = "";
            iAccept = -1;
            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, strCommand, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // When the shell call itself succeeds, both the returned VirtResult and iAccept
                // come from isSuccess reading stdOut, so the final result depends on the command's
                // output and not only on the call.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmIfSecureLevel Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                // ERROR_RESPONSE means the HVM answered with an error status, so the message is
                // built from stdErr by GetErrorInfo. Every other failure code falls to the generic
                // text below.
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    // ErrMsg is still empty at this point, so the result is "Internal Error", the
                    // target address and the raw stdErr, each on its own line.
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }

            }
            // Only the failure branch reaches this line, so iAccept stays -1 and callers can tell
            // that no acceptance state was read.
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// HVM Update Firmware 適用後のセキュアレベル変更
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="Setting">2.I/F名とセキュアレベルの組</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmIfSecureLevel(string HvmIp, string SrcIp, Dictionary<string,string> Setting, out string ErrMsg, out int iAccept)
        {
            // This overload shares its flow with the single-pair version above and differs only in
            // how the command arguments are built.
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmIfSecureLevel;
            // Each dictionary entry becomes one " key=value" pair, appended in the dictionary's
            // enumeration order. For example, {"if0":"on","if1":"off"} gives the template plus "
            // if0=on if1=off". An empty dictionary sends the bare template, and a null Setting
            // throws before any command runs.
            foreach(string key in Setting.Keys)
            {
                string value = Setting[key];
                    // Keys and values are joined without quoting, so a space inside either one
                    // would split the pair on the command line.
                    cmd += " " + key + "=" + value;
            }

            ErrMsg = "";
            iAccept = -1;
            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // As in the other overload, success and iAccept are decided by isSuccess from
                // stdOut.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmIfSecureLevel Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                // The error handling matches the other overloads: HVM error text for
                // ERROR_RESPONSE, and a generic internal message naming the target otherwise.
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }

            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// HVM Update Firmware 適用後のセキュアレベル変更
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="Key">2.検証対象(mode:制御レベル verify:証明書情報のミスマッチ機能</param>
        /// <param name="Value">3.設定内容(制御レベルの場合、 security2 merge_security1 merge_security2 privacy sys-max-sec のいずれか)</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmIfSecureVerify(string HvmIp, string SrcIp, string Key, string Value, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmIfSecureVerify;
            // Key and Value are sent as a single Key=Value pair after the verify template. For
            // example, Key "mode" with Value "privacy" appends " mode=privacy". Value is not
            // checked against the listed levels before sending.
            string strCommand = cmd + " " + Key + "=" + Value;

            ErrMsg = "";
            iAccept = -1;
            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, strCommand, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // The result and the acceptance flag come from the command output through
                // isSuccess.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmIfSecureVerify Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    // Only ERROR_RESPONSE produces the HVM's own error text; transport or internal
                    // failures produce the generic message below.
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }

            }
            iAccept = -1;
            return Result;
        }
        
        /// <summary>
        /// CSR作成
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="ParamFile">2.証明書情報ファイル名</param>
        /// <param name="FileType">3.生成ファイルの形式</param>
        /// <param name="SubjectCountry">4.国名</param>
        /// <param name="FileName">5.ファイル名</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmCSR(string HvmIp, string SrcIp, string ParamFile, string FileType, string SubjectCountry, string FileName, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmCSR;

            // 各項目入力チェック
            if (!string.IsNullOrEmpty(ParamFile))
            {
                // Optional fields follow a placeholder scheme. A non-empty value replaces "name="
                // in the template with "name=value", and an empty or null value removes " name="
                // with its leading space. For example, ParamFile "p.txt" turns "paramfile=" into
                // "paramfile=p.txt".
                cmd = cmd.Replace("paramfile=", "paramfile=" + ParamFile);
            }
            else
            {
                // The removal pattern includes the leading space so that dropping a field does not
                // leave a double space where the field used to be.
                cmd = cmd.Replace(" paramfile=", "");
            }
            if (!string.IsNullOrEmpty(FileType))
            {
                // String.Replace is case-sensitive, so only the template's exact "File_type="
                // spelling is matched; the other fields work the same way.
                cmd = cmd.Replace("File_type=", "File_type=" + FileType);
            }
            else
            {
                cmd = cmd.Replace(" File_type=", "");
            }

            if (!string.IsNullOrEmpty(SubjectCountry))
            {
                // SubjectCountry is inserted as given, with no check on its format or length.
                cmd = cmd.Replace("Subject_Country=", "Subject_Country=" + SubjectCountry);
            }
            else
            {
                cmd = cmd.Replace(" Subject_Country=", "");
            }
            if (!string.IsNullOrEmpty(FileName))
            {
                // With all four values empty, every placeholder is removed and only the template's
                // fixed part is sent.
                cmd = cmd.Replace("filename=", "filename=" + FileName);
            }
            else
            {
                cmd = cmd.Replace(" filename=", "");
            }

            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // Acceptance and the final result again come from isSuccess on stdOut.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmCSR Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    // The HVM error text is taken from stdErr only when the status is
                    // ERROR_RESPONSE.
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// サーバ証明書作成
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="ParamFile">2.証明書情報ファイル名</param>
        /// <param name="SubjectCountry">3.国名</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmServerCertificate(string HvmIp, string SrcIp, string ParamFile, string SubjectCountry, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdOut, stdErr;
            string cmd = Cmd_OprHvmServerCertificate;

            // 各項目入力チェック
            if (!string.IsNullOrEmpty(ParamFile))
            {
                // This method uses the same fill-or-remove scheme with only two fields, so any mix
                // of present and absent values gives a well-formed command.
                cmd = cmd.Replace("paramfile=", "paramfile=" + ParamFile);
            }
            else
            {
                cmd = cmd.Replace(" paramfile=", "");
            }

            if (!string.IsNullOrEmpty(SubjectCountry))
            {
                cmd = cmd.Replace("Subject_Country=", "Subject_Country=" + SubjectCountry);
            }
            else
            {
                // When SubjectCountry is empty, " Subject_Country=" is removed so that no empty
                // assignment reaches the HVM.
                cmd = cmd.Replace(" Subject_Country=", "");
            }

            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // The success path returns directly, so the iAccept reset at the end of the method
                // applies only to failures.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmServerCertificate Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }


        /// <summary>
        /// CA証明書登録
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="FileName">2.ファイル名</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmCACertificateRegist(string HvmIp, string SrcIp, string FileName, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmCACertificateRegist;

            // Unlike the optional fields in other methods, FileName is always substituted. A null
            // or empty FileName leaves a bare "filename=" in the command.
            cmd = cmd.Replace("filename=", "filename=" + FileName);


            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // isSuccess decides the outcome from the command output.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmCACertificateRegist Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// クライアント証明書登録
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="FileName">2.ファイル名</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmClientCertificateRegist(string HvmIp, string SrcIp, string FileName, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmClientCertificateRegist;

            // This follows the same rule as the CA registration: the file name is always inserted,
            // even when empty.
            cmd = cmd.Replace("filename=", "filename=" + FileName);


            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // The return value and iAccept both come from isSuccess.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmClientCertificateRegist Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// クライアント証明書削除
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="CertificateNo">2.証明書連番</param>
        /// <param name="SerialNo">3.紐付け情報(証明書V1.1以降)</param>
        /// <param name="CommonName">4.紐付け情報(証明書V1.0以降)</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmClientCertificateRemove(string HvmIp, string SrcIp, string CertificateNo, string SerialNo, string CommonName, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprHvmClientCertificateRemove;

            // 各項目入力チェック
            if (!string.IsNullOrEmpty(CertificateNo))
            {
                // CertificateNo, SN and CN are three independent optional fields, so any
                // combination can be sent, including none, which leaves only the template's fixed
                // part.
                cmd = cmd.Replace("CertificateNo=", "CertificateNo=" + CertificateNo);
            }
            else
            {
                cmd = cmd.Replace(" CertificateNo=", "");
            }
            if (!string.IsNullOrEmpty(SerialNo))
            {
                // SerialNo fills the "SN=" placeholder; when it is empty, " SN=" is removed.
                cmd = cmd.Replace("SN=", "SN=" + SerialNo);
            }
            else
            {
                cmd = cmd.Replace(" SN=", "");
            }
            if (!string.IsNullOrEmpty(CommonName))
            {
                // CommonName fills the "CN=" placeholder; when it is empty, " CN=" is removed.
                cmd = cmd.Replace("CN=", "CN=" + CommonName);
            }
            else
            {
                cmd = cmd.Replace(" CN=", "");
            }


            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // Acceptance is read from stdOut by isSuccess.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmClientCertificateRemove Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// セキュアCMM設定保存
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmSecureCmmConfigSave(string HvmIp, string SrcIp, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            // No arguments are added, so the template is sent exactly as stored.
            string cmd = Cmd_OprHvmSecureCmmConfigSave;

            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // Even this argument-free command reports acceptance through isSuccess.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmSecureCmmConfigSave Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// CA証明書登録
        /// </summary>
        /// <param name="FileName">1.ファイル名</param>
        /// <param name="Install">2.登録するHVMの指定</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprCACertificateRegist(string FileName, string Install, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            string stdOut, stdErr;
            // This overload takes no HVM or source address and calls the ExecuteHvmSh variant
            // without them. For that reason its log line and internal error text contain no
            // "Target HVM" part.
            string cmd = Cmd_OprCACertificateRegist;

            // FileName is always substituted, while Install is optional and uses the
            // fill-or-remove scheme.
            cmd = cmd.Replace("filename=", "filename=" + FileName);

            if (!string.IsNullOrEmpty(Install))
            {
                cmd = cmd.Replace("install=", "install=" + Install);
            }
            else
            {
                // An empty Install removes " install=" entirely, so the command carries no install
                // target.
                cmd = cmd.Replace(" install=", "");
            }


            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(cmd, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr CACertificateRegist Command HVM Access Fail (" + Result.ToString() + ") ] \n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    // With no address available, the generic message holds only the label and
                    // stdErr.
                    ErrMsg = ErrMsg + "Internal Error \nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// V-Concentrator接続方式種別
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="Mode">2.V-Concentrator接続方式種別(vccore、vccorp)</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprVCConnectType(string HvmIp, string SrcIp, string Mode, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_OprVCConnectType;
            // Mode is inserted after "ConnectType=" without being checked against vccore or
            // vccorp, so any string, including an empty one, is sent.
            cmd = cmd.Replace("ConnectType=", "ConnectType=" + Mode);

            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // The outcome comes from isSuccess on the command output.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr VCConnectType Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// HVM側の公開鍵を再生成するコマンド
        /// </summary>
        /// <param name="HvmIp">1.システムアドレス</param>
        /// <param name="SrcIp">ソースアドレス</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="iAccept">受理ビット?  0:未受理 1:受理済</param>
        /// <returns>VirtResult  処理を正常終了なら:SUCCESS、HVMステータスがエラーなら:ERROR_RESPONSE、それ以外の原因によるエラーなら:ERROR</returns>
        public VirtResult OprHvmSshHostKey(string HvmIp, string SrcIp, out string ErrMsg, out int iAccept)
        {
            VirtResult Result = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            // The template is sent unchanged, with no arguments.
            string cmd = Cmd_OprHvmSshHostKey;

            ErrMsg = "";
            iAccept = -1;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            // コマンドの実行に成功した場合
            if (Result == VirtResult.SUCCESS)
            {
                // Success and acceptance are taken from stdOut.
                return isSuccess(stdOut, out iAccept);
            }

            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [Opr HvmSshHostKey Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }
            iAccept = -1;
            return Result;
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="RemainPass"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public VirtResult OprLogin(string HvmIp, string SrcIp, out string RemainPass, out string ErrMsg)
        {
            // This overload logs in with the adapter's own UserID, Password and FileUser members,
            // using whatever values they hold at call time.
            return OprLogin(HvmIp, SrcIp, UserID, Password, FileUser, out RemainPass, out ErrMsg);
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="User"></param>
        /// <param name="Pass"></param>
        /// <param name="fileuser"></param>
        /// <param name="RemainPass"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public VirtResult OprLogin(string HvmIp, string SrcIp, string User, string Pass, string fileuser, out string RemainPass, out string ErrMsg)
        {
            // ErrMsg starts empty and is filled only on failure; a successful login returns it as
            // "".
            ErrMsg = "";
            string stdOut, stdErr;

            // 判断結果によって変形
            VirtResult result = OprLogin(HvmIp, SrcIp, User, Pass, fileuser, out RemainPass, out stdOut, out stdErr);
            // The three-out overload does the work, and this wrapper only turns its stdErr into a
            // message. ERROR_RESPONSE goes through CreateErrorMsg here, whereas most other methods
            // in this class use GetErrorInfo.
            if (result == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else if (result == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = CreateErrorMsg(result, stdErr, HvmIp);
            }
            else
            {
                // Non-response failures get the same "Internal Error" layout used elsewhere in
                // this class.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
            }

            return result;
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="User"></param>
        /// <param name="Pass"></param>
        /// <param name="fileuser"></param>
        /// <param name="RemainPass"></param>
        /// <param name="StdOut"></param>
        /// <param name="StdErr"></param>
        /// <returns></returns>
        public VirtResult OprLogin(string HvmIp, string SrcIp, string User, string Pass, string fileuser, out string RemainPass, out string StdOut, out string StdErr)
        {
            // All out values are cleared first, so a failed login still returns empty strings
            // rather than unset values.
            VirtResult Result = VirtResult.SUCCESS;
            StdOut = "";
            StdErr = "";
            RemainPass = "";

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string Cmd = Cmd_Login;
            if (!string.IsNullOrEmpty(fileuser))
            {
                // A non-empty fileuser is wrapped in double quotes inside "-fileuser=". An empty
                // one removes " -fileuser=" together with its leading space.
                Cmd = Cmd.Replace("-fileuser=", "-fileuser=\"" + fileuser + "\"");
            }
            else
            {
                Cmd = Cmd.Replace(" -fileuser=", "");
            }

            // 引数編集
            // ユーザ名、パスワードを設定
            List<VirtProcess.InteractiveInputString> inputStrList = new List<VirtProcess.InteractiveInputString>();
            // The same variable is filled and added three times, once per prompt. Each entry pairs
            // a prompt string expected on stdout with the text to send in answer.
            VirtProcess.InteractiveInputString inputString = default(VirtProcess.InteractiveInputString);

            // ユーザー名
            inputString.Key = STR_STDOUT_LOGIN_USERID;
            // The user name answers the prompt identified by STR_STDOUT_LOGIN_USERID.
            inputString.Value = User;
            inputStrList.Add(inputString);

            // パスワード
            inputString.Key = STR_STDOUT_LOGIN_PASSWD;
            inputString.Value = Pass;
            inputStrList.Add(inputString);

            // パスワード再入力
            inputString.Key = STR_STDOUT_LOGIN_PASSWD_AGAIN;
            // The password is sent a second time because a separate re-entry prompt asks for it
            // again.
            inputString.Value = Pass;
            inputStrList.Add(inputString);

            // 引数編集
            List<VirtProcess.InteractiveInputString> sendStdinList = inputStrList;

            // _ExecuteHvmSh is used because it accepts the prompt/answer list to feed to stdin;
            // logout calls the same method with null.
            Result = _ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, sendStdinList, out StdOut, out StdErr);
            //結果確認
            if (Result == VirtResult.SUCCESS)
            {
                //データ変換
                ConvertLoginData(StdOut, out RemainPass);
                // RemainPass is filled from stdOut by ConvertLoginData. SUCCESS is still returned
                // when no PASSWD_REMAIN line exists, and in that case RemainPass is "".
                return VirtResult.SUCCESS;
            }
            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [opr login Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + " User:" + User + " Password:" + (!string.IsNullOrEmpty(Pass) ? "*" : "Null") + " FileUser:" + FileUser + "\n" + StdErr);
            }

            // On failure RemainPass stays "", and StdErr carries the raw output for the caller to
            // turn into a message.
            return Result;
        }

        /// <summary>
        /// Pulls the PASSWD_REMAIN value out of the login output. A missing value is logged but not
        /// reported, so the caller simply receives an empty Remain.
        /// </summary>
        private void ConvertLoginData(string StdOut, out string Remain)
        {
            // 初期化
            Remain = "";

            // 判定<br>
            // PASSWD_REMAIN が無い場合
            if (!StdOut.Contains("PASSWD_REMAIN="))
            {
                // The early return leaves Remain as "", set by the initialisation above.
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: PASSWD_REMAIN");
                return;
            }
                        
            // 行分け（改行コードは\r\nでくる）
            string[] Lines = StdOut.Replace("\r\n", "\n").Split(new char[] { '\n' });

            // 全行を検索
            for (int i = 0; i < Lines.Count(); i++)
            {
                if (Lines[i].Contains("PASSWD_REMAIN="))
                {
                    // The text after the 14 characters of "PASSWD_REMAIN=" is kept; for example,
                    // "PASSWD_REMAIN=30" gives "30". The loop does not stop at the first match, so
                    // if several lines contain the key, the last one wins.
                    Remain = Lines[i].Substring("PASSWD_REMAIN=".Length);
                }
            }
        }

        /// <summary>
        /// ログアウト
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public VirtResult OprLogout(string HvmIp, string SrcIp, out string ErrMsg)
        {
            // This overload passes the adapter's FileUser member, so logout uses the same file
            // user as the default login.
            return OprLogout(HvmIp, SrcIp, FileUser, out ErrMsg);
        }

        /// <summary>
        /// ログアウト
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="fileuser"></param>
        /// <param name="ErrMsg"></param>
        public VirtResult OprLogout(string HvmIp, string SrcIp, string fileuser, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the _ExecuteHvmSh result.
            VirtResult Result = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string stdOut, stdErr;
            string cmd = Cmd_Logout;
            ErrMsg = "";

            if (!string.IsNullOrEmpty(fileuser))
            {
                // fileuser uses the same quote-and-insert or remove rule as login.
                cmd = cmd.Replace("-fileuser=", "-fileuser=\"" + fileuser + "\"");
            }
            else
            {
                cmd = cmd.Replace(" -fileuser=", "");
            }

            // A null stdin list is passed because logout answers no prompts.
            Result = _ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, null, out stdOut, out stdErr);
            //結果確認
            if (Result == VirtResult.SUCCESS)
            {
                // Logout has no isSuccess step, so the shell result alone decides success.
                return VirtResult.SUCCESS;
            }
            else
            {
                //開発情報出力
                ErrTrace(VirtLog._FncLine(), " [opr logout Command HVM Access Fail (" + Result.ToString() + ") ] " + HvmIp + " FileUser:" + FileUser + "\n" + stdErr);
                if (Result == VirtResult.ERROR_RESPONSE)
                {
                    // Logout builds its HVM error text with GetErrorInfo, whereas login uses
                    // CreateErrorMsg.
                    ErrMsg = GetErrorInfo(stdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stdErr;
                }
            }

            return Result;
        }
        #endregion 保守

        #region 情報取得
        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="user"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public VirtResult GetHvmUserList(string HvmIp, string SrcIp, out List<CHvmUserList> user, out string ErrMsg)
        {
            string stdOut;
            string stdErr;
            VirtResult Result = VirtResult.SUCCESS;
            ErrMsg = "";
            // user starts as an empty list, so callers get a non-null list even when the command
            // fails.
            user = new List<CHvmUserList>();

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド編集
            string cmd = Cmd_GetHvmUserList;

            // コマンド実行
            Result = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out stdErr);
            if (Result == VirtResult.SUCCESS)
            {
                CHvmConfigData config = new CHvmConfigData();
                // ConvertUserList throws AdapterException when the [HVM_USER_LIST] marker is
                // missing, and the exception is not caught here, so it reaches the caller.
                // Otherwise Result becomes SUCCESS or INVALID_DATA.
                Result = ConvertUserList(ref stdOut, config);
                // Parsed rows are copied into user even when Result is INVALID_DATA, so a caller
                // may receive rows together with a non-success result.
                user = config.HvmUserList.ToList();
            }
            else
            {
                // On shell failure, CreateErrorMsg builds the message from the result, stdErr and
                // the address, and user stays empty.
                ErrMsg = CreateErrorMsg(Result, stdErr, HvmIp);
            }

            return Result;
        }

        /// <summary>
        /// 配列 → クラス へ変換
        /// </summary>
        /// <param name="StdOut"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private VirtResult ConvertUserList(ref string StdOut, CHvmConfigData config)
        {
            // INVALID_DATA is the default and changes to SUCCESS only when an exact "End" line is
            // found. Output cut off before "End" therefore fails even if rows were parsed.
            VirtResult Result = VirtResult.INVALID_DATA;
            
            // ユーザ一覧が見つからなければ例外
            if (!StdOut.Contains("[HVM_USER_LIST]"))
            {
                throw new AdapterException("Configuration Data Not Found.");
            }

            // 行分け（改行コードは\r\nでくる）
            string[] Lines = StdOut.Replace("\r\n", "\n").Split(new char[] { '\n' });
            // i is declared outside the loop so it can jump to the index that Get_USER_LIST
            // returns.
            int i = 0;
            for (; i < Lines.Count(); i++)
            {
                // ユーザ一覧情報
                if (Lines[i].Contains("[HVM_USER_LIST]"))
                {
                    // Get_USER_LIST returns the last line it consumed, or the line just before the
                    // next bracketed header, so the loop's i++ moves on to the next unread line. A
                    // second [HVM_USER_LIST] section would also be parsed into the same config.
                    i = Get_USER_LIST(ref Lines, i, config);

                    // 抜けてきたのが最終行ならぬける
                    if (i >= Lines.Count())
                    {
                        // This stops once the section parser has run to the end of the output.
                        break;
                    }
                }
            }
            
            // End検索（最終行近辺に表示される）
            i = Lines.Count() - 1;
            
            // 最終行から逆順に検索
            for (; i > 0; i--)
            {
                // 一致した場合
                if (Lines[i] == "End")
                {
                    // The scan runs from the last line down to index 1 and compares whole lines.
                    // Because \r\n was normalised to \n, a line holding only "End" matches, but
                    // "End " with a trailing space does not.
                    Result = VirtResult.SUCCESS;
                }
            }

            return Result;
        }

        /// <summary>
        /// USER_LIST設定読み込み
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_USER_LIST(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            //行が総数を超えたら抜ける
            if (StartLine >= Lines.Count())
            {
                // Returning StartLine unchanged lets the caller's loop continue as if nothing was
                // read.
                return StartLine;
            }

            // StartLine must point at the [HVM_USER_LIST] line; the next line is treated as the
            // tab-separated column header.
            int i = StartLine;

            //コメント行（USER_LIST）検索
            if (Lines[i].Contains("[HVM_USER_LIST]"))
            {
                // USER_LIST属性行
                i = i + 1;
            }
            else
            {
                //なかったら抜ける
                return StartLine;
            }

            // 行数確認
            if (i >= Lines.Count())
            {
                // With no header line after the marker, the returned index is past the end, which
                // ends the caller's loop.
                return i;
            }

            // USER_LIST属性行を検索.
            string[] strAttrData = Lines[i].Split(new char[] { '\t' });
            //属性行が1列もなければ抜ける
            if (strAttrData.Count() < 1)
            {
                // Returning StartLine leaves the caller positioned at the marker line.
                return StartLine;
            }

            //見つかったであろう元となる属性行の列数を記録する
            int BaseAttrCount = strAttrData.Count();

            // Each index starts at -1 and is set by AdapterLib.GetColumnIdx from the header.
            // MaxColumnNo is passed by ref to all three calls, so it reflects every column looked
            // up, and it is later used as the minimum field count for a row.
            int MaxColumnNo = -1;       //使用カラム数
            int NameNo = -1;            //NAME
            int RemainNo = -1;          //REMAIN
            int LoginValidTimeNo = -1;  //LOGIN_VALID_TIME

            // 各カラムインデックスの取得.
            AdapterLib.GetColumnIdx(ref strAttrData, "NAME", out NameNo, ref MaxColumnNo);
            // REMAIN and LOGIN_VALID_TIME are located by name, so their order in the header does
            // not matter.
            AdapterLib.GetColumnIdx(ref strAttrData, "REMAIN", out RemainNo, ref MaxColumnNo);
            AdapterLib.GetColumnIdx(ref strAttrData, "LOGIN_VALID_TIME", out LoginValidTimeNo, ref MaxColumnNo);
                        
            //次の行に移動
            i = i + 1;

            //行数確認
            if (i >= Lines.Count())
            {
                // A header with no rows after it returns an index past the end. Otherwise each
                // later line is either a data row or, if it starts with a bracketed name, the next
                // section. In that case the method returns the line before it, so the caller's i++
                // lands on that new header.
                return i;
            }

            // データ行数分ループ.
            while (i < Lines.Count())
            {
                //次行が別コメント（属性行）だったら、この行で一致させて終了させる。
                if (new Regex("^\\[.+\\]").IsMatch(Lines[i]))
                {
                    //一つ上の行を返して終了.
                    return i - 1;
                }

                // １行内のタブ区切り分け.
                strAttrData = Lines[i].Split(new char[] { '\t' });

                //1行内の項目数が元となる属性行の数と同じで、属性行に使われていたカラム数以上だったら判定に入る
                if ((strAttrData.Count() == BaseAttrCount) && (strAttrData.Count() >= MaxColumnNo))
                {
                    // A row is used only if it has exactly as many tab-separated fields as the
                    // header and at least MaxColumnNo fields; blank or short lines are skipped
                    // silently. For example, with the header "NAME\tREMAIN\tLOGIN_VALID_TIME" (3
                    // fields), the row "op\t5\t0" gives Name "op", Remain "5" and LoginValidTime
                    // "0".
                    CHvmUserList userlist = new CHvmUserList();

                    // Values are stored as raw strings, with no trimming or numeric conversion.
                    userlist.Name = strAttrData[NameNo];
                    userlist.Remain = strAttrData[RemainNo];
                    userlist.LoginValidTime = strAttrData[LoginValidTimeNo];

                    // Rows are appended in output order to the shared config list that
                    // GetHvmUserList copies out.
                    config.HvmUserList.Add(userlist);
                }
                
                //次の行に移動
                i = i + 1;
            };

            //正常操作なら、最終行がはいってくる.
            return i;
        }
        #endregion 情報取得

    }
}
