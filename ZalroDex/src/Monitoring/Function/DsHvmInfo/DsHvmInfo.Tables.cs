/*
 * Keeps the registry of monitored HVMs as a typed DataSet of four tables, each saved as its own
 * XML file in DataFolder. Three tables are keyed by HVM IP: info, status and threshold settings.
 * The threshold-value table is keyed by IP plus threshold name. The constructor builds and loads
 * every table. The registration methods then change rows under LockObj and rewrite the affected
 * files at once through WriteTableFile, which commits changes and writes each table with its
 * schema. Typed row classes expose every column as a cast property, and the primary keys declared
 * in each InitClass are what make the FindBy lookups work. Registering an HVM creates its info,
 * status, settings and two physical threshold rows; removing it deletes only the info and status
 * rows.
 */
using System;
using System.Data;
using System.IO;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.DsHvmInfo {

    /// <summary>
    /// The tables of DsHvmInfo: one XML file per table in the HvmInfo data folder beside the program (..\\HvmInfo),
    /// read when the DataSet is made and rewritten by each table's WriteFile.
    /// </summary>
    public partial class DsHvmInfo {

        /// <summary>物理閾値名 (0:使用率, 1:不足)</summary>
        public static readonly string[] PHY_THRESHOLD_NAME = new string[] { "PhysicalCpu", "PhysicalCpuInsuff" };
        /// <summary>論理閾値名 (LPARnn / Groupnn を後ろに付ける)</summary>
        public static readonly string[] LOG_THRESHOLD_NAME = new string[] { "LogicalCpuService", "LogicalCpuSystem", "LogicalCpuInsuff" };

        /// <summary>各リソースの有効無効の並び</summary>
        public enum LogicalResourceName {
            /// <summary>
            /// Each value is fixed explicitly, so a member keeps its number even if members are
            /// reordered or new ones are inserted.
            /// </summary>
            PhyCpuUsed = 0,
            PhyCpuInsufficient = 1,
            LogCpuService = 2,
            LogCpuIdle = 3,
            LogCpuInsufficient = 4
        }

        /// <summary>
        /// These four fields are set once in the constructor. The properties below return them
        /// without ever replacing them.
        /// </summary>
        private DtHvmInfoDataTable tableDtHvmInfo;
        private DtHvmStatusDataTable tableDtHvmStatus;
        private DtThresholdSettingDataTable tableDtThresholdSetting;
        private DtThresholdValueDataTable tableDtThresholdValue;

        public DtHvmInfoDataTable DtHvmInfo {
            get {
                return this.tableDtHvmInfo;
            }
        }

        public DtHvmStatusDataTable DtHvmStatus {
            get {
                return this.tableDtHvmStatus;
            }
        }

        public DtThresholdSettingDataTable DtThresholdSetting {
            get {
                return this.tableDtThresholdSetting;
            }
        }

        public DtThresholdValueDataTable DtThresholdValue {
            get {
                return this.tableDtThresholdValue;
            }
        }

        /// <summary>データフォルダ (..\HvmInfo)</summary>
        public static string DataFolder = VirtLib.GetFullPathByExeDir("\\..\\HvmInfo");

        public DsHvmInfo() {
            this.DataSetName = "DsHvmInfo";
            // For each table the order is the same: create it, add it to this DataSet's Tables,
            // then load it from its file. A missing file leaves that table empty; an exception
            // from ReadXml aborts construction.
            this.tableDtHvmInfo = new DtHvmInfoDataTable();
            this.Tables.Add(this.tableDtHvmInfo);
            this.tableDtHvmInfo.ReadFile();
            this.tableDtHvmStatus = new DtHvmStatusDataTable();
            this.Tables.Add(this.tableDtHvmStatus);
            this.tableDtHvmStatus.ReadFile();
            this.tableDtThresholdSetting = new DtThresholdSettingDataTable();
            this.Tables.Add(this.tableDtThresholdSetting);
            this.tableDtThresholdSetting.ReadFile();
            this.tableDtThresholdValue = new DtThresholdValueDataTable();
            this.Tables.Add(this.tableDtThresholdValue);
            // After this last load, all four tables are ready. Nothing here cross-checks that the
            // tables hold matching IPs.
            this.tableDtThresholdValue.ReadFile();
        }


        /// <summary>
        /// 監視対象HVMの登録 (HVM情報、状態、閾値設定、物理閾値の既定値)
        /// </summary>
        public void AddHvmInfo(string Ip, string Name, string MonitoringMode, string LogDir) {
            try {
                lock (LockObj) {
                    // The Find guard stops a second call for the same IP from adding a duplicate
                    // key, which Rows.Add would reject with ConstraintException. An existing row
                    // is left unchanged, so a new Name or LogDir is not applied to it.
                    if (DtHvmInfo.FindByHvmIP(Ip) == null) {
                        DtHvmInfoRow row = DtHvmInfo.NewDtHvmInfoRow();
                        row.HvmIP = Ip;
                        row.HvmName = Name;
                        // View name and log folder name both start equal to Name. Columns not set
                        // here take their DefaultValue, for example Interval 5 and "OFF" for the
                        // string switches.
                        row.HvmViewName = Name;
                        row.HvmLogFolderName = Name;
                        row.LogDir = LogDir;
                        row.MonitoringMode = MonitoringMode;
                        DtHvmInfo.AddDtHvmInfoRow(row);
                    }
                    // Each table's file is rewritten even when its row already existed. The files
                    // are saved one at a time, so an exception partway through leaves the earlier
                    // files already written.
                    DtHvmInfo.WriteFile();
                    if (DtHvmStatus.FindByHvmIP(Ip) == null) {
                        DtHvmStatusRow st = DtHvmStatus.NewDtHvmStatusRow();
                        // Only the key is set. MonitorStatus gets "", StartTime and LastUpdate get
                        // "-", and ThresholdUpdate gets false from the column defaults.
                        st.HvmIP = Ip;
                        DtHvmStatus.AddDtHvmStatusRow(st);
                    }
                    DtHvmStatus.WriteFile();
                    if (DtThresholdSetting.FindByHvmIp(Ip) == null) {
                        DtThresholdSettingRow ts = DtThresholdSetting.NewDtThresholdSettingRow();
                        // Only the key is set. ThresholdMode 0, ThresholdCount 1, every threshold
                        // switch "OFF", MailPort 25 and MailPasswordEnable "ON" all come from
                        // column defaults.
                        ts.HvmIp = Ip;
                        DtThresholdSetting.AddDtThresholdSettingRow(ts);
                    }
                    DtThresholdSetting.WriteFile();
                    // phyDefault[i] holds First and Second for PHY_THRESHOLD_NAME[i]. Index 0
                    // gives "PhysicalCpu" with "80"/"95"; index 1 gives "PhysicalCpuInsuff" with
                    // "160"/"190". No logical threshold rows are created here.
                    string[][] phyDefault = new string[][] { new string[] { "80", "95" }, new string[] { "160", "190" } };
                    for (int i = 0; i < PHY_THRESHOLD_NAME.Length; i++) {
                        // The lookup uses the composite key (IP, name), so a threshold value that
                        // already exists keeps its stored First and Second.
                        if (DtThresholdValue.FindByHvmIPName(Ip, PHY_THRESHOLD_NAME[i]) == null) {
                            DtThresholdValueRow tv = DtThresholdValue.NewDtThresholdValueRow();
                            tv.HvmIP = Ip;
                            tv.Name = PHY_THRESHOLD_NAME[i];
                            tv.First = phyDefault[i][0];
                            tv.Second = phyDefault[i][1];
                            DtThresholdValue.AddDtThresholdValueRow(tv);
                        }
                    }
                    // All four files have been written by this point; the lock is released only
                    // after the last one.
                    DtThresholdValue.WriteFile();
                }
            } catch (Exception e) {
                // The IP and name are logged with the exception before it is rethrown. The info
                // trace below runs only after every step has succeeded.
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " Name = " + Name);
                throw e;
            }
            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + Name);
        }

        /// <summary>
        /// 監視対象HVMの削除 (HVM情報と状態。閾値は deleteThoresholdSetting ほか)
        /// </summary>
        public void RemoveHvmInfo(string Ip) {
            try {
                lock (LockObj) {
                    // Only the info and status rows are removed. Threshold setting and value rows
                    // for this IP stay in their tables and in their files.
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    if (row != null) {
                        DtHvmInfo.RemoveDtHvmInfoRow(row);
                    }
                    // Both files are rewritten even when the IP was not registered, so calling
                    // this for an unknown IP still saves the current contents.
                    DtHvmInfo.WriteFile();
                    DtHvmStatusRow st = DtHvmStatus.FindByHvmIP(Ip);
                    if (st != null) {
                        DtHvmStatus.RemoveDtHvmStatusRow(st);
                    }
                    DtHvmStatus.WriteFile();
                }
            } catch (Exception e) {
                // Logged with the IP, then rethrown. The trace below is skipped on failure.
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
                throw e;
            }
            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip);
        }

        /// <summary>
        /// 登録済みか
        /// </summary>
        public bool IsHvmRegisted(string Ip) {
            // Registration is judged by the DtHvmInfo table alone. A leftover status or threshold
            // row does not count.
            lock (LockObj) {
                return DtHvmInfo.FindByHvmIP(Ip) != null;
            }
        }

        /// <summary>
        /// 表示HVM名セット
        /// </summary>
        public void SetViewHvmName(string Ip, string Name) {
            lock (LockObj) {
                // An unknown IP changes nothing, but the file is still rewritten and the trace
                // below is still logged.
                DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                if (row != null) {
                    row.HvmViewName = Name;
                }
                DtHvmInfo.WriteFile();
            }
            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + Name);
        }

        /// <summary>
        /// 表示HVM名取得
        /// </summary>
        public string GetViewHvmName(string Ip) {
            lock (LockObj) {
                DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                // Returns "" for an unregistered IP, which is the same value a registered HVM gets
                // when its view name is empty.
                return (row != null) ? row.HvmViewName : "";
            }
        }

        /// <summary>
        /// HVM情報一覧の写し
        /// </summary>
        public System.Data.DataTable GetHvmInfoCopy() {
            lock (LockObj) {
                // Copy duplicates both the structure and the rows while the lock is held. The
                // caller can then read or change the result without touching the shared table.
                return DtHvmInfo.Copy();
            }
        }

        /// <summary>
        /// DtHvmInfoの保存
        /// </summary>
        public void SaveDtHvmInfo() {
            // Saves the rows currently in memory. WriteTableFile also commits pending changes, so
            // edits made directly on DtHvmInfo rows become Unchanged once they are saved.
            DtHvmInfo.WriteFile();
        }

        /// <summary>
        /// 設定変更のトレース
        /// </summary>
        private static void InfoTrace(string fncLine, string message) {
            // Writes an Info-level trace as the function/line text, one space, then the message.
            VirtLog.MdaTrace(LogLevel.Info, fncLine + " " + message);
        }

        private static void ReadTableFile(DataTable table) {
            // The file name is built from TableName alone, so each table owns exactly one file in
            // DataFolder.
            string path = Path.Combine(DataFolder, table.TableName + ".xml");
            // A missing file is not an error; the table simply keeps what it had, which is nothing
            // right after construction.
            if (File.Exists(path)) {
                table.ReadXml(path);
                // AcceptChanges marks the loaded rows Unchanged, so they are not counted as
                // pending additions.
                table.AcceptChanges();
            }
        }

        private static void WriteTableFile(DataTable table) {
            // The folder is created on the first save if it does not exist yet.
            if (!Directory.Exists(DataFolder)) {
                Directory.CreateDirectory(DataFolder);
            }
            // Commits every pending edit before writing. Rows marked with Delete leave the table
            // at this point, and each remaining row becomes Unchanged.
            table.AcceptChanges();
            // WriteSchema puts the table schema in the file ahead of the rows. Because the path
            // comes from TableName, renaming a table changes which file it reads and writes.
            table.WriteXml(Path.Combine(DataFolder, table.TableName + ".xml"), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Handler signature for DtHvmInfo row-change notifications. The row and action travel in
        /// DtHvmInfoRowChangeEvent.
        /// </summary>
        public delegate void DtHvmInfoRowChangeEventHandler(object sender, DtHvmInfoRowChangeEvent e);

        public partial class DtHvmInfoDataTable {

            /// <summary>
            /// Looks each column up by name in the table's own Columns, so a cloned table's fields
            /// point at the clone's columns rather than the original's. Every name here must match
            /// the one given in InitClass.
            /// </summary>
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnHvmName = base.Columns["HvmName"];
                this.columnHvmViewName = base.Columns["HvmViewName"];
                this.columnHvmLogFolderName = base.Columns["HvmLogFolderName"];
                this.columnInterval = base.Columns["Interval"];
                this.columnLogAutoClearEnable = base.Columns["LogAutoClearEnable"];
                this.columnLogAutoClearInterval = base.Columns["LogAutoClearInterval"];
                this.columnLogAutoClearMode = base.Columns["LogAutoClearMode"];
                this.columnLogDir = base.Columns["LogDir"];
                this.columnLogAutoBackUpEnable = base.Columns["LogAutoBackUpEnable"];
                this.columnLogAutoBackUpInterval = base.Columns["LogAutoBackUpInterval"];
                this.columnLogAutoBackUpPath = base.Columns["LogAutoBackUpPath"];
                this.columnLogAutoBackUpAndClearEnable = base.Columns["LogAutoBackUpAndClearEnable"];
                this.columnLogAutoBackUpStartTime = base.Columns["LogAutoBackUpStartTime"];
                this.columnLogAutoBackUpLogStartTime = base.Columns["LogAutoBackUpLogStartTime"];
                this.columnLogAutoBackUpTargetTime = base.Columns["LogAutoBackUpTargetTime"];
                this.columnLogAutoBackUpMode = base.Columns["LogAutoBackUpMode"];
                this.columnLogAutoBackUpTarget = base.Columns["LogAutoBackUpTarget"];
                this.columnLogAutoBackUpFormat = base.Columns["LogAutoBackUpFormat"];
                this.columnLogAutoBackUpFileType = base.Columns["LogAutoBackUpFileType"];
                this.columnLogAutoBackUpAdition = base.Columns["LogAutoBackUpAdition"];
                this.columnLogAutoBackUpColumn = base.Columns["LogAutoBackUpColumn"];
                this.columnLogAutoBackUpSecond = base.Columns["LogAutoBackUpSecond"];
                this.columnLogAutoAverageEnable = base.Columns["LogAutoAverageEnable"];
                this.columnLogAutoAverageTime = base.Columns["LogAutoAverageTime"];
                this.columnMonitoringMode = base.Columns["MonitoringMode"];
                this.columnThresholdEnable = base.Columns["ThresholdEnable"];
                this.columnLogPhyCpuEnable = base.Columns["LogPhyCpuEnable"];
            }

            private void InitClass() {
                // HvmIP has no default. At the end of InitClass it becomes the non-null primary
                // key.
                this.columnHvmIP = new DataColumn("HvmIP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnHvmName = new DataColumn("HvmName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmName);
                this.columnHvmName.DefaultValue = ((string)(""));
                this.columnHvmViewName = new DataColumn("HvmViewName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmViewName);
                this.columnHvmViewName.DefaultValue = ((string)(""));
                this.columnHvmLogFolderName = new DataColumn("HvmLogFolderName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmLogFolderName);
                this.columnHvmLogFolderName.DefaultValue = ((string)(""));
                this.columnInterval = new DataColumn("Interval", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInterval);
                // Interval is an int column defaulting to 5; LogAutoClearInterval,
                // LogAutoBackUpInterval, LogAutoBackUpMode and LogAutoBackUpTarget are also ints
                // and default to 0.
                this.columnInterval.DefaultValue = ((int)(5));
                this.columnLogAutoClearEnable = new DataColumn("LogAutoClearEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoClearEnable);
                // The enable switches in this table are strings holding "OFF" by default, not
                // bools. Code comparing them must use the same string value.
                this.columnLogAutoClearEnable.DefaultValue = ((string)("OFF"));
                this.columnLogAutoClearInterval = new DataColumn("LogAutoClearInterval", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoClearInterval);
                this.columnLogAutoClearInterval.DefaultValue = ((int)(0));
                this.columnLogAutoClearMode = new DataColumn("LogAutoClearMode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoClearMode);
                this.columnLogAutoClearMode.DefaultValue = ((string)(""));
                this.columnLogDir = new DataColumn("LogDir", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogDir);
                this.columnLogDir.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpEnable = new DataColumn("LogAutoBackUpEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpEnable);
                this.columnLogAutoBackUpEnable.DefaultValue = ((string)("OFF"));
                this.columnLogAutoBackUpInterval = new DataColumn("LogAutoBackUpInterval", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpInterval);
                this.columnLogAutoBackUpInterval.DefaultValue = ((int)(0));
                this.columnLogAutoBackUpPath = new DataColumn("LogAutoBackUpPath", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpPath);
                this.columnLogAutoBackUpPath.DefaultValue = ((string)(""));
                // One of the three bool columns in this table; it defaults to false.
                this.columnLogAutoBackUpAndClearEnable = new DataColumn("LogAutoBackUpAndClearEnable", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpAndClearEnable);
                this.columnLogAutoBackUpAndClearEnable.DefaultValue = ((bool)(false));
                this.columnLogAutoBackUpStartTime = new DataColumn("LogAutoBackUpStartTime", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpStartTime);
                this.columnLogAutoBackUpStartTime.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpLogStartTime = new DataColumn("LogAutoBackUpLogStartTime", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpLogStartTime);
                this.columnLogAutoBackUpLogStartTime.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpTargetTime = new DataColumn("LogAutoBackUpTargetTime", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpTargetTime);
                this.columnLogAutoBackUpTargetTime.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpMode = new DataColumn("LogAutoBackUpMode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpMode);
                this.columnLogAutoBackUpMode.DefaultValue = ((int)(0));
                this.columnLogAutoBackUpTarget = new DataColumn("LogAutoBackUpTarget", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpTarget);
                this.columnLogAutoBackUpTarget.DefaultValue = ((int)(0));
                this.columnLogAutoBackUpFormat = new DataColumn("LogAutoBackUpFormat", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpFormat);
                this.columnLogAutoBackUpFormat.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpFileType = new DataColumn("LogAutoBackUpFileType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpFileType);
                this.columnLogAutoBackUpFileType.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpAdition = new DataColumn("LogAutoBackUpAdition", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpAdition);
                this.columnLogAutoBackUpAdition.DefaultValue = ((string)(""));
                this.columnLogAutoBackUpColumn = new DataColumn("LogAutoBackUpColumn", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpColumn);
                // These two bool columns default to true, unlike every other switch in the table.
                this.columnLogAutoBackUpColumn.DefaultValue = ((bool)(true));
                this.columnLogAutoBackUpSecond = new DataColumn("LogAutoBackUpSecond", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoBackUpSecond);
                this.columnLogAutoBackUpSecond.DefaultValue = ((bool)(true));
                this.columnLogAutoAverageEnable = new DataColumn("LogAutoAverageEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoAverageEnable);
                this.columnLogAutoAverageEnable.DefaultValue = ((string)("OFF"));
                this.columnLogAutoAverageTime = new DataColumn("LogAutoAverageTime", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogAutoAverageTime);
                this.columnLogAutoAverageTime.DefaultValue = ((string)(""));
                this.columnMonitoringMode = new DataColumn("MonitoringMode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMonitoringMode);
                this.columnMonitoringMode.DefaultValue = ((string)(""));
                this.columnThresholdEnable = new DataColumn("ThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnThresholdEnable);
                this.columnThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnLogPhyCpuEnable = new DataColumn("LogPhyCpuEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogPhyCpuEnable);
                this.columnLogPhyCpuEnable.DefaultValue = ((string)("OFF"));
                // The final true argument makes HvmIP the primary key. Rows.Find in FindByHvmIP
                // depends on this and throws MissingPrimaryKeyException without a key. A duplicate
                // IP makes Rows.Add throw ConstraintException.
                this.Constraints.Add(new UniqueConstraint("DtHvmInfoKey", new DataColumn[] {this.columnHvmIP}, true));
                this.columnHvmIP.AllowDBNull = false;
            }

            public DtHvmInfoRow NewDtHvmInfoRow() {
                // NewRow returns a DtHvmInfoRow because NewRowFromBuilder is overridden below. The
                // row is detached and filled with column defaults until it is passed to
                // AddDtHvmInfoRow.
                return ((DtHvmInfoRow)(this.NewRow()));
            }

            public void AddDtHvmInfoRow(DtHvmInfoRow row) {
                // Adding checks the primary key, so the row's HvmIP must be set and unused first.
                this.Rows.Add(row);
            }

            public void RemoveDtHvmInfoRow(DtHvmInfoRow row) {
                // Rows.Remove takes the row out of the collection at once rather than marking it
                // Deleted, so it is absent from the next saved file.
                this.Rows.Remove(row);
            }

            public DtHvmInfoRow FindByHvmIP(string HvmIP) {
                // Takes a single key value and returns null when no row has that IP.
                return ((DtHvmInfoRow)(this.Rows.Find(new object[] {HvmIP})));
            }

            public override DataTable Clone() {
                // base.Clone copies the schema without any rows. InitVars then binds this class's
                // column fields to the clone's columns.
                DtHvmInfoDataTable cln = ((DtHvmInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                // Lets base operations such as Clone and Copy build this typed table instead of a
                // plain DataTable.
                return new DtHvmInfoDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every row the table creates, including rows loaded by ReadXml, a
                // DtHvmInfoRow, so the casts in NewDtHvmInfoRow and FindByHvmIP hold.
                return new DtHvmInfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DtHvmInfoRow);
            }

            /// <summary>ファイル読込</summary>
            public void ReadFile() {
                // Reading and writing go through the shared static helpers, so every table uses
                // the same folder and file-naming rule.
                ReadTableFile(this);
            }

            /// <summary>ファイル保存</summary>
            public void WriteFile() {
                WriteTableFile(this);
            }
        }

        public partial class DtHvmInfoRow : DataRow {

            private DtHvmInfoDataTable tableDtHvmInfo;

            internal DtHvmInfoRow(DataRowBuilder rb) : base(rb) {
                // Each row keeps a reference to its typed table so the properties can reach the
                // column objects.
                this.tableDtHvmInfo = ((DtHvmInfoDataTable)(this.Table));
            }

            public string HvmIP {
                get {
                    // Every property casts the stored value directly. A DBNull in the field makes
                    // the getter throw InvalidCastException, and the int and bool getters also
                    // need a value of exactly that type.
                    return ((string)(this[this.tableDtHvmInfo.HvmIPColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.HvmIPColumn] = value;
                }
            }

            public string HvmName {
                get {
                    return ((string)(this[this.tableDtHvmInfo.HvmNameColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.HvmNameColumn] = value;
                }
            }

            public string HvmViewName {
                get {
                    return ((string)(this[this.tableDtHvmInfo.HvmViewNameColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.HvmViewNameColumn] = value;
                }
            }

            public string HvmLogFolderName {
                get {
                    return ((string)(this[this.tableDtHvmInfo.HvmLogFolderNameColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.HvmLogFolderNameColumn] = value;
                }
            }

            public int Interval {
                get {
                    // Cast straight to int. The default of 5 applies only to rows created through
                    // NewRow; rows loaded from a file hold whatever value the file contains.
                    return ((int)(this[this.tableDtHvmInfo.IntervalColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.IntervalColumn] = value;
                }
            }

            public string LogAutoClearEnable {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoClearEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoClearEnableColumn] = value;
                }
            }

            public int LogAutoClearInterval {
                get {
                    return ((int)(this[this.tableDtHvmInfo.LogAutoClearIntervalColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoClearIntervalColumn] = value;
                }
            }

            public string LogAutoClearMode {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoClearModeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoClearModeColumn] = value;
                }
            }

            public string LogDir {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogDirColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogDirColumn] = value;
                }
            }

            public string LogAutoBackUpEnable {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpEnableColumn] = value;
                }
            }

            public int LogAutoBackUpInterval {
                get {
                    return ((int)(this[this.tableDtHvmInfo.LogAutoBackUpIntervalColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpIntervalColumn] = value;
                }
            }

            public string LogAutoBackUpPath {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpPathColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpPathColumn] = value;
                }
            }

            public bool LogAutoBackUpAndClearEnable {
                get {
                    // One of the bool properties. Setting it needs a bool, and reading it needs
                    // the field to hold a bool, not a string such as "OFF".
                    return ((bool)(this[this.tableDtHvmInfo.LogAutoBackUpAndClearEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpAndClearEnableColumn] = value;
                }
            }

            public string LogAutoBackUpStartTime {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpStartTimeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpStartTimeColumn] = value;
                }
            }

            public string LogAutoBackUpLogStartTime {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpLogStartTimeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpLogStartTimeColumn] = value;
                }
            }

            public string LogAutoBackUpTargetTime {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpTargetTimeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpTargetTimeColumn] = value;
                }
            }

            public int LogAutoBackUpMode {
                get {
                    return ((int)(this[this.tableDtHvmInfo.LogAutoBackUpModeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpModeColumn] = value;
                }
            }

            public int LogAutoBackUpTarget {
                get {
                    return ((int)(this[this.tableDtHvmInfo.LogAutoBackUpTargetColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpTargetColumn] = value;
                }
            }

            public string LogAutoBackUpFormat {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpFormatColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpFormatColumn] = value;
                }
            }

            public string LogAutoBackUpFileType {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpFileTypeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpFileTypeColumn] = value;
                }
            }

            public string LogAutoBackUpAdition {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoBackUpAditionColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpAditionColumn] = value;
                }
            }

            public bool LogAutoBackUpColumn {
                get {
                    return ((bool)(this[this.tableDtHvmInfo.LogAutoBackUpColumnColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpColumnColumn] = value;
                }
            }

            public bool LogAutoBackUpSecond {
                get {
                    return ((bool)(this[this.tableDtHvmInfo.LogAutoBackUpSecondColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoBackUpSecondColumn] = value;
                }
            }

            public string LogAutoAverageEnable {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoAverageEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoAverageEnableColumn] = value;
                }
            }

            public string LogAutoAverageTime {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogAutoAverageTimeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogAutoAverageTimeColumn] = value;
                }
            }

            public string MonitoringMode {
                get {
                    // Holds whatever string AddHvmInfo was given as MonitoringMode; nothing here
                    // checks its value.
                    return ((string)(this[this.tableDtHvmInfo.MonitoringModeColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.MonitoringModeColumn] = value;
                }
            }

            public string ThresholdEnable {
                get {
                    return ((string)(this[this.tableDtHvmInfo.ThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.ThresholdEnableColumn] = value;
                }
            }

            public string LogPhyCpuEnable {
                get {
                    return ((string)(this[this.tableDtHvmInfo.LogPhyCpuEnableColumn]));
                }
                set {
                    this[this.tableDtHvmInfo.LogPhyCpuEnableColumn] = value;
                }
            }

        }

        /// <summary>
        /// Event arguments that pair a DtHvmInfoRow with the DataRowAction applied to it. Both
        /// values are fixed at construction.
        /// </summary>
        public class DtHvmInfoRowChangeEvent : EventArgs {
            private DtHvmInfoRow eventRow;
            private DataRowAction eventAction;

            public DtHvmInfoRowChangeEvent(DtHvmInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DtHvmInfoRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for DtHvmStatus row changes; its arguments are a
        /// DtHvmStatusRowChangeEvent.
        /// </summary>
        public delegate void DtHvmStatusRowChangeEventHandler(object sender, DtHvmStatusRowChangeEvent e);

        public partial class DtHvmStatusDataTable : TypedTableBase<DtHvmStatusRow> {

            private DataColumn columnHvmIP;
            private DataColumn columnMonitorStatus;
            private DataColumn columnStartTime;
            private DataColumn columnLastUpdate;
            private DataColumn columnThresholdUpdate;

            /// <summary>
            /// Sets the table name first, which also fixes the file name "DtHvmStatus.xml".
            /// BeginInit and EndInit bracket the schema setup done in InitClass.
            /// </summary>
            public DtHvmStatusDataTable() {
                this.TableName = "DtHvmStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            public DataColumn MonitorStatusColumn {
                get {
                    return this.columnMonitorStatus;
                }
            }

            public DataColumn StartTimeColumn {
                get {
                    return this.columnStartTime;
                }
            }

            public DataColumn LastUpdateColumn {
                get {
                    return this.columnLastUpdate;
                }
            }

            public DataColumn ThresholdUpdateColumn {
                get {
                    return this.columnThresholdUpdate;
                }
            }

            /// <summary>
            /// Count mirrors Rows.Count. The indexer below casts Rows[index] and throws
            /// IndexOutOfRangeException outside 0 to Count - 1.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DtHvmStatusRow this[int index] {
                get {
                    return ((DtHvmStatusRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rebinds the five column fields by name after a clone; the names must match InitClass
            /// exactly.
            /// </summary>
            internal void InitVars() {
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnMonitorStatus = base.Columns["MonitorStatus"];
                this.columnStartTime = base.Columns["StartTime"];
                this.columnLastUpdate = base.Columns["LastUpdate"];
                this.columnThresholdUpdate = base.Columns["ThresholdUpdate"];
            }

            private void InitClass() {
                this.columnHvmIP = new DataColumn("HvmIP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnMonitorStatus = new DataColumn("MonitorStatus", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMonitorStatus);
                this.columnMonitorStatus.DefaultValue = ((string)(""));
                this.columnStartTime = new DataColumn("StartTime", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStartTime);
                // StartTime and LastUpdate are strings that read "-" until they are set.
                // ThresholdUpdate is the one bool column in this table and starts false.
                this.columnStartTime.DefaultValue = ((string)("-"));
                this.columnLastUpdate = new DataColumn("LastUpdate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLastUpdate);
                this.columnLastUpdate.DefaultValue = ((string)("-"));
                this.columnThresholdUpdate = new DataColumn("ThresholdUpdate", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnThresholdUpdate);
                this.columnThresholdUpdate.DefaultValue = ((bool)(false));
                // HvmIP is the primary key, so each HVM has at most one status row and FindByHvmIP
                // can use Rows.Find.
                this.Constraints.Add(new UniqueConstraint("DtHvmStatusKey", new DataColumn[] {this.columnHvmIP}, true));
                this.columnHvmIP.AllowDBNull = false;
            }

            public DtHvmStatusRow NewDtHvmStatusRow() {
                // The new row is detached and carries the defaults above until AddDtHvmStatusRow
                // inserts it.
                return ((DtHvmStatusRow)(this.NewRow()));
            }

            public void AddDtHvmStatusRow(DtHvmStatusRow row) {
                this.Rows.Add(row);
            }

            public void RemoveDtHvmStatusRow(DtHvmStatusRow row) {
                // Removes the row from the collection immediately, so the next WriteFile leaves it
                // out.
                this.Rows.Remove(row);
            }

            public DtHvmStatusRow FindByHvmIP(string HvmIP) {
                // Returns null when the IP has no status row.
                return ((DtHvmStatusRow)(this.Rows.Find(new object[] {HvmIP})));
            }

            public override DataTable Clone() {
                // The clone has the schema but no rows; InitVars points its fields at its own
                // columns.
                DtHvmStatusDataTable cln = ((DtHvmStatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                // Used by base Clone/Copy to create this typed table.
                return new DtHvmStatusDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes rows created or loaded by this table DtHvmStatusRow instances, which the
                // typed casts need.
                return new DtHvmStatusRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DtHvmStatusRow);
            }

            /// <summary>ファイル読込</summary>
            public void ReadFile() {
                // Loads "DtHvmStatus.xml" from DataFolder when it exists.
                ReadTableFile(this);
            }

            /// <summary>ファイル保存</summary>
            public void WriteFile() {
                // Commits pending changes and saves "DtHvmStatus.xml" with its schema.
                WriteTableFile(this);
            }
        }

        public partial class DtHvmStatusRow : DataRow {

            private DtHvmStatusDataTable tableDtHvmStatus;

            internal DtHvmStatusRow(DataRowBuilder rb) : base(rb) {
                // Caches the typed table so each property can look up its column.
                this.tableDtHvmStatus = ((DtHvmStatusDataTable)(this.Table));
            }

            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtHvmStatus.HvmIPColumn]));
                }
                set {
                    this[this.tableDtHvmStatus.HvmIPColumn] = value;
                }
            }

            public string MonitorStatus {
                get {
                    // Cast straight to string; a DBNull in the field makes the getter throw
                    // InvalidCastException.
                    return ((string)(this[this.tableDtHvmStatus.MonitorStatusColumn]));
                }
                set {
                    this[this.tableDtHvmStatus.MonitorStatusColumn] = value;
                }
            }

            public string StartTime {
                get {
                    return ((string)(this[this.tableDtHvmStatus.StartTimeColumn]));
                }
                set {
                    this[this.tableDtHvmStatus.StartTimeColumn] = value;
                }
            }

            public string LastUpdate {
                get {
                    return ((string)(this[this.tableDtHvmStatus.LastUpdateColumn]));
                }
                set {
                    this[this.tableDtHvmStatus.LastUpdateColumn] = value;
                }
            }

            public bool ThresholdUpdate {
                get {
                    // Needs a bool in the field; the cast throws on DBNull or on any other type.
                    return ((bool)(this[this.tableDtHvmStatus.ThresholdUpdateColumn]));
                }
                set {
                    this[this.tableDtHvmStatus.ThresholdUpdateColumn] = value;
                }
            }

        }

        /// <summary>
        /// Event arguments pairing a DtHvmStatusRow with its DataRowAction.
        /// </summary>
        public class DtHvmStatusRowChangeEvent : EventArgs {
            private DtHvmStatusRow eventRow;
            private DataRowAction eventAction;

            public DtHvmStatusRowChangeEvent(DtHvmStatusRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DtHvmStatusRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for DtThresholdSetting row changes; the row and action come in
        /// DtThresholdSettingRowChangeEvent.
        /// </summary>
        public delegate void DtThresholdSettingRowChangeEventHandler(object sender, DtThresholdSettingRowChangeEvent e);

        public partial class DtThresholdSettingDataTable : TypedTableBase<DtThresholdSettingRow> {

            /// <summary>
            /// The key field is spelled HvmIp in this table, while the other tables use HvmIP. The
            /// column name, InitVars, InitClass and FindByHvmIp all use this exact spelling.
            /// </summary>
            private DataColumn columnHvmIp;
            private DataColumn columnThresholdMode;
            private DataColumn columnThresholdCount;
            private DataColumn columnPhysicalCpuThresholdEnable;
            private DataColumn columnPhysicalCpuInsuffThresholdEnable;
            private DataColumn columnLogicalCpuServiceThresholdEnable;
            private DataColumn columnLogicalCpuSystemThresholdEnable;
            private DataColumn columnLogicalCpuInsuffThresholdEnable;
            private DataColumn columnGroupUsedThresholdEnable;
            private DataColumn columnGroupSystemThresholdEnable;
            private DataColumn columnGroupInsuffThresholdEnable;
            private DataColumn columnMailReportEnable;
            private DataColumn columnMailAddress;
            private DataColumn columnMailServer;
            private DataColumn columnMailUserID;
            private DataColumn columnMailPassword;
            private DataColumn columnMailPort;
            private DataColumn columnMailInterval;
            private DataColumn columnMailPasswordEnable;

            /// <summary>
            /// The table name fixes the file name "DtThresholdSetting.xml". BeginInit and EndInit
            /// bracket the schema setup in InitClass.
            /// </summary>
            public DtThresholdSettingDataTable() {
                this.TableName = "DtThresholdSetting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn HvmIpColumn {
                get {
                    return this.columnHvmIp;
                }
            }

            public DataColumn ThresholdModeColumn {
                get {
                    return this.columnThresholdMode;
                }
            }

            public DataColumn ThresholdCountColumn {
                get {
                    return this.columnThresholdCount;
                }
            }

            public DataColumn PhysicalCpuThresholdEnableColumn {
                get {
                    return this.columnPhysicalCpuThresholdEnable;
                }
            }

            public DataColumn PhysicalCpuInsuffThresholdEnableColumn {
                get {
                    return this.columnPhysicalCpuInsuffThresholdEnable;
                }
            }

            public DataColumn LogicalCpuServiceThresholdEnableColumn {
                get {
                    return this.columnLogicalCpuServiceThresholdEnable;
                }
            }

            public DataColumn LogicalCpuSystemThresholdEnableColumn {
                get {
                    return this.columnLogicalCpuSystemThresholdEnable;
                }
            }

            public DataColumn LogicalCpuInsuffThresholdEnableColumn {
                get {
                    return this.columnLogicalCpuInsuffThresholdEnable;
                }
            }

            public DataColumn GroupUsedThresholdEnableColumn {
                get {
                    return this.columnGroupUsedThresholdEnable;
                }
            }

            public DataColumn GroupSystemThresholdEnableColumn {
                get {
                    return this.columnGroupSystemThresholdEnable;
                }
            }

            public DataColumn GroupInsuffThresholdEnableColumn {
                get {
                    return this.columnGroupInsuffThresholdEnable;
                }
            }

            public DataColumn MailReportEnableColumn {
                get {
                    return this.columnMailReportEnable;
                }
            }

            public DataColumn MailAddressColumn {
                get {
                    return this.columnMailAddress;
                }
            }

            public DataColumn MailServerColumn {
                get {
                    return this.columnMailServer;
                }
            }

            public DataColumn MailUserIDColumn {
                get {
                    return this.columnMailUserID;
                }
            }

            public DataColumn MailPasswordColumn {
                get {
                    return this.columnMailPassword;
                }
            }

            public DataColumn MailPortColumn {
                get {
                    return this.columnMailPort;
                }
            }

            public DataColumn MailIntervalColumn {
                get {
                    return this.columnMailInterval;
                }
            }

            public DataColumn MailPasswordEnableColumn {
                get {
                    return this.columnMailPasswordEnable;
                }
            }

            /// <summary>
            /// Count mirrors Rows.Count; the indexer below throws IndexOutOfRangeException outside
            /// 0 to Count - 1.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DtThresholdSettingRow this[int index] {
                get {
                    return ((DtThresholdSettingRow)(this.Rows[index]));
                }
            }

            internal void InitVars() {
                // Looks the nineteen columns up by the names InitClass gave them, so a clone's
                // fields refer to the clone's own columns.
                this.columnHvmIp = base.Columns["HvmIp"];
                this.columnThresholdMode = base.Columns["ThresholdMode"];
                this.columnThresholdCount = base.Columns["ThresholdCount"];
                this.columnPhysicalCpuThresholdEnable = base.Columns["PhysicalCpuThresholdEnable"];
                this.columnPhysicalCpuInsuffThresholdEnable = base.Columns["PhysicalCpuInsuffThresholdEnable"];
                this.columnLogicalCpuServiceThresholdEnable = base.Columns["LogicalCpuServiceThresholdEnable"];
                this.columnLogicalCpuSystemThresholdEnable = base.Columns["LogicalCpuSystemThresholdEnable"];
                this.columnLogicalCpuInsuffThresholdEnable = base.Columns["LogicalCpuInsuffThresholdEnable"];
                this.columnGroupUsedThresholdEnable = base.Columns["GroupUsedThresholdEnable"];
                this.columnGroupSystemThresholdEnable = base.Columns["GroupSystemThresholdEnable"];
                this.columnGroupInsuffThresholdEnable = base.Columns["GroupInsuffThresholdEnable"];
                this.columnMailReportEnable = base.Columns["MailReportEnable"];
                this.columnMailAddress = base.Columns["MailAddress"];
                this.columnMailServer = base.Columns["MailServer"];
                this.columnMailUserID = base.Columns["MailUserID"];
                this.columnMailPassword = base.Columns["MailPassword"];
                this.columnMailPort = base.Columns["MailPort"];
                this.columnMailInterval = base.Columns["MailInterval"];
                this.columnMailPasswordEnable = base.Columns["MailPasswordEnable"];
            }

            private void InitClass() {
                this.columnHvmIp = new DataColumn("HvmIp", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmIp);
                this.columnThresholdMode = new DataColumn("ThresholdMode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnThresholdMode);
                // ThresholdMode defaults to 0 and ThresholdCount to 1; both are int columns.
                this.columnThresholdMode.DefaultValue = ((int)(0));
                this.columnThresholdCount = new DataColumn("ThresholdCount", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnThresholdCount);
                this.columnThresholdCount.DefaultValue = ((int)(1));
                this.columnPhysicalCpuThresholdEnable = new DataColumn("PhysicalCpuThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhysicalCpuThresholdEnable);
                // All seven threshold switches, physical, logical and group, are strings
                // defaulting to "OFF".
                this.columnPhysicalCpuThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnPhysicalCpuInsuffThresholdEnable = new DataColumn("PhysicalCpuInsuffThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhysicalCpuInsuffThresholdEnable);
                this.columnPhysicalCpuInsuffThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnLogicalCpuServiceThresholdEnable = new DataColumn("LogicalCpuServiceThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogicalCpuServiceThresholdEnable);
                this.columnLogicalCpuServiceThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnLogicalCpuSystemThresholdEnable = new DataColumn("LogicalCpuSystemThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogicalCpuSystemThresholdEnable);
                this.columnLogicalCpuSystemThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnLogicalCpuInsuffThresholdEnable = new DataColumn("LogicalCpuInsuffThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogicalCpuInsuffThresholdEnable);
                this.columnLogicalCpuInsuffThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnGroupUsedThresholdEnable = new DataColumn("GroupUsedThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupUsedThresholdEnable);
                this.columnGroupUsedThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnGroupSystemThresholdEnable = new DataColumn("GroupSystemThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupSystemThresholdEnable);
                this.columnGroupSystemThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnGroupInsuffThresholdEnable = new DataColumn("GroupInsuffThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupInsuffThresholdEnable);
                this.columnGroupInsuffThresholdEnable.DefaultValue = ((string)("OFF"));
                this.columnMailReportEnable = new DataColumn("MailReportEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailReportEnable);
                // The mail report switch is also a string that starts "OFF".
                this.columnMailReportEnable.DefaultValue = ((string)("OFF"));
                this.columnMailAddress = new DataColumn("MailAddress", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailAddress);
                // Address, server, user ID and password are strings defaulting to "".
                this.columnMailAddress.DefaultValue = ((string)(""));
                this.columnMailServer = new DataColumn("MailServer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailServer);
                this.columnMailServer.DefaultValue = ((string)(""));
                this.columnMailUserID = new DataColumn("MailUserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailUserID);
                this.columnMailUserID.DefaultValue = ((string)(""));
                this.columnMailPassword = new DataColumn("MailPassword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailPassword);
                this.columnMailPassword.DefaultValue = ((string)(""));
                this.columnMailPort = new DataColumn("MailPort", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMailPort);
                // MailPort is an int column defaulting to 25. MailInterval, though interval-named,
                // is a string defaulting to "".
                this.columnMailPort.DefaultValue = ((int)(25));
                this.columnMailInterval = new DataColumn("MailInterval", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailInterval);
                this.columnMailInterval.DefaultValue = ((string)(""));
                this.columnMailPasswordEnable = new DataColumn("MailPasswordEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMailPasswordEnable);
                // MailPasswordEnable is the only switch in this table that defaults to "ON".
                this.columnMailPasswordEnable.DefaultValue = ((string)("ON"));
                // HvmIp is the non-null primary key, so there is one settings row per HVM and
                // FindByHvmIp can use Rows.Find.
                this.Constraints.Add(new UniqueConstraint("DtThresholdSettingKey", new DataColumn[] {this.columnHvmIp}, true));
                this.columnHvmIp.AllowDBNull = false;
            }

            public DtThresholdSettingRow NewDtThresholdSettingRow() {
                // Returns a detached DtThresholdSettingRow carrying the defaults above.
                return ((DtThresholdSettingRow)(this.NewRow()));
            }

            public void AddDtThresholdSettingRow(DtThresholdSettingRow row) {
                this.Rows.Add(row);
            }

            public void RemoveDtThresholdSettingRow(DtThresholdSettingRow row) {
                // Removes the row from the collection at once, so the next WriteFile leaves it
                // out.
                this.Rows.Remove(row);
            }

            public DtThresholdSettingRow FindByHvmIp(string HvmIp) {
                // Returns null when no settings row has the IP.
                return ((DtThresholdSettingRow)(this.Rows.Find(new object[] {HvmIp})));
            }

            public override DataTable Clone() {
                // Schema-only copy; InitVars then rebinds the column fields to the copy.
                DtThresholdSettingDataTable cln = ((DtThresholdSettingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                // Used by base Clone/Copy to build this typed table.
                return new DtThresholdSettingDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every row of this table a DtThresholdSettingRow, which the typed casts
                // rely on.
                return new DtThresholdSettingRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DtThresholdSettingRow);
            }

            /// <summary>ファイル読込</summary>
            public void ReadFile() {
                // Loads "DtThresholdSetting.xml" from DataFolder if it exists.
                ReadTableFile(this);
            }

            /// <summary>ファイル保存</summary>
            public void WriteFile() {
                // Commits pending changes and saves "DtThresholdSetting.xml" with its schema.
                WriteTableFile(this);
            }
        }

        public partial class DtThresholdSettingRow : DataRow {

            private DtThresholdSettingDataTable tableDtThresholdSetting;

            internal DtThresholdSettingRow(DataRowBuilder rb) : base(rb) {
                // Caches the typed table for the column lookups in the properties.
                this.tableDtThresholdSetting = ((DtThresholdSettingDataTable)(this.Table));
            }

            public string HvmIp {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.HvmIpColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.HvmIpColumn] = value;
                }
            }

            public int ThresholdMode {
                get {
                    // ThresholdMode and ThresholdCount are read as int; a DBNull or non-int value
                    // in the field makes the cast throw.
                    return ((int)(this[this.tableDtThresholdSetting.ThresholdModeColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.ThresholdModeColumn] = value;
                }
            }

            public int ThresholdCount {
                get {
                    return ((int)(this[this.tableDtThresholdSetting.ThresholdCountColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.ThresholdCountColumn] = value;
                }
            }

            public string PhysicalCpuThresholdEnable {
                get {
                    // The switch properties hold strings such as "OFF"; callers set and compare
                    // the string form.
                    return ((string)(this[this.tableDtThresholdSetting.PhysicalCpuThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.PhysicalCpuThresholdEnableColumn] = value;
                }
            }

            public string PhysicalCpuInsuffThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.PhysicalCpuInsuffThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.PhysicalCpuInsuffThresholdEnableColumn] = value;
                }
            }

            public string LogicalCpuServiceThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.LogicalCpuServiceThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.LogicalCpuServiceThresholdEnableColumn] = value;
                }
            }

            public string LogicalCpuSystemThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.LogicalCpuSystemThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.LogicalCpuSystemThresholdEnableColumn] = value;
                }
            }

            public string LogicalCpuInsuffThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.LogicalCpuInsuffThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.LogicalCpuInsuffThresholdEnableColumn] = value;
                }
            }

            public string GroupUsedThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.GroupUsedThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.GroupUsedThresholdEnableColumn] = value;
                }
            }

            public string GroupSystemThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.GroupSystemThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.GroupSystemThresholdEnableColumn] = value;
                }
            }

            public string GroupInsuffThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.GroupInsuffThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.GroupInsuffThresholdEnableColumn] = value;
                }
            }

            public string MailReportEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailReportEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailReportEnableColumn] = value;
                }
            }

            public string MailAddress {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailAddressColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailAddressColumn] = value;
                }
            }

            public string MailServer {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailServerColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailServerColumn] = value;
                }
            }

            public string MailUserID {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailUserIDColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailUserIDColumn] = value;
                }
            }

            public string MailPassword {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailPasswordColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailPasswordColumn] = value;
                }
            }

            public int MailPort {
                get {
                    // MailPort is the only int among the mail properties, so its setter needs an
                    // int value.
                    return ((int)(this[this.tableDtThresholdSetting.MailPortColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailPortColumn] = value;
                }
            }

            public string MailInterval {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailIntervalColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailIntervalColumn] = value;
                }
            }

            public string MailPasswordEnable {
                get {
                    return ((string)(this[this.tableDtThresholdSetting.MailPasswordEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdSetting.MailPasswordEnableColumn] = value;
                }
            }

        }

        /// <summary>
        /// Event arguments pairing a DtThresholdSettingRow with its DataRowAction.
        /// </summary>
        public class DtThresholdSettingRowChangeEvent : EventArgs {
            private DtThresholdSettingRow eventRow;
            private DataRowAction eventAction;

            public DtThresholdSettingRowChangeEvent(DtThresholdSettingRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DtThresholdSettingRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for DtThresholdValue row changes; the row and action come in
        /// DtThresholdValueRowChangeEvent.
        /// </summary>
        public delegate void DtThresholdValueRowChangeEventHandler(object sender, DtThresholdValueRowChangeEvent e);

        public partial class DtThresholdValueDataTable : TypedTableBase<DtThresholdValueRow> {

            private DataColumn columnHvmIP;
            private DataColumn columnName;
            private DataColumn columnFirst;
            private DataColumn columnSecond;
            private DataColumn columnLparThresholdEnable;

            /// <summary>
            /// The table name fixes the file name "DtThresholdValue.xml"; BeginInit and EndInit
            /// bracket InitClass.
            /// </summary>
            public DtThresholdValueDataTable() {
                this.TableName = "DtThresholdValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn FirstColumn {
                get {
                    return this.columnFirst;
                }
            }

            public DataColumn SecondColumn {
                get {
                    return this.columnSecond;
                }
            }

            public DataColumn LparThresholdEnableColumn {
                get {
                    return this.columnLparThresholdEnable;
                }
            }

            /// <summary>
            /// Count mirrors Rows.Count; the indexer below throws IndexOutOfRangeException outside
            /// 0 to Count - 1.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DtThresholdValueRow this[int index] {
                get {
                    return ((DtThresholdValueRow)(this.Rows[index]));
                }
            }

            internal void InitVars() {
                // Rebinds the five column fields by name after a clone.
                this.columnHvmIP = base.Columns["HvmIP"];
                this.columnName = base.Columns["Name"];
                this.columnFirst = base.Columns["First"];
                this.columnSecond = base.Columns["Second"];
                this.columnLparThresholdEnable = base.Columns["LparThresholdEnable"];
            }

            private void InitClass() {
                this.columnHvmIP = new DataColumn("HvmIP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnFirst = new DataColumn("First", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFirst);
                // First and Second are strings defaulting to "80" and "95", the same pair
                // AddHvmInfo writes for "PhysicalCpu". AddHvmInfo sets both explicitly anyway, so
                // changing these defaults does not change its rows.
                this.columnFirst.DefaultValue = ((string)("80"));
                this.columnSecond = new DataColumn("Second", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSecond);
                this.columnSecond.DefaultValue = ((string)("95"));
                this.columnLparThresholdEnable = new DataColumn("LparThresholdEnable", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLparThresholdEnable);
                // LparThresholdEnable is a string switch defaulting to "OFF"; AddHvmInfo leaves it
                // at that default.
                this.columnLparThresholdEnable.DefaultValue = ((string)("OFF"));
                // The primary key is the pair (HvmIP, Name), so an HVM has at most one row per
                // threshold name. FindByHvmIPName must pass the values in that same order.
                this.Constraints.Add(new UniqueConstraint("DtThresholdValueKey", new DataColumn[] {this.columnHvmIP, this.columnName}, true));
                this.columnHvmIP.AllowDBNull = false;
                // Both key parts must be set before a row is added; a null in either makes
                // Rows.Add fail.
                this.columnName.AllowDBNull = false;
            }

            public DtThresholdValueRow NewDtThresholdValueRow() {
                // Returns a detached DtThresholdValueRow with First "80", Second "95" and
                // LparThresholdEnable "OFF" until changed.
                return ((DtThresholdValueRow)(this.NewRow()));
            }

            public void AddDtThresholdValueRow(DtThresholdValueRow row) {
                this.Rows.Add(row);
            }

            public void RemoveDtThresholdValueRow(DtThresholdValueRow row) {
                // Removes the row at once, so the next WriteFile leaves it out.
                this.Rows.Remove(row);
            }

            public DtThresholdValueRow FindByHvmIPName(string HvmIP, string Name) {
                // The key array order follows the constraint, IP first and name second. Returns
                // null when the pair is absent.
                return ((DtThresholdValueRow)(this.Rows.Find(new object[] {HvmIP, Name})));
            }

            public override DataTable Clone() {
                // Schema-only copy; InitVars then binds its fields to the copy's columns.
                DtThresholdValueDataTable cln = ((DtThresholdValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                // Used by base Clone/Copy to build this typed table.
                return new DtThresholdValueDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every row of this table a DtThresholdValueRow, so the casts in
                // FindByHvmIPName and the indexer hold.
                return new DtThresholdValueRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DtThresholdValueRow);
            }

            /// <summary>ファイル読込</summary>
            public void ReadFile() {
                // Loads "DtThresholdValue.xml" from DataFolder if the file exists.
                ReadTableFile(this);
            }

            /// <summary>ファイル保存</summary>
            public void WriteFile() {
                // Commits pending changes and saves "DtThresholdValue.xml" with its schema.
                WriteTableFile(this);
            }
        }

        public partial class DtThresholdValueRow : DataRow {

            private DtThresholdValueDataTable tableDtThresholdValue;

            internal DtThresholdValueRow(DataRowBuilder rb) : base(rb) {
                // Caches the typed table so the properties can reach its columns.
                this.tableDtThresholdValue = ((DtThresholdValueDataTable)(this.Table));
            }

            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtThresholdValue.HvmIPColumn]));
                }
                set {
                    this[this.tableDtThresholdValue.HvmIPColumn] = value;
                }
            }

            public string Name {
                get {
                    // Name is one half of the key; changing it on a row in the table is checked
                    // against the (HvmIP, Name) constraint.
                    return ((string)(this[this.tableDtThresholdValue.NameColumn]));
                }
                set {
                    this[this.tableDtThresholdValue.NameColumn] = value;
                }
            }

            public string First {
                get {
                    // Threshold values are read back as strings, exactly as stored; nothing here
                    // parses or range-checks them.
                    return ((string)(this[this.tableDtThresholdValue.FirstColumn]));
                }
                set {
                    this[this.tableDtThresholdValue.FirstColumn] = value;
                }
            }

            public string Second {
                get {
                    return ((string)(this[this.tableDtThresholdValue.SecondColumn]));
                }
                set {
                    this[this.tableDtThresholdValue.SecondColumn] = value;
                }
            }

            public string LparThresholdEnable {
                get {
                    return ((string)(this[this.tableDtThresholdValue.LparThresholdEnableColumn]));
                }
                set {
                    this[this.tableDtThresholdValue.LparThresholdEnableColumn] = value;
                }
            }

        }

        /// <summary>
        /// Event arguments pairing a DtThresholdValueRow with the DataRowAction applied to it; both
        /// are fixed at construction.
        /// </summary>
        public class DtThresholdValueRowChangeEvent : EventArgs {
            private DtThresholdValueRow eventRow;
            private DataRowAction eventAction;

            public DtThresholdValueRowChangeEvent(DtThresholdValueRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DtThresholdValueRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}
