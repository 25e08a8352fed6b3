namespace ZalroDex.Resource.Data {
    public partial class DsHvmConfig : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["DtHvmRelationIp"] != null)) {
                    base.Tables.Add(new DtHvmRelationIpDataTable(ds.Tables["DtHvmRelationIp"]));
                }
                if ((ds.Tables["DtHvm"] != null)) {
                    base.Tables.Add(new DtHvmDataTable(ds.Tables["DtHvm"]));
                }
                if ((ds.Tables["DtLogCpuConfig"] != null)) {
                    base.Tables.Add(new DtLogCpuConfigDataTable(ds.Tables["DtLogCpuConfig"]));
                }
                if ((ds.Tables["DtLpar"] != null)) {
                    base.Tables.Add(new DtLparDataTable(ds.Tables["DtLpar"]));
                }
                if ((ds.Tables["DtPhyCpuConfig"] != null)) {
                    base.Tables.Add(new DtPhyCpuConfigDataTable(ds.Tables["DtPhyCpuConfig"]));
                }
                if ((ds.Tables["DtPhyIoDevice"] != null)) {
                    base.Tables.Add(new DtPhyIoDeviceDataTable(ds.Tables["DtPhyIoDevice"]));
                }
                if ((ds.Tables["DtChassis"] != null)) {
                    base.Tables.Add(new DtChassisDataTable(ds.Tables["DtChassis"]));
                }
                if ((ds.Tables["DtVfcAssign"] != null)) {
                    base.Tables.Add(new DtVfcAssignDataTable(ds.Tables["DtVfcAssign"]));
                }
                if ((ds.Tables["DtVNicAssign"] != null)) {
                    base.Tables.Add(new DtVNicAssignDataTable(ds.Tables["DtVNicAssign"]));
                }
                if ((ds.Tables["DtVNicSegment"] != null)) {
                    base.Tables.Add(new DtVNicSegmentDataTable(ds.Tables["DtVNicSegment"]));
                }
                if ((ds.Tables["DtPhyIoAssign"] != null)) {
                    base.Tables.Add(new DtPhyIoAssignDataTable(ds.Tables["DtPhyIoAssign"]));
                }
                if ((ds.Tables["DtLparIp"] != null)) {
                    base.Tables.Add(new DtLparIpDataTable(ds.Tables["DtLparIp"]));
                }
                if ((ds.Tables["DtFwVersion"] != null)) {
                    base.Tables.Add(new DtFwVersionDataTable(ds.Tables["DtFwVersion"]));
                }
                if ((ds.Tables["DtProcGroup"] != null)) {
                    base.Tables.Add(new DtProcGroupDataTable(ds.Tables["DtProcGroup"]));
                }
                if ((ds.Tables["DtMemAssign"] != null)) {
                    base.Tables.Add(new DtMemAssignDataTable(ds.Tables["DtMemAssign"]));
                }
                if ((ds.Tables["DtVComAssign"] != null)) {
                    base.Tables.Add(new DtVComAssignDataTable(ds.Tables["DtVComAssign"]));
                }
                if ((ds.Tables["DtMaxValue"] != null)) {
                    base.Tables.Add(new DtMaxValueDataTable(ds.Tables["DtMaxValue"]));
                }
                if ((ds.Tables["DtHvmStatus"] != null)) {
                    base.Tables.Add(new DtHvmStatusDataTable(ds.Tables["DtHvmStatus"]));
                }
                if ((ds.Tables["DtHvmFacilityMap"] != null)) {
                    base.Tables.Add(new DtHvmFacilityMapDataTable(ds.Tables["DtHvmFacilityMap"]));
                }
                if ((ds.Tables["DtFcBootFunc"] != null)) {
                    base.Tables.Add(new DtFcBootFuncDataTable(ds.Tables["DtFcBootFunc"]));
                }
                if ((ds.Tables["DtDateAndTime"] != null)) {
                    base.Tables.Add(new DtDateAndTimeDataTable(ds.Tables["DtDateAndTime"]));
                }
                if ((ds.Tables["DtHvmOption"] != null)) {
                    base.Tables.Add(new DtHvmOptionDataTable(ds.Tables["DtHvmOption"]));
                }
                if ((ds.Tables["DtPciDevMap"] != null)) {
                    base.Tables.Add(new DtPciDevMapDataTable(ds.Tables["DtPciDevMap"]));
                }
                if ((ds.Tables["DtMigraPath"] != null)) {
                    base.Tables.Add(new DtMigraPathDataTable(ds.Tables["DtMigraPath"]));
                }
                if ((ds.Tables["DtLogCpuID"] != null)) {
                    base.Tables.Add(new DtLogCpuIDDataTable(ds.Tables["DtLogCpuID"]));
                }
                if ((ds.Tables["DtLparMigrationStatus"] != null)) {
                    base.Tables.Add(new DtLparMigrationStatusDataTable(ds.Tables["DtLparMigrationStatus"]));
                }
                if ((ds.Tables["DtMigrationFacilityMap"] != null)) {
                    base.Tables.Add(new DtMigrationFacilityMapDataTable(ds.Tables["DtMigrationFacilityMap"]));
                }
                if ((ds.Tables["DtLparWwnSwStatus"] != null)) {
                    base.Tables.Add(new DtLparWwnSwStatusDataTable(ds.Tables["DtLparWwnSwStatus"]));
                }
                if ((ds.Tables["DtAvailableList"] != null)) {
                    base.Tables.Add(new DtAvailableListDataTable(ds.Tables["DtAvailableList"]));
                }
                if ((ds.Tables["DtVNicAll"] != null)) {
                    base.Tables.Add(new DtVNicAllDataTable(ds.Tables["DtVNicAll"]));
                }
                if ((ds.Tables["DtLparNumaMemAssign"] != null)) {
                    base.Tables.Add(new DtLparNumaMemAssignDataTable(ds.Tables["DtLparNumaMemAssign"]));
                }
                if ((ds.Tables["DtSecureMode"] != null)) {
                    base.Tables.Add(new DtSecureModeDataTable(ds.Tables["DtSecureMode"]));
                }
                if ((ds.Tables["DtCertificate"] != null)) {
                    base.Tables.Add(new DtCertificateDataTable(ds.Tables["DtCertificate"]));
                }
                if ((ds.Tables["DtSshHostKey"] != null)) {
                    base.Tables.Add(new DtSshHostKeyDataTable(ds.Tables["DtSshHostKey"]));
                }
                if ((ds.Tables["DtUser"] != null)) {
                    base.Tables.Add(new DtUserDataTable(ds.Tables["DtUser"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDtHvmRelationIp = ((DtHvmRelationIpDataTable)(base.Tables["DtHvmRelationIp"]));
            if ((initTable == true)) {
                if ((this.tableDtHvmRelationIp != null)) {
                    this.tableDtHvmRelationIp.InitVars();
                }
            }
            this.tableDtHvm = ((DtHvmDataTable)(base.Tables["DtHvm"]));
            if ((initTable == true)) {
                if ((this.tableDtHvm != null)) {
                    this.tableDtHvm.InitVars();
                }
            }
            this.tableDtLogCpuConfig = ((DtLogCpuConfigDataTable)(base.Tables["DtLogCpuConfig"]));
            if ((initTable == true)) {
                if ((this.tableDtLogCpuConfig != null)) {
                    this.tableDtLogCpuConfig.InitVars();
                }
            }
            this.tableDtLpar = ((DtLparDataTable)(base.Tables["DtLpar"]));
            if ((initTable == true)) {
                if ((this.tableDtLpar != null)) {
                    this.tableDtLpar.InitVars();
                }
            }
            this.tableDtPhyCpuConfig = ((DtPhyCpuConfigDataTable)(base.Tables["DtPhyCpuConfig"]));
            if ((initTable == true)) {
                if ((this.tableDtPhyCpuConfig != null)) {
                    this.tableDtPhyCpuConfig.InitVars();
                }
            }
            this.tableDtPhyIoDevice = ((DtPhyIoDeviceDataTable)(base.Tables["DtPhyIoDevice"]));
            if ((initTable == true)) {
                if ((this.tableDtPhyIoDevice != null)) {
                    this.tableDtPhyIoDevice.InitVars();
                }
            }
            this.tableDtChassis = ((DtChassisDataTable)(base.Tables["DtChassis"]));
            if ((initTable == true)) {
                if ((this.tableDtChassis != null)) {
                    this.tableDtChassis.InitVars();
                }
            }
            this.tableDtVfcAssign = ((DtVfcAssignDataTable)(base.Tables["DtVfcAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtVfcAssign != null)) {
                    this.tableDtVfcAssign.InitVars();
                }
            }
            this.tableDtVNicAssign = ((DtVNicAssignDataTable)(base.Tables["DtVNicAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtVNicAssign != null)) {
                    this.tableDtVNicAssign.InitVars();
                }
            }
            this.tableDtVNicSegment = ((DtVNicSegmentDataTable)(base.Tables["DtVNicSegment"]));
            if ((initTable == true)) {
                if ((this.tableDtVNicSegment != null)) {
                    this.tableDtVNicSegment.InitVars();
                }
            }
            this.tableDtPhyIoAssign = ((DtPhyIoAssignDataTable)(base.Tables["DtPhyIoAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtPhyIoAssign != null)) {
                    this.tableDtPhyIoAssign.InitVars();
                }
            }
            this.tableDtLparIp = ((DtLparIpDataTable)(base.Tables["DtLparIp"]));
            if ((initTable == true)) {
                if ((this.tableDtLparIp != null)) {
                    this.tableDtLparIp.InitVars();
                }
            }
            this.tableDtFwVersion = ((DtFwVersionDataTable)(base.Tables["DtFwVersion"]));
            if ((initTable == true)) {
                if ((this.tableDtFwVersion != null)) {
                    this.tableDtFwVersion.InitVars();
                }
            }
            this.tableDtProcGroup = ((DtProcGroupDataTable)(base.Tables["DtProcGroup"]));
            if ((initTable == true)) {
                if ((this.tableDtProcGroup != null)) {
                    this.tableDtProcGroup.InitVars();
                }
            }
            this.tableDtMemAssign = ((DtMemAssignDataTable)(base.Tables["DtMemAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtMemAssign != null)) {
                    this.tableDtMemAssign.InitVars();
                }
            }
            this.tableDtVComAssign = ((DtVComAssignDataTable)(base.Tables["DtVComAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtVComAssign != null)) {
                    this.tableDtVComAssign.InitVars();
                }
            }
            this.tableDtMaxValue = ((DtMaxValueDataTable)(base.Tables["DtMaxValue"]));
            if ((initTable == true)) {
                if ((this.tableDtMaxValue != null)) {
                    this.tableDtMaxValue.InitVars();
                }
            }
            this.tableDtHvmStatus = ((DtHvmStatusDataTable)(base.Tables["DtHvmStatus"]));
            if ((initTable == true)) {
                if ((this.tableDtHvmStatus != null)) {
                    this.tableDtHvmStatus.InitVars();
                }
            }
            this.tableDtHvmFacilityMap = ((DtHvmFacilityMapDataTable)(base.Tables["DtHvmFacilityMap"]));
            if ((initTable == true)) {
                if ((this.tableDtHvmFacilityMap != null)) {
                    this.tableDtHvmFacilityMap.InitVars();
                }
            }
            this.tableDtFcBootFunc = ((DtFcBootFuncDataTable)(base.Tables["DtFcBootFunc"]));
            if ((initTable == true)) {
                if ((this.tableDtFcBootFunc != null)) {
                    this.tableDtFcBootFunc.InitVars();
                }
            }
            this.tableDtDateAndTime = ((DtDateAndTimeDataTable)(base.Tables["DtDateAndTime"]));
            if ((initTable == true)) {
                if ((this.tableDtDateAndTime != null)) {
                    this.tableDtDateAndTime.InitVars();
                }
            }
            this.tableDtHvmOption = ((DtHvmOptionDataTable)(base.Tables["DtHvmOption"]));
            if ((initTable == true)) {
                if ((this.tableDtHvmOption != null)) {
                    this.tableDtHvmOption.InitVars();
                }
            }
            this.tableDtPciDevMap = ((DtPciDevMapDataTable)(base.Tables["DtPciDevMap"]));
            if ((initTable == true)) {
                if ((this.tableDtPciDevMap != null)) {
                    this.tableDtPciDevMap.InitVars();
                }
            }
            this.tableDtMigraPath = ((DtMigraPathDataTable)(base.Tables["DtMigraPath"]));
            if ((initTable == true)) {
                if ((this.tableDtMigraPath != null)) {
                    this.tableDtMigraPath.InitVars();
                }
            }
            this.tableDtLogCpuID = ((DtLogCpuIDDataTable)(base.Tables["DtLogCpuID"]));
            if ((initTable == true)) {
                if ((this.tableDtLogCpuID != null)) {
                    this.tableDtLogCpuID.InitVars();
                }
            }
            this.tableDtLparMigrationStatus = ((DtLparMigrationStatusDataTable)(base.Tables["DtLparMigrationStatus"]));
            if ((initTable == true)) {
                if ((this.tableDtLparMigrationStatus != null)) {
                    this.tableDtLparMigrationStatus.InitVars();
                }
            }
            this.tableDtMigrationFacilityMap = ((DtMigrationFacilityMapDataTable)(base.Tables["DtMigrationFacilityMap"]));
            if ((initTable == true)) {
                if ((this.tableDtMigrationFacilityMap != null)) {
                    this.tableDtMigrationFacilityMap.InitVars();
                }
            }
            this.tableDtLparWwnSwStatus = ((DtLparWwnSwStatusDataTable)(base.Tables["DtLparWwnSwStatus"]));
            if ((initTable == true)) {
                if ((this.tableDtLparWwnSwStatus != null)) {
                    this.tableDtLparWwnSwStatus.InitVars();
                }
            }
            this.tableDtAvailableList = ((DtAvailableListDataTable)(base.Tables["DtAvailableList"]));
            if ((initTable == true)) {
                if ((this.tableDtAvailableList != null)) {
                    this.tableDtAvailableList.InitVars();
                }
            }
            this.tableDtVNicAll = ((DtVNicAllDataTable)(base.Tables["DtVNicAll"]));
            if ((initTable == true)) {
                if ((this.tableDtVNicAll != null)) {
                    this.tableDtVNicAll.InitVars();
                }
            }
            this.tableDtLparNumaMemAssign = ((DtLparNumaMemAssignDataTable)(base.Tables["DtLparNumaMemAssign"]));
            if ((initTable == true)) {
                if ((this.tableDtLparNumaMemAssign != null)) {
                    this.tableDtLparNumaMemAssign.InitVars();
                }
            }
            this.tableDtSecureMode = ((DtSecureModeDataTable)(base.Tables["DtSecureMode"]));
            if ((initTable == true)) {
                if ((this.tableDtSecureMode != null)) {
                    this.tableDtSecureMode.InitVars();
                }
            }
            this.tableDtCertificate = ((DtCertificateDataTable)(base.Tables["DtCertificate"]));
            if ((initTable == true)) {
                if ((this.tableDtCertificate != null)) {
                    this.tableDtCertificate.InitVars();
                }
            }
            this.tableDtSshHostKey = ((DtSshHostKeyDataTable)(base.Tables["DtSshHostKey"]));
            if ((initTable == true)) {
                if ((this.tableDtSshHostKey != null)) {
                    this.tableDtSshHostKey.InitVars();
                }
            }
            this.tableDtUser = ((DtUserDataTable)(base.Tables["DtUser"]));
            if ((initTable == true)) {
                if ((this.tableDtUser != null)) {
                    this.tableDtUser.InitVars();
                }
            }
            this.relationFK_DtHvm_DtHvmRelationIp = base.Relations["FK_DtHvm_DtHvmRelationIp"];
            this.relationFK_DtChassis_DtHvm = base.Relations["FK_DtChassis_DtHvm"];
            this.relationFK_DtLpar_DtLogCpuConfig = base.Relations["FK_DtLpar_DtLogCpuConfig"];
            this.relationFK_DtHvm_DtLpar = base.Relations["FK_DtHvm_DtLpar"];
            this.relationFK_DtHvm_DtPhyCpuConfig = base.Relations["FK_DtHvm_DtPhyCpuConfig"];
            this.relationFK_DtHvm_DtPhyIoDevice = base.Relations["FK_DtHvm_DtPhyIoDevice"];
            this.relationFK_DtHvm_DtVfcAssign = base.Relations["FK_DtHvm_DtVfcAssign"];
            this.relationFK_DtLpar_DtVNicAssign = base.Relations["FK_DtLpar_DtVNicAssign"];
            this.relationFK_DtHvm_DtVNicAssign = base.Relations["FK_DtHvm_DtVNicAssign"];
            this.relationFK_DtHvm_DtVNicSegment = base.Relations["FK_DtHvm_DtVNicSegment"];
            this.relationFK_DtPhyIoDevice_DtPhyIoAssign = base.Relations["FK_DtPhyIoDevice_DtPhyIoAssign"];
            this.relationFK_DtLpar_DtPhyIoAssign = base.Relations["FK_DtLpar_DtPhyIoAssign"];
            this.relationFK_DtLpar_DtLparIp = base.Relations["FK_DtLpar_DtLparIp"];
            this.relationFK_DtHvm_DtFwVersion = base.Relations["FK_DtHvm_DtFwVersion"];
            this.relationFK_DtHvm_DtProcGroup = base.Relations["FK_DtHvm_DtProcGroup"];
            this.relationFK_DtHvm_DtMemAssign = base.Relations["FK_DtHvm_DtMemAssign"];
            this.relationFK_DtHvm_DtVComAssign = base.Relations["FK_DtHvm_DtVComAssign"];
            this.relationFK_DtHvm_DtMaxValue = base.Relations["FK_DtHvm_DtMaxValue"];
            this.relationFK_DtHvm_DtHvmStatus = base.Relations["FK_DtHvm_DtHvmStatus"];
            this.relationFK_DtHvm_DtHvmFacilityMap = base.Relations["FK_DtHvm_DtHvmFacilityMap"];
            this.relationFK_DtHvm_DtFcBootFunc = base.Relations["FK_DtHvm_DtFcBootFunc"];
            this.relationFK_DtHvm_DtDateAndTime = base.Relations["FK_DtHvm_DtDateAndTime"];
            this.relationFK_DtHvm_DtHvmOption = base.Relations["FK_DtHvm_DtHvmOption"];
            this.relationFK_DtHvm_DtPciDevMap = base.Relations["FK_DtHvm_DtPciDevMap"];
            this.relationFK_DtHvm_DtMigraPath = base.Relations["FK_DtHvm_DtMigraPath"];
            this.relationFK_DtHvm_DtLogCpuID = base.Relations["FK_DtHvm_DtLogCpuID"];
            this.relationFK_DtLpar_DtLparMigrationStatus = base.Relations["FK_DtLpar_DtLparMigrationStatus"];
            this.relationFK_DtHvm_DtMigrationFacilityMap = base.Relations["FK_DtHvm_DtMigrationFacilityMap"];
            this.relationFK_DtLpar_DtLparWwnSwStatus = base.Relations["FK_DtLpar_DtLparWwnSwStatus"];
            this.relationFK_DtHvm_DtAvailableList = base.Relations["FK_DtHvm_DtAvailableList"];
            this.relationFK_DtLpar_DtVNicAll = base.Relations["FK_DtLpar_DtVNicAll"];
            this.relationDtHvm_DtVNicAll = base.Relations["DtHvm_DtVNicAll"];
            this.relationFK_DtLpar_DtLparNumaMemAssign = base.Relations["FK_DtLpar_DtLparNumaMemAssign"];
            this.relationFK_DtHvm_DtSecureMode = base.Relations["FK_DtHvm_DtSecureMode"];
            this.relationFK_DtHvm_DtCertificate = base.Relations["FK_DtHvm_DtCertificate"];
            this.relationFK_DtHvm_DtSshHostKey = base.Relations["FK_DtHvm_DtSshHostKey"];
            this.relationFK_DtHvm_DtUser = base.Relations["FK_DtHvm_DtUser"];
            this.relationDtLpar_DtLogCpuID = base.Relations["DtLpar_DtLogCpuID"];
        }
    }
}
