namespace ZalroDex.Common.VirtLicense
{
    /// <summary>
    /// ライセンス確認
    /// ライセンスキーが登録されていないため、ライセンスが必要な機能はすべて「ライセンスなし」と答える。
    /// </summary>
    public static class VirtLicense
    {
        /// <summary>ライセンスなしの場合の監視可能HVM数</summary>
        private const int UnlicensedLimitUse = 0;

        /// <summary>
        /// ライセンスキーが登録されているか（登録されたキーは無い）
        /// </summary>
        private static bool isLicensed()
        {
            // Always false, so every feature check below reports the feature as unavailable.
            return false;
        }

        /// <summary>ビューア機能が使えるか</summary>
        public static bool isViewerEnable()
        {
            return isLicensed();
        }

        /// <summary>サイジング機能が使えるか</summary>
        public static bool isSizingEnable()
        {
            return isLicensed();
        }

        /// <summary>移行機能が使えるか</summary>
        public static bool isMigrationEnable()
        {
            return isLicensed();
        }

        /// <summary>リモートLPAR制御が使えるか</summary>
        public static bool isRemoteLparControl()
        {
            return isLicensed();
        }

        /// <summary>
        /// 監視できるHVMの数（-1 は無制限）
        /// </summary>
        public static int GetLimitUse()
        {
            // Returns 0, not the -1 that means unlimited, so no HVM can be monitored.
            return UnlicensedLimitUse;
        }
    }
}
