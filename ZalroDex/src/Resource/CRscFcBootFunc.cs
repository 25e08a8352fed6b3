/*
 * Builds FC boot function records for the resource layer from the adapter's CFcBootFunc
 * definitions and turns them into the viewer's CFcBootFuncData. The list overload walks each
 * virtual path in CVfcDevAssign and finds the first boot definition with the same slot, port and
 * VFC ID. It stamps LPAR data onto that definition and copies it with the single-item overload.
 * Paths in mode "D" are taken once per location and port, and the last overload does the field
 * copy to the viewer type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    /// <summary>
    /// LparNo is the only numeric field; every other field is a string copied as it arrives.
    /// </summary>
    public class CRscFcBootFunc
    {
        // ハイパーバイザIP
        public string HvmIP;
        // PCI No
        public string PciNo;
        // location
        public string Slot;
        // ポート番号
        public string PortNo;
        // LPAR番号
        public int LparNo;
        // VirtualHBAID
        public string VfcId;
        // Boot機能
        public string BootFunc;
        // WWN
        public string WWN;
        // LUN
        public string LuNo;
        // 接続タイプ
        public string ConType;
        // データレート
        public string DataRate;
        // Spin Up Delay
        public string SpinDelay;
        // Login Delay
        public string LoginDelay;
        // 永続的LUNバインド
        public string PersBind;
        // 特殊パラメータ
        public string ForcePara;
        // OS自動起動選択デバイス
        public string SelBootDev;
        // 多重ポートID
        public string MultiplePortId;
        // デバイス1 (AP)
        public string BootDev1;
        // デバイス2 (AP)
        public string BootDev2;
        // デバイス3 (AP)
        public string BootDev3;
        // デバイス4 (AP)
        public string BootDev4;
        // デバイス5 (IOD)
        public string BootDev5;
        // デバイス6 (IOD)
        public string BootDev6;
        // デバイス7 (IOD)
        public string BootDev7;
        // デバイス8 (IOD)
        public string BootDev8;

        /// <summary>
        /// Copies every field from the adapter object, and a null input gives null. The list
        /// overload calls it after setting VfcId and LparNo on the definition.
        /// </summary>
        static internal CRscFcBootFunc ConvertData(CFcBootFunc m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CRscFcBootFunc() { HvmIP = m.HvmIP, PciNo= m.PciNo, Slot = m.Slot, PortNo = m.PortNo, LparNo = m.LparNo, VfcId = m.VfcId,
                     BootFunc = m.BootFunc, WWN = m.WWN, LuNo = m.LuNo, ConType = m.ConType, DataRate = m.DataRate, SpinDelay = m.SpinDelay, LoginDelay=m.LoginDelay,
                     PersBind = m.PersBind, ForcePara = m.ForcePara, SelBootDev = m.SelBootDev, MultiplePortId = m.MultiplePortId, BootDev1 = m.BootDev1,
                     BootDev2 = m.BootDev2, BootDev3 = m.BootDev3, BootDev4 = m.BootDev4, BootDev5 = m.BootDev5, BootDev6 = m.BootDev6, BootDev7 = m.BootDev7,
                     BootDev8 = m.BootDev8
                };
            }
        }

        // 引数にサーバリソース定義ファイルから取得したBoot機能、PCIデバイス情報と、
        // 外部から取得した最新のPCIデバイス情報を指定する
        static internal List<CRscFcBootFunc> ConvertData(List<CVfcDevAssign> VfcDevAssign, List<CFcBootFunc> FcBootFunc)
        {
            // Result order follows VfcDevAssign, and a path with no matching definition adds
            // nothing. Both lists must be non-null, or the foreach throws.
            List<CRscFcBootFunc> retval = new List<CRscFcBootFunc>();

            // AP-D用の重複判定用のリスト
            List<string> CheckDistributeDev = new List<string>();

            // For mode "D" the lookup VFC ID is fixed at "1", and the key Location + "_" + PortNo
            // (for example "3_0") lets only the first path per location and port through. Any
            // other mode looks up by the path's own VfcID.
            foreach (CVfcDevAssign VirtualPath in VfcDevAssign)
            {
                // 存在判定用各変数
                string DistributeNo;
                string SerarchNo;

                // AP-DかAP-S判定
                if (VirtualPath.SchMod == "D")
                {
                    // SchModeがDであればAP-DかRVを配置
                    // どちらにしてもVfcIDは"1"
                    DistributeNo = "1";

                    // Regex = 仮想パス番号
                    string Regex = VirtualPath.Location + "_" + VirtualPath.PortNo;

                    // リストに存在していないか確認
                    if (CheckDistributeDev.Contains(Regex))
                    {
                        // 既にマッピングしていたらContinue
                        continue;
                    }
                    else
                    {
                        // マッピング済みでなければリストに登録
                        CheckDistributeDev.Add(Regex);
                    }
                }
                else
                {
                    // SchModeがDでなければVfcIDそのものを設定
                    DistributeNo = VirtualPath.VfcID;
                }

                // BootFuncの数だけ検索
                foreach (CFcBootFunc BootFunction in FcBootFunc)
                {
                    // 定義の有無を確認
                    if (VirtualPath.Location == BootFunction.Slot &&
                        VirtualPath.PortNo == BootFunction.PortNo &&
                        DistributeNo == BootFunction.VfcId)
                    {
                        // The matched definition object itself is changed here, so the caller's
                        // FcBootFunc list sees the new VfcId and LparNo. Once VfcId is set to "*",
                        // that definition no longer matches a later lookup with VfcId "1".
                        if (VirtualPath.SchMod == "D")
                        {
                            // AP-DやRVならVFCID"*"、LParNoは"0"
                            BootFunction.VfcId = "*";
                            BootFunction.LparNo = 0;
                        }
                        else
                        {
                            // AP-SならLparNoにLPAR番号を登録
                            BootFunction.LparNo = VirtualPath.LparNo;
                        }


                        // リストに登録してbreak
                        retval.Add(ConvertData(BootFunction));
                        // Only the first matching definition is used per path. The copy is taken
                        // after the fields are stamped, so it keeps this path's values even if a
                        // later path stamps the same definition again.
                        break;
                    }
                    else
                    {
                        // リストに登録しない
                        continue;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Unlike the other converters, a null input yields an empty CFcBootFuncData rather than
        /// null. HvmIP and PciNo are not carried over, and MultiplePortId becomes MultiplePortID.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CFcBootFuncData ConvertData(CRscFcBootFunc m)
        {
            CFcBootFuncData retdata = new CFcBootFuncData();

            if (m != null)
            {
                retdata.Slot = m.Slot;
                retdata.PortNo = m.PortNo;
                retdata.LparNo = m.LparNo;
                retdata.VfcId = m.VfcId;
                retdata.BootFunc = m.BootFunc;
                retdata.WWN = m.WWN;
                retdata.LuNo = m.LuNo;
                retdata.ConType = m.ConType;
                retdata.DataRate = m.DataRate;
                retdata.SpinDelay = m.SpinDelay;
                retdata.LoginDelay = m.LoginDelay;
                retdata.PersBind = m.PersBind;
                retdata.ForcePara = m.ForcePara;
                retdata.SelBootDev = m.SelBootDev;
                retdata.MultiplePortID = m.MultiplePortId;
                retdata.BootDev1 = m.BootDev1;
                retdata.BootDev2 = m.BootDev2;
                retdata.BootDev3 = m.BootDev3;
                retdata.BootDev4 = m.BootDev4;
                retdata.BootDev5 = m.BootDev5;
                retdata.BootDev6 = m.BootDev6;
                retdata.BootDev7 = m.BootDev7;
                retdata.BootDev8 = m.BootDev8;
            }
            return retdata;
        }

    }
}
