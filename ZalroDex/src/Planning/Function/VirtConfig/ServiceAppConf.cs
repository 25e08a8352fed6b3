/*
 * Resolves a user data root folder relative to the executable directory at construction and
 * exposes it through a read-write property.
 */
using ZalroDex.Common;

namespace ZalroDex.Planning.Function.VirtConfig
{
    /// <summary>
    /// サービスアプリケーションの設定情報クラス
    /// </summary>
    public class ServiceAppConf
    {
        /// <summary>ユーザデータルートの相対パス</summary>
        private const string USR_DATA_ROOT = "\\..\\";

        /// <summary>ユーザデータルートフォルダパス</summary>
        internal string UserDataRootPath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServiceAppConf()
        {
            // Resolved only once here; a value assigned through RootPath replaces it as given,
            // with no further resolution.
            this.UserDataRootPath = VirtLib.GetFullPathByExeDir(USR_DATA_ROOT);
        }


        public string RootPath
        {
            get { return this.UserDataRootPath; }
            set { this.UserDataRootPath = value; }
        }

    }
}
