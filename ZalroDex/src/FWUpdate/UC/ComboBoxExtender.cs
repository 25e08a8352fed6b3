/*
 * Adds a ComboBox extension that selects the item matching a string, or the first item when
 * nothing matches.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.FWUpdate.UC
{
    public static class ComboBoxExtender
    {
        /// <summary>
        /// ComboBoxの項目に存在しなくても例外は発生しない。
        /// </summary>
        /// <param name="cbox"></param>
        /// <param name="strData"></param>
        public static void SaftySelect(this ComboBox cbox, string strData)
        {
            if (cbox.Items.Count == 0)
            {
                return;
            }

            if (strData == null)
            {
                return;
            }

            int iIndex = cbox.Items.IndexOf(strData);
            // IndexOf gives -1 when the string is absent, so the first item is selected. A match
            // at index 0 also takes the else branch, which selects index 0 as well.
            if (iIndex > 0)
            {
                //該当項目ならば選択
                cbox.SelectedIndex = iIndex;
            }
            else
            {
                //該当項目がない場合は先頭の項目を選択
                cbox.SelectedIndex = 0;
            }
        }
    }
}
