/*
 * Lets the user pick which HVM and LPAR data categories to export as CSV and a destination folder,
 * then passes those choices to a FormProfileSelect it constructs. Each group's selection is a
 * bitmask (ALL = 1, then 2, 4, 8 and 16 for the other boxes in layout order), and its index in the
 * option list names the group: 0 HVM, 1 LPAR, 2 IP, 3 FWV. The parameterised constructor replays
 * an earlier set of masks onto the check boxes. Load then builds the four-slot option list and the
 * group table that ExportON depends on. Each change to a child check box re-runs ExportON, and
 * Export packs the boxes back into masks before handing them on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;


namespace ZalroDex.Viewer.UserForm
{
    /// <summary>
    /// CSVファイル出力フォーム
    /// </summary>
    public class FormExport : Form
    {
        /// <summary>
        /// フォルダ選択
        /// </summary>
        FolderBrowserDialog folderBrowserDialogLogManage = new FolderBrowserDialog();

        /// <summary>
        /// システム情報
        /// </summary>
        CSystemConfigAll m_ConfigList = new CSystemConfigAll();

        /// <summary>
        /// 選択オプションリスト
        /// </summary>
        List<int> m_CheckOptionList = new List<int>();

        /// <summary>
        /// システム名
        /// </summary>
        string m_SystemName = "";

        /// <summary>
        /// チェック判定用指定チェックボックス
        /// </summary>
        List<sGrpName> m_GrpBoxNameList = new List<sGrpName>();

        /// <summary>
        /// チェック済みツリー
        /// </summary>
        List<string> m_TreeCheckedList = new List<string>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormExport()
        {
            // Only builds the controls, so the members keep their initial values: an empty system
            // name, a fresh config object, an empty option list and an empty tree list.
            InitializeComponent();
        }

        /// <summary>
        /// メンバ変数付きコンストラクタ
        /// </summary>
        /// <param name="checkList">選択状態リスト</param>
        /// <param name="system">システム名</param>
        /// <param name="cConfigAll">システム設定値一覧</param>
        /// <param name="treeCheckedList">チェック済みツリー一覧</param>
        public FormExport(List<int> checkList, string system, CSystemConfigAll cConfigAll, List<string> treeCheckedList)
        {
            //メンバー変数に代入
            m_SystemName = system;
            // Holds the caller's config object for later hand-off to FormProfileSelect when Export
            // is pressed.
            m_ConfigList = cConfigAll;
            // A List is a reference type, so this keeps the caller's own list instance rather than
            // a copy, and it is passed on unchanged at export time.
            m_TreeCheckedList = treeCheckedList;

            //ここでコンポーネントを初期化
            InitializeComponent();
            //ボタンを以前の状態に
            SetCheckOption(checkList);
        }

        /// <summary>
        /// 所選択の初期化処理
        /// </summary>
        private void SetCheckTypeList()
        {
            // Appends four zeros so that GetCheckboxState can assign indices 0 and 1 by position.
            // Indices 2 and 3 (IP, FWV) are never written elsewhere in this form and so stay 0.
            // Each call appends four more entries, so Load must run it only once.
            try
            {
                //チェック状態情報量分ループ
                for (int i = 0; i < 4; i++)
                {
                    //チェック状態情報格納エリアにクリアデータの0を格納
                    m_CheckOptionList.Add(0);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// FormExport Load関数
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void FormExport_Load(object sender, EventArgs e)
        {
            // Order matters here. Check boxes set by the constructor already fired ExportON, but
            // m_GrpBoxNameList was still empty then, so Export stayed disabled. The option list
            // must exist before Export can be clicked, and the group table must exist before any
            // later check change can enable Export. Setting Text here replaces the designer's
            // title.
            try
            {
                //フォームタイトルの設定
                this.Text = "Export CSV - Virtage Navigator";
                //選択状態初期化
                SetCheckTypeList();
                //グループ情報チェックボックスセット
                SetGrpObj();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }
        

        /// <summary>
        /// 所選択フォームで、項目ごとに
        /// 値が渡ってきた時、「１」でその項目を選択状態に変えます
        /// </summary>
        /// <param name="CheckList">所選択項目のリスト</param>
        private void SetCheckOption(List<int> CheckList)
        {
            // The position of each entry selects the group: entry 0 is decoded as HVM bits, entry
            // 1 as LPAR bits. Entries 2 and 3 are accepted but set nothing, and any later entries
            // fall to the default case. A null list throws on the foreach, and the exception is
            // caught and logged below.
            try
            {
                // 項目ごとにループ
                int nCount = 0;
                // nCount is incremented after each call, so the first element is handled as group
                // 0.
                foreach (int iCheckState in CheckList)
                {
                    //チェックボックスにセット
                    SameCheckBox(nCount, iCheckState);

                    // 何番目の項目なのか、特定用のカウント処理
                    nCount++;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// チェック判定用指定チェックボックス
        /// </summary>
        private void SetGrpObj()
        {
            try
            {
                // Creates four separate instances so that each list slot gets its own object to
                // fill in below.
                sGrpName[] groupname = new sGrpName[4];
                for (int i = 0; i < 4; i++)
                {
                    groupname[i] = new sGrpName();
                }
                //HVMグループ
                m_GrpBoxNameList.Add(groupname[0]);
                // Assumes the list was empty before this call, so the slot just added is at index
                // 0. The ALL box's name is stored as the one to exclude, so only the individual
                // items count toward enabling Export.
                m_GrpBoxNameList[0].grpBox = grpHVM;
                m_GrpBoxNameList[0].Rejectname = chkHVMALL.Name;

                //LPARグループ
                m_GrpBoxNameList.Add(groupname[1]);
                // Pairs the LPAR group with its ALL box.
                m_GrpBoxNameList[1].grpBox = grpLpar;
                m_GrpBoxNameList[1].Rejectname = chkLPAR_ALL.Name;

                //IPグループ
                m_GrpBoxNameList.Add(groupname[2]);
                // grpIP is disabled in the designer, so its check boxes report Enabled as false
                // and this entry never enables Export in AllCheckGroup.
                m_GrpBoxNameList[2].grpBox = grpIP;
                m_GrpBoxNameList[2].Rejectname = chkIP_ALL.Name;

                //FWVグループ
                m_GrpBoxNameList.Add(groupname[3]);
                // grpFWV is also disabled in the designer, so this entry has the same effect as
                // the IP one.
                m_GrpBoxNameList[3].grpBox = grpFWV;
                m_GrpBoxNameList[3].Rejectname = chkFWV_ALL.Name;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// 選択された情報テーブルよりチェックボックスをチェック状態にさせる関数
        /// </summary>
        /// <param name="SelType">項目の種別</param>
        /// <param name="Option">選択状態のビット値</param>
        private void SameCheckBox(int SelType, int Option)
        {
            // Only sets boxes to checked and never clears them. Example: HVM mask 5 = 1 | 4 checks
            // ALL and Physical NIC. Checking ALL also raises chkHVMALL_CheckedChanged, which
            // checks every enabled box in grpHVM, so any mask with bit 1 set ends with the whole
            // group checked.
            try
            {
                // checkListのデータ一つご比較
                switch (SelType)
                {
                    //HVM選択時
                    case 0:
                        //HVM ALL :1
                        if ((Option & 1) == 1)
                        {
                            // This assignment fires CheckSetGroup for the HVM group through the
                            // CheckedChanged handler before the remaining bits are tested.
                            chkHVMALL.Checked = true;
                        }
                        //HVM Config :2
                        if ((Option & 2) == 2)
                        {
                            chkHVM_Config.Checked = true;
                        }
                        //Physcal NIC :4
                        if ((Option & 4) == 4)
                        {
                            chkPhysicsNic.Checked = true;
                        }
                        //Physcal HBA
                        if ((Option & 8) == 8)
                        {
                            chkPhysicsHBA.Checked = true;
                        }
                        //Physcal CPU
                        if ((Option & 16) == 16)
                        {
                            chkHVM_CPU.Checked = true;
                        }
                        // Bit values here match those summed by HVMCheckBoxList, so a mask
                        // round-trips between the two methods.
                        break;
                    //LPAR選択時
                    case 1:
                        //LPAR ALL :1
                        if ((Option & 1) == 1)
                        {
                            // As with HVM, this fires CheckSetGroup for the LPAR group. chkUSB is
                            // disabled and is therefore skipped by that fill.
                            chkLPAR_ALL.Checked = true;
                        }
                        //LPAR Config :2
                        if ((Option & 2) == 2)
                        {
                            chkLPAR_Basic.Checked = true;
                        }
                        //Logical NIC :4
                        if ((Option & 4) == 4)
                        {
                            chkLogicNic.Checked = true;
                        }
                        //Logical HBA :8
                        if ((Option & 8) == 8)
                        {
                            chkLogicHBA.Checked = true;
                        }
                        //USB
                        if ((Option & 16) == 16)
                        {
                            // A direct assignment still checks the disabled USB box, so bit 16 is
                            // restored even though the LPAR ALL fill never touches it.
                            chkUSB.Checked = true;
                        }
                        // Bit values here match those summed by LPARCheckBoxList.
                        break;
                    //IP選択
                    case 2:
                        // No IP bits are decoded, so a saved IP value does not change any check
                        // box.
                        break;
                    //FWV
                    case 3:
                        // No FWV bits are decoded, so a saved FWV value does not change any check
                        // box.
                        break;
                    default:
                        // Indexes past 3 are ignored.
                        break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// Closeボタン押下時
        /// フォームを閉じる
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button press is logged before the form is closed.
            try
            {
                //ログ
                VirtLog.OpeTrace(LogLevel.Info, "[" + Name + "] Close Click");

                //閉じるボタンを押したらform terminate す
                Close();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }


        /// <summary>
        /// Exportボタン
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            // The form is disabled and the cursor set to wait so that no further input reaches
            // this screen while the selection is being collected.
            try
            {
                //ログ
                VirtLog.OpeTrace(LogLevel.Info, "[" + Name + "] Export Click");

                //クリック後一旦無効化（この画面無操作）
                Enabled = false;
                // The finally block restores the cursor and re-enables the form whether or not an
                // exception occurs.
                Cursor = Cursors.WaitCursor;

                //CSVで抽出済みのチェック状態
                GetCheckboxState();

                //動作抑止
                System.Threading.Thread.Sleep(500);

                //オプションセレクトフォームを開く
                FormProfileSelect form = new FormProfileSelect(m_SystemName, m_ConfigList, m_CheckOptionList, txtPathExpCsv.Text, m_TreeCheckedList);
            }
            catch (Exception ex)
            {
                // Any failure in collecting the masks or building FormProfileSelect is only logged
                // here; the finally block still runs.
                VirtLog.ExceptionTrace(ex,"");
            }
            finally
            {
                //終わったら無効化有効化
                Cursor = Cursors.Default;
                // Runs on every path, so the form never stays disabled after an Export click.
                Enabled = true;
            }
        }

        /// <summary>
        /// HVMのALLチェックボタン
        /// 自分含めて対になるグループにすべてチェック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkHVMALL_CheckedChanged(object sender, EventArgs e)
        {
            // Passes its own name as the excluded control so that CheckSetGroup does not reassign
            // the ALL box itself. Unchecking ALL clears every enabled item in the group. Each item
            // that changes raises its own handler, and that handler calls ExportON.
            try
            {
                //ALLケースによりチェック判定
                CheckSetGroup(grpHVM, chkHVMALL.Checked, chkHVMALL.Name);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// LPARのALLチェックボタン
        /// 自分含めて対になるグループにすべてチェック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkLPAR_ALL_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the HVM ALL box, applied to grpLpar. The disabled USB box is not
            // changed.
            try
            {
                //ALLケースによりチェック判定
                CheckSetGroup(grpLpar, chkLPAR_ALL.Checked, chkLPAR_ALL.Name);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// LPARチェックボタンリストを取得する
        /// </summary>
        /// <param name="LPAR_out">LPARチェックボタンリスト</param>
        private void LPARCheckBoxList(out int LPAR_out)
        {
            // Sums one bit per checked box. Example: Config and Logical HBA checked gives 2 + 8 =
            // 10. An out parameter must be assigned on every path, so the catch block also sets it
            // to 0.
            try
            {
                //情報を初期化
                LPAR_out = 0;

                //all
                if (chkLPAR_ALL.Checked == true)
                {
                    // Bit 1 is the ALL flag; SameCheckBox uses it to check the whole group.
                    LPAR_out += 1;
                }

                //Config
                if (chkLPAR_Basic.Checked == true)
                {
                    LPAR_out += 2;
                }

                //Logical NIC
                if (chkLogicNic.Checked == true)
                {
                    LPAR_out += 4;
                }

                //Logical HBA
                if (chkLogicHBA.Checked == true)
                {
                    LPAR_out += 8;
                }

                //USB
                if (chkUSB.Checked == true)
                {
                    // chkUSB can only be checked in code (through SameCheckBox), because the
                    // designer leaves it disabled.
                    LPAR_out += 16;
                }

            }
            catch (Exception ex)
            {
                //結果を初期化
                LPAR_out = 0;

                // A failure reports "nothing selected" (0) rather than a partial sum.
                VirtLog.ExceptionTrace(ex,"");
            }

        }
        /// <summary>
        /// HVMチェックボタンリストを取得する
        /// </summary>
        /// <param name="HVM_out">HVMチェックボタンリスト</param>
        private void HVMCheckBoxList(out int HVM_out)
        {
            // Builds the HVM mask with the same scheme as LPARCheckBoxList. Example: ALL, Config,
            // Physical NIC, Physical HBA and Physical CPU checked gives 1 + 2 + 4 + 8 + 16 = 31.
            try
            {
                //情報を初期化
                HVM_out = 0;

                //all
                if (chkHVMALL.Checked == true)
                {
                    HVM_out += 1;
                }

                //Config
                if (chkHVM_Config.Checked == true)
                {
                    HVM_out += 2;
                }

                //Physical NIC
                if (chkPhysicsNic.Checked == true)
                {
                    HVM_out += 4;
                }

                //Physical HBA
                if (chkPhysicsHBA.Checked == true)
                {
                    HVM_out += 8;
                }

                //Physical CPU
                if (chkHVM_CPU.Checked == true)
                {
                    HVM_out += 16;
                }

            }
            catch (Exception ex)
            {
                //結果を初期化
                HVM_out = 0;

                // A failure reports 0, so the HVM slot carries no selection.
                VirtLog.ExceptionTrace(ex,"");
            }
        }


        /// <summary>
        /// グループ内で全チェック状態か判定
        /// </summary>
        /// <param name="SelectGroup">GroupBox選択</param>
        /// <param name="RejectName">除外コントロールの名前</param>
        /// <returns>true:チェックしていいよ false:だめ</returns>
        private bool AllCheckGroup(GroupBox SelectGroup,string RejectName)
        {
            // Returns true as soon as one check box in the group is enabled, checked and not the
            // excluded ALL box; it does not require all of them. The exact type test skips any
            // control whose type derives from CheckBox. Enabled also reflects the parent, so boxes
            // inside a disabled group box never count.
            try
            {
                // Returns false for a group whose only checked box is the ALL box, or whose
                // checked boxes are all disabled.
                foreach(Control c in SelectGroup.Controls)
                {
                    //CheckBoxなら処理
                    if(c.GetType() == typeof(CheckBox))
                    {
                        //CheckBox化
                        CheckBox chkbox = (CheckBox)c;

                        //CheckBoxが有効化&除外コントロール以外&ひとつでもONがあれば
                        if (chkbox.Enabled && chkbox.Name != RejectName && chkbox.Checked == true)
                        {
                            //ループ処理終了
                            return true;
                        }
                    }
                }

                //ひとつでも有効化したコンポーネントがなければfalse
                return false;
            }
            catch (Exception ex)
            {
                // On error the group is treated as having no selection, which leaves Export
                // disabled unless another group qualifies.
                VirtLog.ExceptionTrace(ex,"");
                //念のためfalse
                return false;
            }
        }

        /// <summary>
        /// グループ内のコンポーネント切り替え関数
        /// </summary>
        /// <param name="SelectGroup">切り替えるGroupBox</param>
        /// <param name="SetONOFF">切り替える状態</param>
        /// <param name="RejectName">除外コントロールの名前</param>
        private void CheckSetGroup(GroupBox SelectGroup,bool SetONOFF,string RejectName)
        {
            // Disabled boxes are left as they are, so the disabled USB box keeps its state when
            // LPAR ALL is toggled. The excluded ALL box is skipped to avoid re-raising its own
            // handler.
            try
            {
                // Each Checked assignment that changes a value raises that box's CheckedChanged
                // handler, which re-runs ExportON.
                foreach (Control c in SelectGroup.Controls)
                {
                    //CheckBoxなら処理
                    if (c.GetType() == typeof(CheckBox))
                    {
                        //CheckBox化
                        CheckBox chkbox = (CheckBox)c;

                        //CheckBoxが有効化&除外コントロール名以外
                        if (chkbox.Enabled && chkbox.Name != RejectName) 
                        {
                            //ON-OFF
                            chkbox.Checked = SetONOFF;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception partway through leaves the boxes before it already changed.
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// ALLCheckBox
        /// すべてのチェックボックスを自動的にチェック状態にする
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkALL_ALL_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to its current value raises no CheckedChanged event. Each branch
            // therefore first flips every ALL box to the opposite state and then sets the wanted
            // one, so that CheckSetGroup always runs and the group items follow. The IP and FWV
            // ALL boxes report Enabled as false while their groups are disabled, and the designer
            // wires no handler to them, so only the HVM and LPAR lines change anything.
            try
            {
                // Checked: the ALL boxes are cleared first and then set, so the items in each
                // group become checked.
                if (chkALL_ALL.Checked == true)
                {
                    //強制リセット
                    if (chkHVMALL.Checked == true) chkHVMALL.Checked = false;
                    // Clears LPAR ALL if set, so the next assignment is a real change that fans
                    // out to the LPAR items.
                    if (chkLPAR_ALL.Checked == true) chkLPAR_ALL.Checked = false;

                    //Enabledのものはリセット
                    if (chkIP_ALL.Enabled == true && chkIP_ALL.Checked == true) chkIP_ALL.Checked = false;
                    // The Enabled test keeps this from touching FWV ALL while its group is
                    // disabled.
                    if (chkFWV_ALL.Enabled == true && chkFWV_ALL.Checked == true) chkFWV_ALL.Checked = false;

                    //HVM類
                    chkHVMALL.Checked = true;

                    //LPAR類
                    chkLPAR_ALL.Checked = true;

                    //IP
                    if (chkIP_ALL.Enabled == true) chkIP_ALL.Checked = true;

                    //FWV
                    if (chkFWV_ALL.Enabled == true) chkFWV_ALL.Checked = true;

                }
                else
                {
                    //強制チェック
                    if (chkHVMALL.Checked == false) chkHVMALL.Checked = true;
                    // Unchecked branch: the ALL boxes are forced on first so that clearing them
                    // below raises the event and empties each group.
                    if (chkLPAR_ALL.Checked == false) chkLPAR_ALL.Checked = true;

                    //Enabledのものはチェック
                    if (chkIP_ALL.Enabled == true && chkIP_ALL.Checked == false) chkIP_ALL.Checked = true;
                    // Same guard as above, applied to FWV ALL before clearing.
                    if (chkFWV_ALL.Enabled == true && chkFWV_ALL.Checked == false) chkFWV_ALL.Checked = true;

                    //HVM類
                    chkHVMALL.Checked = false;

                    //LPAR類
                    chkLPAR_ALL.Checked = false;

                    //IP
                    if (chkIP_ALL.Enabled == true) chkIP_ALL.Checked = false;

                    //FWV
                    if (chkFWV_ALL.Enabled == true) chkFWV_ALL.Checked = false;

                }
            }
            catch (Exception ex)
            {
                //エラー処理
                VirtLog.ExceptionTrace(ex, "");
            }
        }

        /// <summary>
        /// フォルダ選択ボタン
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSelectExpCsv_Click(object sender, EventArgs e)
        {
            // The dialog starts at the last saved folder when that folder still exists, and
            // otherwise at the desktop. A confirmed choice is stored and written to the settings
            // file, then shown in the path box. A failed read or write shows a message but does
            // not stop the flow: the text box and Export state are still updated.
            try
            {
                //ログ
                VirtLog.OpeTrace(LogLevel.Info, "[" + Name + "] Select Click");

                //フォルダ選択開始時にダイアログ表示設定
                folderBrowserDialogLogManage.Description = "Select Export CSV Folder";

                // Receives the dialog's OK or Cancel result once the dialog is shown.
                DialogResult succ;

                // Replaced by the out parameter of ReadValue. The same record is then written back
                // with only SelectSysInfoPath changed.
                ViewerRecordContents record = new ViewerRecordContents();
                //前回情報取得
                VirtResult result = VirtSaveOperation.ReadValue(out record);
                // If the read fails, the record may not hold a usable path, so the desktop is used
                // instead of record.SelectSysInfoPath.
                if (result != VirtResult.SUCCESS)
                {
                    //エラー例：ファイルが取得できませんでした
                    VirtErrInfo error = new VirtErrInfo(0x10002001UL, eErrLevel.err, new object[0], new object[0]);
                    // The message is modal to this form, and the flow continues after the user
                    // closes it.
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", error);
                    // Desktop fallback when the saved settings cannot be read.
                    folderBrowserDialogLogManage.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else if (System.IO.Directory.Exists(record.SelectSysInfoPath))
                {
                    // The saved folder is reused only when it still exists on disk.
                    folderBrowserDialogLogManage.SelectedPath = record.SelectSysInfoPath;
                }
                else
                {
                    // Desktop fallback when the saved folder is missing or no longer exists.
                    folderBrowserDialogLogManage.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }

                //フォルダ選択フォームのダイアログを開く
                succ = folderBrowserDialogLogManage.ShowDialog(this);

                //フォルダ選択ダイアログを閉じる
                folderBrowserDialogLogManage.Dispose();

                //フォルダ変更をしていなかったら消えておしまい
                if (succ != DialogResult.OK)
                {
                    folderBrowserDialogLogManage.Dispose();
                    // Cancel or close leaves the saved settings, the path box and the Export
                    // button unchanged.
                    return;
                }

                // The chosen folder replaces only the path field; the other fields read from the
                // record are written back as they were.
                record.SelectSysInfoPath = folderBrowserDialogLogManage.SelectedPath;
                //情報をなんちゃらの方に格納
                result = VirtSaveOperation.WriteValue(record);
                // A failed store is reported, but the file write below is still attempted.
                if (result != VirtResult.SUCCESS)
                {
                    //エラー例：書き込みできませんでした
                    VirtErrInfo error = new VirtErrInfo(0x10002002UL, eErrLevel.err, new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", error);
                }

                // Each failure has its own error code and dialog, and neither stops the path box
                // from being updated.
                result = VirtSaveOperation.WriteToFile();
                if (result != VirtResult.SUCCESS)
                {
                    //エラー例：設定ファイルの保存に失敗しました
                    VirtErrInfo err = new VirtErrInfo(0x10002004UL, eErrLevel.err, new object[0]);
                    // After this message the selected path is still used for the current export.
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", err);
                }

                //SelectPath格納
                txtPathExpCsv.Text = folderBrowserDialogLogManage.SelectedPath;

                //Exportボタン押下可能チェック
                ExportON();
            }
            catch (Exception ex)
            {
                //エラー処理
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// 各チェックボタンチェック時にExportボタンの判定を行う
        /// </summary>
        private void ExportON()
        {
            // Export is enabled only when the path box is not empty and at least one group in
            // m_GrpBoxNameList passes AllCheckGroup. With an empty list, as before Load, the
            // button is always disabled. Example: a folder is chosen and only LPAR Config is
            // checked, so the LPAR entry returns true and Export is enabled.
            try
            {
                //ExportON判定比較チェックグループにループ
                foreach (sGrpName grpname in m_GrpBoxNameList)
                {
                    // Returns on the first qualifying group, so the groups after it are not
                    // checked.
                    if (AllCheckGroup(grpname.grpBox, grpname.Rejectname)
                        && txtPathExpCsv.Text != "")
                    {
                        //有効化
                        btnExportCSV.Enabled = true;

                        //あとのことは考えない
                        return;
                    }
                }

                //何もなければ無効化
                btnExportCSV.Enabled = false;
            }
            catch (Exception ex)
            {
                //エラー処理
                VirtLog.ExceptionTrace(ex,"");
            }
        }

        /// <summary>
        /// チェックボタン状態からリストを作成
        /// </summary>
        private void GetCheckboxState()
        {
            // Writes the masks by index, so SetCheckTypeList must already have filled the list
            // with four entries. On an empty list the assignment throws, and the exception is
            // logged here, leaving the masks unsaved.
            try
            {
                // Initialised only because the later calls assign them through out parameters.
                int LPAR = 0;
                int HVM = 0;

                //HVMチェック状態取得
                HVMCheckBoxList(out HVM);
                //LPARチェック状態取得
                LPARCheckBoxList(out LPAR);


                //HVMの要素
                m_CheckOptionList[0] = HVM;
                //LPARの要素
                m_CheckOptionList[1] = LPAR;
            }
            catch (Exception ex)
            {
                // A failure here leaves the previous contents of m_CheckOptionList in place for
                // the Export that follows.
                VirtLog.ExceptionTrace(ex,"");
            }

        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkHVM_Config_CheckedChanged(object sender, EventArgs e)
        {
            // Each individual item change re-checks whether Export may be enabled; the ALL boxes
            // rely on CheckSetGroup to reach these handlers.
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkPhysicsNic_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkPhysicsHBA_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkHVM_CPU_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkLPAR_Basic_CheckedChanged(object sender, EventArgs e)
        {
            // Same re-check for the LPAR Config box.
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkLogicNic_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkLogicHBA_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkUSB_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when SameCheckBox sets USB, even though the box is disabled. AllCheckGroup
            // ignores disabled boxes, so USB alone never enables Export.
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chk_IP_HVM_CheckedChanged(object sender, EventArgs e)
        {
            // grpIP is disabled, so this box can change only in code, and AllCheckGroup never
            // counts it.
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chk_IP_LPAR_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chk_FWV_PCI_CheckedChanged(object sender, EventArgs e)
        {
            // grpFWV is disabled, so this box can change only in code, and AllCheckGroup never
            // counts it.
            ExportON();
        }

        /// <summary>
        /// Export CSVチェックボタン動作
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chk_FWV_BL_CheckedChanged(object sender, EventArgs e)
        {
            ExportON();
        }


        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose handles the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer supported method
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExport));
            this.gFoldSelect = new System.Windows.Forms.GroupBox();
            this.txtPathExpCsv = new System.Windows.Forms.TextBox();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnSelectExpCsv = new System.Windows.Forms.Button();
            this.grpHVM = new System.Windows.Forms.GroupBox();
            this.chkHVM_Config = new System.Windows.Forms.CheckBox();
            this.chkPhysicsHBA = new System.Windows.Forms.CheckBox();
            this.chkHVM_CPU = new System.Windows.Forms.CheckBox();
            this.chkPhysicsNic = new System.Windows.Forms.CheckBox();
            this.chkHVMALL = new System.Windows.Forms.CheckBox();
            this.grpFWV = new System.Windows.Forms.GroupBox();
            this.chk_FWV_BL = new System.Windows.Forms.CheckBox();
            this.chkFWV_ALL = new System.Windows.Forms.CheckBox();
            this.chk_FWV_PCI = new System.Windows.Forms.CheckBox();
            this.grpLpar = new System.Windows.Forms.GroupBox();
            this.chkLogicNic = new System.Windows.Forms.CheckBox();
            this.chkUSB = new System.Windows.Forms.CheckBox();
            this.chkLPAR_Basic = new System.Windows.Forms.CheckBox();
            this.chkLPAR_ALL = new System.Windows.Forms.CheckBox();
            this.chkLogicHBA = new System.Windows.Forms.CheckBox();
            this.grpIP = new System.Windows.Forms.GroupBox();
            this.chk_IP_LPAR = new System.Windows.Forms.CheckBox();
            this.chkIP_ALL = new System.Windows.Forms.CheckBox();
            this.chk_IP_HVM = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkALL_ALL = new System.Windows.Forms.CheckBox();
            this.gFoldSelect.SuspendLayout();
            this.grpHVM.SuspendLayout();
            this.grpFWV.SuspendLayout();
            this.grpLpar.SuspendLayout();
            this.grpIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // gFoldSelect
            // 
            this.gFoldSelect.Controls.Add(this.txtPathExpCsv);
            this.gFoldSelect.Controls.Add(this.btnExportCSV);
            this.gFoldSelect.Controls.Add(this.btnSelectExpCsv);
            this.gFoldSelect.Location = new System.Drawing.Point(12, 116);
            this.gFoldSelect.Name = "gFoldSelect";
            this.gFoldSelect.Size = new System.Drawing.Size(478, 46);
            this.gFoldSelect.TabIndex = 5;
            this.gFoldSelect.TabStop = false;
            this.gFoldSelect.Text = "Export Folder Selection";
            // 
            // txtPathExpCsv
            // 
            this.txtPathExpCsv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPathExpCsv.BackColor = System.Drawing.SystemColors.Control;
            this.txtPathExpCsv.Location = new System.Drawing.Point(6, 19);
            this.txtPathExpCsv.Name = "txtPathExpCsv";
            this.txtPathExpCsv.ReadOnly = true;
            this.txtPathExpCsv.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPathExpCsv.Size = new System.Drawing.Size(300, 19);
            this.txtPathExpCsv.TabIndex = 0;
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportCSV.Enabled = false;
            this.btnExportCSV.Location = new System.Drawing.Point(393, 16);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(75, 23);
            this.btnExportCSV.TabIndex = 2;
            this.btnExportCSV.Text = "Export";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // btnSelectExpCsv
            // 
            this.btnSelectExpCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectExpCsv.Location = new System.Drawing.Point(314, 16);
            this.btnSelectExpCsv.Name = "btnSelectExpCsv";
            this.btnSelectExpCsv.Size = new System.Drawing.Size(75, 23);
            this.btnSelectExpCsv.TabIndex = 1;
            this.btnSelectExpCsv.Text = "Select";
            this.btnSelectExpCsv.UseVisualStyleBackColor = true;
            this.btnSelectExpCsv.Click += new System.EventHandler(this.btnSelectExpCsv_Click);
            // 
            // grpHVM
            // 
            this.grpHVM.Controls.Add(this.chkHVM_Config);
            this.grpHVM.Controls.Add(this.chkPhysicsHBA);
            this.grpHVM.Controls.Add(this.chkHVM_CPU);
            this.grpHVM.Controls.Add(this.chkPhysicsNic);
            this.grpHVM.Controls.Add(this.chkHVMALL);
            this.grpHVM.Location = new System.Drawing.Point(12, 27);
            this.grpHVM.Name = "grpHVM";
            this.grpHVM.Size = new System.Drawing.Size(164, 83);
            this.grpHVM.TabIndex = 1;
            this.grpHVM.TabStop = false;
            this.grpHVM.Text = "HVM";
            // 
            // chkHVM_Config
            // 
            this.chkHVM_Config.AutoSize = true;
            this.chkHVM_Config.Location = new System.Drawing.Point(54, 13);
            this.chkHVM_Config.Name = "chkHVM_Config";
            this.chkHVM_Config.Size = new System.Drawing.Size(57, 16);
            this.chkHVM_Config.TabIndex = 1;
            this.chkHVM_Config.Text = "Config";
            this.chkHVM_Config.UseVisualStyleBackColor = true;
            this.chkHVM_Config.CheckedChanged += new System.EventHandler(this.chkHVM_Config_CheckedChanged);
            // 
            // chkPhysicsHBA
            // 
            this.chkPhysicsHBA.AutoSize = true;
            this.chkPhysicsHBA.Location = new System.Drawing.Point(54, 45);
            this.chkPhysicsHBA.Name = "chkPhysicsHBA";
            this.chkPhysicsHBA.Size = new System.Drawing.Size(95, 16);
            this.chkPhysicsHBA.TabIndex = 3;
            this.chkPhysicsHBA.Text = "Physical HBA";
            this.chkPhysicsHBA.UseVisualStyleBackColor = true;
            this.chkPhysicsHBA.CheckedChanged += new System.EventHandler(this.chkPhysicsHBA_CheckedChanged);
            // 
            // chkHVM_CPU
            // 
            this.chkHVM_CPU.AutoSize = true;
            this.chkHVM_CPU.Location = new System.Drawing.Point(54, 61);
            this.chkHVM_CPU.Name = "chkHVM_CPU";
            this.chkHVM_CPU.Size = new System.Drawing.Size(94, 16);
            this.chkHVM_CPU.TabIndex = 4;
            this.chkHVM_CPU.Text = "Physical CPU";
            this.chkHVM_CPU.UseVisualStyleBackColor = true;
            this.chkHVM_CPU.CheckedChanged += new System.EventHandler(this.chkHVM_CPU_CheckedChanged);
            // 
            // chkPhysicsNic
            // 
            this.chkPhysicsNic.AutoSize = true;
            this.chkPhysicsNic.Location = new System.Drawing.Point(54, 29);
            this.chkPhysicsNic.Name = "chkPhysicsNic";
            this.chkPhysicsNic.Size = new System.Drawing.Size(90, 16);
            this.chkPhysicsNic.TabIndex = 2;
            this.chkPhysicsNic.Text = "Physical NIC";
            this.chkPhysicsNic.UseVisualStyleBackColor = true;
            this.chkPhysicsNic.CheckedChanged += new System.EventHandler(this.chkPhysicsNic_CheckedChanged);
            // 
            // chkHVMALL
            // 
            this.chkHVMALL.AutoSize = true;
            this.chkHVMALL.Location = new System.Drawing.Point(6, 13);
            this.chkHVMALL.Name = "chkHVMALL";
            this.chkHVMALL.Size = new System.Drawing.Size(44, 16);
            this.chkHVMALL.TabIndex = 0;
            this.chkHVMALL.Text = "ALL";
            this.chkHVMALL.UseVisualStyleBackColor = true;
            this.chkHVMALL.CheckedChanged += new System.EventHandler(this.chkHVMALL_CheckedChanged);
            // 
            // grpFWV
            // 
            this.grpFWV.Controls.Add(this.chk_FWV_BL);
            this.grpFWV.Controls.Add(this.chkFWV_ALL);
            this.grpFWV.Controls.Add(this.chk_FWV_PCI);
            this.grpFWV.Enabled = false;
            this.grpFWV.Location = new System.Drawing.Point(470, 27);
            this.grpFWV.Name = "grpFWV";
            this.grpFWV.Size = new System.Drawing.Size(119, 83);
            this.grpFWV.TabIndex = 4;
            this.grpFWV.TabStop = false;
            this.grpFWV.Text = "Firmware Version";
            // 
            // chk_FWV_BL
            // 
            this.chk_FWV_BL.AutoSize = true;
            this.chk_FWV_BL.Location = new System.Drawing.Point(50, 29);
            this.chk_FWV_BL.Name = "chk_FWV_BL";
            this.chk_FWV_BL.Size = new System.Drawing.Size(53, 16);
            this.chk_FWV_BL.TabIndex = 2;
            this.chk_FWV_BL.Text = "Blade";
            this.chk_FWV_BL.UseVisualStyleBackColor = true;
            this.chk_FWV_BL.CheckedChanged += new System.EventHandler(this.chk_FWV_BL_CheckedChanged);
            // 
            // chkFWV_ALL
            // 
            this.chkFWV_ALL.AutoSize = true;
            this.chkFWV_ALL.Location = new System.Drawing.Point(6, 13);
            this.chkFWV_ALL.Name = "chkFWV_ALL";
            this.chkFWV_ALL.Size = new System.Drawing.Size(44, 16);
            this.chkFWV_ALL.TabIndex = 0;
            this.chkFWV_ALL.Text = "ALL";
            this.chkFWV_ALL.UseVisualStyleBackColor = true;
            // 
            // chk_FWV_PCI
            // 
            this.chk_FWV_PCI.AutoSize = true;
            this.chk_FWV_PCI.Location = new System.Drawing.Point(50, 13);
            this.chk_FWV_PCI.Name = "chk_FWV_PCI";
            this.chk_FWV_PCI.Size = new System.Drawing.Size(42, 16);
            this.chk_FWV_PCI.TabIndex = 1;
            this.chk_FWV_PCI.Text = "PCI";
            this.chk_FWV_PCI.UseVisualStyleBackColor = true;
            this.chk_FWV_PCI.CheckedChanged += new System.EventHandler(this.chk_FWV_PCI_CheckedChanged);
            // 
            // grpLpar
            // 
            this.grpLpar.Controls.Add(this.chkLogicNic);
            this.grpLpar.Controls.Add(this.chkUSB);
            this.grpLpar.Controls.Add(this.chkLPAR_Basic);
            this.grpLpar.Controls.Add(this.chkLPAR_ALL);
            this.grpLpar.Controls.Add(this.chkLogicHBA);
            this.grpLpar.Location = new System.Drawing.Point(182, 27);
            this.grpLpar.Name = "grpLpar";
            this.grpLpar.Size = new System.Drawing.Size(147, 83);
            this.grpLpar.TabIndex = 2;
            this.grpLpar.TabStop = false;
            this.grpLpar.Text = "LPAR";
            // 
            // chkLogicNic
            // 
            this.chkLogicNic.AutoSize = true;
            this.chkLogicNic.Location = new System.Drawing.Point(58, 29);
            this.chkLogicNic.Name = "chkLogicNic";
            this.chkLogicNic.Size = new System.Drawing.Size(83, 16);
            this.chkLogicNic.TabIndex = 2;
            this.chkLogicNic.Text = "Logical NIC";
            this.chkLogicNic.UseVisualStyleBackColor = true;
            this.chkLogicNic.CheckedChanged += new System.EventHandler(this.chkLogicNic_CheckedChanged);
            // 
            // chkUSB
            // 
            this.chkUSB.AutoSize = true;
            this.chkUSB.Enabled = false;
            this.chkUSB.Location = new System.Drawing.Point(58, 61);
            this.chkUSB.Name = "chkUSB";
            this.chkUSB.Size = new System.Drawing.Size(47, 16);
            this.chkUSB.TabIndex = 4;
            this.chkUSB.Text = "USB";
            this.chkUSB.UseVisualStyleBackColor = true;
            this.chkUSB.CheckedChanged += new System.EventHandler(this.chkUSB_CheckedChanged);
            // 
            // chkLPAR_Basic
            // 
            this.chkLPAR_Basic.AutoSize = true;
            this.chkLPAR_Basic.Location = new System.Drawing.Point(58, 13);
            this.chkLPAR_Basic.Name = "chkLPAR_Basic";
            this.chkLPAR_Basic.Size = new System.Drawing.Size(57, 16);
            this.chkLPAR_Basic.TabIndex = 1;
            this.chkLPAR_Basic.Text = "Config";
            this.chkLPAR_Basic.UseVisualStyleBackColor = true;
            this.chkLPAR_Basic.CheckedChanged += new System.EventHandler(this.chkLPAR_Basic_CheckedChanged);
            // 
            // chkLPAR_ALL
            // 
            this.chkLPAR_ALL.AutoSize = true;
            this.chkLPAR_ALL.Location = new System.Drawing.Point(7, 13);
            this.chkLPAR_ALL.Name = "chkLPAR_ALL";
            this.chkLPAR_ALL.Size = new System.Drawing.Size(44, 16);
            this.chkLPAR_ALL.TabIndex = 0;
            this.chkLPAR_ALL.Text = "ALL";
            this.chkLPAR_ALL.UseVisualStyleBackColor = true;
            this.chkLPAR_ALL.CheckedChanged += new System.EventHandler(this.chkLPAR_ALL_CheckedChanged);
            // 
            // chkLogicHBA
            // 
            this.chkLogicHBA.AutoSize = true;
            this.chkLogicHBA.Location = new System.Drawing.Point(58, 45);
            this.chkLogicHBA.Name = "chkLogicHBA";
            this.chkLogicHBA.Size = new System.Drawing.Size(88, 16);
            this.chkLogicHBA.TabIndex = 3;
            this.chkLogicHBA.Text = "Logical HBA";
            this.chkLogicHBA.UseVisualStyleBackColor = true;
            this.chkLogicHBA.CheckedChanged += new System.EventHandler(this.chkLogicHBA_CheckedChanged);
            // 
            // grpIP
            // 
            this.grpIP.Controls.Add(this.chk_IP_LPAR);
            this.grpIP.Controls.Add(this.chkIP_ALL);
            this.grpIP.Controls.Add(this.chk_IP_HVM);
            this.grpIP.Enabled = false;
            this.grpIP.Location = new System.Drawing.Point(335, 27);
            this.grpIP.Name = "grpIP";
            this.grpIP.Size = new System.Drawing.Size(129, 83);
            this.grpIP.TabIndex = 3;
            this.grpIP.TabStop = false;
            this.grpIP.Text = "IP";
            // 
            // chk_IP_LPAR
            // 
            this.chk_IP_LPAR.AutoSize = true;
            this.chk_IP_LPAR.Location = new System.Drawing.Point(54, 29);
            this.chk_IP_LPAR.Name = "chk_IP_LPAR";
            this.chk_IP_LPAR.Size = new System.Drawing.Size(53, 16);
            this.chk_IP_LPAR.TabIndex = 2;
            this.chk_IP_LPAR.Text = "LPAR";
            this.chk_IP_LPAR.UseVisualStyleBackColor = true;
            this.chk_IP_LPAR.CheckedChanged += new System.EventHandler(this.chk_IP_LPAR_CheckedChanged);
            // 
            // chkIP_ALL
            // 
            this.chkIP_ALL.AutoSize = true;
            this.chkIP_ALL.Location = new System.Drawing.Point(6, 13);
            this.chkIP_ALL.Name = "chkIP_ALL";
            this.chkIP_ALL.Size = new System.Drawing.Size(44, 16);
            this.chkIP_ALL.TabIndex = 0;
            this.chkIP_ALL.Text = "ALL";
            this.chkIP_ALL.UseVisualStyleBackColor = true;
            // 
            // chk_IP_HVM
            // 
            this.chk_IP_HVM.AutoSize = true;
            this.chk_IP_HVM.Location = new System.Drawing.Point(54, 13);
            this.chk_IP_HVM.Name = "chk_IP_HVM";
            this.chk_IP_HVM.Size = new System.Drawing.Size(49, 16);
            this.chk_IP_HVM.TabIndex = 1;
            this.chk_IP_HVM.Text = "HVM";
            this.chk_IP_HVM.UseVisualStyleBackColor = true;
            this.chk_IP_HVM.CheckedChanged += new System.EventHandler(this.chk_IP_HVM_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(501, 162);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkALL_ALL
            // 
            this.chkALL_ALL.AutoSize = true;
            this.chkALL_ALL.Location = new System.Drawing.Point(17, 7);
            this.chkALL_ALL.Name = "chkALL_ALL";
            this.chkALL_ALL.Size = new System.Drawing.Size(76, 16);
            this.chkALL_ALL.TabIndex = 0;
            this.chkALL_ALL.Text = "ALLCheck";
            this.chkALL_ALL.UseVisualStyleBackColor = true;
            this.chkALL_ALL.CheckedChanged += new System.EventHandler(this.chkALL_ALL_CheckedChanged);
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 190);
            this.Controls.Add(this.chkALL_ALL);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gFoldSelect);
            this.Controls.Add(this.grpFWV);
            this.Controls.Add(this.grpHVM);
            this.Controls.Add(this.grpIP);
            this.Controls.Add(this.grpLpar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormExport";
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.gFoldSelect.ResumeLayout(false);
            this.gFoldSelect.PerformLayout();
            this.grpHVM.ResumeLayout(false);
            this.grpHVM.PerformLayout();
            this.grpFWV.ResumeLayout(false);
            this.grpFWV.PerformLayout();
            this.grpLpar.ResumeLayout(false);
            this.grpLpar.PerformLayout();
            this.grpIP.ResumeLayout(false);
            this.grpIP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds the read-only path box and the Select and Export buttons.
        /// </summary>
        private GroupBox gFoldSelect;
        /// <summary>
        /// Disabled in the designer; only ExportON enables it.
        /// </summary>
        private Button btnExportCSV;
        /// <summary>
        /// Read-only, so its text changes only through the Select button; a non-empty value is one
        /// of ExportON's two conditions.
        /// </summary>
        private TextBox txtPathExpCsv;
        private Button btnSelectExpCsv;
        private GroupBox grpHVM;
        private CheckBox chkHVM_Config;
        private CheckBox chkPhysicsHBA;
        private CheckBox chkHVM_CPU;
        private CheckBox chkPhysicsNic;
        /// <summary>
        /// Its handler fills or clears the rest of grpHVM; its own checked state is bit 1 of the
        /// HVM mask.
        /// </summary>
        private CheckBox chkHVMALL;
        /// <summary>
        /// Disabled in the designer, so its child boxes report Enabled as false.
        /// </summary>
        private GroupBox grpFWV;
        private CheckBox chk_FWV_BL;
        private CheckBox chkFWV_ALL;
        private CheckBox chk_FWV_PCI;
        private GroupBox grpLpar;
        private CheckBox chkLogicNic;
        /// <summary>
        /// Disabled in the designer, so it can become checked only through SameCheckBox.
        /// </summary>
        private CheckBox chkUSB;
        private CheckBox chkLPAR_Basic;
        private CheckBox chkLPAR_ALL;
        private CheckBox chkLogicHBA;
        /// <summary>
        /// Disabled in the designer, so none of its boxes can enable Export.
        /// </summary>
        private GroupBox grpIP;
        private CheckBox chk_IP_LPAR;
        private CheckBox chkIP_ALL;
        private CheckBox chk_IP_HVM;
        private Button btnClose;
        /// <summary>
        /// Drives the ALL box of every group through the flip-then-set sequence in its handler.
        /// </summary>
        private CheckBox chkALL_ALL;
        /// <summary>
        /// チェック判定用指定チェックボックス用構造体
        /// </summary>
        private class sGrpName
        {
            /// <summary>
            /// The group box that AllCheckGroup searches for enabled, checked boxes.
            /// </summary>
            public GroupBox grpBox;
            /// <summary>
            /// Name of the group's ALL box, compared by Name so that it is excluded from the
            /// checks.
            /// </summary>
            public string Rejectname;

            /// <summary>
            /// Both fields stay null until SetGrpObj fills them.
            /// </summary>
            public sGrpName()
            {}
        }
    }

}
