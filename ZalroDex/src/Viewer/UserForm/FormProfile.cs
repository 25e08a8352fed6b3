/*
 * Shows one system as a checkable tree of chassis and HVM nodes beside a grid with one row per
 * HVM, plus option boxes that decide what the Show List and Export windows receive. RefreshProfile
 * builds the tree and loads the system's configuration into ConfigList on a worker thread.
 * RefreshProfile_End then moves back to the UI thread, fills the grid and checks the BladeServer
 * root. After that, tree checks flow through TreeGridSync into row visibility, and grid clicks and
 * tree selections find each other through the hidden HVM object ID column. Option boxes keep one
 * bit mask per display type in CheckTypeList, and closed with closedLock stops late UI work once
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Viewer.Function;
using ZalroDex.Properties;
using System.Threading;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Planning.UserForm;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Viewer.UserForm
{
    public partial class FormProfile : Form
    {
        #region "ヘッダ部定数"
        /// <summary>
        /// Each constant is used as both the column name and its header text, so cells are always
        /// looked up by these strings. The first three columns (ChaObjID, HVMObjID, SortID) are
        /// hidden and hold IDs and the default sort key.
        /// </summary>
        private string C_ChaObjID = "ChaObjID";
        private string C_HVMObjID = "HVMObjID";
        private string C_SortID = "SortID";
        private string C_Chassis = "Chassis Serial No.";
        private string C_ChassisID = "Chassis ID";
        private string C_Location = "Partition No.";
        private string C_HVMID = "HVM ID";
        private string C_HVMIP = "HVM IP Address";
        private string C_LicenseType = "HVM Model";
        private string C_ValidThru = "Valid Through";
        private string C_LastUpdate = "Entry Date";
        #endregion
        /// <summary>
        /// 表示対象システム
        /// </summary>
        private string Sys = "";
        /// <summary>
        /// 表示対象システムのConfig情報
        /// </summary>
        private CSystemConfigAll ConfigList = new CSystemConfigAll();
        /// <summary>
        /// ツリーコントロールのチェック項目リスト名前解決用
        /// </summary>
        List<string> TreeCheckedList = new List<string>();
        /// <summary>
        /// 表示項目ごと、オプションごとのステータス保持用
        /// </summary>
        List<int> CheckTypeList = new List<int>();
        /// <summary>
        /// Re-entry guard for TreeGridSync. The Checked assignments made during a sync raise
        /// AfterCheck again, and this flag makes those nested calls return at once.
        /// </summary>
        private bool chekkuchuu;
        /// <summary>
        /// Set by FormClosing inside closedLock, and read by RefreshProfile_End to drop work that
        /// arrives after the form starts closing.
        /// </summary>
        private bool closed;
        /// <summary>
        /// Lock shared by FormClosing and the UI-thread body of RefreshProfile_End, so the closed
        /// flag and the grid update are handled under the same lock.
        /// </summary>
        object closedLock = new object();
        /// <summary>
        /// The thread started by RefreshProfile that fills ConfigList; FormClosing hands it to
        /// VirtLib.ThreadSafeAbort.
        /// </summary>
        System.Threading.Thread worker;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="system">表示対象システム</param>
        public FormProfile(string system)
        {
            // Sys is stored before InitializeComponent so the Load handler and RefreshProfile can
            // read it later.
            Sys = system;
            InitializeComponent();

            // Icons are added under string keys into the list that is given to treeView1 below,
            // before RefreshProfile builds any tree nodes.
            imageListSystemIcons.Images.Add("SystemIcon", Resources.GroupICO);
            imageListSystemIcons.Images.Add("BSUnknownIcon", SystemIcons.Question);
            imageListSystemIcons.Images.Add("BS1000Icon", Resources.chassis_n);
            imageListSystemIcons.Images.Add("BS2000Icon", Resources.BS2000ICO);
            imageListSystemIcons.Images.Add("BS320Icon", Resources.BS320ICO);
            imageListSystemIcons.Images.Add("BS500Icon", (Image)Resources.bs500);
            imageListSystemIcons.Images.Add("BS2500Icon", Resources.bs2500);
            imageListSystemIcons.Images.Add("HVMIcon", Resources.mlpfagent_n);
            imageListSystemIcons.Images.Add("HVMERRIcon", Resources.mlpfagent_a);
            treeView1.ImageList = imageListSystemIcons;
        }
        /// <summary>
        /// グリッドの行をクリックしたとき、対応するノードを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVirtageProfile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The tree and the grid are only linked once ConfigList holds at least one
                // chassis. Before loading finishes, or after an empty load, the click is ignored.
                if (ConfigList.ListChassis.Count == 0)
                {
                    return;
                }

                // A click on the column header row gives RowIndex -1, so only clicks on data rows
                // look up a node.
                if (e.RowIndex >= 0)
                {
                    // The hidden HVM object ID of the clicked row is matched exactly against node
                    // names in NodeSelect. Selecting that node raises AfterSelect, which then
                    // reselects the matching grid rows.
                    string objID = dgvVirtageProfile.Rows[e.RowIndex].Cells[C_HVMObjID].Value.ToString();
                    NodeSelect(treeView1, objID);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// プロファイル情報更新時に、データグリッドビュー作成
        /// </summary>
        public void MakeProfileColumn()
        {
            try
            {
                // Eleven columns are added, in this order. The three ID and sort columns are
                // hidden at once, and the other eight are visible. RefreshProfile_End calls this
                // only after ClearProfileColumn and only when data exists.
                dgvVirtageProfile.Columns.Add(C_ChaObjID, C_ChaObjID);
                dgvVirtageProfile.Columns[C_ChaObjID].Visible = false;
                dgvVirtageProfile.Columns.Add(C_HVMObjID, C_HVMObjID);
                dgvVirtageProfile.Columns[C_HVMObjID].Visible = false;
                dgvVirtageProfile.Columns.Add(C_SortID, C_SortID);
                dgvVirtageProfile.Columns[C_SortID].Visible = false;
                dgvVirtageProfile.Columns.Add(C_ChassisID, C_ChassisID);
                dgvVirtageProfile.Columns.Add(C_Chassis, C_Chassis);
                dgvVirtageProfile.Columns.Add(C_Location, C_Location);
                dgvVirtageProfile.Columns.Add(C_HVMID, C_HVMID);
                dgvVirtageProfile.Columns.Add(C_HVMIP, C_HVMIP);
                dgvVirtageProfile.Columns.Add(C_LicenseType, C_LicenseType);
                dgvVirtageProfile.Columns.Add(C_ValidThru, C_ValidThru);
                dgvVirtageProfile.Columns.Add(C_LastUpdate, C_LastUpdate);

                // Every column, hidden ones included, sizes itself to fit all its cells, headers
                // as well as data.
                foreach (DataGridViewColumn c in dgvVirtageProfile.Columns)
                {
                    c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// プロファイル情報を別スレッドで取得し、表示を更新
        /// </summary>
        public void RefreshProfile()
        {
            try
            {
                // The grid stays hidden and its columns, rows and user edits stay locked until
                // RefreshProfile_End fills it and shows it again.
                dgvVirtageProfile.Visible = false;
                dgvVirtageProfile.AllowUserToAddRows = false;
                dgvVirtageProfile.AllowUserToDeleteRows = false;
                dgvVirtageProfile.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dgvVirtageProfile.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvVirtageProfile.AllowUserToOrderColumns = true;

                // The tree is built on the UI thread for Sys before the worker starts. As a result
                // the tree already exists when RefreshProfile_End looks for the BladeServer node.
                FormMain.ViewCom.CreateTree(treeView1, Sys, CreateTreeFlags.UpdateFail);

                VirtViewerFunction VFnc = new VirtViewerFunction();

                // The tree, the option area and the grid panel are disabled, and Export is turned
                // off, while ConfigList is being replaced on another thread. RefreshProfile_End
                // turns them back on unless the form has closed.
                splitContainer1.Panel1.Enabled = false;
                splitContainer2.Panel1.Enabled = false;
                splitContainer3.Panel1.Enabled = false;
                btnExport.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                lblStatus.Visible = true;
                lblStatus.Text = "Loading Configuration. Please wait for a few minutes.";
                prgStatusBar.Visible = true;
                // A marquee-style bar only animates, so these range values are just starting
                // settings and are not updated as progress.
                prgStatusBar.Minimum = 0;
                prgStatusBar.Maximum = 100;
                prgStatusBar.Value = 0;

                // The worker writes the loaded configuration straight into the ConfigList field
                // through the out argument. RefreshProfile_End runs in finally, so the UI is
                // restored whether or not the load throws.
                worker = new System.Threading.Thread(() =>
                {
                    try
                    {
                        VFnc.GetSystemConfigAll(Sys, out ConfigList);
                    }
                    catch (Exception ex)
                    {
                        VirtLog.ExceptionTrace(ex);
                    }
                    finally
                    {
                        try
                        {
                            RefreshProfile_End();
                        }
                        catch (Exception ex)
                        {
                            VirtLog.ExceptionTrace(ex);
                        }
                    }
                });
                // The thread name combines the form name, the call name and the system, which
                // helps tell threads apart in logs or a debugger.
                worker.Name = this.Name + "GetSystemConfigAll:" + Sys;
                // As a background thread, the worker does not keep the process alive after the
                // foreground threads end.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (Exception ex)
            {
                // Failures while setting up the load, including building the tree, are logged,
                // shown to the user, and the wait cursor is reset.
                VirtLog.ExceptionTrace(ex);
                MessageBox.Show(ex.Message, "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// プロファイル情報取得完了後の表示処理
        /// </summary>
        public void RefreshProfile_End()
        {
            try
            {
                // When this runs on the worker thread, it returns early if the form is closed or
                // disposed. Otherwise Invoke runs this same method on the UI thread and the worker
                // waits for it to finish.
                if (this.InvokeRequired)
                {
                    if (closed)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    this.Invoke(new ZalroDex.Common.UserForm.deliOpeVoid(RefreshProfile_End));
                    return;
                }

                // The UI-thread part runs under closedLock, and closed and IsDisposed are checked
                // again, because the form may have started closing while the Invoke was waiting.
                lock (closedLock)
                {
                    if (closed)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }

                    try
                    {
                        // Existing columns are cleared first, so a refresh rebuilds the grid from
                        // nothing instead of adding duplicate columns.
                        FormMain.ViewCom.ClearProfileColumn(dgvVirtageProfile);

                        if (ConfigList.ListChassis.Count != 0)
                        {
                            MakeProfileColumn();

                            // Chassis are visited in ascending ID order, and HVMs in their list
                            // order. A chassis with no HVMs adds no row.
                            foreach (CChassisData cha in ConfigList.ListChassis.OrderBy(c => c.ID))
                            {
                                if (cha.ListHvm.Count != 0)
                                {
                                    foreach (CHvmData hvm in cha.ListHvm)
                                    {
                                        PrintProfile(cha, hvm);
                                    }
                                }
                            }

                            // Rows are ordered by the hidden SortID column (serial number followed
                            // by location). btnSort_Click uses the same column to restore this
                            // order.
                            dgvVirtageProfile.Sort(dgvVirtageProfile.Columns[C_SortID], ListSortDirection.Ascending);

                            // Checking the BladeServer root raises AfterCheck. Because ConfigList
                            // now has chassis, TreeGridSync checks every node under the root,
                            // shows every row, and the button states are updated.
                            TreeNode bs = FormMain.ViewCom.FindNodeByNodeName(treeView1, "BladeServer");
                            bs.Checked = true;
                        }
                        else
                        {
                            // With no chassis loaded, a single unnamed column holds one
                            // placeholder row, and Sort Reset is disabled because there is nothing
                            // to sort.
                            dgvVirtageProfile.Columns.Add(" ", " ");
                            dgvVirtageProfile.Rows.Add();
                            dgvVirtageProfile.Rows[0].Cells[0].Value = "Data Not Found";
                            btnSort.Enabled = false;
                        }

                        dgvVirtageProfile.Visible = true;
                        // Clears the default selection the grid makes when it is shown, so no row
                        // looks selected until the user picks a tree node or a row.
                        dgvVirtageProfile.ClearSelection();
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported only while the form is open, which avoids a message
                        // box for a window that is closing.
                        if (!closed)
                        {
                            VirtLog.ExceptionTrace(ex);
                            MessageBox.Show(ex.Message, "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    finally
                    {
                        // Puts back everything RefreshProfile disabled or showed: cursor, status
                        // label, progress bar and the three panels. Activate also brings the
                        // window to the front once loading ends.
                        if (!closed)
                        {
                            this.Cursor = Cursors.Default;
                            lblStatus.Visible = false;
                            lblStatus.Text = "  ";
                            prgStatusBar.Visible = false;
                            Activate();
                            splitContainer1.Panel1.Enabled = true;
                            splitContainer2.Panel1.Enabled = true;
                            splitContainer3.Panel1.Enabled = true;
                            btnExport.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised after closing began, for example from Invoke on a disposed
                // form, are not logged.
                if (!closed)
                {
                    VirtLog.ExceptionTrace(ex);
                }
            }
        }
        /// <summary>
        /// HVM情報をグリッドに1行追加
        /// </summary>
        /// <param name="c">シャーシ情報</param>
        /// <param name="h">HVM情報</param>
        public void PrintProfile(CChassisData c, CHvmData h)
        {
            try
            {
                // Rows.Add() returns the new row's index, which is used to get the row so its
                // cells can be filled by column name.
                DataGridViewRow row = dgvVirtageProfile.Rows[dgvVirtageProfile.Rows.Add()];
                row.Cells[C_ChaObjID].Value = c.ID;
                row.Cells[C_HVMObjID].Value = h.ID;
                // The sort key is the chassis serial number joined directly to the HVM location.
                // For example, serial "A1" and location "3" give "A13". Rows of the same chassis
                // therefore group together when sorted.
                row.Cells[C_SortID].Value = string.Concat(c.SerialNo, h.Location);
                row.Cells[C_Chassis].Value = c.SerialNo;
                row.Cells[C_ChassisID].Value = c.ChassisID;
                row.Cells[C_Location].Value = h.Location;
                row.Cells[C_HVMID].Value = h.HvmID;
                row.Cells[C_HVMIP].Value = h.HvmIP;
                row.Cells[C_LicenseType].Value = h.LicenseType;
                row.Cells[C_ValidThru].Value = h.ValidThru;
                row.Cells[C_LastUpdate].Value = h.UpdateTime;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// 指定の文字列を持つノード選択
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="key"></param>
        public void NodeSelect(TreeView tv, string key)
        {
            try
            {
                // The whole tree is first flattened into a pre-order list: each root, then its
                // descendants depth first. The first node whose Name equals key exactly is then
                // selected.
                List<TreeNode> AllNodes = new List<TreeNode>();

                foreach (TreeNode node in tv.Nodes)
                {
                    AllNodes.Add(node);

                    GetChileNodes(node, ref AllNodes);
                }

                foreach (TreeNode tn in AllNodes)
                {
                    if (tn.Name == key)
                    {
                        // Setting SelectedNode raises AfterSelect, which selects the matching grid
                        // rows. Focus moves the keyboard focus to the tree so the selection shows
                        // as active.
                        tv.SelectedNode = tn;
                        tv.Focus();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールを使用して子ノード一覧取得
        /// </summary>
        /// <param name="target">起点ノード</param>
        /// <param name="list">参照渡しにより出力</param>
        public void GetChileNodes(TreeNode target, ref List<TreeNode> list)
        {
            try
            {
                // GetNodeCount(true) counts all descendants, so a leaf node adds nothing and ends
                // this branch.
                if (target.GetNodeCount(true) < 1)
                {
                    return;
                }

                // Children are appended in order, each followed by its own subtree, so list stays
                // in pre-order (parent before its descendants).
                foreach (TreeNode tn in target.Nodes)
                {
                    list.Add(tn);

                    GetChileNodes(tn, ref list);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールにてノード変更が発生したとき、選択中のノードに一致する項目がある行を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode bNode = e.Node;

                if (bNode == null)
                {
                    return;
                }


                // Any earlier selection is cleared first, so only rows for the new node end up
                // selected.
                dgvVirtageProfile.ClearSelection();

                if (ConfigList.ListChassis.Count == 0)
                {
                    // Without loaded data the grid holds at most the placeholder row, which has no
                    // HVM ID column to search.
                    return;
                }

                //firstdisplay
                if (dgvVirtageProfile.Rows[dgvVirtageProfile.Rows.Count - 1].Cells[C_HVMID].Displayed)
                {
                    // When the last row is already on screen, it becomes the current cell first.
                    // Setting CurrentCell scrolls the grid to that cell.
                    dgvVirtageProfile.CurrentCell = dgvVirtageProfile.Rows[dgvVirtageProfile.Rows.Count - 1].Cells[C_HVMID];
                }

                // The first row whose hidden HVM object ID contains the node name becomes current,
                // which scrolls the grid to it. The search stops early if that row's HVM ID cell
                // is not displayed, for example when the row is hidden.
                foreach (DataGridViewRow dr in dgvVirtageProfile.Rows)
                {
                    // The match uses Contains (substring) rather than equality, unlike NodeSelect.
                    // A chassis or root node name therefore matches only if it appears inside an
                    // HVM object ID.
                    if (dr.Cells[C_HVMObjID].Value.ToString().Contains(bNode.Name))
                    {
                        if (!dr.Cells[C_HVMID].Displayed)
                        {
                            break;
                        }

                        dgvVirtageProfile.CurrentCell = dr.Cells[C_HVMID];
                        break;

                    }
                }


                // Every matching row is selected, not only the first. A node whose name appears in
                // several IDs selects all of those rows.
                foreach (DataGridViewRow dr in dgvVirtageProfile.Rows)
                {
                    if (dr.Cells[C_HVMObjID].Value.ToString().Contains(bNode.Name))
                    {

                        dr.Selected = true;


                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールにおいて配下の子ノードすべてのCHECKを設定
        /// </summary>
        /// <param name="oya">起点ノード</param>
        private void ChildAllCheck(TreeNode oya, bool Check)
        {
            try
            {
                // Sets every descendant, at any depth, to the given state. Each assignment raises
                // AfterCheck, which returns early while the chekkuchuu guard is set.
                foreach (TreeNode tn in oya.Nodes)
                {
                    tn.Checked = Check;

                    ChildAllCheck(tn, Check);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールにおいて親ノードCHECKを親に向かっていき、コントロール内の整合性を取る
        /// </summary>
        /// <param name="ko">上向き起点ノード</param>
        private void ClearCheckWithParent(TreeNode ko)
        {
            //自分もきる
            try
            {

                // The walk climbs from ko up to the BladeServer node. It recurses to the parent
                // before unchecking ko, so ancestors are unchecked from the top down and ko is
                // unchecked last.
                TreeNode parentNode = FormMain.ViewCom.FindNodeByNodeName(ko.TreeView, "BladeServer");

                if (ko != parentNode)
                {
                    ClearCheckWithParent(ko.Parent);
                }

                ko.Checked = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールにおいて子ノードをみて、親ノードのチェック状態を更新
        /// </summary>
        /// <param name="oya">起点親ノード</param>
        /// <returns>親がチェックされているか否か</returns>
        private bool TreeCheckSync(TreeNode oya)
        {
            try
            {

                // The result starts as true and is ANDed with each child's state. A node with no
                // children therefore ends up checked. Example: a chassis with HVMs A checked and B
                // unchecked becomes unchecked, and so does every ancestor above it.
                bool ChildAndCheck = true;

                foreach (TreeNode tn in oya.Nodes)
                {
                    // A child that has children is synced first, so its own Checked value reflects
                    // its leaves before it is ANDed in here.
                    if (tn.Nodes.Count != 0)
                    {
                        ChildAndCheck &= TreeCheckSync(tn);
                    }

                    ChildAndCheck &= tn.Checked;
                }

                // The node's Checked value is written here, and the same value is returned to the
                // caller.
                oya.Checked = ChildAndCheck;

                return ChildAndCheck;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return false;
            }
        }
        /// <summary>
        /// 渡されたノード配下の末端ノードのチェック状態を、グリッド行の表示に反映
        /// </summary>
        /// <param name="oya"></param>
        private void GridSync(TreeNode oya)
        {
            try
            {
                // Only leaf nodes (no children) change the grid. Inner nodes are walked for their
                // leaves, so a chassis or root node never shows or hides rows directly.
                foreach (TreeNode tn in oya.Nodes)
                {
                    if (tn.Nodes.Count != 0)
                    {
                        GridSync(tn);
                    }

                    if (tn.Nodes.Count == 0)
                    {
                        gridSelect(tn.Name, tn.Checked);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// 起点ノードとグリッド状態のシンクロを取る
        /// </summary>
        /// <param name="ObjID">起点ノードID</param>
        private void gridSelect(string ObjID)
        {
            try
            {
                // Selects every row whose hidden HVM object ID contains ObjID; rows that do not
                // match keep their current selection state.
                foreach (DataGridViewRow dr in dgvVirtageProfile.Rows)
                {
                    if (dr.Cells[C_HVMObjID].Value.ToString().Contains(ObjID))
                    {

                        dr.Selected = true;

                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// 起点ノードとグリッド状態のシンクロを取る
        /// </summary>
        /// <param name="ObjID">起点ノードID</param>
        private void gridSelect(string ObjID, bool visible)
        {
            try
            {
                // Each row whose HVM object ID contains ObjID is shown or hidden to match the
                // given flag. Rows that do not match are left as they are.
                for (int i = 0; i < dgvVirtageProfile.Rows.Count; i++)
                {
                    if (dgvVirtageProfile.Rows[i].Cells[C_HVMObjID].Value.ToString().Contains(ObjID))
                    {

                        dgvVirtageProfile.Rows[i].Visible = visible;

                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーコントロールのチェックにより全二重でHit確認を行い、グリッドにチェックをするプロセス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Checks made before data is loaded, such as while CreateTree builds the tree, are
                // ignored because the grid has no HVM rows yet.
                if (ConfigList.ListChassis.Count == 0)
                {
                    return;
                }


                TreeNode baseNode = e.Node;
                if (baseNode == null)
                {
                    return;
                }


                TreeGridSync(baseNode);

                // When every row is hidden (or the grid is empty), Show List, Sort Reset and
                // Export are disabled. Otherwise ShowListAllOFF decides Show List and Export, and
                // Sort Reset is enabled.
                if (GridHideRowCheck(dgvVirtageProfile))
                {
                    btnShowListALL.Enabled = false;
                    btnSort.Enabled = false;
                    btnExport.Enabled = false;
                }
                else
                {
                    ShowListAllOFF();
                    btnSort.Enabled = true;
                    btnExport.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// ツリーからグリッドへ処理が波及し、グリッドからツリーへ処理が再度波及します
        /// 再度呼び出される可能性のある関数に防止のため、一時フラグを立てる
        /// </summary>
        /// <param name="baseNode">起点ノード</param>
        private void TreeGridSync(TreeNode baseNode)
        {
            try
            {
                // The node name is logged before the guard check, so nested AfterCheck events
                // raised during a sync are logged as well.
                VirtLog.Trace(LogType.Ope, LogLevel.Debug, "TreeGridSync baseNode:" + baseNode.Name);
                if (chekkuchuu)
                {
                    return;
                }

                // While the flag is set, the AfterCheck events raised by the assignments below
                // skip this method. Only the outermost call walks the tree and updates the grid.
                chekkuchuu = true;

                TreeView tv = baseNode.TreeView;

                // Selection is cleared because rows are about to be hidden or shown. Later
                // selections come from AfterSelect.
                dgvVirtageProfile.ClearSelection();

                // The changed node's state is pushed down to its whole subtree first. Then the
                // parent states are rebuilt from the root, so they agree with their leaves.
                ChildAllCheck(baseNode, baseNode.Checked);
                
                TreeNode bs = FormMain.ViewCom.FindNodeByNodeName(tv, "BladeServer");

                // TreeCheckSync already writes bs.Checked, so this assignment stores the same
                // value the walk produced.
                bs.Checked = TreeCheckSync(bs);

                // Once the tree states are consistent, every leaf's checked state becomes its
                // rows' visibility.
                GridSync(bs);

                chekkuchuu = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// チェックされているノード一覧の作成
        /// </summary>
        /// <param name="target"></param>
        /// <param name="checkedList"></param>
        private void CreateChekedNodeList(TreeNode target, ref List<string> checkedList)
        {
            try
            {
                // Only descendants are collected; the start node's own name is never added.
                if (target.GetNodeCount(true) < 1)
                {
                    return;
                }

                foreach (TreeNode tn in target.Nodes)
                {
                    // Checked nodes are listed at every depth, in pre-order. Example: chassis A
                    // checked with HVMs a1 and a2 checked gives [A, a1, a2].
                    if (tn.Checked)
                    {
                        checkedList.Add(tn.Name);
                    }

                    CreateChekedNodeList(tn, ref checkedList);

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// 一致しているチェックの項目がある場所を探すノード一覧の作成
        /// </summary>
        /// <param name="target"></param>
        /// <param name="checkedList"></param>
        private void SameChekNode(TreeNode target, List<string> checkedList)
        {
            try
            {
                if (target.GetNodeCount(true) < 1)
                {
                    return;
                }

                foreach (TreeNode tn in target.Nodes)
                {
                    // Every descendant whose name appears in checkedList is checked. Each
                    // assignment raises AfterCheck, unlike a pass that only reads states.
                    foreach (string Name in checkedList)
                    {
                        if (tn.Name == Name)
                        {
                            tn.Checked = true;
                        }
                    }
                    
                    SameChekNode(tn, checkedList);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// 発見されたチェックボックスの状態から、ビット情報を取得
        /// </summary>
        /// <param name="ExpType_out"></param>
        private void CheckBoxList(out int ExpType_out)
        {
            try
            {
                // Builds a bit mask from the boxes: ALL=1, the first option=2, the second=4, the
                // third=8, the fourth=16. Example: ALL, the first and the second checked give
                // 1+2+4 = 7.
                ExpType_out = 0;

                if (chkALL.Checked)
                {
                    ExpType_out += 1;
                }

                if (chkExpNo1.Checked)
                {
                    ExpType_out += 2;
                }

                if (chkExpNo2.Checked)
                {
                    ExpType_out += 4;
                }
                
                if (chkExpNo3.Checked)
                {
                    ExpType_out += 8;
                
                }
                if (chkExpNo4.Checked)
                {
                    ExpType_out += 16;
                }
            }
            catch (Exception ex)
            {
                ExpType_out = 0;
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Takes no action, so no check change is ever cancelled.
        /// </summary>
        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }
        /// <summary>
        /// グループボックスコントロールにチェックがついているか確認
        /// </summary>
        /// <param name="SelectGroup">起点となるグループボックス</param>
        /// <returns></returns>
        private bool AllCheckGroup(GroupBox SelectGroup)
        {
            try
            {
                // Only the group box's direct children are examined, and only controls whose exact
                // type is CheckBox. Boxes placed inside a nested panel are not seen.
                foreach (Control con in SelectGroup.Controls)
                {

                    if (con.GetType() == typeof(CheckBox))
                    {
                        CheckBox c = (CheckBox)con;

                        if (c.Checked)
                        {
                            return true;
                        }
                    }

                }

                return false;

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return false;
            }


        }
        /// <summary>
        /// ソートリセットボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]SortReset Clik");

                // Restores the order set when the grid was filled, ascending by the hidden SortID
                // column, after the user has sorted by another column.
                dgvVirtageProfile.Sort(dgvVirtageProfile.Columns[C_SortID], ListSortDirection.Ascending);


            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// エクスポートボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {

            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Export Clik");
                
                // The checked-node list is rebuilt from the current tree on each click. It is
                // passed along with the per-type option masks, the system name and the loaded
                // configuration.
                TreeCheckedList.Clear();

                TreeNode bs = FormMain.ViewCom.FindNodeByNodeName(treeView1, "BladeServer");
                CreateChekedNodeList(bs, ref TreeCheckedList);

                FormExport frm = new FormExport(CheckTypeList, Sys, ConfigList, TreeCheckedList);
                // Show opens the export window without blocking, so this form stays usable while
                // it is open.
                frm.Show();
            }

            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// 条件にて絞った結果表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowListALL_Click(object sender, EventArgs e)
        {
            try
            {

                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Show List Clik");
                // Same checked-node list as Export. Show List also passes the selected display
                // type index and the option bit mask from CheckBoxList.
                TreeCheckedList.Clear();
                TreeNode bs = FormMain.ViewCom.FindNodeByNodeName(treeView1, "BladeServer");
                CreateChekedNodeList(bs, ref TreeCheckedList);

                int cbox;
                int TypeIndex;
                getTypeIndex(out TypeIndex);
                CheckBoxList(out cbox);
                
                // The last argument is passed as an empty string.
                FormProfileSelect frm = new FormProfileSelect(Sys, ConfigList, TypeIndex, TreeCheckedList, cbox, "");
                frm.Show();



            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// 選択中のコンボボックスインデックスを返す
        /// </summary>
        /// <param name="SelectType"></param>
        private void getTypeIndex(out int SelectType)
        {

            try
            {
                // Maps the combo text back to the index used by SetTypeCombo and CheckTypeList:
                // HVM 0, LPAR 1, IP 2, Firmware Version 3. Any other text falls back to 0.
                switch (cboType.Text)
                {
                    case "HVM":
                        SelectType = 0;
                        break;
                    case "LPAR":
                        SelectType = 1;
                        break;
                    case "IP":
                        SelectType = 2;
                        break;
                    case "Firmware Version":
                        SelectType = 3;
                        break;
                    default:
                        SelectType = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                SelectType = 0;
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Set while the combo change updates the option boxes, so chkALL_CheckedChanged stores its
        /// bit but does not cascade to the other boxes.
        /// </summary>
        private bool isChangingCboType;

        /// <summary>
        /// 表示項目コンボが切り替わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared in finally, so an exception during the switch cannot leave
                // chkALL's cascade turned off.
                isChangingCboType = true;
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]SelectedIndexChanged:" + cboType.Text);
                switch (cboType.Text)
                {
                    // HVM shows all four options enabled. The fourth box is relabelled "Physical
                    // CPU", replacing the "USB" text it has at design time.
                    case "HVM":
                        chkALL.Enabled = true;
                        chkExpNo1.Text = "Config";
                        chkExpNo1.Enabled = true;
                        chkExpNo2.Text = "Physical NIC";
                        chkExpNo2.Enabled = true;
                        chkExpNo3.Visible = true;
                        chkExpNo3.Text = "Physical HBA";
                        chkExpNo4.Visible = true;
                        chkExpNo4.Text = "Physical CPU";
                        chkExpNo4.Enabled = true;
                        ReflectCheckBox();
                        break;
                    // LPAR keeps four options but disables the fourth ("USB"). Its initial mask 15
                    // leaves that box's bit 16 off.
                    case "LPAR":
                        chkALL.Enabled = true;
                        chkExpNo1.Text = "Config";
                        chkExpNo1.Enabled = true;
                        chkExpNo2.Text = "Logical NIC";
                        chkExpNo2.Enabled = true;
                        chkExpNo3.Visible = true;
                        chkExpNo3.Text = "Logical HBA";
                        chkExpNo4.Visible = true;
                        chkExpNo4.Text = "USB";
                        chkExpNo4.Enabled = false;
                        ReflectCheckBox();
                        break;
                    // IP and Firmware Version disable ALL and the first two options and hide the
                    // last two. ShowListAllOFF also keeps Show List disabled for these two types.
                    case "IP":
                        chkALL.Enabled = false;
                        chkExpNo1.Text = "HVM";
                        chkExpNo1.Enabled = false;
                        chkExpNo2.Text = "LPAR";
                        chkExpNo2.Enabled = false;
                        chkExpNo3.Visible = false;
                        chkExpNo4.Visible = false;
                        ReflectCheckBox();
                        break;
                    case "Firmware Version":
                        chkALL.Enabled = false;
                        chkExpNo1.Text = "PCI";
                        chkExpNo1.Enabled = false;
                        chkExpNo2.Text = "Blade";
                        chkExpNo2.Enabled = false;
                        chkExpNo3.Visible = false;
                        chkExpNo4.Visible = false;
                        ReflectCheckBox();
                        break;
                        
                    // Unknown text changes nothing, so the boxes keep the labels and states of the
                    // previous type.
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
            finally
            {
                isChangingCboType = false;
            }

        }
        /// <summary>
        /// コントロールのチェック状態を保存
        /// </summary>
        /// <param name="Selectchkbox"></param>
        /// <param name="CheckOption"></param>
        private void CheckboxStateSave(CheckBox Selectchkbox, int CheckOption)
        {
            try
            {
                // The entry for the current combo index is updated one bit at a time. The bit is
                // added only if not already set, and removed only if set, so repeated events never
                // double-count. Example: 15 with the second option (4) unchecked becomes 11.
                if (Selectchkbox.Checked)
                {
                    if ((CheckTypeList[cboType.SelectedIndex] == 0) || (CheckTypeList[cboType.SelectedIndex] & CheckOption) != CheckOption)
                    {

                        CheckTypeList[cboType.SelectedIndex] += CheckOption;
                    }

                }
                if (!(Selectchkbox.Checked))
                {
                    if ((CheckTypeList[cboType.SelectedIndex] & CheckOption) == CheckOption)
                    {

                        CheckTypeList[cboType.SelectedIndex] -= CheckOption;

                    }

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// チェックボックスが表示時に現在のテーブルの数値を反映する
        /// </summary>
        private void ReflectCheckBox()
        {

            try
            {
                // Each visible box is checked or unchecked from its bit in the current type's
                // mask. Setting Checked raises that box's CheckedChanged, which saves the same bit
                // again and updates the Show List button.
                if (chkALL.Visible)
                {
                    // Example: the LPAR mask 15 has bits 1, 2, 4 and 8 set, so ALL and the first
                    // three options are checked and the fourth is unchecked.
                    if ((CheckTypeList[cboType.SelectedIndex] & 1) == 1)
                    {
                        chkALL.Checked = true;
                    }
                    else
                    {
                        chkALL.Checked = false;
                    }
                }
                if (chkExpNo1.Visible)
                {
                    if ((CheckTypeList[cboType.SelectedIndex] & 2) == 2)
                    {
                        chkExpNo1.Checked = true;
                    }
                    else
                    {
                        chkExpNo1.Checked = false;
                    }
                }
                if (chkExpNo2.Visible)
                {
                    if ((CheckTypeList[cboType.SelectedIndex] & 4) == 4)
                    {
                        chkExpNo2.Checked = true;
                    }
                    else
                    {
                        chkExpNo2.Checked = false;
                    }
                }
                // Hidden boxes are skipped, so for IP and Firmware Version the third and fourth
                // boxes keep their previous Checked state.
                if (chkExpNo3.Visible)
                {
                    if ((CheckTypeList[cboType.SelectedIndex] & 8) == 8)
                    {
                        chkExpNo3.Checked = true;
                    }
                    else
                    {
                        chkExpNo3.Checked = false;
                    }

                }
                if (chkExpNo4.Visible)
                {
                    if ((CheckTypeList[cboType.SelectedIndex] & 16) == 16)
                    {
                        chkExpNo4.Checked = true;
                    }
                    else
                    {
                        chkExpNo4.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// チェックが変更された時に、テーブル数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkExpNo1_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + chkExpNo1.Text + " CheckedChanged");
                // Bit 2 in the current type's mask belongs to this box. ShowListAllOFF then
                // re-evaluates whether Show List and Export can be enabled.
                CheckboxStateSave(chkExpNo1, 2);
                ShowListAllOFF();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// チェックが変更された時に、テーブル数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkExpNo2_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + chkExpNo2.Text + " CheckedChanged");
                // Bit 4 belongs to this box.
                CheckboxStateSave(chkExpNo2, 4);
                ShowListAllOFF();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// チェックが変更された時に、テーブル数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkExpNo3_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + chkExpNo3.Text + " CheckedChanged");
                // Bit 8 belongs to this box.
                CheckboxStateSave(chkExpNo3, 8);
                ShowListAllOFF();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// チェックが変更された時に、テーブル数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkExpNo4_CheckedChanged(object sender, EventArgs e)
        {

            try
            {

                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + chkExpNo4.Text + " CheckedChanged");
                // Bit 16 belongs to this box.
                CheckboxStateSave(chkExpNo4, 16);
                ShowListAllOFF();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// チェックが変更された時に、テーブル数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkALL_CheckedChanged(object sender, EventArgs e)
        {

            try
            {

                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + chkALL.Text + " CheckedChanged");
                // The ALL bit (1) is saved first in every case. The cascade below runs only when
                // the user changes ALL, not when a type change sets it.
                CheckboxStateSave(chkALL, 1);

                // During a type change, ReflectCheckBox sets each box from the stored mask by
                // itself. A cascade here would overwrite the other stored bits.
                if (isChangingCboType)
                {
                    return;
                }

                if (chkALL.Checked)
                {
                    // The first two options are always set. The last two are set only when visible
                    // and enabled, so a disabled LPAR "USB" box and the hidden IP/Firmware boxes
                    // keep their state. Each change saves its own bit through its handler.
                    chkExpNo1.Checked = true;
                    chkExpNo2.Checked = true;
                    if (chkExpNo3.Visible && chkExpNo3.Enabled)
                    {
                        chkExpNo3.Checked = true;
                    }
                    if (chkExpNo4.Visible && chkExpNo4.Enabled)
                    {
                        chkExpNo4.Checked = true;
                    }
                }
                else
                {
                    chkExpNo1.Checked = false;
                    chkExpNo2.Checked = false;
                    if (chkExpNo3.Visible && chkExpNo3.Enabled)
                    {
                        chkExpNo3.Checked = false;
                    }
                    if (chkExpNo4.Visible && chkExpNo4.Enabled)
                    {
                        chkExpNo4.Checked = false;
                    }

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Show List ボタンの状態処理
        /// </summary>
        private void ShowListAllOFF()
        {
            try
            {
                // Index 2 and 3 are IP and Firmware Version, which never enable Show List. Export
                // is left as it is for these types.
                if (cboType.SelectedIndex == 2 || cboType.SelectedIndex == 3)
                {
                    btnShowListALL.Enabled = false;
                    return;
                }

                // When every row is hidden, both Show List and Export are disabled. Otherwise
                // Export is enabled and Show List depends on the options.
                if (GridHideRowCheck(dgvVirtageProfile))
                {
                    btnShowListALL.Enabled = false;
                    btnExport.Enabled = false;
                    return;
                }
                else
                {
                    btnExport.Enabled = true;
                }

                // Show List needs at least one of the four option boxes checked; ALL by itself
                // does not count.
                if (!chkExpNo1.Checked && !chkExpNo2.Checked && !chkExpNo3.Checked && !chkExpNo4.Checked)
                {
                    btnShowListALL.Enabled = false;

                }
                else
                {
                    btnShowListALL.Enabled = true;

                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }

        }
        /// <summary>
        /// グリッドの全行が非表示になっているかの確認
        /// </summary>
        /// <param name="TargetGrid"></param>
        /// <returns></returns>
        private bool GridHideRowCheck(DataGridView TargetGrid)
        {
            int HiddenRowCount = 0;
            bool FlgB = false;
            try
            {

                foreach (DataGridViewRow dvr in TargetGrid.Rows)
                {
                    if (!dvr.Visible)
                    {
                        HiddenRowCount++;
                    }

                }

                // An empty grid also counts as all hidden, since 0 hidden rows equals 0 rows.
                if (HiddenRowCount == TargetGrid.Rows.Count)
                {
                    FlgB = true;
                }
                else
                {
                    FlgB = false;
                }
                return FlgB;
            }

            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return FlgB;
            }
        }
        /// <summary>
        /// カラム内容の強制ソート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVirtageProfile_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // IP addresses are compared as strings after VirtLib.MakeIpZeroExtend, and a null
                // cell compares as an empty string. Handled = true replaces the grid's default
                // comparison for this column.
                if (e.Column == dgvVirtageProfile.Columns[C_HVMIP])
                {
                    string bufA, bufB;

                    bufA = e.CellValue1 == null ? "" : VirtLib.MakeIpZeroExtend(e.CellValue1.ToString());
                    bufB = e.CellValue2 == null ? "" : VirtLib.MakeIpZeroExtend(e.CellValue2.ToString());

                    e.SortResult = bufA.CompareTo(bufB);
                    e.Handled = true;

                    return;

                }


                int test1, test2;

                // When either value is null, the event is left unhandled and the grid uses its
                // default comparison.
                if (e.CellValue1 == null)
                    return;
                if (e.CellValue2 == null)
                    return;

                // When both values parse as integers, they are compared by value. For example "9"
                // and "12" give 9 - 12 = -3, so 9 sorts first in ascending order. Any non-numeric
                // value falls back to the grid's default comparison.
                if (!int.TryParse(e.CellValue1.ToString(), out test1) || !int.TryParse(e.CellValue2.ToString(), out test2))
                {
                    e.Handled = false;
                }
                else
                {
                    e.SortResult = int.Parse(e.CellValue1.ToString()) - int.Parse(e.CellValue2.ToString());
                    e.Handled = true;

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 別スレッドととり行っている為、閉じられる場合、残処理を実施しない的な。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // closed is set under the same lock that RefreshProfile_End uses for its grid update,
            // so a result that comes back later is dropped instead of touching the closing form.
            lock (closedLock)
            {
                try
                {
                    closed = true;
                    // The thread sleeps for one millisecond before the worker is handed to
                    // VirtLib.ThreadSafeAbort.
                    System.Threading.Thread.Sleep(1);
                    VirtLib.ThreadSafeAbort(worker);
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }
            }
        }

        /// <summary>
        /// FormProfile Load処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormProfile_Load(object sender, EventArgs e)
        {
            // The title and the system label are set at load time, replacing the placeholder texts
            // from the designer.
            this.Text = "System Configuration List - Virtage Navigator";
            lblSys.Text = "System:" + Sys;
            // CheckTypeList must exist before SetTypeCombo. Setting the combo's index raises
            // SelectedIndexChanged, and ReflectCheckBox reads CheckTypeList[0].
            SetCheckTypeList();
            SetTypeCombo();
            // Only starts the background load; the splitter sizes below are set right away,
            // without waiting for the data.
            this.RefreshProfile();

            // The top pane is sized to end 15 pixels below the ALL box. At design sizes: 36 (group
            // top) + 65 (ALL bottom, 49 + 16) + 15 = 116.
            splitContainer2.SplitterDistance = groupBox2.Top + chkALL.Bottom + 15;
            // The bottom pane is sized to fit the Close button with equal space above and below
            // it. Example: height 421, button 30 high with 9 pixels below it, splitter 4 gives 421
            // - (30 + 18 + 4) = 369.
            splitContainer3.SplitterDistance = splitContainer3.Height - (btnClose.Height + ((splitContainer3.Panel2.Height - btnClose.Bottom) * 2) + splitContainer3.SplitterWidth);
        }
        /// <summary>
        /// 表示コンボボックスの設定
        /// </summary>
        private void SetTypeCombo()
        {
            // The item order defines the indexes used by getTypeIndex, ShowListAllOFF and
            // CheckTypeList.
            cboType.Items.Add("HVM");
            cboType.Items.Add("LPAR");
            cboType.Items.Add("IP");
            cboType.Items.Add("Firmware Version");
            // Selecting index 0 raises SelectedIndexChanged, which sets up the boxes for HVM and
            // checks all of them from the mask 31.
            cboType.SelectedIndex = 0;
        }
        /// <summary>
        /// チェックタイプリストの作成
        /// </summary>
        /// <remarks>
        /// 各コンボボックスに対応したオプションチェックの状態を保存しておくリストの作成
        /// HVMは31、LPARは15、IP・Firmwareは0で初期化
        /// </remarks>
        private void SetCheckTypeList()
        {
            try
            {
                // One mask per combo entry, in combo order. HVM gets 31 (1+2+4+8+16, all five
                // bits), LPAR gets 15 (bit 16 off), and IP and Firmware Version get 0.
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0: //HVM

                            CheckTypeList.Add(31);
                            break;
                        case 1: //LPAR
                            CheckTypeList.Add(15);
                            break;
                        case 2: //IP
                        case 3: //Fimware
                            CheckTypeList.Add(0);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Close処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Close Clik");
                // Close raises FormClosing, which sets closed and hands the worker thread to
                // VirtLib.ThreadSafeAbort.
                Close();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);

            }

        }
    }
}
