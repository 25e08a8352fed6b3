namespace ZalroDex.Resource.Data {
    
    
    public partial class DsHvmConfig : global::System.Data.DataSet {
        
        public partial class DtVNicAssignRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow DtLparRowParent {
                get {
                    return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtVNicAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtVNicAssign"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtVNicAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtVNicAssign"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegmentIDNull() {
                return this.IsNull(this.tableDtVNicAssign.SegmentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegmentIDNull() {
                this[this.tableDtVNicAssign.SegmentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMACNull() {
                return this.IsNull(this.tableDtVNicAssign.MACColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMACNull() {
                this[this.tableDtVNicAssign.MACColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVLanModeNull() {
                return this.IsNull(this.tableDtVNicAssign.VLanModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVLanModeNull() {
                this[this.tableDtVNicAssign.VLanModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVLanIDsNull() {
                return this.IsNull(this.tableDtVNicAssign.VLanIDsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVLanIDsNull() {
                this[this.tableDtVNicAssign.VLanIDsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPromiscuousNull() {
                return this.IsNull(this.tableDtVNicAssign.PromiscuousColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPromiscuousNull() {
                this[this.tableDtVNicAssign.PromiscuousColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemoveStatusNull() {
                return this.IsNull(this.tableDtVNicAssign.RemoveStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemoveStatusNull() {
                this[this.tableDtVNicAssign.RemoveStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVfModeNull() {
                return this.IsNull(this.tableDtVNicAssign.VfModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVfModeNull() {
                this[this.tableDtVNicAssign.VfModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPcpNull() {
                return this.IsNull(this.tableDtVNicAssign.PcpColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPcpNull() {
                this[this.tableDtVNicAssign.PcpColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTxRateNull() {
                return this.IsNull(this.tableDtVNicAssign.TxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTxRateNull() {
                this[this.tableDtVNicAssign.TxRateColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtVNicSegmentRow : global::System.Data.DataRow {
            
            private DtVNicSegmentDataTable tableDtVNicSegment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicSegmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVNicSegment = ((DtVNicSegmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtVNicSegment.HvmIPColumn]));
                }
                set {
                    this[this.tableDtVNicSegment.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SegmentID {
                get {
                    return ((string)(this[this.tableDtVNicSegment.SegmentIDColumn]));
                }
                set {
                    this[this.tableDtVNicSegment.SegmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicSegment.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVNicSegment\' にある列 \'Status\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicSegment.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SegFilter {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicSegment.SegFilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVNicSegment\' にある列 \'SegFilter\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicSegment.SegFilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SegPortStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicSegment.SegPortStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVNicSegment\' にある列 \'SegPortStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicSegment.SegPortStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtVNicSegment"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtVNicSegment"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtVNicSegment.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtVNicSegment.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegFilterNull() {
                return this.IsNull(this.tableDtVNicSegment.SegFilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegFilterNull() {
                this[this.tableDtVNicSegment.SegFilterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSegPortStatusNull() {
                return this.IsNull(this.tableDtVNicSegment.SegPortStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSegPortStatusNull() {
                this[this.tableDtVNicSegment.SegPortStatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtPhyIoAssignRow : global::System.Data.DataRow {
            
            private DtPhyIoAssignDataTable tableDtPhyIoAssign;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPhyIoAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtPhyIoAssign = ((DtPhyIoAssignDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtPhyIoAssign.HvmIPColumn]));
                }
                set {
                    this[this.tableDtPhyIoAssign.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PciNo {
                get {
                    return ((string)(this[this.tableDtPhyIoAssign.PciNoColumn]));
                }
                set {
                    this[this.tableDtPhyIoAssign.PciNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PortNo {
                get {
                    return ((string)(this[this.tableDtPhyIoAssign.PortNoColumn]));
                }
                set {
                    this[this.tableDtPhyIoAssign.PortNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtPhyIoAssign.LparNoColumn]));
                }
                set {
                    this[this.tableDtPhyIoAssign.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AssignStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoAssign.AssignStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoAssign\' にある列 \'AssignStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoAssign.AssignStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RemoveStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoAssign.RemoveStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoAssign\' にある列 \'RemoveStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoAssign.RemoveStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StatusEx {
                get {
                    try {
                        return ((string)(this[this.tableDtPhyIoAssign.StatusExColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPhyIoAssign\' にある列 \'StatusEx\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPhyIoAssign.StatusExColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtPhyIoDeviceRow DtPhyIoDeviceRowParent {
                get {
                    return ((DtPhyIoDeviceRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtPhyIoDevice_DtPhyIoAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtPhyIoDevice_DtPhyIoAssign"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow DtLparRowParent {
                get {
                    return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtPhyIoAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtPhyIoAssign"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignStatusNull() {
                return this.IsNull(this.tableDtPhyIoAssign.AssignStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignStatusNull() {
                this[this.tableDtPhyIoAssign.AssignStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemoveStatusNull() {
                return this.IsNull(this.tableDtPhyIoAssign.RemoveStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemoveStatusNull() {
                this[this.tableDtPhyIoAssign.RemoveStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusExNull() {
                return this.IsNull(this.tableDtPhyIoAssign.StatusExColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusExNull() {
                this[this.tableDtPhyIoAssign.StatusExColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtLparIpRow : global::System.Data.DataRow {
            
            private DtLparIpDataTable tableDtLparIp;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparIpRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtLparIp = ((DtLparIpDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtLparIp.HvmIPColumn]));
                }
                set {
                    this[this.tableDtLparIp.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtLparIp.LparNoColumn]));
                }
                set {
                    this[this.tableDtLparIp.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Seg {
                get {
                    return ((string)(this[this.tableDtLparIp.PCI_SegColumn]));
                }
                set {
                    this[this.tableDtLparIp.PCI_SegColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Bus {
                get {
                    return ((string)(this[this.tableDtLparIp.PCI_BusColumn]));
                }
                set {
                    this[this.tableDtLparIp.PCI_BusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Dev {
                get {
                    return ((string)(this[this.tableDtLparIp.PCI_DevColumn]));
                }
                set {
                    this[this.tableDtLparIp.PCI_DevColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCI_Fnc {
                get {
                    return ((string)(this[this.tableDtLparIp.PCI_FncColumn]));
                }
                set {
                    this[this.tableDtLparIp.PCI_FncColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MAC {
                get {
                    try {
                        return ((string)(this[this.tableDtLparIp.MACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparIp\' にある列 \'MAC\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparIp.MACColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IPAddress {
                get {
                    try {
                        return ((string)(this[this.tableDtLparIp.IPAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparIp\' にある列 \'IPAddress\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparIp.IPAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubMask {
                get {
                    try {
                        return ((string)(this[this.tableDtLparIp.SubMaskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparIp\' にある列 \'SubMask\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparIp.SubMaskColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparRow DtLparRowParent {
                get {
                    return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtLparIp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtLparIp"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMACNull() {
                return this.IsNull(this.tableDtLparIp.MACColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMACNull() {
                this[this.tableDtLparIp.MACColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDtLparIp.IPAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                this[this.tableDtLparIp.IPAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubMaskNull() {
                return this.IsNull(this.tableDtLparIp.SubMaskColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubMaskNull() {
                this[this.tableDtLparIp.SubMaskColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtFwVersionRow : global::System.Data.DataRow {
            
            private DtFwVersionDataTable tableDtFwVersion;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtFwVersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtFwVersion = ((DtFwVersionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtFwVersion.HvmIPColumn]));
                }
                set {
                    this[this.tableDtFwVersion.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FwName {
                get {
                    return ((string)(this[this.tableDtFwVersion.FwNameColumn]));
                }
                set {
                    this[this.tableDtFwVersion.FwNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableDtFwVersion.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtFwVersion\' にある列 \'Version\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtFwVersion.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtFwVersion"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtFwVersion"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableDtFwVersion.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableDtFwVersion.VersionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtProcGroupRow : global::System.Data.DataRow {
            
            private DtProcGroupDataTable tableDtProcGroup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtProcGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtProcGroup = ((DtProcGroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtProcGroup.HvmIPColumn]));
                }
                set {
                    this[this.tableDtProcGroup.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupNo {
                get {
                    return ((string)(this[this.tableDtProcGroup.GroupNoColumn]));
                }
                set {
                    this[this.tableDtProcGroup.GroupNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupName {
                get {
                    try {
                        return ((string)(this[this.tableDtProcGroup.GroupNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtProcGroup\' にある列 \'GroupName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtProcGroup.GroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TotalCore {
                get {
                    try {
                        return ((int)(this[this.tableDtProcGroup.TotalCoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtProcGroup\' にある列 \'TotalCore\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtProcGroup.TotalCoreColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShrCore {
                get {
                    try {
                        return ((int)(this[this.tableDtProcGroup.ShrCoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtProcGroup\' にある列 \'ShrCore\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtProcGroup.ShrCoreColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DedCore {
                get {
                    try {
                        return ((int)(this[this.tableDtProcGroup.DedCoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtProcGroup\' にある列 \'DedCore\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtProcGroup.DedCoreColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtProcGroup"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtProcGroup"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNameNull() {
                return this.IsNull(this.tableDtProcGroup.GroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNameNull() {
                this[this.tableDtProcGroup.GroupNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalCoreNull() {
                return this.IsNull(this.tableDtProcGroup.TotalCoreColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalCoreNull() {
                this[this.tableDtProcGroup.TotalCoreColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShrCoreNull() {
                return this.IsNull(this.tableDtProcGroup.ShrCoreColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShrCoreNull() {
                this[this.tableDtProcGroup.ShrCoreColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDedCoreNull() {
                return this.IsNull(this.tableDtProcGroup.DedCoreColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDedCoreNull() {
                this[this.tableDtProcGroup.DedCoreColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtMemAssignRow : global::System.Data.DataRow {
            
            private DtMemAssignDataTable tableDtMemAssign;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMemAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtMemAssign = ((DtMemAssignDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtMemAssign.HvmIPColumn]));
                }
                set {
                    this[this.tableDtMemAssign.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrgAddress {
                get {
                    return ((string)(this[this.tableDtMemAssign.OrgAddressColumn]));
                }
                set {
                    this[this.tableDtMemAssign.OrgAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MemSize {
                get {
                    return ((int)(this[this.tableDtMemAssign.MemSizeColumn]));
                }
                set {
                    this[this.tableDtMemAssign.MemSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtMemAssign.LparNoColumn]));
                }
                set {
                    this[this.tableDtMemAssign.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDtMemAssign.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtMemAssign\' にある列 \'Name\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMemAssign.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NodeNo {
                get {
                    try {
                        return ((string)(this[this.tableDtMemAssign.NodeNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtMemAssign\' にある列 \'NodeNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMemAssign.NodeNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtMemAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtMemAssign"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDtMemAssign.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDtMemAssign.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodeNoNull() {
                return this.IsNull(this.tableDtMemAssign.NodeNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodeNoNull() {
                this[this.tableDtMemAssign.NodeNoColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtVComAssignRow : global::System.Data.DataRow {
            
            private DtVComAssignDataTable tableDtVComAssign;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVComAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVComAssign = ((DtVComAssignDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtVComAssign.HvmIPColumn]));
                }
                set {
                    this[this.tableDtVComAssign.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VComPort {
                get {
                    try {
                        return ((string)(this[this.tableDtVComAssign.VComPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVComAssign\' にある列 \'VComPort\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVComAssign.VComPortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtVComAssign.LparNoColumn]));
                }
                set {
                    this[this.tableDtVComAssign.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LparName {
                get {
                    try {
                        return ((string)(this[this.tableDtVComAssign.LparNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVComAssign\' にある列 \'LparName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVComAssign.LparNameColumn] = value;
                }
            }
        }
    }
}
