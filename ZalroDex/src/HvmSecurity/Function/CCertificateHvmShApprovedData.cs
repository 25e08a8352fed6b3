using System;

namespace ZalroDex.HvmSecurity.Function
{
    /// <summary>
    /// HvmShが承認した証明書の情報
    /// One certificate of the HvmSh approved list, as CResource hands it out (converted from
    /// CRscHvmShCertificate). Every field is the text the adapter read.
    /// </summary>
    public class CCertificateHvmShApprovedData
    {
        public string FilePath;                 // ファイルパス
        public string Version;                  // バージョン
        public string SerialNo;                 // シリアル番号
        public string SignatureAlgorithm;       // 署名アルゴリズム
        public string PublicKeyAlgorithm;       // 公開鍵アルゴリズム
        public string ValidityNotBefore;        // 有効期間の早い側
        public string ValidityNotAfter;         // 有効期間の遅い側
        public string CommonName;               // Subject Name/Common Name
        public string CommonNameSubject;        // Subject Name/Common Name (サフィックスを含む)
        public string Country;                  // Subject Name/Country
        public string StateOrProvince;          // Subject Name/State or Province
        public string Locality;                 // Subject Name/Locality
    }
}
