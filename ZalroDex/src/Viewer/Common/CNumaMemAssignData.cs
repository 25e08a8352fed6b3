/*
 * Records how many MB one uvp is given from one node, and orders these records. CompareTo sorts by
 * LparNo, then NodeNo, then MemSize. Node numbers that parse as integers compare numerically and
 * sort after non-numeric ones, and non-numeric ones fall back to string comparison. Equals reuses
 * this ordering. GetNumaMemAssignSizeLpar totals MemSize over one uvp's entries in a list.
 */
using System;
using System.Collections.Generic;

namespace ZalroDex.Viewer.Common
{
	///--------------------------------------------
	/// <summary>
	/// 論理uvpメモリ割当情報クラス
	/// </summary>
	///--------------------------------------------
	public class CNumaMemAssignData
		: IComparable, IComparable<CNumaMemAssignData>, IEquatable<CNumaMemAssignData>, ICloneable
	{
		public int LparNo;      //uvp番号
		public string NodeNo;   //ノード番号
		public int MemSize;     //ノード割当サイズ[MB]

		///--------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		///--------------------------------------------
		public CNumaMemAssignData()
		{
			LparNo = 0;
			NodeNo = "";
			// MemSize starts at -1 rather than 0. GetNumaMemAssignSizeLpar adds that -1 unchanged
			// if the size is never set.
			MemSize = -1;
		}

		///--------------------------------------------
		/// <summary>
		/// objとの比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>0なら等しい</returns>
		///--------------------------------------------
		public int CompareTo(object obj) {
			// Null sorts before any instance, so this returns 1. A non-null object of another type
			// throws instead of being compared.
			if (obj == null) return 1;
			CNumaMemAssignData o = obj as CNumaMemAssignData;
			if (o == null) {
				throw new NotImplementedException("not CNumaMemAssignData class");
			}
			return CompareTo((CNumaMemAssignData)obj);
		}

		///--------------------------------------------
		/// <summary>
		/// Otherとの比較
		/// </summary>
		/// <param name="other">比較対象</param>
		/// <returns>0なら等しい</returns>
		///--------------------------------------------
		public int CompareTo(CNumaMemAssignData other)
		{
			if (other == null) return 1;

			// LparNo is the primary key; NodeNo and then MemSize only break ties.
			if (LparNo == other.LparNo) {
				// Identical node strings, including two empty ones, fall through to comparing
				// sizes.
				if (NodeNo == other.NodeNo) {
					return this.MemSize.CompareTo(other.MemSize);
				}
				// Example: "2" against "10" parses to 2 and 10, giving -1, whereas a string
				// comparison would put "10" first.
				int l, r;
				bool ll = int.TryParse(NodeNo, out l);
				bool rr = int.TryParse(other.NodeNo, out r);
				if (ll) {
					if (rr) {
						return l.CompareTo(r);
					}
					//左数値、右非数値なら「左比較」優先
					return 1;
				}
				// Here the left side is non-numeric and the right is numeric, so the left sorts
				// first: "A" comes before "0".
				if (rr) {
					return -1;
				}
				//左非数値、右数値でないなら文字列比較
				return NodeNo.CompareTo(other.NodeNo);
			}
			return LparNo.CompareTo(other.LparNo);
		}

		///--------------------------------------------
		/// <summary>
		/// otherとの比較
		/// </summary>
		/// <param name="other">比較対象</param>
		/// <returns>0なら等しい</returns>
		///--------------------------------------------
		public bool Equals(CNumaMemAssignData other)
		{
			if (other == null) { return false; }
			// Equal means CompareTo gives 0. Node strings such as "01" and "1" both parse to 1, so
			// they compare equal without MemSize being checked.
			if (CompareTo(other) == 0) { return true; }
			return false;
		}

		///--------------------------------------------
		/// <summary>
		/// クローンメソッド
		/// </summary>
		/// <returns>自身の複製インスタンス</returns>
		///--------------------------------------------
		public CNumaMemAssignData Clone()
		{
			// A shallow copy suffices: the ints are copied by value and NodeNo is an immutable
			// string.
			CNumaMemAssignData ret = MemberwiseClone() as CNumaMemAssignData;
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }

		///--------------------------------------------
		/// <summary>
		/// 指定uvpのノード割当サイズ合計[MB]取得
		/// </summary>
		/// <param name="lst">対象リスト</param>
		/// <param name="LparNo">uvp番号</param>
		/// <returns>サイズ合計[MB]</returns>
		///--------------------------------------------
		public static int GetNumaMemAssignSizeLpar(List<CNumaMemAssignData> lst, int LparNo)
		{
			// Example: entries (1, 300 MB), (2, 500 MB) and (1, 200 MB) with LparNo 1 give 500. A
			// null or empty list gives 0.
			int rtn = 0;
			if (lst != null) {
				lst.ForEach(x => {
					if (x.LparNo == LparNo) {
						rtn += x.MemSize;
					}
				});
			}
			return rtn;
		}
	}
}
