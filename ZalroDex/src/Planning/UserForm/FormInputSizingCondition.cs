/*
 * A dialog that collects sizing conditions for a destination blade: blade type, CPU model and
 * count, memory size per unit and unit count, NIC, HBA and hyper-threading. Choices cascade
 * through the SelectedIndexChanged handlers. Picking a blade fills the CPU name, memory size and
 * CPU count lists from lstBladeInfo. Picking a CPU count fills the memory unit counts, and picking
 * a CPU name sets the family label and whether HT can be ticked. The OK, Execute, Cancel and X
 * paths hide the form instead of closing it, so the instance and InputSzgConditon stay readable
 * afterwards, for example through GetSizingCondition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex;
using ZalroDex.Planning.Function;
using ZalroDex.Common;

namespace ZalroDex.Planning.UserForm
{
	public partial class FormInputSizingCondition : Form
	{
		/// <summary>
		/// Holds the caller's list by reference. Item order here matches cmbDestBladeName, and each
		/// blade's Cpulst order matches cmbCPUProcessorName, because the handlers fill the combos
		/// in list order.
		/// </summary>
		private List<DestinationBladeInfo> lstBladeInfo;

		//ダイアログボックス用
		public SizingCondition InputSzgConditon = new SizingCondition();

		// ========================================
		// Input       : szgCndBuff 
		public FormInputSizingCondition(SizingCondition szgCndBuff,List<DestinationBladeInfo> BladeInfoList)
		{
			// Must run first, because the controls InitControls3 clears and fills are created
			// here.
			InitializeComponent();
			// Leaves the NIC and HBA combos with their designer items, which the empty-field
			// fallback in GetSizingCondition reads by index 0.
			InitControls3(szgCndBuff,BladeInfoList);
		}
		private void InitControls3(SizingCondition szgCndBuff,List<DestinationBladeInfo> BladeInfoList)
		{
			this.cmbSizingActionName.Items.Clear();
			this.cmbDestBladeName.Items.Clear();
			this.cmbCPUProcessorName.Items.Clear();
			this.cmbCPUNumofProcessor.Items.Clear();
			this.cmbMemorySizePerUnit.Items.Clear();
			this.cmbNumofMemroyUnit.Items.Clear();
			this.lblProcessorModelString.Text = "";
			this.Text = "Sizing Conditions - Virtage Navigator";

			cmbSizingActionName.Visible=false;

			//DestinationBladeInfo一覧
			this.lstBladeInfo = BladeInfoList;
			foreach(DestinationBladeInfo baldeInfo in lstBladeInfo)
			{
				this.cmbDestBladeName.Items.Add(baldeInfo.BladeName);
			}

			// Both names must be non-empty to restore a condition. A fresh SizingCondition whose
			// names are "" leaves every dependent combo blank.
			if(szgCndBuff.SizingActionName!="" && szgCndBuff.DestinationBladeName!="")
			{
				// Goes through the SizingCondition overload. Setting the blade text first lets the
				// blade handler fill the CPU and memory lists before their values are assigned.
				LoadSizingConditon(szgCndBuff);

			}

		}

		/// <summary>
		/// BladeInfo一覧よりBlade名称が一致するBladeのインデックスを返却する（無い場合は-1）
		/// </summary>
		private int SearchBladeInfoByBladeName(string BladeName)
		{
			// Linear scan with culture-sensitive CompareTo. The first matching blade wins, and -1
			// means no match, which callers treat as "leave lists empty".
			for(int i=0; i<this.lstBladeInfo.Count; ++i)
			{
				if (BladeName.CompareTo(this.lstBladeInfo[i].BladeName) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		//価格・性能見積ボタン:イベントハンドラ
		private void btnExecuteSizing_Click(object sender, EventArgs e)
		{
			// Checks run in screen order and stop at the first empty field. The warning names that
			// field's label and uses the button caption as its title.
			if(this.cmbSizingActionName.Text == "")
			{
				//入力必須チェック（Sizing対象名）
				MessageBox.Show("Input " + this.lblSizingActionName.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.cmbDestBladeName.Text == "")
			{
				//入力必須チェック（Blade名称）
				MessageBox.Show("Input " + this.lblDestBladeName.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.cmbCPUProcessorName.Text == "")
			{
				//入力必須チェック（CPU名称）
				MessageBox.Show("Input " + this.lblCPUProcessorName.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.cmbCPUNumofProcessor.Text == "")
			{
				//入力必須チェック（CPU個数）
				MessageBox.Show("Input " + this.lblCPUNumofProcessor.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.cmbMemorySizePerUnit.Text == "")
			{
				//入力必須チェック（Memory名称）
				MessageBox.Show("Input " + this.lblMemorySizePerUnit.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.cmbNumofMemroyUnit.Text == "")
			{
				//入力必須チェック（Memory個数）
				MessageBox.Show("Input " + this.lblNumofMemroyUnit.Text + " !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//ダイアログボックスからFormCreateSizingにsizingactionnameを渡す
			InputSzgConditon.SizingActionName = this.cmbSizingActionName.Text;
			InputSzgConditon.DestinationBladeName = this.cmbDestBladeName.Text;
			InputSzgConditon.CPUName = this.cmbCPUProcessorName.Text;
			// These items were added as Int16 values by the cascade handlers, so ToString gives
			// digits that parse back. A non-empty Text on a DropDownList combo means an item is
			// selected.
			InputSzgConditon.NumofCPU = short.Parse(this.cmbCPUNumofProcessor.SelectedItem.ToString());
			InputSzgConditon.MemorySizePerUnit = short.Parse(this.cmbMemorySizePerUnit.SelectedItem.ToString());
			InputSzgConditon.NumofMemoryUnit = short.Parse(this.cmbNumofMemroyUnit.SelectedItem.ToString());
			InputSzgConditon.FlgSmGrpSmBd = this.chkBoxSameGroupMark.Checked;
			InputSzgConditon.FlgDfGrpDfBd = this.chkBoxDiffGroupMark.Checked;

			// A box that is ticked but disabled (the chosen CPU has ThreadCnt of 1 or less) still
			// yields false.
			if (this.chkBoxHT.Enabled)
			{
				InputSzgConditon.EnableHT = this.chkBoxHT.Checked;	//HyperThreading実施フラグ
			} else
			{
				InputSzgConditon.EnableHT = false;	//HyperThreading実施フラグ
			}

			// Hiding keeps the instance alive so the caller can read InputSzgConditon afterwards.
			this.Hide();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only the action name is cleared, as the cancel signal. Every other field keeps
			// whatever an earlier Execute wrote.
			InputSzgConditon.SizingActionName = "";
			this.Hide();
		}

		private void cmbDestBladeName_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cmbDestBladeName = (ComboBox)sender;
			string strDestBladeName = cmbDestBladeName.Text;

			//選択変更時、後続の項目をクリアする
			this.cmbCPUProcessorName.Items.Clear();
			this.cmbCPUNumofProcessor.Items.Clear();
			this.cmbMemorySizePerUnit.Items.Clear();
			this.cmbNumofMemroyUnit.Items.Clear();
			this.lblProcessorModelString.Text = "";

			// If no blade matches, index is -1 and the lists stay empty.
			int bladeIndex = this.SearchBladeInfoByBladeName(strDestBladeName);

			if(bladeIndex >= 0)
			{
				//CPU一覧更新
				foreach(CpuInfo cpuInfo in this.lstBladeInfo[bladeIndex].Cpulst)
				{
					this.cmbCPUProcessorName.Items.Add(cpuInfo.CPUName);
				}
				//メモリ　Size/Unit　一覧更新
				foreach(Int16 size in this.lstBladeInfo[bladeIndex].MemorySizePerUnit)
				{
					this.cmbMemorySizePerUnit.Items.Add(size);
				}
				//CPU個数一覧更新
				for (int j = 0; j < this.lstBladeInfo[bladeIndex].CpuMemlst.Count; j++ )
				{
					// Each CpuMemlst entry adds one CPU count. The memory unit counts for that
					// entry are listed later by cmbCPUNumofProcessor_SelectedIndexChanged.
					this.cmbCPUNumofProcessor.Items.Add(this.lstBladeInfo[bladeIndex].CpuMemlst[j].NumofCPU);
				}
			}
			// The lists were just cleared, so no size or count is selected and this blanks the
			// total.
			SetTotalMemorySize();
		}

		private void cmbCPUNumofProcessor_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cmbCPUNumofProcessor = (ComboBox)sender;
			string strDestBladeName = cmbDestBladeName.Text;

			//選択変更時、メモリ個数一覧を更新する
			this.cmbNumofMemroyUnit.Items.Clear();
			// SelectedIndex is -1 after the lists are cleared or with nothing picked. The unit
			// list is then left empty.
			if (cmbCPUNumofProcessor.SelectedIndex == -1)
			{
				return;
			}
			// Example: if CpuMemlst holds entries for 1 and 2 CPUs, choosing "2" lists the unit
			// counts of the first entry whose NumofCPU is 2; the break stops at that entry.
			Int16 strCpuNum = Int16.Parse(cmbCPUNumofProcessor.SelectedItem.ToString());
			int bladeIndex = this.SearchBladeInfoByBladeName(strDestBladeName);
			if(bladeIndex < 0)
			{
				return;
			}

			//メモリ個数一覧更新
			for (int j = 0; j < this.lstBladeInfo[bladeIndex].CpuMemlst.Count; j++)
			{
				if (this.lstBladeInfo[bladeIndex].CpuMemlst[j].NumofCPU == strCpuNum)
				{
					foreach (Int16 numofUnit in this.lstBladeInfo[bladeIndex].CpuMemlst[j].NumofMemoryUnit)
					{
						this.cmbNumofMemroyUnit.Items.Add(numofUnit);
					}
					break;
				}
			}
			// The unit list was refilled with nothing selected, so the total is blanked until a
			// count is chosen.
			SetTotalMemorySize();
		}

		private void cmbCPUProcessorName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ComboBoxかどうかをチェックして、ComboBoxでない場合は処理を中止
			ComboBox cmbSender = sender as ComboBox;
			if (cmbSender == null) return;

			int bladeIndex = this.SearchBladeInfoByBladeName(this.cmbDestBladeName.Text);
			if (bladeIndex < 0)
			{
				return;
			}

			// 選択したindexからCPU Familyを求める
			int selIndex = ((ComboBox)sender).SelectedIndex;
			string cpuFam;
			if (selIndex >= 0)
			{
				// Indexing Cpulst by the combo's SelectedIndex relies on the blade handler having
				// added CPU names in Cpulst order.
				cpuFam = this.lstBladeInfo[bladeIndex].Cpulst[selIndex].CPUFamName;
			}
			else
			{
				cpuFam = "";
			}
			this.lblProcessorModelString.Text = cpuFam;

			// HT can be ticked only for a CPU whose ThreadCnt exceeds 1. A disabled box is read as
			// HT off by btnExecuteSizing_Click and GetSizingCondition.
			if (selIndex >= 0 && lstBladeInfo[bladeIndex].Cpulst[selIndex].ThreadCnt >1)
			{
				this.chkBoxHT.Enabled = true;
			}
			else
			{
				this.chkBoxHT.Enabled = false;
			}

		}

		/// <summary>
		/// The designer also wires the hidden comboBox1 to this handler.
		/// </summary>
		private void cmbMemorySizePerUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Size/Unit選択時、合計メモリサイズを表示する
			SetTotalMemorySize();
		}

		/// <summary>
		/// The designer also wires the NIC and HBA port combos here. They do not enter the total
		/// but still trigger a recompute.
		/// </summary>
		private void cmbNumofMemroyUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			//個数選択時、合計メモリサイズを表示する
			SetTotalMemorySize();
		}

		private void SetTotalMemorySize()
		{

			try
			{
				// The label is blanked first, so an early return or a parse failure leaves it
				// empty rather than stale.
				this.lblTotalMemorySizeString.Text = "";
				if (this.cmbMemorySizePerUnit.SelectedIndex < 0)
				{
					return;
				}
				if (this.cmbNumofMemroyUnit.SelectedIndex < 0)
				{
					return;
				}

				double sizePerUnit = Double.Parse(this.cmbMemorySizePerUnit.SelectedItem.ToString());
				double numofUnit = Double.Parse(this.cmbNumofMemroyUnit.SelectedItem.ToString());
				// Example: a size per unit of 8 and 4 units gives 8 × 4 = 32.
				double totalSize = sizePerUnit * numofUnit;
				this.lblTotalMemorySizeString.Text = totalSize.ToString();
			}
			catch
			{
				this.lblTotalMemorySizeString.Text = "";
			}
		}

		private void cmbSizingActionName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ComboBoxかどうかをチェックして、ComboBoxでない場合は処理を中止
			ComboBox cmbSender = sender as ComboBox;
			if (cmbSender == null) return;

			// The exact type is compared, so only an owner that is FormMain itself, not a
			// subclass, loads saved results.
			if (cmbSender.SelectedIndex >= 0 && this.Owner.GetType() == typeof(FormMain))
			{
				FormMain f = (FormMain)this.Owner;
				DataSet ds = new DataSet();

				ZalroDex.Common.VirtResult result = f.VirtFunc.LoadSizingResult(cmbSender.Text, out ds);
				if (result == ZalroDex.Common.VirtResult.SUCCESS)
				{
					DataTable dt = ds.Tables["DtSzCondCom"];
					// Only the first row of the "DtSzCondCom" table is used.
					DataRow dr = dt.Rows[0];
					//Sizingパラメタ読込　コンボボックスをDB情報で初期化、テキストボックスにDBの値を設定する
					LoadSizingConditon(dr);
				}
			}
		}

		/// <summary>
		/// (Sizingパラメタ読込)
		/// </summary>
		public void LoadSizingConditon(DataRow dataRow)
		{
			// The blade is set first so its handler fills the dependent lists before the CPU and
			// memory values are written into them.
			this.cmbDestBladeName.Text = dataRow["DesSrvName"].ToString();

			this.cmbCPUProcessorName.Text = dataRow["CpuName"].ToString();
			// The family label is found by CPU name rather than by list index. It stays blank when
			// the blade or CPU name does not match.
			this.lblProcessorModelString.Text = "";//FAM3_CODE
			//--------CPU Model Code取得　START
			int bldIdx = this.SearchBladeInfoByBladeName(this.cmbDestBladeName.Text);
			if (bldIdx >= 0)
			{
				//CPU Famおよびmodel設定
				foreach (CpuInfo ci in this.lstBladeInfo[bldIdx].Cpulst)
				{
					if (ci.CPUName == this.cmbCPUProcessorName.Text)
					{
						
						this.lblProcessorModelString.Text = ci.CPUFamName;//--------CPU Model Code取得　print
						break;					
					}
				}

			}
			//--------CPU Model Code取得　END

			this.cmbCPUNumofProcessor.Text = dataRow["CpuSockNum"].ToString();

			this.cmbMemorySizePerUnit.Text = dataRow["MemUnitGb"].ToString();
			// Must follow the CPU count assignment, because selecting the count is what fills this
			// unit list.
			this.cmbNumofMemroyUnit.Text = dataRow["MemUnitCnt"].ToString();
			// bool.Parse accepts only "true" or "false" text (any case). Other column text throws
			// FormatException.
			this.chkBoxSameGroupMark.Checked = bool.Parse(dataRow["FlgSmGrpSmBd"].ToString());
			this.chkBoxDiffGroupMark.Checked = bool.Parse(dataRow["FlgDfGrpDfBd"].ToString());
			// A saved HT tick is restored even when the box is disabled. It only counts once the
			// chosen CPU enables the box.
			this.chkBoxHT.Checked = bool.Parse(dataRow["EnableHT"].ToString());
			// The NIC and HBA type combos are editable, so any saved text is shown even if it is
			// not one of the items.
			this.cmbNICType.Text = dataRow["NicName"].ToString();
			this.cmbNumofNICPort.Text = dataRow["NicNum"].ToString();
			this.cmbHBAType.Text = dataRow["HbaName"].ToString();
			this.cmbNumofHBAPort.Text = dataRow["HbaNum"].ToString();

		}

		/// <summary>
		/// (Sizingパラメタ更新)
		/// </summary>
		public void LoadSizingConditon(SizingCondition SzgCndBuff)
		{
			// The label is hidden in the designer, but btnExecuteSizing_Click still quotes its
			// text in the missing-field warning.
			this.lblSizingActionName.Text = "Sizing Action Name : " + SzgCndBuff.SizingActionName;
			// Same order as the DataRow overload: the blade first, so the CPU and memory lists
			// exist before their values are set.
			this.cmbDestBladeName.Text = SzgCndBuff.DestinationBladeName;

			this.cmbCPUProcessorName.Text = SzgCndBuff.CPUName;

			this.lblProcessorModelString.Text = "";//FAM3_CODE
			//--------CPU Model Code取得　START
			int bldIdx = this.SearchBladeInfoByBladeName(this.cmbDestBladeName.Text);
			if (bldIdx >= 0)
			{
				//CPU Famおよびmodel設定
				foreach (CpuInfo ci in this.lstBladeInfo[bldIdx].Cpulst)
				{
					if (ci.CPUName == this.cmbCPUProcessorName.Text)
					{
						this.lblProcessorModelString.Text = ci.CPUFamName;//--------CPU Model Code取得　print
						break;					
					}
				}

			}
			//--------CPU Model Code取得　END

			this.cmbCPUNumofProcessor.Text = SzgCndBuff.NumofCPU.ToString();

			this.cmbMemorySizePerUnit.Text = SzgCndBuff.MemorySizePerUnit.ToString();
			this.cmbNumofMemroyUnit.Text = SzgCndBuff.NumofMemoryUnit.ToString();
			this.chkBoxSameGroupMark.Checked = SzgCndBuff.FlgSmGrpSmBd;
			this.chkBoxDiffGroupMark.Checked = SzgCndBuff.FlgDfGrpDfBd;
			this.chkBoxHT.Checked = SzgCndBuff.EnableHT;

			this.cmbNICType.Text = SzgCndBuff.NICName;
			this.cmbNumofNICPort.Text = SzgCndBuff.NumofNIC.ToString();
			this.cmbHBAType.Text = SzgCndBuff.HBAName;
			this.cmbNumofHBAPort.Text = SzgCndBuff.NumofHBA.ToString();

		}

        /// <summary>
        /// (Sizingパラメタ取得)
        /// </summary>
		public VirtResult GetSizingCondition(ref SizingCondition szgCdt)
        {
			// Assigned before validation, so the caller holds the same InputSzgConditon object
			// even when INVALID_PARAM is returned. On that path, fields keep their previous values.
			szgCdt = InputSzgConditon;
			// Unlike btnExecuteSizing_Click, this path shows no message and does not require a
			// sizing action name.
			if (this.cmbDestBladeName.Text == "")
			{
				//入力必須チェック（Blade名称）
				return VirtResult.INVALID_PARAM;
			}
			if (this.cmbCPUProcessorName.Text == "")
			{
				//入力必須チェック（CPU名称）
				return VirtResult.INVALID_PARAM;
			}
			if (this.cmbCPUNumofProcessor.Text == "")
			{
				//入力必須チェック（CPU個数）
				return VirtResult.INVALID_PARAM;
			}
			if (this.cmbMemorySizePerUnit.Text == "")
			{
				//入力必須チェック（Memory名称）
				return VirtResult.INVALID_PARAM;
			}
			if (this.cmbNumofMemroyUnit.Text == "")
			{
				//入力必須チェック（Memory個数）
				return VirtResult.INVALID_PARAM;
			}

			// Empty NIC and HBA entries fall back to the first designer item, "Draviria 1Gb
			// 2Ports", "４Gb" and 1 port. This write also puts the value back into the visible
			// combo.
			if (this.cmbNICType.Text == "")
			{
				cmbNICType.Text = cmbNICType.Items[0].ToString();
			}
			if (this.cmbNumofNICPort.Text == "")
			{
				// The port combos are DropDownList, so this text selects the matching item and
				// raises its SelectedIndexChanged, which recomputes the memory total.
				cmbNumofNICPort.Text = cmbNumofNICPort.Items[0].ToString();
			}
			if (this.cmbHBAType.Text == "")
			{
				cmbHBAType.Text = cmbHBAType.Items[0].ToString();
			}
			if (this.cmbNumofHBAPort.Text == "")
			{
				cmbNumofHBAPort.Text = cmbNumofHBAPort.Items[0].ToString();
			}

			//ダイアログボックスからFormCreateSizingにsizingactionnameを渡す
			InputSzgConditon.SizingActionName = this.cmbSizingActionName.Text;
			InputSzgConditon.DestinationBladeName = this.cmbDestBladeName.Text;
			InputSzgConditon.CPUName = this.cmbCPUProcessorName.Text;
			// The memory and CPU fields are read from SelectedItem after the Text checks. NIC and
			// HBA values are read from Text, so the fallbacks above take effect.
			InputSzgConditon.NumofCPU = Int16.Parse(this.cmbCPUNumofProcessor.SelectedItem.ToString());
			InputSzgConditon.MemorySizePerUnit = Int16.Parse(this.cmbMemorySizePerUnit.SelectedItem.ToString());
			InputSzgConditon.NumofMemoryUnit = Int16.Parse(this.cmbNumofMemroyUnit.SelectedItem.ToString());

			InputSzgConditon.NICName = this.cmbNICType.Text;
			// The port lists hold "1" to "8", so int.Parse gets digits unless an unlisted value
			// was loaded.
			InputSzgConditon.NumofNIC = int.Parse(this.cmbNumofNICPort.Text.ToString());
			InputSzgConditon.HBAName = this.cmbHBAType.Text;
			InputSzgConditon.NumofHBA = int.Parse(this.cmbNumofHBAPort.Text.ToString());
			//値は見ずに固定値
			InputSzgConditon.FlgSmGrpSmBd = true;
			// btnExecuteSizing_Click copies the checkbox states instead. This path ignores them,
			// and the group-mark box is hidden in the designer.
			InputSzgConditon.FlgDfGrpDfBd = false;

			// Same rule as Execute: HT counts only while the box is enabled for the chosen CPU.
			if (this.chkBoxHT.Enabled)
			{
				InputSzgConditon.EnableHT = this.chkBoxHT.Checked;	//HyperThreadingチェックボックスおよびCPUファミリ判断で実施フラグを決定する
			} else
			{																		
				InputSzgConditon.EnableHT = false;										//return dummy
			}

			szgCdt = InputSzgConditon;

			return VirtResult.SUCCESS;

        }

		/// <summary>
		/// Only a user-initiated close is turned into a hide. Other close reasons, such as an owner
		/// or application shutdown, close the form normally.
		/// </summary>
		private void FormInputSizingCondition_FormClosing(object sender, FormClosingEventArgs e)
		{
			//× 閉じるボタンをクリック
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		//OKボタンClickイベント
		private void btnClose_Click(object sender, EventArgs e)
		{
			// OK neither validates nor writes InputSzgConditon. Values are gathered only when
			// GetSizingCondition is called.
			this.Hide();
		}


	}
}
