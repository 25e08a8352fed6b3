/*
 * Lets the user edit named system definitions, each a subset of the server tree. Checked nodes
 * move between the full tree on the left and the selected system's tree on the right, and the
 * result is saved through VFnc and FormMain.ViewCom. Load locks the group box and starts a
 * background thread that calls GetDataFinush, which marshals to the UI thread to fill the combo
 * box and build the left tree. Picking a name rebuilds the right tree and grays each left node
 * already in it; gray nodes cannot be selected or checked until TreeDel turns them white.
 * SysSaveF, NewSysF, NewSysName and ChangeF track unsaved work, and the switch, New and close
 * paths ask before discarding it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Viewer.UserForm
{
    public partial class FormSystemEdit : Form
    {
        private ViewerInfo clViwerInfo = new ViewerInfo();  //クラス定義[ViewerInfo]
        /// <summary>
        /// This starting instance is replaced by the object passed to the constructor. All system
        /// list reads, registrations and removals in this form go through it.
        /// </summary>
        private ZalroDex.Viewer.Function.VirtViewerFunction VFnc = new ZalroDex.Viewer.Function.VirtViewerFunction();  //ビューワー用仮想化サーバ情報クラス
        /// <summary>
        /// ReturnMsg turns a result code into a VirtResult and fills an error message, which the
        /// save paths show when the result is not SUCCESS.
        /// </summary>
        private ZalroDex.Common.VirtAppMsg AppMsg = new ZalroDex.Common.VirtAppMsg();  //メッセージ作成クラス
        /// <summary>
        /// Holds the name whose edits are pending: set by btnAdd to the current name and by btnNew
        /// to the new name, cleared after a successful save. SelectedIndexChanged restores the
        /// combo box to it on cancel, and while it is non-empty a switch leaves the save and config
        /// buttons disabled.
        /// </summary>
        private string NewSysName = "";  //新規生成したシステム名
        /// <summary>
        /// True when nothing is pending. When false, switching systems, pressing New or closing the
        /// form first asks whether to discard the edits.
        /// </summary>
        private bool SysSaveF = true;   //システム定義保存処理フラグ
        /// <summary>
        /// Taken both by GetDataFinush and by FormClosing, so the closed check and the UI work that
        /// follows it happen under the same lock as the closing code.
        /// </summary>
        private object closedLock = new object();
        /// <summary>
        /// Set in FormClosing. GetDataFinush checks it before Invoke and again under closedLock,
        /// and skips all UI work once it is true.
        /// </summary>
        private bool closed;
        /// <summary>
        /// Kept across clicks and recreated only when null or disposed, so repeated Config List
        /// clicks bring back one window.
        /// </summary>
        private FormProfile formProfile;   //コンフィグ一覧画面
        /// <summary>
        /// Holds FormViewer_S, the one viewer window that btnConfigView_Click replaces or
        /// reactivates.
        /// </summary>
        private CreateObj createobj;       //画面生成オブジェクト
        /// <summary>
        /// The name preselected after loading, or empty when the caller passed the pseudo-system
        /// "All configuration".
        /// </summary>
        private string SysName;            //起動時のシステム名
        /// <summary>
        /// True while the current combo entry was made by New or Save As handling and has not been
        /// saved; used to remove that entry when it is abandoned or replaced.
        /// </summary>
        private bool NewSysF;              //新規システムフラグ
        /// <summary>
        /// Raised only while SelectedIndexChanged writes the old name back into the combo box, so
        /// that nested change event returns at once instead of prompting again.
        /// </summary>
        private bool ChangeF;              //システム名変更中フラグ

        /// <summary>
        /// Started in Load; its only effect is to end by calling GetDataFinush.
        /// </summary>
        private Thread worker;
        /// <summary>
        /// Enum:画面起動の種類
        /// </summary>
        public enum eOpenType
        {
            /// <summary>
            /// Only this value keeps the Config List and Config View buttons visible; on close it,
            /// like Etc, leads to FormMain.InitializeViewer.
            /// </summary>
            Viewer = 0,
            /// <summary>
            /// On close this value makes the owner run RefLparConf instead of InitializeViewer.
            /// </summary>
            LparConf = 1,
            Etc = 2
        }
        /// <summary>
        /// Read in Load and FormClosing, so it must be set before the form is shown.
        /// </summary>
        private eOpenType _OpenType = eOpenType.Viewer;
        public eOpenType OpenType
        {
            get { return _OpenType; }
            set { _OpenType = value; }

        }

        // 起動フォームプロパティ初期化
        public FormSystemEdit(CreateObj CCreateobj, ZalroDex.Viewer.Function.VirtViewerFunction vFnc, string sysName )
        {
            // Must run first, because every later line uses controls created here.
            InitializeComponent();

            createobj = CCreateobj;
            // Replaces the field's starting instance, so this form works on the caller's system
            // list.
            VFnc = vFnc;

            // "All configuration" is also left out of the combo box in GetDataFinush, so it is
            // never preselected; it becomes an empty name, which leaves System Delete disabled.
            if (sysName != "All configuration")
                this.SysName = sysName;
            else
                this.SysName = "";

            // Gives both trees their icon lists before any tree is built, so image keys such as
            // BSUnknownIcon in TreeDel resolve.
            ZalroDex.Planning.UserForm.FormMain.ViewCom.SetTreeViewIcon(this.imageListAllSystem, treeAllSystem);
            ZalroDex.Planning.UserForm.FormMain.ViewCom.SetTreeViewIcon(this.imageListSelectSystem, treeSelectedSystem);
        }

        // 画面起動時の処理
        private void FormSystemEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Callers other than the viewer hide the config buttons; they stay disabled for
                // the Viewer caller until a system is chosen.
                if (this.OpenType != eOpenType.Viewer)
                {
                    btnConfigList.Visible = false;
                    btnConfigView.Visible = false;
                }

                // 画面設定
                this.Text = "System Edit - Virtage Navigator";

                // 画面ロック
                this.groupBox3.Enabled = false;
                // The designer already disables both buttons; they are disabled again here so the
                // lock state does not depend on it.
                btnConfigList.Enabled = false;
                btnConfigView.Enabled = false;
                // The wait cursor stays until the finally block in GetDataFinush, which always
                // resets it unless the form closed first.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // ステータス表示
                lblStatus.Visible = true;
                this.lblStatus.Text = "Loading Configuration. Please wait for a few minutes.";
                // The progress bar uses the Marquee style, so it only shows activity; Minimum,
                // Maximum and Value have no visible effect.
                prgStatusBar.Visible = true;
                prgStatusBar.Minimum = 0;
                prgStatusBar.Maximum = 100;
                prgStatusBar.Value = 0;

                // 取得処理をスレッドに
                worker = new Thread(() =>
                {
                    try
                    {
                        // 何もしない
                    }
                    finally
                    {
                        try
                        {
                            // Runs on the worker thread, so GetDataFinush takes its InvokeRequired
                            // branch first.
                            GetDataFinush();
                        }
                        catch (Exception ex)
                        {
                            // A failure while marshalling is only logged; the thread then ends.
                            VirtLog.ExceptionTrace(ex);
                        }
                    }
                });
                // The name includes the form name and the starting system name, which tells the
                // thread apart in logs and debuggers.
                worker.Name = this.Name + "CreateLocalData:" + SysName;
                // A background thread does not keep the process alive if the application exits
                // while it is running.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        // 取得処理終了時に
        private void GetDataFinush()
        {
            // True when called from the worker thread; false on the call that Invoke makes, which
            // then does the real work.
            if (this.InvokeRequired)
            {
                // Checked before Invoke so no call is marshalled to a form that is closing or
                // already disposed.
                if (this.closed) return;
                if (this.IsDisposed) return;

                // Invoke blocks the worker until this method has finished on the UI thread.
                this.Invoke(new deliOpeVoid(GetDataFinush));
                return;
            }
            // The checks are repeated under the lock because the form may have started closing
            // between the Invoke and this point.
            lock (this.closedLock)
            {
                List<ZalroDex.Viewer.Common.CSystemData> VSystemP;
                if (this.closed) return;
                if (this.IsDisposed) return;

                try
                {
                    // 画面ロック解除
                    this.groupBox3.Enabled = true;
                    // Gets every registered system; the list fills the combo box only, and each
                    // tree is built separately through ViewCom.
                    this.VFnc.GetSystemList(out VSystemP);
                    foreach (ZalroDex.Viewer.Common.CSystemData csystem in VSystemP)
                    {
                        // The pseudo-system is kept out of the list so it cannot be edited, saved
                        // or deleted here.
                        if (csystem.SystemName != "All configuration")
                        {
                            this.cboAllSystem.Items.Add(csystem.SystemName);
                        }
                    }
                    // Set after filling, so the user can only choose an existing name. Setting
                    // Text below then selects the matching entry, which raises
                    // SelectedIndexChanged and builds the right tree.
                    this.cboAllSystem.DropDownStyle = ComboBoxStyle.DropDownList;
                    // An empty system name builds the full tree on the left.
                    FormMain.ViewCom.CreateTree(this.treeAllSystem, "",false);
                    this.cboAllSystem.Text = this.SysName;
                    //システム名が選択されている場合のみシステム削除ボタンを有効にします。
                    if (this.cboAllSystem.Text == "")
                    {
                        this.btnSystemDel.Enabled = false;
                    }
                    else
                    {
                        this.btnSystemDel.Enabled = true;
                    }
                    // Brings the form forward once it is usable, since loading was finished by
                    // another thread.
                    this.Activate();
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                    // The finally block resets the cursor as well, so the UI unlocks the same way
                    // whether or not loading failed.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                finally
                {
                    // ステータス表示終了
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // Hides the status text and marquee in every case where this method got past
                    // the closed checks.
                    lblStatus.Visible = false;
                    this.lblStatus.Text = "  ";
                    prgStatusBar.Visible = false;
                }
            }
        }

        // システム名変更処理
        private void cboAllSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Logged before the ChangeF check, so the log also shows the internal revert that
                // this handler then ignores.
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]SelectedIndex:" + this.cboAllSystem.Text);
                // True only during the revert below, where Text is set back and this event fires
                // again.
                if(this.ChangeF == true)
                    return;
                // Pending edits: ask before the right tree is rebuilt and the edits are lost.
                if (this.SysSaveF == false)
                {
                    if (MessageBox.Show("Discarding the configuration being edited?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        this.ChangeF = true;
                        // Writes the name that holds the edits back into the combo box. ChangeF
                        // makes the nested event return early, so the right tree is kept as it is.
                        this.cboAllSystem.Text = this.NewSysName;
                        this.ChangeF = false;
                        // Cancelling leaves the edits pending, so the next switch or close asks
                        // again.
                        this.SysSaveF = false;
                        return;
                    }
                    else
                    {
                        this.SysSaveF = true;
                        // If the user moved away from a new, never-saved name, that name is taken
                        // out of the list. For example, after New creates "SysA" and the user
                        // picks "SysB", then confirms, "SysA" is removed and NewSysName becomes
                        // empty.
                        if (this.NewSysName != this.cboAllSystem.Text)
                        {
                            if (this.NewSysF == true)
                            {
                                this.SysSaveF = true;
                                this.cboAllSystem.Items.Remove(this.NewSysName);
                                this.NewSysName = "";
                            }
                        }
                    }
                }
                // Rebuilds the right tree from the saved definition of the chosen name, so all
                // unsaved moves are dropped here.
                FormMain.ViewCom.CreateTree(this.treeSelectedSystem, this.cboAllSystem.Text,false);

                if (this.treeSelectedSystem.Nodes != null)
                {
                    // Rebuilds the left tree and grays the nodes already in the chosen system, so
                    // they cannot be added twice.
                    CheckSystemMem(this.treeAllSystem, this.treeSelectedSystem);
                }

                // No checks survive the rebuild, so Add and Remove start disabled, and the
                // AfterCheck handlers enable them again.
                btnSystemDel.Enabled = true;
                btnDel.Enabled = false;
                btnAdd.Enabled = false;
                // Empty means the chosen name is a saved system. A non-empty value comes from
                // btnNew, which sets it before selecting the new name, so a new name cannot be
                // saved or viewed until nodes have been added.
                if (this.NewSysName == "")
                {
                    btnSelSystemSave.Enabled = true;
                    btnSaveAs.Enabled = true;
                    btnConfigList.Enabled = true;
                    btnConfigView.Enabled = true;
                }
                else
                {
                    btnSelSystemSave.Enabled = false;
                    btnSaveAs.Enabled = false;
                    btnConfigList.Enabled = false;
                    btnConfigView.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //編集できないノード（灰色になっている）は選択できなくする
        private void treeAllSystem_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Gray marks a node already in the selected system, set by NodeCheck or
                // TreeSelectCheck and cleared to white by TreeChangeColor.
                if (e.Node.BackColor == Color.Gray)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //編集できないノード（灰色になっている）はチェックできなくする
        private void treeAllSystem_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Blocking the check as well as the selection keeps TreeAdd from copying a node
                // that is already in the right tree.
                if (e.Node.BackColor == Color.Gray)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //既に右側に存在するノードを左側で灰色に
        public void CheckSystemMem(TreeView MotoTree, TreeView SakiTree)
        {
            try
            {
                // Rebuilding first clears gray marks left from the previous system before the new
                // ones are set.
                FormMain.ViewCom.CreateTree(MotoTree, "",false);
                // Both trees must have a root node; on an empty tree this indexing throws, and the
                // exception is caught and logged.
                TreeNode MotoNodelist = MotoTree.Nodes[0];
                TreeNode SakiNodelist = SakiTree.Nodes[0];
                // Only two levels below each root are compared: the root's children and their
                // children.
                int MatchCount = 0;
                foreach (TreeNode MotoNode in MotoNodelist.Nodes)
                {
                    // MatchCount is the index of the right-side node whose FullPath equals
                    // MotoNode's. It is read only when NodeCheck returns true, because 0 is also
                    // returned when there is no match.
                    if (NodeCheck(MotoNode, SakiNodelist.Nodes, out MatchCount))
                    {
                        int MatchSubCount; ;
                        foreach (TreeNode MotoSubNode in MotoNode.Nodes)
                        {
                            // Children are compared only with the children of the matching node.
                            // For example, if MotoNode matches the right node at index 2, its
                            // sub-nodes are compared only with that node's Nodes.
                            NodeCheck(MotoSubNode, SakiNodelist.Nodes[MatchCount].Nodes, out MatchSubCount);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //Nodeチェック判定
        public bool NodeCheck(TreeNode MotoNode, TreeNodeCollection SakiNodelist, out int MatchCount)
        {
            // Counts the position in SakiNodelist, so the index of the first match can be
            // returned.
            int Count;
            try
            {
                Count = 0;
                foreach (TreeNode SakiNode in SakiNodelist)
                {
                    // FullPath starts with the root's text, so nodes in the two trees match only
                    // when the root and every ancestor have the same text.
                    if (SakiNode.FullPath == MotoNode.FullPath)
                    {
                        // With right nodes A, B, C and MotoNode's path equal to B's, MatchCount is
                        // 1, and MotoNode is grayed in its own tree.
                        MatchCount = Count;
                        MotoNode.BackColor = Color.Gray;
                        return true;
                    }
                    Count++;
                }
                // No match gives false and 0; callers must test the return value rather than the
                // count.
                MatchCount = 0;
                return false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // On an exception the result is the same as no match, so CheckSystemMem simply
                // skips that node.
                MatchCount = 0;
                return false;
            }
        }

        /* === treeAllSystem -> treeSelectedSystem ============================================================================= */
        private bool TreeAdd(TreeView MotoTree, TreeView SakiTree)
        {
            // Both roots are read before the try block, so an empty tree makes this method throw
            // to its caller, where the click handler logs it.
            TreeNode MotoNodelist = MotoTree.Nodes[0];

            TreeNode SakiNodelist = SakiTree.Nodes[0];
            try
            {
                { /* === Prog ===================== */
                    // Visits the root's children and their children only. TreeSelectCheck acts
                    // only on checked nodes and may uncheck and gray them while this loop runs.
                    foreach (TreeNode MotoNode in MotoNodelist.Nodes)
                    {
                        TreeSelectCheck(MotoNode, SakiTree);

                        foreach (TreeNode MotoSubNode in MotoNode.Nodes)
                        {
                            TreeSelectCheck(MotoSubNode, SakiTree);
                        }
                    }
                    /* === ツールチップ未設定のノードにテキストを設定します ===================== */
                    foreach (TreeNode SakiNode in SakiTree.Nodes)
                    {
                        // Walks every right-side root, so any node copied without a tooltip shows
                        // its text as one.
                        TreeNodeSet(SakiNode);
                    }
                } /* === End of Prog ============== */
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
            finally
            {
                // Sorting in finally keeps both trees ordered even if a copy failed midway.
                treeAllSystem.Sort();
                treeSelectedSystem.Sort();
            }
            // Always false; btnAdd_Click does not use the result.
            return false;
        }

        //テキストを子孫まで設定し直します
        private void TreeNodeSet(TreeNode oya)
        {
            try
            {
                // Assigns each node's Text back to itself before the tooltip is taken from it.
                oya.Text = oya.Text.ToString();
                // Only an empty tooltip is filled, so tooltips that CreateTree already set are
                // kept.
                if (String.IsNullOrEmpty(oya.ToolTipText))
                    oya.ToolTipText = oya.Text.ToString();
                // Recurses through every descendant, so nodes at any depth are covered.
                foreach (TreeNode child in oya.Nodes)
                {
                    TreeNodeSet(child);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /* === treeSelectedSystem -> treeAllSystem ============================================================================= */
        private bool TreeDel(TreeView MotoTree, TreeView SakiTree)
        {
            // Stays true unless the selected tree ends with no servers and the placeholder is
            // added; btnDel_Click disables Save and Save As on false.
            bool ret = true;
            try
            {
                { /* === Prog ===================== */
                    // Both levels below the selected tree's BladeServer node are walked here, with
                    // SakiTree as the tree where the matching nodes are turned white.
                    TreeNode TreeSelNode = FormMain.ViewCom.FindNodeByNodeName(treeSelectedSystem, "BladeServer");
                    // Walks backwards, because Remove shifts later indices down and a forward loop
                    // would skip nodes.
                    for (int i = TreeSelNode.Nodes.Count - 1; i >= 0; i--)
                    {
                        // A checked server is handled only if its match in the left tree was found
                        // and turned white, which makes it selectable again there.
                        if (TreeSelNode.Nodes[i].Checked && TreeChangeColor(SakiTree, TreeSelNode.Nodes[i], 1))
                        {
                            // Each child is removed only when its left-side match is turned white,
                            // so no node is removed from the right while still gray on the left.
                            for (int SubNode = TreeSelNode.Nodes[i].Nodes.Count - 1; SubNode >= 0; SubNode--)
                            {
                                if (TreeChangeColor(SakiTree, TreeSelNode.Nodes[i].Nodes[SubNode], 1))
                                    TreeSelNode.Nodes[i].Nodes[SubNode].Remove();
                            }
                            // The server itself goes only once all its children are gone. One
                            // unmatched child keeps the server, and the server stays white on the
                            // left.
                            if (TreeSelNode.Nodes[i].Nodes.Count == 0)
                                TreeSelNode.Nodes[i].Remove();
                        }
                        else
                        {
                            // For an unchecked server only its checked children are removed, and
                            // the server node stays.
                            for (int SubNode = TreeSelNode.Nodes[i].Nodes.Count - 1; SubNode >= 0; SubNode--)
                            {
                                if (TreeSelNode.Nodes[i].Nodes[SubNode].Checked)
                                    if (TreeChangeColor(SakiTree, TreeSelNode.Nodes[i].Nodes[SubNode], 1))
                                        TreeSelNode.Nodes[i].Nodes[SubNode].Remove();
                            }
                        }
                    }

                    //ブレードサーバー直下にサーバーが１つもなくなってしまった場合は「未割当」の項目を追加します
                    TreeNode SakiNodelist = FormMain.ViewCom.FindNodeByNodeName(MotoTree, "BladeServer");
                    // When BladeServer has no children left, a placeholder keeps the branch
                    // visible. For example, after removing the last server "S1", "Unregistration"
                    // is added and the result is false.
                    if (SakiNodelist.Nodes.Count == 0)
                    {
                        // TreeSelectCheck removes this placeholder when it is the only child,
                        // before anything is copied in.
                        SakiNodelist.Nodes.Add("Unregistration");
                        // Unchecked so the now childless BladeServer node does not stay selected
                        // for removal.
                        if (SakiNodelist.Checked)
                            SakiNodelist.Checked = false;
                        // The placeholder uses the unknown-server icon from the image list set in
                        // the constructor.
                        SakiNodelist.Nodes[0].ImageKey = "BSUnknownIcon";
                        SakiNodelist.Nodes[0].SelectedImageKey = SakiNodelist.Nodes[0].ImageKey;
                        ret = false;
                    }

                    // Resets the cursor after the removal.
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                } /* === End of Prog ============== */
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
            finally
            {
                // Sorting in finally keeps both trees ordered whether or not the removal
                // completed.
                treeAllSystem.Sort();
                treeSelectedSystem.Sort();
            }
            return ret;
        }

        //一致するノードの背景色を白に戻します。
        private bool TreeChangeColor(TreeView SelectTree, TreeNode MotoNode, int TypeKind)
        {
            try
            {
                { /* === Prog ===================== */
                    // Looks at two levels below BladeServer in SelectTree, the same depth that
                    // TreeDel removes from.
                    TreeNode SakiNodelist = FormMain.ViewCom.FindNodeByNodeName(SelectTree, "BladeServer");
                    foreach (TreeNode SakiNode in SakiNodelist.Nodes)
                    {
                        // FullPath is compared across trees, so matching needs the same root and
                        // ancestor texts in both.
                        if (SakiNode.FullPath == MotoNode.FullPath)
                        {
                            // White undoes the gray set when the node was added, so BeforeSelect
                            // and BeforeCheck allow it again.
                            SakiNode.BackColor = Color.White;
                            return true;
                        }
                        foreach (TreeNode SakiSuNode in SakiNode.Nodes)
                        {
                            if (SakiSuNode.FullPath == MotoNode.FullPath)
                            {
                                SakiSuNode.BackColor = Color.White;
                                return true;
                            }
                        }
                    }
                    // Not found: the caller keeps the right-side node, so nothing is removed
                    // without a matching left node.
                    return false;
                } /* === End of Prog ============== */

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return false;
            }

        }

        //チェックされたノードを選択済みシステムへ移動する
        private int TreeSelectCheck(TreeNode MotoNode, TreeView SakiTree)
        {
            try
            {
                { /* === Prog ===================== */
                    //チェックがついていたら
                    if (MotoNode.Checked)
                    {
                        // Index receives positions returned by Add; i counts the do-loop passes.
                        int Index;
                        int i;
                        TreeNode SakiNodelist = FormMain.ViewCom.FindNodeByNodeName(SakiTree, "BladeServer");
                        // The Unregistration placeholder from TreeDel is removed before copying,
                        // so it never sits beside real servers.
                        if (SakiNodelist.Nodes.Count == 1)
                        {
                            if (SakiNodelist.Nodes[0].Text == "Unregistration")
                            {
                                SakiNodelist.Nodes[0].Remove();
                            }
                        }

                        //初めサーバかサーバとフォルダの移動
                        if (SakiNodelist.Nodes.Count == 0)
                        {
                            // MotoNode is a direct child of BladeServer (paths match only when
                            // both trees share root and BladeServer texts), so the whole node is
                            // cloned with its children.
                            if (MotoNode.Parent.FullPath == SakiNodelist.FullPath)
                            {
                                //サーバの移動
                                SakiNodelist.Nodes.Add((TreeNode)MotoNode.Clone());
                                // Clone copies Name and children, and Text is set again on the
                                // added node from the source.
                                SakiNodelist.Nodes[SakiNodelist.Nodes.Count - 1].Text = MotoNode.Text;
                                
                                //ツリーの移動が完了
                                SakiNodelist.Nodes[SakiNodelist.Nodes.Count - 1].Expand();
                                // The source and its direct children are unchecked and grayed,
                                // which locks them on the left. There is no return here, so
                                // control goes on into the search loop below with MotoNode now
                                // unchecked.
                                MotoNode.Checked = false;
                                MotoNode.BackColor = Color.Gray;
                                foreach (TreeNode MotoSubNode in MotoNode.Nodes)
                                {
                                    MotoSubNode.Checked = false;
                                    MotoSubNode.BackColor = Color.Gray;
                                }
                            }
                            else
                            {
                                //子孫サーバー、フォルダを含むノードの移動
                                TreeNode typetree;
                                typetree = new TreeNode();

                                typetree.Text = MotoNode.Parent.Text;
                                typetree.Name = MotoNode.Parent.Name;
                                SakiNodelist.Nodes.Add(typetree);

                                // The new parent node is checked as soon as it is added.
                                SakiNodelist.Nodes[SakiNodelist.Nodes.Count - 1].Checked = true;
                                SakiNodelist.Nodes[SakiNodelist.Nodes.Count - 1].Text = typetree.Text;

                                // Walks all siblings of MotoNode, so one call copies every checked
                                // sibling, MotoNode included, and grays each of them.
                                foreach (TreeNode MotoSubNode in MotoNode.Parent.Nodes)
                                {
                                    if (MotoSubNode.Checked)
                                    {
                                        typetree = new TreeNode();
                                        typetree = (TreeNode)MotoSubNode.Clone();
                                        // Nodes[0] is the parent node just added, since
                                        // BladeServer was empty before it.
                                        Index = SakiNodelist.Nodes[0].Nodes.Add(typetree);
                                        SakiNodelist.Nodes[0].Nodes[Index].Text = typetree.Text;
                                        MotoSubNode.Checked = false;
                                        MotoSubNode.BackColor = Color.Gray;
                                    }
                                }

                                //ツリーの移動が完了
                                SakiNodelist.Nodes[SakiNodelist.Nodes.Count - 1].Expand();
                                // Returns early, so siblings that TreeAdd visits later are already
                                // unchecked and skipped.
                                return 0;
                            }
                        }
                        i = 0;


                        // The search starts with BladeServer's children on the right; each pass
                        // moves MotoNode up one level on the left.
                        TreeNodeCollection TreeNodeCol = SakiNodelist.Nodes;
                        do
                        {
                            Index = 0;
                            TreeNodeCollection TreeNodeCollection = (TreeNodeCollection)TreeNodeCol;

                            foreach (TreeNode SakiNode in TreeNodeCol)
                            {
                                // Matching parent paths mean MotoNode belongs at the same level as
                                // SakiNode, so it is added beside it. This again needs the same
                                // root and ancestor texts in both trees.
                                if (MotoNode.Parent.FullPath == SakiNode.Parent.FullPath)
                                {
                                    //チェック済みノードはそのまま複製
                                    if (MotoNode.Checked == true)
                                    {
                                        // The source and its direct children are grayed after the
                                        // copy, so they cannot be checked and added again.
                                        Index = SakiNode.Parent.Nodes.Add((TreeNode)MotoNode.Clone());
                                        SakiNode.Parent.Nodes[Index].Text = MotoNode.Text;
                                        MotoNode.Checked = false;
                                        MotoNode.BackColor = Color.Gray;
                                        foreach (TreeNode SakiSubNode in MotoNode.Nodes)
                                        {
                                            SakiSubNode.Checked = false;
                                            SakiSubNode.BackColor = Color.Gray;
                                        }
                                        foreach (TreeNode SakiSubNode in SakiNode.Parent.Nodes[Index].Nodes)
                                        {
                                            // Child texts are copied by position, since the clone
                                            // has the same children in the same order as MotoNode.
                                            SakiSubNode.Text = MotoNode.Nodes[SakiSubNode.Index].Text;
                                        }
                                        // IndexOfKey matches on Name, and the clone keeps the
                                        // source's Name, so the added node is the one expanded.
                                        SakiNode.Parent.Nodes[SakiNode.Parent.Nodes.IndexOfKey(MotoNode.Name)].Expand();
                                    }
                                    else
                                    {
                                        // MotoNode is a parent the walk reached after its checked
                                        // child failed to match at a lower level. A node with its
                                        // Name is created on the right only if none exists yet.
                                        if (SakiNode.Parent.Nodes.IndexOfKey(MotoNode.Name) < 0)
                                        {
                                            TreeNode typetree;
                                            typetree = new TreeNode();
                                            typetree.Text = MotoNode.Text;
                                            typetree.Name = MotoNode.Name;
                                            Index = SakiNode.Parent.Nodes.Add(typetree);
                                            SakiNode.Parent.Nodes[Index].Text = MotoNode.Text;
                                            typetree.Checked = true;
                                        }
                                        // Copies each still-checked child of this parent. For
                                        // example, if left BladeServer has ServerA with Lpar1
                                        // checked and the right side has ServerB, pass 2 creates
                                        // ServerA and places Lpar1 under it.
                                        foreach (TreeNode SakiSubNode in MotoNode.Nodes)
                                        {
                                            if (SakiSubNode.Checked)
                                            {
                                                {
                                                    TreeNode typetree;
                                                    typetree = new TreeNode();
                                                    typetree = SakiSubNode;
                                                    typetree.Text = SakiSubNode.Text;
                                                    int j = SakiNode.Parent.Nodes.IndexOfKey(MotoNode.Name);
                                                    if (j >= 0)
                                                    {
                                                        // Where the copy goes depends on whether the first
                                                        // matched right-side node has children: if it has
                                                        // none, the copy joins SakiNode's own collection;
                                                        // otherwise it goes under the node whose key is
                                                        // MotoNode's Name.
                                                        if (SakiNode.Nodes.Count == 0)
                                                        {
                                                            Index = SakiNode.Parent.Nodes.Add((TreeNode)typetree.Clone());
                                                            SakiNode.Parent.Nodes[Index].Text = typetree.Text;
                                                        }
                                                        else
                                                        {
                                                            Index = SakiNode.Parent.Nodes[j].Nodes.Add((TreeNode)typetree.Clone());
                                                            SakiNode.Parent.Nodes[j].Nodes[Index].Text = typetree.Text;
                                                        }

                                                        // Each copied child is grayed so it is skipped when
                                                        // TreeAdd reaches it later.
                                                        SakiSubNode.Checked = false;
                                                        SakiSubNode.BackColor = Color.Gray;
                                                    }
                                                }
                                            }
                                        }

                                        //ツリーの移動が完了
                                        SakiNode.Parent.Nodes[SakiNode.Parent.Nodes.IndexOfKey(MotoNode.Name)].Expand();
                                    }
                                    // Only the first matching level is handled; the method returns
                                    // as soon as a copy has been placed.
                                    return 0;
                                }
                                Index = Index + 1;
                            }
                            // No match at this level: the walk moves up one parent. The collection
                            // is re-read through the pass counter i; the loop also ends through an
                            // exception, caught below, once MotoNode has no parent.
                            MotoNode = MotoNode.Parent;
                            TreeNodeCol = TreeNodeCollection[i].Parent.Nodes;
                            i = i + 1;
                        } while (MotoNode != FormMain.ViewCom.FindNodeByNodeName(SakiTree, "BladeServer"));
                    }
                    // -1 means the node was unchecked and nothing was copied; TreeAdd does not
                    // read the result.
                    return -1;

                } /* === End of Prog ============== */
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // An exception is logged and treated the same as no copy.
                return -1;
            }

        }

        /* === Click ================================================================================ */
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]> Click");
                // Copies checked left nodes to the right and grays them, then sorts both trees.
                TreeAdd(this.treeAllSystem, this.treeSelectedSystem);
                this.SysSaveF = false;
                // Records which name holds the pending edits, so cancelling a later switch brings
                // the combo box back to it.
                this.NewSysName = this.cboAllSystem.Text;
                // The config views show saved data only, so they stay off until the next save.
                this.btnConfigList.Enabled = false;
                this.btnConfigView.Enabled = false;
                this.btnSaveAs.Enabled = true;
                this.btnSelSystemSave.Enabled = true;
                // Run on the right tree after every add, before the button states are worked out.
                FormMain.ViewCom.TreeCheckSync(this.treeSelectedSystem);

                //ボタンの設定
                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeAllSystem))
                    btnAdd.Enabled = true;
                else
                    btnAdd.Enabled = false;
                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeSelectedSystem))
                    btnDel.Enabled = true;
                else
                    btnDel.Enabled = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]< Click");
                // False means only the Unregistration placeholder remains, so saving is blocked
                // for a system with no servers.
                if (TreeDel(this.treeSelectedSystem, this.treeAllSystem))
                {
                    this.btnSelSystemSave.Enabled = true;
                    this.btnSaveAs.Enabled = true;
                }
                else
                {
                    this.btnSelSystemSave.Enabled = false;
                    this.btnSaveAs.Enabled = false;
                }
                // A removal counts as an edit, so switching or closing will prompt.
                this.SysSaveF = false;
                this.btnConfigList.Enabled = false;
                this.btnConfigView.Enabled = false;
                //ボタンの設定
                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeAllSystem))
                    btnAdd.Enabled = true;
                else
                    btnAdd.Enabled = false;

                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeSelectedSystem))
                    btnDel.Enabled = true;
                else
                    btnDel.Enabled = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //選択さしたシステムのコンフィグ定義を保存
        private void btnSelSystemSave_Click(object sender, EventArgs e)
        {
            try
            {
                string errmsg = "";

                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Save Click");

                // Saving is two steps: register the system name through VFnc, then store the right
                // tree under that name through ViewCom.
                ZalroDex.Viewer.Common.CSystemData vSystem = new CSystemData();
                vSystem.SystemName = this.cboAllSystem.Text;
                vSystem.Note = "";
                if (AppMsg.ReturnMsg(this.VFnc.SetSystem(vSystem), out errmsg) != VirtResult.SUCCESS)
                {
                    MessageBox.Show(errmsg, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Stores the right tree under the current name; on failure its message is shown,
                // and the name registered above stays registered.
                if (AppMsg.ReturnMsg(FormMain.ViewCom.SaveTree(this.treeSelectedSystem, this.cboAllSystem.Text), out errmsg) != VirtResult.SUCCESS)
                {
                    MessageBox.Show(errmsg, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The saved state is set only after both save calls succeed. If either fails, the
                // form still counts as unsaved.
                if (this.SysSaveF == false)
                {
                    // Clearing NewSysName means the next switch to this name enables the save and
                    // config buttons.
                    this.SysSaveF = true;
                    this.NewSysF = false;
                    this.NewSysName = "";
                    this.btnConfigList.Enabled = true;
                    this.btnConfigView.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // Unexpected exceptions show a generic failure and leave the form as unsaved.
                MessageBox.Show("FAILURE", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //システム削除のボタンクリック処理
        private void btnSystemDel_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Delete Click");

                // Nothing happens when no name is selected.
                if (this.cboAllSystem.Text != "")
                {
                    if (MessageBox.Show("Are you sure ?\n Name:" + this.cboAllSystem.Text, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                    // Cleared before the list changes, so nothing for the removed system counts as
                    // pending.
                    this.SysSaveF = true;
                    this.NewSysF = false;
                    // Removes the stored definition first, then the combo box entry of the same
                    // name.
                    this.VFnc.RemoveSystem(this.cboAllSystem.Text);
                    this.cboAllSystem.Items.Remove(this.cboAllSystem.Text);
                    // Once the entry is gone, nothing is selected, so every button that needs a
                    // system is disabled.
                    if (this.cboAllSystem.Text == "")
                    {
                        this.btnSystemDel.Enabled = false;
                        this.btnDel.Enabled = false;
                        this.btnSaveAs.Enabled = false;
                        this.btnSelSystemSave.Enabled = false;
                        this.btnAdd.Enabled = false;
                        this.btnConfigView.Enabled = false;
                        this.btnConfigList.Enabled = false;
                    }
                    //致命的なエラーが出ない限り表示は消す
                    this.treeSelectedSystem.Nodes.Clear();
                    FormMain.ViewCom.CreateTree(this.treeAllSystem, "",false);

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //新規作成ボタンが押されたときの処理
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]New Click");
                // Asks first so the user can keep pending edits before the name dialog opens.
                if (this.SysSaveF == false)
                {
                    DialogResult result;
                    result = MessageBox.Show("Discarding the configuration being edited?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                        return;
                }

                FormInputBox fb = new FormInputBox("New System", "Input a name for New System Configuration.");
                fb.ShowDialog(this);
                // A closed or cancelled dialog leaves everything as it was.
                if (fb.DialogResult != DialogResult.OK)
                    return;

                // The check is exact and case-sensitive against the combo box entries, so "sysA"
                // is allowed next to "SysA".
                if (this.cboAllSystem.Items.IndexOf(fb.InputText) != -1)
                {
                    MessageBox.Show("The name (" + fb.InputText + ") is already used. ", "System name Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // An earlier unsaved new name is dropped before the new one is added, so the list
                // holds at most one of them at a time from this path.
                if (this.SysSaveF == false)
                {
                    if (this.NewSysF == true)
                    {
                        this.cboAllSystem.Items.Remove(this.cboAllSystem.Text);
                    }
                }
                // Order matters: NewSysName and SysSaveF = true are set before SelectedIndex
                // changes, so the handler neither prompts nor enables saving for the new name.
                this.NewSysName = fb.InputText;
                this.SysSaveF = true;
                this.cboAllSystem.Items.Add(fb.InputText);
                // Raises SelectedIndexChanged, which builds the right tree for this name and
                // rebuilds the left tree.
                this.cboAllSystem.SelectedIndex = this.cboAllSystem.Items.IndexOf(fb.InputText);
                // Marked unsaved and new only after the switch, so leaving this name without
                // adding nodes prompts and then removes it.
                this.SysSaveF = false;
                this.NewSysF = true;
                fb.Dispose();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        //システム名を付けて保存
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Save As Click");
                string errmsg;

                FormInputBox fb = new FormInputBox("Save As", "Input a new name for the configuration being edited.");
                fb.ShowDialog(this);

                if (fb.DialogResult != DialogResult.OK)
                    return;

                // Names are matched exactly against the combo box entries; an existing name is
                // refused before anything is stored.
                if (this.cboAllSystem.Items.IndexOf(fb.InputText) != -1)
                {
                    MessageBox.Show("The name (" + fb.InputText + ")has already been registered. ", "Repetition of system name Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //システム定義の登録
                string OldSys = this.cboAllSystem.Text;
                ZalroDex.Viewer.Common.CSystemData vSystem = new CSystemData();
                vSystem.SystemName = fb.InputText;
                vSystem.Note = "";
                // Registers the new name first; if this fails, the list and the tree stay as they
                // were.
                if (AppMsg.ReturnMsg(this.VFnc.SetSystem(vSystem), out errmsg) != VirtResult.SUCCESS)
                {
                    MessageBox.Show(errmsg, "Save As Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // A name made by New that was never saved is replaced by the new one rather than
                // kept beside it.
                if (this.NewSysF == true)
                {
                    this.cboAllSystem.Items.Remove(OldSys);
                }
                // Added before the tree is saved, so if SaveTree fails the new name is registered
                // and listed while the edits still count as unsaved.
                this.cboAllSystem.Items.Add(fb.InputText);

                // Stores the right tree under the new name; the old name's stored tree is left as
                // it was.
                if (AppMsg.ReturnMsg(FormMain.ViewCom.SaveTree(this.treeSelectedSystem, fb.InputText), out errmsg) != VirtResult.SUCCESS)
                {
                    MessageBox.Show(errmsg, "Save As Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //保存状態にします。
                this.SysSaveF = true;
                // Both flags are cleared together so the switch below neither prompts nor removes
                // an entry.
                this.NewSysF = false;

                //ボタンの設定
                this.btnConfigList.Enabled = true;
                this.btnConfigView.Enabled = true;
                // Cleared before the selection changes, so SelectedIndexChanged enables Save, Save
                // As and both config buttons.
                this.NewSysName = "";
                // Selecting the new name rebuilds the right tree from what was just saved.
                this.cboAllSystem.SelectedItem = fb.InputText;
                fb.Dispose();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                MessageBox.Show("FAILURE", "Save As Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //コンフィグ一覧のボタンクリック処理
        private void btnConfigList_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Config List Click");

                // Sets a view number shared through ViewCom before the window opens.
                ZalroDex.Planning.UserForm.FormMain.ViewCom.ViewformNo = "01";
                if (this.formProfile == null || this.formProfile.IsDisposed)
                {
                    // Built with the name selected at that moment; a reused window keeps the name
                    // it was first built with.
                    this.formProfile = new FormProfile(this.cboAllSystem.Text);
                }
                // Shows the same instance each time, creating it again only after it has been
                // disposed.
                this.formProfile.Show();
                this.formProfile.Select();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }

        //すべてのシステムにチェックを入れる事ができます。
        private void treeAllSystem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // AllCheck runs first, and then the button state is read from the whole tree.
                FormMain.ViewCom.AllCheck(e);

                //ボタンの設定
                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeAllSystem))
                {
                    // Adding needs a target system, so Add stays off while no name is selected,
                    // even with nodes checked.
                    if (this.cboAllSystem.Text != "")
                    {
                        this.btnAdd.Enabled = true;
                    }
                }
                else
                {
                    // With no node checked on the left there is nothing to add.
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }

        //選択済みシステムのすべてにチェックを入れることができます
        private void treeSelectedSystem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The right tree works like the left one, and its checks enable Remove.
                FormMain.ViewCom.AllCheck(e);

                //ボタンの設定
                if (FormMain.ViewCom.TreeCheckON_OFF(this.treeSelectedSystem))
                {
                    // Remove is enabled only while a system name is selected.
                    if (this.cboAllSystem.Text != "")
                    {
                        this.btnDel.Enabled = true;
                    }
                }
                else
                {
                    // With no node checked on the right there is nothing to remove.
                    this.btnDel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }

        //閉じるをクリック
        private void btnClose_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Close Click");
            // Close raises FormClosing, where any pending edits are confirmed.
            this.Close();
        }

        //画面を閉じるときの処理
        private void FormSystemEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //システム編集画面を閉じます

            //保存がされていない場合は警告を出します。
            if (this.SysSaveF == false)
            {
                DialogResult Result;
                // Cancelling the discard prompt keeps the form open through e.Cancel.
                Result = MessageBox.Show("Discarding the configuration being edited?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (Result == DialogResult.Cancel)
                    e.Cancel = true;
            }

            // Setting closed under the same lock as GetDataFinush means any load finish still
            // pending skips its UI work.
            lock (this.closedLock)
            {
                try
                {
                    // Set even when e.Cancel was just set to true.
                    this.closed = true;
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }
            }

            // Tells the owner to refresh; LparConf refreshes the server settings combo box, and
            // any other caller reinitializes the viewer.
            if (this.OpenType == eOpenType.LparConf)
            {
                // サーバー設定画面のシステムコンポボックスの更新
                ZalroDex.Planning.UserForm.FormMain f = this.Owner as ZalroDex.Planning.UserForm.FormMain;
                // Nothing is refreshed when there is no owner or the owner is not FormMain.
                if(f==null)
                   return;
                
                f.RefLparConf();
            }
            else
            {
                ZalroDex.Planning.UserForm.FormMain f = this.Owner as ZalroDex.Planning.UserForm.FormMain;
                // Nothing is refreshed unless the owner is FormMain.
                if (f == null)
                    return;
                
               f.InitializeViewer();
            }
        }

        //コンフィグ描写画面表示ボタン処理
        private void btnConfigView_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Config View Click");
                // Sets the view number shared through ViewCom before the viewer is built.
                ZalroDex.Planning.UserForm.FormMain.ViewCom.ViewformNo = "00";
                // Only one viewer is kept in createobj.FormViewer_S. An open one is either closed
                // and replaced, or brought forward with nothing new opened.
                if (createobj.FormViewer_S != null && !createobj.FormViewer_S.IsDisposed)
                {
                    DialogResult rec;
                    rec = MessageBox.Show("Are you sure to close the current window and open a new window?", "Confirmation", MessageBoxButtons.OKCancel);
                    if (rec == DialogResult.OK)
                        createobj.FormViewer_S.Close();
                    else
                    {
                        createobj.FormViewer_S.Activate();
                        return;
                    }
                }

                ViewerInfo.CUser userinfo = new ViewerInfo.CUser();
                // Builds the local data and user info for the selected system; the viewer is then
                // created with both.
                FormMain.ViewCom.CreateLocalDataSys(this.cboAllSystem.Text, out userinfo);
                FormViewer frmViewer = new FormViewer(this.cboAllSystem.Text, createobj, "00", userinfo);
                // Stored before showing, so the next click finds this viewer and asks before
                // replacing it.
                createobj.FormViewer_S = frmViewer;
                frmViewer.Show();
                frmViewer.Select();
                // Shows, selects and activates the new viewer so it comes to the front.
                createobj.FormViewer_S.Activate();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
    }
}
