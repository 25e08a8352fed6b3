using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.EasyStart.UC
{
    /// <summary>
    /// Step3: HVM初期設定（SVP経由）
    /// For the HVMs whose file asks for the initial setting: the HVM's management LAN (IP, mask,
    /// gateway) and its HVM ID / VNIC system number are set on the partition through the SVP,
    /// then the HVM's configuration is read as the state before the LPAR setting.
    /// </summary>
    public class ES3_InitialSetting_UC : ES_StepBase_UC
    {
        public ES3_InitialSetting_UC()
            : base(ES_InitialSetting_Strings.MSG_FUNCTION_NAME, ES_InitialSetting_Strings.MSG_EXPLANATION, "Execute")
        {
        }

        protected override CListData.Result GetResult(CListData Data)
        {
            return Data.ResultInitSet;
        }

        protected override void ExecuteStep()
        {
            foreach (CListData d in _input.EasyStartDataList.Values)
            {
                if (!d.Select || d.ExtData.FileInfo.InitialSetup.ToLower() != "true")
                {
                    continue;
                }
                CHvmConfData hc = d.ExtData.HvmConf;
                int PartNo = ChkExtData.isParse(hc.Location);
                // easy timeout = 10sec
                ChassisConfFunction ccf = new ChassisConfFunction(d.ExtData.ChassisInfo.SvpIP, GetSvpUser(d), GetSvpPass(d), 10);
                VirtErrInfo err;
                try
                {
                    err = ccf.SetHvmLan(PartNo, hc.HvmIP, hc.SubMask, hc.DefGW);
                    if (err.isSuccess())
                    {
                        err = ccf.SetInfoHvm(PartNo, hc.HvmID, hc.VNicSystemNo);
                    }
                }
                finally
                {
                    ccf.Dispose();
                }
                if (err.isSuccess())
                {
                    CHvmData before;
                    new HvmExternal().GetHvmData(hc.HvmIP, out before, out err, StopReq);
                    if (err.isSuccess())
                    {
                        d.HvmDataBefore = before;
                    }
                }
                d.ResultInitSet.SetResult(err, null);
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] HVM IP={1} Partition={2} Result={3}", FunctionName, hc.HvmIP, PartNo, err.GetMsgWithEC());
                if (!err.isSuccess())
                {
                    d.ReleaseSelect(ES_InitialSetting_Strings.MSG_FUNCTION_NAME);
                }
            }
        }
    }
}
