/*
 * Prefixes that begin object IDs, grouped by tree level, with ObjID_DELIM as the separator
 * character. Every prefix is exactly four characters, padded with underscores where the name is
 * shorter (HVM_, PIO_, LIO_, LU__), so a new prefix keeps that width. Because these are const,
 * their values are compiled into each caller.
 */
namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// オブジェクトIDのプレフィクス定義
    /// </summary>
    public static class ObjIDPrefix
    {
        #region レベル1

        public const string ObjID_DELIM = "/";  //!< オブジェクトIDの区切り文字

        public const string Chassis = "CHAS";   //!< シャーシ

        public const string Blade = "BLAD";   //!< シャーシ(レベル1)>ブレードサーバ
        public const string HVM = "HVM_";	//!< シャーシ(レベル1)>HVM/SVP
        public const string PhyIO = "PIO_";   //!< シャーシ(レベル1)>物理IO
        public const string Port = "PORT";	//!< シャーシ(レベル1)>LAN-SWモジュール>ポート
        #endregion

        #region レベル2

        public const string LPAR = "LPAR";   //! シャーシレベル>ブレード>物理IOデバイス>ポート(レベル2)>LPAR
        public const string LogIO = "LIO_";  //! シャーシレベル>ブレード>物理IOデバイス>ポート(レベル2)>論理IO

        public const string ExSrv = "ESRV";  //! シャーシレベル>LAN-SW>LAN-SWモジュール>ポート(レベル2)>外部サーバ
        public const string LANSeg = "LSEG"; //! シャーシレベル>LAN-SW>LAN-SWモジュール>ポート(レベル2)>LAN-SEG

        public const string LANSW = "LASW";  //! シャーシレベル>LAN-SW>LAN-SWモジュール>ポート
        public const string FCSW = "FCSW";   //! シャーシレベル>FC-SW>FC-SWモジュール>ポート

        #endregion

        #region レベル3

        public const string SANRISE = "SANR";   //! シャーシレベル>LAN-SW>LAN-SWモジュール>ポート>SANRISE

        #endregion

        #region レベル4

        /// <summary>
        /// Two underscores pad LU to four characters.
        /// </summary>
        public const string LU = "LU__";			//!< シャーシレベル>LAN-SW>LAN-SWポート>SANRISE>ポート>UPN/LU(レベル4)

        #endregion
    }

  
}
