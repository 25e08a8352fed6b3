#pragma warning disable 1591

namespace ZalroDex.Resource.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DtHvmRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserMem {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.UserMemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'UserMem\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.UserMemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoShutdown {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.AutoShutdownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'AutoShutdown\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.AutoShutdownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PreState {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.PreStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'PreState\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.PreStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMCIpAddr {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.BMCIpAddrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'BMCIpAddr\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.BMCIpAddrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ProductNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'ProductName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenseType {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.LicenseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'LicenseType\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LicenseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValidThru {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ValidThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'ValidThru\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ValidThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UpdateTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.UpdateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'UpdateTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.UpdateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastRefreshTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.LastRefreshTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'LastRefreshTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LastRefreshTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastRefreshErrorMsg {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.LastRefreshErrorMsgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'LastRefreshErrorMsg\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LastRefreshErrorMsgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastConnectProtocol {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.LastConnectProtocolColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'LastConnectProtocol\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LastConnectProtocolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VfcSeed {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.VfcSeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'VfcSeed\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.VfcSeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManagePath {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ManagePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'ManagePath\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ManagePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Language {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.LanguageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'Language\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.LanguageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VComPort {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.VComPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'VComPort\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.VComPortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GetHvmStaCondition {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.GetHvmStaConditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'GetHvmStaCondition\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.GetHvmStaConditionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultManagePath {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.DefaultManagePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'DefaultManagePath\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.DefaultManagePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SystemTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.SystemTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'SystemTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SystemTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeZone {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.TimeZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'TimeZone\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.TimeZoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DateTimeCheckTime {
                get {
                    try {
                        return ((int)(this[this.tableDtHvm.DateTimeCheckTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'DateTimeCheckTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.DateTimeCheckTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NTPTimeImport {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.NTPTimeImportColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'NTPTimeImport\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.NTPTimeImportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NTP {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.NTPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'NTP\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.NTPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NTP1Server {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.NTP1ServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'NTP1Server\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.NTP1ServerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NTP2Server {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.NTP2ServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'NTP2Server\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.NTP2ServerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FwUpdateUser {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.FwUpdateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'FwUpdateUser\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.FwUpdateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FwUpdatePass {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.FwUpdatePassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'FwUpdatePass\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.FwUpdatePassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FwUpdateTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.FwUpdateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'FwUpdateTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.FwUpdateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OperatingMode {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.OperatingModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'OperatingMode\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.OperatingModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OperatingModeNow {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.OperatingModeNowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'OperatingModeNow\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.OperatingModeNowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RebootTime {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.RebootTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'RebootTime\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.RebootTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MigraPath {
                get {
                    if ((this.IsMigraPathNull() == true)) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableDtHvm.MigraPathColumn]));
                }
                set {
                    this[this.tableDtHvm.MigraPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PCpuCState {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.PCpuCStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'PCpuCState\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.PCpuCStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsbAutoAlloc {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.UsbAutoAllocColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'UsbAutoAlloc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.UsbAutoAllocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SaveChgConf {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.SaveChgConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'SaveChgConf\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SaveChgConfColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TCBase {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.TCBaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'TCBase\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.TCBaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TCBaseNow {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.TCBaseNowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'TCBaseNow\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.TCBaseNowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ErrorWatching {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ErrorWatchingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'ErrorWatching\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ErrorWatchingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SaveTimeConf {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.SaveTimeConfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'SaveTimeConf\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SaveTimeConfColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sys2Proc {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.Sys2ProcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'Sys2Proc\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.Sys2ProcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMA {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.NUMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'NUMA\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.NUMAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PasswdExpiry {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.PasswdExpiryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'PasswdExpiry\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.PasswdExpiryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SafeMode {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.SafeModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'SafeMode\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.SafeModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManagePathDiagnose {
                get {
                    try {
                        return ((string)(this[this.tableDtHvm.ManagePathDiagnoseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtHvm\' にある列 \'ManagePathDiagnose\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtHvm.ManagePathDiagnoseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsHvmConfig.DtChassisRow DtChassisRow {
                get {
                    return ((DsHvmConfig.DtChassisRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtChassis_DtHvm"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtChassis_DtHvm"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlade_SerialNumberNull() {
                return this.IsNull(this.tableDtHvm.Blade_SerialNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlade_SerialNumberNull() {
                this[this.tableDtHvm.Blade_SerialNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBladeTypeNull() {
                return this.IsNull(this.tableDtHvm.BladeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBladeTypeNull() {
                this[this.tableDtHvm.BladeTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableDtHvm.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableDtHvm.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHVMSerialNoNull() {
                return this.IsNull(this.tableDtHvm.HVMSerialNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHVMSerialNoNull() {
                this[this.tableDtHvm.HVMSerialNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHvmIDNull() {
                return this.IsNull(this.tableDtHvm.HvmIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHvmIDNull() {
                this[this.tableDtHvm.HvmIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubMaskNull() {
                return this.IsNull(this.tableDtHvm.SubMaskColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubMaskNull() {
                this[this.tableDtHvm.SubMaskColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefGWNull() {
                return this.IsNull(this.tableDtHvm.DefGWColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefGWNull() {
                this[this.tableDtHvm.DefGWColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVNicSystemNoNull() {
                return this.IsNull(this.tableDtHvm.VNicSystemNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVNicSystemNoNull() {
                this[this.tableDtHvm.VNicSystemNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConnectLocalIPNull() {
                return this.IsNull(this.tableDtHvm.ConnectLocalIPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConnectLocalIPNull() {
                this[this.tableDtHvm.ConnectLocalIPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBladeCountNull() {
                return this.IsNull(this.tableDtHvm.BladeCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBladeCountNull() {
                this[this.tableDtHvm.BladeCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxLparCountNull() {
                return this.IsNull(this.tableDtHvm.MaxLparCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxLparCountNull() {
                this[this.tableDtHvm.MaxLparCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxVNicNoNull() {
                return this.IsNull(this.tableDtHvm.MaxVNicNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxVNicNoNull() {
                this[this.tableDtHvm.MaxVNicNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalCpuNull() {
                return this.IsNull(this.tableDtHvm.TotalCpuColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalCpuNull() {
                this[this.tableDtHvm.TotalCpuColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalMemNull() {
                return this.IsNull(this.tableDtHvm.TotalMemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalMemNull() {
                this[this.tableDtHvm.TotalMemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSysMemNull() {
                return this.IsNull(this.tableDtHvm.SysMemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSysMemNull() {
                this[this.tableDtHvm.SysMemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserMemNull() {
                return this.IsNull(this.tableDtHvm.UserMemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserMemNull() {
                this[this.tableDtHvm.UserMemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoShutdownNull() {
                return this.IsNull(this.tableDtHvm.AutoShutdownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoShutdownNull() {
                this[this.tableDtHvm.AutoShutdownColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPreStateNull() {
                return this.IsNull(this.tableDtHvm.PreStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPreStateNull() {
                this[this.tableDtHvm.PreStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMCIpAddrNull() {
                return this.IsNull(this.tableDtHvm.BMCIpAddrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMCIpAddrNull() {
                this[this.tableDtHvm.BMCIpAddrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductNameNull() {
                return this.IsNull(this.tableDtHvm.ProductNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductNameNull() {
                this[this.tableDtHvm.ProductNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseTypeNull() {
                return this.IsNull(this.tableDtHvm.LicenseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseTypeNull() {
                this[this.tableDtHvm.LicenseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValidThruNull() {
                return this.IsNull(this.tableDtHvm.ValidThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValidThruNull() {
                this[this.tableDtHvm.ValidThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdateTimeNull() {
                return this.IsNull(this.tableDtHvm.UpdateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdateTimeNull() {
                this[this.tableDtHvm.UpdateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastRefreshTimeNull() {
                return this.IsNull(this.tableDtHvm.LastRefreshTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastRefreshTimeNull() {
                this[this.tableDtHvm.LastRefreshTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastRefreshErrorMsgNull() {
                return this.IsNull(this.tableDtHvm.LastRefreshErrorMsgColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastRefreshErrorMsgNull() {
                this[this.tableDtHvm.LastRefreshErrorMsgColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastConnectProtocolNull() {
                return this.IsNull(this.tableDtHvm.LastConnectProtocolColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastConnectProtocolNull() {
                this[this.tableDtHvm.LastConnectProtocolColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVfcSeedNull() {
                return this.IsNull(this.tableDtHvm.VfcSeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVfcSeedNull() {
                this[this.tableDtHvm.VfcSeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManagePathNull() {
                return this.IsNull(this.tableDtHvm.ManagePathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManagePathNull() {
                this[this.tableDtHvm.ManagePathColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
