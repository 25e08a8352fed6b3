/*
 * Holds an SSH server host key's management number and fingerprint as strings that start empty,
 * with a member-wise clone.
 */
using System;

namespace ZalroDex.Viewer.Common
{
	public class CSshHostKeyData:ICloneable
	{
		public string No;					// SSHサーバーホストキー管理番号
		public string FingerPrint;			// フィンガープリント


		///--------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		///--------------------------------------------
		public CSshHostKeyData()
		{
			No = "";
			FingerPrint = "";
		}

		/// <summary>
		/// Both fields are immutable strings, so changes to the copy never reach the original.
		/// </summary>
		public CSshHostKeyData Clone()
		{
			CSshHostKeyData obj = MemberwiseClone() as CSshHostKeyData;
			return obj;
		}
		object ICloneable.Clone() { return Clone(); }
	}
}
