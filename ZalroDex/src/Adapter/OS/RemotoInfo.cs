using System;

using ZalroDex.Common;

namespace ZalroDex.Adapter.OS
{
    /// <summary>
    /// OS情報管理
    /// </summary>
    internal class RemotoInfo
    {
        /// <summary> IPアドレス </summary>
        public String IPAddr;
        /// <summary> ユーザ名 </summary>
        public String User;
        /// <summary> パスワード </summary>
        public String Pass;
        /// <summary> OSタイプ </summary>
        public OsTypeId Id;
        /// <summary> 接続対象 </summary>
        public OsConnectType Connect;
        /// <summary> true:直接取得, false:テーブル参照 </summary>
        public Boolean TypeFlg;
        /// <summary> 情報採取間隔 </summary>
        public int Interval;
        /// <summary> 情報採取終了日時 </summary>
        public DateTime EndStsTime;
        /// <summary> 情報採取開始日時 </summary>
        public DateTime StartStsTime;
        /// <summary> 性能情報出力パス </summary>
        public String OutputPath;
        /// <summary> CPU使用率性能情報作業ディレクトリ </summary>
        public String WorkDir;
        /// <summary> ホスト名 </summary>
        public String HostName;

        /// <summary>
        /// リモート機能に必要な情報をコピーする。
        /// </summary>
        /// <param name="TargetInfo">取扱情報</param>
        public RemotoInfo(OSAdapter.TargetInfo TargetInfo)
        {
            // Copies the connection fields from TargetInfo for every connect type; the
            // statistics-only fields below are filled only when Connect is OS_STATISTICS.
            this.IPAddr = TargetInfo.TargetIPAddress;
            this.User = TargetInfo.TargetUserName;
            this.Pass = TargetInfo.TargetPassword;
            this.Id = TargetInfo.OsId;
            this.Connect = TargetInfo.ConnectType;
            this.TypeFlg = TargetInfo.VariableFlg;

            // For any other connect type the statistics fields get neutral values: zero interval,
            // empty strings and both times set to now. WorkDir is left unassigned on that path and
            // stays null.
            if (Connect == OsConnectType.OS_STATISTICS)
            {
                this.Interval = TargetInfo.Interval;
                this.EndStsTime = TargetInfo.EndStsTime;
                this.StartStsTime = TargetInfo.StartStsTime;
                this.OutputPath = TargetInfo.outputPath;
                this.HostName = TargetInfo.hostname;

                // The work directory is taken only for Linux targets. Every other OS type gets an
                // empty string, so WorkDir is never null on the statistics path.
                if (this.Id == OsTypeId.OS_LINUX)
                {
                    this.WorkDir = TargetInfo.workdirectory;
                }
                else
                {
                    this.WorkDir = "";
                }
            }
            else
            {
                this.Interval = 0;
                this.EndStsTime = DateTime.Now;
                this.StartStsTime = DateTime.Now;
                this.OutputPath = String.Empty;
                this.HostName = String.Empty;
            }
        }
    }
}
