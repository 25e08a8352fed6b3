namespace ZalroDex.Resource.Data {
    using System;
    using ZalroDex.Common;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsHvmConfig : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DtLparDataTable : global::System.Data.TypedTableBase<DtLparRow> {
            private global::System.Data.DataColumn columnHvmIP;
            private global::System.Data.DataColumn columnLparNo;
            private global::System.Data.DataColumn columnisDefine;
            private global::System.Data.DataColumn columnLparName;
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnMemSize;
            private global::System.Data.DataColumn columnDedCPU;
            private global::System.Data.DataColumn columnShrCPU;
            private global::System.Data.DataColumn columnSrv;
            private global::System.Data.DataColumn columnGroup;
            private global::System.Data.DataColumn columnIdleDetect;
            private global::System.Data.DataColumn columnCapping;
            private global::System.Data.DataColumn columnAutoAct;
            private global::System.Data.DataColumn columnSelAC;
            private global::System.Data.DataColumn columnPreBoot;
            private global::System.Data.DataColumn columnVCom;
            private global::System.Data.DataColumn columnVComPort;
            private global::System.Data.DataColumn columnOsType;
            private global::System.Data.DataColumn columnIPAddress;
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnPassword;
            private global::System.Data.DataColumn columnFShutdown;
            private global::System.Data.DataColumn columnGeneration;
            private global::System.Data.DataColumn columnEfiBootOrderPath;
            private global::System.Data.DataColumn columnEfiPathUpdateTime;
            private global::System.Data.DataColumn columniSCSIDataPath;
            private global::System.Data.DataColumn columnVNicDevType;
            private global::System.Data.DataColumn columnMigrationDeny;
            private global::System.Data.DataColumn columnMemNodeConf;
            private global::System.Data.DataColumn columnProcNodeConf;
            private global::System.Data.DataColumn columnMemNode;
            private global::System.Data.DataColumn columnProcNode;
            private global::System.Data.DataColumn columnUuID;
            private global::System.Data.DataColumn columnVtx;
            private global::System.Data.DataColumn columnGuestNuma;
            private global::System.Data.DataColumn columnIdleMode;
            private global::System.Data.DataColumn columnLparTimeZone;

            public event DtLparRowChangeEventHandler DtLparRowChanging;
            public event DtLparRowChangeEventHandler DtLparRowChanged;
            public event DtLparRowChangeEventHandler DtLparRowDeleting;
            public event DtLparRowChangeEventHandler DtLparRowDeleted;

            private void SetData(CRscLpar LPAR, DsHvmConfig.DtLparRow row)
            {
                if ( (LPAR == null) || (row == null) ) {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, 
                                  VirtLog._FncLine() + "Invalid Parameter");
                    return;
                }

                row.HvmIP         = LPAR.HvmIP;                       // string(256)   *主キー
                row.LparNo        = LPAR.LparNo;                      // Integer       *主キー
                row.isDefine      = LPAR.isDefine;                    // int            定義の有無
                row.LparName      = LPAR.LparName;                    // string(161)
                row.Status        = LPAR.Status;                      // int
                row.MemSize       = LPAR.MemSize;                     // long
                row.DedCPU        = LPAR.DedCPU;                      // int
                row.ShrCPU        = LPAR.ShrCPU;                      // int
                row.Srv           = LPAR.Srv;                         // bool
                row.Group         = LPAR.ProcGroupNo;                 // string(80)
                row.ProcNode      = LPAR.PNode;                       // int
                row.ProcNodeConf  = LPAR.PNodeConf;                   // int
                row.MemNode       = LPAR.MNode;                       // int
                row.MemNodeConf   = LPAR.MNodeConf;                   // int
                row.IdleDetect    = LPAR.IdleDetect;                  // bool
                row.Capping       = LPAR.Capping;                     // bool
                row.AutoAct       = LPAR.AutoAct;                     // int
                row.SelAC         = LPAR.SelAC;                       // bool
                row.PreBoot       = LPAR.PreBoot;                     // string(1024)
                row.VCom          = LPAR.VCom;                        // bool
                row.VComPort      = LPAR.VComPort;                    // int
                row.Generation    = LPAR.Generation;                  // int           世代
                row.VNicDevType   = LPAR.VNicDevType; 
                row.UuID          = LPAR.UuID;                        // string(37)    ゲストOSからの参照用UUID
                row.Vtx           = LPAR.Vtx;                         // bool
                row.GuestNuma     = LPAR.GuestNuma;                   // bool          ゲストから見えるNUMA True:有効
                row.IdleMode      = LPAR.IdleMode;                    // int           0:offmode
            }

            public CRscLpar GetData(DsHvmConfig.DtLparRow row)
            {
                CRscLpar LPAR = new CRscLpar();
                if ( (LPAR == null) || (row == null) ) {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error,
                                  VirtLog._FncLine() + "Invalid Parameter");
                    return LPAR;
                }

                LPAR.HvmIP        = row.HvmIP;                        // string(256)   *主キー
                LPAR.LparNo       = row.LparNo;                       // Integer       *主キー
                LPAR.isDefine     = row.isDefine;                     // int            定義の有無
                LPAR.LparName     = row.LparName;                     // string(161)
                LPAR.Status       = row.Status;                       // int
                LPAR.MemSize      = row.MemSize;                      // long
                LPAR.DedCPU       = row.DedCPU;                       // int
                LPAR.ShrCPU       = row.ShrCPU;                       // int
                LPAR.Srv          = row.Srv;                          // bool
                LPAR.ProcGroupNo  = row.Group;                        // string(80)
                LPAR.PNode        = row.ProcNode;                     // int
                LPAR.PNodeConf    = row.ProcNodeConf;                 // int
                LPAR.MNode        = row.MemNode;                      // int
                LPAR.MNodeConf    = row.MemNodeConf;                  // int
                LPAR.IdleDetect   = row.IdleDetect;                   // bool
                LPAR.Capping      = row.Capping;                      // bool
                LPAR.AutoAct      = row.AutoAct;                      // int
                LPAR.SelAC        = row.SelAC;                        // bool
                LPAR.PreBoot      = row.PreBoot;                      // string(1024)
                LPAR.VCom         = row.VCom;                         // bool
                LPAR.VComPort     = row.VComPort;                     // int
                LPAR.OsType       = (OsTypeId)row.OsType;             // OSTYPE_NONE(-1) or OSTYPE_LINUX(1) or OSTYPE_WINDOWS(2)
                LPAR.IPAddress    = row.IPAddress; 
                LPAR.UserID       = row.UserID; 
                LPAR.Password     = row.Password; 
                LPAR.FShutdown    = row.FShutdown; 
   
                LPAR.Generation   = row.Generation;                   // int           世代
                LPAR.EfiBootOrderPath = row.EfiBootOrderPath; 
                LPAR.iSCSIDataPath= row.iSCSIDataPath; 
                LPAR.EfiPathUpdateTime = row.EfiPathUpdateTime; 
                LPAR.VNicDevType  = row.VNicDevType; 
                LPAR.MigrationDeny= row.MigrationDeny; 
                LPAR.UuID         = row.UuID;                         // string(37)    ゲストOSからの参照用UUID
                LPAR.Vtx          = row.Vtx;                          // bool
                LPAR.GuestNuma    = row.GuestNuma;                    // bool          ゲストから見えるNUMA True:有効
                LPAR.IdleMode     = row.IdleMode;                     // int           0:offmode

                LPAR.LparTimeZone = row.LparTimeZone;                 // string(516)   LPAR_Timezone
                return LPAR;
            }

            public void SetLparData(CRscLpar Lpar)
            {
                DsHvmConfig.DtLparRow row = FindByLparNoHvmIP(Lpar.LparNo, Lpar.HvmIP);
                if (row != null)
                {
                    //update
                    SetData(Lpar, row);
                }
                else
                {
                    //add
                    row = NewDtLparRow();
                    SetData(Lpar, row);
                    AddDtLparRow(row);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtLparDataTable() {
                this.TableName = "DtLpar";
                this.BeginInit();
                InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtLparDataTable(global::System.Data.DataTable table) {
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
            protected DtLparDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HvmIPColumn {
                get {
                    return this.columnHvmIP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNoColumn {
                get {
                    return this.columnLparNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isDefineColumn {
                get {
                    return this.columnisDefine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LparNameColumn {
                get {
                    return this.columnLparName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemSizeColumn {
                get {
                    return this.columnMemSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DedCPUColumn {
                get {
                    return this.columnDedCPU;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShrCPUColumn {
                get {
                    return this.columnShrCPU;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SrvColumn {
                get {
                    return this.columnSrv;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupColumn {
                get {
                    return this.columnGroup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdleDetectColumn {
                get {
                    return this.columnIdleDetect;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CappingColumn {
                get {
                    return this.columnCapping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoActColumn {
                get {
                    return this.columnAutoAct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelACColumn {
                get {
                    return this.columnSelAC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreBootColumn {
                get {
                    return this.columnPreBoot;
                }
            }
        }
    }
}

#pragma warning restore 1591
