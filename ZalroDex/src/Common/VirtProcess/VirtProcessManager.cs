/*
 * Keeps one shared registry of child processes and worker threads so they can all be stopped
 * together. The add and remove calls each take one lock, ignore duplicates and missing entries,
 * and change only their own list. KillAll holds the same lock while it kills each process, aborts
 * each thread that has not stopped, and then empties both lists.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ZalroDex.Common.VirtProcess
{
    public static class VirtProcessManager
    {
        private static List<VirtProcess> ProcessList = new List<VirtProcess>();
        private static List<Thread> ThreadList = new List<Thread>();
        /// <summary>
        /// This single lock guards both lists, so a KillAll pass never overlaps an add or remove
        /// call.
        /// </summary>
        private static object LockObj = new object();

        public static void AddProcess(VirtProcess p)
        {
            lock(LockObj)
            {
                if( ! ProcessList.Contains(p) )
                {
                    ProcessList.Add(p);
                }
            }
        }

        public static void RemoveProcess(VirtProcess p)
        {
            lock(LockObj)
            {
                if( ProcessList.Contains(p) )
                {
                    ProcessList.Remove(p);
                }
            }
        }

        public static void AddThread(Thread t)
        {
            lock(LockObj)
            {
                if( ! ThreadList.Contains(t) )
                {
                    ThreadList.Add(t);
                }
            }
        }

        public static void RemoveThread(Thread t)
        {
            lock(LockObj)
            {
                if( ThreadList.Contains(t) )
                {
                    ThreadList.Remove(t);
                }
            }
        }
        
        public static void KillAll()
        {
            lock(LockObj)
            {
                // A failed kill is logged and the loop goes on, so the later processes are still
                // killed and the list is still cleared.
                foreach(VirtProcess p in ProcessList)
                {
                    try
                    {
                        p.Kill();
                    }
                    catch(Exception ex)
                    {
                        VirtLog.ExceptionTrace(ex, "p.Kill");
                    }
                }
                ProcessList.Clear();

                foreach(Thread t in ThreadList)
                {
                    try
                    {
                        // Threads that have already finished are skipped, and any other thread
                        // state goes to the abort helper.
                        if(t.ThreadState != ThreadState.Stopped)
                            VirtLib.ThreadSafeAbort(t);
                    }
                    catch(Exception ex)
                    {
                        VirtLog.ExceptionTrace(ex, "VirtLib.ThreadSafeAbort");
                    }
                }
                ThreadList.Clear();
            }
        }
    }
}
