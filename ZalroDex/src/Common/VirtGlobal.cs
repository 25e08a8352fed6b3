namespace ZalroDex.Common
{
    /// <summary>
    /// 画面全体で共有するグローバル情報
    /// The main window sets these at start and at login; the other windows only read them.
    /// </summary>
    public static class VirtGlobal
    {
        /// <summary>
        /// Navigatorの動作モード
        /// </summary>
        public static VNaviOperationMode VNaviMode = VNaviOperationMode.Normal;

        /// <summary>
        /// Navigatorにログインしているユーザ名 (未ログイン時は空)
        /// </summary>
        public static string LoginUser = "";
    }
}
