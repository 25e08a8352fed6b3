/*
 * Validates and stores the per-row iSCSI boot settings that the CHAP and DHCP detail grids edit.
 * The CellEndEdit handlers copy row 0 of a detail grid into the CiSCSIData entry in dctiSCSIData
 * that matches the row selected in the iSCSI enable grid, turning blank cells into empty strings,
 * and then call CheckCommitState. CheckCHAPData, CheckInitiatorName and CheckDhcpData read that
 * stored data and the enable-grid cells. On the first rule that fails they show one message
 * dialog, set ErrDataFlg to true and return. They set the flag to false only when everything they
 * check passes, so callers read ErrDataFlg after calling a check. The IP rules turn dotted quads
 * into 32-character binary strings with insertZeroStr and compare network bits against host bits.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.Viewer.Common;
using ZalroDex.Common.Controls;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting : ConfigCommonUC
    {
        /// <summary>
        /// CHAP設定でNG項目がないかチェック
        /// </summary>
        private void CheckCHAPData()
        {
            // An empty iSCSI grid returns before ErrDataFlg is touched, so the flag keeps whatever
            // value an earlier check left in it.
            if (dgvdiSCSIEnable.Rows.Count == 0)
            {
                return;
            }

            VirtErrInfo dstErr;

            // Rows are checked in grid order and the method returns at the first failing rule.
            // Only one dialog is shown per call, even when several rows are wrong.
            foreach (DataGridViewRow row in dgvdiSCSIEnable.Rows)
            {
                // Value.ToString() has no null guard here, so these cells must hold a value. The
                // comparisons below are against display strings such as "Enable", "None" and
                // "Mutual".
                string iSCSIEnable = row.Cells[ClmId_EnableiSCSI].Value.ToString();   //iSCSI Enable
                string CHAPType = row.Cells[ClmId_CHAPType].Value.ToString();   //CHAType

                // The CHAP rules run only when the CHAP detail grid exists and has rows; otherwise
                // every row is skipped and the method ends with ErrDataFlg false. dctiSCSIData is
                // indexed by the grid row index, so it needs an entry for each row.
                if (dgvdCHAPDetail != null && dgvdCHAPDetail.Rows.Count != 0)
                {
                    //iSCSI設定詳細 (CHAP)
                    CiSCSIData dstiSCSIDetail = dctiSCSIData[row.Index];

                    /// CHAP Name
                    string CHAPName = dstiSCSIDetail.CHAPName;  //CHAP設定の「CHAP Name」
                    // A CHAP name is required only when iSCSI is "Enable" and the CHAP type is
                    // anything other than "None". The name and the reverse name use the same error
                    // code and pass the field label as the message argument.
                    if (CHAPType != "None" && iSCSIEnable == "Enable" && string.IsNullOrEmpty(CHAPName))   //iSCSI Enable有効、CHAPTypeがNone以外で必須項目がNULLの場合以下のメッセージを表示
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "CHAP Name" }, new object[] { "CHAP Name" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);

                        ErrDataFlg = true;
                        return;
                    }

                    /// CHAP Secret
                    string CHAPSecret = dstiSCSIDetail.CHAPSecret;  //CHAP設定の「CHAP Secret」
                    // The secret must be 12 to 16 characters inclusive: 11 characters fail, 12 and
                    // 16 pass, 17 fail. An empty secret stored as "" has length 0 and fails. With
                    // CHAP type "None" or iSCSI not enabled, the secret is not checked at all.
                    if (CHAPType != "None" && iSCSIEnable == "Enable")   //iSCSI Enable有効、CHAPTypeがNone以外の場合以下のメッセージを表示
                    {
                        //文字数チェック
                        if (CHAPSecret.Length < 12 || CHAPSecret.Length > 16)
                        {
                            dstErr = new VirtErrInfo(805442564UL, eErrLevel.err, new object[] { "CHAP Secret" }, new object[] { "CHAP Secret" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }
                    }

                    /// CHAP Reverse Name
                    string ReverseName = dstiSCSIDetail.ReverseName;    //CHAP設定の「Reverse CHAP Name」
                    // Only the "Mutual" type needs the reverse name and reverse secret. Other
                    // types other than "None" need only the forward name and secret.
                    if (CHAPType == "Mutual" && iSCSIEnable == "Enable" && string.IsNullOrEmpty(ReverseName))    //iSCSI Enable有効、CHAPTypeがMutual、Reverse Nameが未入力の場合以下のメッセージを表示  
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Reverse CHAP Name" }, new object[] { "Reverse CHAP Name" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }

                    /// CHAP Reverse Secret
                    string ReverseSecret = dstiSCSIDetail.ReverseSecret;    //CHAP設定の「Reverse CHAP Secret」
                    // The reverse secret is held to the same 12 to 16 character range as the
                    // forward secret, and is checked before the two secrets are compared.
                    if (CHAPType == "Mutual" && iSCSIEnable == "Enable")    //iSCSI Enable有効、CHAPTypeがMutualの場合以下のメッセージを表示
                    {
                        //CHAP Reverse Secretの文字数チェック
                        if (ReverseSecret.Length < 12 || ReverseSecret.Length > 16)
                        {
                            dstErr = new VirtErrInfo(805442564UL, eErrLevel.err, new object[] { "Reverse CHAP Secret" }, new object[] { "Reverse CHAP Secret" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }
                        // After both lengths pass, identical forward and reverse secrets are
                        // rejected with their own error code. The string == comparison is ordinal
                        // and case-sensitive, so "Abcdefghijkl" and "abcdefghijkl" count as
                        // different.
                        if (CHAPSecret == ReverseSecret)    //「CHAP SecretとCHAP Reverse Secretが同一」の場合以下のメッセージを表示
                        {
                            dstErr = new VirtErrInfo(805442566UL, eErrLevel.err, new object[] { "CHAP Secret , Reverse CHAP Secret" }, new object[] { "CHAP Secret , Reverse CHAP Secret" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }
                    }
                }
            }

            // Reached only when no row failed, which clears a true flag left by an earlier failed
            // check.
            ErrDataFlg = false;
        }

        /// <summary>
        /// CHAP設定の入力チェック
        /// </summary>
        private void dgvdCHAPDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in the copy below is logged and shown as the generic internal error.
            // Fields copied before the exception stay updated.
            try
            {
                // With no iSCSI row there is no CiSCSIData entry to write into, so the edit is
                // ignored.
                if (dgvdiSCSIEnable.Rows.Count == 0)
                {
                    //iSCSI設定が取られていなかったら何もしない
                    return;
                }

                //現在の選択行
                DataGridViewRow currentRow = dgvdiSCSIEnable.CurrentRow;
                // The edit is stored against the row selected in the iSCSI grid, not against
                // e.RowIndex. Only row 0 of the CHAP detail grid is read, and all four fields are
                // copied on every edit whichever cell changed.
                int idx = currentRow.Index;

                CiSCSIData dstiSCSIData = dctiSCSIData[idx];   //iSCSI設定データを格納するオブジェクト

                #region CHAP Name

                //CHAP Name
                if (dgvdCHAPDetail[ClmId_CHAPName, 0].Value != null)
                {
                    // A null cell is stored as "" rather than null, so the later
                    // string.IsNullOrEmpty and Length checks see an empty string with length 0.
                    dstiSCSIData.CHAPName = dgvdCHAPDetail[ClmId_CHAPName, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.CHAPName = "";
                }

                #endregion

                #region CHAP Secret

                //CHAP Secret
                if (dgvdCHAPDetail[ClmId_CHAPSecret, 0].Value != null)
                {
                    dstiSCSIData.CHAPSecret = dgvdCHAPDetail[ClmId_CHAPSecret, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.CHAPSecret = "";
                }

                #endregion

                #region Reverse CHAP Name

                //Reverse CHAP Name
                if (dgvdCHAPDetail[ClmId_CHAPReverseName, 0].Value != null)
                {
                    dstiSCSIData.ReverseName = dgvdCHAPDetail[ClmId_CHAPReverseName, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.ReverseName = "";
                }

                #endregion

                #region Reverse CHAP Secret

                //Reverse CHAP Secret
                if (dgvdCHAPDetail[ClmId_CHAPReverseSecret, 0].Value != null)
                {
                    dstiSCSIData.ReverseSecret = dgvdCHAPDetail[ClmId_CHAPReverseSecret, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.ReverseSecret = "";
                }
                #endregion

                //iSCSI設定詳細で編集されたデータがあれば、Commitボタンを効かせる
                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo dstErr = VirtErrInfo.InternalError;
                //エラー(内部エラーが発生しました)
                FormMessage.ShowDialog(this, MsgTitle, dstErr);

            }
        }

        /// <summary>
        /// 指定の桁数になるまで先頭に0を付加する
        /// </summary>
        private string insertZeroStr(string str, int len)
        {
            // Prepends "0" until the string reaches len characters; a string that is already len
            // or longer comes back unchanged. For example, Convert.ToString(5, 2) gives "101", and
            // with len 8 the result is "00000101".
            int strLen = str.Length;
            for (int i = strLen; i < len; i++)
            {
                str = str.Insert(0, "0");
            }
            return str;
        }

        /// <summary>
        /// Enhanced iSCSIでNG項目がないかチェック
        /// </summary>
        private void CheckInitiatorName()
        {
            // The initiator name comes from textBox1 rather than from the per-row data, so this
            // check runs once and not per iSCSI row.
            string initiatorName = textBox1.Text;

            //正規表現のインスタンス化
            Regex targetName = new Regex(@"^iqn\.");
            // The regex is anchored only at the start, so any text may follow the literal prefix
            // "iqn.". A name such as "IQN.abcd" fails because the match is case-sensitive.
            if (!targetName.IsMatch(initiatorName))
            {
                VirtErrInfo dstErr = new VirtErrInfo(805442562UL, eErrLevel.err, new object[] { "Initiator Name" }, new object[] { "Initiator Name" });
                FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    
                ErrDataFlg = true;
                return;
            }
            // Substring(4) drops the four-character "iqn." prefix, and at least four characters
            // must follow it. "iqn.abc" leaves 3 and fails; "iqn.abcd" leaves 4 and passes. Both
            // failures use the same error code.
            string str = initiatorName.Substring(4);
            if (str.Length < 4)
            {
                VirtErrInfo dstErr = new VirtErrInfo(805442562UL, eErrLevel.err, new object[] { "Initiator Name" }, new object[] { "Initiator Name" });
                FormMessage.ShowDialog(this, MsgTitle, dstErr);
                ErrDataFlg = true;
                return;
            }

            // The flag is cleared only when both the prefix rule and the length rule pass.
            ErrDataFlg = false;
        }

        /// <summary>
        /// IPアドレスをチェックして、予約アドレスの場合trueを返す
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private bool checkNgIpAddress(string ipAddress)
        {
            if (ipAddress == "0.0.0.0")
            {
                return false;
            }

            string[] ipSplit = ipAddress.Split('.');
            int i = int.Parse(ipSplit[0]);

            if (i >= 224)
            {
                return true;
            }

            string baseSubmask = "";

            if (i < 128)
            {
                //クラスA
                baseSubmask = "255.0.0.0";
            }
            else if (i < 192)
            {
                //クラスB
                baseSubmask = "255.255.0.0";
            }
            else
            {
                //クラスC
                baseSubmask = "255.255.255.0";
            }

            string ipAddress_1 = Convert.ToString(int.Parse(ipSplit[0]), 2);
            string ipAddress_2 = Convert.ToString(int.Parse(ipSplit[1]), 2);
            string ipAddress_3 = Convert.ToString(int.Parse(ipSplit[2]), 2);
            string ipAddress_4 = Convert.ToString(int.Parse(ipSplit[3]), 2);

            ipAddress_1 = insertZeroStr(ipAddress_1, 8);
            ipAddress_2 = insertZeroStr(ipAddress_2, 8);
            ipAddress_3 = insertZeroStr(ipAddress_3, 8);
            ipAddress_4 = insertZeroStr(ipAddress_4, 8);

            string ipAddress_5 = ipAddress_1 + ipAddress_2 + ipAddress_3 + ipAddress_4;

            string[] submaskSplit = baseSubmask.Split('.');
            string submask_1 = Convert.ToString(int.Parse(submaskSplit[0]), 2);
            string submask_2 = Convert.ToString(int.Parse(submaskSplit[1]), 2);
            string submask_3 = Convert.ToString(int.Parse(submaskSplit[2]), 2);
            string submask_4 = Convert.ToString(int.Parse(submaskSplit[3]), 2);

            submask_1 = insertZeroStr(submask_1, 8);
            submask_2 = insertZeroStr(submask_2, 8);
            submask_3 = insertZeroStr(submask_3, 8);
            submask_4 = insertZeroStr(submask_4, 8);

            // The classful mask goes through the same padding, so its first "0" sits at position
            // 8, 16 or 24.
            string submask_5 = submask_1 + submask_2 + submask_3 + submask_4;

            // The index of the first "0" in the mask is the prefix length, so substr is the host
            // part of the address: the last 24, 16 or 8 bits.
            string substr = ipAddress_5.Substring(submask_5.IndexOf("0"));

            Regex Regzero = new Regex("^[0]{" + substr.Length + "}$");
            Regex Regone = new Regex("^[1]{" + substr.Length + "}$");

            if (Regzero.IsMatch(substr) || Regone.IsMatch(substr))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// DHCP設定でNG項目がないかチェック
        /// </summary>
        private void CheckDhcpData()
        {
            // A missing or empty DHCP detail grid returns without touching ErrDataFlg, so a value
            // set by an earlier check stays as it was.
            if (dgvdDHCPDetail == null)
            {
                //DHCP設定が取られていなかったら何もしない
                return;
            }

            if (dgvdDHCPDetail.Rows.Count == 0)
            {
                //DHCP設定が取られていなかったら何もしない
                return;
            }

            VirtErrInfo dstErr;             //エラー処理

            // The loop walks the iSCSI enable grid rows, not the DHCP grid rows. Each row's stored
            // data is looked up in dctiSCSIData by row index, and the first failing rule ends the
            // whole method.
            foreach (DataGridViewRow row in dgvdiSCSIEnable.Rows)
            {
                //iSCSI設定詳細 (DHCP)
                CiSCSIData dstiSCSIDetail = dctiSCSIData[row.Index];

                string iSCSIEnable = row.Cells[ClmId_EnableiSCSI].Value.ToString();   //iSCSI Enable
                string DHCPEnable = row.Cells[ClmId_EnableDHCP].Value.ToString();     //DHCP Enable
                // TargetInfoDHCP is read only in the DHCP-enabled branch of the required-field
                // rules at the end of the loop.
                string TargetInfoDHCP = row.Cells[ClmId_TargetInfoviaDHCP].Value.ToString();    //Target Enable

                /// Target Name
                string targetName = dstiSCSIDetail.TargetName; //DHCP設定の「Target Name」

                Regex rTargetName = new Regex(@"^iqn\.");

                // An empty target name passes this rule. A non-empty one must start with "iqn."
                // and, after that prefix, have at least four characters, the same rule as
                // CheckInitiatorName. Whether an empty name is allowed is decided later by the
                // Enable rules.
                if (!rTargetName.IsMatch(targetName) && !string.IsNullOrEmpty(targetName))
                {
                    dstErr = new VirtErrInfo(805442562UL, eErrLevel.err, new object[] { "Target Name" }, new object[] { "Target Name" });
                    FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    ErrDataFlg = true;
                    return;
                }

                if (!string.IsNullOrEmpty(targetName))
                {
                    string strtmp = targetName.Substring(4);
                    if (strtmp.Length < 4)
                    {
                        dstErr = new VirtErrInfo(805442562UL, eErrLevel.err, new object[] { "Target Name" }, new object[] { "Target Name" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }
                }

                /// Initiator IP Address
                string IPAddr = dstiSCSIDetail.InitiatorIPAddress; //DHCP設定の「Initiator IP Address」
                IPAddr = VirtLib.getValidIpChar(IPAddr);
                if (!string.IsNullOrEmpty(IPAddr) && IPAddr != "0.0.0.0")
                {
                    if (!VirtLib.isValidIP(IPAddr))
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator IP Address" }, new object[] { "Initiator IP Address" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }
                }

                /// Initiator Subnet Mask
                string SubnetMask = dstiSCSIDetail.InitiatorSubnetMask;   //DHCP設定の「Initiator Subnet Mask」
                SubnetMask = VirtLib.getValidIpChar(SubnetMask);
                if (!string.IsNullOrEmpty(SubnetMask) && SubnetMask != "0.0.0.0")
                {
                    if (!VirtLib.isValidSubnetMask(SubnetMask))
                    {

                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator Subnet Mask" }, new object[] { "Initiator Subnet Mask" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }
                }

                /// Gateway
                string Gateway = dstiSCSIDetail.Gateway;                  //DHCP設定の「Gateway」
                Gateway = VirtLib.getValidIpChar(Gateway);
                if (!string.IsNullOrEmpty(Gateway) && Gateway != "0.0.0.0")
                {
                    if (!VirtLib.isValidIP(Gateway))
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Gateway" }, new object[] { "Gateway" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }

                    if (iSCSIEnable == "Enable")
                    {
                        if (DHCPEnable == "Disable")
                        {
                            if (SubnetMask == "0.0.0.0")
                            {
                                dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator Subnet Mask" }, new object[] { "Initiator Subnet Mask" });
                                FormMessage.ShowDialog(this, MsgTitle, dstErr);
                                ErrDataFlg = true;
                                return;
                            }
                        }
                    }
                }

                /// サブネットマスクを持っていて、GatewayもIPアドレスも持っているとき、DHCPがDisableなら以下のチェックを実施する
                if (SubnetMask != "0.0.0.0" && IPAddr != "0.0.0.0" && Gateway != "0.0.0.0" && DHCPEnable == "Disable")
                {
                    if (checkNgIpAddress(IPAddr))
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator IP Address" }, new object[] { "Initiator IP Address" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }

                    if (checkNgIpAddress(Gateway))
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Gateway" }, new object[] { "Gateway" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }

                    // The address, mask and gateway are each built into a 32-character binary
                    // string, the same way checkNgIpAddress builds them, so their bits line up
                    // position by position.
                    string[] IPSplit = IPAddr.Split('.');
                    string ipAddress_1 = Convert.ToString(int.Parse(IPSplit[0]), 2);
                    string ipAddress_2 = Convert.ToString(int.Parse(IPSplit[1]), 2);
                    string ipAddress_3 = Convert.ToString(int.Parse(IPSplit[2]), 2);
                    string ipAddress_4 = Convert.ToString(int.Parse(IPSplit[3]), 2);

                    ipAddress_1 = insertZeroStr(ipAddress_1, 8);
                    ipAddress_2 = insertZeroStr(ipAddress_2, 8);
                    ipAddress_3 = insertZeroStr(ipAddress_3, 8);
                    ipAddress_4 = insertZeroStr(ipAddress_4, 8);

                    string ipAddress_5 = ipAddress_1 + ipAddress_2 + ipAddress_3 + ipAddress_4;

                    string[] submaskSplit = SubnetMask.Split('.');
                    string submask_1 = Convert.ToString(int.Parse(submaskSplit[0]), 2);
                    string submask_2 = Convert.ToString(int.Parse(submaskSplit[1]), 2);
                    string submask_3 = Convert.ToString(int.Parse(submaskSplit[2]), 2);
                    string submask_4 = Convert.ToString(int.Parse(submaskSplit[3]), 2);

                    submask_1 = insertZeroStr(submask_1, 8);
                    submask_2 = insertZeroStr(submask_2, 8);
                    submask_3 = insertZeroStr(submask_3, 8);
                    submask_4 = insertZeroStr(submask_4, 8);

                    string submask_5 = submask_1 + submask_2 + submask_3 + submask_4;

                    string[] GatewaySplit = Gateway.Split('.');
                    string gateway_1 = Convert.ToString(int.Parse(GatewaySplit[0]), 2);
                    string gateway_2 = Convert.ToString(int.Parse(GatewaySplit[1]), 2);
                    string gateway_3 = Convert.ToString(int.Parse(GatewaySplit[2]), 2);
                    string gateway_4 = Convert.ToString(int.Parse(GatewaySplit[3]), 2);

                    gateway_1 = insertZeroStr(gateway_1, 8);
                    gateway_2 = insertZeroStr(gateway_2, 8);
                    gateway_3 = insertZeroStr(gateway_3, 8);
                    gateway_4 = insertZeroStr(gateway_4, 8);

                    string gateway_5 = gateway_1 + gateway_2 + gateway_3 + gateway_4;

                    string ip = ipAddress_5.Substring(0, submask_5.IndexOf("0"));
                    string gw = gateway_5.Substring(0, submask_5.IndexOf("0"));

                    if (ip != gw)
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator IP Address , Gateway" }, new object[] { "Initiator IP Address , Gateway" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }
                }

                /// Target IP Address
                string TargetIPAddr = dstiSCSIDetail.TargetIPAddress;     //DHCP設定の「Target IP Address」
                TargetIPAddr = VirtLib.getValidIpChar(TargetIPAddr);
                if (!string.IsNullOrEmpty(TargetIPAddr) && TargetIPAddr != "0.0.0.0")
                {
                    if (!VirtLib.isValidIP(TargetIPAddr))
                    {
                        dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target IP Address" }, new object[] { "Target IP Address" });
                        FormMessage.ShowDialog(this, MsgTitle, dstErr);
                        ErrDataFlg = true;
                        return;
                    }
                }

                // With DHCP "Disable", the target address is also run through the classful
                // reserved-address rule. This happens whether or not the subnet block above ran.
                if(DHCPEnable == "Disable" && checkNgIpAddress(TargetIPAddr))
                {
                    dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target IP Address" }, new object[] { "Target IP Address" });
                    FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    ErrDataFlg = true;
                    return;
                }

                /// Target Port
                int TargetPort = 0;
                // The port must parse as an int and must not be above 65535. "3260" passes,
                // "70000" fails on the range, and "abc" or "" fails on the parse. Both failures
                // share one error code.
                if (!int.TryParse(dstiSCSIDetail.TargetPort, out TargetPort))
                {
                    //ポートが数字でないときエラー
                    dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target Port" }, new object[] { "Target Port" });
                    FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    ErrDataFlg = true;
                    return;
                }
                if (TargetPort > 65535)
                {
                    //ポートが65535より大きいときエラー
                    dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target Port" }, new object[] { "Target Port" });
                    FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    ErrDataFlg = true;
                    return;
                }


                /// Boot LUN
                string BootLUN = dstiSCSIDetail.BootLUN;   //DHCP設定の「Boot LUN」

                // The Boot LUN must be one to four uppercase hex digits, or two to four such
                // groups joined by hyphens. "0", "1F", "0001-0002" and "0-1-2-3" pass. "1f"
                // (lowercase), "12345" and five groups fail. An empty value fails too, so a blank
                // Boot LUN is rejected even on a row where iSCSI is not enabled.
                string strBootLUNRegex = @"(^[0-9A-F]{1,4}$|(^[0-9A-F]{1,4}(\-))([0-9A-F]{1,4}(\-)){0,2}([0-9A-F]{1,4}$))";
                Regex regBootLUN = new Regex(strBootLUNRegex);
                if (!regBootLUN.IsMatch(BootLUN))
                {
                    dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Boot LUN" }, new object[] { "Boot LUN" });
                    FormMessage.ShowDialog(this, MsgTitle, dstErr);
                    ErrDataFlg = true;
                    return;
                }

                // iSCSIがEnableだったら、 DHCPがDisable かつ IP Addressが入力されていないとエラー
                //                                     Target Nameが入力されていないとエラー
                //                         DHCPがEnable  かつ Target Enableが DC でTarget IP Addressが入力されていないとエラー
                if (iSCSIEnable == "Enable")
                {
                    if (DHCPEnable == "Disable")
                    {
                        if (IPAddr == "0.0.0.0")
                        {
                            dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator IP Address" }, new object[] { "Initiator IP Address" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }

                        if (SubnetMask == "0.0.0.0")
                        {
                            dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Initiator Subnet Mask" }, new object[] { "Initiator Subnet Mask" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }

                        if (string.IsNullOrEmpty(targetName))
                        {
                            dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target Name" }, new object[] { "Target Name" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }

                        if (TargetIPAddr == "0.0.0.0")
                        {
                            dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target IP Address" }, new object[] { "Target IP Address" });
                            FormMessage.ShowDialog(this, MsgTitle, dstErr);
                            ErrDataFlg = true;
                            return;
                        }
                    }
                    else
                    {
                        // With DHCP enabled but target info via DHCP set to "Disable", the target
                        // name and target address must be entered by hand. When both DHCP settings
                        // are enabled, no further field is required here.
                        if (TargetInfoDHCP == "Disable")
                        {
                            if (string.IsNullOrEmpty(targetName))
                            {
                                dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target Name" }, new object[] { "Target Name" });
                                FormMessage.ShowDialog(this, MsgTitle, dstErr);
                                ErrDataFlg = true;
                                return;
                            }

                            if (TargetIPAddr == "0.0.0.0")
                            {
                                dstErr = new VirtErrInfo(805442563UL, eErrLevel.err, new object[] { "Target IP Address" }, new object[] { "Target IP Address" });
                                FormMessage.ShowDialog(this, MsgTitle, dstErr);
                                ErrDataFlg = true;
                                return;
                            }
                        }
                    }
                }
            }
            // Reached only when every iSCSI row passed every rule, which clears the flag for the
            // caller.
            ErrDataFlg = false;
        }

        /// <summary>
        /// DHCP設定の入力内容チェック＆ データ格納
        /// </summary>
        private void dgvdDHCPDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The edit is stored against the iSCSI row that is currently selected, and only
                // row 0 of the DHCP detail grid is read.
                DataGridViewRow currentRow = dgvdiSCSIEnable.CurrentRow;
                int idx = currentRow.Index;
                CiSCSIData dstiSCSIData = dctiSCSIData[idx];   //iSCSI設定データを格納するオブジェクト

                #region Initiator IP Address
                //Initiator IP Address
                if (dgvdDHCPDetail[ClmId_DHCPIPAddress, 0].Value != null)
                {
                    // All seven fields are copied on every edit, whichever cell changed, and a
                    // null cell becomes "". Values are stored as typed; the format and range
                    // checks run only later in CheckDhcpData.
                    dstiSCSIData.InitiatorIPAddress = dgvdDHCPDetail[ClmId_DHCPIPAddress, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.InitiatorIPAddress = "";
                }
                #endregion

                #region Initiator Subnet Mask
                //Initiator Subnet Mask
                if (dgvdDHCPDetail[ClmId_DHCPSubnetMask, 0].Value != null)
                {
                    dstiSCSIData.InitiatorSubnetMask = dgvdDHCPDetail[ClmId_DHCPSubnetMask, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.InitiatorSubnetMask = "";
                }
                #endregion

                #region Gateway
                //Gateway
                if (dgvdDHCPDetail[ClmId_DHCPGateway, 0].Value != null)
                {
                    dstiSCSIData.Gateway = dgvdDHCPDetail[ClmId_DHCPGateway, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.Gateway = "";
                }
                #endregion

                #region Target Name
                //Target Name
                if (dgvdDHCPDetail[ClmId_DHCPTargetName, 0].Value != null)
                {
                    dstiSCSIData.TargetName = dgvdDHCPDetail[ClmId_DHCPTargetName, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.TargetName = "";
                }
                #endregion

                #region Target IP Address
                //Target IP Address
                if (dgvdDHCPDetail[ClmId_DHCPTargetIPAddress, 0].Value != null)
                {
                    dstiSCSIData.TargetIPAddress = dgvdDHCPDetail[ClmId_DHCPTargetIPAddress, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.TargetIPAddress = "";
                }
                #endregion

                #region Target Port(Para.####### ver1.1))
                //TargetPort
                if (dgvdDHCPDetail[ClmId_DHCPTargetPort, 0].Value != null)
                {
                    dstiSCSIData.TargetPort = dgvdDHCPDetail[ClmId_DHCPTargetPort, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.TargetPort = "";
                }
                #endregion

                #region Boot LUN(Para.####### ver1.1))
                //BootLUN
                if (dgvdDHCPDetail[ClmId_DHCPBootLUN, 0].Value != null)
                {
                    dstiSCSIData.BootLUN = dgvdDHCPDetail[ClmId_DHCPBootLUN, 0].Value.ToString();
                }
                else
                {
                    dstiSCSIData.BootLUN = "";
                }
                #endregion

                //iSCSI設定, iSCSI設定詳細内で編集されたデータがあれば、Commitボタンを効かせる
                CheckCommitState();

            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message, shown as the generic internal
                // error and not rethrown, so the grid's event ends normally.
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo dstErr = VirtErrInfo.InternalError;
                //エラー(内部エラーが発生しました)
                FormMessage.ShowDialog(this, MsgTitle, dstErr);
            }

        }

        /// <summary>
        /// ファームウェア更新ボタンのハンドラ
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // NoEfiUpdate is false only while ahl() runs and is set back to true afterward. If
            // ahl() throws, NoEfiUpdate stays false and the error provider below is not updated.
            NoEfiUpdate = false;
            ahl();
            NoEfiUpdate = true;
            // The error provider on btBootOrderUpdate shows whatever UpdateErrMsg holds after the
            // call.
            errorProvider1.SetError(btBootOrderUpdate, UpdateErrMsg);
        }

        /// <summary>
        /// 起動順序のフィルードが変化したかをチェック
        /// </summary>
        private void dgvBootOrder_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only forwards to CheckCommitState, so that a boot-order edit can change the commit
            // state. Any exception is logged and shown instead of escaping the grid event.
            try
            {

                //起動順序設定、iSCSI設定, iSCSI設定詳細内で編集されたデータがあれば、Commitボタンを効かせる
                CheckCommitState();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo dstErr = VirtErrInfo.InternalError;
                //エラー(内部エラーが発生しました)
                FormMessage.ShowDialog(this, MsgTitle, dstErr);

            }
        }

        /// <summary>
        /// dgvdEfiEnable_DataError  データエラーが起こった時
        /// </summary>
        private void dgvdEfiEnable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only logs the grid's data error. Because a handler is attached, the grid shows no
            // default error dialog, and with e.ThrowException left unchanged the exception is not
            // rethrown.
            VirtLog.ExceptionTrace(e.Exception, "");
        }
    }
}
