/*
 * Builds a settings dialog with one tab per option control. Each control is added in a fixed order
 * to both the tab control and the options list, so a tab index is also a list index. OK first
 * checks every changed control and saves nothing if any fails, then saves each changed control;
 * Cancel closes without saving. btEnableControl is the public hook that turns OK on or off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common.UserForm.OptionControl;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// オプション設定画面 (Setting > Option)
    /// 各設定コントロール (IUtilityOption) をタブに並べ、OK で変更のあるものを保存する。
    /// </summary>
    public partial class FormUtilityOptions : Form
    {
        /// <summary>表示する設定コントロール (タブの並び順)</summary>
        private List<IUtilityOption> options = new List<IUtilityOption>();

        public FormUtilityOptions()
        {
            InitializeComponent();

            AddOption(new Ctrl_HVMSetting());
            AddOption(new Ctrl_MigrationSetting());
            AddOption(new Ctrl_MigrationOption());
            AddOption(new Ctrl_TCPSetting());
            AddOption(new Ctrl_OtherCompo());
        }

        /// <summary>
        /// 設定コントロールを 1 つのタブとして追加する (タブ名はコントロールの ToString)
        /// </summary>
        private void AddOption(UserControl ctrl)
        {
            TabPage page = new TabPage(ctrl.ToString());
            ctrl.Dock = DockStyle.Fill;
            page.Controls.Add(ctrl);
            this.tabOptions.TabPages.Add(page);
            // The control must implement IUtilityOption, or this cast throws.
            this.options.Add((IUtilityOption)ctrl);
        }

        /// <summary>
        /// 設定コントロールの入力チェック結果でボタンの有効状態を切り替える
        /// </summary>
        /// <param name="enable">true:入力値が正しい</param>
        public void btEnableControl(bool enable)
        {
            this.btOK.Enabled = enable;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btOK.Text);

            // 変更したタブに入力値の誤りがあれば、そのタブを表示して保存しない
            for (int i = 0; i < this.options.Count; i++)
            {
                // Only changed controls are checked, and the first failing one in tab order is
                // selected. For example, if options 0 and 2 are changed and 2 fails, tab 2 is
                // shown and option 0 is not saved either.
                if (this.options[i].isChanged() && !this.options[i].isCheckOK())
                {
                    this.tabOptions.SelectedIndex = i;
                    return;
                }
            }

            foreach (IUtilityOption opt in this.options)
            {
                if (opt.isChanged())
                {
                    opt.DoSave();
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btCancel.Text);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tabOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 表示したタブの入力チェック結果をボタンに反映する
            if (this.tabOptions.SelectedIndex >= 0)
            {
                // SelectedIndex is -1 when no tab is selected; otherwise it indexes options,
                // because tabs and options are added together in AddOption.
                this.options[this.tabOptions.SelectedIndex].isCheckOK();
            }
        }
    }
}
