using System;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.LparConf
{
    public class LPARConfigPanel : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tv = new System.Windows.Forms.TreeView();
            this.ctrl_OperationMenu3 = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OperationMenu2 = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OperationMenu5 = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OperationMenu1 = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnViewEdit = new System.Windows.Forms.Button();
            this.comboBoxSystemSelect1 = new ZalroDex.Common.ComboBoxSystemSelect();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(7, 66);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.ctrl_OperationMenu3);
            this.splitContainer1.Panel2.Controls.Add(this.ctrl_OperationMenu2);
            this.splitContainer1.Panel2.Controls.Add(this.ctrl_OperationMenu5);
            this.splitContainer1.Panel2.Controls.Add(this.ctrl_OperationMenu1);
            this.splitContainer1.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainer1_Panel2_Scroll);
            this.splitContainer1.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel2_MouseDown);
            this.splitContainer1.Size = new System.Drawing.Size(768, 564);
            this.splitContainer1.SplitterDistance = 255;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tv);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 560);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HVM Select";
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.HideSelection = false;
            this.tv.Location = new System.Drawing.Point(3, 15);
            this.tv.Name = "tv";
            this.tv.ShowNodeToolTips = true;
            this.tv.Size = new System.Drawing.Size(245, 542);
            this.tv.TabIndex = 0;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // ctrl_OperationMenu3
            // 
            this.ctrl_OperationMenu3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OperationMenu3.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OperationMenu3.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OperationMenu3.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OperationMenu3.ButtonImage = null;
            this.ctrl_OperationMenu3.ButtonText = "Related Console";
            this.ctrl_OperationMenu3.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OperationMenu3.Location = new System.Drawing.Point(3, 231);
            this.ctrl_OperationMenu3.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OperationMenu3.Message = "";
            this.ctrl_OperationMenu3.Name = "ctrl_OperationMenu3";
            this.ctrl_OperationMenu3.Size = new System.Drawing.Size(399, 70);
            this.ctrl_OperationMenu3.TabIndex = 3;
            this.ctrl_OperationMenu3.Title = "";
            this.ctrl_OperationMenu3.Selected += new System.EventHandler(this.ctrl_OperationMenu3_Selected);
            // 
            // ctrl_OperationMenu2
            // 
            this.ctrl_OperationMenu2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OperationMenu2.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OperationMenu2.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OperationMenu2.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OperationMenu2.ButtonImage = null;
            this.ctrl_OperationMenu2.ButtonText = "Initial Setup";
            this.ctrl_OperationMenu2.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OperationMenu2.Location = new System.Drawing.Point(3, 3);
            this.ctrl_OperationMenu2.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OperationMenu2.Message = "";
            this.ctrl_OperationMenu2.Name = "ctrl_OperationMenu2";
            this.ctrl_OperationMenu2.Size = new System.Drawing.Size(399, 70);
            this.ctrl_OperationMenu2.TabIndex = 0;
            this.ctrl_OperationMenu2.Title = "";
            this.ctrl_OperationMenu2.Selected += new System.EventHandler(this.ctrl_OperationMenu2_Selected);
            // 
            // ctrl_OperationMenu5
            // 
            this.ctrl_OperationMenu5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OperationMenu5.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OperationMenu5.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OperationMenu5.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OperationMenu5.ButtonImage = null;
            this.ctrl_OperationMenu5.ButtonText = "HVM Console";
            this.ctrl_OperationMenu5.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OperationMenu5.Location = new System.Drawing.Point(3, 155);
            this.ctrl_OperationMenu5.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OperationMenu5.Message = "";
            this.ctrl_OperationMenu5.Name = "ctrl_OperationMenu5";
            this.ctrl_OperationMenu5.Size = new System.Drawing.Size(399, 70);
            this.ctrl_OperationMenu5.TabIndex = 2;
            this.ctrl_OperationMenu5.Title = "";
            this.ctrl_OperationMenu5.Selected += new System.EventHandler(this.ctrl_OperationMenu5_Selected);
            // 
            // ctrl_OperationMenu1
            // 
            this.ctrl_OperationMenu1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OperationMenu1.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OperationMenu1.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OperationMenu1.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OperationMenu1.ButtonImage = null;
            this.ctrl_OperationMenu1.ButtonText = "Make LPAR";
            this.ctrl_OperationMenu1.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OperationMenu1.Location = new System.Drawing.Point(3, 79);
            this.ctrl_OperationMenu1.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OperationMenu1.Message = "";
            this.ctrl_OperationMenu1.Name = "ctrl_OperationMenu1";
            this.ctrl_OperationMenu1.Size = new System.Drawing.Size(399, 70);
            this.ctrl_OperationMenu1.TabIndex = 1;
            this.ctrl_OperationMenu1.Title = "";
            this.ctrl_OperationMenu1.Selected += new System.EventHandler(this.ctrl_OperationMenu1_Selected);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnUpdate);
            this.groupBox2.Controls.Add(this.btnViewEdit);
            this.groupBox2.Controls.Add(this.comboBoxSystemSelect1);
            this.groupBox2.Location = new System.Drawing.Point(7, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(768, 45);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "System List";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(642, 14);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(120, 23);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnViewEdit
            // 
            this.btnViewEdit.Location = new System.Drawing.Point(254, 14);
            this.btnViewEdit.Name = "btnViewEdit";
            this.btnViewEdit.Size = new System.Drawing.Size(87, 23);
            this.btnViewEdit.TabIndex = 1;
            this.btnViewEdit.Text = "Edit";
            this.btnViewEdit.UseVisualStyleBackColor = true;
            this.btnViewEdit.Click += new System.EventHandler(this.btnViewEdit_Click);
            // 
            // comboBoxSystemSelect1
            // 
            this.comboBoxSystemSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSystemSelect1.FormattingEnabled = true;
            this.comboBoxSystemSelect1.Location = new System.Drawing.Point(6, 16);
            this.comboBoxSystemSelect1.Name = "comboBoxSystemSelect1";
            this.comboBoxSystemSelect1.Size = new System.Drawing.Size(242, 20);
            this.comboBoxSystemSelect1.TabIndex = 0;
            this.comboBoxSystemSelect1.SelectedIndexChanged += new System.EventHandler(this.comboBoxSystemSelect1_SelectedIndexChanged);
            // 
            // LPARConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox2);
            this.Name = "LPARConfigPanel";
            this.Size = new System.Drawing.Size(780, 633);
            this.Load += new System.EventHandler(this.LPARConfigPanel_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OperationMenu1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZalroDex.Common.ComboBoxSystemSelect comboBoxSystemSelect1;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OperationMenu5;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OperationMenu2;
        private System.Windows.Forms.Button btnViewEdit;
        private System.Windows.Forms.Button btnUpdate;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OperationMenu3;

        private ZalroDex.Viewer.ViewerCommon vc = new ZalroDex.Viewer.ViewerCommon();

        private ZalroDex.Viewer.CreateTreeFlags TreeFlags = ZalroDex.Viewer.CreateTreeFlags.ShowLpar;

        private System.Windows.Forms.ImageList tvImgList = new System.Windows.Forms.ImageList();

        public LPARConfigPanel()
        {
            InitializeComponent();

            ctrl_OperationMenu2.Title = HVM_Screen.LparConfMenuStrings.MSG_TITLE_INITIALSETUP;
            ctrl_OperationMenu2.Message = HVM_Screen.LparConfMenuStrings.MSG_SUBTITLE_INITIALSETUP;

            ctrl_OperationMenu5.Title = HVM_Screen.LparConfMenuStrings.MSG_TITLE_HVMCONSOLE;
            ctrl_OperationMenu5.Message = HVM_Screen.LparConfMenuStrings.MSG_SUBTITLE_HVMCONSOLE;

            ctrl_OperationMenu1.Title = HVM_Screen.LparConfMenuStrings.MSG_TITLE_MAKELPAR;
            ctrl_OperationMenu1.Message = HVM_Screen.LparConfMenuStrings.MSG_SUBTITLE_MAKELPAR;

            ctrl_OperationMenu3.Title = HVM_Screen.LparConfMenuStrings.MSG_TITLE_RELCONSOLE;
            ctrl_OperationMenu3.Message = HVM_Screen.LparConfMenuStrings.MSG_SUBTITLE_RELCONSOLE;
        }

        private ZalroDex.Viewer.Common.CHvmData HvmData;

        /// <summary>
        /// 初期化済みフラグ
        /// </summary>
        private bool isInit = false;

        private void LPARConfigPanel_Load(object sender, System.EventArgs e)
        {
            vc.SetTreeViewIcon(tvImgList, this.tv);

            this.Initialize();

            splitContainer1.Size = new System.Drawing.Size(this.Parent.ClientSize.Width - splitContainer1.Location.X * 2+2, this.Parent.ClientSize.Height - splitContainer1.Location.Y - 5);
            this.groupBox2.Width = this.splitContainer1.Width;

            this.ctrl_OperationMenu1.Width = splitContainer1.Panel2.ClientSize.Width - this.ctrl_OperationMenu1.Left * 2 - 10;
            this.ctrl_OperationMenu2.Width = ctrl_OperationMenu1.Width;
            this.ctrl_OperationMenu3.Width = ctrl_OperationMenu1.Width;
            this.ctrl_OperationMenu5.Width = ctrl_OperationMenu1.Width;

            this.ctrl_OperationMenu1.lblMessage.Width = ctrl_OperationMenu1.Width-ctrl_OperationMenu1.lblMessage.Left-2;
            this.ctrl_OperationMenu2.lblMessage.Width = ctrl_OperationMenu1.lblMessage.Width;
            this.ctrl_OperationMenu3.lblMessage.Width = ctrl_OperationMenu1.lblMessage.Width;
            this.ctrl_OperationMenu5.lblMessage.Width = ctrl_OperationMenu1.lblMessage.Width;
            
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            if (this.isInit) { return; }
            this.isInit = true;
            try
            {
                System.Console.WriteLine("HvmData to null");

                HvmData = null; 
                SelectedSystem = "";
                comboBoxSystemSelect1.UpdateSystemList();
                vc.CreateTree(this.tv, this.comboBoxSystemSelect1.Text, TreeFlags);
                if (HvmData == null)
                {
                    System.Console.WriteLine("HvmData is null");
                }
                if (HvmData != null)
                {
                    System.Console.WriteLine("HvmData no null");
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
            }
            finally
            {
                ButtonControl();
                this.isInit = false;
            }
        }

        private void ButtonControl()
        {
            bool ctrlOn = false;
            bool autopwrOn = false;

            if (HvmData != null) ctrlOn = true;

            if (HvmData != null && HvmData.isFacEnable(ZalroDex.Viewer.Common.FacilityName.HvmCap))
            { autopwrOn = true; }
            foreach (Control c in this.splitContainer1.Panel2.Controls)
            {
                if (c.Name == "ctrl_OperationMenu2" && (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantNaviSetting))
                {
                    c.Visible = true;
                    if (c as ZalroDex.LparOpe.Ctrl_OperationMenu != null)
                    {
                        (c as ZalroDex.LparOpe.Ctrl_OperationMenu).ButtonBackColor = System.Drawing.Color.Yellow;
                    }
                    c.Enabled = true;
                    continue;
                }
                if (c.Name == "ctrl_OperationMenu4")
                { continue; }
                c.Enabled = ctrlOn;

                if (c as ZalroDex.LparOpe.Ctrl_OperationMenu != null)
                {
                    if (autopwrOn && ctrlOn != false)
                    {
                        (c as ZalroDex.LparOpe.Ctrl_OperationMenu).ButtonBackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        (c as ZalroDex.LparOpe.Ctrl_OperationMenu).ButtonBackColor = System.Drawing.Color.LightGray;
                        c.Enabled = false;
                    }
                    c.Visible = true;
                    if (VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting || VirtGlobal.VNaviMode == VNaviOperationMode.ReadOnly)
                    {
                        if ((c as ZalroDex.LparOpe.Ctrl_OperationMenu).Name == "ctrl_OperationMenu2" || (c as ZalroDex.LparOpe.Ctrl_OperationMenu).Name == "ctrl_OperationMenu1")
                        {
                            (c as ZalroDex.LparOpe.Ctrl_OperationMenu).ButtonBackColor = System.Drawing.Color.LightGray;
                            c.Visible = false;
                        }
                    }
                }
            }
            if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantNaviSetting)
            {
                this.btnViewEdit.Visible = true;
            }
            else
            {
                this.btnViewEdit.Visible = false;
            }
        }

        /// <summary>
        /// LPARメニュー選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_OperationMenu1_Selected(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[IP:{0}]", HvmData != null ? HvmData.HvmIP : "***");
            ZalroDex.Viewer.Common.CHvmData hvmdata;
            if (GetHvmDataAll(((ZalroDex.Viewer.Common.CHvmData)HvmData).ID, out hvmdata).isError())
            {
                return ;
            }

            ZalroDex.Configuration.FormConfigCommon frm_tmp;
            frm_tmp = Configuration.FormConfigCommon.FindForm("Make LPAR", hvmdata);
            if (null == frm_tmp)
            {
                frm_tmp = new Configuration.FormConfigCommon("Make LPAR", hvmdata);
                if (ZalroDex.Common.VirtInitialValue.GetBoolInitialValue("Console No Update", false))
                {
                    if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) > 0)
                    {
                        frm_tmp.IsPreUpdate = false;
                    }
                }
                frm_tmp.Show();
            }
            else
            { 
                if (frm_tmp.WindowState == FormWindowState.Minimized)
                {
                    frm_tmp.WindowState = FormWindowState.Normal;
                }
                frm_tmp.Activate();
                VirtLog.OpeTrace(LogLevel.Info, "Call ChangeMenu [IP:{0}]", hvmdata != null ? hvmdata.HvmIP : "***");
                frm_tmp.ChangeMenu("Make LPAR");
            }
        }

        /// <summary>
        /// Consoleメニュー選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_OperationMenu5_Selected(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[IP:{0}]", HvmData != null ? HvmData.HvmIP : "***");
            ZalroDex.Viewer.Common.CHvmData hvmdata;
            if (GetHvmDataAll(((ZalroDex.Viewer.Common.CHvmData)HvmData).ID, out hvmdata).isError())
            {
                return;
            }

            ZalroDex.Configuration.FormConfigCommon frm_tmp;
            frm_tmp = Configuration.FormConfigCommon.FindForm("HVM Console", hvmdata);
            if (null == frm_tmp)
            {
                frm_tmp = new Configuration.FormConfigCommon("HVM Console", hvmdata);
                if (ZalroDex.Common.VirtInitialValue.GetBoolInitialValue("Console No Update", false))
                {
                    if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) > 0)
                    {
                        frm_tmp.IsPreUpdate = false;
                    }
                }
                frm_tmp.Show();
            }
            else
            {
                if (frm_tmp.WindowState == FormWindowState.Minimized)
                {
                    frm_tmp.WindowState = FormWindowState.Normal;
                }
                frm_tmp.Activate();
                VirtLog.OpeTrace(LogLevel.Info, "Call ChangeMenu [IP:{0}]", hvmdata != null ? hvmdata.HvmIP : "***");
                frm_tmp.ChangeMenu("HVM Console");
            }
        }

        string SelectedSystem="";

        private void comboBoxSystemSelect1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedSystem == comboBoxSystemSelect1.Text)
            { return; }

            SelectedSystem = comboBoxSystemSelect1.Text;
            this.Initialize();
        }

        ZalroDex.Viewer.Function.VirtViewerFunction VFnc = new ZalroDex.Viewer.Function.VirtViewerFunction();
        /// <summary>
        /// LparHvm選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode seiNode = e.Node;
            ZalroDex.Viewer.VirtTreeNode node = seiNode as ZalroDex.Viewer.VirtTreeNode;
            ZalroDex.Common.VirtResult result;
            try
            {
                if (seiNode == null)
                {
                    return;
                }
                System.Console.WriteLine("tv_AfterSelect :" + seiNode.Name);
                HvmData = null;
                string seiNodeName = seiNode.Name;

                if (node == null)
                {
                    return;
                }

                if (node.NodeType != ZalroDex.Viewer.VirtTreeNodeType.HVM)
                {
                    return;
                }

                ZalroDex.Viewer.Common.CHvmData hvmdata = null;
                result = VFnc.GetHvmDataFacility(SelectedSystem, seiNodeName, out hvmdata);
                if (result.isError())
                {
                    VirtLog.UimTrace(LogLevel.Error, "GetHvmDataAll Error:" + result);
                    return ;
                }

                HvmData = hvmdata;
            }
            finally
            {
                ButtonControl();
            }
        }

        private ZalroDex.Common.VirtResult GetHvmDataAll(string HvmId, out ZalroDex.Viewer.Common.CHvmData HvmAll)
        {
            ZalroDex.Common.VirtResult ret = ZalroDex.Common.VirtResult.EXCEPTION;
            try
            {
                HvmAll = null;

                ZalroDex.Viewer.Common.CHvmData hvmdata = null;
                ret = VFnc.GetHvmDataAll(SelectedSystem, HvmId, out hvmdata);
                if (ret.isError())
                {
                    VirtLog.UimTrace(LogLevel.Error, "GetHvmDataAll Error:" + ret);
                    return ret;
                }
                HvmAll = hvmdata;

                return ret;
            }
            finally
            {
                if (ret.isError())
                {
                    string message = "Could not get HVM Configuration.\nWait for a while and retry later.\nIf the problem still persists, update HVM information.\n";
                    System.Windows.Forms.MessageBox.Show(message, "Virtage Navigator", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                ButtonControl();
            }
        }

        private void splitContainer1_Panel2_MouseDown(object sender, MouseEventArgs e)
        {
            this.splitContainer1.Panel2.Focus();
        }

        private void splitContainer1_Panel2_Scroll(object sender, ScrollEventArgs e)
        {
            this.splitContainer1.Panel2.Refresh();
        }

        private void btnViewEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ZalroDex.Viewer.UserForm.FormSystemEdit frmSystemEdit = null;
                ZalroDex.Viewer.CreateObj createObj = null;
                ZalroDex.Viewer.ViewerCommon vc = new ZalroDex.Viewer.ViewerCommon();
                if (frmSystemEdit == null || frmSystemEdit.IsDisposed)
                {
                    frmSystemEdit = new ZalroDex.Viewer.UserForm.FormSystemEdit(createObj, vc.VFnc, this.comboBoxSystemSelect1.Text);
                    frmSystemEdit.OpenType = ZalroDex.Viewer.UserForm.FormSystemEdit.eOpenType.LparConf;
                }
                frmSystemEdit.Owner = this.ParentForm;
                frmSystemEdit.Show();
                frmSystemEdit.Select();
            }
            catch (System.Exception ex)
            {
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
            }
        }

        private void ctrl_OperationMenu2_Selected(object sender, EventArgs e)
        {
            ZalroDex.Configuration.SetUpHvm.FormSetUpHvmMain form = new Configuration.SetUpHvm.FormSetUpHvmMain();
            form.Show();
        }

        private void ctrl_OperationMenu3_Selected(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[IP:{0}]", HvmData != null ? HvmData.HvmIP : "***");
            ZalroDex.Viewer.Common.CHvmData hvmdata;
            if (GetHvmDataAll(((ZalroDex.Viewer.Common.CHvmData)HvmData).ID, out hvmdata).isError())
            {
                return;
            }

            ZalroDex.Configuration.FormConfigCommon frm_tmp;
            frm_tmp = Configuration.FormConfigCommon.FindForm("Related Console", hvmdata);
            if (null == frm_tmp)
            {
                frm_tmp = new Configuration.FormConfigCommon("Related Console", hvmdata);
                if (ZalroDex.Common.VirtInitialValue.GetBoolInitialValue("Console No Update", false))
                {
                    if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) > 0)
                    {
                        frm_tmp.IsPreUpdate = false;
                    }
                }
                frm_tmp.Show();
            }
            else
            {
                if (frm_tmp.WindowState == FormWindowState.Minimized)
                {
                    frm_tmp.WindowState = FormWindowState.Normal;
                }
                frm_tmp.Activate();
                VirtLog.OpeTrace(LogLevel.Info, "Call ChangeMenu [IP:{0}]", hvmdata != null ? hvmdata.HvmIP : "***");
                frm_tmp.ChangeMenu("Related Console");
            }
        }

        /// <summary>
        /// Update処理開始
        /// </summary>
        public void UpdateStartHandler()
        {
            try
            {
                this.btnUpdate.Text = "Update Cancel";
                this.splitContainer1.Enabled = false;
                this.btnViewEdit.Enabled = false;
                this.comboBoxSystemSelect1.Enabled = false;
            }
            catch (System.Exception ex)
            {
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
            }
        }

        /// <summary>
        /// Update処理終了
        /// </summary>
        public void UpdateCompleteHandler()
        {
            try
            {
                this.Initialize();

                this.btnUpdate.Enabled = true;
                this.btnUpdate.Text = "Update";
                this.btnViewEdit.Enabled = true;
                this.splitContainer1.Enabled = true;
                this.comboBoxSystemSelect1.Enabled = true;
            }
            catch (System.Exception ex)
            {
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
            }
        }

        /// <summary>
        /// Update処理取消
        /// </summary>
        public void UpdateCancelHandler()
        {
            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Info, "start");
            this.btnUpdate.Enabled = false;
            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Info, "return");
        }

        /// <summary>
        /// Updateボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ZalroDex.Planning.UserForm.FormMain fMain = ZalroDex.Planning.UserForm.FormMain.fMain;
            if (fMain == null)
            { return; }
            if (fMain.IsDisposed)
            { return; }
            try
            {
                Button btn;
                btn = sender as Button;
                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Info, "start [" + btn.Text + "]");
                if (btn.Text == "Update")
                {
                    fMain.StartUpdate(SelectedSystem, ZalroDex.Planning.UserForm.eUpdateType.LparConfig);
                }
                else
                {
                    fMain.CancelUpdate();
                }
            }
            finally
            {
                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Info, "return");
            }
        }
    }
}
