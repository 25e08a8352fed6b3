/*
 * Confirmation dialog showing string rows in a read-only grid between two public labels, with OK
 * alone or OK and Cancel. The shorter constructors forward to the full one, which stores the
 * owner, hides the icon, sets up the buttons and builds the grid via SetList. SetList sizes the
 * column set to the widest of the titles and rows, turns chosen columns into image columns through
 * GetImage, and can shade row groups. OnLoad centers the dialog on its owner and OnShown clears
 * the grid selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// 一覧付き確認ダイアログ (OK / Cancel)
    /// label1 (一覧の上)、一覧、label2 (一覧の下) を表示する。
    /// 一覧の 1 行は string[] の 1 要素ずつを列に並べる。
    /// </summary>
    public partial class FormOkCancelDialog : Form
    {
        /// <summary>画像列のセル値 (キー) と表示する画像</summary>
        private const string IMG_KEY_UNEXECUTE = "UnexecuteIcon";
        private const string IMG_KEY_ERROR = "ErrorIcon";
        private const string IMG_KEY_SUCCESS = "SuccessIcon";

        /// <summary>グループごとに切り替える背景色</summary>
        private static readonly Color DgvBKColor1 = Color.Khaki;
        private static readonly Color DgvBKColor2 = Color.White;

        /// <summary>表示位置の基準にする親画面</summary>
        private Form ownerForm;

        /// <summary>
        /// 一覧を OK / Cancel で確認する (列見出しなし)
        /// </summary>
        /// <param name="lst">一覧</param>
        /// <param name="owner">親画面</param>
        public FormOkCancelDialog(List<string[]> lst, Form owner)
            : this(lst, null, -1, owner, MessageBoxButtons.OKCancel, null)
        {
        }

        /// <summary>
        /// 列見出し付きの一覧を表示する
        /// </summary>
        /// <param name="lst">一覧</param>
        /// <param name="groupColumn">この列の値が変わるごとに背景色を切り替える (-1 は切り替えなし)</param>
        /// <param name="buttons">OK または OKCancel</param>
        /// <param name="owner">親画面</param>
        /// <param name="columnTitles">列見出し</param>
        public FormOkCancelDialog(List<string[]> lst, int groupColumn, MessageBoxButtons buttons, Form owner, string[] columnTitles)
            : this(lst, null, groupColumn, owner, buttons, columnTitles)
        {
        }

        /// <summary>
        /// 列見出し・画像列付きの一覧を表示する
        /// </summary>
        /// <param name="lst">一覧</param>
        /// <param name="imageColumns">画像を表示する列 (値は "UnexecuteIcon"、"ErrorIcon"、"SuccessIcon")</param>
        /// <param name="groupColumn">この列の値が変わるごとに背景色を切り替える (-1 は切り替えなし)</param>
        /// <param name="owner">親画面</param>
        /// <param name="buttons">OK または OKCancel</param>
        /// <param name="columnTitles">列見出し</param>
        public FormOkCancelDialog(List<string[]> lst, List<int> imageColumns, int groupColumn, Form owner, MessageBoxButtons buttons, string[] columnTitles)
        {
            InitializeComponent();

            this.ownerForm = owner;
            // Assigning null also hides the picture box, so no icon shows unless the caller
            // assigns one after construction.
            this.icon = null;
            this.SetButtons(buttons);
            // A null imageColumns becomes an empty list so SetList can call Contains without null
            // checks.
            this.SetList(lst, imageColumns ?? new List<int>(), groupColumn, columnTitles);
        }

        /// <summary>
        /// 左上に表示するアイコン (null は表示なし)
        /// </summary>
        public Image icon
        {
            get
            {
                return this.picIcon.Image;
            }
            set
            {
                this.picIcon.Image = value;
                // Visibility follows the image: hidden for null, shown otherwise.
                this.picIcon.Visible = (value != null);
            }
        }

        /// <summary>
        /// ボタン構成: OK のみ、または OK と Cancel
        /// </summary>
        private void SetButtons(MessageBoxButtons buttons)
        {
            // Every value other than OK, not only OKCancel, keeps both buttons.
            if (buttons == MessageBoxButtons.OK)
            {
                this.btnCancel.Visible = false;
                // The lone OK button moves into Cancel's place at the right and also becomes
                // CancelButton, so Esc returns OK.
                this.btnOK.Left = this.btnCancel.Left;
                this.CancelButton = this.btnOK;
            }
            else
            {
                this.CancelButton = this.btnCancel;
            }
            this.AcceptButton = this.btnOK;
        }

        /// <summary>
        /// 一覧を作る
        /// </summary>
        private void SetList(List<string[]> lst, List<int> imageColumns, int groupColumn, string[] columnTitles)
        {
            // Column count is the larger of the title count and the longest row, and null rows are
            // ignored; example: two titles with rows {"a","b","c"} and {"d"} give three columns,
            // the third header empty and the second row blank in columns 1 and 2.
            int colCount = 0;
            if (columnTitles != null)
            {
                colCount = columnTitles.Length;
            }
            if (lst != null)
            {
                foreach (string[] row in lst)
                {
                    if (row != null && row.Length > colCount)
                    {
                        colCount = row.Length;
                    }
                }
            }

            // 列
            for (int iCol = 0; iCol < colCount; iCol++)
            {
                DataGridViewColumn col;
                // Indices in imageColumns at or beyond colCount create no column.
                if (imageColumns.Contains(iCol))
                {
                    col = new DataGridViewImageColumn();
                    col.Width = 24;
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                // Names col0, col1, and so on are what the group shading call below looks up.
                col.Name = "col" + iCol;
                col.HeaderText = (columnTitles != null && iCol < columnTitles.Length) ? columnTitles[iCol] : "";
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvList.Columns.Add(col);
            }
            // Headers show whenever titles were passed, even an empty array.
            this.dgvList.ColumnHeadersVisible = (columnTitles != null);

            // 行
            if (lst != null)
            {
                foreach (string[] row in lst)
                {
                    // Each list entry adds a row, so a null entry leaves an empty row.
                    int iRow = this.dgvList.Rows.Add();
                    for (int iCol = 0; row != null && iCol < row.Length; iCol++)
                    {
                        DataGridViewCell cell = this.dgvList[iCol, iRow];
                        if (imageColumns.Contains(iCol))
                        {
                            // The picture is the cell value and the original key stays in Tag, so
                            // the key can still be read from the cell.
                            cell.Value = GetImage(row[iCol]);
                            cell.Tag = row[iCol];
                        }
                        else
                        {
                            cell.Value = row[iCol];
                        }
                    }
                }
            }

            // Mono の DataGridView は列の AllCells を行の追加後に計算し直さない
            this.dgvList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            // Out-of-range group columns, including the -1 of the simple constructor, skip the
            // shading.
            if (groupColumn >= 0 && groupColumn < colCount)
            {
                this.dgvList.InitGridColorBySort("col" + groupColumn, DgvBKColor1, DgvBKColor2);
            }
        }

        /// <summary>
        /// 画像列のキーから画像を返す (不明なキーは空白)
        /// </summary>
        private static Image GetImage(string key)
        {
            // A switch on a null string goes to default, so a null or unknown key gets a 1x1 blank
            // bitmap rather than null.
            switch (key)
            {
                case IMG_KEY_UNEXECUTE:
                    return ZalroDex.Properties.Resources.Unexecute13;
                case IMG_KEY_ERROR:
                    return ZalroDex.Properties.Resources.Error14;
                case IMG_KEY_SUCCESS:
                    return ZalroDex.Properties.Resources.Complete11;
                default:
                    return new Bitmap(1, 1);
            }
        }

        /// <summary>
        /// 親画面の中央に表示する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // With no owner, or a disposed one, the designer's CenterParent stays in effect;
            // example: owner Left 100 and Width 800 with this form 560 wide gives Left = 100 + 240
            // / 2 = 220.
            if (this.ownerForm != null && !this.ownerForm.IsDisposed)
            {
                // Switching to Manual before base.OnLoad keeps the base class from re-centering
                // the form over the computed Left and Top.
                this.StartPosition = FormStartPosition.Manual;
                this.Left = this.ownerForm.Left + (this.ownerForm.Width - this.Width) / 2;
                this.Top = this.ownerForm.Top + (this.ownerForm.Height - this.Height) / 2;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 一覧は表示のみなので選択状態にしない
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Clearing after base.OnShown removes any selection the grid made while the form
            // appeared.
            this.dgvList.ClearSelection();
        }
    }
}
