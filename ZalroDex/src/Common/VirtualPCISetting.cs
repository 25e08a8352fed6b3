namespace ZalroDex.Common
{
    /// <summary>
    /// Virtual Function Channelに対して割り当てているVirtual Function Channel IDを保持する
    /// </summary>
    public class CVfcIdAssignInfo
    {
        /// <summary>
        /// Shared FC Number
        /// </summary>
        public string SharedFCNo;
        
        /// <summary>
        /// PCI_No
        /// </summary>
        public string PciNo;

        /// <summary>
        /// パーティションIDとスロットNoのタプル
        /// </summary>
        public string Location;

        /// <summary>
        /// ポートNo
        /// </summary>
        public string PortNo;

        /// <summary>
        /// VF-C ID（16進数を10進数に変換したもの）
        /// </summary>
        public string VfcId;
    }

    /// <summary>
    /// 物理PCIを共有しているFC VM間、WWPN変更機能オフ時の共有物理PCI数チェックで利用
    /// </summary>
    public class CPhyShrFCInfo
    {
        /// <summary>
        /// PCI_No
        /// </summary>
        public string PciNo;

        /// <summary>
        /// 割り当てられているポカウント
        /// </summary>
        public string PortCnt;
    }

    /// <summary>
    /// Dedicated AssignのON/OFFを取得するための情報と、スロットNoとポート番号を保持する
    /// </summary>
    public class CPciDedAssignInfo
    {
        /// <summary>
        /// PCI_No
        /// </summary>
        public string PciNo;

        /// <summary>
        /// Dedicated AssignのON/OFF(1:ON/0:OFF)
        /// </summary>
        public string Assign;
        
        /// <summary>
        /// パーティションIDとスロットNoで構成したTupleTag
        /// </summary>
        public string Location;

        /// <summary>
        /// ポート番号
        /// </summary>
        public string PortNo;
    }
}
