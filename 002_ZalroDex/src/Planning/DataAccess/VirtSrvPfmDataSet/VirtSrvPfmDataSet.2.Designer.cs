namespace ZalroDex.Planning.DataAccess.VirtSrvPfmDataSet {
    // The tables, rows and members of the typed DataSet VirtSrvPfmDataSet (server performance data of a sizing action)
    // that VirtSrvPfmDataSet.Designer.cs uses and does not hold.
    internal partial class VirtSrvPfmDataSet : global::System.Data.DataSet {
        private DtServerInfoDataTable tableDtServerInfo;

        private DtServerStatiImprotDataTable tableDtServerStatiImprot;

        private DtMemPerformDataTable tableDtMemPerform;

        private DtCpuPerformDataTable tableDtCpuPerform;

        private DtNicInfoDataTable tableDtNicInfo;

        private DtNicPerformDataTable tableDtNicPerform;

        private DtSrvGrpDataTable tableDtSrvGrp;

        private DtSrvGrpAllocDataTable tableDtSrvGrpAlloc;

        private DtSizingCondDataTable tableDtSizingCond;

        private DtDskInfoDataTable tableDtDskInfo;

        private DtDskPerformDataTable tableDtDskPerform;

        private DtFsStatiImprotDataTable tableDtFsStatiImprot;

        private DtNicStatiImprotDataTable tableDtNicStatiImprot;

        private DtServerStatiCustomDataTable tableDtServerStatiCustom;

        private DtDskStatiImprotDataTable tableDtDskStatiImprot;

        private DtFsInfoDataTable tableDtFsInfo;

        private DtNicStatiCustomDataTable tableDtNicStatiCustom;

        private DtDskStatiCustomDataTable tableDtDskStatiCustom;

        private DtFsStatiCustomDataTable tableDtFsStatiCustom;

        [global::System.ComponentModel.Browsable(false)]
        public DtServerInfoDataTable DtServerInfo { get { return this.tableDtServerInfo; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtServerStatiImprotDataTable DtServerStatiImprot { get { return this.tableDtServerStatiImprot; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtMemPerformDataTable DtMemPerform { get { return this.tableDtMemPerform; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtCpuPerformDataTable DtCpuPerform { get { return this.tableDtCpuPerform; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtNicInfoDataTable DtNicInfo { get { return this.tableDtNicInfo; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtNicPerformDataTable DtNicPerform { get { return this.tableDtNicPerform; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtSrvGrpDataTable DtSrvGrp { get { return this.tableDtSrvGrp; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtSrvGrpAllocDataTable DtSrvGrpAlloc { get { return this.tableDtSrvGrpAlloc; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtSizingCondDataTable DtSizingCond { get { return this.tableDtSizingCond; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtDskInfoDataTable DtDskInfo { get { return this.tableDtDskInfo; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtDskPerformDataTable DtDskPerform { get { return this.tableDtDskPerform; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtFsStatiImprotDataTable DtFsStatiImprot { get { return this.tableDtFsStatiImprot; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtNicStatiImprotDataTable DtNicStatiImprot { get { return this.tableDtNicStatiImprot; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtServerStatiCustomDataTable DtServerStatiCustom { get { return this.tableDtServerStatiCustom; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtDskStatiImprotDataTable DtDskStatiImprot { get { return this.tableDtDskStatiImprot; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtFsInfoDataTable DtFsInfo { get { return this.tableDtFsInfo; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtNicStatiCustomDataTable DtNicStatiCustom { get { return this.tableDtNicStatiCustom; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtDskStatiCustomDataTable DtDskStatiCustom { get { return this.tableDtDskStatiCustom; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtFsStatiCustomDataTable DtFsStatiCustom { get { return this.tableDtFsStatiCustom; } }

        public VirtSrvPfmDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public override global::System.Data.DataSet Clone() {
            VirtSrvPfmDataSet cln = ((VirtSrvPfmDataSet)(base.Clone()));
            cln.InitVars(true);
            return cln;
        }

        private global::System.Data.DataRelation relationFK_DtNicInfo_DtNicPerform;

        private global::System.Data.DataRelation relationFK_DtServerInfo_DtSrvGrpAlloc;

        private global::System.Data.DataRelation relationFK_DtSrvGrp_DtSrvGrpAlloc;

        private global::System.Data.DataRelation relationFK_DtServerInfo_DtSizingCond;

        private global::System.Data.DataRelation relationFK_DtDskInfo_DtDskPerform;

        private global::System.Data.DataRelation relationFK_DtServerInfo_DtServerStatiCustom;

        private global::System.Data.DataRelation relationDtServerInfo_DtServerStatiImprot;

        private global::System.Data.DataRelation relationDtServerInfo_DtCpuPerform;

        private global::System.Data.DataRelation relationDtServerInfo_DtMemPerform;

        private global::System.Data.DataRelation relationDtServerInfo_DtNicInfo;

        private global::System.Data.DataRelation relationDtServerInfo_DtDskInfo;

        private global::System.Data.DataRelation relationDtServerStatiImprot_DtFsStatiImprot;

        private global::System.Data.DataRelation relationDtServerStatiImprot_DtNicStatiImprot;

        private global::System.Data.DataRelation relationDtServerStatiImprot_DtDskStatiImprot;

        private global::System.Data.DataRelation relationDtServerInfo_DtFsInfo;

        public partial class DtServerInfoDataTable : global::System.Data.TypedTableBase<DtServerInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnServerName;

            private global::System.Data.DataColumn columnOSType;

            private global::System.Data.DataColumn columnCpuName;

            private global::System.Data.DataColumn columnCpuNum;

            private global::System.Data.DataColumn columnCpuGHz;

            private global::System.Data.DataColumn columnMemMb;

            private global::System.Data.DataColumn columnNicNum;

            private global::System.Data.DataColumn columnFsNum;

            private DtServerInfoRowChangeEventHandler mDtServerInfoRowChanging;

            private DtServerInfoRowChangeEventHandler mDtServerInfoRowChanged;

            private DtServerInfoRowChangeEventHandler mDtServerInfoRowDeleting;

            private DtServerInfoRowChangeEventHandler mDtServerInfoRowDeleted;

            public DtServerInfoDataTable() {
                this.TableName = "DtServerInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtServerInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn ServerNameColumn { get { return this.columnServerName; } }

            public global::System.Data.DataColumn OSTypeColumn { get { return this.columnOSType; } }

            public global::System.Data.DataColumn CpuNameColumn { get { return this.columnCpuName; } }

            public global::System.Data.DataColumn CpuNumColumn { get { return this.columnCpuNum; } }

            public global::System.Data.DataColumn CpuGHzColumn { get { return this.columnCpuGHz; } }

            public global::System.Data.DataColumn MemMbColumn { get { return this.columnMemMb; } }

            public global::System.Data.DataColumn NicNumColumn { get { return this.columnNicNum; } }

            public global::System.Data.DataColumn FsNumColumn { get { return this.columnFsNum; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtServerInfoRow this[int index] { get { return ((DtServerInfoRow)(this.Rows[index])); } }

            public event DtServerInfoRowChangeEventHandler DtServerInfoRowChanging { add { this.mDtServerInfoRowChanging += value; } remove { this.mDtServerInfoRowChanging -= value; } }

            public event DtServerInfoRowChangeEventHandler DtServerInfoRowChanged { add { this.mDtServerInfoRowChanged += value; } remove { this.mDtServerInfoRowChanged -= value; } }

            public event DtServerInfoRowChangeEventHandler DtServerInfoRowDeleting { add { this.mDtServerInfoRowDeleting += value; } remove { this.mDtServerInfoRowDeleting -= value; } }

            public event DtServerInfoRowChangeEventHandler DtServerInfoRowDeleted { add { this.mDtServerInfoRowDeleted += value; } remove { this.mDtServerInfoRowDeleted -= value; } }

            public void AddDtServerInfoRow(DtServerInfoRow row) { this.Rows.Add(row); }

            public DtServerInfoRow AddDtServerInfoRow(int IdServer, string ServerName, string OSType, string CpuName, int CpuNum, float CpuGHz, int MemMb, int NicNum, int FsNum) {
                DtServerInfoRow row = ((DtServerInfoRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, ServerName, OSType, CpuName, CpuNum, CpuGHz, MemMb, NicNum, FsNum };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtServerInfoDataTable cln = ((DtServerInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtServerInfoDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnServerName = base.Columns["ServerName"];
                this.columnOSType = base.Columns["OSType"];
                this.columnCpuName = base.Columns["CpuName"];
                this.columnCpuNum = base.Columns["CpuNum"];
                this.columnCpuGHz = base.Columns["CpuGHz"];
                this.columnMemMb = base.Columns["MemMb"];
                this.columnNicNum = base.Columns["NicNum"];
                this.columnFsNum = base.Columns["FsNum"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerName);
                this.columnOSType = new global::System.Data.DataColumn("OSType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOSType);
                this.columnCpuName = new global::System.Data.DataColumn("CpuName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuName);
                this.columnCpuNum = new global::System.Data.DataColumn("CpuNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuNum);
                this.columnCpuGHz = new global::System.Data.DataColumn("CpuGHz", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuGHz);
                this.columnMemMb = new global::System.Data.DataColumn("MemMb", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemMb);
                this.columnNicNum = new global::System.Data.DataColumn("NicNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicNum);
                this.columnFsNum = new global::System.Data.DataColumn("FsNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsNum);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] { this.columnIdServer }, true));
            }

            public DtServerInfoRow NewDtServerInfoRow() { return ((DtServerInfoRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtServerInfoRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtServerInfoRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtServerInfoRowChanged != null)) {
                    this.mDtServerInfoRowChanged(this, new DtServerInfoRowChangeEvent(((DtServerInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtServerInfoRowChanging != null)) {
                    this.mDtServerInfoRowChanging(this, new DtServerInfoRowChangeEvent(((DtServerInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtServerInfoRowDeleted != null)) {
                    this.mDtServerInfoRowDeleted(this, new DtServerInfoRowChangeEvent(((DtServerInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtServerInfoRowDeleting != null)) {
                    this.mDtServerInfoRowDeleting(this, new DtServerInfoRowChangeEvent(((DtServerInfoRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtServerInfoRow(DtServerInfoRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtServerInfoRow : global::System.Data.DataRow {
            private DtServerInfoDataTable tableDtServerInfo;

            internal DtServerInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerInfo = ((DtServerInfoDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtServerInfo.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.IdServerColumn] = value;
                }
            }

            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableDtServerInfo.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ServerName' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.ServerNameColumn] = value;
                }
            }

            public string OSType {
                get {
                    try {
                        return ((string)(this[this.tableDtServerInfo.OSTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'OSType' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.OSTypeColumn] = value;
                }
            }

            public string CpuName {
                get {
                    try {
                        return ((string)(this[this.tableDtServerInfo.CpuNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuName' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.CpuNameColumn] = value;
                }
            }

            public int CpuNum {
                get {
                    try {
                        return ((int)(this[this.tableDtServerInfo.CpuNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuNum' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.CpuNumColumn] = value;
                }
            }

            public float CpuGHz {
                get {
                    try {
                        return ((float)(this[this.tableDtServerInfo.CpuGHzColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuGHz' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.CpuGHzColumn] = value;
                }
            }

            public int MemMb {
                get {
                    try {
                        return ((int)(this[this.tableDtServerInfo.MemMbColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemMb' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.MemMbColumn] = value;
                }
            }

            public int NicNum {
                get {
                    try {
                        return ((int)(this[this.tableDtServerInfo.NicNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NicNum' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.NicNumColumn] = value;
                }
            }

            public int FsNum {
                get {
                    try {
                        return ((int)(this[this.tableDtServerInfo.FsNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsNum' in table 'DtServerInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerInfo.FsNumColumn] = value;
                }
            }
        }

        public delegate void DtServerInfoRowChangeEventHandler(object sender, DtServerInfoRowChangeEvent e);

        public class DtServerInfoRowChangeEvent : global::System.EventArgs {
            private DtServerInfoRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtServerInfoRowChangeEvent(DtServerInfoRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtServerInfoRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtServerStatiImprotDataTable : global::System.Data.TypedTableBase<DtServerStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnOSType;

            private global::System.Data.DataColumn columnImportTime;

            private DtServerStatiImprotRowChangeEventHandler mDtServerStatiImprotRowChanging;

            private DtServerStatiImprotRowChangeEventHandler mDtServerStatiImprotRowChanged;

            private DtServerStatiImprotRowChangeEventHandler mDtServerStatiImprotRowDeleting;

            private DtServerStatiImprotRowChangeEventHandler mDtServerStatiImprotRowDeleted;

            public DtServerStatiImprotDataTable() {
                this.TableName = "DtServerStatiImprot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtServerStatiImprotDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn OSTypeColumn { get { return this.columnOSType; } }

            public global::System.Data.DataColumn ImportTimeColumn { get { return this.columnImportTime; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtServerStatiImprotRow this[int index] { get { return ((DtServerStatiImprotRow)(this.Rows[index])); } }

            public event DtServerStatiImprotRowChangeEventHandler DtServerStatiImprotRowChanging { add { this.mDtServerStatiImprotRowChanging += value; } remove { this.mDtServerStatiImprotRowChanging -= value; } }

            public event DtServerStatiImprotRowChangeEventHandler DtServerStatiImprotRowChanged { add { this.mDtServerStatiImprotRowChanged += value; } remove { this.mDtServerStatiImprotRowChanged -= value; } }

            public event DtServerStatiImprotRowChangeEventHandler DtServerStatiImprotRowDeleting { add { this.mDtServerStatiImprotRowDeleting += value; } remove { this.mDtServerStatiImprotRowDeleting -= value; } }

            public event DtServerStatiImprotRowChangeEventHandler DtServerStatiImprotRowDeleted { add { this.mDtServerStatiImprotRowDeleted += value; } remove { this.mDtServerStatiImprotRowDeleted -= value; } }

            public void AddDtServerStatiImprotRow(DtServerStatiImprotRow row) { this.Rows.Add(row); }

            public DtServerStatiImprotRow AddDtServerStatiImprotRow(int IdServer, string OSType, global::System.DateTime ImportTime) {
                DtServerStatiImprotRow row = ((DtServerStatiImprotRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, OSType, ImportTime };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtServerStatiImprotDataTable cln = ((DtServerStatiImprotDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtServerStatiImprotDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnOSType = base.Columns["OSType"];
                this.columnImportTime = base.Columns["ImportTime"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnOSType = new global::System.Data.DataColumn("OSType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOSType);
                this.columnImportTime = new global::System.Data.DataColumn("ImportTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportTime);
            }

            public DtServerStatiImprotRow NewDtServerStatiImprotRow() { return ((DtServerStatiImprotRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtServerStatiImprotRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtServerStatiImprotRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtServerStatiImprotRowChanged != null)) {
                    this.mDtServerStatiImprotRowChanged(this, new DtServerStatiImprotRowChangeEvent(((DtServerStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtServerStatiImprotRowChanging != null)) {
                    this.mDtServerStatiImprotRowChanging(this, new DtServerStatiImprotRowChangeEvent(((DtServerStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtServerStatiImprotRowDeleted != null)) {
                    this.mDtServerStatiImprotRowDeleted(this, new DtServerStatiImprotRowChangeEvent(((DtServerStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtServerStatiImprotRowDeleting != null)) {
                    this.mDtServerStatiImprotRowDeleting(this, new DtServerStatiImprotRowChangeEvent(((DtServerStatiImprotRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtServerStatiImprotRow(DtServerStatiImprotRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtServerStatiImprotRow : global::System.Data.DataRow {
            private DtServerStatiImprotDataTable tableDtServerStatiImprot;

            internal DtServerStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerStatiImprot = ((DtServerStatiImprotDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtServerStatiImprot.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtServerStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiImprot.IdServerColumn] = value;
                }
            }

            public string OSType {
                get {
                    try {
                        return ((string)(this[this.tableDtServerStatiImprot.OSTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'OSType' in table 'DtServerStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiImprot.OSTypeColumn] = value;
                }
            }

            public global::System.DateTime ImportTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDtServerStatiImprot.ImportTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ImportTime' in table 'DtServerStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiImprot.ImportTimeColumn] = value;
                }
            }
        }

        public delegate void DtServerStatiImprotRowChangeEventHandler(object sender, DtServerStatiImprotRowChangeEvent e);

        public class DtServerStatiImprotRowChangeEvent : global::System.EventArgs {
            private DtServerStatiImprotRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtServerStatiImprotRowChangeEvent(DtServerStatiImprotRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtServerStatiImprotRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtMemPerformDataTable : global::System.Data.TypedTableBase<DtMemPerformRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSmpTime;

            private global::System.Data.DataColumn columnMemTotalMB;

            private global::System.Data.DataColumn columnMemFreeMB;

            private global::System.Data.DataColumn columnSwapIn;

            private global::System.Data.DataColumn columnSwapOut;

            private global::System.Data.DataColumn columnBlockPageIn;

            private global::System.Data.DataColumn columnBlockPageOut;

            private global::System.Data.DataColumn columnPageFilekB;

            private DtMemPerformRowChangeEventHandler mDtMemPerformRowChanging;

            private DtMemPerformRowChangeEventHandler mDtMemPerformRowChanged;

            private DtMemPerformRowChangeEventHandler mDtMemPerformRowDeleting;

            private DtMemPerformRowChangeEventHandler mDtMemPerformRowDeleted;

            public DtMemPerformDataTable() {
                this.TableName = "DtMemPerform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtMemPerformDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn SmpTimeColumn { get { return this.columnSmpTime; } }

            public global::System.Data.DataColumn MemTotalMBColumn { get { return this.columnMemTotalMB; } }

            public global::System.Data.DataColumn MemFreeMBColumn { get { return this.columnMemFreeMB; } }

            public global::System.Data.DataColumn SwapInColumn { get { return this.columnSwapIn; } }

            public global::System.Data.DataColumn SwapOutColumn { get { return this.columnSwapOut; } }

            public global::System.Data.DataColumn BlockPageInColumn { get { return this.columnBlockPageIn; } }

            public global::System.Data.DataColumn BlockPageOutColumn { get { return this.columnBlockPageOut; } }

            public global::System.Data.DataColumn PageFilekBColumn { get { return this.columnPageFilekB; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtMemPerformRow this[int index] { get { return ((DtMemPerformRow)(this.Rows[index])); } }

            public event DtMemPerformRowChangeEventHandler DtMemPerformRowChanging { add { this.mDtMemPerformRowChanging += value; } remove { this.mDtMemPerformRowChanging -= value; } }

            public event DtMemPerformRowChangeEventHandler DtMemPerformRowChanged { add { this.mDtMemPerformRowChanged += value; } remove { this.mDtMemPerformRowChanged -= value; } }

            public event DtMemPerformRowChangeEventHandler DtMemPerformRowDeleting { add { this.mDtMemPerformRowDeleting += value; } remove { this.mDtMemPerformRowDeleting -= value; } }

            public event DtMemPerformRowChangeEventHandler DtMemPerformRowDeleted { add { this.mDtMemPerformRowDeleted += value; } remove { this.mDtMemPerformRowDeleted -= value; } }

            public void AddDtMemPerformRow(DtMemPerformRow row) { this.Rows.Add(row); }

            public DtMemPerformRow AddDtMemPerformRow(int IdServer, global::System.DateTime SmpTime, float MemTotalMB, float MemFreeMB, float SwapIn, float SwapOut, float BlockPageIn, float BlockPageOut, float PageFilekB) {
                DtMemPerformRow row = ((DtMemPerformRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, SmpTime, MemTotalMB, MemFreeMB, SwapIn, SwapOut, BlockPageIn, BlockPageOut, PageFilekB };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtMemPerformDataTable cln = ((DtMemPerformDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtMemPerformDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnSmpTime = base.Columns["SmpTime"];
                this.columnMemTotalMB = base.Columns["MemTotalMB"];
                this.columnMemFreeMB = base.Columns["MemFreeMB"];
                this.columnSwapIn = base.Columns["SwapIn"];
                this.columnSwapOut = base.Columns["SwapOut"];
                this.columnBlockPageIn = base.Columns["BlockPageIn"];
                this.columnBlockPageOut = base.Columns["BlockPageOut"];
                this.columnPageFilekB = base.Columns["PageFilekB"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnSmpTime = new global::System.Data.DataColumn("SmpTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmpTime);
                this.columnMemTotalMB = new global::System.Data.DataColumn("MemTotalMB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemTotalMB);
                this.columnMemFreeMB = new global::System.Data.DataColumn("MemFreeMB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemFreeMB);
                this.columnSwapIn = new global::System.Data.DataColumn("SwapIn", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSwapIn);
                this.columnSwapOut = new global::System.Data.DataColumn("SwapOut", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSwapOut);
                this.columnBlockPageIn = new global::System.Data.DataColumn("BlockPageIn", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBlockPageIn);
                this.columnBlockPageOut = new global::System.Data.DataColumn("BlockPageOut", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBlockPageOut);
                this.columnPageFilekB = new global::System.Data.DataColumn("PageFilekB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPageFilekB);
            }

            public DtMemPerformRow NewDtMemPerformRow() { return ((DtMemPerformRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtMemPerformRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtMemPerformRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtMemPerformRowChanged != null)) {
                    this.mDtMemPerformRowChanged(this, new DtMemPerformRowChangeEvent(((DtMemPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtMemPerformRowChanging != null)) {
                    this.mDtMemPerformRowChanging(this, new DtMemPerformRowChangeEvent(((DtMemPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtMemPerformRowDeleted != null)) {
                    this.mDtMemPerformRowDeleted(this, new DtMemPerformRowChangeEvent(((DtMemPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtMemPerformRowDeleting != null)) {
                    this.mDtMemPerformRowDeleting(this, new DtMemPerformRowChangeEvent(((DtMemPerformRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtMemPerformRow(DtMemPerformRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtMemPerformRow : global::System.Data.DataRow {
            private DtMemPerformDataTable tableDtMemPerform;

            internal DtMemPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtMemPerform = ((DtMemPerformDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtMemPerform.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.IdServerColumn] = value;
                }
            }

            public global::System.DateTime SmpTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDtMemPerform.SmpTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SmpTime' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.SmpTimeColumn] = value;
                }
            }

            public float MemTotalMB {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.MemTotalMBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemTotalMB' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.MemTotalMBColumn] = value;
                }
            }

            public float MemFreeMB {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.MemFreeMBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemFreeMB' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.MemFreeMBColumn] = value;
                }
            }

            public float SwapIn {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.SwapInColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SwapIn' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.SwapInColumn] = value;
                }
            }

            public float SwapOut {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.SwapOutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SwapOut' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.SwapOutColumn] = value;
                }
            }

            public float BlockPageIn {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.BlockPageInColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'BlockPageIn' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.BlockPageInColumn] = value;
                }
            }

            public float BlockPageOut {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.BlockPageOutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'BlockPageOut' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.BlockPageOutColumn] = value;
                }
            }

            public float PageFilekB {
                get {
                    try {
                        return ((float)(this[this.tableDtMemPerform.PageFilekBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'PageFilekB' in table 'DtMemPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtMemPerform.PageFilekBColumn] = value;
                }
            }
        }

        public delegate void DtMemPerformRowChangeEventHandler(object sender, DtMemPerformRowChangeEvent e);

        public class DtMemPerformRowChangeEvent : global::System.EventArgs {
            private DtMemPerformRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtMemPerformRowChangeEvent(DtMemPerformRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtMemPerformRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtCpuPerformDataTable : global::System.Data.TypedTableBase<DtCpuPerformRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSmpTime;

            private global::System.Data.DataColumn columnSysPercent;

            private global::System.Data.DataColumn columnUsrPercent;

            private DtCpuPerformRowChangeEventHandler mDtCpuPerformRowChanging;

            private DtCpuPerformRowChangeEventHandler mDtCpuPerformRowChanged;

            private DtCpuPerformRowChangeEventHandler mDtCpuPerformRowDeleting;

            private DtCpuPerformRowChangeEventHandler mDtCpuPerformRowDeleted;

            public DtCpuPerformDataTable() {
                this.TableName = "DtCpuPerform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtCpuPerformDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn SmpTimeColumn { get { return this.columnSmpTime; } }

            public global::System.Data.DataColumn SysPercentColumn { get { return this.columnSysPercent; } }

            public global::System.Data.DataColumn UsrPercentColumn { get { return this.columnUsrPercent; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtCpuPerformRow this[int index] { get { return ((DtCpuPerformRow)(this.Rows[index])); } }

            public event DtCpuPerformRowChangeEventHandler DtCpuPerformRowChanging { add { this.mDtCpuPerformRowChanging += value; } remove { this.mDtCpuPerformRowChanging -= value; } }

            public event DtCpuPerformRowChangeEventHandler DtCpuPerformRowChanged { add { this.mDtCpuPerformRowChanged += value; } remove { this.mDtCpuPerformRowChanged -= value; } }

            public event DtCpuPerformRowChangeEventHandler DtCpuPerformRowDeleting { add { this.mDtCpuPerformRowDeleting += value; } remove { this.mDtCpuPerformRowDeleting -= value; } }

            public event DtCpuPerformRowChangeEventHandler DtCpuPerformRowDeleted { add { this.mDtCpuPerformRowDeleted += value; } remove { this.mDtCpuPerformRowDeleted -= value; } }

            public void AddDtCpuPerformRow(DtCpuPerformRow row) { this.Rows.Add(row); }

            public DtCpuPerformRow AddDtCpuPerformRow(int IdServer, global::System.DateTime SmpTime, float SysPercent, float UsrPercent) {
                DtCpuPerformRow row = ((DtCpuPerformRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, SmpTime, SysPercent, UsrPercent };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtCpuPerformDataTable cln = ((DtCpuPerformDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtCpuPerformDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnSmpTime = base.Columns["SmpTime"];
                this.columnSysPercent = base.Columns["SysPercent"];
                this.columnUsrPercent = base.Columns["UsrPercent"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnSmpTime = new global::System.Data.DataColumn("SmpTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmpTime);
                this.columnSysPercent = new global::System.Data.DataColumn("SysPercent", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSysPercent);
                this.columnUsrPercent = new global::System.Data.DataColumn("UsrPercent", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsrPercent);
            }

            public DtCpuPerformRow NewDtCpuPerformRow() { return ((DtCpuPerformRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtCpuPerformRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtCpuPerformRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtCpuPerformRowChanged != null)) {
                    this.mDtCpuPerformRowChanged(this, new DtCpuPerformRowChangeEvent(((DtCpuPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtCpuPerformRowChanging != null)) {
                    this.mDtCpuPerformRowChanging(this, new DtCpuPerformRowChangeEvent(((DtCpuPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtCpuPerformRowDeleted != null)) {
                    this.mDtCpuPerformRowDeleted(this, new DtCpuPerformRowChangeEvent(((DtCpuPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtCpuPerformRowDeleting != null)) {
                    this.mDtCpuPerformRowDeleting(this, new DtCpuPerformRowChangeEvent(((DtCpuPerformRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtCpuPerformRow(DtCpuPerformRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtCpuPerformRow : global::System.Data.DataRow {
            private DtCpuPerformDataTable tableDtCpuPerform;

            internal DtCpuPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtCpuPerform = ((DtCpuPerformDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtCpuPerform.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtCpuPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtCpuPerform.IdServerColumn] = value;
                }
            }

            public global::System.DateTime SmpTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDtCpuPerform.SmpTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SmpTime' in table 'DtCpuPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtCpuPerform.SmpTimeColumn] = value;
                }
            }

            public float SysPercent {
                get {
                    try {
                        return ((float)(this[this.tableDtCpuPerform.SysPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SysPercent' in table 'DtCpuPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtCpuPerform.SysPercentColumn] = value;
                }
            }

            public float UsrPercent {
                get {
                    try {
                        return ((float)(this[this.tableDtCpuPerform.UsrPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'UsrPercent' in table 'DtCpuPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtCpuPerform.UsrPercentColumn] = value;
                }
            }
        }

        public delegate void DtCpuPerformRowChangeEventHandler(object sender, DtCpuPerformRowChangeEvent e);

        public class DtCpuPerformRowChangeEvent : global::System.EventArgs {
            private DtCpuPerformRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtCpuPerformRowChangeEvent(DtCpuPerformRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtCpuPerformRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtNicInfoDataTable : global::System.Data.TypedTableBase<DtNicInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnIfName;

            private DtNicInfoRowChangeEventHandler mDtNicInfoRowChanging;

            private DtNicInfoRowChangeEventHandler mDtNicInfoRowChanged;

            private DtNicInfoRowChangeEventHandler mDtNicInfoRowDeleting;

            private DtNicInfoRowChangeEventHandler mDtNicInfoRowDeleted;

            public DtNicInfoDataTable() {
                this.TableName = "DtNicInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtNicInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdNicColumn { get { return this.columnIdNic; } }

            public global::System.Data.DataColumn IfNameColumn { get { return this.columnIfName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtNicInfoRow this[int index] { get { return ((DtNicInfoRow)(this.Rows[index])); } }

            public event DtNicInfoRowChangeEventHandler DtNicInfoRowChanging { add { this.mDtNicInfoRowChanging += value; } remove { this.mDtNicInfoRowChanging -= value; } }

            public event DtNicInfoRowChangeEventHandler DtNicInfoRowChanged { add { this.mDtNicInfoRowChanged += value; } remove { this.mDtNicInfoRowChanged -= value; } }

            public event DtNicInfoRowChangeEventHandler DtNicInfoRowDeleting { add { this.mDtNicInfoRowDeleting += value; } remove { this.mDtNicInfoRowDeleting -= value; } }

            public event DtNicInfoRowChangeEventHandler DtNicInfoRowDeleted { add { this.mDtNicInfoRowDeleted += value; } remove { this.mDtNicInfoRowDeleted -= value; } }

            public void AddDtNicInfoRow(DtNicInfoRow row) { this.Rows.Add(row); }

            public DtNicInfoRow AddDtNicInfoRow(int IdServer, int IdNic, string IfName) {
                DtNicInfoRow row = ((DtNicInfoRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdNic, IfName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtNicInfoDataTable cln = ((DtNicInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtNicInfoDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdNic = base.Columns["IdNic"];
                this.columnIfName = base.Columns["IfName"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdNic = new global::System.Data.DataColumn("IdNic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdNic);
                this.columnIfName = new global::System.Data.DataColumn("IfName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIfName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] { this.columnIdServer, this.columnIdNic }, true));
            }

            public DtNicInfoRow NewDtNicInfoRow() { return ((DtNicInfoRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtNicInfoRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtNicInfoRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtNicInfoRowChanged != null)) {
                    this.mDtNicInfoRowChanged(this, new DtNicInfoRowChangeEvent(((DtNicInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtNicInfoRowChanging != null)) {
                    this.mDtNicInfoRowChanging(this, new DtNicInfoRowChangeEvent(((DtNicInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtNicInfoRowDeleted != null)) {
                    this.mDtNicInfoRowDeleted(this, new DtNicInfoRowChangeEvent(((DtNicInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtNicInfoRowDeleting != null)) {
                    this.mDtNicInfoRowDeleting(this, new DtNicInfoRowChangeEvent(((DtNicInfoRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtNicInfoRow(DtNicInfoRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtNicInfoRow : global::System.Data.DataRow {
            private DtNicInfoDataTable tableDtNicInfo;

            internal DtNicInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicInfo = ((DtNicInfoDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtNicInfo.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtNicInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicInfo.IdServerColumn] = value;
                }
            }

            public int IdNic {
                get {
                    try {
                        return ((int)(this[this.tableDtNicInfo.IdNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdNic' in table 'DtNicInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicInfo.IdNicColumn] = value;
                }
            }

            public string IfName {
                get {
                    try {
                        return ((string)(this[this.tableDtNicInfo.IfNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IfName' in table 'DtNicInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicInfo.IfNameColumn] = value;
                }
            }
        }

        public delegate void DtNicInfoRowChangeEventHandler(object sender, DtNicInfoRowChangeEvent e);

        public class DtNicInfoRowChangeEvent : global::System.EventArgs {
            private DtNicInfoRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtNicInfoRowChangeEvent(DtNicInfoRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtNicInfoRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtNicPerformDataTable : global::System.Data.TypedTableBase<DtNicPerformRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnSmpTime;

            private global::System.Data.DataColumn columnRxPacket;

            private global::System.Data.DataColumn columnTxPacket;

            private global::System.Data.DataColumn columnRxkB;

            private global::System.Data.DataColumn columnTxkB;

            private global::System.Data.DataColumn columnBandWidth;

            private DtNicPerformRowChangeEventHandler mDtNicPerformRowChanging;

            private DtNicPerformRowChangeEventHandler mDtNicPerformRowChanged;

            private DtNicPerformRowChangeEventHandler mDtNicPerformRowDeleting;

            private DtNicPerformRowChangeEventHandler mDtNicPerformRowDeleted;

            public DtNicPerformDataTable() {
                this.TableName = "DtNicPerform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtNicPerformDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdNicColumn { get { return this.columnIdNic; } }

            public global::System.Data.DataColumn SmpTimeColumn { get { return this.columnSmpTime; } }

            public global::System.Data.DataColumn RxPacketColumn { get { return this.columnRxPacket; } }

            public global::System.Data.DataColumn TxPacketColumn { get { return this.columnTxPacket; } }

            public global::System.Data.DataColumn RxkBColumn { get { return this.columnRxkB; } }

            public global::System.Data.DataColumn TxkBColumn { get { return this.columnTxkB; } }

            public global::System.Data.DataColumn BandWidthColumn { get { return this.columnBandWidth; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtNicPerformRow this[int index] { get { return ((DtNicPerformRow)(this.Rows[index])); } }

            public event DtNicPerformRowChangeEventHandler DtNicPerformRowChanging { add { this.mDtNicPerformRowChanging += value; } remove { this.mDtNicPerformRowChanging -= value; } }

            public event DtNicPerformRowChangeEventHandler DtNicPerformRowChanged { add { this.mDtNicPerformRowChanged += value; } remove { this.mDtNicPerformRowChanged -= value; } }

            public event DtNicPerformRowChangeEventHandler DtNicPerformRowDeleting { add { this.mDtNicPerformRowDeleting += value; } remove { this.mDtNicPerformRowDeleting -= value; } }

            public event DtNicPerformRowChangeEventHandler DtNicPerformRowDeleted { add { this.mDtNicPerformRowDeleted += value; } remove { this.mDtNicPerformRowDeleted -= value; } }

            public void AddDtNicPerformRow(DtNicPerformRow row) { this.Rows.Add(row); }

            public DtNicPerformRow AddDtNicPerformRow(int IdServer, int IdNic, global::System.DateTime SmpTime, float RxPacket, float TxPacket, float RxkB, float TxkB, float BandWidth) {
                DtNicPerformRow row = ((DtNicPerformRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdNic, SmpTime, RxPacket, TxPacket, RxkB, TxkB, BandWidth };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtNicPerformDataTable cln = ((DtNicPerformDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtNicPerformDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdNic = base.Columns["IdNic"];
                this.columnSmpTime = base.Columns["SmpTime"];
                this.columnRxPacket = base.Columns["RxPacket"];
                this.columnTxPacket = base.Columns["TxPacket"];
                this.columnRxkB = base.Columns["RxkB"];
                this.columnTxkB = base.Columns["TxkB"];
                this.columnBandWidth = base.Columns["BandWidth"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdNic = new global::System.Data.DataColumn("IdNic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdNic);
                this.columnSmpTime = new global::System.Data.DataColumn("SmpTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmpTime);
                this.columnRxPacket = new global::System.Data.DataColumn("RxPacket", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRxPacket);
                this.columnTxPacket = new global::System.Data.DataColumn("TxPacket", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTxPacket);
                this.columnRxkB = new global::System.Data.DataColumn("RxkB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRxkB);
                this.columnTxkB = new global::System.Data.DataColumn("TxkB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTxkB);
                this.columnBandWidth = new global::System.Data.DataColumn("BandWidth", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBandWidth);
            }

            public DtNicPerformRow NewDtNicPerformRow() { return ((DtNicPerformRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtNicPerformRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtNicPerformRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtNicPerformRowChanged != null)) {
                    this.mDtNicPerformRowChanged(this, new DtNicPerformRowChangeEvent(((DtNicPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtNicPerformRowChanging != null)) {
                    this.mDtNicPerformRowChanging(this, new DtNicPerformRowChangeEvent(((DtNicPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtNicPerformRowDeleted != null)) {
                    this.mDtNicPerformRowDeleted(this, new DtNicPerformRowChangeEvent(((DtNicPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtNicPerformRowDeleting != null)) {
                    this.mDtNicPerformRowDeleting(this, new DtNicPerformRowChangeEvent(((DtNicPerformRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtNicPerformRow(DtNicPerformRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtNicPerformRow : global::System.Data.DataRow {
            private DtNicPerformDataTable tableDtNicPerform;

            internal DtNicPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicPerform = ((DtNicPerformDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtNicPerform.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.IdServerColumn] = value;
                }
            }

            public int IdNic {
                get {
                    try {
                        return ((int)(this[this.tableDtNicPerform.IdNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdNic' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.IdNicColumn] = value;
                }
            }

            public global::System.DateTime SmpTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDtNicPerform.SmpTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SmpTime' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.SmpTimeColumn] = value;
                }
            }

            public float RxPacket {
                get {
                    try {
                        return ((float)(this[this.tableDtNicPerform.RxPacketColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'RxPacket' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.RxPacketColumn] = value;
                }
            }

            public float TxPacket {
                get {
                    try {
                        return ((float)(this[this.tableDtNicPerform.TxPacketColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TxPacket' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.TxPacketColumn] = value;
                }
            }

            public float RxkB {
                get {
                    try {
                        return ((float)(this[this.tableDtNicPerform.RxkBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'RxkB' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.RxkBColumn] = value;
                }
            }

            public float TxkB {
                get {
                    try {
                        return ((float)(this[this.tableDtNicPerform.TxkBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TxkB' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.TxkBColumn] = value;
                }
            }

            public float BandWidth {
                get {
                    try {
                        return ((float)(this[this.tableDtNicPerform.BandWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'BandWidth' in table 'DtNicPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicPerform.BandWidthColumn] = value;
                }
            }
        }

        public delegate void DtNicPerformRowChangeEventHandler(object sender, DtNicPerformRowChangeEvent e);

        public class DtNicPerformRowChangeEvent : global::System.EventArgs {
            private DtNicPerformRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtNicPerformRowChangeEvent(DtNicPerformRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtNicPerformRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtSrvGrpDataTable : global::System.Data.TypedTableBase<DtSrvGrpRow> {
            private global::System.Data.DataColumn columnIdGrp;

            private global::System.Data.DataColumn columnGrpName;

            private DtSrvGrpRowChangeEventHandler mDtSrvGrpRowChanging;

            private DtSrvGrpRowChangeEventHandler mDtSrvGrpRowChanged;

            private DtSrvGrpRowChangeEventHandler mDtSrvGrpRowDeleting;

            private DtSrvGrpRowChangeEventHandler mDtSrvGrpRowDeleted;

            public DtSrvGrpDataTable() {
                this.TableName = "DtSrvGrp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtSrvGrpDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdGrpColumn { get { return this.columnIdGrp; } }

            public global::System.Data.DataColumn GrpNameColumn { get { return this.columnGrpName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtSrvGrpRow this[int index] { get { return ((DtSrvGrpRow)(this.Rows[index])); } }

            public event DtSrvGrpRowChangeEventHandler DtSrvGrpRowChanging { add { this.mDtSrvGrpRowChanging += value; } remove { this.mDtSrvGrpRowChanging -= value; } }

            public event DtSrvGrpRowChangeEventHandler DtSrvGrpRowChanged { add { this.mDtSrvGrpRowChanged += value; } remove { this.mDtSrvGrpRowChanged -= value; } }

            public event DtSrvGrpRowChangeEventHandler DtSrvGrpRowDeleting { add { this.mDtSrvGrpRowDeleting += value; } remove { this.mDtSrvGrpRowDeleting -= value; } }

            public event DtSrvGrpRowChangeEventHandler DtSrvGrpRowDeleted { add { this.mDtSrvGrpRowDeleted += value; } remove { this.mDtSrvGrpRowDeleted -= value; } }

            public void AddDtSrvGrpRow(DtSrvGrpRow row) { this.Rows.Add(row); }

            public DtSrvGrpRow AddDtSrvGrpRow(int IdGrp, string GrpName) {
                DtSrvGrpRow row = ((DtSrvGrpRow)(this.NewRow()));
                row.ItemArray = new object[] { IdGrp, GrpName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtSrvGrpDataTable cln = ((DtSrvGrpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtSrvGrpDataTable(); }

            internal void InitVars() {
                this.columnIdGrp = base.Columns["IdGrp"];
                this.columnGrpName = base.Columns["GrpName"];
            }

            private void InitClass() {
                this.columnIdGrp = new global::System.Data.DataColumn("IdGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdGrp);
                this.columnGrpName = new global::System.Data.DataColumn("GrpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrpName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] { this.columnIdGrp }, true));
            }

            public DtSrvGrpRow NewDtSrvGrpRow() { return ((DtSrvGrpRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtSrvGrpRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtSrvGrpRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtSrvGrpRowChanged != null)) {
                    this.mDtSrvGrpRowChanged(this, new DtSrvGrpRowChangeEvent(((DtSrvGrpRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtSrvGrpRowChanging != null)) {
                    this.mDtSrvGrpRowChanging(this, new DtSrvGrpRowChangeEvent(((DtSrvGrpRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtSrvGrpRowDeleted != null)) {
                    this.mDtSrvGrpRowDeleted(this, new DtSrvGrpRowChangeEvent(((DtSrvGrpRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtSrvGrpRowDeleting != null)) {
                    this.mDtSrvGrpRowDeleting(this, new DtSrvGrpRowChangeEvent(((DtSrvGrpRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtSrvGrpRow(DtSrvGrpRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtSrvGrpRow : global::System.Data.DataRow {
            private DtSrvGrpDataTable tableDtSrvGrp;

            internal DtSrvGrpRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSrvGrp = ((DtSrvGrpDataTable)(this.Table));
            }

            public int IdGrp {
                get {
                    try {
                        return ((int)(this[this.tableDtSrvGrp.IdGrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdGrp' in table 'DtSrvGrp' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSrvGrp.IdGrpColumn] = value;
                }
            }

            public string GrpName {
                get {
                    try {
                        return ((string)(this[this.tableDtSrvGrp.GrpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'GrpName' in table 'DtSrvGrp' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSrvGrp.GrpNameColumn] = value;
                }
            }
        }

        public delegate void DtSrvGrpRowChangeEventHandler(object sender, DtSrvGrpRowChangeEvent e);

        public class DtSrvGrpRowChangeEvent : global::System.EventArgs {
            private DtSrvGrpRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtSrvGrpRowChangeEvent(DtSrvGrpRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtSrvGrpRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtSrvGrpAllocDataTable : global::System.Data.TypedTableBase<DtSrvGrpAllocRow> {
            private global::System.Data.DataColumn columnIdGrp;

            private global::System.Data.DataColumn columnIdServer;

            private DtSrvGrpAllocRowChangeEventHandler mDtSrvGrpAllocRowChanging;

            private DtSrvGrpAllocRowChangeEventHandler mDtSrvGrpAllocRowChanged;

            private DtSrvGrpAllocRowChangeEventHandler mDtSrvGrpAllocRowDeleting;

            private DtSrvGrpAllocRowChangeEventHandler mDtSrvGrpAllocRowDeleted;

            public DtSrvGrpAllocDataTable() {
                this.TableName = "DtSrvGrpAlloc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtSrvGrpAllocDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdGrpColumn { get { return this.columnIdGrp; } }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtSrvGrpAllocRow this[int index] { get { return ((DtSrvGrpAllocRow)(this.Rows[index])); } }

            public event DtSrvGrpAllocRowChangeEventHandler DtSrvGrpAllocRowChanging { add { this.mDtSrvGrpAllocRowChanging += value; } remove { this.mDtSrvGrpAllocRowChanging -= value; } }

            public event DtSrvGrpAllocRowChangeEventHandler DtSrvGrpAllocRowChanged { add { this.mDtSrvGrpAllocRowChanged += value; } remove { this.mDtSrvGrpAllocRowChanged -= value; } }

            public event DtSrvGrpAllocRowChangeEventHandler DtSrvGrpAllocRowDeleting { add { this.mDtSrvGrpAllocRowDeleting += value; } remove { this.mDtSrvGrpAllocRowDeleting -= value; } }

            public event DtSrvGrpAllocRowChangeEventHandler DtSrvGrpAllocRowDeleted { add { this.mDtSrvGrpAllocRowDeleted += value; } remove { this.mDtSrvGrpAllocRowDeleted -= value; } }

            public void AddDtSrvGrpAllocRow(DtSrvGrpAllocRow row) { this.Rows.Add(row); }

            public DtSrvGrpAllocRow AddDtSrvGrpAllocRow(int IdGrp, int IdServer) {
                DtSrvGrpAllocRow row = ((DtSrvGrpAllocRow)(this.NewRow()));
                row.ItemArray = new object[] { IdGrp, IdServer };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtSrvGrpAllocDataTable cln = ((DtSrvGrpAllocDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtSrvGrpAllocDataTable(); }

            internal void InitVars() {
                this.columnIdGrp = base.Columns["IdGrp"];
                this.columnIdServer = base.Columns["IdServer"];
            }

            private void InitClass() {
                this.columnIdGrp = new global::System.Data.DataColumn("IdGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdGrp);
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
            }

            public DtSrvGrpAllocRow NewDtSrvGrpAllocRow() { return ((DtSrvGrpAllocRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtSrvGrpAllocRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtSrvGrpAllocRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtSrvGrpAllocRowChanged != null)) {
                    this.mDtSrvGrpAllocRowChanged(this, new DtSrvGrpAllocRowChangeEvent(((DtSrvGrpAllocRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtSrvGrpAllocRowChanging != null)) {
                    this.mDtSrvGrpAllocRowChanging(this, new DtSrvGrpAllocRowChangeEvent(((DtSrvGrpAllocRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtSrvGrpAllocRowDeleted != null)) {
                    this.mDtSrvGrpAllocRowDeleted(this, new DtSrvGrpAllocRowChangeEvent(((DtSrvGrpAllocRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtSrvGrpAllocRowDeleting != null)) {
                    this.mDtSrvGrpAllocRowDeleting(this, new DtSrvGrpAllocRowChangeEvent(((DtSrvGrpAllocRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtSrvGrpAllocRow(DtSrvGrpAllocRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtSrvGrpAllocRow : global::System.Data.DataRow {
            private DtSrvGrpAllocDataTable tableDtSrvGrpAlloc;

            internal DtSrvGrpAllocRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSrvGrpAlloc = ((DtSrvGrpAllocDataTable)(this.Table));
            }

            public int IdGrp {
                get {
                    try {
                        return ((int)(this[this.tableDtSrvGrpAlloc.IdGrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdGrp' in table 'DtSrvGrpAlloc' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSrvGrpAlloc.IdGrpColumn] = value;
                }
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtSrvGrpAlloc.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtSrvGrpAlloc' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSrvGrpAlloc.IdServerColumn] = value;
                }
            }
        }

        public delegate void DtSrvGrpAllocRowChangeEventHandler(object sender, DtSrvGrpAllocRowChangeEvent e);

        public class DtSrvGrpAllocRowChangeEvent : global::System.EventArgs {
            private DtSrvGrpAllocRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtSrvGrpAllocRowChangeEvent(DtSrvGrpAllocRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtSrvGrpAllocRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtSizingCondDataTable : global::System.Data.TypedTableBase<DtSizingCondRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSzName;

            private DtSizingCondRowChangeEventHandler mDtSizingCondRowChanging;

            private DtSizingCondRowChangeEventHandler mDtSizingCondRowChanged;

            private DtSizingCondRowChangeEventHandler mDtSizingCondRowDeleting;

            private DtSizingCondRowChangeEventHandler mDtSizingCondRowDeleted;

            public DtSizingCondDataTable() {
                this.TableName = "DtSizingCond";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtSizingCondDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn SzNameColumn { get { return this.columnSzName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtSizingCondRow this[int index] { get { return ((DtSizingCondRow)(this.Rows[index])); } }

            public event DtSizingCondRowChangeEventHandler DtSizingCondRowChanging { add { this.mDtSizingCondRowChanging += value; } remove { this.mDtSizingCondRowChanging -= value; } }

            public event DtSizingCondRowChangeEventHandler DtSizingCondRowChanged { add { this.mDtSizingCondRowChanged += value; } remove { this.mDtSizingCondRowChanged -= value; } }

            public event DtSizingCondRowChangeEventHandler DtSizingCondRowDeleting { add { this.mDtSizingCondRowDeleting += value; } remove { this.mDtSizingCondRowDeleting -= value; } }

            public event DtSizingCondRowChangeEventHandler DtSizingCondRowDeleted { add { this.mDtSizingCondRowDeleted += value; } remove { this.mDtSizingCondRowDeleted -= value; } }

            public void AddDtSizingCondRow(DtSizingCondRow row) { this.Rows.Add(row); }

            public DtSizingCondRow AddDtSizingCondRow(int IdServer, string SzName) {
                DtSizingCondRow row = ((DtSizingCondRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, SzName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtSizingCondDataTable cln = ((DtSizingCondDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtSizingCondDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnSzName = base.Columns["SzName"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnSzName = new global::System.Data.DataColumn("SzName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSzName);
            }

            public DtSizingCondRow NewDtSizingCondRow() { return ((DtSizingCondRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtSizingCondRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtSizingCondRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtSizingCondRowChanged != null)) {
                    this.mDtSizingCondRowChanged(this, new DtSizingCondRowChangeEvent(((DtSizingCondRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtSizingCondRowChanging != null)) {
                    this.mDtSizingCondRowChanging(this, new DtSizingCondRowChangeEvent(((DtSizingCondRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtSizingCondRowDeleted != null)) {
                    this.mDtSizingCondRowDeleted(this, new DtSizingCondRowChangeEvent(((DtSizingCondRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtSizingCondRowDeleting != null)) {
                    this.mDtSizingCondRowDeleting(this, new DtSizingCondRowChangeEvent(((DtSizingCondRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtSizingCondRow(DtSizingCondRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtSizingCondRow : global::System.Data.DataRow {
            private DtSizingCondDataTable tableDtSizingCond;

            internal DtSizingCondRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSizingCond = ((DtSizingCondDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtSizingCond.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtSizingCond' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSizingCond.IdServerColumn] = value;
                }
            }

            public string SzName {
                get {
                    try {
                        return ((string)(this[this.tableDtSizingCond.SzNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SzName' in table 'DtSizingCond' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSizingCond.SzNameColumn] = value;
                }
            }
        }

        public delegate void DtSizingCondRowChangeEventHandler(object sender, DtSizingCondRowChangeEvent e);

        public class DtSizingCondRowChangeEvent : global::System.EventArgs {
            private DtSizingCondRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtSizingCondRowChangeEvent(DtSizingCondRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtSizingCondRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtDskInfoDataTable : global::System.Data.TypedTableBase<DtDskInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDevName;

            private global::System.Data.DataColumn columnDiskCapacity;

            private DtDskInfoRowChangeEventHandler mDtDskInfoRowChanging;

            private DtDskInfoRowChangeEventHandler mDtDskInfoRowChanged;

            private DtDskInfoRowChangeEventHandler mDtDskInfoRowDeleting;

            private DtDskInfoRowChangeEventHandler mDtDskInfoRowDeleted;

            public DtDskInfoDataTable() {
                this.TableName = "DtDskInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtDskInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdDskColumn { get { return this.columnIdDsk; } }

            public global::System.Data.DataColumn DevNameColumn { get { return this.columnDevName; } }

            public global::System.Data.DataColumn DiskCapacityColumn { get { return this.columnDiskCapacity; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtDskInfoRow this[int index] { get { return ((DtDskInfoRow)(this.Rows[index])); } }

            public event DtDskInfoRowChangeEventHandler DtDskInfoRowChanging { add { this.mDtDskInfoRowChanging += value; } remove { this.mDtDskInfoRowChanging -= value; } }

            public event DtDskInfoRowChangeEventHandler DtDskInfoRowChanged { add { this.mDtDskInfoRowChanged += value; } remove { this.mDtDskInfoRowChanged -= value; } }

            public event DtDskInfoRowChangeEventHandler DtDskInfoRowDeleting { add { this.mDtDskInfoRowDeleting += value; } remove { this.mDtDskInfoRowDeleting -= value; } }

            public event DtDskInfoRowChangeEventHandler DtDskInfoRowDeleted { add { this.mDtDskInfoRowDeleted += value; } remove { this.mDtDskInfoRowDeleted -= value; } }

            public void AddDtDskInfoRow(DtDskInfoRow row) { this.Rows.Add(row); }

            public DtDskInfoRow AddDtDskInfoRow(int IdServer, int IdDsk, string DevName, float DiskCapacity) {
                DtDskInfoRow row = ((DtDskInfoRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdDsk, DevName, DiskCapacity };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtDskInfoDataTable cln = ((DtDskInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtDskInfoDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdDsk = base.Columns["IdDsk"];
                this.columnDevName = base.Columns["DevName"];
                this.columnDiskCapacity = base.Columns["DiskCapacity"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdDsk = new global::System.Data.DataColumn("IdDsk", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdDsk);
                this.columnDevName = new global::System.Data.DataColumn("DevName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevName);
                this.columnDiskCapacity = new global::System.Data.DataColumn("DiskCapacity", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskCapacity);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] { this.columnIdServer, this.columnIdDsk }, true));
            }

            public DtDskInfoRow NewDtDskInfoRow() { return ((DtDskInfoRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtDskInfoRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtDskInfoRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtDskInfoRowChanged != null)) {
                    this.mDtDskInfoRowChanged(this, new DtDskInfoRowChangeEvent(((DtDskInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtDskInfoRowChanging != null)) {
                    this.mDtDskInfoRowChanging(this, new DtDskInfoRowChangeEvent(((DtDskInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtDskInfoRowDeleted != null)) {
                    this.mDtDskInfoRowDeleted(this, new DtDskInfoRowChangeEvent(((DtDskInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtDskInfoRowDeleting != null)) {
                    this.mDtDskInfoRowDeleting(this, new DtDskInfoRowChangeEvent(((DtDskInfoRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtDskInfoRow(DtDskInfoRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtDskInfoRow : global::System.Data.DataRow {
            private DtDskInfoDataTable tableDtDskInfo;

            internal DtDskInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskInfo = ((DtDskInfoDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtDskInfo.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtDskInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskInfo.IdServerColumn] = value;
                }
            }

            public int IdDsk {
                get {
                    try {
                        return ((int)(this[this.tableDtDskInfo.IdDskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdDsk' in table 'DtDskInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskInfo.IdDskColumn] = value;
                }
            }

            public string DevName {
                get {
                    try {
                        return ((string)(this[this.tableDtDskInfo.DevNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DevName' in table 'DtDskInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskInfo.DevNameColumn] = value;
                }
            }

            public float DiskCapacity {
                get {
                    try {
                        return ((float)(this[this.tableDtDskInfo.DiskCapacityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DiskCapacity' in table 'DtDskInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskInfo.DiskCapacityColumn] = value;
                }
            }
        }

        public delegate void DtDskInfoRowChangeEventHandler(object sender, DtDskInfoRowChangeEvent e);

        public class DtDskInfoRowChangeEvent : global::System.EventArgs {
            private DtDskInfoRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtDskInfoRowChangeEvent(DtDskInfoRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtDskInfoRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtDskPerformDataTable : global::System.Data.TypedTableBase<DtDskPerformRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnSmpTime;

            private global::System.Data.DataColumn columnIopsRdPs;

            private global::System.Data.DataColumn columnIopsWtPs;

            private global::System.Data.DataColumn columnIopsRdkB;

            private global::System.Data.DataColumn columnIopsWtkB;

            private global::System.Data.DataColumn columnAvgqusz;

            private global::System.Data.DataColumn columnIoWaitTm;

            private global::System.Data.DataColumn columnSvctm;

            private global::System.Data.DataColumn columnIoBusyPc;

            private global::System.Data.DataColumn columnTransferTime;

            private global::System.Data.DataColumn columnDskBPs;

            private DtDskPerformRowChangeEventHandler mDtDskPerformRowChanging;

            private DtDskPerformRowChangeEventHandler mDtDskPerformRowChanged;

            private DtDskPerformRowChangeEventHandler mDtDskPerformRowDeleting;

            private DtDskPerformRowChangeEventHandler mDtDskPerformRowDeleted;

            public DtDskPerformDataTable() {
                this.TableName = "DtDskPerform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtDskPerformDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdDskColumn { get { return this.columnIdDsk; } }

            public global::System.Data.DataColumn SmpTimeColumn { get { return this.columnSmpTime; } }

            public global::System.Data.DataColumn IopsRdPsColumn { get { return this.columnIopsRdPs; } }

            public global::System.Data.DataColumn IopsWtPsColumn { get { return this.columnIopsWtPs; } }

            public global::System.Data.DataColumn IopsRdkBColumn { get { return this.columnIopsRdkB; } }

            public global::System.Data.DataColumn IopsWtkBColumn { get { return this.columnIopsWtkB; } }

            public global::System.Data.DataColumn AvgquszColumn { get { return this.columnAvgqusz; } }

            public global::System.Data.DataColumn IoWaitTmColumn { get { return this.columnIoWaitTm; } }

            public global::System.Data.DataColumn SvctmColumn { get { return this.columnSvctm; } }

            public global::System.Data.DataColumn IoBusyPcColumn { get { return this.columnIoBusyPc; } }

            public global::System.Data.DataColumn TransferTimeColumn { get { return this.columnTransferTime; } }

            public global::System.Data.DataColumn DskBPsColumn { get { return this.columnDskBPs; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtDskPerformRow this[int index] { get { return ((DtDskPerformRow)(this.Rows[index])); } }

            public event DtDskPerformRowChangeEventHandler DtDskPerformRowChanging { add { this.mDtDskPerformRowChanging += value; } remove { this.mDtDskPerformRowChanging -= value; } }

            public event DtDskPerformRowChangeEventHandler DtDskPerformRowChanged { add { this.mDtDskPerformRowChanged += value; } remove { this.mDtDskPerformRowChanged -= value; } }

            public event DtDskPerformRowChangeEventHandler DtDskPerformRowDeleting { add { this.mDtDskPerformRowDeleting += value; } remove { this.mDtDskPerformRowDeleting -= value; } }

            public event DtDskPerformRowChangeEventHandler DtDskPerformRowDeleted { add { this.mDtDskPerformRowDeleted += value; } remove { this.mDtDskPerformRowDeleted -= value; } }

            public void AddDtDskPerformRow(DtDskPerformRow row) { this.Rows.Add(row); }

            public DtDskPerformRow AddDtDskPerformRow(int IdServer, int IdDsk, global::System.DateTime SmpTime, float IopsRdPs, float IopsWtPs, float IopsRdkB, float IopsWtkB, float Avgqusz, float IoWaitTm, float Svctm, float IoBusyPc, float TransferTime, float DskBPs) {
                DtDskPerformRow row = ((DtDskPerformRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdDsk, SmpTime, IopsRdPs, IopsWtPs, IopsRdkB, IopsWtkB, Avgqusz, IoWaitTm, Svctm, IoBusyPc, TransferTime, DskBPs };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtDskPerformDataTable cln = ((DtDskPerformDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtDskPerformDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdDsk = base.Columns["IdDsk"];
                this.columnSmpTime = base.Columns["SmpTime"];
                this.columnIopsRdPs = base.Columns["IopsRdPs"];
                this.columnIopsWtPs = base.Columns["IopsWtPs"];
                this.columnIopsRdkB = base.Columns["IopsRdkB"];
                this.columnIopsWtkB = base.Columns["IopsWtkB"];
                this.columnAvgqusz = base.Columns["Avgqusz"];
                this.columnIoWaitTm = base.Columns["IoWaitTm"];
                this.columnSvctm = base.Columns["Svctm"];
                this.columnIoBusyPc = base.Columns["IoBusyPc"];
                this.columnTransferTime = base.Columns["TransferTime"];
                this.columnDskBPs = base.Columns["DskBPs"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdDsk = new global::System.Data.DataColumn("IdDsk", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdDsk);
                this.columnSmpTime = new global::System.Data.DataColumn("SmpTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmpTime);
                this.columnIopsRdPs = new global::System.Data.DataColumn("IopsRdPs", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIopsRdPs);
                this.columnIopsWtPs = new global::System.Data.DataColumn("IopsWtPs", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIopsWtPs);
                this.columnIopsRdkB = new global::System.Data.DataColumn("IopsRdkB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIopsRdkB);
                this.columnIopsWtkB = new global::System.Data.DataColumn("IopsWtkB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIopsWtkB);
                this.columnAvgqusz = new global::System.Data.DataColumn("Avgqusz", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvgqusz);
                this.columnIoWaitTm = new global::System.Data.DataColumn("IoWaitTm", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIoWaitTm);
                this.columnSvctm = new global::System.Data.DataColumn("Svctm", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSvctm);
                this.columnIoBusyPc = new global::System.Data.DataColumn("IoBusyPc", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIoBusyPc);
                this.columnTransferTime = new global::System.Data.DataColumn("TransferTime", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransferTime);
                this.columnDskBPs = new global::System.Data.DataColumn("DskBPs", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDskBPs);
            }

            public DtDskPerformRow NewDtDskPerformRow() { return ((DtDskPerformRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtDskPerformRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtDskPerformRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtDskPerformRowChanged != null)) {
                    this.mDtDskPerformRowChanged(this, new DtDskPerformRowChangeEvent(((DtDskPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtDskPerformRowChanging != null)) {
                    this.mDtDskPerformRowChanging(this, new DtDskPerformRowChangeEvent(((DtDskPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtDskPerformRowDeleted != null)) {
                    this.mDtDskPerformRowDeleted(this, new DtDskPerformRowChangeEvent(((DtDskPerformRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtDskPerformRowDeleting != null)) {
                    this.mDtDskPerformRowDeleting(this, new DtDskPerformRowChangeEvent(((DtDskPerformRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtDskPerformRow(DtDskPerformRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtDskPerformRow : global::System.Data.DataRow {
            private DtDskPerformDataTable tableDtDskPerform;

            internal DtDskPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskPerform = ((DtDskPerformDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtDskPerform.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IdServerColumn] = value;
                }
            }

            public int IdDsk {
                get {
                    try {
                        return ((int)(this[this.tableDtDskPerform.IdDskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdDsk' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IdDskColumn] = value;
                }
            }

            public global::System.DateTime SmpTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDtDskPerform.SmpTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SmpTime' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.SmpTimeColumn] = value;
                }
            }

            public float IopsRdPs {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IopsRdPsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IopsRdPs' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IopsRdPsColumn] = value;
                }
            }

            public float IopsWtPs {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IopsWtPsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IopsWtPs' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IopsWtPsColumn] = value;
                }
            }

            public float IopsRdkB {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IopsRdkBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IopsRdkB' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IopsRdkBColumn] = value;
                }
            }

            public float IopsWtkB {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IopsWtkBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IopsWtkB' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IopsWtkBColumn] = value;
                }
            }

            public float Avgqusz {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.AvgquszColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Avgqusz' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.AvgquszColumn] = value;
                }
            }

            public float IoWaitTm {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IoWaitTmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IoWaitTm' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IoWaitTmColumn] = value;
                }
            }

            public float Svctm {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.SvctmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Svctm' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.SvctmColumn] = value;
                }
            }

            public float IoBusyPc {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.IoBusyPcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IoBusyPc' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.IoBusyPcColumn] = value;
                }
            }

            public float TransferTime {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.TransferTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TransferTime' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.TransferTimeColumn] = value;
                }
            }

            public float DskBPs {
                get {
                    try {
                        return ((float)(this[this.tableDtDskPerform.DskBPsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DskBPs' in table 'DtDskPerform' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskPerform.DskBPsColumn] = value;
                }
            }
        }

        public delegate void DtDskPerformRowChangeEventHandler(object sender, DtDskPerformRowChangeEvent e);

        public class DtDskPerformRowChangeEvent : global::System.EventArgs {
            private DtDskPerformRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtDskPerformRowChangeEvent(DtDskPerformRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtDskPerformRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtFsStatiImprotDataTable : global::System.Data.TypedTableBase<DtFsStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsName;

            private DtFsStatiImprotRowChangeEventHandler mDtFsStatiImprotRowChanging;

            private DtFsStatiImprotRowChangeEventHandler mDtFsStatiImprotRowChanged;

            private DtFsStatiImprotRowChangeEventHandler mDtFsStatiImprotRowDeleting;

            private DtFsStatiImprotRowChangeEventHandler mDtFsStatiImprotRowDeleted;

            public DtFsStatiImprotDataTable() {
                this.TableName = "DtFsStatiImprot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtFsStatiImprotDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdFsColumn { get { return this.columnIdFs; } }

            public global::System.Data.DataColumn FsNameColumn { get { return this.columnFsName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtFsStatiImprotRow this[int index] { get { return ((DtFsStatiImprotRow)(this.Rows[index])); } }

            public event DtFsStatiImprotRowChangeEventHandler DtFsStatiImprotRowChanging { add { this.mDtFsStatiImprotRowChanging += value; } remove { this.mDtFsStatiImprotRowChanging -= value; } }

            public event DtFsStatiImprotRowChangeEventHandler DtFsStatiImprotRowChanged { add { this.mDtFsStatiImprotRowChanged += value; } remove { this.mDtFsStatiImprotRowChanged -= value; } }

            public event DtFsStatiImprotRowChangeEventHandler DtFsStatiImprotRowDeleting { add { this.mDtFsStatiImprotRowDeleting += value; } remove { this.mDtFsStatiImprotRowDeleting -= value; } }

            public event DtFsStatiImprotRowChangeEventHandler DtFsStatiImprotRowDeleted { add { this.mDtFsStatiImprotRowDeleted += value; } remove { this.mDtFsStatiImprotRowDeleted -= value; } }

            public void AddDtFsStatiImprotRow(DtFsStatiImprotRow row) { this.Rows.Add(row); }

            public DtFsStatiImprotRow AddDtFsStatiImprotRow(int IdServer, int IdFs, string FsName) {
                DtFsStatiImprotRow row = ((DtFsStatiImprotRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdFs, FsName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtFsStatiImprotDataTable cln = ((DtFsStatiImprotDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtFsStatiImprotDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdFs = base.Columns["IdFs"];
                this.columnFsName = base.Columns["FsName"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdFs = new global::System.Data.DataColumn("IdFs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdFs);
                this.columnFsName = new global::System.Data.DataColumn("FsName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsName);
            }

            public DtFsStatiImprotRow NewDtFsStatiImprotRow() { return ((DtFsStatiImprotRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtFsStatiImprotRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtFsStatiImprotRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtFsStatiImprotRowChanged != null)) {
                    this.mDtFsStatiImprotRowChanged(this, new DtFsStatiImprotRowChangeEvent(((DtFsStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtFsStatiImprotRowChanging != null)) {
                    this.mDtFsStatiImprotRowChanging(this, new DtFsStatiImprotRowChangeEvent(((DtFsStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtFsStatiImprotRowDeleted != null)) {
                    this.mDtFsStatiImprotRowDeleted(this, new DtFsStatiImprotRowChangeEvent(((DtFsStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtFsStatiImprotRowDeleting != null)) {
                    this.mDtFsStatiImprotRowDeleting(this, new DtFsStatiImprotRowChangeEvent(((DtFsStatiImprotRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtFsStatiImprotRow(DtFsStatiImprotRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtFsStatiImprotRow : global::System.Data.DataRow {
            private DtFsStatiImprotDataTable tableDtFsStatiImprot;

            internal DtFsStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsStatiImprot = ((DtFsStatiImprotDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtFsStatiImprot.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtFsStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiImprot.IdServerColumn] = value;
                }
            }

            public int IdFs {
                get {
                    try {
                        return ((int)(this[this.tableDtFsStatiImprot.IdFsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdFs' in table 'DtFsStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiImprot.IdFsColumn] = value;
                }
            }

            public string FsName {
                get {
                    try {
                        return ((string)(this[this.tableDtFsStatiImprot.FsNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsName' in table 'DtFsStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiImprot.FsNameColumn] = value;
                }
            }
        }

        public delegate void DtFsStatiImprotRowChangeEventHandler(object sender, DtFsStatiImprotRowChangeEvent e);

        public class DtFsStatiImprotRowChangeEvent : global::System.EventArgs {
            private DtFsStatiImprotRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtFsStatiImprotRowChangeEvent(DtFsStatiImprotRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtFsStatiImprotRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtNicStatiImprotDataTable : global::System.Data.TypedTableBase<DtNicStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnIfName;

            private DtNicStatiImprotRowChangeEventHandler mDtNicStatiImprotRowChanging;

            private DtNicStatiImprotRowChangeEventHandler mDtNicStatiImprotRowChanged;

            private DtNicStatiImprotRowChangeEventHandler mDtNicStatiImprotRowDeleting;

            private DtNicStatiImprotRowChangeEventHandler mDtNicStatiImprotRowDeleted;

            public DtNicStatiImprotDataTable() {
                this.TableName = "DtNicStatiImprot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtNicStatiImprotDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdNicColumn { get { return this.columnIdNic; } }

            public global::System.Data.DataColumn IfNameColumn { get { return this.columnIfName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtNicStatiImprotRow this[int index] { get { return ((DtNicStatiImprotRow)(this.Rows[index])); } }

            public event DtNicStatiImprotRowChangeEventHandler DtNicStatiImprotRowChanging { add { this.mDtNicStatiImprotRowChanging += value; } remove { this.mDtNicStatiImprotRowChanging -= value; } }

            public event DtNicStatiImprotRowChangeEventHandler DtNicStatiImprotRowChanged { add { this.mDtNicStatiImprotRowChanged += value; } remove { this.mDtNicStatiImprotRowChanged -= value; } }

            public event DtNicStatiImprotRowChangeEventHandler DtNicStatiImprotRowDeleting { add { this.mDtNicStatiImprotRowDeleting += value; } remove { this.mDtNicStatiImprotRowDeleting -= value; } }

            public event DtNicStatiImprotRowChangeEventHandler DtNicStatiImprotRowDeleted { add { this.mDtNicStatiImprotRowDeleted += value; } remove { this.mDtNicStatiImprotRowDeleted -= value; } }

            public void AddDtNicStatiImprotRow(DtNicStatiImprotRow row) { this.Rows.Add(row); }

            public DtNicStatiImprotRow AddDtNicStatiImprotRow(int IdServer, int IdNic, string IfName) {
                DtNicStatiImprotRow row = ((DtNicStatiImprotRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdNic, IfName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtNicStatiImprotDataTable cln = ((DtNicStatiImprotDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtNicStatiImprotDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdNic = base.Columns["IdNic"];
                this.columnIfName = base.Columns["IfName"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdNic = new global::System.Data.DataColumn("IdNic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdNic);
                this.columnIfName = new global::System.Data.DataColumn("IfName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIfName);
            }

            public DtNicStatiImprotRow NewDtNicStatiImprotRow() { return ((DtNicStatiImprotRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtNicStatiImprotRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtNicStatiImprotRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtNicStatiImprotRowChanged != null)) {
                    this.mDtNicStatiImprotRowChanged(this, new DtNicStatiImprotRowChangeEvent(((DtNicStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtNicStatiImprotRowChanging != null)) {
                    this.mDtNicStatiImprotRowChanging(this, new DtNicStatiImprotRowChangeEvent(((DtNicStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtNicStatiImprotRowDeleted != null)) {
                    this.mDtNicStatiImprotRowDeleted(this, new DtNicStatiImprotRowChangeEvent(((DtNicStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtNicStatiImprotRowDeleting != null)) {
                    this.mDtNicStatiImprotRowDeleting(this, new DtNicStatiImprotRowChangeEvent(((DtNicStatiImprotRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtNicStatiImprotRow(DtNicStatiImprotRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtNicStatiImprotRow : global::System.Data.DataRow {
            private DtNicStatiImprotDataTable tableDtNicStatiImprot;

            internal DtNicStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicStatiImprot = ((DtNicStatiImprotDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtNicStatiImprot.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtNicStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiImprot.IdServerColumn] = value;
                }
            }

            public int IdNic {
                get {
                    try {
                        return ((int)(this[this.tableDtNicStatiImprot.IdNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdNic' in table 'DtNicStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiImprot.IdNicColumn] = value;
                }
            }

            public string IfName {
                get {
                    try {
                        return ((string)(this[this.tableDtNicStatiImprot.IfNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IfName' in table 'DtNicStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiImprot.IfNameColumn] = value;
                }
            }
        }

        public delegate void DtNicStatiImprotRowChangeEventHandler(object sender, DtNicStatiImprotRowChangeEvent e);

        public class DtNicStatiImprotRowChangeEvent : global::System.EventArgs {
            private DtNicStatiImprotRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtNicStatiImprotRowChangeEvent(DtNicStatiImprotRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtNicStatiImprotRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtServerStatiCustomDataTable : global::System.Data.TypedTableBase<DtServerStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnCpuAvr;

            private global::System.Data.DataColumn columnCpuMax;

            private global::System.Data.DataColumn columnMemAvr;

            private global::System.Data.DataColumn columnMemMax;

            private DtServerStatiCustomRowChangeEventHandler mDtServerStatiCustomRowChanging;

            private DtServerStatiCustomRowChangeEventHandler mDtServerStatiCustomRowChanged;

            private DtServerStatiCustomRowChangeEventHandler mDtServerStatiCustomRowDeleting;

            private DtServerStatiCustomRowChangeEventHandler mDtServerStatiCustomRowDeleted;

            public DtServerStatiCustomDataTable() {
                this.TableName = "DtServerStatiCustom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtServerStatiCustomDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn CpuAvrColumn { get { return this.columnCpuAvr; } }

            public global::System.Data.DataColumn CpuMaxColumn { get { return this.columnCpuMax; } }

            public global::System.Data.DataColumn MemAvrColumn { get { return this.columnMemAvr; } }

            public global::System.Data.DataColumn MemMaxColumn { get { return this.columnMemMax; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtServerStatiCustomRow this[int index] { get { return ((DtServerStatiCustomRow)(this.Rows[index])); } }

            public event DtServerStatiCustomRowChangeEventHandler DtServerStatiCustomRowChanging { add { this.mDtServerStatiCustomRowChanging += value; } remove { this.mDtServerStatiCustomRowChanging -= value; } }

            public event DtServerStatiCustomRowChangeEventHandler DtServerStatiCustomRowChanged { add { this.mDtServerStatiCustomRowChanged += value; } remove { this.mDtServerStatiCustomRowChanged -= value; } }

            public event DtServerStatiCustomRowChangeEventHandler DtServerStatiCustomRowDeleting { add { this.mDtServerStatiCustomRowDeleting += value; } remove { this.mDtServerStatiCustomRowDeleting -= value; } }

            public event DtServerStatiCustomRowChangeEventHandler DtServerStatiCustomRowDeleted { add { this.mDtServerStatiCustomRowDeleted += value; } remove { this.mDtServerStatiCustomRowDeleted -= value; } }

            public void AddDtServerStatiCustomRow(DtServerStatiCustomRow row) { this.Rows.Add(row); }

            public DtServerStatiCustomRow AddDtServerStatiCustomRow(int IdServer, float CpuAvr, float CpuMax, float MemAvr, float MemMax) {
                DtServerStatiCustomRow row = ((DtServerStatiCustomRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, CpuAvr, CpuMax, MemAvr, MemMax };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtServerStatiCustomDataTable cln = ((DtServerStatiCustomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtServerStatiCustomDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnCpuAvr = base.Columns["CpuAvr"];
                this.columnCpuMax = base.Columns["CpuMax"];
                this.columnMemAvr = base.Columns["MemAvr"];
                this.columnMemMax = base.Columns["MemMax"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnCpuAvr = new global::System.Data.DataColumn("CpuAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuAvr);
                this.columnCpuMax = new global::System.Data.DataColumn("CpuMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuMax);
                this.columnMemAvr = new global::System.Data.DataColumn("MemAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemAvr);
                this.columnMemMax = new global::System.Data.DataColumn("MemMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemMax);
            }

            public DtServerStatiCustomRow NewDtServerStatiCustomRow() { return ((DtServerStatiCustomRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtServerStatiCustomRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtServerStatiCustomRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtServerStatiCustomRowChanged != null)) {
                    this.mDtServerStatiCustomRowChanged(this, new DtServerStatiCustomRowChangeEvent(((DtServerStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtServerStatiCustomRowChanging != null)) {
                    this.mDtServerStatiCustomRowChanging(this, new DtServerStatiCustomRowChangeEvent(((DtServerStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtServerStatiCustomRowDeleted != null)) {
                    this.mDtServerStatiCustomRowDeleted(this, new DtServerStatiCustomRowChangeEvent(((DtServerStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtServerStatiCustomRowDeleting != null)) {
                    this.mDtServerStatiCustomRowDeleting(this, new DtServerStatiCustomRowChangeEvent(((DtServerStatiCustomRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtServerStatiCustomRow(DtServerStatiCustomRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtServerStatiCustomRow : global::System.Data.DataRow {
            private DtServerStatiCustomDataTable tableDtServerStatiCustom;

            internal DtServerStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerStatiCustom = ((DtServerStatiCustomDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtServerStatiCustom.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtServerStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiCustom.IdServerColumn] = value;
                }
            }

            public float CpuAvr {
                get {
                    try {
                        return ((float)(this[this.tableDtServerStatiCustom.CpuAvrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuAvr' in table 'DtServerStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiCustom.CpuAvrColumn] = value;
                }
            }

            public float CpuMax {
                get {
                    try {
                        return ((float)(this[this.tableDtServerStatiCustom.CpuMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuMax' in table 'DtServerStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiCustom.CpuMaxColumn] = value;
                }
            }

            public float MemAvr {
                get {
                    try {
                        return ((float)(this[this.tableDtServerStatiCustom.MemAvrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemAvr' in table 'DtServerStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiCustom.MemAvrColumn] = value;
                }
            }

            public float MemMax {
                get {
                    try {
                        return ((float)(this[this.tableDtServerStatiCustom.MemMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemMax' in table 'DtServerStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtServerStatiCustom.MemMaxColumn] = value;
                }
            }
        }

        public delegate void DtServerStatiCustomRowChangeEventHandler(object sender, DtServerStatiCustomRowChangeEvent e);

        public class DtServerStatiCustomRowChangeEvent : global::System.EventArgs {
            private DtServerStatiCustomRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtServerStatiCustomRowChangeEvent(DtServerStatiCustomRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtServerStatiCustomRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtDskStatiImprotDataTable : global::System.Data.TypedTableBase<DtDskStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDevName;

            private DtDskStatiImprotRowChangeEventHandler mDtDskStatiImprotRowChanging;

            private DtDskStatiImprotRowChangeEventHandler mDtDskStatiImprotRowChanged;

            private DtDskStatiImprotRowChangeEventHandler mDtDskStatiImprotRowDeleting;

            private DtDskStatiImprotRowChangeEventHandler mDtDskStatiImprotRowDeleted;

            public DtDskStatiImprotDataTable() {
                this.TableName = "DtDskStatiImprot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtDskStatiImprotDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdDskColumn { get { return this.columnIdDsk; } }

            public global::System.Data.DataColumn DevNameColumn { get { return this.columnDevName; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtDskStatiImprotRow this[int index] { get { return ((DtDskStatiImprotRow)(this.Rows[index])); } }

            public event DtDskStatiImprotRowChangeEventHandler DtDskStatiImprotRowChanging { add { this.mDtDskStatiImprotRowChanging += value; } remove { this.mDtDskStatiImprotRowChanging -= value; } }

            public event DtDskStatiImprotRowChangeEventHandler DtDskStatiImprotRowChanged { add { this.mDtDskStatiImprotRowChanged += value; } remove { this.mDtDskStatiImprotRowChanged -= value; } }

            public event DtDskStatiImprotRowChangeEventHandler DtDskStatiImprotRowDeleting { add { this.mDtDskStatiImprotRowDeleting += value; } remove { this.mDtDskStatiImprotRowDeleting -= value; } }

            public event DtDskStatiImprotRowChangeEventHandler DtDskStatiImprotRowDeleted { add { this.mDtDskStatiImprotRowDeleted += value; } remove { this.mDtDskStatiImprotRowDeleted -= value; } }

            public void AddDtDskStatiImprotRow(DtDskStatiImprotRow row) { this.Rows.Add(row); }

            public DtDskStatiImprotRow AddDtDskStatiImprotRow(int IdServer, int IdDsk, string DevName) {
                DtDskStatiImprotRow row = ((DtDskStatiImprotRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdDsk, DevName };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtDskStatiImprotDataTable cln = ((DtDskStatiImprotDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtDskStatiImprotDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdDsk = base.Columns["IdDsk"];
                this.columnDevName = base.Columns["DevName"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdDsk = new global::System.Data.DataColumn("IdDsk", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdDsk);
                this.columnDevName = new global::System.Data.DataColumn("DevName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevName);
            }

            public DtDskStatiImprotRow NewDtDskStatiImprotRow() { return ((DtDskStatiImprotRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtDskStatiImprotRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtDskStatiImprotRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtDskStatiImprotRowChanged != null)) {
                    this.mDtDskStatiImprotRowChanged(this, new DtDskStatiImprotRowChangeEvent(((DtDskStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtDskStatiImprotRowChanging != null)) {
                    this.mDtDskStatiImprotRowChanging(this, new DtDskStatiImprotRowChangeEvent(((DtDskStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtDskStatiImprotRowDeleted != null)) {
                    this.mDtDskStatiImprotRowDeleted(this, new DtDskStatiImprotRowChangeEvent(((DtDskStatiImprotRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtDskStatiImprotRowDeleting != null)) {
                    this.mDtDskStatiImprotRowDeleting(this, new DtDskStatiImprotRowChangeEvent(((DtDskStatiImprotRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtDskStatiImprotRow(DtDskStatiImprotRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtDskStatiImprotRow : global::System.Data.DataRow {
            private DtDskStatiImprotDataTable tableDtDskStatiImprot;

            internal DtDskStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskStatiImprot = ((DtDskStatiImprotDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtDskStatiImprot.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtDskStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiImprot.IdServerColumn] = value;
                }
            }

            public int IdDsk {
                get {
                    try {
                        return ((int)(this[this.tableDtDskStatiImprot.IdDskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdDsk' in table 'DtDskStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiImprot.IdDskColumn] = value;
                }
            }

            public string DevName {
                get {
                    try {
                        return ((string)(this[this.tableDtDskStatiImprot.DevNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DevName' in table 'DtDskStatiImprot' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiImprot.DevNameColumn] = value;
                }
            }
        }

        public delegate void DtDskStatiImprotRowChangeEventHandler(object sender, DtDskStatiImprotRowChangeEvent e);

        public class DtDskStatiImprotRowChangeEvent : global::System.EventArgs {
            private DtDskStatiImprotRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtDskStatiImprotRowChangeEvent(DtDskStatiImprotRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtDskStatiImprotRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtFsInfoDataTable : global::System.Data.TypedTableBase<DtFsInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsName;

            private global::System.Data.DataColumn columnFsTotal;

            private global::System.Data.DataColumn columnFsUsed;

            private global::System.Data.DataColumn columnFsAvailable;

            private DtFsInfoRowChangeEventHandler mDtFsInfoRowChanging;

            private DtFsInfoRowChangeEventHandler mDtFsInfoRowChanged;

            private DtFsInfoRowChangeEventHandler mDtFsInfoRowDeleting;

            private DtFsInfoRowChangeEventHandler mDtFsInfoRowDeleted;

            public DtFsInfoDataTable() {
                this.TableName = "DtFsInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtFsInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdFsColumn { get { return this.columnIdFs; } }

            public global::System.Data.DataColumn FsNameColumn { get { return this.columnFsName; } }

            public global::System.Data.DataColumn FsTotalColumn { get { return this.columnFsTotal; } }

            public global::System.Data.DataColumn FsUsedColumn { get { return this.columnFsUsed; } }

            public global::System.Data.DataColumn FsAvailableColumn { get { return this.columnFsAvailable; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtFsInfoRow this[int index] { get { return ((DtFsInfoRow)(this.Rows[index])); } }

            public event DtFsInfoRowChangeEventHandler DtFsInfoRowChanging { add { this.mDtFsInfoRowChanging += value; } remove { this.mDtFsInfoRowChanging -= value; } }

            public event DtFsInfoRowChangeEventHandler DtFsInfoRowChanged { add { this.mDtFsInfoRowChanged += value; } remove { this.mDtFsInfoRowChanged -= value; } }

            public event DtFsInfoRowChangeEventHandler DtFsInfoRowDeleting { add { this.mDtFsInfoRowDeleting += value; } remove { this.mDtFsInfoRowDeleting -= value; } }

            public event DtFsInfoRowChangeEventHandler DtFsInfoRowDeleted { add { this.mDtFsInfoRowDeleted += value; } remove { this.mDtFsInfoRowDeleted -= value; } }

            public void AddDtFsInfoRow(DtFsInfoRow row) { this.Rows.Add(row); }

            public DtFsInfoRow AddDtFsInfoRow(int IdServer, int IdFs, string FsName, float FsTotal, float FsUsed, float FsAvailable) {
                DtFsInfoRow row = ((DtFsInfoRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdFs, FsName, FsTotal, FsUsed, FsAvailable };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtFsInfoDataTable cln = ((DtFsInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtFsInfoDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdFs = base.Columns["IdFs"];
                this.columnFsName = base.Columns["FsName"];
                this.columnFsTotal = base.Columns["FsTotal"];
                this.columnFsUsed = base.Columns["FsUsed"];
                this.columnFsAvailable = base.Columns["FsAvailable"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdFs = new global::System.Data.DataColumn("IdFs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdFs);
                this.columnFsName = new global::System.Data.DataColumn("FsName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsName);
                this.columnFsTotal = new global::System.Data.DataColumn("FsTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsTotal);
                this.columnFsUsed = new global::System.Data.DataColumn("FsUsed", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsUsed);
                this.columnFsAvailable = new global::System.Data.DataColumn("FsAvailable", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsAvailable);
            }

            public DtFsInfoRow NewDtFsInfoRow() { return ((DtFsInfoRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtFsInfoRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtFsInfoRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtFsInfoRowChanged != null)) {
                    this.mDtFsInfoRowChanged(this, new DtFsInfoRowChangeEvent(((DtFsInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtFsInfoRowChanging != null)) {
                    this.mDtFsInfoRowChanging(this, new DtFsInfoRowChangeEvent(((DtFsInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtFsInfoRowDeleted != null)) {
                    this.mDtFsInfoRowDeleted(this, new DtFsInfoRowChangeEvent(((DtFsInfoRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtFsInfoRowDeleting != null)) {
                    this.mDtFsInfoRowDeleting(this, new DtFsInfoRowChangeEvent(((DtFsInfoRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtFsInfoRow(DtFsInfoRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtFsInfoRow : global::System.Data.DataRow {
            private DtFsInfoDataTable tableDtFsInfo;

            internal DtFsInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsInfo = ((DtFsInfoDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtFsInfo.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.IdServerColumn] = value;
                }
            }

            public int IdFs {
                get {
                    try {
                        return ((int)(this[this.tableDtFsInfo.IdFsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdFs' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.IdFsColumn] = value;
                }
            }

            public string FsName {
                get {
                    try {
                        return ((string)(this[this.tableDtFsInfo.FsNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsName' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.FsNameColumn] = value;
                }
            }

            public float FsTotal {
                get {
                    try {
                        return ((float)(this[this.tableDtFsInfo.FsTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsTotal' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.FsTotalColumn] = value;
                }
            }

            public float FsUsed {
                get {
                    try {
                        return ((float)(this[this.tableDtFsInfo.FsUsedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsUsed' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.FsUsedColumn] = value;
                }
            }

            public float FsAvailable {
                get {
                    try {
                        return ((float)(this[this.tableDtFsInfo.FsAvailableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsAvailable' in table 'DtFsInfo' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsInfo.FsAvailableColumn] = value;
                }
            }
        }

        public delegate void DtFsInfoRowChangeEventHandler(object sender, DtFsInfoRowChangeEvent e);

        public class DtFsInfoRowChangeEvent : global::System.EventArgs {
            private DtFsInfoRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtFsInfoRowChangeEvent(DtFsInfoRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtFsInfoRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtNicStatiCustomDataTable : global::System.Data.TypedTableBase<DtNicStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnNicAvr;

            private global::System.Data.DataColumn columnNicMax;

            private DtNicStatiCustomRowChangeEventHandler mDtNicStatiCustomRowChanging;

            private DtNicStatiCustomRowChangeEventHandler mDtNicStatiCustomRowChanged;

            private DtNicStatiCustomRowChangeEventHandler mDtNicStatiCustomRowDeleting;

            private DtNicStatiCustomRowChangeEventHandler mDtNicStatiCustomRowDeleted;

            public DtNicStatiCustomDataTable() {
                this.TableName = "DtNicStatiCustom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtNicStatiCustomDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdNicColumn { get { return this.columnIdNic; } }

            public global::System.Data.DataColumn NicAvrColumn { get { return this.columnNicAvr; } }

            public global::System.Data.DataColumn NicMaxColumn { get { return this.columnNicMax; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtNicStatiCustomRow this[int index] { get { return ((DtNicStatiCustomRow)(this.Rows[index])); } }

            public event DtNicStatiCustomRowChangeEventHandler DtNicStatiCustomRowChanging { add { this.mDtNicStatiCustomRowChanging += value; } remove { this.mDtNicStatiCustomRowChanging -= value; } }

            public event DtNicStatiCustomRowChangeEventHandler DtNicStatiCustomRowChanged { add { this.mDtNicStatiCustomRowChanged += value; } remove { this.mDtNicStatiCustomRowChanged -= value; } }

            public event DtNicStatiCustomRowChangeEventHandler DtNicStatiCustomRowDeleting { add { this.mDtNicStatiCustomRowDeleting += value; } remove { this.mDtNicStatiCustomRowDeleting -= value; } }

            public event DtNicStatiCustomRowChangeEventHandler DtNicStatiCustomRowDeleted { add { this.mDtNicStatiCustomRowDeleted += value; } remove { this.mDtNicStatiCustomRowDeleted -= value; } }

            public void AddDtNicStatiCustomRow(DtNicStatiCustomRow row) { this.Rows.Add(row); }

            public DtNicStatiCustomRow AddDtNicStatiCustomRow(int IdServer, int IdNic, float NicAvr, float NicMax) {
                DtNicStatiCustomRow row = ((DtNicStatiCustomRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdNic, NicAvr, NicMax };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtNicStatiCustomDataTable cln = ((DtNicStatiCustomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtNicStatiCustomDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdNic = base.Columns["IdNic"];
                this.columnNicAvr = base.Columns["NicAvr"];
                this.columnNicMax = base.Columns["NicMax"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdNic = new global::System.Data.DataColumn("IdNic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdNic);
                this.columnNicAvr = new global::System.Data.DataColumn("NicAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicAvr);
                this.columnNicMax = new global::System.Data.DataColumn("NicMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicMax);
            }

            public DtNicStatiCustomRow NewDtNicStatiCustomRow() { return ((DtNicStatiCustomRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtNicStatiCustomRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtNicStatiCustomRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtNicStatiCustomRowChanged != null)) {
                    this.mDtNicStatiCustomRowChanged(this, new DtNicStatiCustomRowChangeEvent(((DtNicStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtNicStatiCustomRowChanging != null)) {
                    this.mDtNicStatiCustomRowChanging(this, new DtNicStatiCustomRowChangeEvent(((DtNicStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtNicStatiCustomRowDeleted != null)) {
                    this.mDtNicStatiCustomRowDeleted(this, new DtNicStatiCustomRowChangeEvent(((DtNicStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtNicStatiCustomRowDeleting != null)) {
                    this.mDtNicStatiCustomRowDeleting(this, new DtNicStatiCustomRowChangeEvent(((DtNicStatiCustomRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtNicStatiCustomRow(DtNicStatiCustomRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtNicStatiCustomRow : global::System.Data.DataRow {
            private DtNicStatiCustomDataTable tableDtNicStatiCustom;

            internal DtNicStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicStatiCustom = ((DtNicStatiCustomDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtNicStatiCustom.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtNicStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiCustom.IdServerColumn] = value;
                }
            }

            public int IdNic {
                get {
                    try {
                        return ((int)(this[this.tableDtNicStatiCustom.IdNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdNic' in table 'DtNicStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiCustom.IdNicColumn] = value;
                }
            }

            public float NicAvr {
                get {
                    try {
                        return ((float)(this[this.tableDtNicStatiCustom.NicAvrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NicAvr' in table 'DtNicStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiCustom.NicAvrColumn] = value;
                }
            }

            public float NicMax {
                get {
                    try {
                        return ((float)(this[this.tableDtNicStatiCustom.NicMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NicMax' in table 'DtNicStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtNicStatiCustom.NicMaxColumn] = value;
                }
            }
        }

        public delegate void DtNicStatiCustomRowChangeEventHandler(object sender, DtNicStatiCustomRowChangeEvent e);

        public class DtNicStatiCustomRowChangeEvent : global::System.EventArgs {
            private DtNicStatiCustomRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtNicStatiCustomRowChangeEvent(DtNicStatiCustomRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtNicStatiCustomRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtDskStatiCustomDataTable : global::System.Data.TypedTableBase<DtDskStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDskAvr;

            private global::System.Data.DataColumn columnDskMax;

            private DtDskStatiCustomRowChangeEventHandler mDtDskStatiCustomRowChanging;

            private DtDskStatiCustomRowChangeEventHandler mDtDskStatiCustomRowChanged;

            private DtDskStatiCustomRowChangeEventHandler mDtDskStatiCustomRowDeleting;

            private DtDskStatiCustomRowChangeEventHandler mDtDskStatiCustomRowDeleted;

            public DtDskStatiCustomDataTable() {
                this.TableName = "DtDskStatiCustom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtDskStatiCustomDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdDskColumn { get { return this.columnIdDsk; } }

            public global::System.Data.DataColumn DskAvrColumn { get { return this.columnDskAvr; } }

            public global::System.Data.DataColumn DskMaxColumn { get { return this.columnDskMax; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtDskStatiCustomRow this[int index] { get { return ((DtDskStatiCustomRow)(this.Rows[index])); } }

            public event DtDskStatiCustomRowChangeEventHandler DtDskStatiCustomRowChanging { add { this.mDtDskStatiCustomRowChanging += value; } remove { this.mDtDskStatiCustomRowChanging -= value; } }

            public event DtDskStatiCustomRowChangeEventHandler DtDskStatiCustomRowChanged { add { this.mDtDskStatiCustomRowChanged += value; } remove { this.mDtDskStatiCustomRowChanged -= value; } }

            public event DtDskStatiCustomRowChangeEventHandler DtDskStatiCustomRowDeleting { add { this.mDtDskStatiCustomRowDeleting += value; } remove { this.mDtDskStatiCustomRowDeleting -= value; } }

            public event DtDskStatiCustomRowChangeEventHandler DtDskStatiCustomRowDeleted { add { this.mDtDskStatiCustomRowDeleted += value; } remove { this.mDtDskStatiCustomRowDeleted -= value; } }

            public void AddDtDskStatiCustomRow(DtDskStatiCustomRow row) { this.Rows.Add(row); }

            public DtDskStatiCustomRow AddDtDskStatiCustomRow(int IdServer, int IdDsk, float DskAvr, float DskMax) {
                DtDskStatiCustomRow row = ((DtDskStatiCustomRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdDsk, DskAvr, DskMax };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtDskStatiCustomDataTable cln = ((DtDskStatiCustomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtDskStatiCustomDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdDsk = base.Columns["IdDsk"];
                this.columnDskAvr = base.Columns["DskAvr"];
                this.columnDskMax = base.Columns["DskMax"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdDsk = new global::System.Data.DataColumn("IdDsk", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdDsk);
                this.columnDskAvr = new global::System.Data.DataColumn("DskAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDskAvr);
                this.columnDskMax = new global::System.Data.DataColumn("DskMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDskMax);
            }

            public DtDskStatiCustomRow NewDtDskStatiCustomRow() { return ((DtDskStatiCustomRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtDskStatiCustomRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtDskStatiCustomRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtDskStatiCustomRowChanged != null)) {
                    this.mDtDskStatiCustomRowChanged(this, new DtDskStatiCustomRowChangeEvent(((DtDskStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtDskStatiCustomRowChanging != null)) {
                    this.mDtDskStatiCustomRowChanging(this, new DtDskStatiCustomRowChangeEvent(((DtDskStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtDskStatiCustomRowDeleted != null)) {
                    this.mDtDskStatiCustomRowDeleted(this, new DtDskStatiCustomRowChangeEvent(((DtDskStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtDskStatiCustomRowDeleting != null)) {
                    this.mDtDskStatiCustomRowDeleting(this, new DtDskStatiCustomRowChangeEvent(((DtDskStatiCustomRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtDskStatiCustomRow(DtDskStatiCustomRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtDskStatiCustomRow : global::System.Data.DataRow {
            private DtDskStatiCustomDataTable tableDtDskStatiCustom;

            internal DtDskStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskStatiCustom = ((DtDskStatiCustomDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtDskStatiCustom.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtDskStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiCustom.IdServerColumn] = value;
                }
            }

            public int IdDsk {
                get {
                    try {
                        return ((int)(this[this.tableDtDskStatiCustom.IdDskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdDsk' in table 'DtDskStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiCustom.IdDskColumn] = value;
                }
            }

            public float DskAvr {
                get {
                    try {
                        return ((float)(this[this.tableDtDskStatiCustom.DskAvrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DskAvr' in table 'DtDskStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiCustom.DskAvrColumn] = value;
                }
            }

            public float DskMax {
                get {
                    try {
                        return ((float)(this[this.tableDtDskStatiCustom.DskMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DskMax' in table 'DtDskStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtDskStatiCustom.DskMaxColumn] = value;
                }
            }
        }

        public delegate void DtDskStatiCustomRowChangeEventHandler(object sender, DtDskStatiCustomRowChangeEvent e);

        public class DtDskStatiCustomRowChangeEvent : global::System.EventArgs {
            private DtDskStatiCustomRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtDskStatiCustomRowChangeEvent(DtDskStatiCustomRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtDskStatiCustomRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class DtFsStatiCustomDataTable : global::System.Data.TypedTableBase<DtFsStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsUsed;

            private DtFsStatiCustomRowChangeEventHandler mDtFsStatiCustomRowChanging;

            private DtFsStatiCustomRowChangeEventHandler mDtFsStatiCustomRowChanged;

            private DtFsStatiCustomRowChangeEventHandler mDtFsStatiCustomRowDeleting;

            private DtFsStatiCustomRowChangeEventHandler mDtFsStatiCustomRowDeleted;

            public DtFsStatiCustomDataTable() {
                this.TableName = "DtFsStatiCustom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtFsStatiCustomDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn IdFsColumn { get { return this.columnIdFs; } }

            public global::System.Data.DataColumn FsUsedColumn { get { return this.columnFsUsed; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtFsStatiCustomRow this[int index] { get { return ((DtFsStatiCustomRow)(this.Rows[index])); } }

            public event DtFsStatiCustomRowChangeEventHandler DtFsStatiCustomRowChanging { add { this.mDtFsStatiCustomRowChanging += value; } remove { this.mDtFsStatiCustomRowChanging -= value; } }

            public event DtFsStatiCustomRowChangeEventHandler DtFsStatiCustomRowChanged { add { this.mDtFsStatiCustomRowChanged += value; } remove { this.mDtFsStatiCustomRowChanged -= value; } }

            public event DtFsStatiCustomRowChangeEventHandler DtFsStatiCustomRowDeleting { add { this.mDtFsStatiCustomRowDeleting += value; } remove { this.mDtFsStatiCustomRowDeleting -= value; } }

            public event DtFsStatiCustomRowChangeEventHandler DtFsStatiCustomRowDeleted { add { this.mDtFsStatiCustomRowDeleted += value; } remove { this.mDtFsStatiCustomRowDeleted -= value; } }

            public void AddDtFsStatiCustomRow(DtFsStatiCustomRow row) { this.Rows.Add(row); }

            public DtFsStatiCustomRow AddDtFsStatiCustomRow(int IdServer, int IdFs, float FsUsed) {
                DtFsStatiCustomRow row = ((DtFsStatiCustomRow)(this.NewRow()));
                row.ItemArray = new object[] { IdServer, IdFs, FsUsed };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtFsStatiCustomDataTable cln = ((DtFsStatiCustomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtFsStatiCustomDataTable(); }

            internal void InitVars() {
                this.columnIdServer = base.Columns["IdServer"];
                this.columnIdFs = base.Columns["IdFs"];
                this.columnFsUsed = base.Columns["FsUsed"];
            }

            private void InitClass() {
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnIdFs = new global::System.Data.DataColumn("IdFs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdFs);
                this.columnFsUsed = new global::System.Data.DataColumn("FsUsed", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFsUsed);
            }

            public DtFsStatiCustomRow NewDtFsStatiCustomRow() { return ((DtFsStatiCustomRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtFsStatiCustomRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtFsStatiCustomRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtFsStatiCustomRowChanged != null)) {
                    this.mDtFsStatiCustomRowChanged(this, new DtFsStatiCustomRowChangeEvent(((DtFsStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtFsStatiCustomRowChanging != null)) {
                    this.mDtFsStatiCustomRowChanging(this, new DtFsStatiCustomRowChangeEvent(((DtFsStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtFsStatiCustomRowDeleted != null)) {
                    this.mDtFsStatiCustomRowDeleted(this, new DtFsStatiCustomRowChangeEvent(((DtFsStatiCustomRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtFsStatiCustomRowDeleting != null)) {
                    this.mDtFsStatiCustomRowDeleting(this, new DtFsStatiCustomRowChangeEvent(((DtFsStatiCustomRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtFsStatiCustomRow(DtFsStatiCustomRow row) { this.Rows.Remove(row); }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
            public void ReadFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                string file = global::System.IO.Path.Combine(path, this.TableName + ".xml");
                if (global::System.IO.File.Exists(file)) {
                    this.ReadXml(file);
                }
            }

            /// <summary>この表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
            public void WriteFile() {
                string path;
                if (VirtSrvPfmDataSet.getLocalPath(((VirtSrvPfmDataSet)this.DataSet).SizingActionName, out path) != ZalroDex.Common.VirtResult.SUCCESS) return;
                this.WriteXml(global::System.IO.Path.Combine(path, this.TableName + ".xml"), global::System.Data.XmlWriteMode.WriteSchema);
            }
        }

        public partial class DtFsStatiCustomRow : global::System.Data.DataRow {
            private DtFsStatiCustomDataTable tableDtFsStatiCustom;

            internal DtFsStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsStatiCustom = ((DtFsStatiCustomDataTable)(this.Table));
            }

            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtFsStatiCustom.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdServer' in table 'DtFsStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiCustom.IdServerColumn] = value;
                }
            }

            public int IdFs {
                get {
                    try {
                        return ((int)(this[this.tableDtFsStatiCustom.IdFsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IdFs' in table 'DtFsStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiCustom.IdFsColumn] = value;
                }
            }

            public float FsUsed {
                get {
                    try {
                        return ((float)(this[this.tableDtFsStatiCustom.FsUsedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FsUsed' in table 'DtFsStatiCustom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtFsStatiCustom.FsUsedColumn] = value;
                }
            }
        }

        public delegate void DtFsStatiCustomRowChangeEventHandler(object sender, DtFsStatiCustomRowChangeEvent e);

        public class DtFsStatiCustomRowChangeEvent : global::System.EventArgs {
            private DtFsStatiCustomRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            public DtFsStatiCustomRowChangeEvent(DtFsStatiCustomRow row, global::System.Data.DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public DtFsStatiCustomRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }
    }
}
