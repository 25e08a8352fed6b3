/*
 * Keeps a process-wide operating status that starts as UnKnown and is read and written only
 * through static methods that share one lock, plus a FormClosed flag kept as a plain static field
 * outside that lock.
 */
using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// オペレートステータス(運用状態)
    /// </summary>
    public static class VirtOpeStatus
    {
        public enum eMmsOpeStat
        {
            Restart,
            Stop,
            UnKnown
        }

        private static Object MmsOpeStatLock = new Object();
        private static eMmsOpeStat MmsOpeStat = eMmsOpeStat.UnKnown;

        public static bool FormClosed = false;


        public static void SetMmsOpeStat( eMmsOpeStat val )
        {
            lock (MmsOpeStatLock)
            {
                MmsOpeStat = val;
            }
        }
        public static eMmsOpeStat GetMmsOpeStat()
        {
            eMmsOpeStat ret;
            lock (MmsOpeStatLock)
            {
                ret = MmsOpeStat;
            }
            return ret;
        }
        /// <summary>
        /// Reads under the same lock as the setter; UnKnown and Restart both give false, so only an
        /// explicit Stop returns true.
        /// </summary>
        public static bool isMmsOpeStatStop()
        {
            bool ret;
            lock (MmsOpeStatLock)
            {
                if (MmsOpeStat == eMmsOpeStat.Stop) ret = true;
                else ret = false;
            }
            return ret;
        }
    }
}
