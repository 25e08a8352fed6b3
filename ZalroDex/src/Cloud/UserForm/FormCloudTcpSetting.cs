/*
 * Edits the TCP settings for the remote LPAR control web connection: the listen port, up to four
 * web server IP addresses, the maximum user count and the access timeout. The constructor reads
 * the current values through VirtLib into private fields and the text boxes, and those fields
 * become the baseline that isChanged and btOK_Click compare against. Key-press filters limit what
 * can be typed. Each TextChanged handler marks its own box with a yellow background and the error
 * provider's icon in a paired PictureBox, then calls isCheckOK, which re-validates every field and
 * enables OK only if all of them pass. btOK_Click writes back only the values that differ from the
 * baseline, logging each change, and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalroDex.Cloud.Function;

using ZalroDex.Common;

namespace ZalroDex.Cloud.UserForm
{
    public partial class FormCloudTcpSetting : Form
    {
        #region 定数定義
        #endregion

        #region 変数定義
        private ZalroDex.Migration.Function.VirtMigrationFunction MFnc = new Migration.Function.VirtMigrationFunction();
        private bool TcpCloudEnable;
        private int TcpPort;
        /// <summary>
        /// UserType holds the stored client type. tmpUserType starts equal to it, and isChanged and
        /// btOK_Click treat any difference between the two as an edit to save.
        /// </summary>
        private TcpClientType UserType = TcpClientType.All;
        private TcpClientType tmpUserType = TcpClientType.All;
        /// <summary>
        /// Filled by VirtLib in the constructor and normalised there to at least four entries.
        /// Indexes 0 to 3 mirror txtTcpIpAddr1 to txtTcpIpAddr4 as the saved baseline.
        /// </summary>
        private List<string> lstSrvIP;
        /// <summary>
        /// These initial values are replaced by the VirtLib reads in the constructor before the
        /// form is shown.
        /// </summary>
        private int TcpMaxUser = 1;
        private int TcpTimeOut = 5;
        private int TcpMaxEvent = 100;

        /// <summary>
        /// Maps each IP text box's Name to the PictureBox beside it, so the single shared
        /// txtTcpIpAddr_TextChanged handler can find which icon to set.
        /// </summary>
        Dictionary<string, PictureBox> dicServerIpPicture = new Dictionary<string, PictureBox>();
        #endregion

        #region コンストラクタ
        public FormCloudTcpSetting()
        {
            // InitializeComponent must run first, because it creates the controls and wires the
            // TextChanged handlers that the assignments below trigger.
            InitializeComponent();
            this.TcpCloudEnable = VirtLib.GetTcpEnableCloudService();
            this.TcpPort = VirtLib.GetTcpPort();
            this.UserType = VirtLib.GetTcpUserType();
            this.tmpUserType = this.UserType;
            VirtLib.GetTcpServerIPList(out this.lstSrvIP);
            this.TcpMaxUser = VirtLib.GetTcpMaxAccessCount();
            this.TcpTimeOut = VirtLib.GetTcpAccessTimeOut();
            this.TcpMaxEvent = VirtLib.GetTcpMaxEventLogCount();

            // Assigning Text raises txtListenPort_TextChanged, which validates the port and runs
            // isCheckOK while the other boxes may still be empty, so OK can be disabled briefly.
            // The later assignments re-run the check.
            this.txtTcpPort.Text = this.TcpPort.ToString();
            // The dictionary has to be filled before any IP box's Text is set, because the
            // TextChanged handler looks the box up by name and would throw KeyNotFoundException
            // for a missing entry.
            dicServerIpPicture.Add(txtTcpIpAddr1.Name, pbServerIpAddr1);
            dicServerIpPicture.Add(txtTcpIpAddr2.Name, pbServerIpAddr2);
            dicServerIpPicture.Add(txtTcpIpAddr3.Name, pbServerIpAddr3);
            dicServerIpPicture.Add(txtTcpIpAddr4.Name, pbServerIpAddr4);
            // With fewer than four stored addresses, the list is discarded and four empty strings
            // are substituted, so isChanged and btOK_Click can always index 0 to 3. With more than
            // four, only the first four are shown and compared.
            if (this.lstSrvIP.Count >= 4)
            {
                this.txtTcpIpAddr1.Text = this.lstSrvIP[0];
                this.txtTcpIpAddr2.Text = this.lstSrvIP[1];
                this.txtTcpIpAddr3.Text = this.lstSrvIP[2];
                this.txtTcpIpAddr4.Text = this.lstSrvIP[3];
            }
            else
            {
                this.lstSrvIP = new List<string> { "", "", "", "" };
                this.txtTcpIpAddr1.Text = "";
                this.txtTcpIpAddr2.Text = "";
                this.txtTcpIpAddr3.Text = "";
                this.txtTcpIpAddr4.Text = "";
            }
            this.txtMaxUserCount.Text = this.TcpMaxUser.ToString();
            // Set last: the box changes from empty to a number, so its TextChanged handler runs
            // isCheckOK once every box holds its loaded value, and OK ends up enabled or disabled
            // according to the full set.
            this.txtTcpTimeout.Text = this.TcpTimeOut.ToString();

            this.Text = "Remote LPAR Control Setting - Virtage Navigator";
            // The base title and the current operation mode go to VirtGuiLib.GetOpeModeTitle, and
            // its result replaces the window title.
            this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);

            // In ReadOnly or CantNaviSetting mode OK is hidden, so the dialog can only be left
            // through Cancel or the window's close box, and nothing is saved.
            if (VirtGlobal.VNaviMode == VNaviOperationMode.ReadOnly ||
                VirtGlobal.VNaviMode == VNaviOperationMode.CantNaviSetting)
            {
                btOK.Visible = false;
            }
            else
            {
                btOK.Visible = true;
            }
        }

        /// <summary>
        /// 変更確認
        /// </summary>
        ///
        /// <returns>
        /// 変更有無
        /// </returns>
        public bool isChanged()
        {
            // Compares each box's text with the baseline loaded in the constructor or last saved
            // by btOK_Click, and the first difference returns true. The comparison is textual, so
            // "080" against a stored 80 (whose ToString is "80") counts as changed.
            if (txtTcpPort.Text != TcpPort.ToString())
            {
                return true;
            }
            if (tmpUserType != UserType)
            {
                return true;
            }
            if (txtTcpIpAddr1.Text != this.lstSrvIP[0])
            {
                return true;
            }

            if (txtTcpIpAddr2.Text != this.lstSrvIP[1])
            {
                return true;
            }

            if (txtTcpIpAddr3.Text != this.lstSrvIP[2])
            {
                return true;
            }

            if (txtTcpIpAddr4.Text != this.lstSrvIP[3])
            {
                return true;
            }

            if (txtMaxUserCount.Text != this.TcpMaxUser.ToString())
            {
                return true;
            }

            if (txtTcpTimeout.Text != this.TcpTimeOut.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// OKボタンの有効化確認
        /// </summary>
        ///
        /// <returns>
        /// なし
        /// </returns>
        public void isCheckOK()
        {
            // Starts true, and each failed rule forces it to false. The "flgOk && true" branches
            // leave it unchanged, so a single failing field is enough to disable OK.
            bool flgOk = true;

            int tmpVal;
            // The port must parse as an int within 1024 to 65535. For example, "80" parses but
            // fails the range, and an empty box fails TryParse.
            if (int.TryParse(txtTcpPort.Text, out tmpVal))
            {
                //　TCP/IPポート　1024 ～65535
                if (1024 <= tmpVal && tmpVal <= 65535)
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }

            }
            else
            {
                flgOk = false;
            }

            // An empty IP box is accepted as an unused slot. Any other text must pass
            // VirtLib.isValidIP.
            if (txtTcpIpAddr1.Text == "")
            {
                flgOk = flgOk && true;
            }
            else
            {
                //　IPアドレス　空 or 正常なIPアドレス形式
                if (VirtLib.isValidIP(txtTcpIpAddr1.Text))
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }
            }
            if (txtTcpIpAddr2.Text == "")
            {
                flgOk = flgOk && true;
            }
            else
            {
                //　IPアドレス　空 or 正常なIPアドレス形式
                if (VirtLib.isValidIP(txtTcpIpAddr2.Text))
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }
            }
            if (txtTcpIpAddr3.Text == "")
            {
                flgOk = flgOk && true;
            }
            else
            {
                //　IPアドレス　空 or 正常なIPアドレス形式
                if (VirtLib.isValidIP(txtTcpIpAddr3.Text))
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }
            }
            if (txtTcpIpAddr4.Text == "")
            {
                flgOk = flgOk && true;
            }
            else
            {
                //　IPアドレス　空 or 正常なIPアドレス形式
                if (VirtLib.isValidIP(txtTcpIpAddr4.Text))
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }
            }

            // The maximum user count must be within 1 to 256. MaxLength 3 on the box caps typed
            // input at 999 before this check runs.
            if (int.TryParse(txtMaxUserCount.Text, out tmpVal))
            {
                //　最大ユーザ数　1 ～ 256
                if (1 <= tmpVal && tmpVal <= 256)
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }

            }
            else
            {
                flgOk = false;
            }
            // The timeout must be within 1 to 1440, and the box's label gives the unit as minutes.
            // MaxLength 4 on the box caps input at 9999.
            if (int.TryParse(txtTcpTimeout.Text, out tmpVal))
            {
                //　ユーザ間隔(タイムアウト)　1 ～ 1440
                if (1 <= tmpVal && tmpVal <= 1440)
                {
                    flgOk = flgOk && true;
                }
                else
                {
                    flgOk = false;
                }
            }
            else
            {
                flgOk = false;
            }

            if (flgOk == false)
            {
                btOK.Enabled = false;
            }
            else
            {
                btOK.Enabled = true;
            }
        }
        #endregion

        #region 数値入力チェック
        /// <summary>
        /// 数値入力チェック
        /// </summary>
        ///
        /// <param name="e">
        /// KeyPressイベント引数
        /// </param>
        ///
        /// <returns>
        /// なし
        /// </returns>
        private void txtNumericalValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and Backspace pass through. Any other character is marked Handled so the
            // TextBox drops it. The port, max user and timeout boxes share this filter.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                 (e.KeyChar == (char)System.Windows.Forms.Keys.Back))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion        

        #region テキスト変更関連
        /// <summary>
        /// Max User数 テキスト変更時処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// イベント発生オブジェクト
        /// </param>
        /// 
        /// <param name="e">
        /// イベント引数
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtMaxUserCount_TextChanged(object sender, EventArgs e)
        {
            // Marks the box invalid first and clears the mark only if the text parses to 0 to 256,
            // so empty or non-numeric text keeps the yellow background and icon. Whether OK is
            // enabled is decided separately by isCheckOK.
            txtMaxUserCount.BackColor = Color.LemonChiffon;
            // The warning picture is a bitmap made from errorProvider1's icon and shown in the
            // PictureBox to the left of the box.
            pbMax.Image = errorProvider1.Icon.ToBitmap();
            int val;
            if (int.TryParse(txtMaxUserCount.Text, out val) && 0 <= val && val <= 256)
            {
                txtMaxUserCount.BackColor = Color.White;
                pbMax.Image = null;
            }
            isCheckOK();
        }

        /// <summary>
        /// Server IPアドレスKeyPress処理
        /// </summary>
        /// 
        /// <param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtServerIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as txtNumericalValue_KeyPress, plus '.', the separator in dotted IPv4 text. The
            // full address format is checked only on TextChanged.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                 (e.KeyChar == (char)System.Windows.Forms.Keys.Back) ||
                 (e.KeyChar == '.'))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Listen ポートチェック関数
        /// </summary>
        /// 
        /// <returns>
        /// 入力値が範囲内か
        /// </returns>
        private bool CheckListenPort()
        {
            int val;
            // Applies the same 1024 to 65535 rule as isCheckOK and is used to choose the port
            // box's colour and icon.
            if (int.TryParse(txtTcpPort.Text, out val))
            {
                if (1024 <= val && val <= 65535)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tcp Listen Port テキスト変更時処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtListenPort_TextChanged(object sender, EventArgs e)
        {
            // Queries the cloud service status on every text change of the port box, including the
            // assignment made in the constructor.
            VirtCloudFunction fnc = new VirtCloudFunction();
            ZalroDex.Cloud.Service.eServiceStatus istatus = fnc.isCloudServiceStarted();

            // While the service is running, the port box is made read-only, and neither its colour
            // nor isCheckOK is updated here. No code in this class sets ReadOnly back to false.
            if (istatus == Cloud.Service.eServiceStatus.Started)
            {
                txtTcpPort.ReadOnly = true;
            }
            else
            {
                if (CheckListenPort())
                {
                    txtTcpPort.BackColor = Color.White;
                    pbListenPort.Image = null;
                }
                else
                {
                    txtTcpPort.BackColor = Color.LemonChiffon;
                    pbListenPort.Image = errorProvider1.Icon.ToBitmap();
                }
                isCheckOK();
            }
        }

        /// <summary>
        /// txtListenPort KeyPress処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtListenPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                 (e.KeyChar == (char)System.Windows.Forms.Keys.Back))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// TcpTimeOut テキスト変更時処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtTcpTimeout_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the max user handler, with the mark cleared for values from 0 to
            // 1440.
            txtTcpTimeout.BackColor = Color.LemonChiffon;
            pbTimeout.Image = errorProvider1.Icon.ToBitmap();
            int val;
            if (int.TryParse(txtTcpTimeout.Text, out val) && 0 <= val && val <= 1440)
            {
                txtTcpTimeout.BackColor = Color.White;
                pbTimeout.Image = null;
            }
            isCheckOK();
        }

        /// <summary>
        /// Server IP Address テキスト変更時処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// 対象コントロール
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void txtTcpIpAddr_TextChanged(object sender, EventArgs e)
        {
            // sender is cast to TextBox, so this handler must only be attached to text boxes. The
            // box's Name selects its paired icon from dicServerIpPicture.
            TextBox target = (TextBox)sender;
            target.BackColor = Color.LemonChiffon;
            PictureBox picture = dicServerIpPicture[target.Name];
            picture.Image = errorProvider1.Icon.ToBitmap();
            // Empty text counts as valid, matching the rule in isCheckOK, so clearing an address
            // slot removes its warning.
            if (target.Text == "" ||
                VirtLib.isValidIP(target.Text))
            {
                target.BackColor = Color.White;
                picture.Image = null;
            }
            isCheckOK();
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// btShow押下処理
        /// </summary>
        /// 
        ///<param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        private void btShow_Click(object sender, EventArgs e)
        {
            // Opens the password dialog modally. Dispose is called afterwards because a form shown
            // with ShowDialog is not disposed when it closes.
            FormCloudHvmWebPassword formHvw = new FormCloudHvmWebPassword();
            formHvw.ShowDialog();
            formHvw.Dispose();
        }

        /// <summary>
        /// btOK押下処理
        /// <param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // OK is enabled only after isCheckOK passes, so the int.Parse calls below expect
            // digits in range. Any exception is logged through VirtLog and the form stays open.
            try
            {
                // Each setting is written only if it differs from the baseline, and its baseline
                // field is updated right after the write. Settings written before a later
                // exception therefore stay saved, and a second OK does not write them again.
                if (txtTcpPort.Text != this.TcpPort.ToString())
                {
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change TCP Port" + " [" + this.TcpPort.ToString() + "]->[" + txtTcpPort.Text + "]");
                    int val = int.Parse(txtTcpPort.Text);
                    VirtLib.SetTcpPort(val);
                    this.TcpPort = val;
                }
                if (tmpUserType != UserType)
                {
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change User Type" + " [" + this.UserType.ToString() + "]->[" + tmpUserType + "]");
                    VirtLib.SetTcpUserType(tmpUserType);
                    UserType = tmpUserType;
                }


                // If any slot changed, all four addresses, including empty slots, are sent to
                // VirtLib as one list.
                if (this.lstSrvIP[0] != this.txtTcpIpAddr1.Text ||
                    this.lstSrvIP[1] != this.txtTcpIpAddr2.Text ||
                    this.lstSrvIP[2] != this.txtTcpIpAddr3.Text ||
                    this.lstSrvIP[3] != this.txtTcpIpAddr4.Text)
                {
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change IP Addr" + " [" + this.lstSrvIP[0] + "]->[" + this.txtTcpIpAddr1.Text + "] " +
                                                                         "[" + this.lstSrvIP[1] + "]->[" + this.txtTcpIpAddr2.Text + "] " +
                                                                         "[" + this.lstSrvIP[2] + "]->[" + this.txtTcpIpAddr3.Text + "] " +
                                                                         "[" + this.lstSrvIP[3] + "]->[" + this.txtTcpIpAddr4.Text + "]");

                    List<string> lstIP = new List<string>();
                    lstIP.Add(this.txtTcpIpAddr1.Text);
                    lstIP.Add(this.txtTcpIpAddr2.Text);
                    lstIP.Add(this.txtTcpIpAddr3.Text);
                    lstIP.Add(this.txtTcpIpAddr4.Text);

                    VirtLib.SetTcpServerIPList(lstIP);
                    // The baseline is copied element by element into the existing four-entry list,
                    // so later comparisons in isChanged use the saved values.
                    this.lstSrvIP[0] = lstIP[0];
                    this.lstSrvIP[1] = lstIP[1];
                    this.lstSrvIP[2] = lstIP[2];
                    this.lstSrvIP[3] = lstIP[3];
                }
                if (txtMaxUserCount.Text != this.TcpMaxUser.ToString())
                {
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change TCP Max Value" + " [" + this.TcpMaxUser.ToString() + "]->[" + txtMaxUserCount.Text + "]");
                    int val = int.Parse(txtMaxUserCount.Text);
                    VirtLib.SetTcpMaxAccessCount(val);
                    this.TcpMaxUser = val;
                }
                if (txtTcpTimeout.Text != this.TcpTimeOut.ToString())
                {
                    int val = int.Parse(txtTcpTimeout.Text);
                    VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]" + "Change TCP T.O" + " [" + this.TcpTimeOut.ToString() + "]->[" + txtTcpTimeout.Text + "]");
                    VirtLib.SetTcpAccessTimeOut(val);
                    this.TcpTimeOut = val;
                }
                // Reached only when every write above succeeded.
                this.Close();
            }
            catch (Exception fe)
            {
                VirtLog.ExceptionTrace(fe, "");
            }
        }

        /// <summary>
        /// btCancel押下処理
        /// <param name="sender">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <param name="e">
        /// 空白（未使用）
        /// </param>
        /// 
        /// <returns>
        /// なし
        /// </returns>
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so the edits in the text boxes are discarded.
            this.Close();
        }
        #endregion
    }
}
