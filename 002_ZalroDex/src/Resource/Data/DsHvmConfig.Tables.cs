// Generated typed DataSet members of DsHvmConfig (tables, rows, row-change events) that the
// other DsHvmConfig pieces use and do not hold, in the form the DataSet designer writes them.
#pragma warning disable 1591

namespace ZalroDex.Resource.Data {
    public partial class DsHvmConfig {
        // gen:DsHvmConfig:DtHvmRelationIpRowChangeEventHandler
        public delegate void DtHvmRelationIpRowChangeEventHandler(object sender, DtHvmRelationIpRowChangeEvent e);

        // gen:DsHvmConfig:DtHvmRelationIpRowChangeEvent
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

        // gen:DsHvmConfig:tableDtHvmRelationIp
        private DtHvmRelationIpDataTable tableDtHvmRelationIp;

        // gen:DsHvmConfig:DtHvmRelationIp
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmRelationIpDataTable DtHvmRelationIp {
            get {
                return this.tableDtHvmRelationIp;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtHvmRelationIp
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmRelationIp() {
            return false;
        }

        // gen:DsHvmConfig:DtHvmRowChangeEventHandler
        public delegate void DtHvmRowChangeEventHandler(object sender, DtHvmRowChangeEvent e);

        // gen:DsHvmConfig:DtHvmRowChangeEvent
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

        // gen:DsHvmConfig:tableDtHvm
        private DtHvmDataTable tableDtHvm;

        // gen:DsHvmConfig:DtHvm
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmDataTable DtHvm {
            get {
                return this.tableDtHvm;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtHvm
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvm() {
            return false;
        }

        // gen:DsHvmConfig:DtLogCpuConfigRowChangeEventHandler
        public delegate void DtLogCpuConfigRowChangeEventHandler(object sender, DtLogCpuConfigRowChangeEvent e);

        // gen:DsHvmConfig:DtLogCpuConfigRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLogCpuConfig
        private DtLogCpuConfigDataTable tableDtLogCpuConfig;

        // gen:DsHvmConfig:DtLogCpuConfig
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLogCpuConfigDataTable DtLogCpuConfig {
            get {
                return this.tableDtLogCpuConfig;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLogCpuConfig
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLogCpuConfig() {
            return false;
        }

        // gen:DsHvmConfig:DtLparRowChangeEventHandler
        public delegate void DtLparRowChangeEventHandler(object sender, DtLparRowChangeEvent e);

        // gen:DsHvmConfig:DtLparRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLpar
        private DtLparDataTable tableDtLpar;

        // gen:DsHvmConfig:DtLpar
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparDataTable DtLpar {
            get {
                return this.tableDtLpar;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLpar
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLpar() {
            return false;
        }

        // gen:DsHvmConfig:DtPhyCpuConfigRowChangeEventHandler
        public delegate void DtPhyCpuConfigRowChangeEventHandler(object sender, DtPhyCpuConfigRowChangeEvent e);

        // gen:DsHvmConfig:DtPhyCpuConfigRowChangeEvent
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

        // gen:DsHvmConfig:tableDtPhyCpuConfig
        private DtPhyCpuConfigDataTable tableDtPhyCpuConfig;

        // gen:DsHvmConfig:DtPhyCpuConfig
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyCpuConfigDataTable DtPhyCpuConfig {
            get {
                return this.tableDtPhyCpuConfig;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtPhyCpuConfig
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyCpuConfig() {
            return false;
        }

        // gen:DsHvmConfig:DtPhyIoDeviceRowChangeEventHandler
        public delegate void DtPhyIoDeviceRowChangeEventHandler(object sender, DtPhyIoDeviceRowChangeEvent e);

        // gen:DsHvmConfig:DtPhyIoDeviceRowChangeEvent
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

        // gen:DsHvmConfig:tableDtPhyIoDevice
        private DtPhyIoDeviceDataTable tableDtPhyIoDevice;

        // gen:DsHvmConfig:DtPhyIoDevice
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyIoDeviceDataTable DtPhyIoDevice {
            get {
                return this.tableDtPhyIoDevice;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtPhyIoDevice
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyIoDevice() {
            return false;
        }

        // gen:DsHvmConfig:DtChassisRowChangeEventHandler
        public delegate void DtChassisRowChangeEventHandler(object sender, DtChassisRowChangeEvent e);

        // gen:DsHvmConfig:DtChassisRowChangeEvent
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

        // gen:DsHvmConfig:tableDtChassis
        private DtChassisDataTable tableDtChassis;

        // gen:DsHvmConfig:DtChassis
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtChassisDataTable DtChassis {
            get {
                return this.tableDtChassis;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtChassis
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtChassis() {
            return false;
        }

        // gen:DsHvmConfig:DtVfcAssignRowChangeEventHandler
        public delegate void DtVfcAssignRowChangeEventHandler(object sender, DtVfcAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtVfcAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtVfcAssign
        private DtVfcAssignDataTable tableDtVfcAssign;

        // gen:DsHvmConfig:DtVfcAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVfcAssignDataTable DtVfcAssign {
            get {
                return this.tableDtVfcAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtVfcAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVfcAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtVNicAssignRowChangeEventHandler
        public delegate void DtVNicAssignRowChangeEventHandler(object sender, DtVNicAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtVNicAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtVNicAssign
        private DtVNicAssignDataTable tableDtVNicAssign;

        // gen:DsHvmConfig:DtVNicAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicAssignDataTable DtVNicAssign {
            get {
                return this.tableDtVNicAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtVNicAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtVNicSegmentRowChangeEventHandler
        public delegate void DtVNicSegmentRowChangeEventHandler(object sender, DtVNicSegmentRowChangeEvent e);

        // gen:DsHvmConfig:DtVNicSegmentRowChangeEvent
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

        // gen:DsHvmConfig:tableDtVNicSegment
        private DtVNicSegmentDataTable tableDtVNicSegment;

        // gen:DsHvmConfig:DtVNicSegment
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicSegmentDataTable DtVNicSegment {
            get {
                return this.tableDtVNicSegment;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtVNicSegment
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicSegment() {
            return false;
        }

        // gen:DsHvmConfig:DtPhyIoAssignRowChangeEventHandler
        public delegate void DtPhyIoAssignRowChangeEventHandler(object sender, DtPhyIoAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtPhyIoAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtPhyIoAssign
        private DtPhyIoAssignDataTable tableDtPhyIoAssign;

        // gen:DsHvmConfig:DtPhyIoAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPhyIoAssignDataTable DtPhyIoAssign {
            get {
                return this.tableDtPhyIoAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtPhyIoAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPhyIoAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtLparIpRowChangeEventHandler
        public delegate void DtLparIpRowChangeEventHandler(object sender, DtLparIpRowChangeEvent e);

        // gen:DsHvmConfig:DtLparIpRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLparIp
        private DtLparIpDataTable tableDtLparIp;

        // gen:DsHvmConfig:DtLparIp
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparIpDataTable DtLparIp {
            get {
                return this.tableDtLparIp;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLparIp
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparIp() {
            return false;
        }

        // gen:DsHvmConfig:DtFwVersionRowChangeEventHandler
        public delegate void DtFwVersionRowChangeEventHandler(object sender, DtFwVersionRowChangeEvent e);

        // gen:DsHvmConfig:DtFwVersionRowChangeEvent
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

        // gen:DsHvmConfig:tableDtFwVersion
        private DtFwVersionDataTable tableDtFwVersion;

        // gen:DsHvmConfig:DtFwVersion
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtFwVersionDataTable DtFwVersion {
            get {
                return this.tableDtFwVersion;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtFwVersion
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFwVersion() {
            return false;
        }

        // gen:DsHvmConfig:DtProcGroupRowChangeEventHandler
        public delegate void DtProcGroupRowChangeEventHandler(object sender, DtProcGroupRowChangeEvent e);

        // gen:DsHvmConfig:DtProcGroupRowChangeEvent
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

        // gen:DsHvmConfig:tableDtProcGroup
        private DtProcGroupDataTable tableDtProcGroup;

        // gen:DsHvmConfig:DtProcGroup
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtProcGroupDataTable DtProcGroup {
            get {
                return this.tableDtProcGroup;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtProcGroup
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtProcGroup() {
            return false;
        }

        // gen:DsHvmConfig:DtMemAssignRowChangeEventHandler
        public delegate void DtMemAssignRowChangeEventHandler(object sender, DtMemAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtMemAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtMemAssign
        private DtMemAssignDataTable tableDtMemAssign;

        // gen:DsHvmConfig:DtMemAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMemAssignDataTable DtMemAssign {
            get {
                return this.tableDtMemAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtMemAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMemAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtVComAssignRowChangeEventHandler
        public delegate void DtVComAssignRowChangeEventHandler(object sender, DtVComAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtVComAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtVComAssign
        private DtVComAssignDataTable tableDtVComAssign;

        // gen:DsHvmConfig:DtVComAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVComAssignDataTable DtVComAssign {
            get {
                return this.tableDtVComAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtVComAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVComAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtMaxValueRowChangeEventHandler
        public delegate void DtMaxValueRowChangeEventHandler(object sender, DtMaxValueRowChangeEvent e);

        // gen:DsHvmConfig:DtMaxValueRowChangeEvent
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

        // gen:DsHvmConfig:tableDtMaxValue
        private DtMaxValueDataTable tableDtMaxValue;

        // gen:DsHvmConfig:DtMaxValue
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMaxValueDataTable DtMaxValue {
            get {
                return this.tableDtMaxValue;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtMaxValue
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMaxValue() {
            return false;
        }

        // gen:DsHvmConfig:DtHvmStatusRowChangeEventHandler
        public delegate void DtHvmStatusRowChangeEventHandler(object sender, DtHvmStatusRowChangeEvent e);

        // gen:DsHvmConfig:DtHvmStatusRowChangeEvent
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

        // gen:DsHvmConfig:tableDtHvmStatus
        private DtHvmStatusDataTable tableDtHvmStatus;

        // gen:DsHvmConfig:DtHvmStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmStatusDataTable DtHvmStatus {
            get {
                return this.tableDtHvmStatus;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtHvmStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmStatus() {
            return false;
        }

        // gen:DsHvmConfig:DtHvmFacilityMapRowChangeEventHandler
        public delegate void DtHvmFacilityMapRowChangeEventHandler(object sender, DtHvmFacilityMapRowChangeEvent e);

        // gen:DsHvmConfig:DtHvmFacilityMapRowChangeEvent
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

        // gen:DsHvmConfig:tableDtHvmFacilityMap
        private DtHvmFacilityMapDataTable tableDtHvmFacilityMap;

        // gen:DsHvmConfig:DtHvmFacilityMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmFacilityMapDataTable DtHvmFacilityMap {
            get {
                return this.tableDtHvmFacilityMap;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtHvmFacilityMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmFacilityMap() {
            return false;
        }

        // gen:DsHvmConfig:DtFcBootFuncRowChangeEventHandler
        public delegate void DtFcBootFuncRowChangeEventHandler(object sender, DtFcBootFuncRowChangeEvent e);

        // gen:DsHvmConfig:DtFcBootFuncRowChangeEvent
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

        // gen:DsHvmConfig:tableDtFcBootFunc
        private DtFcBootFuncDataTable tableDtFcBootFunc;

        // gen:DsHvmConfig:DtFcBootFunc
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtFcBootFuncDataTable DtFcBootFunc {
            get {
                return this.tableDtFcBootFunc;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtFcBootFunc
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFcBootFunc() {
            return false;
        }

        // gen:DsHvmConfig:DtDateAndTimeRowChangeEventHandler
        public delegate void DtDateAndTimeRowChangeEventHandler(object sender, DtDateAndTimeRowChangeEvent e);

        // gen:DsHvmConfig:DtDateAndTimeRowChangeEvent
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

        // gen:DsHvmConfig:tableDtDateAndTime
        private DtDateAndTimeDataTable tableDtDateAndTime;

        // gen:DsHvmConfig:DtDateAndTime
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtDateAndTimeDataTable DtDateAndTime {
            get {
                return this.tableDtDateAndTime;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtDateAndTime
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDateAndTime() {
            return false;
        }

        // gen:DsHvmConfig:DtHvmOptionRowChangeEventHandler
        public delegate void DtHvmOptionRowChangeEventHandler(object sender, DtHvmOptionRowChangeEvent e);

        // gen:DsHvmConfig:DtHvmOptionRowChangeEvent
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

        // gen:DsHvmConfig:tableDtHvmOption
        private DtHvmOptionDataTable tableDtHvmOption;

        // gen:DsHvmConfig:DtHvmOption
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtHvmOptionDataTable DtHvmOption {
            get {
                return this.tableDtHvmOption;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtHvmOption
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtHvmOption() {
            return false;
        }

        // gen:DsHvmConfig:DtPciDevMapRowChangeEventHandler
        public delegate void DtPciDevMapRowChangeEventHandler(object sender, DtPciDevMapRowChangeEvent e);

        // gen:DsHvmConfig:DtPciDevMapRowChangeEvent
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

        // gen:DsHvmConfig:tableDtPciDevMap
        private DtPciDevMapDataTable tableDtPciDevMap;

        // gen:DsHvmConfig:DtPciDevMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtPciDevMapDataTable DtPciDevMap {
            get {
                return this.tableDtPciDevMap;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtPciDevMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtPciDevMap() {
            return false;
        }

        // gen:DsHvmConfig:DtMigraPathRowChangeEventHandler
        public delegate void DtMigraPathRowChangeEventHandler(object sender, DtMigraPathRowChangeEvent e);

        // gen:DsHvmConfig:DtMigraPathRowChangeEvent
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

        // gen:DsHvmConfig:tableDtMigraPath
        private DtMigraPathDataTable tableDtMigraPath;

        // gen:DsHvmConfig:DtMigraPath
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMigraPathDataTable DtMigraPath {
            get {
                return this.tableDtMigraPath;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtMigraPath
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMigraPath() {
            return false;
        }

        // gen:DsHvmConfig:DtLogCpuIDRowChangeEventHandler
        public delegate void DtLogCpuIDRowChangeEventHandler(object sender, DtLogCpuIDRowChangeEvent e);

        // gen:DsHvmConfig:DtLogCpuIDRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLogCpuID
        private DtLogCpuIDDataTable tableDtLogCpuID;

        // gen:DsHvmConfig:DtLogCpuID
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLogCpuIDDataTable DtLogCpuID {
            get {
                return this.tableDtLogCpuID;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLogCpuID
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLogCpuID() {
            return false;
        }

        // gen:DsHvmConfig:DtLparMigrationStatusRowChangeEventHandler
        public delegate void DtLparMigrationStatusRowChangeEventHandler(object sender, DtLparMigrationStatusRowChangeEvent e);

        // gen:DsHvmConfig:DtLparMigrationStatusRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLparMigrationStatus
        private DtLparMigrationStatusDataTable tableDtLparMigrationStatus;

        // gen:DsHvmConfig:DtLparMigrationStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparMigrationStatusDataTable DtLparMigrationStatus {
            get {
                return this.tableDtLparMigrationStatus;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLparMigrationStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparMigrationStatus() {
            return false;
        }

        // gen:DsHvmConfig:DtMigrationFacilityMapRowChangeEventHandler
        public delegate void DtMigrationFacilityMapRowChangeEventHandler(object sender, DtMigrationFacilityMapRowChangeEvent e);

        // gen:DsHvmConfig:DtMigrationFacilityMapRowChangeEvent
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

        // gen:DsHvmConfig:tableDtMigrationFacilityMap
        private DtMigrationFacilityMapDataTable tableDtMigrationFacilityMap;

        // gen:DsHvmConfig:DtMigrationFacilityMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtMigrationFacilityMapDataTable DtMigrationFacilityMap {
            get {
                return this.tableDtMigrationFacilityMap;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtMigrationFacilityMap
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMigrationFacilityMap() {
            return false;
        }

        // gen:DsHvmConfig:DtLparWwnSwStatusRowChangeEventHandler
        public delegate void DtLparWwnSwStatusRowChangeEventHandler(object sender, DtLparWwnSwStatusRowChangeEvent e);

        // gen:DsHvmConfig:DtLparWwnSwStatusRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLparWwnSwStatus
        private DtLparWwnSwStatusDataTable tableDtLparWwnSwStatus;

        // gen:DsHvmConfig:DtLparWwnSwStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparWwnSwStatusDataTable DtLparWwnSwStatus {
            get {
                return this.tableDtLparWwnSwStatus;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLparWwnSwStatus
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparWwnSwStatus() {
            return false;
        }

        // gen:DsHvmConfig:DtAvailableListRowChangeEventHandler
        public delegate void DtAvailableListRowChangeEventHandler(object sender, DtAvailableListRowChangeEvent e);

        // gen:DsHvmConfig:DtAvailableListRowChangeEvent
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

        // gen:DsHvmConfig:tableDtAvailableList
        private DtAvailableListDataTable tableDtAvailableList;

        // gen:DsHvmConfig:DtAvailableList
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtAvailableListDataTable DtAvailableList {
            get {
                return this.tableDtAvailableList;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtAvailableList
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtAvailableList() {
            return false;
        }

        // gen:DsHvmConfig:DtVNicAllRowChangeEventHandler
        public delegate void DtVNicAllRowChangeEventHandler(object sender, DtVNicAllRowChangeEvent e);

        // gen:DsHvmConfig:DtVNicAllRowChangeEvent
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

        // gen:DsHvmConfig:tableDtVNicAll
        private DtVNicAllDataTable tableDtVNicAll;

        // gen:DsHvmConfig:DtVNicAll
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtVNicAllDataTable DtVNicAll {
            get {
                return this.tableDtVNicAll;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtVNicAll
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtVNicAll() {
            return false;
        }

        // gen:DsHvmConfig:DtLparNumaMemAssignRowChangeEventHandler
        public delegate void DtLparNumaMemAssignRowChangeEventHandler(object sender, DtLparNumaMemAssignRowChangeEvent e);

        // gen:DsHvmConfig:DtLparNumaMemAssignRowChangeEvent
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

        // gen:DsHvmConfig:tableDtLparNumaMemAssign
        private DtLparNumaMemAssignDataTable tableDtLparNumaMemAssign;

        // gen:DsHvmConfig:DtLparNumaMemAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtLparNumaMemAssignDataTable DtLparNumaMemAssign {
            get {
                return this.tableDtLparNumaMemAssign;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtLparNumaMemAssign
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtLparNumaMemAssign() {
            return false;
        }

        // gen:DsHvmConfig:DtSecureModeRowChangeEventHandler
        public delegate void DtSecureModeRowChangeEventHandler(object sender, DtSecureModeRowChangeEvent e);

        // gen:DsHvmConfig:DtSecureModeRowChangeEvent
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

        // gen:DsHvmConfig:tableDtSecureMode
        private DtSecureModeDataTable tableDtSecureMode;

        // gen:DsHvmConfig:DtSecureMode
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtSecureModeDataTable DtSecureMode {
            get {
                return this.tableDtSecureMode;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtSecureMode
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSecureMode() {
            return false;
        }

        // gen:DsHvmConfig:DtCertificateRowChangeEventHandler
        public delegate void DtCertificateRowChangeEventHandler(object sender, DtCertificateRowChangeEvent e);

        // gen:DsHvmConfig:DtCertificateRowChangeEvent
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

        // gen:DsHvmConfig:tableDtCertificate
        private DtCertificateDataTable tableDtCertificate;

        // gen:DsHvmConfig:DtCertificate
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtCertificateDataTable DtCertificate {
            get {
                return this.tableDtCertificate;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtCertificate
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtCertificate() {
            return false;
        }

        // gen:DsHvmConfig:DtSshHostKeyRowChangeEventHandler
        public delegate void DtSshHostKeyRowChangeEventHandler(object sender, DtSshHostKeyRowChangeEvent e);

        // gen:DsHvmConfig:DtSshHostKeyRowChangeEvent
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

        // gen:DsHvmConfig:tableDtSshHostKey
        private DtSshHostKeyDataTable tableDtSshHostKey;

        // gen:DsHvmConfig:DtSshHostKey
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtSshHostKeyDataTable DtSshHostKey {
            get {
                return this.tableDtSshHostKey;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtSshHostKey
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSshHostKey() {
            return false;
        }

        // gen:DsHvmConfig:DtUserRowChangeEventHandler
        public delegate void DtUserRowChangeEventHandler(object sender, DtUserRowChangeEvent e);

        // gen:DsHvmConfig:DtUserRowChangeEvent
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

        // gen:DsHvmConfig:tableDtUser
        private DtUserDataTable tableDtUser;

        // gen:DsHvmConfig:DtUser
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DtUserDataTable DtUser {
            get {
                return this.tableDtUser;
            }
        }

        // gen:DsHvmConfig:ShouldSerializeDtUser
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtUser() {
            return false;
        }

        // gen:DsHvmConfig:relationDtHvm_DtVNicAll
        private global::System.Data.DataRelation relationDtHvm_DtVNicAll;

        // gen:DsHvmConfig:relationDtLpar_DtLogCpuID
        private global::System.Data.DataRelation relationDtLpar_DtLogCpuID;

        // gen:DsHvmConfig:relationFK_DtChassis_DtHvm
        private global::System.Data.DataRelation relationFK_DtChassis_DtHvm;

        // gen:DsHvmConfig:relationFK_DtHvm_DtAvailableList
        private global::System.Data.DataRelation relationFK_DtHvm_DtAvailableList;

        // gen:DsHvmConfig:relationFK_DtHvm_DtCertificate
        private global::System.Data.DataRelation relationFK_DtHvm_DtCertificate;

        // gen:DsHvmConfig:relationFK_DtHvm_DtDateAndTime
        private global::System.Data.DataRelation relationFK_DtHvm_DtDateAndTime;

        // gen:DsHvmConfig:relationFK_DtHvm_DtFcBootFunc
        private global::System.Data.DataRelation relationFK_DtHvm_DtFcBootFunc;

        // gen:DsHvmConfig:relationFK_DtHvm_DtFwVersion
        private global::System.Data.DataRelation relationFK_DtHvm_DtFwVersion;

        // gen:DsHvmConfig:relationFK_DtHvm_DtHvmFacilityMap
        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmFacilityMap;

        // gen:DsHvmConfig:relationFK_DtHvm_DtHvmOption
        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmOption;

        // gen:DsHvmConfig:relationFK_DtHvm_DtHvmRelationIp
        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmRelationIp;

        // gen:DsHvmConfig:relationFK_DtHvm_DtHvmStatus
        private global::System.Data.DataRelation relationFK_DtHvm_DtHvmStatus;

        // gen:DsHvmConfig:relationFK_DtHvm_DtLogCpuID
        private global::System.Data.DataRelation relationFK_DtHvm_DtLogCpuID;

        // gen:DsHvmConfig:relationFK_DtHvm_DtLpar
        private global::System.Data.DataRelation relationFK_DtHvm_DtLpar;

        // gen:DsHvmConfig:relationFK_DtHvm_DtMaxValue
        private global::System.Data.DataRelation relationFK_DtHvm_DtMaxValue;

        // gen:DsHvmConfig:relationFK_DtHvm_DtMemAssign
        private global::System.Data.DataRelation relationFK_DtHvm_DtMemAssign;

        // gen:DsHvmConfig:relationFK_DtHvm_DtMigraPath
        private global::System.Data.DataRelation relationFK_DtHvm_DtMigraPath;

        // gen:DsHvmConfig:relationFK_DtHvm_DtMigrationFacilityMap
        private global::System.Data.DataRelation relationFK_DtHvm_DtMigrationFacilityMap;

        // gen:DsHvmConfig:relationFK_DtHvm_DtPciDevMap
        private global::System.Data.DataRelation relationFK_DtHvm_DtPciDevMap;

        // gen:DsHvmConfig:relationFK_DtHvm_DtPhyCpuConfig
        private global::System.Data.DataRelation relationFK_DtHvm_DtPhyCpuConfig;

        // gen:DsHvmConfig:relationFK_DtHvm_DtPhyIoDevice
        private global::System.Data.DataRelation relationFK_DtHvm_DtPhyIoDevice;

        // gen:DsHvmConfig:relationFK_DtHvm_DtProcGroup
        private global::System.Data.DataRelation relationFK_DtHvm_DtProcGroup;

        // gen:DsHvmConfig:relationFK_DtHvm_DtSecureMode
        private global::System.Data.DataRelation relationFK_DtHvm_DtSecureMode;

        // gen:DsHvmConfig:relationFK_DtHvm_DtSshHostKey
        private global::System.Data.DataRelation relationFK_DtHvm_DtSshHostKey;

        // gen:DsHvmConfig:relationFK_DtHvm_DtUser
        private global::System.Data.DataRelation relationFK_DtHvm_DtUser;

        // gen:DsHvmConfig:relationFK_DtHvm_DtVComAssign
        private global::System.Data.DataRelation relationFK_DtHvm_DtVComAssign;

        // gen:DsHvmConfig:relationFK_DtHvm_DtVNicAssign
        private global::System.Data.DataRelation relationFK_DtHvm_DtVNicAssign;

        // gen:DsHvmConfig:relationFK_DtHvm_DtVNicSegment
        private global::System.Data.DataRelation relationFK_DtHvm_DtVNicSegment;

        // gen:DsHvmConfig:relationFK_DtHvm_DtVfcAssign
        private global::System.Data.DataRelation relationFK_DtHvm_DtVfcAssign;

        // gen:DsHvmConfig:relationFK_DtLpar_DtLogCpuConfig
        private global::System.Data.DataRelation relationFK_DtLpar_DtLogCpuConfig;

        // gen:DsHvmConfig:relationFK_DtLpar_DtLparIp
        private global::System.Data.DataRelation relationFK_DtLpar_DtLparIp;

        // gen:DsHvmConfig:relationFK_DtLpar_DtLparMigrationStatus
        private global::System.Data.DataRelation relationFK_DtLpar_DtLparMigrationStatus;

        // gen:DsHvmConfig:relationFK_DtLpar_DtLparNumaMemAssign
        private global::System.Data.DataRelation relationFK_DtLpar_DtLparNumaMemAssign;

        // gen:DsHvmConfig:relationFK_DtLpar_DtLparWwnSwStatus
        private global::System.Data.DataRelation relationFK_DtLpar_DtLparWwnSwStatus;

        // gen:DsHvmConfig:relationFK_DtLpar_DtPhyIoAssign
        private global::System.Data.DataRelation relationFK_DtLpar_DtPhyIoAssign;

        // gen:DsHvmConfig:relationFK_DtLpar_DtVNicAll
        private global::System.Data.DataRelation relationFK_DtLpar_DtVNicAll;

        // gen:DsHvmConfig:relationFK_DtLpar_DtVNicAssign
        private global::System.Data.DataRelation relationFK_DtLpar_DtVNicAssign;

        // gen:DsHvmConfig:relationFK_DtPhyIoDevice_DtPhyIoAssign
        private global::System.Data.DataRelation relationFK_DtPhyIoDevice_DtPhyIoAssign;

        // gen:DsHvmConfig:ctor
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsHvmConfig() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        // gen:DsHvmConfig:Clone
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DsHvmConfig cln = ((DsHvmConfig)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        // gen:DsHvmConfig:ShouldSerializeTables
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        // gen:DsHvmConfig:ShouldSerializeRelations
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        // gen:DsHvmConfig:SchemaChanged
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        public partial class DtHvmRelationIpDataTable : global::System.Data.TypedTableBase<DtHvmRelationIpRow> {
            // gen:DtHvmRelationIpDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtHvmRelationIpDataTable:columnType
            private global::System.Data.DataColumn columnType;

            // gen:DtHvmRelationIpDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtHvmRelationIpDataTable:columnIP
            private global::System.Data.DataColumn columnIP;

            // gen:DtHvmRelationIpDataTable:columnPort
            private global::System.Data.DataColumn columnPort;

            // gen:DtHvmRelationIpDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtHvmRelationIpDataTable:TypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            // gen:DtHvmRelationIpDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtHvmRelationIpDataTable:IPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPColumn {
                get {
                    return this.columnIP;
                }
            }

            // gen:DtHvmRelationIpDataTable:PortColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }

            // gen:DtHvmRelationIpDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtHvmRelationIpDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRow this[int index] {
                get {
                    return ((DtHvmRelationIpRow)(this.Rows[index]));
                }
            }

            // gen:DtHvmRelationIpDataTable:DtHvmRelationIpRowChanging
            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowChanging;

            // gen:DtHvmRelationIpDataTable:DtHvmRelationIpRowChanged
            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowChanged;

            // gen:DtHvmRelationIpDataTable:DtHvmRelationIpRowDeleting
            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowDeleting;

            // gen:DtHvmRelationIpDataTable:DtHvmRelationIpRowDeleted
            public event DtHvmRelationIpRowChangeEventHandler DtHvmRelationIpRowDeleted;

            // gen:DtHvmRelationIpDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpDataTable() {
                this.TableName = "DtHvmRelationIp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtHvmRelationIpDataTable:ctor1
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

            // gen:DtHvmRelationIpDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmRelationIpDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtHvmRelationIpDataTable:AddDtHvmRelationIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmRelationIpRow(DtHvmRelationIpRow row) {
                this.Rows.Add(row);
            }

            // gen:DtHvmRelationIpDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmRelationIpDataTable cln = ((DtHvmRelationIpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtHvmRelationIpDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmRelationIpDataTable();
            }

            // gen:DtHvmRelationIpDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnType = base.Columns["Type"];
                this.columnName = base.Columns["Name"];
                this.columnIP = base.Columns["IP"];
                this.columnPort = base.Columns["Port"];
            }

            // gen:DtHvmRelationIpDataTable:InitClass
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

            // gen:DtHvmRelationIpDataTable:NewDtHvmRelationIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRelationIpRow NewDtHvmRelationIpRow() {
                return ((DtHvmRelationIpRow)(this.NewRow()));
            }

            // gen:DtHvmRelationIpDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmRelationIpRow(builder);
            }

            // gen:DtHvmRelationIpDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmRelationIpRow);
            }

            // gen:DtHvmRelationIpDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmRelationIpRowChanged != null)) {
                    this.DtHvmRelationIpRowChanged(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmRelationIpDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmRelationIpRowChanging != null)) {
                    this.DtHvmRelationIpRowChanging(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmRelationIpDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmRelationIpRowDeleted != null)) {
                    this.DtHvmRelationIpRowDeleted(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmRelationIpDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmRelationIpRowDeleting != null)) {
                    this.DtHvmRelationIpRowDeleting(this, new DtHvmRelationIpRowChangeEvent(((DtHvmRelationIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmRelationIpDataTable:RemoveDtHvmRelationIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmRelationIpRow(DtHvmRelationIpRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtHvmRelationIpDataTable:GetTypedTableSchema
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
            // gen:DtHvmRelationIpRow:tableDtHvmRelationIp
            private DtHvmRelationIpDataTable tableDtHvmRelationIp;

            // gen:DtHvmRelationIpRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmRelationIpRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmRelationIp = ((DtHvmRelationIpDataTable)(this.Table));
            }

            // gen:DtHvmRelationIpRow:HvmIP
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

            // gen:DtHvmRelationIpRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmRelationIp.HvmIPColumn);
            }

            // gen:DtHvmRelationIpRow:Type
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

            // gen:DtHvmRelationIpRow:Name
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

            // gen:DtHvmRelationIpRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmRelationIp.NameColumn);
            }

            // gen:DtHvmRelationIpRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmRelationIp.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtHvmRelationIpRow:IP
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

            // gen:DtHvmRelationIpRow:Port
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
            // gen:DtHvmDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtHvmDataTable:columnChassis_SerialNumber
            private global::System.Data.DataColumn columnChassis_SerialNumber;

            // gen:DtHvmDataTable:columnBlade_SerialNumber
            private global::System.Data.DataColumn columnBlade_SerialNumber;

            // gen:DtHvmDataTable:columnBladeType
            private global::System.Data.DataColumn columnBladeType;

            // gen:DtHvmDataTable:columnLocation
            private global::System.Data.DataColumn columnLocation;

            // gen:DtHvmDataTable:columnHVMSerialNo
            private global::System.Data.DataColumn columnHVMSerialNo;

            // gen:DtHvmDataTable:columnHvmID
            private global::System.Data.DataColumn columnHvmID;

            // gen:DtHvmDataTable:columnSubMask
            private global::System.Data.DataColumn columnSubMask;

            // gen:DtHvmDataTable:columnDefGW
            private global::System.Data.DataColumn columnDefGW;

            // gen:DtHvmDataTable:columnVNicSystemNo
            private global::System.Data.DataColumn columnVNicSystemNo;

            // gen:DtHvmDataTable:columnConnectLocalIP
            private global::System.Data.DataColumn columnConnectLocalIP;

            // gen:DtHvmDataTable:columnBladeCount
            private global::System.Data.DataColumn columnBladeCount;

            // gen:DtHvmDataTable:columnMaxLparCount
            private global::System.Data.DataColumn columnMaxLparCount;

            // gen:DtHvmDataTable:columnMaxVNicNo
            private global::System.Data.DataColumn columnMaxVNicNo;

            // gen:DtHvmDataTable:columnTotalCpu
            private global::System.Data.DataColumn columnTotalCpu;

            // gen:DtHvmDataTable:columnTotalMem
            private global::System.Data.DataColumn columnTotalMem;

            // gen:DtHvmDataTable:columnSysMem
            private global::System.Data.DataColumn columnSysMem;

            // gen:DtHvmDataTable:columnUserMem
            private global::System.Data.DataColumn columnUserMem;

            // gen:DtHvmDataTable:columnAutoShutdown
            private global::System.Data.DataColumn columnAutoShutdown;

            // gen:DtHvmDataTable:columnPreState
            private global::System.Data.DataColumn columnPreState;

            // gen:DtHvmDataTable:columnBMCIpAddr
            private global::System.Data.DataColumn columnBMCIpAddr;

            // gen:DtHvmDataTable:columnProductName
            private global::System.Data.DataColumn columnProductName;

            // gen:DtHvmDataTable:columnLicenseType
            private global::System.Data.DataColumn columnLicenseType;

            // gen:DtHvmDataTable:columnValidThru
            private global::System.Data.DataColumn columnValidThru;

            // gen:DtHvmDataTable:columnUpdateTime
            private global::System.Data.DataColumn columnUpdateTime;

            // gen:DtHvmDataTable:columnLastRefreshTime
            private global::System.Data.DataColumn columnLastRefreshTime;

            // gen:DtHvmDataTable:columnLastRefreshErrorMsg
            private global::System.Data.DataColumn columnLastRefreshErrorMsg;

            // gen:DtHvmDataTable:columnLastConnectProtocol
            private global::System.Data.DataColumn columnLastConnectProtocol;

            // gen:DtHvmDataTable:columnVfcSeed
            private global::System.Data.DataColumn columnVfcSeed;

            // gen:DtHvmDataTable:columnManagePath
            private global::System.Data.DataColumn columnManagePath;

            // gen:DtHvmDataTable:columnLanguage
            private global::System.Data.DataColumn columnLanguage;

            // gen:DtHvmDataTable:columnVComPort
            private global::System.Data.DataColumn columnVComPort;

            // gen:DtHvmDataTable:columnGetHvmStaCondition
            private global::System.Data.DataColumn columnGetHvmStaCondition;

            // gen:DtHvmDataTable:columnDefaultManagePath
            private global::System.Data.DataColumn columnDefaultManagePath;

            // gen:DtHvmDataTable:columnSystemTime
            private global::System.Data.DataColumn columnSystemTime;

            // gen:DtHvmDataTable:columnTimeZone
            private global::System.Data.DataColumn columnTimeZone;

            // gen:DtHvmDataTable:columnDateTimeCheckTime
            private global::System.Data.DataColumn columnDateTimeCheckTime;

            // gen:DtHvmDataTable:columnNTPTimeImport
            private global::System.Data.DataColumn columnNTPTimeImport;

            // gen:DtHvmDataTable:columnNTP
            private global::System.Data.DataColumn columnNTP;

            // gen:DtHvmDataTable:columnNTP1Server
            private global::System.Data.DataColumn columnNTP1Server;

            // gen:DtHvmDataTable:columnNTP2Server
            private global::System.Data.DataColumn columnNTP2Server;

            // gen:DtHvmDataTable:columnFwUpdateUser
            private global::System.Data.DataColumn columnFwUpdateUser;

            // gen:DtHvmDataTable:columnFwUpdatePass
            private global::System.Data.DataColumn columnFwUpdatePass;

            // gen:DtHvmDataTable:columnFwUpdateTime
            private global::System.Data.DataColumn columnFwUpdateTime;

            // gen:DtHvmDataTable:columnOperatingMode
            private global::System.Data.DataColumn columnOperatingMode;

            // gen:DtHvmDataTable:columnOperatingModeNow
            private global::System.Data.DataColumn columnOperatingModeNow;

            // gen:DtHvmDataTable:columnRebootTime
            private global::System.Data.DataColumn columnRebootTime;

            // gen:DtHvmDataTable:columnMigraPath
            private global::System.Data.DataColumn columnMigraPath;

            // gen:DtHvmDataTable:columnPCpuCState
            private global::System.Data.DataColumn columnPCpuCState;

            // gen:DtHvmDataTable:columnUsbAutoAlloc
            private global::System.Data.DataColumn columnUsbAutoAlloc;

            // gen:DtHvmDataTable:columnSaveChgConf
            private global::System.Data.DataColumn columnSaveChgConf;

            // gen:DtHvmDataTable:columnTCBase
            private global::System.Data.DataColumn columnTCBase;

            // gen:DtHvmDataTable:columnTCBaseNow
            private global::System.Data.DataColumn columnTCBaseNow;

            // gen:DtHvmDataTable:columnErrorWatching
            private global::System.Data.DataColumn columnErrorWatching;

            // gen:DtHvmDataTable:columnSaveTimeConf
            private global::System.Data.DataColumn columnSaveTimeConf;

            // gen:DtHvmDataTable:columnSys2Proc
            private global::System.Data.DataColumn columnSys2Proc;

            // gen:DtHvmDataTable:columnNUMA
            private global::System.Data.DataColumn columnNUMA;

            // gen:DtHvmDataTable:columnPasswdExpiry
            private global::System.Data.DataColumn columnPasswdExpiry;

            // gen:DtHvmDataTable:columnSafeMode
            private global::System.Data.DataColumn columnSafeMode;

            // gen:DtHvmDataTable:columnManagePathDiagnose
            private global::System.Data.DataColumn columnManagePathDiagnose;

            // gen:DtHvmDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtHvmDataTable:Chassis_SerialNumberColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Chassis_SerialNumberColumn {
                get {
                    return this.columnChassis_SerialNumber;
                }
            }

            // gen:DtHvmDataTable:Blade_SerialNumberColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Blade_SerialNumberColumn {
                get {
                    return this.columnBlade_SerialNumber;
                }
            }

            // gen:DtHvmDataTable:BladeTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeTypeColumn {
                get {
                    return this.columnBladeType;
                }
            }

            // gen:DtHvmDataTable:LocationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            // gen:DtHvmDataTable:HVMSerialNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HVMSerialNoColumn {
                get {
                    return this.columnHVMSerialNo;
                }
            }

            // gen:DtHvmDataTable:HvmIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIDColumn {
                get {
                    return this.columnHvmID;
                }
            }

            // gen:DtHvmDataTable:SubMaskColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            // gen:DtHvmDataTable:DefGWColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefGWColumn {
                get {
                    return this.columnDefGW;
                }
            }

            // gen:DtHvmDataTable:VNicSystemNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicSystemNoColumn {
                get {
                    return this.columnVNicSystemNo;
                }
            }

            // gen:DtHvmDataTable:ConnectLocalIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectLocalIPColumn {
                get {
                    return this.columnConnectLocalIP;
                }
            }

            // gen:DtHvmDataTable:BladeCountColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeCountColumn {
                get {
                    return this.columnBladeCount;
                }
            }

            // gen:DtHvmDataTable:MaxLparCountColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxLparCountColumn {
                get {
                    return this.columnMaxLparCount;
                }
            }

            // gen:DtHvmDataTable:MaxVNicNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxVNicNoColumn {
                get {
                    return this.columnMaxVNicNo;
                }
            }

            // gen:DtHvmDataTable:TotalCpuColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalCpuColumn {
                get {
                    return this.columnTotalCpu;
                }
            }

            // gen:DtHvmDataTable:TotalMemColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalMemColumn {
                get {
                    return this.columnTotalMem;
                }
            }

            // gen:DtHvmDataTable:SysMemColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SysMemColumn {
                get {
                    return this.columnSysMem;
                }
            }

            // gen:DtHvmDataTable:UserMemColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserMemColumn {
                get {
                    return this.columnUserMem;
                }
            }

            // gen:DtHvmDataTable:AutoShutdownColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoShutdownColumn {
                get {
                    return this.columnAutoShutdown;
                }
            }

            // gen:DtHvmDataTable:PreStateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreStateColumn {
                get {
                    return this.columnPreState;
                }
            }

            // gen:DtHvmDataTable:BMCIpAddrColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BMCIpAddrColumn {
                get {
                    return this.columnBMCIpAddr;
                }
            }

            // gen:DtHvmDataTable:ProductNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }

            // gen:DtHvmDataTable:LicenseTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseTypeColumn {
                get {
                    return this.columnLicenseType;
                }
            }

            // gen:DtHvmDataTable:ValidThruColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidThruColumn {
                get {
                    return this.columnValidThru;
                }
            }

            // gen:DtHvmDataTable:UpdateTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            // gen:DtHvmDataTable:LastRefreshTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastRefreshTimeColumn {
                get {
                    return this.columnLastRefreshTime;
                }
            }

            // gen:DtHvmDataTable:LastRefreshErrorMsgColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastRefreshErrorMsgColumn {
                get {
                    return this.columnLastRefreshErrorMsg;
                }
            }

            // gen:DtHvmDataTable:LastConnectProtocolColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastConnectProtocolColumn {
                get {
                    return this.columnLastConnectProtocol;
                }
            }

            // gen:DtHvmDataTable:VfcSeedColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcSeedColumn {
                get {
                    return this.columnVfcSeed;
                }
            }

            // gen:DtHvmDataTable:ManagePathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManagePathColumn {
                get {
                    return this.columnManagePath;
                }
            }

            // gen:DtHvmDataTable:LanguageColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LanguageColumn {
                get {
                    return this.columnLanguage;
                }
            }

            // gen:DtHvmDataTable:VComPortColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            // gen:DtHvmDataTable:GetHvmStaConditionColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GetHvmStaConditionColumn {
                get {
                    return this.columnGetHvmStaCondition;
                }
            }

            // gen:DtHvmDataTable:DefaultManagePathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultManagePathColumn {
                get {
                    return this.columnDefaultManagePath;
                }
            }

            // gen:DtHvmDataTable:SystemTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SystemTimeColumn {
                get {
                    return this.columnSystemTime;
                }
            }

            // gen:DtHvmDataTable:TimeZoneColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeZoneColumn {
                get {
                    return this.columnTimeZone;
                }
            }

            // gen:DtHvmDataTable:DateTimeCheckTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeCheckTimeColumn {
                get {
                    return this.columnDateTimeCheckTime;
                }
            }

            // gen:DtHvmDataTable:NTPTimeImportColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTPTimeImportColumn {
                get {
                    return this.columnNTPTimeImport;
                }
            }

            // gen:DtHvmDataTable:NTPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTPColumn {
                get {
                    return this.columnNTP;
                }
            }

            // gen:DtHvmDataTable:NTP1ServerColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTP1ServerColumn {
                get {
                    return this.columnNTP1Server;
                }
            }

            // gen:DtHvmDataTable:NTP2ServerColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NTP2ServerColumn {
                get {
                    return this.columnNTP2Server;
                }
            }

            // gen:DtHvmDataTable:FwUpdateUserColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdateUserColumn {
                get {
                    return this.columnFwUpdateUser;
                }
            }

            // gen:DtHvmDataTable:FwUpdatePassColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdatePassColumn {
                get {
                    return this.columnFwUpdatePass;
                }
            }

            // gen:DtHvmDataTable:FwUpdateTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwUpdateTimeColumn {
                get {
                    return this.columnFwUpdateTime;
                }
            }

            // gen:DtHvmDataTable:OperatingModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatingModeColumn {
                get {
                    return this.columnOperatingMode;
                }
            }

            // gen:DtHvmDataTable:OperatingModeNowColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatingModeNowColumn {
                get {
                    return this.columnOperatingModeNow;
                }
            }

            // gen:DtHvmDataTable:RebootTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RebootTimeColumn {
                get {
                    return this.columnRebootTime;
                }
            }

            // gen:DtHvmDataTable:MigraPathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigraPathColumn {
                get {
                    return this.columnMigraPath;
                }
            }

            // gen:DtHvmDataTable:PCpuCStateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuCStateColumn {
                get {
                    return this.columnPCpuCState;
                }
            }

            // gen:DtHvmDataTable:UsbAutoAllocColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsbAutoAllocColumn {
                get {
                    return this.columnUsbAutoAlloc;
                }
            }

            // gen:DtHvmDataTable:SaveChgConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveChgConfColumn {
                get {
                    return this.columnSaveChgConf;
                }
            }

            // gen:DtHvmDataTable:TCBaseColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TCBaseColumn {
                get {
                    return this.columnTCBase;
                }
            }

            // gen:DtHvmDataTable:TCBaseNowColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TCBaseNowColumn {
                get {
                    return this.columnTCBaseNow;
                }
            }

            // gen:DtHvmDataTable:ErrorWatchingColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorWatchingColumn {
                get {
                    return this.columnErrorWatching;
                }
            }

            // gen:DtHvmDataTable:SaveTimeConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveTimeConfColumn {
                get {
                    return this.columnSaveTimeConf;
                }
            }

            // gen:DtHvmDataTable:Sys2ProcColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sys2ProcColumn {
                get {
                    return this.columnSys2Proc;
                }
            }

            // gen:DtHvmDataTable:NUMAColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMAColumn {
                get {
                    return this.columnNUMA;
                }
            }

            // gen:DtHvmDataTable:PasswdExpiryColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswdExpiryColumn {
                get {
                    return this.columnPasswdExpiry;
                }
            }

            // gen:DtHvmDataTable:SafeModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SafeModeColumn {
                get {
                    return this.columnSafeMode;
                }
            }

            // gen:DtHvmDataTable:ManagePathDiagnoseColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManagePathDiagnoseColumn {
                get {
                    return this.columnManagePathDiagnose;
                }
            }

            // gen:DtHvmDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtHvmDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow this[int index] {
                get {
                    return ((DtHvmRow)(this.Rows[index]));
                }
            }

            // gen:DtHvmDataTable:DtHvmRowChanging
            public event DtHvmRowChangeEventHandler DtHvmRowChanging;

            // gen:DtHvmDataTable:DtHvmRowChanged
            public event DtHvmRowChangeEventHandler DtHvmRowChanged;

            // gen:DtHvmDataTable:DtHvmRowDeleting
            public event DtHvmRowChangeEventHandler DtHvmRowDeleting;

            // gen:DtHvmDataTable:DtHvmRowDeleted
            public event DtHvmRowChangeEventHandler DtHvmRowDeleted;

            // gen:DtHvmDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmDataTable() {
                this.TableName = "DtHvm";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtHvmDataTable:ctor1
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

            // gen:DtHvmDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtHvmDataTable:AddDtHvmRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmRow(DtHvmRow row) {
                this.Rows.Add(row);
            }

            // gen:DtHvmDataTable:FindByHvmIP
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow FindByHvmIP(string HvmIP) {
                return ((DtHvmRow)(this.Rows.Find(new object[] {
                            HvmIP})));
            }

            // gen:DtHvmDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmDataTable cln = ((DtHvmDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtHvmDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmDataTable();
            }

            // gen:DtHvmDataTable:InitVars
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
            // gen:DtHvmRow:tableDtHvm
            private DtHvmDataTable tableDtHvm;

            // gen:DtHvmRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvm = ((DtHvmDataTable)(this.Table));
            }

            // gen:DtHvmRow:HvmIP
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

            // gen:DtHvmRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvm.HvmIPColumn);
            }

            // gen:DtHvmRow:Chassis_SerialNumber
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

            // gen:DtHvmRow:Blade_SerialNumber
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

            // gen:DtHvmRow:BladeType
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

            // gen:DtHvmRow:Location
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

            // gen:DtHvmRow:HVMSerialNo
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

            // gen:DtHvmRow:HvmID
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

            // gen:DtHvmRow:SubMask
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

            // gen:DtHvmRow:DefGW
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

            // gen:DtHvmRow:VNicSystemNo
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

            // gen:DtHvmRow:ConnectLocalIP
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

            // gen:DtHvmRow:BladeCount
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

            // gen:DtHvmRow:MaxLparCount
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

            // gen:DtHvmRow:MaxVNicNo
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

            // gen:DtHvmRow:TotalCpu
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

            // gen:DtHvmRow:TotalMem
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

            // gen:DtHvmRow:SysMem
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
            // gen:DtLogCpuConfigDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLogCpuConfigDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLogCpuConfigDataTable:columnLCpuNo
            private global::System.Data.DataColumn columnLCpuNo;

            // gen:DtLogCpuConfigDataTable:columnStatus
            private global::System.Data.DataColumn columnStatus;

            // gen:DtLogCpuConfigDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLogCpuConfigDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLogCpuConfigDataTable:LCpuNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCpuNoColumn {
                get {
                    return this.columnLCpuNo;
                }
            }

            // gen:DtLogCpuConfigDataTable:StatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            // gen:DtLogCpuConfigDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLogCpuConfigDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRow this[int index] {
                get {
                    return ((DtLogCpuConfigRow)(this.Rows[index]));
                }
            }

            // gen:DtLogCpuConfigDataTable:DtLogCpuConfigRowChanging
            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowChanging;

            // gen:DtLogCpuConfigDataTable:DtLogCpuConfigRowChanged
            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowChanged;

            // gen:DtLogCpuConfigDataTable:DtLogCpuConfigRowDeleting
            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowDeleting;

            // gen:DtLogCpuConfigDataTable:DtLogCpuConfigRowDeleted
            public event DtLogCpuConfigRowChangeEventHandler DtLogCpuConfigRowDeleted;

            // gen:DtLogCpuConfigDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigDataTable() {
                this.TableName = "DtLogCpuConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLogCpuConfigDataTable:ctor1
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

            // gen:DtLogCpuConfigDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLogCpuConfigDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLogCpuConfigDataTable:AddDtLogCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLogCpuConfigRow(DtLogCpuConfigRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLogCpuConfigDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLogCpuConfigDataTable cln = ((DtLogCpuConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLogCpuConfigDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLogCpuConfigDataTable();
            }

            // gen:DtLogCpuConfigDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnLCpuNo = base.Columns["LCpuNo"];
                this.columnStatus = base.Columns["Status"];
            }

            // gen:DtLogCpuConfigDataTable:InitClass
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

            // gen:DtLogCpuConfigDataTable:NewDtLogCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuConfigRow NewDtLogCpuConfigRow() {
                return ((DtLogCpuConfigRow)(this.NewRow()));
            }

            // gen:DtLogCpuConfigDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLogCpuConfigRow(builder);
            }

            // gen:DtLogCpuConfigDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLogCpuConfigRow);
            }

            // gen:DtLogCpuConfigDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLogCpuConfigRowChanged != null)) {
                    this.DtLogCpuConfigRowChanged(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuConfigDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLogCpuConfigRowChanging != null)) {
                    this.DtLogCpuConfigRowChanging(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuConfigDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLogCpuConfigRowDeleted != null)) {
                    this.DtLogCpuConfigRowDeleted(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuConfigDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLogCpuConfigRowDeleting != null)) {
                    this.DtLogCpuConfigRowDeleting(this, new DtLogCpuConfigRowChangeEvent(((DtLogCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuConfigDataTable:RemoveDtLogCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLogCpuConfigRow(DtLogCpuConfigRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLogCpuConfigDataTable:GetTypedTableSchema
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
            // gen:DtLogCpuConfigRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLogCpuConfig.HvmIPColumn);
            }

            // gen:DtLogCpuConfigRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLogCpuConfig.LparNoColumn);
            }

            // gen:DtLogCpuConfigRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLogCpuConfig.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparDataTable : global::System.Data.TypedTableBase<DtLparRow> {
            // gen:DtLparDataTable:VComColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComColumn {
                get {
                    return this.columnVCom;
                }
            }

            // gen:DtLparDataTable:VComPortColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            // gen:DtLparDataTable:OsTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OsTypeColumn {
                get {
                    return this.columnOsType;
                }
            }

            // gen:DtLparDataTable:IPAddressColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            // gen:DtLparDataTable:UserIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            // gen:DtLparDataTable:PasswordColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            // gen:DtLparDataTable:FShutdownColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FShutdownColumn {
                get {
                    return this.columnFShutdown;
                }
            }

            // gen:DtLparDataTable:GenerationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenerationColumn {
                get {
                    return this.columnGeneration;
                }
            }

            // gen:DtLparDataTable:EfiBootOrderPathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EfiBootOrderPathColumn {
                get {
                    return this.columnEfiBootOrderPath;
                }
            }

            // gen:DtLparDataTable:EfiPathUpdateTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EfiPathUpdateTimeColumn {
                get {
                    return this.columnEfiPathUpdateTime;
                }
            }

            // gen:DtLparDataTable:iSCSIDataPathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iSCSIDataPathColumn {
                get {
                    return this.columniSCSIDataPath;
                }
            }

            // gen:DtLparDataTable:VNicDevTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicDevTypeColumn {
                get {
                    return this.columnVNicDevType;
                }
            }

            // gen:DtLparDataTable:MigrationDenyColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigrationDenyColumn {
                get {
                    return this.columnMigrationDeny;
                }
            }

            // gen:DtLparDataTable:MemNodeConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemNodeConfColumn {
                get {
                    return this.columnMemNodeConf;
                }
            }

            // gen:DtLparDataTable:ProcNodeConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcNodeConfColumn {
                get {
                    return this.columnProcNodeConf;
                }
            }

            // gen:DtLparDataTable:MemNodeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemNodeColumn {
                get {
                    return this.columnMemNode;
                }
            }

            // gen:DtLparDataTable:ProcNodeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcNodeColumn {
                get {
                    return this.columnProcNode;
                }
            }

            // gen:DtLparDataTable:UuIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UuIDColumn {
                get {
                    return this.columnUuID;
                }
            }

            // gen:DtLparDataTable:VtxColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VtxColumn {
                get {
                    return this.columnVtx;
                }
            }

            // gen:DtLparDataTable:GuestNumaColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GuestNumaColumn {
                get {
                    return this.columnGuestNuma;
                }
            }

            // gen:DtLparDataTable:IdleModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdleModeColumn {
                get {
                    return this.columnIdleMode;
                }
            }

            // gen:DtLparDataTable:LparTimeZoneColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparTimeZoneColumn {
                get {
                    return this.columnLparTimeZone;
                }
            }

            // gen:DtLparDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLparDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow this[int index] {
                get {
                    return ((DtLparRow)(this.Rows[index]));
                }
            }

            // gen:DtLparDataTable:AddDtLparRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparRow(DtLparRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLparDataTable:FindByLparNoHvmIP
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow FindByLparNoHvmIP(int LparNo, string HvmIP) {
                return ((DtLparRow)(this.Rows.Find(new object[] {
                            LparNo,
                            HvmIP})));
            }

            // gen:DtLparDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparDataTable cln = ((DtLparDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLparDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparDataTable();
            }

            // gen:DtLparDataTable:InitVars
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

            // gen:DtLparDataTable:InitClass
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

            // gen:DtLparDataTable:NewDtLparRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow NewDtLparRow() {
                return ((DtLparRow)(this.NewRow()));
            }

            // gen:DtLparDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparRow(builder);
            }

            // gen:DtLparDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparRow);
            }

            // gen:DtLparDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparRowChanged != null)) {
                    this.DtLparRowChanged(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparRowChanging != null)) {
                    this.DtLparRowChanging(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparRowDeleted != null)) {
                    this.DtLparRowDeleted(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparRowDeleting != null)) {
                    this.DtLparRowDeleting(this, new DtLparRowChangeEvent(((DtLparRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparDataTable:RemoveDtLparRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparRow(DtLparRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLparDataTable:GetTypedTableSchema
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
            // gen:DtLparRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLpar.HvmIPColumn);
            }

            // gen:DtLparRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLpar.LparNoColumn);
            }

            // gen:DtLparRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLpar.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:IsLparNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                return this.IsNull(this.tableDtLpar.LparNameColumn);
            }

            // gen:DtLparRow:SetLparNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                this[this.tableDtLpar.LparNameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:IsStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtLpar.StatusColumn);
            }

            // gen:DtLparRow:SetStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtLpar.StatusColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:IsGroupNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNull() {
                return this.IsNull(this.tableDtLpar.GroupColumn);
            }

            // gen:DtLparRow:SetGroupNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNull() {
                this[this.tableDtLpar.GroupColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:IdleDetect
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

            // gen:DtLparRow:Capping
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

            // gen:DtLparRow:AutoAct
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

            // gen:DtLparRow:SelAC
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

            // gen:DtLparRow:PreBoot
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

            // gen:DtLparRow:VCom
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

            // gen:DtLparRow:VComPort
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

            // gen:DtLparRow:IsVComPortNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVComPortNull() {
                return this.IsNull(this.tableDtLpar.VComPortColumn);
            }

            // gen:DtLparRow:SetVComPortNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVComPortNull() {
                this[this.tableDtLpar.VComPortColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:OsType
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

            // gen:DtLparRow:IPAddress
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

            // gen:DtLparRow:IsIPAddressNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDtLpar.IPAddressColumn);
            }

            // gen:DtLparRow:SetIPAddressNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableDtLpar.IPAddressColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparRow:UserID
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

            // gen:DtLparRow:Password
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

            // gen:DtLparRow:FShutdown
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

            // gen:DtLparRow:Generation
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

            // gen:DtLparRow:EfiBootOrderPath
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

            // gen:DtLparRow:EfiPathUpdateTime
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

            // gen:DtLparRow:iSCSIDataPath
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

            // gen:DtLparRow:VNicDevType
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

            // gen:DtLparRow:MigrationDeny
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

            // gen:DtLparRow:MemNodeConf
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

            // gen:DtLparRow:ProcNodeConf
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

            // gen:DtLparRow:MemNode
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

            // gen:DtLparRow:ProcNode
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

            // gen:DtLparRow:UuID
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

            // gen:DtLparRow:Vtx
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

            // gen:DtLparRow:GuestNuma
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

            // gen:DtLparRow:IdleMode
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

            // gen:DtLparRow:LparTimeZone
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
            // gen:DtPhyCpuConfigDataTable:columnThreadNo
            private global::System.Data.DataColumn columnThreadNo;

            // gen:DtPhyCpuConfigDataTable:columnStatus
            private global::System.Data.DataColumn columnStatus;

            // gen:DtPhyCpuConfigDataTable:columnState
            private global::System.Data.DataColumn columnState;

            // gen:DtPhyCpuConfigDataTable:columnSchedule
            private global::System.Data.DataColumn columnSchedule;

            // gen:DtPhyCpuConfigDataTable:columnFreq_GHz
            private global::System.Data.DataColumn columnFreq_GHz;

            // gen:DtPhyCpuConfigDataTable:columnGroup
            private global::System.Data.DataColumn columnGroup;

            // gen:DtPhyCpuConfigDataTable:columnRunStatus
            private global::System.Data.DataColumn columnRunStatus;

            // gen:DtPhyCpuConfigDataTable:columnFreq
            private global::System.Data.DataColumn columnFreq;

            // gen:DtPhyCpuConfigDataTable:columnNodeNo
            private global::System.Data.DataColumn columnNodeNo;

            // gen:DtPhyCpuConfigDataTable:columnBladeNo
            private global::System.Data.DataColumn columnBladeNo;

            // gen:DtPhyCpuConfigDataTable:columnDieNo
            private global::System.Data.DataColumn columnDieNo;

            // gen:DtPhyCpuConfigDataTable:columnCoreNo
            private global::System.Data.DataColumn columnCoreNo;

            // gen:DtPhyCpuConfigDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtPhyCpuConfigDataTable:columnPCpuNo
            private global::System.Data.DataColumn columnPCpuNo;

            // gen:DtPhyCpuConfigDataTable:ThreadNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ThreadNoColumn {
                get {
                    return this.columnThreadNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:StatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            // gen:DtPhyCpuConfigDataTable:StateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            // gen:DtPhyCpuConfigDataTable:ScheduleColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScheduleColumn {
                get {
                    return this.columnSchedule;
                }
            }

            // gen:DtPhyCpuConfigDataTable:Freq_GHzColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Freq_GHzColumn {
                get {
                    return this.columnFreq_GHz;
                }
            }

            // gen:DtPhyCpuConfigDataTable:GroupColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupColumn {
                get {
                    return this.columnGroup;
                }
            }

            // gen:DtPhyCpuConfigDataTable:RunStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RunStatusColumn {
                get {
                    return this.columnRunStatus;
                }
            }

            // gen:DtPhyCpuConfigDataTable:FreqColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreqColumn {
                get {
                    return this.columnFreq;
                }
            }

            // gen:DtPhyCpuConfigDataTable:NodeNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:BladeNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BladeNoColumn {
                get {
                    return this.columnBladeNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:DieNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DieNoColumn {
                get {
                    return this.columnDieNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:CoreNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoreNoColumn {
                get {
                    return this.columnCoreNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtPhyCpuConfigDataTable:PCpuNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuNoColumn {
                get {
                    return this.columnPCpuNo;
                }
            }

            // gen:DtPhyCpuConfigDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtPhyCpuConfigDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRow this[int index] {
                get {
                    return ((DtPhyCpuConfigRow)(this.Rows[index]));
                }
            }

            // gen:DtPhyCpuConfigDataTable:DtPhyCpuConfigRowChanging
            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowChanging;

            // gen:DtPhyCpuConfigDataTable:DtPhyCpuConfigRowChanged
            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowChanged;

            // gen:DtPhyCpuConfigDataTable:DtPhyCpuConfigRowDeleting
            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowDeleting;

            // gen:DtPhyCpuConfigDataTable:DtPhyCpuConfigRowDeleted
            public event DtPhyCpuConfigRowChangeEventHandler DtPhyCpuConfigRowDeleted;

            // gen:DtPhyCpuConfigDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigDataTable() {
                this.TableName = "DtPhyCpuConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtPhyCpuConfigDataTable:ctor1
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

            // gen:DtPhyCpuConfigDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyCpuConfigDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtPhyCpuConfigDataTable:AddDtPhyCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyCpuConfigRow(DtPhyCpuConfigRow row) {
                this.Rows.Add(row);
            }

            // gen:DtPhyCpuConfigDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyCpuConfigDataTable cln = ((DtPhyCpuConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtPhyCpuConfigDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyCpuConfigDataTable();
            }

            // gen:DtPhyCpuConfigDataTable:InitVars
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

            // gen:DtPhyCpuConfigDataTable:InitClass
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

            // gen:DtPhyCpuConfigDataTable:NewDtPhyCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyCpuConfigRow NewDtPhyCpuConfigRow() {
                return ((DtPhyCpuConfigRow)(this.NewRow()));
            }

            // gen:DtPhyCpuConfigDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyCpuConfigRow(builder);
            }

            // gen:DtPhyCpuConfigDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyCpuConfigRow);
            }

            // gen:DtPhyCpuConfigDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyCpuConfigRowChanged != null)) {
                    this.DtPhyCpuConfigRowChanged(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyCpuConfigDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyCpuConfigRowChanging != null)) {
                    this.DtPhyCpuConfigRowChanging(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyCpuConfigDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyCpuConfigRowDeleted != null)) {
                    this.DtPhyCpuConfigRowDeleted(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyCpuConfigDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyCpuConfigRowDeleting != null)) {
                    this.DtPhyCpuConfigRowDeleting(this, new DtPhyCpuConfigRowChangeEvent(((DtPhyCpuConfigRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyCpuConfigDataTable:RemoveDtPhyCpuConfigRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyCpuConfigRow(DtPhyCpuConfigRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtPhyCpuConfigDataTable:GetTypedTableSchema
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
            // gen:DtPhyCpuConfigRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyCpuConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtPhyCpuConfig = ((DtPhyCpuConfigDataTable)(this.Table));
            }

            // gen:DtPhyCpuConfigRow:BladeNo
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

            // gen:DtPhyCpuConfigRow:DieNo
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

            // gen:DtPhyCpuConfigRow:CoreNo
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

            // gen:DtPhyCpuConfigRow:HvmIP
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

            // gen:DtPhyCpuConfigRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.HvmIPColumn);
            }

            // gen:DtPhyCpuConfigRow:PCpuNo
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
            // gen:DtPhyIoDeviceDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtPhyIoDeviceDataTable:columnPciNo
            private global::System.Data.DataColumn columnPciNo;

            // gen:DtPhyIoDeviceDataTable:columnPortNo
            private global::System.Data.DataColumn columnPortNo;

            // gen:DtPhyIoDeviceDataTable:columnIoType
            private global::System.Data.DataColumn columnIoType;

            // gen:DtPhyIoDeviceDataTable:columnLocation
            private global::System.Data.DataColumn columnLocation;

            // gen:DtPhyIoDeviceDataTable:columnPCI_Seg
            private global::System.Data.DataColumn columnPCI_Seg;

            // gen:DtPhyIoDeviceDataTable:columnPCI_Bus
            private global::System.Data.DataColumn columnPCI_Bus;

            // gen:DtPhyIoDeviceDataTable:columnPCI_Dev
            private global::System.Data.DataColumn columnPCI_Dev;

            // gen:DtPhyIoDeviceDataTable:columnPCI_Fnc
            private global::System.Data.DataColumn columnPCI_Fnc;

            // gen:DtPhyIoDeviceDataTable:columnVendorName
            private global::System.Data.DataColumn columnVendorName;

            // gen:DtPhyIoDeviceDataTable:columnDevName
            private global::System.Data.DataColumn columnDevName;

            // gen:DtPhyIoDeviceDataTable:columnSchMode
            private global::System.Data.DataColumn columnSchMode;

            // gen:DtPhyIoDeviceDataTable:columnSNicNo
            private global::System.Data.DataColumn columnSNicNo;

            // gen:DtPhyIoDeviceDataTable:columnPortID1
            private global::System.Data.DataColumn columnPortID1;

            // gen:DtPhyIoDeviceDataTable:columnPortID2
            private global::System.Data.DataColumn columnPortID2;

            // gen:DtPhyIoDeviceDataTable:columnFWVersion
            private global::System.Data.DataColumn columnFWVersion;

            // gen:DtPhyIoDeviceDataTable:columnDevStatus
            private global::System.Data.DataColumn columnDevStatus;

            // gen:DtPhyIoDeviceDataTable:columnSchCngStatus
            private global::System.Data.DataColumn columnSchCngStatus;

            // gen:DtPhyIoDeviceDataTable:columnSegmentID
            private global::System.Data.DataColumn columnSegmentID;

            // gen:DtPhyIoDeviceDataTable:columnVendorID
            private global::System.Data.DataColumn columnVendorID;

            // gen:DtPhyIoDeviceDataTable:columnDeviceID
            private global::System.Data.DataColumn columnDeviceID;

            // gen:DtPhyIoDeviceDataTable:columnRevisionID
            private global::System.Data.DataColumn columnRevisionID;

            // gen:DtPhyIoDeviceDataTable:columnSubsystemID
            private global::System.Data.DataColumn columnSubsystemID;

            // gen:DtPhyIoDeviceDataTable:columnVfMode
            private global::System.Data.DataColumn columnVfMode;

            // gen:DtPhyIoDeviceDataTable:columnVfVLanUndef
            private global::System.Data.DataColumn columnVfVLanUndef;

            // gen:DtPhyIoDeviceDataTable:columnVfVLanUntag
            private global::System.Data.DataColumn columnVfVLanUntag;

            // gen:DtPhyIoDeviceDataTable:columnVfVLanTag
            private global::System.Data.DataColumn columnVfVLanTag;

            // gen:DtPhyIoDeviceDataTable:columnVfPrmThrough
            private global::System.Data.DataColumn columnVfPrmThrough;

            // gen:DtPhyIoDeviceDataTable:columnVfPrmRestrict
            private global::System.Data.DataColumn columnVfPrmRestrict;

            // gen:DtPhyIoDeviceDataTable:columnVfMac
            private global::System.Data.DataColumn columnVfMac;

            // gen:DtPhyIoDeviceDataTable:columnVfTxRate
            private global::System.Data.DataColumn columnVfTxRate;

            // gen:DtPhyIoDeviceDataTable:columnVfTxRateMax
            private global::System.Data.DataColumn columnVfTxRateMax;

            // gen:DtPhyIoDeviceDataTable:columnVfTxRateMin
            private global::System.Data.DataColumn columnVfTxRateMin;

            // gen:DtPhyIoDeviceDataTable:columnVfTxRateStep
            private global::System.Data.DataColumn columnVfTxRateStep;

            // gen:DtPhyIoDeviceDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PciNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PortNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            // gen:DtPhyIoDeviceDataTable:IoTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IoTypeColumn {
                get {
                    return this.columnIoType;
                }
            }

            // gen:DtPhyIoDeviceDataTable:LocationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PCI_SegColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PCI_BusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PCI_DevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PCI_FncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VendorNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VendorNameColumn {
                get {
                    return this.columnVendorName;
                }
            }

            // gen:DtPhyIoDeviceDataTable:DevNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevNameColumn {
                get {
                    return this.columnDevName;
                }
            }

            // gen:DtPhyIoDeviceDataTable:SchModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModeColumn {
                get {
                    return this.columnSchMode;
                }
            }

            // gen:DtPhyIoDeviceDataTable:SNicNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SNicNoColumn {
                get {
                    return this.columnSNicNo;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PortID1Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortID1Column {
                get {
                    return this.columnPortID1;
                }
            }

            // gen:DtPhyIoDeviceDataTable:PortID2Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortID2Column {
                get {
                    return this.columnPortID2;
                }
            }

            // gen:DtPhyIoDeviceDataTable:FWVersionColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FWVersionColumn {
                get {
                    return this.columnFWVersion;
                }
            }

            // gen:DtPhyIoDeviceDataTable:DevStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevStatusColumn {
                get {
                    return this.columnDevStatus;
                }
            }

            // gen:DtPhyIoDeviceDataTable:SchCngStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchCngStatusColumn {
                get {
                    return this.columnSchCngStatus;
                }
            }

            // gen:DtPhyIoDeviceDataTable:SegmentIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VendorIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VendorIDColumn {
                get {
                    return this.columnVendorID;
                }
            }

            // gen:DtPhyIoDeviceDataTable:DeviceIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeviceIDColumn {
                get {
                    return this.columnDeviceID;
                }
            }

            // gen:DtPhyIoDeviceDataTable:RevisionIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RevisionIDColumn {
                get {
                    return this.columnRevisionID;
                }
            }

            // gen:DtPhyIoDeviceDataTable:SubsystemIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubsystemIDColumn {
                get {
                    return this.columnSubsystemID;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfModeColumn {
                get {
                    return this.columnVfMode;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfVLanUndefColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanUndefColumn {
                get {
                    return this.columnVfVLanUndef;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfVLanUntagColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanUntagColumn {
                get {
                    return this.columnVfVLanUntag;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfVLanTagColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfVLanTagColumn {
                get {
                    return this.columnVfVLanTag;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfPrmThroughColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfPrmThroughColumn {
                get {
                    return this.columnVfPrmThrough;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfPrmRestrictColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfPrmRestrictColumn {
                get {
                    return this.columnVfPrmRestrict;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfMacColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfMacColumn {
                get {
                    return this.columnVfMac;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfTxRateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateColumn {
                get {
                    return this.columnVfTxRate;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfTxRateMaxColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateMaxColumn {
                get {
                    return this.columnVfTxRateMax;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfTxRateMinColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateMinColumn {
                get {
                    return this.columnVfTxRateMin;
                }
            }

            // gen:DtPhyIoDeviceDataTable:VfTxRateStepColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfTxRateStepColumn {
                get {
                    return this.columnVfTxRateStep;
                }
            }

            // gen:DtPhyIoDeviceDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtPhyIoDeviceDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow this[int index] {
                get {
                    return ((DtPhyIoDeviceRow)(this.Rows[index]));
                }
            }

            // gen:DtPhyIoDeviceDataTable:DtPhyIoDeviceRowChanging
            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowChanging;

            // gen:DtPhyIoDeviceDataTable:DtPhyIoDeviceRowChanged
            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowChanged;

            // gen:DtPhyIoDeviceDataTable:DtPhyIoDeviceRowDeleting
            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowDeleting;

            // gen:DtPhyIoDeviceDataTable:DtPhyIoDeviceRowDeleted
            public event DtPhyIoDeviceRowChangeEventHandler DtPhyIoDeviceRowDeleted;

            // gen:DtPhyIoDeviceDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceDataTable() {
                this.TableName = "DtPhyIoDevice";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtPhyIoDeviceDataTable:ctor1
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

            // gen:DtPhyIoDeviceDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyIoDeviceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtPhyIoDeviceDataTable:AddDtPhyIoDeviceRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyIoDeviceRow(DtPhyIoDeviceRow row) {
                this.Rows.Add(row);
            }

            // gen:DtPhyIoDeviceDataTable:FindByHvmIPPciNoPortNo
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow FindByHvmIPPciNoPortNo(string HvmIP, string PciNo, string PortNo) {
                return ((DtPhyIoDeviceRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            PciNo,
                            PortNo})));
            }

            // gen:DtPhyIoDeviceDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyIoDeviceDataTable cln = ((DtPhyIoDeviceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtPhyIoDeviceDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyIoDeviceDataTable();
            }

            // gen:DtPhyIoDeviceDataTable:InitVars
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

            // gen:DtPhyIoDeviceDataTable:InitClass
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

            // gen:DtPhyIoDeviceDataTable:NewDtPhyIoDeviceRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow NewDtPhyIoDeviceRow() {
                return ((DtPhyIoDeviceRow)(this.NewRow()));
            }

            // gen:DtPhyIoDeviceDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyIoDeviceRow(builder);
            }

            // gen:DtPhyIoDeviceDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyIoDeviceRow);
            }

            // gen:DtPhyIoDeviceDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyIoDeviceRowChanged != null)) {
                    this.DtPhyIoDeviceRowChanged(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoDeviceDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyIoDeviceRowChanging != null)) {
                    this.DtPhyIoDeviceRowChanging(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoDeviceDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyIoDeviceRowDeleted != null)) {
                    this.DtPhyIoDeviceRowDeleted(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoDeviceDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyIoDeviceRowDeleting != null)) {
                    this.DtPhyIoDeviceRowDeleting(this, new DtPhyIoDeviceRowChangeEvent(((DtPhyIoDeviceRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoDeviceDataTable:RemoveDtPhyIoDeviceRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyIoDeviceRow(DtPhyIoDeviceRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtPhyIoDeviceDataTable:GetTypedTableSchema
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
            // gen:DtPhyIoDeviceRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyIoDevice.HvmIPColumn);
            }

            // gen:DtPhyIoDeviceRow:IsSegmentIDNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegmentIDNull() {
                return this.IsNull(this.tableDtPhyIoDevice.SegmentIDColumn);
            }

            // gen:DtPhyIoDeviceRow:SetSegmentIDNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegmentIDNull() {
                this[this.tableDtPhyIoDevice.SegmentIDColumn] = global::System.Convert.DBNull;
            }

            // gen:DtPhyIoDeviceRow:IsVfModeNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVfModeNull() {
                return this.IsNull(this.tableDtPhyIoDevice.VfModeColumn);
            }

            // gen:DtPhyIoDeviceRow:SetVfModeNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVfModeNull() {
                this[this.tableDtPhyIoDevice.VfModeColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtChassisDataTable : global::System.Data.TypedTableBase<DtChassisRow> {
            // gen:DtChassisDataTable:columnChassis_SerialNumber
            private global::System.Data.DataColumn columnChassis_SerialNumber;

            // gen:DtChassisDataTable:columnChassisID
            private global::System.Data.DataColumn columnChassisID;

            // gen:DtChassisDataTable:columnType
            private global::System.Data.DataColumn columnType;

            // gen:DtChassisDataTable:columnSvpIpAddr
            private global::System.Data.DataColumn columnSvpIpAddr;

            // gen:DtChassisDataTable:columnMaxBladeCount
            private global::System.Data.DataColumn columnMaxBladeCount;

            // gen:DtChassisDataTable:columnPowerStatus
            private global::System.Data.DataColumn columnPowerStatus;

            // gen:DtChassisDataTable:Chassis_SerialNumberColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Chassis_SerialNumberColumn {
                get {
                    return this.columnChassis_SerialNumber;
                }
            }

            // gen:DtChassisDataTable:ChassisIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChassisIDColumn {
                get {
                    return this.columnChassisID;
                }
            }

            // gen:DtChassisDataTable:TypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            // gen:DtChassisDataTable:SvpIpAddrColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SvpIpAddrColumn {
                get {
                    return this.columnSvpIpAddr;
                }
            }

            // gen:DtChassisDataTable:MaxBladeCountColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxBladeCountColumn {
                get {
                    return this.columnMaxBladeCount;
                }
            }

            // gen:DtChassisDataTable:PowerStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PowerStatusColumn {
                get {
                    return this.columnPowerStatus;
                }
            }

            // gen:DtChassisDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtChassisDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow this[int index] {
                get {
                    return ((DtChassisRow)(this.Rows[index]));
                }
            }

            // gen:DtChassisDataTable:DtChassisRowChanging
            public event DtChassisRowChangeEventHandler DtChassisRowChanging;

            // gen:DtChassisDataTable:DtChassisRowChanged
            public event DtChassisRowChangeEventHandler DtChassisRowChanged;

            // gen:DtChassisDataTable:DtChassisRowDeleting
            public event DtChassisRowChangeEventHandler DtChassisRowDeleting;

            // gen:DtChassisDataTable:DtChassisRowDeleted
            public event DtChassisRowChangeEventHandler DtChassisRowDeleted;

            // gen:DtChassisDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisDataTable() {
                this.TableName = "DtChassis";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtChassisDataTable:ctor1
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

            // gen:DtChassisDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtChassisDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtChassisDataTable:AddDtChassisRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtChassisRow(DtChassisRow row) {
                this.Rows.Add(row);
            }

            // gen:DtChassisDataTable:FindByChassis_SerialNumber
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow FindByChassis_SerialNumber(string Chassis_SerialNumber) {
                return ((DtChassisRow)(this.Rows.Find(new object[] {
                            Chassis_SerialNumber})));
            }

            // gen:DtChassisDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtChassisDataTable cln = ((DtChassisDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtChassisDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtChassisDataTable();
            }

            // gen:DtChassisDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnChassis_SerialNumber = base.Columns["Chassis_SerialNumber"];
                this.columnChassisID = base.Columns["ChassisID"];
                this.columnType = base.Columns["Type"];
                this.columnSvpIpAddr = base.Columns["SvpIpAddr"];
                this.columnMaxBladeCount = base.Columns["MaxBladeCount"];
                this.columnPowerStatus = base.Columns["PowerStatus"];
            }

            // gen:DtChassisDataTable:InitClass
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

            // gen:DtChassisDataTable:NewDtChassisRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtChassisRow NewDtChassisRow() {
                return ((DtChassisRow)(this.NewRow()));
            }

            // gen:DtChassisDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtChassisRow(builder);
            }

            // gen:DtChassisDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtChassisRow);
            }

            // gen:DtChassisDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtChassisRowChanged != null)) {
                    this.DtChassisRowChanged(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            // gen:DtChassisDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtChassisRowChanging != null)) {
                    this.DtChassisRowChanging(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            // gen:DtChassisDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtChassisRowDeleted != null)) {
                    this.DtChassisRowDeleted(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            // gen:DtChassisDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtChassisRowDeleting != null)) {
                    this.DtChassisRowDeleting(this, new DtChassisRowChangeEvent(((DtChassisRow)(e.Row)), e.Action));
                }
            }

            // gen:DtChassisDataTable:RemoveDtChassisRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtChassisRow(DtChassisRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtChassisDataTable:GetTypedTableSchema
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
            // gen:DtChassisRow:tableDtChassis
            private DtChassisDataTable tableDtChassis;

            // gen:DtChassisRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtChassisRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtChassis = ((DtChassisDataTable)(this.Table));
            }

            // gen:DtChassisRow:Chassis_SerialNumber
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

            // gen:DtChassisRow:ChassisID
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

            // gen:DtChassisRow:Type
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

            // gen:DtChassisRow:SvpIpAddr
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

            // gen:DtChassisRow:MaxBladeCount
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

            // gen:DtChassisRow:PowerStatus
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
            // gen:DtVfcAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtVfcAssignDataTable:columnPciNo
            private global::System.Data.DataColumn columnPciNo;

            // gen:DtVfcAssignDataTable:columnPortNo
            private global::System.Data.DataColumn columnPortNo;

            // gen:DtVfcAssignDataTable:columnVfcID
            private global::System.Data.DataColumn columnVfcID;

            // gen:DtVfcAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtVfcAssignDataTable:columnLocation
            private global::System.Data.DataColumn columnLocation;

            // gen:DtVfcAssignDataTable:columnSchMod
            private global::System.Data.DataColumn columnSchMod;

            // gen:DtVfcAssignDataTable:columnWWPN
            private global::System.Data.DataColumn columnWWPN;

            // gen:DtVfcAssignDataTable:columnWWNN
            private global::System.Data.DataColumn columnWWNN;

            // gen:DtVfcAssignDataTable:columnPortStatus
            private global::System.Data.DataColumn columnPortStatus;

            // gen:DtVfcAssignDataTable:columnRemoveStatus
            private global::System.Data.DataColumn columnRemoveStatus;

            // gen:DtVfcAssignDataTable:columnMgWWPN
            private global::System.Data.DataColumn columnMgWWPN;

            // gen:DtVfcAssignDataTable:columnMgWWNN
            private global::System.Data.DataColumn columnMgWWNN;

            // gen:DtVfcAssignDataTable:columnDriverSupportBit
            private global::System.Data.DataColumn columnDriverSupportBit;

            // gen:DtVfcAssignDataTable:columnWwnStatus
            private global::System.Data.DataColumn columnWwnStatus;

            // gen:DtVfcAssignDataTable:columnWwnStatusCode
            private global::System.Data.DataColumn columnWwnStatusCode;

            // gen:DtVfcAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtVfcAssignDataTable:PciNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            // gen:DtVfcAssignDataTable:PortNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            // gen:DtVfcAssignDataTable:VfcIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcIDColumn {
                get {
                    return this.columnVfcID;
                }
            }

            // gen:DtVfcAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtVfcAssignDataTable:LocationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            // gen:DtVfcAssignDataTable:SchModColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModColumn {
                get {
                    return this.columnSchMod;
                }
            }

            // gen:DtVfcAssignDataTable:WWPNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWPNColumn {
                get {
                    return this.columnWWPN;
                }
            }

            // gen:DtVfcAssignDataTable:WWNNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWNNColumn {
                get {
                    return this.columnWWNN;
                }
            }

            // gen:DtVfcAssignDataTable:PortStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortStatusColumn {
                get {
                    return this.columnPortStatus;
                }
            }

            // gen:DtVfcAssignDataTable:RemoveStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            // gen:DtVfcAssignDataTable:MgWWPNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MgWWPNColumn {
                get {
                    return this.columnMgWWPN;
                }
            }

            // gen:DtVfcAssignDataTable:MgWWNNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MgWWNNColumn {
                get {
                    return this.columnMgWWNN;
                }
            }

            // gen:DtVfcAssignDataTable:DriverSupportBitColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DriverSupportBitColumn {
                get {
                    return this.columnDriverSupportBit;
                }
            }

            // gen:DtVfcAssignDataTable:WwnStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnStatusColumn {
                get {
                    return this.columnWwnStatus;
                }
            }

            // gen:DtVfcAssignDataTable:WwnStatusCodeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnStatusCodeColumn {
                get {
                    return this.columnWwnStatusCode;
                }
            }

            // gen:DtVfcAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtVfcAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRow this[int index] {
                get {
                    return ((DtVfcAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtVfcAssignDataTable:DtVfcAssignRowChanging
            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowChanging;

            // gen:DtVfcAssignDataTable:DtVfcAssignRowChanged
            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowChanged;

            // gen:DtVfcAssignDataTable:DtVfcAssignRowDeleting
            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowDeleting;

            // gen:DtVfcAssignDataTable:DtVfcAssignRowDeleted
            public event DtVfcAssignRowChangeEventHandler DtVfcAssignRowDeleted;

            // gen:DtVfcAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignDataTable() {
                this.TableName = "DtVfcAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtVfcAssignDataTable:ctor1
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

            // gen:DtVfcAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVfcAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtVfcAssignDataTable:AddDtVfcAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVfcAssignRow(DtVfcAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtVfcAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVfcAssignDataTable cln = ((DtVfcAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtVfcAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVfcAssignDataTable();
            }

            // gen:DtVfcAssignDataTable:InitVars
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

            // gen:DtVfcAssignDataTable:InitClass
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

            // gen:DtVfcAssignDataTable:NewDtVfcAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVfcAssignRow NewDtVfcAssignRow() {
                return ((DtVfcAssignRow)(this.NewRow()));
            }

            // gen:DtVfcAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVfcAssignRow(builder);
            }

            // gen:DtVfcAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVfcAssignRow);
            }

            // gen:DtVfcAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVfcAssignRowChanged != null)) {
                    this.DtVfcAssignRowChanged(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVfcAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVfcAssignRowChanging != null)) {
                    this.DtVfcAssignRowChanging(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVfcAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVfcAssignRowDeleted != null)) {
                    this.DtVfcAssignRowDeleted(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVfcAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVfcAssignRowDeleting != null)) {
                    this.DtVfcAssignRowDeleting(this, new DtVfcAssignRowChangeEvent(((DtVfcAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVfcAssignDataTable:RemoveDtVfcAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVfcAssignRow(DtVfcAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtVfcAssignDataTable:GetTypedTableSchema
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
            // gen:DtVfcAssignRow:tableDtVfcAssign
            private DtVfcAssignDataTable tableDtVfcAssign;

            // gen:DtVfcAssignRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVfcAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVfcAssign = ((DtVfcAssignDataTable)(this.Table));
            }

            // gen:DtVfcAssignRow:HvmIP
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

            // gen:DtVfcAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVfcAssign.HvmIPColumn);
            }

            // gen:DtVfcAssignRow:PciNo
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

            // gen:DtVfcAssignRow:PortNo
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

            // gen:DtVfcAssignRow:VfcID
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

            // gen:DtVfcAssignRow:LparNo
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

            // gen:DtVfcAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVfcAssign.LparNoColumn);
            }

            // gen:DtVfcAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVfcAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVfcAssignRow:Location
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

            // gen:DtVfcAssignRow:IsLocationNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableDtVfcAssign.LocationColumn);
            }

            // gen:DtVfcAssignRow:SetLocationNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableDtVfcAssign.LocationColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVfcAssignRow:SchMod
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

            // gen:DtVfcAssignRow:WWPN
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

            // gen:DtVfcAssignRow:WWNN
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

            // gen:DtVfcAssignRow:PortStatus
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

            // gen:DtVfcAssignRow:RemoveStatus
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

            // gen:DtVfcAssignRow:IsRemoveStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemoveStatusNull() {
                return this.IsNull(this.tableDtVfcAssign.RemoveStatusColumn);
            }

            // gen:DtVfcAssignRow:SetRemoveStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemoveStatusNull() {
                this[this.tableDtVfcAssign.RemoveStatusColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVfcAssignRow:MgWWPN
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

            // gen:DtVfcAssignRow:MgWWNN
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

            // gen:DtVfcAssignRow:DriverSupportBit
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

            // gen:DtVfcAssignRow:WwnStatus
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

            // gen:DtVfcAssignRow:WwnStatusCode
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
            // gen:DtVNicAssignDataTable:columnSegmentID
            private global::System.Data.DataColumn columnSegmentID;

            // gen:DtVNicAssignDataTable:columnMAC
            private global::System.Data.DataColumn columnMAC;

            // gen:DtVNicAssignDataTable:columnVLanMode
            private global::System.Data.DataColumn columnVLanMode;

            // gen:DtVNicAssignDataTable:columnVLanIDs
            private global::System.Data.DataColumn columnVLanIDs;

            // gen:DtVNicAssignDataTable:columnPromiscuous
            private global::System.Data.DataColumn columnPromiscuous;

            // gen:DtVNicAssignDataTable:columnRemoveStatus
            private global::System.Data.DataColumn columnRemoveStatus;

            // gen:DtVNicAssignDataTable:columnVfMode
            private global::System.Data.DataColumn columnVfMode;

            // gen:DtVNicAssignDataTable:columnPcp
            private global::System.Data.DataColumn columnPcp;

            // gen:DtVNicAssignDataTable:columnTxRate
            private global::System.Data.DataColumn columnTxRate;

            // gen:DtVNicAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtVNicAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtVNicAssignDataTable:columnVNicNum
            private global::System.Data.DataColumn columnVNicNum;

            // gen:DtVNicAssignDataTable:SegmentIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            // gen:DtVNicAssignDataTable:MACColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            // gen:DtVNicAssignDataTable:VLanModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanModeColumn {
                get {
                    return this.columnVLanMode;
                }
            }

            // gen:DtVNicAssignDataTable:VLanIDsColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanIDsColumn {
                get {
                    return this.columnVLanIDs;
                }
            }

            // gen:DtVNicAssignDataTable:PromiscuousColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PromiscuousColumn {
                get {
                    return this.columnPromiscuous;
                }
            }

            // gen:DtVNicAssignDataTable:RemoveStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            // gen:DtVNicAssignDataTable:VfModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfModeColumn {
                get {
                    return this.columnVfMode;
                }
            }

            // gen:DtVNicAssignDataTable:PcpColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PcpColumn {
                get {
                    return this.columnPcp;
                }
            }

            // gen:DtVNicAssignDataTable:TxRateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TxRateColumn {
                get {
                    return this.columnTxRate;
                }
            }

            // gen:DtVNicAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtVNicAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtVNicAssignDataTable:VNicNumColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicNumColumn {
                get {
                    return this.columnVNicNum;
                }
            }

            // gen:DtVNicAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtVNicAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRow this[int index] {
                get {
                    return ((DtVNicAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtVNicAssignDataTable:DtVNicAssignRowChanging
            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowChanging;

            // gen:DtVNicAssignDataTable:DtVNicAssignRowChanged
            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowChanged;

            // gen:DtVNicAssignDataTable:DtVNicAssignRowDeleting
            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowDeleting;

            // gen:DtVNicAssignDataTable:DtVNicAssignRowDeleted
            public event DtVNicAssignRowChangeEventHandler DtVNicAssignRowDeleted;

            // gen:DtVNicAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignDataTable() {
                this.TableName = "DtVNicAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtVNicAssignDataTable:ctor1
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

            // gen:DtVNicAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtVNicAssignDataTable:AddDtVNicAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicAssignRow(DtVNicAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtVNicAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicAssignDataTable cln = ((DtVNicAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtVNicAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicAssignDataTable();
            }

            // gen:DtVNicAssignDataTable:InitVars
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

            // gen:DtVNicAssignDataTable:InitClass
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

            // gen:DtVNicAssignDataTable:NewDtVNicAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAssignRow NewDtVNicAssignRow() {
                return ((DtVNicAssignRow)(this.NewRow()));
            }

            // gen:DtVNicAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicAssignRow(builder);
            }

            // gen:DtVNicAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicAssignRow);
            }

            // gen:DtVNicAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicAssignRowChanged != null)) {
                    this.DtVNicAssignRowChanged(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicAssignRowChanging != null)) {
                    this.DtVNicAssignRowChanging(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicAssignRowDeleted != null)) {
                    this.DtVNicAssignRowDeleted(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicAssignRowDeleting != null)) {
                    this.DtVNicAssignRowDeleting(this, new DtVNicAssignRowChangeEvent(((DtVNicAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAssignDataTable:RemoveDtVNicAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicAssignRow(DtVNicAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtVNicAssignDataTable:GetTypedTableSchema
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
            // gen:DtVNicAssignRow:tableDtVNicAssign
            private DtVNicAssignDataTable tableDtVNicAssign;

            // gen:DtVNicAssignRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVNicAssign = ((DtVNicAssignDataTable)(this.Table));
            }

            // gen:DtVNicAssignRow:SegmentID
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

            // gen:DtVNicAssignRow:MAC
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

            // gen:DtVNicAssignRow:VLanMode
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

            // gen:DtVNicAssignRow:VLanIDs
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

            // gen:DtVNicAssignRow:Promiscuous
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

            // gen:DtVNicAssignRow:RemoveStatus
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

            // gen:DtVNicAssignRow:VfMode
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

            // gen:DtVNicAssignRow:Pcp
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

            // gen:DtVNicAssignRow:TxRate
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

            // gen:DtVNicAssignRow:LparNo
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

            // gen:DtVNicAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVNicAssign.LparNoColumn);
            }

            // gen:DtVNicAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVNicAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVNicAssignRow:HvmIP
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

            // gen:DtVNicAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicAssign.HvmIPColumn);
            }

            // gen:DtVNicAssignRow:VNicNum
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
            // gen:DtVNicSegmentDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtVNicSegmentDataTable:columnSegmentID
            private global::System.Data.DataColumn columnSegmentID;

            // gen:DtVNicSegmentDataTable:columnStatus
            private global::System.Data.DataColumn columnStatus;

            // gen:DtVNicSegmentDataTable:columnSegFilter
            private global::System.Data.DataColumn columnSegFilter;

            // gen:DtVNicSegmentDataTable:columnSegPortStatus
            private global::System.Data.DataColumn columnSegPortStatus;

            // gen:DtVNicSegmentDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtVNicSegmentDataTable:SegmentIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegmentIDColumn {
                get {
                    return this.columnSegmentID;
                }
            }

            // gen:DtVNicSegmentDataTable:StatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            // gen:DtVNicSegmentDataTable:SegFilterColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegFilterColumn {
                get {
                    return this.columnSegFilter;
                }
            }

            // gen:DtVNicSegmentDataTable:SegPortStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SegPortStatusColumn {
                get {
                    return this.columnSegPortStatus;
                }
            }

            // gen:DtVNicSegmentDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtVNicSegmentDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow this[int index] {
                get {
                    return ((DtVNicSegmentRow)(this.Rows[index]));
                }
            }

            // gen:DtVNicSegmentDataTable:DtVNicSegmentRowChanging
            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowChanging;

            // gen:DtVNicSegmentDataTable:DtVNicSegmentRowChanged
            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowChanged;

            // gen:DtVNicSegmentDataTable:DtVNicSegmentRowDeleting
            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowDeleting;

            // gen:DtVNicSegmentDataTable:DtVNicSegmentRowDeleted
            public event DtVNicSegmentRowChangeEventHandler DtVNicSegmentRowDeleted;

            // gen:DtVNicSegmentDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentDataTable() {
                this.TableName = "DtVNicSegment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtVNicSegmentDataTable:ctor1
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

            // gen:DtVNicSegmentDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicSegmentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtVNicSegmentDataTable:AddDtVNicSegmentRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicSegmentRow(DtVNicSegmentRow row) {
                this.Rows.Add(row);
            }

            // gen:DtVNicSegmentDataTable:FindByHvmIPSegmentID
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow FindByHvmIPSegmentID(string HvmIP, string SegmentID) {
                return ((DtVNicSegmentRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            SegmentID})));
            }

            // gen:DtVNicSegmentDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicSegmentDataTable cln = ((DtVNicSegmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtVNicSegmentDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicSegmentDataTable();
            }

            // gen:DtVNicSegmentDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnSegmentID = base.Columns["SegmentID"];
                this.columnStatus = base.Columns["Status"];
                this.columnSegFilter = base.Columns["SegFilter"];
                this.columnSegPortStatus = base.Columns["SegPortStatus"];
            }

            // gen:DtVNicSegmentDataTable:InitClass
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

            // gen:DtVNicSegmentDataTable:NewDtVNicSegmentRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicSegmentRow NewDtVNicSegmentRow() {
                return ((DtVNicSegmentRow)(this.NewRow()));
            }

            // gen:DtVNicSegmentDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicSegmentRow(builder);
            }

            // gen:DtVNicSegmentDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicSegmentRow);
            }

            // gen:DtVNicSegmentDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicSegmentRowChanged != null)) {
                    this.DtVNicSegmentRowChanged(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicSegmentDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicSegmentRowChanging != null)) {
                    this.DtVNicSegmentRowChanging(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicSegmentDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicSegmentRowDeleted != null)) {
                    this.DtVNicSegmentRowDeleted(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicSegmentDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicSegmentRowDeleting != null)) {
                    this.DtVNicSegmentRowDeleting(this, new DtVNicSegmentRowChangeEvent(((DtVNicSegmentRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicSegmentDataTable:RemoveDtVNicSegmentRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicSegmentRow(DtVNicSegmentRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtVNicSegmentDataTable:GetTypedTableSchema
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
            // gen:DtVNicSegmentRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicSegment.HvmIPColumn);
            }

            // gen:DtVNicSegmentRow:IsSegmentIDNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegmentIDNull() {
                return this.IsNull(this.tableDtVNicSegment.SegmentIDColumn);
            }

            // gen:DtVNicSegmentRow:SetSegmentIDNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegmentIDNull() {
                this[this.tableDtVNicSegment.SegmentIDColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtPhyIoAssignDataTable : global::System.Data.TypedTableBase<DtPhyIoAssignRow> {
            // gen:DtPhyIoAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtPhyIoAssignDataTable:columnPciNo
            private global::System.Data.DataColumn columnPciNo;

            // gen:DtPhyIoAssignDataTable:columnPortNo
            private global::System.Data.DataColumn columnPortNo;

            // gen:DtPhyIoAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtPhyIoAssignDataTable:columnAssignStatus
            private global::System.Data.DataColumn columnAssignStatus;

            // gen:DtPhyIoAssignDataTable:columnRemoveStatus
            private global::System.Data.DataColumn columnRemoveStatus;

            // gen:DtPhyIoAssignDataTable:columnStatusEx
            private global::System.Data.DataColumn columnStatusEx;

            // gen:DtPhyIoAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtPhyIoAssignDataTable:PciNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            // gen:DtPhyIoAssignDataTable:PortNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            // gen:DtPhyIoAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtPhyIoAssignDataTable:AssignStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignStatusColumn {
                get {
                    return this.columnAssignStatus;
                }
            }

            // gen:DtPhyIoAssignDataTable:RemoveStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemoveStatusColumn {
                get {
                    return this.columnRemoveStatus;
                }
            }

            // gen:DtPhyIoAssignDataTable:StatusExColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusExColumn {
                get {
                    return this.columnStatusEx;
                }
            }

            // gen:DtPhyIoAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtPhyIoAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow this[int index] {
                get {
                    return ((DtPhyIoAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtPhyIoAssignDataTable:DtPhyIoAssignRowChanging
            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowChanging;

            // gen:DtPhyIoAssignDataTable:DtPhyIoAssignRowChanged
            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowChanged;

            // gen:DtPhyIoAssignDataTable:DtPhyIoAssignRowDeleting
            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowDeleting;

            // gen:DtPhyIoAssignDataTable:DtPhyIoAssignRowDeleted
            public event DtPhyIoAssignRowChangeEventHandler DtPhyIoAssignRowDeleted;

            // gen:DtPhyIoAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignDataTable() {
                this.TableName = "DtPhyIoAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtPhyIoAssignDataTable:ctor1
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

            // gen:DtPhyIoAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPhyIoAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtPhyIoAssignDataTable:AddDtPhyIoAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPhyIoAssignRow(DtPhyIoAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtPhyIoAssignDataTable:FindByHvmIPPciNoPortNoLparNo
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow FindByHvmIPPciNoPortNoLparNo(string HvmIP, string PciNo, string PortNo, int LparNo) {
                return ((DtPhyIoAssignRow)(this.Rows.Find(new object[] {
                            HvmIP,
                            PciNo,
                            PortNo,
                            LparNo})));
            }

            // gen:DtPhyIoAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPhyIoAssignDataTable cln = ((DtPhyIoAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtPhyIoAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPhyIoAssignDataTable();
            }

            // gen:DtPhyIoAssignDataTable:InitVars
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

            // gen:DtPhyIoAssignDataTable:InitClass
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

            // gen:DtPhyIoAssignDataTable:NewDtPhyIoAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoAssignRow NewDtPhyIoAssignRow() {
                return ((DtPhyIoAssignRow)(this.NewRow()));
            }

            // gen:DtPhyIoAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPhyIoAssignRow(builder);
            }

            // gen:DtPhyIoAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPhyIoAssignRow);
            }

            // gen:DtPhyIoAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPhyIoAssignRowChanged != null)) {
                    this.DtPhyIoAssignRowChanged(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPhyIoAssignRowChanging != null)) {
                    this.DtPhyIoAssignRowChanging(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPhyIoAssignRowDeleted != null)) {
                    this.DtPhyIoAssignRowDeleted(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPhyIoAssignRowDeleting != null)) {
                    this.DtPhyIoAssignRowDeleting(this, new DtPhyIoAssignRowChangeEvent(((DtPhyIoAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPhyIoAssignDataTable:RemoveDtPhyIoAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPhyIoAssignRow(DtPhyIoAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtPhyIoAssignDataTable:GetTypedTableSchema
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
            // gen:DtPhyIoAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPhyIoAssign.HvmIPColumn);
            }

            // gen:DtPhyIoAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtPhyIoAssign.LparNoColumn);
            }

            // gen:DtPhyIoAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtPhyIoAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparIpDataTable : global::System.Data.TypedTableBase<DtLparIpRow> {
            // gen:DtLparIpDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLparIpDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLparIpDataTable:columnPCI_Seg
            private global::System.Data.DataColumn columnPCI_Seg;

            // gen:DtLparIpDataTable:columnPCI_Bus
            private global::System.Data.DataColumn columnPCI_Bus;

            // gen:DtLparIpDataTable:columnPCI_Dev
            private global::System.Data.DataColumn columnPCI_Dev;

            // gen:DtLparIpDataTable:columnPCI_Fnc
            private global::System.Data.DataColumn columnPCI_Fnc;

            // gen:DtLparIpDataTable:columnMAC
            private global::System.Data.DataColumn columnMAC;

            // gen:DtLparIpDataTable:columnIPAddress
            private global::System.Data.DataColumn columnIPAddress;

            // gen:DtLparIpDataTable:columnSubMask
            private global::System.Data.DataColumn columnSubMask;

            // gen:DtLparIpDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLparIpDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLparIpDataTable:PCI_SegColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            // gen:DtLparIpDataTable:PCI_BusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            // gen:DtLparIpDataTable:PCI_DevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            // gen:DtLparIpDataTable:PCI_FncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            // gen:DtLparIpDataTable:MACColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            // gen:DtLparIpDataTable:IPAddressColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            // gen:DtLparIpDataTable:SubMaskColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            // gen:DtLparIpDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLparIpDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRow this[int index] {
                get {
                    return ((DtLparIpRow)(this.Rows[index]));
                }
            }

            // gen:DtLparIpDataTable:DtLparIpRowChanging
            public event DtLparIpRowChangeEventHandler DtLparIpRowChanging;

            // gen:DtLparIpDataTable:DtLparIpRowChanged
            public event DtLparIpRowChangeEventHandler DtLparIpRowChanged;

            // gen:DtLparIpDataTable:DtLparIpRowDeleting
            public event DtLparIpRowChangeEventHandler DtLparIpRowDeleting;

            // gen:DtLparIpDataTable:DtLparIpRowDeleted
            public event DtLparIpRowChangeEventHandler DtLparIpRowDeleted;

            // gen:DtLparIpDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpDataTable() {
                this.TableName = "DtLparIp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLparIpDataTable:ctor1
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

            // gen:DtLparIpDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparIpDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLparIpDataTable:AddDtLparIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparIpRow(DtLparIpRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLparIpDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparIpDataTable cln = ((DtLparIpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLparIpDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparIpDataTable();
            }

            // gen:DtLparIpDataTable:InitVars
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

            // gen:DtLparIpDataTable:InitClass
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

            // gen:DtLparIpDataTable:NewDtLparIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparIpRow NewDtLparIpRow() {
                return ((DtLparIpRow)(this.NewRow()));
            }

            // gen:DtLparIpDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparIpRow(builder);
            }

            // gen:DtLparIpDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparIpRow);
            }

            // gen:DtLparIpDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparIpRowChanged != null)) {
                    this.DtLparIpRowChanged(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparIpDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparIpRowChanging != null)) {
                    this.DtLparIpRowChanging(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparIpDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparIpRowDeleted != null)) {
                    this.DtLparIpRowDeleted(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparIpDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparIpRowDeleting != null)) {
                    this.DtLparIpRowDeleting(this, new DtLparIpRowChangeEvent(((DtLparIpRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparIpDataTable:RemoveDtLparIpRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparIpRow(DtLparIpRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLparIpDataTable:GetTypedTableSchema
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
            // gen:DtLparIpRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparIp.HvmIPColumn);
            }

            // gen:DtLparIpRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparIp.LparNoColumn);
            }

            // gen:DtLparIpRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparIp.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparIpRow:IsPCI_SegNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_SegNull() {
                return this.IsNull(this.tableDtLparIp.PCI_SegColumn);
            }

            // gen:DtLparIpRow:SetPCI_SegNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_SegNull() {
                this[this.tableDtLparIp.PCI_SegColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparIpRow:IsPCI_BusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_BusNull() {
                return this.IsNull(this.tableDtLparIp.PCI_BusColumn);
            }

            // gen:DtLparIpRow:SetPCI_BusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_BusNull() {
                this[this.tableDtLparIp.PCI_BusColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparIpRow:IsPCI_DevNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_DevNull() {
                return this.IsNull(this.tableDtLparIp.PCI_DevColumn);
            }

            // gen:DtLparIpRow:SetPCI_DevNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_DevNull() {
                this[this.tableDtLparIp.PCI_DevColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparIpRow:IsPCI_FncNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_FncNull() {
                return this.IsNull(this.tableDtLparIp.PCI_FncColumn);
            }

            // gen:DtLparIpRow:SetPCI_FncNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_FncNull() {
                this[this.tableDtLparIp.PCI_FncColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtFwVersionDataTable : global::System.Data.TypedTableBase<DtFwVersionRow> {
            // gen:DtFwVersionDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtFwVersionDataTable:columnFwName
            private global::System.Data.DataColumn columnFwName;

            // gen:DtFwVersionDataTable:columnVersion
            private global::System.Data.DataColumn columnVersion;

            // gen:DtFwVersionDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtFwVersionDataTable:FwNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FwNameColumn {
                get {
                    return this.columnFwName;
                }
            }

            // gen:DtFwVersionDataTable:VersionColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            // gen:DtFwVersionDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtFwVersionDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRow this[int index] {
                get {
                    return ((DtFwVersionRow)(this.Rows[index]));
                }
            }

            // gen:DtFwVersionDataTable:DtFwVersionRowChanging
            public event DtFwVersionRowChangeEventHandler DtFwVersionRowChanging;

            // gen:DtFwVersionDataTable:DtFwVersionRowChanged
            public event DtFwVersionRowChangeEventHandler DtFwVersionRowChanged;

            // gen:DtFwVersionDataTable:DtFwVersionRowDeleting
            public event DtFwVersionRowChangeEventHandler DtFwVersionRowDeleting;

            // gen:DtFwVersionDataTable:DtFwVersionRowDeleted
            public event DtFwVersionRowChangeEventHandler DtFwVersionRowDeleted;

            // gen:DtFwVersionDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionDataTable() {
                this.TableName = "DtFwVersion";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtFwVersionDataTable:ctor1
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

            // gen:DtFwVersionDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtFwVersionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtFwVersionDataTable:AddDtFwVersionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtFwVersionRow(DtFwVersionRow row) {
                this.Rows.Add(row);
            }

            // gen:DtFwVersionDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtFwVersionDataTable cln = ((DtFwVersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtFwVersionDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtFwVersionDataTable();
            }

            // gen:DtFwVersionDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnFwName = base.Columns["FwName"];
                this.columnVersion = base.Columns["Version"];
            }

            // gen:DtFwVersionDataTable:InitClass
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

            // gen:DtFwVersionDataTable:NewDtFwVersionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFwVersionRow NewDtFwVersionRow() {
                return ((DtFwVersionRow)(this.NewRow()));
            }

            // gen:DtFwVersionDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtFwVersionRow(builder);
            }

            // gen:DtFwVersionDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtFwVersionRow);
            }

            // gen:DtFwVersionDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtFwVersionRowChanged != null)) {
                    this.DtFwVersionRowChanged(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFwVersionDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtFwVersionRowChanging != null)) {
                    this.DtFwVersionRowChanging(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFwVersionDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtFwVersionRowDeleted != null)) {
                    this.DtFwVersionRowDeleted(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFwVersionDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtFwVersionRowDeleting != null)) {
                    this.DtFwVersionRowDeleting(this, new DtFwVersionRowChangeEvent(((DtFwVersionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFwVersionDataTable:RemoveDtFwVersionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtFwVersionRow(DtFwVersionRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtFwVersionDataTable:GetTypedTableSchema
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
            // gen:DtFwVersionRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtFwVersion.HvmIPColumn);
            }

        }

        public partial class DtProcGroupDataTable : global::System.Data.TypedTableBase<DtProcGroupRow> {
            // gen:DtProcGroupDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtProcGroupDataTable:columnGroupNo
            private global::System.Data.DataColumn columnGroupNo;

            // gen:DtProcGroupDataTable:columnGroupName
            private global::System.Data.DataColumn columnGroupName;

            // gen:DtProcGroupDataTable:columnTotalCore
            private global::System.Data.DataColumn columnTotalCore;

            // gen:DtProcGroupDataTable:columnShrCore
            private global::System.Data.DataColumn columnShrCore;

            // gen:DtProcGroupDataTable:columnDedCore
            private global::System.Data.DataColumn columnDedCore;

            // gen:DtProcGroupDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtProcGroupDataTable:GroupNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupNoColumn {
                get {
                    return this.columnGroupNo;
                }
            }

            // gen:DtProcGroupDataTable:GroupNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupNameColumn {
                get {
                    return this.columnGroupName;
                }
            }

            // gen:DtProcGroupDataTable:TotalCoreColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalCoreColumn {
                get {
                    return this.columnTotalCore;
                }
            }

            // gen:DtProcGroupDataTable:ShrCoreColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShrCoreColumn {
                get {
                    return this.columnShrCore;
                }
            }

            // gen:DtProcGroupDataTable:DedCoreColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DedCoreColumn {
                get {
                    return this.columnDedCore;
                }
            }

            // gen:DtProcGroupDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtProcGroupDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRow this[int index] {
                get {
                    return ((DtProcGroupRow)(this.Rows[index]));
                }
            }

            // gen:DtProcGroupDataTable:DtProcGroupRowChanging
            public event DtProcGroupRowChangeEventHandler DtProcGroupRowChanging;

            // gen:DtProcGroupDataTable:DtProcGroupRowChanged
            public event DtProcGroupRowChangeEventHandler DtProcGroupRowChanged;

            // gen:DtProcGroupDataTable:DtProcGroupRowDeleting
            public event DtProcGroupRowChangeEventHandler DtProcGroupRowDeleting;

            // gen:DtProcGroupDataTable:DtProcGroupRowDeleted
            public event DtProcGroupRowChangeEventHandler DtProcGroupRowDeleted;

            // gen:DtProcGroupDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupDataTable() {
                this.TableName = "DtProcGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtProcGroupDataTable:ctor1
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

            // gen:DtProcGroupDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtProcGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtProcGroupDataTable:AddDtProcGroupRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtProcGroupRow(DtProcGroupRow row) {
                this.Rows.Add(row);
            }

            // gen:DtProcGroupDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtProcGroupDataTable cln = ((DtProcGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtProcGroupDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtProcGroupDataTable();
            }

            // gen:DtProcGroupDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnGroupNo = base.Columns["GroupNo"];
                this.columnGroupName = base.Columns["GroupName"];
                this.columnTotalCore = base.Columns["TotalCore"];
                this.columnShrCore = base.Columns["ShrCore"];
                this.columnDedCore = base.Columns["DedCore"];
            }

            // gen:DtProcGroupDataTable:InitClass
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

            // gen:DtProcGroupDataTable:NewDtProcGroupRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtProcGroupRow NewDtProcGroupRow() {
                return ((DtProcGroupRow)(this.NewRow()));
            }

            // gen:DtProcGroupDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtProcGroupRow(builder);
            }

            // gen:DtProcGroupDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtProcGroupRow);
            }

            // gen:DtProcGroupDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtProcGroupRowChanged != null)) {
                    this.DtProcGroupRowChanged(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            // gen:DtProcGroupDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtProcGroupRowChanging != null)) {
                    this.DtProcGroupRowChanging(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            // gen:DtProcGroupDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtProcGroupRowDeleted != null)) {
                    this.DtProcGroupRowDeleted(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            // gen:DtProcGroupDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtProcGroupRowDeleting != null)) {
                    this.DtProcGroupRowDeleting(this, new DtProcGroupRowChangeEvent(((DtProcGroupRow)(e.Row)), e.Action));
                }
            }

            // gen:DtProcGroupDataTable:RemoveDtProcGroupRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtProcGroupRow(DtProcGroupRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtProcGroupDataTable:GetTypedTableSchema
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
            // gen:DtProcGroupRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtProcGroup.HvmIPColumn);
            }

        }

        public partial class DtMemAssignDataTable : global::System.Data.TypedTableBase<DtMemAssignRow> {
            // gen:DtMemAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtMemAssignDataTable:columnOrgAddress
            private global::System.Data.DataColumn columnOrgAddress;

            // gen:DtMemAssignDataTable:columnMemSize
            private global::System.Data.DataColumn columnMemSize;

            // gen:DtMemAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtMemAssignDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtMemAssignDataTable:columnNodeNo
            private global::System.Data.DataColumn columnNodeNo;

            // gen:DtMemAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtMemAssignDataTable:OrgAddressColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgAddressColumn {
                get {
                    return this.columnOrgAddress;
                }
            }

            // gen:DtMemAssignDataTable:MemSizeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemSizeColumn {
                get {
                    return this.columnMemSize;
                }
            }

            // gen:DtMemAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtMemAssignDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtMemAssignDataTable:NodeNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            // gen:DtMemAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtMemAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRow this[int index] {
                get {
                    return ((DtMemAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtMemAssignDataTable:DtMemAssignRowChanging
            public event DtMemAssignRowChangeEventHandler DtMemAssignRowChanging;

            // gen:DtMemAssignDataTable:DtMemAssignRowChanged
            public event DtMemAssignRowChangeEventHandler DtMemAssignRowChanged;

            // gen:DtMemAssignDataTable:DtMemAssignRowDeleting
            public event DtMemAssignRowChangeEventHandler DtMemAssignRowDeleting;

            // gen:DtMemAssignDataTable:DtMemAssignRowDeleted
            public event DtMemAssignRowChangeEventHandler DtMemAssignRowDeleted;

            // gen:DtMemAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignDataTable() {
                this.TableName = "DtMemAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtMemAssignDataTable:ctor1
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

            // gen:DtMemAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMemAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtMemAssignDataTable:AddDtMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMemAssignRow(DtMemAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtMemAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMemAssignDataTable cln = ((DtMemAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtMemAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMemAssignDataTable();
            }

            // gen:DtMemAssignDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnOrgAddress = base.Columns["OrgAddress"];
                this.columnMemSize = base.Columns["MemSize"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnName = base.Columns["Name"];
                this.columnNodeNo = base.Columns["NodeNo"];
            }

            // gen:DtMemAssignDataTable:InitClass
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

            // gen:DtMemAssignDataTable:NewDtMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMemAssignRow NewDtMemAssignRow() {
                return ((DtMemAssignRow)(this.NewRow()));
            }

            // gen:DtMemAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMemAssignRow(builder);
            }

            // gen:DtMemAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMemAssignRow);
            }

            // gen:DtMemAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMemAssignRowChanged != null)) {
                    this.DtMemAssignRowChanged(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMemAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMemAssignRowChanging != null)) {
                    this.DtMemAssignRowChanging(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMemAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMemAssignRowDeleted != null)) {
                    this.DtMemAssignRowDeleted(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMemAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMemAssignRowDeleting != null)) {
                    this.DtMemAssignRowDeleting(this, new DtMemAssignRowChangeEvent(((DtMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMemAssignDataTable:RemoveDtMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMemAssignRow(DtMemAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtMemAssignDataTable:GetTypedTableSchema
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
            // gen:DtMemAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMemAssign.HvmIPColumn);
            }

            // gen:DtMemAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtMemAssign.LparNoColumn);
            }

            // gen:DtMemAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtMemAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtVComAssignDataTable : global::System.Data.TypedTableBase<DtVComAssignRow> {
            // gen:DtVComAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtVComAssignDataTable:columnVComPort
            private global::System.Data.DataColumn columnVComPort;

            // gen:DtVComAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtVComAssignDataTable:columnLparName
            private global::System.Data.DataColumn columnLparName;

            // gen:DtVComAssignDataTable:columnVComNo
            private global::System.Data.DataColumn columnVComNo;

            // gen:DtVComAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtVComAssignDataTable:VComPortColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComPortColumn {
                get {
                    return this.columnVComPort;
                }
            }

            // gen:DtVComAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtVComAssignDataTable:LparNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            // gen:DtVComAssignDataTable:VComNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VComNoColumn {
                get {
                    return this.columnVComNo;
                }
            }

            // gen:DtVComAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtVComAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRow this[int index] {
                get {
                    return ((DtVComAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtVComAssignDataTable:DtVComAssignRowChanging
            public event DtVComAssignRowChangeEventHandler DtVComAssignRowChanging;

            // gen:DtVComAssignDataTable:DtVComAssignRowChanged
            public event DtVComAssignRowChangeEventHandler DtVComAssignRowChanged;

            // gen:DtVComAssignDataTable:DtVComAssignRowDeleting
            public event DtVComAssignRowChangeEventHandler DtVComAssignRowDeleting;

            // gen:DtVComAssignDataTable:DtVComAssignRowDeleted
            public event DtVComAssignRowChangeEventHandler DtVComAssignRowDeleted;

            // gen:DtVComAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignDataTable() {
                this.TableName = "DtVComAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtVComAssignDataTable:ctor1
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

            // gen:DtVComAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVComAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtVComAssignDataTable:AddDtVComAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVComAssignRow(DtVComAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtVComAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVComAssignDataTable cln = ((DtVComAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtVComAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVComAssignDataTable();
            }

            // gen:DtVComAssignDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnVComPort = base.Columns["VComPort"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnLparName = base.Columns["LparName"];
                this.columnVComNo = base.Columns["VComNo"];
            }

            // gen:DtVComAssignDataTable:InitClass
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

            // gen:DtVComAssignDataTable:NewDtVComAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVComAssignRow NewDtVComAssignRow() {
                return ((DtVComAssignRow)(this.NewRow()));
            }

            // gen:DtVComAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVComAssignRow(builder);
            }

            // gen:DtVComAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVComAssignRow);
            }

            // gen:DtVComAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVComAssignRowChanged != null)) {
                    this.DtVComAssignRowChanged(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVComAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVComAssignRowChanging != null)) {
                    this.DtVComAssignRowChanging(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVComAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVComAssignRowDeleted != null)) {
                    this.DtVComAssignRowDeleted(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVComAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVComAssignRowDeleting != null)) {
                    this.DtVComAssignRowDeleting(this, new DtVComAssignRowChangeEvent(((DtVComAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVComAssignDataTable:RemoveDtVComAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVComAssignRow(DtVComAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtVComAssignDataTable:GetTypedTableSchema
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
            // gen:DtVComAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVComAssign.HvmIPColumn);
            }

            // gen:DtVComAssignRow:IsVComPortNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVComPortNull() {
                return this.IsNull(this.tableDtVComAssign.VComPortColumn);
            }

            // gen:DtVComAssignRow:SetVComPortNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVComPortNull() {
                this[this.tableDtVComAssign.VComPortColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVComAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVComAssign.LparNoColumn);
            }

            // gen:DtVComAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVComAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVComAssignRow:IsLparNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                return this.IsNull(this.tableDtVComAssign.LparNameColumn);
            }

            // gen:DtVComAssignRow:SetLparNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                this[this.tableDtVComAssign.LparNameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtVComAssignRow:VComNo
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
            // gen:DtMaxValueDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtMaxValueDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtMaxValueDataTable:columnMaxValue
            private global::System.Data.DataColumn columnMaxValue;

            // gen:DtMaxValueDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtMaxValueDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtMaxValueDataTable:MaxValueColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxValueColumn {
                get {
                    return this.columnMaxValue;
                }
            }

            // gen:DtMaxValueDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtMaxValueDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRow this[int index] {
                get {
                    return ((DtMaxValueRow)(this.Rows[index]));
                }
            }

            // gen:DtMaxValueDataTable:DtMaxValueRowChanging
            public event DtMaxValueRowChangeEventHandler DtMaxValueRowChanging;

            // gen:DtMaxValueDataTable:DtMaxValueRowChanged
            public event DtMaxValueRowChangeEventHandler DtMaxValueRowChanged;

            // gen:DtMaxValueDataTable:DtMaxValueRowDeleting
            public event DtMaxValueRowChangeEventHandler DtMaxValueRowDeleting;

            // gen:DtMaxValueDataTable:DtMaxValueRowDeleted
            public event DtMaxValueRowChangeEventHandler DtMaxValueRowDeleted;

            // gen:DtMaxValueDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueDataTable() {
                this.TableName = "DtMaxValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtMaxValueDataTable:ctor1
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

            // gen:DtMaxValueDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMaxValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtMaxValueDataTable:AddDtMaxValueRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMaxValueRow(DtMaxValueRow row) {
                this.Rows.Add(row);
            }

            // gen:DtMaxValueDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMaxValueDataTable cln = ((DtMaxValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtMaxValueDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMaxValueDataTable();
            }

            // gen:DtMaxValueDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnMaxValue = base.Columns["MaxValue"];
            }

            // gen:DtMaxValueDataTable:InitClass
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

            // gen:DtMaxValueDataTable:NewDtMaxValueRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMaxValueRow NewDtMaxValueRow() {
                return ((DtMaxValueRow)(this.NewRow()));
            }

            // gen:DtMaxValueDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMaxValueRow(builder);
            }

            // gen:DtMaxValueDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMaxValueRow);
            }

            // gen:DtMaxValueDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMaxValueRowChanged != null)) {
                    this.DtMaxValueRowChanged(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMaxValueDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMaxValueRowChanging != null)) {
                    this.DtMaxValueRowChanging(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMaxValueDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMaxValueRowDeleted != null)) {
                    this.DtMaxValueRowDeleted(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMaxValueDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMaxValueRowDeleting != null)) {
                    this.DtMaxValueRowDeleting(this, new DtMaxValueRowChangeEvent(((DtMaxValueRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMaxValueDataTable:RemoveDtMaxValueRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMaxValueRow(DtMaxValueRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtMaxValueDataTable:GetTypedTableSchema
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
            // gen:DtMaxValueRow:tableDtMaxValue
            private DtMaxValueDataTable tableDtMaxValue;

            // gen:DtMaxValueRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMaxValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtMaxValue = ((DtMaxValueDataTable)(this.Table));
            }

            // gen:DtMaxValueRow:HvmIP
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

            // gen:DtMaxValueRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMaxValue.HvmIPColumn);
            }

            // gen:DtMaxValueRow:Name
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

            // gen:DtMaxValueRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtMaxValue.NameColumn);
            }

            // gen:DtMaxValueRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtMaxValue.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMaxValueRow:MaxValue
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
            // gen:DtHvmStatusDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtHvmStatusDataTable:columnLastSysLogNo
            private global::System.Data.DataColumn columnLastSysLogNo;

            // gen:DtHvmStatusDataTable:columnLastSysLogTime
            private global::System.Data.DataColumn columnLastSysLogTime;

            // gen:DtHvmStatusDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtHvmStatusDataTable:columnStatus
            private global::System.Data.DataColumn columnStatus;

            // gen:DtHvmStatusDataTable:columnIsCheck
            private global::System.Data.DataColumn columnIsCheck;

            // gen:DtHvmStatusDataTable:columnCheckTime
            private global::System.Data.DataColumn columnCheckTime;

            // gen:DtHvmStatusDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtHvmStatusDataTable:LastSysLogNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastSysLogNoColumn {
                get {
                    return this.columnLastSysLogNo;
                }
            }

            // gen:DtHvmStatusDataTable:LastSysLogTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastSysLogTimeColumn {
                get {
                    return this.columnLastSysLogTime;
                }
            }

            // gen:DtHvmStatusDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtHvmStatusDataTable:StatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            // gen:DtHvmStatusDataTable:IsCheckColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCheckColumn {
                get {
                    return this.columnIsCheck;
                }
            }

            // gen:DtHvmStatusDataTable:CheckTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckTimeColumn {
                get {
                    return this.columnCheckTime;
                }
            }

            // gen:DtHvmStatusDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtHvmStatusDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRow this[int index] {
                get {
                    return ((DtHvmStatusRow)(this.Rows[index]));
                }
            }

            // gen:DtHvmStatusDataTable:DtHvmStatusRowChanging
            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowChanging;

            // gen:DtHvmStatusDataTable:DtHvmStatusRowChanged
            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowChanged;

            // gen:DtHvmStatusDataTable:DtHvmStatusRowDeleting
            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowDeleting;

            // gen:DtHvmStatusDataTable:DtHvmStatusRowDeleted
            public event DtHvmStatusRowChangeEventHandler DtHvmStatusRowDeleted;

            // gen:DtHvmStatusDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusDataTable() {
                this.TableName = "DtHvmStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtHvmStatusDataTable:ctor1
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

            // gen:DtHvmStatusDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtHvmStatusDataTable:AddDtHvmStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmStatusRow(DtHvmStatusRow row) {
                this.Rows.Add(row);
            }

            // gen:DtHvmStatusDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmStatusDataTable cln = ((DtHvmStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtHvmStatusDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmStatusDataTable();
            }

            // gen:DtHvmStatusDataTable:InitVars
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

            // gen:DtHvmStatusDataTable:InitClass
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

            // gen:DtHvmStatusDataTable:NewDtHvmStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmStatusRow NewDtHvmStatusRow() {
                return ((DtHvmStatusRow)(this.NewRow()));
            }

            // gen:DtHvmStatusDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmStatusRow(builder);
            }

            // gen:DtHvmStatusDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmStatusRow);
            }

            // gen:DtHvmStatusDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmStatusRowChanged != null)) {
                    this.DtHvmStatusRowChanged(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmStatusDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmStatusRowChanging != null)) {
                    this.DtHvmStatusRowChanging(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmStatusDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmStatusRowDeleted != null)) {
                    this.DtHvmStatusRowDeleted(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmStatusDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmStatusRowDeleting != null)) {
                    this.DtHvmStatusRowDeleting(this, new DtHvmStatusRowChangeEvent(((DtHvmStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmStatusDataTable:RemoveDtHvmStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmStatusRow(DtHvmStatusRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtHvmStatusDataTable:GetTypedTableSchema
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
            // gen:DtHvmStatusRow:tableDtHvmStatus
            private DtHvmStatusDataTable tableDtHvmStatus;

            // gen:DtHvmStatusRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmStatusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmStatus = ((DtHvmStatusDataTable)(this.Table));
            }

            // gen:DtHvmStatusRow:HvmIP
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

            // gen:DtHvmStatusRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmStatus.HvmIPColumn);
            }

            // gen:DtHvmStatusRow:LastSysLogNo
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

            // gen:DtHvmStatusRow:LastSysLogTime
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

            // gen:DtHvmStatusRow:Name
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

            // gen:DtHvmStatusRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmStatus.NameColumn);
            }

            // gen:DtHvmStatusRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmStatus.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtHvmStatusRow:Status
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

            // gen:DtHvmStatusRow:IsStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtHvmStatus.StatusColumn);
            }

            // gen:DtHvmStatusRow:SetStatusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtHvmStatus.StatusColumn] = global::System.Convert.DBNull;
            }

            // gen:DtHvmStatusRow:IsCheck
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

            // gen:DtHvmStatusRow:CheckTime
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
            // gen:DtHvmFacilityMapDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtHvmFacilityMapDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtHvmFacilityMapDataTable:columnValue
            private global::System.Data.DataColumn columnValue;

            // gen:DtHvmFacilityMapDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtHvmFacilityMapDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtHvmFacilityMapDataTable:ValueColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            // gen:DtHvmFacilityMapDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtHvmFacilityMapDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRow this[int index] {
                get {
                    return ((DtHvmFacilityMapRow)(this.Rows[index]));
                }
            }

            // gen:DtHvmFacilityMapDataTable:DtHvmFacilityMapRowChanging
            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowChanging;

            // gen:DtHvmFacilityMapDataTable:DtHvmFacilityMapRowChanged
            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowChanged;

            // gen:DtHvmFacilityMapDataTable:DtHvmFacilityMapRowDeleting
            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowDeleting;

            // gen:DtHvmFacilityMapDataTable:DtHvmFacilityMapRowDeleted
            public event DtHvmFacilityMapRowChangeEventHandler DtHvmFacilityMapRowDeleted;

            // gen:DtHvmFacilityMapDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapDataTable() {
                this.TableName = "DtHvmFacilityMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtHvmFacilityMapDataTable:ctor1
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

            // gen:DtHvmFacilityMapDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmFacilityMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtHvmFacilityMapDataTable:AddDtHvmFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmFacilityMapRow(DtHvmFacilityMapRow row) {
                this.Rows.Add(row);
            }

            // gen:DtHvmFacilityMapDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmFacilityMapDataTable cln = ((DtHvmFacilityMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtHvmFacilityMapDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmFacilityMapDataTable();
            }

            // gen:DtHvmFacilityMapDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnValue = base.Columns["Value"];
            }

            // gen:DtHvmFacilityMapDataTable:InitClass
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

            // gen:DtHvmFacilityMapDataTable:NewDtHvmFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmFacilityMapRow NewDtHvmFacilityMapRow() {
                return ((DtHvmFacilityMapRow)(this.NewRow()));
            }

            // gen:DtHvmFacilityMapDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmFacilityMapRow(builder);
            }

            // gen:DtHvmFacilityMapDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmFacilityMapRow);
            }

            // gen:DtHvmFacilityMapDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmFacilityMapRowChanged != null)) {
                    this.DtHvmFacilityMapRowChanged(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmFacilityMapDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmFacilityMapRowChanging != null)) {
                    this.DtHvmFacilityMapRowChanging(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmFacilityMapDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmFacilityMapRowDeleted != null)) {
                    this.DtHvmFacilityMapRowDeleted(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmFacilityMapDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmFacilityMapRowDeleting != null)) {
                    this.DtHvmFacilityMapRowDeleting(this, new DtHvmFacilityMapRowChangeEvent(((DtHvmFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmFacilityMapDataTable:RemoveDtHvmFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmFacilityMapRow(DtHvmFacilityMapRow row) {
                this.Rows.Remove(row);
            }

        }

        public partial class DtHvmFacilityMapRow : global::System.Data.DataRow {
            // gen:DtHvmFacilityMapRow:tableDtHvmFacilityMap
            private DtHvmFacilityMapDataTable tableDtHvmFacilityMap;

            // gen:DtHvmFacilityMapRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmFacilityMapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtHvmFacilityMap = ((DtHvmFacilityMapDataTable)(this.Table));
            }

            // gen:DtHvmFacilityMapRow:HvmIP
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

            // gen:DtHvmFacilityMapRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.HvmIPColumn);
            }

            // gen:DtHvmFacilityMapRow:Name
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

            // gen:DtHvmFacilityMapRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.NameColumn);
            }

            // gen:DtHvmFacilityMapRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtHvmFacilityMap.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtHvmFacilityMapRow:Value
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

            // gen:DtHvmFacilityMapRow:IsValueNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableDtHvmFacilityMap.ValueColumn);
            }

            // gen:DtHvmFacilityMapRow:SetValueNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableDtHvmFacilityMap.ValueColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtFcBootFuncDataTable : global::System.Data.TypedTableBase<DtFcBootFuncRow> {
            // gen:DtFcBootFuncDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtFcBootFuncDataTable:columnPciNo
            private global::System.Data.DataColumn columnPciNo;

            // gen:DtFcBootFuncDataTable:columnSlot
            private global::System.Data.DataColumn columnSlot;

            // gen:DtFcBootFuncDataTable:columnPortNo
            private global::System.Data.DataColumn columnPortNo;

            // gen:DtFcBootFuncDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtFcBootFuncDataTable:columnVfcId
            private global::System.Data.DataColumn columnVfcId;

            // gen:DtFcBootFuncDataTable:columnBootFunc
            private global::System.Data.DataColumn columnBootFunc;

            // gen:DtFcBootFuncDataTable:columnWWN
            private global::System.Data.DataColumn columnWWN;

            // gen:DtFcBootFuncDataTable:columnLuNo
            private global::System.Data.DataColumn columnLuNo;

            // gen:DtFcBootFuncDataTable:columnConType
            private global::System.Data.DataColumn columnConType;

            // gen:DtFcBootFuncDataTable:columnDataRate
            private global::System.Data.DataColumn columnDataRate;

            // gen:DtFcBootFuncDataTable:columnSpinDelay
            private global::System.Data.DataColumn columnSpinDelay;

            // gen:DtFcBootFuncDataTable:columnLoginDelay
            private global::System.Data.DataColumn columnLoginDelay;

            // gen:DtFcBootFuncDataTable:columnPersBind
            private global::System.Data.DataColumn columnPersBind;

            // gen:DtFcBootFuncDataTable:columnForcePara
            private global::System.Data.DataColumn columnForcePara;

            // gen:DtFcBootFuncDataTable:columnSelBootDev
            private global::System.Data.DataColumn columnSelBootDev;

            // gen:DtFcBootFuncDataTable:columnMultiplePortId
            private global::System.Data.DataColumn columnMultiplePortId;

            // gen:DtFcBootFuncDataTable:columnBootDev1
            private global::System.Data.DataColumn columnBootDev1;

            // gen:DtFcBootFuncDataTable:columnBootDev2
            private global::System.Data.DataColumn columnBootDev2;

            // gen:DtFcBootFuncDataTable:columnBootDev3
            private global::System.Data.DataColumn columnBootDev3;

            // gen:DtFcBootFuncDataTable:columnBootDev4
            private global::System.Data.DataColumn columnBootDev4;

            // gen:DtFcBootFuncDataTable:columnBootDev5
            private global::System.Data.DataColumn columnBootDev5;

            // gen:DtFcBootFuncDataTable:columnBootDev6
            private global::System.Data.DataColumn columnBootDev6;

            // gen:DtFcBootFuncDataTable:columnBootDev7
            private global::System.Data.DataColumn columnBootDev7;

            // gen:DtFcBootFuncDataTable:columnBootDev8
            private global::System.Data.DataColumn columnBootDev8;

            // gen:DtFcBootFuncDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtFcBootFuncDataTable:PciNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PciNoColumn {
                get {
                    return this.columnPciNo;
                }
            }

            // gen:DtFcBootFuncDataTable:SlotColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SlotColumn {
                get {
                    return this.columnSlot;
                }
            }

            // gen:DtFcBootFuncDataTable:PortNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortNoColumn {
                get {
                    return this.columnPortNo;
                }
            }

            // gen:DtFcBootFuncDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtFcBootFuncDataTable:VfcIdColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VfcIdColumn {
                get {
                    return this.columnVfcId;
                }
            }

            // gen:DtFcBootFuncDataTable:BootFuncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootFuncColumn {
                get {
                    return this.columnBootFunc;
                }
            }

            // gen:DtFcBootFuncDataTable:WWNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WWNColumn {
                get {
                    return this.columnWWN;
                }
            }

            // gen:DtFcBootFuncDataTable:LuNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LuNoColumn {
                get {
                    return this.columnLuNo;
                }
            }

            // gen:DtFcBootFuncDataTable:ConTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConTypeColumn {
                get {
                    return this.columnConType;
                }
            }

            // gen:DtFcBootFuncDataTable:DataRateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataRateColumn {
                get {
                    return this.columnDataRate;
                }
            }

            // gen:DtFcBootFuncDataTable:SpinDelayColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpinDelayColumn {
                get {
                    return this.columnSpinDelay;
                }
            }

            // gen:DtFcBootFuncDataTable:LoginDelayColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoginDelayColumn {
                get {
                    return this.columnLoginDelay;
                }
            }

            // gen:DtFcBootFuncDataTable:PersBindColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PersBindColumn {
                get {
                    return this.columnPersBind;
                }
            }

            // gen:DtFcBootFuncDataTable:ForceParaColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForceParaColumn {
                get {
                    return this.columnForcePara;
                }
            }

            // gen:DtFcBootFuncDataTable:SelBootDevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelBootDevColumn {
                get {
                    return this.columnSelBootDev;
                }
            }

            // gen:DtFcBootFuncDataTable:MultiplePortIdColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MultiplePortIdColumn {
                get {
                    return this.columnMultiplePortId;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev1Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev1Column {
                get {
                    return this.columnBootDev1;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev2Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev2Column {
                get {
                    return this.columnBootDev2;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev3Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev3Column {
                get {
                    return this.columnBootDev3;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev4Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev4Column {
                get {
                    return this.columnBootDev4;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev5Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev5Column {
                get {
                    return this.columnBootDev5;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev6Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev6Column {
                get {
                    return this.columnBootDev6;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev7Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev7Column {
                get {
                    return this.columnBootDev7;
                }
            }

            // gen:DtFcBootFuncDataTable:BootDev8Column
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BootDev8Column {
                get {
                    return this.columnBootDev8;
                }
            }

            // gen:DtFcBootFuncDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtFcBootFuncDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRow this[int index] {
                get {
                    return ((DtFcBootFuncRow)(this.Rows[index]));
                }
            }

            // gen:DtFcBootFuncDataTable:DtFcBootFuncRowChanging
            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowChanging;

            // gen:DtFcBootFuncDataTable:DtFcBootFuncRowChanged
            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowChanged;

            // gen:DtFcBootFuncDataTable:DtFcBootFuncRowDeleting
            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowDeleting;

            // gen:DtFcBootFuncDataTable:DtFcBootFuncRowDeleted
            public event DtFcBootFuncRowChangeEventHandler DtFcBootFuncRowDeleted;

            // gen:DtFcBootFuncDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncDataTable() {
                this.TableName = "DtFcBootFunc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtFcBootFuncDataTable:ctor1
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

            // gen:DtFcBootFuncDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtFcBootFuncDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtFcBootFuncDataTable:AddDtFcBootFuncRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtFcBootFuncRow(DtFcBootFuncRow row) {
                this.Rows.Add(row);
            }

            // gen:DtFcBootFuncDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtFcBootFuncDataTable cln = ((DtFcBootFuncDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtFcBootFuncDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtFcBootFuncDataTable();
            }

            // gen:DtFcBootFuncDataTable:InitVars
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

            // gen:DtFcBootFuncDataTable:InitClass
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

            // gen:DtFcBootFuncDataTable:NewDtFcBootFuncRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtFcBootFuncRow NewDtFcBootFuncRow() {
                return ((DtFcBootFuncRow)(this.NewRow()));
            }

            // gen:DtFcBootFuncDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtFcBootFuncRow(builder);
            }

            // gen:DtFcBootFuncDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtFcBootFuncRow);
            }

            // gen:DtFcBootFuncDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtFcBootFuncRowChanged != null)) {
                    this.DtFcBootFuncRowChanged(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFcBootFuncDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtFcBootFuncRowChanging != null)) {
                    this.DtFcBootFuncRowChanging(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFcBootFuncDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtFcBootFuncRowDeleted != null)) {
                    this.DtFcBootFuncRowDeleted(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFcBootFuncDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtFcBootFuncRowDeleting != null)) {
                    this.DtFcBootFuncRowDeleting(this, new DtFcBootFuncRowChangeEvent(((DtFcBootFuncRow)(e.Row)), e.Action));
                }
            }

            // gen:DtFcBootFuncDataTable:RemoveDtFcBootFuncRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtFcBootFuncRow(DtFcBootFuncRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtFcBootFuncDataTable:GetTypedTableSchema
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
            // gen:DtFcBootFuncRow:tableDtFcBootFunc
            private DtFcBootFuncDataTable tableDtFcBootFunc;

            // gen:DtFcBootFuncRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtFcBootFuncRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtFcBootFunc = ((DtFcBootFuncDataTable)(this.Table));
            }

            // gen:DtFcBootFuncRow:HvmIP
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

            // gen:DtFcBootFuncRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtFcBootFunc.HvmIPColumn);
            }

            // gen:DtFcBootFuncRow:PciNo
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

            // gen:DtFcBootFuncRow:Slot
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

            // gen:DtFcBootFuncRow:PortNo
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

            // gen:DtFcBootFuncRow:LparNo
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

            // gen:DtFcBootFuncRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtFcBootFunc.LparNoColumn);
            }

            // gen:DtFcBootFuncRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtFcBootFunc.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtFcBootFuncRow:VfcId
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

            // gen:DtFcBootFuncRow:BootFunc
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

            // gen:DtFcBootFuncRow:WWN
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

            // gen:DtFcBootFuncRow:LuNo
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

            // gen:DtFcBootFuncRow:ConType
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

            // gen:DtFcBootFuncRow:DataRate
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

            // gen:DtFcBootFuncRow:SpinDelay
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

            // gen:DtFcBootFuncRow:LoginDelay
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

            // gen:DtFcBootFuncRow:PersBind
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

            // gen:DtFcBootFuncRow:ForcePara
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

            // gen:DtFcBootFuncRow:SelBootDev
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

            // gen:DtFcBootFuncRow:MultiplePortId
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

            // gen:DtFcBootFuncRow:BootDev1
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

            // gen:DtFcBootFuncRow:BootDev2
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

            // gen:DtFcBootFuncRow:BootDev3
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

            // gen:DtFcBootFuncRow:BootDev4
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

            // gen:DtFcBootFuncRow:BootDev5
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

            // gen:DtFcBootFuncRow:BootDev6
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

            // gen:DtFcBootFuncRow:BootDev7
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

            // gen:DtFcBootFuncRow:BootDev8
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
            // gen:DtDateAndTimeDataTable:columnSelMode
            private global::System.Data.DataColumn columnSelMode;

            // gen:DtDateAndTimeDataTable:columnSelZone
            private global::System.Data.DataColumn columnSelZone;

            // gen:DtDateAndTimeDataTable:columnLastActTime
            private global::System.Data.DataColumn columnLastActTime;

            // gen:DtDateAndTimeDataTable:columnLastDeaTime
            private global::System.Data.DataColumn columnLastDeaTime;

            // gen:DtDateAndTimeDataTable:columnLastModifiedTime
            private global::System.Data.DataColumn columnLastModifiedTime;

            // gen:DtDateAndTimeDataTable:columnInitRtc
            private global::System.Data.DataColumn columnInitRtc;

            // gen:DtDateAndTimeDataTable:columnLparRtcDiff
            private global::System.Data.DataColumn columnLparRtcDiff;

            // gen:DtDateAndTimeDataTable:columnProcessingTime
            private global::System.Data.DataColumn columnProcessingTime;

            // gen:DtDateAndTimeDataTable:columnUpdateTime
            private global::System.Data.DataColumn columnUpdateTime;

            // gen:DtDateAndTimeDataTable:columnLparName
            private global::System.Data.DataColumn columnLparName;

            // gen:DtDateAndTimeDataTable:columnStatus
            private global::System.Data.DataColumn columnStatus;

            // gen:DtDateAndTimeDataTable:columnRtcTime
            private global::System.Data.DataColumn columnRtcTime;

            // gen:DtDateAndTimeDataTable:columnSelTime
            private global::System.Data.DataColumn columnSelTime;

            // gen:DtDateAndTimeDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtDateAndTimeDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtDateAndTimeDataTable:SelModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelModeColumn {
                get {
                    return this.columnSelMode;
                }
            }

            // gen:DtDateAndTimeDataTable:SelZoneColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelZoneColumn {
                get {
                    return this.columnSelZone;
                }
            }

            // gen:DtDateAndTimeDataTable:LastActTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastActTimeColumn {
                get {
                    return this.columnLastActTime;
                }
            }

            // gen:DtDateAndTimeDataTable:LastDeaTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastDeaTimeColumn {
                get {
                    return this.columnLastDeaTime;
                }
            }

            // gen:DtDateAndTimeDataTable:LastModifiedTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastModifiedTimeColumn {
                get {
                    return this.columnLastModifiedTime;
                }
            }

            // gen:DtDateAndTimeDataTable:InitRtcColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitRtcColumn {
                get {
                    return this.columnInitRtc;
                }
            }

            // gen:DtDateAndTimeDataTable:LparRtcDiffColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparRtcDiffColumn {
                get {
                    return this.columnLparRtcDiff;
                }
            }

            // gen:DtDateAndTimeDataTable:ProcessingTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProcessingTimeColumn {
                get {
                    return this.columnProcessingTime;
                }
            }

            // gen:DtDateAndTimeDataTable:UpdateTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            // gen:DtDateAndTimeDataTable:LparNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            // gen:DtDateAndTimeDataTable:StatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            // gen:DtDateAndTimeDataTable:RtcTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RtcTimeColumn {
                get {
                    return this.columnRtcTime;
                }
            }

            // gen:DtDateAndTimeDataTable:SelTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelTimeColumn {
                get {
                    return this.columnSelTime;
                }
            }

            // gen:DtDateAndTimeDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtDateAndTimeDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtDateAndTimeDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtDateAndTimeDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRow this[int index] {
                get {
                    return ((DtDateAndTimeRow)(this.Rows[index]));
                }
            }

            // gen:DtDateAndTimeDataTable:DtDateAndTimeRowChanging
            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowChanging;

            // gen:DtDateAndTimeDataTable:DtDateAndTimeRowChanged
            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowChanged;

            // gen:DtDateAndTimeDataTable:DtDateAndTimeRowDeleting
            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowDeleting;

            // gen:DtDateAndTimeDataTable:DtDateAndTimeRowDeleted
            public event DtDateAndTimeRowChangeEventHandler DtDateAndTimeRowDeleted;

            // gen:DtDateAndTimeDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeDataTable() {
                this.TableName = "DtDateAndTime";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtDateAndTimeDataTable:ctor1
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

            // gen:DtDateAndTimeDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtDateAndTimeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtDateAndTimeDataTable:AddDtDateAndTimeRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtDateAndTimeRow(DtDateAndTimeRow row) {
                this.Rows.Add(row);
            }

            // gen:DtDateAndTimeDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtDateAndTimeDataTable cln = ((DtDateAndTimeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtDateAndTimeDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtDateAndTimeDataTable();
            }

            // gen:DtDateAndTimeDataTable:InitVars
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

            // gen:DtDateAndTimeDataTable:InitClass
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

            // gen:DtDateAndTimeDataTable:NewDtDateAndTimeRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDateAndTimeRow NewDtDateAndTimeRow() {
                return ((DtDateAndTimeRow)(this.NewRow()));
            }

            // gen:DtDateAndTimeDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtDateAndTimeRow(builder);
            }

            // gen:DtDateAndTimeDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtDateAndTimeRow);
            }

            // gen:DtDateAndTimeDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtDateAndTimeRowChanged != null)) {
                    this.DtDateAndTimeRowChanged(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            // gen:DtDateAndTimeDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtDateAndTimeRowChanging != null)) {
                    this.DtDateAndTimeRowChanging(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            // gen:DtDateAndTimeDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtDateAndTimeRowDeleted != null)) {
                    this.DtDateAndTimeRowDeleted(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            // gen:DtDateAndTimeDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtDateAndTimeRowDeleting != null)) {
                    this.DtDateAndTimeRowDeleting(this, new DtDateAndTimeRowChangeEvent(((DtDateAndTimeRow)(e.Row)), e.Action));
                }
            }

            // gen:DtDateAndTimeDataTable:RemoveDtDateAndTimeRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtDateAndTimeRow(DtDateAndTimeRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtDateAndTimeDataTable:GetTypedTableSchema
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
            // gen:DtDateAndTimeRow:tableDtDateAndTime
            private DtDateAndTimeDataTable tableDtDateAndTime;

            // gen:DtDateAndTimeRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtDateAndTimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtDateAndTime = ((DtDateAndTimeDataTable)(this.Table));
            }

            // gen:DtDateAndTimeRow:LparName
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

            // gen:DtDateAndTimeRow:Status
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

            // gen:DtDateAndTimeRow:RtcTime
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

            // gen:DtDateAndTimeRow:SelTime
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

            // gen:DtDateAndTimeRow:HvmIP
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

            // gen:DtDateAndTimeRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtDateAndTime.HvmIPColumn);
            }

            // gen:DtDateAndTimeRow:LparNo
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

            // gen:DtDateAndTimeRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtDateAndTime.LparNoColumn);
            }

            // gen:DtDateAndTimeRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtDateAndTime.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtHvmOptionDataTable : global::System.Data.TypedTableBase<DtHvmOptionRow> {
            // gen:DtHvmOptionDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtHvmOptionDataTable:columnPreStateAutoAct
            private global::System.Data.DataColumn columnPreStateAutoAct;

            // gen:DtHvmOptionDataTable:columnAutoShutDown
            private global::System.Data.DataColumn columnAutoShutDown;

            // gen:DtHvmOptionDataTable:columnShutdownState
            private global::System.Data.DataColumn columnShutdownState;

            // gen:DtHvmOptionDataTable:columnErrorWatch
            private global::System.Data.DataColumn columnErrorWatch;

            // gen:DtHvmOptionDataTable:columnActConfirm
            private global::System.Data.DataColumn columnActConfirm;

            // gen:DtHvmOptionDataTable:columnDeaConfirm
            private global::System.Data.DataColumn columnDeaConfirm;

            // gen:DtHvmOptionDataTable:columnScrSwChar
            private global::System.Data.DataColumn columnScrSwChar;

            // gen:DtHvmOptionDataTable:columnPCpuCState
            private global::System.Data.DataColumn columnPCpuCState;

            // gen:DtHvmOptionDataTable:columnUsbAutoAlloc
            private global::System.Data.DataColumn columnUsbAutoAlloc;

            // gen:DtHvmOptionDataTable:columnSaveChgConf
            private global::System.Data.DataColumn columnSaveChgConf;

            // gen:DtHvmOptionDataTable:columnSaveTimeConf
            private global::System.Data.DataColumn columnSaveTimeConf;

            // gen:DtHvmOptionDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtHvmOptionDataTable:PreStateAutoActColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreStateAutoActColumn {
                get {
                    return this.columnPreStateAutoAct;
                }
            }

            // gen:DtHvmOptionDataTable:AutoShutDownColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoShutDownColumn {
                get {
                    return this.columnAutoShutDown;
                }
            }

            // gen:DtHvmOptionDataTable:ShutdownStateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShutdownStateColumn {
                get {
                    return this.columnShutdownState;
                }
            }

            // gen:DtHvmOptionDataTable:ErrorWatchColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorWatchColumn {
                get {
                    return this.columnErrorWatch;
                }
            }

            // gen:DtHvmOptionDataTable:ActConfirmColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActConfirmColumn {
                get {
                    return this.columnActConfirm;
                }
            }

            // gen:DtHvmOptionDataTable:DeaConfirmColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeaConfirmColumn {
                get {
                    return this.columnDeaConfirm;
                }
            }

            // gen:DtHvmOptionDataTable:ScrSwCharColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrSwCharColumn {
                get {
                    return this.columnScrSwChar;
                }
            }

            // gen:DtHvmOptionDataTable:PCpuCStateColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCpuCStateColumn {
                get {
                    return this.columnPCpuCState;
                }
            }

            // gen:DtHvmOptionDataTable:UsbAutoAllocColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsbAutoAllocColumn {
                get {
                    return this.columnUsbAutoAlloc;
                }
            }

            // gen:DtHvmOptionDataTable:SaveChgConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveChgConfColumn {
                get {
                    return this.columnSaveChgConf;
                }
            }

            // gen:DtHvmOptionDataTable:SaveTimeConfColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SaveTimeConfColumn {
                get {
                    return this.columnSaveTimeConf;
                }
            }

            // gen:DtHvmOptionDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtHvmOptionDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRow this[int index] {
                get {
                    return ((DtHvmOptionRow)(this.Rows[index]));
                }
            }

            // gen:DtHvmOptionDataTable:DtHvmOptionRowChanging
            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowChanging;

            // gen:DtHvmOptionDataTable:DtHvmOptionRowChanged
            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowChanged;

            // gen:DtHvmOptionDataTable:DtHvmOptionRowDeleting
            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowDeleting;

            // gen:DtHvmOptionDataTable:DtHvmOptionRowDeleted
            public event DtHvmOptionRowChangeEventHandler DtHvmOptionRowDeleted;

            // gen:DtHvmOptionDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionDataTable() {
                this.TableName = "DtHvmOption";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtHvmOptionDataTable:ctor1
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

            // gen:DtHvmOptionDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtHvmOptionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtHvmOptionDataTable:AddDtHvmOptionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtHvmOptionRow(DtHvmOptionRow row) {
                this.Rows.Add(row);
            }

            // gen:DtHvmOptionDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtHvmOptionDataTable cln = ((DtHvmOptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtHvmOptionDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtHvmOptionDataTable();
            }

            // gen:DtHvmOptionDataTable:InitVars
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

            // gen:DtHvmOptionDataTable:InitClass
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

            // gen:DtHvmOptionDataTable:NewDtHvmOptionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmOptionRow NewDtHvmOptionRow() {
                return ((DtHvmOptionRow)(this.NewRow()));
            }

            // gen:DtHvmOptionDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmOptionRow(builder);
            }

            // gen:DtHvmOptionDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmOptionRow);
            }

            // gen:DtHvmOptionDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtHvmOptionRowChanged != null)) {
                    this.DtHvmOptionRowChanged(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmOptionDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmOptionRowChanging != null)) {
                    this.DtHvmOptionRowChanging(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmOptionDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtHvmOptionRowDeleted != null)) {
                    this.DtHvmOptionRowDeleted(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmOptionDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmOptionRowDeleting != null)) {
                    this.DtHvmOptionRowDeleting(this, new DtHvmOptionRowChangeEvent(((DtHvmOptionRow)(e.Row)), e.Action));
                }
            }

            // gen:DtHvmOptionDataTable:RemoveDtHvmOptionRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmOptionRow(DtHvmOptionRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtHvmOptionDataTable:GetTypedTableSchema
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
            // gen:DtHvmOptionRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtHvmOption.HvmIPColumn);
            }

        }

        public partial class DtPciDevMapDataTable : global::System.Data.TypedTableBase<DtPciDevMapRow> {
            // gen:DtPciDevMapDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtPciDevMapDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtPciDevMapDataTable:columnNo
            private global::System.Data.DataColumn columnNo;

            // gen:DtPciDevMapDataTable:columnDevType
            private global::System.Data.DataColumn columnDevType;

            // gen:DtPciDevMapDataTable:columnSchMode
            private global::System.Data.DataColumn columnSchMode;

            // gen:DtPciDevMapDataTable:columnDevID
            private global::System.Data.DataColumn columnDevID;

            // gen:DtPciDevMapDataTable:columnHost_Location
            private global::System.Data.DataColumn columnHost_Location;

            // gen:DtPciDevMapDataTable:columnHost_DevStatus
            private global::System.Data.DataColumn columnHost_DevStatus;

            // gen:DtPciDevMapDataTable:columnHost_Seg
            private global::System.Data.DataColumn columnHost_Seg;

            // gen:DtPciDevMapDataTable:columnHost_Bus
            private global::System.Data.DataColumn columnHost_Bus;

            // gen:DtPciDevMapDataTable:columnHost_Dev
            private global::System.Data.DataColumn columnHost_Dev;

            // gen:DtPciDevMapDataTable:columnHost_Fnc
            private global::System.Data.DataColumn columnHost_Fnc;

            // gen:DtPciDevMapDataTable:columnLpar_Location
            private global::System.Data.DataColumn columnLpar_Location;

            // gen:DtPciDevMapDataTable:columnLpar_DevStatus
            private global::System.Data.DataColumn columnLpar_DevStatus;

            // gen:DtPciDevMapDataTable:columnLpar_Seg
            private global::System.Data.DataColumn columnLpar_Seg;

            // gen:DtPciDevMapDataTable:columnLpar_Bus
            private global::System.Data.DataColumn columnLpar_Bus;

            // gen:DtPciDevMapDataTable:columnLpar_Dev
            private global::System.Data.DataColumn columnLpar_Dev;

            // gen:DtPciDevMapDataTable:columnLpar_Fnc
            private global::System.Data.DataColumn columnLpar_Fnc;

            // gen:DtPciDevMapDataTable:columnMigrationStatus
            private global::System.Data.DataColumn columnMigrationStatus;

            // gen:DtPciDevMapDataTable:columnDiffStatus
            private global::System.Data.DataColumn columnDiffStatus;

            // gen:DtPciDevMapDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtPciDevMapDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtPciDevMapDataTable:NoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            // gen:DtPciDevMapDataTable:DevTypeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevTypeColumn {
                get {
                    return this.columnDevType;
                }
            }

            // gen:DtPciDevMapDataTable:SchModeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchModeColumn {
                get {
                    return this.columnSchMode;
                }
            }

            // gen:DtPciDevMapDataTable:DevIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DevIDColumn {
                get {
                    return this.columnDevID;
                }
            }

            // gen:DtPciDevMapDataTable:Host_LocationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_LocationColumn {
                get {
                    return this.columnHost_Location;
                }
            }

            // gen:DtPciDevMapDataTable:Host_DevStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_DevStatusColumn {
                get {
                    return this.columnHost_DevStatus;
                }
            }

            // gen:DtPciDevMapDataTable:Host_SegColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_SegColumn {
                get {
                    return this.columnHost_Seg;
                }
            }

            // gen:DtPciDevMapDataTable:Host_BusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_BusColumn {
                get {
                    return this.columnHost_Bus;
                }
            }

            // gen:DtPciDevMapDataTable:Host_DevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_DevColumn {
                get {
                    return this.columnHost_Dev;
                }
            }

            // gen:DtPciDevMapDataTable:Host_FncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Host_FncColumn {
                get {
                    return this.columnHost_Fnc;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_LocationColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_LocationColumn {
                get {
                    return this.columnLpar_Location;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_DevStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_DevStatusColumn {
                get {
                    return this.columnLpar_DevStatus;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_SegColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_SegColumn {
                get {
                    return this.columnLpar_Seg;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_BusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_BusColumn {
                get {
                    return this.columnLpar_Bus;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_DevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_DevColumn {
                get {
                    return this.columnLpar_Dev;
                }
            }

            // gen:DtPciDevMapDataTable:Lpar_FncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lpar_FncColumn {
                get {
                    return this.columnLpar_Fnc;
                }
            }

            // gen:DtPciDevMapDataTable:MigrationStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigrationStatusColumn {
                get {
                    return this.columnMigrationStatus;
                }
            }

            // gen:DtPciDevMapDataTable:DiffStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiffStatusColumn {
                get {
                    return this.columnDiffStatus;
                }
            }

            // gen:DtPciDevMapDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtPciDevMapDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRow this[int index] {
                get {
                    return ((DtPciDevMapRow)(this.Rows[index]));
                }
            }

            // gen:DtPciDevMapDataTable:DtPciDevMapRowChanging
            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowChanging;

            // gen:DtPciDevMapDataTable:DtPciDevMapRowChanged
            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowChanged;

            // gen:DtPciDevMapDataTable:DtPciDevMapRowDeleting
            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowDeleting;

            // gen:DtPciDevMapDataTable:DtPciDevMapRowDeleted
            public event DtPciDevMapRowChangeEventHandler DtPciDevMapRowDeleted;

            // gen:DtPciDevMapDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapDataTable() {
                this.TableName = "DtPciDevMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtPciDevMapDataTable:ctor1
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

            // gen:DtPciDevMapDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtPciDevMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtPciDevMapDataTable:AddDtPciDevMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtPciDevMapRow(DtPciDevMapRow row) {
                this.Rows.Add(row);
            }

            // gen:DtPciDevMapDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtPciDevMapDataTable cln = ((DtPciDevMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtPciDevMapDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtPciDevMapDataTable();
            }

            // gen:DtPciDevMapDataTable:InitVars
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

            // gen:DtPciDevMapDataTable:InitClass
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

            // gen:DtPciDevMapDataTable:NewDtPciDevMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPciDevMapRow NewDtPciDevMapRow() {
                return ((DtPciDevMapRow)(this.NewRow()));
            }

            // gen:DtPciDevMapDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtPciDevMapRow(builder);
            }

            // gen:DtPciDevMapDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtPciDevMapRow);
            }

            // gen:DtPciDevMapDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtPciDevMapRowChanged != null)) {
                    this.DtPciDevMapRowChanged(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPciDevMapDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtPciDevMapRowChanging != null)) {
                    this.DtPciDevMapRowChanging(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPciDevMapDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtPciDevMapRowDeleted != null)) {
                    this.DtPciDevMapRowDeleted(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPciDevMapDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtPciDevMapRowDeleting != null)) {
                    this.DtPciDevMapRowDeleting(this, new DtPciDevMapRowChangeEvent(((DtPciDevMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtPciDevMapDataTable:RemoveDtPciDevMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtPciDevMapRow(DtPciDevMapRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtPciDevMapDataTable:GetTypedTableSchema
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
            // gen:DtPciDevMapRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtPciDevMap.HvmIPColumn);
            }

            // gen:DtPciDevMapRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtPciDevMap.LparNoColumn);
            }

            // gen:DtPciDevMapRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtPciDevMap.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtMigraPathDataTable : global::System.Data.TypedTableBase<DtMigraPathRow> {
            // gen:DtMigraPathDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtMigraPathDataTable:columnPathID
            private global::System.Data.DataColumn columnPathID;

            // gen:DtMigraPathDataTable:columnPCI_Seg
            private global::System.Data.DataColumn columnPCI_Seg;

            // gen:DtMigraPathDataTable:columnPCI_Bus
            private global::System.Data.DataColumn columnPCI_Bus;

            // gen:DtMigraPathDataTable:columnPCI_Dev
            private global::System.Data.DataColumn columnPCI_Dev;

            // gen:DtMigraPathDataTable:columnPCI_Fnc
            private global::System.Data.DataColumn columnPCI_Fnc;

            // gen:DtMigraPathDataTable:columnIPAddress
            private global::System.Data.DataColumn columnIPAddress;

            // gen:DtMigraPathDataTable:columnSubMask
            private global::System.Data.DataColumn columnSubMask;

            // gen:DtMigraPathDataTable:columnVLanID
            private global::System.Data.DataColumn columnVLanID;

            // gen:DtMigraPathDataTable:columnUpdateTime
            private global::System.Data.DataColumn columnUpdateTime;

            // gen:DtMigraPathDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtMigraPathDataTable:columnDefault
            private global::System.Data.DataColumn columnDefault;

            // gen:DtMigraPathDataTable:columnisManagePath
            private global::System.Data.DataColumn columnisManagePath;

            // gen:DtMigraPathDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtMigraPathDataTable:PathIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PathIDColumn {
                get {
                    return this.columnPathID;
                }
            }

            // gen:DtMigraPathDataTable:PCI_SegColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_SegColumn {
                get {
                    return this.columnPCI_Seg;
                }
            }

            // gen:DtMigraPathDataTable:PCI_BusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_BusColumn {
                get {
                    return this.columnPCI_Bus;
                }
            }

            // gen:DtMigraPathDataTable:PCI_DevColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_DevColumn {
                get {
                    return this.columnPCI_Dev;
                }
            }

            // gen:DtMigraPathDataTable:PCI_FncColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PCI_FncColumn {
                get {
                    return this.columnPCI_Fnc;
                }
            }

            // gen:DtMigraPathDataTable:IPAddressColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPAddressColumn {
                get {
                    return this.columnIPAddress;
                }
            }

            // gen:DtMigraPathDataTable:SubMaskColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubMaskColumn {
                get {
                    return this.columnSubMask;
                }
            }

            // gen:DtMigraPathDataTable:VLanIDColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VLanIDColumn {
                get {
                    return this.columnVLanID;
                }
            }

            // gen:DtMigraPathDataTable:UpdateTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateTimeColumn {
                get {
                    return this.columnUpdateTime;
                }
            }

            // gen:DtMigraPathDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtMigraPathDataTable:DefaultColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultColumn {
                get {
                    return this.columnDefault;
                }
            }

            // gen:DtMigraPathDataTable:isManagePathColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isManagePathColumn {
                get {
                    return this.columnisManagePath;
                }
            }

            // gen:DtMigraPathDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtMigraPathDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRow this[int index] {
                get {
                    return ((DtMigraPathRow)(this.Rows[index]));
                }
            }

            // gen:DtMigraPathDataTable:DtMigraPathRowChanging
            public event DtMigraPathRowChangeEventHandler DtMigraPathRowChanging;

            // gen:DtMigraPathDataTable:DtMigraPathRowChanged
            public event DtMigraPathRowChangeEventHandler DtMigraPathRowChanged;

            // gen:DtMigraPathDataTable:DtMigraPathRowDeleting
            public event DtMigraPathRowChangeEventHandler DtMigraPathRowDeleting;

            // gen:DtMigraPathDataTable:DtMigraPathRowDeleted
            public event DtMigraPathRowChangeEventHandler DtMigraPathRowDeleted;

            // gen:DtMigraPathDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathDataTable() {
                this.TableName = "DtMigraPath";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtMigraPathDataTable:ctor1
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

            // gen:DtMigraPathDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMigraPathDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtMigraPathDataTable:AddDtMigraPathRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMigraPathRow(DtMigraPathRow row) {
                this.Rows.Add(row);
            }

            // gen:DtMigraPathDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMigraPathDataTable cln = ((DtMigraPathDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtMigraPathDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMigraPathDataTable();
            }

            // gen:DtMigraPathDataTable:InitVars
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

            // gen:DtMigraPathDataTable:InitClass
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

            // gen:DtMigraPathDataTable:NewDtMigraPathRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigraPathRow NewDtMigraPathRow() {
                return ((DtMigraPathRow)(this.NewRow()));
            }

            // gen:DtMigraPathDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMigraPathRow(builder);
            }

            // gen:DtMigraPathDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMigraPathRow);
            }

            // gen:DtMigraPathDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMigraPathRowChanged != null)) {
                    this.DtMigraPathRowChanged(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigraPathDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMigraPathRowChanging != null)) {
                    this.DtMigraPathRowChanging(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigraPathDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMigraPathRowDeleted != null)) {
                    this.DtMigraPathRowDeleted(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigraPathDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMigraPathRowDeleting != null)) {
                    this.DtMigraPathRowDeleting(this, new DtMigraPathRowChangeEvent(((DtMigraPathRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigraPathDataTable:RemoveDtMigraPathRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMigraPathRow(DtMigraPathRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtMigraPathDataTable:GetTypedTableSchema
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
            // gen:DtMigraPathRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMigraPath.HvmIPColumn);
            }

            // gen:DtMigraPathRow:IsPCI_SegNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_SegNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_SegColumn);
            }

            // gen:DtMigraPathRow:SetPCI_SegNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_SegNull() {
                this[this.tableDtMigraPath.PCI_SegColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMigraPathRow:IsPCI_BusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_BusNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_BusColumn);
            }

            // gen:DtMigraPathRow:SetPCI_BusNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_BusNull() {
                this[this.tableDtMigraPath.PCI_BusColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMigraPathRow:IsPCI_DevNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_DevNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_DevColumn);
            }

            // gen:DtMigraPathRow:SetPCI_DevNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_DevNull() {
                this[this.tableDtMigraPath.PCI_DevColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMigraPathRow:IsPCI_FncNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_FncNull() {
                return this.IsNull(this.tableDtMigraPath.PCI_FncColumn);
            }

            // gen:DtMigraPathRow:SetPCI_FncNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_FncNull() {
                this[this.tableDtMigraPath.PCI_FncColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMigraPathRow:IsIPAddressNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDtMigraPath.IPAddressColumn);
            }

            // gen:DtMigraPathRow:SetIPAddressNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableDtMigraPath.IPAddressColumn] = global::System.Convert.DBNull;
            }

            // gen:DtMigraPathRow:IsSubMaskNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubMaskNull() {
                return this.IsNull(this.tableDtMigraPath.SubMaskColumn);
            }

            // gen:DtMigraPathRow:SetSubMaskNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubMaskNull() {
                this[this.tableDtMigraPath.SubMaskColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLogCpuIDDataTable : global::System.Data.TypedTableBase<DtLogCpuIDRow> {
            // gen:DtLogCpuIDDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLogCpuIDDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLogCpuIDDataTable:columnInitialEAX
            private global::System.Data.DataColumn columnInitialEAX;

            // gen:DtLogCpuIDDataTable:columnEAX
            private global::System.Data.DataColumn columnEAX;

            // gen:DtLogCpuIDDataTable:columnEBX
            private global::System.Data.DataColumn columnEBX;

            // gen:DtLogCpuIDDataTable:columnECX
            private global::System.Data.DataColumn columnECX;

            // gen:DtLogCpuIDDataTable:columnEDX
            private global::System.Data.DataColumn columnEDX;

            // gen:DtLogCpuIDDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLogCpuIDDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLogCpuIDDataTable:InitialEAXColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialEAXColumn {
                get {
                    return this.columnInitialEAX;
                }
            }

            // gen:DtLogCpuIDDataTable:EAXColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EAXColumn {
                get {
                    return this.columnEAX;
                }
            }

            // gen:DtLogCpuIDDataTable:EBXColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EBXColumn {
                get {
                    return this.columnEBX;
                }
            }

            // gen:DtLogCpuIDDataTable:ECXColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ECXColumn {
                get {
                    return this.columnECX;
                }
            }

            // gen:DtLogCpuIDDataTable:EDXColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDXColumn {
                get {
                    return this.columnEDX;
                }
            }

            // gen:DtLogCpuIDDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLogCpuIDDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRow this[int index] {
                get {
                    return ((DtLogCpuIDRow)(this.Rows[index]));
                }
            }

            // gen:DtLogCpuIDDataTable:DtLogCpuIDRowChanging
            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowChanging;

            // gen:DtLogCpuIDDataTable:DtLogCpuIDRowChanged
            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowChanged;

            // gen:DtLogCpuIDDataTable:DtLogCpuIDRowDeleting
            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowDeleting;

            // gen:DtLogCpuIDDataTable:DtLogCpuIDRowDeleted
            public event DtLogCpuIDRowChangeEventHandler DtLogCpuIDRowDeleted;

            // gen:DtLogCpuIDDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDDataTable() {
                this.TableName = "DtLogCpuID";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLogCpuIDDataTable:ctor1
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

            // gen:DtLogCpuIDDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLogCpuIDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLogCpuIDDataTable:AddDtLogCpuIDRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLogCpuIDRow(DtLogCpuIDRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLogCpuIDDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLogCpuIDDataTable cln = ((DtLogCpuIDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLogCpuIDDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLogCpuIDDataTable();
            }

            // gen:DtLogCpuIDDataTable:InitVars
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

            // gen:DtLogCpuIDDataTable:InitClass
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

            // gen:DtLogCpuIDDataTable:NewDtLogCpuIDRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLogCpuIDRow NewDtLogCpuIDRow() {
                return ((DtLogCpuIDRow)(this.NewRow()));
            }

            // gen:DtLogCpuIDDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLogCpuIDRow(builder);
            }

            // gen:DtLogCpuIDDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLogCpuIDRow);
            }

            // gen:DtLogCpuIDDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLogCpuIDRowChanged != null)) {
                    this.DtLogCpuIDRowChanged(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuIDDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLogCpuIDRowChanging != null)) {
                    this.DtLogCpuIDRowChanging(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuIDDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLogCpuIDRowDeleted != null)) {
                    this.DtLogCpuIDRowDeleted(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuIDDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLogCpuIDRowDeleting != null)) {
                    this.DtLogCpuIDRowDeleting(this, new DtLogCpuIDRowChangeEvent(((DtLogCpuIDRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLogCpuIDDataTable:RemoveDtLogCpuIDRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLogCpuIDRow(DtLogCpuIDRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLogCpuIDDataTable:GetTypedTableSchema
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
            // gen:DtLogCpuIDRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLogCpuID.HvmIPColumn);
            }

            // gen:DtLogCpuIDRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLogCpuID.LparNoColumn);
            }

            // gen:DtLogCpuIDRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLogCpuID.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparMigrationStatusDataTable : global::System.Data.TypedTableBase<DtLparMigrationStatusRow> {
            // gen:DtLparMigrationStatusDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLparMigrationStatusDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLparMigrationStatusDataTable:columnMigMainStatus
            private global::System.Data.DataColumn columnMigMainStatus;

            // gen:DtLparMigrationStatusDataTable:columnMigExecStage
            private global::System.Data.DataColumn columnMigExecStage;

            // gen:DtLparMigrationStatusDataTable:columnMigSubStatus
            private global::System.Data.DataColumn columnMigSubStatus;

            // gen:DtLparMigrationStatusDataTable:columnMigTimeOut
            private global::System.Data.DataColumn columnMigTimeOut;

            // gen:DtLparMigrationStatusDataTable:columnLparName
            private global::System.Data.DataColumn columnLparName;

            // gen:DtLparMigrationStatusDataTable:columnLparStatus
            private global::System.Data.DataColumn columnLparStatus;

            // gen:DtLparMigrationStatusDataTable:columnMigExecMethod
            private global::System.Data.DataColumn columnMigExecMethod;

            // gen:DtLparMigrationStatusDataTable:columnMigExecTime
            private global::System.Data.DataColumn columnMigExecTime;

            // gen:DtLparMigrationStatusDataTable:columnMigTimeOutDefault
            private global::System.Data.DataColumn columnMigTimeOutDefault;

            // gen:DtLparMigrationStatusDataTable:columnMigSrcDst
            private global::System.Data.DataColumn columnMigSrcDst;

            // gen:DtLparMigrationStatusDataTable:columnWwnSwExecTime
            private global::System.Data.DataColumn columnWwnSwExecTime;

            // gen:DtLparMigrationStatusDataTable:columnWwnSwTimeOut
            private global::System.Data.DataColumn columnWwnSwTimeOut;

            // gen:DtLparMigrationStatusDataTable:columnWwnSwTimeOutDefault
            private global::System.Data.DataColumn columnWwnSwTimeOutDefault;

            // gen:DtLparMigrationStatusDataTable:columnWwnSwStatus
            private global::System.Data.DataColumn columnWwnSwStatus;

            // gen:DtLparMigrationStatusDataTable:columnHbaSptChk
            private global::System.Data.DataColumn columnHbaSptChk;

            // gen:DtLparMigrationStatusDataTable:columnHbaLoginTimeOut
            private global::System.Data.DataColumn columnHbaLoginTimeOut;

            // gen:DtLparMigrationStatusDataTable:columnHbaLoginTimeOutDefault
            private global::System.Data.DataColumn columnHbaLoginTimeOutDefault;

            // gen:DtLparMigrationStatusDataTable:columnHbaLoginDelayTime
            private global::System.Data.DataColumn columnHbaLoginDelayTime;

            // gen:DtLparMigrationStatusDataTable:columnHbaLogoutDelayTime
            private global::System.Data.DataColumn columnHbaLogoutDelayTime;

            // gen:DtLparMigrationStatusDataTable:columnHbaCmdRetryCount
            private global::System.Data.DataColumn columnHbaCmdRetryCount;

            // gen:DtLparMigrationStatusDataTable:columnHbaCmdRetryInterval
            private global::System.Data.DataColumn columnHbaCmdRetryInterval;

            // gen:DtLparMigrationStatusDataTable:columnVramTransfer
            private global::System.Data.DataColumn columnVramTransfer;

            // gen:DtLparMigrationStatusDataTable:columnVramTransferEnable
            private global::System.Data.DataColumn columnVramTransferEnable;

            // gen:DtLparMigrationStatusDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLparMigrationStatusDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigMainStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigMainStatusColumn {
                get {
                    return this.columnMigMainStatus;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigExecStageColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecStageColumn {
                get {
                    return this.columnMigExecStage;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigSubStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigSubStatusColumn {
                get {
                    return this.columnMigSubStatus;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigTimeOutColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigTimeOutColumn {
                get {
                    return this.columnMigTimeOut;
                }
            }

            // gen:DtLparMigrationStatusDataTable:LparNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }

            // gen:DtLparMigrationStatusDataTable:LparStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparStatusColumn {
                get {
                    return this.columnLparStatus;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigExecMethodColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecMethodColumn {
                get {
                    return this.columnMigExecMethod;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigExecTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigExecTimeColumn {
                get {
                    return this.columnMigExecTime;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigTimeOutDefaultColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigTimeOutDefaultColumn {
                get {
                    return this.columnMigTimeOutDefault;
                }
            }

            // gen:DtLparMigrationStatusDataTable:MigSrcDstColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MigSrcDstColumn {
                get {
                    return this.columnMigSrcDst;
                }
            }

            // gen:DtLparMigrationStatusDataTable:WwnSwExecTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecTimeColumn {
                get {
                    return this.columnWwnSwExecTime;
                }
            }

            // gen:DtLparMigrationStatusDataTable:WwnSwTimeOutColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutColumn {
                get {
                    return this.columnWwnSwTimeOut;
                }
            }

            // gen:DtLparMigrationStatusDataTable:WwnSwTimeOutDefaultColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutDefaultColumn {
                get {
                    return this.columnWwnSwTimeOutDefault;
                }
            }

            // gen:DtLparMigrationStatusDataTable:WwnSwStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwStatusColumn {
                get {
                    return this.columnWwnSwStatus;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaSptChkColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaSptChkColumn {
                get {
                    return this.columnHbaSptChk;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaLoginTimeOutColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginTimeOutColumn {
                get {
                    return this.columnHbaLoginTimeOut;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaLoginTimeOutDefaultColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginTimeOutDefaultColumn {
                get {
                    return this.columnHbaLoginTimeOutDefault;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaLoginDelayTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLoginDelayTimeColumn {
                get {
                    return this.columnHbaLoginDelayTime;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaLogoutDelayTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaLogoutDelayTimeColumn {
                get {
                    return this.columnHbaLogoutDelayTime;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaCmdRetryCountColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaCmdRetryCountColumn {
                get {
                    return this.columnHbaCmdRetryCount;
                }
            }

            // gen:DtLparMigrationStatusDataTable:HbaCmdRetryIntervalColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaCmdRetryIntervalColumn {
                get {
                    return this.columnHbaCmdRetryInterval;
                }
            }

            // gen:DtLparMigrationStatusDataTable:VramTransferColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VramTransferColumn {
                get {
                    return this.columnVramTransfer;
                }
            }

            // gen:DtLparMigrationStatusDataTable:VramTransferEnableColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VramTransferEnableColumn {
                get {
                    return this.columnVramTransferEnable;
                }
            }

            // gen:DtLparMigrationStatusDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLparMigrationStatusDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRow this[int index] {
                get {
                    return ((DtLparMigrationStatusRow)(this.Rows[index]));
                }
            }

            // gen:DtLparMigrationStatusDataTable:DtLparMigrationStatusRowChanging
            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowChanging;

            // gen:DtLparMigrationStatusDataTable:DtLparMigrationStatusRowChanged
            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowChanged;

            // gen:DtLparMigrationStatusDataTable:DtLparMigrationStatusRowDeleting
            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowDeleting;

            // gen:DtLparMigrationStatusDataTable:DtLparMigrationStatusRowDeleted
            public event DtLparMigrationStatusRowChangeEventHandler DtLparMigrationStatusRowDeleted;

            // gen:DtLparMigrationStatusDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusDataTable() {
                this.TableName = "DtLparMigrationStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLparMigrationStatusDataTable:ctor1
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

            // gen:DtLparMigrationStatusDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparMigrationStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLparMigrationStatusDataTable:AddDtLparMigrationStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparMigrationStatusRow(DtLparMigrationStatusRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLparMigrationStatusDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparMigrationStatusDataTable cln = ((DtLparMigrationStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLparMigrationStatusDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparMigrationStatusDataTable();
            }

            // gen:DtLparMigrationStatusDataTable:InitVars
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
                this.columnVramTransferEnable = base.Columns["VramTransferEnable"];
            }

            // gen:DtLparMigrationStatusDataTable:InitClass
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
                this.columnVramTransferEnable = new global::System.Data.DataColumn("VramTransferEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVramTransferEnable);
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
                this.columnVramTransferEnable.DefaultValue = false;
            }

            // gen:DtLparMigrationStatusDataTable:NewDtLparMigrationStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparMigrationStatusRow NewDtLparMigrationStatusRow() {
                return ((DtLparMigrationStatusRow)(this.NewRow()));
            }

            // gen:DtLparMigrationStatusDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparMigrationStatusRow(builder);
            }

            // gen:DtLparMigrationStatusDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparMigrationStatusRow);
            }

            // gen:DtLparMigrationStatusDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparMigrationStatusRowChanged != null)) {
                    this.DtLparMigrationStatusRowChanged(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparMigrationStatusDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparMigrationStatusRowChanging != null)) {
                    this.DtLparMigrationStatusRowChanging(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparMigrationStatusDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparMigrationStatusRowDeleted != null)) {
                    this.DtLparMigrationStatusRowDeleted(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparMigrationStatusDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparMigrationStatusRowDeleting != null)) {
                    this.DtLparMigrationStatusRowDeleting(this, new DtLparMigrationStatusRowChangeEvent(((DtLparMigrationStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparMigrationStatusDataTable:RemoveDtLparMigrationStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparMigrationStatusRow(DtLparMigrationStatusRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLparMigrationStatusDataTable:GetTypedTableSchema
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
            // gen:DtLparMigrationStatusRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HvmIPColumn);
            }

            // gen:DtLparMigrationStatusRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.LparNoColumn);
            }

            // gen:DtLparMigrationStatusRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparMigrationStatus.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparMigrationStatusRow:VramTransferEnable
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool VramTransferEnable {
                get {
                    try {
                        return ((bool)(this[this.tableDtLparMigrationStatus.VramTransferEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtLparMigrationStatus' にある列 'VramTransferEnable' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparMigrationStatus.VramTransferEnableColumn] = value;
                }
            }

        }

        public partial class DtMigrationFacilityMapDataTable : global::System.Data.TypedTableBase<DtMigrationFacilityMapRow> {
            // gen:DtMigrationFacilityMapDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtMigrationFacilityMapDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtMigrationFacilityMapDataTable:columnValue
            private global::System.Data.DataColumn columnValue;

            // gen:DtMigrationFacilityMapDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtMigrationFacilityMapDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtMigrationFacilityMapDataTable:ValueColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            // gen:DtMigrationFacilityMapDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtMigrationFacilityMapDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRow this[int index] {
                get {
                    return ((DtMigrationFacilityMapRow)(this.Rows[index]));
                }
            }

            // gen:DtMigrationFacilityMapDataTable:DtMigrationFacilityMapRowChanging
            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowChanging;

            // gen:DtMigrationFacilityMapDataTable:DtMigrationFacilityMapRowChanged
            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowChanged;

            // gen:DtMigrationFacilityMapDataTable:DtMigrationFacilityMapRowDeleting
            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowDeleting;

            // gen:DtMigrationFacilityMapDataTable:DtMigrationFacilityMapRowDeleted
            public event DtMigrationFacilityMapRowChangeEventHandler DtMigrationFacilityMapRowDeleted;

            // gen:DtMigrationFacilityMapDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapDataTable() {
                this.TableName = "DtMigrationFacilityMap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtMigrationFacilityMapDataTable:ctor1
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

            // gen:DtMigrationFacilityMapDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtMigrationFacilityMapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtMigrationFacilityMapDataTable:AddDtMigrationFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtMigrationFacilityMapRow(DtMigrationFacilityMapRow row) {
                this.Rows.Add(row);
            }

            // gen:DtMigrationFacilityMapDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtMigrationFacilityMapDataTable cln = ((DtMigrationFacilityMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtMigrationFacilityMapDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtMigrationFacilityMapDataTable();
            }

            // gen:DtMigrationFacilityMapDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnValue = base.Columns["Value"];
            }

            // gen:DtMigrationFacilityMapDataTable:InitClass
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

            // gen:DtMigrationFacilityMapDataTable:NewDtMigrationFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtMigrationFacilityMapRow NewDtMigrationFacilityMapRow() {
                return ((DtMigrationFacilityMapRow)(this.NewRow()));
            }

            // gen:DtMigrationFacilityMapDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtMigrationFacilityMapRow(builder);
            }

            // gen:DtMigrationFacilityMapDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtMigrationFacilityMapRow);
            }

            // gen:DtMigrationFacilityMapDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtMigrationFacilityMapRowChanged != null)) {
                    this.DtMigrationFacilityMapRowChanged(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigrationFacilityMapDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtMigrationFacilityMapRowChanging != null)) {
                    this.DtMigrationFacilityMapRowChanging(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigrationFacilityMapDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtMigrationFacilityMapRowDeleted != null)) {
                    this.DtMigrationFacilityMapRowDeleted(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigrationFacilityMapDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtMigrationFacilityMapRowDeleting != null)) {
                    this.DtMigrationFacilityMapRowDeleting(this, new DtMigrationFacilityMapRowChangeEvent(((DtMigrationFacilityMapRow)(e.Row)), e.Action));
                }
            }

            // gen:DtMigrationFacilityMapDataTable:RemoveDtMigrationFacilityMapRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtMigrationFacilityMapRow(DtMigrationFacilityMapRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtMigrationFacilityMapDataTable:GetTypedTableSchema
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
            // gen:DtMigrationFacilityMapRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtMigrationFacilityMap.HvmIPColumn);
            }

            // gen:DtMigrationFacilityMapRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtMigrationFacilityMap.NameColumn);
            }

            // gen:DtMigrationFacilityMapRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtMigrationFacilityMap.NameColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparWwnSwStatusDataTable : global::System.Data.TypedTableBase<DtLparWwnSwStatusRow> {
            // gen:DtLparWwnSwStatusDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLparWwnSwStatusDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLparWwnSwStatusDataTable:columnWwnSwStatus
            private global::System.Data.DataColumn columnWwnSwStatus;

            // gen:DtLparWwnSwStatusDataTable:columnWwnSwExecStatus
            private global::System.Data.DataColumn columnWwnSwExecStatus;

            // gen:DtLparWwnSwStatusDataTable:columnWwnSwTimeOut
            private global::System.Data.DataColumn columnWwnSwTimeOut;

            // gen:DtLparWwnSwStatusDataTable:columnWwnSwExecTime
            private global::System.Data.DataColumn columnWwnSwExecTime;

            // gen:DtLparWwnSwStatusDataTable:columnWwnSwTimeOutDefault
            private global::System.Data.DataColumn columnWwnSwTimeOutDefault;

            // gen:DtLparWwnSwStatusDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:WwnSwStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwStatusColumn {
                get {
                    return this.columnWwnSwStatus;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:WwnSwExecStatusColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecStatusColumn {
                get {
                    return this.columnWwnSwExecStatus;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:WwnSwTimeOutColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutColumn {
                get {
                    return this.columnWwnSwTimeOut;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:WwnSwExecTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwExecTimeColumn {
                get {
                    return this.columnWwnSwExecTime;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:WwnSwTimeOutDefaultColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WwnSwTimeOutDefaultColumn {
                get {
                    return this.columnWwnSwTimeOutDefault;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLparWwnSwStatusDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRow this[int index] {
                get {
                    return ((DtLparWwnSwStatusRow)(this.Rows[index]));
                }
            }

            // gen:DtLparWwnSwStatusDataTable:DtLparWwnSwStatusRowChanging
            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowChanging;

            // gen:DtLparWwnSwStatusDataTable:DtLparWwnSwStatusRowChanged
            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowChanged;

            // gen:DtLparWwnSwStatusDataTable:DtLparWwnSwStatusRowDeleting
            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowDeleting;

            // gen:DtLparWwnSwStatusDataTable:DtLparWwnSwStatusRowDeleted
            public event DtLparWwnSwStatusRowChangeEventHandler DtLparWwnSwStatusRowDeleted;

            // gen:DtLparWwnSwStatusDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusDataTable() {
                this.TableName = "DtLparWwnSwStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLparWwnSwStatusDataTable:ctor1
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

            // gen:DtLparWwnSwStatusDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparWwnSwStatusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLparWwnSwStatusDataTable:AddDtLparWwnSwStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparWwnSwStatusRow(DtLparWwnSwStatusRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLparWwnSwStatusDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparWwnSwStatusDataTable cln = ((DtLparWwnSwStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLparWwnSwStatusDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparWwnSwStatusDataTable();
            }

            // gen:DtLparWwnSwStatusDataTable:InitVars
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

            // gen:DtLparWwnSwStatusDataTable:InitClass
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

            // gen:DtLparWwnSwStatusDataTable:NewDtLparWwnSwStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparWwnSwStatusRow NewDtLparWwnSwStatusRow() {
                return ((DtLparWwnSwStatusRow)(this.NewRow()));
            }

            // gen:DtLparWwnSwStatusDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparWwnSwStatusRow(builder);
            }

            // gen:DtLparWwnSwStatusDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparWwnSwStatusRow);
            }

            // gen:DtLparWwnSwStatusDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparWwnSwStatusRowChanged != null)) {
                    this.DtLparWwnSwStatusRowChanged(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparWwnSwStatusDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparWwnSwStatusRowChanging != null)) {
                    this.DtLparWwnSwStatusRowChanging(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparWwnSwStatusDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparWwnSwStatusRowDeleted != null)) {
                    this.DtLparWwnSwStatusRowDeleted(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparWwnSwStatusDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparWwnSwStatusRowDeleting != null)) {
                    this.DtLparWwnSwStatusRowDeleting(this, new DtLparWwnSwStatusRowChangeEvent(((DtLparWwnSwStatusRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparWwnSwStatusDataTable:RemoveDtLparWwnSwStatusRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparWwnSwStatusRow(DtLparWwnSwStatusRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLparWwnSwStatusDataTable:GetTypedTableSchema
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
            // gen:DtLparWwnSwStatusRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.HvmIPColumn);
            }

            // gen:DtLparWwnSwStatusRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.LparNoColumn);
            }

            // gen:DtLparWwnSwStatusRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparWwnSwStatus.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtAvailableListRow : global::System.Data.DataRow {
            // gen:DtAvailableListRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtAvailableList.HvmIPColumn);
            }

            // gen:DtAvailableListRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtAvailableList.NameColumn);
            }

            // gen:DtAvailableListRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtAvailableList.NameColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtVNicAllDataTable : global::System.Data.TypedTableBase<DtVNicAllRow> {
            // gen:DtVNicAllDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtVNicAllDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtVNicAllDataTable:columnVNicNum
            private global::System.Data.DataColumn columnVNicNum;

            // gen:DtVNicAllDataTable:columnMAC
            private global::System.Data.DataColumn columnMAC;

            // gen:DtVNicAllDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtVNicAllDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtVNicAllDataTable:VNicNumColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VNicNumColumn {
                get {
                    return this.columnVNicNum;
                }
            }

            // gen:DtVNicAllDataTable:MACColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MACColumn {
                get {
                    return this.columnMAC;
                }
            }

            // gen:DtVNicAllDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtVNicAllDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRow this[int index] {
                get {
                    return ((DtVNicAllRow)(this.Rows[index]));
                }
            }

            // gen:DtVNicAllDataTable:DtVNicAllRowChanging
            public event DtVNicAllRowChangeEventHandler DtVNicAllRowChanging;

            // gen:DtVNicAllDataTable:DtVNicAllRowChanged
            public event DtVNicAllRowChangeEventHandler DtVNicAllRowChanged;

            // gen:DtVNicAllDataTable:DtVNicAllRowDeleting
            public event DtVNicAllRowChangeEventHandler DtVNicAllRowDeleting;

            // gen:DtVNicAllDataTable:DtVNicAllRowDeleted
            public event DtVNicAllRowChangeEventHandler DtVNicAllRowDeleted;

            // gen:DtVNicAllDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllDataTable() {
                this.TableName = "DtVNicAll";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtVNicAllDataTable:ctor1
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

            // gen:DtVNicAllDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtVNicAllDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtVNicAllDataTable:AddDtVNicAllRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtVNicAllRow(DtVNicAllRow row) {
                this.Rows.Add(row);
            }

            // gen:DtVNicAllDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtVNicAllDataTable cln = ((DtVNicAllDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtVNicAllDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtVNicAllDataTable();
            }

            // gen:DtVNicAllDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnVNicNum = base.Columns["VNicNum"];
                this.columnMAC = base.Columns["MAC"];
            }

            // gen:DtVNicAllDataTable:InitClass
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

            // gen:DtVNicAllDataTable:NewDtVNicAllRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtVNicAllRow NewDtVNicAllRow() {
                return ((DtVNicAllRow)(this.NewRow()));
            }

            // gen:DtVNicAllDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtVNicAllRow(builder);
            }

            // gen:DtVNicAllDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtVNicAllRow);
            }

            // gen:DtVNicAllDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtVNicAllRowChanged != null)) {
                    this.DtVNicAllRowChanged(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAllDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtVNicAllRowChanging != null)) {
                    this.DtVNicAllRowChanging(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAllDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtVNicAllRowDeleted != null)) {
                    this.DtVNicAllRowDeleted(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAllDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtVNicAllRowDeleting != null)) {
                    this.DtVNicAllRowDeleting(this, new DtVNicAllRowChangeEvent(((DtVNicAllRow)(e.Row)), e.Action));
                }
            }

            // gen:DtVNicAllDataTable:RemoveDtVNicAllRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtVNicAllRow(DtVNicAllRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtVNicAllDataTable:GetTypedTableSchema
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
            // gen:DtVNicAllRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtVNicAll.HvmIPColumn);
            }

            // gen:DtVNicAllRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtVNicAll.LparNoColumn);
            }

            // gen:DtVNicAllRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtVNicAll.LparNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtLparNumaMemAssignDataTable : global::System.Data.TypedTableBase<DtLparNumaMemAssignRow> {
            // gen:DtLparNumaMemAssignDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtLparNumaMemAssignDataTable:columnLparNo
            private global::System.Data.DataColumn columnLparNo;

            // gen:DtLparNumaMemAssignDataTable:columnNodeNo
            private global::System.Data.DataColumn columnNodeNo;

            // gen:DtLparNumaMemAssignDataTable:columnMemSize
            private global::System.Data.DataColumn columnMemSize;

            // gen:DtLparNumaMemAssignDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtLparNumaMemAssignDataTable:LparNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }

            // gen:DtLparNumaMemAssignDataTable:NodeNoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodeNoColumn {
                get {
                    return this.columnNodeNo;
                }
            }

            // gen:DtLparNumaMemAssignDataTable:MemSizeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemSizeColumn {
                get {
                    return this.columnMemSize;
                }
            }

            // gen:DtLparNumaMemAssignDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtLparNumaMemAssignDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRow this[int index] {
                get {
                    return ((DtLparNumaMemAssignRow)(this.Rows[index]));
                }
            }

            // gen:DtLparNumaMemAssignDataTable:DtLparNumaMemAssignRowChanging
            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowChanging;

            // gen:DtLparNumaMemAssignDataTable:DtLparNumaMemAssignRowChanged
            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowChanged;

            // gen:DtLparNumaMemAssignDataTable:DtLparNumaMemAssignRowDeleting
            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowDeleting;

            // gen:DtLparNumaMemAssignDataTable:DtLparNumaMemAssignRowDeleted
            public event DtLparNumaMemAssignRowChangeEventHandler DtLparNumaMemAssignRowDeleted;

            // gen:DtLparNumaMemAssignDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignDataTable() {
                this.TableName = "DtLparNumaMemAssign";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtLparNumaMemAssignDataTable:ctor1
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

            // gen:DtLparNumaMemAssignDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtLparNumaMemAssignDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtLparNumaMemAssignDataTable:AddDtLparNumaMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtLparNumaMemAssignRow(DtLparNumaMemAssignRow row) {
                this.Rows.Add(row);
            }

            // gen:DtLparNumaMemAssignDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtLparNumaMemAssignDataTable cln = ((DtLparNumaMemAssignDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtLparNumaMemAssignDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtLparNumaMemAssignDataTable();
            }

            // gen:DtLparNumaMemAssignDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnNodeNo = base.Columns["NodeNo"];
                this.columnMemSize = base.Columns["MemSize"];
            }

            // gen:DtLparNumaMemAssignDataTable:InitClass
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

            // gen:DtLparNumaMemAssignDataTable:NewDtLparNumaMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparNumaMemAssignRow NewDtLparNumaMemAssignRow() {
                return ((DtLparNumaMemAssignRow)(this.NewRow()));
            }

            // gen:DtLparNumaMemAssignDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtLparNumaMemAssignRow(builder);
            }

            // gen:DtLparNumaMemAssignDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtLparNumaMemAssignRow);
            }

            // gen:DtLparNumaMemAssignDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtLparNumaMemAssignRowChanged != null)) {
                    this.DtLparNumaMemAssignRowChanged(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparNumaMemAssignDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtLparNumaMemAssignRowChanging != null)) {
                    this.DtLparNumaMemAssignRowChanging(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparNumaMemAssignDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtLparNumaMemAssignRowDeleted != null)) {
                    this.DtLparNumaMemAssignRowDeleted(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparNumaMemAssignDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtLparNumaMemAssignRowDeleting != null)) {
                    this.DtLparNumaMemAssignRowDeleting(this, new DtLparNumaMemAssignRowChangeEvent(((DtLparNumaMemAssignRow)(e.Row)), e.Action));
                }
            }

            // gen:DtLparNumaMemAssignDataTable:RemoveDtLparNumaMemAssignRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtLparNumaMemAssignRow(DtLparNumaMemAssignRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtLparNumaMemAssignDataTable:GetTypedTableSchema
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
            // gen:DtLparNumaMemAssignRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.HvmIPColumn);
            }

            // gen:DtLparNumaMemAssignRow:IsLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.LparNoColumn);
            }

            // gen:DtLparNumaMemAssignRow:SetLparNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtLparNumaMemAssign.LparNoColumn] = global::System.Convert.DBNull;
            }

            // gen:DtLparNumaMemAssignRow:IsNodeNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodeNoNull() {
                return this.IsNull(this.tableDtLparNumaMemAssign.NodeNoColumn);
            }

            // gen:DtLparNumaMemAssignRow:SetNodeNoNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodeNoNull() {
                this[this.tableDtLparNumaMemAssign.NodeNoColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class DtSecureModeDataTable : global::System.Data.TypedTableBase<DtSecureModeRow> {
            // gen:DtSecureModeDataTable:columnSessto
            private global::System.Data.DataColumn columnSessto;

            // gen:DtSecureModeDataTable:SesstoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SesstoColumn {
                get {
                    return this.columnSessto;
                }
            }

            // gen:DtSecureModeDataTable:GetTypedTableSchema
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
            // gen:DtSecureModeRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtSecureMode.HvmIPColumn);
            }

            // gen:DtSecureModeRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtSecureMode.NameColumn);
            }

            // gen:DtSecureModeRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtSecureMode.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtSecureModeRow:Sessto
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sessto {
                get {
                    try {
                        return ((int)(this[this.tableDtSecureMode.SesstoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtSecureMode' にある列 'Sessto' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSecureMode.SesstoColumn] = value;
                }
            }

        }

        public partial class DtCertificateDataTable : global::System.Data.TypedTableBase<DtCertificateRow> {
            // gen:DtCertificateDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtCertificateDataTable:columnNo
            private global::System.Data.DataColumn columnNo;

            // gen:DtCertificateDataTable:columnVersion
            private global::System.Data.DataColumn columnVersion;

            // gen:DtCertificateDataTable:columnSN
            private global::System.Data.DataColumn columnSN;

            // gen:DtCertificateDataTable:columnSerialNumber
            private global::System.Data.DataColumn columnSerialNumber;

            // gen:DtCertificateDataTable:columnSignatureAlgorithm
            private global::System.Data.DataColumn columnSignatureAlgorithm;

            // gen:DtCertificateDataTable:columnPublicKeyAlgorithm
            private global::System.Data.DataColumn columnPublicKeyAlgorithm;

            // gen:DtCertificateDataTable:columnValidityNotBefore
            private global::System.Data.DataColumn columnValidityNotBefore;

            // gen:DtCertificateDataTable:columnValidityNotAfter
            private global::System.Data.DataColumn columnValidityNotAfter;

            // gen:DtCertificateDataTable:columnCommonName
            private global::System.Data.DataColumn columnCommonName;

            // gen:DtCertificateDataTable:columnCommonNameSubject
            private global::System.Data.DataColumn columnCommonNameSubject;

            // gen:DtCertificateDataTable:columnCountry
            private global::System.Data.DataColumn columnCountry;

            // gen:DtCertificateDataTable:columnStateOrProvince
            private global::System.Data.DataColumn columnStateOrProvince;

            // gen:DtCertificateDataTable:columnLocality
            private global::System.Data.DataColumn columnLocality;

            // gen:DtCertificateDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtCertificateDataTable:NoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            // gen:DtCertificateDataTable:VersionColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            // gen:DtCertificateDataTable:SNColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SNColumn {
                get {
                    return this.columnSN;
                }
            }

            // gen:DtCertificateDataTable:SerialNumberColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SerialNumberColumn {
                get {
                    return this.columnSerialNumber;
                }
            }

            // gen:DtCertificateDataTable:SignatureAlgorithmColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SignatureAlgorithmColumn {
                get {
                    return this.columnSignatureAlgorithm;
                }
            }

            // gen:DtCertificateDataTable:PublicKeyAlgorithmColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PublicKeyAlgorithmColumn {
                get {
                    return this.columnPublicKeyAlgorithm;
                }
            }

            // gen:DtCertificateDataTable:ValidityNotBeforeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidityNotBeforeColumn {
                get {
                    return this.columnValidityNotBefore;
                }
            }

            // gen:DtCertificateDataTable:ValidityNotAfterColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidityNotAfterColumn {
                get {
                    return this.columnValidityNotAfter;
                }
            }

            // gen:DtCertificateDataTable:CommonNameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommonNameColumn {
                get {
                    return this.columnCommonName;
                }
            }

            // gen:DtCertificateDataTable:CommonNameSubjectColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommonNameSubjectColumn {
                get {
                    return this.columnCommonNameSubject;
                }
            }

            // gen:DtCertificateDataTable:CountryColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            // gen:DtCertificateDataTable:StateOrProvinceColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateOrProvinceColumn {
                get {
                    return this.columnStateOrProvince;
                }
            }

            // gen:DtCertificateDataTable:LocalityColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalityColumn {
                get {
                    return this.columnLocality;
                }
            }

            // gen:DtCertificateDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtCertificateDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRow this[int index] {
                get {
                    return ((DtCertificateRow)(this.Rows[index]));
                }
            }

            // gen:DtCertificateDataTable:DtCertificateRowChanging
            public event DtCertificateRowChangeEventHandler DtCertificateRowChanging;

            // gen:DtCertificateDataTable:DtCertificateRowChanged
            public event DtCertificateRowChangeEventHandler DtCertificateRowChanged;

            // gen:DtCertificateDataTable:DtCertificateRowDeleting
            public event DtCertificateRowChangeEventHandler DtCertificateRowDeleting;

            // gen:DtCertificateDataTable:DtCertificateRowDeleted
            public event DtCertificateRowChangeEventHandler DtCertificateRowDeleted;

            // gen:DtCertificateDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateDataTable() {
                this.TableName = "DtCertificate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtCertificateDataTable:ctor1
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

            // gen:DtCertificateDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtCertificateDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtCertificateDataTable:AddDtCertificateRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtCertificateRow(DtCertificateRow row) {
                this.Rows.Add(row);
            }

            // gen:DtCertificateDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtCertificateDataTable cln = ((DtCertificateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtCertificateDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtCertificateDataTable();
            }

            // gen:DtCertificateDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnVersion = base.Columns["Version"];
                this.columnSN = base.Columns["SN"];
                this.columnSerialNumber = base.Columns["SerialNumber"];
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

            // gen:DtCertificateDataTable:InitClass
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
                this.columnSerialNumber = new global::System.Data.DataColumn("SerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialNumber);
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
                this.columnSerialNumber.DefaultValue = "";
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

            // gen:DtCertificateDataTable:NewDtCertificateRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtCertificateRow NewDtCertificateRow() {
                return ((DtCertificateRow)(this.NewRow()));
            }

            // gen:DtCertificateDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtCertificateRow(builder);
            }

            // gen:DtCertificateDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtCertificateRow);
            }

            // gen:DtCertificateDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtCertificateRowChanged != null)) {
                    this.DtCertificateRowChanged(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            // gen:DtCertificateDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtCertificateRowChanging != null)) {
                    this.DtCertificateRowChanging(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            // gen:DtCertificateDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtCertificateRowDeleted != null)) {
                    this.DtCertificateRowDeleted(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            // gen:DtCertificateDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtCertificateRowDeleting != null)) {
                    this.DtCertificateRowDeleting(this, new DtCertificateRowChangeEvent(((DtCertificateRow)(e.Row)), e.Action));
                }
            }

            // gen:DtCertificateDataTable:RemoveDtCertificateRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtCertificateRow(DtCertificateRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtCertificateDataTable:GetTypedTableSchema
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
            // gen:DtCertificateRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtCertificate.HvmIPColumn);
            }

            // gen:DtCertificateRow:IsVersionNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableDtCertificate.VersionColumn);
            }

            // gen:DtCertificateRow:SetVersionNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableDtCertificate.VersionColumn] = global::System.Convert.DBNull;
            }

            // gen:DtCertificateRow:SerialNumber
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SerialNumber {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.SerialNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル 'DtCertificate' にある列 'SerialNumber' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.SerialNumberColumn] = value;
                }
            }

            // gen:DtCertificateRow:SignatureAlgorithm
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

            // gen:DtCertificateRow:PublicKeyAlgorithm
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

            // gen:DtCertificateRow:ValidityNotBefore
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

            // gen:DtCertificateRow:ValidityNotAfter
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

            // gen:DtCertificateRow:CommonName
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

            // gen:DtCertificateRow:CommonNameSubject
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

            // gen:DtCertificateRow:Country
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

            // gen:DtCertificateRow:StateOrProvince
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

            // gen:DtCertificateRow:Locality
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
            // gen:DtSshHostKeyDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtSshHostKeyDataTable:columnNo
            private global::System.Data.DataColumn columnNo;

            // gen:DtSshHostKeyDataTable:columnFingerprint
            private global::System.Data.DataColumn columnFingerprint;

            // gen:DtSshHostKeyDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtSshHostKeyDataTable:NoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            // gen:DtSshHostKeyDataTable:FingerprintColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FingerprintColumn {
                get {
                    return this.columnFingerprint;
                }
            }

            // gen:DtSshHostKeyDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtSshHostKeyDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRow this[int index] {
                get {
                    return ((DtSshHostKeyRow)(this.Rows[index]));
                }
            }

            // gen:DtSshHostKeyDataTable:DtSshHostKeyRowChanging
            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowChanging;

            // gen:DtSshHostKeyDataTable:DtSshHostKeyRowChanged
            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowChanged;

            // gen:DtSshHostKeyDataTable:DtSshHostKeyRowDeleting
            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowDeleting;

            // gen:DtSshHostKeyDataTable:DtSshHostKeyRowDeleted
            public event DtSshHostKeyRowChangeEventHandler DtSshHostKeyRowDeleted;

            // gen:DtSshHostKeyDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyDataTable() {
                this.TableName = "DtSshHostKey";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtSshHostKeyDataTable:ctor1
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

            // gen:DtSshHostKeyDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtSshHostKeyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtSshHostKeyDataTable:AddDtSshHostKeyRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtSshHostKeyRow(DtSshHostKeyRow row) {
                this.Rows.Add(row);
            }

            // gen:DtSshHostKeyDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtSshHostKeyDataTable cln = ((DtSshHostKeyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtSshHostKeyDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtSshHostKeyDataTable();
            }

            // gen:DtSshHostKeyDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnFingerprint = base.Columns["Fingerprint"];
            }

            // gen:DtSshHostKeyDataTable:InitClass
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

            // gen:DtSshHostKeyDataTable:NewDtSshHostKeyRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSshHostKeyRow NewDtSshHostKeyRow() {
                return ((DtSshHostKeyRow)(this.NewRow()));
            }

            // gen:DtSshHostKeyDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtSshHostKeyRow(builder);
            }

            // gen:DtSshHostKeyDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtSshHostKeyRow);
            }

            // gen:DtSshHostKeyDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtSshHostKeyRowChanged != null)) {
                    this.DtSshHostKeyRowChanged(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            // gen:DtSshHostKeyDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtSshHostKeyRowChanging != null)) {
                    this.DtSshHostKeyRowChanging(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            // gen:DtSshHostKeyDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtSshHostKeyRowDeleted != null)) {
                    this.DtSshHostKeyRowDeleted(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            // gen:DtSshHostKeyDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtSshHostKeyRowDeleting != null)) {
                    this.DtSshHostKeyRowDeleting(this, new DtSshHostKeyRowChangeEvent(((DtSshHostKeyRow)(e.Row)), e.Action));
                }
            }

            // gen:DtSshHostKeyDataTable:RemoveDtSshHostKeyRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtSshHostKeyRow(DtSshHostKeyRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtSshHostKeyDataTable:GetTypedTableSchema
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
            // gen:DtSshHostKeyRow:tableDtSshHostKey
            private DtSshHostKeyDataTable tableDtSshHostKey;

            // gen:DtSshHostKeyRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSshHostKeyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtSshHostKey = ((DtSshHostKeyDataTable)(this.Table));
            }

            // gen:DtSshHostKeyRow:HvmIP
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

            // gen:DtSshHostKeyRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtSshHostKey.HvmIPColumn);
            }

            // gen:DtSshHostKeyRow:No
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

            // gen:DtSshHostKeyRow:Fingerprint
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
            // gen:DtUserDataTable:columnHvmIP
            private global::System.Data.DataColumn columnHvmIP;

            // gen:DtUserDataTable:columnNo
            private global::System.Data.DataColumn columnNo;

            // gen:DtUserDataTable:columnName
            private global::System.Data.DataColumn columnName;

            // gen:DtUserDataTable:columnRemain
            private global::System.Data.DataColumn columnRemain;

            // gen:DtUserDataTable:columnLoginValidTime
            private global::System.Data.DataColumn columnLoginValidTime;

            // gen:DtUserDataTable:HvmIPColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            // gen:DtUserDataTable:NoColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoColumn {
                get {
                    return this.columnNo;
                }
            }

            // gen:DtUserDataTable:NameColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            // gen:DtUserDataTable:RemainColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemainColumn {
                get {
                    return this.columnRemain;
                }
            }

            // gen:DtUserDataTable:LoginValidTimeColumn
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoginValidTimeColumn {
                get {
                    return this.columnLoginValidTime;
                }
            }

            // gen:DtUserDataTable:Count
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            // gen:DtUserDataTable:this[]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRow this[int index] {
                get {
                    return ((DtUserRow)(this.Rows[index]));
                }
            }

            // gen:DtUserDataTable:DtUserRowChanging
            public event DtUserRowChangeEventHandler DtUserRowChanging;

            // gen:DtUserDataTable:DtUserRowChanged
            public event DtUserRowChangeEventHandler DtUserRowChanged;

            // gen:DtUserDataTable:DtUserRowDeleting
            public event DtUserRowChangeEventHandler DtUserRowDeleting;

            // gen:DtUserDataTable:DtUserRowDeleted
            public event DtUserRowChangeEventHandler DtUserRowDeleted;

            // gen:DtUserDataTable:ctor0
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserDataTable() {
                this.TableName = "DtUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            // gen:DtUserDataTable:ctor1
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

            // gen:DtUserDataTable:ctor2
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtUserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            // gen:DtUserDataTable:AddDtUserRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtUserRow(DtUserRow row) {
                this.Rows.Add(row);
            }

            // gen:DtUserDataTable:Clone
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtUserDataTable cln = ((DtUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            // gen:DtUserDataTable:CreateInstance
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtUserDataTable();
            }

            // gen:DtUserDataTable:InitVars
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnNo = base.Columns["No"];
                this.columnName = base.Columns["Name"];
                this.columnRemain = base.Columns["Remain"];
                this.columnLoginValidTime = base.Columns["LoginValidTime"];
            }

            // gen:DtUserDataTable:InitClass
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

            // gen:DtUserDataTable:NewDtUserRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtUserRow NewDtUserRow() {
                return ((DtUserRow)(this.NewRow()));
            }

            // gen:DtUserDataTable:NewRowFromBuilder
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtUserRow(builder);
            }

            // gen:DtUserDataTable:GetRowType
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtUserRow);
            }

            // gen:DtUserDataTable:OnRowChanged
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DtUserRowChanged != null)) {
                    this.DtUserRowChanged(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            // gen:DtUserDataTable:OnRowChanging
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtUserRowChanging != null)) {
                    this.DtUserRowChanging(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            // gen:DtUserDataTable:OnRowDeleted
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DtUserRowDeleted != null)) {
                    this.DtUserRowDeleted(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            // gen:DtUserDataTable:OnRowDeleting
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtUserRowDeleting != null)) {
                    this.DtUserRowDeleting(this, new DtUserRowChangeEvent(((DtUserRow)(e.Row)), e.Action));
                }
            }

            // gen:DtUserDataTable:RemoveDtUserRow
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtUserRow(DtUserRow row) {
                this.Rows.Remove(row);
            }

            // gen:DtUserDataTable:GetTypedTableSchema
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
            // gen:DtUserRow:tableDtUser
            private DtUserDataTable tableDtUser;

            // gen:DtUserRow:ctor
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtUserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtUser = ((DtUserDataTable)(this.Table));
            }

            // gen:DtUserRow:HvmIP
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

            // gen:DtUserRow:IsHvmIPNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIPNull() {
                return this.IsNull(this.tableDtUser.HvmIPColumn);
            }

            // gen:DtUserRow:No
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

            // gen:DtUserRow:Name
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

            // gen:DtUserRow:IsNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtUser.NameColumn);
            }

            // gen:DtUserRow:SetNameNull
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtUser.NameColumn] = global::System.Convert.DBNull;
            }

            // gen:DtUserRow:Remain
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

            // gen:DtUserRow:LoginValidTime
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
