/*
 * Keeps an editable copy of all cloud users in AllUser, reads it from fnc.GetCloudUserAll each
 * time the form becomes visible, and writes the whole list back through fnc.SetCloudUserAll only
 * when OK is pressed. The Set and Delete buttons change AllUser in memory and mark each user with
 * ChangeFlg (Add, Edit or Del) instead of saving at once. A deleted user stays in the list flagged
 * Del until saved, and every lookup and the grid skip such entries. After each change ShowUserList
 * rebuilds the grid and clears the inputs, so the grid always mirrors AllUser. Users flagged as
 * logged in are refused by set and delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.Function;
using ZalroDex.Common;

namespace ZalroDex.Cloud.UserForm
{
    /// <summary>
    /// リモートLPAR制御ユーザの編集
    /// Lists the users, adds, edits and deletes them with their LPAR assignment, and saves the
    /// whole list through VirtCloudFunction.SetCloudUserAll.
    /// </summary>
    public partial class FormCloudUser : Form
    {
        #region 変数定義
        /// <summary>
        /// Shared by LoadUser and SaveUser, so reading and writing the user list go through the
        /// same function object.
        /// </summary>
        private VirtCloudFunction fnc = new VirtCloudFunction();
        // 編集中の全ユーザ（削除したユーザも ChangeFlg=Del で保存まで残す）
        private CCloudUserDataAll AllUser = new CCloudUserDataAll();
        #endregion

        #region コンストラクタ
        public FormCloudUser()
        {
            InitializeComponent();
            this.Text = "Edit User - Virtage Navigator";
            this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);
        }
        #endregion

        #region 画面表示
        /// <summary>
        /// The form is kept by the main window and shown again, so the list is read each time it
        /// becomes visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                LoadUser();
            }
        }

        /// <summary>
        /// ユーザ一覧の読み込み
        /// </summary>
        public VirtResult LoadUser()
        {
            CCloudUserDataAll all;
            // On failure the error is logged and an empty list is used, so the grid shows no
            // users; the failing code is still returned to the caller.
            VirtResult ret = fnc.GetCloudUserAll(out all);
            if (ret != VirtResult.SUCCESS)
            {
                VirtLog.OpeTrace(LogLevel.Error, "[" + this.Name + "] GetCloudUserAll Error : " + ret.ToString());
                all = new CCloudUserDataAll();
            }
            // Replaces AllUser as a whole, so any unsaved changes from an earlier showing of the
            // form are dropped.
            this.AllUser = all;
            ShowUserList();
            return ret;
        }

        private void ShowUserList()
        {
            // The grid is rebuilt from AllUser each time rather than patched, so row order follows
            // ListUser.
            dgvUser.Rows.Clear();
            foreach (CCloudUserData user in AllUser.ListUser)
            {
                if (user.ChangeFlg == eChangeFlg.Del)
                {
                    continue;
                }
                List<string> names = new List<string>();
                foreach (CCloudLparData lpar in user.ListLpar)
                {
                    names.Add(lpar.LparName);
                }
                // Column 0 holds the user ID, which dgvUser_SelectionChanged reads back to find
                // the user; LPAR names are joined with commas only for display.
                dgvUser.Rows.Add(user.UserID, string.Join(", ", names.ToArray()), user.isLogin ? "Login" : "-");
            }
            // Clearing the selection and the inputs keeps values from a previously selected user
            // from being applied to a different one by the next Set.
            dgvUser.ClearSelection();
            txtUserID.Text = "";
            txtPassword.Text = "";
            txtLpar.Text = "";
        }

        private CCloudUserData FindUser(string UserID)
        {
            // Exact match on the ID, skipping Del entries, so a user pending deletion is treated
            // as absent; returns the first match or null.
            return AllUser.ListUser.Find(u => u.UserID == UserID && u.ChangeFlg != eChangeFlg.Del);
        }

        private void dgvUser_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvUser.SelectedRows.Count == 0)
            {
                return;
            }
            CCloudUserData user = FindUser((string)dgvUser.SelectedRows[0].Cells[0].Value);
            if (user == null)
            {
                return;
            }
            txtUserID.Text = user.UserID;
            txtPassword.Text = user.Password;
            List<string> names = new List<string>();
            foreach (CCloudLparData lpar in user.ListLpar)
            {
                names.Add(lpar.LparName);
            }
            // One LPAR per line, so btSet_Click can read the names back through txtLpar.Lines.
            txtLpar.Text = string.Join("\r\n", names.ToArray());
        }
        #endregion

        #region 編集
        /// <summary>
        /// 入力欄の内容でユーザを追加・更新する
        /// </summary>
        /// <param name="UserID">ユーザID</param>
        /// <param name="Password">パスワード</param>
        /// <param name="LparNames">割り当てるLPAR名</param>
        /// <returns>SUCCESS / INVALID_PARAM / ALREADY_LOGIN</returns>
        public VirtResult SetUser(string UserID, string Password, IEnumerable<string> LparNames)
        {
            errorProvider1.Clear();
            // IDs with leading or trailing blanks are refused rather than trimmed; for example "
            // u1" fails because its trimmed form differs.
            if (string.IsNullOrEmpty(UserID) || UserID.Trim() != UserID)
            {
                errorProvider1.SetError(txtUserID, "Input User ID.");
                return VirtResult.INVALID_PARAM;
            }
            if (string.IsNullOrEmpty(Password))
            {
                errorProvider1.SetError(txtPassword, "Input Password.");
                return VirtResult.INVALID_PARAM;
            }

            List<CCloudLparData> lpars = new List<CCloudLparData>();
            foreach (string name in LparNames)
            {
                // Blank lines are dropped and duplicates are kept once, in first-seen order: lines
                // "A", " A ", "", "B" give A and B.
                string n = name.Trim();
                if (n.Length == 0 || lpars.Exists(l => l.LparName == n))
                {
                    continue;
                }
                CCloudLparData lpar = new CCloudLparData();
                lpar.LparName = n;
                lpars.Add(lpar);
            }

            CCloudUserData user = FindUser(UserID);
            if (user == null)
            {
                // 削除予定のユーザを同じIDで作り直す場合は、削除を取り消して編集とする
                user = AllUser.ListUser.Find(u => u.UserID == UserID);
                if (user == null)
                {
                    user = new CCloudUserData();
                    user.UserID = UserID;
                    user.ChangeFlg = eChangeFlg.Add;
                    AllUser.ListUser.Add(user);
                }
                else
                {
                    // Only a user that already existed before editing can be flagged Del, because
                    // DeleteUser removes unsaved Add users outright, so the revived user is marked
                    // Edit, not Add.
                    user.ChangeFlg = eChangeFlg.Edit;
                }
            }
            else
            {
                // A logged-in user is refused before anything in AllUser is changed.
                if (user.isLogin)
                {
                    errorProvider1.SetError(txtUserID, "The user is logged in.");
                    return VirtResult.ALREADY_LOGIN;
                }
                // A user added in this session keeps Add so the save still creates it rather than
                // updating a user that does not exist yet.
                if (user.ChangeFlg != eChangeFlg.Add)
                {
                    user.ChangeFlg = eChangeFlg.Edit;
                }
            }
            user.Password = Password;
            // The LPAR assignment is replaced as a whole; names not in the new list are no longer
            // assigned.
            user.ListLpar = lpars;
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Set User [" + UserID + "] LPAR Count=" + lpars.Count + " ChangeFlg=" + user.ChangeFlg);
            ShowUserList();
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// ユーザを削除予定にする（OKで保存）
        /// </summary>
        public VirtResult DeleteUser(IEnumerable<string> UserIDs)
        {
            // IDs that are unknown or already pending deletion are skipped.
            foreach (string id in UserIDs)
            {
                CCloudUserData user = FindUser(id);
                if (user == null)
                {
                    continue;
                }
                if (user.isLogin)
                {
                    // Stops at the first logged-in user; IDs earlier in the sequence have already
                    // been removed or flagged.
                    return VirtResult.ALREADY_LOGIN;
                }
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Delete User [" + id + "]");
                // A user added and never saved is simply dropped; a saved user is flagged Del so
                // the save can remove it.
                if (user.ChangeFlg == eChangeFlg.Add)
                {
                    AllUser.ListUser.Remove(user);
                }
                else
                {
                    user.ChangeFlg = eChangeFlg.Del;
                }
            }
            ShowUserList();
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 編集結果の保存
        /// </summary>
        public VirtResult SaveUser()
        {
            // The whole list goes to the save, including Del entries, so deletions are carried by
            // their flag.
            VirtResult ret = fnc.SetCloudUserAll(AllUser);
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] SetCloudUserAll : " + ret.ToString());
            return ret;
        }

        private void btSet_Click(object sender, EventArgs e)
        {
            SetUser(txtUserID.Text, txtPassword.Text, txtLpar.Lines);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // Only users not already pending deletion are offered in the delete dialog.
            List<string> ids = new List<string>();
            foreach (CCloudUserData user in AllUser.ListUser)
            {
                if (user.ChangeFlg != eChangeFlg.Del)
                {
                    ids.Add(user.UserID);
                }
            }
            using (FormCloudDeleteUser frm = new FormCloudDeleteUser())
            {
                frm.UserList = ids;
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                VirtResult ret = DeleteUser(frm.DeleteUserList);
                if (ret != VirtResult.SUCCESS)
                {
                    FormMessage.ShowDialog(this, "Delete User", VirtErrInfo.InternalErrorOpe("Delete User : " + ret.ToString()));
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The form closes only when the save succeeds; on failure it stays open with the edits
            // still in AllUser.
            VirtResult ret = SaveUser();
            if (ret != VirtResult.SUCCESS)
            {
                FormMessage.ShowDialog(this, "Edit User", VirtErrInfo.InternalErrorOpe("Save User : " + ret.ToString()));
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Nothing has been written since changes only live in AllUser, and the next showing
            // reloads the list.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
