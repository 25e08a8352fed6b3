/*
 * Works through every selected entry and picks a branch by the file's InitialSetup text. For
 * initial-setup entries it connects to the SVP with a 10-second timeout and, on success, stores
 * the SVP user and the encrypted password in the entry. For other entries it reads the HVM data as
 * the state before the setting, registers the HVM through HvmDiscovery, reads its full data and
 * checks the file against it. All results go into ResultSVPConnect, and an entry that fails is
 * deselected so later steps skip it.
 */
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.Common.Sequrity;
using ZalroDex.HvmConf.Function;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.EasyStart.UC
{
    /// <summary>
    /// Step2: SVP・HVMとの接続確認
    /// HVMs that get the initial setting are checked through their SVP; the others through their
    /// HVM, whose current configuration is kept as the state before the setting.
    /// </summary>
    public class ES2_ConnectCheck_UC : ES_StepBase_UC
    {
        public ES2_ConnectCheck_UC()
            : base(ES_ConnectCheck_Strings.MSG_FUNCTION_NAME, ES_ConnectCheck_Strings.MSG_EXPLANATION, "Connect")
        {
        }

        protected override CListData.Result GetResult(CListData Data)
        {
            return Data.ResultSVPConnect;
        }

        protected override void ExecuteStep()
        {
            foreach (CListData d in _input.EasyStartDataList.Values)
            {
                if (!d.Select)
                {
                    continue;
                }
                VirtErrInfo err;
                // Both lists start empty for each entry; only the non-initial branch fills them,
                // so an initial-setup entry never records warnings.
                List<VirtErrInfo> wrn = new List<VirtErrInfo>(), errs = new List<VirtErrInfo>();
                // The lower-cased comparison accepts "True" or "TRUE"; any other text, such as
                // "1", takes the HVM branch.
                if (d.ExtData.FileInfo.InitialSetup.ToLower() == "true")
                {
                    if (string.IsNullOrEmpty(d.ExtData.ChassisInfo.SvpIP))
                    {
                        // An empty SVP IP fails at once, with no network attempt.
                        err = VirtErrInfo.InvalidParam1("<SvpIP>", "");
                    }
                    else
                    {
                        string pass = GetSvpPass(d);
                        // easy timeout = 10sec
                        ChassisConfFunction ccf = new ChassisConfFunction(d.ExtData.ChassisInfo.SvpIP, GetSvpUser(d), pass, 10);
                        // The finally block disposes the connection even when ChkConnect throws.
                        try
                        {
                            err = ccf.ChkConnect();
                        }
                        finally
                        {
                            ccf.Dispose();
                        }
                        if (err.isSuccess())
                        {
                            // 結果画面・履歴では暗号化したパスワードを持つ
                            d.ExtData.ChassisInfo.SvpUserId = GetSvpUser(d);
                            // The credentials are written back only after a successful connection,
                            // and the password is stored encrypted.
                            d.ExtData.ChassisInfo.SvpPass = VirtSecurityTripleDES.Encrypt(pass);
                        }
                    }
                }
                else
                {
                    CHvmData before;
                    // If this read fails, err already holds the failure and discovery is skipped.
                    new HvmExternal().GetHvmData(d.ExtData.HvmConf.HvmIP, out before, out err, StopReq);
                    if (err.isSuccess())
                    {
                        // Stored before discovery, so the state before the setting is kept even
                        // when the later checks fail.
                        d.HvmDataBefore = before;
                        // 定義ファイルをHVMの構成と照合する: HVMをプロファイルに登録し、その全構成と照合する
                        // (エラーはそのサーバを止め、警告は表示する)
                        string ip = d.ExtData.HvmConf.HvmIP, msg;
                        CHvmUpdateInfo info;
                        CHvmData hvm = null;
                        VirtResult ret = CResource.GetInstance.HvmDiscovery(ip, VirtLib.GetHvmShSrcIp(), CResource.option.HvmShTimeOut, false, false,
                            out msg, out info, StopReq, VirtLib.GetHvmAdpSecureSettings(ip));
                        if (ret == VirtResult.SUCCESS)
                        {
                            // Runs only after a successful discovery, so hvm stays null unless
                            // both calls succeed.
                            ret = CResource.GetInstance.GetHvmDataAll("", ip, out hvm);
                        }
                        if (ret != VirtResult.SUCCESS)
                        {
                            // A failure in either call becomes one internal error that carries the
                            // result code and the discovery message.
                            err = VirtErrInfo.InternalErrorOpe("HVM Discovery : " + ret + " " + msg);
                        }
                        else
                        {
                            // Warnings never stop the entry; only the physical and logical error
                            // checks can fail it.
                            ChkExtData.WrnChkConfig(d.ExtData, hvm, ref wrn);
                            ChkExtData.ErrChkPhyConfig(d.ExtData, hvm, ref errs);
                            ChkExtData.ErrChkLogConfig(d.ExtData, hvm, ref errs);
                            if (errs.Count > 0)
                            {
                                // The first error becomes the step result; the full list is kept
                                // in MsgErr below.
                                err = errs[0];
                            }
                        }
                    }
                }
                d.ResultSVPConnect.SetResult(err, wrn);
                if (errs.Count > 0)
                {
                    // Assigned after SetResult, so this list of all errors is the last value
                    // written to MsgErr.
                    d.ResultSVPConnect.MsgErr = errs;
                }
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] HVM IP={1} Result={2}", FunctionName, d.ExtData.HvmConf.HvmIP, err.GetMsgWithEC());
                if (!err.isSuccess())
                {
                    // Deselecting records this step's name and keeps later steps from touching
                    // this HVM.
                    d.ReleaseSelect(ES_ConnectCheck_Strings.MSG_FUNCTION_NAME);
                }
            }
        }
    }
}
