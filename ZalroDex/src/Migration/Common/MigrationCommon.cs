/*
 * Defines the data passed around by migration handling: a migration request and its status, a
 * recovery result, MMS connection settings, version info, and a tree of managed blades that each
 * hold their LPARs. Most classes are plain public fields with defaults. The Copy methods give
 * callers separate instances, but how deep each copy goes differs by class. MmsManegedInfo and
 * MmsManegedBladeInfo add lookups that walk the tree, first by blade IP and then by LPAR number,
 * and return null when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace ZalroDex.Migration.Common
{
    /// <summary>
    /// 移行依頼データ
    /// </summary>
    public class MigrationRequest
    {
        /// <summary>移行元VirtageサーバIP</summary>
        public string SrcIp;
        /// <summary>移行元LPARNo</summary>
        public int SrcLpar;
        /// <summary>移行先VirtageサーバIP</summary>
        public string DstIp;
        /// <summary>移行先LPARNo</summary>
        public int DstLpar;
        /// <summary>移行処理種別</summary>
        public MigrationMethod method;
        /// <summary>移行後動作</summary>
        public MigrationAction action;
        /// <summary>強制シャットダウン状態通知</summary>
        public bool forceshutdown;

        //20121023追加
        /// <summary>プロセッサグループ</summary>
        public string PrcGrp;


        //20121023追加
        /// <summary>移行元で多重化する</summary>
        public bool isSetMPSrc = false;
        /// <summary>移行元で管理NWにする</summary>
        public bool isMngSrc = false;
        /// <summary>移行元ロケーション情報（共有装置か占有装置か）</summary>        
        public string PCIAddrSrc;
        /// <summary> （共有装置の場合に）移行元IPアドレス</summary>
        public string IPAddrSrc;
        /// <summary>（共有装置の場合に）移行元サブネットマスク</summary>
        public string SubMskSrc;
        /// <summary>（共有装置の場合に）移行元VLANID</summary>
        public string VLANIDSrc;

        //20121023追加
        /// <summary>移行先で多重化する</summary>
        public bool isSetMPDst = false;
        /// <summary>移行先で管理NWにする</summary>
        public bool isMngDst = false;
        /// <summary>移行先ロケーション情報（共有装置か占有装置か）</summary>
        public string PCIAddrDst;
        /// <summary>（共有装置の場合に）移行先IPアドレス</summary>
        public string IPAddrDst;
        /// <summary>（共有装置の場合に）移行先サブネットマスク</summary>
        public string SubMskDst;
        /// <summary>（共有装置の場合に）移行先VLANID</summary>
        public string VLANIDDst;

        //20140205追加
        /// <summary>移行先でCPUIDを無視する</summary>
        public bool IgnoreCPUID = false;

        /// <summary>
        /// Copies all 21 fields one by one by assignment, so a field added to this class is left at
        /// its default in copies unless it is added here too. Strings are immutable, so the two
        /// objects can share them without one affecting the other.
        /// </summary>
        public MigrationRequest Copy()
        {
            // The fresh instance starts with the field defaults, such as false for the flags, and
            // every assignment below overwrites them.
            MigrationRequest new_mr = new MigrationRequest();
            new_mr.action = action;
            new_mr.DstIp = DstIp;
            new_mr.DstLpar = DstLpar;
            new_mr.forceshutdown = forceshutdown;
            new_mr.IgnoreCPUID = IgnoreCPUID;
            new_mr.IPAddrDst = IPAddrDst;
            new_mr.IPAddrSrc = IPAddrSrc;
            new_mr.isMngDst = isMngDst;
            new_mr.isMngSrc = isMngSrc;
            new_mr.isSetMPDst = isSetMPDst;
            new_mr.isSetMPSrc = isSetMPSrc;
            new_mr.method = method;
            new_mr.PCIAddrDst = PCIAddrDst;
            new_mr.PCIAddrSrc = PCIAddrSrc;
            new_mr.PrcGrp = PrcGrp;
            new_mr.SrcIp = SrcIp;
            new_mr.SrcLpar = SrcLpar;
            new_mr.SubMskDst = SubMskDst;
            new_mr.SubMskSrc = SubMskSrc;
            new_mr.VLANIDDst = VLANIDDst;
            new_mr.VLANIDSrc = VLANIDSrc;
            return new_mr;
        }
    }
    /// <summary>
    /// 移行状態通知データ
    /// </summary>
    public class MigrationStatus
    {
        /// <summary>移行処理成否</summary>
        public ZalroDex.Common.VirtResult Status;
        /// <summary>ステータス（アプリケーション定義文字列）</summary>
        public string Stage = "";
        /// <summary>メッセージ</summary>
        public string Message = "";

        /// <summary>
        /// The request this status refers to; it may be null, and Copy keeps it null.
        /// </summary>
        public MigrationRequest request;

        /// <summary>
        /// Unlike MmsManegedInfo.Copy, this copy is deep for the request: the nested
        /// MigrationRequest is duplicated through its own Copy, so editing one status's request
        /// does not change the other's.
        /// </summary>
        public MigrationStatus Copy()
        {
            MigrationStatus new_mStatus = new MigrationStatus();
            new_mStatus.Message = Message;
            new_mStatus.Stage = Stage;
            new_mStatus.Status = Status;
            new_mStatus.request = (request != null) ? request.Copy() : null;

            return new_mStatus;
        }
    }

    /// <summary>
    /// 移行復旧ステータスデータ
    /// </summary>
    public class MigrationRecoveryStatus
    {
        /// <summary> LPAR番号 </summary>
        public int LparNo = 0;

        /// <summary> 移行処理結果（エラーコード） </summary>
        public ZalroDex.Common.VirtResult Status = ZalroDex.Common.VirtResult.EXCEPTION;

        /// <summary> エラーメッセージ </summary>
        public string ErrMessage = "";

        /// <summary> 復旧対象HvmIP </summary>
        public string HvmIP = "";

        /// <summary> 同一LPAR番号移行先情報(移行後シャットダウン設定時複数NASのHvmIPを設定) </summary>
        public List<string> EffectHvmIPList = new List<string>();
    }

    /// <summary>
    /// MMSからの接続情報設定データ
    /// </summary>
    public class MmsConfigInfo
    {
        /// <summary>情報をコピーしたデータを生成</summary>
        /// <returns>コピー後のデータ</returns>
        public MmsConfigInfo Copy()
        {
            // Each of the five lists is rebuilt in a new List, so adding to or removing from the
            // copy's lists leaves the original's lists unchanged; the string entries themselves
            // are shared, which is harmless because strings are immutable.
            MmsConfigInfo new_mmsinfo = new MmsConfigInfo();
            foreach (string ip in this.ip_List)
            {
                new_mmsinfo.ip_List.Add(ip);
            }
            foreach (string net in this.net_List)
            {
                new_mmsinfo.net_List.Add(net);
            }
            //20121023追加
            foreach (string pcim in this.pcim_List)
            {
                new_mmsinfo.pcim_List.Add(pcim);
            }
            foreach (string mip in this.mgip_List)
            {
                new_mmsinfo.mgip_List.Add(mip);
            }
            //20121023追加
            foreach (string mnet in this.mgnet_List)
            {
                new_mmsinfo.mgnet_List.Add(mnet);
            }

            // vlanid, port, ConTimeOut and bindIp are plain strings, so direct assignment after
            // the lists completes the copy.
            new_mmsinfo.vlanid    = this.vlanid;
            new_mmsinfo.port      = this.port;
            new_mmsinfo.ConTimeOut= this.ConTimeOut;
            new_mmsinfo.bindIp = this.bindIp;
            return new_mmsinfo;
        }

        /// <summary>自IPアドレスリスト</summary>
        public List<string> ip_List = new List<string>();
        /// <summary>自ネットワークアドレスリスト</summary>
        public List<string> net_List = new List<string>();
        /// <summary>PCIマップリスト</summary>
        public List<string> pcim_List = new List<string>();
        /// <summary>管理IPアドレスリスト</summary>
        public List<string> mgip_List = new List<string>();
        /// <summary>管理ネットワークアドレスリスト</summary>
        public List<string> mgnet_List = new List<string>();

        /// <summary>VLANID</summary>
        public string vlanid = "";

        //20120921追加(HyperVMMS4.1追加)
        /// <summary>ポート番号</summary>
        public string port = "";
        /// <summary>接続タイムアウト</summary>
        public string ConTimeOut = "";
        /// <summary>バインド先IPアドレス</summary>
        public string bindIp = "";
    }

    /// <summary>移行通信仕様情報</summary>
    public class MigrationVersionInfo
    {
        /// <summary>移行通信仕様バージョン</summary>
        public string Version = "";

        /// <summary>移行通信仕様認証プロトコル</summary>
        public string Protcol = "";

        /// <summary>移行通信仕様認証パラメータ</summary>
        public string Facility = "";
    }

    /// <summary>
    /// 監視対象となるBlade/LPARの情報
    /// </summary>
    public class MmsManegedInfo
    {
        /// <summary>
        /// 監視対象Blade情報
        /// </summary>
        public List<MmsManegedBladeInfo> BladeList = new List<MmsManegedBladeInfo>();

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string Message;

        /// <summary>情報をコピーしたデータを生成</summary>
        /// <returns>コピー後のデータ</returns>
        public MmsManegedInfo Copy()
        {
            // The copy gets its own BladeList, but the MmsManegedBladeInfo objects in it are the
            // same instances as in the original. Changes to a blade's fields or to its LparList
            // therefore show through both copies; only adding or removing blades is independent.
            MmsManegedInfo new_infos = new MmsManegedInfo();
            foreach (MmsManegedBladeInfo addr in this.BladeList)
            {
                new_infos.BladeList.Add(addr);
            }
            // Message is copied as well, so an error text set before copying carries over.
            new_infos.Message = this.Message;
            return new_infos;
        }

        /// <summary>
        /// 指定HvmIPのBlade情報を取得する
        /// </summary>
        /// <param name="HvmIP">Bladeを一意に特定するHvmIP</param>
        /// <returns>検索結果</returns>
        public MmsManegedBladeInfo SearchBladeInfo(string HvmIP)
        {
            MmsManegedBladeInfo blade = null;

            // HvmIPで、一致する情報を検索
            blade = BladeList.Find(delegate(MmsManegedBladeInfo mmbi)
            {
                // List.Find returns the first blade whose IP equals HvmIP under ordinal,
                // case-sensitive string comparison, or null when none does; with duplicate IPs
                // only the earliest entry is ever found.
                return (mmbi.IP == HvmIP);
            });

            // 検索結果を戻り値に詰める
            return blade;
        }

        /// <summary>
        /// 指定HvmIPのLPAR情報を取得する
        /// </summary>
        /// <param name="HvmIP">LPARを一意に特定するBladeのHvmIP</param>
        /// <param name="LparNo">LPAR番号</param>
        /// <returns>検索結果</returns>
        public MmsManegedLpInfo SearchLparInfo(string HvmIP, int LparNo)
        {
            // Two-stage lookup. An HvmIP that matches no blade gives null at once. A matching
            // blade with no LPAR numbered LparNo gives null from the blade's own search. The
            // caller cannot tell these two cases apart.
            MmsManegedLpInfo lpar = null;
            MmsManegedBladeInfo blade = null;

            // 指定HvmIPのBlade情報を取得する
            blade = this.SearchBladeInfo(HvmIP);

            // The null check keeps SearchLparInfo from being called on a missing blade.
            if (blade != null)
            {
                // LPAR情報を取得する
                lpar = blade.SearchLparInfo(LparNo);
            }
            
            // lpar stays null unless both the blade search and the LPAR search succeed.
            return lpar;
        }
    }

    /// <summary>
    /// 監視対象Blade(ＣＰＵ)の情報
    /// </summary>
    public class MmsManegedBladeInfo
    {
        /// <summary> シャーシID </summary>
        public string ChassisID;

        /// <summary> 装置モデル名 </summary>
        public string Model;

        /// <summary> ロケーション </summary>
        public int Location;

        /// <summary> VirtageサーバIP </summary>
        public string IP;

        /// <summary> 移行通信仕様情報 </summary>
        public MigrationVersionInfo MigraVerInfo = new MigrationVersionInfo();

        /// <summary>
        /// LPAR情報
        /// </summary>
        public List<MmsManegedLpInfo> LparList = new List<MmsManegedLpInfo>();

        /// <summary>
        /// 指定LPAR番号LPAR情報を取得する
        /// </summary>
        /// <param name="LparNo">LPARを一意に特定するLPAR番号</param>
        /// <returns>検索結果</returns>
        public MmsManegedLpInfo SearchLparInfo(int LparNo)
        {
            MmsManegedLpInfo lpar = null;

            // LPAR番号で、一致する情報を検索
            lpar = this.LparList.Find(delegate(MmsManegedLpInfo mmli)
            {
                // LPAR numbers are compared exactly; Find returns the first LPAR with that number,
                // or null if the list has none, including when LparList is empty.
                return (mmli.LparNo == LparNo);
            });

            // 検索結果を戻り値に詰める
            return lpar;
        }
    }

    /// <summary>
    /// One LPAR entry under a blade. Lookups match it by LparNo alone, so if two entries in a
    /// blade's LparList share a number, only the first one is ever returned.
    /// </summary>
    public class MmsManegedLpInfo
    {
        /// <summary>
        /// LPAR番号
        /// </summary>
        public int LparNo;
        /// <summary>
        /// LPAR名
        /// </summary>
        public string LparName;
        /// <summary>
        /// 移行異常終了状態で復旧未実施の場合はｔｒｕｅ
        /// </summary>
        public bool NeedRecovery;
        /// <summary>
        /// 移行進捗
        /// </summary>
        public bool MigrationProgress;
    }

}
