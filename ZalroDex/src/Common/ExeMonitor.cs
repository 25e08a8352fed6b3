/*
 * Gets monitoring data for one HVM through HVMAdapter.GetHvmPerfMon into tmpFileName, retrying
 * according to the result and error text. On success, the temporary file is copied into a per-run
 * .bin in the MonData\Tmp folder, compressed, and the copy is deleted. Retries stop at RetryMax,
 * at NextTime for two groups of error codes, or at once for any other failure. StartMonitor only
 * forwards to GetMonitorPerfMon, which runs on the caller's thread and logs failures without
 * rethrowing them.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using ZalroDex.TCPServer;
using ZalroDex.Resource;
using ZalroDex.Adapter.HVM;
using System.IO;

namespace ZalroDex.Common
{
    /// <summary>
    /// monitor cpu section.
    /// </summary>
    public class ExeMonitor
    {

        /// <summary>hvm Ip Address</summary> 
        string HvmIp;
        /// <summary>tmp FileName</summary>
        string tmpFileName;
        /// <summary>Write FileName</summary>
        string WriteFileName;
        /// <summary>retry max</summary>
        int    RetryMax;
        /// <summary>next time</summary>
        DateTime NextTime;
        /// <summary>exe count</summary>
        int ExeCnt;

        /// <summary>
        /// SetHvmShMode stores the mode here, but GetMonitorPerfMon does not pass it to the
        /// adapter.
        /// </summary>
        private string HvmshMode = "udp";

        #region 自クラス

        /// <summary>
        /// constructor
        /// </summary>
        public ExeMonitor(string sHvmIp, string sTmpFileName, string sWriteFileName , int iRetryMax , DateTime dNextTime , int iExeCnt) 
        {
            this.HvmIp = sHvmIp;
            this.tmpFileName = sTmpFileName;
            this.WriteFileName = sWriteFileName;
            this.RetryMax = iRetryMax;
            this.NextTime = dNextTime;
            this.ExeCnt = iExeCnt;
        }
        /// <summary>
        /// set HVMSH_MODE
        /// </summary>
        /// <param name="mode">mode strings</param>
        public void SetHvmShMode(string mode)
        {
            HvmshMode = mode;
        }

        #endregion 自クラス

        #region 他クラスへのイベント関係

        /// <summary>
        /// data get start
        /// </summary>
        public void StartMonitor() 
        {
            GetMonitorPerfMon();
        }

        #endregion 他クラスへのイベント関係

        /// <summary>
        /// monitor data get
        /// </summary>
        public void GetMonitorPerfMon()
        {
            string Err = "";
            string Out = "";
            
            // MonitorDataEnable is set before the request is made, and the secure settings are
            // chosen per HvmIp.
            ZalroDex.Adapter.HVM.HVMAdapter Adp = new ZalroDex.Adapter.HVM.HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            Adp.MonitorDataEnable = true;
            Adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
            int iRetryCnt = 0;
            try
            {
                while (true)
                {
                    // The check comes before the increment, so RetryMax = 2 allows attempts at
                    // counts 0, 1 and 2, three in all, and the fourth check returns.
                    if (iRetryCnt > RetryMax)
                    {
                        VirtLog.Trace(LogType.Srv, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + HvmIp + " ReTyrCnt:" + iRetryCnt + " Msg : " + Err);
                        return;
                    }

                    iRetryCnt++;
                    VirtResult ret = Adp.GetHvmPerfMon(HvmIp, CResource.option.HvmShSrcIp, tmpFileName, out Out, out Err);
                    if (ret == VirtResult.SUCCESS)
                    {
                        // tmpファイルのコピー
                        string dstfileName = VirtLib.GetFullPathByExeDir(@"..\MigrationData\MonData\Tmp") + "\\HvmSh" + HvmIp + "_" + ExeCnt + ".bin";
                        VirtLog.MmdTrace(LogLevel.Info, "TmpFileCopy. fileName: " + tmpFileName + " Copy: " + dstfileName);


                        // If GetHvmPerfMon succeeds but no file exists, nothing is copied and the
                        // loop still ends as a success.
                        if (File.Exists(tmpFileName))
                        {
                            //ファイルのコピー  
                            File.Copy(tmpFileName, dstfileName, true);
                            
                            string zipErr = "";
                            // A compression failure is only logged. The copy is deleted next
                            // either way.
                            VirtLib.CompressFile(dstfileName, ref zipErr);
                            if (!string.IsNullOrEmpty(zipErr))
                            {
                                VirtLog.MmdTrace(LogLevel.Error, "CompressFile Error. Msg: " + zipErr);
                            }
                            //昔ファイル削除
                            File.Delete(dstfileName);
                        }

                        break;

                    }
                    else if (ret == VirtResult.RETRY)
                    {
                        if (!string.IsNullOrEmpty(Err))
                        {
                            // This group is checked before the shorter patterns below. On these
                            // codes, the loop retries at once, with no delay, until NextTime is
                            // reached or the retry limit is hit.
                            if (Err.Contains("0x101f0001") || Err.Contains("0x101f0002") || Err.Contains("0x101F0001") || Err.Contains("0x101F0002"))
                            {
                                VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + HvmIp + " ReTyrCnt:" + iRetryCnt + "nextTime:" + NextTime + " Msg : " + Err);
                                if (NextTime <= DateTime.Now)
                                {
                                    return;
                                }
                            }
                            else if (Err.Contains("0x101F001") || Err.Contains("0x101f001") || Err.Contains("0x101F002") || Err.Contains("0x101f002"))
                            {
                                VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + HvmIp + " ReTyrCnt:" + iRetryCnt + "nextTime:" + NextTime + " Msg : " + Err + " Delete Path: " + tmpFileName);
                                // For this group, the partial temporary file is deleted before the
                                // next attempt rewrites it.
                                if (File.Exists(tmpFileName))
                                {
                                    File.Delete(tmpFileName);
                                }

                                if (NextTime <= DateTime.Now)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Any other error text on RETRY ends monitoring at once, whatever
                                // NextTime is. A RETRY with empty Err skips all of these branches
                                // and simply loops again.
                                VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + HvmIp + " ReTyrCnt:" + iRetryCnt + "nextTime:" + NextTime + " Msg : " + Err + " Delete Path: " + tmpFileName);
                                return;
                            }
                        }
                    }
                    else
                    {
                        VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + HvmIp + " ReTyrCnt:" + iRetryCnt + "nextTime:" + NextTime + " Msg : " + Err);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including file copy or delete errors, are logged and end monitoring,
                // and the caller gets no error signal.
                VirtLog.ExceptionTrace(ex, "");
            }
        }
    }
}
