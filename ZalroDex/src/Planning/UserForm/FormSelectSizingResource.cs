/*
 * Edits the sizing condition: check boxes pick which of CPU, memory, NIC and HBA are sizing
 * targets, and each target has a numeric box and a track bar that are kept in step and both run
 * from 0 to 200. The constructor builds the controls, then fills them from a SizingCondition when
 * that condition names both an action and a destination blade. GetSizingResource later copies the
 * screen state back into a caller's condition by reference. A user close only hides the form, so
 * one instance and its entered values persist between showings. Each numeric change also recolours
 * its box by threshold band.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Planning.Function;

namespace ZalroDex.Planning.UserForm
{
	/// <summary>
	/// サイジング条件一覧選択画面
	/// </summary>
	public partial class FormSelectSizingResource : System.Windows.Forms.Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="szgCndBuff">サイジング条件</param>
		public FormSelectSizingResource(SizingCondition szgCndBuff)
		{
			// InitializeComponent must run first because InitControls writes into the controls it
			// creates; the title set there replaces the designer's title.
			InitializeComponent();
			// If either name is empty, the designer defaults stay in place: every resource checked
			// and every threshold at 100.
			InitControls(szgCndBuff);

		}

		/// <summary>
		/// 画面初期化
		/// </summary>
		private void InitControls(SizingCondition szgCndBuff)
		{

			//画面タイトル変更
			this.Text = "Sizing Resource - Virtage Navigator";

			//サイジング条件が取得できている場合…反映
			if (szgCndBuff.SizingActionName != "" && szgCndBuff.DestinationBladeName != "")
			{
				//サイジング条件反映
				LoadSizingResource(szgCndBuff);
			}
	}


		//------イベントハンドラ------
		/// <summary>
		/// フォームクローズ抑止
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormSelectSizingResource_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user, such as the title-bar button, is cancelled and
			// turned into Hide. Other reasons, such as application exit, let the form close
			// normally.
			CloseReason cr = e.CloseReason;

			//UserClosingだったら
			if (cr == CloseReason.UserClosing)
			{
				//抑止
				e.Cancel = true;

				//Hide
				this.Hide();
			}

			return;
		}


		/// <summary>
		/// OKボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			//ウィンドウ非表示にする
			this.Hide();
		}


		/// <summary>
		/// サイジング条件　→　画面反映
		/// </summary>
		public void LoadSizingResource(SizingCondition SzgCndBuff)
		{

			//CPU
			chkTgtRsrcCPU.Checked = SzgCndBuff.IsTrgtCPU;
			//Memory
			chkTgtRsrcMemory.Checked = SzgCndBuff.IsTrgtMemory;
			//NIC
			chkTgtRsrcNIC.Checked = SzgCndBuff.IsTrgtNIC;
			//HBA
			chkTgtRsrcHBA.Checked = SzgCndBuff.IsTrgtHBA;


			//CPU閾値
			numudCPUThreshold.Value = SzgCndBuff.ThrshldUsgCPU;
			//メモリ閾値
			numudMemoryThreshold.Value = SzgCndBuff.ThrshldUsgMemory;
			//NIC閾値
			numudNICThreshold.Value = SzgCndBuff.ThrshldUsgNIC;
			//HBA閾値
			numudHBAThreshold.Value = SzgCndBuff.ThrshldUsgHBA;
		}


		/// <summary>
		/// サイジングリソースチェック：CPUチェックボックス切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTgtRsrcCPU_CheckedChanged(object sender, EventArgs e)
		{
			//チェック状態取得
			bool IsCheck = this.chkTgtRsrcCPU.Checked;

			//サイジング条件編集項目のEnabled切り替え
			numudCPUThreshold.Enabled = IsCheck;
			// The slider and labels follow the check box along with the numeric box. The threshold
			// value itself is kept, so unchecking and rechecking restores it.
			trackBarCPUThreshold.Enabled = IsCheck;
			lblTgtRsrcCPUTh1.Enabled = IsCheck;
			lblTgtRsrcCPUTh1_2.Enabled = IsCheck;

			//サイジング条件　このCheckBoxのチェックには影響なし
			return;
		}


		/// <summary>
		/// サイジングリソースチェック：Memoryチェックボックス切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTgtRsrcMemory_CheckedChanged(object sender, EventArgs e)
		{
			//チェック状態取得
			bool IsCheck = this.chkTgtRsrcMemory.Checked;

			//サイジング条件編集項目のEnabled切り替え
			numudMemoryThreshold.Enabled = IsCheck;
			trackBarMemoryThreshold.Enabled = IsCheck;
			lblTgtRsrcMemoryTh1.Enabled = IsCheck;
			lblTgtRsrcMemoryTh1_2.Enabled = IsCheck;

			//サイジング条件　このCheckBoxのチェックには影響なし
			return;
		}


		/// <summary>
		/// サイジングリソースチェック：NICチェックボックス切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTgtRsrcNIC_CheckedChanged(object sender, EventArgs e)
		{
			//チェック状態取得
			bool IsCheck = this.chkTgtRsrcNIC.Checked;

			//サイジング条件編集項目のEnabled切り替え
			numudNICThreshold.Enabled = IsCheck;
			trackBarNICThreshold.Enabled = IsCheck;
			// The combo box and port label are created hidden, so toggling them has no visible
			// effect while they stay hidden.
			cmbNICThreshold.Enabled = IsCheck;
			lblTgtRsrcNICTh1.Enabled = IsCheck;
			lblTgtRsrcNICTh1_2.Enabled = IsCheck;
			lblTgtRsrcNICTh2.Enabled = IsCheck;


			//サイジング条件　このCheckBoxのチェックには影響なし
			return;
		}


		/// <summary>
		/// サイジングリソースチェック：HBAチェックボックス切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTgtRsrcHBA_CheckedChanged(object sender, EventArgs e)
		{
			//チェック状態取得
			bool IsCheck = this.chkTgtRsrcHBA.Checked;

			//サイジング条件編集項目のEnabled切り替え
			numudHBAThreshold.Enabled = IsCheck;
			// Mirrors the NIC handler for the HBA controls, including the hidden combo box and
			// port label.
			trackBarHBAThreshold.Enabled = IsCheck;
			cmbHBAThreshold.Enabled = IsCheck;
			lblTgtRsrcHBATh1.Enabled = IsCheck;
			lblTgtRsrcHBATh1_2.Enabled = IsCheck;
			lblTgtRsrcHBATh2.Enabled = IsCheck;

			//サイジング条件　このCheckBoxのチェックには影響なし
			return;
		}


		/// <summary>
		/// Pushes a numeric change to the CPU slider and recolours the box. Setting TrackBar.Value
		/// in code does not raise Scroll, so this cannot loop back. Both controls share the 0 to
		/// 200 range, so any value the box accepts fits the slider.
		/// </summary>
		private void numudCPUThreshold_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown obj = sender as NumericUpDown;

			// Guards against the handler being attached to a control that is not a NumericUpDown.
			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (obj.Value != this.trackBarCPUThreshold.Value)
			{
				//スライドバー同期
				this.trackBarCPUThreshold.Value = int.Parse(obj.Value.ToString());
			}

			//閾値により色を変更
			Color backColor = GetColorbyThreshold((int)obj.Value);
			obj.BackColor = backColor;

			return;
		}
		/// <summary>
		/// Same pattern as the CPU handler, synchronising against the memory slider.
		/// </summary>
		private void numudMemoryThreshold_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown obj = sender as NumericUpDown;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (obj.Value != this.trackBarMemoryThreshold.Value)
			{
				//スライドバー同期
				this.trackBarMemoryThreshold.Value = int.Parse(obj.Value.ToString());
			}

			//閾値により色を変更
			Color backColor = GetColorbyThreshold((int)obj.Value);
			obj.BackColor = backColor;


			return;
		}
		/// <summary>
		/// Same pattern as the CPU handler, synchronising against the NIC slider.
		/// </summary>
		private void numudNICThreshold_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown obj = sender as NumericUpDown;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (obj.Value != this.trackBarNICThreshold.Value)
			{
				//スライドバー同期
				this.trackBarNICThreshold.Value = int.Parse(obj.Value.ToString());
			}

			//閾値により色を変更
			Color backColor = GetColorbyThreshold((int)obj.Value);
			obj.BackColor = backColor;


			return;
		}
		/// <summary>
		/// Same pattern as the CPU handler, synchronising against the HBA slider.
		/// </summary>
		private void numudHBAThreshold_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown obj = sender as NumericUpDown;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (obj.Value != this.trackBarHBAThreshold.Value)
			{
				//スライドバー同期
				this.trackBarHBAThreshold.Value = int.Parse(obj.Value.ToString());
			}

			//閾値により色を変更
			Color backColor = GetColorbyThreshold((int)obj.Value);
			obj.BackColor = backColor;


			return;
		}



		/// <summary>
		/// Scroll fires on user moves of the slider. Writing the numeric box raises its
		/// ValueChanged, which recolours the box and then skips the slider write because the two
		/// values already match.
		/// </summary>
		private void trackBarCPUThreshold_Scroll(object sender, EventArgs e)
		{
			TrackBar obj = sender as TrackBar;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (this.numudCPUThreshold.Value != obj.Value)
			{
				//数値反映
				this.numudCPUThreshold.Value = obj.Value;
			}

			return;
		}

		private void trackBarMemoryThreshold_Scroll(object sender, EventArgs e)
		{
			TrackBar obj = sender as TrackBar;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (this.numudMemoryThreshold.Value != obj.Value)
			{
				//数値反映
				this.numudMemoryThreshold.Value = obj.Value;
			}

			return;
		}

		/// <summary>
		/// The same two-way link as for CPU, for the NIC pair.
		/// </summary>
		private void trackBarNICThreshold_Scroll(object sender, EventArgs e)
		{
			TrackBar obj = sender as TrackBar;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (this.numudNICThreshold.Value != obj.Value)
			{
				//数値反映
				this.numudNICThreshold.Value = obj.Value;
			}

			return;
		}

		/// <summary>
		/// The same two-way link as for CPU, for the HBA pair.
		/// </summary>
		private void trackBarHBAThreshold_Scroll(object sender, EventArgs e)
		{
			TrackBar obj = sender as TrackBar;

			if (obj == null)
			{
				return;
			}

			//数値が異なるならば
			if (this.numudHBAThreshold.Value != obj.Value)
			{
				//数値反映
				this.numudHBAThreshold.Value = obj.Value;
			}

			return;
		}



		/// <summary>
		/// 閾値色取得
		/// 50%未満・・・緑(R:192,G:255,B:192)，50～100%・・・緑(R:128,G:255,B:128)，100～120%・・・黄(R:255,G:255,B:128)，120～150%・・・赤(R:255,G:192,B:192)，150%より大きい・・・赤(R:255,G:0,B:0)
		/// </summary>
		/// <param name="iTh"></param>
		/// <returns></returns>
		private Color GetColorbyThreshold(int iTh)
		{
			Color retColor = new Color();

			byte R = 255;
			byte G = 255;
			byte B = 255;

			//条件で振り分け
			if (iTh < 50)
			{
				// Band boundaries: below 50 is light green, and 50 to 100 inclusive is green. For
				// example, 100 gives (128,255,128), the back colour the designer sets for the
				// initial value of 100.
				R = 192;
				G = 255;
				B = 192;
			}
			else if (50 <= iTh && iTh <= 100)
			{
				R = 128;
				G = 255;
				B = 128;
			}
			else if (100 < iTh && iTh <= 120)
			{
				// 101 to 120 gives yellow; for example, 110 lands here as (255,255,128).
				R = 255;
				G = 255;
				B = 128;
			}
			else if (120 < iTh && iTh <= 150)
			{
				// 121 to 150 gives light red, and anything above 150 gives pure red. For example,
				// 200, the maximum, gives (255,0,0).
				R = 255;
				G = 192;
				B = 192;
			}
			else if (150 < iTh)
			{
				R = 255;
				G = 0;
				B = 0;
			}

			// The three-argument FromArgb produces a fully opaque colour.
			retColor = Color.FromArgb(R, G, B);

			return retColor;
		}


		/// <summary>
		/// 画面での入力項目から閾値を取得
		/// </summary>
		/// <returns></returns>
		public VirtResult GetSizingResource(ref SizingCondition szgCdt)
		{

			//CPU
			szgCdt.IsTrgtCPU = this.chkTgtRsrcCPU.Checked;
			//Memory
			szgCdt.IsTrgtMemory = this.chkTgtRsrcMemory.Checked;
			//NIC
			szgCdt.IsTrgtNIC = this.chkTgtRsrcNIC.Checked;
			//HBA
			szgCdt.IsTrgtHBA = this.chkTgtRsrcHBA.Checked;

			//CPU
			szgCdt.ThrshldUsgCPU = int.Parse(this.numudCPUThreshold.Value.ToString());
			//Memory
			szgCdt.ThrshldUsgMemory = int.Parse(this.numudMemoryThreshold.Value.ToString());
			//NIC
			szgCdt.ThrshldUsgNIC = int.Parse(this.numudNICThreshold.Value.ToString());
			//HBA
			szgCdt.ThrshldUsgHBA = int.Parse(this.numudHBAThreshold.Value.ToString());


			// Always reports SUCCESS. Thresholds are copied whether or not their resource is
			// checked, so an unchecked resource still carries its last value in the returned
			// condition.
			return VirtResult.SUCCESS;
		}

	}
}
