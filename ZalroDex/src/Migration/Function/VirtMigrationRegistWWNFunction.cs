/*
 * Wraps SNMAdapter so a WWN registration screen can run storage array commands: list units, read
 * WWNs grouped by port and host group, add, assign, delete or rename WWNs, back up configuration,
 * register or delete units, and log in, log out or set script accounts. Each command gets a fresh
 * adapter with the current timeout, and most outcomes are written to VirtEventHistory and the
 * service trace. Per-storage security data is saved to and loaded from an XML file under
 * objSaveOperationLock, with optional password encryption. RefleshMigrationWWNList loads sorted
 * WWPN and WWNN lists, and the WWN-changing commands hand copies of them to the adapter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalroDex.Adapter.SNM;
using ZalroDex.Common;
using System.Security.Principal;
using System.Security.AccessControl;
using System.IO;
using ZalroDex.Resource;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalroDex.Common.Sequrity;
using System.Management;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Migration.Function
{
    /// <summary>
    /// WWN登録画面 サービスファンクション
    /// </summary>
    public class VirtMigrationRegistWWNFunction
    {

         #region Private variable
        
        /// <summary>
        ///　中止要求フラグ
        /// </summary>
        private VirtStopReq StopReq = new VirtStopReq();
        
        #endregion

        #region Public   variable

        /// <summary>
        /// WWN登録画面で登録されているWWPN一覧
        /// </summary>
        public List<string> ListMigWWPN
        {
            get
            {
                // A copy is returned so callers cannot change the stored list; each read allocates
                // a new list.
                return new List<string>(_ListMigWWPN);
            }
            private set
            {
                // Only RefleshMigrationWWNList assigns this, after sorting the list it receives.
                _ListMigWWPN = value;
            }
        }

        /// <summary>
        /// WWN登録画面で登録されているWWNN一覧
        /// </summary>
        public List<string> ListMigWWNN
        {
            get
            {
                // A copy is returned so callers cannot change the stored list; each read allocates
                // a new list.
                return new List<string>(_ListMigWWNN);
            }
            // Like the WWPN setter, only RefleshMigrationWWNList assigns this, after sorting the
            // list it receives, so the stored list always reflects the last successful refresh.
            private set
            {
                _ListMigWWNN = value;
            }
        }

        #endregion

        #region Private   variable

        /// <summary>
        /// ストレージ情報を保護するための排他ロックオブジェクト
        /// </summary>
        private readonly object objSaveOperationLock = new object();

        /// <summary>
        /// ストレージ情報の保存日付フォーマット
        /// </summary>
        private string STR_EXPORT_TIMEFORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// ストレージ情報の保存拡張子
        /// </summary>
        private string STR_EXPORT_FILEEXTENSION = ".txt";

        /// <summary>
        /// ストレージ情報保存ファイル名
        /// </summary>
        private const string STR_FILENAME_STOREGEINFO_SAVE = "StorageInfo.xml";

        /// <summary>
        /// ストレージ情報の保存パス
        /// </summary>
        private string STR_EXPORT_PATH = "\\..\\StorageNavigatorData\\";

        /// <summary>
        /// ストレージ情報を保存するフォルダ
        /// </summary>
        private string STR_EXPORT_FOLDERNAME = "BackUpData_";

        /// <summary>
        /// ストレージ個別情報ファイルを保存するフォルダ
        /// </summary>
        private const string STR_FOLDERNAME_STOREGEINFO_SAVE = "..\\AppData";


        //格納できる最小値
        private int INT_MIN_EXPORT_FOLDERNUM = 5;


        /// <summary>
        ///　リソース
        /// </summary>
        private CResource rsc = CResource.GetInstance;
 
        /// <summary>
        /// auunitref.exeファイル名
        /// </summary>
        private const string AUUNITREF_EXE = @"\auunitref.exe";

        /// <summary>
        /// WWN登録画面で登録されているWWPN一覧
        /// </summary>
        private List<string> _ListMigWWPN = new List<string>();

        /// <summary>
        /// WWN登録画面で登録されているWWNN一覧
        /// </summary>
        private List<string> _ListMigWWNN = new List<string>();
        #endregion

        /// <summary>
        /// ストレージ情報取得
        /// </summary>
        /// <param name="_lstStorage">ストレージ情報一覧</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetStorageInfo(out List<CStorageData> _lstStorage, out string ErrMsg)
        {
            ErrMsg = "";
            // Both out values are set before the try so callers get an empty list and message even
            // when an exception is caught.
            _lstStorage = new List<CStorageData>();
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "call GetStorageInfo()");


                VirtResult status = VirtResult.SUCCESS;

                //■auunitref /a /tdyを実行し、ストレージ一覧を取得
                List<CStorageDataAdp> lstStorage = new List<CStorageDataAdp>();
                // Each call builds a new adapter with the current timeout, so a changed timeout
                // applies to the next operation.
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                string StdOut = "";
                // GetArrayUnitList fills lstStorage in place and reports through status and
                // ErrMsg. INVALID_DATA is tested before the general non-SUCCESS branch so that it
                // gets its own fixed message; reversing the two checks would send INVALID_DATA
                // down the generic path with the adapter's own text.
                status = sAdapter.GetArrayUnitList(out StdOut, out ErrMsg, lstStorage);
                //1〜4以外の場合は、失敗にする
                if (status == VirtResult.INVALID_DATA)
                {
                    // The adapter's ErrMsg is replaced by this fixed text, so for INVALID_DATA the
                    // caller never sees what the adapter itself reported; only the trace below
                    // carries the status.
                    ErrMsg = "Failed GetArrayUnitList (Invalid Data)";
                    ErrTrace(VirtLog._FncLine(), "GetArrayUnitList failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    // Failure history entry: Error level, function type Wwn, current time, command
                    // name auunitref and the status. Param is left empty because this call
                    // involves no unit name.
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auunitref";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "";
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    // The entry is added before returning, so each failed listing leaves exactly
                    // one history record, and _lstStorage is still the empty list set before the
                    // try.
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                //0以外の場合は終了
                if (status != VirtResult.SUCCESS)
                {
                    // Any other non-SUCCESS status keeps the adapter's ErrMsg unchanged and
                    // records it in the trace, so the caller and the log show the same message.
                    ErrTrace(VirtLog._FncLine(), "GetArrayUnitList failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auunitref";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "";
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    // A successful listing is also recorded, at Information level, before the
                    // adapter records are converted; an exception during conversion therefore
                    // still leaves a success entry while the method returns EXCEPTION.
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData comEventFunc = new CMigrationWwnEventData();
                    comEventFunc.CmdName = "auunitref";
                    comEventFunc.CmdResult = status;
                    comEventFunc.Param = "";
                    eventInfo.SetMigrationWwnEventData(comEventFunc);
                    VirtEventHistory.AddEntry(eventInfo);

                }

                // Only the fields copied here reach the caller; anything else on the adapter
                // record is dropped.
                foreach (CStorageDataAdp stgData in lstStorage)
                {
                    CStorageData stdi = new CStorageData();
                    stdi.UnitName = stgData.Name;
                    stdi.IPAddress0 = stgData.IPAddress0;
                    stdi.IPAddress1 = stgData.IPAddress1;
                    // The password is copied exactly as the adapter gave it; nothing is encrypted
                    // here. Encryption happens only when the list is later saved by
                    // SerializeStorageSecurity with isEncPass true.
                    stdi.Password = stgData.Password;
                    stdi.Type = stgData.Type;
                    stdi.UserID = stgData.UserID;
                    _lstStorage.Add(stdi);
                }

                // An empty lstStorage still reaches this point and returns SUCCESS with an empty
                // list, so callers must treat zero units as a normal result, not an error.
                VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                return status;
            }
            catch (Exception ex)
            {
                // Any exception, including one from history or logging, becomes EXCEPTION. ErrMsg
                // keeps whatever the adapter set, and _lstStorage holds only the entries added
                // before the throw.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        ///　WWN情報取得
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="StorageType">ストレージの型番</param>
        /// <param name="ListStrgPort">出力WWN情報一覧</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult GetWWNInfo(string unitname, string StorageType, out List<CStragePortData> ListStrgPort, out string ErrMsg)
        {

            // Both out values are assigned before the try, so on every failure path the caller
            // gets an empty port list rather than null.
            ErrMsg = "";
            ListStrgPort = new List<CStragePortData>();
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "call GetWWNInfo({0})", unitname);


                VirtResult status = VirtResult.SUCCESS;

                //■auhgwwn /a /tdy
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // StorageType is handed to the adapter before GetWWNInfo runs; this method does
                // not interpret the value itself and only passes it through.
                sAdapter.StorageType = StorageType;
                string StdOut = "";

                //割り当て済みWWN(潜在済みWWNの意味の名称ですが、WWNの一覧です)
                List<CWWNInfoAdp> lstAssignedWWN = new List<CWWNInfoAdp>();

                //割り当て可能WWN(潜在済みWWNの意味の名称ですが、WWNの一覧です)
                List<CWWNInfoAdp> lstAssignableWWN = new List<CWWNInfoAdp>();

                //auhgwwn /a /tdyを実行し、WWN一覧を取得
                status = sAdapter.GetWWNInfo(unitname, out StdOut, out ErrMsg, out lstAssignedWWN, out lstAssignableWWN);

                //0以外の場合は、失敗にする
                if (status == VirtResult.SUCCESS)
                {
                    // On success the history entry is written before the WWNs are grouped, so an
                    // exception while grouping still leaves an Information entry while the method
                    // returns EXCEPTION.
                    VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData comEventFunc = new CMigrationWwnEventData();
                    comEventFunc.CmdName = "auhgwwn";
                    comEventFunc.CmdResult = status;
                    // Param carries only the unit name, for example "unitname:ARRAY1", and the
                    // same text is used for success and failure entries of this command.
                    comEventFunc.Param = "unitname:" + unitname;
                    eventInfo.SetMigrationWwnEventData(comEventFunc);
                    VirtEventHistory.AddEntry(eventInfo);

                }
                else if (status == VirtResult.INVALID_DATA)
                {
                    // As in GetStorageInfo, INVALID_DATA replaces the adapter's message with fixed
                    // text, here with the unit name appended so the failing array can be
                    // identified.
                    ErrMsg = "Failed ConvertWWNData (Invalid Data) Unit Name:" + unitname;
                    ErrTrace(VirtLog._FncLine(), "GetWWNInfo failed. Array unit name:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    // Any other failure keeps the adapter's ErrMsg; both failure branches return
                    // before grouping, so ListStrgPort stays empty.
                    ErrTrace(VirtLog._FncLine(), "GetWWNInfo failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }

                //■割り当て可能WWN（PortNameでグループ）
                foreach (CWWNInfoAdp WWNData in lstAssignableWWN)
                {
                    // Assignable entries are processed first, so the order of ListStrgPort follows
                    // the first appearance of each port in the assignable list, then any ports
                    // found only in the assigned list.
                    string portname = WWNData.PortName;
                    // Port names must be exactly two characters: the first is taken as the
                    // controller number and the second as the port number, for example "0A" gives
                    // controller "0" and port "A". Entries with any other length are dropped.
                    if (string.IsNullOrEmpty(portname)) continue;
                    if (portname.Length != 2) continue;

                    // Ports are created on first sight and shared between the assignable and
                    // assigned passes, so a port seen in either list appears once in ListStrgPort.
                    CStragePortData StrgPort = ListStrgPort.Find(x => x.PortName == portname);
                    // The name comparison is exact and case sensitive, so "0a" and "0A" would
                    // become two separate ports. Find is a linear search over the ports built so
                    // far.
                    if (StrgPort == null)
                    {
                        StrgPort = new CStragePortData();
                        StrgPort.PortName = portname;
                        // Substring(0, 1) and Substring(1, 1) cannot run past the end because the
                        // length was checked to be 2; for example "1B" gives ControlNo "1" and
                        // PortNo "B".
                        StrgPort.ControlNo = portname.Substring(0, 1);
                        StrgPort.PortNo = portname.Substring(1, 1);
                        ListStrgPort.Add(StrgPort);
                    }
                    // Assignable WWNs carry no host group, so only the port, the WWN and the
                    // nickname are copied; HostGroupName and HostGroupNo are left as CWWNInfo sets
                    // them.
                    CWWNInfo wwn = new CWWNInfo();
                    wwn.PortName = portname;
                    wwn.WWNName = WWNData.WWNName;
                    wwn.WWN_Nickname = WWNData.WWN_Nickname;
                    // The WWN is added to the port directly, not to any host group; duplicate
                    // entries from the adapter are kept as separate items.
                    StrgPort.ListAssignableWWN.Add(wwn);
                }
                //■ホストグループ（PortNameでグループ、ホストグループ名でグループ）
                //■割り当て済みWWN（PortNameでグループ）
                foreach (CWWNInfoAdp WWNData in lstAssignedWWN)
                {
                    // The same filtering as in the assignable pass applies: null, empty or
                    // non-two-character port names are skipped without any trace.
                    string portname = WWNData.PortName;
                    if (string.IsNullOrEmpty(portname)) continue;
                    if (portname.Length != 2) continue;

                    // A port that has only assigned WWNs and no assignable ones first appears in
                    // ListStrgPort here, after all ports seen in the assignable pass.
                    CStragePortData StrgPort = ListStrgPort.Find(x => x.PortName == portname);
                    if (StrgPort == null)
                    {
                        StrgPort = new CStragePortData();
                        StrgPort.PortName = portname;
                        StrgPort.ControlNo = portname.Substring(0, 1);
                        StrgPort.PortNo = portname.Substring(1, 1);
                        ListStrgPort.Add(StrgPort);
                    }
                    List<CHostGroupData> lstHostGroup = StrgPort.ListHG;
                    string hostgroup_no = WWNData.HostGroupNo;
                    // Host groups are matched by number, not by name, so two entries with the same
                    // number and different names end up in one group under the first name.
                    CHostGroupData HostGroup = lstHostGroup.Find(x => x.GroupNo == hostgroup_no);
                    if (HostGroup == null)
                    {
                        HostGroup = new CHostGroupData();
                        HostGroup.GroupNo = hostgroup_no;
                        HostGroup.GroupName = WWNData.HostGroupName;
                        StrgPort.ListHG.Add(HostGroup);
                    }
                    // The host group name is copied from this entry, so it can differ from the
                    // GroupName stored on the group when two entries share a number.
                    CWWNInfo wwn = new CWWNInfo();
                    wwn.PortName = portname;
                    wwn.WWNName = WWNData.WWNName;
                    wwn.HostGroupName = WWNData.HostGroupName;
                    wwn.HostGroupNo = hostgroup_no;
                    wwn.WWN_Nickname = WWNData.WWN_Nickname;
                    // WWNs are collected per host group, so one WWN listed under two groups of a
                    // port appears once in each group's list.
                    HostGroup.ListAssignedWWN.Add(wwn);
                }

                // Reached only on SUCCESS, after both passes have filled ListStrgPort.
                return status;

            }
            catch (Exception ex)
            {
                // An exception while grouping leaves ListStrgPort partly filled; callers must rely
                // on the EXCEPTION result, not on the list contents.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// WWN追加
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ctl_no">コントローラー番号</param>
        /// <param name="port_no">ポート番号</param>
        /// <param name="WWN">WWN</param>
        /// <param name="gno">ホストグループ番号</param>
        /// <param name="wname">ホストグループ名</param>
        /// <param name="pass">パスワード</param>
        /// <param name="nodename">ノード名</param>
        /// <param name="arraytype">アレイの型番</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult AddWWN(string unitname, string ctl_no, string port_no, string WWN, string gno, string wname, string pass, string nodename, string arraytype, bool IsAssignableWWN, out string ErrMsg)
        {

            // ErrMsg is set before the try so it has a value even if building the adapter throws;
            // the adapter call later overwrites it.
            ErrMsg = "";
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "call AddWWN({0})", unitname);
                VirtResult status = VirtResult.SUCCESS;
                string StdOut = "";
                //auhgwwn /a /tdy (/ag)
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // StorageType is set first, then the WWPN and WWNN lists, and only then is the
                // command run, in the same order as in the delete and rename operations.
                sAdapter.StorageType = arraytype;
                // The adapter gets copies of the registered WWPN and WWNN lists, because the
                // property getters return new lists; changes it makes do not reach this object.
                sAdapter.ListMigWWPN = ListMigWWPN;
                // The lists are whatever RefleshMigrationWWNList last stored; before the first
                // successful refresh they are empty, because the backing fields start as new
                // lists.
                sAdapter.ListMigWWNN = ListMigWWNN;

                // IsAssignableWWN selects AssignWWN for a WWN listed as assignable and AddWWN
                // otherwise; both take the same arguments.
                if (IsAssignableWWN)
                {
                    // The 9500V flag is derived from the array type string, and only the exact
                    // text "9500V" sets it.
                    status = sAdapter.AssignWWN(unitname, ctl_no, port_no, WWN, gno, wname, pass, nodename, GetIs9500V(arraytype), out StdOut, out ErrMsg);
                }
                else
                {
                    // arraytype reaches the adapter twice: as StorageType and, reduced to a bool
                    // by GetIs9500V, as the last argument of AddWWN or AssignWWN.
                    status = sAdapter.AddWWN(unitname, ctl_no, port_no, WWN, gno, wname, pass, nodename, GetIs9500V(arraytype), out StdOut, out ErrMsg);
                }
                // A non-SUCCESS status from either branch takes the same failure path, with the
                // same trace and history text.
                if (status != VirtResult.SUCCESS)
                {
                    // The trace lists all arguments except the password so the failing command can
                    // be identified from the log.
                    ErrTrace(VirtLog._FncLine(), "AddWWN failed. Array unitname:" + unitname + " Status:" + status + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " wname:" + wname + " nodename:" + nodename + " arraytype:" + arraytype + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    // The command name is auhgwwn whichever of AssignWWN or AddWWN ran, and
                    // IsAssignableWWN is not recorded, so the two look alike in history and in the
                    // trace.
                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    // Param lists every argument except the password, for example "unitname:A
                    // ctl_no:0 port_no:A WWN:... gno:1 wname:G nodename:N arraytype:T"; the
                    // success branch builds the same text.
                    eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " wname:" + wname + " nodename:" + nodename + " arraytype:" + arraytype;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " wname:" + wname + " nodename:" + nodename + " arraytype:" + arraytype;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                }
                return status;

            }
            catch (Exception ex)
            {
                // Exceptions become EXCEPTION without a history entry, because entries are written
                // only after the adapter returns a status.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// WWN削除
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ctl_no">コントローラー番号</param>
        /// <param name="port_no">ポート番号</param>
        /// <param name="WWN">WWN</param>
        /// <param name="gno">ホストグループ番号</param>
        /// <param name="pass">パスワード</param>
        /// <param name="nodename">ノード名</param>
        /// <param name="arraytype">アレイの型番</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult DeleateWWN(string unitname, string ctl_no, string port_no, string WWN, string gno, string pass, string nodename, string arraytype, out string ErrMsg)
        {

            // Unlike the other WWN operations this method has no try block, so an exception from
            // the adapter reaches the caller.
            VirtLog.SrvTrace(LogLevel.Info, "call DeleteWWN({0})", unitname);
            VirtResult status = VirtResult.SUCCESS;

            //auhgwwn /a /tdy (/ar)
            SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
            // Adapter setup matches AddWWN: array type first, then copies of the registered WWPN
            // and WWNN lists taken through the property getters.
            sAdapter.StorageType = arraytype;
            sAdapter.ListMigWWPN = ListMigWWPN;
            sAdapter.ListMigWWNN = ListMigWWNN;

            ErrMsg = "";
            string StdOut = "";
            // There is no host group name parameter here, unlike AddWWN; the WWN is identified by
            // controller, port, group number and WWN value. StdOut is not used after the call.
            status = sAdapter.DeleateWWN(unitname, ctl_no, port_no, WWN, gno, pass, nodename, GetIs9500V(arraytype), out StdOut, out ErrMsg);

            if (status != VirtResult.SUCCESS)
            {
                ErrTrace(VirtLog._FncLine(), "DeleteWWN failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " nodename:" + nodename + " arraytype:" + arraytype + " ErrorMassage:" + ErrMsg);
                CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                eventFunc.CmdName = "auhgwwn";
                eventFunc.CmdResult = status;
                // Param leaves out the password and the host group name and is identical for the
                // failure and the success entries.
                eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " nodename:" + nodename + " arraytype:" + arraytype;
                eventInfoFail.SetMigrationWwnEventData(eventFunc);
                VirtEventHistory.AddEntry(eventInfoFail);
                return status;
            }
            else
            {
                CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                eventFunc.CmdName = "auhgwwn";
                eventFunc.CmdResult = status;
                eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " nodename:" + nodename + " arraytype:" + arraytype;
                eventInfo.SetMigrationWwnEventData(eventFunc);
                VirtEventHistory.AddEntry(eventInfo);
                VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
            }
            return status;

        }
        /// <summary>
        /// WWNニックネーム変更
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ctl_no">コントローラー番号</param>
        /// <param name="port_no">ポート番号</param>
        /// <param name="WWN">WWN</param>
        /// <param name="gno">ホストグループ番号</param>
        /// <param name="newnickname">変更後ニックネーム</param>
        /// <param name="pass">パスワード</param>
        /// <param name="nodename">ノード名</param>
        /// <param name="arraytype">アレイの型番</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult ChangeWWNNickName(string unitname, string ctl_no, string port_no, string WWN, string gno, string newnickname, string pass, string nodename, string arraytype, out string ErrMsg)
        {

            ErrMsg = "";
            try
            {
                VirtLog.SrvTrace(LogLevel.Info, "call ChangeWWNNickName({0})", unitname);
                VirtResult status = VirtResult.SUCCESS;

                //auhgwwn /a /tdy (/ch)
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // Setup mirrors AddWWN and DeleateWWN, so the rename command sees the same
                // registered WWPN and WWNN lists and the same 9500V flag derivation.
                sAdapter.StorageType = arraytype;
                sAdapter.ListMigWWPN = ListMigWWPN;
                sAdapter.ListMigWWNN = ListMigWWNN;
                string StdOut = "";
                // The new nickname is passed straight to the adapter; this method makes no length
                // or character check on it, so any rules on nicknames are enforced by the adapter
                // or the command.
                status = sAdapter.ChangeWWNNickName(unitname, ctl_no, port_no, WWN, gno, newnickname, pass, nodename, GetIs9500V(arraytype), out StdOut, out ErrMsg);

                if (status != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "ChangeWWNNickName failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " newnickname:" + newnickname + " nodename:" + nodename + " arraytype:" + arraytype + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    // newnickname is part of Param so the history shows the name that was
                    // requested, whether or not the change succeeded.
                    eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " newnickname:" + newnickname + " nodename:" + nodename + " arraytype:" + arraytype;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auhgwwn";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname + " ctl_no:" + ctl_no + " port_no:" + port_no + " WWN:" + WWN + " gno:" + gno + " newnickname:" + newnickname + " nodename:" + nodename + " arraytype:" + arraytype;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                }
                return status;

            }
            catch (Exception ex)
            {
                // Exceptions become EXCEPTION with no history entry, since entries are written
                // only after ChangeWWNNickName has returned.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// ストレージ情報のバックアップファイルを生成する
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="arraytype">アレイの型番</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult DoBackupStorageInfo(string unitname, string arraytype, string fileheader, DateTime StartTime, out string ErrMsg)
        {
            ErrMsg = "";
            try
            {
                string strOutputFile = "";
                string ExportFileExtension = STR_EXPORT_FILEEXTENSION;
                // The folder limit comes from the initial-value settings with 5 as the default;
                // zero or a negative value falls back to the minimum field.
                long ExportFolderNum = VirtInitialValue.GetIntInitialValue("Export StoNavi Folder Num", 5);
                if (ExportFolderNum <= 0)
                {
                    //上限値の初期値が取得できない場合は最低値とする
                    ExportFolderNum = this.INT_MIN_EXPORT_FOLDERNUM;
                }

                VirtLog.SrvTrace(LogLevel.Info, "call BackupStorageInfo({0})", unitname);

                // The parent data folder is created first so that GetDirectories below never runs
                // on a missing path.
                string dataFolderPath = System.IO.Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH);
                if (!System.IO.Directory.Exists(dataFolderPath))
                {
                    //フォルダがなかったら新規作成
                    System.IO.Directory.CreateDirectory(dataFolderPath);
                }

                // The folder name comes from StartTime rather than the current time, so every unit
                // backed up with the same StartTime is written into the same folder.
                string datetime = StartTime.ToString(STR_EXPORT_TIMEFORMAT);
                // STR_EXPORT_PATH begins with "\..\", so the data folder sits beside the
                // executable's folder, not inside it; GetFullPath resolves the "..".
                string folderPath = System.IO.Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH + @"\" + STR_EXPORT_FOLDERNAME + datetime + @"\");
                // This run's folder is created before the existing folders are listed, so it is
                // included in dataFolderList and in the count checked against the limit.
                if (!System.IO.Directory.Exists(folderPath))
                {
                    //フォルダがなかったら新規作成
                    System.IO.Directory.CreateDirectory(folderPath);
                }

                List<string> dataFolderList = new List<string>();
                // Only folders whose names start with STR_EXPORT_FOLDERNAME are counted; other
                // folders in the data folder do not affect the limit and are never deleted.
                foreach (string data in System.IO.Directory.GetDirectories(dataFolderPath, STR_EXPORT_FOLDERNAME + "*"))
                {
                    dataFolderList.Add(data);
                }
                // Folder names end in a yyyyMMddHHmmss stamp of equal length, so sorting by name
                // puts the oldest folder first.
                dataFolderList.Sort((string x, string y) => { return x.CompareTo(y); });

                // The output file is named from the trimmed unit name and the header, for example
                // "ARRAY1_cfg.txt" for unit "ARRAY1 " and header "cfg".
                string outputFileName = unitname.Trim() + "_" + fileheader + ExportFileExtension;
                // folderPath ends with a separator because of the trailing backslash passed to
                // GetFullPath, so the file name is appended directly without adding one.
                string outputFilePath = folderPath + outputFileName;

                // Worked example: with a limit of 5 and six matching folders including the one
                // just created, Count 6 is at least 6, so the oldest is deleted and five remain.
                try
                {
                    //指定数以上の場合、一番古いフォルダを削除
                    if (dataFolderList.Count >= (ExportFolderNum + 1))
                    {
                        // Only one folder, the first after sorting, is removed per call, so a
                        // count more than one over the limit shrinks by one each run.
                        System.IO.Directory.Delete(dataFolderList[0], true);
                    }
                }
                catch (System.Exception de)
                {
                    // dataFolderList[0] is used in the messages below; this catch is entered only
                    // when the delete ran, which needs at least two folders, so the index exists.
                    VirtLog.ExceptionTrace(de, "");
                    string ErrMsgDetail = de.Message;
                    VirtLog.SrvTrace(LogLevel.Error, " Failed in removing a folder in which Storage configurations are saved. Folder:{0} details:{1}", dataFolderList[0], ErrMsgDetail.ToString());
                    strOutputFile = "";
                    // Deletion failure stops the backup with FILE_SAVE_ERROR before any command
                    // runs; the folder for this run has already been created by then.
                    ErrMsg = "Failed in removing a folder in which Storage configurations are saved.\r\nCheck the folder.\r\nFolder:" + dataFolderList[0] + "\r\n  detail:   Msg=" + ErrMsgDetail.ToString();
                    return VirtResult.FILE_SAVE_ERROR;
                }

                VirtResult result = VirtResult.SUCCESS;
                // A new adapter is built only after the folder work succeeds, using the timeout
                // current at this moment.
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                ErrMsg = "";
                strOutputFile = "";
                // The adapter reports the file it actually wrote through strOutputFile; the
                // history entry below records the requested path instead.
                result = sAdapter.DoBackUpStorageInfo(unitname, GetIs9500V(arraytype), outputFilePath, out strOutputFile, out ErrMsg);
                // The backup command is recorded under the name auconstitute, with the unit name,
                // the array type and the requested output path in Param.
                if (result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "DoBackupStorageInfo failed. Array unitname:" + unitname + " Status:" + result + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auconstitute";
                    eventFunc.CmdResult = result;
                    eventFunc.Param = "unitname:" + unitname + " arraytype:" + arraytype + " strOutputFile:" + outputFilePath;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return result;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auconstitute";
                    eventFunc.CmdResult = result;
                    eventFunc.Param = "unitname:" + unitname + " arraytype:" + arraytype + " strOutputFile:" + outputFilePath;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from folder creation, listing or history end here; folders already
                // created stay on disk, and ErrMsg keeps the last value assigned before the throw.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// auunitadd/aubrauadd
        /// </summary>
        /// <param name="ipaddress">ipアドレス</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult DoAddUnitInfo(string ipaddress, out string ErrMsg, out string StdOut)
        {
            // Both out values start empty and are then overwritten by each adapter call, so the
            // caller sees the output of the last command that ran, not of the first.
            StdOut = "";
            ErrMsg = "";
            try
            {
                VirtResult status = VirtResult.SUCCESS;
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // Controller "0" is tried first, and this overload passes no unit name, so any
                // name in the result comes from the command itself.
                status = sAdapter.UnitAdd("0", ipaddress, out StdOut, out ErrMsg);
                

                // Success is judged from the text on standard output, not from status, so a
                // registration counts as done only when this phrase is found after its first
                // character.
                if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("has been registred") > 0))
                {
                    // The history records the status returned by UnitAdd, even though success was
                    // decided from StdOut alone.
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auunitadd";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = " ctlno:0 ipaddress" + ipaddress;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    return status;

                }

                // Error code DMEA001026 from the controller 0 attempt is the only error that leads
                // to a second attempt, on controller 1; any other error falls through to the later
                // checks.
                if (!string.IsNullOrEmpty(ErrMsg) && ErrMsg.IndexOf("DMEA001026") >= 0)
                {
                    // The second attempt overwrites status, StdOut and ErrMsg, so the output of
                    // the controller 0 attempt is lost to the caller.
                    status = sAdapter.UnitAdd("1", ipaddress, out StdOut, out ErrMsg);

                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("has been registred") > 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitadd";
                        eventFunc.CmdResult = status;
                        eventFunc.Param = " ctlno:1 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    // If controller 1 also does not report a registration, the method returns here
                    // and never reaches the name conflict handling below, even if StdOut now
                    // contains that phrase.
                    ErrTrace(VirtLog._FncLine(), "DoAddUnitInfo failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc1 = new CMigrationWwnEventData();
                    eventFunc1.CmdName = "auunitadd";
                    eventFunc1.CmdResult = status;
                    eventFunc1.Param = " ctlno:1 ipaddress" + ipaddress;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc1);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;

                }

                // When the address is already registered under another name, the existing entry is
                // updated rather than added again; controller 0 is tried first, then controller 1.
                if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Specify another name.") > 0))
                {
                    string UnitName = "";
                    int start = 0;
                    int end = 0;
                    // The marker "registered as " is 14 characters long, so adding 14 moves start
                    // to the first character of the unit name that follows it.
                    start = StdOut.IndexOf("registered as ") + 14;
                    // When "registered as " is missing, IndexOf gives -1 and start becomes 13, so
                    // the cut depends on end. If end comes before start, Substring throws and the
                    // method returns EXCEPTION.
                    end = StdOut.IndexOf(", but the name is already registered.");
                    // The name is cut only when both markers give positive positions; otherwise
                    // UnitName stays empty and that empty name is what the following UnitChg calls
                    // receive.
                    if ((start > 0) && (end > 0))
                    {
                        // The name is the text between the two markers with trailing spaces
                        // removed, for example "registered as ABC , but the name..." gives "ABC".
                        UnitName = StdOut.Substring(start, end - start).TrimEnd();
                    }

                    // UnitChg receives the name parsed above, controller "0" and the same address;
                    // StdOut and ErrMsg from UnitAdd are overwritten here.
                    status = sAdapter.UnitChg(UnitName, "0", ipaddress, out StdOut, out ErrMsg);
                    // Here the phrase may appear at any position including the start, unlike the
                    // registration check above, which needs it after the first character.
                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Unit information is updated.") >= 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitchg";
                        eventFunc.CmdResult = status;
                        eventFunc.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    // Reached only when controller 0 did not report an update; StdOut and ErrMsg
                    // are overwritten by this second call.
                    status = sAdapter.UnitChg(UnitName, "1", ipaddress, out StdOut, out ErrMsg);
                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Unit information is updated.") >= 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitchg";
                        eventFunc.CmdResult = status;
                        eventFunc.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    // When both UnitChg attempts fail, status, StdOut and ErrMsg are those of the
                    // controller 1 call, and those are what the caller receives.
                    ErrTrace(VirtLog._FncLine(), "DoChangeUnitInfo failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail1 = new CVirtEventHistoryWwn();
                    eventInfoFail1.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc1 = new CMigrationWwnEventData();
                    eventFunc1.CmdName = "auunitchg";
                    eventFunc1.CmdResult = status;
                    eventFunc1.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                    eventInfoFail1.SetMigrationWwnEventData(eventFunc1);
                    VirtEventHistory.AddEntry(eventInfoFail1);
                    return status;
                }
                // Reached when none of the recognised phrases or codes appear; status from the
                // first UnitAdd is returned as is and no history entry is written.
                VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                return status;
            }
            catch (Exception ex)
            {
                // Exceptions, such as one from Substring when the markers are out of order, end
                // here as EXCEPTION without a history entry.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }

        }

        /// <summary>
        /// auunitadd/aubrauadd
        /// </summary>
        /// <param name="UnitName">ストレージ名</param>
        /// <param name="ipaddress">ipアドレス</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns></returns>
        public VirtResult DoAddUnitInfoUnitName(string ipaddress, string UnitName, out string ErrMsg, out string StdOut)
        {
            // Out values are handled as in DoAddUnitInfo: each adapter call overwrites them, so
            // the caller sees the last command's output.
            StdOut = "";
            ErrMsg = "";
            try
            {
                VirtResult status = VirtResult.SUCCESS;
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // Same sequence as DoAddUnitInfo, except the caller's unit name is passed to
                // UnitAdd and reused for UnitChg instead of being cut out of the command output.
                status = sAdapter.UnitAdd("0", ipaddress, UnitName, out StdOut, out ErrMsg);


                // Registration success is again decided only from StdOut, with the phrase required
                // after the first character.
                if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("has been registred") > 0))
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auunitadd";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = " ctlno:0 ipaddress" + ipaddress;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    return status;

                }

                if (!string.IsNullOrEmpty(ErrMsg) && ErrMsg.IndexOf("DMEA001026") >= 0)
                {
                    // The retry on controller 1 passes the same UnitName, so both attempts request
                    // the same name.
                    status = sAdapter.UnitAdd("1", ipaddress, UnitName, out StdOut, out ErrMsg);

                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("has been registred") > 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitadd";
                        eventFunc.CmdResult = status;
                        // Param leaves out UnitName for the auunitadd entries, so the history
                        // shows only the controller and the address for a registration.
                        eventFunc.Param = " ctlno:1 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    ErrTrace(VirtLog._FncLine(), "DoAddUnitInfo failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc1 = new CMigrationWwnEventData();
                    eventFunc1.CmdName = "auunitadd";
                    eventFunc1.CmdResult = status;
                    eventFunc1.Param = " ctlno:1 ipaddress" + ipaddress;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc1);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;

                }

                // The caller's UnitName is used as given; nothing is parsed from StdOut in this
                // variant.
                if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Specify another name.") > 0))
                {
                    // UnitName is used as given by the caller; an empty or null name is passed
                    // through to UnitChg unchanged.
                    status = sAdapter.UnitChg(UnitName, "0", ipaddress, out StdOut, out ErrMsg);
                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Unit information is updated.") >= 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitchg";
                        eventFunc.CmdResult = status;
                        eventFunc.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    status = sAdapter.UnitChg(UnitName, "1", ipaddress, out StdOut, out ErrMsg);
                    if (!string.IsNullOrEmpty(StdOut) && (StdOut.IndexOf("Unit information is updated.") >= 0))
                    {
                        CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                        eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                        CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                        eventFunc.CmdName = "auunitchg";
                        eventFunc.CmdResult = status;
                        eventFunc.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                        eventInfo.SetMigrationWwnEventData(eventFunc);
                        VirtEventHistory.AddEntry(eventInfo);
                        return status;

                    }

                    // Failure after both UnitChg attempts: status and messages are those of the
                    // controller 1 call.
                    ErrTrace(VirtLog._FncLine(), "DoChangeUnitInfo failed. Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail1 = new CVirtEventHistoryWwn();
                    eventInfoFail1.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc1 = new CMigrationWwnEventData();
                    eventFunc1.CmdName = "auunitchg";
                    eventFunc1.CmdResult = status;
                    eventFunc1.Param = "unitname:" + UnitName + " ctlno:0 ipaddress" + ipaddress;
                    eventInfoFail1.SetMigrationWwnEventData(eventFunc1);
                    VirtEventHistory.AddEntry(eventInfoFail1);
                    return status;
                }
                // Reached when no recognised phrase or code appears; the first UnitAdd status is
                // returned without a history entry.
                VirtLog.SrvTrace(LogLevel.Info, " return Status :SUCCESS");
                return status;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }

        }

        /// <summary>
        /// Deleteボタン押下時
        /// </summary>
        public VirtResult DoDeleteUnitInfo(string UnitName, out string ErrMsg, out string StdOut)
        {
            StdOut = "";
            ErrMsg = "";
            try
            {
                VirtResult status = VirtResult.SUCCESS;
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);

                // Only the adapter result is returned; no history entry is written for a deletion.
                status = sAdapter.UnitDelete(UnitName, out StdOut, out ErrMsg);
                // status is whatever UnitDelete returned; unlike the add methods, StdOut is not
                // inspected and no phrase is searched for.
                return status;

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// ログイン/パスワード保護を行う
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult DoLoginPasswordProtection(string unitname,CStorageSecurity Security, out string ErrMsg, out string StdOut)
        {
            StdOut = "";
            ErrMsg = "";
            try
            {

                VirtResult status = VirtResult.SUCCESS;

                //auloginminiを実行する
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // The user ID and password are taken from Security, so Security must not be null
                // here.
                status = sAdapter.DoLoginPasswordProtection(unitname, Security.UserID, Security.Password, out StdOut, out ErrMsg);

                // A non-SUCCESS status writes an Error entry under the name aulogin; the user ID
                // and password are not written to the trace or to history.
                if (status != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "DoLoginPasswordProtection failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "aulogin";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "aulogin";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, "DoLoginPasswordProtection return Status :SUCCESS");
                }

                return status;
            }
            catch (Exception ex)
            {
                // A null Security throws NullReferenceException when its fields are read, and this
                // catch turns it into EXCEPTION with no history entry.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// ログアウト/パスワード保護解除を行う
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult DoLogoutPasswordProtection(string unitname, CStorageSecurity Security, out string ErrMsg, out string StdOut)
        {
            StdOut = "";
            ErrMsg = "";
            try
            {

                VirtResult status = VirtResult.SUCCESS;

                //aulogoutを実行する
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // Security is not used for logout; only the unit name is passed.
                status = sAdapter.DoLogoutPasswordProtection(unitname, out StdOut, out ErrMsg);


                // Recorded under the name aulogout with only the unit name, in the same way as the
                // login method.
                if (status != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "DoLogoutPasswordProtection failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "aulogout";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "aulogout";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, "DoLogoutPasswordProtection return Status :SUCCESS");
                }

                return status;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// スクリプトアカウントセキュリティを設定
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult DoSetScriptAccount(string unitname, CStorageSecurity Security, out string ErrMsg, out string StdOut)
        {
            StdOut = "";
            ErrMsg = "";
            try
            {

                VirtResult status = VirtResult.SUCCESS;

                //auaccountenvminiを実行する
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // The user ID and password are taken from Security, so Security must not be null
                // here.
                status = sAdapter.DoSetScriptAccount(unitname, Security.UserID, Security.Password, out StdOut, out ErrMsg);


                // History uses the name auaccountenv for both setting and removing a script
                // account, so only the trace text tells the two apart.
                if (status != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "DoSetScriptAccount failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auaccountenv";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auaccountenv";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, "DoSetScriptAccount return Status :SUCCESS");
                }

                return status;
            }
            catch (Exception ex)
            {
                // As with login, a null Security ends here as EXCEPTION before any adapter command
                // runs.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// スクリプトアカウントセキュリティ削除
        /// </summary>
        /// <param name="unitname">ストレージ名</param>
        /// <param name="ErrMsg">出力エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public VirtResult DoRemoveScriptAccount(string unitname, CStorageSecurity Security, out string ErrMsg, out string StdOut)
        {
            StdOut = "";
            ErrMsg = "";
            try
            {

                VirtResult status = VirtResult.SUCCESS;

                //auaccountenvminiを実行する
                SNMAdapter sAdapter = new SNMAdapter(CResource.option.StoNaviTimeOut);
                // Security is not used for removal; only the unit name is passed.
                status = sAdapter.DoRemoveScriptAccount(unitname, out StdOut, out ErrMsg);


                if (status != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "DoRemoveScriptAccount failed. Array unitname:" + unitname + " Status:" + status + " ErrorMassage:" + ErrMsg);
                    CVirtEventHistoryWwn eventInfoFail = new CVirtEventHistoryWwn();
                    eventInfoFail.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Error);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();

                    eventFunc.CmdName = "auaccountenv";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfoFail.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfoFail);
                    return status;
                }
                else
                {
                    CVirtEventHistoryWwn eventInfo = new CVirtEventHistoryWwn();
                    eventInfo.SetCommonData(System.DateTime.Now, FunctionType.Wwn, HistoryLevel.Information);
                    CMigrationWwnEventData eventFunc = new CMigrationWwnEventData();
                    eventFunc.CmdName = "auaccountenv";
                    eventFunc.CmdResult = status;
                    eventFunc.Param = "unitname:" + unitname;
                    eventInfo.SetMigrationWwnEventData(eventFunc);
                    VirtEventHistory.AddEntry(eventInfo);
                    VirtLog.SrvTrace(LogLevel.Info, "DoRemoveScriptAccount return Status :SUCCESS");
                }

                return status;
            }
            catch (Exception ex)
            {
                // The exception trace is tagged with the method name, unlike most other command
                // wrappers here, which pass an empty tag.
                VirtLog.ExceptionTrace(ex, "DoRemoveScriptAccount");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// StoNaviの規定待ち時間を取得
        /// </summary>
        /// <returns>StoNaviの規定待ち時間</returns>
        public int GetStoNaviTimeOut()
        {
            // Reads the shared option object, which is the same value every SNMAdapter in this
            // class is built with.
            return CResource.option.StoNaviTimeOut;
        }

        /// <summary>
        ///　StoNaviの規定待ち時間を変更
        /// </summary>
        /// <param name="value">変更値</param>
        /// <returns></returns>
        public VirtResult SetStoNaviTimeOut(int value)
        {
            // The new timeout is kept in memory even when saving to the option file fails; the
            // result of the save is returned.
            CResource.option.StoNaviTimeOut = value;

            //オプションファイルの保存を行います
            VirtResult result = CResource.option.SaveToFile();
            // A non-SUCCESS result means the timeout changed for this session but was not saved,
            // so it can revert on the next load of the option file.
            return result;

        }

        /// <summary>
        ///　StoNaviのパスを取得
        /// </summary>
        /// <returns>StoNaviのパス</returns>
        public string GetStoNaviPath()
        {
            // Reads the shared option value; no existence check is made here, that is what
            // Check_Stonavi_file_exist is for.
            return CResource.option.StoNaviPath;
        }

        /// <summary>
        /// StoNaviのパスを変更
        /// </summary>
        /// <param name="value">変更値</param>
        /// <returns></returns>
        public VirtResult SetStoNaviPath(string value)
        {
            // The new path is kept in memory even when saving to the option file fails; the result
            // of the save is returned.
            CResource.option.StoNaviPath = value;

            //オプションファイルの保存を行います
            VirtResult result = CResource.option.SaveToFile();
            // No check is made that auunitref.exe exists at the new path; the value is stored even
            // if Check_Stonavi_file_exist would return false for it.
            return result;
        }

        /// <summary>
        /// Error-level service trace used by the failure branches, called before the history entry
        /// is written.
        /// </summary>
        private void ErrTrace(string msg1, string msg2)
        {
            // msg1 is expected to be the location prefix from VirtLog._FncLine and is joined to
            // the message with no separator.
            VirtLog.SrvTrace(LogLevel.Error, msg1 + msg2);
        }

        /// <summary>
        ///StoNavigatorがインストールされているか確認
        /// </summary>
        /// <param name="stonavi_path">引数としてStoNaviPathを指定する。</param>
        /// <returns>引数に指定したフォルダにStoNavigatorがインストールされていればTrue</returns>
        public bool Check_Stonavi_file_exist(string stonavi_path)
        {
            try
            {
                // The check joins stonavi_path and AUUNITREF_EXE, which starts with a backslash,
                // so a folder path without a trailing backslash gives folder\auunitref.exe. Only
                // this one file is tested.
                VirtLog.OpeTrace(LogLevel.Info, "{0}    call Check_Stonavi_file_exist({1})", VirtLog._FncLine(), stonavi_path);
                //StoNaviの標準パスからauunitref.exeを探す
                if (File.Exists(stonavi_path + AUUNITREF_EXE))
                {
                    // A true result is traced to both the operation and the service logs; the
                    // false result is traced only to the operation log.
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return true");
                    VirtLog.SrvTrace(LogLevel.Info, "return true");
                    return true;
                }
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }
            catch (Exception ex)
            {
                // Any exception during the check is treated as not installed.
                VirtLog.ExceptionTrace(ex, "Check_Stonavi_file_exist");
                return false;
            }
        }

        private bool GetIs9500V(string arraytype)
        {
            // The comparison is exact and case sensitive; "9500v" or a padded string gives false.
            if (arraytype == "9500V")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ストレージ個別情報ファイルを削除
        /// </summary>
        /// <param name="Filename">ファイル名。nullの場合、当該資源のデフォルト値を使用する</param>
        /// <returns>処理結果</returns>
        public VirtResult DeleteStorageSecurity(string Filename)
        {
            // result starts as EXCEPTION and is overwritten on each normal exit path, so it is
            // EXCEPTION only when the catch runs.
            VirtResult result = VirtResult.EXCEPTION;

            try
            {
                //------------------------------------------------------------
                // 引数チェック
                //------------------------------------------------------------
                if (string.IsNullOrEmpty(Filename))
                {
                    //nullの場合、デフォルト値を使用
                    Filename = VirtLib.GetFullPathByExeDir(STR_FOLDERNAME_STOREGEINFO_SAVE + "\\" + STR_FILENAME_STOREGEINFO_SAVE);
                }

                //------------------------------------------------------------
                // 各ストレージの個別情報ファイルを削除
                //------------------------------------------------------------
                if (!File.Exists(Filename))
                {
                    // ファイル存在チェック
                    VirtLog.SrvTrace(LogLevel.Warning, "Not found - Storage Security File : Filename={0}", Filename);
                    // A missing file is logged as a Warning and returns NOT_FOUND, not EXCEPTION,
                    // so callers can treat "already deleted" separately.
                    result = VirtResult.NOT_FOUND;
                    return result;
                }

                // File.Delete runs outside objSaveOperationLock, so it does not wait for a save or
                // load in progress on this instance.
                File.Delete(Filename);

                VirtLog.SrvTrace(LogLevel.Info, "Success Delete - Storage Security File : Filename={0}", Filename);
                result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "VirtMigrationRegistWWNFunction::DeleteStorageSecurity()");
                result = VirtResult.EXCEPTION;
            }

            return result;
        }

        /// <summary>
        /// ストレージ個別情報ファイルをxml形式で保存する - １ストレージ１ファイル
        /// </summary>
        /// <param name="lstAll">ストレージ情報一覧</param>
        /// <param name="Filename">ファイル名。nullの場合、当該資源のデフォルト値を使用する</param>
        /// <param name="isEncPass">パスワードを暗号化するか</param>
        /// <returns>処理結果</returns>
        public VirtResult SerializeStorageSecurity(List<CStorageData> lstAll, string Filename, bool isEncPass)
        {
            VirtResult result = VirtResult.EXCEPTION;
            string filedir = "";

            try
            {
                //------------------------------------------------------------
                // 引数チェック
                //------------------------------------------------------------
                if (lstAll == null)
                {
                    // A null list is rejected before any folder is created or file opened, so
                    // nothing on disk changes.
                    VirtLog.SrvTrace(LogLevel.Error, "Invalid Parameter - Storage List = null");
                    result = VirtResult.INVALID_PARAM;
                    return result;
                }

                // An empty string is treated the same as null and replaced by the default file
                // under the AppData folder beside the executable's folder.
                if (string.IsNullOrEmpty(Filename))
                {
                    //nullの場合、デフォルト値を使用
                    Filename = VirtLib.GetFullPathByExeDir(STR_FOLDERNAME_STOREGEINFO_SAVE + "\\" + STR_FILENAME_STOREGEINFO_SAVE);
                }

                //格納ディレクトリを作る
                filedir = Path.GetDirectoryName(Filename);
                // GetDirectoryName gives the folder part of Filename; the folder chain is created
                // when missing, so the first save does not need the folder to exist.
                if (!Directory.Exists(filedir))
                {
                    VirtLog.SrvTrace(LogLevel.Info, "Create Directory - for save Storage Security File : Direcotry={0}", filedir);
                    Directory.CreateDirectory(filedir);
                }

                //------------------------------------------------------------
                // 暗号化の有無で分岐
                //------------------------------------------------------------
                //暗号化モードを使うか
                List<CStorageData> lst = new List<CStorageData>();
                // With isEncPass true, each entry that has Security has both passwords replaced by
                // VirtSecurityTripleDES.Encrypt output before saving; entries without Security are
                // saved as cloned.
                if (isEncPass)
                {
                    //暗号化モード「True」
                    foreach (CStorageData csd in lstAll)
                    {
                        //本当に保存したいパス(暗号化したパスを保存したくいない場合があるので、 クローンでバックアップを取る)
                        CStorageData cBuf = csd.Clone();

                        //Security情報が存在する場合だけ処理を行う
                        if(cBuf.Security != null)
                        {
                            //暗号化されたパスをClone情報にセットする
                            cBuf.Security.MangeModePassword = VirtSecurityTripleDES.Encrypt(cBuf.Security.MangeModePassword);
                            cBuf.Security.Password          = VirtSecurityTripleDES.Encrypt(cBuf.Security.Password);
                        }
                        lst.Add(cBuf);
                    }
                }
                else
                {
                    //暗号化モード「FALSE」
                    lstAll.ForEach(x => lst.Add(x.Clone()));
                }

                //------------------------------------------------------------
                // ファイルへの保存
                //------------------------------------------------------------
                XmlSerializer ser = new XmlSerializer(typeof(List<CStorageData>));
                
                // 排他ブロック START
                lock (objSaveOperationLock)
                {
                    // ファイル
                    using (StreamWriter sw = new StreamWriter(new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS")))
                    {
                        // FileMode.Create truncates any earlier file, so the file holds only this
                        // list as one XML document in Shift_JIS; the using block closes the stream
                        // even if Serialize throws.
                        sw.AutoFlush = true;
                        ser.Serialize(sw, lst);
                        sw.Close();
                    }
                }
                // 排他ブロック END

                VirtLog.SrvTrace(LogLevel.Info, "Success Serialize(XML) - Storage Security File : Filename={0}, bEnc={1}", Filename, isEncPass);
                result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "VirtMigrationRegistWWNFunction::SerializeStorageSecurity()");
                result = VirtResult.EXCEPTION;
            }

            return result;
        }

        /// <summary>
        /// ストレージ個別情報ファイルを読み込んで、引数で渡された情報一覧に詰める
        /// </summary>
        /// <param name="lstAll">ストレージ情報一覧</param>
        /// <param name="Filename">ファイル名。nullの場合、当該資源のデフォルト値を使用する</param>
        /// <param name="isEncPass">パスワードは暗号化されているか</param>
        /// <returns>処理結果</returns>
        public VirtResult DeserializeStorageSecurity(ref List<CStorageData> lstAll, string Filename, bool isEncPass)
        {
            VirtResult result = VirtResult.EXCEPTION;

            try
            {
                //------------------------------------------------------------
                // 引数チェック
                //------------------------------------------------------------
                if (lstAll == null)
                {
                    // lstAll must be non-null because file entries are matched into its existing
                    // items, not added to it.
                    VirtLog.SrvTrace(LogLevel.Error, "Invalid Parameter - Storage List = null");
                    result = VirtResult.INVALID_PARAM;
                    return result;
                }

                //------------------------------------------------------------
                // 個別情報ファイル読込処理
                //------------------------------------------------------------
                List<CStorageData> tmpLstAll = null;
                // The file is loaded and decrypted by DeserializeStorageSecurityListAll; NOT_FOUND
                // and XML errors from it are returned unchanged.
                result = DeserializeStorageSecurityListAll(out tmpLstAll, Filename, isEncPass);
                if (result.isError())
                {
                    return result;
                }

                //------------------------------------------------------------
                // 個別情報ファイルの読み込んだ結果を、引数で渡されたデータ一覧にセットする
                //------------------------------------------------------------
                //アレイ1単位ごとで処理を行います
                int lstSetCount = 0;
                // File entries with no matching UnitName in lstAll are ignored, and items of
                // lstAll with no match keep their current Security unchanged.
                foreach(CStorageData tmpCsd in tmpLstAll)
                {
                    //読み込んだデータから、元データを探す（ユニット名が同じ場合が同じデータ）
                    CStorageData csd = lstAll.Find(x => x.UnitName == tmpCsd.UnitName);
                    // Find returns the first match, so if lstAll holds two items with one
                    // UnitName, only the first receives the loaded Security.
                    if (csd != null)
                    {
                        // The Security object is cloned so later edits to the caller's list do not
                        // change the loaded data.
                        csd.Security = (tmpCsd.Security != null) ? tmpCsd.Security.Clone() : null;
                        // lstSetCount counts the updates; for example three file entries of which
                        // two match give SetCount=2 in the trace.
                        lstSetCount++;
                    }
                }

                VirtLog.SrvTrace(LogLevel.Info, "Success Deserialize(XML) - Storage Security File : Filename={0}, bEnc={1}, SetCount={2}", Filename, isEncPass, lstSetCount);
                // SUCCESS is returned even when nothing matched; callers wanting to know how many
                // items were updated have only the trace.
                result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "VirtMigrationRegistWWNFunction::DeserializeStorageSecurity()");
                result = VirtResult.EXCEPTION;
            }

            return result;
        }

        /// <summary>
        /// ストレージ個別情報ファイルを読み込んで、ストレージ情報一覧を返却する
        /// </summary>
        /// <param name="lstAll">ストレージ情報一覧</param>
        /// <param name="Filename">ファイル名。nullの場合、当該資源のデフォルト値を使用する</param>
        /// <param name="isEncPass">パスワードは暗号化されているか</param>
        /// <returns>処理結果</returns>
        public VirtResult DeserializeStorageSecurityListAll(out List<CStorageData> lstAll, string Filename, bool isEncPass)
        {
            VirtResult result = VirtResult.EXCEPTION;
            // lstAll is null on every early return, so callers must check the result before using
            // it.
            lstAll = null;

            try
            {
                //------------------------------------------------------------
                // 引数チェック
                //------------------------------------------------------------
                if (string.IsNullOrEmpty(Filename))
                {
                    //nullの場合、デフォルト値を使用
                    Filename = VirtLib.GetFullPathByExeDir(STR_FOLDERNAME_STOREGEINFO_SAVE + "\\" + STR_FILENAME_STOREGEINFO_SAVE);
                }

                // A missing file gives NOT_FOUND rather than an empty list.
                if (!File.Exists(Filename))
                {
                    // ファイル存在チェック
                    VirtLog.SrvTrace(LogLevel.Warning, "Not found - Storage Security File : Filename={0}", Filename);
                    result = VirtResult.NOT_FOUND;
                    return result;
                }

                //------------------------------------------------------------
                // ファイル読込処理
                //------------------------------------------------------------
                XmlSerializer ser = new XmlSerializer(typeof(List<CStorageData>));

                // 排他ブロック START
                lock (objSaveOperationLock)
                {
                    // Only InvalidOperationException, which XmlSerializer raises for malformed
                    // content, is mapped to XML_ANALYSIS_ERROR; other I/O exceptions reach the
                    // outer catch as EXCEPTION.
                    try
                    {
                        // ファイル読込
                        using (StreamReader sr = new StreamReader(new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("Shift_JIS")))
                        {
                            // The file is read as Shift_JIS, matching the encoding
                            // SerializeStorageSecurity writes; reading is shared so a concurrent
                            // writer elsewhere is not blocked.
                            lstAll = (List<CStorageData>)ser.Deserialize(sr);
                            sr.Close();
                        }
                    }
                    catch (InvalidOperationException ioe)
                    {
                        VirtLog.ExceptionTrace(ioe, "VirtMigrationRegistWWNFunction::ReadAllStorageInfo() - XmlSerializer::Deserialize() : Filename=" + Filename);
                        result = VirtResult.XML_ANALYSIS_ERROR;
                        return result;
                    }
                }
                // 排他ブロック END

                if (isEncPass)
                {
                    //------------------------------------------------------------
                    // 暗号化モードが ON の場合は、パスワードを複合化する
                    //------------------------------------------------------------
                    foreach (CStorageData csd in lstAll)
                    {
                        //Security情報が存在する場合だけ処理を行う
                        if (csd.Security != null)
                        {
                            // isEncPass must match how the file was written; decryption runs after
                            // the lock is released and applies to both password fields of each
                            // entry with Security.
                            csd.Security.MangeModePassword = VirtSecurityTripleDES.Decrypt(csd.Security.MangeModePassword);
                            csd.Security.Password          = VirtSecurityTripleDES.Decrypt(csd.Security.Password);
                        }
                    }
                }

                VirtLog.SrvTrace(LogLevel.Info, "Success Deserialize(XML) - Storage Security File : Filename={0}, bEnc={1}. ReadCount={2}", Filename, isEncPass, lstAll != null ? lstAll.Count : 0);
                result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                // An exception from decryption ends here; lstAll then still holds the list read
                // from the file, although the result is EXCEPTION.
                VirtLog.ExceptionTrace(e, "VirtMigrationRegistWWNFunction::DeserializeStorageSecurityListAll()");
                result = VirtResult.EXCEPTION;
            }

            return result;
        }


        /// <summary>
        ///　WWN一覧をRefreshする
        /// </summary>
        /// <returns>処理結果</returns>
        public VirtResult RefleshMigrationWWNList()
        {
            VirtViewerFunction viewerFunction = new VirtViewerFunction();
			VirtResult status;
			List<string> listMigWWPN = new List<string>();
            List<string> listMigWWNN = new List<string>(); ;
			
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "FormMigrationRegistWWN::GetMigrationWWNList() Start");
                CResource rsc = CResource.GetInstance;
                // A local rsc is fetched here and hides the field of the same name for the rest of
                // the method.
                status = rsc.GetMigrationWWNList(out listMigWWPN, out listMigWWNN);
                // On error the out lists are discarded and the error status from
                // GetMigrationWWNList is returned as is.
                if (status.isError())
                {
                    VirtLog.OpeTrace(LogLevel.Error, "FormMigrationRegistWWN::GetMigrationWWNList() Failed : rtn={0})", status);
                    return status;
                }
                
                // Both lists are sorted before being stored so the screen shows WWNs in a stable
                // order.
                listMigWWPN.Sort((string x, string y) => { return x.CompareTo(y); });
                listMigWWNN.Sort((string x, string y) => { return x.CompareTo(y); });
               
                // The lists are replaced only after a successful read; on error the previous lists
                // stay in place.
                this.ListMigWWPN = listMigWWPN;
                this.ListMigWWNN = listMigWWNN;
                VirtLog.OpeTrace(LogLevel.Info, "FormMigrationRegistWWN::ListMigWWPN num:" + this.ListMigWWPN.Count);
                VirtLog.OpeTrace(LogLevel.Info, "FormMigrationRegistWWN::ListMigWWNN num:" + this.ListMigWWNN.Count);
                VirtLog.OpeTrace(LogLevel.Info, "FormMigrationRegistWWN::GetMigrationWWNList() Success");
                // The status from GetMigrationWWNList is returned unchanged on the success path;
                // the counts above are read through the getters.
                return status;
            }
            catch (Exception e)
            {
                // An exception before the assignments leaves the stored WWPN and WWNN lists
                // unchanged, so WWN commands keep using the previous lists.
                VirtLog.ExceptionTrace(e, "VirtMigrationRegistWWNFunction::RefleshMigrationWWNList()");
                return VirtResult.EXCEPTION;
            }
        }

    }
}
