/*
 * Holds the command texts of an HVM shell interface as string constants, the login prompt strings,
 * lock-guarded protocol and login settings, and the code that runs a command and reads its output.
 * ExecuteHvmSh is the entry point: its shorter overloads fill in defaults and call the
 * six-argument form. That form calls _ExecuteHvmSh, and only when the result is NOT_LOGIN and
 * ExecuteLogin is on does it call OprLogin with the stored credentials and run the command once
 * more. The helpers read "Return: 0x…" and "Msg:" lines to build an ErrInfo, which CreateErrorMsg
 * turns into text and isBusy checks, while the isSuccess overloads inspect standard output.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// HVMインタフェース クラス
    /// </summary>
    public partial class HVMAdapter
    {
        #region HVM command

        #region GET
        /// <summary>
        /// LPARコンフィグレーション情報取得
        /// </summary>
        const string Cmd_GetAllConfig = "get ConfigAll VNavi";
        /// <summary>
        /// LPARステータス取得
        /// </summary>
        const string Cmd_LparStatus = "get LparStatus";
        /// <summary>
        /// LPAR名取得
        /// </summary>
        const string Cmd_LparName = "get LPARName lpar=";

        /// <summary>
        /// HVM基本情報取得
        /// </summary>
        const string Cmd_GetHvmStatus = "get HvmStatus";
        /// <summary>
        /// MEMORY割当情報取得
        /// </summary>
        const string Cmd_GetSystemMemAlloc = "get SystemMemAlloc";
        /// <summary>
        /// HVM時刻情報取得
        /// </summary>
        const string Cmd_GetLparTime = "get LparTime";
        /// <summary>
        ///  log取得
        /// </summary>
        const string Cmd_GetHvmSysLogs = "get HvmSystemLogs type=";
        /// <summary>
        /// HVMオプション情報取得
        /// </summary>
        const string Cmd_GetHvmOptions = "get HvmOptions";
        /// <summary>
        ///  PCIデバイスマッピング取得
        /// </summary>
        const string Cmd_PciDeviceMapping = "get PciDeviceMapping lpar= opt=";
        /// <summary>
        /// HVMダンプデータ取得
        /// </summary>
        const string Cmd_GetHvmDumData = "get HvmDumpData filename= offset=";
        /// <summary>
        /// HVMダンプデータ取得圧縮
        /// </summary>
        const string Cmd_GetHvmDumDataCompress = "get HvmDumpDataCompress filename=";

        /// <summary>
        /// 仮想NIC MAC情報取得
        /// </summary>
        const string Cmd_GetLparVNicMac = "get LPARVNICMac lpar=all";
        /// <summary>
        /// HVMユーザ情報取得
        /// </summary>
        const string Cmd_GetHvmUserList = "get HvmUserList";
        /// <summary>
        /// HVMパフォーマンスモニタデータ取得(v6.0以降)(分)
        /// </summary>
        const string Cmd_GetHvmPerfMonEnable = "get Versions";
        /// <summary>
        /// This template has an empty filename= slot followed by four bare option words, excpu,
        /// hvm, exio and frmboot, which carry no value of their own; the summary just above it
        /// belongs to the "get Versions" constant.
        /// </summary>
        const string Cmd_GetHvmPerfMon = "get HvmPerfMon filename= excpu hvm exio frmboot";

        /// <summary>
        /// HVM制御統計情報(vramミグレーション情報)取得
        /// </summary>
        const string Cmd_GetHvmCtlStats = "get HvmControlStatistics filename= mgstat";

        /// <summary>
        /// ミグレーション進捗取得
        /// </summary>
        const string Cmd_GetLparMigration = "get LparMigration lpar=";
        /// <summary>
        /// ミグレーションキャンセル
        /// </summary>
        const string Cmd_OprLparMigrationCancel = "opr LparMigrationCancel lpar=";
        /// <summary>
        /// ミグレーション WWN切り替え
        /// </summary>
        const string Cmd_OprLparMigrationWwnSw = "opr WwnSwitch type= lpar=";
        /// <summary>
        /// ミグレーション WWN切り替えタイムアウト設定
        /// </summary>
        const string Cmd_OprLparMigrationWwnSwTimeOut = "set LparMigrationTimeOut lpar= WWNSW_TIME_OUT=";
        /// <summary>
        /// ミグレーションタイムアウト設定
        /// </summary>
        const string Cmd_OprLparMigrationTimeOut = "set LparMigrationTimeOut lpar= MG_TIME_OUT=";
        /// <summary>
        /// ミグレーション HBAサポートチェック設定
        /// </summary>
        const string Cmd_SetMigrationHbaSupportCheck = "set MigrationHbaSupportCheck HBA_SPT_CHK=";
        /// <summary>
        /// ミグレーション HBAログインタイムアウト設定
        /// </summary>
        const string Cmd_SetMigrationHbaLoginTimeOut = "set MigrationHbaLoginTimeOut HBA_LOGIN_TIME_OUT=";
        /// <summary>
        /// ミグレーション HBAオプション設定
        /// </summary>
        const string Cmd_SetMigrationHbaOptions = "set MigrationHbaOptions LOGIN_DELAY= LOGOUT_DELAY= SCSI_CMD_RCOUNT= SCSI_CMD_RINTERVAL=";
        /// <summary>
        /// ミグレーション VRAMオプション設定
        /// </summary>
        const string Cmd_SetMigrationVramOptions = "set MigrationVramOptions VRAM_TRANSFER=";

        /// <summary>
        /// パケットダンプ情報取得
        /// </summary>
        const string Cmd_GetPacketDumpInfo = "get PacketDumpInfo";
        #endregion

        #region SET
        /// <summary>
        /// オートシャットダウン指示
        /// </summary>
        const string Cmd_SetOutoShut = "set OptAutoSd autosd=";
        /// <summary>
        /// LPAR追加設定
        /// </summary>
        const string Cmd_OprLparAddSet = "opr LPARaddAndSet ";
        /// <summary>
        /// LPAR追加
        /// </summary>
        const string Cmd_OprLparAdd = "opr LPARAdd lpar=";
        /// <summary>
        /// 名前設定
        /// </summary>
        const string Cmd_SetLparName = "set LPARName lpar= lparname=";
        /// <summary>
        /// 論理CPU設定(共有)
        /// </summary>
        const string Cmd_SetLparShrPrc = "set LPARShrProc lpar= shrproc=";
        /// <summary>
        /// 論理CPU設定(専有)
        /// </summary>
        const string Cmd_SetLparDedPrc = "set LPARDedProc lpar= dedproc=";
        /// <summary>
        /// LPARタイプ設定
        /// </summary>
        const string Cmd_SetLparSrv = "set LPARSrv lpar= lparsrv=";
        /// <summary>
        /// アドレス空間設定
        /// </summary>
        const string Cmd_SetLparMem = "set LPARMem lpar= lparmem=";
        /// <summary>
        /// 仮想NIC追加設定
        /// </summary>
        const string Cmd_SetLparVnic = "set LPARVNICID lpar= vnicno=";
        /// <summary>
        /// 仮想FC追加設定
        /// </summary>
        const string Cmd_SetLparVfc = "set LPARSFC lpar= slotno= portno= vfcid=";
        /// <summary>
        /// LPAR削除設定
        /// </summary>
        const string Cmd_OprLparRemove = "opr LPARRemove lpar=";

        /// <summary>
        /// コンフィグレーション更新
        /// </summary>
        const string Cmd_OprSaveConfig = "opr SaveConfig";

        /// <summary>
        /// 実行確認
        /// </summary>
        const string Cmd_GetResult = "getResult accept= msg=";

        /// <summary>
        ///  世代数取得
        /// </summary>
        const string Cmd_GetGeneration = "get LPARGeneration lpar=";

        /// <summary>
        /// 仮想CPU数設定
        /// </summary>
        const string Cmd_SetLparVc = "set LPARVC lpar= lparvc=";

        /// <summary>
        /// PCI追加設定
        /// </summary>
        const string Cmd_SetLparPci = "set LPARPCI lpar= pcino= pciassign=";
        /// <summary>
        /// VLAN ID設定
        /// </summary>
        const string Cmd_SetLparVlan = "set LPARVNICVlan lpar= vnicno= vlanmode= vlanid=";

        /// <summary>
        ///  VNIC優先度設定（VF-VNIC）
        /// </summary>
        const string Cmd_SetLparVNicPrm = "set LPARVNICPrm lpar= vnicno= vnicprm=";

        /// <summary>
        /// VNIC帯域制御(SBF_VF_VNIC_BANDWIDTH_CONTROL='Yes'時)(VF-VNIC) 2013/01-08
        /// </summary>
        const string Cmd_SetLparVNicPcp = "set LPARVfVNIC lpar= vnicno= vnicpcp= ";

        /// <summary>
        /// VNIC送信帯域設定(VF-VNIC) 2013/01-08
        /// </summary>
        const string Cmd_SetLparVNicTxRate = "set LPARVfVNIC lpar= vnicno= txrate= ";

        /// <summary>
        /// プロセッサグループ処理要求
        /// </summary>
        const string Cmd_OprLparPrcGrup = "opr ProcGroupLpar group= lpar=";

        /// <summary>
        /// 論理プロセッサ情報変更 論理プロセッサ番号+タイプ
        /// </summary>
        const string Cmd_SetLparLProc1 = "set LPARLProc lpar= lprocno= lproctype=";
        /// <summary>
        /// 論理プロセッサ情報変更 論理プロセッサリスト
        /// </summary>
        const string Cmd_SetLparLProc2 = "set LPARLProc lpar= lproc=";
        /// <summary>
        /// 論理プロセッサスケジューリング情報変換
        /// </summary>
        const string Cmd_OprLparSchd = "opr LPARSchd lpar= lparschd=";

        /// <summary>
        /// ハードウェア論理パーティションID設定
        /// </summary>
        const string Cmd_SetLparId = "set LPARID lpar= lparid=";

        /// <summary>
        /// ハードウェア論理パーティション利用率補正実施フラグ設定
        /// </summary>
        const string Cmd_SetLparAa = "set LPARAA lpar= lparaa=";

        /// <summary>
        /// ハードウェア論理パーティション利用率補正周期設定
        /// </summary>
        const string Cmd_SetLparAc = "set LPARAC lpar= lparac=";

        /// <summary>
        /// ハードウェア論理パーティション優先度設定
        /// </summary>
        const string Cmd_SetLparPc = "set LPARPC lpar= lparpc=";

        /// <summary>
        /// ハードウェア論理パーティションパーセント設定
        /// </summary>
        const string Cmd_SetLparPb = "set LPARPB lpar= lparpb=";

        /// <summary>
        /// 仮想NIC MAC設定
        /// </summary>
        const string Cmd_SetLparVNicMac = "set LPARVNICMac lpar= vnicno= mac=";

        /// <summary>
        /// ハードウェア論理パーティションTIME設定
        /// </summary>
        const string Cmd_SetLparSelTime = "set LPARSelTime lpar= seltime= mode= zone=";

        /// <summary>
        /// ハードウェア論理パーティションRTC差分モード
        /// </summary>
        const string Cmd_SetLparRtcDiff = "set LPARRTCdiff lpar= RTCdiff=";

        /// <summary>
        /// 機能制限情報設定
        /// </summary>
        const string Cmd_SetLparMn = "set LPARMN lpar= lparmn=";

        /// <summary>
        /// GuestNUMA設定
        /// </summary>
        const string Cmd_SetLparGuestNume = "set LPARGuestNUMA lpar= guestnuma=";
        /// <summary>
        /// ノードメモリ設定
        /// </summary>
        const string Cmd_SetLPARNodeMem = "set LPARNodeMem lpar= nodemem=";

        /// <summary>
        /// PACアイドリングモード設定
        /// </summary>
        const string Cmd_SetLparIdlMode = "set LPARIdleMode lpar= idlemode=";

        /// <summary>
        /// LPARアクティベート要求
        /// </summary>
        const string Cmd_OprLparAct = "opr Activate lpar=";

        /// <summary>
        /// LPARディアクティベート要求
        /// </summary>
        const string Cmd_OprLparDeact = "opr Deactivate lpar=";

        /// <summary>
        /// LPARリアクティベート要求
        /// </summary>
        const string Cmd_OprLparReact = "opr Reactivate lpar=";

        /// <summary>
        /// アクティベート抑止状態情報取得
        /// </summary>
        const string Cmd_GetActInhibit = "get ActInhibit lpar=";

        /// <summary>
        /// アクティベート抑止状態情報設定
        /// </summary>
        const string Cmd_SetActInhibit = "set ActInhibit lpar= inhibit=";

        /// <summary>
        /// VFC-ID変更抑止情報取得
        /// </summary>
        const string Cmd_GetVfcidInhibit = "get vfcidChangeInhibit lpar=";

        /// <summary>
        /// VFC-ID変更抑止情報設定
        /// </summary>
        const string Cmd_SetVfcidInhibit = "set vfcidChangeInhibit lpar= inhibit=";

        /// <summary>
        /// 仮想NICの自動生成MAC使用指定設定
        /// </summary>
        const string Cmd_SetAutoVnicMac = "set autoVnicMac lpar= vnicsysno= seedlpar=";

        /// <summary>
        /// 仮想WWN設定
        /// </summary>
        const string Cmd_SetVfcWwn = "set vfcWWN relslot= portno= vfcid= vfcWWN=";

        /// <summary>
        /// LPARブートオーダ情報取得
        /// </summary>
        const string Cmd_GetBootDevice = "get BootDevice lpar= filename=";

        /// <summary>
        /// LPARブートオーダ情報設定
        /// </summary>
        const string Cmd_SetBootOrder = "set BootOrder lpar= filename=";

        /// <summary>
        /// WWPN自動切り替え機能情報取得
        /// </summary>
        const string Cmd_GetFcBootFunction = "get FcBootFunction slot= portno=";

        /// <summary>
        /// WWPN自動切り替え機能情報設定
        /// </summary>
        const string Cmd_SetFcBootFunction = "set FcBootFunction";

        /// <summary>
        /// WWPN自動切り替え機能情報オン/オフ
        /// </summary>
        const string Cmd_OprFcBootFunction = "opr FcBootFunction";

        /// <summary>
        /// LPAR稼働状態取得
        /// </summary>
        const string Cmd_OprLparActCheck = "opr LparActCheck lpar=";

        /// <summary>
        /// ゲストOSコンソール情報取得
        /// </summary>
        const string Cmd_GetLPARConsoleLog = "get LPARConsoleLog lpar=";

        /// <summary>
        /// ゲストOSコンソール情報消去
        /// </summary>
        const string Cmd_OprLPARConsoleLogErase = "opr LPARConsoleLogErase lpar=";

        /// <summary>
        /// フロントパネルダンプ要求
        /// </summary>
        const string Cmd_OprLPARFrontPanelDump = "opr LPARFrontPanelDump lpar=";

        /// <summary>
        /// LPAR時刻強制合わせ込み
        /// </summary>
        const string Cmd_OprLPARTimeAdjust = "opr LPARTimeAdjust lpar= src= zone=";

        /// <summary>
        /// VNIC<->iSCSiイニシエータ情報取得
        /// </summary>
        const string Cmd_GetiSCSIData = "get iSCSIData lpar= filename=";

        /// <summary>
        /// VNIC<->iSCSiイニシエータ情報設定
        /// </summary>
        const string Cmd_SetiSCSIData = "set iSCSIData lpar= filename=";

        /// <summary>
        /// CIN+/LPAR-LAN動作モード設定
        /// </summary>
        const string Cmd_SetVNICDev = "set LPARVNICDev lpar= vnicdev=";

        /// <summary>
        /// PROCグループ追加
        /// </summary>
        const string Cmd_OprPrcGrpAdd = "opr ProcGroupAdd group=";

        /// <summary>
        /// PROCグループ削除
        /// </summary>
        const string Cmd_OprPrcGrpRemove = "opr ProcGroupRemove group=";

        /// <summary>
        /// VIRTAGE-PROCグループ所属PPROC変更
        /// </summary>
        const string Cmd_OprPrcGrpPPrc = "opr ProcGroupPproc group= pprocno=";

        /// <summary>
        /// PROCグループ名称設定
        /// </summary>
        const string Cmd_SetPrcGrpName = "set ProcGroupName group= name=";

        /// <summary>
        /// PREステータス設定
        /// </summary>
        const string Cmd_SetOptPreState = "set OptPreState prestate=";

        /// <summary>
        /// オートシャットダウン指示状態設定
        /// </summary>
        const string Cmd_SetOptAutoSd = "set OptAutoSd autosd=";

        /// <summary>
        /// SVP実行ファイル転送方約モード設定
        /// </summary>
        const string Cmd_SetSystemPCI1 = "set SystemPCI pcino= pcischd=";
        /// <summary>
        ///  SVPファイル名設定
        /// </summary>
        const string Cmd_SetSystemPCI2 = "set SystemPCI filename=";

        /// <summary>
        /// PPROC縮退
        /// </summary>
        const string Cmd_OprSystemPprocDeg = "opr SystemPproc pprocno= pprocstate=";
        /// <summary>
        ///  SVP_SNIC MACアドレス学習フィルターモード変更
        /// </summary>
        const string Cmd_SetSystemSNICFilter = "set SystemSNICFilter segment= portid= snicfilter=";

        /// <summary>
        /// 物理系情報処理要求
        /// </summary>
        const string Cmd_OprSystemConfig = "opr SystemConfig";

        /// <summary>
        /// HVM動作モード設定
        /// </summary>
        const string Cmd_OprHvmOperatingMode = "opr HvmOperatingMode mode=";
        /// <summary>
        /// HVMオプション情報設定
        /// </summary>
        const string Cmd_SetHvmOptions = "set HvmOptions";

        /// <summary>
        /// 時刻割り込み要求
        /// </summary>
        const string Cmd_OprSystemTimeCtrl = "opr SystemTimeCtrl";
        /// <summary>
        /// システム時刻設定
        /// </summary>
        const string Cmd_SetSystemTime = "set SystemTime time= zone=";

        /// <summary>
        /// TCベース変更
        /// </summary>
        const string Cmd_OprTimerCounterBase = "opr TimerCounterBase tcbase=";

        /// <summary>
        /// HVMシャットダウン要求
        /// </summary>
        const string Cmd_OprHvmShutDown = "opr HvmShutDown";
        /// <summary>
        /// HVM再初期化要求
        /// </summary>
        const string Cmd_OprHvmRestart = "opr HvmRestart";
        /// <summary>
        /// オフラインダンプ発行要求
        /// </summary>
        const string Cmd_OprForceRecovery = "opr ForceRecovery";
        /// <summary>
        /// NVRAM消去要求
        /// </summary>
        const string Cmd_OprNVramClr = "opr LparNvramClear lpar=";
        /// <summary>
        /// NVRAMコピー要求
        /// </summary>
        const string Cmd_OprNVramCopy = "opr LparNvramCopy from= to=";
        /// <summary>
        /// HVMダンプ退避要求
        /// </summary>
        const string Cmd_OprHvmDumpToSvp = "opr HvmDumpToSvp";
        /// <summary>
        /// HVMダンプ退避(システム)
        /// </summary>
        const string Cmd_OprHvmDumpToSystem = "opr HvmDumpToSystem";
        /// <summary>
        /// HVMダンプ退避(圧縮ファイル要求)
        /// </summary>
        const string Cmd_OprHvmDumpToSystemCompress = "opr HvmDumpToSystemCompress";

        /// <summary>
        /// LPAR用フロントパネルダンプ
        /// </summary>
        const string Cmd_OprLparDump = "opr LparFrontPanelDump lpar=";

        /// <summary>
        /// HVMセキュリティ設定情報取得
        /// </summary>
        const string Cmd_GetHvmSecureCmmConfig = "get HvmSecureCmmConfig";
        /// <summary>
        /// サーバ証明書取得
        /// </summary>
        const string Cmd_GetHvmServerCertificate = "get HvmServerCertificate filename= install=";

        /// <summary>
        /// セキュリティレベル設定
        /// </summary>
        const string Cmd_OprHvmIfSecureLevel = "opr HvmIfSecureLevel";
        /// <summary>
        /// セキュリティ検証設定
        /// </summary>
        const string Cmd_OprHvmIfSecureVerify = "opr HvmIfSecureVerify";
        /// <summary>
        /// CSR生成要求
        /// </summary>
        const string Cmd_OprHvmCSR = "opr HvmCSR paramfile= File_type= Subject_Country= filename=";
        /// <summary>
        /// サーバ証明書生成要求
        /// </summary>
        const string Cmd_OprHvmServerCertificate = "opr HvmServerCertificate paramfile= Subject_Country=";
        /// <summary>
        /// CA証明書登録要求
        /// </summary>
        const string Cmd_OprHvmCACertificateRegist = "opr HvmCACertificateRegist filename=";
        /// <summary>
        /// クライアント証明書登録要求
        /// </summary>
        const string Cmd_OprHvmClientCertificateRegist = "opr HvmClientCertificateRegist filename= ";
        /// <summary>
        /// クライアント証明書削除要求
        /// </summary>
        const string Cmd_OprHvmClientCertificateRemove = "opr HvmClientCertificateRemove CertificateNo= SN= CN=";
        /// <summary>
        /// HVMセキュリティ設定情報設定
        /// </summary>
        const string Cmd_OprHvmSecureCmmConfigSave = "opr HvmSecureCmmConfigSave";
        /// <summary>
        /// CA証明書登録要求
        /// </summary>
        const string Cmd_OprCACertificateRegist = "opr CACertificateRegist filename= install=";
        /// <summary>
        /// VC接続条件設定
        /// </summary>
        const string Cmd_OprVCConnectType = "opr VCConnectType ConnectType=";

        /// <summary>
        /// SSHホストキー要求
        /// </summary>
        const string Cmd_OprHvmSshHostKey = "opr HvmSshHostKey";

        /// <summary>
        /// HVM へのログイン
        /// </summary>
        const string Cmd_Login = "opr login VNavi -fileuser=";

        /// <summary>
        /// HVM からログアウト
        /// </summary>
        const string Cmd_Logout = "opr logout -fileuser=";

        /// <summary>
        /// HVMユーザ認証方式設定
        /// </summary>
        const string Cmd_OprHvmIfAuthentication = "opr HvmIfAuthentication mode= value=";
        /// <summary>
        /// パスワード有効期限設定
        /// </summary>
        const string Cmd_OprHvmPasswdExpiry = "opr HvmPasswdExpiry PASSWD_EXPIRY=";
        /// <summary>
        /// HVMユーザ追加
        /// </summary>
        const string Cmd_OprHvmUserAdd = "opr HvmUserAdd -user= -passwd= -LoginValidTime=";
        /// <summary>
        /// HVMユーザ削除
        /// </summary>
        const string Cmd_OprHvmUserRemove = "opr HvmUserRemove -user=";
        /// <summary>
        /// HVMユーザパスワード更新
        /// </summary>
        const string Cmd_OprHvmPasswd = "opr HvmPasswd -passwd_new= -user= -passwd=";
        /// <summary>
        /// セッションログイン有効時間設定
        /// </summary>
        const string Cmd_OprHvmShLogionValidTime = "opr HvmShLoginValidTime -user= -LoginValidTime=";

        /// <summary>
        /// パケットダンプ開始要求
        /// </summary>
        const string Cmd_SetPacketDumpStart = "set PacketDumpStart segment= portid= lpar= vnicno= filter=";
        /// <summary>
        /// パケットダンプ停止要求
        /// </summary>
        const string Cmd_SetPacketDumpStop = "set PacketDumpStop fileno=";
        /// <summary>
        /// パケットダンプデータ取得
        /// </summary>
        const string Cmd_GetPacketDumpData = "get PacketDumpData fileno= filename=";
        /// <summary>
        /// パケットダンプデータ取得終了要求
        /// </summary>
        const string Cmd_SetPacketDumpEnd = "set PacketDumpDataEnd fileno=";
        /// <summary>
        /// パケットダンプ削除要求
        /// </summary>
        const string Cmd_SetPacketDumpRemove = "set PacketDumpRemove fileno=";


        #endregion
        #endregion

        /// <summary>
        /// HVM shの標準出力 ログイン時のuser名の入力待ち状態
        /// </summary>
        public const string STR_STDOUT_LOGIN_USERID = "user name:\r\n";
        /// <summary>
        /// HVM shの標準出力 ログイン時のパスワードの入力待ち状態
        /// </summary>
        public const string STR_STDOUT_LOGIN_PASSWD = "password:\r\n";
        /// <summary>
        /// HVM shの標準出力 ログイン時の確認用パスワードの入力待ち状態
        /// </summary>
        public const string STR_STDOUT_LOGIN_PASSWD_AGAIN = "password(again):\r\n";

        /// <summary>
        /// コマンド 稼働状態を確認するリトライ回数
        /// </summary>
        private const int CmdRetryCnt = 3;
        /// <summary>
        /// コマンド 稼働状態を確認するリトライ間隔
        /// </summary>
        private const int CmdRetryWait = 1000;

        // value not set
        private const string NOT_SET = "[NotSet]";

        // Timeout
        private const int ShTimeOut_SetLparPci = 60;    // LPAR PCI割り当て

        /// <summary>
        /// The login loop in ExecuteHvmSh runs i from 0 to this value inclusive, so 0 gives exactly
        /// one login attempt and 2 would give three.
        /// </summary>
        private const int LoginRetryCnt = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="to">コマンドタイムアウト</param>
        /// <param name="SrcIp">コマンド送信元IP</param>
        public HVMAdapter(int to, string SrcIp)
        {
            // The field initializer of 30 runs before this body, so the caller's value replaces it
            // for any adapter built through this constructor.
            this.ShTimeOut = to;
            // ExecuteHvmSh takes its source IP as a separate argument and does not read this field
            // itself.
            this.ShSrcIP = SrcIp;
        }

        object LockObj = new Object();

        /// <summary>
        /// This is a public field read and written without LockPropObj, unlike the properties
        /// below; its comment gives the unit as seconds.
        /// </summary>
        public int ShTimeOut = 30;		//コマンド実行時間 default 30 sec

        /// <summary>
        /// Interrupt flag (不正ログインでのリトライ動作による、画面クロージングを防ぐ為)
        /// </summary>
        public ZalroDex.Common.VirtStopReq StopReq = null;

        /// <summary>
        /// Shコマンド送信のSourceIP(Virtual IP)
        /// </summary>
        public string ShSrcIP = "";

        #region Propaty

        /// <summary>
        /// ログ出力フラグ
        /// </summary>
        public bool MonitorLogEnable = true;

        /// <summary>
        /// 監視性能データログ出力フラグ
        /// </summary>
        public bool MonitorDataEnable = false;

        // lock for property
        private object LockPropObj = new Object();

        // Hvm.sh属性
        private String HvmShMode	= "auto";	// Set mode (auto/force4byte/force8byte)

        /// <summary>
        /// プロトコルモード
        /// </summary>
        public String Protocol 
        {
            get
            {
                // Every property in this region takes the same LockPropObj, so reads and writes of
                // HvmShMode, HvmShVerify and the login fields are serialized against each other.
                lock (LockPropObj)
                {
                    return HvmShMode;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    // Null and empty both become "", so the getter never returns null; any other
                    // string, including one outside auto/force4byte/force8byte, is stored as
                    // given.
                    if (String.IsNullOrEmpty(value))
                        { value = ""; } 

                    HvmShMode = value;
                }
            }
        }

        /// <summary>
        /// The value is held as the text "Yes" or "No", not as a bool, and the Verify property
        /// converts in both directions.
        /// </summary>
        private String HvmShVerify	= "No";     // Set verify (Yes/No)

        /// <summary>
        /// ベリファイモード
        /// </summary>
        public bool Verify 
        {
            get
            {
                lock (LockPropObj)
                {
                    // This is an exact, case-sensitive comparison, so only "Yes" maps to true; the
                    // setter writes only "Yes" or "No" and the initial value is "No".
                    if (HvmShVerify == "Yes")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    // true writes "Yes" and false writes "No", so reading Verify back returns
                    // exactly what was set.
                    if (value)
                    {
                        HvmShVerify = "Yes";
                    }
                    else
                    {
                        HvmShVerify = "No";
                    }
                }
            }
        }

        #region ログイン属性

        /// <summary>
        /// The default of true means ExecuteHvmSh tries an automatic login after NOT_LOGIN unless a
        /// caller switches it off.
        /// </summary>
        private bool _ExecuteLogin = true;
        /// <summary>
        /// The credentials start empty; ExecuteHvmSh passes them through the UserID, Password and
        /// FileUser properties to OprLogin, so unless they are set first the login receives empty
        /// strings.
        /// </summary>
        private String _UserID = "";
        private String _Password = "";
        private String _FileUser = "";

        /// <summary>
        /// ログイン実行 on/off
        /// </summary>
        public bool ExecuteLogin
        {
            // ExecuteHvmSh reads this after a NOT_LOGIN result to decide whether to log in at all.
            get
            {
                lock (LockPropObj)
                {
                    return this._ExecuteLogin;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    this._ExecuteLogin = value;
                }
            }
        }

        /// <summary>
        /// ログインID
        /// </summary>
        public String UserID 
        {
            get
            {
                lock (LockPropObj)
                {
                    return _UserID;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    // As with Protocol, null collapses to "", so OprLogin never receives a null
                    // user ID from this property.
                    if (String.IsNullOrEmpty(value))
                        { value = ""; } 
                    _UserID = value;
                }
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public String Password 
        {
            get
            {
                lock (LockPropObj)
                {
                    return _Password;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    // Null becomes "" here too, so the value handed to OprLogin is always a
                    // string.
                    if (String.IsNullOrEmpty(value))
                        { value = ""; } 
                    _Password = value;
                }
            }
        }

        /// <summary>
        /// ファイルユーザ名
        /// </summary>
        public String FileUser 
        {
            get
            {
                lock (LockPropObj)
                {
                    return _FileUser;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    // Null becomes "", matching UserID and Password, before FileUser is passed to
                    // OprLogin.
                    if (String.IsNullOrEmpty(value))
                        { value = ""; } 
                    _FileUser = value;
                }
            }
        }
        #endregion
        #endregion

        #region ログ出力関数
        /// <summary>
        /// インフォトレース
        /// </summary>
        private void InfoTrace(String msg1, String msg2)
        {
            // msg1 and msg2 are joined with no separator, so any spacing between a location prefix
            // such as VirtLog._FncLine() and the text must be inside one of the strings.
            VirtLog.Trace(LogType.AdpHvm, LogLevel.Info, msg1 + msg2);
        }
        /// <summary>
        /// エラートレース
        /// </summary>
        private void ErrTrace(String msg1, String msg2)
        {
            // This writes to the same AdpHvm log as InfoTrace, differing only in level; WarnTrace
            // below does likewise at Warning level.
            VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, msg1 + msg2);
        }
        /// <summary>
        /// ワーニングトレース
        /// </summary>
        private void WarnTrace(String msg1, String msg2)
        {
            VirtLog.Trace(LogType.AdpHvm, LogLevel.Warning, msg1 + msg2);
        }
        #endregion

        #region 実行結果解析関数
        /// <summary>
        /// HVM コマンド実行結果 エラー詳細文字列取得
        /// </summary>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <returns>エラーコード文字列</returns>
        private static String GetErrorCodeStr(String StdErr)
        {
            // This stays "" when no line carries a Return token, and GetErrorCode then turns that
            // into UInt32.MaxValue.
            String iErrDetail = "";

            // エラー内容解析 
            String[] arrStdErr = StdErr.Replace("\r\n", "\n").Split('\n');
            // Lines were normalized from CRLF to LF before splitting, so both line endings work.
            // The outer loop does not stop at a match, so when several lines hold "Return: 0x" the
            // last one decides the result.
            for (int i = 0; i < arrStdErr.Count(); i++)
            {
                // Only lines with the "Return: 0x" marker are inspected, so a Return label
                // followed by anything else is ignored.
                if (arrStdErr[i].Contains("Return: 0x"))
                {
                    // Splitting is on single spaces: "Return: 0x00001234 Msg: busy" yields
                    // "Return:", "0x00001234", "Msg:", "busy". Two spaces after the colon would
                    // put an empty token after the label.
                    String[] arrErrLine = arrStdErr[i].Split(' ');
                    // At least two tokens are needed for a value to follow the label.
                    if (arrErrLine.Count() >= 2)
                    {
                        for (int j = 0; j < arrErrLine.Count(); j++)
                        {
                            if (arrErrLine[j].Contains("Return:"))
                            {
                                // This guards against "Return:" being the last token, where j + 1
                                // would fall past the end of the array.
                                if (arrErrLine.Count() > j + 1)
                                {
                                    // The raw token after the label, for example "0x00001234", is
                                    // kept; its format is checked only in GetErrorCode.
                                    iErrDetail = arrErrLine[j + 1];
                                    // This leaves only the token loop; the line loop keeps
                                    // scanning, so a later Return line replaces this value.
                                    break;
                                }
                            }
                        } //  for (int j = 0; j < arrErrLine.Count(); j++)
                    }
                }
            } // for (int i = 0; i < arrStdErr.Count(); i++)

            return iErrDetail;
        }

        /// <summary>
        /// HVM コマンド実行結果 エラーコード取得
        /// </summary>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <returns>エラーコード</returns>
        private static UInt32 GetErrorCode(String StdErr)
        {
            // Trim strips surrounding whitespace such as a stray carriage return before the length
            // check.
            String iErrCodeStr = GetErrorCodeStr(StdErr).Trim();

            // エラーコードの検索は標準エラー出力全体を評価
            if (iErrCodeStr.Length != 10) // Return: 0x00001234 
            {
                // A token that is not exactly ten characters ("0x" plus eight hex digits) yields
                // UInt32.MaxValue, the value meaning that no code could be read. The empty string
                // from a missing Return line also lands here, and MaxValue matches neither busy
                // code in isBusy.
                return UInt32.MaxValue;
            }

            // Remove 0x characters
            iErrCodeStr = iErrCodeStr.Substring("0x".Length);
            
            // After dropping the first two characters, the eight digits are parsed as hex:
            // "0x04000400" becomes 0x04000400, that is 67109888. Only the length was checked, so a
            // ten-character token with non-hex digits makes UInt32.Parse throw FormatException to
            // the caller.
            return UInt32.Parse(iErrCodeStr, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// HVM コマンド実行結果 エラーメッセージ取得
        /// </summary>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <returns>エラーメッセージ</returns>
        private static String GetErrorMsg(String StdErr)
        {
            // This stays empty when no line holds both "Return: 0x" and "Msg:".
            String retErrMsg = "";

            // エラー内容解析 
            String[] arrStdErr = StdErr.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < arrStdErr.Count(); i++)
            {
                // Both markers must be on the same line, and this loop stops at the first such
                // line, whereas GetErrorCodeStr keeps the last Return line; with several Return
                // lines, the message and the code can come from different lines.
                if(arrStdErr[i].Contains("Return: 0x") && arrStdErr[i].Contains("Msg:"))
                {
                    // The start index lies just past the first "Msg:". For "Return: 0x00000001
                    // Msg: not found", Substring gives " not found" and Trim gives "not found".
                    int iStart = arrStdErr[i].IndexOf("Msg:") + "Msg:".Length;
                    retErrMsg = arrStdErr[i].Substring(iStart).Trim();
                    break;
                }
            } // for (int i = 0; i < arrStdErr.Count(); i++)
   
            return retErrMsg;
        }

        /// <summary>
        /// HVM コマンド実行結果 エラー情報取得
        /// </summary>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <returns>エラー情報</returns>
        private static ZalroDex.Common.ErrInfo GetErrorInfo(string StdErr)
        {
            // The two parts parse the same text independently: ErrCode is UInt32.MaxValue when no
            // well-formed code exists, while ErrMsg may still be filled, or the other way round.
            ZalroDex.Common.ErrInfo errInfo = new ErrInfo{
                ErrCode = GetErrorCode(StdErr),
                ErrMsg = GetErrorMsg(StdErr)
            };

            return errInfo;

        }

        /// <summary>
        /// エラー内容解析 エラーメッセージ生成
        /// </summary>
        /// <param name="Status">通信結果</param>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <param name="HvmIp">対象HVMアドレス</param>
        /// <returns></returns>
        private static string CreateErrorMsg(VirtResult Status, string StdErr, string HvmIp)
        {
            string sErrMsg = "";

            // Each status picks a heading. TIMEOUT, ERROR_RESPONSE and NOT_LOGIN append the parsed
            // ErrInfo text, while INVALID_DATA and INVALID_PARAM use fixed messages and ignore
            // StdErr.
            if (Status == VirtResult.TIMEOUT)
            {
                // Lines are separated by "\n" only, giving a three-line message made of the
                // heading, Target HVM and Message.
                sErrMsg = "HVM access TimeOut " +
                    "\nTarget HVM : " + HvmIp + "\nMessage    : " + GetErrorInfo(StdErr).ToString();
            }
            else if (Status == VirtResult.ERROR_RESPONSE)
            {
                sErrMsg = "HVM access error " +
                    "\nTarget HVM : " + HvmIp + "\nMessage    : " + GetErrorInfo(StdErr).ToString();
            }
            else if (Status == VirtResult.INVALID_DATA)
            {
                // The reply could not be used, so StdErr is not parsed and a fixed message is used
                // instead.
                sErrMsg = "HVM access error " +
                    "\nTarget HVM : " + HvmIp + "\nMessage    : Invalid Data Received";
            }
            else if (Status == VirtResult.INVALID_PARAM)
            {
                sErrMsg = "HVM access error " +
                    "\nTarget HVM : " + HvmIp + "\nMessage    : Invalid request parameter";
            }
            else if (Status == VirtResult.NOT_LOGIN)
            {
                // NOT_LOGIN shares the "HVM access error" heading with ERROR_RESPONSE, so in the
                // text the two differ only by the parsed message.
                sErrMsg = "HVM access error " +
                    "\nTarget HVM : " + HvmIp + "\nMessage    : " + GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Any other status falls here, SUCCESS included, and is labelled Internal error;
                // the raw standard error is quoted unparsed, or "No data" when it is null or
                // empty.
                if (String.IsNullOrEmpty(StdErr))
                {
                    sErrMsg = "Internal error " +
                        "\nTarget HVM : " + HvmIp + "\nMessage    : No data";
                }
                else
                {
                    sErrMsg = "Internal error " +
                        "\nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
                }
            }

            return sErrMsg;
        }

        /// <summary>
        /// 標準出力メッセージが成功を示しているか判定
        /// </summary>
        /// <param name="StdOut">標準出力メッセージ</param>
        /// <returns>true:成功 false:失敗</returns>
        private static bool isSuccess(string StdOut)
        {
            // Contains matches anywhere, so a single "Return: 0x00000000" among other lines is
            // enough for success, and an output without any Return line counts as failure.
            if (StdOut.Contains("Return: 0x00000000"))
            {
                return true;
            }else
            {
                return false;
            }
        }

        /// <summary>
        /// 標準出力メッセージが成功を示しているか判定
        /// </summary>
        /// <param name="StdOut">標準出力メッセージ</param>
        /// <param name="iAccept">受付番号</param>
        /// <returns>判定結果</returns>
        private static VirtResult isSuccess(string StdOut, out int iAccept)
        {
            // iAccept is -1 on every failure path and 0 when the request completed at once.
            iAccept = -1;
            
            // "Completed." is checked first, so output that contains both words counts as finished
            // with accept number 0.
            if (StdOut.Contains("Completed."))
            {
                iAccept = 0;
                return VirtResult.SUCCESS;
            }
            else if(StdOut.Contains("Accepted."))
            {
                // LastIndexOf takes the final "accept=", and the number is everything from there
                // to the end. For "Accepted. accept=12\r\n" the tail is "12\r\n", which
                // int.TryParse accepts because its default style allows trailing whitespace,
                // giving 12. If "accept=" is absent, LastIndexOf gives -1, so idxEnd becomes 6 and
                // the tail starts at index 6.
                int idxEnd = StdOut.LastIndexOf("accept=") + "accept=".Length;
                String wkAccept = StdOut.Substring(idxEnd, StdOut.Length - idxEnd);

                // Any other text after the number makes TryParse fail, and the method falls
                // through to ERROR_RESPONSE.
                if (int.TryParse(wkAccept, out iAccept))
                {
                    return VirtResult.SUCCESS;
                }
            }

            // A failed TryParse sets iAccept to 0, the same value that Completed uses, so it is
            // set back to -1 here before reporting the error.
            iAccept = -1;
            return VirtResult.ERROR_RESPONSE;
            
        }

        /// <summary>
        /// 標準エラーメッセージがビジーを示しているか判定
        /// </summary>
        /// <param name="StdErr">標準エラーメッセージ</param>
        /// <returns>true:ビジー false:ビジーではない</returns>
        private static bool isBusy(string StdErr)
        {
            // Only these two return codes count as busy. The full 32-bit code is compared, so
            // 0x04000401, for example, is not busy.
            UInt32[] ArrErrBusy = {0x04000400, 0x08000000}; //busy = 0x04000400 or 0x08000000

            // エラー解析  
            ZalroDex.Common.ErrInfo errInfo;
            // When StdErr holds no well-formed code, ErrCode is UInt32.MaxValue and the loop finds
            // no match.
            errInfo = GetErrorInfo(StdErr);

            // エラー内容確認  
            for (int i = 0; i < ArrErrBusy.Count(); i++)
            {
                if(errInfo.ErrCode == ArrErrBusy[i])
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region private

        // system
        private string[] SysLogTypes = {"sys","agn","opr"};

        #endregion

        #region public

        /// <summary>
        /// HVM へSSH接続を実施するコマンドを発行 リトライ、ログインも同時に実施
        /// </summary>
        /// <param name="Cmd">コマンド (詳細はHVM取扱説明書を参照)</param>
        /// <returns></returns>
        public VirtResult ExecuteHvmSh(string HvmIp,
            string Cmd, out string StdOut, out string StdErr)
        {
            // This passes an empty source IP and -1 as Timeout, which the six-argument overload
            // hands unchanged to _ExecuteHvmSh.
            return ExecuteHvmSh(HvmIp, Cmd, "", -1, out StdOut, out StdErr);
        }

        /// <summary>
        /// HVM へSSH接続を実施するコマンドを発行 リトライ、ログインも同時に実施
        /// </summary>
        /// <param name="Cmd">コマンド (詳細はHVM取扱説明書を参照)</param>
        /// <returns></returns>
        public VirtResult ExecuteHvmSh(string HvmIp,
            string Cmd, string SrcIp, out string StdOut, out string StdErr)
        {
            // This is the same as the overload above but keeps the caller's source IP; Timeout is
            // still -1.
            return ExecuteHvmSh(HvmIp, Cmd, SrcIp, -1, out StdOut, out StdErr);
        }

        /// <summary>
        /// HVM へSSH接続を実施するコマンドを発行 リトライ、ログインも同時に実施
        /// </summary>
        /// <param name="Cmd">コマンド (詳細はHVM取扱説明書を参照)</param>
        /// <returns></returns>
        public VirtResult ExecuteHvmSh(string HvmIp,
            string Cmd, string SrcIp, int Timeout, out string StdOut, out string StdErr)
        {
            VirtResult result = VirtResult.SUCCESS;
            // Both outputs start empty; every later call overwrites them through its out
            // arguments.
            StdErr = "";
            StdOut = "";

            // With LoginRetryCnt at 0, the login loop below makes exactly one attempt.
            int retryCnt = LoginRetryCnt;

            // The first attempt runs without a login. Any result other than NOT_LOGIN, success or
            // failure, returns at once, so timeouts and error responses never trigger a login.
            result = _ExecuteHvmSh(HvmIp, Cmd, SrcIp, Timeout, null, out StdOut, out StdErr);
            if (result != VirtResult.NOT_LOGIN)
                return result;

            // With automatic login off, the caller gets NOT_LOGIN together with the output of the
            // first attempt.
            if (this.ExecuteLogin == false)
                return result;

            // not login error
            WarnTrace(VirtLog._FncLine(), "Not Login Error : Execute Login");

            // execute login
            for (int i = 0; i <= retryCnt; i++)
            {
                String strStdOut;
                // Credentials are read through the locked properties at this moment, so a change
                // made meanwhile applies to the next call. OprLogin writes StdOut and StdErr, so
                // if every attempt fails the caller sees the login's output, not the first
                // command's.
                result = OprLogin(HvmIp, SrcIp, this.UserID, this.Password, this.FileUser, out strStdOut, out StdOut, out StdErr);
                if (result == VirtResult.SUCCESS)
                {
                    break;
                }
            }
            // A failed login returns its own result, not the earlier NOT_LOGIN.
            if (result != VirtResult.SUCCESS)
                return result;

            // After a successful login the command runs once more, and its result goes straight
            // back to the caller, even a second NOT_LOGIN, with no further login.
            result = _ExecuteHvmSh(HvmIp, Cmd, SrcIp, Timeout, null, out StdOut, out StdErr);

            return result;
        }
        #endregion
    }
}
