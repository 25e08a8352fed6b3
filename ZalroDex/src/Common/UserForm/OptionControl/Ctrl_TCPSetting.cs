/*
 * User control that loads the TCP service settings through VirtLib, shows them for editing, checks
 * each entry as it is typed, reports whether anything differs from what was loaded, and writes
 * back only the settings that differ. The constructor reads every setting into private cache
 * fields and then copies them into the controls. Each TextChanged handler colours its own box,
 * sets or clears its error icon, and then calls isCheckOK, which checks every field and passes the
 * overall result to the parent form's buttons. isChanged and DoSave both compare the controls with
 * the cache fields, and DoSave updates the cache after each write. While the cloud service reports
 * Started, the cloud checkbox and the port box are locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalroDex.Migration.Function;

namespace ZalroDex.Common.UserForm.OptionControl
{
    /// <summary>
    /// リモートPARTITION リソース制御設定コントロール
    /// </summary>
    public partial class Ctrl_TCPSetting : UserControl ,IUtilityOption
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Ctrl_TCPSetting()
        {
            // InitializeComponent must run first: the lines below assign to the controls it
            // creates, and the TextChanged and CheckedChanged handlers it wires fire while those
            // assignments run.
            InitializeComponent();

            // TCP
            this.TcpCloudEnable = VirtLib.GetTcpEnableCloudService();
            this.TcpPort = VirtLib.GetTcpPort();
            //BFVT01L016
            this.UserType = VirtLib.GetTcpUserType();
            // tmpUserType starts equal to UserType, so isChanged reports no user type change until
            // a radio button handler records a different type.
            this.tmpUserType = this.UserType;
            // The out parameter fills lstSrvIP, and this constructor, isChanged and DoSave read
            // entries 0 to 3 by index, so the list must hold at least four entries or the indexer
            // throws ArgumentOutOfRangeException.
            VirtLib.GetTcpServerIPList(out this.lstSrvIP);
            this.TcpMaxUser = VirtLib.GetTcpMaxAccessCount();
            this.TcpTimeOut = VirtLib.GetTcpAccessTimeOut();
            //BFVT01L016
            this.TcpMaxEvent = VirtLib.GetTcpMaxEventLogCount();

            // 画面表示
            // TCPサービス制御項目
            this.cbTcpColudEnable.Checked = TcpCloudEnable;
            // Assigning Text fires txtListenPort_TextChanged when the text changes, so the cloud
            // service state is queried and isCheckOK runs here, during construction.
            this.txtTcpPort.Text = TcpPort.ToString();
            //BFVT01L016
            if(this.UserType == TcpClientType.All)
            {
                // TCP 接続許可ユーザタイプ : 全てのユーザを許可
                this.rbAll.Checked = true;
                // Changing rbAll.Checked from false to true fires rbAll_CheckedChanged, which also
                // locks the IP boxes and sets tmpUserType to All. Setting rbAssign.Checked to
                // false does not change its value here, so its handler does not run.
                this.rbAssign.Checked = false;
                this.txtTcpIpAddr1.ReadOnly = true;
                this.txtTcpIpAddr2.ReadOnly = true;
                this.txtTcpIpAddr3.ReadOnly = true;
                this.txtTcpIpAddr4.ReadOnly = true;
            } else {
                // TCP 接続許可ユーザタイプ : 特定のユーザを許可
                this.rbAll.Checked = false;
                // In this branch rbAssign_CheckedChanged fires and sets tmpUserType to Assign,
                // matching the UserType read above.
                this.rbAssign.Checked = true;
                this.txtTcpIpAddr1.ReadOnly = false;
                this.txtTcpIpAddr2.ReadOnly = false;
                this.txtTcpIpAddr3.ReadOnly = false;
                this.txtTcpIpAddr4.ReadOnly = false;
            }
            //BFVT01L016
            #region IP Disctionary
            this.dicServerIpPicture.Add(txtTcpIpAddr1.Name, pbServerIpAddr1);
            this.dicServerIpPicture.Add(txtTcpIpAddr2.Name,pbServerIpAddr2);
            this.dicServerIpPicture.Add(txtTcpIpAddr3.Name,pbServerIpAddr3);
            this.dicServerIpPicture.Add(txtTcpIpAddr4.Name,pbServerIpAddr4);
            #endregion
            
            // 接続許可IPアドレス
            this.txtTcpIpAddr1.Text = lstSrvIP[0];
            this.txtTcpIpAddr2.Text = lstSrvIP[1];
            this.txtTcpIpAddr3.Text = lstSrvIP[2];
            this.txtTcpIpAddr4.Text = lstSrvIP[3];
            this.txtMaxUserCount.Text = TcpMaxUser.ToString();
            // TCPタイムアウト時間
            this.txtTcpTimeout.Text = TcpTimeOut.ToString();
            //BFVT01L016
            this.txtMaxEventCount.Text = TcpMaxEvent.ToString();

            // クラウドサービスが動作しているかどうかで、画面の使用可否を制御する
            ZalroDex.Cloud.Function.VirtCloudFunction cFnc = new ZalroDex.Cloud.Function.VirtCloudFunction();
            // Only the Started status locks the controls; every other status leaves the cloud
            // checkbox and the port box editable.
            ZalroDex.Cloud.Service.eServiceStatus cStat = cFnc.isCloudServiceStarted();
            if (cStat == ZalroDex.Cloud.Service.eServiceStatus.Started)
            {
                // クラウドサービスが動作しているとき
                // クラウドサービスと通信に使ポートが閉塞すると復旧作業ができないため、設定オプションを変更できないように保護する。
                this.cbTcpColudEnable.Enabled = false;
                // ReadOnly stops typing in the port box, and disabling the checkbox stops it from
                // being toggled, so neither of these settings can reach DoSave as a change.
                this.txtTcpPort.ReadOnly = true;
            }
            else
            {
                // クラウドサービスが動作していないとき
                // ポートの変更、クラウドサービスの有無は変更可能とする
                this.cbTcpColudEnable.Enabled = true;
                this.txtTcpPort.ReadOnly = false;
            }
        }

        public override string ToString()
        {
            // The caption is a fixed string and does not depend on any setting.
            return "Remote LPAR Control";
        }

        /// <summary>
        /// Property
        /// </summary>
        private bool TcpCloudEnable;
        /// <summary>
        /// These fields hold the values last read from VirtLib or last saved by DoSave. isChanged
        /// and DoSave measure changes against them, not against the stored settings.
        /// </summary>
        private int TcpPort;
        private VirtMigrationFunction MFnc = new VirtMigrationFunction();
        //BFVT01L016
        private List<string> lstSrvIP;
        /// <summary>
        /// UserType is the saved client type, and tmpUserType is the type currently picked with the
        /// radio buttons. DoSave copies tmpUserType into UserType once it has been written.
        /// </summary>
        private TcpClientType UserType = TcpClientType.All;
        private TcpClientType tmpUserType = TcpClientType.All;

        /// <summary>
        /// These initialisers are overwritten by the constructor's VirtLib reads, so they only
        /// apply before those reads run.
        /// </summary>
        private int TcpMaxUser = 1;
        private int TcpTimeOut = 5;

        //BFVT01L016
        private int TcpMaxEvent = 100;

        /// <summary>
        /// Keyed by text box Name, so all four IP boxes can share one TextChanged handler and still
        /// update their own icon.
        /// </summary>
        private Dictionary<string, PictureBox> dicServerIpPicture = new Dictionary<string, PictureBox>();
        
        /// <summary>
        /// Ctrl_TCPSettingのValue変化検知メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        public bool isChanged()
        {
            // Returns at the first difference it finds. Numbers are compared as text, so a box
            // holding "05" counts as changed from a cached 5.
            if (this.cbTcpColudEnable.Checked != TcpCloudEnable)
            {
                return true;
            }

            if (this.txtTcpPort.Text != TcpPort.ToString())
            {
                return true;
            }

            //BFVT01L016
            if (tmpUserType != UserType)
            {
                return true;
            }
            // Addresses are compared by exact text, so an empty box differs from any stored
            // non-empty entry.
            if (this.txtTcpIpAddr1.Text != lstSrvIP[0])
            {
                return true;
            }
            if (this.txtTcpIpAddr2.Text != lstSrvIP[1])
            {
                return true;
            }
            if (this.txtTcpIpAddr3.Text != lstSrvIP[2])
            {
                return true;
            }
            if (this.txtTcpIpAddr4.Text != lstSrvIP[3])
            {
                return true;
            }

            if (this.txtMaxUserCount.Text != TcpMaxUser.ToString())
            {
                return true;
            }

            if (this.txtTcpTimeout.Text != TcpTimeOut.ToString())
            {
                return true;
            }

            //BFVT01L016
            if (this.txtMaxEventCount.Text != TcpMaxEvent.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ctrl_TCPSettingのValueがOKかどうかのチェック
        /// </summary>
        /// <returns>処理結果</returns>
        public bool isCheckOK()
        {
            // When called from another thread, the method runs itself again on the control's UI
            // thread through Invoke and returns that call's boolean result.
            if (this.InvokeRequired == true)
            {
                return (bool)this.Invoke(new deliOpeBool(this.isCheckOK));
            }
            // Every check runs even after an earlier one fails, and each can only move reVal from
            // true to false. For example, port "80" together with a valid count still gives false.
            bool reVal = true;
            
            // クラウドの待ち受けポート
            // 1024～65535
            int iWork;
            if (int.TryParse(txtTcpPort.Text, out iWork))
            {
                // The accepted range matches the label next to the box: 20660 passes, while 1023
                // and 65536 fail.
                if ((1024 <= iWork) && (iWork <= 65535))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            else
            {
                reVal = false;
            }
            //BFVT01L016
            #region IP Address

            if (txtTcpIpAddr1.Text != "")
            {
                // An empty IP box counts as valid, and a non-empty one must pass isValidIP. These
                // checks run whichever radio button is selected.
                if (VirtLib.isValidIP(txtTcpIpAddr1.Text))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            if (txtTcpIpAddr2.Text != "")
            {
                if (VirtLib.isValidIP(txtTcpIpAddr2.Text))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            if (txtTcpIpAddr3.Text != "")
            {
                if (VirtLib.isValidIP(txtTcpIpAddr3.Text))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }

            if (txtTcpIpAddr4.Text != "")
            {
                if (VirtLib.isValidIP(txtTcpIpAddr4.Text))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            #endregion

            if (int.TryParse(this.txtMaxUserCount.Text, out iWork))
            {
                // Must be 1 to 256, the range shown on label2. Empty text fails TryParse and so
                // makes the result false.
                if ((1 <= iWork) && (iWork <= 256))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            else
            {
                reVal = false;
            }

            if (int.TryParse(this.txtTcpTimeout.Text, out iWork))
            {
                // The timeout is in minutes and may be 0 to 1440; 0 itself is accepted.
                if ((0 <= iWork) && (iWork <= 1440))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            else
            {
                reVal = false;
            }

            //BFVT01L016
            #region TCP Event
            if (int.TryParse(this.txtMaxEventCount.Text, out iWork))
            {
                // Must be 50 to 1000, so the default of 100 passes and 49 fails.
                if ((50 <= iWork) && (iWork <= 1000))
                {
                    reVal = reVal && true;
                }
                else
                {
                    reVal = false;
                }
            }
            else
            {
                reVal = false;
            }
 	        #endregion

            // FindForm returns null while the control is not inside a FormUtilityOptions, for
            // example during construction. The result is then only returned and no buttons are
            // updated.
            FormUtilityOptions f = this.FindForm() as FormUtilityOptions;
            if (f != null)
            {
                // 親フォームのボタンの有効状態を検査結果で更新する
                f.btEnableControl(reVal);
            }

            return reVal;
        }

        /// <summary>
        /// Ctrl_TCPSettingの保存
        /// </summary>
        public void DoSave()
        {
            // Same thread marshalling as isCheckOK; the return stops the calling thread from
            // saving a second time after the Invoke.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new deliOpeVoid(this.DoSave));
                return;
            }
            //Genericity : 保存
            if (this.cbTcpColudEnable.Checked != TcpCloudEnable)
            {
                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change Cloud Enable ["
                    + TcpCloudEnable.ToString() + "]->["
                    + cbTcpColudEnable.Checked + "]");

                // クラウド連携を使用する
                bool useCloud = cbTcpColudEnable.Checked;
                // Each block below writes one setting only when its control differs from the
                // cache, logs the old and new values, and then updates the cache so that isChanged
                // returns false afterwards.
                VirtLib.SetTcpEnableCloudService(useCloud);
                this.TcpCloudEnable = useCloud;
            }

            // int.Parse throws FormatException or OverflowException on text that is not a number,
            // so the numeric boxes must hold valid digits before DoSave runs.
            if (this.txtTcpPort.Text != TcpPort.ToString())
            {
                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change TCP Port ["
                    + TcpPort.ToString() + "]->["
                    + txtTcpPort.Text + "]");

                // クラウドの接続待受けポート設定
                int iPort = int.Parse(this.txtTcpPort.Text);
                VirtLib.SetTcpPort(iPort);
                this.TcpPort = iPort;
            }
            //BFVT01L016
            if (tmpUserType != UserType)
            {
                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change User Type ["
                    + UserType.ToString() + "]->["
                    + tmpUserType + "]");
                // The pending type from the radio buttons is saved and becomes the new UserType.
                VirtLib.SetTcpUserType(tmpUserType);
                this.UserType = tmpUserType;
            }
            // If any one entry differs, all four boxes are saved together as one list in box
            // order, empty entries included.
            if (
                (lstSrvIP[0] != txtTcpIpAddr1.Text) ||
                (lstSrvIP[1] != txtTcpIpAddr2.Text) ||
                (lstSrvIP[2] != txtTcpIpAddr3.Text) ||
                (lstSrvIP[3] != txtTcpIpAddr4.Text))

            {
                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change IP Addr ["
                    + lstSrvIP[0] + "]->["
                    + txtTcpIpAddr1.Text + "] ["
                    + lstSrvIP[1] + "]->["
                    + txtTcpIpAddr2.Text + "] ["
                    + lstSrvIP[2] + "]->["
                    + txtTcpIpAddr3.Text + "] ["
                    + lstSrvIP[3] + "]->["
                    + txtTcpIpAddr4.Text + "]");
                List<string> lstIP = new List<string>();
                lstIP.Add(txtTcpIpAddr1.Text);
                lstIP.Add(txtTcpIpAddr2.Text);
                lstIP.Add(txtTcpIpAddr3.Text);
                lstIP.Add(txtTcpIpAddr4.Text);
                VirtLib.SetTcpServerIPList(lstIP);
                // The cached list is updated entry by entry, so lstSrvIP stays the same list
                // object that the comparisons read.
                lstSrvIP[0] = lstIP[0];
                lstSrvIP[1] = lstIP[1];
                lstSrvIP[2] = lstIP[2];
                lstSrvIP[3] = lstIP[3];
            }
            if (this.txtMaxUserCount.Text != TcpMaxUser.ToString())
            {
                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change TCP Max Value ["
                    + TcpMaxUser.ToString() + "]->["
                    + txtMaxUserCount.Text + "]");

                VirtLib.SetTcpMaxAccessCount(int.Parse(this.txtMaxUserCount.Text));
                this.TcpMaxUser = int.Parse(this.txtMaxUserCount.Text);
            }

            if (this.txtTcpTimeout.Text != TcpTimeOut.ToString())
            {
                // The text is parsed before the log line, so a parse failure throws before
                // anything is logged or saved.
                int tmp = int.Parse(this.txtTcpTimeout.Text);

                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change TCP T.O ["
                    + TcpTimeOut.ToString() + "]->["
                    + txtTcpTimeout.Text + "]");

                VirtLib.SetTcpAccessTimeOut(tmp);
                this.TcpTimeOut = tmp;
            }
            //BFVT01L016
            if (this.txtMaxEventCount.Text != TcpMaxEvent.ToString())
            {
                int tmp = int.Parse(this.txtMaxEventCount.Text);

                // ログ出力
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change TCP Max Event ["
                    + TcpMaxEvent.ToString() + "]->["
                    + txtMaxEventCount.Text + "]");

                VirtLib.SetTcpMaxEventLogCount(tmp);
                this.TcpMaxEvent = tmp;
            }
        }

        /// <summary>
        /// 数値かどうかをチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyPressEventArgsオブジェクト</param>
        /// <remarks>0～9かBackSpacekeyかを確認する</remarks>
        private void txtNumericalValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace get through; Handled = true drops any other
            // typed character. For example, '-' and '.' are dropped, so a negative value cannot be
            // typed.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 最大ユーザ数変化時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void txtMaxUserCount_TextChanged(object sender, EventArgs e)
        {
            // The box starts in the error state and is cleared only when the text parses and lies
            // in 1 to 256. Empty text therefore keeps the error icon.
            txtMaxUserCount.BackColor = Color.LemonChiffon;
            pbMax.Image = SystemIcons.Error.ToBitmap();

            int iValue;
            if (int.TryParse(txtMaxUserCount.Text, out iValue))
            {
                if (1 <= iValue && iValue <= 256)
                {
                    txtMaxUserCount.BackColor = Color.White;
                    pbMax.Image = null;
                }
            }

            // isCheckOK checks every field, not just this one, so the parent form's buttons
            // reflect the whole control.
            isCheckOK();
        }

        /// <summary>
        /// IP Address欄数値か「.」かチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyPressEventArgsオブジェクト</param>
        /// <remarks>0～9か「.」かBackSpacekeyかを確認する</remarks>
        private void txtServerIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits return at once with the key accepted. Apart from them, only backspace and '.'
            // get through, which is enough to type a dotted address.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') return;
            if ((e.KeyChar != (char)Keys.Back) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 待ち受けポート欄チェック
        /// </summary>
        private bool CheckListenPort()
        {
            // Uses the same 1024 to 65535 range as the port check in isCheckOK.
            if (int.TryParse(txtTcpPort.Text, out int iValue))
            {
                if (1024 <= iValue && iValue <= 65535)
                {
                    return true;
                } 
            }

            return false;
        }

        /// <summary>
        /// 待ち受けポート変化時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void txtListenPort_TextChanged(object sender, EventArgs e)
        {
            // クラウドサービスが動作しているかどうかで、画面の使用可否を制御する
            ZalroDex.Cloud.Function.VirtCloudFunction cFnc = new ZalroDex.Cloud.Function.VirtCloudFunction();
            ZalroDex.Cloud.Service.eServiceStatus cStat = cFnc.isCloudServiceStarted();
            // While the cloud service is Started, the handler locks the box again and returns
            // early, so the box is not recoloured and isCheckOK is not called.
            if (cStat == ZalroDex.Cloud.Service.eServiceStatus.Started)
            {
                // クラウドサービスが動作しているとき
                // クラウドサービスと通信に使ポートが閉塞すると復旧作業ができないため、設定オプションを変更できないように保護する。
                this.txtTcpPort.ReadOnly = true;
                return;
            }


            // A valid port clears the highlight and the icon; any other text, including empty
            // text, shows the error state.
            if (CheckListenPort())
            {
                txtTcpPort.BackColor = Color.White;
                pbListenPort.Image = null;
            }
            else
            {
                txtTcpPort.BackColor = Color.LemonChiffon;
                pbListenPort.Image = SystemIcons.Error.ToBitmap(); 
            }

            isCheckOK();
        }

        /// <summary>
        /// 数値かどうかをチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyPressEventArgsオブジェクト</param>
        /// <remarks>0～9かBackSpacekeyかを確認する</remarks>
        private void txtListenPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// タイムアウト時間変化時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void txtTcpTimeout_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the session count, with the range 0 to 1440; "0" clears the error.
            txtTcpTimeout.BackColor = Color.LemonChiffon;
            pbTimeout.Image = SystemIcons.Error.ToBitmap();

            int iValue;
            if (int.TryParse(txtTcpTimeout.Text, out iValue))
            {
                if (0 <= iValue && iValue <= 1440)
                {
                    txtTcpTimeout.BackColor = Color.White;
                    pbTimeout.Image = null;
                }
            }

            isCheckOK();
        }

        /// <summary>
        /// 接続許可IPアドレス変化時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void txtTcpIpAddr_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.BackColor = Color.LemonChiffon;
            
            // The sender's Name picks this box's icon from dicServerIpPicture. A box whose name is
            // not in the dictionary would throw KeyNotFoundException.
            PictureBox pb = this.dicServerIpPicture[txt.Name];
            pb.Image = SystemIcons.Error.ToBitmap(); 
            // Empty text counts as valid, matching isCheckOK, so clearing a box removes its error
            // icon.
            if(( txt.Text == "") || (VirtLib.isValidIP(txt.Text))){
                txt.BackColor = Color.White;
                pb.Image = null;
            }

            isCheckOK();
        }
        
        #region eventmax
        /// <summary>
        /// Same pattern as the other numeric handlers: the error state is cleared only for a value
        /// from 50 to 1000, and then every field is checked again.
        /// </summary>
        private void txtMaxEventCount_TextChanged(object sender, EventArgs e)
        {
            txtMaxEventCount.BackColor = Color.LemonChiffon;
            pbEventCount.Image = SystemIcons.Error.ToBitmap();

            int iValue;
            if (int.TryParse(txtMaxEventCount.Text, out iValue))
            {
                if (50 <= iValue && iValue <= 1000)
                {
                    txtMaxEventCount.BackColor = Color.White;
                    pbEventCount.Image = null;
                }
            }

            isCheckOK();
        }
#endregion

        /// <summary>
        /// 接続許可IP addressに"All IP Address"にチェックした時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Locks the four IP boxes and records All as the pending type. The saved UserType
            // changes only when DoSave runs.
            this.txtTcpIpAddr1.ReadOnly = true;
            this.txtTcpIpAddr2.ReadOnly = true;
            this.txtTcpIpAddr3.ReadOnly = true;
            this.txtTcpIpAddr4.ReadOnly = true;
            this.tmpUserType = TcpClientType.All;
        }

        /// <summary>
        /// 接続許可IP addressに"Assign IP Address"にチェックした時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgsオブジェクト</param>
        private void rbAssign_CheckedChanged(object sender, EventArgs e)
        {
            // Unlocks the four IP boxes for editing and records Assign as the pending type, which
            // DoSave later compares with UserType.
            this.txtTcpIpAddr1.ReadOnly = false;
            this.txtTcpIpAddr2.ReadOnly = false;
            this.txtTcpIpAddr3.ReadOnly = false;
            this.txtTcpIpAddr4.ReadOnly = false;
            this.tmpUserType = TcpClientType.Assign;
        }

    }
}
