/*
 * Drives the grids of a boot-setting screen: it sets column and button tooltips, decides whether
 * there are uncommitted edits, and reacts to row selection, LPAR switching and cell edits.
 * CheckCommitState is the shared change test. It compares the boot-order grid with dctBootOrderIdx
 * and dctBootOrderName, then checks every detail grid's isChangeGrid flag and the initiator-name
 * text box, and reports noCommit or Clean through ConfigStateChanged. The edit handlers copy
 * values into per-WWN data and adjust which detail columns are visible. BootOrderCheck and
 * BootOrderCheckiSCSI then recolor the matching boot-order rows. Each event handler catches its
 * own exceptions, logs them and shows an internal-error dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Configuration;


namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting:ConfigCommonUC
    {
        public void SetTooltipForBootSetting()
        {
            // Tooltips are set by column id on each grid, except dgvdDetailDevice, which uses
            // column names. Each id or name must exist in its grid, or the indexer throws before
            // any later tooltip is set.
            this.dgvdBootOrder.Columns[ClmId_BootIndex].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_NO;
            this.dgvdBootOrder.Columns[ClmId_BootDev].ToolTipText = BootSettingStrings.TOOLTIP_DEVICE_TYPE;
            this.dgvdBootOrder.Columns[ClmId_BootStatus].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_STATUS;
            this.dgvdBootOrder.Columns[ClmId_BootSlot].ToolTipText = BootSettingStrings.TOOLTIP_SLOT_NO;
            this.dgvdBootOrder.Columns[ClmId_BootPort].ToolTipText = BootSettingStrings.TOOLTIP_PORT_NO;
            this.dgvdBootOrder.Columns[ClmId_BootWwn].ToolTipText = BootSettingStrings.TOOLTIP_MAC_WWN;
            this.dgvdBootOrder.Columns[ClmId_BootLuNo].ToolTipText = BootSettingStrings.TOOLTIP_LUN;
            this.dgvdBootOrder.Columns[ClmId_BootSegNo].ToolTipText = BootSettingStrings.TOOLTIP_SEGMENT;
            this.dgvdBootOrder.Columns[ClmId_BootBusNo].ToolTipText = BootSettingStrings.TOOLTIP_BUSNO;
            this.dgvdBootOrder.Columns[ClmId_BootDevNo].ToolTipText = BootSettingStrings.TOOLTIP_DEVNO;
            this.dgvdBootOrder.Columns[ClmId_BootFuncNo].ToolTipText = BootSettingStrings.TOOLTIP_FUNCNO;
            this.dgvdBootOrder.Columns[ClmId_BootName].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_NAME;

            // The excluded grid has no boot-index column, so it gets one tooltip fewer than the
            // boot-order grid.
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootDev].ToolTipText = BootSettingStrings.TOOLTIP_DEVICE_TYPE;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootStatus].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_STATUS;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootSlot].ToolTipText = BootSettingStrings.TOOLTIP_SLOT_NO;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootPort].ToolTipText = BootSettingStrings.TOOLTIP_PORT_NO;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootWwn].ToolTipText = BootSettingStrings.TOOLTIP_MAC_WWN;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootLuNo].ToolTipText = BootSettingStrings.TOOLTIP_LUN;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootSegNo].ToolTipText = BootSettingStrings.TOOLTIP_SEGMENT;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootBusNo].ToolTipText = BootSettingStrings.TOOLTIP_BUSNO;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootDevNo].ToolTipText = BootSettingStrings.TOOLTIP_DEVNO;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootFuncNo].ToolTipText = BootSettingStrings.TOOLTIP_FUNCNO;
            this.dgvdExcludedBootOrder.Columns[ClmId_ExcBootName].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_NAME;

            this.dgvdEfiEnable.Columns[ClmId_SlotNo].ToolTipText = BootSettingStrings.TOOLTIP_SLOT_NO;
            this.dgvdEfiEnable.Columns[ClmId_PortNo].ToolTipText = BootSettingStrings.TOOLTIP_PORT_NO;
            this.dgvdEfiEnable.Columns[ClmId_WWN].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_WWPN;
            this.dgvdEfiEnable.Columns[ClmId_BootFunc].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_FUNCTION;
            this.dgvdEfiEnable.Columns[ClmId_SelectDevEnable].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_SELECT_DEVICE;

            this.dgvdDetailFunc.Columns[ClmId_ConnectType].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_CONNECTION_TYPE;
            this.dgvdDetailFunc.Columns[ClmId_DataRate].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_DATA_RATE;
            this.dgvdDetailFunc.Columns[ClmId_SpinupDelay].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_SPINUP_DELAY;
            this.dgvdDetailFunc.Columns[ClmId_LoginDelay].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_LOGIN_DELAY_TIME;
            this.dgvdDetailFunc.Columns[ClmId_Persistent].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_PERSISTENT_BINDINGS;
            this.dgvdDetailFunc.Columns[ClmId_ForceDefault].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_FORCE_DEFAULT_PARAMETER;

            this.dgvdDetailDevice.Columns["SettingName"].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_DEVICE_NAME;
            this.dgvdDetailDevice.Columns["SettingParam"].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_DEVICE_WWN;
            this.dgvdDetailDevice.Columns["SettingLuNo"].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_DEVICE_LUN;

            this.dgvdiSCSIEnable.Columns[ClmId_MACAddress].ToolTipText = BootSettingStrings.TOOLTIP_MAC_ADDRESS;
            // The iSCSI segment column reuses the slot-number tooltip. Both status columns share
            // one tooltip.
            this.dgvdiSCSIEnable.Columns[ClmId_iSCSISegment].ToolTipText = BootSettingStrings.TOOLTIP_SLOT_NO;
            this.dgvdiSCSIEnable.Columns[ClmId_iSCSIPortNo].ToolTipText = BootSettingStrings.TOOLTIP_PORT_NO;
            this.dgvdiSCSIEnable.Columns[ClmId_iSCSIStatus].ToolTipText = BootSettingStrings.TOOLTIP_iSCSI_STATUS;
            this.dgvdiSCSIEnable.Columns[ClmId_iSCSIStatusStr].ToolTipText = BootSettingStrings.TOOLTIP_iSCSI_STATUS;
            this.dgvdiSCSIEnable.Columns[ClmId_EnableiSCSI].ToolTipText = BootSettingStrings.TOOLTIP_ENABLE_ISCSI;
            this.dgvdiSCSIEnable.Columns[ClmId_EnableDHCP].ToolTipText = BootSettingStrings.TOOLTIP_ENABLE_DHCP;
            this.dgvdiSCSIEnable.Columns[ClmId_CHAPType].ToolTipText = BootSettingStrings.TOOLTIP_CHAP_TYPE;
            this.dgvdiSCSIEnable.Columns[ClmId_TargetInfoviaDHCP].ToolTipText = BootSettingStrings.TOOLTIP_VIA_DHCP;
            this.dgvdiSCSIEnable.Columns[ClmId_Ping].ToolTipText = BootSettingStrings.TOOLTIP_PING_STATUS;

            this.dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].ToolTipText = BootSettingStrings.TOOLTIP_INITIATOR_IP_ADDRESS;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].ToolTipText = BootSettingStrings.TOOLTIP_INITIATOR_SUBNET_MASK;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPGateway].ToolTipText = BootSettingStrings.TOOLTIP_GATEWAY;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].ToolTipText = BootSettingStrings.TOOLTIP_TARGET_NAME;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].ToolTipText = BootSettingStrings.TOOLTIP_TARGET_IP_ADDRESS;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].ToolTipText = BootSettingStrings.TOOLTIP_TARGET_PORT;
            this.dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].ToolTipText = BootSettingStrings.TOOLTIP_BOOT_LUN;

            this.dgvdCHAPDetail.Columns[ClmId_CHAPName].ToolTipText = BootSettingStrings.TOOLTIP_CHAP_NAME;
            this.dgvdCHAPDetail.Columns[ClmId_CHAPSecret].ToolTipText = BootSettingStrings.TOOLTIP_CHAP_SECRET;
            this.dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].ToolTipText = BootSettingStrings.TOOLTIP_REVERSE_NAME;
            this.dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].ToolTipText = BootSettingStrings.TOOLTIP_REVERSE_SECRET;

            // ShowAlways lets each button tip appear even when the containing form is not the
            // active window. Each of the five buttons has its own ToolTip component.
            this.toolTip1.ShowAlways = true;
            this.toolTip2.ShowAlways = true;
            this.toolTip3.ShowAlways = true;
            this.toolTip4.ShowAlways = true;
            this.toolTip5.ShowAlways = true;

            this.toolTip1.SetToolTip(this.btAddOrder, BootSettingStrings.TOOLTIP_BOOT_ORDER_ADD);
            this.toolTip2.SetToolTip(this.btUpOrder, BootSettingStrings.TOOLTIP_BOOT_ORDER_UP);
            this.toolTip3.SetToolTip(this.btDownOrder, BootSettingStrings.TOOLTIP_BOOT_ORDER_DOWN);
            this.toolTip4.SetToolTip(this.btRemoveOrder, BootSettingStrings.TOOLTIP_BOOT_ORDER_REMOVE);
            this.toolTip5.SetToolTip(this.btBootOrderUpdate, BootSettingStrings.TOOLTIP_BOOT_ORDER_UPDATE);
        }
        /// <summary>
        /// Returns true when there are unsaved edits and false otherwise, and also pushes the
        /// matching eConfigState. The row checks come first and return as soon as one difference is
        /// found, so later checks run only when the boot order is unchanged.
        /// </summary>
        private Boolean CheckCommitState()
        {
            // While a refresh is running, no state is reported and the method answers "no
            // changes". Grids being refilled therefore never count as edits.
            if (RefreshNowFlg)
                return false;

            // A count mismatch catches removed or added rows, which the per-row loop alone would
            // miss. For example, three stored entries against two grid rows gives noCommit.
            if (dgvdBootOrder.Rows.Count != dctBootOrderIdx.Count)
            {
                ConfigStateChanged(eConfigState.noCommit);
                return true;
            }

            foreach (DataGridViewRow dgvr in dgvdBootOrder.Rows)
            {
                // The boot index is the key into both stored dictionaries. A row counts as changed
                // if its index is unknown, or if its boot number or name differs from the stored
                // value for that index. dctBootOrderName is read with the same key, so it has to
                // hold every key that dctBootOrderIdx holds. A null or non-numeric cell makes the
                // parse throw, and the exception reaches the caller's catch.
                int index = int.Parse(dgvr.Cells[ClmId_BootIndex].Value.ToString());
                int number = int.Parse(dgvr.Cells[ClmId_BootNo].Value.ToString());
                String name = dgvr.Cells[ClmId_BootName].Value.ToString();
                if (dctBootOrderIdx.ContainsKey(index) == false)
                {
                    ConfigStateChanged(eConfigState.noCommit);
                    return true;
                }
                else if (number != dctBootOrderIdx[index])
                {
                    ConfigStateChanged(eConfigState.noCommit);
                    return true;
                }
                else if (name != dctBootOrderName[index])
                {
                    ConfigStateChanged(eConfigState.noCommit);
                    return true;
                }
            }
            // Only when none of the six detail grids report a change and the initiator name still
            // equals befInitiatorName is the state Clean. Any single difference falls through to
            // noCommit.
            if (dgvdEfiEnable.isChangeGrid == false &&
                dgvdDetailFunc.isChangeGrid == false &&
                dgvdDetailDevice.isChangeGrid == false &&
                dgvdiSCSIEnable.isChangeGrid == false &&
                dgvdDHCPDetail.isChangeGrid == false &&
                dgvdCHAPDetail.isChangeGrid == false &&
                befInitiatorName == textBox1.Text)
            {
                ConfigStateChanged(eConfigState.Clean);
                return false;
            }

            ConfigStateChanged(eConfigState.noCommit);
            return true;
        }
        /// <summary>
        /// Picking a row in the EFI-enable grid clears the selection in both boot-order grids and
        /// disables Add and Remove. The detail view is rebuilt only for a current row whose WWN
        /// cell has a value.
        /// </summary>
        private void dgvdEfiEnable_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // These steps run before the null checks below, so the boot-order selection is
                // cleared and the buttons are disabled even when the detail view is not rebuilt.
                dgvdBootOrder.ClearSelection();
                dgvdExcludedBootOrder.ClearSelection();
                this.btAddOrder.Enabled = false;
                this.btRemoveOrder.Enabled = false;
                DataGridView dgv = (DataGridView)sender;
                if (dgv.CurrentRow == null)
                    return;
                int rIndex = dgv.CurrentRow.Index;
                if (dgv[ClmId_WWN, rIndex].Value == null)
                    return;
                detailSettingViewChange();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
        /// <summary>
        /// Does nothing until dctiSCSIData holds entries. The iSCSI detail view is rebuilt only
        /// while radioButton2 is checked.
        /// </summary>
        private void dgvdiSCSIEnable_SelectionChanged(object sender, EventArgs e)
        {
	        try
	        {
                if (dctiSCSIData.Count == 0)
                    return;

                DataGridView dgv = (DataGridView)sender;
                if (dgv.CurrentRow == null)
                    return;
                int rIndex = dgv.CurrentRow.Index;
                if (radioButton2.Checked)
                    detailSettingiSCSIViewChange();
            }
	        catch(Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
        //   @brief　LPAR選択時
        private void cbLparSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // chancelLparChengeFlg is raised while this handler puts the combo box back to the
                // previous LPAR. That programmatic change re-enters the handler and stops here
                // instead of running the switch again.
                if (this.chancelLparChengeFlg)	return;
                if (this.RefreshNowFlg)			return;
                // Re-selecting the LPAR that is already shown is ignored.
                if (this.selectLparIdx == this.cbLparSelect.SelectedIndex)
                {
                    this.selectLparIdx = this.cbLparSelect.SelectedIndex;
                    return;
                }
                
                // With pending edits in Normal or ReadOnly mode, an OK/Cancel prompt decides the
                // outcome. Cancel restores the combo box to the entry matching LparStr and leaves
                // the edits in place. In any other mode the edits are discarded without asking.
                if (CheckCommitState() == true)
                {
                    if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal
                        || VirtGlobal.VNaviMode == VNaviOperationMode.ReadOnly)
                    {
                        VirtErrInfo vErr = new VirtErrInfo(0x30021200ul, eErrLevel.info);
                        DialogResult dlgRst = FormMessage.ShowDialog(this, MsgTitle, vErr, MessageBoxButtons.OKCancel);
                        if (dlgRst != DialogResult.OK)
                        {
                            //	選択戻し処理
                            this.chancelLparChengeFlg    = true;
                            if (this.cbLparSelect.Items.Contains(this.LparStr))
                                 this.cbLparSelect.SelectedIndex     = this.cbLparSelect.Items.IndexOf(this.LparStr);
                        	this.chancelLparChengeFlg    = false;
                            return;
                        }
                    }
                    // Discarding edits means restoring hvm from the snapshot taken at the last
                    // switch and reporting Clean.
                    this.hvm            = this.CommitResultHvm.Clone();
                    ConfigStateChanged.Invoke(eConfigState.Clean);
                }
                this.textBox1.BackColor = SystemColors.Window;

                // The two detail grids' diff services are stopped before their rows are cleared
                // and the LPAR is reloaded. They are started again only after CommitResultHvm has
                // been re-snapshotted.
                this.dgvdDetailFunc.DiffServiceStop();
                this.dgvdDetailDevice.DiffServiceStop();
                this.dgvdDetailFunc.Rows.Clear();
                this.dgvdDetailDevice.Rows.Clear();

                // radioButton1 shows the EFI-enable and device-detail grids. Otherwise the iSCSI
                // and DHCP grids are shown. The function-detail and CHAP grids start hidden either
                // way.
                if (radioButton1.Checked){
	                this.dgvdEfiEnable.Visible = true;
	                this.dgvdDetailFunc.Visible = false;
	                this.dgvdDetailDevice.Visible = true;
                    this.dgvdiSCSIEnable.Visible = false;
                    this.dgvdDHCPDetail.Visible = false;
                    this.dgvdCHAPDetail.Visible = false;
                }
                else{
	                this.dgvdEfiEnable.Visible = false;
	                this.dgvdDetailFunc.Visible = false;
	                this.dgvdDetailDevice.Visible = false;
                    this.dgvdiSCSIEnable.Visible = true;
                    this.dgvdDHCPDetail.Visible = true;
                    this.dgvdCHAPDetail.Visible = false;
                }
                // selectLparIdx is updated before dataRefresh runs. The clone taken afterwards
                // becomes the baseline that a later discard restores.
                this.selectLparIdx      = this.cbLparSelect.SelectedIndex;
                this.dataRefresh();
                CommitResultHvm         = hvm.Clone();
                this.dgvdDetailFunc.DiffServiceStart();
                this.dgvdDetailDevice.DiffServiceStart();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
        /// <summary>
        /// Every edit in the EFI-enable grid rechecks the commit state and the warning icons. Only
        /// an edit in the boot-function column goes on to recolor the boot-order rows.
        /// </summary>
        private void dgvdEfiEnable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CheckCommitState();
                CheckWarningIconView();

                if (e.ColumnIndex != ClmId_BootFunc)
                    return;

                BootOrderCheck(dgvdEfiEnable.Rows[e.RowIndex]);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
        /// <summary>
        /// Rechecks the commit state, sets CHAP and DHCP column visibility from the edited iSCSI
        /// row, then recolors the matching boot-order rows.
        /// </summary>
        private void dgvdiSCSIEnable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CheckCommitState();

                string chapType = dgvdiSCSIEnable[ClmId_CHAPType, e.RowIndex].Value.ToString();
                // "None" hides all four CHAP columns and "Oneway" shows only name and secret. Any
                // other text shows all four, including the reverse name and secret.
                if (chapType == "None")
                {
                    dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = false;
                    dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = false;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = false;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = false;
                }
                else if (chapType == "Oneway")
                {
                    dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = true;
                    dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = true;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = false;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = false;
                }
                else
                {
                    dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = true;
                    dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = true;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = true;
                    dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = true;
                }

                string dhcp = dgvdiSCSIEnable[ClmId_EnableDHCP, e.RowIndex].Value.ToString();
                string via = dgvdiSCSIEnable[ClmId_TargetInfoviaDHCP, e.RowIndex].Value.ToString();

                // DHCP "Disable" shows all seven columns. DHCP "Enable" with target-via-DHCP
                // "Disable" hides the initiator address, mask and gateway but keeps the four
                // target columns. Every other combination, including both set to "Enable", hides
                // all seven.
                if (dhcp == "Disable")
                {
                    dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = true;
                }
                else if (dhcp == "Enable" && via == "Disable")
                {
                    dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = true;
                    dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = true;
                }
                else
                {
                    dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = false;
                    dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = false;
                }

                // Runs after the visibility updates, so the column layout is already current when
                // the rows are recolored.
                BootOrderCheckiSCSI(dgvdiSCSIEnable.Rows[e.RowIndex]);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
        /// <summary>
        /// Finds the boot entries for the edited device by exact text match of slot and port. For
        /// example, slot "3" and port "1" match only rows whose cells read exactly "3" and "1". If
        /// the function is "Disable", each match gets the no-boot color, image 3 and an error
        /// tooltip. Otherwise only matches whose device text ends in "*" get the OK look.
        /// </summary>
        private void BootOrderCheck(DataGridViewRow dgvr)
        {
            try
            {
                string fun = (string)dgvr.Cells[ClmId_BootFunc].Value;
                Boolean flg = false;
                string slot = dgvr.Cells[ClmId_SlotNo].Value.ToString();
                string port = dgvr.Cells[ClmId_PortNo].Value.ToString();

                foreach (DataGridViewRow bootdgvr in dgvdBootOrder.Rows)
                {
                    string bootSlot = bootdgvr.Cells[ClmId_BootSlot].Value.ToString();
                    string bootPort = bootdgvr.Cells[ClmId_BootPort].Value.ToString();
                    // The comparison is ordinal string equality, so "03" and "3" do not match.
                    if (bootSlot != slot || bootPort != port)
                        continue;
                    // The tooltip text for a disabled device is looked up by the current language
                    // mode in DicLUErrMsg.
                    if (fun == "Disable")
                    {
                        for (int n = 0; n < bootdgvr.Cells.Count; ++n)
                            bootdgvr.Cells[n].Style.BackColor = NoBootColor;

                        bootdgvr.Cells[ClmId_BootStatus].Value = imageListArrow.Images[3];
                        bootdgvr.Cells[ClmId_BootStatusStr].Value = ExcNoBootStatusStr;
                        bootdgvr.Cells[ClmId_BootStatus].ToolTipText = DicLUErrMsg[NowLanMode];
                    }
                    else
                    {
                        // The pattern matches a device value whose last character is "*". The same
                        // text without the trailing "*" is skipped and left unchanged.
                        Regex regex = new Regex("\\*$");
                        if (!regex.IsMatch(bootdgvr.Cells[ClmId_BootDev].Value.ToString()))
                            continue;

                        for (int n = 0; n < bootdgvr.Cells.Count; ++n)
                            bootdgvr.Cells[n].Style.BackColor = BootOkColor;

                        bootdgvr.Cells[ClmId_BootStatus].Value = imageListArrow.Images[2];
                        bootdgvr.Cells[ClmId_BootStatusStr].Value = ExcOkBootStatusStr;
                        bootdgvr.Cells[ClmId_BootStatus].ToolTipText = "";
                    }
                    // flg is set only when a row was actually restyled. A slot/port match skipped
                    // by the "*" test does not count.
                    flg = true;
                }

                // Once any boot-order row has been updated, the excluded grid is left alone. It is
                // searched only when the boot-order grid had no updatable match.
                if (flg == true)
                    return;

                // Same matching as above, with two differences: OK rows are painted white rather
                // than BootOkColor, and the status text goes into the ExcSortStatus column.
                foreach (DataGridViewRow dgvr1 in dgvdExcludedBootOrder.Rows)
                {
                    string bootSlot = dgvr1.Cells[ClmId_ExcBootSlot].Value.ToString();
                    string bootPort = dgvr1.Cells[ClmId_ExcBootPort].Value.ToString();
                    if (bootSlot != slot || bootPort != port)
                        continue;

                    if (fun == "Disable")
                    {
                        for (int n = 0; n < dgvr1.Cells.Count; ++n)
                            dgvr1.Cells[n].Style.BackColor = NoBootColor;

                        dgvr1.Cells[ClmId_ExcBootStatus].Value = imageListArrow.Images[3];
                        dgvr1.Cells[ClmId_ExcSortStatus].Value = ExcNoBootStatusStr;
                        dgvr1.Cells[ClmId_ExcBootStatus].ToolTipText = DicLUErrMsg[NowLanMode];
                    }
                    else
                    {
                        Regex regex = new Regex("\\*$");
                        if (regex.IsMatch(dgvr1.Cells[ClmId_ExcBootDev].Value.ToString()))
                        {
                            for (int n = 0; n < dgvr1.Cells.Count; ++n)
                                dgvr1.Cells[n].Style.BackColor = System.Drawing.Color.White;

                            dgvr1.Cells[ClmId_ExcBootStatus].Value = imageListArrow.Images[2];
                            dgvr1.Cells[ClmId_ExcSortStatus].Value = ExcOkBootStatusStr;
                            dgvr1.Cells[ClmId_ExcBootStatus].ToolTipText = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }

        /// <summary>
        /// iSCSI counterpart of BootOrderCheck. It matches on MAC address instead of slot and port,
        /// and takes its disable tooltip from DiciSCSIErrMsg.
        /// </summary>
        private void BootOrderCheckiSCSI(DataGridViewRow dgvr)
        {
            try
            {
                string fun = (string)dgvr.Cells[ClmId_EnableiSCSI].Value;
                Boolean flg = false;
                string mac = dgvr.Cells[ClmId_MACAddress].Value.ToString();
                // Colons become hyphens so the grid value uses the same separator as the stored
                // boot entry. Only the boot entry is uppercased below, so the two match only when
                // the grid text is already uppercase.
                mac = mac.Replace(":", "-");

                foreach (DataGridViewRow bootdgvr in dgvdBootOrder.Rows)
                {
                    // Only rows whose device text contains "iSCSI" are compared. Other device
                    // types are skipped even if their WWN column happens to equal the MAC.
                    if (bootdgvr.Cells[ClmId_BootDev].Value.ToString().Contains("iSCSI"))
                    {
                        string bootmac = bootdgvr.Cells[ClmId_BootWwn].Value.ToString();
                        bootmac = bootmac.ToUpper();
                        VirtLog.SrvTrace(LogLevel.Debug, "MAC: " + mac + " bootMAC: " + bootmac);
                        if (bootmac != mac)
                            continue;           // MAC不一致

                        if (fun == "Disable")
                        {
                            for (int i = 0; i < bootdgvr.Cells.Count; ++i)
                                bootdgvr.Cells[i].Style.BackColor = NoBootColor;

                            bootdgvr.Cells[ClmId_BootStatus].Value = imageListArrow.Images[3];
                            bootdgvr.Cells[ClmId_BootStatusStr].Value = ExcNoBootStatusStr;
                            bootdgvr.Cells[ClmId_BootStatus].ToolTipText = DiciSCSIErrMsg[NowLanMode];
                        }
                        else
                        {
                            // As in BootOrderCheck, an enabled device only marks rows whose device
                            // text ends in "*".
                            Regex regex = new Regex("\\*$");
                            if (!regex.IsMatch(bootdgvr.Cells[ClmId_BootDev].Value.ToString()))
                                continue;

                            for (int i = 0; i < bootdgvr.Cells.Count; ++i)
                                bootdgvr.Cells[i].Style.BackColor = BootOkColor;

                            bootdgvr.Cells[ClmId_BootStatus].Value = imageListArrow.Images[2];
                            bootdgvr.Cells[ClmId_BootStatusStr].Value = ExcOkBootStatusStr;
                            bootdgvr.Cells[ClmId_BootStatus].ToolTipText = "";
                        }
                        flg = true;
                    }
                }

                // Any boot-order update stops the search, so the excluded grid is checked only
                // when nothing matched above.
                if (flg == true)
                    return;

                // Excluded rows follow the same rule, with OK rows painted white and the status
                // written to ExcSortStatus.
                foreach (DataGridViewRow dgvr1 in dgvdExcludedBootOrder.Rows)
                {
                    if (dgvr1.Cells[ClmId_ExcBootDev].Value.ToString().Contains("iSCSI"))
                    {
                        string bootWwn = dgvr1.Cells[ClmId_ExcBootWwn].Value.ToString();
                        bootWwn = bootWwn.ToUpper();
                        if (bootWwn != mac)
                            continue;

                        if (fun == "Disable")
                        {
                            for (int i = 0; i < dgvr1.Cells.Count; ++i)
                                dgvr1.Cells[i].Style.BackColor = NoBootColor;

                            dgvr1.Cells[ClmId_ExcBootStatus].Value = imageListArrow.Images[3];
                            dgvr1.Cells[ClmId_ExcSortStatus].Value = ExcNoBootStatusStr;
                            dgvr1.Cells[ClmId_ExcBootStatus].ToolTipText = DiciSCSIErrMsg[NowLanMode];
                        }
                        else
                        {
                            Regex regex = new Regex("\\*$");
                            if (regex.IsMatch(dgvr1.Cells[ClmId_ExcBootDev].Value.ToString()))
                            {
                                for (int i = 0; i < dgvr1.Cells.Count; ++i)
                                    dgvr1.Cells[i].Style.BackColor = System.Drawing.Color.White;

                                dgvr1.Cells[ClmId_ExcBootStatus].Value = imageListArrow.Images[2];
                                dgvr1.Cells[ClmId_ExcSortStatus].Value = ExcOkBootStatusStr;
                                dgvr1.Cells[ClmId_ExcBootStatus].ToolTipText = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }

        //   @brief　詳細セルの編集完了
        private void dgvdDetailCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // The edited detail belongs to the EFI-enable grid's current row. Its WWN is the
                // key into dctDitailData and dctAdptName, so both need an entry for it.
                DataGridViewRow dgvr = dgvdEfiEnable.CurrentRow;
                CFcBootFuncData tempData = dctDitailData[dgvr.Cells[ClmId_WWN].Value.ToString()];
                // viewMode 1 copies the function settings from the edited row into the data
                // object. viewMode 2 copies the eight boot devices. Any other mode only rechecks
                // the commit state.
                if (this.viewMode == 1)
                {
                    DataGridViewRow dgvrf = dgvdDetailFunc.Rows[e.RowIndex];
                    tempData.ConType = ((string)dgvrf.Cells[ClmId_ConnectType].Value);
                    tempData.DataRate = ((string)dgvrf.Cells[ClmId_DataRate].Value);
                    tempData.SpinDelay = ((string)dgvrf.Cells[ClmId_SpinupDelay].Value);
                    string login = ((string)dgvrf.Cells[ClmId_LoginDelay].Value);
                    // The "Default" login delay is stored as "0"; any other text is stored
                    // unchanged.
                    if (login == "Default")
                        tempData.LoginDelay = "0";
                    else
                        tempData.LoginDelay = login;
                    tempData.PersBind = ((string)dgvrf.Cells[ClmId_Persistent].Value);
                    tempData.ForcePara = ((string)dgvrf.Cells[ClmId_ForceDefault].Value);
                    tempData.MultiplePortID = ((string)dgvrf.Cells[ClmId_MultiplePortId].Value);

                    String key = dgvr.Cells[ClmId_WWN].Value.ToString();
                    String cardName = dctAdptName[key];
                    DataGridViewComboBoxColumn comboSpin = (DataGridViewComboBoxColumn)this.dgvdDetailFunc.Columns[ClmId_DataRate];

                    // For adapter names containing "16G", both drop-down lists are rebuilt so
                    // FC-AL and 16G are never offered together. A 16G data rate leaves the
                    // connection list as Auto and PointToPoint. An FC-AL connection leaves the
                    // rate list as Auto, 4G and 8G.
                    if (cardName.Contains("16G"))
                    {
                        DataGridViewComboBoxColumn combo = (DataGridViewComboBoxColumn)this.dgvdDetailFunc.Columns[ClmId_ConnectType];
                        // The item lists belong to the columns, so the rebuilt choices apply to
                        // every row of the grid.
                        combo.Items.Clear();
                        combo.Items.Add("Auto");
                        combo.Items.Add("PointToPoint");
                        string data_Rate = tempData.DataRate;
                        if (!data_Rate.Equals("16G"))
                            combo.Items.Add("FC-AL");

                        comboSpin.Items.Clear();
                        string con_type = tempData.ConType;
                        comboSpin.Items.Add("Auto");
                        comboSpin.Items.Add("4G");
                        comboSpin.Items.Add("8G");
                        if (!con_type.Equals("FC-AL"))
                        {
                            comboSpin.Items.Add("16G");
                        }
                    }
                }
                else if (this.viewMode == 2)
                {
                    // Reads exactly eight rows of the device grid, so it must hold at least eight.
                    // Each slot becomes "device:wwn" from columns 1 and 2. If both cells are null,
                    // the slot is just ":".
                    string[] devname = new string[8];
                    for (int i = 0; i < 8; ++i)
                    {
                        string dev = (string)dgvdDetailDevice.Rows[i].Cells[1].Value;
                        string wwn = (string)dgvdDetailDevice.Rows[i].Cells[2].Value;
                        devname[i] = dev + ":" + wwn;
                    }

                    tempData.BootDev1 = devname[0];
                    tempData.BootDev2 = devname[1];
                    tempData.BootDev3 = devname[2];
                    tempData.BootDev4 = devname[3];
                    tempData.BootDev5 = devname[4];
                    tempData.BootDev6 = devname[5];
                    tempData.BootDev7 = devname[6];
                    tempData.BootDev8 = devname[7];
                    // The warning icons are rechecked only after device changes here. Function
                    // edits in viewMode 1 are not rechecked here.
                    CheckWarningIconView();
                }
                // Runs for every view mode, after the data object has been updated.
                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo vErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vErr);
            }
        }
    }
}
