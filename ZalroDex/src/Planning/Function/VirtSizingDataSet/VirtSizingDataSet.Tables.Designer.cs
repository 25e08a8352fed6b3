namespace ZalroDex.Planning.Function.VirtSizingDataSet {
    // The members of the typed DataSet VirtSizingDataSet that its other pieces (.Designer.cs, .2, .3) use and do not hold.
    internal partial class VirtSizingDataSet : global::System.Data.DataSet {
        private DtSzCondComDataTable tableDtSzCondCom;

        private DtServerListDataTable tableDtServerList;

        private DtNicListDataTable tableDtNicList;

        private DtDiskListDataTable tableDtDiskList;

        private DtSizingResultDataTable tableDtSizingResult;

        [global::System.ComponentModel.Browsable(false)]
        public DtSzCondComDataTable DtSzCondCom { get { return this.tableDtSzCondCom; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtServerListDataTable DtServerList { get { return this.tableDtServerList; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtNicListDataTable DtNicList { get { return this.tableDtNicList; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtDiskListDataTable DtDiskList { get { return this.tableDtDiskList; } }

        [global::System.ComponentModel.Browsable(false)]
        public DtSizingResultDataTable DtSizingResult { get { return this.tableDtSizingResult; } }

        public VirtSizingDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        private void InitClass() {
            this.DataSetName = "VirtSizingDataSet";
            this.Namespace = "http://tempuri.org/VirtSizingDataSet.xsd";
            this.EnforceConstraints = true;
            this.tableDtSzCondCom = new DtSzCondComDataTable();
            base.Tables.Add(this.tableDtSzCondCom);
            this.tableDtServerList = new DtServerListDataTable();
            base.Tables.Add(this.tableDtServerList);
            this.tableDtNicList = new DtNicListDataTable();
            base.Tables.Add(this.tableDtNicList);
            this.tableDtDiskList = new DtDiskListDataTable();
            base.Tables.Add(this.tableDtDiskList);
            this.tableDtSizingResult = new DtSizingResultDataTable();
            base.Tables.Add(this.tableDtSizingResult);
        }

        internal void InitVars(bool initTable) {
            this.tableDtSzCondCom = ((DtSzCondComDataTable)(base.Tables["DtSzCondCom"]));
            if (initTable && this.tableDtSzCondCom != null) { this.tableDtSzCondCom.InitVars(); }
            this.tableDtServerList = ((DtServerListDataTable)(base.Tables["DtServerList"]));
            if (initTable && this.tableDtServerList != null) { this.tableDtServerList.InitVars(); }
            this.tableDtNicList = ((DtNicListDataTable)(base.Tables["DtNicList"]));
            if (initTable && this.tableDtNicList != null) { this.tableDtNicList.InitVars(); }
            this.tableDtDiskList = ((DtDiskListDataTable)(base.Tables["DtDiskList"]));
            if (initTable && this.tableDtDiskList != null) { this.tableDtDiskList.InitVars(); }
            this.tableDtSizingResult = ((DtSizingResultDataTable)(base.Tables["DtSizingResult"]));
            if (initTable && this.tableDtSizingResult != null) { this.tableDtSizingResult.InitVars(); }
        }

        public override global::System.Data.DataSet Clone() {
            VirtSizingDataSet cln = ((VirtSizingDataSet)(base.Clone()));
            cln.InitVars(true);
            return cln;
        }

        public partial class DtSzCondComDataTable : global::System.Data.TypedTableBase<DtSzCondComRow> {
            public global::System.Data.DataColumn SzNameColumn { get { return this.columnSzName; } }

            public global::System.Data.DataColumn SrvGrpNameColumn { get { return this.columnSrvGrpName; } }

            public global::System.Data.DataColumn DesSrvNameColumn { get { return this.columnDesSrvName; } }

            public global::System.Data.DataColumn CpuNameColumn { get { return this.columnCpuName; } }

            public global::System.Data.DataColumn CpuSockNumColumn { get { return this.columnCpuSockNum; } }

            public global::System.Data.DataColumn EnableHTColumn { get { return this.columnEnableHT; } }

            public global::System.Data.DataColumn MemUnitGbColumn { get { return this.columnMemUnitGb; } }

            public global::System.Data.DataColumn MemUnitCntColumn { get { return this.columnMemUnitCnt; } }

            public global::System.Data.DataColumn FlgSmGrpSmBdColumn { get { return this.columnFlgSmGrpSmBd; } }

            public global::System.Data.DataColumn FlgDfGrpDfBdColumn { get { return this.columnFlgDfGrpDfBd; } }

            public global::System.Data.DataColumn NicNameColumn { get { return this.columnNicName; } }

            public global::System.Data.DataColumn NicNumColumn { get { return this.columnNicNum; } }

            public global::System.Data.DataColumn HbaNameColumn { get { return this.columnHbaName; } }

            public global::System.Data.DataColumn HbaNumColumn { get { return this.columnHbaNum; } }

            public global::System.Data.DataColumn IsTrgtCpuColumn { get { return this.columnIsTrgtCpu; } }

            public global::System.Data.DataColumn IsTrgtMemColumn { get { return this.columnIsTrgtMem; } }

            public global::System.Data.DataColumn IsTrgtNicColumn { get { return this.columnIsTrgtNic; } }

            public global::System.Data.DataColumn IsTrgtHbaColumn { get { return this.columnIsTrgtHba; } }

            public global::System.Data.DataColumn ThrshldUsgCpuColumn { get { return this.columnThrshldUsgCpu; } }

            public global::System.Data.DataColumn ThrshldUsgMemColumn { get { return this.columnThrshldUsgMem; } }

            public global::System.Data.DataColumn ThrshldUsgNicColumn { get { return this.columnThrshldUsgNic; } }

            public global::System.Data.DataColumn ThrshldUsgHbaColumn { get { return this.columnThrshldUsgHba; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtSzCondComRow this[int index] { get { return ((DtSzCondComRow)(this.Rows[index])); } }

            public event DtSzCondComRowChangeEventHandler DtSzCondComRowChanging { add { this.dtSzCondComRowChangingHandler += value; } remove { this.dtSzCondComRowChangingHandler -= value; } }

            public event DtSzCondComRowChangeEventHandler DtSzCondComRowChanged { add { this.dtSzCondComRowChangedHandler += value; } remove { this.dtSzCondComRowChangedHandler -= value; } }

            public event DtSzCondComRowChangeEventHandler DtSzCondComRowDeleting { add { this.dtSzCondComRowDeletingHandler += value; } remove { this.dtSzCondComRowDeletingHandler -= value; } }

            public event DtSzCondComRowChangeEventHandler DtSzCondComRowDeleted { add { this.dtSzCondComRowDeletedHandler += value; } remove { this.dtSzCondComRowDeletedHandler -= value; } }

            public void AddDtSzCondComRow(DtSzCondComRow row) { this.Rows.Add(row); }

            public DtSzCondComRow AddDtSzCondComRow(string SzName, string SrvGrpName, string DesSrvName, string CpuName, int CpuSockNum, bool EnableHT, int MemUnitGb, int MemUnitCnt, bool FlgSmGrpSmBd, bool FlgDfGrpDfBd, string NicName, int NicNum, string HbaName, int HbaNum, bool IsTrgtCpu, bool IsTrgtMem, bool IsTrgtNic, bool IsTrgtHba, int ThrshldUsgCpu, int ThrshldUsgMem, int ThrshldUsgNic, int ThrshldUsgHba) {
                DtSzCondComRow row = ((DtSzCondComRow)(this.NewRow()));
                row.ItemArray = new object[] { SzName, SrvGrpName, DesSrvName, CpuName, CpuSockNum, EnableHT, MemUnitGb, MemUnitCnt, FlgSmGrpSmBd, FlgDfGrpDfBd, NicName, NicNum, HbaName, HbaNum, IsTrgtCpu, IsTrgtMem, IsTrgtNic, IsTrgtHba, ThrshldUsgCpu, ThrshldUsgMem, ThrshldUsgNic, ThrshldUsgHba };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtSzCondComDataTable cln = ((DtSzCondComDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtSzCondComDataTable(); }

            internal void InitVars() {
                this.columnSzName = base.Columns["SzName"];
                this.columnSrvGrpName = base.Columns["SrvGrpName"];
                this.columnDesSrvName = base.Columns["DesSrvName"];
                this.columnCpuName = base.Columns["CpuName"];
                this.columnCpuSockNum = base.Columns["CpuSockNum"];
                this.columnEnableHT = base.Columns["EnableHT"];
                this.columnMemUnitGb = base.Columns["MemUnitGb"];
                this.columnMemUnitCnt = base.Columns["MemUnitCnt"];
                this.columnFlgSmGrpSmBd = base.Columns["FlgSmGrpSmBd"];
                this.columnFlgDfGrpDfBd = base.Columns["FlgDfGrpDfBd"];
                this.columnNicName = base.Columns["NicName"];
                this.columnNicNum = base.Columns["NicNum"];
                this.columnHbaName = base.Columns["HbaName"];
                this.columnHbaNum = base.Columns["HbaNum"];
                this.columnIsTrgtCpu = base.Columns["IsTrgtCpu"];
                this.columnIsTrgtMem = base.Columns["IsTrgtMem"];
                this.columnIsTrgtNic = base.Columns["IsTrgtNic"];
                this.columnIsTrgtHba = base.Columns["IsTrgtHba"];
                this.columnThrshldUsgCpu = base.Columns["ThrshldUsgCpu"];
                this.columnThrshldUsgMem = base.Columns["ThrshldUsgMem"];
                this.columnThrshldUsgNic = base.Columns["ThrshldUsgNic"];
                this.columnThrshldUsgHba = base.Columns["ThrshldUsgHba"];
            }

            private void InitClass() {
                this.columnSzName = new global::System.Data.DataColumn("SzName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSzName);
                this.columnSrvGrpName = new global::System.Data.DataColumn("SrvGrpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrvGrpName);
                this.columnDesSrvName = new global::System.Data.DataColumn("DesSrvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDesSrvName);
                this.columnCpuName = new global::System.Data.DataColumn("CpuName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuName);
                this.columnCpuSockNum = new global::System.Data.DataColumn("CpuSockNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuSockNum);
                this.columnEnableHT = new global::System.Data.DataColumn("EnableHT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableHT);
                this.columnMemUnitGb = new global::System.Data.DataColumn("MemUnitGb", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemUnitGb);
                this.columnMemUnitCnt = new global::System.Data.DataColumn("MemUnitCnt", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemUnitCnt);
                this.columnFlgSmGrpSmBd = new global::System.Data.DataColumn("FlgSmGrpSmBd", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlgSmGrpSmBd);
                this.columnFlgDfGrpDfBd = new global::System.Data.DataColumn("FlgDfGrpDfBd", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlgDfGrpDfBd);
                this.columnNicName = new global::System.Data.DataColumn("NicName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicName);
                this.columnNicNum = new global::System.Data.DataColumn("NicNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicNum);
                this.columnHbaName = new global::System.Data.DataColumn("HbaName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaName);
                this.columnHbaNum = new global::System.Data.DataColumn("HbaNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaNum);
                this.columnIsTrgtCpu = new global::System.Data.DataColumn("IsTrgtCpu", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTrgtCpu);
                this.columnIsTrgtMem = new global::System.Data.DataColumn("IsTrgtMem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTrgtMem);
                this.columnIsTrgtNic = new global::System.Data.DataColumn("IsTrgtNic", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTrgtNic);
                this.columnIsTrgtHba = new global::System.Data.DataColumn("IsTrgtHba", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTrgtHba);
                this.columnThrshldUsgCpu = new global::System.Data.DataColumn("ThrshldUsgCpu", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThrshldUsgCpu);
                this.columnThrshldUsgMem = new global::System.Data.DataColumn("ThrshldUsgMem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThrshldUsgMem);
                this.columnThrshldUsgNic = new global::System.Data.DataColumn("ThrshldUsgNic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThrshldUsgNic);
                this.columnThrshldUsgHba = new global::System.Data.DataColumn("ThrshldUsgHba", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThrshldUsgHba);
            }

            public DtSzCondComRow NewDtSzCondComRow() { return ((DtSzCondComRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtSzCondComRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtSzCondComRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtSzCondComRowChangedHandler != null)) {
                    this.dtSzCondComRowChangedHandler(this, new DtSzCondComRowChangeEvent(((DtSzCondComRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtSzCondComRowChangingHandler != null)) {
                    this.dtSzCondComRowChangingHandler(this, new DtSzCondComRowChangeEvent(((DtSzCondComRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtSzCondComRowDeletedHandler != null)) {
                    this.dtSzCondComRowDeletedHandler(this, new DtSzCondComRowChangeEvent(((DtSzCondComRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtSzCondComRowDeletingHandler != null)) {
                    this.dtSzCondComRowDeletingHandler(this, new DtSzCondComRowChangeEvent(((DtSzCondComRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtSzCondComRow(DtSzCondComRow row) { this.Rows.Remove(row); }
        }

        public partial class DtSzCondComRow : global::System.Data.DataRow {
            private DtSzCondComDataTable tableDtSzCondCom;

            internal DtSzCondComRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                this.tableDtSzCondCom = ((DtSzCondComDataTable)(this.Table));
            }

            public string SzName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.SzNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SzName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.SzNameColumn] = value;
                }
            }

            public string SrvGrpName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.SrvGrpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SrvGrpName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.SrvGrpNameColumn] = value;
                }
            }

            public string DesSrvName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.DesSrvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DesSrvName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.DesSrvNameColumn] = value;
                }
            }

            public string CpuName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.CpuNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.CpuNameColumn] = value;
                }
            }

            public int CpuSockNum {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.CpuSockNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'CpuSockNum' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.CpuSockNumColumn] = value;
                }
            }

            public bool EnableHT {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.EnableHTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'EnableHT' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.EnableHTColumn] = value;
                }
            }

            public int MemUnitGb {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.MemUnitGbColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemUnitGb' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.MemUnitGbColumn] = value;
                }
            }

            public int MemUnitCnt {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.MemUnitCntColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MemUnitCnt' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.MemUnitCntColumn] = value;
                }
            }

            public bool FlgSmGrpSmBd {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.FlgSmGrpSmBdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FlgSmGrpSmBd' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.FlgSmGrpSmBdColumn] = value;
                }
            }

            public bool FlgDfGrpDfBd {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.FlgDfGrpDfBdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FlgDfGrpDfBd' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.FlgDfGrpDfBdColumn] = value;
                }
            }

            public string NicName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.NicNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NicName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.NicNameColumn] = value;
                }
            }

            public int NicNum {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.NicNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NicNum' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.NicNumColumn] = value;
                }
            }

            public string HbaName {
                get {
                    try {
                        return ((string)(this[this.tableDtSzCondCom.HbaNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'HbaName' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.HbaNameColumn] = value;
                }
            }

            public int HbaNum {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.HbaNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'HbaNum' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.HbaNumColumn] = value;
                }
            }

            public bool IsTrgtCpu {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.IsTrgtCpuColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IsTrgtCpu' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.IsTrgtCpuColumn] = value;
                }
            }

            public bool IsTrgtMem {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.IsTrgtMemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IsTrgtMem' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.IsTrgtMemColumn] = value;
                }
            }

            public bool IsTrgtNic {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.IsTrgtNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IsTrgtNic' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.IsTrgtNicColumn] = value;
                }
            }

            public bool IsTrgtHba {
                get {
                    try {
                        return ((bool)(this[this.tableDtSzCondCom.IsTrgtHbaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IsTrgtHba' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.IsTrgtHbaColumn] = value;
                }
            }

            public int ThrshldUsgCpu {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.ThrshldUsgCpuColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ThrshldUsgCpu' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.ThrshldUsgCpuColumn] = value;
                }
            }

            public int ThrshldUsgMem {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.ThrshldUsgMemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ThrshldUsgMem' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.ThrshldUsgMemColumn] = value;
                }
            }

            public int ThrshldUsgNic {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.ThrshldUsgNicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ThrshldUsgNic' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.ThrshldUsgNicColumn] = value;
                }
            }

            public int ThrshldUsgHba {
                get {
                    try {
                        return ((int)(this[this.tableDtSzCondCom.ThrshldUsgHbaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ThrshldUsgHba' in table 'DtSzCondCom' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDtSzCondCom.ThrshldUsgHbaColumn] = value;
                }
            }
        }

        public partial class DtServerListDataTable : global::System.Data.TypedTableBase<DtServerListRow> {
            private global::System.Data.DataColumn columnFlgTarget;

            private global::System.Data.DataColumn columnIdServer;

            private global::System.Data.DataColumn columnSrvName;

            private global::System.Data.DataColumn columnChassisNo;

            private global::System.Data.DataColumn columnBladeNo;

            private global::System.Data.DataColumn columnGroup;

            private global::System.Data.DataColumn columnClusterGrp;

            private global::System.Data.DataColumn columnRateSrc;

            private global::System.Data.DataColumn columnRateDes;

            private global::System.Data.DataColumn columnSizType;

            private global::System.Data.DataColumn columnCpuName;

            private global::System.Data.DataColumn columnCpuGHz;

            private global::System.Data.DataColumn columnCpuNum;

            private global::System.Data.DataColumn columnCpuAvr;

            private global::System.Data.DataColumn columnCpuMax;

            private global::System.Data.DataColumn columnMemMb;

            private global::System.Data.DataColumn columnMemMax;

            private global::System.Data.DataColumn columnMemAvr;

            private global::System.Data.DataColumn columnNicGHz;

            private global::System.Data.DataColumn columnNicNum;

            private global::System.Data.DataColumn columnNicMax;

            private global::System.Data.DataColumn columnNicAvr;

            private global::System.Data.DataColumn columnHbaGhz;

            private global::System.Data.DataColumn columnHbaNum;

            private global::System.Data.DataColumn columnHbaMax;

            private global::System.Data.DataColumn columnHbaAvr;

            private DtServerListRowChangeEventHandler ach;

            private DtServerListRowChangeEventHandler aci;

            private DtServerListRowChangeEventHandler acj;

            private DtServerListRowChangeEventHandler ack;

            public DtServerListDataTable() {
                this.TableName = "DtServerList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtServerListDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn FlgTargetColumn { get { return this.columnFlgTarget; } }

            public global::System.Data.DataColumn IdServerColumn { get { return this.columnIdServer; } }

            public global::System.Data.DataColumn SrvNameColumn { get { return this.columnSrvName; } }

            public global::System.Data.DataColumn ChassisNoColumn { get { return this.columnChassisNo; } }

            public global::System.Data.DataColumn BladeNoColumn { get { return this.columnBladeNo; } }

            public global::System.Data.DataColumn GroupColumn { get { return this.columnGroup; } }

            public global::System.Data.DataColumn ClusterGrpColumn { get { return this.columnClusterGrp; } }
        }

        public partial class DtNicListDataTable : global::System.Data.TypedTableBase<DtNicListRow> {
            private global::System.Data.DataColumn columnSrvName;

            private global::System.Data.DataColumn columnNicName;

            private global::System.Data.DataColumn columnBand;

            private global::System.Data.DataColumn columnAve;

            private global::System.Data.DataColumn columnMax;

            private DtNicListRowChangeEventHandler mDtNicListRowChanging;

            private DtNicListRowChangeEventHandler mDtNicListRowChanged;

            private DtNicListRowChangeEventHandler mDtNicListRowDeleting;

            private DtNicListRowChangeEventHandler mDtNicListRowDeleted;

            public DtNicListDataTable() {
                this.TableName = "DtNicList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtNicListDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SrvNameColumn { get { return this.columnSrvName; } }

            public global::System.Data.DataColumn NicNameColumn { get { return this.columnNicName; } }

            public global::System.Data.DataColumn BandColumn { get { return this.columnBand; } }

            public global::System.Data.DataColumn AveColumn { get { return this.columnAve; } }

            public global::System.Data.DataColumn MaxColumn { get { return this.columnMax; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtNicListRow this[int index] { get { return ((DtNicListRow)(this.Rows[index])); } }

            public event DtNicListRowChangeEventHandler DtNicListRowChanging { add { this.mDtNicListRowChanging += value; } remove { this.mDtNicListRowChanging -= value; } }

            public event DtNicListRowChangeEventHandler DtNicListRowChanged { add { this.mDtNicListRowChanged += value; } remove { this.mDtNicListRowChanged -= value; } }

            public event DtNicListRowChangeEventHandler DtNicListRowDeleting { add { this.mDtNicListRowDeleting += value; } remove { this.mDtNicListRowDeleting -= value; } }

            public event DtNicListRowChangeEventHandler DtNicListRowDeleted { add { this.mDtNicListRowDeleted += value; } remove { this.mDtNicListRowDeleted -= value; } }

            public void AddDtNicListRow(DtNicListRow row) { this.Rows.Add(row); }

            public DtNicListRow AddDtNicListRow(string SrvName, string NicName, float Band, float Ave, float Max) {
                DtNicListRow row = ((DtNicListRow)(this.NewRow()));
                row.ItemArray = new object[] { SrvName, NicName, Band, Ave, Max };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtNicListDataTable cln = ((DtNicListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtNicListDataTable(); }

            internal void InitVars() {
                this.columnSrvName = base.Columns["SrvName"];
                this.columnNicName = base.Columns["NicName"];
                this.columnBand = base.Columns["Band"];
                this.columnAve = base.Columns["Ave"];
                this.columnMax = base.Columns["Max"];
            }

            private void InitClass() {
                this.columnSrvName = new global::System.Data.DataColumn("SrvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrvName);
                this.columnNicName = new global::System.Data.DataColumn("NicName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicName);
                this.columnBand = new global::System.Data.DataColumn("Band", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBand);
                this.columnAve = new global::System.Data.DataColumn("Ave", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAve);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
            }

            public DtNicListRow NewDtNicListRow() { return ((DtNicListRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtNicListRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtNicListRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtNicListRowChanged != null)) {
                    this.mDtNicListRowChanged(this, new DtNicListRowChangeEvent(((DtNicListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtNicListRowChanging != null)) {
                    this.mDtNicListRowChanging(this, new DtNicListRowChangeEvent(((DtNicListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtNicListRowDeleted != null)) {
                    this.mDtNicListRowDeleted(this, new DtNicListRowChangeEvent(((DtNicListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtNicListRowDeleting != null)) {
                    this.mDtNicListRowDeleting(this, new DtNicListRowChangeEvent(((DtNicListRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtNicListRow(DtNicListRow row) { this.Rows.Remove(row); }
        }

        public partial class DtDiskListDataTable : global::System.Data.TypedTableBase<DtDiskListRow> {
            private global::System.Data.DataColumn columnSrvName;

            private global::System.Data.DataColumn columnDiskName;

            private global::System.Data.DataColumn columnCapaGb;

            private global::System.Data.DataColumn columnAve;

            private global::System.Data.DataColumn columnMax;

            private DtDiskListRowChangeEventHandler mDtDiskListRowChanging;

            private DtDiskListRowChangeEventHandler mDtDiskListRowChanged;

            private DtDiskListRowChangeEventHandler mDtDiskListRowDeleting;

            private DtDiskListRowChangeEventHandler mDtDiskListRowDeleted;

            public DtDiskListDataTable() {
                this.TableName = "DtDiskList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtDiskListDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SrvNameColumn { get { return this.columnSrvName; } }

            public global::System.Data.DataColumn DiskNameColumn { get { return this.columnDiskName; } }

            public global::System.Data.DataColumn CapaGbColumn { get { return this.columnCapaGb; } }

            public global::System.Data.DataColumn AveColumn { get { return this.columnAve; } }

            public global::System.Data.DataColumn MaxColumn { get { return this.columnMax; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtDiskListRow this[int index] { get { return ((DtDiskListRow)(this.Rows[index])); } }

            public event DtDiskListRowChangeEventHandler DtDiskListRowChanging { add { this.mDtDiskListRowChanging += value; } remove { this.mDtDiskListRowChanging -= value; } }

            public event DtDiskListRowChangeEventHandler DtDiskListRowChanged { add { this.mDtDiskListRowChanged += value; } remove { this.mDtDiskListRowChanged -= value; } }

            public event DtDiskListRowChangeEventHandler DtDiskListRowDeleting { add { this.mDtDiskListRowDeleting += value; } remove { this.mDtDiskListRowDeleting -= value; } }

            public event DtDiskListRowChangeEventHandler DtDiskListRowDeleted { add { this.mDtDiskListRowDeleted += value; } remove { this.mDtDiskListRowDeleted -= value; } }

            public void AddDtDiskListRow(DtDiskListRow row) { this.Rows.Add(row); }

            public DtDiskListRow AddDtDiskListRow(string SrvName, string DiskName, float CapaGb, float Ave, float Max) {
                DtDiskListRow row = ((DtDiskListRow)(this.NewRow()));
                row.ItemArray = new object[] { SrvName, DiskName, CapaGb, Ave, Max };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtDiskListDataTable cln = ((DtDiskListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtDiskListDataTable(); }

            internal void InitVars() {
                this.columnSrvName = base.Columns["SrvName"];
                this.columnDiskName = base.Columns["DiskName"];
                this.columnCapaGb = base.Columns["CapaGb"];
                this.columnAve = base.Columns["Ave"];
                this.columnMax = base.Columns["Max"];
            }

            private void InitClass() {
                this.columnSrvName = new global::System.Data.DataColumn("SrvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrvName);
                this.columnDiskName = new global::System.Data.DataColumn("DiskName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskName);
                this.columnCapaGb = new global::System.Data.DataColumn("CapaGb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapaGb);
                this.columnAve = new global::System.Data.DataColumn("Ave", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAve);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
            }

            public DtDiskListRow NewDtDiskListRow() { return ((DtDiskListRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtDiskListRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtDiskListRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtDiskListRowChanged != null)) {
                    this.mDtDiskListRowChanged(this, new DtDiskListRowChangeEvent(((DtDiskListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtDiskListRowChanging != null)) {
                    this.mDtDiskListRowChanging(this, new DtDiskListRowChangeEvent(((DtDiskListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtDiskListRowDeleted != null)) {
                    this.mDtDiskListRowDeleted(this, new DtDiskListRowChangeEvent(((DtDiskListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtDiskListRowDeleting != null)) {
                    this.mDtDiskListRowDeleting(this, new DtDiskListRowChangeEvent(((DtDiskListRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtDiskListRow(DtDiskListRow row) { this.Rows.Remove(row); }
        }

        public partial class DtSizingResultDataTable : global::System.Data.TypedTableBase<DtSizingResultRow> {
            private global::System.Data.DataColumn columnIdSzRslBld;

            private global::System.Data.DataColumn columnDataType;

            private global::System.Data.DataColumn columnChassisNo;

            private global::System.Data.DataColumn columnBladeNo;

            private global::System.Data.DataColumn columnLparNo;

            private global::System.Data.DataColumn columnSrvName;

            private global::System.Data.DataColumn columnGroup;

            private global::System.Data.DataColumn columnCpuDedNum;

            private global::System.Data.DataColumn columnCpuShrNum;

            private global::System.Data.DataColumn columnCpuSrvRate;

            private global::System.Data.DataColumn columnCpuUsage;

            private global::System.Data.DataColumn columnCpuRatio;

            private global::System.Data.DataColumn columnMemMb;

            private global::System.Data.DataColumn columnNicDedNum;

            private global::System.Data.DataColumn columnNicShrNum;

            private global::System.Data.DataColumn columnNicUsage;

            private global::System.Data.DataColumn columnNicRatio;

            private global::System.Data.DataColumn columnHbaDedNum;

            private global::System.Data.DataColumn columnHbaShrNum;

            private global::System.Data.DataColumn columnHbaUsage;

            private global::System.Data.DataColumn columnHbaRatio;

            private DtSizingResultRowChangeEventHandler mDtSizingResultRowChanging;

            private DtSizingResultRowChangeEventHandler mDtSizingResultRowChanged;

            private DtSizingResultRowChangeEventHandler mDtSizingResultRowDeleting;

            private DtSizingResultRowChangeEventHandler mDtSizingResultRowDeleted;

            public DtSizingResultDataTable() {
                this.TableName = "DtSizingResult";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtSizingResultDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IdSzRslBldColumn { get { return this.columnIdSzRslBld; } }

            public global::System.Data.DataColumn DataTypeColumn { get { return this.columnDataType; } }

            public global::System.Data.DataColumn ChassisNoColumn { get { return this.columnChassisNo; } }

            public global::System.Data.DataColumn BladeNoColumn { get { return this.columnBladeNo; } }

            public global::System.Data.DataColumn LparNoColumn { get { return this.columnLparNo; } }

            public global::System.Data.DataColumn SrvNameColumn { get { return this.columnSrvName; } }

            public global::System.Data.DataColumn GroupColumn { get { return this.columnGroup; } }

            public global::System.Data.DataColumn CpuDedNumColumn { get { return this.columnCpuDedNum; } }

            public global::System.Data.DataColumn CpuShrNumColumn { get { return this.columnCpuShrNum; } }

            public global::System.Data.DataColumn CpuSrvRateColumn { get { return this.columnCpuSrvRate; } }

            public global::System.Data.DataColumn CpuUsageColumn { get { return this.columnCpuUsage; } }

            public global::System.Data.DataColumn CpuRatioColumn { get { return this.columnCpuRatio; } }

            public global::System.Data.DataColumn MemMbColumn { get { return this.columnMemMb; } }

            public global::System.Data.DataColumn NicDedNumColumn { get { return this.columnNicDedNum; } }

            public global::System.Data.DataColumn NicShrNumColumn { get { return this.columnNicShrNum; } }

            public global::System.Data.DataColumn NicUsageColumn { get { return this.columnNicUsage; } }

            public global::System.Data.DataColumn NicRatioColumn { get { return this.columnNicRatio; } }

            public global::System.Data.DataColumn HbaDedNumColumn { get { return this.columnHbaDedNum; } }

            public global::System.Data.DataColumn HbaShrNumColumn { get { return this.columnHbaShrNum; } }

            public global::System.Data.DataColumn HbaUsageColumn { get { return this.columnHbaUsage; } }

            public global::System.Data.DataColumn HbaRatioColumn { get { return this.columnHbaRatio; } }

            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            public DtSizingResultRow this[int index] { get { return ((DtSizingResultRow)(this.Rows[index])); } }

            public event DtSizingResultRowChangeEventHandler DtSizingResultRowChanging { add { this.mDtSizingResultRowChanging += value; } remove { this.mDtSizingResultRowChanging -= value; } }

            public event DtSizingResultRowChangeEventHandler DtSizingResultRowChanged { add { this.mDtSizingResultRowChanged += value; } remove { this.mDtSizingResultRowChanged -= value; } }

            public event DtSizingResultRowChangeEventHandler DtSizingResultRowDeleting { add { this.mDtSizingResultRowDeleting += value; } remove { this.mDtSizingResultRowDeleting -= value; } }

            public event DtSizingResultRowChangeEventHandler DtSizingResultRowDeleted { add { this.mDtSizingResultRowDeleted += value; } remove { this.mDtSizingResultRowDeleted -= value; } }

            public void AddDtSizingResultRow(DtSizingResultRow row) { this.Rows.Add(row); }

            public DtSizingResultRow AddDtSizingResultRow(short IdSzRslBld, short DataType, short ChassisNo, short BladeNo, short LparNo, string SrvName, string Group, short CpuDedNum, short CpuShrNum, short CpuSrvRate, double CpuUsage, double CpuRatio, float MemMb, short NicDedNum, short NicShrNum, short NicUsage, short NicRatio, short HbaDedNum, short HbaShrNum, short HbaUsage, short HbaRatio) {
                DtSizingResultRow row = ((DtSizingResultRow)(this.NewRow()));
                row.ItemArray = new object[] { IdSzRslBld, DataType, ChassisNo, BladeNo, LparNo, SrvName, Group, CpuDedNum, CpuShrNum, CpuSrvRate, CpuUsage, CpuRatio, MemMb, NicDedNum, NicShrNum, NicUsage, NicRatio, HbaDedNum, HbaShrNum, HbaUsage, HbaRatio };
                this.Rows.Add(row);
                return row;
            }

            public override global::System.Data.DataTable Clone() {
                DtSizingResultDataTable cln = ((DtSizingResultDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DtSizingResultDataTable(); }

            internal void InitVars() {
                this.columnIdSzRslBld = base.Columns["IdSzRslBld"];
                this.columnDataType = base.Columns["DataType"];
                this.columnChassisNo = base.Columns["ChassisNo"];
                this.columnBladeNo = base.Columns["BladeNo"];
                this.columnLparNo = base.Columns["LparNo"];
                this.columnSrvName = base.Columns["SrvName"];
                this.columnGroup = base.Columns["Group"];
                this.columnCpuDedNum = base.Columns["CpuDedNum"];
                this.columnCpuShrNum = base.Columns["CpuShrNum"];
                this.columnCpuSrvRate = base.Columns["CpuSrvRate"];
                this.columnCpuUsage = base.Columns["CpuUsage"];
                this.columnCpuRatio = base.Columns["CpuRatio"];
                this.columnMemMb = base.Columns["MemMb"];
                this.columnNicDedNum = base.Columns["NicDedNum"];
                this.columnNicShrNum = base.Columns["NicShrNum"];
                this.columnNicUsage = base.Columns["NicUsage"];
                this.columnNicRatio = base.Columns["NicRatio"];
                this.columnHbaDedNum = base.Columns["HbaDedNum"];
                this.columnHbaShrNum = base.Columns["HbaShrNum"];
                this.columnHbaUsage = base.Columns["HbaUsage"];
                this.columnHbaRatio = base.Columns["HbaRatio"];
            }

            private void InitClass() {
                this.columnIdSzRslBld = new global::System.Data.DataColumn("IdSzRslBld", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdSzRslBld);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataType);
                this.columnChassisNo = new global::System.Data.DataColumn("ChassisNo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChassisNo);
                this.columnBladeNo = new global::System.Data.DataColumn("BladeNo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBladeNo);
                this.columnLparNo = new global::System.Data.DataColumn("LparNo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLparNo);
                this.columnSrvName = new global::System.Data.DataColumn("SrvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrvName);
                this.columnGroup = new global::System.Data.DataColumn("Group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroup);
                this.columnCpuDedNum = new global::System.Data.DataColumn("CpuDedNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuDedNum);
                this.columnCpuShrNum = new global::System.Data.DataColumn("CpuShrNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuShrNum);
                this.columnCpuSrvRate = new global::System.Data.DataColumn("CpuSrvRate", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuSrvRate);
                this.columnCpuUsage = new global::System.Data.DataColumn("CpuUsage", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuUsage);
                this.columnCpuRatio = new global::System.Data.DataColumn("CpuRatio", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuRatio);
                this.columnMemMb = new global::System.Data.DataColumn("MemMb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemMb);
                this.columnNicDedNum = new global::System.Data.DataColumn("NicDedNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicDedNum);
                this.columnNicShrNum = new global::System.Data.DataColumn("NicShrNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicShrNum);
                this.columnNicUsage = new global::System.Data.DataColumn("NicUsage", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicUsage);
                this.columnNicRatio = new global::System.Data.DataColumn("NicRatio", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicRatio);
                this.columnHbaDedNum = new global::System.Data.DataColumn("HbaDedNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaDedNum);
                this.columnHbaShrNum = new global::System.Data.DataColumn("HbaShrNum", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaShrNum);
                this.columnHbaUsage = new global::System.Data.DataColumn("HbaUsage", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaUsage);
                this.columnHbaRatio = new global::System.Data.DataColumn("HbaRatio", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaRatio);
            }

            public DtSizingResultRow NewDtSizingResultRow() { return ((DtSizingResultRow)(this.NewRow())); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DtSizingResultRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DtSizingResultRow); }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mDtSizingResultRowChanged != null)) {
                    this.mDtSizingResultRowChanged(this, new DtSizingResultRowChangeEvent(((DtSizingResultRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mDtSizingResultRowChanging != null)) {
                    this.mDtSizingResultRowChanging(this, new DtSizingResultRowChangeEvent(((DtSizingResultRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mDtSizingResultRowDeleted != null)) {
                    this.mDtSizingResultRowDeleted(this, new DtSizingResultRowChangeEvent(((DtSizingResultRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mDtSizingResultRowDeleting != null)) {
                    this.mDtSizingResultRowDeleting(this, new DtSizingResultRowChangeEvent(((DtSizingResultRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDtSizingResultRow(DtSizingResultRow row) { this.Rows.Remove(row); }
        }
    }
}
