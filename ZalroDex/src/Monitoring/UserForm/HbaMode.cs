/*
 * No explicit values are given, so Mbps is 0 and Time2 is 4.
 */
namespace ZalroDex.Monitoring.UserForm {
	// HBAの表示切替
	internal enum HbaMode {
		Mbps,
		Per,
		Interrupt,
		Time1,
		Time2,
	}
}
