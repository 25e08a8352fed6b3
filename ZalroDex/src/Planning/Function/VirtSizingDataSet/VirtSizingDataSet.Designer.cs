using System.Linq;

namespace ZalroDex.Planning.Function.VirtSizingDataSet {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    internal partial class VirtSizingDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DtServerListDataTable : global::System.Data.TypedTableBase<DtServerListRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateSrcColumn {
                get {
                    return this.columnRateSrc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateDesColumn {
                get {
                    return this.columnRateDes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SizTypeColumn {
                get {
                    return this.columnSizType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpuNameColumn {
                get {
                    return this.columnCpuName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpuGHzColumn {
                get {
                    return this.columnCpuGHz;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpuNumColumn {
                get {
                    return this.columnCpuNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpuAvrColumn {
                get {
                    return this.columnCpuAvr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpuMaxColumn {
                get {
                    return this.columnCpuMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemMbColumn {
                get {
                    return this.columnMemMb;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemMaxColumn {
                get {
                    return this.columnMemMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemAvrColumn {
                get {
                    return this.columnMemAvr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NicGHzColumn {
                get {
                    return this.columnNicGHz;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NicNumColumn {
                get {
                    return this.columnNicNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NicMaxColumn {
                get {
                    return this.columnNicMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NicAvrColumn {
                get {
                    return this.columnNicAvr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaGhzColumn {
                get {
                    return this.columnHbaGhz;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaNumColumn {
                get {
                    return this.columnHbaNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaMaxColumn {
                get {
                    return this.columnHbaMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HbaAvrColumn {
                get {
                    return this.columnHbaAvr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow this[int index] {
                get {
                    return ((DtServerListRow)(this.Rows[index]));
                }
            }

            public event DtServerListRowChangeEventHandler DtServerListRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ach += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ach -= value;
                }
            }

            public event DtServerListRowChangeEventHandler DtServerListRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.aci += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.aci -= value;
                }
            }

            public event DtServerListRowChangeEventHandler DtServerListRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.acj += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.acj -= value;
                }
            }

            public event DtServerListRowChangeEventHandler DtServerListRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ack += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ack -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDtServerListRow(DtServerListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow AddDtServerListRow(bool FlgTarget, int IdServer, string SrvName, string ChassisNo, string BladeNo, string Group, string ClusterGrp, double RateSrc, string RateDes, string SizType, string CpuName, float CpuGHz, int CpuNum, float CpuAvr, float CpuMax, float MemMb, float MemMax, float MemAvr, float NicGHz, int NicNum, float NicMax, float NicAvr, float HbaGhz, int HbaNum, float HbaMax, float HbaAvr) {
                DtServerListRow rowDtServerListRow = ((DtServerListRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FlgTarget,
                        IdServer,
                        SrvName,
                        ChassisNo,
                        BladeNo,
                        Group,
                        ClusterGrp,
                        RateSrc,
                        RateDes,
                        SizType,
                        CpuName,
                        CpuGHz,
                        CpuNum,
                        CpuAvr,
                        CpuMax,
                        MemMb,
                        MemMax,
                        MemAvr,
                        NicGHz,
                        NicNum,
                        NicMax,
                        NicAvr,
                        HbaGhz,
                        HbaNum,
                        HbaMax,
                        HbaAvr};
                rowDtServerListRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDtServerListRow);
                return rowDtServerListRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow FindBySrvName(string SrvName) {
                return ((DtServerListRow)(this.Rows.Find(new object[] {
                            SrvName})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DtServerListDataTable cln = ((DtServerListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DtServerListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFlgTarget = base.Columns["FlgTarget"];
                this.columnIdServer = base.Columns["IdServer"];
                this.columnSrvName = base.Columns["SrvName"];
                this.columnChassisNo = base.Columns["ChassisNo"];
                this.columnBladeNo = base.Columns["BladeNo"];
                this.columnGroup = base.Columns["Group"];
                this.columnClusterGrp = base.Columns["ClusterGrp"];
                this.columnRateSrc = base.Columns["RateSrc"];
                this.columnRateDes = base.Columns["RateDes"];
                this.columnSizType = base.Columns["SizType"];
                this.columnCpuName = base.Columns["CpuName"];
                this.columnCpuGHz = base.Columns["CpuGHz"];
                this.columnCpuNum = base.Columns["CpuNum"];
                this.columnCpuAvr = base.Columns["CpuAvr"];
                this.columnCpuMax = base.Columns["CpuMax"];
                this.columnMemMb = base.Columns["MemMb"];
                this.columnMemMax = base.Columns["MemMax"];
                this.columnMemAvr = base.Columns["MemAvr"];
                this.columnNicGHz = base.Columns["NicGHz"];
                this.columnNicNum = base.Columns["NicNum"];
                this.columnNicMax = base.Columns["NicMax"];
                this.columnNicAvr = base.Columns["NicAvr"];
                this.columnHbaGhz = base.Columns["HbaGhz"];
                this.columnHbaNum = base.Columns["HbaNum"];
                this.columnHbaMax = base.Columns["HbaMax"];
                this.columnHbaAvr = base.Columns["HbaAvr"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFlgTarget = new global::System.Data.DataColumn("FlgTarget", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlgTarget);
                this.columnIdServer = new global::System.Data.DataColumn("IdServer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdServer);
                this.columnSrvName = new global::System.Data.DataColumn("SrvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrvName);
                this.columnChassisNo = new global::System.Data.DataColumn("ChassisNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChassisNo);
                this.columnBladeNo = new global::System.Data.DataColumn("BladeNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBladeNo);
                this.columnGroup = new global::System.Data.DataColumn("Group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroup);
                this.columnClusterGrp = new global::System.Data.DataColumn("ClusterGrp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClusterGrp);
                this.columnRateSrc = new global::System.Data.DataColumn("RateSrc", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRateSrc);
                this.columnRateDes = new global::System.Data.DataColumn("RateDes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRateDes);
                this.columnSizType = new global::System.Data.DataColumn("SizType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSizType);
                this.columnCpuName = new global::System.Data.DataColumn("CpuName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuName);
                this.columnCpuGHz = new global::System.Data.DataColumn("CpuGHz", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuGHz);
                this.columnCpuNum = new global::System.Data.DataColumn("CpuNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuNum);
                this.columnCpuAvr = new global::System.Data.DataColumn("CpuAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuAvr);
                this.columnCpuMax = new global::System.Data.DataColumn("CpuMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCpuMax);
                this.columnMemMb = new global::System.Data.DataColumn("MemMb", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemMb);
                this.columnMemMax = new global::System.Data.DataColumn("MemMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemMax);
                this.columnMemAvr = new global::System.Data.DataColumn("MemAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemAvr);
                this.columnNicGHz = new global::System.Data.DataColumn("NicGHz", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicGHz);
                this.columnNicNum = new global::System.Data.DataColumn("NicNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicNum);
                this.columnNicMax = new global::System.Data.DataColumn("NicMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicMax);
                this.columnNicAvr = new global::System.Data.DataColumn("NicAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNicAvr);
                this.columnHbaGhz = new global::System.Data.DataColumn("HbaGhz", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaGhz);
                this.columnHbaNum = new global::System.Data.DataColumn("HbaNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaNum);
                this.columnHbaMax = new global::System.Data.DataColumn("HbaMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaMax);
                this.columnHbaAvr = new global::System.Data.DataColumn("HbaAvr", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHbaAvr);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSrvName}, true));
                this.columnFlgTarget.AllowDBNull = false;
                this.columnFlgTarget.DefaultValue = ((object)(true));
                this.columnIdServer.ReadOnly = true;
                this.columnSrvName.AutoIncrementSeed = -1;
                this.columnSrvName.AutoIncrementStep = -1;
                this.columnSrvName.AllowDBNull = false;
                this.columnSrvName.Unique = true;
                this.columnSrvName.DefaultValue = "New Server";
                this.columnChassisNo.DefaultValue = "-";
                this.columnBladeNo.DefaultValue = "-";
                this.columnGroup.AllowDBNull = false;
                this.columnGroup.DefaultValue = "-";
                this.columnClusterGrp.AllowDBNull = false;
                this.columnClusterGrp.DefaultValue = "-";
                this.columnRateSrc.AllowDBNull = false;
                this.columnRateSrc.DefaultValue = 1D;
                this.columnRateDes.AllowDBNull = false;
                this.columnRateDes.DefaultValue = "Norm  (20%)";
                this.columnSizType.AllowDBNull = false;
                this.columnSizType.DefaultValue = "Use Ave";
                this.columnCpuName.DefaultValue = "";
                this.columnCpuGHz.AllowDBNull = false;
                this.columnCpuGHz.DefaultValue = 0F;
                this.columnCpuNum.AllowDBNull = false;
                this.columnCpuNum.DefaultValue = 0;
                this.columnCpuAvr.AllowDBNull = false;
                this.columnCpuAvr.DefaultValue = 0F;
                this.columnCpuMax.AllowDBNull = false;
                this.columnCpuMax.DefaultValue = 0F;
                this.columnMemMb.AllowDBNull = false;
                this.columnMemMb.DefaultValue = 0F;
                this.columnMemMax.AllowDBNull = false;
                this.columnMemMax.DefaultValue = 0F;
                this.columnMemAvr.AllowDBNull = false;
                this.columnMemAvr.DefaultValue = 0F;
                this.columnNicGHz.AllowDBNull = false;
                this.columnNicGHz.DefaultValue = 0F;
                this.columnNicNum.AllowDBNull = false;
                this.columnNicNum.DefaultValue = 0;
                this.columnNicMax.AllowDBNull = false;
                this.columnNicMax.DefaultValue = 0F;
                this.columnNicAvr.AllowDBNull = false;
                this.columnNicAvr.DefaultValue = 0F;
                this.columnHbaGhz.AllowDBNull = false;
                this.columnHbaGhz.DefaultValue = 0F;
                this.columnHbaNum.AllowDBNull = false;
                this.columnHbaNum.DefaultValue = 0;
                this.columnHbaMax.AllowDBNull = false;
                this.columnHbaMax.ReadOnly = true;
                this.columnHbaMax.DefaultValue = 0F;
                this.columnHbaAvr.AllowDBNull = false;
                this.columnHbaAvr.DefaultValue = 0F;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow NewDtServerListRow() {
                return ((DtServerListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtServerListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtServerListRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.aci != null)) {
                    this.aci(this, new DtServerListRowChangeEvent(((DtServerListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ach != null)) {
                    this.ach(this, new DtServerListRowChangeEvent(((DtServerListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ack != null)) {
                    this.ack(this, new DtServerListRowChangeEvent(((DtServerListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.acj != null)) {
                    this.acj(this, new DtServerListRowChangeEvent(((DtServerListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtServerListRow(DtServerListRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                VirtSizingDataSet ds = new VirtSizingDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtServerListDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    } finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DtSzCondComDataTable : global::System.Data.TypedTableBase<DtSzCondComRow> {

            private global::System.Data.DataColumn columnSzName;

            private global::System.Data.DataColumn columnSrvGrpName;

            private global::System.Data.DataColumn columnDesSrvName;

            private global::System.Data.DataColumn columnCpuName;

            private global::System.Data.DataColumn columnCpuSockNum;

            private global::System.Data.DataColumn columnEnableHT;

            private global::System.Data.DataColumn columnMemUnitGb;

            private global::System.Data.DataColumn columnMemUnitCnt;

            private global::System.Data.DataColumn columnFlgSmGrpSmBd;

            private global::System.Data.DataColumn columnFlgDfGrpDfBd;

            private global::System.Data.DataColumn columnNicName;

            private global::System.Data.DataColumn columnNicNum;

            private global::System.Data.DataColumn columnHbaName;

            private global::System.Data.DataColumn columnHbaNum;

            private global::System.Data.DataColumn columnIsTrgtCpu;

            private global::System.Data.DataColumn columnIsTrgtMem;

            private global::System.Data.DataColumn columnIsTrgtNic;

            private global::System.Data.DataColumn columnIsTrgtHba;

            private global::System.Data.DataColumn columnThrshldUsgCpu;

            private global::System.Data.DataColumn columnThrshldUsgMem;

            private global::System.Data.DataColumn columnThrshldUsgNic;

            private global::System.Data.DataColumn columnThrshldUsgHba;

            private DtSzCondComRowChangeEventHandler dtSzCondComRowChangingHandler;

            private DtSzCondComRowChangeEventHandler dtSzCondComRowChangedHandler;

            private DtSzCondComRowChangeEventHandler dtSzCondComRowDeletingHandler;

            private DtSzCondComRowChangeEventHandler dtSzCondComRowDeletedHandler;

            public void ConvertRowToStruct(out SizingCondition CondCom) {

                CondCom = new SizingCondition();

                // 行数が0の場合は処理を抜ける。
                if (Rows.Count == 0) {
                    return;
                }

                // 先頭の行が存在しない場合は処理を抜ける
                VirtSizingDataSet.DtSzCondComRow row = this.First();
                if (row == null) {
                    return;
                }

                #region
                try {
                    CondCom.CPUName = this.First().CpuName;
                } catch {}
                try {
                    CondCom.SizingActionName = this.First().SzName;
                } catch {}
                try {
                    CondCom.DestinationBladeName = this.First().DesSrvName;
                } catch {}
                try {
                    CondCom.NumofCPU = (System.Int32)this.First().CpuSockNum;
                } catch {}
                try {
                    CondCom.EnableHT = (System.Boolean)this.First().EnableHT;
                } catch {}
                try {
                    CondCom.MemorySizePerUnit = (System.Int32)this.First().MemUnitGb;
                } catch {}
                try {
                    CondCom.NumofMemoryUnit = (System.Int32)this.First().MemUnitCnt;
                } catch {}
                try {
                    CondCom.FlgSmGrpSmBd = (System.Boolean)this.First().FlgSmGrpSmBd;
                } catch {}
                try {
                    CondCom.FlgDfGrpDfBd = (System.Boolean)this.First().FlgDfGrpDfBd;
                } catch {}
                try {
                    CondCom.NICName = this.First().NicName;
                } catch {}
                try {
                    CondCom.NumofNIC = (System.Int32)this.First().NicNum;
                } catch {}
                try {
                    CondCom.HBAName = this.First().HbaName;
                } catch {}
                try {
                    CondCom.NumofHBA = (System.Int32)this.First().HbaNum;
                } catch {}
                try {
                    CondCom.IsTrgtCPU = (System.Boolean)this.First().IsTrgtCpu;
                } catch { }
                try {
                    CondCom.IsTrgtMemory = (System.Boolean)this.First().IsTrgtMem;
                } catch { }
                try {
                    CondCom.IsTrgtNIC = (System.Boolean)this.First().IsTrgtNic;
                } catch {}
                try {
                    CondCom.IsTrgtHBA = (System.Boolean)this.First().IsTrgtHba;
                } catch {}
                try {
                    CondCom.ThrshldUsgCPU = this.First().ThrshldUsgCpu;
                } catch {}
                try {
                    CondCom.ThrshldUsgMemory = this.First().ThrshldUsgMem;
                } catch {}
                try {
                    CondCom.ThrshldUsgNIC = this.First().ThrshldUsgNic;
                } catch { }
                try {
                    CondCom.ThrshldUsgHBA = this.First().ThrshldUsgHba;
                } catch { }
                #endregion

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSzCondComDataTable() {
                this.TableName = "DtSzCondCom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSzCondComDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DtSzCondComDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
        }

        }
}

#pragma warning restore 1591
