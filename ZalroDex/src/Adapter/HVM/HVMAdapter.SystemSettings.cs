/*
 * Runs HVM shell commands that read or change system-wide HVM settings, and turns each outcome
 * into a VirtResult plus an error text. Each command method normalizes the target and source
 * addresses with AdapterLib.TrimIpZeroExtend. It then builds a command string, either by filling
 * "key=" placeholders in a template or by appending " key=value" pairs, and runs it through
 * ExecuteHvmSh with the shared ShTimeOut. On success, some methods return SUCCESS at once, while
 * others pass stdout to isSuccess, which yields the final result and the accept value. On failure,
 * they log through ErrTrace and fill ErrMsg: from GetErrorInfo when the code is ERROR_RESPONSE, or
 * with a generic "Internal Error" text naming the target otherwise. Reading memory allocation adds
 * a parse step through ConvertSystemMemData into a list the caller owns, and log reading hands off
 * to _GetSystemLogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Management;
using ZalroDex.Common;


namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        /// <summary>
        /// SetOptAutoSd Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="AutoSd">Auto SD Flag(Boot/Bsm/Always/Safemode/Never)</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult SetOptAutoSd(string HvmIp, string SrcIp, string AutoSd, out string ErrMsg)
        {
            // This starting value is never read, because ExecuteHvmSh overwrites vRet before any
            // test.
            VirtResult vRet = VirtResult.SUCCESS;

            // Both addresses are normalized before use, so the shell call, the trace and ErrMsg
            // all carry the same form of HvmIp. SrcIp is only passed through to ExecuteHvmSh.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The placeholder is filled by Replace on a literal, so AutoSd "Boot" gives "set
            // OptAutoSd autosd=Boot". The value goes in unquoted and unchecked, so whatever text
            // the caller passes reaches the shell as is.
            string cmd = "set OptAutoSd autosd=".Replace("autosd=", "autosd=" + AutoSd);
            ErrMsg = "";
            
            string errOut, stdOut;

            // Success here is decided by vRet alone. stdOut is not inspected, unlike the methods
            // that pass it to isSuccess.
            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            // Every failure code is traced with the raw stderr before ErrMsg is chosen, so the log
            // keeps the detail even when ErrMsg is generic.
            ErrTrace(VirtLog._FncLine(), " [set OptAutoSd Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " AutoSd:" + AutoSd + "\n" + errOut);

            // Only ERROR_RESPONSE is treated as an error reply from the HVM, and its stderr is
            // decoded by GetErrorInfo. Every other failure code falls to the generic text below.
            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                // ErrMsg is still "" at this point, so the result is "Internal Error \nTarget HVM
                // : <ip>\nMessage    : <stderr>".
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;

        }


        /// <summary>
        /// OprPrcGrpAdd Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Group">Group</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprPrcGrpAdd(string HvmIp, string SrcIp, int Group, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Cmd_OprPrcGrpAdd must contain "group=". With Group 3 it becomes "group=3".
            // String.Replace substitutes every occurrence, so a template that held the key twice
            // would get the number twice.
            string cmd = Cmd_OprPrcGrpAdd.Replace("group=", "group=" + Group);
            // iAccept is given -1 up front so it is defined on every return. Only isSuccess sets a
            // different value.
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // A successful transport does not by itself mean success here: the returned code
                // and iAccept both come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            ErrTrace(VirtLog._FncLine(), " [opr ProcGroupAdd Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Group:" + Group + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            // Failure paths report -1 as the accept value, matching the preset above.
            iAccept = -1;
            return vRet;
        }



        /// <summary>
        /// OprPrcGrpRemove Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Group">Group</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprPrcGrpRemove(string HvmIp, string SrcIp, int Group, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Builds the command the same way as the add command, but from the remove template,
            // with the group number put after "group=".
            string cmd = Cmd_OprPrcGrpRemove.Replace("group=", "group=" + Group);
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // As with the add command, the caller gets isSuccess's verdict on stdout, not the
                // transport result.
                return isSuccess(stdOut, out iAccept);
            }

            ErrTrace(VirtLog._FncLine(), " [opr ProcGroupRemove Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Group:" + Group + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            iAccept = -1;
            return vRet;
        }



        /// <summary>
        /// OprPrcGrpPPrc Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Group">Group</param>
        /// <param name="PProcNo">PProcNo</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprPrcGrpPPrc(string HvmIp, string SrcIp, int Group, int PProcNo, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The two placeholders are filled one after the other. Group 1 and PProcNo 5 give
            // "group=1" and "pprocno=5". Both values are ints, so neither Replace can create text
            // that the other one would match.
            string cmd = Cmd_OprPrcGrpPPrc.Replace("group=", "group=" + Group);
            cmd = cmd.Replace("pprocno=", "pprocno=" + PProcNo);
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The final result and iAccept come from isSuccess parsing the command's stdout.
                return isSuccess(stdOut, out iAccept);
            }

            // The trace carries both numbers, so a failed call can be matched to its group and
            // processor.
            ErrTrace(VirtLog._FncLine(), " [opr ProcGroupPproc Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Group:" + Group + " PProcNo:" + PProcNo + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            iAccept = -1;
            return vRet;

        }



        /// <summary>
        /// SetPrcGrpName Function
        /// </summary>
        /// <param name="HvmIp">HVM IP</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Group">Group</param>
        /// <param name="Name">Name</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult SetPrcGrpName(string HvmIp, string SrcIp, int Group, string Name, out string ErrMsg)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The group number is filled first and Name second. Name goes in verbatim with no
            // quoting, so any spaces in it reach the shell as separate tokens.
            string cmd = Cmd_SetPrcGrpName.Replace("group=", "group=" + Group);
            cmd = cmd.Replace("name=", "name=" + Name);
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // No accept value is reported for a name change: a transport success is returned
                // as SUCCESS without reading stdout.
                return VirtResult.SUCCESS;
            }

            ErrTrace(VirtLog._FncLine(), " [set ProcGroupName Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Group:" + Group + " Name:" + Name + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;

        }



        /// <summary>
        /// SetSystemPci Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="PciNo">PciNo</param>
        /// <param name="PciSchd">Shed</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult SetSystemPci(string HvmIp, string SrcIp, string PciNo, string PciSchd, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";
            iAccept = -1;
            
            
            string errOut, stdOut;

            // PciNo is a comma-separated list, and each non-empty entry becomes its own "pcino="
            // argument. "0,,2" gives "pcino=0 pcino=2 ". Entries are not trimmed, so "0, 2" yields
            // "pcino= 2". A null PciNo makes Split throw.
            string[] pcis = PciNo.Split(',');
            string pcistring = "";
            foreach (string pci in pcis )
            {
                // Empty tokens from leading, trailing or doubled commas are skipped. If every
                // token is empty, pcistring stays "".
                if (string.IsNullOrEmpty(pci)==false)
                {
                    pcistring = pcistring + "pcino="+pci+" ";
                }
            }
            // The single "pcino=" key in Cmd_SetSystemPCI1 is swapped for the whole built list, so
            // one placeholder can expand into several arguments. If the list is empty, the key
            // disappears from the command altogether.
            string cmd = Cmd_SetSystemPCI1.Replace("pcino=", pcistring);
            // This runs after the PCI substitution. The trailing space left by the loop separates
            // the last "pcino=" argument from whatever follows in the template.
            cmd = cmd.Replace("pcischd=", "pcischd=" + PciSchd);

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The result and iAccept come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                // The original PciNo string is logged, not the expanded argument list.
                ErrTrace(VirtLog._FncLine(), " [set SystemPCI Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " pcino:" + PciNo + " pcischd:" + PciSchd + "\n" + errOut);
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set SystemPCI Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " pcino:" + PciNo + " pcischd:" + PciSchd + "\n" + errOut);
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            iAccept = -1;
            return vRet;
        }



        /// <summary>
        /// SetSystemPci Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="FilePath">FilePath</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult SetSystemPci(string HvmIp, string SrcIp, string FilePath, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;
            ErrMsg = "";
            iAccept = -1;
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string errOut, stdOut;
            // FilePath is wrapped in double quotes so that a path with spaces stays one argument.
            // Quote characters inside the path are not escaped.
            string cmd = Cmd_SetSystemPCI2.Replace("filename=", "filename=\"" + FilePath + "\"");

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // As with the list overload, isSuccess decides the outcome from stdout and
                // supplies iAccept.
                return isSuccess(stdOut, out iAccept);
            }

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrTrace(VirtLog._FncLine(), " [set SystemPCI Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " FilePath:" + FilePath + "\n" + errOut);
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [set SystemPCI Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " FilePath:" + FilePath + "\n" + errOut);
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            iAccept = -1;
            return vRet;

        }



        /// <summary>
        /// OprSysPprcDeg Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="PProcNo">PProcNo</param>
        /// <param name="State">State</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprSysPprcDeg(string HvmIp, string SrcIp, int PProcNo, string State, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The processor number goes after "pprocno=" and the state text after "pprocstate=".
            // State is passed unchecked.
            string cmd = Cmd_OprSystemPprocDeg.Replace("pprocno=", "pprocno=" + PProcNo);
            cmd = cmd.Replace("pprocstate=", "pprocstate=" + State);
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The result and iAccept come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            ErrTrace(VirtLog._FncLine(), " [opr SystemPprocDeg Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " PProcNo:" + PProcNo + " State:" + State + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            iAccept = -1;
            return vRet;

        }



        /// <summary>
        /// SetSysSNICFilter
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Seg">Seg</param>
        /// <param name="PortId">PortId</param>
        /// <param name="SNicFilter">SNicFilter</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult SetSysSNICFilter(string HvmIp, string SrcIp, string Seg, string PortId, string SNicFilter, out string ErrMsg)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Segment, port and filter are filled into their placeholders in that order. All three
            // are strings inserted unquoted and unchecked.
            string cmd = Cmd_SetSystemSNICFilter.Replace("segment=", "segment=" + Seg);
            cmd = cmd.Replace("portid=", "portid=" + PortId);
            cmd = cmd.Replace("snicfilter=", "snicfilter=" + SNicFilter);
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // A transport success is returned directly, with no stdout check and no accept
                // value.
                return VirtResult.SUCCESS;
            }

            ErrTrace(VirtLog._FncLine(), " [set ProcGroupName Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Seg:" + Seg + " PortId:" + PortId + " SNicFilter:" + SNicFilter + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;

        }



        /// <summary>
        /// OprSystemConfig Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="HvmId">HvmId</param>
        /// <param name="SetHvmIp">Set HvmIp</param>
        /// <param name="Mask">Mask</param>
        /// <param name="DefGw">DefGw</param>
        /// <param name="BsmIp">BsmIp</param>
        /// <param name="BsmAlt">BsmAlt</param>
        /// <param name="CliIp">CliIp</param>
        /// <param name="MngPath">MngPath</param>
        /// <param name="VNicSysNo">VNicSysNo</param>
        /// <param name="Lang">Lang</param>
        /// <param name="VComPort">VComPort</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprSysConfig(string HvmIp, string SrcIp, string HvmId, string SetHvmIp, string Mask, string DefGw, string[] BsmIp, string[] BsmAlt, string[] CliIp, string MngPath, string VNicSysNo, string Lang, string VComPort, out string ErrMsg, out int iAccept)
        {


            VirtResult vRet = VirtResult.SUCCESS;
           
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string errOut, stdOut;
            // This command is built by appending instead of by template substitution. A null
            // parameter leaves its key out entirely, while an empty string still sends "key=" with
            // no value.
            string cmd = Cmd_OprSystemConfig;

            if (HvmId != null)
            {
                cmd = cmd + " hvmid=" + HvmId;
            }

            if (SetHvmIp != null)
            {
                cmd = cmd + " hvmip=" + SetHvmIp;
            }

            if (Mask != null)
            {
                cmd = cmd + " subnetmask=" + Mask;
            }

            if (DefGw != null)
            {
                cmd = cmd + " defaultgateway=" + DefGw;
            }

            if (MngPath != null)
            {
                cmd = cmd + " managepath=" + MngPath;
            }

            if (VNicSysNo != null)
            {
                cmd = cmd + " vnicsysno=" + VNicSysNo;
            }

            if (Lang != null)
            {
                cmd = cmd + " language=" + Lang;
            }

            if (VComPort != null)
            {
                cmd = cmd + " vcport=" + VComPort;
            }

            for (int i = 0; i < BsmIp.Count(); i++)
            {
                if (BsmIp[i] != null)
                {
                    cmd = cmd + " bsm" + (i + 1) + "ip=" + BsmIp[i];
                }

                if (BsmAlt[i] != null)
                {
                    cmd = cmd + " bsm" + (i + 1) + "alert=" + BsmAlt[i];
                }
            }
        
            // CLI addresses use the same 1-based numbering: CliIp[0] becomes " cli1ip=". Count()
            // throws on a null array, so BsmIp, BsmAlt and CliIp must all be non-null, even if
            // they are empty.
            for (int i = 0; i < CliIp.Count(); i++)
            {
                if (CliIp[i] != null)
                {
                    cmd = cmd + " cli" + (i + 1) + "ip=" + CliIp[i];
                }
            }

            // ErrMsg and iAccept get their defaults only after the command is built. An exception
            // while building leaves the method without returning.
            iAccept = -1;
            ErrMsg = "";

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The result and iAccept come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            // The trace is rebuilt with the same null checks and loops, so it lists exactly the
            // values the command tried to send. Null scalar values print as nothing.
            string sTmp = " [opr SystemConfig Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + "HvmId:" + HvmId + " SetHvmIp:" + SetHvmIp + " Mask:" + Mask + " DefGw:" + DefGw + " MngPath:" + MngPath + " VNicSysNo:" + VNicSysNo + " Lang:" + Lang + " VComPort:" + VComPort;
            for (int i = 0; i < BsmIp.Count(); i++)
            {
                if (BsmIp[i] != null)
                {
                    sTmp = sTmp + " Bsm" + (i + 1) + "Ip: " + BsmIp[i];
                }

                if (BsmAlt[i] != null)
                {
                    sTmp = sTmp + " Bsm" + (i + 1) + "Alert=" + BsmAlt[i];
                }
            }

            for (int i = 0; i < CliIp.Count(); i++)
            {
                if (CliIp[i] != null)
                {
                    sTmp = sTmp + " Cli" + (i + 1) + "Ip: " + CliIp[i];
                }
            }
            ErrTrace(VirtLog._FncLine(),sTmp + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            iAccept = -1;
            return vRet;
        }



        /// <summary>
        /// OprHvmOperatingMode Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Mode">Mode</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprHvmOperatingMode(string HvmIp, string SrcIp, string Mode, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Mode is inserted after "mode=" unquoted and unchecked.
            string cmd = Cmd_OprHvmOperatingMode.Replace("mode=", "mode=" + Mode);
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The result and iAccept come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            string sTmp = " [opr HvmOperatingMode Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Mode:" + Mode;
            ErrTrace(VirtLog._FncLine(), sTmp + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            iAccept = -1;
            return vRet;

        }



        /// <summary>
        /// SetHvmOption Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Prestate">Prestate</param>
        /// <param name="Autosd">Autosd</param>
        /// <param name="ShutDownState">ShutDownState</param>
        /// <param name="ErrWatching">ErrWatching</param>
        /// <param name="PCpuCState">PCpuCState</param>
        /// <param name="UsbAutoAlloc">UsbAutoAlloc</param>
        /// <param name="SaveChgConf">SaveChgConf</param>
        /// <param name="ActConfirm">ActConfirm</param>
        /// <param name="DeaConfirm">DeaConfirm</param>
        /// <param name="ScreenSwChar">ScreenSwChar</param>
        /// <param name="SaveTimeConfig">SaveTimeConfig</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult SetHvmOption(string HvmIp, string SrcIp, string Prestate, string Autosd, string ShutDownState,
            string ErrWatching, string PCpuCState, string UsbAutoAlloc, string SaveChgConf, string ActConfirm,
            string DeaConfirm, string ScreenSwChar, string SaveTimeConfig, out string ErrMsg)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Each non-null option adds " key=value" in the fixed order below, whatever order the
            // caller had in mind. Prestate "Yes" with all else null sends Cmd_SetHvmOptions + "
            // prestate=Yes". If every option is null, the bare base command is sent.
            string cmd = Cmd_SetHvmOptions;

            if (Prestate != null)
            {
                cmd = cmd + " prestate=" + Prestate;
            }

            if (Autosd != null)
            {
                cmd = cmd + " autosd=" + Autosd;
            }

            if (ShutDownState != null)
            {
                cmd = cmd + " shutdownstate=" + ShutDownState;
            }

            if (ErrWatching != null)
            {
                cmd = cmd + " errwatching=" + ErrWatching;
            }

            if (PCpuCState != null)
            {
                cmd = cmd + " pcpucstate=" + PCpuCState;
            }

            if (UsbAutoAlloc != null)
            {
                cmd = cmd + " usbautoalloc=" + UsbAutoAlloc;
            }

            if (SaveChgConf != null)
            {
                cmd = cmd + " savechangedconfig=" + SaveChgConf;
            }

            if (ActConfirm != null)
            {
                cmd = cmd + " activateconfirm=" + ActConfirm;
            }

            if (DeaConfirm != null)
            {
                cmd = cmd + " deactivateconfirm=" + DeaConfirm;
            }

            if (ScreenSwChar != null)
            {
                cmd = cmd + " screenswchar=" + ScreenSwChar;
            }

            if (SaveTimeConfig != null)
            {
                cmd = cmd + " savetimeconfig=" + SaveTimeConfig;
            }

            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // A transport success is returned as SUCCESS without reading stdout.
                return VirtResult.SUCCESS;
            }

            // Every option is logged, including nulls. String concatenation turns a null into "",
            // so an unset option shows as an empty value after its label.
            string sTmp = " [Set HvmOption Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Prestate:" + Prestate + " Autosd:" + Autosd + " ShutDownState:" + ShutDownState +
                " ErrWatching:" + ErrWatching + " PCpuCState:" + PCpuCState + " UsbAutoAlloc:" + UsbAutoAlloc + " SaveChgConf:" + SaveChgConf + " ActConfirm:" + ActConfirm +
                " DeaConfirm:" + DeaConfirm + " ScreenSwChar:" + ScreenSwChar + " SaveTimeConfig:" + SaveTimeConfig;

            ErrTrace(VirtLog._FncLine(),sTmp + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;

        }



        /// <summary>
        /// SetHvmOptionDebug Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="SafeMode">SafeMode</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult SetHvmOptionDebug(string HvmIp, string SrcIp, string SafeMode, out string ErrMsg)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // This reuses the same base command as SetHvmOption but can add only the safemode key.
            // A null SafeMode sends the base command with no options.
            string cmd = Cmd_SetHvmOptions;

            if (SafeMode != null)
            {
                cmd = cmd + " safemode=" + SafeMode;
            }

            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }

            string sTmp = " [Set HvmOption Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " SafeMode:" + SafeMode;

            ErrTrace(VirtLog._FncLine(),sTmp + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;

        }



        /// <summary>
        /// OprTimerCounterBase Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="Base">Base</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        /// <param name="iAccept">Accept Value</param>
        public VirtResult OprTimerCounterBase(string HvmIp, string SrcIp, string Base, out string ErrMsg, out int iAccept)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Base is inserted after "tcbase=" unquoted and unchecked.
            string cmd = Cmd_OprTimerCounterBase.Replace("tcbase=", "tcbase=" + Base);
            iAccept = -1;
            ErrMsg = "";
            string errOut, stdOut;

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);

            if (vRet == VirtResult.SUCCESS)
            {
                // The result and iAccept come from isSuccess reading stdout.
                return isSuccess(stdOut, out iAccept);
            }

            string sTmp = " [opr TimerCounterBase Command HVM Access Fail (" + vRet.ToString() + ") ] " + HvmIp + " Base:" + Base;
            ErrTrace(VirtLog._FncLine(), sTmp + "\n" + errOut);

            if (vRet == VirtResult.ERROR_RESPONSE)
            {
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }
            iAccept = -1;
            return vRet;

        }


        /// <summary>
        /// GetSystemMemAlloc Function
        /// </summary>
        /// <param name="HvmIp">HvmIp</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="SysMemAlloc">System Memory Allocation Information</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult GetSystemMemAlloc(string HvmIp, string SrcIp,System.Collections.Generic.List<CMemAllocInfo> SysMemAlloc, out string ErrMsg)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            ErrMsg = "";
            string errOut, stdOut;
            // The template is extended with a version argument. ConvertSystemMemData reads a
            // fifth, node field from the version 2 output when it is present.
            string cmd = Cmd_GetSystemMemAlloc;

            //Version2指定追加
            cmd += " ver=2";

            vRet = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out stdOut, out errOut);
            if (vRet == VirtResult.SUCCESS)
            {
                // Parsed records are appended to the caller's list, so SysMemAlloc must be
                // non-null. Entries the caller already put there stay in it.
                vRet = ConvertSystemMemData(stdOut, SysMemAlloc);
                if (vRet == VirtResult.SUCCESS)
                {
                    return vRet;
                }
                // When parsing fails, stdout becomes errOut, so the trace and GetErrorInfo below
                // work from the output that could not be parsed instead of from stderr.
                errOut = stdOut;
            }

            // INVALID_DATA from parsing takes the same path as an HVM error reply, and ErrMsg
            // comes from GetErrorInfo.
            if (vRet == VirtResult.ERROR_RESPONSE || vRet == VirtResult.INVALID_DATA)
            {
                ErrTrace(VirtLog._FncLine(), " [get SystemMemAlloc Command HVM Access Fail (" + vRet.ToString() + ") ]" +
                    HvmIp + "\n" + errOut);
                ErrMsg = GetErrorInfo(errOut).ToString();
            }
            else
            {
                ErrTrace(VirtLog._FncLine(), " [get SystemMemAlloc Command HVM Access Fail (" + vRet.ToString() + ") ] " +
                    HvmIp + "\n" + errOut);
                ErrMsg = ErrMsg + "Internal Error " + "\nTarget HVM : " + HvmIp + "\nMessage    : " + errOut;
            }

            return vRet;
        }
        /// <summary>
        /// Turns the memory allocation output into CMemAllocInfo records appended to SysMemAlloc.
        /// Returns INVALID_DATA on a non-numeric size or when the list ends up empty, and SUCCESS
        /// otherwise.
        /// </summary>
        private VirtResult ConvertSystemMemData(string StdOut, List<CMemAllocInfo> SysMemAlloc)
        {

            // CRLF is folded to LF before splitting, so both line-ending styles give the same
            // lines.
            string[] lines = StdOut.Replace("\r\n", "\n").Split('\n');

            for (int i = 0; i < lines.Count(); i++)
            {
                int iVal;
                // Only lines containing "memadr=" count as records. Any other line in the output
                // is skipped.
                if (lines[i].Contains("memadr="))
                {
                    CMemAllocInfo SysMemData = new CMemAllocInfo();

                    // Every key is reduced to a bare "=" and the line is split on it.
                    // "memadr=12345678ABCDEF00 memsize=512 name=SYS node=0" becomes ["",
                    // "12345678ABCDEF00 ", "512 ", "SYS ", "0"]. toks[0] holds whatever came
                    // before memadr, and a value that itself contains "=" would shift the later
                    // tokens.
                    string[] toks = lines[i].Replace("memadr=", "=").Replace("memsize=", "=").Replace("name=", "=").Replace("node=", "=").Split('=');

                    // Record lines with fewer than four tokens are skipped without raising an
                    // error.
                    if (toks.Length >= 4)
                    {

                        // int.TryParse with default styles accepts the trailing space, so "512 "
                        // parses. A non-numeric size stops the whole parse with INVALID_DATA, and
                        // records already appended stay in the list.
                        if (!(int.TryParse(toks[2], out iVal)))
                        {
                            return VirtResult.INVALID_DATA;
                        }
                        // The trimmed address is split in half with a space: "12345678ABCDEF00"
                        // becomes "12345678 ABCDEF00". With an odd length the first half is
                        // shorter: "12345" becomes "12 345".
                        SysMemData.OrgAddress = toks[1].Trim().Substring(0, toks[1].Trim().Length / 2) + " " + toks[1].Trim().Substring(toks[1].Trim().Length / 2);
                        SysMemData.MemSize = iVal;
                        SysMemData.Name = toks[3].Trim();

                        //Version2から取得する値
                        if (toks.Length >= 5)
                        {
                            // The node comes from the fifth token when there is one. Lines without
                            // it get "*" in the branch below.
                            SysMemData.NodeNo = toks[4].Trim();
                        }
                        else
                        {
                            SysMemData.NodeNo = "*";
                        }

                        SysMemAlloc.Add(SysMemData);
                    }
                }
            }

            // The count covers the whole list, including entries the caller added before this
            // call, so an earlier entry keeps this check from failing.
            if (SysMemAlloc.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// get system logs
        /// </summary>
        /// <param name="HvmIp">HVM IP</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="LogType">log type (Admin:1,HVM:2)</param>
        /// <param name="SysLogs">system log list</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult GetSystemLogs(string HvmIp, string SrcIp, GetSysLogType LogType, List<CHvmSysLog> SysLogs, out string ErrMsg)
        {
            // Fills SysLogs through _GetSystemLogs and discards the raw command output.
            string stdOut;
            return _GetSystemLogs(HvmIp, SrcIp, LogType, SysLogs, out stdOut, out  ErrMsg);
        }

        /// <summary>
        /// get system logs
        /// </summary>
        /// <param name="HvmIp">HVM IP</param>
        /// <param name="SrcIp">Src HVM IP</param>
        /// <param name="LogType">log type (Admin:1,HVM:2)</param>
        /// <param name="StdOut">command output</param>
        /// <param name="ErrMsg">Error Code Meaning</param>
        public VirtResult GetSystemLogs(string HvmIp, string SrcIp, GetSysLogType LogType, out string StdOut, out string ErrMsg)
        {
            // _GetSystemLogs assigns StdOut through its out parameter, which replaces this empty
            // default.
            StdOut = "";
            // Passes null where the other overload passes a list, so the caller gets the output
            // only as text in StdOut.
            VirtResult vRet = _GetSystemLogs(HvmIp, SrcIp, LogType, null, out StdOut, out  ErrMsg);

            return vRet;
        }
    }
}
