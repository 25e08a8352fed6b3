/*
 * Provides typed row accessors for four tables of the DsHvmConfig data set: a PCI device map,
 * migration paths, logical CPU ID values and per-LPAR migration status. Each row class holds its
 * typed table and reads and writes cells through that table's column objects using the DataRow
 * indexer. Some getters cast the cell directly, so a DBNull cell raises InvalidCastException. Some
 * optional string getters return string.Empty instead. Other getters catch the failed cast and
 * throw StrongTypingException. Paired IsXNull and SetXNull methods test for and store DBNull
 * explicitly, and parent-row properties follow named relations to DtHvm and DtLpar rows.
 */
namespace ZalroDex.Resource.Data {
    
    
    public partial class DsHvmConfig : global::System.Data.DataSet {
        
        /// <summary>
        ///DtPciDev の型指定されたテーブルを探します。
        ///</summary>
        public partial class DtPciDevMapRow : global::System.Data.DataRow {

            /// <summary>
            ///DevType に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDevTypeNull() {
                // Stores Convert.DBNull, which is the DBNull.Value singleton, rather than a CLR
                // null. DataRow.IsNull recognises that marker, so IsDevTypeNull-style checks
                // report the cell as empty after this call.
                this[this.tableDtPciDevMap.DevTypeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///SchMode が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchModeNull() {
                // DataRow.IsNull returns true when the cell for this column holds DBNull. Calling
                // it before a typed read lets a caller separate a missing SchMode from a stored
                // one without relying on a cast failing.
                return this.IsNull(this.tableDtPciDevMap.SchModeColumn);
            }

            /// <summary>
            ///SchMode に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchModeNull() {
                // Clearing goes through the same DataRow indexer used by normal writes. The table
                // therefore raises its ColumnChanging and ColumnChanged events for SchMode exactly
                // as it would for a real value.
                this[this.tableDtPciDevMap.SchModeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///DevID が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDevIDNull() {
                // Reads the null state through the DevID column object held by the row's typed
                // table, not through a column name. This avoids a name lookup on every call.
                return this.IsNull(this.tableDtPciDevMap.DevIDColumn);
            }

            /// <summary>
            ///DevID に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDevIDNull() {
                // After this call IsDevIDNull returns true for the row until a non-DBNull value is
                // written back into the DevID column.
                this[this.tableDtPciDevMap.DevIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_Location が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_LocationNull() {
                // The host-side columns form a group of location, device status, segment, bus,
                // device and function. Each column in the group has its own test and clear pair,
                // so a caller checks them one at a time.
                return this.IsNull(this.tableDtPciDevMap.Host_LocationColumn);
            }

            /// <summary>
            ///Host_Location に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_LocationNull() {
                // Writes DBNull into Host_Location only. The other host-side columns keep whatever
                // values they held before.
                this[this.tableDtPciDevMap.Host_LocationColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_DevStatus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_DevStatusNull() {
                // Returns true only for DBNull. An empty string stored in Host_DevStatus counts as
                // a value and yields false.
                return this.IsNull(this.tableDtPciDevMap.Host_DevStatusColumn);
            }

            /// <summary>
            ///Host_DevStatus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_DevStatusNull() {
                // Clears Host_DevStatus through the row indexer. If the row is inside an edit
                // started with BeginEdit, the change stays proposed until EndEdit.
                this[this.tableDtPciDevMap.Host_DevStatusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_Seg が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_SegNull() {
                // Host_Seg is the first of the four segment, bus, device and function columns on
                // the host side. Each of the four is tested separately here.
                return this.IsNull(this.tableDtPciDevMap.Host_SegColumn);
            }

            /// <summary>
            ///Host_Seg に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_SegNull() {
                // Writes Convert.DBNull into Host_Seg. The same marker is used by every SetXNull
                // method in this file, so IsNull checks behave the same across all columns.
                this[this.tableDtPciDevMap.Host_SegColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_Bus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_BusNull() {
                // Host_Bus null state is independent of Host_Seg. A row can carry a segment with
                // no bus, and the reverse, so callers test each column they need.
                return this.IsNull(this.tableDtPciDevMap.Host_BusColumn);
            }

            /// <summary>
            ///Host_Bus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_BusNull() {
                // Clears only Host_Bus. The row's other address parts stay unchanged.
                this[this.tableDtPciDevMap.Host_BusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_Dev が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_DevNull() {
                // Reports DBNull for Host_Dev through DataRow.IsNull on the cached column object.
                return this.IsNull(this.tableDtPciDevMap.Host_DevColumn);
            }

            /// <summary>
            ///Host_Dev に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_DevNull() {
                // Stores DBNull into Host_Dev via the indexer, which also raises the table's
                // column change events.
                this[this.tableDtPciDevMap.Host_DevColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Host_Fnc が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHost_FncNull() {
                // Host_Fnc completes the host-side address group. A caller that wants a full host
                // address checks this together with Host_Seg, Host_Bus and Host_Dev.
                return this.IsNull(this.tableDtPciDevMap.Host_FncColumn);
            }

            /// <summary>
            ///Host_Fnc に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHost_FncNull() {
                // Clears Host_Fnc and leaves Host_Location and Host_DevStatus untouched.
                this[this.tableDtPciDevMap.Host_FncColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_Location が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_LocationNull() {
                // Opens the LPAR-side group, whose columns parallel the host side one for one:
                // location, device status, segment, bus, device and function.
                return this.IsNull(this.tableDtPciDevMap.Lpar_LocationColumn);
            }

            /// <summary>
            ///Lpar_Location に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_LocationNull() {
                // Writes DBNull into Lpar_Location. The matching Host_Location cell is a separate
                // column and is not affected.
                this[this.tableDtPciDevMap.Lpar_LocationColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_DevStatus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_DevStatusNull() {
                // Returns true when Lpar_DevStatus holds DBNull. A stored empty string is not
                // treated as null.
                return this.IsNull(this.tableDtPciDevMap.Lpar_DevStatusColumn);
            }

            /// <summary>
            ///Lpar_DevStatus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_DevStatusNull() {
                // Clears Lpar_DevStatus through the row indexer, so the change is recorded in the
                // row's current version and RowState can become Modified.
                this[this.tableDtPciDevMap.Lpar_DevStatusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_Seg が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_SegNull() {
                // Lpar_Seg null state is checked on its own column, exactly as Host_Seg is checked
                // on the host side.
                return this.IsNull(this.tableDtPciDevMap.Lpar_SegColumn);
            }

            /// <summary>
            ///Lpar_Seg に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_SegNull() {
                // Stores DBNull into Lpar_Seg only.
                this[this.tableDtPciDevMap.Lpar_SegColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_Bus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_BusNull() {
                // Reports whether Lpar_Bus holds DBNull, using the column object kept by the typed
                // table.
                return this.IsNull(this.tableDtPciDevMap.Lpar_BusColumn);
            }

            /// <summary>
            ///Lpar_Bus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_BusNull() {
                // Clears Lpar_Bus through the indexer, which raises column change events.
                this[this.tableDtPciDevMap.Lpar_BusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_Dev が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_DevNull() {
                // Returns true for DBNull in Lpar_Dev. The four LPAR address columns can be null
                // independently of one another.
                return this.IsNull(this.tableDtPciDevMap.Lpar_DevColumn);
            }

            /// <summary>
            ///Lpar_Dev に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_DevNull() {
                // Writes Convert.DBNull into Lpar_Dev and leaves the host-side Host_Dev untouched.
                this[this.tableDtPciDevMap.Lpar_DevColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Lpar_Fnc が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLpar_FncNull() {
                // Lpar_Fnc is the last LPAR address column. A complete LPAR address needs this and
                // the three columns before it to be non-null.
                return this.IsNull(this.tableDtPciDevMap.Lpar_FncColumn);
            }

            /// <summary>
            ///Lpar_Fnc に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLpar_FncNull() {
                // Clears Lpar_Fnc. After the call IsLpar_FncNull returns true.
                this[this.tableDtPciDevMap.Lpar_FncColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///MigrationStatus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigrationStatusNull() {
                // MigrationStatus stands apart from the host and LPAR address groups and can be
                // tested on its own.
                return this.IsNull(this.tableDtPciDevMap.MigrationStatusColumn);
            }

            /// <summary>
            ///MigrationStatus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigrationStatusNull() {
                // Stores DBNull into MigrationStatus through the indexer, with the same event and
                // edit behaviour as the other clear methods.
                this[this.tableDtPciDevMap.MigrationStatusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///DiffStatus が DBNull であるかどうかを示す値を示します。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiffStatusNull() {
                // Returns true when DiffStatus holds DBNull. Like the other checks, this compares
                // only against the DBNull marker.
                return this.IsNull(this.tableDtPciDevMap.DiffStatusColumn);
            }

            /// <summary>
            ///DiffStatus に DBNull 値を割り当てます。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiffStatusNull() {
                // Last clear method for the device map row. It writes DBNull into DiffStatus and
                // changes no other column.
                this[this.tableDtPciDevMap.DiffStatusColumn] = global::System.Convert.DBNull;
            }

    }

    /// <summary>
    ///DtMigraPath の型指定されたテーブルを探します。
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DtMigraPathRow : global::System.Data.DataRow {

        /// <summary>
        /// Typed table that owns this row. Every column access below goes through its column
        /// objects instead of column names.
        /// </summary>
        private DtMigraPathDataTable tableDtMigraPath;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal DtMigraPathRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            // The row builder has already attached the row to its table. Casting DataRow.Table to
            // DtMigraPathDataTable once here means each property can use the typed column fields
            // without casting again.
            this.tableDtMigraPath = ((DtMigraPathDataTable)(this.Table));
        }

        /// <summary>
        ///HvmIP プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HvmIP {
            get {
                // Direct cast with no null check. If HvmIP holds DBNull, casting DBNull.Value to
                // string throws InvalidCastException back to the caller.
                return ((string)(this[this.tableDtMigraPath.HvmIPColumn]));
            }
            set {
                // Assigns through the DataRow indexer. The table raises its column change events
                // and checks the value against the column's data type.
                this[this.tableDtMigraPath.HvmIPColumn] = value;
            }
        }
        
        /// <summary>
        ///PathID プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PathID {
            get {
                // PathID is read with a plain cast, like HvmIP. A DBNull cell surfaces as
                // InvalidCastException rather than StrongTypingException.
                return ((string)(this[this.tableDtMigraPath.PathIDColumn]));
            }
            set {
                this[this.tableDtMigraPath.PathIDColumn] = value;
            }
        }
        
        /// <summary>
        ///PCI_Seg プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PCI_Seg {
            get {
                // The PCI segment is stored as a string, not as a number, so any numeric
                // formatting of it is kept exactly as written.
                return ((string)(this[this.tableDtMigraPath.PCI_SegColumn]));
            }
            set {
                this[this.tableDtMigraPath.PCI_SegColumn] = value;
            }
        }
        
        /// <summary>
        ///PCI_Bus プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PCI_Bus {
            get {
                // Reads PCI_Bus with a direct string cast. There is no IsNull guard for this
                // column in this class.
                return ((string)(this[this.tableDtMigraPath.PCI_BusColumn]));
            }
            set {
                this[this.tableDtMigraPath.PCI_BusColumn] = value;
            }
        }
        
        /// <summary>
        ///PCI_Dev プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PCI_Dev {
            get {
                return ((string)(this[this.tableDtMigraPath.PCI_DevColumn]));
            }
            set {
                this[this.tableDtMigraPath.PCI_DevColumn] = value;
            }
        }
        
        /// <summary>
        ///PCI_Fnc プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PCI_Fnc {
            get {
                // PCI_Fnc completes the segment, bus, device and function group. All four are read
                // the same way and all four throw on DBNull.
                return ((string)(this[this.tableDtMigraPath.PCI_FncColumn]));
            }
            set {
                this[this.tableDtMigraPath.PCI_FncColumn] = value;
            }
        }
        
        /// <summary>
        ///IPAddress プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string IPAddress {
            get {
                // IPAddress is returned exactly as stored. No parsing or format check happens
                // here.
                return ((string)(this[this.tableDtMigraPath.IPAddressColumn]));
            }
            set {
                this[this.tableDtMigraPath.IPAddressColumn] = value;
            }
        }
        
        /// <summary>
        ///SubMask プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SubMask {
            get {
                // SubMask is read like IPAddress, with a plain cast that throws
                // InvalidCastException if the cell holds DBNull.
                return ((string)(this[this.tableDtMigraPath.SubMaskColumn]));
            }
            set {
                this[this.tableDtMigraPath.SubMaskColumn] = value;
            }
        }
        
        /// <summary>
        ///VLanID プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VLanID {
            get {
                // Checking IsVLanIDNull before the cast means a DBNull cell never reaches the
                // string cast, so this getter does not throw for a missing value.
                if (this.IsVLanIDNull()) {
                    // Empty string stands in for DBNull. A cell that holds an actual empty string
                    // also yields "", so only IsVLanIDNull can tell the two cases apart.
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtMigraPath.VLanIDColumn]));
                }
            }
            set {
                // Writing string.Empty stores an empty string, not DBNull. To clear the column,
                // use SetVLanIDNull.
                this[this.tableDtMigraPath.VLanIDColumn] = value;
            }
        }
        
        /// <summary>
        ///UpdateTime プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UpdateTime {
            get {
                // Same guard as VLanID. A DBNull UpdateTime reads as "", and a stored time string
                // is returned unchanged and unparsed.
                if (this.IsUpdateTimeNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtMigraPath.UpdateTimeColumn]));
                }
            }
            set {
                this[this.tableDtMigraPath.UpdateTimeColumn] = value;
            }
        }
        
        /// <summary>
        ///Name プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Name {
            get {
                // A DBNull Name returns string.Empty, so display code can use it without a null
                // check. Code that must detect a missing name should call IsNameNull instead.
                if (this.IsNameNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtMigraPath.NameColumn]));
                }
            }
            set {
                this[this.tableDtMigraPath.NameColumn] = value;
            }
        }
        
        /// <summary>
        ///Default プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">Default が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Default {
            get {
                // Unboxes the cell straight to bool. A DBNull cell makes the unboxing throw
                // InvalidCastException, which the catch below turns into StrongTypingException.
                try {
                    return ((bool)(this[this.tableDtMigraPath.DefaultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // The message states that the Default column of DtMigraPath holds DBNull. The
                    // original InvalidCastException is kept as the inner exception. Note that a
                    // stored value of another type would also land here and be reported the same
                    // way.
                    throw new global::System.Data.StrongTypingException("テーブル \'DtMigraPath\' にある列 \'Default\' の値は DBNull です。", e);
                }
            }
            set {
                // Stores the bool. There is no way to write "unset" through this property; use
                // SetDefaultNull for that.
                this[this.tableDtMigraPath.DefaultColumn] = value;
            }
        }
        
        /// <summary>
        ///isManagePath プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">isManagePath が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool isManagePath {
            get {
                try {
                    // isManagePath follows the same pattern as Default: unbox to bool and, if that
                    // fails, rethrow as StrongTypingException.
                    return ((bool)(this[this.tableDtMigraPath.isManagePathColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // Carries the InvalidCastException as the inner exception so the failing cast
                    // stays visible in the exception chain.
                    throw new global::System.Data.StrongTypingException("テーブル \'DtMigraPath\' にある列 \'isManagePath\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtMigraPath.isManagePathColumn] = value;
            }
        }
        
        /// <summary>
        ///DtHvmRow プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DtHvmRow DtHvmRow {
            get {
                // Looks up the relation by name in the table's ParentRelations and returns the
                // matching DtHvm row, or null when no parent row has a key equal to this row's
                // foreign key.
                return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtMigraPath"])));
            }
            set {
                // SetParentRow copies the given parent's key values into this row's foreign-key
                // columns through the named relation, linking the path to that DtHvm row.
                this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtMigraPath"]);
            }
        }
        
        /// <summary>
        ///VLanID が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsVLanIDNull() {
            // This is the only reliable way to detect a missing VLanID, because the VLanID getter
            // turns DBNull into string.Empty.
            return this.IsNull(this.tableDtMigraPath.VLanIDColumn);
        }

        /// <summary>
        ///VLanID に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetVLanIDNull() {
            // Clears VLanID. After this call the VLanID getter returns "" and IsVLanIDNull returns
            // true.
            this[this.tableDtMigraPath.VLanIDColumn] = global::System.Convert.DBNull;
        }

        /// <summary>
        ///UpdateTime が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsUpdateTimeNull() {
            // Use this check when an empty UpdateTime must be told apart from an unset one, since
            // the getter returns "" for both.
            return this.IsNull(this.tableDtMigraPath.UpdateTimeColumn);
        }

        /// <summary>
        ///UpdateTime に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetUpdateTimeNull() {
            this[this.tableDtMigraPath.UpdateTimeColumn] = global::System.Convert.DBNull;
        }

        /// <summary>
        ///Name が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsNameNull() {
            // Returns true only for DBNull. For example, a row whose Name is "" gives false here
            // but still reads as "" from the property.
            return this.IsNull(this.tableDtMigraPath.NameColumn);
        }

        /// <summary>
        ///Name に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetNameNull() {
            this[this.tableDtMigraPath.NameColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///Default が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefaultNull() {
            // Checking this first avoids the StrongTypingException that the Default getter throws
            // on DBNull.
            return this.IsNull(this.tableDtMigraPath.DefaultColumn);
        }
        
        /// <summary>
        ///Default に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefaultNull() {
            // Stores DBNull into Default. Any later read of the Default property throws
            // StrongTypingException until a bool is written back.
            this[this.tableDtMigraPath.DefaultColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///isManagePath が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsisManagePathNull() {
            // Guard to call before reading isManagePath, whose getter throws when the cell holds
            // DBNull.
            return this.IsNull(this.tableDtMigraPath.isManagePathColumn);
        }
        
        /// <summary>
        ///isManagePath に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetisManagePathNull() {
            // Clears isManagePath. From then on IsisManagePathNull returns true and the getter
            // throws.
            this[this.tableDtMigraPath.isManagePathColumn] = global::System.Convert.DBNull;
        }
    }
    
    /// <summary>
    ///DtLogCpuID の型指定されたテーブルを探します。
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DtLogCpuIDRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Typed table that owns this row, used for all column access in this class.
        /// </summary>
        private DtLogCpuIDDataTable tableDtLogCpuID;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal DtLogCpuIDRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            // Casts Table once so the properties can use the DtLogCpuIDDataTable column fields
            // directly.
            this.tableDtLogCpuID = ((DtLogCpuIDDataTable)(this.Table));
        }
        
        /// <summary>
        ///HvmIP プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HvmIP {
            get {
                // HvmIP is read with a direct cast, so a DBNull cell throws InvalidCastException.
                return ((string)(this[this.tableDtLogCpuID.HvmIPColumn]));
            }
            set {
                this[this.tableDtLogCpuID.HvmIPColumn] = value;
            }
        }
        
        /// <summary>
        ///LparNo プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LparNo {
            get {
                // Unboxes LparNo to int. For example, a stored 3 returns 3, while DBNull throws
                // InvalidCastException because there is no guard.
                return ((int)(this[this.tableDtLogCpuID.LparNoColumn]));
            }
            set {
                this[this.tableDtLogCpuID.LparNoColumn] = value;
            }
        }
        
        /// <summary>
        ///InitialEAX プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string InitialEAX {
            get {
                // InitialEAX has no null guard and no IsNull method in this class. A DBNull cell
                // throws InvalidCastException when read.
                return ((string)(this[this.tableDtLogCpuID.InitialEAXColumn]));
            }
            set {
                this[this.tableDtLogCpuID.InitialEAXColumn] = value;
            }
        }
        
        /// <summary>
        ///EAX プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">EAX が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EAX {
            get {
                // EAX may be DBNull. A failed cast is caught and reported as StrongTypingException
                // instead of InvalidCastException.
                try {
                    return ((string)(this[this.tableDtLogCpuID.EAXColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // Rethrows with a message naming the DtLogCpuID table and the EAX column, and
                    // keeps the cast failure as the inner exception.
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLogCpuID\' にある列 \'EAX\' の値は DBNull です。", e);
                }
            }
            set {
                // Stores the register text as given. To mark EAX missing, call SetEAXNull rather
                // than assigning a value.
                this[this.tableDtLogCpuID.EAXColumn] = value;
            }
        }
        
        /// <summary>
        ///EBX プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">EBX が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EBX {
            get {
                try {
                    // EBX uses the same catch-and-rethrow pattern as EAX. Call IsEBXNull first to
                    // avoid the exception.
                    return ((string)(this[this.tableDtLogCpuID.EBXColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLogCpuID\' にある列 \'EBX\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLogCpuID.EBXColumn] = value;
            }
        }
        
        /// <summary>
        ///ECX プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">ECX が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ECX {
            get {
                try {
                    // ECX follows the EAX and EBX pattern: a DBNull cell becomes
                    // StrongTypingException.
                    return ((string)(this[this.tableDtLogCpuID.ECXColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLogCpuID\' にある列 \'ECX\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLogCpuID.ECXColumn] = value;
            }
        }
        
        /// <summary>
        ///EDX プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EDX {
            get {
                // Unlike EAX, EBX and ECX, EDX has no try block. A DBNull cell here throws a bare
                // InvalidCastException, and no IsEDXNull helper appears in this class.
                return ((string)(this[this.tableDtLogCpuID.EDXColumn]));
            }
            set {
                this[this.tableDtLogCpuID.EDXColumn] = value;
            }
        }
        
        /// <summary>
        ///DtHvmRow プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DtHvmRow DtHvmRow {
            get {
                // Resolves the owning DtHvm row through the relation named FK_DtHvm_DtLogCpuID.
                // The result is null when no parent key matches.
                return ((DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtLogCpuID"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtLogCpuID"]);
            }
        }
        
        /// <summary>
        ///DtLparRow プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DtLparRow DtLparRowParent {
            get {
                // A CPU ID row also has a second parent, a DtLpar row found through the
                // DtLpar_DtLogCpuID relation. That is why this property carries the Parent suffix
                // rather than sharing the DtHvmRow pattern.
                return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["DtLpar_DtLogCpuID"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["DtLpar_DtLogCpuID"]);
            }
        }
        
        /// <summary>
        ///EAX が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsEAXNull() {
            // Returns true when EAX holds DBNull. This is the guard to use before reading EAX to
            // avoid StrongTypingException.
            return this.IsNull(this.tableDtLogCpuID.EAXColumn);
        }
        
        /// <summary>
        ///EAX に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetEAXNull() {
            // Clears EAX through the indexer. Afterwards the EAX getter throws until a value is
            // stored again.
            this[this.tableDtLogCpuID.EAXColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///EBX が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsEBXNull() {
            return this.IsNull(this.tableDtLogCpuID.EBXColumn);
        }
        
        /// <summary>
        ///EBX に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetEBXNull() {
            this[this.tableDtLogCpuID.EBXColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///ECX が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsECXNull() {
            // Check for ECX, which is one of the three register columns with both a test and a
            // clear helper here.
            return this.IsNull(this.tableDtLogCpuID.ECXColumn);
        }
        
        /// <summary>
        ///ECX に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetECXNull() {
            this[this.tableDtLogCpuID.ECXColumn] = global::System.Convert.DBNull;
        }
    }
    
    /// <summary>
    ///DtLparMigrationStatus の型指定されたテーブルを探します。
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DtLparMigrationStatusRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Typed table that owns this row. The many migration and HBA settings below are all read
        /// through its column fields.
        /// </summary>
        private DtLparMigrationStatusDataTable tableDtLparMigrationStatus;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal DtLparMigrationStatusRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            // Casts Table to DtLparMigrationStatusDataTable once at construction so each accessor
            // can reach the typed columns directly.
            this.tableDtLparMigrationStatus = ((DtLparMigrationStatusDataTable)(this.Table));
        }
        
        /// <summary>
        ///HvmIP プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HvmIP {
            get {
                // HvmIP is read with a direct cast and throws InvalidCastException on DBNull.
                return ((string)(this[this.tableDtLparMigrationStatus.HvmIPColumn]));
            }
            set {
                this[this.tableDtLparMigrationStatus.HvmIPColumn] = value;
            }
        }
        
        /// <summary>
        ///LparNo プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LparNo {
            get {
                // LparNo is unboxed straight to int. A DBNull cell throws InvalidCastException,
                // not StrongTypingException.
                return ((int)(this[this.tableDtLparMigrationStatus.LparNoColumn]));
            }
            set {
                this[this.tableDtLparMigrationStatus.LparNoColumn] = value;
            }
        }
        
        /// <summary>
        ///MigMainStatus プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MigMainStatus {
            get {
                // Returns string.Empty for a DBNull MigMainStatus, so callers comparing status
                // text never see null. Use IsMigMainStatusNull to detect the unset case.
                if (this.IsMigMainStatusNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.MigMainStatusColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigMainStatusColumn] = value;
            }
        }
        
        /// <summary>
        ///MigExecStage プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MigExecStage {
            get {
                // MigExecStage reads as "" when unset. A stored "" and a DBNull cell look the same
                // through this getter.
                if (this.IsMigExecStageNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.MigExecStageColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigExecStageColumn] = value;
            }
        }
        
        /// <summary>
        ///MigSubStatus プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MigSubStatus {
            get {
                // MigSubStatus uses the same empty-string fallback as MigMainStatus and
                // MigExecStage.
                if (this.IsMigSubStatusNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.MigSubStatusColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigSubStatusColumn] = value;
            }
        }
        
        /// <summary>
        ///MigTimeOut プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">MigTimeOut が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MigTimeOut {
            get {
                // The timeout is unboxed to int. A DBNull cell is caught below and rethrown as
                // StrongTypingException.
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.MigTimeOutColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // The message names the table and the MigTimeOut column. The inner exception
                    // keeps the original cast failure.
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'MigTimeOut\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigTimeOutColumn] = value;
            }
        }
        
        /// <summary>
        ///LparName プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LparName {
            get {
                // LparName falls back to "" when the cell is DBNull, so it can be shown directly
                // without a null check.
                if (this.IsLparNameNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.LparNameColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.LparNameColumn] = value;
            }
        }
        
        /// <summary>
        ///LparStatus プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LparStatus {
            get {
                if (this.IsLparStatusNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.LparStatusColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.LparStatusColumn] = value;
            }
        }
        
        /// <summary>
        ///MigExecMethod プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">MigExecMethod が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MigExecMethod {
            get {
                try {
                    // MigExecMethod is a string column, yet unlike MigMainStatus it throws
                    // StrongTypingException on DBNull instead of returning "".
                    return ((string)(this[this.tableDtLparMigrationStatus.MigExecMethodColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'MigExecMethod\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigExecMethodColumn] = value;
            }
        }
        
        /// <summary>
        ///MigExecTime プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">MigExecTime が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MigExecTime {
            get {
                try {
                    // MigExecTime is unboxed to int. A missing value is reported as
                    // StrongTypingException, not as zero.
                    return ((int)(this[this.tableDtLparMigrationStatus.MigExecTimeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'MigExecTime\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigExecTimeColumn] = value;
            }
        }
        
        /// <summary>
        ///MigTimeOutDefault プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">MigTimeOutDefault が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MigTimeOutDefault {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.MigTimeOutDefaultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'MigTimeOutDefault\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigTimeOutDefaultColumn] = value;
            }
        }
        
        /// <summary>
        ///MigSrcDst プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MigSrcDst {
            get {
                // MigSrcDst returns "" for DBNull, matching the other optional status strings in
                // this row.
                if (this.IsMigSrcDstNull()) {
                    return string.Empty;
                }
                else {
                    return ((string)(this[this.tableDtLparMigrationStatus.MigSrcDstColumn]));
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.MigSrcDstColumn] = value;
            }
        }
        
        /// <summary>
        ///WwnSwExecTime プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">WwnSwExecTime が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WwnSwExecTime {
            get {
                try {
                    // WwnSwExecTime reads as int, and a DBNull cell is caught and rethrown as
                    // StrongTypingException.
                    return ((int)(this[this.tableDtLparMigrationStatus.WwnSwExecTimeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'WwnSwExecTime\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.WwnSwExecTimeColumn] = value;
            }
        }
        
        /// <summary>
        ///WwnSwTimeOut プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">WwnSwTimeOut が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WwnSwTimeOut {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.WwnSwTimeOutColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'WwnSwTimeOut\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.WwnSwTimeOutColumn] = value;
            }
        }
        
        /// <summary>
        ///WwnSwTimeOutDefault プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">WwnSwTimeOutDefault が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WwnSwTimeOutDefault {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.WwnSwTimeOutDefaultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'WwnSwTimeOutDefault\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.WwnSwTimeOutDefaultColumn] = value;
            }
        }
        
        /// <summary>
        ///WwnSwStatus プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">WwnSwStatus が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string WwnSwStatus {
            get {
                try {
                    // WwnSwStatus throws StrongTypingException on DBNull rather than returning "",
                    // which differs from the Mig status strings.
                    return ((string)(this[this.tableDtLparMigrationStatus.WwnSwStatusColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'WwnSwStatus\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.WwnSwStatusColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaSptChk プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaSptChk が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HbaSptChk {
            get {
                try {
                    // HbaSptChk is a string read with the catch-and-rethrow pattern, so a DBNull
                    // cell does not come back as "".
                    return ((string)(this[this.tableDtLparMigrationStatus.HbaSptChkColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaSptChk\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaSptChkColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaLoginTimeOut プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaLoginTimeOut が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaLoginTimeOut {
            get {
                try {
                    // HbaLoginTimeOut has a paired HbaLoginTimeOutDefault column. Both throw
                    // StrongTypingException when unset.
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaLoginTimeOutColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaLoginTimeOut\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaLoginTimeOutColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaLoginTimeOutDefault プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaLoginTimeOutDefault が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaLoginTimeOutDefault {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaLoginTimeOutDefaultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaLoginTimeOutDefault\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaLoginTimeOutDefaultColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaLoginDelayTime プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaLoginDelayTime が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaLoginDelayTime {
            get {
                try {
                    // Login and logout delay times are separate int columns, and each throws on
                    // DBNull independently of the other.
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaLoginDelayTimeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaLoginDelayTime\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaLoginDelayTimeColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaLogoutDelayTime プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaLogoutDelayTime が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaLogoutDelayTime {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaLogoutDelayTimeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaLogoutDelayTime\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaLogoutDelayTimeColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaCmdRetryCount プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaCmdRetryCount が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaCmdRetryCount {
            get {
                try {
                    // The retry count is unboxed to int. A stored 0 returns 0, while DBNull throws
                    // StrongTypingException, so zero and unset stay distinct.
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaCmdRetryCountColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaCmdRetryCount\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaCmdRetryCountColumn] = value;
            }
        }
        
        /// <summary>
        ///HbaCmdRetryInterval プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">HbaCmdRetryInterval が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HbaCmdRetryInterval {
            get {
                try {
                    return ((int)(this[this.tableDtLparMigrationStatus.HbaCmdRetryIntervalColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'HbaCmdRetryInterval\' の値は DBNull です。", e);
                }
            }
            set {
                this[this.tableDtLparMigrationStatus.HbaCmdRetryIntervalColumn] = value;
            }
        }
        
        /// <summary>
        ///VramTransfer プロパティの値を取得または設定します。
        ///</summary>
        /// <exception cref="T:System.Data.StrongTypingException">VramTransfer が null 参照 (Visual Basic では Nothing) の場合</exception>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool VramTransfer {
            get {
                try {
                    // VramTransfer is the only bool in this row. Unboxing DBNull fails and is
                    // rethrown as StrongTypingException.
                    return ((bool)(this[this.tableDtLparMigrationStatus.VramTransferColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("テーブル \'DtLparMigrationStatus\' にある列 \'VramTransfer\' の値は DBNull です。", e);
                }
            }
            set {
                // Stores the bool through the indexer, which raises the table's column change
                // events.
                this[this.tableDtLparMigrationStatus.VramTransferColumn] = value;
            }
        }
        
        /// <summary>
        ///DtLparRow プロパティの値を取得または設定します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DtLparRow DtLparRowParent {
            get {
                // Returns the DtLpar row linked through FK_DtLpar_DtLparMigrationStatus, or null
                // when no parent key matches.
                return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtLparMigrationStatus"])));
            }
            set {
                // Links this status row to the given DtLpar row by copying the parent's key into
                // this row's foreign-key columns through the named relation.
                this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtLparMigrationStatus"]);
            }
        }
        
        /// <summary>
        ///MigMainStatus が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMigMainStatusNull() {
            // Needed because the MigMainStatus getter hides DBNull behind string.Empty.
            return this.IsNull(this.tableDtLparMigrationStatus.MigMainStatusColumn);
        }
        
        /// <summary>
        ///MigMainStatus に DBNull 値を割り当てます。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetMigMainStatusNull() {
            // Clears MigMainStatus. Afterwards the getter returns "" and IsMigMainStatusNull
            // returns true.
            this[this.tableDtLparMigrationStatus.MigMainStatusColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///MigExecStage が DBNull であるかどうかを示す値を示します。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMigExecStageNull() {
            // The only way to tell an unset MigExecStage from a stored empty string, since the
            // getter returns "" for both.
            return this.IsNull(this.tableDtLparMigrationStatus.MigExecStageColumn);
        }
    }
    }
}
