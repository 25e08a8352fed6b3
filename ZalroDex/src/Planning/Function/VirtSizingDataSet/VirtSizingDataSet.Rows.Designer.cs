#pragma warning disable 1591

namespace ZalroDex.Planning.Function.VirtSizingDataSet {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("VirtSizingDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    internal partial class VirtSizingDataSet : global::System.Data.DataSet {
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtSzCondComRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMemUnitCntNull() {
                return this.IsNull(this.tableDtSzCondCom.MemUnitCntColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMemUnitCntNull() {
                this[this.tableDtSzCondCom.MemUnitCntColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlgSmGrpSmBdNull() {
                return this.IsNull(this.tableDtSzCondCom.FlgSmGrpSmBdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlgSmGrpSmBdNull() {
                this[this.tableDtSzCondCom.FlgSmGrpSmBdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlgDfGrpDfBdNull() {
                return this.IsNull(this.tableDtSzCondCom.FlgDfGrpDfBdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlgDfGrpDfBdNull() {
                this[this.tableDtSzCondCom.FlgDfGrpDfBdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicNameNull() {
                return this.IsNull(this.tableDtSzCondCom.NicNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicNameNull() {
                this[this.tableDtSzCondCom.NicNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicNumNull() {
                return this.IsNull(this.tableDtSzCondCom.NicNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicNumNull() {
                this[this.tableDtSzCondCom.NicNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaNameNull() {
                return this.IsNull(this.tableDtSzCondCom.HbaNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaNameNull() {
                this[this.tableDtSzCondCom.HbaNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaNumNull() {
                return this.IsNull(this.tableDtSzCondCom.HbaNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaNumNull() {
                this[this.tableDtSzCondCom.HbaNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsTrgtCpuNull() {
                return this.IsNull(this.tableDtSzCondCom.IsTrgtCpuColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsTrgtCpuNull() {
                this[this.tableDtSzCondCom.IsTrgtCpuColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsTrgtMemNull() {
                return this.IsNull(this.tableDtSzCondCom.IsTrgtMemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsTrgtMemNull() {
                this[this.tableDtSzCondCom.IsTrgtMemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsTrgtNicNull() {
                return this.IsNull(this.tableDtSzCondCom.IsTrgtNicColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsTrgtNicNull() {
                this[this.tableDtSzCondCom.IsTrgtNicColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsTrgtHbaNull() {
                return this.IsNull(this.tableDtSzCondCom.IsTrgtHbaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsTrgtHbaNull() {
                this[this.tableDtSzCondCom.IsTrgtHbaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThrshldUsgCpuNull() {
                return this.IsNull(this.tableDtSzCondCom.ThrshldUsgCpuColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThrshldUsgCpuNull() {
                this[this.tableDtSzCondCom.ThrshldUsgCpuColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThrshldUsgMemNull() {
                return this.IsNull(this.tableDtSzCondCom.ThrshldUsgMemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThrshldUsgMemNull() {
                this[this.tableDtSzCondCom.ThrshldUsgMemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThrshldUsgNicNull() {
                return this.IsNull(this.tableDtSzCondCom.ThrshldUsgNicColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThrshldUsgNicNull() {
                this[this.tableDtSzCondCom.ThrshldUsgNicColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThrshldUsgHbaNull() {
                return this.IsNull(this.tableDtSzCondCom.ThrshldUsgHbaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThrshldUsgHbaNull() {
                this[this.tableDtSzCondCom.ThrshldUsgHbaColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtServerListRow : global::System.Data.DataRow {
            
            private DtServerListDataTable tableDtServerList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtServerListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtServerList = ((DtServerListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FlgTarget {
                get {
                    return ((bool)(this[this.tableDtServerList.FlgTargetColumn]));
                }
                set {
                    this[this.tableDtServerList.FlgTargetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IdServer {
                get {
                    try {
                        return ((int)(this[this.tableDtServerList.IdServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtServerList\' にある列 \'IdServer\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtServerList.IdServerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SrvName {
                get {
                    return ((string)(this[this.tableDtServerList.SrvNameColumn]));
                }
                set {
                    this[this.tableDtServerList.SrvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChassisNo {
                get {
                    if (this.IsChassisNoNull()) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableDtServerList.ChassisNoColumn]));
                    }
                }
                set {
                    this[this.tableDtServerList.ChassisNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BladeNo {
                get {
                    if (this.IsBladeNoNull()) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableDtServerList.BladeNoColumn]));
                    }
                }
                set {
                    this[this.tableDtServerList.BladeNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Group {
                get {
                    return ((string)(this[this.tableDtServerList.GroupColumn]));
                }
                set {
                    this[this.tableDtServerList.GroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClusterGrp {
                get {
                    return ((string)(this[this.tableDtServerList.ClusterGrpColumn]));
                }
                set {
                    this[this.tableDtServerList.ClusterGrpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RateSrc {
                get {
                    return ((double)(this[this.tableDtServerList.RateSrcColumn]));
                }
                set {
                    this[this.tableDtServerList.RateSrcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RateDes {
                get {
                    return ((string)(this[this.tableDtServerList.RateDesColumn]));
                }
                set {
                    this[this.tableDtServerList.RateDesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SizType {
                get {
                    return ((string)(this[this.tableDtServerList.SizTypeColumn]));
                }
                set {
                    this[this.tableDtServerList.SizTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpuName {
                get {
                    try {
                        return ((string)(this[this.tableDtServerList.CpuNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtServerList\' にある列 \'CpuName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtServerList.CpuNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CpuGHz {
                get {
                    return ((float)(this[this.tableDtServerList.CpuGHzColumn]));
                }
                set {
                    this[this.tableDtServerList.CpuGHzColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CpuNum {
                get {
                    return ((int)(this[this.tableDtServerList.CpuNumColumn]));
                }
                set {
                    this[this.tableDtServerList.CpuNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CpuAvr {
                get {
                    return ((float)(this[this.tableDtServerList.CpuAvrColumn]));
                }
                set {
                    this[this.tableDtServerList.CpuAvrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CpuMax {
                get {
                    return ((float)(this[this.tableDtServerList.CpuMaxColumn]));
                }
                set {
                    this[this.tableDtServerList.CpuMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MemMb {
                get {
                    return ((float)(this[this.tableDtServerList.MemMbColumn]));
                }
                set {
                    this[this.tableDtServerList.MemMbColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MemMax {
                get {
                    return ((float)(this[this.tableDtServerList.MemMaxColumn]));
                }
                set {
                    this[this.tableDtServerList.MemMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MemAvr {
                get {
                    return ((float)(this[this.tableDtServerList.MemAvrColumn]));
                }
                set {
                    this[this.tableDtServerList.MemAvrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float NicGHz {
                get {
                    return ((float)(this[this.tableDtServerList.NicGHzColumn]));
                }
                set {
                    this[this.tableDtServerList.NicGHzColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NicNum {
                get {
                    return ((int)(this[this.tableDtServerList.NicNumColumn]));
                }
                set {
                    this[this.tableDtServerList.NicNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float NicMax {
                get {
                    return ((float)(this[this.tableDtServerList.NicMaxColumn]));
                }
                set {
                    this[this.tableDtServerList.NicMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float NicAvr {
                get {
                    return ((float)(this[this.tableDtServerList.NicAvrColumn]));
                }
                set {
                    this[this.tableDtServerList.NicAvrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HbaGhz {
                get {
                    return ((float)(this[this.tableDtServerList.HbaGhzColumn]));
                }
                set {
                    this[this.tableDtServerList.HbaGhzColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HbaNum {
                get {
                    return ((int)(this[this.tableDtServerList.HbaNumColumn]));
                }
                set {
                    this[this.tableDtServerList.HbaNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HbaMax {
                get {
                    return ((float)(this[this.tableDtServerList.HbaMaxColumn]));
                }
                set {
                    this[this.tableDtServerList.HbaMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HbaAvr {
                get {
                    return ((float)(this[this.tableDtServerList.HbaAvrColumn]));
                }
                set {
                    this[this.tableDtServerList.HbaAvrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdServerNull() {
                return this.IsNull(this.tableDtServerList.IdServerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdServerNull() {
                this[this.tableDtServerList.IdServerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChassisNoNull() {
                return this.IsNull(this.tableDtServerList.ChassisNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChassisNoNull() {
                this[this.tableDtServerList.ChassisNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBladeNoNull() {
                return this.IsNull(this.tableDtServerList.BladeNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBladeNoNull() {
                this[this.tableDtServerList.BladeNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuNameNull() {
                return this.IsNull(this.tableDtServerList.CpuNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuNameNull() {
                this[this.tableDtServerList.CpuNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDiskListRow[] GetDtDiskListRows() {
                if ((this.Table.ChildRelations["FK_DtServerList_DtDiskList"] == null)) {
                    return new DtDiskListRow[0];
                }
                else {
                    return ((DtDiskListRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtServerList_DtDiskList"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtNicListRow[] GetDtNicListRows() {
                if ((this.Table.ChildRelations["FK_DtServerList_DtNicList"] == null)) {
                    return new DtNicListRow[0];
                }
                else {
                    return ((DtNicListRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DtServerList_DtNicList"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtNicListRow : global::System.Data.DataRow {
            
            private DtNicListDataTable tableDtNicList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtNicListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtNicList = ((DtNicListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SrvName {
                get {
                    return ((string)(this[this.tableDtNicList.SrvNameColumn]));
                }
                set {
                    this[this.tableDtNicList.SrvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NicName {
                get {
                    try {
                        return ((string)(this[this.tableDtNicList.NicNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtNicList\' にある列 \'NicName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtNicList.NicNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Band {
                get {
                    try {
                        return ((float)(this[this.tableDtNicList.BandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtNicList\' にある列 \'Band\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtNicList.BandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ave {
                get {
                    try {
                        return ((float)(this[this.tableDtNicList.AveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtNicList\' にある列 \'Ave\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtNicList.AveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max {
                get {
                    try {
                        return ((float)(this[this.tableDtNicList.MaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtNicList\' にある列 \'Max\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtNicList.MaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow DtServerListRow {
                get {
                    return ((DtServerListRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtServerList_DtNicList"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtServerList_DtNicList"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicNameNull() {
                return this.IsNull(this.tableDtNicList.NicNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicNameNull() {
                this[this.tableDtNicList.NicNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBandNull() {
                return this.IsNull(this.tableDtNicList.BandColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBandNull() {
                this[this.tableDtNicList.BandColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAveNull() {
                return this.IsNull(this.tableDtNicList.AveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAveNull() {
                this[this.tableDtNicList.AveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxNull() {
                return this.IsNull(this.tableDtNicList.MaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxNull() {
                this[this.tableDtNicList.MaxColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtDiskListRow : global::System.Data.DataRow {
            
            private DtDiskListDataTable tableDtDiskList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtDiskListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtDiskList = ((DtDiskListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SrvName {
                get {
                    try {
                        return ((string)(this[this.tableDtDiskList.SrvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDiskList\' にある列 \'SrvName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDiskList.SrvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DiskName {
                get {
                    try {
                        return ((string)(this[this.tableDtDiskList.DiskNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDiskList\' にある列 \'DiskName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDiskList.DiskNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CapaGb {
                get {
                    try {
                        return ((float)(this[this.tableDtDiskList.CapaGbColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDiskList\' にある列 \'CapaGb\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDiskList.CapaGbColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ave {
                get {
                    try {
                        return ((float)(this[this.tableDtDiskList.AveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDiskList\' にある列 \'Ave\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDiskList.AveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max {
                get {
                    try {
                        return ((float)(this[this.tableDtDiskList.MaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtDiskList\' にある列 \'Max\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtDiskList.MaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow DtServerListRow {
                get {
                    return ((DtServerListRow)(this.GetParentRow(this.Table.ParentRelations["FK_DtServerList_DtDiskList"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DtServerList_DtDiskList"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSrvNameNull() {
                return this.IsNull(this.tableDtDiskList.SrvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSrvNameNull() {
                this[this.tableDtDiskList.SrvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiskNameNull() {
                return this.IsNull(this.tableDtDiskList.DiskNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiskNameNull() {
                this[this.tableDtDiskList.DiskNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCapaGbNull() {
                return this.IsNull(this.tableDtDiskList.CapaGbColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCapaGbNull() {
                this[this.tableDtDiskList.CapaGbColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAveNull() {
                return this.IsNull(this.tableDtDiskList.AveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAveNull() {
                this[this.tableDtDiskList.AveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxNull() {
                return this.IsNull(this.tableDtDiskList.MaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxNull() {
                this[this.tableDtDiskList.MaxColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DtSizingResultRow : global::System.Data.DataRow {
            
            private DtSizingResultDataTable tableDtSizingResult;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DtSizingResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDtSizingResult = ((DtSizingResultDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short IdSzRslBld {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.IdSzRslBldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'IdSzRslBld\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.IdSzRslBldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DataType {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'DataType\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.DataTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ChassisNo {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.ChassisNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'ChassisNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.ChassisNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short BladeNo {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.BladeNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'BladeNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.BladeNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short LparNo {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.LparNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'LparNo\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.LparNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SrvName {
                get {
                    try {
                        return ((string)(this[this.tableDtSizingResult.SrvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'SrvName\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.SrvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Group {
                get {
                    try {
                        return ((string)(this[this.tableDtSizingResult.GroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'Group\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.GroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CpuDedNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.CpuDedNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'CpuDedNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.CpuDedNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CpuShrNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.CpuShrNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'CpuShrNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.CpuShrNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CpuSrvRate {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.CpuSrvRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'CpuSrvRate\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.CpuSrvRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CpuUsage {
                get {
                    try {
                        return ((double)(this[this.tableDtSizingResult.CpuUsageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'CpuUsage\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.CpuUsageColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
