namespace ZalroDex.Resource.Data {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        
        public partial class DtLparMigrationStatusRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigExecStageNull() {
                this[this.tableDtLparMigrationStatus.MigExecStageColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigSubStatusNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigSubStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigSubStatusNull() {
                this[this.tableDtLparMigrationStatus.MigSubStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigTimeOutNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigTimeOutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigTimeOutNull() {
                this[this.tableDtLparMigrationStatus.MigTimeOutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.LparNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                this[this.tableDtLparMigrationStatus.LparNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparStatusNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.LparStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparStatusNull() {
                this[this.tableDtLparMigrationStatus.LparStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigExecMethodNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigExecMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigExecMethodNull() {
                this[this.tableDtLparMigrationStatus.MigExecMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigExecTimeNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigExecTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigExecTimeNull() {
                this[this.tableDtLparMigrationStatus.MigExecTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigTimeOutDefaultNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigTimeOutDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigTimeOutDefaultNull() {
                this[this.tableDtLparMigrationStatus.MigTimeOutDefaultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigSrcDstNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.MigSrcDstColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigSrcDstNull() {
                this[this.tableDtLparMigrationStatus.MigSrcDstColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwExecTimeNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.WwnSwExecTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwExecTimeNull() {
                this[this.tableDtLparMigrationStatus.WwnSwExecTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwTimeOutNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.WwnSwTimeOutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwTimeOutNull() {
                this[this.tableDtLparMigrationStatus.WwnSwTimeOutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwTimeOutDefaultNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.WwnSwTimeOutDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwTimeOutDefaultNull() {
                this[this.tableDtLparMigrationStatus.WwnSwTimeOutDefaultColumn] = global::System.Convert.DBNull;
            }


            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwStatusNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.WwnSwStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwStatusNull() {
                this[this.tableDtLparMigrationStatus.WwnSwStatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaSptChkNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaSptChkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaSptChkNull() {
                this[this.tableDtLparMigrationStatus.HbaSptChkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaLoginTimeOutNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaLoginTimeOutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaLoginTimeOutNull() {
                this[this.tableDtLparMigrationStatus.HbaLoginTimeOutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaLoginTimeOutDefaultNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaLoginTimeOutDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaLoginTimeOutDefaultNull() {
                this[this.tableDtLparMigrationStatus.HbaLoginTimeOutDefaultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaLoginDelayTimeNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaLoginDelayTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaLoginDelayTimeNull() {
                this[this.tableDtLparMigrationStatus.HbaLoginDelayTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaLogoutDelayTimeNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaLogoutDelayTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaLogoutDelayTimeNull() {
                this[this.tableDtLparMigrationStatus.HbaLogoutDelayTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaCmdRetryCountNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaCmdRetryCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaCmdRetryCountNull() {
                this[this.tableDtLparMigrationStatus.HbaCmdRetryCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaCmdRetryIntervalNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.HbaCmdRetryIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaCmdRetryIntervalNull() {
                this[this.tableDtLparMigrationStatus.HbaCmdRetryIntervalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVramTransferNull() {
                return this.IsNull(this.tableDtLparMigrationStatus.VramTransferColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVramTransferNull() {
                this[this.tableDtLparMigrationStatus.VramTransferColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtMigrationFacilityMapRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtMigrationFacilityMapDataTable tableDtMigrationFacilityMap;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtMigrationFacilityMapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtMigrationFacilityMap = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtMigrationFacilityMapDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtMigrationFacilityMap.HvmIPColumn]));
                }
                set {
                    this[this.tableDtMigrationFacilityMap.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableDtMigrationFacilityMap.NameColumn]));
                }
                set {
                    this[this.tableDtMigrationFacilityMap.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableDtMigrationFacilityMap.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtMigrationFacilityMap\' にある列 \'Value\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtMigrationFacilityMap.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmRow DtHvmRow {
                get {
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtMigrationFacilityMap"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtMigrationFacilityMap"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableDtMigrationFacilityMap.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableDtMigrationFacilityMap.ValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtLparWwnSwStatusRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtLparWwnSwStatusDataTable tableDtLparWwnSwStatus;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparWwnSwStatusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtLparWwnSwStatus = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtLparWwnSwStatusDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtLparWwnSwStatus.HvmIPColumn]));
                }
                set {
                    this[this.tableDtLparWwnSwStatus.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtLparWwnSwStatus.LparNoColumn]));
                }
                set {
                    this[this.tableDtLparWwnSwStatus.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WwnSwStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtLparWwnSwStatus.WwnSwStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparWwnSwStatus\' にある列 \'WwnSwStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparWwnSwStatus.WwnSwStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WwnSwExecStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtLparWwnSwStatus.WwnSwExecStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparWwnSwStatus\' にある列 \'WwnSwExecStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparWwnSwStatus.WwnSwExecStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WwnSwTimeOut {
                get {
                    try {
                        return ((int)(this[this.tableDtLparWwnSwStatus.WwnSwTimeOutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparWwnSwStatus\' にある列 \'WwnSwTimeOut\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparWwnSwStatus.WwnSwTimeOutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WwnSwExecTime {
                get {
                    try {
                        return ((int)(this[this.tableDtLparWwnSwStatus.WwnSwExecTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparWwnSwStatus\' にある列 \'WwnSwExecTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparWwnSwStatus.WwnSwExecTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WwnSwTimeOutDefault {
                get {
                    try {
                        return ((int)(this[this.tableDtLparWwnSwStatus.WwnSwTimeOutDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLparWwnSwStatus\' にある列 \'WwnSwTimeOutDefault\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLparWwnSwStatus.WwnSwTimeOutDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLparRow DtLparRowParent {
                get {
                    return ((DsHvmConfig.DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtLparWwnSwStatus"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtLparWwnSwStatus"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwStatusNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.WwnSwStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwStatusNull() {
                this[this.tableDtLparWwnSwStatus.WwnSwStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwExecStatusNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.WwnSwExecStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwExecStatusNull() {
                this[this.tableDtLparWwnSwStatus.WwnSwExecStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwTimeOutNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.WwnSwTimeOutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwTimeOutNull() {
                this[this.tableDtLparWwnSwStatus.WwnSwTimeOutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwExecTimeNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.WwnSwExecTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwExecTimeNull() {
                this[this.tableDtLparWwnSwStatus.WwnSwExecTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWwnSwTimeOutDefaultNull() {
                return this.IsNull(this.tableDtLparWwnSwStatus.WwnSwTimeOutDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWwnSwTimeOutDefaultNull() {
                this[this.tableDtLparWwnSwStatus.WwnSwTimeOutDefaultColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtAvailableListRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtAvailableListDataTable tableDtAvailableList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtAvailableListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtAvailableList = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtAvailableListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtAvailableList.HvmIPColumn]));
                }
                set {
                    this[this.tableDtAvailableList.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableDtAvailableList.NameColumn]));
                }
                set {
                    this[this.tableDtAvailableList.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string List {
                get {
                    try {
                        return ((string)(this[this.tableDtAvailableList.ListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtAvailableList\' にある列 \'List\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtAvailableList.ListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmRow DtHvmRow {
                get {
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtAvailableList"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtAvailableList"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsListNull() {
                return this.IsNull(this.tableDtAvailableList.ListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetListNull() {
                this[this.tableDtAvailableList.ListColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtVNicAllRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtVNicAllDataTable tableDtVNicAll;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtVNicAllRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtVNicAll = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtVNicAllDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtVNicAll.HvmIPColumn]));
                }
                set {
                    this[this.tableDtVNicAll.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtVNicAll.LparNoColumn]));
                }
                set {
                    this[this.tableDtVNicAll.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VNicNum {
                get {
                    return ((string)(this[this.tableDtVNicAll.VNicNumColumn]));
                }
                set {
                    this[this.tableDtVNicAll.VNicNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MAC {
                get {
                    try {
                        return ((string)(this[this.tableDtVNicAll.MACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtVNicAll\' にある列 \'MAC\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtVNicAll.MACColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLparRow DtLparRowParent {
                get {
                    return ((DsHvmConfig.DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtVNicAll"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtVNicAll"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmRow DtHvmRow {
                get {
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["DtHvm_DtVNicAll"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DtHvm_DtVNicAll"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMACNull() {
                return this.IsNull(this.tableDtVNicAll.MACColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMACNull() {
                this[this.tableDtVNicAll.MACColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtLparNumaMemAssignRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtLparNumaMemAssignDataTable tableDtLparNumaMemAssign;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparNumaMemAssignRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtLparNumaMemAssign = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtLparNumaMemAssignDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtLparNumaMemAssign.HvmIPColumn]));
                }
                set {
                    this[this.tableDtLparNumaMemAssign.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtLparNumaMemAssign.LparNoColumn]));
                }
                set {
                    this[this.tableDtLparNumaMemAssign.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NodeNo {
                get {
                    return ((string)(this[this.tableDtLparNumaMemAssign.NodeNoColumn]));
                }
                set {
                    this[this.tableDtLparNumaMemAssign.NodeNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MemSize {
                get {
                    return ((int)(this[this.tableDtLparNumaMemAssign.MemSizeColumn]));
                }
                set {
                    this[this.tableDtLparNumaMemAssign.MemSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLparRow DtLparRowParent {
                get {
                    return ((DsHvmConfig.DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtLparNumaMemAssign"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtLparNumaMemAssign"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtSecureModeRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtSecureModeDataTable tableDtSecureMode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSecureModeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtSecureMode = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtSecureModeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtSecureMode.HvmIPColumn]));
                }
                set {
                    this[this.tableDtSecureMode.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableDtSecureMode.NameColumn]));
                }
                set {
                    this[this.tableDtSecureMode.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Level {
                get {
                    try {
                        return ((string)(this[this.tableDtSecureMode.LevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSecureMode\' にある列 \'Level\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSecureMode.LevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Verify {
                get {
                    try {
                        return ((string)(this[this.tableDtSecureMode.VerifyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSecureMode\' にある列 \'Verify\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSecureMode.VerifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SessionTo {
                get {
                    return ((int)(this[this.tableDtSecureMode.SessionToColumn]));
                }
                set {
                    this[this.tableDtSecureMode.SessionToColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Authentication {
                get {
                    try {
                        return ((string)(this[this.tableDtSecureMode.AuthenticationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSecureMode\' にある列 \'Authentication\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSecureMode.AuthenticationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmRow DtHvmRow {
                get {
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtSecureMode"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtSecureMode"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLevelNull() {
                return this.IsNull(this.tableDtSecureMode.LevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLevelNull() {
                this[this.tableDtSecureMode.LevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerifyNull() {
                return this.IsNull(this.tableDtSecureMode.VerifyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerifyNull() {
                this[this.tableDtSecureMode.VerifyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthenticationNull() {
                return this.IsNull(this.tableDtSecureMode.AuthenticationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthenticationNull() {
                this[this.tableDtSecureMode.AuthenticationColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtCertificateRow : global::System.Data.DataRow {
            
            private global::ZalroDex.Resource.Data.DsHvmConfig.DtCertificateDataTable tableDtCertificate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtCertificateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtCertificate = ((global::ZalroDex.Resource.Data.DsHvmConfig.DtCertificateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtCertificate.HvmIPColumn]));
                }
                set {
                    this[this.tableDtCertificate.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string No {
                get {
                    return ((string)(this[this.tableDtCertificate.NoColumn]));
                }
                set {
                    this[this.tableDtCertificate.NoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtCertificate\' にある列 \'Version\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SN {
                get {
                    try {
                        return ((string)(this[this.tableDtCertificate.SNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtCertificate\' にある列 \'SN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtCertificate.SNColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
