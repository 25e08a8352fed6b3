/*
 * Describes the security settings of one interface: its name, level, verification mode, session
 * timeout in seconds and authentication state. String constants give the named values for the
 * IfName, Level and Authentication fields. A new instance has empty strings and a timeout of -1.
 * Clone makes a member-wise copy, which is also reachable through ICloneable.
 */
using System;

namespace ZalroDex.Viewer.Common
{
	public class CSecureModeData : ICloneable
	{
		// IfName属性
		public const string IFNAME_HVMSH = "HvmSh";
		public const string IFNAME_BSM = "BSM";
		public const string IFNAME_HCSM = "HCSM";
		public const string IFNAME_MIGRATION = "Migration";
		public const string IFNAME_VC = "VC";
		public const string IFNAME_HTTP = "Http";

		// Level属性
		public const string SHVAL_Level_High = "High";
		public const string SHVAL_Level_Default = "Default";
		public const string SHVAL_Level_telnet = "telnet";
		public const string SHVAL_Level_SSH = "SSH";
		public const string SHVAL_Level_Enable = "Enable";
		public const string SHVAL_Level_Disable = "Disable";


		// Authentication属性
		public const string SHVAL_Authentication_Disable = "Disable";
		public const string SHVAL_Authentication_Enable = "Enable";
		/// <summary>
		/// An asterisk stands for authentication not being supported on that interface.
		/// </summary>
		public const string SHVAL_Authentication_Unsupport = "*";

		public string IfName;			// インターフェース名称 HvmSh/BSM/HCSM/Migration/VC
		public string Level;			// High/Default/telnet/SSH/Enable/Disable
		public string Verify;			// 動作モード検証(Enable/Disable)
		public int SessionTO;			// Sessionタイムアウト値（s）
		public string Authentication;	// 認証有無 Enable/Disable/*

		///--------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		///--------------------------------------------
		public CSecureModeData()
		{
			IfName = "";
			Level = "";
			Verify = "";
			SessionTO = -1;
			Authentication = "";
		}

		/// <summary>
		/// A shallow copy suffices because the fields are immutable strings and one int.
		/// </summary>
		public CSecureModeData Clone()
		{
			CSecureModeData obj = MemberwiseClone() as CSecureModeData;
			return obj;
		}
		object ICloneable.Clone() { return Clone(); }
	}
}
