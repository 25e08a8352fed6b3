/*
 * Plain mutable holder of backup and log settings whose public fields start at zero, an empty
 * string or true, and are set directly by callers.
 */
namespace ZalroDex.Monitoring.Function
{
    public class MonitorAutoBackupSetting
    {
        public int Mode = 0;
        public int LogTarget = 0;
        public string BackupStartTime = "";
        public string LogStartTime = "";
        public string TargetTime = "";
        public string Format = "";
        public string FileType = "";
        public string Name = "";
        public bool Second = true;
        public bool Column = true;

        public MonitorAutoBackupSetting() { }

    }
}
