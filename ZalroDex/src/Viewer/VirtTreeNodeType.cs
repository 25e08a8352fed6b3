/*
 * Other is 0, the default value; Chassis, HVM and LPAR are 1 to 3.
 */
namespace ZalroDex.Viewer {
	//----------------------------------------------------------------------------//
	//	仮想エンティティツリーノードタイプ
	//----------------------------------------------------------------------------//
	public enum VirtTreeNodeType {
		Other,
		Chassis,
		HVM,
		LPAR
	};
}
