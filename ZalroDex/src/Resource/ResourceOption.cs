/*
 * Holds the resource-management settings that are stored as XML in option.xml, in the RscData
 * folder one level above the executable's directory. LoadFromFile reads that file with
 * XmlSerializer and reports a missing file (NOT_FOUND) separately from an unreadable one
 * (INVALID_DATA). ConvertVersion normalizes a loaded object by filling null strings and a
 * non-positive HvmSh timeout, then stamps the current version. SaveToFile writes the object back
 * in the same XML form. getCpuAffinuty copies the four CPU affinity fields into a new
 * VirtCpuAffinity.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using ZalroDex.Common;

namespace ZalroDex.Resource
{
    /// <summary>
    /// リソース管理のオプション設定 (..\RscData\option.xml)
    /// </summary>
    [Serializable]
    public class ResourceOption
    {
        /// <summary>オプションファイル名</summary>
        public const string FileName = "option.xml";
        /// <summary>現在のファイル形式の版数</summary>
        public const int CurrentVersion = 1;

        // ファイル形式の版数
        public int Version = CurrentVersion;
        // HvmSh コマンドのタイムアウト(秒)
        public int HvmShTimeOut = 30;
        // HvmSh 実行時の送信元IPアドレス
        public string HvmShSrcIp = "";
        // OS統計情報取得のタイムアウト(秒)
        public int StatisticsTimeOut = 60;
        // SSH 実行ファイル(plink)のパス
        public string SshExePath = "";
        // ストレージナビゲータ(CLI)のパス
        public string StoNaviPath = "";
        // ストレージナビゲータ(CLI)のタイムアウト(秒)
        public int StoNaviTimeOut = 60;
        // HVM認証情報ファイルのパス
        public string AuthInfoPath = "";
        // 本プログラムのCPUアフィニティ設定
        public AffinutyMngType CpuAffMngType = AffinutyMngType.Auto;
        /// <summary>
        /// This field and the three below, together with CpuAffMngType, are copied unchanged by
        /// getCpuAffinuty, and no range check is made on them here.
        /// </summary>
        public AffinutyMngSubType CpuAffMngSubType = AffinutyMngSubType.VNavi;
        public int CpuAffSpecCpuCnt = 1;
        public ulong CpuAffSpecCpuMap = 0x01;

        /// <summary>
        /// オプションファイルのフルパス
        /// </summary>
        private static string FilePath
        {
            // The path is resolved again on every access rather than cached.
            get { return Path.Combine(VirtLib.GetFullPathByExeDir("..\\RscData"), FileName); }
        }

        /// <summary>
        /// オプションファイルを読み込む。ファイルが無い場合は NOT_FOUND で option は null。
        /// </summary>
        public static VirtResult LoadFromFile(out ResourceOption option)
        {
            // The out parameter is cleared first, so a NOT_FOUND result always comes with a null
            // option.
            option = null;
            string path = FilePath;
            if (!File.Exists(path))
            {
                return VirtResult.NOT_FOUND;
            }
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(ResourceOption));
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // XmlSerializer builds the object with the parameterless constructor, so any
                    // element absent from the file keeps its field initializer value, for example
                    // HvmShTimeOut stays 30.
                    option = (ResourceOption)xs.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "ResourceOption.LoadFromFile");
                // Reset so a caller never receives an object together with INVALID_DATA.
                option = null;
                return VirtResult.INVALID_DATA;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// オプションファイルに書き込む
        /// </summary>
        public VirtResult SaveToFile()
        {
            try
            {
                string path = FilePath;
                // On the first save this creates the RscData folder, and it does nothing if the
                // folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                XmlSerializer xs = new XmlSerializer(typeof(ResourceOption));
                // FileMode.Create truncates an existing file, so its old contents are replaced
                // completely.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    xs.Serialize(fs, this);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "ResourceOption.SaveToFile");
                return VirtResult.FILE_SAVE_ERROR;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 古い版数のファイルから読んだ設定を現在の形式にする (値の無い項目は既定値)
        /// </summary>
        public static void ConvertVersion(ResourceOption option)
        {
            if (option == null)
            {
                return;
            }
            // Null strings become empty so callers can use them without null checks.
            if (option.HvmShSrcIp == null) option.HvmShSrcIp = "";
            if (option.SshExePath == null) option.SshExePath = "";
            if (option.StoNaviPath == null) option.StoNaviPath = "";
            if (option.AuthInfoPath == null) option.AuthInfoPath = "";
            // A timeout of 0 or -5 becomes 30, while the statistics and storage navigator timeouts
            // are left uncorrected.
            if (option.HvmShTimeOut <= 0) option.HvmShTimeOut = 30;
            // The version is stamped after normalization, so a later SaveToFile writes
            // CurrentVersion.
            option.Version = CurrentVersion;
        }

        /// <summary>
        /// CPUアフィニティ設定を取得する
        /// </summary>
        public VirtCpuAffinity getCpuAffinuty()
        {
            // Each call returns a new object, so later changes to these fields do not reach an
            // affinity object obtained earlier.
            VirtCpuAffinity aff = new VirtCpuAffinity();
            aff.MngType = CpuAffMngType;
            aff.MngSubType = CpuAffMngSubType;
            aff.SpecCpuCnt = CpuAffSpecCpuCnt;
            aff.SpecCpuMap = CpuAffSpecCpuMap;
            return aff;
        }
    }
}
