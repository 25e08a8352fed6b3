/*
 * Dialog that registers a new HVM by IP address. The user types an address and presses Search or
 * Enter. The address is checked and normalized, rejected if fnc already has it, and then probed
 * through MonitorManage.TestConfig, which returns the HVM name and monitor mode. Only a successful
 * search fills the read-only ID box and enables OK, and OK passes the address, name and mode to
 * fnc.AddHvm. Any edit to the address clears the discovered name and disables OK, so a new search
 * is needed each time the address changes.
 */
using System;
using System.Windows.Forms;
using ZalroDex.Common;

using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Monitoring.Function.MonitorManage;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// Add HVM
    /// </summary>
    public partial class FormAddHvm : Form
    {
        /// <summary>
        /// The caller must assign this before Search or OK is used; while it is null, both handlers
        /// fail inside their try blocks and show the exception message.
        /// </summary>
        public VirtMonitorFunction fnc = null;                  // Overview function
        private string HvmIp = null;                            // HVM IP adderss
        private string HvmName = null;                          // HVM name
        private string monitorMode;                             // Monitor mode
        private int screenTop;                                  // screen top position
        private int screenLeft;                                 // screen left position
        private int screenWidth;                                // screen width
        private int screenHeight;                               // srceen height

        /// <summary>
        /// The parent's bounds are copied here because the dialog's own size is only used in
        /// FormAddHvm_Load, where they centre it over the parent.
        /// </summary>
        public FormAddHvm(Form fm)
        {
            InitializeComponent();
            this.screenTop = fm.Top;
            this.screenLeft = fm.Left;
            this.screenWidth = fm.Width;
            this.screenHeight = fm.Height;

        }

        private void btDiscovery_Click(object sender, EventArgs e)
        {
            try
            {

                bool blTryParseResult;
                bool blString;
                System.Net.IPAddress IPaddress;
                string[] stringArray;
                int[] intArray = new int[4];


                // Separate IP address 
                stringArray = textBox_HvmIp.Text.Split('.');

                // Exactly four dot-separated parts are required, so "10.0.0" (three parts) is
                // rejected here.
                if (stringArray.Length != 4)
                {
                    MessageBox.Show("Invalid IP Address", "",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Convert the string type to integer type
                for (int i = 0; i < 4; i++)
                {
                    //Determine whether the string can be converted to a numeric type
                    blTryParseResult = int.TryParse(stringArray[i], out intArray[i]);

                    if (!(blTryParseResult))
                    {
                        MessageBox.Show("Invalid IP Address", "",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Connect the string
                string PingIp = intArray[0].ToString() + "." + intArray[1].ToString() + "." + intArray[2].ToString() + "." + intArray[3].ToString();

                // Determine whether the IP address
                blString = System.Net.IPAddress.TryParse(PingIp, out IPaddress);

                // The rebuilt string still goes through IPAddress.TryParse, which rejects parts
                // out of range such as 256 or negative numbers.
                if (!(blString))
                {
                    MessageBox.Show("Invalid IP Address", "",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Convert to string
                this.HvmIp = IPaddress.ToString();

                // Whether the IP address is not already registered in the list.
                if (this.fnc.IsHvmRegisted(this.HvmIp))
                {
                    MessageBox.Show("Same IP Address \nAlready exist", "",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Initialized Monitoring Manage
                MonitorManage mm = new MonitorManage(this.HvmIp, this.fnc);


                // Use Wait Cursor
                this.UseWaitCursor = true;

                // Search HVM
                this.HvmName = mm.TestConfig(this.HvmIp, out this.monitorMode);

                // TestConfig signals failure with a null or empty name, and the reasons are in
                // mm.ErrorText. They are joined without separators for the message.
                if (string.IsNullOrEmpty(this.HvmName))
                {
                    string stErrMesage = "";

                    foreach (string stError in mm.ErrorText)
                    {
                        stErrMesage += stError;
                    }

                    MessageBox.Show("Failed! " + "\n" + "[Information]" + "\n" + stErrMesage, "",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Initialize mouse cursor
                    this.UseWaitCursor = false;

                    return;
                }


                // Set HVM name
                textBox_HvmName.Text = HvmName;

                // Click enable button 'OK'
                btOK.Enabled = true;

                // Focus Button OK
                btOK.Focus();

                // Initialize mouse cursor
                this.UseWaitCursor = false;

            }
            catch (Exception ex)
            {

                // The exception is logged before the message box is shown, so the trace is
                // recorded even if the user just dismisses the dialog.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
                MessageBox.Show("Communication Failed! " + "\n" + "[Information]" + "\n" + ex.Message, "",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Initialize mouse cursor
                this.UseWaitCursor = false;
            }
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // This guard covers the case where no search has succeeded yet, since TextChanged
                // resets HvmName to an empty string.
                if (string.IsNullOrEmpty(this.HvmIp) || string.IsNullOrEmpty(this.HvmName))
                {

                    MessageBox.Show("Please Run Discovery", "",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                VirtResult ret = this.fnc.AddHvm(this.HvmIp, this.HvmName, this.monitorMode);
                if (ret != VirtResult.SUCCESS)
                {
                    MessageBox.Show("Failed! " + "\n" + "[Information]" + "\n" + ret.ToString(), "",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // btOK closes the dialog with DialogResult.OK, so resetting it to None keeps
                    // the dialog open after a failed AddHvm.
                    this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Any edit invalidates the previous search, so the name box is cleared and OK is disabled
        /// until Search succeeds again.
        /// </summary>
        private void textBox_HvmIp_TextChanged(object sender, EventArgs e)
        {
            textBox_HvmName.Text = "";
            this.HvmName = "";
            btOK.Enabled = false;
        }

        private void FormAddHvm_Load(object sender, EventArgs e)
        {
            // Centres the dialog on the parent's captured bounds. For example, Left 100 and Width
            // 800 with a dialog width of 269 gives 100 + 531/2 = 365 with integer division.
            this.Left = screenLeft + ((screenWidth - this.Width) / 2);
            this.Top = screenTop + ((screenHeight - this.Height) / 2);


        }

        private void textBox_HvmIp_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the address box runs the same search as the Search button.
            if (e.KeyCode == Keys.Return)
            {
                this.btDiscovery_Click(sender, e);
            }
        }

    }
}
