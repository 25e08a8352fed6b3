#pragma warning disable 1591

namespace ZalroDex.Resource.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DsHvmConfig")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DsHvmConfig : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DsHvmConfig";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DsHvmConfig.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDtHvmRelationIp = new DtHvmRelationIpDataTable();
            base.Tables.Add(this.tableDtHvmRelationIp);
            this.tableDtHvm = new DtHvmDataTable();
            base.Tables.Add(this.tableDtHvm);
            this.tableDtLogCpuConfig = new DtLogCpuConfigDataTable();
            base.Tables.Add(this.tableDtLogCpuConfig);
            this.tableDtLpar = new DtLparDataTable();
            base.Tables.Add(this.tableDtLpar);
            this.tableDtPhyCpuConfig = new DtPhyCpuConfigDataTable();
            base.Tables.Add(this.tableDtPhyCpuConfig);
            this.tableDtPhyIoDevice = new DtPhyIoDeviceDataTable();
            base.Tables.Add(this.tableDtPhyIoDevice);
            this.tableDtChassis = new DtChassisDataTable();
            base.Tables.Add(this.tableDtChassis);
            this.tableDtVfcAssign = new DtVfcAssignDataTable();
            base.Tables.Add(this.tableDtVfcAssign);
            this.tableDtVNicAssign = new DtVNicAssignDataTable();
            base.Tables.Add(this.tableDtVNicAssign);
            this.tableDtVNicSegment = new DtVNicSegmentDataTable();
            base.Tables.Add(this.tableDtVNicSegment);
            this.tableDtPhyIoAssign = new DtPhyIoAssignDataTable();
            base.Tables.Add(this.tableDtPhyIoAssign);
            this.tableDtLparIp = new DtLparIpDataTable();
            base.Tables.Add(this.tableDtLparIp);
            this.tableDtFwVersion = new DtFwVersionDataTable();
            base.Tables.Add(this.tableDtFwVersion);
            this.tableDtProcGroup = new DtProcGroupDataTable();
            base.Tables.Add(this.tableDtProcGroup);
            this.tableDtMemAssign = new DtMemAssignDataTable();
            base.Tables.Add(this.tableDtMemAssign);
            this.tableDtVComAssign = new DtVComAssignDataTable();
            base.Tables.Add(this.tableDtVComAssign);
            this.tableDtMaxValue = new DtMaxValueDataTable();
            base.Tables.Add(this.tableDtMaxValue);
            this.tableDtHvmStatus = new DtHvmStatusDataTable();
            base.Tables.Add(this.tableDtHvmStatus);
            this.tableDtHvmFacilityMap = new DtHvmFacilityMapDataTable();
            base.Tables.Add(this.tableDtHvmFacilityMap);
            this.tableDtFcBootFunc = new DtFcBootFuncDataTable();
            base.Tables.Add(this.tableDtFcBootFunc);
            this.tableDtDateAndTime = new DtDateAndTimeDataTable();
            base.Tables.Add(this.tableDtDateAndTime);
            this.tableDtHvmOption = new DtHvmOptionDataTable();
            base.Tables.Add(this.tableDtHvmOption);
            this.tableDtPciDevMap = new DtPciDevMapDataTable();
            base.Tables.Add(this.tableDtPciDevMap);
            this.tableDtMigraPath = new DtMigraPathDataTable();
            base.Tables.Add(this.tableDtMigraPath);
            this.tableDtLogCpuID = new DtLogCpuIDDataTable();
            base.Tables.Add(this.tableDtLogCpuID);
            this.tableDtLparMigrationStatus = new DtLparMigrationStatusDataTable();
            base.Tables.Add(this.tableDtLparMigrationStatus);
            this.tableDtMigrationFacilityMap = new DtMigrationFacilityMapDataTable();
            base.Tables.Add(this.tableDtMigrationFacilityMap);
            this.tableDtLparWwnSwStatus = new DtLparWwnSwStatusDataTable();
            base.Tables.Add(this.tableDtLparWwnSwStatus);
            this.tableDtAvailableList = new DtAvailableListDataTable();
            base.Tables.Add(this.tableDtAvailableList);
            this.tableDtVNicAll = new DtVNicAllDataTable();
            base.Tables.Add(this.tableDtVNicAll);
            this.tableDtLparNumaMemAssign = new DtLparNumaMemAssignDataTable();
            base.Tables.Add(this.tableDtLparNumaMemAssign);
            this.tableDtSecureMode = new DtSecureModeDataTable();
            base.Tables.Add(this.tableDtSecureMode);
            this.tableDtCertificate = new DtCertificateDataTable();
            base.Tables.Add(this.tableDtCertificate);
            this.tableDtSshHostKey = new DtSshHostKeyDataTable();
            base.Tables.Add(this.tableDtSshHostKey);
            this.tableDtUser = new DtUserDataTable();
            base.Tables.Add(this.tableDtUser);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtHvmRelationIp", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmRelationIp.HvmIPColumn});
            this.tableDtHvmRelationIp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtChassis_DtHvm", new global::System.Data.DataColumn[] {
                        this.tableDtChassis.Chassis_SerialNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvm.Chassis_SerialNumberColumn});
            this.tableDtHvm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtLogCpuConfig", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLogCpuConfig.LparNoColumn,
                        this.tableDtLogCpuConfig.HvmIPColumn});
            this.tableDtLogCpuConfig.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtLpar", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLpar.HvmIPColumn});
            this.tableDtLpar.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtPhyCpuConfig", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyCpuConfig.HvmIPColumn});
            this.tableDtPhyCpuConfig.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtPhyIoDevice", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoDevice.HvmIPColumn});
            this.tableDtPhyIoDevice.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtVfcAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVfcAssign.HvmIPColumn});
            this.tableDtVfcAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtVNicAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAssign.LparNoColumn,
                        this.tableDtVNicAssign.HvmIPColumn});
            this.tableDtVNicAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtVNicAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAssign.HvmIPColumn});
            this.tableDtVNicAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtVNicSegment", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicSegment.HvmIPColumn});
            this.tableDtVNicSegment.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtPhyIoDevice_DtPhyIoAssign", new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoDevice.HvmIPColumn,
                        this.tableDtPhyIoDevice.PciNoColumn,
                        this.tableDtPhyIoDevice.PortNoColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoAssign.HvmIPColumn,
                        this.tableDtPhyIoAssign.PciNoColumn,
                        this.tableDtPhyIoAssign.PortNoColumn});
            this.tableDtPhyIoAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtPhyIoAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoAssign.LparNoColumn,
                        this.tableDtPhyIoAssign.HvmIPColumn});
            this.tableDtPhyIoAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtLparIp", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparIp.LparNoColumn,
                        this.tableDtLparIp.HvmIPColumn});
            this.tableDtLparIp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtFwVersion", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFwVersion.HvmIPColumn});
            this.tableDtFwVersion.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtProcGroup", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtProcGroup.HvmIPColumn});
            this.tableDtProcGroup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtMemAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMemAssign.HvmIPColumn});
            this.tableDtMemAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtVComAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVComAssign.HvmIPColumn});
            this.tableDtVComAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtMaxValue", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMaxValue.HvmIPColumn});
            this.tableDtMaxValue.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtHvmStatus", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmStatus.HvmIPColumn});
            this.tableDtHvmStatus.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtHvmFacilityMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmFacilityMap.HvmIPColumn});
            this.tableDtHvmFacilityMap.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtFcBootFunc", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFcBootFunc.HvmIPColumn});
            this.tableDtFcBootFunc.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtDateAndTime", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDateAndTime.HvmIPColumn});
            this.tableDtDateAndTime.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtHvmOption", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmOption.HvmIPColumn});
            this.tableDtHvmOption.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtPciDevMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPciDevMap.HvmIPColumn});
            this.tableDtPciDevMap.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtMigraPath", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMigraPath.HvmIPColumn});
            this.tableDtMigraPath.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtLogCpuID", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLogCpuID.HvmIPColumn});
            this.tableDtLogCpuID.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtLparMigrationStatus", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparMigrationStatus.LparNoColumn,
                        this.tableDtLparMigrationStatus.HvmIPColumn});
            this.tableDtLparMigrationStatus.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtMigrationFacilityMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMigrationFacilityMap.HvmIPColumn});
            this.tableDtMigrationFacilityMap.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtLparWwnSwStatus", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparWwnSwStatus.LparNoColumn,
                        this.tableDtLparWwnSwStatus.HvmIPColumn});
            this.tableDtLparWwnSwStatus.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtAvailableList", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtAvailableList.HvmIPColumn});
            this.tableDtAvailableList.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtVNicAll", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAll.LparNoColumn,
                        this.tableDtVNicAll.HvmIPColumn});
            this.tableDtVNicAll.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("DtHvm_DtVNicAll", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAll.HvmIPColumn});
            this.tableDtVNicAll.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtLpar_DtLparNumaMemAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparNumaMemAssign.LparNoColumn,
                        this.tableDtLparNumaMemAssign.HvmIPColumn});
            this.tableDtLparNumaMemAssign.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtSecureMode", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSecureMode.HvmIPColumn});
            this.tableDtSecureMode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtCertificate", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtCertificate.HvmIPColumn});
            this.tableDtCertificate.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtSshHostKey", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSshHostKey.HvmIPColumn});
            this.tableDtSshHostKey.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DtHvm_DtUser", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtUser.HvmIPColumn});
            this.tableDtUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.Cascade;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_DtHvm_DtHvmRelationIp = new global::System.Data.DataRelation("FK_DtHvm_DtHvmRelationIp", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmRelationIp.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtHvmRelationIp);
            this.relationFK_DtChassis_DtHvm = new global::System.Data.DataRelation("FK_DtChassis_DtHvm", new global::System.Data.DataColumn[] {
                        this.tableDtChassis.Chassis_SerialNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvm.Chassis_SerialNumberColumn}, false);
            this.Relations.Add(this.relationFK_DtChassis_DtHvm);
            this.relationFK_DtLpar_DtLogCpuConfig = new global::System.Data.DataRelation("FK_DtLpar_DtLogCpuConfig", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLogCpuConfig.LparNoColumn,
                        this.tableDtLogCpuConfig.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtLogCpuConfig);
            this.relationFK_DtHvm_DtLpar = new global::System.Data.DataRelation("FK_DtHvm_DtLpar", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLpar.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtLpar);
            this.relationFK_DtHvm_DtPhyCpuConfig = new global::System.Data.DataRelation("FK_DtHvm_DtPhyCpuConfig", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyCpuConfig.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtPhyCpuConfig);
            this.relationFK_DtHvm_DtPhyIoDevice = new global::System.Data.DataRelation("FK_DtHvm_DtPhyIoDevice", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoDevice.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtPhyIoDevice);
            this.relationFK_DtHvm_DtVfcAssign = new global::System.Data.DataRelation("FK_DtHvm_DtVfcAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVfcAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtVfcAssign);
            this.relationFK_DtLpar_DtVNicAssign = new global::System.Data.DataRelation("FK_DtLpar_DtVNicAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAssign.LparNoColumn,
                        this.tableDtVNicAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtVNicAssign);
            this.relationFK_DtHvm_DtVNicAssign = new global::System.Data.DataRelation("FK_DtHvm_DtVNicAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtVNicAssign);
            this.relationFK_DtHvm_DtVNicSegment = new global::System.Data.DataRelation("FK_DtHvm_DtVNicSegment", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicSegment.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtVNicSegment);
            this.relationFK_DtPhyIoDevice_DtPhyIoAssign = new global::System.Data.DataRelation("FK_DtPhyIoDevice_DtPhyIoAssign", new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoDevice.HvmIPColumn,
                        this.tableDtPhyIoDevice.PciNoColumn,
                        this.tableDtPhyIoDevice.PortNoColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoAssign.HvmIPColumn,
                        this.tableDtPhyIoAssign.PciNoColumn,
                        this.tableDtPhyIoAssign.PortNoColumn}, false);
            this.Relations.Add(this.relationFK_DtPhyIoDevice_DtPhyIoAssign);
            this.relationFK_DtLpar_DtPhyIoAssign = new global::System.Data.DataRelation("FK_DtLpar_DtPhyIoAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPhyIoAssign.LparNoColumn,
                        this.tableDtPhyIoAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtPhyIoAssign);
            this.relationFK_DtLpar_DtLparIp = new global::System.Data.DataRelation("FK_DtLpar_DtLparIp", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparIp.LparNoColumn,
                        this.tableDtLparIp.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtLparIp);
            this.relationFK_DtHvm_DtFwVersion = new global::System.Data.DataRelation("FK_DtHvm_DtFwVersion", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFwVersion.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtFwVersion);
            this.relationFK_DtHvm_DtProcGroup = new global::System.Data.DataRelation("FK_DtHvm_DtProcGroup", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtProcGroup.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtProcGroup);
            this.relationFK_DtHvm_DtMemAssign = new global::System.Data.DataRelation("FK_DtHvm_DtMemAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMemAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtMemAssign);
            this.relationFK_DtHvm_DtVComAssign = new global::System.Data.DataRelation("FK_DtHvm_DtVComAssign", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVComAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtVComAssign);
            this.relationFK_DtHvm_DtMaxValue = new global::System.Data.DataRelation("FK_DtHvm_DtMaxValue", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMaxValue.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtMaxValue);
            this.relationFK_DtHvm_DtHvmStatus = new global::System.Data.DataRelation("FK_DtHvm_DtHvmStatus", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmStatus.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtHvmStatus);
            this.relationFK_DtHvm_DtHvmFacilityMap = new global::System.Data.DataRelation("FK_DtHvm_DtHvmFacilityMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmFacilityMap.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtHvmFacilityMap);
            this.relationFK_DtHvm_DtFcBootFunc = new global::System.Data.DataRelation("FK_DtHvm_DtFcBootFunc", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtFcBootFunc.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtFcBootFunc);
            this.relationFK_DtHvm_DtDateAndTime = new global::System.Data.DataRelation("FK_DtHvm_DtDateAndTime", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtDateAndTime.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtDateAndTime);
            this.relationFK_DtHvm_DtHvmOption = new global::System.Data.DataRelation("FK_DtHvm_DtHvmOption", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtHvmOption.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtHvmOption);
            this.relationFK_DtHvm_DtPciDevMap = new global::System.Data.DataRelation("FK_DtHvm_DtPciDevMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtPciDevMap.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtPciDevMap);
            this.relationFK_DtHvm_DtMigraPath = new global::System.Data.DataRelation("FK_DtHvm_DtMigraPath", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMigraPath.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtMigraPath);
            this.relationFK_DtHvm_DtLogCpuID = new global::System.Data.DataRelation("FK_DtHvm_DtLogCpuID", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLogCpuID.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtLogCpuID);
            this.relationFK_DtLpar_DtLparMigrationStatus = new global::System.Data.DataRelation("FK_DtLpar_DtLparMigrationStatus", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparMigrationStatus.LparNoColumn,
                        this.tableDtLparMigrationStatus.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtLparMigrationStatus);
            this.relationFK_DtHvm_DtMigrationFacilityMap = new global::System.Data.DataRelation("FK_DtHvm_DtMigrationFacilityMap", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtMigrationFacilityMap.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtMigrationFacilityMap);
            this.relationFK_DtLpar_DtLparWwnSwStatus = new global::System.Data.DataRelation("FK_DtLpar_DtLparWwnSwStatus", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparWwnSwStatus.LparNoColumn,
                        this.tableDtLparWwnSwStatus.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtLparWwnSwStatus);
            this.relationFK_DtHvm_DtAvailableList = new global::System.Data.DataRelation("FK_DtHvm_DtAvailableList", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtAvailableList.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtAvailableList);
            this.relationFK_DtLpar_DtVNicAll = new global::System.Data.DataRelation("FK_DtLpar_DtVNicAll", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAll.LparNoColumn,
                        this.tableDtVNicAll.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtVNicAll);
            this.relationDtHvm_DtVNicAll = new global::System.Data.DataRelation("DtHvm_DtVNicAll", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtVNicAll.HvmIPColumn}, false);
            this.Relations.Add(this.relationDtHvm_DtVNicAll);
            this.relationFK_DtLpar_DtLparNumaMemAssign = new global::System.Data.DataRelation("FK_DtLpar_DtLparNumaMemAssign", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLparNumaMemAssign.LparNoColumn,
                        this.tableDtLparNumaMemAssign.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtLpar_DtLparNumaMemAssign);
            this.relationFK_DtHvm_DtSecureMode = new global::System.Data.DataRelation("FK_DtHvm_DtSecureMode", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSecureMode.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtSecureMode);
            this.relationFK_DtHvm_DtCertificate = new global::System.Data.DataRelation("FK_DtHvm_DtCertificate", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtCertificate.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtCertificate);
            this.relationFK_DtHvm_DtSshHostKey = new global::System.Data.DataRelation("FK_DtHvm_DtSshHostKey", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtSshHostKey.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtSshHostKey);
            this.relationFK_DtHvm_DtUser = new global::System.Data.DataRelation("FK_DtHvm_DtUser", new global::System.Data.DataColumn[] {
                        this.tableDtHvm.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtUser.HvmIPColumn}, false);
            this.Relations.Add(this.relationFK_DtHvm_DtUser);
            this.relationDtLpar_DtLogCpuID = new global::System.Data.DataRelation("DtLpar_DtLogCpuID", new global::System.Data.DataColumn[] {
                        this.tableDtLpar.LparNoColumn,
                        this.tableDtLpar.HvmIPColumn}, new global::System.Data.DataColumn[] {
                        this.tableDtLogCpuID.LparNoColumn,
                        this.tableDtLogCpuID.HvmIPColumn}, false);
            this.Relations.Add(this.relationDtLpar_DtLogCpuID);
        }
    }
}

#pragma warning restore 1591
