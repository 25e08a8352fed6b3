using ZalroDex.Properties;
namespace ZalroDex.Migration.UserForm {
    public partial class FormMigrationConfigView {
        /// <summary>必要なデザイナ変数です。</summary>

        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvDefault = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvRowHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvHead2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvDefault2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSrvRowHead2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNic2Head = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNic2Default = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNic2RowHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHba2Head = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHba2Default = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHba2RowHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHbaHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHbaDefault = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleHbaRowHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNicHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNicDefault = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleNicRowHead = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMigrationConfigView));
            this.dgvConfig = new System.Windows.Forms.DataGridView();
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.picBoxConfig = new System.Windows.Forms.PictureBox();
            this.pbSrv = new System.Windows.Forms.PictureBox();
            this.labelSrvConfig = new System.Windows.Forms.Label();
            this.dgvConfig2 = new System.Windows.Forms.DataGridView();
            this.Splitter2 = new System.Windows.Forms.SplitContainer();
            this.picBoxHba = new System.Windows.Forms.PictureBox();
            this.dgvHBA2 = new System.Windows.Forms.DataGridView();
            this.cbHbaShowValue = new System.Windows.Forms.CheckBox();
            this.pbHBA = new System.Windows.Forms.PictureBox();
            this.dgvHBA = new System.Windows.Forms.DataGridView();
            this.labelHBAConfig = new System.Windows.Forms.Label();
            this.picBoxNic = new System.Windows.Forms.PictureBox();
            this.dgvNIC2 = new System.Windows.Forms.DataGridView();
            this.cbNicShowValue = new System.Windows.Forms.CheckBox();
            this.pbNIC = new System.Windows.Forms.PictureBox();
            this.labelNICConfig = new System.Windows.Forms.Label();
            this.dgvNic = new System.Windows.Forms.DataGridView();
            this.chkUnknown = new System.Windows.Forms.CheckBox();
            this.chkNone = new System.Windows.Forms.CheckBox();
            this.chkOK = new System.Windows.Forms.CheckBox();
            this.chkWarning = new System.Windows.Forms.CheckBox();
            this.chkError = new System.Windows.Forms.CheckBox();
            this.btExportCsv = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.prgStatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.imglstResult = new System.Windows.Forms.ImageList(this.components);
            this.toolTipCheckIcon = new System.Windows.Forms.ToolTip(this.components);
            this.chkAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig)).BeginInit();
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.Panel2.SuspendLayout();
            this.Splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSrv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig2)).BeginInit();
            this.Splitter2.Panel1.SuspendLayout();
            this.Splitter2.Panel2.SuspendLayout();
            this.Splitter2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHBA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHBA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNIC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNic)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvConfig
            // 
            this.dgvConfig.AllowUserToAddRows = false;
            this.dgvConfig.AllowUserToDeleteRows = false;
            this.dgvConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvConfig.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleSrvHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleSrvHead;
            this.dgvConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleSrvDefault.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvDefault.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleSrvDefault.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleSrvDefault.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvDefault.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvDefault.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConfig.DefaultCellStyle = dataGridViewCellStyleSrvDefault;
            this.dgvConfig.Location = new System.Drawing.Point(0, 19);
            this.dgvConfig.Name = "dgvConfig";
            this.dgvConfig.ReadOnly = true;
            dataGridViewCellStyleSrvRowHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvRowHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvRowHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvRowHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleSrvRowHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvRowHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvRowHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfig.RowHeadersDefaultCellStyle = dataGridViewCellStyleSrvRowHead;
            this.dgvConfig.RowTemplate.Height = 23;
            this.dgvConfig.Size = new System.Drawing.Size(616, 280);
            this.dgvConfig.TabIndex = 1;
            this.dgvConfig.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvConfig_CellFormatting);
            this.dgvConfig.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvConfig_CellPainting);
            // 
            // Splitter
            // 
            this.Splitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Splitter.Location = new System.Drawing.Point(12, 34);
            this.Splitter.MinimumSize = new System.Drawing.Size(0, 65);
            this.Splitter.Name = "Splitter";
            this.Splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Splitter.Panel1
            // 
            this.Splitter.Panel1.Controls.Add(this.picBoxConfig);
            this.Splitter.Panel1.Controls.Add(this.pbSrv);
            this.Splitter.Panel1.Controls.Add(this.labelSrvConfig);
            this.Splitter.Panel1.Controls.Add(this.dgvConfig2);
            this.Splitter.Panel1.Controls.Add(this.dgvConfig);
            this.Splitter.Panel1MinSize = 19;
            // 
            // Splitter.Panel2
            // 
            this.Splitter.Panel2.Controls.Add(this.Splitter2);
            this.Splitter.Panel2MinSize = 42;
            this.Splitter.Size = new System.Drawing.Size(620, 548);
            this.Splitter.SplitterDistance = 306;
            this.Splitter.TabIndex = 6;
            // 
            // picBoxConfig
            // 
            this.picBoxConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxConfig.Image = ZalroDex.Properties.Resources.UpDownArrow;
            this.picBoxConfig.Location = new System.Drawing.Point(585, 1);
            this.picBoxConfig.Name = "picBoxConfig";
            this.picBoxConfig.Size = new System.Drawing.Size(27, 16);
            this.picBoxConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxConfig.TabIndex = 7;
            this.picBoxConfig.TabStop = false;
            this.picBoxConfig.Click += new System.EventHandler(this.picBoxForExpand_Click);
            // 
            // pbSrv
            // 
            this.pbSrv.Location = new System.Drawing.Point(1, 1);
            this.pbSrv.Name = "pbSrv";
            this.pbSrv.Size = new System.Drawing.Size(16, 16);
            this.pbSrv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSrv.TabIndex = 6;
            this.pbSrv.TabStop = false;
            // 
            // labelSrvConfig
            // 
            this.labelSrvConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSrvConfig.AutoEllipsis = true;
            this.labelSrvConfig.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSrvConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSrvConfig.Location = new System.Drawing.Point(17, 0);
            this.labelSrvConfig.Name = "labelSrvConfig";
            this.labelSrvConfig.Size = new System.Drawing.Size(599, 19);
            this.labelSrvConfig.TabIndex = 0;
            this.labelSrvConfig.Text = "Server Configuration";
            this.labelSrvConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvConfig2
            // 
            this.dgvConfig2.AllowUserToAddRows = false;
            this.dgvConfig2.AllowUserToDeleteRows = false;
            this.dgvConfig2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvConfig2.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvHead2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvHead2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvHead2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvHead2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleSrvHead2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvHead2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvHead2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfig2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleSrvHead2;
            this.dgvConfig2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleSrvDefault2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvDefault2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleSrvDefault2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvDefault2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleSrvDefault2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvDefault2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvDefault2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConfig2.DefaultCellStyle = dataGridViewCellStyleSrvDefault2;
            this.dgvConfig2.Location = new System.Drawing.Point(0, 19);
            this.dgvConfig2.Name = "dgvConfig2";
            this.dgvConfig2.ReadOnly = true;
            dataGridViewCellStyleSrvRowHead2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleSrvRowHead2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleSrvRowHead2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleSrvRowHead2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleSrvRowHead2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleSrvRowHead2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleSrvRowHead2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfig2.RowHeadersDefaultCellStyle = dataGridViewCellStyleSrvRowHead2;
            this.dgvConfig2.RowTemplate.Height = 23;
            this.dgvConfig2.Size = new System.Drawing.Size(616, 283);
            this.dgvConfig2.StandardTab = true;
            this.dgvConfig2.TabIndex = 1;
            this.dgvConfig2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvConfig_CellFormatting);
            this.dgvConfig2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvConfig2_CellPainting);
            // 
            // Splitter2
            // 
            this.Splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Splitter2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter2.Location = new System.Drawing.Point(0, 0);
            this.Splitter2.Name = "Splitter2";
            // 
            // Splitter2.Panel1
            // 
            this.Splitter2.Panel1.Controls.Add(this.picBoxHba);
            this.Splitter2.Panel1.Controls.Add(this.dgvHBA2);
            this.Splitter2.Panel1.Controls.Add(this.cbHbaShowValue);
            this.Splitter2.Panel1.Controls.Add(this.pbHBA);
            this.Splitter2.Panel1.Controls.Add(this.dgvHBA);
            this.Splitter2.Panel1.Controls.Add(this.labelHBAConfig);
            this.Splitter2.Panel1MinSize = 19;
            // 
            // Splitter2.Panel2
            // 
            this.Splitter2.Panel2.Controls.Add(this.picBoxNic);
            this.Splitter2.Panel2.Controls.Add(this.dgvNIC2);
            this.Splitter2.Panel2.Controls.Add(this.cbNicShowValue);
            this.Splitter2.Panel2.Controls.Add(this.pbNIC);
            this.Splitter2.Panel2.Controls.Add(this.labelNICConfig);
            this.Splitter2.Panel2.Controls.Add(this.dgvNic);
            this.Splitter2.Panel2MinSize = 19;
            this.Splitter2.Size = new System.Drawing.Size(620, 238);
            this.Splitter2.SplitterDistance = 316;
            this.Splitter2.TabIndex = 0;
            // 
            // picBoxHba
            // 
            this.picBoxHba.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxHba.Image = ZalroDex.Properties.Resources.UpDownArrow;
            this.picBoxHba.Location = new System.Drawing.Point(281, 1);
            this.picBoxHba.Name = "picBoxHba";
            this.picBoxHba.Size = new System.Drawing.Size(27, 16);
            this.picBoxHba.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxHba.TabIndex = 7;
            this.picBoxHba.TabStop = false;
            this.picBoxHba.Click += new System.EventHandler(this.picBoxForExpand_Click);
            // 
            // dgvHBA2
            // 
            this.dgvHBA2.AllowUserToAddRows = false;
            this.dgvHBA2.AllowUserToDeleteRows = false;
            this.dgvHBA2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHBA2.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHba2Head.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHba2Head.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHba2Head.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHba2Head.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleHba2Head.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHba2Head.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHba2Head.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHBA2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleHba2Head;
            this.dgvHBA2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleHba2Default.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHba2Default.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleHba2Default.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHba2Default.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleHba2Default.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHba2Default.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHba2Default.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHBA2.DefaultCellStyle = dataGridViewCellStyleHba2Default;
            this.dgvHBA2.Location = new System.Drawing.Point(0, 19);
            this.dgvHBA2.Name = "dgvHBA2";
            this.dgvHBA2.ReadOnly = true;
            dataGridViewCellStyleHba2RowHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHba2RowHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHba2RowHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHba2RowHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleHba2RowHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHba2RowHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHba2RowHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHBA2.RowHeadersDefaultCellStyle = dataGridViewCellStyleHba2RowHead;
            this.dgvHBA2.RowTemplate.Height = 21;
            this.dgvHBA2.Size = new System.Drawing.Size(312, 212);
            this.dgvHBA2.StandardTab = true;
            this.dgvHBA2.TabIndex = 2;
            this.dgvHBA2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHBA_CellFormatting);
            this.dgvHBA2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvConfig2_CellPainting);
            // 
            // cbHbaShowValue
            // 
            this.cbHbaShowValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHbaShowValue.AutoSize = true;
            this.cbHbaShowValue.Location = new System.Drawing.Point(225, 1);
            this.cbHbaShowValue.Name = "cbHbaShowValue";
            this.cbHbaShowValue.Size = new System.Drawing.Size(84, 16);
            this.cbHbaShowValue.TabIndex = 1;
            this.cbHbaShowValue.Text = "Show Value";
            this.cbHbaShowValue.UseVisualStyleBackColor = true;
            this.cbHbaShowValue.CheckedChanged += new System.EventHandler(this.cbHbaShowValue_CheckedChanged);
            // 
            // pbHBA
            // 
            this.pbHBA.Location = new System.Drawing.Point(1, 1);
            this.pbHBA.Name = "pbHBA";
            this.pbHBA.Size = new System.Drawing.Size(16, 16);
            this.pbHBA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHBA.TabIndex = 5;
            this.pbHBA.TabStop = false;
            // 
            // dgvHBA
            // 
            this.dgvHBA.AllowUserToAddRows = false;
            this.dgvHBA.AllowUserToDeleteRows = false;
            this.dgvHBA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHBA.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHbaHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHbaHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHbaHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHbaHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleHbaHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHbaHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHbaHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHBA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleHbaHead;
            this.dgvHBA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleHbaDefault.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHbaDefault.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleHbaDefault.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHbaDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleHbaDefault.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHbaDefault.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHbaDefault.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHBA.DefaultCellStyle = dataGridViewCellStyleHbaDefault;
            this.dgvHBA.Location = new System.Drawing.Point(0, 19);
            this.dgvHBA.Name = "dgvHBA";
            this.dgvHBA.ReadOnly = true;
            dataGridViewCellStyleHbaRowHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleHbaRowHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleHbaRowHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleHbaRowHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleHbaRowHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleHbaRowHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleHbaRowHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHBA.RowHeadersDefaultCellStyle = dataGridViewCellStyleHbaRowHead;
            this.dgvHBA.RowTemplate.Height = 21;
            this.dgvHBA.Size = new System.Drawing.Size(312, 212);
            this.dgvHBA.TabIndex = 2;
            this.dgvHBA.Visible = false;
            this.dgvHBA.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHBA_CellFormatting);
            this.dgvHBA.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvHBA_CellPainting);
            // 
            // labelHBAConfig
            // 
            this.labelHBAConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHBAConfig.AutoEllipsis = true;
            this.labelHBAConfig.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelHBAConfig.Location = new System.Drawing.Point(17, 0);
            this.labelHBAConfig.Name = "labelHBAConfig";
            this.labelHBAConfig.Size = new System.Drawing.Size(202, 19);
            this.labelHBAConfig.TabIndex = 0;
            this.labelHBAConfig.Text = "HBA Configuration";
            this.labelHBAConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBoxNic
            // 
            this.picBoxNic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxNic.Image = ZalroDex.Properties.Resources.UpDownArrow;
            this.picBoxNic.Location = new System.Drawing.Point(265, 1);
            this.picBoxNic.Name = "picBoxNic";
            this.picBoxNic.Size = new System.Drawing.Size(27, 16);
            this.picBoxNic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxNic.TabIndex = 7;
            this.picBoxNic.TabStop = false;
            this.picBoxNic.Click += new System.EventHandler(this.picBoxForExpand_Click);
            // 
            // dgvNIC2
            // 
            this.dgvNIC2.AllowUserToAddRows = false;
            this.dgvNIC2.AllowUserToDeleteRows = false;
            this.dgvNIC2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNIC2.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNic2Head.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNic2Head.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNic2Head.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNic2Head.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleNic2Head.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNic2Head.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNic2Head.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNIC2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleNic2Head;
            this.dgvNIC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleNic2Default.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNic2Default.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleNic2Default.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNic2Default.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleNic2Default.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNic2Default.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNic2Default.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNIC2.DefaultCellStyle = dataGridViewCellStyleNic2Default;
            this.dgvNIC2.Location = new System.Drawing.Point(0, 19);
            this.dgvNIC2.Name = "dgvNIC2";
            this.dgvNIC2.ReadOnly = true;
            dataGridViewCellStyleNic2RowHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNic2RowHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNic2RowHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNic2RowHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleNic2RowHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNic2RowHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNic2RowHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNIC2.RowHeadersDefaultCellStyle = dataGridViewCellStyleNic2RowHead;
            this.dgvNIC2.RowTemplate.Height = 21;
            this.dgvNIC2.Size = new System.Drawing.Size(296, 217);
            this.dgvNIC2.StandardTab = true;
            this.dgvNIC2.TabIndex = 2;
            this.dgvNIC2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvNic_CellFormatting);
            this.dgvNIC2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvConfig2_CellPainting);
            // 
            // cbNicShowValue
            // 
            this.cbNicShowValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNicShowValue.AutoSize = true;
            this.cbNicShowValue.Location = new System.Drawing.Point(209, 1);
            this.cbNicShowValue.Name = "cbNicShowValue";
            this.cbNicShowValue.Size = new System.Drawing.Size(84, 16);
            this.cbNicShowValue.TabIndex = 1;
            this.cbNicShowValue.Text = "Show Value";
            this.cbNicShowValue.UseVisualStyleBackColor = true;
            this.cbNicShowValue.CheckedChanged += new System.EventHandler(this.cbNicShowValue_CheckedChanged);
            // 
            // pbNIC
            // 
            this.pbNIC.Location = new System.Drawing.Point(1, 1);
            this.pbNIC.Name = "pbNIC";
            this.pbNIC.Size = new System.Drawing.Size(16, 16);
            this.pbNIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNIC.TabIndex = 6;
            this.pbNIC.TabStop = false;
            // 
            // labelNICConfig
            // 
            this.labelNICConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNICConfig.AutoEllipsis = true;
            this.labelNICConfig.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNICConfig.Location = new System.Drawing.Point(17, 0);
            this.labelNICConfig.Name = "labelNICConfig";
            this.labelNICConfig.Size = new System.Drawing.Size(186, 19);
            this.labelNICConfig.TabIndex = 0;
            this.labelNICConfig.Text = "NIC Configuration";
            // 
            // dgvNic
            // 
            this.dgvNic.AllowUserToAddRows = false;
            this.dgvNic.AllowUserToDeleteRows = false;
            this.dgvNic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNic.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNicHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNicHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNicHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNicHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleNicHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNicHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNicHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleNicHead;
            this.dgvNic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyleNicDefault.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNicDefault.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleNicDefault.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNicDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleNicDefault.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNicDefault.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNicDefault.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNic.DefaultCellStyle = dataGridViewCellStyleNicDefault;
            this.dgvNic.Location = new System.Drawing.Point(0, 19);
            this.dgvNic.Name = "dgvNic";
            this.dgvNic.ReadOnly = true;
            dataGridViewCellStyleNicRowHead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleNicRowHead.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleNicRowHead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyleNicRowHead.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleNicRowHead.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleNicRowHead.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleNicRowHead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNic.RowHeadersDefaultCellStyle = dataGridViewCellStyleNicRowHead;
            this.dgvNic.RowTemplate.Height = 21;
            this.dgvNic.Size = new System.Drawing.Size(296, 212);
            this.dgvNic.TabIndex = 2;
            this.dgvNic.Visible = false;
            this.dgvNic.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvNic_CellFormatting);
            this.dgvNic.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvNic_CellPainting);
            // 
            // chkUnknown
            // 
            this.chkUnknown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUnknown.Checked = true;
            this.chkUnknown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnknown.Image = ZalroDex.Properties.Resources.Act01;
            this.chkUnknown.Location = new System.Drawing.Point(541, 4);
            this.chkUnknown.Name = "chkUnknown";
            this.chkUnknown.Size = new System.Drawing.Size(89, 26);
            this.chkUnknown.TabIndex = 5;
            this.chkUnknown.Text = "Unknown";
            this.chkUnknown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkUnknown.UseVisualStyleBackColor = true;
            this.chkUnknown.CheckedChanged += new System.EventHandler(this.chkUnknown_CheckedChanged);
            // 
            // chkNone
            // 
            this.chkNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNone.Checked = true;
            this.chkNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNone.Image = ZalroDex.Properties.Resources.Act01;
            this.chkNone.Location = new System.Drawing.Point(434, 4);
            this.chkNone.Name = "chkNone";
            this.chkNone.Size = new System.Drawing.Size(103, 26);
            this.chkNone.TabIndex = 4;
            this.chkNone.Text = MSG_CELL_NOCHECK;
            this.chkNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkNone.UseVisualStyleBackColor = true;
            this.chkNone.CheckedChanged += new System.EventHandler(this.chkNone_CheckedChanged);
            // 
            // chkOK
            // 
            this.chkOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOK.Checked = true;
            this.chkOK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOK.Image = ZalroDex.Properties.Resources.Act01;
            this.chkOK.Location = new System.Drawing.Point(370, 4);
            this.chkOK.Name = "chkOK";
            this.chkOK.Size = new System.Drawing.Size(59, 26);
            this.chkOK.TabIndex = 3;
            this.chkOK.Text = PCI_CK_OK;
            this.chkOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkOK.UseVisualStyleBackColor = true;
            this.chkOK.CheckedChanged += new System.EventHandler(this.chkOK_CheckedChanged);
            // 
            // chkWarning
            // 
            this.chkWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWarning.Checked = true;
            this.chkWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWarning.Image = ZalroDex.Properties.Resources.Act01;
            this.chkWarning.Location = new System.Drawing.Point(283, 4);
            this.chkWarning.Name = "chkWarning";
            this.chkWarning.Size = new System.Drawing.Size(82, 26);
            this.chkWarning.TabIndex = 2;
            this.chkWarning.Text = "Warning";
            this.chkWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkWarning.UseVisualStyleBackColor = true;
            this.chkWarning.CheckedChanged += new System.EventHandler(this.chkWarning_CheckedChanged);
            // 
            // chkError
            // 
            this.chkError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkError.Checked = true;
            this.chkError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkError.Image = ZalroDex.Properties.Resources.Act01;
            this.chkError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkError.Location = new System.Drawing.Point(212, 4);
            this.chkError.Name = "chkError";
            this.chkError.Size = new System.Drawing.Size(66, 26);
            this.chkError.TabIndex = 1;
            this.chkError.Text = "Error";
            this.chkError.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkError.UseVisualStyleBackColor = true;
            this.chkError.CheckedChanged += new System.EventHandler(this.chkError_CheckedChanged);
            // 
            // btExportCsv
            // 
            this.btExportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExportCsv.Location = new System.Drawing.Point(450, 588);
            this.btExportCsv.Name = "btExportCsv";
            this.btExportCsv.Size = new System.Drawing.Size(87, 23);
            this.btExportCsv.TabIndex = 7;
            this.btExportCsv.Text = "Export to CSV";
            this.btExportCsv.UseVisualStyleBackColor = true;
            this.btExportCsv.Click += new System.EventHandler(this.btExportCsv_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.DereferenceLinks = false;
            this.saveFileDialog1.Filter = "CSV|*.csv|ALL|*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(543, 588);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(87, 23);
            this.btClose.TabIndex = 8;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgStatusBar,
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 614);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(642, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // prgStatusBar
            // 
            this.prgStatusBar.Name = "prgStatusBar";
            this.prgStatusBar.Size = new System.Drawing.Size(100, 16);
            this.prgStatusBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgStatusBar.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(9, 17);
            this.lblStatus.Text = " ";
            this.lblStatus.Visible = false;
            // 
            // imglstResult
            // 
            this.imglstResult.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglstResult.ImageSize = new System.Drawing.Size(16, 16);
            this.imglstResult.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTipCheckIcon
            // 
            this.toolTipCheckIcon.AutoPopDelay = 30000;
            this.toolTipCheckIcon.InitialDelay = 500;
            this.toolTipCheckIcon.ReshowDelay = 100;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(156, 4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(DEF_SIZE_ITMEICON_WIDTH, 26);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // FormMigrationConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 636);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.chkUnknown);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chkNone);
            this.Controls.Add(this.chkOK);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.chkWarning);
            this.Controls.Add(this.btExportCsv);
            this.Controls.Add(this.chkError);
            this.Controls.Add(this.Splitter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMigrationConfigView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Migration Config Viewer - Virtage Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMigrationConfigView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig)).EndInit();
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.Panel2.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSrv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig2)).EndInit();
            this.Splitter2.Panel1.ResumeLayout(false);
            this.Splitter2.Panel1.PerformLayout();
            this.Splitter2.Panel2.ResumeLayout(false);
            this.Splitter2.Panel2.PerformLayout();
            this.Splitter2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHBA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHBA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNIC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNic)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView dgvConfig;
        private System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.PictureBox picBoxConfig;
        private System.Windows.Forms.PictureBox pbSrv;
        private System.Windows.Forms.Label labelSrvConfig;
        private System.Windows.Forms.DataGridView dgvConfig2;
        private System.Windows.Forms.SplitContainer Splitter2;
        private System.Windows.Forms.PictureBox picBoxHba;
        private System.Windows.Forms.DataGridView dgvHBA2;
        private System.Windows.Forms.CheckBox cbHbaShowValue;
        private System.Windows.Forms.PictureBox pbHBA;
        private System.Windows.Forms.DataGridView dgvHBA;
        private System.Windows.Forms.Label labelHBAConfig;
        private System.Windows.Forms.PictureBox picBoxNic;
        private System.Windows.Forms.DataGridView dgvNIC2;
        private System.Windows.Forms.CheckBox cbNicShowValue;
        private System.Windows.Forms.PictureBox pbNIC;
        private System.Windows.Forms.Label labelNICConfig;
        private System.Windows.Forms.DataGridView dgvNic;
        private System.Windows.Forms.CheckBox chkUnknown;
        private System.Windows.Forms.CheckBox chkNone;
        private System.Windows.Forms.CheckBox chkOK;
        private System.Windows.Forms.CheckBox chkWarning;
        private System.Windows.Forms.CheckBox chkError;
        private System.Windows.Forms.Button btExportCsv;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar prgStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ImageList imglstResult;
        private System.Windows.Forms.ToolTip toolTipCheckIcon;
        private System.Windows.Forms.CheckBox chkAll;

    }
}
