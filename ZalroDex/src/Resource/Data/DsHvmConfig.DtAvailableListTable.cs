using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZalroDex.Resource.Data {
    partial class DsHvmConfig {
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtAvailableListDataTable : TypedTableBase<DsHvmConfig.DtAvailableListRow> {

            private DataColumn columnHvmIP;
            private DataColumn columnName;
            private DataColumn columnList;

            /// <summary>
            /// Tableデータ更新処理 
            /// </summary>
            public void SetData(CRscHvmAvailableList t) {
                //primarykey(hvmip, name)で検索し
                DsHvmConfig.DtAvailableListRow rr = this.FindByHvmIPName(t.HvmIP, t.Name);
                if ( rr == null ) {
                    rr = this.NewDtAvailableListRow();

                    rr.HvmIP = t.HvmIP;
                    rr.Name = t.Name;
                    rr.List = t.List;

                    this.AddDtAvailableListRow(rr);
                } else {
                    rr.List = t.List;
                }
            }
            /// <summary>
            /// tableデータ取出し処理
            /// </summary>
            /// 指定されたHVMに関連したデータの取り出し
            public List<CRscHvmAvailableList> GetData(string HVM_IP) {
                List<CRscHvmAvailableList> ret = new List<CRscHvmAvailableList>();

                foreach ( DsHvmConfig.DtAvailableListRow r in this) {
                    if ( r.HvmIP != HVM_IP)
                        continue;

                    CRscHvmAvailableList t = new CRscHvmAvailableList();
                    t.HvmIP = r.HvmIP;
                    t.Name = r.Name;
                    t.List = r.List;

                    ret.Add(t);
                }
                return ret;
            }

            public DtAvailableListDataTable() {
                this.TableName = "DtAvailableList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DtAvailableListDataTable(DataTable table) {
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

            protected DtAvailableListDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context) {
                this.InitVars();
            }

            public DataColumn HvmIPColumn {
                get { return this.columnHvmIP; }
            }

            public DataColumn NameColumn {
                get { return this.columnName; }
            }

            public DataColumn ListColumn {
                get { return this.columnList; }
            }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public DsHvmConfig.DtAvailableListRow this[int index] {
                get { return (DsHvmConfig.DtAvailableListRow)this.Rows[index]; }
            }

            public event DsHvmConfig.DtAvailableListRowChangeEventHandler DtAvailableListRowChanging;

            public event DsHvmConfig.DtAvailableListRowChangeEventHandler DtAvailableListRowChanged;

            public event DsHvmConfig.DtAvailableListRowChangeEventHandler DtAvailableListRowDeleting;

            public event DsHvmConfig.DtAvailableListRowChangeEventHandler DtAvailableListRowDeleted;

            public void AddDtAvailableListRow(DsHvmConfig.DtAvailableListRow row) {
                this.Rows.Add(row);
            }

            public DsHvmConfig.DtAvailableListRow AddDtAvailableListRow(DsHvmConfig.DtHvmRow parentDtHvmRowByFK_DtHvm_DtAvailableList, string Name, string List) {
                DsHvmConfig.DtAvailableListRow row = (DsHvmConfig.DtAvailableListRow)this.NewRow();
                object[] values = new object[] { null, Name, List };
                if ( parentDtHvmRowByFK_DtHvm_DtAvailableList != null ) {
                    values[0] = parentDtHvmRowByFK_DtHvm_DtAvailableList[0];
                }
                row.ItemArray = values;
                this.Rows.Add(row);
                return row;
            }

            public DsHvmConfig.DtAvailableListRow FindByHvmIPName(string HvmIP, string Name) {
                return (DsHvmConfig.DtAvailableListRow)this.Rows.Find(new object[] { HvmIP, Name });
            }

            public override DataTable Clone() {
                DsHvmConfig.DtAvailableListDataTable cln = (DsHvmConfig.DtAvailableListDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new DsHvmConfig.DtAvailableListDataTable();
            }

            internal void InitVars() {
                this.columnHvmIP = this.Columns["HvmIP"];
                this.columnName = this.Columns["Name"];
                this.columnList = this.Columns["List"];
            }

            private void InitClass() {
                this.columnHvmIP = new DataColumn("HvmIP", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnHvmIP);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnName);
                this.columnList = new DataColumn("List", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnList);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnHvmIP, this.columnName }, true));
                this.columnHvmIP.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = "UnKnown";
                this.columnList.DefaultValue = "*";
            }

            public DsHvmConfig.DtAvailableListRow NewDtAvailableListRow() {
                return (DsHvmConfig.DtAvailableListRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DsHvmConfig.DtAvailableListRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DsHvmConfig.DtAvailableListRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ( this.DtAvailableListRowChanged != null ) {
                    this.DtAvailableListRowChanged(this, new DsHvmConfig.DtAvailableListRowChangeEvent((DsHvmConfig.DtAvailableListRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ( this.DtAvailableListRowChanging != null ) {
                    this.DtAvailableListRowChanging(this, new DsHvmConfig.DtAvailableListRowChangeEvent((DsHvmConfig.DtAvailableListRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ( this.DtAvailableListRowDeleted != null ) {
                    this.DtAvailableListRowDeleted(this, new DsHvmConfig.DtAvailableListRowChangeEvent((DsHvmConfig.DtAvailableListRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ( this.DtAvailableListRowDeleting != null ) {
                    this.DtAvailableListRowDeleting(this, new DsHvmConfig.DtAvailableListRowChangeEvent((DsHvmConfig.DtAvailableListRow)e.Row, e.Action));
                }
            }

            public void RemoveDtAvailableListRow(DsHvmConfig.DtAvailableListRow row) {
                this.Rows.Remove(row);
            }

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();

                XmlSchemaAny anyElement = new XmlSchemaAny();
                anyElement.Namespace = "http://www.w3.org/2001/XMLSchema";
                anyElement.MinOccurs = new decimal(0);
                anyElement.MaxOccurs = decimal.MaxValue;
                anyElement.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyElement);

                XmlSchemaAny diffgram = new XmlSchemaAny();
                diffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                diffgram.MinOccurs = new decimal(1);
                diffgram.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(diffgram);

                XmlSchemaAttribute nsAttribute = new XmlSchemaAttribute();
                nsAttribute.Name = "namespace";
                nsAttribute.FixedValue = ds.Namespace;
                type.Attributes.Add(nsAttribute);

                XmlSchemaAttribute typeNameAttribute = new XmlSchemaAttribute();
                typeNameAttribute.Name = "tableTypeName";
                typeNameAttribute.FixedValue = "DtAvailableListDataTable";
                type.Attributes.Add(typeNameAttribute);

                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ( xs.Contains(dsSchema.TargetNamespace) ) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        foreach ( XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace) ) {
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ( s1.Length == s2.Length ) {
                                s1.Position = 0;
                                s2.Position = 0;
                                while ( s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte() ) {
                                }
                                if ( s1.Position == s1.Length ) {
                                    return type;
                                }
                            }
                        }
                    } finally {
                        s1.Close();
                        s2.Close();
                    }
                }
                xs.Add(dsSchema);
                return type;
            }

        }
    }
}
