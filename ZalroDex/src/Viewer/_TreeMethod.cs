/*
 * Provides bit-test helpers for CreateTreeFlags values and a TreeNode subclass that carries a node
 * kind. Each helper masks the value with one flag and reports true when any masked bit is set.
 * VirtTreeNode stores its kind next to the key and the display text, and keeps that kind when
 * cloned.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.Viewer
{
	public static class ExpandCreateTreeFlags{		//拡張メソッド
		public static bool isShowLpar (this CreateTreeFlags Flags) {
			// Any nonzero overlap counts as set, so if ShowLpar spans several bits, one matching
			// bit is enough.
			return ((Flags & CreateTreeFlags.ShowLpar) == 0) ? false : true;
		}
		public static bool isAllConfig (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.AllConfig) == 0) ? false : true;
		}
		public static bool isMonitor (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.Monitor) == 0) ? false : true;
		}
		public static bool isSaveCheck (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.SaveCheck) == 0) ? false : true;
		}
		public static bool isUpdateFail (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.UpdateFail) == 0) ? false : true;
		}
		public static bool isMergeUndef (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.MergeUndef) == 0) ? false : true;
		}
		public static bool isDefLparOnly (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.DefLparOnly) == 0) ? false : true;
		}
		public static bool isSaveSelect (this CreateTreeFlags Flags) {
			return ((Flags & CreateTreeFlags.SaveSelect) == 0) ? false : true;
		}
	}

	////	TreeNode拡張
	public class VirtTreeNode : TreeNode {
		////	メンバ
		public VirtTreeNodeType		NodeType;		//	ノード種別

		////	コンストラクタ
		public VirtTreeNode () : base () {
		}
		/// <summary>
		/// The key becomes Name, which TreeNodeCollection lookups such as Find or the string
		/// indexer match against.
		/// </summary>
		public VirtTreeNode (VirtTreeNodeType _t, string key, string text) : base () {
			NodeType = _t;
			Name = key;
			Text = text;
		}

		////	コピー
		public override object Clone () {
			VirtTreeNode tn = (VirtTreeNode)base.Clone ();
			// base.Clone copies only TreeNode state, so NodeType is carried over here; without
			// this line the copy would hold the default kind.
			tn.NodeType = this.NodeType;
			return tn;
		}
	}
}
