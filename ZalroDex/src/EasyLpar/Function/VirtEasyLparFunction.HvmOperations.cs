/*
 * Carries out HVM management commands for the EasyLpar function class: shutdown, restart, forced
 * recovery, saving the configuration, NVRAM clear and copy, dump to SVP, and LPAR dump. Each
 * public operation builds its own HVMAdapter from the timeout and source IP in CResource.option.
 * It attaches the caller's stop request and the secure settings for the target HVM, then sends one
 * command. The outcome becomes a VirtResult plus a VirtErrInfo for display. Operations other than
 * shutdown and restart then poll GetHvmResult with the returned request id, and reset isStopped to
 * true in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Adapter.HVM;
using ZalroDex.Resource;

namespace ZalroDex.EasyLpar.Function
{
    public partial class VirtEasyLparFunction
    {
        private Object LockStopObj = new Object();

        readonly ZalroDex.Resource.CResource rsc = ZalroDex.Resource.CResource.GetInstance;


        /// <summary>
        /// Writes the LPAR's iSCSI data to a text file under ..\tmpData beside the executable. It
        /// returns the full path, or an empty string if writing failed, so callers must test for ""
        /// before using the result. The file name joins the HVM IP and the LPAR number, so each HVM
        /// and LPAR pair gets its own file; LPAR 3 on a given HVM gives
        /// "HvmScreenUC_SetiSCSI_&lt;ip&gt;_3.txt".
        /// </summary>
        private string MakeSetiSCSIDataFile(string HVM_IP, ZalroDex.Viewer.Common.CLparData l)
        {
            // This starting value is always replaced by the result of SetiSCSIData before it is
            // read.
            VirtResult ret = VirtResult.SUCCESS;

            string TmpPath = VirtLib.GetFullPathByExeDir(@"..\tmpData"); // tmp for Viewdata
            string filename = "HvmScreenUC_SetiSCSI_" + HVM_IP + "_" + l.LparNo + ".txt";

            // Creates the temp directory on first use so the writer below has a folder to write
            // into.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(TmpPath);
            if (!di.Exists)
                di.Create();

            //万が一ありも削除
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(TmpPath + @"\" + filename);
            // Removes a file left by an earlier call for the same HVM and LPAR, so the path
            // returned never points at old content.
            if (fileInfo.Exists)
                fileInfo.Delete();

            ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();
            // The same combined path is built three times; any change to the folder or file name
            // must be made in all three places.
            ret = vf.SetiSCSIData(TmpPath + @"\" + filename, l.ListiSCSIData);
            // On failure the empty string is the only signal; the specific VirtResult is not
            // passed back to the caller.
            if (ret != VirtResult.SUCCESS)
                return "";
            return TmpPath + @"\" + filename;
        }

        /// <summary>
        /// Deletes the file at path if it exists. A missing file is a silent no-op, so this can be
        /// called on a path that may never have been created.
        /// </summary>
        private void DeleteFile(string path)
        {
            System.IO.FileInfo finfo = new System.IO.FileInfo(path);
            if (finfo.Exists) finfo.Delete();
        }


        /// <summary>
        /// HVMのShUtdow
        /// </summary> 
        public VirtResult HvmShutDown(string HvmIp, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // Shutdown sends a single command and does not poll for completion, so reqId is
            // received but never used.
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                // A new adapter is built on every call, so no connection state is carried between
                // operations.
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                // Handing the caller's stop request to the adapter lets a pending stop request
                // interrupt the command.
                hvmAdapter.StopReq = StopReq;//停止要求設定

                // Secure settings are looked up per HVM IP and must be applied before the Opr call
                // that talks to the HVM.
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                vRet = hvmAdapter.OprHvmShutDown(HvmIp, CResource.option.HvmShSrcIp, out strOutData, out reqId);
                // On failure the adapter's own status is returned unchanged, and the error info
                // carries a message taken from its output text by GetShErrMsg.
                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm shut down failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_SHUTDOWN, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_SHUTDOWN, eErrLevel.info, new object[0], new object[0]);
                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into InternalError with VirtResult.EXCEPTION,
                // so no exception escapes to the caller.
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVMのRestart
        /// </summary> 
        public VirtResult HvmRestart(string HvmIp, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // Like shutdown, restart is not polled; success here means only that the HVM
                // accepted the command.
                vRet = hvmAdapter.OprHvmRestart(HvmIp, CResource.option.HvmShSrcIp, out strOutData, out reqId);
                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Reboot failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_REBOOT, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }


                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_REBOOT, eErrLevel.info, new object[0], new object[0]);

                //RestartTimeを保存

                //Dateの取得
                string date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                // Saves the restart time for this HVM as local time in "yyyy/MM/dd HH:mm:ss" form,
                // for example "2000/01/31 09:05:00". This runs only after the restart command
                // succeeded.
                ZalroDex.Viewer.Function.VirtViewerFunction vf = new VirtViewerFunction();
                VirtResult vret = vf.SetRebootTime(HvmIp, date, out strOutData );
                // A failure to save the time is only traced. The method still returns SUCCESS with
                // the reboot information message already set.
                if (vret != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetRebootTime failed.  Status:" + vret);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// HVMのForceRecoveryします
        /// </summary> 
        public VirtResult HvmForceRecovery(string HvmIp, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // Forced recovery is a two-step operation: send the command, then wait on its
                // request id until the HVM reports a result.
                vRet = hvmAdapter.OprForceRecovery(HvmIp, CResource.option.HvmShSrcIp, out strOutData, out reqId);

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm force recovery failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_FORCERECOVERY, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }

                // This is the only call in this class that passes false as the sixth argument to
                // GetHvmResult; the other polling operations pass true. The attempt count comes
                // from RecoveryCount rather than a fixed number. On failure the method returns
                // vErrInfo exactly as GetHvmResult set it.
                vRet = GetHvmResult(HvmIp, reqId, 2000, RecoveryCount, out vErrInfo, false, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm force recovery Statas Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_FORCERECOVERY, eErrLevel.info, new object[0], new object[0]);
                // After a confirmed recovery the thread blocks for RecoveryWait milliseconds,
                // 10000 with the default setting, before reporting success. Callers on a UI thread
                // will freeze for that time.
                Thread.Sleep((int)RecoveryWait);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }




        /// <summary>
        /// Saves the HVM configuration with the same send-then-poll sequence as forced recovery.
        /// The poll takes its attempt count from SaveCount and passes true for the flag. isStopped
        /// is reset to true in the finally block whether the save succeeds or fails.
        /// </summary>
        public VirtResult HvmSaveConfiguration(string HvmIp, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                vRet = hvmAdapter.OprSaveConfig(HvmIp, CResource.option.HvmShSrcIp, out strOutData, out reqId);

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Save Configuration failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_SAVE, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }

                // If the poll fails, its vErrInfo is returned as is; the ERR_COM_SAVE message is
                // used only when the command itself is rejected.
                vRet = GetHvmResult(HvmIp, reqId, 2000, SaveCount, out vErrInfo, true, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Save Configuration Statas Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_SAVE, eErrLevel.info, new object[0], new object[0]);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }

        /// <summary>
        /// HVMのNVRAM Clear を行います
        /// </summary> 
        public VirtResult HvmNVramClr(string HvmIp, int LparNo, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // The LPAR number is passed straight to the adapter and is not checked here.
                vRet = hvmAdapter.OprNVramClr(HvmIp, CResource.option.HvmShSrcIp, LparNo, out strOutData, out reqId);  

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Lpar NVram Clear failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_NVRAM_CLR, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }

                // NVRAM clear, NVRAM copy, dump to SVP and LPAR dump all poll with the same fixed
                // arguments 1000 and 1200, in place of the configurable counts used by recovery
                // and save.
                vRet = GetHvmResult(HvmIp, reqId, 1000, 1200, out vErrInfo, true, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Lpar NVram Clear Statas Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_NVRAM_CLR, eErrLevel.info, new object[0], new object[0]);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }


        /// <summary>
        /// HVMのNVRAM Copy を行います
        /// </summary> 
        public VirtResult HvmNVramCopy(string HvmIp, int From, int To, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // From and To are LPAR numbers passed to the adapter in this order; swapping them
                // reverses the direction of the copy.
                vRet = hvmAdapter.OprNVramCopy(HvmIp, CResource.option.HvmShSrcIp, From, To, out strOutData, out reqId);   

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Lpar NVram Copy failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_NVRAM_CPY, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }


                // The poll result replaces vErrInfo, so a failed status check reports the poll's
                // message instead of ERR_COM_NVRAM_CPY.
                vRet = GetHvmResult(HvmIp, reqId, 1000, 1200, out vErrInfo, true, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Lpar NVram Copy Statas Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_NVRAM_CPY, eErrLevel.info, new object[0], new object[0]);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }
        /// <summary>
        /// HVMのDumpToSvp を行います
        /// </summary> 
        public VirtResult HvmDumpToSvp(string HvmIp, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // Dump to SVP takes no LPAR number and works on the whole HVM.
                vRet = hvmAdapter.OprHvmDumpToSvp(HvmIp, CResource.option.HvmShSrcIp, out strOutData, out reqId);   

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Dump to Svp failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_SVPDUMP, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }


                // Shares the fixed poll arguments with the NVRAM and LPAR dump operations; change
                // them together if one needs a different wait.
                vRet = GetHvmResult(HvmIp, reqId, 1000, 1200, out vErrInfo, true, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Dump to Svp Statas Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_COM_SVPDUMP, eErrLevel.info, new object[0], new object[0]);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }


        /// <summary>
        /// HVMのLPAR Dumpを行います
        /// </summary> 
        public VirtResult HVMLparDump(string HvmIp, int LparNo, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            string strOutData = "";
            VirtResult vRet = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            int reqId = -1;

            try
            {
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;//停止要求設定

                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // Works on the single LPAR given by LparNo, using the same send-then-poll pattern
                // as NVRAM clear.
                vRet = hvmAdapter.OprLparDump(HvmIp, CResource.option.HvmShSrcIp, LparNo, out strOutData, out reqId);

                if (vRet != (int)VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR Dump failed. Status:" + vRet);
                    //error 対策区分はキャンセルにする。
                    vErrInfo = new VirtErrInfo(VirtError.ERR_COM_LPAR_DUMP, eErrLevel.err, new object[0], GetShErrMsg(strOutData));
                    return vRet;
                }
                
                // Only a successful poll reaches the INFO_LPAR_DUMP message below. Unlike the
                // other operations, that code has no COM in its name, so search for it separately
                // when updating messages.
                vRet = GetHvmResult(HvmIp, reqId, 1000, 1200, out vErrInfo, true, StopReq);
                if (vRet != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR Dump  Status Check failed. Status:" + vRet);
                    return vRet;
                }
                //info
                vErrInfo = new VirtErrInfo(VirtInformation.INFO_LPAR_DUMP, eErrLevel.info, new object[0], new object[0]);

                return VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                //エラー
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            finally
            {
                //成功失敗関わらず、状態をクリアする
                isStopped = true;
            }
        }



        // 停止状態のチェックステータス
        public bool isStopped = true;
        
        /// <summary>
        /// Read once when the instance is created from the "Opr ForceRecovery WaitTime" setting, in
        /// seconds with a default of 10. It is multiplied by 1000 to give milliseconds, so 10
        /// becomes 10000. HvmForceRecovery casts it to int for Thread.Sleep.
        /// </summary>
        public long RecoveryWait = VirtInitialValue.GetIntInitialValue("Opr ForceRecovery WaitTime", 10) * 1000;
        


        private static Object Lock_SetSystemPci = new object();
        private static Object Lock_SetEfiBootOrder = new object();

        //HVM2.0採番 大きいノード番号のものを選択するためのソート  昇順で並び替える
        private class StrNumCompare : System.Collections.IComparer
        {
            /// <summary>
            /// Parses both values as integers and subtracts them, giving an ascending numeric
            /// order. This means "9" sorts before "10", whereas string order would put "10" first.
            /// A value that is not numeric makes Convert.ToInt32 throw.
            /// </summary>
            public int Compare(object x, object y)
            {
                return Convert.ToInt32(x) - Convert.ToInt32(y);
            }
        }

        //出力モード
        public enum MakeDefMode
        {
            /// <summary>推奨モード</summary>
            Recommend,
            /// <summary>性能重視モード</summary>
            Performance
        }

        //適用Local
        Dictionary<string, string> ChgYesNo = new Dictionary<string, string>() { { "ON", "Yes" }, { "OFF", "No" }, { "*", "*" } };
        /// <summary>
        /// Turns the one-letter PCI device codes into display words: A becomes Assign and R becomes
        /// Attach. "*" is kept as "*"; any other key is missing and throws on indexer lookup.
        /// </summary>
        Dictionary<string, string> ChgPciDev = new Dictionary<string, string>() { { "A", "Assign" }, { "R", "Attach" }, { "*", "*" } };

    }
}
