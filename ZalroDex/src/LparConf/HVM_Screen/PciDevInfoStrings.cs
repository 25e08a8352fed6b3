/*
 * Static hover text and colours for a PCI device view covering both host and LPAR PCI
 * configuration. The H_ and L_ fields carry the same wording for the two sides: slot, config
 * address, and the segment, bus, device and function numbers of a PCI address. Other fields label
 * LPAR identity, matching and an exchange control.
 */
using System;
using System.Drawing;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class PciDevInfoStrings
    {
        public static String TOOLTIP_L_NO      = "LPAR Number";
        public static String TOOLTIP_DEV_TYPE  = "PCI Device Type";
        public static String TOOLTIP_SCHD      = "Schedule";
        public static String TOOLTIP_ID        = "Network Segment Identifier Or vfcID";
        public static String TOOLTIP_H_SLOT    = "Slot Number";
        public static String TOOLTIP_H_ADR     = "PCI Config Address";
        public static String TOOLTIP_H_SEG     = "Segment Number";
        public static String TOOLTIP_H_BUS     = "Bus Number";
        public static String TOOLTIP_H_DEV     = "Device Number";
        public static String TOOLTIP_H_FNC     = "Function Number";
        public static String TOOLTIP_L_SLOT    = "Slot Number";
        public static String TOOLTIP_L_ADR     = "PCI Config Address";
        public static String TOOLTIP_L_SEG     = "Segment Number";
        public static String TOOLTIP_L_BUS     = "Bus Number";
        public static String TOOLTIP_L_DEV     = "Device Number";
        public static String TOOLTIP_L_FNC     = "Function Number";
        public static String TOOLTIP_DIFF      = "Matching";

        public static String TOOLTIP_LPAR_NO      = "LPAR Number";
        public static String TOOLTIP_LPAR_NAME    = "LPAR Name";
        public static String TOOLTIP_LPAR_STATUS  = "LPAR Status";
        public static String TOOLTIP_LPAR_DIFF    = "Matching";

        public static String TOOLTIP_HOST_INFO    = "Host PCI Device Configuration";
        public static String TOOLTIP_LPAR_INFO    = "LPAR PCI Device Configuration";
        public static String TOOLTIP_VIEWSWITCH   = "Exchange";

        /// <summary>
        /// Three-argument FromArgb takes red, green and blue with alpha fixed at 255, so this is an
        /// opaque pale peach, and the LPAR colour below is an opaque pale green.
        /// </summary>
        public static Color COLOR_HOST_INFO   = Color.FromArgb(255,240,222);
        public static Color COLOR_LPAR_INFO   = Color.FromArgb(222,255,222);
        /// <summary>
        /// Two separate fields hold the same red, so either can be changed without affecting the
        /// other.
        /// </summary>
        public static Color COLOR_DIFF        = Color.Red;
        public static Color COLOR_REMOVE      = Color.Red;
    }
}
