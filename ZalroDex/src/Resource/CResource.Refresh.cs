/*
 * Refreshes one HVM's configuration by querying the HVM live and then passing the result to the
 * resource configuration. HvmRefreshNoSave forwards to _HvmRefresh with SaveReq false. _HvmRefresh
 * validates the object id, resolves the IP and the registered HVM and chassis, and opens an
 * HVMAdapter to pull the full config plus facility-dependent sections. It then checks and
 * normalizes the data with CheckHvmReceiveData and hands it to SetHvmConfig and SetHvmshConfig.
 * SaveConfigData skips the adapter entirely and passes an already-built config to SetHvmConfig
 * with saving requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Resource.Data;

namespace ZalroDex.Resource {
    /// <summary>
    /// Resourceクラス
    /// </summary>
    internal partial class CResource {

        /// <summary>
        /// HVM現行情報取得(SaveReq=False)
        /// </summary>
        /// <param name="HVM_ObjID">HVMのオブジェクトID</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="h_out">返却クラス</param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult HvmRefreshNoSave(string HVM_ObjID, out string ErrMsg, out CHvmUpdateInfo h_out, ZalroDex.Common.VirtStopReq StopReq) {
            // The only difference from calling _HvmRefresh directly is the false SaveReq, which is
            // forwarded unchanged to both SetHvmConfig and SetHvmshConfig.
            return _HvmRefresh(HVM_ObjID, out ErrMsg, out h_out, false, StopReq);
        }

        /// <summary>
        /// HVM現行情報取得処理(共通)
        /// </summary>
        /// <param name="HVM_ObjID">HVMのオブジェクトID</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <param name="h_out">返却クラス</param>
        /// <param name="SaveReq">更新したコンフィグデータをHVMOXに反映するか</param>
        /// <param name="StopReq">停止要求取得クラス</param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult _HvmRefresh(string HVM_ObjID, out string ErrMsg, out CHvmUpdateInfo h_out, bool SaveReq, ZalroDex.Common.VirtStopReq StopReq) {
            RscInfoTrace("Start HvmRefresh ID:" + HVM_ObjID);
            // Ret is declared outside the try so the finally block can log whatever status each
            // early return left in it.
            ZalroDex.Common.VirtResult Ret = ZalroDex.Common.VirtResult.SUCCESS;
            // h_out is created empty up front, so every return path, including validation and
            // adapter failures, hands back a non-null object; only a successful SetHvmConfig
            // replaces it with converted data.
            h_out = new CHvmUpdateInfo();

            //HVMの状態取得ステータスの設定 - 異常系は異常で動作継続だった為、成功などが通常
            string GetHvmStaTypeCondition = GetHvmStaType.Err.ToString();

            //全HMに必要なSSH公開鍵を設定するためのListを初期化(ここで作成して、返すだけ)
            List<CHvmShCertificate> certificateLists = new List<CHvmShCertificate>();

            try {

                // Ids that are not HVM object ids are rejected with INVALID_PARAM before any
                // lookup or network access.
                if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false) {

                    ErrMsg = "Target is Not HVM\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Ret = ZalroDex.Common.VirtResult.INVALID_PARAM;
                    return Ret;
                }

                string HvmIP = GetHvmIpFromObjId(HVM_ObjID);
                h_out.HvmIP = HvmIP;

                CRscHvm HvmData = Conf_HVM.GetRscHvmData(HvmIP);
                CRscChassis chassisData = Conf_HVM.GetRscChassisByHVM(HvmIP);

                // Both the HVM record and its chassis must already be registered for this IP; if
                // either is missing, NOT_FOUND is returned and no adapter is created.
                if (HvmData == null || chassisData == null) {
                    ErrMsg = "Target HVM is Not Found\n";
                    RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                    Ret = ZalroDex.Common.VirtResult.NOT_FOUND;
                    return Ret;
                }
                // The registered local connect IP is passed, together with HvmIP, to every adapter
                // query below.
                string LocalIp = HvmData.ConnectLocalIP;

                // 1.Defineコンフィグの取得
                CHvmConfigData hvm;

                // 2.ステータス系情報の取得
                HVMAdapter Hvmif;
                try {
                    // The caller's stop request object is attached to the adapter before any query
                    // is issued.
                    Hvmif = new HVMAdapter(option.HvmShTimeOut, option.HvmShSrcIp);
                    Hvmif.StopReq = StopReq;

                    // The secure settings for this HVM IP are applied before the first query, so
                    // all later calls use them.
                    Hvmif.SetSecureProperties(ZalroDex.Common.VirtLib.GetHvmAdpSecureSettings(HvmIP));

                    //全コンフィグ取得
                    Ret = Hvmif.GetHvmAllConfig(HvmIP, LocalIp, out hvm, out ErrMsg);
                    // GetHvmAllConfig creates hvm. Any result other than SUCCESS aborts the
                    // refresh, leaving h_out empty.
                    if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                        RscErrTrace(ErrMsg);
                        return Ret;
                    }

                    // CheckHvmReceiveData both validates and rewrites fields of hvm. Its result is
                    // tested with isError() rather than against SUCCESS, so which of its statuses
                    // stop the refresh depends on isError.
                    Ret = CheckHvmReceiveData(hvm, out ErrMsg);
                    if (Ret.isError()) {
                        RscErrTrace(ErrMsg);
                        return Ret;
                    }

                    // VNic全コンフィグ取得
                    Ret = Hvmif.GetVNicMacAll(HvmIP, LocalIp, hvm.VNicAllList, out ErrMsg);
                    if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                        RscErrTrace(ErrMsg);
                        return Ret;
                    }

                    //EIFブート属性取得：EIFブート属性が有効の場合のみ
                    if (isFacEnable(hvm.HvmFacMap, FacilityName.EfiBootSetting)) {

                        //EIFブート属性のBootDevの取得処理は「本体装置 or FCコンボカードのFCポート」のみ
                        // 設定があるのは「Qlogic:BIOS BOOT DEVICE」と「Emulex:BOOT BIOS SETTINGS」のみの為、それ以外は通信せずに動作するように処理
                        //本体装置の場合はNULL
                        foreach (CPhyIoDevice ptd in hvm.PhyIoDevice) {
                            // Only devices with IoType "F" whose vendor name does not contain
                            // "Emulex" are queried; all others fall into the empty branch with no
                            // communication. For example, an Emulex port with IoType "F" is
                            // skipped.
                            if (ptd.IoType != "F" ||
                                 ptd.VendorName.Contains("Emulex") == true) {
                            } else {
                                // Results accumulate in hvm.FcBootFunc, and the first failing
                                // device aborts the whole refresh.
                                Ret = Hvmif.GetFcBootFunction(HvmIP, LocalIp, ptd, hvm.FcBootFunc, out ErrMsg);
                                if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                                    RscErrTrace(ErrMsg);
                                    return Ret;
                                }
                            }
                        }
                    }

                    //PCIデバイスマッピング取得
                    if (isFacEnable(hvm.HvmFacMap, FacilityName.PciDeviceMapping)) {

                        // The PCI mapping is fetched only when the facility is enabled and at
                        // least one LPAR has isDefine set; otherwise PciDevMap keeps whatever
                        // GetHvmAllConfig produced.
                        if (hvm.Lpar.Exists(x => x.isDefine == true)) {

                            Ret = Hvmif.GetPciDeviceMapping(HvmIP, LocalIp, hvm.PciDevMap, out ErrMsg);
                            if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                                RscErrTrace(ErrMsg);
                                return Ret;
                            }
                        }
                    }

                    //HVMステータス取得
                    Ret = Hvmif.GetHvmStatus(HvmIP, LocalIp, hvm.HvmSta, out ErrMsg);
                    // A status failure is not fatal: it is logged, the condition is marked Err,
                    // and processing continues. Ret is overwritten by later calls, so this failure
                    // never becomes the returned status.
                    if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                        RscErrTrace(ErrMsg);

                        //正常終了されなかった為、エラーステータスを設定
                        GetHvmStaTypeCondition = GetHvmStaType.Err.ToString();
                    } else {

                        //正常終了されたのでOKステータスを設定
                        GetHvmStaTypeCondition = GetHvmStaType.OK.ToString();
                    }

                    //上記で取得したステータスを設定
                    hvm.Hvm.GetHvmStaCondition = GetHvmStaTypeCondition;

                    // LPARマイグレーション情報取得
                    if (isFacEnable(hvm.HvmFacMap, FacilityName.LparMigrationInfo)) {
                        // Migration info is queried only when the facility is enabled; otherwise
                        // hvm.MigInfo is left as it is.
                        Ret = Hvmif.GetLparMigrationStatus(HvmIP, LocalIp, out hvm.MigInfo, out ErrMsg);
                        if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                            RscErrTrace(ErrMsg);
                            return Ret;
                        }
                    }

                    //SSH通信機能 - 機能としては暗号方式一覧、非セキュア化処理等の定義なので、第3引数でLPAR一覧を返却して、Chassisは直接格納
                    if (isFacEnable(hvm.HvmFacMap, FacilityName.SecureComm)) {

                        // SecModeList and CertificateList go into hvm, while the per-LPAR
                        // certificates go to the local certificateLists. That list stays empty
                        // when the facility is disabled and is later passed to SetHvmshConfig.
                        Ret = Hvmif.GetHvmSecureCmmConfig(HvmIP, LocalIp, out hvm.SecModeList, out hvm.CertificateList, out certificateLists, out ErrMsg);
                        if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                            RscErrTrace(ErrMsg);
                            return Ret;
                        }
                    }

                    //最終接続プロトコル
                    hvm.LastConnectProtocol = Hvmif.Protocol;

                } catch (System.Threading.ThreadAbortException ex) {
                    // A thread abort is rethrown so it is not turned into an EXCEPTION result by
                    // the general handler below.
                    throw ex;
                } catch (Exception ex) {

                    // Any other exception raised during adapter access becomes an EXCEPTION result
                    // with a message naming the target IP.
                    ErrMsg = "Error occurred during HVM access. " +
                                "\nTarget HVM : " + HvmIP +
                                "\nMessage    : " + ex.Message;
                    VirtLog.ExceptionTrace(ex, ErrMsg);
                    Ret = ZalroDex.Common.VirtResult.EXCEPTION;
                    return Ret;
                }

                // 3.コンフィグデータを更新する
                Ret = SetHvmConfig(hvm, out ErrMsg, SaveReq);
                // If the config update fails, the method returns before h_out is converted, so the
                // caller still gets the empty object created at the start.
                if (Ret != ZalroDex.Common.VirtResult.SUCCESS) {
                    return Ret;
                }

                //5.画面に返却するクラスを編集する
                if (Ret == ZalroDex.Common.VirtResult.SUCCESS) {
                    // h_out is built from hvm as updated by SetHvmConfig.
                    h_out = CHvmUpdateInfo.ConvertData(Ret, hvm);
                }

                //6.SSH公開鍵情報を更新する
                Ret = SetHvmshConfig(HvmIP, certificateLists, out ErrMsg, SaveReq);

                // The SSH key update's status becomes the final result, so a failure there is
                // returned even though h_out already holds data from the successful config update.
                return Ret;
            } finally {
                // This runs on every exit, including early returns and exceptions, and logs the
                // last value of Ret.
                RscInfoTrace("Finish HvmRefresh ID:" + HVM_ObjID + " Status:" + Ret);
            }
        }

        /// <summary>
        /// HVM(MicroOS)の取得情報のデータチェック
        /// </summary>
        /// <param name="hvm"></param>
        /// <returns></returns>
        internal ZalroDex.Common.VirtResult CheckHvmReceiveData(CHvmConfigData hvm, out string ErrMsg) {

            //HVMのシリアル番号が"*"の場合は、localhostに繋げた場合に発生するため、IPに置き換える
            // @NOTE:20130207 キーとなる属性の為、未登録で運用されている方の為に対応したが、将来的には無い方が良い。
            if (hvm.Hvm.HVMSerialNo == "*") {
                hvm.Hvm.HVMSerialNo = hvm.Hvm.HvmIP;
            }

            // A missing chassis is replaced with an empty CChassis so the checks below can run;
            // its empty serial then yields MONITOR_ONLY.
            if (hvm.Chassis == null) {
                hvm.Chassis = new CChassis();
            }

            // With no usable chassis serial, MONITOR_ONLY is returned and the blade fields below
            // are not normalized.
            if (string.IsNullOrEmpty(hvm.Chassis.CHA_SN) || hvm.Chassis.CHA_SN == "*") {
                ErrMsg = "Target HVM is Not Support Version. \n";
                RscErrTrace(ErrMsg);

                return VirtResult.MONITOR_ONLY;
            }

            // A zero blade count is derived from the chassis type kind. For example, a type
            // resolving to BS2500 gets 16, BS320 gets 10, and BS1000, BS2000 and BS500 get 8.
            if (hvm.Chassis.MAX_BLADE_CNT == 0) {
                VirtComConst.Chassietype keyType = VirtLib.ChgChassieType(hvm.Chassis.TYPE);

                switch (VirtLib.GetChassieTypeKind(keyType)) {

                    //筐体種類がBS1000の場合
                    case VirtComConst.Chassietype.BS1000:
                        hvm.Chassis.MAX_BLADE_CNT = 8;
                        break;

                    //筐体種類がBS2000の場合
                    case VirtComConst.Chassietype.BS2000:
                        hvm.Chassis.MAX_BLADE_CNT = 8;
                        break;

                    //筐体種類がBS320の場合
                    case VirtComConst.Chassietype.BS320:
                        hvm.Chassis.MAX_BLADE_CNT = 10;
                        break;

                    //筐体種類がBS500の場合
                    case VirtComConst.Chassietype.BS500:
                        hvm.Chassis.MAX_BLADE_CNT = 8;
                        break;
                    //筐体種類がBS2500の場合
                    case VirtComConst.Chassietype.BS2500:
                        hvm.Chassis.MAX_BLADE_CNT = 16;
                        break;

                    //筐体種類がそれ以外の場合
                    default:
                        // An unrecognized chassis kind leaves MAX_BLADE_CNT at 0 and returns
                        // MONITOR_ONLY.
                        RscErrTrace("Invalid Chassis.TYPE:" + hvm.Chassis.TYPE);
                        ErrMsg = "Target HVM is Not Support Version. \n";
                        return VirtResult.MONITOR_ONLY;

                }
            }

            // A missing blade is created, so the blade defaults below always have an object to
            // fill.
            if (hvm.Blade == null) {
                hvm.Blade = new CBlade();
            }
            if (string.IsNullOrEmpty(hvm.Blade.BLADE_SN)) {
                hvm.Blade.BLADE_SN = "*";
            }
            // A missing or "*" blade type falls back to the chassis type.
            if (string.IsNullOrEmpty(hvm.Blade.TYPE) || hvm.Blade.TYPE == "*") {
                hvm.Blade.TYPE = hvm.Chassis.TYPE;
            }
            // Only a negative location is rejected; zero and above pass.
            if (hvm.Blade.LOCATION < 0) {
                RscErrTrace("Invalid Blade.LOCATION:" + hvm.Blade.LOCATION);
                ErrMsg = "Target HVM is Not Support Version. \n";
                return VirtResult.MONITOR_ONLY;
            }

            // ErrMsg is set to an empty string here because, on success, no earlier branch assigns
            // it.
            ErrMsg = "";
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// HVMCDRから受け取ったコンフィグ要求を処理
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="ErrMsg"></param>
        public ZalroDex.Common.VirtResult SaveConfigData(CHvmConfigData hvm, out string ErrMsg, out CHvmUpdateInfo h_out) {

            // Unlike _HvmRefresh, h_out stays null unless the save succeeds.
            h_out = null;
            RscInfoTrace("Start SaveConfigData IP:" + hvm.Hvm.HvmIP);
            // Saving is always requested here, and the data is neither fetched through the adapter
            // nor passed through CheckHvmReceiveData, so hvm is used exactly as received.
            ZalroDex.Common.VirtResult Ret = SetHvmConfig(hvm, out ErrMsg, true);

            if (Ret == ZalroDex.Common.VirtResult.SUCCESS) {
                h_out = CHvmUpdateInfo.ConvertData(Ret, hvm);
            }

            RscInfoTrace("Finish SaveConfigData IP:" + hvm.Hvm.HvmIP + " Status:" + Ret);
            return Ret;
        }
    }
}
