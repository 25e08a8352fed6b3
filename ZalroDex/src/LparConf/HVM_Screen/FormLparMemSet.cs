/*
 * Modal dialog that edits one memory size in MB with a NumericUpDown, four step buttons, and
 * labels for the maximum, the allocation of all LPARs and the unallocated remainder. The
 * constructor stores the opening values, sets the control's range and shows the first status. Each
 * value change recomputes the remainder through SetStatus. OK copies the control's value to
 * MemSize and Cancel restores the opening size; both set DialogResult and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// LPARメモリサイズ設定
    /// The dialog FormNumaMemSet opens to change the memory an LPAR takes from one NUMA node. The
    /// size moves in 1024MB (GB buttons) and 256MB (MB buttons) steps between the minimum and the
    /// maximum; MemSize holds the chosen size after OK and the size it was opened with after Cancel.
    /// </summary>
    public class FormLparMemSet : Form
    {
        /// <summary>
        /// The GB buttons move the size by 1024 MB. The MB buttons and the spinner arrows, whose
        /// Increment is set to STEP_MB, move it by 256 MB.
        /// </summary>
        private const int STEP_GB = 1024;
        private const int STEP_MB = 256;

        /// <summary>
        /// The opening size. SetStatus measures the change from it, and Cancel restores it.
        /// </summary>
        private int _PrevMemSize = 0;
        private int _MaxSize = 0;
        private int _MinSize = 0;
        private int _RemainSize = 0;
        private int _EffSize = 0;

        /// <summary>設定値(MB)</summary>
        public int MemSize { get; private set; }

        private NumericUpDown nudMemSize;
        private Button btnGbAdd;
        private Button btnGbSub;
        private Button btnMbAdd;
        private Button btnMbSub;
        private Label lblMax;
        private Label lblEff;
        private Label lblStatus;
        private Button btnOK;
        private Button btnCancel;
        private ToolTip toolTip1;

        /// <param name="MemSize">現在の設定値(MB)</param>
        /// <param name="MaxSize">設定できる最大値(MB)</param>
        /// <param name="MinSize">設定できる最小値(MB)</param>
        /// <param name="EffSize">割当済みのサイズ(MB)</param>
        /// <param name="RemainSize">未割当のサイズ(MB)</param>
        public FormLparMemSet(int MemSize, int MaxSize, int MinSize, int EffSize, int RemainSize)
        {
            this._PrevMemSize = MemSize;
            this._MaxSize = MaxSize;
            this._MinSize = MinSize;
            this._RemainSize = RemainSize;
            this._EffSize = EffSize;
            // MemSize is set before the controls exist, so it already holds the opening size if
            // the dialog is closed without OK or Cancel.
            this.MemSize = MemSize;
            InitializeComponent();

            // The range is widened to include the current size, so assigning Value below never
            // throws when the current size lies outside MinSize..MaxSize. For example, MinSize
            // 1024 and a current size of 512 give a minimum of 512.
            nudMemSize.Minimum = Math.Min(MinSize, MemSize);
            nudMemSize.Maximum = Math.Max(MaxSize, MemSize);
            nudMemSize.Value = MemSize;
            lblMax.Text = "Maximum : " + MaxSize + " MB";
            lblEff.Text = "All LPAR Allocation : " + EffSize + " MB";
            toolTip1.SetToolTip(btnGbAdd, LparMemSetStrings.TOOLTIP_GB_ADD);
            toolTip1.SetToolTip(btnGbSub, LparMemSetStrings.TOOLTIP_GB_SUB);
            toolTip1.SetToolTip(btnMbAdd, LparMemSetStrings.TOOLTIP_MB_ADD);
            toolTip1.SetToolTip(btnMbSub, LparMemSetStrings.TOOLTIP_MB_SUB);
            toolTip1.SetToolTip(nudMemSize, LparMemSetStrings.TOOLTIP_GB_INPUT);
            toolTip1.SetToolTip(lblMax, LparMemSetStrings.TOOLTIP_MAX);
            toolTip1.SetToolTip(lblEff, LparMemSetStrings.TOOLTIP_EFF);
            toolTip1.SetToolTip(lblStatus, LparMemSetStrings.TOOLTIP_STATUS);
            // Called explicitly because the Value assignment above raises ValueChanged only when
            // the value actually changes.
            SetStatus();
        }

        /// <summary>
        /// 割当状況表示: the size left unassigned on the node once the new size is taken.
        /// </summary>
        private void SetStatus()
        {
            // Example: with RemainSize 2048 and an opening size of 4096, a value of 5120 gives
            // 2048 - 1024 = 1024. A value of 7168 gives -1024, which is shown in red.
            int remain = _RemainSize - ((int)nudMemSize.Value - _PrevMemSize);
            lblStatus.Text = "Unallocated : " + remain + " MB";
            lblStatus.ForeColor = (remain < 0) ? Color.Red : SystemColors.ControlText;
        }

        private void AddSize(int Size)
        {
            // The result is clamped because NumericUpDown throws on values out of range. With
            // Maximum 8192, pressing +GB at 7936 gives 8192, not 8960.
            decimal value = nudMemSize.Value + Size;
            if (value > nudMemSize.Maximum) value = nudMemSize.Maximum;
            if (value < nudMemSize.Minimum) value = nudMemSize.Minimum;
            nudMemSize.Value = value;
        }

        private void btnGbAdd_Click(object sender, EventArgs e) { AddSize(STEP_GB); }
        private void btnGbSub_Click(object sender, EventArgs e) { AddSize(-STEP_GB); }
        private void btnMbAdd_Click(object sender, EventArgs e) { AddSize(STEP_MB); }
        private void btnMbSub_Click(object sender, EventArgs e) { AddSize(-STEP_MB); }

        private void nudMemSize_ValueChanged(object sender, EventArgs e)
        {
            SetStatus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A negative remainder only turns the status red; nothing here stops OK.
            MemSize = (int)nudMemSize.Value;
            VirtLog.OpeTrace(LogLevel.Info, "[OK] MemSize:" + MemSize);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resetting MemSize makes the caller read the opening size after Cancel.
            MemSize = _PrevMemSize;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.nudMemSize = new NumericUpDown();
            this.btnGbAdd = new Button();
            this.btnGbSub = new Button();
            this.btnMbAdd = new Button();
            this.btnMbSub = new Button();
            this.lblMax = new Label();
            this.lblEff = new Label();
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.toolTip1 = new ToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.nudMemSize)).BeginInit();
            this.SuspendLayout();

            this.nudMemSize.Location = new Point(12, 12);
            this.nudMemSize.Size = new Size(100, 19);
            this.nudMemSize.Increment = STEP_MB;
            this.nudMemSize.Name = "nudMemSize";
            this.nudMemSize.ValueChanged += new EventHandler(this.nudMemSize_ValueChanged);

            this.btnGbAdd.Text = "+GB"; this.btnGbAdd.Name = "btnGbAdd";
            this.btnGbAdd.Location = new Point(120, 10); this.btnGbAdd.Size = new Size(45, 23);
            this.btnGbAdd.Click += new EventHandler(this.btnGbAdd_Click);
            this.btnGbSub.Text = "-GB"; this.btnGbSub.Name = "btnGbSub";
            this.btnGbSub.Location = new Point(170, 10); this.btnGbSub.Size = new Size(45, 23);
            this.btnGbSub.Click += new EventHandler(this.btnGbSub_Click);
            this.btnMbAdd.Text = "+MB"; this.btnMbAdd.Name = "btnMbAdd";
            this.btnMbAdd.Location = new Point(220, 10); this.btnMbAdd.Size = new Size(45, 23);
            this.btnMbAdd.Click += new EventHandler(this.btnMbAdd_Click);
            this.btnMbSub.Text = "-MB"; this.btnMbSub.Name = "btnMbSub";
            this.btnMbSub.Location = new Point(270, 10); this.btnMbSub.Size = new Size(45, 23);
            this.btnMbSub.Click += new EventHandler(this.btnMbSub_Click);

            this.lblMax.AutoSize = true; this.lblMax.Location = new Point(12, 42); this.lblMax.Name = "lblMax";
            this.lblEff.AutoSize = true; this.lblEff.Location = new Point(12, 62); this.lblEff.Name = "lblEff";
            this.lblStatus.AutoSize = true; this.lblStatus.Location = new Point(12, 82); this.lblStatus.Name = "lblStatus";

            this.btnOK.Text = "OK"; this.btnOK.Name = "btnOK";
            this.btnOK.Location = new Point(160, 108); this.btnOK.Size = new Size(75, 23);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel"; this.btnCancel.Name = "btnCancel";
            this.btnCancel.Location = new Point(240, 108); this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(328, 142);
            this.Controls.AddRange(new Control[] { nudMemSize, btnGbAdd, btnGbSub, btnMbAdd, btnMbSub, lblMax, lblEff, lblStatus, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLparMemSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Memory Size Setting";
            ((System.ComponentModel.ISupportInitialize)(this.nudMemSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
