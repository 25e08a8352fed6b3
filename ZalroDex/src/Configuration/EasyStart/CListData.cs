using System;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.EasyStart
{
    /// <summary>
    /// Easy Start の対象HVM 1台分（HVM設定ファイル1つ）のデータ
    /// CEasyStartInputData.EasyStartDataList holds one per HVM IP address. Each step records its
    /// outcome in its own Result.
    /// </summary>
    public class CListData
    {
        /// <summary>
        /// 1ステップの実行結果
        /// </summary>
        public class Result
        {
            /// <summary>COperationEntry.OPE_* の値。0 は未実行（スキップ）</summary>
            public int iLastOpeStatus = 0;
            /// <summary>最後のメッセージ（成功・警告・エラー）</summary>
            public VirtErrInfo Msg = VirtErrInfo.Success;
            /// <summary>警告一覧</summary>
            public List<VirtErrInfo> MsgWrn = new List<VirtErrInfo>();
            /// <summary>エラー一覧</summary>
            public List<VirtErrInfo> MsgErr = new List<VirtErrInfo>();
            /// <summary>実行日時（未実行は MinValue）</summary>
            public DateTime execDate = DateTime.MinValue;

            /// <summary>正常終了したか</summary>
            public bool isSuccess
            {
                get { return iLastOpeStatus == COperationEntry.OPE_DONE; }
            }

            /// <summary>
            /// 結果を記録する: DONE with no warnings, WARNING when there are, ERROR when Err is an
            /// error.
            /// </summary>
            public void SetResult(VirtErrInfo Err, List<VirtErrInfo> Wrn)
            {
                execDate = DateTime.Now;
                MsgWrn = (Wrn == null) ? new List<VirtErrInfo>() : Wrn;
                MsgErr = new List<VirtErrInfo>();
                if (Err != null && !Err.isSuccess())
                {
                    Msg = Err;
                    MsgErr.Add(Err);
                    iLastOpeStatus = COperationEntry.OPE_ERROR;
                }
                else if (MsgWrn.Count > 0)
                {
                    Msg = MsgWrn[0];
                    iLastOpeStatus = COperationEntry.OPE_WARNING;
                }
                else
                {
                    Msg = VirtErrInfo.Success;
                    iLastOpeStatus = COperationEntry.OPE_DONE;
                }
            }
        }

        /// <summary>読み込んだファイル名（拡張子なし）</summary>
        public string InputFilename = "";
        /// <summary>HVM設定ファイルの内容</summary>
        public CConfFileData ExtData = new CConfFileData();
        /// <summary>処理対象か</summary>
        public bool Select = true;
        /// <summary>中断されたか</summary>
        public bool isCanceled = false;
        /// <summary>対象から外したステップの名前（MSG_FUNCTION_NAME）</summary>
        public string ReleaseSelectStep = "";

        /// <summary>設定前のHVM構成</summary>
        public CHvmData HvmDataBefore;
        /// <summary>設定ファイルから作った計画のHVM構成</summary>
        public CHvmData HVMDataPlan;
        /// <summary>設定後のHVM構成</summary>
        public CHvmData HvmData;

        public Result ResultReadConfFile = new Result();
        public Result ResultSVPConnect = new Result();
        public Result ResultInitSet = new Result();
        public Result ResultLparSet = new Result();

        /// <summary>
        /// 対象から外す
        /// </summary>
        /// <param name="StepName">外したステップの MSG_FUNCTION_NAME</param>
        public void ReleaseSelect(string StepName)
        {
            this.Select = false;
            this.ReleaseSelectStep = StepName;
        }
    }
}
