/*
 * Starts the external consoles used to reach a blade: the R-KVM client found through the registry,
 * a browser pointed at the BMC, an SSO login through RKvmJavaSso, or a terminal program,
 * optionally with a login macro. The install path and version are cached in static fields after
 * the first registry read that succeeds. The blade-level OpenRKVM takes the KVM mode from the
 * blade or its type. When the login mode is Auto it tries SSO first and falls back to a plain
 * browser launch. The Can* methods run the same existence checks the launchers use and report
 * problems as VirtErrInfo codes instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using ZalroDex.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;
using ZalroDex.Common.Sequrity;
using Bladetype = ZalroDex.Common.VirtComConst.Bladetype;

namespace ZalroDex.ConsoleFunc
{
    /// <summary>
    /// Holds only static members, and the two cached strings are shared by every caller.
    /// </summary>
    public class RootConsole
    {
        #region 定数定義
        //R-KVM.exe
        public static string KVM_EXE_PATH = "";
        /// <summary>
        /// This is the cached version string. An empty value means it has not been read yet, so the
        /// next call reads the registry again.
        /// </summary>
        public static string KVM_EXE_VER = "";
        /// <summary>
        /// It is appended directly to the registry install path, so the stored path must end with a
        /// separator: C:\App\ gives C:\App\bin\reclient.exe, but C:\App would give
        /// C:\Appbin\reclient.exe.
        /// </summary>
        public const string KvmExeLocation = @"bin\reclient.exe";
        /// <summary>
        /// The 32-bit key is read first, and its Wow6432Node twin is the fallback.
        /// </summary>
        public const string REG_KVM_INST_32 = @"SOFTWARE\Draviria\RUdcClient\Install Info";
        public const string REG_KVM_INST_64 = @"SOFTWARE\Wow6432Node\Draviria\RUdcClient\Install Info";
        public const string REG_KVM_VERS_32 = @"SOFTWARE\Draviria\RUdcClient\Version Info";
        public const string REG_KVM_VERS_64 = @"SOFTWARE\Wow6432Node\Draviria\RUdcClient\Version Info";
        public static string GetRKvmPath()
        {
            return GetRKvmPath(false);
        }
        /// <summary>
        /// Returns the cached path unless Refresh is true or the cache is empty. Otherwise it reads
        /// Install Path from the 32-bit key and then the 64-bit key, and caches whichever succeeds
        /// first. If both fail it returns empty and leaves the cache unchanged, so an old path
        /// stays cached after a failed refresh.
        /// </summary>
        public static string GetRKvmPath(bool Refresh)
        {
            if (!Refresh && !string.IsNullOrEmpty(KVM_EXE_PATH)) return KVM_EXE_PATH;

            VirtResult vRet;
            string AkShareVal = "";
            vRet = VirtLib.GetRegistry_Str_HKLM(REG_KVM_INST_32, "Install Path", out AkShareVal);
            if (vRet.isSuccess())
            {
                KVM_EXE_PATH = AkShareVal + KvmExeLocation;
                return KVM_EXE_PATH;
            }
            vRet = VirtLib.GetRegistry_Str_HKLM(REG_KVM_INST_64, "Install Path", out AkShareVal);
            if (vRet.isSuccess())
            {
                KVM_EXE_PATH = AkShareVal + KvmExeLocation;
                return KVM_EXE_PATH;
            }
            return "";
        }
        public static string GetRKvmVersion()
        {
            return GetRKvmVersion(false);
        }
        /// <summary>
        /// Uses the same lookup order and caching rule as GetRKvmPath, but stores the Version value
        /// as read, with nothing appended.
        /// </summary>
        public static string GetRKvmVersion(bool Refresh)
        {
            if (!Refresh && !string.IsNullOrEmpty(KVM_EXE_VER)) return KVM_EXE_VER;

            VirtResult vRet;
            string AkShareVal = "";
            vRet = VirtLib.GetRegistry_Str_HKLM(REG_KVM_VERS_32, "Version", out AkShareVal);
            if (vRet.isSuccess())
            {
                KVM_EXE_VER = AkShareVal;
                return KVM_EXE_VER;
            }
            vRet = VirtLib.GetRegistry_Str_HKLM(REG_KVM_VERS_64, "Version", out AkShareVal);
            if (vRet.isSuccess())
            {
                KVM_EXE_VER = AkShareVal;
                return KVM_EXE_VER;
            }

            return "";
        }

        /// <summary>
        /// Selects which login macro file getTeratermMacroFileName resolves, and None means no
        /// macro.
        /// </summary>
        public enum eTermMacType
        {
            None,
            HvmAutoLogin320,
            HvmAutoLogin2000,
            HvmAutoLogin500,
            HvmAutoLogin2500,
        }

        public const string DEF_TLNT_PROT = "23";

        /// <summary>
        /// These file names are resolved against the executable directory through \..\UserData\ by
        /// getTeratermMacroFileName.
        /// </summary>
        public const string MacFile_HvmAutoLogin320 = "AutoLoginHVM_320.ttl";
        public const string MacFile_HvmAutoLogin500 = "AutoLoginHVM_500.ttl";
        public const string MacFile_HvmAutoLogin2000 = "AutoLoginHVM_2000.ttl";
        public const string MacFile_HvmAutoLogin2500 = "AutoLoginHVM_2500.ttl";

        #endregion

        #region 外部プロセス起動

        #region R-KVM起動
        /// <summary>
        /// 外部プロセスR-KVMを起動します。
        /// </summary>
        /// <param name="BmcIp"></param>
        /// <returns></returns>
        public static VirtResult OpenRKVM(string BmcIp, VirtComConst.eKvmMode kvmMode)
        {
            // Dispatches on mode only: ReClient starts the registry-located client, and Web always
            // opens plain HTTP to the BMC. Any other mode returns INVALID_PARAM without starting
            // anything.
            if (kvmMode == VirtComConst.eKvmMode.ReClient)
                return OpenRKVM(BmcIp);
            else if (kvmMode == VirtComConst.eKvmMode.Web)
                return OpenRKVM_Web(BmcIp, false);
            else
                return VirtResult.INVALID_PARAM;
        }
        /// <summary>
        /// Resolves the cached client path and adds a host= argument only when an IP is given. It
        /// returns NOT_FOUND before logging or starting anything if no path was found, and any
        /// launch exception becomes EXCEPTION.
        /// </summary>
        private static VirtResult OpenRKVM(string BmcIp)
        {
            try
            {
                string FileName = GetRKvmPath();
                string Arguments = "";
                if (String.IsNullOrEmpty(BmcIp) == true)
                {
                    Arguments = "";
                }
                else
                {
                    Arguments = "host=" + BmcIp;
                }

                if (string.IsNullOrEmpty(FileName))
                {
                    return VirtResult.NOT_FOUND;
                }

                VirtLog.SrvTrace(LogLevel.Info, "[Open R-KVM]  FileName:{0}  Arguments:{1} ", FileName, Arguments);           

                System.Diagnostics.Process.Start(FileName, Arguments);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
        }
        // R-KVM Web BMCの場合
        public static VirtResult OpenRKVM_Web(string BmcIp, bool HttpsMode)
        {
            try
            {
                string url;
                if (HttpsMode == false)
                {
                    url = string.Format("http://{0}/", BmcIp);
                }
                else
                {
                    url = string.Format("https://{0}/", BmcIp);
                }

                VirtLog.SrvTrace(LogLevel.Info, "[Open R-KVM Web]  BmcIp:{0} url:{1} ", BmcIp, url);

                VirtErrInfo vRet;
                vRet = OpenWebBrowser(url);
                if (!vRet.isSuccess())
                {
                    return VirtResult.ERROR_RESPONSE;
                }

                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
        }


        public static VirtResult OpenRKVM(CChassisData ChaData, string BladeType, CSvpBladeData Blade, VirtStopReq StopReq)
        {
            VirtResult vRet = VirtResult.SUCCESS;

            VirtLog.SrvTrace(LogLevel.Info, "[Open R-KVM2]  ChaData:{0}  Blade:{1} ChaId:{2} P#:{3} BMCIP:{4}",
                ChaData, Blade,
                        ChaData != null ? ChaData.ID : "null", Blade != null ? Blade.Location.ToString() : "null", Blade != null ? Blade.BmcIp : "null");

            // Null chassis or blade data is only logged and does not stop the launch.
            if (ChaData == null || Blade == null)
            {
                VirtLog.SrvTrace(LogLevel.Info, "[Open R-KVM2]  ChaData:{0}  Blade:{1} ", ChaData, Blade);
            }

            string BmcIp = Blade != null ? Blade.BmcIp : "";
            try
            {
                // The blade's own setting wins when it is ReClient or Web, and otherwise the blade
                // type decides.
                VirtComConst.eKvmMode kvmMode = RootConsole.getKvmMode(BladeType, Blade);
                VirtComConst.eKvmLoginMode kvmLoginMode = RootConsole.getKvmLoginMode(BladeType, Blade);
                // リンサブレードでkvmModeがWebの場合、ここ。
                if (kvmMode == VirtComConst.eKvmMode.Web)
                {
                    // SSO is tried first. A cancel request seen afterwards returns USER_CANCEL
                    // even if SSO succeeded, and an SSO failure falls through to opening the BMC
                    // page with the blade's HTTPS flag.
                    if (kvmLoginMode == VirtComConst.eKvmLoginMode.Auto)
                    {
                        vRet = OpenRKVM_WebSso(ChaData, Blade.Location, StopReq);
                        if (VirtStopReq.isNeedStop(StopReq))
                            return VirtResult.USER_CANCEL;
                        if (vRet.isSuccess())
                            return vRet;
                    }
                    vRet = OpenRKVM_Web(BmcIp, Blade.IsHTTPS);
                    return vRet;
                }

                // The ReClient path ignores the blade's HTTPS flag and passes only the BMC IP as
                // host=.
                if (kvmMode == VirtComConst.eKvmMode.ReClient)
                {
                    vRet = OpenRKVM(BmcIp);
                    return vRet;
                }
                else
                {
                    vRet = VirtResult.UN_SUPPORTED;
                    return vRet;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                vRet = VirtResult.EXCEPTION;
                return vRet;
            }
            finally
            {
                // This runs after every return path, so an error result from any branch, including
                // the EXCEPTION set in the catch, is logged once at error level.
                if (vRet.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "[Open R-KVM2]  vRet:{0}", vRet);
                }
            }
        }
        /// <summary>
        /// Decrypts the stored SVP password with VirtSecurityTripleDES and opens location pNum
        /// through RKvmJavaSso, carrying the caller's stop request. Only the result code is
        /// returned, and the detailed error from OpenFromSVP is not. A null ChaData or a decryption
        /// failure ends as EXCEPTION.
        /// </summary>
        public static VirtResult OpenRKVM_WebSso(CChassisData ChaData, int pNum, VirtStopReq StopReq)
        {
            try
            {
                VirtErrInfo vErr;

                string decSvpPasswd = VirtSecurityTripleDES.Decrypt(ChaData.SvpPasswd);

                VirtResult rRet = new RKvmJavaSso(ChaData.SvpIP, ChaData.SvpUserId, decSvpPasswd)
                {
                    StopReq = StopReq
                }.OpenFromSVP(pNum, out vErr);

                return rRet;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// ReClient checks the client executable. Web only validates the BMC IP format and does not
        /// check the browser. Unknown and any other value give an invalid-parameter error that
        /// names kvmMode.
        /// </summary>
        public static VirtErrInfo CanOpenRKVM(VirtComConst.eKvmMode kvmMode, string BmcIp)
        {
            VirtErrInfo vRet = VirtErrInfo.Success;

            switch (kvmMode)
            {
                case VirtComConst.eKvmMode.ReClient:
                    vRet = CanOpenRKVM();
                    break;
                case VirtComConst.eKvmMode.Web:
                    if (!VirtLib.isValidIP(BmcIp))
                        vRet = new VirtErrInfo(0x20040002UL, eErrLevel.err);
                    else
                        vRet = VirtErrInfo.Success;
                    break;
                case VirtComConst.eKvmMode.Unknown:
                default:
                    vRet = VirtErrInfo.InvalidParam1("kvmMode", kvmMode.ToString());
                    break;
            }
            return vRet;
        }
        /// <summary>
        /// Returns separate warnings for a missing registry path and for a path whose file does not
        /// exist. GetRKvmPath is called without Refresh, so it returns the cached path whenever one
        /// is held.
        /// </summary>
        public static VirtErrInfo CanOpenRKVM()
        {
            VirtErrInfo vRet = VirtErrInfo.Success;

            if (String.IsNullOrEmpty(GetRKvmPath()) == true)
            {
                vRet = new VirtErrInfo(0x10000100UL, eErrLevel.warn);
            }
            else if (!File.Exists(GetRKvmPath()) == true)
            {
                vRet = new VirtErrInfo(0x10000101UL, eErrLevel.warn);
            }
            else
            {
                vRet = VirtErrInfo.Success;
            }
            return vRet;
        }

        /// <summary>KVMの起動方式を判定して、取得</summary>
        /// <returns>KVMの起動方式</returns>
        public static VirtComConst.eKvmMode getKvmMode(string strBladeType, CSvpBladeData blade) {
            // A null blade, or a stored mode other than ReClient or Web such as Unknown, falls
            // back to the blade-type default, so the result is always ReClient or Web.
            VirtComConst.eKvmMode kvmMode = VirtComConst.eKvmMode.Unknown;
            if (blade != null)
                kvmMode = blade.KvmMode;
            if (kvmMode == VirtComConst.eKvmMode.ReClient || kvmMode == VirtComConst.eKvmMode.Web)
                return kvmMode;
            return getDefaultKvmMode(strBladeType);

        }
        /// <summary>
        /// Only the 500 and 2500 families default to Web, and every other type, including
        /// unrecognised ones, defaults to ReClient.
        /// </summary>
        public static VirtComConst.eKvmMode getDefaultKvmMode(string strBladeType)
        {
            VirtComConst.eKvmMode kvmMode = VirtComConst.eKvmMode.ReClient;

            Bladetype bladeType = VirtLib.GetBleadTypeKind(strBladeType);
            switch (bladeType)
            {
                case Bladetype.BS500:
                case Bladetype.CB500:
                case Bladetype.BS2500:
                case Bladetype.CB2500:
                    kvmMode = VirtComConst.eKvmMode.Web; break;
                default:
                    kvmMode = VirtComConst.eKvmMode.ReClient; break;
            }
            return kvmMode;
        }
        public static VirtComConst.eKvmLoginMode getKvmLoginMode(string strBladeType, CSvpBladeData blade) {
            // メモ：今画面上Autologinを選択するものがないので、デフォルト値を返す。
            return getDefaultKvmLoginMode(strBladeType);
        }
        /// <summary>
        /// Mirrors getDefaultKvmMode: the same four types that default to Web get Auto login, which
        /// makes the blade-level OpenRKVM try SSO before the plain browser.
        /// </summary>
        public static VirtComConst.eKvmLoginMode getDefaultKvmLoginMode(string strBladeType)
        {
            VirtComConst.eKvmLoginMode kvmLoginMode = VirtComConst.eKvmLoginMode.Manual;

            Bladetype bladeType = VirtLib.GetBleadTypeKind(strBladeType);
            switch (bladeType)
            {
                case Bladetype.BS500:
                case Bladetype.CB500:
                case Bladetype.BS2500:
                case Bladetype.CB2500:
                    kvmLoginMode = VirtComConst.eKvmLoginMode.Auto; break;
                default:
                    kvmLoginMode = VirtComConst.eKvmLoginMode.Manual; break;
            }
            return kvmLoginMode;
        }
        /// <summary>
        /// Lists the modes a user may pick for a blade type. The 500 and 2500 types get Web only,
        /// the DP variants of 2000 get both, and 1000, 320 and the MP variants of 2000 get ReClient
        /// only.
        /// </summary>
        public static List<VirtComConst.eKvmMode> getKvmCandidateList(string strBladeType)
        {
            List<VirtComConst.eKvmMode> list = new List<VirtComConst.eKvmMode>();

            Bladetype bladeType = VirtLib.GetBleadTypeKind(strBladeType);
            switch (bladeType)
            {
                case Bladetype.BS500:
                case Bladetype.CB500:
                case Bladetype.BS2500:
                case Bladetype.CB2500:
                    list.Add(VirtComConst.eKvmMode.Web); break;
                case Bladetype.BS2000_DP:
                case Bladetype.CB2000_DP:
                    list.Add(VirtComConst.eKvmMode.ReClient);
                    list.Add(VirtComConst.eKvmMode.Web);
                    break;
                case Bladetype.BS1000:
                case Bladetype.BS2000_MP:
                case Bladetype.CB2000_MP:
                case Bladetype.BS320:
                case Bladetype.CB320:
                    list.Add(VirtComConst.eKvmMode.ReClient); break;
                case Bladetype.Unknown:
                default:
                    // わからないブレードは、選択肢としては出しておく
                    list.Add(VirtComConst.eKvmMode.ReClient);
                    list.Add(VirtComConst.eKvmMode.Web);
                    VirtLog.SrvTrace(LogLevel.Info, "[Unknown bladeType]  bladeType:{0} ", bladeType);
                    break;
            }
            return list;
        }
         #endregion



        #region tera-termによる、外部プロセスコンソール起動

        public static VirtErrInfo OpenTeraTermTelnet(string Ip, string Port, string Title)
        {
            VirtErrInfo vRet = VirtErrInfo.Success;

            try
            {
                string FileName = VirtLib.GetTeraTermPath();
                string Arguments = "";

                Arguments = Ip + ":" + Port + " ";
                // This executable check runs before anything is logged or started, and its failure
                // is returned with its own code.
                vRet = CanOpenTeraTerm();
                if (!vRet.isSuccess())
                    return vRet;

                Arguments += " /T=1 ";
                Arguments += " /W=\"" + (Title ?? "").Replace("\"", "") + "\" ";

                VirtLog.SrvTrace(LogLevel.Info, "[Open TeraTerm]  FileName:{0}  Arguments:{1}", FileName, Arguments);

                System.Diagnostics.Process.Start(FileName, Arguments);
                return VirtErrInfo.Success;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // Any launch exception maps to one generic error code.
                vRet = new VirtErrInfo(0x1000020FUL, eErrLevel.err);
                return vRet;
            }
        }
        /// <summary>
        /// Works like OpenTeraTermTelnet, except that Sshmode switches the /T flag from 1 to 2.
        /// </summary>
        public static VirtErrInfo OpenTeraTermTelnetVCom(string Ip, string Port, string Title, bool Sshmode)
        {
            VirtErrInfo vRet = VirtErrInfo.Success;

            try
            {
                string FileName = VirtLib.GetTeraTermPath();
                string Arguments = "";

                Arguments = Ip + ":" + Port + " ";
                vRet = CanOpenTeraTerm();
                if (!vRet.isSuccess())
                    return vRet;

                if (Sshmode)
                    Arguments += " /T=2 ";
                else
                    Arguments += " /T=1 ";
                Arguments += " /W=\"" + (Title ?? "").Replace("\"", "") + "\" ";

                VirtLog.SrvTrace(LogLevel.Info, "[OpenTeraTermTelnetVCom]  FileName:{0}  Arguments:{1}", FileName, Arguments);

                System.Diagnostics.Process.Start(FileName, Arguments);
                return VirtErrInfo.Success;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                vRet = new VirtErrInfo(0x1000020FUL, eErrLevel.err);
                return vRet;
            }
        }
        /// <summary>
        /// Adds an optional /M macro argument. It passes Uid, Pass and PartNo to the started
        /// process as the environment variables USER, PASS and PNo, not on the command line.
        /// </summary>
        public static VirtErrInfo OpenTeraTermTelnetHVM(string Ip, string Port, string Title, eTermMacType MacType, string Uid, string Pass, string PartNo)
        {
            VirtErrInfo vRet = VirtErrInfo.Success;

            try
            {
                string FileName = VirtLib.GetTeraTermPath();
                string Arguments = "";

                Arguments = Ip + ":" + Port + " ";
                // The macro-aware check also fails, with a warning, when the selected macro file
                // is missing, so the console is not opened without its macro.
                vRet = CanOpenTeraTerm(MacType);
                if (!vRet.isSuccess())
                    return vRet;

                Arguments += " /T=1 ";
                Arguments += " /W=\"" + (Title ?? "").Replace("\"", "") + "\" ";
                string MacFile = getTeratermMacroFileName(MacType);
                if (!string.IsNullOrEmpty(MacFile))
                    Arguments += " /M=\"" + MacFile + "\"";

                // Null inputs are replaced with empty strings before they are placed in the
                // environment.
                if (string.IsNullOrEmpty(Uid))
                {
                    Uid = "";
                }
                if (string.IsNullOrEmpty(Pass))
                {
                    Pass = "";
                }
                if (string.IsNullOrEmpty(PartNo))
                {
                    PartNo = "";
                }

                VirtLog.SrvTrace(LogLevel.Info, "[Open TeraTerm]  FileName:{0}  Arguments:{1}", FileName, Arguments);

                // UseShellExecute must be false for EnvironmentVariables to take effect, and the
                // variables are added to the environment block the child starts with, which begins
                // as this process's environment.
                Process.Start(new ProcessStartInfo(FileName, Arguments) { UseShellExecute = false, EnvironmentVariables = { { "USER", Uid }, { "PASS", Pass }, { "PNo", PartNo }, { "Dummy", "" } } });
                return VirtErrInfo.Success;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                vRet = new VirtErrInfo(0x1000020FUL, eErrLevel.err);
                return vRet;
            }
        }

        /// <summary>
        /// The empty-path check comes before the existence check so the two cases get different
        /// error codes, and the path is looked up again for each check.
        /// </summary>
        public static VirtErrInfo CanOpenTeraTerm()
        {
            if (String.IsNullOrEmpty(VirtLib.GetTeraTermPath()) == true)
            {
                return new VirtErrInfo(0x10000200UL, eErrLevel.err);
            }
            if (!File.Exists(VirtLib.GetTeraTermPath()) == true)
            {
                return new VirtErrInfo(0x10000201UL, eErrLevel.err);
            }

            return VirtErrInfo.Success;
        }
        /// <summary>
        /// None, or any unlisted value, resolves to an empty macro name and skips the file check. A
        /// missing file gives a warning that carries the expected path.
        /// </summary>
        public static VirtErrInfo CanOpenTeraTerm(eTermMacType MacType)
        {
            VirtErrInfo vRet = CanOpenTeraTerm();
            if (!vRet.isSuccess())
                return vRet;
            string MacFile = getTeratermMacroFileName(MacType);
            if (!string.IsNullOrEmpty(MacFile) && !File.Exists(MacFile))
                return new VirtErrInfo(0x10000210UL, eErrLevel.warn, MacFile);
            return VirtErrInfo.Success;
        }

        /// <summary>
        /// Each macro type maps to its file name under \..\UserData\, resolved by
        /// GetFullPathByExeDir. For example, HvmAutoLogin500 resolves
        /// \..\UserData\AutoLoginHVM_500.ttl against the executable directory.
        /// </summary>
        public static string getTeratermMacroFileName(eTermMacType MacType)
        {
            string macroPath = @"\..\UserData\";
            switch (MacType)
            {
                case eTermMacType.None:
                    return "";
                case eTermMacType.HvmAutoLogin320:
                    return VirtLib.GetFullPathByExeDir(macroPath + MacFile_HvmAutoLogin320);
                case eTermMacType.HvmAutoLogin2000:
                    return VirtLib.GetFullPathByExeDir(macroPath + MacFile_HvmAutoLogin2000);
                case eTermMacType.HvmAutoLogin500:
                    return VirtLib.GetFullPathByExeDir(macroPath + MacFile_HvmAutoLogin500);
                case eTermMacType.HvmAutoLogin2500:
                    return VirtLib.GetFullPathByExeDir(macroPath + MacFile_HvmAutoLogin2500);
                default:
                    return "";
            }
        }
        #endregion

        #region 汎用的なファイル起動

        /// <summary>
        /// Starts the fixed browser executable with the URL as its only argument. Failures are not
        /// thrown but mapped to separate codes for Win32Exception, FileNotFoundException and any
        /// other exception, and the catch order matters because Exception would otherwise take them
        /// all.
        /// </summary>
        public static VirtErrInfo OpenWebBrowser(string url)
        {
            VirtErrInfo vRet = VirtErrInfo.Success;
            try
            {
                string FileName = "iexplore.exe";
                string Arguments = url;

                VirtLog.OpeTrace(LogLevel.Info, "{0} : {1}", FileName, Arguments);

                System.Diagnostics.Process.Start(FileName, Arguments);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                VirtLog.ExceptionTrace(e);
                vRet = new VirtErrInfo(0x10000110UL, eErrLevel.err);
            }
            catch (System.IO.FileNotFoundException e)
            {
                VirtLog.ExceptionTrace(e);
                vRet = new VirtErrInfo(0x10000111UL, eErrLevel.err);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                vRet = new VirtErrInfo(0x1000011FUL, eErrLevel.err);
            }
            return vRet;
        }

        #endregion

        #endregion

    }
}
