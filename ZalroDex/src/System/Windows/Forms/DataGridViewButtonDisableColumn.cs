/*
 * Supplies a DataGridView button column whose cells can be drawn disabled. The column installs a
 * disabling cell as its template, and the grid makes the column's cells by cloning that template,
 * which is why Clone carries the flag across. Changing a cell's flag invalidates the cell so the
 * grid repaints it. Painting then either hands off to the standard button cell or draws the
 * background, border, a disabled button and grey text itself.
 */
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace System.Windows.Forms
{
    /// <summary>
    /// DataGridView 無効化可能なボタン列
    /// 各セルは DataGridViewButtonDisableCell になる。
    /// </summary>
    public class DataGridViewButtonDisableColumn : DataGridViewButtonColumn
    {
        public DataGridViewButtonDisableColumn()
        {
            this.CellTemplate = new DataGridViewButtonDisableCell();
        }
    }

    /// <summary>
    /// 無効化可能なボタンセル
    /// Enabled が false のとき無効状態のボタンを描画する。クリックイベントは発生するので、
    /// 呼び出し側で Enabled を確認すること。
    /// </summary>
    public class DataGridViewButtonDisableCell : DataGridViewButtonCell
    {
        private bool enabledValue;

        /// <summary>
        /// ボタンの有効/無効
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabledValue;
            }
            set
            {
                // An unchanged value returns early, which avoids a needless repaint.
                if (this.enabledValue == value)
                {
                    return;
                }
                this.enabledValue = value;
                // 描画を更新する
                if (this.DataGridView != null && this.RowIndex >= 0 && this.ColumnIndex >= 0)
                {
                    // Template cells and shared-row cells have no grid or a -1 index, so they are
                    // skipped.
                    this.DataGridView.InvalidateCell(this);
                }
            }
        }

        public DataGridViewButtonDisableCell()
        {
            this.enabledValue = true;
        }

        /// <summary>
        /// 複製処理。Enabled も複製する。
        /// </summary>
        public override object Clone()
        {
            // base.Clone does not copy this subclass field, so without this line every clone would
            // carry the constructor's true.
            DataGridViewButtonDisableCell cell = (DataGridViewButtonDisableCell)base.Clone();
            cell.enabledValue = this.enabledValue;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (this.enabledValue)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // 背景
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(cellBackground, cellBounds);
                }
            }

            // 枠線
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // 無効状態のボタン
            Rectangle buttonArea = cellBounds;
            // BorderWidths holds the left, top, right and bottom thickness in X, Y, Width and
            // Height. For example, a 100x24 cell with only 1-pixel right and bottom borders gives
            // a 99x23 button at the cell origin.
            Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;
            ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);

            // ボタンの文字 (灰色)
            string text = formattedValue as string;
            // Null, empty or non-string formatted values leave the button blank.
            if (!string.IsNullOrEmpty(text))
            {
                // Text is centred in the system grey text colour, ignoring the cell style's
                // alignment and fore colour.
                TextRenderer.DrawText(graphics, text, cellStyle.Font, buttonArea, System.Drawing.SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
