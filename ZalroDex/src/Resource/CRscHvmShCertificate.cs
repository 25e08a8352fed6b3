/*
 * Keeps the details of one HVM SH certificate as strings and moves them between the HVM adapter's
 * CHvmShCertificate and the security function's CCertificateHvmShApprovedData. Both converters
 * copy the same twelve fields. Only the serial number is renamed on the way, from SerialNumber to
 * SN to SerialNo.
 */
using System;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    /// <summary>
    /// No field is validated or required, and any of them may be null.
    /// </summary>
    public class CRscHvmShCertificate
    {
        public string FilePath;                 // ファイルパス
        public string Version;                  // バージョン
        public string SN;                       // シリアル番号
        // 署名アルゴリズム アルゴリズムIDのみ
        public string SignatureAlgorithm;
        // 公開鍵アルゴリズム アルゴリズムIDのみ
        public string PublicKeyAlgorithm;
        /// <summary>
        /// Both validity bounds stay the strings received; nothing here parses or compares them.
        /// </summary>
        public string ValidityNotBefore;        // 有効期間の早い側
        public string ValidityNotAfter;         // 有効期間の遅い側
        // Subject Name/Common Name
        public string CommonName;
        // Subject Name/Common Name サフィックスを含む完全な文字列
        public string CommonNameSubject;
        // Subject Name/Country
        public string Country;
        // Subject Name/State or Province
        public string StateOrProvince;
        // Subject Name/Locality
        public string Locality;

        /// <summary>
        /// Null input gives null; otherwise every field is copied from the adapter object, with
        /// SerialNumber stored as SN.
        /// </summary>
        static internal CRscHvmShCertificate ConvertData(string HvmIP, ZalroDex.Adapter.HVM.CHvmShCertificate o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new CRscHvmShCertificate
                {
                    FilePath = o.FilePath,
                    Version = o.Version,
                    SN = o.SerialNumber,
                    SignatureAlgorithm = o.SignatureAlgorithm,
                    PublicKeyAlgorithm = o.PublicKeyAlgorithm,
                    ValidityNotBefore = o.ValidityNotBefore,
                    ValidityNotAfter = o.ValidityNotAfter,
                    CommonName = o.CommonName,
                    CommonNameSubject = o.CommonNameSubject,
                    Country = o.Country,
                    StateOrProvince = o.StateOrProvince,
                    Locality = o.Locality,
                };
            }
        }

        /// <summary>
        /// Null input gives null; otherwise builds the approved-certificate record from the stored
        /// fields, mapping SN to SerialNo.
        /// </summary>
        static internal ZalroDex.HvmSecurity.Function.CCertificateHvmShApprovedData ConvertData(CRscHvmShCertificate o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.HvmSecurity.Function.CCertificateHvmShApprovedData
                {
                    FilePath = o.FilePath,
                    Version = o.Version,
                    SerialNo = o.SN,
                    SignatureAlgorithm = o.SignatureAlgorithm,
                    PublicKeyAlgorithm = o.PublicKeyAlgorithm,
                    ValidityNotBefore = o.ValidityNotBefore,
                    ValidityNotAfter = o.ValidityNotAfter,
                    CommonName = o.CommonName,
                    CommonNameSubject = o.CommonNameSubject,
                    Country = o.Country,
                    StateOrProvince = o.StateOrProvince,
                    Locality = o.Locality,
                };
            }
        }
    }
}
