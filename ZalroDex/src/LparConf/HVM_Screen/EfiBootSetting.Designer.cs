using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Configuration;
using ZalroDex.Properties;

namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting : ConfigCommonUC
    {
        #region Component Designer generated code

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btAddOrder = new System.Windows.Forms.Button();
            this.dgvdBootOrder = new ZalroDex.Common.Controls.DgvDiffControl();
            this.BootOrderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.BootOrderStatusStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderSlotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderPortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderMacWWN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderLuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderDevPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderSeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderBus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootOrderFunc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.btDownOrder = new System.Windows.Forms.Button();
            this.btUpOrder = new System.Windows.Forms.Button();
            this.btRemoveOrder = new System.Windows.Forms.Button();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.btExpandBoot = new System.Windows.Forms.ToolStripButton();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.dgvdExcludedBootOrder = new ZalroDex.Common.Controls.DgvDiffControl();
            this.ExcludeDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludeBootNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludeStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.StaSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetSlotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetPortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludeMacWWN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludedLuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludeDevPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetSeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetBus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludetFunc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.btExpandExcludeBoot = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btExpandSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.easyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.detailToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btExpandDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cbLparSelect = new System.Windows.Forms.ComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btBootOrderUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip5 = new System.Windows.Forms.ToolTip(this.components);
            this.imageListArrow = new System.Windows.Forms.ImageList(this.components);
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvdDetailFunc = new ZalroDex.Common.Controls.DgvDiffControl();
            this.ClmConnectType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmMultiplePortId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmDataRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmSpinupDelay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmLoginDelay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmPersistent = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmForceDefault = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvdDetailDevice = new ZalroDex.Common.Controls.DgvDiffControl();
            this.SettingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SettingParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SettingLuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvdCHAPDetail = new ZalroDex.Common.Controls.DgvDiffControl();
            this.CHAPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHAPSecret = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReverseCHAPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReverseCHAPSecret = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvdDHCPDetail = new ZalroDex.Common.Controls.DgvDiffControl();
            this.InitiatorIPAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InitiatorSubnetMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetIPAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootLUN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvdEfiEnable = new ZalroDex.Common.Controls.DgvDiffControl();
            this.SlotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WWN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootFunc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BootDevEnable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvdiSCSIEnable = new ZalroDex.Common.Controls.DgvDiffControl();
            this.Segment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSCSIStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.iSCSIStatusStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableiSCSI = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CHAPType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EnableDHCP = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viaDHCP = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Ping = new System.Windows.Forms.DataGridViewImageColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdBootOrder)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdExcludedBootOrder)).BeginInit();
            this.toolStrip5.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDetailFunc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDetailDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdCHAPDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDHCPDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdEfiEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdiSCSIEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(3, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(786, 432);
            this.splitContainer1.SplitterDistance = 513;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btAddOrder);
            this.splitContainer4.Panel1.Controls.Add(this.dgvdBootOrder);
            this.splitContainer4.Panel1.Controls.Add(this.btDownOrder);
            this.splitContainer4.Panel1.Controls.Add(this.btUpOrder);
            this.splitContainer4.Panel1.Controls.Add(this.btRemoveOrder);
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip4);
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip6);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.dgvdExcludedBootOrder);
            this.splitContainer4.Panel2.Controls.Add(this.toolStrip5);
            this.splitContainer4.Size = new System.Drawing.Size(513, 432);
            this.splitContainer4.SplitterDistance = 229;
            this.splitContainer4.TabIndex = 1;
            // 
            // btAddOrder
            // 
            this.btAddOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btAddOrder.Enabled = false;
            this.btAddOrder.Location = new System.Drawing.Point(155, 199);
            this.btAddOrder.Name = "btAddOrder";
            this.btAddOrder.Size = new System.Drawing.Size(75, 23);
            this.btAddOrder.TabIndex = 3;
            this.btAddOrder.Text = "Add";
            this.btAddOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAddOrder.UseVisualStyleBackColor = true;
            this.btAddOrder.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
            this.btAddOrder.Click += new System.EventHandler(this.btAddOrder_Click);
            // 
            // dgvdBootOrder
            // 
            this.dgvdBootOrder.AllowUserToAddRows = false;
            this.dgvdBootOrder.AllowUserToDeleteRows = false;
            this.dgvdBootOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdBootOrder.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdBootOrder.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdBootOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdBootOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BootOrderIndex,
            this.BootOrderNo,
            this.BootOrderDevType,
            this.BootOrderStatus,
            this.BootOrderStatusStr,
            this.BootOrderName,
            this.BootOrderSlotNo,
            this.BootOrderPortNo,
            this.BootOrderMacWWN,
            this.BootOrderLuNo,
            this.BootOrderDevPath,
            this.BootOrderSeg,
            this.BootOrderBus,
            this.BootOrderDev,
            this.BootOrderFunc});
            this.dgvdBootOrder.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvdBootOrder.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdBootOrder.isCtrlKeyEnable = false;
            this.dgvdBootOrder.Location = new System.Drawing.Point(1, 29);
            this.dgvdBootOrder.MultiSelect = false;
            this.dgvdBootOrder.Name = "dgvdBootOrder";
            this.dgvdBootOrder.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdBootOrder.RowBorderStart = 0;
            this.dgvdBootOrder.RowHeadersVisible = false;
            this.dgvdBootOrder.RowTemplate.Height = 21;
            this.dgvdBootOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvdBootOrder.Size = new System.Drawing.Size(469, 168);
            this.dgvdBootOrder.TabIndex = 0;
            this.dgvdBootOrder.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvdBootOrder_CellBeginEdit);
            this.dgvdBootOrder.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvdBootOrder_CellMouseDown);
            this.dgvdBootOrder.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBootOrder_CellEndEdit);
            this.dgvdBootOrder.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvdBootOrder_EditingControlShowing);
            this.dgvdBootOrder.SelectionChanged += new System.EventHandler(this.dgvdBootOrder_SelectionChanged);
            // 
            // BootOrderIndex
            // 
            this.BootOrderIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderIndex.HeaderText = "Boot#";
            this.BootOrderIndex.Name = "BootOrderIndex";
            this.BootOrderIndex.ReadOnly = true;
            this.BootOrderIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderIndex.Width = 41;
            // 
            // BootOrderNo
            // 
            this.BootOrderNo.HeaderText = "Column1";
            this.BootOrderNo.Name = "BootOrderNo";
            this.BootOrderNo.ReadOnly = true;
            this.BootOrderNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderNo.Visible = false;
            // 
            // BootOrderDevType
            // 
            this.BootOrderDevType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderDevType.HeaderText = "Device Type";
            this.BootOrderDevType.Name = "BootOrderDevType";
            this.BootOrderDevType.ReadOnly = true;
            this.BootOrderDevType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderDevType.Width = 94;
            // 
            // BootOrderStatus
            // 
            this.BootOrderStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderStatus.HeaderText = "Status";
            this.BootOrderStatus.Name = "BootOrderStatus";
            this.BootOrderStatus.ReadOnly = true;
            this.BootOrderStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BootOrderStatus.Width = 63;
            // 
            // BootOrderStatusStr
            // 
            this.BootOrderStatusStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderStatusStr.HeaderText = "Column1";
            this.BootOrderStatusStr.Name = "BootOrderStatusStr";
            this.BootOrderStatusStr.Visible = false;
            // 
            // BootOrderName
            // 
            this.BootOrderName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.NullValue = "\"\"";
            this.BootOrderName.DefaultCellStyle = dataGridViewCellStyle1;
            this.BootOrderName.HeaderText = "Name";
            this.BootOrderName.MaxInputLength = 74;
            this.BootOrderName.Name = "BootOrderName";
            this.BootOrderName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderName.Width = 115;
            // 
            // BootOrderSlotNo
            // 
            this.BootOrderSlotNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderSlotNo.HeaderText = "Slot#";
            this.BootOrderSlotNo.Name = "BootOrderSlotNo";
            this.BootOrderSlotNo.ReadOnly = true;
            this.BootOrderSlotNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderSlotNo.Width = 56;
            // 
            // BootOrderPortNo
            // 
            this.BootOrderPortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderPortNo.HeaderText = "Port#";
            this.BootOrderPortNo.Name = "BootOrderPortNo";
            this.BootOrderPortNo.ReadOnly = true;
            this.BootOrderPortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderPortNo.Width = 56;
            // 
            // BootOrderMacWWN
            // 
            this.BootOrderMacWWN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderMacWWN.HeaderText = "MAC/WWN";
            this.BootOrderMacWWN.Name = "BootOrderMacWWN";
            this.BootOrderMacWWN.ReadOnly = true;
            this.BootOrderMacWWN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderMacWWN.Width = 115;
            // 
            // BootOrderLuNo
            // 
            this.BootOrderLuNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderLuNo.HeaderText = "LU#";
            this.BootOrderLuNo.Name = "BootOrderLuNo";
            this.BootOrderLuNo.ReadOnly = true;
            this.BootOrderLuNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderLuNo.Width = 50;
            // 
            // BootOrderDevPath
            // 
            this.BootOrderDevPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderDevPath.HeaderText = "Device Path";
            this.BootOrderDevPath.Name = "BootOrderDevPath";
            this.BootOrderDevPath.ReadOnly = true;
            this.BootOrderDevPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderDevPath.Visible = false;
            // 
            // BootOrderSeg
            // 
            this.BootOrderSeg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderSeg.HeaderText = "Segment";
            this.BootOrderSeg.Name = "BootOrderSeg";
            this.BootOrderSeg.ReadOnly = true;
            this.BootOrderSeg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderSeg.Width = 74;
            // 
            // BootOrderBus
            // 
            this.BootOrderBus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderBus.HeaderText = "Bus#";
            this.BootOrderBus.Name = "BootOrderBus";
            this.BootOrderBus.ReadOnly = true;
            this.BootOrderBus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderBus.Width = 56;
            // 
            // BootOrderDev
            // 
            this.BootOrderDev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderDev.HeaderText = "Dev#";
            this.BootOrderDev.Name = "BootOrderDev";
            this.BootOrderDev.ReadOnly = true;
            this.BootOrderDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderDev.Width = 56;
            // 
            // BootOrderFunc
            // 
            this.BootOrderFunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootOrderFunc.HeaderText = "Fuc#";
            this.BootOrderFunc.Name = "BootOrderFunc";
            this.BootOrderFunc.ReadOnly = true;
            this.BootOrderFunc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootOrderFunc.Width = 56;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(221, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem1.Text = "Copy to Boot Device List";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem3.Text = "#1";
            this.toolStripMenuItem3.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem3.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem3.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem4.Text = "#2";
            this.toolStripMenuItem4.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem4.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem5.Text = "#3";
            this.toolStripMenuItem5.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem5.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem5.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem6.Text = "#4";
            this.toolStripMenuItem6.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem6.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem6.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem7.Text = "#5";
            this.toolStripMenuItem7.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem7.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem7.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem8.Text = "#6";
            this.toolStripMenuItem8.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem8.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem8.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem9.Text = "#7";
            this.toolStripMenuItem9.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem9.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem9.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem10.Text = "#8";
            this.toolStripMenuItem10.MouseLeave += new System.EventHandler(this.toolStripMenuItem_MouseLeave);
            this.toolStripMenuItem10.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MouseEnter);
            this.toolStripMenuItem10.Click += new System.EventHandler(this.BootDeviceListCopy);
            // 
            // btDownOrder
            // 
            this.btDownOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btDownOrder.Location = new System.Drawing.Point(476, 123);
            this.btDownOrder.Name = "btDownOrder";
            this.btDownOrder.Size = new System.Drawing.Size(32, 32);
            this.btDownOrder.TabIndex = 2;
            this.btDownOrder.UseVisualStyleBackColor = true;
            this.btDownOrder.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
            this.btDownOrder.Click += new System.EventHandler(this.btDownOrder_Click);
            // 
            // btUpOrder
            // 
            this.btUpOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btUpOrder.Location = new System.Drawing.Point(476, 67);
            this.btUpOrder.Name = "btUpOrder";
            this.btUpOrder.Size = new System.Drawing.Size(32, 32);
            this.btUpOrder.TabIndex = 1;
            this.btUpOrder.UseVisualStyleBackColor = true;
            this.btUpOrder.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
            this.btUpOrder.Click += new System.EventHandler(this.btUpOrder_Click);
            // 
            // btRemoveOrder
            // 
            this.btRemoveOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btRemoveOrder.Enabled = false;
            this.btRemoveOrder.Location = new System.Drawing.Point(276, 199);
            this.btRemoveOrder.Name = "btRemoveOrder";
            this.btRemoveOrder.Size = new System.Drawing.Size(75, 23);
            this.btRemoveOrder.TabIndex = 4;
            this.btRemoveOrder.Text = "Remove";
            this.btRemoveOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip4.SetToolTip(this.btRemoveOrder, "Test");
            this.btRemoveOrder.UseVisualStyleBackColor = true;
            this.btRemoveOrder.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
            this.btRemoveOrder.Click += new System.EventHandler(this.btRemoveOrder_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btExpandBoot});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(509, 25);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // btExpandBoot
            // 
            this.btExpandBoot.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btExpandBoot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExpandBoot.Image = global::ZalroDex.Properties.Resources.RightLeftArrow;
            this.btExpandBoot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExpandBoot.Name = "btExpandBoot";
            this.btExpandBoot.Size = new System.Drawing.Size(23, 22);
            this.btExpandBoot.Click += new System.EventHandler(this.btExpandBoot_Click);
            // 
            // toolStrip6
            // 
            this.toolStrip6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip6.Location = new System.Drawing.Point(0, 200);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip6.Size = new System.Drawing.Size(509, 25);
            this.toolStrip6.TabIndex = 6;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // dgvdExcludedBootOrder
            // 
            this.dgvdExcludedBootOrder.AllowUserToAddRows = false;
            this.dgvdExcludedBootOrder.AllowUserToDeleteRows = false;
            this.dgvdExcludedBootOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdExcludedBootOrder.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdExcludedBootOrder.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdExcludedBootOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdExcludedBootOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExcludeDevType,
            this.ExcludeBootNo,
            this.ExcludeStatus,
            this.StaSort,
            this.ExcludetName,
            this.ExcludetSlotNo,
            this.ExcludetPortNo,
            this.ExcludeMacWWN,
            this.ExcludedLuNo,
            this.ExcludeDevPath,
            this.ExcludetSeg,
            this.ExcludetBus,
            this.ExcludetDev,
            this.ExcludetFunc});
            this.dgvdExcludedBootOrder.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdExcludedBootOrder.isCtrlKeyEnable = false;
            this.dgvdExcludedBootOrder.Location = new System.Drawing.Point(1, 29);
            this.dgvdExcludedBootOrder.MultiSelect = false;
            this.dgvdExcludedBootOrder.Name = "dgvdExcludedBootOrder";
            this.dgvdExcludedBootOrder.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdExcludedBootOrder.RowBorderStart = 0;
            this.dgvdExcludedBootOrder.RowHeadersVisible = false;
            this.dgvdExcludedBootOrder.RowTemplate.Height = 21;
            this.dgvdExcludedBootOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvdExcludedBootOrder.Size = new System.Drawing.Size(502, 164);
            this.dgvdExcludedBootOrder.TabIndex = 0;
            this.dgvdExcludedBootOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvdExcludedBootOrder_ColumnHeaderMouseClick);
            this.dgvdExcludedBootOrder.SelectionChanged += new System.EventHandler(this.dgvdExcludedBootOrder_SelectionChanged);
            // 
            // ExcludeDevType
            // 
            this.ExcludeDevType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludeDevType.HeaderText = "Device Type";
            this.ExcludeDevType.Name = "ExcludeDevType";
            this.ExcludeDevType.ReadOnly = true;
            this.ExcludeDevType.Width = 94;
            // 
            // ExcludeBootNo
            // 
            this.ExcludeBootNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludeBootNo.HeaderText = "ExcludeBootNo";
            this.ExcludeBootNo.Name = "ExcludeBootNo";
            this.ExcludeBootNo.ReadOnly = true;
            this.ExcludeBootNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ExcludeBootNo.Visible = false;
            // 
            // ExcludeStatus
            // 
            this.ExcludeStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludeStatus.HeaderText = "Status";
            this.ExcludeStatus.Name = "ExcludeStatus";
            this.ExcludeStatus.ReadOnly = true;
            this.ExcludeStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExcludeStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ExcludeStatus.Width = 63;
            // 
            // StaSort
            // 
            this.StaSort.HeaderText = "";
            this.StaSort.Name = "StaSort";
            this.StaSort.Visible = false;
            // 
            // ExcludetName
            // 
            this.ExcludetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetName.HeaderText = "Name";
            this.ExcludetName.Name = "ExcludetName";
            this.ExcludetName.ReadOnly = true;
            this.ExcludetName.Width = 115;
            // 
            // ExcludetSlotNo
            // 
            this.ExcludetSlotNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetSlotNo.HeaderText = "Slot#";
            this.ExcludetSlotNo.Name = "ExcludetSlotNo";
            this.ExcludetSlotNo.ReadOnly = true;
            this.ExcludetSlotNo.Width = 56;
            // 
            // ExcludetPortNo
            // 
            this.ExcludetPortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetPortNo.HeaderText = "Port#";
            this.ExcludetPortNo.Name = "ExcludetPortNo";
            this.ExcludetPortNo.ReadOnly = true;
            this.ExcludetPortNo.Width = 57;
            // 
            // ExcludeMacWWN
            // 
            this.ExcludeMacWWN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludeMacWWN.HeaderText = "MAC/WWN";
            this.ExcludeMacWWN.Name = "ExcludeMacWWN";
            this.ExcludeMacWWN.ReadOnly = true;
            this.ExcludeMacWWN.Width = 115;
            // 
            // ExcludedLuNo
            // 
            this.ExcludedLuNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludedLuNo.HeaderText = "LU#";
            this.ExcludedLuNo.Name = "ExcludedLuNo";
            this.ExcludedLuNo.ReadOnly = true;
            this.ExcludedLuNo.Width = 50;
            // 
            // ExcludeDevPath
            // 
            this.ExcludeDevPath.HeaderText = "Device Path";
            this.ExcludeDevPath.Name = "ExcludeDevPath";
            this.ExcludeDevPath.ReadOnly = true;
            this.ExcludeDevPath.Visible = false;
            // 
            // ExcludetSeg
            // 
            this.ExcludetSeg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetSeg.HeaderText = "Segment";
            this.ExcludetSeg.Name = "ExcludetSeg";
            this.ExcludetSeg.ReadOnly = true;
            this.ExcludetSeg.Width = 74;
            // 
            // ExcludetBus
            // 
            this.ExcludetBus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetBus.HeaderText = "Bus#";
            this.ExcludetBus.Name = "ExcludetBus";
            this.ExcludetBus.ReadOnly = true;
            this.ExcludetBus.Width = 56;
            // 
            // ExcludetDev
            // 
            this.ExcludetDev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetDev.HeaderText = "Dev#";
            this.ExcludetDev.Name = "ExcludetDev";
            this.ExcludetDev.ReadOnly = true;
            this.ExcludetDev.Width = 56;
            // 
            // ExcludetFunc
            // 
            this.ExcludetFunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ExcludetFunc.HeaderText = "Fuc#";
            this.ExcludetFunc.Name = "ExcludetFunc";
            this.ExcludetFunc.ReadOnly = true;
            this.ExcludetFunc.Width = 56;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btExpandExcludeBoot});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip5.Size = new System.Drawing.Size(509, 25);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // btExpandExcludeBoot
            // 
            this.btExpandExcludeBoot.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btExpandExcludeBoot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExpandExcludeBoot.Image = global::ZalroDex.Properties.Resources.RightLeftArrow;
            this.btExpandExcludeBoot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExpandExcludeBoot.Name = "btExpandExcludeBoot";
            this.btExpandExcludeBoot.Size = new System.Drawing.Size(23, 22);
            this.btExpandExcludeBoot.Click += new System.EventHandler(this.btExpandBoot_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel1.Controls.Add(this.dgvdEfiEnable);
            this.splitContainer2.Panel1.Controls.Add(this.dgvdiSCSIEnable);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer2.Panel2.Controls.Add(this.dgvdDetailFunc);
            this.splitContainer2.Panel2.Controls.Add(this.dgvdDetailDevice);
            this.splitContainer2.Panel2.Controls.Add(this.dgvdCHAPDetail);
            this.splitContainer2.Panel2.Controls.Add(this.dgvdDHCPDetail);
            this.splitContainer2.Size = new System.Drawing.Size(267, 432);
            this.splitContainer2.SplitterDistance = 230;
            this.splitContainer2.TabIndex = 3;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel4.Text = "Boot Order";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(130, 22);
            this.toolStripLabel5.Text = "Excluded Boot Order";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btExpandSetting,
            this.toolStripLabel7});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(263, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btExpandSetting
            // 
            this.btExpandSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btExpandSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExpandSetting.Image = global::ZalroDex.Properties.Resources.RightLeftArrow;
            this.btExpandSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExpandSetting.Name = "btExpandSetting";
            this.btExpandSetting.Size = new System.Drawing.Size(23, 22);
            this.btExpandSetting.Click += new System.EventHandler(this.btExpandSetting_Click);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel7.Image = global::ZalroDex.Properties.Resources.W95MBX05;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel7.Text = "Not Set";
            this.toolStripLabel7.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(102, 22);
            this.toolStripLabel1.Text = "FC HBA Setting";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.easyToolStripMenuItem1,
            this.detailToolStripMenuItem1});
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(49, 22);
            this.toolStripDropDownButton1.Text = "Mode";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // easyToolStripMenuItem1
            // 
            this.easyToolStripMenuItem1.Checked = true;
            this.easyToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.easyToolStripMenuItem1.Name = "easyToolStripMenuItem1";
            this.easyToolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.easyToolStripMenuItem1.Text = "Easy";
            // 
            // detailToolStripMenuItem1
            // 
            this.detailToolStripMenuItem1.Name = "detailToolStripMenuItem1";
            this.detailToolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.detailToolStripMenuItem1.Text = "Detail";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel2.Text = "iSCSI Setting";
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btExpandDetail,
            this.toolStripLabel6});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(263, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btExpandDetail
            // 
            this.btExpandDetail.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btExpandDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExpandDetail.Image = global::ZalroDex.Properties.Resources.RightLeftArrow;
            this.btExpandDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExpandDetail.Name = "btExpandDetail";
            this.btExpandDetail.Size = new System.Drawing.Size(23, 22);
            this.btExpandDetail.Click += new System.EventHandler(this.btExpandSetting_Click);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel6.Image = global::ZalroDex.Properties.Resources.W95MBX05;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel6.Text = "Not set";
            this.toolStripLabel6.Visible = false;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(89, 22);
            this.toolStripLabel3.Text = "Detail Setting";
            // 
            // cbLparSelect
            // 
            this.cbLparSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLparSelect.FormattingEnabled = true;
            this.cbLparSelect.Location = new System.Drawing.Point(85, 5);
            this.cbLparSelect.Name = "cbLparSelect";
            this.cbLparSelect.Size = new System.Drawing.Size(276, 20);
            this.cbLparSelect.TabIndex = 0;
            this.cbLparSelect.SelectedIndexChanged += new System.EventHandler(this.cbLparSelect_SelectedIndexChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton1.Text = "Update";
            // 
            // btBootOrderUpdate
            // 
            this.btBootOrderUpdate.Location = new System.Drawing.Point(367, 3);
            this.btBootOrderUpdate.Name = "btBootOrderUpdate";
            this.btBootOrderUpdate.Size = new System.Drawing.Size(112, 23);
            this.btBootOrderUpdate.TabIndex = 1;
            this.btBootOrderUpdate.Text = "Boot Order Update";
            this.btBootOrderUpdate.UseVisualStyleBackColor = true;
            this.btBootOrderUpdate.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
            this.btBootOrderUpdate.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "LPAR Select :";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // toolTip2
            // 
            this.toolTip2.ShowAlways = true;
            // 
            // toolTip3
            // 
            this.toolTip3.ShowAlways = true;
            // 
            // toolTip4
            // 
            this.toolTip4.ShowAlways = true;
            // 
            // toolTip5
            // 
            this.toolTip5.ShowAlways = true;
            // 
            // imageListArrow
            // 
            this.imageListArrow.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListArrow.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListArrow.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(658, 6);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(38, 16);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "FC";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(713, 6);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(51, 16);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "iSCSI";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetParameterToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(178, 26);
            this.contextMenuStrip2.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip2_Closed);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // resetParameterToolStripMenuItem
            // 
            this.resetParameterToolStripMenuItem.Name = "resetParameterToolStripMenuItem";
            this.resetParameterToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.resetParameterToolStripMenuItem.Text = "Set Default Value";
            this.resetParameterToolStripMenuItem.Click += new System.EventHandler(this.resetParameterToolStripMenuItem_Click);
            // 
            // dgvdDetailFunc
            // 
            this.dgvdDetailFunc.AllowUserToAddRows = false;
            this.dgvdDetailFunc.AllowUserToDeleteRows = false;
            this.dgvdDetailFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdDetailFunc.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdDetailFunc.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdDetailFunc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdDetailFunc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmConnectType,
            this.ClmMultiplePortId,
            this.ClmDataRate,
            this.ClmSpinupDelay,
            this.ClmLoginDelay,
            this.ClmPersistent,
            this.ClmForceDefault});
            this.dgvdDetailFunc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdDetailFunc.isCtrlKeyEnable = false;
            this.dgvdDetailFunc.Location = new System.Drawing.Point(3, 28);
            this.dgvdDetailFunc.MultiSelect = false;
            this.dgvdDetailFunc.Name = "dgvdDetailFunc";
            this.dgvdDetailFunc.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdDetailFunc.RowBorderStart = 0;
            this.dgvdDetailFunc.RowHeadersVisible = false;
            this.dgvdDetailFunc.RowTemplate.Height = 21;
            this.dgvdDetailFunc.Size = new System.Drawing.Size(257, 162);
            this.dgvdDetailFunc.TabIndex = 5;
            this.dgvdDetailFunc.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdDetailCellEndEdit);
            this.dgvdDetailFunc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvdDetailFunc_DataError);
            this.dgvdDetailFunc.SelectionChanged += new System.EventHandler(this.FcBootSettingSelectionChanged);
            // 
            // ClmConnectType
            // 
            this.ClmConnectType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmConnectType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmConnectType.HeaderText = "Connection Type";
            this.ClmConnectType.Items.AddRange(new object[] {
            "Auto",
            "PointToPoint",
            "Loop"});
            this.ClmConnectType.Name = "ClmConnectType";
            this.ClmConnectType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmConnectType.Width = 85;
            // 
            // ClmMultiplePortId
            // 
            this.ClmMultiplePortId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmMultiplePortId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmMultiplePortId.HeaderText = "Multiple Port ID";
            this.ClmMultiplePortId.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.ClmMultiplePortId.Name = "ClmMultiplePortId";
            // 
            // ClmDataRate
            // 
            this.ClmDataRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmDataRate.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmDataRate.HeaderText = "Data Rate";
            this.ClmDataRate.Name = "ClmDataRate";
            this.ClmDataRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmDataRate.Width = 70;
            // 
            // ClmSpinupDelay
            // 
            this.ClmSpinupDelay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmSpinupDelay.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmSpinupDelay.HeaderText = "Spinup Delay(s)";
            this.ClmSpinupDelay.Name = "ClmSpinupDelay";
            this.ClmSpinupDelay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmSpinupDelay.Width = 83;
            // 
            // ClmLoginDelay
            // 
            this.ClmLoginDelay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmLoginDelay.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmLoginDelay.HeaderText = "Login Delay Time";
            this.ClmLoginDelay.Items.AddRange(new object[] {
            ""});
            this.ClmLoginDelay.Name = "ClmLoginDelay";
            this.ClmLoginDelay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmLoginDelay.Width = 90;
            // 
            // ClmPersistent
            // 
            this.ClmPersistent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmPersistent.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmPersistent.HeaderText = "Persistent Bindings";
            this.ClmPersistent.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.ClmPersistent.Name = "ClmPersistent";
            this.ClmPersistent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ClmForceDefault
            // 
            this.ClmForceDefault.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClmForceDefault.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ClmForceDefault.HeaderText = "Force Default Parameter";
            this.ClmForceDefault.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.ClmForceDefault.Name = "ClmForceDefault";
            this.ClmForceDefault.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmForceDefault.Width = 123;
            // 
            // dgvdDetailDevice
            // 
            this.dgvdDetailDevice.AllowDrop = true;
            this.dgvdDetailDevice.AllowUserToAddRows = false;
            this.dgvdDetailDevice.AllowUserToDeleteRows = false;
            this.dgvdDetailDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdDetailDevice.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdDetailDevice.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdDetailDevice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvdDetailDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdDetailDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SettingName,
            this.SettingParam,
            this.SettingLuNo});
            this.dgvdDetailDevice.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdDetailDevice.isCtrlKeyEnable = false;
            this.dgvdDetailDevice.Location = new System.Drawing.Point(3, 28);
            this.dgvdDetailDevice.MultiSelect = false;
            this.dgvdDetailDevice.Name = "dgvdDetailDevice";
            this.dgvdDetailDevice.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdDetailDevice.RowBorderStart = 0;
            this.dgvdDetailDevice.RowHeadersVisible = false;
            this.dgvdDetailDevice.RowTemplate.Height = 21;
            this.dgvdDetailDevice.Size = new System.Drawing.Size(257, 162);
            this.dgvdDetailDevice.TabIndex = 0;
            this.dgvdDetailDevice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvdDetailDevice_CellValidating);
            this.dgvdDetailDevice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdDetailCellEndEdit);
            this.dgvdDetailDevice.SelectionChanged += new System.EventHandler(this.FcBootSettingSelectionChanged);
            // 
            // SettingName
            // 
            this.SettingName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SettingName.HeaderText = "#";
            this.SettingName.Name = "SettingName";
            this.SettingName.ReadOnly = true;
            this.SettingName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SettingName.Width = 20;
            // 
            // SettingParam
            // 
            this.SettingParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SettingParam.HeaderText = "WWPN";
            this.SettingParam.MaxInputLength = 16;
            this.SettingParam.Name = "SettingParam";
            this.SettingParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SettingParam.Width = 115;
            // 
            // SettingLuNo
            // 
            this.SettingLuNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SettingLuNo.HeaderText = "LU#";
            this.SettingLuNo.MaxInputLength = 4;
            this.SettingLuNo.Name = "SettingLuNo";
            this.SettingLuNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SettingLuNo.Width = 50;
            // 
            // dgvdCHAPDetail
            // 
            this.dgvdCHAPDetail.AllowUserToAddRows = false;
            this.dgvdCHAPDetail.AllowUserToDeleteRows = false;
            this.dgvdCHAPDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdCHAPDetail.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdCHAPDetail.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdCHAPDetail.ColumnHeadersHeight = 32;
            this.dgvdCHAPDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvdCHAPDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHAPName,
            this.CHAPSecret,
            this.ReverseCHAPName,
            this.ReverseCHAPSecret});
            this.dgvdCHAPDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdCHAPDetail.isCtrlKeyEnable = false;
            this.dgvdCHAPDetail.Location = new System.Drawing.Point(3, 28);
            this.dgvdCHAPDetail.MultiSelect = false;
            this.dgvdCHAPDetail.Name = "dgvdCHAPDetail";
            this.dgvdCHAPDetail.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdCHAPDetail.RowBorderStart = 0;
            this.dgvdCHAPDetail.RowHeadersVisible = false;
            this.dgvdCHAPDetail.RowTemplate.Height = 21;
            this.dgvdCHAPDetail.Size = new System.Drawing.Size(257, 162);
            this.dgvdCHAPDetail.TabIndex = 7;
            this.dgvdCHAPDetail.Visible = false;
            this.dgvdCHAPDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdCHAPDetail_CellEndEdit);
            this.dgvdCHAPDetail.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvdCHAPDetail_EditingControlShowing);
            // 
            // CHAPName
            // 
            this.CHAPName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CHAPName.HeaderText = "CHAP Name";
            this.CHAPName.MaxInputLength = 126;
            this.CHAPName.Name = "CHAPName";
            this.CHAPName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CHAPName.Width = 42;
            // 
            // CHAPSecret
            // 
            this.CHAPSecret.HeaderText = "CHAP Secret";
            this.CHAPSecret.MaxInputLength = 16;
            this.CHAPSecret.Name = "CHAPSecret";
            this.CHAPSecret.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CHAPSecret.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CHAPSecret.Width = 115;
            // 
            // ReverseCHAPName
            // 
            this.ReverseCHAPName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ReverseCHAPName.HeaderText = "Reverse CHAP Name";
            this.ReverseCHAPName.MaxInputLength = 126;
            this.ReverseCHAPName.Name = "ReverseCHAPName";
            this.ReverseCHAPName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReverseCHAPName.Width = 83;
            // 
            // ReverseCHAPSecret
            // 
            this.ReverseCHAPSecret.HeaderText = "Reverse CHAP Secret";
            this.ReverseCHAPSecret.MaxInputLength = 16;
            this.ReverseCHAPSecret.Name = "ReverseCHAPSecret";
            this.ReverseCHAPSecret.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ReverseCHAPSecret.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReverseCHAPSecret.Width = 115;
            // 
            // dgvdDHCPDetail
            // 
            this.dgvdDHCPDetail.AllowUserToAddRows = false;
            this.dgvdDHCPDetail.AllowUserToDeleteRows = false;
            this.dgvdDHCPDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdDHCPDetail.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdDHCPDetail.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdDHCPDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdDHCPDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InitiatorIPAddr,
            this.InitiatorSubnetMask,
            this.Gateway,
            this.TargetName,
            this.TargetIPAddr,
            this.TargetPort,
            this.BootLUN});
            this.dgvdDHCPDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdDHCPDetail.isCtrlKeyEnable = false;
            this.dgvdDHCPDetail.Location = new System.Drawing.Point(3, 28);
            this.dgvdDHCPDetail.MultiSelect = false;
            this.dgvdDHCPDetail.Name = "dgvdDHCPDetail";
            this.dgvdDHCPDetail.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdDHCPDetail.RowBorderStart = 0;
            this.dgvdDHCPDetail.RowHeadersVisible = false;
            this.dgvdDHCPDetail.RowTemplate.Height = 21;
            this.dgvdDHCPDetail.Size = new System.Drawing.Size(257, 162);
            this.dgvdDHCPDetail.TabIndex = 6;
            this.dgvdDHCPDetail.Visible = false;
            this.dgvdDHCPDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvdDHCPDetail_CellValidating);
            this.dgvdDHCPDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdDHCPDetail_CellEndEdit);
            // 
            // InitiatorIPAddr
            // 
            this.InitiatorIPAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.InitiatorIPAddr.HeaderText = "Initiator IP Address";
            this.InitiatorIPAddr.MaxInputLength = 15;
            this.InitiatorIPAddr.Name = "InitiatorIPAddr";
            this.InitiatorIPAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InitiatorIPAddr.Width = 99;
            // 
            // InitiatorSubnetMask
            // 
            this.InitiatorSubnetMask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.InitiatorSubnetMask.HeaderText = "Initiator Subnet Mask";
            this.InitiatorSubnetMask.MaxInputLength = 15;
            this.InitiatorSubnetMask.Name = "InitiatorSubnetMask";
            this.InitiatorSubnetMask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InitiatorSubnetMask.Width = 84;
            // 
            // Gateway
            // 
            this.Gateway.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Gateway.HeaderText = "Gateway";
            this.Gateway.MaxInputLength = 15;
            this.Gateway.Name = "Gateway";
            this.Gateway.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Gateway.Width = 55;
            // 
            // TargetName
            // 
            this.TargetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TargetName.HeaderText = "Target Name";
            this.TargetName.MaxInputLength = 223;
            this.TargetName.Name = "TargetName";
            this.TargetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetName.Width = 69;
            // 
            // TargetIPAddr
            // 
            this.TargetIPAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TargetIPAddr.HeaderText = "Target IP Address";
            this.TargetIPAddr.MaxInputLength = 15;
            this.TargetIPAddr.Name = "TargetIPAddr";
            this.TargetIPAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetIPAddr.Width = 94;
            // 
            // TargetPort
            // 
            this.TargetPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TargetPort.HeaderText = "Target Port";
            this.TargetPort.MaxInputLength = 5;
            this.TargetPort.Name = "TargetPort";
            this.TargetPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetPort.Width = 62;
            // 
            // BootLUN
            // 
            this.BootLUN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BootLUN.HeaderText = "Boot LUN";
            this.BootLUN.MaxInputLength = 19;
            this.BootLUN.Name = "BootLUN";
            this.BootLUN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootLUN.Width = 35;
            // 
            // dgvdEfiEnable
            // 
            this.dgvdEfiEnable.AllowUserToAddRows = false;
            this.dgvdEfiEnable.AllowUserToDeleteRows = false;
            this.dgvdEfiEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdEfiEnable.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdEfiEnable.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdEfiEnable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdEfiEnable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SlotNo,
            this.PortNo,
            this.WWN,
            this.BootFunc,
            this.BootDevEnable});
            this.dgvdEfiEnable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdEfiEnable.isCtrlKeyEnable = false;
            this.dgvdEfiEnable.Location = new System.Drawing.Point(1, 28);
            this.dgvdEfiEnable.MultiSelect = false;
            this.dgvdEfiEnable.Name = "dgvdEfiEnable";
            this.dgvdEfiEnable.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdEfiEnable.RowBorderStart = 0;
            this.dgvdEfiEnable.RowHeadersVisible = false;
            this.dgvdEfiEnable.RowTemplate.Height = 21;
            this.dgvdEfiEnable.Size = new System.Drawing.Size(259, 195);
            this.dgvdEfiEnable.TabIndex = 0;
            this.dgvdEfiEnable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvdEfiEnable_CellMouseDown);
            this.dgvdEfiEnable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdEfiEnable_CellEndEdit);
            this.dgvdEfiEnable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvdEfiEnable_DataError);
            this.dgvdEfiEnable.SelectionChanged += new System.EventHandler(this.dgvdEfiEnable_SelectionChanged);
            // 
            // SlotNo
            // 
            this.SlotNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SlotNo.HeaderText = "Slot#";
            this.SlotNo.Name = "SlotNo";
            this.SlotNo.ReadOnly = true;
            this.SlotNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SlotNo.Width = 56;
            // 
            // PortNo
            // 
            this.PortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PortNo.HeaderText = "Port#";
            this.PortNo.Name = "PortNo";
            this.PortNo.ReadOnly = true;
            this.PortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PortNo.Width = 56;
            // 
            // WWN
            // 
            this.WWN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.WWN.DefaultCellStyle = dataGridViewCellStyle2;
            this.WWN.HeaderText = "WWPN";
            this.WWN.Name = "WWN";
            this.WWN.ReadOnly = true;
            this.WWN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WWN.Width = 115;
            // 
            // BootFunc
            // 
            this.BootFunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootFunc.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BootFunc.HeaderText = "Boot Function";
            this.BootFunc.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.BootFunc.Name = "BootFunc";
            this.BootFunc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BootFunc.Width = 75;
            // 
            // BootDevEnable
            // 
            this.BootDevEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootDevEnable.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BootDevEnable.HeaderText = "Select Boot Device";
            this.BootDevEnable.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.BootDevEnable.Name = "BootDevEnable";
            this.BootDevEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BootDevEnable.Width = 99;
            // 
            // dgvdiSCSIEnable
            // 
            this.dgvdiSCSIEnable.AllowUserToAddRows = false;
            this.dgvdiSCSIEnable.AllowUserToDeleteRows = false;
            this.dgvdiSCSIEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvdiSCSIEnable.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvdiSCSIEnable.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvdiSCSIEnable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdiSCSIEnable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Segment,
            this.Port,
            this.MacAddr,
            this.iSCSIStatus,
            this.iSCSIStatusStr,
            this.EnableiSCSI,
            this.CHAPType,
            this.EnableDHCP,
            this.viaDHCP,
            this.Ping});
            this.dgvdiSCSIEnable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvdiSCSIEnable.isCtrlKeyEnable = false;
            this.dgvdiSCSIEnable.Location = new System.Drawing.Point(1, 28);
            this.dgvdiSCSIEnable.MultiSelect = false;
            this.dgvdiSCSIEnable.Name = "dgvdiSCSIEnable";
            this.dgvdiSCSIEnable.RowBorderColor = System.Drawing.Color.PaleGreen;
            this.dgvdiSCSIEnable.RowBorderStart = 0;
            this.dgvdiSCSIEnable.RowHeadersVisible = false;
            this.dgvdiSCSIEnable.RowTemplate.Height = 21;
            this.dgvdiSCSIEnable.Size = new System.Drawing.Size(259, 195);
            this.dgvdiSCSIEnable.TabIndex = 2;
            this.dgvdiSCSIEnable.Visible = false;
            this.dgvdiSCSIEnable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvdiSCSIEnable_CellMouseDown);
            this.dgvdiSCSIEnable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdiSCSIEnable_CellEndEdit);
            this.dgvdiSCSIEnable.SelectionChanged += new System.EventHandler(this.dgvdiSCSIEnable_SelectionChanged);
            // 
            // Segment
            // 
            this.Segment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Segment.HeaderText = "Slot#";
            this.Segment.Name = "Segment";
            this.Segment.ReadOnly = true;
            this.Segment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Segment.Width = 37;
            // 
            // Port
            // 
            this.Port.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Port.HeaderText = "Port#";
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            this.Port.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Port.Width = 38;
            // 
            // MacAddr
            // 
            this.MacAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MacAddr.HeaderText = "MAC Address";
            this.MacAddr.Name = "MacAddr";
            this.MacAddr.ReadOnly = true;
            this.MacAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MacAddr.Width = 74;
            // 
            // iSCSIStatus
            // 
            this.iSCSIStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.iSCSIStatus.HeaderText = "iSCSI Status";
            this.iSCSIStatus.Name = "iSCSIStatus";
            this.iSCSIStatus.ReadOnly = true;
            this.iSCSIStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.iSCSIStatus.Visible = false;
            // 
            // iSCSIStatusStr
            // 
            this.iSCSIStatusStr.HeaderText = "iSCSIStatusStr";
            this.iSCSIStatusStr.Name = "iSCSIStatusStr";
            this.iSCSIStatusStr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iSCSIStatusStr.Visible = false;
            // 
            // EnableiSCSI
            // 
            this.EnableiSCSI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EnableiSCSI.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.EnableiSCSI.HeaderText = "Enable iSCSI";
            this.EnableiSCSI.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.EnableiSCSI.Name = "EnableiSCSI";
            this.EnableiSCSI.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EnableiSCSI.Width = 69;
            // 
            // CHAPType
            // 
            this.CHAPType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CHAPType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.CHAPType.HeaderText = "CHAP Type";
            this.CHAPType.Items.AddRange(new object[] {
            "None",
            "Oneway",
            "Mutual"});
            this.CHAPType.Name = "CHAPType";
            this.CHAPType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CHAPType.Width = 42;
            // 
            // EnableDHCP
            // 
            this.EnableDHCP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EnableDHCP.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.EnableDHCP.HeaderText = "Enable DHCP";
            this.EnableDHCP.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.EnableDHCP.Name = "EnableDHCP";
            this.EnableDHCP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EnableDHCP.Width = 72;
            // 
            // viaDHCP
            // 
            this.viaDHCP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.viaDHCP.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.viaDHCP.HeaderText = "Get target info via DHCP";
            this.viaDHCP.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.viaDHCP.Name = "viaDHCP";
            this.viaDHCP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.viaDHCP.Width = 98;
            // 
            // Ping
            // 
            this.Ping.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Ping.HeaderText = "Ping";
            this.Ping.Name = "Ping";
            this.Ping.ReadOnly = true;
            this.Ping.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ping.Width = 33;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(92, 5);
            this.textBox1.MaxLength = 223;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(697, 19);
            this.textBox1.TabIndex = 8;
            this.textBox1.Validated += new System.EventHandler(this.textBox1_Validated);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Initiator Name :";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // EfiBootSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.btBootOrderUpdate);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cbLparSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Name = "EfiBootSetting";
            this.Size = new System.Drawing.Size(792, 465);
            this.SizeChanged += new System.EventHandler(this.EfiBootSetting_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvdBootOrder)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdExcludedBootOrder)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDetailFunc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDetailDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdCHAPDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdDHCPDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdEfiEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdiSCSIEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btAddOrder;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdBootOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderDevType;
        private System.Windows.Forms.DataGridViewImageColumn BootOrderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderStatusStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderSlotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderPortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderMacWWN;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderLuNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderDevPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderSeg;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderBus;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootOrderFunc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.Button btDownOrder;
        private System.Windows.Forms.Button btUpOrder;
        private System.Windows.Forms.Button btRemoveOrder;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton btExpandBoot;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdExcludedBootOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludeDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludeBootNo;
        private System.Windows.Forms.DataGridViewImageColumn ExcludeStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetSlotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetPortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludeMacWWN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludedLuNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludeDevPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetSeg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetBus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludetFunc;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton btExpandExcludeBoot;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btExpandSetting;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem easyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem detailToolStripMenuItem1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btExpandDetail;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ComboBox cbLparSelect;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button btBootOrderUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ToolTip toolTip4;
        private System.Windows.Forms.ToolTip toolTip5;
        private System.Windows.Forms.ImageList imageListArrow;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem resetParameterToolStripMenuItem;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdDetailFunc;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmConnectType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmMultiplePortId;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmDataRate;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmSpinupDelay;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmLoginDelay;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmPersistent;
        private System.Windows.Forms.DataGridViewComboBoxColumn ClmForceDefault;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdDetailDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettingName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettingParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettingLuNo;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdCHAPDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHAPName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHAPSecret;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReverseCHAPName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReverseCHAPSecret;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdDHCPDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn InitiatorIPAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn InitiatorSubnetMask;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gateway;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetIPAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootLUN;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdEfiEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn WWN;
        private System.Windows.Forms.DataGridViewComboBoxColumn BootFunc;
        private System.Windows.Forms.DataGridViewComboBoxColumn BootDevEnable;
        private ZalroDex.Common.Controls.DgvDiffControl dgvdiSCSIEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Segment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn MacAddr;
        private System.Windows.Forms.DataGridViewImageColumn iSCSIStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn iSCSIStatusStr;
        private System.Windows.Forms.DataGridViewComboBoxColumn EnableiSCSI;
        private System.Windows.Forms.DataGridViewComboBoxColumn CHAPType;
        private System.Windows.Forms.DataGridViewComboBoxColumn EnableDHCP;
        private System.Windows.Forms.DataGridViewComboBoxColumn viaDHCP;
        private System.Windows.Forms.DataGridViewImageColumn Ping;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ErrorProvider errorProvider1;

    }
}
