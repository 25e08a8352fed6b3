namespace ZalroDex.Planning.DataAccess.VirtSrvPfmDataSet {
    using System;

    #pragma warning disable 1591

    internal partial class VirtSrvPfmDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDtServerInfo = ((DtServerInfoDataTable)(base.Tables["DtServerInfo"]));
            if ((initTable == true)) {
                if ((this.tableDtServerInfo != null)) {
                    this.tableDtServerInfo.InitVars();
                }
            }
            this.tableDtServerStatiImprot = ((DtServerStatiImprotDataTable)(base.Tables["DtServerStatiImprot"]));
            if ((initTable == true)) {
                if ((this.tableDtServerStatiImprot != null)) {
                    this.tableDtServerStatiImprot.InitVars();
                }
            }
            this.tableDtMemPerform = ((DtMemPerformDataTable)(base.Tables["DtMemPerform"]));
            if ((initTable == true)) {
                if ((this.tableDtMemPerform != null)) {
                    this.tableDtMemPerform.InitVars();
                }
            }
            this.tableDtCpuPerform = ((DtCpuPerformDataTable)(base.Tables["DtCpuPerform"]));
            if ((initTable == true)) {
                if ((this.tableDtCpuPerform != null)) {
                    this.tableDtCpuPerform.InitVars();
                }
            }
            this.tableDtNicInfo = ((DtNicInfoDataTable)(base.Tables["DtNicInfo"]));
            if ((initTable == true)) {
                if ((this.tableDtNicInfo != null)) {
                    this.tableDtNicInfo.InitVars();
                }
            }
            this.tableDtNicPerform = ((DtNicPerformDataTable)(base.Tables["DtNicPerform"]));
            if ((initTable == true)) {
                if ((this.tableDtNicPerform != null)) {
                    this.tableDtNicPerform.InitVars();
                }
            }
            this.tableDtSrvGrp = ((DtSrvGrpDataTable)(base.Tables["DtSrvGrp"]));
            if ((initTable == true)) {
                if ((this.tableDtSrvGrp != null)) {
                    this.tableDtSrvGrp.InitVars();
                }
            }
            this.tableDtSrvGrpAlloc = ((DtSrvGrpAllocDataTable)(base.Tables["DtSrvGrpAlloc"]));
            if ((initTable == true)) {
                if ((this.tableDtSrvGrpAlloc != null)) {
                    this.tableDtSrvGrpAlloc.InitVars();
                }
            }
            this.tableDtSizingCond = ((DtSizingCondDataTable)(base.Tables["DtSizingCond"]));
            if ((initTable == true)) {
                if ((this.tableDtSizingCond != null)) {
                    this.tableDtSizingCond.InitVars();
                }
            }
            this.tableDtDskInfo = ((DtDskInfoDataTable)(base.Tables["DtDskInfo"]));
            if ((initTable == true)) {
                if ((this.tableDtDskInfo != null)) {
                    this.tableDtDskInfo.InitVars();
                }
            }
            this.tableDtDskPerform = ((DtDskPerformDataTable)(base.Tables["DtDskPerform"]));
            if ((initTable == true)) {
                if ((this.tableDtDskPerform != null)) {
                    this.tableDtDskPerform.InitVars();
                }
            }
            this.tableDtFsStatiImprot = ((DtFsStatiImprotDataTable)(base.Tables["DtFsStatiImprot"]));
            if ((initTable == true)) {
                if ((this.tableDtFsStatiImprot != null)) {
                    this.tableDtFsStatiImprot.InitVars();
                }
            }
            this.tableDtNicStatiImprot = ((DtNicStatiImprotDataTable)(base.Tables["DtNicStatiImprot"]));
            if ((initTable == true)) {
                if ((this.tableDtNicStatiImprot != null)) {
                    this.tableDtNicStatiImprot.InitVars();
                }
            }
            this.tableDtServerStatiCustom = ((DtServerStatiCustomDataTable)(base.Tables["DtServerStatiCustom"]));
            if ((initTable == true)) {
                if ((this.tableDtServerStatiCustom != null)) {
                    this.tableDtServerStatiCustom.InitVars();
                }
            }
            this.tableDtDskStatiImprot = ((DtDskStatiImprotDataTable)(base.Tables["DtDskStatiImprot"]));
            if ((initTable == true)) {
                if ((this.tableDtDskStatiImprot != null)) {
                    this.tableDtDskStatiImprot.InitVars();
                }
            }
            this.tableDtFsInfo = ((DtFsInfoDataTable)(base.Tables["DtFsInfo"]));
            if ((initTable == true)) {
                if ((this.tableDtFsInfo != null)) {
                    this.tableDtFsInfo.InitVars();
                }
            }
            this.tableDtNicStatiCustom = ((DtNicStatiCustomDataTable)(base.Tables["DtNicStatiCustom"]));
            if ((initTable == true)) {
                if ((this.tableDtNicStatiCustom != null)) {
                    this.tableDtNicStatiCustom.InitVars();
                }
            }
            this.tableDtDskStatiCustom = ((DtDskStatiCustomDataTable)(base.Tables["DtDskStatiCustom"]));
            if ((initTable == true)) {
                if ((this.tableDtDskStatiCustom != null)) {
                    this.tableDtDskStatiCustom.InitVars();
                }
            }
            this.tableDtFsStatiCustom = ((DtFsStatiCustomDataTable)(base.Tables["DtFsStatiCustom"]));
            if ((initTable == true)) {
                if ((this.tableDtFsStatiCustom != null)) {
                    this.tableDtFsStatiCustom.InitVars();
                }
            }
            this.relationFK_DtNicInfo_DtNicPerform = base.Relations["FK_DtNicInfo_DtNicPerform"];
            this.relationFK_DtServerInfo_DtSrvGrpAlloc = base.Relations["FK_DtServerInfo_DtSrvGrpAlloc"];
            this.relationFK_DtSrvGrp_DtSrvGrpAlloc = base.Relations["FK_DtSrvGrp_DtSrvGrpAlloc"];
            this.relationFK_DtServerInfo_DtSizingCond = base.Relations["FK_DtServerInfo_DtSizingCond"];
            this.relationFK_DtDskInfo_DtDskPerform = base.Relations["FK_DtDskInfo_DtDskPerform"];
            this.relationFK_DtServerInfo_DtServerStatiCustom = base.Relations["FK_DtServerInfo_DtServerStatiCustom"];
            this.relationDtServerInfo_DtServerStatiImprot = base.Relations["DtServerInfo_DtServerStatiImprot"];
            this.relationDtServerInfo_DtCpuPerform = base.Relations["DtServerInfo_DtCpuPerform"];
            this.relationDtServerInfo_DtMemPerform = base.Relations["DtServerInfo_DtMemPerform"];
            this.relationDtServerInfo_DtNicInfo = base.Relations["DtServerInfo_DtNicInfo"];
            this.relationDtServerInfo_DtDskInfo = base.Relations["DtServerInfo_DtDskInfo"];
            this.relationDtServerStatiImprot_DtFsStatiImprot = base.Relations["DtServerStatiImprot_DtFsStatiImprot"];
            this.relationDtServerStatiImprot_DtNicStatiImprot = base.Relations["DtServerStatiImprot_DtNicStatiImprot"];
            this.relationDtServerStatiImprot_DtDskStatiImprot = base.Relations["DtServerStatiImprot_DtDskStatiImprot"];
            this.relationDtServerInfo_DtFsInfo = base.Relations["DtServerInfo_DtFsInfo"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "VirtSrvPfmDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/VirtSrvPfmDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDtServerInfo = new DtServerInfoDataTable();
            base.Tables.Add(this.tableDtServerInfo);
            this.tableDtServerStatiImprot = new DtServerStatiImprotDataTable();
            base.Tables.Add(this.tableDtServerStatiImprot);
            this.tableDtMemPerform = new DtMemPerformDataTable();
            base.Tables.Add(this.tableDtMemPerform);
            this.tableDtCpuPerform = new DtCpuPerformDataTable();
            base.Tables.Add(this.tableDtCpuPerform);
            this.tableDtNicInfo = new DtNicInfoDataTable();
            base.Tables.Add(this.tableDtNicInfo);
            this.tableDtNicPerform = new DtNicPerformDataTable();
            base.Tables.Add(this.tableDtNicPerform);
            this.tableDtSrvGrp = new DtSrvGrpDataTable();
            base.Tables.Add(this.tableDtSrvGrp);
            this.tableDtSrvGrpAlloc = new DtSrvGrpAllocDataTable();
            base.Tables.Add(this.tableDtSrvGrpAlloc);
            this.tableDtSizingCond = new DtSizingCondDataTable();
            base.Tables.Add(this.tableDtSizingCond);
            this.tableDtDskInfo = new DtDskInfoDataTable();
            base.Tables.Add(this.tableDtDskInfo);
            this.tableDtDskPerform = new DtDskPerformDataTable();
            base.Tables.Add(this.tableDtDskPerform);
            this.tableDtFsStatiImprot = new DtFsStatiImprotDataTable();
            base.Tables.Add(this.tableDtFsStatiImprot);
            this.tableDtNicStatiImprot = new DtNicStatiImprotDataTable();
            base.Tables.Add(this.tableDtNicStatiImprot);
            this.tableDtServerStatiCustom = new DtServerStatiCustomDataTable();
            base.Tables.Add(this.tableDtServerStatiCustom);
            this.tableDtDskStatiImprot = new DtDskStatiImprotDataTable();
            base.Tables.Add(this.tableDtDskStatiImprot);
            this.tableDtFsInfo = new DtFsInfoDataTable();
            base.Tables.Add(this.tableDtFsInfo);
            this.tableDtNicStatiCustom = new DtNicStatiCustomDataTable();
            base.Tables.Add(this.tableDtNicStatiCustom);
            this.tableDtDskStatiCustom = new DtDskStatiCustomDataTable();
            base.Tables.Add(this.tableDtDskStatiCustom);
            this.tableDtFsStatiCustom = new DtFsStatiCustomDataTable();
            base.Tables.Add(this.tableDtFsStatiCustom);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtNicInfo_DtNicPerform", new global::System.Data.DataColumn[] {
                        this.tableDtNicInfo.IdServerColumn,
                        this.tableDtNicInfo.IdNicColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtNicPerform.IdServerColumn,
                        this.tableDtNicPerform.IdNicColumn});
            this.tableDtNicPerform.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtServerInfo_DtSrvGrpAlloc", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrpAlloc.IdServerColumn});
            this.tableDtSrvGrpAlloc.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtSrvGrp_DtSrvGrpAlloc", new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrp.IdGrpColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrpAlloc.IdGrpColumn});
            this.tableDtSrvGrpAlloc.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtServerInfo_DtSizingCond", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSizingCond.IdServerColumn});
            this.tableDtSizingCond.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtDskInfo_DtDskPerform", new global::System.Data.DataColumn[] {
                        this.tableDtDskInfo.IdServerColumn,
                        this.tableDtDskInfo.IdDskColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDskPerform.IdServerColumn,
                        this.tableDtDskPerform.IdDskColumn});
            this.tableDtDskPerform.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtServerInfo_DtServerStatiCustom", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiCustom.IdServerColumn});
            this.tableDtServerStatiCustom.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_DtNicInfo_DtNicPerform = new global::System.Data.DataRelation("FK_DtNicInfo_DtNicPerform", new global::System.Data.DataColumn[] {
                        this.tableDtNicInfo.IdServerColumn,
                        this.tableDtNicInfo.IdNicColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtNicPerform.IdServerColumn,
                        this.tableDtNicPerform.IdNicColumn}, false);
            base.Relations.Add(this.relationFK_DtNicInfo_DtNicPerform);
            this.relationFK_DtServerInfo_DtSrvGrpAlloc = new global::System.Data.DataRelation("FK_DtServerInfo_DtSrvGrpAlloc", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrpAlloc.IdServerColumn}, false);
            base.Relations.Add(this.relationFK_DtServerInfo_DtSrvGrpAlloc);
            this.relationFK_DtSrvGrp_DtSrvGrpAlloc = new global::System.Data.DataRelation("FK_DtSrvGrp_DtSrvGrpAlloc", new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrp.IdGrpColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSrvGrpAlloc.IdGrpColumn}, false);
            base.Relations.Add(this.relationFK_DtSrvGrp_DtSrvGrpAlloc);
            this.relationFK_DtServerInfo_DtSizingCond = new global::System.Data.DataRelation("FK_DtServerInfo_DtSizingCond", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSizingCond.IdServerColumn}, false);
            base.Relations.Add(this.relationFK_DtServerInfo_DtSizingCond);
            this.relationFK_DtDskInfo_DtDskPerform = new global::System.Data.DataRelation("FK_DtDskInfo_DtDskPerform", new global::System.Data.DataColumn[] {
                        this.tableDtDskInfo.IdServerColumn,
                        this.tableDtDskInfo.IdDskColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDskPerform.IdServerColumn,
                        this.tableDtDskPerform.IdDskColumn}, false);
            base.Relations.Add(this.relationFK_DtDskInfo_DtDskPerform);
            this.relationFK_DtServerInfo_DtServerStatiCustom = new global::System.Data.DataRelation("FK_DtServerInfo_DtServerStatiCustom", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiCustom.IdServerColumn}, false);
            base.Relations.Add(this.relationFK_DtServerInfo_DtServerStatiCustom);
            this.relationDtServerInfo_DtServerStatiImprot = new global::System.Data.DataRelation("DtServerInfo_DtServerStatiImprot", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiImprot.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtServerStatiImprot);
            this.relationDtServerInfo_DtCpuPerform = new global::System.Data.DataRelation("DtServerInfo_DtCpuPerform", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtCpuPerform.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtCpuPerform);
            this.relationDtServerInfo_DtMemPerform = new global::System.Data.DataRelation("DtServerInfo_DtMemPerform", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMemPerform.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtMemPerform);
            this.relationDtServerInfo_DtNicInfo = new global::System.Data.DataRelation("DtServerInfo_DtNicInfo", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtNicInfo.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtNicInfo);
            this.relationDtServerInfo_DtDskInfo = new global::System.Data.DataRelation("DtServerInfo_DtDskInfo", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDskInfo.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtDskInfo);
            this.relationDtServerStatiImprot_DtFsStatiImprot = new global::System.Data.DataRelation("DtServerStatiImprot_DtFsStatiImprot", new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiImprot.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFsStatiImprot.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerStatiImprot_DtFsStatiImprot);
            this.relationDtServerStatiImprot_DtNicStatiImprot = new global::System.Data.DataRelation("DtServerStatiImprot_DtNicStatiImprot", new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiImprot.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtNicStatiImprot.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerStatiImprot_DtNicStatiImprot);
            this.relationDtServerStatiImprot_DtDskStatiImprot = new global::System.Data.DataRelation("DtServerStatiImprot_DtDskStatiImprot", new global::System.Data.DataColumn[] {
                        this.tableDtServerStatiImprot.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDskStatiImprot.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerStatiImprot_DtDskStatiImprot);
            this.relationDtServerInfo_DtFsInfo = new global::System.Data.DataRelation("DtServerInfo_DtFsInfo", new global::System.Data.DataColumn[] {
                        this.tableDtServerInfo.IdServerColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFsInfo.IdServerColumn}, false);
            base.Relations.Add(this.relationDtServerInfo_DtFsInfo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtServerInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtServerStatiImprot() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtMemPerform() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtCpuPerform() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtNicInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtNicPerform() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSrvGrp() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSrvGrpAlloc() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtSizingCond() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDskInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDskPerform() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFsStatiImprot() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtNicStatiImprot() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtServerStatiCustom() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDskStatiImprot() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFsInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtNicStatiCustom() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtDskStatiCustom() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDtFsStatiCustom() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            VirtSrvPfmDataSet ds = new VirtSrvPfmDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
                }
                finally {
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

        static ZalroDex.Common.VirtResult getLocalPath(string ActionName, out string path)
	    {
		    path = null;
		    if (string.IsNullOrEmpty(ActionName))
            {
			    return ZalroDex.Common.VirtResult.INVALID_PARAM;
            }
		
		    string tmppath;
		    System.IO.FileInfo info =
		    new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
		    tmppath = System.IO.Path.GetFullPath(info.DirectoryName + "\\..\\ServerData\\" + ActionName);
		    path = tmppath;
		    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(tmppath);
		    if (!dirInfo.Exists)
		    {
			    dirInfo.Create();
		    }
		    return ZalroDex.Common.VirtResult.SUCCESS;
	    }

        static public ZalroDex.Common.VirtResult GetSrvGrpList(out string [] SrvGrpList)
        {
	        SrvGrpList = null;
	        return ZalroDex.Common.VirtResult.SUCCESS;
        }

        static public ZalroDex.Common.VirtResult AddSrvGrp(string ActionName, string GrpName)
        {
	        if(GrpName == null)
		        return ZalroDex.Common.VirtResult.INVALID_PARAM;
	        if(GrpName.Length == 0)
		        return ZalroDex.Common.VirtResult.INVALID_PARAM;

            lock (LockObj)
            {
                using (VirtSrvPfmDataSet db = new VirtSrvPfmDataSet())
                {
                    db.SizingActionName = ActionName;
                    db.DtSrvGrp.ReadFile();
                    db.DtSrvGrp.AddSrvGrp(GrpName);
                    db.DtSrvGrp.WriteFile();
                }
            }
	        return ZalroDex.Common.VirtResult.SUCCESS;
        }

        // 判定指定的SrvName指定的服务器是否存在
        public static bool isServerExist(string ActionName, string SrvName)
        {
            //新定义的数据库实例；
            using (VirtSrvPfmDataSet db = new VirtSrvPfmDataSet())
            {
                //设置此数据库实例的的内部指定测算名称，也代表了磁盘存储文件名称，如：调研阶段磁盘上有性能数据文件，就叫调研阶段
                db.SizingActionName = ActionName;

                lock (LockObj)
                {
                    //从磁盘上读取数据
                    db.DtServerInfo.ReadFile();

                    VirtSrvPfmDataSet.DtServerInfoDataTable DtSrvInfo = db.DtServerInfo;
                    global::System.Data.EnumerableRowCollection<DtServerInfoRow> Query = System.Data.TypedTableBaseExtensions.Where(DtSrvInfo, r => r.ServerName == SrvName);
                    foreach (DtServerInfoRow findrow in Query)
                        return true;
                } //end of lock 

                return false;
            } //end of using
        }
    }
}
#pragma warning restore 1591
