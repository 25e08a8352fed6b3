using ZalroDex.Common;

namespace ZalroDex.Common.XmlRpc
{
    /// <summary>
    /// 返却値タイプ
    /// </summary>
    public enum eValueType
    {
        /// <summary>
        /// 返却値はINT
        /// </summary>
        TYPE_INT = 0,

        /// <summary>
        /// 返却値はSTRING
        /// </summary>
        TYPE_STRING = 1,

        /// <summary>
        /// 返却値はARRAY
        /// </summary>
        TYPE_ARRAY = 2,

        /// <summary>
        /// 返却値はSTRUCT
        /// </summary>
        TYPE_STRUCT = 3,

        /// <summary>
        /// 返却値はBASE64
        /// </summary>
        TYPE_BASE64 = 4,

        /// <summary>
        /// 返却値はBOOLEAN
        /// </summary>
        TYPE_BOOLEAN = 5
    }
}
