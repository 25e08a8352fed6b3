using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.Common.Sequrity;
using ZalroDex.HvmConf.Function;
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
                if (d.ExtData.FileInfo.InitialSetup.ToLower() == "true")
                {
                    if (string.IsNullOrEmpty(d.ExtData.ChassisInfo.SvpIP))
                    {
                        err = VirtErrInfo.InvalidParam1("<SvpIP>", "");
                    }
                    else
                    {
                        string pass = GetSvpPass(d);
                        // easy timeout = 10sec
                        ChassisConfFunction ccf = new ChassisConfFunction(d.ExtData.ChassisInfo.SvpIP, GetSvpUser(d), pass, 10);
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
                            d.ExtData.ChassisInfo.SvpPass = VirtSecurityTripleDES.Encrypt(pass);
                        }
                    }
                }
                else
                {
                    CHvmData before;
                    new HvmExternal().GetHvmData(d.ExtData.HvmConf.HvmIP, out before, out err, StopReq);
                    if (err.isSuccess())
                    {
                        d.HvmDataBefore = before;
                    }
                }
                d.ResultSVPConnect.SetResult(err, null);
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] HVM IP={1} Result={2}", FunctionName, d.ExtData.HvmConf.HvmIP, err.GetMsgWithEC());
                if (!err.isSuccess())
                {
                    d.ReleaseSelect(ES_ConnectCheck_Strings.MSG_FUNCTION_NAME);
                }
            }
        }
    }
}
