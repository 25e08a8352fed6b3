// VNavigator   3.7.1
// GUI Component
//   Setting of Other Component
//
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ZalroDex.Migration.Function;
using ZalroDex.Common;
using ZalroDex.Common.VirtException;
using ZalroDex.HvmSecurity.Function;

namespace ZalroDex.Common.UserForm.OptionControl
{
    /// <summary>
    /// Setting of other components
    /// </summary>
    public partial class Ctrl_OtherCompo : UserControl, IUtilityOption
    {
        /// <summary>
        /// VirtMigrationFunction
        /// </summary>
        VirtMigrationFunction MFnc = new VirtMigrationFunction();


        /// <summary>
        /// VirtNsHvmSecurityFunction
        /// </summary>
        VirtNsHvmSecurityFunction NFnc = new VirtNsHvmSecurityFunction();

        /// <summary>
        /// SshPath
        /// </summary>
        string SshExePath;

        /// <summary>
        /// TeraTermPath
        /// </summary>
        string TeraTermPath;

        /// <summary>
        /// AuthInfoFilePath
        /// </summary>
        string AuthInfoFilePath;

        /// <summary>
        /// true:Environment variable setting
        /// </summary>
        bool IsEnv;

        /// <summary>
        /// TextBox color when environment variables are set
        /// </summary>
        Color BKCOL_AuthPath_Env = SystemColors.Control;

        /// <summary>
        /// TextBox color when using a manual setting for the path
        /// </summary>
        Color BKCOL_AuthPath_Opt = SystemColors.Window;

        /// <summary>
        /// Set while the constructor fills the text boxes, whose TextChanged handlers call
        /// isCheckOK; while true, isCheckOK returns true at once, without marking errors or
        /// changing the host form's OK button.
        /// </summary>
        bool bLoading;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Ctrl_OtherCompo()
        {
            // The finally block clears bLoading and runs one real check even if one of the getters
            // throws; the exception itself still reaches the caller.
            try
            {
                // Set before any Text assignment, so the TextChanged events raised below do not
                // validate against baselines that are only partly loaded.
                bLoading = true;
                InitializeComponent();

                // Each stored path is kept as a baseline. isChanged and isCheckOK compare the text
                // box against it, and DoSave replaces it after a successful save.
                SshExePath = MFnc.GetSshExePath();
                txtSSHPath.Text = SshExePath;

                TeraTermPath = VirtLib.GetTeraTermPath();
                txtTeraterm.Text = TeraTermPath;

                // The R-KVM path and version are display only: both boxes are read-only, and
                // neither isChanged nor DoSave looks at them.
                txtRKvm.Text = ZalroDex.ConsoleFunc.RootConsole.GetRKvmPath(true);
                txtRKvmVer.Text = ZalroDex.ConsoleFunc.RootConsole.GetRKvmVersion(true);

                // When IsEnv comes back true, the path is fixed from outside. The box becomes
                // read-only with the Control colour, the browse button is disabled, and DoSave
                // never writes this path.
                AuthInfoFilePath = NFnc.GetAuthInfoFilePath(out IsEnv);
                txtAuthPath.Text = AuthInfoFilePath;
                txtAuthPath.ReadOnly = IsEnv;
                if (IsEnv)
                {
                    txtAuthPath.BackColor = BKCOL_AuthPath_Env;
                }
                else
                {
                    txtAuthPath.BackColor = BKCOL_AuthPath_Opt;
                }

                btnAuth.Enabled = !IsEnv;
            }
            finally
            {
                bLoading = false;
                // This first real check finds every box equal to its baseline, so no error mark is
                // set; its result only drives the host form's OK button.
                isCheckOK();
            }
        }

        /// <summary>
        /// Class name
        /// </summary>
        /// <returns>Interface name</returns>
        public override string ToString()
        {
            // Returns the fixed label "Other" rather than the type name.
            return "Other";
        }


        /// <summary>
        /// Get change information
        /// </summary>
        /// <returns>[Return value]  true：Change  false：No change</returns>
        public bool isChanged()
        {
            // Ordinal string comparison against the baselines, so a change of case only, such as
            // "C:\a" becoming "c:\a", still counts as a change.
            if (txtSSHPath.Text != SshExePath)
            {
                return true;
            }
            if (txtTeraterm.Text != TeraTermPath)
            {
                return true;
            }
            if (txtAuthPath.Text != AuthInfoFilePath)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check on OK button enabled/disabled
        /// </summary>
        /// <returns>[Return value]  true:Valid  false:Invalid</returns>
        public bool isCheckOK()
        {
            // Called from another thread, the check is marshalled to the UI thread with Invoke,
            // and the bool it returns there is passed back.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new deliOpeBool(isCheckOK));
            }

            if (bLoading)
            {
                return true;
            }

            // ret gathers the result of all three sections; each section runs even after an
            // earlier one has failed, so every box shows its own mark.
            bool ret = true;

            // SSHExe file
            txtSSHPath.BackColor = Color.White;
            pbSSHPath.Image = null;
            // Only a path that differs from its baseline is checked, so an unchanged path passes
            // even if the file is gone. The SSH path cannot be cleared: if the baseline
            // "C:\ssh.exe" becomes "", File.Exists("") is false and the field is flagged.
            if (txtSSHPath.Text != SshExePath)
            {
                if (!File.Exists(txtSSHPath.Text))
                {
                    txtSSHPath.BackColor = Color.LemonChiffon;
                    pbSSHPath.Image = SystemIcons.Error.ToBitmap();
                    ret = false;
                }
            }

            // TeraTerm file
            txtTeraterm.BackColor = Color.White;
            pbTeraterm.Image = null;
            if (txtTeraterm.Text != TeraTermPath)
            {
                // Unlike SSH, an empty TeraTerm path passes, so it may be cleared; a changed path
                // that is not empty must name a file that exists.
                if (!String.IsNullOrEmpty(txtTeraterm.Text))
                {
                    if (!File.Exists(txtTeraterm.Text))
                    {
                        txtTeraterm.BackColor = Color.LemonChiffon;
                        pbTeraterm.Image = SystemIcons.Error.ToBitmap();
                        ret = false;
                    }
                }
            }

            // Authenticate Information File
            bool isNg = false;
            Color c;
            // In environment mode the auth path is never checked; only the read-only colour is
            // applied.
            if (IsEnv)
            {
                c = BKCOL_AuthPath_Env;
            }
            else
            {
                c = BKCOL_AuthPath_Opt;
                if (txtAuthPath.Text != AuthInfoFilePath)
                {
                    if (!String.IsNullOrEmpty(txtAuthPath.Text))
                    {
                        // The auth file may be missing, as long as its folder exists.
                        // "D:\keys\auth.dat" with D:\keys present passes. "auth.dat" alone gives
                        // the folder "", and Directory.Exists("") is false, so it is flagged.
                        if (!File.Exists(txtAuthPath.Text))
                        {
                            string dir = "";
                            try
                            {
                                dir = Path.GetDirectoryName(txtAuthPath.Text);
                            }
                            catch (ArgumentException)
                            {
                                // GetDirectoryName throws ArgumentException on malformed paths;
                                // the empty folder set here makes the Directory.Exists test below
                                // fail, so the path is flagged.
                                dir = "";
                            }
                            if (!Directory.Exists(dir))
                            {
                                isNg = true;
                            }
                        }
                    }
                }
            }

            if (isNg)
            {
                txtAuthPath.BackColor = Color.LemonChiffon;
                pbAuth.Image = SystemIcons.Error.ToBitmap();
                ret = false;
            }
            else
            {
                txtAuthPath.BackColor = c;
                pbAuth.Image = null;
            }


            // The OK button of the host dialog follows the result, but only when the control sits
            // in a FormUtilityOptions.
            FormUtilityOptions form = this.FindForm() as FormUtilityOptions;
            if (form != null)
            {
                form.btEnableControl(ret);
            }

            return ret;

        }

        /// <summary>
        /// Save process
        /// </summary>
        public void DoSave()
        {
            // Marshals to the UI thread, because the text boxes are read and the baselines
            // updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new deliOpeVoid(DoSave));
                return;
            }

            VirtResult ret = VirtResult.SUCCESS;

            // Paths are saved in this order: SSH, TeraTerm, then the auth file. A failure is
            // logged and raised as VirtDummyException; any later path is left unsaved, while
            // earlier ones are already saved and their baselines updated.
            if (txtSSHPath.Text != SshExePath)
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change SshExePath :[" + SshExePath + "]->[" + txtSSHPath.Text + "]");
                ret = MFnc.SetSshExePath(txtSSHPath.Text);
                if (ret.isError())
                {
                    VirtLog.OpeTrace(LogLevel.Error, "[{0}] Change SshExePath Error : {1}", this.Name, ret);
                    throw new VirtDummyException("");
                }
                // The baseline moves only after a successful save, so isChanged then reports false
                // for this path and a later DoSave does not write it again.
                SshExePath = txtSSHPath.Text;
            }
            if (txtTeraterm.Text != TeraTermPath)
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change TeraTermPath :[" + TeraTermPath + "]->[" + txtTeraterm.Text + "]");
                ret = VirtLib.SetTeraTermPath(txtTeraterm.Text);
                if (ret.isError())
                {
                    VirtLog.OpeTrace(LogLevel.Error, "[{0}] Change TeraTermPath Error : {1}", this.Name, ret);
                    throw new VirtDummyException("");
                }
                TeraTermPath = txtTeraterm.Text;
            }
            // An auth path set from outside is never overwritten here, whatever the box holds.
            if (!IsEnv)
            {
                if (txtAuthPath.Text != AuthInfoFilePath)
                {
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change Authenticate Information File Path :[" + AuthInfoFilePath + "]->[" + txtAuthPath.Text + "]");
                    ret = NFnc.SetAuthInfoFilePath(txtAuthPath.Text);
                    if (ret.isError())
                    {
                        VirtLog.OpeTrace(LogLevel.Error, "[{0}] Change Authenticate Information File Path Error : {1}", this.Name, ret);
                        throw new VirtDummyException("");
                    }
                    AuthInfoFilePath = txtAuthPath.Text;
                }
            }
        }

        /// <summary>
        /// SSH path change
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtSSHPath_TextChanged(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// SSH path defocus
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtSSHPath_Leave(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// TeraTerm path change
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtTeraterm_TextChanged(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// TeraTerm path defocus
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtTeraterm_Leave(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// Authenticate Information File Path change
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtAuthPath_TextChanged(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// Authenticate Information File Path defocus
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void txtAuthPath_Leave(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// Click Open button 2
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void btOpen_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open Click");

            // The dialog opens in the folder of the saved baseline rather than the text being
            // edited, and falls back to the desktop when there is no baseline or its file no
            // longer exists.
            if (SshExePath != null)
            {
                if (File.Exists(SshExePath))
                {
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(SshExePath);
                }
                else
                {
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
            }
            else
            {
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }
            // Only OK copies the chosen file. Setting Text raises TextChanged, which checks the
            // new value again.
            DialogResult ret = openFileDialog1.ShowDialog();
            if (ret == DialogResult.OK)
            {
                txtSSHPath.Text = openFileDialog1.FileName;
            }
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open. DialogResult:" + ret + ", FileName:" + openFileDialog1.FileName);
        }

        /// <summary>
        /// Browse button click(TeraTerm)
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void btTeraterm_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open Click");

            // The TeraTerm counterpart of btOpen_Click: its own dialog, the same folder rules,
            // based on the saved TeraTermPath.
            if (TeraTermPath != null)
            {
                if (File.Exists(TeraTermPath))
                {
                    openFileDialog2.InitialDirectory = Path.GetDirectoryName(TeraTermPath);
                }
                else
                {
                    openFileDialog2.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
            }
            else
            {
                openFileDialog2.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }
            DialogResult ret = openFileDialog2.ShowDialog();
            if (ret == DialogResult.OK)
            {
                txtTeraterm.Text = openFileDialog2.FileName;
            }
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open. DialogResult:" + ret + ", FileName:" + openFileDialog2.FileName);
        }

        /// <summary>
        /// Click Open button 3
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void btnAuth_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open Click");

            // openFileDialog1 is shared with the SSH browse button, so CheckFileExists and Title
            // are saved here and restored in finally; the SSH dialog then keeps its settings.
            bool isCheck = openFileDialog1.CheckFileExists;
            string oldTitle = openFileDialog1.Title;
            try
            {
                // Unlike the other two browse buttons, this one starts from the current text, not
                // the saved baseline.
                string path = txtAuthPath.Text;
                string initialDir = "";
                string openDialogFile = "";
                if (!String.IsNullOrEmpty(path))
                {
                    // A file that exists is selected ahead of time in its own folder; otherwise
                    // only its folder is used, if that folder exists.
                    if (File.Exists(path))
                    {
                        initialDir = Path.GetDirectoryName(path);
                        openDialogFile = path;
                    }
                    else
                    {
                        try
                        {
                            initialDir = Path.GetDirectoryName(path);
                        }
                        catch (ArgumentException)
                        {
                            initialDir = "";
                        }
                        if (!Directory.Exists(initialDir))
                        {
                            // An invalid path or a missing folder falls back to the desktop, as an
                            // empty box does.
                            initialDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        }
                    }
                }
                else
                {
                    initialDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }

                // Turning off CheckFileExists lets the user name a file that does not exist yet,
                // which matches isCheckOK needing only the folder.
                openFileDialog1.CheckFileExists = false;
                openFileDialog1.InitialDirectory = initialDir;
                openFileDialog1.FileName = openDialogFile;
                openFileDialog1.Title = "Select Authentication Information File";
                DialogResult ret = openFileDialog1.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    txtAuthPath.Text = openFileDialog1.FileName;
                }
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + " Open. DialogResult:" + ret + ", FileName:" + openFileDialog1.FileName);
            }
            catch (Exception exp)
            {
                // Any exception is logged and swallowed, so a failed browse never leaves the click
                // handler; the finally block still restores the dialog.
                VirtLog.ExceptionTrace(exp, "Ctrl_OtherCompo.btnAuth_Click()");
            }
            finally
            {
                openFileDialog1.CheckFileExists = isCheck;
                openFileDialog1.Title = oldTitle;
            }

        }
    }
}
