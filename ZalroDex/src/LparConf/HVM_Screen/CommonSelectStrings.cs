/*
 * Static English text for LPAR list columns: short headings and longer hover text for the LPAR
 * number, name, USB assignment and time zone, plus the processor group number and name.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class CommonSelectStrings
    {
        public static String TOOLTIP_LPAR_NO = "LPAR Number";
        public static String TOOLTIP_LPAR_NAME = "LPAR Name";
        public static String TOOLTIP_LPAR_USBSTATUS = "USB Assignment";

        public static String TITLE_LPAR_NO = "#";
        public static String TITLE_LPAR_NAME = "Name";
        /// <summary>
        /// The CR LF pair splits this heading over two lines, with "USB" above "Assignment".
        /// </summary>
        public static String TITLE_LPAR_USBSTATUS = "USB\r\nAssignment";

        public static String TOOLTIP_CPUGRP_NO = "Group number of processor.";
        public static String TOOLTIP_CPUGRP_NAME = "Processor group name.";

        public static String TITLE_CPUGRP_NO = "Group#";
        public static String TITLE_CPUGRP_NAME = "Group Name";

        public static String TOOLTIP_LPARTZ_TZ = "LPAR Time Zone";
    }
}
