namespace ZalroDex.Resource.Data {
    /// <summary>
    ///仮想化管理装置構成情報を表します。
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        public partial class DtHvmRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLanguageNull() {
                return this.IsNull(this.tableDtHvm.LanguageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLanguageNull() {
                this[this.tableDtHvm.LanguageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVComPortNull() {
                return this.IsNull(this.tableDtHvm.VComPortColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVComPortNull() {
                this[this.tableDtHvm.VComPortColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGetHvmStaConditionNull() {
                return this.IsNull(this.tableDtHvm.GetHvmStaConditionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGetHvmStaConditionNull() {
                this[this.tableDtHvm.GetHvmStaConditionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultManagePathNull() {
                return this.IsNull(this.tableDtHvm.DefaultManagePathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultManagePathNull() {
                this[this.tableDtHvm.DefaultManagePathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemTimeNull() {
                return this.IsNull(this.tableDtHvm.SystemTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSystemTimeNull() {
                this[this.tableDtHvm.SystemTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeZoneNull() {
                return this.IsNull(this.tableDtHvm.TimeZoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeZoneNull() {
                this[this.tableDtHvm.TimeZoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTimeCheckTimeNull() {
                return this.IsNull(this.tableDtHvm.DateTimeCheckTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTimeCheckTimeNull() {
                this[this.tableDtHvm.DateTimeCheckTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNTPTimeImportNull() {
                return this.IsNull(this.tableDtHvm.NTPTimeImportColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNTPTimeImportNull() {
                this[this.tableDtHvm.NTPTimeImportColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNTPNull() {
                return this.IsNull(this.tableDtHvm.NTPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNTPNull() {
                this[this.tableDtHvm.NTPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNTP1ServerNull() {
                return this.IsNull(this.tableDtHvm.NTP1ServerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNTP1ServerNull() {
                this[this.tableDtHvm.NTP1ServerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNTP2ServerNull() {
                return this.IsNull(this.tableDtHvm.NTP2ServerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNTP2ServerNull() {
                this[this.tableDtHvm.NTP2ServerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFwUpdateUserNull() {
                return this.IsNull(this.tableDtHvm.FwUpdateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFwUpdateUserNull() {
                this[this.tableDtHvm.FwUpdateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFwUpdatePassNull() {
                return this.IsNull(this.tableDtHvm.FwUpdatePassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFwUpdatePassNull() {
                this[this.tableDtHvm.FwUpdatePassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFwUpdateTimeNull() {
                return this.IsNull(this.tableDtHvm.FwUpdateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFwUpdateTimeNull() {
                this[this.tableDtHvm.FwUpdateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperatingModeNull() {
                return this.IsNull(this.tableDtHvm.OperatingModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperatingModeNull() {
                this[this.tableDtHvm.OperatingModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperatingModeNowNull() {
                return this.IsNull(this.tableDtHvm.OperatingModeNowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperatingModeNowNull() {
                this[this.tableDtHvm.OperatingModeNowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRebootTimeNull() {
                return this.IsNull(this.tableDtHvm.RebootTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRebootTimeNull() {
                this[this.tableDtHvm.RebootTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMigraPathNull() {
                return this.IsNull(this.tableDtHvm.MigraPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMigraPathNull() {
                this[this.tableDtHvm.MigraPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPCpuCStateNull() {
                return this.IsNull(this.tableDtHvm.PCpuCStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPCpuCStateNull() {
                this[this.tableDtHvm.PCpuCStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsbAutoAllocNull() {
                return this.IsNull(this.tableDtHvm.UsbAutoAllocColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsbAutoAllocNull() {
                this[this.tableDtHvm.UsbAutoAllocColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSaveChgConfNull() {
                return this.IsNull(this.tableDtHvm.SaveChgConfColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSaveChgConfNull() {
                this[this.tableDtHvm.SaveChgConfColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTCBaseNull() {
                return this.IsNull(this.tableDtHvm.TCBaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTCBaseNull() {
                this[this.tableDtHvm.TCBaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTCBaseNowNull() {
                return this.IsNull(this.tableDtHvm.TCBaseNowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTCBaseNowNull() {
                this[this.tableDtHvm.TCBaseNowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsErrorWatchingNull() {
                return this.IsNull(this.tableDtHvm.ErrorWatchingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetErrorWatchingNull() {
                this[this.tableDtHvm.ErrorWatchingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSaveTimeConfNull() {
                return this.IsNull(this.tableDtHvm.SaveTimeConfColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSaveTimeConfNull() {
                this[this.tableDtHvm.SaveTimeConfColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSys2ProcNull() {
                return this.IsNull(this.tableDtHvm.Sys2ProcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSys2ProcNull() {
                this[this.tableDtHvm.Sys2ProcColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMANull() {
                return this.IsNull(this.tableDtHvm.NUMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMANull() {
                this[this.tableDtHvm.NUMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswdExpiryNull() {
                return this.IsNull(this.tableDtHvm.PasswdExpiryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswdExpiryNull() {
                this[this.tableDtHvm.PasswdExpiryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSafeModeNull() {
                return this.IsNull(this.tableDtHvm.SafeModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSafeModeNull() {
                this[this.tableDtHvm.SafeModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManagePathDiagnoseNull() {
                return this.IsNull(this.tableDtHvm.ManagePathDiagnoseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManagePathDiagnoseNull() {
                this[this.tableDtHvm.ManagePathDiagnoseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtUserRow[] GetDtUserRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtUser"] == null)) {
                    return new DtUserRow[0];
                }
                else {
                    return ((DtUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtUser"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtSshHostKeyRow[] GetDtSshHostKeyRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtSshHostKey"] == null)) {
                    return new DtSshHostKeyRow[0];
                }
                else {
                    return ((DtSshHostKeyRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtSshHostKey"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtCertificateRow[] GetDtCertificateRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtCertificate"] == null)) {
                    return new DtCertificateRow[0];
                }
                else {
                    return ((DtCertificateRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtCertificate"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtSecureModeRow[] GetDtSecureModeRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtSecureMode"] == null)) {
                    return new DtSecureModeRow[0];
                }
                else {
                    return ((DtSecureModeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtSecureMode"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtVNicAllRow[] GetDtVNicAllRows() {
                if ((this.Table.ChildRelations["DtHvm_DtVNicAll"] == null)) {
                    return new DtVNicAllRow[0];
                }
                else {
                    return ((DtVNicAllRow[])(base.GetChildRows(this.Table.ChildRelations["DtHvm_DtVNicAll"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtAvailableListRow[] GetDtAvailableListRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtAvailableList"] == null)) {
                    return new DtAvailableListRow[0];
                }
                else {
                    return ((DtAvailableListRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtAvailableList"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtMigrationFacilityMapRow[] GetDtMigrationFacilityMapRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtMigrationFacilityMap"] == null)) {
                    return new DtMigrationFacilityMapRow[0];
                }
                else {
                    return ((DtMigrationFacilityMapRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtMigrationFacilityMap"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLogCpuIDRow[] GetDtLogCpuIDRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtLogCpuID"] == null)) {
                    return new DtLogCpuIDRow[0];
                }
                else {
                    return ((DtLogCpuIDRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtLogCpuID"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtMigraPathRow[] GetDtMigraPathRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtMigraPath"] == null)) {
                    return new DtMigraPathRow[0];
                }
                else {
                    return ((DtMigraPathRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtMigraPath"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtPciDevMapRow[] GetDtPciDevMapRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtPciDevMap"] == null)) {
                    return new DtPciDevMapRow[0];
                }
                else {
                    return ((DtPciDevMapRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtPciDevMap"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmOptionRow[] GetDtHvmOptionRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtHvmOption"] == null)) {
                    return new DtHvmOptionRow[0];
                }
                else {
                    return ((DtHvmOptionRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtHvmOption"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtDateAndTimeRow[] GetDtDateAndTimeRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtDateAndTime"] == null)) {
                    return new DtDateAndTimeRow[0];
                }
                else {
                    return ((DtDateAndTimeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtDateAndTime"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtFcBootFuncRow[] GetDtFcBootFuncRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtFcBootFunc"] == null)) {
                    return new DtFcBootFuncRow[0];
                }
                else {
                    return ((DtFcBootFuncRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtFcBootFunc"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmFacilityMapRow[] GetDtHvmFacilityMapRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtHvmFacilityMap"] == null)) {
                    return new DtHvmFacilityMapRow[0];
                }
                else {
                    return ((DtHvmFacilityMapRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtHvmFacilityMap"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmStatusRow[] GetDtHvmStatusRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtHvmStatus"] == null)) {
                    return new DtHvmStatusRow[0];
                }
                else {
                    return ((DtHvmStatusRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtHvmStatus"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtMaxValueRow[] GetDtMaxValueRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtMaxValue"] == null)) {
                    return new DtMaxValueRow[0];
                }
                else {
                    return ((DtMaxValueRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtMaxValue"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtVComAssignRow[] GetDtVComAssignRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtVComAssign"] == null)) {
                    return new DtVComAssignRow[0];
                }
                else {
                    return ((DtVComAssignRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtVComAssign"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtMemAssignRow[] GetDtMemAssignRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtMemAssign"] == null)) {
                    return new DtMemAssignRow[0];
                }
                else {
                    return ((DtMemAssignRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtMemAssign"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtProcGroupRow[] GetDtProcGroupRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtProcGroup"] == null)) {
                    return new DtProcGroupRow[0];
                }
                else {
                    return ((DtProcGroupRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtProcGroup"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtFwVersionRow[] GetDtFwVersionRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtFwVersion"] == null)) {
                    return new DtFwVersionRow[0];
                }
                else {
                    return ((DtFwVersionRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtFwVersion"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtVNicSegmentRow[] GetDtVNicSegmentRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtVNicSegment"] == null)) {
                    return new DtVNicSegmentRow[0];
                }
                else {
                    return ((DtVNicSegmentRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtVNicSegment"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtVNicAssignRow[] GetDtVNicAssignRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtVNicAssign"] == null)) {
                    return new DtVNicAssignRow[0];
                }
                else {
                    return ((DtVNicAssignRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtVNicAssign"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtVfcAssignRow[] GetDtVfcAssignRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtVfcAssign"] == null)) {
                    return new DtVfcAssignRow[0];
                }
                else {
                    return ((DtVfcAssignRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtVfcAssign"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtPhyIoDeviceRow[] GetDtPhyIoDeviceRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtPhyIoDevice"] == null)) {
                    return new DtPhyIoDeviceRow[0];
                }
                else {
                    return ((DtPhyIoDeviceRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtPhyIoDevice"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtPhyCpuConfigRow[] GetDtPhyCpuConfigRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtPhyCpuConfig"] == null)) {
                    return new DtPhyCpuConfigRow[0];
                }
                else {
                    return ((DtPhyCpuConfigRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtPhyCpuConfig"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLparRow[] GetDtLparRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtLpar"] == null)) {
                    return new DtLparRow[0];
                }
                else {
                    return ((DtLparRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtLpar"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtHvmRelationIpRow[] GetDtHvmRelationIpRows() {
                if ((this.Table.ChildRelations["FK_DtHvm_DtHvmRelationIp"] == null)) {
                    return new DtHvmRelationIpRow[0];
                }
                else {
                    return ((DtHvmRelationIpRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtHvm_DtHvmRelationIp"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtLogCpuConfigRow : global::System.Data.DataRow {
            private DtLogCpuConfigDataTable tableDtLogCpuConfig;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLogCpuConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtLogCpuConfig = ((DtLogCpuConfigDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtLogCpuConfig.HvmIPColumn]));
                }
                set {
                    this[this.tableDtLogCpuConfig.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtLogCpuConfig.LparNoColumn]));
                }
                set {
                    this[this.tableDtLogCpuConfig.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LCpuNo {
                get {
                    return ((int)(this[this.tableDtLogCpuConfig.LCpuNoColumn]));
                }
                set {
                    this[this.tableDtLogCpuConfig.LCpuNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtLogCpuConfig.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLogCpuConfig\' にある列 \'Status\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLogCpuConfig.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtLparRow DtLparRowParent {
                get {
                    return ((DtLparRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtLpar_DtLogCpuConfig"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtLpar_DtLogCpuConfig"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDtLogCpuConfig.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableDtLogCpuConfig.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtLparRow : global::System.Data.DataRow {
            private DtLparDataTable tableDtLpar;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtLpar = ((DtLparDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HvmIP {
                get {
                    return ((string)(this[this.tableDtLpar.HvmIPColumn]));
                }
                set {
                    this[this.tableDtLpar.HvmIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LparNo {
                get {
                    return ((int)(this[this.tableDtLpar.LparNoColumn]));
                }
                set {
                    this[this.tableDtLpar.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isDefine {
                get {
                    try {
                        return ((bool)(this[this.tableDtLpar.isDefineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'isDefine\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.isDefineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LparName {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.LparNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'LparName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.LparNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'Status\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MemSize {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.MemSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'MemSize\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.MemSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DedCPU {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.DedCPUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'DedCPU\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.DedCPUColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShrCPU {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.ShrCPUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'ShrCPU\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.ShrCPUColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Srv {
                get {
                    try {
                        return ((int)(this[this.tableDtLpar.SrvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'Srv\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.SrvColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Group {
                get {
                    try {
                        return ((string)(this[this.tableDtLpar.GroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtLpar\' にある列 \'Group\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtLpar.GroupColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
