#pragma warning disable 1591

namespace ZalroDex.Resource.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtDateAndTimeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Like every string accessor in this row type, SelMode can be read only while its cell
            /// is not DBNull: after SetSelModeNull, reading SelMode throws rather than returning
            /// null, so guard reads with IsSelModeNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelMode {
                // Reads the cell through the DataColumn object held by the typed table, which
                // avoids looking the column up by name on each access.
                get {
                    try {
                        // A DBNull cell holds DBNull.Value, and casting that object to string
                        // throws InvalidCastException, which the catch below handles.
                        return ((string)(this[this.tableDtDateAndTime.SelModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows as StrongTypingException and keeps the original as the inner
                        // exception. The Japanese message names the table and column and says the
                        // value is DBNull, so handlers should catch StrongTypingException.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'SelMode\' の値は DBNull です。", e);
                    }
                }
                // Assigning through the indexer checks the value against the column's type and
                // rules, such as AllowDBNull, MaxLength and ReadOnly, and raises the table's
                // ColumnChanging and ColumnChanged events.
                set {
                    // Outside BeginEdit, this moves an Unchanged row to Modified. Inside an edit,
                    // the value stays proposed until EndEdit or CancelEdit.
                    this[this.tableDtDateAndTime.SelModeColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same read rule as SelMode: a DBNull cell makes the getter throw, so pair
            /// reads with IsSelZoneNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelZone {
                get {
                    try {
                        // The value is handed back exactly as stored, with no trimming or
                        // conversion.
                        return ((string)(this[this.tableDtDateAndTime.SelZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only an InvalidCastException is turned into StrongTypingException here;
                        // other exceptions from the indexer, such as reading a deleted row, pass
                        // through unchanged.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'SelZone\' の値は DBNull です。", e);
                    }
                }
                // This setter stores the given string as it is; it applies no format or range
                // check of its own.
                set {
                    this[this.tableDtDateAndTime.SelZoneColumn] = value;
                }
            }
            
            /// <summary>
            /// The column is typed as string, so the getter returns stored text with no date
            /// parsing or culture handling, and any comparison of these values needs parsing by the
            /// caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastActTime {
                get {
                    try {
                        // Cast from object to string; on a DBNull cell this throws and the catch
                        // below takes over.
                        return ((string)(this[this.tableDtDateAndTime.LastActTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The wrapped exception keeps the InvalidCastException as its inner
                        // exception, so the original stack trace stays available when debugging.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'LastActTime\' の値は DBNull です。", e);
                    }
                }
                // Writes the text as it is; a format check, if one is needed, has to happen before
                // this setter is called.
                set {
                    this[this.tableDtDateAndTime.LastActTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Another string-typed time column. Read it only after IsLastDeaTimeNull returns
            /// false, or the getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastDeaTime {
                get {
                    try {
                        // Reads the current row version; a row that is being edited returns its
                        // proposed value here.
                        return ((string)(this[this.tableDtDateAndTime.LastDeaTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // For example, a new row whose LastDeaTime was never set and whose column
                        // has no default holds DBNull, so this line is where that read ends up.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'LastDeaTime\' の値は DBNull です。", e);
                    }
                }
                // Assigning a string replaces any DBNull, after which IsLastDeaTimeNull returns
                // false.
                set {
                    this[this.tableDtDateAndTime.LastDeaTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// A string column like the other time fields; nothing in this accessor updates it
            /// automatically when the row changes, so callers set it themselves.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastModifiedTime {
                get {
                    try {
                        // The cast succeeds for any stored string, including an empty one. Only
                        // DBNull leads to the exception path.
                        return ((string)(this[this.tableDtDateAndTime.LastModifiedTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Turns the DBNull case into StrongTypingException so that every nullable
                        // string column here fails the same way.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'LastModifiedTime\' の値は DBNull です。", e);
                    }
                }
                // Goes through the indexer like the other setters, so a column marked ReadOnly
                // rejects the write with an exception.
                set {
                    this[this.tableDtDateAndTime.LastModifiedTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Read-only while not DBNull; check IsInitRtcNull first, because the getter does not
            /// return a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InitRtc {
                get {
                    try {
                        // Returns whatever text the cell holds; this accessor does no
                        // interpretation of it.
                        return ((string)(this[this.tableDtDateAndTime.InitRtcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names column InitRtc in table DtDateAndTime, which helps
                        // tell which guard a caller missed.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'InitRtc\' の値は DBNull です。", e);
                    }
                }
                // Stores the value for InitRtc; SetInitRtcNull is the way back to DBNull.
                set {
                    this[this.tableDtDateAndTime.InitRtcColumn] = value;
                }
            }
            
            /// <summary>
            /// Kept as a string even if the content is numeric, so any arithmetic on it needs a
            /// parse by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LparRtcDiff {
                get {
                    try {
                        // The stored text is passed back unchanged; no number conversion happens
                        // here.
                        return ((string)(this[this.tableDtDateAndTime.LparRtcDiffColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A DBNull cell ends here with a StrongTypingException naming LparRtcDiff.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'LparRtcDiff\' の値は DBNull です。", e);
                    }
                }
                // Writes the string into the cell, raising the usual column change events on the
                // table.
                set {
                    this[this.tableDtDateAndTime.LparRtcDiffColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as the other time columns: string storage, DBNull guarded by
            /// IsProcessingTimeNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProcessingTime {
                get {
                    try {
                        // Reads the cell through the typed column object; a detached row reads its
                        // proposed or current data the way DataRow normally does.
                        return ((string)(this[this.tableDtDateAndTime.ProcessingTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Turns the DBNull cast failure into StrongTypingException naming
                        // ProcessingTime.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'ProcessingTime\' の値は DBNull です。", e);
                    }
                }
                // No conversion happens on write, so the text supplied is what later reads return.
                set {
                    this[this.tableDtDateAndTime.ProcessingTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read and written through the indexer; call IsUpdateTimeNull before
            /// reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UpdateTime {
                get {
                    try {
                        // Casts the stored object to string; DBNull makes this throw.
                        return ((string)(this[this.tableDtDateAndTime.UpdateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows with the column name UpdateTime in the message and the original
                        // exception attached.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDateAndTime\' にある列 \'UpdateTime\' の値は DBNull です。", e);
                    }
                }
                // Sets UpdateTime directly; nothing here stamps it automatically when other
                // columns change.
                set {
                    this[this.tableDtDateAndTime.UpdateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the FK_DtHvm_DtDateAndTime relation, found by name in the table's
            /// ParentRelations, to the DtHvm row whose key matches this row's foreign-key columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    // GetParentRow returns an untyped DataRow, which is cast to DtHvmRow. When no
                    // parent row matches, the null result passes through the cast.
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtDateAndTime"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's foreign-key
                    // columns, so the link lives in column values rather than in a stored object
                    // reference.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtDateAndTime"]);
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true when the cell holds DBNull; use this as the guard before
            /// reading the LparName column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNameNull() {
                // Checks the current value, so a value that is still proposed during an edit is
                // what gets tested.
                return this.IsNull(this.tableDtDateAndTime.LparNameColumn);
            }
            
            /// <summary>
            /// Clears LparName by writing DBNull through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNameNull() {
                // Convert.DBNull is the same object as DBNull.Value. The write fails if the column
                // disallows DBNull, just as any other value that breaks the column's rules would.
                this[this.tableDtDateAndTime.LparNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the Status cell for DBNull. The result is true for DBNull only, and an empty
            /// string counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtDateAndTime.StatusColumn);
            }
            
            /// <summary>
            /// Sets Status to DBNull, after which IsStatusNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtDateAndTime.StatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the RtcTime column; call it before any typed read of that column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRtcTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.RtcTimeColumn);
            }
            
            /// <summary>
            /// Writes DBNull into RtcTime and raises column change events like any other
            /// assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRtcTimeNull() {
                this[this.tableDtDateAndTime.RtcTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for SelTime; true only when the cell holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.SelTimeColumn);
            }
            
            /// <summary>
            /// Clears SelTime to DBNull through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSelTimeNull() {
                this[this.tableDtDateAndTime.SelTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The guard that makes reading SelMode safe: when this returns false, the SelMode cast
            /// cannot hit DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelModeNull() {
                return this.IsNull(this.tableDtDateAndTime.SelModeColumn);
            }
            
            /// <summary>
            /// Puts SelMode back to DBNull, so a following SelMode read throws until a new string
            /// is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSelModeNull() {
                this[this.tableDtDateAndTime.SelModeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for SelZone, paired with the SelZone property above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelZoneNull() {
                return this.IsNull(this.tableDtDateAndTime.SelZoneColumn);
            }
            
            /// <summary>
            /// Clears SelZone; after this, IsSelZoneNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSelZoneNull() {
                this[this.tableDtDateAndTime.SelZoneColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for LastActTime, which is stored as text, so a non-null result can still be an
            /// empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastActTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.LastActTimeColumn);
            }
            
            /// <summary>
            /// Resets LastActTime to DBNull rather than to an empty string, which keeps "unset"
            /// apart from "set to empty".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastActTimeNull() {
                this[this.tableDtDateAndTime.LastActTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for LastDeaTime before reading it through the typed property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastDeaTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.LastDeaTimeColumn);
            }
            
            /// <summary>
            /// Clears LastDeaTime to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastDeaTimeNull() {
                this[this.tableDtDateAndTime.LastDeaTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for LastModifiedTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.LastModifiedTimeColumn);
            }
            
            /// <summary>
            /// Clears LastModifiedTime. On an Unchanged row outside an edit, this marks the row
            /// Modified like any other write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedTimeNull() {
                this[this.tableDtDateAndTime.LastModifiedTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for InitRtc.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInitRtcNull() {
                return this.IsNull(this.tableDtDateAndTime.InitRtcColumn);
            }
            
            /// <summary>
            /// Clears InitRtc to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInitRtcNull() {
                this[this.tableDtDateAndTime.InitRtcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for LparRtcDiff.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparRtcDiffNull() {
                return this.IsNull(this.tableDtDateAndTime.LparRtcDiffColumn);
            }
            
            /// <summary>
            /// Clears LparRtcDiff to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparRtcDiffNull() {
                this[this.tableDtDateAndTime.LparRtcDiffColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ProcessingTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProcessingTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.ProcessingTimeColumn);
            }
            
            /// <summary>
            /// Clears ProcessingTime to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProcessingTimeNull() {
                this[this.tableDtDateAndTime.ProcessingTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for UpdateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdateTimeNull() {
                return this.IsNull(this.tableDtDateAndTime.UpdateTimeColumn);
            }
            
            /// <summary>
            /// Clears UpdateTime to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdateTimeNull() {
                this[this.tableDtDateAndTime.UpdateTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtHvmOptionRow : global::System.Data.DataRow {
            /// <summary>
            /// Holds the owning table, cast to its typed class once in the constructor, so every
            /// accessor can reach column properties such as HvmIPColumn without a name lookup.
            /// </summary>
            private DtHvmOptionDataTable tableDtHvmOption;
            
            /// <summary>
            /// Internal because rows come from the table through a DataRowBuilder, for example when
            /// the table creates a new row; callers do not construct rows directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtHvmOptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast assumes the row belongs to a DtHvmOptionDataTable. Any other table type
                // makes this throw InvalidCastException during construction.
                this.tableDtHvmOption = ((DtHvmOptionDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the guarded string properties, this getter has no try/catch, so a DBNull cell
            /// surfaces as InvalidCastException instead of StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    // Plain cast from the cell; it returns the stored string as it is.
                    return ((string)(this[this.tableDtHvmOption.HvmIPColumn]));
                }
                set {
                    // The value written here is also what the relation to DtHvm can match on, if
                    // HvmIP is one of its key columns, so changing it can affect which parent row
                    // is found.
                    this[this.tableDtHvmOption.HvmIPColumn] = value;
                }
            }
            
            /// <summary>
            /// A nullable option column; read it only after IsPreStateAutoActNull returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PreStateAutoAct {
                get {
                    try {
                        // The cast fails only when the cell holds a non-string object, which for
                        // this string column means DBNull.
                        return ((string)(this[this.tableDtHvmOption.PreStateAutoActColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows with the table name DtHvmOption and the column name in the
                        // message, keeping the cause as the inner exception.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'PreStateAutoAct\' の値は DBNull です。", e);
                    }
                }
                // Stores the option text as given; no allowed-value list is checked here.
                set {
                    this[this.tableDtHvmOption.PreStateAutoActColumn] = value;
                }
            }
            
            /// <summary>
            /// The option is kept as a string, so the property hands back stored text and does no
            /// parsing into a flag or number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoShutDown {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.AutoShutDownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Turns the DBNull case into StrongTypingException for AutoShutDown.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'AutoShutDown\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.AutoShutDownColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsShutdownStateNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShutdownState {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.ShutdownStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names ShutdownState, which tells apart failures that share
                        // this exception type.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'ShutdownState\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.ShutdownStateColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsErrorWatchNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ErrorWatch {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.ErrorWatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Turns the DBNull case into StrongTypingException naming ErrorWatch.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'ErrorWatch\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.ErrorWatchColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsActConfirmNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActConfirm {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.ActConfirmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'ActConfirm\' の値は DBNull です。", e);
                    }
                }
                // Writes ActConfirm through the indexer, which applies the column's rules.
                set {
                    this[this.tableDtHvmOption.ActConfirmColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsDeaConfirmNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeaConfirm {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.DeaConfirmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'DeaConfirm\' の値は DBNull です。", e);
                    }
                }
                // Writes DeaConfirm through the indexer, which applies the column's rules.
                set {
                    this[this.tableDtHvmOption.DeaConfirmColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsScrSwCharNull. Its length is limited only by whatever
            /// MaxLength the column sets, and this accessor adds no length check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrSwChar {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.ScrSwCharColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'ScrSwChar\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.ScrSwCharColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsPCpuCStateNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCpuCState {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.PCpuCStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'PCpuCState\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.PCpuCStateColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsUsbAutoAllocNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsbAutoAlloc {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.UsbAutoAllocColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'UsbAutoAlloc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.UsbAutoAllocColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsSaveChgConfNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SaveChgConf {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.SaveChgConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'SaveChgConf\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.SaveChgConfColumn] = value;
                }
            }
            
            /// <summary>
            /// String option guarded by IsSaveTimeConfNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SaveTimeConf {
                get {
                    try {
                        return ((string)(this[this.tableDtHvmOption.SaveTimeConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvmOption\' にある列 \'SaveTimeConf\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvmOption.SaveTimeConfColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the parent DtHvm row through the relation named FK_DtHvm_DtHvmOption,
            /// which is a different relation from the one DtDateAndTime rows use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    // Looks the relation up by name on every call, and casts the untyped parent to
                    // DtHvmRow; a row with no matching parent gives null.
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtHvmOption"])));
                }
                set {
                    // Copies the given parent's key values into this row's foreign-key columns
                    // through that relation.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtHvmOption"]);
                }
            }
            
            /// <summary>
            /// Each IsXxxNull below checks one column for DBNull and is the guard for the matching
            /// string property above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPreStateAutoActNull() {
                return this.IsNull(this.tableDtHvmOption.PreStateAutoActColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPreStateAutoActNull() {
                // SetXxxNull methods write DBNull.Value through the indexer, so each one raises
                // column events and fails on a column that disallows DBNull.
                this[this.tableDtHvmOption.PreStateAutoActColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoShutDownNull() {
                return this.IsNull(this.tableDtHvmOption.AutoShutDownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoShutDownNull() {
                this[this.tableDtHvmOption.AutoShutDownColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShutdownStateNull() {
                return this.IsNull(this.tableDtHvmOption.ShutdownStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShutdownStateNull() {
                this[this.tableDtHvmOption.ShutdownStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsErrorWatchNull() {
                return this.IsNull(this.tableDtHvmOption.ErrorWatchColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetErrorWatchNull() {
                this[this.tableDtHvmOption.ErrorWatchColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActConfirmNull() {
                return this.IsNull(this.tableDtHvmOption.ActConfirmColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActConfirmNull() {
                this[this.tableDtHvmOption.ActConfirmColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeaConfirmNull() {
                return this.IsNull(this.tableDtHvmOption.DeaConfirmColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeaConfirmNull() {
                this[this.tableDtHvmOption.DeaConfirmColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrSwCharNull() {
                return this.IsNull(this.tableDtHvmOption.ScrSwCharColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrSwCharNull() {
                this[this.tableDtHvmOption.ScrSwCharColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCpuCStateNull() {
                return this.IsNull(this.tableDtHvmOption.PCpuCStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCpuCStateNull() {
                this[this.tableDtHvmOption.PCpuCStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsbAutoAllocNull() {
                return this.IsNull(this.tableDtHvmOption.UsbAutoAllocColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsbAutoAllocNull() {
                this[this.tableDtHvmOption.UsbAutoAllocColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSaveChgConfNull() {
                return this.IsNull(this.tableDtHvmOption.SaveChgConfColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSaveChgConfNull() {
                this[this.tableDtHvmOption.SaveChgConfColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSaveTimeConfNull() {
                return this.IsNull(this.tableDtHvmOption.SaveTimeConfColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSaveTimeConfNull() {
                this[this.tableDtHvmOption.SaveTimeConfColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtPciDevMapRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed owning table, cached by the constructor for column access in every property.
            /// </summary>
            private DtPciDevMapDataTable tableDtPciDevMap;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtPciDevMapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the row's table is not a DtPciDevMapDataTable.
                this.tableDtPciDevMap = ((DtPciDevMapDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull guard: a DBNull cell throws InvalidCastException here, not
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtPciDevMap.HvmIPColumn]));
                }
                set {
                    this[this.tableDtPciDevMap.HvmIPColumn] = value;
                }
            }
            
            /// <summary>
            /// The cell holds a boxed int. The getter unboxes it, so a DBNull cell throws
            /// InvalidCastException, which is not wrapped.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtPciDevMap.LparNoColumn]));
                }
                set {
                    // The int is boxed into the cell, and the column's type and constraint checks
                    // apply on assignment.
                    this[this.tableDtPciDevMap.LparNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column read by unboxing, like LparNo, so DBNull in it also throws
            /// InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int No {
                get {
                    return ((int)(this[this.tableDtPciDevMap.NoColumn]));
                }
                set {
                    // Stores the number. If a unique constraint includes this column, a duplicate
                    // value is rejected when the write is made.
                    this[this.tableDtPciDevMap.NoColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; IsDevTypeNull is its guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DevType {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.DevTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Turns a DBNull read of DevType into StrongTypingException.
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'DevType\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.DevTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; a DBNull cell makes the getter throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SchMode {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.SchModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'SchMode\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.SchModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DevID {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.DevIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'DevID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.DevIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Host_Location, Host_DevStatus, Host_Seg, Host_Bus, Host_Dev and Host_Fnc are
            /// separate string cells. Nothing here joins them or checks their format.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_Location {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_Location\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_DevStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_DevStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_DevStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_DevStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Read through the same cast-and-wrap pattern; any number held here stays as text for
            /// the caller to parse.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_Seg {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_SegColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_Seg\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_SegColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_Bus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_BusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_Bus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_BusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_Dev {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_DevColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_Dev\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_DevColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Host_Fnc {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Host_FncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Host_Fnc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Host_FncColumn] = value;
                }
            }
            
            /// <summary>
            /// The Lpar_ columns mirror the Host_ group as independent string cells with the same
            /// DBNull rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_Location {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_Location\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_DevStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_DevStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_DevStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_DevStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as text, like Host_Seg, and not compared with it anywhere in this accessor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_Seg {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_SegColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_Seg\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_SegColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_Bus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_BusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_Bus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_BusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_Dev {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_DevColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_Dev\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_DevColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lpar_Fnc {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.Lpar_FncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'Lpar_Fnc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.Lpar_FncColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; a DBNull read throws StrongTypingException naming
            /// MigrationStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MigrationStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.MigrationStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'MigrationStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.MigrationStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; a DBNull read throws StrongTypingException naming
            /// DiffStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DiffStatus {
                get {
                    try {
                        return ((string)(this[this.tableDtPciDevMap.DiffStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtPciDevMap\' にある列 \'DiffStatus\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtPciDevMap.DiffStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation through the relation named FK_DtHvm_DtPciDevMap, so several device
            /// map rows can point to the same DtHvm row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow DtHvmRow {
                get {
                    // Gives null when no DtHvm row matches this row's foreign-key values;
                    // otherwise gives the matching parent cast to DtHvmRow.
                    return ((DsHvmConfig.DtHvmRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtHvm_DtPciDevMap"])));
                }
                set {
                    // Links this row to the given parent by copying that parent's key values into
                    // this row's foreign-key columns.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtHvm_DtPciDevMap"]);
                }
            }
            
            /// <summary>
            /// Returns true when DevType holds DBNull. Call it before reading DevType to avoid
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDevTypeNull() {
                return this.IsNull(this.tableDtPciDevMap.DevTypeColumn);
            }
        }
    }
}

#pragma warning restore 1591
