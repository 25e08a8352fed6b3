/*
 * Holds one user list entry as four string fields that start empty. Clone makes a member-wise
 * copy, which is also reachable through ICloneable.
 */
using System;

namespace ZalroDex.Viewer.Common
{
	public class CHvmUserListData : ICloneable
	{
		public string No;					// 管理番号
		public string Name;					// ユーザー名
		public string Remain;				// 残りパスワード有効回数
		public string LoginValidTime;		// 有効期限

		///--------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		///--------------------------------------------
		public CHvmUserListData()
		{
			No = "";
			Name = "";
			Remain = "";
			LoginValidTime = "";
		}

		/// <summary>
		/// A shallow copy is enough because all four fields are immutable strings.
		/// </summary>
		public CHvmUserListData Clone()
		{
			CHvmUserListData obj = MemberwiseClone() as CHvmUserListData;
			return obj;
		}
		object ICloneable.Clone() { return Clone(); }
	}
}
