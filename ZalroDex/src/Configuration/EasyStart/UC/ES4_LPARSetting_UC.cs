/*
 * For each selected entry, SetLpar is run; its result goes into ResultLparSet, and a failure
 * deselects the entry. SetLpar uses the HvmDataBefore left by step 2 or 3, or reads it now, and
 * builds the plan with MakePlanData. It then applies each LPAR change in plan order through HvmSh,
 * stopping at the first failing command. After all changes it saves the HVM configuration, waits
 * for the save result, and reads the configuration back into HvmData.
 */
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.EasyLpar.Function;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.EasyStart.UC
{
    /// <summary>
    /// Step4: LPAR設定（HvmSh経由）
    /// Builds the planned configuration from the file and the HVM's current one, adds / sets /
    /// removes the LPARs on the HVM, saves the HVM configuration and reads the result back.
    /// </summary>
    public class ES4_LPARSetting_UC : ES_StepBase_UC
    {
        /// <summary>
        /// Passed to GetHvmResult, together with the limit below, as the span and limit of the wait
        /// for the save result.
        /// </summary>
        private const int HvmGetSpan = 1000;
        private const int HvmGetLimit = 1200;

        public ES4_LPARSetting_UC()
            : base(ES_LPARSetting_Strings.MSG_FUNCTION_NAME, ES_LPARSetting_Strings.MSG_EXPLANATION, "Execute")
        {
        }

        protected override CListData.Result GetResult(CListData Data)
        {
            return Data.ResultLparSet;
        }

        protected override void ExecuteStep()
        {
            foreach (CListData d in _input.EasyStartDataList.Values)
            {
                if (!d.Select)
                {
                    continue;
                }
                VirtErrInfo err = SetLpar(d);
                d.ResultLparSet.SetResult(err, null);
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] HVM IP={1} Result={2}", FunctionName, d.ExtData.HvmConf.HvmIP, err.GetMsgWithEC());
                if (!err.isSuccess())
                {
                    d.ReleaseSelect(ES_LPARSetting_Strings.MSG_FUNCTION_NAME);
                }
            }
        }

        /// <summary>
        /// 1台分のLPAR設定
        /// </summary>
        private VirtErrInfo SetLpar(CListData d)
        {
            VirtErrInfo err;
            string HvmIp = d.ExtData.HvmConf.HvmIP;
            HvmExternal ext = new HvmExternal();
            // Entries that passed step 2 or 3 already hold the earlier state; it is read here only
            // when missing, and a failed read returns before any change is made.
            if (d.HvmDataBefore == null)
            {
                CHvmData before;
                ext.GetHvmData(HvmIp, out before, out err, StopReq);
                if (!err.isSuccess())
                {
                    return err;
                }
                d.HvmDataBefore = before;
            }
            // The plan is stored on the entry before any command runs, so it stays there even if a
            // command fails.
            d.HVMDataPlan = HvmExternal.MakePlanData(d.ExtData, d.HvmDataBefore);

            HVMAdapter cHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
            string SrcIp = VirtLib.GetHvmShSrcIp();
            string ErrMsg = "";
            foreach (CLparData lpar in d.HVMDataPlan.ListLpar)
            {
                VirtResult ret = VirtResult.SUCCESS;
                // Del removes the LPAR; Add first creates it and then applies the same settings as
                // Edit; any other flag continues the loop, which also skips the result check.
                switch (lpar.ChangeFlg)
                {
                    case LparMake.Del:
                        ret = cHvm.OprLparRemove(HvmIp, SrcIp, lpar.LparNo, out ErrMsg);
                        break;
                    case LparMake.Add:
                    case LparMake.Edit:
                        if (lpar.ChangeFlg == LparMake.Add)
                        {
                            ret = cHvm.OprLparAdd(HvmIp, SrcIp, lpar.LparNo, out ErrMsg);
                        }
                        // An empty name, or a memory size of 0, is not sent to the HVM.
                        if (ret == VirtResult.SUCCESS && !string.IsNullOrEmpty(lpar.Name))
                        {
                            ret = cHvm.SetLparName(HvmIp, SrcIp, lpar.LparNo, lpar.Name, out ErrMsg);
                        }
                        if (ret == VirtResult.SUCCESS && lpar.MemSize > 0)
                        {
                            ret = cHvm.SetLparMem(HvmIp, SrcIp, lpar.LparNo, lpar.MemSize, out ErrMsg);
                        }
                        // Dedicated CPUs take precedence: with DedCPU 2 and ShrCPU 4, only the 2
                        // dedicated CPUs are set. After an earlier failure, neither branch runs.
                        if (ret == VirtResult.SUCCESS && lpar.DedCPU > 0)
                        {
                            ret = cHvm.SetLparDedProc(HvmIp, SrcIp, lpar.LparNo, lpar.DedCPU, out ErrMsg);
                        }
                        else if (ret == VirtResult.SUCCESS && lpar.ShrCPU > 0)
                        {
                            ret = cHvm.SetLPARShrProc(HvmIp, SrcIp, lpar.LparNo, lpar.ShrCPU, out ErrMsg);
                        }
                        break;
                    default:
                        continue;
                }
                // The first failing command ends the whole run; commands already applied to
                // earlier LPARs stay, and the configuration is not saved.
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.OpeTrace(LogLevel.Error, "[{0}] LPAR{1} {2} Result={3} {4}", FunctionName, lpar.LparNo, lpar.ChangeFlg, ret, ErrMsg);
                    return VirtErrInfo.InternalErrorOpe("LPAR" + lpar.LparNo + " " + lpar.ChangeFlg + " : " + ret.ToString() + " " + VirtEasyLparFunction.GetShErrMsg(ErrMsg));
                }
            }

            // HVM構成情報の保存
            VirtEasyLparFunction easy = new VirtEasyLparFunction();
            int iAccept;
            // The iAccept value returned by the save is what GetHvmResult waits on.
            VirtResult rs = easy.SaveHvmConf(HvmIp, out iAccept, out err, StopReq);
            if (rs == VirtResult.SUCCESS)
            {
                rs = easy.GetHvmResult(HvmIp, iAccept, HvmGetSpan, HvmGetLimit, out err, StopReq);
            }
            // err holds the error from whichever of the two calls failed.
            if (rs != VirtResult.SUCCESS)
            {
                return err;
            }

            CHvmData after;
            // If reading back fails, the step reports failure even though the configuration was
            // already saved.
            ext.GetHvmData(HvmIp, out after, out err, StopReq);
            if (err.isSuccess())
            {
                d.HvmData = after;
            }
            return err;
        }
    }
}
