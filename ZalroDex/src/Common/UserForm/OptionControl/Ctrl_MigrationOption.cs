/*
 * Hosts the migration option page: it loads current migration and Storage Navigator settings into
 * text boxes and a check box, validates each edit, and writes back only the values that differ
 * from what was loaded. The constructor reads each setting through MFnc or MRFnc and keeps a copy
 * in a private field. Each TextChanged handler colours its own box and then calls isCheckOK, which
 * re-validates every field, checks the path box, and passes the overall result to the hosting
 * FormUtilityOptions. isChanged and DoSave both compare the box texts against the loaded copies,
 * and DoSave updates a copy once that setting has been written, so a second save does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common.VirtException;
using System.IO;
using ZalroDex.Migration.Function;

namespace ZalroDex.Common.UserForm.OptionControl
{
    public partial class Ctrl_MigrationOption : UserControl, IUtilityOption
    {
        /// <summary>
        /// Loaded values, one per setting. The constructor fills them, isChanged and DoSave compare
        /// the box texts against their ToString() output, and DoSave overwrites each one after
        /// writing that setting.
        /// </summary>
        private double MigOsShutWaitTimeOut;
        /// <summary>
        /// Whole-number bounds in seconds for the storage login timeout box, applied by
        /// txtMigHbaLoginTimeOut_TextChanged and by isCheckOK.
        /// </summary>
        private const double MIN_TIMEOUT_HBALOGIN = 60;
        private const double MAX_TIMEOUT_HBALOGIN = 1200;
        /// <summary>
        /// Held as an int, unlike the other numeric settings, because it is read from
        /// GetMigHbaLoginTimeOut and written with int.Parse.
        /// </summary>
        private int MigHbaLoginTimeOut;
        private double StonaviTimeOut;
        private string StonaviPath;
        private double MigLoginDelayTime;
        private const double MIN_LOGIN_DELAY_TIME = 0;
        private const double MAX_LOGIN_DELAY_TIME = 60;
        private double MigLogoutDelayTime;
        private const double MIN_LOGOUT_DELAY_TIME = 0;
        private const double MAX_LOGOUT_DELAY_TIME = 60;
        /// <summary>
        /// Retry count bounds are 0 to 10, so 0 is a valid count.
        /// </summary>
        private double MigCommandRetryCount;
        private const double MIN_MIG_CMD_RETRY_COUNT = 0;
        private const double MAX_MIG_CMD_RETRY_COUNT = 10;
        private double MigCommandRetryInterval;
        /// <summary>
        /// These 1 to 60 bounds are also the ones applied to the OS shutdown wait timeout box.
        /// </summary>
        private const double MIN_MIG_CMD_RETRY_INTERVAL = 1;
        private const double MAX_MIG_CMD_RETRY_INTERVAL = 60;
        /// <summary>
        /// Held in seconds for display. The stored setting is in milliseconds, so it is divided by
        /// 1000 on load and multiplied by 1000 on save.
        /// </summary>
        private double MigMemTransferTime;
        /// <summary>
        /// The upper bound of 3600 is also the upper bound applied to the Storage Navigator timeout
        /// box.
        /// </summary>
        private const double MIN_MIG_MEM_TRANSFER_TIME = 900;
        private const double MAX_MIG_MEM_TRANSFER_TIME = 3600;
        private bool MigVRAMTransferEnable;

        /// <summary>
        /// MFnc reads and writes the migration settings. MRFnc handles only the Storage Navigator
        /// timeout and path.
        /// </summary>
        private VirtMigrationFunction MFnc = new VirtMigrationFunction();
        private VirtMigrationRegistWWNFunction MRFnc = new VirtMigrationRegistWWNFunction();

        /// <summary>
        /// Executable names that must all sit directly inside the folder in txtSNMPath before
        /// isCheckOK accepts that path.
        /// </summary>
        private List<string> LiCheckFileName = new List<string>();

        /// <summary>
        /// InitializeComponent wires the event handlers before any box gets its text. Every Text
        /// assignment below therefore raises TextChanged and runs isCheckOK.
        /// </summary>
        public Ctrl_MigrationOption()
        {
            InitializeComponent();
            // The list is filled before txtSNMPath.Text is assigned because that assignment runs
            // isCheckOK, which walks this list. Names are compared exactly, so their case matters.
            LiCheckFileName.Add("auunitref.exe");
            LiCheckFileName.Add("auhgwwn.exe");
            LiCheckFileName.Add("aupasswd.exe");
            LiCheckFileName.Add("auconstitute.exe");
            LiCheckFileName.Add("auhgout.exe");
            LiCheckFileName.Add("auunitadd.exe");
            LiCheckFileName.Add("auunitchg.exe");
            LiCheckFileName.Add("aulogin.exe");
            LiCheckFileName.Add("aulogout.exe");
            LiCheckFileName.Add("auaccountenv.exe");

            //--------------------------------------------------
            MigOsShutWaitTimeOut = MFnc.GetMigOsShutWaitTimeOut();
            // During construction the control has no parent form yet, so the isCheckOK call raised
            // here finds no FormUtilityOptions and only returns a result.
            txtMigOsShutWaitTimeOut.Text = MigOsShutWaitTimeOut.ToString();

            //--------------------------------------------------
            MigHbaLoginTimeOut = MFnc.GetMigHbaLoginTimeOut();
            txtMigHbaLoginTimeOut.Text = MigHbaLoginTimeOut.ToString();

            //-------------------------------------------------------
            StonaviTimeOut = MRFnc.GetStoNaviTimeOut();
            txtSNMTO.Text = StonaviTimeOut.ToString();

            StonaviPath = MRFnc.GetStoNaviPath();
            // An empty path passes isCheckOK, so an unset path shows no error mark.
            txtSNMPath.Text = StonaviPath;

            //-------------------------------------------------
            MigLoginDelayTime = MFnc.GetMigHbaLoginDelayTime();
            txtMigHbaLoginDelayTime.Text = MigLoginDelayTime.ToString();

            //-------------------------------------------------
            MigLogoutDelayTime = MFnc.GetMigHbaLogoutDelayTime();
            txtMigHbaLogoutDelayTime.Text = MigLogoutDelayTime.ToString();

            //-------------------------------------------------
            MigCommandRetryCount = MFnc.GetMigSCSICmdRetryCount();
            txtMigHbaRetryCount.Text = MigCommandRetryCount.ToString();

            //-------------------------------------------------
            MigCommandRetryInterval = MFnc.GetMigSCSICmdRetryInterval();
            txtMigHbaRetryInterval.Text = MigCommandRetryInterval.ToString();

            //--------------------------------------------------
            MigMemTransferTime = MFnc.GetMigTimeout() / 1000;
            txtMigMemTransferTime.Text = MigMemTransferTime.ToString();

            //--------------------------------------------------
            MigVRAMTransferEnable = MFnc.GetMigIsVRAMTrans();
            // When the stored value equals the designer default of checked, this assignment leaves
            // the check box as it was.
            cbMigMemTransferEnable.Checked = MigVRAMTransferEnable;
        }

        /// <summary>
        /// Marks the box as invalid first, then clears the mark only if the text parses and falls
        /// within range. Afterwards isCheckOK re-validates the whole page and updates the parent's
        /// button state.
        /// </summary>
        private void txtMigOsShutWaitTimeOut_TextChanged(object sender, EventArgs e)
        {
            txtMigOsShutWaitTimeOut.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigOsShutWaitTimeOut.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            double nCheck;
            // The range is 1 to 60, taken from the retry interval constants. The text is parsed as
            // a double, so "0" fails and "60" passes.
            if ((double.TryParse(txtMigOsShutWaitTimeOut.Text, out nCheck)) && (MIN_MIG_CMD_RETRY_INTERVAL <= nCheck) && (nCheck <= MAX_MIG_CMD_RETRY_INTERVAL))
            {
                txtMigOsShutWaitTimeOut.BackColor = System.Drawing.Color.White;
                pbMigOsShutWaitTimeOut.Image = null;
            }

            isCheckOK();
        }

        /// <summary>
        /// Discards every key except digits and Backspace. MaxLength 4 still allows values such as
        /// 9999, so the range check in the TextChanged handler is still needed.
        /// </summary>
        private void txtMigOsShutWaitTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        private void txtMigHbaLoginTimeOut_TextChanged(object sender, EventArgs e)
        {
            txtMigHbaLoginTimeOut.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigHbaLoginTimeOut.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigHbaLoginTimeOut.Text, out nCheck) && (MIN_TIMEOUT_HBALOGIN <= nCheck) && (nCheck <= MAX_TIMEOUT_HBALOGIN))
            {
                txtMigHbaLoginTimeOut.BackColor = System.Drawing.Color.White;
                pbMigHbaLoginTimeOut.Image = null;
            }

            isCheckOK();
        }

        private void txtMigHbaLoginTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        /// <summary>
        /// Shared digit-only key filter for the login delay, logout delay, retry count, retry
        /// interval and memory transfer boxes.
        /// </summary>
        private void txtMigValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        private void txtSNMTO_TextChanged(object sender, EventArgs e)
        {
            txtSNMTO.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigStoNaviTimeOut.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            // Accepts whole numbers from 1 to 3600, using MAX_MIG_MEM_TRANSFER_TIME as the upper
            // bound. Example: "3601" fails and "30" passes.
            if ((int.TryParse(txtSNMTO.Text, out nCheck)) && (1 <= nCheck) && (nCheck <= MAX_MIG_MEM_TRANSFER_TIME))
            {
                txtSNMTO.BackColor = System.Drawing.Color.White;
                pbMigStoNaviTimeOut.Image = null;
            }

            isCheckOK();
        }

        private void txtSNMTO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        /// <summary>
        /// The path box has no colouring of its own here. isCheckOK sets its colour and error icon,
        /// both on every edit and when focus leaves the box.
        /// </summary>
        private void txtSNMPath_TextChanged(object sender, EventArgs e)
        {
            isCheckOK();
        }

        private void txtSNMPath_Leave(object sender, EventArgs e)
        {
            isCheckOK();
        }

        /// <summary>
        /// Returns the fixed caption of this page instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return "Migration Option";
        }

        /// <summary>
        /// Returns true on the first box whose text differs from the loaded value's ToString()
        /// output. The comparison is textual, so "05" against a loaded 5 counts as a change.
        /// </summary>
        public bool isChanged()
        {
            if (txtMigOsShutWaitTimeOut.Text != MigOsShutWaitTimeOut.ToString()) return true;
            if (txtMigHbaLoginTimeOut.Text != MigHbaLoginTimeOut.ToString()) return true;
            if (txtSNMTO.Text != StonaviTimeOut.ToString()) return true;
            if (txtSNMPath.Text != StonaviPath) return true;
            if (txtMigHbaLoginDelayTime.Text != MigLoginDelayTime.ToString()) return true;
            if (txtMigHbaLogoutDelayTime.Text != MigLogoutDelayTime.ToString()) return true;
            if (txtMigHbaRetryCount.Text != MigCommandRetryCount.ToString()) return true;
            if (txtMigHbaRetryInterval.Text != MigCommandRetryInterval.ToString()) return true;
            if (txtMigMemTransferTime.Text != MigMemTransferTime.ToString()) return true;
            // The check box is compared as a bool, so toggling it off and on again reports no
            // change.
            if (cbMigMemTransferEnable.Checked != MigVRAMTransferEnable) return true;

            return false;
        }

        //-----------------------------------------------------------------
        // Function     When input-item with a partner, a partner is checked.
        // Parameter    Non
        // Return       true:OK false:NG
        //-----------------------------------------------------------------
        public bool isCheckOK()
        {
            // Marshals the call onto the control's UI thread with Invoke and returns that call's
            // result, because the method reads and colours controls.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new deliOpeBool(isCheckOK));
            }
            else
            {
                // check starts true, and any failing section sets it to false without returning.
                // Every later section still runs, so the path box colouring is always refreshed.
                bool check = true;
                double tmpCheck;
                int tmpInt;

                #region OS Shutdown Setting - TimeOut Limit
                // This section is the only one that parses with double alone. Any numeric text
                // from 1 to 60 passes, with no whole-number test.
                if (double.TryParse(txtMigOsShutWaitTimeOut.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_MIG_CMD_RETRY_INTERVAL <= tmpCheck && tmpCheck <= MAX_MIG_CMD_RETRY_INTERVAL)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Storage Login Setting - TimeOut Limit
                // int.TryParse requires a whole number within Int32, and the double parse supplies
                // the value compared with the double constants. Example: "60" passes, "59" fails,
                // and "" fails both parses.
                if (int.TryParse(txtMigHbaLoginTimeOut.Text, out tmpInt) && double.TryParse(txtMigHbaLoginTimeOut.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_TIMEOUT_HBALOGIN <= tmpCheck && tmpCheck <= MAX_TIMEOUT_HBALOGIN)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Storage Navigator Modular Setting - TimeOut Limit
                // Whole numbers from 1 to MAX_MIG_MEM_TRANSFER_TIME, which is 3600, pass.
                if (int.TryParse(txtSNMTO.Text, out tmpInt) && double.TryParse(txtSNMTO.Text, out tmpCheck))
                {
                    // Min Max
                    if (1 <= tmpCheck && tmpCheck <= MAX_MIG_MEM_TRANSFER_TIME)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Login Delay Time
                // Inclusive range 0 to 60, so "0" is valid here.
                if (int.TryParse(txtMigHbaLoginDelayTime.Text, out tmpInt) && double.TryParse(txtMigHbaLoginDelayTime.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_LOGIN_DELAY_TIME <= tmpCheck && tmpCheck <= MAX_LOGIN_DELAY_TIME)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Logout Delay Time
                // Same 0 to 60 inclusive rule as the login delay.
                if (int.TryParse(txtMigHbaLogoutDelayTime.Text, out tmpInt) && double.TryParse(txtMigHbaLogoutDelayTime.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_LOGOUT_DELAY_TIME <= tmpCheck && tmpCheck <= MAX_LOGOUT_DELAY_TIME)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Retry Count
                // Inclusive range 0 to 10.
                if (int.TryParse(txtMigHbaRetryCount.Text, out tmpInt) && double.TryParse(txtMigHbaRetryCount.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_MIG_CMD_RETRY_COUNT <= tmpCheck && tmpCheck <= MAX_MIG_CMD_RETRY_COUNT)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region Retry Interval
                // Inclusive range 1 to 60, so "0" fails here although 0 is valid for the retry
                // count.
                if (int.TryParse(txtMigHbaRetryInterval.Text, out tmpInt) && double.TryParse(txtMigHbaRetryInterval.Text, out tmpCheck))
                {
                    // Min Max
                    if (MIN_MIG_CMD_RETRY_INTERVAL <= tmpCheck && tmpCheck <= MAX_MIG_CMD_RETRY_INTERVAL)
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region TimeOut Limit
                // Inclusive range 900 to 3600 seconds. Example: "899" fails and "900" passes.
                if (int.TryParse(txtMigMemTransferTime.Text, out tmpInt) && double.TryParse(txtMigMemTransferTime.Text, out tmpCheck))
                {
                    // Min Max
                    if ((MIN_MIG_MEM_TRANSFER_TIME <= tmpCheck) && (tmpCheck <= MAX_MIG_MEM_TRANSFER_TIME))
                    {
                        // Continue Check. 
                    }
                    else
                    {
                        check = false;
                    }
                }
                else
                {
                    check = false;
                }
                #endregion

                #region StorageNavigator.exe Path - Check exsist file
                // The path box is reset to the valid look first, and the two checks below can only
                // mark it invalid again.
                txtSNMPath.BackColor = System.Drawing.Color.White;
                pbSNMPath.Image = null;
                // A non-empty path that is not an existing directory is an error. An empty path is
                // skipped here, and because Directory.Exists("") is false it also skips the file
                // check below, so an empty path counts as valid.
                if (!(Directory.Exists(txtSNMPath.Text)) && (txtSNMPath.Text != string.Empty))
                {
                    txtSNMPath.BackColor = System.Drawing.Color.LemonChiffon;
                    pbSNMPath.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                    check = false;
                }
                
                if (Directory.Exists(txtSNMPath.Text))
                {
                    // Directory.GetFiles lists only the folder's top level, so the executables
                    // must sit directly in the chosen folder, not in a subfolder.
                    string[] fInfomation = Directory.GetFiles(txtSNMPath.Text);
                    foreach(string fName in LiCheckFileName)
                    {
                        bool isFind = false;
                        foreach (string file in fInfomation)
                        {
                            FileInfo fInfo = new FileInfo(file);
                            // Compares the bare file name with == in an exact, case-sensitive
                            // match. Example: "AULOGIN.EXE" does not satisfy "aulogin.exe".
                            if(fInfo.Name == fName)
                            {
                                isFind = true;
                                break;
                            }
                        }

                        if (!isFind)
                        {
                            txtSNMPath.BackColor = System.Drawing.Color.LemonChiffon;
                            pbSNMPath.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                            check = false;
                            // Stops at the first missing executable, since one missing file is
                            // enough to reject the path.
                            break;
                        }
                    }
                }
                #endregion

                // Sends the overall result to the hosting options form only when this control sits
                // on a FormUtilityOptions. On any other form, or before it is parented, the result
                // is only returned.
                FormUtilityOptions parent = this.FindForm() as FormUtilityOptions;
                if (parent != null)
                {
                    parent.btEnableControl(check);
                }
                return check;
            }
        }

        /// <summary>
        /// Writes back every setting whose box text differs from the loaded value, logs each change
        /// as old and new, and then updates the loaded copy. The Parse calls throw on text that is
        /// not a valid number, so call this only after isCheckOK has returned true.
        /// </summary>
        public void DoSave()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new deliOpeVoid(DoSave));
                return;
            }
            VirtResult stat;

            //--------------- [OS Shutdown Setting] TimeOut Limit ---------------
            if (txtMigOsShutWaitTimeOut.Text != MigOsShutWaitTimeOut.ToString())
            {
                // Change
                double inTimeOut = double.Parse(txtMigOsShutWaitTimeOut.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigOsShutWaitTimeOut TO:[{1}]->[{2}]"
                                    , this.Name, MigOsShutWaitTimeOut.ToString(), txtMigOsShutWaitTimeOut.Text));

                // The loaded copy is updated right after the setter call, so isChanged stops
                // reporting this setting.
                stat = MFnc.SetMigOsShutWaitTimeOut(inTimeOut);
                MigOsShutWaitTimeOut = inTimeOut;
            }

            //--------------- [Storage Login Setting] TimeOut Limit ---------------
            if (txtMigHbaLoginTimeOut.Text != MigHbaLoginTimeOut.ToString())
            {
                // Change
                int inTimeOut = int.Parse(txtMigHbaLoginTimeOut.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigHbaLoginTimeOut TO:[{1}]->[{2}]"
                                    , this.Name, MigHbaLoginTimeOut.ToString(), txtMigHbaLoginTimeOut.Text));

                stat = MFnc.SetMigHbaLoginTimeOut(inTimeOut);
                MigHbaLoginTimeOut = inTimeOut;
            }

            //--------------- [Storage Login Setting] Login Delay Time ---------------
            if (txtMigHbaLoginDelayTime.Text != MigLoginDelayTime.ToString())
            {
                // Change
                int inTimeOut = int.Parse(txtMigHbaLoginDelayTime.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigLoginDelayTime TO:[{1}]->[{2}]"
                                    , this.Name, MigLoginDelayTime.ToString(), txtMigHbaLoginDelayTime.Text));

                stat = MFnc.SetMigHbaLoginDelayTime(inTimeOut);
                MigLoginDelayTime = inTimeOut;
            }

            //--------------- [Storage Login Setting] Logout Delay Time ---------------
            if (txtMigHbaLogoutDelayTime.Text != MigLogoutDelayTime.ToString())
            {
                // Change
                int inTimeOut = int.Parse(txtMigHbaLogoutDelayTime.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigLogoutDelayTime TO:[{1}]->[{2}]"
                                    , this.Name, MigLogoutDelayTime.ToString(), txtMigHbaLogoutDelayTime.Text));

                stat = MFnc.SetMigHbaLogoutDelayTime(inTimeOut);
                MigLogoutDelayTime = inTimeOut;
            }

            //--------------- [Storage Login Setting] Retry Count ---------------
            if (txtMigHbaRetryCount.Text != MigCommandRetryCount.ToString())
            {
                // Change
                int inRetryCount = int.Parse(txtMigHbaRetryCount.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigCommandRetryCount Count:[{1}]->[{2}]"
                                    , this.Name, MigCommandRetryCount.ToString(), txtMigHbaRetryCount.Text));

                stat = MFnc.SetMigSCSICmdRetryCount(inRetryCount);
                MigCommandRetryCount = inRetryCount;
            }

            //--------------- [Storage Login Setting] Retry Interval ---------------
            if (txtMigHbaRetryInterval.Text != MigCommandRetryInterval.ToString())
            {
                // Change
                int inRetryInterval = int.Parse(txtMigHbaRetryInterval.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigCommandRetryInterval Interval:[{1}]->[{2}]"
                                    , this.Name, MigCommandRetryInterval.ToString(), txtMigHbaRetryInterval.Text));

                stat = MFnc.SetMigSCSICmdRetryInterval(inRetryInterval);
                MigCommandRetryInterval = inRetryInterval;
            }

            //--------------- [Memory Transfer] TimeOut Limit ---------------
            if (txtMigMemTransferTime.Text != MigMemTransferTime.ToString())
            {
                // Change
                int inTimeOut = int.Parse(txtMigMemTransferTime.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigMemTransferTime TO:[{1}]->[{2}]"
                                    , this.Name, MigMemTransferTime.ToString(), txtMigMemTransferTime.Text));

                // The seconds shown in the box are converted back to milliseconds for storage.
                // Example: 1200 is saved as 1200000.
                stat = MFnc.SetMigTimeout(inTimeOut * 1000);
                MigMemTransferTime = inTimeOut;
            }

            //--------------- [Memory Transfer] Enable ---------------
            if (cbMigMemTransferEnable.Checked != MigVRAMTransferEnable)
            {
                // Change
                bool mcbMigMemTransfEnable = cbMigMemTransferEnable.Checked;

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change MigVRAMTransferEnable Enable:[{1}]->[{2}]"
                                    , this.Name, MigVRAMTransferEnable.ToString(), cbMigMemTransferEnable.Text));

                // The check box's Checked state is saved as a bool, and no text is parsed for this
                // setting.
                stat = MFnc.SetMigIsVRAMTrans(mcbMigMemTransfEnable);
                MigVRAMTransferEnable = mcbMigMemTransfEnable;
            }
            
            //--------------- [Storage Navigator Modular Setting] TimeOut Limit ---------------
            if (txtSNMTO.Text != StonaviTimeOut.ToString())
            {
                // Change
                int inTimeOut = int.Parse(txtSNMTO.Text);

                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change StonaviTimeOut TO:[{1}]->[{2}]" 
                                    , this.Name, StonaviTimeOut.ToString(), txtSNMTO.Text));

                stat = MRFnc.SetStoNaviTimeOut(inTimeOut);
                StonaviTimeOut = inTimeOut;
            }

            //--------------- [Storage Navigator Modular Setting]StorageNavigator.exe Path ---------------
            if (txtSNMPath.Text != StonaviPath)
            {
                // Change
                VirtLog.OpeTrace(LogLevel.Info, String.Format(
                                    "[{0}]Change StonaviPath :[{1}]->[{2}]"
                                    , this.Name, StonaviPath, txtSNMPath.Text));

                // The path is written last, so every other changed setting is already saved if
                // this step fails.
                stat = MRFnc.SetStoNaviPath(txtSNMPath.Text);
                if (stat.isError())
                {
                    VirtLog.OpeTrace(LogLevel.Error, "[{0}] Change StonaviPath Error : {1}", this.Name, stat.ToString());
                    // After a failed write the exception leaves StonaviPath unchanged, so
                    // isChanged keeps reporting the path as modified.
                    throw new VirtDummyException("");
                }
                // Updated only after a successful write.
                StonaviPath = txtSNMPath.Text;
            }
        }

        /// <summary>
        /// Lets the user pick the folder that holds the Storage Navigator executables. A confirmed
        /// choice is placed in txtSNMPath, and that assignment triggers validation through
        /// TextChanged.
        /// </summary>
        private void btOpen_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Open Click");
            DialogResult retDlg;
            FolderBrowserDialog FileDialog = new FolderBrowserDialog();
            FileDialog.Description = "Select StorageNavigator Folder";

            // The dialog starts in the current path when that path exists, and otherwise in the
            // user's desktop folder.
            if (!String.IsNullOrEmpty(txtSNMPath.Text) && Directory.Exists(txtSNMPath.Text))
            {
                FileDialog.SelectedPath = System.IO.Path.GetFullPath(txtSNMPath.Text);
            }
            else
            {
                FileDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

            // Creating new folders is disabled, since a new folder could not yet contain the
            // required executables.
            FileDialog.ShowNewFolderButton = false;
            retDlg = FileDialog.ShowDialog(this);
            FileDialog.Dispose();

            // Only an OK result replaces the box text. Cancel leaves the path as it was.
            if (retDlg == DialogResult.OK)
            {
                txtSNMPath.Text = FileDialog.SelectedPath;
            }
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Open. DialogResult:" + retDlg.ToString() + " FileName:" + FileDialog.SelectedPath);
        }

        /// <summary>
        /// Same pattern as the other TextChanged handlers: mark the box invalid, clear the mark for
        /// whole numbers from 0 to 60, then re-validate the page.
        /// </summary>
        private void txtMigHbaLoginDelayTime_TextChanged(object sender, EventArgs e)
        {
            txtMigHbaLoginDelayTime.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigHbaLoginDelayTime.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigHbaLoginDelayTime.Text, out nCheck) && (MIN_LOGIN_DELAY_TIME <= nCheck) && (nCheck <= MAX_LOGIN_DELAY_TIME))
            {
                txtMigHbaLoginDelayTime.BackColor = System.Drawing.Color.White;
                pbMigHbaLoginDelayTime.Image = null;
            }

            isCheckOK();
        }

        /// <summary>
        /// Accepts whole numbers from 0 to 60, the same range as the login delay.
        /// </summary>
        private void txtMigHbaLogoutDelayTime_TextChanged(object sender, EventArgs e)
        {
            txtMigHbaLogoutDelayTime.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigHbaLogoutDelayTime.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigHbaLogoutDelayTime.Text, out nCheck) && (MIN_LOGOUT_DELAY_TIME <= nCheck) && (nCheck <= MAX_LOGOUT_DELAY_TIME))
            {
                txtMigHbaLogoutDelayTime.BackColor = System.Drawing.Color.White;
                pbMigHbaLogoutDelayTime.Image = null;
            }

            isCheckOK();
        }

        /// <summary>
        /// Accepts whole numbers from 0 to 10 for the retry count.
        /// </summary>
        private void txtMigHbaRetryCount_TextChanged(object sender, EventArgs e)
        {
            txtMigHbaRetryCount.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigHbaRetryCount.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigHbaRetryCount.Text, out nCheck) && (MIN_MIG_CMD_RETRY_COUNT <= nCheck) && (nCheck <= MAX_MIG_CMD_RETRY_COUNT))
            {
                txtMigHbaRetryCount.BackColor = System.Drawing.Color.White;
                pbMigHbaRetryCount.Image = null;
            }

            isCheckOK();
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 60 for the retry interval.
        /// </summary>
        private void txtMigHbaRetryInterval_TextChanged(object sender, EventArgs e)
        {
            txtMigHbaRetryInterval.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigHbaRetryInterval.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigHbaRetryInterval.Text, out nCheck) && (MIN_MIG_CMD_RETRY_INTERVAL <= nCheck) && (nCheck <= MAX_MIG_CMD_RETRY_INTERVAL))
            {
                txtMigHbaRetryInterval.BackColor = System.Drawing.Color.White;
                pbMigHbaRetryInterval.Image = null;
            }

            isCheckOK();
        }

        /// <summary>
        /// Accepts whole numbers from 900 to 3600 seconds, matching the range isCheckOK applies
        /// before DoSave converts the value to milliseconds.
        /// </summary>
        private void txtMigMemTransferTime_TextChanged(object sender, EventArgs e)
        {
            txtMigMemTransferTime.BackColor = System.Drawing.Color.LemonChiffon;
            pbMigMemTransferTime.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            int nCheck;
            if (int.TryParse(txtMigMemTransferTime.Text, out nCheck) && (MIN_MIG_MEM_TRANSFER_TIME <= nCheck) && (nCheck <= MAX_MIG_MEM_TRANSFER_TIME))
            {
                txtMigMemTransferTime.BackColor = System.Drawing.Color.White;
                pbMigMemTransferTime.Image = null;
            }

            isCheckOK();
        }
    }
}
