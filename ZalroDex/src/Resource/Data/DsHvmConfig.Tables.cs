// Generated typed DataSet members of DsHvmConfig (tables, rows, row-change events) that the
// other DsHvmConfig pieces use and do not hold, in the form the DataSet designer writes them.
#pragma warning disable 1591

namespace ZalroDex.Resource.Data {
    public partial class DsHvmConfig {
        public delegate void DtHvmRelationIpRowChangeEventHandler(object sender, DtHvmRelationIpRowChangeEvent e);

        public class DtHvmRelationIpRowChangeEvent : global::System.EventArgs {
            private DtHvmRelationIpRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRowChangeEvent(DtHvmRelationIpRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtHvmRelationIpDataTable tableDtHvmRelationIp;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmRelationIpDataTable DtHvmRelationIp {
            get {
                return this.tableDtHvmRelationIp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmRelationIp() {
            return false;
        }

        public delegate void DtHvmRowChangeEventHandler(object sender, DtHvmRowChangeEvent e);

        public class DtHvmRowChangeEvent : global::System.EventArgs {
            private DtHvmRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRowChangeEvent(DtHvmRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtHvmDataTable tableDtHvm;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmDataTable DtHvm {
            get {
                return this.tableDtHvm;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvm() {
            return false;
        }

        public delegate void DtLogCpuConfigRowChangeEventHandler(object sender, DtLogCpuConfigRowChangeEvent e);

        public class DtLogCpuConfigRowChangeEvent : global::System.EventArgs {
            private DtLogCpuConfigRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRowChangeEvent(DtLogCpuConfigRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLogCpuConfigDataTable tableDtLogCpuConfig;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLogCpuConfigDataTable DtLogCpuConfig {
            get {
                return this.tableDtLogCpuConfig;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLogCpuConfig() {
            return false;
        }

        public delegate void DtLparRowChangeEventHandler(object sender, DtLparRowChangeEvent e);

        public class DtLparRowChangeEvent : global::System.EventArgs {
            private DtLparRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRowChangeEvent(DtLparRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLparDataTable tableDtLpar;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparDataTable DtLpar {
            get {
                return this.tableDtLpar;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLpar() {
            return false;
        }

        public delegate void DtPhyCpuConfigRowChangeEventHandler(object sender, DtPhyCpuConfigRowChangeEvent e);

        public class DtPhyCpuConfigRowChangeEvent : global::System.EventArgs {
            private DtPhyCpuConfigRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRowChangeEvent(DtPhyCpuConfigRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtPhyCpuConfigDataTable tableDtPhyCpuConfig;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyCpuConfigDataTable DtPhyCpuConfig {
            get {
                return this.tableDtPhyCpuConfig;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyCpuConfig() {
            return false;
        }

        public delegate void DtPhyIoDeviceRowChangeEventHandler(object sender, DtPhyIoDeviceRowChangeEvent e);

        public class DtPhyIoDeviceRowChangeEvent : global::System.EventArgs {
            private DtPhyIoDeviceRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRowChangeEvent(DtPhyIoDeviceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtPhyIoDeviceDataTable tableDtPhyIoDevice;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyIoDeviceDataTable DtPhyIoDevice {
            get {
                return this.tableDtPhyIoDevice;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyIoDevice() {
            return false;
        }

        public delegate void DtChassisRowChangeEventHandler(object sender, DtChassisRowChangeEvent e);

        public class DtChassisRowChangeEvent : global::System.EventArgs {
            private DtChassisRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRowChangeEvent(DtChassisRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtChassisDataTable tableDtChassis;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtChassisDataTable DtChassis {
            get {
                return this.tableDtChassis;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtChassis() {
            return false;
        }

        public delegate void DtVfcAssignRowChangeEventHandler(object sender, DtVfcAssignRowChangeEvent e);

        public class DtVfcAssignRowChangeEvent : global::System.EventArgs {
            private DtVfcAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRowChangeEvent(DtVfcAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtVfcAssignDataTable tableDtVfcAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVfcAssignDataTable DtVfcAssign {
            get {
                return this.tableDtVfcAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVfcAssign() {
            return false;
        }

        public delegate void DtVNicAssignRowChangeEventHandler(object sender, DtVNicAssignRowChangeEvent e);

        public class DtVNicAssignRowChangeEvent : global::System.EventArgs {
            private DtVNicAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRowChangeEvent(DtVNicAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtVNicAssignDataTable tableDtVNicAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicAssignDataTable DtVNicAssign {
            get {
                return this.tableDtVNicAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicAssign() {
            return false;
        }

        public delegate void DtVNicSegmentRowChangeEventHandler(object sender, DtVNicSegmentRowChangeEvent e);

        public class DtVNicSegmentRowChangeEvent : global::System.EventArgs {
            private DtVNicSegmentRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRowChangeEvent(DtVNicSegmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtVNicSegmentDataTable tableDtVNicSegment;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicSegmentDataTable DtVNicSegment {
            get {
                return this.tableDtVNicSegment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicSegment() {
            return false;
        }

        public delegate void DtPhyIoAssignRowChangeEventHandler(object sender, DtPhyIoAssignRowChangeEvent e);

        public class DtPhyIoAssignRowChangeEvent : global::System.EventArgs {
            private DtPhyIoAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRowChangeEvent(DtPhyIoAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtPhyIoAssignDataTable tableDtPhyIoAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyIoAssignDataTable DtPhyIoAssign {
            get {
                return this.tableDtPhyIoAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyIoAssign() {
            return false;
        }

        public delegate void DtLparIpRowChangeEventHandler(object sender, DtLparIpRowChangeEvent e);

        public class DtLparIpRowChangeEvent : global::System.EventArgs {
            private DtLparIpRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRowChangeEvent(DtLparIpRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLparIpDataTable tableDtLparIp;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparIpDataTable DtLparIp {
            get {
                return this.tableDtLparIp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparIp() {
            return false;
        }

        public delegate void DtFwVersionRowChangeEventHandler(object sender, DtFwVersionRowChangeEvent e);

        public class DtFwVersionRowChangeEvent : global::System.EventArgs {
            private DtFwVersionRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRowChangeEvent(DtFwVersionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtFwVersionDataTable tableDtFwVersion;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtFwVersionDataTable DtFwVersion {
            get {
                return this.tableDtFwVersion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFwVersion() {
            return false;
        }

        public delegate void DtProcGroupRowChangeEventHandler(object sender, DtProcGroupRowChangeEvent e);

        public class DtProcGroupRowChangeEvent : global::System.EventArgs {
            private DtProcGroupRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRowChangeEvent(DtProcGroupRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtProcGroupDataTable tableDtProcGroup;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtProcGroupDataTable DtProcGroup {
            get {
                return this.tableDtProcGroup;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtProcGroup() {
            return false;
        }

        public delegate void DtMemAssignRowChangeEventHandler(object sender, DtMemAssignRowChangeEvent e);

        public class DtMemAssignRowChangeEvent : global::System.EventArgs {
            private DtMemAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRowChangeEvent(DtMemAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtMemAssignDataTable tableDtMemAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMemAssignDataTable DtMemAssign {
            get {
                return this.tableDtMemAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMemAssign() {
            return false;
        }

        public delegate void DtVComAssignRowChangeEventHandler(object sender, DtVComAssignRowChangeEvent e);

        public class DtVComAssignRowChangeEvent : global::System.EventArgs {
            private DtVComAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRowChangeEvent(DtVComAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtVComAssignDataTable tableDtVComAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVComAssignDataTable DtVComAssign {
            get {
                return this.tableDtVComAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVComAssign() {
            return false;
        }

        public delegate void DtMaxValueRowChangeEventHandler(object sender, DtMaxValueRowChangeEvent e);

        public class DtMaxValueRowChangeEvent : global::System.EventArgs {
            private DtMaxValueRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRowChangeEvent(DtMaxValueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtMaxValueDataTable tableDtMaxValue;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMaxValueDataTable DtMaxValue {
            get {
                return this.tableDtMaxValue;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMaxValue() {
            return false;
        }

        public delegate void DtHvmStatusRowChangeEventHandler(object sender, DtHvmStatusRowChangeEvent e);

        public class DtHvmStatusRowChangeEvent : global::System.EventArgs {
            private DtHvmStatusRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRowChangeEvent(DtHvmStatusRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtHvmStatusDataTable tableDtHvmStatus;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmStatusDataTable DtHvmStatus {
            get {
                return this.tableDtHvmStatus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmStatus() {
            return false;
        }

        public delegate void DtHvmFacilityMapRowChangeEventHandler(object sender, DtHvmFacilityMapRowChangeEvent e);

        public class DtHvmFacilityMapRowChangeEvent : global::System.EventArgs {
            private DtHvmFacilityMapRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRowChangeEvent(DtHvmFacilityMapRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtHvmFacilityMapDataTable tableDtHvmFacilityMap;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmFacilityMapDataTable DtHvmFacilityMap {
            get {
                return this.tableDtHvmFacilityMap;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmFacilityMap() {
            return false;
        }

        public delegate void DtFcBootFuncRowChangeEventHandler(object sender, DtFcBootFuncRowChangeEvent e);

        public class DtFcBootFuncRowChangeEvent : global::System.EventArgs {
            private DtFcBootFuncRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRowChangeEvent(DtFcBootFuncRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtFcBootFuncDataTable tableDtFcBootFunc;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtFcBootFuncDataTable DtFcBootFunc {
            get {
                return this.tableDtFcBootFunc;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFcBootFunc() {
            return false;
        }

        public delegate void DtDateAndTimeRowChangeEventHandler(object sender, DtDateAndTimeRowChangeEvent e);

        public class DtDateAndTimeRowChangeEvent : global::System.EventArgs {
            private DtDateAndTimeRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRowChangeEvent(DtDateAndTimeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtDateAndTimeDataTable tableDtDateAndTime;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtDateAndTimeDataTable DtDateAndTime {
            get {
                return this.tableDtDateAndTime;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDateAndTime() {
            return false;
        }

        public delegate void DtHvmOptionRowChangeEventHandler(object sender, DtHvmOptionRowChangeEvent e);

        public class DtHvmOptionRowChangeEvent : global::System.EventArgs {
            private DtHvmOptionRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRowChangeEvent(DtHvmOptionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtHvmOptionDataTable tableDtHvmOption;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmOptionDataTable DtHvmOption {
            get {
                return this.tableDtHvmOption;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmOption() {
            return false;
        }

        public delegate void DtPciDevMapRowChangeEventHandler(object sender, DtPciDevMapRowChangeEvent e);

        public class DtPciDevMapRowChangeEvent : global::System.EventArgs {
            private DtPciDevMapRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRowChangeEvent(DtPciDevMapRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtPciDevMapDataTable tableDtPciDevMap;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPciDevMapDataTable DtPciDevMap {
            get {
                return this.tableDtPciDevMap;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPciDevMap() {
            return false;
        }

        public delegate void DtMigraPathRowChangeEventHandler(object sender, DtMigraPathRowChangeEvent e);

        public class DtMigraPathRowChangeEvent : global::System.EventArgs {
            private DtMigraPathRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRowChangeEvent(DtMigraPathRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtMigraPathDataTable tableDtMigraPath;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMigraPathDataTable DtMigraPath {
            get {
                return this.tableDtMigraPath;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMigraPath() {
            return false;
        }

        public delegate void DtLogCpuIDRowChangeEventHandler(object sender, DtLogCpuIDRowChangeEvent e);

        public class DtLogCpuIDRowChangeEvent : global::System.EventArgs {
            private DtLogCpuIDRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRowChangeEvent(DtLogCpuIDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLogCpuIDDataTable tableDtLogCpuID;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLogCpuIDDataTable DtLogCpuID {
            get {
                return this.tableDtLogCpuID;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLogCpuID() {
            return false;
        }

        public delegate void DtLparMigrationStatusRowChangeEventHandler(object sender, DtLparMigrationStatusRowChangeEvent e);

        public class DtLparMigrationStatusRowChangeEvent : global::System.EventArgs {
            private DtLparMigrationStatusRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRowChangeEvent(DtLparMigrationStatusRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLparMigrationStatusDataTable tableDtLparMigrationStatus;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparMigrationStatusDataTable DtLparMigrationStatus {
            get {
                return this.tableDtLparMigrationStatus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparMigrationStatus() {
            return false;
        }

        public delegate void DtMigrationFacilityMapRowChangeEventHandler(object sender, DtMigrationFacilityMapRowChangeEvent e);

        public class DtMigrationFacilityMapRowChangeEvent : global::System.EventArgs {
            private DtMigrationFacilityMapRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRowChangeEvent(DtMigrationFacilityMapRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtMigrationFacilityMapDataTable tableDtMigrationFacilityMap;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMigrationFacilityMapDataTable DtMigrationFacilityMap {
            get {
                return this.tableDtMigrationFacilityMap;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMigrationFacilityMap() {
            return false;
        }

        public delegate void DtLparWwnSwStatusRowChangeEventHandler(object sender, DtLparWwnSwStatusRowChangeEvent e);

        public class DtLparWwnSwStatusRowChangeEvent : global::System.EventArgs {
            private DtLparWwnSwStatusRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRowChangeEvent(DtLparWwnSwStatusRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLparWwnSwStatusDataTable tableDtLparWwnSwStatus;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparWwnSwStatusDataTable DtLparWwnSwStatus {
            get {
                return this.tableDtLparWwnSwStatus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparWwnSwStatus() {
            return false;
        }

        public delegate void DtAvailableListRowChangeEventHandler(object sender, DtAvailableListRowChangeEvent e);

        public class DtAvailableListRowChangeEvent : global::System.EventArgs {
            private DtAvailableListRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtAvailableListRowChangeEvent(DtAvailableListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtAvailableListRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtAvailableListDataTable tableDtAvailableList;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtAvailableListDataTable DtAvailableList {
            get {
                return this.tableDtAvailableList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtAvailableList() {
            return false;
        }

        public delegate void DtVNicAllRowChangeEventHandler(object sender, DtVNicAllRowChangeEvent e);

        public class DtVNicAllRowChangeEvent : global::System.EventArgs {
            private DtVNicAllRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRowChangeEvent(DtVNicAllRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtVNicAllDataTable tableDtVNicAll;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicAllDataTable DtVNicAll {
            get {
                return this.tableDtVNicAll;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicAll() {
            return false;
        }

        public delegate void DtLparNumaMemAssignRowChangeEventHandler(object sender, DtLparNumaMemAssignRowChangeEvent e);

        public class DtLparNumaMemAssignRowChangeEvent : global::System.EventArgs {
            private DtLparNumaMemAssignRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRowChangeEvent(DtLparNumaMemAssignRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtLparNumaMemAssignDataTable tableDtLparNumaMemAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparNumaMemAssignDataTable DtLparNumaMemAssign {
            get {
                return this.tableDtLparNumaMemAssign;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparNumaMemAssign() {
            return false;
        }

        public delegate void DtSecureModeRowChangeEventHandler(object sender, DtSecureModeRowChangeEvent e);

        public class DtSecureModeRowChangeEvent : global::System.EventArgs {
            private DtSecureModeRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSecureModeRowChangeEvent(DtSecureModeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSecureModeRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtSecureModeDataTable tableDtSecureMode;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtSecureModeDataTable DtSecureMode {
            get {
                return this.tableDtSecureMode;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSecureMode() {
            return false;
        }

        public delegate void DtCertificateRowChangeEventHandler(object sender, DtCertificateRowChangeEvent e);

        public class DtCertificateRowChangeEvent : global::System.EventArgs {
            private DtCertificateRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRowChangeEvent(DtCertificateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtCertificateDataTable tableDtCertificate;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtCertificateDataTable DtCertificate {
            get {
                return this.tableDtCertificate;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtCertificate() {
            return false;
        }

        public delegate void DtSshHostKeyRowChangeEventHandler(object sender, DtSshHostKeyRowChangeEvent e);

        public class DtSshHostKeyRowChangeEvent : global::System.EventArgs {
            private DtSshHostKeyRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRowChangeEvent(DtSshHostKeyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtSshHostKeyDataTable tableDtSshHostKey;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtSshHostKeyDataTable DtSshHostKey {
            get {
                return this.tableDtSshHostKey;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSshHostKey() {
            return false;
        }

        public delegate void DtUserRowChangeEventHandler(object sender, DtUserRowChangeEvent e);

        public class DtUserRowChangeEvent : global::System.EventArgs {
            private DtUserRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRowChangeEvent(DtUserRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        private DtUserDataTable tableDtUser;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtUserDataTable DtUser {
            get {
                return this.tableDtUser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtUser() {
            return false;
        }

        private global::System.Data.DataRelation relationDtHvm_DtVNicAll;

        private global::System.Data.DataRelation relationDtLpar_DtLogCpuID;

        private global::System.Data.DataRelation relationFK_DtChassis_DtHvm;

        private global::System.Data.DataRelation relationFK_DtHvm_DtAvailableList;

        private global::System.Data.DataRelation relationFK_DtHvm_DtCertificate;

        private global::System.Data.DataRelation relationFK_DtHvm_DtDateAndTime;

        private global::System.Data.DataRelation relationFK_DtHvm_DtFcBootFunc;

        private global::System.Data.DataRelation relationFK_DtHvm_DtFwVersion;

        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmFacilityMap;

        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmOption;

        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmRelationIp;

        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmStatus;

        private global::System.Data.DataRelation relationFK_DtHvm_DtLogCpuID;

        private global::System.Data.DataRelation relationFK_DtHvm_DtLpar;

        private global::System.Data.DataRelation relationFK_DtHvm_DtMaxValue;

        private global::System.Data.DataRelation relationFK_DtHvm_DtMemAssign;

        private global::System.Data.DataRelation relationFK_DtHvm_DtMigraPath;

        private global::System.Data.DataRelation relationFK_DtHvm_DtMigrationFacilityMap;

        private global::System.Data.DataRelation relationFK_DtHvm_DtPciDevMap;

        private global::System.Data.DataRelation relationFK_DtHvm_DtPhyCpuConfig;

        private global::System.Data.DataRelation relationFK_DtHvm_DtPhyIoDevice;

        private global::System.Data.DataRelation relationFK_DtHvm_DtProcGroup;

        private global::System.Data.DataRelation relationFK_DtHvm_DtSecureMode;

        private global::System.Data.DataRelation relationFK_DtHvm_DtSshHostKey;

        private global::System.Data.DataRelation relationFK_DtHvm_DtUser;

        private global::System.Data.DataRelation relationFK_DtHvm_DtVComAssign;

        private global::System.Data.DataRelation relationFK_DtHvm_DtVNicAssign;

        private global::System.Data.DataRelation relationFK_DtHvm_DtVNicSegment;

        private global::System.Data.DataRelation relationFK_DtHvm_DtVfcAssign;

        private global::System.Data.DataRelation relationFK_DtLpar_DtLogCpuConfig;

        private global::System.Data.DataRelation relationFK_DtLpar_DtLparIp;

        private global::System.Data.DataRelation relationFK_DtLpar_DtLparMigrationStatus;

        private global::System.Data.DataRelation relationFK_DtLpar_DtLparNumaMemAssign;

        private global::System.Data.DataRelation relationFK_DtLpar_DtLparWwnSwStatus;

        private global::System.Data.DataRelation relationFK_DtLpar_DtPhyIoAssign;

        private global::System.Data.DataRelation relationFK_DtLpar_DtVNicAll;

        private global::System.Data.DataRelation relationFK_DtLpar_DtVNicAssign;

        private global::System.Data.DataRelation relationFK_DtPhyIoDevice_DtPhyIoAssign;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsHvmConfig() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DsHvmConfig cln = ((DsHvmConfig)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        public partial class DtHvmRelationIpDataTable : global::System.Data.TypedTableBase<DtHvmRelationIpRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnType;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnIP;

            private global::System.Data.DataColumn columnPort;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPColumn {
                get {
                    return this.columnIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRow this[int index] {
                get {
                    return ((DtHvmRelationIpRow)(this.Rows[index]));
                }
            }

            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowChanging;

            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowChanged;

            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowDeleting;

            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpDataTable() {
                this.TableName = "DtHvmRelationIp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmRelationIpDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmRelationIpDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmRelationIpRow(DtHvmRelationIpRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmRelationIpDataTable cln = ((DtHvmRelationIpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmRelationIpDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnType = base.Columns["Type"];
                this.columnName = base.Columns["Name"];
                this.columnIP = base.Columns["IP"];
                this.columnPort = base.Columns["Port"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIP = new global::System.Data.DataColumn("IP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPort);
                this.columnHvmIP.DefaultValue = "";
                this.columnType.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnIP.DefaultValue = "";
                this.columnPort.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRow NewDtHvmRelationIpRow() {
                return ((DtHvmRelationIpRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmRelationIpRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmRelationIpRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmRelationIpRowChanged != null)) {
                    this.DtHvmRelationIpRowChanged(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmRelationIpRowChanging != null)) {
                    this.DtHvmRelationIpRowChanging(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmRelationIpRowDeleted != null)) {
                    this.DtHvmRelationIpRowDeleted(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmRelationIpRowDeleting != null)) {
                    this.DtHvmRelationIpRowDeleting(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmRelationIpRow(DtHvmRelationIpRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtHvmRelationIpDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtHvmRelationIpRow : global::System.Data.DataRow {
            private DtHvmRelationIpDataTable tableDtHvmRelationIp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmRelationIpRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmRelationIp = ((DtHvmRelationIpDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmRelationIp.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmRelationIp' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmRelationIp.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmRelationIp.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmRelationIp.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmRelationIp' にある列 'Type' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmRelationIp.TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmRelationIp.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmRelationIp' にある列 'Name' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmRelationIp.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmRelationIp.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmRelationIp.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmRelationIp.IPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmRelationIp' にある列 'IP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmRelationIp.IPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Port {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmRelationIp.PortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmRelationIp' にある列 'Port' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmRelationIp.PortColumn] = value;
                }
            }

        }

        public partial class DtHvmDataTable : global::System.Data.TypedTableBase<DtHvmRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnChassis_SerialNumber;

            private global::System.Data.DataColumn columnBlade_SerialNumber;

            private global::System.Data.DataColumn columnBladeType;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnHVMSerialNo;

            private global::System.Data.DataColumn columnHvmID;

            private global::System.Data.DataColumn columnSubMask;

            private global::System.Data.DataColumn columnDefGW;

            private global::System.Data.DataColumn columnVNicSystemNo;

            private global::System.Data.DataColumn columnConnectLocalIP;

            private global::System.Data.DataColumn columnBladeCount;

            private global::System.Data.DataColumn columnMaxLparCount;

            private global::System.Data.DataColumn columnMaxVNicNo;

            private global::System.Data.DataColumn columnTotalCpu;

            private global::System.Data.DataColumn columnTotalMem;

            private global::System.Data.DataColumn columnSysMem;

            private global::System.Data.DataColumn columnUserMem;

            private global::System.Data.DataColumn columnAutoShutdown;

            private global::System.Data.DataColumn columnPreState;

            private global::System.Data.DataColumn columnBMCIpAddr;

            private global::System.Data.DataColumn columnProductName;

            private global::System.Data.DataColumn columnLicenseType;

            private global::System.Data.DataColumn columnValidThru;

            private global::System.Data.DataColumn columnUpdateTime;

            private global::System.Data.DataColumn columnLastRefreshTime;

            private global::System.Data.DataColumn columnLastRefreshErrorMsg;

            private global::System.Data.DataColumn columnLastConnectProtocol;

            private global::System.Data.DataColumn columnVfcSeed;

            private global::System.Data.DataColumn columnManagePath;

            private global::System.Data.DataColumn columnLanguage;

            private global::System.Data.DataColumn columnVComPort;

            private global::System.Data.DataColumn columnGetHvmStaCondition;

            private global::System.Data.DataColumn columnDefaultManagePath;

            private global::System.Data.DataColumn columnSystemTime;

            private global::System.Data.DataColumn columnTimeZone;

            private global::System.Data.DataColumn columnDateTimeCheckTime;

            private global::System.Data.DataColumn columnNTPTimeImport;

            private global::System.Data.DataColumn columnNTP;

            private global::System.Data.DataColumn columnNTP1Server;

            private global::System.Data.DataColumn columnNTP2Server;

            private global::System.Data.DataColumn columnFwUpdateUser;

            private global::System.Data.DataColumn columnFwUpdatePass;

            private global::System.Data.DataColumn columnFwUpdateTime;

            private global::System.Data.DataColumn columnOperatingMode;

            private global::System.Data.DataColumn columnOperatingModeNow;

            private global::System.Data.DataColumn columnRebootTime;

            private global::System.Data.DataColumn columnMigraPath;

            private global::System.Data.DataColumn columnPCpuCState;

            private global::System.Data.DataColumn columnUsbAutoAlloc;

            private global::System.Data.DataColumn columnSaveChgConf;

            private global::System.Data.DataColumn columnTCBase;

            private global::System.Data.DataColumn columnTCBaseNow;

            private global::System.Data.DataColumn columnErrorWatching;

            private global::System.Data.DataColumn columnSaveTimeConf;

            private global::System.Data.DataColumn columnSys2Proc;

            private global::System.Data.DataColumn columnNUMA;

            private global::System.Data.DataColumn columnPasswdExpiry;

            private global::System.Data.DataColumn columnSafeMode;

            private global::System.Data.DataColumn columnManagePathDiagnose;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Chassis_SerialNumberColumn {
                get {
                    return this.columnChassis_SerialNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Blade_SerialNumberColumn {
                get {
                    return this.columnBlade_SerialNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeTypeColumn {
                get {
                    return this.columnBladeType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HVMSerialNoColumn {
                get {
                    return this.columnHVMSerialNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIDColumn {
                get {
                    return this.columnHvmID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefGWColumn {
                get {
                    return this.columnDefGW;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicSystemNoColumn {
                get {
                    return this.columnVNicSystemNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectLocalIPColumn {
                get {
                    return this.columnConnectLocalIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeCountColumn {
                get {
                    return this.columnBladeCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxLparCountColumn {
                get {
                    return this.columnMaxLparCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxVNicNoColumn {
                get {
                    return this.columnMaxVNicNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalCpuColumn {
                get {
                    return this.columnTotalCpu;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalMemColumn {
                get {
                    return this.columnTotalMem;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SysMemColumn {
                get {
                    return this.columnSysMem;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserMemColumn {
                get {
                    return this.columnUserMem;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoShutdownColumn {
                get {
                    return this.columnAutoShutdown;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreStateColumn {
                get {
                    return this.columnPreState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BMCIpAddrColumn {
                get {
                    return this.columnBMCIpAddr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseTypeColumn {
                get {
                    return this.columnLicenseType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidThruColumn {
                get {
                    return this.columnValidThru;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastRefreshTimeColumn {
                get {
                    return this.columnLastRefreshTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastRefreshErrorMsgColumn {
                get {
                    return this.columnLastRefreshErrorMsg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastConnectProtocolColumn {
                get {
                    return this.columnLastConnectProtocol;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcSeedColumn {
                get {
                    return this.columnVfcSeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManagePathColumn {
                get {
                    return this.columnManagePath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LanguageColumn {
                get {
                    return this.columnLanguage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GetHvmStaConditionColumn {
                get {
                    return this.columnGetHvmStaCondition;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultManagePathColumn {
                get {
                    return this.columnDefaultManagePath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SystemTimeColumn {
                get {
                    return this.columnSystemTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeZoneColumn {
                get {
                    return this.columnTimeZone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeCheckTimeColumn {
                get {
                    return this.columnDateTimeCheckTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTPTimeImportColumn {
                get {
                    return this.columnNTPTimeImport;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTPColumn {
                get {
                    return this.columnNTP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTP1ServerColumn {
                get {
                    return this.columnNTP1Server;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTP2ServerColumn {
                get {
                    return this.columnNTP2Server;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdateUserColumn {
                get {
                    return this.columnFwUpdateUser;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdatePassColumn {
                get {
                    return this.columnFwUpdatePass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdateTimeColumn {
                get {
                    return this.columnFwUpdateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatingModeColumn {
                get {
                    return this.columnOperatingMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatingModeNowColumn {
                get {
                    return this.columnOperatingModeNow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RebootTimeColumn {
                get {
                    return this.columnRebootTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigraPathColumn {
                get {
                    return this.columnMigraPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuCStateColumn {
                get {
                    return this.columnPCpuCState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsbAutoAllocColumn {
                get {
                    return this.columnUsbAutoAlloc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveChgConfColumn {
                get {
                    return this.columnSaveChgConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TCBaseColumn {
                get {
                    return this.columnTCBase;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TCBaseNowColumn {
                get {
                    return this.columnTCBaseNow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorWatchingColumn {
                get {
                    return this.columnErrorWatching;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveTimeConfColumn {
                get {
                    return this.columnSaveTimeConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sys2ProcColumn {
                get {
                    return this.columnSys2Proc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMAColumn {
                get {
                    return this.columnNUMA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswdExpiryColumn {
                get {
                    return this.columnPasswdExpiry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SafeModeColumn {
                get {
                    return this.columnSafeMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManagePathDiagnoseColumn {
                get {
                    return this.columnManagePathDiagnose;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow this[int index] {
                get {
                    return ((DtHvmRow)(this.Rows[index]));
                }
            }

            public event DtHvmRowChangeEventHandler DtHvmRowChanging;

            public event DtHvmRowChangeEventHandler DtHvmRowChanged;

            public event DtHvmRowChangeEventHandler DtHvmRowDeleting;

            public event DtHvmRowChangeEventHandler DtHvmRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmDataTable() {
                this.TableName = "DtHvm";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmRow(DtHvmRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow FindByHvmIP(string HvmIP) {
                return ((DtHvmRow)(this.Rows.Find(new object[] {
                            HvmIP})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmDataTable cln = ((DtHvmDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnChassis_SerialNumber = base.Columns["Chassis_SerialNumber"];
                this.columnBlade_SerialNumber = base.Columns["Blade_SerialNumber"];
                this.columnBladeType = base.Columns["BladeType"];
                this.columnLocation = base.Columns["Location"];
                this.columnHVMSerialNo = base.Columns["HVMSerialNo"];
                this.columnHvmID = base.Columns["HvmID"];
                this.columnSubMask = base.Columns["SubMask"];
                this.columnDefGW = base.Columns["DefGW"];
                this.columnVNicSystemNo = base.Columns["VNicSystemNo"];
                this.columnConnectLocalIP = base.Columns["ConnectLocalIP"];
                this.columnBladeCount = base.Columns["BladeCount"];
                this.columnMaxLparCount = base.Columns["MaxLparCount"];
                this.columnMaxVNicNo = base.Columns["MaxVNicNo"];
                this.columnTotalCpu = base.Columns["TotalCpu"];
                this.columnTotalMem = base.Columns["TotalMem"];
                this.columnSysMem = base.Columns["SysMem"];
                this.columnUserMem = base.Columns["UserMem"];
                this.columnAutoShutdown = base.Columns["AutoShutdown"];
                this.columnPreState = base.Columns["PreState"];
                this.columnBMCIpAddr = base.Columns["BMCIpAddr"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnLicenseType = base.Columns["LicenseType"];
                this.columnValidThru = base.Columns["ValidThru"];
                this.columnUpdateTime = base.Columns["UpdateTime"];
                this.columnLastRefreshTime = base.Columns["LastRefreshTime"];
                this.columnLastRefreshErrorMsg = base.Columns["LastRefreshErrorMsg"];
                this.columnLastConnectProtocol = base.Columns["LastConnectProtocol"];
                this.columnVfcSeed = base.Columns["VfcSeed"];
                this.columnManagePath = base.Columns["ManagePath"];
                this.columnLanguage = base.Columns["Language"];
                this.columnVComPort = base.Columns["VComPort"];
                this.columnGetHvmStaCondition = base.Columns["GetHvmStaCondition"];
                this.columnDefaultManagePath = base.Columns["DefaultManagePath"];
                this.columnSystemTime = base.Columns["SystemTime"];
                this.columnTimeZone = base.Columns["TimeZone"];
                this.columnDateTimeCheckTime = base.Columns["DateTimeCheckTime"];
                this.columnNTPTimeImport = base.Columns["NTPTimeImport"];
                this.columnNTP = base.Columns["NTP"];
                this.columnNTP1Server = base.Columns["NTP1Server"];
                this.columnNTP2Server = base.Columns["NTP2Server"];
                this.columnFwUpdateUser = base.Columns["FwUpdateUser"];
                this.columnFwUpdatePass = base.Columns["FwUpdatePass"];
                this.columnFwUpdateTime = base.Columns["FwUpdateTime"];
                this.columnOperatingMode = base.Columns["OperatingMode"];
                this.columnOperatingModeNow = base.Columns["OperatingModeNow"];
                this.columnRebootTime = base.Columns["RebootTime"];
                this.columnMigraPath = base.Columns["MigraPath"];
                this.columnPCpuCState = base.Columns["PCpuCState"];
                this.columnUsbAutoAlloc = base.Columns["UsbAutoAlloc"];
                this.columnSaveChgConf = base.Columns["SaveChgConf"];
                this.columnTCBase = base.Columns["TCBase"];
                this.columnTCBaseNow = base.Columns["TCBaseNow"];
                this.columnErrorWatching = base.Columns["ErrorWatching"];
                this.columnSaveTimeConf = base.Columns["SaveTimeConf"];
                this.columnSys2Proc = base.Columns["Sys2Proc"];
                this.columnNUMA = base.Columns["NUMA"];
                this.columnPasswdExpiry = base.Columns["PasswdExpiry"];
                this.columnSafeMode = base.Columns["SafeMode"];
                this.columnManagePathDiagnose = base.Columns["ManagePathDiagnose"];
            }

        }

        public partial class DtHvmRow : global::System.Data.DataRow {
            private DtHvmDataTable tableDtHvm;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvm = ((DtHvmDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvm.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Chassis_SerialNumber {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.Chassis_SerialNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'Chassis_SerialNumber' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.Chassis_SerialNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Blade_SerialNumber {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.Blade_SerialNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'Blade_SerialNumber' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.Blade_SerialNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BladeType {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.BladeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'BladeType' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.BladeTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Location {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'Location' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LocationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HVMSerialNo {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.HVMSerialNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'HVMSerialNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.HVMSerialNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmID {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.HvmIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'HvmID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.HvmIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubMask {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.SubMaskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'SubMask' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SubMaskColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefGW {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.DefGWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'DefGW' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.DefGWColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VNicSystemNo {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.VNicSystemNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'VNicSystemNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.VNicSystemNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConnectLocalIP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ConnectLocalIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'ConnectLocalIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ConnectLocalIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BladeCount {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.BladeCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'BladeCount' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.BladeCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxLparCount {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.MaxLparCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'MaxLparCount' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.MaxLparCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxVNicNo {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.MaxVNicNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'MaxVNicNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.MaxVNicNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TotalCpu {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.TotalCpuColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'TotalCpu' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.TotalCpuColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TotalMem {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.TotalMemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'TotalMem' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.TotalMemColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SysMem {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.SysMemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvm' にある列 'SysMem' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SysMemColumn] = value;
                }
            }

        }

        public partial class DtLogCpuConfigDataTable : global::System.Data.TypedTableBase<DtLogCpuConfigRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnLCpuNo;

            private global::System.Data.DataColumn columnStatus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCpuNoColumn {
                get {
                    return this.columnLCpuNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRow this[int index] {
                get {
                    return ((DtLogCpuConfigRow)(this.Rows[index]));
                }
            }

            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowChanging;

            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowChanged;

            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowDeleting;

            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigDataTable() {
                this.TableName = "DtLogCpuConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLogCpuConfigDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLogCpuConfigDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLogCpuConfigRow(DtLogCpuConfigRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLogCpuConfigDataTable cln = ((DtLogCpuConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLogCpuConfigDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnLCpuNo = base.Columns["LCpuNo"];
                this.columnStatus = base.Columns["Status"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnLCpuNo = new global::System.Data.DataColumn("LCpuNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCpuNo);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnLCpuNo.DefaultValue = ((int)(0));
                this.columnStatus.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRow NewDtLogCpuConfigRow() {
                return ((DtLogCpuConfigRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLogCpuConfigRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLogCpuConfigRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLogCpuConfigRowChanged != null)) {
                    this.DtLogCpuConfigRowChanged(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLogCpuConfigRowChanging != null)) {
                    this.DtLogCpuConfigRowChanging(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLogCpuConfigRowDeleted != null)) {
                    this.DtLogCpuConfigRowDeleted(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLogCpuConfigRowDeleting != null)) {
                    this.DtLogCpuConfigRowDeleting(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLogCpuConfigRow(DtLogCpuConfigRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLogCpuConfigDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLogCpuConfigRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLogCpuConfig.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLogCpuConfig.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLogCpuConfig.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparDataTable : global::System.Data.TypedTableBase<DtLparRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComColumn {
                get {
                    return this.columnVCom;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OsTypeColumn {
                get {
                    return this.columnOsType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FShutdownColumn {
                get {
                    return this.columnFShutdown;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenerationColumn {
                get {
                    return this.columnGeneration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EfiBootOrderPathColumn {
                get {
                    return this.columnEfiBootOrderPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EfiPathUpdateTimeColumn {
                get {
                    return this.columnEfiPathUpdateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iSCSIDataPathColumn {
                get {
                    return this.columniSCSIDataPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicDevTypeColumn {
                get {
                    return this.columnVNicDevType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigrationDenyColumn {
                get {
                    return this.columnMigrationDeny;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemNodeConfColumn {
                get {
                    return this.columnMemNodeConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcNodeConfColumn {
                get {
                    return this.columnProcNodeConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemNodeColumn {
                get {
                    return this.columnMemNode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcNodeColumn {
                get {
                    return this.columnProcNode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UuIDColumn {
                get {
                    return this.columnUuID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VtxColumn {
                get {
                    return this.columnVtx;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GuestNumaColumn {
                get {
                    return this.columnGuestNuma;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdleModeColumn {
                get {
                    return this.columnIdleMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparTimeZoneColumn {
                get {
                    return this.columnLparTimeZone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow this[int index] {
                get {
                    return ((DtLparRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparRow(DtLparRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow FindByLparNoHvmIP(int LparNo, string HvmIP) {
                return ((DtLparRow)(this.Rows.Find(new object[] {
                            LparNo,
                            HvmIP})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparDataTable cln = ((DtLparDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnisDefine = base.Columns["isDefine"];
                this.columnLparName = base.Columns["LparName"];
                this.columnStatus = base.Columns["Status"];
                this.columnMemSize = base.Columns["MemSize"];
                this.columnDedCPU = base.Columns["DedCPU"];
                this.columnShrCPU = base.Columns["ShrCPU"];
                this.columnSrv = base.Columns["Srv"];
                this.columnGroup = base.Columns["Group"];
                this.columnIdleDetect = base.Columns["IdleDetect"];
                this.columnCapping = base.Columns["Capping"];
                this.columnAutoAct = base.Columns["AutoAct"];
                this.columnSelAC = base.Columns["SelAC"];
                this.columnPreBoot = base.Columns["PreBoot"];
                this.columnVCom = base.Columns["VCom"];
                this.columnVComPort = base.Columns["VComPort"];
                this.columnOsType = base.Columns["OsType"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnUserID = base.Columns["UserID"];
                this.columnPassword = base.Columns["Password"];
                this.columnFShutdown = base.Columns["FShutdown"];
                this.columnGeneration = base.Columns["Generation"];
                this.columnEfiBootOrderPath = base.Columns["EfiBootOrderPath"];
                this.columnEfiPathUpdateTime = base.Columns["EfiPathUpdateTime"];
                this.columniSCSIDataPath = base.Columns["iSCSIDataPath"];
                this.columnVNicDevType = base.Columns["VNicDevType"];
                this.columnMigrationDeny = base.Columns["MigrationDeny"];
                this.columnMemNodeConf = base.Columns["MemNodeConf"];
                this.columnProcNodeConf = base.Columns["ProcNodeConf"];
                this.columnMemNode = base.Columns["MemNode"];
                this.columnProcNode = base.Columns["ProcNode"];
                this.columnUuID = base.Columns["UuID"];
                this.columnVtx = base.Columns["Vtx"];
                this.columnGuestNuma = base.Columns["GuestNuma"];
                this.columnIdleMode = base.Columns["IdleMode"];
                this.columnLparTimeZone = base.Columns["LparTimeZone"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnisDefine = new global::System.Data.DataColumn("isDefine", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisDefine);
                this.columnLparName = new global::System.Data.DataColumn("LparName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnMemSize = new global::System.Data.DataColumn("MemSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemSize);
                this.columnDedCPU = new global::System.Data.DataColumn("DedCPU", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDedCPU);
                this.columnShrCPU = new global::System.Data.DataColumn("ShrCPU", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShrCPU);
                this.columnSrv = new global::System.Data.DataColumn("Srv", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrv);
                this.columnGroup = new global::System.Data.DataColumn("Group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroup);
                this.columnIdleDetect = new global::System.Data.DataColumn("IdleDetect", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdleDetect);
                this.columnCapping = new global::System.Data.DataColumn("Capping", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapping);
                this.columnAutoAct = new global::System.Data.DataColumn("AutoAct", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoAct);
                this.columnSelAC = new global::System.Data.DataColumn("SelAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelAC);
                this.columnPreBoot = new global::System.Data.DataColumn("PreBoot", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreBoot);
                this.columnVCom = new global::System.Data.DataColumn("VCom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVCom);
                this.columnVComPort = new global::System.Data.DataColumn("VComPort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVComPort);
                this.columnOsType = new global::System.Data.DataColumn("OsType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOsType);
                this.columnIPAddress = new global::System.Data.DataColumn("IPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnFShutdown = new global::System.Data.DataColumn("FShutdown", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFShutdown);
                this.columnGeneration = new global::System.Data.DataColumn("Generation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneration);
                this.columnEfiBootOrderPath = new global::System.Data.DataColumn("EfiBootOrderPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEfiBootOrderPath);
                this.columnEfiPathUpdateTime = new global::System.Data.DataColumn("EfiPathUpdateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEfiPathUpdateTime);
                this.columniSCSIDataPath = new global::System.Data.DataColumn("iSCSIDataPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniSCSIDataPath);
                this.columnVNicDevType = new global::System.Data.DataColumn("VNicDevType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVNicDevType);
                this.columnMigrationDeny = new global::System.Data.DataColumn("MigrationDeny", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigrationDeny);
                this.columnMemNodeConf = new global::System.Data.DataColumn("MemNodeConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemNodeConf);
                this.columnProcNodeConf = new global::System.Data.DataColumn("ProcNodeConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcNodeConf);
                this.columnMemNode = new global::System.Data.DataColumn("MemNode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemNode);
                this.columnProcNode = new global::System.Data.DataColumn("ProcNode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcNode);
                this.columnUuID = new global::System.Data.DataColumn("UuID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUuID);
                this.columnVtx = new global::System.Data.DataColumn("Vtx", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVtx);
                this.columnGuestNuma = new global::System.Data.DataColumn("GuestNuma", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuestNuma);
                this.columnIdleMode = new global::System.Data.DataColumn("IdleMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdleMode);
                this.columnLparTimeZone = new global::System.Data.DataColumn("LparTimeZone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparTimeZone);
                this.columnisDefine.DefaultValue = false;
                this.columnLparName.DefaultValue = "";
                this.columnStatus.DefaultValue = "";
                this.columnMemSize.DefaultValue = ((int)(0));
                this.columnDedCPU.DefaultValue = ((int)(0));
                this.columnShrCPU.DefaultValue = ((int)(0));
                this.columnSrv.DefaultValue = ((int)(0));
                this.columnGroup.DefaultValue = "";
                this.columnIdleDetect.DefaultValue = "";
                this.columnCapping.DefaultValue = "";
                this.columnAutoAct.DefaultValue = "";
                this.columnSelAC.DefaultValue = "";
                this.columnPreBoot.DefaultValue = "";
                this.columnVCom.DefaultValue = "";
                this.columnVComPort.DefaultValue = "";
                this.columnOsType.DefaultValue = ((int)(-1));
                this.columnIPAddress.DefaultValue = "";
                this.columnUserID.DefaultValue = "";
                this.columnPassword.DefaultValue = "";
                this.columnFShutdown.DefaultValue = false;
                this.columnGeneration.DefaultValue = ((int)(0));
                this.columnEfiBootOrderPath.DefaultValue = "";
                this.columnEfiPathUpdateTime.DefaultValue = "";
                this.columniSCSIDataPath.DefaultValue = "";
                this.columnVNicDevType.DefaultValue = "";
                this.columnMigrationDeny.DefaultValue = false;
                this.columnMemNodeConf.DefaultValue = "";
                this.columnProcNodeConf.DefaultValue = "";
                this.columnMemNode.DefaultValue = "";
                this.columnProcNode.DefaultValue = "";
                this.columnUuID.DefaultValue = "";
                this.columnVtx.DefaultValue = "";
                this.columnGuestNuma.DefaultValue = "";
                this.columnIdleMode.DefaultValue = "";
                this.columnLparTimeZone.DefaultValue = "";
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DtLparKey1", new global::System.Data.DataColumn[] {
                                this.columnLparNo,
                                this.columnHvmIP}, true));
                this.columnLparNo.AllowDBNull = false;
                this.columnHvmIP.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow NewDtLparRow() {
                return ((DtLparRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparRowChanged != null)) {
                    this.DtLparRowChanged(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparRowChanging != null)) {
                    this.DtLparRowChanging(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparRowDeleted != null)) {
                    this.DtLparRowDeleted(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparRowDeleting != null)) {
                    this.DtLparRowDeleting(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparRow(DtLparRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLparDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLparRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLpar.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLpar.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLpar.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                return this.IsNull(this.tableDtLpar.LparNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                this[this.tableDtLpar.LparNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtLpar.StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtLpar.StatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNull() {
                return this.IsNull(this.tableDtLpar.GroupColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNull() {
                this[this.tableDtLpar.GroupColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdleDetect {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.IdleDetectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'IdleDetect' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.IdleDetectColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Capping {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.CappingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'Capping' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.CappingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoAct {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.AutoActColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'AutoAct' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.AutoActColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelAC {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.SelACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'SelAC' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.SelACColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PreBoot {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.PreBootColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'PreBoot' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.PreBootColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VCom {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.VComColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'VCom' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.VComColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VComPort {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.VComPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'VComPort' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.VComPortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVComPortNull() {
                return this.IsNull(this.tableDtLpar.VComPortColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVComPortNull() {
                this[this.tableDtLpar.VComPortColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OsType {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.OsTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'OsType' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.OsTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IPAddress {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.IPAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'IPAddress' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.IPAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDtLpar.IPAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableDtLpar.IPAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserID {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.UserIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'UserID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.UserIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'Password' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.PasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FShutdown {
                get {
                    try {
                        return ((bool)(this[this.tableDtLpar.FShutdownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'FShutdown' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.FShutdownColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Generation {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.GenerationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'Generation' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.GenerationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EfiBootOrderPath {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.EfiBootOrderPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'EfiBootOrderPath' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.EfiBootOrderPathColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EfiPathUpdateTime {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.EfiPathUpdateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'EfiPathUpdateTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.EfiPathUpdateTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string iSCSIDataPath {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.iSCSIDataPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'iSCSIDataPath' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.iSCSIDataPathColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VNicDevType {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.VNicDevTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'VNicDevType' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.VNicDevTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MigrationDeny {
                get {
                    try {
                        return ((bool)(this[this.tableDtLpar.MigrationDenyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'MigrationDeny' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.MigrationDenyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MemNodeConf {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.MemNodeConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'MemNodeConf' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.MemNodeConfColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProcNodeConf {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.ProcNodeConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'ProcNodeConf' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.ProcNodeConfColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MemNode {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.MemNodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'MemNode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.MemNodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProcNode {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.ProcNodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'ProcNode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.ProcNodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UuID {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.UuIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'UuID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.UuIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Vtx {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.VtxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'Vtx' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.VtxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GuestNuma {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.GuestNumaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'GuestNuma' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.GuestNumaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdleMode {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.IdleModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'IdleMode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.IdleModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LparTimeZone {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.LparTimeZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLpar' にある列 'LparTimeZone' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.LparTimeZoneColumn] = value;
                }
            }

        }

        public partial class DtPhyCpuConfigDataTable : global::System.Data.TypedTableBase<DtPhyCpuConfigRow> {
            private global::System.Data.DataColumn columnThreadNo;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnSchedule;

            private global::System.Data.DataColumn columnFreq_GHz;

            private global::System.Data.DataColumn columnGroup;

            private global::System.Data.DataColumn columnRunStatus;

            private global::System.Data.DataColumn columnFreq;

            private global::System.Data.DataColumn columnNodeNo;

            private global::System.Data.DataColumn columnBladeNo;

            private global::System.Data.DataColumn columnDieNo;

            private global::System.Data.DataColumn columnCoreNo;

            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPCpuNo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ThreadNoColumn {
                get {
                    return this.columnThreadNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScheduleColumn {
                get {
                    return this.columnSchedule;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Freq_GHzColumn {
                get {
                    return this.columnFreq_GHz;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupColumn {
                get {
                    return this.columnGroup;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RunStatusColumn {
                get {
                    return this.columnRunStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreqColumn {
                get {
                    return this.columnFreq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeNoColumn {
                get {
                    return this.columnBladeNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DieNoColumn {
                get {
                    return this.columnDieNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoreNoColumn {
                get {
                    return this.columnCoreNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuNoColumn {
                get {
                    return this.columnPCpuNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRow this[int index] {
                get {
                    return ((DtPhyCpuConfigRow)(this.Rows[index]));
                }
            }

            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowChanging;

            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowChanged;

            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowDeleting;

            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigDataTable() {
                this.TableName = "DtPhyCpuConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyCpuConfigDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyCpuConfigDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyCpuConfigRow(DtPhyCpuConfigRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyCpuConfigDataTable cln = ((DtPhyCpuConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyCpuConfigDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnThreadNo = base.Columns["ThreadNo"];
                this.columnStatus = base.Columns["Status"];
                this.columnState = base.Columns["State"];
                this.columnSchedule = base.Columns["Schedule"];
                this.columnFreq_GHz = base.Columns["Freq_GHz"];
                this.columnGroup = base.Columns["Group"];
                this.columnRunStatus = base.Columns["RunStatus"];
                this.columnFreq = base.Columns["Freq"];
                this.columnNodeNo = base.Columns["NodeNo"];
                this.columnBladeNo = base.Columns["BladeNo"];
                this.columnDieNo = base.Columns["DieNo"];
                this.columnCoreNo = base.Columns["CoreNo"];
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPCpuNo = base.Columns["PCpuNo"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnThreadNo = new global::System.Data.DataColumn("ThreadNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThreadNo);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnSchedule = new global::System.Data.DataColumn("Schedule", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchedule);
                this.columnFreq_GHz = new global::System.Data.DataColumn("Freq_GHz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreq_GHz);
                this.columnGroup = new global::System.Data.DataColumn("Group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroup);
                this.columnRunStatus = new global::System.Data.DataColumn("RunStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRunStatus);
                this.columnFreq = new global::System.Data.DataColumn("Freq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreq);
                this.columnNodeNo = new global::System.Data.DataColumn("NodeNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeNo);
                this.columnBladeNo = new global::System.Data.DataColumn("BladeNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBladeNo);
                this.columnDieNo = new global::System.Data.DataColumn("DieNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDieNo);
                this.columnCoreNo = new global::System.Data.DataColumn("CoreNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoreNo);
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPCpuNo = new global::System.Data.DataColumn("PCpuNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCpuNo);
                this.columnThreadNo.DefaultValue = ((int)(0));
                this.columnStatus.DefaultValue = "";
                this.columnState.DefaultValue = "";
                this.columnSchedule.DefaultValue = "";
                this.columnFreq_GHz.DefaultValue = "";
                this.columnGroup.DefaultValue = "";
                this.columnRunStatus.DefaultValue = "";
                this.columnFreq.DefaultValue = "";
                this.columnNodeNo.DefaultValue = "";
                this.columnBladeNo.DefaultValue = ((int)(0));
                this.columnDieNo.DefaultValue = ((int)(0));
                this.columnCoreNo.DefaultValue = ((int)(0));
                this.columnHvmIP.DefaultValue = "";
                this.columnPCpuNo.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRow NewDtPhyCpuConfigRow() {
                return ((DtPhyCpuConfigRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyCpuConfigRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyCpuConfigRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyCpuConfigRowChanged != null)) {
                    this.DtPhyCpuConfigRowChanged(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyCpuConfigRowChanging != null)) {
                    this.DtPhyCpuConfigRowChanging(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyCpuConfigRowDeleted != null)) {
                    this.DtPhyCpuConfigRowDeleted(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyCpuConfigRowDeleting != null)) {
                    this.DtPhyCpuConfigRowDeleting(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyCpuConfigRow(DtPhyCpuConfigRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtPhyCpuConfigDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtPhyCpuConfigRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyCpuConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtPhyCpuConfig = ((DtPhyCpuConfigDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BladeNo {
                get {
                    try {
                        return ((int)(this[this.tableDtPhyCpuConfig.BladeNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtPhyCpuConfig' にある列 'BladeNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.BladeNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DieNo {
                get {
                    try {
                        return ((int)(this[this.tableDtPhyCpuConfig.DieNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtPhyCpuConfig' にある列 'DieNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.DieNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CoreNo {
                get {
                    try {
                        return ((int)(this[this.tableDtPhyCpuConfig.CoreNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtPhyCpuConfig' にある列 'CoreNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.CoreNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtPhyCpuConfig' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PCpuNo {
                get {
                    try {
                        return ((int)(this[this.tableDtPhyCpuConfig.PCpuNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtPhyCpuConfig' にある列 'PCpuNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.PCpuNoColumn] = value;
                }
            }

        }

        public partial class DtPhyIoDeviceDataTable : global::System.Data.TypedTableBase<DtPhyIoDeviceRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPciNo;

            private global::System.Data.DataColumn columnPortNo;

            private global::System.Data.DataColumn columnIoType;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnPCI_Seg;

            private global::System.Data.DataColumn columnPCI_Bus;

            private global::System.Data.DataColumn columnPCI_Dev;

            private global::System.Data.DataColumn columnPCI_Fnc;

            private global::System.Data.DataColumn columnVendorName;

            private global::System.Data.DataColumn columnDevName;

            private global::System.Data.DataColumn columnSchMode;

            private global::System.Data.DataColumn columnSNicNo;

            private global::System.Data.DataColumn columnPortID1;

            private global::System.Data.DataColumn columnPortID2;

            private global::System.Data.DataColumn columnFWVersion;

            private global::System.Data.DataColumn columnDevStatus;

            private global::System.Data.DataColumn columnSchCngStatus;

            private global::System.Data.DataColumn columnSegmentID;

            private global::System.Data.DataColumn columnVendorID;

            private global::System.Data.DataColumn columnDeviceID;

            private global::System.Data.DataColumn columnRevisionID;

            private global::System.Data.DataColumn columnSubsystemID;

            private global::System.Data.DataColumn columnVfMode;

            private global::System.Data.DataColumn columnVfVLanUndef;

            private global::System.Data.DataColumn columnVfVLanUntag;

            private global::System.Data.DataColumn columnVfVLanTag;

            private global::System.Data.DataColumn columnVfPrmThrough;

            private global::System.Data.DataColumn columnVfPrmRestrict;

            private global::System.Data.DataColumn columnVfMac;

            private global::System.Data.DataColumn columnVfTxRate;

            private global::System.Data.DataColumn columnVfTxRateMax;

            private global::System.Data.DataColumn columnVfTxRateMin;

            private global::System.Data.DataColumn columnVfTxRateStep;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IoTypeColumn {
                get {
                    return this.columnIoType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VendorNameColumn {
                get {
                    return this.columnVendorName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevNameColumn {
                get {
                    return this.columnDevName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModeColumn {
                get {
                    return this.columnSchMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SNicNoColumn {
                get {
                    return this.columnSNicNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortID1Column {
                get {
                    return this.columnPortID1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortID2Column {
                get {
                    return this.columnPortID2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FWVersionColumn {
                get {
                    return this.columnFWVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevStatusColumn {
                get {
                    return this.columnDevStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchCngStatusColumn {
                get {
                    return this.columnSchCngStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VendorIDColumn {
                get {
                    return this.columnVendorID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeviceIDColumn {
                get {
                    return this.columnDeviceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RevisionIDColumn {
                get {
                    return this.columnRevisionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubsystemIDColumn {
                get {
                    return this.columnSubsystemID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfModeColumn {
                get {
                    return this.columnVfMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanUndefColumn {
                get {
                    return this.columnVfVLanUndef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanUntagColumn {
                get {
                    return this.columnVfVLanUntag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanTagColumn {
                get {
                    return this.columnVfVLanTag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfPrmThroughColumn {
                get {
                    return this.columnVfPrmThrough;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfPrmRestrictColumn {
                get {
                    return this.columnVfPrmRestrict;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfMacColumn {
                get {
                    return this.columnVfMac;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateColumn {
                get {
                    return this.columnVfTxRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateMaxColumn {
                get {
                    return this.columnVfTxRateMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateMinColumn {
                get {
                    return this.columnVfTxRateMin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateStepColumn {
                get {
                    return this.columnVfTxRateStep;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow this[int index] {
                get {
                    return ((DtPhyIoDeviceRow)(this.Rows[index]));
                }
            }

            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowChanging;

            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowChanged;

            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowDeleting;

            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceDataTable() {
                this.TableName = "DtPhyIoDevice";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyIoDeviceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyIoDeviceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyIoDeviceRow(DtPhyIoDeviceRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow FindByHvmIPPciNoPortNo(string HvmIP, string PciNo, string PortNo) {
                return ((DtPhyIoDeviceRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            PciNo,
                            PortNo})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyIoDeviceDataTable cln = ((DtPhyIoDeviceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyIoDeviceDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPciNo = base.Columns["PciNo"];
                this.columnPortNo = base.Columns["PortNo"];
                this.columnIoType = base.Columns["IoType"];
                this.columnLocation = base.Columns["Location"];
                this.columnPCI_Seg = base.Columns["PCI_Seg"];
                this.columnPCI_Bus = base.Columns["PCI_Bus"];
                this.columnPCI_Dev = base.Columns["PCI_Dev"];
                this.columnPCI_Fnc = base.Columns["PCI_Fnc"];
                this.columnVendorName = base.Columns["VendorName"];
                this.columnDevName = base.Columns["DevName"];
                this.columnSchMode = base.Columns["SchMode"];
                this.columnSNicNo = base.Columns["SNicNo"];
                this.columnPortID1 = base.Columns["PortID1"];
                this.columnPortID2 = base.Columns["PortID2"];
                this.columnFWVersion = base.Columns["FWVersion"];
                this.columnDevStatus = base.Columns["DevStatus"];
                this.columnSchCngStatus = base.Columns["SchCngStatus"];
                this.columnSegmentID = base.Columns["SegmentID"];
                this.columnVendorID = base.Columns["VendorID"];
                this.columnDeviceID = base.Columns["DeviceID"];
                this.columnRevisionID = base.Columns["RevisionID"];
                this.columnSubsystemID = base.Columns["SubsystemID"];
                this.columnVfMode = base.Columns["VfMode"];
                this.columnVfVLanUndef = base.Columns["VfVLanUndef"];
                this.columnVfVLanUntag = base.Columns["VfVLanUntag"];
                this.columnVfVLanTag = base.Columns["VfVLanTag"];
                this.columnVfPrmThrough = base.Columns["VfPrmThrough"];
                this.columnVfPrmRestrict = base.Columns["VfPrmRestrict"];
                this.columnVfMac = base.Columns["VfMac"];
                this.columnVfTxRate = base.Columns["VfTxRate"];
                this.columnVfTxRateMax = base.Columns["VfTxRateMax"];
                this.columnVfTxRateMin = base.Columns["VfTxRateMin"];
                this.columnVfTxRateStep = base.Columns["VfTxRateStep"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPciNo = new global::System.Data.DataColumn("PciNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPciNo);
                this.columnPortNo = new global::System.Data.DataColumn("PortNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortNo);
                this.columnIoType = new global::System.Data.DataColumn("IoType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIoType);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnPCI_Seg = new global::System.Data.DataColumn("PCI_Seg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Seg);
                this.columnPCI_Bus = new global::System.Data.DataColumn("PCI_Bus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Bus);
                this.columnPCI_Dev = new global::System.Data.DataColumn("PCI_Dev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Dev);
                this.columnPCI_Fnc = new global::System.Data.DataColumn("PCI_Fnc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Fnc);
                this.columnVendorName = new global::System.Data.DataColumn("VendorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendorName);
                this.columnDevName = new global::System.Data.DataColumn("DevName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevName);
                this.columnSchMode = new global::System.Data.DataColumn("SchMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchMode);
                this.columnSNicNo = new global::System.Data.DataColumn("SNicNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSNicNo);
                this.columnPortID1 = new global::System.Data.DataColumn("PortID1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortID1);
                this.columnPortID2 = new global::System.Data.DataColumn("PortID2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortID2);
                this.columnFWVersion = new global::System.Data.DataColumn("FWVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFWVersion);
                this.columnDevStatus = new global::System.Data.DataColumn("DevStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevStatus);
                this.columnSchCngStatus = new global::System.Data.DataColumn("SchCngStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchCngStatus);
                this.columnSegmentID = new global::System.Data.DataColumn("SegmentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSegmentID);
                this.columnVendorID = new global::System.Data.DataColumn("VendorID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendorID);
                this.columnDeviceID = new global::System.Data.DataColumn("DeviceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeviceID);
                this.columnRevisionID = new global::System.Data.DataColumn("RevisionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRevisionID);
                this.columnSubsystemID = new global::System.Data.DataColumn("SubsystemID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubsystemID);
                this.columnVfMode = new global::System.Data.DataColumn("VfMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfMode);
                this.columnVfVLanUndef = new global::System.Data.DataColumn("VfVLanUndef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfVLanUndef);
                this.columnVfVLanUntag = new global::System.Data.DataColumn("VfVLanUntag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfVLanUntag);
                this.columnVfVLanTag = new global::System.Data.DataColumn("VfVLanTag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfVLanTag);
                this.columnVfPrmThrough = new global::System.Data.DataColumn("VfPrmThrough", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfPrmThrough);
                this.columnVfPrmRestrict = new global::System.Data.DataColumn("VfPrmRestrict", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfPrmRestrict);
                this.columnVfMac = new global::System.Data.DataColumn("VfMac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfMac);
                this.columnVfTxRate = new global::System.Data.DataColumn("VfTxRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfTxRate);
                this.columnVfTxRateMax = new global::System.Data.DataColumn("VfTxRateMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfTxRateMax);
                this.columnVfTxRateMin = new global::System.Data.DataColumn("VfTxRateMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfTxRateMin);
                this.columnVfTxRateStep = new global::System.Data.DataColumn("VfTxRateStep", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfTxRateStep);
                this.columnIoType.DefaultValue = "";
                this.columnLocation.DefaultValue = "";
                this.columnPCI_Seg.DefaultValue = "";
                this.columnPCI_Bus.DefaultValue = "";
                this.columnPCI_Dev.DefaultValue = "";
                this.columnPCI_Fnc.DefaultValue = "";
                this.columnVendorName.DefaultValue = "";
                this.columnDevName.DefaultValue = "";
                this.columnSchMode.DefaultValue = "";
                this.columnSNicNo.DefaultValue = "";
                this.columnPortID1.DefaultValue = "";
                this.columnPortID2.DefaultValue = "";
                this.columnFWVersion.DefaultValue = "";
                this.columnDevStatus.DefaultValue = "";
                this.columnSchCngStatus.DefaultValue = "";
                this.columnSegmentID.DefaultValue = "";
                this.columnVendorID.DefaultValue = "";
                this.columnDeviceID.DefaultValue = "";
                this.columnRevisionID.DefaultValue = "";
                this.columnSubsystemID.DefaultValue = "";
                this.columnVfMode.DefaultValue = "";
                this.columnVfVLanUndef.DefaultValue = "";
                this.columnVfVLanUntag.DefaultValue = "";
                this.columnVfVLanTag.DefaultValue = "";
                this.columnVfPrmThrough.DefaultValue = "";
                this.columnVfPrmRestrict.DefaultValue = "";
                this.columnVfMac.DefaultValue = "";
                this.columnVfTxRate.DefaultValue = "";
                this.columnVfTxRateMax.DefaultValue = "";
                this.columnVfTxRateMin.DefaultValue = "";
                this.columnVfTxRateStep.DefaultValue = "";
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DtPhyIoDeviceKey1", new global::System.Data.DataColumn[] {
                                this.columnHvmIP,
                                this.columnPciNo,
                                this.columnPortNo}, true));
                this.columnHvmIP.AllowDBNull = false;
                this.columnPciNo.AllowDBNull = false;
                this.columnPortNo.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow NewDtPhyIoDeviceRow() {
                return ((DtPhyIoDeviceRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyIoDeviceRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyIoDeviceRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyIoDeviceRowChanged != null)) {
                    this.DtPhyIoDeviceRowChanged(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyIoDeviceRowChanging != null)) {
                    this.DtPhyIoDeviceRowChanging(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyIoDeviceRowDeleted != null)) {
                    this.DtPhyIoDeviceRowDeleted(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyIoDeviceRowDeleting != null)) {
                    this.DtPhyIoDeviceRowDeleting(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyIoDeviceRow(DtPhyIoDeviceRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtPhyIoDeviceDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtPhyIoDeviceRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyIoDevice.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegmentIDNull() {
                return this.IsNull(this.tableDtPhyIoDevice.SegmentIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegmentIDNull() {
                this[this.tableDtPhyIoDevice.SegmentIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVfModeNull() {
                return this.IsNull(this.tableDtPhyIoDevice.VfModeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVfModeNull() {
                this[this.tableDtPhyIoDevice.VfModeColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtChassisDataTable : global::System.Data.TypedTableBase<DtChassisRow> {
            private global::System.Data.DataColumn columnChassis_SerialNumber;

            private global::System.Data.DataColumn columnChassisID;

            private global::System.Data.DataColumn columnType;

            private global::System.Data.DataColumn columnSvpIpAddr;

            private global::System.Data.DataColumn columnMaxBladeCount;

            private global::System.Data.DataColumn columnPowerStatus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Chassis_SerialNumberColumn {
                get {
                    return this.columnChassis_SerialNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChassisIDColumn {
                get {
                    return this.columnChassisID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SvpIpAddrColumn {
                get {
                    return this.columnSvpIpAddr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxBladeCountColumn {
                get {
                    return this.columnMaxBladeCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PowerStatusColumn {
                get {
                    return this.columnPowerStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow this[int index] {
                get {
                    return ((DtChassisRow)(this.Rows[index]));
                }
            }

            public event DtChassisRowChangeEventHandler DtChassisRowChanging;

            public event DtChassisRowChangeEventHandler DtChassisRowChanged;

            public event DtChassisRowChangeEventHandler DtChassisRowDeleting;

            public event DtChassisRowChangeEventHandler DtChassisRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisDataTable() {
                this.TableName = "DtChassis";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtChassisDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtChassisDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtChassisRow(DtChassisRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow FindByChassis_SerialNumber(string Chassis_SerialNumber) {
                return ((DtChassisRow)(this.Rows.Find(new object[] {
                            Chassis_SerialNumber})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtChassisDataTable cln = ((DtChassisDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtChassisDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnChassis_SerialNumber = base.Columns["Chassis_SerialNumber"];
                this.columnChassisID = base.Columns["ChassisID"];
                this.columnType = base.Columns["Type"];
                this.columnSvpIpAddr = base.Columns["SvpIpAddr"];
                this.columnMaxBladeCount = base.Columns["MaxBladeCount"];
                this.columnPowerStatus = base.Columns["PowerStatus"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnChassis_SerialNumber = new global::System.Data.DataColumn("Chassis_SerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChassis_SerialNumber);
                this.columnChassisID = new global::System.Data.DataColumn("ChassisID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChassisID);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnSvpIpAddr = new global::System.Data.DataColumn("SvpIpAddr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSvpIpAddr);
                this.columnMaxBladeCount = new global::System.Data.DataColumn("MaxBladeCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxBladeCount);
                this.columnPowerStatus = new global::System.Data.DataColumn("PowerStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPowerStatus);
                this.columnChassisID.DefaultValue = "";
                this.columnType.DefaultValue = "";
                this.columnSvpIpAddr.DefaultValue = "";
                this.columnMaxBladeCount.DefaultValue = ((int)(0));
                this.columnPowerStatus.DefaultValue = "";
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DtChassisKey1", new global::System.Data.DataColumn[] {
                                this.columnChassis_SerialNumber}, true));
                this.columnChassis_SerialNumber.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow NewDtChassisRow() {
                return ((DtChassisRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtChassisRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtChassisRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtChassisRowChanged != null)) {
                    this.DtChassisRowChanged(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtChassisRowChanging != null)) {
                    this.DtChassisRowChanging(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtChassisRowDeleted != null)) {
                    this.DtChassisRowDeleted(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtChassisRowDeleting != null)) {
                    this.DtChassisRowDeleting(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtChassisRow(DtChassisRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtChassisDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtChassisRow : global::System.Data.DataRow {
            private DtChassisDataTable tableDtChassis;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtChassisRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtChassis = ((DtChassisDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Chassis_SerialNumber {
                get {
                    try {
                        return ((string)(this[this.tableDtChassis.Chassis_SerialNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'Chassis_SerialNumber' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.Chassis_SerialNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChassisID {
                get {
                    try {
                        return ((string)(this[this.tableDtChassis.ChassisIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'ChassisID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.ChassisIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableDtChassis.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'Type' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SvpIpAddr {
                get {
                    try {
                        return ((string)(this[this.tableDtChassis.SvpIpAddrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'SvpIpAddr' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.SvpIpAddrColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxBladeCount {
                get {
                    try {
                        return ((int)(this[this.tableDtChassis.MaxBladeCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'MaxBladeCount' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.MaxBladeCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PowerStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtChassis.PowerStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtChassis' にある列 'PowerStatus' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtChassis.PowerStatusColumn] = value;
                }
            }

        }

        public partial class DtVfcAssignDataTable : global::System.Data.TypedTableBase<DtVfcAssignRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPciNo;

            private global::System.Data.DataColumn columnPortNo;

            private global::System.Data.DataColumn columnVfcID;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnSchMod;

            private global::System.Data.DataColumn columnWWPN;

            private global::System.Data.DataColumn columnWWNN;

            private global::System.Data.DataColumn columnPortStatus;

            private global::System.Data.DataColumn columnRemoveStatus;

            private global::System.Data.DataColumn columnMgWWPN;

            private global::System.Data.DataColumn columnMgWWNN;

            private global::System.Data.DataColumn columnDriverSupportBit;

            private global::System.Data.DataColumn columnWwnStatus;

            private global::System.Data.DataColumn columnWwnStatusCode;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcIDColumn {
                get {
                    return this.columnVfcID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModColumn {
                get {
                    return this.columnSchMod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWPNColumn {
                get {
                    return this.columnWWPN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWNNColumn {
                get {
                    return this.columnWWNN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortStatusColumn {
                get {
                    return this.columnPortStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MgWWPNColumn {
                get {
                    return this.columnMgWWPN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MgWWNNColumn {
                get {
                    return this.columnMgWWNN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DriverSupportBitColumn {
                get {
                    return this.columnDriverSupportBit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnStatusColumn {
                get {
                    return this.columnWwnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnStatusCodeColumn {
                get {
                    return this.columnWwnStatusCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRow this[int index] {
                get {
                    return ((DtVfcAssignRow)(this.Rows[index]));
                }
            }

            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowChanging;

            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowChanged;

            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowDeleting;

            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignDataTable() {
                this.TableName = "DtVfcAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVfcAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVfcAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVfcAssignRow(DtVfcAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVfcAssignDataTable cln = ((DtVfcAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVfcAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPciNo = base.Columns["PciNo"];
                this.columnPortNo = base.Columns["PortNo"];
                this.columnVfcID = base.Columns["VfcID"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnLocation = base.Columns["Location"];
                this.columnSchMod = base.Columns["SchMod"];
                this.columnWWPN = base.Columns["WWPN"];
                this.columnWWNN = base.Columns["WWNN"];
                this.columnPortStatus = base.Columns["PortStatus"];
                this.columnRemoveStatus = base.Columns["RemoveStatus"];
                this.columnMgWWPN = base.Columns["MgWWPN"];
                this.columnMgWWNN = base.Columns["MgWWNN"];
                this.columnDriverSupportBit = base.Columns["DriverSupportBit"];
                this.columnWwnStatus = base.Columns["WwnStatus"];
                this.columnWwnStatusCode = base.Columns["WwnStatusCode"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPciNo = new global::System.Data.DataColumn("PciNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPciNo);
                this.columnPortNo = new global::System.Data.DataColumn("PortNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortNo);
                this.columnVfcID = new global::System.Data.DataColumn("VfcID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfcID);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnSchMod = new global::System.Data.DataColumn("SchMod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchMod);
                this.columnWWPN = new global::System.Data.DataColumn("WWPN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWWPN);
                this.columnWWNN = new global::System.Data.DataColumn("WWNN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWWNN);
                this.columnPortStatus = new global::System.Data.DataColumn("PortStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortStatus);
                this.columnRemoveStatus = new global::System.Data.DataColumn("RemoveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemoveStatus);
                this.columnMgWWPN = new global::System.Data.DataColumn("MgWWPN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMgWWPN);
                this.columnMgWWNN = new global::System.Data.DataColumn("MgWWNN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMgWWNN);
                this.columnDriverSupportBit = new global::System.Data.DataColumn("DriverSupportBit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverSupportBit);
                this.columnWwnStatus = new global::System.Data.DataColumn("WwnStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnStatus);
                this.columnWwnStatusCode = new global::System.Data.DataColumn("WwnStatusCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnStatusCode);
                this.columnHvmIP.DefaultValue = "";
                this.columnPciNo.DefaultValue = "";
                this.columnPortNo.DefaultValue = "";
                this.columnVfcID.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnLocation.DefaultValue = "";
                this.columnSchMod.DefaultValue = "";
                this.columnWWPN.DefaultValue = "";
                this.columnWWNN.DefaultValue = "";
                this.columnPortStatus.DefaultValue = "";
                this.columnRemoveStatus.DefaultValue = "";
                this.columnMgWWPN.DefaultValue = "";
                this.columnMgWWNN.DefaultValue = "";
                this.columnDriverSupportBit.DefaultValue = "";
                this.columnWwnStatus.DefaultValue = "";
                this.columnWwnStatusCode.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRow NewDtVfcAssignRow() {
                return ((DtVfcAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVfcAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVfcAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVfcAssignRowChanged != null)) {
                    this.DtVfcAssignRowChanged(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVfcAssignRowChanging != null)) {
                    this.DtVfcAssignRowChanging(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVfcAssignRowDeleted != null)) {
                    this.DtVfcAssignRowDeleted(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVfcAssignRowDeleting != null)) {
                    this.DtVfcAssignRowDeleting(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVfcAssignRow(DtVfcAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtVfcAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtVfcAssignRow : global::System.Data.DataRow {
            private DtVfcAssignDataTable tableDtVfcAssign;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVfcAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVfcAssign = ((DtVfcAssignDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVfcAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PciNo {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.PciNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'PciNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.PciNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortNo {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.PortNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'PortNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.PortNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfcID {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.VfcIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'VfcID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.VfcIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    try {
                        return ((int)(this[this.tableDtVfcAssign.LparNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'LparNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.LparNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVfcAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVfcAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'Location' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.LocationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableDtVfcAssign.LocationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableDtVfcAssign.LocationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SchMod {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.SchModColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'SchMod' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.SchModColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WWPN {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.WWPNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'WWPN' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.WWPNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WWNN {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.WWNNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'WWNN' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.WWNNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.PortStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'PortStatus' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.PortStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RemoveStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.RemoveStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'RemoveStatus' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.RemoveStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemoveStatusNull() {
                return this.IsNull(this.tableDtVfcAssign.RemoveStatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemoveStatusNull() {
                this[this.tableDtVfcAssign.RemoveStatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MgWWPN {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.MgWWPNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'MgWWPN' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.MgWWPNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MgWWNN {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.MgWWNNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'MgWWNN' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.MgWWNNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DriverSupportBit {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.DriverSupportBitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'DriverSupportBit' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.DriverSupportBitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WwnStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.WwnStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'WwnStatus' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.WwnStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WwnStatusCode {
                get {
                    try {
                        return ((string)(this[this.tableDtVfcAssign.WwnStatusCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVfcAssign' にある列 'WwnStatusCode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVfcAssign.WwnStatusCodeColumn] = value;
                }
            }

        }

        public partial class DtVNicAssignDataTable : global::System.Data.TypedTableBase<DtVNicAssignRow> {
            private global::System.Data.DataColumn columnSegmentID;

            private global::System.Data.DataColumn columnMAC;

            private global::System.Data.DataColumn columnVLanMode;

            private global::System.Data.DataColumn columnVLanIDs;

            private global::System.Data.DataColumn columnPromiscuous;

            private global::System.Data.DataColumn columnRemoveStatus;

            private global::System.Data.DataColumn columnVfMode;

            private global::System.Data.DataColumn columnPcp;

            private global::System.Data.DataColumn columnTxRate;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnVNicNum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanModeColumn {
                get {
                    return this.columnVLanMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanIDsColumn {
                get {
                    return this.columnVLanIDs;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PromiscuousColumn {
                get {
                    return this.columnPromiscuous;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfModeColumn {
                get {
                    return this.columnVfMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PcpColumn {
                get {
                    return this.columnPcp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TxRateColumn {
                get {
                    return this.columnTxRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicNumColumn {
                get {
                    return this.columnVNicNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRow this[int index] {
                get {
                    return ((DtVNicAssignRow)(this.Rows[index]));
                }
            }

            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowChanging;

            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowChanged;

            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowDeleting;

            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignDataTable() {
                this.TableName = "DtVNicAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicAssignRow(DtVNicAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicAssignDataTable cln = ((DtVNicAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSegmentID = base.Columns["SegmentID"];
                this.columnMAC = base.Columns["MAC"];
                this.columnVLanMode = base.Columns["VLanMode"];
                this.columnVLanIDs = base.Columns["VLanIDs"];
                this.columnPromiscuous = base.Columns["Promiscuous"];
                this.columnRemoveStatus = base.Columns["RemoveStatus"];
                this.columnVfMode = base.Columns["VfMode"];
                this.columnPcp = base.Columns["Pcp"];
                this.columnTxRate = base.Columns["TxRate"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnVNicNum = base.Columns["VNicNum"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSegmentID = new global::System.Data.DataColumn("SegmentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSegmentID);
                this.columnMAC = new global::System.Data.DataColumn("MAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC);
                this.columnVLanMode = new global::System.Data.DataColumn("VLanMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLanMode);
                this.columnVLanIDs = new global::System.Data.DataColumn("VLanIDs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLanIDs);
                this.columnPromiscuous = new global::System.Data.DataColumn("Promiscuous", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromiscuous);
                this.columnRemoveStatus = new global::System.Data.DataColumn("RemoveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemoveStatus);
                this.columnVfMode = new global::System.Data.DataColumn("VfMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfMode);
                this.columnPcp = new global::System.Data.DataColumn("Pcp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPcp);
                this.columnTxRate = new global::System.Data.DataColumn("TxRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTxRate);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnVNicNum = new global::System.Data.DataColumn("VNicNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVNicNum);
                this.columnSegmentID.DefaultValue = "";
                this.columnMAC.DefaultValue = "";
                this.columnVLanMode.DefaultValue = "";
                this.columnVLanIDs.DefaultValue = "";
                this.columnPromiscuous.DefaultValue = "";
                this.columnRemoveStatus.DefaultValue = "";
                this.columnVfMode.DefaultValue = "";
                this.columnPcp.DefaultValue = "";
                this.columnTxRate.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnHvmIP.DefaultValue = "";
                this.columnVNicNum.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRow NewDtVNicAssignRow() {
                return ((DtVNicAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicAssignRowChanged != null)) {
                    this.DtVNicAssignRowChanged(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicAssignRowChanging != null)) {
                    this.DtVNicAssignRowChanging(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicAssignRowDeleted != null)) {
                    this.DtVNicAssignRowDeleted(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicAssignRowDeleting != null)) {
                    this.DtVNicAssignRowDeleting(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicAssignRow(DtVNicAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtVNicAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtVNicAssignRow : global::System.Data.DataRow {
            private DtVNicAssignDataTable tableDtVNicAssign;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVNicAssign = ((DtVNicAssignDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SegmentID {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.SegmentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'SegmentID' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.SegmentIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MAC {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.MACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'MAC' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.MACColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VLanMode {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.VLanModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'VLanMode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.VLanModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VLanIDs {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.VLanIDsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'VLanIDs' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.VLanIDsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Promiscuous {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.PromiscuousColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'Promiscuous' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.PromiscuousColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RemoveStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.RemoveStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'RemoveStatus' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.RemoveStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfMode {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.VfModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'VfMode' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.VfModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pcp {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.PcpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'Pcp' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.PcpColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TxRate {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.TxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'TxRate' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.TxRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    try {
                        return ((int)(this[this.tableDtVNicAssign.LparNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'LparNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.LparNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVNicAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVNicAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VNicNum {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAssign.VNicNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVNicAssign' にある列 'VNicNum' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAssign.VNicNumColumn] = value;
                }
            }

        }

        public partial class DtVNicSegmentDataTable : global::System.Data.TypedTableBase<DtVNicSegmentRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnSegmentID;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnSegFilter;

            private global::System.Data.DataColumn columnSegPortStatus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegFilterColumn {
                get {
                    return this.columnSegFilter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegPortStatusColumn {
                get {
                    return this.columnSegPortStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow this[int index] {
                get {
                    return ((DtVNicSegmentRow)(this.Rows[index]));
                }
            }

            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowChanging;

            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowChanged;

            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowDeleting;

            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentDataTable() {
                this.TableName = "DtVNicSegment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicSegmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicSegmentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicSegmentRow(DtVNicSegmentRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow FindByHvmIPSegmentID(string HvmIP, string SegmentID) {
                return ((DtVNicSegmentRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            SegmentID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicSegmentDataTable cln = ((DtVNicSegmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicSegmentDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnSegmentID = base.Columns["SegmentID"];
                this.columnStatus = base.Columns["Status"];
                this.columnSegFilter = base.Columns["SegFilter"];
                this.columnSegPortStatus = base.Columns["SegPortStatus"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnSegmentID = new global::System.Data.DataColumn("SegmentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSegmentID);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnSegFilter = new global::System.Data.DataColumn("SegFilter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSegFilter);
                this.columnSegPortStatus = new global::System.Data.DataColumn("SegPortStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSegPortStatus);
                this.columnStatus.DefaultValue = "";
                this.columnSegFilter.DefaultValue = "";
                this.columnSegPortStatus.DefaultValue = "";
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DtVNicSegmentKey1", new global::System.Data.DataColumn[] {
                                this.columnHvmIP,
                                this.columnSegmentID}, true));
                this.columnHvmIP.AllowDBNull = false;
                this.columnSegmentID.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow NewDtVNicSegmentRow() {
                return ((DtVNicSegmentRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicSegmentRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicSegmentRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicSegmentRowChanged != null)) {
                    this.DtVNicSegmentRowChanged(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicSegmentRowChanging != null)) {
                    this.DtVNicSegmentRowChanging(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicSegmentRowDeleted != null)) {
                    this.DtVNicSegmentRowDeleted(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicSegmentRowDeleting != null)) {
                    this.DtVNicSegmentRowDeleting(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicSegmentRow(DtVNicSegmentRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtVNicSegmentDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtVNicSegmentRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicSegment.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegmentIDNull() {
                return this.IsNull(this.tableDtVNicSegment.SegmentIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegmentIDNull() {
                this[this.tableDtVNicSegment.SegmentIDColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtPhyIoAssignDataTable : global::System.Data.TypedTableBase<DtPhyIoAssignRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPciNo;

            private global::System.Data.DataColumn columnPortNo;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnAssignStatus;

            private global::System.Data.DataColumn columnRemoveStatus;

            private global::System.Data.DataColumn columnStatusEx;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignStatusColumn {
                get {
                    return this.columnAssignStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusExColumn {
                get {
                    return this.columnStatusEx;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow this[int index] {
                get {
                    return ((DtPhyIoAssignRow)(this.Rows[index]));
                }
            }

            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowChanging;

            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowChanged;

            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowDeleting;

            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignDataTable() {
                this.TableName = "DtPhyIoAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyIoAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyIoAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyIoAssignRow(DtPhyIoAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow FindByHvmIPPciNoPortNoLparNo(string HvmIP, string PciNo, string PortNo, int LparNo) {
                return ((DtPhyIoAssignRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            PciNo,
                            PortNo,
                            LparNo})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyIoAssignDataTable cln = ((DtPhyIoAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyIoAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPciNo = base.Columns["PciNo"];
                this.columnPortNo = base.Columns["PortNo"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnAssignStatus = base.Columns["AssignStatus"];
                this.columnRemoveStatus = base.Columns["RemoveStatus"];
                this.columnStatusEx = base.Columns["StatusEx"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPciNo = new global::System.Data.DataColumn("PciNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPciNo);
                this.columnPortNo = new global::System.Data.DataColumn("PortNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortNo);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnAssignStatus = new global::System.Data.DataColumn("AssignStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignStatus);
                this.columnRemoveStatus = new global::System.Data.DataColumn("RemoveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemoveStatus);
                this.columnStatusEx = new global::System.Data.DataColumn("StatusEx", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusEx);
                this.columnAssignStatus.DefaultValue = "";
                this.columnRemoveStatus.DefaultValue = "";
                this.columnStatusEx.DefaultValue = "";
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DtPhyIoAssignKey1", new global::System.Data.DataColumn[] {
                                this.columnHvmIP,
                                this.columnPciNo,
                                this.columnPortNo,
                                this.columnLparNo}, true));
                this.columnHvmIP.AllowDBNull = false;
                this.columnPciNo.AllowDBNull = false;
                this.columnPortNo.AllowDBNull = false;
                this.columnLparNo.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow NewDtPhyIoAssignRow() {
                return ((DtPhyIoAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyIoAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyIoAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyIoAssignRowChanged != null)) {
                    this.DtPhyIoAssignRowChanged(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyIoAssignRowChanging != null)) {
                    this.DtPhyIoAssignRowChanging(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyIoAssignRowDeleted != null)) {
                    this.DtPhyIoAssignRowDeleted(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyIoAssignRowDeleting != null)) {
                    this.DtPhyIoAssignRowDeleting(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyIoAssignRow(DtPhyIoAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtPhyIoAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtPhyIoAssignRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyIoAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtPhyIoAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtPhyIoAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparIpDataTable : global::System.Data.TypedTableBase<DtLparIpRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnPCI_Seg;

            private global::System.Data.DataColumn columnPCI_Bus;

            private global::System.Data.DataColumn columnPCI_Dev;

            private global::System.Data.DataColumn columnPCI_Fnc;

            private global::System.Data.DataColumn columnMAC;

            private global::System.Data.DataColumn columnIPAddress;

            private global::System.Data.DataColumn columnSubMask;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRow this[int index] {
                get {
                    return ((DtLparIpRow)(this.Rows[index]));
                }
            }

            public event DtLparIpRowChangeEventHandler DtLparIpRowChanging;

            public event DtLparIpRowChangeEventHandler DtLparIpRowChanged;

            public event DtLparIpRowChangeEventHandler DtLparIpRowDeleting;

            public event DtLparIpRowChangeEventHandler DtLparIpRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpDataTable() {
                this.TableName = "DtLparIp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparIpDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparIpDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparIpRow(DtLparIpRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparIpDataTable cln = ((DtLparIpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparIpDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnPCI_Seg = base.Columns["PCI_Seg"];
                this.columnPCI_Bus = base.Columns["PCI_Bus"];
                this.columnPCI_Dev = base.Columns["PCI_Dev"];
                this.columnPCI_Fnc = base.Columns["PCI_Fnc"];
                this.columnMAC = base.Columns["MAC"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnSubMask = base.Columns["SubMask"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnPCI_Seg = new global::System.Data.DataColumn("PCI_Seg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Seg);
                this.columnPCI_Bus = new global::System.Data.DataColumn("PCI_Bus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Bus);
                this.columnPCI_Dev = new global::System.Data.DataColumn("PCI_Dev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Dev);
                this.columnPCI_Fnc = new global::System.Data.DataColumn("PCI_Fnc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Fnc);
                this.columnMAC = new global::System.Data.DataColumn("MAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC);
                this.columnIPAddress = new global::System.Data.DataColumn("IPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnSubMask = new global::System.Data.DataColumn("SubMask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubMask);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnPCI_Seg.DefaultValue = "";
                this.columnPCI_Bus.DefaultValue = "";
                this.columnPCI_Dev.DefaultValue = "";
                this.columnPCI_Fnc.DefaultValue = "";
                this.columnMAC.DefaultValue = "";
                this.columnIPAddress.DefaultValue = "";
                this.columnSubMask.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRow NewDtLparIpRow() {
                return ((DtLparIpRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparIpRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparIpRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparIpRowChanged != null)) {
                    this.DtLparIpRowChanged(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparIpRowChanging != null)) {
                    this.DtLparIpRowChanging(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparIpRowDeleted != null)) {
                    this.DtLparIpRowDeleted(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparIpRowDeleting != null)) {
                    this.DtLparIpRowDeleting(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparIpRow(DtLparIpRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLparIpDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLparIpRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparIp.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparIp.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparIp.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_SegNull() {
                return this.IsNull(this.tableDtLparIp.PCI_SegColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_SegNull() {
                this[this.tableDtLparIp.PCI_SegColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_BusNull() {
                return this.IsNull(this.tableDtLparIp.PCI_BusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_BusNull() {
                this[this.tableDtLparIp.PCI_BusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_DevNull() {
                return this.IsNull(this.tableDtLparIp.PCI_DevColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_DevNull() {
                this[this.tableDtLparIp.PCI_DevColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_FncNull() {
                return this.IsNull(this.tableDtLparIp.PCI_FncColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_FncNull() {
                this[this.tableDtLparIp.PCI_FncColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtFwVersionDataTable : global::System.Data.TypedTableBase<DtFwVersionRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnFwName;

            private global::System.Data.DataColumn columnVersion;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwNameColumn {
                get {
                    return this.columnFwName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRow this[int index] {
                get {
                    return ((DtFwVersionRow)(this.Rows[index]));
                }
            }

            public event DtFwVersionRowChangeEventHandler DtFwVersionRowChanging;

            public event DtFwVersionRowChangeEventHandler DtFwVersionRowChanged;

            public event DtFwVersionRowChangeEventHandler DtFwVersionRowDeleting;

            public event DtFwVersionRowChangeEventHandler DtFwVersionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionDataTable() {
                this.TableName = "DtFwVersion";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtFwVersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtFwVersionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtFwVersionRow(DtFwVersionRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtFwVersionDataTable cln = ((DtFwVersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtFwVersionDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnFwName = base.Columns["FwName"];
                this.columnVersion = base.Columns["Version"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnFwName = new global::System.Data.DataColumn("FwName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFwName);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnHvmIP.DefaultValue = "";
                this.columnFwName.DefaultValue = "";
                this.columnVersion.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRow NewDtFwVersionRow() {
                return ((DtFwVersionRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtFwVersionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtFwVersionRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtFwVersionRowChanged != null)) {
                    this.DtFwVersionRowChanged(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtFwVersionRowChanging != null)) {
                    this.DtFwVersionRowChanging(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtFwVersionRowDeleted != null)) {
                    this.DtFwVersionRowDeleted(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtFwVersionRowDeleting != null)) {
                    this.DtFwVersionRowDeleting(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtFwVersionRow(DtFwVersionRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtFwVersionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtFwVersionRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtFwVersion.HvmIPColumn);
            }

        }

        public partial class DtProcGroupDataTable : global::System.Data.TypedTableBase<DtProcGroupRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnGroupNo;

            private global::System.Data.DataColumn columnGroupName;

            private global::System.Data.DataColumn columnTotalCore;

            private global::System.Data.DataColumn columnShrCore;

            private global::System.Data.DataColumn columnDedCore;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupNoColumn {
                get {
                    return this.columnGroupNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupNameColumn {
                get {
                    return this.columnGroupName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalCoreColumn {
                get {
                    return this.columnTotalCore;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShrCoreColumn {
                get {
                    return this.columnShrCore;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DedCoreColumn {
                get {
                    return this.columnDedCore;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRow this[int index] {
                get {
                    return ((DtProcGroupRow)(this.Rows[index]));
                }
            }

            public event DtProcGroupRowChangeEventHandler DtProcGroupRowChanging;

            public event DtProcGroupRowChangeEventHandler DtProcGroupRowChanged;

            public event DtProcGroupRowChangeEventHandler DtProcGroupRowDeleting;

            public event DtProcGroupRowChangeEventHandler DtProcGroupRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupDataTable() {
                this.TableName = "DtProcGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtProcGroupDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtProcGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtProcGroupRow(DtProcGroupRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtProcGroupDataTable cln = ((DtProcGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtProcGroupDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnGroupNo = base.Columns["GroupNo"];
                this.columnGroupName = base.Columns["GroupName"];
                this.columnTotalCore = base.Columns["TotalCore"];
                this.columnShrCore = base.Columns["ShrCore"];
                this.columnDedCore = base.Columns["DedCore"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnGroupNo = new global::System.Data.DataColumn("GroupNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupNo);
                this.columnGroupName = new global::System.Data.DataColumn("GroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupName);
                this.columnTotalCore = new global::System.Data.DataColumn("TotalCore", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalCore);
                this.columnShrCore = new global::System.Data.DataColumn("ShrCore", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShrCore);
                this.columnDedCore = new global::System.Data.DataColumn("DedCore", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDedCore);
                this.columnHvmIP.DefaultValue = "";
                this.columnGroupNo.DefaultValue = "";
                this.columnGroupName.DefaultValue = "";
                this.columnTotalCore.DefaultValue = ((int)(0));
                this.columnShrCore.DefaultValue = ((int)(0));
                this.columnDedCore.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRow NewDtProcGroupRow() {
                return ((DtProcGroupRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtProcGroupRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtProcGroupRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtProcGroupRowChanged != null)) {
                    this.DtProcGroupRowChanged(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtProcGroupRowChanging != null)) {
                    this.DtProcGroupRowChanging(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtProcGroupRowDeleted != null)) {
                    this.DtProcGroupRowDeleted(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtProcGroupRowDeleting != null)) {
                    this.DtProcGroupRowDeleting(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtProcGroupRow(DtProcGroupRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtProcGroupDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtProcGroupRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtProcGroup.HvmIPColumn);
            }

        }

        public partial class DtMemAssignDataTable : global::System.Data.TypedTableBase<DtMemAssignRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnOrgAddress;

            private global::System.Data.DataColumn columnMemSize;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnNodeNo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgAddressColumn {
                get {
                    return this.columnOrgAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemSizeColumn {
                get {
                    return this.columnMemSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRow this[int index] {
                get {
                    return ((DtMemAssignRow)(this.Rows[index]));
                }
            }

            public event DtMemAssignRowChangeEventHandler DtMemAssignRowChanging;

            public event DtMemAssignRowChangeEventHandler DtMemAssignRowChanged;

            public event DtMemAssignRowChangeEventHandler DtMemAssignRowDeleting;

            public event DtMemAssignRowChangeEventHandler DtMemAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignDataTable() {
                this.TableName = "DtMemAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMemAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMemAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMemAssignRow(DtMemAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMemAssignDataTable cln = ((DtMemAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMemAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnOrgAddress = base.Columns["OrgAddress"];
                this.columnMemSize = base.Columns["MemSize"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnName = base.Columns["Name"];
                this.columnNodeNo = base.Columns["NodeNo"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnOrgAddress = new global::System.Data.DataColumn("OrgAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgAddress);
                this.columnMemSize = new global::System.Data.DataColumn("MemSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemSize);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnNodeNo = new global::System.Data.DataColumn("NodeNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeNo);
                this.columnHvmIP.DefaultValue = "";
                this.columnOrgAddress.DefaultValue = "";
                this.columnMemSize.DefaultValue = ((int)(0));
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnName.DefaultValue = "";
                this.columnNodeNo.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRow NewDtMemAssignRow() {
                return ((DtMemAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMemAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMemAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMemAssignRowChanged != null)) {
                    this.DtMemAssignRowChanged(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMemAssignRowChanging != null)) {
                    this.DtMemAssignRowChanging(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMemAssignRowDeleted != null)) {
                    this.DtMemAssignRowDeleted(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMemAssignRowDeleting != null)) {
                    this.DtMemAssignRowDeleting(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMemAssignRow(DtMemAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtMemAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtMemAssignRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMemAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtMemAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtMemAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtVComAssignDataTable : global::System.Data.TypedTableBase<DtVComAssignRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnVComPort;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnLparName;

            private global::System.Data.DataColumn columnVComNo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComNoColumn {
                get {
                    return this.columnVComNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRow this[int index] {
                get {
                    return ((DtVComAssignRow)(this.Rows[index]));
                }
            }

            public event DtVComAssignRowChangeEventHandler DtVComAssignRowChanging;

            public event DtVComAssignRowChangeEventHandler DtVComAssignRowChanged;

            public event DtVComAssignRowChangeEventHandler DtVComAssignRowDeleting;

            public event DtVComAssignRowChangeEventHandler DtVComAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignDataTable() {
                this.TableName = "DtVComAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVComAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVComAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVComAssignRow(DtVComAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVComAssignDataTable cln = ((DtVComAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVComAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnVComPort = base.Columns["VComPort"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnLparName = base.Columns["LparName"];
                this.columnVComNo = base.Columns["VComNo"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnVComPort = new global::System.Data.DataColumn("VComPort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVComPort);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnLparName = new global::System.Data.DataColumn("LparName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparName);
                this.columnVComNo = new global::System.Data.DataColumn("VComNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVComNo);
                this.columnHvmIP.DefaultValue = "";
                this.columnVComPort.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnLparName.DefaultValue = "";
                this.columnVComNo.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRow NewDtVComAssignRow() {
                return ((DtVComAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVComAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVComAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVComAssignRowChanged != null)) {
                    this.DtVComAssignRowChanged(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVComAssignRowChanging != null)) {
                    this.DtVComAssignRowChanging(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVComAssignRowDeleted != null)) {
                    this.DtVComAssignRowDeleted(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVComAssignRowDeleting != null)) {
                    this.DtVComAssignRowDeleting(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVComAssignRow(DtVComAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtVComAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtVComAssignRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVComAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVComPortNull() {
                return this.IsNull(this.tableDtVComAssign.VComPortColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVComPortNull() {
                this[this.tableDtVComAssign.VComPortColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVComAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVComAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                return this.IsNull(this.tableDtVComAssign.LparNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                this[this.tableDtVComAssign.LparNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VComNo {
                get {
                    try {
                        return ((int)(this[this.tableDtVComAssign.VComNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtVComAssign' にある列 'VComNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVComAssign.VComNoColumn] = value;
                }
            }

        }

        public partial class DtMaxValueDataTable : global::System.Data.TypedTableBase<DtMaxValueRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnMaxValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxValueColumn {
                get {
                    return this.columnMaxValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRow this[int index] {
                get {
                    return ((DtMaxValueRow)(this.Rows[index]));
                }
            }

            public event DtMaxValueRowChangeEventHandler DtMaxValueRowChanging;

            public event DtMaxValueRowChangeEventHandler DtMaxValueRowChanged;

            public event DtMaxValueRowChangeEventHandler DtMaxValueRowDeleting;

            public event DtMaxValueRowChangeEventHandler DtMaxValueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueDataTable() {
                this.TableName = "DtMaxValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMaxValueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMaxValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMaxValueRow(DtMaxValueRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMaxValueDataTable cln = ((DtMaxValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMaxValueDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnMaxValue = base.Columns["MaxValue"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMaxValue = new global::System.Data.DataColumn("MaxValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxValue);
                this.columnHvmIP.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnMaxValue.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRow NewDtMaxValueRow() {
                return ((DtMaxValueRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMaxValueRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMaxValueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMaxValueRowChanged != null)) {
                    this.DtMaxValueRowChanged(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMaxValueRowChanging != null)) {
                    this.DtMaxValueRowChanging(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMaxValueRowDeleted != null)) {
                    this.DtMaxValueRowDeleted(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMaxValueRowDeleting != null)) {
                    this.DtMaxValueRowDeleting(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMaxValueRow(DtMaxValueRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtMaxValueDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtMaxValueRow : global::System.Data.DataRow {
            private DtMaxValueDataTable tableDtMaxValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMaxValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtMaxValue = ((DtMaxValueDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtMaxValue.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtMaxValue' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMaxValue.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMaxValue.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtMaxValue.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtMaxValue' にある列 'Name' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMaxValue.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtMaxValue.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtMaxValue.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxValue {
                get {
                    try {
                        return ((int)(this[this.tableDtMaxValue.MaxValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtMaxValue' にある列 'MaxValue' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMaxValue.MaxValueColumn] = value;
                }
            }

        }

        public partial class DtHvmStatusDataTable : global::System.Data.TypedTableBase<DtHvmStatusRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLastSysLogNo;

            private global::System.Data.DataColumn columnLastSysLogTime;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnIsCheck;

            private global::System.Data.DataColumn columnCheckTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastSysLogNoColumn {
                get {
                    return this.columnLastSysLogNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastSysLogTimeColumn {
                get {
                    return this.columnLastSysLogTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCheckColumn {
                get {
                    return this.columnIsCheck;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckTimeColumn {
                get {
                    return this.columnCheckTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRow this[int index] {
                get {
                    return ((DtHvmStatusRow)(this.Rows[index]));
                }
            }

            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowChanging;

            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowChanged;

            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowDeleting;

            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusDataTable() {
                this.TableName = "DtHvmStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmStatusDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmStatusRow(DtHvmStatusRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmStatusDataTable cln = ((DtHvmStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmStatusDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLastSysLogNo = base.Columns["LastSysLogNo"];
                this.columnLastSysLogTime = base.Columns["LastSysLogTime"];
                this.columnName = base.Columns["Name"];
                this.columnStatus = base.Columns["Status"];
                this.columnIsCheck = base.Columns["IsCheck"];
                this.columnCheckTime = base.Columns["CheckTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLastSysLogNo = new global::System.Data.DataColumn("LastSysLogNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastSysLogNo);
                this.columnLastSysLogTime = new global::System.Data.DataColumn("LastSysLogTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastSysLogTime);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnIsCheck = new global::System.Data.DataColumn("IsCheck", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCheck);
                this.columnCheckTime = new global::System.Data.DataColumn("CheckTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckTime);
                this.columnHvmIP.DefaultValue = "";
                this.columnLastSysLogNo.DefaultValue = "";
                this.columnLastSysLogTime.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnStatus.DefaultValue = "";
                this.columnIsCheck.DefaultValue = false;
                this.columnCheckTime.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRow NewDtHvmStatusRow() {
                return ((DtHvmStatusRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmStatusRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmStatusRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmStatusRowChanged != null)) {
                    this.DtHvmStatusRowChanged(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmStatusRowChanging != null)) {
                    this.DtHvmStatusRowChanging(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmStatusRowDeleted != null)) {
                    this.DtHvmStatusRowDeleted(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmStatusRowDeleting != null)) {
                    this.DtHvmStatusRowDeleting(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmStatusRow(DtHvmStatusRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtHvmStatusDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtHvmStatusRow : global::System.Data.DataRow {
            private DtHvmStatusDataTable tableDtHvmStatus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmStatusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmStatus = ((DtHvmStatusDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmStatus.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastSysLogNo {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.LastSysLogNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'LastSysLogNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.LastSysLogNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastSysLogTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.LastSysLogTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'LastSysLogTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.LastSysLogTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'Name' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmStatus.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmStatus.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'Status' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.StatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtHvmStatus.StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtHvmStatus.StatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheck {
                get {
                    try {
                        return ((bool)(this[this.tableDtHvmStatus.IsCheckColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'IsCheck' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.IsCheckColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmStatus.CheckTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmStatus' にある列 'CheckTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmStatus.CheckTimeColumn] = value;
                }
            }

        }

        public partial class DtHvmFacilityMapDataTable : global::System.Data.TypedTableBase<DtHvmFacilityMapRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRow this[int index] {
                get {
                    return ((DtHvmFacilityMapRow)(this.Rows[index]));
                }
            }

            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowChanging;

            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowChanged;

            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowDeleting;

            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapDataTable() {
                this.TableName = "DtHvmFacilityMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmFacilityMapDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmFacilityMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmFacilityMapRow(DtHvmFacilityMapRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmFacilityMapDataTable cln = ((DtHvmFacilityMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmFacilityMapDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnHvmIP.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnValue.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRow NewDtHvmFacilityMapRow() {
                return ((DtHvmFacilityMapRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmFacilityMapRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmFacilityMapRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmFacilityMapRowChanged != null)) {
                    this.DtHvmFacilityMapRowChanged(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmFacilityMapRowChanging != null)) {
                    this.DtHvmFacilityMapRowChanging(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmFacilityMapRowDeleted != null)) {
                    this.DtHvmFacilityMapRowDeleted(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmFacilityMapRowDeleting != null)) {
                    this.DtHvmFacilityMapRowDeleting(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmFacilityMapRow(DtHvmFacilityMapRow row) {
                this.Rows.Remove(row);
            }

        }

        public partial class DtHvmFacilityMapRow : global::System.Data.DataRow {
            private DtHvmFacilityMapDataTable tableDtHvmFacilityMap;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmFacilityMapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmFacilityMap = ((DtHvmFacilityMapDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmFacilityMap.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmFacilityMap' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmFacilityMap.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmFacilityMap.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmFacilityMap' にある列 'Name' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmFacilityMap.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmFacilityMap.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmFacilityMap.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtHvmFacilityMap' にある列 'Value' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmFacilityMap.ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.ValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableDtHvmFacilityMap.ValueColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtFcBootFuncDataTable : global::System.Data.TypedTableBase<DtFcBootFuncRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPciNo;

            private global::System.Data.DataColumn columnSlot;

            private global::System.Data.DataColumn columnPortNo;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnVfcId;

            private global::System.Data.DataColumn columnBootFunc;

            private global::System.Data.DataColumn columnWWN;

            private global::System.Data.DataColumn columnLuNo;

            private global::System.Data.DataColumn columnConType;

            private global::System.Data.DataColumn columnDataRate;

            private global::System.Data.DataColumn columnSpinDelay;

            private global::System.Data.DataColumn columnLoginDelay;

            private global::System.Data.DataColumn columnPersBind;

            private global::System.Data.DataColumn columnForcePara;

            private global::System.Data.DataColumn columnSelBootDev;

            private global::System.Data.DataColumn columnMultiplePortId;

            private global::System.Data.DataColumn columnBootDev1;

            private global::System.Data.DataColumn columnBootDev2;

            private global::System.Data.DataColumn columnBootDev3;

            private global::System.Data.DataColumn columnBootDev4;

            private global::System.Data.DataColumn columnBootDev5;

            private global::System.Data.DataColumn columnBootDev6;

            private global::System.Data.DataColumn columnBootDev7;

            private global::System.Data.DataColumn columnBootDev8;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SlotColumn {
                get {
                    return this.columnSlot;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcIdColumn {
                get {
                    return this.columnVfcId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootFuncColumn {
                get {
                    return this.columnBootFunc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWNColumn {
                get {
                    return this.columnWWN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LuNoColumn {
                get {
                    return this.columnLuNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConTypeColumn {
                get {
                    return this.columnConType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataRateColumn {
                get {
                    return this.columnDataRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpinDelayColumn {
                get {
                    return this.columnSpinDelay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoginDelayColumn {
                get {
                    return this.columnLoginDelay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PersBindColumn {
                get {
                    return this.columnPersBind;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForceParaColumn {
                get {
                    return this.columnForcePara;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelBootDevColumn {
                get {
                    return this.columnSelBootDev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MultiplePortIdColumn {
                get {
                    return this.columnMultiplePortId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev1Column {
                get {
                    return this.columnBootDev1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev2Column {
                get {
                    return this.columnBootDev2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev3Column {
                get {
                    return this.columnBootDev3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev4Column {
                get {
                    return this.columnBootDev4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev5Column {
                get {
                    return this.columnBootDev5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev6Column {
                get {
                    return this.columnBootDev6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev7Column {
                get {
                    return this.columnBootDev7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev8Column {
                get {
                    return this.columnBootDev8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRow this[int index] {
                get {
                    return ((DtFcBootFuncRow)(this.Rows[index]));
                }
            }

            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowChanging;

            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowChanged;

            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowDeleting;

            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncDataTable() {
                this.TableName = "DtFcBootFunc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtFcBootFuncDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtFcBootFuncDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtFcBootFuncRow(DtFcBootFuncRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtFcBootFuncDataTable cln = ((DtFcBootFuncDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtFcBootFuncDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPciNo = base.Columns["PciNo"];
                this.columnSlot = base.Columns["Slot"];
                this.columnPortNo = base.Columns["PortNo"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnVfcId = base.Columns["VfcId"];
                this.columnBootFunc = base.Columns["BootFunc"];
                this.columnWWN = base.Columns["WWN"];
                this.columnLuNo = base.Columns["LuNo"];
                this.columnConType = base.Columns["ConType"];
                this.columnDataRate = base.Columns["DataRate"];
                this.columnSpinDelay = base.Columns["SpinDelay"];
                this.columnLoginDelay = base.Columns["LoginDelay"];
                this.columnPersBind = base.Columns["PersBind"];
                this.columnForcePara = base.Columns["ForcePara"];
                this.columnSelBootDev = base.Columns["SelBootDev"];
                this.columnMultiplePortId = base.Columns["MultiplePortId"];
                this.columnBootDev1 = base.Columns["BootDev1"];
                this.columnBootDev2 = base.Columns["BootDev2"];
                this.columnBootDev3 = base.Columns["BootDev3"];
                this.columnBootDev4 = base.Columns["BootDev4"];
                this.columnBootDev5 = base.Columns["BootDev5"];
                this.columnBootDev6 = base.Columns["BootDev6"];
                this.columnBootDev7 = base.Columns["BootDev7"];
                this.columnBootDev8 = base.Columns["BootDev8"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPciNo = new global::System.Data.DataColumn("PciNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPciNo);
                this.columnSlot = new global::System.Data.DataColumn("Slot", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSlot);
                this.columnPortNo = new global::System.Data.DataColumn("PortNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortNo);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnVfcId = new global::System.Data.DataColumn("VfcId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfcId);
                this.columnBootFunc = new global::System.Data.DataColumn("BootFunc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootFunc);
                this.columnWWN = new global::System.Data.DataColumn("WWN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWWN);
                this.columnLuNo = new global::System.Data.DataColumn("LuNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLuNo);
                this.columnConType = new global::System.Data.DataColumn("ConType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConType);
                this.columnDataRate = new global::System.Data.DataColumn("DataRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataRate);
                this.columnSpinDelay = new global::System.Data.DataColumn("SpinDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpinDelay);
                this.columnLoginDelay = new global::System.Data.DataColumn("LoginDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoginDelay);
                this.columnPersBind = new global::System.Data.DataColumn("PersBind", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPersBind);
                this.columnForcePara = new global::System.Data.DataColumn("ForcePara", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForcePara);
                this.columnSelBootDev = new global::System.Data.DataColumn("SelBootDev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelBootDev);
                this.columnMultiplePortId = new global::System.Data.DataColumn("MultiplePortId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMultiplePortId);
                this.columnBootDev1 = new global::System.Data.DataColumn("BootDev1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev1);
                this.columnBootDev2 = new global::System.Data.DataColumn("BootDev2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev2);
                this.columnBootDev3 = new global::System.Data.DataColumn("BootDev3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev3);
                this.columnBootDev4 = new global::System.Data.DataColumn("BootDev4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev4);
                this.columnBootDev5 = new global::System.Data.DataColumn("BootDev5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev5);
                this.columnBootDev6 = new global::System.Data.DataColumn("BootDev6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev6);
                this.columnBootDev7 = new global::System.Data.DataColumn("BootDev7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev7);
                this.columnBootDev8 = new global::System.Data.DataColumn("BootDev8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBootDev8);
                this.columnHvmIP.DefaultValue = "";
                this.columnPciNo.DefaultValue = "";
                this.columnSlot.DefaultValue = "";
                this.columnPortNo.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnVfcId.DefaultValue = "";
                this.columnBootFunc.DefaultValue = "";
                this.columnWWN.DefaultValue = "";
                this.columnLuNo.DefaultValue = "";
                this.columnConType.DefaultValue = "";
                this.columnDataRate.DefaultValue = "";
                this.columnSpinDelay.DefaultValue = "";
                this.columnLoginDelay.DefaultValue = "";
                this.columnPersBind.DefaultValue = "";
                this.columnForcePara.DefaultValue = "";
                this.columnSelBootDev.DefaultValue = "";
                this.columnMultiplePortId.DefaultValue = "";
                this.columnBootDev1.DefaultValue = "";
                this.columnBootDev2.DefaultValue = "";
                this.columnBootDev3.DefaultValue = "";
                this.columnBootDev4.DefaultValue = "";
                this.columnBootDev5.DefaultValue = "";
                this.columnBootDev6.DefaultValue = "";
                this.columnBootDev7.DefaultValue = "";
                this.columnBootDev8.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRow NewDtFcBootFuncRow() {
                return ((DtFcBootFuncRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtFcBootFuncRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtFcBootFuncRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtFcBootFuncRowChanged != null)) {
                    this.DtFcBootFuncRowChanged(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtFcBootFuncRowChanging != null)) {
                    this.DtFcBootFuncRowChanging(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtFcBootFuncRowDeleted != null)) {
                    this.DtFcBootFuncRowDeleted(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtFcBootFuncRowDeleting != null)) {
                    this.DtFcBootFuncRowDeleting(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtFcBootFuncRow(DtFcBootFuncRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtFcBootFuncDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtFcBootFuncRow : global::System.Data.DataRow {
            private DtFcBootFuncDataTable tableDtFcBootFunc;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtFcBootFuncRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtFcBootFunc = ((DtFcBootFuncDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtFcBootFunc.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PciNo {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.PciNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'PciNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.PciNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Slot {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.SlotColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'Slot' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.SlotColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortNo {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.PortNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'PortNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.PortNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    try {
                        return ((int)(this[this.tableDtFcBootFunc.LparNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'LparNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.LparNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtFcBootFunc.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtFcBootFunc.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfcId {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.VfcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'VfcId' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.VfcIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootFunc {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootFuncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootFunc' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootFuncColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WWN {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.WWNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'WWN' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.WWNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LuNo {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.LuNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'LuNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.LuNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConType {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.ConTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'ConType' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.ConTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataRate {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.DataRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'DataRate' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.DataRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SpinDelay {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.SpinDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'SpinDelay' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.SpinDelayColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LoginDelay {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.LoginDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'LoginDelay' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.LoginDelayColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PersBind {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.PersBindColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'PersBind' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.PersBindColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ForcePara {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.ForceParaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'ForcePara' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.ForceParaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelBootDev {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.SelBootDevColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'SelBootDev' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.SelBootDevColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MultiplePortId {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.MultiplePortIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'MultiplePortId' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.MultiplePortIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev1 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev1' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev2 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev2' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev3 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev3' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev4 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev4' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev5 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev5' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev6 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev6' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev7 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev7' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BootDev8 {
                get {
                    try {
                        return ((string)(this[this.tableDtFcBootFunc.BootDev8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtFcBootFunc' にある列 'BootDev8' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFcBootFunc.BootDev8Column] = value;
                }
            }

        }

        public partial class DtDateAndTimeDataTable : global::System.Data.TypedTableBase<DtDateAndTimeRow> {
            private global::System.Data.DataColumn columnSelMode;

            private global::System.Data.DataColumn columnSelZone;

            private global::System.Data.DataColumn columnLastActTime;

            private global::System.Data.DataColumn columnLastDeaTime;

            private global::System.Data.DataColumn columnLastModifiedTime;

            private global::System.Data.DataColumn columnInitRtc;

            private global::System.Data.DataColumn columnLparRtcDiff;

            private global::System.Data.DataColumn columnProcessingTime;

            private global::System.Data.DataColumn columnUpdateTime;

            private global::System.Data.DataColumn columnLparName;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnRtcTime;

            private global::System.Data.DataColumn columnSelTime;

            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelModeColumn {
                get {
                    return this.columnSelMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelZoneColumn {
                get {
                    return this.columnSelZone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastActTimeColumn {
                get {
                    return this.columnLastActTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastDeaTimeColumn {
                get {
                    return this.columnLastDeaTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastModifiedTimeColumn {
                get {
                    return this.columnLastModifiedTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitRtcColumn {
                get {
                    return this.columnInitRtc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparRtcDiffColumn {
                get {
                    return this.columnLparRtcDiff;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcessingTimeColumn {
                get {
                    return this.columnProcessingTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RtcTimeColumn {
                get {
                    return this.columnRtcTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelTimeColumn {
                get {
                    return this.columnSelTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRow this[int index] {
                get {
                    return ((DtDateAndTimeRow)(this.Rows[index]));
                }
            }

            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowChanging;

            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowChanged;

            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowDeleting;

            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeDataTable() {
                this.TableName = "DtDateAndTime";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtDateAndTimeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtDateAndTimeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtDateAndTimeRow(DtDateAndTimeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtDateAndTimeDataTable cln = ((DtDateAndTimeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtDateAndTimeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSelMode = base.Columns["SelMode"];
                this.columnSelZone = base.Columns["SelZone"];
                this.columnLastActTime = base.Columns["LastActTime"];
                this.columnLastDeaTime = base.Columns["LastDeaTime"];
                this.columnLastModifiedTime = base.Columns["LastModifiedTime"];
                this.columnInitRtc = base.Columns["InitRtc"];
                this.columnLparRtcDiff = base.Columns["LparRtcDiff"];
                this.columnProcessingTime = base.Columns["ProcessingTime"];
                this.columnUpdateTime = base.Columns["UpdateTime"];
                this.columnLparName = base.Columns["LparName"];
                this.columnStatus = base.Columns["Status"];
                this.columnRtcTime = base.Columns["RtcTime"];
                this.columnSelTime = base.Columns["SelTime"];
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSelMode = new global::System.Data.DataColumn("SelMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelMode);
                this.columnSelZone = new global::System.Data.DataColumn("SelZone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelZone);
                this.columnLastActTime = new global::System.Data.DataColumn("LastActTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastActTime);
                this.columnLastDeaTime = new global::System.Data.DataColumn("LastDeaTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastDeaTime);
                this.columnLastModifiedTime = new global::System.Data.DataColumn("LastModifiedTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifiedTime);
                this.columnInitRtc = new global::System.Data.DataColumn("InitRtc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitRtc);
                this.columnLparRtcDiff = new global::System.Data.DataColumn("LparRtcDiff", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparRtcDiff);
                this.columnProcessingTime = new global::System.Data.DataColumn("ProcessingTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcessingTime);
                this.columnUpdateTime = new global::System.Data.DataColumn("UpdateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdateTime);
                this.columnLparName = new global::System.Data.DataColumn("LparName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnRtcTime = new global::System.Data.DataColumn("RtcTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRtcTime);
                this.columnSelTime = new global::System.Data.DataColumn("SelTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelTime);
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnSelMode.DefaultValue = "";
                this.columnSelZone.DefaultValue = "";
                this.columnLastActTime.DefaultValue = "";
                this.columnLastDeaTime.DefaultValue = "";
                this.columnLastModifiedTime.DefaultValue = "";
                this.columnInitRtc.DefaultValue = "";
                this.columnLparRtcDiff.DefaultValue = "";
                this.columnProcessingTime.DefaultValue = "";
                this.columnUpdateTime.DefaultValue = "";
                this.columnLparName.DefaultValue = "";
                this.columnStatus.DefaultValue = "";
                this.columnRtcTime.DefaultValue = "";
                this.columnSelTime.DefaultValue = "";
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRow NewDtDateAndTimeRow() {
                return ((DtDateAndTimeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtDateAndTimeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtDateAndTimeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtDateAndTimeRowChanged != null)) {
                    this.DtDateAndTimeRowChanged(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtDateAndTimeRowChanging != null)) {
                    this.DtDateAndTimeRowChanging(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtDateAndTimeRowDeleted != null)) {
                    this.DtDateAndTimeRowDeleted(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtDateAndTimeRowDeleting != null)) {
                    this.DtDateAndTimeRowDeleting(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtDateAndTimeRow(DtDateAndTimeRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtDateAndTimeDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtDateAndTimeRow : global::System.Data.DataRow {
            private DtDateAndTimeDataTable tableDtDateAndTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtDateAndTimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtDateAndTime = ((DtDateAndTimeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LparName {
                get {
                    try {
                        return ((string)(this[this.tableDtDateAndTime.LparNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'LparName' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.LparNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtDateAndTime.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'Status' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.StatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RtcTime {
                get {
                    try {
                        return ((string)(this[this.tableDtDateAndTime.RtcTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'RtcTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.RtcTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelTime {
                get {
                    try {
                        return ((string)(this[this.tableDtDateAndTime.SelTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'SelTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.SelTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtDateAndTime.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtDateAndTime.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    try {
                        return ((int)(this[this.tableDtDateAndTime.LparNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtDateAndTime' にある列 'LparNo' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDateAndTime.LparNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtDateAndTime.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtDateAndTime.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtHvmOptionDataTable : global::System.Data.TypedTableBase<DtHvmOptionRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPreStateAutoAct;

            private global::System.Data.DataColumn columnAutoShutDown;

            private global::System.Data.DataColumn columnShutdownState;

            private global::System.Data.DataColumn columnErrorWatch;

            private global::System.Data.DataColumn columnActConfirm;

            private global::System.Data.DataColumn columnDeaConfirm;

            private global::System.Data.DataColumn columnScrSwChar;

            private global::System.Data.DataColumn columnPCpuCState;

            private global::System.Data.DataColumn columnUsbAutoAlloc;

            private global::System.Data.DataColumn columnSaveChgConf;

            private global::System.Data.DataColumn columnSaveTimeConf;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreStateAutoActColumn {
                get {
                    return this.columnPreStateAutoAct;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoShutDownColumn {
                get {
                    return this.columnAutoShutDown;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShutdownStateColumn {
                get {
                    return this.columnShutdownState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorWatchColumn {
                get {
                    return this.columnErrorWatch;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActConfirmColumn {
                get {
                    return this.columnActConfirm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeaConfirmColumn {
                get {
                    return this.columnDeaConfirm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrSwCharColumn {
                get {
                    return this.columnScrSwChar;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuCStateColumn {
                get {
                    return this.columnPCpuCState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsbAutoAllocColumn {
                get {
                    return this.columnUsbAutoAlloc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveChgConfColumn {
                get {
                    return this.columnSaveChgConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveTimeConfColumn {
                get {
                    return this.columnSaveTimeConf;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRow this[int index] {
                get {
                    return ((DtHvmOptionRow)(this.Rows[index]));
                }
            }

            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowChanging;

            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowChanged;

            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowDeleting;

            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionDataTable() {
                this.TableName = "DtHvmOption";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmOptionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmOptionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmOptionRow(DtHvmOptionRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmOptionDataTable cln = ((DtHvmOptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmOptionDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPreStateAutoAct = base.Columns["PreStateAutoAct"];
                this.columnAutoShutDown = base.Columns["AutoShutDown"];
                this.columnShutdownState = base.Columns["ShutdownState"];
                this.columnErrorWatch = base.Columns["ErrorWatch"];
                this.columnActConfirm = base.Columns["ActConfirm"];
                this.columnDeaConfirm = base.Columns["DeaConfirm"];
                this.columnScrSwChar = base.Columns["ScrSwChar"];
                this.columnPCpuCState = base.Columns["PCpuCState"];
                this.columnUsbAutoAlloc = base.Columns["UsbAutoAlloc"];
                this.columnSaveChgConf = base.Columns["SaveChgConf"];
                this.columnSaveTimeConf = base.Columns["SaveTimeConf"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPreStateAutoAct = new global::System.Data.DataColumn("PreStateAutoAct", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreStateAutoAct);
                this.columnAutoShutDown = new global::System.Data.DataColumn("AutoShutDown", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoShutDown);
                this.columnShutdownState = new global::System.Data.DataColumn("ShutdownState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShutdownState);
                this.columnErrorWatch = new global::System.Data.DataColumn("ErrorWatch", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorWatch);
                this.columnActConfirm = new global::System.Data.DataColumn("ActConfirm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActConfirm);
                this.columnDeaConfirm = new global::System.Data.DataColumn("DeaConfirm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeaConfirm);
                this.columnScrSwChar = new global::System.Data.DataColumn("ScrSwChar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrSwChar);
                this.columnPCpuCState = new global::System.Data.DataColumn("PCpuCState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCpuCState);
                this.columnUsbAutoAlloc = new global::System.Data.DataColumn("UsbAutoAlloc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsbAutoAlloc);
                this.columnSaveChgConf = new global::System.Data.DataColumn("SaveChgConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaveChgConf);
                this.columnSaveTimeConf = new global::System.Data.DataColumn("SaveTimeConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaveTimeConf);
                this.columnHvmIP.DefaultValue = "";
                this.columnPreStateAutoAct.DefaultValue = "";
                this.columnAutoShutDown.DefaultValue = "";
                this.columnShutdownState.DefaultValue = "";
                this.columnErrorWatch.DefaultValue = "";
                this.columnActConfirm.DefaultValue = "";
                this.columnDeaConfirm.DefaultValue = "";
                this.columnScrSwChar.DefaultValue = "";
                this.columnPCpuCState.DefaultValue = "";
                this.columnUsbAutoAlloc.DefaultValue = "";
                this.columnSaveChgConf.DefaultValue = "";
                this.columnSaveTimeConf.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRow NewDtHvmOptionRow() {
                return ((DtHvmOptionRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmOptionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmOptionRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmOptionRowChanged != null)) {
                    this.DtHvmOptionRowChanged(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmOptionRowChanging != null)) {
                    this.DtHvmOptionRowChanging(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmOptionRowDeleted != null)) {
                    this.DtHvmOptionRowDeleted(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmOptionRowDeleting != null)) {
                    this.DtHvmOptionRowDeleting(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmOptionRow(DtHvmOptionRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtHvmOptionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtHvmOptionRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmOption.HvmIPColumn);
            }

        }

        public partial class DtPciDevMapDataTable : global::System.Data.TypedTableBase<DtPciDevMapRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnNo;

            private global::System.Data.DataColumn columnDevType;

            private global::System.Data.DataColumn columnSchMode;

            private global::System.Data.DataColumn columnDevID;

            private global::System.Data.DataColumn columnHost_Location;

            private global::System.Data.DataColumn columnHost_DevStatus;

            private global::System.Data.DataColumn columnHost_Seg;

            private global::System.Data.DataColumn columnHost_Bus;

            private global::System.Data.DataColumn columnHost_Dev;

            private global::System.Data.DataColumn columnHost_Fnc;

            private global::System.Data.DataColumn columnLpar_Location;

            private global::System.Data.DataColumn columnLpar_DevStatus;

            private global::System.Data.DataColumn columnLpar_Seg;

            private global::System.Data.DataColumn columnLpar_Bus;

            private global::System.Data.DataColumn columnLpar_Dev;

            private global::System.Data.DataColumn columnLpar_Fnc;

            private global::System.Data.DataColumn columnMigrationStatus;

            private global::System.Data.DataColumn columnDiffStatus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevTypeColumn {
                get {
                    return this.columnDevType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModeColumn {
                get {
                    return this.columnSchMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevIDColumn {
                get {
                    return this.columnDevID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_LocationColumn {
                get {
                    return this.columnHost_Location;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_DevStatusColumn {
                get {
                    return this.columnHost_DevStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_SegColumn {
                get {
                    return this.columnHost_Seg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_BusColumn {
                get {
                    return this.columnHost_Bus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_DevColumn {
                get {
                    return this.columnHost_Dev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_FncColumn {
                get {
                    return this.columnHost_Fnc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_LocationColumn {
                get {
                    return this.columnLpar_Location;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_DevStatusColumn {
                get {
                    return this.columnLpar_DevStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_SegColumn {
                get {
                    return this.columnLpar_Seg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_BusColumn {
                get {
                    return this.columnLpar_Bus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_DevColumn {
                get {
                    return this.columnLpar_Dev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_FncColumn {
                get {
                    return this.columnLpar_Fnc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigrationStatusColumn {
                get {
                    return this.columnMigrationStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiffStatusColumn {
                get {
                    return this.columnDiffStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRow this[int index] {
                get {
                    return ((DtPciDevMapRow)(this.Rows[index]));
                }
            }

            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowChanging;

            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowChanged;

            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowDeleting;

            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapDataTable() {
                this.TableName = "DtPciDevMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPciDevMapDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPciDevMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPciDevMapRow(DtPciDevMapRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPciDevMapDataTable cln = ((DtPciDevMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPciDevMapDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnNo = base.Columns["No"];
                this.columnDevType = base.Columns["DevType"];
                this.columnSchMode = base.Columns["SchMode"];
                this.columnDevID = base.Columns["DevID"];
                this.columnHost_Location = base.Columns["Host_Location"];
                this.columnHost_DevStatus = base.Columns["Host_DevStatus"];
                this.columnHost_Seg = base.Columns["Host_Seg"];
                this.columnHost_Bus = base.Columns["Host_Bus"];
                this.columnHost_Dev = base.Columns["Host_Dev"];
                this.columnHost_Fnc = base.Columns["Host_Fnc"];
                this.columnLpar_Location = base.Columns["Lpar_Location"];
                this.columnLpar_DevStatus = base.Columns["Lpar_DevStatus"];
                this.columnLpar_Seg = base.Columns["Lpar_Seg"];
                this.columnLpar_Bus = base.Columns["Lpar_Bus"];
                this.columnLpar_Dev = base.Columns["Lpar_Dev"];
                this.columnLpar_Fnc = base.Columns["Lpar_Fnc"];
                this.columnMigrationStatus = base.Columns["MigrationStatus"];
                this.columnDiffStatus = base.Columns["DiffStatus"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnNo = new global::System.Data.DataColumn("No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNo);
                this.columnDevType = new global::System.Data.DataColumn("DevType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevType);
                this.columnSchMode = new global::System.Data.DataColumn("SchMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchMode);
                this.columnDevID = new global::System.Data.DataColumn("DevID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevID);
                this.columnHost_Location = new global::System.Data.DataColumn("Host_Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_Location);
                this.columnHost_DevStatus = new global::System.Data.DataColumn("Host_DevStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_DevStatus);
                this.columnHost_Seg = new global::System.Data.DataColumn("Host_Seg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_Seg);
                this.columnHost_Bus = new global::System.Data.DataColumn("Host_Bus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_Bus);
                this.columnHost_Dev = new global::System.Data.DataColumn("Host_Dev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_Dev);
                this.columnHost_Fnc = new global::System.Data.DataColumn("Host_Fnc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHost_Fnc);
                this.columnLpar_Location = new global::System.Data.DataColumn("Lpar_Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_Location);
                this.columnLpar_DevStatus = new global::System.Data.DataColumn("Lpar_DevStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_DevStatus);
                this.columnLpar_Seg = new global::System.Data.DataColumn("Lpar_Seg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_Seg);
                this.columnLpar_Bus = new global::System.Data.DataColumn("Lpar_Bus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_Bus);
                this.columnLpar_Dev = new global::System.Data.DataColumn("Lpar_Dev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_Dev);
                this.columnLpar_Fnc = new global::System.Data.DataColumn("Lpar_Fnc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLpar_Fnc);
                this.columnMigrationStatus = new global::System.Data.DataColumn("MigrationStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigrationStatus);
                this.columnDiffStatus = new global::System.Data.DataColumn("DiffStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiffStatus);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnNo.DefaultValue = ((int)(0));
                this.columnDevType.DefaultValue = "";
                this.columnSchMode.DefaultValue = "";
                this.columnDevID.DefaultValue = "";
                this.columnHost_Location.DefaultValue = "";
                this.columnHost_DevStatus.DefaultValue = "";
                this.columnHost_Seg.DefaultValue = "";
                this.columnHost_Bus.DefaultValue = "";
                this.columnHost_Dev.DefaultValue = "";
                this.columnHost_Fnc.DefaultValue = "";
                this.columnLpar_Location.DefaultValue = "";
                this.columnLpar_DevStatus.DefaultValue = "";
                this.columnLpar_Seg.DefaultValue = "";
                this.columnLpar_Bus.DefaultValue = "";
                this.columnLpar_Dev.DefaultValue = "";
                this.columnLpar_Fnc.DefaultValue = "";
                this.columnMigrationStatus.DefaultValue = "";
                this.columnDiffStatus.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRow NewDtPciDevMapRow() {
                return ((DtPciDevMapRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPciDevMapRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPciDevMapRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPciDevMapRowChanged != null)) {
                    this.DtPciDevMapRowChanged(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPciDevMapRowChanging != null)) {
                    this.DtPciDevMapRowChanging(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPciDevMapRowDeleted != null)) {
                    this.DtPciDevMapRowDeleted(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPciDevMapRowDeleting != null)) {
                    this.DtPciDevMapRowDeleting(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPciDevMapRow(DtPciDevMapRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtPciDevMapDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtPciDevMapRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPciDevMap.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtPciDevMap.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtPciDevMap.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtMigraPathDataTable : global::System.Data.TypedTableBase<DtMigraPathRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnPathID;

            private global::System.Data.DataColumn columnPCI_Seg;

            private global::System.Data.DataColumn columnPCI_Bus;

            private global::System.Data.DataColumn columnPCI_Dev;

            private global::System.Data.DataColumn columnPCI_Fnc;

            private global::System.Data.DataColumn columnIPAddress;

            private global::System.Data.DataColumn columnSubMask;

            private global::System.Data.DataColumn columnVLanID;

            private global::System.Data.DataColumn columnUpdateTime;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDefault;

            private global::System.Data.DataColumn columnisManagePath;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PathIDColumn {
                get {
                    return this.columnPathID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanIDColumn {
                get {
                    return this.columnVLanID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultColumn {
                get {
                    return this.columnDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isManagePathColumn {
                get {
                    return this.columnisManagePath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRow this[int index] {
                get {
                    return ((DtMigraPathRow)(this.Rows[index]));
                }
            }

            public event DtMigraPathRowChangeEventHandler DtMigraPathRowChanging;

            public event DtMigraPathRowChangeEventHandler DtMigraPathRowChanged;

            public event DtMigraPathRowChangeEventHandler DtMigraPathRowDeleting;

            public event DtMigraPathRowChangeEventHandler DtMigraPathRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathDataTable() {
                this.TableName = "DtMigraPath";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMigraPathDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMigraPathDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMigraPathRow(DtMigraPathRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMigraPathDataTable cln = ((DtMigraPathDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMigraPathDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnPathID = base.Columns["PathID"];
                this.columnPCI_Seg = base.Columns["PCI_Seg"];
                this.columnPCI_Bus = base.Columns["PCI_Bus"];
                this.columnPCI_Dev = base.Columns["PCI_Dev"];
                this.columnPCI_Fnc = base.Columns["PCI_Fnc"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnSubMask = base.Columns["SubMask"];
                this.columnVLanID = base.Columns["VLanID"];
                this.columnUpdateTime = base.Columns["UpdateTime"];
                this.columnName = base.Columns["Name"];
                this.columnDefault = base.Columns["Default"];
                this.columnisManagePath = base.Columns["isManagePath"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnPathID = new global::System.Data.DataColumn("PathID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPathID);
                this.columnPCI_Seg = new global::System.Data.DataColumn("PCI_Seg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Seg);
                this.columnPCI_Bus = new global::System.Data.DataColumn("PCI_Bus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Bus);
                this.columnPCI_Dev = new global::System.Data.DataColumn("PCI_Dev", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Dev);
                this.columnPCI_Fnc = new global::System.Data.DataColumn("PCI_Fnc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCI_Fnc);
                this.columnIPAddress = new global::System.Data.DataColumn("IPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnSubMask = new global::System.Data.DataColumn("SubMask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubMask);
                this.columnVLanID = new global::System.Data.DataColumn("VLanID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLanID);
                this.columnUpdateTime = new global::System.Data.DataColumn("UpdateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdateTime);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDefault = new global::System.Data.DataColumn("Default", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefault);
                this.columnisManagePath = new global::System.Data.DataColumn("isManagePath", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisManagePath);
                this.columnHvmIP.DefaultValue = "";
                this.columnPathID.DefaultValue = "";
                this.columnPCI_Seg.DefaultValue = "";
                this.columnPCI_Bus.DefaultValue = "";
                this.columnPCI_Dev.DefaultValue = "";
                this.columnPCI_Fnc.DefaultValue = "";
                this.columnIPAddress.DefaultValue = "";
                this.columnSubMask.DefaultValue = "";
                this.columnVLanID.DefaultValue = "";
                this.columnUpdateTime.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnDefault.DefaultValue = false;
                this.columnisManagePath.DefaultValue = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRow NewDtMigraPathRow() {
                return ((DtMigraPathRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMigraPathRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMigraPathRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMigraPathRowChanged != null)) {
                    this.DtMigraPathRowChanged(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMigraPathRowChanging != null)) {
                    this.DtMigraPathRowChanging(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMigraPathRowDeleted != null)) {
                    this.DtMigraPathRowDeleted(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMigraPathRowDeleting != null)) {
                    this.DtMigraPathRowDeleting(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMigraPathRow(DtMigraPathRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtMigraPathDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtMigraPathRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMigraPath.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_SegNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_SegColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_SegNull() {
                this[this.tableDtMigraPath.PCI_SegColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_BusNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_BusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_BusNull() {
                this[this.tableDtMigraPath.PCI_BusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_DevNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_DevColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_DevNull() {
                this[this.tableDtMigraPath.PCI_DevColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_FncNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_FncColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_FncNull() {
                this[this.tableDtMigraPath.PCI_FncColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDtMigraPath.IPAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableDtMigraPath.IPAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubMaskNull() {
                return this.IsNull(this.tableDtMigraPath.SubMaskColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubMaskNull() {
                this[this.tableDtMigraPath.SubMaskColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLogCpuIDDataTable : global::System.Data.TypedTableBase<DtLogCpuIDRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnInitialEAX;

            private global::System.Data.DataColumn columnEAX;

            private global::System.Data.DataColumn columnEBX;

            private global::System.Data.DataColumn columnECX;

            private global::System.Data.DataColumn columnEDX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialEAXColumn {
                get {
                    return this.columnInitialEAX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EAXColumn {
                get {
                    return this.columnEAX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EBXColumn {
                get {
                    return this.columnEBX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ECXColumn {
                get {
                    return this.columnECX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDXColumn {
                get {
                    return this.columnEDX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRow this[int index] {
                get {
                    return ((DtLogCpuIDRow)(this.Rows[index]));
                }
            }

            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowChanging;

            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowChanged;

            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowDeleting;

            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDDataTable() {
                this.TableName = "DtLogCpuID";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLogCpuIDDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLogCpuIDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLogCpuIDRow(DtLogCpuIDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLogCpuIDDataTable cln = ((DtLogCpuIDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLogCpuIDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnInitialEAX = base.Columns["InitialEAX"];
                this.columnEAX = base.Columns["EAX"];
                this.columnEBX = base.Columns["EBX"];
                this.columnECX = base.Columns["ECX"];
                this.columnEDX = base.Columns["EDX"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnInitialEAX = new global::System.Data.DataColumn("InitialEAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialEAX);
                this.columnEAX = new global::System.Data.DataColumn("EAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEAX);
                this.columnEBX = new global::System.Data.DataColumn("EBX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEBX);
                this.columnECX = new global::System.Data.DataColumn("ECX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnECX);
                this.columnEDX = new global::System.Data.DataColumn("EDX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDX);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnInitialEAX.DefaultValue = "";
                this.columnEAX.DefaultValue = "";
                this.columnEBX.DefaultValue = "";
                this.columnECX.DefaultValue = "";
                this.columnEDX.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRow NewDtLogCpuIDRow() {
                return ((DtLogCpuIDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLogCpuIDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLogCpuIDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLogCpuIDRowChanged != null)) {
                    this.DtLogCpuIDRowChanged(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLogCpuIDRowChanging != null)) {
                    this.DtLogCpuIDRowChanging(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLogCpuIDRowDeleted != null)) {
                    this.DtLogCpuIDRowDeleted(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLogCpuIDRowDeleting != null)) {
                    this.DtLogCpuIDRowDeleting(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLogCpuIDRow(DtLogCpuIDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLogCpuIDDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLogCpuIDRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLogCpuID.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLogCpuID.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLogCpuID.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparMigrationStatusDataTable : global::System.Data.TypedTableBase<DtLparMigrationStatusRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnMigMainStatus;

            private global::System.Data.DataColumn columnMigExecStage;

            private global::System.Data.DataColumn columnMigSubStatus;

            private global::System.Data.DataColumn columnMigTimeOut;

            private global::System.Data.DataColumn columnLparName;

            private global::System.Data.DataColumn columnLparStatus;

            private global::System.Data.DataColumn columnMigExecMethod;

            private global::System.Data.DataColumn columnMigExecTime;

            private global::System.Data.DataColumn columnMigTimeOutDefault;

            private global::System.Data.DataColumn columnMigSrcDst;

            private global::System.Data.DataColumn columnWwnSwExecTime;

            private global::System.Data.DataColumn columnWwnSwTimeOut;

            private global::System.Data.DataColumn columnWwnSwTimeOutDefault;

            private global::System.Data.DataColumn columnWwnSwStatus;

            private global::System.Data.DataColumn columnHbaSptChk;

            private global::System.Data.DataColumn columnHbaLoginTimeOut;

            private global::System.Data.DataColumn columnHbaLoginTimeOutDefault;

            private global::System.Data.DataColumn columnHbaLoginDelayTime;

            private global::System.Data.DataColumn columnHbaLogoutDelayTime;

            private global::System.Data.DataColumn columnHbaCmdRetryCount;

            private global::System.Data.DataColumn columnHbaCmdRetryInterval;

            private global::System.Data.DataColumn columnVramTransfer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigMainStatusColumn {
                get {
                    return this.columnMigMainStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecStageColumn {
                get {
                    return this.columnMigExecStage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigSubStatusColumn {
                get {
                    return this.columnMigSubStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigTimeOutColumn {
                get {
                    return this.columnMigTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparStatusColumn {
                get {
                    return this.columnLparStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecMethodColumn {
                get {
                    return this.columnMigExecMethod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecTimeColumn {
                get {
                    return this.columnMigExecTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigTimeOutDefaultColumn {
                get {
                    return this.columnMigTimeOutDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigSrcDstColumn {
                get {
                    return this.columnMigSrcDst;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecTimeColumn {
                get {
                    return this.columnWwnSwExecTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutColumn {
                get {
                    return this.columnWwnSwTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutDefaultColumn {
                get {
                    return this.columnWwnSwTimeOutDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwStatusColumn {
                get {
                    return this.columnWwnSwStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaSptChkColumn {
                get {
                    return this.columnHbaSptChk;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginTimeOutColumn {
                get {
                    return this.columnHbaLoginTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginTimeOutDefaultColumn {
                get {
                    return this.columnHbaLoginTimeOutDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginDelayTimeColumn {
                get {
                    return this.columnHbaLoginDelayTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLogoutDelayTimeColumn {
                get {
                    return this.columnHbaLogoutDelayTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaCmdRetryCountColumn {
                get {
                    return this.columnHbaCmdRetryCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaCmdRetryIntervalColumn {
                get {
                    return this.columnHbaCmdRetryInterval;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VramTransferColumn {
                get {
                    return this.columnVramTransfer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRow this[int index] {
                get {
                    return ((DtLparMigrationStatusRow)(this.Rows[index]));
                }
            }

            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowChanging;

            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowChanged;

            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowDeleting;

            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusDataTable() {
                this.TableName = "DtLparMigrationStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparMigrationStatusDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparMigrationStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparMigrationStatusRow(DtLparMigrationStatusRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparMigrationStatusDataTable cln = ((DtLparMigrationStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparMigrationStatusDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnMigMainStatus = base.Columns["MigMainStatus"];
                this.columnMigExecStage = base.Columns["MigExecStage"];
                this.columnMigSubStatus = base.Columns["MigSubStatus"];
                this.columnMigTimeOut = base.Columns["MigTimeOut"];
                this.columnLparName = base.Columns["LparName"];
                this.columnLparStatus = base.Columns["LparStatus"];
                this.columnMigExecMethod = base.Columns["MigExecMethod"];
                this.columnMigExecTime = base.Columns["MigExecTime"];
                this.columnMigTimeOutDefault = base.Columns["MigTimeOutDefault"];
                this.columnMigSrcDst = base.Columns["MigSrcDst"];
                this.columnWwnSwExecTime = base.Columns["WwnSwExecTime"];
                this.columnWwnSwTimeOut = base.Columns["WwnSwTimeOut"];
                this.columnWwnSwTimeOutDefault = base.Columns["WwnSwTimeOutDefault"];
                this.columnWwnSwStatus = base.Columns["WwnSwStatus"];
                this.columnHbaSptChk = base.Columns["HbaSptChk"];
                this.columnHbaLoginTimeOut = base.Columns["HbaLoginTimeOut"];
                this.columnHbaLoginTimeOutDefault = base.Columns["HbaLoginTimeOutDefault"];
                this.columnHbaLoginDelayTime = base.Columns["HbaLoginDelayTime"];
                this.columnHbaLogoutDelayTime = base.Columns["HbaLogoutDelayTime"];
                this.columnHbaCmdRetryCount = base.Columns["HbaCmdRetryCount"];
                this.columnHbaCmdRetryInterval = base.Columns["HbaCmdRetryInterval"];
                this.columnVramTransfer = base.Columns["VramTransfer"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnMigMainStatus = new global::System.Data.DataColumn("MigMainStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigMainStatus);
                this.columnMigExecStage = new global::System.Data.DataColumn("MigExecStage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigExecStage);
                this.columnMigSubStatus = new global::System.Data.DataColumn("MigSubStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigSubStatus);
                this.columnMigTimeOut = new global::System.Data.DataColumn("MigTimeOut", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigTimeOut);
                this.columnLparName = new global::System.Data.DataColumn("LparName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparName);
                this.columnLparStatus = new global::System.Data.DataColumn("LparStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparStatus);
                this.columnMigExecMethod = new global::System.Data.DataColumn("MigExecMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigExecMethod);
                this.columnMigExecTime = new global::System.Data.DataColumn("MigExecTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigExecTime);
                this.columnMigTimeOutDefault = new global::System.Data.DataColumn("MigTimeOutDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigTimeOutDefault);
                this.columnMigSrcDst = new global::System.Data.DataColumn("MigSrcDst", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigSrcDst);
                this.columnWwnSwExecTime = new global::System.Data.DataColumn("WwnSwExecTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwExecTime);
                this.columnWwnSwTimeOut = new global::System.Data.DataColumn("WwnSwTimeOut", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwTimeOut);
                this.columnWwnSwTimeOutDefault = new global::System.Data.DataColumn("WwnSwTimeOutDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwTimeOutDefault);
                this.columnWwnSwStatus = new global::System.Data.DataColumn("WwnSwStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwStatus);
                this.columnHbaSptChk = new global::System.Data.DataColumn("HbaSptChk", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaSptChk);
                this.columnHbaLoginTimeOut = new global::System.Data.DataColumn("HbaLoginTimeOut", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaLoginTimeOut);
                this.columnHbaLoginTimeOutDefault = new global::System.Data.DataColumn("HbaLoginTimeOutDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaLoginTimeOutDefault);
                this.columnHbaLoginDelayTime = new global::System.Data.DataColumn("HbaLoginDelayTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaLoginDelayTime);
                this.columnHbaLogoutDelayTime = new global::System.Data.DataColumn("HbaLogoutDelayTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaLogoutDelayTime);
                this.columnHbaCmdRetryCount = new global::System.Data.DataColumn("HbaCmdRetryCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaCmdRetryCount);
                this.columnHbaCmdRetryInterval = new global::System.Data.DataColumn("HbaCmdRetryInterval", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaCmdRetryInterval);
                this.columnVramTransfer = new global::System.Data.DataColumn("VramTransfer", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVramTransfer);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnMigMainStatus.DefaultValue = "";
                this.columnMigExecStage.DefaultValue = "";
                this.columnMigSubStatus.DefaultValue = "";
                this.columnMigTimeOut.DefaultValue = ((int)(0));
                this.columnLparName.DefaultValue = "";
                this.columnLparStatus.DefaultValue = "";
                this.columnMigExecMethod.DefaultValue = "";
                this.columnMigExecTime.DefaultValue = ((int)(0));
                this.columnMigTimeOutDefault.DefaultValue = ((int)(0));
                this.columnMigSrcDst.DefaultValue = "";
                this.columnWwnSwExecTime.DefaultValue = ((int)(0));
                this.columnWwnSwTimeOut.DefaultValue = ((int)(0));
                this.columnWwnSwTimeOutDefault.DefaultValue = ((int)(0));
                this.columnWwnSwStatus.DefaultValue = "";
                this.columnHbaSptChk.DefaultValue = "";
                this.columnHbaLoginTimeOut.DefaultValue = ((int)(0));
                this.columnHbaLoginTimeOutDefault.DefaultValue = ((int)(0));
                this.columnHbaLoginDelayTime.DefaultValue = ((int)(0));
                this.columnHbaLogoutDelayTime.DefaultValue = ((int)(0));
                this.columnHbaCmdRetryCount.DefaultValue = ((int)(0));
                this.columnHbaCmdRetryInterval.DefaultValue = ((int)(0));
                this.columnVramTransfer.DefaultValue = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRow NewDtLparMigrationStatusRow() {
                return ((DtLparMigrationStatusRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparMigrationStatusRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparMigrationStatusRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparMigrationStatusRowChanged != null)) {
                    this.DtLparMigrationStatusRowChanged(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparMigrationStatusRowChanging != null)) {
                    this.DtLparMigrationStatusRowChanging(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparMigrationStatusRowDeleted != null)) {
                    this.DtLparMigrationStatusRowDeleted(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparMigrationStatusRowDeleting != null)) {
                    this.DtLparMigrationStatusRowDeleting(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparMigrationStatusRow(DtLparMigrationStatusRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLparMigrationStatusDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLparMigrationStatusRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparMigrationStatus.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtMigrationFacilityMapDataTable : global::System.Data.TypedTableBase<DtMigrationFacilityMapRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRow this[int index] {
                get {
                    return ((DtMigrationFacilityMapRow)(this.Rows[index]));
                }
            }

            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowChanging;

            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowChanged;

            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowDeleting;

            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapDataTable() {
                this.TableName = "DtMigrationFacilityMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMigrationFacilityMapDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMigrationFacilityMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMigrationFacilityMapRow(DtMigrationFacilityMapRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMigrationFacilityMapDataTable cln = ((DtMigrationFacilityMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMigrationFacilityMapDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnHvmIP.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnValue.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRow NewDtMigrationFacilityMapRow() {
                return ((DtMigrationFacilityMapRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMigrationFacilityMapRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMigrationFacilityMapRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMigrationFacilityMapRowChanged != null)) {
                    this.DtMigrationFacilityMapRowChanged(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMigrationFacilityMapRowChanging != null)) {
                    this.DtMigrationFacilityMapRowChanging(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMigrationFacilityMapRowDeleted != null)) {
                    this.DtMigrationFacilityMapRowDeleted(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMigrationFacilityMapRowDeleting != null)) {
                    this.DtMigrationFacilityMapRowDeleting(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMigrationFacilityMapRow(DtMigrationFacilityMapRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtMigrationFacilityMapDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtMigrationFacilityMapRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMigrationFacilityMap.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtMigrationFacilityMap.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtMigrationFacilityMap.NameColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparWwnSwStatusDataTable : global::System.Data.TypedTableBase<DtLparWwnSwStatusRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnWwnSwStatus;

            private global::System.Data.DataColumn columnWwnSwExecStatus;

            private global::System.Data.DataColumn columnWwnSwTimeOut;

            private global::System.Data.DataColumn columnWwnSwExecTime;

            private global::System.Data.DataColumn columnWwnSwTimeOutDefault;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwStatusColumn {
                get {
                    return this.columnWwnSwStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecStatusColumn {
                get {
                    return this.columnWwnSwExecStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutColumn {
                get {
                    return this.columnWwnSwTimeOut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecTimeColumn {
                get {
                    return this.columnWwnSwExecTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutDefaultColumn {
                get {
                    return this.columnWwnSwTimeOutDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRow this[int index] {
                get {
                    return ((DtLparWwnSwStatusRow)(this.Rows[index]));
                }
            }

            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowChanging;

            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowChanged;

            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowDeleting;

            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusDataTable() {
                this.TableName = "DtLparWwnSwStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparWwnSwStatusDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparWwnSwStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparWwnSwStatusRow(DtLparWwnSwStatusRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparWwnSwStatusDataTable cln = ((DtLparWwnSwStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparWwnSwStatusDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnWwnSwStatus = base.Columns["WwnSwStatus"];
                this.columnWwnSwExecStatus = base.Columns["WwnSwExecStatus"];
                this.columnWwnSwTimeOut = base.Columns["WwnSwTimeOut"];
                this.columnWwnSwExecTime = base.Columns["WwnSwExecTime"];
                this.columnWwnSwTimeOutDefault = base.Columns["WwnSwTimeOutDefault"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnWwnSwStatus = new global::System.Data.DataColumn("WwnSwStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwStatus);
                this.columnWwnSwExecStatus = new global::System.Data.DataColumn("WwnSwExecStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwExecStatus);
                this.columnWwnSwTimeOut = new global::System.Data.DataColumn("WwnSwTimeOut", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwTimeOut);
                this.columnWwnSwExecTime = new global::System.Data.DataColumn("WwnSwExecTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwExecTime);
                this.columnWwnSwTimeOutDefault = new global::System.Data.DataColumn("WwnSwTimeOutDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWwnSwTimeOutDefault);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnWwnSwStatus.DefaultValue = "";
                this.columnWwnSwExecStatus.DefaultValue = "";
                this.columnWwnSwTimeOut.DefaultValue = ((int)(0));
                this.columnWwnSwExecTime.DefaultValue = ((int)(0));
                this.columnWwnSwTimeOutDefault.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRow NewDtLparWwnSwStatusRow() {
                return ((DtLparWwnSwStatusRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparWwnSwStatusRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparWwnSwStatusRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparWwnSwStatusRowChanged != null)) {
                    this.DtLparWwnSwStatusRowChanged(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparWwnSwStatusRowChanging != null)) {
                    this.DtLparWwnSwStatusRowChanging(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparWwnSwStatusRowDeleted != null)) {
                    this.DtLparWwnSwStatusRowDeleted(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparWwnSwStatusRowDeleting != null)) {
                    this.DtLparWwnSwStatusRowDeleting(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparWwnSwStatusRow(DtLparWwnSwStatusRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLparWwnSwStatusDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLparWwnSwStatusRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparWwnSwStatus.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtAvailableListRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtAvailableList.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtAvailableList.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtAvailableList.NameColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtVNicAllDataTable : global::System.Data.TypedTableBase<DtVNicAllRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnVNicNum;

            private global::System.Data.DataColumn columnMAC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicNumColumn {
                get {
                    return this.columnVNicNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRow this[int index] {
                get {
                    return ((DtVNicAllRow)(this.Rows[index]));
                }
            }

            public event DtVNicAllRowChangeEventHandler DtVNicAllRowChanging;

            public event DtVNicAllRowChangeEventHandler DtVNicAllRowChanged;

            public event DtVNicAllRowChangeEventHandler DtVNicAllRowDeleting;

            public event DtVNicAllRowChangeEventHandler DtVNicAllRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllDataTable() {
                this.TableName = "DtVNicAll";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicAllDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicAllDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicAllRow(DtVNicAllRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicAllDataTable cln = ((DtVNicAllDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicAllDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnVNicNum = base.Columns["VNicNum"];
                this.columnMAC = base.Columns["MAC"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnVNicNum = new global::System.Data.DataColumn("VNicNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVNicNum);
                this.columnMAC = new global::System.Data.DataColumn("MAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnVNicNum.DefaultValue = "";
                this.columnMAC.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRow NewDtVNicAllRow() {
                return ((DtVNicAllRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicAllRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicAllRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicAllRowChanged != null)) {
                    this.DtVNicAllRowChanged(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicAllRowChanging != null)) {
                    this.DtVNicAllRowChanging(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicAllRowDeleted != null)) {
                    this.DtVNicAllRowDeleted(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicAllRowDeleting != null)) {
                    this.DtVNicAllRowDeleting(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicAllRow(DtVNicAllRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtVNicAllDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtVNicAllRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicAll.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVNicAll.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVNicAll.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparNumaMemAssignDataTable : global::System.Data.TypedTableBase<DtLparNumaMemAssignRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnNodeNo;

            private global::System.Data.DataColumn columnMemSize;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemSizeColumn {
                get {
                    return this.columnMemSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRow this[int index] {
                get {
                    return ((DtLparNumaMemAssignRow)(this.Rows[index]));
                }
            }

            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowChanging;

            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowChanged;

            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowDeleting;

            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignDataTable() {
                this.TableName = "DtLparNumaMemAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparNumaMemAssignDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparNumaMemAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparNumaMemAssignRow(DtLparNumaMemAssignRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparNumaMemAssignDataTable cln = ((DtLparNumaMemAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparNumaMemAssignDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnNodeNo = base.Columns["NodeNo"];
                this.columnMemSize = base.Columns["MemSize"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnNodeNo = new global::System.Data.DataColumn("NodeNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeNo);
                this.columnMemSize = new global::System.Data.DataColumn("MemSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemSize);
                this.columnHvmIP.DefaultValue = "";
                this.columnLparNo.DefaultValue = ((int)(0));
                this.columnNodeNo.DefaultValue = "";
                this.columnMemSize.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRow NewDtLparNumaMemAssignRow() {
                return ((DtLparNumaMemAssignRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparNumaMemAssignRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparNumaMemAssignRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparNumaMemAssignRowChanged != null)) {
                    this.DtLparNumaMemAssignRowChanged(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparNumaMemAssignRowChanging != null)) {
                    this.DtLparNumaMemAssignRowChanging(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparNumaMemAssignRowDeleted != null)) {
                    this.DtLparNumaMemAssignRowDeleted(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparNumaMemAssignRowDeleting != null)) {
                    this.DtLparNumaMemAssignRowDeleting(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparNumaMemAssignRow(DtLparNumaMemAssignRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtLparNumaMemAssignDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtLparNumaMemAssignRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.LparNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparNumaMemAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodeNoNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.NodeNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodeNoNull() {
                this[this.tableDtLparNumaMemAssign.NodeNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtSecureModeDataTable : global::System.Data.TypedTableBase<DtSecureModeRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtSecureModeDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtSecureModeRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtSecureMode.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtSecureMode.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtSecureMode.NameColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtCertificateDataTable : global::System.Data.TypedTableBase<DtCertificateRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnNo;

            private global::System.Data.DataColumn columnVersion;

            private global::System.Data.DataColumn columnSN;

            private global::System.Data.DataColumn columnSignatureAlgorithm;

            private global::System.Data.DataColumn columnPublicKeyAlgorithm;

            private global::System.Data.DataColumn columnValidityNotBefore;

            private global::System.Data.DataColumn columnValidityNotAfter;

            private global::System.Data.DataColumn columnCommonName;

            private global::System.Data.DataColumn columnCommonNameSubject;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnStateOrProvince;

            private global::System.Data.DataColumn columnLocality;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SNColumn {
                get {
                    return this.columnSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SignatureAlgorithmColumn {
                get {
                    return this.columnSignatureAlgorithm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PublicKeyAlgorithmColumn {
                get {
                    return this.columnPublicKeyAlgorithm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidityNotBeforeColumn {
                get {
                    return this.columnValidityNotBefore;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidityNotAfterColumn {
                get {
                    return this.columnValidityNotAfter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommonNameColumn {
                get {
                    return this.columnCommonName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommonNameSubjectColumn {
                get {
                    return this.columnCommonNameSubject;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateOrProvinceColumn {
                get {
                    return this.columnStateOrProvince;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalityColumn {
                get {
                    return this.columnLocality;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRow this[int index] {
                get {
                    return ((DtCertificateRow)(this.Rows[index]));
                }
            }

            public event DtCertificateRowChangeEventHandler DtCertificateRowChanging;

            public event DtCertificateRowChangeEventHandler DtCertificateRowChanged;

            public event DtCertificateRowChangeEventHandler DtCertificateRowDeleting;

            public event DtCertificateRowChangeEventHandler DtCertificateRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateDataTable() {
                this.TableName = "DtCertificate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtCertificateDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtCertificateDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtCertificateRow(DtCertificateRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtCertificateDataTable cln = ((DtCertificateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtCertificateDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnVersion = base.Columns["Version"];
                this.columnSN = base.Columns["SN"];
                this.columnSignatureAlgorithm = base.Columns["SignatureAlgorithm"];
                this.columnPublicKeyAlgorithm = base.Columns["PublicKeyAlgorithm"];
                this.columnValidityNotBefore = base.Columns["ValidityNotBefore"];
                this.columnValidityNotAfter = base.Columns["ValidityNotAfter"];
                this.columnCommonName = base.Columns["CommonName"];
                this.columnCommonNameSubject = base.Columns["CommonNameSubject"];
                this.columnCountry = base.Columns["Country"];
                this.columnStateOrProvince = base.Columns["StateOrProvince"];
                this.columnLocality = base.Columns["Locality"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnNo = new global::System.Data.DataColumn("No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNo);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnSN = new global::System.Data.DataColumn("SN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSN);
                this.columnSignatureAlgorithm = new global::System.Data.DataColumn("SignatureAlgorithm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignatureAlgorithm);
                this.columnPublicKeyAlgorithm = new global::System.Data.DataColumn("PublicKeyAlgorithm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPublicKeyAlgorithm);
                this.columnValidityNotBefore = new global::System.Data.DataColumn("ValidityNotBefore", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidityNotBefore);
                this.columnValidityNotAfter = new global::System.Data.DataColumn("ValidityNotAfter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidityNotAfter);
                this.columnCommonName = new global::System.Data.DataColumn("CommonName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommonName);
                this.columnCommonNameSubject = new global::System.Data.DataColumn("CommonNameSubject", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommonNameSubject);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnStateOrProvince = new global::System.Data.DataColumn("StateOrProvince", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateOrProvince);
                this.columnLocality = new global::System.Data.DataColumn("Locality", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocality);
                this.columnHvmIP.DefaultValue = "";
                this.columnNo.DefaultValue = "";
                this.columnVersion.DefaultValue = "";
                this.columnSN.DefaultValue = "";
                this.columnSignatureAlgorithm.DefaultValue = "";
                this.columnPublicKeyAlgorithm.DefaultValue = "";
                this.columnValidityNotBefore.DefaultValue = "";
                this.columnValidityNotAfter.DefaultValue = "";
                this.columnCommonName.DefaultValue = "";
                this.columnCommonNameSubject.DefaultValue = "";
                this.columnCountry.DefaultValue = "";
                this.columnStateOrProvince.DefaultValue = "";
                this.columnLocality.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRow NewDtCertificateRow() {
                return ((DtCertificateRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtCertificateRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtCertificateRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtCertificateRowChanged != null)) {
                    this.DtCertificateRowChanged(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtCertificateRowChanging != null)) {
                    this.DtCertificateRowChanging(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtCertificateRowDeleted != null)) {
                    this.DtCertificateRowDeleted(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtCertificateRowDeleting != null)) {
                    this.DtCertificateRowDeleting(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtCertificateRow(DtCertificateRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtCertificateDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtCertificateRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtCertificate.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableDtCertificate.VersionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableDtCertificate.VersionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SignatureAlgorithm {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.SignatureAlgorithmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'SignatureAlgorithm' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.SignatureAlgorithmColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PublicKeyAlgorithm {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.PublicKeyAlgorithmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'PublicKeyAlgorithm' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.PublicKeyAlgorithmColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValidityNotBefore {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.ValidityNotBeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'ValidityNotBefore' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.ValidityNotBeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValidityNotAfter {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.ValidityNotAfterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'ValidityNotAfter' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.ValidityNotAfterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommonName {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.CommonNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'CommonName' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.CommonNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommonNameSubject {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.CommonNameSubjectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'CommonNameSubject' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.CommonNameSubjectColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'Country' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.CountryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StateOrProvince {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.StateOrProvinceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'StateOrProvince' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.StateOrProvinceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Locality {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.LocalityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'Locality' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.LocalityColumn] = value;
                }
            }

        }

        public partial class DtSshHostKeyDataTable : global::System.Data.TypedTableBase<DtSshHostKeyRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnNo;

            private global::System.Data.DataColumn columnFingerprint;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FingerprintColumn {
                get {
                    return this.columnFingerprint;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRow this[int index] {
                get {
                    return ((DtSshHostKeyRow)(this.Rows[index]));
                }
            }

            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowChanging;

            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowChanged;

            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowDeleting;

            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyDataTable() {
                this.TableName = "DtSshHostKey";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSshHostKeyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtSshHostKeyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtSshHostKeyRow(DtSshHostKeyRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtSshHostKeyDataTable cln = ((DtSshHostKeyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtSshHostKeyDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnFingerprint = base.Columns["Fingerprint"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnNo = new global::System.Data.DataColumn("No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNo);
                this.columnFingerprint = new global::System.Data.DataColumn("Fingerprint", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFingerprint);
                this.columnHvmIP.DefaultValue = "";
                this.columnNo.DefaultValue = "";
                this.columnFingerprint.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRow NewDtSshHostKeyRow() {
                return ((DtSshHostKeyRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtSshHostKeyRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtSshHostKeyRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtSshHostKeyRowChanged != null)) {
                    this.DtSshHostKeyRowChanged(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtSshHostKeyRowChanging != null)) {
                    this.DtSshHostKeyRowChanging(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtSshHostKeyRowDeleted != null)) {
                    this.DtSshHostKeyRowDeleted(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtSshHostKeyRowDeleting != null)) {
                    this.DtSshHostKeyRowDeleting(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtSshHostKeyRow(DtSshHostKeyRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtSshHostKeyDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtSshHostKeyRow : global::System.Data.DataRow {
            private DtSshHostKeyDataTable tableDtSshHostKey;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSshHostKeyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtSshHostKey = ((DtSshHostKeyDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtSshHostKey.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtSshHostKey' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSshHostKey.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtSshHostKey.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string No {
                get {
                    try {
                        return ((string)(this[this.tableDtSshHostKey.NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtSshHostKey' にある列 'No' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSshHostKey.NoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Fingerprint {
                get {
                    try {
                        return ((string)(this[this.tableDtSshHostKey.FingerprintColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtSshHostKey' にある列 'Fingerprint' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSshHostKey.FingerprintColumn] = value;
                }
            }

        }

        public partial class DtUserDataTable : global::System.Data.TypedTableBase<DtUserRow> {
            private global::System.Data.DataColumn columnHvmIP;

            private global::System.Data.DataColumn columnNo;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnRemain;

            private global::System.Data.DataColumn columnLoginValidTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemainColumn {
                get {
                    return this.columnRemain;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoginValidTimeColumn {
                get {
                    return this.columnLoginValidTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRow this[int index] {
                get {
                    return ((DtUserRow)(this.Rows[index]));
                }
            }

            public event DtUserRowChangeEventHandler DtUserRowChanging;

            public event DtUserRowChangeEventHandler DtUserRowChanged;

            public event DtUserRowChangeEventHandler DtUserRowDeleting;

            public event DtUserRowChangeEventHandler DtUserRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserDataTable() {
                this.TableName = "DtUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtUserDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtUserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtUserRow(DtUserRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtUserDataTable cln = ((DtUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtUserDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnName = base.Columns["Name"];
                this.columnRemain = base.Columns["Remain"];
                this.columnLoginValidTime = base.Columns["LoginValidTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnNo = new global::System.Data.DataColumn("No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNo);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnRemain = new global::System.Data.DataColumn("Remain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemain);
                this.columnLoginValidTime = new global::System.Data.DataColumn("LoginValidTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoginValidTime);
                this.columnHvmIP.DefaultValue = "";
                this.columnNo.DefaultValue = "";
                this.columnName.DefaultValue = "";
                this.columnRemain.DefaultValue = "";
                this.columnLoginValidTime.DefaultValue = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRow NewDtUserRow() {
                return ((DtUserRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtUserRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtUserRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtUserRowChanged != null)) {
                    this.DtUserRowChanged(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtUserRowChanging != null)) {
                    this.DtUserRowChanging(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtUserRowDeleted != null)) {
                    this.DtUserRowDeleted(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtUserRowDeleting != null)) {
                    this.DtUserRowDeleting(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtUserRow(DtUserRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtUserDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }

        }

        public partial class DtUserRow : global::System.Data.DataRow {
            private DtUserDataTable tableDtUser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtUserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtUser = ((DtUserDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    try {
                        return ((string)(this[this.tableDtUser.HvmIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtUser' にある列 'HvmIP' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtUser.HvmIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtUser.HvmIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string No {
                get {
                    try {
                        return ((string)(this[this.tableDtUser.NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtUser' にある列 'No' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtUser.NoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtUser.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtUser' にある列 'Name' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtUser.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtUser.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtUser.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remain {
                get {
                    try {
                        return ((string)(this[this.tableDtUser.RemainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtUser' にある列 'Remain' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtUser.RemainColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LoginValidTime {
                get {
                    try {
                        return ((string)(this[this.tableDtUser.LoginValidTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtUser' にある列 'LoginValidTime' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtUser.LoginValidTimeColumn] = value;
                }
            }

        }

    }
}
