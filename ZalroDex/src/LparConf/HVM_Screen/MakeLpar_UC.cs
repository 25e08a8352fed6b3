/*
 * User control that shows the defined LPARs of the base class's hvm, one grid row each, with the
 * row's CLparData in its Tag. The buttons are built in code by NewButton. The row actions read the
 * selected LPAR number from the Tag and pass it with a function ID to ahm. The Memory action
 * instead builds a changed copy of the HVM and passes it, together with the current HVM, to ahk.
 * Refresh rebuilds the grid and keeps the selection by LPAR number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// LPAR画面 (Make LPAR)
    /// The LPARs of the HVM (number, name, status, memory, processors). Add / Remove and
    /// Activate / Deactivate / Reactivate go to the window as function requests (ahm), the NUMA
    /// node memory edited in FormNumaMemSet as an LPAR commit (ahk); Boot Setting shows the boot
    /// setting screen (ahi).
    /// </summary>
    public class MakeLpar_UC : ConfigCommonUC
    {
        private DataGridView dgvLpar;
        private FlowLayoutPanel pnlButton;

        public MakeLpar_UC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LPAR一覧表示
        /// </summary>
        public override void Refresh(CHvmData _hvm)
        {
            base.Refresh(_hvm);
            // The selection is read before Clear, which drops the current row.
            int sel = SelectLparNo();
            dgvLpar.Rows.Clear();
            if (hvm == null || hvm.ListLpar == null)
            {
                return;
            }
            foreach (CLparData l in hvm.ListLpar)
            {
                // Undefined slots are hidden here; Add reuses them.
                if (!l.Defined)
                {
                    continue;
                }
                // The Processors column shows dedicated plus shared processors, so 2 and 4 are
                // shown as "6".
                int i = dgvLpar.Rows.Add(l.LparNo.ToString(), l.Name, l.Status, l.MemSize.ToString(), (l.DedCPU + l.ShrCPU).ToString());
                dgvLpar.Rows[i].Tag = l;
                if (l.LparNo == sel)
                {
                    dgvLpar.CurrentCell = dgvLpar.Rows[i].Cells[0];
                }
            }
        }

        public override void NoticeKeyDown(KeyEventArgs eKey)
        {
            // Escape returns to the HVM menu; other keys are ignored.
            if (eKey.KeyCode == Keys.Escape)
            {
                ahi(HvmCnfMenuID.HvmMenu);
            }
        }

        /// <summary>選択中のLPAR番号 (なしは0)</summary>
        private int SelectLparNo()
        {
            if (dgvLpar.CurrentRow == null || dgvLpar.CurrentRow.Tag == null)
            {
                // 0 means that no LPAR is selected; callers return early on it.
                return 0;
            }
            return ((CLparData)dgvLpar.CurrentRow.Tag).LparNo;
        }

        /// <summary>
        /// LPAR追加: the first LPAR number the HVM has not defined.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Takes the first undefined slot in list order. With slots 1-4 defined and 5
            // undefined, the result is 5. If every listed slot is defined, the list size plus one
            // is used, so eight defined slots give 9.
            CLparData free = hvm.ListLpar.Find(l => !l.Defined);
            int LparNo = (free != null) ? free.LparNo : hvm.ListLpar.Count + 1;
            VirtLog.OpeTrace(LogLevel.Info, "[Add] LparNo:{0}", LparNo);
            ahm(HvmCnfFuncID.LparAdd, LparNo);
        }

        private void btnLparFunc_Click(object sender, EventArgs e)
        {
            int LparNo = SelectLparNo();
            if (LparNo == 0)
            {
                return;
            }
            // The Tag holds the HvmCnfFuncID given to NewButton, so one handler serves Remove,
            // Activate, Deactivate and Reactivate.
            HvmCnfFuncID FuncID = (HvmCnfFuncID)((Button)sender).Tag;
            VirtLog.OpeTrace(LogLevel.Info, "[{0}] LparNo:{1}", FuncID, LparNo);
            ahm(FuncID, LparNo);
        }

        /// <summary>
        /// NUMAノードのメモリ設定: the selected LPAR's node sizes are edited in FormNumaMemSet and
        /// committed as the LPAR's change.
        /// </summary>
        private void btnMemory_Click(object sender, EventArgs e)
        {
            int LparNo = SelectLparNo();
            if (LparNo == 0)
            {
                return;
            }
            List<CNumaMemAssignData> lst;
            using (FormNumaMemSet frm = new FormNumaMemSet())
            {
                frm.EditLparNo = LparNo;
                frm.SelectLparNo = LparNo;
                frm.SetData(hvm.GetNumaMemAssignList(), hvm.GetNumaMemAssignList(), hvm.ListMemAss);
                // Any result other than OK discards the edit.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                frm.GetData(out lst);
            }
            // The clone carries the change, so hvm stays as it is for comparison in ahk. Only the
            // edited LPAR is marked Edit, and it receives only the node assignments whose LparNo
            // matches.
            CHvmData apply = hvm.Clone();
            CLparData lpar = apply.ListLpar.Find(l => l.LparNo == LparNo);
            lpar.ChangeFlg = LparMake.Edit;
            lpar.ListNumaMemAssign = lst.FindAll(x => x.LparNo == LparNo);
            ahk(apply, hvm, HvmCommitUnit.Lpar);
        }

        private void btnBootSetting_Click(object sender, EventArgs e)
        {
            ahi(HvmCnfMenuID.BootSetting);
        }

        private Button NewButton(string Text, EventHandler Click, object Tag)
        {
            Button btn = new Button();
            btn.Text = Text;
            // The name is the text without spaces, so "Boot Setting" gives "btnBootSetting".
            btn.Name = "btn" + Text.Replace(" ", "");
            btn.Size = new Size(100, 25);
            btn.Tag = Tag;
            btn.Click += Click;
            pnlButton.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.dgvLpar = new DataGridView();
            this.pnlButton = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLpar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLpar
            // 
            this.dgvLpar.AllowUserToAddRows = false;
            this.dgvLpar.AllowUserToDeleteRows = false;
            this.dgvLpar.ReadOnly = true;
            this.dgvLpar.MultiSelect = false;
            this.dgvLpar.RowHeadersVisible = false;
            this.dgvLpar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLpar.Dock = DockStyle.Fill;
            this.dgvLpar.Name = "dgvLpar";
            this.dgvLpar.Columns.Add("LparNo", CommonSelectStrings.TITLE_LPAR_NO);
            this.dgvLpar.Columns.Add("LparName", CommonSelectStrings.TITLE_LPAR_NAME);
            this.dgvLpar.Columns.Add("Status", "Status");
            this.dgvLpar.Columns.Add("Memory", "Memory (MB)");
            this.dgvLpar.Columns.Add("Processors", "Processors");
            // 
            // pnlButton
            // 
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Height = 64;
            this.pnlButton.Name = "pnlButton";
            NewButton("Add", btnAdd_Click, null);
            NewButton("Remove", btnLparFunc_Click, HvmCnfFuncID.LparRemove);
            NewButton("Activate", btnLparFunc_Click, HvmCnfFuncID.LparAct);
            NewButton("Deactivate", btnLparFunc_Click, HvmCnfFuncID.LparDeact);
            NewButton("Reactivate", btnLparFunc_Click, HvmCnfFuncID.LparReact);
            NewButton("Memory", btnMemory_Click, null);
            NewButton("Boot Setting", btnBootSetting_Click, null);
            // 
            // MakeLpar_UC
            // 
            this.Controls.Add(this.dgvLpar);
            this.Controls.Add(this.pnlButton);
            this.Name = "MakeLpar_UC";
            this.Text = "LPAR";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLpar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
