/*
 * Holds the state used while setting up a hypervisor: chassis identity and login, the selected
 * partition number, hypervisor network settings, and references to loaded chassis configuration
 * and hypervisor data. Callers fill the public fields directly. GetDevinfo turns these values into
 * a breadcrumb label whose depth follows the given flags, and Dump renders a subset of them as
 * text lines. GetBlade finds the selected partition in CInfo, so CInfo and SelectBlade must be set
 * before it is called.
 */
using System;
using System.Text;

namespace ZalroDex.Configuration.SetUpHvm
{
    /// <summary>
    /// HVM設定時の起動情報
    /// </summary>
    public class CStartupData
    {
        /// <summary>
        /// 設定情報列挙型
        /// </summary>
        public enum DevInfoType : int
        {
            /// <summary>なし</summary>
            None = 0x00,
            /// <summary>Chassis部</summary>
            Chassis = 0x01,
            /// <summary>Blade部</summary>
            Blade = 0x02,
            /// <summary>HVM部</summary>
            HVM = 0x04,
            /// <summary>Chassis部のみ</summary>
            C = (Chassis),
            /// <summary>Chassis部+Blade部</summary>
            CB = (Chassis | Blade),
            /// <summary>Chassis部+Blade部+HVM部</summary>
            CBH = (Chassis | Blade | HVM),
        }

        /// <summary>
        /// 「設定」ボーダー用タグ文字列を取得します.
        /// </summary>
        /// <param name="Flags">設定情報列挙体</param>
        /// <returns>タグ文字列</returns>
		public string GetDevinfo(DevInfoType Flags)
		{
			string ret = "";
			// Each level is checked only inside the one above it, so a bit counts only when every
			// bit before it is also set. Flags = CB with ChaID "X" and SelectBlade 3 gives
			// "Chassis ID : X > Partition # : 3". Flags = HVM alone, or None, gives an empty
			// string.
			if ((Flags & DevInfoType.Chassis) != 0)
			{
				ret += "Chassis ID : " + ChaID;
				if ((Flags & DevInfoType.Blade) != 0)
				{
					ret += " > Partition # : " + SelectBlade;

					if ((Flags & DevInfoType.HVM) != 0)
					{
						// When no HvmData is attached, the label falls back to the HvmId field;
						// otherwise the ID comes from HvmData.
						if (this.HvmData == null)
						{
							ret += " > HVM : " + HvmId;
						}
						else
						{
							ret += " > HVM : " + HvmData.HvmID;
						}
					}
				}
			}
			return ret;
		}

        /// <summary>
        /// 文字列でダンプを出力
        /// </summary>
        /// <returns>文字列データ</returns>
        public string Dump()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("[ StartupData Dump ]");
            // SvpPass and the HvmCliIp array are not written to the dump.
            builder.AppendLine("  ChaID           " + ChaID);
            builder.AppendLine("  SvpIp           " + SvpIp);
            builder.AppendLine("  SvpUser         " + SvpUser);
            builder.AppendLine("  ----------------------------------");
            builder.AppendLine("  SelectBlade     " + SelectBlade);
            builder.AppendLine("  ----------------------------------");
            builder.AppendLine("  NoChangeHvmConf " + NoChangeHvmConf);
            builder.AppendLine("  HvmId           " + HvmId);
            builder.AppendLine("  HvmIpAddr       " + HvmIpAddr);
            builder.AppendLine("  HvmIpMask       " + HvmIpMask);
            builder.AppendLine("  HvmIpGate       " + HvmIpGate);
            builder.AppendLine("  HvmVnicSysNo    " + HvmVnicSysNo);

            return builder.ToString();
        }

		/// <summary>
		/// 指定されたパーティション番号のCBladeCCを取得する
		/// </summary>
		public HvmConf.Function.CBladeCC GetBlade()
		{
			HvmConf.Function.CBladeCC blade = null;

			// Returns null when no chassis configuration or blade array is loaded, so callers must
			// handle null as well as a missing partition.
			if (this.CInfo == null)
			{
				return blade;
			}

			if (this.CInfo.BladeArray == null)
			{
				return blade;
			}

			foreach (HvmConf.Function.CBladeCC w_blade in this.CInfo.BladeArray)
			{
				// Null slots in the array are skipped. The first blade whose PartNo equals
				// SelectBlade is returned, so later duplicates are ignored. If nothing matches,
				// the result stays null.
				if (w_blade == null || w_blade.PartNo != this.SelectBlade)
				{
					continue;
				}

				blade = w_blade;
                break;
			}
			
			return blade;
		}

        #region "FieldsChassis"

        /// <summary>CCU識別名</summary>
        public string ChaID = "";
        /// <summary>SVP IPアドレス</summary>
        public string SvpIp = "";
        /// <summary>SVP ユーザ</summary>
        public string SvpUser = "";
        /// <summary>SVP パスワード</summary>
        public string SvpPass = "";

        #endregion

        #region "FieldsBlade"

        /// <summary>選択されているブレード(論理パーティション番号)</summary>
        public int SelectBlade;

		/// <summary>CLiが使えない機種かどうかを示すフラグ</summary>
		public bool isCliSupport;
        #endregion

        #region "FieldsHvm"

        /// <summary>HVM Id</summary>
        public string HvmId = "";
        /// <summary>HVM IPアドレス</summary>
        public string HvmIpAddr = "";
        /// <summary>HVM ネットマスク</summary>
        public string HvmIpMask = "";
        /// <summary>HVM ゲートウェイ</summary>
        public string HvmIpGate = "";
        /// <summary>HVM CLIの宛先IPアドレス配列</summary>
        public string[] HvmCliIp = new string[8];
        /// <summary>HVMシステム用の仮想NIC番号</summary>
        public string HvmVnicSysNo = "";
        /// <summary>HVMの設定情報を変更しない</summary>
        public bool NoChangeHvmConf;
        /// <summary>エンジニアリングHVMの設定情報</summary>
        public ZalroDex.HvmConf.Function.CChassisCC CInfo;
        /// <summary>HVM情報</summary>
        public ZalroDex.Viewer.Common.CHvmData HvmData;
        /// <summary>検索対象オブジェクト(VMQ有効/無効)</summary>
        public object SerchObj;
        /// <summary>該当する parDevName が無い場合は True</summary>
        public bool SkipPonSet;
        /// <summary>該当する HVM 情報が未定義の場合は True</summary>
        public bool SkipMakeLpar;

        public bool NeedSaveHvmConf;

        #endregion

    }
}
