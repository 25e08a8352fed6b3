/*
 * Holds the English tooltip texts of the boot setting screen as public static strings, one per
 * grid column header or button. Each text is a short phrase naming the setting and never contains
 * a setting's value. Because these are static fields and not constants, they are read when a
 * tooltip is set and can be replaced at run time.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// Tooltips of the boot setting screen (EfiBootSetting): its grids' column headers and the
    /// boot order buttons.
    /// </summary>
    public class BootSettingStrings
    {
        /// <summary>
        /// The BOOT_ fields cover the boot entry and boot device columns: connection type, data
        /// rate, device LUN, name and WWN, function, delays, persistent bindings, status and WWPN.
        /// </summary>
        public static String TOOLTIP_BOOT_CONNECTION_TYPE = "Boot connection type.";
        public static String TOOLTIP_BOOT_DATA_RATE = "Boot data rate.";
        public static String TOOLTIP_BOOT_DEVICE_LUN = "Boot device LUN.";
        public static String TOOLTIP_BOOT_DEVICE_NAME = "Boot device name.";
        public static String TOOLTIP_BOOT_DEVICE_WWN = "Boot device WWN.";
        public static String TOOLTIP_BOOT_FORCE_DEFAULT_PARAMETER = "Boot force default parameter.";
        public static String TOOLTIP_BOOT_FUNCTION = "Boot function.";
        public static String TOOLTIP_BOOT_LOGIN_DELAY_TIME = "Boot login delay time.";
        public static String TOOLTIP_BOOT_LUN = "Boot LUN.";
        public static String TOOLTIP_BOOT_NAME = "Boot name.";
        public static String TOOLTIP_BOOT_NO = "Boot number.";
        /// <summary>
        /// These five texts belong to the boot order buttons: add, down, remove, up and update.
        /// </summary>
        public static String TOOLTIP_BOOT_ORDER_ADD = "Boot order add.";
        public static String TOOLTIP_BOOT_ORDER_DOWN = "Boot order down.";
        public static String TOOLTIP_BOOT_ORDER_REMOVE = "Boot order remove.";
        public static String TOOLTIP_BOOT_ORDER_UP = "Boot order up.";
        public static String TOOLTIP_BOOT_ORDER_UPDATE = "Boot order update.";
        public static String TOOLTIP_BOOT_PERSISTENT_BINDINGS = "Boot persistent bindings.";
        public static String TOOLTIP_BOOT_SELECT_DEVICE = "Boot select device.";
        public static String TOOLTIP_BOOT_SPINUP_DELAY = "Boot spinup delay.";
        public static String TOOLTIP_BOOT_STATUS = "Boot status.";
        public static String TOOLTIP_BOOT_WWPN = "Boot WWPN.";
        /// <summary>
        /// The fields are kept in alphabetical order of name, so related ones such as BUSNO, DEVNO,
        /// FUNCNO and SLOT_NO are not next to each other. Search by name before adding a field.
        /// </summary>
        public static String TOOLTIP_BUSNO = "Bus number.";
        /// <summary>
        /// The CHAP_ and REVERSE_ fields are the tooltips of the iSCSI CHAP authentication columns.
        /// </summary>
        public static String TOOLTIP_CHAP_NAME = "CHAP name.";
        public static String TOOLTIP_CHAP_SECRET = "CHAP secret.";
        public static String TOOLTIP_CHAP_TYPE = "CHAP type.";
        public static String TOOLTIP_DEVICE_TYPE = "Device type.";
        public static String TOOLTIP_DEVNO = "Device number.";
        /// <summary>
        /// These cover the iSCSI network columns: the DHCP switches, the initiator address and
        /// mask, and the gateway. The target IP, name and port follow further down.
        /// </summary>
        public static String TOOLTIP_ENABLE_DHCP = "Enable DHCP.";
        public static String TOOLTIP_ENABLE_ISCSI = "Enable iSCSI.";
        public static String TOOLTIP_FUNCNO = "Function number.";
        public static String TOOLTIP_GATEWAY = "Gateway.";
        public static String TOOLTIP_INITIATOR_IP_ADDRESS = "Initiator IP address.";
        public static String TOOLTIP_INITIATOR_SUBNET_MASK = "Initiator subnet mask.";
        public static String TOOLTIP_LUN = "LUN.";
        public static String TOOLTIP_MAC_ADDRESS = "MAC address.";
        /// <summary>
        /// Used for a column whose value can be either a MAC address or a WWN.
        /// </summary>
        public static String TOOLTIP_MAC_WWN = "MAC address or WWN.";
        public static String TOOLTIP_PING_STATUS = "Ping status.";
        public static String TOOLTIP_PORT_NO = "Port number.";
        public static String TOOLTIP_REVERSE_NAME = "Reverse name.";
        public static String TOOLTIP_REVERSE_SECRET = "Reverse secret.";
        public static String TOOLTIP_SEGMENT = "Segment.";
        public static String TOOLTIP_SLOT_NO = "Slot number.";
        public static String TOOLTIP_TARGET_IP_ADDRESS = "Target IP address.";
        public static String TOOLTIP_TARGET_NAME = "Target name.";
        public static String TOOLTIP_TARGET_PORT = "Target port.";
        public static String TOOLTIP_VIA_DHCP = "Via DHCP.";
        /// <summary>
        /// The lowercase "i" in this name breaks the upper-case pattern, so refer to the name
        /// exactly as it is spelled.
        /// </summary>
        public static String TOOLTIP_iSCSI_STATUS = "iSCSI status.";
    }
}
