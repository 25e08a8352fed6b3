using System;

namespace ZalroDex.Common
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public class CCompareComConst
    {
        #region グリッド背景色定数

        /// <summary>
        /// デフォルトグリッド背景色
        /// </summary>
        public static System.Drawing.Color DefGridColor = System.Drawing.Color.White;

        /// <summary>
        /// 差分グリッド背景色
        /// </summary>
        public static System.Drawing.Color DiffGridColor = System.Drawing.Color.Yellow;

        /// <summary>
        /// 検証失敗グリッド背景色
        /// </summary>
        public static System.Drawing.Color ResultFailGridColor = System.Drawing.Color.Pink;

        #endregion

        #region 共通文字列定数

        /// <summary>
        /// 原因不明
        /// </summary>
        public static System.String STR_UNDEFINE = "*";

        /// <summary>
        /// 差分あり
        /// </summary>
        public static System.String STR_DIFF = "o";

        /// <summary>
        /// 検証結果成功
        /// </summary>
        public static System.String STR_RESULT_SUCCESS = "o";

        /// <summary>
        /// 検証結果失敗
        /// </summary>
        public static System.String STR_RESULT_FAIL = "x";

        /// <summary>
        /// 対象外
        /// </summary>
        public static System.String STR_NOTTARGET = "-";
        /// <summary>
        /// Off
        /// </summary>
        public static System.String STR_SWITCH_OFF = "OFF";
        /// <summary>
        /// On
        /// </summary>
        public static System.String STR_SWITCH_ON = "ON";
        #endregion
        #region 共通情報文字列定数
        #region VM Config

        /// <summary>
        /// 「.Name」文字列
        /// </summary>
        public static System.String STR_ITEM_Name = "Name";

        /// <summary>
        /// 「.Memory」文字列
        /// </summary>
        public static System.String STR_ITEM_Mem = "Memory";


        /// <summary>
        /// 「.SchedulingMode」文字列
        /// </summary>
        public static System.String STR_ITEM_ScheMode = "Scheduling Mode";

        /// <summary>
        /// 「.Processors」文字列
        /// </summary>
        public static System.String STR_ITEM_Proc = "Processors";

        /// <summary>
        /// 「.AutoActivation」文字列
        /// </summary>
        public static System.String STR_ITEM_AutoAct = "Auto Activation";

        /// <summary>
        /// 「.VCOM」文字列
        /// </summary>
        public static System.String STR_ITEM_VCOM = "Virtual Console";
        /// <summary>
        /// Dedicated Pci
        /// </summary>
        public static System.String STR_ITEM_DedAssignPCI_No = "Dedicated Assign";

        #region Parition Configuration
        /// <summary>
        /// V-NICのNo文字列
        /// </summary>
        public static System.String STR_ITEM_VNIC_No = "VNIC#";

        /// <summary>
        /// V-HBAのNo文字列
        /// </summary>
        public static System.String STR_ITEM_VFC_No = "VFC#";
        #endregion

        /// <summary>
        /// 「.PreState」文字列
        /// </summary>
        public static System.String STR_ITEM_PreState = "Pre-State Auto Activation";
        #endregion
        #endregion

    }
}
