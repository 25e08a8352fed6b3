/*
 * Holds the command text sent to the SVP command line as named strings, with no methods or other
 * state. The commands fall into three groups: queries that start with show, partition power
 * actions, and set or clear commands. Most of them end with the kind of target they act on, such
 * as partition, blade or hvm.
 */
namespace ZalroDex.Adapter.SVP
{
    public class SvpCliCmd
    {
        /// <summary>
        /// These fields are static but neither readonly nor const, so assigning one anywhere
        /// changes the text that every later reader gets.
        /// </summary>
        public static string CMD_SHOW_INFO_CHASSIS = "show info chassis";
        public static string CMD_SHOW_INFO_BLADE = "show info blade";
        public static string CMD_SHOW_MGMTLAN_PARTITION = "show mgmt-lan partition";
        public static string CMD_SHOW_VERSION_MGMTMODULE = "show version mgmt-module";
        public static string CMD_SHOW_VERSION_BLADE = "show version blade";
        public static string CMD_SHOW_INFO_PARTITION = "show info partition";
        public static string CMD_SHOW_VERSION_HVM = "show version hvm";
        public static string CMD_SHOW_LICENSE_HVM = "show license hvm";
        public static string CMD_SHOW_INFO_BSM = "show info bsm";
        public static string CMD_SHOW_KVM_PARTITION = "show kvm partition";
        public static string CMD_POWERON_PARTITION = "poweron partition";
        public static string CMD_POWEROFF_PARTITION = "poweroff partition";
        public static string CMD_RESET_PARTITION = "reset partition";
        /// <summary>
        /// This is the only command here whose text names no target kind such as partition, blade
        /// or hvm.
        /// </summary>
        public static string CMD_SET_OUTPUT_MODE = "set output-mode";
        public static string CMD_SET_MGMTLAN_HVM = "set mgmt-lan hvm";
        public static string CMD_SET_INFO_PARTITION = "set info partition";
        public static string CMD_SET_INFO_HVM = "set info hvm";
        public static string CMD_CLEAR_INITPARAM_HVM = "clear init-param hvm";
        public static string CMD_SET_CLIIP_HVM="set cli-ip hvm";
        public static string CMD_SET_LPARACT_HVM = "set lpar-act hvm";
        public static string CMD_SET_BIOSEFI_SETUP_HVM = "set biosefi-setup hvm";
        public static string CMD_SET_NUMA_AWARE_HVM = "set numa-aware hvm";
        public static string CMD_SET_HYPER_THREAD_HVM = "set hyper-thread hvm";
    }
}
