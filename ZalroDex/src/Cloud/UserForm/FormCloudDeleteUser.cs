/*
 * Fills a checked list box with the candidate user IDs, all unchecked, when the form loads. On OK
 * it copies the checked IDs into DeleteUserList, logs how many were chosen and closes with
 * DialogResult.OK; Cancel closes without changing DeleteUserList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Common;

namespace ZalroDex.Cloud.UserForm
{
    /// <summary>
    /// 削除ユーザの選択
    /// FormCloudUser sets UserList before showing it; after OK, DeleteUserList holds the checked
    /// users. Nothing is removed here: FormCloudUser marks them and saves on its OK.
    /// </summary>
    public partial class FormCloudDeleteUser : Form
    {
        /// <summary>選択候補のユーザID</summary>
        public List<string> UserList = new List<string>();

        /// <summary>削除対象に選ばれたユーザID</summary>
        public List<string> DeleteUserList = new List<string>();

        public FormCloudDeleteUser()
        {
            InitializeComponent();
            this.Text = "Delete User - Virtage Navigator";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            clbUser.Items.Clear();
            // UserList is read only here, at load, so changes made to it after the form is shown
            // never reach the list.
            foreach (string id in UserList)
            {
                clbUser.Items.Add(id, false);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // A fresh list replaces the old one, so picks from an earlier OK are not kept.
            DeleteUserList = new List<string>();
            foreach (object item in clbUser.CheckedItems)
            {
                // The cast holds because OnLoad adds only strings to the list box.
                DeleteUserList.Add((string)item);
            }
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Delete User Count=" + DeleteUserList.Count);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
