namespace ZalroDex.Viewer.Common
{
    /// <summary>
    ///　各種最大値のキー名称
    /// </summary>
    public static class MaxValueName
    {
        /// <summary>LPAR構成定義最大数</summary>
        public const string LPAR = "LPAR_DEF";
        /// <summary>ACTIVE LPAR最大値</summary>
        public const string ACT = "LPAR_ACT";
        /// <summary>物理CPUコア最大数</summary>
        public const string PHYCPU = "PHY_CPU";
        /// <summary>論理CPUコア最大数</summary>
        public const string LOGCPU = "LOG_CPU";
        /// <summary>物理IO総数</summary>
        public const string DEV = "DEV";
        /// <summary>物理FC最大数</summary>
        public const string SHRFC = "SFC";
        /// <summary>物理NIC LANスロット最大数</summary>
        public const string SHRNIC = "SHR_NIC";
        /// <summary>LPAR内最大仮想NIC数</summary>
        public const string VIRNIC = "VIR_NIC";
        /// <summary>プロセスグループ定義最大数</summary>
        public const string PROGRP = "PROC_GROUP";
        /// <summary>vNICシステム番号数</summary>
        public const string VNICSYSNO = "VNIC_SYSTEM_NO";

    }

}
