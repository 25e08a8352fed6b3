/*
 * Holds HVM monitoring configuration in a typed DataSet and offers get and set operations on it,
 * each keyed by the HVM IP address. The nested table type gives typed column and row access plus
 * row-change events. The partial-class methods read and write the DtHvmInfo, DtThresholdSetting,
 * DtThresholdValue and DtHvmStatus tables. Every operation takes the static LockObj and finds the
 * row by IP, and each setter then calls WriteFile on every table it touched. Getters log failures
 * and fall back to defaults; setters log and rethrow, except setThresholdUpdate, which only logs.
 */
namespace ZalroDex.Monitoring.Function.DsHvmInfo {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using ZalroDex.Common;
    using ZalroDex.Common.Sequrity;
    using System.Linq;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmInfo : DataSet {

        /// <summary>
        /// Static, so one lock object is shared by every DsHvmInfo instance. Each get and set
        /// method below holds it around its lookups and WriteFile calls, so these methods never
        /// interleave their multi-row reads and updates with one another.
        /// </summary>
        private static object LockObj = new object();


        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DtHvmInfoDataTable : global::System.Data.TypedTableBase<DtHvmInfoRow> {
            
            /// <summary>
            /// Backing fields for the matching Column properties below, which hand these DataColumn
            /// objects to callers so rows can be addressed by column object instead of by a name
            /// string.
            /// </summary>
            private global::System.Data.DataColumn columnHvmIP;
            
            private global::System.Data.DataColumn columnHvmName;

            private global::System.Data.DataColumn columnHvmViewName;

            private global::System.Data.DataColumn columnHvmLogFolderName;

            private global::System.Data.DataColumn columnInterval;
            
            private global::System.Data.DataColumn columnLogAutoClearEnable;
            
            private global::System.Data.DataColumn columnLogAutoClearInterval;
            
            private global::System.Data.DataColumn columnLogAutoClearMode;
            
            private global::System.Data.DataColumn columnLogDir;
            
            private global::System.Data.DataColumn columnLogAutoBackUpEnable;
            
            private global::System.Data.DataColumn columnLogAutoBackUpInterval;
            
            private global::System.Data.DataColumn columnLogAutoBackUpPath;
            
            private global::System.Data.DataColumn columnLogAutoBackUpAndClearEnable;
            
            private global::System.Data.DataColumn columnLogAutoBackUpStartTime;
            
            private global::System.Data.DataColumn columnLogAutoBackUpLogStartTime;

            private global::System.Data.DataColumn columnLogAutoBackUpTargetTime;
            
            private global::System.Data.DataColumn columnLogAutoBackUpMode;
            
            private global::System.Data.DataColumn columnLogAutoBackUpTarget;

            private global::System.Data.DataColumn columnLogAutoBackUpFormat;
            
            private global::System.Data.DataColumn columnLogAutoBackUpFileType;
            
            private global::System.Data.DataColumn columnLogAutoBackUpAdition;
            
            private global::System.Data.DataColumn columnLogAutoBackUpColumn;
            
            private global::System.Data.DataColumn columnLogAutoBackUpSecond;
            
            private global::System.Data.DataColumn columnLogAutoAverageEnable;
            
            private global::System.Data.DataColumn columnLogAutoAverageTime;

            private global::System.Data.DataColumn columnMonitoringMode;

            private global::System.Data.DataColumn columnThresholdEnable;

            private global::System.Data.DataColumn columnLogPhyCpuEnable;

            /// <summary>
            /// Handler lists behind the public row events. The add and remove accessors below
            /// change them while holding the table instance's lock, so concurrent subscribers do
            /// not lose each other's delegates.
            /// </summary>
            private DtHvmInfoRowChangeEventHandler DtHvmInfoRowChangingEvent;
            
            private DtHvmInfoRowChangeEventHandler DtHvmInfoRowChangedEvent;
            
            private DtHvmInfoRowChangeEventHandler DtHvmInfoRowDeletingEvent;
            
            private DtHvmInfoRowChangeEventHandler DtHvmInfoRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public DtHvmInfoDataTable() {
                // The table name is assigned first. InitClass then runs between BeginInit and
                // EndInit, so the table is marked as initializing while it is being built.
                this.TableName = "DtHvmInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal DtHvmInfoDataTable(global::System.Data.DataTable table) {
                // Builds a typed table that takes its name and settings from an existing table.
                // The source table must belong to a DataSet, because each comparison below reads
                // table.DataSet, and a null DataSet would throw NullReferenceException.
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // owning DataSet's value. A value the source only inherited therefore stays
                // inherited here instead of being fixed on this table.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two CultureInfo objects for the
                // same culture count as equal. For example, en-US against en-US leaves Locale
                // untouched.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally. No columns or rows are
                // taken from the source table by this constructor.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected DtHvmInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // InitVars runs only after the base constructor has rebuilt the table from the
                // serialized data, so it works on the restored columns.
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    // Each Column property returns its backing field as it stands, with no lookup
                    // in the Columns collection.
                    return this.columnHvmIP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn HvmNameColumn {
                get {
                    return this.columnHvmName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn HvmViewNameColumn {
                get {
                    return this.columnHvmViewName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn HvmLogFolderNameColumn {
                get {
                    return this.columnHvmLogFolderName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn IntervalColumn {
                get {
                    return this.columnInterval;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoClearEnableColumn {
                get {
                    return this.columnLogAutoClearEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoClearIntervalColumn {
                get {
                    return this.columnLogAutoClearInterval;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoClearModeColumn {
                get {
                    return this.columnLogAutoClearMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogDirColumn {
                get {
                    return this.columnLogDir;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpEnableColumn {
                get {
                    return this.columnLogAutoBackUpEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpIntervalColumn {
                get {
                    return this.columnLogAutoBackUpInterval;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpPathColumn {
                get {
                    return this.columnLogAutoBackUpPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpAndClearEnableColumn {
                get {
                    return this.columnLogAutoBackUpAndClearEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpStartTimeColumn {
                get {
                    return this.columnLogAutoBackUpStartTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpLogStartTimeColumn {
                get {
                    return this.columnLogAutoBackUpLogStartTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpTargetTimeColumn {
                get {
                    return this.columnLogAutoBackUpTargetTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpModeColumn {
                get {
                    return this.columnLogAutoBackUpMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpTargetColumn {
                get {
                    return this.columnLogAutoBackUpTarget;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpFormatColumn {
                get {
                    return this.columnLogAutoBackUpFormat;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpFileTypeColumn {
                get {
                    return this.columnLogAutoBackUpFileType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpAditionColumn {
                get {
                    return this.columnLogAutoBackUpAdition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpColumnColumn {
                get {
                    return this.columnLogAutoBackUpColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoBackUpSecondColumn {
                get {
                    return this.columnLogAutoBackUpSecond;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoAverageEnableColumn {
                get {
                    return this.columnLogAutoAverageEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogAutoAverageTimeColumn {
                get {
                    return this.columnLogAutoAverageTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn MonitoringModeColumn {
                get {
                    return this.columnMonitoringMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn ThresholdEnableColumn {
                get {
                    return this.columnThresholdEnable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn LogPhyCpuEnableColumn {
                get {
                    return this.columnLogPhyCpuEnable;
                }
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Counts every entry in Rows, which includes rows marked Deleted until
                    // AcceptChanges removes them.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public DtHvmInfoRow this[int index] {
                get {
                    // Casts the stored row to DtHvmInfoRow. An index outside 0 to Count-1 makes
                    // the row collection throw; for example, index 3 on a three-row table fails.
                    return ((DtHvmInfoRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event DtHvmInfoRowChangeEventHandler DtHvmInfoRowChanging {
                // MethodImplOptions.Synchronized on an instance accessor locks the table object
                // itself, not LockObj, so concurrent add and remove calls on the same table run
                // one at a time.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.DtHvmInfoRowChangingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.DtHvmInfoRowChangingEvent -= value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event DtHvmInfoRowChangeEventHandler DtHvmInfoRowChanged {
                // Uses the same instance-level lock as DtHvmInfoRowChanging, so a subscription to
                // one event can wait briefly behind a subscription to the other on the same table.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.DtHvmInfoRowChangedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.DtHvmInfoRowChangedEvent -= value;
                }
            }
        }
        
    }

    public partial class DsHvmInfo {


        /// <summary>
        /// 物理閾値デフォルト設定取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public void getPhysicalThresholdSetting(string Ip, out string[] phySettings, out int count) {
            // The out values get defaults before the lock, so they are assigned even if the lookup
            // throws: count is 1 and the four slots are null. phySettings holds two strings per
            // name in PHY_THRESHOLD_NAME, at i*2 and i*2+1, so the four slots fit at most two
            // names.
            count = 1;
            phySettings = new string[4];
            try {
                lock (LockObj) {
                    // The count comes from the HVM's DtThresholdSetting row. With no row for the
                    // IP, count stays at 1.
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        count = settings.ThresholdCount;
                    }

                    // Each name in PHY_THRESHOLD_NAME is looked up as its own DtThresholdValue row
                    // under this IP. A found row fills its pair from First and Second; for
                    // example, i = 1 fills slots 2 and 3.
                    for (int i = 0; i < PHY_THRESHOLD_NAME.Count(); i++) {
                        DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, PHY_THRESHOLD_NAME[i]);
                        if (row != null) {
                            phySettings[i * 2] = row.First;
                            phySettings[i * 2 + 1] = row.Second;
                        } else {
                            phySettings[0] = "80";
                            phySettings[1] = "95";
                            phySettings[2] = "160";
                            phySettings[3] = "190";
                        }
                    }
                }
            } catch (System.Exception ex) {
                // Failures are logged with the IP and swallowed. The caller then gets whatever the
                // out values held when the exception struck; for example, count 1 and null slots
                // if the first lookup throws.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
        }

        /// <summary>
        /// 論理閾値デフォルト設定取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public void getLparThresholdSetting(string Ip, out string[] lparEnables, out string[][] logSettings) {
            // The arrays are allocated before the try so the out values exist even on failure.
            // logSettings gets three arrays of 120 strings: one per LOG_THRESHOLD_NAME entry, with
            // two strings for each of 60 LPARs. lparEnables gets 60 flags. LOG_THRESHOLD_NAME may
            // hold at most three names, because logSettings[j] has only three arrays.
            logSettings = new string[3][];
            lparEnables = new string[60];
            for (int i = 0; i < logSettings.Count(); i++) {
                logSettings[i] = new string[60 * 2];
            }
            try {
                lock (LockObj) {
                    for (int j = 0; j < LOG_THRESHOLD_NAME.Count(); j++) {
                        // LPAR numbers run from 1 to 60 and are zero-padded to two digits. i = 0
                        // gives LPAR01, i = 8 gives LPAR09, i = 9 gives LPAR10 and i = 59 gives
                        // LPAR60.
                        for (int i = 0; i < 60; i++) {
                            string num;
                            if (i < 9) {
                                num = "LPAR0" + (i + 1).ToString();
                            } else {
                                num = "LPAR" + (i + 1).ToString();
                            }

                            // The lookup key is the IP plus the threshold name followed by the
                            // LPAR suffix, so there is one DtThresholdValue row per threshold name
                            // per LPAR.
                            DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, LOG_THRESHOLD_NAME[j] + num);
                            if (row != null) {
                                logSettings[j][i * 2] = row.First;
                                logSettings[j][i * 2 + 1] = row.Second;
                                // lparEnables is indexed by LPAR only, so each pass of the outer
                                // loop overwrites it. The flag read for the last threshold name is
                                // the one returned.
                                lparEnables[i] = row.LparThresholdEnable;
                            } else {
                                logSettings[j][i * 2] = "80";
                                logSettings[j][i * 2 + 1] = "95";
                                lparEnables[i] = "OFF";
                            }
                        }
                    }
                }
            } catch (System.Exception ex) {
                // Exceptions are logged and swallowed. Slots the loops had not reached yet stay
                // null.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
        }

        /// <summary>
        /// グループ閾値デフォルト設定取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public void getGroupThresholdSetting(string Ip, out string[] lparEnables, out string[][] logSettings) {
            // Uses the same layout, defaults and error handling as getLparThresholdSetting, but
            // the row names use the Group prefix, from Group01 to Group60. Here lparEnables
            // carries each group's LparThresholdEnable value.
            logSettings = new string[3][];
            lparEnables = new string[60];
            for (int i = 0; i < logSettings.Count(); i++) {
                logSettings[i] = new string[60 * 2];
            }
            try {
                lock (LockObj) {
                        for (int j = 0; j < LOG_THRESHOLD_NAME.Count(); j++) {
                            for (int i = 0; i < 60; i++) {
                                string num;
                                // Only one-digit numbers are padded: i = 8 gives Group09, while i
                                // = 9 gives Group10.
                                if (i < 9) {
                                    num = "Group0" + (i + 1).ToString();
                                } else {
                                    num = "Group" + (i + 1).ToString();
                                }

                                DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, LOG_THRESHOLD_NAME[j] + num);
                                if (row != null) {
                                    logSettings[j][i * 2] = row.First;
                                    logSettings[j][i * 2 + 1] = row.Second;
                                    // As in the LPAR case, the flag array is indexed per group
                                    // only, so the value from the last threshold name wins.
                                    lparEnables[i] = row.LparThresholdEnable;
                                } else {
                                    logSettings[j][i * 2] = "80";
                                    logSettings[j][i * 2 + 1] = "95";
                                    lparEnables[i] = "OFF";
                                }
                            }
                        }
                }
            } catch (System.Exception ex) {
                // Logged and swallowed; slots that were not reached stay null.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
        }

        /// <summary>
        /// 閾値機能有効設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="Enable">閾値機能有効</param>
        /// <exception cref="ビジネスクラスの設定に失敗した場合">は、エラー</exception>
        public void setThresholdEnable(string Ip, string Enable) {
            // Stores the flag on the HVM's DtHvmInfo row. WriteFile runs even when no row matches
            // the IP, so an unknown IP changes nothing but still triggers a write.
            try {
                lock (LockObj) {
                    DtHvmInfoRow settings = DtHvmInfo.FindByHvmIP(Ip);
                    if (settings != null) {
                        settings.ThresholdEnable = Enable;
                    }
                    DtHvmInfo.WriteFile();
                }
            } catch (Exception ex) {
                // The failure is logged with the IP and value and then rethrown. The InfoTrace
                // below therefore runs only after a successful write.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " Enable : " + Enable);
                throw ex;
            }

            // Reached only on success.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " Enable : " + Enable);
        }

        /// <summary>
        /// 閾値機能モード設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <exception cref="ビジネスクラスの設定に失敗した場合">は、エラー</exception>
        public void setThresholdModeSetting(string Ip, int count, int mode) {
            try {
                lock (LockObj) {
                    // Mode and count are stored together on the DtThresholdSetting row, the row
                    // that getThresholdMode and getPhysicalThresholdSetting read them from. With
                    // no row nothing changes, but WriteFile still runs.
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        settings.ThresholdMode = mode;
                        settings.ThresholdCount = count;
                    }

                    DtThresholdSetting.WriteFile();
                }
            } catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " count : " + count + " mode : " + mode);
                throw ex;
            }

            // Reached only on success, because the catch rethrows.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " count : " + count + " mode : " + mode);

        }

        /// <summary>
        /// 物理閾値設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="phySettings">物理閾値</param>
        public void setPhyThresholdSetting(string Ip, string[] perEnable, string[] phySettings) {
            try {
                lock (LockObj) {
                    // Only perEnable[0] and perEnable[1] are read here, so perEnable needs at
                    // least two items. setLparThresholdSetting and setGroupThresholdSetting read
                    // indexes 2 to 4 of their own perEnable.
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        settings.PhysicalCpuThresholdEnable = perEnable[0];
                        settings.PhysicalCpuInsuffThresholdEnable = perEnable[1];
                    }

                    // The settings table is written before the values loop. If the values step
                    // throws, the enable flags are already saved and the threshold values are not.
                    DtThresholdSetting.WriteFile();

                    // Uses the same two-slots-per-name layout as getPhysicalThresholdSetting, so
                    // an array filled by that getter can be passed back as is. Only existing rows
                    // are updated; a name with no row is skipped, not created.
                    for (int i = 0; i < PHY_THRESHOLD_NAME.Count(); i++) {
                        DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, PHY_THRESHOLD_NAME[i]);
                        if (row != null) {
                            row.First = phySettings[i * 2];
                            row.Second = phySettings[i * 2 + 1];
                        }
                    }

                    // Written once, after all the rows have been changed.
                    DtThresholdValue.WriteFile();
                }
            } catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
                throw ex;
            }

            // Reached only when both writes succeeded.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip);
        }

        /// <summary>
        /// LPAR閾値設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="perEnable">共通論理閾値</param>
        /// <param name="logSettings">LPAR閾値</param>
        /// <exception cref="ビジネスクラスの設定に失敗した場合">は、エラー</exception>
        public void setLparThresholdSetting(string Ip, string[] perEnable, string[] lparEnable, string[][] logSettings) {
            try {
                lock (LockObj) {
                    // perEnable must hold at least five items, because indexes 2, 3 and 4 are
                    // read. lparEnable needs 60 items, and each logSettings[i] needs at least 120.
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        settings.LogicalCpuServiceThresholdEnable = perEnable[2];
                        settings.LogicalCpuSystemThresholdEnable = perEnable[3];
                        settings.LogicalCpuInsuffThresholdEnable = perEnable[4];
                    }

                    // As in setPhyThresholdSetting, the enable flags are saved before any value
                    // row is touched, so a later failure leaves them saved.
                    DtThresholdSetting.WriteFile();

                    // The threshold name is the outer loop and the LPAR the inner loop. The same
                    // zero-padded LPAR suffix as getLparThresholdSetting is used, so both methods
                    // address the same rows.
                    for (int i = 0; i < LOG_THRESHOLD_NAME.Count(); i++) {
                        for (int j = 0; j < 60; j++) {
                            string num;
                            if (j < 9) {
                                num = "LPAR0" + (j + 1).ToString();
                            } else {
                                num = "LPAR" + (j + 1).ToString();
                            }

                            DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, LOG_THRESHOLD_NAME[i] + num);
                            if (row != null) {
                                // A null or empty input leaves the stored value alone, so a caller
                                // can update only some LPARs by leaving the other slots empty.
                                // Because lparEnable is indexed by LPAR only, the same flag goes
                                // to that LPAR's row for every threshold name.
                                if (!string.IsNullOrEmpty(lparEnable[j])) {
                                    row.LparThresholdEnable = lparEnable[j];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2])) {
                                    row.First = logSettings[i][j * 2];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2 + 1])) {
                                    row.Second = logSettings[i][j * 2 + 1];
                                }
                            } else {
                                // A missing row is created with the IP and the composed name. Any
                                // field whose input is empty is left unset, so it keeps whatever
                                // value the new row starts with.
                                DtThresholdValueRow newrow = DtThresholdValue.NewDtThresholdValueRow();
                                newrow.HvmIP = Ip;
                                newrow.Name = LOG_THRESHOLD_NAME[i] + num;
                                if (!string.IsNullOrEmpty(lparEnable[j])) {
                                    newrow.LparThresholdEnable = lparEnable[j];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2])) {
                                    newrow.First = logSettings[i][j * 2];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2 + 1])) {
                                    newrow.Second = logSettings[i][j * 2 + 1];
                                }
                                // Added to DtThresholdValue so the single WriteFile below saves it
                                // together with the updated rows.
                                DtThresholdValue.AddDtThresholdValueRow(newrow);
                            }
                        }
                    }
                    // One write after all 60 LPARs of every threshold name are processed.
                    DtThresholdValue.WriteFile();
                }
            } catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
                throw ex;
            }

            // Reached only on success.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip);
        }

        /// <summary>
        /// グループ閾値設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="perEnable">共通論理閾値</param>
        /// <param name="logSettings">グループ閾値</param>
        /// <exception cref="ビジネスクラスの設定に失敗した場合">は、エラー</exception>
        public void setGroupThresholdSetting(string Ip, string[] perEnable, string[] lparEnable, string[][] logSettings) {
            try {
                lock (LockObj) {
                    // Same flow as setLparThresholdSetting, but perEnable indexes 2 to 4 go to the
                    // group enable flags and the rows use the Group suffix.
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        settings.GroupUsedThresholdEnable = perEnable[2];
                        settings.GroupSystemThresholdEnable = perEnable[3];
                        settings.GroupInsuffThresholdEnable = perEnable[4];
                    }

                    DtThresholdSetting.WriteFile();
                    for (int i = 0; i < LOG_THRESHOLD_NAME.Count(); i++) {
                        for (int j = 0; j < 60; j++) {
                            string num;
                            if (j < 9) {
                                num = "Group0" + (j + 1).ToString();
                            } else {
                                num = "Group" + (j + 1).ToString();
                            }

                            DtThresholdValueRow row = DtThresholdValue.FindByHvmIPName(Ip, LOG_THRESHOLD_NAME[i] + num);
                            if (row != null) {
                                if (!string.IsNullOrEmpty(lparEnable[j])) {
                                    row.LparThresholdEnable = lparEnable[j];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2])) {
                                    row.First = logSettings[i][j * 2];
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2 + 1])) {
                                    row.Second = logSettings[i][j * 2 + 1];
                                }
                            } else {
                                DtThresholdValueRow newrow = DtThresholdValue.NewDtThresholdValueRow();
                                newrow.HvmIP = Ip;
                                newrow.Name = LOG_THRESHOLD_NAME[i] + num;
                                // Unlike the LPAR version, a new group row has every field set
                                // explicitly. An empty flag becomes "OFF", and an empty value
                                // falls back to the column's DefaultValue.
                                if (!string.IsNullOrEmpty(lparEnable[j])) {
                                    newrow.LparThresholdEnable = lparEnable[j];
                                } else {
                                    newrow.LparThresholdEnable = "OFF";
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2])) {
                                    newrow.First = logSettings[i][j * 2];
                                } else {
                                    // The cast requires DefaultValue to hold a string. Any other
                                    // type makes the cast throw InvalidCastException, which the
                                    // catch below logs and rethrows.
                                    newrow.First = (string)DtThresholdValue.FirstColumn.DefaultValue;
                                }
                                if (!string.IsNullOrEmpty(logSettings[i][j * 2 + 1])) {
                                    newrow.Second = logSettings[i][j * 2 + 1];
                                } else {
                                    newrow.Second = (string)DtThresholdValue.SecondColumn.DefaultValue;
                                }
                                DtThresholdValue.AddDtThresholdValueRow(newrow);
                            }
                        }
                    }
                    // One write after all 60 groups of every threshold name are processed.
                    DtThresholdValue.WriteFile();
                }
            } catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
                throw ex;
            }

            // Reached only on success.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip);
        }

        /// <summary>
        /// メールレポート有効取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public bool getMailReportEnable(string Ip) {
            // enable starts at "OFF", so a missing row or a failed lookup reports false.
            bool render = false;
            string enable = "OFF";
            try {
                lock (LockObj) {
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        enable = settings.MailReportEnable;
                    }
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }

            // Any value other than exactly "OFF" counts as enabled, and the comparison is
            // case-sensitive. "ON" gives true, but so do "off" and an empty string.
            if (enable != "OFF") {
                render = true;
            }
            return render;
        }

        /// <summary>
        /// メールレポート設定取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public void getMailReportSetting(string Ip, out string[] settings, out int port, out string interval, out string mailPasswordEnable) {
            // Defaults are assigned first, so every out value is set even on failure: four null
            // slots, port 0, an empty interval and "ON" for the password flag.
            settings = new string[4];
            port = 0;
            interval = "";
            mailPasswordEnable = "ON";
            try {
                lock (LockObj) {
                    DtThresholdSettingRow rowsetting = DtThresholdSetting.FindByHvmIp(Ip);
                    if (rowsetting != null) {
                        // Slot order is address, server, user ID, then password, which is the same
                        // order setMailReportSetting reads.
                        settings[0] = rowsetting.MailAddress;
                        settings[1] = rowsetting.MailServer;
                        settings[2] = rowsetting.MailUserID;
                        string pass = "";
                        // The password is stored encrypted and is decrypted only when non-empty.
                        // An empty or null stored value comes back as an empty string without
                        // calling Decrypt.
                        if (!string.IsNullOrEmpty(rowsetting.MailPassword)) {
                            pass = VirtSecurityTripleDES.Decrypt(rowsetting.MailPassword);
                        }
                        settings[3] = pass;
                        port = rowsetting.MailPort;
                        interval = rowsetting.MailInterval;
                        mailPasswordEnable = rowsetting.MailPasswordEnable;
                    } else {
                        // With no row, the slots become empty strings, while port, interval and
                        // the password flag keep their defaults.
                        settings[0] = "";
                        settings[1] = "";
                        settings[2] = "";
                        settings[3] = "";
                    }
                }
            } catch (System.Exception ex) {
                // Errors are logged and swallowed. If Decrypt throws, slots 0 to 2 already hold
                // the row's values and slot 3 stays null.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
        }

        /// <summary>
        /// メールレポート有効設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="Enable">メールレポート有効</param>
        /// <exception cref="ビジネスクラスの設定に失敗した場合">は、エラー</exception>
        public void setMailReportEnable(string Ip, string Enable) {
            // Writes the flag that getMailReportEnable tests; storing anything but "OFF" makes
            // that getter return true. WriteFile runs even when no row matches.
            try {
                lock (LockObj) {
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        settings.MailReportEnable = Enable;
                    }
                    DtThresholdSetting.WriteFile();
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " Enable : " + Enable);
                throw ex;
            }

            // Reached only on success.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " Enable : " + Enable);
        }

        /// <summary>
        /// メールレポート設定設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="settings">メール設定情報</param>
        public void setMailReportSetting(string Ip, string[] settings, int port, string interval, string mailPasswordEnable) {
            // settings must hold four items in the order address, server, user ID, password. The
            // password goes through VirtSecurityTripleDES.Encrypt before it is stored, and
            // getMailReportSetting decrypts it on the way back.
            try {
                lock (LockObj) {
                    DtThresholdSettingRow rowsetting = DtThresholdSetting.FindByHvmIp(Ip);
                    if (rowsetting != null) {
                        rowsetting.MailAddress = settings[0];
                        rowsetting.MailServer = settings[1];
                        rowsetting.MailUserID = settings[2];
                        rowsetting.MailPasswordEnable = mailPasswordEnable;
                        // Encrypt is called on every save, whatever settings[3] holds.
                        string pass = VirtSecurityTripleDES.Encrypt(settings[3]);
                        rowsetting.MailPassword = pass;
                        rowsetting.MailPort = port;
                        rowsetting.MailInterval = interval;
                    }
                    DtThresholdSetting.WriteFile();
                }
            } catch (System.Exception ex) {
                // The log text includes the address, server and port but leaves out settings[3],
                // the password.
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " MailAddr :" + settings[0] + " MailServer :" + settings[1] + " MailPort :" + port);
                throw ex;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " MailAddr :" + settings[0] + " MailServer :" + settings[1] + " MailPort :" + port);
        }

        /// <summary>
        /// 閾値機能モード取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public int getThresholdMode(string Ip) {
            // Returns 0 when the IP has no setting row or the lookup fails.
            int mode = 0;
            try {
                lock (LockObj) {
                    DtThresholdSettingRow settings = DtThresholdSetting.FindByHvmIp(Ip);
                    if (settings != null) {
                        mode = settings.ThresholdMode;
                    }
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
            return mode;
        }

        /// <summary>
        /// 監視モード取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public string getMonitoringMode(string Ip) {
            // Returns an empty string when the IP has no DtHvmInfo row or the lookup throws, so a
            // caller cannot tell a missing HVM from an empty stored mode.
            string mode = "";
            try {
                lock (LockObj) {
                    DtHvmInfoRow hvmrow = DtHvmInfo.FindByHvmIP(Ip);
                    if (hvmrow != null) {
                        mode = hvmrow.MonitoringMode;
                    }
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }
            return mode;
        }
        /// <summary>
        /// 監視モード設定
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public void setMonitoringMode(string Ip, string mode) {
            // Sets the mode that getMonitoringMode reads, and writes the DtHvmInfo table even when
            // no row matches.
            try {
                lock (LockObj) {
                    DtHvmInfoRow hvmrow = DtHvmInfo.FindByHvmIP(Ip);
                    if (hvmrow != null) {
                        hvmrow.MonitoringMode = mode;
                    }

                    DtHvmInfo.WriteFile();
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " mode : " + mode);
                throw ex;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " mode : " + mode);
        }

        /// <summary>
        /// 閾値設定変更取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        public bool getThresholdUpdate(string Ip) {
            // Reads the flag from the HVM's DtHvmStatus row, not from the threshold tables. It
            // returns false when there is no row or on error.
            bool update = false;
            try {
                lock (LockObj) {
                    DtHvmStatusRow settings = DtHvmStatus.FindByHvmIP(Ip);
                    if (settings != null) {
                        update = settings.ThresholdUpdate;
                    }
                }
            } catch (System.Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip);
            }

            return update;
        }

        /// <summary>
        /// 閾値変更を通知
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="update">更新したかどうか(true:更新した/false:更新していない)</param>
        public void setThresholdUpdate(string Ip, bool update) {
            // Sets the flag that getThresholdUpdate reads, on the same DtHvmStatus row. Unlike the
            // other setters, a failure here is only logged and not rethrown, so the caller cannot
            // tell a failed write from a successful one.
            try {
                lock (LockObj) {
                    DtHvmStatusRow settings = DtHvmStatus.FindByHvmIP(Ip);
                    if (settings != null) {
                        settings.ThresholdUpdate = update;
                    }
                    DtHvmStatus.WriteFile();
                }
            } catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "HvmIp = " + Ip + " update: " + update);
            }

            // Also runs after the catch, so the info entry is written even when the update failed.
            InfoTrace(VirtLog._FncLine(), "HvmIp = " + Ip + " update: " + update);
        }
    }
}
