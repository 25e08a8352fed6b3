/*
 * Provides static helpers used across the program: typed getters and setters for stored initial
 * values and CResource options, HKLM registry reads, IPv4 text checks and formatting, mapping of
 * blade and chassis names to enums, string and list checks, thread and environment probes, gzip
 * and zip archiving, and AES decryption of password-protected strings. Each stored setting pairs a
 * KEY_ name with an optional DEF_ fallback handed to VirtInitialValue, so a setting's getter and
 * setter must use the same key. All IP helpers go through SplitIp and all type-name parsers go
 * through NormalizeTypeName, so changes there reach every caller. Most failures are logged through
 * VirtLog and returned as a VirtResult code or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using ZalroDex.HvmSecurity.Function;
using ZalroDex.Resource;

namespace ZalroDex.Common
{
    /// <summary>
    /// 共通ライブラリ
    /// </summary>
    public static class VirtLib
    {
        #region 定数定義

        /// <summary>圧縮ファイルの拡張子</summary>
        private const string CompressFileSuffix = ".gz";

        /// <summary>SSHライブラリ(実行ファイルの存在場所からの相対パス)</summary>
        private const string SharpSshDll = ".\\Tamir.SharpSSH.dll";

        // 初期値設定ファイルのキー（ResourceOption に無い設定）
        private const string KEY_SVP_TIMEOUT = "SVP TimeOut";
        /// <summary>
        /// Read with an empty-string default and written back unchanged by SetTeraTermPath.
        /// </summary>
        private const string KEY_TERATERM_PATH = "TeraTerm Path";
        /// <summary>
        /// The setter stores bool.ToString() text and the getter reads it through
        /// GetBoolInitialValue with false as the fallback.
        /// </summary>
        private const string KEY_TCP_ENABLE_CLOUD = "Tcp Enable Cloud Service";
        private const string KEY_TCP_PORT = "Tcp Port";
        /// <summary>
        /// Stored as the TcpClientType member name; GetTcpUserType parses it back without regard to
        /// case.
        /// </summary>
        private const string KEY_TCP_USER_TYPE = "Tcp User Type";
        /// <summary>
        /// Holds all allowed addresses in one comma-joined value, built by SetTcpServerIPList and
        /// split by GetTcpServerIPList.
        /// </summary>
        private const string KEY_TCP_SERVER_IP = "Tcp Server IP";
        private const string KEY_TCP_MAX_ACCESS = "Tcp Max Access Count";
        private const string KEY_TCP_ACCESS_TIMEOUT = "Tcp Access TimeOut";
        private const string KEY_TCP_MAX_EVENTLOG = "Tcp Max EventLog Count";

        // 既定値
        private const int DEF_SVP_TIMEOUT = 10;
        /// <summary>
        /// Each DEF_ value is passed as the fallback when the matching KEY_ value is read; the SVP
        /// timeout is in seconds and the TCP access timeout in minutes, per the getters' summaries.
        /// </summary>
        private const int DEF_TCP_PORT = 5678;
        private const int DEF_TCP_MAX_ACCESS = 1;
        private const int DEF_TCP_ACCESS_TIMEOUT = 5;
        private const int DEF_TCP_MAX_EVENTLOG = 100;
        /// <summary>TCP 接続許可IPアドレスの数</summary>
        private const int TCP_SERVER_IP_COUNT = 4;

        #endregion

        #region 公開フィールド

        /// <summary>プロセス起動の排他用</summary>
        public static readonly object NewProcessLock = new object();

        /// <summary>半角英数字</summary>
        public static readonly List<char> lstHankakuEisuu = MakeCharList("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");

        /// <summary>半角英字</summary>
        public static readonly List<char> lstHankakuEiji = MakeCharList("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");

        /// <summary>
        /// Builds the whitelists above for CheckStrings, which only tests membership, so character
        /// order does not matter.
        /// </summary>
        private static List<char> MakeCharList(string chars)
        {
            return new List<char>(chars.ToCharArray());
        }

        #endregion

        #region パス

        /// <summary>
        /// 実行ファイル（ZalroDex アセンブリ）のフォルダを取得する
        /// </summary>
        /// <returns>フォルダのフルパス</returns>
        public static string GetExeDir()
        {
            // Uses the folder of the assembly that contains VirtLib, not the process's current
            // directory, so relative resources resolve the same way whatever folder the program
            // was started from.
            return Path.GetDirectoryName(typeof(VirtLib).Assembly.Location);
        }

        /// <summary>
        /// 実行ファイルのフォルダからの相対パスをフルパスにする
        /// （"\\..\\RscData"、".\\HvmSh.exe"、"..\\Log" のいずれの形も可）
        /// </summary>
        /// <param name="RelPath">相対パス</param>
        /// <returns>フルパス</returns>
        public static string GetFullPathByExeDir(string RelPath)
        {
            // A null path is treated as empty, which resolves to the exe folder itself.
            string rel = (RelPath == null) ? "" : RelPath;
            if (Path.DirectorySeparatorChar != '\\')
            {
                // Converts Windows-style separators so the same relative constants work where the
                // separator is not a backslash.
                rel = rel.Replace('\\', Path.DirectorySeparatorChar);
            }
            // Leading separators are removed because Path.Combine drops its first argument when
            // the second is rooted; "\\..\\RscData" would otherwise not be resolved against the
            // exe folder.
            rel = rel.TrimStart(Path.DirectorySeparatorChar);
            // GetFullPath collapses ".." segments: with exe folder C:\App\bin, "..\\Log" becomes
            // C:\App\Log.
            return Path.GetFullPath(Path.Combine(GetExeDir(), rel));
        }

        #endregion

        #region 設定

        /// <summary>
        /// HvmSh のタイムアウト(秒)を取得する
        /// </summary>
        public static int GetHvmShTO()
        {
            // Read from CResource.option on every call; nothing is cached here, so a changed
            // option is seen at once.
            return CResource.option.HvmShTimeOut;
        }

        /// <summary>
        /// HvmSh の送信元IPアドレスを取得する
        /// </summary>
        public static string GetHvmShSrcIp()
        {
            return CResource.option.HvmShSrcIp;
        }

        /// <summary>
        /// SVP のタイムアウト(秒)を取得する
        /// </summary>
        public static int GetSvpTO()
        {
            // SVP timeout in seconds, with DEF_SVP_TIMEOUT (10) passed as the fallback.
            return (int)VirtInitialValue.GetIntInitialValue(KEY_SVP_TIMEOUT, DEF_SVP_TIMEOUT);
        }

        /// <summary>
        /// HVMAdapter.SetSecureProperties に渡すセキュリティ設定を取得する
        /// { Protocol, Verify, UserID, Password, FileUser }
        /// </summary>
        /// <param name="HvmIp">HVM IPアドレス</param>
        /// <returns>セキュリティ設定（取得できない項目は null）</returns>
        public static string[] GetHvmAdpSecureSettings(string HvmIp)
        {
            // Five slots in the fixed order Protocol, Verify, UserID, Password, FileUser; every
            // slot not filled below stays null, so callers must accept null entries.
            string[] ret = new string[5];
            try
            {
                CNsSecuritySettings nss;
                // Settings are looked up per HVM address; a non-success result or a null settings
                // object logs a warning and returns the all-null array.
                VirtResult rtn = CResource.GetInstance.GetNaviSetting(HvmIp, out nss);
                if (rtn != VirtResult.SUCCESS || nss == null)
                {
                    VirtLog.SrvTrace(LogLevel.Warning, "GetHvmAdpSecureSettings : GetNaviSetting Err={0}, HvmIp={1}", rtn, HvmIp);
                    return ret;
                }

                ret[0] = nss.ProtocolSh;
                // Verify is passed on as text via ToString().
                ret[1] = nss.VerifySh.ToString();
                // Credentials are those of the current VirtGlobal.LoginUser; with no entry for
                // that user, UserID and Password stay null while the other slots are still filled.
                CNsHvmUserData usr = nss.GetHvmUser(VirtGlobal.LoginUser);
                if (usr != null)
                {
                    ret[2] = usr.UserName;
                    ret[3] = usr.Password;
                }
                ret[4] = nss.FileUserSh;
            }
            catch (Exception ex)
            {
                // An exception part way through keeps the slots already set, and the partly filled
                // array is still returned.
                VirtLog.ExceptionTrace(ex);
            }
            return ret;
        }

        /// <summary>ストレージ管理CLIのインストールパスを取得する</summary>
        public static string GetStorageNavigatorPath()
        {
            return CResource.option.StoNaviPath;
        }

        /// <summary>TeraTerm のパスを取得する</summary>
        public static string GetTeraTermPath()
        {
            return VirtInitialValue.GetStringInitialValue(KEY_TERATERM_PATH, "");
        }

        /// <summary>TeraTerm のパスを保存する</summary>
        public static VirtResult SetTeraTermPath(string value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TERATERM_PATH, value);
        }

        /// <summary>クラウド連携サービスを使用するか</summary>
        public static bool GetTcpEnableCloudService()
        {
            return VirtInitialValue.GetBoolInitialValue(KEY_TCP_ENABLE_CLOUD, false);
        }

        /// <summary>クラウド連携サービスの使用を保存する</summary>
        public static VirtResult SetTcpEnableCloudService(bool value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_ENABLE_CLOUD, value.ToString());
        }

        /// <summary>TCP 待受けポートを取得する</summary>
        public static int GetTcpPort()
        {
            // Listening port, with DEF_TCP_PORT (5678) passed as the fallback.
            return (int)VirtInitialValue.GetIntInitialValue(KEY_TCP_PORT, DEF_TCP_PORT);
        }

        /// <summary>TCP 待受けポートを保存する</summary>
        public static VirtResult SetTcpPort(int value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_PORT, value.ToString());
        }

        /// <summary>TCP 接続許可ユーザタイプを取得する</summary>
        public static TcpClientType GetTcpUserType()
        {
            // The fallback is the name of TcpClientType.All, so a missing key parses back to All.
            string val = VirtInitialValue.GetStringInitialValue(KEY_TCP_USER_TYPE, TcpClientType.All.ToString());
            TcpClientType type;
            // IsDefined is needed because Enum.TryParse also accepts numeric text such as "99",
            // which would give a value that is not a named member; unparsable or undefined text
            // falls back to All.
            if (Enum.TryParse(val, true, out type) && Enum.IsDefined(typeof(TcpClientType), type))
            {
                return type;
            }
            return TcpClientType.All;
        }

        /// <summary>TCP 接続許可ユーザタイプを保存する</summary>
        public static VirtResult SetTcpUserType(TcpClientType value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_USER_TYPE, value.ToString());
        }

        /// <summary>TCP 接続許可IPアドレス（常に4件）を取得する</summary>
        public static VirtResult GetTcpServerIPList(out List<string> lstIP)
        {
            lstIP = new List<string>();
            string val = VirtInitialValue.GetStringInitialValue(KEY_TCP_SERVER_IP, "");
            // An empty stored value splits into a single empty item, which is then padded like any
            // short list.
            foreach (string ip in val.Split(','))
            {
                if (lstIP.Count >= TCP_SERVER_IP_COUNT)
                {
                    break;
                }
                lstIP.Add(ip.Trim());
            }
            while (lstIP.Count < TCP_SERVER_IP_COUNT)
            {
                lstIP.Add("");
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>TCP 接続許可IPアドレスを保存する</summary>
        public static VirtResult SetTcpServerIPList(List<string> lstIP)
        {
            // Entries are trimmed and nulls become empty so blank slots survive as empty fields:
            // ["a", null, "", ""] is stored as "a,,," and reads back as four entries.
            string val = (lstIP == null) ? "" : string.Join(",", lstIP.Select(x => (x == null) ? "" : x.Trim()));
            return VirtInitialValue.SetInitialValue(KEY_TCP_SERVER_IP, val);
        }

        /// <summary>TCP 最大接続数を取得する</summary>
        public static int GetTcpMaxAccessCount()
        {
            // Maximum connection count, with DEF_TCP_MAX_ACCESS (1) passed as the fallback.
            return (int)VirtInitialValue.GetIntInitialValue(KEY_TCP_MAX_ACCESS, DEF_TCP_MAX_ACCESS);
        }

        /// <summary>TCP 最大接続数を保存する</summary>
        public static VirtResult SetTcpMaxAccessCount(int value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_MAX_ACCESS, value.ToString());
        }

        /// <summary>TCP 無通信タイムアウト(分)を取得する</summary>
        public static int GetTcpAccessTimeOut()
        {
            return (int)VirtInitialValue.GetIntInitialValue(KEY_TCP_ACCESS_TIMEOUT, DEF_TCP_ACCESS_TIMEOUT);
        }

        /// <summary>TCP 無通信タイムアウト(分)を保存する</summary>
        public static VirtResult SetTcpAccessTimeOut(int value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_ACCESS_TIMEOUT, value.ToString());
        }

        /// <summary>TCP イベントログ最大件数を取得する</summary>
        public static int GetTcpMaxEventLogCount()
        {
            // Maximum event log count, with DEF_TCP_MAX_EVENTLOG (100) passed as the fallback.
            return (int)VirtInitialValue.GetIntInitialValue(KEY_TCP_MAX_EVENTLOG, DEF_TCP_MAX_EVENTLOG);
        }

        /// <summary>TCP イベントログ最大件数を保存する</summary>
        public static VirtResult SetTcpMaxEventLogCount(int value)
        {
            return VirtInitialValue.SetInitialValue(KEY_TCP_MAX_EVENTLOG, value.ToString());
        }

        /// <summary>
        /// レジストリ(HKEY_LOCAL_MACHINE)の文字列値を取得する
        /// </summary>
        /// <param name="SubKey">キー</param>
        /// <param name="Name">値の名前</param>
        /// <param name="Value">値</param>
        /// <returns>SUCCESS / NOT_FOUND / EXCEPTION</returns>
        public static VirtResult GetRegistry_Str_HKLM(string SubKey, string Name, out string Value)
        {
            // Value is set to "" first so it is a defined string on every return path, including
            // errors.
            Value = "";
            try
            {
                // OpenSubKey opens the key read-only and returns null for a missing key, which
                // maps to NOT_FOUND instead of an exception.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SubKey))
                {
                    if (key == null)
                    {
                        return VirtResult.NOT_FOUND;
                    }
                    object val = key.GetValue(Name);
                    if (val == null)
                    {
                        return VirtResult.NOT_FOUND;
                    }
                    // Non-string values are converted with ToString(), so a DWORD comes back as
                    // its decimal text.
                    Value = val.ToString();
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Access or I/O errors are logged and returned as EXCEPTION with Value still "".
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
        }

        #endregion

        #region IPアドレス

        /// <summary>
        /// IPアドレスを4つの数値に分解する（各部は1～3桁の数字、0～255）
        /// </summary>
        private static bool SplitIp(string Ip, bool ZeroSuppress, out int[] Parts)
        {
            // Parts stays null on every failure path, so callers read it only after a true result.
            Parts = null;
            if (string.IsNullOrEmpty(Ip))
            {
                return false;
            }
            // Needs exactly four dot-separated items: "1.2.3" and "1.2.3.4.5" fail, and "1..2.3"
            // fails later on its empty item.
            string[] items = Ip.Split('.');
            if (items.Length != 4)
            {
                return false;
            }
            int[] wk = new int[4];
            for (int i = 0; i < 4; i++)
            {
                string s = items[i];
                // Only one to three ASCII digits pass, so int.Parse never sees signs, spaces or
                // values above 999 and cannot throw here.
                if (s.Length < 1 || s.Length > 3 || !s.All(c => c >= '0' && c <= '9'))
                {
                    return false;
                }
                if (ZeroSuppress && s.Length > 1 && s[0] == '0')
                {
                    return false;
                }
                wk[i] = int.Parse(s);
                // Three digits allow up to 999, so parts above 255, such as "256", are rejected
                // here.
                if (wk[i] > 255)
                {
                    return false;
                }
            }
            Parts = wk;
            return true;
        }

        /// <summary>
        /// IPアドレスとして正しいか判定する（0埋め可）
        /// </summary>
        public static bool isValidIP(string Ip)
        {
            int[] parts;
            return SplitIp(Ip, false, out parts);
        }

        /// <summary>
        /// 0埋めしていないIPアドレスとして正しいか判定する
        /// </summary>
        public static bool isValidIPZeroSuppress(string Ip)
        {
            int[] parts;
            return SplitIp(Ip, true, out parts);
        }

        /// <summary>
        /// サブネットマスクとして正しいか判定する（上位から連続した1）
        /// </summary>
        public static bool isValidSubnetMask(string Mask)
        {
            int[] parts;
            if (!SplitIp(Mask, false, out parts))
            {
                return false;
            }
            uint val = ((uint)parts[0] << 24) | ((uint)parts[1] << 16) | ((uint)parts[2] << 8) | (uint)parts[3];
            if (val == 0)
            {
                return false;
            }
            // 反転して +1 すると 2 のべき乗になる（連続した1）
            uint inv = ~val;
            return (inv & (inv + 1)) == 0;
        }

        /// <summary>
        /// IPアドレスに使える文字（数字とピリオド）だけを残す
        /// </summary>
        public static string getValidIpChar(string Ip)
        {
            if (Ip == null)
            {
                return null;
            }
            return new string(Ip.Where(c => (c >= '0' && c <= '9') || c == '.').ToArray());
        }

        /// <summary>
        /// 0埋めしたIPアドレスから0を取り除く（"192.168.000.001" → "192.168.0.1"）
        /// IPアドレスでない場合はそのまま返す。
        /// </summary>
        public static string TrimIpZeroExtend(string Ip)
        {
            int[] parts;
            if (!SplitIp(Ip, false, out parts))
            {
                // Anything SplitIp rejects, including null and malformed text, is returned
                // unchanged.
                return Ip;
            }
            return string.Join(".", parts.Select(x => x.ToString()));
        }

        /// <summary>
        /// IPアドレスを0埋めする（"192.168.0.1" → "192.168.000.001"）
        /// IPアドレスでない場合はそのまま返す。
        /// </summary>
        public static string MakeIpZeroExtend(string Ip)
        {
            int[] parts;
            if (!SplitIp(Ip, false, out parts))
            {
                return Ip;
            }
            // The "000" format pads every part to three digits; parts are at most 255, so none is
            // longer.
            return string.Join(".", parts.Select(x => x.ToString("000")));
        }

        /// <summary>
        /// 自身のIPv4アドレス一覧（ループバックを除く）を取得する
        /// </summary>
        public static VirtResult GetLocalIpList(out List<string> lstIp)
        {
            lstIp = new List<string>();
            try
            {
                // Interfaces that are not Up are skipped, so disabled or disconnected adapters
                // contribute nothing.
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up)
                    {
                        continue;
                    }
                    foreach (UnicastIPAddressInformation ua in nic.GetIPProperties().UnicastAddresses)
                    {
                        // Keeps only IPv4 addresses that are not loopback; IPv6 unicast addresses
                        // are skipped.
                        if (ua.Address.AddressFamily != AddressFamily.InterNetwork || IPAddress.IsLoopback(ua.Address))
                        {
                            continue;
                        }
                        string ip = ua.Address.ToString();
                        // An address present on several interfaces is listed once.
                        if (!lstIp.Contains(ip))
                        {
                            lstIp.Add(ip);
                        }
                    }
                }
                // Returns SUCCESS with an empty list when no interface qualifies.
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
        }

        #endregion

        #region ブレード/シャーシ種別

        /// <summary>種別名の比較用の正規化（大文字、区切り文字なし）</summary>
        private static string NormalizeTypeName(string Type)
        {
            if (Type == null)
            {
                return "";
            }
            // Upper-cases and removes '-', ' ' and '_' so that "bs2000-mp" and "BS2000 MP" both
            // become "BS2000MP"; null becomes "", which matches no prefix and yields Unknown.
            return new string(Type.ToUpper().Where(c => c != '-' && c != ' ' && c != '_').ToArray());
        }

        /// <summary>
        /// ブレード種別名からブレード種別を取得する（"BS2000-MP" など）
        /// </summary>
        public static VirtComConst.Bladetype GetBleadTypeKind(string BladeType)
        {
            // Prefix tests ignore any text after the model; a name that normalizes to just
            // "BS2000" matches neither the MP nor the DP test nor any later prefix, so it returns
            // Unknown.
            string wk = NormalizeTypeName(BladeType);
            if (wk.StartsWith("BS1000")) return VirtComConst.Bladetype.BS1000;
            if (wk.StartsWith("BS2000MP")) return VirtComConst.Bladetype.BS2000_MP;
            if (wk.StartsWith("CB2000MP")) return VirtComConst.Bladetype.CB2000_MP;
            if (wk.StartsWith("BS2000DP")) return VirtComConst.Bladetype.BS2000_DP;
            if (wk.StartsWith("CB2000DP")) return VirtComConst.Bladetype.CB2000_DP;
            if (wk.StartsWith("BS2500")) return VirtComConst.Bladetype.BS2500;
            if (wk.StartsWith("CB2500")) return VirtComConst.Bladetype.CB2500;
            if (wk.StartsWith("BS320")) return VirtComConst.Bladetype.BS320;
            if (wk.StartsWith("CB320")) return VirtComConst.Bladetype.CB320;
            if (wk.StartsWith("BS500")) return VirtComConst.Bladetype.BS500;
            if (wk.StartsWith("CB500")) return VirtComConst.Bladetype.CB500;
            return VirtComConst.Bladetype.Unknown;
        }

        /// <summary>
        /// ブレード種別名からブレードの系列を取得する
        /// </summary>
        public static VirtComConst.BladeKind GetBleadKind(string BladeType)
        {
            // Collapses the detailed type into its family, grouping MP and DP variants with their
            // CB counterparts: "CB2000-DP" gives BladeKind.BS2000.
            switch (GetBleadTypeKind(BladeType))
            {
                case VirtComConst.Bladetype.BS1000:
                    return VirtComConst.BladeKind.BS1000;
                case VirtComConst.Bladetype.BS2000_MP:
                case VirtComConst.Bladetype.CB2000_MP:
                case VirtComConst.Bladetype.BS2000_DP:
                case VirtComConst.Bladetype.CB2000_DP:
                    return VirtComConst.BladeKind.BS2000;
                case VirtComConst.Bladetype.BS320:
                case VirtComConst.Bladetype.CB320:
                    return VirtComConst.BladeKind.BS320;
                case VirtComConst.Bladetype.BS500:
                case VirtComConst.Bladetype.CB500:
                    return VirtComConst.BladeKind.BS500;
                case VirtComConst.Bladetype.BS2500:
                case VirtComConst.Bladetype.CB2500:
                    return VirtComConst.BladeKind.BS2500;
                default:
                    return VirtComConst.BladeKind.Unknown;
            }
        }

        /// <summary>
        /// シャーシ種別名をシャーシ種別に変換する（"BS2000"、"CB500" など）
        /// </summary>
        public static VirtComConst.Chassietype ChgChassieType(string ChassisType)
        {
            // A chassis name needs only the model prefix, so "BS2000-MP" maps to BS2000; none of
            // these prefixes is a prefix of another, so test order does not change the result.
            string wk = NormalizeTypeName(ChassisType);
            if (wk.StartsWith("BS1000")) return VirtComConst.Chassietype.BS1000;
            if (wk.StartsWith("BS2000")) return VirtComConst.Chassietype.BS2000;
            if (wk.StartsWith("CB2000")) return VirtComConst.Chassietype.CB2000;
            if (wk.StartsWith("BS2500")) return VirtComConst.Chassietype.BS2500;
            if (wk.StartsWith("CB2500")) return VirtComConst.Chassietype.CB2500;
            if (wk.StartsWith("BS320")) return VirtComConst.Chassietype.BS320;
            if (wk.StartsWith("CB320")) return VirtComConst.Chassietype.CB320;
            if (wk.StartsWith("BS500")) return VirtComConst.Chassietype.BS500;
            if (wk.StartsWith("CB500")) return VirtComConst.Chassietype.CB500;
            return VirtComConst.Chassietype.Unknown;
        }

        /// <summary>
        /// シャーシ種別をシャーシの系列（BS 名）にまとめる（CB500 → BS500 など）
        /// </summary>
        public static VirtComConst.Chassietype GetChassieTypeKind(VirtComConst.Chassietype ChassisType)
        {
            // Each CB model maps to the BS value of the same family; Unknown and any value not
            // listed map to Unknown.
            switch (ChassisType)
            {
                case VirtComConst.Chassietype.BS1000:
                    return VirtComConst.Chassietype.BS1000;
                case VirtComConst.Chassietype.BS2000:
                case VirtComConst.Chassietype.CB2000:
                    return VirtComConst.Chassietype.BS2000;
                case VirtComConst.Chassietype.BS320:
                case VirtComConst.Chassietype.CB320:
                    return VirtComConst.Chassietype.BS320;
                case VirtComConst.Chassietype.BS500:
                case VirtComConst.Chassietype.CB500:
                    return VirtComConst.Chassietype.BS500;
                case VirtComConst.Chassietype.BS2500:
                case VirtComConst.Chassietype.CB2500:
                    return VirtComConst.Chassietype.BS2500;
                default:
                    return VirtComConst.Chassietype.Unknown;
            }
        }

        /// <summary>
        /// シャーシ種別名からシャーシの系列を取得する
        /// </summary>
        public static VirtComConst.Chassietype GetChassieTypeKind(string ChassisType)
        {
            // Chains parsing and family mapping: "cb_500" normalizes to "CB500", parses to CB500
            // and maps to BS500.
            return GetChassieTypeKind(ChgChassieType(ChassisType));
        }

        #endregion

        #region 文字列/リスト

        /// <summary>
        /// 文字列がすべて指定の文字か判定する
        /// </summary>
        public static bool CheckStrings(string Str, List<char> lstValidChar)
        {
            // null fails, while an empty string passes because it has no characters to reject.
            if (Str == null)
            {
                return false;
            }
            return CheckStrings(Str, 0, Str.Length, lstValidChar);
        }

        /// <summary>
        /// 文字列の指定範囲がすべて指定の文字か判定する
        /// </summary>
        /// <param name="Str">文字列</param>
        /// <param name="StartIndex">開始位置</param>
        /// <param name="Length">文字数</param>
        /// <param name="lstValidChar">有効な文字</param>
        public static bool CheckStrings(string Str, int StartIndex, int Length, List<char> lstValidChar)
        {
            // An out-of-range span returns false instead of throwing; a zero-length span inside
            // the string returns true.
            if (Str == null || lstValidChar == null || StartIndex < 0 || Length < 0 || StartIndex + Length > Str.Length)
            {
                return false;
            }
            for (int i = StartIndex; i < StartIndex + Length; i++)
            {
                if (!lstValidChar.Contains(Str[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 2つのリストの要素が順に等しいか判定する
        /// </summary>
        public static bool EqualsList<T>(List<T> lst1, List<T> lst2)
        {
            if (lst1 == null || lst2 == null)
            {
                // Two null lists count as equal; exactly one null does not.
                return (lst1 == null && lst2 == null);
            }
            if (lst1.Count != lst2.Count)
            {
                return false;
            }
            // The default comparer handles null elements and uses the element type's own Equals,
            // so reference types compare by value only if they override it.
            EqualityComparer<T> cmp = EqualityComparer<T>.Default;
            for (int i = 0; i < lst1.Count; i++)
            {
                if (!cmp.Equals(lst1[i], lst2[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 数値文字列が範囲内（Low 以上 High 以下）か判定する
        /// </summary>
        public static bool RangeCheck_I32_LH(string Str, int Low, int High)
        {
            int val;
            // int.TryParse with the default style accepts surrounding whitespace and a leading
            // sign, so " -5 " parses; non-numeric or overflowing text returns false, and both
            // bounds are inclusive.
            if (Str == null || !int.TryParse(Str, out val))
            {
                return false;
            }
            return (Low <= val && val <= High);
        }

        /// <summary>
        /// 数値の一覧を範囲表記にする（{0,1,2,5} → "0-2,5"）
        /// </summary>
        public static string GetRangeString(List<int> lstNo)
        {
            if (lstNo == null || lstNo.Count == 0)
            {
                return "";
            }
            // Duplicates are removed and values sorted, so input order does not matter:
            // {5,0,2,1,1} becomes {0,1,2,5}.
            List<int> lst = lstNo.Distinct().OrderBy(x => x).ToList();
            List<string> ranges = new List<string>();
            int start = lst[0];
            int prev = lst[0];
            // Runs one step past the end so the last open run is written: for {0,1,2,5}, i=1 and
            // i=2 extend prev to 2, i=3 sees 5 and writes "0-2" then restarts at 5, and i=4 writes
            // "5", giving "0-2,5".
            for (int i = 1; i <= lst.Count; i++)
            {
                if (i < lst.Count && lst[i] == prev + 1)
                {
                    prev = lst[i];
                    continue;
                }
                // A run of one number is written alone rather than as "5-5".
                ranges.Add((start == prev) ? start.ToString() : start.ToString() + "-" + prev.ToString());
                if (i < lst.Count)
                {
                    start = lst[i];
                    prev = lst[i];
                }
            }
            return string.Join(",", ranges);
        }

        /// <summary>
        /// 内部値(D)を表示値(G)に変換する。該当なしは内部値をそのまま返す。
        /// </summary>
        public static string DtoG(this List<DandG> lst, string D)
        {
            if (lst == null || D == null)
            {
                return D;
            }
            // Find returns the first match, so with duplicate D values the first entry wins; an
            // unmatched D is returned as is.
            DandG data = lst.Find(x => x.D == D);
            return (data == null) ? D : data.G;
        }

        /// <summary>
        /// 表示値(G)を内部値(D)に変換する。該当なしは表示値をそのまま返す。
        /// </summary>
        public static string GtoD(this List<DandG> lst, string G)
        {
            if (lst == null || G == null)
            {
                return G;
            }
            // Reverse of DtoG; a D-to-G-to-D round trip gives back the original only when the G
            // values are unique.
            DandG data = lst.Find(x => x.G == G);
            return (data == null) ? G : data.D;
        }

        /// <summary>
        /// HvmSh の出力からエラーコード文字列（"Return: 0x..." の値）を取得する
        /// </summary>
        /// <param name="Msg">HvmSh の出力</param>
        /// <returns>エラーコード文字列（無い場合は ""）</returns>
        public static string GetErrorCode_HVMSH(string Msg)
        {
            string ret = "";
            if (string.IsNullOrEmpty(Msg))
            {
                return ret;
            }
            // CRLF is normalized first so the output splits into clean lines.
            foreach (string line in Msg.Replace("\r\n", "\n").Split('\n'))
            {
                // Every line is scanned and a later match overwrites an earlier one, so the last
                // "Return: 0x" line decides the result.
                int idx = line.IndexOf("Return: 0x");
                if (idx < 0)
                {
                    continue;
                }
                // Cuts after "Return: " so the "0x" stays: "Return: 0x1F done" gives "0x1F", and
                // with no following space the rest of the line is taken and trimmed.
                string wk = line.Substring(idx + "Return: ".Length);
                int end = wk.IndexOf(' ');
                ret = ((end < 0) ? wk : wk.Substring(0, end)).Trim();
            }
            return ret;
        }

        #endregion

        #region スレッド/プロセス/環境

        /// <summary>
        /// スレッドを停止する（停止済み・未起動のスレッドは何もしない）
        /// </summary>
        public static void ThreadSafeAbort(Thread thread)
        {
            if (thread == null)
            {
                return;
            }
            try
            {
                // IsAlive is false for threads that were never started or have finished, so Abort
                // is requested only for running threads.
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            catch (ThreadAbortException)
            {
                // 自スレッドの停止はそのまま伝える
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure from Abort is logged and swallowed, so the caller gets no
                // signal that the thread kept running.
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 論理プロセッサ数を取得する
        /// </summary>
        public static int GetProcessorCount()
        {
            return Environment.ProcessorCount;
        }

        /// <summary>
        /// Java が実行できるか（PATH または JAVA_HOME に java がある）
        /// </summary>
        public static bool isJavaExist()
        {
            List<string> dirs = new List<string>();
            // JAVA_HOME\bin is searched before the PATH entries; the check is only that a file
            // named java.exe or java exists, not that it runs.
            string javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
            if (!string.IsNullOrEmpty(javaHome))
            {
                dirs.Add(Path.Combine(javaHome, "bin"));
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!string.IsNullOrEmpty(path))
            {
                // Splits on the platform path separator; empty items from doubled separators are
                // skipped in the loop.
                dirs.AddRange(path.Split(Path.PathSeparator));
            }
            foreach (string dir in dirs)
            {
                try
                {
                    if (string.IsNullOrEmpty(dir))
                    {
                        continue;
                    }
                    if (File.Exists(Path.Combine(dir, "java.exe")) || File.Exists(Path.Combine(dir, "java")))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    // 不正なパスは読み飛ばす
                }
            }
            return false;
        }

        /// <summary>
        /// SSHコンポーネント（オプションの SshExePath）があるか
        /// </summary>
        public static bool isSshCompoExist()
        {
            // An unset or empty option returns false without touching the file system.
            string SshExePath = CResource.option.SshExePath;
            return (!string.IsNullOrEmpty(SshExePath) && File.Exists(SshExePath));
        }

        /// <summary>
        /// SSHライブラリがあるか
        /// </summary>
        public static bool isSharpSshDllExist()
        {
            // The library is looked up next to the assembly via GetFullPathByExeDir, not in the
            // current directory.
            return File.Exists(GetFullPathByExeDir(SharpSshDll));
        }

        #endregion

        #region ファイル/暗号

        /// <summary>
        /// ファイルを圧縮する（元ファイル名 + ".gz"）。元ファイルは残す。
        /// </summary>
        /// <param name="FileName">圧縮するファイル</param>
        /// <param name="ErrMsg">失敗時のエラーメッセージ</param>
        /// <returns>SUCCESS / NOT_FOUND / FILE_SAVE_ERROR</returns>
        public static VirtResult CompressFile(string FileName, ref string ErrMsg)
        {
            try
            {
                // A missing file is reported through ErrMsg and NOT_FOUND; on success ErrMsg is
                // left as the caller passed it.
                if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                {
                    ErrMsg = "File not found: " + FileName;
                    return VirtResult.NOT_FOUND;
                }
                // FileShare.ReadWrite lets the source be read while another writer still holds it
                // open; an existing .gz output is overwritten.
                using (FileStream src = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream dst = new FileStream(FileName + CompressFileSuffix, FileMode.Create, FileAccess.Write))
                using (GZipStream gz = new GZipStream(dst, CompressionMode.Compress))
                {
                    // Using blocks dispose innermost first, so the GZipStream writes its trailer
                    // into dst before dst closes; a failure midway can leave a partial .gz file
                    // behind.
                    src.CopyTo(gz);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Any I/O or access error becomes FILE_SAVE_ERROR with the exception's message in
                // ErrMsg.
                ErrMsg = ex.Message;
                return VirtResult.FILE_SAVE_ERROR;
            }
        }

        /// <summary>
        /// フォルダ（またはファイル）を zip ファイルにまとめる
        /// </summary>
        /// <param name="SrcPath">まとめるフォルダ（配下すべて）またはファイル</param>
        /// <param name="ZipFileName">作成する zip ファイル（既存は置き換え）</param>
        /// <returns>SUCCESS / NOT_FOUND / FILE_SAVE_ERROR</returns>
        public static VirtResult CompressFile(string SrcPath, string ZipFileName)
        {
            try
            {
                string[] files;
                string baseDir;
                if (Directory.Exists(SrcPath))
                {
                    baseDir = Path.GetFullPath(SrcPath);
                    // Takes files from every subfolder; folders with no files add no entries, and
                    // an empty folder yields an empty zip.
                    files = Directory.GetFiles(baseDir, "*", SearchOption.AllDirectories);
                }
                else if (File.Exists(SrcPath))
                {
                    // For a single file its own folder is the base, so the entry name is just the
                    // file name.
                    baseDir = Path.GetDirectoryName(Path.GetFullPath(SrcPath));
                    files = new string[] { Path.GetFullPath(SrcPath) };
                }
                else
                {
                    VirtLog.OpeTrace(LogLevel.Error, "CompressFile : Not Found {0}", SrcPath);
                    return VirtResult.NOT_FOUND;
                }

                // FileMode.Create replaces an existing zip of the same name.
                using (FileStream fs = new FileStream(ZipFileName, FileMode.Create, FileAccess.Write))
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        // Entry names are paths relative to the base with forward slashes: base
                        // C:\Log and file C:\Log\sub\a.txt give "sub/a.txt".
                        string entryName = file.Substring(baseDir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        entryName = entryName.Replace(Path.DirectorySeparatorChar, '/');
                        ZipArchiveEntry entry = zip.CreateEntry(entryName);
                        using (Stream dst = entry.Open())
                        using (FileStream src = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            src.CopyTo(dst);
                        }
                    }
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.FILE_SAVE_ERROR;
            }
        }

        /// <summary>
        /// zip ファイルをフォルダに展開する（同名のファイルは置き換え）
        /// </summary>
        /// <param name="ZipFileName">展開する zip ファイル</param>
        /// <param name="DstDir">展開先フォルダ</param>
        /// <returns>SUCCESS / NOT_FOUND / INVALID_DATA / FILE_SAVE_ERROR</returns>
        public static VirtResult DecompressFile(string ZipFileName, string DstDir)
        {
            // Checked before anything else, so a missing zip leaves DstDir untouched.
            if (!File.Exists(ZipFileName))
            {
                VirtLog.OpeTrace(LogLevel.Error, "DecompressFile : Not Found {0}", ZipFileName);
                return VirtResult.NOT_FOUND;
            }
            try
            {
                // The base is normalized so the prefix test below compares full paths.
                string baseDir = Path.GetFullPath(DstDir);
                using (ZipArchive zip = ZipFileOpenRead(ZipFileName))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        // GetFullPath resolves any ".." inside the entry name before the prefix
                        // test below.
                        string dstPath = Path.GetFullPath(Path.Combine(baseDir, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
                        // 展開先フォルダの外を指す名前は展開しない
                        if (!dstPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            VirtLog.OpeTrace(LogLevel.Warning, "DecompressFile : Skip {0}", entry.FullName);
                            continue;
                        }
                        // Names ending in "/" are folder entries and only create the folder.
                        if (entry.FullName.EndsWith("/"))
                        {
                            Directory.CreateDirectory(dstPath);
                            continue;
                        }
                        // Parent folders are created because an archive can list files without
                        // separate folder entries.
                        Directory.CreateDirectory(Path.GetDirectoryName(dstPath));
                        using (Stream src = entry.Open())
                        using (FileStream dst = new FileStream(dstPath, FileMode.Create, FileAccess.Write))
                        {
                            src.CopyTo(dst);
                        }
                    }
                }
                return VirtResult.SUCCESS;
            }
            catch (InvalidDataException ex)
            {
                // ZipArchive raises InvalidDataException for a corrupt archive, reported as
                // INVALID_DATA; files already extracted stay on disk.
                VirtLog.ExceptionTrace(ex);
                return VirtResult.INVALID_DATA;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.FILE_SAVE_ERROR;
            }
        }

        private static ZipArchive ZipFileOpenRead(string ZipFileName)
        {
            // leaveOpen is false, so disposing the returned ZipArchive also closes this stream and
            // releases the file.
            FileStream fs = new FileStream(ZipFileName, FileMode.Open, FileAccess.Read);
            return new ZipArchive(fs, ZipArchiveMode.Read, false);
        }

        /// <summary>
        /// パスワードで AES 暗号化された文字列（base64、先頭16バイトがIV）を復号する
        /// </summary>
        /// <param name="Src">暗号化文字列</param>
        /// <param name="Password">パスワード</param>
        /// <param name="ErrRegion">復号できなかった箇所（パスワード不一致・データ破損時）</param>
        /// <returns>復号した文字列（失敗時 null）</returns>
        public static string AesDecrypt(string Src, string Password, ref string ErrRegion)
        {
            try
            {
                byte[] srcArr;
                try
                {
                    // A null Src is treated as empty, which decodes to zero bytes and then fails
                    // the IV length check; malformed base64 sets ErrRegion to "Base64".
                    srcArr = Convert.FromBase64String((Src == null) ? "" : Src.Trim());
                }
                catch (FormatException)
                {
                    ErrRegion = "Base64";
                    return null;
                }
                // Fewer than 16 bytes cannot hold the IV, so ErrRegion is set to "IV".
                if (srcArr.Length < 16)
                {
                    ErrRegion = "IV";
                    return null;
                }

                using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
                using (SHA256 sha = SHA256.Create())
                {
                    aes.BlockSize = 128;
                    aes.KeySize = 256;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    // The key is the SHA-256 hash of the UTF-8 password, 32 bytes to match KeySize
                    // 256; a null password is hashed as "".
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes((Password == null) ? "" : Password));
                    byte[] iv = new byte[16];
                    // The first 16 bytes are the IV; the rest is the ciphertext, read from offset
                    // 16 below.
                    Array.Copy(srcArr, iv, 16);
                    aes.IV = iv;
                    using (ICryptoTransform ct = aes.CreateDecryptor())
                    {
                        byte[] dec;
                        try
                        {
                            // A wrong password or damaged ciphertext normally surfaces as a PKCS7
                            // padding failure, so either is reported as "Password".
                            dec = ct.TransformFinalBlock(srcArr, 16, srcArr.Length - 16);
                        }
                        catch (CryptographicException)
                        {
                            ErrRegion = "Password";
                            return null;
                        }
                        return Encoding.UTF8.GetString(dec);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other error is logged and null returned with ErrRegion left unchanged.
                VirtLog.ExceptionTrace(ex);
                return null;
            }
        }

        #endregion
    }
}
