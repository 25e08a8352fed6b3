namespace ZalroDex.Planning.Function.VirtSizingDataSet
{
    /// <summary>
    ///VirtSizingDataSet の型指定されたデータ セットを表します。
    ///</summary>
    internal partial class VirtSizingDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///DtSizingResult テーブル用に厳密に型指定された DataRow を表します。
        ///</summary>
        public partial class DtSizingResultRow : global::System.Data.DataRow
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CpuRatio {
                get {
                    try {
                        return ((double)(this[this.tableDtSizingResult.CpuRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'CpuRatio\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.CpuRatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MemMb {
                get {
                    try {
                        return ((float)(this[this.tableDtSizingResult.MemMbColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'MemMb\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.MemMbColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NicDedNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.NicDedNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'NicDedNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.NicDedNumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NicShrNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.NicShrNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'NicShrNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.NicShrNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NicUsage {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.NicUsageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'NicUsage\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.NicUsageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NicRatio {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.NicRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'NicRatio\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.NicRatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short HbaDedNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.HbaDedNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'HbaDedNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.HbaDedNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short HbaShrNum {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.HbaShrNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'HbaShrNum\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.HbaShrNumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short HbaUsage {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.HbaUsageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'HbaUsage\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.HbaUsageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short HbaRatio {
                get {
                    try {
                        return ((short)(this[this.tableDtSizingResult.HbaRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'DtSizingResult\' にある列 \'HbaRatio\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableDtSizingResult.HbaRatioColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdSzRslBldNull() {
                return this.IsNull(this.tableDtSizingResult.IdSzRslBldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdSzRslBldNull() {
                this[this.tableDtSizingResult.IdSzRslBldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableDtSizingResult.DataTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeNull() {
                this[this.tableDtSizingResult.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChassisNoNull() {
                return this.IsNull(this.tableDtSizingResult.ChassisNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChassisNoNull() {
                this[this.tableDtSizingResult.ChassisNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBladeNoNull() {
                return this.IsNull(this.tableDtSizingResult.BladeNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBladeNoNull() {
                this[this.tableDtSizingResult.BladeNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLparNoNull() {
                return this.IsNull(this.tableDtSizingResult.LparNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLparNoNull() {
                this[this.tableDtSizingResult.LparNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSrvNameNull() {
                return this.IsNull(this.tableDtSizingResult.SrvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSrvNameNull() {
                this[this.tableDtSizingResult.SrvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNull() {
                return this.IsNull(this.tableDtSizingResult.GroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNull() {
                this[this.tableDtSizingResult.GroupColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuDedNumNull() {
                return this.IsNull(this.tableDtSizingResult.CpuDedNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuDedNumNull() {
                this[this.tableDtSizingResult.CpuDedNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuShrNumNull() {
                return this.IsNull(this.tableDtSizingResult.CpuShrNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuShrNumNull() {
                this[this.tableDtSizingResult.CpuShrNumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuSrvRateNull() {
                return this.IsNull(this.tableDtSizingResult.CpuSrvRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuSrvRateNull() {
                this[this.tableDtSizingResult.CpuSrvRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuUsageNull() {
                return this.IsNull(this.tableDtSizingResult.CpuUsageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuUsageNull() {
                this[this.tableDtSizingResult.CpuUsageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCpuRatioNull() {
                return this.IsNull(this.tableDtSizingResult.CpuRatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCpuRatioNull() {
                this[this.tableDtSizingResult.CpuRatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMemMbNull() {
                return this.IsNull(this.tableDtSizingResult.MemMbColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMemMbNull() {
                this[this.tableDtSizingResult.MemMbColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicDedNumNull() {
                return this.IsNull(this.tableDtSizingResult.NicDedNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicDedNumNull() {
                this[this.tableDtSizingResult.NicDedNumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicShrNumNull() {
                return this.IsNull(this.tableDtSizingResult.NicShrNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicShrNumNull() {
                this[this.tableDtSizingResult.NicShrNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicUsageNull() {
                return this.IsNull(this.tableDtSizingResult.NicUsageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicUsageNull() {
                this[this.tableDtSizingResult.NicUsageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicRatioNull() {
                return this.IsNull(this.tableDtSizingResult.NicRatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicRatioNull() {
                this[this.tableDtSizingResult.NicRatioColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaDedNumNull() {
                return this.IsNull(this.tableDtSizingResult.HbaDedNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaDedNumNull() {
                this[this.tableDtSizingResult.HbaDedNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaShrNumNull() {
                return this.IsNull(this.tableDtSizingResult.HbaShrNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaShrNumNull() {
                this[this.tableDtSizingResult.HbaShrNumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaUsageNull() {
                return this.IsNull(this.tableDtSizingResult.HbaUsageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaUsageNull() {
                this[this.tableDtSizingResult.HbaUsageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHbaRatioNull() {
                return this.IsNull(this.tableDtSizingResult.HbaRatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHbaRatioNull() {
                this[this.tableDtSizingResult.HbaRatioColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///DtSzCondCom テーブルの行イベント引数クラスです。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtSzCondComRowChangeEvent : global::System.EventArgs {
            
            private DtSzCondComRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSzCondComRowChangeEvent(DtSzCondComRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSzCondComRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///DtServerList テーブルの行イベント引数クラスです。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtServerListRowChangeEvent : global::System.EventArgs {
            
            private DtServerListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRowChangeEvent(DtServerListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtServerListRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///DtNicList テーブルの行イベント引数クラスです。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtNicListRowChangeEvent : global::System.EventArgs {
            
            private DtNicListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtNicListRowChangeEvent(DtNicListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtNicListRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///DtDiskList テーブルの行イベント引数クラスです。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtDiskListRowChangeEvent : global::System.EventArgs {
            
            private DtDiskListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDiskListRowChangeEvent(DtDiskListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtDiskListRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///DtSizingResult テーブルの行イベント引数クラスです。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DtSizingResultRowChangeEvent : global::System.EventArgs {
            
            private DtSizingResultRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSizingResultRowChangeEvent(DtSizingResultRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DtSizingResultRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///DtDiskList テーブルの row 変更イベントを表します。
        ///</summary>
        public delegate void DtDiskListRowChangeEventHandler(object sender, DtDiskListRowChangeEvent e);
        
        /// <summary>
        ///DtNicList テーブルの row 変更イベントを表します。
        ///</summary>
        public delegate void DtNicListRowChangeEventHandler(object sender, DtNicListRowChangeEvent e);

        /// <summary>
        ///DtServerList テーブルの row 変更イベントを表します。
        ///</summary>
        public delegate void DtServerListRowChangeEventHandler(object sender, DtServerListRowChangeEvent e);

        /// <summary>
        ///DtSizingResult テーブルの row 変更イベントを表します。
        ///</summary>
        public delegate void DtSizingResultRowChangeEventHandler(object sender, DtSizingResultRowChangeEvent e);

        public delegate void DtSzCondComRowChangeEventHandler(object sender, DtSzCondComRowChangeEvent e);
    }
}
