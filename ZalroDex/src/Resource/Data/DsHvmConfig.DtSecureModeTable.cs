using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZalroDex.Resource.Data {
    partial class DsHvmConfig {
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtSecureModeDataTable : TypedTableBase<DsHvmConfig.DtSecureModeRow> {

            private DataColumn columnHvmIP;
            private DataColumn columnName;
            private DataColumn columnLevel;
            private DataColumn columnVerify;
            private DataColumn columnSessionTo;
            private DataColumn columnAuthentication;

            /// <summary>
            /// Tableデータ更新処理 
            /// </summary>
            public void SetData(CRscHvmSecMode t) {
                //primarykey(name, hvmip)で検索し
                DsHvmConfig.DtSecureModeRow rr = this.FindByNameHvmIP(t.Name, t.HvmIp);
                if ( rr == null ) {
                    rr = this.NewDtSecureModeRow();

                    rr.HvmIP = t.HvmIp;
                    rr.Name = t.Name;
                    rr.Level = t.Level;
                    rr.Verify = t.Verify;
                    rr.SessionTo = t.Sessto;
                    rr.Authentication = t.Authentication;
                    this.AddDtSecureModeRow(rr);
                } else {
                    rr.Level = t.Level;
                    rr.Verify = t.Verify;
                    rr.SessionTo = t.Sessto;
                    rr.Authentication = t.Authentication;
                }
            }
            /// <summary>
            /// tableデータ取出し処理
            /// </summary>
            /// 指定されたHVMに関連したデータの取り出し
            public List<CRscHvmSecMode> GetData(string HVM_IP) {
                List<CRscHvmSecMode> ret = new List<CRscHvmSecMode>();

                foreach ( DsHvmConfig.DtSecureModeRow r in this) {
                    if ( r.HvmIP != HVM_IP)
                        continue;

                    CRscHvmSecMode t = new CRscHvmSecMode();
                    t.HvmIp = r.HvmIP;
                    t.Name = r.Name;
                    t.Level = r.Level;
                    t.Verify = r.Verify;
                    t.Sessto = r.SessionTo;
                    t.Authentication = r.Authentication;
                    ret.Add(t);
                }
                return ret;
            }

            public DtSecureModeDataTable() {
                this.TableName = "DtSecureMode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtSecureModeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ( table.CaseSensitive != table.DataSet.CaseSensitive ) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ( table.Locale.ToString() != table.DataSet.Locale.ToString() ) {
                    this.Locale = table.Locale;
                }
                if ( table.Namespace != table.DataSet.Namespace ) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected DtSecureModeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context) {
                this.InitVars();
            }

            public DataColumn HvmIPColumn {
                get { return this.columnHvmIP; }
            }

            public DataColumn NameColumn {
                get { return this.columnName; }
            }

            public DataColumn LevelColumn {
                get { return this.columnLevel; }
            }

            public DataColumn VerifyColumn {
                get { return this.columnVerify; }
            }

            public DataColumn SessionToColumn {
                get { return this.columnSessionTo; }
            }

            public DataColumn AuthenticationColumn {
                get { return this.columnAuthentication; }
            }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public DsHvmConfig.DtSecureModeRow this[int index] {
                get { return (DsHvmConfig.DtSecureModeRow)this.Rows[index]; }
            }

            public event DsHvmConfig.DtSecureModeRowChangeEventHandler DtSecureModeRowChanging;

            public event DsHvmConfig.DtSecureModeRowChangeEventHandler DtSecureModeRowChanged;

            public event DsHvmConfig.DtSecureModeRowChangeEventHandler DtSecureModeRowDeleting;

            public event DsHvmConfig.DtSecureModeRowChangeEventHandler DtSecureModeRowDeleted;

            public void AddDtSecureModeRow(DsHvmConfig.DtSecureModeRow row) {
                this.Rows.Add(row);
            }

            public DsHvmConfig.DtSecureModeRow AddDtSecureModeRow(DsHvmConfig.DtHvmRow parentDtHvmRowByFK_DtHvm_DtSecureMode, string Name, string Level, string Verify, int SessionTo, string Authentication) {
                DsHvmConfig.DtSecureModeRow row = (DsHvmConfig.DtSecureModeRow)this.NewRow();
                object[] values = new object[] { null, Name, Level, Verify, SessionTo, Authentication };
                if ( parentDtHvmRowByFK_DtHvm_DtSecureMode != null ) {
                    values[0] = parentDtHvmRowByFK_DtHvm_DtSecureMode[0];
                }
                row.ItemArray = values;
                this.Rows.Add(row);
                return row;
            }

            public DsHvmConfig.DtSecureModeRow FindByNameHvmIP(string Name, string HvmIP) {
                return (DsHvmConfig.DtSecureModeRow)this.Rows.Find(new object[] { Name, HvmIP });
            }

            public override DataTable Clone() {
                DsHvmConfig.DtSecureModeDataTable cln = (DsHvmConfig.DtSecureModeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new DsHvmConfig.DtSecureModeDataTable();
            }

            internal void InitVars() {
                this.columnHvmIP = this.Columns["HvmIP"];
                this.columnName = this.Columns["Name"];
                this.columnLevel = this.Columns["Level"];
                this.columnVerify = this.Columns["Verify"];
                this.columnSessionTo = this.Columns["SessionTo"];
                this.columnAuthentication = this.Columns["Authentication"];
            }

            private void InitClass() {
                this.columnHvmIP = new DataColumn("HvmIP", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnHvmIP);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnName);
                this.columnLevel = new DataColumn("Level", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnLevel);
                this.columnVerify = new DataColumn("Verify", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnVerify);
                this.columnSessionTo = new DataColumn("SessionTo", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnSessionTo);
                this.columnAuthentication = new DataColumn("Authentication", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnAuthentication);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnName, this.columnHvmIP }, true));
                this.columnHvmIP.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = "UnKnown";
                this.columnLevel.Caption = "List";
                this.columnLevel.DefaultValue = "*";
                this.columnVerify.Caption = "List";
                this.columnVerify.DefaultValue = "*";
                this.columnSessionTo.AllowDBNull = false;
                this.columnAuthentication.Caption = "List";
                this.columnAuthentication.DefaultValue = "*";
            }

            public DsHvmConfig.DtSecureModeRow NewDtSecureModeRow() {
                return (DsHvmConfig.DtSecureModeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DsHvmConfig.DtSecureModeRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DsHvmConfig.DtSecureModeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ( this.DtSecureModeRowChanged != null ) {
                    this.DtSecureModeRowChanged(this, new DsHvmConfig.DtSecureModeRowChangeEvent((DsHvmConfig.DtSecureModeRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ( this.DtSecureModeRowChanging != null ) {
                    this.DtSecureModeRowChanging(this, new DsHvmConfig.DtSecureModeRowChangeEvent((DsHvmConfig.DtSecureModeRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ( this.DtSecureModeRowDeleted != null ) {
                    this.DtSecureModeRowDeleted(this, new DsHvmConfig.DtSecureModeRowChangeEvent((DsHvmConfig.DtSecureModeRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ( this.DtSecureModeRowDeleting != null ) {
                    this.DtSecureModeRowDeleting(this, new DsHvmConfig.DtSecureModeRowChangeEvent((DsHvmConfig.DtSecureModeRow)e.Row, e.Action));
                }
            }

            public void RemoveDtSecureModeRow(DsHvmConfig.DtSecureModeRow row) {
                this.Rows.Remove(row);
            }

        }
    }
}
