/*
 * Hosts a configuration-view window where a ViewDocument fills the area below a one-button tool
 * strip. Loading the form asks the document to create its view, and the Refresh button asks it to
 * update the view under the same name. Exceptions from either call are logged, not shown. On
 * close, the form detaches itself from the CreateObj that references it.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Viewer.UC;

namespace ZalroDex.Viewer.UserForm
{
    /// <summary>
    /// 構成図画面（システムのシャーシ・ブレード・HVMを描画する）
    /// </summary>
    public class FormViewer : Form
    {
        private string SysName;             //表示するシステム名
        private CreateObj createobj;        //画面生成オブジェクト
        private string FormNo;              //画面番号
        private ViewerInfo.CUser User;      //ビューワー用データ

        private ToolStrip toolStrip1;
        private ToolStripButton btnRefresh;
        public ViewDocument viewDocument;

        /// <summary>
        /// Fields are stored before InitializeComponent because it builds the window title from
        /// SysName.
        /// </summary>
        public FormViewer(string sys, CreateObj CCreateobj, string formNo, ViewerInfo.CUser user)
        {
            SysName = sys;
            createobj = CCreateobj;
            FormNo = formNo;
            User = user;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.btnRefresh = new ToolStripButton();
            this.viewDocument = new ViewDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.Add(this.btnRefresh);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // viewDocument
            // 
            this.viewDocument.Dock = DockStyle.Fill;
            this.viewDocument.Name = "viewDocument";
            // 
            // FormViewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.viewDocument);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormViewer";
            this.Text = "Configuration View - " + SysName;
            this.Load += new EventHandler(this.FormViewer_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormViewer_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 画面起動時：システム全体図を作成
        private void FormViewer_Load(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Load System:" + SysName + " FormNo:" + FormNo);
                // A null or empty system name becomes the "All configuration" label, and
                // btnRefresh_Click repeats the same rule so both calls use the same name.
                viewDocument.CreateView(string.IsNullOrEmpty(SysName) ? "All configuration" : SysName);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        // 再描画
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                viewDocument.UpdateView(string.IsNullOrEmpty(SysName) ? "All configuration" : SysName);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        private void FormViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the owner's reference only if it still points to this form, so closing an
            // older viewer leaves a newer one registered there.
            if (createobj != null && createobj.FormViewer_S == this)
            {
                createobj.FormViewer_S = null;
            }
        }
    }
}
