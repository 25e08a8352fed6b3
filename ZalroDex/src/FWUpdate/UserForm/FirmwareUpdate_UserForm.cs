/*
 * Holds shared, mutable state as public fields: three sets of per-blade-kind data (target version,
 * ISO path, range bounds), several HVM ID lists, key and password lists, and detail-page flags.
 * GetSelectionVersion and GetSelectionISOFilePath map a blade type string through
 * VirtLib.GetBleadTypeKind to one field of the matching set and return "-" for any other kind.
 * GetHVMListforXX filters HvmDataList by kind, and the Clear and Add helpers build on it to remove
 * or add HVM IDs and keys for a single kind. VerUpKey and VerUpPassWord are plain records whose
 * ToString joins their fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;


using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.FWUpdate.UserForm
{
    #region データ抜粋リスト
    /// <summary>
    /// Every list field starts as an empty list rather than null, so callers can enumerate it at
    /// once.
    /// </summary>
    public class CFWUpdateData
    {

        public string SysName = "";

        public string FWType = "";
        public bool BS2000DP_Enable = true;
        public bool BS2000MP_Enable = true;
        public bool BS320_Enable = true;
        /// <summary>
        /// These three strings hold the version chosen for each blade kind, and GetSelectionVersion
        /// returns one of them.
        /// </summary>
        public string BS2000DP_Update = "";
        public string BS2000MP_Update = "";
        public string BS320_Update = "";
        public FWUpdate_WizMother OwnerForm;

        public bool BS2000DP_Range = false;
        public bool BS2000MP_Range = false;
        public bool BS320_Range = false;
        public string BS2000DP_from = "";
        public string BS2000DP_to = "";
        public string BS2000MP_from = "";
        public string BS2000MP_to = "";
        public string BS320_from = "";
        public string BS320_to = "";
        /// <summary>
        /// Status starts as NOT_STARTED until callers set it.
        /// </summary>
        public VirtResult Status = VirtResult.NOT_STARTED;
        public string ShowStatus = "";
        public List<string> SelectHVMList = new List<string>();
        public List<string> VerSetHVMList = new List<string>();
        public List<string> VerDelVerHVMList = new List<string>();
        public List<string> VerDelLoginHVMList = new List<string>();
        public List<CHvmData> HvmDataList = new List<CHvmData>();
        public bool SelectHVMDetail = false;
        public bool VerUpKeyDetail = false;
        public bool UserInfoDetail = false;
        public bool UpdateConfirmDetail = false;
        public bool ExecDetail = false;
        public int BeforeMenuNo = -1;
        public List<string> Ver_2000DPHVMList = new List<string>();
        public List<string> Ver_2000MPHVMList = new List<string>();
        public List<string> Ver_320HVMList = new List<string>();
        public CSystemConfigAll configAll = new CSystemConfigAll();
        public string ISOFilePathBS2000DP = "";
        public string ISOFilePathBS2000MP = "";
        public string ISOFilePathBS320 = "";
        public bool SkipVerUpKeyF = false;
        public List<VerUpKey> VerUpKeyList = new List<VerUpKey>();
        public List<VerUpPassWord> PasswordList = new List<VerUpPassWord>();
        public string SelectHVM = "";

        public string GetSelectionVersion(string BladeType)
        {
            String BUpVer = ""; ;
            switch (VirtLib.GetBleadTypeKind(BladeType))
            {
                case VirtComConst.Bladetype.BS2000_DP:
                    BUpVer = this.BS2000DP_Update;
                    break;
                case VirtComConst.Bladetype.BS2000_MP:
                    BUpVer = this.BS2000MP_Update;
                    break;
                case VirtComConst.Bladetype.BS320:
                    BUpVer = this.BS320_Update;
                    break;
                // Any blade type string that maps to none of the three kinds gets "-".
                default:
                    BUpVer = "-";
                    break;
            }

            return BUpVer;
        }

        /// <summary>
        /// Returns the last backslash-separated part of the chosen path, for example "C:\iso\a.iso"
        /// gives "a.iso". A path with no backslash, including "-" for an unknown kind, comes back
        /// whole.
        /// </summary>
        public string GetSelectionISOFile(string BladeType)
        {
            String Ver = "";
            string path = GetSelectionISOFilePath(BladeType);

            string[] list = path.Split('\\');
            Ver = list[list.Length-1];

            return Ver;
        }

        public string GetSelectionISOFilePath(string BladeType)
        {
            String Path;
            switch (VirtLib.GetBleadTypeKind(BladeType))
            {
                case VirtComConst.Bladetype.BS2000_DP:
                    Path = this.ISOFilePathBS2000DP;
                    break;
                case VirtComConst.Bladetype.BS2000_MP:
                    Path = this.ISOFilePathBS2000MP;
                    break;
                case VirtComConst.Bladetype.BS320:
                    Path = this.ISOFilePathBS320;
                    break;
                default:
                    Path = "-";
                    break;
            }

            return Path;
        }

        public void GetHVMListforXX(out List<CHvmData> HVMList, VirtComConst.Bladetype BladeType)
        {
            // A new list is always built, so the out list is never null and never shares storage
            // with HvmDataList; it keeps the order of HvmDataList.
            HVMList = new List<CHvmData>();

            foreach (CHvmData item in HvmDataList)
            {
                if (VirtLib.GetBleadTypeKind(item.BladeType) == BladeType)
                {
                    HVMList.Add(item);
                }
            }
        }

        /// <summary>
        /// outHVM gets the first HVMList item, in list order, whose ID equals any entry of
        /// hvmObjIDList. It stays null when nothing matches or when an exception is logged and
        /// swallowed.
        /// </summary>
        public void GetHVM(List<CHvmData> HVMList, string[] hvmObjIDList, out CHvmData outHVM)
        {
            outHVM = null;
            try
            {
                foreach (CHvmData item in HVMList)
                {
                    foreach (String hvmId in hvmObjIDList)
                    {
                        if (item.ID == hvmId)
                        {
                            outHVM = item;
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
            }
        }
        /// <summary>
        /// 指定のVersionを抽出
        /// </summary>
        public String GetSpecificVersion(CHvmData h, String VerType)
        {
            String Ver = "";
            // The first entry whose non-empty FwName equals VerType decides the result, and an
            // empty Version gives "-". If no entry matches, the result is "".
            foreach (CHvmFwVerData fwVer in h.ListFwVer)
            {
                String name = fwVer.FwName;
                if (!String.IsNullOrEmpty(name) && name == VerType)
                {
                    Ver = String.IsNullOrEmpty(fwVer.Version) ? "-" : fwVer.Version;
                    break;
                }
            }
            return Ver;
        }
        /// <summary>
        /// 145 対象外だった場合
        /// </summary>
        public Boolean VerUpKeyExtract(string hvmid)
        {
            // The match is by substring, so an hvmid of "1" matches an entry "10" and returns
            // false. An empty hvmid returns false whenever the list has any entry.
            foreach(string item in VerDelVerHVMList)
            {
                if(item.Contains(hvmid))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 145 対象外だった場合
        /// </summary>
        public Boolean LoginExtract(string hvmid)
        {
            // Same substring rule as VerUpKeyExtract, applied to VerDelLoginHVMList instead.
            foreach (string item in VerDelLoginHVMList)
            {
                if (item.Contains(hvmid))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// ローカルバージョンの対象有無
        /// </summary>
        public Boolean CheckLocalVersion(string Ver)
        {
            // An empty string gives false; otherwise the result is true only when the first
            // character is '9', so "9.1" gives true and "10.9" gives false.
            if( Ver.Length == 0)
            {
                return false;
            }

            if (Ver.Substring(0,1) == "9")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 詳細ページすべて
        /// </summary>
        /// <param name="bDetail"></param>
        public void AllCheckDetailFlag(bool bDetail)
        {
            // All five detail flags are set to the same value in one call.
            this.SelectHVMDetail = bDetail;
            
            this.VerUpKeyDetail = bDetail;
            this.UserInfoDetail = bDetail;
            this.UpdateConfirmDetail = bDetail;
            this.ExecDetail = bDetail;
        }
        /// <summary>
        /// 145 例外HVM外
        /// </summary>
        public void ClearHVMListforXX(VirtComConst.Bladetype BladeType, List<string> _HvmList)
        {
            // The loops run over this copy so that removing items from _HvmList does not change
            // the list being enumerated.
            List<String> ListHVM = new List<String>(_HvmList);

            List<CHvmData> HVMlist;
            GetHVMListforXX(out HVMlist, BladeType);

            //145 例外HVM外
            foreach (var item in HVMlist)
            {
                foreach (var item2 in ListHVM)
                {
                    if (item.ID == item2)
                    {
                        // Remove drops one occurrence per match, so an ID listed twice in _HvmList
                        // is removed twice.
                        _HvmList.Remove(item2);
                    }
                }
            }
        }
        /// <summary>
        /// 145 例外HVM外
        /// </summary>
        public void AddHVMListforXX(VirtComConst.Bladetype BladeType, List<string> _HvmList)
        {
            List<String> ListHVM = new List<String>(_HvmList);

            List<CHvmData> HVMlist;
            GetHVMListforXX(out HVMlist, BladeType);

            //145 例外HVM外
            foreach (var item in HVMlist)
            {
                // IDs come from VerSetHVMList, not from _HvmList. Nothing checks for IDs already
                // present, so calling this twice adds each matching ID twice.
                foreach (var item2 in this.VerSetHVMList)
                {
                    if (item.ID == item2)
                    {
                        _HvmList.Add(item2);
                    }
                }
            }
        }
        /// <summary>
        /// 145 例外HVM外
        /// </summary>
        public void ClearVerUpKeyListforXX(VirtComConst.Bladetype BladeType, List<VerUpKey> _VerUpKeyList)
        {
            List<CHvmData> HVMlist;
            GetHVMListforXX(out HVMlist, BladeType);

            List<VerUpKey> ListVerUp = new List<VerUpKey>(_VerUpKeyList);
            //145 例外HVM外
            foreach (var VerKey in ListVerUp)
            {
                // IPs are compared after TrimIpZeroExtend is applied to both sides, so two
                // spellings of one address can still match.
                CHvmData res = HVMlist.Find(s => VirtLib.TrimIpZeroExtend(s.HvmIP) == VirtLib.TrimIpZeroExtend(VerKey.HVMIP));

                if (res != null)
                {
                    // Iteration runs over the copy of _VerUpKeyList, while removal happens on this
                    // object's VerUpKeyList field.
                    VerUpKeyList.Remove(VerKey);
                }
            }
        }

    }
    #endregion
    #region （保存用）VfirtualLinks認証キー
    public class VerUpKey
    {
        public String HVMIP;        //BS320
        public String HVMID;        //BS320/2000DPC-5A/2000DPC
        public String Key;          //BS320/2000DPC-5A/2000DPC
        public String BlSelial;     //2000DPC-5A/2000DPC
        public String RevVer;

        public override string ToString()
        {
            string txt = "";
                    // Each field is written as "value:value " with the same value on both sides,
                    // and a null field formats as empty text.
                    txt += String.Format("{0}:{1} ", this.HVMIP, this.HVMIP);
                    txt += String.Format("{0}:{1} ", this.HVMID, this.HVMID);
                    txt += String.Format("{0}:{1} ", this.Key, this.Key);
                    txt += String.Format("{0}:{1} ", this.BlSelial, this.BlSelial);
                    txt += String.Format("{0}:{1} ", this.RevVer, this.RevVer);
                    return txt;
        }
    }
    #endregion

    #region （保存用）PW
    public class VerUpPassWord
    {
        public String HVM_ID;        //BS320
        public String HVM_IP;        //BS320/2000DPC-5A/2000DPC
        public String user;          //BS320/2000DPC-5A/2000DPC
        public String password;     //2000DPC-5A/2000DPC

        public override string ToString()
        {
            string txt = "";
            // Only HVM_ID, user and password are included; HVM_IP does not appear in the text.
            txt += String.Format("{0}:{1} ", this.HVM_ID, this.HVM_ID);
            txt += String.Format("{0}:{1} ", this.user, this.user);
            txt += String.Format("{0}:{1} ", this.password, this.password);
            return txt;
        }
    }
    #endregion
}
