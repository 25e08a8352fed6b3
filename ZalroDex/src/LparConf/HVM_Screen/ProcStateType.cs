/*
 * Four processor state values; ACT is 0, DEA 1, WRN 2, DEG 3.
 */
namespace ZalroDex.LparConf.HVM_Screen {
	public enum ProcStateType {
		ACT,
		DEA,
		WRN,
		DEG
	}
}
