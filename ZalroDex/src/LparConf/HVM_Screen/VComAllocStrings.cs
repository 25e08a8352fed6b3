/*
 * Static English hover text for the virtual COM console list: console number and port, and LPAR
 * number and name.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class VComAllocStrings
    {
        public static String TOOLTIP_VCOM_NO   = "Virtual COM Console Number";
        public static String TOOLTIP_VCOM_PORT = "Virtual COM Console Port";
        public static String TOOLTIP_LPAR_NO   = "LPAR Number";
        public static String TOOLTIP_LPAR_NAME = "LPAR Name";
    }
}
