namespace ZalroDex.Monitoring.UserForm
{
    partial class FormGraphView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.lblHvm = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.cbDate = new System.Windows.Forms.ComboBox();
            this.btDetail = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHvm
            // 
            this.lblHvm.AutoSize = true;
            this.lblHvm.Location = new System.Drawing.Point(12, 12);
            this.lblHvm.Name = "lblHvm";
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(12, 32);
            this.lbStatus.Name = "lbStatus";
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.Location = new System.Drawing.Point(300, 9);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(100, 20);
            this.cbKind.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
            // 
            // cbDate
            // 
            this.cbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDate.Location = new System.Drawing.Point(410, 9);
            this.cbDate.Name = "cbDate";
            this.cbDate.Size = new System.Drawing.Size(100, 20);
            this.cbDate.SelectedIndexChanged += new System.EventHandler(this.cbDate_SelectedIndexChanged);
            // 
            // btDetail
            // 
            this.btDetail.Location = new System.Drawing.Point(520, 8);
            this.btDetail.Name = "btDetail";
            this.btDetail.Size = new System.Drawing.Size(75, 23);
            this.btDetail.Text = "Detail";
            this.btDetail.Click += new System.EventHandler(this.btDetail_Click);
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 52);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(760, 400);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormGraphView
            // 
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.lblHvm);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbKind);
            this.Controls.Add(this.cbDate);
            this.Controls.Add(this.btDetail);
            this.Controls.Add(this.chart1);
            this.Name = "FormGraphView";
            this.Text = "Monitor View";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGraphView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHvm;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ComboBox cbKind;
        private System.Windows.Forms.ComboBox cbDate;
        private System.Windows.Forms.Button btDetail;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Timer timer1;
    }
}
