/*
 * Holds the process-wide resource manager: a lazily created singleton that owns one in-memory
 * object per configuration file under the RscData folder, loads them from disk, starts the
 * migration and cloud services, and exposes lookups and edits of SVP chassis and blade records and
 * of screen positions. Callers obtain it through GetInstance and then call LoadData and
 * LoadOptionData to fill it from disk. Position calls go to the system configuration, and SVP
 * calls go to the SVP configuration. Every SVP edit follows one pattern: take the SVP write lock,
 * change the in-memory data, write the file, reload the file on any error so memory matches disk
 * again, and then release the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.Resource.Data;

namespace ZalroDex.Resource
{
    /// <summary>
    /// HVM情報を管理するクラスのシングルトン
    /// </summary>
    internal partial class CResource
    {
        /// <summary>
        /// 30000 milliseconds, which is 30 seconds.
        /// </summary>
        const Int32 CloudLockToMsec = 30000;
        /// <summary>
        /// Marked volatile so the unlocked read in GetInstance never sees a reference to an object
        /// that another thread has only partly constructed.
        /// </summary>
        private static volatile CResource instance;
        /// <summary>
        /// Assigned by the constructor, so it stays null until GetInstance has created the
        /// singleton; getLocalPath relies on it.
        /// </summary>
        public static string RscFilePath;


        /// <summary>
        /// Each Conf_ object is created once in the constructor and kept for the life of the
        /// singleton. LoadData fills six of them from disk: system, HVM, server, SVP, cloud user
        /// and navi setting.
        /// </summary>
        private DsResourceMng Conf_Resource;      //psncfg.xml          Original Resource
        private DsSystem Conf_System;      //sysconf.xml          Original SyS Configuration
        private DsHvmConfig Conf_HVM;         //HVMGui.xml          HVM Configuration For HVMGUI Display
        private DsServer Conf_Server;      //HVMconf.xml          Server Configuration
        private DsEtherSW Conf_EtherSW;      //EtherSW.xml          EtherSW Configuration
        private DsFCSW Conf_FCSW;         //FCSW.xml          FCSW Configuration
        private DsSanrise Conf_SANRISE;      //SANRISE.xml          SANRISE Configuration
        private DsSvp Conf_SVP;           //SVP.xml          Svp Configuration
        private DsCloudUser Conf_CloudUser;            //CloudUser.xml        CloudUser Configuration
        private DsNaviSetting Conf_NaviSetting;            //NaviSetting.xml        NaviSetting Configuration

        /// <summary>
        /// Static and null until StartService assigns a new instance.
        /// </summary>
        public static VirtCpuAffinityMng CpuAfMng;

        /// <summary>
        /// Used by StartService to query and start the migration service; null until StartService
        /// runs.
        /// </summary>
        public ZalroDex.Adapter.Migration.MigrationMMSAdapter mms;

        private long _OibanForPathID;
        /// <summary>
        /// Created with ten free slots out of a maximum of ten, so at most ten holders can be
        /// inside at the same time.
        /// </summary>
        private System.Threading.Semaphore semDisc = new Semaphore(10,10);
        /// <summary>
        /// 1800000 milliseconds is 30 minutes.
        /// </summary>
        private int semDiscTOmsec = 1800000;



        /// <summary>
        /// インスタンス 
        /// </summary>
        public static CResource GetInstance
        {
            get
            {
                // The first check runs without the lock, so once the instance exists, every later
                // call returns without locking.
                if (instance == null)
                {
                    lock (syncObj)
                    {
                        // The second check under the lock stops two threads that both passed the
                        // first check from each building an instance.
                        if (instance == null)
                        {
                            instance = new CResource();
                        }
                    }
                }

                return instance;
            }

        }

        /// <summary>
        /// Constructor
        /// </summary>
        private CResource()
        {
            // The data folder is resolved from the executable's directory as ..\RscData. Any
            // exception is logged and rethrown, so instance is never assigned and GetInstance
            // propagates the exception; the next GetInstance call tries construction again.
            try
            {
                RscFilePath = VirtLib.GetFullPathByExeDir("..\\RscData");

                //Original Resource
                Conf_Resource = new DsResourceMng();
                //SyS Configuration
                Conf_System = new DsSystem();
                //HVM Configuration For SVGUI Display
                Conf_HVM = new DsHvmConfig();
                //Server Configuration
                Conf_Server = new DsServer();
                //EtherSW Configuration
                Conf_EtherSW = new DsEtherSW();
                //FCSW Configuration
                Conf_FCSW = new DsFCSW();
                //SANRISE Configuration
                Conf_SANRISE = new DsSanrise();
                //SVP Configuration
                Conf_SVP = new DsSvp();
                //CloudUser Configuration
                Conf_CloudUser = new DsCloudUser();
                //NaviSetting Configuration
                Conf_NaviSetting = new DsNaviSetting();

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "CResource");
                throw ex;
            }
        }

        /// <summary>
        /// Read resource data from files.
        /// </summary>
        /// <returns>Used for resource <see cref="VirtResult"/></returns>
        public VirtResult LoadData()
        {
            //Configファイルを読み込む
            VirtResult ret = Conf_System.ReadFile();

            // NOT_FOUND counts as acceptable, so a missing file does not stop loading. Any other
            // error returns at once, and the files after it in this sequence are not read.
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_System.ReadFile Err :" + ret);
                return ret;
            }

            ret = Conf_HVM.ReadFile();
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_HVM.ReadFile Err :" + ret);
                return ret;
            }


            ret = Conf_Server.ReadFile();
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_Server.ReadFile Err :" + ret);
                return ret;
            }

            //SVPConfファイルを読み込む
            ret = Conf_SVP.ReadFile();
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_SVP.ReadFile Err :" + ret);
                return ret;
            }

            //CloudUser.xmlファイルを読み込む
            if( false == GetCloudLock_W())
            {
                // CloudUser.xml is read only while holding the cloud write lock. If that lock
                // can't be taken, loading stops with LOCK_TIMEOUT and NaviSetting is not read.
                return VirtResult.LOCK_TIMEOUT;
            }
            // The finally block releases the cloud lock even if ReadFile throws; the result is
            // checked only after the lock has been freed.
            try
            {
                ret = Conf_CloudUser.ReadFile();
            }
            finally
            {
                FreeCloudLock_W();
            }
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_CloudUser.ReadFile Err :" + ret);
                return ret;
            }
            //NaviSetting.xmlファイルを読み込む
            ret = Conf_NaviSetting.ReadFile();
            if (ret.isError() && ret != VirtResult.NOT_FOUND)
            {
                RscErrTrace("Conf_NaviSetting.ReadFile Err :" + ret);
                return ret;
            }

            // Reached only when every file read in the sequence either succeeded or reported
            // NOT_FOUND.
            return VirtResult.SUCCESS;
        }

        public VirtResult LoadOptionData()
        {
            //Configファイルを読み込む
            VirtResult ret;
			ResourceOption option_load;

            // As in LoadData, NOT_FOUND from the option file is accepted rather than returned.
            ret = ResourceOption.LoadFromFile(out option_load);
			if (ret.isError() && ret != VirtResult.NOT_FOUND)
			{
				RscErrTrace("ResourceOption.LoadFromFile Err :" + ret);
				return ret;
			}
			// The option field is replaced only when a non-null object came back; otherwise the
			// current option is kept. ConvertVersion is then applied to the object after it has
			// been assigned.
			if (option_load != null)
			{
				option = option_load;
                ResourceOption.ConvertVersion(option);
			}

			return VirtResult.SUCCESS;
		}


        public VirtResult StartService()
        {

            // Both objects are recreated on each call, replacing any earlier instances.
            CpuAfMng = new VirtCpuAffinityMng();
            mms = new ZalroDex.Adapter.Migration.MigrationMMSAdapter();
            // The migration service is started only when the license allows migration and Java is
            // found.
            Boolean isMigEnable = ZalroDex.Common.VirtLicense.VirtLicense.isMigrationEnable();

            // MMSの起動
            if (isMigEnable && VirtLib.isJavaExist())
            {
                ZalroDex.Migration.Common.eMmsStatus status;
                string serr;

                //Migrationソフト起動状態の取得                  
                mms.Status(out status, out serr);
                // Any status other than Run leads to a Start call, and a service that is already
                // running is left alone.
                if (status != ZalroDex.Migration.Common.eMmsStatus.Run)
                {
                    //Migration起動する
                    mms.Start();
                }
            }


            // Returned on every path, whatever Status or Start report.
            return VirtResult.SUCCESS;
        }

        public VirtResult StartCloudService()
        {
            // There are three outcomes. If the cloud service is disabled over TCP, or the remote
            // LPAR control license is absent, the method returns SUCCESS without starting
            // anything. Otherwise it returns the result of CloudServiceStart. An exception is
            // logged and becomes EXCEPTION.
            if (VirtLib.GetTcpEnableCloudService())
            {
                // CloudHvmControlServiceを起動する
                try
                {
                    if (!ZalroDex.Common.VirtLicense.VirtLicense.isRemoteLparControl())
                        return VirtResult.SUCCESS;

                    ZalroDex.Cloud.Function.VirtCloudFunction func = new Cloud.Function.VirtCloudFunction();
                    return func.CloudServiceStart();
                }
                catch (Exception e)
                {
                    VirtLog.ExceptionTrace(e, "");
                    return VirtResult.EXCEPTION;
                }
            }
            else
            {
                return VirtResult.SUCCESS;
            }
        }

        //設定ファイルがあるフォルダを返す
        public static string getLocalPath()
        {
            string path = "";

            try
            {
                // RscFilePath comes from the constructor, so the singleton must exist before this
                // is called. The folder is created when missing, so callers can write into the
                // returned path right away. A failure to create it propagates as an exception.
                path = RscFilePath;
                //DirがあることをCheckし、無い場合は生成を行う
                DirectoryInfo pDir = new DirectoryInfo(path);

                if (!pDir.Exists)
                {
                    pDir.Create();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }


            return path;

        }

        /// <summary>
        /// 座標データを設定
        /// </summary>
        /// <param name="SysName"></param>
        /// <param name="ObjId"></param>
        /// <param name="IndexNo"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public VirtResult SetPosition(string SysName, string ObjId, string IndexNo, CPositionData p)
        {
           // Positions are keyed by system name, object ID and index number. This method and the
           // Get and Clear methods below forward straight to the system configuration without
           // taking a lock or logging.
           return Conf_System.SetPosition(SysName, ObjId, IndexNo, p);
        }

        /// <summary>
        /// 座標データを取得
        /// </summary>
        /// <param name="SysName"></param>
        /// <param name="ObjId"></param>
        /// <param name="IndexNo"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public VirtResult GetPosition(string SysName, string ObjId, string IndexNo, out CPositionData p)
        {
            return Conf_System.GetPosition(SysName, ObjId, IndexNo, out p);
        }

        /// <summary>
        /// The ClearPosition variants differ in how much of the key they match: the whole system,
        /// the full key, one object ID within a system, or one index within a system.
        /// </summary>
        public VirtResult ClearPosition(string SysName)
        {
            return Conf_System.ClearPosition(SysName);
        }
        public VirtResult ClearPosition(string SysName, string ObjId, string IndexNo)
        {
            return Conf_System.ClearPosition(SysName, ObjId, IndexNo);
        }
        public VirtResult ClearPositionByObjID(string SysName, string ObjId)
        {
            return Conf_System.ClearPositionByObjID(SysName, ObjId);
        }
        public VirtResult ClearPositionByIndex(string SysName, string IndexNo)
        {
            return Conf_System.ClearPositionByIndex(SysName, IndexNo);
        }


        public ObjIdType GetObjIdType(string ObjId)
        {
            // Classifies an object ID by the first four characters of its last '/'-separated
            // segment. For example, "CHAS01/BLAD02/LPAR3" ends in "LPAR3", whose prefix LPAR gives
            // ObjIdType.LPAR. An empty last segment, as in "CHAS01/", gives Unknown.
            String[] objIdSplit = ObjId.Split('/');
            if (objIdSplit.Count() < 1)
            {
                return ObjIdType.Unknown;
            }

            String obj = objIdSplit[objIdSplit.Count() - 1];
            if (string.IsNullOrEmpty(obj))
            {
                return ObjIdType.Unknown;
            }
            // Guards the Substring below, which would throw on a segment shorter than four
            // characters; for example, "LU" gives Unknown.
            if (obj.Length < 4)
            {
                return ObjIdType.Unknown;
            }
            String head4 = objIdSplit[objIdSplit.Count() - 1].Substring(0, 4);

            switch (head4)
            {
                case "CHAS":
                    return ObjIdType.Chassis;

                case "BLAD":
                    return ObjIdType.Blade;
                  
                case "HVM_":
                    return ObjIdType.HVM;

                case "PIO_":
                    return ObjIdType.PhyIo;

                case "LPAR":
                    return ObjIdType.LPAR;

                case "LIO_":
                    return ObjIdType.LogIo;

                case "ESRV":
                    return ObjIdType.ExSrv;

                case "LSEG":
                    return ObjIdType.LANSeg;

                case "LASW":
                    return ObjIdType.LANSW;

                case "FCSW":
                    return ObjIdType.FCSW;

                case "SANR":
                    return ObjIdType.SANRISE;

                case "LU__":
                    return ObjIdType.LU;

                case "PORT":
                    // A PORT segment is typed by the segment before it. For example,
                    // "CHAS01/BLAD02/PIO_03/PORT1" has the parent "PIO_03", so the result is
                    // PhyIoPort. A parent with any prefix other than the five listed gives
                    // Unknown.
                    String head4tmp = objIdSplit[objIdSplit.Count() - 2].Substring(0, 4);
                    switch (head4tmp)
                    {
                        case "PIO_":
                            return ObjIdType.PhyIoPort;

                        case "LIO_":
                            return ObjIdType.LogIoPort;

                        case "LASW":
                            return ObjIdType.LANSWPort;

                        case "FCSW":
                            return ObjIdType.FCSWPort;

                        case "SANR":
                            return ObjIdType.SANRISEPort;
                    }
                    return ObjIdType.Unknown;

                default:
                    return ObjIdType.Unknown;

            }
        }


        /// <summary>
        /// SVP情報を取得
        /// </summary>
        /// <param name="list">取得結果</param>
        /// <returns></returns>
        public VirtResult GetSvpList(out List<CSvpData> list)
        {
            VirtResult ret = Conf_SVP.GetSvpInfoList(out list);
            if (ret.isError())
            {
                RscErrTrace("GetSvpList Fail:" + ret);
                return ret;
            }
            // Sorts by ChassisID using string.CompareTo. When the left-hand ChassisID is null, the
            // lambda returns 0 instead of calling CompareTo on null. On error, the method returns
            // earlier and the list is not sorted.
            list.Sort((A, B) => { return ((A.ChassisID == null) ? 0 : A.ChassisID.CompareTo(B.ChassisID)); });
            return ret;
        }

        /// <summary>
        /// SVP情報を取得
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <param name="svp">取得結果</param>
        /// <returns></returns>
        public VirtResult GetSvpData(string Ip,out CSvpData svp)
        {
            svp = null;
            // Looks up the SVP by IP address. Any error, including NOT_FOUND, is logged at error
            // level and passed back unchanged.
            VirtResult ret = Conf_SVP.GetSvpInfo(Ip, out svp);
            if (ret.isError())
            {
                RscErrTrace("GetSvpInfo Fail:[0] IP{1}", ret, Ip);
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// SVP情報を取得
        /// </summary>
        /// <param name="SerialNo">シリアル番号</param>
        /// <param name="svp">取得結果</param>
        /// <returns></returns>
        public VirtResult GetSvpDataSN(string SerialNo, out CSvpData svp)
        {
            svp = null;
            // Looks up the SVP by serial number; unlike GetSvpData, a failure here is logged at
            // info level.
            VirtResult ret = Conf_SVP.GetSvpInfoSN(SerialNo, out svp);
            if (ret.isError())
            {
                RscInfoTrace("GetSvpInfo Fail:[0] IP{1}", ret, SerialNo);
                return ret;
            }
            return ret;
        }
        public VirtResult isSameSvpIpExist(string Ip, out bool Exist)
        {
            CSvpData svp;
            // There are three outcomes. Found gives Exist true and SUCCESS. NOT_FOUND gives Exist
            // false and SUCCESS. Any other error gives Exist true with that error, so a caller
            // that reads only Exist treats a failed lookup as an existing IP.
            VirtResult ret = Conf_SVP.GetSvpInfo(Ip, out svp);
            if (ret.isSuccess())
            {
                Exist = true;
                return VirtResult.SUCCESS;
            }

            if (ret == VirtResult.NOT_FOUND)
            {
                Exist = false;
                return VirtResult.SUCCESS;
            }
            else
            {
                Exist = true;
                RscErrTrace("GetSvpInfo Fail:[0] IP{1}", ret, Ip);
                return ret;
            }

        }

        public VirtResult SetChassisInfo(CSvpData c, List<CSvpBladeData> bList)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // Both arguments are checked before the lock is taken, so a null argument returns
            // INVALID_PARAM without waiting on the lock.
            if (c == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            if (bList == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            // Takes the SVP write lock. If it cannot be acquired, nothing is changed and
            // LOCK_TIMEOUT is returned.
            if (false == Conf_SVP.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                RscInfoTrace("SetChassisInfo Start [{0}]", c.Dump());
                // The chassis record is stored first, then each blade in list order. The first
                // failure returns at once and leaves earlier changes in memory only until the
                // finally block reloads. An empty blade list stores just the chassis.
                ret = Conf_SVP.SetSvpInfo(c);
                if (ret.isError())
                {
                    RscErrTrace("SetSvpInfo Fail:" + ret);
                    return ret;
                }
                foreach (var b in bList)
                {
                    ret = Conf_SVP.SetBladeInfo(b);
                    if (ret.isError())
                    {
                        RscErrTrace("SetBladeInfo Fail:{0} [{1}]", ret, b.Dump());
                        return ret;
                    }
                }
                // The file is written once, only after every in-memory change has succeeded.
                ret = Conf_SVP.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Fail:" + ret);
                    return ret;
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                // Any error reaches here with ret holding an error code, whether from an early
                // return or a caught exception. Reloading the SVP file then discards the in-memory
                // edits so memory matches the file again. The reload runs before the lock is
                // released, so the next lock holder starts from the reloaded data.
                if (ret.isError())
                {
                    Conf_SVP.ReadFile();
                }
                Conf_SVP.FreeLock_W();
                RscInfoTrace("SetChassisInfo Finish [{0}]", c.Dump());
            }
            return ret;
        }


        public VirtResult ChangeSvpInfo(CSvpData svpOld, CSvpData svpNew)
        {
            VirtResult ret = VirtResult.SUCCESS;
             
            // Uses the same lock, write and reload-on-error pattern as SetChassisInfo, here to
            // replace one SVP record with another.
            if (false == Conf_SVP.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {

                RscInfoTrace("ChangeSvpInfo Start \n" +
                              " svpOld:{1} \n"
                              + " svpNew:{0}", 
                              svpOld.Dump(),
                              svpNew.Dump());

                // An error here is logged and returned; the file is not written.
                ret = Conf_SVP.ChangeSvpInfo( svpOld,svpNew);
                if (ret.isError())
                {
                    RscErrTrace("ChangeSvpInfo Err:{0} \n\n" +
                                " svpOld:{1} \n" +
                                " svpNew:{2}",
                                ret,
                                svpOld.Dump(),
                                svpNew.Dump());
                    return ret;
                }

                // The file is written only after ChangeSvpInfo succeeded. A write failure leaves
                // ret as an error, so the finally block reloads the file.
                ret = Conf_SVP.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Fail:" + ret);
                    return ret;
                }
                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                if (ret.isError())
                {
                    Conf_SVP.ReadFile();
                }
                Conf_SVP.FreeLock_W();
                RscInfoTrace("ChangeSvpInfo Finish \n" +
                              " svpOld:{1} \n"
                              + " svpNew:{0}",
                              ret,
                              svpOld.Dump(),
                              svpNew.Dump());
            }
            return ret;
        }

        public VirtResult RemoveChassisInfo(string SvpIp)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // The IP format is validated before locking; an invalid address returns INVALID_PARAM
            // without touching the data.
            if (false == VirtLib.isValidIP(SvpIp))
            {
                return VirtResult.INVALID_PARAM;
            }
            if (false == Conf_SVP.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                RscInfoTrace("RemoveChassisInfo Start [{0}]", SvpIp);
                // Removes the SVP entry for that IP from memory. On NOT_FOUND or any other error,
                // the method returns early and the finally block reloads the file.
                ret = Conf_SVP.DeleteSvpInfo(SvpIp);
                if (ret.isError())
                {
                    RscErrTrace("RemoveChassisInfo Fail:" + ret);
                    return ret;
                }
                ret = Conf_SVP.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Fail:" + ret);
                    return ret;
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                if (ret.isError())
                {
                    Conf_SVP.ReadFile();
                }
                Conf_SVP.FreeLock_W();
                RscInfoTrace("RemoveChassisInfo Finish [{0}]", SvpIp);
            }
            return ret;
        }

        /// <summary>
        /// ブレード情報取得
        /// </summary>
        /// <param name="ChaSN"></param>
        /// <param name="PartNo"></param>
        /// <param name="blade"></param>
        /// <returns></returns>
        public VirtResult GetSvpBladeData(string ChaSN, int PartNo, out CSvpBladeData blade)
        {
            blade = null;
            try
            {
                // NOT_FOUND is returned without logging, while other errors are logged at info
                // level. An exception becomes EXCEPTION and leaves blade null.
                VirtResult ret = Conf_SVP.GetBladeInfo_SN(ChaSN, PartNo, out blade);
                if (ret.isError())
                {
                    if( ret != VirtResult.NOT_FOUND)
                    {
                        VirtLog.SrvTrace(LogLevel.Info, "GetBladeInfo_SN Err:{0} ChaSN:{1} P#:{2}", ret, ChaSN, PartNo);
                    }
                    return ret;
                }
                return ret;
            }
            catch(Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                return VirtResult.EXCEPTION;
            }

        }
        /// <summary>
        /// ブレード情報取得
        /// </summary>
        /// <param name="ChaSN"></param>
        /// <param name="PartNo"></param>
        /// <param name="BmcIp"></param>
        /// <returns></returns>
        public VirtResult GetBmcIp(string ChaSN, int PartNo, out string BmcIp)
        {
            // BmcIp stays an empty string on any failure. Unlike GetSvpBladeData, this method also
            // logs NOT_FOUND.
            BmcIp = "";
            try
            {
                CSvpBladeData blade;
                VirtResult ret = Conf_SVP.GetBladeInfo_SN(ChaSN, PartNo, out blade);
                if( ret.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Info, "GetBmcIp Err:{0} ChaSN:{1} P#:{2}", ret, ChaSN, PartNo);
                    return ret;
                }
                // blade is read only after a successful lookup.
                BmcIp = blade.BmcIp;
                return ret;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                return VirtResult.EXCEPTION;
            }
        }

        public VirtResult GetSvpBladeDataBmcIp(string BmcIp, out CSvpData svp, out CSvpBladeData blade)
        {
            // Maps a BMC address back to its SVP and blade. Both outputs are preset to null, so
            // they are null if the call throws.
            svp = null;
            blade = null;
            try
            {
                return Conf_SVP.GetBladeInfo_BmcIp(BmcIp, out svp, out blade);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        public VirtResult isSameBmcIpExist(string Ip, out bool Exist)
        {
            // Forwarded to the SVP configuration without taking the lock.
            return Conf_SVP.isBmcIpExist(Ip, out Exist);
        }


        public VirtResult ChangeBldInfoManually(CSvpBladeData blade)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // Uses the same lock, write and reload-on-error pattern as SetChassisInfo, here for a
            // single blade edited by hand.
            if (false == Conf_SVP.GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {

                RscInfoTrace("ChangeBldInfo Start \n" +
                                        "blade:{0}",
                                        blade.Dump());
                // The blade's SVP must already exist. This early return leaves ret at SUCCESS, so
                // the finally block skips the reload; nothing has been modified at that point, so
                // there is nothing to reload.
                if( Conf_SVP.isSvpExist( blade.SvpIp) == false)
                {
                    RscErrTrace("ChangeBldInfo Err:{0} \n" +
                        "blade:{1}",
                        VirtResult.NOT_FOUND,
                        blade.Dump());
                    return VirtResult.NOT_FOUND;
                }
                ret = Conf_SVP.SetBladeInfoManually(blade);
                if (ret.isError())
                {
                    RscErrTrace("ChangeBldInfo Err:{0} \n" +
                                "blade:{1}",
                                ret,
                                blade.Dump());
                    return ret;
                }
                ret = Conf_SVP.WriteFile();
                if (ret.isError())
                {
                    RscErrTrace("WriteFile Err:{0} \n" +
                                "blade:{1}",
                                ret,
                                blade.Dump());
                    return ret;
                }
                return ret;
            }
            catch (Exception e)
            {
                // Unlike the other SVP edits, this method logs the exception under the Srv log
                // type.
                VirtLog.ExceptionTrace(LogType.Srv, e, "");
                ret = VirtResult.EXCEPTION;
            }
            finally
            {
                if (ret.isError())
                {
                    Conf_SVP.ReadFile();
                }
                Conf_SVP.FreeLock_W();
                RscInfoTrace("ChangeBldInfo Finish \n" +
                                        "blade:{0}",
                                        blade.Dump());
            }
            return ret;
        }
    }
}
