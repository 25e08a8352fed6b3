using System;
using System.Linq;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.DsHvmInfo {

    public partial class DsHvmInfo : global::System.Data.DataSet {

        //=================================================================================
        /// <summary>
        /// ログ管理の端末名セット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Name"></param>
        public void SetLogFolderHvmName(string Ip, string Name) {

            if (Name.Length <= 0) { return; }

            try {

                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null) {
                        row.HvmLogFolderName = Name;
                    }
                    DtHvmInfo.WriteFile();
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Name);
            }

            InfoTrace(VirtLog._FncLine(), ("HvmIp : " + Ip + " value : " + Name));

        }


        //=================================================================================
        /// <summary>
        /// ログ管理の端末名取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string GetLogFolderHvmName(string Ip) {
            string rt = "";

            try {
                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null) {
                        rt = row.HvmLogFolderName;
                    }
                }


            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp:" + Ip);
            }

            return rt;
        }


        //=================================================================================
        /// <summary>
        /// 監視対象端末リストを取得する
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="HvmId"></param>
        /// <param name="Status"></param>
        /// <param name="Interval"></param>
        /// <returns></returns>
        public VirtResult GetMonHvmList(out string[] HvmIp, out string[] HvmId, out string[] Status, out string[] Interval) {

            HvmIp = null;
            HvmId = null;
            Status = null;
            Interval = null;

            try {

                lock (LockObj) {

                    int n = DtHvmInfo.Rows.Count;

                    if (n < 1) { return VirtResult.NOT_FOUND; }

                    HvmIp = new string[n];
                    HvmId = new string[n];
                    Status = new string[n];
                    Interval = new string[n];

                    int i = 0;
                    foreach( DtHvmInfoRow r in DtHvmInfo) {

                        HvmIp[i] = r.HvmIP;
                        HvmId[i] = r.HvmViewName;
                        Status[i] = GetMonitorStatus(r.HvmIP);
                        Interval[i] = r.Interval.ToString();

                        i++;
                    }
                }

                return VirtResult.SUCCESS;

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "");

                return VirtResult.EXCEPTION;
            }

        }

        //=================================================================================
        /// <summary>
        /// ハイパーバイザの監視閾値削除
        /// </summary>
        /// <param name="Ip"></param>
        public void deleteThoresholdSetting(string Ip) {

            try {

                lock (LockObj) {

                    DtThresholdSettingRow rt = DtThresholdSetting.FindByHvmIp(Ip);

                    if (rt != null) {

                        DtThresholdSetting.RemoveDtThresholdSettingRow(rt);
                    }
                    DtThresholdSetting.WriteFile();
                }
            } catch (Exception e) {
                throw e;
            }
        }

        //=================================================================================
        /// <summary>
        /// 監視閾値の物理リソース監視閾値を削除
        /// </summary>
        /// <param name="Ip"></param>
        public void deletePhyThoresholdValue(string Ip) {

            try {

                lock (LockObj) {

                    for (int i = 0; i < PHY_THRESHOLD_NAME.Count<string>(); i++) {

                        DtThresholdValueRow rt = DtThresholdValue.FindByHvmIPName(Ip, PHY_THRESHOLD_NAME[i]);
                        
                        if (rt != null) {

                            DtThresholdValue.RemoveDtThresholdValueRow(rt);
                        }
                    }

                    DtThresholdValue.WriteFile();
                }

            } catch (Exception e) {
                throw e;
            }
        }

        //=================================================================================
        /// <summary>
        /// 監視閾値の論理リソース監視閾値を削除
        /// </summary>
        /// <param name="Ip"></param>
        public void deleteLogThresholdValue(string Ip) {

            try {

                lock (LockObj) {

                    for (int i = 0; i < LOG_THRESHOLD_NAME.Count<string>(); i++) {
                        for (int j = 1; j <= 60; j++) {
                            string num;
                            if (j < 10) {
                                num = "LPAR0" + j;
                            }
                            else {
                                num = "LPAR" + j;
                            }

                            DtThresholdValueRow rt = DtThresholdValue.FindByHvmIPName(Ip, LOG_THRESHOLD_NAME[i] + num);

                            if (rt != null) {
                                DtThresholdValue.RemoveDtThresholdValueRow(rt);
                            }
                        }
                    }

                    DtThresholdValue.WriteFile();
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
                throw e;
            }
        }

        //=================================================================================
        /// <summary>
        /// 監視間隔セット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Interval"></param>
        public bool SetInterval(string Ip, int Interval) {

            try {
                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        if (row.Interval != Interval) {

                            row.Interval = Interval;
                            DtHvmInfo.WriteFile();
                            return true;
                        }
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + "Intervel = " + Interval);
                throw e;
            }

            return false;
        }

        //=================================================================================
        /// <summary>
        /// 監視間隔取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public int GetInterval(string Ip) {
            int rt = 0;

            try {
                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    if (row != null) {

                        rt = row.Interval;
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }


        //=================================================================================
        /// <summary>
        /// 監視状態セット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="status"></param>
        public void SetMonitorStatus(string Ip, string status) {

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        row.MonitorStatus = status;
                        row.AcceptChanges();
                        DtHvmStatus.WriteFile();

                    } else {
                        DtHvmStatusRow dst = DtHvmStatus.NewDtHvmStatusRow();

                        dst.HvmIP = Ip;
                        dst.MonitorStatus = status;
                        DtHvmStatus.AddDtHvmStatusRow(dst);
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + "Status = " + status);
                throw e;
            }
        }


        //=================================================================================
        /// <summary>
        /// 監視状態取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string GetMonitorStatus(string Ip) {

            string rt = "Stop";

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        rt = row.MonitorStatus;
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
                throw e;
            }

            return rt;
        }

        //=================================================================================
        /// <summary>
        /// 監視開始時間
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="st"></param>
        public void SetStartTime(string Ip, DateTime st) {

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        row.StartTime = st.ToString("yyyy/MM/dd HH:mm:ss");
                        DtHvmStatus.WriteFile();
                    }
                }
            } catch (Exception e) {
                throw e;
            }

            return;
        }

        //=================================================================================
        /// <summary>
        /// 監視開始時間取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string GetStartTime(string Ip) {
            string rt = "";

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        rt = row.StartTime;
                    }
                }
            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }


        //=================================================================================
        /// <summary>
        /// 最終監視日時セット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Time"></param>
        public void SetLastUpdate(string Ip, DateTime Time) {

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);

                    if (row == null) { return; }

                    if (string.IsNullOrEmpty(row.StartTime)) {
                        row.StartTime = "-";
                    }

                    if (row.StartTime.Length < 10) {
                        row.StartTime = Time.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                    if (string.IsNullOrEmpty(row.LastUpdate)) {
                        row.LastUpdate = "-";
                    }

                    row.LastUpdate = Time.ToString("yyyy/MM/dd HH:mm:ss");

                    DtHvmStatus.WriteFile();
                }

            } catch (Exception e) {
                throw e;
            }

            return;
        }

        //=================================================================================
        /// <summary>
        /// 最終監視日時取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string GetLastUpdate(string Ip) {
            string rt = "";

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {
                        rt = row.LastUpdate;
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }


        //=================================================================================
        /// <summary>
        /// 監視時間クリア
        /// </summary>
        /// <param name="Ip"></param>
        public void ClearUpdateTime(string Ip) {

            try {
                lock (LockObj) {

                    DtHvmStatusRow row = DtHvmStatus.FindByHvmIP(Ip);
                    
                    if (row != null) {

                        row.StartTime = "-";
                        row.LastUpdate = "-";
                    }

                    DtHvmStatus.WriteFile();
                }
            } catch (Exception e) {
                throw e;
            }
        }

        //=================================================================================
        /// <summary>
        /// 取得ログの格納場所をセット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Path"></param>
        public void SetLogDir(string Ip, string Path) {

            try {
                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    if (row != null) {
                        row.LogDir = Path;
                        SaveDtHvmInfo();
                    }

                    DtHvmInfo.WriteFile();
                }
            } catch (Exception e) {
                throw e;
            }
        }

        //=================================================================================
        /// <summary>
        /// 取得ログの格納場所取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string GetLogDir(string Ip) {

            string rt = "";

            try {
                lock (LockObj) {

                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    
                    if (row != null) {
                        rt = row.LogDir;
                    }
                }

            } catch (Exception e) {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //=================================================================================
        /// <summary>
        /// 12.ログ自動削除有効判定
        /// </summary>
        /// <param name="Ip"></param>
        public bool getLogAutoClearEnable(string Ip)
        {
            bool rt = false;
            string useV = "OFF";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        useV = row.LogAutoClearEnable;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            if( useV != "OFF")
            {
                rt = true;
            }

            return rt;

        }

        //===============================================================
        /// <summary>
        /// 13.ログ自動削除有効化
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Enable"></param>
        /// <param name="IntervalDays"></param>
        /// <param name="ClearMode"></param>
        public void setLogAutoClearEnable(string Ip, bool Enable, int IntervalDays, string ClearMode)
        {
            string na = "OFF";

            if (Enable)
            {
                na = IntervalDays.ToString();
            }

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null)
                    {
                        row.LogAutoClearEnable = na;
                        if (IntervalDays != 0)
                        {
                            row.LogAutoClearInterval = IntervalDays;
                        }
                        row.LogAutoClearMode = ClearMode;
                    }

                    DtHvmInfo.WriteFile();

                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Enable);
                throw e;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + na);

        }

        //===============================================================
        /// <summary>
        /// 14.ログ自動削除間隔
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public int getLogAutoClearInterval(string Ip)
        {
            int rt = 0;

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        rt = row.LogAutoClearInterval;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //===============================================================
        /// <summary>
        /// 操作ログ削除モード取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string getLogAutoClearMode(string Ip)
        {
            string rt = "";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        rt = row.LogAutoClearMode;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ有効判定
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public bool getLogAutoBackUpEnable(string Ip)
        {
            bool rt = false;
            string useV = "OFF";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        useV = row.LogAutoBackUpEnable;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            if( useV != "OFF" )
            {
                rt = true;
            }

            return rt;

        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップを有効化
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Enable"></param>
        /// <param name="IntervalDays"></param>
        public void setLogAutoBackUpEnable(string Ip, bool Enable, int IntervalDays)
        {
            string na = "OFF";

            if (Enable)
            {
                na = IntervalDays.ToString();
            }

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null)
                    {
                        row.LogAutoBackUpEnable = na;
                        if (IntervalDays != 0)
                        {
                            row.LogAutoBackUpInterval = IntervalDays;
                        }
                    }

                    DtHvmInfo.WriteFile();
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Enable);
                throw e;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + na);

        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ間隔を取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public int getLogAutoBackUpInterval(string Ip)
        {
            int rt = 0;

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        rt = row.LogAutoBackUpInterval;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ設定取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="setting"></param>
        public void getLogAutoBackupSetting(string Ip, out MonitorAutoBackupSetting setting)
        {
            setting = new MonitorAutoBackupSetting();

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        setting.BackupStartTime = row.LogAutoBackUpStartTime;
                        setting.LogStartTime = row.LogAutoBackUpLogStartTime;
                        setting.TargetTime = row.LogAutoBackUpTargetTime;
                        setting.Mode = row.LogAutoBackUpMode;
                        setting.LogTarget = row.LogAutoBackUpTarget;
                        setting.Format = row.LogAutoBackUpFormat;
                        setting.FileType = row.LogAutoBackUpFileType;
                        setting.Name = row.LogAutoBackUpAdition;
                        setting.Second = row.LogAutoBackUpSecond;
                        setting.Column = row.LogAutoBackUpColumn;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }
        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ設定セット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="setting"></param>
        public void setLogAutoBackupSetting(string Ip, MonitorAutoBackupSetting setting)
        {
            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        row.LogAutoBackUpStartTime = setting.BackupStartTime;
                        row.LogAutoBackUpLogStartTime = setting.LogStartTime;
                        row.LogAutoBackUpTargetTime = setting.TargetTime;
                        row.LogAutoBackUpMode = setting.Mode;
                        row.LogAutoBackUpTarget = setting.LogTarget;
                        row.LogAutoBackUpFormat = setting.Format;
                        row.LogAutoBackUpFileType = setting.FileType;
                        row.LogAutoBackUpAdition = setting.Name;
                        row.LogAutoBackUpSecond = setting.Second;
                        row.LogAutoBackUpColumn = setting.Column;
                    }

                    DtHvmInfo.WriteFile();
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip
                    + " StartTime: " + setting.BackupStartTime
                    + " TargetTime: " + setting.TargetTime
                    + " Mode: " + setting.Mode
                    + " Target: " + setting.LogTarget
                    + " Format: " + setting.Format
                    + " FileType: " + setting.FileType
                    + " Name: " + setting.Name
                    + " Second: " + setting.Second
                    + " Column: " + setting.Column);
                throw e;
            }
        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ格納ディレクトリを取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string getLogAutoBackUpPath(string Ip)
        {
            string rt = "";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        rt = row.LogAutoBackUpPath;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ格納ディレクトリを設定
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="path"></param>
        public void setLogAutoBackUpPath(string Ip, string path)
        {

            if (path.Length <= 0) { return; }

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        row.LogAutoBackUpPath = path;
                    }

                    DtHvmInfo.WriteFile();

                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + path);
                throw e;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + path);

        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ後、操作ログの削除実行有効無効を取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public bool getLogAutoBackUpAndClearEnable(string Ip)
        {
            bool rt = false;
            try
            {
                lock(LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);
                    if(row != null)
                    {
                        rt = row.LogAutoBackUpAndClearEnable;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;

        }

        //===============================================================
        /// <summary>
        /// ログ自動バックアップ後、操作ログの削除実行有効無効をセット
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Enable"></param>
        public void setLogAutoBackUpAndClearEnable(string Ip, bool Enable)
        {
            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null)
                    {
                        row.LogAutoBackUpAndClearEnable = Enable;
                    }

                    DtHvmInfo.WriteFile();

                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Enable);
                throw e;
            }
            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + Enable);
        }

        //===============================================================
        /// <summary>
        /// ログ自動平均間隔有効判定
        /// </summary>
        /// <param name="Ip"></param>
        public bool getLogAutoAverageEnable(string Ip)
        {
            bool rt = false;
            string useV = "OFF";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        useV = row.LogAutoAverageEnable;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            if (useV != "OFF")
            {
                rt = true;
            }

            return rt;

        }

        //===============================================================
        /// <summary>
        /// ログ自動平均を有効化
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Enable"></param>
        /// <param name="Time"></param>
        public void setLogAutoAverageEnable(string Ip, bool Enable, string Time)
        {
            string na = "OFF";

            if (Enable)
            {
                na = Time;
            }

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null)
                    {
                        row.LogAutoAverageEnable = na;
                        row.LogAutoAverageTime = Time;
                    }

                    DtHvmInfo.WriteFile();

                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Enable);
                throw e;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + na);

        }

        //===============================================================
        /// <summary>
        /// ログ自動平均間隔を取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        public string getLogAutoAverageTime(string Ip)
        {
            string rt = "";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        rt = row.LogAutoAverageTime;
                    }
                    else
                    {
                        rt = "5s";
                    }

                    if (rt.Contains("Seconds"))
                    {
                        var na = rt.Substring(0, rt.IndexOf("Seconds")) + "s";
                        rt = na;
                    }
                    else if (rt.Contains("Minutes"))
                    {
                        var na = rt.Substring(0, rt.IndexOf("Minutes")) + "min";
                        rt = na;
                    }
                    else if (rt.Contains("Hour"))
                    {
                        var na = rt.Substring(0, rt.IndexOf("Hour")) + "h";
                        rt = na;
                    }
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            return rt;
        }

        //===============================================================
        /// <summary>
        /// 物理CPU情報有効判定
        /// </summary>
        /// <param name="Ip"></param>
        public bool getLogPhyCpuEnable(string Ip)
        {
            bool rt = false;
            string useV = "OFF";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        useV = row.LogPhyCpuEnable;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            if (useV != "OFF")
            {
                rt = true;
            }

            return rt;

        }

        //===============================================================
        /// <summary>
        /// 物理CPU情報を有効化
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Enable"></param>
        public void setLogPhyCpuEnable(string Ip, bool Enable)
        {
            string na = "OFF";

            if (Enable)
            {
                na = "ON";
            }

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if (row != null)
                    {
                        row.LogPhyCpuEnable = na;
                    }

                    DtHvmInfo.WriteFile();

                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip + " value : " + Enable);
                throw e;
            }

            InfoTrace(VirtLog._FncLine(), "HvmIp : " + Ip + " value : " + na);

        }

        //======================================================

        /// <summary>
        /// 閾値監視有効判定
        /// </summary>
        /// <param name="Ip"></param>
        public bool getThresholdEnable(string Ip)
        {
            bool rt = false;
            string useV = "OFF";

            try
            {
                lock (LockObj)
                {
                    DtHvmInfoRow row = DtHvmInfo.FindByHvmIP(Ip);

                    if(row != null)
                    {
                        useV = row.ThresholdEnable;
                    }
                    else
                    {
                        useV = "OFF"; 
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }

            if (useV != "OFF")
            {
                rt = true;
            }

            return rt;

        }

        /// <summary>
        /// 各リソースの有効無効を取得
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="perEnable">
        /// 0:PhyCpuUsed, 1:PhyCpuInsufficient, 2:LogCpuService, 3:LogCpuIdle, 4:LogCpuInsufficient
        /// </param>
        public void getLparThresholdPerEnable(string Ip, out string[] perEnable)
        {
            perEnable = new string[5];
            try
            {
                lock (LockObj)
                {
                    DtThresholdSettingRow row = DtThresholdSetting.FindByHvmIp(Ip);
                    if(row != null)
                    {
                        perEnable[(int)LogicalResourceName.PhyCpuUsed] = row.PhysicalCpuThresholdEnable;
                        perEnable[(int)LogicalResourceName.PhyCpuInsufficient] = row.PhysicalCpuInsuffThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuService] = row.LogicalCpuServiceThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuIdle] = row.LogicalCpuSystemThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuInsufficient] = row.LogicalCpuInsuffThresholdEnable;
                    }
                    else
                    {
                        perEnable[(int)LogicalResourceName.PhyCpuUsed] = "OFF";
                        perEnable[(int)LogicalResourceName.PhyCpuInsufficient] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuService] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuIdle] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuInsufficient] = "OFF";
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }
        }
        public void getGroupThresholdPerEnable(string Ip, out string[] perEnable)
        {
            perEnable = new string[5];
            try
            {
                lock (LockObj)
                {
                    DtThresholdSettingRow row = DtThresholdSetting.FindByHvmIp(Ip);
                    if (row != null)
                    {
                        perEnable[(int)LogicalResourceName.PhyCpuUsed] = row.PhysicalCpuThresholdEnable;
                        perEnable[(int)LogicalResourceName.PhyCpuInsufficient] = row.PhysicalCpuInsuffThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuService] = row.GroupUsedThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuIdle] = row.GroupSystemThresholdEnable;
                        perEnable[(int)LogicalResourceName.LogCpuInsufficient] = row.GroupInsuffThresholdEnable;
                    }
                    else
                    {
                        perEnable[(int)LogicalResourceName.PhyCpuUsed] = "OFF";
                        perEnable[(int)LogicalResourceName.PhyCpuInsufficient] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuService] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuIdle] = "OFF";
                        perEnable[(int)LogicalResourceName.LogCpuInsufficient] = "OFF";
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + Ip);
            }
        }
    }
}
