/*
 * Defines a text box column for assigning NICs and its cell type, each carrying extra data the
 * grid does not manage itself. Both override Clone so a copy gets its own list holding the same
 * items, and for the cell the same Lpar reference. This way the extra data follows when the grid
 * clones the column's cell template for new rows, or when SyncBackGrid clones columns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Viewer.Common;

namespace System.Windows.Forms
{        
    /// <summary>
    /// DataGridView NIC割当 列UIコントロール
    /// この列は、テキストボックス と combo boxを 持つことができるようにします
    /// </summary>
    public class DataGridViewNicAssignColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Physical port data for this column; Clone copies it item by item.
        /// </summary>
        public List<CPhyNicPortData> NicPorts;

        /// <summary>
        /// Constructor for the DataGridViewNicAssignColumn class.
        /// </summary>
        public DataGridViewNicAssignColumn()
            : base()
        {
            // New cells in this column are cloned from this template, so they are
            // DataGridViewNicAssignCell instances.
            this.CellTemplate = new DataGridViewNicAssignCell();            
            this.NicPorts = new List<CPhyNicPortData>();
        }

        /// <summary>
        /// 複製処理。
        /// この処理がないとデザイナの編集が出来ない。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            DataGridViewNicAssignColumn comboBoxColumn =
                (DataGridViewNicAssignColumn)base.Clone();

            // A new list is made so adding to or removing from one column's list leaves the
            // other's unchanged; the port objects themselves are shared.
            comboBoxColumn.NicPorts = new List<CPhyNicPortData>();
            foreach(CPhyNicPortData nic in this.NicPorts)
            {
                comboBoxColumn.NicPorts.Add(nic);
            }

            return comboBoxColumn;
        }
    }
    /// <summary>
    /// NIC割当列を初期化する UI インタフェースを提供する Class.
    /// </summary>
    public class DataGridViewNicAssignCell : DataGridViewTextBoxCell
    {
        public List<CLogNicPortData> LogNics = new List<CLogNicPortData>();
        /// <summary>
        /// Constructor for the DataGridViewNicAssignCell class.
        /// </summary>
        public DataGridViewNicAssignCell()
            : base()
        {
            this.LogNics = new List<CLogNicPortData>();
            this.Lpar = null;
        }
        /// <summary>
        /// cloneを作る。
        /// </summary>
        /// <returns></returns>        
        public override object Clone(){
            DataGridViewNicAssignCell nicCell = (DataGridViewNicAssignCell)base.Clone();

            // As with the column, the copy gets a new list sharing the same logical NIC objects,
            // plus the same Lpar reference.
            nicCell.LogNics = new List<CLogNicPortData>();
            foreach (CLogNicPortData log in this.LogNics)
            {
                nicCell.LogNics.Add(log);
            }
            nicCell.Lpar = this.Lpar;
            return nicCell;
        }
        public CLparData Lpar;                      //いま、選択している、Logical PartitionのData
    }
}
