/*
 * Extension methods give display text for three enums. The NotAvailable member becomes "Not
 * Available" with a space, and any other value falls back to ToString.
 */
namespace ZalroDex.HvmConf.Function {
    public static class ePartitionCondExtend {
        public static string ToGuiString(this ePartitionCond me) {
            switch (me) {
                case ePartitionCond.NotAvailable:
                    return "Not Available";
                default:
                    // For a named member ToString yields its name; for a value without a name it
                    // yields the number as text.
                    return me.ToString();
            }
        }
    }
    public static class eOSModeExtend {
        public static string ToGuiString(this eOSMode me) {
            switch (me) {
                case eOSMode.NotAvailable:
                    return "Not Available";
                default:
                    return me.ToString();
            }
        }
    }
    public static class ePowerExtend {
        public static string ToGuiString(this ePower me) {
            switch (me) {
                case ePower.NotAvailable:
                    return "Not Available";
                default:
                    return me.ToString();
            }
        }
    }
}
