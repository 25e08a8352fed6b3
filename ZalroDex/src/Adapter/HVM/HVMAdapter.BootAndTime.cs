/*
 * Sends configuration and query commands to an HVM through ExecuteHvmSh, run against the target
 * HVM address with the given source address, and maps each outcome to a VirtResult plus error
 * text. Operation methods either append key=value options to a base command or fill placeholders
 * in a command template; the two query methods parse tab-separated stdout into CDateAndTime or
 * CPciDevMap objects added to a caller-supplied list. Fibre Channel boot settings are sent with
 * pending=yes, and OprFcBootFunctionCommit sends the same command with pending=commit, so the
 * settings call comes before the commit. Failed calls share one pattern: an ERROR_RESPONSE takes
 * its message from GetErrorInfo(stderr), and any other failure produces an "Internal Error" text
 * naming the target and stderr.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// Adapter Class for HVM
    /// </summary>
    public partial class HVMAdapter
    {

       /// <summary>
        /// Fiber Channel Boot Setting
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="Prm"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public VirtResult OprFcBootFunction(string HvmIp,
                                            string SrcIp,
                                            CFcBootFunc Prm,
                                            out string ErrMsg,
                                            out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";
            iAccept = -1;

            // Both addresses go through AdapterLib.TrimIpZeroExtend first, so the command call and
            // every error text use the normalized forms.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            // Slot, port, LPAR number and pending=yes are always sent, in this order, ahead of any
            // optional fields; for example Slot "1", PortNo "0" and LparNo 3 give "<base> slot=1
            // portno=0 lpar=3 pending=yes".
            string Cmd = Cmd_OprFcBootFunction;
            Cmd += " slot=" + Prm.Slot;
            Cmd += " portno=" + Prm.PortNo;
            Cmd += " lpar=" + Prm.LparNo.ToString();
            Cmd += " pending=yes";

            // With isClear set, only opt=clear follows the fixed part, and every other field of
            // Prm, including the boot devices, is ignored.
            if (Prm.isClear)
            {
                Cmd += " opt=clear";
            }
            else
            {
                // Each optional setting is appended only when it is neither null nor empty, and
                // its value is inserted as given, so a value containing spaces or '=' ends up in
                // the command unchanged.
                if (!String.IsNullOrEmpty(Prm.BootFunc))
                    Cmd += " bootfunc=" + Prm.BootFunc;
                if (!String.IsNullOrEmpty(Prm.WWN))
                    Cmd += " wwn=" + Prm.WWN;
                if (!String.IsNullOrEmpty(Prm.LuNo))
                    Cmd += " lu=" + Prm.LuNo;
                if (!String.IsNullOrEmpty(Prm.ConType))
                    Cmd += " ConnectionType=" + Prm.ConType;
                if (!String.IsNullOrEmpty(Prm.MultiplePortId))
                    Cmd += " MultiplePortID=" + Prm.MultiplePortId;
                if (!String.IsNullOrEmpty(Prm.DataRate))
                    Cmd += " DataRate=" + Prm.DataRate;
                if (!String.IsNullOrEmpty(Prm.SpinDelay))
                    Cmd += " SpinupDelay=" + Prm.SpinDelay;
                if (!String.IsNullOrEmpty(Prm.LoginDelay))
                    Cmd += " LoginDelayTime=" + Prm.LoginDelay;
                if (!String.IsNullOrEmpty(Prm.PersBind))
                    Cmd += " PersistentBindings=" + Prm.PersBind;
                if (!String.IsNullOrEmpty(Prm.ForcePara))
                    Cmd += " ForceDefaultParameter=" + Prm.ForcePara;
                if (!String.IsNullOrEmpty(Prm.SelBootDev))
                    Cmd += " SelectBootDevice=" + Prm.SelBootDev;

                // Collects the valid boot device entries from BootDev1 through BootDev8, in that
                // order, as comma-separated pairs ending in a trailing comma.
                string BootHost = "";

                // An entry must split on ':' into exactly two parts; "1:0" contributes "1,0,",
                // while an entry with no colon or with two colons is skipped without any error.
                if (!string.IsNullOrEmpty(Prm.BootDev1))
                {
                    string[] sp = Prm.BootDev1.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev2))
                {
                    string[] sp = Prm.BootDev2.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev3))
                {
                    string[] sp = Prm.BootDev3.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev4))
                {
                    string[] sp = Prm.BootDev4.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev5))
                {
                    string[] sp = Prm.BootDev5.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev6))
                {
                    string[] sp = Prm.BootDev6.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev7))
                {
                    string[] sp = Prm.BootDev7.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }
                
                if (!string.IsNullOrEmpty(Prm.BootDev8))
                {
                    string[] sp = Prm.BootDev8.Split(':');
                    if (sp.Count() == 2)
                    {
                        BootHost += sp[0] + "," + sp[1] + ",";
                    }
                }

                // The final trailing comma is cut off; for example BootDev1 "1:0" and BootDev3
                // "2:5" build "1,0,2,5," and send BootDeviceList=1,0,2,5. When no entry is valid,
                // BootDeviceList is left out entirely.
                if (!string.IsNullOrEmpty(BootHost))
                {
                    int last = BootHost.LastIndexOf(",");
                    BootHost = BootHost.Substring(0, last);

                    Cmd += " BootDeviceList=" + BootHost;
                }
            }

            // Once the command has run, isSuccess reads stdout and supplies both the returned
            // result and the iAccept value, so a completed command can still report a non-success
            // result.
            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                // The failure is logged with the result code, the HVM address and stderr before
                // the caller's message is built.
                ErrTrace(VirtLog._FncLine(), " [opr FcBootFunction Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + "\n" + stderr);

                // Only ERROR_RESPONSE is treated as an error reported by the HVM and decoded by
                // GetErrorInfo; every other failure code gets the generic internal-error text.
                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                // On every failure path iAccept is left at -1, so callers can test it without
                // checking which branch ran.
                iAccept = -1;

                return res;
            }
        }

        /// <summary>
        /// Applies Fibre Channel boot settings sent earlier with pending=yes: the same base command
        /// goes out with only pending=commit, and no slot, port or LPAR. Success is decided by
        /// isSuccess on stdout, and failures are handled exactly as in OprFcBootFunction, with
        /// iAccept ending at -1.
        /// </summary>
        public VirtResult OprFcBootFunctionCommit(string HvmIp,
                                            string SrcIp,
                                            out string ErrMsg,
                                            out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";
            iAccept = -1;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            string Cmd = Cmd_OprFcBootFunction;
            Cmd += " pending=commit";

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr FcBootFunctionCommit Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                iAccept = -1;

                return res;
            }
        }

        /// <summary>
        /// Fills the lpar= and filename= placeholders of the template and runs the command; stdout
        /// is not examined, so success rests only on the ExecuteHvmSh result. On failure, the log
        /// line also records the LPAR number and file path.
        /// </summary>
        public VirtResult SetiSCSIData(string HvmIp, string SrcIp, int LparNo, string FilePath, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            // String.Replace substitutes every occurrence of the placeholder text, and the file
            // path is wrapped in double quotes so a path with spaces stays one argument.
            string Cmd = Cmd_SetiSCSIData.Replace("lpar=", "lpar="+LparNo.ToString());
            Cmd = Cmd.Replace("filename=", "filename=\"" + FilePath + "\"");

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set SetiSCSIData Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " FilePath:" + FilePath + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                return res;
            }
        }

        /// <summary>
        /// Fetches the LPAR date and time information and, on success, appends one CDateAndTime per
        /// data row to lTime without clearing it first; systemTime and systemZone come from the
        /// same output. On failure the outputs stay empty and only ErrMsg is set.
        /// </summary>
        public VirtResult GetLparTime(string HvmIp,
                                      string SrcIp,
                                      out string systemTime,
                                      out string systemZone,
                                      List<CDateAndTime> lTime,
                                      out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            systemTime = "";
            systemZone = "";
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";

            string stdout;
            string stderr;

            string Cmd = Cmd_GetLparTime;

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);

            if (res == VirtResult.SUCCESS)
            {
                // Parsing problems are not reported back: rows that don't match the header are
                // skipped, so a successful call can add nothing to lTime.
                ConvertLparTimeData(stdout, out systemTime, out systemZone, lTime);
                return res;
            }
            else if ((res == VirtResult.ERROR_RESPONSE) || (res == VirtResult.INVALID_DATA))
            {
                // Unlike the setters, INVALID_DATA is grouped with ERROR_RESPONSE here, so both
                // take their message from GetErrorInfo(stderr).
                ErrTrace(VirtLog._FncLine(), " [get LparTime Command HVM Access Fail (" + res.ToString() + ") ]" + HvmIp + "\n" + stderr);

                ErrMsg = GetErrorInfo(stderr).ToString();
                return res;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get LparTime Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + "\n" + stderr);

                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                return res;
            }
        }
        /// <summary>
        /// Works in two passes over the output lines. The first pass takes the system time and zone
        /// from a line containing GetLparConfig and, at the DATA_TIME_INFORMATION marker, reads the
        /// column indexes from the header line that follows. The second pass turns each later line
        /// whose tab-split width matches that header into a CDateAndTime.
        /// </summary>
        private void ConvertLparTimeData(string StdOut, out string systemTime, out string systemZone,List<CDateAndTime> lTime)
        {
            systemTime = "";
            systemZone = "";
            string activationTime = "";
            // Taken once from the local clock, so every row parsed in one call carries the same
            // UpdateTime.
            string updateTime = (System.DateTime.Now).ToString("yyyy/MM/dd HH:mm:ss");

            string[] cols;
            // Passed by reference to every column lookup and later used as the minimum column
            // count a data row must have.
            int maxidx = -1;

            int iLparNo_Idx = -1;
            int iLparName_Idx = -1;
            int iStatus_Idx = -1;
            int iRtcTime_Idx = -1;
            int iSelTime_Idx = -1;
            int iSelTimeMode_Idx = -1;
            int iSelTimeZone_Idx = -1;
            int iLastActTime_Idx = -1;
            int iLastDeaTime_Idx = -1;
            int iLastModifiedTime_Idx = -1;
            int iInitRtc_Idx = -1;
            int iRtcDiff_Idx = -1;

            int columnMax = 0;
            int defIdx = 0;

            // CRLF is turned into LF first, so splitting on '\n' leaves no stray '\r' on the last
            // column of each line.
            string[] lines = StdOut.Replace("\r\n", "\n").Split('\n');

            for (defIdx = 0; defIdx < lines.Count(); defIdx++)
            {
                if (lines[defIdx].Contains("GetLparConfig"))
                {
                    // Split on single spaces, so tokens 2 and 3 joined by a space become
                    // systemTime and token 4 becomes systemZone; repeated spaces create empty
                    // tokens that shift these positions, and a line with fewer than five tokens is
                    // skipped.
                    string[] tmp = lines[defIdx].Split(' ');
                    if (tmp.Count() < 5)
                    {
                        continue;
                    }
                    systemTime = tmp[2] + " " + tmp[3];
                    systemZone = tmp[4];
                }
                if (lines[defIdx].Contains("DATE_TIME_INFORMATION"))
                {
                    // The column header must be the line right after the marker; if the marker is
                    // the last line, the method returns with nothing added.
                    defIdx++;
                    if (defIdx >= lines.Count())
                    {
                        return;
                    }

                    cols = lines[defIdx].Split('\t');
                    if (cols.Count() <= 0)
                    {
                        return;
                    }

                    // The header width is stored because data rows are accepted only when their
                    // width equals it exactly.
                    columnMax = cols.Count();

                    AdapterLib.GetColumnIdx(ref cols, "L#", out iLparNo_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "NAME", out iLparName_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "STATUS", out iStatus_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "RTC_TIME", out iRtcTime_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "SEL_TIME", out iSelTime_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "SEL_TIME_MODE", out iSelTimeMode_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "SEL_TIME_ZONE", out iSelTimeZone_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "LAST_ACTIVATED", out iLastActTime_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "LAST_DEACTIVATED", out iLastDeaTime_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "RTC_LAST_MODIFIED", out iLastModifiedTime_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "INIT_RTC", out iInitRtc_Idx, ref maxidx);
                    // RTC_DIFF is looked up with GetColumnIdxSafe, so it may be missing; its index
                    // then stays -1, which the row loop checks.
                    AdapterLib.GetColumnIdxSafe(ref cols, "RTC_DIFF", out iRtcDiff_Idx, ref maxidx);

                    // Leaves defIdx on the header line. If no marker is found, the loop ends with
                    // defIdx equal to the line count instead.
                    break;
                }
            }

            // Moves to the first line after the header; when the marker was never found this goes
            // past the end and the method returns without rows.
            defIdx++;
            if (defIdx >= lines.Count())
            {
                return;
            }

            // Every remaining line is checked rather than stopping at the first mismatch, so blank
            // or unrelated lines between rows are simply skipped.
            for (; defIdx < lines.Count(); defIdx++)
            {
                cols = lines[defIdx].Split('\t');

                // is valid data line
                if ((cols.Count() == columnMax) && (cols.Count() >= maxidx))
                {
                    CDateAndTime o = new CDateAndTime();

                    // Only the L# column is converted to a number, through AdapterLib.StrToInt32;
                    // every other field is copied as the raw column text.
                    o.LparNo = AdapterLib.StrToInt32("LparNo", cols[iLparNo_Idx]);
                    o.LparName = cols[iLparName_Idx];
                    o.Status = cols[iStatus_Idx];
                    o.RtcTime = cols[iRtcTime_Idx];
                    o.SelTime = cols[iSelTime_Idx];
                    o.SelMode = cols[iSelTimeMode_Idx];
                    o.SelZone = cols[iSelTimeZone_Idx];
                    o.LastActTime = cols[iLastActTime_Idx];
                    o.LastDeaTime = cols[iLastDeaTime_Idx];
                    o.LastModifiedTime = cols[iLastModifiedTime_Idx];
                    o.InitRtc = cols[iInitRtc_Idx];
                    o.ProcessingTime = activationTime;
                    o.UpdateTime = updateTime;

                    // A missing RTC_DIFF column gives each row "*" as its difference value.
                    if(iRtcDiff_Idx != -1)
                    {
                        o.LparRtcDiff = cols[iRtcDiff_Idx];
                    }
                    else
                    {
                        o.LparRtcDiff = "*";
                    }

                    lTime.Add(o);
                }
            }
        }
        /// <summary>
        /// Requests the mapping for all LPARs in tab format by filling the lpar= and opt=
        /// placeholders, then appends the parsed entries to lDevMap, each tagged with the
        /// normalized HVM address. Every branch reaches the single return, so on failure the list
        /// is left as it was and only ErrMsg is set.
        /// </summary>
        public VirtResult GetPciDeviceMapping(string HvmIp,
                                              string SrcIp,
                                              List<CPciDevMap> lDevMap,
                                              out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";

            string stdout;
            string stderr;

            string Cmd = Cmd_PciDeviceMapping.Replace("lpar=", "lpar=all");
            Cmd = Cmd.Replace("opt=", "opt=tab");

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);

            if (res == VirtResult.SUCCESS)
            {
                ConvertPciDevMap(stdout, HvmIp, lDevMap);
            }
            else if ((res == VirtResult.ERROR_RESPONSE) || (res == VirtResult.INVALID_DATA))
            {
                ErrTrace(VirtLog._FncLine(), " [get PciDeviceMapping Command HVM Access Fail (" + res.ToString() + ") ]" + HvmIp + "\n" + stderr);

                ErrMsg = GetErrorInfo(stderr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get PciDeviceMapping Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + "\n" + stderr);

                ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
            }

            return res;
        }

        /// <summary>
        /// Reads output made of sections, each starting with a "[Pci Device Mapping]" line,
        /// followed by an LPAR line with the LPAR number in its first column, a device column
        /// header, and then device rows. The first pass learns the layout from the first section
        /// only: the width of its LPAR line and the device column indexes. The second pass walks
        /// every section with that layout, so all sections have to share it.
        /// </summary>
        private void ConvertPciDevMap(string StdOut, string HvmIp, List<CPciDevMap> lDevMap)
        {

            string[] cols;

            int LparNo_Idx = -1;
            int columnMax = -1;
            int columMax2 = -1;
            int maxidx = -1;
            // Host Device Information
            int iDevType_Idx = -1;
            int iSchMode_Idx = -1;
            int iDeviceID_Idx = -1;
            int iH_Slot_Idx = -1;
            int iH_Status_Idx = -1;
            int iH_Seg_Idx = -1;
            int iH_Bus_Idx = -1;
            int iH_Dev_Idx = -1;
            int iH_Fnc_Idx = -1;
            // LPAR Device Information
            int iL_Slot_Idx = -1;
            int iL_Status_Idx = -1;
            int iL_Seg_Idx = -1;
            int iL_Bus_Idx = -1;
            int iL_Dev_Idx = -1;
            int iL_Fnc_Idx = -1;
            // Migration, Diff
            int iMig_Idx = -1;
            int iDiff_Idx = -1;


            string[] lines = StdOut.Replace("\r\n", "\n").Split('\n');

            int idx;

            for (idx = 0; idx < lines.Count(); idx++)
            {
                if (lines[idx].Contains("[Pci Device Mapping]"))
                {
                    idx++;
                    if (idx >= lines.Count())
                    {
                        return;
                    }

                    cols = lines[idx].Split('\t');
                    // The LPAR line needs at least two columns; the LPAR number is always read
                    // from column 0.
                    if (cols.Count() < 2)
                    {
                        return;
                    }

                    columnMax = cols.Count();
                    LparNo_Idx = 0;

                    idx++;
                    if (idx >= lines.Count())
                    {
                        return;
                    }

                    cols = lines[idx].Split('\t');
                    if (cols.Count() < 1)
                    {
                        return;
                    }

                    // Width of the device header; device rows must match it exactly.
                    columMax2 = cols.Count();

                    AdapterLib.GetColumnIdx(ref cols, "Type", out iDevType_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "Schd", out iSchMode_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "ID", out iDeviceID_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Slot", out iH_Slot_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Status", out iH_Status_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Seg", out iH_Seg_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Bus", out iH_Bus_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Dev", out iH_Dev_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "H_Fnc", out iH_Fnc_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Slot", out iL_Slot_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Status", out iL_Status_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Seg", out iL_Seg_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Bus", out iL_Bus_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Dev", out iL_Dev_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "L_Fnc", out iL_Fnc_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "Mig", out iMig_Idx, ref maxidx);
                    AdapterLib.GetColumnIdx(ref cols, "Diff", out iDiff_Idx, ref maxidx);

                    break;
                }
            }

            // The second pass starts again from the top, because the first pass stopped after the
            // first section's header.
            idx = 0;
            while (idx < lines.Count())
            {
                if (!lines[idx].Contains("[Pci Device Mapping]"))
                {
                    idx++;
                    continue;
                }

                idx++;
                if (idx >= lines.Count())
                {
                    return;
                }

                cols = lines[idx].Split('\t');

                // If the line after a marker doesn't have the learned LPAR-line width, that
                // section is skipped and the search for the next marker goes on from this line.
                if ((cols.Count() == columnMax) && (cols.Count() > LparNo_Idx))
                {
                    int LparNo = AdapterLib.StrToInt32("LparNo", cols[LparNo_Idx]);

                    // Skips the device header to reach the first device row; for a marker at index
                    // 10, the LPAR line is 11, the header 12, and rows start at 13.
                    idx = idx + 2;
                    if (idx >= lines.Count())
                    {
                        return;
                    }

                    for (; idx < lines.Count(); idx++)
                    {
                        // Stopping at the next marker leaves idx on it, so the outer loop starts
                        // that section without skipping it; without this break, the next section's
                        // lines would be read as device rows.
                        if (lines[idx].Contains("[Pci Device Mapping]"))
                        {
                            break;
                        }

                        cols = lines[idx].Split('\t');
                        // A row counts only if its width equals the device header width and is at
                        // least maxidx, which keeps every looked-up column index within the row.
                        if ((cols.Count() == columMax2) && (cols.Count() >= maxidx))
                        {
                            CPciDevMap o = new CPciDevMap();
                            string strTmp = "*";

                            o.HvmIP = HvmIp;
                            o.LparNo = LparNo;
                            o.DevType = cols[iDevType_Idx];
                            o.SchMode = cols[iSchMode_Idx];
                            o.DevID = cols[iDeviceID_Idx];
                            o.Host_Location = cols[iH_Slot_Idx];
                            // An empty host status becomes "*" before conversion; host status goes
                            // through ToPciDevStatus, while the LPAR status below goes through
                            // ToRemoveStatus.
                            if (string.IsNullOrEmpty(cols[iH_Status_Idx]))
                            {
                                strTmp = "*";
                            }
                            else
                            {
                                strTmp = cols[iH_Status_Idx];
                            }
                            o.Host_DevStatus = AdapterLib.ToPciDevStatus(strTmp);
                            o.Host_Seg = cols[iH_Seg_Idx];
                            o.Host_Bus = cols[iH_Bus_Idx];
                            o.Host_Dev = cols[iH_Dev_Idx];
                            o.Host_Fnc = cols[iH_Fnc_Idx];

                            o.Lpar_Location = cols[iL_Slot_Idx];
                            if (string.IsNullOrEmpty(cols[iL_Status_Idx]))
                            {
                                strTmp = "*";
                            }
                            else
                            {
                                strTmp = cols[iL_Status_Idx];
                            }
                            o.Lpar_DevStatus = AdapterLib.ToRemoveStatus(strTmp);
                            o.Lpar_Seg = cols[iL_Seg_Idx];
                            o.Lpar_Bus = cols[iL_Bus_Idx];
                            o.Lpar_Dev = cols[iL_Dev_Idx];
                            o.Lpar_Fnc = cols[iL_Fnc_Idx];

                            o.MigrationStatus = cols[iMig_Idx];
                            o.DiffStatus = cols[iDiff_Idx];

                            lDevMap.Add(o);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the lpar=, vnicsysno= and seedlpar= placeholders of the template and runs the
        /// command; stdout is not examined, so success rests only on the ExecuteHvmSh result, and
        /// failures are logged with all three values.
        /// </summary>
        public VirtResult SetAutoVnicMac(string HvmIp,
                                         string SrcIp,
                                         int LparNo,
                                         string VNicSystemNo,
                                         string SeedLparNo,
                                         out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            // The search text includes the leading space so it can't match inside "seedlpar=",
            // which would otherwise also receive the LPAR number before its own replacement.
            string Cmd = Cmd_SetAutoVnicMac.Replace(" lpar=", " lpar=" + LparNo.ToString());
            Cmd = Cmd.Replace("vnicsysno=", "vnicsysno=" + VNicSystemNo);
            Cmd = Cmd.Replace("seedlpar=", "seedlpar=" + SeedLparNo);

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set AutoVnicMac Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " VNicSystemNo:" + VNicSystemNo + " SeedLparNo:" + SeedLparNo + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                return res;
            }
        }

        /// <summary>
        /// Fills the relslot=, portno=, vfcid= and vfcWWN= placeholders with the given strings and
        /// runs the command; success rests only on the ExecuteHvmSh result. The replacement is
        /// case-sensitive, so each search text must match the template's spelling exactly.
        /// </summary>
        public VirtResult SetVfcWwn(string HvmIp,
                                    string SrcIp,
                                    string RelSlot,
                                    string PortNo,
                                    string VfcId,
                                    string VfcWWN,
                                    out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            string Cmd = Cmd_SetVfcWwn.Replace("relslot=", "relslot=" + RelSlot);
            Cmd = Cmd.Replace("portno=", "portno=" + PortNo);
            Cmd = Cmd.Replace("vfcid=", "vfcid=" + VfcId);
            Cmd = Cmd.Replace("vfcWWN=", "vfcWWN=" + VfcWWN);

            ErrMsg = "";

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set VfcWwn Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + " RelSlot:" + RelSlot + " PortNo:" + PortNo + " VfcId:" + VfcId + " VfcWWN:" + VfcWWN + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                return res;
            }
        }

        /// <summary>
        /// Fills the lpar= placeholder with the LPAR number and lets isSuccess judge stdout on
        /// success; on failure iAccept ends at -1 and ErrMsg follows the shared ERROR_RESPONSE or
        /// internal-error pattern.
        /// </summary>
        public VirtResult OprLparActCheck(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            string Cmd = Cmd_OprLparActCheck.Replace("lpar=", "lpar=" + LparNo.ToString());

            iAccept = -1;
            ErrMsg = "";

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr LparActCheck Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                iAccept = -1;

                return res;
            }

        }

        /// <summary>
        /// Appends ImportConfig, TimeSync, NTPServer1 and NTPServer2 in that order, each only when
        /// its argument is non-empty; if all four are empty the base command is sent alone.
        /// </summary>
        public VirtResult OprSystemTimeCtrl(string HvmIp, string SrcIp, string TimeSetImp, string NTP, string Srv1, string Srv2, out string ErrMsg, out int iAccept)
        {
            VirtResult ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            string stdout;
            string stderr;

            string Cmd = Cmd_OprSystemTimeCtrl;
            if (!String.IsNullOrEmpty(TimeSetImp))
                Cmd += " ImportConfig=" + TimeSetImp;
            if (!String.IsNullOrEmpty(NTP))
                Cmd += " TimeSync=" + NTP;
            if (!String.IsNullOrEmpty(Srv1))
                Cmd += " NTPServer1=" + Srv1;
            if (!String.IsNullOrEmpty(Srv2))
                Cmd += " NTPServer2=" + Srv2;

            iAccept = -1;
            ErrMsg = "";

            VirtResult res = ExecuteHvmSh(HvmIp, Cmd, SrcIp, ShTimeOut, out stdout, out stderr);
            if (res == VirtResult.SUCCESS)
            {
                // A completed command's outcome and iAccept come from isSuccess on stdout, as in
                // the other operation methods.
                return isSuccess(stdout, out iAccept);
            }
            else
            {
                // The log line records all four arguments, including empty ones, so the sent
                // options can be reconstructed from it.
                ErrTrace(VirtLog._FncLine(), " [opr SystemTimeCtrl Command HVM Access Fail (" + res.ToString() + ") ] " + HvmIp + " TimeSetImp:" + TimeSetImp + " NTP:" + NTP + " Srv1:" + Srv1 + " Srv2:" + Srv2 + "\n" + stderr);

                if (res == VirtResult.ERROR_RESPONSE)
                {
                    ErrMsg = GetErrorInfo(stderr).ToString();
                }
                else
                {
                    ErrMsg = ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + stderr;
                }

                // On every failure path iAccept is left at -1, the same convention the other
                // operation methods follow.
                iAccept = -1;

                return res;
            }
        }
    }
}
