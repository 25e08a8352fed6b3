/*
 * Pressing the step button opens a multi-select file dialog and passes each chosen file, with the
 * password box text, to ReadConfigFile. A failing file gets its own message box, and the remaining
 * files are still read. ReadConfigFile reads the file and runs four checks in order, stopping at
 * the first failure; on success it stores a new CListData in the shared _input.EasyStartDataList
 * and refreshes the list. Next moves the parent wizard on only once _input reports a selection.
 * The NotEncryptXml setting both disables the password box and narrows the dialog filter.
 */
using System;
using System.IO;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.UserForm.Wizard;
using ZalroDex.HvmConf;

namespace ZalroDex.Configuration.EasyStart.UC
{
    /// <summary>
    /// Step1: HVM設定ファイルの読み込み
    /// Reads each chosen configuration file (plain XML when NotEncryptXml is on, else decrypted
    /// with the password given) and checks it with ChkExtData; a file that passes becomes one
    /// target HVM, keyed by its HVM IP address.
    /// </summary>
    public class ES1_ReadConfigFile_UC : ES_StepBase_UC
    {
        private TextBox txtPassword;
        private Label lblPassword;

        public ES1_ReadConfigFile_UC()
            : base(ES_ReadConfigFile_Strings.MSG_FUNCTION_NAME, ES_ReadConfigFile_Strings.MSG_EXPLANATION, "Load File...")
        {
            Panel pnlTop = new Panel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 30;
            this.lblPassword = new Label();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 8);
            this.lblPassword.Text = ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_Password + " :";
            this.txtPassword = new TextBox();
            this.txtPassword.Location = new System.Drawing.Point(90, 5);
            this.txtPassword.Size = new System.Drawing.Size(150, 19);
            this.txtPassword.UseSystemPasswordChar = true;
            pnlTop.Controls.Add(this.lblPassword);
            pnlTop.Controls.Add(this.txtPassword);
            this.Controls.Add(pnlTop);
            // SendToBack moves the panel to the back of the z-order, which WinForms docks first,
            // so the panel takes the very top edge ahead of the controls the base class added.
            pnlTop.SendToBack();
            // 平文XMLの場合はパスワード不要
            this.txtPassword.Enabled = !VirtInitialValue.GetBoolInitialValue("NotEncryptXml", false);
        }

        /// <summary>
        /// HVM設定ファイルを1つ読み込んでチェックし、対象に加える
        /// </summary>
        /// <param name="FilePath">ファイルパス</param>
        /// <param name="Password">暗号化ファイルのパスワード</param>
        /// <returns>チェック結果（Success 以外は対象に加えない）</returns>
        public VirtErrInfo ReadConfigFile(string FilePath, string Password)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[{0}] Read Config File : {1}", FunctionName, FilePath);
            CConfFileData cls = new CConfFileData();
            // Each later check runs only while err is still success, so the returned error comes
            // from the first stage that fails: reading, HVM, PCI device, LPAR, then option data.
            VirtErrInfo err = ChkExtData.XmlSerialize(ref cls, FilePath, Password);
            if (err.isSuccess())
            {
                err = ChkExtData.ChkHVMData(cls);
            }
            if (err.isSuccess())
            {
                err = ChkExtData.ChkPPCIDevData(cls);
            }
            if (err.isSuccess())
            {
                err = ChkExtData.ChkLPARData(cls);
            }
            if (err.isSuccess())
            {
                err = ChkExtData.ChkHvmOptData(cls);
            }
            // On failure nothing is stored, so an entry already held for the same HVM IP stays as
            // it was.
            if (!err.isSuccess())
            {
                VirtLog.OpeTrace(LogLevel.Warning, "[{0}] Config File Error : {1} {2}", FunctionName, FilePath, err.GetMsgWithEC());
                return err;
            }

            CListData d = new CListData();
            d.InputFilename = Path.GetFileNameWithoutExtension(FilePath);
            d.ExtData = cls;
            // Marks the read step as succeeded, with no warnings.
            d.ResultReadConfFile.SetResult(VirtErrInfo.Success, null);
            // 同じHVMのファイルは後から読んだものに置き換える
            _input.EasyStartDataList[cls.HvmConf.HvmIP] = d;
            ShowList();
            return err;
        }

        protected override void ExecuteStep()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.Title = ES_ReadConfigFile_Strings.MSG_IMPORT_FILE_DIALOG;
                if (VirtInitialValue.GetBoolInitialValue("NotEncryptXml", false))
                {
                    dlg.Filter = "HVM Setting File (*" + EasyStartWords.STR_IMPORT_XML_FILE_SUFFIX + ")|*" + EasyStartWords.STR_IMPORT_XML_FILE_SUFFIX;
                }
                else
                {
                    dlg.Filter = ES_ReadConfigFile_Strings.EXT_FILTER_HVMSETTINGFILES;
                }
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string f in dlg.FileNames)
                {
                    // The text is passed even when the box is disabled for plain XML.
                    VirtErrInfo err = ReadConfigFile(f, txtPassword.Text);
                    if (!err.isSuccess())
                    {
                        FormMessage.ShowDialog(this, FunctionName, err);
                    }
                }
            }
        }

        protected override void btNext_Click(object sender, EventArgs e)
        {
            // With no input or nothing selected, a notice (reusing the dialog prompt text) is
            // shown and the wizard stays on this step.
            if (_input == null || !_input.IsSelect())
            {
                MessageBox.Show(this, ES_ReadConfigFile_Strings.MSG_IMPORT_FILE_DIALOG, FunctionName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When the control is not hosted in a FormWizard, pf is null and nothing happens.
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Next();
            }
        }
    }
}
