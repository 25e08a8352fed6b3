namespace ZalroDex.Monitoring.UserForm
{
    partial class FormMonitorSubScreen
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonitorSubScreen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHvmIp = new System.Windows.Forms.Label();
            this.lblHvmName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbBarOperation = new System.Windows.Forms.GroupBox();
            this.lbShowDate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.lbDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btNext = new System.Windows.Forms.Button();
            this.btPrev = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ItemDisplay_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemDisplay_Main_On = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemDisplay_Main_Off = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_Other = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_Main_Dummy = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_1000000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_500000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_100000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_50000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_10000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_Other = new System.Windows.Forms.ToolStripMenuItem();
            this.HorAxisChg_MainInte_Dummy = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF_All = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF_80 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_OFF_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON_All = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON_80 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_ON_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_TOP = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_TOP_80 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_TOP_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_TOP_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.SortMode_Main_TOP_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.ValueView_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.ValueView_Main_ON = new System.Windows.Forms.ToolStripMenuItem();
            this.ValueView_Main_OFF = new System.Windows.Forms.ToolStripMenuItem();
            this.FastView_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.FastView_Main_Normal = new System.Windows.Forms.ToolStripMenuItem();
            this.FastView_Main_Detail = new System.Windows.Forms.ToolStripMenuItem();
            this.LineMode_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.LineMode_Main_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.LineMode_Main_Bar = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMode_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMode_Main_Total = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMode_Main_Average = new System.Windows.Forms.ToolStripMenuItem();
            this.HorizontalAxisChg_Min_Main = new System.Windows.Forms.ToolStripMenuItem();
            this.HorizontalAxisChg_Min_Main_Dummy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMaxAveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewRowDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewItemSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Count_Sys_All = new System.Windows.Forms.ToolStripMenuItem();
            this.Count_Sys_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.Count_Sys_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbBarOperation.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 676);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer1
            //
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(514, 12);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.gbBarOperation);
            this.splitContainer1.Size = new System.Drawing.Size(604, 670);
            this.splitContainer1.SplitterDistance = 118;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHvmIp);
            this.groupBox1.Controls.Add(this.lblHvmName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 57);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HVM Information";
            // 
            // lblHvmIp
            // 
            this.lblHvmIp.Location = new System.Drawing.Point(61, 38);
            this.lblHvmIp.Name = "lblHvmIp";
            this.lblHvmIp.Size = new System.Drawing.Size(141, 16);
            this.lblHvmIp.TabIndex = 3;
            // 
            // lblHvmName
            // 
            this.lblHvmName.Location = new System.Drawing.Point(62, 19);
            this.lblHvmName.Name = "lblHvmName";
            this.lblHvmName.Size = new System.Drawing.Size(141, 16);
            this.lblHvmName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "HVM IP :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "HVM ID :";
            // 
            // gbBarOperation
            //
            this.gbBarOperation.Controls.Add(this.lbShowDate);
            this.gbBarOperation.Controls.Add(this.label5);
            this.gbBarOperation.Controls.Add(this.button1);
            this.gbBarOperation.Controls.Add(this.hScrollBar1);
            this.gbBarOperation.Controls.Add(this.lbDate);
            this.gbBarOperation.Controls.Add(this.label11);
            this.gbBarOperation.Controls.Add(this.btNext);
            this.gbBarOperation.Controls.Add(this.btPrev);
            this.gbBarOperation.Location = new System.Drawing.Point(269, 3);
            this.gbBarOperation.Name = "gbBarOperation";
            this.gbBarOperation.Size = new System.Drawing.Size(343, 112);
            this.gbBarOperation.TabIndex = 5;
            this.gbBarOperation.TabStop = false;
            this.gbBarOperation.Text = "Operation";
            // 
            // lbShowDate
            // 
            this.lbShowDate.Location = new System.Drawing.Point(68, 50);
            this.lbShowDate.Name = "lbShowDate";
            this.lbShowDate.Size = new System.Drawing.Size(113, 18);
            this.lbShowDate.TabIndex = 6;
            this.lbShowDate.MouseHover += new System.EventHandler(this.labelSetDate_MouseHover);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "Set Date :";
            this.label5.MouseHover += new System.EventHandler(this.labelSetDate_MouseHover);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(282, 73);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Show";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(8, 73);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(268, 21);
            this.hScrollBar1.TabIndex = 3;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(106, 18);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(113, 18);
            this.lbDate.TabIndex = 1;
            this.lbDate.MouseHover += new System.EventHandler(this.labelDisplayed_MouseHover);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "Displayed Date :";
            this.label11.MouseHover += new System.EventHandler(this.labelDisplayed_MouseHover);
            // 
            // btNext
            // 
            this.btNext.Location = new System.Drawing.Point(282, 13);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(51, 23);
            this.btNext.TabIndex = 2;
            this.btNext.Text = "Next";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNext_MouseDown);
            this.btNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNext_MouseUp);
            this.btNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btNext_KeyDown);
            // 
            // btPrev
            // 
            this.btPrev.Location = new System.Drawing.Point(225, 13);
            this.btPrev.Name = "btPrev";
            this.btPrev.Size = new System.Drawing.Size(51, 23);
            this.btPrev.TabIndex = 1;
            this.btPrev.Text = "Prev.";
            this.btPrev.UseVisualStyleBackColor = true;
            this.btPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btPrev_MouseDown);
            this.btPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btPrev_MouseUp);
            this.btPrev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btPrev_KeyDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemDisplay_Main,
            this.HorAxisChg_Main,
            this.HorAxisChg_MainInte,
            this.SortMode_Main,
            this.ValueView_Main,
            this.FastView_Main,
            this.LineMode_Main,
            this.ViewMode_Main,
            this.HorizontalAxisChg_Min_Main});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(1008, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ItemDisplay_Main
            // 
            this.ItemDisplay_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemDisplay_Main_On,
            this.ItemDisplay_Main_Off});
            this.ItemDisplay_Main.Name = "ItemDisplay_Main";
            this.ItemDisplay_Main.Size = new System.Drawing.Size(62, 22);
            this.ItemDisplay_Main.Text = MenuItemDisplay;
            // 
            // ItemDisplay_Main_On
            // 
            this.ItemDisplay_Main_On.Checked = true;
            this.ItemDisplay_Main_On.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ItemDisplay_Main_On.Name = "ItemDisplay_Main_On";
            this.ItemDisplay_Main_On.Size = new System.Drawing.Size(99, 22);
            this.ItemDisplay_Main_On.Text = "ON";
            this.ItemDisplay_Main_On.Click += new System.EventHandler(this.ItemDisplay_Main_On_Click);
            // 
            // ItemDisplay_Main_Off
            // 
            this.ItemDisplay_Main_Off.Name = "ItemDisplay_Main_Off";
            this.ItemDisplay_Main_Off.Size = new System.Drawing.Size(99, 22);
            this.ItemDisplay_Main_Off.Text = "OFF";
            this.ItemDisplay_Main_Off.Click += new System.EventHandler(this.ItemDisplay_Main_Off_Click);
            // 
            // HorAxisChg_Main
            // 
            this.HorAxisChg_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HorAxisChg_Main_100,
            this.HorAxisChg_Main_50,
            this.HorAxisChg_Main_20,
            this.HorAxisChg_Main_10,
            this.HorAxisChg_Main_5,
            this.HorAxisChg_Main_2,
            this.HorAxisChg_Main_1,
            this.HorAxisChg_Main_05,
            this.HorAxisChg_Main_01,
            this.HorAxisChg_Main_Other,
            this.HorAxisChg_Main_Dummy});
            this.HorAxisChg_Main.Name = "HorAxisChg_Main";
            this.HorAxisChg_Main.Size = new System.Drawing.Size(51, 22);
            this.HorAxisChg_Main.Text = MenuMaxScaleChange;
            // 
            // HorAxisChg_Main_100
            // 
            this.HorAxisChg_Main_100.Checked = true;
            this.HorAxisChg_Main_100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HorAxisChg_Main_100.Name = "HorAxisChg_Main_100";
            this.HorAxisChg_Main_100.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_100.Text = "100";
            this.HorAxisChg_Main_100.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_50
            // 
            this.HorAxisChg_Main_50.Name = "HorAxisChg_Main_50";
            this.HorAxisChg_Main_50.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_50.Text = "50";
            this.HorAxisChg_Main_50.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_20
            // 
            this.HorAxisChg_Main_20.Name = "HorAxisChg_Main_20";
            this.HorAxisChg_Main_20.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_20.Text = "20";
            this.HorAxisChg_Main_20.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_10
            // 
            this.HorAxisChg_Main_10.Name = "HorAxisChg_Main_10";
            this.HorAxisChg_Main_10.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_10.Text = "10";
            this.HorAxisChg_Main_10.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_5
            // 
            this.HorAxisChg_Main_5.Name = "HorAxisChg_Main_5";
            this.HorAxisChg_Main_5.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_5.Text = "5";
            this.HorAxisChg_Main_5.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_2
            // 
            this.HorAxisChg_Main_2.Name = "HorAxisChg_Main_2";
            this.HorAxisChg_Main_2.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_2.Text = "2";
            this.HorAxisChg_Main_2.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_1
            // 
            this.HorAxisChg_Main_1.Name = "HorAxisChg_Main_1";
            this.HorAxisChg_Main_1.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_1.Text = "1";
            this.HorAxisChg_Main_1.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_05
            // 
            this.HorAxisChg_Main_05.Name = "HorAxisChg_Main_05";
            this.HorAxisChg_Main_05.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_05.Text = "0.5";
            this.HorAxisChg_Main_05.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_01
            // 
            this.HorAxisChg_Main_01.Name = "HorAxisChg_Main_01";
            this.HorAxisChg_Main_01.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_01.Text = "0.1";
            this.HorAxisChg_Main_01.Click += new System.EventHandler(this.HorAxisChg_MainMenu_Click);
            // 
            // HorAxisChg_Main_Other
            // 
            this.HorAxisChg_Main_Other.Name = "HorAxisChg_Main_Other";
            this.HorAxisChg_Main_Other.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_Other.Text = "Input";
            this.HorAxisChg_Main_Other.Click += new System.EventHandler(this.HorAxisChg_Main_Other_Click);
            // 
            // HorAxisChg_Main_Dummy
            // 
            this.HorAxisChg_Main_Dummy.Name = "HorAxisChg_Main_Dummy";
            this.HorAxisChg_Main_Dummy.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_Main_Dummy.Text = "100";
            this.HorAxisChg_Main_Dummy.Visible = false;
            // 
            // HorAxisChg_MainInte
            // 
            this.HorAxisChg_MainInte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HorAxisChg_MainInte_1000000,
            this.HorAxisChg_MainInte_500000,
            this.HorAxisChg_MainInte_100000,
            this.HorAxisChg_MainInte_50000,
            this.HorAxisChg_MainInte_10000,
            this.HorAxisChg_MainInte_1000,
            this.HorAxisChg_MainInte_100,
            this.HorAxisChg_MainInte_Other,
            this.HorAxisChg_MainInte_Dummy});
            this.HorAxisChg_MainInte.Name = "HorAxisChg_MainInte";
            this.HorAxisChg_MainInte.Size = new System.Drawing.Size(51, 22);
            this.HorAxisChg_MainInte.Text = MenuMaxScaleChange;
            this.HorAxisChg_MainInte.Visible = false;
            // 
            // HorAxisChg_MainInte_1000000
            // 
            this.HorAxisChg_MainInte_1000000.Name = "HorAxisChg_MainInte_1000000";
            this.HorAxisChg_MainInte_1000000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_1000000.Text = "1000000";
            this.HorAxisChg_MainInte_1000000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_500000
            // 
            this.HorAxisChg_MainInte_500000.Name = "HorAxisChg_MainInte_500000";
            this.HorAxisChg_MainInte_500000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_500000.Text = "500000";
            this.HorAxisChg_MainInte_500000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_100000
            // 
            this.HorAxisChg_MainInte_100000.Name = "HorAxisChg_MainInte_100000";
            this.HorAxisChg_MainInte_100000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_100000.Text = "100000";
            this.HorAxisChg_MainInte_100000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_50000
            // 
            this.HorAxisChg_MainInte_50000.Name = "HorAxisChg_MainInte_50000";
            this.HorAxisChg_MainInte_50000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_50000.Text = "50000";
            this.HorAxisChg_MainInte_50000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_10000
            // 
            this.HorAxisChg_MainInte_10000.Checked = true;
            this.HorAxisChg_MainInte_10000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HorAxisChg_MainInte_10000.Name = "HorAxisChg_MainInte_10000";
            this.HorAxisChg_MainInte_10000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_10000.Text = "10000";
            this.HorAxisChg_MainInte_10000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_1000
            // 
            this.HorAxisChg_MainInte_1000.Name = "HorAxisChg_MainInte_1000";
            this.HorAxisChg_MainInte_1000.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_1000.Text = "1000";
            this.HorAxisChg_MainInte_1000.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_100
            // 
            this.HorAxisChg_MainInte_100.Name = "HorAxisChg_MainInte_100";
            this.HorAxisChg_MainInte_100.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_100.Text = "100";
            this.HorAxisChg_MainInte_100.Click += new System.EventHandler(this.HorAxisChg_MainInte_Click);
            // 
            // HorAxisChg_MainInte_Other
            // 
            this.HorAxisChg_MainInte_Other.Name = "HorAxisChg_MainInte_Other";
            this.HorAxisChg_MainInte_Other.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_Other.Text = "Input";
            this.HorAxisChg_MainInte_Other.Click += new System.EventHandler(this.HorAxisChg_MainInte_Other_Click);
            // 
            // HorAxisChg_MainInte_Dummy
            // 
            this.HorAxisChg_MainInte_Dummy.Name = "HorAxisChg_MainInte_Dummy";
            this.HorAxisChg_MainInte_Dummy.Size = new System.Drawing.Size(152, 22);
            this.HorAxisChg_MainInte_Dummy.Text = "10000";
            this.HorAxisChg_MainInte_Dummy.Visible = false;
            // 
            // SortMode_Main
            // 
            this.SortMode_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SortMode_Main_OFF,
            this.SortMode_Main_ON,
            this.SortMode_Main_TOP});
            this.SortMode_Main.Name = "SortMode_Main";
            this.SortMode_Main.Size = new System.Drawing.Size(45, 22);
            this.SortMode_Main.Text = "Sort";
            // 
            // SortMode_Main_OFF
            // 
            this.SortMode_Main_OFF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SortMode_Main_OFF_All,
            this.SortMode_Main_OFF_80,
            this.SortMode_Main_OFF_40,
            this.SortMode_Main_OFF_20,
            this.SortMode_Main_OFF_10});
            this.SortMode_Main_OFF.Name = "SortMode_Main_OFF";
            this.SortMode_Main_OFF.Size = new System.Drawing.Size(99, 22);
            this.SortMode_Main_OFF.Text = "OFF";
            this.SortMode_Main_OFF.Click += new System.EventHandler(this.SortMode_Main_OFF_Click);
            // 
            // SortMode_Main_OFF_All
            // 
            this.SortMode_Main_OFF_All.Name = "SortMode_Main_OFF_All";
            this.SortMode_Main_OFF_All.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_OFF_All.Text = "All";
            this.SortMode_Main_OFF_All.Click += new System.EventHandler(this.SortMode_Main_OFF_All_Click);
            // 
            // SortMode_Main_OFF_80
            // 
            this.SortMode_Main_OFF_80.Name = "SortMode_Main_OFF_80";
            this.SortMode_Main_OFF_80.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_OFF_80.Text = "80";
            this.SortMode_Main_OFF_80.Click += new System.EventHandler(this.SortMode_Main_OFF_80_Click);
            // 
            // SortMode_Main_OFF_40
            // 
            this.SortMode_Main_OFF_40.Name = "SortMode_Main_OFF_40";
            this.SortMode_Main_OFF_40.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_OFF_40.Text = "40";
            this.SortMode_Main_OFF_40.Click += new System.EventHandler(this.SortMode_Main_OFF_40_Click);
            // 
            // SortMode_Main_OFF_20
            // 
            this.SortMode_Main_OFF_20.Name = "SortMode_Main_OFF_20";
            this.SortMode_Main_OFF_20.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_OFF_20.Text = "20";
            this.SortMode_Main_OFF_20.Click += new System.EventHandler(this.SortMode_Main_OFF_20_Click);
            // 
            // SortMode_Main_OFF_10
            // 
            this.SortMode_Main_OFF_10.Checked = true;
            this.SortMode_Main_OFF_10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SortMode_Main_OFF_10.Name = "SortMode_Main_OFF_10";
            this.SortMode_Main_OFF_10.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_OFF_10.Text = "10";
            this.SortMode_Main_OFF_10.Click += new System.EventHandler(this.SortMode_Main_OFF_10_Click);
            // 
            // SortMode_Main_ON
            // 
            this.SortMode_Main_ON.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SortMode_Main_ON_All,
            this.SortMode_Main_ON_80,
            this.SortMode_Main_ON_40,
            this.SortMode_Main_ON_20,
            this.SortMode_Main_ON_10});
            this.SortMode_Main_ON.Name = "SortMode_Main_ON";
            this.SortMode_Main_ON.Size = new System.Drawing.Size(99, 22);
            this.SortMode_Main_ON.Text = "ON";
            this.SortMode_Main_ON.Click += new System.EventHandler(this.SortMode_Main_ON_Click);
            // 
            // SortMode_Main_ON_All
            // 
            this.SortMode_Main_ON_All.Name = "SortMode_Main_ON_All";
            this.SortMode_Main_ON_All.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_ON_All.Text = "All";
            this.SortMode_Main_ON_All.Click += new System.EventHandler(this.SortMode_Main_ON_All_Click);
            // 
            // SortMode_Main_ON_80
            // 
            this.SortMode_Main_ON_80.Name = "SortMode_Main_ON_80";
            this.SortMode_Main_ON_80.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_ON_80.Text = "80";
            this.SortMode_Main_ON_80.Click += new System.EventHandler(this.SortMode_Main_ON_80_Click);
            // 
            // SortMode_Main_ON_40
            // 
            this.SortMode_Main_ON_40.Name = "SortMode_Main_ON_40";
            this.SortMode_Main_ON_40.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_ON_40.Text = "40";
            this.SortMode_Main_ON_40.Click += new System.EventHandler(this.SortMode_Main_ON_40_Click);
            // 
            // SortMode_Main_ON_20
            // 
            this.SortMode_Main_ON_20.Name = "SortMode_Main_ON_20";
            this.SortMode_Main_ON_20.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_ON_20.Text = "20";
            this.SortMode_Main_ON_20.Click += new System.EventHandler(this.SortMode_Main_ON_20_Click);
            // 
            // SortMode_Main_ON_10
            // 
            this.SortMode_Main_ON_10.Name = "SortMode_Main_ON_10";
            this.SortMode_Main_ON_10.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_ON_10.Text = "10";
            this.SortMode_Main_ON_10.Click += new System.EventHandler(this.SortMode_Main_ON_10_Click);
            // 
            // SortMode_Main_TOP
            // 
            this.SortMode_Main_TOP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SortMode_Main_TOP_80,
            this.SortMode_Main_TOP_40,
            this.SortMode_Main_TOP_20,
            this.SortMode_Main_TOP_10});
            this.SortMode_Main_TOP.Name = "SortMode_Main_TOP";
            this.SortMode_Main_TOP.Size = new System.Drawing.Size(99, 22);
            this.SortMode_Main_TOP.Text = "Top";
            this.SortMode_Main_TOP.Click += new System.EventHandler(this.SortMode_Main_TOP10_Click);
            // 
            // SortMode_Main_TOP_80
            // 
            this.SortMode_Main_TOP_80.Name = "SortMode_Main_TOP_80";
            this.SortMode_Main_TOP_80.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_TOP_80.Text = "80";
            this.SortMode_Main_TOP_80.Click += new System.EventHandler(this.SortMode_Main_TOP_80_Click);
            // 
            // SortMode_Main_TOP_40
            // 
            this.SortMode_Main_TOP_40.Name = "SortMode_Main_TOP_40";
            this.SortMode_Main_TOP_40.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_TOP_40.Text = "40";
            this.SortMode_Main_TOP_40.Click += new System.EventHandler(this.SortMode_Main_TOP_40_Click);
            // 
            // SortMode_Main_TOP_20
            // 
            this.SortMode_Main_TOP_20.Name = "SortMode_Main_TOP_20";
            this.SortMode_Main_TOP_20.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_TOP_20.Text = "20";
            this.SortMode_Main_TOP_20.Click += new System.EventHandler(this.SortMode_Main_TOP_20_Click);
            // 
            // SortMode_Main_TOP_10
            // 
            this.SortMode_Main_TOP_10.Name = "SortMode_Main_TOP_10";
            this.SortMode_Main_TOP_10.Size = new System.Drawing.Size(90, 22);
            this.SortMode_Main_TOP_10.Text = "10";
            this.SortMode_Main_TOP_10.Click += new System.EventHandler(this.SortMode_Main_TOP_10_Click);
            // 
            // ValueView_Main
            // 
            this.ValueView_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ValueView_Main_ON,
            this.ValueView_Main_OFF});
            this.ValueView_Main.Name = "ValueView_Main";
            this.ValueView_Main.Size = new System.Drawing.Size(51, 22);
            this.ValueView_Main.Text = MenuValueView;
            // 
            // ValueView_Main_ON
            // 
            this.ValueView_Main_ON.Checked = true;
            this.ValueView_Main_ON.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ValueView_Main_ON.Name = "ValueView_Main_ON";
            this.ValueView_Main_ON.Size = new System.Drawing.Size(99, 22);
            this.ValueView_Main_ON.Text = "ON";
            this.ValueView_Main_ON.Click += new System.EventHandler(this.ValueView_Main_ON_Click);
            // 
            // ValueView_Main_OFF
            // 
            this.ValueView_Main_OFF.Name = "ValueView_Main_OFF";
            this.ValueView_Main_OFF.Size = new System.Drawing.Size(99, 22);
            this.ValueView_Main_OFF.Text = "OFF";
            this.ValueView_Main_OFF.Click += new System.EventHandler(this.ValueView_Main_OFF_Click);
            // 
            // FastView_Main
            //
            this.FastView_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FastView_Main_Normal,
            this.FastView_Main_Detail});
            this.FastView_Main.Name = "FastView_Main";
            this.FastView_Main.Size = new System.Drawing.Size(77, 22);
            this.FastView_Main.Text = MenuFastView;
            // 
            // FastView_Main_Normal
            // 
            this.FastView_Main_Normal.Name = "FastView_Main_Normal";
            this.FastView_Main_Normal.Size = new System.Drawing.Size(119, 22);
            this.FastView_Main_Normal.Text = "Normal";
            this.FastView_Main_Normal.Click += new System.EventHandler(this.FastView_Main_Click);
            // 
            // FastView_Main_Detail
            // 
            this.FastView_Main_Detail.Checked = true;
            this.FastView_Main_Detail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FastView_Main_Detail.Name = "FastView_Main_Detail";
            this.FastView_Main_Detail.Size = new System.Drawing.Size(119, 22);
            this.FastView_Main_Detail.Text = "Detail";
            this.FastView_Main_Detail.Click += new System.EventHandler(this.FastView_Main_Click);
            // 
            // LineMode_Main
            // 
            this.LineMode_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LineMode_Main_Line,
            this.LineMode_Main_Bar});
            this.LineMode_Main.Name = "LineMode_Main";
            this.LineMode_Main.Size = new System.Drawing.Size(89, 22);
            this.LineMode_Main.Text = MenuLineMode;
            // 
            // LineMode_Main_Line
            // 
            this.LineMode_Main_Line.Name = "LineMode_Main_Line";
            this.LineMode_Main_Line.Size = new System.Drawing.Size(100, 22);
            this.LineMode_Main_Line.Text = "Line";
            this.LineMode_Main_Line.Click += new System.EventHandler(this.LineMode_Main_Click);
            // 
            // LineMode_Main_Bar
            // 
            this.LineMode_Main_Bar.Checked = true;
            this.LineMode_Main_Bar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LineMode_Main_Bar.Name = "LineMode_Main_Bar";
            this.LineMode_Main_Bar.Size = new System.Drawing.Size(100, 22);
            this.LineMode_Main_Bar.Text = "Bar";
            this.LineMode_Main_Bar.Click += new System.EventHandler(this.LineMode_Main_Click);
            // 
            // ViewMode_Main
            // 
            this.ViewMode_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewMode_Main_Total,
            this.ViewMode_Main_Average});
            this.ViewMode_Main.Name = "ViewMode_Main";
            this.ViewMode_Main.Size = new System.Drawing.Size(83, 22);
            this.ViewMode_Main.Text = MenuViewMode;
            // 
            // ViewMode_Main_Total
            // 
            this.ViewMode_Main_Total.Checked = true;
            this.ViewMode_Main_Total.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewMode_Main_Total.Name = "ViewMode_Main_Total";
            this.ViewMode_Main_Total.Size = new System.Drawing.Size(124, 22);
            this.ViewMode_Main_Total.Text = "Total";
            this.ViewMode_Main_Total.Click += new System.EventHandler(this.ViewMode_Main_Click);
            // 
            // ViewMode_Main_Average
            // 
            this.ViewMode_Main_Average.Name = "ViewMode_Main_Average";
            this.ViewMode_Main_Average.Size = new System.Drawing.Size(124, 22);
            this.ViewMode_Main_Average.Text = "Average";
            this.ViewMode_Main_Average.Click += new System.EventHandler(this.ViewMode_Main_Click);
            // 
            // HorizontalAxisChg_Min_Main
            // 
            this.HorizontalAxisChg_Min_Main.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HorizontalAxisChg_Min_Main_Dummy});
            this.HorizontalAxisChg_Min_Main.Name = "HorizontalAxisChg_Min_Main";
            this.HorizontalAxisChg_Min_Main.Size = new System.Drawing.Size(40, 22);
            this.HorizontalAxisChg_Min_Main.Text = "Min";
            this.HorizontalAxisChg_Min_Main.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
            // 
            // HorizontalAxisChg_Min_Main_Dummy
            // 
            this.HorizontalAxisChg_Min_Main_Dummy.Name = "HorizontalAxisChg_Min_Main_Dummy";
            this.HorizontalAxisChg_Min_Main_Dummy.Size = new System.Drawing.Size(83, 22);
            this.HorizontalAxisChg_Min_Main_Dummy.Text = "0";
            this.HorizontalAxisChg_Min_Main_Dummy.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.viewMaxAveToolStripMenuItem,
            this.viewRowDataToolStripMenuItem,
            this.resetColorToolStripMenuItem,
            this.viewItemSettingToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // viewMaxAveToolStripMenuItem
            // 
            this.viewMaxAveToolStripMenuItem.Name = "viewMaxAveToolStripMenuItem";
            this.viewMaxAveToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewMaxAveToolStripMenuItem.Text = "View Max/Ave";
            this.viewMaxAveToolStripMenuItem.Click += new System.EventHandler(this.viewMaxAveToolStripMenuItem_Click);
            // 
            // viewRowDataToolStripMenuItem
            // 
            this.viewRowDataToolStripMenuItem.Name = "viewRowDataToolStripMenuItem";
            this.viewRowDataToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewRowDataToolStripMenuItem.Text = "View Raw Data";
            this.viewRowDataToolStripMenuItem.Click += new System.EventHandler(this.viewRowDataToolStripMenuItem_Click);
            // 
            // resetColorToolStripMenuItem
            // 
            this.resetColorToolStripMenuItem.Name = "resetColorToolStripMenuItem";
            this.resetColorToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.resetColorToolStripMenuItem.Text = "Reset Color";
            this.resetColorToolStripMenuItem.Click += new System.EventHandler(this.resetColorToolStripMenuItem_Click);
            // 
            // viewItemSettingToolStripMenuItem
            // 
            this.viewItemSettingToolStripMenuItem.Name = "viewItemSettingToolStripMenuItem";
            this.viewItemSettingToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewItemSettingToolStripMenuItem.Text = "View Item Setting";
            this.viewItemSettingToolStripMenuItem.Click += new System.EventHandler(this.viewItemSettingToolStripMenuItem_Click);
            // 
            // Count_Sys_All
            // 
            this.Count_Sys_All.Checked = true;
            this.Count_Sys_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Count_Sys_All.Name = "Count_Sys_All";
            this.Count_Sys_All.Size = new System.Drawing.Size(84, 22);
            this.Count_Sys_All.Text = "All";
            // 
            // Count_Sys_20
            // 
            this.Count_Sys_20.Name = "Count_Sys_20";
            this.Count_Sys_20.Size = new System.Drawing.Size(84, 22);
            this.Count_Sys_20.Text = "20";
            // 
            // Count_Sys_10
            // 
            this.Count_Sys_10.Name = "Count_Sys_10";
            this.Count_Sys_10.Size = new System.Drawing.Size(84, 22);
            this.Count_Sys_10.Text = "10";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 708);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // FormMonitorSubScreen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMonitorSubScreen";
            this.Text = "FormMonitorSubScreen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMonitorSubScreen_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbBarOperation.ResumeLayout(false);
            this.gbBarOperation.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblHvmIp;
        private System.Windows.Forms.Label lblHvmName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbBarOperation;
        private System.Windows.Forms.Label lbShowDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btPrev;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ItemDisplay_Main;
        private System.Windows.Forms.ToolStripMenuItem ItemDisplay_Main_On;
        private System.Windows.Forms.ToolStripMenuItem ItemDisplay_Main_Off;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_100;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_50;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_20;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_10;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_5;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_2;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_1;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_05;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_01;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_Other;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_Main_Dummy;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_1000000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_500000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_100000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_50000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_10000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_1000;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_100;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_Other;
        private System.Windows.Forms.ToolStripMenuItem HorAxisChg_MainInte_Dummy;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF_All;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF_80;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF_40;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF_20;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_OFF_10;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON_All;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON_80;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON_40;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON_20;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_ON_10;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_TOP;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_TOP_80;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_TOP_40;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_TOP_20;
        private System.Windows.Forms.ToolStripMenuItem SortMode_Main_TOP_10;
        private System.Windows.Forms.ToolStripMenuItem ValueView_Main;
        private System.Windows.Forms.ToolStripMenuItem ValueView_Main_ON;
        private System.Windows.Forms.ToolStripMenuItem ValueView_Main_OFF;
        private System.Windows.Forms.ToolStripMenuItem FastView_Main;
        private System.Windows.Forms.ToolStripMenuItem FastView_Main_Normal;
        private System.Windows.Forms.ToolStripMenuItem FastView_Main_Detail;
        private System.Windows.Forms.ToolStripMenuItem LineMode_Main;
        private System.Windows.Forms.ToolStripMenuItem LineMode_Main_Line;
        private System.Windows.Forms.ToolStripMenuItem LineMode_Main_Bar;
        private System.Windows.Forms.ToolStripMenuItem ViewMode_Main;
        private System.Windows.Forms.ToolStripMenuItem ViewMode_Main_Total;
        private System.Windows.Forms.ToolStripMenuItem ViewMode_Main_Average;
        private System.Windows.Forms.ToolStripMenuItem HorizontalAxisChg_Min_Main;
        private System.Windows.Forms.ToolStripMenuItem HorizontalAxisChg_Min_Main_Dummy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMaxAveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewRowDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewItemSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Count_Sys_All;
        private System.Windows.Forms.ToolStripMenuItem Count_Sys_20;
        private System.Windows.Forms.ToolStripMenuItem Count_Sys_10;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
