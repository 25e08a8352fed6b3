/*
 * Drives one management-processor session for a blade chassis. It logs in over the adapter's CLI,
 * reads chassis, firmware, BSM and per-partition blade data, and sends HVM, BIOS and power
 * settings for one partition at a time. All public methods share one SVPAdapter held in the svp
 * property, and each logs in lazily through Connect when no adapter is held. Many failure paths
 * set svp to null, which disposes the adapter so the next call starts a fresh login. Dispose sets
 * isDisposed, and the methods check that flag between remote steps and return
 * VirtErrInfo.UserCancel once it is set, so Dispose also cancels work in progress. UpdateSvpInfo
 * chains GetChassisConfigAll, which calls GetBladeConfigAll per partition, and hands the result to
 * ChassisDataFunction for storage.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Adapter.SVP;

namespace ZalroDex.HvmConf.Function
{
    public class ChassisConfFunction : IDisposable
    {
        /// <summary>
        /// Backing field for svp. Null means no logged-in session, and the methods test svp == null
        /// to decide whether to call Connect first.
        /// </summary>
        private SVPAdapter _svp = null; 
        /// <summary>
        /// Assigning a different adapter disposes the one held before. So svp = null both closes
        /// the old adapter and forces the next caller to log in again. Assigning the same instance,
        /// or assigning while nothing is held, disposes nothing.
        /// </summary>
        private SVPAdapter svp
        {
            set
            {
                if ( (_svp != value) && (_svp!=null) )
                {
                    _svp.Dispose();
                }
                _svp = value;
            }
            get
            {
                return _svp;
            }
        }

        /// <summary>
        /// Login target and credentials from the constructor. Connect validates SvpIp each time it
        /// runs and replaces a null or empty SvpUid or SvpPass with an empty string.
        /// </summary>
        private string SvpIp;
        private string SvpUid;
        private string SvpPass;
        /// <summary>
        /// Passed to CLILogin and then to setTimeout in Connect. The constructor overwrites this
        /// default with its own argument.
        /// </summary>
        public int SvpTimeOut = 10  ;        //easy timeout = 10sec

        /// <summary>
        /// Serves as a cancellation flag as well as a disposal flag. Nothing in the methods below
        /// sets it, so their repeated checks only take effect when Dispose, or code writing this
        /// public field, runs while a method is still working. From then on they return
        /// VirtErrInfo.UserCancel.
        /// </summary>
        public bool isDisposed = false;

        /// <summary>
        /// Stores the settings only. No login happens until a method finds svp null and calls
        /// Connect.
        /// </summary>
        public ChassisConfFunction(string SvpIp , string SvpUid , string SvpPass , int SvpTimeOut)
        {

            this.SvpIp = SvpIp ;
            this.SvpUid = SvpUid ;
            this.SvpPass = SvpPass ;
            this.SvpTimeOut = SvpTimeOut ;
        }

        /// <summary>
        /// A second call returns at once. Methods already running see the flag only at their next
        /// check.
        /// </summary>
        public void Dispose()
        {
			if(isDisposed)
			{
				return;
			}

            //Clieint Close
            if (svp != null)
            {
                try
                {
                    // Goes through the svp setter, which disposes the held adapter. An exception
                    // from that disposal is logged, and the object is still marked disposed
                    // afterwards.
                    svp = null ;
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(LogType.Srv, ex, "");
                }

            }

            isDisposed = true;
        }

        /// <summary>
        /// Reads the whole chassis with GetChassisConfigAll and turns it into one CSvpData plus one
        /// CSvpBladeData per BladeArray slot. It then stores them through
        /// ChassisDataFunction.SetChassisInfo. It returns the first failing result, UserCancel if
        /// Dispose ran, or an internal-operation error for any exception.
        /// </summary>
        public VirtErrInfo UpdateSvpInfo()
        {
            VirtErrInfo ret = VirtErrInfo.Success;
            try
            {
                ChassisDataFunction Function = new ChassisDataFunction();

                VirtLog.SrvTrace(LogLevel.Info, "Start IP:{0} ID:{1}", SvpIp , SvpUid );

                //Get Svp Info
                CChassisCC IC;
                ret = GetChassisConfigAll(out IC);
                if (!ret.isSuccess())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "[{0}] SetChassisInfo Error:{1}", "GetChassisConfigAll", ret.ToString());
                    return ret;
                }
                // Rechecks cancellation. This also covers a cancel during the last partition read,
                // because GetChassisConfigAll skips that failure and still returns Success.
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                //Set Svp to DB
                CSvpData svpData = new CSvpData(IC, SvpUid , SvpPass);
                List<CSvpBladeData> bladeDataList = new List<CSvpBladeData>();
                // BladeArray from GetChassisConfigAll has ten slots, and a slot whose blade read
                // failed stays null. Every slot, null or not, is passed to a CSvpBladeData
                // constructor.
                foreach (CBladeCC BInfo in IC.BladeArray)
                {
                    bladeDataList.Add(new CSvpBladeData(IC , BInfo));
                }

                // Last cancellation point. Once SetChassisInfo starts, Dispose no longer stops the
                // store from this method.
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                ret = Function.SetChassisInfo(svpData, bladeDataList);
                if (!ret.isSuccess())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "[{0}] SetChassisInfo Error:{1}", "UpdateSvpInfo", ret.ToString());
                    return ret;
                }
                ret = VirtErrInfo.Success;
            }
            catch (Exception Ex)
            {
                //Error Clear
                svp = null;
                // The adapter has just been dropped. If the exception came after Dispose, it is
                // reported as a cancel and not logged.
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, Ex, "");
                //Unknown Exception
                ret = VirtErrInfo.InternalErrorOpe("Update SVP Information");
            }
            finally
            {
                // Runs on every exit path, including the early returns inside try, so each call
                // logs a start line and an end line with the result.
                VirtLog.SrvTrace(LogLevel.Info, "End IP:{0} ID:{1} \n result:{2}", SvpIp , SvpUid , ret);
            }
            return ret;
        }

        // ErrorCheck実施時にUserCancelチェックを先に行う為、メソッドを新規作成。
        // isDisposedがtrueだったら、falseでなくtrueを返す。
        private bool errorCheck(VirtResult vRet, ref VirtErrInfo vErr)
        {
            // 応答とったメソッドでUser Cancelを受け付ける。
            if (isDisposed)
            {
                // On cancel this returns true without touching vErr. The caller then stops and
                // returns whatever vErr already holds, which may be the adapter's own result
                // rather than UserCancel.
                return true;
            }

            // On a remote error it logs and drops the session through svp = null, which disposes
            // the adapter. It fills vErr with a generic error carrying the VirtResult text only
            // when the adapter left vErr null.
            if (vRet.isError())
            {
                VirtLog.Trace(ZalroDex.Common.LogType.Srv, LogLevel.Error, VirtLog._FncLine_Internal() + "Error vRet:" + vRet.ToString());
                svp = null;
                if (vErr == null)
                {
                    vErr = new VirtErrInfo(0xFFFFF101, eErrLevel.err, new string[] { "vRet", vRet.ToString() });
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the two-argument check, except the session is kept when the adapter returned an
        /// Event with a non-empty EvType. With no event or an empty EvType the adapter is dropped
        /// as before. Callers that pass an event do not clear svp themselves after a failure.
        /// </summary>
        private bool errorCheck(VirtResult vRet, ref VirtErrInfo vErr, Event ev)
        {
            // 応答とったメソッドでUser Cancelを受け付ける。
            if (isDisposed)
            {
                return true;
            }

            if (vRet.isError())
            {
                VirtLog.Trace(ZalroDex.Common.LogType.Srv, LogLevel.Error, VirtLog._FncLine_Internal() + "Error vRet:" + vRet.ToString());
                if (ev == null)
                {
                    svp = null;
                }
                else if (string.IsNullOrEmpty(ev.EvType))
                {
                    svp = null;
                }
                if (vErr == null)
                {
                    vErr = new VirtErrInfo(0xFFFFF101, eErrLevel.err, new string[] { "vRet", vRet.ToString() });
                }
                return true;
            }
            return false;
        }

        #region interface Methods

        //Connect//
        private VirtErrInfo Connect()
        {
            // Logs in from scratch: validates SvpIp, creates a new adapter, calls CLILogin and
            // applies SvpTimeOut to the session. On success svp holds the logged-in adapter; after
            // a failed login or an exception, svp is null.
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "Connect IP:{0} ID:{1}", SvpIp, SvpUid);
                // A null or empty address is reported with the literal value null. A non-empty
                // address that VirtLib.isValidIP rejects is reported with its own text.
                if (string.IsNullOrEmpty(SvpIp))
                {
                    return VirtErrInfo.InvalidParam1("SvpIp" ,"null");
                }
                if (!VirtLib.isValidIP(SvpIp))
                {
                    return VirtErrInfo.InvalidParam1("SvpIp", SvpIp);
                }
                if (string.IsNullOrEmpty(SvpUid))
                {
                    SvpUid = "";
                }
                if (string.IsNullOrEmpty(SvpPass))
                {
                    SvpPass = "";
                }

                // Creating the adapter through the setter disposes any adapter still held, so at
                // most one adapter is held at a time.
                svp = new SVPAdapter();

                VirtLog.SrvTrace(LogLevel.Info, "CLILogin IP:{0} ID:{1}", SvpIp, SvpUid);
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtErrInfo vErr;
                // SvpTimeOut goes to the login itself. The same value is applied again to the
                // session with setTimeout once login succeeds.
                VirtResult vRet = svp.CLILogin(SvpIp, SvpUid, SvpPass, SvpTimeOut, out vErr);
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                // A CONNECT_ERROR on the first login gets exactly one retry with a fresh adapter,
                // and assigning the new adapter disposes the first. Any other result, or a second
                // CONNECT_ERROR, goes straight to errorCheck.
                if (vRet == VirtResult.CONNECT_ERROR)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    svp = new SVPAdapter();
                    vRet = svp.CLILogin(SvpIp, SvpUid, SvpPass, SvpTimeOut, out vErr);
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                }
                if (errorCheck(vRet, ref vErr))
                {
                    // A failed login leaves no adapter behind, so the next call that needs the
                    // chassis retries Connect.
                    svp = null;
                    return vErr;
                }

                //Set TimeOut Value
                svp.setTimeout(SvpTimeOut);

                return VirtErrInfo.Success;
            }
            catch (ThreadAbortException)
            {
                // A thread abort during login is reported as a cancel, and the partly built
                // session is discarded.
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                // Any other exception also discards the adapter. It is only logged as an internal
                // error when the object was not disposed.
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }
        /// <summary>
        /// Ensures a session exists, logging in only when svp is null. An adapter already held is
        /// assumed usable and is not contacted, so this returns Success without any remote call in
        /// that case.
        /// </summary>
        public VirtErrInfo ChkConnect()
        {
            VirtErrInfo Ret = VirtErrInfo.Success;
            try
            {
                //SVP未接続時には、ログインする。
                if (svp == null)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    Ret = Connect();
                    if (!Ret.isSuccess())
                    {
                        return Ret;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                return Ret;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }
        #endregion




        //*********************************************************//
        //                                                         //
        //           Configuration Information                    //
        //                                                         //
        //*********************************************************//

        #region Get Configuration Information
        public VirtErrInfo GetChassisConfigAll(out CChassisCC CInfo)
        {
            // Builds a CChassisCC for the whole chassis: chassis ID and serial, the active SVP
            // firmware revision, the BSM list, and BladeArray filled by GetBladeConfigAll for
            // partitions 0 to 9. Once the first cancellation check passes, CInfo is a new object.
            // Later failures therefore hand back a partly filled CChassisCC rather than null.
            CInfo = null;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "GetChassisConfigAll IP:{0} ID:{1}", SvpIp, SvpUid);

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                CInfo = new CChassisCC();
                CInfo.SvpIp = SvpIp;
                VirtErrInfo ret;
                VirtResult vRet;

                //SVP未接続時には、ログインする。
                if (svp == null)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    ret = Connect();
                    if (!ret.isSuccess())
                    {
                        return ret;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetChassisID IP:{0} ID:{1}", SvpIp, SvpUid);
                ServerChassis SC;
                vRet = svp.GetChassisID(out SC , out ret);
                // Failures in the chassis-level reads end the whole method. errorCheck has already
                // dropped the adapter, so the svp = null that follows disposes nothing further.
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                CInfo.ChaID = SC.ChassisID ;
                CInfo.SerialNo = SC.SerialNumber;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.SrvTrace(LogLevel.Info, "GetSVPVar IP:{0} ID:{1}", SvpIp, SvpUid);
                List<ManagementModule> VarList;
                vRet = svp.GetSVPVar(out VarList, out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                // Picks the firmware revision of a module whose Behavior contains ACTIVE, compared
                // in upper case. This is a substring test and the loop does not stop, so if
                // several modules match, the last one in list order wins.
                foreach (ManagementModule Var in VarList)
                {
                    if (Var.Behavior.ToUpper().Contains("Active".ToUpper()))
                    {
                        CInfo.SvpFwVer = Var.Revision;
                    }
                }
                // With no match the version becomes an empty string rather than null, and the
                // chassis read carries on.
                if (string.IsNullOrEmpty(CInfo.SvpFwVer))
                {
                    VirtLog.SrvTrace(LogLevel.Error, "SVP FW Ver is invalid IP:{0} ModelID{1}", SvpIp, SC.ModelID);
                    CInfo.SvpFwVer = "";
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetBsmInfo IP:{0} ID:{1}", SvpIp, SvpUid);
                List<BsmInfo> BL;
                vRet = svp.GetBsmInfo(out BL, out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                // BSM entries without an IP address are left out. The rest keep their name and an
                // address passed through VirtLib.TrimIpZeroExtend.
                foreach (BsmInfo B in BL)
                {
                    if (string.IsNullOrEmpty(B.IPAddress))
                    {
                        continue;
                    }
                    CBsmCC BsmCC = new CBsmCC();
                    BsmCC.Name = B.Name;
                    BsmCC.BsmIp = VirtLib.TrimIpZeroExtend(B.IPAddress);
                    CInfo.BsmList.Add(BsmCC);
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                // Partitions are read as numbers 0 through 9, and slot i of BladeArray holds
                // partition i. A failed partition is logged at Info and its slot stays null while
                // the loop goes on, so one bad blade does not fail the chassis read. If that
                // failure dropped the session, the next GetBladeConfigAll call logs in again
                // through Connect.
                int PartitionCnt = 10 ;
                CInfo.BladeArray = new CBladeCC[PartitionCnt];
                for (int i = 0; i < PartitionCnt; i++)
                {
                    // A cancel inside GetBladeConfigAll is treated like any other partition
                    // failure and skipped. This check at the top of the next pass is what turns it
                    // into UserCancel.
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }

                    CBladeCC BI;
                    ret = GetBladeConfigAll(out BI, i);
                    if (!ret.isSuccess())
                    {
                        //Information & 20140328 Only Partition Error Skip
                        VirtLog.SrvTrace(LogLevel.Info, "GetBladeConfigAll IP:{0} P#:{1} \nErr:{2}", SvpIp, i, ret.ToString());

                        continue;
                    }
                    else
                    {
                        // Slots are filled only on success, so a null slot means that partition
                        // could not be read or its read was cancelled.
                        CInfo.BladeArray[i] = BI;
                    }
                }
                return VirtErrInfo.Success;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Performs the same chassis-level reads as GetChassisConfigAll, but reads only the blade
        /// at Location. BladeArray has a single slot, and the blade goes into index 0 whatever
        /// Location is. For Location 3, the partition number is then found only in
        /// BladeArray[0].PartNo.
        /// </summary>
        public VirtErrInfo GetChassisOneBladeConfig(out CChassisCC CInfo , int Location)
        {
            CInfo = null;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "GetChassisOneBladeConfig IP:{0} ID:{1}", SvpIp, SvpUid);

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                CInfo = new CChassisCC();
                CInfo.SvpIp = SvpIp;
                VirtErrInfo ret;
                VirtResult vRet;

                //SVP未接続時には、ログインする。
                if (svp == null)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    ret = Connect();
                    if (!ret.isSuccess())
                    {
                        return ret;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetChassisID IP:{0} ID:{1}", SvpIp, SvpUid);
                ServerChassis SC;
                vRet = svp.GetChassisID(out SC , out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                CInfo.ChaID = SC.ChassisID ;
                CInfo.SerialNo = SC.SerialNumber;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.SrvTrace(LogLevel.Info, "GetSVPVar IP:{0} ID:{1}", SvpIp, SvpUid);
                List<ManagementModule> VarList;
                vRet = svp.GetSVPVar(out VarList, out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                foreach (ManagementModule Var in VarList)
                {
                    if (Var.Behavior.ToUpper().Contains("Active".ToUpper()))
                    {
                        CInfo.SvpFwVer = Var.Revision;
                    }
                }
                if (string.IsNullOrEmpty(CInfo.SvpFwVer))
                {
                    VirtLog.SrvTrace(LogLevel.Error, "SVP FW Ver is invalid IP:{0} ModelID{1}", SvpIp, SC.ModelID);
                    CInfo.SvpFwVer = "";
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetBsmInfo IP:{0} ID:{1}", SvpIp, SvpUid);
                List<BsmInfo> BL;
                vRet = svp.GetBsmInfo(out BL, out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                foreach (BsmInfo B in BL)
                {
                    if (string.IsNullOrEmpty(B.IPAddress))
                    {
                        continue;
                    }
                    CBsmCC BsmCC = new CBsmCC();
                    BsmCC.Name = B.Name;
                    BsmCC.BsmIp = VirtLib.TrimIpZeroExtend(B.IPAddress);
                    CInfo.BsmList.Add(BsmCC);
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                CInfo.BladeArray = new CBladeCC[1];

                CBladeCC BI;
                ret = GetBladeConfigAll(out BI, Location);
                if (!ret.isSuccess())
                {
                    //Information & 20140328 Only Partition Error Skip
                    VirtLog.SrvTrace(LogLevel.Info, "GetBladeConfigAll IP:{0} P#:{1} \nErr:{2}", SvpIp, Location, ret.ToString());

                    // Unlike the full chassis read, a failure for this one partition is returned
                    // to the caller. CInfo still holds the chassis data read so far, with slot 0
                    // null.
                    return ret;
                }
                else
                {
                    CInfo.BladeArray[0] = BI;
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                return VirtErrInfo.Success;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Reads one partition into a new CBladeCC: power state and OS mode, blade serial, BMC
        /// address, active EFI and BMC firmware, and active HVM firmware. Each comes from a
        /// separate adapter call that takes PartNo as a decimal string. BInfo is set only after
        /// every step succeeds, so any failure or cancel leaves it null.
        /// </summary>
        public VirtErrInfo GetBladeConfigAll(out CBladeCC BInfo , int PartNo)
        {
            BInfo = null;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "GetBladeConfigAll IP:{0} ID:{1}", SvpIp, SvpUid);

                VirtErrInfo ret;

                //SVP未接続時には、ログインする。
                if (svp == null)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    ret = Connect();
                    if (!ret.isSuccess())
                    {
                        return ret;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }


                VirtResult vRet ;
                CBladeCC BI = new CBladeCC();
                BI.PartNo = PartNo;

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }


                VirtLog.SrvTrace(LogLevel.Info, "GetBladePowerStatus IP:{0} ID:{1}", SvpIp, SvpUid);
                PartitionStatus PS;
                vRet = svp.GetBladePowerStatus(out PS, PartNo.ToString(), out ret);
                // PS is passed as the Event argument, so a status error that carries an EvType
                // keeps the session. Unlike the later reads, nothing here clears svp after the
                // failure.
                if (errorCheck(vRet, ref ret, PS))
                {
                    return ret;
                }
                // Power text is matched in upper case by substring, and the first test that
                // matches wins. "Powering on" is tested before "On" because POWERING ON also
                // contains ON, so it maps to PoweringOn. Text containing ON is taken as ON before
                // the ERROR and INIT tests are reached. Unmatched text, including an empty string,
                // gives Unknown; a null value gives NotAvailable.
                if (PS.Power != null)
                {
                    if (PS.Power.ToUpper().Contains("---".ToUpper()))
                    {
                        BI.Power = ePower.Unknown;
                    }
                    else if (PS.Power.ToUpper().Contains("Powering on".ToUpper()))
                    {
                        BI.Power = ePower.PoweringOn;
                    }
                    else if (PS.Power.ToUpper().Contains("Powering off".ToUpper()))
                    {
                        BI.Power = ePower.PoweringOff;
                    }
                    else if (PS.Power.ToUpper().Contains("On".ToUpper()))
                    {
                        BI.Power = ePower.ON;
                    }
                    else if (PS.Power.ToUpper().Contains("Off".ToUpper()))
                    {
                        BI.Power = ePower.OFF;
                    }
                    else if (PS.Power.ToUpper().Contains("ERROR".ToUpper()))
                    {
                        BI.Power = ePower.Error;
                    }
                    else if (PS.Power.ToUpper().Contains("Init".ToUpper()))
                    {
                        BI.Power = ePower.Initializing;
                    }
                    else
                    {
                        BI.Power = ePower.Unknown;
                    }
                }
                else
                {
                    BI.Power = ePower.NotAvailable;
                }
                // OS mode is matched the same way, in the order HVM, Basic, Windows, Linux. A null
                // Mode gives NotAvailable, and any other text gives Unknown.
                if (PS.Mode != null)
                {
                    if(PS.Mode.ToUpper().Contains("HVM".ToUpper()))
                    {
                        BI.OsMode = eOSMode.HVM ;
                    }
                    else if (PS.Mode.ToUpper().Contains("Basic".ToUpper()))
                    {
                        BI.OsMode = eOSMode.Basic;
                    }
                    else if (PS.Mode.ToUpper().Contains("Windows".ToUpper()))
                    {
                        BI.OsMode = eOSMode.Windows;
                    }
                    else if (PS.Mode.ToUpper().Contains("Linux".ToUpper()))
                    {
                        BI.OsMode = eOSMode.Linux;
                    }
                    else
                    {
                        BI.OsMode = eOSMode.Unknown;
                    }
                }
                else
                {
                    BI.OsMode= eOSMode.NotAvailable;
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetBladeID IP:{0} ID:{1}", SvpIp, SvpUid);
                BladeInfo B;
                vRet = svp.GetBladeID(out B, PartNo.ToString(), out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                // If the adapter returns no Product, the resulting NullReferenceException goes to
                // the generic catch below. That catch drops the session and returns InternalError.
                BI.SerialNo = B.Product.SerialNumber;
          
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetBmcIP IP:{0} ID:{1}", SvpIp, SvpUid);
                PartitionNetworkSetting PNS;
                vRet = svp.GetBmcIP(out PNS , PartNo.ToString(), out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                // The BMC address is normalised with the same VirtLib.TrimIpZeroExtend used for
                // BSM addresses.
                BI.BmcIp   = VirtLib.TrimIpZeroExtend(PNS.IPaddress);

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.SrvTrace(LogLevel.Info, "GetBMCEFIVar IP:{0} ID:{1}", SvpIp, SvpUid);
                ServerBladeFirmware SF;
                vRet = svp.GetBMCEFIVar(out SF , PartNo.ToString(), out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                // Only the Active revision of each firmware is kept.
                BI.BiosEfiFwVer = SF.EFI.Active;
                BI.BmcFwVer = SF.BMC.Active;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                VirtLog.SrvTrace(LogLevel.Info, "GetHvmVersion IP:{0} ID:{1}", SvpIp, SvpUid);
                HVMVersion HVMV;
                vRet = svp.GetHvmVersion(out HVMV , PartNo.ToString() , out ret);
                if (errorCheck(vRet, ref ret))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return ret;
                }
                BI.HvmFwVer = HVMV.Revision.Active ;

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                // Reached only when every adapter call succeeded and no cancel was seen.
                BInfo = BI ;

                return VirtErrInfo.Success;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }
        #endregion

        //*********************************************************//
        //                                                         //
        //           Configuration Information                     //
        //                                                         //
        //*********************************************************//

        #region Configuration / Configuration commands
        public VirtErrInfo SetOsMode(int PartNo, eOSMode Mode)
        {

            // Accepts only eOSMode.HVM; every other value, including ones not listed in the
            // switch, returns a fixed error code before any login. The mode goes to
            // SetInfoPartition as its enum name, so the adapter receives the text HVM.
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;

            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "SetOsMode IP:{0} ID:{1} P#{2} Mode{3}", SvpIp, SvpUid, PartNo, Mode.ToString());
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                switch (Mode)
                {
                    case eOSMode.Unknown:
                    case eOSMode.NotAvailable:
                    case eOSMode.Basic:
                    default:
                        vErr = new VirtErrInfo(0x20020003, eErrLevel.err);
                        return vErr;
                    case eOSMode.HVM:
                        break;
                }

                //SVP未接続時には、ログインする。
                if (svp == null)
                {
                    if (isDisposed)
                    {
                        return VirtErrInfo.UserCancel;
                    }
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                Event ev;
                // The returned Event is not inspected, and the plain errorCheck is used, so any
                // remote error drops the session.
                vRet = svp.SetInfoPartition(PartNo.ToString(), Mode.ToString(), out vErr, out ev);
                if (errorCheck(vRet, ref vErr))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return vErr;
                }
                // On success this is the vErr the adapter wrote, not the VirtErrInfo.Success set
                // at the start of the method.
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }


        /// <summary>
        /// Sets the HVM management LAN address of one partition. IP and Mask must be present and
        /// pass VirtLib.isValidIP. GW may be null or empty and is then passed on unchanged, but if
        /// given it is validated too. Checks run in the order IP present, Mask present, GW valid,
        /// IP valid, Mask valid. So with IP empty and Mask malformed, the error names IP.
        /// </summary>
        public VirtErrInfo SetHvmLan(  int PartNo , string IP, string Mask, string GW)
        {
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                if (isDisposed )
                {
                    return VirtErrInfo.UserCancel;
                }

                if (string.IsNullOrEmpty(IP))
                {
                    return VirtErrInfo.InvalidParam1("IP" ,"null");
                }
                if (string.IsNullOrEmpty(Mask))
                {
                    return VirtErrInfo.InvalidParam1("Mask" , "null");
                }
                if (!string.IsNullOrEmpty(GW))
                {
                    if (!VirtLib.isValidIP(GW))
                    {
                        return VirtErrInfo.InvalidParam1("GW", GW);
                    }
                }
                if (!VirtLib.isValidIP(IP))
                {
                    return VirtErrInfo.InvalidParam1("IP", IP);
                }
                if (!VirtLib.isValidIP(Mask))
                {
                    return VirtErrInfo.InvalidParam1("Mask", Mask);
                }

                VirtLog.SrvTrace(LogLevel.Info, "SetHvmLan IP:{0} ID:{1} P#:{2} IP:{3} Mask:{4} GW:{5}", SvpIp, SvpUid, PartNo , IP , Mask , GW );
                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    // There is no cancel check right before this login, but Connect checks
                    // isDisposed itself before calling CLILogin.
                    vErr = Connect();
                    if(!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                Event e;
                // Both out values come from the adapter. The Event is discarded, and any remote
                // error drops the session.
                vRet = svp.SetMgmtLanHvm(PartNo.ToString(), IP, Mask, GW, out vErr, out e);
                if (errorCheck(vRet, ref vErr))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Sets HVM information for one partition. VNicNo arrives as text and must parse as an int
        /// in the range 1 to 128. "abc" gives an invalid-parameter error naming VNicNo, "0" or
        /// "129" give a fixed error code, and "128" is accepted. ID is passed on without any check.
        /// </summary>
        public VirtErrInfo SetInfoHvm(int PartNo, string ID, string VNicNo)
        {
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                int iVNicNo;
                if (!int.TryParse(VNicNo, out iVNicNo))
                {
                    return VirtErrInfo.InvalidParam1("VNicNo", VNicNo);
                }
                if (iVNicNo <= 0)
                {
                    return new VirtErrInfo(0x20020004,eErrLevel.err);
                }
                if (128 < iVNicNo)
                {
                    return new VirtErrInfo(0x20020004, eErrLevel.err);
                }

                VirtLog.SrvTrace(LogLevel.Info, "SetInfoHvm IP:{0} ID:{1} P#:{2} ID:{3} VNicNo:{4} ", SvpIp, SvpUid, PartNo, ID, iVNicNo);
                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                Event e;
                // The parsed number is sent back as text, so an input such as "007" reaches the
                // adapter as "7".
                vRet = svp.SetInfoHvm( PartNo.ToString(), ID, iVNicNo.ToString() , out vErr , out e);
                if (errorCheck(vRet, ref vErr))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Clears the HVM initial parameters of one partition. PartNo is not checked locally and
        /// goes to the adapter as a string, and any remote error drops the session.
        /// </summary>
        public VirtErrInfo ClearHvmInitParam(int PartNo)
        {
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "ClearHvmInitParam IP:{0} ID:{1} P#:{2} ", SvpIp, SvpUid, PartNo);
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                Event e;
                vRet = svp.ClearInitParamHvm( PartNo.ToString(), out vErr , out e);
                if (errorCheck(vRet, ref vErr))
                {
                    svp = null;
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        #endregion

        //*********************************************************//
        //                                                         //
        //           Configuration Information                     //
        //                                                         //
        //*********************************************************//

        #region Operation commands
        public VirtErrInfo ChangePartitionPower(int PartNo, ePower Power,out Event ev)
        {
            // Powers a partition on or off. Only ePower.ON and ePower.OFF are accepted; other
            // states such as PoweringOn give an invalid-parameter error before login. ev starts as
            // null and receives the Event from the adapter call.
            ev = null;
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "ChangePartitionPower IP:{0} ID:{1} P#:{2} State:{3}", SvpIp, SvpUid, PartNo, Power.ToString());

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if ((Power != ePower.ON) && (Power !=ePower.OFF))
                {
                    return VirtErrInfo.InvalidParam1("Power", Power.ToString());
                }

                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if (Power == ePower.ON)
                {
                    vRet = svp.SetBladePowerOn( PartNo.ToString(), out vErr ,out ev);
                }
                else if (Power == ePower.OFF)
                {
                    vRet = svp.SetBladePowerOff(PartNo.ToString() , out vErr ,out ev);
                }
                else
                {
                    vRet = VirtResult.INVALID_PARAM;
                    vErr = VirtErrInfo.InvalidParam1("Power", Power.ToString());
                }
                // The event-aware check is used, so a failure that comes with a typed Event keeps
                // the logged-in session for the next call. Without such an event, errorCheck drops
                // it.
                if (errorCheck(vRet, ref vErr , ev))
                {
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                // On success the caller gets the adapter's vErr, and the Event arrives through ev.
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Convenience overload for callers that do not need the Event, which is discarded.
        /// </summary>
        public VirtErrInfo SetBiosEfiSetupMode(int PartNo, eSetOpt SetOpt)
        {
            Event ev ;
            return SetBiosEfiSetupMode(PartNo, SetOpt, out ev);
        }

        /// <summary>
        /// Switches the BIOS/EFI setup setting for one partition. Only eSetOpt.On and eSetOpt.Off
        /// are accepted, and the enum name is sent as the adapter argument. Error handling keeps
        /// the session when the returned Event has a type.
        /// </summary>
        public VirtErrInfo SetBiosEfiSetupMode(int PartNo, eSetOpt SetOpt, out Event ev)
        {
            ev = null;
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "SetBiosEfiSetupMode IP:{0} ID:{1} P#:{2} SetOpt:{3}", SvpIp, SvpUid, PartNo, SetOpt.ToString());

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if ((SetOpt != eSetOpt.On) && (SetOpt != eSetOpt.Off))
                {
                    return VirtErrInfo.InvalidParam1("SetOpt", SetOpt.ToString());
                }

                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                vRet = svp.SetBiosEfiSetupHvm  (PartNo.ToString(), SetOpt.ToString(), out vErr, out ev);
                if (errorCheck(vRet, ref vErr , ev))
                {
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Public entry point. The overload that returns the Event is private, so outside callers
        /// never receive it.
        /// </summary>
        public VirtErrInfo SetHvmCliIp(int PartNo, string id, string ip)
        {
            Event ev ;
            return SetHvmCliIp(PartNo, id, ip, out ev);
        }

        /// <summary>
        /// Sets a CLI address for one partition under the given id. ip must pass VirtLib.isValidIP
        /// before any login, and id goes to the adapter unchecked.
        /// </summary>
        private VirtErrInfo SetHvmCliIp(int PartNo,string id, string ip, out Event ev)
        {
            ev = null;
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "SetHvmCliIp IP:{0} ID:{1} P#:{2} CLI#:{3} CLI IP:{4}", SvpIp, SvpUid, PartNo, id, ip);

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if (!VirtLib.isValidIP(ip))
                {
                    return VirtErrInfo.InvalidParam1("ip", ip);
                }

                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                vRet = svp.SetCliIPHvm(PartNo.ToString(), id, ip, out vErr, out  ev);
                // A failure that carries a typed Event keeps the session; otherwise errorCheck
                // drops it.
                if (errorCheck(vRet, ref vErr , ev))
                {
                    //Generate/ClimaTic Failor Major Error End
                    return vErr ;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Overload that discards the Event.
        /// </summary>
        public VirtErrInfo SetBiosUnitSetNUMA(int PartNo, eSetFlg SetFlg)
        {
            Event ev;
            return SetBiosUnitSetNUMA(PartNo, SetFlg, out ev);
        }

        /// <summary>
        /// Sets the NUMA setting for one partition. dontcare, enable and disable are the accepted
        /// eSetFlg values, and they are sent as their enum names. Any other value returns an
        /// invalid-parameter error before login.
        /// </summary>
        public VirtErrInfo SetBiosUnitSetNUMA(int PartNo, eSetFlg SetFlg, out Event ev)
        {
            ev = null;
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "SetBiosUnitSetNUMA IP:{0} ID:{1} P#:{2} SetFlg:{3}", SvpIp, SvpUid, PartNo, SetFlg.ToString());

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if ((SetFlg != eSetFlg.dontcare) && (SetFlg != eSetFlg.enable) && (SetFlg != eSetFlg.disable))
                {
                    return VirtErrInfo.InvalidParam1("SetFlg", SetFlg.ToString());
                }

                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                // As in the other setting commands, a failure that carries a typed Event keeps the
                // session; otherwise errorCheck drops it.
                vRet = svp.SetNumaAwareHvm (PartNo.ToString(), SetFlg.ToString() , out vErr , out ev);
                if (errorCheck(vRet, ref vErr , ev))
                {
                    //Generate/ClimaTic Failor Major Error End
                    return vErr;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }
        }

        /// <summary>
        /// Overload that discards the Event.
        /// </summary>
        public VirtErrInfo SetBiosUnitSetHTT(int PartNo, eSetFlg SetFlg)
        {
            Event ev;
            return SetBiosUnitSetHTT(PartNo, SetFlg , out ev);
        }

        /// <summary>
        /// Sets the hyper-threading setting for one partition. It uses the same flag check, login,
        /// cancel points and Event-aware error handling as SetBiosUnitSetNUMA; only the adapter
        /// call differs.
        /// </summary>
        public VirtErrInfo SetBiosUnitSetHTT(int PartNo, eSetFlg SetFlg , out Event ev)
        {

            ev = null;
            VirtResult vRet = VirtResult.SUCCESS;
            VirtErrInfo vErr = VirtErrInfo.Success;
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "SetBiosUnitSetHTT IP:{0} ID:{1} P#:{2} SetFlg:{3}", SvpIp, SvpUid, PartNo, SetFlg.ToString());

                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                if ((SetFlg != eSetFlg.dontcare) && (SetFlg != eSetFlg.enable) && (SetFlg != eSetFlg.disable))
                {
                    return VirtErrInfo.InvalidParam1("SetFlg", SetFlg.ToString());
                }

                //SVPがConnect状態でない場合はConnectする。
                if (svp == null)
                {
                    vErr = Connect();
                    if (!vErr.isSuccess())
                    {
                        return vErr;
                    }
                }
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }

                // SetHyperThreadHvm receives the flag as its enum name, for example enable or
                // disable.
                vRet = svp.SetHyperThreadHvm  (PartNo.ToString(), SetFlg.ToString() , out vErr , out ev);
                if (errorCheck(vRet, ref vErr , ev))
                {
                    //Generate/ClimaTic Failor Major Error End
                    return vErr;
                }
                return vErr;
            }
            catch (ThreadAbortException)
            {
                svp = null;
                return VirtErrInfo.UserCancel;
            }
            catch (Exception e)
            {
                svp = null;
                if (isDisposed)
                {
                    return VirtErrInfo.UserCancel;
                }
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                return VirtErrInfo.InternalError;
            }

        }

        #endregion
    }
}
