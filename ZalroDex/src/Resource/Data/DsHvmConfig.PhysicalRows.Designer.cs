namespace ZalroDex.Resource.Data {
    public partial class DsHvmConfig : global::System.Data.DataSet {
        public partial class DtPhyCpuConfigRow : global::System.Data.DataRow {
            private DtPhyCpuConfigDataTable tableDtPhyCpuConfig;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ThreadNo {
                get {
                    try {
                        return ((int)(this[this.tableDtPhyCpuConfig.ThreadNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'ThreadNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.ThreadNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'Status\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'State\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Schedule {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.ScheduleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'Schedule\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.ScheduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Freq_GHz {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.Freq_GHzColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'Freq_GHz\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.Freq_GHzColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Group {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.GroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'Group\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.GroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RunStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.RunStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'RunStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.RunStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Freq {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.FreqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'Freq\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.FreqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NodeNo {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyCpuConfig.NodeNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyCpuConfig\' にある列 \'NodeNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyCpuConfig.NodeNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtPhyCpuConfig"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtPhyCpuConfig"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBladeNoNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.BladeNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBladeNoNull() {
                this[this.tableDtPhyCpuConfig.BladeNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDieNoNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.DieNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDieNoNull() {
                this[this.tableDtPhyCpuConfig.DieNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoreNoNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.CoreNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoreNoNull() {
                this[this.tableDtPhyCpuConfig.CoreNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThreadNoNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.ThreadNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThreadNoNull() {
                this[this.tableDtPhyCpuConfig.ThreadNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtPhyCpuConfig.StatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.StateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableDtPhyCpuConfig.StateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScheduleNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.ScheduleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScheduleNull() {
                this[this.tableDtPhyCpuConfig.ScheduleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreq_GHzNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.Freq_GHzColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreq_GHzNull() {
                this[this.tableDtPhyCpuConfig.Freq_GHzColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.GroupColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNull() {
                this[this.tableDtPhyCpuConfig.GroupColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRunStatusNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.RunStatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRunStatusNull() {
                this[this.tableDtPhyCpuConfig.RunStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreqNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.FreqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreqNull() {
                this[this.tableDtPhyCpuConfig.FreqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodeNoNull() {
                return this.IsNull(this.tableDtPhyCpuConfig.NodeNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodeNoNull() {
                this[this.tableDtPhyCpuConfig.NodeNoColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtPhyIoDeviceRow : global::System.Data.DataRow {
            
            private DtPhyIoDeviceDataTable tableDtPhyIoDevice;
                    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyIoDeviceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtPhyIoDevice = ((DtPhyIoDeviceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtPhyIoDevice.HvmIPColumn]));
                }
                set {
                    this[this.tableDtPhyIoDevice.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PciNo {
                get {
                    return ((string)(this[this.tableDtPhyIoDevice.PciNoColumn]));
                }
                set {
                    this[this.tableDtPhyIoDevice.PciNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortNo {
                get {
                    return ((string)(this[this.tableDtPhyIoDevice.PortNoColumn]));
                }
                set {
                    this[this.tableDtPhyIoDevice.PortNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IoType {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.IoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'IoType\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.IoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'Location\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Seg {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PCI_SegColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PCI_Seg\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PCI_SegColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Bus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PCI_BusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PCI_Bus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PCI_BusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Dev {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PCI_DevColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PCI_Dev\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PCI_DevColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Fnc {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PCI_FncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PCI_Fnc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PCI_FncColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VendorName {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VendorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VendorName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VendorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DevName {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.DevNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'DevName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.DevNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SchMode {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.SchModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'SchMode\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.SchModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SNicNo {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.SNicNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'SNicNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.SNicNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortID1 {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PortID1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PortID1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PortID1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortID2 {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.PortID2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'PortID2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.PortID2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FWVersion {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.FWVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'FWVersion\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.FWVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DevStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.DevStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'DevStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.DevStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SchCngStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.SchCngStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'SchCngStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.SchCngStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SegmentID {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.SegmentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'SegmentID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.SegmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VendorID {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VendorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VendorID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VendorIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeviceID {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.DeviceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'DeviceID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.DeviceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RevisionID {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.RevisionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'RevisionID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.RevisionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubsystemID {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.SubsystemIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'SubsystemID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.SubsystemIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfMode {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfMode\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfVLanUndef {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfVLanUndefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfVLanUndef\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfVLanUndefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfVLanUntag {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfVLanUntagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfVLanUntag\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfVLanUntagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfVLanTag {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfVLanTagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfVLanTag\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfVLanTagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfPrmThrough {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfPrmThroughColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfPrmThrough\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfPrmThroughColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfPrmRestrict {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfPrmRestrictColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfPrmRestrict\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfPrmRestrictColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfMac {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfMacColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfMac\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfMacColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfTxRate {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfTxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfTxRate\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfTxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfTxRateMax {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfTxRateMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfTxRateMax\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfTxRateMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfTxRateMin {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfTxRateMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfTxRateMin\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfTxRateMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfTxRateStep {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoDevice.VfTxRateStepColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoDevice\' にある列 \'VfTxRateStep\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoDevice.VfTxRateStepColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtPhyIoDevice"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtPhyIoDevice"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIoTypeNull() {
                return this.IsNull(this.tableDtPhyIoDevice.IoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIoTypeNull() {
                this[this.tableDtPhyIoDevice.IoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableDtPhyIoDevice.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableDtPhyIoDevice.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_SegNull() {
                return this.IsNull(this.tableDtPhyIoDevice.PCI_SegColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_SegNull() {
                this[this.tableDtPhyIoDevice.PCI_SegColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_BusNull() {
                return this.IsNull(this.tableDtPhyIoDevice.PCI_BusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_BusNull() {
                this[this.tableDtPhyIoDevice.PCI_BusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_DevNull() {
                return this.IsNull(this.tableDtPhyIoDevice.PCI_DevColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_DevNull() {
                this[this.tableDtPhyIoDevice.PCI_DevColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCI_FncNull() {
                return this.IsNull(this.tableDtPhyIoDevice.PCI_FncColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCI_FncNull() {
                this[this.tableDtPhyIoDevice.PCI_FncColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVendorNameNull() {
                return this.IsNull(this.tableDtPhyIoDevice.VendorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVendorNameNull() {
                this[this.tableDtPhyIoDevice.VendorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDevNameNull() {
                return this.IsNull(this.tableDtPhyIoDevice.DevNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDevNameNull() {
                this[this.tableDtPhyIoDevice.DevNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchModeNull() {
                return this.IsNull(this.tableDtPhyIoDevice.SchModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchModeNull() {
                this[this.tableDtPhyIoDevice.SchModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSNicNoNull() {
                return this.IsNull(this.tableDtPhyIoDevice.SNicNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSNicNoNull() {
                this[this.tableDtPhyIoDevice.SNicNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPortID1Null() {
                return this.IsNull(this.tableDtPhyIoDevice.PortID1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPortID1Null() {
                this[this.tableDtPhyIoDevice.PortID1Column] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
