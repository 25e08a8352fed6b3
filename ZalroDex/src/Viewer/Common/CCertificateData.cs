/*
 * Holds one certificate's details as string fields that all start empty. Clone makes a member-wise
 * copy, which is also reachable through ICloneable.
 */
using System;

namespace ZalroDex.Viewer.Common
{
	public class CCertificateData : ICloneable
	{

		public string No;					// 証明書管理番号
		public string Version;				// 証明書バージョン
		public string SerialNo;				// シリアル番号
		public string SignatureAlgorithm;	// 署名アルゴリズム
		public string PublicKeyAlgorithm;	// 公開鍵アルゴリズム
		public string ValidityNotBefore;	// 証明書有効期限(開始)
		public string ValidityNotAfter;		// 証明書有効期限(終了)
		public string CommonName;			// Issuer
		public string CommonNameSubject;	// Subject
		public string Country;				// 国名
		public string StateOrProvince;		// 都道府県名
		public string Locality;				// 市区町村名

		///--------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		///--------------------------------------------
		public CCertificateData()
		{
			// Every field starts as an empty string rather than null, so a new instance has no
			// null fields.
			No = "";
			Version = "";
			SerialNo = "";
			SignatureAlgorithm = "";
			PublicKeyAlgorithm = "";
			ValidityNotBefore = "";
			ValidityNotAfter = "";
			CommonName = "";
			CommonNameSubject = "";
			Country = "";
			StateOrProvince = "";
			Locality = "";
		}

		/// <summary>
		/// MemberwiseClone copies each field reference. Every field is an immutable string, so
		/// changing a field on the copy never changes the original.
		/// </summary>
		public CCertificateData Clone()
		{
			CCertificateData obj = MemberwiseClone() as CCertificateData;
			return obj;
		}
		/// <summary>
		/// The explicit ICloneable implementation forwards to the typed Clone, so callers using the
		/// interface get the same copy.
		/// </summary>
		object ICloneable.Clone() { return Clone(); }
	}
}
