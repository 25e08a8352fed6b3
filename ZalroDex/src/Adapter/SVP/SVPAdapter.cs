/*
 * Wraps one command-line session to a management processor: CLILogin creates the session object,
 * Exit or Dispose drops it, and every other call returns NOT_READY until a login has succeeded.
 * Query methods build a command string, check partition arguments with HasUnsafeChar, run it
 * through execCLIofXML into a typed XML Output, and copy its fields into a result object marked
 * isTrustData. When a query fails, the result carries the returned event details instead. Setter
 * methods append "-F" and hand the command to execCLI, returning its result directly. The cmd, Ret
 * and ev fields are shared by all methods, and each call overwrites them.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Adapter.SVP.XML.Version_MgmtModule;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// Owns at most one SVPCLI session at a time. Every public method except Exit throws
    /// ObjectDisposedException once Dispose has run; Exit returns SUCCESS instead.
    /// </summary>
    public class SVPAdapter : IDisposable
    {
        /// <summary>
        /// Backing field for the current session; null means not logged in. Change it only through
        /// svpA, so that a replaced session is disposed.
        /// </summary>
        private SVPCLI _svpA;

        /// <summary>
        /// Any assignment through this property disposes the old session when the new value is a
        /// different reference, null included. Assigning null is therefore how the class closes a
        /// session. Assigning the same instance again disposes nothing.
        /// </summary>
        private SVPCLI svpA
        {
            get { return _svpA; }
            set
            {
                // The nested if has no braces, so only the Dispose call is conditional. The
                // assignment below runs on every set.
                if (_svpA != value)
                    if (_svpA != null)
                    {
                        _svpA.Dispose();
                    }
                _svpA = value;
            }
        }
        /// <summary>
        /// Set once by Dispose and never cleared, so a disposed adapter cannot log in again.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Prefixes for the error trace written when a command argument is missing or rejected.
        /// They are followed by the command name and the partition number.
        /// </summary>
        private static string Trace_ParamShortageMsg = "CLI Parameter shortage: ";
        private static string Trace_PartitionNo = "PartitionNo:";

        // SVPCLICOMの戻り値
        private string cmd;
        /// <summary>
        /// Result of the most recent login or query. It is shared across calls, so read a method's
        /// return value rather than this field. Setter methods do not update it.
        /// </summary>
        private VirtResult Ret;


        /// <summary>
        /// Event filled by the most recent execCLIofXML call. The query methods read it on their
        /// failure branch, and it is overwritten by the next query.
        /// </summary>
        private Event ev;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SVPAdapter()
        {
            // _svpA is already null here, so the setter finds nothing to dispose.
            svpA = null;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            // Repeated calls are no-ops.
            if (isDisposed) return;

            // Going through the setter with null disposes the live session, if any.
            if (svpA != null)
            {
                svpA = null;
            }

            // Set last, so the session has been released before the adapter reports itself
            // disposed.
            isDisposed = true;
        }

        #region SVPLogin/Exit

        /// <summary>
        /// ログイン処理
        /// </summary>
        /// <param name="SVPip">接続IP</param>
        /// <param name="UserName">ユーザー名</param>
        /// <param name="Pass">パスワード</param>
        /// <param name="Timeout">ログインのタイムアウト値</param>
        /// <param name="Err">エラー情報</param>
        /// <returns></returns>
        public VirtResult CLILogin(string SVPip, string UserName, string Pass, int Timeout, out VirtErrInfo Err)
        {
            // The exception message includes the target IP so the failed call can be identified in
            // logs.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString(), "SvpIp:" + SVPip);

            // Err starts as success and is replaced only on the paths below that detect a problem.
            Err = VirtErrInfo.Success;
            // An existing session is left untouched and ALREADY_LOGIN is returned. A caller that
            // wants to reconnect must call Exit first.
            if (svpA != null)      //すでに接続状態
            {
                Err = new VirtErrInfo(VirtErrorResource.Debug_CLILoginAlreadyExist, eErrLevel.err, new object[0], new object[0]);
                return VirtResult.ALREADY_LOGIN;
            }

            // Only the IP is required here; user name and password are passed through unchecked.
            // The trace logs the IP, user and timeout but not the password.
            if (string.IsNullOrEmpty(SVPip))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                ZalroDex.Common.VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}\n{3}",
                    "Login Parameter shortage: ",
                    "IP  :" + SVPip,
                    "UserID :" + UserName,
                    "Timeout:" + Timeout);
                return VirtResult.INVALID_PARAM;
            }
            // Timeouts below 5 are raised to 5. For example, 2 becomes 5, while 30 is used as
            // given.
            if (Timeout < 5)
            {
                Timeout = 5;
            }
            // svpA is null at this point, so this assignment disposes nothing and simply installs
            // the new session.
            svpA = new SVPCLI(SVPip, UserName, Pass, Timeout);
            // Re-checked after construction, because a Dispose in the meantime would already have
            // released the session just assigned.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString(), "SvpIp:" + SVPip);

            // Err is passed by ref so SVPCLI can fill in its own failure details, which are kept
            // unless the result is TIMEOUT.
            Ret = svpA.CLILogin(ref Err);
            // Same check after the login exchange, so a disposed adapter never returns a login
            // result.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString(), "SvpIp:" + SVPip);

            //異常時の処理
            if (Ret.isError())
            {
                // A failed login drops and disposes the half-built session, so svpA is null again
                // and the next CLILogin can retry without getting ALREADY_LOGIN.
                svpA = null;
                // Only a timeout gets a dedicated error resource. Other failures return with
                // whatever Err SVPCLI.CLILogin wrote.
                if (Ret == VirtResult.TIMEOUT)
                {
                    Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_LoginTimeout, eErrLevel.err, new object[0], new object[0]);
                }
            }
            return Ret;
        }

        /// <summary>
        /// Exit処理
        /// </summary>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult Exit(out VirtErrInfo Err)
        {
            // Exit never throws on a disposed adapter. It reports SUCCESS, because the session was
            // already released by Dispose.
            Err = VirtErrInfo.Success;
            if (isDisposed) return VirtResult.SUCCESS;

            // Calling Exit without a session returns NOT_READY, not success.
            if (svpA == null) return VirtResult.NOT_READY;

            // The session is cleared and disposed only when the remote exit succeeds. On failure
            // it stays in place, so the caller can retry Exit or call Dispose.
            VirtResult ret = svpA.Exit(ref Err);
            if (ret.isSuccess())
            {
                svpA = null;
            }
            return ret;
        }
        #endregion

        #region SVP情報取得
        /// <summary>
        /// マネジメントモジュール管理情報取得処理
        /// </summary>
        /// <param name="data">管理モジュール管理管理情報(out)</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetSVPVar(out List<ManagementModule> data, out VirtErrInfo Err)
        {
            // Lists the version of every management module. It is one of the two queries that pass
            // true to execCLIofXML and receive an OutputArray instead of a single record.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            //初期値設定
            cmd = SvpCliCmd.CMD_SHOW_VERSION_MGMTMODULE;
            // The out values are set before the NOT_READY check, so callers always get a non-null,
            // empty list and a success Err even when no session exists.
            Err = VirtErrInfo.Success;
            data = new List<ManagementModule>();
            Output outXML = new Output();
            if (svpA == null) return VirtResult.NOT_READY;


            //CLIを実行
            Ret = svpA.execCLIofXML<Output>(ref outXML, cmd, true, ref Err, out ev);
            //正常時の処理
            ManagementModule mag, evMag;
            // Both the result and outXML must be good before any field is read. If either fails,
            // the method takes the event-log branch instead.
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Builds one ManagementModule per array entry. The overall revision, dictionary
                // and equipment-parameter values come from each nested Version property.
                foreach (var tmpData in outXML.OutputArray)
                {
                    mag = new ManagementModule();
                    mag.ModuleNumber = tmpData.Number;
                    mag.Behavior = tmpData.Behavior;
                    mag.Revision = tmpData.Total.Version;
                    mag.Dictionary = tmpData.Dictionary.Version;
                    mag.EquipmentParameter = tmpData.EquipmentParameter.Version;
                    // Only entries built from a successful reply are marked trusted; event entries
                    // added below are not.
                    mag.isTrustData = true;
                    data.Add(mag);
                }
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else
            {
                // Unlike the single-record queries, this failure branch reads the session's
                // evList, not the ev returned by the call. It adds one untrusted entry per event,
                // so an empty evList yields an empty list.
                foreach (var evData in svpA.evList)
                {
                    evMag = new ManagementModule();
                    evMag.EvNumber = evData.EvNumber;
                    evMag.EvType = evData.EvType;
                    evMag.EvMessage = evData.EvMessage;

                    data.Add(evMag);
                }
            }
            return Ret;
        }


        /// <summary>
        /// ブレードサーババージョン取得処理
        /// </summary>
        /// <param name="data">ブレードサーババージョン情報(out)</param>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetBMCEFIVar(out ServerBladeFirmware data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads the active and alternate BMC and EFI firmware versions for one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            // Out values are initialised first so that every early return below still hands back a
            // valid object.
            Err = VirtErrInfo.Success;
            data = new ServerBladeFirmware();
            XML.Version_Blade.Output outXML = new XML.Version_Blade.Output();
            // The session check comes before argument validation, so with no login even a bad
            // partition number returns NOT_READY.
            if (svpA == null) return VirtResult.NOT_READY;
            // Rejects empty numbers and any number containing whitespace, control characters or
            // shell metacharacters. This keeps the partition a single token when appended to the
            // command; for example, "0" passes and "0 -x" is rejected.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                // The shortage error resource is reused for rejected characters as well as missing
                // values.
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_VERSION_BLADE,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_VERSION_BLADE + " " + partitionNum;

            // Single-record queries pass false where list queries pass true. The parsed reply
            // comes back through outXML by ref.
            Ret = svpA.execCLIofXML<XML.Version_Blade.Output>(ref outXML, cmd, false, ref Err, out ev);

            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Success path: the partition number and the active and alternate versions are
                // copied from the Blade element.
                data.PartitionNumber = outXML.Blade.Number;
                data.BMC.Active = outXML.Blade.BMC.Version;
                data.BMC.Alternate = outXML.Blade.BMC.AlternateVersion;
                data.EFI.Active = outXML.Blade.BIOSEFI.Version;
                data.EFI.Alternate = outXML.Blade.BIOSEFI.AlternateVersion;
                // Marks the object as holding data from a successful reply. Failure and
                // early-return paths never set this flag to true.
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // On failure, the event details are copied only when the call returned an event.
                // Otherwise data stays as it was constructed, with only the return value showing
                // the failure.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }


        /// <summary>
        /// シャーシー情報取得処理
        /// </summary>
        /// <param name="data">シャーシ情報(out)</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetChassisID(out ServerChassis data, out VirtErrInfo Err)
        {
            // Reads chassis identity data. It takes no partition argument, so the command is sent
            // without validation or suffix.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            //初期値設定
            cmd = SvpCliCmd.CMD_SHOW_INFO_CHASSIS;
            Err = VirtErrInfo.Success;
            data = new ServerChassis();
            XML.Info_Chassis.Output outXML = new XML.Info_Chassis.Output();
            // Without a session, the method returns an empty ServerChassis with NOT_READY.
            if (svpA == null) return VirtResult.NOT_READY;


            //CLIを実行
            Ret = svpA.execCLIofXML<XML.Info_Chassis.Output>(ref outXML, cmd, false, ref Err, out ev);
            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Copies model, serial, backplane and chassis identifiers straight from the
                // Chassis element of the reply.
                data.PartModelNumber = outXML.Chassis.PartModelNumber;
                data.SerialNumber = outXML.Chassis.SerialNumber;
                data.ModelID = outXML.Chassis.ModelID;
                data.BackplaneID = outXML.Chassis.BackplaneID;
                data.ChassisID = outXML.Chassis.ChassisID;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Failure branch: only the event number, type and message are filled in.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }

        /// <summary>
        /// ブレードサーバBMC IPアドレス取得処理
        /// </summary>
        /// <param name="data">ブレドサーバネットワーク情報(out)</param>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetBmcIP(out PartitionNetworkSetting data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads the management-LAN address, mask and gateway assigned to one partition's BMC.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new PartitionNetworkSetting();
            XML.MgmtLan_Partition.Output outXML = new XML.MgmtLan_Partition.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Same partition check as the other per-partition queries, applied only after a
            // session is known to exist.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_MGMTLAN_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_MGMTLAN_PARTITION + " " + partitionNum;

            // The command is the base string, a space, and the validated partition number.
            Ret = svpA.execCLIofXML<XML.MgmtLan_Partition.Output>(ref outXML, cmd, false, ref Err, out ev);

            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Maps the MgmtLAN sub-element into the flat network settings object.
                data.PartitionNumber = outXML.Partition.Number;
                data.IPaddress = outXML.Partition.MgmtLAN.IPAddress;
                data.Subnetmask = outXML.Partition.MgmtLAN.SubnetMask;
                data.DefaultGateway = outXML.Partition.MgmtLAN.DefaultGateway;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Event details replace the network fields only when the call produced an event.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }

        /// <summary>
        /// ブレードサーバＩＤ取得処理
        /// </summary>
        /// <param name="data">ブレードサーバID名(out)</param>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetBladeID(out BladeInfo data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads board and product identity information for one blade.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new BladeInfo();
            XML.Info_Blade.Output outXML = new XML.Info_Blade.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Rejected or empty partition numbers return INVALID_PARAM with the shortage error and
            // a trace line naming the command.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_INFO_BLADE,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_INFO_BLADE + " " + partitionNum;

            // The XML type passed here must match what this command returns. Each query pairs its
            // command constant with its own Output namespace.
            Ret = svpA.execCLIofXML<XML.Info_Blade.Output>(ref outXML, cmd, false, ref Err, out ev);
            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Board and Product are filled as separate sub-objects: the board has
                // manufacturer, name and serial; the product also has part number and version.
                data.BladeNumber = outXML.Blade.Number;
                data.Board.Manufacturer = outXML.Blade.Board.Manufacturer;
                data.Board.ProductName = outXML.Blade.Board.ProductName;
                data.Board.SerialNumber = outXML.Blade.Board.SerialNumber;
                data.Product.Manufacturer = outXML.Blade.Product.Manufacturer;
                data.Product.ProductName = outXML.Blade.Product.ProductName;
                data.Product.PartModelNumber = outXML.Blade.Product.PartModelNumber;
                data.Product.ProductVersion = outXML.Blade.Product.ProductVersion;
                data.Product.SerialNumber = outXML.Blade.Product.SerialNumber;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Same event-copy fallback as the other single-record queries.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }

        /// <summary>
        /// ブレードサーバパワー状況取得処理
        /// </summary>
        /// <param name="data">ブレードサーバ状態(out)</param>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetBladePowerStatus(out PartitionStatus data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads power, condition, LID lamp and mode for one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new PartitionStatus();
            XML.Info_Partition.Output outXML = new XML.Info_Partition.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Validation happens before cmd is rebuilt, so on rejection cmd still holds the
            // previous call's command.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_INFO_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_INFO_PARTITION + " " + partitionNum;

            // Runs the query; Ret and ev are overwritten with this call's outcome.
            Ret = svpA.execCLIofXML<XML.Info_Partition.Output>(ref outXML, cmd, false, ref Err, out ev);
            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Status fields are copied as the strings or values the reply carries, without
                // interpretation here.
                data.PartitionNumber = outXML.Partition.Number;
                data.Power = outXML.Partition.Status.Power;
                data.Condition = outXML.Partition.Status.Condition;
                data.LIDLamp = outXML.Partition.Status.LIDLamp;
                data.Mode = outXML.Partition.Status.Mode;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // With no event returned, the failure is visible only through the return value and
                // Err.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }
        /// <summary>
        /// PF Version取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="partitionNum"></param>
        /// <param name="Err"></param>
        /// <returns></returns>
        public VirtResult GetHvmVersion(out HVMVersion data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads the version of one partition's platform software.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new HVMVersion();
            XML.Version_HVM.Output outXML = new XML.Version_HVM.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Same empty or unsafe-character check as the other per-partition queries.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_VERSION_HVM,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_VERSION_HVM + " " + partitionNum;

            // Parses the reply into the Version_HVM output type.
            Ret = svpA.execCLIofXML<XML.Version_HVM.Output>(ref outXML, cmd, false, ref Err, out ev);
            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Both revision slots are filled from the reply's Total.Version.
                data.PartitionNumber = outXML.HVM.Number;
                data.Revision.Active = outXML.HVM.Total.Version;
                data.Revision.Alternate = outXML.HVM.Total.Version;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Failure fallback copies the event when present.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }


        /// <summary>
        /// PF License取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="partitionNum"></param>
        /// <param name="Err"></param>
        /// <returns></returns>
        public VirtResult GetHvmLicence(out HVMLicense data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads the licence value of one partition's platform software.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new HVMLicense();
            XML.License_HVM.Output outXML = new XML.License_HVM.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Parameter check mirrors the other per-partition queries.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_LICENSE_HVM,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_LICENSE_HVM + " " + partitionNum;

            // Runs the licence query with single-record parsing.
            Ret = svpA.execCLIofXML<XML.License_HVM.Output>(ref outXML, cmd, false, ref Err, out ev);
            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Only the partition number and the licence value are taken from the reply.
                data.PartitionNumber = outXML.HVM.Number;
                data.License = outXML.HVM.License;
                data.isTrustData = true;
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Event details are used when the query fails and an event exists.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }

        /// <summary>
        /// BSM情報取得処理
        /// </summary>
        /// <param name="data">マネジメントソフトウェア情報(out)</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetBsmInfo(out List<BsmInfo> data, out VirtErrInfo Err)
        {
            // Lists every configured entry of the management software table. Like GetSVPVar, it
            // parses an OutputArray.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            //初期値設定
            cmd = SvpCliCmd.CMD_SHOW_INFO_BSM;
            Err = VirtErrInfo.Success;
            data = new List<BsmInfo>();
            XML.Info_BSM.Output outXML = new XML.Info_BSM.Output();
            // Returns an empty list with NOT_READY when there is no session.
            if (svpA == null) return VirtResult.NOT_READY;


            //CLIを実行
            Ret = svpA.execCLIofXML<XML.Info_BSM.Output>(ref outXML, cmd, true, ref Err, out ev);
            //正常時の処理
            BsmInfo bsm, evBsm;
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Creates one trusted BsmInfo per array element, carrying address, port, alert
                // level and retry settings.
                foreach (var tmpData in outXML.OutputArray)
                {
                    bsm = new BsmInfo();
                    bsm.Number = tmpData.Number;
                    bsm.Name = tmpData.Name;
                    bsm.IPAddress = tmpData.IPAddress;
                    bsm.PortNumber = tmpData.PortNumber;
                    bsm.AlertLevel = tmpData.AlertLevel;
                    bsm.RetryInterval = tmpData.RetryInterval;
                    bsm.RetryDuration = tmpData.RetryDuration;
                    bsm.isTrustData = true;

                    data.Add(bsm);
                }
            }
            //failed時の処理(取得失敗間だらかイベントログを返却)
            else if (ev != null)
            {
                // Failure adds at most one untrusted entry built from ev, so the list has one
                // element when an event exists and none otherwise.
                evBsm = new BsmInfo();
                evBsm.EvNumber = ev.EvNumber;
                evBsm.EvType = ev.EvType;
                evBsm.EvMessage = ev.EvMessage;

                data.Add(evBsm);
            }
            return Ret;
        }

        /// <summary>
        /// KVMパーティション情報取得処理
        /// </summary>
        /// <param name="data">KVMパーティション情報(out)</param>
        /// <param name="Err">エラー情報</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult GetKvmInfo(out KvmPartition data, string partitionNum, out VirtErrInfo Err)
        {
            // Reads the KVM address and port of one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            Err = VirtErrInfo.Success;
            data = new KvmPartition();
            XML.KVM_Partition.Output outXML = new XML.KVM_Partition.Output();
            if (svpA == null) return VirtResult.NOT_READY;
            // Rejects empty or unsafe partition numbers before building the command.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SHOW_KVM_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SHOW_KVM_PARTITION + " " + partitionNum;

            // Runs the KVM query into the KVM_Partition output type.
            Ret = svpA.execCLIofXML<XML.KVM_Partition.Output>(ref outXML, cmd, false, ref Err, out ev);

            //正常時の処理
            if (Ret.isSuccess() &&
                (outXML != null))
            {
                // Maps the partition number and the KVM endpoint.
                data.PartitionNumber = outXML.Partition.Number;
                data.IPAddress = outXML.Partition.KVM.IPAddress;
                data.PortNumber = outXML.Partition.KVM.PortNumber;
                data.isTrustData = true;
            }
            //failed時の取得(取得失敗だがイベントログを返却)
            else if (ev != null)
            {
                // Failure fallback copies the event when present.
                data.EvNumber = ev.EvNumber;
                data.EvType = ev.EvType;
                data.EvMessage = ev.EvMessage;
            }
            return Ret;
        }
        #endregion

        #region SVP操作
        /// <summary>
        /// パワーオン処理
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetBladePowerOn(string partitionNum, out VirtErrInfo Err, out Event ev)
        {
            // Powers on one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            // A fresh Event is handed out even on the NOT_READY and INVALID_PARAM returns, so ev
            // is never null for callers.
            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_POWERON_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_POWERON_PARTITION + " " + partitionNum + " -F";   // 端末確認中止
            // execCLI's result is returned directly; the shared Ret field is not updated by setter
            // methods.
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// パワーオフ処理
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetBladePowerOff(string partitionNum, out VirtErrInfo Err, out Event ev)
        {
            // Powers off one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Same validation as power-on, traced under the power-off command name.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_POWEROFF_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_POWEROFF_PARTITION + " " + partitionNum + " -F";   // 端末確認中止
            // Err and ev are filled by execCLI through ref.
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// リセット処理
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetBladePowerReset(string partitionNum, out VirtErrInfo Err, out Event ev)
        {
            // Resets one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Empty or unsafe partition numbers are refused before anything is sent.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_RESET_PARTITION,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_RESET_PARTITION + " " + partitionNum + " -F";   // 端末確認中止
            // Sends the reset with the "-F" suffix shared by every setter.
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfMgmtLan設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="ip"></param>
        /// <param name="sub"></param>
        /// <param name="Defg"></param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetMgmtLanHvm(string partitionNum, string ip, string sub, string Defg, out VirtErrInfo Err, out Event ev)
        {
            // Sets the management-LAN address of one partition's platform software.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Partition, IP and mask are required. Defg is optional but still character-checked; a
            // null or empty Defg passes HasUnsafeChar.
            if (string.IsNullOrEmpty(partitionNum)
                || string.IsNullOrEmpty(ip)
                || string.IsNullOrEmpty(sub)
                || HasUnsafeChar(partitionNum, ip, sub, Defg))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                // The trace lists the IP and subnet but not the gateway.
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}\n{3}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_MGMTLAN_HVM,
                    Trace_PartitionNo + partitionNum,
                    "HVMIP:" + ip,
                    "SUBNET:" + sub
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            if (string.IsNullOrEmpty(Defg))
            {
                // With no gateway the "-g" option is left out entirely. For example, partition 1,
                // ip A and mask M give "<cmd> 1 -i A -m M -F".
                cmd = SvpCliCmd.CMD_SET_MGMTLAN_HVM + " " + partitionNum + " -i " + ip + " -m " + sub + " -F"; // 端末確認中止
            }
            else
            {
                // With a gateway, "-g <gateway>" is inserted before "-F". Option order is fixed:
                // -i, -m, -g, -F.
                cmd = SvpCliCmd.CMD_SET_MGMTLAN_HVM + " " + partitionNum + " -i " + ip + " -m " + sub + " -g " + Defg + " -F"; // 端末確認中止
            }
            return svpA.execCLI(cmd, ref Err, ref ev);
        }
        #endregion

        #region HVM初期設定
        /// <summary>
        /// PfInfoPartition設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="OsMode"></param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetInfoPartition(string partitionNum, string OsMode, out VirtErrInfo Err, out Event ev)
        {
            // Sets the OS mode of one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Both the partition and the mode must be non-empty and free of rejected characters.
            if (string.IsNullOrEmpty(partitionNum)
                || string.IsNullOrEmpty(OsMode)
                || HasUnsafeChar(partitionNum, OsMode))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_INFO_PARTITION,
                    Trace_PartitionNo + partitionNum,
                    "OSMODE:" + OsMode
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_INFO_PARTITION + " " + partitionNum + " -m " + OsMode + " -F"; // 端末確認中止
            // The command has the form "<cmd> <partition> -m <mode> -F".
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfInfoHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="HvmID"></param>
        /// <param name="VnicSysNo"></param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetInfoHvm(string partitionNum, string HvmID, string VnicSysNo, out VirtErrInfo Err, out Event ev)
        {
            // Sets the platform software ID and the VNIC system number for one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // VnicSysNo is required and HvmID is optional; both are character-checked whenever
            // they are non-null.
            if (string.IsNullOrEmpty(partitionNum)
                || string.IsNullOrEmpty(VnicSysNo)
                || HasUnsafeChar(partitionNum, HvmID, VnicSysNo))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}\n{3}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_INFO_HVM,
                    Trace_PartitionNo + partitionNum,
                    "HvmID:" + HvmID,
                    "VNICSysNo:" + VnicSysNo
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            if (string.IsNullOrEmpty(HvmID))
            {
                // With no HvmID, only "-v" is sent.
                cmd = SvpCliCmd.CMD_SET_INFO_HVM + " " + partitionNum + " -v " + VnicSysNo + " -F"; // 端末確認中止
            }
            else
            {
                // With an HvmID, "-i <id>" goes before "-v <number>".
                cmd = SvpCliCmd.CMD_SET_INFO_HVM + " " + partitionNum + " -i " + HvmID + " -v " + VnicSysNo + " -F"; // 端末確認中止
            }
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfClearInitParamHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult ClearInitParamHvm(string partitionNum, out VirtErrInfo Err, out Event ev)
        {
            // Clears the initial parameters of one partition's platform software.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Standard partition check.
            if (string.IsNullOrEmpty(partitionNum) || HasUnsafeChar(partitionNum))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_CLEAR_INITPARAM_HVM,
                    Trace_PartitionNo + partitionNum);
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_CLEAR_INITPARAM_HVM + " " + partitionNum + " -F";   // 端末確認中止
            // Sends the clear command with "-F".
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfCliIPHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetCliIPHvm(string partitionNum, string id, string ip, out VirtErrInfo Err, out Event ev)
        {
            // Sets a CLI address for the partition's platform software, identified by id.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Partition, id and ip are all required, and all three are character-checked.
            if (string.IsNullOrEmpty(partitionNum)
                || string.IsNullOrEmpty(id)
                || string.IsNullOrEmpty(ip)
                || HasUnsafeChar(partitionNum, id, ip))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}\n{3}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_CLIIP_HVM,
                    Trace_PartitionNo + partitionNum,
                    "CLIID:" + id,
                    "CLIIP:" + ip
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_CLIIP_HVM + " " + partitionNum + " -n " + id + " -i " + ip + " -F";   // 端末確認中止
            // The command has the form "<cmd> <partition> -n <id> -i <ip> -F".
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfHvmLpar設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Lpar"></param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetLparActHvm(string partitionNum, string Lpar, out VirtErrInfo Err, out Event ev)
        {
            // Sets the LPAR value passed in Lpar for one partition.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Partition and Lpar are both required and character-checked.
            if (string.IsNullOrEmpty(partitionNum)
                || string.IsNullOrEmpty(Lpar)
                || HasUnsafeChar(partitionNum, Lpar))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_LPARACT_HVM,
                    Trace_PartitionNo + partitionNum,
                    "LPAR:" + Lpar
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_LPARACT_HVM + " " + partitionNum + " -i " + Lpar + " -F";   // 端末確認中止
            // The command has the form "<cmd> <partition> -i <lpar> -F".
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfBioseEfiSetupHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetBiosEfiSetupHvm(string partitionNum, string Value, out VirtErrInfo Err, out Event ev)
        {
            // Sends a setup value for one partition with "-s".
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Only Value is tested for emptiness here. The partition number is checked for
            // rejected characters but not for being empty.
            if (string.IsNullOrEmpty(Value) || HasUnsafeChar(partitionNum, Value))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_BIOSEFI_SETUP_HVM,
                    Trace_PartitionNo + partitionNum,
                    "Value:" + Value
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_BIOSEFI_SETUP_HVM + " " + partitionNum + " -s " + Value + " -F";   // 端末確認中止
            // The command has the form "<cmd> <partition> -s <value> -F".
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfNumaAwareHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetNumaAwareHvm(string partitionNum, string Value, out VirtErrInfo Err, out Event ev)
        {
            // Sends a setting value for one partition with "-s", using the same checks as
            // SetBiosEfiSetupHvm.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Value must be non-empty; both arguments are character-checked.
            if (string.IsNullOrEmpty(Value) || HasUnsafeChar(partitionNum, Value))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_NUMA_AWARE_HVM,
                    Trace_PartitionNo + partitionNum,
                    "Value:" + Value
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_NUMA_AWARE_HVM + " " + partitionNum + " -s " + Value + " -F";   // 端末確認中止
            // Only the command constant differs from the neighbouring setters.
            return svpA.execCLI(cmd, ref Err, ref ev);
        }

        /// <summary>
        /// PfHyperThreadHvm設定
        /// </summary>
        /// <param name="partitionNum">パーティション番号</param>
        /// <param name="Err">エラー情報</param>
        /// <param name="ev">イベント情報(out)</param>
        /// <returns>メソッドコード結果</returns>
        public VirtResult SetHyperThreadHvm(string partitionNum, string Value, out VirtErrInfo Err, out Event ev)
        {
            // Sends a setting value for one partition with "-s".
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            ev = new Event();
            Err = VirtErrInfo.Success;
            if (svpA == null) return VirtResult.NOT_READY;
            // Same checks as the two setters above.
            if (string.IsNullOrEmpty(Value) || HasUnsafeChar(partitionNum, Value))
            {
                Err = new VirtErrInfo(VirtErrorResource.CLIAdapter_CLIParamShortage, eErrLevel.err, new object[0], new object[0]);
                VirtLog.SvpATrace(LogLevel.Error, "{0}\n{1}\n{2}",
                    Trace_ParamShortageMsg + SvpCliCmd.CMD_SET_HYPER_THREAD_HVM,
                    Trace_PartitionNo + partitionNum,
                    "Value:" + Value
                    );
                return VirtResult.INVALID_PARAM;
            }

            //CLIを実行
            cmd = SvpCliCmd.CMD_SET_HYPER_THREAD_HVM + " " + partitionNum + " -s " + Value + " -F";   // 端末確認中止
            // Returns execCLI's result directly.
            return svpA.execCLI(cmd, ref Err, ref ev);
        }
        #endregion

        /// <summary>
        /// タイムアウト値変更
        /// </summary>
        /// <param name="Timeout"></param>
        public void setTimeout(int Timeout)
        {
            // Throws on a disposed adapter, like every other member except Exit and Dispose.
            if (isDisposed) throw new ObjectDisposedException(GetType().ToString());

            if (svpA != null)
            {
                // Forwarded only to a live session. The value is not stored or raised to the
                // minimum of 5, so a later CLILogin uses its own Timeout argument.
                svpA.setTimeout(Timeout);
            }
        }

        /// <summary>
        /// コマンド引数に使用できない文字の有無を判定
        /// </summary>
        /// <param name="args">コマンド引数</param>
        /// <returns>使用できない文字を含む場合true</returns>
        private static bool HasUnsafeChar(params string[] args)
        {
            // Scans every argument and returns true on the first rejected character found. Null
            // arguments are skipped, so optional values such as a missing gateway pass.
            foreach (var arg in args)
            {
                // Callers test required arguments with IsNullOrEmpty themselves; this method only
                // judges content.
                if (arg == null) continue;
                foreach (char c in arg)
                {
                    // Rejects any whitespace or control character, plus the characters listed in
                    // the literal: semicolon, pipe, ampersand, backtick, dollar, angle brackets,
                    // double and single quote, and backslash. For example, "12" passes while "1;2"
                    // and "1 2" fail.
                    if (char.IsWhiteSpace(c) || char.IsControl(c) || ";|&`$<>\"'\\".IndexOf(c) >= 0)
                    {
                        return true;
                    }
                }
            }
            // Also reached for an empty argument list or for arguments that are all empty, since
            // those contain no characters to reject.
            return false;
        }
    }
}
