/*
 * Static English hover text for a memory block list: block serial number, origin address, size,
 * system name and node number.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class LparMemAllocStrings
    {
        public static String TOOLTIP_MEM_NO    = "Serial numbers of memory blocks.";
        public static String TOOLTIP_MEM_ADDR  = "Memory Origin Address";
        public static String TOOLTIP_MEM_SIZE  = "Memory Size";
        public static String TOOLTIP_MEM_NAME  = "System Name";
        public static String TOOLTIP_MEM_NODE  = "Node Number";
    }
}
