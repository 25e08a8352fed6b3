/*
 * Builds shell commands for an HVM host, runs them through ExecuteHvmSh, and either turns the text
 * output into the caller's objects (system logs, options, status, activation inhibit) or reads an
 * acceptance code from it for the operation requests. Every public entry point first passes both
 * addresses through AdapterLib.TrimIpZeroExtend, then fills a command template by string
 * replacement, then runs the command with ShTimeOut. A SUCCESS result leads to a parser method or
 * to isSuccess. Any other result is traced with ErrTrace and reported through ErrMsg. The parsers
 * split output into lines and match keys by substring, so the order of their checks decides which
 * field a line fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        #region VLCommonSpecificData Get SysLog

        /// <summary>
        /// Runs the system-log command for one log type and, when SysLogs is given, appends one
        /// CHvmSysLog per parsed record to it. The raw command output is always returned in StdOut,
        /// so a caller passing null for SysLogs still gets the unparsed text. ErrMsg stays empty on
        /// SUCCESS. On failure it holds either the decoded error information or an "Internal Error"
        /// text naming the target HVM.
        /// </summary>
        private VirtResult _GetSystemLogs(String HvmIp, String SrcIp, GetSysLogType LogType, List<CHvmSysLog> SysLogs, out String StdOut, out String ErrMsg)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            // Both addresses are replaced by what AdapterLib.TrimIpZeroExtend returns. That
            // returned form of HvmIp is the one used for the command, the traces and ErrMsg.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            ErrMsg = "";

            // Check Shell Send
            String CmdLine;
            String StrResult;
            // The log type's text is looked up in SysLogTypes by the enum's integer value and
            // placed directly after "type=" in the template. The enum order must therefore match
            // the array order.
            CmdLine = Cmd_GetHvmSysLogs.Replace("type=", "type=" + SysLogTypes[(int)LogType]);
            // With no list to fill, " notag" is appended to the command line, and the output is
            // handed back only through StdOut.
            if (SysLogs == null)
            {
                CmdLine = CmdLine + " notag";
            }
            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StrResult);
            if (Ret == VirtResult.SUCCESS)
            {
                if (SysLogs != null)
                {
                    // Parsing only happens on SUCCESS with a non-null list. Records are added to
                    // the caller's list, and entries already in it are kept.
                    ConvertSystemLogData(StdOut, SysLogs);
                }
            }
            else if (Ret == VirtResult.ERROR_RESPONSE || Ret == VirtResult.INVALID_DATA)
            {
                // ERROR_RESPONSE and INVALID_DATA both mean the HVM answered, so its reply in
                // StrResult is decoded through GetErrorInfo into ErrMsg.
                ErrTrace(VirtLog._FncLine(), " [get SystemLog Command HVM Access Fail (" + Ret.ToString() + ") ]" + HvmIp + "\n" + StrResult);
                ErrMsg = GetErrorInfo(StrResult).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get SystemLog Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StrResult);
                // Any other result, such as a transport failure, gets a composed message with the
                // HVM address and the raw StrResult instead of decoded error information.
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StrResult);
            }
            return Ret;
        }

        /// <summary>
        /// Scans the output for section markers &lt;SysLog&gt;, &lt;AgentEvent&gt; and
        /// &lt;OperationHistory&gt;. Each marker starts a new CHvmSysLog typed by that marker, and
        /// the tag/value lines after it fill the record's fields. Lines outside a record are
        /// ignored, and a marker followed by no field tags still produces a record with default
        /// fields.
        /// </summary>
        private void ConvertSystemLogData(String StdOut, List<CHvmSysLog> SysLogs)
        {
            String[] LineData;
            GetSysLogType ReadedType;


            // CRLF is folded to LF first, so output with either line ending splits into the same
            // lines.
            LineData = StdOut.Replace("\r\n", "\n").Split('\n');

            // This starting value is only a default. Each record takes the type of the marker that
            // opened it.
            ReadedType = GetSysLogType.sys;
            for (Int32 line = 0; line < LineData.Count(); line++)
            {
                if (LineData[line].Contains("<SysLog>"))
                {
                    ReadedType = GetSysLogType.sys;
                }
                else if (LineData[line].Contains("<AgentEvent>"))
                {
                    ReadedType = GetSysLogType.agn;
                }
                else if (LineData[line].Contains("<OperationHistory>"))
                {
                    ReadedType = GetSysLogType.opr;
                }
                else
                {
                    // Lines that are not section markers are skipped until the next marker is
                    // found.
                    continue;
                }

                // A fresh record is created per marker, so each pass of the outer loop adds
                // exactly one element to SysLogs.
                CHvmSysLog SysLog = new CHvmSysLog();
                SysLog.Type = ReadedType;
                // Steps past the marker line so the inner loop starts on the first field tag.
                line++;

                // Each field is read as a group of three lines: the tag line, the value line right
                // after it, and one more line that is stepped over. For example, the lines
                // "<Number>", "12", "</Number>", "<Time>" set Number to 12 and then inspect
                // "<Time>".
                for (; line < LineData.Count(); line += 3)
                {
                    if (LineData[line].Contains("<Number>"))
                    {
                        // Number is converted by AdapterLib.StrToInt32, which is given the field
                        // name "Number". The other fields are stored as the raw value line.
                        SysLog.Number = AdapterLib.StrToInt32("Number", LineData[line + 1]);
                    }
                    else if (LineData[line].Contains("<Time>"))
                    {
                        SysLog.DateTime = LineData[line + 1];
                    }
                    else if (LineData[line].Contains("<Level>"))
                    {
                        SysLog.Level = LineData[line + 1];
                    }
                    else if (LineData[line].Contains("<Title>"))
                    {
                        SysLog.Title = LineData[line + 1];
                    }
                    else if (LineData[line].Contains("<Contents>"))
                    {
                        SysLog.Contents = LineData[line + 1];
                    }
                    else
                    {
                        // The first line in a tag position that is not a known field tag ends the
                        // record. The outer loop's increment then resumes scanning at the line
                        // after it.
                        break;
                    }
                }
                // Add to Container.
                SysLogs.Add(SysLog);
            }
        }
        #endregion
        #region VLCommonSpecificData Get Option
        /// <summary>
        /// Runs the options command and fills the caller's CHvmOption from its output.
        /// ConvertHvmOptData may throw AdapterInvalidDataException when required keys are missing.
        /// Nothing here catches it, so it propagates to the caller of GetHvmOption.
        /// </summary>
        public VirtResult GetHvmOption(String HvmIp, String SrcIp, CHvmOption Opt, out String ErrMsg)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            ErrMsg = "";

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_GetHvmOptions;
            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                // Opt is filled in place, and only on SUCCESS. On failure its fields are left as
                // the caller passed them.
                ConvertHvmOptData(StdOut, Opt);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE || Ret == VirtResult.INVALID_DATA)
            {
                ErrTrace(VirtLog._FncLine(), " [get HvmOption Command HVM Access Fail (" + Ret.ToString() + ") ]" + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get HvmOption Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            return Ret;
        }

        /// <summary>
        /// Checks that the seven required keys appear somewhere in the output, throwing with a
        /// logged error for the first one missing. Four optional keys get "*" with a logged warning
        /// when absent. It then reads key=value lines into Opt. The presence checks search the
        /// whole text, while the values are taken line by line.
        /// </summary>
        private void ConvertHvmOptData(String StdOut, CHvmOption Opt)
        {
            // Checks run in a fixed order, so the exception message names only the first absent
            // required key, even when several are missing.
            if (!StdOut.Contains("prestate="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: prestate");
                throw new AdapterInvalidDataException("Data Not Found Error: prestate");
            }
            if (!StdOut.Contains("autosd="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: autosd");
                throw new AdapterInvalidDataException("Data Not Found Error: autosd");
            }
            if (!StdOut.Contains("shutdownstate="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: shutdownstate");
                throw new AdapterInvalidDataException("Data Not Found Error: shutdownstate");
            }
            if (!StdOut.Contains("errwatching="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: errwatching");
                throw new AdapterInvalidDataException("Data Not Found Error: errwatching");
            }
            if (!StdOut.Contains("deactivateconfirm="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: deactivateconfirm");
                throw new AdapterInvalidDataException("Data Not Found Error: deactivateconfirm");
            }
            // Any line holding "deactivateconfirm=" also contains "activateconfirm=". The check
            // therefore only proves that at least one of the two is present.
            if (!StdOut.Contains("activateconfirm="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: activateconfirm");
                throw new AdapterInvalidDataException("Data Not Found Error: activateconfirm");
            }
            if (!StdOut.Contains("screenswchar="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: screenswchar");
                throw new AdapterInvalidDataException("Data Not Found Error: screenswchar");
            }
            // From here on a missing key is not fatal. The field is set to "*" so the caller can
            // tell it apart from a value read from output, and the parse loop below does not
            // overwrite it because the key never appears.
            if (!StdOut.Contains("pcpucstate="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Warning, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: pcpucstate");
                Opt.PCpuCState = "*";
            }
            if (!StdOut.Contains("usbautoalloc="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Warning, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: usbautoalloc");
                Opt.UsbAutoAlloc = "*";
            }
            if (!StdOut.Contains("savechangedconfig="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Warning, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: savechangedconfig");
                Opt.SaveChgConf = "*";
            }
            if (!StdOut.Contains("savetimeconfig="))
            {
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Warning, VirtLog._FncLine_Internal() + " : " + VirtLog._FncLine() + " Data Not Found Error: savetimeconfig");
                Opt.SaveTimeConfig = "*";
            }

            // Values are assigned per line, so if a key appears more than once, the last line
            // wins.
            String[] LineData = StdOut.Replace("\r\n", "\n").Split('\n');

            for (Int32 line = 0; line < LineData.Count(); line++)
            {
                if (LineData[line].Contains("prestate="))
                {
                    // The value is taken by skipping the key's length from the start of the line,
                    // so each key is expected to begin its line. For example, "prestate=1" yields
                    // "1".
                    Opt.PreStateAutoAct = LineData[line].Substring("prestate=".Length);
                }
                else if (LineData[line].Contains("autosd="))
                {
                    Opt.AutoShutDown = LineData[line].Substring("autosd=".Length);
                }
                else if (LineData[line].Contains("shutdownstate="))
                {
                    Opt.ShutdownState = LineData[line].Substring("shutdownstate=".Length);
                }
                else if (LineData[line].Contains("errwatching="))
                {
                    Opt.ErrorWatch = LineData[line].Substring("errwatching=".Length);
                }
                else if (LineData[line].Contains("pcpucstate="))
                {
                    Opt.PCpuCState = LineData[line].Substring("pcpucstate=".Length);
                }
                else if (LineData[line].Contains("usbautoalloc="))
                {
                    Opt.UsbAutoAlloc = LineData[line].Substring("usbautoalloc=".Length);
                }
                else if (LineData[line].Contains("savechangedconfig="))
                {
                    Opt.SaveChgConf = LineData[line].Substring("savechangedconfig=".Length);
                }
                else if (LineData[line].Contains("deactivateconfirm="))
                {
                    // This test must come before the "activateconfirm=" test. Otherwise a
                    // deactivate line would match that key first and be stored in ActConfirm.
                    Opt.DeaConfirm = LineData[line].Substring("deactivateconfirm=".Length);
                }
                else if (LineData[line].Contains("activateconfirm="))
                {
                    Opt.ActConfirm = LineData[line].Substring("activateconfirm=".Length);
                }
                else if (LineData[line].Contains("screenswchar="))
                {
                    Opt.ScrSwChar = LineData[line].Substring("screenswchar=".Length);
                }
                else if (LineData[line].Contains("savetimeconfig="))
                {
                    Opt.SaveTimeConfig = LineData[line].Substring("savetimeconfig=".Length);
                }
            }
        }
        #endregion
        #region VLCommonSpecificData Get Status
        /// <summary>
        /// Runs the status command and copies recognised key=value lines into the caller's
        /// CHvmStatus. Fields whose keys are absent from the output keep whatever value HvmSta
        /// already had.
        /// </summary>
        public VirtResult GetHvmStatus(String HvmIp, String SrcIp, CHvmStatus HvmSta, out String ErrMsg)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            ErrMsg = "";

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_GetHvmStatus;
            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                // HvmSta is filled in place and only on SUCCESS. No check for required keys is
                // made, unlike the options parser.
                ConvertSysStatusData(StdOut, HvmSta);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE || Ret == VirtResult.INVALID_DATA)
            {
                ErrTrace(VirtLog._FncLine(), " [get Hvm Status Command HVM Access Fail (" + Ret.ToString() + ") ]" + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get Hvm Status Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            return Ret;
        }

        /// <summary>
        /// Splits each line on '=' and, for lines with exactly one '=', stores the trimmed
        /// right-hand side in the first HvmSta field whose key the line contains. Unknown keys are
        /// ignored, and a repeated key leaves the last value.
        /// </summary>
        private void ConvertSysStatusData(String StdOut, CHvmStatus HvmSta)
        {
            String[] LineData = StdOut.Replace("\r\n", "\n").Split('\n');

            for (Int32 line = 0; line < LineData.Count(); line++)
            {
                // A line with no '=' or with more than one '=' gives a count other than 2 and is
                // skipped. For example, "NTP = ok" becomes "ok" after trimming.
                String[] FieldData = LineData[line].Split('=');
                if (FieldData.Count() == 2)
                {
                    // Matching is by Contains, so the longer key must be tested before its prefix.
                    // "CoDLiceShortageCore" comes before "CoDLiceShortage"; otherwise a
                    // CoDLiceShortageCore line would fill CodLicShort.
                    if (LineData[line].Contains("CoDLiceShortageCore"))
                    {
                        HvmSta.CoDLiceShortageCore = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("NTP"))
                    {
                        HvmSta.NTP = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("CoDLiceShortage"))
                    {
                        // Only lines that failed the "CoDLiceShortageCore" test above reach here,
                        // so this branch gets the plain "CoDLiceShortage" key.
                        HvmSta.CodLicShort = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("CoDAvailCoresShortage"))
                    {
                        HvmSta.CodAveCoreShort = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("ErrorEventDetected"))
                    {
                        HvmSta.ErrorEvtDetect = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("SVPAccess"))
                    {
                        HvmSta.SVPAccess = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("BSMAccess"))
                    {
                        HvmSta.BSMAccess = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("HAMonitor"))
                    {
                        HvmSta.HAMonitor = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("BMC"))
                    {
                        HvmSta.BMC = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("InternalPath Connect"))
                    {
                        HvmSta.InternalPathConnect = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("InternalPath Link"))
                    {
                        HvmSta.InternalPathLink = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("InternalPath Port"))
                    {
                        HvmSta.InternalPathPort = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("LatestSysLogNo"))
                    {
                        HvmSta.LastSysLogNo = FieldData[1].Trim();
                    }
                    else if (LineData[line].Contains("LatestSysLogTime"))
                    {
                        HvmSta.LastSysLogTime = FieldData[1].Trim();
                    }
                }
            }
        }
        #endregion
        #region VLCommonSpecificData HVM Shutdown
        /// <summary>
        /// Sends the HVM shutdown command. On SUCCESS the result and iAccept both come from
        /// isSuccess reading the output. On any other result iAccept is -1 and ErrMsg describes the
        /// failure.
        /// </summary>
        public VirtResult OprHvmShutDown(String HvmIp, String SrcIp, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_OprHvmShutDown;
            ErrMsg = "";
            // The out parameters are set before the command runs, so they hold defined values
            // whichever path returns.
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                // The shell call succeeding does not mean the request was accepted. isSuccess
                // decides the returned VirtResult and the acceptance code from StdOut.
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                // Unlike the read methods above, only ERROR_RESPONSE is decoded through
                // GetErrorInfo here. INVALID_DATA falls into the "Internal Error" branch below.
                ErrTrace(VirtLog._FncLine(), " [opr HvmShutDown Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr HvmShutDown Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            // Every non-success path reports iAccept as -1.
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region VLCommonSpecificData HVM Restart
        /// <summary>
        /// Sends the HVM restart command, with the same flow as OprHvmShutDown. isSuccess supplies
        /// the result and iAccept on SUCCESS; otherwise iAccept is -1 and ErrMsg holds either the
        /// decoded ERROR_RESPONSE or an "Internal Error" text.
        /// </summary>
        public VirtResult OprHvmRestart(String HvmIp, String SrcIp, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_OprHvmRestart;
            ErrMsg = "";
            iAccept = -1;
            
            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr HvmRestart Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr HvmRestart Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region VLCommonSpecificData Force Recovery
        /// <summary>
        /// Sends the force-recovery command, following the same pattern. The acceptance result
        /// comes from isSuccess, only ERROR_RESPONSE is decoded into ErrMsg, and iAccept is -1 on
        /// failure.
        /// </summary>
        public VirtResult OprForceRecovery(String HvmIp, String SrcIp, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_OprForceRecovery;
            ErrMsg = "";
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr ForceRecovery Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr ForceRecovery Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region VLCommonSpecificData NVRAM Clear
        /// <summary>
        /// Sends the NVRAM clear command for one LPAR, identified by LparNo, and reports acceptance
        /// through isSuccess. Failure traces include the LPAR number, but the "Internal Error" text
        /// in ErrMsg names only the HVM.
        /// </summary>
        public VirtResult OprNVramClr(String HvmIp, String SrcIp, Int32 LparNo, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            // The LPAR number is inserted after every "lpar=" in the template. For LparNo 4 the
            // command carries "lpar=4".
            CmdLine = Cmd_OprNVramClr.Replace("lpar=", "lpar=" + LparNo.ToString());
            ErrMsg = "";
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr Lpar NVRAM Clear Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr Lpar NVRAM Clear Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region VLCommonSpecificData NVRAM Copy
        /// <summary>
        /// Sends the NVRAM copy command between two LPAR numbers and reports acceptance through
        /// isSuccess. Both numbers appear in failure traces, and iAccept is -1 when the command
        /// does not succeed.
        /// </summary>
        public VirtResult OprNVramCopy(String HvmIp, String SrcIp, Int32 From, Int32 To, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            // The two numbers are filled by separate replacements. For From 1 and To 3 the command
            // carries "from=1" and "to=3".
            CmdLine = Cmd_OprNVramCopy.Replace("from=", "from=" + From);
            CmdLine = CmdLine.Replace("to=", "to=" + To);
            ErrMsg = "";
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr Lpar NVRAM Copy Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + " From:" + From + " To:" + To + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr Lpar NVRAM Copy Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + " From:" + From + " To:" + To + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region CWIF0006 Dump to SVP
        /// <summary>
        /// Sends the dump-to-SVP command for the whole HVM. On SUCCESS the result and iAccept come
        /// from isSuccess; otherwise iAccept is -1 and ErrMsg describes the failure.
        /// </summary>
        public VirtResult OprHvmDumpToSvp(String HvmIp, String SrcIp, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_OprHvmDumpToSvp;
            ErrMsg = "";
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr HvmDumpToSvp Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr HvmDumpToSvp Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region CWIF0007 LPAR Dump
        /// <summary>
        /// Sends the dump command for one LPAR and reports acceptance through isSuccess. LparNo is
        /// inserted after "lpar=" in the template, exactly as in OprNVramClr.
        /// </summary>
        public VirtResult OprLparDump(String HvmIp, String SrcIp, Int32 LparNo, out String ErrMsg, out Int32 iAccept)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_OprLparDump.Replace("lpar=", "lpar=" + LparNo.ToString());
            ErrMsg = "";
            iAccept = -1;

            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (Ret == VirtResult.SUCCESS)
            {
                return isSuccess(StdOut, out iAccept);
            }
            else if (Ret == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [opr LparDump Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [opr LparDump Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                // In this branch the LPAR number is added to ErrMsg instead of the trace, the
                // reverse of the ERROR_RESPONSE branch above.
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + " LparNo:" + LparNo + "\nMessage    : " + StdErr);
            }
            iAccept = -1;
            return Ret;
        }
        #endregion
        #region CWIF0013 Activation Inhibit
        /// <summary>
        /// Asks the HVM for one LPAR's activation-inhibit setting and returns it as text in
        /// Inhibit. Like the other read methods, it decodes both ERROR_RESPONSE and INVALID_DATA
        /// through GetErrorInfo.
        /// </summary>
        public VirtResult GetActInhibit(String HvmIp, String SrcIp, Int32 LparNo, out String Inhibit, out String ErrMsg)
        {
            VirtResult Ret = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            ErrMsg = "";
            // Inhibit starts empty and stays empty if the command fails or no matching line is
            // found.
            Inhibit = "";

            // Check Shell Send
            String CmdLine;
            String StdErr;
            String StdOut;
            CmdLine = Cmd_GetActInhibit.Replace("lpar=", "lpar=" + LparNo.ToString());
            Ret = ExecuteHvmSh(HvmIp, CmdLine, SrcIp, ShTimeOut, out StdOut, out StdErr);

            if (Ret == VirtResult.SUCCESS)
            {
                String[] LineData = StdOut.Replace("\r\n", "\n").Split('\n');

                for (Int32 line = 0; line < LineData.Count(); line++)
                {
                    String[] FieldData = LineData[line].Split('=');
                    // Only lines with exactly one '=' are considered. For example, "inhibit = X"
                    // yields "X" after trimming.
                    if (FieldData.Count() == 2)
                    {
                        // Any key containing "inhibit" matches. If several lines match, the last
                        // one sets the value.
                        if (LineData[line].Contains("inhibit"))
                        {
                            Inhibit = FieldData[1].Trim();
                        }
                    }
                }
            }
            else if (Ret == VirtResult.ERROR_RESPONSE || Ret == VirtResult.INVALID_DATA)
            {
                // Failure traces for the decoded case include the LPAR number, while the "Internal
                // Error" branch reports only the HVM address.
                ErrTrace(VirtLog._FncLine(), " [get ActInhibit Command HVM Access Fail (" + Ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo + "\n" + StdErr);
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get ActInhibit Command HVM Access Fail (" + Ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                ErrMsg = (ErrMsg + "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr);
            }
            return Ret;
        }
        #endregion

    }
}
