namespace ZalroDex.Planning.UserForm
{
	partial class FormInputSizingCondition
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputSizingCondition));
			this.cmbSizingActionName = new System.Windows.Forms.ComboBox();
			this.lblSizingActionName = new System.Windows.Forms.Label();
			this.grpBoxDestBlade = new System.Windows.Forms.GroupBox();
			this.grpBoxHBA = new System.Windows.Forms.GroupBox();
			this.btnDestBladeHBADetail = new System.Windows.Forms.Button();
			this.cmbHBAType = new System.Windows.Forms.ComboBox();
			this.lblHBAType = new System.Windows.Forms.Label();
			this.cmbNumofHBAPort = new System.Windows.Forms.ComboBox();
			this.lblNumofHBAPort = new System.Windows.Forms.Label();
			this.grpBoxNIC = new System.Windows.Forms.GroupBox();
			this.btnDestBladeNICDetail = new System.Windows.Forms.Button();
			this.cmbNICType = new System.Windows.Forms.ComboBox();
			this.lblNICType = new System.Windows.Forms.Label();
			this.lblNumofNICPort = new System.Windows.Forms.Label();
			this.cmbNumofNICPort = new System.Windows.Forms.ComboBox();
			this.grpBoxMemory = new System.Windows.Forms.GroupBox();
			this.lblTotalMemorySizeString = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.cmbMemorySizePerUnit = new System.Windows.Forms.ComboBox();
			this.lblMemorySizePerUnit = new System.Windows.Forms.Label();
			this.cmbNumofMemroyUnit = new System.Windows.Forms.ComboBox();
			this.lblNumofMemroyUnit = new System.Windows.Forms.Label();
			this.lblTotalMemorySize = new System.Windows.Forms.Label();
			this.grpBoxCPU = new System.Windows.Forms.GroupBox();
			this.chkBoxHT = new System.Windows.Forms.CheckBox();
			this.cmbCPUNumofProcessor = new System.Windows.Forms.ComboBox();
			this.lblCPUNumofProcessor = new System.Windows.Forms.Label();
			this.cmbCPUProcessorName = new System.Windows.Forms.ComboBox();
			this.lblProcessorModelString = new System.Windows.Forms.Label();
			this.lblProcessorModel = new System.Windows.Forms.Label();
			this.lblCPUProcessorName = new System.Windows.Forms.Label();
			this.cmbDestBladeName = new System.Windows.Forms.ComboBox();
			this.lblDestBladeName = new System.Windows.Forms.Label();
			this.grpBoxGroupMark = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.chkBoxDiffGroupMark = new System.Windows.Forms.CheckBox();
			this.chkBoxSameGroupMark = new System.Windows.Forms.CheckBox();
			this.btnExecuteSizing = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpBoxDestBlade.SuspendLayout();
			this.grpBoxHBA.SuspendLayout();
			this.grpBoxNIC.SuspendLayout();
			this.grpBoxMemory.SuspendLayout();
			this.grpBoxCPU.SuspendLayout();
			this.grpBoxGroupMark.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbSizingActionName
			// 
			this.cmbSizingActionName.FormattingEnabled = true;
			this.cmbSizingActionName.Location = new System.Drawing.Point(22, 520);
			this.cmbSizingActionName.MaxLength = 32;
			this.cmbSizingActionName.Name = "cmbSizingActionName";
			this.cmbSizingActionName.Size = new System.Drawing.Size(345, 20);
			this.cmbSizingActionName.TabIndex = 0;
			this.cmbSizingActionName.SelectedIndexChanged += new System.EventHandler(this.cmbSizingActionName_SelectedIndexChanged);
			// 
			// lblSizingActionName
			// 
			this.lblSizingActionName.AutoSize = true;
			this.lblSizingActionName.Location = new System.Drawing.Point(236, 506);
			this.lblSizingActionName.Name = "lblSizingActionName";
			this.lblSizingActionName.Size = new System.Drawing.Size(111, 12);
			this.lblSizingActionName.TabIndex = 1;
			this.lblSizingActionName.Text = "Sizing Action Name :";
			this.lblSizingActionName.Visible = false;
			// 
			// grpBoxDestBlade
			// 
			this.grpBoxDestBlade.Controls.Add(this.grpBoxHBA);
			this.grpBoxDestBlade.Controls.Add(this.grpBoxNIC);
			this.grpBoxDestBlade.Controls.Add(this.grpBoxMemory);
			this.grpBoxDestBlade.Controls.Add(this.grpBoxCPU);
			this.grpBoxDestBlade.Controls.Add(this.cmbDestBladeName);
			this.grpBoxDestBlade.Controls.Add(this.lblDestBladeName);
			this.grpBoxDestBlade.Location = new System.Drawing.Point(5, 12);
			this.grpBoxDestBlade.Name = "grpBoxDestBlade";
			this.grpBoxDestBlade.Size = new System.Drawing.Size(477, 444);
			this.grpBoxDestBlade.TabIndex = 1;
			this.grpBoxDestBlade.TabStop = false;
			this.grpBoxDestBlade.Text = "Destination Blade";
			// 
			// grpBoxHBA
			// 
			this.grpBoxHBA.Controls.Add(this.btnDestBladeHBADetail);
			this.grpBoxHBA.Controls.Add(this.cmbHBAType);
			this.grpBoxHBA.Controls.Add(this.lblHBAType);
			this.grpBoxHBA.Controls.Add(this.cmbNumofHBAPort);
			this.grpBoxHBA.Controls.Add(this.lblNumofHBAPort);
			this.grpBoxHBA.Location = new System.Drawing.Point(12, 361);
			this.grpBoxHBA.Name = "grpBoxHBA";
			this.grpBoxHBA.Size = new System.Drawing.Size(455, 73);
			this.grpBoxHBA.TabIndex = 5;
			this.grpBoxHBA.TabStop = false;
			this.grpBoxHBA.Text = "HBA";
			// 
			// btnDestBladeHBADetail
			// 
			this.btnDestBladeHBADetail.Location = new System.Drawing.Point(390, 46);
			this.btnDestBladeHBADetail.Name = "btnDestBladeHBADetail";
			this.btnDestBladeHBADetail.Size = new System.Drawing.Size(59, 23);
			this.btnDestBladeHBADetail.TabIndex = 4;
			this.btnDestBladeHBADetail.Text = "Detail";
			this.btnDestBladeHBADetail.UseVisualStyleBackColor = true;
			// 
			// cmbHBAType
			// 
			this.cmbHBAType.FormattingEnabled = true;
			this.cmbHBAType.Items.AddRange(new object[] {
			"４Gb",
			"８Gb"});
			this.cmbHBAType.Location = new System.Drawing.Point(124, 18);
			this.cmbHBAType.Name = "cmbHBAType";
			this.cmbHBAType.Size = new System.Drawing.Size(301, 20);
			this.cmbHBAType.TabIndex = 1;
			// 
			// lblHBAType
			// 
			this.lblHBAType.AutoSize = true;
			this.lblHBAType.Location = new System.Drawing.Point(14, 21);
			this.lblHBAType.Name = "lblHBAType";
			this.lblHBAType.Size = new System.Drawing.Size(64, 12);
			this.lblHBAType.TabIndex = 0;
			this.lblHBAType.Text = "HBA Type :";
			// 
			// cmbNumofHBAPort
			// 
			this.cmbNumofHBAPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNumofHBAPort.FormattingEnabled = true;
			this.cmbNumofHBAPort.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8"});
			this.cmbNumofHBAPort.Location = new System.Drawing.Point(124, 43);
			this.cmbNumofHBAPort.Name = "cmbNumofHBAPort";
			this.cmbNumofHBAPort.Size = new System.Drawing.Size(45, 20);
			this.cmbNumofHBAPort.TabIndex = 3;
			this.cmbNumofHBAPort.SelectedIndexChanged += new System.EventHandler(this.cmbNumofMemroyUnit_SelectedIndexChanged);
			// 
			// lblNumofHBAPort
			// 
			this.lblNumofHBAPort.Location = new System.Drawing.Point(14, 46);
			this.lblNumofHBAPort.Name = "lblNumofHBAPort";
			this.lblNumofHBAPort.Size = new System.Drawing.Size(101, 17);
			this.lblNumofHBAPort.TabIndex = 2;
			this.lblNumofHBAPort.Text = "Numof HBA :";
			// 
			// grpBoxNIC
			// 
			this.grpBoxNIC.Controls.Add(this.btnDestBladeNICDetail);
			this.grpBoxNIC.Controls.Add(this.cmbNICType);
			this.grpBoxNIC.Controls.Add(this.lblNICType);
			this.grpBoxNIC.Controls.Add(this.lblNumofNICPort);
			this.grpBoxNIC.Controls.Add(this.cmbNumofNICPort);
			this.grpBoxNIC.Location = new System.Drawing.Point(12, 282);
			this.grpBoxNIC.Name = "grpBoxNIC";
			this.grpBoxNIC.Size = new System.Drawing.Size(455, 73);
			this.grpBoxNIC.TabIndex = 4;
			this.grpBoxNIC.TabStop = false;
			this.grpBoxNIC.Text = "NIC";
			// 
			// btnDestBladeNICDetail
			// 
			this.btnDestBladeNICDetail.Location = new System.Drawing.Point(390, 44);
			this.btnDestBladeNICDetail.Name = "btnDestBladeNICDetail";
			this.btnDestBladeNICDetail.Size = new System.Drawing.Size(59, 23);
			this.btnDestBladeNICDetail.TabIndex = 4;
			this.btnDestBladeNICDetail.Text = "Detail";
			this.btnDestBladeNICDetail.UseVisualStyleBackColor = true;
			// 
			// cmbNICType
			// 
			this.cmbNICType.FormattingEnabled = true;
			this.cmbNICType.Items.AddRange(new object[] {
			"Draviria 1Gb 2Ports",
			"Draviria 10Gb 1Ports"});
			this.cmbNICType.Location = new System.Drawing.Point(124, 16);
			this.cmbNICType.Name = "cmbNICType";
			this.cmbNICType.Size = new System.Drawing.Size(301, 20);
			this.cmbNICType.TabIndex = 1;
			// 
			// lblNICType
			// 
			this.lblNICType.AutoSize = true;
			this.lblNICType.Location = new System.Drawing.Point(14, 19);
			this.lblNICType.Name = "lblNICType";
			this.lblNICType.Size = new System.Drawing.Size(59, 12);
			this.lblNICType.TabIndex = 0;
			this.lblNICType.Text = "NIC Type :";
			// 
			// lblNumofNICPort
			// 
			this.lblNumofNICPort.Location = new System.Drawing.Point(14, 44);
			this.lblNumofNICPort.Name = "lblNumofNICPort";
			this.lblNumofNICPort.Size = new System.Drawing.Size(101, 17);
			this.lblNumofNICPort.TabIndex = 2;
			this.lblNumofNICPort.Text = "Numof NIC :";
			// 
			// cmbNumofNICPort
			// 
			this.cmbNumofNICPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNumofNICPort.FormattingEnabled = true;
			this.cmbNumofNICPort.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8"});
			this.cmbNumofNICPort.Location = new System.Drawing.Point(124, 41);
			this.cmbNumofNICPort.Name = "cmbNumofNICPort";
			this.cmbNumofNICPort.Size = new System.Drawing.Size(45, 20);
			this.cmbNumofNICPort.TabIndex = 3;
			this.cmbNumofNICPort.SelectedIndexChanged += new System.EventHandler(this.cmbNumofMemroyUnit_SelectedIndexChanged);
			// 
			// grpBoxMemory
			// 
			this.grpBoxMemory.Controls.Add(this.lblTotalMemorySizeString);
			this.grpBoxMemory.Controls.Add(this.comboBox1);
			this.grpBoxMemory.Controls.Add(this.cmbMemorySizePerUnit);
			this.grpBoxMemory.Controls.Add(this.lblMemorySizePerUnit);
			this.grpBoxMemory.Controls.Add(this.cmbNumofMemroyUnit);
			this.grpBoxMemory.Controls.Add(this.lblNumofMemroyUnit);
			this.grpBoxMemory.Controls.Add(this.lblTotalMemorySize);
			this.grpBoxMemory.Location = new System.Drawing.Point(12, 182);
			this.grpBoxMemory.Name = "grpBoxMemory";
			this.grpBoxMemory.Size = new System.Drawing.Size(455, 95);
			this.grpBoxMemory.TabIndex = 3;
			this.grpBoxMemory.TabStop = false;
			this.grpBoxMemory.Text = "Memory";
			// 
			// lblTotalMemorySizeString
			// 
			this.lblTotalMemorySizeString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalMemorySizeString.Location = new System.Drawing.Point(124, 68);
			this.lblTotalMemorySizeString.Name = "lblTotalMemorySizeString";
			this.lblTotalMemorySizeString.Size = new System.Drawing.Size(65, 20);
			this.lblTotalMemorySizeString.TabIndex = 17;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(384, 67);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(65, 20);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.Visible = false;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.cmbMemorySizePerUnit_SelectedIndexChanged);
			// 
			// cmbMemorySizePerUnit
			// 
			this.cmbMemorySizePerUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMemorySizePerUnit.FormattingEnabled = true;
			this.cmbMemorySizePerUnit.Location = new System.Drawing.Point(124, 18);
			this.cmbMemorySizePerUnit.Name = "cmbMemorySizePerUnit";
			this.cmbMemorySizePerUnit.Size = new System.Drawing.Size(65, 20);
			this.cmbMemorySizePerUnit.TabIndex = 0;
			this.cmbMemorySizePerUnit.SelectedIndexChanged += new System.EventHandler(this.cmbMemorySizePerUnit_SelectedIndexChanged);
			// 
			// lblMemorySizePerUnit
			// 
			this.lblMemorySizePerUnit.Location = new System.Drawing.Point(14, 21);
			this.lblMemorySizePerUnit.Name = "lblMemorySizePerUnit";
			this.lblMemorySizePerUnit.Size = new System.Drawing.Size(104, 17);
			this.lblMemorySizePerUnit.TabIndex = 16;
			this.lblMemorySizePerUnit.Text = "Size/Unit (Gbyte) :";
			// 
			// cmbNumofMemroyUnit
			// 
			this.cmbNumofMemroyUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNumofMemroyUnit.FormattingEnabled = true;
			this.cmbNumofMemroyUnit.Location = new System.Drawing.Point(124, 43);
			this.cmbNumofMemroyUnit.Name = "cmbNumofMemroyUnit";
			this.cmbNumofMemroyUnit.Size = new System.Drawing.Size(45, 20);
			this.cmbNumofMemroyUnit.TabIndex = 1;
			this.cmbNumofMemroyUnit.SelectedIndexChanged += new System.EventHandler(this.cmbNumofMemroyUnit_SelectedIndexChanged);
			// 
			// lblNumofMemroyUnit
			// 
			this.lblNumofMemroyUnit.Location = new System.Drawing.Point(14, 46);
			this.lblNumofMemroyUnit.Name = "lblNumofMemroyUnit";
			this.lblNumofMemroyUnit.Size = new System.Drawing.Size(76, 17);
			this.lblNumofMemroyUnit.TabIndex = 14;
			this.lblNumofMemroyUnit.Text = "Numof Unit :";
			// 
			// lblTotalMemorySize
			// 
			this.lblTotalMemorySize.Location = new System.Drawing.Point(14, 71);
			this.lblTotalMemorySize.Name = "lblTotalMemorySize";
			this.lblTotalMemorySize.Size = new System.Drawing.Size(104, 16);
			this.lblTotalMemorySize.TabIndex = 0;
			this.lblTotalMemorySize.Text = "Total Size (Gbyte) :";
			// 
			// grpBoxCPU
			// 
			this.grpBoxCPU.Controls.Add(this.chkBoxHT);
			this.grpBoxCPU.Controls.Add(this.cmbCPUNumofProcessor);
			this.grpBoxCPU.Controls.Add(this.lblCPUNumofProcessor);
			this.grpBoxCPU.Controls.Add(this.cmbCPUProcessorName);
			this.grpBoxCPU.Controls.Add(this.lblProcessorModelString);
			this.grpBoxCPU.Controls.Add(this.lblProcessorModel);
			this.grpBoxCPU.Controls.Add(this.lblCPUProcessorName);
			this.grpBoxCPU.Location = new System.Drawing.Point(12, 54);
			this.grpBoxCPU.Name = "grpBoxCPU";
			this.grpBoxCPU.Size = new System.Drawing.Size(455, 122);
			this.grpBoxCPU.TabIndex = 2;
			this.grpBoxCPU.TabStop = false;
			this.grpBoxCPU.Text = "CPU";
			// 
			// chkBoxHT
			// 
			this.chkBoxHT.AutoSize = true;
			this.chkBoxHT.Enabled = false;
			this.chkBoxHT.Location = new System.Drawing.Point(16, 96);
			this.chkBoxHT.Name = "chkBoxHT";
			this.chkBoxHT.Size = new System.Drawing.Size(156, 16);
			this.chkBoxHT.TabIndex = 6;
			this.chkBoxHT.Text = "Hyper-Threading (Enable)";
			this.chkBoxHT.UseVisualStyleBackColor = true;
			// 
			// cmbCPUNumofProcessor
			// 
			this.cmbCPUNumofProcessor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCPUNumofProcessor.FormattingEnabled = true;
			this.cmbCPUNumofProcessor.Location = new System.Drawing.Point(124, 66);
			this.cmbCPUNumofProcessor.Name = "cmbCPUNumofProcessor";
			this.cmbCPUNumofProcessor.Size = new System.Drawing.Size(45, 20);
			this.cmbCPUNumofProcessor.TabIndex = 5;
			this.cmbCPUNumofProcessor.SelectedIndexChanged += new System.EventHandler(this.cmbCPUNumofProcessor_SelectedIndexChanged);
			// 
			// lblCPUNumofProcessor
			// 
			this.lblCPUNumofProcessor.Location = new System.Drawing.Point(14, 68);
			this.lblCPUNumofProcessor.Name = "lblCPUNumofProcessor";
			this.lblCPUNumofProcessor.Size = new System.Drawing.Size(104, 17);
			this.lblCPUNumofProcessor.TabIndex = 4;
			this.lblCPUNumofProcessor.Text = "Numof Processor :";
			// 
			// cmbCPUProcessorName
			// 
			this.cmbCPUProcessorName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCPUProcessorName.FormattingEnabled = true;
			this.cmbCPUProcessorName.Location = new System.Drawing.Point(124, 17);
			this.cmbCPUProcessorName.Name = "cmbCPUProcessorName";
			this.cmbCPUProcessorName.Size = new System.Drawing.Size(301, 20);
			this.cmbCPUProcessorName.TabIndex = 1;
			this.cmbCPUProcessorName.SelectedIndexChanged += new System.EventHandler(this.cmbCPUProcessorName_SelectedIndexChanged);
			// 
			// lblProcessorModelString
			// 
			this.lblProcessorModelString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblProcessorModelString.Location = new System.Drawing.Point(124, 41);
			this.lblProcessorModelString.Name = "lblProcessorModelString";
			this.lblProcessorModelString.Size = new System.Drawing.Size(301, 20);
			this.lblProcessorModelString.TabIndex = 3;
			// 
			// lblProcessorModel
			// 
			this.lblProcessorModel.Location = new System.Drawing.Point(14, 43);
			this.lblProcessorModel.Name = "lblProcessorModel";
			this.lblProcessorModel.Size = new System.Drawing.Size(104, 20);
			this.lblProcessorModel.TabIndex = 2;
			this.lblProcessorModel.Text = "Processor Model : ";
			// 
			// lblCPUProcessorName
			// 
			this.lblCPUProcessorName.Location = new System.Drawing.Point(14, 20);
			this.lblCPUProcessorName.Name = "lblCPUProcessorName";
			this.lblCPUProcessorName.Size = new System.Drawing.Size(104, 17);
			this.lblCPUProcessorName.TabIndex = 0;
			this.lblCPUProcessorName.Text = "Processor Name :";
			// 
			// cmbDestBladeName
			// 
			this.cmbDestBladeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDestBladeName.FormattingEnabled = true;
			this.cmbDestBladeName.Location = new System.Drawing.Point(85, 24);
			this.cmbDestBladeName.Name = "cmbDestBladeName";
			this.cmbDestBladeName.Size = new System.Drawing.Size(352, 20);
			this.cmbDestBladeName.TabIndex = 1;
			this.cmbDestBladeName.SelectedIndexChanged += new System.EventHandler(this.cmbDestBladeName_SelectedIndexChanged);
			// 
			// lblDestBladeName
			// 
			this.lblDestBladeName.AutoSize = true;
			this.lblDestBladeName.Location = new System.Drawing.Point(10, 27);
			this.lblDestBladeName.Name = "lblDestBladeName";
			this.lblDestBladeName.Size = new System.Drawing.Size(69, 12);
			this.lblDestBladeName.TabIndex = 0;
			this.lblDestBladeName.Text = "Blade Type :";
			// 
			// grpBoxGroupMark
			// 
			this.grpBoxGroupMark.Controls.Add(this.groupBox1);
			this.grpBoxGroupMark.Controls.Add(this.chkBoxDiffGroupMark);
			this.grpBoxGroupMark.Controls.Add(this.chkBoxSameGroupMark);
			this.grpBoxGroupMark.Location = new System.Drawing.Point(12, 464);
			this.grpBoxGroupMark.Name = "grpBoxGroupMark";
			this.grpBoxGroupMark.Size = new System.Drawing.Size(387, 68);
			this.grpBoxGroupMark.TabIndex = 4;
			this.grpBoxGroupMark.TabStop = false;
			this.grpBoxGroupMark.Text = "Group Mark";
			this.grpBoxGroupMark.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(169, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(154, 85);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sizing Menu";
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Enabled = false;
			this.radioButton3.Location = new System.Drawing.Point(16, 61);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(94, 16);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "At the trouble";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Enabled = false;
			this.radioButton2.Location = new System.Drawing.Point(16, 40);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(115, 16);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Intelligence Sizing";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(16, 19);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(85, 16);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Initial Sizing";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// chkBoxDiffGroupMark
			// 
			this.chkBoxDiffGroupMark.AutoSize = true;
			this.chkBoxDiffGroupMark.Location = new System.Drawing.Point(28, 41);
			this.chkBoxDiffGroupMark.Name = "chkBoxDiffGroupMark";
			this.chkBoxDiffGroupMark.Size = new System.Drawing.Size(350, 16);
			this.chkBoxDiffGroupMark.TabIndex = 1;
			this.chkBoxDiffGroupMark.Text = "The server of a different group is arranged in a different blade. ";
			this.chkBoxDiffGroupMark.UseVisualStyleBackColor = true;
			// 
			// chkBoxSameGroupMark
			// 
			this.chkBoxSameGroupMark.AutoSize = true;
			this.chkBoxSameGroupMark.Checked = true;
			this.chkBoxSameGroupMark.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBoxSameGroupMark.Location = new System.Drawing.Point(28, 19);
			this.chkBoxSameGroupMark.Name = "chkBoxSameGroupMark";
			this.chkBoxSameGroupMark.Size = new System.Drawing.Size(338, 16);
			this.chkBoxSameGroupMark.TabIndex = 0;
			this.chkBoxSameGroupMark.Text = "The server of the same group is arranged in the same blade. ";
			this.chkBoxSameGroupMark.UseVisualStyleBackColor = true;
			// 
			// btnExecuteSizing
			// 
			this.btnExecuteSizing.Location = new System.Drawing.Point(5, 508);
			this.btnExecuteSizing.Name = "btnExecuteSizing";
			this.btnExecuteSizing.Size = new System.Drawing.Size(75, 23);
			this.btnExecuteSizing.TabIndex = 5;
			this.btnExecuteSizing.Text = "Execute";
			this.btnExecuteSizing.UseVisualStyleBackColor = true;
			this.btnExecuteSizing.Visible = false;
			this.btnExecuteSizing.Click += new System.EventHandler(this.btnExecuteSizing_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(86, 508);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(407, 464);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "OK";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FormInputSizingCondition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(489, 494);
			this.Controls.Add(this.grpBoxGroupMark);
			this.Controls.Add(this.grpBoxDestBlade);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExecuteSizing);
			this.Controls.Add(this.lblSizingActionName);
			this.Controls.Add(this.cmbSizingActionName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormInputSizingCondition";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sizing Conditions - Virtage Utility";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputSizingCondition_FormClosing);
			this.grpBoxDestBlade.ResumeLayout(false);
			this.grpBoxDestBlade.PerformLayout();
			this.grpBoxHBA.ResumeLayout(false);
			this.grpBoxHBA.PerformLayout();
			this.grpBoxNIC.ResumeLayout(false);
			this.grpBoxNIC.PerformLayout();
			this.grpBoxMemory.ResumeLayout(false);
			this.grpBoxCPU.ResumeLayout(false);
			this.grpBoxCPU.PerformLayout();
			this.grpBoxGroupMark.ResumeLayout(false);
			this.grpBoxGroupMark.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ComboBox cmbSizingActionName;
		private System.Windows.Forms.Label lblSizingActionName;
		private System.Windows.Forms.GroupBox grpBoxDestBlade;
		private System.Windows.Forms.ComboBox cmbDestBladeName;
		private System.Windows.Forms.Label lblDestBladeName;
		private System.Windows.Forms.GroupBox grpBoxCPU;
		private System.Windows.Forms.Label lblCPUProcessorName;
		private System.Windows.Forms.ComboBox cmbCPUNumofProcessor;
		private System.Windows.Forms.Label lblCPUNumofProcessor;
		private System.Windows.Forms.ComboBox cmbCPUProcessorName;
		private System.Windows.Forms.Label lblProcessorModel;
		private System.Windows.Forms.GroupBox grpBoxMemory;
		private System.Windows.Forms.ComboBox cmbMemorySizePerUnit;
		private System.Windows.Forms.Label lblMemorySizePerUnit;
		private System.Windows.Forms.ComboBox cmbNumofMemroyUnit;
		private System.Windows.Forms.Label lblNumofMemroyUnit;
		private System.Windows.Forms.Label lblTotalMemorySize;
		private System.Windows.Forms.GroupBox grpBoxGroupMark;
		private System.Windows.Forms.CheckBox chkBoxSameGroupMark;
		private System.Windows.Forms.CheckBox chkBoxDiffGroupMark;
		private System.Windows.Forms.Button btnExecuteSizing;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblProcessorModelString;
		private System.Windows.Forms.CheckBox chkBoxHT;
		private System.Windows.Forms.Label lblTotalMemorySizeString;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox grpBoxNIC;
		private System.Windows.Forms.ComboBox cmbNICType;
		private System.Windows.Forms.Label lblNICType;
		private System.Windows.Forms.Label lblNumofNICPort;
		private System.Windows.Forms.ComboBox cmbNumofNICPort;
		private System.Windows.Forms.GroupBox grpBoxHBA;
		private System.Windows.Forms.ComboBox cmbHBAType;
		private System.Windows.Forms.Label lblHBAType;
		private System.Windows.Forms.ComboBox cmbNumofHBAPort;
		private System.Windows.Forms.Label lblNumofHBAPort;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button btnDestBladeHBADetail;
		private System.Windows.Forms.Button btnDestBladeNICDetail;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
	}
}
