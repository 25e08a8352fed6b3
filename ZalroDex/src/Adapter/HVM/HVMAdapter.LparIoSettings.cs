/*
 * Builds and runs HVM shell commands that change LPAR settings: VC, PCI assignment, VLAN, virtual
 * NIC flags, time synchronisation and processor group. It also covers the option pre-state, saving
 * the configuration, fetching a command result and reading an LPAR generation number. Each public
 * method normalises both IP strings, fills a command template by turning bare key= tokens into
 * key=value, and runs it through ExecuteHvmSh with a timeout. On failure the call is logged with
 * ErrTrace. ERROR_RESPONSE is then turned into ErrMsg through GetErrorInfo on stderr, and any
 * other result into an Internal Error text. The Opr methods get an accept number from stdout
 * through isSuccess, and GetCmdResult sends an accept number back to the HVM and maps the returned
 * code with ChkGetResult.
 */
using System;
using System.Web;
using System.Linq;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    // HVMにアクセスするアダプタ。
    public partial class HVMAdapter
    {
        // LPAR_VC有効設定
        public VirtResult SetLparVc(string HvmIp, string SrcIp, int LparNo, string LparVc, out string ErrMsg)
        {
            // Sets LPAR VC for one LPAR. ON and OFF, in any letter case, become Yes and No. Any
            // other value goes into the command unchanged, so a caller may also pass Yes or No
            // directly.
            VirtResult ret = VirtResult.SUCCESS;
            // パラメータの ON/OFF をそれぞれの Yes/No 相当に変換
            if (String.Compare(LparVc, "ON", true) == 0)
            {
                LparVc = "Yes";
            }
            else if (String.Compare(LparVc, "OFF", true) == 0)
            {
                LparVc = "No";
            }

            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            // Both addresses are normalised before they reach ExecuteHvmSh and the log text, so
            // logs and error messages show the trimmed form.
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string StdOut, StdError;
            // Each Replace turns a bare key= token of the template into key=value; for LparNo 3
            // the token lpar= becomes lpar=3. Replace changes every match, and the lparvc= token
            // is not hit by this call because no = follows lpar in it.
            string HvmCommand = Cmd_SetLparVc.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("lparvc=", "lparvc=" + LparVc);

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            // ShTimeOut is the common timeout for most commands here. StdOut is not read by this
            // method; only StdError feeds the log and ErrMsg.
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                // ErrMsg stays empty on success, so callers can use an empty message together with
                // SUCCESS.
                return VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVC Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparVc:" + LparVc + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVC Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparVc:" + LparVc + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            // Reached only on failure. The ExecuteHvmSh code is returned unchanged, so callers can
            // tell a response error from other failures.
            return ret;
        }

        // LPAR_PCI割り当て設定
        public VirtResult SetLparPci(string HvmIp, string SrcIp, int LparNo, string PciNo, string PciAssign, out string ErrMsg)
        {
            // Assigns a PCI device setting to one LPAR. PciNo and PciAssign are written into the
            // command as given, with no conversion or check.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // For LparNo 2 and PciNo 5, the tokens become lpar=2 and pcino=5, and pciassign= is
            // followed by the PciAssign text.
            string HvmCommand = Cmd_SetLparPci.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("pcino=", "pcino=" + PciNo);
            HvmCommand = HvmCommand.Replace("pciassign=", "pciassign=" + PciAssign);

            // HVMアクセス＆コマンド実行
            ErrMsg = "";

            //タイムアウトを HvmsAdapter_shの60秒以下に場合は60秒を設定する
            int MixTimeOut = (ShTimeOut_SetLparPci > ShTimeOut) ? ShTimeOut_SetLparPci : ShTimeOut;
            // MixTimeOut is the larger of ShTimeOut_SetLparPci and ShTimeOut, so this command
            // never waits less than the common timeout. With 30 and 60 it uses 60; with 120 and 60
            // it uses 120.
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, MixTimeOut, out StdOut, out StdError);	// 事前アクセスタイム未対応

            // On success StdOut is ignored and ErrMsg is left empty.
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARPCI Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " pcino:" + PciNo + " pciassign:" + PciAssign + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARPCI Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " pcino:" + PciNo + " pciassign:" + PciAssign + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            return ret;
        }

        // LPAR_Vlan設定
        public VirtResult SetLparVLan(string HvmIp, string SrcIp, int LparNo, string VNicNo, string SegID, string VLanMode, string VLanID, out string ErrMsg)
        {
            // Sets the VLAN of one virtual NIC. Comparisons ignore case: OFF becomes Undef, Tagged
            // becomes Tag and UnTagged becomes UnTag, while any other text such as Tag passes
            // through unchanged.
            VirtResult ret = VirtResult.SUCCESS;
            // パラメータの VLANモードを HVM の表記に変換
            if (String.Compare(VLanMode, "OFF", true) == 0)
            {
                VLanMode = "Undef";
            }
            // These are separate ifs, not else-if. That works because none of the mapped results
            // (Undef, Tag, UnTag) equals a later input, so a value is never converted twice.
            if (String.Compare(VLanMode, "Tagged", true) == 0)
            {
                VLanMode = "Tag";
            }
            if (String.Compare(VLanMode, "UnTagged", true) == 0)
            {
                VLanMode = "UnTag";
            }

            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string StdOut, StdError;
            string HvmCommand = Cmd_SetLparVlan.Replace("lpar=", "lpar=" + LparNo.ToString());
            // The NIC number and segment are joined with a comma in one value; VNicNo 1 and SegID
            // A give vnicno=1,A.
            HvmCommand = HvmCommand.Replace("vnicno=", "vnicno=" + VNicNo + ',' + SegID);
            HvmCommand = HvmCommand.Replace("vlanmode=", "vlanmode=" + VLanMode);
            // When the mode ends up as Undef, whether from OFF or passed directly in any case, the
            // vlanid= token is deleted and VLanID is ignored. Otherwise VLanID is appended as
            // given, even if it is empty.
            if (String.Compare(VLanMode, "Undef", true) == 0)
            {
                HvmCommand = HvmCommand.Replace("vlanid=", "");
            }
            else
            {
                HvmCommand = HvmCommand.Replace("vlanid=", "vlanid=" + VLanID);
            }

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            // The log below prints VLanMode after conversion, so it shows Tag or Undef rather than
            // the caller's text.
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);  // 事前アクセスタイム未対応
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICVlan Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " vnicno:" + VNicNo + " vlanmode:" + VLanMode + " vlanid:" + VLanID + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICVlan Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " vnicno:" + VNicNo + " vlanmode:" + VLanMode + " vlanid:" + VLanID + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            return ret;
        }

        // Prmフラグ設定
        public VirtResult SetLparVNicPrm(string HvmIp, string SrcIp, int LparNo, string VNicNo, string Prm, out string ErrMsg)
        {
            // Sets the Prm flag of one virtual NIC. From here on, methods log once before
            // branching on the result, which gives the same ErrMsg outcome as the two-branch
            // layout above.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // The template gets three tokens filled: lpar=, vnicno= and vnicprm=. Prm is sent
            // exactly as given.
            string HvmCommand = Cmd_SetLparVNicPrm.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("vnicno=", "vnicno=" + VNicNo);
            HvmCommand = HvmCommand.Replace("vnicprm=", "vnicprm=" + Prm);

            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);  // 事前アクセスタイム未対応
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICPrm Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + " Prm:" + Prm + "\n" + StdError);

                // Only ERROR_RESPONSE has stderr that GetErrorInfo can analyse. Every other
                // failure code gets the generic text with the target address.
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // Vfプライオリティ設定
        public VirtResult SetLprVfPcp(string HvmIp, string SrcIp, int LparNo, string VNicNo, string Pcp, out string ErrMsg)
        {
            // Sets the priority value of one virtual NIC. It has the same shape as SetLparVNicPrm,
            // but fills the vnicpcp= token.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // Pcp is placed after vnicpcp= unchanged; the HVM judges whether it is in range.
            string HvmCommand = Cmd_SetLparVNicPcp.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("vnicno=", "vnicno=" + VNicNo);
            HvmCommand = HvmCommand.Replace("vnicpcp=", "vnicpcp=" + Pcp);

            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);  // 事前アクセスタイム未対応
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICPrm Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + " Pcp:" + Pcp + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // LprVf転送速度設定
        public VirtResult SetLprVfTxRate(string HvmIp, string SrcIp, int LparNo, string VNicNo, string TxRate, out string ErrMsg)
        {
            // Sets the transmit rate of one virtual NIC through the txrate= token, with the same
            // error handling as the two methods above.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // TxRate is text, so any unit or format the caller uses is passed to the HVM as
            // written.
            string HvmCommand = Cmd_SetLparVNicTxRate.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("vnicno=", "vnicno=" + VNicNo);
            HvmCommand = HvmCommand.Replace("txrate=", "txrate=" + TxRate);

            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);  // 事前アクセスタイム未対応
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARVNICPrm Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " VNicNo:" + VNicNo + " TxRate:" + TxRate + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // 時刻同期
        public VirtResult OprLPARTimeAdjust(string HvmIp, string SrcIp, int LparNo, string AdjustMode, string AdjustZone, out string ErrMsg, out int iAccept)
        {
            // Starts time adjustment for one LPAR. Unlike the Set methods, success is decided by
            // parsing stdout, which also yields an accept number.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // LparNo is joined without ToString here; string concatenation gives the same decimal
            // text as the other methods.
            string HvmCommand = Cmd_OprLPARTimeAdjust.Replace("lpar=", "lpar=" + LparNo);
            // A non-empty mode goes into src=. The zone= token gets AdjustZone only when the mode
            // is exactly ZONE; this Equals is case-sensitive, so lower-case zone drops the zone
            // token.
            if (!string.IsNullOrEmpty(AdjustMode))
            {
                HvmCommand = HvmCommand.Replace("src=", "src=" + AdjustMode);
                if (AdjustMode.Equals("ZONE"))
                {
                    HvmCommand = HvmCommand.Replace("zone=", "zone=" + AdjustZone);
                }
                else
                {
                    HvmCommand = HvmCommand.Replace("zone=", "");
                }
            }
            else
            {
                // Without a mode both tokens are removed. The src match includes a trailing space,
                // so it removes the space after src= as well, and it matches only if the template
                // has that space.
                HvmCommand = HvmCommand.Replace("src= ", "");
                HvmCommand = HvmCommand.Replace("zone=", "");
            }

            //HVMアクセス＆コマンド実行
            ErrMsg = "";
            // iAccept is an out parameter and must be set before any return; -1 means no accept
            // number.
            iAccept = -1;
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            // On success, isSuccess decides the result from StdOut and fills iAccept. ErrMsg stays
            // empty even when isSuccess reports a failure.
            if (ret == VirtResult.SUCCESS)
            {
                //正常処理の場合はコマンド結果を解析する
                return isSuccess(StdOut, out iAccept);
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [opr LPARTimeAdjust  Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            // Every failure path returns -1 in iAccept, so callers must not poll a result after a
            // failed call.
            iAccept = -1;
            return ret;
        }

        // 時刻同期間隔設定
        public VirtResult SetLparSelTime(string HvmIp, string SrcIp, int LparNo, string SelTime, string Mode, string Zone, out string ErrMsg)
        {
            // Sets the time synchronisation interval, mode and zone for one LPAR. Each of the
            // three values is optional.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            string HvmCommand = Cmd_SetLparSelTime.Replace("lpar=", "lpar=" + LparNo.ToString());
            // A null or empty value deletes its token, and a non-empty value is appended after it.
            // With SelTime 10, an empty Mode and Zone JST, the command carries seltime=10 and
            // zone=JST and has no mode= token.
            if (string.IsNullOrEmpty(SelTime))
            {
                HvmCommand = HvmCommand.Replace("seltime=", "");
            }
            else
            {
                HvmCommand = HvmCommand.Replace("seltime=", "seltime=" + SelTime);
            }
            if (string.IsNullOrEmpty(Mode))
            {
                HvmCommand = HvmCommand.Replace("mode=", "");
            }
            else
            {
                HvmCommand = HvmCommand.Replace("mode=", "mode=" + Mode);
            }
            if (string.IsNullOrEmpty(Zone))
            {
                HvmCommand = HvmCommand.Replace("zone=", "");
            }
            else
            {
                HvmCommand = HvmCommand.Replace("zone=", "zone=" + Zone);
            }

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            // The log below prints the caller's raw values, so empty ones appear as nothing after
            // their labels.
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARSelTime Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " SelTime:" + SelTime + " Mode:" + Mode + " Zone:" + Zone + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // 時刻補正値設定
        public VirtResult SetLparRtcDiff(string HvmIp, string SrcIp, int LparNo, long RTCdiff, out string ErrMsg)
        {
            // Sets the clock correction value for one LPAR. The long is printed in decimal with a
            // sign, so -3600 gives RTCdiff=-3600.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            string HvmCommand = Cmd_SetLparRtcDiff.Replace("lpar=", "lpar=" + LparNo.ToString());
            // The token match is case-sensitive, so the template must contain RTCdiff= spelled
            // exactly this way for the value to be placed.
            HvmCommand = HvmCommand.Replace("RTCdiff=", "RTCdiff=" + RTCdiff.ToString());

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set LPARRTCdiff Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " RTCdiff:" + RTCdiff + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // LPAR_MN設定
        public VirtResult SetLparMn(string HvmIp, string SrcIp, int LparNo, string LparMn, out string ErrMsg)
        {
            // Sets LPAR MN for one LPAR, with LparMn written into lparmn= unchanged.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            string HvmCommand = Cmd_SetLparMn.Replace("lpar=", "lpar=" + LparNo.ToString());
            HvmCommand = HvmCommand.Replace("lparmn=", "lparmn=" + LparMn);

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set SetLparMn Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " LparMn:" + LparMn + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }

        // LPAR_PG設定
        public VirtResult OprLparPrcGrup(string HvmIp, string SrcIp, int LparNo, string Group, out string ErrMsg, out int iAccept)
        {
            // Requests a processor group change for one LPAR. Like OprLPARTimeAdjust, it gets its
            // result and accept number from isSuccess on stdout.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            string HvmCommand = Cmd_OprLparPrcGrup.Replace("lpar=", "lpar=" + LparNo.ToString());
            // Group is placed after group= as given; an empty Group leaves the bare token in the
            // command.
            HvmCommand = HvmCommand.Replace("group=", "group=" + Group);

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            iAccept = -1;
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                // A successful shell call can still give a failure here, because the result comes
                // from the parsed output rather than from ExecuteHvmSh.
                return isSuccess(StdOut, out iAccept);
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [opr OprProcGroupLpar Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " group:" + Group + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [opr OprProcGroupLpar Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + " group:" + Group + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            // Failure paths reset iAccept to -1 whatever happened above.
            iAccept = -1;
            return ret;
        }
        // Optionプリステート設定
        public VirtResult SetOptPreState(string HvmIp, string SrcIp, string Prestate, out string ErrMsg)
        {
            // Sets the option pre-state. It takes no LPAR number; only the prestate= token is
            // filled.
            VirtResult ret = VirtResult.SUCCESS;
            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // コマンド作成
            string StdOut, StdError;
            // Prestate is inserted as given with no ON/OFF conversion, unlike SetLparVc.
            string HvmCommand = Cmd_SetOptPreState.Replace("prestate=", "prestate=" + Prestate);

            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                return VirtResult.SUCCESS;
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [set OptPreState Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " Prestate:" + Prestate + "\n" + StdError);

                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラー原因解析
                    ErrMsg = GetErrorInfo(StdError).ToString();
                }
                else
                {
                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdError;
                }
            }
            return ret;
        }
        // LPAR基本情報保存
        public VirtResult OprSaveConfig(
               string HvmIp, string SrcIp, out string ErrMsg, out int iAccept)
        {
            // Saves the configuration on the HVM. The result and accept number come from isSuccess
            // when the shell call succeeds.
            VirtResult ret = VirtResult.SUCCESS;

            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string StdOut, StdError;
            // The template is sent as is because this command has no parameters to fill.
            string HvmCommand = Cmd_OprSaveConfig;

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            iAccept = -1;
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                //正常処理の場合はコマンド結果を解析する
                return isSuccess(StdOut, out iAccept);
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [opr SaveConfig Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [opr SaveConfig Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            // Failure leaves iAccept at -1 so no result query is made with a stale number.
            iAccept = -1;
            return ret;
        }
        /// <summary>
        /// Asks the HVM for the outcome of an earlier accepted command. The shell call can succeed
        /// while the command itself is still running or has failed, so the output is checked
        /// separately.
        /// </summary>
        public VirtResult GetCmdResult(
            string HvmIp, string SrcIp, int iAccept, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string StdOut, StdError;
            // The accept number fills accept=, and msg= is fixed to yes. For iAccept 42 the tokens
            // become accept=42 and msg=yes.
            string HvmCommand = Cmd_GetResult.Replace("accept=", "accept=" + iAccept.ToString());
            HvmCommand = HvmCommand.Replace("msg=", "msg=yes");


            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                // ChkGetResult maps the return code to SUCCESS, PROCESSING or ERROR_RESPONSE.
                // PROCESSING leaves ErrMsg empty, so a caller can query again with the same
                // number.
                ret = ChkGetResult(StdOut);
                if (ret == VirtResult.ERROR_RESPONSE)
                {
                    // エラーログ出力 VirtLogクラス内で管理される
                    ErrTrace(VirtLog._FncLine(), " [ChkGetResult Error HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " Accept:" + iAccept + "\n" + StdOut);

                    // 不明なエラー発生
                    ErrMsg = ErrMsg + "Internal Error " +
                        "\nTarget HVM : " + HvmIp +
                        "\nMessage    : " + StdOut;
                }
            }
            else if (ret == VirtResult.ERROR_RESPONSE)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [getResult Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " Accept:" + iAccept + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [getResult Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " Accept:" + iAccept + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }

            return ret;
        }
        /// <summary>
        /// Reads the hexadecimal code after the last "Return: 0x" in the output. With "...Return:
        /// 0x00000001", iWo points just past 0x, retCode is 0001 and returnCode is 00000001, which
        /// gives PROCESSING.
        /// </summary>
        private static VirtResult ChkGetResult(string StdOut)
        {
            int iWo;

            // Return取得＋Return文字数
            iWo = StdOut.LastIndexOf("Return: 0x") + ("Return: 0x").Length;

            // Substring throws ArgumentOutOfRangeException when fewer than eight characters follow
            // the marker.
            string retCode = StdOut.Substring((iWo + 4), 4); // 返却値
            string returnCode = StdOut.Substring(iWo, 8); // 返却値

            // The last four digits are checked first, so any eight-digit code ending in 0000, such
            // as 00050000, counts as success whatever its first half is.
            if (retCode == "0000")
            {
                return VirtResult.SUCCESS;
            }
            else if (retCode == "0001")
            {
                // 保守員コマンド始動有効リクエスト中の場合
                return VirtResult.PROCESSING;
            }
            else if (returnCode == "00090101") //Frctreservlobby の Return が返る場合は、処理中とみなす
            {
                // lpar作成処理中の場合
                return VirtResult.PROCESSING;
            }
            else
            {
                // Any code that matches none of the three cases, including unexpected text, is
                // treated as an error response.
                return VirtResult.ERROR_RESPONSE;
            }
        }

        #region LPAR世代番号取得
        // LPAR世代番号取得
        public VirtResult GetLparGenNo(
               string HvmIp, string SrcIp, int LparNo, out int GenNo, out string ErrMsg)
        {
            // Reads the generation number of one LPAR. GenNo is -1 on every failure path and holds
            // the parsed value only when the result is SUCCESS.
            VirtResult ret = VirtResult.SUCCESS;

            // IPの"."について前後のゼロ->空白を除去する
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);

            // コマンド作成
            string StdOut, StdError;
            // LparNo is appended at the end rather than replacing a token, so the number goes
            // wherever Cmd_GetGeneration ends.
            string HvmCommand = Cmd_GetGeneration + LparNo;

            // HVMアクセス＆コマンド実行
            ErrMsg = "";
            GenNo = -1; // Invalid数値設定
            ret = ExecuteHvmSh(HvmIp, HvmCommand, SrcIp, ShTimeOut, out StdOut, out StdError);
            if (ret == VirtResult.SUCCESS)
            {
                // 世代番号取得
                ret = GetLparGenNoInternal(ref StdOut, ref GenNo);
                if (ret == VirtResult.SUCCESS)
                {
                    return ret;
                }
                // When parsing fails, StdOut is copied into StdError, so the log and GetErrorInfo
                // see the text that could not be parsed.
                StdError = StdOut;
            }

            // INVALID_DATA from the parser is handled like an HVM error response, so its ErrMsg
            // also comes from GetErrorInfo.
            if (ret == VirtResult.ERROR_RESPONSE || ret == VirtResult.INVALID_DATA)
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [get LPARGeneration Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo + "\n" + StdError);

                // エラー原因解析
                ErrMsg = GetErrorInfo(StdError).ToString();
            }
            else
            {
                // エラーログ出力 VirtLogクラス内で管理される
                ErrTrace(VirtLog._FncLine(), " [get LPARGeneration Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo + "\n" + StdError);

                // 不明なエラー発生
                ErrMsg = ErrMsg + "Internal Error " +
                    "\nTarget HVM : " + HvmIp +
                    "\nMessage    : " + StdError;
            }
            // The reset also covers the case where TryParse set GenNo to 0 before failing.
            GenNo = -1;
            return ret;
        }
        // get LPARGeneration結果解析
        private static VirtResult GetLparGenNoInternal(ref string StdOut, ref int GenNo)
        {
            // Converting CRLF to LF first lets one split handle both line endings, and Count()
            // comes from the LINQ import.
            string[] spl = StdOut.Replace("\r\n", "\n").Split('\n');

            for (int i = 0; i < spl.Count(); i++)
            {
                // The first line containing generation= anywhere wins. "lpar generation=12" splits
                // into "lpar generation" and "12", which gives 12.
                if (spl[i].Contains("generation="))
                {
                    string[] che = spl[i].Split('=');

                    if (che.Length >= 2)
                    {
                        // Only the text between the first and second = is parsed, so
                        // "generation=1=2" yields 1. Surrounding blanks are accepted by
                        // int.TryParse.
                        if (!int.TryParse(che[1], out GenNo))
                        {
                            // 数値に置き換えられない
                            return VirtResult.INVALID_DATA;
                        }
                        return VirtResult.SUCCESS;
                    }
                }
            }

            // No line with generation= and a value after it gives INVALID_DATA, and GenNo keeps
            // the caller's -1.
            return VirtResult.INVALID_DATA;
        }
        #endregion

    }
}
