/*
 * Runs commands on an HVM through ExecuteHvmSh and turns the results into VirtResult codes and
 * error text. Each public method trims both IP addresses with TrimIpZeroExtend and builds a
 * command, mostly by filling "key=" placeholders in a Cmd_ template. It runs the command with
 * ShTimeOut and returns the status. When ExecuteHvmSh reports a decodable error, ErrMsg comes from
 * GetErrorInfo(StdErr); other failures get an "Internal Error" text naming the target HVM. FC boot
 * data flows two ways: GetFcBootFunction hands the raw table to ConvertFcBootData, which appends
 * CFcBootFunc rows to the caller's list, and SetFcBootFunction turns one CFcBootFunc back into
 * command options.
 */
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        /// <summary>
        /// Sets the act-inhibit value of one LPAR. ErrMsg stays empty on success, and StdOut is
        /// ignored because the command returns nothing the caller needs.
        /// </summary>
        public VirtResult SetActInhibit(string HvmIp, string SrcIp, int LparNo, string Inhibit, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;

            // Both addresses are trimmed before use, so the command, the trace and ErrMsg all show
            // the trimmed form.
            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Replace acts on every "lpar=" in the template and appends the value. For LparNo 3
            // and Inhibit "X", a template holding "lpar= inhibit=" becomes "lpar=3 inhibit=X".
            cmd = Cmd_SetActInhibit.Replace("lpar=", "lpar=" + LparNo.ToString());
            cmd = cmd.Replace("inhibit=", "inhibit=" + Inhibit);
            // ErrMsg is an out parameter, so it has to be set before any return path.
            ErrMsg = "";

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret != VirtResult.SUCCESS)
            {
                ErrTrace(VirtLog._FncLine(), " [set ActInhibit Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " Inhibit:" + Inhibit + "\n" + StdErr);
                // Only ERROR_RESPONSE is decoded with GetErrorInfo here; INVALID_DATA and every
                // other failure fall to the generic internal-error text.
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    // ErrMsg is still empty at this point, so the concatenation yields just the
                    // internal-error text.
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                // The failing code is passed back unchanged so the caller can tell a response
                // error from an access failure.
                return ret;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Reads the inhibit value of one LPAR from the command's key=value output. Inhibit stays
        /// "" when the command fails or no matching line is found.
        /// </summary>
        public VirtResult GetVfcidInhibit(string HvmIp, string SrcIp, int LparNo, out string Inhibit, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;
            string[]        sLine;
            int             icnt;
            string[]        sCol;

            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";
            Inhibit = "";

            cmd = Cmd_GetVfcidInhibit.Replace("lpar=", "lpar=" + LparNo.ToString());

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // CRLF is folded to LF first so splitting on '\n' works for either line ending and
                // no '\r' is left on the values.
                sLine = StdOut.Replace("\r\n", "\n").Split('\n');
                for (icnt = 0; icnt < sLine.Count(); icnt++ )
                {
                    // Only lines with exactly one '=' count: "inhibit=1" splits into two parts,
                    // while "a=b=c" gives three and is skipped.
                    sCol = sLine[icnt].Split('=');
                    if (sCol.Count() == 2)
                    {
                        // The test looks at the whole line, not only the key, and is
                        // case-sensitive. If several lines match, the last one wins. For example,
                        // "inhibit = 1" gives " 1", which trims to "1".
                        if (sLine[icnt].Contains("inhibit"))
                        {
                            Inhibit = sCol[1].Trim();
                        }
                    }
                }
            }
            else if (ret == VirtResult.ERROR_RESPONSE || ret == VirtResult.INVALID_DATA)
            {
                // Unlike the setters, this getter decodes INVALID_DATA as well as ERROR_RESPONSE
                // through GetErrorInfo.
                ErrTrace(VirtLog._FncLine(), " [get VfcidInhibit Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo.ToString() + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get VfcidInhibit Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // The status is returned on every path, so Inhibit is meaningful only when this is
            // SUCCESS.
            return ret;
        }
        /// <summary>
        /// Same flow as SetActInhibit, built from the Cmd_SetVfcidInhibit template instead.
        /// </summary>
        public VirtResult SetVfcidInhibit(string HvmIp, string SrcIp, int LparNo, string Inhibit, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;

            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);

            cmd = Cmd_SetVfcidInhibit.Replace("lpar=", "lpar=" + LparNo.ToString());
            cmd = cmd.Replace("inhibit=", "inhibit=" + Inhibit);
            ErrMsg = "";

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret != VirtResult.SUCCESS)
            {
                ErrTrace(VirtLog._FncLine(), " [set VfcidInhibit Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " Inhibit:" + Inhibit + "\n" + StdErr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                return ret;
            }

            return VirtResult.SUCCESS;
        }
        /// <summary>
        /// Runs the boot-device query for one LPAR with FilePath as the filename argument. Only the
        /// status and ErrMsg come back, and StdOut is discarded.
        /// </summary>
        public VirtResult GetBootDevice(string HvmIp, string SrcIp, int LparNo, string FilePath, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;

            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";

            cmd = Cmd_GetBootDevice.Replace("lpar=", "lpar=" + LparNo.ToString());
            // The path is wrapped in double quotes so that a path containing spaces is passed as a
            // single argument.
            cmd = cmd.Replace("filename=", "filename=" + "\"" + FilePath + "\"");

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            // Response errors and invalid data share one branch that decodes StdErr, and
            // everything else is reported as an internal error.
            switch (ret)
            {
            case (VirtResult.SUCCESS):
                break;

            case (VirtResult.ERROR_RESPONSE):                           // レスポンスエラー
            case (VirtResult.INVALID_DATA):                             // 不正データ
                ErrTrace(VirtLog._FncLine(), " [get BootDevice Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo.ToString() + " FilePath:" + FilePath + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
                break;

            default:
                ErrTrace(VirtLog._FncLine(), " [get BootDevice Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                break;
            }
            return ret;
        }
        /// <summary>
        /// Sends the boot-order setting for one LPAR with FilePath quoted as the filename argument.
        /// Only ERROR_RESPONSE is decoded; other failures use the internal-error text.
        /// </summary>
        public VirtResult SetBootOrder(string HvmIp, string SrcIp, int LparNo, string FilePath, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;

            ErrMsg = "";
            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);

            cmd = Cmd_SetBootOrder.Replace("lpar=", "lpar=" + LparNo.ToString());
            cmd = cmd.Replace("filename=", "filename=" + "\"" + FilePath + "\"");

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret != VirtResult.SUCCESS)
            {
                ErrTrace(VirtLog._FncLine(), " [set SetBootOrder Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " FilePath:" + FilePath + "\n" + StdErr);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                return ret;
            }
            return VirtResult.SUCCESS;
        }
        /// <summary>
        /// Same flow as GetBootDevice, using the Cmd_GetiSCSIData template. ERROR_RESPONSE and
        /// INVALID_DATA are decoded and anything else is an internal error.
        /// </summary>
        public VirtResult GetiSCSIData(string HvmIp, string SrcIp, int LparNo, string FilePath, out string ErrMsg)
        {
            VirtResult      ret = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";

            cmd = Cmd_GetiSCSIData.Replace("lpar=", "lpar=" + LparNo.ToString());
            cmd = cmd.Replace("filename=", "filename=" + "\"" + FilePath + "\"");

            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            switch (ret)
            {
                case (VirtResult.SUCCESS):
                    break;

                case (VirtResult.ERROR_RESPONSE):                           // レスポンスエラー
                case (VirtResult.INVALID_DATA):                             // 不正データ
                    ErrTrace(VirtLog._FncLine(), " [get iSCSIData Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo.ToString() + " FilePath:" + FilePath + "\n" + StdErr);
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                    break;

                default:
                    ErrTrace(VirtLog._FncLine(), " [get iSCSIData Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Lists the FC boot settings of every vfcid on one physical FC port. Rows are appended to
        /// ListBoot, which the caller owns; existing entries are not removed, so repeated calls
        /// accumulate rows.
        /// </summary>
        public VirtResult GetFcBootFunction(string HvmIp, string SrcIp, CPhyIoDevice fc, List<CFcBootFunc> ListBoot, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;


            ErrMsg = "";
            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);

            // The slot and port come from the device object, and "vfcid=All" is appended after the
            // filled template to request every vfcid.
            cmd = Cmd_GetFcBootFunction.Replace("slot=", "slot=" + fc.Location);
            cmd = cmd.Replace("portno=", "portno=" + fc.PortNo);
            cmd = cmd + " vfcid=All";

            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == VirtResult.SUCCESS)
            {
                // Parsing happens only on success, so a failed query leaves ListBoot untouched.
                this.ConvertFcBootData(StdOut, HvmIp, fc, ListBoot);
            }
            else if (ret == VirtResult.ERROR_RESPONSE && StdErr.Contains("0x081C0002"))	// FC通信部が未構成の場合
            {
                // This response error is turned into success. No rows are added, ErrMsg stays
                // empty and no trace is written.
                ret = VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE || ret == VirtResult.INVALID_DATA)
            {
                // The specific error code is checked first, so this branch only receives the
                // remaining ERROR_RESPONSE texts and INVALID_DATA.
                ErrTrace(VirtLog._FncLine(), " [get FcBootFunction Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get FcBootFunction Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            return ret;
        }
        /// <summary>
        /// Finds the first line containing "FC_BOOT_FUNCTION" and treats the next line as a
        /// tab-separated header. It looks up each column index by name, then turns every later line
        /// with the same field count into a CFcBootFunc.
        /// </summary>
        private void ConvertFcBootData(string StdOut, string HvmIp, CPhyIoDevice fc, List<CFcBootFunc> ListBoot)
        {
            string[]        sLine;
            string[]        sCol;
            // idxTop is passed by ref through every GetColumnIdx call and is later compared with
            // each row's field count.
            int             idxTop = -1;
            int             LineCol = -1;         // 見出し行の項目数
            int             IdxId = -1;
            int             IdxFunc = -1;
            int             IdxType = -1;
            int             IdxRate = -1;
            int             IdxSdelay = -1;
            int             IdxLdelay = -1;
            int             IdxBindings = -1;
            int             IdxParam = -1;
            int             IdxSelect = -1;
            int             IdxMPID = -1;
            int             IdxWwpn1 = -1;
            int             IdxLun1 = -1;
            int             IdxWwpn2 = -1;
            int             IdxLun2 = -1;
            int             IdxWwpn3 = -1;
            int             IdxLun3 = -1;
            int             IdxWwpn4 = -1;
            int             IdxLun4 = -1;
            int             IdxWwpn5 = -1;
            int             IdxLun5 = -1;
            int             IdxWwpn6 = -1;
            int             IdxLun6 = -1;
            int             IdxWwpn7 = -1;
            int             IdxLun7 = -1;
            int             IdxWwpn8 = -1;
            int             IdxLun8 = -1;
            int             icnt;

            // Line endings are normalized the same way as in GetVfcidInhibit, so no '\r' ends up
            // inside the last column.
            sLine = StdOut.Replace("\r\n", "\n").Split('\n');
            for (icnt = 0; icnt < sLine.Count(); icnt++)
            {
                if (sLine[icnt].Contains("FC_BOOT_FUNCTION"))
                {
                    // The marker line carries no columns, so the header is read from the line
                    // after it. If the marker is the last line, there is no header and nothing is
                    // parsed.
                    icnt++;
                    if (icnt >= sLine.Count())
                    {
                        return;
                    }

                    sCol = sLine[icnt].Split('\t');
                    if (sCol.Count() < 1)
                    {
                        return;
                    }
                    // The header width becomes the filter for data rows further down.
                    LineCol = sCol.Count();

                    AdapterLib.GetColumnIdx(ref sCol, "ID", out IdxId, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "FUNC", out IdxFunc, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "TYPE", out IdxType, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "RATE", out IdxRate, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "SDELAY", out IdxSdelay, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LDELAY", out IdxLdelay, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "BINDINGS", out IdxBindings, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "PARAM", out IdxParam, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "SELECT", out IdxSelect, ref idxTop);
                    // MULTI_PORT_ID is looked up with the Safe variant, and its index is later
                    // checked against -1, so the table may lack this column.
                    AdapterLib.GetColumnIdxSafe(ref sCol, "MULTI_PORT_ID", out IdxMPID, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN1", out IdxWwpn1, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN1", out IdxLun1, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN2", out IdxWwpn2, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN2", out IdxLun2, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN3", out IdxWwpn3, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN3", out IdxLun3, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN4", out IdxWwpn4, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN4", out IdxLun4, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN5", out IdxWwpn5, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN5", out IdxLun5, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN6", out IdxWwpn6, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN6", out IdxLun6, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN7", out IdxWwpn7, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN7", out IdxLun7, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "WWPN8", out IdxWwpn8, ref idxTop);
                    AdapterLib.GetColumnIdx(ref sCol, "LUN8", out IdxLun8, ref idxTop);
                    // The loop stops at the header, leaving icnt on the header line.
                    break;
                }
            }
            // Steps past the header. If the marker was never found, icnt already equals the line
            // count, so this makes it one more and the second loop adds nothing.
            icnt++;
            for (; icnt < sLine.Count(); icnt++)
            {
                sCol = sLine[icnt].Split('\t');
                // A row is taken only if its field count equals the header's. With a header of N
                // columns, a blank line gives one field and is skipped, as is any line with a
                // different number of tabs.
                if (sCol.Count() == LineCol && sCol.Count() >= idxTop)
                {
                    CFcBootFunc         Boot = new CFcBootFunc();
                    
                    // These fields come from the queried device rather than from the table row, so
                    // every row of one call shares the same HVM, PCI number, slot and port.
                    Boot.HvmIP    = HvmIp;
                    Boot.PciNo    = fc.PciNo;
                    Boot.Slot     = fc.Location;
                    Boot.PortNo   = fc.PortNo;
                    Boot.LparNo   = 0;
                    Boot.LuNo     = "*";                        // 未設定              
                    Boot.WWN      = "*";                        // 未設定              

                    Boot.VfcId          = sCol[IdxId];
                    Boot.BootFunc       = sCol[IdxFunc];
                    Boot.ConType        = sCol[IdxType];
                    Boot.DataRate       = sCol[IdxRate];
                    Boot.SpinDelay      = sCol[IdxSdelay];
                    Boot.LoginDelay     = sCol[IdxLdelay];
                    Boot.PersBind       = sCol[IdxBindings];
                    Boot.ForcePara      = sCol[IdxParam];
                    Boot.SelBootDev     = sCol[IdxSelect];
                    if (IdxMPID != -1)
                    {
                        Boot.MultiplePortId = sCol[IdxMPID];
                    }
                    else
                    {
                        // When the table has no multi-port column, the same "*" placeholder used
                        // for LuNo and WWN is stored.
                        Boot.MultiplePortId = "*";
                    }
                    // Each boot device is stored as "WWPN:LUN", the form SetFcBootFunction splits
                    // on ':'. For example, a WWPN field "A" and a LUN field "0" give "A:0".
                    Boot.BootDev1       = sCol[IdxWwpn1] + ":" + sCol[IdxLun1];
                    Boot.BootDev2       = sCol[IdxWwpn2] + ":" + sCol[IdxLun2];
                    Boot.BootDev3       = sCol[IdxWwpn3] + ":" + sCol[IdxLun3];
                    Boot.BootDev4       = sCol[IdxWwpn4] + ":" + sCol[IdxLun4];
                    Boot.BootDev5       = sCol[IdxWwpn5] + ":" + sCol[IdxLun5];
                    Boot.BootDev6       = sCol[IdxWwpn6] + ":" + sCol[IdxLun6];
                    Boot.BootDev7       = sCol[IdxWwpn7] + ":" + sCol[IdxLun7];
                    Boot.BootDev8       = sCol[IdxWwpn8] + ":" + sCol[IdxLun8];

		            // Rows are appended in the order they appear in the command output.
		            ListBoot.Add(Boot);
                }
            }
        }
        /// <summary>
        /// Sets FC boot settings for one port and LPAR. Unlike the other setters, slot, portno and
        /// lpar are appended as new arguments instead of filling placeholders in the template.
        /// </summary>
        public VirtResult SetFcBootFunction(string HvmIp, string SrcIp, CFcBootFunc Prm, out string ErrMsg)
        {
            VirtResult      ret     = VirtResult.SUCCESS;
            string          cmd;
            string          StdOut;
            string          StdErr;
            string[]        sLine;

            ErrMsg = "";
            HvmIp  = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp  = AdapterLib.TrimIpZeroExtend(SrcIp);

            cmd = Cmd_SetFcBootFunction;
            cmd = cmd + " slot=" + Prm.Slot;
            cmd = cmd + " portno=" + Prm.PortNo;
            cmd = cmd + " lpar=" + Prm.LparNo.ToString();
            // In clear mode, "opt=clear" is the only extra option; every other field of Prm is
            // ignored.
            if (Prm.isClear == true)
            {
                cmd = cmd + " opt=clear";
            }
            else
            {
                // Null or empty fields are left out of the command, so only the settings the
                // caller filled in are sent.
                if (!string.IsNullOrEmpty(Prm.BootFunc)) cmd = cmd + " bootfunc=" + Prm.BootFunc;
                if (!string.IsNullOrEmpty(Prm.WWN)) cmd = cmd + " wwn=" + Prm.WWN;
                if (!string.IsNullOrEmpty(Prm.LuNo)) cmd = cmd + " lu=" + Prm.LuNo;
                if (!string.IsNullOrEmpty(Prm.ConType)) cmd = cmd + " ConnectionType=" + Prm.ConType;
                if (!string.IsNullOrEmpty(Prm.MultiplePortId)) cmd = cmd + " MultiplePortID=" + Prm.MultiplePortId;
                if (!string.IsNullOrEmpty(Prm.DataRate)) cmd = cmd + " DataRate=" + Prm.DataRate;
                if (!string.IsNullOrEmpty(Prm.SpinDelay)) cmd = cmd + " SpinupDelay=" + Prm.SpinDelay;
                if (!string.IsNullOrEmpty(Prm.LoginDelay)) cmd = cmd + " LoginDelayTime=" + Prm.LoginDelay;
                if (!string.IsNullOrEmpty(Prm.PersBind)) cmd = cmd + " PersistentBindings=" + Prm.PersBind;
                if (!string.IsNullOrEmpty(Prm.ForcePara)) cmd = cmd + " ForceDefaultParameter=" + Prm.ForcePara;
                if (!string.IsNullOrEmpty(Prm.SelBootDev)) cmd = cmd + " SelectBootDevice=" + Prm.SelBootDev;

                // buf collects "wwpn,lun," pairs in the order BootDev1 to BootDev8.
                string          buf = "";
                if (!string.IsNullOrEmpty(Prm.BootDev1))
                {
                    sLine = Prm.BootDev1.Split(':');
                    // A value with no ':' or with more than one ':' is skipped without an error.
                    // "A:0" adds "A,0,", while "A" or "A:0:1" add nothing.
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev2))
                {
                    sLine = Prm.BootDev2.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev3))
                {
                    sLine = Prm.BootDev3.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev4))
                {
                    sLine = Prm.BootDev4.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev5))
                {
                    sLine = Prm.BootDev5.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev6))
                {
                    sLine = Prm.BootDev6.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev7))
                {
                    sLine = Prm.BootDev7.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(Prm.BootDev8))
                {
                    sLine = Prm.BootDev8.Split(':');
                    if (sLine.Count() == 2)
                    {
                        buf = buf + sLine[0] + "," + sLine[1] + ",";
                    }
                }
                // Empty or skipped devices leave no gap, so later devices move up in the list.
                // BootDev1 "A:0" and BootDev3 "B:1" give "A,0,B,1," before trimming.
                if (!string.IsNullOrEmpty(buf))
                {
                    // A non-empty buf always ends with a comma, so cutting at the last one removes
                    // exactly the trailing comma, turning "A,0,B,1," into "A,0,B,1".
                    int idx = buf.LastIndexOf(",");
                    buf = buf.Substring(0, idx);
                    cmd = cmd + " BootDeviceList=" + buf;
                }
            }

            // The command is sent the same way in clear mode and set mode.
            ret = this.ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret != VirtResult.SUCCESS)
            {
                // The trace records only the HVM address and StdErr, not the options that were
                // sent.
                ErrTrace(VirtLog._FncLine(), " [set FcBootFunction Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                // As in the other setters, only ERROR_RESPONSE is decoded; INVALID_DATA gets the
                // internal-error text.
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(StdErr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
                return ret;
            }

            return VirtResult.SUCCESS;
        }
    }    
}
