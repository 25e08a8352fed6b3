/*
 * Has the same members in the same order as HbaMode, Mbps 0 to Time2 4.
 */
namespace ZalroDex.Monitoring.UserForm {
	// NICの表示切替
	internal enum NicMode {
		Mbps,
		Per,
		Interrupt,
		Time1,
		Time2,
	}
}
