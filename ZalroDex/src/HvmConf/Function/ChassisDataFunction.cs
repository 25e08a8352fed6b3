/*
 * Wraps calls to a CResource object for chassis (SVP) records and their blade records, turning its
 * VirtResult codes into VirtErrInfo values for callers, and defines the two record classes passed
 * through those calls. Each ChassisDataFunction method forwards to rsc and logs any failure. Where
 * a method checks them, it maps LOCK_TIMEOUT, FILE_SAVE_ERROR and NOT_FOUND to specific codes, and
 * anything else to InternalError. Method bodies run inside try blocks, so an exception comes back
 * as InternalError rather than propagating. Lookups by chassis serial number scan the SVP list,
 * and the blade lookup by serial first confirms that the chassis exists. The record classes show a
 * stored "UnKnown" credential as an empty string and copy themselves shallowly.
 */
using System;
using System.Collections.Generic;


using ZalroDex.Common;
using ZalroDex.Common.Sequrity;
using ZalroDex.Resource;

namespace ZalroDex.HvmConf.Function
{
    public class ChassisDataFunction
    {
        /// <summary>
        /// ErrResourceLockTimeOut is returned wherever the resource layer reports LOCK_TIMEOUT.
        /// ErrSaveSettingFile is returned for FILE_SAVE_ERROR in the methods that check that
        /// result.
        /// </summary>
        private const uint ErrResourceLockTimeOut = 0xFFFFF102;
        private const uint ErrSaveSettingFile = 0x10000021;
        /// <summary>
        /// ErrNotFoundSvp is used only by GetSvpData, ErrNotFoundBladeBmcIp only by GetBmcIp, and
        /// ErrNotFoundBlade only by the blade step of GetSvpBladeDataCSN. ErrNotFound covers
        /// NOT_FOUND from the two change methods and a serial number that matches no chassis.
        /// </summary>
        private const uint ErrNotFoundSvp = 0x20040001;
        private const uint ErrNotFoundBladeBmcIp = 0x20040002;
        private const uint ErrNotFound = 0x20040003;
        private const uint ErrNotFoundBlade = 0x20040004;

        /// <summary>
        /// Every method delegates to this CResource object, read once per ChassisDataFunction
        /// instance from CResource.GetInstance when the object is constructed.
        /// </summary>
        CResource rsc = CResource.GetInstance;

        public ChassisDataFunction()
        {
        }

        #region メソッド

        /// <summary>
        /// シャーシ情報,ブレード情報登録
        /// </summary>
        public VirtErrInfo SetChassisInfo(CSvpData c, List<CSvpBladeData> bList)
        {
            VirtErrInfo ret = VirtErrInfo.Success;

            try
            {
                // The chassis and its blade list go down together in one call. NOT_FOUND is not
                // singled out here, so it falls into the InternalError branch.
                VirtResult result = rsc.SetChassisInfo(c, bList);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "SetChassisInfo Err:{0}", result);

                    // Example: a LOCK_TIMEOUT result yields VirtErrInfo(ErrResourceLockTimeOut,
                    // err). Any error other than the two checked ones yields the shared
                    // InternalError value.
                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.FILE_SAVE_ERROR)
                    {
                        ret = new VirtErrInfo(ErrSaveSettingFile, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                // The exception is logged and converted, so the caller only ever receives a
                // VirtErrInfo from this method.
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// シャーシ情報, ブレード情報変更
        /// </summary>
        public VirtErrInfo ChangeSvpInfo(CSvpData svpOld, CSvpData svpNew)
        {
            VirtErrInfo ret = VirtErrInfo.Success;

            try
            {
                // With no old record but a new one, the old side becomes a shallow copy of the new
                // record. The resource layer then receives two records with equal field values
                // instead of a null old record. When both are null, both pass through unchanged.
                if (svpOld == null && svpNew != null)
                {
                    svpOld = svpNew.Clone();
                }

                VirtResult result = rsc.ChangeSvpInfo(svpOld, svpNew);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "ChangeSvpInfo Err:{0}", result);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.FILE_SAVE_ERROR)
                    {
                        ret = new VirtErrInfo(ErrSaveSettingFile, eErrLevel.err);
                    }
                    else if (result == VirtResult.NOT_FOUND)
                    {
                        ret = new VirtErrInfo(ErrNotFound, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// ブレード情報のみ変更
        /// </summary>
        public VirtErrInfo ChangeBldInfoManually(CSvpBladeData blade)
        {
            VirtErrInfo ret = VirtErrInfo.Success;

            try
            {
                // Only the blade record is passed, with no old copy as in ChangeSvpInfo. NOT_FOUND
                // maps to the generic ErrNotFound rather than ErrNotFoundBlade.
                VirtResult result = rsc.ChangeBldInfoManually(blade);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "ChangeSvpInfo Err:{0}", result);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.FILE_SAVE_ERROR)
                    {
                        ret = new VirtErrInfo(ErrSaveSettingFile, eErrLevel.err);
                    }
                    else if (result == VirtResult.NOT_FOUND)
                    {
                        ret = new VirtErrInfo(ErrNotFound, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// シャーシ情報 削除
        /// </summary>
        public VirtErrInfo RemoveChassisInfo(string SvpIp)
        {
            VirtErrInfo ret = VirtErrInfo.Success;

            try
            {
                // Removal is keyed only by the SVP IP string. NOT_FOUND is not distinguished here
                // and ends up as InternalError.
                VirtResult result = rsc.RemoveChassisInfo(SvpIp);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "RemoveChassisInfo Err:{0}", result);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.FILE_SAVE_ERROR)
                    {
                        ret = new VirtErrInfo(ErrSaveSettingFile, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// SVP情報リスト取得
        /// </summary>
        public VirtErrInfo GetSvpList(out List<CSvpData> list)
        {
            VirtErrInfo ret = VirtErrInfo.Success;
            // Preset so that every return path, including the catch, leaves the out parameter
            // assigned.
            list = null;

            try
            {
                // Only LOCK_TIMEOUT gets its own code. On any error, list keeps whatever the
                // resource call put into it, so callers must check the returned value before using
                // list.
                VirtResult result = rsc.GetSvpList(out list);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "GetSvpList Err:{0}", result);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// シャーシ情報取得
        /// </summary>
        public VirtErrInfo GetSvpData(string SvpIp, out CSvpData svp)
        {
            VirtErrInfo ret = VirtErrInfo.Success;
            svp = null;

            try
            {
                // NOT_FOUND here means the IP matched no chassis. It maps to ErrNotFoundSvp,
                // unlike the serial-number lookup, which reports the generic ErrNotFound.
                VirtResult result = rsc.GetSvpData(SvpIp, out svp);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "GetSvpData Err:{0} IP:{1}", result, SvpIp);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.NOT_FOUND)
                    {
                        ret = new VirtErrInfo(ErrNotFoundSvp, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// シャーシ情報取得
        /// </summary>
        /// <param name="ChaSn">chassisserial</param>
        /// <param name="svp">SVP情報</param>
        public VirtErrInfo GetSvpDataCSN(string ChaSn, out CSvpData svp)
        {
            // Logged at Info level before the try block, on every call.
            VirtLog.SrvTrace(LogLevel.Info, "GetSvpData ChaSn:{0}", ChaSn);
            VirtErrInfo ret = VirtErrInfo.Success;
            svp = null;
            try
            {
                // The empty list created here is replaced by the out argument of GetSvpList, so
                // the search below runs over whatever list the resource layer returns.
                List<CSvpData> list = new List<CSvpData>();
                VirtResult result = rsc.GetSvpList(out list);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "GetSvpData Err:{0} ChaSn:{1}", result, ChaSn);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                        
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }
                    // Returning here leaves svp null on a list failure; NOT_FOUND is not
                    // distinguished and becomes InternalError.
                    return ret;
                }
                // Linear scan using exact, case-sensitive string equality with no early exit, so
                // if two entries share a serial, the later one in list order wins. Example:
                // entries with serials X1 and X2 and ChaSn X2 give the second entry, while ChaSn
                // X9 leaves svp null.
                foreach (CSvpData iSvp in list)
                {

                    if (iSvp.Chassis_SerialNumber == ChaSn)
                    {
                        svp = iSvp;
                    }
                }
                // A serial with no match is reported as ErrNotFound, not ErrNotFoundSvp.
                if (svp == null)
                {
                    ret = new VirtErrInfo(ErrNotFound, eErrLevel.err);

                    return ret;
                }

                return VirtErrInfo.Success;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }

        /// <summary>
        /// 指定したシャーシIPが、登録済みのシャーシIPかを判定
        /// </summary>
        public VirtErrInfo isSameSvpIpExist(string SvpIp, out Boolean Exist)
        {
            Exist = false;
            try
            {
                // Exist carries the resource layer's answer. Every error, lock timeout included,
                // collapses to InternalError here.
                VirtResult result = rsc.isSameSvpIpExist(SvpIp, out Exist);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "isSameSvpIpExist Err:{0} IP:{1}", result, SvpIp);

                    return VirtErrInfo.InternalError;
                }
                return VirtErrInfo.Success;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                return VirtErrInfo.InternalError;
            }
        }
        /// <summary>
        /// ブレード情報取得
        /// </summary>
        public VirtErrInfo GetSvpBladeDataCSN(string ChaSN, int PartNo, out CSvpBladeData blade)
        {
            VirtLog.SrvTrace(LogLevel.Info, "GetSvpBladeDataCSN ChaSn:{0} PartNo:{1}", ChaSN, PartNo);

            VirtErrInfo ret = VirtErrInfo.Success;
            CSvpData svp = null;
            blade = null;

            try
            {
                // The chassis is looked up by serial first, so a missing chassis returns
                // ErrNotFound and the blade query is never issued. Only a found chassis leads to
                // the blade lookup below.
                ret = GetSvpDataCSN(ChaSN, out svp);
                if (!ret.isSuccess())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "GetSvpData ChaSN:{0} PartNo:{1} Err:{2}",ChaSN, PartNo,ret.ToString());
                    return ret;
                }
                if (svp == null)
                {
                    ret = new VirtErrInfo(ErrNotFound, eErrLevel.err);

                    return ret;
                }
                

                // The blade is fetched by serial number and slot number PartNo; the svp found
                // above serves only as an existence check. NOT_FOUND at this step becomes
                // ErrNotFoundBlade.
                VirtResult result = rsc.GetSvpBladeData(ChaSN, PartNo, out blade);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "GetSvpBladeData Err:{0} ChaSN:{1} P#:{2}", result, ChaSN, PartNo);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.NOT_FOUND)
                    {
                        ret = new VirtErrInfo(ErrNotFoundBlade, eErrLevel.err);
                    }
                    else
                    {
                        ret = VirtErrInfo.InternalError;
                    }

                    return ret;
                }

                return VirtErrInfo.Success;
            }
            catch (Exception e)
                
            {
                VirtLog.ExceptionTrace(e, "");

                ret = VirtErrInfo.InternalError;
                return ret;
            }
        }
        /// <summary>
        /// BMC IP 取得
        /// </summary>

        public VirtErrInfo GetBmcIp(string ChaSN, int PartNo, out string BmcIp)
        {
            // Preset to an empty string rather than null, so the catch path still hands back a
            // string.
            BmcIp = "";
            try
            {
                VirtResult result = rsc.GetBmcIp(ChaSN, PartNo, out BmcIp);
                if (result.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "GetBmcIp Err:{0} ChaSN:{1} P#:{2}", result, ChaSN, PartNo);

                    if (result == VirtResult.LOCK_TIMEOUT)
                    {
                        return new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                    }
                    else if (result == VirtResult.NOT_FOUND)
                    {
                        // NOT_FOUND from the slot lookup gets its own code, ErrNotFoundBladeBmcIp,
                        // distinct from the blade and chassis not-found codes.
                        return new VirtErrInfo(ErrNotFoundBladeBmcIp, eErrLevel.err);
                    }
                    else
                    {
                        return VirtErrInfo.InternalError;
                    }
                }

                return VirtErrInfo.Success;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                return VirtErrInfo.InternalError;
            }
        }
        /// <summary>
        /// SVP情報/ブレード情報取得
        /// </summary>
        public VirtErrInfo GetSvpBladeDataBmcIp(string BmcIp, out  CSvpData svp, out CSvpBladeData blade)
        {
            svp = null;
            blade = null;

            try
            {
                VirtErrInfo ret;
                // One call returns both the owning chassis and the blade found by BMC IP.
                // NOT_FOUND is not distinguished, so an unknown IP reports InternalError. Failures
                // are logged once, after mapping.
                VirtResult result = rsc.GetSvpBladeDataBmcIp(BmcIp, out svp, out blade);

                if (result.isSuccess())
                {
                    ret = VirtErrInfo.Success;
                }
                else if (result == VirtResult.LOCK_TIMEOUT)
                {
                    ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                }
                else
                {
                    ret = VirtErrInfo.InternalError;
                }

                if (!ret.isSuccess())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "isSameSvpIpExist Err:{0} IP:{1}", result, BmcIp);
                }
                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                return VirtErrInfo.InternalError;
            }

        }

        /// <summary>
        /// 指定したBMCIPが、登録済みのBMCIPかを判定
        /// </summary>
        public VirtErrInfo isSameBmcIpExist(string BmcIp, out Boolean Exist)
        {
            Exist = false;

            try
            {
                VirtErrInfo ret;
                // Uses the same mapping as GetSvpBladeDataBmcIp: success, lock timeout, or
                // InternalError for everything else. Exist keeps the resource layer's value.
                VirtResult result = rsc.isSameBmcIpExist(BmcIp, out Exist);

                if (result.isSuccess())
                {
                    ret = VirtErrInfo.Success;
                }
                else if (result == VirtResult.LOCK_TIMEOUT)
                {
                    ret = new VirtErrInfo(ErrResourceLockTimeOut, eErrLevel.err);
                }
                else
                {
                    ret = VirtErrInfo.InternalError;
                }

                if (!ret.isSuccess())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "isSameSvpIpExist Err:{0} IP:{1}", result, BmcIp);
                }
                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");

                return VirtErrInfo.InternalError;
            }
        }

        #endregion
    }

    #region データ構造

    /// <summary>
    /// シャーシ設定情報データクラス
    /// </summary>
    public class CSvpData
    {
        /// <summary>
        /// Public fields holding the chassis identity, with no validation. ToString and GetSummary
        /// read ChassisID and SvpIp as they are, nulls included.
        /// </summary>
        public string SvpIp;
        public string Chassis_SerialNumber;
        public string ChassisID;
        public string SvpFwVer;
        public string Type;

        /// <summary>
        /// The setter stores values unchanged, so the literal UnKnown stays in this field and is
        /// only masked when read.
        /// </summary>
        string _UserId;
        public String UserId
        {
            // Example: after UserId = "UnKnown", reading UserId gives "". Any other value,
            // including null, is returned unchanged. The comparison is exact, so "unknown" comes
            // back as is.
            get
            {
                if (_UserId == "UnKnown")
                {
                    return "";
                }
                else
                {
                    return this._UserId;
                }
            }
            set
            {
                this._UserId = value;
            }
        }

        /// <summary>
        /// The stored password string follows the same masking rule on read as UserId.
        /// </summary>
        string _Passwd ;
        public String Passwd
        {
            get
            {
                if (_Passwd == "UnKnown")
                {
                    return "";
                }
                else
                {
                    return this._Passwd;
                }
            }
            set
            {
                this._Passwd = value;
            }
        }

        /// <summary>
        /// Timestamps are kept as strings. The constructor fills both from DateTime.Now.ToString(),
        /// which formats local time in the current culture, so the text layout depends on machine
        /// settings.
        /// </summary>
        public string UpdateTime;
        public string LastTryUpdateTime;
        public Boolean IsHTTPS;

        public CSvpData()
        {
        }

        /// <summary>
        /// With a null ccc, the error is logged and every field, credentials included, stays at its
        /// default.
        /// </summary>
        public CSvpData(CChassisCC ccc,string uid,string pass)
        {
            if (ccc == null)
            {
                VirtLog.SrvTrace(LogLevel.Error, "CSvpData ccc is null");
                return;
            }
            SvpIp = ccc.SvpIp;
            Chassis_SerialNumber = ccc.SerialNo;
            ChassisID = ccc.ChaID;
            SvpFwVer = ccc.SvpFwVer;
            UserId = uid;
            // Stores the result of VirtSecurityTripleDES.Encrypt(pass) rather than the plain
            // argument, while the user id is stored exactly as given.
            Passwd = VirtSecurityTripleDES.Encrypt(pass);
            UpdateTime =  DateTime.Now.ToString();
            LastTryUpdateTime = DateTime.Now.ToString();
        }

        public override string ToString()
        {
            return this.ChassisID;
        }

        /// <summary>
        /// ダンプメソッド
        /// </summary>
        public string Dump()
        {
            // The password is left out of the dump. UserId is read through its getter, so a stored
            // UnKnown shows as empty.
            string ret = string.Format("SVP:{0} ID:{1} Type:{2} UID:{3} IsHTTPS:{4}", this.SvpIp, this.ChassisID,
                           this.Type, this.UserId,IsHTTPS); ;

            return ret;

        }
        /// <summary>
        /// ログ防止用の概要文言変換用
        /// </summary>
        public string GetSummary()
        {
            // Produces two newline-terminated lines, ID then IP, with no credentials or type.
            // Example: ChassisID C1 and SvpIp S1 give "ID   : C1" and "IP   : S1".
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.AppendLine("ID   : " + this.ChassisID);
            text.AppendLine("IP   : " + this.SvpIp);
            return text.ToString();

        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        public CSvpData Clone()
        {
            // MemberwiseClone makes a shallow copy. Since every field is a string or a bool,
            // assigning a field on the copy leaves the original unchanged.
            return this.MemberwiseClone() as CSvpData;
        }

    }


    /// <summary>
    /// ブレード設定情報データクラス
    /// </summary>
    public class CSvpBladeData
    {
        public string SvpIp;
        /// <summary>
        /// Location holds the slot number taken from CBladeCC.PartNo, and it is the value printed
        /// after P in ToString and Dump.
        /// </summary>
        public int Location;
        public string BmcIp;
        public string KvmPort;
        public VirtComConst.eKvmMode KvmMode;
        /// <summary>
        /// UserId and Passwd mask a stored UnKnown as empty on read, the same as in CSvpData.
        /// </summary>
        string _UserId;
        public String UserId
        {
            get
            {
                if (_UserId == "UnKnown")
                {
                    return "";
                }
                else
                {
                    return this._UserId;
                }
            }
            set
            {
                this._UserId = value;
            }
        }

        string _Passwd;
        public String Passwd
        {
            get
            {
                if (_Passwd == "UnKnown")
                {
                    return "";
                }
                else
                {
                    return this._Passwd;
                }
            }
            set
            {
                this._Passwd = value;
            }
        }
        public Boolean IsHTTPS;

        public CSvpBladeData()
        {
        }

        /// <summary>
        /// Fills fields in two stages. A null ccc leaves everything at its default. A null bcc
        /// keeps SvpIp from ccc but leaves Location at 0 and the BMC, KVM and credential fields at
        /// their defaults.
        /// </summary>
        public CSvpBladeData(CChassisCC ccc,CBladeCC bcc)
        {
            if (ccc == null)
            {
                VirtLog.SrvTrace(LogLevel.Error, "CSvpBladeData ccc is null");
                return;
            }
            this.SvpIp = ccc.SvpIp;
            if (bcc == null)
            {
                VirtLog.SrvTrace(LogLevel.Error, "CSvpBladeData bcc is null");
                return;
            }
            this.Location = bcc.PartNo;
            this.BmcIp = bcc.BmcIp;
            this.KvmPort = bcc.KvmPort;
            this.KvmMode = bcc.KvmMode;
            // Credentials start as empty strings, not UnKnown, and no encryption is applied here,
            // unlike the CSvpData constructor.
            this.UserId = "";
            this.Passwd = "";
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        public CSvpBladeData Clone()
        {
            // Shallow copy, as in CSvpData.Clone; all fields are strings, ints, bools or an enum.
            return this.MemberwiseClone() as CSvpBladeData;
        }

        public override string ToString()
        {
            // Example: SvpIp S1 and Location 3 give "SVP:S1 P:3".
            return string.Format("SVP:{0} P:{1}", this.SvpIp, this.Location);
        }

        /// <summary>
        /// ダンプメソッド
        /// </summary>
        public string Dump()
        {
            // Passwd is omitted. The BMC, KVM port and mode values follow their labels with no
            // separator, for example BMCB1 KVMP5900.
            return string.Format("SVP:{0} P:{1} BMC{2} KVMP{3} KVMM{4} UID:{5}", this.SvpIp, this.Location, this.BmcIp,this.KvmPort,this.KvmMode,this.UserId);

        }

    }
    #endregion
}
