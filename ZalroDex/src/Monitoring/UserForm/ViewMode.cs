/*
 * Six view modes numbered by position, from RealTime 0 to HistoryBar 5.
 */
namespace ZalroDex.Monitoring.UserForm {
	// ビューモード
	public enum ViewMode {
		RealTime,
		RealTimeDetail,
		RealTimeHistory,
		History,
		HistoryFromFile,
		HistoryBar
	}
}
