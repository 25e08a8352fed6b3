/*
 * Holds fixed lists of query strings for Windows system statistics, grouped by processor, memory,
 * network interface, logical disk and general system facts. The first four lists are performance
 * counter paths of the form \Object(instance)\Counter, where the (*) instance selects every
 * instance of that object, such as each processor or each logical disk. The last list holds
 * command-style queries instead: a class alias, the word get, and then one property or a
 * comma-separated list of properties. The code here reads no values; the strings only name what to
 * query.
 */
using System;
using System.Management;

namespace ZalroDex.Common
{
    /// <summary>
    /// Each instance builds its own five arrays through field initializers, so editing an element
    /// in one instance's array leaves other instances unchanged. The arrays are public and
    /// writable, and callers that index into them depend on the initializer order; for example,
    /// STA_WIN_MEM[3] is the page file bytes counter of the _Total process.
    /// </summary>
    public class StatisticsTarget
    {
        // WMI - CPU - PROCESSOR
        // -------------------------------------------------------
        public string[] STA_WIN_CPU = new string[] { @"\Processor(*)\% User Time",
                                                     @"\Processor(*)\% Privileged Time",
                                                     @"\Processor(*)\% Processor Time",
                                                     @"\Processor(*)\% Idle Time"
                                                    };

        // WMI - MEMORY
        // -------------------------------------------------------
        public string[] STA_WIN_MEM = new string[]  {  @"\Memory\Available KBytes",
                                                       @"\Memory\Pages Input/sec",
                                                       @"\Memory\Pages Output/sec",
                                                       @"\Process(_Total)\Page File Bytes"
                                                       };

        // WMI - NETWORK
        // -------------------------------------------------------
        public string[] STA_WIN_NIC = new string[]  {  @"\Network Interface(*)\Packets Received/sec",
                                                       @"\Network Interface(*)\Packets Sent/sec",
                                                       @"\Network Interface(*)\Packets/sec",
                                                       @"\Network Interface(*)\Bytes Received/sec",
                                                       @"\Network Interface(*)\Bytes Sent/sec",
                                                       @"\Network Interface(*)\Bytes Total/sec",
                                                       @"\Network Interface(*)\Current Bandwidth"
                                                       };

        // WMI - DISK LOGICAL
        // -------------------------------------------------------
        public string[] STA_WIN_DSK = new string[]  {  @"\LogicalDisk(*)\% Disk Time",
                                                       @"\LogicalDisk(*)\% Free Space",
                                                       @"\LogicalDisk(*)\Avg. Disk Queue Length",
                                                       @"\LogicalDisk(*)\Avg. Disk sec/Transfer",
                                                       @"\LogicalDisk(*)\Disk Reads/sec",
                                                       @"\LogicalDisk(*)\Disk Writes/sec",
                                                       @"\LogicalDisk(*)\Disk Read bytes/sec",
                                                       @"\LogicalDisk(*)\Disk Write bytes/sec",
                                                       @"\LogicalDisk(*)\Disk bytes/sec",
                                                       };

        // WMI - SYSTEM
        // -------------------------------------------------------
        public string[] STA_WIN_SYS  = new string[]   {  // System/Misc
                                                         @"CPU get name ",
                                                         @"MEMLOGICAL get TotalPhysicalMemory",
                                                         @"LOGICALDISK get Caption,FreeSpace,Size"
                                                      };

        /// <summary>
        /// The body is empty because all state comes from the field initializers, which run before
        /// it.
        /// </summary>
        public StatisticsTarget()
        {
        }

    }
}
