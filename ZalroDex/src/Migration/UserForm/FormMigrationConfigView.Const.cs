/*
 * Declares, for the partial configuration comparison form, the values its code works with. These
 * are image-list key strings for result icons, English display and error texts, column widths,
 * column enums for two grids, and state fields. The RowIdx fields hold row positions in its grids.
 * None of the declarations run any logic, and all fields start at their initial values when the
 * form is created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 構成比較画面の定数・列挙・フィールド定義
    /// </summary>
    public partial class FormMigrationConfigView : Form
    {
        #region 定数
        // 結果アイコンのキー
        public const string KEY_IMAGESINDEX_RESULT_OK = "RESULT_OK";
        /// <summary>
        /// Being public consts, these key values are compiled into every caller that reads them, so
        /// a change to a value needs those callers rebuilt as well.
        /// </summary>
        public const string KEY_IMAGESINDEX_RESULT_ERR = "RESULT_ERR";
        public const string KEY_IMAGESINDEX_RESULT_WRN = "RESULT_WRN";
        public const string KEY_IMAGESINDEX_RESULT_UNKNOWN = "RESULT_UNKNOWN";
        public const string KEY_IMAGESINDEX_RESULT_NONE = "RESULT_NONE";

        // 表示文字列
        private const string PCI_SRC = "Source";
        private const string PCI_DST = "Destination";
        private const string PCI_CK_OK = "OK";
        private const string MSG_CELL_NOCHECK = "Not checked";
        /// <summary>
        /// These error texts are private, so they are read only inside this class, and each one is
        /// a full English sentence ending with a period.
        /// </summary>
        private const string MSG_ERR_TXT_ASSIGNE_EACHPORT = "Assign each port.";
        private const string MSG_ERR_TXT_EXTENDED_LPARNO = "The LPAR number is an extended number.";
        private const string MSG_ERR_TXT_LP_ALREADEF = "The LPAR is already defined.";
        private const string MSG_ERR_TXT_LP_DEFNAME = "The LPAR has the default name.";
        private const string MSG_ERR_TXT_LP_SAMENAME = "An LPAR with the same name exists.";
        private const string MSG_ERR_TXT_NOT_SHARE = "The device is not shared.";
        private const string MSG_ERR_TXT_PCISTAT_ERR = "The PCI device status is an error.";
        private const string MSG_ERR_TXT_RSCSHORT = "Resources are short.";
        private const string MSG_ERR_TXT_SEGID_OVERLAP = "The segment ID overlaps.";
        private const string MSG_ERR_TXT_VNICNO_NONE = "No virtual NIC number.";

        // 列幅
        private const int ColWidthDef = 100;
        /// <summary>
        /// ColWidthVal is twice ColWidthDef: 200 against 100.
        /// </summary>
        private const int ColWidthVal = 200;
        private const int DEF_SIZE_GROUP_WIDTH = 60;
        private const int DEF_SIZE_ITMEICON_WIDTH = 24;
        #endregion

        #region 列挙
        /// <summary>dgvConfig2の列</summary>
        public enum dgvConfig2ColumnEnum { Item = 0, Result = 1 }

        /// <summary>dgvHBA2の列</summary>
        public enum dgvHBA2ColumnEnum { Item = 0, Result = 1 }
        #endregion

        #region フィールド
        /// <summary>呼出し元の移行画面</summary>
        public FormMigrationMain Parent_Form = null;
        /// <summary>移行元のI/O状態にエラーがあるか</summary>
        public bool SrcIoStatusError = false;
        /// <summary>移行先のI/O状態にエラーがあるか</summary>
        public bool DstIoStatusError = false;
        private bool IsInSetCheckAll = false;
        private bool bIsNotSelect = false;
        /// <summary>
        /// Each form instance gets its own list, which starts empty rather than null.
        /// </summary>
        private List<int> lstSepRowIdx = new List<int>();
        private int mSplitterDistance1 = 0;
        private int mSplitterDistance2 = 0;
        #endregion

        #region DataGridView行数インデックス番号(追加分)
        /// <summary>
        /// None of the RowIdx fields has an initializer, so each one reads 0 until it is assigned.
        /// An index read before assignment therefore points at the first row.
        /// </summary>
        private int RowIdx_CPU;
        private int RowIdx_CPU_DstDCnt;
        private int RowIdx_CPU_DstRem;
        private int RowIdx_CPU_DstSCnt;
        private int RowIdx_DEV;
        /// <summary>
        /// C# is case-sensitive, so the RowIdx_HBA_ and RowIdx_Hba_ fields below are separate
        /// fields, as are the RowIdx_NIC_ and RowIdx_Nic_ ones. Assigning one of them never changes
        /// its namesake.
        /// </summary>
        private int RowIdx_HBA_DevName;
        private int RowIdx_HBA_DevStat;
        private int RowIdx_HBA_Location;
        private int RowIdx_HBA_MAX;
        private int RowIdx_HBA_PciAddr;
        private int RowIdx_HBA_PortNo;
        private int RowIdx_HBA_SEPA;
        private int RowIdx_HBA_SchMod;
        private int RowIdx_HBA_VfcID;
        private int RowIdx_HVM;
        private int RowIdx_Hba_DevName;
        private int RowIdx_Hba_DevStat;
        private int RowIdx_Hba_Drv;
        private int RowIdx_Hba_FwVer;
        private int RowIdx_Hba_Head;
        private int RowIdx_Hba_Location;
        private int RowIdx_Hba_MAX;
        private int RowIdx_Hba_PciAddr;
        private int RowIdx_Hba_PciID;
        private int RowIdx_Hba_PortNo;
        private int RowIdx_Hba_SEPA;
        private int RowIdx_Hba_SchMod;
        private int RowIdx_Hba_VfcID;
        private int RowIdx_Hba_WWNStat;
        private int RowIdx_Hba_WWNStatCode;
        private int RowIdx_LPAR;
        private int RowIdx_LPAR_DstSameName;
        private int RowIdx_Loc;
        private int RowIdx_MEM;
        private int RowIdx_MGSTS;
        private int RowIdx_NIC_DevName;
        private int RowIdx_NIC_DevStat;
        private int RowIdx_NIC_Location;
        private int RowIdx_NIC_MAX;
        private int RowIdx_NIC_PciAddr;
        private int RowIdx_NIC_PortNo;
        private int RowIdx_NIC_SEPA;
        private int RowIdx_NIC_SchMod;
        private int RowIdx_NIC_VLanSeg;
        private int RowIdx_NIC_VNicNo;
        private int RowIdx_Nic_DevName;
        private int RowIdx_Nic_DevStat;
        private int RowIdx_Nic_Filter;
        private int RowIdx_Nic_Head;
        private int RowIdx_Nic_Location;
        private int RowIdx_Nic_MAX;
        private int RowIdx_Nic_PciAddr;
        private int RowIdx_Nic_PciID;
        private int RowIdx_Nic_PortNo;
        private int RowIdx_Nic_SEPA;
        private int RowIdx_Nic_SchMod;
        private int RowIdx_Nic_VLanSeg;
        private int RowIdx_Nic_VNicNo;
        private int RowIdx_PATH;
        private int RowIdx_SrcDst;
        private int RowIdx_Srv_MAX;
        #endregion
    }
}
