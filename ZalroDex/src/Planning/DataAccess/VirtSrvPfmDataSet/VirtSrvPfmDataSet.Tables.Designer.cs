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

            public void RemoveDtServerInfoRow(DtServerInfoRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtServerInfoRow : global::System.Data.DataRow {
            private DtServerInfoDataTable tableDtServerInfo;

            internal DtServerInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerInfo = ((DtServerInfoDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtServerInfo.IdServerColumn])); } set { this[this.tableDtServerInfo.IdServerColumn] = value; } }

            public string ServerName { get { return ((string)(this[this.tableDtServerInfo.ServerNameColumn])); } set { this[this.tableDtServerInfo.ServerNameColumn] = value; } }

            public string OSType { get { return ((string)(this[this.tableDtServerInfo.OSTypeColumn])); } set { this[this.tableDtServerInfo.OSTypeColumn] = value; } }

            public string CpuName { get { return ((string)(this[this.tableDtServerInfo.CpuNameColumn])); } set { this[this.tableDtServerInfo.CpuNameColumn] = value; } }

            public int CpuNum { get { return ((int)(this[this.tableDtServerInfo.CpuNumColumn])); } set { this[this.tableDtServerInfo.CpuNumColumn] = value; } }

            public float CpuGHz { get { return ((float)(this[this.tableDtServerInfo.CpuGHzColumn])); } set { this[this.tableDtServerInfo.CpuGHzColumn] = value; } }

            public int MemMb { get { return ((int)(this[this.tableDtServerInfo.MemMbColumn])); } set { this[this.tableDtServerInfo.MemMbColumn] = value; } }

            public int NicNum { get { return ((int)(this[this.tableDtServerInfo.NicNumColumn])); } set { this[this.tableDtServerInfo.NicNumColumn] = value; } }

            public int FsNum { get { return ((int)(this[this.tableDtServerInfo.FsNumColumn])); } set { this[this.tableDtServerInfo.FsNumColumn] = value; } }
        }

        public partial class DtServerStatiImprotDataTable : global::System.Data.TypedTableBase<DtServerStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnOSType;

            private global::System.Data.DataColumn columnImportTime;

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

            public void RemoveDtServerStatiImprotRow(DtServerStatiImprotRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtServerStatiImprotRow : global::System.Data.DataRow {
            private DtServerStatiImprotDataTable tableDtServerStatiImprot;

            internal DtServerStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerStatiImprot = ((DtServerStatiImprotDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtServerStatiImprot.IdServerColumn])); } set { this[this.tableDtServerStatiImprot.IdServerColumn] = value; } }

            public string OSType { get { return ((string)(this[this.tableDtServerStatiImprot.OSTypeColumn])); } set { this[this.tableDtServerStatiImprot.OSTypeColumn] = value; } }

            public global::System.DateTime ImportTime { get { return ((global::System.DateTime)(this[this.tableDtServerStatiImprot.ImportTimeColumn])); } set { this[this.tableDtServerStatiImprot.ImportTimeColumn] = value; } }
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

            public void RemoveDtMemPerformRow(DtMemPerformRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtMemPerformRow : global::System.Data.DataRow {
            private DtMemPerformDataTable tableDtMemPerform;

            internal DtMemPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtMemPerform = ((DtMemPerformDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtMemPerform.IdServerColumn])); } set { this[this.tableDtMemPerform.IdServerColumn] = value; } }

            public global::System.DateTime SmpTime { get { return ((global::System.DateTime)(this[this.tableDtMemPerform.SmpTimeColumn])); } set { this[this.tableDtMemPerform.SmpTimeColumn] = value; } }

            public float MemTotalMB { get { return ((float)(this[this.tableDtMemPerform.MemTotalMBColumn])); } set { this[this.tableDtMemPerform.MemTotalMBColumn] = value; } }

            public float MemFreeMB { get { return ((float)(this[this.tableDtMemPerform.MemFreeMBColumn])); } set { this[this.tableDtMemPerform.MemFreeMBColumn] = value; } }

            public float SwapIn { get { return ((float)(this[this.tableDtMemPerform.SwapInColumn])); } set { this[this.tableDtMemPerform.SwapInColumn] = value; } }

            public float SwapOut { get { return ((float)(this[this.tableDtMemPerform.SwapOutColumn])); } set { this[this.tableDtMemPerform.SwapOutColumn] = value; } }

            public float BlockPageIn { get { return ((float)(this[this.tableDtMemPerform.BlockPageInColumn])); } set { this[this.tableDtMemPerform.BlockPageInColumn] = value; } }

            public float BlockPageOut { get { return ((float)(this[this.tableDtMemPerform.BlockPageOutColumn])); } set { this[this.tableDtMemPerform.BlockPageOutColumn] = value; } }

            public float PageFilekB { get { return ((float)(this[this.tableDtMemPerform.PageFilekBColumn])); } set { this[this.tableDtMemPerform.PageFilekBColumn] = value; } }
        }

        public partial class DtCpuPerformDataTable : global::System.Data.TypedTableBase<DtCpuPerformRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSmpTime;

            private global::System.Data.DataColumn columnSysPercent;

            private global::System.Data.DataColumn columnUsrPercent;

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

            public void RemoveDtCpuPerformRow(DtCpuPerformRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtCpuPerformRow : global::System.Data.DataRow {
            private DtCpuPerformDataTable tableDtCpuPerform;

            internal DtCpuPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtCpuPerform = ((DtCpuPerformDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtCpuPerform.IdServerColumn])); } set { this[this.tableDtCpuPerform.IdServerColumn] = value; } }

            public global::System.DateTime SmpTime { get { return ((global::System.DateTime)(this[this.tableDtCpuPerform.SmpTimeColumn])); } set { this[this.tableDtCpuPerform.SmpTimeColumn] = value; } }

            public float SysPercent { get { return ((float)(this[this.tableDtCpuPerform.SysPercentColumn])); } set { this[this.tableDtCpuPerform.SysPercentColumn] = value; } }

            public float UsrPercent { get { return ((float)(this[this.tableDtCpuPerform.UsrPercentColumn])); } set { this[this.tableDtCpuPerform.UsrPercentColumn] = value; } }
        }

        public partial class DtNicInfoDataTable : global::System.Data.TypedTableBase<DtNicInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnIfName;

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

            public void RemoveDtNicInfoRow(DtNicInfoRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtNicInfoRow : global::System.Data.DataRow {
            private DtNicInfoDataTable tableDtNicInfo;

            internal DtNicInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicInfo = ((DtNicInfoDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtNicInfo.IdServerColumn])); } set { this[this.tableDtNicInfo.IdServerColumn] = value; } }

            public int IdNic { get { return ((int)(this[this.tableDtNicInfo.IdNicColumn])); } set { this[this.tableDtNicInfo.IdNicColumn] = value; } }

            public string IfName { get { return ((string)(this[this.tableDtNicInfo.IfNameColumn])); } set { this[this.tableDtNicInfo.IfNameColumn] = value; } }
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

            public void RemoveDtNicPerformRow(DtNicPerformRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtNicPerformRow : global::System.Data.DataRow {
            private DtNicPerformDataTable tableDtNicPerform;

            internal DtNicPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicPerform = ((DtNicPerformDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtNicPerform.IdServerColumn])); } set { this[this.tableDtNicPerform.IdServerColumn] = value; } }

            public int IdNic { get { return ((int)(this[this.tableDtNicPerform.IdNicColumn])); } set { this[this.tableDtNicPerform.IdNicColumn] = value; } }

            public global::System.DateTime SmpTime { get { return ((global::System.DateTime)(this[this.tableDtNicPerform.SmpTimeColumn])); } set { this[this.tableDtNicPerform.SmpTimeColumn] = value; } }

            public float RxPacket { get { return ((float)(this[this.tableDtNicPerform.RxPacketColumn])); } set { this[this.tableDtNicPerform.RxPacketColumn] = value; } }

            public float TxPacket { get { return ((float)(this[this.tableDtNicPerform.TxPacketColumn])); } set { this[this.tableDtNicPerform.TxPacketColumn] = value; } }

            public float RxkB { get { return ((float)(this[this.tableDtNicPerform.RxkBColumn])); } set { this[this.tableDtNicPerform.RxkBColumn] = value; } }

            public float TxkB { get { return ((float)(this[this.tableDtNicPerform.TxkBColumn])); } set { this[this.tableDtNicPerform.TxkBColumn] = value; } }

            public float BandWidth { get { return ((float)(this[this.tableDtNicPerform.BandWidthColumn])); } set { this[this.tableDtNicPerform.BandWidthColumn] = value; } }
        }

        public partial class DtSrvGrpDataTable : global::System.Data.TypedTableBase<DtSrvGrpRow> {
            private global::System.Data.DataColumn columnIdGrp;

            private global::System.Data.DataColumn columnGrpName;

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

            public void RemoveDtSrvGrpRow(DtSrvGrpRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtSrvGrpRow : global::System.Data.DataRow {
            private DtSrvGrpDataTable tableDtSrvGrp;

            internal DtSrvGrpRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSrvGrp = ((DtSrvGrpDataTable)(this.Table));
            }

            public int IdGrp { get { return ((int)(this[this.tableDtSrvGrp.IdGrpColumn])); } set { this[this.tableDtSrvGrp.IdGrpColumn] = value; } }

            public string GrpName { get { return ((string)(this[this.tableDtSrvGrp.GrpNameColumn])); } set { this[this.tableDtSrvGrp.GrpNameColumn] = value; } }
        }

        public partial class DtSrvGrpAllocDataTable : global::System.Data.TypedTableBase<DtSrvGrpAllocRow> {
            private global::System.Data.DataColumn columnIdGrp;

            private global::System.Data.DataColumn columnIdServer;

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

            public void RemoveDtSrvGrpAllocRow(DtSrvGrpAllocRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtSrvGrpAllocRow : global::System.Data.DataRow {
            private DtSrvGrpAllocDataTable tableDtSrvGrpAlloc;

            internal DtSrvGrpAllocRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSrvGrpAlloc = ((DtSrvGrpAllocDataTable)(this.Table));
            }

            public int IdGrp { get { return ((int)(this[this.tableDtSrvGrpAlloc.IdGrpColumn])); } set { this[this.tableDtSrvGrpAlloc.IdGrpColumn] = value; } }

            public int IdServer { get { return ((int)(this[this.tableDtSrvGrpAlloc.IdServerColumn])); } set { this[this.tableDtSrvGrpAlloc.IdServerColumn] = value; } }
        }

        public partial class DtSizingCondDataTable : global::System.Data.TypedTableBase<DtSizingCondRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSzName;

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

            public void RemoveDtSizingCondRow(DtSizingCondRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtSizingCondRow : global::System.Data.DataRow {
            private DtSizingCondDataTable tableDtSizingCond;

            internal DtSizingCondRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSizingCond = ((DtSizingCondDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtSizingCond.IdServerColumn])); } set { this[this.tableDtSizingCond.IdServerColumn] = value; } }

            public string SzName { get { return ((string)(this[this.tableDtSizingCond.SzNameColumn])); } set { this[this.tableDtSizingCond.SzNameColumn] = value; } }
        }

        public partial class DtDskInfoDataTable : global::System.Data.TypedTableBase<DtDskInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDevName;

            private global::System.Data.DataColumn columnDiskCapacity;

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

            public void RemoveDtDskInfoRow(DtDskInfoRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtDskInfoRow : global::System.Data.DataRow {
            private DtDskInfoDataTable tableDtDskInfo;

            internal DtDskInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskInfo = ((DtDskInfoDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtDskInfo.IdServerColumn])); } set { this[this.tableDtDskInfo.IdServerColumn] = value; } }

            public int IdDsk { get { return ((int)(this[this.tableDtDskInfo.IdDskColumn])); } set { this[this.tableDtDskInfo.IdDskColumn] = value; } }

            public string DevName { get { return ((string)(this[this.tableDtDskInfo.DevNameColumn])); } set { this[this.tableDtDskInfo.DevNameColumn] = value; } }

            public float DiskCapacity { get { return ((float)(this[this.tableDtDskInfo.DiskCapacityColumn])); } set { this[this.tableDtDskInfo.DiskCapacityColumn] = value; } }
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

            public void RemoveDtDskPerformRow(DtDskPerformRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtDskPerformRow : global::System.Data.DataRow {
            private DtDskPerformDataTable tableDtDskPerform;

            internal DtDskPerformRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskPerform = ((DtDskPerformDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtDskPerform.IdServerColumn])); } set { this[this.tableDtDskPerform.IdServerColumn] = value; } }

            public int IdDsk { get { return ((int)(this[this.tableDtDskPerform.IdDskColumn])); } set { this[this.tableDtDskPerform.IdDskColumn] = value; } }

            public global::System.DateTime SmpTime { get { return ((global::System.DateTime)(this[this.tableDtDskPerform.SmpTimeColumn])); } set { this[this.tableDtDskPerform.SmpTimeColumn] = value; } }

            public float IopsRdPs { get { return ((float)(this[this.tableDtDskPerform.IopsRdPsColumn])); } set { this[this.tableDtDskPerform.IopsRdPsColumn] = value; } }

            public float IopsWtPs { get { return ((float)(this[this.tableDtDskPerform.IopsWtPsColumn])); } set { this[this.tableDtDskPerform.IopsWtPsColumn] = value; } }

            public float IopsRdkB { get { return ((float)(this[this.tableDtDskPerform.IopsRdkBColumn])); } set { this[this.tableDtDskPerform.IopsRdkBColumn] = value; } }

            public float IopsWtkB { get { return ((float)(this[this.tableDtDskPerform.IopsWtkBColumn])); } set { this[this.tableDtDskPerform.IopsWtkBColumn] = value; } }

            public float Avgqusz { get { return ((float)(this[this.tableDtDskPerform.AvgquszColumn])); } set { this[this.tableDtDskPerform.AvgquszColumn] = value; } }

            public float IoWaitTm { get { return ((float)(this[this.tableDtDskPerform.IoWaitTmColumn])); } set { this[this.tableDtDskPerform.IoWaitTmColumn] = value; } }

            public float Svctm { get { return ((float)(this[this.tableDtDskPerform.SvctmColumn])); } set { this[this.tableDtDskPerform.SvctmColumn] = value; } }

            public float IoBusyPc { get { return ((float)(this[this.tableDtDskPerform.IoBusyPcColumn])); } set { this[this.tableDtDskPerform.IoBusyPcColumn] = value; } }

            public float TransferTime { get { return ((float)(this[this.tableDtDskPerform.TransferTimeColumn])); } set { this[this.tableDtDskPerform.TransferTimeColumn] = value; } }

            public float DskBPs { get { return ((float)(this[this.tableDtDskPerform.DskBPsColumn])); } set { this[this.tableDtDskPerform.DskBPsColumn] = value; } }
        }

        public partial class DtFsStatiImprotDataTable : global::System.Data.TypedTableBase<DtFsStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsName;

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

            public void RemoveDtFsStatiImprotRow(DtFsStatiImprotRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtFsStatiImprotRow : global::System.Data.DataRow {
            private DtFsStatiImprotDataTable tableDtFsStatiImprot;

            internal DtFsStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsStatiImprot = ((DtFsStatiImprotDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtFsStatiImprot.IdServerColumn])); } set { this[this.tableDtFsStatiImprot.IdServerColumn] = value; } }

            public int IdFs { get { return ((int)(this[this.tableDtFsStatiImprot.IdFsColumn])); } set { this[this.tableDtFsStatiImprot.IdFsColumn] = value; } }

            public string FsName { get { return ((string)(this[this.tableDtFsStatiImprot.FsNameColumn])); } set { this[this.tableDtFsStatiImprot.FsNameColumn] = value; } }
        }

        public partial class DtNicStatiImprotDataTable : global::System.Data.TypedTableBase<DtNicStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnIfName;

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

            public void RemoveDtNicStatiImprotRow(DtNicStatiImprotRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtNicStatiImprotRow : global::System.Data.DataRow {
            private DtNicStatiImprotDataTable tableDtNicStatiImprot;

            internal DtNicStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicStatiImprot = ((DtNicStatiImprotDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtNicStatiImprot.IdServerColumn])); } set { this[this.tableDtNicStatiImprot.IdServerColumn] = value; } }

            public int IdNic { get { return ((int)(this[this.tableDtNicStatiImprot.IdNicColumn])); } set { this[this.tableDtNicStatiImprot.IdNicColumn] = value; } }

            public string IfName { get { return ((string)(this[this.tableDtNicStatiImprot.IfNameColumn])); } set { this[this.tableDtNicStatiImprot.IfNameColumn] = value; } }
        }

        public partial class DtServerStatiCustomDataTable : global::System.Data.TypedTableBase<DtServerStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnCpuAvr;

            private global::System.Data.DataColumn columnCpuMax;

            private global::System.Data.DataColumn columnMemAvr;

            private global::System.Data.DataColumn columnMemMax;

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

            public void RemoveDtServerStatiCustomRow(DtServerStatiCustomRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtServerStatiCustomRow : global::System.Data.DataRow {
            private DtServerStatiCustomDataTable tableDtServerStatiCustom;

            internal DtServerStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtServerStatiCustom = ((DtServerStatiCustomDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtServerStatiCustom.IdServerColumn])); } set { this[this.tableDtServerStatiCustom.IdServerColumn] = value; } }

            public float CpuAvr { get { return ((float)(this[this.tableDtServerStatiCustom.CpuAvrColumn])); } set { this[this.tableDtServerStatiCustom.CpuAvrColumn] = value; } }

            public float CpuMax { get { return ((float)(this[this.tableDtServerStatiCustom.CpuMaxColumn])); } set { this[this.tableDtServerStatiCustom.CpuMaxColumn] = value; } }

            public float MemAvr { get { return ((float)(this[this.tableDtServerStatiCustom.MemAvrColumn])); } set { this[this.tableDtServerStatiCustom.MemAvrColumn] = value; } }

            public float MemMax { get { return ((float)(this[this.tableDtServerStatiCustom.MemMaxColumn])); } set { this[this.tableDtServerStatiCustom.MemMaxColumn] = value; } }
        }

        public partial class DtDskStatiImprotDataTable : global::System.Data.TypedTableBase<DtDskStatiImprotRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDevName;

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

            public void RemoveDtDskStatiImprotRow(DtDskStatiImprotRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtDskStatiImprotRow : global::System.Data.DataRow {
            private DtDskStatiImprotDataTable tableDtDskStatiImprot;

            internal DtDskStatiImprotRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskStatiImprot = ((DtDskStatiImprotDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtDskStatiImprot.IdServerColumn])); } set { this[this.tableDtDskStatiImprot.IdServerColumn] = value; } }

            public int IdDsk { get { return ((int)(this[this.tableDtDskStatiImprot.IdDskColumn])); } set { this[this.tableDtDskStatiImprot.IdDskColumn] = value; } }

            public string DevName { get { return ((string)(this[this.tableDtDskStatiImprot.DevNameColumn])); } set { this[this.tableDtDskStatiImprot.DevNameColumn] = value; } }
        }

        public partial class DtFsInfoDataTable : global::System.Data.TypedTableBase<DtFsInfoRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsName;

            private global::System.Data.DataColumn columnFsTotal;

            private global::System.Data.DataColumn columnFsUsed;

            private global::System.Data.DataColumn columnFsAvailable;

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

            public void RemoveDtFsInfoRow(DtFsInfoRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtFsInfoRow : global::System.Data.DataRow {
            private DtFsInfoDataTable tableDtFsInfo;

            internal DtFsInfoRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsInfo = ((DtFsInfoDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtFsInfo.IdServerColumn])); } set { this[this.tableDtFsInfo.IdServerColumn] = value; } }

            public int IdFs { get { return ((int)(this[this.tableDtFsInfo.IdFsColumn])); } set { this[this.tableDtFsInfo.IdFsColumn] = value; } }

            public string FsName { get { return ((string)(this[this.tableDtFsInfo.FsNameColumn])); } set { this[this.tableDtFsInfo.FsNameColumn] = value; } }

            public float FsTotal { get { return ((float)(this[this.tableDtFsInfo.FsTotalColumn])); } set { this[this.tableDtFsInfo.FsTotalColumn] = value; } }

            public float FsUsed { get { return ((float)(this[this.tableDtFsInfo.FsUsedColumn])); } set { this[this.tableDtFsInfo.FsUsedColumn] = value; } }

            public float FsAvailable { get { return ((float)(this[this.tableDtFsInfo.FsAvailableColumn])); } set { this[this.tableDtFsInfo.FsAvailableColumn] = value; } }
        }

        public partial class DtNicStatiCustomDataTable : global::System.Data.TypedTableBase<DtNicStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdNic;

            private global::System.Data.DataColumn columnNicAvr;

            private global::System.Data.DataColumn columnNicMax;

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

            public void RemoveDtNicStatiCustomRow(DtNicStatiCustomRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtNicStatiCustomRow : global::System.Data.DataRow {
            private DtNicStatiCustomDataTable tableDtNicStatiCustom;

            internal DtNicStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtNicStatiCustom = ((DtNicStatiCustomDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtNicStatiCustom.IdServerColumn])); } set { this[this.tableDtNicStatiCustom.IdServerColumn] = value; } }

            public int IdNic { get { return ((int)(this[this.tableDtNicStatiCustom.IdNicColumn])); } set { this[this.tableDtNicStatiCustom.IdNicColumn] = value; } }

            public float NicAvr { get { return ((float)(this[this.tableDtNicStatiCustom.NicAvrColumn])); } set { this[this.tableDtNicStatiCustom.NicAvrColumn] = value; } }

            public float NicMax { get { return ((float)(this[this.tableDtNicStatiCustom.NicMaxColumn])); } set { this[this.tableDtNicStatiCustom.NicMaxColumn] = value; } }
        }

        public partial class DtDskStatiCustomDataTable : global::System.Data.TypedTableBase<DtDskStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdDsk;

            private global::System.Data.DataColumn columnDskAvr;

            private global::System.Data.DataColumn columnDskMax;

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

            public void RemoveDtDskStatiCustomRow(DtDskStatiCustomRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtDskStatiCustomRow : global::System.Data.DataRow {
            private DtDskStatiCustomDataTable tableDtDskStatiCustom;

            internal DtDskStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtDskStatiCustom = ((DtDskStatiCustomDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtDskStatiCustom.IdServerColumn])); } set { this[this.tableDtDskStatiCustom.IdServerColumn] = value; } }

            public int IdDsk { get { return ((int)(this[this.tableDtDskStatiCustom.IdDskColumn])); } set { this[this.tableDtDskStatiCustom.IdDskColumn] = value; } }

            public float DskAvr { get { return ((float)(this[this.tableDtDskStatiCustom.DskAvrColumn])); } set { this[this.tableDtDskStatiCustom.DskAvrColumn] = value; } }

            public float DskMax { get { return ((float)(this[this.tableDtDskStatiCustom.DskMaxColumn])); } set { this[this.tableDtDskStatiCustom.DskMaxColumn] = value; } }
        }

        public partial class DtFsStatiCustomDataTable : global::System.Data.TypedTableBase<DtFsStatiCustomRow> {
            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnIdFs;

            private global::System.Data.DataColumn columnFsUsed;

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

            public void RemoveDtFsStatiCustomRow(DtFsStatiCustomRow row) { this.Rows.Remove(row); }

            public void ReadFile() { VirtSrvPfmDataSet.ReadTableFile(this); }

            public void WriteFile() { VirtSrvPfmDataSet.WriteTableFile(this); }
        }

        public partial class DtFsStatiCustomRow : global::System.Data.DataRow {
            private DtFsStatiCustomDataTable tableDtFsStatiCustom;

            internal DtFsStatiCustomRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtFsStatiCustom = ((DtFsStatiCustomDataTable)(this.Table));
            }

            public int IdServer { get { return ((int)(this[this.tableDtFsStatiCustom.IdServerColumn])); } set { this[this.tableDtFsStatiCustom.IdServerColumn] = value; } }

            public int IdFs { get { return ((int)(this[this.tableDtFsStatiCustom.IdFsColumn])); } set { this[this.tableDtFsStatiCustom.IdFsColumn] = value; } }

            public float FsUsed { get { return ((float)(this[this.tableDtFsStatiCustom.FsUsedColumn])); } set { this[this.tableDtFsStatiCustom.FsUsedColumn] = value; } }
        }
    }
}
