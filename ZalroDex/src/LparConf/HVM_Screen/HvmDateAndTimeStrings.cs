/*
 * Static English hover text for the HVM date and time screen: each LPAR's clock, last activation
 * and deactivation, time difference, zone and difference status, then the system clock and zone,
 * time import, time sync, two NTP servers and NTP status.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class HvmDateAndTimeStrings
    {
        /// <summary>
        /// These first fields repeat wording also held in CommonSelectStrings, but each class keeps
        /// its own field, so editing one leaves the other unchanged.
        /// </summary>
        public static String TOOLTIP_LPAR_NO = "LPAR Number";
        public static String TOOLTIP_LPAR_NAME = "LPAR Name";
        public static String TOOLTIP_LPAR_STATUS = "LPAR Status";
        public static String TOOLTIP_LPAR_RTC = "LPAR RTC Date And Time";
        public static String TOOLTIP_LPAR_LAST_ACT = "LPAR Last Activated Time";
        public static String TOOLTIP_LPAR_LAST_DEACT = "LPAR Last Deactivated Time";
        /// <summary>
        /// The text gives the time difference unit as seconds.
        /// </summary>
        public static String TOOLTIP_LPAR_TIME_DIFF = "LPAR Time Difference (s)";
        public static String TOOLTIP_LPAR_TIME_ZOME = "LPAR Time Zone";
        public static String TOOLTIP_LPAR_TIME_STATUS = "LPAR Time Difference Status";

        public static String TOOLTIP_SYSTEM_TIME = "System Time";
        public static String TOOLTIP_SYSTEM_TIME_ZONE = "System Time Zone";
        public static String TOOLTIP_TIME_IMPORT = "Time Setting Import";
        public static String TOOLTIP_TIME_SYNC = "Time Sync";

        public static String TOOLTIP_NTP_SERVER1 = "NTP Server1";
        public static String TOOLTIP_NTP_SERVER2 = "NTP Server2";
        public static String TOOLTIP_NTP = "NTP Status";
    }
}
