/*
 * Static English hover text for the LPAR memory setting controls.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class LparMemSetStrings
    {
        /// <summary>
        /// The wording fixes the steps at 1024MB for the GB add and subtract entries and 256MB for
        /// the MB ones, so four MB steps equal one GB step.
        /// </summary>
        public static String TOOLTIP_GB_ADD    = "Added by 1024MB.";
        public static String TOOLTIP_GB_SUB    = "Subtracted by 1024MB.";
        public static String TOOLTIP_MB_ADD    = "Added by 256MB.";
        public static String TOOLTIP_MB_SUB    = "Subtracted by 256MB.";
        public static String TOOLTIP_GB_INPUT  = "Input by the GB.";
        public static String TOOLTIP_MAX       = "Maximum size that can be allocated.";
        public static String TOOLTIP_EFF       = "All LPAR Allocation Size";
        public static String TOOLTIP_STATUS    = "Allocate Status";
    }
}
