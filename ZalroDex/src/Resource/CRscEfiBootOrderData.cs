/*
 * Holds one EFI boot order entry as plain string fields and copies it into the viewer's
 * CEfiBootOrderData, field for field under the same names.
 */
namespace ZalroDex.Resource
{
    /// <summary>
    /// No field is validated; any of them may be null, and BootName is the one marked as an edit
    /// item.
    /// </summary>
    public class CRscEfiBootOrderData
    {
        // HBA種別
        public string DevType;
        // スロット番号
        public string SlotNo;
        // WWN
        public string WWNorMAC;
        // LUN
        public string LuNo;
        // PCIデバイスパス
        public string DevPath;
        // Segment
        public string Segment;
        // Bus
        public string BusNo;
        // Device
        public string DevNo;
        // Function
        public string FuncNo;
        // ブート名(編集項目)
        public string BootName;

        /// <summary>
        /// Returns null for a null input, otherwise a new viewer object holding the same ten string
        /// values.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CEfiBootOrderData ConvertData(CRscEfiBootOrderData m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CEfiBootOrderData
                {
                    DevType = m.DevType,
                    SlotNo = m.SlotNo,
                    WWNorMAC = m.WWNorMAC,
                    LuNo = m.LuNo,
                    DevPath = m.DevPath,
                    Segment = m.Segment,
                    BusNo = m.BusNo,
                    DevNo = m.DevNo,
                    FuncNo = m.FuncNo,
                    BootName = m.BootName,
                };
            }
        }
    }
}
