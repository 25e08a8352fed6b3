/*
 * Static English text for the HVM system log view: a caption for the all-levels choice and hover
 * text for the log level selector and the level, date, time, event and detail columns.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class HvmSysLogStrings
    {
        public static String TITLE_HVM_SYSTEMLOG_LEVEL      = "ALL level";

        public static String TOOLTIP_HVM_SYSTEMLOG_LBL_LEVEL = "Log Level";
        public static String TOOLTIP_HVM_SYSTEMLOG_LEVEL    = "Level";
        public static String TOOLTIP_HVM_SYSTEMLOG_DATE     = "Date";
        public static String TOOLTIP_HVM_SYSTEMLOG_TIME     = "Time";
        public static String TOOLTIP_HVM_SYSTEMLOG_EVENT    = "Event";
        public static String TOOLTIP_HVM_SYSTEMLOG_DETAIL   = "Detail";
    }
}
