/*
 * Moves configuration data between stored records and the data objects the rest of the program
 * works with. Stored external server records are converted out, and BSM entries from an HVM
 * configuration become new external server records. A set of private getters reads per-HVM lists
 * from a DsHvmConfig, sorts them and converts each item. Writes to HVM user remaining values,
 * navigation settings and file user settings share one pattern: take the owner's write lock, call
 * AutoSaveStop, apply the change, optionally WriteFile, call ReadFile when the status is not
 * SUCCESS, then AutoSaveStart and release the lock in a nested finally. Public setters pass
 * SaveReq true, while the "All" variants call the private setters with false and write once at the
 * end, so a batch is written only when every item succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Resource.Data;
using ZalroDex.HvmSecurity.Function;

namespace ZalroDex.Resource
{
    partial class CResource
    {
        // 外部サーバ情報取得
        public VirtResult GetExternelServerList(string SysName, out List<CExternalServerData> list)
        {
            // ret is never reassigned, so this method returns SUCCESS whenever it returns; an
            // empty stored list simply yields an empty output list.
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CExternalServerData>();

            // Each stored external server is converted by ConvFromRsc into a fresh
            // CExternalServerData, keeping the order GetExternalServerList returned.
            List<CRscExtServer> List_Ext = Conf_Server.GetExternalServerList();
            foreach (CRscExtServer Ext in List_Ext)
            {
                CExternalServerData Data = new CExternalServerData();
                Data.ConvFromRsc(Ext);
                list.Add(Data);
            }
            return ret;
        }

        // BSMのサーバ情報作成
        public void AutoDefineBSMServer(CHvmConfigData hvm)
        {
            List<CBsmConfig> BsmConfig = hvm.BsmConfig;

            // The stored server list is fetched once, before the loop over BSM entries, and every
            // BSM entry is checked against that same list.
            List<CRscExtServer> List_Ext = Conf_Server.GetExternalServerList();

            foreach (CBsmConfig Bsm in BsmConfig)
            {
                bool isExist = false;
                foreach (CRscExtServer Ext in List_Ext)
                {
                    // Contains_Ip is tried on every stored server, whatever its ServerType, so any
                    // server already holding the BSM IP suppresses the new record. Example: BSM
                    // entries X and Y where one stored server contains X gives exactly one
                    // SetExternalServer call, for Y.
                    if (Ext.Contains_Ip(Bsm.IP))
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist == false)
                {
                    // A server record and its single port are built together; the port is attached
                    // before the record is handed to SetExternalServer.
                    CRscExtServer BsmRsc = new CRscExtServer();
                    CRscExtServerPort BsmPo = new CRscExtServerPort();

                    // The ID is left empty; fields the BSM entry cannot supply are filled with
                    // "UnKnown", and the login fields are empty strings.
                    BsmRsc.ID = "";
                    BsmRsc.Name = "BSM Server";
                    BsmRsc.IpAddr = Bsm.IP;

                    BsmRsc.HostName = "UnKnown";
                    // The subnet mask is taken from the HVM itself (hvm.Hvm.SubMask), not from the
                    // BSM entry, so it is the same for every BSM record created in this call.
                    BsmRsc.SubMask = hvm.Hvm.SubMask;
                    BsmRsc.OSType = "UnKnown";
                    BsmRsc.ServerType = "BSM";

                    BsmRsc.LoginName = "";
                    BsmRsc.LoginPassword = "";
                    // AutoAdd true marks this record as created here rather than entered by a
                    // user.
                    BsmRsc.AutoAdd = true;

                    BsmPo.ID = "";
                    BsmPo.Name = "";
                    BsmPo.IpAddr = Bsm.IP;
                    // The port is a NIC at the BSM IP with PortNo "0"; PortID2 repeats the IP,
                    // while PortID1, link speed and status stay "UnKnown".
                    BsmPo.PortNo = "0";
                    BsmPo.PortType = "Nic";

                    BsmPo.PortID1 = "UnKnown";
                    BsmPo.PortID2 = Bsm.IP;
                    BsmPo.SubMask = hvm.Hvm.SubMask;
                    BsmPo.LinkSpeed = "UnKnown";
                    BsmPo.PortStatus = "UnKnown";

                    BsmRsc.Port.Add(BsmPo);

                    Conf_Server.SetExternalServer(BsmRsc);
                }
            }
        }

        // BSMのセグメントを作成する
        public void AutoDefineNetSeg(string SysName)
        {
            VirtResult ret = VirtResult.SUCCESS;

            List<CRscLanSegment> list;
            ret = Conf_System.GetLanSegFromSystem(SysName, out list);
            if (ret != VirtResult.SUCCESS)
                return;
        }

        //Res取得
        private VirtResult GetMemAssignList(string HVM_ObjID,
                    out List<CMemAssignData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // The out list is created before validation, so every failure return still hands the
            // caller an empty list, never null.
            list = new List<CMemAssignData>();

            // Each getter in this group follows the same steps: reject an id that is not
            // ObjIdType.HVM with INVALID_PARAM, resolve it to the HVM IP, query DsHvm with that
            // IP, and pass any non-SUCCESS status straight back.
            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscMemAssign> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetMemAssignList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetMemAssignList Status:");
                return ret;
            }

            // Items are sorted by OrgAddress before conversion. OrderBy is stable, so items with
            // equal addresses keep DsHvm's order. Example: OrgAddress 3, 1, 2 comes out as 1, 2,
            // 3, one CMemAssignData each.
            foreach (CRscMemAssign Rsc in ListRsc.OrderBy(r => r.OrgAddress).ToList())
            {
                list.Add(CRscMemAssign.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetVComAssignList(string HVM_ObjID,
                    out List<CVComAssignData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CVComAssignData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscVComAssign> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetVComAssignList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetVComAssignList Status:");
                return ret;
            }

            // Sorted by VComNo ascending; every source item is converted, with no filtering or
            // merging.
            foreach (CRscVComAssign Rsc in ListRsc.OrderBy(r => r.VComNo).ToList())
            {
                list.Add(CRscVComAssign.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetMaxValueList(string HVM_ObjID,
                    out List<CMaxValueData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CMaxValueData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscMaxValue> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetMaxValueList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetMaxValueList Status:");
                return ret;
            }

            // Sorted by Name using the default comparer for its type, then converted one to one
            // into CMaxValueData.
            foreach (CRscMaxValue Rsc in ListRsc.OrderBy(r => r.Name).ToList())
            {
                list.Add(CRscMaxValue.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetAvailableList(string HVM_ObjID,
                    out List<CAvailableListData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CAvailableListData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscHvmAvailableList> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetAvailableList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetMaxValueList Status:");
                return ret;
            }

            // Same shape as the max value getter: sorted by Name, one CAvailableListData per
            // stored item.
            foreach (CRscHvmAvailableList Rsc in ListRsc.OrderBy(r => r.Name).ToList())
            {
                list.Add(CRscHvmAvailableList.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetSecModeList(string HVM_ObjID,
                    out List<CSecureModeData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CSecureModeData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscHvmSecMode> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetSecModeList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetSecModeList:");
                return ret;
            }

            // Sorted by Name; an empty source list gives an empty result with SUCCESS.
            foreach (CRscHvmSecMode Rsc in ListRsc.OrderBy(r => r.Name).ToList())
            {
                list.Add(CRscHvmSecMode.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetCertificateList(string HVM_ObjID,
                    out List<CCertificateData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CCertificateData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscHvmCertificate> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetHvmCertificateList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetHvmCertificateList:");
                return ret;
            }

            // Sorted by No; duplicates in the source stay duplicated in the output, because each
            // item is converted unchanged.
            foreach (CRscHvmCertificate Rsc in ListRsc.OrderBy(r => r.No).ToList())
            {
                list.Add(CRscHvmCertificate.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetSshHostKeyList(string HVM_ObjID,
            out List<CSshHostKeyData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CSshHostKeyData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscHvmSshHostKey> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetHvmSshHostKeyList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetHvmSshHostKeyList:");
                return ret;
            }

            // Sorted by No, one CSshHostKeyData per stored host key entry.
            foreach (CRscHvmSshHostKey Rsc in ListRsc.OrderBy(r => r.No).ToList())
            {
                list.Add(CRscHvmSshHostKey.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //Res取得
        private VirtResult GetHvmUserList(string HVM_ObjID,
                    out List<CHvmUserListData> list, DsHvmConfig DsHvm)
        {
            VirtResult ret = VirtResult.SUCCESS;
            list = new List<CHvmUserListData>();

            if (isValidObjectId(ObjIdType.HVM, HVM_ObjID) == false)
            {
                RscErrTrace("ObjId is Not HVM:" + HVM_ObjID);
                return VirtResult.INVALID_PARAM;
            }

            List<CRscHvmUserList> ListRsc;
            string strIp = GetHvmIpFromObjId(HVM_ObjID);
            ret = DsHvm.GetHvmUserList(strIp, out ListRsc);
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetUserList:");
                return ret;
            }

            // Sorted by No, one CHvmUserListData per stored user entry.
            foreach (CRscHvmUserList Rsc in ListRsc.OrderBy(r => r.No).ToList())
            {
                list.Add(CRscHvmUserList.ConvertData(Rsc));
            }
            return VirtResult.SUCCESS;
        }

        //パスワード有効期限 すべて更新
        public VirtResult SetHvmUserRemain(string HvmIp, string Name, 
                        string Remain, out string ErrMsg)
        {
            // This public entry always saves (SaveReq true) and logs start and finish, with the
            // final status in the finish line.
            RscInfoTrace("Start SetHvmUserRemain IP:" + HvmIp);
            VirtResult ret = SetHvmUserRemain(HvmIp, Name, Remain, 
                                out ErrMsg, true);
            RscInfoTrace("Finish SetHvmUserRemain IP:" + HvmIp + " Status:" + ret);
            return ret;
        }

        //パスワード有効期限 一つ 更新
        private VirtResult SetHvmUserRemain(string HvmIp, string Name, string Remain, 
                    out string ErrMsg, bool SaveReq)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";

            // On lock timeout the method returns before the try, so the finally (and its
            // FreeLock_W) only ever runs for a lock that was actually taken.
            if (Conf_HVM.GetLock_W() == false )
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // AutoSaveStop sits inside the try so that the finally's AutoSaveStart always
                // pairs with it once the lock is held.
                Conf_HVM.AutoSaveStop();

                // 更新
                ret = Conf_HVM.SetUserRemain(HvmIp, Name, Remain);
                // Returning here still runs the finally. ErrMsg is still empty, so the caller
                // receives the generic "failed … Status:" message with this status, and ReadFile
                // is called.
                if (ret != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetHvmUserRemain] Status:" + ret.ToString());
                    return ret;
                }

                // Only the SaveReq true path writes the file here.
                if (SaveReq)
                {
                    // 保存
                    ret = Conf_HVM.WriteFile();
                    // A failed write sets a specific ErrMsg, and the finally then keeps that text
                    // instead of the generic one.
                    if (ret.isError())
                    {
                        RscErrTrace("WriteFile Error:" + ret.ToString());
                        ErrMsg = "Could not save the HvmUserRemain configuration.";
                    }
                }
            }
            catch (System.Threading.ThreadAbortException e)
            {
                // ret becomes ABORTED before rethrowing so the finally takes its ABORTED branch;
                // the exception then propagates and the final return is not reached.
                ret = VirtResult.ABORTED;
                throw e;
            }
            catch (System.OutOfMemoryException e)
            {
                // Out-of-memory and all other exceptions are absorbed into status codes; +=
                // appends the exception text to whatever ErrMsg already holds.
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                // The nested try/finally makes AutoSaveStart and FreeLock_W run even if ReadFile
                // throws.
                try
                {
                    // Both failure branches call ReadFile; only the non-abort branch fills an
                    // empty ErrMsg with the status and writes a trace line.
                    if (ret == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (ret != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg) == true)
                        {
                            ErrMsg = "An attempt to set configuration information failed \n Status:" + ret;
                        }

                        Conf_HVM.ReadFile(); //SetHvmUserRemain
                        RscInfoTrace("ReadFile HVM config");
                    }
                }
                finally
                {
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }	
            }
            return ret;
        }

        //ナビゲーション 取得
        public VirtResult GetNaviSettingAll(string SysName,
            out  List<CNsSecuritySettings> ListSecSetting)
        {
            VirtResult ret = VirtResult.SUCCESS;
            ListSecSetting = new List<CNsSecuritySettings>();

            List<CChassisData> ListAll = null;

            // The Conf_HVM read lock is held across the whole chassis and HVM walk. GetNaviSetting
            // takes the Conf_NaviSetting read lock inside it, so here Conf_HVM is always locked
            // first.
            if (Conf_HVM.GetLock_R() == false) return VirtResult.LOCK_TIMEOUT;
            try
            {
                ret = GetChassisList(SysName, out ListAll);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                // The first failure from GetHvmList or GetNaviSetting returns at once; settings
                // already added stay in ListSecSetting, so callers must check the status, not the
                // list length.
                foreach (CChassisData chassis in ListAll)
                {
                    List<CHvmData> ListHvm;

                    ret = GetHvmList(SysName, chassis.ID, out ListHvm);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }

                    chassis.ListHvm = new List<CHvmData>();
                    foreach (CHvmData Hvm in ListHvm)
                    {
                        CNsSecuritySettings setting;
                        ret = GetNaviSetting(Hvm.HvmIP, out setting);
                        if (ret != VirtResult.SUCCESS)
                        {
                            return ret;
                        }

                        // HvmID is copied from the HVM list entry because GetNaviSetting looks
                        // settings up by IP alone.
                        setting.HvmID = Hvm.HvmID;

                        // 設定ファイルに登録がない場合
                        if (setting.ListUser.Count < 1)
                        {
                            // A default CNsHvmUserData ensures every returned setting has at least
                            // one user entry, even for an HVM with no stored navigation users.
                            setting.ListUser.Add(new CNsHvmUserData());
                        }

                        ListSecSetting.Add(setting);
                    }
                }
            }
            finally
            {
                Conf_HVM.FreeLock_R();
            }
            // With no chassis or no HVMs, ret stays SUCCESS and the list is empty.
            return ret;
        }

        //ナビゲーション 取得
        public VirtResult GetNaviSetting(string HvmIp,
            out CNsSecuritySettings SecSetting)
        {
            // SecSetting is created first, so a lock timeout or failed lookup still hands back a
            // non-null object.
            SecSetting = new CNsSecuritySettings();

            if (Conf_NaviSetting.GetLock_R() == false)
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                CRscNaviSettingList NaviData;
                VirtResult ret = Conf_NaviSetting.GetNaviSetting(HvmIp, out NaviData);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                // The base settings are converted first; then each stored navigation user for the
                // same IP is appended to ListUser in the order GetNaviUser returned them.
                SecSetting = CRscNaviSettingList.ConvertData(NaviData);

                List<CRscNaviUserList> ListUser;
                ret = Conf_NaviSetting.GetNaviUser(HvmIp, out ListUser);

                foreach (CRscNaviUserList user in ListUser)
                {
                    SecSetting.ListUser.Add(CRscNaviUserList.ConvertData(user));
                }
            }
            finally
            {
                Conf_NaviSetting.FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        //ナビゲーション 更新
        public VirtResult SetNaviSettingAll(List<CNsSecuritySettings> ListSecSetting, out string ErrMsg)
        {
	        VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";

            // 1つでも失敗すれば全体失敗、設定ファイルは更新しない
            foreach( CNsSecuritySettings setting in ListSecSetting)
            {
                ret = SetNaviSetting(setting.HvmIP, setting, out ErrMsg, false);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }
            }

            // The write lock is taken again only for the single WriteFile that saves all items;
            // between the per-item calls and this point the lock is free.
            if (Conf_NaviSetting.GetLock_W() == false)
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // SetNaviSetting -> Save OFF

                Conf_NaviSetting.AutoSaveStop();

                // 保存
                ret = Conf_NaviSetting.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Error:" + ret.ToString());
                    ErrMsg = "Could not save the SetNaviSettingAll configuration.";
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    if (ret != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg) == true)
                        {
                            ErrMsg = "An attempt to set configuration information failed \n ret:" + ret;
                        }
                        // ReadFile runs whenever the write did not return SUCCESS, whatever
                        // changes the per-item calls had applied.
                        Conf_NaviSetting.ReadFile(); // SetNaviSettingAll
                    }
                }
                finally
                {
                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }	
            }
            return ret; 
        }

        //ナビゲーション 更新
        public VirtResult SetNaviSetting(string HvmIp, CNsSecuritySettings SecSet, out string ErrMsg)
        {
            RscInfoTrace("Start SetNaviSetting IP:" + HvmIp);
            // Single-item entry: SaveReq true, so the change is written at once, and the call is
            // traced with its status.
            VirtResult ret = SetNaviSetting(HvmIp, SecSet, out ErrMsg, true);
            RscInfoTrace("Finish SetNaviSetting IP:" + HvmIp + " Status:" + ret);
            return ret;
        }

        //ナビゲーション 更新
        private VirtResult SetNaviSetting(string HvmIp, CNsSecuritySettings SecSet, out string ErrMsg, bool SaveReq)
        {
	        VirtResult ret = VirtResult.SUCCESS;
            ErrMsg = "";

            // A busy lock returns LOCK_TIMEOUT with "System is Busy"; nothing has changed at that
            // point, so nothing needs to be re-read.
            if (Conf_NaviSetting.GetLock_W() == false )
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                Conf_NaviSetting.AutoSaveStop();

                // 基本設定 更新
                ret = Conf_NaviSetting.SetNaviSetting(CRscNaviSettingList.ConvertData(HvmIp, SecSet));
                if (ret != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetNaviSetting] Status:" + ret.ToString());
                    return ret;
                }

                // ユーザー登録 更新
                foreach (CNsHvmUserData user in SecSet.ListUser)
                {
                    // Users are stored one at a time; a failure partway returns at once, so
                    // WriteFile is not reached and the finally calls ReadFile.
                    ret = Conf_NaviSetting.SetNaviUser(CRscNaviUserList.ConvertData(HvmIp, user));
                    if (ret != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetNaviUser] Status:" + ret.ToString());
                        return ret;
                    }
                }

                if (SaveReq)
                {
                    // 保存
                    ret = Conf_NaviSetting.WriteFile();
                    if (ret.isError())
                    {
                        RscErrTrace("WriteFile Error:" + ret.ToString());
                        ErrMsg = "Could not save the SetNaviSetting configuration.";
                    }
                }
            }
            catch (System.Threading.ThreadAbortException e)
            {
                ret = VirtResult.ABORTED;
                throw e;
            }
            catch (System.OutOfMemoryException e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    if (ret == VirtResult.ABORTED)
                    {
                        Conf_NaviSetting.ReadFile();
                    }
                    else if (ret != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg) == true)
                        {
                            ErrMsg = "An attempt to set configuration information failed \n Status:" + ret;
                        }
                        Conf_NaviSetting.ReadFile(); // SetNaviSetting
                    }
                }
                finally
                {
                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }	
            }
            return ret; 
        }

        //ナビゲーション 削除
        public VirtResult RemoveNaviSetting(string HvmIp)
        {
            RscInfoTrace("Start RemoveNaviSetting IP:" + HvmIp);
            // Public removal always saves, and logs start and finish with the final status.
            VirtResult ret = RemoveNaviSetting(HvmIp, true);
            RscInfoTrace("Finish RemoveNaviSetting IP:" + HvmIp + " Status:" + ret);
            return ret;
        }

        //ナビゲーション 削除
        private VirtResult RemoveNaviSetting(string HvmIp, bool SaveReq)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // A lock timeout returns without a message, because this overload has no ErrMsg
            // parameter.
            if (Conf_NaviSetting.GetLock_W() == false) return VirtResult.LOCK_TIMEOUT;
            try
            {
                Conf_NaviSetting.AutoSaveStop();
                
                // 削除
                ret = Conf_NaviSetting.RemoveNaviSetting(HvmIp);
                if (ret != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [RemoveNaviSetting] Status:" + ret.ToString());
                    return ret;
                }



                // HVMの情報を削除したら、ユーザー情報も合わせて削除する
                ret = Conf_NaviSetting.RemoveNaviUser(HvmIp);
                if (ret != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [RemoveNaviUser] Status:" + ret.ToString());
                    return ret;
                }

                if (SaveReq)
                {
                    // 保存
                    ret = Conf_NaviSetting.WriteFile();
                    // A failed write is only traced; its status is returned and, when not SUCCESS,
                    // leads to ReadFile in the finally.
                    if (ret.isError())
                    {
                        RscErrTrace("WriteFile Error:" + ret.ToString());
                    }
                }
            }
            catch (System.Threading.ThreadAbortException e)
            {
                ret = VirtResult.ABORTED;
                throw e;
            }
            catch (System.OutOfMemoryException e)
            {
                VirtLog.ExceptionTrace(e);
                ret = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    if (ret == VirtResult.ABORTED)
                    {
                        Conf_NaviSetting.ReadFile();
                    }
                    else if (ret != VirtResult.SUCCESS)
                    {
                        Conf_NaviSetting.ReadFile(); // RemoveNaviSetting
                    }
                }
                finally
                {
                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }
            }
            return ret;
        }

        //ユーザー権限階層 更新
        public VirtResult SetFileUserShAll(string SysName, string FileUser, out string ErrMsg)
        {
            VirtResult ret = VirtResult.SUCCESS;
            List<CChassisData> ListAll = null;
            ErrMsg = "";

            // Walks every HVM of every chassis in SysName under the Conf_HVM read lock and applies
            // FileUser to each by IP through SetFileUserSh with SaveReq false.
            if (Conf_HVM.GetLock_R() == false) return VirtResult.LOCK_TIMEOUT;
            try
            {
                ret = GetChassisList(SysName, out ListAll);
                if (ret != VirtResult.SUCCESS)
                {
                    return ret;
                }

                foreach (CChassisData chassis in ListAll)
                {
                    List<CHvmData> ListHvm;

                    ret = GetHvmList(SysName, chassis.ID, out ListHvm);
                    if (ret != VirtResult.SUCCESS)
                    {
                        return ret;
                    }

                    chassis.ListHvm = new List<CHvmData>();
                    foreach (CHvmData Hvm in ListHvm)
                    {
                        // ユーザー権限階層 更新
                        ret = SetFileUserSh(Hvm.HvmIP, FileUser, out ErrMsg, false);
                        // The first failing HVM ends the walk with that call's status and ErrMsg,
                        // before any write below.
                        if (ret != VirtResult.SUCCESS)
                        {
                            return ret;
                        }
                    }
                }
            }
            finally
            {
                // The Conf_HVM read lock is released before the Conf_NaviSetting write lock is
                // taken, so this method never holds both locks at once.
                Conf_HVM.FreeLock_R();
            }

            if (Conf_NaviSetting.GetLock_W() == false)
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // SetNaviSetting -> Save OFF

                Conf_NaviSetting.AutoSaveStop();

                // 保存
                ret = Conf_NaviSetting.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Error:" + ret.ToString());
                    ErrMsg = "Could not save the SetNaviSettingAll configuration.";
                }

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                ErrMsg += "An attempt to set configuration information failed \n " + e.Message;
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    if (ret != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg) == true)
                        {
                            ErrMsg = "An attempt to set configuration information failed \n ret:" + ret;
                        }
                        Conf_NaviSetting.ReadFile(); //SetFileUserShAll
                    }
                }
                finally
                {
                    // AutoSaveStart and FreeLock_W are in the inner finally so the lock is
                    // released even if ReadFile throws.
                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }	
            }
            return ret; 
        }


    }
}
