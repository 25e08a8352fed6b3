/*
 * A combo box that only allows picking from its list, and widens its drop-down each time it opens
 * so the widest item text fits, never narrower than the control itself.
 */
#region using
using System;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ZalroDex.Common
{
    class ComboBoxAutoFit : ComboBox
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxAutoFit()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region 抜け落ち
        /// <summary>
        /// ドロップダウン表示時にテキストの最大長を計測し、
        /// ドロップダウンリストの横幅を調整する。
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            int maxWd = this.Width;
            foreach (object obj in Items) {
                // Ten underscores pad each text so the widest entry keeps a margin; e.g. a 120 px
                // control whose longest padded item measures 180 px opens a 180 px list.
                string s = obj.ToString() + "__________";
                Size sz = TextRenderer.MeasureText(s, this.Font);
                if (maxWd < sz.Width) {
                    maxWd = sz.Width;
                }
            }
            if (this.DropDownWidth != maxWd) {
                this.DropDownWidth = maxWd;
            }
            base.OnDropDown(e);
        }
        #endregion
    }
}
