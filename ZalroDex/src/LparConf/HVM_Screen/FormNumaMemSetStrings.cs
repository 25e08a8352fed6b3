/*
 * Static English text for the NUMA memory allocation form: the window title, grid column headings,
 * label captions, group box captions and hover text for the LPAR, node and memory size fields.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class FormNumaMemSetStrings
    {
        public static String TITLE_FORM            = "NUMA Memory Allocation";
        public static String TITLE_NMA_LPARNO      = "#";
        public static String TITLE_NMA_NODENO      = "Node#";
        public static String TITLE_NMA_MEMSIZE     = "Memory Size (MB)";
        public static String TITLE_LBL_LPARNO      = "LPAR#";
        public static String TITLE_LBL_NODENO      = "Node#";
        public static String TITLE_LBL_TOTAL       = "Total";
        /// <summary>
        /// Holds only a space and a colon, so placed after a caption such as TITLE_LBL_LPARNO it
        /// would read "LPAR# :".
        /// </summary>
        public static String TITLE_LBL_SUFFIX      = " :";
        public static String TITLE_GPB_MEMASSIN    = "NUMA Memory Allocation";
        public static String TITLE_GPB_TOTALASSIN  = "Memory size (MB)";

        public static String TOOLTIP_NMA_LPARNO    = "LPAR Number";
        public static String TOOLTIP_NMA_NODENO    = "Allocate Node Number";
        public static String TOOLTIP_NMA_MEMSIZE   = "Memory Size";
    }
}
