/*
 * Restricts which processors the current process may run on, and re-applies a configured policy
 * every two seconds from a background thread. VirtCpuAffinity holds one policy: a mode, a
 * sub-mode, a CPU count and a CPU mask. The manager reads that policy from the resource options on
 * each poll and dispatches it to a restore-default, fixed-count, fixed-mask or load-driven
 * handler. In load-driven mode CpuAffAutoMng samples idle time through static counters that
 * persist across calls and says when to grow or shrink the CPU count; the count handler then
 * builds the mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;

using ZalroDex.Resource;

namespace ZalroDex.Common
{
    /// <summary>
    /// Watching samples CPU load on each call; Wait skips sampling for a cool-down after a CPU was
    /// removed.
    /// </summary>
    public enum eAutoMngState
    {
        Watching,
        Wait
    }
    public enum eAutoMngAction
    {
        None,
        Add,
        Remove,
    }
    /// <summary>
    /// Get, set and ToString use a lock that is static, so it is shared by every instance; the
    /// fields themselves are public.
    /// </summary>
    public class VirtCpuAffinity
    {
        /// <summary>
        /// Returns a new instance holding the four policy fields, read together under the lock so a
        /// half-updated policy is never copied.
        /// </summary>
        public VirtCpuAffinity get()
        {
            VirtCpuAffinity ret;
            lock (Lock)
            {
                ret = new VirtCpuAffinity();
                ret.MngType = this.MngType;
                ret.MngSubType = this.MngSubType;
                ret.SpecCpuCnt = this.SpecCpuCnt;
                ret.SpecCpuMap = this.SpecCpuMap;
            }
            return ret;
        }
        public void set(VirtCpuAffinity dst)
        {
            lock (Lock)
            {
                this.MngType = dst.MngType;
                this.MngSubType = dst.MngSubType;
                this.SpecCpuCnt = dst.SpecCpuCnt;
                this.SpecCpuMap = dst.SpecCpuMap;
            }
        }
        public override string ToString()
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder();

            lock (Lock)
            {
                st.Append("VirtCpuAffinity  ");
                st.Append("MngType: " + this.MngType + " ");
                st.Append("MngSubType: " + this.MngSubType + " ");
                st.Append("SpecCpuCnt: " + this.SpecCpuCnt + " ");
                st.Append("SpecCpuMap: " + this.SpecCpuMap + " ");
            }
            return st.ToString();
        }
        /// <summary>
        /// The defaults are Auto with the VNavi sub-mode, which ChangeAffinity treats as restoring
        /// the startup affinity, one CPU, and a mask with only CPU 0.
        /// </summary>
        public AffinutyMngType MngType = AffinutyMngType.Auto;
        public AffinutyMngSubType MngSubType = AffinutyMngSubType.VNavi;
        public int SpecCpuCnt = 1;
        public ulong SpecCpuMap = 0x01;
        static private object Lock = new object();
        /// <summary>
        /// True when any of the four policy fields differ; reads both instances without taking the
        /// lock.
        /// </summary>
        public static bool isModify(VirtCpuAffinity val1, VirtCpuAffinity val2)
        {
            if (val1.MngType != val2.MngType) return true;
            if (val1.MngSubType != val2.MngSubType) return true;
            if (val1.SpecCpuCnt != val2.SpecCpuCnt) return true;
            if (val1.SpecCpuMap != val2.SpecCpuMap) return true;
            return false;
        }
    }
    /// <summary>
    /// Two consecutive samples at or above 80% busy request one CPU fewer and start a cool-down,
    /// and five consecutive samples below it request one more. The state and counters are static,
    /// so all callers share one sequence.
    /// </summary>
    static class CpuAffAutoMng
    {
        const int CapOverLimit = 80;
        const int CapOverCntMax = 2;
        const int CapUnderCntMax = 5;
        const int WaitingCntMax = 5;

        static int CapOverCnt = 0;
        static int CapUnderCnt = 0;
        static int WaitingCnt = 0;

        static eAutoMngState cState = eAutoMngState.Watching;

        /// <summary>
        /// In Wait, the five calls after a Remove return Wait without sampling, and the sixth call
        /// resets WaitingCnt and samples in the same call. The value returned is the state this
        /// call ran in, so the call that triggers Remove still returns Watching.
        /// </summary>
        public static eAutoMngState GetNextState(PerformanceCounter PfmCnt_Idol, out eAutoMngAction Action)
        {
            eAutoMngState Next = eAutoMngState.Watching;

            Action = eAutoMngAction.None;

            if (cState == eAutoMngState.Wait)
            {
                if (WaitingCnt >= WaitingCntMax)
                {
                    WaitingCnt = 0;
                    cState = eAutoMngState.Watching;
                    Next = eAutoMngState.Watching;
                }
                else
                {
                    WaitingCnt++;
                    cState = eAutoMngState.Wait;
                    Next = eAutoMngState.Wait;
                }
                VirtLog.SrvTrace(LogLevel.Debug, "WaitingCnt :" + WaitingCnt + " CapOverCnt:" + CapOverCnt + " CapUnderCnt:" + CapUnderCnt);
            }
            
            if (Next == eAutoMngState.Watching)
            {
                // The Idle counter can reach 100 per processor, so dividing by the count gives
                // percent idle; e.g. 4 CPUs with the counter at 300 gives 75% idle and CurUsage
                // 25, which counts as under the limit.
                float Usage = PfmCnt_Idol.NextValue() / VirtLib.GetProcessorCount();
                int CurUsage = (int)(100 - Usage);
                if (CurUsage >= CapOverLimit)
                {
                    CapOverCnt++;
                    CapUnderCnt = 0;
                }
                else
                {
                    CapUnderCnt++;
                    CapOverCnt = 0;
                }
                VirtLog.SrvTrace(LogLevel.Debug, "CurUsage :" + CurUsage + " CapOverCnt:" + CapOverCnt + " CapUnderCnt:" + CapUnderCnt);

                // Both streaks are cleared when an action fires, so one call cannot yield both
                // Remove and Add.
                if (CapOverCnt >= CapOverCntMax)
                {
                    Action = eAutoMngAction.Remove;
                    CapOverCnt = CapUnderCnt = 0;
                    cState = eAutoMngState.Wait;
                }
                if (CapUnderCnt >= CapUnderCntMax)
                {
                    Action = eAutoMngAction.Add;
                    CapOverCnt = CapUnderCnt = 0;
                }
            }
            return Next;
        }
    }
    
    /// <summary>
    /// Records the affinity the process had at construction, so the modes that fall back to the
    /// default can restore it.
    /// </summary>
    public class VirtCpuAffinityMng
    {
        Process me = Process.GetCurrentProcess();

        private const int WorkerRetryMax = 5;
        private const int WorkerPollingMsec = 2000;     // 2sec
        private Thread ControlWorker;
        /// <summary>
        /// Failures are counted by the worker and cleared only by ResetWorkerRetry or
        /// InitializeWorker, so guarded by WorkerRetryLock.
        /// </summary>
        private int WorkerRetry;
        private object WorkerRetryLock = new object();

        IntPtr DefaultAffinity;

        PerformanceCounter PfmCnt_Idol;

        /// <summary>
        /// These are static caches filled on first use, and zero means not yet computed. _CapCpuCnt
        /// also holds the CPU count chosen by load-driven mode.
        /// </summary>
        private static int _PcCpuCnt;
        private static ulong _PcCpuMask;
        private static int _CapCpuCnt;

        private static int PcCpuCnt
        {
            get
            {
                if (_PcCpuCnt == 0)
                {
                    _PcCpuCnt = VirtLib.GetProcessorCount();
                }
                return _PcCpuCnt;
            }
        }
        /// <summary>
        /// One bit per processor, built once; e.g. 4 processors gives 0xF.
        /// </summary>
        private static ulong PcCpuMask
        {
            get
            {
                if (_PcCpuMask == 0)
                {
                    for (int i = 1; i <= PcCpuCnt; i++)
                    {
                        _PcCpuMask += ((ulong)1) << (i - 1);
                    }
                }
                return _PcCpuMask;
            }
        }
        /// <summary>
        /// Starts at the full processor count, and the setter clamps values to the range 1 to the
        /// processor count. So Add at the maximum or Remove at 1 leaves the value unchanged.
        /// </summary>
        private int CapCpuCnt
        {
            get
            {
                if (_CapCpuCnt == 0)
                {
                    _CapCpuCnt = VirtLib.GetProcessorCount();
                }
                return _CapCpuCnt;
            }
            set
            {
                if (value < 1)
                {
                    _CapCpuCnt = 1;
                }
                else
                {
                    if (VirtLib.GetProcessorCount() < value)
                    {
                        _CapCpuCnt = VirtLib.GetProcessorCount();
                    }
                    else
                    {
                        _CapCpuCnt = value;
                    }
                }
            }
        }
        public VirtCpuAffinityMng()
        {
            DefaultAffinity = me.ProcessorAffinity;

            InitializeWorker();
        }
        /// <summary>
        /// Builds the Idle CPU counter and starts a background thread that does not keep the
        /// process alive. Errors here are only logged, which leaves no worker running.
        /// </summary>
        private void InitializeWorker()
        {
            try
            {
                // initialize
                lock (WorkerRetryLock)
                {
                    WorkerRetry = 0;
                }

                // Performance Monitor Cnt
                PfmCnt_Idol = new PerformanceCounter();
                PfmCnt_Idol.CategoryName = "Process";
                PfmCnt_Idol.CounterName = "% Processor Time";
                PfmCnt_Idol.InstanceName = "Idle";

                // start worker
                Thread worker = new Thread(CpuAffinityController);
                worker.Name = "CpuAffinityController";
                worker.IsBackground = true;

                this.ControlWorker = worker;
                this.ControlWorker.Start();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
            }
        }
        public void ResetWorkerRetry()
        {
            lock (WorkerRetryLock)
            {
                WorkerRetry = 0;
            }
        }

        /// <summary>
        /// Every two seconds, reads the current policy and applies it. Successful polls do not
        /// lower WorkerRetry, so after six failures in total the loop only sleeps until
        /// ResetWorkerRetry is called.
        /// </summary>
        private void CpuAffinityController()
        {
            try
            {
                for (;;)
                {
                    lock (WorkerRetryLock)
                    {
                        // The sleep runs while WorkerRetryLock is held, so ResetWorkerRetry can
                        // wait up to one polling interval.
                        if (WorkerRetry > WorkerRetryMax)
                        {
                            Thread.Sleep(WorkerPollingMsec);
                            continue;
                        }
                    }

                    VirtCpuAffinity Curr = null;
                    try
                    {
                        Curr = ZalroDex.Resource.CResource.option.getCpuAffinuty();

                        VirtResult rc = ChangeAffinity(Curr);
                        // An error result becomes an exception so it is logged and counted like
                        // any other failure, e.g. INVALID_PARAM for an unknown mode.
                        if (rc.isError()) throw new Exception("ChangeAffinity Invalid RC:" + rc.ToString());

                        Thread.Sleep(WorkerPollingMsec);
                    }
                    catch (Exception ex)
                    {
                        if (Curr == null)
                        {
                            VirtLog.ExceptionTrace(ex, "CurAff: null WorkerRetry:" + WorkerRetry);
                        }
                        else
                        {
                            VirtLog.ExceptionTrace(ex, "CurAff:" + Curr.MngType + " WorkerRetry:" + WorkerRetry);
                        }
                        lock (WorkerRetryLock)
                        {
                            ++WorkerRetry;
                        }
                        Thread.Sleep(WorkerPollingMsec);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtLog.SrvTrace(LogLevel.Error, "Restart Thread");

                // Starts a replacement thread with a fresh counter and a zero retry count; this
                // thread then returns.
                InitializeWorker();
            }
        }

        /// <summary>
        /// Only Auto with the Other sub-mode runs the load-driven logic; any other Auto sub-mode
        /// restores the startup affinity.
        /// </summary>
        VirtResult ChangeAffinity(VirtCpuAffinity Next)
        {
            VirtResult rc = VirtResult.SUCCESS;
            switch (Next.MngType)
            {
                case AffinutyMngType.Auto:
                    if (Next.MngSubType == AffinutyMngSubType.Other)
                    {
                        rc = ChangeAffinityAuto();
                    }
                    else   // null, 0はNotSpecとする
                    {
                        rc = ChangeAffinityNotSpec();
                    }
                    break;
                case AffinutyMngType.Count:
                    rc = ChangeAffinityCount(Next.SpecCpuCnt);
                    break;
                case AffinutyMngType.Number:
                    rc = ChangeAffinityNumber(Next.SpecCpuMap);
                    break;
                default:
                    rc = VirtResult.INVALID_PARAM;
                    break;
            }
            return rc;
        }
        VirtResult ChangeAffinityNotSpec()
        {
            VirtResult rc = VirtResult.SUCCESS;

            if (me.ProcessorAffinity != DefaultAffinity)
            {
                VirtLog.SrvTrace(LogLevel.Debug, "Change to :" + DefaultAffinity.ToString("X8"));

                me.ProcessorAffinity = DefaultAffinity;
            }

            return rc;
        }
        /// <summary>
        /// The count is capped at the processor count. If the current mask has a different number
        /// of bits, the lowest SpecCpuCnt processors are chosen; if it already has that many, the
        /// mask rotates left by one, so the set moves on each poll.
        /// </summary>
        VirtResult ChangeAffinityCount(int SpecCpuCnt)
        {
            VirtResult rc = VirtResult.SUCCESS;

            ulong CurAff = (ulong)me.ProcessorAffinity;
            ulong NextAff = 0;

            if (PcCpuCnt < SpecCpuCnt) SpecCpuCnt = PcCpuCnt;

            ulong bit = 0;

            ulong wCurAff = CurAff;
            ulong notval = 0;
            int bit_cnt = 0;
            // Counts the set bits, clearing each one as it is found and stopping once none remain.
            for (int i = 0; i < 64; i++)
            {
                bit = ((ulong)1) << i;
                if ((wCurAff & bit) == bit)
                {
                    bit_cnt++;
                    notval = (~bit);
                    wCurAff = (wCurAff & notval);

                    if ((wCurAff) == 0)
                    {
                        break;
                    }
                }
            }

            if (bit_cnt != SpecCpuCnt)
            {
                for (int i = 1; i <= SpecCpuCnt; i++)
                {
                    bit = ((ulong)1) << (i - 1);
                    NextAff += bit;
                }
            }
            else
            {
                // The mask shifts left, and a bit that passes the top processor wraps to bit 0.
                // E.g. 4 CPUs, count 2: 0x3 → 0x6 → 0xC → 0x18, which becomes 0x9 → 0x12, which
                // becomes 0x3.
                NextAff = CurAff << 1;

                ulong maxVal = ((ulong)1) << PcCpuCnt;
                if ((NextAff & maxVal) == maxVal)
                {
                    NextAff = NextAff - maxVal + 1;
                }
            }

            if (CurAff != NextAff)
            {
                VirtLog.SrvTrace(LogLevel.Debug, "Change to :" + NextAff.ToString("X8"));
                me.ProcessorAffinity = (IntPtr)NextAff;
            }

            return rc;
        }
        /// <summary>
        /// Bits for processors the machine lacks are dropped, and if nothing remains the startup
        /// affinity is restored. E.g. with 4 CPUs, 0x35 becomes 0x5, while 0x30 becomes 0 and falls
        /// back to the default.
        /// </summary>
        VirtResult ChangeAffinityNumber(ulong SpecCpuMap)
        {
            VirtResult rc = VirtResult.SUCCESS;

            ulong CurAff = (ulong)me.ProcessorAffinity;

            VirtLib.GetProcessorCount();
            ulong NextAff = 0;

            // 前回と指定値が同じ場合は何もしない
            if (CurAff == SpecCpuMap)
            {
                return rc;
            }

            NextAff = (SpecCpuMap & PcCpuMask);
            if (NextAff == 0)
            {
                VirtLog.SrvTrace(LogLevel.Debug, "Change to :" + DefaultAffinity.ToString("X8"));
                me.ProcessorAffinity = DefaultAffinity;
            }
            else
            {
                VirtLog.SrvTrace(LogLevel.Debug, "Change to :" + NextAff.ToString("X8"));
                me.ProcessorAffinity = (IntPtr)NextAff;
            }

            return rc;
        }
        /// <summary>
        /// Takes one CpuAffAutoMng step and moves the clamped count by at most one.
        /// ChangeAffinityCount then also rotates the set when the count is unchanged.
        /// </summary>
        private VirtResult ChangeAffinityAuto()
        {
            VirtResult rc = VirtResult.SUCCESS;

            eAutoMngAction Action;
            eAutoMngState Stat = CpuAffAutoMng.GetNextState(PfmCnt_Idol, out Action);

            // Affinityの値を期初チェックするため、キャプチャ中の使用値を取得
            int CurCnt = this.CapCpuCnt;

            if (Action == eAutoMngAction.Add)
            {
                this.CapCpuCnt += 1;
            }
            if (Action == eAutoMngAction.Remove)
            {
                this.CapCpuCnt -= 1;
            }

            // The comparison runs after the clamp, so a request that hits a limit logs nothing.
            if (CapCpuCnt != CurCnt)
            {
                VirtLog.SrvTrace(LogLevel.Debug, "Change CPU Count : " + CurCnt + " -> " + this.CapCpuCnt);
            }

            ChangeAffinityCount(this.CapCpuCnt);
           
            return rc;
        }
    }
}
