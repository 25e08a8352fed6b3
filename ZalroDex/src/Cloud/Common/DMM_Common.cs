using ZalroDex.Common;
using ZalroDex.Common.XmlRpc;
using ZalroDex.Cloud.Service;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Cloud.Common
{
    /// <summary>
    /// 指定したLPARが指定したブレードに配置できるか
    /// ステータス
    /// </summary>
    public enum eLparCheckStatus
    {
        /// <summary>
        /// Values are explicit, so reordering the members does not change them.
        /// </summary>
        Nomal = 0,
        Overlap = 1,
        NonLpar = 2,
        NonHvm = 3,
    }
    /// <summary>
    /// クラウドサーバ管理操作権限 
    /// </summary>
    public enum eAuthorityLevel
    {
        /// <summary>
        /// Only Non is defined.
        /// </summary>
        Non = 0,
    }

    #region 編集モード
    /// <summary>
    /// The values are explicit from 0 to 3.
    /// </summary>
    public enum eChangeFlg
    {
        /// <summary>
        /// なし
        /// </summary>
        Non = 0,
        /// <summary>
        /// 追加
        /// </summary>
        Add = 1,
        /// <summary>
        /// 編集
        /// </summary>
        Edit = 2,
        /// <summary>
        /// 削除
        /// </summary>
        Del = 3,
    }
    #endregion
}
