/*
 * Dialog for a graph scale maximum. The constructor shows the current value, and OK closes the
 * dialog only for a positive number. The caller reads the trimmed text through getScaleValue after
 * an OK result.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// グラフの目盛り(最大値)の入力
    /// </summary>
    public partial class FormScaleChange : Form
    {
        public FormScaleChange(string Value)
        {
            InitializeComponent();
            this.txtScale.Text = Value;
        }

        /// <summary>
        /// 入力された目盛り
        /// </summary>
        public string getScaleValue()
        {
            return this.txtScale.Text.Trim();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(this.txtScale.Text.Trim(), out value) || value <= 0)
            {
                MessageBox.Show("Please input a positive number.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Resetting to None keeps the dialog open, so entries such as 0, -5 or non-numeric
                // text can be corrected.
                this.DialogResult = DialogResult.None;
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
