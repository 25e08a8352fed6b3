/*
 * Plain data holders for chassis information. A CChassisCC owns an array of CBladeCC entries and a
 * list of CBsmCC entries, and the chassis and blade classes build short text from their fields for
 * display or logging.
 */
using System.Collections.Generic;
using System.Text;

using ZalroDex.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.Adapter;

namespace ZalroDex.HvmConf.Function
{
    /// <summary>
    /// 筐体情報を保持する
    /// </summary>
    public class CChassisCC
    {
        public string SvpIp; //SVP+NBSのIP
        public string ChaID;
        public string SerialNo;
        public string SvpFwVer;
        /// <summary>
        /// Null until assigned, while BsmList below starts as an empty list.
        /// </summary>
        public CBladeCC[] BladeArray;
        public string GetSummary()
        {
            StringBuilder ret = new StringBuilder();
            // Each AppendLine ends its line with Environment.NewLine; a null field leaves only the
            // label.
            ret.AppendLine("ID :       " + ChaID);
            ret.AppendLine("SerialNo : " + SerialNo);
            ret.AppendLine("FW :       " + SvpFwVer);

            return ret.ToString();
        }

        public List<CBsmCC> BsmList = new List<CBsmCC>();
    }

    /// <summary>
    /// ブレード情報を保持する
    /// </summary>
    public class CBladeCC
    {
        public int PartNo;						// パーティション番号　1～10
        public ePartitionCond Condition;		// パーティション状態
        public eOSMode OsMode;					// OSモード
        public ePower Power;					// 電源状態
        public string BmcIp;					// BMC管理LAN IPアドレス
        public string HvmFwVer;					// HVM FWバージョン
        public string BmcFwVer;					// BMC FWバージョン
        public string BiosEfiFwVer;				// BIOSEFI FWバージョン		
        public string HvmLic;					// HVMライセンス

        public string KvmPort;					// KVMポート
        public VirtComConst.eKvmMode KvmMode;				// KVMモード
        public string SerialNo;

        public override string ToString()
        {
            // D2 pads to two digits: 3 gives "Partition #03" and 10 gives "Partition #10".
            return "Partition #" + PartNo.ToString("D2");
        }
        public string Dump()
        {
            StringBuilder sb = new StringBuilder();

            // Only four fields are written, enums as member names, each followed by a space.
            sb.AppendFormat("PartNo:[{0}] ", PartNo);
            sb.AppendFormat("Condition:[{0}] ", Condition);
            sb.AppendFormat("OsMode:[{0}] ", OsMode);
            sb.AppendFormat("Power:[{0}] ", Power);

            return sb.ToString();
        }
    }//CBladeCC

    public class CBsmCC
    {
        public string Name;
        public string BsmIp;
    }
}
