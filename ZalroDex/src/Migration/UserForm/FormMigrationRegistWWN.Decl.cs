/*
 * Builds the WWN registration list that pairs storage ports and host groups with LPAR virtual HBA
 * ports. The constructor fills a storage tree from the storage list passed in, and CreateTree
 * builds a chassis, HVM and LPAR tree. updateData then reads port, host group and WWN data from
 * each checked storage, logging in and out around the read when its security type requires it. It
 * makes one StorageSettingData per checked LPAR HBA port and per matching host group, carries over
 * earlier selections and results, and redraws the grid, title and buttons. The form also serves as
 * the progress dialog callback, where a cancel sets IsCancelUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// WWN登録画面の定数・フィールド・画面制御
    /// </summary>
    public partial class FormMigrationRegistWWN : Form, IFormPrgBar
    {
        #region 定数
        // WWN一覧の列名
        private const string COL_NAME_SELECT = "colSelect";
        /// <summary>
        /// Column names act as keys for every cell lookup below, so a name changed here must match
        /// InitWWNListColumns and the row fill code.
        /// </summary>
        private const string COL_NAME_LASTSTATUS = "colLastStatus";
        private const string COL_NAME_UNITNAME = "colUnitName";
        private const string COL_NAME_STORAGETYPE = "colStorageType";
        private const string COL_NAME_ARRAYIP0 = "colArrayIP0";
        private const string COL_NAME_ARRAYIP1 = "colArrayIP1";
        private const string COL_NAME_PORTNAME = "colPortName";
        private const string COL_NAME_PORTNO = "colPortNo";
        private const string COL_NAME_HOSTGROUPNO = "colHostGroupNo";
        private const string COL_NAME_CHASSISID = "colChassisID";
        private const string COL_NAME_HVMID = "colHvmID";
        private const string COL_NAME_HVMIP = "colHvmIP";
        private const string COL_NAME_LPARNO = "colLparNo";
        private const string COL_NAME_VFCWWPN = "colVfcWWPN";
        private const string COL_NAME_MIGWWPN = "colMigWWPN";
        private const string COL_NAME_MIGWWNN = "colMigWWNN";
        private const string COL_NAME_MIGWWNNICKNAME = "colMigWWNNickname";
        private const string COL_NAME_REGISTINFO_VFC = "colRegistInfoVfc";
        private const string COL_NAME_REGISTINFO_MIG = "colRegistInfoMig";
        // 列見出し
        private const string COL_TITLE_RESULT = "Result";
        private const string COL_TITLE_PORTNAME = "Port";
        private const string COL_TITLE_HOSTGROUPNO = "Host Group#";
        // 処理状態イメージのキー
        private const string IMG_KEY_PROC_UNEXECUTE = "imgKeyUnexecute";
        private const string IMG_KEY_PROC_PROCESSING = "imgKeyProcessing";
        private const string IMG_KEY_PROC_COMPLETE = "imgKeyComplete";
        private const string IMG_KEY_PROC_ERROR = "imgKeyError";
        // その他
        private const int INT_MAX_RETRY_COUNT_GETWWNINFO = 10;
        private const int MAXVALUE_NICKNAME = 32;
        private const string STR_PREFIX_MIGNICK = "MIG_";
        #endregion

        #region フィールド
        /// <summary>
        /// One instance is shared by every storage read, so login, WWN read and logout all go
        /// through the same object.
        /// </summary>
        private VirtMigrationRegistWWNFunction VMigraRegistWWNFnc = new VirtMigrationRegistWWNFunction();
        private FormPrgBar FmPrgBar = null;
        /// <summary>
        /// Set to true by CancelPrgBar when the progress dialog is cancelled.
        /// </summary>
        private bool IsCancelUpdate = false;
        /// <summary>
        /// True only while updateData rebuilds the grid; it is reset in finally, even if the
        /// rebuild throws.
        /// </summary>
        private bool mbLodingWWNList = false;
        private bool dgvWWNList_SelAll = false;
        private string _SysName = "";
        private List<CChassisData> _lstChassis = new List<CChassisData>();
        private List<CStorageData> _lstStorage = new List<CStorageData>();
        /// <summary>
        /// The constructor points this at the same list object as _lstStorage.
        /// </summary>
        private List<CStorageData> LiStoragePassword = new List<CStorageData>();
        private List<StorageSettingData> LiNicnameTmp = new List<StorageSettingData>();
        /// <summary>
        /// Holds the data behind the rows currently shown; updateData replaces its list in full.
        /// </summary>
        private WWNListData WWNList = new WWNListData();
        private Dictionary<string, bool> DicChassisChecked = new Dictionary<string, bool>();
        private Dictionary<string, bool> DicServerChecked = new Dictionary<string, bool>();
        private Dictionary<string, bool> DicHvmChecked = new Dictionary<string, bool>();
        private Dictionary<string, bool> DicLparChecked = new Dictionary<string, bool>();
        // 列の種類
        private List<string> _lstArrayColumn = new List<string>() { COL_NAME_UNITNAME, COL_NAME_STORAGETYPE, COL_NAME_ARRAYIP0, COL_NAME_ARRAYIP1, COL_NAME_PORTNAME, COL_NAME_HOSTGROUPNO };
        /// <summary>
        /// The checkbox and nickname columns, which are the only columns InitWWNListColumns leaves
        /// editable.
        /// </summary>
        private List<string> _lstInputColumn = new List<string>() { COL_NAME_SELECT, COL_NAME_MIGWWNNICKNAME };
        private List<string> lstNotExportColumns = new List<string>() { COL_NAME_SELECT, COL_NAME_LASTSTATUS };
        /// <summary>
        /// Extends lstNotExportColumns with the two array IP columns and the HVM ID column.
        /// </summary>
        private List<string> lstNotExportSimpleColumns = new List<string>() { COL_NAME_SELECT, COL_NAME_LASTSTATUS, COL_NAME_ARRAYIP0, COL_NAME_ARRAYIP1, COL_NAME_HVMID };
        /// <summary>
        /// Allowed nickname characters are ASCII letters, digits and the five symbols - _ . : @.
        /// </summary>
        private List<char> lstValidCharNickname = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_.:@".ToList();
        // 選択・読取専用セルの色
        private Color MPListSelectFRCol = SystemColors.HighlightText;
        /// <summary>
        /// Colours for selected cells and for read-only cells, the last being a yellow background.
        /// </summary>
        private Color MPListSelectBKCol = SystemColors.Highlight;
        private Color MPListROFRColMng = SystemColors.GrayText;
        private Color MPListROBKColMng = SystemColors.Control;
        private Color MPListROYEColMng = Color.LightYellow;
        #endregion

        #region WWN一覧データ
        /// <summary>
        /// WWN一覧(1行=1設定)のデータを保持する
        /// </summary>
        public class WWNListData
        {
            /// <summary>
            /// After updateData this holds one item per grid row, in the same order, and each row's
            /// Tag points at its item.
            /// </summary>
            public List<StorageSettingData> ListStorageSettingData = new List<StorageSettingData>();

            /// <summary>選択状態を設定する</summary>
            public void SetChecked(string ID, bool value)
            {
                // IDs are built in MakeSettingData; an ID with no match is ignored, and only the
                // first match is changed.
                StorageSettingData ssd = ListStorageSettingData.Find(x => x.ID == ID);
                if (ssd != null)
                {
                    ssd.Checked = value;
                }
            }

            /// <summary>最後に実行したコマンドと結果を設定する</summary>
            public void SetLastExeData(string ID, string Cmd, FormMigrationMain.MigraProcessState Status, VirtErrInfo Error)
            {
                // An ID with no match is ignored; command, status and error are always set
                // together on the match.
                StorageSettingData ssd = ListStorageSettingData.Find(x => x.ID == ID);
                if (ssd != null)
                {
                    ssd.LastExeCmd = Cmd;
                    ssd.LastExeStatus = Status;
                    ssd.LastError = Error;
                }
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="x">表示位置X</param>
        /// <param name="y">表示位置Y</param>
        /// <param name="lstStorage">パスワード入力済みのストレージ一覧</param>
        public FormMigrationRegistWWN(int x, int y, List<CStorageData> lstStorage)
        {
            // Must run first, because the grid, trees and image list used below are created here.
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
            // A null list becomes an empty one, so the storage tree and updateData always have a
            // list to loop over.
            _lstStorage = (lstStorage != null) ? lstStorage : new List<CStorageData>();
            LiStoragePassword = _lstStorage;

            foreach (string key in new string[] { IMG_KEY_PROC_UNEXECUTE, IMG_KEY_PROC_PROCESSING, IMG_KEY_PROC_COMPLETE, IMG_KEY_PROC_ERROR })
            {
                // Blank 16×16 bitmaps are added under each key, so the lookup by key in updateData
                // finds an image.
                imgListProcState.Images.Add(key, new Bitmap(16, 16));
            }
            // Columns must exist before any row is added, and the storage tree must exist before
            // updateData walks it.
            InitWWNListColumns();

            CreateStorageTree();
            ReflectHVMData();
        }

        /// <summary>WWN一覧の列を作成する</summary>
        private void InitWWNListColumns()
        {
            // Cleared first, so calling this again does not duplicate columns.
            dgvWWNList.Columns.Clear();
            dgvWWNList.Columns.Add(new DataGridViewCheckBoxColumn() { Name = COL_NAME_SELECT, HeaderText = "" });
            dgvWWNList.Columns.Add(new DataGridViewImageColumn() { Name = COL_NAME_LASTSTATUS, HeaderText = COL_TITLE_RESULT });
            string[,] cols = {
                { COL_NAME_UNITNAME, "Array Unit" }, { COL_NAME_STORAGETYPE, "Type" }, { COL_NAME_ARRAYIP0, "IP Address 0" }, { COL_NAME_ARRAYIP1, "IP Address 1" },
                { COL_NAME_PORTNAME, COL_TITLE_PORTNAME }, { COL_NAME_PORTNO, "Port#" }, { COL_NAME_HOSTGROUPNO, COL_TITLE_HOSTGROUPNO },
                { COL_NAME_CHASSISID, "Chassis ID" }, { COL_NAME_HVMID, "HVM ID" }, { COL_NAME_HVMIP, "HVM IP Address" }, { COL_NAME_LPARNO, "LPAR#" },
                { COL_NAME_VFCWWPN, "vfcWWPN" }, { COL_NAME_MIGWWPN, "Migration WWPN" }, { COL_NAME_MIGWWNN, "Migration WWNN" },
                { COL_NAME_MIGWWNNICKNAME, "Migration WWN Nickname" }, { COL_NAME_REGISTINFO_VFC, "vfcWWPN Registration" }, { COL_NAME_REGISTINFO_MIG, "Migration WWPN Registration" } };
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                // Among the text columns only the nickname column is editable; the checkbox column
                // added above is never set read-only.
                dgvWWNList.Columns.Add(new DataGridViewTextBoxColumn() { Name = cols[i, 0], HeaderText = cols[i, 1], ReadOnly = (cols[i, 0] != COL_NAME_MIGWWNNICKNAME) });
            }
        }

        /// <summary>ストレージツリーを作成する(ルート"Storage"の下にストレージ)</summary>
        private void CreateStorageTree()
        {
            tvStorage.Nodes.Clear();
            // Storage nodes sit one level under this root, which is the level updateData reads;
            // every node starts checked.
            TreeNode root = tvStorage.Nodes.Add("Storage", "Storage");
            root.Checked = true;
            foreach (CStorageData storage in _lstStorage)
            {
                // Node name is the unit name and Tag holds the storage object, which updateData
                // reads back along with the checked state.
                TreeNode node = new TreeNode(storage.UnitName) { Name = storage.UnitName, Tag = storage, Checked = true };
                root.Nodes.Add(node);
            }
            tvStorage.ExpandAll();
        }

        /// <summary>
        /// システム内のシャーシ一覧(HVM・LPAR情報を含む)を取得する
        /// </summary>
        private VirtResult GetAllData(string SysName, out List<CChassisData> lstChassis)
        {
            VirtViewerFunction vf = new VirtViewerFunction();
            // A null list is replaced with an empty one, but the result code is still returned so
            // the caller can see a failure.
            VirtResult ret = vf.GetChassisList(SysName, out lstChassis);
            if (lstChassis == null)
            {
                lstChassis = new List<CChassisData>();
            }
            return ret;
        }

        /// <summary>
        /// BladeServer→シャーシ→HVM→LPARのツリーを作成する
        /// </summary>
        private void CreateTree(TreeView tv, List<CChassisData> lstChassis)
        {
            VirtViewerFunction vf = new VirtViewerFunction();
            // Redraw is suspended until EndUpdate, so the tree is not repainted on each added
            // node.
            tv.BeginUpdate();
            tv.Nodes.Clear();
            TreeNode root = tv.Nodes.Add("BladeServer", "BladeServer");
            foreach (CChassisData ccd in lstChassis)
            {
                TreeNode nodeChas = new TreeNode(ccd.ChassisID) { Name = ccd.ID, Tag = ccd };
                List<CHvmData> lstHvm;
                // HVMs are looked up through the _SysName field, not through a parameter of this
                // method.
                vf.GetHvmList(_SysName, ccd.ID, out lstHvm);
                if (lstHvm != null)
                {
                    foreach (CHvmData chd in lstHvm)
                    {
                        TreeNode nodeHvm = new TreeNode(chd.HvmIP) { Name = chd.ID, Tag = chd };
                        CHvmData chdAll;
                        // When the full HVM data loads, it replaces the summary in Tag and adds
                        // one child per LPAR; otherwise the HVM node has no LPAR children and
                        // contributes no rows.
                        if (vf.GetHvmDataAll(_SysName, chd.ID, out chdAll) == VirtResult.SUCCESS && chdAll != null && chdAll.ListLpar != null)
                        {
                            nodeHvm.Tag = chdAll;
                            foreach (CLparData cld in chdAll.ListLpar)
                            {
                                // For LPAR 2 named "db" the label is "LPAR2 db"; the node name is
                                // the LPAR ID.
                                nodeHvm.Nodes.Add(new TreeNode("LPAR" + cld.LparNo + " " + cld.Name) { Name = cld.ID, Tag = cld });
                            }
                        }
                        nodeChas.Nodes.Add(nodeHvm);
                    }
                }
                root.Nodes.Add(nodeChas);
            }
            tv.ExpandAll();
            tv.EndUpdate();
        }

        /// <summary>
        /// 選択されたLPARとストレージからWWN一覧を作り直し、画面へ表示する
        /// </summary>
        private void updateData()
        {
            mbLodingWWNList = true;
            try
            {
                List<StorageSettingData> lst = new List<StorageSettingData>();
                // Takes the children of every root node, which are the storage nodes under
                // "Storage".
                foreach (TreeNode nodeStrg in tvStorage.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()))
                {
                    CStorageData storage = nodeStrg.Tag as CStorageData;
                    if (storage == null || !nodeStrg.Checked)
                    {
                        continue;
                    }
                    // Reads ports once per checked storage, before looping over LPARs; the read
                    // fills storage.ListStrgPort, which MakeSettingData uses.
                    ReadStorageWWNInfo(storage);
                    // Chassis nodes are the children of the target tree roots; ccd is null when a
                    // Tag is not chassis data, and MakeSettingData then leaves the chassis ID
                    // empty.
                    foreach (TreeNode nodeChas in tvTarget.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()))
                    {
                        CChassisData ccd = nodeChas.Tag as CChassisData;
                        foreach (TreeNode nodeHvm in nodeChas.Nodes)
                        {
                            CHvmData chd = nodeHvm.Tag as CHvmData;
                            foreach (TreeNode nodeLpar in nodeHvm.Nodes)
                            {
                                CLparData cld = nodeLpar.Tag as CLparData;
                                // Unchecked LPARs, nodes without LPAR data, and LPARs without a
                                // logical HBA list add no rows.
                                if (!nodeLpar.Checked || cld == null || cld.ListLHba == null)
                                {
                                    continue;
                                }
                                foreach (CLogHBAPortData lhba in cld.ListLHba)
                                {
                                    // For example, with two checked storages and one LPAR HBA port
                                    // found in three host groups on the first storage and none on
                                    // the second, this adds 3 + 1 = 4 rows.
                                    lst.AddRange(MakeSettingData(storage, ccd, chd, cld, lhba));
                                }
                            }
                        }
                    }
                }
                // 前回の選択状態・実行結果を引き継ぐ
                foreach (StorageSettingData ssd in lst)
                {
                    // A new row matched by ElementEquals to a previous row takes its checked
                    // state, last command, status and error; unmatched rows keep their defaults.
                    StorageSettingData old = WWNList.ListStorageSettingData.Find(x => x.ElementEquals(ssd));
                    if (old != null)
                    {
                        ssd.Checked = old.Checked;
                        ssd.LastExeCmd = old.LastExeCmd;
                        ssd.LastExeStatus = old.LastExeStatus;
                        ssd.LastError = old.LastError;
                    }
                }
                WWNList.ListStorageSettingData = lst;

                // Rows are rebuilt from scratch; each row's Tag links it back to its data item.
                dgvWWNList.Rows.Clear();
                foreach (StorageSettingData ssd in lst)
                {
                    int idx = dgvWWNList.Rows.Add();
                    DataGridViewRow row = dgvWWNList.Rows[idx];
                    row.Tag = ssd;
                    row.Cells[COL_NAME_SELECT].Value = ssd.Checked;
                    // Every rebuilt row shows the unexecuted image.
                    row.Cells[COL_NAME_LASTSTATUS].Value = imgListProcState.Images[IMG_KEY_PROC_UNEXECUTE];
                    row.Cells[COL_NAME_UNITNAME].Value = ssd.unitname;
                    row.Cells[COL_NAME_STORAGETYPE].Value = ssd.storage_type;
                    row.Cells[COL_NAME_ARRAYIP0].Value = ssd.IPAddress0;
                    row.Cells[COL_NAME_ARRAYIP1].Value = ssd.IPAddress1;
                    row.Cells[COL_NAME_PORTNAME].Value = ssd.port_name;
                    row.Cells[COL_NAME_PORTNO].Value = ssd.port_no;
                    row.Cells[COL_NAME_HOSTGROUPNO].Value = ssd.hostgroup_no;
                    row.Cells[COL_NAME_CHASSISID].Value = ssd.ChassisID;
                    row.Cells[COL_NAME_HVMID].Value = ssd.HvmId;
                    row.Cells[COL_NAME_HVMIP].Value = ssd.HvmIp;
                    row.Cells[COL_NAME_LPARNO].Value = ssd.LparNo;
                    row.Cells[COL_NAME_VFCWWPN].Value = ssd.vfcWWPN;
                    row.Cells[COL_NAME_MIGWWPN].Value = ssd.migration_WWPN;
                    row.Cells[COL_NAME_MIGWWNN].Value = ssd.migration_WWNN;
                    row.Cells[COL_NAME_MIGWWNNICKNAME].Value = ssd.MigraWWNNickname;
                    // Registration states are shown as the enum member names.
                    row.Cells[COL_NAME_REGISTINFO_VFC].Value = ssd.vfcRgstStat.ToString();
                    row.Cells[COL_NAME_REGISTINFO_MIG].Value = ssd.migRgstStat.ToString();
                }
                // Runs after the rows exist, so the title count and the button states reflect the
                // new list.
                ShowSummary();
                EnableButtons();
            }
            finally
            {
                mbLodingWWNList = false;
            }
        }

        /// <summary>
        /// ストレージのポート・ホストグループ・WWNを読む(認証が要るストレージはログインして読み、ログアウトする)
        /// </summary>
        private void ReadStorageWWNInfo(CStorageData storage)
        {
            string err, stdout;
            // A null Security setting is treated as no security, so the read runs without login or
            // logout.
            StorageSecurityType type = (storage.Security != null) ? storage.Security.SecurityType : StorageSecurityType.None;
            if (type == StorageSecurityType.AccountAuthentication)
            {
                // The login outputs are discarded; the read below runs whether or not the login
                // worked.
                VMigraRegistWWNFnc.DoSetScriptAccount(storage.UnitName, storage.Security, out err, out stdout);
            }
            else if (type == StorageSecurityType.PasswordProtection)
            {
                VMigraRegistWWNFnc.DoLoginPasswordProtection(storage.UnitName, storage.Security, out err, out stdout);
            }
            // Writes straight into the storage's port list; the result is only logged, and rows
            // are still built from whatever the list holds afterwards.
            VirtResult ret = VMigraRegistWWNFnc.GetWWNInfo(storage.UnitName, storage.Type, out storage.ListStrgPort, out err);
            VirtLog.OpeTrace(LogLevel.Info, "GetWWNInfo Array={0} ret={1} {2}", storage.UnitName, ret, err);
            // Logout mirrors the login above, choosing the same security type.
            if (type == StorageSecurityType.AccountAuthentication)
            {
                VMigraRegistWWNFnc.DoRemoveScriptAccount(storage.UnitName, storage.Security, out err, out stdout);
            }
            else if (type == StorageSecurityType.PasswordProtection)
            {
                VMigraRegistWWNFnc.DoLogoutPasswordProtection(storage.UnitName, storage.Security, out err, out stdout);
            }
        }

        /// <summary>
        /// LPARのHBAポート1つとストレージから、ポート/ホストグループ毎の設定データを作る
        /// vfcWWPNが登録されているホストグループ毎に1件、どこにも無ければ1件(未登録)
        /// </summary>
        private List<StorageSettingData> MakeSettingData(CStorageData storage, CChassisData ccd, CHvmData chd, CLparData cld, CLogHBAPortData lhba)
        {
            List<StorageSettingData> lst = new List<StorageSettingData>();
            // Collects each port and host group pair in which the vfcWWPN is assigned, compared
            // without regard to case.
            List<KeyValuePair<CStragePortData, CHostGroupData>> hits = new List<KeyValuePair<CStragePortData, CHostGroupData>>();
            if (storage.ListStrgPort != null)
            {
                foreach (CStragePortData port in storage.ListStrgPort)
                {
                    foreach (CHostGroupData hg in port.ListHG)
                    {
                        if (hg.ListAssignedWWN.Exists(w => string.Equals(w.WWNName, lhba.WWPN, StringComparison.OrdinalIgnoreCase)))
                        {
                            hits.Add(new KeyValuePair<CStragePortData, CHostGroupData>(port, hg));
                        }
                    }
                }
            }
            if (hits.Count == 0)
            {
                // A null pair stands for "not found", so an HBA port in no host group still
                // produces one row.
                hits.Add(new KeyValuePair<CStragePortData, CHostGroupData>(null, null));
            }
            foreach (var hit in hits)
            {
                StorageSettingData ssd = new StorageSettingData(DateTime.Now);
                // For example, unit U1, port 0A, group 5 and LPAR 2 give "U1/0A/5/<HVM
                // IP>/2/<vfcWWPN>"; with no host group the port and group become a single "-".
                ssd.ID = storage.UnitName + "/" + (hit.Key != null ? hit.Key.PortName + "/" + hit.Value.GroupNo : "-") + "/" + chd.HvmIP + "/" + cld.LparNo + "/" + lhba.WWPN;
                ssd.unitname = storage.UnitName;
                ssd.storage_type = storage.Type;
                ssd.IPAddress0 = storage.IPAddress0;
                ssd.IPAddress1 = storage.IPAddress1;
                ssd.Security = storage.Security;
                // A null chassis gives an empty chassis ID.
                ssd.ChassisID = (ccd != null) ? ccd.ChassisID : "";
                ssd.HvmId = chd.HvmID;
                ssd.HvmIp = chd.HvmIP;
                ssd.LparNo = cld.LparNo.ToString();
                ssd.CLHbaPort = lhba;
                if (chd.ListPHba != null)
                {
                    // A null physical port ID is looked up as ""; if nothing matches, TryGetValue
                    // leaves CPHbaPort null.
                    chd.GetPhyHbaPortDictionary().TryGetValue(lhba.PhyPortID ?? "", out ssd.CPHbaPort);
                }
                ssd.vfcWWPN = lhba.WWPN;
                ssd.vfcWWNN = lhba.WWNN;
                ssd.migration_WWPN = lhba.MgWWPN;
                ssd.migration_WWNN = lhba.MgWWNN;
                if (hit.Key != null)
                {
                    ssd.port_name = hit.Key.PortName;
                    ssd.ctrl_no = hit.Key.ControlNo;
                    ssd.port_no = hit.Key.PortNo;
                    ssd.hostgroup_no = hit.Value.GroupNo;
                    ssd.HostGroupName = hit.Value.GroupName;
                    ssd.vfcRgstStat = RegisteredStatus.Registered;
                    // For a matching host group, the migration WWPN's registration and nickname
                    // are looked up in that same host group.
                    CWWNInfoOf(hit.Value, lhba.MgWWPN, ssd);
                }
                else
                {
                    // どのホストグループにも無い行は"*"(具体的な設定でない行として書き込まない)
                    ssd.port_name = ssd.ctrl_no = ssd.port_no = ssd.hostgroup_no = "*";
                    ssd.vfcRgstStat = RegisteredStatus.NotRegistered;
                    ssd.migRgstStat = RegisteredStatus.NotRegistered;
                }
                lst.Add(ssd);
            }
            return lst;
        }

        /// <summary>移行用WWPNのホストグループへの登録状態とニックネームを設定する</summary>
        private void CWWNInfoOf(CHostGroupData hg, string migWWPN, StorageSettingData ssd)
        {
            // The WWPN comparison ignores case; with no match, the state is not registered and the
            // nickname is empty.
            var mig = hg.ListAssignedWWN.Find(w => string.Equals(w.WWNName, migWWPN, StringComparison.OrdinalIgnoreCase));
            ssd.migRgstStat = (mig != null) ? RegisteredStatus.Registered : RegisteredStatus.NotRegistered;
            ssd.MigraWWNNickname = (mig != null) ? mig.WWN_Nickname : "";
        }

        /// <summary>全行を表示する</summary>
        private void ViewWWNList()
        {
            // Calls the bool overload with true.
            ViewWWNList(true);
        }

        /// <summary>詳細列(IP・HVM ID・ポート番号)の表示を切り替える</summary>
        private void ViewWWNListDetail(bool bDetail)
        {
            // The same five columns are shown or hidden together.
            foreach (string name in new string[] { COL_NAME_ARRAYIP0, COL_NAME_ARRAYIP1, COL_NAME_HVMID, COL_NAME_PORTNO, COL_NAME_STORAGETYPE })
            {
                dgvWWNList.Columns[name].Visible = bDetail;
            }
        }

        /// <summary>表示モード(単一/複数)を切り替える</summary>
        private void ViewWWNListModeChange(bool bMultiple)
        {
            // The vfcWWPN registration column and multi-row selection are turned on or off
            // together.
            dgvWWNList.Columns[COL_NAME_REGISTINFO_VFC].Visible = bMultiple;
            dgvWWNList.MultiSelect = bMultiple;
        }

        /// <summary>件数をタイトルへ表示する</summary>
        private void ShowSummary()
        {
            int all = dgvWWNList.Rows.Count;
            // Only a cell holding bool true counts, so a null value counts as unselected; 3
            // checked of 10 rows gives "Register WWN - 3 / 10 selected".
            int sel = dgvWWNList.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[COL_NAME_SELECT].Value is bool && (bool)r.Cells[COL_NAME_SELECT].Value);
            this.Text = "Register WWN - " + sel + " / " + all + " selected";
        }

        /// <summary>選択状態に応じてボタンの有効/無効を切り替える</summary>
        private void EnableButtons()
        {
            // One checked row is enough to enable all six action buttons.
            bool bSelected = dgvWWNList.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[COL_NAME_SELECT].Value is bool && (bool)r.Cells[COL_NAME_SELECT].Value);
            btnRegister.Enabled = bSelected;
            btnUnregister.Enabled = bSelected;
            btnChangeNickname.Enabled = bSelected;
            btnNicknameDef.Enabled = bSelected;
            btnNicknameClr.Enabled = bSelected;
            btnNicknameRst.Enabled = bSelected;
            // Update is enabled only when the storage root has at least one storage under it,
            // whatever the row selection.
            btnUpdate.Enabled = (tvStorage.Nodes.Count > 0 && tvStorage.Nodes[0].Nodes.Count > 0);
        }

        /// <summary>プログレスバー画面を表示する</summary>
        private void PrgBarStart(int max, string title, string msg)
        {
            FmPrgBar = new FormPrgBar();
            FmPrgBar.Text = title;
            FmPrgBar.ProgressMin = 0;
            // The maximum is one more than max, so max 4 gives a bar running from 0 to 5.
            FmPrgBar.ProgressMax = max + 1;
            FmPrgBar.ProgressValue = 0;
            FmPrgBar.ProgressMassage = msg;
            // Shown without blocking and owned by this form.
            FmPrgBar.Show(this);
        }

        #region IFormPrgBar
        /// <summary>プログレスバーのキャンセル: 実行中の更新を中止する</summary>
        public bool CancelPrgBar()
        {
            // Always accepts the cancel request.
            IsCancelUpdate = true;
            return true;
        }

        /// <summary>プログレスバーを閉じてよいか</summary>
        public bool ClosingPrgBar()
        {
            // The progress dialog may always close.
            return true;
        }

        /// <summary>中断/再開ボタンの表示文字列</summary>
        public string SuspendOrResume_PrgBar()
        {
            // The button text is always "Suspend".
            return "Suspend";
        }
        #endregion

        /// <summary>ユニット名でストレージを検索する</summary>
        private CStorageData GetStorageByUnitName(string unitname, List<CStorageData> lstStorage)
        {
            if (lstStorage == null)
            {
                return null;
            }
            // Returns the first match on an exact, case-sensitive unit name, or null when there is
            // no match or the list is null.
            return lstStorage.Find(x => x.UnitName == unitname);
        }

        /// <summary>
        /// 設定のポートで移行用WWPNが割り当て可能WWNに含まれるかを調べる
        /// </summary>
        private bool CheckAssignableWWN(StorageSettingData cssd, CStorageData storage)
        {
            // Without storage data or a port list, nothing counts as assignable.
            if (storage == null || storage.ListStrgPort == null)
            {
                return false;
            }
            // The port is matched by name only, and the first port with that name is used.
            CStragePortData port = storage.ListStrgPort.Find(p => p.PortName == cssd.port_name);
            if (port == null)
            {
                return false;
            }
            // True when the migration WWPN is in the port's assignable list, compared without
            // regard to case.
            return port.ListAssignableWWN.Exists(w => string.Equals(w.WWNName, cssd.migration_WWPN, StringComparison.OrdinalIgnoreCase));
        }
    }
}
