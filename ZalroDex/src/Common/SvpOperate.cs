/*
 * Tracks per-SVP jobs for a set of HVM hosts: the manager maps each HVM IP to its chassis and
 * keeps one SvpOperate per chassis with a valid SVP IP. Each entry moves from wait to run when
 * GetRunnable hands it out, then to comp when the caller invokes EnterComp. GetSummary counts the
 * waiting and finished entries.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Common
{
    public class SvpOperate
    {
        /// <summary>
        /// Set to wait at construction and changed only by EnterRun and EnterComp, so the states
        /// follow the order wait, run, comp.
        /// </summary>
        private OpeStat stat = OpeStat.wait;

        public string SvpIp = "";    // Root(管理者用IP)
        public string User = "";     // SVPユーザ名
        public string Pass = "";     // SVPパスワード

        /// <summary>
        /// Public so GetSummary can hold it while it reads two states of one entry together.
        /// </summary>
        public Object StatLock = new Object();

        public SvpOperate(string SvpIp, string User, string Pass)
        {
            this.SvpIp = SvpIp;
            this.User = User;
            this.Pass = Pass;

            this.stat = OpeStat.wait;
        }

        // 待機中
        public Boolean isWait()
        {
            if (this.stat != OpeStat.wait) return false;
            return true;
        }

        // 実行中
        public Boolean isRun()
        {
            if (this.stat != OpeStat.run) return false;
            return true;
        }
        // 完了
        public Boolean isComp()
        {
            if (this.stat != OpeStat.comp) return false;
            return true;
        }

        // 実行中へ
        public void EnterRun()
        {
            lock (this.StatLock)
            {
                this.stat = OpeStat.run;
            }
        }

        // 完了へ
        public void EnterComp()
        {
            lock (this.StatLock)
            {
                this.stat = OpeStat.comp;
            }
        }
    }

    public class CSvpOperateMng : List<SvpOperate>
    {
        private Object LockObj = new Object();

        private VirtViewerFunction vFnc = new VirtViewerFunction();
        #region コンストラクタ・デストラクタ

        public CSvpOperateMng(List<HvmOperate> opeHvm)
        {
            List<ZalroDex.Viewer.Common.CChassisData> chassisDatas = new List<ZalroDex.Viewer.Common.CChassisData>(); ;
            List<string> hvmList = new List<string>();
            try
            {
                foreach(HvmOperate hvm in opeHvm)
                {
                    hvmList.Add(hvm.HvmIp);
                }
                // A failure is only logged, and whatever chassisDatas holds afterwards is still
                // scanned, so the list may end up empty or partial.
                VirtResult ret = this.vFnc.GetChassisByHvmIp(hvmList, out chassisDatas);
                if (ret.isError())
                {
                    VirtLog.OpeTrace(LogLevel.Error, " Err GetChassisByHvmIp : " + ret);
                }

                foreach (ZalroDex.Viewer.Common.CChassisData ChassisData in chassisDatas)
                {
                    // A chassis without a valid SVP IP gets no entry, so Count can be lower than
                    // the number of HVMs.
                    if (VirtLib.isValidIP(ChassisData.SvpIP))
                    {
                        this.Add(new SvpOperate(ChassisData.SvpIP, ChassisData.SvpUserId, ChassisData.SvpPasswd));
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, which leaves the manager with whatever entries were
                // added before the failure.
                VirtLog.ExceptionTrace(ex, "");
            }
        }
        #endregion // コンストラクタ・デストラクタ
        // 実行可能な一つ返す(待⇒実行に移し済み)
        public SvpOperate GetRunnable() {
            SvpOperate retObj = null;

            // The search and EnterRun happen under one lock, so concurrent callers never receive
            // the same entry; null means no entry is waiting.
            lock (this.LockObj)
            {
                foreach (SvpOperate svpOpe in this) {
                    if (svpOpe.isWait()) {
                        retObj = svpOpe;
                        retObj.EnterRun();
                        break;
                    }
                }
            }
            return retObj;
        }

        // 集計を返す
        public void GetSummary(out int WaitCnt, out int CompCnt)
        {
            WaitCnt = 0;
            CompCnt = 0;

            // Entries in run are counted in neither total, so 5 entries with 2 waiting, 1 running
            // and 2 done give WaitCnt 2 and CompCnt 2.
            foreach (SvpOperate svpOpe in this)
            {
                lock (svpOpe.StatLock)
                {
                    if (svpOpe.isWait())
                    {
                        WaitCnt++;
                    }
                    else if (svpOpe.isComp())
                    {
                        CompCnt++;
                    }
                }
            }
        }

    }// CSvpOperateMng
}
