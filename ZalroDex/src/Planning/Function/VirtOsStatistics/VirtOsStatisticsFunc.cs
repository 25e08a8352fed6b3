/*
 * Wraps OSAdapter for OS statistics collection. startOsStatisticsFunc creates and starts an
 * adapter and returns it as an opaque object. Callers pass that object back to stop collection or
 * to read status, result and data size, and each of those calls inspects the adapter's
 * OsConnectThread state. Host-name lookup uses its own adapter, and the statistics timeout is read
 * from and saved to the shared option settings.
 */
using System.Threading;
using ZalroDex.Planning.Function.VirtFunction;
using ZalroDex.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.OS;
using ZalroDex.Resource;

namespace ZalroDex.Planning.Function.VirtOsStatistics
{
    /// <summary>
    /// OS統計機能の内部処理を提供します
    /// </summary>
    public class VirtOsStatisticsFunc
    {
        /// <summary>
        /// Null when the parameterless constructor is used; getHostNameFunc then does not record
        /// the host name after a successful lookup.
        /// </summary>
        private VirtServerFunction serverFnc;
        public VirtOsStatisticsFunc()
        {
        }
        public VirtOsStatisticsFunc(VirtServerFunction fnc)
        {
            serverFnc = fnc;
        }
        public VirtResult startOsStatisticsFunc(OSAdapter.TargetInfo Info, out object ope)
        {
            // The adapter receives serverFnc, which is null with the parameterless constructor,
            // and the handle returned in ope is what every other statistics call expects.
            OSAdapter adp = new OSAdapter(Info, serverFnc);
            ope = adp;
            adp.Start();

            // Returns SUCCESS whenever Start returns without throwing.
            return VirtResult.SUCCESS;
        }
        public VirtResult stopOsStatisticsFunc(object ope)
        {
            OSAdapter adp = ope as OSAdapter;

            //ブレードOS種別判定
            if (adp.OsTargetInfo.OsId == ZalroDex.Common.OsTypeId.OS_WINDOWS)
            {
                //中断フラグをtrueにする
                adp.setWindowsStaticticsStopFlg(true);
            }
            else
            {
                //中断フラグをtrueにする
                adp.setLinuxStaticticsStopFlg(true);
            }

            // Returns right after setting the stop flag for the target's OS, Windows or otherwise
            // Linux, without waiting for the collection thread.
            return VirtResult.SUCCESS;
        }
        public VirtResult GetOsStatisticExecStatus(ref OSAdapter.StatisticsStatus s, object ope)
        {
            OSAdapter adp = ope as OSAdapter;
            if (adp == null)
            {
                return VirtResult.NOT_FOUND;
            }
            if (adp.OsConnectThread == null)
            {
                return VirtResult.NOT_STARTED;
            }
            // s is replaced only while the thread runs or waits on a Windows target, or after it
            // has stopped on any target. In every other case, such as an unstarted thread, the
            // caller's value is kept.
            if (adp.OsConnectThread.ThreadState == ThreadState.Running || adp.OsConnectThread.ThreadState == ThreadState.WaitSleepJoin)
            {
                if(adp.OsTargetInfo.OsId == ZalroDex.Common.OsTypeId.OS_WINDOWS)
                    s = adp.adp;
            }
            else if (adp.OsConnectThread.ThreadState == ThreadState.Stopped)
            {
                s = adp.adp;
            }

            return VirtResult.SUCCESS;
        }
        public VirtResult GetStatisticResultStatus(out StatisticsResultStatus Result, object ope)
        {
            OSAdapter adp = ope as OSAdapter;
            // Stays UnResult unless the thread is running or waiting, so after the thread stops
            // this method reports UnResult.
            Result = StatisticsResultStatus.UnResult;
            if (adp == null)
            {
                return VirtResult.NOT_FOUND;
            }
            if (adp.OsConnectThread == null)
            {
                return VirtResult.NOT_STARTED;
            }
            if (adp.OsConnectThread.ThreadState == ThreadState.Running || adp.OsConnectThread.ThreadState == ThreadState.WaitSleepJoin)
            {
                Result = adp.adp.ResultStatus;
            }
            return VirtResult.SUCCESS;
        }
        public VirtResult GetStatisticDataSize(out long Size, object ope)
        {
            OSAdapter adp = ope as OSAdapter;
            // Stays 0 unless the thread is running or waiting. Windows targets read the FolderSize
            // property, and other targets call getLinuxFolderSize.
            Size = 0;
            if (adp == null)
            {
                return VirtResult.NOT_FOUND;
            }
            if (adp.OsConnectThread == null)
            {
                return VirtResult.NOT_STARTED;
            }
            if (adp.OsConnectThread.ThreadState == ThreadState.Running || adp.OsConnectThread.ThreadState == ThreadState.WaitSleepJoin)
            {
                if (adp.OsTargetInfo.OsId == ZalroDex.Common.OsTypeId.OS_WINDOWS)
                {
                    Size = adp.FolderSize;
                }
                else
                {
                    Size = adp.getLinuxFolderSize();
                }
            }
            return VirtResult.SUCCESS;
        }

        public OsConnectResult getHostNameFunc(OSAdapter.TargetInfo Info,out string name)
        {
            // This adapter is built without serverFnc and is separate from any statistics adapter.
            OSAdapter adp = new OSAdapter(Info);
            OsConnectResult ret = adp.getHostNameAdp(out name);

            // A failed lookup is returned unchanged and the name is not recorded.
            if (ret != OsConnectResult.Success)
            {
                return ret;
            }

            if (serverFnc != null)
                serverFnc.SetHostName(Info.TargetIPAddress, name);

            return OsConnectResult.Success;
        }


        /// <summary>
        /// OS統計情報取得処理タイムアウト時間を取得する
        /// </summary>
        /// <returns>タイムアウト時間[s]</returns>
        public int GetStatisticsTO()
        {
            return CResource.option.StatisticsTimeOut;
        }
        /// <summary>
        /// OS統計情報取得処理タイムアウト時間を設定する
        /// </summary>
        /// <param name="value">タイムアウト時間[s]</param>
        /// <returns>実行結果</returns>
        public VirtResult SetStatisticsTO(int value)
        {
            // The new value is set in memory before saving, so it stays in effect even when
            // SaveToFile reports failure; that result is what this method returns.
            CResource.option.StatisticsTimeOut = value;
            return CResource.option.SaveToFile();
        }
    }
}
