/*
 * Defines the HVM table of the DsHvmConfig DataSet, with one row per HvmIP address. InitClass
 * builds the column schema: it creates the columns, makes HvmIP a non-null unique primary key, and
 * sets a default value for most other columns, which every new row picks up. NewDtHvmRow and
 * NewRowFromBuilder make sure each row the table creates is a DtHvmRow. The OnRow* overrides pass
 * each standard row event on to a matching typed event. GetTypedTableSchema describes the table
 * for XML serialization and adds the DataSet schema to the caller's schema set only when an
 * identical copy is not already there.
 */
namespace ZalroDex.Resource.Data {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        public partial class DtHvmDataTable : global::System.Data.TypedTableBase<DtHvmRow> {
            /// <summary>
            /// Builds the schema in three passes: it creates and adds every column, then adds the
            /// primary-key constraint, then sets nullability, uniqueness, captions and defaults.
            /// The order of Columns.Add calls fixes each column's ordinal. The constraint must come
            /// after HvmIP is in Columns, because it refers to that column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element makes each column serialize as a child element of the row in
                // XML, not as an attribute. Every column is a string except the nine declared as
                // int: Location, BladeCount, MaxLparCount, MaxVNicNo, TotalCpu, TotalMem, SysMem,
                // UserMem and DateTimeCheckTime.
                this.columnHvmIP = new global::System.Data.DataColumn("HvmIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmIP);
                this.columnChassis_SerialNumber = new global::System.Data.DataColumn("Chassis_SerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChassis_SerialNumber);
                this.columnBlade_SerialNumber = new global::System.Data.DataColumn("Blade_SerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBlade_SerialNumber);
                this.columnBladeType = new global::System.Data.DataColumn("BladeType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBladeType);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnHVMSerialNo = new global::System.Data.DataColumn("HVMSerialNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHVMSerialNo);
                this.columnHvmID = new global::System.Data.DataColumn("HvmID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHvmID);
                this.columnSubMask = new global::System.Data.DataColumn("SubMask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubMask);
                this.columnDefGW = new global::System.Data.DataColumn("DefGW", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefGW);
                this.columnVNicSystemNo = new global::System.Data.DataColumn("VNicSystemNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVNicSystemNo);
                this.columnConnectLocalIP = new global::System.Data.DataColumn("ConnectLocalIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectLocalIP);
                this.columnBladeCount = new global::System.Data.DataColumn("BladeCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBladeCount);
                this.columnMaxLparCount = new global::System.Data.DataColumn("MaxLparCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxLparCount);
                this.columnMaxVNicNo = new global::System.Data.DataColumn("MaxVNicNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxVNicNo);
                this.columnTotalCpu = new global::System.Data.DataColumn("TotalCpu", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalCpu);
                this.columnTotalMem = new global::System.Data.DataColumn("TotalMem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalMem);
                this.columnSysMem = new global::System.Data.DataColumn("SysMem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSysMem);
                this.columnUserMem = new global::System.Data.DataColumn("UserMem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserMem);
                this.columnAutoShutdown = new global::System.Data.DataColumn("AutoShutdown", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoShutdown);
                this.columnPreState = new global::System.Data.DataColumn("PreState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreState);
                this.columnBMCIpAddr = new global::System.Data.DataColumn("BMCIpAddr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMCIpAddr);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnLicenseType = new global::System.Data.DataColumn("LicenseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseType);
                this.columnValidThru = new global::System.Data.DataColumn("ValidThru", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidThru);
                this.columnUpdateTime = new global::System.Data.DataColumn("UpdateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdateTime);
                this.columnLastRefreshTime = new global::System.Data.DataColumn("LastRefreshTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastRefreshTime);
                this.columnLastRefreshErrorMsg = new global::System.Data.DataColumn("LastRefreshErrorMsg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastRefreshErrorMsg);
                this.columnLastConnectProtocol = new global::System.Data.DataColumn("LastConnectProtocol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastConnectProtocol);
                this.columnVfcSeed = new global::System.Data.DataColumn("VfcSeed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVfcSeed);
                this.columnManagePath = new global::System.Data.DataColumn("ManagePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManagePath);
                this.columnLanguage = new global::System.Data.DataColumn("Language", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguage);
                this.columnVComPort = new global::System.Data.DataColumn("VComPort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVComPort);
                this.columnGetHvmStaCondition = new global::System.Data.DataColumn("GetHvmStaCondition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGetHvmStaCondition);
                this.columnDefaultManagePath = new global::System.Data.DataColumn("DefaultManagePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultManagePath);
                this.columnSystemTime = new global::System.Data.DataColumn("SystemTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemTime);
                this.columnTimeZone = new global::System.Data.DataColumn("TimeZone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone);
                this.columnDateTimeCheckTime = new global::System.Data.DataColumn("DateTimeCheckTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTimeCheckTime);
                this.columnNTPTimeImport = new global::System.Data.DataColumn("NTPTimeImport", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNTPTimeImport);
                this.columnNTP = new global::System.Data.DataColumn("NTP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNTP);
                this.columnNTP1Server = new global::System.Data.DataColumn("NTP1Server", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNTP1Server);
                this.columnNTP2Server = new global::System.Data.DataColumn("NTP2Server", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNTP2Server);
                this.columnFwUpdateUser = new global::System.Data.DataColumn("FwUpdateUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFwUpdateUser);
                this.columnFwUpdatePass = new global::System.Data.DataColumn("FwUpdatePass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFwUpdatePass);
                this.columnFwUpdateTime = new global::System.Data.DataColumn("FwUpdateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFwUpdateTime);
                this.columnOperatingMode = new global::System.Data.DataColumn("OperatingMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatingMode);
                this.columnOperatingModeNow = new global::System.Data.DataColumn("OperatingModeNow", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatingModeNow);
                this.columnRebootTime = new global::System.Data.DataColumn("RebootTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRebootTime);
                this.columnMigraPath = new global::System.Data.DataColumn("MigraPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMigraPath);
                this.columnPCpuCState = new global::System.Data.DataColumn("PCpuCState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCpuCState);
                this.columnUsbAutoAlloc = new global::System.Data.DataColumn("UsbAutoAlloc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsbAutoAlloc);
                this.columnSaveChgConf = new global::System.Data.DataColumn("SaveChgConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaveChgConf);
                this.columnTCBase = new global::System.Data.DataColumn("TCBase", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCBase);
                this.columnTCBaseNow = new global::System.Data.DataColumn("TCBaseNow", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCBaseNow);
                this.columnErrorWatching = new global::System.Data.DataColumn("ErrorWatching", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorWatching);
                this.columnSaveTimeConf = new global::System.Data.DataColumn("SaveTimeConf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaveTimeConf);
                this.columnSys2Proc = new global::System.Data.DataColumn("Sys2Proc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSys2Proc);
                this.columnNUMA = new global::System.Data.DataColumn("NUMA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMA);
                this.columnPasswdExpiry = new global::System.Data.DataColumn("PasswdExpiry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswdExpiry);
                this.columnSafeMode = new global::System.Data.DataColumn("SafeMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSafeMode);
                this.columnManagePathDiagnose = new global::System.Data.DataColumn("ManagePathDiagnose", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManagePathDiagnose);
                // The final true argument marks this unique constraint as the primary key, so
                // HvmIP becomes the table's PrimaryKey. Adding a second row with an HvmIP already
                // in the table throws a ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnHvmIP}, true));
                // HvmIP has no DefaultValue, so it is DBNull in a new row. Because AllowDBNull is
                // false, it must be set before the row is added, or the add fails with a
                // NoNullAllowedException.
                this.columnHvmIP.AllowDBNull = false;
                this.columnHvmIP.Unique = true;
                // Chassis_SerialNumber also rejects DBNull, but the "UnKnown" default on the next
                // line fills it in a new row. An add fails only if code explicitly stores DBNull
                // in it.
                this.columnChassis_SerialNumber.AllowDBNull = false;
                this.columnChassis_SerialNumber.DefaultValue = "UnKnown";
                this.columnBlade_SerialNumber.DefaultValue = "UnKnown";
                this.columnBladeType.DefaultValue = "UnKnown";
                // A default is copied into each row that NewRow creates. The (int) casts keep each
                // default's type the same as the column's int DataType. For example, a fresh row
                // reads Location -1, MaxVNicNo 7 and DateTimeCheckTime 3 until they are assigned.
                this.columnLocation.DefaultValue = ((int)(-1));
                this.columnHVMSerialNo.DefaultValue = "UnKnown";
                this.columnHvmID.DefaultValue = "UnKnown";
                this.columnSubMask.DefaultValue = "UnKnown";
                this.columnDefGW.DefaultValue = "UnKnown";
                this.columnVNicSystemNo.DefaultValue = "UnKnown";
                this.columnConnectLocalIP.DefaultValue = "NotSet";
                this.columnBladeCount.DefaultValue = ((int)(-1));
                // A Caption only changes the display label. Code and XML still address this column
                // by its ColumnName, "MaxLparCount".
                this.columnMaxLparCount.Caption = "MaxBladeCount";
                this.columnMaxLparCount.DefaultValue = ((int)(-1));
                this.columnMaxVNicNo.DefaultValue = ((int)(7));
                this.columnTotalCpu.DefaultValue = ((int)(-1));
                this.columnTotalMem.DefaultValue = ((int)(-1));
                this.columnSysMem.DefaultValue = ((int)(-1));
                this.columnUserMem.DefaultValue = ((int)(-1));
                this.columnAutoShutdown.DefaultValue = "UnKnown";
                this.columnPreState.DefaultValue = "UnKnown";
                this.columnBMCIpAddr.DefaultValue = "UnKnown";
                this.columnProductName.DefaultValue = "UnKnown";
                this.columnLicenseType.DefaultValue = "UnKnown";
                this.columnValidThru.DefaultValue = "UnKnown";
                this.columnUpdateTime.DefaultValue = "UnKnown";
                this.columnLastRefreshTime.DefaultValue = "UnKnown";
                // An empty-string default means a new row holds "" here, not DBNull. The same
                // applies to LastConnectProtocol, the three FwUpdate columns and RebootTime.
                this.columnLastRefreshErrorMsg.DefaultValue = "";
                this.columnLastConnectProtocol.Caption = "LastRefreshErrorMsg";
                this.columnLastConnectProtocol.DefaultValue = "";
                this.columnVfcSeed.DefaultValue = "UnKnown";
                this.columnManagePath.DefaultValue = "UnKnown";
                this.columnLanguage.DefaultValue = "UnKnown";
                this.columnVComPort.DefaultValue = "UnKnown";
                this.columnGetHvmStaCondition.DefaultValue = "UnKnown";
                this.columnDefaultManagePath.DefaultValue = "UnKnown";
                this.columnSystemTime.Caption = "NTPTimeImport";
                this.columnSystemTime.DefaultValue = "UnKnown";
                this.columnTimeZone.Caption = "NTPTimeImport";
                this.columnTimeZone.DefaultValue = "UnKnown";
                this.columnDateTimeCheckTime.Caption = "CheckTime";
                this.columnDateTimeCheckTime.DefaultValue = ((int)(3));
                this.columnNTPTimeImport.DefaultValue = "UnKnown";
                this.columnNTP.DefaultValue = "UnKnown";
                this.columnNTP1Server.DefaultValue = "UnKnown";
                this.columnNTP2Server.DefaultValue = "UnKnown";
                this.columnFwUpdateUser.DefaultValue = "";
                this.columnFwUpdatePass.DefaultValue = "";
                this.columnFwUpdateTime.DefaultValue = "";
                this.columnOperatingMode.DefaultValue = "UnKnown";
                this.columnOperatingModeNow.DefaultValue = "UnKnown";
                this.columnRebootTime.DefaultValue = "";
                // The default for MigraPath, the TC* columns, NUMA, PasswdExpiry,
                // ManagePathDiagnose and the other "*" columns is the literal "*". SafeMode is the
                // only column whose default is "-". These values are stored as ordinary strings.
                this.columnMigraPath.DefaultValue = "*";
                this.columnPCpuCState.DefaultValue = "UnKnown";
                this.columnUsbAutoAlloc.DefaultValue = "UnKnown";
                this.columnSaveChgConf.DefaultValue = "UnKnown";
                this.columnTCBase.DefaultValue = "*";
                this.columnTCBaseNow.DefaultValue = "*";
                this.columnErrorWatching.Caption = "TCBaseNow";
                this.columnErrorWatching.DefaultValue = "*";
                this.columnSaveTimeConf.Caption = "TCBaseNow";
                this.columnSaveTimeConf.DefaultValue = "*";
                this.columnSys2Proc.Caption = "TCBaseNow";
                this.columnSys2Proc.DefaultValue = "*";
                this.columnNUMA.DefaultValue = "*";
                this.columnPasswdExpiry.DefaultValue = "*";
                this.columnSafeMode.DefaultValue = "-";
                this.columnManagePathDiagnose.DefaultValue = "*";
            }

            /// <summary>
            /// Returns a detached DtHvmRow that already holds every column default but not an
            /// HvmIP. The row joins the table only when it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtHvmRow NewDtHvmRow() {
                // The cast is valid because NewRow builds the row through the NewRowFromBuilder
                // override below, which always constructs a DtHvmRow.
                return ((DtHvmRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this override whenever it creates a row, so every row in this table,
            /// whether added, loaded or imported, is a DtHvmRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DtHvmRow(builder);
            }
            
            /// <summary>
            /// Tells the base DataTable which row class this table produces, matching what
            /// NewRowFromBuilder constructs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DtHvmRow);
            }
            
            /// <summary>
            /// Raised after a row has been added, changed, committed or rolled back. e.Action tells
            /// subscribers which of these happened.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first, so handlers on the untyped RowChanged event run
                // before handlers on the typed DtHvmRowChanged event.
                base.OnRowChanged(e);
                // With no subscribers the typed event is skipped. The null check also avoids
                // allocating a DtHvmRowChangeEvent for nothing.
                if ((this.DtHvmRowChanged != null)) {
                    this.DtHvmRowChanged(this, new DtHvmRowChangeEvent(((DtHvmRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is applied. An exception thrown by a RowChanging or
            /// DtHvmRowChanging handler propagates out of the operation that made the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DtHvmRowChanging != null)) {
                    this.DtHvmRowChanging(this, new DtHvmRowChangeEvent(((DtHvmRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after Delete has marked the row Deleted. Reading the row's current values in
            /// a handler then throws DeletedRowInaccessibleException, so handlers should use the
            /// Original version or only e.Action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // The untyped RowDeleted event fires first, then the typed one, in the same order
                // as the other overrides.
                base.OnRowDeleted(e);
                if ((this.DtHvmRowDeleted != null)) {
                    this.DtHvmRowDeleted(this, new DtHvmRowChangeEvent(((DtHvmRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised while the row's values can still be read, before it is marked Deleted. This
            /// is the point to inspect the values of a row that is about to be deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DtHvmRowDeleting != null)) {
                    this.DtHvmRowDeleting(this, new DtHvmRowChangeEvent(((DtHvmRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove removes the row from the table at once instead of marking it Deleted. No
            /// pending deletion is left behind, and AcceptChanges or RejectChanges cannot bring it
            /// back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDtHvmRow(DtHvmRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML Schema complex type used when this table is serialized on its own.
            /// The type's content is an inline schema followed by a diffgram. The method also makes
            /// sure the DataSet's schema is present in xs exactly once, and returns the same type
            /// object whether or not it added anything.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // This DsHvmConfig instance is created only to read its Namespace and its
                // serializable schema. No data is placed in it.
                DsHvmConfig ds = new DsHvmConfig();
                // The first particle allows any number of elements, zero or more, from the XML
                // Schema namespace, which is where an inline schema goes. Lax processing validates
                // them only when a matching definition is available.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second particle requires one element from the diffgram namespace, which
                // carries the row data. MinOccurs is 1 and MaxOccurs keeps its default of 1.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Both attributes have fixed values: the DataSet's namespace and the table type
                // name "DtHvmDataTable".
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DtHvmDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // Fetches the full DataSet schema so the code can check whether xs already holds
                // the same schema.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // If xs has no schema in this target namespace, the comparison is skipped and the
                // schema is added directly at the end.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 holds the serialized DataSet schema. s2 is reused for each candidate
                    // schema already in xs.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Walks every schema in xs that shares the target namespace. A
                        // byte-identical match returns early and nothing is added.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write stops bytes from an earlier, longer
                            // candidate from staying at its end.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Schemas of different serialized lengths cannot match, so they are
                            // skipped without reading any bytes. For example, 500 bytes against
                            // 480 is skipped at once.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // ReadByte advances both streams together while the bytes agree.
                                // If every byte matches, the loop stops with s1.Position equal to
                                // s1.Length. An early difference stops it short of the end.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 counts as a match. The schema is already
                                // registered, so returning here avoids adding a duplicate to xs.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both memory streams on every path, including
                        // the early return inside the loop and any exception from Write.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs had no schema in this namespace, or when none of those schemas
                // matched byte for byte. Either way the DataSet schema is added before the type is
                // returned.
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
