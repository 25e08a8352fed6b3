using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// 一覧付き通知ダイアログ (OK のみ)
    /// FormOkCancelDialog から Cancel ボタンを除いたもの。
    /// </summary>
    public class FormOkDialog : FormOkCancelDialog
    {
        /// <summary>
        /// 一覧を表示する (列見出しなし)
        /// </summary>
        /// <param name="lst">一覧</param>
        /// <param name="owner">親画面</param>
        public FormOkDialog(List<string[]> lst, Form owner)
            : base(lst, null, -1, owner, MessageBoxButtons.OK, null)
        {
        }

        /// <summary>
        /// 1 行 1 項目の一覧を表示する
        /// </summary>
        /// <param name="lines">一覧</param>
        /// <param name="owner">親画面</param>
        public FormOkDialog(string[] lines, Form owner)
            : this(ToList(lines), owner)
        {
        }

        private static List<string[]> ToList(string[] lines)
        {
            List<string[]> lst = new List<string[]>();
            if (lines != null)
            {
                foreach (string line in lines)
                {
                    lst.Add(new string[] { line });
                }
            }
            return lst;
        }
    }
}
