/*
 * Validates a hypervisor configuration file before it is applied. XmlSerialize loads the file into
 * a CConfFileData object, decrypting it unless a setting marks it as plain, and a set of static
 * checks then examine that object. ChkHVMData, ChkPPCIDevData, ChkLPARData and ChkHvmOptData look
 * only at the file, and each returns the first problem found as a VirtErrInfo, or
 * VirtErrInfo.Success. WrnChkConfig, ErrChkPhyConfig and ErrChkLogConfig compare the file with
 * live data in CHvmData and append every finding to a caller-owned list instead of stopping. The
 * later checks dereference fields such as PNicList and each ContainsPortNo without testing them,
 * relying on the file-only checks having rejected null or empty values.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.HvmConf;
using ZalroDex.HvmConf.Function;
using System.IO;
using System.Linq;
using System.Text;

namespace ZalroDex.HvmConf
{
    /// <summary>
    /// REST_Apiの外部IFデータのチェッククラス
    /// </summary>
    public class ChkExtData
    {
        #region エラー・警告コード
        // エラーコード
        public const ulong ERRCODE_ANALYSYSERROR           = 0x30068001UL;        // 01: 外部IFファイル解析エラー
        /// <summary>
        /// ERRCODE_INVALIDDATA is always built with two arguments, the element tag and the
        /// offending text, while ERRCODE_NULLDATA carries only the tag of the missing element, so a
        /// message for either code can rely on that argument count.
        /// </summary>
        public const ulong ERRCODE_INVALIDDATA             = 0x30068002UL;        // 02: データ不正
        /// <summary>
        /// Raised only for keys that repeat inside the file itself, such as a LparNo, a partition
        /// name, a VCom port or a Location/port key; clashes between the file and live hypervisor
        /// data use ERRCODE_REPETITIONDIFF instead.
        /// </summary>
        public const ulong ERRCODE_REPETITIONDATA          = 0x30068003UL;        // 03: 外部IF内でデータが重複
        // 警告コード
        public const ulong WRNCODE_NOTSELIALNO             = 0x30068004UL;        // 04: 外部IF内で重複
        // エラーコード
        public const ulong ERRCODE_RESOURCESHORTAGE        = 0x30068005UL;        // 05: リソース不足
        /// <summary>
        /// ChkLPARData uses this when a partition NIC or HBA row finds its physical port but the
        /// scheduling modes differ, and uses ERRCODE_RESOURCESHORTAGE when no physical row in the
        /// file holds that port at all.
        /// </summary>
        public const ulong ERRCODE_PCISCHEDULEERROR        = 0x30068006UL;        // 06: PCIスケジュールAPI結果異常発生
        public const ulong ERRCODE_UNSUPPORTVERSION        = 0x30068007UL;        // 07: 外部IFのバージョン非対応
        public const ulong ERRCODE_NULLDATA                = 0x30068008UL;        // 08: データなし
        /// <summary>
        /// Returned only by XmlSerialize, when decryption gives null and reports a non-empty error
        /// region; that region text is its single argument.
        /// </summary>
        public const ulong ERRCODE_XMLBREAKING             = 0x30068009UL;        // 09: パスワード不一致による外部IFファイル破損
        // 警告コード
        public const ulong WRNCODE_SELIALNODIFF            = 0x30068201UL;        // 01: シリアル不一致
        /// <summary>
        /// WrnChkConfig raises this when the file's SmtEnable value disagrees with "enable" or
        /// "disable" as derived from the live CPU thread numbers.
        /// </summary>
        public const ulong WRNCODE_BIOSSETDIFF             = 0x30068202UL;        // 02: 情報不一致(BIOS)
        public const ulong WRNCODE_ORDERINFODIFF           = 0x30068203UL;        // 03: 情報不一致
        public const ulong WRNCODE_RESOURCEDIFF            = 0x30068204UL;        // 04: 情報不一致(リソース)
        // エラーコード
        public const ulong ERRCODE_ORDERINFODIFF           = 0x30068205UL;        // 05: 情報不一致
        /// <summary>
        /// The physical and logical error checks raise this when a Location and port from the file
        /// has no matching entry in the live NIC or HBA port lists.
        /// </summary>
        public const ulong ERRCODE_NOTPCIDEVICE            = 0x30068206UL;        // 06: 存在しないPCIデバイス
        // 警告コード
        public const ulong WRNCODE_ALLREADYEXIST           = 0x30068207UL;        // 07: すでに存在
        /// <summary>
        /// Raised by ErrChkLogConfig when a name, VCom port or physical-port/VfcId pair from the
        /// file is already held by a different live partition.
        /// </summary>
        public const ulong ERRCODE_REPETITIONDIFF          = 0x30068208UL;        // 08: 装置内入力データ（ファイル内に存在するデータ）と重複
        // エラーコード
        public const ulong ERRCODE_ACTMAXOVER              = 0x30068209UL;        // 09: 自動起動の最大数超え
        public const ulong ERRCODE_ACTLPAREXIST            = 0x3006820AUL;        // 10: 自動起動のLPARが存在しない
        /// <summary>
        /// Its arguments are the computed number of shared NICs and the live limit taken from
        /// GetMaxVal("SHR_NIC").
        /// </summary>
        public const ulong ERRCODE_VNICMAXOVER             = 0x3006820BUL;        // 11: VNIC数超え
        public const ulong ERRCODE_ASSIGNPROCOVER          = 0x3006820CUL;        // 12: 割り当てプロセッサ数超え
        // 警告コード
        public const ulong WRNCODE_UNSUPPORTHVMRESTART     = 0x3006820DUL;        // 13: HVM再起動非対応
        // エラーコード
        public const ulong ERRCODE_SETVALUEOVER            = 0x3006820EUL;        // 14: 値の最大値を超える
        // 警告コード
        public const ulong WRNCODE_OPRATINGMODEDIFF        = 0x3006820FUL;        // 15: 動作モード不一致
        // エラーコード
        public const ulong ERRCODE_SETCONFIGFAIL           = 0x30068210UL;        // 16: 構成定義書API失敗
        #endregion

        #region メンバ
        // VNIC_SYSTEM_NO の最大値
        public const int MAX_VNICSYSNO = 1024;
        // VNIC_SYSTEM_NO の最小値
        public const int MIN_VNICSYSNO = 1;
        // LVM 装着数（BS2000 MP or DP/BS320/BS500/BS2500）
        public const int MAX_LOCATIONNO_BS2000 = 7;
        /// <summary>
        /// Location is accepted when it parses and is no greater than the cap for its blade type.
        /// For example, Location 8 passes on a type capped at 9 and fails on a type capped at 7.
        /// </summary>
        public const int MAX_LOCATIONNO_BS320 = 9;
        public const int MAX_LOCATIONNO_BS500 = 7;
        public const int MAX_LOCATIONNO_BS2500 = 16;
        // V-COM_PORT の最大値
        public const int MAX_VCOMPORT = 16;
        // V-COM_PORT の最小値
        public const int MIN_VCOMPORT = 1;
        //AUTO_ACTの最大値
        public const int MAX_AUTOACT = 99;
        //AUTO_ACTの最小値
        public const int MIN_AUTOACT = 1;
        //追加機能拡張版下のポートの値の最大値
        public const int MAX_PORTNUM = 3;
        //追加機能拡張版下のVnicNumの上限
        public const int MAX_VNICNUM_EXPANSION = 15;
        //基本機能版下のVnicNumの上限
        public const int MAX_VNICNUM_STANDARD = 7;
        // ChassisSerialNo の最大桁数
        public const int MAX_CHASSIS_SERIALNO_LENGTH = 16;
        // BladeSerialNo の最大桁数
        public const int MAX_BLADE_SERIALNO_LENGTH = 20;
        // VNICのロケーション
        public const string STRING_VNIC_LOCATION_NAME = "virtual";
        #endregion

        #region XMLファイル解析
        /// <summary>
        /// XMLファイルのを解析して、構造体(CConfFileData)に入れる。
        /// </summary>
        /// <param name="cls">XMLファイルを入れる構造体</param>
        /// <param name="XmlPath">XMLファイルパス</param>
        /// <returns></returns>
        public static VirtErrInfo XmlSerialize(
              ref CConfFileData cls
            , String XmlPath
            , String AESPass
        )
        {
            // Only InvalidOperationException is caught, which is how XmlSerializer reports
            // malformed or mismatched XML; its message becomes the single error argument. Other
            // exceptions, such as the one the StreamReader constructor raises for a missing file,
            // reach the caller.
            VirtErrInfo errInfo = VirtErrInfo.Success;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(CConfFileData));
                // The raw file is always read through a Shift-JIS reader, in both the plain and
                // the encrypted branch, so the ciphertext or plain XML is taken as text in that
                // encoding.
                using (StreamReader sr = new StreamReader(XmlPath, Encoding.GetEncoding("shift_jis") ))
                {
                    // With the NotEncryptXml setting on, the file is read as plain Shift-JIS XML
                    // and no password is used; otherwise the whole file is treated as ciphertext.
                    if (VirtInitialValue.GetBoolInitialValue("NotEncryptXml", false))
                    {
                        cls = (CConfFileData)xs.Deserialize(sr);
                    }
                    else
                    {
                        // The whole file is read into one string because AesDecrypt works on the
                        // complete text, not on a stream. AESPass is used only in this branch.
                        string stSrc = sr.ReadToEnd();
                        string stErrRegion = "";
                        stSrc = VirtLib.AesDecrypt(stSrc, AESPass, ref stErrRegion);
                        // A null result means decryption failed. A non-empty error region means
                        // the password did not match and the content is treated as broken; an
                        // empty region is reported as an internal error.
                        if (stSrc == null)
                        {
                            if (!string.IsNullOrEmpty(stErrRegion))
                                return new VirtErrInfo(ERRCODE_XMLBREAKING, eErrLevel.err, new Object[] { stErrRegion });
                            else
                                return VirtErrInfo.InternalError;
                        }
                        // The decrypted text is re-encoded as UTF-16 so that the serializer can
                        // detect the encoding from the stream; the Shift-JIS reader is used only
                        // for the raw file read.
                        Stream stream = new MemoryStream(Encoding.Unicode.GetBytes(stSrc));
                        // The memory stream is disposed as soon as deserialization ends, whether
                        // it succeeds or throws.
                        using (stream)
                        {
                            // cls is assigned only after a successful Deserialize. On a decryption
                            // failure or a parse exception the caller's reference keeps whatever
                            // it held before the call.
                            cls = (CConfFileData)xs.Deserialize(stream);
                        }
                    }
                    // The using block would close the reader anyway, so this explicit close is
                    // redundant but harmless.
                    sr.Close();
                }
            }
            catch (InvalidOperationException e)
            {
                errInfo = new VirtErrInfo(ERRCODE_ANALYSYSERROR, eErrLevel.err, new Object[] { e.Message });
            }
            return errInfo;
        }
        #endregion

        #region チェック
        /// <summary>
        /// 調査した値と入力された値を比較して、一致していなかったらエラーとして返す。
        /// </summary>
        /// <param name="cls">XMLから抽出したデータ</param>
        /// <returns></returns>
        public static VirtErrInfo ChkHVMData(CConfFileData cls)
        {
            // Presence of all five required elements is tested before any format check, and the
            // first failure is returned. A file with several problems therefore reports only the
            // earliest in this order: HvmIP, SubMask, Location, BladeType, VNicSystemNo, then the
            // formats.
            VirtErrInfo errInfo = VirtErrInfo.Success;

            // 「ハイパーバイザ関連情報」から必須項目を見ていく。Nullだと判断したらエラー。
            if (String.IsNullOrEmpty(cls.HvmConf.HvmIP))
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<HvmIP>" });
            }

            if (String.IsNullOrEmpty(cls.HvmConf.SubMask))
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<SubMask>" });
            }

            if (String.IsNullOrEmpty(cls.HvmConf.Location))
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<Location>" });
            }

            if (String.IsNullOrEmpty(cls.HvmConf.BladeType))
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<BladeType>" });
            }

            if (String.IsNullOrEmpty(cls.HvmConf.VNicSystemNo))
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<VNicSystemNo>" });
            }

            // 「ハイパーバイザ関連情報」の各チェックメソッドを呼び出す

            // 1.IPアドレスの桁数チェック
            // IPアドレスの形式 XXX.XXX.XXX.XXXとなっているか。
            // 0始まりのIPアドレスはNG
            if (!VirtLib.isValidIPZeroSuppress(cls.HvmConf.HvmIP))
            {
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<HvmIP>", cls.HvmConf.HvmIP });
            }

            // 2.サブネットマスクの桁数チェック
            if (!VirtLib.isValidSubnetMask(cls.HvmConf.SubMask))
            {
                // The subnet mask is required and validated, while the default gateway below is
                // optional and only its format is checked when present.
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<SubMask>", cls.HvmConf.SubMask });
            }

            // 3.デフォルトゲートウェイの桁数チェック
            // IPアドレスの形式 XXX.XXX.XXX.XXXとなっているか。
            if (!String.IsNullOrEmpty(cls.HvmConf.DefGW))
            {
                // IPアドレスの形式 XXX.XXX.XXX.XXXとなっているか。
                if (!VirtLib.isValidIP(cls.HvmConf.DefGW))
                {
                    return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<DefGW>", cls.HvmConf.DefGW });
                }
            }

            // 4.電源制御の指定値チェック
            if (!String.IsNullOrEmpty(cls.HvmConf.PowerControl))
            {
                if (!isPowerControlFormat(cls.HvmConf.PowerControl))
                {
                    return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PowerControl>" ,cls.HvmConf.PowerControl });
                }
            }

            // 6.HVM-ID( GUID の形式になっているか。"{00000000-0000-0000-0000-000000000000}"  であること。)
            if (!String.IsNullOrEmpty(cls.HvmConf.HvmID))
            {
                Boolean isErrHVMID = VirtHvmConfFunction.isValidHVMID(cls.HvmConf.HvmID);
                if (!isErrHVMID)
                {
                    return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<HvmID>", cls.HvmConf.HvmID});
                }
            }

            //Locationチェック
            int wkInt;
            // Location must be numeric. Only the upper bound is checked per blade type, so zero or
            // negative values pass here.
            if( !Int32.TryParse( cls.HvmConf.Location , out wkInt) ){
                // Int32.TryParse accepts surrounding white space and a leading sign by default, so
                // " 3" and "+3" both reach the blade-type comparison as 3.
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<Location>", cls.HvmConf.Location });
            }else
            {
                // Blade type names are matched exactly and case-sensitively. Any type that is not
                // listed is rejected, even when Location is valid.
                if (cls.HvmConf.BladeType == @"BS2000-MP" || cls.HvmConf.BladeType == @"BS2000-DP")
                {
                    if (wkInt > MAX_LOCATIONNO_BS2000)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<Location>", cls.HvmConf.Location});
                    }
                }
                else if (cls.HvmConf.BladeType == @"BS320")
                {
                    if (wkInt > MAX_LOCATIONNO_BS320)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<Location>", cls.HvmConf.Location});
                    }
                }
                else if (cls.HvmConf.BladeType == @"BS500")
                {
                    if (wkInt > MAX_LOCATIONNO_BS500)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<Location>", cls.HvmConf.Location });
                    }
                }
                else if (cls.HvmConf.BladeType == @"BS2500")
                {
                    if (wkInt > MAX_LOCATIONNO_BS2500)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<Location>", cls.HvmConf.Location });
                    }
                }
                else
                {
                    // The blade type is judged only after Location has parsed. A file with a
                    // non-numeric Location and an unknown blade type therefore reports Location.
                    return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<BladeType>", cls.HvmConf.BladeType });
                }
            }

            //VNicSystemNoチェック
            int vNicSystemNo = isParse(cls.HvmConf.VNicSystemNo);
            // isParse turns non-numeric text into -1, which falls below MIN_VNICSYSNO, so one
            // range test covers both bad text and out-of-range numbers. For example, "0", "1025"
            // and "x" fail, while "1" and "1024" pass.
            if (vNicSystemNo < MIN_VNICSYSNO || vNicSystemNo > MAX_VNICSYSNO)
            {
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<VNicSystemNo>", cls.HvmConf.VNicSystemNo });
            }

            //ChassisSerialNoチェック
			if (!String.IsNullOrEmpty(cls.ChassisInfo.ChassisSerialNo) && (cls.ChassisInfo.ChassisSerialNo.Length > MAX_CHASSIS_SERIALNO_LENGTH))
            {
                // Serial numbers are optional, and only their length is limited. For example, a
                // 17-character chassis serial fails while a 16-character one passes; the blade
                // serial below allows up to 20.
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<ChassisSerialNo>", cls.ChassisInfo.ChassisSerialNo });
            }

            //BladeSerialNoチェック
			if (!String.IsNullOrEmpty(cls.HvmConf.BladeSerialNo) && (cls.HvmConf.BladeSerialNo.Length > MAX_BLADE_SERIALNO_LENGTH))
            {
                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<BladeSerialNo>", cls.HvmConf.BladeSerialNo});
            }

            // Reaching this line means every check passed, so the Success value set at the start
            // is returned unchanged.
            return errInfo;
        }

        /// <summary>
        /// PHY_PCIデバイスデータ内の必須項目がnullでないかチェックする。
        /// </summary>
        /// <param name="cls"></param>
        /// <returns></returns>
        public static VirtErrInfo ChkPPCIDevData(CConfFileData cls)
        {
            // Both physical lists must be present, though either may be empty. Each NIC and HBA
            // row must carry Location, ContainsPortNo and SchMod, and the first problem found is
            // returned.
            VirtErrInfo errInfo = VirtErrInfo.Success;

            if (cls.PNicList == null)
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PNicList>" });
            }
            if (cls.PHbaList == null)
            {
                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PHbaList>" });
            }

            // The NIC and HBA keys are collected in separate lists, so the same Location/port key
            // may appear once among NIC rows and once among HBA rows without being reported.
            List<String> locationCheckList = new List<String>();
            String result;
            List<String> checkListForHBA = new List<String>();
            String resultForHBA;

            foreach (CPNicConfData ex in cls.PNicList)
            {
                // ネットワーク
                if (String.IsNullOrEmpty(ex.Location))
                {
					return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PNicList><Location>" });
                }
                if (String.IsNullOrEmpty(ex.ContainsPortNo))
                {
					return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PNicList><ContainsPortNo>" });
                }
                if (String.IsNullOrEmpty(ex.SchMod))
                {
					return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PNicList><SchMod>" });
                }
                // VNICのLocationは調べる必要がない
                if (ex.Location.ToLower() == STRING_VNIC_LOCATION_NAME)
                {
                    // Virtual rows leave before the port, scheduling-mode and duplicate checks, so
                    // they are never added to locationCheckList and several virtual rows may share
                    // one key.
                    continue;
                }
                // LocationがVirtualの場合を除き、存在するか確認
                if (!isContainPort(ex.ContainsPortNo, "NIC"))
                {
					// isContainPort compares parsed numbers, so a port list that repeats a value
					// in any spelling, such as "0,0" or "1,01", ends here.
					return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PNicList>", "<Location>" + ex.Location + " <ContainsPortNo>" + ex.ContainsPortNo });
                }
                // The scheduling mode is accepted in either case here, but the later comparisons
                // against "S" are case-sensitive. A lowercase "s" passes this check but is not
                // treated as shared mode afterwards.
                if (ex.SchMod.ToUpper() != "S" && ex.SchMod.ToUpper() != "D")
                {
					return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PNicList>", "<Location>" + ex.Location + " <SchMod>" + ex.SchMod });
                }
                // The duplicate key joins Location and the whole port string, for example "3/0,1".
                // Rows "3/0,1" and "3/1,0" are not seen as duplicates.
                result = ex.Location + "/" + ex.ContainsPortNo;
                if (locationCheckList.Contains(result))
                {
					return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { "<PNicList>", "<Location>" + ex.Location + " <ContaionsPortNo>" + ex.ContainsPortNo });
                }
                // A key is recorded only after its row has passed every check, so the first
                // occurrence is kept and the second is reported.
                locationCheckList.Add(result);
            }

            // HBA rows get the same checks as NIC rows, except that there is no virtual-location
            // exemption.
            foreach (CPHbaConfData ex in cls.PHbaList)
            {
                // ストレージ
                if (String.IsNullOrEmpty(ex.Location))
                {
					return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PHbaList><Location>" });
                }
                if (String.IsNullOrEmpty(ex.ContainsPortNo))
                {
					return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PHbaList><ContainsPortNo>" });
                }
                if (String.IsNullOrEmpty(ex.SchMod))
                {
                    return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<PHbaList><SchMod>" });
                }
                // 存在するか確認(HBAにVnicは入らない)
                if (!isContainPort(ex.ContainsPortNo, "HBA"))
                {
					// HBA port lists go through the same repeated-number test as NIC lists; for
					// example "2,2" is rejected.
					return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PHbaList>", "<Location>" + ex.Location + " <ContainsPortNo>" + ex.ContainsPortNo });
                }
                if (ex.SchMod.ToUpper() != "S" && ex.SchMod.ToUpper() != "D")
                {
					return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PHbaList>", "<Location>" + ex.Location + " <SchMod>" + ex.SchMod });
                }
                resultForHBA = ex.Location + "/" + ex.ContainsPortNo;
                if (checkListForHBA.Contains(resultForHBA))
                {
					return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { "<PHbaList>", "<Location>" + ex.Location + " <ContaionsPortNo>" + ex.ContainsPortNo });
                }
                checkListForHBA.Add(resultForHBA);
            }

            return errInfo;
        }

        /// <summary>
        /// LPARデータ内の必須項目がnullでないかチェックする。
        /// </summary>
        /// <param name="cls"></param>
        /// <returns></returns>
        public static VirtErrInfo ChkLPARData(CConfFileData cls)
        {
            // Walks the partitions in file order and returns the first problem. The three lists
            // below carry LparNo, name and VCom values across all partitions, while the NIC and
            // HBA key lists are rebuilt for each partition.
            VirtErrInfo errInfo = VirtErrInfo.Success;
            List<String> locationCheckList = new List<String>();
            List<String> nameCheckList = new List<String>();
            List<String> vComCheckList = new List<String>();
            String Lpar = "";

            // This assumes LparList is non-null; unlike the physical lists, it is not
            // null-checked.
            foreach (CLparConfData ex in cls.LparList)
            {
                if (String.IsNullOrEmpty(ex.LparNo))
                {
                    return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { "<LparNo>" });
                }

                //LPORメッセージ用文字列
                Lpar = "<LparNo>" + ex.LparNo + " ";

                if (String.IsNullOrEmpty(ex.EditMode))
                {
                    return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<EditMode>" });
                }
                // AddEdit is the only edit mode accepted for partitions and their NIC and HBA
                // rows, compared case-insensitively.
                if (ex.EditMode.ToLower() != ConfEditMode.AddEdit.ToString().ToLower())
                {
                    return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<EditMode>", ex.EditMode });
                }
                // LparNo is compared as raw text, so "1" and "01" are not seen as duplicates here.
                if (locationCheckList.Contains(ex.LparNo))
                {
                    return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { Lpar + "<LparNo>", ex.LparNo });
                }
                locationCheckList.Add(ex.LparNo);

                // Name is optional. An absent name skips both the format check and the uniqueness
                // list, so any number of partitions may omit it.
                if (!String.IsNullOrEmpty(ex.Name))
                {
                    // Lpar名チェック
                    Boolean isErr = VirtHvmConfFunction.isValidLparName(ex.Name);
                    if (!isErr)
                    {
						return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparName>", ex.Name });
                    }
                    if (nameCheckList.Contains(ex.Name))
                    {
						return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { Lpar + "<LparName>", ex.Name });
                    }
                    nameCheckList.Add(ex.Name);
                }
                
                //<MemSize>テスト　0より大きく、メモリ数256(MB)単位の倍数であること
                if (!String.IsNullOrEmpty(ex.MemSize))
                {
                    // Non-numeric text is reported as invalid data. For example, 512 passes,
                    // while 300 and 0 are rejected.
                    if (isParse(ex.MemSize) % 256 != 0 || isParse(ex.MemSize) == 0)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<MemSize>", ex.MemSize });
                    }
                }

                //<DedCPU><ShrCPU>テスト
                if (!String.IsNullOrEmpty(ex.DedCPU) || !String.IsNullOrEmpty(ex.ShrCPU))
                {
                    // Once either CPU value is given, both are parsed, and an absent one becomes
                    // -1 and is rejected, so in effect both are required. At most one may be
                    // non-zero: Ded 2 with Shr 0 passes, Ded 0 with Shr 0 passes, and Ded 2 with
                    // Shr 1 fails.
                    int Ded = isParse(ex.DedCPU);
                    if (Ded < 0)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<DedCPU>", ex.DedCPU });
                    }
                    int Shr = isParse(ex.ShrCPU);
                    if (Shr < 0)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<ShrCPU>", ex.ShrCPU });
                    }
                    if (Ded != 0 && Shr != 0)
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<DedCPU><ShrCPU>", "<DedCPU>" + ex.DedCPU + " <ShrCPU>" + ex.ShrCPU });
                    }
                }
                //<AutoAct>テスト
                //パースできないまたは範囲ではないならエラーとする。
                if (!String.IsNullOrEmpty(ex.AutoAct))
                {
                    // Non-numeric text becomes -1 through isParse and falls to the "off" test, so
                    // words such as "on" are rejected along with "0" and "100".
                    int iAutoActParse = isParse(ex.AutoAct);
                    // AutoAct must be 1..99 or the literal "off" in any case.
                    if (iAutoActParse < MIN_AUTOACT || iAutoActParse > MAX_AUTOACT)
                    {
                        if (ex.AutoAct.ToLower() != "off")
                        {
                            return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<AutoAct>", ex.AutoAct });
                        }
                    }
                    
                }

                //<VCom>テスト
                if (!String.IsNullOrEmpty(ex.VCom))
                {
                    // Values outside 1..16, including "0", "17" and non-numeric text, are accepted
                    // only as "off" in any case. "off" is never added to vComCheckList, so many
                    // partitions may use it.
                    int VComParse = isParse(ex.VCom);
                    // An in-range VCom must be unique in the file. The duplicate test uses the raw
                    // text, so "1" and "01" do not collide.
                    if (( MIN_VCOMPORT <= VComParse) && (VComParse <= MAX_VCOMPORT))
                    {
                        if (vComCheckList.Contains(ex.VCom))
                        {
                            return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { Lpar + "<VCom>", ex.VCom });
                        }
                        vComCheckList.Add(ex.VCom);
                    }else if (ex.VCom.ToLower() != "off")
                    {
                        return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<VCom>", ex.VCom });
                    }
                }

                //NIC
                if (ex.LparNicList != null)
                {
                    // Keys are rebuilt for each partition, so two partitions may both use Location
                    // 3, port 0 and VNicNum 2 without error here.
                    List<string> PNicCheckList = new List<String>();
                    foreach (CLparNicConfData exLNic in ex.LparNicList)
                    {
                        if (String.IsNullOrEmpty(exLNic.EditMode))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><EditMode>" });
                        }
                        if (String.IsNullOrEmpty(exLNic.Location))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><Location>" });
                        }
                        if (String.IsNullOrEmpty(exLNic.PortNo))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><PortNo>" });
                        }
                        if (String.IsNullOrEmpty(exLNic.SchMod))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><SchMod>" });
                        }
                        // The extra VNicNum and SegID requirements apply only to the exact
                        // uppercase "S".
                        if (exLNic.SchMod == "S")
                        {
                            // In shared mode a row must also name its VNicNum and SegID. Dedicated
                            // rows skip both checks, so VNicNum may be empty in their duplicate
                            // key below.
                            if (String.IsNullOrEmpty(exLNic.VNicNum))
                            {
                                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><VNicNum>" });
                            }
                            if (String.IsNullOrEmpty(exLNic.SegID))
                            {
                                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><SegID>" });
                            }
                            // 機能拡張版かどうか
                            int MAX_VNICNUM = MAX_VNICNUM_STANDARD;
                            // The VNicNum limit is 15 in expansion mode and 7 otherwise, and the
                            // range is inclusive of 0.
                            if (!String.IsNullOrEmpty(cls.HvmConf.HVMOperatingMode) && cls.HvmConf.HVMOperatingMode.ToLower() == "expansion")
                            {
                                MAX_VNICNUM = MAX_VNICNUM_EXPANSION;
                            }
                            // The operating-mode test ignores case, so "Expansion" also raises the
                            // limit. Non-numeric VNicNum becomes -1 and fails the lower bound.
                            int vNicNum = isParse(exLNic.VNicNum);
                            if (vNicNum < 0 || vNicNum > MAX_VNICNUM)
                            {
                                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><VNicNum>", exLNic.VNicNum });
                            }

                            // isSegID rejects a segment ID beginning with 'V' unless the NIC's
                            // Location is the virtual one, compared ignoring case.
                            if (!isSegID(exLNic.SegID, exLNic.Location))
                            {
								return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><SegID>", exLNic.SegID });
                            }
                        }

                        // EditMode is validated only after the shared-mode checks, so a row with a
                        // bad EditMode and a missing VNicNum reports the VNicNum.
                        if (exLNic.EditMode.ToLower() != ConfEditMode.AddEdit.ToString().ToLower())
                        {
							return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparNicList><EditMode>", exLNic.EditMode });
                        }

                        //<LOCATION><Port_No>が<PNicList>に存在するか、<S\D_MOD>が一致するか。
                        Boolean isLNicExistPNic = false;
                        // If PNicList is empty, this loop never runs, so even a virtual-location
                        // NIC falls through to the resource-shortage error.
                        foreach (CPNicConfData exPNic in cls.PNicList)
                        {
                            // HVM NICの場合は、PhyPort情報がない為処理をスキップする
                            if (exLNic.Location.ToLower() == STRING_VNIC_LOCATION_NAME)
                            {
                                // A virtual NIC is accepted on the first pass through the loop
                                // without any port or mode match.
                                isLNicExistPNic = true;
                                break;
                            }
                            if (exLNic.Location == exPNic.Location)
                            {
                                // PortNo must match one of the comma-separated entries exactly as
                                // text, with no trimming. The scheduling mode must then also match
                                // the physical row.
                                string[] PortNo = exPNic.ContainsPortNo.Split(',');
                                // The first physical row that holds the port decides the outcome.
                                // If its SchMod differs, the error is returned even if a later row
                                // with the same Location would have matched.
                                if (PortNo.Contains(exLNic.PortNo))
                                {
                                    // PciNoステータスが一致するかチェック
                                    if (exLNic.SchMod != exPNic.SchMod)
                                    {
										return new VirtErrInfo(ERRCODE_PCISCHEDULEERROR, eErrLevel.err, new[] { Lpar + "<LparNicConfData>", "<Location>" + exLNic.Location + " <PortNo>" + exLNic.PortNo + " <SchMod>" + exLNic.SchMod });
                                    }
                                    isLNicExistPNic = true;
                                    break;
                                }
                            }
                        }
                        // Reached when no physical NIC row has this Location with this PortNo
                        // among its listed ports.
                        if (!isLNicExistPNic)
                        {
							return new VirtErrInfo(ERRCODE_RESOURCESHORTAGE, eErrLevel.err, new[] { Lpar + "<LparNicConfData>", "<Location>" + exLNic.Location + " <PortNo>" + exLNic.PortNo + " <SchMod>" + exLNic.SchMod });
                        }

                        // Within one partition, the key Location/PortNo/VNicNum must be unique,
                        // for example "3/0/2".
                        String result = exLNic.Location + "/" + exLNic.PortNo+"/"+exLNic.VNicNum;
                        if (PNicCheckList.Contains(result))
                        {
											return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { Lpar + "<PNicList>", "<Location>" + exLNic.Location + " <PortNo>" + exLNic.PortNo + " <VNicNum>" + exLNic.VNicNum});
                        }
                        PNicCheckList.Add(result);
                    }
                    
                }
                if (ex.LparHbaList != null)
                {
                    // HBA rows follow the same pattern as NIC rows. Shared rows need a VfcId, and
                    // the per-partition key is Location/PortNo/VfcId.
                    List<string> LHbaCheckList = new List<string>();
                    foreach (CLparHbaConfData exLHba in ex.LparHbaList)
                    {
                        if (String.IsNullOrEmpty(exLHba.EditMode))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><EditMode>" });
                        }
                        if (String.IsNullOrEmpty(exLHba.Location))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><Location>" });
                        }
                        if (String.IsNullOrEmpty(exLHba.PortNo))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><PortNo>" });
                        }
                        if (String.IsNullOrEmpty(exLHba.SchMod))
                        {
                            return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><SchMod>" });
                        }
                        if (exLHba.SchMod == "S")
                        {
                            if (String.IsNullOrEmpty(exLHba.VfcId))
                            {
                                return new VirtErrInfo(ERRCODE_NULLDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><VfcId>" });
                            }
                            // VfcId is limited to 1..15 regardless of operating mode.
                            int MAX_VFCID = MAX_VNICNUM_EXPANSION; //リソースの上限ではなく、動的割当ての上限値にしました。
                            // Non-numeric text becomes -1 and "0" is below the lower bound, so
                            // both fail here, unlike VNicNum, which allows 0.
                            int cnvExlHba = isParse(exLHba.VfcId);
                            if (!(1 <= cnvExlHba && cnvExlHba <= MAX_VFCID)) 
                            {
                                return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><VfcId>", exLHba.VfcId });
                            }
                        }

                        if (exLHba.EditMode.ToLower() != ConfEditMode.AddEdit.ToString().ToLower())
                        {
                            return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { Lpar + "<LparHbaList><EditMode>", exLHba.EditMode });
                        }

                        //<LOCATION><Port_No>が<PHbaList>に存在するか、<S\D_MOD>が一致するか。
                        Boolean isLhbaExistPhba = false;
                        // HBA rows have no virtual-location exemption, so every HBA row must match
                        // a physical HBA row by Location and listed port.
                        foreach (CPHbaConfData exPHba in cls.PHbaList)
                        {
                            if (exLHba.Location == exPHba.Location)
                            {
                                string[] PortNo = exPHba.ContainsPortNo.Split(',');
                                if (PortNo.Contains(exLHba.PortNo))
                                {
                                    // PciNoステータスが一致するかチェック
                                    if (exLHba.SchMod != exPHba.SchMod)
                                    {
										return new VirtErrInfo(ERRCODE_PCISCHEDULEERROR, eErrLevel.err, new[] { Lpar + "<LparHbaConfData>", "<Location>" + exLHba.Location + " <PortNo>" + exLHba.PortNo + " <SchMod>" + exLHba.SchMod });
                                    }
                                    isLhbaExistPhba = true;
                                    break;
                                }
                            }
                        }
                        if (!isLhbaExistPhba)
                        {
											return new VirtErrInfo(ERRCODE_RESOURCESHORTAGE, eErrLevel.err, new[] { Lpar + "<LparHbaConfData>", "<Location>" + exLHba.Location + " <PortNo>" + exLHba.PortNo + " <SchMod>" + exLHba.SchMod });
                        }

                        // As with NICs, dedicated HBA rows may leave VfcId empty, so their key
                        // ends in "/".
                        String result = exLHba.Location + "/" + exLHba.PortNo + "/" + exLHba.VfcId;
                        if ( LHbaCheckList.Contains(result))
                        {
											// Duplicate HBA rows are reported with the
											// "<PNicList>" label.
											return new VirtErrInfo(ERRCODE_REPETITIONDATA, eErrLevel.err, new[] { Lpar + "<PNicList>", "<Location>" + exLHba.Location + " <PortNo>" + exLHba.PortNo });
                        }
                        LHbaCheckList.Add(result);
                    }
                }//ストレージ
            }
            return errInfo;
        }

        /// <summary>
		/// HvmOption情報のcheckメソッド
        /// </summary>
        /// <param name="cls">定義ファイルのパース結果</param>
        /// <returns></returns>
        public static VirtErrInfo ChkHvmOptData(CConfFileData cls)
        {
            // HvmOptConf is dereferenced directly. PreStateAutoAct is optional and, when present,
            // must equal a SetFlagType member name ignoring case.
            VirtErrInfo errInfo = VirtErrInfo.Success;

			// PreStateAutoAct 入力チェック
			if (!String.IsNullOrEmpty(cls.HvmOptConf.PreStateAutoAct) && !isFlagFormat(cls.HvmOptConf.PreStateAutoAct))
			{
				return new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PreStateAutoAct>", cls.HvmOptConf.PreStateAutoAct });
			}

            return errInfo;
        }
        #endregion

        #region 警告チェック
        /// <summary>
        /// 警告チェック
        /// </summary>
        /// <param name="cls">定義ファイルパース後データ</param>
        /// <param name="d">HVM調査データ</param>
        /// <param name="WrnList">警告エラー情報</param>
        public static void WrnChkConfig(CConfFileData cls, CHvmData d, ref List<VirtErrInfo> WrnList)
        {
            // HVMデータとサーバシリアル番号が不一致
            if (!String.IsNullOrEmpty(cls.ChassisInfo.ChassisSerialNo) && cls.ChassisInfo.ChassisSerialNo.TrimEnd() != d.ChassisSerialNo.TrimEnd())
            {
                // Every difference found is appended to WrnList and processing continues, so one
                // call can add several warnings. Serials are compared after TrimEnd on both sides,
                // so a live "AB12  " matches a file "AB12", and the arguments are tag, file value
                // and live value.
                WrnList.Add(new VirtErrInfo(WRNCODE_SELIALNODIFF, eErrLevel.warn, new[] { "<ChassisSerialNo>", cls.ChassisInfo.ChassisSerialNo.TrimEnd(), d.ChassisSerialNo.TrimEnd() }));
            }
            // HVMデータとブレードシリアル番号が不一致
            if (!String.IsNullOrEmpty(cls.HvmConf.BladeSerialNo) &&cls.HvmConf.BladeSerialNo.TrimEnd() != d.BladeSerialNo.TrimEnd())
            {
                WrnList.Add(new VirtErrInfo(WRNCODE_SELIALNODIFF, eErrLevel.warn, new[] { "<BladeSerialNo>", cls.HvmConf.BladeSerialNo.TrimEnd(), d.BladeSerialNo.TrimEnd() }));
            }
            // HdwThreadEnabled設定情報が不一致
            if (cls.HvmBiosConf.SmtEnable.ToLower() != "blank")
            {
                // A SmtEnable of "blank" in any case skips this check. Otherwise threading counts
                // as enabled if any live CPU has a non-zero ThreadNo, and the file value is
                // compared with "enable" or "disable" ignoring case.
                bool SmtEnableFlg = false;
                foreach (CPhyCpuData ex in d.ListPCpu)
                {
                    if (ex.ThreadNo != 0)
                    {
                        SmtEnableFlg = true;
                        break;
                    }
                }
                string HdwThreadEnabled;
                if (SmtEnableFlg)
                    HdwThreadEnabled = "enable";
                else
                    HdwThreadEnabled = "disable";

                if (cls.HvmBiosConf.SmtEnable.ToLower() != HdwThreadEnabled)
                {
                    WrnList.Add(new VirtErrInfo(WRNCODE_BIOSSETDIFF, eErrLevel.warn, new[] { "<SmtEnable>", cls.HvmBiosConf.SmtEnable, HdwThreadEnabled }));
                }
            }

            //TotalProc    	コメント: 	HVM:   	ETCから抽出。 <State> = ActまたはStd の <Thread> の個数。  <State> = Dea は除く。
            //積んでいるCPUの個数と動作状態に応じて登録されている個数が変わる。「CPU残り個数」の計算に影響してしまう。警告する。
            int TotalProcVal;
            if (!String.IsNullOrEmpty(cls.HvmConf.TotalCpu))
            {
                // 値を計算する
                TotalProcVal = 0;
                // Every CPU whose State is not null and not "DEA" is counted. The result is
                // compared as text, so "08" differs from 8.
                foreach (CPhyCpuData ex in d.ListPCpu)
                {
                    // Stateが"-"はdea
                    if (ex.State != null && ex.State != "DEA")
                    {
                        // For example, four live CPUs with States "ACT", "STD", "DEA" and null
                        // give a count of 2, which is then compared with the file text "2".
                        TotalProcVal++;
                    }
                }
                // 判定する
                if (cls.HvmConf.TotalCpu != TotalProcVal.ToString())
                {
                    WrnList.Add(new VirtErrInfo(WRNCODE_RESOURCEDIFF, eErrLevel.warn, new Object[] { "<TotalCpu>", cls.HvmConf.TotalCpu, TotalProcVal }));
                }
            }

            //TotalMem 
            if (!String.IsNullOrEmpty(cls.HvmConf.TotalMem) && cls.HvmConf.TotalMem != d.TotalMem.ToString())
            {
                // Memory sizes are compared as text against the live number's ToString, so the
                // file must use the same units and no padding; "1024 " differs from 1024.
                WrnList.Add(new VirtErrInfo(WRNCODE_RESOURCEDIFF, eErrLevel.warn, new Object[] { "<TotalMem>", cls.HvmConf.TotalMem, d.TotalMem }));
            }

            //SysMem
            if (!String.IsNullOrEmpty(cls.HvmConf.SysMem) && cls.HvmConf.SysMem != d.SysMem.ToString())
            {
                WrnList.Add(new VirtErrInfo(WRNCODE_RESOURCEDIFF, eErrLevel.warn, new Object[] { "<SysMem>", cls.HvmConf.SysMem, d.SysMem}));
            }

            //UserMem
            if (!String.IsNullOrEmpty(cls.HvmConf.UserMem) && cls.HvmConf.UserMem != d.UserMem.ToString())
            {
                WrnList.Add(new VirtErrInfo(WRNCODE_RESOURCEDIFF, eErrLevel.warn, new Object[] { "<UserMem>", cls.HvmConf.UserMem, d.UserMem}));
            }

            // #値同一性チェック対象
            // VnicSystemNo
            if (cls.HvmConf.VNicSystemNo != d.VNicSystemNo)
            {
                // VNicSystemNo is compared without any emptiness guard, trimming or parsing, so
                // any textual difference produces a warning.
                WrnList.Add(new VirtErrInfo(WRNCODE_ORDERINFODIFF, eErrLevel.warn, new Object[] { "<VNicSystemNo>", cls.HvmConf.VNicSystemNo, d.VNicSystemNo }));
            }

            //AutoActState	    設定可能な LPAR_ACT の合計値を超えるとき警告とする。
            // #Enableの定義のみ合計値に数える。
            {
                // The limit comes from the live hypervisor. Each partition counted below adds at
                // most one, whatever its AutoAct value.
                int MAX_AutoAct = d.GetMaxVal("LPAR_ACT");
                int SumAutoAct = 0;

                // Only partitions that exist on the hypervisor are counted. A file partition with
                // no live counterpart adds nothing to the auto-activate total.
                foreach (CLparData ex in d.ListLpar)
                {
                    //定義ファイルから.FindメソッドをこのLparに対して実行する。
                    CLparConfData LparConfEx = cls.LparList.Find(x => x.LparNo == ex.LparNo.ToString());

                    //「存在しない」->「追加予定」の場合
                    if (LparConfEx == null)
                    {
                        // A live partition that the file does not mention still counts when its
                        // live AutoAct parses to a positive number, for example "3"; "off" gives
                        // -1 and does not count.
                        if (isParse(ex.AutoAct) > 0)
                        {
                            SumAutoAct++;
                        }
                        continue;
                    }
                    //「存在する」->「追加予定」の場合
                    else
                    {
                        if (!String.IsNullOrEmpty(LparConfEx.AutoAct))
                        {
                            // A partition counts once if either the file or the live value enables
                            // auto-activate. A file value of "off" therefore does not cancel a
                            // live activation.
                            if (isParse(LparConfEx.AutoAct) > 0 || isParse(ex.AutoAct) > 0)
                            {
                                // For example, a file value of "off" with a live value of "3"
                                // counts as one, and a file value of "5" with a live value of
                                // "off" also counts as one.
                                SumAutoAct++;
                            }
                        }

                        // EDITMODE_ADD が送られた時にHVM上に該当LPAR_NOが存在していた場合
                        if (LparConfEx != null && ex.Defined)
                        {
							// The warning is raised only when the live partition is marked
							// Defined. A live but undefined partition with the same number is
							// silently accepted.
							WrnList.Add(new VirtErrInfo(WRNCODE_ALLREADYEXIST, eErrLevel.warn, new Object[] { "<LparNo>", ex.LparNo }));
                            continue;
                        }
                    }
                }

                // With, say, a limit of 8 and nine partitions counted, one entry is added carrying
                // 9 and 8 as its arguments.
                if (SumAutoAct > MAX_AutoAct)
                {
                    // This is raised at warning level, even though the code is an error code.
                    WrnList.Add(new VirtErrInfo(ERRCODE_ACTMAXOVER, eErrLevel.warn, new Object[] { "<AutoAct>", SumAutoAct, MAX_AutoAct }));
                }
            }

            //OPERATION_MODE
            {
                // The restart warning needs the live firmware entry named "HVM F/W", whose Version
                // is its only argument. Without that entry, no restart check is made.
                CHvmFwVerData VirtFw = d.ListFwVer.Find(x => x.FwName == "HVM F/W");
                if (VirtFw != null)
                {
                    // PowerControl is optional, as in ChkHVMData, so a missing value is
                    // skipped.
                    if (!String.IsNullOrEmpty(cls.HvmConf.PowerControl) && cls.HvmConf.PowerControl.ToLower() == "reboot" && !d.isFacEnable(FacilityName.HvmRestart))
                    {
                        WrnList.Add(new VirtErrInfo(WRNCODE_UNSUPPORTHVMRESTART, eErrLevel.warn, new[] { VirtFw.Version }));
                    }
                }
                // HVMの動作モードが違った時の警告
                if (!VirtLib.GetBleadKind(cls.HvmConf.BladeType).Equals(VirtComConst.BladeKind.BS500))
                {
                    // For the blade kind tested here the mode comparison is skipped. For other
                    // kinds the file mode, when present, must equal the live mode exactly,
                    // including case.
                    if (cls.HvmConf.HVMOperatingMode != null && cls.HvmConf.HVMOperatingMode != d.OperatingMode)
                    {
                        WrnList.Add(new VirtErrInfo(WRNCODE_OPRATINGMODEDIFF, eErrLevel.warn, new[] { "<HVMOperatingMode>", cls.HvmConf.HVMOperatingMode, d.OperatingMode }));
                    }
                }
            }
        }
        #endregion

        #region 物理側 エラーチェック
        /// <summary>
        /// 物理側エラーチェック
        /// </summary>
        /// <param name="cls">定義ファイルパース後データ</param>
        /// <param name="d">HVM調査データ</param>
        /// <param name="ErrList">HVMコンフィグAPI判定用</param>
        public static void ErrChkPhyConfig(CConfFileData cls, CHvmData d, ref List<VirtErrInfo> ErrList)
        {
            // A null list is replaced with a new one through the ref parameter, so the caller
            // always gets back a list holding any findings.
            if (ErrList == null)
            {
                ErrList = new List<VirtErrInfo>();
            }

            //ブレードの型番が違ったら即エラー(BS500系は種別で比較)
            if (VirtLib.GetBleadKind(cls.HvmConf.BladeType).Equals(VirtComConst.BladeKind.BS500))
            {
                if (!VirtLib.GetBleadKind(d.BladeType).Equals(VirtComConst.BladeKind.BS500))
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_ORDERINFODIFF, eErrLevel.err, new[] { "<BladeType>", cls.HvmConf.BladeType, d.BladeType }));
                }
            }
            else
            {
                if (cls.HvmConf.BladeType != d.BladeType)
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_ORDERINFODIFF, eErrLevel.err, new[] { "<BladeType>", cls.HvmConf.BladeType, d.BladeType }));
                }
            }

            //Localtion<NIC>
            //custompci.py形式で表される物理ポート番号のうち、
            //定義ファイルに記載した物理ポート番号カンマ区切り。
            List<string> NICCheckList = new List<String>();
            Boolean foundFlag;
            // Each file NIC row must match a live NIC port by Location and by the first port in
            // its list. Later ports in the list are not looked up.
            foreach (CPNicConfData exPNic in cls.PNicList)
            {
                //ロケーション、ポート
                CPhyNicPortData foundPNic = null;
                string[] PortNo = exPNic.ContainsPortNo.Split(',');
                // Split never returns null, so this branch cannot run. Only the first listed port
                // is looked up in the live data.
                if (PortNo == null) {
                    ErrList.Add(new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PNicList><ContainsPortNo>", exPNic.ContainsPortNo }));
                }
                foundFlag = false;
                foreach (CPhyNICData exPNicData in d.ListPNic)
                {
                    //指定されたLocanitonとポートNo.(Locationに同じポートはありえないけど一応このまま)
                    foundPNic = exPNicData.ListPNicPort.Find(x => x.Location == exPNic.Location && x.PortNo == PortNo[0]);
                    if (foundPNic != null)
                    {
                        foundFlag = true;
                        if (exPNic.SchMod == "S")
                        {
                            // A PCI number is added for every live NIC that matches, so one shared
                            // file row can add more than one entry.
                            NICCheckList.Add(foundPNic.PciNo);
                        }
                    }
                }
                if (!foundFlag)
                {
					ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { "<PNicList>", "<Location>" + exPNic.Location + " <ContainsPortNo>" + exPNic.ContainsPortNo }));
                    continue;
                }
            }

            //LOCATION_NO...NIC
            int NICCount = 0;
            // The limit is the live shared-NIC maximum, and only live shared NICs whose PciNo is
            // not "VNIC" are considered for the extra count.
            int MAX_NIC = d.GetMaxVal("SHR_NIC");
            // Shared live NICs not already claimed in the file are added to the count. For
            // example, 3 claimed plus 2 other shared, against a maximum of 4, is an error.
            List<CPhyNICData> NICList = d.ListPNic.FindAll(x => x.SchMod == "S" && x.PciNo != "VNIC");
            foreach (CPhyNICData PNic in NICList)
            {
                // A live shared NIC whose PCI number is already in NICCheckList is skipped, so it
                // is not counted twice.
                string result = NICCheckList.Find(x => x == PNic.PciNo);
                if (result == null)
                {
                    NICCount++;
                }
            }
            if (NICCheckList.Count + NICCount > MAX_NIC)
            {
                ErrList.Add(new VirtErrInfo(ERRCODE_VNICMAXOVER, eErrLevel.err, new Object[] { NICCheckList.Count + NICCount, MAX_NIC }));
            }

            //Localtion<HBA>
            //custompci.py形式で表される物理ポート番号のうち、
            //定義ファイルに記載した物理ポート番号カンマ区切り。
            foreach (CPHbaConfData exPHba in cls.PHbaList)
            {
                //ロケーション、ポート
                CPhyHBAPortData foundPHba = null;
                string[] PortNo = exPHba.ContainsPortNo.Split(',');
                if (PortNo == null)
                {
					ErrList.Add(new VirtErrInfo(ERRCODE_INVALIDDATA, eErrLevel.err, new[] { "<PHbaList><ContainsPortNo>", exPHba.ContainsPortNo }));
				}
                foundFlag = false;
                foreach (CPhyHBAData PhbaData in d.ListPHba)
                {
                    // HBA rows are matched only by Location and the first listed port. Unlike
                    // NICs, nothing is counted toward a limit.
                    foundPHba = PhbaData.ListPHbaPort.Find(x => x.Location == exPHba.Location && x.PortNo == PortNo[0]);
                    if (foundPHba != null)
                    {
                        foundFlag = true;
                    }
                }
                if (!foundFlag)
                {
					ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { "<PHbaList>", "<Location>" + exPHba.Location + " <ContainsPortNo>" + exPHba.ContainsPortNo }));
                    continue;
                }
            }
        }

        /// <summary>
        /// 論理側エラーチェック
        /// </summary>
        /// <param name="cls">定義ファイルパース後データ</param>
        /// <param name="d">HVM調査データ</param>
        /// <param name="ErrList">HVMコンフィグAPI判定用</param>
        public static void ErrChkLogConfig(CConfFileData cls, CHvmData d, ref List<VirtErrInfo> ErrList)
        {
            // The logical checks cover every file partition and append all findings, using the
            // live partition, CPU and port data together with the live LPAR_DEF and LOG_CPU
            // limits.
            if (ErrList == null)
            {
                ErrList = new List<VirtErrInfo>();
            }

            // CPU,LPAR数の取得
            int MAX_LPAR = d.GetMaxVal("LPAR_DEF");
            int MAX_PROC = d.GetMaxVal("LOG_CPU");

            foreach (CLparConfData ex in cls.LparList)
            {
                string Lpar = "<LparNo>" + ex.LparNo + " ";
                //LPAR_NO                                 ≦ (LPAR管理数）
                if (isParse(ex.LparNo) > MAX_LPAR)
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_SETVALUEOVER, eErrLevel.err, new Object[] { Lpar, ex.LparNo, MAX_LPAR }));
                }
                
                //LPAR_NAME 		ファイル・HVMデータ内に LPAR_NAME が重複する値が無いこと⇒エラー
                if (d.ListLpar.Find(x => x.Name == ex.Name && x.LparNo.ToString() != ex.LparNo) != null)
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_REPETITIONDIFF, eErrLevel.err, new[] { Lpar + "<Name>", ex.Name }));
                }

                //MEM_SIZE 			メモリ実装量（TOTAL_MEM）以下であること
                if (isParse(ex.MemSize) > d.TotalMem)
                {
                    // A memory overflow is reported at error level using the resource-diff warning
                    // code.
                    ErrList.Add(new VirtErrInfo(WRNCODE_RESOURCEDIFF, eErrLevel.err, new Object[] { Lpar + "<MemSize>", ex.MemSize, d.TotalMem }));
                }
                
                //DED_CPU SHR_CPU 論理CPU最大数以下であること
                if (isParse(ex.DedCPU) > MAX_PROC)
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_ASSIGNPROCOVER, eErrLevel.err, new Object[] { Lpar + "<DedCPU>", ex.DedCPU, MAX_PROC }));
                }
                if (isParse(ex.ShrCPU) > MAX_PROC)
                {
                    ErrList.Add(new VirtErrInfo(ERRCODE_ASSIGNPROCOVER, eErrLevel.err, new Object[] { Lpar + "<ShrCPU>", ex.ShrCPU, MAX_PROC }));
                }

                //V-COM_PORT⇒定義ファイルも含めた中で、V-COM_PORTに一意性があること（エラーを出す事）
                int VComParse = isParse(ex.VCom);
                // Only a positive VCom is checked against live partitions, so "off" (which parses
                // to -1) is skipped. The match uses the raw text.
                if (VComParse> 0)
                {
					if (d.ListLpar.Find(x => x.VCom == ex.VCom && x.LparNo.ToString() != ex.LparNo) != null)
					{
						ErrList.Add(new VirtErrInfo(ERRCODE_REPETITIONDIFF, eErrLevel.err, new[] { Lpar + "<VCom>", ex.VCom }));
					}
				}

                bool isLNicExistPciNo = false;
                if (ex.LparNicList != null)
                {
                    foreach (CLparNicConfData exLNic in ex.LparNicList)
                    {
                        isLNicExistPciNo = false;
                        // A NIC row passes when any live NIC at its Location has a port with the
                        // same PortNo. The flag is reset for each row, so one row's match cannot
                        // carry over to the next.
                        List<CPhyNICData> foundLnic = d.ListPNic.FindAll(x => x.Location == exLNic.Location);
                        // FindAll never returns null. An unknown location gives an empty list and
                        // is reported through the flag below.
                        if (foundLnic == null)
                        {
                            ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { Lpar + "<LparNicList>", "<Location>" + exLNic.Location + " <PortNo>" + exLNic.PortNo }));
                        }
                        foreach (CPhyNICData PNicData in foundLnic) 
                        {
                            CPhyNicPortData Lnic = PNicData.ListPNicPort.Find(x => x.PortNo == exLNic.PortNo);
                            if (Lnic != null)
                            {
                                isLNicExistPciNo = true;
                            }
                        }
                        if (!isLNicExistPciNo)
                        {
							ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { Lpar + "<LparNicList>", "<Location>" + exLNic.Location + " <PortNo>" + exLNic.PortNo }));
                        }
                    }
                }

                if (ex.LparHbaList != null)
                {
                    foreach (CLparHbaConfData exLHba in ex.LparHbaList)
                    {
                        CPhyHBAPortData SrcPHbaPort = null;
                        // Find returns only the first live HBA at the Location, so the port is
                        // looked for on that HBA alone.
                        CPhyHBAData foundPhba = d.ListPHba.Find(x => x.Location == exLHba.Location);
                        if (foundPhba == null)
                        {
							ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { Lpar + "<LparHbaList>", "<Location>" + exLHba.Location + " <PortNo>" + exLHba.PortNo }));
							continue;
						}
                       SrcPHbaPort = foundPhba.ListPHbaPort.Find(x => x.PortNo == exLHba.PortNo);

                        if (SrcPHbaPort == null)
                        {
							ErrList.Add(new VirtErrInfo(ERRCODE_NOTPCIDEVICE, eErrLevel.err, new[] { Lpar + "<LparHbaList>", "<Location>" + exLHba.Location + " <PortNo>" + exLHba.PortNo }));
							continue;
						}

						// 他のLparで同じ物理ポート・VfcIdが使われていないか
						foreach (CLparData SrcL in d.ListLpar)
						{
							// The same physical port and VfcId pair is allowed only on the
							// partition being edited.
							CLogHBAPortData LhbaData = SrcL.ListLHba.Find(x => x.PhyPortID == SrcPHbaPort.ID && x.VfcId == exLHba.VfcId && SrcL.LparNo.ToString() != ex.LparNo);
							// Each conflicting live partition adds its own entry, so one file row
							// can produce several errors.
							if (LhbaData != null)
							{
								ErrList.Add(new VirtErrInfo(ERRCODE_REPETITIONDIFF, eErrLevel.err, new[] { Lpar + "<VfcId>", exLHba.VfcId }));
							}
						}
					}
                }

            }
        }
        #endregion

        /// <summary>
        /// Returns -1 for null or non-numeric text, so callers treat negative values as invalid. A
        /// literal "-1" cannot be told apart from a parse failure.
        /// </summary>
        public static int isParse(string s)
        {
            int IntValue;
            // Int32.TryParse with default styles allows surrounding white space and a leading
            // sign, so " 7" and "+7" both give 7, while "7.0" and "" give -1.
            if (Int32.TryParse(s, out IntValue))
            {
                return IntValue;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// "*" is accepted as a wildcard; otherwise any ConfEditMode name matches, ignoring case.
        /// </summary>
        public static bool isEditMode(string s)
        {
            if (s == "*") {
				return true;
			}
            foreach (ConfEditMode EditMode in Enum.GetValues(typeof(ConfEditMode)))
            {
                if (s.ToLower() == EditMode.ToString().ToLower())
                {
                    return true;
                }
            }
            return false;
        }

		public static bool isFlagFormat(string f){
            // Only member names are compared, ignoring case. A numeric string that equals an enum
            // value's number is not accepted, and a null argument would throw on ToLower.
            foreach (SetFlagType type in Enum.GetValues(typeof(SetFlagType))){
				if( f.ToLower() == type.ToString().ToLower()){
					return true;
				}
			}
			return false;
        }

        public static bool isPowerControlFormat(string f){
            // Works like isFlagFormat over PowerControlType names. For example, "Reboot" matches a
            // member named reboot in any case.
            foreach (PowerControlType type in Enum.GetValues(typeof(PowerControlType))){
				if( f.ToLower() == type.ToString().ToLower()){
					return true;
				}
			}
			return false;
        }

        //custompciで使われる文字を入れてくる
        public static bool isContainPort(string s, string type) {
            // Returns false when two entries parse to the same number: "0,1" passes, while "1,01"
            // fails. Two non-numeric entries both become -1 and collide, so "a,b" fails while a
            // single "a" passes.
            List<int> counter = new List<int>();
            bool answer = true;
            try
            {
                string[] PortNo = s.Split(',');
                foreach (string Num in PortNo)
                {
                    int backNum = isParse(Num);
                    if (counter.Contains(backNum))
                    {
                        return false;
                    }
                    else
                    {
                        counter.Add(backNum);
                    }
                }
            }
            catch (Exception e)
            {
                // A null input makes Split throw; the exception is logged together with the input
                // and the method returns false instead of propagating.
                VirtLog.ExceptionTrace(e, "ContainPort:" + s);
                answer = false;
            }
            return answer;
        }

        public static bool isSegID(string segID,string Location) {
                            // A segment ID starting with 'V' is allowed only on the virtual
                            // location. An empty segID would throw here, but callers check for
                            // empty values first.
                            if (segID[0] == 'V' && Location.ToLower() != STRING_VNIC_LOCATION_NAME)
                            {
								return false;
                            }
                            // Any other first character is allowed on any location. For example,
                            // "1" passes everywhere, and "V1" passes on "virtual" or "Virtual".
                            return true;
        }
    }
}
