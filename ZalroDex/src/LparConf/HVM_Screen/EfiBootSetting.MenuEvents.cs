/*
 * Event handlers for a user control that edits FC and iSCSI boot settings. The handlers switch
 * views, reset one adapter's parameters from a context menu, resize the split panels and filter
 * the initiator name box. The two radio-button handlers share one pattern. When CheckCommitState
 * returns true, they may ask for confirmation, restore hvm from CommitResultHvm and mark the state
 * Clean. They then clear the grids, call dataRefresh and take a new CommitResultHvm snapshot. A
 * right-click on a valid grid row sets DefaultSettingFlg, which contextMenuStrip2_Opening requires
 * before it lets the menu open. contextMenuStrip2_Closed clears that flag and restores the
 * row-header selection mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Viewer.Common;
using ZalroDex.Configuration;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// BIOS DEVICE設定画面
    /// </summary>
    public partial class EfiBootSetting : ConfigCommonUC
    {
        #region メニューバー、コンテキストメニューバー
        #region Help表示
        private void toolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Finds the row to un-highlight from the menu item's text. The part after the
                // first '#' is parsed as a 1-based row number; for example, "Device #3" gives "3"
                // and row index 2. With no '#', IndexOf returns -1, so the whole text is parsed.
                // Non-numeric text returns without any change.
                ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
                string Text = mnuItem.Text.Substring(mnuItem.Text.IndexOf("#") + 1);
                int nConvVal;
                if (int.TryParse(Text, out nConvVal) == false)
                {
                    return;
                }
                // Only cells of the matching row are reset to the grid's regular font. A number
                // beyond the row count matches nothing.
                foreach (DataGridViewRow Row in dgvdDetailDevice.Rows)
                {
                    foreach (DataGridViewCell Cell in Row.Cells)
                    {
                        if (Row.Index == nConvVal - 1)
                        {
                            Cell.Style.Font =
                                new Font(dgvdDetailDevice.Font, FontStyle.Regular);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as an internal error dialog instead of
                // being rethrown from the UI event.
                VirtLog.ExceptionTrace(ex, "");

                // 続行不可のエラーメッセージを表示
                VirtErrInfo errInfo =
                    VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, errInfo);
            }
        }
        #endregion
        #region ラジオボタンを選択した場合の動作
        /// <summary>
        /// ラジオボタン１を押したときのメソッドです。表示を切り替えます。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set while the Cancel branch flips the radio buttons in code. The
            // CheckedChanged events raised by that flip then return here instead of running the
            // switch again.
            if (chancelLparChengeFlg) { return; }

            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // Only the newly checked button does the work.
            if (!radioButton1.Checked) { return; }

            if (CheckCommitState())
            {
                // 運用中LPAR編集モードの場合はここでメッセージを出す
                if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal
                    || VirtGlobal.VNaviMode == VNaviOperationMode.ReadOnly)
                {
                    // In Normal or ReadOnly navigation mode, switching views first asks for
                    // OK/Cancel confirmation. Cancel keeps the user on the current view.
                    VirtErrInfo errInfo = new VirtErrInfo(0x30021200, default(eErrLevel), new object[0], new object[0]);
                    short buttons = (short)FormMessage.MsgButtons.OKCancel;

                    DialogResult Ret = FormMessage.ShowDialog(this, MsgTitle, errInfo, buttons);

                    if (Ret != DialogResult.OK)
                    {
                        // Cancel 押下
                        chancelLparChengeFlg = true;
                        // Puts radioButton2 back as selected while the guard flag is true. Both
                        // events raised by this return at once.
                        radioButton1.Checked = false;
                        radioButton2.Checked = true;
                        chancelLparChengeFlg = false;
                        return;
                    }
                }

                // Edits made since the last snapshot are dropped by restoring hvm from the stored
                // committed copy.
                hvm = CommitResultHvm.Clone();

                // Applyを無効化
                ConfigStateChanged(eConfigState.Clean);
            }
            // 上部ボックス
            label2.Visible = false;
            textBox1.Visible = false;
            // In the FC view the split container sits at its default position, so Pos is 0 and the
            // height is the full default height.
            splitContainer1.Location = new Point(MainSplitPointDefault.X, MainSplitPointDefault.Y);
            int Pos = splitContainer1.Location.Y - MainSplitPointDefault.Y;
            splitContainer1.Size = new Size(MainSplitSizeDefault.Width, MainSplitSizeDefault.Height - Pos);

            // データグリッドビューの初期化
            dgvdDetailFunc.DiffServiceStop();
            // The diff service is stopped on each detail grid before its rows are cleared and the
            // data is reloaded.
            dgvdDetailDevice.DiffServiceStop();
            dgvdDetailFunc.Rows.Clear();
            dgvdDetailDevice.Rows.Clear();

            dgvdDHCPDetail.DiffServiceStop();
            dgvdCHAPDetail.DiffServiceStop();
            dgvdDHCPDetail.Rows.Clear();
            dgvdCHAPDetail.Rows.Clear();

            // 初期化して表示しなおす前にもう１度データ取得
            dataRefresh();

            // The snapshot is retaken after dataRefresh, so CommitResultHvm matches the data just
            // loaded.
            CommitResultHvm = hvm.Clone();
            dgvdEfiEnable.Visible = true;
            dgvdDetailFunc.Visible = false;
            dgvdDetailDevice.Visible = true;
            dgvdiSCSIEnable.Visible = false;
            dgvdDHCPDetail.Visible = false;
            dgvdCHAPDetail.Visible = false;
            toolStripLabel1.Text = "FC HBA Setting";

            // With at least one adapter row, the first row becomes current and its detail view is
            // filled. With none, only the detail header label is set.
            if (dgvdEfiEnable.Rows.Count != 0)
            {
                dgvdEfiEnable.CurrentCell = dgvdEfiEnable[0, 0];
                detailSettingViewChange();
            }
            else
            {
                toolStripLabel3.Text = "Boot Device List Setting";
            }
        }
        /// <summary>
        /// ラジオボタン２を押したときのメソッドです。表示を切り替えます。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Same re-entry guard as in radioButton1_CheckedChanged, for flips made by either
            // Cancel branch.
            if (chancelLparChengeFlg) { return; }

            if (!radioButton2.Checked) { return; }
            if (CheckCommitState())
            {
                // 運用中LPAR編集モードの場合はここでメッセージを出す
                if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal
                    || VirtGlobal.VNaviMode == VNaviOperationMode.ReadOnly)
                {
                    VirtErrInfo errInfo = new VirtErrInfo(0x30021200, default(eErrLevel), new object[0], new object[0]);
                    short buttons = (short)FormMessage.MsgButtons.OKCancel;

                    DialogResult Ret = FormMessage.ShowDialog(this, MsgTitle, errInfo, buttons);

                    if (Ret != DialogResult.OK)
                    {
                        // Cancel 押下
                        chancelLparChengeFlg = true;
                        // Cancel restores radioButton1 as selected under the guard flag, so the FC
                        // view stays shown.
                        radioButton1.Checked = true;
                        radioButton2.Checked = false;
                        chancelLparChengeFlg = false;
                        return;
                    }
                }

                hvm = CommitResultHvm.Clone();
                // Applyを無効化
                ConfigStateChanged(eConfigState.Clean);
            }
            label2.Visible = true;
            textBox1.BackColor = SystemColors.Window;
            textBox1.Visible = true;
            // The iSCSI view moves the split container down by LocationIndex to make room for
            // label2 and textBox1. The height shrinks by the same amount to keep the bottom edge
            // in place. For example, with LocationIndex 30 and a default height of 400, the height
            // becomes 370.
            splitContainer1.Location = new Point(MainSplitPointDefault.X, MainSplitPointDefault.Y + LocationIndex);
            int Pos = splitContainer1.Location.Y - MainSplitPointDefault.Y;
            splitContainer1.Size = new Size(MainSplitSizeDefault.Width, MainSplitSizeDefault.Height - Pos);

            // データグリッドビューの初期化
            dgvdDetailFunc.DiffServiceStop();
            dgvdDetailDevice.DiffServiceStop();
            dgvdDetailFunc.Rows.Clear();
            dgvdDetailDevice.Rows.Clear();

            dgvdDHCPDetail.DiffServiceStop();
            dgvdCHAPDetail.DiffServiceStop();
            dgvdDHCPDetail.Rows.Clear();
            dgvdCHAPDetail.Rows.Clear();

            // 初期化して表示しなおす前にもう１度データ取得
            dataRefresh();

            CommitResultHvm = hvm.Clone();
            dgvdEfiEnable.Visible = false;
            dgvdDetailFunc.Visible = false;
            dgvdDetailDevice.Visible = false;
            toolStripLabel1.Text = "iSCSI Setting    ";
            toolStripLabel3.Text = "iSCSI Detail Setting";
            dgvdiSCSIEnable.Visible = true;
            dgvdDHCPDetail.Visible = true;
            dgvdCHAPDetail.Visible = false;

            // Selects the first iSCSI row and fills its detail grids when any rows exist.
            // Otherwise the detail grids stay empty.
            if (dgvdiSCSIEnable.Rows.Count != 0)
            {
                dgvdiSCSIEnable.CurrentCell = dgvdiSCSIEnable[0, 0];
                detailSettingiSCSIViewChange();
            }
        }
        #endregion
        #region コンテキストメニューの動作
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // The radio button decides which enable grid the menu applies to: the FC grid when
            // radioButton1 is checked, the iSCSI grid otherwise.
            bool FCFlg = radioButton1.Checked;
            DataGridViewRow Ret = null;
            if (FCFlg)
            {
                Ret = dgvdEfiEnable.CurrentRow;
            }
            else
            {
                Ret = dgvdiSCSIEnable.CurrentRow;
            }

            // ParentRow or ChildRowが取れない場合はキャンセルする
            if (Ret == null || !DefaultSettingFlg)
            {
                // The menu opens only after a CellMouseDown handler has set DefaultSettingFlg for
                // a valid row. Otherwise it is cancelled and the active grid returns to row-header
                // selection.
                e.Cancel = true;
                if (FCFlg)
                {
                    dgvdEfiEnable.DisableReadOnlySelect = true;
                    dgvdEfiEnable.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
                else
                {
                    dgvdiSCSIEnable.DisableReadOnlySelect = true;
                    dgvdiSCSIEnable.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
            }
        }

        /// <summary>
        /// 上段機能設定に右クリック押したときの動作。右クリックした行を選択状態にする
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void dgvdEfiEnable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right-clicks prepare the context menu. Left-clicks keep the grid's normal
                // selection behaviour.
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                // 有効なセルかをチェック
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // 対象
                DataGridViewCell TargetCell = dgvdEfiEnable[ClmId_SlotNo, e.RowIndex];

                // SelectionChanged is detached while the current cell moves to the right-clicked
                // row and attached again afterwards. This way the right-click does not run the
                // selection handler.
                dgvdEfiEnable.SelectionChanged -= new EventHandler(dgvdEfiEnable_SelectionChanged);
                dgvdEfiEnable.CurrentCell = TargetCell;
                dgvdEfiEnable.SelectionChanged += new EventHandler(dgvdEfiEnable_SelectionChanged);

                // リセットできるように無効のハイライトにする
                dgvdEfiEnable.DisableReadOnlySelect = false;
                // Full-row selection with DisableReadOnlySelect off highlights the right-clicked
                // row while the menu is open. contextMenuStrip2_Closed undoes both.
                dgvdEfiEnable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvdEfiEnable.Rows[e.RowIndex].Selected = true;

                // コンテキストを開く
                DefaultSettingFlg = true;
            }
            catch (Exception ex)
            {
                // Same handling as the other handlers: log the exception and show the internal
                // error dialog.
                VirtLog.ExceptionTrace(ex, "");

                // 続行不可のエラーメッセージを表示
                VirtErrInfo errInfo =
                    VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, errInfo);
            }
        }
        /// <summary>
        /// 上段iSCSI 設定に右クリック押したときの動作。右クリックした行を選択状態にする
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void dgvdiSCSIEnable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Same right-click and valid-cell checks as dgvdEfiEnable_CellMouseDown, for the iSCSI
            // grid.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // 有効なセルかをチェック
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            //adapterがNGならコンテキストメニューを表示しない
            if (dgvdiSCSIEnable[ClmId_iSCSIStatusStr, e.RowIndex].Value.ToString() == "NG")
            {
                return;
            }

            // 対象
            DataGridViewCell TargetCell = dgvdiSCSIEnable[ClmId_iSCSISegment, e.RowIndex];

            // SelectionChanged is detached around the current-cell change so the iSCSI selection
            // handler does not run for the right-clicked row.
            dgvdiSCSIEnable.SelectionChanged -= new EventHandler(dgvdiSCSIEnable_SelectionChanged);
            dgvdiSCSIEnable.CurrentCell = TargetCell;
            dgvdiSCSIEnable.SelectionChanged += new EventHandler(dgvdiSCSIEnable_SelectionChanged);

            // リセットできるように無効のハイライトにする
            dgvdiSCSIEnable.DisableReadOnlySelect = false;
            dgvdiSCSIEnable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvdiSCSIEnable.Rows[e.RowIndex].Selected = true;

            // コンテキストを開く
            DefaultSettingFlg = true;
        }
        #endregion
        #region リセットに関する動作
        /// <summary>
        /// FC画面を表示させたときの初期設定
        /// </summary>
        private void resetFCSetting()
        {
            // The adapter to reset is the current row of the FC grid. Its WWN column value is the
            // key into both dctDitailData and dctAdptName. If the key is missing from either, the
            // method changes nothing.
            int RowNo = dgvdEfiEnable.CurrentCell.RowIndex;
            string WWN = dgvdEfiEnable[ClmId_WWN, RowNo].Value.ToString();
            if (dctDitailData.ContainsKey(WWN) == false
                || dctAdptName.ContainsKey(WWN) == false)
            {
                return;
            }
            string AdapterName = dctAdptName[WWN];
            CFcBootFuncData addItem = dctDitailData[WWN];
            addItem.BootFunc = "Disable";
            // Connection type, multiple port ID and data rate are reset only when their
            // detail-grid columns are editable. Read-only columns keep their current values.
            if (!dgvdDetailFunc.Columns[ClmId_ConnectType].ReadOnly)
            {
                addItem.ConType = "Auto";
            }
            if (!dgvdDetailFunc.Columns[ClmId_MultiplePortId].ReadOnly)
            {
                addItem.MultiplePortID = "Disable";
            }
            if (!dgvdDetailFunc.Columns[ClmId_DataRate].ReadOnly)
            {
                addItem.DataRate = "Auto";
            }
            addItem.SpinDelay = "Disable";
            addItem.LoginDelay = "3sec";
            addItem.PersBind = "Enable";
            addItem.ForcePara = "Disable";
            addItem.SelBootDev = "Disable";
            // All eight boot device entries get the same zeroed value. The detail grid below shows
            // its two halves in separate columns.
            addItem.BootDev1 = "0000000000000000:0000";
            addItem.BootDev2 = "0000000000000000:0000";
            addItem.BootDev3 = "0000000000000000:0000";
            addItem.BootDev4 = "0000000000000000:0000";
            addItem.BootDev5 = "0000000000000000:0000";
            addItem.BootDev6 = "0000000000000000:0000";
            addItem.BootDev7 = "0000000000000000:0000";
            addItem.BootDev8 = "0000000000000000:0000";
            // The enable grid's row shows the reset boot function and selected-device values at
            // once.
            dgvdEfiEnable[ClmId_BootFunc, RowNo].Value = addItem.BootFunc;
            dgvdEfiEnable[ClmId_SelectDevEnable, RowNo].Value = addItem.SelBootDev;

            // The function detail grid has a single row (index 0) for the current adapter, written
            // only when that row exists.
            if (dgvdDetailFunc.Rows.Count != 0)
            {
                dgvdDetailFunc[ClmId_ConnectType, 0].Value = addItem.ConType;
                dgvdDetailFunc[ClmId_DataRate, 0].Value = addItem.DataRate;
                dgvdDetailFunc[ClmId_SpinupDelay, 0].Value = addItem.SpinDelay;
                // The grid shows the login delay without its unit, so "3sec" appears as "3".
                dgvdDetailFunc[ClmId_LoginDelay, 0].Value = addItem.LoginDelay.Replace("sec", "");
                dgvdDetailFunc[ClmId_Persistent, 0].Value = addItem.PersBind;
                dgvdDetailFunc[ClmId_ForceDefault, 0].Value = addItem.ForcePara;
                dgvdDetailFunc[ClmId_MultiplePortId, 0].Value = addItem.MultiplePortID;
            }
            // 規定値
            if (dgvdDetailDevice.Rows.Count != 0)
            {
                // Rows 0 to 7 are renumbered 1 to 8 and given zero WWN and LUN text, matching the
                // eight BootDev fields above.
                for (int i = 0; i < 8; i++)
                {
                    dgvdDetailDevice["SettingName", i].Value = (i + 1);
                    dgvdDetailDevice["SettingParam", i].Value = "0000000000000000";
                    dgvdDetailDevice["SettingLuNo", i].Value = "0000";
                }
            }
        }
        /// <summary>
        /// iSCSI画面を表示させたときの初期設定
        /// </summary>
        private void resetiSCSISetting()
        {
            // iSCSI detail data is keyed by the current row index of dgvdiSCSIEnable. A row with
            // no entry leaves everything unchanged.
            int RowNo = dgvdiSCSIEnable.CurrentCell.RowIndex;
            if (dctiSCSIData.ContainsKey(RowNo) == false)
            {
                return;
            }

            //全てのiSCSIがリセットにならないようinitiator nameのみ変更前にする
            for (int i = 0; i < dctiSCSIData.Count; i++)
            {
                // The loop reads keys 0 to Count-1, so it expects the dictionary to hold one entry
                // per consecutive row index starting at 0.
                CiSCSIData target = dctiSCSIData[i];
                target.InitiatorName = "";
            }
            CiSCSIData addItem = dctiSCSIData[RowNo];
            // Only the reset row gets befInitiatorName back. Every other entry keeps the empty
            // name set by the loop.
            addItem.InitiatorName = befInitiatorName;
            addItem.EnableiSCSI = "Disable";
            addItem.EnableDHCP = "Disable";
            addItem.InitiatorIPAddress = "0.0.0.0";
            addItem.InitiatorSubnetMask = "0.0.0.0";
            addItem.Gateway = "0.0.0.0";
            addItem.ViaDHCP = "Disable";
            addItem.TargetName = "";
            addItem.TargetIPAddress = "0.0.0.0";
            // The target port falls back to 3260, the standard iSCSI port. The other addresses
            // fall back to 0.0.0.0.
            addItem.TargetPort = "3260";
            addItem.BootLUN = "0";
            addItem.CHAPType = "None";
            addItem.CHAPName = "";
            addItem.CHAPSecret = "";
            addItem.ReverseName = "";
            addItem.ReverseSecret = "";

            // The text box shows the restored name with the normal background, marking it as
            // unchanged.
            textBox1.Text = addItem.InitiatorName;
            textBox1.BackColor = SystemColors.Window;

            // The enable grid's row shows the reset flags and CHAP type. The DHCP and CHAP detail
            // grids below are written only when they have a row.
            dgvdiSCSIEnable[ClmId_EnableiSCSI, RowNo].Value = addItem.EnableiSCSI;
            dgvdiSCSIEnable[ClmId_EnableDHCP, RowNo].Value = addItem.EnableDHCP;
            dgvdiSCSIEnable[ClmId_CHAPType, RowNo].Value = addItem.CHAPType;
            dgvdiSCSIEnable[ClmId_TargetInfoviaDHCP, RowNo].Value = addItem.ViaDHCP;
            if (dgvdDHCPDetail.Rows.Count != 0)
            {
                dgvdDHCPDetail[ClmId_DHCPIPAddress, 0].Value = addItem.InitiatorIPAddress;
                dgvdDHCPDetail[ClmId_DHCPSubnetMask, 0].Value = addItem.InitiatorSubnetMask;
                dgvdDHCPDetail[ClmId_DHCPGateway, 0].Value = addItem.Gateway;
                dgvdDHCPDetail[ClmId_DHCPTargetName, 0].Value = addItem.TargetName;
                dgvdDHCPDetail[ClmId_DHCPTargetIPAddress, 0].Value = addItem.TargetIPAddress;
                dgvdDHCPDetail[ClmId_DHCPTargetPort, 0].Value = addItem.TargetPort;
                dgvdDHCPDetail[ClmId_DHCPBootLUN, 0].Value = addItem.BootLUN;
            }
            if (dgvdCHAPDetail.Rows.Count != 0)
            {
                dgvdCHAPDetail[ClmId_CHAPName, 0].Value = addItem.CHAPName;
                dgvdCHAPDetail[ClmId_CHAPSecret, 0].Value = addItem.CHAPSecret;
                dgvdCHAPDetail[ClmId_CHAPReverseName, 0].Value = addItem.ReverseName;
                dgvdCHAPDetail[ClmId_CHAPReverseSecret, 0].Value = addItem.ReverseSecret;
            }
        }

        /// <summary>
        /// コンテキストメニューの「Reset Parameter」押したときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void resetParameterToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            // メッセージ出力
            VirtErrInfo errInfo =
                new VirtErrInfo(0x30021405, default(eErrLevel), new object[0], new object[0]);
            // Nothing is reset unless the user confirms with OK.
            DialogResult ResetClick = FormMessage.ShowDialog(this, MsgTitle, errInfo, (short)FormMessage.MsgButtons.OKCancel);
            if (ResetClick != DialogResult.OK) { return; }
            // The checked radio button decides which reset runs on the row that the right-click
            // made current.
            bool FCFlg = radioButton1.Checked;
            if (FCFlg)
            {
                resetFCSetting();
            }
            else
            {
                resetiSCSISetting();
            }
            // The screen state is checked again after the reset, because values were changed
            // directly in the data and grids.
            CheckCommitState();
        }
        /// <summary>
        /// コンテキストメニュー閉じたときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void contextMenuStrip2_Closed
            (object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Both grids are restored whichever one opened the menu. DefaultSettingFlg is cleared,
            // so the next menu needs a fresh right-click.
            dgvdEfiEnable.DisableReadOnlySelect = true;
            dgvdiSCSIEnable.DisableReadOnlySelect = true;
            dgvdEfiEnable.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dgvdiSCSIEnable.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DefaultSettingFlg = false;
        }
        #endregion
        #region 画面を大きくする「＞」ボタンを押したときの動作
        /// <summary>
        /// 左側のボタンを押したときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btExpandSetting_Click(object sender, EventArgs e)
        {
            // Toggles the left panel between collapsed (45 pixels, the button width) and a
            // splitter distance of 513.
            if (splitContainer1.Panel1.Width == 45)
            {
                // ボタンと幅を同じにする
                splitContainer1.SplitterDistance = 513;
            }
            else
            {
                // ボタンと幅を同じにする
                splitContainer1.SplitterDistance = 45;
            }
        }
        /// <summary>
        /// 右側のボタンを押したときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btExpandBoot_Click(object sender, EventArgs e)
        {
            // Toggles the right panel. If Panel2 is 45 wide, the splitter returns to 513.
            // Otherwise Panel2 is narrowed to 45. For example, with a width of 1000 and a splitter
            // width of 4, the distance is 1000 − 45 − 4 = 951.
            if (splitContainer1.Panel2.Width == 45)
            {
                // ボタンと幅を同じにする
                splitContainer1.SplitterDistance = 513;
            }
            else
            {
                // ボタンと幅を同じにする
                splitContainer1.SplitterDistance = splitContainer1.Width - 45 - splitContainer1.SplitterWidth;
            }
        }
        /// <summary>
        /// 画面サイズ変更時の動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void EfiBootSetting_SizeChanged(object sender, EventArgs e)
        {
            // Adds the current vertical offset back to get the default size. For example, in the
            // iSCSI view with an offset of 30 and a height of 370, the default height is 400. The
            // radio-button handlers can then subtract their own offset from it.
            int Pos = splitContainer1.Location.Y - MainSplitPointDefault.Y;
            MainSplitSizeDefault = new Size(splitContainer1.Size.Width, splitContainer1.Size.Height + Pos);
        }
        #endregion
        #endregion
        #region 下部テキストボックスに関する動作
        /// <summary>
        /// テキストを入力したときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlキーが押されている場合は入力を制限しない
            if ((ModifierKeys & Keys.Control) == Keys.Control) return;

            // Lets through only ASCII digits, ASCII letters, ':', '.', '-' and backspace. Any
            // other key is marked Handled, so it never reaches the text box. Ctrl combinations
            // returned above without filtering.
            char c = e.KeyChar;
            if (('0' <= c && c <= '9') ||
                ('a' <= c && c <= 'z') ||
                ('A' <= c && c <= 'Z') ||
                (c == ':') ||
                (c == '.') ||
                (c == '-') ||
                (c == '\b'))
            {
                // 何もしない
            }
            else
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// 下部テキストボックスでフォーカスが移動したときの動作
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void textBox1_Validated(object sender, EventArgs e)
        {
            // 値が変更されているかチェック
            if (befInitiatorName != textBox1.Text)
            {
                // The background marks a name that differs from befInitiatorName. The colour is
                // set before the empty check, so an emptied box is also marked changed.
                textBox1.BackColor = ChangeColor;
            }
            else
            {
                textBox1.BackColor = SystemColors.Window;
            }

            string nameCheck = textBox1.Text;
            // An empty name shows message 0x30021402 with "Initiator Name" as its arguments and
            // returns without running CheckCommitState.
            if (string.IsNullOrEmpty(nameCheck))
            {
                VirtErrInfo errInfo = new VirtErrInfo(0x30021402, default(eErrLevel),
                new object[1] { "Initiator Name" }, new object[1] { "Initiator Name" });
                FormMessage.ShowDialog(this, MsgTitle, errInfo);
                return;
            }
            // 画面の状態を検査する
            CheckCommitState();
        }
        #endregion

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The standard designer dispose pattern: the components container is disposed only on
            // explicit disposal, then the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
