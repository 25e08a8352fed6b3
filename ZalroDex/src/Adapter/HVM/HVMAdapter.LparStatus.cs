/*
 * Parses tab-separated blocks of an HVM configuration dump into config objects and sends HVM shell
 * commands that query and change LPARs. The three block parsers share one contract. Each starts at
 * a bracketed header line, reads a header row of column names, then turns every data row of
 * matching width into an object, until the next bracketed header or the end of the lines. Each
 * returns the index where the caller should resume. The command methods strip zero-extended IP
 * addresses and build a command string. They run it through ExecuteHvmSh, then turn the exit
 * status, StdOut and StdErr into a VirtResult and an ErrMsg. Error code 0x04000000 is treated as
 * "LPAR does not exist" rather than as a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    // #021
    // Operation I/F
    //    create
    //    delete
    //    get config
    public partial class HVMAdapter {

        #region HVM Config

        //__________________________________________
        //=== CERTIFICATE
        private int Get_CERTIFICATE_LIST(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Resume index returned to the caller: StartLine when that line is not the
            // [CERTIFICATE] header or the header row yields no columns; the line after the header
            // when the lines end there; the index of the block's last line when the next bracketed
            // header is found; otherwise Lines.Count after reading to the end.
            int idx;
            string[] Columns;
            // Any line beginning with a bracketed name, such as "[SSH_HOST_KEY]", is taken as the
            // start of the next block and ends this one.
            Regex RE = new Regex(@"^\[.+\]");
            // Passed by ref to every column lookup so the helper can raise it. Data rows must have
            // at least this many columns before any index is used.
            int iColMax = -1;
            int iColNo = -1;
            int iColColumns = -1;
            int iColVersion = -1;
            int iColSerial = -1;
            int iColSignAlgo = -1;
            int iColPublicAlgo = -1;
            int iColValidityBef = -1;
            int iColValidityAft = -1;
            int iColCnCert = -1;
            int iColCnSubject = -1;
            int iColCountry = -1;
            int iColSop = -1;
            int iColLocal = -1;

            if (StartLine >= Lines.Count())
            {
                return StartLine;
            }
            idx = StartLine;
            // Contains is used instead of equality, so the header line may carry other text around
            // the block name.
            if (!Lines[idx].Contains("[CERTIFICATE]"))
            {
                // No Certificate Block
                return StartLine;
            }
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Upper Column
            Columns = Lines[idx].Split('\t');
            if (Columns.Count() < 1)
            {
                return StartLine;
            }
            // The header width is recorded because only data rows with exactly this many
            // tab-separated fields are parsed.
            iColColumns = Columns.Count();
            AdapterLib.GetColumnIdx(ref Columns, "#", out iColNo, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Version", out iColVersion, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Serial_number", out iColSerial, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Signature_Algorithm", out iColSignAlgo, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Public_key_algorithm", out iColPublicAlgo, ref iColMax);
            // Validity_Not_before is looked up with the Safe variant, so this column may be
            // missing from the output. The row loop treats an index of -1 as missing.
            AdapterLib.GetColumnIdxSafe(ref Columns, "Validity_Not_before", out iColValidityBef, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Validity_Not_after", out iColValidityAft, ref iColMax); 
            AdapterLib.GetColumnIdx(ref Columns, "Common_Name", out iColCnCert, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Common_Name_Subject", out iColCnSubject, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Country", out iColCountry, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "State_or_Province", out iColSop, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Locality", out iColLocal, ref iColMax);
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Data Columns
            while (idx < Lines.Count())
            {
                // Returning idx-1 leaves the caller one line before the next header, so the caller
                // can step forward and hand that header to the matching parser.
                if (RE.IsMatch(Lines[idx]))
                {
                    // End Block
                    return idx-1;
                }
                
                Columns = Lines[idx].Split('\t');
                // Rows of the wrong width are skipped silently. For example, an empty line splits
                // into one field and does not match a 13-column header.
                if (Columns.Count() == iColColumns && Columns.Count() >= iColMax)
                {
                    // Parsing
                    CHvmCertificate cCtf = new CHvmCertificate();
                    cCtf.No                   = Columns[iColNo];
                    cCtf.Version              = Columns[iColVersion];
                    cCtf.SerialNumber         = Columns[iColSerial];
                    cCtf.SignatureAlgorithm   = Columns[iColSignAlgo];
                    cCtf.PublicKeyAlgorithm   = Columns[iColPublicAlgo];

                    // not supported version check
                    if (iColValidityBef == -1)
                    {
                        // "*" is stored when the output has no Validity_Not_before column, so the
                        // field is never left unset.
                        cCtf.ValidityNotBefore = "*";
                    }
                    else
                    {
                        cCtf.ValidityNotBefore    = Columns[iColValidityBef];
                    }
                    cCtf.ValidityNotAfter     = Columns[iColValidityAft];
                    cCtf.CommonName           = Columns[iColCnCert];
                    cCtf.CommonNameSubject    = Columns[iColCnSubject];
                    cCtf.Country              = Columns[iColCountry];
                    cCtf.StateOrProvince      = Columns[iColSop];
                    cCtf.Locality             = Columns[iColLocal];

                    // Certificates are appended in the order they appear, and the list is not
                    // cleared first.
                    config.CertificateList.Add(cCtf);
                }
                idx++;
            }
            // Reached only when the lines end without another header, so the value equals
            // Lines.Count.
            return idx;
        }

        //__________________________________________
        //=== SSH_HOST_KEY
        private int Get_SSHHOSTKEY_LIST(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads the [SSH_HOST_KEY] block into config.SshHostKeyList. It uses the same header
            // detection, width check and resume-index contract as the certificate parser, with
            // only the "#" and "Fingerprint" columns.
            int idx;
            string[] Columns;
            Regex RE = new Regex(@"^\[.+\]");
            int iColMax = -1;
            int iColNo = -1;
            int iColColumns = -1;
            int iColFingerPrint = -1;

            if (StartLine >= Lines.Count())
            {
                return StartLine;
            }
            idx = StartLine;
            // A missing header returns StartLine unchanged, so the caller can try another block
            // parser on the same line.
            if (!Lines[idx].Contains("[SSH_HOST_KEY]"))
            {
                return StartLine;
            }
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Upper Column
            Columns = Lines[idx].Split('\t');
            if (Columns.Count() < 1)
            {
                return StartLine;
            }
            iColColumns = Columns.Count();
            AdapterLib.GetColumnIdx(ref Columns, "#", out iColNo, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Fingerprint", out iColFingerPrint, ref iColMax);
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Data Columns
            while (idx < Lines.Count())
            {
                if (RE.IsMatch(Lines[idx]))
                {
                    // End Block
                    return idx - 1;
                }

                Columns = Lines[idx].Split('\t');
                // A row is used only when its field count equals the header's and reaches the
                // highest column index recorded.
                if (Columns.Count() == iColColumns && Columns.Count() >= iColMax)
                {
                    // Parsing
                    CHvmSshHostKey cKey = new CHvmSshHostKey();
                    cKey.No = Columns[iColNo];
                    cKey.Fingerprint = Columns[iColFingerPrint];
                    config.SshHostKeyList.Add(cKey);
                }
                idx++;
            }
            return idx;
        }


        //__________________________________________
        //=== Virtage HVM SH CERTIFICATE
        private int Get_SH_CERTIFICATE_LIST(ref string[] Lines, int StartLine, List<CHvmShCertificate> shcer)
        {
            // Reads the [CERTIFICATE_HVMSH_APPROVED] block into the caller's list. It matches the
            // [CERTIFICATE] parser except that rows are keyed by a FilePath column instead of "#".
            int idx;
            string[] Columns;
            Regex RE = new Regex(@"^\[.+\]");
            int iColMax = -1;
            int iColFilePath = -1;
            int iColColumns = -1;
            int iColVersion = -1;
            int iColSerial = -1;
            int iColSignAlgo = -1;
            int iColPublicAlgo = -1;
            int iColValidityBef = -1;
            int iColValidityAft = -1;
            int iColCnCert = -1;
            int iColCnSubject = -1;
            int iColCountry = -1;
            int iColSop = -1;
            int iColLocal = -1;

            if (StartLine >= Lines.Count())
            {
                return StartLine;
            }
            idx = StartLine;
            if (!Lines[idx].Contains("[CERTIFICATE_HVMSH_APPROVED]"))
            {
                // No Certificate Block
                return StartLine;
            }
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Upper Column
            Columns = Lines[idx].Split('\t');
            if (Columns.Count() < 1)
            {
                return StartLine;
            }
            iColColumns = Columns.Count();
            // FilePath takes the place of the "#" column used by the plain certificate block.
            // Every other column is looked up the same way.
            AdapterLib.GetColumnIdx(ref Columns, "FilePath", out iColFilePath, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Version", out iColVersion, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Serial_number", out iColSerial, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Signature_Algorithm", out iColSignAlgo, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Public_key_algorithm", out iColPublicAlgo, ref iColMax);
            AdapterLib.GetColumnIdxSafe(ref Columns, "Validity_Not_before", out iColValidityBef, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Validity_Not_after", out iColValidityAft, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Common_Name", out iColCnCert, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Common_Name_Subject", out iColCnSubject, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Country", out iColCountry, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "State_or_Province", out iColSop, ref iColMax);
            AdapterLib.GetColumnIdx(ref Columns, "Locality", out iColLocal, ref iColMax);
            idx++;
            if (idx >= Lines.Count())
            {
                return idx;
            }
            // Get Data Columns
            while (idx < Lines.Count())
            {
                if (RE.IsMatch(Lines[idx]))
                {
                    // End Block
                    return idx - 1;
                }

                Columns = Lines[idx].Split('\t');
                // Row-width rule as in the other parsers: mismatched rows, including blank lines,
                // are dropped without error.
                if (Columns.Count() == iColColumns && Columns.Count() >= iColMax)
                {
                    // Parsing
                    CHvmShCertificate cCtf = new CHvmShCertificate();
                    cCtf.FilePath = Columns[iColFilePath];
                    cCtf.Version = Columns[iColVersion];
                    cCtf.SerialNumber = Columns[iColSerial];
                    cCtf.SignatureAlgorithm = Columns[iColSignAlgo];
                    cCtf.PublicKeyAlgorithm = Columns[iColPublicAlgo];

                    // not supported version check
                    if (iColValidityBef == -1)
                    {
                        // Output without a Validity_Not_before column stores the placeholder "*",
                        // as the [CERTIFICATE] parser does.
                        cCtf.ValidityNotBefore = "*";
                    }
                    else
                    {
                        cCtf.ValidityNotBefore = Columns[iColValidityBef];
                    }
                    cCtf.ValidityNotAfter = Columns[iColValidityAft];
                    cCtf.CommonName = Columns[iColCnCert];
                    cCtf.CommonNameSubject = Columns[iColCnSubject];
                    cCtf.Country = Columns[iColCountry];
                    cCtf.StateOrProvince = Columns[iColSop];
                    cCtf.Locality = Columns[iColLocal];

                    // Entries go into the caller's list, not into a CHvmConfigData, so the caller
                    // decides where the list lives.
                    shcer.Add(cCtf);
                }
                idx++;
            }
            return idx;
        }

        // リモートと比較するためキー名を"/"から"_"に変換
        void ConvertKey(CHvmConfigData config)
        {
            // Both serial numbers are changed in place on the passed config. For example, CHA_SN
            // "AB/12" becomes "AB_12". The pattern "/" has no regex metacharacters, so Replace
            // acts as a plain character substitution.
            if (config.Chassis.CHA_SN.Contains("/")) {
                config.Chassis.CHA_SN = Regex.Replace(config.Chassis.CHA_SN, "/", "_");
            }

            if (config.Blade.BLADE_SN.Contains("/")) {
                config.Blade.BLADE_SN = Regex.Replace(config.Blade.BLADE_SN, "/", "_");
            }
        }
        #endregion

        #region "Not SSH or CLI command"
        //____________________________________________
        // Command Internal function
        public VirtResult GetLparStatus(string HvmIp, int LparNo, string SrcIp, out ELparStatus eLparStatus, out string ErrMsg)
        {
            // The status starts as UnKnown, so any failure path leaves a defined value.
            eLparStatus = ELparStatus.UnKnown;

            string StdOut, StdErr;
            VirtResult ret = VirtResult.SUCCESS;
            VirtResult retValue = VirtResult.NOT_READY;

            ErrMsg = "";

            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム

            string shellStr = "get LparStatus lpar=" + LparNo;
            ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            // A nonzero exit status still goes to the parser when StdErr carries 0x04000000. The
            // parser then reports the LPAR as Undefined with SUCCESS.
            if (ret == VirtResult.SUCCESS || GetErrorCodeStr(StdErr).Equals("0x04000000"))
            {
                // The parse result replaces the command result. A readable reply without a status
                // line therefore comes back as INVALID_DATA.
                retValue = GetLparStatusInternal(ref StdOut, ref StdErr, out eLparStatus);
                ret = retValue;
            }
            else
            {
                ErrMsg = CreateErrorMsg(ret, StdErr, HvmIp);
            }
            return ret;
        }

        private static VirtResult GetLparStatusInternal(ref string StdOut, ref string StdErr, out ELparStatus eLparStatus)
        {
            // Any non-empty StdErr decides the result before StdOut is read. Only code 0x04000000
            // counts as success.
            eLparStatus = ELparStatus.UnKnown;

            if (!string.IsNullOrEmpty(StdErr))
            {
                string strHex = GetErrorCodeStr(StdErr);
                if (strHex.Equals("0x04000000"))
                {
                    // ACTの対象LPARが存在しない時のAPI応答
                    eLparStatus = ELparStatus.Undefined;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    return VirtResult.ERROR_RESPONSE;
                }
            }

            // CRLF is changed to LF before splitting, so both line-ending styles give the same
            // lines.
            string[] strLines = StdOut.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < strLines.Count(); i++)
            {
                // The first line containing "status=" decides the result. For "status=Activated",
                // the split on '=' gives ["status", "Activated"], and case "Activated" is chosen.
                if (strLines[i].Contains("status="))
                {
                    string[] columns = strLines[i].Split('=');
                    if (columns.Length >= 2)
                    {
                        switch (columns[1])
                        {
                            case "Activated":
                                eLparStatus = ELparStatus.Activated;
                                break;
                            case "Deactivated":
                                eLparStatus = ELparStatus.Deactivated;
                                break;
                            case "Failure":
                                eLparStatus = ELparStatus.Failure;
                                break;
                            // An unrecognised status word still returns SUCCESS, with the status
                            // UnKnown.
                            default:
                                eLparStatus = ELparStatus.UnKnown;
                                break;
                        }
                        return VirtResult.SUCCESS;
                    }
                }
            }
            // No line containing "status=" with a value part was found in StdOut.
            return VirtResult.INVALID_DATA;
        }

        public VirtResult GetLparName(string HvmIp, int LparNo, string SrcIp, out string LparName, out string ErrMsg)
        {
            string StdOut, StdErr;
            VirtResult ret = VirtResult.SUCCESS;

            ErrMsg = "";
            LparName = "";

            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム

            // The number is inserted after "lpar=" in the Cmd_LparName template. LparNo 3 gives
            // "lpar=3".
            string shellStr = Cmd_LparName.Replace("lpar=", "lpar=" + LparNo.ToString());
            ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                //正常終了
                ret = GetLparNameInternal(ref StdOut, ref StdErr, out LparName);
                // The parse result is not passed on. When no lparname line is found, LparName
                // stays "" and SUCCESS is still returned.
                return VirtResult.SUCCESS;
            }
            else if (GetErrorCodeStr(StdErr).Equals("0x04000000"))
            {
                //指定したLPARIDが存在しない場合
                LparName = "";
                return VirtResult.SUCCESS;
            }
            else
            {
                //エラーでコマンドの実行を中断
                ErrMsg = CreateErrorMsg(ret, StdErr, HvmIp);
                return ret;
            }
        }

        private static VirtResult GetLparNameInternal(ref string StdOut, ref string StdErr, out string LparName)
        {
            LparName = "";
            // The first line containing "lparname=" supplies the name, which is the text between
            // the first and second '='.
            string[] strLines = StdOut.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < strLines.Count(); i++)
            {
                if (strLines[i].Contains("lparname="))
                {
                    string[] columns = strLines[i].Split('=');
                    if (columns.Length >= 2)
                    {
                        LparName = columns[1];
                        return VirtResult.SUCCESS;
                    }
                }
            }
            return VirtResult.INVALID_DATA;
        }
#endregion
        
 #region "OptAutoSd"
        /// <summary>
        /// Reads the whole HVM configuration first and sends the set command only when the stored
        /// value differs from the one requested.
        /// </summary>
        public VirtResult SetHvmAutoShutdown(string HvmIp, string SrcIp, bool value, out string ErrMsg){
            VirtResult ret = VirtResult.SUCCESS;
            // The set command takes Yes/No, while the configuration reports ON/OFF. Both spellings
            // are derived from the same flag.
            string On_Off = value ? "Yes" : "No";
            string preValue = value ? "ON" : "OFF";

            string StdOut, StdErr;
            CHvmConfigData config;
            
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム

            ret = GetHvmAllConfig(HvmIp, SrcIp,out config, out ErrMsg);
            if (ret != VirtResult.SUCCESS){
                ErrTrace(VirtLog._FncLine(), "Err GetHvmAllConfig Status:"+ret+"\nErrMsg:"+ErrMsg);
                return ret;
            }

            // Compares against "ON"/"OFF". Any other stored text counts as different, so the
            // command is sent.
            if (config.Hvm.AutoShutdown == preValue)
            {
                //同値なのでなにもしない
                return VirtResult.SUCCESS;
            }
            else
            {
                string shellStr = "set OptAutoSd autosd=" + On_Off;
                ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
                if (ret == VirtResult.SUCCESS)
                {
                    // コマンド正常実行
                    if (isSuccess(StdOut))
                    {
                        return VirtResult.SUCCESS;
                    }
                    ret = VirtResult.ERROR_RESPONSE;
                    ErrTrace(VirtLog._FncLine(), " [ HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + StdOut);
                    // Text is appended to the ErrMsg left by GetHvmAllConfig, which was successful
                    // at this point.
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdOut;
                }
                else if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // Error
                    ErrTrace(VirtLog._FncLine(), " [ HVM Access Fail (" + ret + ") ] " + HvmIp + "\n" + StdErr);
                    // For an HVM error response, the message comes only from the error information
                    // parsed out of StdErr.
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    // Error
                    ErrTrace(VirtLog._FncLine(), " [ HVM Access Fail (ERROR) ] " + HvmIp + " Status:" + ret + "\n" + StdErr);
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                return ret;
            }
        }

        // オプションサービスの自動シャットダウン設定値取得
        public VirtResult GetHvmAutoShutdown(string HvmIp, string SrcIp, out bool value, out string ErrMsg)
        {
            // The flag starts false, so error returns leave it false.
            VirtResult ret = VirtResult.SUCCESS;
            value = false;

            CHvmConfigData config;

            ret = GetHvmAllConfig(HvmIp, SrcIp, out config, out ErrMsg);
            if (ret != VirtResult.SUCCESS)
            {
                ErrTrace(VirtLog._FncLine(), "Err GetHvmAllConfig Status:" + ret);
                return ret;
            }
            // Only the exact strings "ON" and "OFF" are accepted. Anything else, including an
            // empty value, returns INVALID_DATA.
            switch (config.Hvm.AutoShutdown)
            {
                case "ON":
                    value = true;
                    break;
                case "OFF":
                    value = false;
                    break;
                default:
                    return VirtResult.INVALID_DATA;
            }

            return VirtResult.SUCCESS;
        }
#endregion

#region "LPAR Configuration Operation"

        // OprLparAdd & SetItem Added
        public VirtResult OprLparAddSet(string HvmIp, string SrcIp, int LparNo, string LparName, int ProcFlg, int ProcNum, int PrcService, int MemSize, string VNicNo, string VFcCmd, out string ErrMsg)
        {
            // Builds one add-and-set command after the Cmd_OprLparAddSet prefix and adds optional
            // parameters only when they are given. For LparNo 2, LparName "web", MemSize 4096,
            // ProcFlg 1, PrcService 50 and ProcNum 2, the appended text is "lpar=2 lparname=web
            // lparmem=4096 lparsrv=50 shrproc=2 ".
            VirtResult ret = VirtResult.SUCCESS;
            string StdOut = ""; string StdErr = "";

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム

            string shellStr = Cmd_OprLparAddSet;
            
            shellStr = shellStr + "lpar=" + LparNo + " ";

            if (!string.IsNullOrEmpty(LparName))
            {
                shellStr = shellStr + "lparname=" + LparName + " ";
            }

            // A MemSize of 0 means no lparmem parameter is sent.
            if (MemSize != 0)
            {
                shellStr = shellStr + "lparmem=" + MemSize + " ";
            }

            // A ProcNum of 0 sends no processor parameter, and PrcService is then ignored.
            if (ProcNum != 0)
            {
                // ProcFlg 0 selects dedproc. Any other value sends lparsrv with PrcService
                // followed by shrproc.
                if (ProcFlg == 0)
                {
                    shellStr = shellStr + "dedproc=" + ProcNum + " ";
                }
                else
                {
                    shellStr = shellStr + "lparsrv=" + PrcService + " ";
                    shellStr = shellStr + "shrproc=" + ProcNum + " ";
                }
            }

            // VNicNo and VFcCmd are appended exactly as given, so they must bring their own
            // parameter names and spacing.
            shellStr = shellStr + VNicNo;
            shellStr = shellStr + VFcCmd;

            ErrMsg = "";
            // Up to three attempts. Only a reply that isBusy recognises in StdErr causes a wait of
            // CmdRetryWait and another try. Any other failure ends the loop with that result.
            for (int Retries = 0; Retries < 3; Retries++) // retry-up
            {
                ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
                if (ret == VirtResult.SUCCESS)
                {
                    // Command Execute Success
                    return VirtResult.SUCCESS;
                }
                else if (isBusy(StdErr))
                {
                    WarnTrace(VirtLog._FncLine(), " [opr LPARaddAndSet Command Retry (" + ret + ") ] \nCommand Param:" + shellStr + "\n" + StdErr);
                    // The wait also happens after the third busy reply, just before the loop ends.
                    Thread.Sleep(CmdRetryWait);
                }
                else
                {
                    break;
                }
            }
            // After three busy replies, ret holds the last attempt's result, so it is reported
            // through these same branches.
            if (ret == VirtResult.ERROR_RESPONSE)
            {
                // Command Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARaddAndSet Command HVM Access Fail (" + ret + ") ] \nCommand Param:" + shellStr + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
                // Error code 0x04010003 is reported as ACCESS_CONFLICT rather than ERROR_RESPONSE,
                // so callers can tell it apart from other HVM errors.
                if (GetErrorCode(StdErr) == 0x04010003)
                {
                    ret = VirtResult.ACCESS_CONFLICT;
                }
            }
            else
            {
                // Connect Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARaddAndSet Command HVM Access Fail (" + ret + ") ] \nCommand Param:" + shellStr + "\n" + StdErr);
                // Connection-level failures have no parsed error information, so the raw StdErr
                // goes into a generic message.
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            return ret;
        }


        // OprLparRemove
        public VirtResult OprLparRemove(string HvmIp, string SrcIp, int LparNo, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム


            // The LPAR number is appended straight to the end of Cmd_OprLparRemove, with no
            // separator added here.
            string shellStr = Cmd_OprLparRemove + LparNo.ToString();
            string StdOut; string StdErr;
            ErrMsg = "";
            // One attempt only. Unlike OprLparAddSet, busy replies are not retried.
            ret = ExecuteHvmSh(HvmIp , shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARRemove Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:"+ LparNo +"\n" + StdErr);
                // ERROR_RESPONSE means the HVM answered with an error, so the message comes from
                // the parsed StdErr. Other statuses get the generic text below.
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARRemove Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            return ret;
        }


        // OprLparAdd
        public VirtResult OprLparAdd(string HvmIp, string SrcIp, int LparNo, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム


            // As with removal, the number is appended directly to Cmd_OprLparAdd, and the command
            // is tried once.
            string shellStr = Cmd_OprLparAdd + LparNo.ToString();
            string StdOut; string StdErr;
            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARAdd Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                // Error information is parsed from StdErr only when the HVM itself returned an
                // error response.
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Error
                ErrTrace(VirtLog._FncLine(), " [opr LPARAdd Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            return ret;
        }


        // OprLpar
        public VirtResult OprLparAct(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)
        {
            int RetryCnt;
            // No boot option, Interval 0 and Term 0, so exactly one attempt is made. The retry
            // count is thrown away.
            return OprLparAct_BootOpt(HvmIp, SrcIp, LparNo, "", 0, 0, out RetryCnt, out ErrMsg, out iAccept);
        }

        public VirtResult OprLparAct_BootOpt(string HvmIp, string SrcIp, int LparNo, string BootOpt, int Interval, int Term, out int RetryCnt, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;

            string StdOut = ""; string StdErr = "";
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム

            // The number is inserted after "lpar=" in the template. A non-empty BootOpt adds "
            // opt=" and its value at the end.
            string shellStr = Cmd_OprLparAct.Replace("lpar=", "lpar=" + LparNo.ToString());
            if (!string.IsNullOrEmpty(BootOpt))
            {
                shellStr = shellStr + " opt=" + BootOpt;
            }
            ErrMsg = "";
            // iAccept stays -1 unless a successful reply is parsed by isSuccess.
            iAccept = -1;
            
            RetryCnt = 0;
            RetryCnt = 0;
            // Runs at most Term+1 attempts. With Term 2 and Interval 1000, attempts happen at
            // RetryCnt 0, 1 and 2, with two one-second waits between them. RetryCnt ends at 3 if
            // every attempt fails with the retry code.
            while (RetryCnt <= Term)
            {
                ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
                if (ret == VirtResult.SUCCESS)
                {
                    //コマンド正常実行
                    return isSuccess(StdOut,out iAccept);
                }
                // The retry code is looked for in StdOut, not StdErr. Any failure without it stops
                // retrying at once.
                int intErrorCodeAct = StdOut.LastIndexOf("0x04010000");
                if (intErrorCodeAct < 0)
                {
                    break;
                }
                // No wait after the last allowed attempt, so the total delay is Term times
                // Interval milliseconds.
                if (RetryCnt < Term)
                {
                    InfoTrace(VirtLog._FncLine(), " [opr Activate Command Retry. (LparNo=" + LparNo.ToString() + " RetryCount=" + RetryCnt.ToString() + ") ] ");
                    Thread.Sleep(Interval);
                }
                RetryCnt++;
            }
            // Error
            ErrTrace(VirtLog._FncLine(), " [opr Activate Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + " BootOpt:" + BootOpt + "\n" + StdErr);
            // The last attempt's status decides the message: parsed error information for
            // ERROR_RESPONSE, generic text with StdErr otherwise.
            if (ret == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // Failure always reports iAccept as -1, whatever an earlier attempt produced.
            iAccept = -1;
            return ret;
        }


        // OprLparDeact
        public VirtResult OprLparDeact(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム


            string shellStr = Cmd_OprLparDeact.Replace("lpar=", "lpar=" + LparNo.ToString());
            string StdOut; string StdErr;
            ErrMsg = "";
            // Single attempt with no retry. iAccept is set only from a successful reply.
            iAccept = -1;

            ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                //コマンド正常実行
                return isSuccess(StdOut,out iAccept);
            }
            // Error
            ErrTrace(VirtLog._FncLine(), " [opr Deactivate Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
            if (ret == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            
            // Failure paths always report iAccept as -1.
            iAccept = -1;
            return ret;
        }


        // OprLparReact
        public VirtResult OprLparReact(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);       // "Zero"拡張IPをトリム
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);       // "Zero"拡張IPをトリム


            // Same flow as deactivation: template substitution, one attempt, and the result taken
            // from isSuccess on success.
            string shellStr = Cmd_OprLparReact.Replace("lpar=", "lpar=" + LparNo.ToString());
            string StdOut; string StdErr;
            ErrMsg = "";
            iAccept = -1;
            ret = ExecuteHvmSh(HvmIp, shellStr, SrcIp, this.ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                //コマンド正常実行
                return isSuccess(StdOut, out iAccept);
            }
            // Error
            ErrTrace(VirtLog._FncLine(), " [opr Reactivate Command HVM Access Fail (" + ret + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
            if (ret == VirtResult.ERROR_RESPONSE)
            {
                // The error information parsed from StdErr becomes the whole message for an HVM
                // error response.
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // iAccept is -1 on every failure path.
            iAccept = -1;
            return ret;
        }

#endregion
    }
}
