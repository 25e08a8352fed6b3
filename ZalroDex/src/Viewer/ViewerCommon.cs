/*
 * Backs the viewer screens with shared helpers. It reads and writes display settings as XML,
 * builds the BladeServer–chassis–HVM–LPAR tree from VFnc queries, keeps check boxes consistent,
 * saves the tree's IDs back as a system's objects, lists a selected object's fields in a grid and
 * builds the ViewerInfo.CUser model. Tree nodes carry the object ID in Name and the display text
 * in Text, which FindNodeByNodeName, SaveTree and SelectNodeDetails depend on. SetTreeViewIcon
 * supplies the image keys that CreateTree assigns. CreateLocalDataSys builds the model that
 * CreateLocalDataHvm later fills in for one HVM.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Viewer
{
    /// <summary>
    /// ビューワー共通処理（構成ツリー・詳細表示・ビューワー用ローカルデータ）
    /// </summary>
    public class ViewerCommon
    {
        #region 定数

        /// <summary>ビューワー表示設定ファイル</summary>
        public const string OUTFILE_PATH = "..\\RscData\\ViewerOutFile.xml";

        /// <summary>構成ツリーのルートノード名</summary>
        public const string ROOT_NODE_NAME = "BladeServer";

        #endregion

        #region メンバ

        /// <summary>ビューワー用仮想化サーバ情報クラス</summary>
        public VirtViewerFunction VFnc = new VirtViewerFunction();

        /// <summary>画面番号（"00":構成図, "01":構成一覧）</summary>
        public string ViewformNo = "00";

        /// <summary>ビューワー表示設定</summary>
        public ViewerInfo.ViewerOutFile OutFile = new ViewerInfo.ViewerOutFile();

        #endregion

        #region 値変換

        /// <summary>
        /// null を空文字に置き換える（null 以外はそのまま返す）
        /// </summary>
        public object CheckNullValue(object value)
        {
            // Lets callers call ToString on a reflected field value without a null check, as
            // SelectNodeDetails does; a non-null value passes through unchanged.
            if (value == null)
            {
                return "";
            }
            return value;
        }

        #endregion

        #region 表示設定ファイル

        /// <summary>
        /// 表示設定ファイルの読込（ファイルが無い・読めない場合は既定値）
        /// </summary>
        public VirtResult OutFileRead(string FilePath, out ViewerInfo.ViewerOutFile outFile)
        {
            // outFile is assigned first so every return path hands back a non-null object, holding
            // defaults whenever the file is missing or unreadable.
            outFile = new ViewerInfo.ViewerOutFile();
            try
            {
                string path = VirtLib.GetFullPathByExeDir(FilePath);
                // A missing file returns NOT_FOUND without logging and still leaves the defaults
                // in outFile.
                if (!File.Exists(path))
                {
                    return VirtResult.NOT_FOUND;
                }
                XmlSerializer xs = new XmlSerializer(typeof(ViewerInfo.ViewerOutFile));
                using (StreamReader sr = new StreamReader(path))
                {
                    outFile = (ViewerInfo.ViewerOutFile)xs.Deserialize(sr);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                // Replaces any partly built result, so a failed read returns a fresh default
                // object rather than partially deserialized settings.
                outFile = new ViewerInfo.ViewerOutFile();
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// 表示設定ファイルの保存
        /// </summary>
        public VirtResult OutFileSave(string FilePath, ViewerInfo.ViewerOutFile outFile)
        {
            try
            {
                string path = VirtLib.GetFullPathByExeDir(FilePath);
                string dir = Path.GetDirectoryName(path);
                // Creates the target folder if needed; the empty check covers paths whose
                // directory part can't be determined.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                XmlSerializer xs = new XmlSerializer(typeof(ViewerInfo.ViewerOutFile));
                // append is false, so an existing file is overwritten rather than extended.
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    xs.Serialize(sw, outFile);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        #endregion

        #region 構成ツリー

        /// <summary>
        /// ツリー用アイコンの設定
        /// </summary>
        public void SetTreeViewIcon(ImageList imgList, TreeView tree)
        {
            try
            {
                if (imgList == null)
                {
                    // A null list is replaced only locally; the new list survives the call only if
                    // a tree is given to hold it.
                    imgList = new ImageList();
                }
                // keys and colors are parallel arrays, so keys[i] is drawn in colors[i] and both
                // must keep the same length and order. These keys are the ones CreateTree and
                // AddUnregistration assign.
                string[] keys = { "SystemIcon", "ChassisIcon", "HVMIcon", "HVMERRIcon", "LPARIcon", "BSUnknownIcon" };
                Color[] colors = { Color.SteelBlue, Color.Gray, Color.SeaGreen, Color.Red, Color.LightSkyBlue, Color.Silver };
                for (int i = 0; i < keys.Length; i++)
                {
                    // An image already stored under a key is kept, so calling this again, or with
                    // a pre-filled list, adds only the missing icons.
                    if (!imgList.Images.ContainsKey(keys[i]))
                    {
                        Bitmap bmp = new Bitmap(16, 16);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.Transparent);
                            using (Brush b = new SolidBrush(colors[i]))
                            {
                                // Each placeholder icon is a 12x12 colored square inside a 16x16
                                // transparent bitmap, leaving a 2-pixel transparent border.
                                g.FillRectangle(b, 2, 2, 12, 12);
                            }
                        }
                        imgList.Images.Add(keys[i], bmp);
                    }
                }
                if (tree != null)
                {
                    tree.ImageList = imgList;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
            }
        }

        /// <summary>
        /// 構成ツリーの作成
        /// </summary>
        /// <param name="tree">対象ツリー</param>
        /// <param name="SysName">システム名（"" は全HVM）</param>
        /// <param name="ShowLpar">LPARを表示するか</param>
        public VirtResult CreateTree(TreeView tree, string SysName, bool ShowLpar)
        {
            // true maps to ShowLpar alone and false to None, so this overload never marks update
            // errors, filters to defined LPARs or restores the selection.
            return CreateTree(tree, SysName, ShowLpar ? CreateTreeFlags.ShowLpar : CreateTreeFlags.None);
        }

        /// <summary>
        /// 構成ツリーの作成
        /// BladeServer ─ シャーシ ─ HVM（─ LPAR）の順にノードを作る。
        /// ノードの Name はオブジェクトID、Text は表示名。
        /// </summary>
        public VirtResult CreateTree(TreeView tree, string SysName, CreateTreeFlags Flags)
        {
            if (tree == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            // The selected node's Name (its object ID) is captured before the nodes are cleared,
            // so the selection can be found again after the rebuild.
            string selected = (tree.SelectedNode != null) ? tree.SelectedNode.Name : null;
            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, which runs on every
                // return, including the early error return.
                tree.BeginUpdate();
                tree.Nodes.Clear();

                string sys = SysName;

                VirtTreeNode root = new VirtTreeNode(VirtTreeNodeType.Other, ROOT_NODE_NAME, ROOT_NODE_NAME);
                root.ImageKey = "SystemIcon";
                root.SelectedImageKey = root.ImageKey;
                root.ToolTipText = root.Text;
                tree.Nodes.Add(root);

                List<CChassisData> lstChassis;
                VirtResult ret = VFnc.GetChassisList(sys, out lstChassis);
                // If the chassis list can't be read, the root gets a single Unregistration child
                // and the error code is returned; the tree is not expanded in this case.
                if (ret.isError() || lstChassis == null)
                {
                    AddUnregistration(root);
                    return ret;
                }

                foreach (CChassisData c in lstChassis)
                {
                    VirtTreeNode cNode = new VirtTreeNode(VirtTreeNodeType.Chassis, c.ID, GetChassisText(c));
                    cNode.ImageKey = "ChassisIcon";
                    cNode.SelectedImageKey = cNode.ImageKey;
                    cNode.ToolTipText = cNode.Text;

                    List<CHvmData> lstHvm;
                    ret = VFnc.GetHvmList(sys, c.ID, out lstHvm);
                    // A chassis whose HVM list fails is still added, just without children, and
                    // that failure doesn't change the final SUCCESS result.
                    if (!ret.isError() && lstHvm != null)
                    {
                        foreach (CHvmData h in lstHvm)
                        {
                            VirtTreeNode hNode = new VirtTreeNode(VirtTreeNodeType.HVM, h.ID, GetHvmText(h));
                            // The error icon is used only when the UpdateFail flag is set and the
                            // HVM has a non-empty last refresh error. The tooltip then adds that
                            // message on a second line.
                            bool fail = Flags.isUpdateFail() && !string.IsNullOrEmpty(h.LastRefreshErrorMsg);
                            hNode.ImageKey = fail ? "HVMERRIcon" : "HVMIcon";
                            hNode.SelectedImageKey = hNode.ImageKey;
                            hNode.ToolTipText = fail ? (hNode.Text + "\n" + h.LastRefreshErrorMsg) : hNode.Text;

                            if (Flags.isShowLpar())
                            {
                                List<CLparData> lstLpar;
                                if (!VFnc.GetLparList(sys, h.ID, out lstLpar).isError() && lstLpar != null)
                                {
                                    foreach (CLparData l in lstLpar)
                                    {
                                        // With DefLparOnly set, LPARs whose Defined is false are
                                        // left out; otherwise every LPAR returned is shown.
                                        if (Flags.isDefLparOnly() && !l.Defined)
                                        {
                                            continue;
                                        }
                                        VirtTreeNode lNode = new VirtTreeNode(VirtTreeNodeType.LPAR, l.ID, GetLparText(l));
                                        lNode.ImageKey = "LPARIcon";
                                        lNode.SelectedImageKey = lNode.ImageKey;
                                        lNode.ToolTipText = lNode.Text;
                                        hNode.Nodes.Add(lNode);
                                    }
                                }
                            }
                            cNode.Nodes.Add(hNode);
                        }
                    }
                    root.Nodes.Add(cNode);
                }

                // A successful but empty chassis list gets the same Unregistration child as a
                // failed one.
                if (root.Nodes.Count == 0)
                {
                    AddUnregistration(root);
                }
                tree.ExpandAll();

                // Restores the previous selection only with SaveSelect; if that ID no longer
                // exists, nothing is selected after the rebuild.
                if (selected != null && Flags.isSaveSelect())
                {
                    TreeNode sel = FindNodeByNodeName(tree, selected);
                    if (sel != null)
                    {
                        tree.SelectedNode = sel;
                    }
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
            finally
            {
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// The Unregistration node is a plain TreeNode with an empty Name, so CollectObjId skips it
        /// and SelectNodeDetails treats it as Other.
        /// </summary>
        private void AddUnregistration(TreeNode root)
        {
            TreeNode n = root.Nodes.Add("Unregistration");
            n.ImageKey = "BSUnknownIcon";
            n.SelectedImageKey = n.ImageKey;
        }

        private string GetChassisText(CChassisData c)
        {
            // Falls back to the serial number when no chassis ID is set.
            if (!string.IsNullOrEmpty(c.ChassisID))
            {
                return c.ChassisID;
            }
            return c.SerialNo;
        }

        private string GetHvmText(CHvmData h)
        {
            // With a name the text is the name followed by the trimmed IP in parentheses; with an
            // empty name only the trimmed IP is shown.
            string ip = VirtLib.TrimIpZeroExtend(h.HvmIP);
            if (!string.IsNullOrEmpty(h.Name))
            {
                return h.Name + " (" + ip + ")";
            }
            return ip;
        }

        private string GetLparText(CLparData l)
        {
            // Example: LparNo 3 with Name "web" gives "LPAR3 web"; with an empty name it is just
            // "LPAR3".
            return "LPAR" + l.LparNo + (string.IsNullOrEmpty(l.Name) ? "" : " " + l.Name);
        }

        /// <summary>
        /// ノード名（Name）でツリー全体からノードを探す
        /// </summary>
        public TreeNode FindNodeByNodeName(TreeView tree, string NodeName)
        {
            if (tree == null)
            {
                return null;
            }
            // Searches depth first in tree order, checking each node before its children, so with
            // duplicate names the first match found wins.
            return FindNodeByNodeName(tree.Nodes, NodeName);
        }

        private TreeNode FindNodeByNodeName(TreeNodeCollection nodes, string NodeName)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Name == NodeName)
                {
                    return n;
                }
                TreeNode f = FindNodeByNodeName(n.Nodes, NodeName);
                if (f != null)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// ツリー内にチェックされたノードがあるか
        /// </summary>
        public bool TreeCheckON_OFF(TreeView tree)
        {
            if (tree == null)
            {
                return false;
            }
            // Stops at the first checked node found anywhere in the tree.
            foreach (TreeNode n in tree.Nodes)
            {
                if (TreeCheckON_OFF(n))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ノード（子孫を含む）にチェックされたものがあるか
        /// </summary>
        public bool TreeCheckON_OFF(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            if (node.Checked)
            {
                return true;
            }
            foreach (TreeNode n in node.Nodes)
            {
                if (TreeCheckON_OFF(n))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 利用者がチェックしたノードの子孫に同じチェック状態を設定する
        /// </summary>
        public void AllCheck(TreeViewEventArgs e)
        {
            // Action is Unknown when Checked is set from code, so changes made by SetChildCheck or
            // SyncCheck don't start another cascade. Only user clicks and key presses propagate.
            if (e == null || e.Node == null || e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            SetChildCheck(e.Node, e.Node.Checked);
        }

        private void SetChildCheck(TreeNode node, bool check)
        {
            foreach (TreeNode n in node.Nodes)
            {
                // A gray-backed node is skipped together with its whole subtree, so those nodes
                // keep their own check state.
                if (n.BackColor == Color.Gray)
                {
                    continue;
                }
                n.Checked = check;
                SetChildCheck(n, check);
            }
        }

        /// <summary>
        /// 子ノードを持つノードのチェック状態を、子がすべてチェックされているかに合わせる
        /// </summary>
        public void TreeCheckSync(TreeView tree)
        {
            if (tree == null)
            {
                return;
            }
            foreach (TreeNode n in tree.Nodes)
            {
                SyncCheck(n);
            }
        }

        /// <summary>
        /// Works bottom-up: each child subtree is synced first, then a parent becomes checked only
        /// if every child is. Example: an HVM with one checked and one unchecked LPAR becomes
        /// unchecked, and so does its chassis. A leaf keeps its own state.
        /// </summary>
        private bool SyncCheck(TreeNode node)
        {
            if (node.Nodes.Count == 0)
            {
                return node.Checked;
            }
            bool all = true;
            // There is no early exit, so all descendants are synced even after an unchecked child
            // is found.
            foreach (TreeNode n in node.Nodes)
            {
                if (!SyncCheck(n))
                {
                    all = false;
                }
            }
            if (node.Checked != all)
            {
                node.Checked = all;
            }
            return all;
        }

        /// <summary>
        /// ツリーのシャーシ・HVMをシステムの構成として保存する
        /// </summary>
        public VirtResult SaveTree(TreeView tree, string SysName)
        {
            try
            {
                // The root is found by its fixed name; a null tree, or one without that node,
                // gives INVALID_PARAM.
                TreeNode root = FindNodeByNodeName(tree, ROOT_NODE_NAME);
                if (root == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                List<string> ids = new List<string>();
                // IDs are gathered regardless of check state, in depth-first order, and passed on
                // as the system's whole object list.
                CollectObjId(root.Nodes, ids);
                return VFnc.SetSystemObject(SysName, ids.ToArray());
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        private void CollectObjId(TreeNodeCollection nodes, List<string> ids)
        {
            foreach (TreeNode n in nodes)
            {
                // シャーシ・HVMのオブジェクトIDのみ（LPAR・未割当は対象外）
                if (!string.IsNullOrEmpty(n.Name) &&
                    (n.Name.StartsWith(ObjIDPrefix.Chassis) && !n.Name.Contains(ObjIDPrefix.LPAR)) &&
                    !ids.Contains(n.Name))
                {
                    // Already-collected IDs are skipped, so each ID is passed once.
                    ids.Add(n.Name);
                }
                // Recursion continues under every node, whether or not that node's own ID was
                // taken.
                CollectObjId(n.Nodes, ids);
            }
        }

        #endregion

        #region 詳細表示

        /// <summary>
        /// 選択ノードの詳細を表示（全システムから取得）
        /// </summary>
        public void SelectNodeDetails(DataGridView dgv, TreeNode node)
        {
            // Uses an empty system name for the HVM and LPAR lookups.
            SelectNodeDetails(dgv, node, "");
        }

        /// <summary>
        /// 選択ノード（シャーシ・HVM・LPAR）の詳細を項目・値の一覧で表示
        /// </summary>
        public void SelectNodeDetails(DataGridView dgv, TreeNode node, string SysName)
        {
            if (dgv == null || node == null)
            {
                return;
            }
            try
            {
                string sys = SysName;
                object data = null;
                VirtTreeNode vn = node as VirtTreeNode;
                // Prefers the node type stored in a VirtTreeNode; for a plain TreeNode the type is
                // parsed from its Name.
                VirtTreeNodeType type = (vn != null) ? vn.NodeType : GetNodeType(node.Name);
                switch (type)
                {
                    case VirtTreeNodeType.Chassis:
                        CChassisData c;
                        // The chassis lookup takes no system name, while the HVM and LPAR lookups
                        // use sys. Other node types and failed lookups leave data null.
                        if (!VFnc.GetChassisData(node.Name, out c).isError()) data = c;
                        break;
                    case VirtTreeNodeType.HVM:
                        CHvmData h;
                        if (!VFnc.GetHvmDataAll(sys, node.Name, out h).isError()) data = h;
                        break;
                    case VirtTreeNodeType.LPAR:
                        CLparData l;
                        if (!VFnc.GetLparData(sys, node.Name, out l).isError()) data = l;
                        break;
                }

                // DataSource is cleared first because rows can't be added by code to a data-bound
                // grid. The grid is reset even when nothing is found, leaving only the empty Item
                // and Value columns.
                dgv.DataSource = null;
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.Columns.Add("Item", "Item");
                dgv.Columns.Add("Value", "Value");
                if (data == null)
                {
                    return;
                }
                // Each public instance field becomes one row. Properties are not read, and fields
                // of other types, such as lists or nested objects, are skipped.
                foreach (FieldInfo f in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type t = f.FieldType;
                    if (t.IsPrimitive || t.IsEnum || t == typeof(string))
                    {
                        // CheckNullValue turns a null string field into an empty cell instead of
                        // letting ToString throw.
                        dgv.Rows.Add(f.Name, CheckNullValue(f.GetValue(data)).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
            }
        }

        private VirtTreeNodeType GetNodeType(string ObjId)
        {
            if (string.IsNullOrEmpty(ObjId)) return VirtTreeNodeType.Other;
            // Only the first character of ObjID_DELIM splits the ID. An ID whose fourth part
            // starts with the LPAR prefix is an LPAR even though it also has a third part, so the
            // LPAR test must stay before the HVM test.
            string[] parts = ObjId.Split(ObjIDPrefix.ObjID_DELIM[0]);
            if (parts.Length >= 4 && parts[3].StartsWith(ObjIDPrefix.LPAR)) return VirtTreeNodeType.LPAR;
            if (parts.Length >= 3 && parts[2].StartsWith(ObjIDPrefix.HVM)) return VirtTreeNodeType.HVM;
            // Split always returns at least one element, so parts[0] exists here; an ID matching
            // no prefix is Other.
            if (parts[0].StartsWith(ObjIDPrefix.Chassis)) return VirtTreeNodeType.Chassis;
            return VirtTreeNodeType.Other;
        }

        /// <summary>
        /// プロファイル一覧の列・行の消去
        /// </summary>
        public void ClearProfileColumn(DataGridView dgv)
        {
            try
            {
                dgv.Columns.Clear();
                dgv.Rows.Clear();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
            }
        }

        #endregion

        #region CSV出力

        /// <summary>
        /// 出力ファイル名（種別名 + 日時）
        /// </summary>
        public void CreateExportFileName(out string FileName, int Kind)
        {
            string[] names = { "HVM_List_", "LPAR_List_", "IP_List_", "VERSION_List_" };
            // Kind 0 to 3 picks a prefix, e.g. Kind 1 gives "LPAR_List_", and any other value,
            // such as -1 or 4, gives "List_". A 14-digit local timestamp follows, with no
            // extension; the save dialog's DefaultExt adds csv.
            string prefix = (Kind >= 0 && Kind < names.Length) ? names[Kind] : "List_";
            FileName = prefix + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 保存先を選ぶダイアログ
        /// </summary>
        public bool OpenSaveDialog(string FileName, out string FileFullPath)
        {
            FileFullPath = "";
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = FileName;
                dlg.Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*";
                dlg.DefaultExt = "csv";
                dlg.OverwritePrompt = true;
                // Cancelling or closing the dialog returns false with FileFullPath left empty;
                // OverwritePrompt makes the dialog confirm before replacing an existing file.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                FileFullPath = dlg.FileName;
                return true;
            }
        }

        #endregion

        #region ビューワー用ローカルデータ

        /// <summary>
        /// システムの構成（シャーシ・HVM）からビューワー用データを作る
        /// </summary>
        public VirtResult CreateLocalDataSys(string SysName, out ViewerInfo.CUser User)
        {
            // User is set up before the try, so callers get a usable empty model even when the
            // chassis query fails or throws.
            User = new ViewerInfo.CUser();
            User.UserName = SysName;
            User.clPc = new ViewerInfo.CPc[0];
            User.clBlServer = new List<ViewerInfo.CBlServer>();
            User.clFCSW = new List<ViewerInfo.CFCSW>();
            try
            {
                string sys = SysName;
                List<CChassisData> lstChassis;
                VirtResult ret = VFnc.GetChassisList(sys, out lstChassis);
                if (ret.isError())
                {
                    return ret;
                }
                // BladeNum numbers chassis in list order: the first gets 0, the second 1, and so
                // on.
                int bladeNum = 0;
                foreach (CChassisData c in lstChassis)
                {
                    ViewerInfo.CBlServer bl = new ViewerInfo.CBlServer();
                    bl.ID = c.ID;
                    bl.ChassisID = c.ChassisID;
                    bl.Name = GetChassisText(c);
                    bl.BladeNum = bladeNum++;
                    bl.BladeInfo = c.SerialNo;
                    bl.clComInfo = NewComInfo(c.ID, bl.Name, "", "Chassis");
                    bl.clHvm = new List<ViewerInfo.CHVM>();
                    bl.clInFCSW = new List<ViewerInfo.CFCSW>();
                    bl.clOutFCSW = new List<ViewerInfo.CFCSW>();

                    List<CHvmData> lstHvm;
                    // A failed HVM list leaves that chassis with no HVMs instead of failing the
                    // whole call.
                    if (!VFnc.GetHvmList(sys, c.ID, out lstHvm).isError())
                    {
                        foreach (CHvmData h in lstHvm)
                        {
                            ViewerInfo.CHVM vh = new ViewerInfo.CHVM();
                            vh.ID = h.ID;
                            vh.Name = GetHvmText(h);
                            vh.BladeNum = h.Location;
                            vh.BladeCnt = h.BladeCnt;
                            vh.BladeInfo = h.BladeType;
                            vh.UpdateTime = h.UpdateTime;
                            vh.LastRefreshTime = h.LastRefreshTime;
                            vh.clComInfo = NewComInfo(h.ID, h.Name, VirtLib.TrimIpZeroExtend(h.HvmIP), "HVM");
                            // Detail lists start empty here; CreateLocalDataHvm later fills the
                            // LPARs, NICs and HBAs of one HVM.
                            vh.cLpar = new List<ViewerInfo.CLPAR>();
                            vh.clNIC = new List<ViewerInfo.CNIC>();
                            vh.clFC = new List<ViewerInfo.CFC>();
                            vh.cHBA = new List<ViewerInfo.HBA>();
                            vh.cPCPU = new List<ViewerInfo.PCPU>();
                            vh.cProcGroup = new List<ViewerInfo.ProcGroup>();
                            bl.clHvm.Add(vh);
                        }
                    }
                    // The count is taken from the built list, so it matches the HVMs actually
                    // added, including 0 when the list query failed.
                    bl.HVMCount = bl.clHvm.Count;
                    User.clBlServer.Add(bl);
                }
                // PcCount and FCSWCount come out 0, because those collections are created empty
                // and never filled here.
                User.BladeSevCount = User.clBlServer.Count;
                User.PcCount = User.clPc.Length;
                User.FCSWCount = User.clFCSW.Count;
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// ビューワー用データのHVMへLPAR・物理NIC・物理HBA・物理CPU・プロセッサグループを加える
        /// </summary>
        public VirtResult CreateLocalDataHvm(string SysName, string Hvm_ObjId, ViewerInfo.CUser User)
        {
            try
            {
                if (User == null || User.clBlServer == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                ViewerInfo.CHVM vh = null;
                // Takes the first HVM with this ID across all chassis; if none matches, NOT_FOUND
                // is returned before any data query.
                foreach (ViewerInfo.CBlServer bl in User.clBlServer)
                {
                    vh = bl.clHvm.Find(x => x.ID == Hvm_ObjId);
                    if (vh != null) break;
                }
                if (vh == null)
                {
                    return VirtResult.NOT_FOUND;
                }
                string sys = SysName;
                CHvmData h;
                VirtResult ret = VFnc.GetHvmDataAll(sys, Hvm_ObjId, out h);
                if (ret.isError())
                {
                    return ret;
                }

                // Each list is replaced rather than appended, so calling this again for the same
                // HVM doesn't duplicate entries. A null source list leaves the new list empty.
                vh.cLpar = new List<ViewerInfo.CLPAR>();
                if (h.ListLpar != null)
                {
                    foreach (CLparData l in h.ListLpar)
                    {
                        ViewerInfo.CLPAR vl = new ViewerInfo.CLPAR();
                        vl.ID = l.ID;
                        vl.LparNum = l.LparNo;
                        vl.Name = l.Name;
                        vl.Defined = l.Defined;
                        vl.Status = l.Status;
                        vl.MemSize = l.MemSize;
                        vl.DedCPU = l.DedCPU;
                        vl.ShrCPU = l.ShrCPU;
                        vl.Srv = l.Srv;
                        vl.IdleDetect = l.IdleDetect;
                        vl.Capping = l.Capping;
                        vl.AutoAct = l.AutoAct;
                        vl.SelAC = l.SelAC;
                        vl.PreBoot = l.PreBoot;
                        vl.VCom = l.VCom;
                        vl.VComPort = l.VComPort;
                        vl.OSIpAddress = l.IPAddress;
                        // OsType is stored as its ToString text.
                        vl.OSInfo = l.OsType.ToString();
                        vl.clComInfo = NewComInfo(l.ID, l.Name, l.IPAddress, "LPAR");
                        vl.clNIC = new List<ViewerInfo.CLoNIC>();
                        vl.clFC = new List<ViewerInfo.CLoFC>();
                        vh.cLpar.Add(vl);
                    }
                }
                vh.LparCount = vh.cLpar.Count;

                vh.clNIC = new List<ViewerInfo.CNIC>();
                if (h.ListPNic != null)
                {
                    foreach (CPhyNICData n in h.ListPNic)
                    {
                        ViewerInfo.CNIC vn = new ViewerInfo.CNIC();
                        vn.ID = n.ID;
                        // The NIC's ID doubles as its display name. NIC ports are named by segment
                        // ID, while HBA ports below are named by their ID.
                        vn.Name = n.ID;
                        vn.clComInfo = NewComInfo(n.ID, vn.Name, "", "NIC");
                        vn.clPort = new List<ViewerInfo.CPort>();
                        if (n.ListPNicPort != null)
                        {
                            foreach (CPhyNicPortData p in n.ListPNicPort)
                            {
                                ViewerInfo.CPort vp = new ViewerInfo.CPort();
                                vp.ID = p.ID;
                                vp.SegId = p.SegId;
                                vp.PhySchMod = p.SchMod;
                                vp.Name = p.SegId;
                                vn.clPort.Add(vp);
                            }
                        }
                        // PortCount comes from the built list, so it is 0 when the source port
                        // list is null.
                        vn.PortCount = vn.clPort.Count;
                        vh.clNIC.Add(vn);
                    }
                }

                vh.cHBA = new List<ViewerInfo.HBA>();
                if (h.ListPHba != null)
                {
                    foreach (CPhyHBAData b in h.ListPHba)
                    {
                        ViewerInfo.HBA vb = new ViewerInfo.HBA();
                        vb.ID = b.ID;
                        vb.Name = b.ID;
                        vb.clComInfo = NewComInfo(b.ID, vb.Name, "", "HBA");
                        vb.clPort = new List<ViewerInfo.CPort>();
                        if (b.ListPHbaPort != null)
                        {
                            foreach (CPhyHBAPortData p in b.ListPHbaPort)
                            {
                                ViewerInfo.CPort vp = new ViewerInfo.CPort();
                                vp.ID = p.ID;
                                vp.Name = p.ID;
                                vb.clPort.Add(vp);
                            }
                        }
                        vb.PortCount = vb.clPort.Count;
                        vh.cHBA.Add(vb);
                    }
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Builds the common info block shared by chassis, HVM, LPAR, NIC and HBA entries. kind is
        /// the type label, and the tooltip text starts as the host name; chassis, NIC and HBA
        /// callers pass an empty ip.
        /// </summary>
        private ViewerInfo.CcomInfo NewComInfo(string id, string host, string ip, string kind)
        {
            ViewerInfo.CcomInfo ci = new ViewerInfo.CcomInfo();
            ci.ID = id;
            ci.HostName = host;
            ci.IPAddr = ip;
            ci.TypeKind = kind;
            ci.PosInfo = new ViewerInfo.CSetPosInfo();
            ci.ToolTips = new ViewerInfo.CToolTips();
            ci.ToolTips.Text = host;
            return ci;
        }

        #endregion
    }
}
